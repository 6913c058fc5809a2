/*
 * Confirms one-time passwords for a client. It picks a select query from the option text and reads
 * the stored OTP data and expiry settings for the padded client code. It then compares the
 * supplied email and mobile OTPs with Base64-decoded stored values. If the resulting message
 * passes a prefix check, it runs an update chosen by the option and returns a completion message;
 * otherwise it returns whatever message the checks left. Each stage appends a timestamped line to
 * a text file under the application base directory, and exceptions raised inside the try become
 * the returned message.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using StringTable = App.Models;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string OTPConfirmation(string tcClientcode, string tcOption, string tcEmailOtp, string tcMobileOTP, out string tcPassword)
        {
            // The starting message is also the text that the first two characters are compared
            // with before the update runs, so any branch that leaves it untouched keeps that
            // prefix.
            string lcSystemMessage = StringTable.StringResources.ReadString(2472);
            // Declared before the try so the catch can log the last SQL that was built.
            string loSql = string.Empty;
            string lcStoredData = string.Empty;
            string lcDecodedData = string.Empty;
            string tcPanNo = string.Empty;
            // The out parameter must be assigned on every path; it stays empty unless the option
            // from resource 8086 matches an OTP and copies the stored column.
            tcPassword = "";
            // File.AppendAllText creates the log file if it is missing and appends otherwise, so
            // every stage adds one timestamped line.
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(182130) + DateTime.Now + StringTable.StringResources.ReadString(1679));
            // Both OTPs are trimmed and decoded here, outside the try, so a null argument throws
            // NullReferenceException straight to the caller instead of becoming a returned
            // message.
            tcEmailOtp = Decodethestring(tcEmailOtp.Trim(), true);
            tcMobileOTP = Decodethestring(tcMobileOTP.Trim(), true);
            DataTable loData = new DataTable();
            var lbValidate = true;
            byte[] data;
            byte[] data1;
            // Rebuilds the shared objUser field from the class's LD credential fields on every
            // call, and LdUser below points at the same object.
            objUser = new UserObject { UserName = lcLDUserName, Password = lcLDPassword, ConnectTo = lcLDDataString };
            ConnectDatabase loDB = new ConnectDatabase(objUser);
            LdUser = this.objUser;
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(182165) + DateTime.Now + StringTable.StringResources.ReadString(1679));
            // For this option only, the client code is padded to 10 characters and decoded before
            // any query uses it; this also happens outside the try.
            if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(8086))
            {
                tcClientcode = Decodethestring(tcClientcode.PadRight(10, ' '), true);
            }
            try
            {
                // If the connection fails, no query runs and the method falls through to the
                // blank-message check with the starting message intact.
                if (loDB.ConnectToDatabase())
                {
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(182202) + DateTime.Now + StringTable.StringResources.ReadString(1679));
                    // The branches are tested in order and mix exact matches with Contains tests,
                    // so an option that satisfies an earlier test never reaches a later one. If no
                    // branch matches, loSql stays empty.
                    if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(115766))
                    {
                        loSql = StringTable.StringResources.ReadString(182239);
                        loSql = loSql + StringTable.StringResources.ReadString(182715);
                        // The client code is padded with spaces to 10 characters and single quotes
                        // are doubled, so "AB12" becomes "AB12" followed by six spaces. A code
                        // that is already longer than 10 characters is not shortened.
                        loSql = loSql + StringTable.StringResources.ReadString(182796) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(182873);
                    }
                    else if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(148828)))
                    {
                        loSql = StringTable.StringResources.ReadString(183043);
                        loSql = loSql + StringTable.StringResources.ReadString(182715);
                        loSql = loSql + StringTable.StringResources.ReadString(182796) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(182873);
                    }
                    else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(161847))
                    {
                        loSql = StringTable.StringResources.ReadString(183555);
                        loSql = loSql + StringTable.StringResources.ReadString(182715);
                        loSql = loSql + StringTable.StringResources.ReadString(182796) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(182873);
                    }
                    else if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(29819)))
                    {
                        loSql = StringTable.StringResources.ReadString(184039);
                        loSql = loSql + StringTable.StringResources.ReadString(182715);
                        loSql = loSql + StringTable.StringResources.ReadString(182796) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(182873);
                    }
                    else if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(152335)))
                    {
                        loSql = StringTable.StringResources.ReadString(184323);
                        loSql = loSql + StringTable.StringResources.ReadString(182715);
                        loSql = loSql + StringTable.StringResources.ReadString(182796) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(182873);
                    }
                    else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184609) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184632))
                    {
                        loSql = StringTable.StringResources.ReadString(184655);
                        loSql = loSql + StringTable.StringResources.ReadString(185047);
                        loSql = loSql + StringTable.StringResources.ReadString(185193) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        // The filter value depends on which of the two accepted options was given:
                        // resource 18930 for 184609 and 18022 for 184632.
                        loSql = loSql + StringTable.StringResources.ReadString(185274) + (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184609) ? StringTable.StringResources.ReadString(18930) : StringTable.StringResources.ReadString(18022)) + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(185349);
                    }
                    else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(8086))
                    {
                        loSql = StringTable.StringResources.ReadString(185517);
                        loSql = loSql + StringTable.StringResources.ReadString(185845);
                        loSql = loSql + StringTable.StringResources.ReadString(182715);
                        loSql = loSql + StringTable.StringResources.ReadString(182796) + tcClientcode.PadRight(10, ' ').Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                        loSql = loSql + StringTable.StringResources.ReadString(182873);
                    }

                    loData = loDB.GetData(loSql);
                    // With no matching row nothing is checked or updated, and the starting message
                    // is returned unless it is blank.
                    if (loData.Rows.Count > 0)
                    {

                        // A DBNull or blank expiry value gives an empty string from ToString, so
                        // the limit becomes 0 and any stored timestamp older than half a second
                        // counts as expired below.
                        int lnOtpExpireMinutes = string.IsNullOrWhiteSpace(loData.Rows[0][StringTable.StringResources.ReadString(185954)].ToString()) ? 0 : Convert.ToInt32(loData.Rows[0][StringTable.StringResources.ReadString(185954)]);
                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(185983) + lnOtpExpireMinutes + StringTable.StringResources.ReadString(1679));

                        // The expiry check runs only when the timestamp column is non-blank, which
                        // also keeps Field<DateTime> from meeting a DBNull.
                        if (!string.IsNullOrWhiteSpace(loData.Rows[0][StringTable.StringResources.ReadString(151179)].ToString()))
                        {
                            // ldRemainMilliSeconds receives TotalSeconds of the time elapsed since
                            // the stored timestamp, using local DateTime.Now.
                            Double ldRemainMilliSeconds = (DateTime.Now - loData.Rows[0].Field<DateTime>(StringTable.StringResources.ReadString(151179))).TotalSeconds;
                            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(186054) + ldRemainMilliSeconds + StringTable.StringResources.ReadString(1679));

                            // Convert.ToInt64 rounds to the nearest whole number. For example,
                            // 125.6 elapsed becomes 126, and against a stored limit of 120 the
                            // method returns early. That early return skips the closing log line.
                            if (Convert.ToInt64(ldRemainMilliSeconds) > Convert.ToInt32(lnOtpExpireMinutes))
                            {
                                return StringTable.StringResources.ReadString(186107) + lnOtpExpireMinutes + StringTable.StringResources.ReadString(186148);
                            }
                        }

                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(186167) + DateTime.Now + StringTable.StringResources.ReadString(1679));

                        // For these exact options, the mode column decides what input is required.
                        // Mode 6724 needs both OTPs, while mode 4976 fails only when both are
                        // blank. Any other mode leaves lbValidate true.
                        if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(115766) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(148828) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(161847) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184609) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184632))
                        {
                            // Failing either requirement sets a message that names the option and
                            // blocks validation and the update.
                            if ((Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186204)]) == StringTable.StringResources.ReadString(6724)) && (string.IsNullOrWhiteSpace(tcMobileOTP) || string.IsNullOrWhiteSpace(tcEmailOtp)))
                            {
                                lcSystemMessage = StringTable.StringResources.ReadString(186239) + tcOption;
                                lbValidate = false;
                            }
                            else if ((Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186204)]) == StringTable.StringResources.ReadString(4976) && (string.IsNullOrWhiteSpace(tcMobileOTP)) && (string.IsNullOrWhiteSpace(tcEmailOtp))))
                            {
                                lcSystemMessage = StringTable.StringResources.ReadString(186332) + tcOption;
                                lbValidate = false;
                            }
                        }
                        else if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(152335)) || tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(29819)) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(8086))
                        {
                            lbValidate = true;
                        }
                        // lbValidate starts true, so every option that is not rejected above
                        // reaches the comparisons.
                        if (lbValidate)
                        {
                            if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(115766) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(148828) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(161847) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184609) || tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184632))
                            {
                                tcPanNo = Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186417)]);
                                // For the exact-match option group, the mobile OTP is checked
                                // against column 186436 and the email OTP against the value read
                                // into tcPanNo from column 186417.
                                lcStoredData = Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186436)]);
                                data = null;
                                data1 = null;
                                data = null;
                                if (!string.IsNullOrWhiteSpace(tcMobileOTP))
                                {
                                    // Convert.FromBase64String throws FormatException on text that
                                    // is not valid Base64, and the catch turns that into the
                                    // returned message.
                                    data = Convert.FromBase64String(lcStoredData);
                                    if (data != null)
                                    {
                                        // The decoded stored bytes are read as UTF-8 and compared
                                        // ordinally with the decoded input, so case and whitespace
                                        // must match exactly.
                                        if (tcMobileOTP == System.Text.Encoding.UTF8.GetString(data, 0, data.Length))
                                        {
                                            // A mobile match replaces the message, and a mismatch
                                            // leaves the starting message in place.
                                            lcSystemMessage = StringTable.StringResources.ReadString(794) + tcOption + StringTable.StringResources.ReadString(186457);
                                        }
                                    }
                                }
                                data1 = null;
                                if (!string.IsNullOrWhiteSpace(tcEmailOtp))
                                {
                                    data1 = Convert.FromBase64String(tcPanNo);
                                    if (data1 != null)
                                    {
                                        if (tcEmailOtp == System.Text.Encoding.UTF8.GetString(data1, 0, data1.Length))
                                        {
                                            // An email match appends to the current message and
                                            // inserts resource 8325 first only when that message
                                            // is blank. With a mobile mismatch, it appends to the
                                            // starting message.
                                            lcSystemMessage = lcSystemMessage + (string.IsNullOrWhiteSpace(lcSystemMessage) ? StringTable.StringResources.ReadString(8325) : "") + StringTable.StringResources.ReadString(4910) + tcOption + StringTable.StringResources.ReadString(186500);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                data = null;
                                lcDecodedData = "";
                                // This option checks both OTPs independently against columns
                                // 186417 and 186436, and either match copies column 186541 into
                                // tcPassword.
                                if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(8086))
                                {
                                    lcDecodedData = tcEmailOtp;
                                    data = null;
                                    if (!string.IsNullOrWhiteSpace(tcEmailOtp))
                                    {
                                        data = Convert.FromBase64String(Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186417)]));
                                        if (data != null)
                                        {
                                            if (lcDecodedData == System.Text.Encoding.UTF8.GetString(data, 0, data.Length))
                                            {
                                                lcSystemMessage = StringTable.StringResources.ReadString(794) + tcOption + StringTable.StringResources.ReadString(186572);
                                                tcPassword = Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186541)]);
                                            }
                                        }
                                    }

                                    data = null;
                                    lcDecodedData = tcMobileOTP;
                                    data = null;
                                    if (!string.IsNullOrWhiteSpace(tcMobileOTP))
                                    {
                                        data = Convert.FromBase64String(Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186436)]));
                                        if (data != null)
                                        {
                                            if (lcDecodedData == System.Text.Encoding.UTF8.GetString(data, 0, data.Length))
                                            {
                                                // When both OTPs match, the mobile result overwrites
                                                // the email message; tcPassword gets the same column
                                                // either way.
                                                lcSystemMessage = StringTable.StringResources.ReadString(794) + tcOption + StringTable.StringResources.ReadString(186653);
                                                tcPassword = Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186541)]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The Contains options compare against the single column
                                    // 186722. An option containing both texts runs both checks,
                                    // and the second overwrites the first message.
                                    if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(29819)))
                                    {
                                        lcDecodedData = tcEmailOtp;
                                        data = null;
                                        if (!string.IsNullOrWhiteSpace(tcEmailOtp))
                                        {
                                            data = Convert.FromBase64String(Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186722)]));
                                            if (data != null)
                                            {
                                                if (lcDecodedData == System.Text.Encoding.UTF8.GetString(data, 0, data.Length))
                                                {
                                                    lcSystemMessage = StringTable.StringResources.ReadString(794) + tcOption + StringTable.StringResources.ReadString(186731);
                                                }
                                            }
                                        }
                                    }
                                    if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(152335)))
                                    {
                                        data = null;
                                        lcDecodedData = tcMobileOTP;
                                        data = null;
                                        if (!string.IsNullOrWhiteSpace(tcMobileOTP))
                                        {
                                            data = Convert.FromBase64String(Convert.ToString(loData.Rows[0][StringTable.StringResources.ReadString(186722)]));
                                            if (data != null)
                                            {
                                                if (lcDecodedData == System.Text.Encoding.UTF8.GetString(data, 0, data.Length))
                                                {
                                                    lcSystemMessage = StringTable.StringResources.ReadString(794) + tcOption + StringTable.StringResources.ReadString(186731);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The update runs only when the message's first two characters equal
                            // the full text of resource 2472. A message shorter than two
                            // characters makes Substring throw, which the catch reports.
                            if (lcSystemMessage.Substring(0, 2) == StringTable.StringResources.ReadString(2472))
                            {
                                // The order here differs from the select branches: the 152335
                                // Contains test comes before 29819 and 161847, and option 148828
                                // needs an exact match. These statements use the client code
                                // without the 10-character padding.
                                if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(115766))
                                {
                                    loSql = StringTable.StringResources.ReadString(186784) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                                }
                                else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(148828))
                                {
                                    loSql = StringTable.StringResources.ReadString(186932) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                                }
                                else if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(152335)))
                                {
                                    loSql = StringTable.StringResources.ReadString(187090) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                                }
                                else if (tcOption.Trim().ToUpper().Contains(StringTable.StringResources.ReadString(29819)))
                                {
                                    loSql = StringTable.StringResources.ReadString(187254) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                                }
                                else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(161847))
                                {
                                    loSql = StringTable.StringResources.ReadString(187416) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                                }
                                else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184609))
                                {
                                    // Both of these options share the statement from resource
                                    // 187568 and differ only in the trailing text appended after
                                    // the client code.
                                    loSql = StringTable.StringResources.ReadString(187568) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(187732);
                                }
                                else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(184632))
                                {
                                    loSql = StringTable.StringResources.ReadString(187568) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(187783);
                                }
                                else if (tcOption.Trim().ToUpper() == StringTable.StringResources.ReadString(8086))
                                {
                                    loSql = StringTable.StringResources.ReadString(187834) + tcClientcode.Replace("'", "''") + StringTable.StringResources.ReadString(8240);
                                }
                                // The update text goes both to the base-directory log and to the
                                // message log before it is executed.
                                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(187984) + loSql + StringTable.StringResources.ReadString(1679));
                                WriteMessageLog(tcOption + StringTable.StringResources.ReadString(188025) + loSql, false);
                                loDB.ExecuteQuery(loSql);
                                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(188032) + DateTime.Now + StringTable.StringResources.ReadString(1679));
                                // After the update, the message becomes the completion text, the
                                // same resource used as the fallback for a blank message.
                                lcSystemMessage = StringTable.StringResources.ReadString(140112);
                            }
                        }
                    }
                }
                // This replaces only a blank or whitespace message, so a failed validation message
                // or the starting message is returned unchanged.
                if (string.IsNullOrWhiteSpace(lcSystemMessage)) lcSystemMessage = StringTable.StringResources.ReadString(140112);
            }
            catch (Exception ex)
            {
                // The returned message includes the exception text and stack trace, and the log
                // entry adds the SQL last assigned, which may be a select or an update.
                lcSystemMessage = StringTable.StringResources.ReadString(8997) + ex.Message.ToString() + StringTable.StringResources.ReadString(4910) + ex.StackTrace.ToString();
                WriteMessageLog(lcSystemMessage + Environment.NewLine + StringTable.StringResources.ReadString(9026) + loSql, false);
            }
            // Only the local reference is dropped here; the method does not close or dispose the
            // connection object.
            loDB = null;
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + StringTable.StringResources.ReadString(182107), StringTable.StringResources.ReadString(188073) + DateTime.Now + StringTable.StringResources.ReadString(1679));
            return lcSystemMessage;

        }
    }
}
