/*
 * Two nested data classes of the partial class Model hold row values: one is made of double
 * quantities and values plus string codes and names, the other of string codes, a date, double
 * balances and amounts, and the same code and name set. Both are plain get/set property bags with
 * no constructors, methods or checks, so whatever fills them decides every value. Unset doubles
 * read as 0, strings as null, the int as 0 and the DateTime as DateTime.MinValue.
 */
using System;
using System.Security.Cryptography;
using System.Net.Security;

using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Data.SqlClient;
using PelriZa;
using TelteZa;
using System.IO.Compression;

namespace PelriZa
{
    public partial class Model
    {
        public partial class NotionalProfitLossDerEntity
        { 
            /// <summary>
            /// Each double starts at 0, so a value never assigned looks the same as a real zero. No
            /// property is computed from another, so a total such as NRECTOTAL stays whatever it
            /// was set to, even if the quantities it sits beside change.
            /// </summary>
            public double NNETQTY { get; set; }
            public double NNETVALUE { get; set; }
            public double NDELQTY { get; set; }
            public double NDELVALUE { get; set; }
            public double NPHYSICALRECQTY { get; set; }
            public double NNSDLRECQTY { get; set; }
            public double NCDSLRECQTY { get; set; }
            public double NRECTOTAL { get; set; }
            public double NPHYSICALGIVQTY { get; set; }
            public double NNSDLGIVQTY { get; set; }
            public double NCDSLGIVQTY { get; set; }
            public double NPAYTOTAL { get; set; }
            public double NBFQTY { get; set; }
            public double NBFVALUE { get; set; }
            public double NBFAVERAGE { get; set; }
            /// <summary>
            /// The string properties start as null, not as an empty string, so callers that join or
            /// compare them must handle null.
            /// </summary>
            public string CBSESTKCODE { get; set; }
            public string CNSESYMBOL { get; set; }
            public string CROCODE { get; set; }
            public string CRONAME { get; set; }
            public string CZOCODE { get; set; }
            public string CZONAME { get; set; }
            public string CBRANCHNAME { get; set; }
            /// <summary>
            /// Cfamilyname through Cteammanagername have the same names and types as in
            /// tblInterestCalculation, so code that copies between the two classes by property name
            /// matches these exactly.
            /// </summary>
            public string Cfamilyname { get; set; }
            public string Csubfamilyname { get; set; }
            public string Cdealername { get; set; }
            public string Cteamleadername { get; set; }
            public string Cintroducername { get; set; }
            public string Crelationshipname { get; set; }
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
        }

        /// <summary>
        /// This class holds one date's balance, day count and interest figures alongside the codes
        /// and names of the groups a client belongs to, with nothing linking one property to
        /// another.
        /// </summary>
        public class tblInterestCalculation
        { 
            public string CCLIENTCODE { get; set; }
            public string FIBSACCT { get; set; }
            public string BRCODE { get; set; }
            public string FAMILY { get; set; }
            public string SUBFAMILY { get; set; }
            public string SUBCODE { get; set; }
            public string CTERMCODE { get; set; }
            public string DEALERCODE { get; set; }
            public string CINTRODUCERCODE { get; set; }
            public string CTEAMLEADER { get; set; }
            public string CRELATIONSHIPCODE { get; set; }
            /// <summary>
            /// NPRODUCTCODE is the only int here and defaults to 0 when unset.
            /// </summary>
            public int NPRODUCTCODE { get; set; }
            /// <summary>
            /// The unset default is DateTime.MinValue, and the Kind is whatever the assigning code
            /// supplies.
            /// </summary>
            public DateTime DTRANDATE { get; set; }
            public double NDRLEDBALANCE { get; set; }
            public double NCRLEDBALANCE { get; set; }
            /// <summary>
            /// NLEDBALANCE is stored separately and is not derived from NDRLEDBALANCE and
            /// NCRLEDBALANCE, so all three must be set to keep them consistent.
            /// </summary>
            public double NLEDBALANCE { get; set; }
            /// <summary>
            /// The day count is a double, so it can hold fractional values.
            /// </summary>
            public double NNOOFDAYS { get; set; }
            public double NCHARGEINTEREST { get; set; }
            public double NCREDITINTEREST { get; set; }
            /// <summary>
            /// NINTEREST is likewise independent of NCHARGEINTEREST and NCREDITINTEREST.
            /// </summary>
            public double NINTEREST { get; set; }
            public string Cfamilyname { get; set; }
            public string Csubfamilyname { get; set; }
            public string Cdealername { get; set; }
            public string Cteamleadername { get; set; }
            public string Cintroducername { get; set; }
            public string Crelationshipname { get; set; }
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
            /// These five differ only in letter case from CROCODE, CRONAME, CZOCODE, CZONAME and
            /// CBRANCHNAME in the other class, so copying by case-sensitive name does not match
            /// them.
            /// </summary>
            public string Crocode { get; set; }
            public string Croname { get; set; }
            public string Czocode { get; set; }
            public string Czoname { get; set; }
            public string Cbranchname { get; set; }
        }
    }
}
