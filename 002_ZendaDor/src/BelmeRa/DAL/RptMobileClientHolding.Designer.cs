using System;
using DevExpress.XtraReports.UI;
using Model.Reports;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraPrinting;
using System.IO;
using System.Drawing.Printing;

namespace BelmeRa.DAL
{
    partial class RptMobileClientHolding
    {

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

                            if (!string.IsNullOrEmpty(strPasswordContent))
                                pdfExportOptions.PasswordSecurityOptions.OpenPassword = strPasswordContent;



                        }



                        XtraReport report = this;

                        CreateDigitalSignature(report, fileoutput, "PDF", pdfExportOptions, data);
                        var content = string.Empty;
                        content = string.Format("{0}~~~{1}~~~{2}", Convert.ToString(c.NFIRMNUMBER).Trim(), c.CFINANCIALYEAR, c.CCLIENTBOID);
                        content = string.Format("{0}~~~{1}~~~{2}", content, c.CCLIENTNAME.Trim(), System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                        content = string.Format("{0}~~~{1}~~~{2}~~~{3}", content, strPassword, string.Empty, c.CEMAILADDRESSCC.Trim());
                        content = string.Format("{0}~~~{1}~~~{2}~~~{3}~~~{4}", content, c.CEMAILADDRESSBCC.Trim(), c.CEMAILADDRESSORIGINAL.Trim(), c.CITPANNUMBERORIGINAL, c.CBRANCHCODE);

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
            if (disposing && c1142bcb1eba6a58a071e4d80afece50e != null)
            {
                c1142bcb1eba6a58a071e4d80afece50e.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
