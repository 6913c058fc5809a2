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
            this.cf0183688948da3ab59667a46c32cb59d.Visible = false;
            if (this.c4b353d2efde4b911516047dfbf2f14ee == null || this.c4b353d2efde4b911516047dfbf2f14ee.Count <= 0
                || this.c4b353d2efde4b911516047dfbf2f14ee.Where(c827351a7f4aa48fbd91862ad72670f8e).Count () <= 0)
                return;

            this.cf0183688948da3ab59667a46c32cb59d.Visible = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.c1142bcb1eba6a58a071e4d80afece50e != null))
            {
                this.c1142bcb1eba6a58a071e4d80afece50e.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
