using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel.Design;
using System.Web;

namespace ZendaDor.Reports
{
	public partial class SpanMarginReport : SolvoRa.Report.ReportBase
	{
		/// <summary>
		/// One flat row of the span margin report, holding a client's margins for one contract
		/// together with that client's exchange, settlement, branch and full dealer and management
		/// hierarchy. Every member is a plain auto-property, so nothing here keeps the values
		/// consistent with each other. SpanDiff, MVMDiff and TotalDiff are stored as given and are
		/// never recomputed from the previous and current figures, so whoever fills a row must set
		/// the difference fields together with their inputs. Likewise, TotalMargin is not derived
		/// from SpanMargin and MVMMargin here. The margin fields are double, so sums and
		/// differences can carry binary rounding and should be rounded for display. The hierarchy
		/// is stored in pairs, such as Cnationalheadcode and Cnationalheadname, and the two halves
		/// of each pair are set independently. The int fields ProductCode, Multiplier and
		/// Settlement default to zero, and the string fields default to null, when a row is left
		/// unfilled. The report has to allow for both cases.
		/// </summary>
		public class ClientSpanMarginEntity
		{
			/// <summary>
			/// ClientCode
			/// </summary>
			public string ClientCode { get; set; }
			/// <summary>
			/// Client Name
			/// </summary>
			public string ClientName { get; set; }
			/// <summary>
			/// ScripCode
			/// </summary>
			public string ScripCode { get; set; }
			/// <summary>
			/// ScripName
			/// </summary>
			public string ScripName { get; set; }
			/// <summary>
			/// TermCode
			/// </summary>
			public string TermCode { get; set; }

			/// <summary>
			/// Branch Code
			/// </summary>
			public string BrCode { get; set; }

			/// <summary>
			/// Family
			/// </summary>
			public string Family { get; set; }
			/// <summary>
			/// Sub Code
			/// </summary>
			public string SubCode { get; set; }

			/// <summary>
			/// Sub Family
			/// </summary>
			public string SubFamily { get; set; }
			/// <summary>
			/// Dealer Code
			/// </summary>
			public string DealerCode { get; set; }
			/// <summary>
			/// Team Leader
			/// </summary>
			public string TeamLeader { get; set; }
			/// <summary>
			/// Introducer
			/// </summary>
			public string IntroCode { get; set; }

			/// <summary>
			/// Relation Code
			/// </summary>
			public string RelationCode { get; set; }
			/// <summary>
			/// Product Code
			/// </summary>
			public int ProductCode { get; set; }
			/// <summary>
			/// Multiplier
			/// </summary>
			public int Multiplier { get; set; }
			/// <summary>
			/// Exchange Name
			/// </summary>
			public string ExchangeName { get; set; }

			/// <summary>
			/// Exchange (NSE-F,NSE-E,BSE-S,BSE-F)
			/// </summary>
			public string BookType { get; set; }

			/// <summary>
			/// BookTypeCode
			/// </summary>
			public string BookTypeCode { get; set; }

			/// <summary>
			/// Settlement
			/// </summary>
			public int Settlement { get; set; }

			/// <summary>
			/// FO_Code
			/// </summary>
			public string FOCode { get; set; }

			/// <summary>
			/// FOUnderlying is a free string kept next to FOCode with no format enforced here. Any
			/// lookup or grouping that depends on it must handle null or empty values.
			/// </summary>
			public string FOUnderlying { get; set; }

			/// <summary>
			/// Previous Span
			/// </summary>
			public double PrevSpan { get; set; }
			/// <summary>
			/// Span Margin
			/// </summary>
			public double SpanMargin { get; set; }
			/// <summary>
			/// Span Diff
			/// </summary>
			public double SpanDiff { get; set; }

			/// <summary>
			/// Previous MVM
			/// </summary>
			public double PrevMVM { get; set; }
			/// <summary>
			/// MVM Margin
			/// </summary>
			public double MVMMargin { get; set; }
			/// <summary>
			/// MVM Diff
			/// </summary>
			public double MVMDiff { get; set; }
			/// <summary>
			/// Previous Total
			/// </summary>
			public double PrevTotal { get; set; }
			/// <summary>
			/// Total Margin
			/// </summary>
			public double TotalMargin { get; set; }
			/// <summary>
			/// Total Diff
			/// </summary>
			public double TotalDiff { get; set; }

			/// <summary>
			/// Family Name & code
			/// </summary>
			public string Cfamilyname { get; set; }

			/// <summary>
			/// Subfamily Name & code
			/// </summary>
			public string Csubfamilyname { get; set; }

			/// <summary>
			/// Dealer Name & code
			/// </summary>
			public string Cdealername { get; set; }

			/// <summary>
			/// Team Leader name & code
			/// </summary>
			public string Cteamleadername { get; set; }

			/// <summary>
			/// Introduce name & code
			/// </summary>
			public string Cintroducername { get; set; }

			/// <summary>
			/// Relation Name & Code
			/// </summary>
			public string Crelationshipname { get; set; }
			/// <summary>
			/// National Head Code
			/// </summary>
			public string Cnationalheadcode { get; set; }
			/// <summary>
			/// National Head Name
			/// </summary>
			public string Cnationalheadname { get; set; }
			/// <summary>
			/// Regional Head Code
			/// </summary>
			public string Cregionalheadcode { get; set; }
			/// <summary>
			/// Regional Head Name
			/// </summary>
			public string Cregionalheadname { get; set; }
			/// <summary>
			/// Regional Manager Code
			/// </summary>
			public string Cregionalmanagercode { get; set; }
			/// <summary>
			/// Regional Manager Name
			/// </summary>
			public string Cregionalmanagername { get; set; }
			/// <summary>
			/// Area Manager Code
			/// </summary>
			public string Careamanagercode { get; set; }
			/// <summary>
			/// Area Manager Name
			/// </summary>
			public string Careamanagername { get; set; }
			/// <summary>
			/// Branch Manager Code
			/// </summary>
			public string Cbranchmanagercode { get; set; }
			/// <summary>
			/// Branch Manager Name
			/// </summary>
			public string Cbranchmanagername { get; set; }
			/// <summary>
			/// Cluster Head Code
			/// </summary>
			public string Cclusterheadcode { get; set; }
			/// <summary>
			/// Cluster Head Name
			/// </summary>
			public string Cclusterheadname { get; set; }
			/// <summary>
			/// Team Manager Code
			/// </summary>
			public string Cteammanagercode { get; set; }
			/// <summary>
			/// Team Manager Name
			/// </summary>
			public string Cteammanagername { get; set; }
			/// <summary>
			/// RO Code
			/// </summary>
			public string Crocode { get; set; }
			/// <summary>
			/// RO Name
			/// </summary>
			public string Croname { get; set; }
			/// <summary>
			/// Zonal Manager Code
			/// </summary>
			public string Czocode { get; set; }
			/// <summary>
			/// Zonal Manager Name
			/// </summary>
			public string Czoname { get; set; }
			/// <summary>
			/// Branch Name
			/// </summary>
			public string Cbranchname { get; set; }
		}
	}
}
