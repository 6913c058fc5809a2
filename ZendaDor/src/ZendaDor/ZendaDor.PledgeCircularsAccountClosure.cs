/*
 * Exposes service operations for pledges, demat delivery requests, family client lists, circulars,
 * research, trading calls and account closure. Most of them create a new TelteZa.TelteZaClass per
 * call and return its string reply unchanged. Replies follow a two-character prefix convention,
 * "T:" for success and "F:" for failure, and updatecloseaccount checks this prefix at each stage
 * before going on. Account closure runs in this order: fetch the client rows, fetch the logo and
 * company details, render a PDF through GenerateAcClosurePdf, read an e-sign template from disk,
 * record the closure through TelteZa, and for BOLTADOBE upload the PDF bytes. Diagnostics are
 * appended to log.txt under the application base directory.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Data;
using System.IO;
using System.Net.Security;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Builds a DataSet holding at most one table, taken from the first descendant named
        /// lctagname. That element's descendants become the columns, and every element with the
        /// same name under xeRecordsList becomes a row. For example, with
        /// &lt;l&gt;&lt;m&gt;&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;&lt;/m&gt;&lt;m&gt;&lt;a&gt;3&lt;/a&gt;&lt;c&gt;9&lt;/c&gt;&lt;/m&gt;&lt;/l&gt;
        /// and "m", the columns are a and b and the rows are (1,2) and (3,DBNull); c is dropped. If
        /// no element matches, the DataSet comes back with no tables.
        /// </summary>
        public static DataSet XElementToDataSet(XElement xeRecordsList, string lctagname)
        {

            DataSet ds = new DataSet("MyDataSet");
            // For each Member element in the file.
            foreach (XElement xe in xeRecordsList.Descendants())
            {
                // Check the element is a member element.
                if (xe.Name == lctagname)
                {
                    DataTable dt = new DataTable();

                    // First XML child element list the column headings.

                    //第一层循环，基于每一节点的Descendants，创建表头
                    var rootElement = xe;
                    // Descendants includes nested grandchildren, so a nested element adds its own
                    // column alongside its parent's. Two descendants with the same name make
                    // Columns.Add throw DuplicateNameException.
                    foreach (XElement col in rootElement.Descendants())
                        dt.Columns.Add(new DataColumn(col.Name.ToString(), typeof(string)));


                    // add rows to table.


                    //第二层循环(子循环)，获取所有的xelements 添加数据.
                    var rows = xeRecordsList.Descendants(rootElement.Name.ToString()).Select(x => x);



                    foreach (var row in rows)
                    {
                        DataRow newRow = dt.NewRow();

                        // The first matching element fixes the schema. Names that appear only in
                        // later rows are skipped here instead of being added as columns.
                        foreach (XElement dCol in row.Descendants())
                        {
                            //子循环的表头，是否在之前基于第一层生成的表头，生成的列名
                            Boolean lcExist = false;
                            foreach (DataColumn col in dt.Columns)
                            {

                                if (col.ColumnName == dCol.Name.ToString())
                                {
                                    lcExist = true;
                                    break;
                                }
                            }
                            if (lcExist)
                            {
                                // XElement.Value is the concatenated text of the element and all
                                // its descendants. A parent column therefore holds its children's
                                // text run together.
                                newRow[dCol.Name.ToString()] = dCol.Value;

                            }


                        }
                        dt.Rows.Add(newRow);
                    }
                    dt.TableName = lctagname;
                    ds.Tables.Add(dt);
                    // Without this break, each later match would rebuild the table, and adding a
                    // second table with the same name would make ds.Tables.Add throw.
                    break;
                }
            }
            return ds;
        }


        /// <summary>
        /// Pass-through to TelteZaClass. The response string is returned unchanged, and
        /// exceptions reach the WCF caller.
        /// </summary>
        public string getpoatomarginpledge(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tdPoadate, string tcClientcode, string tcClientfilter, string tdMarketdate,
                                            string tcPledgeedpcode, string tcPledgeedpid, int tnAngleselection)
        {
            string lcResponse = string.Empty;
            // A fresh TelteZaClass is made for every call. The finally block only drops the
            // reference; it does not catch anything.
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            try
            {

                lcResponse = oTelteZaClass.getpoatomarginpledge(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tdPoadate, tcClientcode, tcClientfilter, tdMarketdate,
                                                                     tcPledgeedpcode, tcPledgeedpid, tnAngleselection);
            }
            finally
            {
                oTelteZaClass = null;
            }
            return lcResponse;
        }

        /// <summary>
        /// Forwards all ten arguments in order and returns TelteZa's reply as is. With no catch,
        /// any exception from TelteZa reaches the caller.
        /// </summary>
        public string updatepoatomarginpledge(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcPledgeeDpcode, string tcPledgeeDpid, string tcMarginreqfile,
                                              string tcMachineIP, string tcEntryDoneAt, string tcClientcode)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            try
            {

                lcResponse = oTelteZaClass.updatepoatomarginpledge(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcPledgeeDpcode, tcPledgeeDpid, tcMarginreqfile,
                                              tcMachineIP, tcEntryDoneAt, tcClientcode);
            }
            finally
            {
                oTelteZaClass = null;
            }
            return lcResponse;

        }

        public string getPledgeedetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            try
            {

                lcResponse = oTelteZaClass.getPledgeedetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode);
            }
            finally
            {
                oTelteZaClass = null;
            }
            return lcResponse;

        }

        /// <summary>
        /// Plain forward with no try/finally; it behaves the same as the wrapped variants.
        /// </summary>
        public string Stockrelease(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tdTransactiondate, string tnEntirerefno, string tcReferencenumber)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            lcResponse = oTelteZaClass.Stockrelease(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode, tdTransactiondate, tnEntirerefno, tcReferencenumber);
            return lcResponse;
        }

        public string SaveDematdelrequest(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tdTransactiondate, string tcRequestupdatesting)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            try
            {

                lcResponse = oTelteZaClass.SaveDematdelrequest(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode, tdTransactiondate, tcRequestupdatesting);
            }
            finally
            {
                oTelteZaClass = null;
            }
            return lcResponse;
        }

        /// <summary>
        /// Forwards tnAngleselection and the other arguments unchanged. No checks or conversions
        /// are done here.
        /// </summary>
        public string getdematdelrequeststatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tdEnddate, int tnAngleselection)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            lcResponse = oTelteZaClass.getdematdelrequeststatus(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode, tdEnddate, tnAngleselection);
            return lcResponse;

        }

        public string getRealfamilyclientlist(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, int tnAngleselection)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            lcResponse = oTelteZaClass.getRealfamilyclientlist(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode, tnAngleselection);
            return lcResponse;
        }

        /// <summary>
        /// Takes no arguments, so the menu reply depends only on TelteZa.
        /// </summary>
        public string getRealFamilymenu()
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            try
            {
                lcResponse = oTelteZaClass.getRealFamilymenu();
            }
            finally
            {
                oTelteZaClass = null;
            }
            return lcResponse;
        }

        /// <summary>
        /// Formats an exception as a multi-line text block. It writes a banner, the source, the
        /// local short date, and a dd-MM-yyyy time with a 12-hour clock and AM/PM marker. Then come
        /// the message, one level of inner exception with its own stack trace, and finally the
        /// outer stack trace. Exceptions nested deeper than the immediate InnerException are not
        /// written.
        /// </summary>
        private static string GetExceptionDetails(Exception ex)
        {
            StringBuilder innerExceptionBuilder = new StringBuilder();
            innerExceptionBuilder.AppendLine();
            innerExceptionBuilder.AppendLine("@=========================================================");
            // The format argument is empty, so this line reads just "Error Raised while processing
            // request.".
            innerExceptionBuilder.AppendLine(string.Format("Error Raised while processing request.{0}", ""));
            innerExceptionBuilder.AppendLine(string.Format(" Source :{0}", ex.Source));
            innerExceptionBuilder.AppendLine(string.Format(" TimeStamp :{0}", DateTime.Now.ToShortDateString()));
            innerExceptionBuilder.AppendLine(string.Format(" TimeStamp :{0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt")));
            innerExceptionBuilder.AppendLine(string.Format(" Message :{0}", ex.Message));
            if (ex.InnerException != null)
            {
                innerExceptionBuilder.AppendLine("=============================== Inner Exception ===========================================");
                innerExceptionBuilder.AppendLine(string.Format(" Source :{0}", ex.InnerException.Source));
                innerExceptionBuilder.AppendLine(string.Format(" Message :{0}", ex.InnerException.Message));
                innerExceptionBuilder.AppendLine(string.Format(" StackTrace :{0}", ex.InnerException.StackTrace));
                innerExceptionBuilder.AppendLine("===========================================================================================");
            }

            innerExceptionBuilder.AppendLine(string.Format(" StackTrace :{0}", ex.StackTrace));
            innerExceptionBuilder.AppendLine("==========================================================End=============================");
            return Convert.ToString(innerExceptionBuilder);
        }

        /// <summary>
        /// Plain forward; any exception from TelteZa reaches the caller.
        /// </summary>
        public string updateLddailyhit(string p_FirmNumber, string tcOprator, string lcMenulevel, string lcMenuname)
        {

            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.updateLddailyhit(p_FirmNumber, tcOprator, lcMenulevel, lcMenuname);
        }

        /// <summary>
        /// The user name and password are forwarded as given, with no handling in this layer.
        /// </summary>
        public string getCirculardetails(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.getCirculardetails(lcDataString, lcUserName, lcPassword, lcFirmNumber, lcFinancialYear, lcBranchId, tcClientcode);
        }
        public string getCirculardocument(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcDcoument, string tcCircularID)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.getCirculardocument(lcDataString, lcUserName, lcPassword, lcFirmNumber, lcFinancialYear, lcBranchId, tcClientcode, tcDcoument, tcCircularID);
        }

        public string getResearchdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.getResearchdetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode);
        }
        public string getTradingcalldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.getTradingcalldetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode);

        }
        /// <summary>
        /// Forwards the scrip code and research id unchanged; getTradingcalldetdownload below takes
        /// the same parameter list.
        /// </summary>
        public string getResearchdetdownload(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcScripcode, string tcResearchId)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.getResearchdetdownload(lcDataString, lcUserName, lcPassword, lcFirmNumber, lcFinancialYear, lcBranchId, tcClientcode, tcScripcode, tcResearchId);
        }
        public string getTradingcalldetdownload(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcScripcode, string tcResearchId)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            return oTelteZaClass.getTradingcalldetdownload(lcDataString, lcUserName, lcPassword, lcFirmNumber, lcFinancialYear, lcBranchId, tcClientcode, tcScripcode, tcResearchId);
        }
        #region Account Closure operations

        /// <summary>
        /// Runs the account closure request and returns a prefixed message. On success the reply is
        /// TelteZa's "T:" reply followed by " E:" and the joined template text. Any failure gives
        /// an "F:" reply or the failing step's own reply. Only the final catch and a few stages
        /// write to log.txt.
        /// </summary>
        public string updatecloseaccount(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,
                                            string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcCDSLHoldingexists, string tcNSDLholdingstatus, string tcDpholdingtrfform,
                                            string tcDeviceinfo, string tcUserid, string tcEsignmethod, string tcIdentifier, string lnDpfirmnumber)
        {
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();

            string lcResponse = "";
            string lcMessage = "";
            string lcError = "";
            string lcPdfpath = "";
            string lcPdfname = "";
            string lcDatastring = "";
            string lcPdffile = "";
            string lcTemplate = "";
            DataTable lodt = new System.Data.DataTable();
            MemoryStream lologo;
            try
            {
                // getClientdetforclosure fills lodt through its out argument. A reply that does
                // not start with "T:" is returned as is, and all later steps are skipped. A reply
                // shorter than two characters makes Substring throw, which the outer catch turns
                // into "F:" plus the message.
                lcMessage = oTelteZaClass.getClientdetforclosure(tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, lcFirmNumber, out lodt);
                if (lcMessage.Substring(0, 2) == "T:")
                {
                    lologo = null;
                    lcDatastring = "";

                    // With an LD client code, the logo and details come from the firm. Otherwise
                    // getDPCompany picks the depository from the ids present: a CDSL id gives
                    // "CDSL", an NSDL id alone gives "BOLTADOBE", and neither gives an empty
                    // string.
                    if (!string.IsNullOrWhiteSpace(tcLDClientcode))
                    {
                        lologo = oTelteZaClass.getCompanyLogo(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        lcDatastring = oTelteZaClass.getCompanyDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    }
                    else
                    {
                        // The lcMessage set here is never checked. It is replaced either by the
                        // PDF result or by the mismatch text below.
                        lcMessage = oTelteZaClass.getDPCompany((string.IsNullOrWhiteSpace(tcCDSLClientboid) ? (string.IsNullOrWhiteSpace(tcNSDLBoid) ? "" : "BOLTADOBE") : "CDSL"), lnDpfirmnumber, out lologo, out lcDatastring, out lcError);
                    }
                    if (lodt.Rows.Count > 0)
                    {
                        // The ids are decoded only after a match, so the lookup above used the
                        // values as received. A null id makes Trim throw, and that ends in the
                        // outer catch.
                        tcCDSLClientboid = Decodethestring(tcCDSLClientboid.Trim());
                        tcNSDLBoid = Decodethestring(tcNSDLBoid.Trim());
                        tcLDClientcode = Decodethestring(tcLDClientcode.Trim());

                        // On success the reply is "T:" plus the full path of the new PDF. That
                        // path later becomes lcPdffile.
                        lcMessage = GenerateAcClosurePdf(tcLDClientcode, tcCDSLClientboid, tcNSDLBoid, lcDatastring, lologo, lcPdfname, lodt, lcError);
                        if (lcMessage.Substring(0, 2) == "T:")
                        {
                            lcPdfpath = "";

                            StreamReader objReader = null;
                            // The folder is Mdownload under the base directory with exactly one
                            // trailing separator. Because of that separator, the StartsWith check
                            // below cannot match a sibling such as MdownloadX. For example,
                            // tcEsignmethod "abc" resolves to <base>\Mdownload\ABC\Template.txt.
                            string lcTemplatefolder = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mdownload")).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                            lcPdfpath = System.IO.Path.GetFullPath(System.IO.Path.Combine(lcTemplatefolder, tcEsignmethod.ToUpper(), "Template.txt"));

                            // If tcEsignmethod resolves outside the template folder, for example
                            // through "..", or the file is missing, this returns "F:" with the
                            // resolved path. That return skips the log and the " E:" suffix.
                            if (!lcPdfpath.StartsWith(lcTemplatefolder, StringComparison.OrdinalIgnoreCase) || !System.IO.File.Exists(lcPdfpath))
                            {
                                return "F:template not found in the path : " + tcEsignmethod.ToUpper() + " " + lcPdfpath + " E:";
                            }
                            objReader = System.IO.File.OpenText(lcPdfpath);
                            // Non-blank lines are joined with no separator, so the template
                            // becomes one continuous string.
                            while (objReader.Peek() != -1)
                            {
                                string nextLine = objReader.ReadLine();
                                if (!string.IsNullOrWhiteSpace(nextLine))
                                {
                                    lcTemplate += nextLine;
                                }
                            }
                            objReader.Close();
                            lcPdfpath = "";

                            lcPdffile = lcMessage.Replace("T:", "");
                            // The first client row's lnEkycrefno is passed to TelteZa as the
                            // reference number. The PDF name comes back through the out parameter
                            // lcPdfname.
                            lcResponse = Convert.ToString(lodt.Rows[0]["lnEkycrefno"]);
                            lcMessage = oTelteZaClass.updatecloseaccount(tnAngleselection, lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString,
                                                                            tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcCDSLHoldingexists, tcNSDLholdingstatus, tcDpholdingtrfform,
                                                                            tcDeviceinfo, tcUserid, out lcPdfname, tcEsignmethod, lcPdffile, tcIdentifier, lcResponse, lcTemplate);

                            // The comparison goes through ToUpper, so any letter case of BOLTADOBE
                            // triggers the upload.
                            if (tcEsignmethod.ToUpper() == "BOLTADOBE")
                            {

                                byte[] bytes = null;

                                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File Name->" + lcPdffile + "\n");
                                try
                                {
                                    // lcPdffile still holds the full rooted path from
                                    // GenerateAcClosurePdf, so Path.Combine discards the earlier
                                    // parts and yields that same path.
                                    string lcMessage2 = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), @"Reports\", lcPdffile);
                                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File2 Name->" + lcMessage2 + "\n");
                                    bytes = System.IO.File.ReadAllBytes(lcMessage2);
                                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File size->" + bytes.Length + "\n");
                                }
                                catch (Exception ex)
                                {
                                    // A failed read returns "F:" at once and replaces TelteZa's
                                    // reply. No " E:" suffix is added.
                                    lcMessage = "F:" + ex.Message;
                                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File while reading file giving error-> " + ex.Message + "\n");
                                    if (ex.InnerException != null) System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File while reading file giving error-> " + ex.InnerException.Message + "\n");
                                    return lcMessage;
                                }
                                try
                                {
                                    // Only the bare file name is sent with the bytes, so the
                                    // upload target never sees the local folder.
                                    lcPdffile = System.IO.Path.GetFileName(lcPdffile);
                                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File before service call->" + lcPdffile + "\n");
                                    LdEkycService.Service1Client servicecal = new LdEkycService.Service1Client();
                                    servicecal.UploadFile(lcPdffile, bytes);

                                }
                                catch (Exception ex)
                                {
                                    System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "File while service call, file was lost-> " + ex.Message + "\n");
                                    // An upload failure only replaces lcMessage with "F:". Because
                                    // the reply no longer starts with "T:", the template is not
                                    // appended below.
                                    lcMessage = "F:" + ex.Message;
                                }

                            }

                        }
                    }
                    else
                    {
                        // No client rows means the supplied ids did not match, so no PDF or
                        // template work happens.
                        lcMessage = "F: Mismatched Details ";
                        System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "Response return->" + lcMessage + "\n");
                    }
                    if (lcMessage.Substring(0, 2) == "T:")
                    {
                        // Only a successful reply carries the template, appended after the " E:"
                        // marker.
                        lcMessage = lcMessage + " E:" + lcTemplate;
                    }
                }


            }
            catch (Exception ex)
            {
                // Only the message is logged here, with no stack trace, and the caller receives
                // "F:" plus that message.
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "Base error->" + ex.Message + "\n");
                lcMessage = "F:" + ex.Message;
            }
            return lcMessage;
        }

        public string GenerateAcClosurePdf(string tcLdcode, string tcCdslboid, string tcNsdlboid, string lcCompanydetails, MemoryStream _logo, string tnEkycrefno, DataTable lodt, string lcdpname)
        {
            string lcResponse = string.Empty;
            TelteZa.TelteZaClass oTelteZaClass = new TelteZa.TelteZaClass();
            DataTable lodt2 = new DataTable();
            try
            {

                string lcoparition = "";
                try
                {
                    // The product label comes from the "ldproductfor" setting. Any exception falls
                    // back to a fixed label so the report can still be built.
                    lcoparition = oTelteZaClass.getWebConfigColl("ldproductfor", true, out lodt2, "", "");
                }
                catch
                {
                    lcoparition = "Sample Softech";
                }
                // The out table from getWebConfigColl is discarded; only the returned string is
                // used.
                lodt2 = new DataTable();
                string Email = Convert.ToString(lodt.Rows[0]["temailid"]);
                string lcpdfname = "Account Closure Req" + Email.Trim() + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".pdf";
                string Lcreportpath = string.Format("{0}DirectorImages\\{1}", AppDomain.CurrentDomain.BaseDirectory.ToString(), lcpdfname);



                Reports.AccountClosureRequest rprtAccountClosureRequest = new Reports.AccountClosureRequest(tcLdcode, tcCdslboid, tcNsdlboid, _logo, tnEkycrefno, lodt, lcdpname, lcoparition);
                // The company details go in through the report's Companydetails parameter rather
                // than through the constructor.
                rprtAccountClosureRequest.Parameters["Companydetails"].Value = lcCompanydetails;
                // Two requests for the same email within the same second produce the same name.
                // The older file is deleted first so the export writes a fresh one.
                if (File.Exists(Lcreportpath))
                    File.Delete(Lcreportpath);
                rprtAccountClosureRequest.ExportToPdf(Lcreportpath);
                lcResponse = "T:" + Lcreportpath;
                rprtAccountClosureRequest = null;
            }
            catch (Exception ex)
            {
                lcResponse = "F:" + ex.Message;
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\log.txt", "Change address RequestPdfGen-Error :=>" + ex.Message + " E:" + ex.StackTrace + "\n");
                return lcResponse;
            }

            return lcResponse;
        }
        #endregion

    }
}
