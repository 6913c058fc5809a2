/*
 * Creates a Razorpay payment order for a client's bank transfer, and turns pipe-delimited records
 * into an XML file backed by a table whose shape comes from the database. getOrderId validates the
 * request through OptionHistory and reads the merchant's key pair and two lookup addresses from a
 * table. It then checks that the IFSC bank prefix appears in the text those lookups return,
 * creates the order, records it, and replies with the order id, key id, client status and an
 * encrypted checksum. Both public methods use the shared oConn connection. QuoteSafe doubles
 * single quotes in values spliced into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using System.Web;
using System.Data;
using System.Security.Cryptography;
using System.Reflection;
using System.IO;
using FTApiCall;
using clientlevel;
using Razorpay.Api;
using Newtonsoft.Json;
using Ionic.Zip;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Net;
using System.ServiceModel;
using ldNSDLDLL;
using System.Net.Mail;
using System.Globalization;
using System.ServiceModel.Security;
using System.Xml.Serialization;
using Ionic.Crc;
using CCMMobile;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json.Linq;
using NSDLMarginPledgeAPI;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Net.Security;
using App.Models;



namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Each failure returns a plain message: the validation text, "Gateway Error from server
        /// side", or "Error in " plus the method name. Success returns a resource prefix followed
        /// by four fields joined by the separator resource. lnAmount is passed unchanged as
        /// Razorpay's "amount".
        /// </summary>
        public string getOrderId(string lcFirmNumber, string lcClientCode, string lcBranchId, string lcFinancialYear, string lcBankName, string lcIFSCCode, string lcAccountNo, string lcAccountName, long lnAmount, string lcPaymentMethod, string lcMerchantId, string lcDataString)
        {
            DataTable dtrzpay = new DataTable();
            // The client code is decoded first, so every later query, log line and checksum uses
            // the decoded value.
            lcClientCode = Decodethestring(lcClientCode, true);

            string lcOrderSuccessData = string.Empty;
            string strSQLQuery = string.Empty;
            string clientStatus = string.Empty;
            string lcKeyId = string.Empty;
            string lcSecretKey = string.Empty;
            string storedData = string.Empty;
            // Used only in error logs, so a failure can be traced back to the full set of inputs,
            // joined by the separator resource.
            string requestLog = "FirmNumber=" + lcFirmNumber + StringResources.ReadString(8083) + lcClientCode + StringResources.ReadString(8083) + lcBranchId + StringResources.ReadString(8083) + lcFinancialYear
                + StringResources.ReadString(8083) + lcBankName + StringResources.ReadString(8083) + lcIFSCCode + StringResources.ReadString(8083) + lcAccountNo + StringResources.ReadString(8083) + lcAccountName
                + StringResources.ReadString(8083) + lnAmount + StringResources.ReadString(8083) + lcPaymentMethod + StringResources.ReadString(8083) + lcMerchantId + StringResources.ReadString(8083) + lcDataString;
            string MethodName = "getOrderid";
            string strvalidate = "";

            try
            {
                // Success is signalled by the first two characters of the result matching resource
                // 2472. A result shorter than two characters makes Substring throw, and the outer
                // catch handles it.
                strvalidate = OptionHistory(lcFirmNumber, lcClientCode, "select", "narration", StringResources.ReadString(8285), "1", "", lcDataString, lcFinancialYear, lcBranchId);

                if (strvalidate.Substring(0, 2) != StringResources.ReadString(2472))
                {
                    WriteMessageLog(strvalidate, false);

                    // Token-verification failures reach the caller verbatim; every other
                    // validation failure is replaced by a generic message.
                    if (!strvalidate.Contains("Invalid Token! Token Verification Failed. Please login Again"))
                    {
                        strvalidate = "Invalid Request from the Client";

                    }
                    Kill(oConn);
                    return strvalidate;

                }

                try
                {
                    // The query text is assembled from resources, with the method name spliced in
                    // three places and the firm number and merchant id appended after quote
                    // doubling.
                    strSQLQuery = StringResources.ReadString(135492);
                    strSQLQuery += StringResources.ReadString(135722);
                    strSQLQuery = strSQLQuery + StringResources.ReadString(135954) + MethodName + StringResources.ReadString(136212);
                    strSQLQuery += StringResources.ReadString(93099);
                    strSQLQuery = strSQLQuery + StringResources.ReadString(136321) + MethodName + StringResources.ReadString(136615);
                    strSQLQuery = strSQLQuery + StringResources.ReadString(136761) + MethodName + StringResources.ReadString(137059);
                    strSQLQuery += StringResources.ReadString(94265);
                    strSQLQuery += StringResources.ReadString(94378);
                    strSQLQuery += StringResources.ReadString(94451);
                    strSQLQuery += StringResources.ReadString(137209);
                    strSQLQuery += StringResources.ReadString(137397);
                    strSQLQuery += StringResources.ReadString(137522);
                    strSQLQuery = strSQLQuery + StringResources.ReadString(137621) + QuoteSafe(lcFirmNumber) + StringResources.ReadString(8240);
                    strSQLQuery = strSQLQuery + StringResources.ReadString(137706) + QuoteSafe(lcMerchantId) + StringResources.ReadString(8240);

                    dtrzpay = LD_DataTable(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, strSQLQuery);

                }
                catch (Exception ex)
                {
                    WriteMessageLog(ex.Message + StringResources.ReadString(4910) + ex.StackTrace + " ,SQLQuery " + strSQLQuery, true);
                    return "Gateway Error from server side";
                }
                if (dtrzpay == null || dtrzpay.Rows.Count == 0)
                {
                    return "Gateway Error from server side";
                }

                // Only the first matching row supplies the keys and lookup settings.
                lcKeyId = dtrzpay.Rows[0]["PV_RZP_KEY_ID"].ToString();
                lcSecretKey = dtrzpay.Rows[0]["PV_RZP_KEY_SECRET"].ToString();

                // These ServicePointManager settings are process-wide, so they also govern later
                // HTTPS calls in the process, including those made by the Razorpay client.
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                string preAuthServerIP1 = dtrzpay.Rows[0][StringResources.ReadString(137977)].ToString();
                string preAuthServerIP2 = dtrzpay.Rows[0][StringResources.ReadString(137992)].ToString();
                string preAuthServerPort = dtrzpay.Rows[0][StringResources.ReadString(138009)].ToString();
                // The URL is the third column's text followed by the first column's text. The
                // first column's value also becomes the credential user name below.
                string preAuthURL = preAuthServerPort + preAuthServerIP1;
                HttpWebRequest hwr = (HttpWebRequest)System.Net.WebRequest.Create(preAuthURL);
                hwr.Method = "GET";
                hwr.ContentType = "application/x-www-form-urlencoded";
                hwr.UseDefaultCredentials = true;
                hwr.PreAuthenticate = true;
                hwr.Credentials = CredentialCache.DefaultCredentials;
                // This assignment replaces the DefaultCredentials set on the line before, sending
                // the column value as user name with an empty password.
                hwr.Credentials = new NetworkCredential(preAuthServerIP1, "");
                WebResponse wr = hwr.GetResponse();
                StreamReader sr = new StreamReader(wr.GetResponseStream()); using (sr)
                {
                    lcOrderSuccessData = sr.ReadToEnd();
                }

                // Only NEFT_IMPS gets a second lookup, and only when the first four IFSC
                // characters are absent from the first response. For example, IFSC "ABCD0001234"
                // is checked as "ABCD". The second URL is the first URL with the second column
                // appended. An IFSC under four characters throws here and ends in the outer catch.
                if (lcPaymentMethod == "NEFT_IMPS")
                {
                    if (!lcOrderSuccessData.Contains(lcIFSCCode.Substring(0, 4)))
                    {
                        preAuthURL = preAuthURL + preAuthServerIP2;
                        hwr = (HttpWebRequest)System.Net.WebRequest.Create(preAuthURL);
                        hwr.Method = "GET";
                        hwr.ContentType = "application/x-www-form-urlencoded";
                        hwr.UseDefaultCredentials = true;
                        hwr.PreAuthenticate = true;
                        hwr.Credentials = CredentialCache.DefaultCredentials;
                        hwr.Credentials = new NetworkCredential(preAuthServerIP2, "");
                        wr = hwr.GetResponse();

                        sr = new StreamReader(wr.GetResponseStream()); using (sr)
                        {
                            lcOrderSuccessData = sr.ReadToEnd();
                        }
                    }
                }

                // This check applies to every payment method. The detailed message is only logged;
                // the caller receives the generic error.
                if (!lcOrderSuccessData.Contains(lcIFSCCode.Substring(0, 4)))
                {
                    lcOrderSuccessData = "No bank available with IFSC Code " + lcIFSCCode + Environment.NewLine + "Please enter any valid bank name of Bank " + lcBankName;
                    WriteMessageLog(MethodBase.GetCurrentMethod().Name + requestLog + StringResources.ReadString(4910) + lcOrderSuccessData, false);
                    return "Error in " + MethodBase.GetCurrentMethod().Name;
                }

                RazorpayClient client = new RazorpayClient(lcKeyId, lcSecretKey);
                // If the trimmed name is over 50 characters, the first 50 characters of the
                // untrimmed name are used, so leading spaces are kept. Otherwise the trimmed name
                // is used.
                object bankDetails = new BankDetails()
                {
                    account_number = lcAccountNo,
                    AccountHolderName = lcAccountName.Trim().Length > 50 ? lcAccountName.Substring(0, 50) : lcAccountName.Trim(),
                    IfscCode = lcIFSCCode
                };


                Order order;
                try
                {
                    // The bank details object travels under "bank_account", and the currency is
                    // fixed to INR.
                    Dictionary<string, object> input = new Dictionary<string, object>();
                    input.Add("amount", lnAmount);
                    input.Add("currency", "INR");
                    input.Add("method", lcPaymentMethod);
                    input.Add("payment_capture", 1);
                    input.Add("bank_account", bankDetails);

                    order = client.Order.Create(input);
                    // The order id is kept for the database record, the checksum and the reply.
                    storedData = order.Attributes["id"];
                }

                catch (Exception ex)
                {
                    // SDK failures are logged together with the request inputs, while the caller
                    // gets only the generic error.
                    lcOrderSuccessData = "Message ->" + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + "Stack Trace ->" + ex.StackTrace.ToString();
                    WriteMessageLog(MethodBase.GetCurrentMethod().Name + requestLog + StringResources.ReadString(4910) + lcOrderSuccessData, false);
                    return "Error in " + MethodBase.GetCurrentMethod().Name;
                }

                strSQLQuery = "";
                strSQLQuery = StringResources.ReadString(138269);
                strSQLQuery += StringResources.ReadString(13446);
                // An empty result selects one status resource and any returned row selects the
                // other; the chosen status is part of the reply.
                strSQLQuery = strSQLQuery + StringResources.ReadString(138316) + QuoteSafe(lcClientCode) + StringResources.ReadString(17298);
                strSQLQuery = strSQLQuery + StringResources.ReadString(17319) + QuoteSafe(lcFirmNumber) + StringResources.ReadString(8240);
                dtrzpay = LD_DataTable(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, strSQLQuery);

                if (dtrzpay == null || dtrzpay.Rows.Count == 0)
                {
                    clientStatus = StringResources.ReadString(138383);
                }
                else
                {
                    clientStatus = StringResources.ReadString(138404);
                }

                // This uses the member lcLDDataString rather than the lcDataString parameter to
                // reopen oConn. The queries before this point ran through LD_DataTable instead.
                Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                string query = StringResources.ReadString(138421);
                // The query carries the firm, order id, client code, IFSC, account number and
                // amount. Every text value is quote-doubled; the amount is inserted as a number.
                query = query + StringResources.ReadString(27013) + QuoteSafe(lcFirmNumber) + StringResources.ReadString(138685) + QuoteSafe(storedData)
                    + StringResources.ReadString(21489) + QuoteSafe(lcClientCode) + StringResources.ReadString(21489) + QuoteSafe(lcIFSCCode)
                    + StringResources.ReadString(41380) + QuoteSafe(lcAccountNo) + StringResources.ReadString(123412) + lnAmount + StringResources.ReadString(138708);

                dtrzpay = oConn.Ld_Datatable(query);


                // The checksum joins the order id, firm, the ClientCode member, the decoded client
                // code, account, amount, merchant and year with the separator resource. The whole
                // string is then AES-encrypted through CryptoHelper.
                string CheckSumChar = storedData + StringResources.ReadString(4910) + lcFirmNumber + StringResources.ReadString(4910) + ClientCode + StringResources.ReadString(4910) + lcClientCode + StringResources.ReadString(4910) + lcAccountNo + StringResources.ReadString(4910);
                CheckSumChar += lnAmount.ToString() + StringResources.ReadString(4910) + lcMerchantId + StringResources.ReadString(4910) + lcFinancialYear;

                string tsEncryption_done = CryptoHelper.EncryptString<AesManaged>(CheckSumChar);

                Kill(oConn);
                // The reply fields, in order, are: order id, key id, client status and encrypted
                // checksum.
                return StringResources.ReadString(883) + storedData + StringResources.ReadString(4910) + lcKeyId + StringResources.ReadString(4910) + clientStatus + StringResources.ReadString(4910) + tsEncryption_done;
            }
            catch (Exception ex)
            {
                // storedData is still empty here if the failure came before order creation.
                WriteMessageLog(StringResources.ReadString(138741) + storedData + StringResources.ReadString(4910) + lcFirmNumber + StringResources.ReadString(4910) + ClientCode + StringResources.ReadString(4910) + lcClientCode
                    + StringResources.ReadString(4910) + lcAccountNo + StringResources.ReadString(4910) + lnAmount.ToString() + StringResources.ReadString(4910) + lcMerchantId + StringResources.ReadString(4910) + lcFinancialYear, false);
                WriteMessageLog("Error Message " + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString(), false);
                Kill(oConn);
                return "Error in " + MethodBase.GetCurrentMethod().Name;
            }
        }

        /// <summary>
        /// Doubling makes a value fit inside a single-quoted SQL literal; for example, O'Neil
        /// becomes O''Neil. A null value stays null.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each "|"-separated record is split by the separator resource into at least nine
        /// positional columns. The method returns the XML path, or null as soon as a non-blank
        /// record has fewer than nine columns. tblPoa stays an empty table unless rows were added.
        /// </summary>
        public string ConvertstringtoXml(string tcRecordsstring, out DataTable tblPoa)
        {
            string strSQLQuery = string.Empty;

            DataTable dt = new DataTable();
            tblPoa = new DataTable();

            string lcPath = string.Empty;

            strSQLQuery = "";
            strSQLQuery += StringResources.ReadString(138835);
            strSQLQuery += StringResources.ReadString(138908);
            strSQLQuery += StringResources.ReadString(138979);
            strSQLQuery += StringResources.ReadString(139048);
            strSQLQuery += StringResources.ReadString(139133);
            strSQLQuery += StringResources.ReadString(139204);
            strSQLQuery += StringResources.ReadString(139271);
            strSQLQuery += StringResources.ReadString(139318);
            strSQLQuery += StringResources.ReadString(139379);
            strSQLQuery += StringResources.ReadString(139450);
            strSQLQuery += StringResources.ReadString(75828);
            strSQLQuery += StringResources.ReadString(75849);
            // This query defines the table's columns. Any rows it returns stay in dt and are
            // written to the file along with the parsed records.
            dt = oConn.Ld_Datatable(strSQLQuery);

            dt.TableName = "tblNseFinBanks";
            // String.Split always returns at least one element, so the length test below always
            // passes and a path is always built.
            string[] splitRows = tcRecordsstring.Split('|');

            if (splitRows.Length > 0)
            {

                // A new GUID name per call keeps each call's output in its own file.
                lcPath = getDownloadPath() + "\\" + Guid.NewGuid().ToString() + ".xml";
                for (int i = 0; i < splitRows.Count(); i++)
                {
                    // Columns are split before the blank test, and blank records, such as one
                    // after a trailing "|", are skipped.
                    string[] splitRowColumns = splitRows[i].Split(new string[] { StringResources.ReadString(4910) }, StringSplitOptions.None);
                    if (!string.IsNullOrWhiteSpace(splitRows[i]))
                    {
                        DateTime d;
                        // Column 5 must match yyyy-MM-dd exactly, or a FormatException escapes
                        // this method. The parse runs before the nine-column check, so a record
                        // with fewer than six columns throws IndexOutOfRangeException instead of
                        // returning null.
                        d = DateTime.ParseExact(splitRowColumns[5], "yyyy-MM-dd", new CultureInfo("en-GB"));

                        if (splitRowColumns.Length >= 9)
                        {
                            DataRow dr = dt.NewRow();
                            // Columns map by position, and the parsed date from column 5 is stored
                            // in BANK_NAME_UN.
                            dr["WIN_AC_NO"] = splitRowColumns[0];
                            dr["NUMBER1"] = splitRowColumns[1];
                            dr["BANK_NAME"] = splitRowColumns[2];
                            dr["bank_id"] = splitRowColumns[3];
                            dr["bank_code"] = splitRowColumns[4];
                            dr["BANK_NAME_UN"] = d;
                            dr["ALIAS"] = splitRowColumns[6];
                            dr["CATEGORY"] = splitRowColumns[7];
                            dr["CREATE_BY"] = splitRowColumns[8];
                            // Column 9 is optional: if it is missing or blank, resource 8285 is
                            // stored instead.
                            dr["CREATE_DT"] = splitRowColumns.Length > 9 ? string.IsNullOrWhiteSpace(splitRowColumns[9]) ? StringResources.ReadString(8285) : splitRowColumns[9] : StringResources.ReadString(8285);

                            dt.Rows.Add(dr);
                        }
                        else
                        {
                            WriteMessageLog("Array column count is not equal to database table", false);
                            return null;
                        }
                    }
                }

                // The file is written and the table handed back only when dt holds rows. Otherwise
                // the path is still returned, but no file is created there.
                if (dt.Rows.Count > 0)
                {
                    tblPoa = dt;
                    dt.WriteXml(lcPath, XmlWriteMode.WriteSchema);
                }
            }
            return lcPath;


        }


    }






}
