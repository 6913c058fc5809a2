/*
 * Runs eKYC operations over one of two connections: deleting a document, assigning a user, issuing
 * and checking OTPs, and reading login rows or eKYC data. Every public method follows the same
 * sequence. It decodes its encoded arguments and reads the CCM settings. It then opens either the
 * history-checked oConn link (tnAngleselection 1) or a new Cliole connection (2). When the reply
 * starts with "OK", it calls the matching NewEkyc.EkycData method and reads the status from the
 * chosen connection's gcErrormessage. Finally it passes both connections to Kill before returning
 * a string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Ionic.Zip;
using System.Web;
using System.Linq;
using Newtonsoft.Json;
using System.Data;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using clientlevel;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Deletes document tnDcoumentid of the decoded form code. It returns the connection's
        /// status text, ReadString(140112) when that status does not start with ReadString(8325),
        /// or the connection or exception message.
        /// </summary>
        public string DeleteDocuments(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,int tnAngleselection, string tcFormcode, int tnDcoumentid)
        {
            string lcErrmsg = "";
            string lcReturnmsg = "";
            NewEkyc.EkycData p_newekyc_newekycdata = new NewEkyc.EkycData();
            clientlevel.Cliole p_cliole = new clientlevel.Cliole();
            DataTable ltab = new DataTable();
            // Callers pass the form code encoded, so it is decoded before it reaches EkycData.
            tcFormcode = Decodethestring(tcFormcode, true);
            // The out table is overwritten by each of the three reads and reset below, so only the
            // returned strings matter. They are used only when tnAngleselection is 2.
            string lcCCM_ip = getWebConfigColl("CCM_ip", true,out ltab, "", "");
            string lcgcCCM_user = getWebConfigColl("CCM_user", true, out ltab, "", "");
            string lcCCM_pwd = getWebConfigColl("CCM_pwd", true, out ltab, "", "");
            ltab = new DataTable();

            // tnAngleselection must be 1 or 2. Any other value leaves lcErrmsg as "", and the
            // Substring(0, 2) below then throws outside the try block.
            if (tnAngleselection == 1)
            {
                // Path 1 checks this call through OptionHistory, tagged with the method name. The
                // caller's data string decides the outcome, which must start with "OK" to
                // continue.
                lcErrmsg = this.OptionHistory(lcFirmNumber, "", "getMutiplelogindetails", "DeleteDocuments", "8285", "25994", "", lcDataString, lcFinancialYear, lcBranchId);
            }
            else if (tnAngleselection == 2)
            {
                // Path 2 opens a separate Cliole connection with the configured address and
                // credentials. That object, not oConn, is then handed to EkycData.
                lcErrmsg = p_cliole.CCMInitconnection(lcCCM_ip, lcgcCCM_user, lcCCM_pwd);
                if (lcErrmsg.Substring(0, 2) != "OK")
                {
                    // The message text is taken from this.oConn's gcErrormessage plus the current
                    // time. It is logged and then returned unchanged through the else branch.
                    lcErrmsg = " Connection Error :" + Environment.NewLine + "NSDL DP API :" + this.oConn.gcErrormessage + " @" + System.DateTime.Now.ToString();
                    this.WriteMessageLog(lcErrmsg, false);
                }
            }

            // Only an "OK" prefix from either path reaches the database call. Any other text is
            // returned to the caller as it is.
            if (lcErrmsg.Substring(0, 2) == "OK")
            {
                try
                {
                    // The returned string is discarded on the next line. The outcome is read from
                    // the gcErrormessage of whichever connection was passed in.
                    lcReturnmsg = p_newekyc_newekycdata.DeleteDocuments(tnAngleselection == 1 ? oConn : p_cliole, tnAngleselection,tcFormcode, tnDcoumentid);
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : p_cliole.gcErrormessage;
                    
                    // When the status prefix differs from resource string 8325, a fixed resource
                    // message replaces it. When it matches, the raw status is returned.
                    if (lcReturnmsg.Substring(0, 2) != App.Models.StringResources.ReadString(8325)) 
                    {
                        lcReturnmsg = App.Models.StringResources.ReadString(140112);
                    }
                }
                catch (System.Exception pException)
                {
                    // A thrown exception becomes a readable reply and a log entry, so the call
                    // never throws from inside this block.
                    lcReturnmsg = "Error occurred while Processing This Request" + pException.Message.ToString();
                    this.WriteMessageLog(pException.Message.ToString(), false);
                }
            }

            else
            {
                lcReturnmsg = lcErrmsg;
            }
            // Both connections go to Kill on every path that gets this far, including when one of
            // them was never opened.
            Kill(oConn);
            Kill(p_cliole);
            p_newekyc_newekycdata = null;
            
            return lcReturnmsg;
        }

        /// <summary>
        /// Assigns tcUsername through EkycData and reports the result like DeleteDocuments. Only
        /// the EkycData call and the OptionHistory tag differ.
        /// </summary>
        public string UpdateAssignuser(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,int tnAngleselection, string tcUsername)
        {
            string lcErrmsg = "";
            string lcReturnmsg = "";
            NewEkyc.EkycData p_newekyc_newekycdata = new NewEkyc.EkycData();
            clientlevel.Cliole p_cliole = new clientlevel.Cliole();
            DataTable ltab = new DataTable();
            string lcCCM_ip = getWebConfigColl("CCM_ip", true, out ltab, "", "");
            string lcgcCCM_user = getWebConfigColl("CCM_user", true, out ltab, "", "");
            string lcCCM_pwd = getWebConfigColl("CCM_pwd", true, out ltab, "", "");
            ltab = new DataTable();

            if (tnAngleselection == 1)
            {
                // The history tag here is "UpdateAssignuserstatus", not the method name as in the
                // other methods.
                lcErrmsg = this.OptionHistory(lcFirmNumber, "", "getMutiplelogindetails", "UpdateAssignuserstatus", "8285", "25994", "", lcDataString, lcFinancialYear, lcBranchId);
            }
            else if (tnAngleselection == 2)
            {
                lcErrmsg = p_cliole.CCMInitconnection(lcCCM_ip, lcgcCCM_user, lcCCM_pwd);
                if (lcErrmsg.Substring(0, 2) != "OK")
                {
                    lcErrmsg = " Connection Error :" + Environment.NewLine + "NSDL DP API :" + this.oConn.gcErrormessage + " @" + System.DateTime.Now.ToString();
                    this.WriteMessageLog(lcErrmsg, false);
                }
            }

            if (lcErrmsg.Substring(0, 2) == "OK")
            {
                try
                {
                    // tcUsername is passed as received. Unlike the form codes elsewhere, it is not
                    // decoded.
                    lcReturnmsg = p_newekyc_newekycdata.UpdateAssignuser(tnAngleselection == 1 ? oConn : p_cliole, tnAngleselection,tcUsername);
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : p_cliole.gcErrormessage;

                    if (lcReturnmsg.Substring(0, 2) != App.Models.StringResources.ReadString(8325))
                    {
                        lcReturnmsg = App.Models.StringResources.ReadString(140112);
                    }
                }
                catch (System.Exception pException)
                {
                    lcReturnmsg = "Error occurred while Processing This Request" + pException.Message.ToString();
                    this.WriteMessageLog(pException.Message.ToString(), false);
                }
            }

            else
            {
                lcReturnmsg = lcErrmsg;
            }
            Kill(oConn);
            Kill(p_cliole);
            p_newekyc_newekycdata = null;

            return lcReturnmsg;
        }

        /// <summary>
        /// Generates two fresh numeric OTPs and stores them for the decoded form code via EkycData.
        /// lbClearotp is passed along unchanged. The status handling matches DeleteDocuments.
        /// </summary>
        public string Updateotp(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,bool lbClearotp)
        {
            string lcErrmsg = "";
            string lcReturnmsg = "";
            // The phone OTP lies in 1..999999 because the upper bound is exclusive.
            string lcconfirmotp = System.Convert.ToString(GetSecureRandomNumber(1, 1000000));
            // Adding 2 shifts the email OTP into 3..1000001. For example, a draw of 4001 gives
            // 4003.
            string lcEmailotp = System.Convert.ToString(GetSecureRandomNumber(1, 1000000) + 2);
            NewEkyc.EkycData p_newekyc_newekycdata = new NewEkyc.EkycData();
            clientlevel.Cliole p_cliole = new clientlevel.Cliole();
            DataTable ltab = new DataTable();
            tcFormcode = Decodethestring(tcFormcode, true);
            string lcCCM_ip = getWebConfigColl("CCM_ip", true, out ltab, "", "");
            string lcgcCCM_user = getWebConfigColl("CCM_user", true, out ltab, "", "");
            string lcCCM_pwd = getWebConfigColl("CCM_pwd", true, out ltab, "", "");
            ltab = new DataTable();
            // Only masked placeholders are written, so the generated OTP values never reach the
            // service log.
            WriteServiceMessage("Otp:" + "******" + " Email Otp:" + "******");

            if (tnAngleselection == 1)
            {
                lcErrmsg = this.OptionHistory(lcFirmNumber, "", "getMutiplelogindetails", "Updateotp", "8285", "25994", "", lcDataString, lcFinancialYear, lcBranchId);
            }
            else if (tnAngleselection == 2)
            {
                lcErrmsg = p_cliole.CCMInitconnection(lcCCM_ip, lcgcCCM_user, lcCCM_pwd);
                if (lcErrmsg.Substring(0, 2) != "OK")
                {
                    lcErrmsg = " Connection Error :" + Environment.NewLine + "NSDL DP API :" + this.oConn.gcErrormessage + " @" + System.DateTime.Now.ToString();
                    this.WriteMessageLog(lcErrmsg, false);
                }
            }

            if (lcErrmsg.Substring(0, 2) == "OK")
            {
                try
                {
                    // Both strings came from ints just above, so Convert.ToInt32 cannot fail here.
                    lcReturnmsg = p_newekyc_newekycdata.Updateotp(tnAngleselection == 1 ? oConn : p_cliole, tnAngleselection,tcFormcode, System.Convert.ToInt32(lcconfirmotp), System.Convert.ToInt32(lcEmailotp),lbClearotp);
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : p_cliole.gcErrormessage;

                    if (lcReturnmsg.Substring(0, 2) != App.Models.StringResources.ReadString(8325))
                    {
                        lcReturnmsg = App.Models.StringResources.ReadString(140112);
                    }
                }
                catch (System.Exception pException)
                {
                    lcReturnmsg = "Error occurred while Processing This Request" + pException.Message.ToString();
                    this.WriteMessageLog(pException.Message.ToString(), false);
                }
            }

            else
            {
                lcReturnmsg = lcErrmsg;
            }
            Kill(oConn);
            Kill(p_cliole);
            p_newekyc_newekycdata = null;

            return lcReturnmsg;
        }

        /// <summary>
        /// Draws four bytes from the cryptographic generator and reads them as an unsigned 32-bit
        /// value. It maps that value into [tnMinValue, tnMaxValue) by remainder. tnMaxValue must
        /// exceed tnMinValue: equal bounds make the divisor zero and throw DivideByZeroException.
        /// </summary>
        private static int GetSecureRandomNumber(int tnMinValue, int tnMaxValue)
        {
            byte[] lbBytes = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider lrng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                lrng.GetBytes(lbBytes);
            }
            uint lnValue = BitConverter.ToUInt32(lbBytes, 0);
            // Worked example with (1, 1000000): 4000000000 % 999999 is 4000, and adding 1 gives
            // 4001.
            return (int)(tnMinValue + (lnValue % (uint)(tnMaxValue - tnMinValue)));
        }

        /// <summary>
        /// Resolves tcFileName against tcBaseFolder. It returns the full path only when the result
        /// stays inside that folder, otherwise null.
        /// </summary>
        private static string GetPathInsideFolder(string tcBaseFolder, string tcFileName)
        {
            string lcBase = System.IO.Path.GetFullPath(tcBaseFolder);
            // The trailing separator makes the prefix test match whole folder names, so a sibling
            // such as "EKYCUploadpath2" does not pass.
            if (!lcBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                lcBase = lcBase + System.IO.Path.DirectorySeparatorChar;
            }
            string lcFull = System.IO.Path.GetFullPath(System.IO.Path.Combine(lcBase, tcFileName));
            // For base C:\app\EKYCUploadpath, "a.png" yields C:\app\EKYCUploadpath\a.png.
            // "..\web.config" resolves to C:\app\web.config, which fails the prefix test and
            // yields null. A rooted name replaces the base in Path.Combine and is rejected the
            // same way unless it points inside the folder.
            return lcFull.StartsWith(lcBase, StringComparison.OrdinalIgnoreCase) ? lcFull : null;
        }

        /// <summary>
        /// Checks the phone and email OTPs the caller entered against the form code through
        /// EkycData. It returns a status string shaped like the one from Updateotp.
        /// </summary>
        public string Confirmotp(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcConfirmotp, string tcConfirmEmailotp)
        {
            string lcErrmsg = "";
            string lcReturnmsg = "";
            NewEkyc.EkycData p_newekyc_newekycdata = new NewEkyc.EkycData();
            clientlevel.Cliole p_cliole = new clientlevel.Cliole();
            DataTable ltab = new DataTable();
            tcFormcode = Decodethestring(tcFormcode, true);
            // Both OTPs arrive encoded and are decoded before they are parsed as integers.
            tcConfirmEmailotp = Decodethestring(tcConfirmEmailotp, true);
            tcConfirmotp = Decodethestring(tcConfirmotp, true);
            string lcCCM_ip = getWebConfigColl("CCM_ip", true, out ltab, "", "");
            string lcgcCCM_user = getWebConfigColl("CCM_user", true, out ltab, "", "");
            string lcCCM_pwd = getWebConfigColl("CCM_pwd", true, out ltab, "", "");
            ltab = new DataTable();

            if (tnAngleselection == 1)
            {
                lcErrmsg = this.OptionHistory(lcFirmNumber, "", "getMutiplelogindetails", "Confirmotp", "8285", "25994", "", lcDataString, lcFinancialYear, lcBranchId);
            }
            else if (tnAngleselection == 2)
            {
                lcErrmsg = p_cliole.CCMInitconnection(lcCCM_ip, lcgcCCM_user, lcCCM_pwd);
                if (lcErrmsg.Substring(0, 2) != "OK")
                {
                    lcErrmsg = " Connection Error :" + Environment.NewLine + "NSDL DP API :" + this.oConn.gcErrormessage + " @" + System.DateTime.Now.ToString();
                    this.WriteMessageLog(lcErrmsg, false);
                }
            }

            if (lcErrmsg.Substring(0, 2) == "OK")
            {
                try
                {
                    // Convert.ToInt32 runs inside the try block. A non-numeric or out-of-range
                    // decoded OTP therefore raises an exception that is caught and becomes the
                    // error reply.
                    lcReturnmsg = p_newekyc_newekycdata.Confirmotp(tnAngleselection == 1 ? oConn : p_cliole, tnAngleselection, tcFormcode, System.Convert.ToInt32(tcConfirmotp), System.Convert.ToInt32(tcConfirmEmailotp));
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : p_cliole.gcErrormessage;

                    if (lcReturnmsg.Substring(0, 2) != App.Models.StringResources.ReadString(8325))
                    {
                        lcReturnmsg = App.Models.StringResources.ReadString(140112);
                    }
                }
                catch (System.Exception pException)
                {
                    lcReturnmsg = "Error occurred while Processing This Request" + pException.Message.ToString();
                    this.WriteMessageLog(pException.Message.ToString(), false);
                }
            }

            else
            {
                lcReturnmsg = lcErrmsg;
            }
            Kill(oConn);
            Kill(p_cliole);
            p_newekyc_newekycdata = null;

            return lcReturnmsg;
        }

        /// <summary>
        /// Fetches one table of eKYC login rows, filtered by option, user, client status, form
        /// code, request date range, pending flag and current stage. It returns the table as JSON
        /// prefixed by "Dt~".
        /// </summary>
        public string getEkycloginDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection,int tnoption,string tcUserid, string tcClientstatus, string tcFormcode, string tdStartequestdate,string tdEndrequestdate, string tcpendingtoacopen, string tcCurrentstage)
        {
            string lcErrmsg = "";
            string lcReturnmsg = "";
            System.Data.DataTable ltab = new System.Data.DataTable();
            NewEkyc.EkycData p_newekyc_newekycdata = new NewEkyc.EkycData();
            clientlevel.Cliole p_cliole = new clientlevel.Cliole();

            tcFormcode = Decodethestring(tcFormcode, true);
            // The user id is decoded as well as the form code. The date, status and stage filters
            // pass through as received.
            tcUserid = Decodethestring(tcUserid, true);



            string lcCCM_ip = getWebConfigColl("CCM_ip", true, out ltab, "", "");
            string lcgcCCM_user = getWebConfigColl("CCM_user", true, out ltab, "", "");
            string lcCCM_pwd = getWebConfigColl("CCM_pwd", true, out ltab, "", "");
            ltab = new DataTable();

            if (tnAngleselection == 1)
            {
                lcErrmsg = this.OptionHistory(lcFirmNumber, "", "getMutiplelogindetails", "getEkycloginDetails", "8285", "25994", "", lcDataString, lcFinancialYear, lcBranchId);
            }
            else if (tnAngleselection == 2)
            {
                lcErrmsg = p_cliole.CCMInitconnection(lcCCM_ip, lcgcCCM_user, lcCCM_pwd);
                if (lcErrmsg.Substring(0, 2) != "OK")
                {
                    lcErrmsg = " Connection Error :" + Environment.NewLine + "NSDL DP API :" + this.oConn.gcErrormessage + " @" + System.DateTime.Now.ToString();
                    this.WriteMessageLog(lcErrmsg, false);
                }
            }

            if (lcErrmsg.Substring(0, 2) == "OK")
            {
                try
                {
                    ltab = p_newekyc_newekycdata.getEkycloginDetails(tnAngleselection == 1 ? oConn : p_cliole, tnAngleselection,tnoption, tcUserid, tcClientstatus, tcFormcode,tdStartequestdate,tdEndrequestdate,tcpendingtoacopen,tcCurrentstage, "");
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : p_cliole.gcErrormessage;

                    // This inverts the other methods: a status not starting with resource 8325
                    // yields the data, for example "Dt~[{...}]". A matching status is returned as
                    // plain text.
                    if (lcReturnmsg.Substring(0, 2) != App.Models.StringResources.ReadString(8325))
                    {
                        lcReturnmsg = "Dt~" + this.DataTableToJSONWithJSONNet(ltab, null);
                    }

                }
                catch (System.Exception pException)
                {
                    lcReturnmsg = "Error occurred while Processing This Request" + pException.Message.ToString();
                    this.WriteMessageLog(pException.Message.ToString(), false);
                }
            }
            
            else
            {
                lcReturnmsg = lcErrmsg;
            }
            Kill(oConn);
            Kill(p_cliole);
            p_newekyc_newekycdata = null;
            
            return lcReturnmsg;
        }

        /// <summary>
        /// Returns eKYC data either as a DataSet through lodt (dashboard mode) or as JSON text.
        /// Along the way it writes any signature images to the EKYCUploadpath folder under the
        /// application base directory.
        /// </summary>
        public string getEkycData(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, int tnoption, string tcUserid, string tcClientstatus, string tcFormcode,int  tnNomineeno, bool tlDashBoard, out System.Data.DataSet lodt)
        {
            string lcErrmsg = "";
            string lcReturnmsg = "";
            System.Data.DataSet ltab = new System.Data.DataSet();
            lodt = new System.Data.DataSet();
            NewEkyc.EkycData p_newekyc_newekycdata = new NewEkyc.EkycData();
             clientlevel.Cliole p_cliole = new clientlevel.Cliole();
            DataTable ltable = new DataTable();
            tcFormcode = Decodethestring(tcFormcode, true);
            tcUserid = Decodethestring(tcUserid, true);
            string lcCCM_ip = getWebConfigColl("CCM_ip", true, out ltable, "", "");
            string lcgcCCM_user = getWebConfigColl("CCM_user", true, out ltable, "", "");
            string lcCCM_pwd = getWebConfigColl("CCM_pwd", true, out ltable, "", "");
            ltable = new DataTable();


            // Dashboard mode accepts only tnoption 0. Any other option returns "Invalid Details"
            // before any connection is opened or passed to Kill, and lodt stays an empty DataSet.
            if (tlDashBoard == true & tnoption != 0)
            {
                lcReturnmsg = "Invalid Details";
                return lcReturnmsg;
            }
            else
            {
                
                if (tnAngleselection == 1)
                {
                    lcErrmsg = this.OptionHistory(lcFirmNumber, "", "getMutiplelogindetails", "getEkycData", "8285", "25994", "", lcDataString, lcFinancialYear, lcBranchId);
                }
                else if (tnAngleselection == 2)
                {
                    lcErrmsg = p_cliole.CCMInitconnection(lcCCM_ip, lcgcCCM_user, lcCCM_pwd);
                    if (lcErrmsg.Substring(0, 2) != "OK")
                    {
                        lcErrmsg = " Connection Error :" + Environment.NewLine + "NSDL DP API :" + this.oConn.gcErrormessage + " @" + System.DateTime.Now.ToString();
                        this.WriteMessageLog(lcErrmsg, false);
                    }
                }

                if (lcErrmsg.Substring(0, 2) == "OK")
                {
                    try
                    {
                        ltab = p_newekyc_newekycdata.getEkycData(tnAngleselection == 1 ? oConn : p_cliole, tnAngleselection, tnoption, tcUserid, tcClientstatus, tcFormcode,tnNomineeno,"","");
                        lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : p_cliole.gcErrormessage;
                        
                        if (lcReturnmsg.Substring(0, 2) != App.Models.StringResources.ReadString(8325))
                        {
                          
                            lcReturnmsg = "Dt~";
                            // In dashboard mode the reply is only "Dt~" and the data travels
                            // through lodt. No images are written.
                            if (tlDashBoard == true)
                            {
                                string lcdashboarddata = "Data For Pdf Creation " + System.DateTime.Now.ToString("d MMM yyyy hh:mm tt") + " + " + "Org Data";
                                lcReturnmsg = "Dt~";
                                lodt = ltab;
                            }
                            else
                            {
                                // Each table adds one JSON block followed by "|". Two tables give
                                // "Dt~{first}|{second}|", with a trailing separator.
                                for (int dt = 0; dt <= ltab.Tables.Count - 1; dt++)
                                {

                              
                                // Option 4 assumes every table has a Sign_Image column. A table
                                // without it throws at the Remove below, which the catch turns
                                // into the error reply.
                                if (tnoption==4)
                                {
                                        DataTable ltable3 = new DataTable();
                                        string lcDirpath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "EKYCUploadpath");
                                        ltable3 = ltab.Tables[dt];
                                        for (int k = 0; k <= ltable3.Rows.Count - 1; k++)
                                        {
                                            // The `as` cast yields null for DBNull or non-binary
                                            // cells, so those rows write no file.
                                            byte[] bytes = ltable3.Rows[k]["Sign_Image"] as byte[];
                                            // sign_file_name comes from the row data, so the path
                                            // is confined to the upload folder. A name that
                                            // escapes it gets null and the row is skipped.
                                            string lcSignPath = bytes != null ? GetPathInsideFolder(lcDirpath, System.Convert.ToString(ltable3.Rows[k]["sign_file_name"])) : null;

                                            if (bytes != null && lcSignPath != null)
                                            {
                                                // An existing file of the same name is overwritten.
                                                // A missing upload folder makes this throw, ending
                                                // the loop through the catch.
                                                System.IO.File.WriteAllBytes(lcSignPath, bytes);
                                            }

                                        }
                                        // The image bytes are dropped so the JSON carries only the
                                        // file name, not the binary column.
                                        ltable3.Columns.Remove("Sign_Image");
                                        ltable3.AcceptChanges();
                                        // The reply keeps growing across tables, and the separator
                                        // is appended after each one.
                                        lcReturnmsg = lcReturnmsg + this.DataTableToJSONWithJSONNet(ltable3, null) + "|";

                                    }
                              
                                else if (ltab.Tables[dt].Columns.Contains("Sign_Image"))
                                    {
                                        DataTable ltable3 = new DataTable();
                                        string lcDirpath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "EKYCUploadpath");
                                        ltable3 = ltab.Tables[dt];
                                        for (int k = 0; k <= ltable3.Rows.Count - 1; k++)
                                        {
                                            byte[] bytes = ltable3.Rows[k]["Sign_Image"] as byte[];
                                            string lcSignPath = bytes != null ? GetPathInsideFolder(lcDirpath, System.Convert.ToString(ltable3.Rows[k]["sign_file_name"])) : null;

                                            if (bytes != null && lcSignPath != null)
                                            {
                                                System.IO.File.WriteAllBytes(lcSignPath, bytes);
                                            }

                                        }
                                        ltable3.Columns.Remove("Sign_Image");
                                        ltable3.AcceptChanges();
                                        lcReturnmsg = lcReturnmsg + this.DataTableToJSONWithJSONNet(ltable3, null) + "|";

                                    }
                                  else
                                    {
                                        // Tables without images are serialized as they are.
                                        lcReturnmsg = lcReturnmsg + this.DataTableToJSONWithJSONNet(ltab.Tables[dt], null) + "|";
                                    }
                                    }
                            }


                        }

                    }
                    catch (System.Exception pException)
                    {
                        lcReturnmsg = "Error occurred while Processing This Request" + pException.Message.ToString();
                        this.WriteMessageLog(pException.Message.ToString(), false);
                    }
                }

                else
                {
                    lcReturnmsg = lcErrmsg;
                }
                // Reached whenever the dashboard check passed, whether or not the connection or
                // the query succeeded.
                Kill(oConn);
                Kill(p_cliole);
                p_newekyc_newekycdata = null;


                return lcReturnmsg;
            }
        }
      
    }
}
