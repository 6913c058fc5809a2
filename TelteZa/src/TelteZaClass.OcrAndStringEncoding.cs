/*
 * Runs OCR on an uploaded identity or cheque image, and provides reversible string encoding and
 * email masking. GetOCRResult maps the requested document kind to an OCR document type and
 * resolves the file through GetOCRImagePath, which keeps it inside the configured upload folder.
 * It then reads the account id, key and URL rows of the "FTOCRTasks" configuration and sends the
 * image as Base64 to the OCR client. Encodethestring and Decodethestring are a pair: both return
 * their input unchanged unless the cEncoding app setting is "Y", and both choose between
 * TestEncryption and plain UTF-8 Base64 by the same flag.
 */
using System;
using System.Web;
using System.Data;
using System.Configuration;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System.IO;

using System.Security.Principal;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Model;
using Ionic.Zip;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using ldNSDLDLL;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Linq;
using System.Data.SqlTypes;


namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string GetOCRResult(string cFormCode, string cImageFileName, string cImageFor)
        {
            MyKRA.clsIdfyOcr loClsIdfyOcr = new MyKRA.clsIdfyOcr();
            string lcOCRResult = string.Empty;
            string lcAccountId = string.Empty;
            string lcTasks = string.Empty;
            string lcSecretKey = string.Empty;
            string lcUrl = string.Empty;
            // Pan_Card is the default, so any unmatched cImageFor, including null, keeps it; the
            // first three compares are case-sensitive, the last two ignore case.
            MyKRA.OcrDocumentType loOcrDocumentType = MyKRA.OcrDocumentType.Pan_Card;
            if (cImageFor == "Aadhar_Card")
            {
                loOcrDocumentType = MyKRA.OcrDocumentType.Aadhar_Card;
            }
            else if (cImageFor == "Driving_License")
            {
                loOcrDocumentType = MyKRA.OcrDocumentType.Driving_License;
            }
            else if (cImageFor == "Cheque_With_Signature")
            {
                loOcrDocumentType = MyKRA.OcrDocumentType.Cheque_With_Signature;
            }
            else if (cImageFor != null && cImageFor.ToUpper() == "Passport".ToUpper())
            {
                loOcrDocumentType = MyKRA.OcrDocumentType.Passport;
            }
            else if (cImageFor != null && cImageFor.ToUpper() == "Voter_ID".ToUpper())
            {
                loOcrDocumentType = MyKRA.OcrDocumentType.Voter_ID;
            }

            // A null path means either no file name or a name resolving outside the upload folder,
            // and both end in "Image Not Found."
            string lcImagePath = GetOCRImagePath(cImageFileName);
            if (lcImagePath != null && System.IO.File.Exists(lcImagePath))
            {
                DataTable odt1 = new DataTable();
                lcTasks = getWebConfigColl("FTOCRTasks", false, out odt1, "Task", "");

                // The first two characters "-1" of the returned string are taken as success, and
                // Substring throws if it is shorter than two characters; a successful fetch with
                // zero rows throws nothing and the method returns an empty string.
                if (lcTasks.Substring(0, 2) == "-1" && odt1 != null)
                {
                    if (odt1.Rows.Count > 0)
                    {
                        // If a Configuration value repeats, the last row wins; FTKey and FTURL are
                        // stored AES-encrypted and decrypted here, while FTAccountId is used as
                        // stored.
                        foreach (DataRow dr in odt1.Rows)
                        {
                            if (Convert.ToString(dr["Configuration"]) == "FTAccountId")
                            {
                                lcAccountId = dr["ParameterValue"] != null ? Convert.ToString(dr["ParameterValue"]) : "";
                            }
                            else if (Convert.ToString(dr["Configuration"]) == "FTKey")
                            {
                                lcSecretKey = dr["ParameterValue"] != null ? CryptoHelper.Decrypt<AesManaged>(Convert.ToString(dr["ParameterValue"])) : "";
                            }
                            else if (Convert.ToString(dr["Configuration"]) == "FTURL")
                            {
                                lcUrl = dr["ParameterValue"] != null ? CryptoHelper.Decrypt<AesManaged>(Convert.ToString(dr["ParameterValue"])) : "";
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(lcAccountId) && !string.IsNullOrWhiteSpace(lcSecretKey) && !string.IsNullOrWhiteSpace(lcUrl))
                        {
                            // The whole file is read into memory and sent to the OCR client as one
                            // Base64 string.
                            Byte[] bt1 = System.IO.File.ReadAllBytes(lcImagePath);
                            string DocSrc1 = Convert.ToBase64String(bt1);
                            lcOCRResult = loClsIdfyOcr.GetOcrDetails(loOcrDocumentType, lcUrl, lcAccountId, lcSecretKey, DocSrc1);
                        }
                        else
                        {
                            throw new Exception("Missing API Configuration....");
                        }
                    }
                }
                else
                {
                    throw new Exception("Error:- Failed To Fetch API Configuration...");
                }
            }
            else
            {
                throw new Exception("Image Not Found.");
            }
            return lcOCRResult;
        }

        private static string GetOCRImagePath(string cImageFileName)
        {
            if (string.IsNullOrWhiteSpace(cImageFileName)) return null;
            // GetFullPath collapses ".." segments, so a name like "..\x.jpg" resolves above
            // lcBaseDir and fails the prefix check below.
            string lcBaseDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["cOCRUploadPath"]));
            string lcFullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(lcBaseDir, cImageFileName));
            // Ending the prefix with a separator keeps a sibling folder such as "uploads2" from
            // passing as base "uploads"; the compare ignores case.
            string lcPrefix = lcBaseDir.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return lcFullPath.StartsWith(lcPrefix, StringComparison.OrdinalIgnoreCase) ? lcFullPath : null;
        }

        /// <summary>
        /// Blank input is returned as is; with lbEncrypt false, "ab" becomes "YWI=".
        /// </summary>
        public string Encodethestring(string lcValue, bool lbEncrypt = true)
        {
            string lcOutput = lcValue;
            try
            {
                if (!string.IsNullOrWhiteSpace(lcValue) && ConfigurationManager.AppSettings["cEncoding"] == "Y")
                {
                    if (lbEncrypt)
                    {
                        TestEncryption obj = new TestEncryption();
                        lcOutput = obj.EncryptString(lcValue);
                    }
                    else
                    {
                        Byte[] lcOutput1 = System.Text.Encoding.UTF8.GetBytes(lcValue);
                        lcOutput = System.Convert.ToBase64String(lcOutput1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are recognized only by message text: the two format messages make the
                // input come back unchanged, and any other error is rethrown as a plain Exception
                // keeping only the message.
                if (ex.Message.Contains("Input string was not in a correct format") || ex.Message.Contains("Invalid length for a Base-64 char array or string"))
                {
                    lcOutput = lcValue;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            return lcOutput;
        }
        /// <summary>
        /// Undoes Encodethestring when called with the same lbEncrypt value and the same cEncoding
        /// setting.
        /// </summary>
        public string Decodethestring(string lcValue, bool lbEncrypt = true)
        {
            string lcOutput = lcValue;
            try
            {
                if (ConfigurationManager.AppSettings["cEncoding"] == "Y" && !string.IsNullOrWhiteSpace(lcValue))
                {
                    if (lbEncrypt)
                    {
                        TestEncryption obj = new TestEncryption();
                        lcOutput = obj.DecryptString(lcValue);
                        // Only the text before the first '%' of the decrypted value is kept, so
                        // "abc%123" yields "abc".
                        string[] result = lcOutput.Split('%');
                        lcOutput = result[0];
                    }
                    else
                    {
                        // An input that is not valid Base64 goes to the catch below and comes back
                        // unchanged only if its error message matches one of the two texts there.
                        Byte[] lcOutput1 = System.Convert.FromBase64String(lcValue);
                        lcOutput = Encoding.UTF8.GetString(lcOutput1, 0, lcOutput1.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Input string was not in a correct format") || ex.Message.Contains("Invalid length for a Base-64 char array or string"))
                {
                    lcOutput = lcValue;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            return lcOutput;
        }
        public static string MaskEmail(string inputstring, int showdigitstart = 1, int showdigitend = 2)
        {
            if (string.IsNullOrWhiteSpace(inputstring)) return string.Empty;
            // Values below 1 are raised, the start count to 1 and the end count to 2.
            if (showdigitstart < 1) showdigitstart = 1;
            if (showdigitend < 1) showdigitend = 2;
            var pattern = @"(?i)(?<=[\w]{" + showdigitstart + @"})[\w-\._\+%]*(?=[\w]{" + showdigitend + @"}@)";
            // Each match is replaced by as many stars as it has characters, so the length is kept;
            // input with no '@' has no match and is returned unchanged.
            return Regex.Replace(inputstring, pattern, m => new string('*', m.Length));

        }
    }
}
