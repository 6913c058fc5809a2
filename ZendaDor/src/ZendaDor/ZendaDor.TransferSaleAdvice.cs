/*
 * Sends a sale-advice transfer through the KASTOR_MASTER client's ClientWiseHolding call and
 * writes progress lines into the caller's Message, while Serialize carries the outcome back. The
 * work runs only when xmlContent is non-blank and a mobile user is given. A blank xmlContent
 * clears Serialize, but a blank user leaves both ref strings as they were passed. Exceptions from
 * the transfer are caught, logged and clear Serialize.
 */
namespace ZendaDor
{
    using System;
    using System.IO;
    using System.Linq;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Channels;
    using System.Web;
    using KASTOR_MAIN;
    using TelteZa;
    using Model;
    using Newtonsoft.Json.Linq;

    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Message only ever gets text appended, never reset; Serialize is both read as input and
        /// overwritten as the outcome.
        /// </summary>
        private static void TransferSaleAdvice(KASTOR_MASTER kastorClient, string nopAdminSettings, string marketingFormSettings, string baseLanguageCode, string startDate, string endDate, string companyCode, string kastorMobileUser, string kastorMobileUserPassw, string referenceCode, string sourceCode, string documentContent, string xmlContent, ref string Message, ref string Serialize)
        {
            string result;

            if (!string.IsNullOrWhiteSpace(xmlContent))
            {
                if (!string.IsNullOrWhiteSpace(kastorMobileUser))
                {
                    // A missing cache or tmp folder only adds a note to Message; the transfer
                    // still runs.
                    if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + CheckPaths.CacheFolder))
                    { Message += "\n" + " SetSaleAdvice Cache klasoru yok"; }

                    if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + CheckPaths.TmpFolder))
                    { Message += "\n" + " SetSaleAdvice Tmp klasoru yok"; }

                    Message += "\n" + " SetSaleAdvice Baslangic Tarihi : " + startDate;
                    Message += "\n" + " SetSaleAdvice Bitis Tarihi : " + endDate;

                    try
                    {
                        // Passes the mobile user in two argument positions, the reference code
                        // twice, and the enum member's name as the category text.
                        result = kastorClient.ClientWiseHolding(nopAdminSettings, marketingFormSettings, baseLanguageCode, startDate, endDate, true, false, companyCode, "", "", "", "", "", "", kastorMobileUser, kastorMobileUser, kastorMobileUserPassw, 0L, referenceCode, CategoryEnum.SatisIrsaliyesi.ToString(), false, true, "", "", sourceCode, referenceCode, documentContent);
                        result = result.Replace("", "");
                        Message += "\n" + " SetSaleAdvice Aktarim : " + result + "\n";

                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            // A reply starting with "<H" while the incoming Serialize holds a
                            // closing tyUser tag counts as an error, so the old Serialize is
                            // logged and then cleared.
                            if (result.Substring(0, 2) == "<H" && Serialize.Contains("</tyUser>"))
                            {
                                Message += "\n" + " SetSaleAdvice Hata: " + Serialize + "\n";
                                Serialize = "";
                            }
                            else
                            {
                                Serialize = string.Format(@"{0}Tmp\LOG\user.xml", AppDomain.CurrentDomain.BaseDirectory, result);
                            }
                        }
                        else
                        {
                            // An empty reply leaves no outcome.
                            Serialize = "";
                        }
                    }
#pragma warning disable CA1031 // Do not catch general exception types
                    catch (Exception ex)
                    {
                        // Any failure in the steps above ends here, so the caller sees an empty
                        // Serialize and the exception text in Message.
                        Message += "\n" + " SetSaleAdvice Hata: " + ex.Message + "\n";
                        Serialize = "";
                    }
#pragma warning restore CA1031 // Do not catch general exception types
                }
            }
            else
            {
                // With no XML content nothing is sent, and Message gets no line.
                Serialize = "";
            }
        }
    }
}
