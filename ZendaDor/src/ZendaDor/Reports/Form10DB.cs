/*
 * Builds a DevExpress report from a caller-supplied DataSet, grouped by pay group, with an
 * optional logo and a trading name read from the data. The constructors only store the DataSet,
 * logo stream and financial-year text, and hook the DataSourceDemanded event. All binding happens
 * in Report_DataSourceDemanded, so moRpt must be assigned before the report is generated. That
 * handler loads the logo, copies parameter values into labels, sets the page-break rule, adds the
 * PayGroup grouping, and binds both the main report and the nested detail report. ExportPdf writes
 * the finished report to a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Web;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;

namespace ZendaDor.Reports
{
    public partial class Form10DB : ReportBase
    {

        /// <summary>
        /// Public so a caller using the parameterless constructor can assign the DataSet
        /// afterwards; it must be set before generation, because the data handler dereferences it
        /// without a null check.
        /// </summary>
        public DataSet moRpt;
        /// <summary>
        /// Running totals that GroupHeader2_BeforePrint resets to zero at the start of each group,
        /// so values do not carry from one group into the next.
        /// </summary>
        double gnClBalTtl = 0.00;
        double gnDrCrBalTtl = 0.00;
        /// <summary>
        /// Logo image source supplied by the caller. The report only reads it and does not dispose
        /// it, so the caller owns its lifetime.
        /// </summary>
        MemoryStream mStream = null;

        string gcUnitNo = string.Empty;
        string gTradingName = string.Empty;
        string tcFinancialYear1 = string.Empty;

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        internal XRPageInfo LdTotPgs;
        internal XRLabel cName;
        internal XRLabel cAddress;
        internal XRPageInfo PageNo;
        internal XRPageInfo Date;
        internal XRLabel NomReport;
        private Parameter NomDescParam;
        private XRPanel crossTabPanel;
        internal XRLabel dpaSign;
        private Parameter FromDateParam;
        private Parameter ConfigParam;
        private Parameter ToDateParam;
        private Parameter SubTotalParam;
        private Parameter DescParam;
        private Parameter HowParam;
        private Parameter WhereParam;
        private CalculatedField GetMonthHeaderNameCalField;
        private CalculatedField GetMonthCountCalField;
        private CalculatedField GetMonthNOFTransactionCalField;
        private CalculatedField GetMonthAmtCalField;
        private Parameter PdcConfigParam;
        private Parameter PdcTrAccCdParam;
        private XRControlStyle BaseControlStyle;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand detailBand1;
        private XRTable tblDetails;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell12;
        private GroupHeaderBand GroupHeader2;
        internal XRLabel xrLabel2;
        internal XRLabel xrLabel5;
        internal XRLabel xrLabel25;
        internal XRLabel xrLabel18;
        internal XRLabel xrLabel19;
        internal XRLabel xrLabel20;
        internal XRLabel xrLabel13;
        internal XRLabel xrLabel12;
        private XRLabel cClAccCd;
        internal XRLabel xrLabel7;
        internal XRLabel xrLabel9;
        internal XRLabel xrLabel11;
        internal XRLabel xrLabel3;
        internal XRLabel xrLabel1;
        internal XRLabel xrLabel16;
        internal XRLabel xrLabel29;
        internal XRLabel xrLabel28;
        internal XRLabel xrLabel17;
        internal XRLabel xrLabel23;
        internal XRLabel xrLabel26;
        internal XRLabel xrLabel6;
        internal XRLabel xrLabel22;
        internal XRLabel xrLabel21;
        internal XRLabel xrLabel4;
        internal XRLabel xrLabel10;
        internal XRLabel cFinacialYr;
        internal XRLabel xrLabel14;
        internal XRLabel xrLabel31;
        internal XRLabel xrLabel32;
        private GroupFooterBand GroupFooter2;
        private XRLabel xrLabel15;
        private XRTable xrTable11;
        private XRTableRow xrTableRow2;
        private XRTableCell tbTotOpBal;
        private XRTableCell tbTotclBal;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell18;
        private XRLabel xrLabel24;
        internal XRLabel WebSite;
        private XRLabel xrLabel30;
        internal XRPageInfo ldPnlDetailCount;
        private XRLabel NoOfAccOpenedtxt;
        private XRLabel NoOfAccOpenedHolder;
        private XRLabel NoOfAccClosedHolder;
        private XRLabel NoOfAccClosedtxt;
        private XRLabel NetOfAccOpenedHolder;
        private XRTable xrTable1;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTable xrTable2;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private XRTable xrTable3;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTable xrTable4;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTable xrTable8;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell53;
        private Parameter LdPrivateKey;
        private XRLabel xrLabel8;
        internal XRLabel cPayGroup;
        private CalculatedField MonthCalField;
        private CalculatedField YearCalField;
        internal XRLabel xrLabel38;
        private XRPictureBox xrPictureBox1;
        internal XRLabel xrAddress1;
        internal XRLabel xrName1;
        private Parameter PCompany;
        private Parameter PDepartment;
        internal XRLabel cDepartment;
        private XRLabel xrCompany;
        internal XRLabel cLocation;
        private Parameter PPrintAssLnkInfo;
        internal XRLabel cFromDate;
        internal XRLabel xrLabel43;
        private XRControlStyle rptTitleStyle;
        private XRControlStyle xrControlBaseStyle;
        private XRControlStyle oddStyle17;
        private XRControlStyle evenStyle19;
        private XRControlStyle fieldCaptionStyle;
        private XRControlStyle titleStyle;
        private XRControlStyle pageInfoStyle;
        private XRControlStyle DataFieldStyle;
        private XRControlStyle InnerControlStyle;
        private XRControlStyle TotFieldStyle;
        private XRControlStyle TotFieldBoldStyle;
        private XRLine xrLine2;
        private XRTable xrTable5;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell48;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only this constructor calls InitializeContent, which is currently empty. moRpt stays
		/// null here, so it has to be assigned before data is demanded, or the Tables lookup in the
		/// handler throws.
		/// </summary>
		public Form10DB()
		{
            InitializeComponent();
            InitializeContent();

            base.DataSourceDemanded += new EventHandler<EventArgs>(Report_DataSourceDemanded);
		}

        /// <summary>
        /// Stores references to the caller's DataSet and stream rather than copies. Any changes the
        /// caller makes to them before generation are therefore seen when the report binds.
        /// </summary>
        public Form10DB(DataSet moRpt, String path, MemoryStream logo, string tcFinancialYear)
        {
            InitializeComponent();
            mStream = logo;
            this.moRpt = moRpt;
            tcFinancialYear1 = tcFinancialYear;

            base.DataSourceDemanded += new EventHandler<EventArgs>(Report_DataSourceDemanded);
        }

        /// <summary>
        /// Performs the same setup as the overload that takes a path. The report binds to whatever
        /// DataSet reference is stored here.
        /// </summary>
        public Form10DB(DataSet moRpt, MemoryStream logo, string tcFinancialYear, bool llRunDate, bool llRunTime)
        {
            InitializeComponent();
            mStream = logo;
            this.moRpt = moRpt;
            tcFinancialYear1 = tcFinancialYear;

            base.DataSourceDemanded += new EventHandler<EventArgs>(Report_DataSourceDemanded);
        }

        private void InitializeContent()
        {

        }

        /// <summary>
        /// Runs when the report needs its data, which happens during preview or export. All visual
        /// content that depends on runtime values is set here instead of in the constructors.
        /// </summary>
        private void Report_DataSourceDemanded(object sender, EventArgs e)
        {
            // The length check skips an empty stream, since Image.FromStream throws
            // ArgumentException when there is no image data. GDI+ needs the stream to stay open
            // for as long as the image is used.
            if (this.mStream != null && this.mStream.Length > 0)
            {
                xrPictureBox1.Image = System.Drawing.Image.FromStream(this.mStream);
                // Stretches the logo to fill the picture box's bounds, so its aspect ratio is not
                // preserved.
                xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            }

            // Convert.ToString returns an empty string for a null parameter value, so an unset
            // HowParam leaves the label blank rather than throwing.
            this.xrLabel5.Text = Convert.ToString(HowParam.Value);

            // Takes the first row only, so that table must contain at least one row or Rows[0]
            // throws. A DBNull value becomes an empty string, and Trim strips surrounding spaces
            // before the name is shown in xrLabel8.
            gTradingName = moRpt.Tables[LDAxUtilities.AxStrings.c_enc(0)].Rows[0][LDAxUtilities.AxStrings.c_enc(1)].ToString().Trim();
            this.xrLabel8.Text = gTradingName;

            // Convert.ToBoolean treats a null value as false. When PrintData is false or unset,
            // the group footer no longer forces a new page, so groups run on continuously; when it
            // is true, the designer's page-break setting is kept.
            if (Convert.ToBoolean(this.Parameters["PrintData"].Value) == false)
            {
                this.GroupFooter2.PageBreak = PageBreak.None;
            }

            // Sorts rows by PayGroup ascending and prints one GroupHeader3 per distinct value. For
            // example, rows with pay groups B, A, B are printed as one A group followed by one B
            // group.
            this.GroupHeader3.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
                                          new DevExpress.XtraReports.UI.GroupField("PayGroup", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            // The main report and the DetailReport share the same DataSet. The detail band reads
            // only the table named by its DataMember, while the main bands use the DataSet as a
            // whole.
            this.DataSource = this.moRpt;
            this.DetailReport.DataMember = LDAxUtilities.AxStrings.c_enc(2);
            this.DetailReport.DataSource = this.moRpt;
        }

        /// <summary>
        /// Exporting generates the document, which raises DataSourceDemanded, so all the binding
        /// above takes place as part of this call.
        /// </summary>
        public void ExportPdf(string FileName)
        {
            this.ExportToPdf(FileName);
        }
        
        private void GroupHeader3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
           
        }

        /// <summary>
        /// Clearing both totals here means every GroupHeader2 group starts from 0.00. For example,
        /// a group that ends with a total of 150.00 does not add that amount to the following
        /// group.
        /// </summary>
        private void GroupHeader2_BeforePrint(object sender, PrintEventArgs e)
        {
            gnClBalTtl = 0.00;
            gnDrCrBalTtl = 0.00;
        }
	}

}
