/*
 * Defines two data holders with no logic of their own: filter and report options for a notional
 * profit and loss seat summary, and one row of cumulative cash-segment purchase, sales and net
 * figures keyed by code fields. Every property is a plain getter and setter, so nothing is
 * validated, trimmed or derived on assignment. Several filter properties store into generically
 * named reserved fields, so each such field and its property are two views of one value. The row
 * class keeps purchase, sales and net figures side by side without linking them.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
        #region NotionalProfitAndLossSeatSummary


        public partial class NotionalPrfLossFilterCriteria
        {
            /// <summary>
            /// Reads and writes reservedText1 directly. Any other code that assigns reservedText1
            /// changes ScripWiseCashString too. The same sharing holds for every reserved-named
            /// field used below.
            /// </summary>
            public string ScripWiseCashString { get { return reservedText1; } set { reservedText1 = value; } }
            public string ScripWiseFoString { get { return reservedText2; } set { reservedText2 = value; } }
            public string BillFilterString { get { return billFilterString; } set { billFilterString = value; } }

            public string CrCashString { get { return crCashString; } set { crCashString = value; } }
            public string FoCString { get { return foCString; } set { foCString = value; } }
            public string DrCashString { get { return drCashString; } set { drCashString = value; } }
            public string FoDString { get { return foDString; } set { foDString = value; } }

            /// <summary>
            /// Both selections are plain ints with no range check. Any value, including negatives,
            /// is stored as given, and an unset selection reads as 0.
            /// </summary>
            public int ClientListAngleSelection { get { return clientListAngleSelection; } set { clientListAngleSelection = value; } }
            public int NotationalAngleSelection { get { return notationalAngleSelection; } set { notationalAngleSelection = value; } }

            public string OperatorCriteria { get { return operatorCriteria; } set { operatorCriteria = value; } }
            public string ReportType { get { return reportType; } set { reportType = value; } }
            /// <summary>
            /// NoOfCopies accepts zero or negative counts unchecked. An unset value reads as 0.
            /// </summary>
            public int NoOfCopies { get { return noOfCopies; } set { noOfCopies = value; } }
            public string FileName { get { return fileName; } set { fileName = value; } }
            public string FormType { get { return formType; } set { formType = value; } }

            /// <summary>
            /// The exchange code lives in reservedNumber4, so it reads as 0 until assigned.
            /// </summary>
            public int StockExchangeCode { get { return reservedNumber4; } set { reservedNumber4 = value; } }

            public string Nodelstring { get { return nodelstring; } set { nodelstring = value; } }
            public string Physicalstring { get { return physicalstring; } set { physicalstring = value; } }
            public string Dematstring { get { return dematstring; } set { dematstring = value; } }
            public string Settlementstring { get { return reservedText15; } set { reservedText15 = value; } }

            /// <summary>
            /// The start bounds use reserved fields (reservedText16, reservedText18), while the end
            /// bounds use endClientCode and endClientName. Neither pair is compared, so a start
            /// that sorts after its end is stored as is.
            /// </summary>
            public string tcStartclientcode { get { return reservedText16; } set { reservedText16 = value; } }
            public string tcEndclientcode { get { return endClientCode; } set { endClientCode = value; } }
            public string tcStartclientname { get { return reservedText18; } set { reservedText18 = value; } }
            public string tcEndclientname { get { return endClientName; } set { endClientName = value; } }
            public string tcClientfilter { get { return clientFilter; } set { clientFilter = value; } }

            public string ExchangeBookType { get { return exchangeBookType; } set { exchangeBookType = value; } }


            public int MergedContract { get { return mergedContract; } set { mergedContract = value; } }

            /// <summary>
            /// ScripWiseBreakUp is an int kept in reservedNumber6 rather than a bool, so values
            /// other than 0 and 1 pass through untouched.
            /// </summary>
            public int ScripWiseBreakUp { get { return reservedNumber6; } set { reservedNumber6 = value; } }


            /// <summary>
            /// Unset flags read as false.
            /// </summary>
            public bool tlIncludebf { get { return includeBf; } set { includeBf = value; } }
            /// <summary>
            /// StartDate is kept in reservedDate1 and reads as DateTime.MinValue until set. It is
            /// not checked against FinEndDate, which likewise defaults to DateTime.MinValue.
            /// </summary>
            public DateTime StartDate { get { return reservedDate1; } set { reservedDate1 = value; } }
            public bool Pickltp { get { return pickLtp; } set { pickLtp = value; } }
            public bool tnProductbreakup { get { return productBreakup; } set { productBreakup = value; } }
            public int ClientSelection { get { return clientSelection; } set { clientSelection = value; } }
            public DateTime FinEndDate { get { return finEndDate; } set { finEndDate = value; } }
            public string OptionType { get { return optionType; } set { optionType = value; } }

            /// <summary>
            /// A plain flag with no side effects when toggled.
            /// </summary>
            public bool IsDashBoard { get { return isDashBoard; } set { isDashBoard = value; } }

        }

        #endregion

        public partial class CashSegmentCumulativeSC
        {
            /// <summary>
            /// Unset fields keep language defaults: null for strings, 0 for numbers and
            /// DateTime.MinValue for both dates. Consumers see these values when a row is only
            /// partly filled.
            /// </summary>
            private string cscriptCode;
            private string cscriptName;
            private string cbranchCode;
            private string cclientCode;
            private string cclientName;
            private string cexchCode;
            private string cbookType;
            private string cbookTypeCode;
            private string cdealerCode;
            private string cfamilyCode;
            private string csubCode;
            private int nsettlement;
            private DateTime dtransactionDate;
            private DateTime expiryDate;
            private string cteamLeaderCode;
            private string cintroducerCode;
            /// <summary>
            /// Quantities are doubles, so fractional amounts are kept exactly as assigned, with no
            /// rounding to whole units.
            /// </summary>
            private double npurchQty;
            private double npurchValue;
            private double nsalesQty;
            private double nsalesValue;
            /// <summary>
            /// The net fields are independent storage, not computed from purchase and sales. For
            /// example, setting NPURCHQTY to 100 and NSALESQTY to 40 still leaves NNETQTY at 0
            /// until it is assigned explicitly.
            /// </summary>
            private double nnetQty;
            private double nnetValue;

            public string CSCRIPCODE { get { return cscriptCode; } set { cscriptCode = value; } }
            public string CSCRIPNAME { get { return cscriptName; } set { cscriptName = value; } }
            public string CBRANCHCODE { get { return cbranchCode; } set { cbranchCode = value; } }
            public string CCLIENTCODE { get { return cclientCode; } set { cclientCode = value; } }
            public string CCLIENTNAME { get { return cclientName; } set { cclientName = value; } }
            public string CEXCHCODE { get { return cexchCode; } set { cexchCode = value; } }
            public string CBOOKTYPE { get { return cbookType; } set { cbookType = value; } }
            public string CBOOKTYPECODE { get { return cbookTypeCode; } set { cbookTypeCode = value; } }
            public string CDEALERCODE { get { return cdealerCode; } set { cdealerCode = value; } }
            public string CFAMILYCODE { get { return cfamilyCode; } set { cfamilyCode = value; } }
            public string CSUBCODE { get { return csubCode; } set { csubCode = value; } }

            /// <summary>
            /// The settlement is held as an int, so any leading zeros in a source value are not
            /// kept.
            /// </summary>
            public int NSETTLEMENT { get { return nsettlement; } set { nsettlement = value; } }

            public DateTime DTRANSACTIONDATE { get { return dtransactionDate; } set { dtransactionDate = value; } }
            public DateTime EXPIRYDATE { get { return expiryDate; } set { expiryDate = value; } }

            public string CTEAMLEADERCODE { get { return cteamLeaderCode; } set { cteamLeaderCode = value; } }
            public string CINTRODUCERCODE { get { return cintroducerCode; } set { cintroducerCode = value; } }

            public double NPURCHQTY { get { return npurchQty; } set { npurchQty = value; } }
            public double NPURCHVALUE { get { return npurchValue; } set { npurchValue = value; } }

            public double NSALESQTY { get { return nsalesQty; } set { nsalesQty = value; } }
            public double NSALESVALUE { get { return nsalesValue; } set { nsalesValue = value; } }

            /// <summary>
            /// Reading NNETQTY or NNETVALUE returns only what was last stored. Changing purchase or
            /// sales figures later does not update them.
            /// </summary>
            public double NNETQTY { get { return nnetQty; } set { nnetQty = value; } }
            public double NNETVALUE { get { return nnetValue; } set { nnetValue = value; } }
        }
    }
}
