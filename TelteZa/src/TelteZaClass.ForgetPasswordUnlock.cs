/*
 * Implements two account-recovery entry points that open a ConnectDatabase built from the shared
 * lcLD* credentials, resolve the client through LookUpRecord and answer with a status string.
 * ForgetPassword makes a one-time code, checks that the supplied mobile equals the stored one,
 * stores the code according to two web-config switches, and sends it through two channels whose
 * two-character statuses are merged into the reply. UnlockAccount checks whichever of PAN, e-mail
 * and date of birth were supplied and runs an unlock statement once every supplied value matches.
 * Except for UnlockAccount's first input check, every return is preceded by Kill(oConn), and
 * failures go to WriteMessageLog.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Net.Mail;
using System.Web;

using System.Data;
using BelmeRa.Model;
using clientlevel;

using System.Data.Common;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /////////////////////////////////////
        /// Forget Password Start
        ////////////////////////////////////
        public string ForgetPassword(string lcFirmNumber, string lcClientCode, string lcEmailId, string lcPanId, string lcDateOfBirth, string lcUserMobile, string lcSendPwdVia, string lcSoftware, string lcConnectTo)
        {

            string sqlStatement = string.Empty;
            // The block after the try tests this value: if it is still "Ok", the reply comes from
            // a send chosen by lcSendPwdVia; any other value is returned as the reply.
            string lcReturnMessage = "Ok";
            string emailid = "";
            string PanCard = "";
            string DateOfBirth = "";
            // Four random bytes become the numeric part of the one-time code.
            byte[] lcRandomBytes = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider lcRng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                lcRng.GetBytes(lcRandomBytes);
            }
            // The UInt32 modulo 8888 gives 0..8887, so adding 1111 always yields four digits from
            // 1111 to 9998. For example, 10000 % 8888 = 1112, which gives "2223", followed by the
            // RandomTwoLetterCode suffix.
            string lcRandom = Convert.ToString(1111 + (int)(BitConverter.ToUInt32(lcRandomBytes, 0) % 8888)) + RandomTwoLetterCode();
            string lcUserMobileNoDB = "", lcEmailIdDB = "";
            string lcRetCode = "";
            // The decoded code is padded to 10 characters with trailing spaces, so "AB12" becomes
            // "AB12" plus six spaces. The queries below build on that fixed width.
            lcClientCode = Decodethestring(lcClientCode,true).PadRight(10, ' ');
            string lcSmsStatus = "";
            string lcEmailStatus = "";
            // The copy is taken before LookUpRecord, which receives lcClientCode by ref and may
            // rewrite it. SendMessage therefore gets the code as the caller supplied it.
            string lcClientCodeToPass = lcClientCode;
            DataTable dtConfig = new DataTable();
            // The mode value read here is later compared with resource strings 6724 and 4976. It
            // decides whether ChangePassword runs or the code is written straight into the
            // database, and when that write happens relative to sending.
            string lcTicketEmailOrSms = getWebConfigColl(StringResources.ReadString(27706), true, out dtConfig, "", "");

            // This second switch adds one more update with the code, but only when it equals
            // resource string 6724. The dtConfig table from the first call is overwritten here.
            string lcUpdatePwdInDB = getWebConfigColl("UpdatePwdInDB", true, out dtConfig, "", "");

            DbDataReader dR = null;

            try
            {

                // For any other lcSoftware the try does nothing, lcReturnMessage stays "Ok", and
                // the final block sends lcRandom to the caller-supplied lcEmailId or lcUserMobile.
                if (lcSoftware == "CDSL")
                {
                    // objUser is a shared field, so each call replaces whatever user object was
                    // there before.
                    objUser = new UserObject();
                    objUser.UserName = lcLDUserName;
                    objUser.Password = lcLDPassword;
                    objUser.ConnectTo = lcLDDataString;
                    ConnectDatabase obe = new ConnectDatabase(objUser);


                    if (obe.ConnectToDatabase())
                    {
                        String lcEModule = "";

                        // The method continues only on the exact string "Success"; any other
                        // result is passed straight back to the caller.
                        lcRetCode = LookUpRecord(lcFirmNumber, ref lcClientCode, ref lcEModule, obe, "");
                        if (lcRetCode != "Success")
                        {
                            Kill(oConn);
                            return lcRetCode;
                        }

                        // The result must equal resource string 27787 for the flow to go on.
                        lcRetCode = ClientCodeValidation(lcClientCode, "", true, lcFirmNumber);
                        if (lcRetCode != StringResources.ReadString(27787))
                        {
                            Kill(oConn);
                            return lcRetCode;
                        }

                        sqlStatement = StringResources.ReadString(8335);
                        // This first query only checks that a record exists for the padded client
                        // code. If it has no rows, the method returns resource string 8288.
                        sqlStatement = sqlStatement + StringResources.ReadString(8448) + lcClientCode.PadRight(10, ' ') + StringResources.ReadString(8240);

                        dR = obe.GetDataReader(sqlStatement);
                        if (dR.HasRows == false)
                        {
                            lcReturnMessage = StringResources.ReadString(8288);
                            Kill(oConn);
                            return lcReturnMessage;
                        }

                        // A blank mobile is rejected before the stored mobile is read. Resource
                        // string 8325 also starts the reply used when no contact row is found.
                        if (string.IsNullOrWhiteSpace(lcUserMobile))
                        {
                            lcReturnMessage = StringResources.ReadString(8325);
                            WriteMessageLog(lcReturnMessage, false);
                            Kill(oConn);
                            return lcReturnMessage;
                        }

                        // The statement is built from fragments, with the firm number and the
                        // trimmed, re-padded client code each inserted twice. Column 0 is read as
                        // the mobile and column 1 as the e-mail.
                        sqlStatement = StringResources.ReadString(27871);
                        sqlStatement += StringResources.ReadString(27984);
                        sqlStatement = sqlStatement + StringResources.ReadString(28067) + lcFirmNumber + StringResources.ReadString(8240);
                        sqlStatement = sqlStatement + StringResources.ReadString(28150) + lcClientCode.Trim().PadRight(10, ' ') + StringResources.ReadString(8240);
                        sqlStatement += StringResources.ReadString(28225);
                        sqlStatement += StringResources.ReadString(28352);
                        sqlStatement = sqlStatement + StringResources.ReadString(28471) + lcFirmNumber + StringResources.ReadString(8240);
                        sqlStatement = sqlStatement + StringResources.ReadString(28536) + lcClientCode.Trim().PadRight(10, ' ') + StringResources.ReadString(8282);

                        dR = obe.GetDataReader(sqlStatement);
                        if (dR.HasRows == false)
                        {
                            lcReturnMessage = StringResources.ReadString(8325);
                            lcReturnMessage = lcReturnMessage + StringResources.ReadString(28597) + lcClientCode + StringResources.ReadString(28634);
                            WriteMessageLog(lcReturnMessage, true);
                            Kill(oConn);
                            return lcReturnMessage;
                        }
                        // Only the first row is used, and both stored values are trimmed.
                        dR.Read();

                        lcUserMobileNoDB = dR[0].ToString().Trim();
                        lcEmailIdDB = dR[1].ToString().Trim();
                        // lcUserMobile is compared exactly as received against the trimmed stored
                        // value, so any extra space or prefix counts as a mismatch.
                        if (lcUserMobile != lcUserMobileNoDB)
                        {
                            if (lcUserMobileNoDB == "")
                            {
                                lcReturnMessage = "^ Mobile Number is not updated for this user. Please update the same at 'http://www.broker.example/portfolio/edit-information.aspx'";
                                WriteMessageLog(lcReturnMessage, false);
                                Kill(oConn);
                                return lcReturnMessage;
                            }
                            else
                            {
                                // The stored number is masked by keeping characters 0–1 and 7–9,
                                // so "9876543210" is shown as "98XXXXX210".
                                lcReturnMessage = "^ Mobile numbers not matching, Registered Mobile Number is " + lcUserMobileNoDB.Substring(0, 2) + "XXXXX" + lcUserMobileNoDB.Substring(7, 3) + "^Please use same mobile number to change the password";
                                WriteMessageLog(lcReturnMessage, false);
                                Kill(oConn);
                                return lcReturnMessage;
                            }
                        }




                        dR.Dispose();

                        // In this mode ChangePassword must return "Ok" before anything is sent.
                        // The code itself is written to the database only after both sends.
                        if (lcTicketEmailOrSms == StringResources.ReadString(6724))
                        {
                            lcReturnMessage = ChangePassword(lcClientCode, "", false, lcFirmNumber, lcConnectTo);
                            if (lcReturnMessage != "Ok")
                            {
                                Kill(oConn);
                                return lcReturnMessage;
                            }
                            dR.Dispose();
                        }
                        else
                        {
                            // In this mode the code is stored before sending, so the stored value
                            // is already in place when the messages go out.
                            if (lcTicketEmailOrSms == StringResources.ReadString(4976))
                            {
                                sqlStatement = StringResources.ReadString(29153) + lcRandom + StringResources.ReadString(29244) + lcClientCode.PadRight(10, ' ') + StringResources.ReadString(8240);

                                try
                                {
                                    obe.ExecuteQuery(sqlStatement);

                                    // This optional second update also uses lcRandom and the
                                    // padded client code.
                                    if (lcUpdatePwdInDB == StringResources.ReadString(6724))
                                    {
                                        sqlStatement = StringResources.ReadString(29369) + lcRandom + StringResources.ReadString(29496) + lcClientCode.PadRight(10, ' ') + StringResources.ReadString(8240);

                                        obe.ExecuteQuery(sqlStatement);
                                    }

                                }
                                catch (Exception exc)
                                {
                                    // The full exception is logged, and lcReturnMessage takes a
                                    // short ERR500 text. Execution still reaches both sends, and
                                    // the reply is the combined send status.
                                    lcReturnMessage = StringResources.ReadString(12803) + Environment.NewLine + StringResources.ReadString(12900) + exc.Message.ToString() + StringResources.ReadString(4910) + exc.StackTrace.ToString();
                                    WriteMessageLog(lcReturnMessage, true);
                                    lcReturnMessage = "ERR500=Password Updation Failed";
                                }
                            }
                        }

                        // The first channel's status goes to lcEmailStatus and is sent to the
                        // stored e-mail, not the caller's lcEmailId. Only the first two characters
                        // of SendMessage's result are kept, so "Ok" is matched by prefix.
                        lcRetCode = SendMessage(StringResources.ReadString(29632), lcFirmNumber, lcClientCodeToPass, lcEmailIdDB, lcRandom, lcUserMobile, "", "", "");
                        lcEmailStatus = lcRetCode.Substring(0, 2);
                        // An empty stored e-mail is only logged; the send above has already been
                        // tried and the flow continues.
                        if (lcEmailIdDB == "")
                        {
                            lcReturnMessage = StringResources.ReadString(29639);
                            WriteMessageLog(lcReturnMessage, false);
                        }

                        // The second channel is given the same code and the caller's mobile, which
                        // by now has matched the stored number.
                        lcRetCode = SendMessage(StringResources.ReadString(29819), lcFirmNumber, lcClientCodeToPass, lcEmailIdDB, lcRandom, lcUserMobile, "", "", "");
                        lcSmsStatus = lcRetCode.Substring(0, 2);


                        // The four arms cover every pass/fail combination, and each prefixes a
                        // resource text with a two-character status.
                        if (lcEmailStatus == "Ok" && lcSmsStatus == "Ok")
                        {
                            lcRetCode = lcEmailStatus + StringResources.ReadString(29830);
                        }
                        else if (lcEmailStatus != "Ok" && lcSmsStatus == "Ok")
                        {
                            lcRetCode = lcSmsStatus + StringResources.ReadString(29947);
                        }
                        else if (lcEmailStatus == "Ok" && lcSmsStatus != "Ok")
                        {
                            lcRetCode = lcEmailStatus + StringResources.ReadString(30028);
                        }
                        else if (lcEmailStatus != "Ok" && lcSmsStatus != "Ok")
                        {
                            // When both sends fail, the reply starts with the second channel's
                            // status.
                            lcRetCode = lcSmsStatus + StringResources.ReadString(30119);
                        }

                        // The post-send store for this mode uses resource string 30251 as its
                        // middle fragment, where the earlier store used 29244.
                        if (lcTicketEmailOrSms == StringResources.ReadString(6724))
                        {
                            sqlStatement = StringResources.ReadString(29153) + lcRandom + StringResources.ReadString(30251) + lcClientCode.PadRight(10, ' ') + StringResources.ReadString(8240);

                            try
                            {
                                obe.ExecuteQuery(sqlStatement);

                                if (lcUpdatePwdInDB == StringResources.ReadString(6724))
                                {
                                    sqlStatement = StringResources.ReadString(29369) + lcRandom + StringResources.ReadString(29496) + lcClientCode.PadRight(10, ' ') + StringResources.ReadString(8240);

                                    obe.ExecuteQuery(sqlStatement);
                                }

                            }
                            catch (Exception exc)
                            {
                                lcReturnMessage = StringResources.ReadString(12803) + Environment.NewLine + StringResources.ReadString(12900) + exc.Message.ToString() + StringResources.ReadString(4910) + exc.StackTrace.ToString();
                                WriteMessageLog(lcReturnMessage, true);
                                lcReturnMessage = "ERR500=Password Updation Failed";
                            }
                        }

                        Kill(oConn);
                        // Ends the main path with the combined send status, whatever happened in
                        // the store steps.
                        return lcRetCode;
                    }
                    else
                    {
                        // A failed connection leaves this message in lcReturnMessage, so the final
                        // block returns it instead of sending.
                        lcReturnMessage = StringResources.ReadString(30338);
                        WriteMessageLog(lcReturnMessage, false);

                        obe = null;
                    }
                }

            }
            catch (Exception exc)
            {
                // Any exception inside the try replaces lcReturnMessage, so the method returns the
                // logged text rather than sending.
                lcReturnMessage = StringResources.ReadString(30423) + exc.Message.ToString() + Environment.NewLine + StringResources.ReadString(14921) + exc.StackTrace.ToString();
                WriteMessageLog(lcReturnMessage, false);
            }

            if (lcReturnMessage == "Ok")
            {
                // The code is sent only when lcSendPwdVia equals one of the two channel resource
                // strings. Otherwise lcRetCode stays as it was, which is empty on this path.
                if (lcSendPwdVia == StringResources.ReadString(29632))
                {
                    lcRetCode = SendMessage(lcSendPwdVia, lcFirmNumber, lcClientCodeToPass, lcEmailId, lcRandom, lcUserMobile, "", "", "");
                }
                else if (lcSendPwdVia == StringResources.ReadString(29819))
                {
                    lcRetCode = SendMessage(lcSendPwdVia, lcFirmNumber, lcClientCodeToPass, lcEmailId, lcRandom, lcUserMobile, "", "", "");
                }

                Kill(oConn);
                return lcRetCode;
            }
            else
            {
                Kill(oConn);
                // The three appended variables are still the empty strings they started as.
                return lcReturnMessage + emailid + PanCard + DateOfBirth;
            }
        }
        /////////////////////////////////////
        /// Forget Password End
        /////////////////////////////////////





        ////////////////////////////////////
        //    Unlock Account
        ////////////////////////////////////
        public string UnlockAccount(string lcFirmNumber, string lcClientCode, string lcEmailId, string lcPanId, string lcDateOfBirth, string lcUserMobile, string lcSendPwdVia, string lcSoftware, string lcConnectTo)
        {
            string sqlStatement = string.Empty;
            // Each flag starts as "Ok" and is overwritten only by a failed or erroring check.
            string lcReturnMessage = "", lcEmailReturnMessage = "Ok", lcPanReturnMessage = "Ok", lcDobReturnMessage = "Ok";
            DbDataReader dR = null;
            // Unlike ForgetPassword, the code is not padded here; only the e-mail query pads it.
            lcClientCode = Decodethestring(lcClientCode,true);
            // At least one of PAN, e-mail and date of birth must be checked before the unlock.
            if (lcPanId == StringResources.ReadString(2477) && lcEmailId == StringResources.ReadString(2477) && lcDateOfBirth == StringResources.ReadString(2477))
                return "PAN, Email Id or Date of Birth is needed to unlock the account.";

            // Opens the same kind of connection as ForgetPassword, again replacing the shared
            // objUser.
            objUser = new UserObject();
            objUser.UserName = lcLDUserName;
            objUser.Password = lcLDPassword;
            objUser.ConnectTo = lcLDDataString;
            ConnectDatabase obe = new ConnectDatabase(objUser);
            try
            {

                if (obe.ConnectToDatabase())
                {



                    string lcRetCode = "";
                    string lcEModule = "";
                    // From here on, every query uses the code as LookUpRecord may have rewritten
                    // it.
                    lcRetCode = LookUpRecord(lcFirmNumber, ref lcClientCode, ref lcEModule, obe, "");
                    if (lcRetCode != "Success")
                    {
                        Kill(oConn);
                        return lcRetCode;
                    }

                    // Resource string 2477 marks a value as not supplied. Each supplied value is
                    // checked in turn (PAN, then e-mail, then date of birth), and the first
                    // mismatch ends the call.
                    if (lcPanId != StringResources.ReadString(2477))
                    {
                        // Only the caller's PAN passes through EscapeSqlLiteral; the firm number
                        // and client code are concatenated as they are.
                        sqlStatement = StringResources.ReadString(30478) + lcFirmNumber + StringResources.ReadString(30742) + lcClientCode + StringResources.ReadString(30821) + EscapeSqlLiteral(lcPanId) + StringResources.ReadString(8240);
                        try
                        {
                            dR = obe.GetDataReader(sqlStatement);
                            if (dR.HasRows == false)
                            {
                                dR.Close();
                                lcPanReturnMessage = "PAN has not been updated in the respective depository. Kindly update the same in order to get the password. If you have any query please write to us at support@broker.example.";
                                WriteMessageLog(lcPanReturnMessage, false);
                                Kill(oConn);
                                return lcPanReturnMessage;
                            }
                            dR.Close();
                        }
                        catch (Exception exc)
                        {
                            // A query error is logged with details and returned; no later check
                            // runs.
                            dR.Close();
                            lcPanReturnMessage = StringResources.ReadString(31003) + Environment.NewLine + StringResources.ReadString(26108) + exc.Message.ToString() + StringResources.ReadString(4910) + exc.StackTrace.ToString();
                            WriteMessageLog(lcPanReturnMessage, false);
                            Kill(oConn);
                            return lcPanReturnMessage;
                        }


                        //  Validation of Email Id
                    }
                    if (lcEmailId != StringResources.ReadString(2477))
                    {
                        // This query pads the client code to 10 characters, unlike the PAN and
                        // date-of-birth queries.
                        sqlStatement = StringResources.ReadString(31118) + lcFirmNumber + StringResources.ReadString(31280) + lcClientCode.PadRight(10, ' ') + StringResources.ReadString(31345) + EscapeSqlLiteral(lcEmailId) + StringResources.ReadString(31428);
                        try
                        {
                            dR = obe.GetDataReader(sqlStatement);
                            if (dR.HasRows == false)
                            {
                                dR.Close();
                                lcEmailReturnMessage = "Email Id has not been updated in the respective depository. Kindly update the same in order to get the password. If you have any query please write to us at support@broker.example.";
                                WriteMessageLog(lcEmailReturnMessage, false);
                                Kill(oConn);
                                return lcEmailReturnMessage;
                            }
                            dR.Close();
                        }
                        catch (Exception exc)
                        {
                            dR.Close();
                            lcEmailReturnMessage = StringResources.ReadString(31560) + Environment.NewLine + StringResources.ReadString(26108) + exc.Message.ToString() + StringResources.ReadString(4910) + exc.StackTrace.ToString();
                            WriteMessageLog(lcEmailReturnMessage, false);
                            Kill(oConn);
                            return lcEmailReturnMessage;
                        }
                    }
                    //  Validation of Date of Birth
                    if (lcDateOfBirth != StringResources.ReadString(2477))
                    {
                        // The date of birth is escaped and inserted between fixed fragments as
                        // received, so its format must match what those fragments expect.
                        sqlStatement = StringResources.ReadString(31679) + lcFirmNumber + StringResources.ReadString(25849) + lcClientCode + StringResources.ReadString(31887) + EscapeSqlLiteral(lcDateOfBirth) + StringResources.ReadString(31988);
                        try
                        {
                            dR = obe.GetDataReader(sqlStatement);

                            if (dR.HasRows == false)
                            {
                                dR.Close();
                                lcDobReturnMessage = "Date of Birth has not been updated in the respective depository. Kindly update the same in order to get the password. If you have any query please write to us at support@broker.example.";
                                WriteMessageLog(lcDobReturnMessage, false);
                                Kill(oConn);
                                return lcDobReturnMessage;
                            }
                            dR.Close();
                        }
                        catch (Exception exc)
                        {
                            dR.Close();
                            lcDobReturnMessage = StringResources.ReadString(32142) + Environment.NewLine + StringResources.ReadString(26108) + exc.Message.ToString() + StringResources.ReadString(4910) + exc.StackTrace.ToString();
                            WriteMessageLog(lcDobReturnMessage, false);
                            Kill(oConn);
                            return lcDobReturnMessage;
                        }
                    }
                }
                else
                {
                    // A failed connection returns resource string 30338 before any check runs.
                    lcReturnMessage = StringResources.ReadString(30338);
                    WriteMessageLog(lcReturnMessage, false);
                    Kill(oConn);
                    return lcReturnMessage;
                }

            }
            catch (Exception exc)
            {
                // An exception anywhere in the checks is logged and returned as the reply.
                lcReturnMessage = StringResources.ReadString(32257) + exc.Message.ToString() + Environment.NewLine + StringResources.ReadString(14921) + exc.StackTrace.ToString();
                WriteMessageLog(lcReturnMessage, false);
                Kill(oConn);
                return lcReturnMessage;
            }



            // When all three flags are still "Ok", the unlock statement runs for the looked-up
            // client code.
            if (lcEmailReturnMessage == "Ok" && lcPanReturnMessage == "Ok" && lcDobReturnMessage == "Ok")
            {
                sqlStatement = StringResources.ReadString(32372) + lcClientCode + StringResources.ReadString(8282);


                try
                {
                    // If the unlock statement fails, the error is logged and its details are
                    // returned instead of the success text.
                    obe.ExecuteQuery(sqlStatement);
                }
                catch (Exception exc)
                {
                    lcReturnMessage = StringResources.ReadString(32546) + Environment.NewLine + StringResources.ReadString(12900) + exc.Message.ToString() + StringResources.ReadString(4910) + exc.StackTrace.ToString();
                    WriteMessageLog(lcReturnMessage, false);
                    Kill(oConn);
                    return lcReturnMessage;
                }
                Kill(oConn);
                return "Account has been unlocked";
            }
            else
            {
                // Each arm matches exactly one failed flag and returns that message. With more
                // than one failed flag, no arm matches and lcReturnMessage keeps its earlier
                // value.
                if (lcEmailReturnMessage == "Ok" && lcPanReturnMessage == "Ok" && lcDobReturnMessage != "Ok")
                {
                    lcReturnMessage = lcDobReturnMessage;
                    WriteMessageLog(lcReturnMessage, false);
                }
                else if (lcEmailReturnMessage == "Ok" && lcPanReturnMessage != "Ok" && lcDobReturnMessage == "Ok")
                {
                    lcReturnMessage = lcPanReturnMessage;
                    WriteMessageLog(lcReturnMessage, false);
                }
                else if (lcEmailReturnMessage != "Ok" && lcPanReturnMessage == "Ok" && lcDobReturnMessage == "Ok")
                {
                    lcReturnMessage = lcEmailReturnMessage;
                    WriteMessageLog(lcReturnMessage, false);
                }

                Kill(oConn);
                return lcReturnMessage;
            }
        }
    }




}
