using System;

namespace PelriZa
{
    public partial class Model
    {
        /// <summary>
        /// The members of a bill line that the client bill reports read besides the stored ones.
        /// </summary>
        public partial class GetClientBill
        {
            public string ACCCODE { get; set; }
            public string ACCNAME { get; set; }
            public string BROKERCODE { get; set; }
            public string NACCTCD { get; set; }
            public string Recordtype { get; set; }
            public string PRODUCT_TYPE { get; set; }
            public string SETT_NO { get; set; }
            public string SCHEME { get; set; }
            public Nullable<double> DEBIT { get; set; }
            public Nullable<double> CREDIT { get; set; }
            public double NCLIENTBALANCE { get; set; }
            public double NCLIENTWITHHOLDANBALANCE { get; set; }
            /// <summary>The broker code (segment), DP id and client id of the account the line belongs to.</summary>
            public string FieldBrokerName { get; set; }
            public string FieldDPID { get; set; }
            public string FieldClientId { get; set; }

            /// <summary>
            /// What the line moves in the client's ledger: the sell (CR) amount less the buy (DR)
            /// amount, a missing side counting as zero.
            /// </summary>
            public double ClientLedgerAmount
            {
                get { return (NCRAMOUNT ?? 0) - (NDRAMOUNT ?? 0); }
            }
        }

        /// <summary>
        /// The account columns of the client bill export.
        /// </summary>
        public partial class getClientlisttable
        {
            public string ACCCODE { get; set; }
            public string ACCNAME { get; set; }
            public string ACCNO { get; set; }
            public string ADDR1 { get; set; }
            public string ADDR2 { get; set; }
            public string ADDR3 { get; set; }
            public string BROKERCODE { get; set; }
            public string CITY { get; set; }
            public string EMAIL { get; set; }
            public string FAX { get; set; }
            public string FIRMNAME { get; set; }
            public string MOBILE { get; set; }
            public string PAN { get; set; }
            public string TEL { get; set; }
            public string VALUTATYPE { get; set; }
            public string ValutaDesc { get; set; }
        }

        /// <summary>
        /// The segment and the account type code an exchange registration applies to.
        /// </summary>
        public partial class GetSebiRegJurisdiction
        {
            public string Segment { get; set; }
            public int NADDACCTYPCD { get; set; }
        }
    }
}
