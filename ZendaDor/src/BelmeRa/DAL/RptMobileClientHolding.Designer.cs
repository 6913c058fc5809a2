using System;
using DevExpress.XtraReports.UI;
using BelmeRa.Model.Reports;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraPrinting;
using System.IO;
using System.Drawing.Printing;

namespace BelmeRa.DAL
{
    partial class RptMobileClientHolding
    {
        #region Designer

        private HoldingSC holdingCriteria;
        private XtraReport currentReport;
        private List<ReportHoldingSC> currentHoldings;
        private List<ReportHoldingSC> allHoldings;
        private string digitalOutputFolder;
        private static readonly Func<ReportHoldingSC, int> firmNumberSelector = x => x.NFIRMNUMBER;
        private TopMarginBand TopMargin;
        private XRPictureBox xrPictureBoxLogo;
        private XRPanel xrPanelCover;
        private GroupHeaderBand GroupHeader;
        private XRLabel xrLabelGroupCaption1;
        private XRLabel xrLabelGroupCaption2;
        private XRLabel xrLabelGroupCaption3;
        private XRLabel xrLabelGroupCaption4;
        private XRLabel xrLabelGroupCaption5;
        private XRLabel xrLabelGroupCaption6;
        private XRLabel xrLabelGroupField;
        private XRLabel xrLabelPName;
        private XRLabel xrLabelAgmCategory;
        private XRLabel xrLabelWarehouseCategory;
        private XRTableCell xrTableCellClientBoidHeader;
        private XRTableCell xrTableCellClientNameHeader;
        private XRTableCell xrTableCellClientBoid;
        private XRTableCell xrTableCellClientName;
        private XRTableCell xrTableCellValue;
        private XRTableCell xrTableCellRemark;
        private XRLabel xrLabelRemarkCaption;
        private XRLabel xrLabelRemarkText;
        private XRTableCell xrTableCellTotalQuantity;
        private XRLabel xrLabelInstructionTitle1;
        private XRLabel xrLabelInstructionText1;
        private XRLabel xrLabelInstructionTitle2;
        private XRLabel xrLabelInstructionText2;
        private DevExpress.XtraReports.Parameters.Parameter c04dc91590ba204b4fb4feff827b8e565;
        private DevExpress.XtraReports.Parameters.Parameter cd4bce6e98944f449af64f09d0d84404b;
        private DevExpress.XtraReports.Parameters.Parameter ca75daeb4b54c98718dd82914c436e1d0;
        private DevExpress.XtraReports.Parameters.Parameter cf6ad4d8c7b95a26ff72f275b3be488f6;
        private DevExpress.XtraReports.Parameters.Parameter c619a2bd513ed8c1cae4c7f89a12167a1;
        private DevExpress.XtraReports.Parameters.Parameter c1a90b33bf0b9f179fc00b478874997cd;
        private DevExpress.XtraReports.Parameters.Parameter c767086a6211b2b14fc106aa4b2e6b195;
        private DevExpress.XtraReports.Parameters.Parameter cd97e7946dcc0ab7c95c6a5006b385e34;
        private DevExpress.XtraReports.Parameters.Parameter cd2f790cff83601f718c127a2091a2831;
        private DevExpress.XtraReports.Parameters.Parameter c15412e16b790c23a1b488ce01a56a0f2;
        private DevExpress.XtraReports.Parameters.Parameter c58afeed431f8b304c36759c93934c802;
        private DevExpress.XtraReports.Parameters.Parameter c5cdda62cd1c14d3fc0c9d618c6613c5e;

