/*
 * Builds a one-time password for a client, checks whether the client may receive one, sends it and
 * reports the account's inactivity state. GenerateOtp first calls OptionHistory, then reads the
 * client's validation row from the database. It then generates a random code and, for "VALIDATE"
 * requests, sends it by SMS and/or email. It works out a "Rolling Settlemet" flag from the last
 * OTP or IPV date and the dormant-account details. It finishes by storing the code with
 * SaveotpinMobiletable. Every database step reuses the class-level oConn, which Initconnection
 * sets up again before each query and Kill is called on before every exit.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Reflection;
using System.Globalization;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Ionic.Zip;
using System.Net.Mail;
using System.ServiceModel;
using System.Web;
using System.Xml.Serialization;
using System.ServiceModel.Configuration;
using clientlevel;
using static clientlevel.Thinclientlevel;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns a quoted, comma-joined string of client details on success, or a plain message
        /// or InvalidString plus the method name on any refusal or error. tcCallingfor "VALIDATE"
        /// turns on the registration, request-count and IPV checks and the actual sending, while
        /// any other value stores "0" as the code.
        /// </summary>
        public string GenerateOtp(string tcClientcode, string lcFirmnumber, string lcFinancialYear,
             string lcBranchId, string lcDataString, string tcCallingfor)
        {

            Clientlogin oppcLogin = new Clientlogin();

            string lcretMess = string.Empty, lcRecords = string.Empty;

             
            int llTest = 0;
            // The client code is decoded before any use, so every query and message below works on
            // the decoded value.
            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
                // A missing setting converts to 0, and a non-numeric one throws and falls back to
                // 0, so test logging only runs when LLTest is exactly 1.
                llTest = Convert.ToInt16(ConfigurationManager.AppSettings["LLTest"]);
            }
            catch (Exception ex)
            {
                llTest = 0;
            }

            try
            {
                DataTable mytable = new DataTable();


                // valid holds the OTP validity in seconds, compared later with the seconds elapsed
                // since ipvdate; mytable is only filled as an out value here and is then replaced.
                string valid = getWebConfigColl("OTPValidity", true, out mytable, "", "");

                mytable = new DataTable();
                lcretMess = OptionHistory(lcFirmnumber, tcClientcode, "SMS_OTP", "OTP_Count", "0", "DlinkcScanB.dbf", "", lcDataString, lcFinancialYear, lcBranchId);
                // Any result not starting with "OK" ends the call; the caller sees the message
                // itself only when it already carries GlobalErrorString. A result shorter than two
                // characters throws and ends in the outer catch.
                if (lcretMess.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcretMess, false);
                    lcretMess = lcretMess.Contains(GlobalErrorString) ? lcretMess : InvalidString;
                    Kill(oConn);
                    return lcretMess;
                }


                // Values are embedded as literals with single quotes doubled. The select joins the
                // client master to its validation row, which may be absent or have masterid 'R01'.
                // ipvgenminutes is the minutes from tmstamp to To_date, or 0 when To_date is null.
                lcRecords = "Select vt.masterid,vt.firmnumber,vt.Clientcode,vt.usercode,a.AddressDetails,"
                    + "case when vt.masterid is null then vt.tmstamp else CURRENT_TIMESTAMP end datetimeopp,vt.otpsentto"
                    + ",vt.otper=a.mobileno as mobileme,vt.isactive,vt.emailid,vt.mobileno, "
                    + "case when vt.To_date is null then vt.tmstamp else vt.To_date end  ipvdate,datediff(minute,vt.tmstamp,case when vt.To_date is null then vt.tmstamp else vt.To_date end) ipvgenminutes from "
                    + " scode a left join Validationtable vt  on a.Clientcode =vt.Clientcode and vt.firmnumber='" + lcFirmnumber.Replace("'", "''") + "'"
                    +" left join   scode_bk b on a.uccode=b.uccode and b.firmnumber='" + lcFirmnumber.Replace("'", "''") + "'"
                    + " Where (vt.Masterid is null or vt.masterid='R01') and vt.firmnumber='" + lcFirmnumber.Replace("'", "''") + "'"
                    + " and  a.Clientcode='" + tcClientcode.Trim().Replace("'", "''") + "'";

                lcretMess = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                // A failed connection is logged, but execution still continues to the query below.
                if (lcretMess.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(GlobalErrorString + MethodBase.GetCurrentMethod().Name + LoginFailedMessage + lcretMess, false);
                    lcretMess = InvalidString + MethodBase.GetCurrentMethod().Name;
                }
                mytable = oConn.Ld_Datatable(lcRecords);
                WriteMessageLog(GlobalErrorString + MethodBase.GetCurrentMethod().Name + " After select  main query", false);
                if (tcCallingfor.Trim().ToUpper() == "VALIDATE")
                {
                    if (mytable != null && mytable.Rows.Count > 0 && Convert.ToString(mytable.Rows[0]["masterid"]) == "Y") return "Userid or mobilenumber already registered";

                }
                mytable.TableName = "LoginTable";
                // The loaded row is written to an XML file under the download path before the
                // checks below, including for clients that are later refused.
                mytable.WriteXml(getDownloadPath() + "_LOGINUSER.xml");
                // A client is only refused here when both email and mobile are blank; one of the
                // two is enough to go on.
                if (mytable == null || mytable.Rows.Count == 0 || (string.IsNullOrWhiteSpace(Convert.ToString(mytable.Rows[0]["emailid"])) && string.IsNullOrWhiteSpace(Convert.ToString(mytable.Rows[0]["mobileno"]))))
                {
                    Kill(oConn);
                    return "Email id is not present,contact stock broker";
                }
                if (Convert.ToString(mytable.Rows[0]["isactive"]) == "N")
                {
                    return "User is inactive";
                }
                if (tcCallingfor.Trim().ToUpper() == "VALIDATE")
                {
                    // Only exactly 3 blocks the request; the message promises a 24-hour wait, but
                    // no time window is checked here.
                    if (Convert.ToInt32(mytable.Rows[0]["OTP_COUNT"]) == 3)
                    {
                        return "You have reached max otp request in 24 hrs...try after 24 hrs";
                    }

                    if (!string.IsNullOrWhiteSpace(mytable.Rows[0]["ipvdate"].ToString()))
                    {
                        // Seconds since the IPV date are compared with the OTPValidity setting.
                        // For example, a validity of 600 and an IPV 300 seconds ago refuse the
                        // request.
                        double lnDiff = (DateTime.Now - (mytable.Rows[0]).Field<DateTime>("ipvdate")).TotalSeconds;
                        if (Convert.ToInt64(lnDiff) < Convert.ToInt32(valid))
                        {
                            return "You have made IPV already...try to remain in mobile app";
                        }
                    }
                }


                string lcTo = Convert.ToString(mytable.Rows[0]["emailid"]);
                byte[] lbOtpBytes = new byte[4];
                using (RandomNumberGenerator loRng = RandomNumberGenerator.Create())
                {
                    loRng.GetBytes(lbOtpBytes);
                }
                // Four random bytes form an unsigned integer, and "% 999999" plus 1 gives a code
                // from 1 to 999999. It is not zero-padded, so it may have fewer than six digits;
                // for example, a value of 1000000 gives 1 + 1 = "2".
                string lcOtp = Convert.ToString(1 + (int)(BitConverter.ToUInt32(lbOtpBytes, 0) % 999999));
                string lcMobileno = Convert.ToString(mytable.Rows[0]["mobileno"]);
                string lcWorkemail = Convert.ToString(mytable.Rows[0]["AddressDetails"]);
                string lcretMess1 = "";
                string lcretMess2 = "";
                string lcClientJson = "";
                // The secondary-mobile flag is "N" when mobileme is blank or "0" and "Y" for any
                // other value.
                string lcMobilesecondry = string.IsNullOrWhiteSpace(Convert.ToString(mytable.Rows[0]["mobileme"])) ? "N" : Convert.ToString(mytable.Rows[0]["mobileme"]) == "0" ? "N" : "Y";
                // Integer division turns minutes into whole days: 2880 minutes give 2, and
                // anything under 1440 gives 0.
                int lnUptodays = Convert.ToInt32(mytable.Rows[0]["ipvgenminutes"]) / (24 * 60);
                string lcOtpdate;
                // Both dates are cut to "yyyy-MM-dd", so the later day comparisons ignore the
                // stored time of day.
                if (!string.IsNullOrWhiteSpace(mytable.Rows[0]["datetimeopp"].ToString()))
                {
                    DateTime ldTmpDate = mytable.Rows[0].Field<DateTime>("datetimeopp");
                    lcOtpdate = ldTmpDate.ToString("yyyy-MM-dd");
                }
                else
                    lcOtpdate = null;
                string lcIpvDate;
                if (!string.IsNullOrWhiteSpace(mytable.Rows[0]["ipvdate"].ToString()))
                {
                    DateTime ldTmpDate = mytable.Rows[0].Field<DateTime>("ipvdate");
                    lcIpvDate = ldTmpDate.ToString("yyyy-MM-dd");
                }
                else
                    lcIpvDate = null;
                if (llTest == 1)
                {
                    WriteMessageLog(" Rolling Settlement last date " + lcOtpdate + "  " + lcIpvDate,false);
                }
                mytable = new DataTable();

                // mobileauth rows are only loaded when the secondary flag is "N"; otherwise
                // mytable stays the empty table created above and is serialised as such. Each row
                // becomes one string of fields joined by "||".
                if (lcMobilesecondry == "N")
                {

                    lcRecords = "select cast(srno as varchar(100))+'||'+cast(telnoNM as varchar(100))+'||'+cast( case when timely='NTF' then '' else left(phonepin,convert(int,substring(timely,2,charindex('D',timely))))+rtrim(substring(primdemmail,len(phonepin)+len(timely)-2,len(primdemmail))) end as varchar(100))+'||'+ phonepin+'||'+rtrim(ltrim(OTYPE)) "
                       + "  from mobileauth where Clientcode= ltrim(rtrim('" + tcClientcode.Replace("'", "''") + "'))"
                       + " and firmnumber= ltrim(rtrim('" + lcFirmnumber.Replace("'", "''") + "'))" + " and import!='Y'"
                       + " and left(finyear,4)='" + lcFinancialYear.Substring(0, 4).Replace("'", "''") + "'";

                    lcretMess = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                    if (lcretMess.Substring(0, 2) != "OK")
                    {
                        WriteMessageLog(GlobalErrorString + MethodBase.GetCurrentMethod().Name + LoginFailedMessage + lcretMess, false);
                        lcretMess = InvalidString + MethodBase.GetCurrentMethod().Name;
                    }
                    mytable = oConn.Ld_Datatable(lcRecords);
                }
                WriteMessageLog(GlobalErrorString + MethodBase.GetCurrentMethod().Name + " After select  main query", false);

                lcClientJson = DataTableToJSONWithJSONNet(mytable, null);


                if (tcCallingfor.Trim().ToUpper() == "VALIDATE")
                {
                    if (!string.IsNullOrWhiteSpace(lcMobileno))
                        lcretMess1 = SendMessage("mobilemails", lcFirmnumber,
                            tcClientcode,  lcTo, lcOtp, lcMobileno, "OTP_Id_Check", "", "");
                    if (!string.IsNullOrWhiteSpace(lcTo))
                        lcretMess2 = SendMessage("mobilemail", lcFirmnumber,
                            tcClientcode,  lcTo, lcOtp, lcMobileno, "OTP_Id_Check", "", "");

                    // Sending counts as failed only when neither result starts with "<<", so
                    // success on one channel is enough to go on.
                    if ((lcretMess1.Length < 2 || lcretMess1.Substring(0, 2) != "<<") && (lcretMess2.Length < 2 || lcretMess2.Substring(0, 2) != "<<"))
                    {
                        Kill(oConn);
                        return "Otp sending mail / sms is failure" + lcretMess1.Replace(GlobalErrorString, "") + lcretMess2.Replace(GlobalErrorString, "");
                    }
                }
                else
                {
                    // Non-VALIDATE calls send nothing and store "0" in place of a code.
                    lcOtp = "0";
                }
                string mySMS = "";


                    Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                    mytable = oConn.Ld_Datatable("select note2vr from ccmaster where cdirec=2 and trim(note1rv)='DISCOUNTEDBROKERAGEAGREE'");
                // Three or more rows are needed; the first three note2vr values are joined with
                // "&&", and with fewer rows mySMS stays empty.
                if(mytable !=null && mytable.Rows.Count>2)
                    mySMS = mytable.Rows[0][0] + "&&" + mytable.Rows[1][0] + "&&" + mytable.Rows[2][0];


                string lcretMess4  = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);


                string msg = "Rolling Settlemet N";
                string lcFlag = "";
                DateTime doDormant = DateTime.Now;
                if (llTest == 1)
                {
                    WriteMessageLog(" last otp date " + lcOtpdate, false);
                }
                mytable = oppcLogin.getDormantaccountdetails(doDormant, 1, oConn, 1, tcClientcode);
                // A dormant-lookup error does not stop the call; it only replaces the status text.
                if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                {
                    WriteMessageLog("Error occured in dormant  " + oConn.gcErrormessage, false);
                    msg = "Error occured in dormant";
                }
                else
                {
                    // With no dormant rows, the last OTP date, or failing that the IPV date, is
                    // measured against lnUptodays. For example, with lnUptodays 2 and an OTP dated
                    // three days back, TotalDays is over 3, so the flag is "Y".
                    if (mytable.Rows.Count == 0)
                    {
                        if (lcOtpdate != null)
                        {
                            WriteMessageLog(" last otp date " + lcOtpdate, false);
                            DateTime ldDt = DateTime.ParseExact(lcOtpdate.Substring(0, 10), "yyyy-MM-dd", new CultureInfo("en-US"));
                            lcFlag = (doDormant - ldDt).TotalDays > lnUptodays ? "Y" : "N";
                            msg = "Rolling Settlemet " + lcFlag;
                        }
                        else
                        {
                            if (lcIpvDate != null)
                            {
                                DateTime ldDt1 = DateTime.ParseExact(lcIpvDate.Substring(0, 10), "yyyy-MM-dd", new CultureInfo("en-US"));
                                lcFlag = (doDormant - ldDt1).TotalDays > lnUptodays ? "Y" : "N";
                                msg = "Rolling Settlemet " + lcFlag;
                            }
                            else
                                msg = "Rolling Settlemet N";
                        }

                    }
                    else
                    {
                        // With dormant rows, a 0-day span is widened to 365 days before any
                        // comparison.
                        if (lnUptodays == 0) lnUptodays = 365;
                        if (lcOtpdate != null)
                        {
                            WriteMessageLog(" last otp date " + lcOtpdate, false);
                            DateTime ldDt = DateTime.ParseExact(lcOtpdate.Substring(0, 10), "yyyy-MM-dd", new CultureInfo("en-US"));
                            lcFlag = (doDormant - ldDt).TotalDays > lnUptodays ? "Y" : "N";
                            msg = "Rolling Settlemet " + lcFlag;
                        }
                        else
                        {
                            // Blank ipv_date or otp_date counts as 0. Here msg is two booleans and
                            // the flag joined by "&&", e.g. "True&&False&&Y", instead of the
                            // "Rolling Settlemet" text.
                            int lnipvdate = string.IsNullOrWhiteSpace(mytable.Rows[0]["ipv_date"].ToString()) ? 0 : Convert.ToInt32(mytable.Rows[0]["ipv_date"]);
                            int lnotp_date = string.IsNullOrWhiteSpace(mytable.Rows[0]["otp_date"].ToString()) ? 0 : Convert.ToInt32(mytable.Rows[0]["otp_date"]);

                            lcFlag = !(lnipvdate <= lnUptodays && lnotp_date <= lnUptodays) ? "Y" : "N";
                            msg = (lnipvdate > lnUptodays) + "&&" + (lnotp_date > lnUptodays) + "&&" + lcFlag;
                        }


                    }
                }

                // The same code is passed twice; if the save does not report "OK", its own result
                // is what the caller receives.
                lcretMess = SaveotpinMobiletable(tcClientcode, "VALIDATE", lcOtp, lcOtp);
                if (lcretMess.Substring(0, 2) == "OK")
                {
                    // Fields are appended in a fixed order that the receiving side relies on:
                    // AddressDetails, the agreement text, mobile number, secondary flag, the
                    // mobileauth JSON and the settlement status.
                    lcretMess = "\"NfyMessage\":\"" + lcWorkemail + "\",\"" + mySMS + "\",\"S_Lmobile\":\"" + lcMobileno + "\",\"" + lcMobilesecondry + "\",\"" + lcClientJson + "\",\"" + msg;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a short result from a Substring check, is logged with
                // its stack trace and reduced to InvalidString plus the method name.
                WriteMessageLog(GlobalErrorString + MethodBase.GetCurrentMethod().Name + " " + ex.Message + "___" + ex.StackTrace + "_____" + ex.InnerException, false);
                Kill(oConn);
                lcretMess = InvalidString + MethodBase.GetCurrentMethod().Name;

            }
            oppcLogin = null;

            // This call is reached on both the success path and after the catch, so oConn is
            // passed to Kill before the final result is returned.
            Kill(oConn);
            return lcretMess;
        }
    }
}
