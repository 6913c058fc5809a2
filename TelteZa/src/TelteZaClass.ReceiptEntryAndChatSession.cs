/*
 * Records an online bank payment as a receipt for a client and serves two chat lookups, all
 * against the firm's database through the shared oConn connection. SetReceiptEntry checks the
 * client with OptionHistory, reads configuration, a receipt counter and a client detail through
 * LD_DataTable, builds a receipt number, runs the ASPL_GENERIC_QUERY stored procedure, then calls
 * CreateFundTransferReceiptEntry and appends the receipt number to its result. LD_DataTable turns
 * any connection or query message not starting with "OK" into an exception, so each public method
 * relies on its own catch block. Failures reach callers as short status strings such as
 * "SERVERCONNECTION", "TIMEOUT-2" or "TECH" rather than as exceptions, and most exit paths call
 * Kill(oConn).
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Reflection;
using Oracle.ManagedDataAccess.Client;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Ionic.Zip;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Net.Mail;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Web;
using System.Security.Cryptography;
using NSDLMarginPledgeAPI;
using CCMMobile;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns the critical server setting joined with the firm number, or "@@@" when that is empty.
        /// </summary>
        /// <param name="firmnumber"></param>
        /// <returns></returns>
        private string ReadConfigSetting(short firmnumber)
        {
            string lcCriticalserver = String.Empty;
            DataTable loDatatble = new DataTable();

            // Only the returned setting is used; the table filled through the out parameter is
            // discarded and replaced on the next line.
            lcCriticalserver = getWebConfigColl("Criticalserver", true, out loDatatble, "", "");

            loDatatble = new DataTable();
            // The firm number is appended as digits, so the value for "AB" and 3 is "AB3".
            if (!string.IsNullOrWhiteSpace(lcCriticalserver + firmnumber))
                return lcCriticalserver + firmnumber;
            else
                return "@@@";
        }

        private static string EscapeLiteral(string tcValue)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null stays null.
            return tcValue == null ? null : tcValue.Replace("'", "''");
        }

        #region Bank Detail
        public string SetReceiptEntry(string ClientCode, string Exchange, string BankTranId, string Bankcode, string AccountNo, string AccountType, double Amount, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string AtomBankTranId, string AtomMerchId)
        {
            DbCommand Cmd = null;
            Database db = null;
            string lcRetVal = null;
            string lcQuery = string.Empty;
            string lcReceiptRemarks = string.Empty;
            DataTable lcChkDatatable = new DataTable();
            // The decoded client code is the one used by every later check, query and log line in
            // this method.
            ClientCode = Decodethestring(ClientCode, true);

            try
            {
                try
                {
                    // A status starting with "OK" means the client passed the check and the
                    // receipt flow may continue.
                    string status = OptionHistory(lcFirmnumber, ClientCode, "USP_SELINTOCLIENTMASTER", StringResources.ReadString(95325), "CLIENT_CODE", ",'' ", "", lcDataString, lcFinancialYear, lcBranchId);
                    if (status.Substring(0, 2) != "OK")
                    {
                        WriteMessageLog(status, false);
                        // A "No Records Found" message goes back to the caller as it is; any other
                        // failure is reported only as SERVERCONNECTION, with the detail kept in
                        // the message log.
                        status = (status.Contains("No Records Found")) ? status : "SERVERCONNECTION";
                        Kill(oConn);
                        return (status);
                    }

                    string log1 = "RECEIPT - " + ClientCode;
                    // Logged before any database work so the bank and gateway transaction ids are
                    // on record even if a later step throws.
                    WriteLog(log1, StringResources.ReadString(95399) + BankTranId + " ; " + Bankcode + " ; " + AccountNo + " ; " + AtomBankTranId + " ; " + AtomMerchId);

                    string lcReceiptNo = string.Empty;
                    // The web config values act as defaults; when the configuration query below
                    // returns a row, its Master_Code and i_shared_key replace them.
                    string i_shared_key = getWebConfigColl("i_shared_key", true, out lcChkDatatable, "", "");
                    string lcMaster_Code = getWebConfigColl("Master_Code", true, out lcChkDatatable, "", "");
                    string lcCriticalserver = "F" + i_shared_key;
                    DataTable lcDataTable = new DataTable();
                    string lcClientDetail = "";
                    string lcMerchantTranId = string.Empty;
                    lcChkDatatable = new DataTable();

                    string lcConfigKey = StringResources.ReadString(92267);
                    string lcConfigQuery = StringResources.ReadString(92300);
                    lcConfigQuery += StringResources.ReadString(92532);
                    lcConfigQuery = lcConfigQuery + StringResources.ReadString(92734) + lcConfigKey + StringResources.ReadString(92990);
                    lcConfigQuery += StringResources.ReadString(93099);
                    lcConfigQuery = lcConfigQuery + StringResources.ReadString(93381) + lcConfigKey + StringResources.ReadString(93673);
                    lcConfigQuery = lcConfigQuery + StringResources.ReadString(93819) + lcConfigKey + StringResources.ReadString(94115);
                    lcConfigQuery += StringResources.ReadString(94265);
                    lcConfigQuery += StringResources.ReadString(94378);
                    lcConfigQuery += StringResources.ReadString(94451);
                    lcConfigQuery += StringResources.ReadString(95477);
                    lcConfigQuery += StringResources.ReadString(94765);
                    // The query ends with the escaped firm number, so only that firm's
                    // configuration row is read.
                    lcConfigQuery = lcConfigQuery + StringResources.ReadString(94870) + EscapeLiteral(lcFirmnumber) + StringResources.ReadString(8240);

                    DataTable lcConfigTable = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcConfigQuery);
                    if (lcConfigTable != null && lcConfigTable.Rows.Count > 0)
                    {
                        lcMaster_Code = Convert.ToString(lcConfigTable.Rows[0]["Master_Code"]);
                        i_shared_key = Convert.ToString(lcConfigTable.Rows[0]["i_shared_key"]);
                        lcCriticalserver = "F" + i_shared_key;
                    }

                    // Reads the receipt counter for this firm, financial year and shared key; the
                    // first cell of the first row becomes the numeric part of the receipt number.
                    string lcReceiptQuery = StringResources.ReadString(95799) + EscapeLiteral(lcFirmnumber) + StringResources.ReadString(41380) + EscapeLiteral(lcFinancialYear) + StringResources.ReadString(41380) + i_shared_key + StringResources.ReadString(95876);
                    lcDataTable = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcReceiptQuery);

                    // The client code is upper-cased and quote-doubled; if no row comes back,
                    // lcClientDetail stays empty and is still placed in the narration.
                    DataTable lcClientTable = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, StringResources.ReadString(95911) + EscapeLiteral(lcFirmnumber) + StringResources.ReadString(96000) + ClientCode.ToUpper().Replace("'", "''") + StringResources.ReadString(8282));
                    if (lcClientTable != null && lcClientTable.Rows.Count > 0)
                        lcClientDetail = lcClientTable.Rows[0][0].ToString();

                    if (lcDataTable != null && lcDataTable.Rows.Count > 0)
                        lcReceiptNo = string.Format("{0:000000}{1:00}", lcCriticalserver.PadRight(7, ' ').Substring(0, 7), lcDataTable.Rows[0][0].ToString().PadLeft(7, '0'));
                    else
                        return "TIMEOUT-2";

                    string lcProcedure = "ASPL_GENERIC_QUERY";
                    // Narration built from today's date, receipt number, master code, exchange,
                    // client detail and amount; it is passed as PRM_TRADEDATE and written to the
                    // message log if the insert throws.
                    lcQuery = DateTime.Today.ToString(StringResources.ReadString(1728)) + "/" + lcReceiptNo + "/" + lcMaster_Code + "/" + Exchange + "/" + lcClientDetail + StringResources.ReadString(96192) + Amount + StringResources.ReadString(96199);
                    // Remarks carry the client, amount, bank, account and gateway ids, plus the
                    // ReadConfigSetting values for firm numbers 3 and 4; they are passed as
                    // PRM_SETTNO.
                    lcReceiptRemarks = ClientCode + "/" + 0 + "/" + Amount + StringResources.ReadString(96278) + lcMerchantTranId + "/" + Bankcode + "/" + AccountNo + StringResources.ReadString(96291) + AtomBankTranId + StringResources.ReadString(96336) + AtomMerchId + "/" + ReadConfigSetting(3) + "/" + ReadConfigSetting(4) + StringResources.ReadString(96369) + BankTranId + StringResources.ReadString(96380);
                    string lcUserProcess = StringResources.ReadString(96385);
                    string lcProcessOption = StringResources.ReadString(4976);
                    byte[] lcCursorData = null;

                    //Parameterize Query
                    UserObject loUser = new UserObject();
                    loUser.UserName = lcLDUserName;
                    loUser.Password = lcLDPassword;
                    loUser.ConnectTo = lcDataString;
                    // The objUser field is set before ConnectDatabase so the stored procedure runs
                    // under the configured user on this data string.
                    objUser = loUser;
                    db = new ConnectDatabase(objUser).GetDatabase(objUser);
                    Cmd = db.GetStoredProcCommand(lcProcedure);
                    db.AddInParameter(Cmd, "FIRMNUMBER", DbType.String, lcFirmnumber);
                    db.AddInParameter(Cmd, "FINANCIALYEAR", DbType.String, lcFinancialYear);
                    // BRANCHID receives the receipt number, not lcBranchId; the procedure
                    // parameters carry receipt data under these names.
                    db.AddInParameter(Cmd, "BRANCHID", DbType.String, lcReceiptNo);
                    db.AddInParameter(Cmd, "PRM_TRADEDATE", DbType.String, lcQuery);
                    db.AddInParameter(Cmd, "PRM_SETTNO", DbType.String, lcReceiptRemarks);
                    db.AddInParameter(Cmd, "USERPROCESS", DbType.String, lcUserProcess);
                    db.AddInParameter(Cmd, StringResources.ReadString(96578), DbType.String, lcProcessOption);
                    // The cast needs an Oracle-backed Database; any other command type throws
                    // InvalidCastException, which the catch below reports as
                    // RECEIPTQUERY-EXCEPTION.
                    OracleParameter odpm = ((OracleCommand)Cmd).Parameters.Add("usercursor", OracleDbType.Blob, lcCursorData, ParameterDirection.Input);
                    db.AddInParameter(Cmd, "LOGCHANGE", DbType.String, "");

                    // Any database error here skips the follow-up history entry and fund transfer
                    // receipt and goes to the catch.
                    int lcReceiptEntry = db.ExecuteNonQuery(Cmd);

                    log1 = "RECEIPT - " + ClientCode;
                    WriteLog(log1, StringResources.ReadString(95399) + BankTranId + " ; " + Bankcode + " ; " + AccountNo + " ; " + AtomBankTranId + " ; " + AtomMerchId + StringResources.ReadString(96643) + lcReceiptNo);

                    // Records the new receipt number against the client; the returned status is
                    // not tested, so the flow continues whatever it says.
                    status = OptionHistory(lcFirmnumber, ClientCode, "USP_SELINTOCLIENTMASTER", StringResources.ReadString(96666) + lcReceiptNo, "CLIENT_CODE", ",'' ", "", lcDataString, lcFinancialYear, lcBranchId);

                    // The fund transfer receipt is created only after the stored procedure has
                    // run.
                    lcRetVal = CreateFundTransferReceiptEntry(ClientCode, Amount, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

                    log1 = "RECEIPT - " + ClientCode;
                    WriteLog(log1, StringResources.ReadString(95399) + BankTranId + " ; " + Bankcode + " ; " + AccountNo + " ; " + AtomBankTranId + " ; " + AtomMerchId + StringResources.ReadString(96643) + lcReceiptNo + StringResources.ReadString(96739) + lcRetVal);

                    // The caller gets the fund transfer result with the receipt number appended,
                    // e.g. "OK" and "F12    0000045" give "OKF12    0000045".
                    lcRetVal += lcReceiptNo;
                }
                catch (Exception ex)
                {
                    // Full error text with method name, message and stack trace goes only to the
                    // logs.
                    string[] loErrorMessage = { "Error Number : ", MethodInfo.GetCurrentMethod().Name, "/", Environment.NewLine, "Error Description : ", ex.Message.ToString(), "Error StackTrace : ", ex.StackTrace.ToString() };
                    lcRetVal = string.Concat(loErrorMessage);
                    string log2 = "RECEIPT - " + ClientCode;
                    WriteLog(log2, StringResources.ReadString(95399) + BankTranId + " ; " + Bankcode + " ; " + AccountNo + " ; " + AtomBankTranId + " ; " + AtomMerchId + StringResources.ReadString(96754) + lcRetVal);
                    string[] lcMessage = { lcRetVal, System.Environment.NewLine, lcQuery, System.Environment.NewLine, lcReceiptRemarks };

                    WriteMessageLog(string.Concat(lcMessage), false);
                    Kill(oConn);
                    // Callers see only this fixed code; the narration and remarks built so far are
                    // logged above for tracing.
                    return ("RECEIPTQUERY-EXCEPTION");
                }
            }
            finally
            {
                // Runs on every exit, including the early returns; Cmd is still null when the
                // failure happened before the command was created.
                if (Cmd != null)
                    Cmd.Dispose();

            }

            Kill(oConn);
            return (lcRetVal);
        }      
        #endregion Bank Detail     

        #region Multiple

        public DataTable LD_DataTable(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcQuery)
        {
            // Every call reopens the shared oConn through Initconnection, so the table returned
            // comes from the most recent connection parameters.
            DataTable lcDataTable = new DataTable();
            string lcMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            // Connection messages not starting with "OK" become exceptions, so callers handle
            // setup and query failures in one catch.
            if (lcMessage.Substring(0, 2) != "OK")
                throw new Exception(lcMessage);

            lcDataTable = oConn.Ld_Datatable(lcQuery);
            lcMessage = oConn.gcErrormessage;

            // After the query, oConn.gcErrormessage must again start with "OK", otherwise the
            // query error is thrown instead of returning a partial table.
            if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                throw new Exception(lcMessage);
            return (lcDataTable);
        }

        public string generateChatToken(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            DataTable lcDataTable = new DataTable();
            string retToken = string.Empty;
            try
            {
                tcClientcode = Decodethestring(tcClientcode, true);
                // Confirms the client before reading the token; failure returns a "No Records
                // Found" message or SERVERCONNECTION, as in the receipt entry.
                string lcMessage = OptionHistory(lcFirmnumber, tcClientcode, "USP_SELINTOCLIENTMASTER", "SALES_INDENT_REF_NO", "CLIENT_CODE", ",'' ", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcMessage.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcMessage, false);
                    lcMessage = (lcMessage.Contains("No Records Found")) ? lcMessage : "SERVERCONNECTION";
                    Kill(oConn);
                    return (lcMessage);
                }
                string lcQuery = "SELECT CLIENTSALESTOKEN FROM CLIENTSALESTOKEN_COUNTER ";
                // Reads the token counter; the first cell of the first row is the token.
                lcDataTable = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcQuery);
                if (lcDataTable != null && lcDataTable.Rows.Count > 0)
                    return ("~" + Convert.ToString(lcDataTable.Rows[0][0]));
            }
            catch (Exception Ex)
            {
                Kill(oConn);
                WriteMessageLog("Error In" + MethodInfo.GetCurrentMethod().Name + "/" + Ex.InnerException + "/" + Ex.Message, false);
            }
            finally
            {
                Kill(oConn);
            }
            // Reached when the counter has no row or an exception was caught, so callers get
            // "TECH" in both cases.
            return ("TECH");
        }
        #endregion Multiple  

        #region Chat

        public string getFileName()
        {
           // The random part is padded to six digits; the time part is a string, so its format is
           // ignored and only the colons are removed: 42 at 09:05:07.1234567 UTC gives
           // "000042090507.1234567".
           return (string.Format("{0:000000}{1:00}", randomGenerator.Next(1, 1000000), Convert.ToString(DateTime.UtcNow.TimeOfDay).Replace(":", "").Replace("-", "")));         
        }

        public string ChatCloseStatus(string lcClientcode, long nTokenNumber, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            DataTable lcDatatable = new DataTable();
            string retMsg = "~";
            try
            {
                lcClientcode = Decodethestring(lcClientcode, true);
                // Checks the chat record for this client and token before running the query below.
                string lcMessage = OptionHistory(lcFirmnumber, lcClientcode, "USP_SELMPCHATINFO", StringResources.ReadString(97039) + nTokenNumber, "CLIENT_CODE", ",'' ", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcMessage.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcMessage, false);
                    lcMessage = (lcMessage.Contains("No Records Found")) ? lcMessage : "SERVERCONNECTION";
                    Kill(oConn);
                    return (lcMessage);
                }

                // The query combines the escaped firm number, the quote-doubled client code and
                // the token number.
                string lcQuery = StringResources.ReadString(97102) + EscapeLiteral(lcFirmnumber) + StringResources.ReadString(97250) + lcClientcode.Replace("'", "''") + StringResources.ReadString(97289) + nTokenNumber + StringResources.ReadString(2477);
                // The returned table is not examined; once the query runs without an exception the
                // method returns "~".
                lcDatatable = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcQuery);
            }
            catch (Exception ex)
            {
                Kill(oConn);
                string[] loErrorMessage = { "Error In", MethodInfo.GetCurrentMethod().Name, "/", ex.Message, StringResources.ReadString(801), ex.StackTrace };
                WriteMessageLog(string.Concat(loErrorMessage), false);
                // Any error in the check or query is reported as "NoChatinServerside", with the
                // detail written to the message log.
                return ("NoChatinServerside");
            }
            finally
            {
                Kill(oConn);
            }
            return retMsg;
        }
        #endregion Chat
    }
}
