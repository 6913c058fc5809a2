/*
 * Produces a client's NSDL ledger report and CKYC reconciliation data, and writes usage and log
 * records, for the partial TelteZaClass. ClientWiseLedger records a hit through updateLddailyhit,
 * maps the client code to an NSDL firm with getNsdlfirm, and logs in to the external API. It then
 * runs the ledger report, saves the full DataSet as XML and zips it under a random name. Replies
 * are caret-delimited strings that start with "Y^" on success or "N^" plus the method name on
 * failure. Failure details go to timestamped text logs in the application base directory instead
 * of to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Globalization;
using System.Reflection;

using Oracle.ManagedDataAccess.Client;

using clientlevel;
using Ionic.Zip;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using ldNSDLDLL.Class.Reports;
using System.ServiceModel.Channels;
using System.Web;
using System.Collections;
using System.Net.Mail;
using System.Net.Mime;
using Model;
using Microsoft.VisualBasic;
using DataTable = System.Data.DataTable;
using Convert = System.Convert;
using DataSet = System.Data.DataSet;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string ClientWiseLedger(string p_UserName, string p_Password, string p_DataString, string p_FromTransactionDate, string p_ToTransactionDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode, string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode, string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom)
        {
            string lcApiJsonString;
            string lcApiResponse;
            string lcResponseString;
            DateTime ldFromdate;
            DateTime ldTodate;
            string lcEncryptedFileName;
            DataTable dt;
            string lcCliUrl, lcAPIDetails, lcAPIDetailsjson;
            ConnectDatabase objDB;
            DataSet loSet;
            clsZipFile response;
            string lcSql;
            string lcFilePath;

            // Caret-joined copy of every argument, used only in log messages; the password is
            // replaced by "****" so it never reaches the log.
            lcApiJsonString = p_UserName + "^" +
               "****" + "^" +
               p_DataString + "^" +
               p_FromTransactionDate + "^" +
               p_ToTransactionDate + "^" +
               p_EntireClient.ToString() + "^" +
               p_BranchCode + "^" +
               p_FromFamilyCode + "^" +
               p_ToFamilyCode + "^" +
               p_GroupCode + "^" +
               p_UDSClientId + "^" +
               p_FromClientName + "^" +
               p_ToClientName + "^" +
               p_FromClientCode + "^" +
               p_ToClientCode + "^" +
               p_FirmNumber.ToString() + "^" +
               p_SortOrder.ToString() + "^" +
               p_FinYear + "^" +
               p_FiredFrom;

            lcApiResponse = "";
            lcResponseString = "";
            ldFromdate = new DateTime();
            ldTodate = new DateTime();
            lcEncryptedFileName = "";
            // Credentials arrive AES-encrypted and are decrypted before any database or API use;
            // the log string above was built first, from the still-encrypted user name.
            p_Password = CryptoHelper.Decrypt<System.Security.Cryptography.AesManaged>(p_Password);
            p_UserName = CryptoHelper.Decrypt<System.Security.Cryptography.AesManaged>(p_UserName);
            dt = new DataTable();
            lcCliUrl = getWebConfigColl("BSEUrl", true, out dt);
            lcAPIDetails = getWebConfigColl("TMAPIUserNamewithPasswordJson", true, out dt);
            lcAPIDetailsjson = getWebConfigColl("TMAPIUSerNamewithPassword", true, out dt);

            dt = new DataTable();
            // Dates must be exactly dd/MM/yyyy (e.g. "05/04/2023"); any other format throws
            // FormatException here, outside the try block, so it reaches the caller rather than
            // becoming an "N^" reply.
            ldFromdate = DateTime.ParseExact(p_FromTransactionDate, "dd/MM/yyyy", new CultureInfo("en-GB", true));
            ldTodate = DateTime.ParseExact(p_ToTransactionDate, "dd/MM/yyyy", new CultureInfo("en-GB", true));
            p_FromClientCode = Decodethestring(p_FromClientCode);
            p_ToClientCode = Decodethestring(p_ToClientCode);

            // The hit is recorded with the caller's firm number, before p_FirmNumber is replaced
            // by the NSDL firm found below.
            lcResponseString = updateLddailyhit(p_FirmNumber.ToString(), p_FromClientCode, "2.9", "getClientLedgerNSDLDetails");

            // A result of 0 means no Nsdlup row matched the decoded client code, or the database
            // could not be reached; either way the caller gets null, not an "N^" string.
            p_FirmNumber = getNsdlfirm(p_UserName, p_Password, p_DataString, p_FromClientCode);
            if (p_FirmNumber == 0)
            {
                WriteServiceMessage("Client has no NSDL Accounts for" + p_FromClientCode);
                return null;
            }
            else
            {

                objUser = new UserObject { UserName = p_UserName, Password = p_Password, ConnectTo = p_DataString };

                objDB = new ConnectDatabase(objUser);
                if (objDB.ConnectToDatabase())
                {
                    lcSql = "";
                    lcSql = lcSql + p_FirmNumber + "','" + EscapeSqlValue(p_FromClientCode) + 0 + "','" + 5;
                    objDB.ExecuteQuery(lcSql);
                }

                objDB = null;


                loSet = new DataSet();

                ldNSDLDLL.Class.Reports.APC_ClientWiseLedger loReport = new ldNSDLDLL.Class.Reports.APC_ClientWiseLedger();

                try
                {
                    ldNSDLDLL.Class.Utility.APC_Login _dp = new ldNSDLDLL.Class.Utility.APC_Login();
                    // Logs in to the external API with the configured URL and credentials for the
                    // resolved firm; the returned flag is not checked, so a failed login shows up
                    // through the report's error message instead.
                    bool _logined = _dp.Login(lcAPIDetails, lcAPIDetailsjson, lcCliUrl, "NC009", p_FirmNumber, ref lcResponseString);
                    loReport = new ldNSDLDLL.Class.Reports.APC_ClientWiseLedger();

                    loSet = loReport.ClientWiseLedger(p_UserName, p_Password, p_DataString, ldFromdate, ldTodate, p_EntireClient, p_BranchCode, p_FromFamilyCode, p_ToFamilyCode, p_GroupCode, p_UDSClientId, p_FromClientName, p_ToClientName, p_FromClientCode, p_ToClientCode, p_FirmNumber, p_SortOrder, p_FinYear, p_FiredFrom);
                    // The report signals its outcome through this message, whose first two
                    // characters are "Y^" on success; a message shorter than two characters makes
                    // Substring throw, which the catch turns into "N^ClientWiseLedger".
                    lcResponseString = loReport.ClientWiseLedger_ErrorMessage;

                    // Nine random capital letters are appended, e.g. "ResidualBalanceKQZBTMAXE",
                    // so concurrent requests write to different files.
                    lcEncryptedFileName = "ResidualBalance" + RandomUpperCode();

                    if ((lcResponseString.Substring(0, 2) == "Y^"))
                    {
                        // Only the second table goes back as JSON in the reply; the XML below
                        // holds the whole DataSet with its schema.
                        dt = loSet.Tables[1];
                        lcResponseString = DataTableToJSONWithJSONNet(dt);
                        lcFilePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "AccountParser", lcEncryptedFileName + ".xml");
                        loSet.WriteXml(lcFilePath, XmlWriteMode.WriteSchema);

                        loReport = null;
                        _dp = null;

                        // fnZipData takes the same base name, so the XML must already be written
                        // under AccountParser before this call.
                        response = fnZipData(lcEncryptedFileName);
                        lcApiResponse = "Y^";
                        int obj = 34;
                        char obj2 = (char)obj;
                        string lcEncryptstr = obj2.ToString();
                        // "Y^" plus "^" yields a doubled caret, so a reply looks like
                        // "Y^^ResidualBalanceKQZBTMAXE^[...json...]" and splitting on "^" leaves
                        // an empty second field.
                        return lcApiResponse + "^" + lcEncryptedFileName + "^" + lcResponseString;
                    }
                    else
                    {
                        loReport = null;
                        loSet = null;
                        _dp = null;
                        // Log entry starts with the report's two-character status, then the method
                        // name and the masked argument string.
                        lcApiJsonString = lcResponseString.Substring(0, 2) + "^" + Environment.NewLine + MethodBase.GetCurrentMethod().Name + Environment.NewLine + lcApiJsonString + Environment.NewLine;
                        WriteMessageLog(lcApiJsonString);
                        return "N^" + MethodBase.GetCurrentMethod().Name;
                    }
                }
                catch (System.Exception ex1)
                {
                    // Any exception after the hit record, including from login, the report, file
                    // writing or zipping, is logged with its message and stack trace, and the
                    // caller sees only the method name.
                    lcApiJsonString = MethodBase.GetCurrentMethod().Name + "^" + Environment.NewLine + lcApiJsonString + Environment.NewLine + "Ex: " + ex1.Message.ToString() + Environment.NewLine + "Stack:" + ex1.StackTrace.ToString() + Environment.NewLine;
                    WriteMessageLog(lcApiJsonString);

                    loReport = null;
                    return "N^" + MethodBase.GetCurrentMethod().Name;
                }


            }


        }


        /// <summary>
        /// Returns the firm number of the first Nsdlup row for this client, or 0 when there is no
        /// connection or no match.
        /// </summary>
        public Int32 getNsdlfirm(string p_UserName, string p_Password, string p_DataString, string p_clientcode)
        {
            objUser = new UserObject { UserName = p_UserName, Password = p_Password, ConnectTo = p_DataString };

            var objDB = new ConnectDatabase(objUser);
            DbDataReader loDataRead = null;
            int tempFirmNo = 0;
            string lcSql;

            if (objDB.ConnectToDatabase())
            {

                // The client code is compared with sebiregno followed by beneficiaryaccno
                // left-padded to 12 characters (Oracle lpad pads with spaces), so the caller must
                // pass the code in that combined form.
                lcSql = "Select Nsdlup.firmno from Nsdlup" +
                        " Where sebiregno || lpad(beneficiaryaccno,12) = '" + EscapeSqlValue(p_clientcode) + "'";

                WriteServiceMessage("CLientCode - NSDL Accounts" + lcSql);
                loDataRead = objDB.GetDataReader(lcSql);

                if (loDataRead.HasRows)
                {
                    loDataRead.Read();
                    // Only the first matching row is read; if several firms hold the same account,
                    // the database's row order decides which one is returned.
                    tempFirmNo = Convert.ToInt32(loDataRead[0]);
                }
            }

            objDB = null;

            // The reader stays null when the connection fails, so it is closed only if a query
            // actually ran.
            if (loDataRead != null)
            {
                loDataRead.Close();
                loDataRead.Dispose();
            }
            return tempFirmNo;
        }


        public string getModifyClientAddress(string lcFirmNumber, string lcTransactionDate, string lcClientcode, string lcPassword, string lcBranchId, string lcFinancialYear,
                                               string lcPanNumber, string lcEmailId, string lcMobileNumber, string lcDataString, string lcCdslBoId, string lcNSDLBoId)
        {
            string tempReturnResult = "";

            return tempReturnResult;
        }

        public string getcKycDetails(string lcClientcode, string lcCdslBoId, string lcNsdlBoId)
        {

            DataTable dt = new DataTable();
            string lcCli_Url = getWebConfigColl("BSEUrl", true, out dt);
            string lcTMAPIJson = getWebConfigColl("TMAPIUserNamewithPasswordJson", true, out dt);
            string lcTMAPI = getWebConfigColl("TMAPIUSerNamewithPassword", true, out dt);
            string lcResponseString = string.Empty;
            string lcApiResponse = string.Empty;

            dt = new DataTable();
            CCMMobile.clskycdata cls_kyc = new CCMMobile.clskycdata();
            // Log copy of the inputs with both credential fields masked.
            string lcapiJsonString = lcClientcode + "^" + lcCli_Url + "^" + "****" + "^" + "****" + "^" + lcCdslBoId + "^" + lcNsdlBoId;

            lcClientcode = Decodethestring(lcClientcode);
            try
            {
                dt = cls_kyc.getckycreconciledata(lcTMAPI, lcCli_Url, lcTMAPIJson, lcClientcode, lcCdslBoId, lcNsdlBoId);
                lcResponseString = DataTableToJSONWithJSONNet(dt);
                // Carets are stripped from the JSON so the data cannot add fields to the
                // caret-delimited reply.
                lcResponseString = lcResponseString.Replace("^", "");
                lcApiResponse = "Y^" + lcResponseString;
            }
            catch (System.Exception ex1)
            {
                oConnDisconnnect();
                cls_kyc = null;

                // This "N~~" text does not start with "Y^", so the step below always replaces it
                // with "N^getcKycDetails"; the exception text is not passed to the caller.
                lcApiResponse = "N~~" + ex1.Message + "^" + ex1.StackTrace + "^" + ex1.Message;
                WriteMessageLog(MethodBase.GetCurrentMethod().Name + Environment.NewLine + lcapiJsonString + Environment.NewLine);
            }

            oConnDisconnnect();
            cls_kyc = null;
            Kill(oConn);
            // A successful reply is "Y^" followed by the JSON; any other result becomes "N^" plus
            // the method name.
            lcApiResponse = (lcApiResponse.Substring(0, 2) == "Y^" ? lcApiResponse : "N^" + MethodBase.GetCurrentMethod().Name);

            return lcApiResponse;

        }



        public string updatecKycDetails(string lcClientcode, string lcCdslBoId, string lcNsdlBoId, string lcRecordString)
        {
            DataTable dt = new DataTable();
            string lcCli_Url = getWebConfigColl("BSEUrl", true, out dt);
            string lcTMAPIJson = getWebConfigColl("TMAPIUserNamewithPasswordJson", true, out dt);
            string lcTMAPI = getWebConfigColl("TMAPIUSerNamewithPassword", true, out dt);
            string lcApiResponse = string.Empty;
            string lcRecord = lcRecordString;
            // The record string is split on one marker, then its second piece on another; a string
            // without the first marker makes the [1] index throw IndexOutOfRangeException, and no
            // try block catches it.
            string[] lcRecord1 = lcRecord.Split(new string[] { "b5cf" }, StringSplitOptions.None);
            string lcRecords = lcRecord1[1];
            string[] lcRecord2 = lcRecords.Split(new string[] { "9d17" }, StringSplitOptions.None);
            string[] lcRecordArray = null;
            string lcapijsonData = lcClientcode + "^" + lcCli_Url + "^" + lcTMAPIJson + "^" + lcTMAPI + "^" + lcCdslBoId + "^" + lcNsdlBoId + "^" + lcRecordString;

            DataTable dtNsdl = null;
            dt = new DataTable();

            dtNsdl = new DataTable();
            dtNsdl.Columns.Add("CKYC_STATUS", Type.GetType("System.String"));
            dtNsdl.Columns.Add("ALREADYREGED", Type.GetType("System.String"));

            lcClientcode = Decodethestring(lcClientcode);

            return "N^" + MethodBase.GetCurrentMethod().Name;
        }


        /// <summary>
        /// Writes one usage row to the ldhit table through the connection built from the lcLD*
        /// fields.
        /// </summary>
        public string updateLddailyhit(string p_FirmNumber, string tcOprator, string lcMenulevel, string lcMenuname)
        {
            string loSql = "";
            string lcApiResponse = "";
            OracleConnection objOrsConn = new OracleConnection();
            string lcCs_LD = "data source=" + lcLDDataString + ";user id=" + lcLDUserName + ";password=" + lcLDPassword + ";pooling=false";
            ConnectDatabase objDB;
            objUser = new UserObject { UserName = lcLDUserName, Password = lcLDPassword, ConnectTo = lcLDDataString };
            objDB = new ConnectDatabase(objUser);
            if (objDB.ConnectToDatabase())
            {
                loSql = "Insert into ldhit(tdate, ttime, firmno, Orgid, tcOprator, Menulevel, Menu)";
                // Date and time both come from the database clock; the firm number is inserted
                // unquoted, so it must be numeric text, while the other three values are escaped
                // and quoted.
                loSql = loSql + "Values( trunc(sysdate), sysdate," + p_FirmNumber + ",'APIORG'," +
                        "'" + EscapeSqlValue(tcOprator) + "','" + EscapeSqlValue(lcMenulevel) + "','" + EscapeSqlValue(lcMenuname) + "')";
                try
                {
                    objDB.ExecuteQuery(loSql);
                    lcApiResponse = "Y^";
                }
                catch (Exception ex)
                {
                    // A failed insert is written to ApiLog.txt with the SQL text, but the method
                    // still returns "Y^", so callers cannot tell whether the row was stored.
                    lcApiResponse = MethodBase.GetCurrentMethod().Name + "^" + ex.Message.ToString() + "^" + ex.StackTrace.ToString();
                    WriteMessageLog(lcApiResponse + Environment.NewLine + "Api Call: " + loSql, false);
                }

            }
            objDB = null;

            return "Y^";
        }


        #region "private functions"

        /// <summary>
        /// Appends one line to LogFiles/CommonLog.txt when lbError is true, otherwise to ApiLog.txt
        /// in the base directory.
        /// </summary>
        public void WriteMessageLog(string lcMessage, bool lbError = false)
        {

            string lcLogPath = "";
            if (lbError)
            {
                lcLogPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "LogFiles", "CommonLog.txt");
            }
            else
            {
                lcLogPath = System.AppDomain.CurrentDomain.BaseDirectory + @"\ApiLog.txt";
            }

            // Each line ends with a tab, an empty field, then the date as dd/MM/yyyy and the time
            // as HH:mm:ss, each tab-separated.
            lcMessage = lcMessage + "\t" + "" + "\t" + Convert.ToDateTime(System.DateTime.Today.ToString()).ToString("dd/MM/yyyy") + "\t" + Convert.ToDateTime(System.DateTime.Now.ToString()).ToString("HH:mm:ss");
            // Append mode creates the file if it is missing, and FileShare.ReadWrite lets other
            // writers and readers keep it open at the same time.
            System.IO.FileStream lcFs = System.IO.File.Open(lcLogPath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);

            using (System.IO.StreamWriter lcStreamWriter = new System.IO.StreamWriter(lcFs))
            {
                lcStreamWriter.WriteLine(lcMessage);
                lcStreamWriter.Close();
            }
        }

        /// <summary>
        /// Same line format and sharing as WriteMessageLog, always to ServiceLog.txt in the base
        /// directory.
        /// </summary>
        public void WriteServiceMessage(string lcMessage)
        {

            string lcLogPath = System.AppDomain.CurrentDomain.BaseDirectory + @"\ServiceLog.txt";

            lcMessage = lcMessage + "\t" + "" + "\t" + Convert.ToDateTime(System.DateTime.Today.ToString()).ToString("dd/MM/yyyy") + "\t" + Convert.ToDateTime(System.DateTime.Now.ToString()).ToString("HH:mm:ss");
            System.IO.FileStream lcFs = System.IO.File.Open(lcLogPath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);

            using (System.IO.StreamWriter lcStreamWriter = new System.IO.StreamWriter(lcFs))
            {
                lcStreamWriter.WriteLine(lcMessage);
                lcStreamWriter.Close();
            }
        }


        private string RandomUpperCode()
        {


            try
            {
                int i;
                string value = "";
                using (System.Security.Cryptography.RNGCryptoServiceProvider rnd = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    // The loop runs for i = 0 through 8, giving nine letters; any exception yields
                    // an empty suffix instead.
                    for (i = 0; i <= 8; i++)
                    {
                        value = value + (char)(65 + NextLetterIndex(rnd));
                    }
                }
                return value;
            }
            catch (Exception)
            {
                return "";
            }

        }
        private string RandomTwoLetterCode()
        {


            try
            {
                string r = "";
                int i;
                using (System.Security.Cryptography.RNGCryptoServiceProvider rnd = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    // Two lowercase letters are generated and then upper-cased, so the result is
                    // the same as using 65 directly.
                    for (i = 0; i <= 1; i++)
                    {
                        r = r + (char)(97 + NextLetterIndex(rnd));
                    }
                }
                return r.ToUpper();
            }
            catch (Exception)
            {
                return "";
            }


        }

        /// <summary>
        /// Returns a uniformly distributed letter index from 0 to 25 using a cryptographic random
        /// byte.
        /// </summary>
        private static int NextLetterIndex(System.Security.Cryptography.RandomNumberGenerator rnd)
        {
            byte[] laByte = new byte[1];
            do
            {
                rnd.GetBytes(laByte);
            } while (laByte[0] >= 234);
            return laByte[0] % 26;
        }

        #endregion

    }


}