        /// <summary>
        /// Plain layout of the controls the code uses: logo and cover panel on top, the grouping
        /// captions, the column headings, one detail row (client, name, quantity), the quantity
        /// total and the instructions. The parameters are those the code and its callers read.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.xrPictureBoxLogo = new XRPictureBox();
            this.xrPanelCover = new XRPanel();
            this.GroupHeader = new GroupHeaderBand();
            this.xrLabelGroupCaption1 = new XRLabel();
            this.xrLabelGroupCaption2 = new XRLabel();
            this.xrLabelGroupCaption3 = new XRLabel();
            this.xrLabelGroupCaption4 = new XRLabel();
            this.xrLabelGroupCaption5 = new XRLabel();
            this.xrLabelGroupCaption6 = new XRLabel();
            this.xrLabelGroupField = new XRLabel();
            this.xrLabelPName = new XRLabel();
            this.xrLabelAgmCategory = new XRLabel();
            this.xrLabelWarehouseCategory = new XRLabel();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCellClientBoidHeader = new XRTableCell();
            this.xrTableCellClientNameHeader = new XRTableCell();
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCellClientBoid = new XRTableCell();
            this.xrTableCellClientName = new XRTableCell();
            this.xrTableCellValue = new XRTableCell();
            this.xrTableCellRemark = new XRTableCell();
            this.xrLabelRemarkCaption = new XRLabel();
            this.xrLabelRemarkText = new XRLabel();
            this.GroupFooter1 = new GroupFooterBand();
            this.xrTable3 = new XRTable();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableCellTotalQuantity = new XRTableCell();
            this.PageFooter = new PageFooterBand();
            this.xrLabelInstructionTitle1 = new XRLabel();
            this.xrLabelInstructionText1 = new XRLabel();
            this.xrLabelInstructionTitle2 = new XRLabel();
            this.xrLabelInstructionText2 = new XRLabel();
            this.c04dc91590ba204b4fb4feff827b8e565 = new DevExpress.XtraReports.Parameters.Parameter();
            this.cd4bce6e98944f449af64f09d0d84404b = new DevExpress.XtraReports.Parameters.Parameter();
            this.ca75daeb4b54c98718dd82914c436e1d0 = new DevExpress.XtraReports.Parameters.Parameter();
            this.cf6ad4d8c7b95a26ff72f275b3be488f6 = new DevExpress.XtraReports.Parameters.Parameter();
            this.c619a2bd513ed8c1cae4c7f89a12167a1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.c1a90b33bf0b9f179fc00b478874997cd = new DevExpress.XtraReports.Parameters.Parameter();
            this.c767086a6211b2b14fc106aa4b2e6b195 = new DevExpress.XtraReports.Parameters.Parameter();
            this.cd97e7946dcc0ab7c95c6a5006b385e34 = new DevExpress.XtraReports.Parameters.Parameter();
            this.cd2f790cff83601f718c127a2091a2831 = new DevExpress.XtraReports.Parameters.Parameter();
            this.c15412e16b790c23a1b488ce01a56a0f2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.c58afeed431f8b304c36759c93934c802 = new DevExpress.XtraReports.Parameters.Parameter();
            this.c5cdda62cd1c14d3fc0c9d618c6613c5e = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin: logo and cover panel
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.xrPictureBoxLogo,
            this.xrPanelCover});
            this.TopMargin.Name = "TopMargin";
            // 
            // GroupHeader: grouping captions and the four group values
            // 
            this.GroupHeader.Controls.AddRange(new XRControl[] {
            this.xrLabelGroupCaption1,
            this.xrLabelGroupCaption2,
            this.xrLabelGroupCaption3,
            this.xrLabelGroupCaption4,
            this.xrLabelGroupCaption5,
            this.xrLabelGroupCaption6,
            this.xrLabelGroupField,
            this.xrLabelPName,
            this.xrLabelAgmCategory,
            this.xrLabelWarehouseCategory});
            this.GroupHeader.Level = 1;
            this.GroupHeader.Name = "GroupHeader";
            this.GroupHeader.BeforePrint += new PrintEventHandler(this.GroupHeader_BeforePrint);
            this.xrLabelGroupField.DataBindings.Add("Text", null, "GROUPFIELD");
            this.xrLabelPName.DataBindings.Add("Text", null, "PNAME");
            this.xrLabelAgmCategory.DataBindings.Add("Text", null, "CAGMCATEGORY");
            this.xrLabelWarehouseCategory.DataBindings.Add("Text", null, "CWAREHOUSECATEGORY");
            // 
            // GroupHeader1: column headings
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.xrTable2 });
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellClientBoidHeader,
            this.xrTableCellClientNameHeader});
            // 
            // Detail: client, name, value and quantity of each holding, with its remark
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable1,
            this.xrLabelRemarkCaption,
            this.xrLabelRemarkText});
            this.Detail.Name = "Detail";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellClientBoid,
            this.xrTableCellClientName,
            this.xrTableCellValue,
            this.xrTableCellRemark});
            this.xrTableCellClientBoid.DataBindings.Add("Text", null, "CCLIENTBOID");
            this.xrTableCellClientName.DataBindings.Add("Text", null, "CCLIENTNAME");
            this.xrTableCellValue.BeforePrint += new PrintEventHandler(this.xrTableCellValue_BeforePrint);
            this.xrTableCellRemark.DataBindings.Add("Text", null, "NQUANTITY");
            this.xrTableCellRemark.BeforePrint += new PrintEventHandler(this.xrTableCellRemark_BeforePrint);
            // 
            // GroupFooter1: quantity total
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.xrTable3 });
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.xrTable3.Rows.AddRange(new XRTableRow[] { this.xrTableRow4 });
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] { this.xrTableCellTotalQuantity });
            // 
            // PageFooter: instructions
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrLabelInstructionTitle1,
            this.xrLabelInstructionText1,
            this.xrLabelInstructionTitle2,
            this.xrLabelInstructionText2});
            this.PageFooter.Name = "PageFooter";
            // 
            // Parameters
            // 
            this.c04dc91590ba204b4fb4feff827b8e565.Name = "c04dc91590ba204b4fb4feff827b8e565";
            this.cd4bce6e98944f449af64f09d0d84404b.Name = "cd4bce6e98944f449af64f09d0d84404b";
            this.ca75daeb4b54c98718dd82914c436e1d0.Name = "ca75daeb4b54c98718dd82914c436e1d0";
            this.cf6ad4d8c7b95a26ff72f275b3be488f6.Name = "cf6ad4d8c7b95a26ff72f275b3be488f6";
            this.c619a2bd513ed8c1cae4c7f89a12167a1.Name = "c619a2bd513ed8c1cae4c7f89a12167a1";
            this.c1a90b33bf0b9f179fc00b478874997cd.Name = "c1a90b33bf0b9f179fc00b478874997cd";
            this.c767086a6211b2b14fc106aa4b2e6b195.Name = "c767086a6211b2b14fc106aa4b2e6b195";
            this.cd97e7946dcc0ab7c95c6a5006b385e34.Name = "cd97e7946dcc0ab7c95c6a5006b385e34";
            this.cd2f790cff83601f718c127a2091a2831.Name = "cd2f790cff83601f718c127a2091a2831";
            this.c15412e16b790c23a1b488ce01a56a0f2.Name = "c15412e16b790c23a1b488ce01a56a0f2";
            this.c58afeed431f8b304c36759c93934c802.Name = "c58afeed431f8b304c36759c93934c802";
            this.c5cdda62cd1c14d3fc0c9d618c6613c5e.Name = "c5cdda62cd1c14d3fc0c9d618c6613c5e";
            // 
            // RptMobileClientHolding
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.GroupHeader,
            this.GroupHeader1,
            this.Detail,
            this.GroupFooter1,
            this.PageFooter});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.c04dc91590ba204b4fb4feff827b8e565,
            this.cd4bce6e98944f449af64f09d0d84404b,
            this.ca75daeb4b54c98718dd82914c436e1d0,
            this.cf6ad4d8c7b95a26ff72f275b3be488f6,
            this.c619a2bd513ed8c1cae4c7f89a12167a1,
            this.c1a90b33bf0b9f179fc00b478874997cd,
            this.c767086a6211b2b14fc106aa4b2e6b195,
            this.cd97e7946dcc0ab7c95c6a5006b385e34,
            this.cd2f790cff83601f718c127a2091a2831,
            this.c15412e16b790c23a1b488ce01a56a0f2,
            this.c58afeed431f8b304c36759c93934c802,
            this.c5cdda62cd1c14d3fc0c9d618c6613c5e});
            foreach (var parameter in new[] { ("Parameter0", typeof(string)), ("Parameter1", typeof(object)),
                ("Parameter6", typeof(int)), ("Parameter7", typeof(bool)), ("Parameter8", typeof(bool)),
                ("Parameter9", typeof(int)), ("pCoverPageNeed", typeof(string)), ("cellTopMargin", typeof(int)),
                ("showInstruction", typeof(bool)), ("pbIndividualPDF", typeof(bool)), ("pDepository", typeof(string)),
                ("DisplayType", typeof(int)), ("OutputFolder", typeof(string)), ("IsEncrypted", typeof(int)),
                ("loginname", typeof(string)), ("compname", typeof(string)), ("holdingdate", typeof(string)),
                ("closingdate", typeof(string)), ("address", typeof(string)), ("branchaddress", typeof(string)),
                ("weblink", typeof(string)), ("showvalue", typeof(string)), ("islda", typeof(string)),
                ("watermarkpdf", typeof(string)), ("reportname", typeof(string)), ("transWaterMark", typeof(string)) })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = parameter.Item1, Type = parameter.Item2, ValueInfo = string.Empty });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion


        #region Digital Signature


        private void ReportClientHolding()
        {

            try
            {
                allHoldings = DataSource as List<ReportHoldingSC>;

                List<string> outputresult = new List<string>();
                string FolderName = Convert.ToString(Parameters["OutputFolder"].Value);


                List<ReportHoldingSC> listReportHoldingSC = allHoldings.OrderBy(x => x.NFIRMNUMBER).GroupBy(x => x.CCLIENTBOID).Select(x => x.First()).ToList();


                string result = string.Empty;

                if (!string.IsNullOrWhiteSpace(holdingCriteria.cDigitalSchedularFileName))
                    result = holdingCriteria.cDigitalSchedularFileName;
                else
                    result = string.Format("holding_{0:yyyyMMddHHmmss}_Info.txt", DateTime.Now);


                outputresult.Add(result + "~~~");

                foreach (var c in listReportHoldingSC)
                {

                    var data = allHoldings.Where(x => x.CCLIENTBOID == c.CCLIENTBOID).ToList();

                    if (data?.Count > 0)
                    {
                        string fileoutput = string.Format("{0}//{1}//Holding.{2}", FolderName, c.CCLIENTBOID, "PDF".ToLowerInvariant());
                        fileoutput = fileoutput.Replace(@"//", @"\");

                        outputresult.Add(string.Format("{0}~~~HOLDING.{1}", c.CCLIENTBOID, "PDF".ToLowerInvariant()));


                        PdfExportOptions pdfExportOptions = ExportOptions.Pdf;


                        string strPassword = string.Format("{0}//{1}//Holding.{2}", digitalOutputFolder, c.CCLIENTBOID, Convert.ToString("PDF").ToLowerInvariant());

                        string strPasswordContent = string.Empty;
                        int RegExists = 0;

                        RegExists = Convert.ToInt32(Parameters["IsEncrypted"].Value);

                        if (RegExists != 0)
                        {


                            if (Convert.ToInt32(Parameters["IsEncrypted"].Value) == 1)
                            {
                                strPasswordContent = c.CCLIENTBOID;
                            }
                            else if (Convert.ToInt32(Parameters["IsEncrypted"].Value) == 2)
                            {
                                pdfExportOptions = null;
                            }
                            else if (Convert.ToInt32(Parameters["IsEncrypted"].Value) == 3)
                            {
                                strPasswordContent = c.CITPANNUMBERORIGINAL;
                            }

                            if (pdfExportOptions != null)
                                pdfExportOptions.PasswordSecurityOptions.OpenPassword = strPasswordContent;



                        }



                        XtraReport report = this;
                        currentHoldings = data;

                        CreateDigitalSignature(report, fileoutput, "PDF", pdfExportOptions, data);
                        var content = string.Empty;
                        content = string.Format("{0}~~~{1}~~~{2}", Convert.ToString(c.NFIRMNUMBER).Trim(), c.CFINANCIALYEAR, c.CCLIENTBOID);
                        content = string.Format("{0}~~~{1}~~~{2}", content, c.CCLIENTNAME.Trim(), System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                        content = string.Format("{0}~~~{1}~~~{2}~~~{3}", content, strPassword, string.Empty, (c.CEMAILADDRESSCC ?? string.Empty).Trim());
                        content = string.Format("{0}~~~{1}~~~{2}~~~{3}~~~{4}", content, (c.CEMAILADDRESSBCC ?? string.Empty).Trim(), (c.CEMAILADDRESSORIGINAL ?? string.Empty).Trim(), c.CITPANNUMBERORIGINAL, c.CBRANCHCODE);

                        if (!WriteFileForDigital(content, result, FolderName + @"\", null))
                            throw new IOException("Dispatch line not written to " + result);

                    }

                }
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }

        }




        public static void CreateDigitalSignature(XtraReport report, string FileName, string Reportoutput, PdfExportOptions vPdfExportOptions, Object vDataSource)
        {

            report.DataSource = null;
            report.DataSource = vDataSource;
            switch (Reportoutput)
            {
                case "PDF":
                    if (vPdfExportOptions != null)
                        report.ExportToPdf(FileName, vPdfExportOptions);
                    else
                        report.ExportToPdf(FileName);
                    break;
                case "Html":
                    var Htmloption = new HtmlExportOptions();
                    Htmloption.EmbedImagesInHTML = true;
                    var exportoption = Htmloption;
                    report.ExportToHtml(FileName, exportoption);
                    break;

            }
            report.Pages.Clear();
        }

        public static Boolean WriteFileForDigital(string content, string filename, string FilePath, string baseDirectory = null)
        {
            string fullPath = FilePath;
            Boolean _IsSuccess = false;
            try
            {
                fullPath = getLogFileName(FilePath, filename);
                StreamWriter log = new StreamWriter(fullPath, true);
                log.WriteLine(content);
                log.Flush();
                log.Close();
                _IsSuccess = true;
            }
            catch (Exception)
            {
                _IsSuccess = false;
            }


            return _IsSuccess;
        }




        public static string getLogFileName(string DirectoryPath, string filename)
        {
            try
            {

                string[] strSpritValue = filename.Split('.');
                string strlogBaseDirectory = string.Empty;

                if (strSpritValue.Length == 2 && strSpritValue[1].Substring(0, 2).ToUpper() == "TX")
                    strlogBaseDirectory = DirectoryPath + filename;
                else
                    strlogBaseDirectory = DirectoryPath + filename;

                bool IfExists = File.Exists(strlogBaseDirectory);
                if (!IfExists)
                {
                    FileStream newrr = new FileStream(strlogBaseDirectory, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    newrr.Close();
                }
                return strlogBaseDirectory;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        private void xrTableCellValue_BeforePrint(object sender, PrintEventArgs e)
        {
            xrTableCellValue.Visible = true;
            if (Convert.ToString(xrTableCellValue.Text) == string.Empty)
                xrTableCellValue.Visible = false;
        }

        private void GroupHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            if (Convert.ToBoolean(c04dc91590ba204b4fb4feff827b8e565.Value))
                GroupHeader.PageBreak = PageBreak.BeforeBand;
            else
                GroupHeader.PageBreak = PageBreak.None;
        }

        private void xrTableCellRemark_BeforePrint(object sender, PrintEventArgs e)
        {
            if (Convert.ToInt32(Parameters["DisplayType"].Value) == 1)
            {
                if (!string.IsNullOrWhiteSpace(xrTableCellRemark.Text))
                {
                    xrLabelRemarkText.Text = string.Format("{0}", xrTableCellRemark.Text);
                    xrLabelRemarkCaption.Text = "Remarks";
                    xrLabelRemarkText.Visible = true;
                    xrLabelRemarkCaption.Visible = true;
                }
                else
                {
                    xrLabelRemarkText.Text = null;
                    xrLabelRemarkCaption.Text = null;
                    xrLabelRemarkText.Visible = false;
                    xrLabelRemarkCaption.Visible = false;
                }
            }
        }

        private void Report_EventHandler(object sender, EventArgs e)
        {
        }

        private void Label_BeforePrint(object sender, PrintEventArgs e)
        {
            ((XRLabel)sender).Tag = GetCurrentColumnValue("CCLIENTBOID");
        }

        private void Label_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
