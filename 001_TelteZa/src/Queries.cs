using System;

namespace TelteZa
{
    /// <summary>
    /// Pieces of the SQL texts of the voucher details and the IPV status, joined around the
    /// values the callers put between them. The IPV status and the voucher run the back-office
    /// procedure of that name through a PL/SQL block whose :io_cursor output oConn.Ld_Datatable
    /// binds; the voucher lines are a SELECT of the columns the reply shows.
    /// </summary>
    internal static class Queries
    {
        public static readonly string StringNew = Environment.NewLine;
        // Closes a quoted value.
        public const string SingleStatement = "'";

        // IPV status: BEGIN IPVSTATUS('firm', 'client', :io_cursor); END;
        public const string WithParameterFunctionThreeStatement = "BEGIN ";
        public const string ThreeStatement = "IPVSTATUS(";
        public const string SingleStatement_01 = "'";
        public const string NotLike_01 = ", '";
        public const string SingleStatement_06 = "', :io_cursor); END;";

        // Voucher: BEGIN GETVOUCHERDETAILS(firm, 'voucher', 'year', :io_cursor); END;
        public const string GetVoucherDetails = "BEGIN GETVOUCHERDETAILS(";
        public const string VoucherNumber = "'";
        public const string VoucherNumber_New = "'";
        public const string Br = "";
        public const string VoucherNumber_01 = ", '";
        public const string VoucherNumber_02 = "', :io_cursor); END;";
        public const string VoucherNumber_03 = "'";

        // Voucher lines: SELECT <columns> FROM VOUCHERDETAILS WHERE FIRMNUMBER = 'firm' ...
        public const string GetVoucherDetails_01 = "SELECT PAYMENT_MODE \"Payment Mode\", PAYMENT_TYPE \"Payment Type\", VOUCHER_TYPE \"Voucher Type\", DEPOSIT_BANK \"Deposit Bank\"";
        public const string ChqAcNo = ", CHQ_AC_NO";
        public const string AsOnDate = ", AS_ON_DATE";
        public const string UpiId = ", UPI_ID";
        public const string Avalibility = ", AVAILABILITY";
        public const string VouchDt = ", VOUCHER_DATE";
        public const string AmountFrom_01 = ", AMOUNT";
        public const string BillRef = " FROM VOUCHERDETAILS WHERE FIRMNUMBER = '";
        public const string BillRef_01 = "'";
        public const string AmountFrom = "";
        public const string AmountFrom_02 = "";
        public const string FurtherFilter = "";
    }
}
