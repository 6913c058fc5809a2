/*
 * Serves holding, transaction, ledger, Form 10DB, short/long-term and outstanding requests, mostly
 * by handing the arguments to a new TelteZa.TelteZaClass instance or to other members of this
 * partial class. Holding and Form 10DB requests can also write a report file under the application
 * base directory. Form 10DB works in two steps: sendForm10DB calls getForm10DBDetails when no file
 * name is given, and that method returns a path marked with a leading "PDFOUT", which sendForm10DB
 * strips before passing on. A leading "-1" in a returned string means no data, and
 * EnsureReportFileInFolder must pass before any report path is used.
 */
using System;
using System.Linq;
using System.ServiceModel;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// There are three outcomes: a blank menu name returns the NSDLClientWiseHolding text, a
        /// menu name containing PDF or XLS in any case returns the GetMyReportPDF result, and any
        /// other menu name returns an empty string.
        /// </summary>
        public string ClientWiseHolding(string p_UserName, string p_Password, string p_DataString, string p_HoldingDate, string p_ClosingDate, bool p_IsClosingDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, long p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_Ledgerbal, bool p_NoHolding, string p_ReportOption, string lcMenuName = "", string ld_FirmNumber = "", string ldFinancialyear = "", string lcNSDLdpid = "")
        {
            string lcHoldingdata = string.Empty;
            // A fresh instance is made on each call, so no state is shared between requests.
            TelteZa.TelteZaClass objloDLL = new TelteZa.TelteZaClass();
            if (string.IsNullOrWhiteSpace(lcMenuName))
            {
                lcHoldingdata = objloDLL.NSDLClientWiseHolding(p_UserName, p_Password, p_DataString, p_HoldingDate, p_ClosingDate, p_IsClosingDate, p_EntireClient, p_BranchCode, p_FromFamilyCode, p_ToFamilyCode, p_GroupCode, p_UDSClientId, p_FromClientName, p_ToClientName, p_FromClientCode, p_ToClientCode, p_FirmNumber, p_SortOrder, p_FinYear, p_FiredFrom, p_Ledgerbal, p_NoHolding, p_ReportOption, false);
            }
            else if (lcMenuName.ToUpper().Contains("PDF") || lcMenuName.ToUpper().Contains("XLS"))
            {
                //Decode client code
                p_UserName = objloDLL.Decodethestring(p_UserName.Trim(), true);
                // Both codes must be non-null here because Trim is called on them. The client code
                // is decoded before the file name is built, because the name embeds it.
                p_FromClientCode = objloDLL.Decodethestring(p_FromClientCode.Trim(), true);

                //Insert record in dashboard for pdf request count
                string retStatus = objloDLL.updateLddailyhit(p_FirmNumber.ToString(), p_UserName, "", "Service:Mobileapp, Menu PDF-" + lcMenuName + ", userid-" + p_FromClientCode);

                // The name is the word Holding, then the trimmed client code, then today's date as
                // ddMMyyyy. The same client on the same day always gets the same name.
                string FileName = "Holding" + p_FromClientCode.Trim() + System.DateTime.Now.ToString("ddMMyyyy") + ".pdf";
                string lcOuputString = string.Format(@"{0}{1}", System.AppDomain.CurrentDomain.BaseDirectory, FileName);
                // This throws ArgumentException if the client code would put the file outside the
                // base directory. Nothing here catches it, so it reaches the caller.
                EnsureReportFileInFolder(System.AppDomain.CurrentDomain.BaseDirectory, lcOuputString);

                string lcFileName = "", loStream, lcSubstring;
                // These are overwritten only after the dashboard hit is recorded. The hit keeps
                // the decoded user name, while the report request carries the fixed DEMO values.
                p_BranchCode = ""; p_UserName = "DEMO"; p_Password = "DEMO";

                loStream = string.Empty;
                // Only DataString is URL-encoded; every other value is concatenated as it stands.
                lcSubstring = "MenuName=GetFormList&AccessCode= " + lcFileName + "&Password=DEMO&FromDate=" + p_HoldingDate + "&ToDate=" + p_ClosingDate + "&DataString=" + System.Web.HttpUtility.UrlEncode(p_DataString) + "&FirmNumber=" + ld_FirmNumber + "&FinancialYear=" + ldFinancialyear + "&BranchId=" + p_BranchCode + "&clientcode=" + p_FromClientCode + "&lcUCC=" + lcNSDLdpid + "&WsdlFlag=1&fi=&FiredFrom=" + p_FirmNumber;

                // The GetMyReportPDF result is returned unchanged, whatever it contains.
                lcFileName = GetMyReportPDF(lcSubstring, lcOuputString, "Holding");
                return lcFileName;
            }
            return lcHoldingdata;

        }

        /// <summary>
        /// Passes every argument straight through to the library, with no checks.
        /// </summary>
        public string ClientWiseTransaction(string p_UserName, string p_Password, string p_DataString, string p_FromTransactionDate, string p_ToTransactionDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_IsLedgerBalance, bool p_UnBilledClient, bool p_OmitTransaction, string p_ReportOption)
        {
            TelteZa.TelteZaClass objloDll = new TelteZa.TelteZaClass();
            return objloDll.ClientWiseTransaction(p_UserName, p_Password, p_DataString, p_FromTransactionDate, p_ToTransactionDate, p_EntireClient, p_BranchCode, p_FromFamilyCode, p_ToFamilyCode, p_GroupCode, p_UDSClientId, p_FromClientName, p_ToClientName, p_FromClientCode, p_ToClientCode, p_FirmNumber, p_SortOrder, p_FinYear, p_FiredFrom, p_IsLedgerBalance, p_UnBilledClient, p_OmitTransaction, p_ReportOption);

        }
        /// <summary>
        /// Passes every argument straight through to the library, with no checks.
        /// </summary>
        public string ClientWiseLedger(string p_UserName, string p_Password, string p_DataString, string p_FromTransactionDate, string p_ToTransactionDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom)
        {
            TelteZa.TelteZaClass objloDll = new TelteZa.TelteZaClass();
            return objloDll.ClientWiseLedger(p_UserName, p_Password, p_DataString, p_FromTransactionDate, p_ToTransactionDate, p_EntireClient, p_BranchCode, p_FromFamilyCode, p_ToFamilyCode, p_GroupCode, p_UDSClientId, p_FromClientName, p_ToClientName, p_FromClientCode, p_ToClientCode, p_FirmNumber, p_SortOrder, p_FinYear, p_FiredFrom);

        }

        /// <summary>
        /// Returns "Data Not Found for UserId ..." when the file name starts with "-1", and the
        /// library's sendForm10DB result otherwise. Exceptions are logged and returned as text, not
        /// thrown.
        /// </summary>
        public string sendForm10DB(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartDate, string lcEndDate, string lcExchangeOperation, string lcDataString, string lcFileName, string lcMenuName, string lcFoStartdate, string lcFoEnddate)
        {
            string lcReturnMessage = "";
            // The arguments are joined with "~" ahead of the try block so the error message can
            // include them.
            string lcErrorString = lcFirmNumber + "~" + lcFinancialYear + "~" + lcBranchId + "~" + lcClientcode + "~" + lcLoginDate + "~" + lcStartDate + "~" + lcEndDate + "~" + lcExchangeOperation + "~" + lcDataString;
            TelteZa.TelteZaClass objloapp = new TelteZa.TelteZaClass();
            try
            {
                // A caller that already holds a generated file name can pass it in and skip report
                // generation.
                if (lcFileName == "")
                {
                    lcFileName = getForm10DBDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientcode, lcLoginDate, lcStartDate, lcEndDate, lcExchangeOperation, lcDataString, lcMenuName, lcFoStartdate, lcFoEnddate);
                }
                // A value shorter than two characters makes Substring throw; the catch below turns
                // that into the error text.
                if (lcFileName.Substring(0, 2) == "-1")
                {
                    lcReturnMessage = "Data Not Found for UserId " + lcClientcode;
                }
                else if (lcFileName.Contains(@"PDFOUT"))
                {
                    // Substring(6) removes the six-character "PDFOUT" marker and leaves the
                    // relative path "Report_PDF\form10db\...".
                    lcReturnMessage = objloapp.sendForm10DB(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientcode, lcLoginDate, lcStartDate, lcEndDate, lcExchangeOperation, lcDataString, lcFileName.Substring(6), lcMenuName);
                }
                else
                {
                    lcReturnMessage = objloapp.sendForm10DB(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientcode, lcLoginDate, lcStartDate, lcEndDate, lcExchangeOperation, lcDataString, lcFileName, lcMenuName);
                }

            }
            catch (Exception ex)
            {
                // The message holds the joined arguments, the stack trace and the exception
                // message, on separate lines.
                lcReturnMessage = "Error: " + lcErrorString + System.Environment.NewLine + "StackTrace: " + ex.StackTrace + System.Environment.NewLine + ex.Message;
                objloapp.WriteServiceMessage(lcReturnMessage);
            }
            return lcReturnMessage;
        }

        /// <summary>
        /// Returns the "-1" text unchanged when there is no data. Otherwise it returns "PDFOUT"
        /// followed by the report's path relative to the base directory, or "Error: ..." text if
        /// any step throws.
        /// </summary>
        public string getForm10DBDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartdate, string lcEnddate, string lcExchangeOperation, string lcDataString, string lcMenuName, string lcFoStartdate, string lcFoEnddate)
        {
            string lcReturnfilename = "";
            string lcErrorString = lcFirmNumber + "~" + lcFinancialYear + "~" + lcBranchId + "~" + lcClientcode + "~" + lcLoginDate + "~" + lcStartdate + "~" + lcEnddate + "~" + lcExchangeOperation + "~" + lcDataString + "~" + lcMenuName;
            TelteZa.TelteZaClass objloapp = new TelteZa.TelteZaClass();
            try
            {
                bool isRectApply = false, isPanBlank = false;
                System.IO.MemoryStream lomemorystream = null;
                string lcOutputString = "", lcLogo = "", lcAlldatasetString = "";
                System.Data.DataSet dsRetResult = new System.Data.DataSet();
                // The out values are used later in this method: the stream goes to the report,
                // lcOutputString holds company fields separated by "^", and lcLogo becomes ParaSR.
                string lcReturnstringchunk = objloapp.getForm10DBDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcClientcode, lcLoginDate, lcStartdate, lcEnddate, lcExchangeOperation, lcDataString, lcMenuName, lcFoStartdate, lcFoEnddate, out lomemorystream, out lcOutputString, out lcLogo, out lcAlldatasetString);
                if (lcReturnstringchunk.Substring(0, 2) == "-1")
                {
                    // Returning the "-1" text unchanged lets sendForm10DB report "Data Not Found".
                    return lcReturnstringchunk;
                }

                // DataSet.ReadXml(string) treats its argument as a file path or URL, so the
                // library's return value is read as the location of the XML.
                var read = dsRetResult.ReadXml(lcReturnstringchunk);

                // At least three tables are needed, or the indexer throws and the catch below
                // handles it. Only the first row is read. "y" or "Y" sets a flag, and a missing
                // row leaves both flags false.
                System.Data.DataTable loRectDt = dsRetResult.Tables[2];
                if (loRectDt != null && loRectDt.Rows.Count > 0)
                {
                    isRectApply = (Convert.ToString(loRectDt.Rows[0]["isPdf"]).ToUpperInvariant() == "Y" ? true : false);
                    isPanBlank = (Convert.ToString(loRectDt.Rows[0]["isPanBlank"]).ToUpperInvariant() == "Y" ? true : false);
                }

                //Decode client code
                lcClientcode = objloapp.Decodethestring(lcClientcode, true);

                // Parts 0 to 3 are used below. Fewer than four parts throws
                // IndexOutOfRangeException, which the catch below handles.
                string[] comapnyname = lcOutputString.Split(new string[] { @"^" }, StringSplitOptions.None);

                // For example, client C1, NSECASH and a menu name containing PDF give
                // Report_PDF\form10db\C1_NSECASH_C1.PDF. A menu name containing XLS in any case
                // switches the extension to .XLS.
                string lcOuputString1 = @"Report_PDF\form10db\"
                                + lcClientcode + "_" + lcExchangeOperation + "_" + lcClientcode.Trim() + (lcMenuName.ToUpper().Contains("XLS") ? ".XLS" : ".PDF");
                string lcOuputString = string.Format(@"{0}{1}", System.AppDomain.CurrentDomain.BaseDirectory, lcOuputString1);
                // A client code with a separator in it, such as a\b, moves the file below the
                // form10db folder. That throws here and comes back as "Error:" text.
                EnsureReportFileInFolder(string.Format(@"{0}{1}", System.AppDomain.CurrentDomain.BaseDirectory, @"Report_PDF\form10db\"), lcOuputString);

                global::ZendaDor.Reports.Form10DB report = new global::ZendaDor.Reports.Form10DB(dsRetResult, lomemorystream, lcFinancialYear, isRectApply, isPanBlank);
                report.Parameters["ParaCompanyName"].Value = comapnyname[0];
                report.Parameters["ParaFinancialyear"].Value = lcFinancialYear;
                report.Parameters["ParaCompanyAddress"].Value = comapnyname[1];
                report.Parameters["ParaCompanyInfo"].Value = comapnyname[2] + "~" + comapnyname[3];
                report.Parameters["ParaEmil"].Value = "";
                report.Parameters["ParaLogo"].Value = "";
                report.Parameters["ParaFooter"].Value = "";
                // NSECASH maps to "NSE -CM", NSENSEFUT to "NSE - FO" and BSECASH to "BSE -CM". Any
                // other value, including an empty one, falls through to "BSE - FO".
                report.Parameters["Para123"].Value = lcExchangeOperation == "NSECASH" ? "NSE -" +"CM" : lcExchangeOperation == "NSENSEFUT" ? "NSE - " +"FO": lcExchangeOperation == "BSECASH" ? "BSE -"+"CM" : "BSE - "+"FO";
                report.Parameters["ParaText"].Value = "CLIENT CERTIFICATION UNDER SEBI MF AND CIRCULAR CIR/P/2018/0061";
                report.Parameters["Paraheader"].Value = "DETAILS OF BROKERAGE/GST CHARGED DURING THE PERIOD";
                report.Parameters["ParaStartDate"].Value = lcStartdate;
                report.Parameters["ParaEndDate"].Value = lcEnddate;
                report.Parameters["ParaSR"].Value = lcLogo;
                // Deleting first means that rerunning the same client and exchange replaces the
                // earlier file.
                if (System.IO.File.Exists(lcOuputString)) System.IO.File.Delete(lcOuputString);
                // The XLS test here matches the one that chose the extension, so the file's format
                // and its extension agree.
                if (lcMenuName.ToUpper().Contains("XLS")) report.ExportToXls(lcOuputString);
                else report.ExportToPdf(lcOuputString);
                // The path stays relative. The "PDFOUT" marker is what lets sendForm10DB tell it
                // apart from "-1" or error text.
                lcReturnfilename = @"PDFOUT" + lcOuputString1;
            }
            catch (Exception ex)
            {
                lcReturnfilename = "Error: " + lcErrorString + System.Environment.NewLine + "StackTrace: " + ex.StackTrace + System.Environment.NewLine + ex.Message;
                // The same message is both logged and returned, so the caller sees the failure as
                // a string rather than an exception.
                objloapp.WriteServiceMessage(lcReturnfilename);
            }
            return lcReturnfilename;
        }


        /// <summary>
        /// lcIncludeCharges is parsed with Convert.ToInt32, where null becomes 0 and non-numeric
        /// text throws FormatException, which is not caught here. The report call gets both the
        /// text and the parsed value, with "" and 0 as its last two arguments.
        /// </summary>
        public string getShortLongDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartdate, string lcEnddate, string lcIncludeCharges, string lcDataString, string lcMenuName, int lnShowPendingTrades)
        {
            string lcReturnfilename = "";
            int lcIncluded = Convert.ToInt32(lcIncludeCharges);
            int lncharges = lcIncluded;
            string lcErrorString = lcFirmNumber + "~" + lcFinancialYear + "~" + lcBranchId + "~" + lcClientcode + "~" + lcLoginDate + "~" + lcStartdate + "~" + lcEnddate + "~" + lcIncludeCharges + "~" + lcDataString;
            lcReturnfilename = getShortTermLongTerm(lcFirmNumber, lcStartdate, lcEnddate, lcIncludeCharges ,lcIncluded, lcClientcode, lcBranchId, lcFinancialYear, lcDataString, lcMenuName, lnShowPendingTrades, "", 0);
            return lcReturnfilename;
        }
        /// <summary>
        /// Forwards every argument unchanged to GlobalNetOutstandingPosition. The sort arguments
        /// default to "" and 0 when omitted.
        /// </summary>
        public string getGlobalOutstanding(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, string ldStartdate, string ldEnddate, int lnIgnoreFirmnumber, string lcMethodType, int lnDatasessionid, string lcBackend, string lcDbfalias, string lcClientcode, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcChargeSelection, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcJasonOutput, string lcProductFilter, string lcScripFilter, int tnStrikeprice, string tcOptiontype, string tcSortorder = "", int tnAscdesc = 0)
        {
            string lcReturnfilename = "";
            string lcErrorString = lnEntireExch + "~" + lcExchangecode + "~" + lnEntireBookType + "~" + lcBookTypeCode + "~" + lnStartSettlement + "~" + lnEndSettlement + "~" + ldStartdate + "~" + ldEnddate + "~" + lnIgnoreFirmnumber + "~" + lcMethodType + "~" + lnDatasessionid + "~" + lcBackend + "~" + lcDbfalias + "~" + lcClientcode + "~" + lcSubString + "~" + lnIgnoreExchange + "~" + lcHavingfilter + "~" + lcTransactionType + "~" + lbIgnorebroughtfowrward + "~" + lcChargeSelection + "~" + lcFirmnumber + "~" + lcFinancialYear + "~" + lcBranchId + "~" + lcDataString + "~" + lcMenuName + "~" + lcJasonOutput;
            lcReturnfilename = GlobalNetOutstandingPosition(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, ldStartdate, ldEnddate, lnIgnoreFirmnumber, lcMethodType, lnDatasessionid, lcBackend, lcDbfalias, lcClientcode, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcChargeSelection, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcMenuName, lcJasonOutput, lcProductFilter, lcScripFilter, tnStrikeprice, tcOptiontype, tcSortorder, tnAscdesc);
            return lcReturnfilename;
        }

        /// <summary>
        /// Both paths are resolved with GetFullPath so ".." segments are collapsed, trailing
        /// separators are trimmed, and the folders are compared case-insensitively. The file must
        /// sit directly in lcFolder, because a file in a subfolder also fails the check.
        /// </summary>
        private static void EnsureReportFileInFolder(string lcFolder, string lcFilePath)
        {
            char[] laSeparators = { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
            string lcFullFolder = System.IO.Path.GetFullPath(lcFolder).TrimEnd(laSeparators);
            // GetDirectoryName returns null for a root path. The "" fallback turns that case into
            // a failed comparison instead of a NullReferenceException.
            string lcFileFolder = (System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(lcFilePath)) ?? "").TrimEnd(laSeparators);
            if (!string.Equals(lcFullFolder, lcFileFolder, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Client code does not form a valid report file name.");
        }


    }
}
