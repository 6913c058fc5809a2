using SolvoRa.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;

namespace ZendaDor.Reports
{
    public class ReKYC_ECN : ReportBase
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.Parameters.Parameter gcArea;
        private DevExpress.XtraReports.UI.XRControlStyle DetailData;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.Parameters.Parameter gcAdd1;
        private DevExpress.XtraReports.Parameters.Parameter gnYear;
        private DevExpress.XtraReports.Parameters.Parameter gcPostDat;
        private DevExpress.XtraReports.Parameters.Parameter gcInvoiceNo;
        private DevExpress.XtraReports.Parameters.Parameter gbKYC;
        private DevExpress.XtraReports.Parameters.Parameter gbSharePrice;
        private DevExpress.XtraReports.Parameters.Parameter gbEcommerce;
        private DevExpress.XtraReports.Parameters.Parameter gcCreateUserName;
        private DevExpress.XtraReports.Parameters.Parameter gcAdd2;
        private DevExpress.XtraReports.Parameters.Parameter gcAdd3;
        private DevExpress.XtraReports.Parameters.Parameter gcWorkTele;
        private DevExpress.XtraReports.Parameters.Parameter gcPostal;
        private DevExpress.XtraReports.Parameters.Parameter gcResTel;
        private DevExpress.XtraReports.Parameters.Parameter gcMarital;
        private DevExpress.XtraReports.Parameters.Parameter gcFax;
        private DevExpress.XtraReports.Parameters.Parameter gcMobile;
        private DevExpress.XtraReports.Parameters.Parameter gcDepositNo;
        private DevExpress.XtraReports.Parameters.Parameter gcMarketResident;
        private DevExpress.XtraReports.Parameters.Parameter gcIntClient;
        private DevExpress.XtraReports.Parameters.Parameter gcIntrmCode;
        private DevExpress.XtraReports.Parameters.Parameter gcFScountry;
        private DevExpress.XtraReports.Parameters.Parameter empCode;
        private DevExpress.XtraReports.UI.XRPictureBox picLogo;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLabel lblHeaderLine2;
        private DevExpress.XtraReports.UI.XRLabel lblHeaderLine1;
        private DevExpress.XtraReports.UI.XRLabel lblHeaderBar;
        private DevExpress.XtraReports.UI.XRLabel lblHeaderTitle;
        private DevExpress.XtraReports.UI.XRLabel lblItem1;
        private DevExpress.XtraReports.UI.XRLabel lblSubject;
        private DevExpress.XtraReports.UI.XRLabel lblPlanSuffix;
        private DevExpress.XtraReports.UI.XRLabel lblPlanName;
        private DevExpress.XtraReports.UI.XRLabel lblSalutation;
        private DevExpress.XtraReports.UI.XRLabel lblIntro;
        private DevExpress.XtraReports.UI.XRLabel lblCompanyName;
        private DevExpress.XtraReports.UI.XRLabel lblTo;
        private DevExpress.XtraReports.UI.XRLabel lblCompanyReg;
        private DevExpress.XtraReports.UI.XRLabel lblAddressLine;
        private DevExpress.XtraReports.UI.XRLabel lblCompanyAddress;
        private DevExpress.XtraReports.UI.XRLabel lblRecipient;
        private DevExpress.XtraReports.UI.XRLabel lblRecipientReg;
        private DevExpress.XtraReports.UI.XRLabel lblClosingDate;
        private DevExpress.XtraReports.UI.XRLabel lblRecipientExtra;
        private DevExpress.XtraReports.UI.XRLabel lblItem3;
        private DevExpress.XtraReports.UI.XRLabel lblItem2;
        private DevExpress.XtraReports.UI.XRLabel lblItem5;
        private DevExpress.XtraReports.UI.XRLabel lblItem4;
        private DevExpress.XtraReports.UI.XRLabel lblDisclaimer;
        private DevExpress.XtraReports.UI.XRLabel lblAuthorisation;
        private DevExpress.XtraReports.UI.XRLabel lblItem7;
        private DevExpress.XtraReports.UI.XRLabel lblItem6;
        private DevExpress.XtraReports.UI.XRLabel lblItem5Value;
        private DevExpress.XtraReports.UI.XRLabel lblItem5Detail;
        private DevExpress.XtraReports.UI.XRLabel lblItem5Suffix;
        private DevExpress.XtraReports.UI.XRLabel lblAcreageCaption;
        private DevExpress.XtraReports.UI.XRLabel lblAcreage;
        private DevExpress.XtraReports.UI.XRLabel lblValidToCaption1;
        private DevExpress.XtraReports.UI.XRLabel lblHeightCaption1;
        private DevExpress.XtraReports.UI.XRLabel lblDate1;
        private DevExpress.XtraReports.UI.XRLabel lblAddressDetail;
        private DevExpress.XtraReports.UI.XRLabel lblClientEmail;
        private DevExpress.XtraReports.UI.XRLabel lblClientEmailCaption;
        private DevExpress.XtraReports.UI.XRLabel lblPostal;
        private DevExpress.XtraReports.UI.XRLabel lblPostalCaption;
        private DevExpress.XtraReports.UI.XRLabel lblResidentialAddress;
        private DevExpress.XtraReports.UI.XRLabel lblResidentialAddressCaption;
        private DevExpress.XtraReports.UI.XRLabel lblCompanyEmail;
        private DevExpress.XtraReports.UI.XRLabel lblCompanyEmailCaption;
        private DevExpress.XtraReports.UI.XRLabel lblSerialLettersCaption;
        private DevExpress.XtraReports.UI.XRLabel lblSerialLetters;
        private DevExpress.XtraReports.UI.XRLabel lblUpliftment;
        private DevExpress.XtraReports.UI.XRLabel lblDate2;
        private DevExpress.XtraReports.UI.XRLabel lblHeightCaption2;
        private DevExpress.XtraReports.UI.XRLabel lblValidToCaption2;
        private DevExpress.XtraReports.UI.XRLabel lblAddressRestricted;
        private DevExpress.XtraReports.UI.XRLabel lblAddressRestrictedCaption;
        private DevExpress.XtraReports.UI.XRShape shpBullet7;
        private DevExpress.XtraReports.UI.XRShape shpBullet6;
        private DevExpress.XtraReports.UI.XRShape shpBullet5;
        private DevExpress.XtraReports.UI.XRShape shpBullet4;
        private DevExpress.XtraReports.UI.XRShape shpBullet3;
        private DevExpress.XtraReports.UI.XRShape shpBullet2;
        private DevExpress.XtraReports.UI.XRShape shpBullet1;
        private DevExpress.XtraReports.UI.XRLabel lblNote1;
        private DevExpress.XtraReports.UI.XRPictureBox picSignature2;
        private DevExpress.XtraReports.UI.XRPictureBox picSignature1;
        private DevExpress.XtraReports.UI.XRLabel lblNote3Right;
        private DevExpress.XtraReports.UI.XRLabel lblNote6;
        private DevExpress.XtraReports.UI.XRLabel lblNote5;
        private DevExpress.XtraReports.UI.XRLabel lblNote4;
        private DevExpress.XtraReports.UI.XRLabel lblNote3;
        private DevExpress.XtraReports.UI.XRLabel lblNote2;
        private DevExpress.XtraReports.UI.XRLabel lblFooterNote;
        private DevExpress.XtraReports.UI.XRLabel lblFooterBar;

