/*
 * Serves client financial-statement, delivery, profit/loss, portfolio and trade report requests.
 * It returns either a result string or the text produced by TelteZaClass. Several methods pass
 * their arguments straight to a new TelteZaClass instance. The report-building methods work
 * differently. They fetch XML plus side outputs (a memory stream, a '~'-joined detail string,
 * company details), load the XML into a DataSet or DataTable and bind it to a DevExpress report.
 * They then export it as XLS or PDF into the application base directory through GetReportFilePath.
 * A successful export returns "Rpt|" plus the file name, and a caught failure returns "Err|" plus
 * the pipe-joined arguments, stack trace and message, which is also written through
 * WriteServiceMessage.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Configuration;
using ZendaDor.Reports;
using DevExpress.XtraReports.UI;
using System.Data;
using System.IO;
using System.Web;
using System.Security.Cryptography;
using TelteZa;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Returns whatever getFinancialstatement produces for the same thirteen arguments, passed
        /// in the same order.
        /// </summary>
        public string getFinancialStmt(string tdStartdate, string tdEnddate, string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcExchangeCode, string lcIncludeMargin, string lcSegment, string tnEntireProduct, string tcProductfilter)
        {
            string strServiceName = tdStartdate + "|" + tdEnddate + "|" + tcClientcode + "|" + lcFirmnumber + "|" + lcFinancialYear + "|" + lcBranchId + "|" + lcDataString + "|" + lcMenuName + "|" + lcExchangeCode + "|" + lcIncludeMargin + "|" + lcSegment;
            return getFinancialstatement(tdStartdate, tdEnddate, tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcMenuName, lcExchangeCode, lcIncludeMargin, lcSegment, tnEntireProduct, tcProductfilter);
        }
        /// <summary>
        /// Builds a query string for the EquityReportHTML report and hands it to GetMyReportPDF
        /// with a target path. It returns that call's result, or an "Err|" text if any step throws.
        /// </summary>
        public string getUltimateDelvStatus(string lcClientcode, string ldPoaDate, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName)
        {
            // Pipe-joined copy of the raw arguments, taken before lcClientcode is decrypted, so
            // error text shows the value the caller sent.
            string strServiceName = lcClientcode + "|" + ldPoaDate + "|" + lcFirmnumber + "|" + lcFinancialYear + "|" + lcBranchId + "|" + lcDataString + "|" + lcMenuName;
            string sPDfOut = "";
            // ldPoaDate is carried into the URL under the FIRMNUMBER key, while the firm number
            // itself goes under FIRM.
            string sScreenDate = ldPoaDate;
            DataTable dTbl = new DataTable();
            var objTelteZaClass = new TelteZaClass();
            try
            {
                // When the USEENCRYPTION setting is exactly "0" the SERVERIP value is read as
                // plain text; any other value, including a missing setting, means it is
                // AES-decrypted first.
                string sserverIp = ConfigurationManager.AppSettings["USEENCRYPTION"] == "0" ? ConfigurationManager.AppSettings["SERVERIP"] : EncryptionAlgorithm.Decrypt<AesManaged>(ConfigurationManager.AppSettings["SERVERIP"]);
                string sserverDb = ConfigurationManager.AppSettings["USEENCRYPTION"] == "0" ? ConfigurationManager.AppSettings["SERVERDB"] : EncryptionAlgorithm.Decrypt<AesManaged>(ConfigurationManager.AppSettings["SERVERDB"]);
                TestEncryption objencryption = new TestEncryption();
                // The incoming client code arrives encrypted and is decrypted here, so the plain
                // value goes into both the file name and the URL.
                lcClientcode = objencryption.DecryptString(lcClientcode.Trim());

                // The name is "Reports" + client code + a 12-digit yyMMddHHmmss stamp + extension.
                // A menu name containing XLS in any case picks .XLS, anything else .PDF. Two
                // requests for one client within the same second yield the same name.
                string sFileName = "Reports" + lcClientcode.Trim() + DateTime.Now.ToString("yyMMddHHmmss") + (lcMenuName.ToUpper().Contains("XLS") ? ".XLS" : ".PDF");

                // Save file in path of application
                string sPath = GetReportFilePath(sFileName);

                // Tells the report page which format to render: "XLS" for spreadsheet requests and
                // "NEW" otherwise, sent as ISHTML.
                string sMenuName = lcMenuName.ToUpper().Contains("XLS") ? "XLS" : "NEW";

                // BRANCHID is always sent empty regardless of the caller's value; the original
                // survives only in strServiceName.
                lcBranchId = "";

                // Only DATASTRING is URL-encoded; the other values are appended as they are.
                string sUrl = "EquityReportHTML?FIRMNUMBER=" + sScreenDate + "&CLIENTCODE=" + lcClientcode
                    + "&DATASTRING=" + HttpUtility.UrlEncode(lcDataString)
                    + "&FIRM=" + lcFirmnumber + "&FINANCIALYEAR=" + lcFinancialYear + "&BRANCHID=" + lcBranchId + "&ISHTML=" + sMenuName;

                // Logs the method name and full URL before rendering, so the request appears in
                // the log even if rendering fails.
                objTelteZaClass.WriteServiceMessage("getUltimateDelvStatus" + "|" + sUrl);
                // The path and the "0" flag are handed to GetMyReportPDF, and its return value
                // becomes this method's result unchanged.
                sPDfOut = GetMyReportPDF(sUrl, sPath, "0");
            }
            catch (Exception ex)
            {
                // The error result is "Err|" and the pipe-joined arguments, followed on new lines
                // by the stack trace and the message; the same text goes to the service log.
                sPDfOut = "Err" + "|" + strServiceName + Environment.NewLine + "Error Trace" + ex.StackTrace + Environment.NewLine + ex.Message;
                objTelteZaClass.WriteServiceMessage(sPDfOut);
            }
            return sPDfOut;
        }
        /// <summary>
        /// Forwards all twenty-four arguments to Netoutstandingposition, adding an empty string and
        /// 0 as its two extra arguments. It returns that result, or an "Err|" text if the call
        /// throws.
        /// </summary>
        public string getNotionalProfitLoss(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, string ldStartdate, string ldEnddate, int lnIgnoreFirmnumber, int lnAngleselection, int lnDatasessionid, string lcBackend, string lcDbfalias, string lcClientcode, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName)
        {
            string strServiceName = lnEntireExch + "|" + lcExchangecode + "|" + lnEntireBookType + "|" + lcBookTypeCode + "|" + lnStartSettlement + "|" + lnEndSettlement + "|" + ldStartdate + "|" + ldEnddate + "|" + lnIgnoreFirmnumber + "|" + lnAngleselection + "|" + lnDatasessionid + "|" + lcBackend + "|" + lcDbfalias + "|" + lcClientcode + "|" + lcSubString + "|" + lnIgnoreExchange + "|" + lcHavingfilter + "|" + lcTransactionType + "|" + lbIgnorebroughtfowrward + "|" + lcFirmnumber + "|" + lcFinancialYear + "|" + lcBranchId + "|" + lcDataString + "|" + lcMenuName;
            string sPDfOut = "";
            bool blnAbridged = false;
            bool blnIsExcel = false;
            MemoryStream pMemStr = null;
            string outDbName = "";
            string outMessage = "";
            string tcDates = "";           
            string sPath = "";
            DataTable dTbl = new DataTable();
            var objTelteZaClass = new TelteZaClass();
            NotionalProfitLossReport rpt = null;
            try
            {
                sPDfOut = Netoutstandingposition(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, ldStartdate, ldEnddate, lnIgnoreFirmnumber, lnAngleselection, lnDatasessionid, lcBackend, lcDbfalias, lcClientcode, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcMenuName, "", 0);

            }
            catch (Exception ex)
            {
                sPDfOut = "Err" + "|" + strServiceName + Environment.NewLine + "Error Trace" + ex.StackTrace + Environment.NewLine + ex.Message;
                objTelteZaClass.WriteServiceMessage(sPDfOut);
            }

            objTelteZaClass = null;
            rpt = null;
            return sPDfOut;
        }

        /// <summary>
        /// Fetches portfolio data from TelteZaClass, binds it to CashDerFinPortfolioRpt and exports
        /// the file. There is no try/catch, so any failure reaches the caller as an exception
        /// rather than an "Err|" string.
        /// </summary>
        public string getPortPercentage(string lcFirmNumber, string ldStartdate, string ldEnddate,
            string ldFinancialStartDate, int lnAngleselection,
            string lcClientcode, string lcBranchId, string lcFinancialYear,
            string lcDataString, string lcMenuName, string tcSortorder = "",
            int tnAscdesc = 0)
        {
            string sPDfOut = "";
            bool blnAbridged = false;
            bool blnIsExcel = false;
            MemoryStream pMemStr = null;
            string outDbName = "";
            string outMessage = "";
            string outCompanyDets = "";
            string tcHeaderNote = string.Empty;
            string tcDates = string.Empty;
            DataSet pDs = new DataSet();
            var objTelteZaClass = new TelteZaClass();

            // Besides the XML source, this call fills the report's memory stream, a '~'-joined
            // string in outDbName, and company details used as the report note.
            string sPortXmlData = objTelteZaClass.getPortPercentage(lcFirmNumber, ldStartdate, ldEnddate,
                        ldFinancialStartDate, lnAngleselection,
                        lcClientcode, lcBranchId, lcFinancialYear,
                        lcDataString, lcMenuName, tcSortorder, tnAscdesc, out pMemStr, out outDbName, out tcDates, out outCompanyDets);

            // A result starting with "ST" is a status message rather than data. The first three
            // characters are dropped and the rest is returned instead of a report, e.g. "ST|No
            // records" returns "No records".
            if (sPortXmlData.Substring(0, 2) == "ST") return sPortXmlData.Substring(3);

            // DataSet.ReadXml with a string argument reads from the file path or URI it names, so
            // sPortXmlData must name a readable XML source.
            XmlReadMode sReadMode = pDs.ReadXml(sPortXmlData);

            // The client code is decoded only after the fetch, so TelteZaClass receives the
            // encoded value while the file name and report parameter get the decoded one.
            lcClientcode = objTelteZaClass.Decodethestring(lcClientcode.Trim(), true);

            // Splits outDbName on '~' into the parts handed to the report constructor; an empty
            // string gives a one-element array.
            string[] sarrTcDates = outDbName.Split(new string[] { "~" }, StringSplitOptions.None);


            string sFileName = "Reports" + lcClientcode.Trim() + DateTime.Now.ToString("yyMMddHHmmss") + (lcMenuName.ToUpper().Contains("XLS") ? ".XLS" : ".PDF");
            string sPath = GetReportFilePath(sFileName);

            // Both flags are false here, so this method never requests the abridged or
            // Excel-specific variants, even when exporting XLS.
            CashDerFinPortfolioRpt rpt = new CashDerFinPortfolioRpt(pDs, pMemStr, lcFirmNumber, lcFinancialYear, blnAbridged, blnIsExcel, sarrTcDates);

            // The company name is blanked; company details reach the report through the note
            // parameter instead.
            rpt.Parameters[CashDerFinPortfolioRpt.COMPANYNAMEPARAM].Value = "";
            rpt.Parameters[CashDerFinPortfolioRpt.CLIENTCODEPARAM].Value = lcClientcode;
            rpt.Parameters[CashDerFinPortfolioRpt.NOTETEXTPARAM].Value = outCompanyDets;
            rpt.Parameters[CashDerFinPortfolioRpt.DISPLAYBRANCHPARAM].Value = lcBranchId;

            // Removes an earlier file with the same name, which a request for the same client in
            // the same second would produce.
            if (File.Exists(sPath)) File.Delete(sPath);

            if (lcMenuName.ToUpper().Contains("XLS")) rpt.ExportToXls(sPath); else rpt.ExportToPdf(sPath);
            sPDfOut = "Rpt" + "|" + sFileName;
            return sPDfOut;
        }

        /// <summary>
        /// A new TelteZaClass runs the span margin query, including the caller-supplied p_sql text,
        /// and its result is returned unchanged.
        /// </summary>
        public string getClientSpanMargin(string lcFromDate, int lnAngleselection, string lcClientCode, string lcMenuName,
            string lcBranchId, string p_sql)
        {
            var objTelteZaClass = new TelteZaClass();
            return objTelteZaClass.getClientSpanMargin(lcFromDate, lnAngleselection, lcClientCode, lcMenuName, lcBranchId, p_sql);
        }

        /// <summary>
        /// Unlike getPortPercentage, no report is built here; TelteZaClass returns the final result
        /// for the same portfolio inputs.
        /// </summary>
        public string getglobalportfolio(string lcFirmNumber, string ldStartdate, string ldEnddate, string ldFinancialStartDate, int lnAngleselection, string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName, string tcSortorder, int tnAscdesc)
        {
            var objTelteZaClass = new TelteZaClass();
            return objTelteZaClass.getglobalportfolio(lcFirmNumber, ldStartdate, ldEnddate, ldFinancialStartDate, lnAngleselection, lcClientcode, lcBranchId, lcFinancialYear, lcDataString, lcMenuName,tcSortorder,tnAscdesc);

        }


        /// <summary>
        /// Passes the arguments to TelteZaClass in the same order and returns its result.
        /// </summary>
        public string getAgeingAcrossYear(string lcFirmNumber, string lcTransactionDate, string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString)
        {
            var objTelteZaClass = new TelteZaClass();
            return objTelteZaClass.getAgeingAcrossYear(lcFirmNumber, lcTransactionDate, lcClientcode, lcBranchId, lcFinancialYear, lcDataString);
        }

        //--------Added to Get NBFC Funding--------------
        public string getNBFCFuncding(string lcFirmNumber, string lcTodaysDate, string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString)
        {
            // Returns TelteZaClass's result directly; no error handling is added, so exceptions
            // propagate to the caller.
            var objTelteZaClass = new TelteZaClass();
            return objTelteZaClass.getNBFCFuncding(lcFirmNumber, lcTodaysDate, lcClientcode, lcBranchId, lcFinancialYear, lcDataString);

        }
        /// <summary>
        /// Passes the call through to TelteZaClass.displaytrades. getCashDervTrades below takes the
        /// same nine inputs but renders the report locally.
        /// </summary>
        public string displaytrades(string lcFirmNumber, int lnAngleSelection, string lcTransactionDate, string lcClientcode, string lcOrderType, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName)
        {
            var objTelteZaClass = new TelteZaClass();
            return objTelteZaClass.displaytrades(lcFirmNumber, lnAngleSelection, lcTransactionDate, lcClientcode, lcOrderType, lcBranchId, lcFinancialYear, lcDataString, lcMenuName);

        }
        /// <summary>
        /// Fetches cash and derivative trade XML, renders a TransactionReport and exports it. It
        /// returns "Rpt|" and the file name, a passed-through status message, or an "Err|" text.
        /// </summary>
        public string getCashDervTrades(string lcFirmNumber, int lnAngleSelection, string lcTransactionDate, string lcClientcode, string lcOrderType, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName)
        {
            string sPDfOut = "";
            MemoryStream pMemStr = null;
            string outDbName = "";
            string outMessage = "";
            string tcDates = "";
            string sPath = "";
            DataTable dTbl = new DataTable();
            string strServiceName = lcFirmNumber + "|" + lnAngleSelection + "|" + lcTransactionDate + "|" + lcClientcode + "|" + lcOrderType + "|" + lcBranchId + "|" + lcFinancialYear + "|" + lcDataString + "|" + lcMenuName;
           
            var objTelteZaClass = new TelteZaClass();
            try
            {
                bool blnAbridged = false;
                bool blnIsExcel = false;
                string sxmlTradeData = objTelteZaClass.getCashDervTrades(lcFirmNumber, lnAngleSelection, lcTransactionDate, lcClientcode, lcOrderType, lcBranchId, lcFinancialYear, lcDataString, lcMenuName, out pMemStr, out outDbName, out tcDates);
                // Same "ST" convention as getPortPercentage: the text after the first three
                // characters is returned and no file is written.
                if (sxmlTradeData.Substring(0, 2) == "ST") return sxmlTradeData.Substring(3);
                // DataTable.ReadXml with a string argument also reads from the file path or URI
                // the string names.
                XmlReadMode sReadMode = dTbl.ReadXml(sxmlTradeData);
                // The expected layout is at least three '~'-separated parts: report type, client
                // code and company name. With fewer, the indexing below throws and the catch
                // returns an "Err|" text.
                string[] sarrTradeslkDet = outDbName.Split(new string[] { "~" }, StringSplitOptions.None);

                // The client code is used as passed, without decoding, so any path characters in
                // it make GetReportFilePath throw into the catch.
                string sFileName = "Reports" + lcClientcode.Trim() + DateTime.Now.ToString("yyMMddHHmmss") + (lcMenuName.ToUpper().Contains("XLS") ? ".XLS" : ".PDF");
                sPath = GetReportFilePath(sFileName);

                TransactionReport rpt = new TransactionReport(dTbl, pMemStr, lcFirmNumber, lcFinancialYear, blnAbridged, blnIsExcel);
                rpt.Parameters[TransactionReport.TRANREPORTTYPE].Value = sarrTradeslkDet[0];
                // The detail slot gets the financial year, and the product slot gets the
                // transaction date; the scrip-related slots are left blank.
                rpt.Parameters[TransactionReport.TRANLK_OTHERDET].Value = lcFinancialYear;
                rpt.Parameters[TransactionReport.TRANCLIENTCODE].Value = sarrTradeslkDet[1];
                rpt.Parameters[TransactionReport.TRANCOMPANYNAME].Value = sarrTradeslkDet[2];
                rpt.Parameters[TransactionReport.TRANPRODUCT].Value = lcTransactionDate;
                rpt.Parameters[TransactionReport.TRANSCRIPSCRIP].Value = "";
                rpt.Parameters[TransactionReport.TRANSCRIPCONTTODATE].Value = "";
                // The title is a fixed string, not read from the fetched data.
                rpt.Parameters[TransactionReport.TRANSCRIPTITLE].Value = "Contoso Securities";
                rpt.Parameters[TransactionReport.TRANSCRIPVIADATE].Value = "";
                rpt.Parameters[TransactionReport.TRANSCRIPORDERSTATUS].Value = "";
                rpt.Parameters[TransactionReport.TRANSCRIPRUNTIME].Value = "";
                if (File.Exists(sPath)) File.Delete(sPath);

                if (lcMenuName.ToUpper().Contains("XLS")) rpt.ExportToXls(sPath);
                else rpt.ExportToPdf(sPath);
                sPDfOut = "Rpt" + "|" + sFileName;
            }
            catch (Exception ex)
            {
                sPDfOut = "Err" + "|" + strServiceName + Environment.NewLine + "Error Trace" + ex.StackTrace + Environment.NewLine + ex.Message;
                objTelteZaClass.WriteServiceMessage(sPDfOut);
            }
            return sPDfOut;
        }

        /// <summary>
        /// Maps a report file name to a full path in the application base directory and refuses any
        /// name that would not stay there as a plain file name.
        /// </summary>
        private static string GetReportFilePath(string sFileName)
        {
            string sBase = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
            // The trailing separator makes the StartsWith test match whole directory names only,
            // so a sibling such as C:\appX does not count as inside C:\app.
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString())) sBase += Path.DirectorySeparatorChar;
            string sPath = Path.GetFullPath(string.Format("{0}{1}", sBase, sFileName));
            // Two checks apply: the normalised path must lie under the base (compared
            // case-insensitively), and its last segment must equal the input, so names with
            // separators or ".." fail. For example, base C:\app\ and "ReportsA1.PDF" give
            // C:\app\ReportsA1.PDF, while "..\x.PDF" normalises to C:\x.PDF and throws.
            if (!sPath.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(sPath) != sFileName)
                throw new ArgumentException("Invalid report file name.");
            return sPath;
        }

    }
}
