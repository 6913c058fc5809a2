/*
 * Fills a letter's labels from two '~'-separated strings when the report asks for its data source.
 * The constructor only stores the arguments, so parsing errors appear at print time, not at
 * construction. When tbBlank is true the handler changes nothing, so the logo, the company header
 * and the date stay empty along with the client fields.
 */
using System;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    /// <summary>
    /// Internet-based trading letter to the client, printed with the re-KYC form: the company
    /// header and the client's code, name, address, mobile, email and bank account from the
    /// '~'-separated client details (code~name~three address parts~mobile~email~bank account~...).
    /// A blank letter leaves the client's fields empty.
    /// </summary>
    public class ReKYC_IBT : SolvoRa.Report.ReportBase
    {
        System.IO.MemoryStream saLogo = null;
        string cmpDet = "";
        string cltDet = "";
        bool tmpBlank = false;
        private System.ComponentModel.IContainer components = null;

        private PageHeaderBand PageHeader;
        private XRPictureBox picLogo;
        private XRLabel lblCompanyName;
        private XRLabel lblCompanyReg;
        private XRLabel lblCompanyAddress;
        private XRLabel lblDate;
        private XRLabel lblClientName;
        private XRLabel lblClientAddress;
        private XRLabel lblClientCode;
        private XRLabel lblMobile;
        private XRLabel lblEmail;
        private XRLabel lblBankAccount;

        public ReKYC_IBT(string tcClientdetails, string lcConpanydetails, System.IO.MemoryStream _str, bool tbBlank)
        {
            InitializeComponent();
            base.RequestParameters = false;

            saLogo = _str;
            tmpBlank = tbBlank;
            cmpDet = lcConpanydetails;
            cltDet = tcClientdetails;

            this.DataSourceDemanded += ReKYC_IBT_DataSourceDemanded;
        }

        void ReKYC_IBT_DataSourceDemanded(object sender, EventArgs e)
        {
            // Everything below, including the company header and the date, runs only for a
            // non-blank letter.
            if (tmpBlank == false)
            {
                // At least eight parts are needed, or an IndexOutOfRangeException is thrown. For
                // example, "C1~Ann~L1~L2~L3~M~E~B" gives "Client Code : C1", "To: Ann" and the
                // address "L1, L2, L3".
                string[] partsc = cltDet.Split('~');
                lblClientCode.Text = "Client Code : " + partsc[0];
                lblClientName.Text = "To: " + partsc[1];
                lblClientAddress.Text = partsc[2] + ", " + partsc[3] + ", " + partsc[4];
                lblMobile.Text = "Mobile : " + partsc[5];
                lblEmail.Text = "Email : " + partsc[6];
                lblBankAccount.Text = "Bank Account : " + partsc[7];
                if (!string.IsNullOrWhiteSpace(cmpDet))
                {
                    // Non-blank company details require saLogo to be a non-null, readable stream.
                    picLogo.Image = System.Drawing.Image.FromStream(saLogo);
                    picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                }
                if (!string.IsNullOrWhiteSpace(cmpDet))
                {
                // StringSplitOptions.None keeps empty parts, so positions stay fixed; for example,
                // "Co~Exchange~R1~Addr" gives the line "Exchange Reg No:R1". At least four parts
                // are required.
                string[] parts = cmpDet.Split(new[] { "~" }, StringSplitOptions.None);
                lblCompanyName.Text = parts[0];
                lblCompanyReg.Text = parts[1] + " Reg No:" + parts[2];
                lblCompanyAddress.Text = parts[3];
                }
                // The print-time local date is shown as day, abbreviated month and four-digit
                // year, with the month name taken from the current culture.
                lblDate.Text = DateTime.Now.ToString("dd-MMM-yyyy");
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

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.Detail = new DetailBand();
            this.picLogo = new XRPictureBox();
            this.lblCompanyName = new XRLabel();
            this.lblCompanyReg = new XRLabel();
            this.lblCompanyAddress = new XRLabel();
            this.lblDate = new XRLabel();
            this.lblClientName = new XRLabel();
            this.lblClientAddress = new XRLabel();
            this.lblClientCode = new XRLabel();
            this.lblMobile = new XRLabel();
            this.lblEmail = new XRLabel();
            this.lblBankAccount = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.picLogo,
            this.lblCompanyName,
            this.lblCompanyReg,
            this.lblCompanyAddress});
            this.PageHeader.Name = "PageHeader";
            this.picLogo.Name = "picLogo";
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyReg.Name = "lblCompanyReg";
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.lblDate,
            this.lblClientName,
            this.lblClientAddress,
            this.lblClientCode,
            this.lblMobile,
            this.lblEmail,
            this.lblBankAccount});
            this.Detail.Name = "Detail";
            this.lblDate.Name = "lblDate";
            this.lblClientName.Name = "lblClientName";
            this.lblClientAddress.Name = "lblClientAddress";
            this.lblClientCode.Name = "lblClientCode";
            this.lblMobile.Name = "lblMobile";
            this.lblEmail.Name = "lblEmail";
            this.lblBankAccount.Name = "lblBankAccount";
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReKYC_IBT
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.PageHeader,
            this.Detail,
            this.BottomMargin});
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
