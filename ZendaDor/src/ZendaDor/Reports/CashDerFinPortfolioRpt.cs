#pragma warning disable 1591

using SolvoRa.Report;
using static PelriZa.Model;
using System.Windows.Forms;

namespace ZendaDor.Reports {
    // Derivate financial portoflio

    public partial class CashDerFinPortfolioRpt : ReportBase {
        /// <summary>
        /// This is the main report's own DetailBand; in DevExpress it prints once per record of the
        /// report's data source, or once when no data source is set. The numbered detail bands
        /// further down belong to their own DetailReportBand sections and iterate over those
        /// sections' data instead.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand detail;
        /// <summary>
        /// The margin bands cover the top and bottom margin areas of each page, so anything placed
        /// in them repeats on every printed page; their heights follow the report's margin settings
        /// rather than being sized freely.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand topMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMargin;
        /// <summary>
        /// A PageHeaderBand prints at the top of each page by default, so controls placed in it
        /// repeat across every page of the document, unlike the group headers, which print relative
        /// to their data.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand pageHeader;
        /// <summary>
        /// An XRLine draws a line inside its own rectangle in the direction set by LineDirection,
        /// so for a horizontal line the visible length is the control's width.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine headerLine;
        private DevExpress.XtraReports.UI.XRLabel headerLabel1;
        /// <summary>
        /// An XRPageInfo renders a value known only at print time, such as page number, page count
        /// or the current date and time, selected by its PageInfo property and shaped by its format
        /// string; three are declared, so each can show a different value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo1;
        private DevExpress.XtraReports.UI.XRLabel headerLabel2;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo2;
        private DevExpress.XtraReports.UI.XRLabel headerLabel3;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo3;
        /// <summary>
        /// An XRPictureBox draws an image inside its bounds; its sizing mode decides whether an
        /// image larger or smaller than the box is clipped, stretched or zoomed to fit.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureBox;
        private DevExpress.XtraReports.UI.XRLabel headerLabel4;
        private DevExpress.XtraReports.UI.XRLabel headerLabel5;
        private DevExpress.XtraReports.UI.XRLabel headerLabel6;
        /// <summary>
        /// A GroupHeaderBand with group fields prints once before each run of records sharing the
        /// same field values; with no group fields it prints once before all of its report's detail
        /// rows.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeaderMain;
        private DevExpress.XtraReports.UI.XRLabel headerLabel7;
        /// <summary>
        /// Parameter fields carry typed values into the report; when a parameter is visible, the
        /// preview asks the user for it before the document is built, and expressions and filter
        /// strings read it by its Name.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.UI.XRLabel headerLabel8;
        private DevExpress.XtraReports.UI.XRLabel headerLabel9;
        private DevExpress.XtraReports.UI.XRLabel headerLabel10;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.UI.XRLabel headerLabel11;
        private DevExpress.XtraReports.UI.XRLabel headerLabel12;
        /// <summary>
        /// Because expressions refer to a parameter by its Name string rather than by this field,
        /// renaming the parameter breaks those references without any compile error.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter paramDateFrom;
        /// <summary>
        /// A ReportFooterBand prints once, after the last detail row of the main report, directly
        /// below the content unless it is set to print at the bottom of the page.
        /// </summary>
        private DevExpress.XtraReports.UI.ReportFooterBand reportFooter;
        private DevExpress.XtraReports.UI.XRLine footerLine;
        /// <summary>
        /// A PageFooterBand prints at the bottom of each page, unlike the report footer, which
        /// appears only once.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand pageFooter;

        /// <summary>
        /// Section 1: a DetailReportBand renders its own bands for each record of its DataMember or
        /// its own data source, not the main detail's rows. Its header row, detail row and footer
        /// row each declare three cells, so a column added to one normally needs a cell in the
        /// other two to keep the three-column layout.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport1;
        private DevExpress.XtraReports.UI.DetailBand detail1;
        private DevExpress.XtraReports.UI.XRTable detail1Table;
        private DevExpress.XtraReports.UI.XRTableRow detail1Row;
        private DevExpress.XtraReports.UI.XRTableCell detail1Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail1Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail1Cell3;
        /// <summary>
        /// The group header holds two tables: a one-cell title table and a three-cell row above the
        /// detail columns.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader1;
        private DevExpress.XtraReports.UI.XRTable groupHeader1TitleTable;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader1TitleRow;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader1TitleCell;
        private DevExpress.XtraReports.UI.XRTable groupHeader1Table;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader1Row;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader1Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader1Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader1Cell3;
        /// <summary>
        /// The footer prints after the section's detail rows, once per group when the section is
        /// grouped, and holds its own three-cell row.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter1;
        private DevExpress.XtraReports.UI.XRTable groupFooter1Table;
        private DevExpress.XtraReports.UI.XRTableRow groupFooter1Row;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter1Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter1Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter1Cell3;

