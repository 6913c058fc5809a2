/*
 * Serves three client requests against the firm's database. The first builds a SPAN margin
 * break-up, writes it to a temporary XML file and returns that file's path, with the firm logo and
 * a company-details string in out parameters. The second returns the client master tables as
 * pipe-joined JSON, and the third returns a payout bank-details bundle. Each method decodes the
 * incoming client code with Decodethestring and opens the shared oConn through Initconnection,
 * reopening it before later queries. It reads oConn.gcErrormessage after each call and counts a
 * status that starts with "OK" as success. The last two write an activity log entry through
 * OptionHistory first and stop if that fails, and most exit paths release the connection with
 * Kill.
 */
#region Using Directives

using Ionic.Zip;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Model;
using System.Web;
using System.Reflection;
using Oracle.ManagedDataAccess.Client;
using iTextSharp.text;
using iTextSharp.text.pdf;


using System.Web.UI.WebControls;
#endregion Using Directives
using TelteZa;
using System.ServiceModel;
using Microsoft.VisualBasic;
using System.Data.SqlTypes;
using System.Data.Common;
namespace TelteZa
{
    public partial class TelteZaClass
    {

#region-----------LED-3First Screen: Get SPAN Margin Break up !

        #region IDMT_MARGIN

        /// <summary>
        /// SPAN Break Up
        /// </summary>
        /// <param name="lcFromDate"></param>
        /// <param name="lnAngleselection"></param>
        /// <param name="lcClientCode"></param>
        /// <param name="lcMenuName"></param>
        /// <param name="lcBranchId"></param>
        /// <param name="p_sql"></param>
        /// <param name="loLogo"></param>
        /// <param name="loCompanyDetails"></param>
        /// <param name="tcDLLError"></param>
        /// <returns></returns>
        public string getSpanMarginBreakUp(string lcFromDate, int lnAngleselection, string lcClientCode, string lcMenuName, string lcBranchId, string p_sql, out MemoryStream loLogo, out string loCompanyDetails, out string tcDLLError)
        {
            clientlevel.Thinclientlevel.Clientlogin oThinClientLogin = new clientlevel.Thinclientlevel.Clientlogin();
            // Trace of the raw inputs, taken before the client code is decoded, so the catch block
            // can log exactly what was requested; each value is followed by a literal "1"
            // separator field.
            string lctestinputlog = lcFromDate + "|" + "1" + "|" + lnAngleselection + "|" + "1" + "|" + lcClientCode + "|" + "1" + "|" + lcMenuName + "|" + "1" + "|" + lcBranchId + "|" + "1" + "|" + p_sql;

            // From here on the decoded client code is used; only the trace above keeps the encoded
            // form.
            lcClientCode = Decodethestring(lcClientCode, true);
            DataTable loSpanMarginData = null, dt2 = null, dt3 = null, dt1 = null; tcDLLError = ""; loLogo = null; loCompanyDetails = null;
            string lcPathdata = "";
            string lcErrormessage = "", lcSql = "", lcDataString = "", lcFirmnumber =  "", lcFinyear = "";
            StringBuilder lcBseFilecontent = new StringBuilder();
            // Parsed outside the try block, so a lcFromDate that is not exactly eight yyyyMMdd
            // digits throws to the caller instead of producing the error string below.
            DateTime dtpFromDate = DateTime.ParseExact(lcFromDate, "yyyyMMdd", new System.Globalization.CultureInfo("en-US"));


            try
            {
                // p_sql is a pipe-delimited context string: field 0 is the firm number, field 3
                // the data string and field 4 the financial year, and fields 1 and 2 are not read.
                // An empty p_sql leaves all three as "". Fewer than five fields throws, which the
                // catch turns into the generic error.
                if (p_sql != "")
                {
                    string[] sqlarr = p_sql.Split('|');
                    lcFirmnumber = sqlarr[0];
                    lcDataString = sqlarr[3];
                    lcFinyear = sqlarr[4];
                }

                tcDLLError = ""; loLogo = null; loCompanyDetails = null;

                #region =====================Date Comparison============================
                lcErrormessage = Initconnection(lcFirmnumber, lcFinyear, lcBranchId, lcDataString);
                // Picks the most recent SPAN file date on or before the requested date for
                // exchange 1, returned as yyyyMMdd (style 112). The margin can then be computed
                // against the latest file actually available rather than the exact requested day.
                lcSql = "select top 1 convert(varchar(8), spandate, 112) from spanfiles where firmnumber='" + lcFirmnumber.Replace("'", "''") + "' and spandate <= '" + dtpFromDate.ToString("yyyy-MM-dd") + "' and exchange = " + 1 + " order by spandate desc";
                dt3 = oConn.Ld_Datatable(lcSql);
                lcErrormessage = oConn.gcErrormessage;
                // If this query fails, lcPathdata stays "" and the ParseExact below throws, so the
                // request ends in the catch. An empty result set throws on Rows[0] in the same
                // way.
                if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                {
                    lcPathdata = dt3.Rows[0][0].ToString();
                }
                DateTime dtSPANFromDate = DateTime.ParseExact(lcPathdata, "yyyyMMdd", new System.Globalization.CultureInfo("en-US"));
                lcErrormessage = Initconnection(lcFirmnumber, lcFinyear, lcBranchId, lcDataString);

                #endregion

                // Both the requested date and the resolved SPAN file date are passed, so the
                // computation can differ from the file date when no file exists for the requested
                // day.
                loSpanMarginData = oThinClientLogin.getClientspanmargin(dtpFromDate, lnAngleselection, lcClientCode, dtSPANFromDate, oConn);
                lcErrormessage = oConn.gcErrormessage;
                tcDLLError = oConn.gcErrormessage;
                if (lcErrormessage.Substring(0, 2) != "OK")
                {
                }

                lcErrormessage = Initconnection(lcFirmnumber, lcFinyear, lcBranchId, lcDataString);
                lcSql = "select top 1 left(finyear,4) finyear, branchlogo from master where firmnumber='" + lcFirmnumber.Replace("'", "''") + "'";

                dt1 = oConn.Ld_Datatable(lcSql);
                lcErrormessage = oConn.gcErrormessage;
                if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                {
                    if (dt1 != null && dt1.Rows.Count > 0)
                    {
                        // The "as" cast gives null for a DBNull or non-binary value, so a firm
                        // without a stored logo leaves loLogo null rather than failing.
                        byte[] oByteData = dt1.Rows[0]["branchlogo"] as byte[];
                        if (oByteData != null && oByteData.Length > 0)
                        {
                            MemoryStream loMemoryStream = new MemoryStream();
                            loMemoryStream.Write(oByteData, 0, oByteData.Length);
                            loLogo = loMemoryStream;
                        }

                    }
                    // This reconnect uses the lcLDDataString member instead of the caller's data
                    // string, and its return value is not checked before the next query runs.
                    string lcSqlnew = Initconnection(lcFirmnumber, lcFinyear, lcBranchId, lcLDDataString);

                    lcBseFilecontent = new StringBuilder();
                    // Builds a two-part UNION ALL query. The first part reads the firm's own row
                    // unless it is an INVESTORS firm. The second reads BROKER or DISCIPLINE rows
                    // whose financial year starts with lcFinyear and ends after it. Sorting on
                    // credential in descending order decides which row comes first, and only that
                    // row's credential (trimmed firm name, '@', country) is used.
                    lcBseFilecontent.Append("SELECT TRIM(firmName)+'@'+ccountry as credential,");
                    lcBseFilecontent.Append("CONVERT(VARCHAR(10),CONVERT(VARCHAR(20),(CONVERT(BINARY(4),lngBitmap))))AS code,firmdp ");
                    lcBseFilecontent.AppendFormat("from master WHERE firmnumber='{0}' AND tradetype<>'INVESTORS' ", lcFirmnumber.Replace("'", "''"));
                    lcBseFilecontent.Append("UNION ALL SELECT TRIM(firmName) + '@' + ccountry as credential,");
                    lcBseFilecontent.Append("CONVERT(VARCHAR(10),CONVERT(VARCHAR(20),(CONVERT(BINARY(4),lngBitmap))))AS code1, firmdp ");
                    lcBseFilecontent.AppendFormat("from master WHERE tradetype IN('{0}','DISCIPLINE') AND left(finyear,4)='{1}' ", "BROKER", lcFinyear.Replace("'", "''"));
                    lcBseFilecontent.AppendFormat("AND right(finyear,4)>'{0}' ORDER BY credential DESC", lcFinyear.Replace("'", "''"));

                    dt2 = oConn.Ld_Datatable(lcBseFilecontent.ToString());
                    lcErrormessage = oConn.gcErrormessage;

                    if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                    {
                        // A single space rather than null is returned when no row matches. If the
                        // query itself fails, loCompanyDetails stays null.
                        if (dt2 != null && dt2.Rows.Count > 0)
                            loCompanyDetails = dt2.Rows[0][0].ToString();
                        else
                            loCompanyDetails = " ";
                    }

                    // The table name becomes the element name in the XML, so the reader of the
                    // file depends on it.
                    loSpanMarginData.TableName = "Client_Span_Data";

                    // A fresh GUID per call keeps concurrent requests from overwriting each
                    // other's files. The TempSpanMarginAccount folder under the application base
                    // directory must already exist, because WriteXml does not create directories.
                    string pcFileName = "TempSpanMarginAccount/"
                    + Guid.NewGuid().ToString() + "_Client_Span_Data.xml";
                    string P = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pcFileName);

                    // WriteSchema embeds the column definitions so the reader can rebuild the
                    // typed table.
                    loSpanMarginData.WriteXml(P, System.Data.XmlWriteMode.WriteSchema);

                    oThinClientLogin = null;

                    Kill(oConn);
                    oConnDisconnnect();

                    // The full file path is the success result, so the caller distinguishes
                    // success from the "Error#..." string and from "".
                    return P;

                }
                else
                {

                    // Reached when the master logo query fails. The empty string signals "no
                    // report" rather than an error.
                    oThinClientLogin = null;
                    Kill(oConn);
                    oConnDisconnnect();
                    return "";
                }
            }
            catch (Exception ex)
            {
                string lcErrormsg = "Method Name :" + System.Reflection.MethodBase.GetCurrentMethod().Name + "|" + Environment.NewLine +
                "Params :" + lctestinputlog + Environment.NewLine +
                                "Error Message : " + ex.Message
                                + Environment.NewLine + "Stack Trace : " + ex.StackTrace
                                + Environment.NewLine;
                WriteMessageLog(lcErrormsg);
                Kill(oConn);
                oConnDisconnnect();
                oThinClientLogin = null;
                // Error results follow the "Error#Stop~message~Win" layout that the front end
                // splits on '#' and '~'.
                return "Error#Stop~Error while getting Margin Break Up Details,please contact administrator!~Win";
            }
        }

