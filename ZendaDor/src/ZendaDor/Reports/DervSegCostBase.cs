using System;
using System.Data;
using System.Drawing;
using System.IO;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    /// <summary>
    /// Cost basis of the derivative segment: the logo and the company, period and option headings
    /// the caller puts in its parameters, then the positions of the first table of the data set
    /// it is given, a caption row of the column names and one row per position.
    /// </summary>
    public partial class DervSegCostBase : SolvoRa.Report.ReportBase
    {
        private DataSet moDataSet = new DataSet();
        private MemoryStream memLogo = null;
        private XRPictureBox pictureLogo;
        private XRLabel lblCompanyName;
        private XRLabel lblCompanyAddress;
        private XRLabel lblPeriod;
        private XRLabel lblOptionName;
        private XRLabel lblCompanyMessage;
        private PageHeaderBand PageHeader;
        private XRTable captionTable;
        private XRTableRow captionRow;
        private XRTable positionTable;
        private XRTableRow positionRow;
        private PageFooterBand PageFooter;
        private XRPageInfo pageInfo;

        /// <summary>
        /// Takes the data set and logo to print; the firm number, financial year, the two flags and
        /// the menu name are accepted but not used.
        /// </summary>
        public DervSegCostBase(DataSet moRpt, MemoryStream logo, string tcFirmNumber, string tcFinancialYear,
                               bool llHideColumn, bool llBlank, string tcMenuName)
        {
            InitializeComponent();
            memLogo = logo;
            moDataSet = moRpt;
            this.DataSourceDemanded += new EventHandler<EventArgs>(this.DervSegCostBase_DataSourceDemanded);
        }

        /// <summary>
        /// Loads the logo (a non-empty stream only), makes one caption and one bound cell per
        /// column of the first table and hands that table to the report.
        /// </summary>
        private void DervSegCostBase_DataSourceDemanded(object sender, EventArgs e)
        {
            if (memLogo != null && memLogo.Length > 0)
                pictureLogo.Image = Image.FromStream(memLogo);
            if (moDataSet == null || moDataSet.Tables.Count == 0)
                return;
            DataTable table = moDataSet.Tables[0];
            captionRow.Cells.Clear();
            positionRow.Cells.Clear();
            foreach (DataColumn column in table.Columns)
            {
                captionRow.Cells.Add(new XRTableCell { Text = column.ColumnName });
                XRTableCell cell = new XRTableCell();
                cell.DataBindings.Add("Text", null, column.ColumnName);
                positionRow.Cells.Add(cell);
            }
            this.DataSource = table;
        }

        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.pictureLogo = new XRPictureBox();
            this.lblCompanyName = new XRLabel();
            this.lblCompanyAddress = new XRLabel();
            this.lblPeriod = new XRLabel();
            this.lblOptionName = new XRLabel();
            this.lblCompanyMessage = new XRLabel();
            this.PageHeader = new PageHeaderBand();
            this.captionTable = new XRTable();
            this.captionRow = new XRTableRow();
            this.Detail = new DetailBand();
            this.positionTable = new XRTable();
            this.positionRow = new XRTableRow();
            this.PageFooter = new PageFooterBand();
            this.pageInfo = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            foreach (string name in new[] { "xParam2", "xParam4", "xParam5", "xParam6", "asondtdt", "uptodtdt", "ticompany", "upto", "startdtdt", "enddtdt", "optnname" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            // 
            // TopMargin: logo and the headings from the parameters
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.pictureLogo,
            this.lblCompanyName,
            this.lblCompanyAddress,
            this.lblPeriod,
            this.lblOptionName,
            this.lblCompanyMessage});
            this.TopMargin.Name = "TopMargin";
            this.lblCompanyName.DataBindings.Add(new XRBinding(this.Parameters["xParam2"], "Text", string.Empty));
            this.lblCompanyAddress.DataBindings.Add(new XRBinding(this.Parameters["xParam4"], "Text", string.Empty));
            this.lblPeriod.DataBindings.Add(new XRBinding(this.Parameters["xParam6"], "Text", string.Empty));
            this.lblOptionName.DataBindings.Add(new XRBinding(this.Parameters["optnname"], "Text", string.Empty));
            this.lblCompanyMessage.DataBindings.Add(new XRBinding(this.Parameters["ticompany"], "Text", string.Empty));
            this.PageHeader.Controls.AddRange(new XRControl[] { this.captionTable });
            this.PageHeader.Name = "PageHeader";
            this.captionTable.Rows.AddRange(new XRTableRow[] { this.captionRow });
            this.Detail.Controls.AddRange(new XRControl[] { this.positionTable });
            this.Detail.Name = "Detail";
            this.positionTable.Rows.AddRange(new XRTableRow[] { this.positionRow });
            this.PageFooter.Controls.AddRange(new XRControl[] { this.pageInfo });
            this.PageFooter.Name = "PageFooter";
            this.BottomMargin.Name = "BottomMargin";
            this.Bands.AddRange(new Band[] { this.TopMargin, this.PageHeader, this.Detail, this.PageFooter, this.BottomMargin });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
