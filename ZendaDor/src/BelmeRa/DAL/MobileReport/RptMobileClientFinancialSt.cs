/*
 * Builds a client financial statement report and, depending on the Ad_FileKind parameter, either
 * lays it out in place or writes it to files under a fixed folder. Other parameters hide header,
 * letterhead and column controls and choose the grouping before any output is made. The
 * grouped-PDF and digital paths need DataSource to be a List<Model.Reports.ReportFinancialSC>.
 * They take one representative row per client BO id, rebind the report to that client's rows,
 * export one PDF and append a line to a text dispatch list. WriteFileForDigital appends those
 * lines and uses getLogFileName to resolve and create the list file.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace BelmeRa.DAL.MobileReport
{
    public partial class RptMobileClientFinancialSt : XtraReport
    {
        public override void CreateDocument(bool buildPagesInBackground)
        {
            try
            {
                // The as cast yields null rather than throwing when the parameter holds some other
                // type.
                Model.Reports.FinancialSC obj_CommonandparamSC = this.Parameters["Commonandparameter"].Value as Model.Reports.FinancialSC;
                _xrReport = this;
                img_Header.Image = Image.FromStream(_vLogo);
                // The header image is loaded from the logo stream on both paths; the else branch clears
                // the address and contact fields and hides the header panel.
                if (Convert.ToString(this.Parameters["IsDefaultHeaderImage"].Value) == "Y")
                {
                    img_Header.Image = Image.FromStream(_vLogo);
                }
                else
                {
                    Printer.Value = string.Empty;
                    Closer_name.Value = string.Empty;
                    signatory1.Value = string.Empty;
                    BankBranch.Value = string.Empty;
                    NorthIndiaContact2.Value = string.Empty;
                    NorthIndiaContact1.Value = string.Empty;
                    CompanyContactPerson.Value = string.Empty;
                    NorthIndiaContact2.Value = string.Empty;
                    NorthIndiaContact1.Value = string.Empty;
                    CompanyAddress.Value = string.Empty;
                    pnlHeader.Visible = false;
                    img_Header.ImageUrl = null;

                    // A positive patheight replaces the designer height of ReportTable; zero or a
                    // negative value leaves it unchanged.
                    if (Convert.ToInt32(this.Parameters["patheight"].Value) > 0)
                        ReportTable.HeightF = Convert.ToInt32(this.Parameters["patheight"].Value);
                }

                // When IsLetterHead is false, the address and contact-person values are blanked
                // and their labels hidden.
                if (!Convert.ToBoolean(this.Parameters["IsLetterHead"].Value))
                {
                    this.sAddress.Text = string.Empty;
                    this.lblAddress.Visible = false;
                    this.sContactPerson.Text = string.Empty;
                    this.lblContactPerson.Visible = false;
                }

                // ToString is called on the raw parameter value, so a null value throws here and
                // reaches the CustomException wrapper below.
                if (((this.Parameters["IsSEBI"].Value).ToString() == "Y") == true)
                {
                    this.empName.Visible = false;
                    this.Slno.Visible = false;
                }

                if (((this.Parameters["IsRegistrarDEMAT"].Value).ToString() == "Y") == true)
                {
                    this.sPrinter.Visible = false;
                    this.PrinterLabel.Visible = false;
                }

                // Grouping is set before any export or base.CreateDocument call, so every output
                // mode uses the chosen group fields.
                PageNumberGeneration(Convert.ToInt32(this.Parameters["PageNumber"].Value));

                // Before xrPageInfo1 prints, this handler fills it with a continuation note taken
                // from sPage.
                xrPageInfo1.BeforePrint += new PrintEventHandler(DefaultPageSubHead_BeforePrint_PE);

                // Ad_FileKind picks the output: X writes an Excel file, P a PDF (one file or one
                // per client), D the digital per-client PDFs, and C or H the normal document
                // build. Any other value builds no document and exports nothing.
                if (((this.Parameters["Ad_FileKind"].Value).ToString() == "X") == true)
                {
                    // The file name joins the values of Parameter_Text12 and Parameter_Text10 with
                    // an underscore.
                    string strFileName = string.Format(@"R:\xml\Digital\Demat\{0}_{1}.xls", this.Parameter_Text12.Value, this.Parameter_Text10.Value);
                    this.ExportToXls(strFileName);
                }
                else if (((this.Parameters["Ad_FileKind"].Value).ToString() == "P") == true)
                {
                    // With B_BasedOnGroup false, the whole data set goes into one PDF. With it
                    // true, each client BO id gets its own PDF.
                    if (!Convert.ToBoolean(this.Parameters["B_BasedOnGroup"].Value))
                    {
                        string strFileName = string.Format(@"R:\xml\Digital\Demat\{0}_{1}.pdf", this.Parameter_Text12.Value, this.Parameter_Text10.Value);
                        this.ExportToPdf(strFileName);
                    }
                    else
                    {
                        var data = DataSource as List<Model.Reports.ReportFinancialSC>;
                        string strDPIDFinancial = Convert.ToString(this.Parameters["DPIDForFinancial"].Value);
                        string strConvertFileName = Convert.ToString(this.Parameter_Text10.Value);

                        // OrderBy is stable and GroupBy keeps groups in order of first appearance.
                        // Rows (B,2),(A,1),(B,1), given as (BO id, depository id), sort to
                        // (A,1),(B,1),(B,2), so A comes first and B is represented by (B,1).
                        var result = data.OrderBy(o => o.CDEPOSITORYIDFORMS).GroupBy(o => o.CCLIENTBOID).Select(o => o.First()).ToList();

                        foreach (var item in result)
                        {
                            // The full list is filtered again so the export for a client holds all
                            // of that client's rows, not just the representative.
                            var result1 = data.Where(o => o.CCLIENTBOID == item.CCLIENTBOID).ToList();

                            if (result1 != null && result1.Count > 0)
                            {
                                // DataMember is cleared so the report binds straight to the list,
                                // and DataSource is replaced so this export covers one client
                                // only. When the loop ends, the report stays bound to the last
                                // client's rows.
                                this.DataMember = null;
                                this.DataSource = null;
                                this.DataSource = result1;
                                string strFileName = string.Format(@"R:\xml\Digital\Demat\{0}_{1}.pdf", strDPIDFinancial, item.CCLIENTBOID);
                                this.ExportToPdf(strFileName);
                                // Appends the PDF path as one line to the dispatch list named by
                                // Parameter_Text10 under the depository folder; a failed write
                                // stops the run with an error.
                                if (!WriteFileForDigital(strFileName, strConvertFileName, string.Concat(strDPIDFinancial, @"\\"), null))
                                    throw new System.IO.IOException("Dispatch line not written to " + strConvertFileName);
                                // The pages from this client's export are dropped after the
                                // export.
                                Pages.Clear();
                            }
                        }
                    }
                }
                else if (((this.Parameters["Ad_FileKind"].Value).ToString() == "D") == true)
                {
                    CreateDigitalPDF();
                }
                else if (((this.Parameters["Ad_FileKind"].Value).ToString() == "C") == true)
                {
                    base.CreateDocument(buildPagesInBackground);
                }
                if (((this.Parameters["Ad_FileKind"].Value).ToString() == "H") == true)
                {
                    base.CreateDocument(buildPagesInBackground);
                }
            }
            catch (Model.CustomException customException)
            {
                throw new Model.CustomException(customException);
            }
            catch (Exception ex)
            {
                throw new Model.CustomException(ex);
            }
        }

        private void PageNumberGeneration(int iPageNumber)
        {
            // PageNumber 0 groups by client type and then by BO id. Any other value groups by BO
            // id alone.
            GroupField lessVendorName;
            switch (iPageNumber)
            {
                case 0:
                    // Each case clears the existing fields first, so repeated calls replace the
                    // grouping instead of stacking fields.
                    GroupHeader1.GroupFields.Clear();
                    lessVendorName = new GroupField("CCLIENTTYPE");
                    GroupHeader1.GroupFields.Add(lessVendorName);
                    GroupField grpCCLIENTBOID = new GroupField("CCLIENTBOID");
                    GroupHeader1.GroupFields.Add(grpCCLIENTBOID);
                    break;
                case 1:
                    GroupHeader1.GroupFields.Clear();
                    lessVendorName = new GroupField("CCLIENTBOID");
                    GroupHeader1.GroupFields.Add(lessVendorName);
                    break;
                default:
                    GroupHeader1.GroupFields.Clear();
                    lessVendorName = new GroupField("CCLIENTBOID");
                    GroupHeader1.GroupFields.Add(lessVendorName);
                    break;
            }
            
        }
        #region Customize Digital 
        /// <summary>
        /// Exports one PDF per client BO id, with an open password chosen by
        /// Parameter_IPasswordType. It appends one dispatch line per client to a single list named
        /// from the run's timestamp.
        /// </summary>
        private void CreateDigitalPDF()
        {
            try
            {
                List<string> FileList = new List<string>();
                string strDPIDFinancial = Convert.ToString(this.Parameters["DPIDForFinancial"].Value);
                var data = DataSource as List<Model.Reports.ReportFinancialSC>;

                // Picks one representative row per client BO id in the same way as the grouped PDF
                // path in CreateDocument.
                var result = data.OrderBy(o => o.CDEPOSITORYIDFORMS).GroupBy(o => o.CCLIENTBOID).Select(o => o.First()).ToList();
                // The timestamp becomes the dispatch list name, so all accounts in one run share
                // one list; two runs in the same second write to the same file. The hour is
                // written in 24-hour form, so runs twelve hours apart get different names.
                string strConvertFileName = string.Format("{0:ddMMMyyyyHHmmss}", DateTime.Now);
                FileList.Add(strConvertFileName + ".txt");

                foreach (var item in result)
                {
                    var result1 = data.Where(o => o.CCLIENTBOID == item.CCLIENTBOID).ToList();

                    if (result1 != null && result1.Count > 0)
                    {
                        this.DataMember = null;
                        this.DataSource = null;
                        this.DataSource = result1;

                        string strPrefixAppenD = string.Empty;
                        string strFileName = string.Format(@"R:\xml\Digital\Demat\{0}_{1}.pdf", strDPIDFinancial, item.CCLIENTBOID, "pdf".ToLowerInvariant());
                        // Only the export path has its backslashes doubled. The path written into
                        // the dispatch line is strFileNameHTML, which keeps single backslashes.
                        strFileName = strFileName.Replace(@"\", @"\\");

                        FileList.Add(string.Format(@"{0}_{1}.pdf", item.CCLIENTBOID, "pdf".ToLowerInvariant()));
                        string strFileNameHTML = string.Format(@"R:\xml\Digital\Demat\{0}_{1}.{2}", strDPIDFinancial, item.CCLIENTBOID, "pdf".ToLower());
                        XtraReport report = this;

                        // This is the report's own Pdf options object, not a new one, so the
                        // password set below stays on the report.
                        DevExpress.XtraPrinting.PdfExportOptions vPdfExportOptions = this.ExportOptions.Pdf;
                        string strOpenPassword = string.Empty;

                        // Type 0 passes the report's options unchanged. Type 1 uses the BO id as
                        // the open password, 3 uses the PAN, and 2 passes null so the PDF is
                        // exported with no options argument. Any other nonzero type sets an empty
                        // password.
                        if (Convert.ToInt32(this.Parameter_IPasswordType.Value) != 0)
                        {
                            if (Convert.ToInt32(this.Parameter_IPasswordType.Value) == 1) strOpenPassword = item.CCLIENTBOID;
                            if (Convert.ToInt32(this.Parameter_IPasswordType.Value) == 2) vPdfExportOptions = null;
                            if (Convert.ToInt32(this.Parameter_IPasswordType.Value) == 3) strOpenPassword = item.CITPANNUMBER;

                            // The open password is set for every client, so an empty id or PAN
                            // clears any value set for an earlier client in this loop.
                            if (vPdfExportOptions != null)
                                vPdfExportOptions.PasswordSecurityOptions.OpenPassword = strOpenPassword;
                        }
                        // The same report instance is passed in, so this rebinds it to result1
                        // again, exports the file and clears its pages.
                        CreateDigitalSignature(report, strFileName, "pdf", vPdfExportOptions, result1);
                        string strM_Transport = string.Empty;
                        // With NFIRMNUMBER " 12 ", CFINANCIALYEAR "FY" and BO id "B1", this yields
                        // "12|0|0 FY|1|B1".
                        strM_Transport = string.Format("{0}|0|0 {1}|1|{2}", (Convert.ToString(item.NFIRMNUMBER).Trim()), item.CFINANCIALYEAR, item.CCLIENTBOID);

                        // Placeholder {2}, the current timestamp, comes before {1}, the trimmed
                        // client name, in the appended text.
                        strM_Transport = string.Format("{0}||1|1|PDFVersionClient2910~master~8~620|{2}|CODE39|{1}|Y|PDF|||||N", strM_Transport, item.CCLIENTNAME.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss"));

                        string strM_Vendor3 = string.Empty;
                        // The dispatch line is tilde-separated: a zero prefix, the transport
                        // segment, the PDF path, the file name and the CC, BCC and main email
                        // addresses, then PAN and branch code. A null email field is written as
                        // empty.
                        strM_Vendor3 = string.Format("0000000000~~~{0}~{1}~{2}~{3}", strM_Transport, strFileNameHTML, item.CFILENAME, (item.CEMAILADDRESSCC ?? string.Empty).Trim());
                        strM_Vendor3 = string.Format("{0}~{1}~{2}~{3}~{4}", strM_Vendor3, (item.CEMAILADDRESSBCC ?? string.Empty).Trim(), (item.CEMAILADDRESS ?? string.Empty).Trim(), item.CITPANNUMBER, item.CBRANCHCODE);

                        if (!WriteFileForDigital(strM_Vendor3, strConvertFileName, string.Concat(strDPIDFinancial, @"\\"), null))
                            throw new System.IO.IOException("Dispatch line not written to " + strConvertFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept in the new plain Exception. CreateDocument then wraps
                // it in a CustomException.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// To Create a Digital Signature
        /// </summary>
        /// <param name="report">XtraReport</param>
        /// <param name="FileName">Name of the File</param>
        /// <param name="Reportoutput">Type of Output,It can PDF,Html,Excel</param>
        /// <param name="vPdfExportOptions">Password Protection</param>
        /// <param name="vDataSource">Datasource</param>
        public static void CreateDigitalSignature(XtraReport report, string FileName, string Reportoutput,
            DevExpress.XtraPrinting.PdfExportOptions vPdfExportOptions, object vDataSource)
        {
            // DataSource is nulled before it is reassigned, so the new source always replaces the
            // old binding.
            report.DataSource = null;
            report.DataSource = vDataSource;

            // The match is case-sensitive: only "pdf" and "HTML" export. Any other value writes no
            // file, but the pages are still cleared.
            switch (Reportoutput)
            {
                case "pdf":
                    if (vPdfExportOptions != null)
                        report.ExportToPdf(FileName, vPdfExportOptions);
                    else
                        report.ExportToPdf(FileName);
                    break;
                case "HTML":
                    DevExpress.XtraPrinting.HtmlExportOptions objHtml = new DevExpress.XtraPrinting.HtmlExportOptions();
                    // Images are embedded in the HTML, so the export is a single file.
                    objHtml.EmbedImagesInHTML = true;
                    report.ExportToHtml(FileName, objHtml);
                    break;
            }

            report.Pages.Clear();
        }

        /// <summary>
        /// Appends content as one line to the list file that getLogFileName resolves, creating the
        /// file if needed. It returns false, rather than throwing, when any step fails. The
        /// baseDirectory argument is not read.
        /// </summary>
        public static bool WriteFileForDigital(string content, string filename, string FilePath, string baseDirectory = null)
        {
            string strFilePath = FilePath;
            bool bCreated = false;

            try
            {
                strFilePath = getLogFileName(FilePath, filename);

                // The true argument opens the file in append mode, so earlier lines stay and each
                // call adds one line.
                System.IO.StreamWriter objWriter = new System.IO.StreamWriter(strFilePath, true);

                objWriter.WriteLine(content);

                objWriter.Flush();
                objWriter.Close();
                bCreated = true;
            }
            catch (Exception)
            {
                bCreated = false;
            }

            return bCreated;
        }

        /// <summary>
        /// Builds DirectoryPath, a backslash and the file name. ".txt" is added unless the name has
        /// exactly one dot and its extension starts with "TM" in any case. The file is created
        /// empty if it does not exist, and the full path is returned.
        /// </summary>
        public static string getLogFileName(string DirectoryPath, string filename)
        {
            try
            {
                string lSelectedFileNameWithout = filename;
                string[] lSelectedWithoutSplit;
                string lCompleteFileName = string.Empty;


                lSelectedWithoutSplit = lSelectedFileNameWithout.Split('.');
                bool appendExtension = false;
                
                // With DirectoryPath "D1\\", "abc" becomes "D1\\\abc.txt", "abc.tmp" stays
                // "D1\\\abc.tmp", and "abc.pdf" becomes "D1\\\abc.pdf.txt". A name with no dot or
                // several dots always gets ".txt".
                if (lSelectedWithoutSplit.Length == 2)
                {
                    appendExtension = lSelectedWithoutSplit[1].Substring(0, 2).ToUpper() != "TM";
                }
                else
                    appendExtension = true;

                if (!appendExtension)
                    lCompleteFileName = string.Format(@"{0}\{1}", DirectoryPath, filename);
                else
                    lCompleteFileName = string.Format(@"{0}\{1}.txt", DirectoryPath, filename);

                if (!System.IO.File.Exists(lCompleteFileName))
                {
                    // OpenOrCreate with an immediate Close only makes sure an empty file exists
                    // for the caller to append to.
                    System.IO.FileStream fs = new System.IO.FileStream(lCompleteFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                    fs.Close();
                }

                return lCompleteFileName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Clears both the sender cell and xrPageInfo1. It then copies sPage's text, minus its last
        /// two characters, into sPageinfoPE or sPageinfoPB depending on which phrase it holds. For
        /// example, "Continued on Page:12" becomes "Continued on Page:".
        /// </summary>
        private void DefaultPageSubHead_BeforePrint(object sender, PrintEventArgs e)
        {
            XRTableCell PageSub = (XRTableCell)sender;

            if (PageSub != null)
            {
                PageSub.Text = this.xrPageInfo1.Text = string.Empty;

                if (this.sPage.Text.Contains("Continued on Page:"))
                    this.sPageinfoPE.Text = this.sPage.Text.Substring(0, this.sPage.Text.Length - 2);
                else if (this.sPage.Text.Contains("Continued from Page:"))
                    this.sPageinfoPB.Text = this.sPage.Text.Substring(0, this.sPage.Text.Length - 2);
            }
        }

        /// <summary>
        /// Uses the last two characters of sPage as the page number. If sPage ends in "07",
        /// xrPageInfo1 shows "Continued on Page:07". A blank sPage leaves the text unchanged.
        /// </summary>
        private void DefaultPageSubHead_BeforePrint_PE(object sender, PrintEventArgs e)
        {
            XRControl PEcell = (XRControl)sender;
            if (PEcell != null)
            {
                if (!string.IsNullOrWhiteSpace(this.sPage.Text))
                    this.xrPageInfo1.Text = string.Format("Continued on Page:{0}", this.sPage.Text.Substring(this.sPage.Text.Length - 2, 2));
            }
        }
    }
}
