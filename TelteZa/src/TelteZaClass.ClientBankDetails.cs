/*
 * Gathers a client's bank and payment-request data from per-firm SQL tables and returns it as one
 * delimited string of JSON fragments, next to helpers that gzip a string and copy DataTables or
 * DataSets into all-string form. getClientBankDetails decodes the client code, opens a connection
 * through Initconnection, runs four queries with SqlLiteral-escaped values plus a payment-request
 * lookup through Clientlogin, and serialises each result with DataTableToJSONWithJSONNet. After
 * every step it reads the shared oConn.gcErrormessage, where a leading "NO" means success. A
 * failed step is logged and leaves its fragment empty, and oConn is passed to Kill before
 * returning.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using Microsoft.VisualBasic;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;
using static clientlevel.Thinclientlevel;
using Newtonsoft.Json;
using System.Globalization;
using System.Security.Cryptography;
using System.Configuration;
using System.Reflection;
using System.Data.SqlClient;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Gzips a string and returns the compressed bytes as a string with one character per byte.
        /// Each input character is narrowed to one byte by a cast, so the byte array has exactly
        /// value.Length entries. A null value throws on value.Length, and an empty string still
        /// yields a gzip header and footer.
        /// </summary>
        public static string CompressString(string value)
        {

            byte[] bytes = new byte[value.Length];

            int index = 0;

            foreach (char c in value.ToCharArray())
                bytes[index++] = (byte)c;

            MemoryStream ms = new MemoryStream();
            System.IO.Compression.GZipStream gs = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress);
            gs.Write(bytes, 0, bytes.Length);
            // Closing the GZipStream first flushes the last compressed block and the gzip footer
            // into ms. ToArray still works after that close has also closed ms.
            gs.Close();
            bytes = ms.ToArray();

            StringBuilder sb = new StringBuilder(bytes.Length);

            // Each byte becomes the char with the same code (0-255), so a caller can recover the
            // bytes by casting each char back to byte.
            foreach (byte b in bytes)
                sb.Append((char)b);

            ms.Close();
            gs.Dispose();
            ms.Dispose();
            return sb.ToString();
        } // public static string CompressString(string value) { ... }
        
        /// <summary>
        /// Returns a copy of dtValue with the same columns and rows, every column typed as string
        /// and DBNull cells replaced by empty strings. Clone copies only the schema, so the column
        /// types can be changed here, while the table holds no rows yet.
        /// </summary>
        DataTable CopyTableAsStrings(DataTable dtValue)
        {




            DataTable dt = dtValue.Clone();

            int cols = dt.Columns.Count;

            foreach (DataColumn cl in dt.Columns)
            {
                cl.DataType = typeof(string);
            }
            foreach (DataRow Row in dtValue.Rows)
            {
                DataRow rw = dt.NewRow();

                // Assigning ItemArray converts each value to fit the string columns; DBNull stays
                // DBNull until the loop below.
                rw.ItemArray = Row.ItemArray;

                for (int i = 0; i < cols; i++)
                {
                    // A cell is blanked when its value is DBNull or when the source column's
                    // ToString text (its name) is empty or whitespace. Example: values 5 and
                    // DBNull in columns ID and NOTE become "5" and "".
                    if (!(rw[i] != System.DBNull.Value && !string.IsNullOrWhiteSpace(dtValue.Columns[i].ToString()) && !string.IsNullOrEmpty(dtValue.Columns[i].ToString())))


                        rw[i] = string.Empty;

                }
                dt.Rows.Add(rw);
            }



            return dt;
        } // DataTable CopyTableAsStrings(DataTable dtValue) { ... }

        /// <summary>
        /// Applies the CopyTableAsStrings conversion to every table of dsValue and collects the
        /// copies in a new DataSet. Only tables are added, so relations between them are not
        /// carried over.
        /// </summary>
        DataSet CopyDataSetAsStrings(DataSet dsValue)
        {




            DataSet ds = new DataSet();
            foreach (DataTable DT in dsValue.Tables)
            {

                DataTable dt = DT.Clone();

                foreach (DataColumn cl in dt.Columns)
                {
                    cl.DataType = typeof(string);
                }

                int cols = dt.Columns.Count;
                foreach (DataRow Row in DT.Rows)
                {
                    DataRow rw = dt.NewRow();

                    rw.ItemArray = Row.ItemArray;

                    for (int i = 0; i < cols; i++)
                    {
                        if (!(rw[i] != System.DBNull.Value && !string.IsNullOrWhiteSpace(DT.Columns[i].ToString()) && !string.IsNullOrEmpty(DT.Columns[i].ToString())))


                            rw[i] = string.Empty;

                    }
                    dt.Rows.Add(rw);
                }
                ds.Tables.Add(dt);
            }


            return ds;
        } // DataSet CopyDataSetAsStrings(DataSet dsValue) { ... }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling every apostrophe, so AB'C
        /// becomes AB''C; null is returned unchanged.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the bank-details reply for one client from five JSON arrays. lcStartdate and
        /// lcEnddate are used only in the diagnostic string lcAll.
        /// </summary>
        public string getClientBankDetails(
            string lcFirmNumber,
            string lcFinancialYear,
            string lcBranchId,
            string lcClientcode,
            string lcLoginDate,
            string lcStartdate,
            string lcEnddate,
            string lcDataString)
        {
            Clientlogin loClientlogin = new Clientlogin();
            // Built before the client code is decoded, so the catch block logs the arguments as
            // received.
            string lcAll = ("" +
            lcFirmNumber + "" + Strings.Chr(141) +
            lcFinancialYear + "" + Strings.Chr(141) +
            lcBranchId + "" + Strings.Chr(141) +
            lcClientcode + "" + Strings.Chr(141) +
            lcLoginDate + "" + Strings.Chr(141) +
            lcStartdate + "" + Strings.Chr(141) +
            lcEnddate + "" + Strings.Chr(141) +
            lcDataString + "");

            String lcError = "";
            // A null lcClientcode throws here, before the try block, so the exception reaches the
            // caller and Kill is not called.
            lcClientcode = Decodethestring(lcClientcode.Trim(), true);

            String lcUserbankOuter = "";
            String lcClientbank = "";
            String lcUserbank = "";
            String lcCommandText = "";
            String lcAuthstatus = "";
            String lcAdhocpaymentdetails = "";
            int gnDebug = 0;


            DataTable dt = new DataTable();
            StringBuilder lcQry = new StringBuilder();
            try
            {

                try
                {
                    // A missing key gives 0 through Convert.ToInt16(null), and a value that fails
                    // to convert is caught and gives 0. Only 1 turns on the extra logging.
                    gnDebug = Convert.ToInt16(ConfigurationManager.AppSettings["gnDebug"]);
                }
                catch (Exception)
                {
                    gnDebug = 0;
                }

                CheckSchemaName(lcFirmNumber);
                lcError = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                // A status shorter than two characters throws in Substring and ends in the catch
                // block.
                if (lcError.Substring(0, 2) == "NO")
                {



                    // ACTIVE is '0' when SCWCODE is null or empty. Otherwise it sums weights over
                    // the client's active BA rows in ACCINFO, with CA=1, SB=2 and any other value
                    // 3; one CA plus one SB account gives 3. Table names are the firm number
                    // followed by the base name.
                    lcQry.Append(" SELECT SCWCODE, SCOCODE, SACCBANK, SACCBRAN, ");
                    lcQry.Append(" CASE WHEN ISNULL(SCWCODE,'')='' THEN '0' ELSE ");
                    lcQry.Append(" (SELECT SUM((CASE LTRIM(RTRIM(STRING)) WHEN 'CA' THEN 1 ");
                    lcQry.Append("                                     WHEN 'SB' THEN 2 ELSE 3 END)) ");
                    lcQry.Append(" FROM " + lcFirmNumber + "ACCINFO");
                    lcQry.Append(" WHERE CODE=CONVERT(VARCHAR(8),SCCUSTOMER.SCCUSTOMER) ");
                    lcQry.Append(" AND LTRIM(RTRIM(ATYPE))='BA' ");
                    lcQry.Append(" AND LTRIM(RTRIM(ACTIVE))='A') END AS ACTIVE ");
                    lcQry.Append(" FROM " + lcFirmNumber + "SCCUSTOMER ");
                    lcQry.Append(" WHERE LTRIM(RTRIM(SCCUSTOMER))='" + SqlLiteral(lcClientcode) + "'");


                    if (gnDebug == 1)
                    {
                        WriteMessageLog(lcQry.ToString());
                    }
                    dt = oConn.Ld_Datatable(lcQry.ToString());
                    // On failure the two-character prefix is stripped for the log and
                    // lcUserbankOuter stays empty.
                    lcError = oConn.gcErrormessage;
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcUserbankOuter = DataTableToJSONWithJSONNet(dt);
                    }
                    else
                    {
                        String lcErrlogbuilder = "" +
                                           System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                                           Environment.NewLine + "ERROR MESSAGE:" +
                                           lcError.Substring(2);
                        WriteMessageLog(lcErrlogbuilder);
                    }


                    lcQry = null; lcQry = new StringBuilder();
                    // The next three queries reconnect with lcLDDataString instead of
                    // lcDataString.
                    String lcQrymangine1 = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                    // CLIENTCODE must equal the firm number, the client code and the row's own
                    // CLIENTBANKID as text: firm 01, client C100 and CLIENTBANKID 2 match
                    // CLIENTCODE 01C1002.
                    lcQry.Append(" SELECT CLIENTCODE,BANKACOUNT,BANKACCOUNTNUMBER,BRANCHNAME,");
                    lcQry.Append(" ACTIVEFLAG,ACCOUNTTYPE1,ACCOUNTNUMBER,BANKMASTER.BANKMASTERID");
                    lcQry.Append(" FROM " + lcFirmNumber + "CLIENTBANK");
                    lcQry.Append(" JOIN " + lcFirmNumber + "BANKMASTER ON CLIENTBANK.BANKMASTERID=BANKMASTER.BANKMASTERID");
                    lcQry.Append(" WHERE CLIENTCODE");
                    lcQry.AppendFormat("='{0}", SqlLiteral(lcFirmNumber));
                    lcQry.AppendFormat("{0}'", SqlLiteral(lcClientcode));
                    lcQry.Append(" +convert(varchar(3),CAST(CLIENTBANKID AS int))");
                    lcQry.Append(" AND LTRIM(RTRIM(ACTIVEFLAG))='Y'");



                    dt = oConn.Ld_Datatable(lcQry.ToString());
                    lcError = oConn.gcErrormessage;
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcClientbank = DataTableToJSONWithJSONNet(dt);
                    }
                    else
                    {
                        String lcErrlogbuilder = "" +
                                           System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                                           Environment.NewLine + "ERROR MESSAGE:" +
                                           lcError.Substring(2);
                        WriteMessageLog(lcErrlogbuilder);
                    }

                    lcQry = null; lcQry = new StringBuilder();

                    dt = new DataTable();
                    String lcQrymangine2 = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                    // Same join without the firm-number prefix, so client C100 with CLIENTBANKID 2
                    // matches CLIENTCODE C1002.
                    lcQry.Append(" SELECT ACCOUNTTYPE1,BANKACCOUNTNUMBER,BRANCHNAME,BANKMASTER.BANKMASTERID");
                    lcQry.Append(" FROM " + lcFirmNumber + "CLIENTBANK");
                    lcQry.Append(" JOIN " + lcFirmNumber + "BANKMASTER ON CLIENTBANK.BANKMASTERID=BANKMASTER.BANKMASTERID");
                    lcQry.Append(" WHERE CLIENTCODE");
                    lcQry.AppendFormat("='{0}'", SqlLiteral(lcClientcode));
                    lcQry.Append(" +convert(varchar(3),CAST(CLIENTBANKID AS int)) ");
                    lcQry.Append(" AND ACTIVEFLAG='Y'");



                    dt = oConn.Ld_Datatable(lcQry.ToString());
                    lcError = oConn.gcErrormessage;
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcUserbank = DataTableToJSONWithJSONNet(dt);
                        dt = null;
                    }
                    else
                    {
                        String lcErrlogbuilder = "" +
                                           System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                                           Environment.NewLine + "ERROR MESSAGE:" +
                                           lcError.Substring(2);
                        WriteMessageLog(lcErrlogbuilder);
                    }

                    lcQry = null; lcQry = new StringBuilder();

                    dt = new DataTable();
                    String lcQrymangine3 = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                    // COUNT without GROUP BY returns exactly one row, so lcAuthstatus holds a
                    // one-row array with column CLIENTCOUNT.
                    lcQry.Append(" SELECT COUNT(CLIENTCODE) CLIENTCOUNT");
                    lcQry.Append(" FROM " + lcFirmNumber + "CLIENTBANK");
                    lcQry.Append(" WHERE CLIENTCODE");
                    lcQry.AppendFormat("='{0}'", SqlLiteral(lcClientcode));
                    lcQry.Append(" +convert(varchar(3),CAST(CLIENTBANKID AS int)) ");
                    lcQry.Append(" AND ACTIVEFLAG='Y'");



                    dt = oConn.Ld_Datatable(lcQry.ToString());
                    lcError = oConn.gcErrormessage;
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcAuthstatus = DataTableToJSONWithJSONNet(dt);
                        dt = null;
                    }
                    else
                    {
                        String lcErrlogbuilder = "" +
                                           System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                                           Environment.NewLine + "ERROR MESSAGE:" +
                                           lcError.Substring(2);
                        WriteMessageLog(lcErrlogbuilder);
                    }



                    if (gnDebug == 1)
                    {
                        WriteMessageLog("Login.txt" + lcLoginDate);
                    }
                    Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    // The login date must be exactly yyyy-MM-dd; any other format throws
                    // FormatException, which the catch block turns into unhandledmessage.
                    DateTime dtLogindt = DateTime.ParseExact(lcLoginDate.ToString(), "yyyy-MM-dd",
                                                        new System.Globalization.CultureInfo("en-GB"));
                    if (gnDebug == 1)
                    {
                        WriteMessageLog("Login.txt" + dtLogindt);
                    }
                    // NextTradedDate is called with offsets 1 and 2 from the login date; each
                    // result must also be yyyy-MM-dd or ParseExact throws.
                    String lcWantNextTradedDate1 = NextTradedDate(dtLogindt, 1);
                    String lcQrymangine4 = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    String lcWantNextTradedDate2 = NextTradedDate(dtLogindt, 2);
                    DateTime lcWantNextTradedDate = DateTime.ParseExact(lcWantNextTradedDate1.ToString(), "yyyy-MM-dd",
                                                        new System.Globalization.CultureInfo("en-GB"));
                    DateTime lcWantNextTradedDate12 = DateTime.ParseExact(lcWantNextTradedDate2.ToString(), "yyyy-MM-dd",
                                                        new System.Globalization.CultureInfo("en-GB"));

                    String lcQrymangine5 = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    // Paymentrequest works on the shared oConn, so its status is read from
                    // oConn.gcErrormessage; on failure lcAdhocpaymentdetails stays empty.
                    dt = loClientlogin.Paymentrequest(dtLogindt, lcWantNextTradedDate, lcWantNextTradedDate12, oConn, lcClientcode);
                    if (!(oConn.gcErrormessage.Substring(0, 2) == "NO"))
                    {
                        String lcErrlogbuilder = "" +
                                                System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                                                Environment.NewLine + "ERROR MESSAGE:" +
                                                lcError.Substring(2);
                        WriteMessageLog(lcErrlogbuilder);
                    }
                    else
                        lcAdhocpaymentdetails = DataTableToJSONWithJSONNet(dt);







                    // The order differs from the query order: customer row, payment requests,
                    // firm-prefixed bank rows, unprefixed bank rows, count. Empty fragments keep
                    // their slot, so a positional split on lcCommandtextsplitChar still finds each
                    // part.
                    lcCommandText = "" +
                                      lcUserbankOuter + "" +
                                       lcCommandtextsplitChar + "" +
                                       lcAdhocpaymentdetails + "" +
                                       lcCommandtextsplitChar + "" +
                                       lcClientbank + "" +
                                       lcCommandtextsplitChar + "" +
                                       lcUserbank + "" +
                                       lcCommandtextsplitChar + "" +
                                       lcAuthstatus + "";





                }
                else
                {
                    // lcCommandText is still empty here, so an empty line is logged and
                    // Contains("NO") is false, making the reply sqtchar.
                    WriteMessageLog(lcCommandText);
                    lcCommandText = lcCommandText.Contains("NO") ? lcCommandText : sqtchar;
                }




            }
            catch (Exception ex)
            {
                // An exception in the try block is logged twice, first message and stack trace,
                // then the method name with lcAll; the caller receives only unhandledmessage.
                lcCommandText = "" +
                               System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                                Environment.NewLine + "ERROR MESSAGE:" +
                                ex.Message.ToString() + Environment.NewLine +
                                ex.StackTrace.ToString();
                WriteMessageLog(lcCommandText, true);
                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + " --> " +
                lcAll + "");
                lcCommandText = unhandledmessage;
            }
            // Reached after both the success path and the catch block, so oConn is handed to Kill
            // in either case.
            loClientlogin = null; Kill(oConn);
            return lcCommandText;
        } // public string getClientBankDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartdate, string lcEnddate, string lcDataString) { ... }
    } // public class TelteZaClass
} // namespace TelteZa
