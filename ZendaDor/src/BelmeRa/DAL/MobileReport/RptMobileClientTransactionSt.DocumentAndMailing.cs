/*
 * Builds a mobile client transaction report and, depending on report parameters, shapes its layout
 * and then exports it to Excel or PDF, splits it into one PDF per client, or writes per-client
 * files together with lines in a dispatch file. CreateDocument reads the parameters in a fixed
 * order: header and logo first, then optional sections, then value bindings, then the output
 * branch. Per-client output works from MainTransactionSummaryFullList, which is captured from
 * DataSource first, because each export swaps DataSource for one client's rows and clears the
 * rendered pages afterwards. EMailsendingFucntion pairs each exported client file with one line
 * appended to a text file whose path comes from getLogFileName.
 */
using System;

namespace BelmeRa.DAL.MobileReport
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using Model;
    using System.Data;
    using System.Web;

    public partial class RptMobileClientTransactionSt : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Sets up the report from its parameters and then renders or exports it.
        /// base.CreateDocument is reached only for the DigitalSignature and PrintFormTransaction
        /// output types; the other branches produce their output through export calls. Any
        /// exception is rethrown wrapped in a CustomException.
        /// </summary>
        public override void CreateDocument(bool buildPagesInBackground)
        {
            try
            {
                // The `as` cast yields null if the parameter holds any other type. The
                // REPORTOUTPUTTYPE test further down always runs, so a null here makes it throw,
                // and the run ends in the CustomException handler.
                vReportBaseMobileSC = this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128394)].Value as Model.Reports.TransactionSC;

                v_Fullxtrareport = this;
                // The logo is loaded from ms1 before any branch runs, so it is set unless the
                // non-matching branch below clears it again.
                picLogoOne.Image = System.Drawing.Image.FromStream(ms1);
                
                // The same parameter-equals-constant pattern is used throughout the method. When
                // it does not match, the header cells and the logo are blanked and the top margin
                // can be overridden.
                if (Convert.ToString(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7220)].Value) == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                {
                    picLogoOne.Image = System.Drawing.Image.FromStream(ms1);

                }
                else
                {
                    xrTableCell40.Value = string.Empty;
                    xrTableCell1.Value = string.Empty;
                    xrTableCell4.Value = string.Empty;
                    xrTableCell34.Value = string.Empty;
                    xrTableCell33.Value = string.Empty;
                    xrTable1.Value = string.Empty;
                    xrTableCell43.Value = string.Empty;
                    xrTableCell42.Value = string.Empty;
                    xrTable2.Visible = false;
                    picLogoOne.ImageUrl = null;
                    picLogoOne.Image = null;

                    // Zero or a negative value keeps the designed top margin. A positive value,
                    // such as 40, becomes TopMargin.HeightF = 40 through the switch's only case,
                    // the default one.
                    if (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128425)].Value) > 0)
                    {
                        switch (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128425)].Value))
                        {
                            default:

                                TopMargin.HeightF = Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128425)].Value);
                                break;
                        }

                    }
                }

                // Convert.ToBoolean reads a null parameter value as false. A missing value
                // therefore hides xrTable3 and xrTable4 and blanks their cells.
                bool CheckDP = Convert.ToBoolean(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128458)].Value);



                if (!CheckDP)
                {
                    xrTableCell10.Text = String.Empty;
                    xrTable3.Visible = false;
                    xrTableCell49.Text = String.Empty;
                    xrTable4.Visible = false;
                }
                // Both branches add a binding to xrTable5 and xrLblBarcode with the same property
                // name and data member. They differ only in the format string, which is the last
                // XRBinding argument.
                if (Convert.ToString(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7817)].Value) == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                {
                    xrTable5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {  
                        new DevExpress.XtraReports.UI.XRBinding(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134548), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(132946))});
                    xrLblBarcode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {  
                        new DevExpress.XtraReports.UI.XRBinding(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134548), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(132946))});
                }
                else
                {
                    xrTable5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {  
                        new DevExpress.XtraReports.UI.XRBinding(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134548), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134563))});
                    xrLblBarcode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {  
                        new DevExpress.XtraReports.UI.XRBinding(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134548), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134563))});
                 }
                // xrTableCell19 gets this binding only when the parameter is exactly 1. With any
                // other value it keeps its designed content.
                if (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134606)].Value) == 1)
                {
                    xrTableCell19.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {  new DevExpress.XtraReports.UI.XRBinding(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134629), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(101670))});
                }
                // Value.ToString() throws on a null parameter value, unlike the Convert.ToString
                // calls above. Visible is set in both branches, so the outcome does not depend on
                // the tables' earlier state.
                if (this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128477)].Value.ToString() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                {
                    xrTable7.Visible = false;
                    xrTable8.Visible = false;
                }
                else
                {
                    xrTable7.Visible = true;
                    xrTable8.Visible = true;
                }
                if (this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128508)].Value.ToString() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                {
                    xrTable9.Visible = false;
                    xrTable11.Visible = false;
                }
                else
                {
                    xrTable9.Visible = true;
                    xrTable11.Visible = true;
                }
                // When both section parameters match, the four hidden tables also get null text,
                // and null values are suppressed on top of the tables being hidden.
                if (this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128477)].Value.ToString() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291) && this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128508)].Value.ToString() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                {
                    xrTable7.Text = null;
                    xrTable8.Text = null;
                    xrTable7.ProcessNullValues = ValueSuppressType.Suppress;
                    xrTable8.ProcessNullValues = ValueSuppressType.Suppress;
                    xrTable9.Text = null;
                    xrTable11.Text = null;
                    xrTable9.ProcessNullValues = ValueSuppressType.Suppress;
                    xrTable11.ProcessNullValues = ValueSuppressType.Suppress;
                }

                // This test stands apart from the if/else-if chain below, so the REPORTOUTPUTTYPE
                // branches are still checked after the Excel export.
                if (this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7428)].Value.ToString() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1554))
                {
                    string Filename = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128562), txt_CBRANCHCODE.Value, txt_TRTYPE.Value);

                    this.ExportToXls(Filename);
                }
                if (this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7428)].Value.ToString() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547))
                {
                    // A false or missing flag writes one PDF for the whole data set. A true flag
                    // writes one PDF per client, named from the email subject parameter and the
                    // client ID.
                    if (!Convert.ToBoolean(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7472)].Value))
                    {
                        string Filename = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128585), txt_CBRANCHCODE.Value, txt_TRTYPE.Value);
                        this.ExportToPdf(Filename);
                    }
                    else
                    {
                        // The full list is captured here because each pass of the loop replaces
                        // DataSource with one client's rows. A DataSource that is not a
                        // List<ReportTranSC> gives null, and the OrderBy below then throws.
                        MainTransactionSummaryFullList = this.DataSource as List<Model.Reports.ReportTranSC>;
                        string EmailSubject = Convert.ToString(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7455)].Value);

                        string ExcelFilePath = Convert.ToString(txt_TRTYPE.Value);
                        // Sorting by NFIRMNUMBER and keeping the first row of each CCLIENTBOID
                        // group gives one entry per client, ordered by that client's lowest firm
                        // number. For example, rows (firm 2, client A), (firm 1, client B) and
                        // (firm 3, client A) yield B, then A.
                        List<Model.Reports.ReportTranSC> lstdsds = MainTransactionSummaryFullList.OrderBy(p => p.NFIRMNUMBER).GroupBy(t => t.CCLIENTBOID).Select(g => g.First()).ToList();
                        foreach (Model.Reports.ReportTranSC vClientID in lstdsds)
                        {
                            List<Model.Reports.ReportTranSC> SingleClientTransaction = MainTransactionSummaryFullList.Where(p => p.CCLIENTBOID == vClientID.CCLIENTBOID).ToList();
                            if (SingleClientTransaction != null && SingleClientTransaction.Count > 0)
                            {
                                // DataMember and DataSource are cleared before the single client's
                                // list is assigned. Pages.Clear then drops the rendered pages, so
                                // the next client starts from an empty document. After the loop,
                                // DataSource still holds the last client's rows.
                                this.DataMember = null;
                                this.DataSource = null;
                                this.DataSource = SingleClientTransaction;
                                string subject = string.Empty;

                                subject = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(132307), EmailSubject, vClientID.CCLIENTBOID);
                                this.ExportToPdf(subject);
                                this.Pages.Clear();
                            }
                        }
                    }

                }
                else if (vReportBaseMobileSC.REPORTOUTPUTTYPE == Model.Reports.ReportOutputType.EmailPdfHtml)
                {
                    // Reached only when the PDF parameter test above fails. This path writes
                    // per-client files and dispatch lines rather than the report document itself.
                    EMailsendingFucntion();
                }
                else if (vReportBaseMobileSC.REPORTOUTPUTTYPE == Model.Reports.ReportOutputType.DigitalSignature)
                {
                    // Renders synchronously, ignoring buildPagesInBackground.
                    base.CreateDocument(false);
                }
                if (vReportBaseMobileSC.REPORTOUTPUTTYPE == Model.Reports.ReportOutputType.PrintFormTransaction)
                {
                    // This is a separate test, so it also runs after any branch above. It passes
                    // the caller's background flag through.
                    base.CreateDocument(buildPagesInBackground);
                }
            }
            catch (CustomException cex)
            {
                // CustomException is caught separately so it is rewrapped as a CustomException
                // rather than through the general handler below.
                throw new CustomException(cex);
            }
            catch (Exception ex)
            {
                throw new CustomException(ex);
            }
        }


        /// <summary>
        /// Exports one file per client and appends one dispatch line per client. Every line of a
        /// run goes to the same file, because the file name is the timestamped subject built once
        /// before the loop.
        /// </summary>
        private void EMailsendingFucntion()
        {
            try
            {
                MainTransactionSummaryFullList = this.DataSource as List<Model.Reports.ReportTranSC>;
                // Collects a header line made from the subject, followed by one line per client
                // built from the client ID.
                List<string> Lstmailsubject = new List<string>();
                string EmailSubject = Convert.ToString(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(7455)].Value);

                List<Model.Reports.ReportTranSC> lstdsds = MainTransactionSummaryFullList.OrderBy(p => p.NFIRMNUMBER).GroupBy(t => t.CCLIENTBOID).Select(g => g.First()).ToList();

                // Formatted once from the current time and later passed to WriteFileForDigital as
                // the dispatch file name.
                string subject = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128697), System.DateTime.Now);
                
                Lstmailsubject.Add(subject + A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(14364));


                foreach (Model.Reports.ReportTranSC vClientID in lstdsds)
                {
                    List<Model.Reports.ReportTranSC> SingleClientTransaction = MainTransactionSummaryFullList.Where(p => p.CCLIENTBOID == vClientID.CCLIENTBOID).ToList();
                    if (SingleClientTransaction != null && SingleClientTransaction.Count > 0)
                    {
                        string Fullname = string.Empty;

                        Fullname = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(132361), EmailSubject);
                        // ClientFName combines the email subject, the client ID and the lowercased
                        // PDF output constant, and then has one substring replaced. It is the file
                        // name handed to CreateDigitalSignature.
                        string ClientFName = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128787), EmailSubject, vClientID.CCLIENTBOID, Convert.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547)).ToLowerInvariant());
                        ClientFName = ClientFName.Replace(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128765), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(22398));

                        Lstmailsubject.Add(string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(132368), vClientID.CCLIENTBOID,Convert.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547)).ToLowerInvariant()));
                        Fullname = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128787), Fullname, vClientID.CCLIENTBOID, Convert.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547)).ToLowerInvariant());
                        // Built with the same format as ClientFName, but starting from
                        // ExcelFilePath, which here is not the local of that name in
                        // CreateDocument. The result goes only into the dispatch line.
                        string ClientBoIDFolder = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128787), ExcelFilePath, vClientID.CCLIENTBOID, Convert.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547)).ToLowerInvariant());
                        PdfExportOptions pdfExportOptions = ExportOptions.Pdf;
                                    
                        string Password = string.Empty;

                        // The password mode comes from a parameter: 1 uses the client ID, 3 uses
                        // CITPANNUMBERORIGINAL, and 2 exports with default options and no
                        // password. Mode 0 skips the block and leaves ExportOptions.Pdf as it is.
                        // Any other mode sets an empty password.
                        if (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128812)].Value) != 0)
                        {                             
                                
                            if (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128812)].Value) == 1)
                                Password = vClientID.CCLIENTBOID; 
                              else if (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128812)].Value) == 2)                                
                                pdfExportOptions= null;  
                                else if (Convert.ToInt32(this.Parameters[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128812)].Value) == 3)                                
                                  Password = vClientID.CITPANNUMBERORIGINAL;  
                                 
                            // The open password is set for every client, so an empty one clears
                            // the value set for an earlier client; mode 2 has no options to set.
                            if (pdfExportOptions != null)
                                pdfExportOptions.PasswordSecurityOptions.OpenPassword = Password;
                        }

                        // The report exports itself with this client's transactions.
                        // CreateDigitalSignature replaces its DataSource, so the loop keeps
                        // working from MainTransactionSummaryFullList, which was captured earlier.
                        XtraReport report = this;
                        // The output-type argument is built from the same constant that
                        // CreateDigitalSignature tests first, and that branch exports with
                        // vPdfExportOptions when it is not null.
                        CreateDigitalSignature(report,  ClientFName, Convert.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547)), pdfExportOptions, SingleClientTransaction);
                        string DigitalContent = string.Empty;

                        // DigitalContent is built by four successive formats, each taking the
                        // previous text as its first argument. NFIRMNUMBER is converted to text
                        // and trimmed before it is inserted.
                        DigitalContent = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128847), Convert.ToString(vClientID.NFIRMNUMBER).Trim(), vClientID.CFINANCIALYEAR, vClientID.CCLIENTBOID);
                        // CCLIENTNAME and the address fields are trimmed. A null address field is
                        // written as empty; a null name throws and the run stops in the catch below.
                        DigitalContent = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(134638), DigitalContent, vClientID.CCLIENTNAME.Trim(), System.DateTime.Now.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(854)));

                        DigitalContent = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(128961), DigitalContent,ClientBoIDFolder, vClientID.CFILENAME, (vClientID.CEMAILADDRESSCC ?? string.Empty).Trim());
                        DigitalContent = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(129012), DigitalContent, (vClientID.CEMAILADDRESSBCC ?? string.Empty).Trim(), (vClientID.CEMAILADDRESSORIGINAL ?? string.Empty).Trim(),  vClientID.CITPANNUMBERORIGINAL, vClientID.CBRANCHCODE);
                        // This writes one line per client. WriteFileForDigital returns false
                        // instead of throwing when the write fails, and the run then stops with an
                        // error.
                        if (!WriteFileForDigital(DigitalContent, subject, EmailSubject +  A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(22398)))
                            throw new IOException("Dispatch line not written to " + subject);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept. The handler in CreateDocument passes it on to the
                // caller.
                throw new Exception(ex.Message);
            }
        }

        
        #region "Common Function"

        /// <summary>
        /// Static helper that works on any XtraReport passed in. It swaps the report's data to
        /// vDataSource, exports to FileName as PDF or HTML depending on Reportoutput, and then
        /// clears the rendered pages. An unrecognised Reportoutput exports nothing, but the data is
        /// still swapped and the pages are still cleared.
        /// </summary>
        public static void CreateDigitalSignature(XtraReport report, string FileName, string Reportoutput, PdfExportOptions vPdfExportOptions, Object vDataSource)
        {
            report.DataSource = null;
            report.DataSource = vDataSource;
            string SendEmailReportOutputType = Reportoutput;
            if (SendEmailReportOutputType == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1547))
            {
                // Null options means the export uses the report's default PDF settings.
                if (vPdfExportOptions != null)
                    report.ExportToPdf(FileName, vPdfExportOptions);
                else
                    report.ExportToPdf(FileName);
            }
            else if (SendEmailReportOutputType == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(129069))
            {
                HtmlExportOptions html = new HtmlExportOptions();
                // Embedding the images keeps the HTML file usable on its own, without separate
                // image files.
                html.EmbedImagesInHTML = true;
                report.ExportToHtml(FileName, html);
            }

            report.Pages.Clear();
        }
        /// <summary>
        /// Appends content as one line to the file whose path getLogFileName returns. Any
        /// exception, including one thrown by getLogFileName, makes it return false instead of
        /// propagating.
        /// </summary>
        public static bool WriteFileForDigital(string content, string filename, string FilePath, string baseDirectory = null)
        {
            String DirectoryPath1 = FilePath;
            bool isWritten = false;
            try
            {
                DirectoryPath1 = getLogFileName(FilePath, filename);

                // The true argument opens the file in append mode, so each call adds one line
                // after the existing ones.
                StreamWriter str = new StreamWriter(DirectoryPath1, true);
                str.WriteLine(content);
                str.Flush();
                str.Close();
                isWritten = true;
            }
            catch (Exception ex)
            {
                isWritten = false;
            }
            return isWritten;
        }

        public static string getLogFileName(string DirectoryPath, string filename)
        {
            try
            {
                // With exactly one dot, the first two characters of the extension, uppercased,
                // choose the path format. For example, "run.txt" splits into "run" and "txt", and
                // "TX" is compared with the constant. Names with no dot or with several dots take
                // the second format. An extension shorter than two characters makes Substring
                // throw.
                string[] sp = filename.Split('.');
                String FileName = string.Empty;
                if (sp.Length == 2)
                {
                    FileName = sp[1].ToString().Substring(0, 2).ToUpper() == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(129078) ? String.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1319), DirectoryPath, filename) : String.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(129083), DirectoryPath, filename);
                }
                else
                    FileName = String.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(129083), DirectoryPath, filename);

                // An empty file is created if none exists, so the path returned always names an
                // existing file unless creation throws.
                if (!System.IO.File.Exists(FileName))
                {
                    System.IO.FileStream fs = new System.IO.FileStream(FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                    fs.Close();
                }

                return FileName;
            }
            catch (Exception ex)
            {
                // The exception is rethrown to WriteFileForDigital, which catches it and reports
                // false.
                throw ex;
            }
        }
        #endregion

    }
}
