// Stand-in for the maker's NSDL depository client library ldNSDLDLL (it talks to the NSDL
// depository server). That server can't be reached here: the login fails and every report
// comes back with no data and an error status, which the callers treat as a failed call.
using System;
using System.Data;

namespace ldNSDLDLL.nsdl_com
{
    public static class string_declare
    {
        public const string c_Option = "Option";
        public const string c_Alias = "Alias";
        public const string c_OptionType = "OptionType";
        public const string c_AliasName = "ALIASNAME";
        public const string c_SETTTO = "SETTTO";
        public const string c_SETTFROM = "SETTFROM";
        public const string c_SETTLOWER = "SETTLOWER";
        public const string g_C_Success = "OK";
        public const string g_C_DateFormatSQLClient = "yyyy-MM-dd";
        internal const string g_C_Unreachable = "Unable to connect to the NSDL server";
    }
}

namespace ldNSDLDLL.Class.Utility
{
    public class APC_Login
    {
        public bool Login(string p_User, string p_Password, string p_Address, string p_Prefix, int p_FirmNumber, ref string p_Result)
        {
            p_Result = nsdl_com.string_declare.g_C_Unreachable;
            return false;
        }
    }
}

namespace ldNSDLDLL.Class.Reports
{
    public class APC_ClientWiseHolding
    {
        public string ClientWiseHolding_ErrorMessage { get; private set; }

        public DataSet ClientWiseHolding(string p_UserName, string p_Password, string p_DataString, DateTime p_HoldingDate, DateTime p_ClosingDate, bool p_IsClosingDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, long p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_Ledgerbal, bool p_NoHolding, string p_ReportOption, bool p_Option1, bool p_Option2, bool p_Option3, DateTime p_FromDate, DateTime p_ToDate)
        {
            ClientWiseHolding_ErrorMessage = nsdl_com.string_declare.g_C_Unreachable;
            return null;
        }
    }

    public class APC_ClientWiseTransaction
    {
        public DataSet ClientWiseTransaction(string p_UserName, string p_Password, string p_DataString, DateTime p_FromTransactionDate, DateTime p_ToTransactionDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_IsLedgerBalance, bool p_UnBilledClient, bool p_OmitTransaction, bool p_Option1, bool p_Option2, string p_Option3, string p_Option4, bool p_Option5, bool p_Option6, DateTime p_FromDate, DateTime p_ToDate, ref string p_ErrorMessage)
        {
            p_ErrorMessage = nsdl_com.string_declare.g_C_Unreachable;
            return null;
        }
    }

    public class APC_ClientWiseLedger
    {
        public string ClientWiseLedger_ErrorMessage { get; private set; }

        public DataSet ClientWiseLedger(string p_UserName, string p_Password, string p_DataString, DateTime p_FromDate, DateTime p_ToDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom)
        {
            ClientWiseLedger_ErrorMessage = nsdl_com.string_declare.g_C_Unreachable;
            return null;
        }
    }
}
