/*
 * Runs a whole login in one call for a firm and user, and returns either an early status or
 * message string or one long delimited reply. It optionally confirms an OTP first, then checks the
 * user record, status and attempt counter on the lcConnectTo database. After that it runs
 * LD_LoginCheck and gathers the login message, active status, tip of the day and ITR date windows.
 * The reset list and group list each come from their own connection, with target and credentials
 * read through getWebConfigColl, and a failure there is only logged. Each of the three
 * ConnectDatabase objects is built from the shared objUser field, which is reassigned just before
 * each one.
 */
using System;
using System.Web;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using System.Globalization;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;
using System.Net.Mail;
using System.Security.Cryptography;
using Ionic.Zip;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using App.Models;

using Razorpay.Api;

namespace TelteZa
{
    public partial class TelteZaClass
    {

        #region SingleLoginAccess

        /// <summary>
        /// lcPassword and lcUserId arrive encoded and are decoded before any use. p_sql is
        /// '|'-separated text that is rewritten by the OTP step and by LookUpRecord. It must hold
        /// at least five fields, because fields 0, 3 and 4 are read after LD_LoginCheck. An
        /// exception inside the first database block returns "-2|Unable to check Login". A
        /// LD_LoginCheck result starting with "-1" is returned unchanged.
        /// </summary>
        public string SingleLoginAccess(string lcFirmNumber, string lcUserId, string lcPassword, string lcConnectTo, string p_sql , string tcLoginOTP)
        {
            lcPassword = Decodethestring(lcPassword,true);
            // Padding happens right after decoding, so "AB12" becomes "AB12" plus six spaces, and
            // OTPConfirmation, LookUpRecord and every query below see the padded form.
            lcUserId = Decodethestring(lcUserId, true).PadRight(10, ' ');
            bool blnNDSLBypassAuthenticationFlag = false;
            // cls encrypts the values placed in the reply: the user row value, the user id, the
            // reset user list and the group value.
            TestEncryption cls = new TestEncryption();

            string lcReturn = "", lcOtpPassword = "", lcBypass = "", ls_custstattype = "";
            string ls_sql = "";
            DbDataReader personRow = null;
            string out_arrData = "", ls_Leadstatus = "", ls_loginmessage = "", ls_tipofday = "";

            string ls_activestatus = string.Empty;
            DateTime ldITRStart_dt = DateTime.Now, ldITREnd_dt = DateTime.Now, ldFNOITRStart_dt = DateTime.Now, ldFNOITREnd_dt = DateTime.Now;
            string on_date = "", off_date = "", def_page = "";
            ConnectDatabase objConnect = null;

            // OTPConfirmation hands back, through its out parameter, the password to use from here
            // on. That value replaces lcPassword and the resource token inside p_sql, so the later
            // checks work with it. The same tcLoginOTP goes into two argument positions. A result
            // not starting with "OK" is returned before any connection is opened.
            if (!string.IsNullOrWhiteSpace(tcLoginOTP))
            {
                lcReturn = OTPConfirmation(lcUserId, StringResources.ReadString(8086), tcLoginOTP, tcLoginOTP, out lcOtpPassword);
                lcPassword = lcOtpPassword;
                p_sql = p_sql.Replace(StringResources.ReadString(8103), lcPassword);
                if (lcReturn.Substring(0, 2) != "OK")
                {
                    return lcReturn;
                }
            }

            try
            {
                // The first connection uses the class's lcLDUserName and lcLDPassword with the
                // caller's lcConnectTo. objUser keeps these values until the reset section
                // replaces it.
                this.objUser = new UserObject()
                {
                    UserName = lcLDUserName,
                    Password = lcLDPassword,
                    ConnectTo = lcConnectTo

                };

                objConnect = new ConnectDatabase(objUser);
                DataTable dtt = null;
                if (objConnect.ConnectToDatabase())
                {
                    // LookUpRecord takes lcUserId and p_sql by reference, so the queries below and
                    // the later split of p_sql use whatever values it leaves. Any result other
                    // than the exact text "Success" ends the call.
                    lcReturn = LookUpRecord(lcFirmNumber, ref lcUserId, ref p_sql, objConnect, lcPassword);
                    if (lcReturn != "Success")
                    {
                        return lcReturn;
                    }
                    ls_sql = "SELECT CUSTOMER_STAT_TYPE FROM MVAR_CUSTOMERS WHERE LOGIN_NAME = '" + SqlText(lcUserId) + "' AND BRANCH_CD = '" + SqlText(lcFirmNumber) + "' ";
                    dtt = objConnect.GetData(ls_sql);
                    // If the user has no customer row, the status and attempt checks are skipped
                    // entirely and the flow moves on to the firm query.
                    using (personRow = objConnect.GetDataReader(ls_sql))
                    if (personRow.HasRows)
                    {
                        personRow.Read();
                        ls_custstattype = personRow[0].ToString();
                        personRow.Dispose();


                        // A status of "H" stops the login with the freeze message, and the attempt
                        // counter is not touched.
                        if (ls_custstattype == "H")
                        {
                            ls_custstattype = "You are Freezed. Please call your Branch.";
                            return ls_custstattype;

                        }
                        if (blnNDSLBypassAuthenticationFlag == false)
                        {
                            // LDAttemptCheck's reply is routed on its first two characters. "-1"
                            // is returned unchanged, a prefix read from resources starts the
                            // remaining-attempts path, and "OK" runs the update below. Any other
                            // prefix falls through with the reply still held in ls_custstattype.
                            ls_custstattype = LDAttemptCheck(lcUserId, lcPassword, true, lcFirmNumber, lcConnectTo);
                            if (ls_custstattype.Substring(0, 2) == "-1")
                            {
                                return ls_custstattype;
                            }
                            else if (ls_custstattype.Substring(0, 2) == StringResources.ReadString(8330))
                            {
                                // The attempt query is built from resource fragments around the
                                // padded user id. If it returns no row, nothing is returned here
                                // and the flow continues to the firm query.
                                ls_sql = StringResources.ReadString(8335);
                                ls_sql = ls_sql + StringResources.ReadString(8448) + SqlText(lcUserId) + StringResources.ReadString(8240);
                                using (personRow = objConnect.GetDataReader(ls_sql))
                                if (personRow.HasRows)
                                {
                                    personRow.Read();
                                    // The first column is read with Convert.ToInt16, and the three
                                    // branches compare that value minus one with zero. A stored 1
                                    // runs the statement below and returns a resource message. A
                                    // stored 0 or less returns a different message. A stored 3
                                    // runs the statement further down and replies "0|NO OF
                                    // ATTEMPTS LEFT : 2". A non-numeric value throws into the
                                    // outer catch.
                                    if (Convert.ToInt16(personRow[0].ToString()) - 1 == 0)
                                    {
                                        ls_sql = StringResources.ReadString(8519) + SqlText(lcUserId) + StringResources.ReadString(8240);
                                        try
                                        {
                                            // On failure the error and the failing statement are
                                            // logged, and a resource-defined message is returned
                                            // instead of the usual one.
                                            objConnect.ExecuteQuery(ls_sql);
                                        }
                                        catch (Exception ex)
                                        {
                                            string ls_error = StringResources.ReadString(8997) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString();
                                            WriteMessageLog(ls_error + Environment.NewLine + "Login failed Query : " + ls_sql, true);
                                            return StringResources.ReadString(9043);
                                        }
                                        ls_custstattype = StringResources.ReadString(9076);
                                        return ls_custstattype;
                                    }
                                    else if (Convert.ToInt16(personRow[0].ToString()) - 1 < 0)
                                    {
                                        ls_custstattype = StringResources.ReadString(9189);
                                        return ls_custstattype;
                                    }
                                    else if (Convert.ToInt16(personRow[0].ToString()) - 1 > 0)
                                    {
                                        ls_sql = StringResources.ReadString(9681);
                                        ls_sql += StringResources.ReadString(10201);
                                        ls_sql += StringResources.ReadString(10589);
                                        ls_sql += StringResources.ReadString(10923);
                                        ls_sql = ls_sql + StringResources.ReadString(11123) + SqlText(lcUserId) + StringResources.ReadString(8240);
                                        try
                                        {
                                            objConnect.ExecuteQuery(ls_sql);
                                            // The count reported is the stored value minus one,
                                            // and it is only returned after the statement
                                            // succeeds. A failed statement is logged and gives
                                            // "-2|Unable to check Login".
                                            ls_custstattype = "0|NO OF ATTEMPTS LEFT : " + Convert.ToString(Convert.ToInt16(personRow[0].ToString()) - 1);
                                            return ls_custstattype;
                                        }
                                        catch (Exception ex)
                                        {
                                            string ls_error = StringResources.ReadString(8997) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString();
                                            WriteMessageLog(ls_error + Environment.NewLine + "Login failed Query : " + ls_sql, true);
                                            return "-2|Unable to check Login";
                                        }

                                    }
                                    personRow.Dispose();

                                }


                            }
                            else if (ls_custstattype.Substring(0, 2) == "OK")
                            {
                                // On "OK" one statement is built for the user id and run. A
                                // failure is only logged, so the login still goes on.
                                ls_sql = StringResources.ReadString(11304);
                                ls_sql += StringResources.ReadString(11834);
                                ls_sql += StringResources.ReadString(12222);
                                ls_sql += StringResources.ReadString(12558);
                                ls_sql = ls_sql + StringResources.ReadString(12756) + SqlText(lcUserId.PadRight(10, ' ')) + StringResources.ReadString(8240);

                                try
                                {
                                    objConnect.ExecuteQuery(ls_sql);
                                }
                                catch (Exception ex)
                                {
                                    ls_custstattype = StringResources.ReadString(12803) + Environment.NewLine + StringResources.ReadString(12900) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString();
                                    WriteMessageLog(ls_custstattype, true);
                                }


                            }

                        }
                    }

                    // The firm query reads three columns and rebuilds ls_custstattype from a
                    // resource prefix and those values joined by resource delimiters. This
                    // replaces whatever the attempt check left there. If the firm has no row, the
                    // earlier text stays at the head of the reply.
                    ls_sql = StringResources.ReadString(12923);
                    ls_sql += StringResources.ReadString(13177);
                    ls_sql = ls_sql + StringResources.ReadString(13313) + SqlText(lcFirmNumber) + StringResources.ReadString(8282);
                    using (personRow = objConnect.GetDataReader(ls_sql))
                    if (personRow.HasRows)
                    {
                        personRow.Read();
                        ls_custstattype = StringResources.ReadString(13390) + personRow[0].ToString().Trim() + StringResources.ReadString(4910) + personRow[1].ToString().Trim() + StringResources.ReadString(4910) + personRow[2].ToString().Trim() + StringResources.ReadString(8041);
                        personRow.Dispose();
                    }

                    ls_sql = StringResources.ReadString(13397);
                    ls_sql += StringResources.ReadString(13446);
                    ls_sql = ls_sql + StringResources.ReadString(13471) + SqlText(lcUserId) + StringResources.ReadString(8240);
                    ls_sql = ls_sql + StringResources.ReadString(13522) + SqlText(lcFirmNumber) + StringResources.ReadString(8240);
                    // When the user query returns a row, its first value and the user id are each
                    // encrypted and appended to ls_custstattype, followed by a delimiter.
                    using (personRow = objConnect.GetDataReader(ls_sql))
                    if (personRow.HasRows)
                    {
                        personRow.Read();
                        ls_custstattype = ls_custstattype + cls.EncryptString(personRow[0].ToString().Trim()) + StringResources.ReadString(4910) + cls.EncryptString(lcUserId) + StringResources.ReadString(8041);
                    }
                    personRow.Dispose();

                    ls_sql = StringResources.ReadString(13573);
                    ls_sql += StringResources.ReadString(13644);
                    ls_sql += StringResources.ReadString(13788);
                    ls_sql += StringResources.ReadString(13924);
                    ls_sql += StringResources.ReadString(14084);
                    ls_sql += StringResources.ReadString(14236);
                    ls_sql += StringResources.ReadString(14408);
                    ls_sql += StringResources.ReadString(14572);
                    ls_sql = ls_sql + StringResources.ReadString(14659) + SqlText(lcFirmNumber) + StringResources.ReadString(8240);
                    ls_sql += StringResources.ReadString(14740);
                    // The combined query feeds two outputs: the lead status column of the first
                    // row, and the whole table turned into JSON by DataTableToJSONWithJSONNet. A
                    // non-null table with no rows makes Rows[0] throw, which the outer catch turns
                    // into "-2|Unable to check Login".
                    dtt = objConnect.GetData(ls_sql);
                    if (dtt != null)
                    {
                        ls_Leadstatus = dtt.Rows[0][StringResources.ReadString(14811)].ToString();
                        out_arrData = DataTableToJSONWithJSONNet(dtt, null);
                    }
                }
                else
                {
                    // A failed first connection does not return here. This text becomes the head
                    // of the final reply, and the flow still runs LD_LoginCheck and every later
                    // section.
                    ls_custstattype = "-1|Invalid Parameter";
                }

                objConnect = null;
            }
            catch (Exception ex)
            {
                // The log entry names the method through reflection and adds the stack trace. The
                // reader is disposed when one was opened.
                WriteMessageLog("Method Name : " + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + "Error Message : " + ex.Message.ToString() + Environment.NewLine + "Error StackTrace : " + ex.StackTrace.ToString(), true);
                if (personRow != null)
                {
                    personRow.Dispose();
                }
                return "-2|Unable to check Login";
            }

            // LD_LoginCheck runs whenever the first block did not return early. A "-1" prefix ends
            // the call after Kill on oConn. Otherwise Kill still runs before the message, active
            // status and tip lookups, each of which reads p_sql.
            lcBypass = LD_LoginCheck(p_sql, false);
            if (lcBypass.Substring(0, 2) == "-1")
            {
                Kill(this.oConn);
                if (personRow != null)
                {
                    personRow.Dispose();
                }
                return lcBypass;
            }
            this.Kill(this.oConn);
            ls_loginmessage = getLoginmessage(p_sql);
            ls_activestatus = CheckActivestatus(p_sql, lcUserId);
            ls_tipofday = getTipoftheday(p_sql);

            // Fields 3, 0 and 4 of p_sql go to getITRdates. No try block covers this part, so a
            // p_sql with fewer than five fields throws out of the method.
            string[] logarr = p_sql.Split('|');
            string online_Switch_Flag = "";
            DataTable dtITRdates = getITRdates(logarr[3], "", "", logarr[0],logarr[4],"",out online_Switch_Flag);
            if (dtITRdates != null && dtITRdates.Rows.Count > 0)
            {
                // The dates come back as text in "dd-MMM-yyyy HH:mm" and are parsed with the fr-FR
                // culture, so month abbreviations must match that culture or ParseExact throws.
                // With no rows, all four dates stay at DateTime.Now, and on_date, off_date and
                // def_page stay empty.
                ldITRStart_dt = DateTime.ParseExact(Convert.ToString(dtITRdates.Rows[0]["KnownStartDate"]), "dd-MMM-yyyy HH:mm", new System.Globalization.CultureInfo("fr-FR"));
                ldITREnd_dt = DateTime.ParseExact(Convert.ToString(dtITRdates.Rows[0]["KnownEndDate"]), "dd-MMM-yyyy HH:mm", new System.Globalization.CultureInfo("fr-FR"));
                ldFNOITRStart_dt = DateTime.ParseExact(Convert.ToString(dtITRdates.Rows[0]["FnOKnownStartDate"]), "dd-MMM-yyyy HH:mm", new System.Globalization.CultureInfo("fr-FR"));
                ldFNOITREnd_dt = DateTime.ParseExact(Convert.ToString(dtITRdates.Rows[0]["FnOKnownEndDate"]), "dd-MMM-yyyy HH:mm", new System.Globalization.CultureInfo("fr-FR"));
                on_date = Convert.ToString(dtITRdates.Rows[0][StringResources.ReadString(15229)]);
                off_date = Convert.ToString(dtITRdates.Rows[0][StringResources.ReadString(15266)]);
                def_page = Convert.ToString(dtITRdates.Rows[0][StringResources.ReadString(15299)]);
            }

            // ls_resetextra is never given another value in this method, so the last field of each
            // reset row is always empty.
            string ls_sep = "", ls_resetrow = "", ls_resetlist = "", ls_resetmsg = "", ls_resetenc = "", ls_resetextra = "";
            DataTable dtResetList = new DataTable();
            DataTable dtResetUsers = new DataTable();
            // Each getWebConfigColl call overwrites dtResetUsers through its out parameter, and
            // the table is replaced with an empty one before use. An empty connection target skips
            // the section and logs with the second argument false.
            string lcResetConnectTo = getWebConfigColl(StringResources.ReadString(2776), true, out dtResetUsers, "", "");
            string lcResetUser = getWebConfigColl(StringResources.ReadString(2927), true, out dtResetUsers, "", "");
            string lcResetPassword = getWebConfigColl(StringResources.ReadString(2956), true, out dtResetUsers, "", "");
            dtResetUsers = new DataTable();
            try
            {
                if (!string.IsNullOrWhiteSpace(lcResetConnectTo))
                {
                    this.objUser = new UserObject()
                    {
                        UserName = lcResetUser,
                        Password = lcResetPassword,
                        ConnectTo = lcResetConnectTo

                    };
                    objConnect = new ConnectDatabase(objUser);
                    if (objConnect.ConnectToDatabase())
                    {
                        ls_sql = StringResources.ReadString(15334);
                        ls_sql += StringResources.ReadString(15484);
                        ls_sql += StringResources.ReadString(15543);
                        ls_sql = ls_sql + StringResources.ReadString(15614) + SqlText(lcUserId) + StringResources.ReadString(8282);
                        dtResetUsers = objConnect.GetData(ls_sql);
                        // Column 1 of each row is encrypted, and the results are joined with a
                        // resource separator that is left off after the last one. Two rows
                        // encrypting to e1 and e2 give e1, separator, e2. No rows leave
                        // ls_resetenc empty.
                        for (int lnRow = 0; lnRow < dtResetUsers.Rows.Count; lnRow++)
                        {
                            ls_sep = lnRow == dtResetUsers.Rows.Count - 1 ? "" : StringResources.ReadString(6927);
                            ls_resetenc = ls_resetenc + cls.EncryptString(dtResetUsers.Rows[lnRow][1].ToString()) + ls_sep;
                        }

                        StringBuilder sbResetQuery = new StringBuilder();
                        sbResetQuery.AppendFormat(StringResources.ReadString(15677));
                        sbResetQuery.AppendFormat(StringResources.ReadString(15865));
                        sbResetQuery.AppendFormat(StringResources.ReadString(15930));
                        sbResetQuery.AppendFormat(StringResources.ReadString(16098));
                        sbResetQuery.AppendFormat(StringResources.ReadString(16149));
                        sbResetQuery.AppendFormat(StringResources.ReadString(6213));
                        sbResetQuery.AppendFormat(StringResources.ReadString(6389));
                        dtResetList = objConnect.GetData(sbResetQuery.ToString());
                        dtResetList.TableName = StringResources.ReadString(6672);
                        // Each reset row becomes its columns joined by one delimiter, then that
                        // delimiter, the shared encrypted user list, the delimiter again and the
                        // empty extra field. Rows are joined by a second delimiter with none after
                        // the last row. A query with no rows leaves ls_resetlist empty.
                        for (int lnRow = 0; lnRow < dtResetList.Rows.Count; lnRow++)
                        {
                            ls_resetrow = "";
                            for (int lnCol = 0; lnCol <= dtResetList.Columns.Count - 1; lnCol++)
                            {
                                ls_sep = lnCol == dtResetList.Columns.Count - 1 ? "" : StringResources.ReadString(4910);
                                ls_resetrow = ls_resetrow + dtResetList.Rows[lnRow][lnCol].ToString() + ls_sep;
                            }
                            ls_sep = lnRow == dtResetList.Rows.Count - 1 ? "" : StringResources.ReadString(8041);
                            ls_resetlist = ls_resetlist + ls_resetrow + StringResources.ReadString(4910) + ls_resetenc + StringResources.ReadString(4910) + ls_resetextra + ls_sep;
                        }
                    }
                    else
                    {
                        // A failed connection logs the target name and leaves the reset list
                        // empty. The catch below does the same for any exception, so this section
                        // never ends the login.
                        ls_resetmsg = StringResources.ReadString(16214) + lcResetConnectTo;
                        WriteMessageLog(ls_resetmsg, true);
                    }
                    objConnect = null;


                }
                else
                {
                    ls_resetmsg = StringResources.ReadString(16352);
                    WriteMessageLog(ls_resetmsg, false);

                }
            }
            catch (Exception ex)
            {
                ls_resetmsg = StringResources.ReadString(16435) + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(16517) + ex.StackTrace.ToString();
                WriteMessageLog(ls_resetmsg, true);
            }

            string ls_groupsep = "", ls_grouprow = "", ls_grouplist = "", ls_groupmsg = "", ls_groupenc = "", ls_groupval = "";
            // ln_groupcount starts at 1 and changes only when the user's group row is read.
            short ln_groupcount = 1;
            DataTable dtGroupList = new DataTable();
            DataTable dtGroupConfig = new DataTable();
            string lcGroupConnectTo = getWebConfigColl(StringResources.ReadString(2809), true, out dtGroupConfig, "", "");
            string lcGroupUser = getWebConfigColl(StringResources.ReadString(2985), true, out dtGroupConfig, "", "");
            string lcGroupPassword = getWebConfigColl(StringResources.ReadString(3014), true, out dtGroupConfig, "", "");
            dtGroupConfig = new DataTable();
            try
            {
                if (!string.IsNullOrWhiteSpace(lcGroupConnectTo))
                {
                    this.objUser = new UserObject()
                    {
                        UserName = lcGroupUser,
                        Password = lcGroupPassword,
                        ConnectTo = lcGroupConnectTo

                    };
                    objConnect = new ConnectDatabase(objUser);
                    if (objConnect.ConnectToDatabase())
                    {
                        ls_sql = StringResources.ReadString(15334);
                        ls_sql += StringResources.ReadString(16546);
                        ls_sql += StringResources.ReadString(16613);
                        ls_sql = ls_sql + StringResources.ReadString(15614) + SqlText(lcUserId) + StringResources.ReadString(8282);
                        // The user's group row gives a count, a value encrypted with cls and a
                        // plain value. A non-numeric count makes Convert.ToInt16 throw into the
                        // catch before the list loop is reached, so the group list stays empty.
                        using (personRow = objConnect.GetDataReader(ls_sql))
                        if (personRow.HasRows)
                        {
                            personRow.Read();
                            ln_groupcount = Convert.ToInt16(personRow[0].ToString().Trim());
                            ls_groupenc = cls.EncryptString(personRow[1].ToString().Trim());
                            ls_groupval = personRow[2].ToString().Trim();
                        }

                        StringBuilder sbGroupQuery = new StringBuilder();
                        sbGroupQuery.AppendFormat(StringResources.ReadString(16686));
                        sbGroupQuery.AppendFormat(StringResources.ReadString(16836));
                        dtGroupList = objConnect.GetData(sbGroupQuery.ToString());
                        dtGroupList.TableName = StringResources.ReadString(16907);
                        // Group rows are built like reset rows: columns joined by the field
                        // delimiter, then the encrypted and plain group values, with rows
                        // separated and no separator after the last. If the user has no group row,
                        // both appended fields are empty.
                        for (int lnRow = 0; lnRow < dtGroupList.Rows.Count; lnRow++)
                        {
                            ls_grouprow = "";
                            for (int lnCol = 0; lnCol <= dtGroupList.Columns.Count - 1; lnCol++)
                            {
                                ls_groupsep = lnCol == dtGroupList.Columns.Count - 1 ? "" : StringResources.ReadString(4910);
                                ls_grouprow = ls_grouprow + dtGroupList.Rows[lnRow][lnCol].ToString() + ls_groupsep;
                            }
                            ls_sep = lnRow == dtGroupList.Rows.Count - 1 ? "" : StringResources.ReadString(8041);
                            ls_grouplist = ls_grouplist + ls_grouprow + StringResources.ReadString(4910) + ls_groupenc + StringResources.ReadString(4910) + ls_groupval + ls_sep;
                        }
                    }
                    else
                    {
                        // Unlike the reset section, a failed connection here is logged with the
                        // second argument false.
                        ls_groupmsg = StringResources.ReadString(16936) + lcGroupConnectTo;
                        WriteMessageLog(ls_groupmsg, false);
                    }
                    objConnect = null;
                }
                else
                {
                    ls_groupmsg = StringResources.ReadString(17074);
                    WriteMessageLog(ls_groupmsg, false);
                }
            }
            catch (Exception ex)
            {
                ls_groupmsg = StringResources.ReadString(16435) + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(16517) + ex.StackTrace.ToString();
                WriteMessageLog(ls_groupmsg, true);
            }

            // Kill runs on oConn again before the reply is built. Parts come in a fixed order:
            // status and encrypted user text, LD_LoginCheck's result, reset list, group list, lead
            // JSON, lead status, login message, and active status with a resource token removed.
            // Then come the tip of the day, the four ITR dates written as "dd-MMM-yyyy HH:mm" in
            // the current culture, and on date, off date and default page. A section that failed
            // adds an empty string, so the delimiters still keep each part's position.
            Kill(this.oConn);
            lcReturn = ls_custstattype + lcBypass + StringResources.ReadString(8066) + ls_resetlist + StringResources.ReadString(8049) + ls_grouplist + StringResources.ReadString(8041) +
                    out_arrData + StringResources.ReadString(8041) + ls_Leadstatus + StringResources.ReadString(8041) + ls_loginmessage + StringResources.ReadString(8041) +
                    ls_activestatus.Replace(StringResources.ReadString(794), "") + StringResources.ReadString(8041) + ls_tipofday + StringResources.ReadString(8041) +
                    ldITRStart_dt.ToString("dd-MMM-yyyy HH:mm") + StringResources.ReadString(8041) + ldITREnd_dt.ToString("dd-MMM-yyyy HH:mm") + StringResources.ReadString(8041) +
                    ldFNOITRStart_dt.ToString("dd-MMM-yyyy HH:mm") + StringResources.ReadString(8041) + ldFNOITREnd_dt.ToString("dd-MMM-yyyy HH:mm") + StringResources.ReadString(8041) +
                    on_date + StringResources.ReadString(8041) + off_date + StringResources.ReadString(8041) + def_page;
            return lcReturn;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so "it's"
        /// becomes "it''s". A null gives an empty string, and the text is neither trimmed nor
        /// padded.
        /// </summary>
        private static string SqlText(string tcValue)
        {
            return tcValue == null ? "" : tcValue.Replace("'", "''");
        }
        #endregion
    }

}
