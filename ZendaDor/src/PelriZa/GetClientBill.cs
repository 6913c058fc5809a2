/*
 * Carries one wide, flat record as auto-properties with no behaviour, nested as a partial class
 * inside the partial Model so that other parts can add members. Nothing in it computes or checks
 * values. Every property keeps its type's default until a caller or mapper sets it by name.
 * Nullable and plain numeric types sit side by side, so only the properties declared Nullable can
 * show that a value is absent.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
        public partial class GetClientBill
        {
            /// <summary>
            /// Nullable&lt;double&gt; lets the value be absent. Readers must check HasValue or
            /// supply a fallback before doing arithmetic, because C# lifted operators turn a whole
            /// sum null if any operand is null.
            /// </summary>
            public Nullable<double> NCRAMOUNT { get; set; }
            public Nullable<double> NCRQTY { get; set; }
            public Nullable<double> NCRRATE { get; set; }
            public string CCRMARKER { get; set; }
            public string CSCRIPCODE { get; set; }
            public string CSCRIPNAME { get; set; }
            public string PCSCRIPNAME { get; set; }
            /// <summary>
            /// Unlike the nullable amounts above, this is a plain double, so an unset value reads
            /// as 0 and can't be told apart from a real zero.
            /// </summary>
            public double NMULTIPLY { get; set; }
            public string COPTIONTYPE { get; set; }
            public double NSTRIKPRICE { get; set; }
            /// <summary>
            /// As a nullable DateTime, a missing value stays null instead of defaulting to
            /// DateTime.MinValue.
            /// </summary>
            public Nullable<System.DateTime> DEXPIRYDATE { get; set; }
            public Nullable<double> NDRAMOUNT { get; set; }
            public Nullable<double> NDRQTY { get; set; }
            public Nullable<double> NDRRATE { get; set; }
            public Nullable<System.DateTime> DDREDITDATE { get; set; }
            public double NCRTRANSNO { get; set; }
            public double NDRTRANSNO { get; set; }
            public string CBOOKTYPECODE { get; set; }
            public string CCLIENTCODE { get; set; }
            public double NCRINCL { get; set; }
            public double NDRINCL { get; set; }
            /// <summary>
            /// This is typed as string while NCRINCL and NDRINCL are double, so any numeric use of
            /// it needs parsing, which can fail on text that isn't a number.
            /// </summary>
            public string NCRNOTINCL { get; set; }
            public string NDRNOTINCL { get; set; }
            public double NCRBROK { get; set; }
            public double NDRBROK { get; set; }
            public string CDRMARKER { get; set; }
            public string CBUYINDICATOR { get; set; }
            public string CSELLINDICATOR { get; set; }
            public double NPRODUCTCODE { get; set; }
            public double NSELLMARKET { get; set; }
            public double NBUYMARKET { get; set; }
            public double NSELLDELQTY { get; set; }
            public double NBUYDELQTY { get; set; }
            public double NSPECPROLOSS { get; set; }
            public string CBillnumber { get; set; }
            /// <summary>
            /// Although it carries the C prefix, this holds a nullable DateTime rather than text.
            /// Null means no value, and any display formatting is left to whoever reads it.
            /// </summary>
            public Nullable<System.DateTime> CBillDate { get; set; }
            public string CAddress1 { get; set; }
            public string CAddress2 { get; set; }
            public string CAddress3 { get; set; }
            public string Country { get; set; }
            public string NPincode { get; set; }
            public string City { get; set; }
            public string CBranchName { get; set; }
            public string CBranchAddress1 { get; set; }
            public string CBranchAddress2 { get; set; }
            public string CBranchAddress3 { get; set; }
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
            public string Crocode { get; set; }
            public string Croname { get; set; }
            public string Czocode { get; set; }
            public string Czoname { get; set; }
            public string Cfamilycode { get; set; }
            public string Cterminalcode { get; set; }
            public string Csubfamily { get; set; }
            public string Cdealercode { get; set; }
            public string Cteamleadercode { get; set; }
            public string Cintroducercode { get; set; }
            public string Crelationshipcode { get; set; }
            public double NLedgerBalance { get; set; }
            /// <summary>
            /// This property and the next three match the four MAINSELL properties below in name
            /// pattern and type: exchange code, book type code, double value and book type. Code
            /// that fills or reads one side can follow the same steps for the other.
            /// </summary>
            public string CMAINBUYEXCHCODE { get; set; }
            public string CMAINBUYBOOKTYPECODE { get; set; }
            public double NMAINBUYVALLAN { get; set; }
            public string CMAINBUYBOOKTYPE { get; set; }
            public string CMAINSELLEXCHCODE { get; set; }
            public string CMAINSELLBOOKTYPECODE { get; set; }
            public double NMAINSELLVALLAN { get; set; }
            public string CMAINSELLBOOKTYPE { get; set; }

        }
    }
}
