namespace ZendaDor.Reports {
    public partial class CashSegmentDetail : SolvoRa.Report.ReportBase {
        public class CashSegmentCumulativeSC {
            public string CISINCODE { get; set; }
            public string CNSESERIES { get; set; }
            public string CNSESYMBOL { get; set; }
            public string CRELATIONSHIPCODE { get; set; }
            public string CSETTLEMENT { get; set; }
            public double NBROKPLUSPROLOSS { get; set; }
            public double NPMKTAVERAGE { get; set; }
            public double NSMKTAVERAGE { get; set; }
            public double NTODAYPROLOSS { get; set; }
            public double NTOTALGST { get; set; }
            public double NTOTALOTHERCHARGES { get; set; }
            public double NTOTALSTAMP { get; set; }
            public double NTOTALSTTDEL { get; set; }
            public double NTOTALSTTJOB { get; set; }
            public string SUBFAMILY { get; set; }
        }
    }
}
