/*
 * Declares two data holders nested in the partial Model class: CashSegmentCostPriceSC, made mostly
 * of double values plus a few string codes, and UltimateStatusReportEntity, made mostly of strings
 * with two doubles. Neither type contains logic. Every member is a public auto-property with no
 * validation, so callers fill and read them directly, and any arithmetic between fields is left to
 * the code that uses them.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;
namespace PelriZa
{
    public partial class Model
    {
        public partial class CashSegmentCostPriceSC
        {
            /// <summary>
            /// No property here is computed from another. A new instance has every double at 0 and
            /// every string at null, so an unset amount looks the same as a real zero.
            /// </summary>
            public double NTRADEABLELOT { get; set; }
            /// <summary>
            /// NPRICENUMERATOR and NPRICEDENOMINATOR are independent. If a caller divides one by
            /// the other, a zero denominator does not throw: 5/0 gives positive infinity and 0/0
            /// gives NaN.
            /// </summary>
            public double NPRICENUMERATOR { get; set; }
            public double NPRICEDENOMINATOR { get; set; }
            public double NGENERALNUMERATOR { get; set; }
            public double NGENERALDENOMINATOR { get; set; }
            public double NSHORTPRLO { get; set; }
            public double NLONGPRLO { get; set; }
            public double NSPECPRLO { get; set; }
            public double NCHARGES { get; set; }
            /// <summary>
            /// Member names mix an upper-case N prefix with a lower-case n prefix. C# names are
            /// case-sensitive, so every reference must match each spelling exactly.
            /// </summary>
            public double nCutoffrate { get; set; }
            public double nCutofflongprlo { get; set; }
            public double nGlobalLongBoughtamount { get; set; }
            public double nGlobalLongSoldamount { get; set; }
            public double nGlobalLongprlototal { get; set; }
            public double nGlobalCutoffLongprlototal { get; set; }
            public double nGlobalShrtBoughtamount { get; set; }
            public double nGlobalShrtSoldamount { get; set; }
            public double nGlobalShortprlototal { get; set; }
            public double nGlobalSpecBoughtamount { get; set; }
            public double nGlobalSpecSoldamount { get; set; }
            public double nGlobalSpecPrlototal { get; set; }
            public double NGROSSBOOKEDPROFIT { get; set; }
            public double NGROSSBOOKEDLOSS { get; set; }
            public double NGROSSMTM { get; set; }
            public double NGROSSRETURN { get; set; }
            public double NBROKERAGE { get; set; }
            public double NSTTCHARGES { get; set; }
            public double NOTHERCHARGES { get; set; }
            public double NNETRETURN { get; set; }
            /// <summary>
            /// The code strings from CTERMCODE through CRELATIONSHIPCODE stay null until assigned,
            /// so string operations on them need a null check first.
            /// </summary>
            public string CTERMCODE { get; set; }
            public string CBRANCHCODE { get; set; }
            public string CDEALERCODE { get; set; }
            public string CFAMILYCODE { get; set; }
            public string CSUBCODE { get; set; }
            public string CTEAMLEADERCODE { get; set; }
            public string CINTRODUCERCODE { get; set; }
            public string CSUBFAMILYCODE { get; set; }
            public string CRELATIONSHIPCODE { get; set; }
            public double NNOOFDAYS { get; set; }
            public double NBUYCHARGES { get; set; }
            public double NSELLCHARGES { get; set; }
            public double NOSBUYQUANTITY { get; set; }
            public double NOSBOUGHTAMT { get; set; }
            public double NOSSELLQUANTITY { get; set; }
            public double NOSSALESAMT { get; set; }
            public double BrokPlusPL { get; set; }
            public double NBOUGHTQTY { get; set; }
            public double NBOUGHTAMOUNT { get; set; }
            public double NSOLDQTY { get; set; }
            public double NSOLDAMOUNT { get; set; }
            public double NSHORTPRLOTOTAL { get; set; }
            public double NLONGPRLOTOTAL { get; set; }
            public double NSPECPRLOTOTAL { get; set; }
            public double NOSPURCHQTY { get; set; }
            public double NOSPURCHVALUE { get; set; }
            public double NOSSALESQTY { get; set; }
            public double NOSSALESVALUE { get; set; }
            public double NCUTOFFLONGPRLOTOTAL { get; set; }
            /// <summary>
            /// NERRORFLAG is a double rather than a bool, so any flag it carries has to be tested
            /// numerically.
            /// </summary>
            public double NERRORFLAG { get; set; }
            /// <summary>
            /// cIsincode is spelled differently from ISINCode in UltimateStatusReportEntity, and
            /// nothing in this code copies one into the other.
            /// </summary>
            public string cIsincode { get; set; }
            public double NOPSTOCKQUANTITY { get; set; }
            public double NOPSTOCKAMOUNT { get; set; }
            public double NOPSTOCKAVG { get; set; }
            public double NPREPURCHQTY { get; set; }
            public double NPREPURCHVALUE { get; set; }
            public double NPREPURCHAVG { get; set; }
            public double NPRESELLQTY { get; set; }
            public double NPRESELLVALUE { get; set; }
            public double NPRESELLAVG { get; set; }
        }
        /// <summary>
        /// Most numeric-looking members here are strings, so sums or sorts need parsing first.
        /// Compared as text, "10" sorts before "9".
        /// </summary>
        public class UltimateStatusReportEntity
        {
            /// <summary>
            /// The constructor does nothing, so every string starts as null and both doubles start
            /// at 0.
            /// </summary>
            public UltimateStatusReportEntity()
            {

            }  
            public string ClientCode { get; set; }
            public string ClientName { get; set; }
            public string ScripName { get; set; }
            public string ScripCode { get; set; }
            public string TermCode { get; set; }
            public string BrCode { get; set; }
            public string MutualScrip { get; set; }
            public string ISINCode { get; set; }
            public string OpeningQty { get; set; }
            public string PurchaseQty { get; set; }
            public string PurchaseDeliverd { get; set; }
            public string SoldQty { get; set; }
            public string SalesDelivered { get; set; }
            public string NetStock { get; set; }
            public string NetStockVal { get; set; }
            public string MarketRate { get; set; }
            public string BenStock { get; set; }
            public string PoaQty { get; set; }
            public string BeforeStock { get; set; }
            public string NGROSSPOA { get; set; }
            /// <summary>
            /// NDELREC and NNETSTOCKBVALUEWITHMARGIN are the only doubles in this class.
            /// </summary>
            public double NDELREC { get; set; }
            /// <summary>
            /// NNETSTOCKSWITHMARGIN is a string, while the next property is a double, so combining
            /// the two needs an explicit conversion.
            /// </summary>
            public string NNETSTOCKSWITHMARGIN { get; set; }
            public double NNETSTOCKBVALUEWITHMARGIN { get; set; }
            public string NMARGINQTY { get; set; }
        }
    }
}
