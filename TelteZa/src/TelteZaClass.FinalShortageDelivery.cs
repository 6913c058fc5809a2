/*
 * Fetches final-delivery and shortage-delivery tables through a Clientlogin object and returns
 * them as text. Both methods first decode the client code and call OptionHistory, and they query
 * only when its reply starts with the success code. Each query runs on the shared oConn. Its
 * gcErrormessage decides success, and Kill releases the connection before every return.
 * NetFinalDelivery renames columns, writes the table as XML under the Data folder and zips it.
 * Shortagedeliveries builds a filter from resource strings and picks its output by menu name.
 */
using NSDLMarginPledgeAPI;
using System;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.IO.Compression;
using System.IO;
using Newtonsoft.Json;
using System.Data.Common;
using System.Web.UI.WebControls;
using System.CodeDom.Compiler;
using System.Web;
using FTApiCall;
using ldNSDLDLL;
using TelteZa.Shared;
using Oracle.ManagedDataAccess.Client;
using System.Globalization;
using Ionic.Zip;
using System.Security.Cryptography;
using static Oracle.ManagedDataAccess.Client.OracleDataAdapter;
using Razorpay.Api;
using System.Web.Configuration;
using System.Net.Mail;
using System.Xml;
using System.Xml.XPath;
using System.ServiceModel;
using clsMPApi;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Principal;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using static System.Net.Mime.MediaTypeNames;
using System.Reflection;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region
        /// <summary>
        /// Returns three newline-separated parts: the status, the zip base name and the JSON. When
        /// OptionHistory does not succeed, the name and JSON stay empty and the status is still
        /// StatusCode.Success. Any exception inside the try returns null rather than a status
        /// string.
        /// </summary>
        public String NetFinalDelivery(String lcClientcode, String ldPoaDate, String lcFirmnumber, String lcFinancialYear, String lcBranchId, String lcDataString,
            string lcMenuName, int tnOnlymismatch, string tcSortorder, int tnAscdesc)
        {

            clientlevel.Thinclientlevel.Clientlogin oClientLogin = new clientlevel.Thinclientlevel.Clientlogin();

            var lcReturnparam = StatusCode.Success;

            XmlDocument loXmlDoc = new XmlDocument();
            StringWriter lo_StringWriter = new StringWriter();

            string lcXml = "";
            DataTable dt = new DataTable();
            Int32 tniLoop = 1;
            string filestring = "";
            string zipfileName = "";
            int tnuserId = 0;


            // The client code arrives encoded and is decoded once here, so OptionHistory and the
            // query both see the plain value.
            lcClientcode = Decodethestring(lcClientcode.Trim(), true);
            // The date must be in yyyyMMdd form, such as "20190131". A malformed value throws
            // here, outside the try, so the logging and Kill cleanup below do not run. The parsed
            // date becomes culture-formatted text, which Convert.ToDateTime reads back further
            // down.
            ldPoaDate = DateTime.ParseExact(ldPoaDate, "yyyyMMdd", new System.Globalization.CultureInfo("hi-IN")).ToString();
            try
            {
                // Only the first two characters of the reply are compared with StatusCode.Success
                // to gate the fetch.
                lcXml = OptionHistory(lcFirmnumber, lcClientcode, "31-01-2019", "01-01-2019", "2500", "31-01-2019", "", lcDataString, lcFinancialYear, lcBranchId);

                if (lcXml.Substring(0, 2) == StatusCode.Success)
                {

                    dt = oClientLogin.NetFinaldelivery(tniLoop, lcFirmnumber, Convert.ToDateTime(ldPoaDate), tnuserId, lcClientcode, "", oConn, 1, "", tnOnlymismatch, tcSortorder, tnAscdesc);

                    // Each rename is guarded by Contains because the Columns indexer yields null
                    // for an absent name, and setting ColumnName on it would throw.
                    if (dt.Columns.Contains("men")) { dt.Columns["men"].ColumnName = "udd"; }

                    if (dt.Columns.Contains("Id")) { dt.Columns["Id"].ColumnName = "udd1"; }

                    if (dt.Columns.Contains("rule7rule10")) { dt.Columns["rule7rule10"].ColumnName = "Rule7Rule10"; }

                    if (dt.Columns.Contains("SHARES_DR_DATE")) { dt.Columns["SHARES_DR_DATE"].ColumnName = "SHARES_DELIVERED_DATE"; }

                    if (dt.Columns.Contains("SHARES_CR_DATE")) { dt.Columns["SHARES_CR_DATE"].ColumnName = "SHARES_RECEIVED_DATE"; }

                    if (dt.Columns.Contains("payin_status_desc")) { dt.Columns["payin_status_desc"].ColumnName = "Payin_Status_Desc"; }

                    // Both columns are expression columns with the constant '', so every row reads
                    // an empty string. FilterColumn is added only together with ScanObj.
                    if (!dt.Columns.Contains("ScanObj"))
                    {
                        dt.Columns.Add("ScanObj", typeof(string), "''"); //This is Added For Final Delivery
                        DataColumn dcFilter = dt.Columns.Add("FilterColumn", typeof(string), "''");
                    }

                    // The status is the connection message followed by the row count. For example,
                    // message "00" with 25 rows gives "0025".
                    lcReturnparam = oConn.gcErrormessage + dt.Rows.Count.ToString();

                    if (oConn.gcErrormessage.Substring(0, 2) == StatusCode.Success)
                    {

                        // The JSON is captured here, before the table is written out and dropped.
                        filestring = DataTableToJSONWithJSONNet(dt);

                        // The random suffix gives each call its own file name, and the same name
                        // is used for the XML file and the zip.
                        zipfileName = "LD" + RandomUpperCode();

                        string lcLocalFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
                        // The XML file shares the zip's base name so that fnZipData(zipfileName)
                        // can find it. WriteXml does not create the Data folder, so it must
                        // already exist.
                        string lcLocalFileName = System.IO.Path.Combine(lcLocalFilePath + "\\", (zipfileName + ".XML"));

                        // DataTable.WriteXml refuses to serialize a table whose TableName is
                        // empty.
                        dt.TableName = "Table";

                        dt.WriteXml(lcLocalFileName);

                        dt = null;

                        oClientLogin = null;

                        Kill(this.oConn);

                        clsZipFile loClsZipFile = fnZipData(zipfileName);

                    }
                    else
                    {
                        // This path logs the connection message and then reports
                        // StatusCode.Failure, while the zip name and JSON stay empty.
                        WriteMessageLog(StringResources.ReadString(55467) + MethodBase.GetCurrentMethod().Name + Environment.NewLine + lcReturnparam, false);
                        lcReturnparam = StatusCode.Failure;

                    }

                }

                oClientLogin = null;
                Kill(this.oConn);

                return lcReturnparam + Environment.NewLine + zipfileName + Environment.NewLine + filestring;

            }
            catch (Exception ex)
            {
                // The catch path disconnects, logs the message and stack trace, and returns null.
                // Callers must therefore handle null as well as a status string.
                oConnDisconnnect();
                WriteMessageLog(StringResources.ReadString(55467) + MethodBase.GetCurrentMethod().Name + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace.ToString(), true);
                lcReturnparam = StatusCode.Success;
                oClientLogin = null;
                Kill(this.oConn);

                return null;
            }



        }
        #endregion
        /// <summary>
        /// Returns StatusCode.Failure on a query error or an exception. For the yesterday menus it
        /// returns StatusCode.Success with the raw table in dtShort. Otherwise it returns the
        /// status and row count, a newline, then the JSON, and dtShort stays null. A failed
        /// OptionHistory reply is returned as is.
        /// </summary>
        public string Shortagedeliveries(string lcDataString, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string tcScripfilter, out DataTable dtShort, string lcMenuName)
        {
            clientlevel.Thinclientlevel.Clientlogin oClientLogin = new clientlevel.Thinclientlevel.Clientlogin();
            string vStatusMessage = string.Empty;
            dtShort = null;
            DataTable myDataTable = new DataTable();
            try
            {
                string lcCurrdate;
                Int32 tnfindaysfrom;
                Int32 tnUserId;
                string tcDpid;
                string tcCltdpid;
                string tcFromDate;
                int tnCount;
                string tcToDate;
                string tcSearch;
                string tcSortOrder;
                int tnCountShort;
                string tcOrderByColumn;
                string tngroupclient;
                string tcPrint;
                string tcTodateDate;
                string tcCltdpidFrom;
                string tcCltdpidTo;
                DateTime tcTodate;
                string tcFilter;
                // These fixed values are passed straight through to
                // Clientlogin.Shortagedeliveries.
                lcCurrdate = DateTime.Today.ToString("yyyyMMdd");
                tnfindaysfrom = 31;
                tnUserId = 0;
                tcDpid = String.Empty;
                tcCltdpid = String.Empty;
                tcFromDate = System.String.Empty;
                tnCount = 0;
                tcToDate = "";
                tcSearch = "";
                tcSortOrder = "";
                tnCountShort = 0;
                tcOrderByColumn = "@";
                tngroupclient = "@";
                tcPrint = "@";
                tcTodateDate = "@";
                tcCltdpidFrom = "";
                tcCltdpidTo = "";
                tcTodate = DateTime.Today;


                lcClientCode = Decodethestring(lcClientCode.Trim(), true);
                // The filter is a start string, a middle part and an end string from resources.
                // The middle part holds the scrip filter, or the client code for the DP menu.
                string lcFilterStart = StringResources.ReadString(55581);
                string lcFilterPart;
                if (!lcMenuName.Contains("FetchDpShortageDeliveries"))
                {
                    lcFilterPart = StringResources.ReadString(55693) + tcScripfilter;
                }
                else
                {
                    lcFilterPart = StringResources.ReadString(55720) + lcClientCode;
                }
                tcFilter = lcFilterStart + lcFilterPart + StringResources.ReadString(55749);
                short tnOnlyShortage = 2556;
                vStatusMessage = OptionHistory(lcFirmNumber, lcClientCode, "31-01-2019", tcFilter, "2500", "31-01-2019", "", lcDataString, lcFinancialYear, lcBranchId);
                // The OptionHistory reply gates the query by its first two characters, just as in
                // NetFinalDelivery.
                if (vStatusMessage.Substring(0, 2) == "00")
                {

                    if (!string.IsNullOrWhiteSpace(lcClientCode))
                    {
                        // A non-blank code is padded to 10 characters and then followed by
                        // ODBC_chr39, the trimmed branch id and ODBC_chr42. For example, "AB12"
                        // becomes "AB12" plus six spaces and then that suffix.
                        lcClientCode = lcClientCode.PadRight(10);
                        lcClientCode = lcClientCode + ADConstants.ODBC_chr39 + lcBranchId.Trim() + ADConstants.ODBC_chr42;
                    }
                    // The DP yesterday menu contains both strings and clears the scrip filter
                    // before the query.
                    if ((lcMenuName.Contains("Fetch Shortage Yesterday") || lcMenuName.ToUpper().Contains("FETCHDPSHORTAGEDELIVERIESYESTERDAY")) && lcMenuName.Contains("FetchDpShortageDeliveries"))
                    {
                        tcScripfilter = "";
                    }
                    myDataTable = oClientLogin.Shortagedeliveries(tnfindaysfrom, tnUserId, tcDpid, tcCltdpid, tcFromDate, tnCount, tcToDate, tcSearch, tcSortOrder, tnCountShort, tcOrderByColumn, tngroupclient, tcPrint, oConn, tcTodateDate, lcClientCode, tcScripfilter, tcCltdpidFrom, tcCltdpidTo);

                    if (oConn.gcErrormessage.Substring(0, 2) != StatusCode.Success)
                    {
                        // Substring(3) skips the two-character code and the character after it,
                        // keeping the message text.
                        vStatusMessage = ADConstants.Error + Environment.NewLine + StringResources.ReadString(14940) + MethodBase.GetCurrentMethod().Name + Environment.NewLine + StringResources.ReadString(40927) + oConn.gcErrormessage.Substring(3);
                        WriteMessageLog(vStatusMessage, true);
                        oConnDisconnnect();
                        Kill(this.oConn);
                        return StatusCode.Failure;
                    }

                    // The yesterday menus get the table without renames, without table_fromDate
                    // and without JSON.
                    if (lcMenuName.Contains("Fetch Shortage Yesterday") || lcMenuName.ToUpper().Contains("FETCHDPSHORTAGEDELIVERIESYESTERDAY"))
                    {
                        dtShort = myDataTable;
                        oConnDisconnnect();
                        Kill(this.oConn);
                        return StatusCode.Success;
                    }
                    else if (lcMenuName.Contains("FetchDpShortageDeliveries"))
                    {
                        // The order matters: scrip_name is moved away before BRANCH_CD takes that
                        // name, and SHARES_CR_DATE before holder_o_financial_year takes it.
                        // Reversing either pair would raise DuplicateNameException.
                        if (myDataTable.Columns.Contains("scrip_name")) myDataTable.Columns["scrip_name"].ColumnName = "scrip_name1";
                        if (myDataTable.Columns.Contains("SHARES_CR_DATE")) myDataTable.Columns["SHARES_CR_DATE"].ColumnName = "EDIT_OPERATION";
                        if (myDataTable.Columns.Contains("BRANCH_CD")) myDataTable.Columns["BRANCH_CD"].ColumnName = "scrip_name";
                        if (myDataTable.Columns.Contains("holder_o_financial_year")) myDataTable.Columns["holder_o_financial_year"].ColumnName = "SHARES_CR_DATE";

                    }

                    DataColumn dcol = myDataTable.Columns.Add("table_fromDate");
                    foreach (DataRow dr in myDataTable.Rows)
                    {
                        // A fromdate of 2019-01-31 becomes "20190131". A DBNull fromdate makes
                        // Convert.ToDateTime throw, and the method then returns Failure.
                        dr["table_fromDate"] = Convert.ToDateTime(dr["fromdate"]).ToString("yyyyMMdd");
                    }
                    vStatusMessage = StatusCode.Success + myDataTable.Rows.Count + Environment.NewLine + DataTableToJSONWithJSONNet(myDataTable);

                }
            }
            catch (Exception ex)
            {
                WriteMessageLog("Shortagedelivery :- " + ex.Message + Environment.NewLine + ex.StackTrace, true);
                oConnDisconnnect();
                Kill(this.oConn);
                return StatusCode.Failure;
            }
            // The normal exit is also reached when OptionHistory fails, so that reply is what gets
            // returned.
            oConnDisconnnect();
            oClientLogin = null;
            Kill(this.oConn);
            return vStatusMessage;

        }

    }
}