        System.IO.MemoryStream saTreaty = null;
        string cmpDet = "";
        string cltDet = "";
        bool tmpBlank = false;
        private System.ComponentModel.IContainer components = null;

        public ReKYC_ECN(string tcClientdetails, string lcConpanydetails, System.IO.MemoryStream _str, bool tbBlank)
        {
            InitializeComponent();
            base.RequestParameters = false;

            saTreaty = _str;
            tmpBlank = tbBlank;
            cmpDet = lcConpanydetails;
            cltDet = tcClientdetails;

            this.DataSourceDemanded += lpInvioce_DataSourceDemanded;

        }

        public void ExportPdf(string FileName)
        {
            base.ExportToPdf(FileName);
        }

        void lpInvioce_DataSourceDemanded(object sender, EventArgs e)
        {
            if (tmpBlank == false)
            {
                string[] partsc = cltDet.Split('~');
                if (partsc.Length > 0)
                {
                    lblResidentialAddress.Text = partsc[0];
                    lblPlanName.Text = lblCompanyEmail.Text = partsc[1];
                    lblClientEmail.Text = partsc[2];
                    lblAddressDetail.Text = partsc[3];
                    lblAcreage.Text = partsc[4];
                    lblPostal.Text = partsc[5];
                    lblItem5Value.Text = partsc[6];
                    lblSerialLetters.Text = partsc[7];
                    lblAddressRestricted.Text = partsc[8];
                }
                if (!string.IsNullOrWhiteSpace(cmpDet))
                {
                    picLogo.Image = System.Drawing.Image.FromStream(saTreaty);
                    picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                }
                if (!string.IsNullOrWhiteSpace(cmpDet))
                {
                string[] parts = cmpDet.Split(new[] { "~" }, StringSplitOptions.None);
                lblCompanyName.Text = parts[0];
                lblSubject.Text = "Page 1 of " + parts[0];
                lblCompanyReg.Text = parts[1] + " Reg No:" + parts[2];
                lblCompanyAddress.Text = parts[3];
                }
                lblDate1.Text = lblDate2.Text = (DateTime.Now.ToString("dd-MMM-yyyy"));


            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReKYC_ECN));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.picLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.gcArea = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcAdd1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.gnYear = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcPostDat = new DevExpress.XtraReports.Parameters.Parameter();
            this.DetailData = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.gcInvoiceNo = new DevExpress.XtraReports.Parameters.Parameter();
            this.gbKYC = new DevExpress.XtraReports.Parameters.Parameter();
            this.gbSharePrice = new DevExpress.XtraReports.Parameters.Parameter();
            this.gbEcommerce = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcCreateUserName = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcAdd2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcAdd3 = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcWorkTele = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcPostal = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcResTel = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcMarital = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcFax = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcMobile = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcDepositNo = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcMarketResident = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcIntClient = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcIntrmCode = new DevExpress.XtraReports.Parameters.Parameter();
            this.gcFScountry = new DevExpress.XtraReports.Parameters.Parameter();
            this.empCode = new DevExpress.XtraReports.Parameters.Parameter();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblNote3Right = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote1 = new DevExpress.XtraReports.UI.XRLabel();
            this.picSignature2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.picSignature1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.shpBullet7 = new DevExpress.XtraReports.UI.XRShape();
            this.shpBullet6 = new DevExpress.XtraReports.UI.XRShape();
            this.shpBullet5 = new DevExpress.XtraReports.UI.XRShape();
            this.shpBullet4 = new DevExpress.XtraReports.UI.XRShape();
            this.shpBullet3 = new DevExpress.XtraReports.UI.XRShape();
            this.shpBullet2 = new DevExpress.XtraReports.UI.XRShape();
            this.shpBullet1 = new DevExpress.XtraReports.UI.XRShape();
            this.lblUpliftment = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDate2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeightCaption2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblValidToCaption2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAddressRestricted = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAddressRestrictedCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSerialLettersCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSerialLetters = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAcreageCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAcreage = new DevExpress.XtraReports.UI.XRLabel();
            this.lblValidToCaption1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeightCaption1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDate1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAddressDetail = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClientEmail = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClientEmailCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPostal = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPostalCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblResidentialAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.lblResidentialAddressCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyEmail = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyEmailCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDisclaimer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAuthorisation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem7 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem5Value = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem5Detail = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem5Suffix = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItem1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSubject = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPlanSuffix = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPlanName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSalutation = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIntro = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTo = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyReg = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAddressLine = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRecipient = new DevExpress.XtraReports.UI.XRLabel();
            this.lblClosingDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRecipientExtra = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRecipientReg = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblHeaderBar = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeaderTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeaderLine2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHeaderLine1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFooterBar = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFooterNote = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.Detail.Expanded = false;
            this.Detail.HeightF = 0f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.Visible = false;

            this.TopMargin.HeightF = 7F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.BottomMargin.HeightF = 14F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

