/*
 * Holds the report rows in one static list of plain entries, each with text and double fields that
 * callers fill and read; nothing here adds rows, checks them or computes values.
 */
using System.Collections.Generic;

namespace SolvoRa.Model.Admin
{
    /// <summary>
    /// The report rows held for the report being built; empty until rows are added.
    /// </summary>
    public static class BaseObjectSpace
    {
        /// <summary>
        /// One list shared by every caller in the process; nothing here clears it, so rows stay
        /// until a caller removes them.
        /// </summary>
        public static List<ReportEntry> Reports = new List<ReportEntry>();

        /// <summary>
        /// Unset text fields read as null and unset amounts as 0.
        /// </summary>
        public class ReportEntry
        {
            public string _CISINCODE { get; set; }
            public string _CNSESERIES { get; set; }
            public string _CNSESYMBOL { get; set; }
            public string _CRELATIONSHIPCODE { get; set; }
            public string _CSETTLEMENT { get; set; }
            public double _NBROKPLUSPROLOSS { get; set; }
            public double _NPMKTAVERAGE { get; set; }
            public double _NSMKTAVERAGE { get; set; }
            public double _NTODAYPROLOSS { get; set; }
            public double _NTOTALGST { get; set; }
            public double _NTOTALOTHERCHARGES { get; set; }
            public double _NTOTALSTAMP { get; set; }
            public double _NTOTALSTTDEL { get; set; }
            public double _NTOTALSTTJOB { get; set; }
            public string _SFAMILY { get; set; }
        }
    }
}
