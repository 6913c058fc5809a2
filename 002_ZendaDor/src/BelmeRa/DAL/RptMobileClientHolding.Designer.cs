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

        private HoldingSC c857b0913bfe1c4df78f837a4b2a379d5;
        private XtraReport c77b6c355800da59218f9aa3b2f19f01b;
        private List<ReportHoldingSC> c038c6ffa6e7158e10d2a8f7d73b1f18f;
        private List<ReportHoldingSC> c0ca851478accc260fc2787608f8b487e;
        private string c00c7c122d8107fecf331746f3dcc7988;
        private static readonly Func<ReportHoldingSC, int> cd2855108d0d8ccdd8bcda08234970778 = x => x.NFIRMNUMBER;
        private TopMarginBand cd401e447fe4d4df547e7d979e0df152a;
        private XRPictureBox c49830d6ceb97651e16950412926bc2a2;
        private XRPanel cab48c3c3f962789413ba11272def1643;
        private GroupHeaderBand cd68187761a5b4f789ddcc351c83a14b2;
        private XRLabel ce7c612d56127f1a2a5f0d20352cbcb43;
        private XRLabel cf2e8fdab8b007f0a9f2efc56145a0f8d;
        private XRLabel cf1a6852fb762ada188522793baf85111;
        private XRLabel ca330377bd6e9cfb848da71e04465b42d;
        private XRLabel c0d82391c064b514ae493793990d69f06;
        private XRLabel cab0ae1fd6827e6122e9a044c5a0e0668;
        private XRLabel ca9d17dc4301006a993caabf3d87e2aef;
        private XRLabel c0e8b1ff3b1ef3ea4808a0669595dd065;
        private XRLabel c0d78f1841b0f3d056c0418086013f2a8;
        private XRLabel c11732c6886ab7cb1b7772639583a7bb3;
        private XRTableCell cac075032e87c715f088a22397d669dd6;
        private XRTableCell c12391be8fdc3e6eb4914ba86fbd88b80;
        private XRTableCell cdb71dd151c37d9f8d2f6285e61a67852;
        private XRTableCell c6eb6875da770318bfcceb4c4b444b9db;
        private XRTableCell c368749b691bf71f3131e6c9aa0bad878;
        private XRTableCell c10319d8945c3bc7f228c1d7c20b2f072;
        private XRLabel c8b9d387bb530977b87b5ff47d530d264;
        private XRLabel c6d764fc4976ba7392742b2856b35dff9;
        private XRTableCell cb243d3103b5c06ade7cf92e2777a14c1;
        private XRLabel c6bf5f2031339d1969349fde82a7c4851;
        private XRLabel c4054db39a15dbd05f63d85c4a46acb1e;
        private XRLabel c76210e693b70ddd3a16e3604eb4c2b97;
        private XRLabel c4c476a48f268ecf266b9db2334e32e4d;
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
            this.cd401e447fe4d4df547e7d979e0df152a = new TopMarginBand();
            this.c49830d6ceb97651e16950412926bc2a2 = new XRPictureBox();
            this.cab48c3c3f962789413ba11272def1643 = new XRPanel();
            this.cd68187761a5b4f789ddcc351c83a14b2 = new GroupHeaderBand();
            this.ce7c612d56127f1a2a5f0d20352cbcb43 = new XRLabel();
            this.cf2e8fdab8b007f0a9f2efc56145a0f8d = new XRLabel();
            this.cf1a6852fb762ada188522793baf85111 = new XRLabel();
            this.ca330377bd6e9cfb848da71e04465b42d = new XRLabel();
            this.c0d82391c064b514ae493793990d69f06 = new XRLabel();
            this.cab0ae1fd6827e6122e9a044c5a0e0668 = new XRLabel();
            this.ca9d17dc4301006a993caabf3d87e2aef = new XRLabel();
            this.c0e8b1ff3b1ef3ea4808a0669595dd065 = new XRLabel();
            this.c0d78f1841b0f3d056c0418086013f2a8 = new XRLabel();
            this.c11732c6886ab7cb1b7772639583a7bb3 = new XRLabel();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.cac075032e87c715f088a22397d669dd6 = new XRTableCell();
            this.c12391be8fdc3e6eb4914ba86fbd88b80 = new XRTableCell();
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.cdb71dd151c37d9f8d2f6285e61a67852 = new XRTableCell();
            this.c6eb6875da770318bfcceb4c4b444b9db = new XRTableCell();
            this.c368749b691bf71f3131e6c9aa0bad878 = new XRTableCell();
            this.c10319d8945c3bc7f228c1d7c20b2f072 = new XRTableCell();
            this.c8b9d387bb530977b87b5ff47d530d264 = new XRLabel();
            this.c6d764fc4976ba7392742b2856b35dff9 = new XRLabel();
            this.GroupFooter1 = new GroupFooterBand();
            this.xrTable3 = new XRTable();
            this.xrTableRow4 = new XRTableRow();
            this.cb243d3103b5c06ade7cf92e2777a14c1 = new XRTableCell();
            this.PageFooter = new PageFooterBand();
            this.c6bf5f2031339d1969349fde82a7c4851 = new XRLabel();
            this.c4054db39a15dbd05f63d85c4a46acb1e = new XRLabel();
            this.c76210e693b70ddd3a16e3604eb4c2b97 = new XRLabel();
            this.c4c476a48f268ecf266b9db2334e32e4d = new XRLabel();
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
            this.cd401e447fe4d4df547e7d979e0df152a.Controls.AddRange(new XRControl[] {
            this.c49830d6ceb97651e16950412926bc2a2,
            this.cab48c3c3f962789413ba11272def1643});
            this.cd401e447fe4d4df547e7d979e0df152a.Name = "TopMargin";
            // 
            // GroupHeader: grouping captions and the four group values
            // 
            this.cd68187761a5b4f789ddcc351c83a14b2.Controls.AddRange(new XRControl[] {
            this.ce7c612d56127f1a2a5f0d20352cbcb43,
            this.cf2e8fdab8b007f0a9f2efc56145a0f8d,
            this.cf1a6852fb762ada188522793baf85111,
            this.ca330377bd6e9cfb848da71e04465b42d,
            this.c0d82391c064b514ae493793990d69f06,
            this.cab0ae1fd6827e6122e9a044c5a0e0668,
            this.ca9d17dc4301006a993caabf3d87e2aef,
            this.c0e8b1ff3b1ef3ea4808a0669595dd065,
            this.c0d78f1841b0f3d056c0418086013f2a8,
            this.c11732c6886ab7cb1b7772639583a7bb3});
            this.cd68187761a5b4f789ddcc351c83a14b2.Level = 1;
            this.cd68187761a5b4f789ddcc351c83a14b2.Name = "GroupHeader";
            this.cd68187761a5b4f789ddcc351c83a14b2.BeforePrint += new PrintEventHandler(this.GroupHeader_BeforePrint);
            this.ca9d17dc4301006a993caabf3d87e2aef.DataBindings.Add("Text", null, "GROUPFIELD");
            this.c0e8b1ff3b1ef3ea4808a0669595dd065.DataBindings.Add("Text", null, "PNAME");
            this.c0d78f1841b0f3d056c0418086013f2a8.DataBindings.Add("Text", null, "CAGMCATEGORY");
            this.c11732c6886ab7cb1b7772639583a7bb3.DataBindings.Add("Text", null, "CWAREHOUSECATEGORY");
            // 
            // GroupHeader1: column headings
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.xrTable2 });
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.cac075032e87c715f088a22397d669dd6,
            this.c12391be8fdc3e6eb4914ba86fbd88b80});
            // 
            // Detail: client, name, value and quantity of each holding, with its remark
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable1,
            this.c8b9d387bb530977b87b5ff47d530d264,
            this.c6d764fc4976ba7392742b2856b35dff9});
            this.Detail.Name = "Detail";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.cdb71dd151c37d9f8d2f6285e61a67852,
            this.c6eb6875da770318bfcceb4c4b444b9db,
            this.c368749b691bf71f3131e6c9aa0bad878,
            this.c10319d8945c3bc7f228c1d7c20b2f072});
            this.cdb71dd151c37d9f8d2f6285e61a67852.DataBindings.Add("Text", null, "CCLIENTBOID");
            this.c6eb6875da770318bfcceb4c4b444b9db.DataBindings.Add("Text", null, "CCLIENTNAME");
            this.c368749b691bf71f3131e6c9aa0bad878.BeforePrint += new PrintEventHandler(this.xrTableCellValue_BeforePrint);
            this.c10319d8945c3bc7f228c1d7c20b2f072.DataBindings.Add("Text", null, "NQUANTITY");
            this.c10319d8945c3bc7f228c1d7c20b2f072.BeforePrint += new PrintEventHandler(this.xrTableCellRemark_BeforePrint);
            // 
            // GroupFooter1: quantity total
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.xrTable3 });
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.xrTable3.Rows.AddRange(new XRTableRow[] { this.xrTableRow4 });
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] { this.cb243d3103b5c06ade7cf92e2777a14c1 });
            // 
            // PageFooter: instructions
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.c6bf5f2031339d1969349fde82a7c4851,
            this.c4054db39a15dbd05f63d85c4a46acb1e,
            this.c76210e693b70ddd3a16e3604eb4c2b97,
            this.c4c476a48f268ecf266b9db2334e32e4d});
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
            this.cd401e447fe4d4df547e7d979e0df152a,
            this.cd68187761a5b4f789ddcc351c83a14b2,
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
                c0ca851478accc260fc2787608f8b487e = DataSource as List<ReportHoldingSC>;

                List<string> outputresult = new List<string>();
                string FolderName = Convert.ToString(Parameters["OutputFolder"].Value);


                List<ReportHoldingSC> listReportHoldingSC = c0ca851478accc260fc2787608f8b487e.OrderBy(x => x.NFIRMNUMBER).GroupBy(x => x.CCLIENTBOID).Select(x => x.First()).ToList();


                string result = string.Empty;

                if (!string.IsNullOrWhiteSpace(c857b0913bfe1c4df78f837a4b2a379d5.cDigitalSchedularFileName))
                    result = c857b0913bfe1c4df78f837a4b2a379d5.cDigitalSchedularFileName;
                else
                    result = string.Format("holding_{0:yyyyMMddHHmmss}_Info.txt", DateTime.Now);


                outputresult.Add(result + "~~~");

                foreach (var c in listReportHoldingSC)
                {

                    var data = c0ca851478accc260fc2787608f8b487e.Where(x => x.CCLIENTBOID == c.CCLIENTBOID).ToList();

                    if (data?.Count > 0)
                    {
                        string fileoutput = string.Format("{0}//{1}//Holding.{2}", FolderName, c.CCLIENTBOID, "PDF".ToLowerInvariant());
                        fileoutput = fileoutput.Replace(@"//", @"\");

                        outputresult.Add(string.Format("{0}~~~HOLDING.{1}", c.CCLIENTBOID, "PDF".ToLowerInvariant()));


                        PdfExportOptions pdfExportOptions = ExportOptions.Pdf;


                        string strPassword = string.Format("{0}//{1}//Holding.{2}", c00c7c122d8107fecf331746f3dcc7988, c.CCLIENTBOID, Convert.ToString("PDF").ToLowerInvariant());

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
                        c038c6ffa6e7158e10d2a8f7d73b1f18f = data;

                        CreateDigitalSignature(report, fileoutput, "PDF", pdfExportOptions, data);
                        var content = string.Empty;
                        content = string.Format("{0}~~~{1}~~~{2}", Convert.ToString(c.NFIRMNUMBER).Trim(), c.CFINANCIALYEAR, c.CCLIENTBOID);
                        content = string.Format("{0}~~~{1}~~~{2}", content, c.CCLIENTNAME.Trim(), System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                        content = string.Format("{0}~~~{1}~~~{2}~~~{3}", content, strPassword, string.Empty, (c.CEMAILADDRESSCC ?? string.Empty).Trim());
                        content = string.Format("{0}~~~{1}~~~{2}~~~{3}~~~{4}", content, (c.CEMAILADDRESSBCC ?? string.Empty).Trim(), (c.CEMAILADDRESSORIGINAL ?? string.Empty).Trim(), c.CITPANNUMBERORIGINAL, c.CBRANCHCODE);

                        var response = WriteFileForDigital(content, result, FolderName + @"\", null);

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
            c368749b691bf71f3131e6c9aa0bad878.Visible = true;
            if (Convert.ToString(c368749b691bf71f3131e6c9aa0bad878.Text) == string.Empty)
                c368749b691bf71f3131e6c9aa0bad878.Visible = false;
        }

        private void GroupHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            if (Convert.ToBoolean(c04dc91590ba204b4fb4feff827b8e565.Value))
                cd68187761a5b4f789ddcc351c83a14b2.PageBreak = PageBreak.BeforeBand;
            else
                cd68187761a5b4f789ddcc351c83a14b2.PageBreak = PageBreak.None;
        }

        private void xrTableCellRemark_BeforePrint(object sender, PrintEventArgs e)
        {
            if (Convert.ToInt32(Parameters["DisplayType"].Value) == 1)
            {
                if (!string.IsNullOrWhiteSpace(c10319d8945c3bc7f228c1d7c20b2f072.Text))
                {
                    c6d764fc4976ba7392742b2856b35dff9.Text = string.Format("{0}", c10319d8945c3bc7f228c1d7c20b2f072.Text);
                    c8b9d387bb530977b87b5ff47d530d264.Text = "Remarks";
                    c6d764fc4976ba7392742b2856b35dff9.Visible = true;
                    c8b9d387bb530977b87b5ff47d530d264.Visible = true;
                }
                else
                {
                    c6d764fc4976ba7392742b2856b35dff9.Text = null;
                    c8b9d387bb530977b87b5ff47d530d264.Text = null;
                    c6d764fc4976ba7392742b2856b35dff9.Visible = false;
                    c8b9d387bb530977b87b5ff47d530d264.Visible = false;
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
