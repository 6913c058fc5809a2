/*
 * Declares the fields and layout of CashSegGlobalReport. Two private properties give the logo
 * stream and data set that the constructor stores the names the handler reads. InitializeComponent
 * creates each band and control, hides some captions until the code shows them, and registers
 * every parameter with its type and default.
 */
namespace ZendaDor.Reports
{
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;

    public partial class CashSegGlobalReport : global::SolvoRa.Report.ReportBase
    {
        /// <summary>The payment type (first value of CustomeParameter) and the benefit code.</summary>
        private string strGProType = string.Empty;
        private string strBenifits = string.Empty;
        /// <summary>The logo and data the constructor stores, under the names the handler reads.</summary>
        private System.IO.MemoryStream ContentStream { get { return logoStream; } }
        /// <summary>
        /// Setting dataSet1 replaces reportData itself, so both names always refer to the same data
        /// set.
        /// </summary>
        private System.Data.DataSet dataSet1 { get { return reportData; } set { reportData = value; } }

        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel25;
        private XRLabel xrLabel26;
        private XRLabel xrLabel8;
        private XRLabel xrLabel12;
        private XRLabel xrLabelInfo;
        private XRLabel xrLabel3;
        private XRLabel xrLabel5;
        private XRLabel xrLabel22;
        private XRLabel xrLabel24;
        private XRLabel xrLabel34;
        private XRLabel xrLabel40;
        private XRLabel xrLabel42;
        /// <summary>
        /// A group header band at Level 1 holding xrLabel20, not a text control; the code gives it
        /// its group fields at run time.
        /// </summary>
        private GroupHeaderBand txtGroup;
        private XRLabel xrLabel20;
        private XRLabel xrLabel14;
        private XRLabel xrLabel9;
        private XRLabel xrLabel6;
        private XRLabel xrLabel4;
        private XRLabel xrLabel1;
        private XRLabel xrLabel10;
        private XRLabel xrLabel15;
        private XRLabel xrLabel28;
        private XRLabel xrLabel30;
        private XRLabel xrLabel31;
        private XRLabel xrLabel32;
        private XRLabel xrLabel33;
        private XRLabel xrLabel35;
        private XRLabel xrLabel36;
        private XRLabel xrLabel37;
        private XRLabel xrLabel38;
        private XRLabel xrLabel39;
        private XRLabel xrLabel41;
        private XRLabel xrLabel45;
        private XRLabel xrLabel46;
        private XRLabel xrLabel47;
        private XRLabel xrLabel48;
        /// <summary>
        /// Both flags are bool parameters that default to "False" in InitializeComponent, so an
        /// unset value reads as off.
        /// </summary>
        private Parameter hdSetDate;
        private Parameter hdPrintbyPayGroup;

