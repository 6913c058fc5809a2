/*
 * Sends a one-time code by SMS and/or email for an EKYC, CHANGEMOBILE or CHANGEEMAIL request and
 * stores it once sending succeeds. EkycOtp finds the client's contact details in one of two ways.
 * When the option contains EKYC and no client code is given, it looks them up by tcClientboid in
 * one of two separately configured databases. Otherwise it looks them up by client code through
 * the shared oConn connection, after OptionHistory. It rejects validated or expired links and
 * malformed contacts, sends through SendMessage per channel, and saves the code with
 * SaveotpinMobiletable. NewOtp supplies the code.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Data;
using clientlevel;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Data.SqlClient;
using Ekyc;
using Razorpay.Api;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns a user-facing status string rather than throwing from the lookup and send steps:
        /// a success sentence, a rejection reason, or "No Data Found…" with the exception text. For
        /// EKYC requests the pending-request message from getPendingrequests is appended after
        /// "and".
        /// </summary>
        public string EkycOtp(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcNewMobile, string tcNewEmailid, string tcOption, string tcClientboid)
        {
            string lcResult = string.Empty;
            string lcconvertedstring = string.Empty;
            string lcErr = string.Empty;
            string lcQuery = string.Empty;
            DataTable dsDataset = new DataTable();
            tcClientcode = Decodethestring(tcClientcode, true);
            tcClientboid = Decodethestring(tcClientboid, true);
            // All connection settings and the link-validity window are read up front, whichever
            // branch runs. The out table is discarded and replaced at the next step, so an empty
            // DataTable is the default if no lookup fills it.
            string str = getWebConfigColl("DATABASECONNECTION", true, out dsDataset, "", "");
            string str2 = getWebConfigColl("DEALERUSERNAME", true, out dsDataset, "", "");
            string str3 = getWebConfigColl("DEALERPASSWORD", true, out dsDataset, "", "");
            string str4 = getWebConfigColl("DATABASECONNECTIONNSDL", true, out dsDataset, "", "");
            string str5 = getWebConfigColl("DEALERUSERNAMENSDL", true, out dsDataset, "", "");
            string str6 = getWebConfigColl("DEALERPASSWORDNSDL", true, out dsDataset, "", "");
            string str7 = getWebConfigColl("Valisity_Hours", true, out dsDataset, "", "");
            dsDataset = new DataTable();
            if (tcOption.ToUpper().Contains("EKYC"))
            {
                // A trimmed length of 16 selects the first argument of getPendingrequests and a
                // length of 8 the second. The other is passed as an empty string, and any other
                // length leaves both empty.
                string bo = tcClientboid.Trim().Length == 16 ? tcClientboid : "";
                string dp = ((tcClientboid.Trim().Length == 8) ? tcClientboid : "");
                lcErr = getPendingrequests(bo, dp,tcClientcode,lcFirmnumber);

                // Only a result whose first two characters are "ln" lets the request continue.
                // Anything else is returned to the caller as-is after the shared connection is
                // released.
                if (lcErr.Substring(0,2) != "ln")

                {
                    Kill(oConn);
                    return lcErr;
                }
                // Strips the "ln4| Message: " prefix, turns "&lt;" back into "<" and drops
                // "&amp;". The cleaned text is appended to the final result at the end of the
                // method.
                lcconvertedstring = lcErr.Replace("ln4| Message: ", "").Replace("&lt;", "<").Replace("&amp;", "");
            }
            if (tcOption.ToUpper().Contains("EKYC") && string.IsNullOrEmpty(tcClientcode))
            {
                string strdata="";
                try
                {
                    if (!string.IsNullOrWhiteSpace(tcClientboid))
                    {
                        // A 16-character id is looked up in abmst through the DATABASECONNECTION
                        // credentials. Every other length, not only 8, goes to nsdlebrkrlogin
                        // through the NSDL credentials. In both cases the newest matching row
                        // comes first.
                        if ((tcClientboid.Trim().Length == 16))
                        {
                            objUser = new UserObject()
                            {
                                UserName = str2,
                                Password = str3,
                                ConnectTo = str
                            };
                            ConnectDatabase objCon = new ConnectDatabase(objUser);
                            if (objCon.ConnectToDatabase())
                            {
                                lcQuery = "select loginid,cvl_emails,cvl_mobile,validity,linkdatetime from abmst where ";
                                lcQuery = lcQuery + "cvl_clibenoid='" + EscapeSqlLiteral(tcClientboid) + "'";
                                lcQuery = lcQuery + "and cvl_docid in ('EKYC','SEBI','ECDPWEB') ";
                                lcQuery = lcQuery + "order by autoIdentifier desc";
                                dsDataset = objCon.GetData(lcQuery);
                                objCon = null;

                               // strdata stays empty if the connection fails. It is passed to
                               // SendMessage and prefixed to the option saved with the code, so
                               // "EKYC" is stored as "Good MorningEKYC".
                               strdata = "Good Morning";
                            }
                            objCon = null;
                        }
                        else
                        {
                            objUser = new UserObject()
                            {
                                UserName = str5,
                                Password = str6,
                                ConnectTo = str4
                            };
                            ConnectDatabase objCon = new ConnectDatabase(objUser);
                            if (objCon.ConnectToDatabase())
                            {
                                lcQuery = "select loginid,cvl_emails,cvl_mobile,validity,linkdatetime from nsdlebrkrlogin where ";
                                lcQuery = lcQuery + "cvl_dpid='" + EscapeSqlLiteral(tcClientboid) + "'";
                                lcQuery = lcQuery + "and cvl_docid in ('EKYC','SEBI') ";
                                lcQuery = lcQuery + "order by autoIdentifier desc";
                                dsDataset = objCon.GetData(lcQuery);
                                objCon = null;
                               strdata = "Good Morning";
                            }
                            objCon = null;
                        }

                        // If the connection failed, dsDataset is still the empty table created
                        // before the branch, so this falls through to "No Data Found".
                        if (dsDataset.Rows.Count > 0)
                        {
                            // The initial values do not start with "ln", so a channel that is
                            // never attempted counts as failed in the check after sending.
                            string lcerr = "&amp;";
                            string lcerr2 = "&amp;";
                            int otp = NewOtp();
                            string email = System.Convert.ToString(dsDataset.Rows[0]["cvl_emails"]);
                            string mobile = System.Convert.ToString(dsDataset.Rows[0]["cvl_mobile"]);

                            WriteMessageLog("mobile=" + mobile + "  email=" + email,false);

                            Ekyc.EkycData validEmail = new Ekyc.EkycData();
                            if (!validEmail.IsValid(email))
                            {
                                return "Invalid emailid=" + email;
                            }
                            else if (!(mobile.All(char.IsDigit) && mobile.Trim().Length == 10))
                            {
                                return "Invalid Mobile=" + mobile;
                            }
                            else if (!(!string.IsNullOrWhiteSpace(mobile) && (mobile.Trim().Length == 10)))
                            {
                                return "invalid mobile length=" + mobile + "length=" + "10";
                            }
                            else if (!(
                                   (!string.IsNullOrWhiteSpace(email)
                                   && (email.IndexOf("@") > 0))
                                   &&
                                   (email.IndexOf(".") > 0)
                                   ))
                            {
                                return "invalid email=" + email + "length=" + "5";
                            }
                            else if (System.Convert.ToInt32(dsDataset.Rows[0]["validity"]) == 3)
                            {
                                return "Your " + tcOption + " link already validated.";
                            }
                            else
                            {
                                if (!string.IsNullOrWhiteSpace((dsDataset.Rows[0]["linkdatetime"].ToString())))
                                {
                                    // Link age in hours is compared with the Valisity_Hours
                                    // setting. For example, a link created 30 hours ago with a
                                    // setting of 24 gives 30 > 24, so it is reported as expired.
                                    double datediff = (DateTime.Now - (DataRowExtensions.Field<DateTime>(dsDataset.Rows[0], "linkdatetime"))).TotalHours;
                                    if (datediff > System.Convert.ToInt32(str7))
                                    {
                                        return "Your " + tcOption + " link is expired , Ecdp Team will resend you the link  , Please wait for 12 hours or contact customer care";
                                    }
                                }
                                validEmail = null;

                                if (!string.IsNullOrWhiteSpace(mobile))
                                {
                                    lcerr = SendMessage("2", lcFirmnumber, tcClientboid, email, otp.ToString(), mobile, "EKYC1", strdata, "");

                                }

                                if (!string.IsNullOrWhiteSpace(email))
                                {
                                    lcerr2 = SendMessage("1", lcFirmnumber, tcClientboid, email, otp.ToString(), mobile, "EKYC1", strdata, "");

                                }

                                // If either channel did not return an "ln" result, nothing is
                                // saved and a status is returned. In the inner else exactly one
                                // channel failed, so exactly one of the two assignments there
                                // runs.
                                if (lcerr.Substring(0, 2) != "ln" || lcerr2.Substring(0, 2) != "ln")
                                {

                                    Kill(oConn);
                                    if (lcerr.Substring(0, 2) != "ln" && lcerr2.Substring(0, 2) != "ln")
                                    {
                                        lcResult = "Sending email and msm both";
                                    }
                                    else
                                    {
                                        if (!(lcerr.Substring(0, 2) != "ln"))
                                        {
                                            lcResult = "Sending email";
                                        }
                                        if (!(lcerr2.Substring(0, 2) != "ln"))
                                        {
                                            lcResult = "Sending msm";
                                        }
                                    }
                                    return lcResult;
                                }
                                // Runs only after both sends succeeded. The same code is passed
                                // for both code arguments.
                                SaveotpinMobiletable(tcClientboid, strdata + tcOption, otp.ToString(), otp.ToString());
                                WriteMessageLog("mobile=" + lcerr + "  email=" + lcerr2 , false);

                                lcResult = "Otp sent to your registered mobile number ending with=" + mobile + "and email=" + email;
                            }
                        }
                        else
                        {
                            WriteMessageLog("Exception arises in :-" + MethodBase.GetCurrentMethod().Name + " For clientoboid=" + tcClientboid, false);
                            return "No Data Found,Please Contact Customer Care";
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    WriteMessageLog("Exception arises in :-" + MethodBase.GetCurrentMethod().Name + "Exception:- " + ex.Message + "StackTrace:-" + ex.StackTrace, false);

                    return "No Data Found,Please Contact Customer Care" + ex.Message;

                }

            }
            else
            {
                // EKYC requests pass "5" to OptionHistory. Any result not starting with "ln" ends
                // the request here.
                lcErr = OptionHistory(lcFirmnumber, tcClientcode, "", tcOption.ToUpper().Contains("EKYC") ? "5" : "", "",
                    "", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcErr.Substring(0, 2) != "ln")
                    return lcErr;
                try
                {
                    // The outer select puts cvl_mobile at column 0 and cvl_emails at column 1. The
                    // registered-contact fallback later reads them by those positions.
                    lcQuery = "select cvl_mobile,cvl_emails,* from ";
                    if (tcOption.ToUpper().Contains("EKYC"))
                    {
                        lcQuery = lcQuery + "(select cvl_mobile,cvl_emails,validity,linkdatetime,cltcode from abmst(nolock) ";
                        lcQuery = lcQuery + "where cvl_docid in ('EKYC','SEBI','ECDPWEB') ";
                    }
                    else if (tcOption.ToUpper().Contains("CHANGEMOBILE"))
                        lcQuery = lcQuery + "(select cvl_mobile,cvl_emails,validity,linkdatetime,cltcode from abmst(nolock) where cvl_emails is null ";
                    else if (tcOption.ToUpper().Contains("CHANGEEMAIL"))
                        lcQuery = lcQuery + "(select cvl_mobile,cvl_emails,validity,linkdatetime,cltcode from abmst(nolock) where cvl_mobile is null ";

                    // Continues the WHERE clause opened by the option-specific text above, so each
                    // of those fragments must end with an open condition and a trailing space.
                    lcQuery = lcQuery + "and firmno='" + EscapeSqlLiteral(lcFirmnumber) + "'";
                    lcQuery = lcQuery + " and cltcode='" + EscapeSqlLiteral(tcClientcode.Trim()) + "' ";
                    lcQuery = lcQuery + "union all select cvl_mobile,cvl_emails,validity,linkdatetime,cltcode from nsdlebrkrlogin(nolock) ";
                    lcQuery = lcQuery + "where firmno='" + EscapeSqlLiteral(lcFirmnumber) + "'";
                    lcQuery = lcQuery + " and cltcode='" + EscapeSqlLiteral(tcClientcode.Trim()) + "' ";

                    if (tcOption.ToUpper().Contains("EKYC") || tcOption.ToUpper().Contains("CHANGEMOBILE") || tcOption.ToUpper().Contains("CHANGEEMAIL"))
                    {
                        lcQuery = lcQuery + ") t where cltcode='" + EscapeSqlLiteral(tcClientcode) + "'";
                    }


                    dsDataset = oConn.Ld_Datatable(lcQuery);
                    // DataTable.WriteXml needs a table name, so the name is set before the result
                    // is written to mali.xml in the download folder.
                    dsDataset.TableName = "temp";
                    dsDataset.WriteXml(getDownloadPath() + "mali.xml");
                    // A client whose first row has both mobile and email blank is treated the same
                    // as no row at all.
                    if (dsDataset == null || dsDataset.Rows.Count == 0 || (string.IsNullOrWhiteSpace(System.Convert.ToString(dsDataset.Rows[0][0])) && string.IsNullOrWhiteSpace(System.Convert.ToString(dsDataset.Rows[0][1]))))
                    {
                        return "No Data Found," + "Please Contact Customer Care";
                    }
                    else
                    {
                        if (tcOption.ToUpper().Contains("EKYC") || tcOption.ToUpper().Contains("CHANGEMOBILE") || tcOption.ToUpper().Contains("CHANGEEMAIL"))
                        {
                            if ((System.Convert.ToInt32(dsDataset.Rows[0]["validity"]) == 3))
                            {
                                return "Your " + tcOption + " link already validated.";
                            }
                            else if (!string.IsNullOrWhiteSpace(dsDataset.Rows[0]["linkdatetime"].ToString()))
                            {
                                double datediff = (DateTime.Now - (DataRowExtensions.Field<DateTime>(dsDataset.Rows[0], "linkdatetime"))).TotalHours;
                                if (datediff > System.Convert.ToInt32(str7))
                                {
                                    return "Your " + tcOption + " link is expired ,"
                                        + "Please wait for 12 hours or contact customer care";
                                }

                            }
                        }
                        // EKYC always uses the registered contacts. The change options use the new
                        // value when one is supplied, so CHANGEMOBILE with tcNewMobile
                        // "9876543210" sends to that number.
                        bool lbRegisteredOnly = tcOption.ToUpper().Contains("EKYC");
                        string email = (lbRegisteredOnly || string.IsNullOrWhiteSpace(tcNewEmailid)) ? System.Convert.ToString(dsDataset.Rows[0][1]) : tcNewEmailid;
                        int otp = NewOtp();
                        string mobile = (lbRegisteredOnly || string.IsNullOrWhiteSpace(tcNewMobile)) ? System.Convert.ToString(dsDataset.Rows[0][0]) : tcNewMobile;
                        WriteMessageLog("Exception arises in :-" + MethodBase.GetCurrentMethod().Name + "mobile=" + mobile, false);
                        string lcerr = "&amp;";
                        string lcerr2 = "&amp;";
                        Ekyc.EkycData validEmail = new Ekyc.EkycData();
                        if (!validEmail.IsValid(email))
                        {
                            return "Invalid emailid=" + email;
                        }
                        else if (!(mobile.Trim().All(char.IsDigit) && mobile.Trim().Length == 10))
                        {
                            return "Invalid Mobile=" + mobile;
                        }
                        validEmail = null;

                        // This is an exact, case-sensitive comparison, unlike the Contains checks
                        // above. An option that matched the query only by case or substring sends
                        // nothing here, and both results keep their non-"ln" initial values.
                        if (tcOption == "CHANGEMOBILE")
                        {
                            if (!string.IsNullOrWhiteSpace(mobile))
                            {
                                lcerr = SendMessage("2", lcFirmnumber, tcClientcode, email, otp.ToString(), mobile, "", "", "");
                                // Only the SMS is sent for a mobile change, so the email result is
                                // marked as successful to keep it from failing the combined check.
                                lcerr2 = "ln";
                            }
                        }
                        else if (tcOption == "CHANGEEMAIL")
                        {
                            if (!string.IsNullOrWhiteSpace(email))
                            {
                                lcerr2 = SendMessage("1", lcFirmnumber, tcClientcode, email, otp.ToString(), mobile, "", "", "");
                                // The mirror of the mobile case: the SMS result is marked
                                // successful because only the email is sent.
                                lcerr = "ln";

                            }
                        }

                        if (tcOption.ToUpper().Contains("EKYC"))
                        {
                            if (!string.IsNullOrWhiteSpace(mobile))
                            {
                                lcerr = SendMessage("2", lcFirmnumber, tcClientcode, email, otp.ToString(), mobile, "EKYC1", "", "");

                            }
                            if (!string.IsNullOrWhiteSpace(email))
                            {
                                lcerr2 = SendMessage("1", lcFirmnumber, tcClientcode, email, otp.ToString(), mobile, "EKYC1", "", "");

                            }
                        }

                        // This is the same outcome handling as the client-id branch: any failed
                        // channel skips saving, and a partial failure sets exactly one message.
                        if (lcerr.Substring(0, 2) != "ln" || lcerr2.Substring(0, 2) != "ln")
                        {
                            Kill(oConn);
                            if (lcerr.Substring(0, 2) != "ln" && lcerr2.Substring(0, 2) != "ln")
                            {
                                lcResult = "Sending email and msm both";
                            }
                            else
                            {
                                if (!(lcerr.Substring(0, 2) != "ln"))
                                {
                                    lcResult = "Sending email";
                                }
                                if (!(lcerr2.Substring(0, 2) != "ln"))
                                {
                                    lcResult = "Sending msm";
                                }
                            }

                            return lcResult;
                        }
                        // The code is keyed by client code here, whereas the other branch keys it
                        // by tcClientboid with strdata prefixed to the option.
                        string ldResult = SaveotpinMobiletable(tcClientcode, tcOption, otp.ToString(), otp.ToString());
                        if (tcOption == "CHANGEMOBILE")
                        {
                            lcResult = "Otp sent to your registered mobile number ending with=" + mobile;
                        }
                        else if (tcOption == "CHANGEEMAIL")
                        {
                            lcResult = "Otp sent to your registered Email  ending with=" + email;
                        }
                        else if (tcOption.ToUpper().Contains("EKYC"))
                        {
                            lcResult = "Otp sent to your registered mobile number ending with=" + mobile + "and email=" + email;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Kill(oConn);
                    WriteMessageLog("Exception arises in :-" + MethodBase.GetCurrentMethod().Name + "Exception:- " + ex.Message + "StackTrace:-" + ex.StackTrace, false);
                    return "No Data Found,Please Contact Customer Care" + ex.Message;
                }

            }

            // For non-EKYC options lcconvertedstring is empty, so the result simply ends in "and".
            lcResult = lcResult + "and" + lcconvertedstring;
            Kill(oConn);
            return lcResult;
        }


        /// <summary>
        /// Draws four bytes from a cryptographic generator and reads them as an unsigned 32-bit
        /// value. The value modulo 999999 gives 0–999998, and adding 1 gives a code from 1 to
        /// 999999. For example, a raw value of 999999 gives 0 + 1 = 1. Codes below 100000 have
        /// fewer than six digits because the number is returned without padding.
        /// </summary>
        private static int NewOtp()
        {
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(buffer);
            }
            return (int)(BitConverter.ToUInt32(buffer, 0) % 999999) + 1;
        }
    }
}
