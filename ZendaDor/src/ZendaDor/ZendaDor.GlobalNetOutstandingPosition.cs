/*
 * Builds a client's global net outstanding position report and returns a string the caller reads
 * by its prefix. The menu name decides between two paths. One sends a command to a back-end
 * service through GetMyReportPDF. The other asks the client library for the position data, reads
 * that data as XML into a DataSet, fills one of several report classes chosen by the menu tag and
 * method type, and exports it as an XLS or PDF file under the application's pdf folder. On success
 * the caller gets "!URL: " plus the relative file name; on any exception it gets the message and
 * stack trace. GetNetPositionPdfPath turns every generated file name into an absolute path and
 * rejects names that resolve outside that folder.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using TelteZa;
using Model;
using ZendaDor.Reports;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Returns one of: "!URL: " plus a relative report file name; the raw result of the client
        /// library, the back-end call or the family-name lookup; an empty string when no branch
        /// applies; or exception text. Many parameters are only passed through to the client
        /// library.
        /// </summary>
        public string GlobalNetOutstandingPosition(int lnEntireExch, string lcExchangecode,
         int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement,
         string ldStartdate, string ldEnddate, int lnIgnoreFirmnumber, string lcMethodType,
         int lnDatasessionid, string lcBackend, string lcDbfalias, string lcClientcode,
         string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType,
         bool lbIgnorebroughtfowrward, string lcChargeSelection, string lcFirmnumber,
         string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcJasonOutput, string lcProductFilter, string lcScripFilter, int tnStrikeprice, string tcOptiontype, string tcSortorder = "", int tnAscdesc = 0)
        {
            // Holds the value that is returned. Each branch that produces a result overwrites it,
            // so the last assignment wins.
            string lcReturnnetpos = string.Empty;
            String lcDecodedlogin, lcDecodepassword, lcErrorMessage = "", lcWarningMessage = "";
            // When AppSetting "DecodeClientName" is "N", the configured user name and password are
            // taken as plain text; otherwise both are decrypted with AES through
            // EncryptionAlgorithm.
            lcDecodedlogin = ConfigurationManager.AppSettings["DecodeClientName"] == "N" ? ConfigurationManager.AppSettings["UserName"] : EncryptionAlgorithm.Decrypt<AesManaged>(ConfigurationManager.AppSettings["UserName"]);
            lcDecodepassword = ConfigurationManager.AppSettings["DecodeClientName"] == "N" ? ConfigurationManager.AppSettings["Password"] : EncryptionAlgorithm.Decrypt<AesManaged>(ConfigurationManager.AppSettings["Password"]);

            // The report variables are declared outside the try block so that they can be cleared
            // after either the normal path or the catch block.
            Reports.CashSegCumReport report;
            Reports.CashSegmentDetail reportdtl;
            Reports.CashSegGlobalReport reportglobalreport;
            Reports.CashSegmentCostBasis reportcostbasis;
            Reports.DerivativeSegGlobalRep dervreportglobal;
            DervSegCostBase dervcostbase;
            DerivativeSegGlobalRep dervsegw;


            // Becomes true for menu tags that skip the back-end request in the non-library path.
            // In that case nothing further runs and the method returns an empty string.
            bool FileExists = false;
            TelteZaClass loclsclient = new TelteZaClass();

            try
            {
                DataTable tblsetting = new DataTable();

                // Only the returned string is used here. When it is non-blank, the back-end
                // request path at the margin check below is allowed.
                String lcallowMarginbudgeting = loclsclient.getWebConfigColl("allowMarginbudgeting", true, out tblsetting, "", "");

                tblsetting = new DataTable();

                bool lbUseClientLibrary;
                // Routing example: "Global Net Outstanding Position (Equity)" goes to the client
                // library; "... (Equity)(Reports)" and "... (Cash)" do not. The phrase check
                // ignores case, because the name is upper-cased first, but the bracketed tags are
                // matched with exact case.
                if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") || lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITIONWW"))
                {
                    if (lcMenuName.Contains("(Equity)") && lcMenuName.Contains("(Reports)"))
                        lbUseClientLibrary = false;
                    else
                        lbUseClientLibrary = lcMenuName.Contains("(Equity)");
                }
                else
                {
                    // Menu names without the phrase always go to the client library path.
                    lbUseClientLibrary = true;
                }

                string lcHTML = "";
                string lcLocalPath = "";
                string lcReportname = "";
                if (!lbUseClientLibrary)
                {
                    // These tags mark menus whose output is not requested from the back end.
                    // Setting FileExists skips the whole request block below.
                    if (lcMenuName.Contains("(Dmat Holding)") || lcMenuName.Contains("(Cash)"))
                    {
                        FileExists = true;
                    }
                    else if (lcMenuName.Contains("(MTF)") && lcMenuName.Contains("(Reports)"))
                    {
                        // An MTF report menu is skipped only when the method type and the menu
                        // name both name a cost-basis or net-amount variant.
                        if (lcMethodType == "COST-BASIS" || lcMethodType == "NETAMTWACPRATE")
                        {
                            if (lcMenuName.Contains("Cost-Basis") || lcMenuName.Contains("NETAMT-WACPRATE"))
                            {
                                FileExists = true;
                            }
                        }
                    }

                    // All three conditions must hold for the back-end request: the menu phrase, a
                    // non-blank margin-budgeting setting and no skip flag. If any one fails, the
                    // result stays empty.
                    if ((lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") || lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITIONWW")) && !String.IsNullOrWhiteSpace(lcallowMarginbudgeting) && !FileExists)
                    {

                        // The report name sent to the back end is one of two fixed upper-case
                        // strings, so no caller text reaches the "reportname" field.
                        lcReportname = lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") ? "GLOBAL NET OUTSTANDING POSITION" : "GLOBAL NET OUTSTANDING POSITIONWW";

                        string lcoptiontype = getOptiontype(lcMenuName, lcMethodType);


                        // The client code arrives encoded and is decoded here. The plain value is
                        // used in the file name, the family-name lookup and the back-end command.
                        lcClientcode = loclsclient.Decodethestring(lcClientcode.Trim(), true);


                        // These overrides replace the option type from getOptiontype when a Dmat
                        // Holding or MTF cost-basis menu is combined with a matching method type.
                        if (lcMenuName.Contains("(Dmat Holding)") && (lcMethodType == "COST-BASIS" || lcMethodType == "NETAMTWACPRATE"))
                        {
                            lcoptiontype = "Stock";
                        }
                        else if (lcMenuName.Contains("(MTF)") && lcMenuName.Contains("(Reports)") && (lcMethodType == "COST-BASIS" || lcMethodType == "NETAMTWACPRATE") && (lcMenuName.Contains("Cost-Basis") || lcMenuName.Contains("NETAMT-WACPRATE")))
                        {
                            lcoptiontype = "Stock-MTF";
                        }

                        if (lcMenuName.Contains("(Reports)") && lcMenuName.Contains("(Cost-Basis)") && (lcMethodType == "COST-BASIS" || lcMethodType == "NETAMTWACPRATE"))
                        {
                            tcOptiontype = tcOptiontype + "-COST-BASIS";
                        }
                        // The relative file name follows the pattern
                        // [Rpt]method/GlobalOurstandingPosition-client+yyyy_MM_dd_hh_mm_ss.ext.
                        // For method "COST-BASIS" and client "A100" this gives
                        // "COST-BASIS/GlobalOurstandingPosition-A100" plus the timestamp and
                        // ".xls". In this branch the menu always contains the phrase, so the
                        // extension is .xls. The "hh" field uses a 12-hour clock with no AM/PM
                        // marker.
                        lcHTML = (lcMenuName.Contains("(Rpt)") ? "Rpt" : "") + lcMethodType.Replace(" upto ", "") + "/GlobalOurstandingPosition-" + lcClientcode.Trim() + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") ? ".xls" : ".pdf");

                        // For the "(DMAT Holding)" tag, any "/Shortfall0" fragment is removed from
                        // the name. This only has an effect when the method type produced that
                        // fragment.
                        lcHTML = lcMenuName.Contains("(DMAT Holding)") ? lcHTML.Replace("/Shortfall0", "") : lcHTML;

                        if (lcMenuName.Contains("(Equity)"))
                        {
                            // Equity menus get their own prefix. Unlike the other lines, the
                            // extension check here is made without upper-casing the menu name.
                            lcHTML = (lcMenuName.Contains("(MTF)") ? @"รครอ" : @"รค") + lcMethodType.Replace(" upto ", "") + "/GlobalOurstandingPosition-" + lcClientcode.Trim() + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + (lcMenuName.Contains("GLOBAL NET OUTSTANDING POSITION") ? ".xls" : ".pdf");
                        }

                        if (lcMenuName.Contains("(Reports-Latest)"))
                        {
                            // The "(Reports-Latest)" tag replaces the name with a flat file name
                            // that has no method-type folder. It is applied last, so it wins over
                            // the Equity and Rpt forms.
                            lcHTML = @"eprd" + lcClientcode.Trim() + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") ? ".xls" : ".pdf");
                        }

                        // Throws ArgumentException if the name resolves outside the pdf folder.
                        // The catch block turns that exception into the returned text.
                        lcLocalPath = GetNetPositionPdfPath(lcHTML);

                        if (lcMenuName.Contains("(Equity)"))
                        {
                            // Equity menus return the family-name lookup at once. No report file
                            // is written, although the path was computed above.
                            lcReturnnetpos = loclsclient.getRealFamilyname(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcClientcode, out lcErrorMessage);
                            return lcReturnnetpos;
                        }
                        else
                        {


                            // For example, "NET-WithClientCode-WithAdditonal" gives 1, which
                            // appears in the command as "True". The match is on this exact
                            // spelling.
                            Int32 lnAdditional = lcMethodType.Contains("-WithClientCode-WithAdditonal") ? 1 : 0;

                            string lcWCFurl = "";
                            // With an "entire" flag of 1, the exchange or book-type code is left
                            // empty. The boolean concatenates as "True" or "False". The "^" and
                            // "+" separators are part of the command format, so the codes and dates
                            // are URL-encoded and cannot shift the fields.
                            lcWCFurl = " api/Multigrid?line=yes&opt=ODBC&lcfilter=true&takeappset=N&lsCommandtext=ResoluteExe.EXE +Globaloutstanding-30/06/2018" +
                                                          "+^" + HttpUtility.UrlEncode(lnEntireExch == 1 ? "" : lcExchangecode) + "^+" + HttpUtility.UrlEncode(lnEntireBookType == 1 ? "" : lcBookTypeCode) + "^" + HttpUtility.UrlEncode(lcClientcode) + "+" + HttpUtility.UrlEncode(ldStartdate) + "+" + HttpUtility.UrlEncode(ldEnddate) +
                                                          "+" + lcoptiontype + "+" + (lnAdditional == 1 ? true : false) + "-AppSetting";

                            // The caller-supplied values are URL-encoded, because they can hold
                            // characters that would break the query.
                            String lcdataset = lcWCFurl + "!serverpath=" + HttpUtility.UrlEncode(lcDataString) +
                                "!company=" + HttpUtility.UrlEncode(lcFirmnumber) +
                                "  ||  !fyear=" + HttpUtility.UrlEncode(lcFinancialYear) +
                                "  ||  !asondt=" + HttpUtility.UrlEncode(ldStartdate) +
                                " ||  !uptodt=" + HttpUtility.UrlEncode(ldEnddate) +
                                "  ||  !reportname=" + lcReportname +
                                "  ||   !scripfilter=" + HttpUtility.UrlEncode(lcScripFilter) +
                                "^productfilter=" + HttpUtility.UrlEncode(lcProductFilter) + "^|| .!ticompany=" + HttpUtility.UrlEncode(lcFirmnumber);
                            // The command string and the local path are handed to GetMyReportPDF,
                            // and its result is returned unchanged.
                            lcReturnnetpos = GetMyReportPDF(lcdataset, lcLocalPath, "N");
                        }
                    }
                }
                else
                {
                    // The client library fills lcErrorMessage and lcWarningMessage through out
                    // parameters. Later reports print these messages in their "ticompany" and
                    // "tiwarning" parameters. The sort order and sort direction are passed before
                    // the strike price and option type, which follows the library's parameter
                    // order.
                    lcReturnnetpos = loclsclient.GlobalNetOutstandingPosition(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode,
                                              lnStartSettlement, lnEndSettlement, ldStartdate, ldEnddate, lnIgnoreFirmnumber,
                                              lcMethodType, lnDatasessionid, lcBackend, lcDbfalias, lcClientcode,
                                              lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType,
                                              lbIgnorebroughtfowrward, lcChargeSelection, lcFirmnumber, lcFinancialYear,
                                              lcBranchId, lcDataString, lcMenuName, lcJasonOutput, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, out lcErrorMessage, out lcWarningMessage);


                    // A result starting with "!+" is returned as is, with no report built. A null
                    // result or one shorter than two characters makes this line throw, and the
                    // catch block then returns the exception text.
                    if (lcReturnnetpos.Substring(0, 2) != "!+")
                    {
                        if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") || lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITIONWW"))
                        {
                            // The client code is decoded and then encrypted again. From here on,
                            // the file name and the "uptodt" headings use the encrypted form.
                            lcClientcode = loclsclient.Decodethestring(lcClientcode.Trim(), true);

                            bool blnHidecolumn = false, blank = false;
                            string lcCompanyDetails = "", lcScheduletext = "";
                            DataSet ds = new DataSet();
                            // This default title only survives when no report branch below
                            // replaces it.
                            string lcReportText = lcMenuName.Contains("(WW)") ? "Global OurstandingPositionWW" : "Global OutstandingPosition";

                            TelteZa.TestEncryption lcdecrypt = new TelteZa.TestEncryption();


                            lcClientcode = lcdecrypt.EncryptString(lcClientcode.Trim());

                            if (lcReturnnetpos.Substring(0, 2) == "!+")
                            {
                                return lcReturnnetpos.Substring(3);
                            }

                            // The logo stream and the company details are fetched with the same
                            // firm, year, branch and data-string key, and each report receives
                            // both.
                            MemoryStream logo = loclsclient.getCompanyLogo(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

                            lcCompanyDetails = loclsclient.getCompanyDetails(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

                            // XmlReader.Create with a string treats that string as a URI or file
                            // path, so the library's result must point to XML rather than contain
                            // it. DTDs are ignored and no external resolver is used, so referenced
                            // entities are not fetched.
                            using (XmlReader loXmlReader = XmlReader.Create(lcReturnnetpos, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                            {
                                ds.ReadXml(loXmlReader);
                            }

                            if (ds != null)
                            {
                                // If the XML produced no tables, reading Tables[0] throws. If the
                                // first table has no rows, no file is exported and the library's
                                // result is returned unchanged.
                                if (ds.Tables[0].Rows.Count > 0)
                                {

                                    // The company details string must split into at least four
                                    // parts on "Side-By1-side". Parts 0 and 1 fill headings, and
                                    // parts 2 and 3 are joined with " upto ". With fewer parts the
                                    // indexing throws, and the catch block returns the message.
                                    string[] company = lcCompanyDetails.Split(new[] { "Side-By1-side" }, StringSplitOptions.None);

                                    // The file name is built again here, now with the encrypted
                                    // client code. The "Rpt" prefix comes from the "(Cash)" tag
                                    // instead of "(Rpt)", and the extension follows the menu
                                    // phrase, as before.
                                    lcHTML = (lcMenuName.Contains("(Cash)") ? "Rpt" : "") + lcMethodType.Replace(" upto ", "") + "/GlobalOurstandingPosition-" + lcClientcode.Trim() + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") ? ".xls" : ".pdf");

                                    if (lcMenuName.Contains("(Equity)"))
                                    {
                                        lcHTML = (lcMenuName.Contains("(MTF)") ? @"รครอ" : @"รค") + lcMethodType.Replace(" upto ", "") + "/GlobalOurstandingPosition-" + lcClientcode.Trim() + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") ? ".xls" : ".pdf");
                                    }

                                    if (lcMenuName.Contains("(Reports-Latest)"))
                                    {
                                        lcHTML = @"eprd" + lcClientcode.Trim() + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION") ? ".xls" : ".pdf");
                                    }

                                    lcLocalPath = GetNetPositionPdfPath(lcHTML);


                                    if (lcMenuName.Contains("(Equity)"))
                                    {
                                        // Unlike the back-end path, Equity here does not return.
                                        // The family-name result becomes the default return value,
                                        // and its out message replaces the library's error message
                                        // used for "ticompany" below.
                                        lcReturnnetpos = loclsclient.getRealFamilyname(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcClientcode, out lcErrorMessage);
                                    }


                                    if (lcMenuName.Contains("(Reports-Latest)"))
                                    {
                                        // The method type must match exactly. "Cost-Basis" and
                                        // "NETAMT-WACPRATE" are different strings from the
                                        // "COST-BASIS" and "NETAMTWACPRATE" checked in the Cash
                                        // branch.
                                        if (lcMethodType == "Cost-Basis"
                                            || lcMethodType == "NETAMT-WACPRATE")
                                        {


                                            lcReportText = @"รคeprd2";

                                            dervcostbase = new DervSegCostBase(ds, logo, lcFirmnumber, lcFinancialYear, blnHidecolumn, blank, "");

                                            dervcostbase.Parameters["xParam2"].Value = company[0];
                                            dervcostbase.Parameters["xParam4"].Value = company[1];
                                            dervcostbase.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            dervcostbase.Parameters["xParam5"].Value = "";

                                            dervcostbase.Parameters["asondtdt"].Value = "";
                                            dervcostbase.Parameters["uptodtdt"].Value = "";
                                            dervcostbase.Parameters["ticompany"].Value = lcErrorMessage;
                                            dervcostbase.Parameters["upto"].Value = lcBranchId;
                                            // ParseExact needs exactly two-digit day and month and
                                            // a four-digit year. A date without leading zeros
                                            // throws FormatException, which ends up in the
                                            // returned text.
                                            dervcostbase.Parameters["startdtdt"].Value = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            dervcostbase.Parameters["enddtdt"].Value = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            dervcostbase.Parameters["optnname"].Value = lcReportText;

                                            // Any file already at the timestamped path is removed
                                            // first, so the export writes a fresh file.
                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            // The export format matches the extension chosen when
                                            // the file name was built: .xls when the upper-cased
                                            // menu contains the phrase, .pdf otherwise.
                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                dervcostbase.ExportToXls(lcLocalPath);
                                            else
                                                dervcostbase.ExportToPdf(lcLocalPath);

                                            // The caller receives the relative name, not the
                                            // absolute path, and locates the file under the pdf
                                            // folder itself.
                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }
                                    }
                                    else if (lcMenuName.Contains("(Cash)") || lcMenuName.Contains("(MTF)"))
                                    {
                                        // The method-type tests in this branch are separate if
                                        // statements, but their strings are all different, so at
                                        // most one report is built. If none matches, the earlier
                                        // return value is kept.
                                        if (lcMethodType == "CIS_Report")
                                        {
                                            lcReportText = "Global OutstandingPosition";

                                            report = new CashSegCumReport(ds, logo, lcFirmnumber,
                                              lcFinancialYear, blnHidecolumn, blank);


                                            report.Parameters["xParam2"].Value = company[0];
                                            report.Parameters["xParam3"].Value = lcFinancialYear;
                                            report.Parameters["xParam4"].Value = company[1];
                                            report.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            // This heading joins the report title, the encrypted
                                            // client code and the library's error message into one
                                            // line of text.
                                            report.Parameters["uptodt"].Value = lcReportText + " as on " + lcClientcode + " as on " + lcErrorMessage + " BasedOn ";


                                            report.Parameters["asondt"].Value = "";
                                            report.Parameters["startdt"].Value = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            report.Parameters["enddt"].Value = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));

                                            report.Parameters["xParam7"].Value = "";
                                            report.Parameters["ticompany"].Value = lcErrorMessage;
                                            report.Parameters["tiwarning"].Value = lcWarningMessage;

                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                report.ExportToXls(lcLocalPath);
                                            else
                                                report.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }

                                        if (lcMethodType == "COST-BASIS" || lcMethodType == "NETAMTWACPRATE")
                                        {
                                            // This report has no start or end date parameters, so
                                            // no date parsing can fail on this path.
                                            lcReportText = @"ערprd";

                                            reportdtl = new CashSegmentDetail(ds, logo, lcFirmnumber,
                                   lcFinancialYear, blnHidecolumn, blank);


                                            reportdtl.Parameters["xParam2"].Value = company[0];
                                            reportdtl.Parameters["xParam3"].Value = lcFinancialYear;
                                            reportdtl.Parameters["xParam4"].Value = company[1];
                                            reportdtl.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            reportdtl.Parameters["uptodt"].Value = lcReportText + " as on " + lcClientcode + " as on " + lcErrorMessage + "BasedOn " + lcMethodType;

                                            reportdtl.Parameters["asondt"].Value = "";


                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                reportdtl.ExportToXls(lcLocalPath);
                                            else
                                                reportdtl.ExportToPdf(lcLocalPath);


                                            lcReturnnetpos = "!URL: " + lcHTML;

                                        }
                                        if (lcMethodType == "DERIVATIVE FIFO-ALL/MTM LOSS")//CashSegGlobalReport
                                        {

                                            lcReportText = "Global OutstandingPosition";


                                            // The CashSegGlobalReport constructor takes an extra
                                            // trailing string, passed empty here. Its "branchid"
                                            // parameter receives the financial year, as written.
                                            reportglobalreport = new CashSegGlobalReport(ds, logo, lcFirmnumber,
                                            lcFinancialYear, blnHidecolumn, blank, "");

                                            reportglobalreport.Parameters["tiqueryname"].Value = lcFirmnumber;
                                            reportglobalreport.Parameters["xParam2"].Value = company[0];
                                            reportglobalreport.Parameters["branchid"].Value = lcFinancialYear;
                                            reportglobalreport.Parameters["xParam4"].Value = company[1];
                                            reportglobalreport.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            reportglobalreport.Parameters["uptodt"].Value = lcReportText + " as on " + lcClientcode + " as on " + lcErrorMessage + " as on " + lcBranchId;

                                            reportglobalreport.Parameters["asondt"].Value = "";
                                            reportglobalreport.Parameters["startdt"].Value = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            reportglobalreport.Parameters["enddt"].Value = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            reportglobalreport.Parameters["xParam7"].Value = "";


                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                reportglobalreport.ExportToXls(lcLocalPath);
                                            else
                                                reportglobalreport.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }

                                        // This report also covers two derivative FIFO method
                                        // types. They differ from the other two only in the extra
                                        // "tiheading" set below.
                                        if (lcMethodType == "Cost-Basis" || lcMethodType == "NETAMT-WACPRATE" || lcMethodType == "DERIVATIVE FIFO-ALL/MTM PROFIT+LOSS" || lcMethodType == "DERIVATIVE FIFO-ALL/MTM PROFIT")
                                        {

                                            lcReportText = @"ערريขf";

                                            // The method type is passed to the constructor, so the
                                            // report can change its layout by variant.
                                            reportcostbasis = new CashSegmentCostBasis(ds, logo, lcFirmnumber,
                                                lcFinancialYear, blnHidecolumn, blank, lcMethodType);

                                            reportcostbasis.Parameters["xParam2"].Value = company[0];
                                            reportcostbasis.Parameters["xParam3"].Value = lcFinancialYear;
                                            reportcostbasis.Parameters["xParam4"].Value = company[1];
                                            reportcostbasis.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            reportcostbasis.Parameters["uptodt"].Value = "";
                                            reportcostbasis.Parameters["tifilter"].Value = "";
                                            reportcostbasis.Parameters["optnname"].Value = lcReportText;
                                            reportcostbasis.Parameters["document"].Value = "*/**/***/**";

                                            reportcostbasis.Parameters["tibranch"].Value = "";

                                            reportcostbasis.Parameters["asondtdt"].Value = "";
                                            reportcostbasis.Parameters["uptodtdt"].Value = "";
                                            // These dates are passed as the raw strings given by
                                            // the caller, so a badly formatted date does not throw
                                            // on this path.
                                            reportcostbasis.Parameters["startdtdt"].Value = ldStartdate;
                                            reportcostbasis.Parameters["enddtdt"].Value = ldEnddate;
                                            reportcostbasis.Parameters["ticompany"].Value = lcErrorMessage;
                                            if (lcMethodType == "DERIVATIVE FIFO-ALL/MTM PROFIT+LOSS" || lcMethodType == "DERIVATIVE FIFO-ALL/MTM PROFIT")
                                            {
                                                // The heading appends the full menu name to a fixed
                                                // prefix, and it is only set for the two derivative
                                                // method types.
                                                reportcostbasis.Parameters["tiheading"].Value = "---ALL REPORTS---, > " + lcMenuName;
                                            }


                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                reportcostbasis.ExportToXls(lcLocalPath);
                                            else
                                                reportcostbasis.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }
                                    }
                                    else if (lcMenuName.Contains("(Dmat Holding)") || lcMenuName.Contains("(Derivative)"))
                                    {
                                        // As in the Cash branch, the method-type tests here use
                                        // distinct strings, so at most one report runs for a given
                                        // method type.
                                        if (lcMethodType == "CIS_Report" || lcMethodType == "DERIVATIVE FIFO-ALL/MTM LOSS")
                                        {
                                            lcReportText = "Global OurstandingPositionWW";

                                            dervreportglobal = new DerivativeSegGlobalRep(ds, logo, lcFirmnumber,
                                                                 lcFinancialYear, blnHidecolumn, blank);


                                            dervreportglobal.Parameters["tiqueryname"].Value = lcFirmnumber;
                                            dervreportglobal.Parameters["xParam2"].Value = company[0];
                                            dervreportglobal.Parameters["xParam3"].Value = lcFinancialYear;
                                            dervreportglobal.Parameters["xParam4"].Value = company[1];
                                            dervreportglobal.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            dervreportglobal.Parameters["uptodt"].Value = lcReportText + " as on " + lcClientcode + " as on " + lcErrorMessage + " as on " + lcBranchId;
                                            dervreportglobal.Parameters["asondt"].Value = "";
                                            dervreportglobal.Parameters["startdt"].Value = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            dervreportglobal.Parameters["enddt"].Value = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            dervreportglobal.Parameters["xParam7"].Value = "";


                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                dervreportglobal.ExportToXls(lcLocalPath);
                                            else
                                                dervreportglobal.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }
                                        if (lcMethodType == "Cost-Basis" || lcMethodType == "NETAMT-WACPRATE")
                                        {
                                            lcReportText = @"รคeprd2";

                                            // This DervSegCostBase receives the menu name, where
                                            // the "(Reports-Latest)" one receives an empty string.
                                            // It also takes the dates as raw strings instead of
                                            // parsed values.
                                            dervcostbase = new DervSegCostBase(ds, logo, lcFirmnumber, lcFinancialYear, blnHidecolumn, blank, lcMenuName);

                                            dervcostbase.Parameters["xParam2"].Value = company[0];
                                            dervcostbase.Parameters["xParam4"].Value = company[1];
                                            dervcostbase.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            dervcostbase.Parameters["xParam5"].Value = "";

                                            dervcostbase.Parameters["asondtdt"].Value = "";
                                            dervcostbase.Parameters["uptodtdt"].Value = "";
                                            dervcostbase.Parameters["ticompany"].Value = lcErrorMessage;
                                            dervcostbase.Parameters["upto"].Value = lcBranchId;
                                            dervcostbase.Parameters["startdtdt"].Value = ldStartdate;
                                            dervcostbase.Parameters["enddtdt"].Value = ldEnddate;
                                            dervcostbase.Parameters["optnname"].Value = lcReportText;

                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                dervcostbase.ExportToXls(lcLocalPath);
                                            else
                                                dervcostbase.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }
                                        if (lcMethodType == "DERIVATIVE_Report" || lcMethodType == "DERIVATIVE_Report_withlatest")
                                        {
                                            lcReportText = "Global DerivativePosition";

                                            // The same report class as the CIS branch above is
                                            // used, with a derivative title in its headings.
                                            dervsegw = new DerivativeSegGlobalRep(ds, logo, lcFirmnumber,
                                                                 lcFinancialYear, blnHidecolumn, blank);


                                            dervsegw.Parameters["tiqueryname"].Value = lcFirmnumber;
                                            dervsegw.Parameters["xParam2"].Value = company[0];
                                            dervsegw.Parameters["xParam3"].Value = lcFinancialYear;
                                            dervsegw.Parameters["xParam4"].Value = company[1];
                                            dervsegw.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            dervsegw.Parameters["uptodt"].Value = lcReportText + " as on " + lcClientcode + " as on " + lcErrorMessage + " as on " + lcBranchId;
                                            dervsegw.Parameters["asondt"].Value = "";
                                            dervsegw.Parameters["startdt"].Value = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            dervsegw.Parameters["enddt"].Value = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            dervsegw.Parameters["xParam7"].Value = "";


                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                dervsegw.ExportToXls(lcLocalPath);
                                            else
                                                dervsegw.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }
                                        if (lcMethodType == "CIS_Report_latest" || lcMethodType == "CIS_Report_withlatest")//CashSegGlobalReport
                                        {

                                            // The "latest" CIS variants reuse the cash global
                                            // report with a different title text.
                                            lcReportText = @"erprd";

                                            reportglobalreport = new CashSegGlobalReport(ds, logo, lcFirmnumber,
                                            lcFinancialYear, blnHidecolumn, blank, "");

                                            reportglobalreport.Parameters["tiqueryname"].Value = lcFirmnumber;
                                            reportglobalreport.Parameters["xParam2"].Value = company[0];
                                            reportglobalreport.Parameters["branchid"].Value = lcFinancialYear;
                                            reportglobalreport.Parameters["xParam4"].Value = company[1];
                                            reportglobalreport.Parameters["xParam6"].Value = company[2] + " upto " + company[3];
                                            reportglobalreport.Parameters["uptodt"].Value = lcReportText + " as on " + lcClientcode + " as on " + lcErrorMessage + " as on " + lcBranchId;

                                            reportglobalreport.Parameters["asondt"].Value = "";
                                            reportglobalreport.Parameters["startdt"].Value = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            reportglobalreport.Parameters["enddt"].Value = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));
                                            reportglobalreport.Parameters["xParam7"].Value = "";


                                            if (File.Exists(lcLocalPath))
                                                File.Delete(lcLocalPath);

                                            if (lcMenuName.ToUpper().Contains("GLOBAL NET OUTSTANDING POSITION"))
                                                reportglobalreport.ExportToXls(lcLocalPath);
                                            else
                                                reportglobalreport.ExportToPdf(lcLocalPath);

                                            lcReturnnetpos = "!URL: " + lcHTML;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The client object is released on the success path. The catch block does the same
                // on failure.
                loclsclient = null;

            }
            catch (Exception e)
            {
                loclsclient = null;
                // The error text has no "!URL: " or "!+" prefix, so the caller can only tell it
                // apart from a real result by its content.
                lcReturnnetpos = e.Message.ToString() + System.Environment.NewLine + e.StackTrace.ToString();

            }
            // The report locals are cleared on both paths before the single return.
            report = null;
            reportdtl = null;
            reportglobalreport = null;
            reportcostbasis = null;
            dervreportglobal = null;
            dervcostbase = null;
            dervsegw = null;
            return lcReturnnetpos;
        }

        /// <summary>
        /// Maps a relative report file name to an absolute path under BaseDirectory\pdf. It throws
        /// ArgumentException if the resolved path leaves that folder; for example, "../x.xls"
        /// resolves to the base directory and is rejected. Forward slashes in the name, such as
        /// "COST-BASIS/...", become a subfolder when the path is resolved.
        /// </summary>
        private static string GetNetPositionPdfPath(string lcFile)
        {
            // The base path ends with exactly one separator, so a sibling folder such as "pdf2"
            // does not pass the prefix check.
            string lcBase = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pdf"))
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // BaseDirectory usually already ends with a separator, so this string can contain a
            // doubled separator. The check below normalises the path, but the returned string is
            // the unnormalised form.
            string lcPath = String.Format(@"{0}\pdf\{1}", AppDomain.CurrentDomain.BaseDirectory, lcFile);
            // The prefix comparison ignores case, following Windows path rules. Only the
            // normalised path is checked against the base.
            if (!Path.GetFullPath(lcPath).StartsWith(lcBase, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid report file name.");
            return lcPath;
        }
    }
}
