/*
 * Builds a dashboard report from a data set. The constructor colours the title and adds one detail
 * report section per table, in the data set's order. Each section is bound to its table and prints
 * a header line of the table name and column names joined by " | ". Its detail line is refilled
 * before each print from the current row's values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    /// <summary>
    /// The e-KYC dashboard: every table of the data set getEkycData returns, one section each,
    /// headed by the table's column names and followed by one line per row, printed in the text
    /// colour the caller gives.
    /// </summary>
    public class EKYC_DashBoard : SolvoRa.Report.ReportBase
    {
        Color txtColor;
        private System.ComponentModel.IContainer components = null;
        private ReportHeaderBand ReportHeader;
        private XRLabel titleLabel;

        public EKYC_DashBoard(Color tcTxtcolor, DataSet tods)
        {
            InitializeComponent();
            RequestParameters = false;
            txtColor = tcTxtcolor;
            titleLabel.ForeColor = txtColor;
            // Each section takes the next level, 0 for the first table, so the levels follow the
            // order of the tables.
            int level = 0;
            // tods must not be null; an empty data set adds no sections and leaves only the title.
            foreach (DataTable table in tods.Tables)
                this.Bands.Add(CreateTableSection(table, level++));
        }

        /// <summary>
        /// A section for one table: its name and column names in the header, a row per record.
        /// </summary>
        private DetailReportBand CreateTableSection(DataTable table, int level)
        {
            DetailReportBand section = new DetailReportBand();
            ReportHeaderBand header = new ReportHeaderBand();
            DetailBand detail = new DetailBand();
            XRLabel columnsLabel = new XRLabel();
            XRLabel rowLabel = new XRLabel();
            section.Name = "Section" + table.TableName;
            section.DataSource = table;
            section.Level = level;
            columnsLabel.ForeColor = rowLabel.ForeColor = txtColor;
            columnsLabel.Text = table.TableName + ": " + string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            rowLabel.BeforePrint += (sender, e) =>
            {
                DataRowView row = (DataRowView)GetCurrentRow();
                // Byte arrays print as empty text, and Convert.ToString turns DBNull into empty
                // text too, so a row of (5, DBNull, bytes) prints "5 |  | ".
                rowLabel.Text = string.Join(" | ", row.Row.ItemArray.Select(v => v is byte[] ? "" : Convert.ToString(v)));
            };
            header.Controls.Add(columnsLabel);
            detail.Controls.Add(rowLabel);
            section.Bands.AddRange(new Band[] { header, detail });
            return section;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.titleLabel = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.Add(this.titleLabel);
            this.ReportHeader.Name = "ReportHeader";
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "e-KYC Dashboard " + DateTime.Now.ToString("d MMM yyyy hh:mm tt");
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // EKYC_DashBoard
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.BottomMargin});
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
