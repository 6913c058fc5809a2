using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using TelteZa.Common;
using TelteZa.BO;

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
        /// Hands the entities to the base report before the designer builds the layout.
        /// </summary>
        public SpanMarginReport(MasterItem[] entities)
            : base(entities)
        {
            InitializeComponent();
        }

        /// <summary>
        /// One row of the report: a client's margins for one scrip on one exchange, with the
        /// previous day's figures and the client's branch, zone and hierarchy details. The class
        /// holds plain settable values and computes nothing itself.
        /// </summary>
        public class ClientSpanMarginEntity
        {
            public string ClientCode { get; set; }
            public string ClientName { get; set; }

            public string ScripCode { get; set; }
            public string ScripName { get; set; }

            public string ExchangeName { get; set; }

            public double SpanMargin { get; set; }

            public double MVMMargin { get; set; }

            public double PrevSpan { get; set; }
            public double PrevMVM { get; set; }

            /// <summary>
            /// This class never adds SpanMargin and MVMMargin into the total, and no code shown
            /// checks that they agree.
            /// </summary>
            public double TotalMargin { get; set; }
            public double PrevTotal { get; set; }

            /// <summary>
            /// Whoever fills the row sets the difference fields. Nothing here ties them to the
            /// current and previous figures, so a change to either side must be made in the same
            /// place.
            /// </summary>
            public double SpanDiff { get; set; }
            public double TotalDiff { get; set; }
            public double MVMDiff { get; set; }

            public string Cbranchname { get; set; }



            public string Crocode { get; set; }

            public string Croname { get; set; }



            public string Czocode { get; set; }

            public string Czoname { get; set; }



            public string Cfamilyname { get; set; }

            public string Csubfamilyname { get; set; }

            public string Cdealername { get; set; }


            public string Cteamleadername { get; set; }

            public string Cintroducername { get; set; }

            public string Crelationshipname { get; set; }

            public string Cnationalheadcode { get; set; }

            public string Cnationalheadname { get; set; }


            public string Cregionalheadcode { get; set; }

            public string Cregionalheadname { get; set; }

            public string Cregionalmanagercode { get; set; }

            public string Cregionalmanagername { get; set; }

            public string Careamanagercode { get; set; }

            public string Careamanagername { get; set; }

            public string Cbranchmanagercode { get; set; }
            public string Cbranchmanagername { get; set; }

            public string Cclusterheadcode { get; set; }
            public string Cclusterheadname { get; set; }

            public string Cteammanagercode { get; set; }
            public string Cteammanagername { get; set; }

            public string TermCode { get; set; }
            public string Family { get; set; }
            public string BrCode { get; set; }
            public string SubFamily { get; set; }
            public string DealerCode { get; set; }
            public string TeamLeader { get; set; }
            public string IntroCode { get; set; }
            public string RelationCode { get; set; }
            public string SubCode { get; set; }
        }
    }
}
