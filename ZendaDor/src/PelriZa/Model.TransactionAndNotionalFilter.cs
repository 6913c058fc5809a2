/*
 * Holds a transaction record and the settings of a report filter as plain, changeable objects.
 * TransactionEntity's properties read and write backing fields directly, with no checks,
 * conversion or computed values. NotionalPrfLossFilterCriteria keeps its settings in private
 * fields and exposes many of them through the same kind of pass-through properties, plus one
 * public field. Nothing is filled in at construction, so each value keeps its type default until a
 * caller assigns it. Keeping related values consistent with each other is left entirely to whoever
 * fills the objects.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
        public partial class TransactionEntity
        {
            /// <summary>
            /// Code and identifier properties are strings stored as given, so null and empty values
            /// pass through unchanged and no format is enforced.
            /// </summary>
            public string TradingMemberCode { get { return tradingMemberCode; } set { tradingMemberCode = value; } }
            public string CtclTerminalID { get { return ctclTerminalId; } set { ctclTerminalId = value; } }
            public string CtclOrderNumber { get { return ctclOrderNumber; } set { ctclOrderNumber = value; } }
            /// <summary>
            /// Quantity, NetRate and Amount are independent doubles, so setting one never updates
            /// another. For example, Quantity = 5 and NetRate = 100 still leave Amount at whatever
            /// it held before, which is 0 on a new object.
            /// </summary>
            public double Quantity { get { return quantity; } set { quantity = value; } }
            public double NetRate { get { return netRate; } set { netRate = value; } }
            public double Amount { get { return amount; } set { amount = value; } }
            public string STerminal { get { return sTerminal; } set { sTerminal = value; } }
            /// <summary>
            /// BuySell is free text. The entity does not check it against the buy-side (B…) and
            /// sell-side (S…) figures below, which are set separately.
            /// </summary>
            public string BuySell { get { return buySell; } set { buySell = value; } }
            /// <summary>
            /// The buy-side triple BQuantity, BNetRate and BAmount and the sell-side triple after
            /// it are stored separately from the combined Quantity, NetRate and Amount. No property
            /// here derives one group from the other.
            /// </summary>
            public double BQuantity { get { return bQuantity; } set { bQuantity = value; } }
            public double BNetRate { get { return bNetRate; } set { bNetRate = value; } }
            public double BAmount { get { return bAmount; } set { bAmount = value; } }
            public double SQuantity { get { return sQuantity; } set { sQuantity = value; } }
            public double SNetRate { get { return sNetRate; } set { sNetRate = value; } }
            public double SAmount { get { return sAmount; } set { sAmount = value; } }
            /// <summary>
            /// PSTotal and the INCLUDE… amounts that follow are stored as given and never summed or
            /// checked inside this class.
            /// </summary>
            public double PSTotal { get { return pSTotal; } set { pSTotal = value; } }
            public double INCLUDESERVICETAX { get { return includeServiceTax; } set { includeServiceTax = value; } }
            public double NINCLUDECESS { get { return nIncludeCess; } set { nIncludeCess = value; } }
            public double NINCLUDETURNOVERTAX { get { return nIncludeTurnoverTax; } set { nIncludeTurnoverTax = value; } }
            public double NINCLUDESTAMPCHARGES { get { return nIncludeStampCharges; } set { nIncludeStampCharges = value; } }
            public double NINCLUDESTTAMOUNT { get { return nIncludeSttAmount; } set { nIncludeSttAmount = value; } }
            /// <summary>
            /// The region, zone, branch, family, dealer and other hierarchy values from here on are
            /// paired code and name strings. Each pair is set independently, so a code can be
            /// updated without its name.
            /// </summary>
            public string Cregioncode { get { return cRegionCode; } set { cRegionCode = value; } }
            public string Cregionname { get { return cRegionName; } set { cRegionName = value; } }
            public string Czonalcode { get { return cZonalCode; } set { cZonalCode = value; } }
            public string Czonalname { get { return cZonalName; } set { cZonalName = value; } }
            public string Cbranchname { get { return cBranchName; } set { cBranchName = value; } }
            public string Cfamilyname { get { return cFamilyName; } set { cFamilyName = value; } }
            public string Csubfamilyname { get { return cSubFamilyName; } set { cSubFamilyName = value; } }
            public string Cdealername { get { return cDealerName; } set { cDealerName = value; } }
            public string Cteamleadername { get { return cTeamLeaderName; } set { cTeamLeaderName = value; } }
            public string Cintroducername { get { return cIntroducerName; } set { cIntroducerName = value; } }
            public string Crelationshipname { get { return cRelationshipName; } set { cRelationshipName = value; } }
            public string Cnationalheadcode { get { return cNationalHeadCode; } set { cNationalHeadCode = value; } }
            public string Cnationalheadname { get { return cNationalHeadName; } set { cNationalHeadName = value; } }
            public string Cregionalheadcode { get { return cRegionalHeadCode; } set { cRegionalHeadCode = value; } }
            public string Cregionalheadname { get { return cRegionalHeadName; } set { cRegionalHeadName = value; } }
            public string Cregionalmanagercode { get { return cRegionalManagerCode; } set { cRegionalManagerCode = value; } }
            public string Cregionalmanagername { get { return cRegionalManagerName; } set { cRegionalManagerName = value; } }
            public string Careamanagercode { get { return cAreaManagerCode; } set { cAreaManagerCode = value; } }
            public string Careamanagername { get { return cAreaManagerName; } set { cAreaManagerName = value; } }
            public string Cbranchmanagercode { get { return cBranchManagerCode; } set { cBranchManagerCode = value; } }
            public string Cbranchmanagername { get { return cBranchManagerName; } set { cBranchManagerName = value; } }
            public string Cclusterheadcode { get { return cClusterHeadCode; } set { cClusterHeadCode = value; } }
            public string Cclusterheadname { get { return cClusterHeadName; } set { cClusterHeadName = value; } }
            public string Cteammanagercode { get { return cTeamManagerCode; } set { cTeamManagerCode = value; } }
            public string Cteammanagername { get { return cTeamManagerName; } set { cTeamManagerName = value; } }
            /// <summary>
            /// The lowercase property nlot reads and writes the backing field nLotValue. Callers
            /// must use the name nlot exactly, because C# property names are case-sensitive.
            /// </summary>
            public double nlot { get { return nLotValue; } set { nLotValue = value; } }
            /// <summary>
            /// BuyLot, SellLot and NetLot are separate stored doubles. NetLot is not computed from
            /// the other two, so assigning BuyLot = 3 and SellLot = 1 leaves NetLot unchanged.
            /// </summary>
            public double BuyLot { get { return buyLot; } set { buyLot = value; } }
            public double SellLot { get { return sellLot; } set { sellLot = value; } }
            public double NetLot { get { return netLot; } set { netLot = value; } }
        }

        /// <summary>
        /// Notional PNL report
        /// </summary>
        public partial class NotionalPrfLossFilterCriteria
        {
            /// <summary>
            /// CScripcode is a public field rather than a property, so it is read and written
            /// directly and, like the rest, starts as null.
            /// </summary>
            public string CScripcode;
            /// <summary>
            /// The private settings below start at their type defaults: null for strings, 0 for
            /// ints, false for bools and DateTime.MinValue for dates.
            /// </summary>
            private string reportFoString;
            private string preFinancialYear;
            /// <summary>
            /// These selection and flag settings are ints rather than bools. The meaning of each
            /// value is defined by the code that reads them, not by this class.
            /// </summary>
            private int entireAccounts;
            private int entireAlphabeticalSelect;
            private int entireRange;
            private string startCode;
            private string endCode;
            private string fileLocation;
            private string optionParam;
            private int osDetail;
            private int printBouncedContract;
            private int onlyFailures;
            private string digitalFilter;
            private bool hidePageNo;
            private bool stockExchange;
            private string buySell;
            private int tnProductCode;
            private int tnOnlyFailure2;
            private int tnPrintBouncedContract;
            private int pageSkipPerClient;
            private string sortingBy;
            /// <summary>
            /// TransactionDate and EndDate are independent values. Nothing here requires EndDate to
            /// fall on or after TransactionDate.
            /// </summary>
            private DateTime transactionDate;
            private DateTime endDate;
            private string oOwnCode;
            private string fibsAcct;
            private string cashString;
            private string foString;
            private string digitalCashString;
            private string digitalFoString;
            private string reservedText1;
            private string reservedText2;
            private string billFilterString;
            private string crCashString;
            private string foCString;
            private string drCashString;
            private string foDString;
            private int clientListAngleSelection;
            private int notationalAngleSelection;
            private string operatorCriteria;
            private string reportType;
            private int noOfCopies;
            private string fileName;
            private string formType;
            private int reservedNumber4;
            private string nodelstring;
            private string physicalstring;
            private string dematstring;
            private string reservedText15;
            private string reservedText16;
            private string endClientCode;
            private string reservedText18;
            private string endClientName;
            private string clientFilter;
            private string exchangeBookType;
            private int mergedContract;
            private int reservedNumber6;
            private bool includeBf;
            /// <summary>
            /// Like every other field, the date settings from here down are not set by the
            /// constructor and stay at DateTime.MinValue until assigned.
            /// </summary>
            private DateTime reservedDate1;
            private bool pickLtp;
            private bool productBreakup;
            private int clientSelection;
            private DateTime finEndDate;
            private string optionType;
            private bool isDashBoard;

            /// <summary>
            /// The empty constructor leaves every field at its default, so callers must assign each
            /// setting the report relies on.
            /// </summary>
            public NotionalPrfLossFilterCriteria()
            { }


            /// <summary>
            /// This lowercase property reads and writes reportFoString, and preFinancialyear below
            /// reads and writes preFinancialYear. Note the casing: the property names differ from
            /// their fields only in case.
            /// </summary>
            public string reportfostring { get { return reportFoString; } set { reportFoString = value; } }
            public string preFinancialyear { get { return preFinancialYear; } set { preFinancialYear = value; } }
            /// <summary>
            /// These int properties pass values straight through, so negative or out-of-range
            /// numbers are stored without complaint.
            /// </summary>
            public int EntireAccounts { get { return entireAccounts; } set { entireAccounts = value; } }
            public int EntireAlphabeticalSelect { get { return entireAlphabeticalSelect; } set { entireAlphabeticalSelect = value; } }
            public int EntireRange { get { return entireRange; } set { entireRange = value; } }
            /// <summary>
            /// StartCode and EndCode are stored without comparison, so an empty, null or reversed
            /// range is kept exactly as given.
            /// </summary>
            public string StartCode { get { return startCode; } set { startCode = value; } }
            public string EndCode { get { return endCode; } set { endCode = value; } }
            public string FileLocation { get { return fileLocation; } set { fileLocation = value; } }
            public string OptionParam { get { return optionParam; } set { optionParam = value; } }
            /// <summary>
            /// OSDetail and PrintbouncedContract store their ints unchanged. PrintbouncedContract
            /// uses a lowercase b, unlike its field printBouncedContract.
            /// </summary>
            public int OSDetail { get { return osDetail; } set { osDetail = value; } }
            public int PrintbouncedContract { get { return printBouncedContract; } set { printBouncedContract = value; } }
            public int OnlyFailures { get { return onlyFailures; } set { onlyFailures = value; } }
            public string DigitalFilter { get { return digitalFilter; } set { digitalFilter = value; } }
            public bool HidePageNo { get { return hidePageNo; } set { hidePageNo = value; } }
            /// <summary>
            /// StockExchange is a bool here, while ExchangeBookType in the field list is a string.
            /// The two are kept separately and never reconciled.
            /// </summary>
            public bool StockExchange { get { return stockExchange; } set { stockExchange = value; } }
            public string BuySell { get { return buySell; } set { buySell = value; } }
            /// <summary>
            /// The tn… properties map to fields of slightly different spelling: tnProductcode to
            /// tnProductCode, tnOnlyFailure to tnOnlyFailure2 and tnPrintbouncedContract to
            /// tnPrintBouncedContract. Any rename must keep each pair matched.
            /// </summary>
            public int tnProductcode { get { return tnProductCode; } set { tnProductCode = value; } }
            /// <summary>
            /// tnOnlyFailure stores its value in tnOnlyFailure2, which is a different field from
            /// the one behind OnlyFailures. Setting one does not affect the other.
            /// </summary>
            public int tnOnlyFailure { get { return tnOnlyFailure2; } set { tnOnlyFailure2 = value; } }
            public int tnPrintbouncedContract { get { return tnPrintBouncedContract; } set { tnPrintBouncedContract = value; } }
            public int PageSkipPerClient { get { return pageSkipPerClient; } set { pageSkipPerClient = value; } }
            public string SortingBy { get { return sortingBy; } set { sortingBy = value; } }
            /// <summary>
            /// Both date properties pass DateTime values through unchanged, with no adjustment of
            /// time of day or kind.
            /// </summary>
            public DateTime TransactionDate { get { return transactionDate; } set { transactionDate = value; } }
            public DateTime EndDate { get { return endDate; } set { endDate = value; } }
            /// <summary>
            /// OOWNCODE and FIBSACCT expose oOwnCode and fibsAcct under all-capital names. Their
            /// values are stored exactly as given.
            /// </summary>
            public string OOWNCODE { get { return oOwnCode; } set { oOwnCode = value; } }
            public string FIBSACCT { get { return fibsAcct; } set { fibsAcct = value; } }
            /// <summary>
            /// The cash and digital filter strings are four separate fields. Setting CashString
            /// does not change DigitalCashString, and FoString does not change DigitalFoString.
            /// </summary>
            public string CashString { get { return cashString; } set { cashString = value; } }
            public string FoString { get { return foString; } set { foString = value; } }
            public string DigitalCashString { get { return digitalCashString; } set { digitalCashString = value; } }
            public string DigitalFoString { get { return digitalFoString; } set { digitalFoString = value; } }
        }
    }
}