        #endregion Margin SpanBreak-Up

        #endregion

        #region-----------LED-1Login : Client master ---------
        /// <summary>
        /// 1Login : Client Login
        /// </summary>
        /// <param name="lcFirmNumber"></param>
        /// <param name="lcFinancialYear"></param>
        /// <param name="lcBranchId"></param>
        /// <param name="lcClientcode"></param>
        /// <param name="lcDataString"></param>
        /// <returns></returns>
        public string getClientMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcDataString)
        {
            // Returns "OK" followed by one "|"-prefixed JSON block per table, or an error string.
            // An activity log entry must succeed before any client data is read.
            clientlevel.Thinclientlevel.Clientlogin oThinClientLogin = new clientlevel.Thinclientlevel.Clientlogin();

            string lctestinputlog = lcFirmNumber + "|" + "1" + "|" + lcFinancialYear + "|" + "1" + "|" + lcBranchId + "|" + "1" + "|" + lcClientcode + "|" + "1" + "|" + lcDataString;
            lcClientcode = Decodethestring(lcClientcode, true);

            string lcError = "", lcLogError = "", lcDatareturn = "";
            DataSet oDataSet = new DataSet();
            DataTable loAgreeBillTable = new DataTable();
            StringBuilder lcString = new StringBuilder();

            try
            {

                // Writes the activity log entry first. If it fails, the method returns without
                // reading client data.
                lcLogError = OptionHistory(lcFirmNumber, lcClientcode, "SP_ACTIVITY_LOG", "'Client master AC', 'getClientMaster LD Client master -'", "Mobile", "LD", "", lcDataString, lcFinancialYear, lcBranchId);

                if (lcLogError.Substring(0, 2) == "OK")
                {
                    lcLogError = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    if (lcLogError.Substring(0, 2) == "OK")
                    {
                        lcString = new StringBuilder();

                        // Mode 1 of Clientmaster may return several tables, and all of them are
                        // forwarded.
                        oDataSet = oThinClientLogin.Clientmaster(1, oConn, lcClientcode);
                        lcError = oConn.gcErrormessage;

                        if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                        {
                            // Each table adds "|" plus its JSON, so two tables give
                            // "OK|json0|json1". An empty dataset gives a bare "OK".
                            for (int i = 0; i < oDataSet.Tables.Count; i++)
                            {
                                lcDatareturn = lcDatareturn + "|" + DataTableToJSONWithJSONNet(oDataSet.Tables[i]);
                            }
                            lcError = "OK" + lcDatareturn;
                        }
                        else
                        {
                            // Substring(2) drops the two-character status prefix so that only the
                            // detail text follows the fixed message.
                            lcError = "Error#" + "Stop" + "~" + System.Reflection.MethodBase.GetCurrentMethod().Name + "|" + Environment.NewLine + "Error while executing SP," + lcError.Substring(2);
                            WriteMessageLog(lcError);
                        }
                    }
                    else
                    {
                        lcError = "Error#" + "Stop" + "~" + System.Reflection.MethodBase.GetCurrentMethod().Name + "|" + Environment.NewLine + "Error while executing SP," + lcLogError.Substring(2);
                        WriteMessageLog(lcError);
                    }
                }
                else
                {
                    WriteMessageLog(lcLogError);
                    // Messages containing "Object reference" are passed back as they are. Any
                    // other log failure is replaced by a generic retry message, while the full
                    // text is still written to the log.
                    lcLogError = lcLogError.Contains("Object reference") ? lcLogError : "Error#Error while making Activity Log entry, kindly retry!~Mobile~";
                    Kill(oConn);
                    oThinClientLogin = null;
                    return lcLogError;
                }
            }
            catch (Exception ex)
            {
                string lcErrormsg = "Method Name :" + System.Reflection.MethodBase.GetCurrentMethod().Name + "|" + Environment.NewLine +
                                "Error Message : " + ex.Message
                                + Environment.NewLine + "Stack Trace : " + ex.StackTrace;
                // On an exception, the full log text, stack trace included, becomes the returned
                // value.
                lcError = lcErrormsg;
                WriteMessageLog(lcErrormsg);
                oThinClientLogin = null;
                Kill(oConn);
                oConnDisconnnect();
            }

            oThinClientLogin = null;
            Kill(oConn);
            oConnDisconnnect();

            // Only a result that starts with the mixed-case "Ok" is collapsed to a bare "OK". The
            // "OK|..." success string starts with upper-case "OK" and is returned intact.
            lcError = lcError.Substring(0, 2) == "Ok" ? "OK" : lcError;
            return lcError;
        }

        #endregion

        #region Bank Details

        /// <summary>
        /// Returns the index of the first row whose trimmed defaultflag equals the trimmed value.
        /// Convert.ToString turns DBNull into "", so null flags never match a non-empty value. No
        /// match, or an empty table, also returns 0, which cannot be told apart from a match on the
        /// first row.
        /// </summary>
        private int FindRowIndex(DataTable loTable, string lcValue)
        {
            for (int i = 0; i < loTable.Rows.Count; i++)
            {
                if (Convert.ToString(loTable.Rows[i]["defaultflag"]).Trim() == lcValue.Trim())
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// The result is "OK|" followed by bank JSON, a 32-character hex GUID, credential JSON, the
        /// firm number and the additional code. Because additional_code itself contains '|', a
        /// caller splitting on '|' sees it as several trailing fields.
        /// </summary>
        public string getPayClientBankDetails(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string Dummy)
        {
            // A null or empty Dummy returns "" before any logging or connection work, and this is
            // the only exit that does not call Kill.
            if (Dummy == "" || string.IsNullOrEmpty(Dummy))
            {
                return "";
            }
            tcClientcode = Decodethestring(tcClientcode, true);
            DataTable loData = new DataTable(); string lnError = string.Empty;
            try
            {
                string lcLogError = OptionHistory(lcFirmnumber, tcClientcode, "SP_ACTIVITY_LOG", "'Payout AC', 'client payout bank Details'", "Mobile", "LD", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcLogError.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcLogError);
                    lcLogError = lcLogError.Contains("Object reference") ? lcLogError : "Error#Error while making Activity Log entry, kindly retry!~Mobile~";
                    Kill(oConn);
                    return lcLogError;
                }

                // Null inputs become "" and single quotes are doubled before the values are
                // embedded in SQL literals.
                string lcFirmSql = (lcFirmnumber ?? "").Replace("'", "''");
                string lcClientSql = (tcClientcode ?? "").Replace("'", "''");

                string sql = "Select firmname Display,lname bank_name, [add] branch_address, bankacno , bankactype bank_cd,micnumber ,ifsc_code from master";
                // The EXISTS test and the non-empty check mean this returns no rows when the
                // client is absent from sbmast or the code is empty. The bank JSON is then an
                // empty array rather than an error.
                sql = sql + " where firmnumber = '" + lcFirmSql + "' and exists (select 1 from sbmast where acname = '" + lcClientSql + "') and '" + lcClientSql + "' <> ''";
                sql += " order by firmname";

                loData = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, sql);

                string addSql = "select firmnumber, defaultflag from master where firmnumber = '" + lcFirmSql + "'";
                DataTable dt4 = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, addSql);
                int pass = 0;
                // For firm "11111" this searches for the first "Y" flag, and for the eight listed
                // firms for the first "N" flag. Any other firm keeps index 0.
                switch (lcFirmnumber)
                {
                    case "11111":
                        pass = FindRowIndex(dt4, "Y");
                        break;
                    case "11112":
                    case "11113":
                    case "11114":
                    case "11115":
                    case "11116":
                    case "11117":
                    case "11118":
                    case "11119":
                        pass = FindRowIndex(dt4, "N");
                        break;
                }

                string lcKey = "<ENCRYPTION_KEY>";
                string credential = "SELECT distinct firmname,";
                credential += " CONVERT(VARCHAR(10),CONVERT(VARCHAR(20),(CONVERT(BINARY(4),lngBitmap)))) AS code,";
                // DECRYPTBYPASSPHRASE decrypts merchantid inside SQL Server with lcKey. The
                // decrypted value leaves the method as part of the credential JSON.
                credential = credential + " CONVERT(VARCHAR(100), DECRYPTBYPASSPHRASE('" + lcKey + "', merchantid)) as merchantid";
                credential += " FROM master";
                credential = credential + " WHERE firmnumber = '" + lcFirmSql + "' ";

                DataTable dt2 = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, credential);
                // Without a credential row the method stops here, before the sbmast lookup.
                if (dt2 == null || dt2.Rows.Count == 0) return "Error#No Records Found~Messages~Win";

                // acname is compared against the code padded to ten characters, so "AB12" is
                // matched as "AB12" followed by six spaces. A code longer than ten characters is
                // left as it is.
                string lcClientPadded = tcClientcode.Trim().PadRight(10, ' ').Replace("'", "''");
                // additional_code is "0|", then today's date as yyyyMMdd, then "|VS", then the
                // last ten characters of today's date converted to text, then "|Y|TRF000091". The
                // UNION of two identical selects removes duplicates, so at most one row per
                // distinct value remains.
                string cutsql = "Select distinct '0|' + convert(varchar(10), getdate(), 112) + '|VS' + right(CONVERT(date, getdate(), 103), 10)";
                cutsql += "+ '|Y|TRF000091' additional_code,";
                cutsql = cutsql + " '" + lcFirmSql + "' ";
                cutsql = cutsql + "as Firmnumber from sbmast where acname='" + lcClientPadded + "' ";
                cutsql += " union ";
                cutsql += "Select distinct '0|' + convert(varchar(10), getdate(), 112) + '|VS' + right(CONVERT(date, getdate(), 103), 10)+ '|Y|TRF000091' additional_code,";
                cutsql = cutsql + " '" + lcFirmSql + "' ";
                cutsql = cutsql + "as Firmnumber from sbmast where acname='" + lcClientPadded + "'";
                DataTable dt1 = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, cutsql);
                // A client with no padded sbmast entry gets a "no data" error even when bank rows
                // were found above.
                if (dt1 == null || dt1.Rows.Count == 0)
                {
                    return "Error#Stop~No data for Pay Client Bank Details!~Win";
                }

                Kill(oConn);

                // The GUID is rendered without hyphens, giving 32 hex characters. Only the first
                // row of dt1 is used.
                return "OK|" + DataTableToJSONWithJSONNet(loData) + "|" + Guid.NewGuid().ToString().Replace("-", "") + "|" + DataTableToJSONWithJSONNet(dt2) + "|" + dt1.Rows[0]["Firmnumber"] + "|" + dt1.Rows[0]["additional_code"];
            }
            catch (Exception Ex)
            {
                Kill(oConn);

                WriteMessageLog("Exception ocurred\n" + Ex.Message + "|" + Ex.InnerException);
                return "Error#Stop~Error while getting Pay Client Bank Details,please contact administrator!~Win";
            }
        }

        #endregion
    }
}
