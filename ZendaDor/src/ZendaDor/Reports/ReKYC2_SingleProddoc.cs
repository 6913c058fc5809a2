/*
 * Lays out an A4 DevExpress report page that shows one proof document image under a company
 * letterhead. The constructor only stores the logo stream, company details, DP data, image path
 * and flags in fields. When the report demands data, a handler uses them to fill the header: it
 * shows or hides the DP ID/client code/PAN band, swaps in the logo and splits the "@@@"-separated
 * company details into name, addresses, officer and phone. Just before the detail band prints, a
 * second handler sets the proof caption and the picture, rotating JPG files when asked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Web;
using DevExpress.Pdf;

namespace ZendaDor.Reports
{
    public class ReKYC2_SingleProddoc : SolvoRa.Report.ReportBase
    {

        /// <summary>
        /// Logo stream, kept here and read only when data is demanded, so it must still be open and
        /// readable at that point.
        /// </summary>
        MemoryStream ls = null;
        /// <summary>
        /// Folder joined with lcFilename by Path.Combine to locate the proof image.
        /// </summary>
        string lcFilepath = "";
        string lcCompanydetails = "";
        string lcDepositoryID = "";
        string lcDPName = "";
        string lcFilename = "";
        string lcProofDetails = "";
        /// <summary>
        /// When true, JPG proof images are loaded as a bitmap and rotated before printing.
        /// </summary>
        bool lbRotateimage = false;
        bool lbcvkLRA = false;
        /// <summary>
        /// Only the exact value "Y" adds the trading-member line to the company name.
        /// </summary>
        string lctradingplusdpnameinpdf = "";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only copies the arguments into fields; all report content is filled in later by the
        /// event handlers.
        /// </summary>
        public ReKYC2_SingleProddoc(MemoryStream str,string lcCompanydetails,string tcdepositoryID,string tcdpname,string tcFilepath,string tcFilename,string tcProofDet,bool tbRotateimaage,string tcTradingplusdpnameinpdf,bool tbcvkLrapdf)
        {
            InitializeComponent();
            // Turns off the parameter prompt, so the report is built from the values set in code.
            RequestParameters = false;
            // The caller also sets the depository by name.
            Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "cdepositoryname", Visible = false });
            ls = str;
            this.lcCompanydetails = lcCompanydetails;
            lcDepositoryID = tcdepositoryID;
            lcDPName = tcdpname;
            lcFilename = tcFilename;
            lbRotateimage = tbRotateimaage;
            lcProofDetails = tcProofDet;
            lcFilepath = tcFilepath;
            lbcvkLRA = tbcvkLrapdf;
            lctradingplusdpnameinpdf = tcTradingplusdpnameinpdf;
            // Runs when the report asks for its data, after construction, so field values set by
            // the constructor are used here.
            this.DataSourceDemanded += (object sender, EventArgs e) => {
                try
                {
                    // When the flag is set, the whole group header with DP ID, client code and PAN
                    // is hidden. When it is not set, only the DP ID text is written here; the
                    // client code is taken from the cclientcode parameter.
                    if (lbcvkLRA == false)
                    {
                        txtDPID2.Text = lcDepositoryID;
                        GroupHeader1.Visible = true;
                    }
                    else
                    {
                        GroupHeader1.Visible = false;
                    }

                    if (!string.IsNullOrWhiteSpace(this.lcCompanydetails))
                    {
                        // Replaces the default logo loaded from resources in InitializeComponent.
                        ImageStreampictureBox.Image = Image.FromStream(ls);
                        ImageStreampictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                    }
                    // Reads 8 "@@@"-separated fields (0 name, 1-2 registered address, 3
                    // correspondence tail, 4 officer, 5 phone, 6-7 correspondence address); missing
                    // fields are left blank. A null string throws
                    // NullReferenceException here, since the guard above only skips the logo.
                    String[] x = this.lcCompanydetails.Split(new string[] { "@@@" }, StringSplitOptions.None);
                    // Example: "A@@@B" splits into 2 items and is padded to 8 with nulls;
                    // concatenating a null adds nothing, so the registered office cell becomes
                    // "Registered Office : A\nB\n".
                    Array.Resize(ref x, Math.Max(x.Length, 8));
                    // Example: with x[0] "Alpha", DP name "Beta" and the flag "Y", the name
                    // becomes "Alpha\n-Trading Member of Beta"; if x[0] matches the DP name after
                    // trimming, no suffix is added.
                    if (x[0].Trim() != lcDPName.Trim())
                    {
                        tcCompanyName.Value = x[0] + (lctradingplusdpnameinpdf == "Y" ? "\n-Trading Member of " + lcDPName : "");
                    }
                    else
                        tcCompanyName.Value = x[0];
                    xrTableCell5.Text = "Registered Office : " + x[0] + "\n" + x[1] + "\n" + x[2];
                    xrTableCell10.Text = " Tel. No.   91 " + x[5];
                    xrTableCell13.Text = "Compliance Officer :" + x[4];
                    xrTableCell14.Text = "Correspondence Office : " + x[6] + "\n" + x[7] + "\n" + x[3];
                }
                catch (Exception err)
                {

                    // Callers get a plain Exception whose message holds the original message and
                    // stack trace; the original exception type is not kept.
                    throw new Exception(err.Message + "Error:" + err.StackTrace);
                }

            };
        }
        public void ExportPdf(String FileName)
        {
        }

        /// <summary>
        /// Wired to Detail.BeforePrint in InitializeComponent.
        /// </summary>
        private void Detail1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                xrLabel1.Text = lcProofDetails;
                xrPictureBox1.ImageUrl = Path.Combine(lcFilepath, lcFilename);
                xrPictureBox1.Sizing = ImageSizeMode.ZoomImage;
                // The test is on the upper-cased name, so "scan.jpg" and "SCAN.JPG" match but
                // "scan.jpeg" and PNG files are never rotated.
                if (lcFilename.ToUpper().Contains(".JPG"))
                {
                    if (lbRotateimage == true)
                    {
                        Bitmap bit = new Bitmap(Path.Combine(lcFilepath, lcFilename));
                        if (lbRotateimage == true)
                        {
                            // Rotates 270 degrees clockwise and then flips horizontally.
                            bit.RotateFlip((RotateFlipType.Rotate270FlipX));
                        }
                        xrPictureBox1.Image = bit;
                    }
                }
            } catch (Exception err)
            {
                throw new Exception(err.Message + "Error:" + err.StackTrace);
            }
        }

        /// <summary>
        /// Releases the designer container, then lets the base report dispose the bands and
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the page header (logo, company name, six-row address table), the group header
        /// (PAN, DP ID, client code), the detail band (heading, caption, proof picture) and the
        /// hidden parameters; the margins 7 and 155 match the margin band heights.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReKYC2_SingleProddoc));
            this.Detail = new DetailBand();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrLabel118 = new XRLabel();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.ctxtCompanyName = new XRLabel();
            this.xrTable2 = new XRTable();
            this.xrTableRow8 = new XRTableRow();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableRow13 = new XRTableRow();
            this.xrTableCell14 = new XRTableCell();
            this.xrTableRow10 = new XRTableRow();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableRow12 = new XRTableRow();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableRow11 = new XRTableRow();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableRow14 = new XRTableRow();
            this.xrTableCell15 = new XRTableCell();
            this.ImageStreampictureBox = new XRPictureBox();
            this.tcCompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.pnShareSegment = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrLabel198 = new XRLabel();
            this.txtDPID2 = new XRLabel();
            this.xrLabel200 = new XRLabel();
            this.txtClientCode = new XRLabel();
            this.ctxtPANNumber = new XRLabel();
            this.Title = new XRControlStyle();
            this.PageFooter = new PageFooterBand();
            this.pnsctpanno = new DevExpress.XtraReports.Parameters.Parameter();
            this.pntCompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.pnpannumber = new DevExpress.XtraReports.Parameters.Parameter();
            this.pnBenAcc = new DevExpress.XtraReports.Parameters.Parameter();
            this.pnbenOwnername = new DevExpress.XtraReports.Parameters.Parameter();
            this.pntBenOwnerName = new DevExpress.XtraReports.Parameters.Parameter();
            this.pntsignasguarantor = new DevExpress.XtraReports.Parameters.Parameter();
            this.nCMITWNo = new DevExpress.XtraReports.Parameters.Parameter();
            this.nCBoid = new DevExpress.XtraReports.Parameters.Parameter();
            this.ntCBoid = new DevExpress.XtraReports.Parameters.Parameter();
            this.ntCPAN = new DevExpress.XtraReports.Parameters.Parameter();
            this.ntcITWNO = new DevExpress.XtraReports.Parameters.Parameter();
            this.ntcDPid = new DevExpress.XtraReports.Parameters.Parameter();
            this.ntcPerson1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.ncBidCount = new DevExpress.XtraReports.Parameters.Parameter();
            this.ncMITWNOCount = new DevExpress.XtraReports.Parameters.Parameter();
            this.nCBoidCount = new DevExpress.XtraReports.Parameters.Parameter();
            this.nCPANCount = new DevExpress.XtraReports.Parameters.Parameter();
            this.ncITWNOcount = new DevExpress.XtraReports.Parameters.Parameter();
            this.nCDPidCount = new DevExpress.XtraReports.Parameters.Parameter();
            this.ncPerson1Count = new DevExpress.XtraReports.Parameters.Parameter();
            this.ncBenNomCount = new DevExpress.XtraReports.Parameters.Parameter();
            this.pnKYCId = new DevExpress.XtraReports.Parameters.Parameter();
            this.ntCBenNom = new DevExpress.XtraReports.Parameters.Parameter();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrLabel1 = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Borders = BorderSide.Left;
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrLabel1,
            this.xrPictureBox1,
            this.xrLabel118});
            this.Detail.HeightF = 676.4585F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseBorders = false;
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.Detail.BeforePrint += new PrintEventHandler(this.Detail1_BeforePrint);
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Borders = BorderSide.All;
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(43.57532F, 76.29167F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(725.3074F, 568.6668F);
            this.xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            this.xrPictureBox1.StylePriority.UseBorders = false;
            // 
            // xrLabel118
            // 
            this.xrLabel118.BackColor = Color.FromArgb(243, 120, 0);
            this.xrLabel118.BorderColor = SystemColors.ControlText;
            this.xrLabel118.Borders = BorderSide.All;
            this.xrLabel118.BorderWidth = 1F;
            this.xrLabel118.CanGrow = false;
            this.xrLabel118.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel118.ForeColor = Color.White;
            this.xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(10F, 0F);
            this.xrLabel118.Name = "xrLabel118";
            this.xrLabel118.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel118.SizeF = new SizeF(784F, 30.00001F);
            this.xrLabel118.StylePriority.UseBackColor = false;
            this.xrLabel118.StylePriority.UseBorderColor = false;
            this.xrLabel118.StylePriority.UseBorders = false;
            this.xrLabel118.StylePriority.UseBorderWidth = false;
            this.xrLabel118.StylePriority.UseFont = false;
            this.xrLabel118.StylePriority.UseForeColor = false;
            this.xrLabel118.StylePriority.UseTextAlignment = false;
            this.xrLabel118.Text = "Proof Document";
            this.xrLabel118.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 7F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 154.71F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.ctxtCompanyName,
            this.xrTable2,
            this.ImageStreampictureBox});
            this.PageHeader.HeightF = 111.4583F;
            this.PageHeader.Name = "PageHeader";
            // 
            // ctxtCompanyName
            // 
            this.ctxtCompanyName.CanGrow = false;
            this.ctxtCompanyName.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "?tcCompanyName")});
            this.ctxtCompanyName.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ctxtCompanyName.ForeColor = Color.Black;
            this.ctxtCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(111.6031F, 17.58334F);
            this.ctxtCompanyName.Name = "ctxtCompanyName";
            this.ctxtCompanyName.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ctxtCompanyName.SizeF = new SizeF(681.6885F, 26F);
            this.ctxtCompanyName.StylePriority.UseBackColor = false;
            this.ctxtCompanyName.StylePriority.UseFont = false;
            this.ctxtCompanyName.StylePriority.UseForeColor = false;
            this.ctxtCompanyName.StylePriority.UsePadding = false;
            this.ctxtCompanyName.StylePriority.UseTextAlignment = false;
            this.ctxtCompanyName.Text = "Company Name";
            this.ctxtCompanyName.TextAlignment = TextAlignment.MiddleCenter;
            this.ctxtCompanyName.WordWrap = false;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = BorderSide.All;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(111.6031F, 43.58333F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow8,
            this.xrTableRow13,
            this.xrTableRow10,
            this.xrTableRow12,
            this.xrTableRow11,
            this.xrTableRow14});
            this.xrTable2.SizeF = new SizeF(681.6885F, 62.62395F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseFont = false;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell5});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Borders = BorderSide.None;
            this.xrTableCell5.Font = new Font("Times New Roman", 6.25F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "Registered Office";
            this.xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 3D;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell14});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Borders = BorderSide.None;
            this.xrTableCell14.Font = new Font("Times New Roman", 6.25F);
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.StylePriority.UseBorders = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "Correspondence Office";
            this.xrTableCell14.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell14.Weight = 3D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell10});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Borders = BorderSide.None;
            this.xrTableCell10.Font = new Font("Times New Roman", 6.25F);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseBorders = false;
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "Tel. No.";
            this.xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell10.Weight = 3D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell13});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Borders = BorderSide.None;
            this.xrTableCell13.Font = new Font("Times New Roman", 6.25F);
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseBorders = false;
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "Compliance Officer";
            this.xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell13.Weight = 3D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell12});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Borders = BorderSide.None;
            this.xrTableCell12.Font = new Font("Times New Roman", 6.25F);
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.StylePriority.UseBorders = false;
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell12.Weight = 3D;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell15});
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 1D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Borders = BorderSide.None;
            this.xrTableCell15.Font = new Font("Times New Roman", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.StylePriority.UseBorders = false;
            this.xrTableCell15.StylePriority.UseFont = false;
            this.xrTableCell15.StylePriority.UseTextAlignment = false;
            this.xrTableCell15.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell15.Weight = 3D;
            // 
            // ImageStreampictureBox
            // 
            this.ImageStreampictureBox.Borders = BorderSide.None;
            this.ImageStreampictureBox.Image = ((Image)(resources.GetObject("ImageStreampictureBox.Image")));
            this.ImageStreampictureBox.LocationFloat = new DevExpress.Utils.PointFloat(4.958328F, 14.58333F);
            this.ImageStreampictureBox.Name = "ImageStreampictureBox";
            this.ImageStreampictureBox.SizeF = new SizeF(103.4325F, 51.04168F);
            this.ImageStreampictureBox.Sizing = ImageSizeMode.ZoomImage;
            this.ImageStreampictureBox.StylePriority.UseBorders = false;
            // 
            // tcCompanyName
            // 
            this.tcCompanyName.Description = "tcCompanyName";
            this.tcCompanyName.Name = "tcCompanyName";
            this.tcCompanyName.Visible = false;
            // 
            // pnShareSegment
            // 
            this.pnShareSegment.Description = "ntCBenNom";
            this.pnShareSegment.Name = "pnShareSegment";
            this.pnShareSegment.Visible = false;
            // 
            // xrLabel198
            // 
            this.xrLabel198.BackColor = Color.CornflowerBlue;
            this.xrLabel198.BorderColor = SystemColors.ControlText;
            this.xrLabel198.Borders = ((BorderSide)(((BorderSide.Left | BorderSide.Top) | BorderSide.Bottom)));
            this.xrLabel198.BorderWidth = 1F;
            this.xrLabel198.CanGrow = false;
            this.xrLabel198.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel198.ForeColor = Color.White;
            this.xrLabel198.LocationFloat = new DevExpress.Utils.PointFloat(7.791662F, 27.99999F);
            this.xrLabel198.Name = "xrLabel198";
            this.xrLabel198.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel198.SizeF = new SizeF(125.5992F, 28.00001F);
            this.xrLabel198.StylePriority.UseBackColor = false;
            this.xrLabel198.StylePriority.UseBorderColor = false;
            this.xrLabel198.StylePriority.UseBorders = false;
            this.xrLabel198.StylePriority.UseBorderWidth = false;
            this.xrLabel198.StylePriority.UseFont = false;
            this.xrLabel198.StylePriority.UseForeColor = false;
            this.xrLabel198.StylePriority.UseTextAlignment = false;
            this.xrLabel198.Text = "DP ID";
            this.xrLabel198.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // txtDPID2
            // 
            this.txtDPID2.BackColor = Color.Transparent;
            this.txtDPID2.BorderColor = SystemColors.ControlText;
            this.txtDPID2.Borders = BorderSide.All;
            this.txtDPID2.BorderWidth = 1F;
            this.txtDPID2.CanGrow = false;
            this.txtDPID2.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDPID2.ForeColor = Color.Black;
            this.txtDPID2.LocationFloat = new DevExpress.Utils.PointFloat(133.8076F, 27.99999F);
            this.txtDPID2.Name = "txtDPID2";
            this.txtDPID2.Padding = new PaddingInfo(5, 2, 0, 0, 100F);
            this.txtDPID2.SizeF = new SizeF(262.2757F, 28.00004F);
            this.txtDPID2.StylePriority.UseBackColor = false;
            this.txtDPID2.StylePriority.UseBorderColor = false;
            this.txtDPID2.StylePriority.UseBorders = false;
            this.txtDPID2.StylePriority.UseBorderWidth = false;
            this.txtDPID2.StylePriority.UseFont = false;
            this.txtDPID2.StylePriority.UseForeColor = false;
            this.txtDPID2.StylePriority.UsePadding = false;
            this.txtDPID2.StylePriority.UseTextAlignment = false;
            this.txtDPID2.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel200
            // 
            this.xrLabel200.BackColor = Color.CornflowerBlue;
            this.xrLabel200.BorderColor = SystemColors.ControlText;
            this.xrLabel200.Borders = ((BorderSide)((BorderSide.Top | BorderSide.Bottom)));
            this.xrLabel200.BorderWidth = 1F;
            this.xrLabel200.CanGrow = false;
            this.xrLabel200.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel200.ForeColor = Color.White;
            this.xrLabel200.LocationFloat = new DevExpress.Utils.PointFloat(397.0834F, 27.99999F);
            this.xrLabel200.Name = "xrLabel200";
            this.xrLabel200.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel200.SizeF = new SizeF(149.8492F, 28.00003F);
            this.xrLabel200.StylePriority.UseBackColor = false;
            this.xrLabel200.StylePriority.UseBorderColor = false;
            this.xrLabel200.StylePriority.UseBorders = false;
            this.xrLabel200.StylePriority.UseBorderWidth = false;
            this.xrLabel200.StylePriority.UseFont = false;
            this.xrLabel200.StylePriority.UseForeColor = false;
            this.xrLabel200.StylePriority.UseTextAlignment = false;
            this.xrLabel200.Text = "Client Code";
            this.xrLabel200.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // txtClientCode
            // 
            this.txtClientCode.BackColor = Color.Transparent;
            this.txtClientCode.BorderColor = SystemColors.ControlText;
            this.txtClientCode.Borders = BorderSide.All;
            this.txtClientCode.BorderWidth = 1F;
            this.txtClientCode.CanGrow = false;
            this.txtClientCode.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new ExpressionBinding("BeforePrint", "Text", "?cclientcode")});
            this.txtClientCode.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtClientCode.ForeColor = Color.Black;
            this.txtClientCode.LocationFloat = new DevExpress.Utils.PointFloat(549.0157F, 27.99999F);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Padding = new PaddingInfo(5, 2, 0, 0, 100F);
            this.txtClientCode.SizeF = new SizeF(242.0676F, 28.00006F);
            this.txtClientCode.StylePriority.UseBackColor = false;
            this.txtClientCode.StylePriority.UseBorderColor = false;
            this.txtClientCode.StylePriority.UseBorders = false;
            this.txtClientCode.StylePriority.UseBorderWidth = false;
            this.txtClientCode.StylePriority.UseFont = false;
            this.txtClientCode.StylePriority.UseForeColor = false;
            this.txtClientCode.StylePriority.UsePadding = false;
            this.txtClientCode.StylePriority.UseTextAlignment = false;
            this.txtClientCode.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // ctxtPANNumber
            // 
            this.ctxtPANNumber.CanGrow = false;
            this.ctxtPANNumber.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ctxtPANNumber.ForeColor = Color.Black;
            this.ctxtPANNumber.LocationFloat = new DevExpress.Utils.PointFloat(8.166687F, 1.00005F);
            this.ctxtPANNumber.Name = "ctxtPANNumber";
            this.ctxtPANNumber.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ctxtPANNumber.SizeF = new SizeF(782.6666F, 22F);
            this.ctxtPANNumber.StylePriority.UseBackColor = false;
            this.ctxtPANNumber.StylePriority.UseFont = false;
            this.ctxtPANNumber.StylePriority.UseForeColor = false;
            this.ctxtPANNumber.StylePriority.UsePadding = false;
            this.ctxtPANNumber.StylePriority.UseTextAlignment = false;
            this.ctxtPANNumber.Text = "PAN Number";
            this.ctxtPANNumber.TextAlignment = TextAlignment.MiddleLeft;
            this.ctxtPANNumber.WordWrap = false;
            // 
            // Title
            // 
            this.Title.BackColor = Color.Silver;
            this.Title.Name = "Title";
            this.Title.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Expanded = false;
            this.PageFooter.HeightF = 2F;
            this.PageFooter.Name = "PageFooter";
            // 
            // pnsctpanno
            // 
            this.pnsctpanno.Description = "pnsctpanno";
            this.pnsctpanno.Name = "pnsctpanno";
            this.pnsctpanno.Visible = false;
            // 
            // pntCompanyName
            // 
            this.pntCompanyName.Description = "pntCompanyName";
            this.pntCompanyName.Name = "pntCompanyName";
            this.pntCompanyName.Visible = false;
            // 
            // pnpannumber
            // 
            this.pnpannumber.Description = "pnpannumber";
            this.pnpannumber.Name = "pnpannumber";
            this.pnpannumber.Visible = false;
            // 
            // pnBenAcc
            // 
            this.pnBenAcc.Description = "pnBenAcc";
            this.pnBenAcc.Name = "pnBenAcc";
            this.pnBenAcc.Visible = false;
            // 
            // pnbenOwnername
            // 
            this.pnbenOwnername.Description = "pnbenOwnername";
            this.pnbenOwnername.Name = "pnbenOwnername";
            this.pnbenOwnername.Visible = false;
            // 
            // pntBenOwnerName
            // 
            this.pntBenOwnerName.Description = "pntBenOwnerName";
            this.pntBenOwnerName.Name = "pntBenOwnerName";
            this.pntBenOwnerName.Visible = false;
            // 
            // pntsignasguarantor
            // 
            this.pntsignasguarantor.Description = "pntsignasguarantor";
            this.pntsignasguarantor.Name = "pntsignasguarantor";
            this.pntsignasguarantor.Visible = false;
            // 
            // nCMITWNo
            // 
            this.nCMITWNo.Description = "nCMITWNo";
            this.nCMITWNo.Name = "nCMITWNo";
            this.nCMITWNo.Visible = false;
            // 
            // nCBoid
            // 
            this.nCBoid.Description = "nCBoid";
            this.nCBoid.Name = "nCBoid";
            this.nCBoid.Visible = false;
            // 
            // ntCBoid
            // 
            this.ntCBoid.Description = "ntCBoid";
            this.ntCBoid.Name = "ntCBoid";
            this.ntCBoid.Visible = false;
            // 
            // ntCPAN
            // 
            this.ntCPAN.Description = "ntCPAN";
            this.ntCPAN.Name = "ntCPAN";
            this.ntCPAN.Type = typeof(int);
            this.ntCPAN.ValueInfo = "0";
            this.ntCPAN.Visible = false;
            // 
            // ntcITWNO
            // 
            this.ntcITWNO.Description = "ntcITWNO";
            this.ntcITWNO.Name = "ntcITWNO";
            this.ntcITWNO.Type = typeof(int);
            this.ntcITWNO.ValueInfo = "0";
            this.ntcITWNO.Visible = false;
            // 
            // ntcDPid
            // 
            this.ntcDPid.Description = "ntcDPid";
            this.ntcDPid.Name = "ntcDPid";
            this.ntcDPid.Type = typeof(int);
            this.ntcDPid.ValueInfo = "0";
            this.ntcDPid.Visible = false;
            // 
            // ntcPerson1
            // 
            this.ntcPerson1.Description = "ntcPerson1";
            this.ntcPerson1.Name = "ntcPerson1";
            this.ntcPerson1.Type = typeof(int);
            this.ntcPerson1.ValueInfo = "0";
            this.ntcPerson1.Visible = false;
            // 
            // ncBidCount
            // 
            this.ncBidCount.Description = "ncBidCount";
            this.ncBidCount.Name = "ncBidCount";
            this.ncBidCount.Type = typeof(int);
            this.ncBidCount.ValueInfo = "0";
            this.ncBidCount.Visible = false;
            // 
            // ncMITWNOCount
            // 
            this.ncMITWNOCount.Description = "ncMITWNOCount";
            this.ncMITWNOCount.Name = "ncMITWNOCount";
            this.ncMITWNOCount.Type = typeof(int);
            this.ncMITWNOCount.ValueInfo = "0";
            this.ncMITWNOCount.Visible = false;
            // 
            // nCBoidCount
            // 
            this.nCBoidCount.Description = "nCBoidCount";
            this.nCBoidCount.Name = "nCBoidCount";
            this.nCBoidCount.Type = typeof(int);
            this.nCBoidCount.ValueInfo = "0";
            this.nCBoidCount.Visible = false;
            // 
            // nCPANCount
            // 
            this.nCPANCount.Description = "nCPANCount";
            this.nCPANCount.Name = "nCPANCount";
            this.nCPANCount.Type = typeof(int);
            this.nCPANCount.ValueInfo = "0";
            this.nCPANCount.Visible = false;
            // 
            // ncITWNOcount
            // 
            this.ncITWNOcount.Description = "ncITWNOcount";
            this.ncITWNOcount.Name = "ncITWNOcount";
            this.ncITWNOcount.Type = typeof(int);
            this.ncITWNOcount.ValueInfo = "0";
            this.ncITWNOcount.Visible = false;
            // 
            // nCDPidCount
            // 
            this.nCDPidCount.Description = "nCDPidCount";
            this.nCDPidCount.Name = "nCDPidCount";
            this.nCDPidCount.Type = typeof(int);
            this.nCDPidCount.ValueInfo = "0";
            this.nCDPidCount.Visible = false;
            // 
            // ncPerson1Count
            // 
            this.ncPerson1Count.Description = "ncPerson1Count";
            this.ncPerson1Count.Name = "ncPerson1Count";
            this.ncPerson1Count.Visible = false;
            // 
            // ncBenNomCount
            // 
            this.ncBenNomCount.Description = "ncBenNomCount";
            this.ncBenNomCount.Name = "ncBenNomCount";
            this.ncBenNomCount.Type = typeof(int);
            this.ncBenNomCount.ValueInfo = "0";
            this.ncBenNomCount.Visible = false;
            // 
            // pnKYCId
            // 
            this.pnKYCId.Description = "pnKYCId";
            this.pnKYCId.Name = "cclientcode";
            this.pnKYCId.Visible = false;
            // 
            // ntCBenNom
            // 
            this.ntCBenNom.Description = "ntCBenNom";
            this.ntCBenNom.Name = "ntCBenNom";
            this.ntCBenNom.Visible = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.ctxtPANNumber,
            this.txtClientCode,
            this.xrLabel200,
            this.xrLabel198,
            this.txtDPID2});
            this.GroupHeader1.HeightF = 61.4584F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // xrLabel1
            // 
            this.xrLabel1.BackColor = Color.Transparent;
            this.xrLabel1.BorderColor = SystemColors.ControlText;
            this.xrLabel1.Borders = BorderSide.All;
            this.xrLabel1.BorderWidth = 1F;
            this.xrLabel1.CanGrow = false;
            this.xrLabel1.Font = new Font("Times New Roman", 12F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel1.ForeColor = Color.Black;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(43.57532F, 34.29162F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(5, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new SizeF(503.3573F, 34.5417F);
            this.xrLabel1.StylePriority.UseBackColor = false;
            this.xrLabel1.StylePriority.UseBorderColor = false;
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseForeColor = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // ReKYC2_SingleProddoc
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1});
            this.Margins = new Margins(12, 14, 7, 155);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = PaperKind.A4;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.pnsctpanno,
            this.tcCompanyName,
            this.pntCompanyName,
            this.pnpannumber,
            this.pnBenAcc,
            this.pnbenOwnername,
            this.pntBenOwnerName,
            this.pntsignasguarantor,
            this.nCMITWNo,
            this.nCBoid,
            this.ntCBoid,
            this.ntCPAN,
            this.ntcITWNO,
            this.ntcDPid,
            this.ntcPerson1,
            this.ncBidCount,
            this.ncMITWNOCount,
            this.nCBoidCount,
            this.nCPANCount,
            this.ncITWNOcount,
            this.nCDPidCount,
            this.ncPerson1Count,
            this.ncBenNomCount,
            this.pnKYCId,
            this.ntCBenNom,
            this.pnShareSegment});
            this.StyleSheet.AddRange(new XRControlStyle[] {
            this.Title});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private XRControlStyle Title;
        private PageFooterBand PageFooter;

        private DevExpress.XtraReports.Parameters.Parameter pnsctpanno;
        /// <summary>
        /// Public so the value written by the data handler can be read outside the class;
        /// ctxtCompanyName shows it through the ?tcCompanyName expression binding.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter tcCompanyName;
        private DevExpress.XtraReports.Parameters.Parameter pntCompanyName;
        private DevExpress.XtraReports.Parameters.Parameter pnpannumber;
        private DevExpress.XtraReports.Parameters.Parameter pnBenAcc;
        private DevExpress.XtraReports.Parameters.Parameter pnbenOwnername;
        private DevExpress.XtraReports.Parameters.Parameter pntBenOwnerName;
        private DevExpress.XtraReports.Parameters.Parameter pntsignasguarantor;
        private DevExpress.XtraReports.Parameters.Parameter nCMITWNo;
        private DevExpress.XtraReports.Parameters.Parameter nCBoid;
        private DevExpress.XtraReports.Parameters.Parameter ntCBoid;
        private DevExpress.XtraReports.Parameters.Parameter ntCPAN;
        private DevExpress.XtraReports.Parameters.Parameter ntcITWNO;
        private DevExpress.XtraReports.Parameters.Parameter ntcDPid;
        private DevExpress.XtraReports.Parameters.Parameter ntcPerson1;
        private DevExpress.XtraReports.Parameters.Parameter ncBidCount;
        private DevExpress.XtraReports.Parameters.Parameter ncMITWNOCount;
        private DevExpress.XtraReports.Parameters.Parameter nCBoidCount;
        private DevExpress.XtraReports.Parameters.Parameter nCPANCount;
        private DevExpress.XtraReports.Parameters.Parameter ncITWNOcount;
        private DevExpress.XtraReports.Parameters.Parameter nCDPidCount;
        private DevExpress.XtraReports.Parameters.Parameter ncPerson1Count;
        private DevExpress.XtraReports.Parameters.Parameter ncBenNomCount;
        private DevExpress.XtraReports.Parameters.Parameter ntCBenNom;
        /// <summary>
        /// Shown or hidden at data time according to lbcvkLRA.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel118;
        /// <summary>
        /// Receives the proof image as a URL, or as a rotated bitmap for JPG files.
        /// </summary>
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel1;
        public XRLabel ctxtPANNumber;
        public XRLabel txtClientCode;
        private DevExpress.XtraReports.Parameters.Parameter pnShareSegment;
        public XRLabel xrLabel198;
        public XRLabel txtDPID2;
        public XRLabel xrLabel200;
        /// <summary>
        /// Registered under the parameter name "cclientcode", which the client code label's
        /// expression binding reads, so its value must be supplied under that name.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter pnKYCId;
        public DevExpress.XtraReports.UI.XRLabel ctxtCompanyName;
        private XRTable xrTable2;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell5;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell10;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell12;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell14;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell15;
        /// <summary>
        /// Holds the logo from resources until the data handler loads the image from the stream.
        /// </summary>
        private XRPictureBox ImageStreampictureBox;
    }
}
