using System;

namespace SolvoRa.Report.Report
{
    /// <summary>
    /// Report state shared across reports: the date range a report is read for.
    /// </summary>
    public static class ReportHelper
    {
        public static DateTime fromDate;
        public static DateTime toDate;
    }
}
