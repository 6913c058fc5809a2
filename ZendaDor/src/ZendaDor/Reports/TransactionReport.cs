/*
 * Builds a printable transaction report on a shared report base and decides at print time which
 * rows it binds and whether a logo is shown. Each constructor lays out the controls first and then
 * subscribes to the report's data-demand event, so binding happens when the report asks for data
 * rather than during construction. The constructor used fixes the data path. A table plus logo
 * stream is bound as it is and the logo is drawn into the header picture. A lone table is turned
 * row by row into transaction entities through a row mapper, and the parameterless form binds an
 * empty table with no logo.
 */
using SolvoRa.Report;
using System;
using System.Data;
using System.ComponentModel;
using System.Web;
using System.Web.Hosting;
using System.Collections.Generic;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Drawing.Drawing2D;
using System.IO;



namespace ZendaDor.Reports
{
    public partial class TransactionReport : ReportBase
    {
        #region Controls

        /// <summary>
        /// Band, line, label, table, style and parameter fields that make up the report layout;
        /// most are private, while a few below are public or internal so code outside the class can
        /// reach them.
        /// </summary>
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private XRPageInfo PageInfo1;
        private XRLabel Label1;
        private XRPageInfo PageInfo2;
        private XRLabel Label2;
        private XRPageInfo PageInfo3;
        private XRLabel Label3;
        private XRLine Line1;
        private XRLabel Label4;
        private XRLabel Label5;
        private XRLabel Label6;
        private XRTable Table1;
        private XRTableRow TableRow1;
        private XRTableCell TableCell1;
        private XRTableCell TableCell2;
        private XRTableRow TableRow2;
        private XRTableCell TableCell3;
        private XRTableCell TableCell4;
        private XRTableRow TableRow3;
        private XRTableCell TableCell5;
        /// <summary>
        /// Public, unlike the other cells, so callers holding the report can reach this cell
        /// directly.
        /// </summary>
        public XRTableCell txtTransactionDate;
        private GroupHeaderBand GroupHeader1;
        private GroupHeaderBand GroupHeader2;
        private FormattingRule FormattingRule1;
        private GroupFooterBand GroupFooter1;
        private FormattingRule FormattingRule2;
        private GroupHeaderBand GroupHeader3;
        /// <summary>
        /// Report parameters exposed publicly so the caller can supply values before the report is
        /// produced.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter CompanyName;
        public DevExpress.XtraReports.Parameters.Parameter FinYear;
        public DevExpress.XtraReports.Parameters.Parameter Address1;
        public DevExpress.XtraReports.Parameters.Parameter Address2;
        public DevExpress.XtraReports.Parameters.Parameter TxnDate;
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private GroupHeaderBand GroupHeader4;
        private GroupFooterBand GroupFooter2;
        public DevExpress.XtraReports.Parameters.Parameter FileName;
        private XRLabel Label7;
        private XRLabel Label8;
        private XRLabel Label9;
        private XRLabel Label10;
        private XRTable Table2;
        private XRTableRow TableRow4;
        private XRTableCell TableCell6;
        private XRTableCell TableCell7;
        private XRTableCell TableCell8;
        private XRTableCell TableCell9;
        private XRTableCell TableCell10;
        private XRTableCell TableCell11;
        private XRTable Table3;
        private XRTableRow TableRow5;
        private XRTableCell TableCell12;
        private XRTableCell TableCell13;
        private XRTableCell TableCell14;
        private XRTableCell TableCell15;
        private XRTableCell TableCell16;
        private XRTableCell TableCell17;
        private XRLabel Label11;
        private XRLabel Label12;
        private XRLabel Label13;
        private XRTable Table4;
        private XRTableRow TableRow6;
        private XRTableCell TableCell18;
        private XRTableCell TableCell19;
        private XRTableCell TableCell20;
        private XRTableCell TableCell21;
        private XRTableCell TableCell22;
        private XRTableCell TableCell23;
        private XRTableCell TableCell24;
        private XRTableCell TableCell25;
        private XRTableCell TableCell26;
        private XRTableCell TableCell27;
        private XRTableCell TableCell28;
        private XRTableCell TableCell29;
        private XRTableCell TableCell30;
        private XRTableCell TableCell31;
        private XRTableCell TableCell32;
        private XRTableCell TableCell33;
        private XRTableCell TableCell34;
        private XRTableCell TableCell35;
        private XRTable Table5;
        private XRTableRow TableRow7;
        private XRTableCell TableCell36;
        private XRTableCell TableCell37;
        private XRTableCell TableCell38;
        private XRTableCell TableCell39;
        private XRTableCell TableCell40;
        private XRTableCell TableCell41;
        private XRTableCell TableCell42;
        private XRTableCell TableCell43;
        private XRTableCell TableCell44;
        private XRTableCell TableCell45;
        private XRTableCell TableCell46;
        private XRTableCell TableCell47;
        private XRTable Table6;
        private XRTableRow TableRow8;
        private XRTableCell TableCell48;
        private XRTableCell TableCell49;
        private XRTableCell TableCell50;
        private XRTableCell TableCell51;
        private XRTableCell TableCell52;
        private XRTableCell TableCell53;
        private XRTableCell TableCell54;
        private XRTableCell TableCell55;
        private XRTableCell TableCell56;
        private XRTableCell TableCell57;
        private XRTableCell TableCell58;
        private XRTableCell TableCell59;
        private XRTable Table7;
        private XRTableRow TableRow9;
        private XRTableCell TableCell60;
        private XRTableCell TableCell61;
        private XRTableCell TableCell62;
        private XRTableCell TableCell63;
        private XRTableCell TableCell64;
        private XRTableCell TableCell65;
        private XRTableCell TableCell66;
        private XRTableCell TableCell67;
        private XRTableCell TableCell68;
        private XRTableCell TableCell69;
        private XRTableCell TableCell70;
        private XRTableCell TableCell71;
        private XRTableCell TableCell72;
        private XRTableCell TableCell73;
        /// <summary>
        /// Internal rather than private, so other classes in the same assembly can reach this
        /// footer label.
        /// </summary>
        internal XRLabel FooterLabel1;
        private XRLabel Label14;
        private XRLabel Label15;
        private XRLabel Label16;
        private XRLabel Label17;
        private XRLabel Label18;
        private XRLabel Label19;
        private XRLabel Label20;
        private XRLabel Label21;
        private XRLabel Label22;
        private XRLabel Label23;
        private XRLabel Label24;
        private XRLabel Label25;
        private XRLabel Label26;
        private XRPictureBox PictureBox1;
        private GroupFooterBand GroupFooter3;
        private XRTable Table8;
        private XRTableRow TableRow10;
        private XRTableCell TableCell74;
        private XRTableCell TableCell75;
        private XRTableCell TableCell76;
        private XRTableCell TableCell77;
        private XRTableCell TableCell78;
        private XRTableCell TableCell79;
        private XRTableRow TableRow11;
        private XRTableCell TableCell80;
        private XRTableCell TableCell81;
        private XRTableCell TableCell82;
        private XRTableCell TableCell83;
        private XRTableCell TableCell84;
        private XRTableCell TableCell85;
        private XRTableCell TableCell86;
        private XRTableCell TableCell87;
        private XRTableCell TableCell88;
        private XRTableRow TableRow12;
        private XRTableCell TableCell89;
        private XRTableCell TableCell90;
        private XRTableCell TableCell91;
        private XRTableCell TableCell92;
        private XRTableCell TableCell93;
        private XRTableCell TableCell94;
        private XRTableCell TableCell95;
        private XRTableCell TableCell96;
        private XRTableCell TableCell97;
        private XRTableCell TableCell98;
        private XRTableRow TableRow13;
        private XRTableCell TableCell99;
        private XRTableCell TableCell100;
        private XRTableCell TableCell101;
        private XRTableCell TableCell102;
        private XRTableCell TableCell103;
        private XRTableCell TableCell104;
        private XRTableCell TableCell105;
        private XRTableCell TableCell106;
        private XRTableCell TableCell107;
        private XRTableCell TableCell108;
        private XRTableCell TableCell109;
        private XRTableCell TableCell110;
        private XRTable Table9;
        private XRTableRow TableRow14;
        private XRTableCell TableCell111;
        private XRTableCell TableCell112;
        private XRTableCell TableCell113;
        private XRTableCell TableCell114;
        private XRTableCell TableCell115;
        private XRTableCell TableCell116;
        private XRTableCell TableCell117;
        private XRTableCell TableCell118;
        private XRTableCell TableCell119;
        private XRTableCell TableCell120;
        private XRTableCell TableCell121;
        private XRTableCell TableCell122;
        private XRTableCell TableCell123;
        private XRTableCell TableCell124;
        private XRTableCell TableCell125;
        private XRTableCell TableCell126;
        private XRTableCell TableCell127;
        private XRTableCell TableCell128;
        private XRLabel Label27;
        private XRTableCell TableCell129;
        private XRControlStyle ControlStyle1;
        private XRControlStyle ControlStyle2;
        private XRControlStyle ControlStyle3;
        private XRControlStyle ControlStyle4;
        private XRControlStyle ControlStyle5;
        private XRControlStyle ControlStyle6;
        private XRControlStyle ControlStyle7;
        private XRControlStyle ControlStyle8;
        private XRControlStyle ControlStyle9;
        private XRControlStyle ControlStyle10;
        private XRLine Line2;
        private XRLine Line3;
        private PageFooterBand PageFooter;
        private XRLine Line4;
        private DevExpress.XtraReports.Parameters.Parameter Parameter1;
        private DevExpress.XtraReports.Parameters.Parameter Parameter2;
        private DevExpress.XtraReports.Parameters.Parameter Parameter3;
        private DevExpress.XtraReports.Parameters.Parameter Parameter4;