        /// <summary>
        /// Plain layout of the controls the code uses: logo, headings and the option captions on
        /// top, the column captions in the page header, the pay group, description group (the
        /// code gives it its fields and binds xrLabel20) and inner group headers, one detail row
        /// per payment (the cells the code binds and those it hides by type) and the page numbers.
        /// CustomeParameter holds the payment type, two captions and the page break flag, empty by
        /// default; the other parameters are those the code and its caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrLabel2 = new XRLabel();
            this.xrLabel25 = new XRLabel();
            this.xrLabel26 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabelInfo = new XRLabel();
            this.PageHeader = new PageHeaderBand();
            this.xrLabel3 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel22 = new XRLabel();
            this.xrLabel24 = new XRLabel();
            this.xrLabel34 = new XRLabel();
            this.xrLabel40 = new XRLabel();
            this.xrLabel42 = new XRLabel();
            this.GroupHeader1 = new GroupHeaderBand();
            this.txtGroup = new GroupHeaderBand();
            this.xrLabel20 = new XRLabel();
            this.GroupHeader2 = new GroupHeaderBand();
            this.xrLabel14 = new XRLabel();
            this.xrLabel9 = new XRLabel();
            this.Detail = new DetailBand();
            this.xrLabel6 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.xrLabel28 = new XRLabel();
            this.xrLabel30 = new XRLabel();
            this.xrLabel31 = new XRLabel();
            this.xrLabel32 = new XRLabel();
            this.xrLabel33 = new XRLabel();
            this.xrLabel35 = new XRLabel();
            this.xrLabel36 = new XRLabel();
            this.xrLabel37 = new XRLabel();
            this.xrLabel38 = new XRLabel();
            this.xrLabel39 = new XRLabel();
            this.xrLabel41 = new XRLabel();
            this.xrLabel45 = new XRLabel();
            this.xrLabel46 = new XRLabel();
            this.xrLabel47 = new XRLabel();
            this.xrLabel48 = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.PageInfo01 = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            this.CustomeParameter = new Parameter();
            this.hdFromDate = new Parameter();
            this.hdToDate = new Parameter();
            this.hdSetDate = new Parameter();
            this.hdPrintbyPayGroup = new Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin: logo, dates and the option captions
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.xrPictureBox1,
            this.xrLabel2,
            this.xrLabel25,
            this.xrLabel26,
            this.xrLabel8,
            this.xrLabel12,
            this.xrLabelInfo});
            this.TopMargin.Name = "TopMargin";
            this.xrLabel2.Visible = false;
            this.xrLabel25.Visible = false;
            this.xrLabelInfo.Visible = false;
            // 
            // PageHeader: column captions
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.xrLabel3,
            this.xrLabel5,
            this.xrLabel22,
            this.xrLabel24,
            this.xrLabel34,
            this.xrLabel40,
            this.xrLabel42});
            this.PageHeader.Name = "PageHeader";
            this.xrLabel34.Visible = false;
            this.xrLabel40.Visible = false;
            this.xrLabel42.Visible = false;
            // 
            // GroupHeader1 (pay group), txtGroup and GroupHeader2: the code gives them their fields
            // 
            this.GroupHeader1.Level = 2;
            this.GroupHeader1.Name = "GroupHeader1";
            this.txtGroup.Controls.AddRange(new XRControl[] { this.xrLabel20 });
            this.txtGroup.Level = 1;
            this.txtGroup.Name = "txtGroup";
            this.GroupHeader2.Controls.AddRange(new XRControl[] { this.xrLabel14, this.xrLabel9 });
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // Detail: one payment
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrLabel6,
            this.xrLabel4,
            this.xrLabel1,
            this.xrLabel10,
            this.xrLabel15,
            this.xrLabel28,
            this.xrLabel30,
            this.xrLabel31,
            this.xrLabel32,
            this.xrLabel33,
            this.xrLabel35,
            this.xrLabel36,
            this.xrLabel37,
            this.xrLabel38,
            this.xrLabel39,
            this.xrLabel41,
            this.xrLabel45,
            this.xrLabel46,
            this.xrLabel47,
            this.xrLabel48});
            this.Detail.Name = "Detail";
            this.PageFooter.Controls.AddRange(new XRControl[] { this.PageInfo01 });
            this.PageFooter.Name = "PageFooter";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.CustomeParameter.Name = "CustomeParameter";
            this.CustomeParameter.Type = typeof(string);
            this.CustomeParameter.ValueInfo = ",,,";
            this.hdFromDate.Name = "hdFromDate";
            this.hdToDate.Name = "hdToDate";
            this.hdFromDate.Type = this.hdToDate.Type = typeof(System.DateTime);
            this.hdSetDate.Name = "hdSetDate";
            this.hdPrintbyPayGroup.Name = "hdPrintbyPayGroup";
            this.hdSetDate.Type = this.hdPrintbyPayGroup.Type = typeof(bool);
            this.hdSetDate.ValueInfo = this.hdPrintbyPayGroup.ValueInfo = "False";
            // 
            // CashSegGlobalReport
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.txtGroup,
            this.GroupHeader2,
            this.Detail,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.CustomeParameter, this.hdFromDate, this.hdToDate, this.hdSetDate, this.hdPrintbyPayGroup });
            foreach (string name in new[] { "SetDate", "SettlementDate", "EmpCode", "HeaderCol1", "HeaderCol2", "ExtraText",
                "tiqueryname", "xParam2", "branchid", "xParam4", "xParam6", "uptodt", "asondt", "startdt", "enddt", "xParam7" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
