/*
 * A DevExpress report class, built on ReportBase, whose fields hold its bands, labels, table
 * cells, styles and parameters, plus a firm number, a logo stream and the DataSet it prints.
 * Either constructor first calls InitializeComponent and then subscribes
 * CashSegCumReport_DataSourceDemanded to DataSourceDemanded, which DevExpress raises when the
 * report needs its data. The parameterless path then calls the empty OnReportCreated hook and
 * keeps an empty DataSet and no logo. The data path stores the caller's DataSet, logo and firm
 * number before the report is shown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Data;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using System.Windows.Forms;
using System.Web;


namespace ZendaDor.Reports
{
    /// <summary>
    /// Summary description for CashSegCumReport.
    /// </summary>
    public partial class CashSegCumReport : SolvoRa.Report.ReportBase
    {
        #region Field Declaration

        /// <summary>
        /// Starts empty. Only the data constructor sets it, from tcFirmNumber.
        /// </summary>
        string lcFirmNumber = "";
        /// <summary>
        /// Stays null on the parameterless path, so anything reading it must allow for a missing
        /// logo. The data constructor keeps a reference to the caller's stream.
        /// </summary>
        System.IO.MemoryStream lcPhotoDetails = null;
        /// <summary>
        /// Starts as an empty DataSet, so it is not null after the parameterless constructor. The
        /// data constructor replaces it with moRpt, and whatever moRpt holds, null included, is
        /// what the report then keeps.
        /// </summary>
        DataSet poReport = new DataSet();

        /// <summary>
        /// Only CustomeParameter in this block is public. The numbered parameters are private, so
        /// outside code can't set them directly.
        /// </summary>
        Parameter ReportParameter1;
        Parameter ReportParameter2;
        Parameter ReportParameter3;
        Parameter ReportParameter4;
        Parameter ReportParameter5;
        public Parameter CustomeParameter;
        Parameter ReportParameter6;
        Parameter ReportParameter7;
        Parameter ReportParameter8;


        /// <summary>
        /// These parameters are public fields, so the code that builds the report can assign the
        /// company address, file name, company name and financial year on the instance before it
        /// prints.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd1;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd2;
        public DevExpress.XtraReports.Parameters.Parameter lcFileName;
        public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
        public DevExpress.XtraReports.Parameters.Parameter lcFinancialYear;

        /// <summary>
        /// Layout objects for the report: bands, labels, page-info fields, table parts, lines and
        /// control styles. None of them has an initializer, so each stays null until something
        /// assigns it.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel Label1;
        private DevExpress.XtraReports.UI.XRLabel Label2;
        private DevExpress.XtraReports.UI.XRLabel Label3;
        internal DevExpress.XtraReports.UI.XRLabel RunDateLabel;
        internal DevExpress.XtraReports.UI.XRLabel RunTimeLabel;
        internal DevExpress.XtraReports.UI.XRPageInfo PageNumberInfo;


        internal DevExpress.XtraReports.UI.XRLabel PageLabel;
        internal DevExpress.XtraReports.UI.XRPageInfo RunDateInfo;
        internal DevExpress.XtraReports.UI.XRPageInfo RunTimeInfo;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        internal DevExpress.XtraReports.UI.XRLabel SegmentNameLabel;
        internal DevExpress.XtraReports.UI.XRLabel AccountCodeLabel;
        internal DevExpress.XtraReports.UI.XRLabel AccountNameLabel;

        internal DevExpress.XtraReports.UI.XRLabel OpeningBalanceLabel;
        internal DevExpress.XtraReports.UI.XRLabel DebitLabel;
        internal DevExpress.XtraReports.UI.XRLabel CreditLabel;
        internal DevExpress.XtraReports.UI.XRLabel ClosingBalanceLabel;
        internal DevExpress.XtraReports.UI.XRLabel YtdDebitLabel;
        internal DevExpress.XtraReports.UI.XRLabel YtdCreditLabel;
        internal DevExpress.XtraReports.UI.XRLabel NetMovementLabel;
        internal DevExpress.XtraReports.UI.XRLabel BudgetLabel;
        internal DevExpress.XtraReports.UI.XRLabel VarianceLabel;
        internal DevExpress.XtraReports.UI.XRLabel PercentLabel;
        internal DevExpress.XtraReports.UI.XRLabel PriorYearLabel;
        internal DevExpress.XtraReports.UI.XRLabel PriorYearVarianceLabel;
        internal DevExpress.XtraReports.UI.XRLabel CategoryLabel;
        internal DevExpress.XtraReports.UI.XRLabel SubtotalLabel;

        internal DevExpress.XtraReports.UI.XRLabel TotalLabel;
        internal DevExpress.XtraReports.UI.XRLabel CountLabel;
        internal DevExpress.XtraReports.UI.XRLabel RemarksLabel;
        internal DevExpress.XtraReports.UI.XRLabel NoteLabel;
        internal DevExpress.XtraReports.UI.XRLabel FirstColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel SecondColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel ThirdColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel FourthColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel FifthColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel SixthColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel SeventhColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel EighthColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel NinthColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel TenthColumnLabel;
        internal DevExpress.XtraReports.UI.XRLabel EleventhColumnLabel;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        internal DevExpress.XtraReports.UI.XRLabel SegmentTotalLabel;
        internal DevExpress.XtraReports.UI.XRLabel SegmentCountLabel;
        internal DevExpress.XtraReports.UI.XRLabel SegmentDebitTotalLabel;
        internal DevExpress.XtraReports.UI.XRLabel SegmentCreditTotalLabel;
        internal DevExpress.XtraReports.UI.XRLabel SegmentBalanceLabel;
        private DevExpress.XtraReports.UI.XRLine Line1;

        internal DevExpress.XtraReports.UI.XRLabel GrandTotalLabel;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable Table1;
        private DevExpress.XtraReports.UI.XRTableRow TableRow1;
        private DevExpress.XtraReports.UI.XRTableCell TableCell1;
        private DevExpress.XtraReports.UI.XRTableCell TableCell2;
        private DevExpress.XtraReports.UI.XRTableCell TableCell3;

        private DevExpress.XtraReports.UI.XRTableCell TableCell4;
        private DevExpress.XtraReports.UI.XRLabel Label4;
        private DevExpress.XtraReports.UI.XRLabel Label5;
        private DevExpress.XtraReports.UI.XRLabel Label6;
        private DevExpress.XtraReports.UI.XRLabel Label7;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter9;
        private DevExpress.XtraReports.UI.XRLabel Label8;
        private DevExpress.XtraReports.UI.XRLabel Label9;
        private DevExpress.XtraReports.UI.XRLabel Label10;
        private DevExpress.XtraReports.UI.XRLabel Label11;
        private DevExpress.XtraReports.UI.XRLabel Label12;
        /// <summary>
        /// Public report parameters, so a caller can set the from and to dates on the instance
        /// before it prints.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter hdFromDate;
        public DevExpress.XtraReports.Parameters.Parameter hdToDate;
        internal DevExpress.XtraReports.UI.XRLabel ReportFromLabel;
        internal DevExpress.XtraReports.UI.XRLabel ReportToLabel;
        private DevExpress.XtraReports.UI.XRLabel Label13;
        private DevExpress.XtraReports.UI.XRLabel Label14;
        private DevExpress.XtraReports.UI.XRLabel Label15;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel Label16;
        private DevExpress.XtraReports.UI.XRLabel Label17;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter10;
        private DevExpress.XtraReports.UI.XRLine Line2;

        private DevExpress.XtraReports.UI.XRControlStyle Style1;
        private DevExpress.XtraReports.UI.XRControlStyle Style2;
        private DevExpress.XtraReports.UI.XRControlStyle Style3;
        private DevExpress.XtraReports.UI.XRControlStyle Style4;
        private DevExpress.XtraReports.UI.XRControlStyle Style5;
        private DevExpress.XtraReports.UI.XRControlStyle Style6;
        private DevExpress.XtraReports.UI.XRControlStyle Style7;
        private DevExpress.XtraReports.UI.XRControlStyle Style8;
        private DevExpress.XtraReports.UI.XRControlStyle Style9;
        private DevExpress.XtraReports.UI.XRControlStyle Style10;
        private DevExpress.XtraReports.UI.XRLine Line3;

        internal DevExpress.XtraReports.UI.XRLabel ColumnTotalLabel;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter11;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter12;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string lcFiles = string.Empty;

        /// <summary>
        /// Instance state that starts empty. It keeps its value across report events for as long as
        /// this object lives.
        /// </summary>
        string lcOldVendorNumber = "";
        /// <summary>
        /// Instance counter that starts at zero and is not reset in either constructor, so a second
        /// run on the same object starts from its last value.
        /// </summary>
        int lnRowCounter = 0;
        /// <summary>
        /// Container field that starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless path: the report gets the empty DataSet, an empty firm number and no logo.
        /// </summary>
        public CashSegCumReport()
        {

            // Runs first, because every layout field above is null until something assigns it.
            InitializeComponent();



            // The handler runs only when DevExpress raises DataSourceDemanded, so subscribing it
            // here, before the report is shown, is what lets it fire on the first run.
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.CashSegCumReport_DataSourceDemanded);

            // Calls the hook declared below, whose body is empty, so this step has no effect yet.
            // It runs only on this constructor path.
            OnReportCreated();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="moRpt">Print Data Set</param>
        /// <param name="logo">MemoryStream Logo</param>
        /// <param name="tcFirmNumber">Firm Name</param>
        /// <param name="tcFinancialYear">Financial Year</param>
        /// <param name="llRunDate">Report Run Date Print</param>
        /// <param name="llRunTime">Report Run Time Print</param>
        public CashSegCumReport(DataSet moRpt, MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime)
        {
            // Same first step as the parameterless constructor, so the layout fields are set
            // before the stored values are used.
            InitializeComponent();
            this.lcFirmNumber = tcFirmNumber;
            this.lcPhotoDetails = logo;
            // The report keeps the caller's DataSet itself, not a copy, so later changes the
            // caller makes to it show up here.
            poReport = moRpt;
            // The same subscription as in the parameterless constructor. This path does not call
            // OnReportCreated.
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.CashSegCumReport_DataSourceDemanded);

            
        }


        #endregion

        /// <summary>
        /// Empty hook that only the parameterless constructor calls, after the handler is
        /// subscribed.
        /// </summary>
        private void OnReportCreated()
        {
        }
    }
}
