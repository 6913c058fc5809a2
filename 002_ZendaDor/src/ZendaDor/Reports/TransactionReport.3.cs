using DevExpress.XtraReports.UI;
using TelteZa;
using System;

namespace ZendaDor.Reports
{
    public partial class TransactionReport : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Data row bound to the transaction report. It has no constructor and no logic; every
        /// property is a plain settable value, so strings start as null and numbers start at zero
        /// until the loader fills them.
        /// </summary>
        public class TransactionEntity
        {
            public String TradingMemberCode { get; set; }

            public String CtclTerminalID { get; set; }

            public String CtclOrderNumber { get; set; }

            /// <summary>
            /// Stored as double rather than an integer or decimal, so totals of quantities and
            /// amounts can carry binary rounding error.
            /// </summary>
            public double Quantity { get; set; }

            public double NetRate { get; set; }

            public double Amount { get; set; }

            public String STerminal { get; set; }

            /// <summary>
            /// Plain string with no check on its value. Nothing here ties it to which of the
            /// B-prefixed or S-prefixed quantity, rate and amount fields hold data.
            /// </summary>
            public String BuySell { get; set; }

            public double BQuantity { get; set; }

            public double BNetRate { get; set; }

            public double BAmount { get; set; }

            public double SQuantity { get; set; }

            public double SNetRate { get; set; }

            public double SAmount { get; set; }

            public double PSTotal { get; set; }

            public double INCLUDESERVICETAX { get; set; }

            public double NINCLUDECESS { get; set; }

            public double NINCLUDETURNOVERTAX { get; set; }

            public double NINCLUDESTAMPCHARGES { get; set; }

            public double NINCLUDESTTAMOUNT { get; set; }

            public String Cregioncode { get; set; }

            public String Cregionname { get; set; }

            public String Czonalcode { get; set; }

            public String Czonalname { get; set; }

            public String Cbranchname { get; set; }

            public String Cfamilyname { get; set; }

            public String Csubfamilyname { get; set; }

            public String Cdealername { get; set; }

            public String Cteamleadername { get; set; }

            public String Cintroducername { get; set; }

            public String Crelationshipname { get; set; }

            public String Cnationalheadcode { get; set; }

            public String Cnationalheadname { get; set; }

            public String Cregionalheadcode { get; set; }

            public String Cregionalheadname { get; set; }

            public String Cregionalmanagercode { get; set; }

            public String Cregionalmanagername { get; set; }

            public String Careamanagercode { get; set; }

            public String Careamanagername { get; set; }

            public String Cbranchmanagercode { get; set; }

            public String Cbranchmanagername { get; set; }

            public String Cclusterheadcode { get; set; }

            public String Cclusterheadname { get; set; }

            public String Cteammanagercode { get; set; }

            public String Cteammanagername { get; set; }

            /// <summary>
            /// Lot counts are also doubles. NetLot is set independently and is not computed from
            /// BuyLot and SellLot in this class.
            /// </summary>
            public double nlot { get; set; }

            public double BuyLot { get; set; }

            public double SellLot { get; set; }

            public double NetLot { get; set; }           
        }
    }
}
