/*
 * Declares plain data-holder classes nested in the partial Model class: a client list row, a row
 * of registration, clearing and jurisdiction text used with bills, and a client bill row. They
 * contain only auto-properties and public fields with no logic. Whatever code fills and reads them
 * decides their values, and because the constructors are empty, every member keeps its default
 * until assigned.
 */
using System;
using System.Data.OleDb;
using System.Web;





using System.Linq.Expressions;


using System.Data.SqlClient;



using System.Net.Mail;
namespace PelriZa
{
    public partial class Model
    {
        #region Client

        public partial class getClientlisttable
        {
            public string CINTRODUCERCODE { get; set; }
            public string CRELATIONSHIPCODE { get; set; }

            public string DEALERCODE { get; set; }

            public string TEAMLEADER { get; set; }
            /// <summary>
            /// RECORDNUMBER is an int, so an unset row reads as 0 rather than null.
            /// </summary>
            public int RECORDNUMBER { get; set; }

            /// <summary>
            /// The three mail address members are single strings; nothing here splits or validates
            /// them.
            /// </summary>
            public string TOMailAddress { get; set; }
            public string CCMailAddress { get; set; }
            public string BCCMailAddress { get; set; }
            public string CINTERNALCODE { get; set; }


            /// <summary>
            /// Both Boolean flags default to false when not assigned.
            /// </summary>
            public Boolean StockExchange { get; set; }
            public Boolean NSelect { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string State { get; set; }
            public string CityName { get; set; }
            public string PinCode { get; set; }
            public string Country { get; set; }
            public string PANNumber { get; set; }
            public string ZONE { get; set; }
            public string REGION { get; set; }
            /// <summary>
            /// NHAIRCUT and NVALFACTOR are long, so they hold whole numbers only, unlike the double
            /// rate fields below.
            /// </summary>
            public long NHAIRCUT { get; set; }
            public long NVALFACTOR { get; set; }
            /// <summary>
            /// BOOKDATE is non-nullable and defaults to DateTime.MinValue, whereas dRecordDate and
            /// dEndDate can be null to mean no date.
            /// </summary>
            public DateTime BOOKDATE { get; set; }
            public DateTime? dRecordDate { get; set; }
            public double nPurchaseRate { get; set; }
            public double nCutOffRate { get; set; }
            public string cCutOffTime { get; set; }
            public string cOnlyLedgerBalance { get; set; }
            public double nBlockPercentage { get; set; }
            public DateTime? dEndDate { get; set; }
            public string CTEL1 { get; set; }
            public string CMOBILE { get; set; }
            public string CSCRIPCODE { get; set; }
            public string CSCRIPNAME { get; set; }
            public string CBRANCHCODE { get; set; }

        }
        #endregion

        #region NewWeb Reports 

        public partial class GetSebiRegJurisdiction
        {
            public string CCINNUMBER { get; set; }
            public string CLEARINGNO { get; set; }
            public string CEXCHCODE { get; set; }
            public string CSEBIREGNO { get; set; }
            public string JURIDICATION { get; set; }
            public string CBillnumber { get; set; }
            /// <summary>
            /// CBillDate is a string rather than a DateTime, so its format is whatever the
            /// assigning code writes.
            /// </summary>
            public string CBillDate { get; set; }
            public int NPrintLedgerBalance { get; set; }
            public GetSebiRegJurisdiction()
            {
            }
        }

        public partial class GetClientBill
        {
            public string CCLIENTNAME { get; set; }
            /// <summary>
            /// These underscore-prefixed members are public fields, not properties, so tools that
            /// enumerate only properties will not see them.
            /// </summary>
            public string _CBUYINDICATOR;
            public string _CSELLINDICATOR;
            public double _NPRODUCTCODE;
            public double _NSELLMARKET;
            public double _NBUYMARKET;
            public double _NSELLDELQTY;
            /// <summary>
            /// BuyDeliveryQuantity is also a field even without the underscore prefix.
            /// </summary>
            public double BuyDeliveryQuantity;
            public double _NSPECPROLOSS;
            public string CBRANCHCODE { get; set; }
            public string CEXCH { get; set; }
            public string CBOOKTYPE { get; set; }
            public Int64 NSETTLEMENT { get; set; }
            /// <summary>
            /// DCREDITDATE is nullable, so a bill row may carry no credit date.
            /// </summary>
            public DateTime? DCREDITDATE { get; set; }

            public GetClientBill()
            {
            }
        }
        #endregion

    } 
}
