namespace ZendaDor.Reports
{
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;

    public partial class CashSegmentCostBasis : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Plain layout of the controls the code uses: logo, company and method type on top, the
        /// column captions and cost price symbol in the page header, the transaction group header,
        /// one detail row per cost-basis line (the cells the code binds by option, then the line's
        /// columns) and the page footer. The parameters are those the code and its caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.xrCompanyLogo = new XRPictureBox();
            this.xrLabel3 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.PageHeader = new PageHeaderBand();
            this.xrTableCell8 = new XRLabel();
            this.xrTableCell135 = new XRLabel();
            this.xrCostPrice = new XRLabel();
            this.GrpTransactionType = new GroupHeaderBand();
            this.xrSubTot = new XRLabel();
            this.Detail = new DetailBand();
            this.xrTableCell136 = new XRLabel();
            this.xrTableCell137 = new XRLabel();
            this.xrTableCell43 = new XRLabel();
            this.xrTableCell50 = new XRLabel();
            this.xrTableCell51 = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel9 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.xrLabel11 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.xrLabel14 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.xrLabel16 = new XRLabel();
            this.xrLabel17 = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.xrPageInfo1 = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            this.CustomeParameter = new Parameter();
            this.tcFileName = new Parameter();
            this.tcOptionType = new Parameter();
            this.xrCostPriceSymbol = new Parameter();
            Parameter companyName = new Parameter { Name = "xParam2" };
            Parameter methodType = new Parameter { Name = "ParameterMethodType" };
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin: logo, company name and method type
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] { this.xrCompanyLogo, this.xrLabel3, this.xrLabel5 });
            this.TopMargin.Name = "TopMargin";
            this.xrLabel3.DataBindings.Add(new XRBinding(companyName, "Text", string.Empty));
            this.xrLabel5.DataBindings.Add(new XRBinding(methodType, "Text", string.Empty));
            this.PageHeader.Controls.AddRange(new XRControl[] { this.xrTableCell8, this.xrTableCell135, this.xrCostPrice });
            this.PageHeader.Name = "PageHeader";
            // 
            // GrpTransactionType: the code gives it its group field and binds xrSubTot
            // 
            this.GrpTransactionType.Controls.AddRange(new XRControl[] { this.xrSubTot });
            this.GrpTransactionType.Name = "GrpTransactionType";
            // 
            // Detail: one cost-basis line
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTableCell136,
            this.xrTableCell137,
            this.xrTableCell43,
            this.xrTableCell50,
            this.xrTableCell51,
            this.xrLabel6,
            this.xrLabel7,
            this.xrLabel8,
            this.xrLabel9,
            this.xrLabel10,
            this.xrLabel11,
            this.xrLabel12,
            this.xrLabel13,
            this.xrLabel14,
            this.xrLabel15,
            this.xrLabel16,
            this.xrLabel17});
            this.Detail.Name = "Detail";
            this.xrLabel6.DataBindings.Add("Text", null, "col_1");
            this.xrLabel7.DataBindings.Add("Text", null, "col_2");
            this.xrLabel8.DataBindings.Add("Text", null, "col_3");
            this.xrLabel9.DataBindings.Add("Text", null, "col_4");
            this.xrLabel10.DataBindings.Add("Text", null, "col_5");
            this.xrLabel11.DataBindings.Add("Text", null, "col_6");
            this.xrLabel12.DataBindings.Add("Text", null, "col_9");
            this.xrLabel13.DataBindings.Add("Text", null, "col_11");
            this.xrLabel14.DataBindings.Add("Text", null, "col_12");
            this.xrLabel15.DataBindings.Add("Text", null, "col_13");
            this.xrLabel16.DataBindings.Add("Text", null, "col_14");
            this.xrLabel17.DataBindings.Add("Text", null, "col_20");
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1 });
            this.PageFooter.Name = "PageFooter";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.CustomeParameter.Name = "CustomeParameter";
            this.tcFileName.Name = "tcFileName";
            this.tcOptionType.Name = "tcOptionType";
            this.xrCostPriceSymbol.Name = "xrCostPriceSymbol";
            foreach (Parameter parameter in new[] { this.CustomeParameter, this.tcFileName, this.tcOptionType, this.xrCostPriceSymbol, companyName, methodType })
            {
                parameter.Type = typeof(string);
                parameter.ValueInfo = string.Empty;
            }
            // 
            // CashSegmentCostBasis
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GrpTransactionType,
            this.Detail,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.CustomeParameter, this.tcFileName, this.tcOptionType, this.xrCostPriceSymbol, companyName, methodType });
            foreach (string name in new[] { "ParameterDraft", "ParameterDesktop", "ParameterExchange", "xParam3", "xParam4", "xParam6", "uptodt", "tifilter",
                "optnname", "document", "tibranch", "asondtdt", "uptodtdt", "startdtdt", "enddtdt", "ticompany", "tiheading" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