            this.PageHeader.HeightF = 4.166667F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportFooter;
            this.picLogo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.picLogo.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 9.00001F);
            this.picLogo.Name = "xrPictureBox1";
            this.picLogo.SizeF = new System.Drawing.SizeF(103.4325F, 51.04168F);
            this.picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.picLogo.StylePriority.UseBorders = false;

            this.gcArea.Description = "gcArea";
            this.gcArea.Name = "gcArea";
            this.gcArea.Visible = false;

            this.gcAdd1.Description = "gcAdd1";
            this.gcAdd1.Name = "gcAdd1";
            this.gcAdd1.Visible = false;

            this.gnYear.Description = "gnYear";
            this.gnYear.Name = "gnYear";
            this.gnYear.Visible = false;

            this.gcPostDat.Description = "gcPostDat";
            this.gcPostDat.Name = "gcPostDat";
            this.gcPostDat.Visible = false;

            this.DetailData.BackColor = System.Drawing.Color.Silver;
            this.DetailData.Name = "DetailData";
            this.DetailData.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);

            this.PageFooter.HeightF = 0f;
            this.PageFooter.Name = "PageFooter";

            this.gcInvoiceNo.Description = "gcInvoiceNo";
            this.gcInvoiceNo.Name = "gcInvoiceNo";
            this.gcInvoiceNo.Visible = false;

            this.gbKYC.Description = "gbKYC";
            this.gbKYC.Name = "gbKYC";
            this.gbKYC.Visible = false;

            this.gbSharePrice.Description = "gbSharePrice";
            this.gbSharePrice.Name = "gbSharePrice";
            this.gbSharePrice.Visible = false;

            this.gbEcommerce.Description = "gbEcommerce";
            this.gbEcommerce.Name = "gbEcommerce";
            this.gbEcommerce.Visible = false;

            this.gcCreateUserName.Description = "gcCreateUserName";
            this.gcCreateUserName.Name = "gcCreateUserName";
            this.gcCreateUserName.Visible = false;

            this.gcAdd2.Description = "gcAdd2";
            this.gcAdd2.Name = "gcAdd2";
            this.gcAdd2.Visible = false;
            this.gcAdd3.Description = "gcAdd3";
            this.gcAdd3.Name = "gcAdd3";
            this.gcAdd3.Visible = false;

            this.gcWorkTele.Description = "gcWorkTele";
            this.gcWorkTele.Name = "gcWorkTele";
            this.gcWorkTele.Type = typeof(int);
            this.gcWorkTele.ValueInfo = "0";
            this.gcWorkTele.Visible = false;

            this.gcPostal.Description = "gcPostal";
            this.gcPostal.Name = "gcPostal";
            this.gcPostal.Type = typeof(int);
            this.gcPostal.ValueInfo = "0";
            this.gcPostal.Visible = false;

            this.gcResTel.Description = "gcResTel";
            this.gcResTel.Name = "gcResTel";
            this.gcResTel.Type = typeof(int);
            this.gcResTel.ValueInfo = "0";
            this.gcResTel.Visible = false;

            this.gcMarital.Description = "gcMarital";
            this.gcMarital.Name = "gcMarital";
            this.gcMarital.Type = typeof(short);
            this.gcMarital.ValueInfo = "0";
            this.gcMarital.Visible = false;

            this.gcFax.Description = "gcFax";
            this.gcFax.Name = "gcFax";
            this.gcFax.Type = typeof(int);
            this.gcFax.ValueInfo = "0";
            this.gcFax.Visible = false;

            this.gcMobile.Description = "gcMobile";
            this.gcMobile.Name = "gcMobile";
            this.gcMobile.Type = typeof(int);
            this.gcMobile.ValueInfo = "0";
            this.gcMobile.Visible = false;

            this.gcDepositNo.Description = "gcDepositNo";
            this.gcDepositNo.Name = "gcDepositNo";
            this.gcDepositNo.Type = typeof(int);
            this.gcDepositNo.ValueInfo = "0";
            this.gcDepositNo.Visible = false;

            this.gcMarketResident.Description = "gcMarketResident";
            this.gcMarketResident.Name = "gcMarketResident";
            this.gcMarketResident.Type = typeof(int);
            this.gcMarketResident.ValueInfo = "0";
            this.gcMarketResident.Visible = false;

            this.gcIntClient.Description = "gcIntClient";
            this.gcIntClient.Name = "gcIntClient";
            this.gcIntClient.Visible = false;

            this.gcIntrmCode.Description = "gcIntrmCode";
            this.gcIntrmCode.Name = "gcIntrmCode";
            this.gcIntrmCode.Visible = false;

            this.gcFScountry.Description = "gcFScountry";
            this.gcFScountry.Name = "gcFScountry";
            this.gcFScountry.Visible = false;

            this.empCode.Description = "empCode";
            this.empCode.Name = "empCode";
            this.empCode.Visible = false;
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFooterNote,this.lblFooterBar,
            this.lblNote3Right,this.lblNote6,this.lblNote5,this.lblNote4,this.lblNote3,
            this.lblNote2,this.lblNote1,
            this.picSignature2,this.picSignature1,this.shpBullet7,this.shpBullet6,
            this.shpBullet5,this.shpBullet4,this.shpBullet3,this.shpBullet2,this.shpBullet1,
            this.lblUpliftment,this.lblDate2,this.lblHeightCaption2,this.lblValidToCaption2,
            this.lblAddressRestricted,this.lblAddressRestrictedCaption,this.lblSerialLettersCaption,this.lblSerialLetters,
            this.lblAcreageCaption, this.lblAcreage,this.lblValidToCaption1, this.lblHeightCaption1,
            this.lblDate1, this.lblAddressDetail,this.lblClientEmail, this.lblClientEmailCaption,
            this.lblPostal, this.lblPostalCaption,this.lblResidentialAddress, this.lblResidentialAddressCaption,
            this.lblCompanyEmail, this.lblCompanyEmailCaption,this.lblDisclaimer,this.lblAuthorisation,
            this.lblItem7, this.lblItem6,this.lblItem5Value, this.lblItem5Detail,
            this.lblItem5Suffix, this.lblItem5,this.lblItem4, this.lblItem3, this.lblItem2,
            this.lblItem1, this.lblSubject,this.lblPlanSuffix, this.lblPlanName,this.lblSalutation, this.lblIntro,
            this.lblCompanyName, this.lblTo, this.lblCompanyReg, this.lblAddressLine, this.lblCompanyAddress, this.lblRecipient,
            this.lblClosingDate, this.lblRecipientExtra, this.lblRecipientReg});
            this.GroupHeader1.HeightF = 884.3746F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.lblNote3Right.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote3Right.LocationFloat = new DevExpress.Utils.PointFloat(451.4167F, 737.7499F);
            this.lblNote3Right.Name = "xrLabel37";
            this.lblNote3Right.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote3Right.SizeF = new System.Drawing.SizeF(255.25F, 18F);
            this.lblNote3Right.StylePriority.UseFont = false;
            this.lblNote3Right.StylePriority.UseTextAlignment = false;
            this.lblNote3Right.Text = "xrLabel37";
            this.lblNote3Right.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblNote6.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote6.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 800.25F);
            this.lblNote6.Name = "xrLabel31";
            this.lblNote6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote6.SizeF = new System.Drawing.SizeF(781.0416F, 17.99994F);
            this.lblNote6.StylePriority.UseFont = false;
            this.lblNote6.StylePriority.UseTextAlignment = false;
            this.lblNote6.Text = "xrLabel36";
            this.lblNote6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblNote5.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote5.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 780.125F);
            this.lblNote5.Name = "xrLabel30";
            this.lblNote5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote5.SizeF = new System.Drawing.SizeF(781.0416F, 17.99994F);
            this.lblNote5.StylePriority.UseFont = false;
            this.lblNote5.StylePriority.UseTextAlignment = false;
            this.lblNote5.Text = "xrLabel30";
            this.lblNote5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblNote4.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote4.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 758.9583F);
            this.lblNote4.Name = "xrLabel29";
            this.lblNote4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote4.SizeF = new System.Drawing.SizeF(781.0416F, 18F);
            this.lblNote4.StylePriority.UseFont = false;
            this.lblNote4.StylePriority.UseTextAlignment = false;
            this.lblNote4.Text = "xrLabel29";
            this.lblNote4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblNote3.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote3.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 737.75F);
            this.lblNote3.Name = "xrLabel28";
            this.lblNote3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote3.SizeF = new System.Drawing.SizeF(436.3333F, 17.99994F);
            this.lblNote3.StylePriority.UseFont = false;
            this.lblNote3.StylePriority.UseTextAlignment = false;
            this.lblNote3.Text = "xrLabel28";
            this.lblNote3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblNote2.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote2.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 717.5833F);
            this.lblNote2.Name = "xrLabel23";
            this.lblNote2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote2.SizeF = new System.Drawing.SizeF(781.0416F, 18F);
            this.lblNote2.StylePriority.UseFont = false;
            this.lblNote2.StylePriority.UseTextAlignment = false;
            this.lblNote2.Text = "xrLabel23";
            this.lblNote2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblNote1.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote1.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 696.375F);
            this.lblNote1.Name = "xrLabel21";
            this.lblNote1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote1.SizeF = new System.Drawing.SizeF(781.0416F, 18F);
            this.lblNote1.StylePriority.UseFont = false;
            this.lblNote1.StylePriority.UseTextAlignment = false;
            this.lblNote1.Text = "xrLabel21";
            this.lblNote1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.picSignature2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.picSignature2.LocationFloat = new DevExpress.Utils.PointFloat(107.4583F, 617.0416F);
            this.picSignature2.Name = "xrPictureBox7";
            this.picSignature2.SizeF = new System.Drawing.SizeF(243.6665F, 38.54175F);
            this.picSignature2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.picSignature2.StylePriority.UseBorders = false;
            this.picSignature1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.picSignature1.LocationFloat = new DevExpress.Utils.PointFloat(107.4583F, 530.0001F);
            this.picSignature1.Name = "xrPictureBox6";
            this.picSignature1.SizeF = new System.Drawing.SizeF(243.6665F, 38.54163F);
            this.picSignature1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.picSignature1.StylePriority.UseBorders = false;
            this.shpBullet7.FillColor = System.Drawing.Color.Black;
            this.shpBullet7.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 356.25F);
            this.shpBullet7.Name = "xrShape5";
            this.shpBullet7.SizeF = new System.Drawing.SizeF(10F, 9.999939F);
            this.shpBullet6.FillColor = System.Drawing.Color.Black;
            this.shpBullet6.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 339.5417F);
            this.shpBullet6.Name = "xrShape7";
            this.shpBullet6.SizeF = new System.Drawing.SizeF(10F, 10F);
            this.shpBullet5.FillColor = System.Drawing.Color.Black;
            this.shpBullet5.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 305.375F);
            this.shpBullet5.Name = "xrShape8";
            this.shpBullet5.SizeF = new System.Drawing.SizeF(10F, 9.999969F);
            this.shpBullet4.FillColor = System.Drawing.Color.Black;
            this.shpBullet4.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 284.8333F);
            this.shpBullet4.Name = "xrShape9";
            this.shpBullet4.SizeF = new System.Drawing.SizeF(10F, 10F);
            this.shpBullet3.FillColor = System.Drawing.Color.Black;
            this.shpBullet3.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 251.5F);
            this.shpBullet3.Name = "xrShape10";
            this.shpBullet3.SizeF = new System.Drawing.SizeF(10F, 9.999969F);
            this.shpBullet2.FillColor = System.Drawing.Color.Black;
            this.shpBullet2.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 231.7083F);
            this.shpBullet2.Name = "xrShape11";
            this.shpBullet2.SizeF = new System.Drawing.SizeF(10F, 9.999969F);
            this.shpBullet1.FillColor = System.Drawing.Color.Black;
            this.shpBullet1.LocationFloat = new DevExpress.Utils.PointFloat(18.08333F, 196.0417F);
            this.shpBullet1.Name = "xrShape12";
            this.shpBullet1.SizeF = new System.Drawing.SizeF(10F, 10F);
            this.lblUpliftment.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftment.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 675.0833F);
            this.lblUpliftment.Name = "xrLabel13";
            this.lblUpliftment.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUpliftment.SizeF = new System.Drawing.SizeF(777.7081F, 18F);
            this.lblUpliftment.StylePriority.UseFont = false;
            this.lblUpliftment.StylePriority.UseTextAlignment = false;
            this.lblUpliftment.Text = "Upliftment Of Restriction (Purchase Shares)";
            this.lblUpliftment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblDate2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblDate2.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate2.LocationFloat = new DevExpress.Utils.PointFloat(425.4166F, 637.5834F);
            this.lblDate2.Name = "xrLabel45";
            this.lblDate2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate2.SizeF = new System.Drawing.SizeF(125F, 18F);
            this.lblDate2.StylePriority.UseBorders = false;
            this.lblDate2.StylePriority.UseFont = false;
            this.lblDate2.StylePriority.UseTextAlignment = false;
            this.lblDate2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblHeightCaption2.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightCaption2.LocationFloat = new DevExpress.Utils.PointFloat(360F, 637.5834F);
            this.lblHeightCaption2.Name = "xrLabel18";
            this.lblHeightCaption2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeightCaption2.SizeF = new System.Drawing.SizeF(60.41663F, 18F);
            this.lblHeightCaption2.StylePriority.UseFont = false;
            this.lblHeightCaption2.StylePriority.UseTextAlignment = false;
            this.lblHeightCaption2.Text = "Height :";
            this.lblHeightCaption2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblValidToCaption2.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidToCaption2.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 637.5834F);
            this.lblValidToCaption2.Name = "xrLabel42";
            this.lblValidToCaption2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblValidToCaption2.SizeF = new System.Drawing.SizeF(84.37497F, 18F);
            this.lblValidToCaption2.StylePriority.UseFont = false;
            this.lblValidToCaption2.StylePriority.UseTextAlignment = false;
            this.lblValidToCaption2.Text = "Valid to date:";
            this.lblValidToCaption2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblAddressRestricted.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblAddressRestricted.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressRestricted.LocationFloat = new DevExpress.Utils.PointFloat(360F, 595.5F);
            this.lblAddressRestricted.Name = "xrLabel44";
            this.lblAddressRestricted.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAddressRestricted.SizeF = new System.Drawing.SizeF(437.1664F, 18F);
            this.lblAddressRestricted.StylePriority.UseBorders = false;
            this.lblAddressRestricted.StylePriority.UseFont = false;
            this.lblAddressRestricted.StylePriority.UseTextAlignment = false;
            this.lblAddressRestricted.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblAddressRestrictedCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressRestrictedCaption.LocationFloat = new DevExpress.Utils.PointFloat(16.125F, 595.5F);
            this.lblAddressRestrictedCaption.Name = "xrLabel43";
            this.lblAddressRestrictedCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAddressRestrictedCaption.SizeF = new System.Drawing.SizeF(334.9998F, 18F);
            this.lblAddressRestrictedCaption.StylePriority.UseFont = false;
            this.lblAddressRestrictedCaption.StylePriority.UseTextAlignment = false;
            this.lblAddressRestrictedCaption.Text = "Address Restricted:";
            this.lblAddressRestrictedCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblSerialLettersCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialLettersCaption.LocationFloat = new DevExpress.Utils.PointFloat(16.125F, 573.7917F);
            this.lblSerialLettersCaption.Name = "xrLabel40";
            this.lblSerialLettersCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSerialLettersCaption.SizeF = new System.Drawing.SizeF(305F, 18F);
            this.lblSerialLettersCaption.StylePriority.UseFont = false;
            this.lblSerialLettersCaption.StylePriority.UseTextAlignment = false;
            this.lblSerialLettersCaption.Text = "Available seria letter(s)";
            this.lblSerialLettersCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblSerialLetters.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblSerialLetters.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialLetters.LocationFloat = new DevExpress.Utils.PointFloat(360F, 573.7917F);
            this.lblSerialLetters.Name = "xrLabel41";
            this.lblSerialLetters.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSerialLetters.SizeF = new System.Drawing.SizeF(436.1249F, 18F);
            this.lblSerialLetters.StylePriority.UseBorders = false;
            this.lblSerialLetters.StylePriority.UseFont = false;
            this.lblSerialLetters.StylePriority.UseTextAlignment = false;
            this.lblSerialLetters.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblAcreageCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcreageCaption.LocationFloat = new DevExpress.Utils.PointFloat(558.7084F, 546.6667F);
            this.lblAcreageCaption.Name = "xrLabel39";
            this.lblAcreageCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAcreageCaption.SizeF = new System.Drawing.SizeF(60.41663F, 18F);
            this.lblAcreageCaption.StylePriority.UseFont = false;
            this.lblAcreageCaption.StylePriority.UseTextAlignment = false;
            this.lblAcreageCaption.Text = "Acreage";
            this.lblAcreageCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblAcreage.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblAcreage.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcreage.LocationFloat = new DevExpress.Utils.PointFloat(624.125F, 546.6667F);
            this.lblAcreage.Name = "xrLabel25";
            this.lblAcreage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAcreage.SizeF = new System.Drawing.SizeF(172F, 18F);
            this.lblAcreage.StylePriority.UseBorders = false;
            this.lblAcreage.StylePriority.UseFont = false;
            this.lblAcreage.StylePriority.UseTextAlignment = false;
            this.lblAcreage.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblValidToCaption1.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidToCaption1.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 546.6667F);
            this.lblValidToCaption1.Name = "xrLabel1";
            this.lblValidToCaption1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblValidToCaption1.SizeF = new System.Drawing.SizeF(84.37497F, 18F);
            this.lblValidToCaption1.StylePriority.UseFont = false;
            this.lblValidToCaption1.StylePriority.UseTextAlignment = false;
            this.lblValidToCaption1.Text = "Valid to date:";
            this.lblValidToCaption1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblHeightCaption1.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightCaption1.LocationFloat = new DevExpress.Utils.PointFloat(360F, 546.6667F);
            this.lblHeightCaption1.Name = "xrLabel38";
            this.lblHeightCaption1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeightCaption1.SizeF = new System.Drawing.SizeF(60.41663F, 18F);

            this.lblHeightCaption1.StylePriority.UseFont = false;
            this.lblHeightCaption1.StylePriority.UseTextAlignment = false;
            this.lblHeightCaption1.Text = "Height :";
            this.lblHeightCaption1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblDate1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblDate1.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.lblDate1.LocationFloat = new DevExpress.Utils.PointFloat(425.4166F, 546.6667F);
            this.lblDate1.Name = "xrLabel35";
            this.lblDate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate1.SizeF = new System.Drawing.SizeF(125F, 18F);
            this.lblDate1.StylePriority.UseBorders = false;
            this.lblDate1.StylePriority.UseFont = false;
            this.lblDate1.StylePriority.UseTextAlignment = false;
            this.lblDate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblAddressDetail.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblAddressDetail.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressDetail.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 506.125F);
            this.lblAddressDetail.Name = "xrLabel34";
            this.lblAddressDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAddressDetail.SizeF = new System.Drawing.SizeF(781.0416F, 18F);
            this.lblAddressDetail.StylePriority.UseBorders = false;
            this.lblAddressDetail.StylePriority.UseFont = false;
            this.lblAddressDetail.StylePriority.UseTextAlignment = false;
            this.lblAddressDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblClientEmail.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblClientEmail.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientEmail.LocationFloat = new DevExpress.Utils.PointFloat(133.5833F, 484.875F);
            this.lblClientEmail.Name = "xrLabel33";
            this.lblClientEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblClientEmail.SizeF = new System.Drawing.SizeF(660.5416F, 18F);
            this.lblClientEmail.StylePriority.UseBorders = false;
            this.lblClientEmail.StylePriority.UseFont = false;
            this.lblClientEmail.StylePriority.UseTextAlignment = false;
            this.lblClientEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblClientEmailCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientEmailCaption.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 484.875F);
            this.lblClientEmailCaption.Name = "xrLabel32";
            this.lblClientEmailCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblClientEmailCaption.SizeF = new System.Drawing.SizeF(110.4166F, 18F);
            this.lblClientEmailCaption.StylePriority.UseFont = false;
            this.lblClientEmailCaption.StylePriority.UseTextAlignment = false;
            this.lblClientEmailCaption.Text = "Client email address:";
            this.lblClientEmailCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblPostal.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPostal.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostal.LocationFloat = new DevExpress.Utils.PointFloat(620.9999F, 464.8333F);
            this.lblPostal.Name = "xrLabel53";
            this.lblPostal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPostal.SizeF = new System.Drawing.SizeF(172F, 18F);
            this.lblPostal.StylePriority.UseBorders = false;
            this.lblPostal.StylePriority.UseFont = false;
            this.lblPostal.StylePriority.UseTextAlignment = false;
            this.lblPostal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblPostalCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostalCaption.LocationFloat = new DevExpress.Utils.PointFloat(555.5833F, 464.8333F);
            this.lblPostalCaption.Name = "xrLabel37";
            this.lblPostalCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPostalCaption.SizeF = new System.Drawing.SizeF(60.41663F, 18F);
            this.lblPostalCaption.StylePriority.UseFont = false;
            this.lblPostalCaption.StylePriority.UseTextAlignment = false;
            this.lblPostalCaption.Text = "Postal:";
            this.lblPostalCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblResidentialAddress.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblResidentialAddress.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentialAddress.LocationFloat = new DevExpress.Utils.PointFloat(133.5833F, 464.8333F);
            this.lblResidentialAddress.Name = "xrLabel41";
            this.lblResidentialAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblResidentialAddress.SizeF = new System.Drawing.SizeF(408.6248F, 18F);
            this.lblResidentialAddress.StylePriority.UseBorders = false;
            this.lblResidentialAddress.StylePriority.UseFont = false;
            this.lblResidentialAddress.StylePriority.UseTextAlignment = false;
            this.lblResidentialAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblResidentialAddressCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResidentialAddressCaption.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 464.8333F);
            this.lblResidentialAddressCaption.Name = "xrLabel40";
            this.lblResidentialAddressCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblResidentialAddressCaption.SizeF = new System.Drawing.SizeF(113F, 18F);
            this.lblResidentialAddressCaption.StylePriority.UseFont = false;
            this.lblResidentialAddressCaption.StylePriority.UseTextAlignment = false;
            this.lblResidentialAddressCaption.Text = "Residential Address:";
            this.lblResidentialAddressCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblCompanyEmail.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblCompanyEmail.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyEmail.LocationFloat = new DevExpress.Utils.PointFloat(132.4583F, 443.7083F);
            this.lblCompanyEmail.Name = "xrLabel24";
            this.lblCompanyEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyEmail.SizeF = new System.Drawing.SizeF(660.5416F, 18F);
            this.lblCompanyEmail.StylePriority.UseBorders = false;
            this.lblCompanyEmail.StylePriority.UseFont = false;
            this.lblCompanyEmail.StylePriority.UseTextAlignment = false;
            this.lblCompanyEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblCompanyEmailCaption.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyEmailCaption.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 443.7083F);
            this.lblCompanyEmailCaption.Name = "xrLabel36";
            this.lblCompanyEmailCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyEmailCaption.SizeF = new System.Drawing.SizeF(110.4166F, 18F);
            this.lblCompanyEmailCaption.StylePriority.UseFont = false;
            this.lblCompanyEmailCaption.StylePriority.UseTextAlignment = false;
            this.lblCompanyEmailCaption.Text = "Company email address:";
            this.lblCompanyEmailCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblDisclaimer.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisclaimer.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 418.9583F);
            this.lblDisclaimer.Name = "xrLabel46";
            this.lblDisclaimer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDisclaimer.SizeF = new System.Drawing.SizeF(777.7082F, 18F);
            this.lblDisclaimer.StylePriority.UseFont = false;
            this.lblDisclaimer.StylePriority.UseTextAlignment = false;
            this.lblDisclaimer.Text = "However, net tangible asset per share may fluctuate due to various factors. ";
            this.lblDisclaimer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblAuthorisation.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthorisation.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 378.8333F);
            this.lblAuthorisation.Name = "xrLabel57";
            this.lblAuthorisation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAuthorisation.SizeF = new System.Drawing.SizeF(777.7083F, 35F);
            this.lblAuthorisation.StylePriority.UseFont = false;
            this.lblAuthorisation.StylePriority.UseTextAlignment = false;
            this.lblAuthorisation.Text = resources.GetString("xrLabel57.Text");
            this.lblAuthorisation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblItem7.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem7.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 356.25F);
            this.lblItem7.Name = "xrLabel6";
            this.lblItem7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem7.SizeF = new System.Drawing.SizeF(759.1667F, 14F);
            this.lblItem7.StylePriority.UseFont = false;
            this.lblItem7.StylePriority.UseTextAlignment = false;
            this.lblItem7.Text = "Notice is hereby given of the availability of {0} (Real Estate Investment Trust).";
            this.lblItem7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblItem6.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem6.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 339.5417F);
            this.lblItem6.Name = "xrLabel8";
            this.lblItem6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem6.SizeF = new System.Drawing.SizeF(759.1667F, 14F);
            this.lblItem6.StylePriority.UseFont = false;
            this.lblItem6.StylePriority.UseTextAlignment = false;
            this.lblItem6.Text = "Notice is hereby given of the availability of {0}, a personal financial investment" +
                " plan formulated by {0}";
            this.lblItem6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblItem5Value.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblItem5Value.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem5Value.LocationFloat = new DevExpress.Utils.PointFloat(218.8333F, 305.375F);
            this.lblItem5Value.Name = "xrLabel9";
            this.lblItem5Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem5Value.SizeF = new System.Drawing.SizeF(354.7501F, 14F);
            this.lblItem5Value.StylePriority.UseBorders = false;
            this.lblItem5Value.StylePriority.UseFont = false;
            this.lblItem5Value.StylePriority.UseTextAlignment = false;
            this.lblItem5Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblItem5Detail.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem5Detail.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 322.4167F);
            this.lblItem5Detail.Name = "xrLabel11";
            this.lblItem5Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem5Detail.SizeF = new System.Drawing.SizeF(759.1667F, 14F);
            this.lblItem5Detail.StylePriority.UseFont = false;
            this.lblItem5Detail.StylePriority.UseTextAlignment = false;
            this.lblItem5Detail.Text = "Notice is hereby given of the availability of the Share Price of {0}";
            this.lblItem5Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblItem5Suffix.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem5Suffix.LocationFloat = new DevExpress.Utils.PointFloat(577.5833F, 305.375F);
            this.lblItem5Suffix.Name = "xrLabel15";
            this.lblItem5Suffix.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem5Suffix.SizeF = new System.Drawing.SizeF(215.2083F, 14F);
            this.lblItem5Suffix.StylePriority.UseFont = false;
            this.lblItem5Suffix.StylePriority.UseTextAlignment = false;
            this.lblItem5Suffix.Text = "(Real Estate Investment Trust)";
            this.lblItem5Suffix.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblItem5.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem5.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 305.375F);
            this.lblItem5.Name = "xrLabel14";
            this.lblItem5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem5.SizeF = new System.Drawing.SizeF(181.0416F, 14F);
            this.lblItem5.StylePriority.UseFont = false;
            this.lblItem5.StylePriority.UseTextAlignment = false;
            this.lblItem5.Text = "Notice is hereby given of the availability of {0}";
            this.lblItem5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblItem4.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem4.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 284.8333F);
            this.lblItem4.Name = "xrLabel4";
            this.lblItem4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem4.SizeF = new System.Drawing.SizeF(758.9583F, 16F);
            this.lblItem4.StylePriority.UseFont = false;
            this.lblItem4.StylePriority.UseTextAlignment = false;
            this.lblItem4.Text = "Notice is hereby given of the availability of the electronic version of the Cas" +
                "h Component under the {0} Investment-Linked Insurance.";
            this.lblItem4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblItem3.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem3.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 251.5F);
            this.lblItem3.Name = "xrLabel12";
            this.lblItem3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem3.SizeF = new System.Drawing.SizeF(758.9583F, 30F);
            this.lblItem3.StylePriority.UseFont = false;
            this.lblItem3.StylePriority.UseTextAlignment = false;
            this.lblItem3.Text = resources.GetString("xrLabel12.Text");
            this.lblItem3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblItem2.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem2.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 231.7083F);
            this.lblItem2.Name = "xrLabel2";
            this.lblItem2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem2.SizeF = new System.Drawing.SizeF(758.9583F, 16F);
            this.lblItem2.StylePriority.UseFont = false;
            this.lblItem2.StylePriority.UseTextAlignment = false;
            this.lblItem2.Text = "Notice is hereby given of the proposed investment plan known as \"Cash Component\"" +
                "  as described below:";
            this.lblItem2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblItem1.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem1.LocationFloat = new DevExpress.Utils.PointFloat(33.83333F, 196.0417F);
            this.lblItem1.Name = "xrLabel3";
            this.lblItem1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem1.SizeF = new System.Drawing.SizeF(758.9583F, 32F);
            this.lblItem1.StylePriority.UseFont = false;
            this.lblItem1.StylePriority.UseTextAlignment = false;
            this.lblItem1.Text = "Notice is hereby given of the availability of the electronic version of the Perso" +
                "nal Financial Investment Plan, a personal financial investment plan formulated b" +
                "y {0}";
            this.lblItem1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
            this.lblSubject.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 177F);
            this.lblSubject.Name = "xrLabel27";
            this.lblSubject.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubject.SizeF = new System.Drawing.SizeF(777.7083F, 14F);
            this.lblSubject.StylePriority.UseFont = false;
            this.lblSubject.StylePriority.UseTextAlignment = false;
            this.lblSubject.Text = "Emailed Confirmation of Nominated Share Selling Price – {0}";
            this.lblSubject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblPlanSuffix.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanSuffix.LocationFloat = new DevExpress.Utils.PointFloat(632.5F, 158.125F);
            this.lblPlanSuffix.Name = "xrLabel12";
            this.lblPlanSuffix.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPlanSuffix.SizeF = new System.Drawing.SizeF(160.2916F, 14F);
            this.lblPlanSuffix.StylePriority.UseFont = false;
            this.lblPlanSuffix.StylePriority.UseTextAlignment = false;
            this.lblPlanSuffix.Text = "the “Plan\"";
            this.lblPlanSuffix.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblPlanName.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPlanName.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanName.LocationFloat = new DevExpress.Utils.PointFloat(64.74995F, 158.125F);
            this.lblPlanName.Name = "xrLabel27";
            this.lblPlanName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPlanName.SizeF = new System.Drawing.SizeF(562F, 14F);
            this.lblPlanName.StylePriority.UseBorders = false;
            this.lblPlanName.StylePriority.UseFont = false;
            this.lblPlanName.StylePriority.UseTextAlignment = false;
            this.lblPlanName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblSalutation.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalutation.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 158.125F);
            this.lblSalutation.Name = "xrLabel20";
            this.lblSalutation.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSalutation.SizeF = new System.Drawing.SizeF(46.75001F, 14F);
            this.lblSalutation.StylePriority.UseFont = false;
            this.lblSalutation.StylePriority.UseTextAlignment = false;
            this.lblSalutation.Text = "Dear Sir,";
            this.lblSalutation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblIntro.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntro.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 137F);
            this.lblIntro.Name = "xrLabel16";
            this.lblIntro.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIntro.SizeF = new System.Drawing.SizeF(775.9166F, 14F);
            this.lblIntro.StylePriority.UseFont = false;
            this.lblIntro.StylePriority.UseTextAlignment = false;
            this.lblIntro.Text = "We wish to inform you that we have kept a copy of the following in {0} physical p" +
                "ersonal file for your records and you may request a copy for your leisure reading:";
            this.lblIntro.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblCompanyName.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 22.7917F);
            this.lblCompanyName.Name = "xrLabel39";
            this.lblCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyName.SizeF = new System.Drawing.SizeF(411.4583F, 14F);
            this.lblCompanyName.StylePriority.UseFont = false;
            this.lblCompanyName.StylePriority.UseTextAlignment = false;
            this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblTo.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 5.125F);
            this.lblTo.Name = "xrLabel26";
            this.lblTo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTo.SizeF = new System.Drawing.SizeF(67.70834F, 14F);
            this.lblTo.StylePriority.UseFont = false;
            this.lblTo.StylePriority.UseTextAlignment = false;
            this.lblTo.Text = "To: {0}";
            this.lblTo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblCompanyReg.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyReg.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 36.79171F);
            this.lblCompanyReg.Name = "xrLabel38";
            this.lblCompanyReg.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyReg.SizeF = new System.Drawing.SizeF(411.4583F, 14F);
            this.lblCompanyReg.StylePriority.UseFont = false;
            this.lblCompanyReg.StylePriority.UseTextAlignment = false;
            this.lblCompanyReg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblAddressLine.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddressLine.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 51.49998F);
            this.lblAddressLine.Name = "xrLabel18";
            this.lblAddressLine.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAddressLine.SizeF = new System.Drawing.SizeF(411.4583F, 14F);
            this.lblAddressLine.StylePriority.UseFont = false;
            this.lblAddressLine.StylePriority.UseTextAlignment = false;
            this.lblAddressLine.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblCompanyAddress.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyAddress.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 65.8333F);
            this.lblCompanyAddress.Name = "xrLabel17";
            this.lblCompanyAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyAddress.SizeF = new System.Drawing.SizeF(411.4583F, 14F);
            this.lblCompanyAddress.StylePriority.UseFont = false;
            this.lblCompanyAddress.StylePriority.UseTextAlignment = false;
            this.lblCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblRecipient.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecipient.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 81.1666F);
            this.lblRecipient.Name = "xrLabel20";
            this.lblRecipient.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecipient.SizeF = new System.Drawing.SizeF(207.0833F, 14F);
            this.lblRecipient.StylePriority.UseFont = false;
            this.lblRecipient.StylePriority.UseTextAlignment = false;
            this.lblRecipient.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblClosingDate.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClosingDate.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 113.1666F);
            this.lblClosingDate.Name = "xrLabel22";
            this.lblClosingDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblClosingDate.SizeF = new System.Drawing.SizeF(411.4583F, 14F);
            this.lblClosingDate.StylePriority.UseFont = false;
            this.lblClosingDate.StylePriority.UseTextAlignment = false;
            this.lblClosingDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblRecipientExtra.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecipientExtra.LocationFloat = new DevExpress.Utils.PointFloat(225.8333F, 81.1666F);
            this.lblRecipientExtra.Name = "xrLabel21";
            this.lblRecipientExtra.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecipientExtra.SizeF = new System.Drawing.SizeF(200.7085F, 14F);
            this.lblRecipientExtra.StylePriority.UseFont = false;
            this.lblRecipientExtra.StylePriority.UseTextAlignment = false;
            this.lblRecipientExtra.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.lblRecipientReg.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecipientReg.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 97.6667F);
            this.lblRecipientReg.Name = "xrLabel19";
            this.lblRecipientReg.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecipientReg.SizeF = new System.Drawing.SizeF(411.4583F, 14F);
            this.lblRecipientReg.StylePriority.UseFont = false;
            this.lblRecipientReg.StylePriority.UseTextAlignment = false;
            this.lblRecipientReg.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblHeaderBar,
            this.lblHeaderTitle,
            this.picLogo,
            this.lblHeaderLine2,
            this.lblHeaderLine1});
            this.GroupHeader2.HeightF = 114.5834F;
            this.GroupHeader2.Level = 1;
            this.GroupHeader2.Name = "GroupHeader2";
            this.lblHeaderBar.BackColor = System.Drawing.Color.DarkGray;
            this.lblHeaderBar.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBar.LocationFloat = new DevExpress.Utils.PointFloat(113.4325F, 53.41666F);
            this.lblHeaderBar.Name = "xrLabel20";
            this.lblHeaderBar.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeaderBar.SizeF = new System.Drawing.SizeF(677.5674F, 6.625023F);
            this.lblHeaderBar.StylePriority.UseBackColor = false;
            this.lblHeaderBar.StylePriority.UseFont = false;
            this.lblHeaderBar.StylePriority.UseTextAlignment = false;
            this.lblHeaderBar.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblHeaderTitle.BackColor = System.Drawing.Color.DarkGray;
            this.lblHeaderTitle.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderTitle.LocationFloat = new DevExpress.Utils.PointFloat(113.4325F, 9.00001F);
            this.lblHeaderTitle.Name = "xrLabel43";
            this.lblHeaderTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeaderTitle.SizeF = new System.Drawing.SizeF(677.5674F, 41F);
            this.lblHeaderTitle.StylePriority.UseBackColor = false;
            this.lblHeaderTitle.StylePriority.UseFont = false;
            this.lblHeaderTitle.StylePriority.UseTextAlignment = false;
            this.lblHeaderTitle.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.lblHeaderTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblHeaderLine2.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderLine2.LocationFloat = new DevExpress.Utils.PointFloat(7.791662F, 92.2083F);
            this.lblHeaderLine2.Name = "xrLabel15";
            this.lblHeaderLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeaderLine2.SizeF = new System.Drawing.SizeF(783.2083F, 18F);
            this.lblHeaderLine2.StylePriority.UseFont = false;
            this.lblHeaderLine2.StylePriority.UseTextAlignment = false;
            this.lblHeaderLine2.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX" +
                "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX" +
                "";
            this.lblHeaderLine2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblHeaderLine1.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderLine1.LocationFloat = new DevExpress.Utils.PointFloat(7.791662F, 70.5417F);
            this.lblHeaderLine1.Name = "xrLabel19";
            this.lblHeaderLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblHeaderLine1.SizeF = new System.Drawing.SizeF(783.2083F, 18.00001F);
            this.lblHeaderLine1.StylePriority.UseFont = false;
            this.lblHeaderLine1.StylePriority.UseTextAlignment = false;
            this.lblHeaderLine1.Text = "xrLabel19";
            this.lblHeaderLine1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.lblFooterBar.BackColor = System.Drawing.Color.DarkGray;
            this.lblFooterBar.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFooterBar.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 835.4167F);
            this.lblFooterBar.Name = "xrLabel33";
            this.lblFooterBar.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFooterBar.SizeF = new System.Drawing.SizeF(781.0416F, 6.625F);
            this.lblFooterBar.StylePriority.UseBackColor = false;
            this.lblFooterBar.StylePriority.UseFont = false;
            this.lblFooterBar.StylePriority.UseTextAlignment = false;
            this.lblFooterBar.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.lblFooterNote.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFooterNote.LocationFloat = new DevExpress.Utils.PointFloat(15.08333F, 846.2083F);
            this.lblFooterNote.Name = "xrLabel2";
            this.lblFooterNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFooterNote.SizeF = new System.Drawing.SizeF(781.0416F, 18F);
            this.lblFooterNote.StylePriority.UseFont = false;
            this.lblFooterNote.StylePriority.UseTextAlignment = false;
            this.lblFooterNote.Text = "This is a computer-generated advice and hence there is no signatory required.";
            this.lblFooterNote.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1,
            this.GroupHeader2});
            this.Margins = new System.Drawing.Printing.Margins(12, 12, 7, 14);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.gcArea,
            this.gcAdd1,
            this.gnYear,
            this.gcPostDat,
            this.gcInvoiceNo,
            this.gbKYC,
            this.gbSharePrice,
            this.gbEcommerce,
            this.gcCreateUserName,
            this.gcAdd2,
            this.gcAdd3,
            this.gcWorkTele,
            this.gcPostal,
            this.gcResTel,
            this.gcMarital,
            this.gcFax,
            this.gcMobile,
            this.gcDepositNo,
            this.gcMarketResident,
            this.gcIntClient,
            this.gcIntrmCode,
            this.gcFScountry,
            this.empCode});
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.DetailData});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
