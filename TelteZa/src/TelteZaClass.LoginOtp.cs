/*
 * Issues a login OTP for a registered ten-digit mobile number. It also converts JSON arrays into
 * DataTables, looks up state and country rows, runs small string and email checks, encrypts a PDF
 * and encrypts strings with a symmetric algorithm. GenerateloginOTP reads a wait interval through
 * getWebConfigColl and opens the shared oConn through Initconnection. It then queries the user
 * row, applies block, status and wait rules, and draws a random OTP. It sends two messages through
 * SendMessage and stores the OTP with SaveotpinMobiletable. Results come back as strings starting
 * with "OK" or "##ERR:#@", and after the user query every return path releases oConn through Kill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml.Linq;
using System.Data.Common;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography;
using BelmeRa.Model;
using System.Web;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Reflection;
using iTextSharp.text.pdf;
using System.Dynamic;
using App.Models;


namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Generation OTP for login using the registered mobile number
        /// </summary>
        /// <param name="tcFirmnumber">firm id</param>
        /// <param name="tcFinancialYear">financial year</param>
        /// <param name="tcBranchId">branch id</param>
        /// <param name="tcDataString">connection data string</param>
        /// <param name="tcMobileno">mobile number</param>
        public string GenerateloginOTP(string tcFirmnumber, string tcFinancialYear, string tcBranchId, string tcDataString,  string tcMobileno)
        {

            string lcErrorMsg = "";
            string Errorlog = string.Empty;
            // cStatus and cokstatus hold the first two characters of the two SendMessage results
            // and decide the combined status code further down.
            string cStatus = "";
            string cokstatus = "";
            // Every character must be a digit and the trimmed length must be ten, so a number
            // padded with spaces is rejected here.
            if (!(tcMobileno.All(char.IsDigit) && tcMobileno.Trim().Length == 10))
            {
                return StringResources.ReadString(150887) + tcMobileno;
            }
            if (string.IsNullOrWhiteSpace(tcMobileno) || tcMobileno.Trim().Length != 10)
            {
                return StringResources.ReadString(150940) + tcMobileno + StringResources.ReadString(150975);
            }
            DataTable ldt = new DataTable();
            // The returned string is later parsed with Convert.ToInt32 as the minimum number of
            // seconds between OTP requests; the table it fills is replaced right after.
            string rtstr = getWebConfigColl("OTP_GENERATION", true, out ldt, "", "");

            ldt = new DataTable();
            // The user lookup query is built from resource fragments; single quotes in the firm
            // number are doubled, and the mobile number is already known to be digits only.
            Errorlog = StringResources.ReadString(192709);
            Errorlog = Errorlog + StringResources.ReadString(192979);
            Errorlog = Errorlog + StringResources.ReadString(113368);
            Errorlog = Errorlog + StringResources.ReadString(193291);
            Errorlog = Errorlog + StringResources.ReadString(193330);
            Errorlog = Errorlog + StringResources.ReadString(193449);
            Errorlog = Errorlog + StringResources.ReadString(113425);
            Errorlog = Errorlog + StringResources.ReadString(113478);
            Errorlog = Errorlog + StringResources.ReadString(113612);
            Errorlog = Errorlog + StringResources.ReadString(114696);
            Errorlog = Errorlog + StringResources.ReadString(193560);
            Errorlog = Errorlog + StringResources.ReadString(115559) + (tcFirmnumber ?? "").Replace("'", "''") + StringResources.ReadString(8240);
            Errorlog = Errorlog + StringResources.ReadString(193696) + tcMobileno.Trim() + StringResources.ReadString(193783);
            Errorlog = Errorlog + StringResources.ReadString(193804);
            // Initconnection must succeed before oConn is queried, and success is read from the
            // first two characters, so its result must be at least two characters long.
            lcErrorMsg = Initconnection(tcFirmnumber, tcFinancialYear, tcBranchId, tcDataString);
            if (lcErrorMsg.Substring(0, 2) != "OK".Trim())
            {
                WriteMessageLog("error--" + MethodBase.GetCurrentMethod().Name + "-" + lcErrorMsg, false);
                // The caller gets only the method name, while the full connection message goes to
                // the log.
                lcErrorMsg = "##ERR:#@" + MethodBase.GetCurrentMethod().Name;
                return lcErrorMsg;
            }
            ldt = oConn.Ld_Datatable(Errorlog);

            // The number counts as registered only when a row comes back and the column named by
            // resource 115946 is not blank in the first row.
            if (!(ldt != null && ldt.Rows.Count != 0 && !string.IsNullOrWhiteSpace(Convert.ToString(ldt.Rows[0][StringResources.ReadString(115946)]))))
            {
                Kill(oConn);
                return "##ERR:#@User Is Not Registered";
            }
            else
            {
                // A RetryCount of 2 or more blocks the account; the message is joined to the
                // number without spaces.
                if (Convert.ToInt32(ldt.Rows[0]["RetryCount"]) > 1)
                {
                    Kill(oConn);
                    return "##ERR:#@Account for" + tcMobileno + "is blocked";
                }

                else if (Convert.ToInt32(ldt.Rows[0]["LoginStatus"]) == 3)
                {
                    // A LoginStatus of exactly 3 stops the request with a resource message before
                    // any OTP is drawn.
                    Kill(oConn);
                    return StringResources.ReadString(194081);
                }


                else
                {
                    // Throttling applies only when LastAttempt holds a value. With rtstr "60", an
                    // attempt 45 seconds ago gives 45 < 60 and is refused. Convert.ToInt64 rounds
                    // the seconds, so 59.6 becomes 60 and passes.
                    if (!(string.IsNullOrWhiteSpace(ldt.Rows[0]["LastAttempt"].ToString())))
                    {
                        Double elapsedSpan = (DateTime.Now - ldt.Rows[0].Field<DateTime>("LastAttempt")).TotalSeconds;
                        if ((Convert.ToInt64(elapsedSpan)) < (Convert.ToInt32(rtstr)))
                        {
                            Kill(oConn);
                            return StringResources.ReadString(194225);
                        }

                    }
                    // Four bytes from a cryptographic random generator are the source of the OTP.
                    byte[] lbRandom = new byte[4];
                    using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                    {
                        rng.GetBytes(lbRandom);
                    }

                    // The unsigned value modulo 999999 plus 1 falls in 1..999999 and is not
                    // zero-padded. For example, 1000000 gives 1000000 % 999999 = 1, plus 1, so the
                    // OTP is "2".
                    string lcOTploginPass = Convert.ToString(BitConverter.ToUInt32(lbRandom, 0) % 999999 + 1);
                    string ldevice = Convert.ToString(ldt.Rows[0]["DeviceId"]);
                    string lcFirmNum = Convert.ToString(ldt.Rows[0][StringResources.ReadString(115946)]);
                    string lcOTPInfo = Convert.ToString(ldt.Rows[0]["crOtp"]);


                    // A failed first send is only logged; the flow continues so that the second
                    // send can still deliver the OTP.
                    Errorlog = SendMessage("verifyMobileAndDeviceCombination", tcFirmnumber, ldevice, lcOTPInfo, lcOTploginPass, lcFirmNum, StringResources.ReadString(34281), "", "");
                    cStatus = Errorlog.Substring(0, 2);
                    if (cStatus != "OK".Trim())
                    {
                        WriteMessageLog(Errorlog, false);
                    }

                    // An empty crOtp value is logged only, and the text is overwritten by the next
                    // SendMessage result.
                    if (lcOTPInfo == "")
                    {
                        Errorlog = "##ERR:#@IMEI is not created for mobile no: ";
                        WriteMessageLog(Errorlog, false);
                    }
                    Errorlog = SendMessage("insertOtpCommentLogin", tcFirmnumber, ldevice, lcOTPInfo, lcOTploginPass, lcFirmNum, StringResources.ReadString(34281), "", "");
                    cokstatus = Errorlog.Substring(0, 2);
                    if (cokstatus != "OK".Trim())
                    {
                        WriteMessageLog(Errorlog, false);
                    }
                    // Both sends OK gives "OK2", only the second OK gives "OK4", and only the
                    // first OK gives "OK3". When neither is OK, the second result's first two
                    // characters are followed by resource 194343.
                    if ((cStatus == "OK".Trim()) && (cokstatus == "OK".Trim()))
                    {
                        Errorlog = cStatus + "2";
                    }
                    else
                    {
                        if ((cStatus != "OK".Trim()) && (cokstatus == "OK".Trim()))
                        {
                            Errorlog = cokstatus + "4";
                        }

                        else
                        {
                            if ((cStatus == "OK".Trim()) && (cokstatus != "OK".Trim()))
                            {
                                Errorlog = cStatus + "3";
                            }
                            else if ((cStatus != "OK".Trim()) && (cokstatus != "OK".Trim()))
                            {
                                Errorlog = cokstatus + StringResources.ReadString(194343);
                            }
                        }
                    }

                    // The OTP is saved when at least one send succeeded, and the save result then
                    // replaces the combined code in Errorlog.
                    if ((cStatus == "OK".Trim()) || (cokstatus == "OK".Trim()))
                    {
                        Errorlog = SaveotpinMobiletable(ldevice, StringResources.ReadString(8086), lcOTploginPass, lcOTploginPass);
                    }

                    // The connection is released before the device id is encoded, because nothing
                    // after this point needs the database.
                    Kill(oConn);
                    ldevice = Encodethestring(ldevice.Trim(), true);
                    // The encoded device id is appended after resource separator 4910 only when
                    // the final result starts with "OK".
                    return Errorlog + (Errorlog.Substring(0, 2) == "OK" ? StringResources.ReadString(4910) + ldevice : "");
                }
            }
        }

        /// <summary>
        /// Insert JSON String in DataTable
        /// </summary>
        /// <param name="jsonString"></param>
        public DataTable JsonStringToDataTable(string jsonString)
        {
            // Columns come only from the first object's property names; later objects fill rows by
            // name, and each value is cast to string. An empty array yields a table with no
            // columns and no rows, and a non-object element fails the JObject cast in the loop.
            DataTable dt = new DataTable();
            // A JSON parser reads values that hold commas, brackets or braces whole.
            JArray jsonStringArray = JArray.Parse(jsonString);
            List<string> ColumnsName = new List<string>();
            foreach (JObject jSA in jsonStringArray)
            {
                foreach (JProperty ColumnsNameData in jSA.Properties())
                {
                    try
                    {
                        string ColumnsNameString = ColumnsNameData.Name;
                        if (!ColumnsName.Contains(ColumnsNameString))
                        {
                            ColumnsName.Add(ColumnsNameString);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("Error Parsing Column Name : {0}", ColumnsNameData));
                    }
                }
                // Stopping after the first object fixes the column set, so properties that appear
                // only in later objects have no column.
                break;
            }
            foreach (string AddColumnName in ColumnsName)
            {
                dt.Columns.Add(AddColumnName.Trim());
            }

            foreach (JObject jSA in jsonStringArray)
            {
                DataRow nr = dt.NewRow();
                foreach (JProperty rowData in jSA.Properties())
                {
                    try
                    {
                        string RowColumns = rowData.Name;
                        string RowDataString = (string)rowData.Value;
                        // The name is trimmed the same way as the column names so that lookups
                        // match. A missing column, or a nested object or array that cannot be cast
                        // to string, throws here and that property is skipped.
                        nr[RowColumns.Trim()] = RowDataString;
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }
                // The row is added even when every property in it was skipped, leaving its columns
                // empty.
                dt.Rows.Add(nr);
            }
            return dt;
        }



        /// <summary>
        /// A plain holder for a key and a value, both of them strings.
        /// </summary>
        public class modKeyValue
        {
            private string keyText;
            private string valueText;

            public string Key
            {
                get { return keyText; }
                set { keyText = value; }
            }

            public string Value
            {
                get { return valueText; }
                set { valueText = value; }
            }
        }

        /// <summary>
        /// To get state and countries
        /// </summary>
        /// <param name="lodt"></param>
        /// <param name="ldDataTable"></param>
        /// <returns></returns>
        public string getKrastateandcountry(DataTable lodt, out DataTable ldDataTable)
        {
            // Credentials come from the lcLDUserName, lcLDPassword and lcLDDataString fields, and
            // the built UserObject is also stored in objUser and LdUser for other members.
            string lcErrorMsg = "OK";
            string lcDbQry = string.Empty;
            ldDataTable = new DataTable();
            objUser = new UserObject();
            objUser.UserName = lcLDUserName;
            objUser.Password = lcLDPassword;
            objUser.ConnectTo = lcLDDataString;
            ConnectDatabase objdb = new ConnectDatabase(objUser);
            LdUser = objUser;
            try
            {
                lcDbQry = StringResources.ReadString(194551);
                lcDbQry = lcDbQry + StringResources.ReadString(194823);
                lcDbQry = lcDbQry + StringResources.ReadString(195117);
                // Four values from the first row of lodt, with their single quotes doubled, are
                // placed between resource fragments. An lodt with no rows throws here and ends in
                // the catch.
                lcDbQry = lcDbQry + StringResources.ReadString(195395) + Convert.ToString(lodt.Rows[0][StringResources.ReadString(195466)]).Replace("'", "''") + StringResources.ReadString(8240);
                lcDbQry = lcDbQry + StringResources.ReadString(195493) + Convert.ToString(lodt.Rows[0][StringResources.ReadString(195566)]).Replace("'", "''") + StringResources.ReadString(8240);
                lcDbQry = lcDbQry + StringResources.ReadString(195593) + Convert.ToString(lodt.Rows[0][StringResources.ReadString(195672)]).Replace("'", "''") + StringResources.ReadString(8240);
                lcDbQry = lcDbQry + StringResources.ReadString(195697) + Convert.ToString(lodt.Rows[0][StringResources.ReadString(195780)]).Replace("'", "''") + StringResources.ReadString(8240);

                // When the connection fails, no query runs and the method still returns "OK" with
                // the empty table.
                if (objdb.ConnectToDatabase())
                {
                    ldDataTable = objdb.GetData(lcDbQry);
                }

            }
            catch (Exception ex)
            {
                // The error text carries the exception message and stack trace, and the log entry
                // also records the query built so far.
                lcErrorMsg = "##ERR:#@Error in <$$> : " + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString();

                WriteMessageLog(lcErrorMsg + System.Environment.NewLine + "QUERY: " + lcDbQry, false);
            }
            objdb = null;
            return lcErrorMsg;
        }


        /// <summary>
        /// Returns the input, its URL-encoded form and the decoded result. For example, "a b&amp;c"
        /// becomes "a+b%26c" and then decodes back to "a b&amp;c".
        /// </summary>
        public string test(string c1)
        {
            string encoded = c1;
            string decoded = HttpUtility.UrlEncode(encoded);
           string  stringdecoded = HttpUtility.UrlDecode(decoded);
            return encoded + " " + decoded + StringResources.ReadString(4910) + stringdecoded;


        }


        /// <summary>
        /// Error Check special Characters
        /// </summary>
        /// <param name="lcValue">Check Error Character String</param>
        /// <param name="lcOption">Options</param>
        /// <returns>Error Character String</returns>
        public string checkspecialchar(string lcValue, string lcOption = "")
        {
            // Returns each listed character found in lcValue, in array order. For example,
            // "john.doe@x" yields "@." because '@' comes before '.' in the array.
            char[] charArr = { ' ', '@', '-', '_','.' };
            string oValue = string.Empty;
            // Both options narrow the check to the space character alone.
            if ((lcOption == "CHKSPCEMAIL") || (lcOption == "CHKONLYSPCE"))
                charArr = new char[] { ' ' };

            for (int i = 0; i < charArr.Length; i++)
            {
                if (lcValue.Contains(charArr[i]))
                    oValue = oValue + charArr[i];

            }
            return oValue;
        }

        /// <summary>
        /// The MailAddress constructor serves as the parser, and any exception it throws, including
        /// for null or empty text, counts as invalid.
        /// </summary>
        public bool IsValid(string lcEmail)
        {
            try
            {
                MailAddress m = new MailAddress(lcEmail);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }






        public string PswprotectedPDF()

        {
            // The source PDF named by the resource string is opened with the owner password bytes,
            // in ASCII, given to the reader.
            string sOut = StringResources.ReadString(195912);
           string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Upload", "sample.pdf");

            string modf=("<PDF_PASSWORD>");

            try
            {
                PdfReader reader = new PdfReader(sOut, new ASCIIEncoding().GetBytes(modf));

                using (MemoryStream outputStream = new MemoryStream())
                {
                    PdfStamper stamper = new PdfStamper(reader, outputStream);

                    // The stamper applies 40-bit standard encryption with empty user and owner
                    // passwords and a permissions value of 0.
                    stamper.SetEncryption(PdfWriter.STANDARD_ENCRYPTION_40, string.Empty, string.Empty, 0);

                    // Closing the stamper writes the finished document into the stream, and
                    // ToArray still works on a MemoryStream that has been closed.
                    stamper.Close();
                    reader.Close();
                    // The output overwrites Upload/sample.pdf under the application base
                    // directory.
                    File.WriteAllBytes(path, outputStream.ToArray());
                }
            }
            catch (Exception x)
            {
                // Errors are only printed to the console, and the method returns "OK" either way.
                Console.WriteLine(x.Message);

            }
            return "OK";


        }

        private static bool IsIgnorableAttribute(XAttribute attribute)
        {
            // True when the attribute's local name matches one resource string or its value
            // matches another.
            return attribute.Name.LocalName == StringResources.ReadString(51097) || attribute.Value == StringResources.ReadString(196029);
        }

        private static string GetBaseFileName(string filePath)
        {
            // Returns the last path segment, so "a/b/c.txt" gives "c.txt"; the other two helpers
            // below return the same thing.
            return Path.GetFileName(filePath);
        }

        private static string GetFileNameOnly(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        private static string GetLeafFileName(string filePath)
        {
            return Path.GetFileName(filePath);
        }

        private static string MaskMatch(Match match)
        {
            // Fits the Regex MatchEvaluator shape and replaces a match with the same number of
            // asterisks, so "1234" becomes "****".
            return new string('*', match.Length);
        }

        private partial class CryptoHelper
        {
            private const string PrimaryIdentifier = "<PRIMARY_IDENTIFIER>";
            private const string SecondaryIdentifier = "<SECONDARY_IDENTIFIER>";

            // ***************
            //Method to encrypt a plain text. Sensitive information to be encrypted.
            // ***************
            public static string EncryptString<TAlgorithm>(string plainText) where TAlgorithm : SymmetricAlgorithm, new()
            {
                // Null, empty or whitespace-only text is returned unchanged and is not encrypted.
                if (string.IsNullOrWhiteSpace(plainText))
                {
                    return plainText;
                }

                // The key and IV come from PBKDF2 over two resource strings, so they depend only
                // on those values. A decryptor must derive the key bytes first and the IV bytes
                // second from the same derivation.
                DeriveBytes deriveBytes = new Rfc2898DeriveBytes(StringResources.ReadString(1783), Encoding.Unicode.GetBytes(StringResources.ReadString(1856)));
                SymmetricAlgorithm algorithm = new TAlgorithm();
                // Sizes are in bits, and shifting right by 3 turns them into bytes; for example, a
                // 256-bit key gives 32 bytes and a 128-bit block gives a 16-byte IV.
                byte[] key = deriveBytes.GetBytes(algorithm.KeySize >> 3);
                byte[] iv = deriveBytes.GetBytes(algorithm.BlockSize >> 3);
                ICryptoTransform transform = algorithm.CreateEncryptor(key, iv);

                using (MemoryStream buffer = new MemoryStream())
                {
                    using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Write))
                    {
                        // The text is written as UTF-16. Disposing the writer closes the
                        // CryptoStream, which writes the final padded block before the buffer is
                        // read.
                        using (StreamWriter writer = new StreamWriter(stream, Encoding.Unicode))
                        {
                            writer.Write(plainText);
                        }
                    }
                    return Convert.ToBase64String(buffer.ToArray());
                }
            }
        }
    }
}
