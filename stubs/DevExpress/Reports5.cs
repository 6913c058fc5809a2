// Stands in for members of the DevExpress report engine 17.2 (DevExpress.XtraReports.UI) that the
// ZendaDor reports call beyond those in the other files here; written from those calls only.

namespace DevExpress.XtraReports.UI
{
    public partial class DetailReportBand
    {
        /// <summary>The value of a field of the row this detail report is printing; null outside
        /// printing, for a missing field and for a database null.</summary>
        public object GetCurrentColumnValue(string columnName)
        {
            XtraReport report = Report;
            return report == null ? null : report.GetCurrentColumnValue(columnName);
        }
    }
}
