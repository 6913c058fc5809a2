namespace ZendaDor.Reports
{
    using SolvoRa.Report;
    using static PelriZa.Model;
    using System;
    using System.Drawing.Printing;
    using System.Linq;
    using DevExpress.XtraReports.UI;

    public partial class ShortLongTermSummRpt : ReportBase
    {
        private void ReportHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            this.xrNoticeLabel.Visible = false;
            if (this.loReportData == null || this.loReportData.Count <= 0
                || this.loReportData.Where(IsClientErrorRecord).Count () <= 0)
                return;

            this.xrNoticeLabel.Visible = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
