/*
 * Holds one record of client, scrip, exchange, trade, profit and loss, delivery and transfer data
 * as a flat set of read-write properties on a class nested in Model. Each property returns its
 * backing field and assigns the incoming value straight to it, with no validation, conversion,
 * rounding or notification, so whatever a caller writes is exactly what a later reader gets. No
 * property is computed from another, so quantities, values, averages and totals stay consistent
 * only if the code that fills the record sets them together.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
        public partial class NotionalProfitLossDerEntity
        {
            /// <summary>
            /// ClientName and the upper-case CLIENTNAME further down read and write different
            /// fields, so setting one leaves the other unchanged; the filling code must set
            /// whichever one its consumer reads.
            /// </summary>
            public string ClientName { get { return clientName; } set { clientName = value; } }
            public string TermCode { get { return termCode; } set { termCode = value; } }
            public string BrCode { get { return brCode; } set { brCode = value; } }
            public string Family { get { return family; } set { family = value; } }
            public string SubCode { get { return subCode; } set { subCode = value; } }
            public string SubFamily { get { return subFamily; } set { subFamily = value; } }
            public string DealerCode { get { return dealerCode; } set { dealerCode = value; } }
            public string TeamLeader { get { return teamLeader; } set { teamLeader = value; } }
            public string IntroCode { get { return introCode; } set { introCode = value; } }
            public string RelationCode { get { return relationCode; } set { relationCode = value; } }
            /// <summary>
            /// ProductCode is an int stored apart from the double NPRODUCTCODE below, and nothing
            /// here copies or converts between the two.
            /// </summary>
            public int ProductCode { get { return productCode; } set { productCode = value; } }
            public int Multiplier { get { return multiplier; } set { multiplier = value; } }
            public string ExchangeName { get { return exchangeName; } set { exchangeName = value; } }
            public string BookType { get { return bookType; } set { bookType = value; } }
            public string BookTypeCode { get { return bookTypeCode; } set { bookTypeCode = value; } }
            public int Settlement { get { return settlement; } set { settlement = value; } }
            /// <summary>
            /// TransactionDate is nullable, so a missing date can be held as null. ExpiryDate and
            /// TRANSFERDATE are plain DateTime and cannot express absence that way.
            /// </summary>
            public DateTime? TransactionDate { get { return transactionDate; } set { transactionDate = value; } }
            public double StrikePrice { get { return strikePrice; } set { strikePrice = value; } }
            public string ScripName { get { return scripName; } set { scripName = value; } }
            public string ScripCode { get { return scripCode; } set { scripCode = value; } }
            public string Optiontype { get { return optionType; } set { optionType = value; } }
            public string InstructionType { get { return instructionType; } set { instructionType = value; } }
            public double BaseUnit { get { return baseUnit; } set { baseUnit = value; } }
            public string UnitOfMeasurement { get { return unitOfMeasurement; } set { unitOfMeasurement = value; } }
            public string UnitOfTrading { get { return unitOfTrading; } set { unitOfTrading = value; } }
            public double TradeablLot { get { return tradeableLot; } set { tradeableLot = value; } }
            /// <summary>
            /// The price and general numerator and denominator pairs are stored exactly as given.
            /// No division happens here, so a zero denominator is accepted and only matters to code
            /// that divides by it.
            /// </summary>
            public double PriceNumerator { get { return priceNumerator; } set { priceNumerator = value; } }
            public double PriceDenominator { get { return priceDenominator; } set { priceDenominator = value; } }
            public double GeneralNumerator { get { return generalNumerator; } set { generalNumerator = value; } }
            public double GeneralDeNominator { get { return generalDenominator; } set { generalDenominator = value; } }
            public DateTime ExpiryDate { get { return expiryDate; } set { expiryDate = value; } }
            public string Operation { get { return operation; } set { operation = value; } }
            /// <summary>
            /// The purchase, sales and net quantity, value and average members are independent
            /// stored numbers. Setting PurchaseQty and PurchaseValue does not update
            /// PurchaseAverage, and the net members are not worked out from purchase and sales.
            /// </summary>
            public double PurchaseQty { get { return purchaseQty; } set { purchaseQty = value; } }
            public double PurchaseValue { get { return purchaseValue; } set { purchaseValue = value; } }
            public double PurchaseAverage { get { return purchaseAverage; } set { purchaseAverage = value; } }
            public double SalesQty { get { return salesQty; } set { salesQty = value; } }
            public double SalesValue { get { return salesValue; } set { salesValue = value; } }
            public double SalesAverage { get { return salesAverage; } set { salesAverage = value; } }
            public double NetQty { get { return netQty; } set { netQty = value; } }
            public double NetValue { get { return netValue; } set { netValue = value; } }
            public double NetAverage { get { return netAverage; } set { netAverage = value; } }
            /// <summary>
            /// MarketRate, MarketValue and ProfitLoss are likewise plain stored doubles. ProfitLoss
            /// is not recalculated when the rate or the net position changes.
            /// </summary>
            public double MarketRate { get { return marketRate; } set { marketRate = value; } }
            public double MarketValue { get { return marketValue; } set { marketValue = value; } }
            public double ProfitLoss { get { return profitLoss; } set { profitLoss = value; } }
            public int StockExchangeCode { get { return stockExchangeCode; } set { stockExchangeCode = value; } }
            public string ISINCode { get { return isinCode; } set { isinCode = value; } }
            public string LASClient { get { return lasClient; } set { lasClient = value; } }
            public string Mobile { get { return mobile; } set { mobile = value; } }
            public string SendSMS { get { return sendSms; } set { sendSms = value; } }
            public string Indicator { get { return indicator; } set { indicator = value; } }
            /// <summary>
            /// Value exposes a field with a different name. Inside the setter, the keyword value is
            /// the incoming argument, not this property.
            /// </summary>
            public double Value { get { return valueAmount; } set { valueAmount = value; } }
            public string STDNo { get { return stdNo; } set { stdNo = value; } }
            public string Tel1 { get { return tel1; } set { tel1 = value; } }
            public string Tel2 { get { return tel2; } set { tel2 = value; } }
            public string City { get { return city; } set { city = value; } }
            public string State { get { return state; } set { state = value; } }
            /// <summary>
            /// DelQty is nullable while DelValue is not, so a record can carry a delivery value
            /// with no delivery quantity. Readers of DelQty must handle null.
            /// </summary>
            public double? DelQty { get { return delQty; } set { delQty = value; } }
            public double DelValue { get { return delValue; } set { delValue = value; } }
            public string BuySell { get { return buySell; } set { buySell = value; } }
            /// <summary>
            /// PInward and POutward are non-nullable, while DInward, TotalInward, DOutward,
            /// TotalOutward and Mismatch are nullable. The totals are not summed from their parts
            /// here, and Mismatch is not derived from them, so each must be set on its own.
            /// </summary>
            public double PInward { get { return pInward; } set { pInward = value; } }
            public double? DInward { get { return dInward; } set { dInward = value; } }
            public double? TotalInward { get { return totalInward; } set { totalInward = value; } }
            public double POutward { get { return pOutward; } set { pOutward = value; } }
            public double? DOutward { get { return dOutward; } set { dOutward = value; } }
            public double? TotalOutward { get { return totalOutward; } set { totalOutward = value; } }
            public double? Mismatch { get { return mismatch; } set { mismatch = value; } }
            public string PowerofAttorny { get { return powerOfAttorney; } set { powerOfAttorney = value; } }
            public string SMSMessage { get { return smsMessage; } set { smsMessage = value; } }
            /// <summary>
            /// ActInward and ActOutward are further stored figures with no link in this code to the
            /// inward and outward members above.
            /// </summary>
            public double ActInward { get { return actInward; } set { actInward = value; } }
            public double ActOutward { get { return actOutward; } set { actOutward = value; } }
            public bool GridExpand { get { return gridExpand; } set { gridExpand = value; } }
            /// <summary>
            /// The upper-case members from here on form a second naming group. Several repeat
            /// earlier concepts under separate fields, such as ISINCODE beside ISINCode and
            /// BOOKTYPE beside BookType, so the two groups are not kept in step.
            /// </summary>
            public string OOWNCODE { get { return ownCode; } set { ownCode = value; } }
            public string DEMAT { get { return demat; } set { demat = value; } }
            public string EXCHCODE { get { return exchCode; } set { exchCode = value; } }
            public string EGROUP { get { return eGroup; } set { eGroup = value; } }
            public DateTime TRANSFERDATE { get { return transferDate; } set { transferDate = value; } }
            public int VALLAN { get { return vallan; } set { vallan = value; } }
            public string COMPCODE { get { return compCode; } set { compCode = value; } }
            public string SHORTSCRIP { get { return shortScrip; } set { shortScrip = value; } }
            public string CLIENTNAME { get { return clientNameUpper; } set { clientNameUpper = value; } }
            public string ISINCODE { get { return isinCodeUpper; } set { isinCodeUpper = value; } }
            public string DIRCLINT { get { return dirClient; } set { dirClient = value; } }
            public string DIRNAME { get { return dirName; } set { dirName = value; } }
            public double RECQTY { get { return recQty; } set { recQty = value; } }
            public double GIVQTY { get { return givQty; } set { givQty = value; } }
            /// <summary>
            /// SERIAL and NEWTRANSACTION are long, giving a wider range than int members such as
            /// VALLAN, TRFVALLAN and NORIGINATEDFROM.
            /// </summary>
            public long SERIAL { get { return serial; } set { serial = value; } }
            public string GIVDEPOSITORY { get { return givDepository; } set { givDepository = value; } }
            public string RECDEPOSITORY { get { return recDepository; } set { recDepository = value; } }
            public string DPCODE { get { return dpCode; } set { dpCode = value; } }
            public string DPID { get { return dpId; } set { dpId = value; } }
            public string TRANSFERFLAG { get { return transferFlag; } set { transferFlag = value; } }
            public string TRFEGROUP { get { return trfEGroup; } set { trfEGroup = value; } }
            public int TRFVALLAN { get { return trfVallan; } set { trfVallan = value; } }
            public string POOLTOPOOL { get { return poolToPool; } set { poolToPool = value; } }
            public long NEWTRANSACTION { get { return newTransaction; } set { newTransaction = value; } }
            public int NORIGINATEDFROM { get { return nOriginatedFrom; } set { nOriginatedFrom = value; } }
            public string BOOKTYPE { get { return bookTypeUpper; } set { bookTypeUpper = value; } }
            /// <summary>
            /// CCLIENTNAME, CSCRIPCODE, CSCRIPNAME and CBOOKTYPECODE are yet more separate fields
            /// next to ClientName, ScripCode, ScripName and BookTypeCode. A value meant for both
            /// must be written to both.
            /// </summary>
            public string CCLIENTNAME { get { return cClientName; } set { cClientName = value; } }
            public string CSCRIPCODE { get { return cScripCode; } set { cScripCode = value; } }
            public string CSCRIPNAME { get { return cScripName; } set { cScripName = value; } }
            public string CBOOKTYPECODE { get { return cBookTypeCode; } set { cBookTypeCode = value; } }
            public string CNDEL { get { return cnDel; } set { cnDel = value; } }
            /// <summary>
            /// NPRODUCTCODE and the NPURCH and NSALES quantity and value members are doubles kept
            /// apart from ProductCode, PurchaseQty, PurchaseValue, SalesQty and SalesValue. Writing
            /// one group does not change the other.
            /// </summary>
            public double NPRODUCTCODE { get { return nProductCode; } set { nProductCode = value; } }
            public double NPURCHQTY { get { return nPurchQty; } set { nPurchQty = value; } }
            public double NPURCHVALUE { get { return nPurchValue; } set { nPurchValue = value; } }
            public double NSALESQTY { get { return nSalesQty; } set { nSalesQty = value; } }
            public double NSALESVALUE { get { return nSalesValue; } set { nSalesValue = value; } }
        }
    }
}
