/*
 * Exposes service operations for digital contracts, client bank details, company lists,
 * market-instruction offers, family balances and CDSL holdings. Most of them create a new
 * TelteZa.TelteZaClass on each call, forward their arguments unchanged and return its string
 * result. GetClientHoldingReport also takes holding data and company details back through ref
 * parameters. When a PDF is requested, it builds an XML copy and a report from that data and
 * returns a relative report path. Failures inside its try block are logged and returned as text
 * beginning with "Exception".
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        # region "PCL Preview For Kivy App"
        /// <summary>
        /// Pass-through lookup for digital contracts. Any exception is caught and its message is
        /// returned, so callers get error text through the same string result as normal data.
        /// </summary>
        public string getDigitalContractsLookup(string lcFirmNumber, string lcClientCode, string lcStartDate, string lcEndDate, string lcMenuName, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            try
            {
                TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
                return loLdObj.getDigitalContractsLookup(lcFirmNumber, lcClientCode, lcStartDate, lcEndDate, lcMenuName, lcFinancialYear, lcBranchId, lcDataString);
            }
            catch (Exception ex)
            {
                return ex.Message.ToString();
            }
        }

        /// <summary>
        /// Pass-through with no try block, so any exception from the backend call reaches the
        /// caller unchanged.
        /// </summary>
        public string sendDigitalContracts(string lcFirmNumber, string lcClientCode, string lcContractDate, string lcTerminalCode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcSelctedList, string lcMenuName)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.sendDigitalContracts(lcFirmNumber, lcClientCode, lcContractDate, lcTerminalCode, lcBranchId, lcFinancialYear, lcDataString, lcSelctedList, lcMenuName);
        }

        /// <summary>
        /// Same pass-through shape as sendDigitalContracts, with the same nine arguments in the
        /// same order.
        /// </summary>
        public string viewDigitalContracts(string lcFirmNumber, string lcClientCode, string lcContractDate, string lcTerminalCode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcSelctedList, string lcMenuName)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.viewDigitalContracts(lcFirmNumber, lcClientCode, lcContractDate, lcTerminalCode, lcBranchId, lcFinancialYear, lcDataString, lcSelctedList, lcMenuName);
        }

        /// <summary>
        /// Forwards the login, start and end dates as strings without parsing them, so any format
        /// checks happen in the backend call.
        /// </summary>
        public string getClientBankDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartdate, string lcEnddate, string lcDataString)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.getClientBankDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientcode, lcLoginDate, lcStartdate, lcEnddate, lcDataString);
        }

        public string getCompanyListable(string lcFirmNumber, string lcClientCode, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.getCompanyListable(lcFirmNumber, lcClientCode, lcMenuName, lcDataString, lcFinancialYear, lcBranchId);
        }

        /// <summary>
        /// Pass-through; the offer is returned as whatever string the backend produces.
        /// </summary>
        public string getOfferForBuyMktInst(string lcFirmNumber, string lcClientCode, string lcScripCode, string lcPoaDate, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.getOfferForBuyMktInst(lcFirmNumber, lcClientCode, lcScripCode, lcPoaDate, lcMenuName, lcDataString, lcFinancialYear, lcBranchId);
        }

        /// <summary>
        /// Pass-through that also forwards lcData as received.
        /// </summary>
        public string setOfferForBuyMktInst(string lcFirmNumber, string lcClientCode, string lcPoaDate, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId, string lcData)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.setOfferForBuyMktInst(lcFirmNumber, lcClientCode, lcPoaDate, lcMenuName, lcDataString, lcFinancialYear, lcBranchId, lcData);
        }

        /// <summary>
        /// The integer selection and flag arguments are forwarded without range checks, so their
        /// valid values are set by the backend method.
        /// </summary>
        public string getRealFamilyBalance(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode , string tcEnddate
            , int tnAngleselection , int tnIncludemarginaccount, int tnEntireexchange, string tcExchangecode, int tnEntireproduct)
        {
            TelteZa.TelteZaClass loLdObj = new TelteZa.TelteZaClass();
            return loLdObj.getRealFamilyBalance(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString,  tcClientcode , tcEnddate 
             , tnAngleselection, tnIncludemarginaccount, tnEntireexchange, tcExchangecode, tnEntireproduct);
        }

        /// <summary>
        /// Forwards the login name and password directly to the backend call.
        /// </summary>
        public string GetHoldingDate(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cClientCode, string dLogindate)
        {
            TelteZa.TelteZaClass p_oTelteZaObject = new TelteZa.TelteZaClass();
            return p_oTelteZaObject.GetHoldingDate(p_LoginName, p_Password, p_nfirmnumber, p_cClientCode, dLogindate);
        }

        /// <summary>
        /// lcClosingDate defaults to empty. In that case the end date is taken from the message the
        /// backend returns. Without a PDF request, or without a Holding table, the backend's result
        /// string is returned as is.
        /// </summary>
        public string GetClientHoldingReport(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cHoldingdate, bool p_bShowValue, string p_cClientCode,string p_cFinancialyear, bool lbGeneratePdf, string lcMenuName,string lcClosingDate="")
        {
            string lcStr = "";
            // Log context for the catch block. The password is replaced with "****" so it is left
            // out of the log while the other arguments stay readable.
            string lcEncryptedData = p_LoginName + "|" + "****" + "|" + p_nfirmnumber + "|" + p_cHoldingdate + "|" + p_bShowValue + "|" + p_cClientCode + "|" + p_cFinancialyear + "|" + lbGeneratePdf;
            string lccMsg = "", lcCompanyname = "", lcCompanycode = "";
            DataSet lods_Holding = new DataSet();
            DataTable lodtbl_CompanyDetails = new DataTable();
            MemoryStream lomem_stream = null;

            TelteZa.TelteZaClass p_oTelteZaObject = new TelteZa.TelteZaClass();
            // Fills the holding DataSet, the company details table, the company name and code, and
            // lccMsg through ref parameters. Its return value becomes the default result of this
            // method.
            lcStr = p_oTelteZaObject.GetCDSLClientHoldingReport(p_LoginName, p_Password, p_nfirmnumber, p_cHoldingdate, p_bShowValue, p_cClientCode,  p_cFinancialyear, lcClosingDate, ref lods_Holding, ref lodtbl_CompanyDetails, ref lcCompanyname, ref lcCompanycode, ref lccMsg, false);
            // Both parses sit outside the try block, so a date not in day-first dd/MM/yyyy form
            // throws to the caller instead of being logged.
            DateTime ldDt = DateTime.ParseExact(p_cHoldingdate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
            // When no closing date is passed, lccMsg must hold a dd/MM/yyyy date, or ParseExact
            // throws.
            DateTime ldtEndDate = DateTime.ParseExact(string.IsNullOrWhiteSpace(lcClosingDate) ? lccMsg : lcClosingDate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
            try
            {
                if (lbGeneratePdf)
                {
                    // The value returned by Decodethestring is later placed in the report name, so
                    // it is rejected if null or if it holds any character that is invalid in a
                    // file name. The ArgumentException is caught below, so the caller receives
                    // "Exception\nInvalid client code.".
                    p_cClientCode = Decodethestring(p_cClientCode);
                    if (p_cClientCode == null || p_cClientCode.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        throw new ArgumentException("Invalid client code.");
                    }
                    // Without a Holding table no report is built, and lcStr keeps the backend's
                    // result.
                    if(lods_Holding != null && lods_Holding.Tables.Count>0)
                    {
                        if(lods_Holding.Tables["Holding"]!= null)
                        {
                            #region + Logo

                            // Rows[0] needs at least one company row; an empty table throws, and
                            // that error is caught and returned. The "as" cast yields null for a
                            // database null, so lomem_stream stays null when there is no usable
                            // image.
                            if (lodtbl_CompanyDetails.Rows[0]["cimage"]!= null)
                            {
                                Byte[] imageData = lodtbl_CompanyDetails.Rows[0]["cimage"] as byte[];
                                if(imageData != null && imageData.Length > 0)
                                {
                                    lomem_stream = new MemoryStream();
                                    lomem_stream.Write(imageData, 0, imageData.Length);
                                }
                            }
                            #endregion


                            #region + Branch address 
                            // Joins the address lines, city, state and pincode into one line, with
                            // " ," before the state and " PIN  " before the pincode.
                            string lcBranchAddress = lodtbl_CompanyDetails.Rows[0]["cbrnAdd1"].ToString().Trim() + " " +
                                                     lodtbl_CompanyDetails.Rows[0]["cbrnAdd2"].ToString().Trim() +
                                                     lodtbl_CompanyDetails.Rows[0]["cbrnAdd3"].ToString().Trim() + " " +
                                                     lodtbl_CompanyDetails.Rows[0]["cbrnCity"].ToString().Trim() + " ," +
                                                     lodtbl_CompanyDetails.Rows[0]["cbrnState"].ToString().Trim() + " PIN  " +
                                                     lodtbl_CompanyDetails.Rows[0]["cbrnPincode"].ToString().Trim();

                            // Adds each contact field only when it is non-empty. Tel and Email end
                            // with <BR>, while fax, city, pincode and website are separated by
                            // runs of spaces.
                            string lcAddress = (lodtbl_CompanyDetails.Rows[0]["cTel"].ToString().Trim() != "" ? "Tel: " + lodtbl_CompanyDetails.Rows[0]["cTel"].ToString().Trim() + "<BR>" : "") +
                                               (lodtbl_CompanyDetails.Rows[0]["cEmail"].ToString().Trim() != "" ? "Email: " + lodtbl_CompanyDetails.Rows[0]["cEmail"].ToString().Trim() + "<BR>" : "") +
                                               (lodtbl_CompanyDetails.Rows[0]["cfax"].ToString() != "" ? "Fax: " + lodtbl_CompanyDetails.Rows[0]["cfax"].ToString().Trim() + "      " : "") +
                                               (lodtbl_CompanyDetails.Rows[0]["cBrnCity"].ToString().Trim() != "" ? "City: " + lodtbl_CompanyDetails.Rows[0]["cBrnCity"].ToString().Trim() + "      " : "") +
                                               (lodtbl_CompanyDetails.Rows[0]["cbrnPincode"].ToString().Trim() != "" ? "Pincode:  " + lodtbl_CompanyDetails.Rows[0]["cbrnPincode"].ToString().Trim() + "      " : "") +
                                               (lodtbl_CompanyDetails.Rows[0]["cWebsite"].ToString().Trim() != "" ? "Website: " + lodtbl_CompanyDetails.Rows[0]["cWebsite"].ToString().Trim() : "");
                              
                            #endregion
                            // Writes the whole holding DataSet, schema included, to an XML file
                            // whose name is built from the backend's download path and file name.
                            string lcFilename = p_oTelteZaObject.getDownloadPath() + p_oTelteZaObject.getFileName() + ".xml";
                            lods_Holding.WriteXml(lcFilename, XmlWriteMode.WriteSchema);

                            DataSet lods_Holding2 = new DataSet("mydataset");
                            lods_Holding2.Tables.Add(lods_Holding.Tables["Holding"].Copy());

                            string lcReportName = "", lcWatermarkpdf = "";

                            // Report name is "Holding_" plus the checked client code, a slash, and
                            // today's date as "dd MMM yyyy". For client code C1 this gives
                            // "Holding_C1/" followed by the date.
                            lcReportName = "Holding_" + p_cClientCode + "/" + DateTime.Now.ToString("dd MMM yyyy");

                            // The application's base directory serves as the watermark value, both
                            // for the report constructor and for the watermarkpdf parameter.
                            lcWatermarkpdf = string.Format(@"{0}", AppDomain.CurrentDomain.BaseDirectory);

                            // The report receives the logo stream, which may be null, and binds to
                            // the Holding table below.
                            BelmeRa.DAL.RptMobileClientHolding lorpt = new BelmeRa.DAL.RptMobileClientHolding(lomem_stream, lcWatermarkpdf);
                            lorpt.DataSource = lods_Holding.Tables["Holding"];
                            lorpt.DataMember = "Holding";
                            lorpt.Parameters["loginname"].Value = "User:";
                            lorpt.Parameters["compname"].Value = lcCompanyname;
                            lorpt.Parameters["holdingdate"].Value = p_cHoldingdate;
                            lorpt.Parameters["closingdate"].Value = lcClosingDate;
                            lorpt.Parameters["address"].Value = lodtbl_CompanyDetails.Rows[0]["ctitle"].ToString();
                            lorpt.Parameters["branchaddress"].Value = lcBranchAddress;
                            lorpt.Parameters["weblink"].Value = lcAddress;
                            // showvalue is always set to 1, regardless of p_bShowValue.
                            lorpt.Parameters["showvalue"].Value = 1;
                            // Menu names are upper-cased before the test, so any casing of
                            // "inquiry" selects INQUIRY. A null lcMenuName throws here and is
                            // caught below.
                            lorpt.Parameters["islda"].Value = lcMenuName.ToUpper().Contains("INQUIRY") ? "INQUIRY" : "HOLDING";
                            lorpt.Parameters["watermarkpdf"].Value = lcWatermarkpdf;
                            lorpt.Parameters["reportname"].Value = lcReportName;
                            lorpt.Parameters["transWaterMark"].Value = false;
                            // The document must be created after all parameters are set, so that
                            // they appear in the output.
                            lorpt.CreateDocument();
                            // Inquiry menus get the ".pdfUD" suffix and all others get ".pdfD".
                            // For example, menu "Holding Inquiry" with client C1 returns
                            // "HoldingReport/Holding_C1/" plus the date, ending in ".pdfUD".
                            lcStr = "HoldingReport/" + lcReportName + (lcMenuName.ToUpper().Contains("INQUIRY") ? ".pdfUD" : ".pdfD");
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // The log entry joins the masked argument summary, the stack trace and the
                // message. The caller receives only "Exception\n" followed by the message.
                string lcLogMsg = "Exception\n" + lcEncryptedData + Environment.NewLine + "StackTrace: " + ex.StackTrace + Environment.NewLine + ex.Message;
                p_oTelteZaObject.WriteServiceMessage(lcLogMsg);
                lcStr = "Exception\n" + ex.Message;
            }

            // Returns the report path, the backend result or the exception text, depending on
            // which branch ran.
            return lcStr;
        }

        #endregion "PCL Preview For Kivy App"
    }
}
