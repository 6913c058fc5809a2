namespace TelteZa
{
    /// <summary>
    /// Reply codes, messages and option-history labels of the payment, voucher and IPV replies.
    /// </summary>
    internal static class Header
    {
        // OptionHistory, Initconnection and oConn.gcErrormessage begin with "OK" or "ER".
        public const string lcSuccess = "OK";
        public const string lcError = "ER";
        // A success reply: the success code and the brace that opens its data.
        public const string lcsuccessCurlyBrace = "OK{";
        // The reply when the request could not be served: as in the other replies after a failed
        // option history, a "No Records Found" message passes through and anything else gives this.
        public const string ServerError = "SERVERCONNECTION";
        public const string lcOptionMessage1 = "No Records Found";
        // The upper-case menu name of the login summary, which has no voucher details.
        public const string LoginSummary = "LOGIN SUMMARY";
        // Option-history labels: menu level, menu name, user code and action.
        public const string LcventurelLD = "LD";
        public const string lcMobileDLL = "MobileDLL";
        public const string IPVStatus = "IPVStatus";
        public const string ApprovedIPV = "ApprovedIPV";
        public const string tcUserCode = "";
        public const string UserAction = "";
        // The two alphabets getcbjodetails decodes a ledger description with. They are keys that
        // are not in the repository; like the hidden strings they are empty, so a description
        // comes back as written after its key letter, in proper case.
        public const string lcStrOption = "";
        public const string lcLedgerDescription = "";
    }
}
