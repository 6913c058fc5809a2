/*
 * Builds two NSDL report replies: holdings per client, and client transactions over a date range.
 * Each method decrypts the caller's credentials and decodes the client codes. It then records a
 * daily hit, looks up the firm number from the client code, runs the SP_Expand_Table_NEW
 * procedure, logs in through APC_Login and calls the report class. On an "OK" status it writes the
 * whole DataSet as schema-bearing XML under a timestamp name, passes that name to fnZipData and
 * returns "OK#name#json". Failures are logged with a masked parameter string, and the caller gets
 * a fixed message; neither method throws.
 */
using BelmeRa.DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;
using System.Web;
using System.Reflection;
using System.Net.Mail;
using System.Web.Security;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ldNSDLDLL.Class.Reports;
using ldNSDLDLL.Class.Utility;
using System.Diagnostics;
using System.Linq.Expressions;
using System.ServiceModel;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// With tlcloseac true, the method only reports whether the OUTPUT table has rows and
        /// writes no files. Otherwise it returns the holding reply described above. If the firm
        /// lookup gives 0, it returns null rather than an error string.
        /// </summary>
        public string NSDLClientWiseHolding(string p_UserName, string p_Password, string p_DataString, string p_HoldingDate, string p_ClosingDate, bool p_IsClosingDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, long p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_Ledgerbal, bool p_NoHolding, string p_ReportOption,bool tlcloseac=false)
        {

            // Built before decryption, so the log keeps the caller's encrypted user name, and the
            // password is always masked as "****". This string is used only in failure logs.
            string strParameters = "LoginId:" + p_UserName + ",Password:" + "****" + ",DataString:" + p_DataString + ",HoldingDate:" + p_HoldingDate + ",ClosingDate:" + p_ClosingDate +
                ",IsClosingDate:" + p_IsClosingDate.ToString() + ",EntireClient:" + p_EntireClient.ToString() + ",BranchCode:" + p_BranchCode + ",FromFamilyCode:" + p_FromFamilyCode +
                ",ToFamilyCode:" + p_ToFamilyCode + ",GroupCode:" + p_GroupCode + ",UDSClientId:" + p_UDSClientId + ",FromClientName:" + p_FromClientName + ",ToClientName:" + p_ToClientName
                + ",p_FromClientCode:" + p_FromClientCode + ",p_ToClientCode:" + p_ToClientCode + ",FirmNumber:" + p_FirmNumber.ToString() + ",SortOrder:" + p_SortOrder.ToString() + ",FinYear:" + p_FinYear + ",FiredFrom:" + p_FiredFrom + ",Ledgerbal:" + p_Ledgerbal.ToString() + ",NoHolding:" + p_NoHolding.ToString() + ",ReportOption:" + p_ReportOption;

            // Both values are decrypted before any database or report call. Every later step,
            // including the SQL text and objUser, uses the plain values.
            p_Password = CryptoHelper.Decrypt<AesManaged>(p_Password);
            p_UserName = CryptoHelper.Decrypt<AesManaged>(p_UserName);

            string pw = "";
            string p_ZipFileName = "";
            string retVal = "", str = "", str1="", sql = "";
            DataSet dsHolding = new DataSet();
            System.Data.Common.DbDataReader reader = null;
            DateTime p_dtHoldingDate = new DateTime();
            DateTime p_dtClosingDate = new DateTime();
            DataTable ldms = new DataTable();
            // The same ldms table is passed as the out target for all three lookups and is then
            // replaced with an empty table. The three values feed APC_Login.Login.
            string dir = getWebConfigColl("outputFolder", true, out ldms, "", "");
            string IP = getWebConfigColl("WebIP", true, out ldms, "", "");
            string Port = getWebConfigColl("WebPort", true, out ldms, "", "");
            ldms = new DataTable();
            try
            {
                // Only "yyyy-MM-dd" is accepted. Any other format throws, which the outer catch
                // turns into "Problem in NSDLClientWiseHolding".
                p_dtHoldingDate = DateTime.ParseExact(p_HoldingDate, "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));

                // The decoded client codes are what reach the hit counter, the firm lookup, the
                // stored procedure and the report.
                p_FromClientCode = Decodethestring(p_FromClientCode, true);
                p_ToClientCode = Decodethestring(p_ToClientCode, true);
                retVal = updateLddailyhit(p_FirmNumber.ToString(), p_FromClientCode, "Start", "getclientholding");
                // The firm number sent by the caller is used only by updateLddailyhit and the log
                // string. From here on, the number resolved from the client code replaces it.
                p_FirmNumber = getNsdlfirm(p_UserName, p_Password, p_DataString, p_FromClientCode);
                if (p_FirmNumber == 0)
                {
                    WriteServiceMessage("PROBLEM IN FIRM_NUMBER7" + p_FromClientCode);
                    return null;
                }

                // objUser is a field shared across the partial class, so each call overwrites it
                // before opening its own connection.
                objUser = new UserObject { UserName = p_UserName, Password = p_Password, ConnectTo = p_DataString };
                
                ConnectDatabase cnDB = new ConnectDatabase(objUser);

                if (cnDB.ConnectToDatabase())
                {
                    // Picks the latest stored holding date on or before the requested date. That
                    // date becomes the closing date passed to the report. If the reader has no
                    // rows, p_dtClosingDate keeps the DateTime default.
                    sql = "SELECT max(HOLDINGDATE) FROM View_DailyHolding WHERE HOLDINGDATE <= '" + p_HoldingDate + "'";
                    reader = cnDB.GetDataReader(sql);
                    if (reader.HasRows)
                    {
                        reader.Read();
                        p_dtClosingDate = System.DateTime.ParseExact(reader[0].ToString(), "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                    }
                    sql = "";
                    // In the ninth argument each doubled quote stands for one quote inside the
                    // T-SQL literal. The procedure therefore receives the filter text AND
                    // HOLDINGDATE <= 'date'. The fixed '01-Jan-1950', '<>', 0 and 5 are passed as
                    // they stand.
                    sql = "stockholder.SP_Expand_Table_NEW '" + EscapeSqlLiteral(p_UserName) + "', '" + EscapeSqlLiteral(p_Password) + "', '" + EscapeSqlLiteral(p_DataString) + "', " + p_FirmNumber + ", '" + EscapeSqlLiteral(p_FromClientCode) + "', '01-Jan-1950', '<>', 0, ' AND HOLDINGDATE <= ''" + p_HoldingDate + "''', '" + p_HoldingDate + "', 5";
                    cnDB.ExecuteQuery(sql);
                }
                cnDB = null;
                
                // The reader is closed only after the connection object reference is dropped. If
                // ConnectToDatabase returned false, reader is still null here.
                reader.Close();
                reader.Dispose();

                APC_ClientWiseHolding APPCWCL = new APC_ClientWiseHolding();
                try
                {
                    APC_Login APLOGIN = new APC_Login();
                    // retVal is passed by reference, so Login can replace the hit-counter result.
                    // The bool it returns is not tested before the report call.
                    bool lstblnretVAl=APLOGIN.Login(IP, Port, dir, Constants.Thread_PreFix, p_FirmNumber, ref retVal);
                    APPCWCL = new APC_ClientWiseHolding();
                    dsHolding = APPCWCL.ClientWiseHolding(p_UserName, p_Password, p_DataString, p_dtHoldingDate, p_dtClosingDate, p_IsClosingDate, p_EntireClient, p_BranchCode, p_FromFamilyCode, p_ToFamilyCode, p_GroupCode, p_UDSClientId, p_FromClientName, p_ToClientName, p_FromClientCode, p_ToClientCode, p_FirmNumber, p_SortOrder, p_FinYear, p_FiredFrom, p_Ledgerbal, p_NoHolding, p_ReportOption, true, false, false, p_dtHoldingDate, p_dtHoldingDate);
                    // The report's status text decides the branch: only a message whose first two
                    // characters are "OK" counts as success.
                    retVal = APPCWCL.ClientWiseHolding_ErrorMessage;
                    WriteServiceMessage("retVal:" + retVal);
                    if(retVal.Substring(0, 2) == "OK")
                    {
                        // In closed-account mode, rows in OUTPUT map to "501,Closed A/C !!". An
                        // empty or missing OUTPUT table maps to "1,NULL VAL".
                        if (tlcloseac )
                        {
                            if( !(dsHolding.Tables["OUTPUT"] == null))
                            {
                                if(dsHolding.Tables["OUTPUT"].Rows.Count>0)
                                {
                                    retVal = "501,Closed A/C !!";
                                }
                                else
                                {
                                    retVal = "1,NULL VAL";
                                }
                            }
                            else
                            {
                                retVal = "1,NULL VAL";
                            }

                            APPCWCL = null;
                            APLOGIN = null;
                            return retVal;
                        }
                        else
                        {
                            // The base name joins day, month, year, hour, minute, second and
                            // millisecond without zero padding. Its length therefore varies, and
                            // it serves as the name of both the XML file and the zip.
                            str = "" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond;
                            // Only the OUTPUT table goes inline as JSON. The XML file written next
                            // holds every table in the DataSet.
                            str1 = DataTableToJSONWithJSONNet(dsHolding.Tables["OUTPUT"], null);
                            string strServerFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", str + ".xml");
                            // WriteSchema stores column types with the data, so a reader of the
                            // file can rebuild the tables without guessing types.
                            dsHolding.WriteXml(strServerFilePath, XmlWriteMode.WriteSchema);
                            clsZipFile z = fnZipData(str);
                            APPCWCL = null;
                            APLOGIN = null;
                            dsHolding = null;
                            retVal = "OK";
                            // The reply is "OK#<base name>#<OUTPUT JSON>"; the caller can use the
                            // middle part to locate the written file.
                            return retVal + "#" + str + "#" + str1;
                        }
                    }
                    else
                    {
                        APPCWCL = null;
                        APLOGIN = null;
                        dsHolding = null;
                        // Only the first two characters of the report's message reach the log,
                        // followed by the method name and the masked parameters. The caller just
                        // sees "PROBLEM IN SP".
                        retVal = retVal.Substring(0, 2) + Environment.NewLine + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + strParameters + Environment.NewLine;
                        WriteMessageLog(retVal,false);
                        return "PROBLEM IN SP";
                    }
                }
                catch (Exception ex)
                {
                    // This catch covers login, report, XML and zip steps. Its log includes
                    // whatever retVal held when the exception was raised.
                    retVal = "Problem in API" + Environment.NewLine + retVal + Environment.NewLine + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + strParameters + Environment.NewLine + "Error Message: " + ex.Message.ToString() + Environment.NewLine + "Stack Trace: " + ex.StackTrace.ToString() + Environment.NewLine;
                    WriteMessageLog(retVal,false);
                    return "Problem in " + System.Reflection.MethodBase.GetCurrentMethod().Name;
                }
            }
            catch (Exception ex)
            {
                // This catch covers date parsing, decoding, the hit counter, the firm lookup and
                // the database steps. Its reply is the same as the inner catch, so callers cannot
                // tell the two apart.
                retVal = "On outer Try Catch" + Environment.NewLine + retVal + Environment.NewLine + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + strParameters + Environment.NewLine + "Error Message: " + ex.Message.ToString() + Environment.NewLine + "Stack Trace: " + ex.StackTrace.ToString() + Environment.NewLine;
                WriteMessageLog(retVal,false);
                return "Problem in " + System.Reflection.MethodBase.GetCurrentMethod().Name;
            }
        }
        /// <summary>
        /// Follows the same sequence as NSDLClientWiseHolding but takes a from/to transaction date
        /// pair and has no closed-account mode. It returns the second table of the report as JSON.
        /// </summary>
        public string ClientWiseTransaction(string p_UserName, string p_Password, string p_DataString, string p_FromTransactionDate, string p_ToTransactionDate, bool p_EntireClient,
    string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode,
    string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_IsLedgerBalance, bool p_UnBilledClient, bool p_OmitTransaction,
    string p_ReportOption)
        {
            // The log label "NoHolding" carries p_UnBilledClient's value here. Credentials are
            // logged before decryption, with the password masked.
            string strParameters = "LoginId:" + p_UserName + ",Password:" + "****" + ",DataString:" + p_DataString + ",FromTransactionDate:" + p_FromTransactionDate + ",ToTransactionDate:" + p_ToTransactionDate + ",EntireClient:" + p_EntireClient.ToString() + ",BranchCode:" + p_BranchCode + ",FromFamilyCode:" + p_FromFamilyCode + 
                ",ToFamilyCode:" + p_ToFamilyCode + ",GroupCode:" + p_GroupCode + ",UDSClientId:" + p_UDSClientId + ",FromClientName:" + p_FromClientName + ",ToClientName:" + p_ToClientName 
                + ",p_FromClientCode:" + p_FromClientCode + ",p_ToClientCode:" + p_ToClientCode + ",FirmNumber:" + p_FirmNumber.ToString() + ",SortOrder:" + p_SortOrder.ToString() + ",FinYear:" + p_FinYear + ",FiredFrom:" + p_FiredFrom + ",Ledgerbal:" + p_IsLedgerBalance.ToString() + ",NoHolding:" + p_UnBilledClient.ToString() + ",OmitTransaction:" + p_OmitTransaction.ToString() + ",ReportOption:" + p_ReportOption;


            string retVal = "", str="",str1="" ;
            // Decryption happens after strParameters is built, so logs never contain the plain
            // values.
            p_Password = CryptoHelper.Decrypt<AesManaged>(p_Password);
            p_UserName = CryptoHelper.Decrypt<AesManaged>(p_UserName);
            string sql = "";
            DataSet dsTransaction = new DataSet();

            DateTime datFromTransactionDate = new DateTime();
            DateTime datToTransactionDate = new DateTime();
            string strFirmName;

            DataTable ldms = new DataTable();
            string dir = getWebConfigColl("outputFolder", true, out ldms, "", "");
             string IP= getWebConfigColl("WebIP", true, out ldms, "", "");
             string Port= getWebConfigColl("WebPort", true, out ldms, "", "");
             ldms = new DataTable();

            try
            {
                p_FromClientCode = Decodethestring(p_FromClientCode, true);
                p_ToClientCode = Decodethestring(p_ToClientCode, true);
                // The hit is recorded under different tags than the holding report, so the two
                // calls can be counted apart.
                retVal = updateLddailyhit(p_FirmNumber.ToString(), p_FromClientCode, "StartClientwisetrans", "getclientmarkettrans");
                // As in the holding method, the resolved firm number replaces the caller's. A
                // result of 0 ends the call with null.
                p_FirmNumber = getNsdlfirm(p_UserName, p_Password, p_DataString, p_FromClientCode);
                strFirmName = "FIRMNAME" + Environment.NewLine;
                if (p_FirmNumber == 0)
                {
                    WriteServiceMessage("PROBLEM IN FIRM_NUMBER" + p_FromClientCode);
                    return null;
                }
                objUser = new UserObject { UserName = p_UserName, Password = p_Password, ConnectTo = p_DataString };

                ConnectDatabase cnDB = new ConnectDatabase(objUser);

                if (cnDB.ConnectToDatabase())
                {
                    // Unlike the holding call, the filter argument is empty. The escaped to-date
                    // is the cut-off, and both dates are still unparsed at this point.
                    sql = "stockholder.SP_Expand_Table_NEW '" + EscapeSqlLiteral(p_UserName) + "', '" + EscapeSqlLiteral(p_Password) + "', '" + EscapeSqlLiteral(p_DataString) + "', " + p_FirmNumber + ", '" + EscapeSqlLiteral(p_FromClientCode) + "', '01-Jan-1950', '<>', 0, '', '" + EscapeSqlLiteral(p_ToTransactionDate) + "', 5";
                    cnDB.ExecuteQuery(sql);
                }
                cnDB = null;

                //'validating transaction date
                datFromTransactionDate = System.DateTime.ParseExact(p_FromTransactionDate, "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                // Parsing comes after the stored procedure has run. A bad date therefore throws
                // here, and the outer catch handles it after the database work is already done.
                datToTransactionDate = System.DateTime.ParseExact(p_ToTransactionDate, "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US")); ;

                APC_ClientWiseTransaction APPCWCLTRANS = new APC_ClientWiseTransaction();

                try
                {
                    string strRetVal = "";

                    
                    APC_Login APLOGIN = new APC_Login();
                    // As in the holding method, retVal is passed by reference to Login. The status
                    // checked below comes from strRetVal instead.
                    bool lstblnretVAl = APLOGIN.Login(IP, Port, dir, Constants.Thread_PreFix, p_FirmNumber, ref retVal);


                    APPCWCLTRANS = new APC_ClientWiseTransaction();
                    // The report sets its status through the ref strRetVal argument. The trailing
                    // literal arguments are passed unchanged, with both parsed dates repeated at
                    // the end.
                    dsTransaction = APPCWCLTRANS.ClientWiseTransaction(p_UserName, p_Password, p_DataString, datFromTransactionDate, datToTransactionDate, p_EntireClient, p_BranchCode, p_FromFamilyCode, p_ToFamilyCode, p_GroupCode, p_UDSClientId, p_FromClientName, p_ToClientName, p_FromClientCode, p_ToClientCode, p_FirmNumber, p_SortOrder, p_FinYear, p_FiredFrom, p_IsLedgerBalance, p_UnBilledClient, p_OmitTransaction, false, true, "Y", "", false, false, datFromTransactionDate, datToTransactionDate, ref strRetVal);
                    retVal = strRetVal;
                    if (retVal.Substring(0, 2) == "OK")
                    {
                        // Table index 1, the second table, is serialized for the reply. The XML
                        // file still receives the whole DataSet.
                        str1 = DataTableToJSONWithJSONNet(dsTransaction.Tables[1], null);
                        str = "" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond;
                        string strServerFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", str + ".xml");
                        dsTransaction.WriteXml(strServerFilePath, XmlWriteMode.WriteSchema);
                        APPCWCLTRANS = null;
                        clsZipFile z = fnZipData(str);

                        dsTransaction = null;
                        APPCWCLTRANS = null;
                        APLOGIN = null;
                        retVal = "OK";
                        return retVal + "#" + str + "#" + str1;
                    }
                    else
                    {
                        APPCWCLTRANS = null;

                        dsTransaction = null;
                        APLOGIN = null;
                        // As in the holding method, only the first two status characters are
                        // logged, and the caller receives "PROBLEM IN SP".
                        retVal = retVal.Substring(0, 2) + Environment.NewLine + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + strParameters + Environment.NewLine;
                        WriteMessageLog(retVal,false);
                        return "PROBLEM IN SP";
                    }
                }
                catch (Exception ex)
                {
                    // This log omits retVal, so the Login or report status text is not recorded
                    // when an exception is caught here.
                    retVal = "Problem in API" + Environment.NewLine + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + strParameters + Environment.NewLine  + "Error Message: " + ex.Message.ToString() + Environment.NewLine + "Stack Trace: " + ex.StackTrace.ToString() + Environment.NewLine;
                    WriteMessageLog(retVal,false);

                    APPCWCLTRANS = null;
                    return "Problem in " + System.Reflection.MethodBase.GetCurrentMethod().Name;
                }
            }
            catch (Exception ex)
            {
                // The outer failure path covers decoding, the firm lookup, the stored procedure
                // and date parsing. It returns "Problem in ClientWiseTransaction".
                retVal = "On outer Try Catch" + Environment.NewLine + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + strParameters + Environment.NewLine + "Error Message: " + ex.Message.ToString() + Environment.NewLine + "Stack Trace: " + ex.StackTrace.ToString() + Environment.NewLine;
                WriteMessageLog(retVal,false);

                return "Problem in " + System.Reflection.MethodBase.GetCurrentMethod().Name;
            }
        }
    }
}
