// Stands in for members of the DevExpress report engine 17.2 (DevExpress.XtraReports.UI) that the
// re-KYC, span margin and transaction reports call and the other parts of this stand-in lack.
// Written from those calls only.
namespace DevExpress.XtraReports.UI
{
    public partial class XRLabel
    {
        /// <summary>
        /// Keeps the value a summary label prints, so that other controls can read it through
        /// Summary.GetResult() while the report prints.
        /// </summary>
        public XRLabel()
        {
            TextFormat += (sender, e) =>
            {
                if (Summary.Running != SummaryRunning.None) Summary.Result = e.Value;
            };
        }
    }

    public partial class XRSummary
    {
        internal object Result { get; set; }

        /// <summary>The summary's value as its label last printed it; null before it printed.</summary>
        public object GetResult() { return Result; }
    }
}
