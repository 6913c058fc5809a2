// Stand-in for the KASTOR ERP web service client that TransferSaleAdvice (ZendaDor.TransferSaleAdvice.cs) sends a
// sale advice through. No such server can be reached here: the call fails as a WCF call to an
// absent endpoint fails, and the caller writes the error into its message.
using System.ServiceModel;

namespace KASTOR_MAIN
{
    public class KASTOR_MASTER
    {
        public string ClientWiseHolding(string nopAdminSettings, string marketingFormSettings, string baseLanguageCode, string startDate, string endDate, bool p1, bool p2, string companyCode, string p3, string p4, string p5, string p6, string p7, string p8, string userName, string userName2, string password, long p9, string referenceCode, string category, bool p10, bool p11, string p12, string p13, string sourceCode, string referenceCode2, string documentContent)
        {
            throw new EndpointNotFoundException("There was no endpoint listening for the KASTOR service.");
        }
    }

    public enum CategoryEnum
    {
        SatisIrsaliyesi
    }
}