        /// <summary>
        /// Section 2 repeats section 1's three-column table header and detail layout, but
        /// groupFooter2 declares no control fields.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport2;
        private DevExpress.XtraReports.UI.DetailBand detail2;
        private DevExpress.XtraReports.UI.XRTable detail2Table;
        private DevExpress.XtraReports.UI.XRTableRow detail2Row;
        private DevExpress.XtraReports.UI.XRTableCell detail2Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail2Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail2Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader2;
        private DevExpress.XtraReports.UI.XRTable groupHeader2TitleTable;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader2TitleRow;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader2TitleCell;
        private DevExpress.XtraReports.UI.XRTable groupHeader2Table;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader2Row;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader2Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader2Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader2Cell3;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter2;

        /// <summary>
        /// Section 3 widens to seven cells in each of its header row, detail row and footer row;
        /// with equal counts and equal cell widths, each footer cell sits under its column's header
        /// cell.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport3;
        private DevExpress.XtraReports.UI.DetailBand detail3;
        private DevExpress.XtraReports.UI.XRTable detail3Table;
        private DevExpress.XtraReports.UI.XRTableRow detail3Row;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell3;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell4;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell5;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell6;
        private DevExpress.XtraReports.UI.XRTableCell detail3Cell7;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader3;
        private DevExpress.XtraReports.UI.XRTable groupHeader3TitleTable;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader3TitleRow;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3TitleCell;
        private DevExpress.XtraReports.UI.XRTable groupHeader3Table;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader3Row;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell3;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell4;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell5;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell6;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader3Cell7;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter3;
        private DevExpress.XtraReports.UI.XRTable groupFooter3Table;
        private DevExpress.XtraReports.UI.XRTableRow groupFooter3Row;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell3;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell4;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell5;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell6;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter3Cell7;

        /// <summary>
        /// Section 4 uses free-standing XRLabel controls instead of tables: 15 in the detail band,
        /// 19 in the group header and 8 in the group footer. Labels are placed one by one by their
        /// own location and size, so moving or widening one does not shift its neighbours the way
        /// resizing an XRTableCell does.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport4;
        private DevExpress.XtraReports.UI.DetailBand detail4;
        private DevExpress.XtraReports.UI.XRLabel detail4Label1;
        private DevExpress.XtraReports.UI.XRLabel detail4Label2;
        private DevExpress.XtraReports.UI.XRLabel detail4Label3;
        private DevExpress.XtraReports.UI.XRLabel detail4Label4;
        private DevExpress.XtraReports.UI.XRLabel detail4Label5;
        private DevExpress.XtraReports.UI.XRLabel detail4Label6;
        private DevExpress.XtraReports.UI.XRLabel detail4Label7;
        private DevExpress.XtraReports.UI.XRLabel detail4Label8;
        private DevExpress.XtraReports.UI.XRLabel detail4Label9;
        private DevExpress.XtraReports.UI.XRLabel detail4Label10;
        private DevExpress.XtraReports.UI.XRLabel detail4Label11;
        private DevExpress.XtraReports.UI.XRLabel detail4Label12;
        private DevExpress.XtraReports.UI.XRLabel detail4Label13;
        private DevExpress.XtraReports.UI.XRLabel detail4Label14;
        private DevExpress.XtraReports.UI.XRLabel detail4Label15;
        /// <summary>
        /// The header's 19 labels outnumber the detail's 15, so header labels and detail labels
        /// cannot map one to one; match them by position, not by their numbers.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader4;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label1;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label2;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label3;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label4;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label5;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label6;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label7;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label8;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label9;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label10;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label11;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label12;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label13;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label14;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label15;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label16;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label17;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label18;
        private DevExpress.XtraReports.UI.XRLabel groupHeader4Label19;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter4;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label1;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label2;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label3;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label4;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label5;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label6;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label7;
        private DevExpress.XtraReports.UI.XRLabel groupFooter4Label8;

