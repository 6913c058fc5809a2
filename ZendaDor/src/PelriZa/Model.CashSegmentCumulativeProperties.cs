/*
 * Defines plain data holders nested in Model: a wide record of numeric, text and date values, a
 * string key/value pair, and a security-detail record. Every property is a direct get/set over its
 * own private field, with no validation, rounding or cross-field calculation. The objects
 * therefore hold exactly what callers assign, and values whose names look related stay independent
 * of each other. No call order is required, and none of these classes fills in any value by
 * itself.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
        public partial class CashSegmentCumulativeSC
        {
            /// <summary>
            /// Like every property in this class, the getter returns the stored field and the
            /// setter overwrites it with no checks, so negative, NaN or infinite doubles are kept
            /// exactly as assigned.
            /// </summary>
            public double NPAVERAGE
            {
                get { return nPAverage; }
                set { nPAverage = value; }
            }

            public double NSAVERAGE
            {
                get { return nSAverage; }
                set { nSAverage = value; }
            }

            /// <summary>
            /// NPURCHAVG is backed by a different field from NPAVERAGE, so the two can hold
            /// different numbers, and writing one leaves the other unchanged.
            /// </summary>
            public double NPURCHAVG
            {
                get { return nPurchAvg; }
                set { nPurchAvg = value; }
            }

            public double NSALESAVG
            {
                get { return nSalesAvg; }
                set { nSalesAvg = value; }
            }

            /// <summary>
            /// NNETAVERAGE is not derived from the purchase and sale averages. For example, setting
            /// NPAVERAGE to 120 and NSAVERAGE to 100 leaves this at whatever value was last
            /// assigned, not 20.
            /// </summary>
            public double NNETAVERAGE
            {
                get { return nNetAverage; }
                set { nNetAverage = value; }
            }

            public double NMARKET
            {
                get { return nMarket; }
                set { nMarket = value; }
            }

            public double NMARKETRATE
            {
                get { return nMarketRate; }
                set { nMarketRate = value; }
            }

            public double NPRVCLOSEPRICE
            {
                get { return nPrvClosePrice; }
                set { nPrvClosePrice = value; }
            }

            public double NHIGHPRICE
            {
                get { return nHighPrice; }
                set { nHighPrice = value; }
            }

            public double NLOWPRICE
            {
                get { return nLowPrice; }
                set { nLowPrice = value; }
            }

            public double NOPENPRICE
            {
                get { return nOpenPrice; }
                set { nOpenPrice = value; }
            }

            /// <summary>
            /// The lower and upper limits are never compared, so a lower limit of 110 with an upper
            /// limit of 90 is stored without complaint.
            /// </summary>
            public double NLOWERCIRCUITLIMIT
            {
                get { return nLowerCircuitLimit; }
                set { nLowerCircuitLimit = value; }
            }

            public double NUPPERCIRCUITLIMIT
            {
                get { return nUpperCircuitLimit; }
                set { nUpperCircuitLimit = value; }
            }

            /// <summary>
            /// This is typed as double, so a fractional value such as 2.5 is stored as is, with no
            /// rounding to a whole count.
            /// </summary>
            public double NNOOFTRADES
            {
                get { return nNoOfTrades; }
                set { nNoOfTrades = value; }
            }

            public double NVOLTRADEDTODAY
            {
                get { return nVolTradedToday; }
                set { nVolTradedToday = value; }
            }

            public double NVOLQUANTITY
            {
                get { return nVolQuantity; }
                set { nVolQuantity = value; }
            }

            public double NSTRIKEPRICE
            {
                get { return nStrikePrice; }
                set { nStrikePrice = value; }
            }

            /// <summary>
            /// This accepts any string, including null or empty; the class has no list of allowed
            /// values.
            /// </summary>
            public string OPTIONTYPE
            {
                get { return optionType; }
                set { optionType = value; }
            }

            public double NMULTIPLIER
            {
                get { return nMultiplier; }
                set { nMultiplier = value; }
            }

            /// <summary>
            /// DateTime is a value type, so this can never be null. The setter also keeps the
            /// DateTimeKind it is given, with no conversion to UTC or local time.
            /// </summary>
            public DateTime DLASTUPDATEDATE
            {
                get { return dLastUpdateDate; }
                set { dLastUpdateDate = value; }
            }

            /// <summary>
            /// C# identifiers cannot start with a digit, hence the leading N. The low and high
            /// values are not checked against each other or against the day's prices.
            /// </summary>
            public double N52WEEKLOW
            {
                get { return n52WeekLow; }
                set { n52WeekLow = value; }
            }

            public double N52WEEKHIGH
            {
                get { return n52WeekHigh; }
                set { n52WeekHigh = value; }
            }

            public double NMARKETVALUE
            {
                get { return nMarketValue; }
                set { nMarketValue = value; }
            }

            public double NPROLOSS
            {
                get { return nProLoss; }
                set { nProLoss = value; }
            }

            public string CTERMCODE
            {
                get { return cTermCode; }
                set { cTermCode = value; }
            }

            /// <summary>
            /// The debit, credit and net quantities are separate fields. Setting NDRQUANTITY to 100
            /// and NCRQUANTITY to 40 does not make NNETQUANTITY 60; the caller must assign it.
            /// </summary>
            public double NDRQUANTITY
            {
                get { return nDrQuantity; }
                set { nDrQuantity = value; }
            }

            public double NDEBITVALUE
            {
                get { return nDebitValue; }
                set { nDebitValue = value; }
            }

            public double NCRQUANTITY
            {
                get { return nCrQuantity; }
                set { nCrQuantity = value; }
            }

            public double NCREDITVALUE
            {
                get { return nCreditValue; }
                set { nCreditValue = value; }
            }

            public double NNETQUANTITY
            {
                get { return nNetQuantity; }
                set { nNetQuantity = value; }
            }

            public double NDELVALUE
            {
                get { return nDelValue; }
                set { nDelValue = value; }
            }

            /// <summary>
            /// NAVERAGE and NNAVERAGE have separate backing fields, so code that reads one after
            /// writing the other gets the older value.
            /// </summary>
            public double NAVERAGE
            {
                get { return nAverage; }
                set { nAverage = value; }
            }

            public double NSPECDRQTY
            {
                get { return nSpecDrQty; }
                set { nSpecDrQty = value; }
            }

            public double NSPECDRVALUE
            {
                get { return nSpecDrValue; }
                set { nSpecDrValue = value; }
            }

            public double NSPECCRQTY
            {
                get { return nSpecCrQty; }
                set { nSpecCrQty = value; }
            }

            public double NSPECCRVALUE
            {
                get { return nSpecCrValue; }
                set { nSpecCrValue = value; }
            }

            /// <summary>
            /// Cterminal breaks the upper-case pattern and is separate from CTERMCODE. Since C#
            /// names are case-sensitive, any lookup by property name must use this exact spelling.
            /// </summary>
            public string Cterminal
            {
                get { return cTerminal; }
                set { cTerminal = value; }
            }

            public double NNAVERAGE
            {
                get { return nNAverage; }
                set { nNAverage = value; }
            }

            public double NBROKERAGE
            {
                get { return nBrokerage; }
                set { nBrokerage = value; }
            }

            public double NPURLOT
            {
                get { return nPurLot; }
                set { nPurLot = value; }
            }

            public double NSALELOT
            {
                get { return nSaleLot; }
                set { nSaleLot = value; }
            }

            public double NNETLOT
            {
                get { return nNetLot; }
                set { nNetLot = value; }
            }

            /// <summary>
            /// BrokPlusPL and NBROKPLUSPROLOSS are two independent fields, so updating one does not
            /// update the other.
            /// </summary>
            public double BrokPlusPL
            {
                get { return brokPlusPL; }
                set { brokPlusPL = value; }
            }

            public string CBSESCRIPCODE
            {
                get { return cBseScripCode; }
                set { cBseScripCode = value; }
            }

            public string CBSFLAG
            {
                get { return cBsFlag; }
                set { cBsFlag = value; }
            }

            public string CISINCODE
            {
                get { return cIsinCode; }
                set { cIsinCode = value; }
            }

            public string CNSESERIES
            {
                get { return cNseSeries; }
                set { cNseSeries = value; }
            }

            public string CNSESYMBOL
            {
                get { return cNseSymbol; }
                set { cNseSymbol = value; }
            }

            public string CRELATIONSHIPCODE
            {
                get { return cRelationshipCode; }
                set { cRelationshipCode = value; }
            }

            public string CSETTLEMENT
            {
                get { return cSettlement; }
                set { cSettlement = value; }
            }

            public double NBROKPLUSPROLOSS
            {
                get { return nBrokPlusProLoss; }
                set { nBrokPlusProLoss = value; }
            }

            public double NPMKTAVERAGE
            {
                get { return nPMktAverage; }
                set { nPMktAverage = value; }
            }

            public double NSMKTAVERAGE
            {
                get { return nSMktAverage; }
                set { nSMktAverage = value; }
            }

            public double NTODAYPROLOSS
            {
                get { return nTodayProLoss; }
                set { nTodayProLoss = value; }
            }

            /// <summary>
            /// The totals are not summed from the matching allocation properties further down. Each
            /// total holds only the number written to it.
            /// </summary>
            public double NTOTALGST
            {
                get { return nTotalGst; }
                set { nTotalGst = value; }
            }

            public double NTOTALOTHERCHARGES
            {
                get { return nTotalOtherCharges; }
                set { nTotalOtherCharges = value; }
            }

            public double NTOTALSTAMP
            {
                get { return nTotalStamp; }
                set { nTotalStamp = value; }
            }

            public double NTOTALSTTDEL
            {
                get { return nTotalSttDel; }
                set { nTotalSttDel = value; }
            }

            public double NTOTALSTTJOB
            {
                get { return nTotalSttJob; }
                set { nTotalSttJob = value; }
            }

            public double NCROSSCURRPROLOSS
            {
                get { return nCrossCurrProLoss; }
                set { nCrossCurrProLoss = value; }
            }

            public string SUBFAMILY
            {
                get { return subFamily; }
                set { subFamily = value; }
            }

            /// <summary>
            /// This is stored independently of DLASTUPDATEDATE, and nothing orders or compares the
            /// two dates.
            /// </summary>
            public DateTime DPAYINDATE
            {
                get { return dPayInDate; }
                set { dPayInDate = value; }
            }

            public string CBUYTRADENUMBER
            {
                get { return cBuyTradeNumber; }
                set { cBuyTradeNumber = value; }
            }

            /// <summary>
            /// Trade times are kept as text with no parsing or format check, so null, empty or
            /// malformed strings are all stored as given.
            /// </summary>
            public string CBUYTRADETIME
            {
                get { return cBuyTradeTime; }
                set { cBuyTradeTime = value; }
            }

            public string CSELLTRADENUMBER
            {
                get { return cSellTradeNumber; }
                set { cSellTradeNumber = value; }
            }

            public string CSELLTRADETIME
            {
                get { return cSellTradeTime; }
                set { cSellTradeTime = value; }
            }

            /// <summary>
            /// The allocation values are not added into the totals above. Changing NOTHERCHGALLOC
            /// leaves NTOTALOTHERCHARGES as it was.
            /// </summary>
            public double NOTHERCHGALLOC
            {
                get { return nOtherChgAlloc; }
                set { nOtherChgAlloc = value; }
            }

            public double NJOBSTTCHGALLOC
            {
                get { return nJobSttChgAlloc; }
                set { nJobSttChgAlloc = value; }
            }

            public double NDELSTTCHGALLOC
            {
                get { return nDelSttChgAlloc; }
                set { nDelSttChgAlloc = value; }
            }

            public double NSTAXCHGALLOC
            {
                get { return nSTaxChgAlloc; }
                set { nSTaxChgAlloc = value; }
            }

            public double NSTAMPCHGALLOC
            {
                get { return nStampChgAlloc; }
                set { nStampChgAlloc = value; }
            }

            public string CSPECIALIND
            {
                get { return cSpecialInd; }
                set { cSpecialInd = value; }
            }

            public string BRCODE
            {
                get { return brCode; }
                set { brCode = value; }
            }

            public string FAMILY
            {
                get { return family; }
                set { family = value; }
            }

            public string SUBCODE
            {
                get { return subCode; }
                set { subCode = value; }
            }

            public string DEALERCODE
            {
                get { return dealerCode; }
                set { dealerCode = value; }
            }

            public string CTEAMLEADER
            {
                get { return cTeamLeader; }
                set { cTeamLeader = value; }
            }

            /// <summary>
            /// The quantity, amount and average are not kept consistent. Setting the quantity to 10
            /// and the amount to 500 leaves NOPSTOCKAVG unchanged rather than making it 50.
            /// </summary>
            public double NOPSTOCKQUANTITY
            {
                get { return nOpStockQuantity; }
                set { nOpStockQuantity = value; }
            }

            public double NOPSTOCKAMOUNT
            {
                get { return nOpStockAmount; }
                set { nOpStockAmount = value; }
            }

            public double NOPSTOCKAVG
            {
                get { return nOpStockAvg; }
                set { nOpStockAvg = value; }
            }

            /// <summary>
            /// The same applies here: a quantity of 100 with a value of 2500 does not produce an
            /// average of 25 unless the caller assigns it to NPREPURCHAVG.
            /// </summary>
            public double NPREPURCHQTY
            {
                get { return nPrePurchQty; }
                set { nPrePurchQty = value; }
            }

            public double NPREPURCHVALUE
            {
                get { return nPrePurchValue; }
                set { nPrePurchValue = value; }
            }

            public double NPREPURCHAVG
            {
                get { return nPrePurchAvg; }
                set { nPrePurchAvg = value; }
            }

            public double NPRESELLQTY
            {
                get { return nPreSellQty; }
                set { nPreSellQty = value; }
            }

            public double NPRESELLVALUE
            {
                get { return nPreSellValue; }
                set { nPreSellValue = value; }
            }

            public double NPRESELLAVG
            {
                get { return nPreSellAvg; }
                set { nPreSellAvg = value; }
            }

            /// <summary>
            /// NOSSTOCKVALUE is not computed as NOSSTOCK times NOSSTOCKAVG. All three fields must
            /// be set separately to agree.
            /// </summary>
            public double NOSSTOCK
            {
                get { return nOsStock; }
                set { nOsStock = value; }
            }

            public double NOSSTOCKAVG
            {
                get { return nOsStockAvg; }
                set { nOsStockAvg = value; }
            }

            public double NOSSTOCKVALUE
            {
                get { return nOsStockValue; }
                set { nOsStockValue = value; }
            }

            /// <summary>
            /// The unrealised, overall and profit/loss figures are separate fields, and
            /// NOVERALLPRLO is not the sum of the others unless the caller makes it so.
            /// </summary>
            public double NUNREALPRLO
            {
                get { return nUnrealPrLo; }
                set { nUnrealPrLo = value; }
            }

            public double NOVERALLPRLO
            {
                get { return nOverallPrLo; }
                set { nOverallPrLo = value; }
            }

            public double NPROFITLOSS
            {
                get { return nProfitLoss; }
                set { nProfitLoss = value; }
            }
        }

        /// <summary>
        /// The class does not override Equals or GetHashCode, so two instances holding the same key
        /// and value compare unequal, because the default comparison is by reference.
        /// </summary>
        public class modKeyValue
        {
            /// <summary>
            /// Both fields start as null and stay null until the matching property is set. Callers
            /// reading Key or Value must allow for that.
            /// </summary>
            private string _key;
            private string _value;

            /// <summary>
            /// The empty public parameterless constructor lets instances be created with new and
            /// then filled through object initializers.
            /// </summary>
            public modKeyValue()
            {
            }

            public string Key
            {
                get { return _key; }
                set { _key = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
        }

        /// <summary>
        /// This holds one security-detail entry. Its property names are lower-case, unlike the
        /// upper-case names in the record above, and lookups by name must match that casing.
        /// </summary>
        public class MRPAPI_secDtls
        {
            private string _isin;
            private string _isinNm;
            private string _seqNo;
            /// <summary>
            /// A new instance starts with a quantity of 0.0, because double fields default to zero;
            /// the other fields start as null strings.
            /// </summary>
            private double _quantity;
            private string _lockInReasonCode;
            private string _lockInReleaseDate;

            public MRPAPI_secDtls()
            {
            }

            public string isin
            {
                get { return _isin; }
                set { _isin = value; }
            }

            public string isinNm
            {
                get { return _isinNm; }
                set { _isinNm = value; }
            }

            /// <summary>
            /// The sequence number is a string, so an ordinal ordering puts "10" before "9". Sort
            /// numerically only after converting the value.
            /// </summary>
            public string seqNo
            {
                get { return _seqNo; }
                set { _seqNo = value; }
            }

            /// <summary>
            /// This accepts any double, including zero, negative or fractional values, with no
            /// check.
            /// </summary>
            public double quantity
            {
                get { return _quantity; }
                set { _quantity = value; }
            }

            public string lockInReasonCode
            {
                get { return _lockInReasonCode; }
                set { _lockInReasonCode = value; }
            }

            /// <summary>
            /// The release date is kept as unparsed text, so it is neither checked as a date nor
            /// converted to a DateTime.
            /// </summary>
            public string lockInReleaseDate
            {
                get { return _lockInReleaseDate; }
                set { _lockInReleaseDate = value; }
            }
        }
    }
}
