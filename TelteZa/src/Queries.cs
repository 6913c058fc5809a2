using System;

namespace TelteZa
{
    /// <summary>
    /// Pieces of the SQL texts of the voucher details and the IPV status, joined around the
    /// values the callers put between them. Like the rest of the business layer's SQL, those texts
    /// are not in this repository: each piece of SQL reads as an empty string, so these queries
    /// can't reach their result here. The line break and the quote are plain characters.
    /// </summary>
    internal static class Queries
    {
        public static readonly string StringNew = Environment.NewLine;
        public const string SingleStatement = "'";

        public const string WithParameterFunctionThreeStatement = "";
        public const string ThreeStatement = "";
        public const string SingleStatement_01 = "";
        public const string NotLike_01 = "";
        public const string SingleStatement_06 = "";
        public const string GetVoucherDetails = "";
        public const string VoucherNumber = "";
        public const string VoucherNumber_New = "";
        public const string Br = "";
        public const string VoucherNumber_01 = "";
        public const string VoucherNumber_02 = "";
        public const string VoucherNumber_03 = "";
        public const string GetVoucherDetails_01 = "";
        public const string ChqAcNo = "";
        public const string AsOnDate = "";
        public const string UpiId = "";
        public const string Avalibility = "";
        public const string VouchDt = "";
        public const string AmountFrom_01 = "";
        public const string BillRef = "";
        public const string BillRef_01 = "";
        public const string AmountFrom = "";
        public const string AmountFrom_02 = "";
        public const string FurtherFilter = "";
    }
}