        /// <summary>
        /// Section 5 mixes both layouts: an 18-cell table for each detail row under 22 header
        /// labels and above 8 footer labels, so its header text lines up with the table cells only
        /// through the labels' coordinates.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport5;
        private DevExpress.XtraReports.UI.DetailBand detail5;
        private DevExpress.XtraReports.UI.XRTable detail5Table;
        private DevExpress.XtraReports.UI.XRTableRow detail5Row;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell3;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell4;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell5;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell6;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell7;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell8;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell9;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell10;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell11;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell12;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell13;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell14;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell15;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell16;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell17;
        private DevExpress.XtraReports.UI.XRTableCell detail5Cell18;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader5;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label1;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label2;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label3;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label4;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label5;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label6;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label7;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label8;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label9;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label10;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label11;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label12;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label13;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label14;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label15;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label16;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label17;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label18;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label19;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label20;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label21;
        private DevExpress.XtraReports.UI.XRLabel groupHeader5Label22;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter5;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label1;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label2;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label3;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label4;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label5;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label6;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label7;
        private DevExpress.XtraReports.UI.XRLabel groupFooter5Label8;

        /// <summary>
        /// Section 6 has five cells in the detail row and five in the header row, below a one-cell
        /// title table; like section 2, its group footer declares no control fields.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport6;
        private DevExpress.XtraReports.UI.DetailBand detail6;
        private DevExpress.XtraReports.UI.XRTable detail6Table;
        private DevExpress.XtraReports.UI.XRTableRow detail6Row;
        private DevExpress.XtraReports.UI.XRTableCell detail6Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail6Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail6Cell3;
        private DevExpress.XtraReports.UI.XRTableCell detail6Cell4;
        private DevExpress.XtraReports.UI.XRTableCell detail6Cell5;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader6;
        private DevExpress.XtraReports.UI.XRTable groupHeader6TitleTable;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader6TitleRow;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader6TitleCell;
        private DevExpress.XtraReports.UI.XRTable groupHeader6Table;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader6Row;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader6Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader6Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader6Cell3;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader6Cell4;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader6Cell5;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter6;

        /// <summary>
        /// Section 7 declares only its DetailReportBand and DetailBand, with no control fields and
        /// no group bands. The order in which the detail report sections print comes from each
        /// DetailReportBand's Level property, not from the order of these declarations.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport7;
        private DevExpress.XtraReports.UI.DetailBand detail7;

        /// <summary>
        /// Section 8 pairs a nine-cell detail table with twelve header labels and a four-cell
        /// footer table, so the footer cells cannot map one to one onto the detail columns.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport8;
        private DevExpress.XtraReports.UI.DetailBand detail8;
        private DevExpress.XtraReports.UI.XRTable detail8Table;
        private DevExpress.XtraReports.UI.XRTableRow detail8Row;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell3;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell4;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell5;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell6;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell7;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell8;
        private DevExpress.XtraReports.UI.XRTableCell detail8Cell9;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader8;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label1;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label2;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label3;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label4;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label5;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label6;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label7;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label8;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label9;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label10;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label11;
        private DevExpress.XtraReports.UI.XRLabel groupHeader8Label12;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter8;
        private DevExpress.XtraReports.UI.XRTable groupFooter8Table;
        private DevExpress.XtraReports.UI.XRTableRow groupFooter8Row;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter8Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter8Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter8Cell3;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter8Cell4;

