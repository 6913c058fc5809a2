/*
 * Declares the state and constructors of an XtraReport subclass whose layout is spread over a
 * detail band, six group header bands, three group footer bands, top and bottom margins and a page
 * footer, with nine control styles and thirty report parameters. Both constructors call
 * InitializeComponent first. The second constructor also decodes a logo image from a memory stream
 * into the logo picture box and stores a file path string. A few plain fields (a list, an id,
 * amounts, a nested report reference, a transaction object and the current user) hold per-report
 * state, and both constructors leave these at their defaults.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;
using BelmeRa.Model.Reports;

namespace BelmeRa.DAL.MobileReport {
    public partial class RptMobileClientTransactionSt : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Neither constructor assigns this or the next three fields, so right after construction
        /// the string and list are null and the numeric fields are 0; any code that reads them must
        /// run after they are filled.
        /// </summary>
        string cUserId;
        /// <summary>
        /// The explicit null matches the default; reading Count or enumerating before a list is
        /// assigned throws NullReferenceException.
        /// </summary>
        List<ReportTranSC> LstReportTranSC = null;
        long nLdgId;
        /// <summary>
        /// Stored as double, so amounts summed into it can pick up binary rounding; for example 0.1
        /// + 0.2 yields 0.30000000000000004 and not exactly 0.3.
        /// </summary>
        double nAmount;
        /// <summary>
        /// The detail band holds a single table row of seven cells, so each data record prints as
        /// one seven-column line.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRTable tblDetail;
        private DevExpress.XtraReports.UI.XRTableRow rowDetail;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail1;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail2;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail3;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail4;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail5;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail6;
        private DevExpress.XtraReports.UI.XRTableCell cellDetail7;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRLine lineTop;
        private DevExpress.XtraReports.UI.XRPictureBox picLogoOne;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        /// <summary>
        /// The client information table is a grid of seven rows with four cells each; cell names
        /// encode row then column, so cellClientInfo53 is row 5, column 3.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable tblClientInfo;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo1;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo11;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo12;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo13;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo14;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo2;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo21;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo22;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo23;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo24;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo3;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo31;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo32;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo33;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo34;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo4;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo41;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo42;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo43;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo44;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo5;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo51;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo52;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo53;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo54;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo6;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo61;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo62;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo63;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo64;
        private DevExpress.XtraReports.UI.XRTableRow rowClientInfo7;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo71;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo72;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo73;
        private DevExpress.XtraReports.UI.XRTableCell cellClientInfo74;
        /// <summary>
        /// The second group header carries a one-cell title table, a one-cell sub table, a
        /// separator line and a two-row info table.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRTable tblGroup2Title;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup2Title;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup2Title;
        private DevExpress.XtraReports.UI.XRTable tblGroup2Sub;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup2Sub;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup2Sub;
        private DevExpress.XtraReports.UI.XRLine lineGroup2;
        private DevExpress.XtraReports.UI.XRTable tblGroup2Info;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup2Info1;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup2Info1;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup2Info2;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup2Info2;
        /// <summary>
        /// The third group header table has two rows: the first with two cells and the second with
        /// six.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRTable tblGroup3;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup3First;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3First1;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3First2;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup3Second;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3Second1;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3Second2;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3Second3;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3Second4;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3Second5;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup3Second6;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;
        private DevExpress.XtraReports.UI.XRTable tblGroup4;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup4;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup41;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup42;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader5;
        private DevExpress.XtraReports.UI.XRTable tblGroup5;
        private DevExpress.XtraReports.UI.XRTableRow rowGroup5;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup51;
        private DevExpress.XtraReports.UI.XRTableCell cellGroup52;
        /// <summary>
        /// The first group footer has one row of four cells, while the second group footer below
        /// stacks five rows, and only its third row is split into two cells.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRTable tblGroupFooter1;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter1;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter11;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter12;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter13;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter14;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRTable tblGroupFooter2;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter2First;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter2First;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter2Second;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter2Second;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter2Third;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter2Third1;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter2Third2;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter2Fourth;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter2Fourth;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter2Fifth;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter2Fifth;
        /// <summary>
        /// The page footer pairs each of three labels with its own XRPageInfo control, so three
        /// page-level values can each be printed beside a caption.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel lblFooter1;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo1;
        private DevExpress.XtraReports.UI.XRLabel lblFooter2;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo2;
        private DevExpress.XtraReports.UI.XRLabel lblFooter3;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo3;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter3;
        private DevExpress.XtraReports.UI.XRTable tblGroupFooter3;
        private DevExpress.XtraReports.UI.XRTableRow rowGroupFooter3;
        private DevExpress.XtraReports.UI.XRTableCell cellGroupFooter3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader6;
        /// <summary>
        /// The column header row has seven cells, the same count as the detail row, so headings
        /// line up one-to-one with the detail columns as long as their widths match.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable tblColumnHeader;
        private DevExpress.XtraReports.UI.XRTableRow rowColumnHeader;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader1;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader2;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader3;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader4;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader5;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader6;
        private DevExpress.XtraReports.UI.XRTableCell cellColumnHeader7;
        /// <summary>
        /// Nine named control styles. Controls that share a style change together when that style
        /// is edited.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle style1;
        private DevExpress.XtraReports.UI.XRControlStyle style2;
        private DevExpress.XtraReports.UI.XRControlStyle style3;
        private DevExpress.XtraReports.UI.XRControlStyle style4;
        private DevExpress.XtraReports.UI.XRControlStyle style5;
        private DevExpress.XtraReports.UI.XRControlStyle style6;
        private DevExpress.XtraReports.UI.XRControlStyle style7;
        private DevExpress.XtraReports.UI.XRControlStyle style8;
        private DevExpress.XtraReports.UI.XRControlStyle style9;
        /// <summary>
        /// Thirty report parameters, numbered parameter1 through parameter30.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        private DevExpress.XtraReports.Parameters.Parameter parameter4;
        private DevExpress.XtraReports.Parameters.Parameter parameter5;
        private DevExpress.XtraReports.Parameters.Parameter parameter6;
        private DevExpress.XtraReports.Parameters.Parameter parameter7;
        private DevExpress.XtraReports.Parameters.Parameter parameter8;
        private DevExpress.XtraReports.Parameters.Parameter parameter9;
        private DevExpress.XtraReports.Parameters.Parameter parameter10;
        private DevExpress.XtraReports.Parameters.Parameter parameter11;
        private DevExpress.XtraReports.Parameters.Parameter parameter12;
        private DevExpress.XtraReports.Parameters.Parameter parameter13;
        private DevExpress.XtraReports.Parameters.Parameter parameter14;
        private DevExpress.XtraReports.Parameters.Parameter parameter15;
        private DevExpress.XtraReports.Parameters.Parameter parameter16;
        private DevExpress.XtraReports.Parameters.Parameter parameter17;
        private DevExpress.XtraReports.Parameters.Parameter parameter18;
        private DevExpress.XtraReports.Parameters.Parameter parameter19;
        private DevExpress.XtraReports.Parameters.Parameter parameter20;
        private DevExpress.XtraReports.Parameters.Parameter parameter21;
        private DevExpress.XtraReports.Parameters.Parameter parameter22;
        private DevExpress.XtraReports.Parameters.Parameter parameter23;
        private DevExpress.XtraReports.Parameters.Parameter parameter24;
        private DevExpress.XtraReports.Parameters.Parameter parameter25;
        private DevExpress.XtraReports.Parameters.Parameter parameter26;
        private DevExpress.XtraReports.Parameters.Parameter parameter27;
        private DevExpress.XtraReports.Parameters.Parameter parameter28;
        private DevExpress.XtraReports.Parameters.Parameter parameter29;
        private DevExpress.XtraReports.Parameters.Parameter parameter30;
        // Declare report local objects
        DevExpress.XtraReports.UI.XtraReport rpt = null;
        /// <summary>
        /// Starts null and is not created by either constructor, so it needs an assignment before
        /// any member access.
        /// </summary>
        TransactionSC oTransactionSC = null;
        /// <summary>
        /// The explicit zero here and on the next field matches the default for double. These two
        /// running values start from zero for every new report instance.
        /// </summary>
        double nTranAmt = 0;
        double nMaxDrAmt = 0;
        /// <summary>
        /// Holds the stream passed to the second constructor; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        System.IO.MemoryStream ms1 = null;
        /// <summary>
        /// Starts as an empty string, and only the second constructor overwrites it, so a report
        /// built with the parameterless constructor keeps the empty path.
        /// </summary>
        string lcfilepath = string.Empty;
        /// <summary>
        /// Starts null; neither constructor shown here creates a container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The parameterless constructor gives no logo and no file path, so picLogoOne shows no
        /// image and lcfilepath stays empty.
        /// </summary>
        public RptMobileClientTransactionSt() {
            InitializeComponent();
        }
        /// <summary>
        /// Takes the logo bytes as a MemoryStream and a file path. The parameter lcfilepath has the
        /// same name as the field, so inside this body the bare name refers to the parameter.
        /// </summary>
        public RptMobileClientTransactionSt(System.IO.MemoryStream vLogo, string lcfilepath) {
            // Must run before the image assignment, because picLogoOne starts as a null field and
            // setting its Image before it exists would throw NullReferenceException.
            InitializeComponent();
            // Keeping the stream in a field holds a reference to it for the report's lifetime.
            // GDI+ images created with Image.FromStream need their source stream kept open for as
            // long as the image is used.
            ms1 = vLogo;
            // Image.FromStream reads the logo data from the stream and throws ArgumentException if
            // the bytes are not a supported image format, so a bad logo stops construction here.
            picLogoOne.Image = Image.FromStream(ms1);
            // The this. qualifier is required: without it the assignment would copy the parameter
            // onto itself and leave the field empty.
            this.lcfilepath = lcfilepath;
        }

        /// <summary>
        /// A private auto-property that neither constructor sets, so it reads as null until
        /// assigned.
        /// </summary>
        private Model.Authentication.UserSC CurrUserObj { get; set; }
    }
}
