namespace DrariTecDAL
{
    /// <summary>
    /// Names of the tables of the ledger data set, in the order the ledger report reads them by
    /// position: client, details, stock, shared data, history.
    /// </summary>
    public static class EnumReportTable
    {
        public const string Client = "Client";
        public const string Details = "Details";
        public const string Stock = "Stock";
        public const string SharedData = "SharedData";
        public const string History = "History";
    }

    /// <summary>The client code column of the client table, which the detail and stock rows relate to.</summary>
    public static class EnumCommonField
    {
        public const string Code = "txtClientCode";
    }

    /// <summary>Columns of the detail (transaction) table.</summary>
    public static class EnumTransDetailFields
    {
        public const string ClientCode = "ClientCode";
    }

    /// <summary>Columns of the stock table.</summary>
    public static class EnumStockFields
    {
        public const string Stock_ClientCode = "ClientCode";
    }

    /// <summary>Columns of the shared data table: the compliance officer's details.</summary>
    public static class EnumSharedDataFields
    {
        public const string ComplianceOfficerName = "ComplianceOfficerName";
        public const string ComplianceOfficerEmail = "ComplianceOfficerEmail";
        public const string ComplianceOfficerPhone = "ComplianceOfficerPhone";
    }

    /// <summary>Columns of the history table: the company PAN and the stored header and footer lines.</summary>
    public static class EnumHistoryFields
    {
        public const string CompanyPanNo = "CompanyPanNo";
        public const string HeaderLine1 = "HeaderLine1";
        public const string HeaderLine2 = "HeaderLine2";
        public const string HeaderLine3 = "HeaderLine3";
        public const string LastLine1 = "LastLine1";
        public const string LastLine2 = "LastLine2";
        public const string LastLine3 = "LastLine3";
        public const string LastLine4 = "LastLine4";
        public const string LastLine5 = "LastLine5";
    }

    /// <summary>Kinds of ledger print; the report compares their names with its lcIsTrialBalance text.</summary>
    public enum EnummobiDetailType
    {
        TrialBalance,
        StockInHand
    }
}
