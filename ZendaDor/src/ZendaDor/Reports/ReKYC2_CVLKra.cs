/*
 * Builds a one-page A4 re-KYC form from constructor arguments and hidden report parameters. The
 * constructor writes the client code and KRA reference straight into their labels and keeps the
 * logo stream and file paths. The images are loaded later, in DataSourceDemanded, so the stream
 * and files must still be readable when the document is created. The three summary labels get
 * their text through captioned parameter bindings, and Summary_BeforePrint then rewrites their
 * separators. The contact line is built from two parameters at print time. RequestParameters is
 * false, so the caller must set the parameter values before printing.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    /// <summary>
    /// Re-KYC change form sent to the KRA when the KYC details or an address change: the company
    /// header, the client code and KRA reference, the KYC and address summaries and the contact
    /// details the caller sets as parameters, the proof image and the client's signature.
    /// </summary>
    public class ReKYC2_CVLKra : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Logo image stream. It is read only when lcCompanydetails is non-blank and the stream has
        /// data; lcCompanydetails is used for nothing else.
        /// </summary>
        MemoryStream ls = null;
        string lcCompanydetails = "";
        string lcImagepath = "";
        bool lbRotateimage = false;
        string lcFilepath = "";
        string lcSignfile = "";
        private System.ComponentModel.IContainer components = null;

        private PageHeaderBand PageHeader;
        private XRPictureBox logoPictureBox;
        private XRLabel companyNameLabel;
        private XRLabel clientCodeLabel;
        private XRLabel kraTokenLabel;
        private XRLabel kycSummaryLabel;
        private XRLabel corrAddressLabel;
        private XRLabel perAddressLabel;
        private XRLabel contactLabel;
        private XRLabel intermediaryLabel;
        private XRPictureBox proofPictureBox;
        private XRPictureBox signPictureBox;
        private Parameter tcCompanyName;
        private Parameter ksumary;
        private Parameter cksumary;
        private Parameter psumary;
        private Parameter llupdateperaddress;
        private Parameter llupdatecorraddress;
        private Parameter llupdatemobile;
        private Parameter llupdateemail;
        private Parameter cconmobile;
        private Parameter cconemail;
        private Parameter cintermediary;

        public ReKYC2_CVLKra(MemoryStream str, string lcCompanydetails, string tcImagepath, bool tbRotateimage, string tcKRAtokenvalue, string tcClientcode, string tcFilepath, string tcSignfile)
        {
            InitializeComponent();
            RequestParameters = false;
            ls = str;
            this.lcCompanydetails = lcCompanydetails;
            lcImagepath = tcImagepath;
            lbRotateimage = tbRotateimage;
            lcFilepath = tcFilepath;
            lcSignfile = tcSignfile;
            // These labels are filled once here, so they do not depend on parameters or on the
            // data source.
            clientCodeLabel.Text = "Client Code : " + tcClientcode;
            kraTokenLabel.Text = "KRA Reference : " + tcKRAtokenvalue;
            this.DataSourceDemanded += ReKYC2_CVLKra_DataSourceDemanded;
        }

        void ReKYC2_CVLKra_DataSourceDemanded(object sender, EventArgs e)
        {
            // The logo is read only when company details are present, as in the other re-KYC
            // forms.
            if (!string.IsNullOrWhiteSpace(lcCompanydetails) && ls != null && ls.Length > 0)
            {
                // Image.FromStream needs the stream to stay open for as long as the image is in
                // use.
                logoPictureBox.Image = Image.FromStream(ls);
                logoPictureBox.Sizing = ImageSizeMode.StretchImage;
            }
            if (!string.IsNullOrWhiteSpace(lcImagepath))
            {
                proofPictureBox.ImageUrl = lcImagepath;
                proofPictureBox.Sizing = ImageSizeMode.ZoomImage;
                // The ".JPG" test ignores case and matches anywhere in the path. A match loads the
                // file into a Bitmap, rotates it 270 degrees, mirrors it on X and assigns it to
                // Image; ImageUrl stays set as well.
                if (lbRotateimage && lcImagepath.ToUpper().Contains(".JPG"))
                {
                    Bitmap bit = new Bitmap(lcImagepath);
                    bit.RotateFlip(RotateFlipType.Rotate270FlipX);
                    proofPictureBox.Image = bit;
                }
            }
            if (!string.IsNullOrWhiteSpace(lcSignfile))
            {
                // Path.Combine returns lcSignfile alone when it is a rooted path; otherwise, for
                // example, "docs" and "sign.png" give "docs\sign.png".
                signPictureBox.ImageUrl = Path.Combine(lcFilepath, lcSignfile);
                signPictureBox.Sizing = ImageSizeMode.StretchImage;
            }
        }

        private void Summary_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The summaries come '~'-separated; each part is printed in turn.
            XRLabel label = (XRLabel)sender;
            // The bound text includes the caption, so "KYC Details : A~B" becomes "KYC Details :
            // A, B". This handler serves all three summary labels.
            label.Text = label.Text.Replace("~", ", ");
        }

        private void contactLabel_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Convert.ToString turns a null parameter value into an empty string, so an unset
            // mobile or email prints an empty field instead of throwing.
            contactLabel.Text = "Mobile : " + Convert.ToString(cconmobile.Value) + "  Email : " + Convert.ToString(cconemail.Value);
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
            this.logoPictureBox = new XRPictureBox();
            this.companyNameLabel = new XRLabel();
            this.clientCodeLabel = new XRLabel();
            this.kraTokenLabel = new XRLabel();
            this.kycSummaryLabel = new XRLabel();
            this.corrAddressLabel = new XRLabel();
            this.perAddressLabel = new XRLabel();
            this.contactLabel = new XRLabel();
            this.intermediaryLabel = new XRLabel();
            this.proofPictureBox = new XRPictureBox();
            this.signPictureBox = new XRPictureBox();
            this.tcCompanyName = new Parameter();
            this.ksumary = new Parameter();
            this.cksumary = new Parameter();
            this.psumary = new Parameter();
            this.llupdateperaddress = new Parameter();
            this.llupdatecorraddress = new Parameter();
            this.llupdatemobile = new Parameter();
            this.llupdateemail = new Parameter();
            this.cconmobile = new Parameter();
            this.cconemail = new Parameter();
            this.cintermediary = new Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.logoPictureBox,
            this.companyNameLabel});
            this.PageHeader.Name = "PageHeader";
            this.logoPictureBox.Name = "logoPictureBox";
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.DataBindings.Add(new XRBinding(this.tcCompanyName, "Text", string.Empty));
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.clientCodeLabel,
            this.kraTokenLabel,
            this.kycSummaryLabel,
            this.corrAddressLabel,
            this.perAddressLabel,
            this.contactLabel,
            this.intermediaryLabel,
            this.proofPictureBox,
            this.signPictureBox});
            this.Detail.Name = "Detail";
            this.clientCodeLabel.Name = "clientCodeLabel";
            this.kraTokenLabel.Name = "kraTokenLabel";
            this.kycSummaryLabel.Name = "kycSummaryLabel";
            this.kycSummaryLabel.DataBindings.Add(new XRBinding(this.ksumary, "Text", "KYC Details : {0}"));
            this.kycSummaryLabel.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Summary_BeforePrint);
            this.corrAddressLabel.Name = "corrAddressLabel";
            this.corrAddressLabel.DataBindings.Add(new XRBinding(this.cksumary, "Text", "Correspondence Address : {0}"));
            this.corrAddressLabel.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Summary_BeforePrint);
            this.perAddressLabel.Name = "perAddressLabel";
            this.perAddressLabel.DataBindings.Add(new XRBinding(this.psumary, "Text", "Permanent Address : {0}"));
            this.perAddressLabel.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Summary_BeforePrint);
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.contactLabel_BeforePrint);
            this.intermediaryLabel.Name = "intermediaryLabel";
            this.intermediaryLabel.DataBindings.Add(new XRBinding(this.cintermediary, "Text", "Intermediary : {0}"));
            this.proofPictureBox.Name = "proofPictureBox";
            this.signPictureBox.Name = "signPictureBox";
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.tcCompanyName.Name = "tcCompanyName";
            this.ksumary.Name = "ksumary";
            this.cksumary.Name = "cksumary";
            this.psumary.Name = "psumary";
            this.llupdateperaddress.Name = "llupdateperaddress";
            this.llupdatecorraddress.Name = "llupdatecorraddress";
            this.llupdatemobile.Name = "llupdatemobile";
            this.llupdateemail.Name = "llupdateemail";
            this.cconmobile.Name = "cconmobile";
            this.cconemail.Name = "cconemail";
            this.cintermediary.Name = "cintermediary";
            // 
            // ReKYC2_CVLKra
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.PageHeader,
            this.Detail,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] {
            this.tcCompanyName,
            this.ksumary,
            this.cksumary,
            this.psumary,
            this.llupdateperaddress,
            this.llupdatecorraddress,
            this.llupdatemobile,
            this.llupdateemail,
            this.cconmobile,
            this.cconemail,
            this.cintermediary});
            foreach (Parameter parameter in this.Parameters)
                parameter.Visible = false;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
