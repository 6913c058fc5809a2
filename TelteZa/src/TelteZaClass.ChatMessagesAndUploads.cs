/*
 * Reads and writes a client's chat or complaint messages in an Oracle database reached over
 * database links, and keeps message images as files in the Upload\Image folder under the
 * application base directory. getChatDetails checks access with OptionHistory and runs one of two
 * queries for the client. It writes any BLOB1 images out to files, then returns the rows as JSON.
 * UploadData and ConvertBase64toFile decode base64 into a file whose path GetImageUploadFilePath
 * keeps inside that folder. SendChatMessage checks access, may save an attachment, opens the
 * connection and inserts a parameterised row. Results are prefixed "10:" on success and "0:" on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using Oracle.ManagedDataAccess.Client;
using System.IO;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string getChatDetails(string tcClientcode, long nTokenNumber, string ReportType, string lcFirmnumber,
                                    string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            DataTable dtChatDetails = new DataTable();
            string lcSql = string.Empty;
            string lcCompType = string.Empty;
            // The decoded client code is used both for the access check and in every query below.
            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
                string lcResult = OptionHistory(lcFirmnumber, tcClientcode, "", "", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
                // If lcResult is shorter than two characters, Substring throws, and the catch
                // block turns that into a "0:" result.
                if (lcResult.Substring(0, 2) == "0:")
                {
                    WriteMessageLog(lcResult, false);
                    // Only failures whose text contains "Cannot access" are passed back unchanged.
                    // Every other failure becomes the fixed text "Unable to fetch the data", which
                    // has no "0:" prefix.
                    lcResult = lcResult.Contains("Cannot access") ? lcResult : "Unable to fetch the data";
                    Kill(oConn);
                    return lcResult;
                }
                else
                {
                    // Single quotes are doubled so the code stays inside the SQL literal; for
                    // example O'NEIL becomes O''NEIL.
                    string lcClientcode = (tcClientcode ?? string.Empty).Replace("'", "''");
                    if (ReportType == "CDSL")
                    {
                        // The CDSL branch reads only the receipt table, with no token filter and
                        // no BLOB1 column. When C4 is null, NVL falls back to the group's MAX(C7).
                        lcSql = "SELECT NVL(C4, MAX(C7)) COMPLAINT_ID, C5 CLIENT_ID, C14 COMP_NO, C26 SET_ID, C13 SHARE_TYPE, C16 QUANTITY, C17 PRICE, TC" +
                                " FROM SMS.ECAS_BOX_RECEIPT2@" + CheckSchemaName(lcFirmnumber) + ".WORLD WHERE C5 = '" + lcClientcode + "' GROUP BY C5, C14, " +
                                " C26, C13, C16, C17, C4, TC ORDER BY TC DESC ";
                    }
                    else
                    {
                        // Both halves select the same six columns, so UNION ALL lines them up.
                        // ORDER BY TC sorts the combined rows newest first. nTokenNumber is a
                        // long, so concatenating it inserts only digits.
                        lcSql = "SELECT C4 COMPLAINT_ID, C5 CLIENT_ID, C14 COMP_NO, C26 SET_ID, BLOB1, TC FROM SMS.ECAS_BOX_MASTER@" + CheckSchemaName(lcFirmnumber) +
                                ".WORLD WHERE C5 = '" + lcClientcode + "'" + " AND (C26 = " + nTokenNumber + " OR C14 = " + nTokenNumber + ")" +
                                " UNION ALL SELECT C4 COMPLAINT_ID, C5 CLIENT_ID, C14 COMP_NO, C26 SET_ID, BLOB1, TC FROM SMS.ECAS_BOX_RECEIPT2@" + CheckSchemaName(lcFirmnumber) +
                                ".WORLD WHERE C5 = '" + lcClientcode + "'" + " AND (C26 = " + nTokenNumber + " OR C14 = " + nTokenNumber + ")" +
                                " ORDER BY TC DESC";
                    }
                    dtChatDetails = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcSql);
                }
                // Only the non-CDSL query returns BLOB1, so image extraction and column removal
                // happen only here.
                if (ReportType != "CDSL")
                {
                    // FolderCreater creates the folder when it is missing, so the FileStream below
                    // has a directory to write into.
                    string lcPath = FolderCreater(AppDomain.CurrentDomain.BaseDirectory + "Upload\\Image");
                    string lcFile = string.Empty;
                    foreach (DataRow item in dtChatDetails.Rows)
                    {
                        // Rows with a blank complaint id are skipped because that id becomes the
                        // file name.
                        if (!string.IsNullOrWhiteSpace(Convert.ToString(item["COMPLAINT_ID"])))
                        {
                            byte[] image = item["BLOB1"] as byte[];
                            if (image != null && image.Length > 0)
                            {
                                // The file is named by the complaint id alone, with no extension,
                                // and this path is not passed through GetImageUploadFilePath.
                                lcFile = lcPath + @"\" + Convert.ToString(item["COMPLAINT_ID"]);
                                FileStream fs = new FileStream(lcFile,
                                FileMode.OpenOrCreate, FileAccess.ReadWrite);
                                fs.Write(image, 0, image.Length);
                                fs.Close();
                                fs = null;
                            }
                        }
                    }
                    // The raw bytes are removed before serialisation, so the JSON carries only
                    // scalar columns and the images reach the client as files.
                    if (dtChatDetails.Columns.Contains("BLOB1"))
                        dtChatDetails.Columns.Remove("BLOB1");
                    dtChatDetails.AcceptChanges();
                }

                return "10:" + DataTableToJSONWithJSONNet(dtChatDetails, null);
            }
            catch (Exception ex)
            {
                Kill(oConn);
                WriteMessageLog(ex.Message + "|" + ex.StackTrace, false);
                return "0:" + ex.Message;
            }
            finally
            {
                Kill(oConn);
            }
        }
        /// <summary>
        /// Resolves the name against the upload folder and rejects any result outside it. For
        /// example, "..\x.png" resolves to Upload\x.png, which lacks the base prefix, so an
        /// ArgumentException is thrown. Because lcBase ends in a backslash, a sibling folder such
        /// as Upload\ImageX also fails the check.
        /// </summary>
        private static string GetImageUploadFilePath(string lcFileName)
        {
            string lcBase = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "Upload\\Image\\");
            string lcFull = Path.GetFullPath(Path.Combine(lcBase, lcFileName));
            if (!lcFull.StartsWith(lcBase, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid file name", "lcFileName");
            return lcFull;
        }
        /// <summary>
        /// Returns the path it was given, so the caller can create the folder and use the path in
        /// one expression. CreateDirectory also creates any missing parent folders.
        /// </summary>
        public string FolderCreater(string fileFolderPath)
        {
            if (!Directory.Exists(fileFolderPath))
            {
                DirectoryInfo newDirectory = Directory.CreateDirectory(fileFolderPath);
            }
            return fileFolderPath;
        }

        /// <summary>
        /// Invalid base64, a rejected file name or a write failure is logged and returned as "0:"
        /// with the exception message. An existing file with the same name is replaced.
        /// </summary>
        public string UploadData(string lcBase64, string lcFileName)
        {
            string lcResult = "10:";
            try
            {
                byte[] bytes = Convert.FromBase64String(lcBase64);
                File.WriteAllBytes(GetImageUploadFilePath(lcFileName), bytes);
            }
            catch (Exception ex)
            {
                WriteMessageLog(ex.Message + "|" + ex.StackTrace, false);
                return "0:" + ex.Message;
            }
            return lcResult;
        }
        /// <summary>
        /// Behaves like UploadData; the only difference is that the log entry is prefixed with this
        /// method's name.
        /// </summary>
        public string ConvertBase64toFile(string lcBase64, string lcFileName)
        {
            string lcResult = "10:";
            try
            {
                byte[] bytes = Convert.FromBase64String(lcBase64);
                File.WriteAllBytes(GetImageUploadFilePath(lcFileName), bytes);
            }
            catch (Exception e)
            {
                WriteMessageLog("Exception :" + System.Reflection.MethodBase.GetCurrentMethod().Name + e.Message + "|" + e.StackTrace, false);
                return "0:" + e.Message;
            }
            return lcResult;
        }
        #region Sending Message
        /// <summary>
        /// Returns "10:" on success. Unlike getChatDetails, any exception is logged and rethrown as
        /// a generic exception that names only the method, so the original message never reaches
        /// the caller.
        /// </summary>
        public string SendChatMessage(string tcClientcode, string lcFirmnumber, long ntokennumber, string cmobile, string nimeinumber,
                                         string csendermessage, string AttachmentUrl, string lcBase64, string CalledBy, string lcFinancialYear,
                                            string lcBranchId, string lcDataString)
        {
            DataTable dtChatDetail = new DataTable();
            string lcSql = "10:";
            string lcReturn = "";
            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
                byte[] image = null;
                string lcResult = OptionHistory(lcFirmnumber, tcClientcode, "", "", "", "", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcResult.Substring(0, 2) == "0:")
                {
                    WriteMessageLog(lcResult, false);
                    lcResult = lcResult.Contains("Cannot access") ? lcResult : "Unable to fetch the data";
                    Kill(oConn);
                    return lcResult;
                }
                else
                {
                    string tokenno = string.Empty;
                    // Checks whether this day-wise token already exists. tokenno is filled only
                    // when no row is found; otherwise it stays an empty string and is bound that
                    // way to C13.
                    string lcConcat = "SELECT DAY_WISE_TOKEN_NO FROM cmot.COMPLAINT_MASTER@" + CheckSchemaName(lcFirmnumber) + ".world WHERE DAY_WISE_TOKEN_NO = " + ntokennumber;
                    dtChatDetail = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcConcat);
                    if (dtChatDetail == null || dtChatDetail.Rows.Count == 0)
                    {
                        tokenno = Convert.ToString(ntokennumber);
                    }

                    string url = string.Empty;
                    // An attachment is saved only when both the base64 data and AttachmentUrl are
                    // present. AttachmentUrl serves as the file name and is stored in
                    // IMAGE_UPLOAD; otherwise image stays null and url stays empty.
                    if ((!string.IsNullOrWhiteSpace(lcBase64)) && (!string.IsNullOrWhiteSpace(AttachmentUrl)))
                    {
                        url = AttachmentUrl;
                        image = Convert.FromBase64String(lcBase64);
                        File.WriteAllBytes(GetImageUploadFilePath(AttachmentUrl), image);
                    }

                    // Initconnection opens oConn, which the OracleCommand below runs on. A failure
                    // here is logged and thrown into the catch block.
                    lcReturn = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                    if (lcReturn.Substring(0, 2) == "0:")
                    {
                        WriteMessageLog(MethodBase.GetCurrentMethod().Name + "|" + lcReturn, false);
                        throw new Exception("Error in :" + MethodBase.GetCurrentMethod().Name);
                    }

                    // "APP_CLIENT" sets the entry source to 'Mobile' and any other caller gets
                    // 'AC'. The value is written into the SQL as a literal rather than bound.
                    string lcConcat1 = (CalledBy == "APP_CLIENT") ? "'Mobile'," : "'AC',";
                    lcConcat = "INSERT INTO cmot.COMPLAINT_MASTER(ON_DATE,ENTRY_SOURCE,C11,CLIENT_ID,C13,MOBILE,COMP_NO_NIME_FORMAT," +
                                                "DAY_WISE_TOKEN_NO,COMPLAINT_ID,COMPLAINT_BRIEF,IMAGE_UPLOAD_IMG,IMAGE_UPLOAD) " +
                                            "VALUES  (SYSDATE," + lcConcat1 +
                                                    ":FIRM,:CLIENT,:TOKEN,:MOBILE,:NIME,:DAYTOKEN,COMPLAINT_IDS.NEXTVAL,:MSG,:IMG,:URL)";

                    OracleCommand oraCmd = new OracleCommand(lcConcat, oConn.gcConn);
                    // Binding by name matches each :NAME placeholder to its parameter regardless
                    // of the order they are added.
                    oraCmd.BindByName = true;
                    oraCmd.Parameters.Add(new OracleParameter("FIRM", lcFirmnumber ?? (object)DBNull.Value));
                    oraCmd.Parameters.Add(new OracleParameter("CLIENT", tcClientcode ?? (object)DBNull.Value));
                    oraCmd.Parameters.Add(new OracleParameter("TOKEN", tokenno ?? (object)DBNull.Value));
                    oraCmd.Parameters.Add(new OracleParameter("MOBILE", cmobile ?? (object)DBNull.Value));
                    oraCmd.Parameters.Add(new OracleParameter("NIME", nimeinumber ?? (object)DBNull.Value));
                    // The numeric token goes into DAY_WISE_TOKEN_NO, while the string tokenno from
                    // the lookup above goes into C13.
                    oraCmd.Parameters.Add(new OracleParameter("DAYTOKEN", ntokennumber));
                    oraCmd.Parameters.Add(new OracleParameter("MSG", csendermessage ?? (object)DBNull.Value));
                    OracleParameter oraClobParameter = new OracleParameter();
                    // The image is typed as a BLOB so the raw attachment bytes are stored in
                    // IMAGE_UPLOAD_IMG. image is null when no attachment was given.
                    oraClobParameter.OracleDbType = OracleDbType.Blob;
                    oraClobParameter.ParameterName = "IMG";
                    oraClobParameter.Value = image;
                    oraCmd.Parameters.Add(oraClobParameter);
                    oraCmd.Parameters.Add(new OracleParameter("URL", url ?? (object)DBNull.Value));
                    // Execute the command
                    int n = oraCmd.ExecuteNonQuery();
                }

                // lcSql is never reassigned after its "10:" start, so it serves only as the
                // success result.
                return lcSql;
            }
            catch (Exception ex)
            {
                Kill(oConn);
                WriteMessageLog(MethodBase.GetCurrentMethod().Name + "|" + ex.Message + "|" + ex.StackTrace, false);
                throw new Exception("Error in :" + MethodBase.GetCurrentMethod().Name);
            }
            finally
            {
                Kill(oConn);
            }
        }
        #endregion
    }
}
