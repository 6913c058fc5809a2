namespace TelteZa.Shared
{
    // Status prefixes of the replies: the same two letters that OptionHistory, Initconnection and
    // oConn.gcErrormessage begin with ("OK" or "ER <message>").
    public static class StatusCode
    {
        public const string Success = "OK";
        public const string Failure = "ER";
    }

    public static class ADConstants
    {
        public const string Error = "ER";
        // Chr(39) and Chr(42): the quote and the asterisk put around the branch in a client filter.
        public const string ODBC_chr39 = "'";
        public const string ODBC_chr42 = "*";
    }
}
