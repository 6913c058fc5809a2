using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class AccountClosureRequest : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Plain layout of the controls the code fills: the logo, date and participant lines on
        /// top, the client's details, demat ids and check boxes in the detail band (it prints once:
        /// the report has no data source) and the date at the foot. DpDetailsParameter is the
        /// parameter the caller sets as "Companydetails".
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.LogoPictureBox = new XRPictureBox();
            this.HeaderDateLabel = new XRLabel();
            this.DpNameLabel = new XRLabel();
            this.DpAddressLabel = new XRLabel();
            this.ExchangeCodeLabel = new XRLabel();
            this.Detail = new DetailBand();
            this.txtClientname = new XRLabel();
            this.xrLabel21 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.xrLabel24 = new XRLabel();
            this.DateOfBirthLabel = new XRLabel();
            this.txtEkycrefno = new XRLabel();
            this.ClientIdLabel = new XRLabel();
            this.DematAccountLabel = new XRLabel();
            this.DematAccountCheckBox = new XRCheckBox();
            this.NoDematAccountCheckBox = new XRCheckBox();
            this.AutoClientCodeCheckBox = new XRCheckBox();
            this.UniqueClientCodeLabel = new XRLabel();
            this.ClientCodeDetailsLabel = new XRLabel();
            this.xrLabel44 = new XRLabel();
            this.xrLabel45 = new XRLabel();
            this.xrLabel46 = new XRLabel();
            this.xrLabel70 = new XRLabel();
            this.xrLabel71 = new XRLabel();
            this.xrLabel72 = new XRLabel();
            this.xrLabel74 = new XRLabel();
            this.xrLabel77 = new XRLabel();
            this.xrLabel26 = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.DateLabel = new XRLabel();
            this.BottomMargin = new BottomMarginBand();
            this.DpDetailsParameter = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.LogoPictureBox,
            this.HeaderDateLabel,
            this.DpNameLabel,
            this.DpAddressLabel,
            this.ExchangeCodeLabel});
            this.TopMargin.Name = "TopMargin";
            // 
            // Detail: the closure request of one client
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.txtClientname,
            this.xrLabel21,
            this.xrLabel23,
            this.xrLabel24,
            this.DateOfBirthLabel,
            this.txtEkycrefno,
            this.ClientIdLabel,
            this.DematAccountLabel,
            this.DematAccountCheckBox,
            this.NoDematAccountCheckBox,
            this.AutoClientCodeCheckBox,
            this.UniqueClientCodeLabel,
            this.ClientCodeDetailsLabel,
            this.xrLabel44,
            this.xrLabel45,
            this.xrLabel46,
            this.xrLabel70,
            this.xrLabel71,
            this.xrLabel72,
            this.xrLabel74,
            this.xrLabel77,
            this.xrLabel26});
            this.Detail.Name = "Detail";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.DateLabel });
            this.PageFooter.Name = "PageFooter";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // DpDetailsParameter
            // 
            this.DpDetailsParameter.Name = "Companydetails";
            this.DpDetailsParameter.Type = typeof(string);
            this.DpDetailsParameter.ValueInfo = string.Empty;
            // 
            // AccountClosureRequest
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.Detail,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] { this.DpDetailsParameter });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
