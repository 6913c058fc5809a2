using DevExpress.XtraReports.UI;
using System.Drawing.Printing;

namespace ZendaDor.Reports
{
    public partial class SpanMarginReport : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Parameterless constructor, so the report can still be built with no entities passed in.
        /// </summary>
        public SpanMarginReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hands the rows to the base report before the designer builds the layout; the logo is
        /// shown when the data is demanded.
        /// </summary>
        public SpanMarginReport(System.Data.DataTable entities, System.IO.MemoryStream logo, string lcConsolidate, string lcExchange, bool llIntraday, bool llMtfvalue)
            : base(entities.DefaultView)
        {
            InitializeComponent();
            loLogo = logo;
            // The values the caller sets by name before exporting.
            foreach (string lcName in new string[] { "CURNTDATE", "LCEXCHANGE", "TCTIME", "NVARCELLHEIGHT", "LCDATE", "MTFVALUE", "MTFSIGN", "lcClientOrBranch" })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = lcName, Visible = false });
        }

        private void SpanMarginReport_DataSourceDemanded(object sender, System.EventArgs e)
        {
            if (loLogo != null && loLogo.Length > 0)
                logoPictureBox.Image = System.Drawing.Image.FromStream(loLogo);
        }
    }
}
