namespace SolvoRa.Report
{
    /// <summary>
    /// Texts, field names and numbers the client bill report reads.
    /// </summary>
    public static class Constants
    {
        public static class Generic
        {
            public const string Comma = ",";
            public const string BackSlash = "\\";
            public const string Extension_xml = ".xml";
            /// <summary>The caption put before the CCIN number.</summary>
            public const string CCINNUMBEREncrypt = "CCIN NO: ";
            /// <summary>The page-skip value that breaks the bill by account.</summary>
            public const string Account = "ACCOUNT";
            public const string Debit = "Debit";
            public const string Credit = "Credit";
            /// <summary>The key of one bill: broker name, both address fields and settlement.</summary>
            public const string RefrenceString = "{0}|{1}|{2}|{3}";
            public const string RegistrationAddress4 = "";
            public const string Supportemailaddress = "";
        }

        /// <summary>Field names of the bill data, the bound property and the font.</summary>
        public static class Params
        {
            public const string TEXT = "Text";
            public const string FONT_NAME = "Segoe UI";
            public const string NSETTLEMENT = "NSETTLEMENT";
            public const string CBillnumber = "CBillnumber";
            public const string CBillDate = "CBillDate";
            public const string NLEDGERBALANCE = "NLEDGERBALANCE";
            public const string FIELDBROKERNAME = "FieldBrokerName";
            public const string COMPANYADDRESS1 = "COMPANYADDRESS1";
            public const string COMPANYADDRESS2 = "COMPANYADDRESS2";
            public const string DpId = "DpId";
            public const string GstStateCode = "GstStateCode";
            public const string FieldClMargin = "FieldClMargin";
            public const string BillField1 = "BillField1";
            public const string BillField2 = "BillField2";
            public const string BillField3 = "BillField3";
            public const string BillField4 = "BillField4";
            /// <summary>
            /// The bill columns whose text is hidden on charge lines: the credit and debit markers,
            /// and the scrip code column that names the charge ("*..." on a charge line).
            /// </summary>
            public const string ChargeField1 = "CCRMARKER";
            public const string ChargeField2 = "CDRMARKER";
            public const string ClientName = "CSCRIPCODE";
            public const string EXPORTPAYIN = "EXPORTPAYIN";
            public const string EXPORTPAYINAMOUNT = "EXPORTPAYINAMOUNT";
            public const string EXPORTJVDR = "EXPORTJVDR";
            public const string EXPORTJVCRAMOUNT = "EXPORTJVCRAMOUNT";
        }

        public static class IntegerValues
        {
            public const int Zero = 0;
        }
    }
}
