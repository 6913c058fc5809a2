/*
 * Builds the subreport's columns at run time: when the report asks for data, BindColumns rebuilds
 * the caption row and the line row from the DataTable it was given, so the layout follows whatever
 * columns arrive.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    /// <summary>
    /// Lists the charge lines of the cash bills (CashBillChargeTrans) that
    /// CashDerFinPortfolioRpt gives it as its DataSource: a caption row of the column names, then
    /// one row per line with the line's values.
    /// </summary>
    public partial class CashBillChargeSubRpt : SolvoRa.Report.ReportBase
    {
        private ReportHeaderBand ReportHeader;
        private XRTable captionTable;
        private XRTableRow captionRow;
        private XRTable lineTable;
        private XRTableRow lineRow;

        public CashBillChargeSubRpt()
        {
            InitializeComponent();
            // The columns are known only once DataSource is set, so they are built on
            // DataSourceDemanded and not in InitializeComponent.
            this.DataSourceDemanded += new EventHandler<EventArgs>(this.BindColumns);
        }

        /// <summary>
        /// One caption cell and one bound cell per column of the table given.
        /// </summary>
        private void BindColumns(object sender, EventArgs e)
        {
            DataTable table = this.DataSource as DataTable;
            // Any other kind of data source, or none, leaves both rows as they are.
            if (table == null)
                return;
            // Clearing first stops a repeated run from adding the same columns twice; a table of
            // three columns gives exactly three cells in each row.
            captionRow.Cells.Clear();
            lineRow.Cells.Clear();
            foreach (DataColumn column in table.Columns)
            {
                captionRow.Cells.Add(new XRTableCell { Text = column.ColumnName });
                XRTableCell cell = new XRTableCell();
                // With no data source of its own, the cell takes the named column from the
                // report's data, so each printed row shows that column's value.
                cell.DataBindings.Add("Text", null, column.ColumnName);
                lineRow.Cells.Add(cell);
            }
        }

        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.captionTable = new XRTable();
            this.captionRow = new XRTableRow();
            this.Detail = new DetailBand();
            this.lineTable = new XRTable();
            this.lineRow = new XRTableRow();
            this.BottomMargin = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Name = "TopMargin";
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.captionTable });
            this.ReportHeader.Name = "ReportHeader";
            this.captionTable.Rows.AddRange(new XRTableRow[] { this.captionRow });
            this.Detail.Controls.AddRange(new XRControl[] { this.lineTable });
            this.Detail.Name = "Detail";
            this.lineTable.Rows.AddRange(new XRTableRow[] { this.lineRow });
            this.BottomMargin.Name = "BottomMargin";
            this.Bands.AddRange(new Band[] { this.TopMargin, this.ReportHeader, this.Detail, this.BottomMargin });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
