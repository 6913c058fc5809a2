/*
 * Declares the parameters, bands, labels, tables and styles of a DevExpress XtraReports report
 * derived from ReportBase, plus the fields holding the data set, logo stream and firm number it
 * prints from. Both constructors call InitializeComponent first and then subscribe
 * CashSegmentDetail_DataSourceDemanded to DataSourceDemanded. This means data is bound when
 * DevExpress asks for it while building the document, not inside the constructor. The constructor
 * with arguments fills the shared fields from the caller before that event can be raised. The
 * parameterless one keeps an empty DataSet and calls LoadLogo instead.
 */
using System.Windows;
using System.Data;
using DevExpress;
using SolvoRa.Report;

namespace ZendaDor.Reports
{
    /// <summary>
    /// Cash segment detail report.
    /// </summary>
    public partial class CashSegmentDetail : ReportBase
    {
        /// <summary>
        /// XtraReports Parameter objects hold values that bindings and expressions in the layout
        /// can read when the document is built. These private ones can only be set from inside this
        /// class.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter fiscal_year;
        private DevExpress.XtraReports.Parameters.Parameter firm_number;
        private DevExpress.XtraReports.Parameters.Parameter firm_name;
        private DevExpress.XtraReports.Parameters.Parameter as_of_date;
        private DevExpress.XtraReports.Parameters.Parameter firmname;
        /// <summary>
        /// This parameter and the later public ones (CompanyAdd1, CompanyAdd2, lcFileName,
        /// pcCompanyName, lcFinancialYear) are public fields, so code outside the assembly can
        /// assign their values before the report is created.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd1;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd2;
        public DevExpress.XtraReports.Parameters.Parameter lcFileName;
        public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
        public DevExpress.XtraReports.Parameters.Parameter lcFinancialYear;
        /// <summary>
        /// XtraReports prints the Detail band once for each row of the bound data source; the
        /// margin bands reserve the top and bottom space on every page.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// The page header band repeats at the top of every page; its labels sit inside
        /// PageHeaderPanel and are separated by the two lines.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel TitleLabel1;
        private DevExpress.XtraReports.UI.XRLabel TitleLabel2;
        private DevExpress.XtraReports.UI.XRLabel TitleLabel3;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        private DevExpress.XtraReports.UI.XRPanel PageHeaderPanel;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel1;
        private DevExpress.XtraReports.UI.XRLabel PageHeaderLabel2;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel3;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel4;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel5;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel6;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel7;
        /// <summary>
        /// XRPageInfo controls render values the engine supplies at print time, such as the page
        /// number or the current date and time, instead of values from the data source.
        /// </summary>
        internal DevExpress.XtraReports.UI.XRPageInfo PageNumberInfo;
        internal DevExpress.XtraReports.UI.XRLabel PageHeaderLabel8;
        internal DevExpress.XtraReports.UI.XRPageInfo DateInfo;
        internal DevExpress.XtraReports.UI.XRPageInfo TimeInfo;
        private DevExpress.XtraReports.UI.XRLine PageHeaderLine1;
        private DevExpress.XtraReports.UI.XRLine PageHeaderLine2;
        /// <summary>
        /// A group header band is printed before the detail rows of each group; this band and
        /// GroupHeader2 and GroupHeader3 each carry their own set of labels.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label1;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label2;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label3;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label4;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label5;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label6;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label7;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label8;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label9;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label10;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label11;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label12;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label13;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label14;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label15;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label16;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label17;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label18;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label19;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label20;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label21;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label22;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label23;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label24;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader1Label25;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label1;
        /// <summary>
        /// This table holds a single row with a single cell; it is laid out alongside the labels of
        /// the second group header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable GroupHeader2Table;
        private DevExpress.XtraReports.UI.XRTableRow GroupHeader2TableRow;
        private DevExpress.XtraReports.UI.XRTableCell GroupHeader2TableCell;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label2;
        private DevExpress.XtraReports.UI.XRLabel GroupHeader2Label3;
        private DevExpress.XtraReports.UI.XRLabel GroupHeader2Label4;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label5;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label6;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label7;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label8;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label9;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label10;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label11;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader2Label12;
        /// <summary>
        /// A group footer band is printed after the last detail row of its group; FooterLine draws
        /// a rule across it.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel1;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel2;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel3;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel4;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel5;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel6;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel7;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel8;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel9;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel10;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel11;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel12;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel13;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel14;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel15;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel16;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel17;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel18;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel19;
        internal DevExpress.XtraReports.UI.XRLabel FooterLabel20;
        private DevExpress.XtraReports.UI.XRLine FooterLine;
        /// <summary>
        /// The page footer band repeats at the bottom of every page, with its four cells laid out
        /// in one table row.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable PageFooterTable;
        private DevExpress.XtraReports.UI.XRTableRow PageFooterTableRow;
        private DevExpress.XtraReports.UI.XRTableCell PageFooterTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell PageFooterTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell PageFooterTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell PageFooterTableCell4;
        /// <summary>
        /// The third group header carries the largest set of labels in the report, fifty-eight in
        /// all, each declared internal like most of the labels.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label1;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label2;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label3;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label4;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label5;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label6;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label7;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label8;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label9;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label10;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label11;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label12;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label13;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label14;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label15;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label16;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label17;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label18;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label19;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label20;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label21;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label22;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label23;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label24;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label25;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label26;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label27;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label28;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label29;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label30;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label31;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label32;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label33;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label34;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label35;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label36;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label37;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label38;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label39;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label40;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label41;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label42;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label43;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label44;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label45;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label46;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label47;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label48;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label49;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label50;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label51;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label52;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label53;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label54;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label55;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label56;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label57;
        internal DevExpress.XtraReports.UI.XRLabel GroupHeader3Label58;
        /// <summary>
        /// Second group footer, holding only a single label.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel GroupFooter2Label1;
        /// <summary>
        /// An XtraReports FormattingRule changes the look of any control it is attached to whenever
        /// its condition evaluates to true for the current row.
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule formattingRule1;
        /// <summary>
        /// Named XRControlStyle objects that controls can reference, so appearance is shared rather
        /// than set on each control separately.
        /// </summary>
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
        /// <summary>
        /// Controls printed in the Detail band for every data row; DetailLabel3 is internal, so
        /// other classes in the assembly can reach it, while the other two are private.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine DetailLine;
        private DevExpress.XtraReports.UI.XRLabel DetailLabel1;
        private DevExpress.XtraReports.UI.XRLabel DetailLabel2;
        internal DevExpress.XtraReports.UI.XRLabel DetailLabel3;
        /// <summary>
        /// Row counter field that starts at zero for each new report instance.
        /// </summary>
        private int rowtotbal = 0;
        /// <summary>
        /// Set only by the constructor with arguments; with the parameterless constructor it keeps
        /// its initial value.
        /// </summary>
        private string _firmNo = "";
        /// <summary>
        /// Logo image stream; stays null with the parameterless constructor, because LoadLogo has
        /// no statements, and holds the caller's stream with the other constructor.
        /// </summary>
        private System.IO.MemoryStream _logo = null;
        /// <summary>
        /// Starts as an empty DataSet so the parameterless constructor still leaves a non-null
        /// object here; the constructor with arguments replaces it with the caller's instance,
        /// which becomes null if the caller passes null.
        /// </summary>
        private System.Data.DataSet moReport = new System.Data.DataSet();
        /// <summary>
        /// Container field for designer components; it starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used when the report is created with no arguments, such as from a designer; no caller
        /// data is stored, so moReport stays empty and _firmNo keeps its initial value.
        /// </summary>
        public CashSegmentDetail()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent means the handler is attached once the
            // report's bands and controls have been set up. DevExpress raises DataSourceDemanded
            // while building the document, so the handler sees whatever the fields hold at that
            // point.
            this.DataSourceDemanded += CashSegmentDetail_DataSourceDemanded;
            // Only this constructor calls LoadLogo; the constructor with arguments takes its logo
            // from the logo argument instead.
            LoadLogo();
        }
        /// <summary>
        /// Used when the caller already has the report data. It stores the DataSet, logo stream and
        /// firm number in fields for later use, and does not call LoadLogo.
        /// </summary>
        public CashSegmentDetail(System.Data.DataSet moRpt, System.IO.MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime)
        {
            InitializeComponent();
            // These assignments run before the event subscription below, so all three fields are
            // set by the time DataSourceDemanded can be raised.
            _firmNo = tcFirmNumber;
            _logo = logo;
            // This is a reference assignment, so moReport and the caller share one DataSet; rows
            // the caller adds or removes later are visible to the report.
            moReport = moRpt;
            this.DataSourceDemanded += CashSegmentDetail_DataSourceDemanded;
        }
        /// <summary>
        /// Called only from the parameterless constructor; it has no statements, so _logo keeps its
        /// null value after that constructor.
        /// </summary>
        private void LoadLogo()
        {
        }
    }
}
