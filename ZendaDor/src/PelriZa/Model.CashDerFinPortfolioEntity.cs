/*
 * Holds one flat record of values on a class nested inside the partial Model class, with no
 * behaviour of its own. Each public property reads and writes exactly one private field, with no
 * validation, conversion or side effects, so meaning and consistency are left to whatever code
 * fills or reads the object. No call order is required. An unset string reads null, a number zero,
 * a non-nullable DateTime its default value, and every DateTime? field and OptOption reads null.
 */
using PelriZa;
using System;


namespace PelriZa
{
    public partial class Model
    {
        public partial class CashDerFinPortfolioSC
        {
            /// <summary>
            /// The backing fields sit in four blank-line-separated groups. This first group holds
            /// account strings and two doubles, exposed through AcctCode, AcctName, Narration,
            /// DrCrAmt and FinalAmt.
            /// </summary>
            private string acctCode;
            private string acctName;
            private string narration;
            private double drCrAmount;
            private double finalAmount;

            /// <summary>
            /// This second group is exposed through upper-case property names. accountLabel is a
            /// separate field from acctName, so the two can hold different values.
            /// </summary>
            private string accountLabel;
            private string clientCode;
            private string sectorName;
            private double netStockBookValue;
            private double sectorPercent;
            private int rowIndicator;
            private string branchCode;

            /// <summary>
            /// This third group mixes strings, ints, doubles and a non-nullable DateTime.
            /// openingStock and quantity are int while the related rates and amounts are double, so
            /// any arithmetic across them promotes to double.
            /// </summary>
            private string scripCode;
            private string scripName;
            private int openingStock;
            private double marketRate;
            private double securityAmount;
            private double netAmount;
            private DateTime transactionDate;
            private string dpId;
            private string dpCode;
            private int quantity;
            private double rate;
            private double amount;

            /// <summary>
            /// This last group is exposed through tc-prefixed and mixed-case properties. It
            /// combines strings, an int, a bool, five nullable dates and a nullable int.
            /// </summary>
            private int angleSelection;
            private string backendFlag;
            private string mainFilter;
            private string subFilter;
            private string clientFilter;
            private string libraryName;
            private string startClientCode;
            private string endClientCode;
            private string startClientName;
            private string endClientName;
            private bool isDashboard;
            /// <summary>
            /// These dates are nullable, so "not set" stays distinguishable from a real value.
            /// transactionDate in the group above is not nullable and cannot make that distinction.
            /// </summary>
            private DateTime? startDate;
            private DateTime? endDate;
            private DateTime? poaDate;
            private DateTime? markDate;
            private DateTime? finDate;
            private string ownerCode;
            private int? optionValue;

            /// <summary>
            /// Properties follow field order. Each one only forwards to its field, so renaming a
            /// property changes the public surface but not the stored data.
            /// </summary>
            public string AcctCode
            {
                get { return acctCode; }
                set { acctCode = value; }
            }

            public string AcctName
            {
                get { return acctName; }
                set { acctName = value; }
            }

            public string Narration
            {
                get { return narration; }
                set { narration = value; }
            }

            public double DrCrAmt
            {
                get { return drCrAmount; }
                set { drCrAmount = value; }
            }

            public double FinalAmt
            {
                get { return finalAmount; }
                set { finalAmount = value; }
            }

            /// <summary>
            /// accName differs from AcctName only in case and is backed by accountLabel, not
            /// acctName. Setting one never changes the other.
            /// </summary>
            public string accName
            {
                get { return accountLabel; }
                set { accountLabel = value; }
            }

            public string CCLIENTCODE
            {
                get { return clientCode; }
                set { clientCode = value; }
            }

            public string CSECTORNAME
            {
                get { return sectorName; }
                set { sectorName = value; }
            }

            public double NNETSTOCKBVALUE
            {
                get { return netStockBookValue; }
                set { netStockBookValue = value; }
            }

            public double NSECTORPER
            {
                get { return sectorPercent; }
                set { sectorPercent = value; }
            }

