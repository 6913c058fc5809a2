namespace SolvoRa.Model.Admin
{
    /// <summary>
    /// Company details shared by the reports; empty until the company is set.
    /// </summary>
    public static class CommonReportMaster
    {
        public static string CompanyName = string.Empty;
    }
}
