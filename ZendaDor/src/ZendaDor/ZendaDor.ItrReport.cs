/*
 * Builds one consolidated PDF for a single client. It gathers several sub-report PDFs in parallel,
 * joins them in a fixed order and puts a linked cover page in front. The one method first decodes
 * the credentials and identifiers, then loads the client's address row and the firm's details,
 * resolves the reporting dates and looks up the depository account ids. It then starts nine tasks,
 * each of which yields a PDF file path or a blank string. Each non-blank path is appended while
 * the page where that section will start is recorded. A cover page is then inserted as page 1,
 * with a grid of boxes that link to those pages. Progress and errors go to ERRorLogger.txt under
 * Report\LogMail, and the result is "lcfile*" plus the saved file name, an "Error " message, or a
 * plain message from an early exit.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Web;
using DevExpress.Pdf;
using TelteZa;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        #region /* getITRreport */
        /// <summary>
        /// Returns one string whose shape tells the caller the outcome. Success gives "lcfile*"
        /// followed by the bare file name. A caught exception gives "Error " plus its message. An
        /// early exit gives a plain sentence: the log folder is missing, the client has no address
        /// row, a required date is blank, or no date row came back. Several parameters are
        /// overwritten before use, so the values the caller passes for them do not reach the
        /// lookups.
        /// </summary>
        public string getITRreport(
            string lcDataString,
            string lcUserName,
            string lcPassword,
            string lcFirmNumber,
            string lcFinancialYear,
            string lcBranchId,
            string lcOperator,
            string lcClientCode,
            string lcLogindate,
            string lcFinStartDate,
            string lcFinEndDate,
            string lcGlobalstartdate,
            string lcGlobalenddate,
            string lcMarketRateDate,
            int tnIncludeCharges,
            string lcNSDLClientBOID,
            string lcCDSLCliebtboid,
            int lnCDSLFirmNumber,
            string tcNSDLdpid,
            int lnNSDLFirmNumber, int tnConsolidateTrades, int lnShowPendingTrades)
        {
            // The caller's branch id is discarded, so the history record, the address and company
            // lookups and the tasks all receive an empty branch id.
            lcBranchId = "";
            string returnString = "";
            string lcTempRptName1 = "";
            // Any EncryptPassword setting other than the exact text "No", including a missing key,
            // means the user name and password arrive AES-encrypted. They are decrypted with
            // EncryptionAlgorithm.Decrypt using AesManaged as the algorithm type.
            lcUserName = (System.Configuration.ConfigurationManager.AppSettings["EncryptPassword"] == "No" ? lcUserName : EncryptionAlgorithm.Decrypt<AesManaged>(lcUserName));
            lcPassword = (System.Configuration.ConfigurationManager.AppSettings["EncryptPassword"] == "No" ? lcPassword : EncryptionAlgorithm.Decrypt<AesManaged>(lcPassword));
            string lcBranchName = string.Empty, lcAddress1 = string.Empty, lcMobileNo = string.Empty, lcEMailId = string.Empty;
            string lcAPConsolDocs = string.Empty;
            string lcHoldingLogo = string.Empty;
            string lcPanno = string.Empty;
            string lcClientAddress = string.Empty;
            string lcCompanyDetails = "";
            string lcYearMonth = string.Empty;
            string lcReportName = string.Empty;
            string cds = string.Empty;
            string lcCDSLDPId = string.Empty;
            string lnCDSLDPFirmNumber = string.Empty;
            string lcNSDLClientFirmNumber = string.Empty;
            string lcNSDLDPFirmNumber = string.Empty;
            string lcFinYearStartDate = string.Empty, lcFinYearEnddate = string.Empty;
            string lcTrxStartDate = string.Empty, lcTrxEndDate = string.Empty;
            string globalstartdate = string.Empty, globalenddate = string.Empty, lcLoginDt = string.Empty;
            // These two dates are only compared with the current time to decide whether the global
            // start and end dates must be replaced by a last trade date.
            DateTime FromDt; DateTime endDt;

            // Operator and client code arrive encoded and are decoded before any lookup. The
            // decoded client code also becomes part of the output file name, which is why the path
            // check near the end is needed.
            lcOperator = Decodethestring(lcOperator);
            lcClientCode = Decodethestring(lcClientCode);
            try
            {
                // This check comes first because every later step, including the catch block,
                // appends to ERRorLogger.txt in this folder. When the folder is absent, the method
                // returns before any database call.
                if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Report\LogMail") == false)
                {
                    returnString = "Unable to find the file";
                    return returnString;
                }
                BelmeRa.DAL.RptMobileClientHolding repcde1 = new BelmeRa.DAL.RptMobileClientHolding();

                DataTable dt = new DataTable();
                // OptionHistory records the request with an action text such as "getITRfileName :
                // C1 : <year>". Its returned string is kept in returnString and read again further
                // down to derive lcYearMonth.
                returnString = OptionHistory(lcFirmNumber, lcOperator, "", "getITRfileName" + " : " + lcClientCode + " : " + lcFinancialYear, "", "", "", lcDataString, lcFinancialYear, lcBranchId);
                TelteZa.TelteZaClass clstes = new TelteZa.TelteZaClass();
                // Only row 0 of the returned table is ever read. The table stays in scope so that
                // the cover page can later print FirstAddress1 through FirstCountry from this same
                // row.
                dt = clstes.getClientaddress(lcDataString, lcUserName, lcPassword, lcFirmNumber, lcFinancialYear, lcBranchId, lcClientCode);
                // No rows means the client is treated as not active, and the method returns this
                // message instead of building a report.
                if (dt.Rows.Count == 0)
                {
                    returnString = "Client with this login id " + lcClientCode + " is not a active client as on ";
                    return returnString;
                }
                lcClientAddress = Convert.ToString(dt.Rows[0]["FirstAddressCode"]);
                lcPanno = Convert.ToString(dt.Rows[0]["ITPanno"]);
                // getCompanyDetails returns one string of fields separated by two spaces.
                // Splitting on exactly two spaces keeps single spaces inside a field. A run of
                // four spaces yields an empty element that shifts every later index by one.
                lcCompanyDetails = clstes.getCompanyDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                string[] lcBranchDetails = lcCompanyDetails.Split(new[] { "  " }, StringSplitOptions.None);
                // String.Split returns at least one element, so this test passes for any string.
                // The indexes below need at least 20 fields. With fewer, an
                // IndexOutOfRangeException reaches the outer catch and the caller gets "Error "
                // plus its message.
                if (lcBranchDetails.Length > 0)
                {
                    lcBranchName = lcBranchDetails[0];
                    // Fields 1 to 3 are trimmed and joined with single spaces. For example, "A ",
                    // " B" and "C" become "A B C". The result is later split into two lines at 75
                    // characters on the cover.
                    lcAddress1 = lcBranchDetails[1].Trim() + ' ' + lcBranchDetails[2].Trim() + ' ' + lcBranchDetails[3].Trim();
                    // Fields 11, 13, 12 and 19 are kept for the cover header. Field 12
                    // (lcAPConsolDocs) is also passed to four of the tasks below.
                    lcMobileNo = lcBranchDetails[11].Trim();
                    lcEMailId = lcBranchDetails[13].Trim();
                    lcAPConsolDocs = lcBranchDetails[12].Trim();
                    lcHoldingLogo = lcBranchDetails[19].Trim();
                }
                lcYearMonth = string.Empty;
                // returnString still holds the OptionHistory result here. Its second character
                // becomes lcYearMonth, so a returned "X7Y" gives "7"; a result shorter than two
                // characters leaves lcYearMonth empty.
                if (returnString.Length > 1)
                {
                    lcYearMonth = returnString[1].ToString().Trim();
                }
                // Cleared so that the message getITRdates writes through its out parameter is not
                // mixed with the history result.
                returnString = "";

                // The depository values passed by the caller are reset. The two lookups below
                // overwrite them, and if a lookup throws, its BOID stays empty in the log.
                lnCDSLFirmNumber = 0;
                lcCDSLCliebtboid = "";
                tcNSDLdpid = "";
                lcNSDLClientBOID = "";

                // getITRdates returns one row of date strings. If it returns null or no rows, its
                // out message is returned to the caller unchanged by the else branch below.
                DataTable dtstartenddates = clstes.getITRdates(lcDataString, lcUserName, lcPassword, lcFirmNumber, lcFinancialYear, lcBranchId, out returnString);
                if (dtstartenddates != null && dtstartenddates.Rows.Count > 0)
                {
                    lcFinYearStartDate = Convert.ToString(dtstartenddates.Rows[0]["finStartDate"]);
                    lcFinYearEnddate = Convert.ToString(dtstartenddates.Rows[0]["finEndDate"]);
                    lcTrxStartDate = Convert.ToString(dtstartenddates.Rows[0]["trxStartDate"]);
                    lcTrxEndDate = Convert.ToString(dtstartenddates.Rows[0]["trxEndDate"]);
                    globalstartdate = Convert.ToString(dtstartenddates.Rows[0]["globalStartDate"]);
                    globalenddate = Convert.ToString(dtstartenddates.Rows[0]["globalEndDate"]);
                    lcLoginDt = Convert.ToString(dtstartenddates.Rows[0]["logindate"]);
                    // Any of the four financial-year or transaction dates being blank aborts the
                    // report. The global dates are not checked here, but the parse below throws
                    // FormatException on a blank or differently formatted value, which the outer
                    // catch turns into an "Error " result.
                    if (string.IsNullOrWhiteSpace(lcFinYearStartDate) == true || string.IsNullOrWhiteSpace(lcFinYearEnddate) == true || string.IsNullOrWhiteSpace(lcTrxStartDate) == true || string.IsNullOrWhiteSpace(lcTrxEndDate) == true)
                    {
                        returnString = "Unable to Get the dates. Please try again after sometime or report to us";
                        return returnString;
                    }

                    // ParseExact with "dd/MM/yyyy" reads the day first, so a value with the month
                    // first or with single-digit parts fails rather than being silently misread.
                    FromDt = DateTime.ParseExact(globalstartdate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
                    endDt = DateTime.ParseExact(globalenddate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
                    // A global date later than now is replaced by the string getLastTradeDate
                    // returns for the firm. The end date then flows into the
                    // getClientAgreementDetail task as glenddate.
                    if (FromDt > DateTime.Now)
                    {
                        globalstartdate = clstes.getLastTradeDate(lcFirmNumber, FromDt, 1);
                    }
                    if (endDt > DateTime.Now)
                    {
                        globalenddate = clstes.getLastTradeDate(lcFirmNumber, endDt, 1);
                    }

                }
                else
                {
                    // No date row at all: the message getITRdates produced is returned as the
                    // method's result.
                    return returnString;
                }
                // Each depository lookup has its own try so that a CDSL failure neither stops the
                // NSDL lookup nor the report. The error text goes into the cds log buffer and the
                // BOID is cleared.
                try
                {
                    returnString = clstes.getCDSLDPClientCode(lcDataString, lcUserName, lcPassword, lcFirmNumber,
                         lcFinancialYear, lcBranchId, lcClientCode, out lnCDSLFirmNumber, out lcCDSLCliebtboid,
                          out lcCDSLDPId, out lnCDSLDPFirmNumber);
                }
                catch (Exception ex)
                {
                    cds = cds + "Error occured in cdsl : " + ex.Message + "<br>";
                    lcCDSLCliebtboid = "";
                }
                try
                {
                    returnString = clstes.getDPClientCode(lcDataString, lcUserName, lcPassword, lcFirmNumber,
                         lcFinancialYear, lcBranchId, lcClientCode, 2, "", out lcNSDLClientBOID, out tcNSDLdpid, out lcNSDLDPFirmNumber, out lcNSDLClientFirmNumber);
                }
                catch (Exception ex)
                {
                    cds = cds + "Error occured in nsdl : " + ex.Message + "<br>";
                    lcNSDLClientBOID = "";
                }

                // One result per task below. Each holds a PDF file path or stays blank. Later they
                // are appended and given cover tiles in this same order, each skipped when blank.
                string MDTRFO = string.Empty;
                string BillingTradingStatus = string.Empty;
                string AUCStatement = string.Empty;
                string HoldingLogo = string.Empty;
                string ROHistoryLogo = string.Empty;
                string LedgerLogo = string.Empty;
                string ClosingBalance = string.Empty;
                string Circulars = string.Empty;
                string ClosingBalanceDate = string.Empty;

                // All these flags are 0 and are never changed before the tasks start, so every
                // task that takes them receives zeros.
                int tnClientAgreement = 0,
                    tnInstuctionSlipBook = 0,
                    tnChequeDetails = 0,
                    tnPowerAuthorizationLetter = 0,
                    tnAuthorizationAndAuthentication = 0,
                    tnTypeofAccount = 0,
                    tnPiEligibleClient = 0,
                    tnMfEligibleClient = 0,
                    tnDematClients = 0,
                    tnSegmentClient = 0,
                    tnTaxReceipt = 0,
                    tnCompanyTypeandPrincipalBusiness = 0,
                    tnFatca = 0,
                    tnPfmsService = 0;

                System.Data.DataTable conftb = new DataTable();
                // Both calls pass identical arguments. The out table they fill is then replaced by
                // a new empty DataTable, so the four tasks that take conftb receive that empty
                // table, not one filled here.
                string AOHistoryLogo = clstes.getWebConfigColl("getClientWiseAllIssues", true, out conftb, "", "");
                string FOHistoryLogo = clstes.getWebConfigColl("getClientWiseAllIssues", true, out conftb, "", "");
                conftb = new DataTable();
                // The nine tasks run concurrently. Each lambda writes only its own captured local,
                // so the results do not overwrite each other. The single conftb instance is handed
                // to tasks 1, 2, 5 and 7 at the same time.
                System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[9];
                tasks[0] = System.Threading.Tasks.Task.Factory.StartNew(() => MDTRFO = getClientAgreementDetail(lcFirmNumber, glenddate: globalenddate));
                tasks[1] = System.Threading.Tasks.Task.Factory.StartNew(() => BillingTradingStatus = getNSETraderNumber(lcBranchId, lcAPConsolDocs, conftb));
                tasks[2] = System.Threading.Tasks.Task.Factory.StartNew(() => AUCStatement = getAddressMapping(lcBranchId, lcAPConsolDocs, conftb));
                tasks[3] = System.Threading.Tasks.Task.Factory.StartNew(() => HoldingLogo = getMCXTraderNumber(lcOperator, lcFirmNumber, lcUserName, lcPassword, tnDematClients));
                tasks[4] = System.Threading.Tasks.Task.Factory.StartNew(() => ROHistoryLogo = getTaxCertificateForReturn(lcFirmNumber, tnTypeofAccount, tnPiEligibleClient, tnMfEligibleClient, tnTaxReceipt, tnCompanyTypeandPrincipalBusiness));
                tasks[5] = System.Threading.Tasks.Task.Factory.StartNew(() => LedgerLogo = getClientPANDetail(lcBranchId, lcAPConsolDocs, conftb));
                tasks[6] = System.Threading.Tasks.Task.Factory.StartNew(() => ClosingBalance = getBankAccountDetails(lcOperator, lcFirmNumber, lcFinancialYear, lcBranchId, lcUserName, lcPassword, lcClientCode, tnClientAgreement, tnInstuctionSlipBook, tnChequeDetails, tnPowerAuthorizationLetter, tnAuthorizationAndAuthentication, tnTypeofAccount, tnPiEligibleClient, tnMfEligibleClient, tnDematClients, tnSegmentClient, tnTaxReceipt, tnCompanyTypeandPrincipalBusiness, tnFatca, tnPfmsService));
                // These appends run while the tasks are still working. They are safe to interleave
                // only because no task touches cds.
                cds = cds + "CDSL BOID : " + lcCDSLCliebtboid + "<br>";
                cds = cds + "NSDL BOID : " + lcNSDLClientBOID + "<br>";
                tasks[7] = System.Threading.Tasks.Task.Factory.StartNew(() => Circulars = UdpateAlert(lcBranchId, lcAPConsolDocs, conftb));
                tasks[8] = System.Threading.Tasks.Task.Factory.StartNew(() => ClosingBalanceDate = getBankAccountExtraPages(lcOperator, lcFirmNumber, lcFinancialYear, lcBranchId, lcUserName, lcClientCode));
                // Blocks until all nine tasks finish, so every result string is final before it is
                // read. If any task throws, WaitAll throws an AggregateException. The outer catch
                // logs it and returns "Error " plus its message.
                System.Threading.Tasks.Task.WaitAll(tasks);

                // Logs every result path, one per line. A blank result leaves only a bare "<br>"
                // separator.
                cds = cds + MDTRFO + "<br>";
                cds = cds + BillingTradingStatus + "<br>";
                cds = cds + AUCStatement + "<br>";
                cds = cds + HoldingLogo + "<br>";
                cds = cds + ROHistoryLogo + "<br>";
                cds = cds + LedgerLogo + "<br>";
                cds = cds + ClosingBalance + "<br>";
                cds = cds + Circulars + "<br>";
                cds = cds + ClosingBalanceDate + "<br>";
                // This first log entry holds the lookup errors, the BOIDs and the nine paths. cds
                // is emptied so that the next entry holds only page counts.
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", cds + "<br>");

                cds = "";

                // The processor starts with an empty document. Sections are appended to it and the
                // cover is inserted, then it is saved to disk before the using block disposes it.
                using (PdfDocumentProcessor documentProcessor = new PdfDocumentProcessor())
                {
                    int MDTRPage = 0;
                    int BillingPage = 0;
                    int AUCPage = 0;
                    int HoldingPage = 0;
                    int ROHistoryPage = 0;
                    int LedgerPage = 0;
                    int ClosingPage = 0;
                    int CircularsPage = 0;
                    int ClosingDatePage = 0;
                    // newPageNumber is always one past the last page appended so far, and each
                    // section's start is recorded as newPageNumber + 1. The extra 1 is for the
                    // cover page, which is inserted as page 1 after all appends. Example: a 3-page
                    // first section gets MDTRPage 2. The count becomes 3 and newPageNumber 4, so
                    // the next section is recorded at 5. After the cover, the first section
                    // occupies pages 2 to 4 and the next starts at 5.
                    int newPageNumber = 1;
                    if (string.IsNullOrWhiteSpace(MDTRFO) == false)
                    {
                        MDTRPage = newPageNumber + 1;
                        // AppendDocument takes a file path, so each task result must name a
                        // readable PDF. A bad path throws and is handled by the outer catch.
                        documentProcessor.AppendDocument(MDTRFO);
                        Console.WriteLine(documentProcessor.Document.Pages.Count);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "MDTRFO" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    // The billing and address-mapping paths are logged before their blank test, so
                    // they appear in this entry even when they are empty.
                    cds = cds + "<br>" + BillingTradingStatus + "<br>";
                    if (string.IsNullOrWhiteSpace(BillingTradingStatus) == false)
                    {
                        BillingPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(BillingTradingStatus);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "BillingTradingStatus" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    cds = cds + "<br>" + AUCStatement + "<br>";
                    if (string.IsNullOrWhiteSpace(AUCStatement) == false)
                    {
                        AUCPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(AUCStatement);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "AUCStatement" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    if (string.IsNullOrWhiteSpace(HoldingLogo) == false)
                    {
                        HoldingPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(HoldingLogo);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "HoldingLogo" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    if (string.IsNullOrWhiteSpace(ROHistoryLogo) == false)
                    {
                        ROHistoryPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(ROHistoryLogo);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "ROHistoryLogo" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    if (string.IsNullOrWhiteSpace(LedgerLogo) == false)
                    {
                        LedgerPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(LedgerLogo);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "LedgerLogo" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    if (string.IsNullOrWhiteSpace(ClosingBalance) == false)
                    {
                        ClosingPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(ClosingBalance);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "ClosingBalance" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    if (string.IsNullOrWhiteSpace(Circulars) == false)
                    {
                        CircularsPage = newPageNumber + 1;
                        documentProcessor.AppendDocument(Circulars);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "Circulars" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    if (string.IsNullOrWhiteSpace(ClosingBalanceDate) == false)
                    {
                        ClosingDatePage = newPageNumber + 1;
                        documentProcessor.AppendDocument(ClosingBalanceDate);
                        newPageNumber = documentProcessor.Document.Pages.Count + 1;
                        cds = cds + "FOHoldingDetails" + documentProcessor.Document.Pages.Count + "<br>";
                    }
                    // Writes the page-count entry, or "No document appended" when the buffer is
                    // blank, then clears the buffer.
                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", (string.IsNullOrWhiteSpace(cds) ? "No document appended" : cds) + "<br>");
                    cds = "";
                    Bitmap bitmap = null;
                    // The cover page is built only when at least one section was appended.
                    // Otherwise the document is saved without a cover.
                    if (documentProcessor.Document.Pages.Count > 0)
                    {
                        // The firm's logo stream must contain a readable image. The Bitmap
                        // constructor throws otherwise, and the outer catch returns an "Error "
                        // result.
                        Stream inputStream = clstes.getCompanyLogo(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        bitmap = new Bitmap(inputStream);
                        // Everything drawn on this graphics object is collected and only placed
                        // onto the cover page by AddToPageForeground at the end of this block.
                        using (PdfGraphics graphics = documentProcessor.CreateGraphics())
                        {

                            // The cover reuses the MediaBox of the current first page, so it has
                            // the same size as the first appended section.
                            PdfRectangle mediaBoxHome = documentProcessor.Document.Pages[0].MediaBox;
                            // Inserting as page 1 pushes every appended page down by one. This is
                            // the shift the recorded section start pages already allow for.
                            PdfPage newPage = documentProcessor.InsertNewPage(1, mediaBoxHome);
                            SolidBrush brush = (SolidBrush)Brushes.Blue;
                            Font font = new Font("Segoe UI", 12, FontStyle.Bold);
                            brush = (SolidBrush)Brushes.OrangeRed;
                            Pen pen = new Pen(Color.Black, 1);
                            graphics.DrawLine(pen, 0, 10, 1000, 10);
                            // The logo is drawn only when this png exists in the Images folder.
                            // The image drawn is the company logo loaded from the stream above,
                            // scaled into a 200 by 65 box. The using block disposes that bitmap
                            // after drawing.
                            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images/Ldpasswordprotected0Sm.png") == true)
                            {
                                using (Bitmap imagename = bitmap)
                                {
                                    float imgWidth = bitmap.Width;
                                    float imgHeight = bitmap.Height;
                                    graphics.DrawImage(bitmap, new Rectangle(15, 15, 200, 65));
                                }
                            }
                            // Header text starts at x 225, to the right of the 200-wide logo area
                            // that begins at x 15.
                            graphics.DrawString(lcBranchName, font, brush, 225, 15);
                            brush = (SolidBrush)Brushes.Black;
                            font = new Font("Segoe UI", 10, FontStyle.Regular);
                            lcAddress1 = lcAddress1.Trim();
                            if (lcAddress1.Length > 75)
                            {
                                graphics.DrawString(lcAddress1.Substring(0, 75), font, brush, 225, 33);
                                if (lcAddress1.Length > 75)
                                {
                                    graphics.DrawString(lcAddress1.Substring(75).Trim(), font, brush, 225, 51);
                                }
                            }
                            else
                            {
                                graphics.DrawString(lcAddress1, font, brush, 225, 33);
                            }
                            // In the header block, labels sit at x 225 and values at x 375, with
                            // rows 18 units apart from y 69 to y 105.
                            font = new Font("Segoe UI", 8, FontStyle.Regular);
                            graphics.DrawString("Contact details :", font, brush, 225, 69);
                            graphics.DrawString(":" + lcHoldingLogo, font, brush, 375, 69);
                            graphics.DrawString("Email id:", font, brush, 225, 87);
                            graphics.DrawString(":" + lcMobileNo, font, brush, 375, 87);
                            graphics.DrawString("Date of issue:", font, brush, 225, 105);
                            graphics.DrawString(":" + lcEMailId.Trim() + " " + lcAPConsolDocs, font, brush, 375, 105);
                            graphics.DrawLine(pen, 0, 130, 1000, 130);
                            font = new Font("Segoe UI", 10, FontStyle.Bold);
                            // In the client block, labels sit at x 8 and values at x 100, in
                            // 18-unit rows from y 140 to y 248. The address values come from row 0
                            // of the address table loaded at the start.
                            graphics.DrawString("Name of the Client", font, brush, 8, 140);
                            graphics.DrawString(":" + lcClientCode, font, brush, 100, 140);
                            graphics.DrawString("Address", font, brush, 8, 158);
                            graphics.DrawString(":" + lcPanno, font, brush, 100, 158);
                            font = new Font("Segoe UI", 10, FontStyle.Regular);
                            graphics.DrawString("Line 1:", font, brush, 8, 176);
                            graphics.DrawString(":" + dt.Rows[0]["FirstAddress1"], font, brush, 100, 176);
                            graphics.DrawString("Line 2:", font, brush, 8, 194);
                            graphics.DrawString(":" + dt.Rows[0]["FirstAddress2"], font, brush, 100, 194);
                            graphics.DrawString("Line 2:", font, brush, 8, 212);
                            graphics.DrawString(":" + dt.Rows[0]["FirstAddress3"], font, brush, 100, 212);
                            graphics.DrawString("Line 2:", font, brush, 8, 230);
                            // City, state and pincode are trimmed and joined as "City, State Pin"
                            // on a single row.
                            graphics.DrawString(":" + dt.Rows[0]["FirstCity"].ToString().Trim() + ", " + dt.Rows[0]["FirstState"].ToString().Trim() + ' ' + dt.Rows[0]["FirstPincode"].ToString().Trim(), font, brush, 100, 230);
                            graphics.DrawString("Line 2:", font, brush, 8, 248);
                            graphics.DrawString(":" + dt.Rows[0]["FirstCountry"], font, brush, 100, 248);
                            graphics.DrawLine(pen, 0, 266, 1000, 266);
                            font = new Font("Segoe UI", 20, FontStyle.Regular);
                            brush = (SolidBrush)Brushes.Blue;
                            // The title embeds a newline so the financial year prints on a second
                            // line under the heading.
                            graphics.DrawString("Consolidated Ledger Statement \n From: " + lcFinancialYear, font, brush, 140, 277);
                            graphics.DrawLine(pen, 0, 320, 1000, 320);
                            // The icon files are loaded from the Images folder under the
                            // application base directory. Any missing icon throws, and the whole
                            // request returns an "Error " result, for this shared icon and for
                            // each section's own icon when that section is present.
                            Bitmap LedgerLogo2 = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images\Ledgericon.png");
                            float wids2 = LedgerLogo2.Width;
                            float heis2 = LedgerLogo2.Height;
                            // This outline box at x 10, y 350 is drawn independently of the tile
                            // grid below.
                            graphics.DrawRectangle(pen, new Rectangle(10, 350, 500, 50));
                            font = new Font("Segoe UI", 12, FontStyle.Regular);
                            brush = (SolidBrush)Brushes.Black;
                            // This starts the tile grid at x 10, y 340, and check counts the tiles
                            // in the current row. Each tile is a 240 by 50 box at x - 5, with a 50
                            // by 50 icon and a label 55 right and 15 down. Example: tiles 1 to 3
                            // land at x 10, 260 and 510 on y 340, the fourth wraps to x 10 on y
                            // 400, and the seventh to y 460.
                            int picpointerx = 10, picpointery = 340;
                            int check = 0;
                            #region Tables

                            // Tiles use the same order and the same blank tests as the appended
                            // sections, so a skipped section leaves no gap in the grid and its
                            // link target stays 0 and unused.
                            if (string.IsNullOrWhiteSpace(MDTRFO) == false)
                            {
                                graphics.DrawImage(LedgerLogo2, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("MDTR - FO", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                // The tile box becomes a link to the section's recorded start
                                // page, at destination point 0,0 on that page.
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), MDTRPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                // After the third tile in a row, x returns to the left margin and
                                // y moves down by 60, which leaves 10 units between the 50-high
                                // rows.
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            if (string.IsNullOrWhiteSpace(BillingTradingStatus) == false)
                            {
                                Bitmap HistoryLogo = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images\Historyicon.png");
                                graphics.DrawImage(HistoryLogo, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("Billing Report", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), BillingPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            if (string.IsNullOrWhiteSpace(AUCStatement) == false)
                            {
                                Bitmap AUCLogo = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images\ReturnStatement.png");
                                graphics.DrawImage(AUCLogo, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("Address Mapping", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), AUCPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            if (string.IsNullOrWhiteSpace(HoldingLogo) == false)
                            {
                                Bitmap HoldingLogo2 = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images\MCXBilling.png");
                                graphics.DrawImage(HoldingLogo2, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("Holding Details", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), HoldingPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            if (string.IsNullOrWhiteSpace(ROHistoryLogo) == false)
                            {
                                Bitmap ROHistoryLogo2 = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images\HistoricalStatement.png");
                                graphics.DrawImage(ROHistoryLogo2, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("CP Holding Details", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), ROHistoryPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            if (string.IsNullOrWhiteSpace(LedgerLogo) == false)
                            {
                                Bitmap LedgerLogo4 = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images/Ledgericon.png");
                                graphics.DrawImage(LedgerLogo4, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("Pan Details", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), LedgerPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }

                            // The closing balance path is logged before and after its tile, so the
                            // log shows whether the tile step was reached.
                            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", "<br>Closing balance : " + ClosingBalance + "<br>");
                            if (string.IsNullOrWhiteSpace(ClosingBalance) == false)
                            {
                                Bitmap ClosingLogo = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images\ReturnStatement.png");
                                graphics.DrawImage(ClosingLogo, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("Closing Balance", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), ClosingPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", "<br>Closing balance added : " + ClosingBalance + "<br>");

                            // Same before-and-after logging for the circulars and the closing
                            // balance date paths.
                            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", "<br>Circulars : " + Circulars + "<br>");
                            if (string.IsNullOrWhiteSpace(Circulars) == false)
                            {
                                Bitmap CircularsLogo4 = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images/Circolarsicon.png");
                                graphics.DrawImage(CircularsLogo4, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("Circulars / Notices", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), CircularsPage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }

                            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", "<br>Closing balance date : " + ClosingBalanceDate + "<br>");
                            if (string.IsNullOrWhiteSpace(ClosingBalanceDate) == false)
                            {
                                Bitmap LedgerLogo6 = new Bitmap(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Images/Circolarsicon.png");
                                graphics.DrawImage(LedgerLogo6, new Rectangle(picpointerx, picpointery, 50, 50));
                                graphics.DrawString("FO Holding Details", font, brush, picpointerx + 55, picpointery + 15);
                                graphics.DrawRectangle(pen, new Rectangle(picpointerx - 5, picpointery, 240, 50));
                                graphics.AddLinkToPage(new Rectangle(picpointerx - 5, picpointery, 240, 50), ClosingDatePage, 0, 0);
                                picpointerx = picpointerx + 250;
                                check++;
                                if (check == 3)
                                {
                                    check = 0;
                                    picpointerx = 10;
                                    picpointery = picpointery + 60;
                                }
                            }
                            #endregion

                            // Marks in the log that every tile was drawn, just before the drawings
                            // are placed on the cover.
                            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", "<br>Streaming page added <br>");

                            // This must come after all drawing and before SaveDocument. The
                            // content drawn on the graphics object reaches the cover page only
                            // through this call.
                            graphics.AddToPageForeground(newPage);
                        }
                    }
                    // The name combines the trimmed client code with the current tick count, so
                    // repeated requests for the same client get different files. For example,
                    // client C1 gives "ITR_C1_IT_REPO_<ticks>.pdf".
                    string lcFileName = "ITR_" + lcClientCode.Trim() + "_IT_REPO_" + DateTime.Now.Ticks.ToString() + ".pdf";
                    lcTempRptName1 = String.Format(@"{0}Report\ConsolidatedStatement\", AppDomain.CurrentDomain.BaseDirectory);
                    // Both paths are fully resolved before comparison. A client code containing
                    // ".." or path separators that resolves outside the ConsolidatedStatement
                    // folder is rejected. The ArgumentException is caught below and returned as
                    // "Error Invalid client code".
                    string lcReportFolder = Path.GetFullPath(lcTempRptName1);
                    string lcReportPath = Path.GetFullPath(lcTempRptName1 + lcFileName);
                    if (!lcReportPath.StartsWith(lcReportFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("Invalid client code");
                    }
                    lcReportName = lcFileName;
                    // Writes the combined PDF into the ConsolidatedStatement folder.
                    // lcTempRptName1 then becomes the full path, which is used only for the log
                    // entry.
                    documentProcessor.SaveDocument(lcReportPath);
                    lcTempRptName1 = lcTempRptName1 + lcReportName;
                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", "<br>full of file <br>" + lcTempRptName1 + "<br>");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block, including one rethrown from WaitAll, is logged
                // with its stack trace and returned as "Error " plus its message.
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"Report\LogMail\ERRorLogger.txt", ex.Message + ex.StackTrace + "<br>");
                lcTempRptName1 = "Error " + ex.Message;
                return lcTempRptName1;
            }
            // On success only the bare file name follows the "lcfile*" prefix; the
            // ConsolidatedStatement folder is not included.
            return "lcfile*" + lcReportName;
        }
        #endregion
    }
}
