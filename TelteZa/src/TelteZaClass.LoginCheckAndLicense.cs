/*
 * Checks a login request, given as one pipe-separated string, against a database and builds a
 * combined status message from a chain of queries. It also provides license reading and two
 * lookups used on the login screen. LD_LoginCheck opens the connection through Initconnection and
 * reads the login name. Depending on the database name, it then reads an exposure row or falls
 * back to CheckUserAuthorization, and appends several further query results to the message.
 * CheckUserAuthorization and ReadLicense open a separate ConnectDatabase connection from the
 * lcLDUserName, lcLDPassword and lcLDDataString fields and store its user in the shared objUser
 * field. Each method calls Kill on the shared oConn field before each of its return statements.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using clientlevel;
using System.IO;
using System.Reflection;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region "LD_LoginCheck"
        //Parameters:
            //p_SQL - Includes Userid, unique id, password and other identities.
            //This functions returns success or faliure messages on login if successful will also return other necessary information.
        public string LD_LoginCheck(string p_SQL, bool lbEncrypted = true)
        {
            // Fields of p_SQL are read by position: 0 server, 1 client code, 2 password, 3 user
            // id, 4 database name. When lbEncrypted is true, fields 1 and 2 go through
            // Decodethestring first. Any exception during parsing lands in the outer catch, which
            // returns resource 26396. Examples are a null p_SQL or fewer than five fields.
            string lcConnSuc = null;
            string lcLoginName = "";
            string lcLoginstatus_into = null;
            // Builds a copy of the request with the password field replaced by "****", and that
            // copy is used only in log text. With fewer than three fields nothing is masked.
            string[] lcLogParameter = p_SQL == null ? null : p_SQL.Split('|');
            if (lcLogParameter != null && lcLogParameter.Length > 2) lcLogParameter[2] = "****";
            string lcLoginSQL = lcLogParameter == null ? null : string.Join("|", lcLogParameter);
            string lcLoginMessage = StringResources.ReadString(794);
            DataTable loDataTable = new DataTable();
            string lcclientexposurelimit = "";
            lcConnSuc = StringResources.ReadString(21676);

            try
            {
                string[] lcParameter = p_SQL.Split('|');
                string lcServers = lcParameter[0].ToString();
                string lcDatabaseName = lcParameter[4].ToString();
                string lcUserid = lcParameter[3].ToString();

                string lcLoginClientCode = lbEncrypted ? Decodethestring(lcParameter[1].ToString(), true) : lcParameter[1].ToString();
                string lcLoginClientPassword = lbEncrypted ? Decodethestring(lcParameter[2].ToString(), true) : lcParameter[2].ToString();
                // Single quotes are doubled, so O'Neil becomes O''Neil and stays inside a quoted
                // literal once concatenated into SQL text. The raw values are kept for calls that
                // take them unescaped.
                string lcSqlClientCode = lcLoginClientCode == null ? null : lcLoginClientCode.Replace("'", "''");
                string lcSqlServers = lcServers.Replace("'", "''");
                string lcSqlDatabaseName = lcDatabaseName.Replace("'", "''");

                // Throughout, the first two characters of a status string are compared with
                // resource 2472 to decide whether to continue. Substring(0, 2) throws on a status
                // shorter than two characters, and the outer catch handles that.
                lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);

                if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472))
                {
                    string lcSQLstring;
                    lcSQLstring = StringResources.ReadString(21741) + lcSqlServers + StringResources.ReadString(8240);
                    lcSQLstring = lcSQLstring + StringResources.ReadString(22191) + lcSqlClientCode + StringResources.ReadString(8240);
                    lcSQLstring += StringResources.ReadString(22234);
                    lcSQLstring += StringResources.ReadString(22432);
                    lcSQLstring = lcSQLstring + StringResources.ReadString(13522) + lcSqlServers + StringResources.ReadString(8282);
                    
                    
                    // The query's status comes from oConn.gcErrormessage, not from the
                    // Ld_Datatable return value.
                    loDataTable = oConn.Ld_Datatable(lcSQLstring);
                    lcConnSuc = oConn.gcErrormessage;

                    if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472))
                    {
                        if (loDataTable != null)
                        {
                            if (loDataTable.Rows.Count > 0)
                            {
                                lcLoginName = loDataTable.Rows[0][0].ToString();
                                // The first four characters of the database name are read as a
                                // number. For example, "2015ABC" gives 2015, which is at least
                                // 2012, so the exposure lookup runs. "2009ABC" instead gets the
                                // plain login-name message. Non-numeric or too-short names throw
                                // and end in the outer catch.
                                if (Convert.ToInt32(lcDatabaseName.Substring(0, 4)) >= 2012)
                                {
                                    lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);
                                    lcSQLstring = StringResources.ReadString(22586);
                                    // PadRight turns "AB12" into "AB12" plus six spaces, giving a
                                    // fixed width of ten. Codes of ten or more characters are left
                                    // unchanged.
                                    lcSQLstring = lcSQLstring + StringResources.ReadString(22826) + lcSqlClientCode.PadRight(10, ' ') + StringResources.ReadString(8240);
                                    loDataTable = null; loDataTable = oConn.Ld_Datatable(lcSQLstring);
                                    lcConnSuc = oConn.gcErrormessage;

                                    if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472))
                                    {
                                        if (loDataTable != null)
                                        {
                                            // Initconnection runs again after the query, while
                                            // loDataTable still holds the exposure result read
                                            // below.
                                            lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);

                                            if (loDataTable.Rows.Count > 0)
                                            {
                                                lcclientexposurelimit = loDataTable.Rows[0][0].ToString();

                                                // The second column, compared with resource 4976,
                                                // chooses the message form and the follow-up query.
                                                // The other form also puts the first column value
                                                // into the message.
                                                if (loDataTable.Rows[0][1].ToString() == StringResources.ReadString(4976))
                                                {
                                                    lcLoginMessage = StringResources.ReadString(22887) + lcLoginName + StringResources.ReadString(8041);
                                                    // Trimming before padding ensures that a shorter
                                                    // code with stray spaces still comes out at exactly
                                                    // ten characters.
                                                    lcSQLstring = StringResources.ReadString(22938) + lcSqlClientCode.Trim().PadRight(10, ' ') + StringResources.ReadString(8282);
                                                    loDataTable = null; loDataTable = oConn.Ld_Datatable(lcSQLstring);
                                                }
                                                else
                                                {
                                                    lcLoginMessage = StringResources.ReadString(23104) + loDataTable.Rows[0][0].ToString() + StringResources.ReadString(8041) + lcLoginName + StringResources.ReadString(8041);
                                                    lcSQLstring = StringResources.ReadString(23143) + lcSqlClientCode.Trim().PadRight(10, ' ') + StringResources.ReadString(8240);
                                                    loDataTable = null; loDataTable = oConn.Ld_Datatable(lcSQLstring);
                                                }


                                            }
                                            else
                                            {
                                                // With no exposure row, the password check runs on
                                                // the separate connection. If its result starts with
                                                // the resource 8325 prefix, that result is returned
                                                // at once and the remaining queries are skipped.
                                                lcLoginMessage = CheckUserAuthorization(lcServers, lcLoginClientCode, lcLoginClientPassword, lcLoginName);
                                                if (lcLoginMessage.Substring(0, 2) == StringResources.ReadString(8325))
                                                {
                                                    Kill(oConn);
                                                    return lcLoginMessage;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // The same password fallback and early return apply
                                            // when the exposure query gave no table at all.
                                            lcLoginMessage = CheckUserAuthorization(lcServers, lcLoginClientCode, lcLoginClientPassword, lcLoginName);
                                            if (lcLoginMessage.Substring(0, 2) == StringResources.ReadString(8325))
                                            {
                                                Kill(oConn);
                                                return lcLoginMessage;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    lcLoginMessage = StringResources.ReadString(8041) + lcLoginName + StringResources.ReadString(8041);
                                }



                                // Each query from here on is preceded by a new Initconnection call
                                // with the same four arguments. The prefix checks read that
                                // connection status, not the query's gcErrormessage.
                                lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);
                                lcSQLstring = StringResources.ReadString(23273) + lcSqlServers + StringResources.ReadString(8282);
                                loDataTable = null;
                                loDataTable = oConn.Ld_Datatable(lcSQLstring);
                                if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472) && loDataTable != null)
                                {
                                    // Rows[0] on an empty table throws and goes to the outer
                                    // catch. Any occurrence of resource 24211 is stripped from the
                                    // value.
                                    lcLoginstatus_into = loDataTable.Rows[0][0].ToString().Replace(StringResources.ReadString(24211), "");

                                }
                                else
                                {
                                    // On failure the query error and SQL text are logged, and
                                    // lcLoginstatus_into stays null.
                                    WriteMessageLog(StringResources.ReadString(24216) + oConn.gcErrormessage.ToString() + StringResources.ReadString(4910) + lcSQLstring, true);
                                }

                                lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);
                                // GetValue(2) takes the third '~' field of the login name, so
                                // "x~y~z" gives "z". Fewer than three fields throws and goes to
                                // the outer catch.
                                lcSQLstring = StringResources.ReadString(24293) + lcSqlServers + StringResources.ReadString(24533) + Convert.ToString(lcLoginName.Split('~').GetValue(2)).Replace("'", "''") + StringResources.ReadString(8282);
                                loDataTable = null;
                                loDataTable = oConn.Ld_Datatable(lcSQLstring);
                                if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472) && loDataTable != null)
                                {
                                    // The second value is joined to the first with the resource
                                    // 4910 separator.
                                    lcLoginstatus_into = lcLoginstatus_into + StringResources.ReadString(4910) + loDataTable.Rows[0][0].ToString().Replace(StringResources.ReadString(24211), "");
                                }
                                lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);
                                lcSQLstring = StringResources.ReadString(24570) + lcSqlServers + StringResources.ReadString(24768);
                                loDataTable = null;
                                loDataTable = oConn.Ld_Datatable(lcSQLstring);
                                if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472) && loDataTable != null)
                                {
                                    lcLoginMessage += loDataTable.Rows[0][0].ToString().Replace(StringResources.ReadString(24211), "");
                                }
                                // The separator is appended whether or not the previous query
                                // supplied text, so the message keeps its field layout.
                                lcLoginMessage = lcLoginMessage + StringResources.ReadString(8041);
                                lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);
                                lcSQLstring = StringResources.ReadString(24815);

                                lcSQLstring += StringResources.ReadString(25343) + lcSqlDatabaseName + StringResources.ReadString(25424) + lcSqlServers + StringResources.ReadString(8282);
                                loDataTable = null;
                                loDataTable = oConn.Ld_Datatable(lcSQLstring);

                                if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472) && loDataTable != null)
                                {
                                    // The database-specific value is appended directly after that
                                    // separator.
                                    lcLoginMessage = lcLoginMessage + loDataTable.Rows[0][0].ToString();
                                }

                            }
                            else
                            {
                                // When the login-name query returned no rows, the message is
                                // replaced by a resource text. The client query below still runs
                                // for this case.
                                lcConnSuc = StringResources.ReadString(25465);
                                lcLoginMessage = StringResources.ReadString(25534);
                            }

                            lcConnSuc = Initconnection(lcServers, lcDatabaseName, "", lcUserid);

                            // This query runs both when the login name was found and when it was
                            // not, using the server and the client code padded to ten characters.
                            lcSQLstring = StringResources.ReadString(25597) + lcSqlServers + StringResources.ReadString(25849) + lcSqlClientCode.PadRight(10, ' ') + StringResources.ReadString(8282);

                            // This block has its own try, so failures here return resource 26133
                            // instead of the outer catch's 26396.
                            try
                            {
                                loDataTable = null;
                                loDataTable = oConn.Ld_Datatable(lcSQLstring);

                                if (lcConnSuc.Substring(0, 2) == StringResources.ReadString(2472) && loDataTable != null)
                                {
                                    // An empty result still appends the separator, keeping the
                                    // number of fields in the message the same.
                                    if (loDataTable.Rows.Count == 0)
                                    {
                                        lcLoginMessage += StringResources.ReadString(4910);
                                    }
                                    else
                                    {
                                        lcLoginMessage = lcLoginMessage + StringResources.ReadString(4910) + loDataTable.Rows[0][0].ToString();
                                        if (!string.IsNullOrEmpty(loDataTable.Rows[0][0].ToString()) && !string.IsNullOrEmpty(lcclientexposurelimit))
                                        {
                                            // Characters 0–1 and 3–4 of both values are compared,
                                            // and index 2 is skipped. For example, "ab-cdX" and
                                            // "ab/cdY" match on "ab" and "cd", so OptionHistory is
                                            // called. A value shorter than five characters throws,
                                            // and the catch below handles it.
                                            if (Convert.ToString(loDataTable.Rows[0][0].ToString()).Substring(0, 2) == Convert.ToString(lcclientexposurelimit).Substring(0, 2)
                                                && Convert.ToString(loDataTable.Rows[0][0].ToString()).Substring(3, 2) == Convert.ToString(lcclientexposurelimit).Substring(3, 2))
                                            {
                                                OptionHistory(lcServers, lcLoginClientCode, StringResources.ReadString(25930), StringResources.ReadString(25951), StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcUserid, lcDatabaseName, "");

                                            }
                                        }

                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                lcLoginstatus_into = StringResources.ReadString(25997) + Environment.NewLine + StringResources.ReadString(26108) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString();
                                WriteMessageLog(lcLoginstatus_into, true);
                                Kill(oConn);
                                return StringResources.ReadString(26133);
                            }

                        }
                        else
                        {
                            // When the login-name query gave a null table, status and message both
                            // come from resources and execution continues to the final return.
                            lcConnSuc = StringResources.ReadString(26174);
                            lcLoginMessage = StringResources.ReadString(26243);
                        }

                    }
                    else
                    {
                        // The log entry splits the status into its two-character prefix and the
                        // remainder, and adds the method name and the masked request.
                        loDataTable = null;
                        lcLoginstatus_into = lcConnSuc.Substring(0, 2) + StringResources.ReadString(4910) + lcConnSuc.Substring(2) + StringResources.ReadString(4910) + Environment.NewLine + StringResources.ReadString(26306) + MethodBase.GetCurrentMethod().Name + Environment.NewLine + StringResources.ReadString(26369) + lcLoginSQL + Environment.NewLine;
                        WriteMessageLog(lcLoginstatus_into, true);
                        Kill(oConn);
                        return StringResources.ReadString(26396);
                    }
                }
                else
                {
                    loDataTable = null;
                    // The same logging and fixed return apply when the first Initconnection status
                    // does not carry the expected prefix.
                    lcLoginstatus_into = lcConnSuc.Substring(0, 2) + StringResources.ReadString(4910) + lcConnSuc.Substring(2) + StringResources.ReadString(4910) + Environment.NewLine + StringResources.ReadString(26437) + Environment.NewLine + MethodBase.GetCurrentMethod().Name + Environment.NewLine + StringResources.ReadString(26369) + lcLoginSQL + Environment.NewLine;
                    WriteMessageLog(lcLoginstatus_into, true);
                    Kill(oConn);
                    return StringResources.ReadString(26396);
                }

                Kill(oConn);
                // Only a final status without the resource 2472 prefix is logged, using its first
                // three characters and the message.
                if (lcConnSuc.Substring(0, 2) != StringResources.ReadString(2472))
                {
                    WriteMessageLog(lcConnSuc.Substring(0, 3) + lcLoginMessage, true);
                }
                // If the final status starts with the resource 8325 prefix, a fixed resource text
                // is returned. Otherwise the caller gets the first three status characters
                // followed by the accumulated message.
                return ((lcConnSuc.Substring(0, 2) == StringResources.ReadString(8325))) == false ? lcConnSuc.Substring(0, 3) + lcLoginMessage : StringResources.ReadString(26396);


            }
            catch (Exception ex)
            {
                // Logs the method name, masked request, exception message and stack trace. The
                // caller only ever sees resource 26396.
                lcLoginstatus_into = StringResources.ReadString(26504) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + Environment.NewLine + StringResources.ReadString(26369) + lcLoginSQL + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(26563) + ex.StackTrace.ToString() + Environment.NewLine;
                WriteMessageLog(lcLoginstatus_into, true);
                Kill(oConn);
                return StringResources.ReadString(26396);
            }
        }
        #endregion
        #region Get Licence
        /// <summary>
        /// Reads the stored password for a client code and server over a separate ConnectDatabase
        /// connection and compares it with p_password. It returns resource 26740 on mismatch and
        /// 22887 + login name + 8041 on match, the same form as LD_LoginCheck's exposure branch. If
        /// the connection fails it returns 27062. There is no try here, so exceptions reach the
        /// caller.
        /// </summary>
        private string CheckUserAuthorization(string p_servername, string p_client_code, string p_password, string p_LoginName)
        {

            string lcConnSuc = "";
            string lcoraPassword = "";
            DbDataReader loDR_SQL = null;
            string lcSqlClientCode = p_client_code == null ? null : p_client_code.Replace("'", "''");
            string lcSQLstring = StringResources.ReadString(26580);
            lcSQLstring = lcSQLstring + StringResources.ReadString(8179) + lcSqlClientCode + StringResources.ReadString(8240);
            lcSQLstring = lcSQLstring + StringResources.ReadString(26703) + (p_servername == null ? null : p_servername.Replace("'", "''")) + StringResources.ReadString(8282);

            // The shared objUser field is replaced on every call.
            objUser = new UserObject()
            {
                UserName = lcLDUserName,
                Password = lcLDPassword,
                ConnectTo = lcLDDataString
            };
            ConnectDatabase loDal = new ConnectDatabase(objUser);

            if (loDal.ConnectToDatabase() == true)
            {
                loDR_SQL = loDal.GetDataReader(lcSQLstring);

                // Only the first column of the first row is used. When there is no row,
                // lcoraPassword stays "".
                if (loDR_SQL.HasRows == true)
                {
                    if (loDR_SQL.Read() == true)
                    {
                        lcoraPassword = loDR_SQL[0].ToString();
                    }
                }
                loDR_SQL.Close();
                // Both sides are trimmed, so "pw  " and "pw" are treated as equal. A null
                // p_password throws.
                if (lcoraPassword.Trim() != p_password.Trim())
                {
                    lcConnSuc = StringResources.ReadString(26740);
                }
                else
                {
                    lcConnSuc = StringResources.ReadString(22887) + p_LoginName + StringResources.ReadString(8041);
                    string lcReadLicenseCommand = StringResources.ReadString(26779);
                    // This command uses the quote-doubled client code and stored password, and it
                    // runs on oConn rather than on loDal.
                    lcReadLicenseCommand = lcReadLicenseCommand + StringResources.ReadString(27013) + lcSqlClientCode + StringResources.ReadString(27018) + lcoraPassword.Replace("'", "''") + StringResources.ReadString(27057);

                    DataTable oTable = new DataTable();
                    oTable = oConn.Ld_Datatable(lcReadLicenseCommand);
                }


            }
            else
            {
                lcConnSuc = StringResources.ReadString(27062);
            }

            Kill(oConn);
            return lcConnSuc;
        }
        /// <summary>
        /// If a license file exists in the application base directory, LicenseStore is given its
        /// name, WriteLicense is called with lcLDDataString, and the file is deleted. A later call
        /// therefore skips that step unless a new file appears. The method then reads the stored
        /// license bytes, decodes them as UTF-8 and returns the result of CheckLicense for the
        /// caller's table and date. It returns null when the connection fails or no row is found.
        /// </summary>
        public string ReadLicense(DataTable loDataTable, string lcTodaysDate)
        {

            string lcConnSuc = null;

            string lcHex = "";
            string licenseFilename = AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(27129);

            DbDataReader loDR_SQL = null;

            LicenseStore oInternalCls = new LicenseStore();

            try
            {
                // These credentials are the same fields used to build the ConnectDatabase user
                // below.
                oInternalCls.UserName = lcLDUserName;
                oInternalCls.Password = lcLDPassword;

                if (File.Exists(licenseFilename))
                {

                    oInternalCls.LicenseFileName = licenseFilename;
                    //Write the new license
                    oInternalCls.WriteLicense(lcLDDataString);
                    // The file is deleted only after WriteLicense returns. If WriteLicense throws,
                    // the file remains and the catch returns resource 27521.
                    File.Delete(licenseFilename);
                    WriteMessageLog(StringResources.ReadString(27156), false);
                }

                string lcReadLicenseCommand;
                lcReadLicenseCommand = StringResources.ReadString(27233);

                objUser = new UserObject()
                {
                    UserName = lcLDUserName,
                    Password = lcLDPassword,
                    ConnectTo = lcLDDataString
                };
                ConnectDatabase loDal = new ConnectDatabase(objUser);

                if (loDal.ConnectToDatabase() == true)
                {
                    #region "Read License"
                    loDR_SQL = loDal.GetDataReader(lcReadLicenseCommand);
                    if (loDR_SQL.HasRows == true)
                    {
                        if (loDR_SQL.Read() == true)
                        {
                            // The cast requires the first column to be binary, and any other type
                            // throws into the catch below.
                            lcHex = Encoding.UTF8.GetString((byte[])loDR_SQL[0]);
                            lcConnSuc = oInternalCls.CheckLicense(lcHex, loDataTable, lcTodaysDate);
                            WriteMessageLog(StringResources.ReadString(27342), false);
                            WriteMessageLog(StringResources.ReadString(27405), false);
                        }
                    }
                    #endregion "Read License"


                }


            }
            catch (Exception ex)
            {
                lcConnSuc = StringResources.ReadString(27444) + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(26563) + ex.StackTrace.ToString();
                WriteMessageLog(lcConnSuc, true);
                // Full details go to the log, while the caller receives only the fixed resource
                // 27521 text.
                lcConnSuc = StringResources.ReadString(27521);
            }

            Kill(oConn);
            return lcConnSuc;
        }
        #endregion
        #region GetLoginMessage
        /// <summary>
        /// Uses fields 0, 4 and 3 (server, database, user id) of the same pipe format, then passes
        /// oConn and today's date to Clientlogin.getLoginmessage. It returns "" when the connection
        /// prefix does not match, and resource 27594 on an exception. Splitting and indexing happen
        /// outside the try, so too few fields throw to the caller before Kill runs.
        /// </summary>
        public string getLoginmessage(string p_SQL)
        {
            Thinclientlevel.Clientlogin oClientEmp = new Thinclientlevel.Clientlogin();
            string[] lcParameter = p_SQL.Split('|');
            string lcConnString, lcMessage;
            DateTime loDate;

            lcConnString = ""; lcMessage = "";
            lcConnString = Initconnection(lcParameter[0].ToString(), lcParameter[4].ToString(), "", lcParameter[3].ToString());

            if (lcConnString.Substring(0, 2) == StringResources.ReadString(2472))
            {
                #region "Login"

                try
                {
                    // DateTime.Today is the local date with its time part set to midnight.
                    loDate = DateTime.Today;
                    lcMessage = oClientEmp.getLoginmessage(oConn, loDate);
                }
                catch (Exception ex)
                {
                    WriteMessageLog(StringResources.ReadString(794) + ex.Message.ToString(), true);
                    lcMessage = StringResources.ReadString(27594);
                }
                #endregion
            }

            oClientEmp = null;
            Kill(oConn);
            return lcMessage;
        }
        #endregion
        #region Tip Of the day
        /// <summary>
        /// Follows the same pattern as getLoginmessage without a date. It returns "" when the
        /// prefix does not match, and resource 27649 when Clientlogin.getTipoftheday throws.
        /// </summary>
        public string getTipoftheday(string p_SQL)
        {
            Thinclientlevel.Clientlogin oClientEmp = new Thinclientlevel.Clientlogin();
            string[] lcParameter = p_SQL.Split('|');
            string lcConnString, lcMessage;

            lcConnString = ""; lcMessage = "";
            lcConnString = Initconnection(lcParameter[0].ToString(), lcParameter[4].ToString(), "", lcParameter[3].ToString());

            if (lcConnString.Substring(0, 2) == StringResources.ReadString(2472))
            {
                #region "Login"

                try
                {
                    lcMessage = oClientEmp.getTipoftheday(oConn);
                }
                catch (Exception ex)
                {
                    lcMessage = StringResources.ReadString(27649);
                    WriteMessageLog(StringResources.ReadString(794) + ex.Message.ToString(), true);
                }
                #endregion
            }

            oClientEmp = null;
            Kill(oConn);
            return lcMessage;
        }
        #endregion
    }
}
