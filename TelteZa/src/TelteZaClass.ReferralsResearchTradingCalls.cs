/*
 * Exposes five service calls for client referral, research and trading-call data, plus logging and
 * encryption helpers, and each call returns a string that starts with "OK" or "ER|". Each call
 * decodes its inputs, then asks OptionHistory to approve the request. Only when that reply starts
 * with "OK" does the call use the shared oConn with a Clientlogin instance. The Clientlogin
 * outcome is judged by oConn.gcErrormessage rather than by an exception. After the approval step,
 * each call runs Kill(oConn) and oConnDisconnnect(), then reduces any non-OK result to "ER|" plus
 * its own method name.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Web;
using clientlevel;
using static clientlevel.Thinclientlevel;


namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Get the referral details for a particular client
        /// </summary>
        /// <param name="lcFirmNumber">Firm number for setting context</param>
        public string getreferraldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            // A new Clientlogin is created for each request and dropped to null during cleanup, so
            // no instance is shared between calls.
            Clientlogin LdReferraldetailsClient = new Clientlogin();

            // The client code arrives encoded, and the decoded value is what OptionHistory and
            // getreferral receive.
            tcClientcode = Decodethestring(tcClientcode, true);
            string lcEncryptedInput = string.Empty;
            string lcErrormsg = string.Empty;
            DataTable loDatatable = new DataTable();
           

            // OptionHistory receives the firm, client, this class and method name as literals,
            // three empty strings, the data string, year and branch. Its reply must start with
            // "OK" for any data to be read, and it must be at least two characters, since
            // Substring(0, 2) throws on anything shorter.
            lcEncryptedInput = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "getreferraldetails", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcEncryptedInput.Substring(0, 2) == "OK")
            { 
                
                try
                {
                    // Initconnection prepares the shared oConn field that the next two lines read.
                    // It must run first, because getreferral and the status check both depend on
                    // it.
                    Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    loDatatable = LdReferraldetailsClient.getreferral(oConn, tcClientcode);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcErrormsg = oConn.gcErrormessage;
                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lcErrormsg, false);
                    }
                    else
                    {
                        // On success the DataTable is serialized to JSON, so a caller receives
                        // something like "OK|[...]" and splits on the first pipe.
                        lcErrormsg = "OK|" + DataTableToJSONWithJSONNet(loDatatable);
                    }
                }
                catch (Exception ErrH)
                {
                    // Exceptions from Initconnection, getreferral or the JSON conversion land
                    // here. The message is logged, and the caller only ever sees
                    // "ER|getreferraldetails".
                    lcErrormsg = "ER|" + ErrH.Message.ToString();
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + ErrH.Message.ToString(), false);
                }
               
            }
            else
              {
                  lcErrormsg = lcEncryptedInput;
              }

            // Cleanup sits outside the try/catch, so it runs on success, on a reported error and
            // on a caught exception. It also runs when OptionHistory refused the request and no
            // connection was prepared.
            Kill(oConn);
            LdReferraldetailsClient = null;
            oConnDisconnnect();
            // Only results starting with "OK" pass through. For example, "ER|timeout" or a
            // gcErrormessage of "NO DATA" both become "ER|getreferraldetails", so the detail
            // survives only in the message log.
            lcErrormsg = (lcErrormsg.Substring(0, 2) == "OK") ? lcErrormsg : "ER|" + System.Reflection.MethodBase.GetCurrentMethod().Name;
            return lcErrormsg;
        }

        /// <summary>
        /// Get the Research details
        /// </summary>
        /// <param name="lcFirmNumber">Firm number for setting context</param>
        public string getResearchdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            Clientlogin LdResearchdetailsClient = new Clientlogin();

            tcClientcode = Decodethestring(tcClientcode, true);
            string lcEncryptedInput = string.Empty;
            string lcErrormsg = string.Empty;
            DataTable loDatatable = new DataTable();
           

            // The method name passed here identifies the request in OptionHistory and must match
            // this method for the gate to apply to the right call.
            lcEncryptedInput = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "getResearchdetails", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcEncryptedInput.Substring(0, 2) == "OK")
            { 
                
                try
                {
                    string zz = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    // Unlike getreferral, this call takes only the connection, so the decoded
                    // client code is used only for the OptionHistory gate.
                    loDatatable = LdResearchdetailsClient.getResearchdetails(oConn);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcErrormsg = oConn.gcErrormessage;
                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lcErrormsg, false);
                    }
                    else
                    {
                        lcErrormsg = "OK|" + DataTableToJSONWithJSONNet(loDatatable);
                    }
                }
                catch (Exception ErrH)
                {
                    lcErrormsg = "ER|" + ErrH.Message.ToString();
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + ErrH.Message.ToString(), false);
                }
               
            }
            else
              {
                  lcErrormsg = lcEncryptedInput;
              }

            Kill(oConn);
            LdResearchdetailsClient = null;
            oConnDisconnnect();
            // GetCurrentMethod().Name evaluates to "getResearchdetails", so a failed call returns
            // "ER|getResearchdetails".
            lcErrormsg = (lcErrormsg.Substring(0, 2) == "OK") ? lcErrormsg : "ER|" + System.Reflection.MethodBase.GetCurrentMethod().Name;
            return lcErrormsg;
        }
        /// <summary>
        /// Get the TradingCall details
        /// </summary>
        /// <param name="lcFirmNumber">Firm number for setting context</param>
        public string getTradingcalldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            Clientlogin LdTradecallClient = new Clientlogin();

            tcClientcode = Decodethestring(tcClientcode, true);
            string lcEncryptedInput = string.Empty;
            string lcErrormsg = string.Empty;
            DataTable loDatatable = new DataTable();

            lcEncryptedInput = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "getTradingcalldetails", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcEncryptedInput.Substring(0, 2) == "OK")
            { 
                
                try
                {
                    Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    // Like research details, the trading-call query takes only the connection. The
                    // client code serves only the approval step.
                    loDatatable = LdTradecallClient.getTradingcalldetails(oConn);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcErrormsg = oConn.gcErrormessage;
                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lcErrormsg, false);
                    }
                    else
                    {
                        lcErrormsg = "OK|" + DataTableToJSONWithJSONNet(loDatatable);
                    }
                }
                catch (Exception ErrH)
                {
                    lcErrormsg = "ER|" + ErrH.Message.ToString();
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + ErrH.Message.ToString(), false);
                }
               
            }
            else
              {
                  lcErrormsg = lcEncryptedInput;
              }

            Kill(oConn);
            LdTradecallClient = null;
            oConnDisconnnect();
            // The same collapse applies, with "ER|getTradingcalldetails" as the failure value.
            lcErrormsg = (lcErrormsg.Substring(0, 2) == "OK") ? lcErrormsg : "ER|" + System.Reflection.MethodBase.GetCurrentMethod().Name;
            return lcErrormsg;
        }
        /// <summary>
        /// Download Research Details 
        /// </summary>
        /// <param name="lcFirmNumber">Firm number for setting context</param>
        public string getResearchdetdownload(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcScripcode, string tcResearchId)
        {
            Clientlogin LdResearchdetailsClient = new Clientlogin();

            // The user name, password and client code all arrive encoded and are decoded before
            // OptionHistory is called.
            lcPassword = Decodethestring(lcPassword, true);
            lcUserName = Decodethestring(lcUserName, true);
            tcClientcode = Decodethestring(tcClientcode, true);
            string lcEncryptedInput = string.Empty;
            string lcErrormsg = string.Empty;
            string filePath = string.Empty;
           
            lcEncryptedInput = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "getResearchdetdownload", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcEncryptedInput.Substring(0, 2) == "OK")
            { 
                
                try
                {
                    // BaseDirectory normally ends with a separator, so the folder name is appended
                    // directly. The result is the application root followed by "Uploaded
                    // Documents\WebApplicationSupport\".
                    string path = string.Format(@"{0}Uploaded Documents\WebApplicationSupport\", AppDomain.CurrentDomain.BaseDirectory);
                    // The string returned by getResearchdetdownload becomes the result as is, with
                    // no "OK|" prefix added here. If it starts with "OK" it reaches the caller
                    // unchanged.
                    lcErrormsg = LdResearchdetailsClient.getResearchdetdownload(oConn, tcScripcode, tcResearchId, path); 
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcErrormsg = oConn.gcErrormessage;
                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lcErrormsg, false);
                    }
                   
                }
                catch (Exception ErrH)
                {
                    lcErrormsg = "ER|" + ErrH.Message.ToString();
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + ErrH.Message.ToString(), false);
                }
               
            }
            else
              {
                  lcErrormsg = lcEncryptedInput;
              }

            Kill(oConn);
            LdResearchdetailsClient = null;
            oConnDisconnnect();
            // A result that does not start with "OK" becomes "ER|getResearchdetdownload", whether
            // it came from the returned string, gcErrormessage, an exception or the gate.
            lcErrormsg = (lcErrormsg.Substring(0, 2) == "OK") ? lcErrormsg : "ER|" + System.Reflection.MethodBase.GetCurrentMethod().Name;
            return lcErrormsg;
        }

        /// <summary>
        /// Download Tradingcall Details 
        /// </summary>
        /// <param name="lcFirmNumber">Firm number for setting context</param>
        public string getTradingcalldetdownload(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcScripcode, string tcResearchId)
        {
            Clientlogin LdTradecallClient = new Clientlogin();

            lcPassword = Decodethestring(lcPassword, true);
            lcUserName = Decodethestring(lcUserName, true);
            tcClientcode = Decodethestring(tcClientcode, true);
            string lcEncryptedInput = string.Empty;
            string lcErrormsg = string.Empty;
            string filePath = string.Empty;

            lcEncryptedInput = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "getTradingcalldetdownload", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcEncryptedInput.Substring(0, 2) == "OK")
            { 
                
                try
                {
                    // The trading-call download uses the same folder under the application root as
                    // the research download.
                    string path = string.Format(@"{0}Uploaded Documents\WebApplicationSupport\", AppDomain.CurrentDomain.BaseDirectory);
                    // The scrip code and research id are passed straight through without decoding,
                    // unlike the client code.
                    lcErrormsg = LdTradecallClient.getTradingcalldetdownload(oConn, tcScripcode, tcResearchId, path);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcErrormsg = oConn.gcErrormessage;
                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + lcErrormsg, false);
                    }
                    
                }
                catch (Exception ErrH)
                {
                    lcErrormsg = "ER|" + ErrH.Message.ToString();
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ":" + ErrH.Message.ToString(), false);
                }
               
            }
            else
              {
                  lcErrormsg = lcEncryptedInput;
              }

            Kill(oConn);
            LdTradecallClient = null;
            oConnDisconnnect();
            lcErrormsg = (lcErrormsg.Substring(0, 2) == "OK") ? lcErrormsg : "ER|" + System.Reflection.MethodBase.GetCurrentMethod().Name;
            return lcErrormsg;
        }


        public void WriteLog(string FileName, string Message)
        {
            // File.AppendAllText creates the file if it is missing, and otherwise adds one line.
            // For example, FileName "calls" and Message "start" append "start Current Time :- "
            // plus the local time in the current culture's format to calls.txt under the download
            // path.
            System.IO.File.AppendAllText(getDownloadPath() + FileName + ".txt", Message + " Current Time :- " + System.DateTime.Now.ToString() + Environment.NewLine);
        }

        /// <summary>
        /// Encryptiton method of DLL
        /// </summary>
        /// <param name="lcValue"></param>
        public string getEncryptvalue(string lcValue)
        {
            string lcStr = string.Empty;
            try
            {
                // The value is encrypted with CryptoHelper using the AesManaged algorithm type. On
                // any exception the error is logged and the input string is returned as given.
                lcStr = CryptoHelper.EncryptString<AesManaged>(lcValue);

            }
            catch (Exception ErrH)
            {
                WriteMessageLog(ErrH.Message + "At" + ErrH.InnerException, false);
                // Callers cannot tell a failed encryption from a successful one by the return
                // type, because both are plain strings.
                lcStr = lcValue;

            }
            return lcStr;
        }

        /// <summary>
        /// Decryption method of DLL
        /// </summary>
        /// <param name="lcValue"></param>
        public string getDecryptvalue(string lcValue)
        {
            string lcstr = string.Empty;
            try
            {
                // The input is URL-decoded before decryption, so a value sent in a query string
                // has "%2B" restored to "+" and "+" turned into a space.
                lcValue = HttpUtility.UrlDecode(lcValue);
                lcstr = CryptoHelper.DecryptString<AesManaged>(lcValue);

            }
            catch (Exception ErrH)
            {
                WriteMessageLog(ErrH.Message + "At" + ErrH.InnerException, false);
                lcstr = lcValue;

            }
            return lcstr;
        }

    }
}
