/*
 * Two service methods build a client statement PDF through one shared flow. Each calls
 * TelteZaClass to fill a data set, a company/logo table and company strings by ref. When a PDF is
 * requested and a "str" table is present, it builds the letterhead from the first logo row, writes
 * the data set to XML and renders a report into the Download folder under the application base
 * directory. EnsureFileInFolder checks the generated file name before rendering. The returned
 * string is the backend's result, a relative link to the file, or an error text that is also
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data;
using TelteZa;
using System.IO;

using System.Drawing.Printing;
using ZendaDor;
using System.Net.Mail;
using BelmeRa.DAL;
using System.Globalization;
using System.Collections;

using System.Web;



namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        #region "CDSLStatement"
        /// <summary>
        /// Returns the backend's string when no PDF is requested or no "str" table exists, a file
        /// link on success, or error text if anything inside the try throws. The two dates are
        /// parsed before the try, so a date not in yyyyMMdd form throws to the caller instead of
        /// producing error text.
        /// </summary>
        public string GetClientTransactionReport(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cTransactionDateFrom, string p_cTransactionDateTo, string p_cClientCode, string p_cFinancialyear, bool lbGeneratePdf,string lcMenuName)
        {
            string llError = "";
            // The password is replaced by asterisks, so this string can safely go into the logged
            // error text, which is its only use.
            string lcServiceName = p_LoginName + ", " + "****" + ", " + p_nfirmnumber + ", " + p_cTransactionDateFrom + ", " + p_cTransactionDateTo + ", " + p_cClientCode + ", " + p_cFinancialyear + ", " + lbGeneratePdf;

            System.Data.DataSet pds = new System.Data.DataSet();
            System.Data.DataTable dtLogo = new System.Data.DataTable();
            string pcCompanyAddress = "";
            string pcCompanyName = "";
            MemoryStream loImageStream = null;
            TelteZaClass GetDt = new TelteZaClass();
            // Fills pds, dtLogo and the company address and name through ref parameters; its
            // return value stands as the result unless a later step replaces it.
            llError = GetDt.GetClientTransactionReport(p_LoginName, p_Password, p_nfirmnumber, p_cTransactionDateFrom, p_cTransactionDateTo, p_cClientCode, p_cFinancialyear, ref pds, ref dtLogo, ref pcCompanyAddress, ref pcCompanyName);
            DateTime p_cFromDate = DateTime.ParseExact(p_cTransactionDateFrom, "yyyyMMdd", new System.Globalization.CultureInfo("hi-IN"));
            DateTime p_cUpToDate = DateTime.ParseExact(p_cTransactionDateTo, "yyyyMMdd", new System.Globalization.CultureInfo("hi-IN"));
            try
            {
                // When false, no file is produced and the backend string is returned unchanged.
                if (lbGeneratePdf)
                {
                    {
                        // The decoded value, not the raw argument, goes into the file name and the
                        // returned link.
                        p_cClientCode = Decodethestring(p_cClientCode);
                        if (pds != null && pds.Tables.Count > 0)
                        {
                            if (pds.Tables["str"] != null)
                            {
                                // Assumes dtLogo has at least one row; an empty table throws here
                                // and ends in the catch. A DBNull image passes this check, but the
                                // cast below then yields null and no stream is made.
                                if (dtLogo.Rows[0]["image"] != null)
                                {
                                    var lbImage = dtLogo.Rows[0]["image"] as Byte[];
                                    if (lbImage != null && lbImage.Length > 0)
                                    {
                                        // loImageStream stays null unless the image has bytes, and
                                        // the report is then built without a logo stream.
                                        var ms = new MemoryStream();
                                        ms.Write(lbImage, 0, lbImage.Length);
                                        loImageStream = ms;
                                    }
                                }
                                // For client code AB12 the name is "StatementAB12_" followed by 17
                                // timestamp digits, so two requests differ unless they fall in the
                                // same millisecond.
                                string pcNewFileName = @"Statement" + p_cClientCode + @"_" + DateTime.Now.ToString("MMddyyyyHHmmssfff");
                                // Has a trailing backslash, so the folder and the file name can be
                                // joined by plain concatenation.
                                string lcDownloadPath = string.Format(@"{0}Download\", AppDomain.CurrentDomain.BaseDirectory);
                                // Throws ArgumentException when the decoded code makes an unusable
                                // file name; the catch turns that into error text.
                                EnsureFileInFolder(lcDownloadPath, pcNewFileName);

                                // Produces "address1 address2". The next line appends "address3
                                // city, state - pincode" directly after it.
                                string pcCompAdd = dtLogo.Rows[0]["caddress1"].ToString().Trim() + " " + dtLogo.Rows[0]["caddress2"].ToString().Trim();

                                pcCompAdd = pcCompAdd + dtLogo.Rows[0]["caddress3"].ToString().Trim() + " " + dtLogo.Rows[0]["ccity"].ToString().Trim() + ", " + dtLogo.Rows[0]["cstate"].ToString().Trim() + " - " + dtLogo.Rows[0]["pincode"].ToString().Trim();

                                // Title, then " lastname", each added only when non-blank after
                                // trimming.
                                string pcCompAdd1 = (dtLogo.Rows[0]["ptitle"].ToString().Trim() == "" ? "" : "" + dtLogo.Rows[0]["ptitle"].ToString().Trim() + "") +
                                                  "" + (dtLogo.Rows[0]["lastname"].ToString().Trim() == "" ? "" : " " + dtLogo.Rows[0]["lastname"].ToString().Trim() + "");

                                // Each part is added only when non-empty. Title "X", blank last
                                // name, country "India", blank pincode and phone "123" give "X,
                                // India, Tel 123". The country test uses the untrimmed value.
                                pcCompAdd1 = pcCompAdd1 +
                                                  "" + (dtLogo.Rows[0]["ccountry"].ToString() == "" ? "" : ", " + dtLogo.Rows[0]["ccountry"].ToString().Trim() + "") +
                                                  "" + (dtLogo.Rows[0]["pincode"].ToString().Trim() == "" ? "" : " - " + dtLogo.Rows[0]["pincode"].ToString().Trim() + "") +
                                                  "" + (dtLogo.Rows[0]["cphone"].ToString().Trim() == "" ? "" : ", Tel " + dtLogo.Rows[0]["cphone"].ToString().Trim() + "") +
                                                  "" + (dtLogo.Rows[0]["capmail"].ToString().Trim() == "" ? "" : ", Email " + dtLogo.Rows[0]["capmail"].ToString().Trim());

                                // The full data set, including its schema, is written as XML to a
                                // path built from the backend's download path and file name.
                                string lcDownName = GetDt.getDownloadPath() + GetDt.getFileName() + @".pdf";
                                pds.WriteXml(lcDownName, XmlWriteMode.WriteSchema);


                                DataSet lDs = new DataSet("LdDataSetCDSLTransSt");
                                lDs.Tables.Add(pds.Tables["str"].Copy());
                                // The report gets the logo stream and the download folder; its
                                // data source is the "str" table itself.
                                BelmeRa.DAL.MobileReport.RptMobileClientTransactionSt lRpt = new BelmeRa.DAL.MobileReport.RptMobileClientTransactionSt(loImageStream, lcDownloadPath);
                                lRpt.DataSource = pds.Tables["str"];
                                lRpt.DataMember = "";

                                lRpt.Parameters["p_Uptodate"].Value = "";
                                lRpt.Parameters["p_Address"].Value = pcCompanyAddress;
                                lRpt.Parameters["p_FromDate"].Value = p_cTransactionDateFrom;
                                lRpt.Parameters["p_ToDate"].Value = p_cTransactionDateTo;
                                lRpt.Parameters["p_Franchisee"].Value = dtLogo.Rows[0]["ccmpcd"].ToString();
                                lRpt.Parameters["p_frnchaddress"].Value = pcCompAdd;
                                lRpt.Parameters["p_headaddress"].Value = pcCompAdd1;
                                lRpt.Parameters["p_Importfromdir"].Value = "";
                                // The menu name is upper-cased before the test, so
                                // "mnuCltTransaction" gives CLTTRANSACTION and any other name
                                // gives TRANSACTION. A null menu name throws and ends in the
                                // catch.
                                lRpt.Parameters["p_FormName"].Value = lcMenuName.ToUpper().Contains("CLTTRANSACTION") ? "CLTTRANSACTION" : "TRANSACTION";
                                lRpt.Parameters["p_downloadpath"].Value = lcDownloadPath;
                                lRpt.Parameters["p_downloadFileName"].Value = pcNewFileName;
                                lRpt.Parameters["p_UptodateFlag"].Value = false;


                                // Every parameter must be set before CreateDocument; the report is
                                // disposed right after rendering.
                                lRpt.CreateDocument();
                                lRpt.Dispose();
                                // For the name above with a non-client menu this gives
                                // "CDSLClientStatement/GetfilesCDSLSt/StatementAB12_…&menu=TRANSACTION".
                                llError = @"CDSLClientStatement/GetfilesCDSLSt/" + pcNewFileName + (lcMenuName.ToUpper().Contains("CLTTRANSACTION") ? "&menu=CLTTRANSACTION" : "&menu=TRANSACTION");
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Holds the masked arguments, the stack trace and the message. It is logged and
                // also returned, so the result then starts with "Error".
                llError = "Error" + lcServiceName + Environment.NewLine + "Stack Trace: " + ex.StackTrace + Environment.NewLine + ex.Message;
                GetDt.WriteServiceMessage(llError);
            }
            return llError;
        }



        /// <summary>
        /// Follows the same flow as the transaction report but calls the backend's financial
        /// statement query. It uses the "statementfin" file prefix and the financial report type,
        /// sets neither p_Address nor p_Importfromdir, and leaves DataMember unset.
        /// </summary>
        public string GetCDSLFinancialStatement(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cTransactionDateFrom, string p_cTransactionDateTo, string p_cClientCode, string p_cFinancialyear, bool lbGeneratePdf,string lcMenuName)
        {
            string llError = "";
            string lcServiceName = p_LoginName + ", " + "****" + ", " + p_nfirmnumber + ", " + p_cTransactionDateFrom + ", " + p_cTransactionDateTo + ", " + p_cClientCode + ", " + p_cFinancialyear + ", " + lbGeneratePdf;

            System.Data.DataSet pds = new System.Data.DataSet();
            System.Data.DataTable dtLogo = new System.Data.DataTable();
            string pcCompanyAddress = "";
            string pcCompanyName = "";
            MemoryStream loImageStream = null;
            TelteZaClass GetDt = new TelteZaClass();
            llError = GetDt.GetCDSLFinancialStatement(p_LoginName, p_Password, p_nfirmnumber, p_cTransactionDateFrom, p_cTransactionDateTo, p_cClientCode, p_cFinancialyear, ref pds, ref dtLogo, ref pcCompanyAddress, ref pcCompanyName);
            // As above, these parse outside the try, so a malformed date reaches the caller as an
            // exception.
            DateTime p_cFromDate = DateTime.ParseExact(p_cTransactionDateFrom, "yyyyMMdd", new System.Globalization.CultureInfo("hi-IN"));
            DateTime p_cUpToDate = DateTime.ParseExact(p_cTransactionDateTo, "yyyyMMdd", new System.Globalization.CultureInfo("hi-IN"));
            try
            {
                if (lbGeneratePdf)
                {
                    {
                        p_cClientCode = Decodethestring(p_cClientCode);
                        if (pds != null && pds.Tables.Count > 0)
                        {
                            if (pds.Tables["str"] != null)
                            {
                                // An empty dtLogo throws here and is reported through the catch as
                                // error text.
                                if (dtLogo.Rows[0]["image"] != null)
                                {
                                    var lbImage = dtLogo.Rows[0]["image"] as Byte[];
                                    if (lbImage != null && lbImage.Length > 0)
                                    {
                                        var ms = new MemoryStream();
                                        ms.Write(lbImage, 0, lbImage.Length);
                                        loImageStream = ms;
                                    }
                                }
                                // The lower-case "statementfin" prefix keeps these files apart
                                // from the transaction statements saved in the same folder.
                                string pcNewFileName = @"statementfin" + p_cClientCode + @"_" + DateTime.Now.ToString("MMddyyyyHHmmssfff");
                                string lcDownloadPath = string.Format(@"{0}Download\", AppDomain.CurrentDomain.BaseDirectory);
                                EnsureFileInFolder(lcDownloadPath, pcNewFileName);

                                string pcCompAdd = dtLogo.Rows[0]["caddress1"].ToString().Trim() + " " + dtLogo.Rows[0]["caddress2"].ToString().Trim();
                                pcCompAdd = pcCompAdd + dtLogo.Rows[0]["caddress3"].ToString().Trim() + " " + dtLogo.Rows[0]["ccity"].ToString().Trim() + ", " + dtLogo.Rows[0]["cstate"].ToString().Trim() + " - " + dtLogo.Rows[0]["pincode"].ToString().Trim();

                                string pcCompAdd1 = (dtLogo.Rows[0]["ptitle"].ToString().Trim() == "" ? "" : "" + dtLogo.Rows[0]["ptitle"].ToString().Trim() + "") +
                                                    "" + (dtLogo.Rows[0]["lastname"].ToString().Trim() == "" ? "" : " " + dtLogo.Rows[0]["lastname"].ToString().Trim() + "");

                                pcCompAdd1 = pcCompAdd1 +
                                                    "" + (dtLogo.Rows[0]["ccountry"].ToString() == "" ? "" : ", " + dtLogo.Rows[0]["ccountry"].ToString().Trim() + "") +
                                                    "" + (dtLogo.Rows[0]["pincode"].ToString().Trim() == "" ? "" : " - " + dtLogo.Rows[0]["pincode"].ToString().Trim() + "") +
                                                    "" + (dtLogo.Rows[0]["cphone"].ToString().Trim() == "" ? "" : ", Tel " + dtLogo.Rows[0]["cphone"].ToString().Trim() + "") +
                                                    "" + (dtLogo.Rows[0]["capmail"].ToString().Trim() == "" ? "" : ", Email " + dtLogo.Rows[0]["capmail"].ToString().Trim());


                                string lcDownName = GetDt.getDownloadPath() + GetDt.getFileName() + @".pdf";
                                // Written before the report is built, like the transaction
                                // statement's XML copy.
                                pds.WriteXml(lcDownName, XmlWriteMode.WriteSchema);


                                DataSet lDs = new DataSet("LdDataSetCDSLFinSt");
                                lDs.Tables.Add(pds.Tables["str"].Copy());
                                // Takes the same logo stream and download folder as the
                                // transaction report.
                                BelmeRa.DAL.MobileReport.RptMobileClientFinancialSt lRpt = new BelmeRa.DAL.MobileReport.RptMobileClientFinancialSt(loImageStream, lcDownloadPath);
                                lRpt.DataSource = pds.Tables["str"];


                                lRpt.Parameters["p_Uptodate"].Value = "";
                                lRpt.Parameters["p_FromDate"].Value = p_cTransactionDateFrom;
                                lRpt.Parameters["p_ToDate"].Value = p_cTransactionDateTo;
                                lRpt.Parameters["p_Franchisee"].Value = dtLogo.Rows[0]["ccmpcd"].ToString();
                                lRpt.Parameters["p_frnchaddress"].Value = pcCompAdd;
                                lRpt.Parameters["p_headaddress"].Value = pcCompAdd1;
                                // Same case-insensitive menu test as the returned link below, so
                                // the form name and the link's menu value always agree.
                                lRpt.Parameters["p_FormName"].Value = lcMenuName.ToUpper().Contains("CLTTRANSACTION") ? "CLTTRANSACTION" : "TRANSACTION";
                                lRpt.Parameters["p_downloadpath"].Value = lcDownloadPath;
                                lRpt.Parameters["p_downloadFileName"].Value = pcNewFileName;
                                lRpt.Parameters["p_UptodateFlag"].Value = false;
                                

                                lRpt.CreateDocument();
                                lRpt.Dispose();
                                // Uses the same GetfilesCDSLSt route as the transaction statement;
                                // only the file name prefix differs.
                                llError = @"CDSLClientStatement/GetfilesCDSLSt/" + pcNewFileName + (lcMenuName.ToUpper().Contains("CLTTRANSACTION") ? "&menu=CLTTRANSACTION" : "&menu=TRANSACTION");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Same masked error format as the transaction report, logged and returned.
                llError = "Error" + lcServiceName + Environment.NewLine + "Stack Trace: " + ex.StackTrace + Environment.NewLine + ex.Message;
                GetDt.WriteServiceMessage(llError);
            }
            return llError;
        }

        /// <summary>
        /// Only validates the file name; it neither creates nor looks for a file. It resolves the
        /// folder to an absolute path, joins the name to it and resolves again, so that any
        /// normalization is visible in the comparison.
        /// </summary>
        private static void EnsureFileInFolder(string pcFolder, string pcFileName)
        {
            string lcBase = Path.GetFullPath(pcFolder);
            string lcFull = Path.GetFullPath(Path.Combine(lcBase, pcFileName));
            // Rejects the name if it contains a character not allowed in file names, such as a
            // path separator, or if the resolved path leaves the folder. It also rejects the name
            // if normalization changed the last path part, for example by trimming trailing dots
            // or spaces.
            if (pcFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || !lcFull.StartsWith(lcBase, StringComparison.OrdinalIgnoreCase)
                || Path.GetFileName(lcFull) != pcFileName)
            {
                // The message names the client code because the file name is built from it;
                // callers see this text inside their error string.
                throw new ArgumentException("Invalid client code.");
            }
        }
        #endregion
    }

}
