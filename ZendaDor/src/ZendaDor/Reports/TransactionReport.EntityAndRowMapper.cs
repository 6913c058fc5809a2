/*
 * Converts rows of a DataTable into flat TransactionEntity records for the transaction report. A
 * RowMapper is built from the source table and the report instance, and ToEntity is then called
 * once per row. Each field is read by a numeric column key that EncodedStrings.Get turns into a
 * column name, and its value is parsed through the report's own conversion helpers. For most
 * fields a missing column gives a default value instead of an error. The signed quantity, rate,
 * amount and lot columns are split into separate buy-side and sell-side values, along with a
 * buy/sell label.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Model;
using TelteZa;
using System.ComponentModel.Design.Serialization;
using System.Security.Cryptography.X509Certificates;
using DevExpress.Utils;
using System.Security.Cryptography.Xml;
using System.Data.SqlClient;
using SolvoRa.Report;

namespace ZendaDor.Reports
{
    public partial class TransactionReport: ReportBase
    {
        public partial class TransactionEntity
        {
            /// <summary>
            /// Holds one transaction row in flat form, filled only by RowMapper.ToEntity; each
            /// property is either copied from a same-purpose column or derived from other columns
            /// during mapping.
            /// </summary>
            public string ClientCode { get; set; }
            public string ClientName { get; set; }
            public string TermCode { get; set; }
            public string Family { get; set; }
            public string SubCode { get; set; }
            public string BrCode { get; set; }
            public string SubFamily { get; set; }
            public string DealerCode { get; set; }
            public string TeamLeader { get; set; }
            public string IntroCode { get; set; }
            public string RelationCode { get; set; }
            public string ScripName { get; set; }
            public int ProductCode { get; set; }
            public string PRODUCTDESCRIPTION { get; set; }
            public int Multiplier { get; set; }
            public string ExchangeName { get; set; }
            public string BookType { get; set; }
            public int Settlement { get; set; }
            public DateTime TransactionDate { get; set; }
            public double StrikePrice { get; set; }
            public string Optiontype { get; set; }
            public string InstructionType { get; set; }
            public double BaseUnit { get; set; }
            public string UnitOfMeasurement { get; set; }
            public string UnitOfTrading { get; set; }
            public double PriceNumerator { get; set; }
            public double PriceDenominator { get; set; }
            public double GeneralNumerator { get; set; }
            public double GeneralDeNominator { get; set; }
            public DateTime ExpiryDate { get; set; }
            public string Operation { get; set; }
            public string CINTERNALBOOKCODE { get; set; }
            public double MarketRate { get; set; }
            public double MarketValue { get; set; }
            public double ProfitLoss { get; set; }
            public string ScripCode { get; set; }
            public string Saudatype { get; set; }
            public string Specialind { get; set; }
            public double BrokPerContarct { get; set; }
            public double ValueBrokerage { get; set; }
            public string OrderNumber { get; set; }
            public string TradeNumber { get; set; }
            public string OrderTime { get; set; }
            public string TradeTime { get; set; }
            public string TradingMemberCode { get; set; }
            public string CtclTerminalID { get; set; }
            public string CtclOrderNumber { get; set; }
            public double Quantity { get; set; }
            public double NetRate { get; set; }
            public double Amount { get; set; }
            public string STerminal { get; set; }
            public string BookTypeCode { get; set; }
            public double FutureTurnOver { get; set; }
            public double OptTurnOver { get; set; }
            public double DerTurnOver { get; set; }
            /// <summary>
            /// BuyQty and SellQty are copied from their own columns, unlike BQuantity and SQuantity
            /// below, which are derived from the sign of the single quantity column.
            /// </summary>
            public double BuyQty { get; set; }
            public double SellQty { get; set; }
            public double TotalQty { get; set; }
            public double NetQty { get; set; }
            public double BuyVolume { get; set; }
            public double SellVolume { get; set; }
            /// <summary>
            /// Derived from two columns rather than read directly: the sum of the buy-volume and
            /// sell-volume cells.
            /// </summary>
            public double PSTotal { get; set; }
            public double BuyAvg { get; set; }
            public double SellAvg { get; set; }
            public double NetAvg { get; set; }
            public double CashTurnOver { get; set; }
            public double TotalBrok { get; set; }
            /// <summary>
            /// The B-prefixed and S-prefixed quantity, rate and amount properties hold the buy and
            /// sell halves of signed source values, each stored as a non-negative number or zero.
            /// </summary>
            public double BQuantity { get; set; }
            public double BNetRate { get; set; }
            public double BAmount { get; set; }
            /// <summary>
            /// Lot values are split by the sign of the quantity column, not by any sign on the lot
            /// column itself.
            /// </summary>
            public double BuyLot { get; set; }
            public double SellLot { get; set; }
            public double NetLot { get; set; }
            public double SQuantity { get; set; } 
            public double SNetRate { get; set; }
            public double SAmount { get; set; }
            public string BuySell { get; set; }
            public string Cregioncode { get; set; }
            public string Cregionname { get; set; }
            public string Czonalcode { get; set; }
            public string Czonalname { get; set; }
            public string Cbranchname { get; set; }
            public string Cfamilyname { get; set; }
            public string Csubfamilyname { get; set; }
            public string Cteamleadername { get; set; }
            public string Cintroducername { get; set; }
            public string Crelationshipname { get; set; }
            public string Cdealername { get; set; }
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
            /// <summary>
            /// Read straight from its own column, independent of the derived BuyLot, SellLot and
            /// NetLot.
            /// </summary>
            public double nlot { get; set; }

        }

        private sealed partial class RowMapper
        {
            /// <summary>
            /// Used only to test whether a column exists; rows passed to ToEntity are expected to
            /// come from this same table.
            /// </summary>
            private readonly DataTable table;
            /// <summary>
            /// The report whose DoubleLS, StringLS, Int32LS and DateTimeLS helpers perform every
            /// cell conversion.
            /// </summary>
            private readonly TransactionReport ValueParser;

            /// <summary>
            /// Maps rows of the given table; the report's own readers parse the cells.
            /// </summary>
            public RowMapper(DataTable table, TransactionReport valueParser)
            {
                this.table = table;
                ValueParser = valueParser;
            }

            /// <summary>
            /// These keys are named because the derived buy/sell fields reuse them several times;
            /// DefaultText is the key for the fallback text used by TextOrDefault.
            /// </summary>
            private const int QuantityColumn = 159634;
            private const int NetRateColumn = 159653;
            private const int AmountColumn = 159674;
            private const int LotColumn = 144920;
            private const int DefaultText = 472;

            /// <summary>
            /// Builds a new entity on each call by reading every field in turn; the row itself is
            /// only read, never changed.
            /// </summary>
            public TransactionEntity ToEntity(DataRow row)
            {
                TransactionEntity entity = new TransactionEntity();
                // Text, Whole, Number and Date each check that the column exists first, returning
                // an empty string, 0, 0 or the current time when it does not.
                entity.ClientCode = Text(row, 19364);
                entity.ClientName = Text(row, 11587);
                entity.TermCode = Text(row, 158780);
                entity.Family = Text(row, 157231);
                entity.SubCode = Text(row, 158799);
                entity.BrCode = Text(row, 157246);
                entity.SubFamily = Text(row, 157269);
                entity.DealerCode = Text(row, 157290);
                entity.TeamLeader = Text(row, 157313);
                entity.IntroCode = Text(row, 157336);
                entity.RelationCode = Text(row, 154006);
                entity.ScripName = Text(row, 37748);
                entity.ProductCode = Whole(row, 157534);
                entity.PRODUCTDESCRIPTION = Text(row, 158816);
                entity.Multiplier = Whole(row, 158855);
                entity.ExchangeName = Text(row, 70517);
                entity.BookType = Text(row, 70536);
                entity.Settlement = Whole(row, 70555);
                // Because a missing date column yields DateTime.Now, two calls on the same row can
                // give different dates when that column is absent.
                entity.TransactionDate = Date(row, 158878);
                entity.StrikePrice = Number(row, 158897);
                entity.Optiontype = Text(row, 158922);
                entity.InstructionType = Text(row, 158943);
                entity.BaseUnit = Number(row, 158964);
                entity.UnitOfMeasurement = Text(row, 158983);
                entity.UnitOfTrading = Text(row, 159020);
                entity.PriceNumerator = Number(row, 159049);
                entity.PriceDenominator = Number(row, 159080);
                entity.GeneralNumerator = Number(row, 159115);
                entity.GeneralDeNominator = Number(row, 159150);
                entity.ExpiryDate = Date(row, 159189);
                entity.Operation = Text(row, 159210);
                entity.CINTERNALBOOKCODE = Text(row, 159231);
                entity.MarketRate = Number(row, 159266);
                entity.MarketValue = Number(row, 159289);
                entity.ProfitLoss = Number(row, 159314);
                entity.ScripCode = Text(row, 70405);
                entity.Saudatype = Text(row, 159331);
                entity.Specialind = Text(row, 159352);
                entity.BrokPerContarct = Number(row, 159375);
                entity.ValueBrokerage = Number(row, 159408);
                entity.OrderNumber = Text(row, 159439);
                entity.TradeNumber = Text(row, 159464);
                entity.OrderTime = Text(row, 159489);
                entity.TradeTime = Text(row, 159510);
                entity.TradingMemberCode = Text(row, 159531);
                entity.CtclTerminalID = Text(row, 159568);
                entity.CtclOrderNumber = Text(row, 159599);
                // The quantity column is signed; its sign drives every buy/sell split further
                // down.
                entity.Quantity = Number(row, QuantityColumn);
                entity.NetRate = Number(row, NetRateColumn);
                entity.Amount = Number(row, AmountColumn);
                entity.STerminal = Text(row, 159689);
                entity.BookTypeCode = Text(row, 159708);
                entity.FutureTurnOver = Number(row, 159735);
                entity.OptTurnOver = Number(row, 159760);
                entity.DerTurnOver = Number(row, 159785);
                entity.BuyQty = Number(row, 159810);
                entity.SellQty = Number(row, 159835);
                entity.TotalQty = Number(row, 159862);
                entity.NetQty = Number(row, 159891);
                entity.BuyVolume = Number(row, 159916);
                entity.SellVolume = Number(row, 159947);
                // Uses the same two keys as BuyVolume and SellVolume; for example, 1000 and 250
                // give 1250, and a missing column counts as 0.
                entity.PSTotal = Number(row, 159916) + Number(row, 159947);
                entity.BuyAvg = Number(row, 159980);
                entity.SellAvg = Number(row, 160013);
                entity.NetAvg = Number(row, 160048);
                entity.CashTurnOver = Number(row, 160081);
                entity.TotalBrok = Number(row, 160108);

                // Raw is called without its own existence check, so each expression tests Has
                // first; the && short-circuit stops Raw from running when the column is absent.
                entity.BQuantity = Has(QuantityColumn) && Raw(row, QuantityColumn) > 0d ? Raw(row, QuantityColumn) : 0d;
                // Both rate halves test the sign of quantity, not of rate; for example, quantity
                // 50 at rate 12.5 gives BNetRate 12.5 and SNetRate 0.
                entity.BNetRate = Has(NetRateColumn) && Raw(row, QuantityColumn) > 0d ? Raw(row, NetRateColumn) : 0d;
                // The amount halves test the sign of the amount column itself rather than the
                // quantity.
                entity.BAmount = Has(AmountColumn) && Raw(row, AmountColumn) > 0d ? Raw(row, AmountColumn) : 0d;

                // Lot splitting needs both columns, because the lot value is chosen by the
                // quantity's sign.
                bool hasLot = Has(QuantityColumn) && Has(LotColumn);
                entity.BuyLot = hasLot && Raw(row, QuantityColumn) > 0d ? Raw(row, LotColumn) : 0d;
                entity.SellLot = hasLot && Raw(row, QuantityColumn) < 0d ? Raw(row, LotColumn) : 0d;
                // For example, with a lot of 3, quantity 50 gives BuyLot 3 and NetLot 3, while
                // quantity -30 gives SellLot 3 and NetLot -3; without both columns all three are
                // 0.
                entity.NetLot = !hasLot ? 0d : Raw(row, QuantityColumn) > 0d ? Raw(row, LotColumn) : Raw(row, LotColumn) * -1d;

                // Sell values are negated to become positive; for example, quantity -30 gives
                // SQuantity 30 and BQuantity 0.
                entity.SQuantity = Has(QuantityColumn) && Raw(row, QuantityColumn) < 0d ? Raw(row, QuantityColumn) * -1d : 0d;
                entity.SNetRate = Has(NetRateColumn) && Raw(row, QuantityColumn) < 0d ? Raw(row, NetRateColumn) : 0d;
                entity.SAmount = Has(AmountColumn) && Raw(row, AmountColumn) < 0d ? Raw(row, AmountColumn) * -1d : 0d;
                // A negative quantity selects the text for key 160127; zero or a positive quantity
                // selects the text for key 8786.
                entity.BuySell = Raw(row, QuantityColumn) < 0d ? EncodedStrings.Get(160127) : EncodedStrings.Get(8786);

                // These hierarchy names fall back to the default text both when the column is
                // missing and when StringLS returns null.
                entity.Cregioncode = TextOrDefault(row, 156678);
                entity.Cregionname = TextOrDefault(row, 156724);
                entity.Czonalcode = TextOrDefault(row, 156701);
                entity.Czonalname = TextOrDefault(row, 156745);
                entity.Cbranchname = TextOrDefault(row, 62149);
                entity.Cfamilyname = TextOrDefault(row, 156012);
                entity.Csubfamilyname = TextOrDefault(row, 156035);
                entity.Cteamleadername = TextOrDefault(row, 156087);
                entity.Cintroducername = TextOrDefault(row, 156118);
                entity.Crelationshipname = TextOrDefault(row, 156149);
                entity.Cdealername = TextOrDefault(row, 156064);
                // Unlike the fields above, these codes and names become an empty string when the
                // column is missing.
                entity.Cnationalheadcode = Text(row, 156184);
                entity.Cnationalheadname = Text(row, 156219);
                entity.Cregionalheadcode = Text(row, 156254);
                entity.Cregionalheadname = Text(row, 156289);
                entity.Cregionalmanagercode = Text(row, 156324);
                entity.Cregionalmanagername = Text(row, 156365);
                entity.Careamanagercode = Text(row, 156406);
                entity.Careamanagername = Text(row, 156439);
                entity.Cbranchmanagercode = Text(row, 156472);
                entity.Cbranchmanagername = Text(row, 156509);
                entity.Cclusterheadcode = Text(row, 156546);
                entity.Cclusterheadname = Text(row, 156579);
                entity.Cteammanagercode = Text(row, 156612);
                entity.Cteammanagername = Text(row, 156645);
                entity.nlot = Number(row, 160130);
                return entity;
            }

            /// <summary>
            /// Resolves the key to a column name and checks the mapper's table, not the row's own
            /// table.
            /// </summary>
            private bool Has(int column)
            {
                return table.Columns.Contains(EncodedStrings.Get(column));
            }

            /// <summary>
            /// Indexes the row by resolved column name; callers must already know the column
            /// exists.
            /// </summary>
            private object Value(DataRow row, int column)
            {
                return row[EncodedStrings.Get(column)];
            }

            /// <summary>
            /// Has no existence check of its own, so callers either test Has first or rely on the
            /// column being present.
            /// </summary>
            private double Raw(DataRow row, int column)
            {
                return ValueParser.DoubleLS(Value(row, column));
            }

            private string Text(DataRow row, int column)
            {
                // The true argument is passed unchanged to the report's StringLS for every text
                // field.
                return Has(column) ? ValueParser.StringLS(Value(row, column), true) : "";
            }

            private string TextOrDefault(DataRow row, int column)
            {
                if (!Has(column))
                {
                    return EncodedStrings.Get(DefaultText);
                }
                // The null-coalescing step covers a present column whose parsed value is null.
                return ValueParser.StringLS(Value(row, column), true) ?? EncodedStrings.Get(DefaultText);
            }

            private int Whole(DataRow row, int column)
            {
                // A missing column yields 0, so ProductCode, Multiplier and Settlement read as 0
                // when their columns are absent.
                return Has(column) ? ValueParser.Int32LS(Value(row, column)) : 0;
            }

            private double Number(DataRow row, int column)
            {
                // Returns 0 for a missing column and otherwise delegates to Raw.
                return Has(column) ? Raw(row, column) : 0d;
            }

            private DateTime Date(DataRow row, int column)
            {
                // The fallback is the local current time at the moment of mapping, not a fixed
                // date.
                return Has(column) ? ValueParser.DateTimeLS(Value(row, column)) : DateTime.Now;
            }
        }
    }
}
