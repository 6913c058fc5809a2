/*
 * Checks a user's login for one of several software codes and returns a status string built from
 * database lookups. The software code picks the credentials and the queries. "LD.24" connects with
 * the class's LD login to the data source named in p_SQL, checks the employee's status and
 * remaining login attempts, and gathers company email details. Codes containing "WD.031" or
 * "WD.36" connect with settings read from configuration and compare the decoded password with a
 * column of the employee row. For exactly "WD.36" or "WD.031", a further statement runs against
 * the LD data source after the check, and any exception inside the main block yields a fixed "505"
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using clientlevel;
using System.Data.OleDb;
using System.Data.Common;
using System.Security.Cryptography;
using System.Net.Mail;
using BelmeRa;
using ldNSDLDLL;

using FTApiCall;
using System.ServiceModel;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using System.ServiceModel.Channels;
using System.Security.Cryptography.Xml;
using System.Web;

using Microsoft.VisualBasic.CompilerServices;
using Oracle.ManagedDataAccess.Client;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.OracleClient;

using KeyValues = System.Collections.Generic.KeyValuePair<string, string>;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Reflection.Emit;
using System.Web.UI;
using System.Linq.Expressions;
using System.Web.UI.WebControls;
using System.Net.Http.Headers;
using System.Web.UI.HtmlControls;
using System.Web.Routing;
using System.Runtime.Serialization.Json;

using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using iTextSharp.text;

using System.Net.NetworkInformation;
using BelmeRa.Model;
using CCMMobile;
using Razorpay.Api;

using NSDLMarginPledgeAPI;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Replies include "-1" for a password mismatch, "-100" when no employee row is found, and
        /// "0|" plus the employee name on a match for the WD codes. For "LD.24" the reply is the
        /// check result followed by the LD login check text. p_SQL must not be null: it is split
        /// before the try block, so a null would throw straight to the caller.
        /// </summary>
        public string CheckAccess(string lcSoftware, string lcUserId, string lcPassword, string lcConnectTo, short lnFirmNumber, long lnDpid, string lcFirmNumber, string p_SQL, short lnNumberOfAttempts = 0)
        {
            // lcResult starts empty, so a WD branch whose connection fails returns "" with nothing
            // added.
            string lcResult = "";
            // This flag is only assigned here, so the attempt check further down runs for every
            // "LD.24" employee row that is found.
            bool lbAttemptCheck = false;
            System.Text.StringBuilder loStringBuilder = new System.Text.StringBuilder();
            string lcSqlStatement = "";
            string lcConst_DBType = "";
            string lcConst_WEBUserType = "";

            string lcSql = p_SQL;
            // Only the "LD.24" branch reads these fields, taking index 3 as the data source. For
            // example, "a|b|c|SRC" connects to "SRC". With fewer than four fields, the index
            // throws inside the try and the caller gets "505  Invalid Password".
            string[] loSqlItems = lcSql.Split('|');
            string lcSqlAddrs = "";
            string lcSqlAddr = "";
            System.Data.Common.DbDataReader loDR = null;
            string lcString = "";
            string lcSoftware_toCheck = string.Concat(lcSoftware, "||", lcUserId, "||", lcPassword, "||", lcConnectTo, "||", Convert.ToString(lnFirmNumber), "||", Convert.ToString(lnDpid), "||", lcFirmNumber, "||", p_SQL, "||", Convert.ToString(lnNumberOfAttempts), "||", lbAttemptCheck.ToString());
            // Both values are decoded before any query, and the decoded password is what gets
            // compared with database columns.
            lcPassword = Decodethestring(lcPassword, true);
            lcUserId = Decodethestring(lcUserId, true);
            // Quotes are doubled so the text stays inside its SQL literal; for example, "D'SOUZA"
            // becomes "D''SOUZA". The queries compare UPPER(column) with this text as given, so
            // only an upper-case id can match.
            string lcSqlUserId = (lcUserId ?? string.Empty).Replace("'", "''");
            string lcSqlFirmNumber = (lcFirmNumber ?? string.Empty).Replace("'", "''");
            System.Data.DataTable dt = new System.Data.DataTable();
            // The same DataTable is passed as the out argument to each settings read, so only the
            // last read's table survives, and it is replaced with an empty one just after.
            string ldbId = getWebConfigColl("ldbUserId", true, out dt, "", "");
            string ldbPassword = getWebConfigColl("ldbPassword", true, out dt, "", "");
            string ldbConnect = getWebConfigColl("ldbConnectTo", true, out dt, "", "");
            string wdbId = getWebConfigColl("wdbUserId", true, out dt, "", "");
            string wdbPassword = getWebConfigColl("wdbPassword", true, out dt, "", "");
            string wdbConnect = getWebConfigColl("wdbConnectTo", true, out dt, "", "");
            dt = new System.Data.DataTable();

            try
            {

                // "LD.24" must match exactly, while the WD codes only need to appear in the
                // string. "WD.031" is tested before "WD.36", so a code containing both takes the
                // "WD.031" branch.
                if ((lcSoftware == "LD.24"))
                {

                    // objUser is a class field that each branch overwrites before building its
                    // connection.
                    UserObject loUser = new UserObject();
                    loUser.UserName = lcLDUserName;
                    loUser.Password = lcLDPassword;
                    loUser.ConnectTo = loSqlItems[3];
                    objUser = loUser;

                    ConnectDatabase loConnection = new ConnectDatabase(objUser);
                    System.Data.DataTable ldt = null;

                    if (loConnection.ConnectToDatabase())
                    {

                        lcSqlStatement = "";
                        lcSqlStatement = lcSqlStatement + "SELECT EMPLOYEE_ID, EMPLOYEE_NAME, ROLETYPE, APPLICATION_USER_TYPE, APPLICATION_ACCESS, STATUS ";
                        lcSqlStatement = lcSqlStatement + "FROM LD_EMPLOYEE_MASTER ";
                        lcSqlStatement = lcSqlStatement + "WHERE UPPER(EMPLOYEE_ID)='" + lcSqlUserId + "' ";
                        lcSqlStatement = lcSqlStatement + "AND UPPER(FIRM_NUMBER)='" + lcSqlFirmNumber + "' ";

                        ldt = loConnection.GetData(lcSqlStatement);

                        // Only the first row is read; column 5 is STATUS by the order of the
                        // select list.
                        loDR = loConnection.GetDataReader(lcSqlStatement);
                        lcString = string.Empty;
                        if (loDR.HasRows)
                        {
                            loDR.Read();
                            lcResult = loDR[5].ToString();
                            // A blocked employee returns at once, skipping the company details and
                            // the LD login check.
                            if (lcResult == "*BLOCKED*")
                            {
                                lcResult = "*BLOCKED*";
                                Kill(oConn);
                                loDR.Dispose();
                                return lcResult;
                            }
                            if (lbAttemptCheck == false)
                            {
                                // The reply must be at least two characters long, or the Substring
                                // calls throw and the outer catch answers "505". A reply starting
                                // with "-1" is returned unchanged.
                                lcResult = LDAttemptCheck(lcUserId, lcPassword, true, lcFirmNumber, lcConnectTo);
                                if (lcResult.Substring(0, 2) == "-1")
                                {
                                    Kill(oConn);
                                    loDR.Dispose();
                                    return lcResult;
                                }
                                if ((lcResult.Substring(0, 2) == StringResources.ReadString(8330)))
                                {
                                    lcSqlStatement = "";
                                    // This read filters on the employee id only, not on the firm
                                    // number.
                                    lcSqlStatement = lcSqlStatement + "SELECT ATTEMPTS ";
                                    lcSqlStatement = lcSqlStatement + "FROM LD_EMPLOYEE_MASTER ";
                                    lcSqlStatement = lcSqlStatement + "WHERE UPPER(EMPLOYEE_ID)='" + lcSqlUserId + "' ";
                                    loDR.Dispose();
                                    loDR = loConnection.GetDataReader(lcSqlStatement);
                                    if (loDR.HasRows)
                                    {
                                        loDR.Read();
                                        // The decision uses the stored ATTEMPTS value. If it is 1,
                                        // the status is set to "*BLOCKED*", the counter drops to 0
                                        // and "*BLOCKED*" is logged. If it is 0, the branch
                                        // returns at once without any update. If it is 3, the
                                        // counter drops to 2 and "*Attempt* 2" is logged.
                                        if ((Convert.ToInt16(loDR[0].ToString()) - 1) == 0)
                                        {
                                            lcSqlStatement = "";
                                            lcSqlStatement = "UPDATE LD_EMPLOYEE_MASTER SET STATUS = '*BLOCKED*' WHERE UPPER(EMPLOYEE_ID)='" + lcSqlUserId + "' ";

                                            try
                                            {
                                                loConnection.ExecuteQuery(lcSqlStatement);
                                            }
                                            catch (Exception ex)
                                            {
                                                string lcMessageSummary = "Error in Executing Query : " + ex.Message.ToString() + " and" + ex.StackTrace.ToString();
                                                WriteMessageLog(lcMessageSummary + System.Environment.NewLine + "Query : " + lcSqlStatement, true);
                                                Kill(oConn);
                                                loDR.Dispose();
                                                // A failed status update still returns "05", after
                                                // logging the query and error.
                                                return "05";
                                            }
                                        }
                                        else
                                        {
                                            if ((Convert.ToInt16(loDR[0].ToString()) - 1) < 0)
                                            {
                                                lcResult = "*BLOCKED*";
                                                Kill(oConn);
                                                loDR.Dispose();
                                                WriteMessageLog(lcResult, true);
                                                return "05";
                                            }
                                        }

                                        // The decrement also runs after a blocking update, so the
                                        // stored counter reaches 0 in that case.
                                        lcSqlStatement = "";
                                        lcSqlStatement = "UPDATE LD_EMPLOYEE_MASTER SET ATTEMPTS = ATTEMPTS -1 WHERE UPPER(EMPLOYEE_ID)='" + lcSqlUserId + "' ";
                                        try
                                        {
                                            loConnection.ExecuteQuery(lcSqlStatement);
                                            // The value comes from the row read before the update,
                                            // so minus one matches what is now stored.
                                            if ((Convert.ToInt16(loDR[0].ToString()) - 1) != 0)
                                            {
                                                lcResult = "*Attempt* " + Convert.ToString(Convert.ToInt16(loDR[0].ToString()) - 1);
                                            }
                                            else
                                            {
                                                lcResult = "*BLOCKED*";
                                            }
                                            Kill(oConn);
                                            loDR.Dispose();
                                            WriteMessageLog(lcResult, true);
                                            // Every path through this counter block returns "05";
                                            // the "*Attempt*" or "*BLOCKED*" text only goes to the
                                            // log.
                                            return "05";
                                        }
                                        catch (Exception ex)
                                        {
                                            string lcMessageSummary = "Error in Executing Query : " + ex.Message.ToString() + " and" + ex.StackTrace.ToString();
                                            WriteMessageLog(lcMessageSummary + System.Environment.NewLine + "Query : " + lcSqlStatement, true);
                                            Kill(oConn);
                                            loDR.Dispose();
                                            return "05";
                                        }
                                    }
                                }
                                else
                                {
                                    // A "-3" reply blocks the employee but does not return; a
                                    // failure here is logged and the flow goes on to the company
                                    // queries.
                                    if (lcResult.Substring(0, 2) == "-3")
                                    {
                                        lcSqlStatement = "";
                                        lcSqlStatement = "UPDATE LD_EMPLOYEE_MASTER SET STATUS = '*BLOCKED*' WHERE UPPER(EMPLOYEE_ID)='" + lcSqlUserId + "' ";
                                        try
                                        {
                                            loConnection.ExecuteQuery(lcSqlStatement);
                                        }
                                        catch (Exception ex)
                                        {
                                            lcResult = "Error in Executing Query : " + System.Environment.NewLine + StringResources.ReadString(12900) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString();
                                            WriteMessageLog(lcResult, false);

                                        }
                                    }
                                }

                            }
                        }
                        // This point is reached when no employee row exists, when the ATTEMPTS
                        // read finds no row, or after any LDAttemptCheck reply not handled above.
                        // A company row replaces lcResult. When no row is found, lcResult keeps
                        // whatever text it already had.
                        lcSqlStatement = "";
                        // The SQL "||" operator appends a comma to each address column before it
                        // is returned.
                        lcSqlStatement = "SELECT SUPPORT_EMAILID||',' AS SUPPORT_EMAILID, SALES_EMAILID||',' AS SALES_EMAILID, ACCOUNT_EMAILID||',' AS ACCOUNT_EMAILID ";
                        lcSqlStatement = lcSqlStatement + "FROM COMPANY_MASTER ";
                        lcSqlStatement = lcSqlStatement + "WHERE FIRM_NUMBER = '" + lcSqlFirmNumber + "' ";
                        // The previous reader is disposed before a new one is opened on the same
                        // connection; the same order is kept before each later query.
                        loDR.Dispose();
                        loDR = loConnection.GetDataReader(lcSqlStatement);
                        if (loDR.HasRows)
                        {
                            loDR.Read();
                            // lcSqlAddrs is not assigned anywhere in this method, so the segment
                            // between the last two '|' characters is empty.
                            lcResult = StringResources.ReadString(13390) + loDR[0].ToString().Trim() + StringResources.ReadString(4910) + loDR[1].ToString().Trim() + StringResources.ReadString(4910) + loDR[2].ToString().Trim() + '|' + lcSqlAddrs + '|';
                        }
                        lcSqlStatement = "";
                        lcSqlStatement = "SELECT * ";
                        lcSqlStatement = lcSqlStatement + "FROM COMPANY_MASTER ";
                        // This lookup matches the application user id and firm. Its first column
                        // plus '|' is appended only when a row exists.
                        lcSqlStatement = lcSqlStatement + "WHERE UPPER(APP_USER_ID)= '" + lcSqlUserId + "' ";
                        lcSqlStatement = lcSqlStatement + "AND UPPER(FIRM_NUMBER) = '" + lcSqlFirmNumber + "' ";
                        loDR.Dispose();
                        loDR = loConnection.GetDataReader(lcSqlStatement);
                        if (loDR.HasRows)
                        {
                            loDR.Read();
                            lcResult = lcResult + loDR[0].ToString().Trim() + '|';
                        }
                        loDR.Dispose();
                    }
                    else
                    {
                        // The LD login check below still runs and appends its reply to this text.
                        lcResult = "Unable to connect to the Database";
                    }
                    loConnection = null;
                    // This runs whether or not the connection opened. Its reply is appended at the
                    // end; lcString stays empty for the other software codes.
                    lcString = LD_LoginCheck(p_SQL, true);



                }
                else if (lcSoftware.Contains("WD.031"))
                {

                    UserObject loUser = new UserObject();

                    // The "WD.031" branch uses the wdb settings read from configuration.
                    loUser.UserName = wdbId;
                    loUser.Password = wdbPassword;
                    loUser.ConnectTo = wdbConnect;



                    objUser = loUser;

                    ConnectDatabase loConnection = new ConnectDatabase(objUser);
                    if ((loConnection.ConnectToDatabase()))
                    {
                        lcSqlStatement = "";
                        lcSqlStatement = lcSqlStatement + "SELECT EMPLOYEE_NAME ";
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(16546);
                        // The firm number is a short converted to text and left unquoted, so the
                        // column is compared as a number.
                        lcSqlStatement = lcSqlStatement + "WHERE FIRM_NUMBER = " + Convert.ToString(lnFirmNumber) + " ";
                        lcSqlStatement = lcSqlStatement + "AND UPPER(EMPLOYEE_ID) = '" + lcSqlUserId + "' ";

                        loDR = loConnection.GetDataReader(lcSqlStatement);
                        // When no employee row is found, the reply is "-100" and the password is
                        // not checked.
                        if (loDR.HasRows)
                        {
                            loDR.Read();
                            if (!string.IsNullOrEmpty(loDR[0].ToString().Trim()))
                            {
                                // For example, a name of "NAME" with padding gives "0|NAME".
                                lcResult = "0|" + loDR[0].ToString().Trim();
                            }
                            else
                            {
                                lcResult = "0|";
                            }

                            lcSqlStatement = "";
                            lcSqlStatement = lcSqlStatement + "SELECT EMPLOYEE_ID ";
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(18517);
                            lcSqlStatement = lcSqlStatement + "WHERE FIRM_NUMBER = " + Convert.ToString(lnFirmNumber) + " ";
                            lcSqlStatement = lcSqlStatement + "AND UPPER(EMPLOYEE_ID) = '" + lcSqlUserId + "' ";
                            loDR.Dispose();
                            // The decoded password is compared with the first column of this
                            // second read. A mismatch replaces the "0|" reply with "-1", and no
                            // row keeps the "0|" reply.
                            loDR = loConnection.GetDataReader(lcSqlStatement);
                            if (loDR.HasRows)
                            {
                                loDR.Read();
                                if (lcPassword != loDR[0].ToString().Trim())
                                {
                                    lcResult = "-1";
                                }

                            }

                        }
                        else
                        {
                            lcResult = "-100";
                        }
                        loDR.Dispose();
                    }

                    loConnection = null;
                }
                else if (lcSoftware.Contains("WD.36"))
                {

                    UserObject loUser = new UserObject();

                    // The "WD.36" branch uses the ldb settings.
                    loUser.UserName = ldbId;
                    loUser.Password = ldbPassword;
                    loUser.ConnectTo = ldbConnect;

                    objUser = loUser;

                    ConnectDatabase loConnection = new ConnectDatabase(objUser);
                    if ((loConnection.ConnectToDatabase()))
                    {
                        // The "_PAYIN" variant lists active employees whose id sorts after the
                        // given id, in id order. Any other "WD.36" code looks up the one employee
                        // for this firm and id.
                        if (lcSoftware.Contains("WD.36_PAYIN"))
                        {
                            lcSqlStatement = "";
                            lcSqlStatement = lcSqlStatement + "SELECT EMPLOYEE_NAME, EMPLOYEE_ID, APPLICATION_USER_TYPE ";
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(18970);
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(19158);
                            // The comparison is strictly greater, so the given user's own row is
                            // not listed.
                            lcSqlStatement = lcSqlStatement + "AND UPPER(EMPLOYEE_ID) > '" + lcSqlUserId + "' ";
                            lcSqlStatement = lcSqlStatement + "AND (EMPLOYEE_ID like 'WB%' OR EMPLOYEE_ID like 'GDB%' OR EMPLOYEE_ID like 'CU%level_1') ";
                            lcSqlStatement = lcSqlStatement + "AND ACTIVATION_STATUS = 'A' ";
                            lcSqlStatement = lcSqlStatement + "AND (EMPLOYEE_ID like 'WB%' or EMPLOYEE_ID like 'GDB%' or EMPLOYEE_ID like 'CU%') ";
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(19688);
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(19862);
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(19943);
                            lcSqlStatement = lcSqlStatement + "ORDER BY EMPLOYEE_ID";
                        }
                        else
                        {
                            lcSqlStatement = "";
                            lcSqlStatement = lcSqlStatement + "SELECT EMPLOYEE_NAME, EMPLOYEE_ID , APPLICATION_USER_TYPE, STATUS ";
                            lcSqlStatement = lcSqlStatement + StringResources.ReadString(19158);
                            lcSqlStatement = lcSqlStatement + "WHERE FIRM_NUMBER = " + Convert.ToString(lnFirmNumber) + " ";
                            lcSqlStatement = lcSqlStatement + "AND UPPER(EMPLOYEE_ID) = '" + lcSqlUserId + "' ";
                            lcSqlStatement = lcSqlStatement + "AND ACTIVATION_STATUS = 'A' ";
                            lcSqlStatement = lcSqlStatement + "AND ROLETYPE != '' ";
                        }

                        loDR = loConnection.GetDataReader(lcSqlStatement);
                        if (loDR.HasRows)
                        {
                            if (lcSoftware.Contains("WD.36_PAYIN"))
                            {
                                // Each row is written field by field: field 0 then "~", field 1
                                // then "|", other fields with no separator, and the row ends with
                                // "~". Field 3 is compared with the trimmed password and never
                                // written. For example, the row "A","WB1","U" gives "A~WB1|U~". A
                                // mismatch sets lcResult to "-1", dropping the text gathered so
                                // far, and later fields are appended after it.
                                while (loDR.Read())
                                {
                                    for (int II = 0; II <= (loDR.FieldCount - 1); II++)
                                    {
                                        if ((II == 3))
                                        {
                                            if (lcPassword.Trim() != loDR[II].ToString().Trim())
                                            {
                                                lcResult = "-1";
                                            }
                                        }
                                        string ab;
                                        switch ((II))
                                        {
                                            case 0:
                                                {
                                                    ab = "~";
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    ab = "|";
                                                    break;
                                                }
                                            default:
                                                {
                                                    ab = "";
                                                    break;
                                                }
                                        }

                                        if ((II != 3))
                                            lcResult += loDR[II].ToString() + ab;
                                    }
                                    lcResult += "~";
                                }
                                // The "0|" prefix is added whenever "-100" does not appear in the
                                // text, including after "-1" was set.
                                if (!lcResult.Contains("-100"))
                                    lcResult = "0|" + lcResult;
                            }
                            else
                            {
                                loDR.Read();
                                // Column 1 is EMPLOYEE_ID in the select list. It is trimmed before
                                // the comparison; the password is not.
                                if (lcPassword != loDR[1].ToString().Trim())
                                {
                                    lcResult = "-1";
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(loDR[0].ToString().Trim()))
                                    {
                                        lcResult = "0|" + loDR[0].ToString().Trim();
                                    }
                                    else
                                    {
                                        lcResult = "0|";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No matching active employee gives "-100".
                            lcResult = "-100";

                        }

                        // The result is logged for both "WD.36" variants before the reader is
                        // released.
                        WriteMessageLog("lcResult :" + lcResult, false);
                        loDR.Dispose();
                    }

                    loConnection = null;

                }
                else
                {
                    // Any other software code returns this reply without opening a connection.
                    Kill(oConn);
                    if (loDR != null)
                        loDR.Dispose();
                    return "500   Unable to connect to the Database Server";
                }
                // Exact equality is used here, so "WD.36_PAYIN" and other codes that only contain
                // these values skip this step. The statement is built from resource text around
                // the user id and software code. On success, the check result is left unchanged.
                if ((lcSoftware == "WD.36") || (lcSoftware == "WD.031"))
                {
                    UserObject loUserCompMst = new UserObject();
                    loUserCompMst.UserName = lcLDUserName;
                    loUserCompMst.Password = lcLDPassword;
                    loUserCompMst.ConnectTo = lcLDDataString;
                    objUser = loUserCompMst;

                    ConnectDatabase loConnection = new ConnectDatabase(objUser);
                    if ((loConnection.ConnectToDatabase()))
                    {
                        lcSqlStatement = StringResources.ReadString(20375);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(20432) + lcSqlUserId + StringResources.ReadString(20465) + lcSoftware + StringResources.ReadString(20504);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(20571) + lcSoftware + StringResources.ReadString(20735);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(20742);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(20783);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(21079);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(21130);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(21155);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(21441);
                        lcSqlStatement = lcSqlStatement + StringResources.ReadString(21468) + lcSqlUserId + StringResources.ReadString(21489) + lcSoftware + StringResources.ReadString(21498);

                        try
                        {
                            // On failure the query and error are logged, and a fixed resource
                            // reply is returned in place of the check result.
                            loConnection.ExecuteQuery(lcSqlStatement);
                        }
                        catch (Exception ex)
                        {
                            lcResult = "Error in Executing Query : " + System.Environment.NewLine + StringResources.ReadString(12900) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString() + StringResources.ReadString(4910) + lcSqlStatement;
                            WriteMessageLog(lcResult, false);
                            lcResult = StringResources.ReadString(21541);
                            loConnection = null;
                            return lcResult;
                        }
                    }
                    loConnection = null;

                }
            }
            catch (Exception ex)
            {
                // Any exception in the block ends here. Examples are a reply shorter than two
                // characters reaching Substring, too few p_SQL fields, or a null software code
                // reaching Contains. The details go to the log; the caller only sees "505  Invalid
                // Password".
                lcResult = "Error in CheckAccess : " + ex.Message.ToString() + "  " + ex.StackTrace.ToString();
                WriteMessageLog("ErrCheck access" + lcResult, true);
                Kill(oConn);
                return "505  Invalid Password";
            }
            Kill(oConn);
            // The LD login check reply is appended; it is empty for every branch except "LD.24".
            return lcResult + lcString;
        }
    }
}
