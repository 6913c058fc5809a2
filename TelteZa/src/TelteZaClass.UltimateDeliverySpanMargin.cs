/*
 * Fetches a client's delivery status and span margin figures through the shared oConn connection
 * and returns either a result (a path, or an "OK:" string with a temp file name) or an error text.
 * Each public method decodes the client code, opens the session through OptionHistory, and checks
 * the first two characters of a status string for "OK" after every database call. On every exit it
 * hands oConn to Kill. Results are written as XML files under the TempFiles folder of the
 * application base directory, and callers tell success from failure by the shape of the returned
 * string.
 */
namespace TelteZa
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Reflection;
    using System.IO;
    using System.Linq;
    using System.Text;
    using clientlevel;
    using Ionic.Zip;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Runtime.InteropServices;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;
    using CCMMobile;

    public partial class TelteZaClass
    {
        #region NSE FNO

        /// <summary>
        /// Returns the full path of an XML file holding the net final delivery rows and their
        /// schema, or an error string. The out values carry the owner logo, the first column of a
        /// generated company row, and the client name and terminal code. The steps run in a fixed
        /// order: OptionHistory, the delivery query, client print information, the owner image, the
        /// company row, then the file write.
        /// </summary>
        public string getUltimateDelvStatus(string lcClientcode, string ldPoaDate, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, out MemoryStream loLogo, out string loCompanyDetails, out string tcDLLError, out string lcClientName, out string lcTerminalCode, string tcSortorder, int tnAscdesc)
        {
            clientlevel.Thinclientlevel.Clientlogin loClientLogin = new clientlevel.Thinclientlevel.Clientlogin();

            // Built before the client code is decoded, so the log shows the code as received; the
            // data string is masked as "***".
            string mcLogsql = "" + lcClientcode + "#" + ldPoaDate + "#" + lcFirmnumber + "#" + lcFinancialYear + "#" + lcBranchId + "#***#" + lcMenuName + "";
            lcClientcode = Decodethestring(lcClientcode, true);
            DataTable loDeliveryData = null, loOwnerData = null; DataTable loClientInfo = new DataTable();
            tcDLLError = "";
            loLogo = null;loCompanyDetails = null;
            string lcErrormessage = "", lcConnectionMessage = "", lcLogsql = string.Empty;
            var lnDeliveryMode = 1; int lnDeliveryFlag = 0;
            // This parse sits outside the try block. A date not in dd/MM/yyyy form, such as one
            // using dashes, throws a FormatException to the caller instead of being logged.
            DateTime ldPoaDateValue = DateTime.ParseExact(ldPoaDate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            StringBuilder loCompanySql = new StringBuilder();
            lcClientName = "";
            lcTerminalCode = "";
            try
            {

                tcDLLError = "";
                loLogo = null;
                loCompanyDetails = null;

                lcConnectionMessage = OptionHistory(lcFirmnumber, lcClientcode, "CLIENT", lcMenuName + "getUltimateDelvStatus", "NSE", "CLIENT", "", lcDataString, lcFinancialYear, lcBranchId);

                // Substring(0, 2) needs at least two characters, so a shorter status throws; the
                // catch below turns that into the "Error in" reply.
                if (lcConnectionMessage.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcConnectionMessage, false);
                    // The full text is logged first; only messages containing "Exception" reach
                    // the caller, and any other text is replaced by a generic message.
                    lcConnectionMessage = lcConnectionMessage.Contains("Exception") ? lcConnectionMessage : "Error to connect Database";
                    Kill(oConn);
                    return lcConnectionMessage;
                }

                // Initconnection is called again before each query, and each query's status is
                // then read from oConn.gcErrormessage rather than from this return value.
                lcConnectionMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                loDeliveryData = loClientLogin.NetFinaldelivery(lnDeliveryMode, lcFirmnumber, ldPoaDateValue, lnDeliveryFlag, lcClientcode, "",  oConn, 1, "", 0, tcSortorder, tnAscdesc);
                lcErrormessage = oConn.gcErrormessage;
                tcDLLError = oConn.gcErrormessage;
                if (lcErrormessage.Substring(0, 2) != "OK")
                {
                    lcErrormessage = "Error: " + MethodBase.GetCurrentMethod().Name + "~" + Environment.NewLine + "Parameters: " + mcLogsql + Environment.NewLine + "Exception: " + lcErrormessage;
                    WriteMessageLog(lcErrormessage, false);
                    loClientLogin = null;

                    Kill(oConn);
                    oConnDisconnnect();

                    return "Error in " + MethodBase.GetCurrentMethod().Name;
                }

                lcConnectionMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                // The client code is wrapped as a one-item quoted list with single quotes doubled,
                // so AB'C becomes ('AB''C').
                loClientInfo = loClientLogin.getClientprintinformation(oConn, "('" + (lcClientcode ?? string.Empty).Replace("'", "''") + "')", 1, 0, 0);
                lcErrormessage = oConn.gcErrormessage;
                if (lcErrormessage.Substring(0, 2) != "OK")
                {
                    lcErrormessage = "Error: " + MethodBase.GetCurrentMethod().Name + "~" + Environment.NewLine + "Parameters: " + mcLogsql + Environment.NewLine + "Exception: " + lcErrormessage;
                    WriteMessageLog(lcErrormessage, false);
                    loClientLogin = null;
                    Kill(oConn);
                    oConnDisconnnect();
                    return "Error in " + MethodBase.GetCurrentMethod().Name;
                }
                // Only the first row is used; when there are no rows, the name and terminal code
                // stay empty.
                if (loClientInfo.Rows.Count > 0)
                {
                    lcClientName = loClientInfo.Rows[0]["long_name"].ToString();
                    lcTerminalCode = loClientInfo.Rows[0]["TMNL_CODE"].ToString();
                }
                lcConnectionMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                // The condition rownum < 2 limits the owner query to one row.
                lcLogsql = " Select image from owner where firm_gst_no = '" + (lcFirmnumber ?? string.Empty).Replace("'", "''") + "' and rownum < 2 ";

                loOwnerData = oConn.Ld_Datatable(lcLogsql);
                lcErrormessage = oConn.gcErrormessage;
                if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                {
                    if (loOwnerData != null && loOwnerData.Rows.Count > 0)
                    {
                        // The "as byte[]" cast yields null for DBNull or non-binary values, so the
                        // logo stays null when there is no usable image.
                        var blob = loOwnerData.Rows[0]["image"] as byte[];
                        if (blob != null && blob.Length > 0)
                        {
                            // After Write, the stream position is at its end, so a reader must
                            // seek to zero before reading the image.
                            MemoryStream memoryStream = new MemoryStream();
                            memoryStream.Write(blob, 0, blob.Length);
                            loLogo = memoryStream;
                        }
                    }
                    
                    
                    Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcLDDataString);
                    loCompanySql = new StringBuilder();
                    loCompanySql.Append("select  '' as        compname,");
                    loCompanySql.Append("        ''                                                                  ");
                    loCompanySql.Append("           As address,                                                    ");
                    loCompanySql.Append("       '00000000'                                                                ");
                    loCompanySql.Append("           As PHONE,                                                     ");
                    loCompanySql.Append("       '00000000'                                                                ");
                    loCompanySql.Append("           As FAX,                                                   ");
                    loCompanySql.Append("       ''                                                          ");
                    loCompanySql.Append("           As EMAIL,                                     ");
                    loCompanySql.AppendFormat("       ''           As WEBSITE,   '{0}'        As FIRMID,", (lcFirmnumber ?? string.Empty).Replace("'", "''"));
                    loCompanySql.Append("       ''           As Registration_no,");
                    loCompanySql.Append("       ''           As Service_Tax,");
                    loCompanySql.AppendFormat("               {0}               As Slipprint,  '{1}'  As Financialyear", "1", (lcFinancialYear ?? string.Empty).Replace("'", "''"));
                    loCompanySql.AppendFormat(" from dual where '{0}' = '{0}' ", (lcFinancialYear ?? string.Empty).Replace("'", "''"));
                    loOwnerData = oConn.Ld_Datatable(loCompanySql.ToString());
                    lcErrormessage = oConn.gcErrormessage;

                    if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                    {
                        // Only column zero, compname, is passed out. When there are no rows, the
                        // caller receives "No Data Found" instead.
                        if (loOwnerData != null && loOwnerData.Rows.Count > 0) loCompanyDetails = loOwnerData.Rows[0][0].ToString();
                        else loCompanyDetails = "No Data Found";
                    }
                    else
                    {

                        lcErrormessage = "Error: " + MethodBase.GetCurrentMethod().Name + "~" + Environment.NewLine + "Parameters: " + mcLogsql + Environment.NewLine + "Exception: " + lcErrormessage;
                        WriteMessageLog(lcErrormessage, false);
                        loClientLogin = null;

                        Kill(oConn);
                        oConnDisconnnect();

                        return "Error in " + MethodBase.GetCurrentMethod().Name;

                    }
                    // Serialising a DataTable to XML needs a table name, so one is set before
                    // writing.
                    loDeliveryData.TableName = "Table";
                    // A new Guid in the file name keeps concurrent calls from overwriting each
                    // other's file. The TempFiles folder must already exist, or WriteXml throws
                    // and the catch returns the error string.
                    string mcFileName = "TempFile" + Guid.NewGuid().ToString() + ".xml";
                    string mcFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempFiles", mcFileName);
                    loDeliveryData.WriteXml(mcFilePath,XmlWriteMode.WriteSchema);


                    loClientLogin = null;

                    Kill(oConn);
                    oConnDisconnnect();

                    // Success is reported as this path; every failure branch instead returns text
                    // beginning "Error in" or a connection message.
                    return mcFilePath;
                }
                else
                {


                    lcErrormessage = "Error: " + MethodBase.GetCurrentMethod().Name + "~" + Environment.NewLine + "Parameters: " + mcLogsql + Environment.NewLine + "Exception: " + lcErrormessage;
                    WriteMessageLog(lcErrormessage, false);
                    loClientLogin = null;
                    Kill(oConn);
                    oConnDisconnnect();

                    return "Error in " + MethodBase.GetCurrentMethod().Name;
                }
            }
            catch (Exception exc)
            {

                oConnDisconnnect();

                // Both the exception message and its stack trace go to the log, but the caller
                // receives only the generic "Error in" text.
                lcErrormessage = "Exception: " + exc.Message.ToString() + Environment.NewLine + exc.StackTrace.ToString() + Environment.NewLine + lcErrormessage;

                WriteMessageLog("Exception while getting MarginalPledge PDF: " + lcErrormessage, false);

                loClientLogin = null;

                Kill(oConn);
                return "Error in " + MethodBase.GetCurrentMethod().Name;
            }
        }




        #endregion


        /// <summary>
        /// Builds SQL text without running it. "NSE" (after trimming) selects the string 'IN' as
        /// NSEID, and any other value selects the number 1. A null exchange value throws on Trim.
        /// </summary>
        public string getMemberShipCode(string tcExchOperation, string lcFirmNumber)
        {
            string lcSql = string.Empty;
            lcSql += "Select ";

            lcSql = lcSql + "       '" + (lcFirmNumber ?? string.Empty).Replace("'", "''") + "'          As FIRM_GST_NO,";


            if (tcExchOperation.Trim() == "NSE") lcSql += "       'IN'              As NSEID ";
            else lcSql += "       1               As NSEID  ";
            lcSql += " from dual";

            return lcSql;
        }
        //get  angle client spanmargin
        public string getClientSpanMargin(string lcFromDate, int lnAngleselection, string lcClientCode, string lcMenuName, string lcBranchId, string p_sql)
        {
            // On success, returns "OK:" followed by the temp file base name, the JSON rows and the
            // three margin totals, each part followed by "~". Failures return a connection
            // message, an exception text or an "Error in" string.
            string lcErrormessage = "";

            string InitclientMarginString = "", lcDataString = "", lcUserName = "", lcMarginProcessdate = "";
            lcClientCode = Decodethestring(lcClientCode, true);
            DateTime ldFromDate = DateTime.ParseExact(lcFromDate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            //Retrieving the last trading date
            string lcLastTradeDate = getLastTradeDate(!string.IsNullOrEmpty(p_sql) ? p_sql.Split('|')[0] : lcDataString, ldFromDate, 1);
            // The last trade date comes back as a dd/MM/yyyy string. It is looked up with the
            // first pipe-separated part of p_sql as the data string, or with the empty data string
            // when p_sql is null or empty.
            DateTime mlFromdatetimeformat = DateTime.ParseExact(lcLastTradeDate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));

            DataTable loSpanMargin = null;


            string mcTempFilePath = "";
            string[] lcSqlParts;
            clientlevel.Cliole loCliole;
            clientlevel.Thinclientlevel.Clientlogin loClientLogin;
            string lcJsonPath = "";
            double lnTotMargin = 0;
            double lnVaRMargin = 0;
            double lnExMargin = 0;

            string mcLogsql = "" + lcFromDate + "#" + lnAngleselection + "#" + lcClientCode + "#" + lcMenuName + "";
            try
            {

                // p_sql must hold at least four pipe-separated parts: part 0 is the data string
                // and part 3 is the user name. Fewer parts, or a null p_sql, throws here and is
                // caught below.
                if (p_sql != "")
                {
                    lcSqlParts = p_sql.Split('|');
                    lcDataString = lcSqlParts[0];
                    lcUserName = lcSqlParts[3];

                    lcMarginProcessdate = QueryClientValue(lcFromDate);

                    // A data string that carries an exception text is returned as it is, before
                    // any connection is opened.
                    if (lcDataString.Contains("Exception"))
                    {
                        return lcDataString;
                    }
                }


                // Here OptionHistory receives the data string first, then the user name and the
                // margin process date in later positions.
                lcErrormessage = OptionHistory(lcDataString, lcClientCode, "OPTION", "getClientSpanMargin", "NSE", "CLIENT", "", lcUserName, lcMarginProcessdate, lcBranchId);

                if (lcErrormessage.Substring(0, 2) != "OK")
                {
                    lcErrormessage = lcErrormessage + Environment.NewLine + "Parameters: " + mcLogsql;
                    WriteMessageLog("Error.getClientSpanMargin.OptionHistory: " + lcErrormessage, false);

                    Kill(oConn);
                    return lcErrormessage;
                }

                loCliole = new Cliole();
                loClientLogin = new clientlevel.Thinclientlevel.Clientlogin();

                loSpanMargin = loClientLogin.getClientspanmargin(ldFromDate, lnAngleselection, lcClientCode, mlFromdatetimeformat, oConn);

                lcErrormessage = oConn.gcErrormessage;

                if (lcErrormessage.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcErrormessage, false);
                    lcErrormessage = lcErrormessage.Contains("Exception") ? lcErrormessage : "Error to connect Database";
                    Kill(loCliole);
                    Kill(oConn);
                    return lcErrormessage;
                }

                // With no rows, all three totals stay 0, and the JSON and the file are still
                // produced.
                lnTotMargin = 0; lnVaRMargin = 0; lnExMargin = 0;
                if (loSpanMargin.Rows.Count > 0)
                {

                    lnTotMargin = Convert.ToDouble(loSpanMargin.Compute("Sum(FIN_MARGIN)", string.Empty));
                    lnVaRMargin = Convert.ToDouble(loSpanMargin.Compute("Sum(VAR_MARGIN)", string.Empty));
                    lnExMargin = Convert.ToDouble(loSpanMargin.Compute("Sum(PREAPPLYMARGIN)", string.Empty));
                }


                // The JSON is built before the table is copied. Tildes are removed because "~"
                // separates the fields of the reply string.
                InitclientMarginString = DataTableToJSONWithJSONNet(loSpanMargin, null);
                InitclientMarginString = InitclientMarginString.Replace("~", "");


                loSpanMargin = CopyTableAsStrings(loSpanMargin);

                // This is the base name without an extension; the same base name is passed to
                // fnZipData and returned to the caller.
                lcJsonPath = "TempFile" + RandomUpperCode();
                mcTempFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempFiles", lcJsonPath + ".xml");
                loSpanMargin.TableName = "Table";
                loSpanMargin.WriteXml(mcTempFilePath);
                loSpanMargin = null;
                fnZipData(lcJsonPath);

                // For example, file TempFileAB, JSON J and margins 2.5, 1 and 10 give
                // "OK:TempFileAB~J~2.5~1~10~". The number formatting follows the current culture.
                lcErrormessage = string.Concat("OK:", lcJsonPath, "~", InitclientMarginString, "~", lnExMargin, "~", lnVaRMargin, "~", lnTotMargin, "~");

                Kill(loCliole);
                Kill(oConn);
                return lcErrormessage;

            }
            catch (Exception exc)
            {
                lcErrormessage = "Exception: " + exc.Message.ToString() + Environment.NewLine + "StackTrace: " + exc.StackTrace.ToString() + Environment.NewLine + "Parameters: " + mcLogsql;


                WriteMessageLog("Error.getClientSpanMargin: " + lcErrormessage, false);

                Kill(oConn);
            }
            // This point is reached only through the catch. There lcErrormessage starts with
            // "Exception:", so the caller receives the exception text together with its stack
            // trace.
            Kill(oConn);
            lcErrormessage = lcErrormessage.Substring(0, 2) == "OK" ? "Error in " + MethodBase.GetCurrentMethod().Name : lcErrormessage;
            return lcErrormessage;
        }
        /// <summary>
        /// Null or whitespace messages, and messages starting with "OK", pass silently. Any other
        /// message is logged and thrown with its first three characters removed, so "ER:timeout"
        /// becomes "timeout".
        /// </summary>
        void ThrowOnError(string tcErrormessage)
        {

            // A non-blank message of one character fails at Substring(0, 2). A two-character
            // message that is not "OK" fails at Substring(3).
            if (!(string.IsNullOrWhiteSpace(tcErrormessage)) && (tcErrormessage.Substring(0, 2) != "OK"))
            {
                string lcErrormessage;
                // MethodBase.GetCurrentMethod() names ThrowOnError itself here, not the method
                // that called it.
                lcErrormessage = "Error: " + MethodBase.GetCurrentMethod().Name + Environment.NewLine +
                "Exception: " + tcErrormessage.Substring(3);
                WriteMessageLog(lcErrormessage, false);
                throw new Exception(lcErrormessage);
            }
        }
    }
}