        #endregion

        /// <summary>
        /// Stays null unless the single-table constructor runs; the data-demand handler uses null
        /// versus non-null to choose between binding mapped entities and binding the raw table.
        /// </summary>
        private List<TransactionEntity> oTran = null;
        private double COMMANDNAME_baldb_decimal = 0;
        private double COMMANDNAME_baldb_decimal7 = 0;
        private double COMMANDNAME_baldb_decimal1 = 0;
        private double COMMANDNAME_baldb_decimal2 = 0;
        private double COMMANDNAME_baldb_decimal3 = 0;
        private double COMMANDNAME_baldb_decimal4 = 0;
        private string COMMANDNAME_picture = string.Empty;
        private int COMMANDNAME_integer = 0;
        private int COMMANDNAME_integer1 = 0;
        private int COMMANDNAME_integer2 = 0;
        private int COMMANDNAME_integer3 = 0;
        private int COMMANDNAME_integer4 = 0;
        private int COMMANDNAME_integer5 = 0;
        private int COMMANDNAME_integer6 = 0;
        private int COMMANDNAME_integer7 = 0;
        private bool COMMANDNAME_logical = false;
        private bool COMMANDNAME_logical1 = true;

        /// <summary>
        /// Starts as an empty table and is replaced only by the single-table constructor; it is the
        /// source the mapper reads from.
        /// </summary>
        DataTable oResultTable = new DataTable();
        /// <summary>
        /// Logo image bytes, set only by the constructor that takes a logo; left null, the header
        /// picture is not touched.
        /// </summary>
        private MemoryStream stream = null;
        /// <summary>
        /// Starts as an empty table and is replaced only by the logo constructor, so a report built
        /// with no arguments binds this empty table and prints no data rows.
        /// </summary>
        DataTable dtPrint = new DataTable();
        private IContainer components = null;

