/*
 * Stores, checks and clears one-time-password and session state for a client in the
 * give_one_time_password table, keyed by the client code padded to ten characters in the mobile
 * column. SaveotpinMobiletable writes base64-encoded OTP values and counters chosen by an option
 * word. ValidateClientcode and Logout work on the greentext column: validation refreshes it and
 * checks elapsed time against idletime, and logout sets it to NULL. Deletefile removes a named
 * file from one of two folders under the application directory and records the deletion.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns "OK" after the query runs, the exception message with stack trace if anything
        /// throws, and an empty string if ConnectToDatabase returns false. It opens its own
        /// connection from the lcLD* credentials and also assigns that user object to LdUser.
        /// </summary>
        public string SaveotpinMobiletable(string tcClientcode, string tcOption, string tcEmailOtp, string tcMobileOTP)
        {
            String lcError = string.Empty;
            String lcSql = string.Empty;
            string lcEncryptedMobileText = string.Empty;
            string lcEncryptedEmailText = string.Empty;
            DataTable oTable = new DataTable();
            objUser = new UserObject();
            objUser.UserName = lcLDUserName;
            objUser.Password = lcLDPassword;
            objUser.ConnectTo = lcLDDataString;

            ConnectDatabase oConn = new ConnectDatabase(objUser);
            LdUser = objUser;

            // Quotes are doubled before padding, so the value matches the fixed-width mobile
            // column; for example "AB12" becomes "AB12" followed by six spaces.
            tcClientcode = EscapeSqlLiteral(tcClientcode).PadRight(10, ' ');
            try
            {
                // The OTP values are masked as "****" in the log and never written out.
                WriteMessageLog(lcError + Environment.NewLine + "ORBIT EMAIL OTP Query:" + "****" + "ORBIT MOBILE OTP Query:" + "****",false);
                // The stored values are plain base64 of the UTF-8 bytes; for example "1234" is
                // stored as "MTIzNA==".
                byte[] mobilePlainTextBytes = System.Text.Encoding.UTF8.GetBytes(tcMobileOTP);
                lcEncryptedMobileText = System.Convert.ToBase64String(mobilePlainTextBytes);

                byte[] emailPlainTextBytes = System.Text.Encoding.UTF8.GetBytes(tcEmailOtp);
                lcEncryptedEmailText = System.Convert.ToBase64String(emailPlainTextBytes);
                if (oConn.ConnectToDatabase())
                {
                  
                    // The option is trimmed and upper-cased, so " insert " also selects INSERT. An
                    // option that matches none of the branches leaves lcSql empty when it reaches
                    // ExecuteQuery.
                    if (tcOption.Trim().ToUpper() == "INSERT")
                    {
                        lcSql = " Insert into give_one_time_password (secretkey,secret_code,mobile)values('" + lcEncryptedEmailText +"','" + lcEncryptedMobileText + "','" + tcClientcode + "')";
                    }
                    else if (tcOption.Trim().ToUpper() == "UPDATE")
                    {
                        lcSql = " Update give_one_time_password set secretkey='" + lcEncryptedEmailText + "',secret_code='" + lcEncryptedMobileText + "'  where mobile= '" + tcClientcode + "'";
                    }
                    else if (tcOption.Trim().ToUpper() == "UPDATE_IDLE_TIME")
                    {
                        lcSql = " Update give_one_time_password set greentext='" + lcEncryptedEmailText + "' where mobile='" + tcClientcode + "'";
                    }
                    else if (tcOption.Trim().ToUpper() == "UPDATE_ATTEMPT_COUNT")
                    {
                        // isnull treats a missing count as 0, so the first failed attempt stores
                        // 1.
                        lcSql = " Update give_one_time_password set time_attempt=isnull(time_attempt,0)+1,secretkey='" + lcEncryptedEmailText + "' where mobile='" + tcClientcode + "'";
                    }
                    else if (tcOption.Trim().ToUpper() == "RESET_ATTEMPT_COUNT")
                    {
                        lcSql = " Update give_one_time_password set time_attempt=0,secretkey='" + lcEncryptedEmailText + "' where mobile='" + tcClientcode + "'";
                    }
                    else if (tcOption.Trim().ToUpper() == "REINITIATE_OTP")
                    {
                        lcSql = " Update give_one_time_password set redtext='" + lcEncryptedEmailText + "',secret_code='" + lcEncryptedMobileText + "'  where mobile= '" + tcClientcode + "'";
                    }
                    else if (tcOption.Trim().ToUpper() == "RESET_REINITIATE_OTP")
                    {
                        lcSql = " Update give_one_time_password set redtext='" + lcEncryptedEmailText + "',secret_code='" + lcEncryptedMobileText + "'  where mobile= '" + tcClientcode + "'";
                    }
                    else if (tcOption.Trim().ToUpper() == "UPDATE_TRUE")
                    {
                        // The same encoded email argument goes into both secret_key and secretkey.
                        lcSql = " Update give_one_time_password set secret_key = '" + lcEncryptedEmailText + "',secretkey='" + lcEncryptedEmailText + "' where mobile= '" + tcClientcode + "'";
                    }
                    WriteMessageLog(tcOption + " Query:" + "****" + " mobile:" + tcClientcode,false);
                    oConn.ExecuteQuery(lcSql);
                    lcError = "OK";
                }
                
            }
            catch (Exception ex)
            {

                lcError = "Error Message:" + ex.Message.ToString() + "-->StackTrace:" + ex.StackTrace.ToString();
                WriteMessageLog(lcError + Environment.NewLine + "SQL:" + "****",false);

            }

            oConn = null;

            return lcError;

        }


            /// <summary>
            /// Returns "OK", "ERROR" or "ERROR-SESSION". tcCheckidletime receives the ERRORS value
            /// of the client's row, and stays "0" when that row is never read.
            /// </summary>
            public string ValidateClientcode(string tcFirmnumber, string tcFinancialyear, string tcDbstring, string tcclientcode, string tcOption,out string tcCheckidletime)
        {
           
           string lcErrors = string.Empty;
           string lcSqlStatements = string.Empty;
           DataTable oTables = new DataTable();

           tcCheckidletime = "0";

            try
           {
               // Initconnection has to report "OK" before any query runs. Otherwise its message is
               // returned unchanged.
               lcErrors= Initconnection(tcFirmnumber, tcFinancialyear, "", tcDbstring);
                if (lcErrors.Substring(0, 2) == "OK")
                {
                    string lcNow = DateTime.Now.ToString();
                    // greentext is refreshed to now only while the session is not idle beyond its
                    // limit. For example, with idletime 300 and greentext 310 seconds ago,
                    // DATEDIFF gives 310 > 300 and no row changes. A null or non-positive
                    // idletime, or a null greentext, always allows the update.
                    lcSqlStatements = "UPDATE give_one_time_password set greentext='" + lcNow + "' where mobile='" + EscapeSqlLiteral(tcclientcode).PadRight(10, ' ') + "'"
                     + " and (isnull(idletime,0)<=0 or greentext is null or DATEDIFF(second, greentext, '" + lcNow + "') <= idletime)";
                    oTables = oConn.Ld_Datatable(lcSqlStatements);
                    lcErrors = oConn.gcErrormessage;

                    // If the update returns a table whose first row has ERRORS = "OK", the method
                    // logs the statement and returns "ERROR" straight away, without running the
                    // second query.
                    if (lcErrors.Substring(0, 2) == "OK")
                    {
                        if (oTables != null)
                            if (oTables.Rows.Count > 0)
                                if (Convert.ToString(oTables.Rows[0]["ERRORS"]) == "OK")
                                {
                                    WriteMessageLog("UPDATED IDLE TIME SQL" + lcSqlStatements, false);
                                    lcErrors = "ERROR";
                                    return lcErrors;
                                }
                    }


                    Initconnection(tcFirmnumber, tcFinancialyear, "", tcDbstring);
                    lcSqlStatements = "";
                    // The CASE builds an ERRORS column. It is 'ERROR' for a cancel_reason of
                    // TIMEOUT or EXPIRED, or when mobile or clcode differ from the arguments, and
                    // 'OK' otherwise. The other columns follow through *.
                    lcSqlStatements = "Select case when cancel_reason = 'TIMEOUT' then 'ERROR' "
                     + Environment.NewLine + " when cancel_reason = 'EXPIRED' then 'ERROR'  "
                     + Environment.NewLine + " when mobile<>'" + EscapeSqlLiteral(tcclientcode).PadRight(10, ' ')+ "' then 'ERROR'"
                     + Environment.NewLine + " when clcode<>'" + EscapeSqlLiteral(tcFirmnumber) + "' then 'ERROR'"
                     + Environment.NewLine + "ELSE 'OK' END ERRORS,"
                     + Environment.NewLine + "* from"
                     + Environment.NewLine + "(Select * from give_one_time_password  where mobile='" + EscapeSqlLiteral(tcclientcode).PadRight(10, ' ') + "') a";

                    oTables = oConn.Ld_Datatable(lcSqlStatements);
                    lcErrors = oConn.gcErrormessage;

                    if (lcErrors.Substring(0, 2) == "OK")
                    {
                        if (oTables != null)
                        {
                            if (oTables.Rows.Count > 0)
                            {
                                lcErrors = "OK";
                                // The elapsed-time check runs only when greentext is non-blank and
                                // the row passed the CASE checks.
                                if (!string.IsNullOrWhiteSpace(oTables.Rows[0]["greentext"].ToString()) && Convert.ToString(oTables.Rows[0]["ERRORS"]) == "OK")
                                {
                                    if (!string.IsNullOrWhiteSpace(oTables.Rows[0].Field<DateTime>("greentext").ToString()))
                                    {
                                        // Worked case: greentext 10:00:00 and now 10:05:00 gives
                                        // 300 seconds. With idletime 120 the result is
                                        // "ERROR-SESSION". With idletime 0 the check is skipped
                                        // and "OK" stands.
                                        double ls = (DateTime.Now - oTables.Rows[0].Field<DateTime>("greentext")).TotalSeconds;

                                        if (Convert.ToInt32(oTables.Rows[0]["idletime"]) > 0)
                                        {
                                            if (Convert.ToInt64(ls) > Convert.ToInt32(oTables.Rows[0]["idletime"]))
                                            { lcErrors = "ERROR-SESSION"; }

                                        }
                                    }

                                }
                                tcCheckidletime = Convert.ToString(oTables.Rows[0]["ERRORS"]);
                            }
                            else
                                lcErrors = "ERROR";
                        }
                        else
                        {
                            WriteMessageLog("VALIDATE CLIENTCODE SQL:" + lcSqlStatements, false);
                            lcErrors = "ERROR";
                        }
                    }
                    else
                    {
                        WriteMessageLog(lcErrors + Environment.NewLine + "SQL:" + lcSqlStatements, true);
                        lcErrors = "ERROR";
                    }
                }
           }
           catch (Exception ex)
           {

               // Any exception, including one from Substring on a message shorter than two
               // characters, is logged with the SQL, and the caller receives only "ERROR".
               lcErrors = "Error Message:" + ex.Message.ToString() + "-->StackTrace:" + ex.StackTrace.ToString();
               WriteMessageLog(lcErrors + Environment.NewLine + "SQL:" + lcSqlStatements, true);
              lcErrors = "ERROR";
           }
           // The connection is released on every path that reaches here. The early return above
           // skips this call.
           Kill(oConn);
            return lcErrors;
       }

          /// <summary>
          /// Path.GetFileName drops any directory part, so "x/y/a.pdf" only ever matches "a.pdf"
          /// inside Reports_KRA, or inside TempPdfUploads when Reports_KRA has no such file.
          /// Exceptions from the file calls are not caught here.
          /// </summary>
          public string Deletefile(string tcFilename)
            {
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports_KRA", Path.GetFileName(tcFilename))))
                {

                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports_KRA", Path.GetFileName(tcFilename)));
                }
                else
                {

                    if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempPdfUploads", Path.GetFileName(tcFilename))))
                    {
                        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempPdfUploads", Path.GetFileName(tcFilename)));

                    }
                }

                // The log entry and the DELETED.TXT line are written, and "OK" is returned, even
                // when neither folder held the file.
                WriteMessageLog(tcFilename + "DELETED" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), true);
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\DELETED.TXT", tcFilename + "DELETED" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n");


                return "OK";

            }

          /// <summary>
          /// Returns "OK" when the update's error message begins with "OK", otherwise logs it and
          /// returns "LOGOUT FAILED".
          /// </summary>
          public string Logout(string tcFirmnumber, string tcFinancialYear, string tcBranchId, string tcDataString, string tcClientcode)
        {
            string lcErrors = "";
            string lcSqlStatements = string.Empty;

            tcClientcode = Decodethestring(tcClientcode, true);

          String  lcErrors1 = Initconnection(tcFirmnumber, tcFinancialYear, tcBranchId, tcDataString);

              // A NULL greentext lets the next ValidateClientcode update pass its "greentext is
              // null" condition. It also skips that method's elapsed-time check.
              lcSqlStatements = "UPDATE give_one_time_password SET greentext=NULL WHERE mobile='" + EscapeSqlLiteral(tcClientcode).PadRight(10, ' ') + "'";

            var oTables = oConn.Ld_Datatable(lcSqlStatements);

            if (Convert.ToBoolean(oConn.gcErrormessage.Substring(0, 2) == "OK"))
            {


                lcErrors = "OK";

            }
            else
            {
                WriteMessageLog(oConn.gcErrormessage, false);

                lcErrors = "LOGOUT FAILED";
            }
            Kill(oConn);

            return lcErrors;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null.
        /// </summary>
        private static string EscapeSqlLiteral(string tcValue)
        {
            return tcValue == null ? null : tcValue.Replace("'", "''");
        }


    }
}
