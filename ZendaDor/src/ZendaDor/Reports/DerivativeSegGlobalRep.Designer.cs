namespace ZendaDor.Reports
{
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;

    public partial class DerivativeSegGlobalRep : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Plain layout of the controls the code uses: the logo on top, the column captions in the
        /// page header, the item group header with its captions, one detail row per position
        /// (party and type, which the code binds, and the transaction type xrLabel30 is coloured
        /// by), the landscape group footer, the N-type footer (shown only for that grouping) and
        /// the page numbers. CustomeParameter holds the grouping and three captions, empty by
        /// default; the other parameters are those the code and its caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.pictureLogo = new XRPictureBox();
            this.PageHeader = new PageHeaderBand();
            this.xrLabel22 = new XRLabel();
            this.label1 = new XRLabel();
            this.xrLabel25 = new XRLabel();
            this.label2 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.GroupHeader6 = new GroupHeaderBand();
            this.lblNType = new XRLabel();
            this.lbl1 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.Detail = new DetailBand();
            this.LabelPartyName = new XRLabel();
            this.xrLabel21 = new XRLabel();
            this.xrLabel30 = new XRLabel();
            this.groupFooterBandLandscape = new GroupFooterBand();
            this.GroupFooter1 = new GroupFooterBand();
            this.lblNousType = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrPageInfo2 = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            this.CustomeParameter = new Parameter();
            this.hdFilter = new Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Controls.AddRange(new XRControl[] { this.pictureLogo });
            this.TopMargin.Name = "TopMargin";
            // 
            // PageHeader: column captions
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] { this.xrLabel22, this.label1, this.xrLabel25, this.label2, this.xrLabel23 });
            this.PageHeader.Name = "PageHeader";
            this.xrLabel23.Visible = false;
            // 
            // GroupHeader6: one item (the code gives it its group fields)
            // 
            this.GroupHeader6.Controls.AddRange(new XRControl[] { this.lblNType, this.lbl1, this.xrLabel12 });
            this.GroupHeader6.Name = "GroupHeader6";
            this.xrLabel12.DataBindings.Add("Text", null, "OItemName");
            // 
            // Detail: one position
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.LabelPartyName, this.xrLabel21, this.xrLabel30 });
            this.Detail.Name = "Detail";
            this.xrLabel30.DataBindings.Add("Text", null, "OTrnType");
            this.groupFooterBandLandscape.Name = "groupFooterBandLandscape";
            // 
            // GroupFooter1: the N-type footer
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.lblNousType });
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.Visible = false;
            this.lblNousType.Visible = false;
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1, this.xrPageInfo2 });
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.CustomeParameter.Name = "CustomeParameter";
            this.CustomeParameter.Type = typeof(string);
            this.CustomeParameter.ValueInfo = ",,,";
            this.hdFilter.Name = "hdFilter";
            this.hdFilter.Type = typeof(string);
            this.hdFilter.ValueInfo = string.Empty;
            // 
            // DerivativeSegGlobalRep
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GroupHeader6,
            this.Detail,
            this.groupFooterBandLandscape,
            this.GroupFooter1,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.CustomeParameter, this.hdFilter });
            foreach (string name in new[] { "lcReportHeader3", "lcReportHeader4", "lcReportHeader5", "lcReportHeader6", "pcDate",
                "tiqueryname", "xParam2", "xParam3", "xParam4", "xParam6", "uptodt", "asondt", "startdt", "enddt", "xParam7" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