        #region

        /// <summary>
        /// Keeps the caller's logo stream and table without copying them, so both must still be
        /// readable when the report later demands data; oTran stays null here, so the table is
        /// bound directly rather than mapped.
        /// </summary>
        public TransactionReport(DataTable moRpt, MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime)
        {
            // Called first so the layout exists before any handler or data is attached.
            InitializeComponent();
            stream = logo;
            this.dtPrint = moRpt;
            // The handler runs when the report requests its data, not now, so the logo is decoded
            // and rows are bound only at that point.
            this.DataSourceDemanded += new EventHandler<EventArgs>(THISTASKFORM_DataSourceDemanded);
        }

        /// <summary>
        /// Creating the list, even empty, is what switches the data-demand handler onto the mapping
        /// path; no logo stream is set, so this form never shows a logo.
        /// </summary>
        public TransactionReport(DataTable Dtable)
        {
            InitializeComponent();
            oTran = new List<TransactionEntity>();
            oResultTable = Dtable;
            this.DataSourceDemanded += new EventHandler<EventArgs>(THISTASKFORM_DataSourceDemanded);
            // Called after the event subscription; with its current empty body it changes nothing.
            InitializeReport();
        }

        /// <summary>
        /// Leaves oTran null and dtPrint as its empty default, so the handler binds an empty table
        /// and shows no logo.
        /// </summary>
        public TransactionReport()
        {
            InitializeComponent();
            this.DataSourceDemanded += new EventHandler<EventArgs>(THISTASKFORM_DataSourceDemanded);
            InitializeReport();
        }

        /// <summary>
        /// Has no body, so the two constructors that call it gain no extra setup from it.
        /// </summary>
        private void InitializeReport()
        {
        }

        /// <summary>
        /// Shows the logo and binds the rows: after the single-table constructor its table is
        /// mapped into oTran; after the others the table handed with the logo is bound as it is.
        /// </summary>
        private void THISTASKFORM_DataSourceDemanded(object sender, EventArgs e)
        {
            // The length check skips the logo for a zero-byte stream instead of handing no image
            // data to the decoder; a null stream, as after the single-table and parameterless
            // constructors, also skips it.
            if (stream != null && stream.Length > 0)
                picReportHeader.Image = System.Drawing.Image.FromStream(stream);
            if (oTran != null)
            {
                // One mapper is built per data demand from the current result table and this
                // report, then reused for every row below.
                RowMapper mapper = new RowMapper(oResultTable, this);
                // Emptied first so a repeated data demand rebuilds the list rather than appending
                // to it; for example, a three-row table demanded twice still yields three
                // entities, not six.
                oTran.Clear();
                // Rows are mapped in table order, so the entity list keeps the same order as the
                // result table.
                foreach (DataRow row in oResultTable.Rows)
                    oTran.Add(mapper.ToEntity(row));
                // The report is bound to the entity list, not to the table, so its controls read
                // values from the mapped entities.
                DataSource = oTran;
            }
            else
                DataSource = dtPrint;
        }

        #endregion
    }
}
