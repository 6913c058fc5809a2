namespace ZendaDor.Reports
{
    /// <summary>
    /// Texts the reports print in place of a value.
    /// </summary>
    public static class ErrorMessage
    {
        /// <summary>
        /// Printed for an empty value where empty text is not wanted: a dash, as the other column
        /// readers of the reports give.
        /// </summary>
        public static string ErrReport_001_NullRecord()
        {
            return "-";
        }
    }
}
