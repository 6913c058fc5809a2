/*
 * Builds a grouped DevExpress report over a DataSet supplied by the caller, adjusting its
 * grouping, column headings and data bindings when the report demands its data. Both constructors
 * hook DataSourceDemanded and BeforePrint; the second also stores the caller's DataSet and an
 * optional logo stream. On DataSourceDemanded, the comma-separated CustomeParameter value picks
 * the layout: its first element selects the group fields and bindings for GroupHeader6, and later
 * elements fill labels or change paging. The groupingBuilt flag keeps group fields and bindings
 * from being added twice, and the DataSet is attached as DataSource only at the end. BeforePrint
 * adds two colour rules to xrLabel30 keyed on OTrnType.
 */
namespace ZendaDor.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.IO;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using LD.EnumClass;
    using DevExpress.XtraReports.Parameters;
    using System.Data;

    public partial class DerivativeSegGlobalRep : SolvoRa.Report.ReportBase
    {
        int intBand = 0;
        /// <summary>
        /// Set to true at the end of the first System_DataSourceDemanded run. While it is false,
        /// group fields and data bindings still have to be added, so a later demand does not add
        /// them again.
        /// </summary>
        private bool groupingBuilt = false;
        /// <summary>
        /// Logo image bytes from the caller. With the default constructor this stays null, so
        /// pictureLogo is left unchanged. It is read by Image.FromStream when the data source is
        /// demanded.
        /// </summary>
        MemoryStream memLogo = null;
        /// <summary>
        /// Data shown by the report. The default constructor leaves an empty DataSet here, and the
        /// second constructor replaces it with the caller's. It is assigned to DataSource as the
        /// last step of System_DataSourceDemanded.
        /// </summary>
        DataSet moDataSet = new DataSet();
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        private DevExpress.XtraReports.Parameters.Parameter parameter4;
        private DevExpress.XtraReports.Parameters.Parameter parameter5;
        /// <summary>
        /// Its value is read as text and split on commas. Element 0 is the grouping key, such as
        /// JW_Order or Party; elements 1 to 3 fill labels; and FreeChrgs as element 3 changes
        /// paging.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.Parameters.Parameter parameter6;
        private DevExpress.XtraReports.Parameters.Parameter parameter7;
        private DevExpress.XtraReports.Parameters.Parameter parameter8;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd1;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd2;
        public DevExpress.XtraReports.Parameters.Parameter lcFileName;
        public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
        public DevExpress.XtraReports.Parameters.Parameter lcFinancialYear;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRPictureBox pictureLogo;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel6;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel7;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel8;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel9;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel10;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel11;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader5;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel12;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel13;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel14;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel15;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel16;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel17;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel18;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel19;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel20;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel24;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel26;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel27;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel28;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel29;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel21;
        internal DevExpress.XtraReports.UI.XRLabel LabelPartyName;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel31;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel32;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel33;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel34;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel35;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel36;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel37;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel38;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader6;
        internal DevExpress.XtraReports.UI.XRLabel lbl1;
        internal DevExpress.XtraReports.UI.XRLabel lblNType;
        private DevExpress.XtraReports.UI.XRLabel label1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel40;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel41;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel42;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel43;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel44;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel30;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel45;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel46;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooterBandLandscape;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel47;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel48;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel49;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel50;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel51;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel52;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel53;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel54;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel55;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel56;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel57;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel58;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrLabel62;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        public DevExpress.XtraReports.Parameters.Parameter hdFromDate;
        public DevExpress.XtraReports.Parameters.Parameter hdToDate;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel lblNousType;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.Parameters.Parameter parameter9;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle5;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle6;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle7;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle8;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle9;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle10;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        internal DevExpress.XtraReports.UI.XRLabel label2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        /// <summary>
        /// Compared with ReGroupBy.GBY_NousType to decide whether lblNousType and GroupFooter1 are
        /// made visible.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter hdFilter;

        public DerivativeSegGlobalRep()
        {
            // Events are hooked after InitializeComponent, so the designer controls that the
            // handlers touch already exist when they run.
            InitializeComponent();
            this.DataSourceDemanded += System_DataSourceDemanded;
            this.BeforePrint += DerivativeSegGlobalRep_BeforePrint;
            AfterLoad();
        }

        /// <summary>
        /// Keeps references to the caller's DataSet and logo stream rather than copying them. The
        /// stream therefore has to stay open and readable until the data source is demanded and the
        /// image is loaded from it.
        /// </summary>
        public DerivativeSegGlobalRep(DataSet moRpt, MemoryStream logo, string tcFirmNumber,  string tcFinancialYear,
                                  bool llRunDate, bool llRunTime)
        {
            InitializeComponent();
            memLogo = logo;
            moDataSet = moRpt;
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DerivativeSegGlobalRep_BeforePrint);
            this.DataSourceDemanded += System_DataSourceDemanded;
        }

        /// <summary>
        /// Creates two formatting rules on each call, registers them in the report's
        /// FormattingRuleSheet and attaches them to xrLabel30. A row whose OTrnType is O gets a
        /// yellow background and one whose OTrnType is C gets light green; any other value leaves
        /// the label's own colour.
        /// </summary>
        void DerivativeSegGlobalRep_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            FormattingRule formattingRule = new FormattingRule();
            FormattingRule formattingRule_1 = new FormattingRule();
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            formattingRule,
            formattingRule_1});
            // Both rules evaluate their conditions against whatever the report's DataSource is
            // when BeforePrint runs.
            formattingRule_1.DataSource = formattingRule.DataSource = this.DataSource;
            formattingRule.Condition = "[OTrnType] = 'O'";
            formattingRule_1.Condition = "[OTrnType] = 'C'";
            formattingRule.Formatting.BackColor = System.Drawing.Color.Yellow;
            formattingRule_1.Formatting.BackColor = System.Drawing.Color.LightGreen;
            this.xrLabel30.FormattingRules.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
           formattingRule,formattingRule_1});
        }

        /// <summary>
        /// runs after initialization
        /// </summary>
        private void AfterLoad()
        {
        }
        #region////////custom query build 
        /// <summary>
        /// Sets up the layout for the requested grouping and then binds the data. The steps run in
        /// a fixed order: the optional NousType footer, the logo, paging from CustomeParameter
        /// element 3, one of two branches on element 0, and finally the DataSource assignment.
        /// Every path reads CustomeParameter.Value.ToString(), so the parameter must hold a
        /// non-null value.
        /// </summary>
        void System_DataSourceDemanded(object sender, EventArgs e)
        {
            // object.Equals compares the boxed values, so the parameter's Value must hold the
            // ReGroupBy enum value itself, not its name or underlying number, for this to match.
            // The footer and label are only ever switched on here, never back off.
            if (object.Equals(this.hdFilter.Value, ReGroupBy.GBY_NousType))
            {
                this.lblNousType.Visible = true;
                this.GroupFooter1.Visible = true;
            }

            // A null or zero-length stream is skipped. Otherwise the image is decoded from the
            // stream's current position, so the caller must hand the stream over positioned at the
            // image data.
            if (memLogo != null && memLogo.Length > 0)
            {
                this.pictureLogo.Image =
                    System.Drawing.Image.FromStream(memLogo);

            }

            // Example: "Party,A,B,FreeChrgs" gives four elements: Party at 0, A at 1, B at 2 and
            // FreeChrgs at 3.
            string[] sortArray = this.CustomeParameter.Value.ToString().Split(',');

            // Only a fourth element equal to FreeChrgs adds a page break after each landscape
            // group footer except the last entry. When Party is also the grouping key, xrPageInfo2
            // counts pages within each GroupHeader6 group instead of across the whole report.
            if (sortArray.Count() > 3)
            {
                if (sortArray.GetValue(3).ToString() == "FreeChrgs")
                {
                    this.groupFooterBandLandscape.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBandExceptLastEntry;


                    if (sortArray.GetValue(0).ToString() == "Party")
                        this.xrPageInfo2.RunningBand = this.GroupHeader6;

                }
            }

            // JW_Order branch: groups by OPartyName and then ONousName, shows OItemName in
            // LabelPartyName, and hides xrLabel25 and label2. The four named header parameters
            // must exist in the Parameters collection for these assignments to succeed.
            if (sortArray.GetValue(0).ToString() == "JW_Order")
            {
                base.Parameters["lcReportHeader3"].Value = "Particular";
                base.Parameters["lcReportHeader4"].Value = "Lot";
                base.Parameters["lcReportHeader5"].Value = "Down-TO Delivery";
                base.Parameters["lcReportHeader6"].Value = "Up-TO Delivery";

                // Group fields are added to GroupHeader6 here, the first time a data source is
                // demanded. Their order sets the nesting, so OPartyName is the outer level and
                // ONousName the inner level.
                if (!groupingBuilt)
                {
                GroupField groupField = new DevExpress.XtraReports.UI.GroupField("OPartyName");
                this.GroupHeader6.GroupFields.Add(groupField);
                GroupField groupField2 = new DevExpress.XtraReports.UI.GroupField("ONousName");
                this.GroupHeader6.GroupFields.Add(groupField2);
                LabelPartyName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text",null,"OItemName")});
                xrLabel21.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text",null,"ONousName")});
                lblNType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text",null,"OPartyName")});
                lbl1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text",null,"ONousName")});
                }
                // In this branch TT and DD go into the labels while the parameters above carry
                // Particular and Lot. The else branch swaps the two sets, putting TT and DD into
                // the parameters and Particular and Lot into the labels.
                xrLabel22.Text = "TT";
                label1.Text = "DD";
                xrLabel25.Visible = false;
                label2.Visible = false;



            }
            else
            {
                // Any other grouping key: groups only by OItemName and binds OPartyName to
                // LabelPartyName, the reverse of the JW_Order branch, where OItemName is the label
                // text.
                base.Parameters["lcReportHeader3"].Value = "TT";
                base.Parameters["lcReportHeader4"].Value = "DD";
                base.Parameters["lcReportHeader5"].Value = "Delv.";
                if (sortArray.GetValue(0).ToString() == "Party")
                    base.Parameters["lcReportHeader6"].Value = "DD-Delv.";
                else
                    base.Parameters["lcReportHeader6"].Value = "DD-Delv.";
                // Only the OItemName group field is added here. Once groupingBuilt is true, the
                // group fields from the first demand stay as they are, even if element 0 has
                // changed since.
                if (!groupingBuilt)
                {
                GroupField groupField2 = new DevExpress.XtraReports.UI.GroupField("OItemName");
                this.GroupHeader6.GroupFields.Add(groupField2);
                LabelPartyName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text",null,"OPartyName")});
                xrLabel21.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding("Text",null,"ONousName")});
                }
                // The length checks guard the optional elements. "Item" alone leaves lblNType,
                // lbl1 and label2 as designed, while "Item,X,Y" sets lblNType to X and lbl1 to Y.
                if (sortArray.Length > 1)
                    lblNType.Text = sortArray[1];
                if (sortArray.Length > 2)
                    lbl1.Text = sortArray[2];
                if (sortArray.Length > 3)
                    label2.Text = sortArray[3];
                xrLabel22.Text = "Particular";
                label1.Text = "Lot";

                // With Party as the key, xrLabel23 is shown with the pcDate parameter as text. If
                // element 3 is also FreeChrgs, the group header repeats on every page, alongside
                // the per-group page break set earlier.
                if (sortArray.GetValue(0).ToString() == "Party")
                {
                    xrLabel23.Text = Convert.ToString(base.Parameters["pcDate"].Value);
                    xrLabel23.Visible = true;
                    if (sortArray.Length > 3 && sortArray.GetValue(3).ToString() == "FreeChrgs")
                    {
                        this.GroupHeader6.RepeatEveryPage = true;
                    }
                }
            }

            // Marks the group fields and bindings as built for any later demand, whichever branch
            // ran.
            groupingBuilt = true;
            // Assigned last so that grouping and bindings are already in place when the data is
            // attached. No DataMember is set here, so the report uses moDataSet as it stands.
            this.DataSource = moDataSet;
        }
        #endregion
        private void docCounter_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void Report_DataSourceDemanded(object sender, EventArgs e)
        {
        }


        #region Auto-generated method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Container-held components are released only on an explicit Dispose, not when called
            // with disposing false; the base report is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
