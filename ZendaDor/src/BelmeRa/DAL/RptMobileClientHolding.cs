/*
 * Declares one part of a DevExpress XtraReport subclass with two constructors and the fields the
 * report keeps. Both constructors call InitializeComponent first. The second constructor then
 * stores a caller-supplied MemoryStream and a path string in private fields. The remaining fields
 * are typed references to report bands, tables, rows, cells, labels, lines, page-info controls, a
 * picture box, control styles, a formatting rule, a calculated field and parameters, plus a user
 * object, a HoldingSC, a second XtraReport and two ReportHoldingSC lists. Neither constructor
 * assigns any of these other fields.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using BelmeRa.Model.Reports;
using System.IO;

namespace BelmeRa.DAL 
{
    public partial class RptMobileClientHolding : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Runs InitializeComponent and nothing more, so _rptLogo keeps its null default and
        /// _lcfilepath keeps the empty string from its initializer.
        /// </summary>
        public RptMobileClientHolding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Neither argument is checked. A null vLogo is stored as null, and a null lcfilepath
        /// replaces the empty-string default with null.
        /// </summary>
        public RptMobileClientHolding(System.IO.MemoryStream vLogo, String lcfilepath)
        {
            // InitializeComponent runs before the two assignments below, so any code it runs sees
            // _rptLogo as null and _lcfilepath as empty, not the arguments passed in.
            InitializeComponent();
            // MemoryStream is a reference type, so this stores the caller's stream object itself
            // rather than a copy, and changes the caller makes to that stream later are seen here
            // too.
            _rptLogo = vLogo;
            _lcfilepath = lcfilepath;
        }

        /// <summary>
        /// Private auto-property with no initializer, so it holds null until something in the class
        /// assigns it; neither constructor does.
        /// </summary>
        private Model.Authentication.UserSC CurrUserObj { get; set; }

        /// <summary>
        /// Null by default; of the two constructors only the two-argument one sets it.
        /// </summary>
        MemoryStream _rptLogo = null;
        
        /// <summary>
        /// Starts as the empty string rather than null, so string operations on it do not throw
        /// unless a null was passed to the second constructor.
        /// </summary>
        String _lcfilepath = string.Empty;
        /// <summary>
        /// Starts as null and is not set by either constructor, so it must be assigned before any
        /// member of it is used.
        /// </summary>
        HoldingSC rptHoldingSc = null;
        /// <summary>
        /// A second XtraReport reference, null at construction; neither constructor creates or
        /// assigns it.
        /// </summary>
        XtraReport subReport = null;

        /// <summary>
        /// Both lists have no initializer, so they are null until assigned; calling Add or reading
        /// Count on them first would throw a NullReferenceException.
        /// </summary>
        private List<ReportHoldingSC> lstrptHoldingSc;
        private List<ReportHoldingSC> lstrptHoldingSc2;

        /// <summary>
        /// Initialized to null, so any code that uses it must check for null or create it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The band fields declared among these are the top and bottom margins, the detail band,
        /// the page footer, five group headers (GroupHeader1 to GroupHeader5) and two group footers
        /// (GroupFooter1 and GroupFooter2).
        /// </summary>
        private TopMarginBand topMarginBand1;
        private XRLine xrLine1;
        private XRLabel xrLabel1;
        private XRPictureBox xrPictureBox1;
        private BottomMarginBand bottomMarginBand1;
        private DetailBand Detail;
        /// <summary>
        /// First of nine XRTable fields, xrTable1 to xrTable9. Rows and cells are numbered in one
        /// sequence across all tables, so a row or cell's number does not show which table it
        /// belongs to.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private PageFooterBand PageFooter;
        /// <summary>
        /// Three XRPageInfo fields are declared in this class: this one, xrPageInfo2 and
        /// xrPageInfo3.
        /// </summary>
        private XRPageInfo xrPageInfo1;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRPageInfo xrPageInfo2;
        private XRLabel xrLabel2;
        private XRPageInfo xrPageInfo3;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private GroupFooterBand GroupFooter1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell14;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell18;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell19;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell20;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTable xrTable4;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private GroupHeaderBand GroupHeader2;
        private XRTable xrTable5;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell27;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell28;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell29;
        private XRLabel xrLabel5;
        private XRLine xrLine2;
        private GroupHeaderBand GroupHeader3;
        private XRTable xrTable6;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell37;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell49;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell53;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCell57;
        private GroupHeaderBand GroupHeader4;
        private XRTable xrTable7;
        private XRTableRow xrTableRow22;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCell61;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell63;
        private GroupFooterBand GroupFooter2;
        private XRTable xrTable8;
        private XRTableRow xrTableRow23;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCell65;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell67;
        private GroupHeaderBand GroupHeader5;
        private XRTable xrTable9;
        private XRTableRow xrTableRow24;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell69;
        /// <summary>
        /// One formatting rule and ten control styles (xrControlStyle1 to xrControlStyle10) are
        /// declared here. Neither constructor sets them.
        /// </summary>
        private FormattingRule formattingRule1;
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        private XRControlStyle xrControlStyle3;
        private XRControlStyle xrControlStyle4;
        private XRControlStyle xrControlStyle5;
        private XRControlStyle xrControlStyle6;
        private XRControlStyle xrControlStyle7;
        private XRControlStyle xrControlStyle8;
        private XRControlStyle xrControlStyle9;
        private XRControlStyle xrControlStyle10;
        /// <summary>
        /// The single calculated field of the report, declared without an initializer.
        /// </summary>
        private CalculatedField calculatedField1;
        /// <summary>
        /// Thirty-two parameter fields follow, parameter1 through parameter32, all fully qualified
        /// with the DevExpress.XtraReports.Parameters namespace because that namespace is not
        /// imported with a using directive.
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
        private DevExpress.XtraReports.Parameters.Parameter parameter31;
        private DevExpress.XtraReports.Parameters.Parameter parameter32;
    }
}
