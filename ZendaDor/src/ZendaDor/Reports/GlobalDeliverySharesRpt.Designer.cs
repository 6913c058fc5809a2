using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class GlobalDeliverySharesRpt : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Plain layout of the controls the code uses: the logo on top, the two column captions,
        /// the client-wise and scrip-wise group headers, one detail row per delivery (the group
        /// value and its second column, which the code binds by form type, then the delivery's
        /// fields and its value in xrLabel8, which the detail handler totals), the total after
        /// each group and the page numbers at the foot. The parameters are those the caller sets.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.XrPictureBox1 = new XRPictureBox();
            this.GroupHeader3 = new GroupHeaderBand();
            this.xrLabel9 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrGroupHeader2 = new GroupHeaderBand();
            this.Detail = new DetailBand();
            this.xrLabel2 = new XRLabel();
            this.xrLabel44 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.xrLabel22 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.xrLabel24 = new XRLabel();
            this.xrLabel25 = new XRLabel();
            this.xrLabel26 = new XRLabel();
            this.xrLabel27 = new XRLabel();
            this.xrLabel29 = new XRLabel();
            this.xrLabel31 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrGroupFooter2 = new GroupFooterBand();
            this.xrLabel10 = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.xrLabel61 = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel62 = new XRLabel();
            this.xrPageInfo2 = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Controls.AddRange(new XRControl[] { this.XrPictureBox1 });
            this.TopMargin.Name = "TopMargin";
            // 
            // GroupHeader3: column captions
            // 
            this.GroupHeader3.Controls.AddRange(new XRControl[] { this.xrLabel9, this.xrLabel5 });
            this.GroupHeader3.Level = 2;
            this.GroupHeader3.Name = "GroupHeader3";
            // 
            // GroupHeader1 (client-wise) and xrGroupHeader2 (scrip-wise): the code gives them
            // their group fields
            // 
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrGroupHeader2.Name = "xrGroupHeader2";
            this.xrGroupHeader2.BeforePrint += new PrintEventHandler(this.GroupHeader2BeforePrint_1);
            // 
            // Detail: one delivery
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrLabel2,
            this.xrLabel44,
            this.xrLabel15,
            this.xrLabel22,
            this.xrLabel23,
            this.xrLabel24,
            this.xrLabel25,
            this.xrLabel26,
            this.xrLabel27,
            this.xrLabel29,
            this.xrLabel31,
            this.xrLabel8});
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new PrintEventHandler(this.detailBeforePrint);
            this.xrLabel15.DataBindings.Add("Text", null, "srno");
            this.xrLabel22.DataBindings.Add("Text", null, "Clicode");
            this.xrLabel23.DataBindings.Add("Text", null, "Clientname1");
            this.xrLabel24.DataBindings.Add("Text", null, "Cdbenno");
            this.xrLabel25.DataBindings.Add("Text", null, "instrumentName");
            this.xrLabel26.DataBindings.Add(new XRBinding("Text", null, "ProcessDate", "{0:dd/MM/yyyy}"));
            this.xrLabel27.DataBindings.Add("Text", null, "Sqty");
            this.xrLabel29.DataBindings.Add("Text", null, "Rqty");
            this.xrLabel31.DataBindings.Add("Text", null, "DrCr");
            this.xrLabel8.DataBindings.Add("Text", null, "DeliveryRate");
            // 
            // xrGroupFooter2: the running market value
            // 
            this.xrGroupFooter2.Controls.AddRange(new XRControl[] { this.xrLabel10 });
            this.xrGroupFooter2.Name = "xrGroupFooter2";
            this.xrGroupFooter2.BeforePrint += new PrintEventHandler(this.GroupFooter2BeforePrint);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrLabel61,
            this.xrPageInfo1,
            this.xrLabel62,
            this.xrPageInfo2});
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // GlobalDeliverySharesRpt
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.GroupHeader3,
            this.GroupHeader1,
            this.xrGroupHeader2,
            this.Detail,
            this.xrGroupFooter2,
            this.PageFooter,
            this.BottomMargin});
            foreach (string name in new[] { "ReportHeader", "BillDateValue", "CompanyAddress", "paramSubscriptionlist", "paramDebitcreditnoteslist", "paramGeneratedBy" })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = name, Type = typeof(string) });
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.CompanySharesRptbw1OnDoWork);
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
