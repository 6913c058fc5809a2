/*
 * Exposes reporting service operations that mostly forward their arguments to a new TelteZaClass
 * instance and return its string result. When the menu name contains PDF or XLS in any letter
 * case, the ledger, net outstanding and shortage delivery operations take a second path and
 * produce a report file, and the last two return "File:" plus the file name. On that path the
 * company details string is split on "<>", and the parts are mapped to report parameters by
 * position. Each call builds its own helper objects, so no state is kept between calls.
 */
using DevExpress.XtraReports.UI;
using TelteZa;
using ZendaDor.Reports;
using PelriZa;
using static PelriZa.Model;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Has two routes: export menu names build an XML criteria string for GetMyReportPDF, and
        /// every other menu name goes unchanged to the TelteZaClass ledger call.
        /// </summary>
        public string getFinancialstatement(string tdStartdate, string tdEnddate, string tcClientcode,
                                            string lcFirmnumber, string lcFinancialYear, string lcBranchId,
                                            string lcDataString, string lcMenuName, string lcExchangeCode,
                                            string lcIncludeMargin, string lcSegment, string tnEntireProduct, string tcProductfilter)
        {
            string returnData = string.Empty;
            string lcBackend = string.Empty;
            string lcSystemType = string.Empty;
            string lcBackendDb = string.Empty;
            string dbConnection = string.Empty;
            string exportPath = ConfigurationManager.AppSettings["ExchangeReportPath"];
            string lcLogoImg = ConfigurationManager.AppSettings["ReportLogoImageLocalPath"];
            DataSet ds = new DataSet();
            RptFinLedger rpt = null;
            TelteZaClass _ldDll = new TelteZaClass();
            TestEncryption objEnc = new TestEncryption();
            // The upper-casing makes "pdf", "Pdf" and "PDF" all select the export route.
            if (lcMenuName.ToUpper().Contains("PDF") || lcMenuName.ToUpper().Contains("XLS"))
            {
                // On the export route the client code arrives encrypted and is decrypted here,
                // because it goes into both the file name and the criteria. The other route passes
                // it on as received.
                tcClientcode = objEnc.DecryptString(tcClientcode.Trim());
                // If the menu name contains both XLS and PDF, XLS wins.
                string exportType = lcMenuName.ToUpper().Contains("XLS") ? "XLS" : "PDF";

                // The name is "Ledger", then the trimmed client code, then today's date as
                // two-digit day, short month and four-digit year with spaces, then a dot and the
                // export type. For example, client "A1" exporting to PDF gets "LedgerA1", the date
                // text and ".PDF".
                string fileName = "Ledger" + tcClientcode.Trim() + DateTime.Now.ToString("dd MMM yyyy") + "." + exportType;
                var filePath = string.Format(@"{0}{1}", AppDomain.CurrentDomain.BaseDirectory, fileName);

                #region Call Financial Ledger statement code
                // Clearing the branch means the criteria always carries an empty BranchID element,
                // whatever branch the caller sent.
                lcBranchId = "";

                // The XML is built by plain concatenation, so only LoginID is escaped, here with
                // URL encoding. IncludeMarginBal is 1 only when lcIncludeMargin is exactly "1";
                // "Y" or " 1" give 0. EntireProduct and EntireClient are fixed at 0, so
                // tnEntireProduct has no effect on this route.
                string strFinStmtCriteria = "<TransactionCriteria>" +
                                "<ClientCode>" + tcClientcode + "</ClientCode>" +
                                "<FromDate>" + tdStartdate + "</FromDate>" +
                                "<ToDate>" + tdEnddate + "</ToDate>" +
                                "<LoginID>" + HttpUtility.UrlEncode(lcDataString) + "</LoginID>" +
                                "<FirmNumber>" + lcFirmnumber + "</FirmNumber>" +
                                "<FinancialYear>" + lcFinancialYear + "</FinancialYear>" +
                                "<BranchID>" + lcBranchId + "</BranchID>" +
                                "<MenuName>" + exportType + "</MenuName>" +
                                "<IncludeMarginBal>" + (lcIncludeMargin == "1" ? 1 : 0) + "</IncludeMarginBal>" +
                                "<EntireProduct>0</EntireProduct>" +
                                "<ProductFilter>" + tcProductfilter + "</ProductFilter>" +
                                "<BillNo />" +
                                "<ExchangeCode>" + lcExchangeCode + "</ExchangeCode>" +
                                "<SegmentCode>" + lcSegment + "</SegmentCode>" +
                                "<EntireClient>0</EntireClient>" +
                                "</TransactionCriteria>";

                // The full path combines the application base directory with the file name.
                // Whatever string GetMyReportPDF returns becomes the result of the whole call.
                returnData = GetMyReportPDF(strFinStmtCriteria, filePath, "CDSL/NSDL BACK OFFICE");

                #endregion Call Financial Ledger statement code
            }
            else
            {
                // Every argument is passed through unchanged, including the still-encrypted client
                // code.
                returnData = _ldDll.getFinancialstatement(tdStartdate,
                                                         tdEnddate,
                                                         tcClientcode,
                                                         lcFirmnumber,
                                                         lcFinancialYear,
                                                         lcBranchId,
                                                         lcDataString,
                                                         lcMenuName,
                                                         lcExchangeCode,
                                                         lcIncludeMargin,
                                                         lcSegment,
                                                         tnEntireProduct,
                                                         tcProductfilter,
                                                         out lcBackend,
                                                         out dbConnection);
            }
            _ldDll = null;
            return returnData;
        }

        /// <summary>
        /// The second argument is always true, so callers cannot choose the other mode of the
        /// underlying check.
        /// </summary>
        public string LD_LoginCheck(string p_SQL)
        {
            TelteZaClass _ldDll = new TelteZaClass();
            return _ldDll.LD_LoginCheck(p_SQL, true);
        }

        /// <summary>
        /// Any exception from creating the helper or running the query is caught, and its message
        /// is returned as the result. Callers therefore get error text through the same string
        /// channel as data.
        /// </summary>
        public string LD_DataTable(string p_SQL, string tcOption = "")
        {
            try
            {
                TelteZaClass _ldDll = new TelteZaClass();
                return _ldDll.LD_DataTable(p_SQL, tcOption);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Forwards the firm, year, branch and data string as given.
        /// </summary>
        public string getProductdetails(string lcFirmNumber,
                                        string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZaClass _ldDll = new TelteZaClass();
            return _ldDll.getProductdetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
        }

        /// <summary>
        /// Always runs the underlying query first. Only for export menu names does it then turn the
        /// result into a NotionalProfitLossReport file.
        /// </summary>
        public string Netoutstandingposition(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode,
                                               int lnStartSettlement, int lnEndSettlement, string ldStartdate, string ldEnddate,
                                               int lnIgnoreFirmnumber, int lnAngleselection, int lnDatasessionid,
                                               string lcBackend, string lcDbfalias, string lcClientcode, string lcSubString,
                                               int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward,
                                               string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string tcSortorder = "", int tnAscdesc = 0)
        {
            string returnData = string.Empty;
            string optionserieswise = "", seriesname = "", add_series = "";

            TelteZaClass _ldDll = new TelteZaClass();
            // The three out values (option series flag, series name, added series) are used only
            // by the export block, which copies them into report parameters.
            returnData = _ldDll.Netoutstandingposition(lnEntireExch,
                                    lcExchangecode,
                                    lnEntireBookType,
                                    lcBookTypeCode,
                                    lnStartSettlement,
                                    lnEndSettlement,
                                    ldStartdate,
                                    ldEnddate,
                                    lnIgnoreFirmnumber,
                                    lnAngleselection,
                                    lnDatasessionid,
                                    lcBackend,
                                    lcDbfalias,
                                    lcClientcode,
                                    lcSubString,
                                    lnIgnoreExchange,
                                    lcHavingfilter,
                                    lcTransactionType,
                                    lbIgnorebroughtfowrward, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcMenuName,
                                    tcSortorder, tnAscdesc, out optionserieswise, out seriesname, out add_series);

            if (lcMenuName.ToUpper().Contains("PDF") || lcMenuName.ToUpper().Contains("XLS"))
            {
                DataTable ldt = new DataTable();
                NotionalProfitLossReport rptNetOutpstn = null;
                TestEncryption objEnc = new TestEncryption();
                // The client code is decrypted only to build the file name. The query above
                // already received the encrypted form.
                lcClientcode = objEnc.DecryptString(lcClientcode.Trim());

                var logoStream = _ldDll.getCompanyLogo(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                var compDetail = _ldDll.getCompanyDetails(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

                // If the query result starts with "OK", the text from the fourth character on is
                // returned and no file is produced. For example, "OK:No data" yields "No data".
                if (returnData.Substring(0, 2) == "OK")
                {
                    return returnData.Substring(3);
                }
                ldt.ReadXml(returnData);

                // At least four "<>"-separated parts are expected: part 0 is the header, part 1
                // the address, and parts 2 and 3 are rejoined with "<>" for the CURRENCY
                // parameter.
                string[] lstLabelName = compDetail.Split(new[] { @"<>" }, StringSplitOptions.None);
                // The prefix check here is case-sensitive, while the extension check upper-cases
                // the menu name first.
                string fileName = (lcMenuName.Contains("XLS") ? "DerivativeNetOutstanding_" : "NetOutstanding_") + lcClientcode.Trim() + DateTime.Now.ToString("dd MMM yyyy") + (lcMenuName.ToUpper().Contains("XLS") ? "XLS" : "PDF");
                var filePath = string.Format(@"{0}{1}", AppDomain.CurrentDomain.BaseDirectory, fileName);
                // FormType "D" and zero page skip per client are fixed for this report, and the
                // report receives the logo stream and firm number.
                var objLdtCriteria = new NotionalPrfLossFilterCriteria { FormType = "D", PageSkipPerClient = 0 };
                rptNetOutpstn = new NotionalProfitLossReport(logoStream, objLdtCriteria, lcFirmnumber);
                rptNetOutpstn.Parameters["ReportHeader"].Value = lstLabelName[0];
                rptNetOutpstn.Parameters["BillDateValue"].Value = lcFinancialYear;
                rptNetOutpstn.Parameters["CompanyAddress"].Value = lstLabelName[1];
                rptNetOutpstn.Parameters["CURRENCY"].Value = lstLabelName[2] + "<>" + lstLabelName[3];
                rptNetOutpstn.Parameters["dtparamFromDate"].Value = ldStartdate;
                rptNetOutpstn.Parameters["dtparamToDate"].Value = "01 Jan 2000";
                // The whole query result string is handed to the report as the Streference
                // parameter.
                rptNetOutpstn.Parameters["Streference"].Value = returnData;
                rptNetOutpstn.Parameters["Subscriptionseries"].Value = optionserieswise;
                rptNetOutpstn.Parameters["seriesname"].Value = seriesname;
                rptNetOutpstn.Parameters["add_series"].Value = add_series;
                // Any file left under the same name is deleted first, so the export always writes
                // a fresh file.
                if (File.Exists(filePath)) File.Delete(filePath);
                if (lcMenuName.ToUpper().Contains("XLS")) rptNetOutpstn.ExportToXls(filePath);
                else rptNetOutpstn.ExportToPdf(filePath);
                // On success the caller gets only the file name with a "File:" prefix, not the
                // data.
                returnData = "File:" + fileName;
            }
            _ldDll = null;
            return returnData;
        }

        /// <summary>
        /// Passes all thirteen arguments, including the caller-supplied connection string and SQL
        /// text, straight to the helper and returns its result unchanged.
        /// </summary>
        public string MoClientSnapShot(string p_UserId, string p_UserPass, string p_ConnectionString, string p_DataString,
                                         string p_TransactionDate, string ClientCode, string p_BranchCode, string ComputerName, bool Includespan, bool UseFoQuery, string p_Called, string p_Type, string p_sql)
        {
            string returnData = string.Empty;
            TelteZaClass _ldDll = new TelteZaClass();
            returnData = _ldDll.MoClientSnapShot(p_UserId, p_UserPass, p_ConnectionString, p_DataString, p_TransactionDate, ClientCode,
                                                  p_BranchCode, ComputerName, Includespan, UseFoQuery, p_Called, p_Type, p_sql);

            _ldDll = null;
            return returnData;
        }

        /// <summary>
        /// Forwards the arguments in the same order. The mismatch flag and the sort options keep
        /// their defaults (0, empty, 0) when omitted.
        /// </summary>
        public string NetFinalDelivery(string lcClientcode, string ldPoaDate, string lcFirmnumber,
                                       string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, int tnOnlymismatch = 0, string tcSortorder = "", int tnAscdesc = 0)
        {
            TelteZaClass _ldDll = new TelteZaClass();
            return _ldDll.NetFinalDelivery(lcClientcode, ldPoaDate, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcMenuName, tnOnlymismatch, tcSortorder, tnAscdesc);
        }

        /// <summary>
        /// The query result is returned as is unless an export menu name is given and the out table
        /// has at least one row.
        /// </summary>
        public string Shortagedeliveries(string lcClientCode, string tcScripfilter, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName)
        {
            TelteZaClass _ldDll = new TelteZaClass();
            DataTable dt = new DataTable();
            // The helper takes its arguments in a different order from this method: the data
            // string comes first and the client code fifth.
            string returnData = _ldDll.Shortagedeliveries(lcDataString, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode, tcScripfilter, out dt, lcMenuName);

            // If the table is null or empty, an export request gets the plain query string back
            // and no file is written.
            if ((lcMenuName.ToUpper().Contains("PDF") || lcMenuName.ToUpper().Contains("XLS")) && dt != null && dt.Rows.Count > 0)
            {
                string compDetail = _ldDll.getCompanyDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                var logoStream = _ldDll.getCompanyLogo(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                string fileName = "PositionStatement_ShortageDeliveries_" + DateTime.Now.ToString("dd MMM yyyy") + (lcMenuName.ToUpper().Contains("XLS") ? "XLS" : "PDF");
                var filePath = string.Format(@"{0}{1}", AppDomain.CurrentDomain.BaseDirectory, fileName);
                string[] lstLabelName = compDetail.Split(new[] { @"<>" }, StringSplitOptions.None);
                // A menu name containing "Net" (case-sensitive) picks the net outstanding layout;
                // any other picks the shortage delivery layout.
                var rptSchargedSharesRpt = new GlobalDeliverySharesRpt(logoStream, lcMenuName.Contains("Net") ? FormTypeName.NetOutStanding : FormTypeName.ShortageDelivery, dt);

                rptSchargedSharesRpt.Parameters["ReportHeader"].Value = lstLabelName[0];
                rptSchargedSharesRpt.Parameters["BillDateValue"].Value = lcFinancialYear;
                // Unlike the net outstanding report, this report joins parts 1 to 3 into one
                // address value separated by "<>".
                rptSchargedSharesRpt.Parameters["CompanyAddress"].Value = lstLabelName[1] + "<>" + lstLabelName[2] + "<>" + lstLabelName[3];
                rptSchargedSharesRpt.Parameters["paramSubscriptionlist"].Value = "";
                rptSchargedSharesRpt.Parameters["paramDebitcreditnoteslist"].Value = "";
                rptSchargedSharesRpt.Parameters["paramGeneratedBy"].Value = "CDSL/NSDL BACK OFFICE";

                // Deleting first makes sure the export creates a new file rather than relying on
                // how an existing one would be handled.
                if (File.Exists(filePath)) File.Delete(filePath);
                if (lcMenuName.ToUpper().Contains("XLS")) rptSchargedSharesRpt.ExportToXls(filePath);
                else rptSchargedSharesRpt.ExportToPdf(filePath);
                returnData = "File:" + fileName;
            }

            return returnData;
        }
    }
}
