/*
 * Serves client requests for circulars, mobile and email changes, duplicate checks and document
 * ids. Each public method decodes the client code and records the call through OptionHistory under
 * its own tag. It goes on only when that answer begins with "OK"; otherwise the history answer
 * becomes the result. The work itself is handed to a Clientlogin or EkycData object over the
 * class's oConn connection, and tables come back as JSON. Results built here begin with "OK" on
 * success and "NO" on failure, while connection and history messages pass through as they are.
 * Every method passes oConn to Kill before returning.
 */
using clientlevel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Returns "OK" plus the JSON of the circular table, or the connection's "NO" message, or
        /// "NO" and the exception text; a failed history check is returned unchanged.
        /// </summary>
        public string getCirculardetails(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode)
        {
            clientlevel.Thinclientlevel.Clientlogin SlClass = new clientlevel.Thinclientlevel.Clientlogin();
            // The client code arrives encoded and is decoded before the history record and the
            // lookup use it.
            tcClientcode = Decodethestring(tcClientcode);
            string lcOut = "";
            string lcError = "";
            string lcFile = String.Empty;

            // Fixed value passed as the first argument of getCirculardetails.
            int tnSqlclientIndex = 1;

            DataTable Dttable = new DataTable();
            lcOut = OptionHistory(lcFirmNumber, tcClientcode, "N", "0.0.0.9/getcirculardetails", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);

            // Substring(0, 2) needs at least two characters, so an empty or one-character history
            // answer throws here, outside the try, before the cleanup below.
            if (lcOut.Substring(0, 2) == "OK")
            {
                try
                {
                    Dttable = SlClass.getCirculardetails(tnSqlclientIndex, oConn);
                    // Failure is read from the connection's message, not from the table. Only a
                    // message starting with "NO" is returned; any other prefix yields JSON.
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcError = oConn.gcErrormessage;
                        WriteMessageLog(lcError);

                    }
                    else
                    {
                        // For example, a connection message starting "OK" and a two-row table give
                        // "OK" followed by that table's JSON.
                        lcError = "OK" + DataTableToJSONWithJSONNet(Dttable);


                    }
                }
                catch ( Exception ex)
                {
                    lcError = "NO" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());

                }

            }
            else
            {
                lcError = lcOut;
            }
            // Reached after success, failure and caught exception alike, so the connection is
            // killed and disconnected whichever branch ran.
            Kill(oConn);
            SlClass = null;
            oConnDisconnnect();
               return lcError;

        }

        /// <summary>
        /// Only a download that the connection reports as done is prefixed with "OK"; a failed
        /// history call, connection error or exception comes back as it is.
        /// </summary>
        public string getCirculardocument(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcDcoument, string tcCircularID)
        {
            clientlevel.Thinclientlevel.Clientlogin SlClass = new clientlevel.Thinclientlevel.Clientlogin();
            tcClientcode = Decodethestring(tcClientcode);
            string lcOut = "";
            string lcError = "";
            string lcFile = String.Empty;

            lcOut = OptionHistory(lcFirmNumber, tcClientcode, "N", "0.0.0.9/getcirculardocument", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);

                string lcSavelocation;
                string lcDocPath;

            if (lcOut.Substring(0, 2) == "OK")
            {
                try
                {

                    // Keeps only the file name and strips every upper-case ".PDF", so
                    // "circ/C101.PDF" is saved as "C101". Replace is case-sensitive, so "c101.pdf"
                    // stays as it is.
                    lcSavelocation = Path.GetFileName(tcDcoument).Replace(".PDF", "");
                    // The download goes under the application's base directory.
                    lcDocPath = string.Format(@"{0}", AppDomain.CurrentDomain.BaseDirectory);

                    // When the connection does not report success, this return value is dropped
                    // and the connection's message takes its place.
                    lcError = SlClass.getCirculardownload(oConn,tcCircularID, lcDocPath, lcSavelocation,tcClientcode);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcError = oConn.gcErrormessage;
                        WriteMessageLog(lcError);

                    }
                    else
                        lcError = "OK" + lcError;

                }
                catch (Exception ex)
                {
                    lcError = "NO" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());

                }

            }
            else
            {
                lcError = lcOut;
            }
            Kill(oConn);
            SlClass = null;
            oConnDisconnnect();
            return lcError;

        }

        /// <summary>
        /// Changes a client's mobile number only when the "Ldmobilelogginscheck" setting reads
        /// exactly "NO". Any other value returns "OK" with a try-later message and makes no update.
        /// </summary>
        public string UpdateMobile(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString,
        string lcMobile, bool tlLdccmlink, string tcMobilefamily)
        {

            string lcOut = "";
            string lcResult = "";
            string lcError = string.Empty;
            DataTable dttable = new DataTable();

            string lcIP;
            string lcAppName;
            string lcEnviroment;
            string lcDelmesssms;
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();

            // Each lookup overwrites dttable through its out parameter; only the returned strings
            // are kept, and the table is reset afterwards.
            lcIP = getWebConfigColl("Ldmobilelogginscheck", true, out dttable);
            lcAppName = getWebConfigColl("Appname", true, out dttable);
            lcEnviroment = getWebConfigColl("Enviroment", true, out dttable);
            lcDelmesssms = getWebConfigColl("DelFifalSMS", true, out dttable);

            dttable = new DataTable();
            lcClientCode = Decodethestring(lcClientCode);

            Ekyc.EkycData ekycdata = new Ekyc.EkycData();


            if (lcIP == "NO")
            {
                 // Records history with "Y" as its third argument. If the answer does not start
                 // with "OK", lcResult already holds it and is returned as it is.
                 lcResult = OptionHistory(lcFirmNumber, lcClientCode, "Y", "0.0.2.7/UpdateMobile", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);


                if (lcResult.Substring(0, 2) == "OK")
                {
                    try
                    {
                        // Only selection 2 opens the second connection. A failed start is logged
                        // with a timestamp but does not stop the update, which still receives
                        // oConn1.
                        if (tnAngleselection == 2)
                        {
                            lcOut = oConn1.CCMInitconnection(lcAppName, lcEnviroment, lcDelmesssms);
                            if (string.IsNullOrEmpty(lcOut) || !lcOut.StartsWith("OK"))
                            {
                                lcOut = Environment.NewLine + oConn1.gcErrormessage + DateTime.Now.ToString();
                                WriteMessageLog(lcOut);
                            }

                        }

                        lcResult = ekycdata.UpdateMobile(oConn, lcMobile, lcClientCode, tlLdccmlink, tcMobilefamily, oConn1, tnAngleselection);
                        // Failure is reported only when the result is empty and the connection
                        // message starts with "NO". For example, "" with "NO timeout" returns "NO
                        // timeout", while any non-empty result gives the fixed success text.
                        if (string.IsNullOrEmpty(lcResult) && oConn.gcErrormessage.Substring(0, 2) == "NO")
                        {
                            WriteMessageLog(oConn.gcErrormessage);
                            lcResult = oConn.gcErrormessage;
                        }
                        else
                        {
                            lcResult = "OK<SUC>Mobile Number Updated Successfully.</SUC>";
                        }

                    }
                    catch (Exception ex)
                    {
                        lcResult = "NO" + ex.Message.ToString();
                        WriteMessageLog(ex.Message.ToString());
                    }

                }
            }
            else
            {
                // This branch carries the "OK" prefix, so a caller that tests only the first two
                // characters reads it as success.
                lcResult = "OK" + "<SUC>Something went wrong please try after some time later. </SUC>";
            }

            // oConn1 is released as well, as selection 2 opens it.
            Kill(oConn);
            Kill(oConn1);
            ekycdata = null;
            return lcResult;

        }


        /// <summary>
        /// Follows UpdateMobile for the email address, also passing the confirmation value to
        /// Updateemail and logging history under its own tag.
        /// </summary>
        public string UpdateEmail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString,
        string lcEmail, bool tlLdccmlink, string tcEmailfamily, string tcEconfirmation)
        {

            string lcOut = "";
            string lcResult = "";
            string lcError = string.Empty;
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();

            Ekyc.EkycData ekycdata = new Ekyc.EkycData();

            DataTable dttable = new DataTable();

            string lcIsSocketMb;
            string lcIP;
            string lcAppName;
            string lcEnviroment;
            string lcDelmesssms;

            lcIsSocketMb = getWebConfigColl("Ldmobilelogginscheck", true, out dttable);
            lcIP = getWebConfigColl("Ldmobilelogginscheck", true, out dttable);
            lcAppName = getWebConfigColl("Appname", true, out dttable);
            lcEnviroment = getWebConfigColl("Enviroment", true, out dttable);
            lcDelmesssms = getWebConfigColl("DelFifalSMS", true, out dttable);

            dttable = new DataTable();

            lcClientCode = Decodethestring(lcClientCode);

            // The branch depends only on lcIP, so the same "NO" setting gates this email update.
            if (lcIP == "NO")
            {
                 lcResult = OptionHistory(lcFirmNumber, lcClientCode, "Y", "0.0.2.8/Updatemail", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);

                if (lcResult.Substring(0, 2) == "OK")
                {
                    try
                    {
                        if (tnAngleselection == 2)
                        {
                            lcOut = oConn1.CCMInitconnection(lcAppName, lcEnviroment, lcDelmesssms);
                            if (string.IsNullOrEmpty(lcOut) || !lcOut.StartsWith("OK"))
                            {
                                lcOut = Environment.NewLine + oConn1.gcErrormessage + DateTime.Now.ToString();
                                WriteMessageLog(lcOut);
                            }

                        }
                        // Uses the same rule as the mobile update: only an empty result together
                        // with a "NO" connection message counts as failure.
                        lcResult = ekycdata.Updateemail(oConn, lcEmail, lcClientCode, tlLdccmlink, tcEmailfamily, tcEconfirmation, oConn1, tnAngleselection);
                        if (string.IsNullOrEmpty(lcResult) && oConn.gcErrormessage.Substring(0, 2) == "NO")
                        {
                            WriteMessageLog(oConn.gcErrormessage);
                            lcResult = oConn.gcErrormessage;
                        }
                        else
                        {
                            lcResult = "OK<SUC>Email Id updated Successfully</SUC>";
                        }

                    }
                    catch (Exception ex)
                    {
                        lcResult = "NO" + ex.Message.ToString();
                        WriteMessageLog(ex.Message.ToString());
                    }

                }
            }
            else
            {
                lcResult = "OK" + "<SUC>Something went wrong please try after some time later. </SUC>";
            }

            // oConn1 is killed whether or not selection 2 opened it.
            Kill(oConn);
            Kill(oConn1);
            ekycdata = null;
            return lcResult;

        }

        /// <summary>
        /// Returns "OK" plus the JSON of the rows the duplicate lookup gives for this mobile
        /// number, or "NO" and the exception text.
        /// </summary>
        public string CheckDuplicateMobile(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcMobile)
        {
            string lcOut = "";
            string lcResult = "";
            string lcError = string.Empty;
            string lcFile = string.Empty;
            DataTable dttable = new DataTable();
            lcClientCode = Decodethestring(lcClientCode);


            lcOut = OptionHistory(lcFirmNumber, lcClientCode, "N", "0.0.1.6/checkduplicatemobile", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);

            Ekyc.EkycData ekycdata = new Ekyc.EkycData();

            if (lcOut.Substring(0, 2) == "OK")
            {
                try
                {
                    // No connection message is checked here. Only an exception turns the answer
                    // into "NO", so an empty table still gives "OK" followed by its JSON.
                    dttable = ekycdata.CheckDuplicateMobile(oConn, tnAngleselection, lcMobile, lcClientCode);

                    lcResult = DataTableToJSONWithJSONNet(dttable);
                    lcError = "OK" + lcResult;

                }
                catch (Exception ex)
                {
                    lcError = "NO" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());
                }

            }
            else
            {
                // A failed history check is passed back unchanged.
                lcError = lcOut;
            }
            ekycdata = null;
            Kill(oConn);
            return lcError;

        }

        /// <summary>
        /// As CheckDuplicateMobile: "OK" plus the JSON of matching rows, or "NO" and the message
        /// when the lookup throws.
        /// </summary>
        public string CheckDuplicateEmail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcEmail)
        {
            string lcOut = "";
            string lcResult = "";
            string lcError = string.Empty;
            DataTable dttable = new DataTable();
            Ekyc.EkycData ekycdata = new Ekyc.EkycData();
            lcClientCode = Decodethestring(lcClientCode);


            lcOut = OptionHistory(lcFirmNumber, lcClientCode, "N", "0.0.1.7/checkduplicateemail", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);

            if (lcOut.Substring(0, 2) == "OK")
            {
                try
                {
                    // As in the mobile check, the connection's message is not read, and an
                    // exception is the only failure path.
                    dttable = ekycdata.CheckDuplicateEmail(oConn, tnAngleselection, lcEmail, lcClientCode);

                    lcResult = DataTableToJSONWithJSONNet(dttable);
                    lcError = "OK" + lcResult;
                }
                catch (Exception ex)
                {
                    lcError = "NO" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());
                }

            }
            else
            {
                lcError = lcOut;
            }
            ekycdata = null;
            Kill(oConn);
            return lcError;

        }

        /// <summary>
        /// Obtains a document id for an uploaded file, deciding first from configuration whether
        /// the document is also copied.
        /// </summary>
        public string getdocumentid(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString,
            string tcFilename, string tcidentifier, string tcFiledata, string tcClientname)
        {

            string lcOut = "";
            string lcResult = "";
            string lcFilename = string.Empty;
            string lcFilepath = string.Empty;
            string lclogpath = string.Empty;
            DataTable dttable = new DataTable();

            lcClientCode = Decodethestring(lcClientCode);

            lcOut = OptionHistory(lcFirmNumber, lcClientCode, "N", "0.0.1.4/getdocumentid", "N", "N", "", lcDataString, lcFinancialYear, lcBranchId);
            Ekyc.EkycData ekycdata = new Ekyc.EkycData();

            if (lcOut.Substring(0, 2) == "OK")
            {
                bool tlDocCopy = false;
                try
                {

                    DataTable DtWebconfig = new DataTable();

                    // Only an exact "N" turns copying off and any other value turns it on. A
                    // lookup that throws is caught below and leaves copying off.
                    tlDocCopy = getWebConfigColl("DocumentCopyLocation", true, out DtWebconfig) != "N" ? true : false;

                }
                catch (Exception ex)
                {
                    WriteMessageLog("NO" + ex.Message + ex.InnerException);
                    tlDocCopy = false;
                }

                try
                {
                    lcResult = ekycdata.getDocumentid(oConn, tcFilename, tcidentifier, tcFiledata, tcClientname
                        , tlDocCopy, false, false
                        , "", "");

                    // Only a document id that the connection reports as made is prefixed with
                    // "OK"; a failure answers "NO" and still reaches the cleanup below.
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        // The connection's message goes only to the log, so the caller receives
                        // "NO" without its text.
                        WriteMessageLog(oConn.gcErrormessage);
                        lcResult = "NO";


                    }
                    else
                        lcResult = "OK" + lcResult;

                }
                catch (Exception ex)
                {
                    // An exception, unlike the connection failure above, returns its message after
                    // "NO".
                    lcResult = "NO" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());

                }

            }
            else
            {
                // A failed history check is returned unchanged, and the connection is still killed
                // below.
                lcResult = lcOut;
            }
            ekycdata = null;
            Kill(oConn);
            return lcResult;

        }

    }
}