        /// <summary>
        /// Section 9 follows section 8's shape, nine detail cells under twelve header labels, but
        /// its footer table has five cells instead of four.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport9;
        private DevExpress.XtraReports.UI.DetailBand detail9;
        private DevExpress.XtraReports.UI.XRTable detail9Table;
        private DevExpress.XtraReports.UI.XRTableRow detail9Row;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell3;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell4;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell5;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell6;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell7;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell8;
        private DevExpress.XtraReports.UI.XRTableCell detail9Cell9;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader9;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label1;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label2;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label3;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label4;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label5;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label6;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label7;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label8;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label9;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label10;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label11;
        private DevExpress.XtraReports.UI.XRLabel groupHeader9Label12;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter9;
        private DevExpress.XtraReports.UI.XRTable groupFooter9Table;
        private DevExpress.XtraReports.UI.XRTableRow groupFooter9Row;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter9Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter9Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter9Cell3;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter9Cell4;
        private DevExpress.XtraReports.UI.XRTableCell groupFooter9Cell5;

        /// <summary>
        /// Section 10 returns to a table header: eight header cells over eight detail cells, plus a
        /// one-cell title table declared after the header table. Declaration order has no effect on
        /// rendering, since placement inside the band comes from each table's location. Its group
        /// footer declares no control fields.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand detailReport10;
        private DevExpress.XtraReports.UI.DetailBand detail10;
        private DevExpress.XtraReports.UI.XRTable detail10Table;
        private DevExpress.XtraReports.UI.XRTableRow detail10Row;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell1;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell2;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell3;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell4;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell5;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell6;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell7;
        private DevExpress.XtraReports.UI.XRTableCell detail10Cell8;
        private DevExpress.XtraReports.UI.GroupHeaderBand groupHeader10;
        private DevExpress.XtraReports.UI.XRTable groupHeader10Table;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader10Row;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell1;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell2;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell3;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell4;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell5;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell6;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell7;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10Cell8;
        private DevExpress.XtraReports.UI.XRTable groupHeader10TitleTable;
        private DevExpress.XtraReports.UI.XRTableRow groupHeader10TitleRow;
        private DevExpress.XtraReports.UI.XRTableCell groupHeader10TitleCell;
        private DevExpress.XtraReports.UI.GroupFooterBand groupFooter10;

        /// <summary>
        /// The ten XRControlStyle fields are named styles; a control takes one through its
        /// StyleName or its Styles settings, such as an even or odd row style, and any property set
        /// directly on the control overrides the style's value for that control.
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
        private DevExpress.XtraReports.UI.XRControlStyle style10;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        private DevExpress.XtraReports.UI.XRLine headerLine2;
        /// <summary>
        /// summaryTable has three cells in one row; a cell meant to show an aggregate needs a
        /// summary with a running range such as report, group or page, otherwise a bound cell
        /// prints only the current record's value.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable summaryTable;
        private DevExpress.XtraReports.UI.XRTableRow summaryRow;
        private DevExpress.XtraReports.UI.XRTableCell summaryCell1;
        private DevExpress.XtraReports.UI.XRTableCell summaryCell2;
        private DevExpress.XtraReports.UI.XRTableCell summaryCell3;
        /// <summary>
        /// An XRChart binds its series to its own DataSource, or, when none is set, to the data of
        /// the report it sits in, and builds its points when the document is created.
        /// </summary>
        private DevExpress.XtraReports.UI.XRChart chart2;
        /// <summary>
        /// BindingSource is the Windows Forms data-binding intermediary; whatever list it holds
        /// when the document is built is what a report or chart bound to it reads, so later changes
        /// to that list need the document rebuilt before they show.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraReports.UI.XRChart chart1;
        private DevExpress.XtraReports.UI.XRLine line3;
        private DevExpress.XtraReports.UI.XRLine line4;
        /// <summary>
        /// An XRSubreport embeds another report at its position and builds it each time the band
        /// that contains it prints, so inside a detail band it repeats once per record; values
        /// reach it through its parameter bindings.
        /// </summary>
        private DevExpress.XtraReports.UI.XRSubreport subreport1;
        private DevExpress.XtraReports.UI.XRSubreport subreport2;
        private DevExpress.XtraReports.Parameters.Parameter parameter4;
        /// <summary>
        /// A FormattingRule applies its formatting, such as colour, font or visibility, to a
        /// control or band whenever its condition expression is true for the current record; it
        /// acts on a control only once it is in that control's formatting rule list.
        /// </summary>
        private DevExpress.XtraReports.UI.FormattingRule formattingRule1;
        private DevExpress.XtraReports.UI.FormattingRule formattingRule2;
    }
}
#pragma warning restore 1591