            /// <summary>
            /// Stored as a plain int with no range check, so any value, including negatives, is
            /// kept as given.
            /// </summary>
            public int CROWINDICATOR
            {
                get { return rowIndicator; }
                set { rowIndicator = value; }
            }

            public string BRCODE
            {
                get { return branchCode; }
                set { branchCode = value; }
            }

            /// <summary>
            /// The properties from here to nAmount are written on one or two lines but behave
            /// exactly like the expanded ones above.
            /// </summary>
            public string cScripcode
            { get { return scripCode; } set { scripCode = value; } }

            public string cScripname { get { return scripName; } set { scripName = value; } }

            public int nOpeningstock { get { return openingStock; } set { openingStock = value; } }

            public double nMarketrate { get { return marketRate; } set { marketRate = value; } }

            public double nSecamount { get { return securityAmount; } set { securityAmount = value; } }

            /// <summary>
            /// NAMOUNT and nAmount differ only in case and map to separate fields, netAmount and
            /// amount.
            /// </summary>
            public double NAMOUNT { get { return netAmount; } set { netAmount = value; } }

            /// <summary>
            /// Not nullable, so an unassigned value reads as DateTime.MinValue rather than null.
            /// </summary>
            public DateTime dTransactiondate { get { return transactionDate; } set { transactionDate = value; } }

            public string cDpid { get { return dpId; } set { dpId = value; } }

            public string cDpcode { get { return dpCode; } set { dpCode = value; } }

            public int nQuantity { get { return quantity; } set { quantity = value; } }

            public double nRate { get { return rate; } set { rate = value; } }

            public double nAmount { get { return amount; } set { amount = value; } }


            /// <summary>
            /// The setter accepts any int. No set of allowed values is enforced here.
            /// </summary>
            public int tnAngleselection
            {
                get { return angleSelection; }
                set { angleSelection = value; }
            }

            public string tcBackend
            {
                get { return backendFlag; }
                set { backendFlag = value; }
            }

            public string tcMainstring
            {
                get { return mainFilter; }
                set { mainFilter = value; }
            }

            public string tcSubstring
            {
                get { return subFilter; }
                set { subFilter = value; }
            }

            public string tcClientfilter
            {
                get { return clientFilter; }
                set { clientFilter = value; }
            }

            /// <summary>
            /// Holds a string only. Nothing in this class loads or uses the library named by it.
            /// </summary>
            public string LDClassLib
            {
                get { return libraryName; }
                set { libraryName = value; }
            }

            public string tcStartclientcode
            {
                get { return startClientCode; }
                set { startClientCode = value; }
            }

            public string tcEndclientcode
            {
                get { return endClientCode; }
                set { endClientCode = value; }
            }

            public string tcStartclientname
            {
                get { return startClientName; }
                set { startClientName = value; }
            }

            public string tcEndclientname
            {
                get { return endClientName; }
                set { endClientName = value; }
            }
            /// <summary>
            /// Defaults to false until set.
            /// </summary>
            public bool IsDashBoard
            {
                get { return isDashboard; }
                set { isDashboard = value; }
            }
            /// <summary>
            /// Startdt and Enddt are independent. Nothing checks that Startdt is not after Enddt,
            /// and either may be null.
            /// </summary>
            public DateTime? Startdt
            {
                get { return startDate; }
                set { startDate = value; }
            }

            public DateTime? Enddt
            {
                get { return endDate; }
                set { endDate = value; }
            }

            public DateTime? Poadate
            {
                get { return poaDate; }
                set { poaDate = value; }
            }

            public DateTime? Mrkdate
            {
                get { return markDate; }
                set { markDate = value; }
            }

            public DateTime? Findate
            {
                get { return finDate; }
                set { finDate = value; }
            }

            /// <summary>
            /// OOWNCODE is a string like the other code fields and has no link to CCLIENTCODE or
            /// BRCODE in this class.
            /// </summary>
            public string OOWNCODE
            {
                get { return ownerCode; }
                set { ownerCode = value; }
            }

            /// <summary>
            /// Nullable int, so a caller can tell "no option given" (null) from an explicit 0.
            /// </summary>
            public int? OptOption
            {
                get { return optionValue; }
                set { optionValue = value; }
            }
        }
    }
}
