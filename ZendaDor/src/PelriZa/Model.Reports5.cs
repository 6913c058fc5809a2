/*
 * Declares no logic, only data shapes that are merged into the partial class Model: a four-value
 * enum of menu views and four partial report row classes made of auto-properties. Each property
 * keeps its type's default until a report fills it: 0 for numbers, null for strings and
 * DateTime.MinValue for dates. A blank source value therefore cannot be told from a real zero or
 * the earliest date.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
        /// <summary>
        /// Menu views a report can be opened from; NotionalProfitLossReport picks its layout by them.
        /// </summary>
        public enum enmMenuManageTable
        {
            /// <summary>
            /// The members take the values 0 to 3 in the order written, so inserting or reordering
            /// a name shifts the number of every name after it wherever the enum is stored or
            /// compared as an int.
            /// </summary>
            v_Commtreemanrep_New,
            v_Brokmisproclog_New,
            v_Currcashexpdirectdown_New,
            v_Currcashcomreckdown_New
        }

        /// <summary>
        /// Members the reports of ZendaDor.Reports fill and print, beyond those declared in the
        /// other parts.
        /// </summary>
        public partial class NotionalProfitLossDerEntity
        {
            /// <summary>
            /// srno is an int that starts at 0, so a row whose number is never set reads as row 0.
            /// </summary>
            public int srno { get; set; }
            public string Scripname { get; set; }
            public string instrumentName { get; set; }
            /// <summary>
            /// Expirydate is a non-nullable DateTime, so a row without an expiry reads as
            /// DateTime.MinValue and not as null.
            /// </summary>
            public DateTime Expirydate { get; set; }
            /// <summary>
            /// The four quantities are decimal while DeliveryRate is double. C# has no implicit
            /// conversion between them, so a product such as Sqty times DeliveryRate needs an
            /// explicit cast on one side.
            /// </summary>
            public decimal Sqty { get; set; }
            public decimal Rqty { get; set; }
            public decimal CertQty { get; set; }
            public decimal OrgQty { get; set; }
            public string Ors { get; set; }
            public string DrCr { get; set; }
            /// <summary>
            /// StampDutyAmt and DrCr are strings, so totalling the duty means parsing each value
            /// first, and any value that does not parse has to be handled.
            /// </summary>
            public string StampDutyAmt { get; set; }
            public string Clicode { get; set; }
            public string Clientname1 { get; set; }
            public string Cdbenno { get; set; }
            public string Dscheme { get; set; }
            /// <summary>
            /// IsDemat is an int rather than a bool, so any value other than 0 and 1 passes through
            /// unchanged.
            /// </summary>
            public int IsDemat { get; set; }
            public string FamilyName { get; set; }
            /// <summary>
            /// ProcessDate is also a non-nullable DateTime that reads as DateTime.MinValue when
            /// unset.
            /// </summary>
            public DateTime ProcessDate { get; set; }
            public double DeliveryRate { get; set; }
            public string SettledClicode { get; set; }
        }

        public partial class CashDerFinPortfolioSC
        {
            public string InvestClient { get; set; }
            /// <summary>
            /// BalanceDate is text, so sorting rows by it is alphabetical. For example, "10/01"
            /// sorts before "9/01".
            /// </summary>
            public string BalanceDate { get; set; }
            /// <summary>
            /// BalanceAmt is decimal, unlike the double amounts of the classes below, so adding it
            /// to those needs a cast.
            /// </summary>
            public decimal BalanceAmt { get; set; }
        }

        public partial class CashSegmentCumulativeSC
        {
            /// <summary>
            /// The amounts come in three parallel sets (group, personal, and the NEW variants),
            /// each with a top-up, a withdrawal and a balance. No property derives one from
            /// another, so a balance stays 0 unless it is filled.
            /// </summary>
            public string SEGMENT_NAME { get; set; }
            public string CASHSEG_CODE { get; set; }
            public double GROUP_CASH_TOP_UP { get; set; }
            public double GROUP_CASH_WITHDRAWAL { get; set; }
            public double GROUP_BALANCE { get; set; }
            public double GROUP_CASH_TOPUP_NEW { get; set; }
            public double GROUP_CASHWITH_NEW { get; set; }
            public double GROUP_NEW_BALANCE { get; set; }
            public double CASH_TOP_UP { get; set; }
            public double CASH_WITHDRAWAL { get; set; }
            public double PERSONAL_BALANCE { get; set; }
            public double CASH_TOP_UP_NEW { get; set; }
            public double CASH_WITHDRAWAL_NEW { get; set; }
            public double PERSONAL_NEW_BALANCE { get; set; }
            public string SegmentDesc { get; set; }
            /// <summary>
            /// The cash, coin and note columns each pair a string denomination with three double
            /// amounts: current, OLD and TT.
            /// </summary>
            public string CashDeno { get; set; }
            public double CashAmt { get; set; }
            public double CashAmtOLD { get; set; }
            public double CashAmtTT { get; set; }
            public string CoinDeno { get; set; }
            public string CoinDenoNAME { get; set; }
            public double CoinAmt { get; set; }
            public double CoinAmtOLD { get; set; }
            public double CoinAmtTT { get; set; }
            public string NoteDeno { get; set; }
            public double NoteAmt { get; set; }
            public double NoteAmtOLD { get; set; }
            public double NoteAmtTT { get; set; }
            public string MidSegment { get; set; }
            /// <summary>
            /// The three quantities are decimal while the amounts above are double, so mixing them
            /// in arithmetic needs an explicit cast.
            /// </summary>
            public decimal MidQty { get; set; }
            public string HighSegment { get; set; }
            public decimal HighQty { get; set; }
            /// <summary>
            /// SegmentSeq defaults to 0, so unfilled rows share order 0 when rows are sorted by it.
            /// </summary>
            public int SegmentSeq { get; set; }
            public string LowSegment { get; set; }
            public decimal LowQty { get; set; }
            public string RiskSegment { get; set; }
        }

        /// <summary>
        /// The scrip, quantity, price and charge members are also filled by the short/long term
        /// reports (ShortLongTermCapitalGains, ShortLongTermSummRpt).
        /// </summary>
        public partial class CashSegmentCostPriceSC
        {
            public string CCLIENTCODE { get; set; }
            public string CCLIENTNAME { get; set; }
            public string CSCRIPCODE { get; set; }
            public string CSCRIPNAME { get; set; }
            public string CEXCHCODE { get; set; }
            public string CBOOKTYPE { get; set; }
            public string CBOOKTYPECODE { get; set; }
            public string COPERATION { get; set; }
            public string CINSTRUTYP { get; set; }
            public string CUNITOFMEASUREMENT { get; set; }
            public string CUNITOFTRADING { get; set; }
            public string OPTIONTYPE { get; set; }
            public int NSETTLEMENT { get; set; }
            /// <summary>
            /// The four DateTime members read as DateTime.MinValue when unset, and an unset expiry
            /// and an unset sell date look alike.
            /// </summary>
            public DateTime DLASTUPDATEDATE { get; set; }
            public DateTime EXPIRYDATE { get; set; }
            public DateTime DBUYDATE { get; set; }
            public DateTime DSELLDATE { get; set; }
            /// <summary>
            /// Quantities, values and averages are all doubles, so repeated sums can carry binary
            /// rounding error, for example 0.1 plus 0.2 giving 0.30000000000000004.
            /// </summary>
            public double NPURCHQTY { get; set; }
            public double NPURCHVALUE { get; set; }
            public double NPURCHAVG { get; set; }
            public double NSALESQTY { get; set; }
            public double NSALESVALUE { get; set; }
            public double NSALESAVG { get; set; }
            public double NOSSTOCK { get; set; }
            public double NOSSTOCKAVG { get; set; }
            public double NOSSTOCKVALUE { get; set; }
            public double NPROLOSS { get; set; }
            public double NMARKETRATE { get; set; }
            public double NMARKETVALUE { get; set; }
            public double NUNREALPRLO { get; set; }
            public double NPROFITLOSS1 { get; set; }
            public double NOVERALLPRLO { get; set; }
            public double NPRVCLOSEPRICE { get; set; }
            public double NHIGHPRICE { get; set; }
            public double NLOWPRICE { get; set; }
            public double NLOWERCIRCUITLIMIT { get; set; }
            public double NOPENPRICE { get; set; }
            public double NUPPERCIRCUITLIMIT { get; set; }
            public double NNOOFTRADES { get; set; }
            public double NVOLTRADEDTODAY { get; set; }
            public double NVOLQUANTITY { get; set; }
            public double N52WEEKLOW { get; set; }
            public double N52WEEKHIGH { get; set; }
            public double NSTRIKEPRICE { get; set; }
            public double NBUYQUANTITY { get; set; }
            public double NBUYNETRATE { get; set; }
            public double NBOUGHTAMT { get; set; }
            public double NSELLQUANTITY { get; set; }
            public double NSELLNETRATE { get; set; }
            public double NSALESAMT { get; set; }
            public double NPROFITLOSS { get; set; }
            public double NSTOCKQUANTITY { get; set; }
            public double NBASEUNIT { get; set; }
            // The columns of a cost-basis row of CashSegmentCostBasis, Segment_ID to Market.
            public string col_1 { get; set; }
            public string col_2 { get; set; }
            public string col_3 { get; set; }
            public string col_4 { get; set; }
            public string col_5 { get; set; }
            public string col_6 { get; set; }
            public string col_7 { get; set; }
            public string col_8 { get; set; }
            public string col_9 { get; set; }
            public string col_10 { get; set; }
            public string col_11 { get; set; }
            public double col_12 { get; set; }
            public double col_13 { get; set; }
            public double col_14 { get; set; }
            public double col_15 { get; set; }
            public double col_16 { get; set; }
            public double col_20 { get; set; }
            public double col_21 { get; set; }
            public string col_22 { get; set; }
            public string col_23 { get; set; }
            public string col_24 { get; set; }
        }
    }
}
