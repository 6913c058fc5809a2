// Stand-in for the NDML PAN service client (NdmlPanservice.PANServiceImplClient). The NDML
// server can't be reached here: every call fails as a WCF call to an absent endpoint fails,
// and the caller reports the error.
using System.ServiceModel;

namespace NdmlPanservice
{
    public class PANServiceImplClient
    {
        public string getPasscode(string p_Password, string p_PanNo)
        {
            throw Unreachable();
        }

        public string panInquiryDetails(string p_Request, string p_UserId, string p_Passcode, string p_PanNo)
        {
            throw Unreachable();
        }

        public string panDownloadDetails(string p_Request, string p_UserId, string p_Passcode, string p_PanNo)
        {
            throw Unreachable();
        }

        public string panDownloadDetailsComplete(string p_Request, string p_UserId, string p_Passcode, string p_PanNo)
        {
            throw Unreachable();
        }

        private static EndpointNotFoundException Unreachable()
        {
            return new EndpointNotFoundException("There was no endpoint listening for the NDML PAN service.");
        }
    }
}
