/*
 * Serves partial service operations of the ZendaDor class that mostly pass their arguments
 * straight to a new TelteZa.TelteZaClass instance and return its string result. A fresh instance
 * is made per call, so these methods share no state and need no call order. getAngleselection maps
 * a menu name and method name to an integer code using substring checks. getClientBill is the one
 * method with its own logic: for file output it builds a pipe-joined pair of stored-procedure
 * command strings, with quotes escaped by EscapeSqlQuote, and hands them to GetMyReportPDF with a
 * generated path; otherwise it delegates to the TelteZa client bill call.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.IO;
using System.Web;
using TelteZa;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        #region  more_method

        /// <summary>
        /// Works in two tiers: the menu name picks a group, then the exact, case-sensitive method
        /// name picks the code. The first group is checked first, so a name containing both
        /// "_Currency" and "_B_" uses the first table. A null menu name throws on Contains.
        /// Example: ("NSE_Currency", "getMtm") gives 210; ("X_B_Y", "getBalance") gives 400.
        /// </summary>
        public int getAngleselection(string lcMenuName, string lcMethodType)
        {
            int value = 0;
            // A menu name matching neither group skips both switches and returns the initial 0.
            if (lcMenuName.Contains("_Derivatives") || lcMenuName.Contains("_Currency") || lcMenuName.Contains("_Commodity"))
            {
                switch (lcMethodType)
                {
                    case "getSecurityMaster":
                        value = 1;
                        break;

                    case "getClientMaster":
                        value = 15;
                        break;

                    case "getclientbill":
                        // Inside the first group, only "_Currency" menus get 21 here;
                        // "_Derivatives" and "_Commodity" menus get 2.
                        if (!lcMenuName.Contains("_Currency")) 
                            value = 2;
                        else
                            value = 21;
                        break;

                    case "getBilldetail":
                        value = 1;
                        break;

                    case "getBillsummary":
                        value = 15;
                        break;

                    case "getMtm":
                        if (!lcMenuName.Contains("_Currency"))
                            value = 2;
                        else
                            value = 210;
                        break;

                    default:
                        value = 0;
                        break;
                }
            }
            else if (lcMenuName.Contains("_B_") || lcMenuName.Contains("_FO_"))
            {
                switch (lcMethodType)
                {
                    case "getSecurityMaster":
                        value = 42;
                        break;

                    case "getClientMaster":
                        value = 32;
                        break;

                    case "getclientbill":
                        value = 4;
                        break;

                    case "getBilldetail":
                        value = 20;
                        break;

                    case "getBillsummary":
                        value = 42;
                        break;

                    case "getMtm":
                        value = 32;
                        break;

                    // getBalance and getledger exist only in this group, so the same method names
                    // under a "_Currency" menu fall to default and return 0.
                    case "getBalance":
                        value = 400;
                        break;

                    case "getledger":
                        value = 20;
                        break;

                    default:
                        value = 0;
                        break;
                }
            }
            return value;
        }
        #endregion

        #region cdsl
        /// <summary>
        /// Pure pass-through; the result string is whatever TelteZaClass.getClientMaster returns.
        /// </summary>
        public string getClientMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcDataString)
        {
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            return oLdClass.getClientMaster(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientcode, lcDataString);
        }
        #endregion
        #region more_method

        /// <summary>
        /// Returns a file-name string in both branches. In the file branch it is the value from
        /// GetMyReportPDF; otherwise it is the status string from TelteZa. lcUserName, lcPassword,
        /// VoucherNumber and tnProductcode are used only in the delegated branch.
        /// </summary>
        public string getClientBill(string lcFirmNumber, string lcUserName, string lcPassword, string lcDataString, string lcFinancialYear, string lcBranchId, string lcClientCode, string VoucherNumber, string Exchange, string Booktype, int Settlement, string TransactionDate, int tnProductcode, string lcMenuName)
        {
            DataSet lords_data = new DataSet();
            DataTable lords_table = new DataTable();
            string lcfilename = string.Empty;
            string lcBillDate = "p";

            bool tlEmail = true;
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            // tlEmail is always true here, so the branch runs whenever the upper-cased menu name
            // contains "XLS" or "PDF". Example: "bill_pdf" upper-cases to "BILL_PDF" and enters
            // it.
            if (lcMenuName.ToUpper().Contains("XLS") || lcMenuName.ToUpper().Contains("PDF") && tlEmail)
            {
                // The client code is decoded before it goes into the query; the delegated branch
                // passes it on undecoded.
                lcClientCode = oLdClass.Decodethestring(lcClientCode.Trim(), true);
                // The file name is unique per call: "Report", a yyyyMMddHHmmss timestamp, "_", the
                // 32 hex digits of a new GUID in "N" format, then ".xls" or ".pdf". XLS wins when
                // the name contains both markers.
                string lcdata = "Report" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N") + (lcMenuName.ToUpper().Contains("XLS") ? ".xls" : ".pdf");
                // The file is placed directly in the application base directory, with no
                // subfolder.
                string lcpath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, lcdata);
                string lcpdf = lcMenuName.ToUpper().Contains("XLS") ? "XLS" : "PDF";

                string lcQuery = string.Empty;
                // The branch id sent to the second command is always empty in this path, whatever
                // the caller passed.
                lcBranchId = "";

                // Settlement is an int, so it is appended unquoted as one argument and quoted as
                // the next; both come from the same value. TransactionDate fills two consecutive
                // date slots. String arguments pass through EscapeSqlQuote so an embedded quote
                // cannot end the literal.
                lcQuery = "[PCMD60] '" + EscapeSqlQuote(Exchange) + "','','" + EscapeSqlQuote(Booktype) + "'," + Settlement + ",'" + Settlement + "','" + EscapeSqlQuote(lcClientCode) + "',1,''," + "'" + EscapeSqlQuote(TransactionDate) + "','" + EscapeSqlQuote(TransactionDate) + "','" + lcBillDate + "',''";

                // The two commands are joined by "|" into one string for GetMyReportPDF. The first
                // is the bill query; the second carries the URL-encoded data string, firm, year,
                // dates, the XLS/PDF flag and the firm number again.
                string lcVoucherMonth = lcQuery;
                // lcDataString is URL-encoded before quote escaping, so characters such as spaces
                // and "&" become %-escapes inside the literal.
                lcVoucherMonth += "|[PCEXEC] '" + EscapeSqlQuote(HttpUtility.UrlEncode(lcDataString)) + "','" + EscapeSqlQuote(lcFirmNumber) + "','" + EscapeSqlQuote(lcFinancialYear) + "','" + lcBranchId + "','" + EscapeSqlQuote(TransactionDate) + "','" + EscapeSqlQuote(TransactionDate) + "','" + lcpdf + "'";
                lcVoucherMonth += ",'" + EscapeSqlQuote(lcFirmNumber) + "'";
                lcBranchId = "";
                // The "sqlserver" argument and the combined command string go straight to
                // GetMyReportPDF, whose return value becomes the method result.
                lcfilename = GetMyReportPDF(lcVoucherMonth, lcpath, "sqlserver");
            }
            else
            {
                // TelteZa fills lords_data and lords_table through out parameters alongside the
                // returned status string.
                lcfilename = oLdClass.getClientBill(lcFirmNumber, lcUserName, lcPassword, lcDataString, lcFinancialYear, lcBranchId, lcClientCode, VoucherNumber, Exchange, Booktype, Settlement, TransactionDate, tnProductcode, lcMenuName, out lords_data, out lords_table);
                if (lcfilename.Substring(0, 2) == "YE" && (lcMenuName.ToUpper().Contains("XLS") || lcMenuName.ToUpper().Contains("PDF")))
                {
                    string lcCompanyDetails = oLdClass.getCompanyDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    MemoryStream lofile = oLdClass.getCompanyLogo(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    string lcdata = "Report" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N") + (lcMenuName.ToUpper().Contains("XLS") ? ".xls" : ".pdf");
                    string lcpath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, lcdata);

                    string[] lcCompaniesDetails = lcCompanyDetails.Split(new[] { "##--##" }, StringSplitOptions.None);
                    if (lords_data != null && lords_data.Tables.Count > 0)
                    {
                        if (Booktype == "D") //Derivatives
                        {
                            SolvoRa.Report.Report.MainReport.ClientBillDerivatives oReport = new SolvoRa.Report.Report.MainReport.ClientBillDerivatives(lords_data, ""
                                 , lofile, lcFinancialYear, lcCompanyDetails, "PDF", "");
                            //Derivatives
                            oReport.CompanyAdd1.Value = @lcCompaniesDetails[1];
                            oReport.CompanyAdd2.Value = @lcCompaniesDetails[2];
                            oReport.pcCompanyName.Value = @lcCompaniesDetails[0];
                            oReport.lcFinancialYear.Value = lcFinancialYear;
                            oReport.AttachDataSource();

                            if (lcMenuName.ToUpper().Contains("XLS"))
                                oReport.ExportToXls(lcpath);
                            else
                                oReport.ExportToPdf(lcpath);
                        }
                        else
                        {
                            SolvoRa.Report.Report.MainReport.ClientBillReport oReport = new SolvoRa.Report.Report.MainReport.ClientBillReport(lords_data, ""
                                 , lofile, lcFinancialYear, lcCompanyDetails, "PDF");
                            oReport.CompanyAdd1.Value = @lcCompaniesDetails[1];
                            oReport.CompanyAdd2.Value = @lcCompaniesDetails[2];
                            oReport.pcCompanyName.Value = @lcCompaniesDetails[0];
                            oReport.lcFinancialYear.Value = lcFinancialYear;
                            oReport.DSettlementDate.Value = TransactionDate;
                            oReport.AttachDataSource();

                            if (lcMenuName.ToUpper().Contains("XLS"))
                                oReport.ExportToXls(lcpath);
                            else
                                oReport.ExportToPdf(lcpath);
                        }

                    }
                    lcfilename = "Y^" + lcdata;
                }
            }
            return lcfilename;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; "O'Neil"
        /// becomes "O''Neil". A null input returns null, and string concatenation then adds
        /// nothing, which leaves an empty literal ''.
        /// </summary>
        private static string EscapeSqlQuote(string tcValue)
        {
            return tcValue == null ? null : tcValue.Replace("'", "''");
        }
        #endregion

        #region ekyc
        /// <summary>
        /// Delegates the lookup by client code and the two BO ids to TelteZa unchanged.
        /// </summary>
        public string getcKycDetails(string lcClientcode, string lcCdslBoId, string lcNsdlBoId)
        {
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            return oLdClass.getcKycDetails(lcClientcode, lcCdslBoId, lcNsdlBoId);
        }

        /// <summary>
        /// Passes the record string through unparsed; its format and validation are handled by
        /// TelteZa.
        /// </summary>
        public string updatecKycDetails(string lcClientcode, string lcCdslBoId, string lcNsdlBoId, string lcRecordString)
        {


            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            return oLdClass.updatecKycDetails(lcClientcode, lcCdslBoId, lcNsdlBoId, lcRecordString);
        }


        /// <summary>
        /// tcMobilefamily defaults to an empty string when the caller omits it, and that empty
        /// string is forwarded as is.
        /// </summary>
        public string UpdateMobile(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcMobile, bool tlLdccmlink, string tcMobilefamily = "")
        {
            string lcResult = string.Empty;
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            lcResult = oLdClass.UpdateMobile(tnAngleselection, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, lcDataString, lcMobile, tlLdccmlink, tcMobilefamily);
            oLdClass = null;
            return lcResult;
        }

        /// <summary>
        /// Both optional strings default to empty and are forwarded unchanged, in the order family
        /// then confirmation.
        /// </summary>
        public string UpdateEmail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcEmail, bool tlLdccmlink, string tcEmailfamily = "", string tcEconfirmation = "")
        {
            string lcResult = string.Empty;
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            lcResult = oLdClass.UpdateEmail(tnAngleselection, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, lcDataString, lcEmail, tlLdccmlink, tcEmailfamily, tcEconfirmation);
            oLdClass = null;
            return lcResult;
        }
        /// <summary>
        /// tnAngleselection is passed through untouched; a caller can obtain it from
        /// getAngleselection, but this method does not call it.
        /// </summary>
        public string CheckDuplicateMobile(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcMobile)
        {
            string lcResult = string.Empty;
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            lcResult = oLdClass.CheckDuplicateMobile(tnAngleselection, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, lcDataString, lcMobile);
            oLdClass = null;
            return lcResult;
        }
        /// <summary>
        /// Mirrors CheckDuplicateMobile, with the e-mail address in place of the mobile number.
        /// </summary>
        public string CheckDuplicateEmail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcEmail)
        {
            string lcResult = string.Empty;
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            lcResult = oLdClass.CheckDuplicateEmail(tnAngleselection, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, lcDataString, lcEmail);
            oLdClass = null;
            return lcResult;
        }
        /// <summary>
        /// The file content in tcFiledata is forwarded as a string with no conversion here, along
        /// with its file name and identifier.
        /// </summary>
        public string getdocumentid(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string tcFilename, string tcidentifier, string tcFiledata, string tcClientname)
        {
            string lcresult = string.Empty;


            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            lcresult = oLdClass.getdocumentid(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, lcDataString, tcFilename, tcidentifier, tcFiledata, tcClientname);
            oLdClass = null;
            return lcresult;

        }

        /// <summary>
        /// tcClientboid defaults to empty; tcOption is forwarded without checks, so whether mobile
        /// or e-mail is used is decided inside TelteZa.
        /// </summary>
        public string EkycOtp(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcNewMobile, string tcNewEmailid, string tcOption, string tcClientboid = "")
        {
            string lcresult = string.Empty;

            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            lcresult = oLdClass.EkycOtp(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, tcNewMobile, tcNewEmailid, tcOption, tcClientboid);
            oLdClass = null;
            return lcresult;
        }

        #endregion

        #region more_method

        /// <summary>
        /// Only the string result reaches the caller. The table returned through the out parameter
        /// replaces the empty one created here and is then dropped, and an empty string is always
        /// passed as the final argument.
        /// </summary>
        public string getrClientdetail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString)
        {
            string lcResult = string.Empty;
            TelteZa.TelteZaClass oLdClass = new TelteZa.TelteZaClass();
            DataTable lcords_data = new DataTable();
            lcResult = oLdClass.getrClientdetail(tnAngleselection, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, lcDataString, out lcords_data, "");
            oLdClass = null;
            return lcResult;

        }

        #endregion

    }
}
