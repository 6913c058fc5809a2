/*
 * Fetches two data sets through Objct.Nbfcctrl, first with entry mode 1 and then with entry mode
 * 2, and returns them as one "Ł"-delimited string. Each step runs only when its OptionHistory call
 * returns text starting with "OK". Nbfcctrl reports its status through the shared
 * oConn.gcErrormessage rather than through its return value. Each result table is converted to
 * JSON, written as an XML file under the FinalDownload folder, and zipped with fnZipData. Every
 * exit calls Kill(oConn) and drops Objct.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using ldNSDLDLL;
using Newtonsoft.Json;
using System.Net.Mail;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using Microsoft.VisualBasic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Diagnostics;
using Ionic.Zip;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// lcTodaysDate must be in dd/MM/yyyy format; it is parsed before the try block, so a bad
        /// date throws FormatException straight to the caller.
        /// </summary>
        public string getNBFCFuncding(string lcFirmNumber,string lcTodaysDate,
            string lcClientcode,string lcBranchId,string lcFinancialYear,string lcDataString)
        {
            string lcRetvalue = "", lcStr = "", lcResult2 = "", lcRetunStr = "";
            var Objct = new clientlevel.Thinclientlevel.Clientlogin();
            System.Data.DataTable dtTable = new System.Data.DataTable();
            int lnLocationCode = 0, lnFileNo = 0;
            string lcFileType = "";
            DateTime ldDateFrom = Convert.ToDateTime(DateTime.ParseExact(lcTodaysDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            int lnEntryToShow = 1; DateTime ldTodaysDate = Convert.ToDateTime(DateTime.ParseExact(lcTodaysDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            DateTime ldPaymentDate = Convert.ToDateTime(DateTime.ParseExact(lcTodaysDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            int lnPaymentMode = 0;
            // This keeps the raw inputs, with the client code still encoded, so the exception log
            // can echo exactly what was received.
            lcRetunStr = lcFirmNumber + "Ł" + lcTodaysDate + "Ł" + lcClientcode + "Ł" + lcBranchId + "Ł" + lcFinancialYear + "Ł" + lcDataString;

            lcRetvalue = "";
            lcStr = "";
            lcResult2 = "";
            dtTable = new DataTable();
            // The decoded client code is what both OptionHistory and Nbfcctrl receive.
            lcClientcode = Decodethestring(lcClientcode, true);
            lnLocationCode = 0; 
            lnFileNo = 0; 
            lcFileType = "";
            ldDateFrom = Convert.ToDateTime(DateTime.ParseExact(lcTodaysDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            lnEntryToShow = 1; 
            ldTodaysDate = Convert.ToDateTime(DateTime.ParseExact(lcTodaysDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            ldPaymentDate = Convert.ToDateTime(DateTime.ParseExact(lcTodaysDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            lnPaymentMode = 0;  
            // Resource 883 is the prefix of a successful result; both sections are appended after
            // it.
            lcStr = StringResources.ReadString(883);

            try
            {
                lcRetvalue = OptionHistory(lcFirmNumber, lcClientcode, StringResources.ReadString(25930), StringResources.ReadString(89443), StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);

                // Substring(0, 2) throws on a status shorter than two characters, and that
                // exception is handled by the catch block below.
                if (lcRetvalue.Substring(0, 2) == "OK")
                {
                    // All three dates are the same day, and location, file number, file type and
                    // payment mode are zero or empty; only the entry mode differs between the two
                    // calls.
                    dtTable = Objct.Nbfcctrl(lnLocationCode, lnFileNo, lcFileType, ldDateFrom, lnEntryToShow, ldTodaysDate, ldPaymentDate, oConn, lnPaymentMode,lcClientcode);

                    lcRetvalue = oConn.gcErrormessage;
                    if (lcRetvalue.Substring(0, 2) == "OK")
                    {
                        lcResult2 = DataTableToJSONWithJSONNet(dtTable);
                        // "ŁŁŁ" separates sections of the returned string, so it is stripped from
                        // the JSON to keep the split unambiguous.
                        lcResult2 = lcResult2.Replace("ŁŁŁ", "");
                        // The random suffix keeps each call's files apart in the shared
                        // FinalDownload folder.
                        string lcFileName = "FundingData" + RandomUpperCode();
                        string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FinalDownload", lcFileName + ".xml");

                        // save the DataTable to local disk in XML format
                        dtTable.TableName = "xml_data";
                        // WriteSchema stores the column schema with the rows, so the file can be
                        // read back with its types.
                        dtTable.WriteXml(filePath, System.Data.XmlWriteMode.WriteSchema);
                        // fnZipData is given the name without the ".xml" extension.
                        clsZipFile lcZipTable = fnZipData(lcFileName);
                        // On full success the result reads prefix + name1 + "ŁŁŁ" + json1 + "ŁŁŁ"
                        // + name2 + "ŁŁŁ" + json2 + "ŁŁŁ", e.g. P +
                        // "FundingData<code>ŁŁŁ[...]ŁŁŁFundingTransaction<code>ŁŁŁ[...]ŁŁŁ".
                        lcStr += lcFileName + "ŁŁŁ" + lcResult2;
                    }
                    else
                    {
                        // This drops the first three characters of the status and prefixes "Error"
                        // for the log.
                        lcRetvalue = "Error" + lcRetvalue.Substring(3);
                        WriteMessageLog(lcRetvalue);
                        Kill(oConn);
                        Objct = null;
                        // Callers get "1Ł" plus one of two resource messages, chosen by whether
                        // the error text contains resource 89527.
                        return "1Ł" + (lcRetvalue.Contains(StringResources.ReadString(89527)) ? StringResources.ReadString(89691) : StringResources.ReadString(89616));
                    }

                    // The second step has its own OptionHistory gate with a different option
                    // resource. If that gate fails, the first step's file is already on disk but
                    // its text in lcStr is discarded.
                    lcRetvalue = OptionHistory(lcFirmNumber, lcClientcode, StringResources.ReadString(25930), StringResources.ReadString(89782), StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
                    if (lcRetvalue.Substring(0, 2) == "OK")
                    {
                        // Entry mode 2 is the only argument that changes from the first call.
                        lnEntryToShow = 2;
                        dtTable = Objct.Nbfcctrl(lnLocationCode, lnFileNo, lcFileType, ldDateFrom, lnEntryToShow, ldTodaysDate, ldPaymentDate, oConn, lnPaymentMode,lcClientcode);

                        lcRetvalue = oConn.gcErrormessage;
                        if (lcRetvalue.Substring(0, 2) == "OK")
                        {
                            lcResult2 = DataTableToJSONWithJSONNet(dtTable);
                            lcResult2 = lcResult2.Replace("ŁŁŁ", "");
                            string lcFileName = "FundingTransaction" + RandomUpperCode();
                            string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FinalDownload", lcFileName + ".xml");

                            // save the DataTable to local disk in XML format
                            dtTable.TableName = "xml_data";
                            dtTable.WriteXml(filePath, System.Data.XmlWriteMode.WriteSchema);
                            clsZipFile lcZipTable = fnZipData(lcFileName);
                            lcStr += "ŁŁŁ" + lcFileName + "ŁŁŁ" + lcResult2 + "ŁŁŁ";
                        }
                        else
                        {
                            lcRetvalue = "Error" + lcRetvalue.Substring(3);
                            WriteMessageLog(lcRetvalue);
                            Kill(oConn);
                            Objct = null;
                            oConnDisconnnect();
                            return "1Ł" + (lcRetvalue.Contains(StringResources.ReadString(89527)) ? StringResources.ReadString(89691) : StringResources.ReadString(89616));
                        }
                    }
                    else
                    {
                        WriteMessageLog(lcRetvalue);
                        // The OptionHistory message is returned as-is only when it contains
                        // resource 64316; otherwise the generic resource 64331 replaces it.
                        // Neither carries the "1Ł" prefix.
                        if (!lcRetvalue.Contains(StringResources.ReadString(64316)))
                            lcRetvalue = StringResources.ReadString(64331);
                        Kill(oConn);
                        Objct = null;
                        return lcRetvalue;
                    }

                }
                else
                {
                    WriteMessageLog(lcRetvalue);
                    // This is the same message handling as the second gate, applied when the first
                    // OptionHistory call fails and nothing has been fetched.
                    if (!lcRetvalue.Contains(StringResources.ReadString(64316)))
                        lcRetvalue = StringResources.ReadString(64331);
                    Kill(oConn);
                    Objct = null;
                    return lcRetvalue;
                }
            }
            catch (Exception ex)
            {
                // The log entry holds the method name, the raw inputs, the exception message and
                // the stack trace.
                lcRetvalue = "System.Reflection.MethodBase.GetCurrentMethod().Name = " + System.Reflection.MethodBase.GetCurrentMethod().Name + "ŁŁŁ" + System.Environment.NewLine +
                    "lcRetunStr = " + lcRetunStr + System.Environment.NewLine +
                    "ex.Message.ToString() = " + ex.Message.ToString() + System.Environment.NewLine +
                    "ex.StackTrace.ToString() = " + ex.StackTrace.ToString() + System.Environment.NewLine;
                WriteMessageLog(lcRetvalue, true);
                Kill(oConn);
                oConnDisconnnect();
                Objct = null;
                // The 89527 test runs against the whole log text, including the exception message
                // and the echoed inputs.
                return "1Ł" + (lcRetvalue.Contains(StringResources.ReadString(89527)) ? StringResources.ReadString(89691) : StringResources.ReadString(89616));
            }
            // Only the path where both steps succeed reaches here; it releases the connection
            // before returning the accumulated string.
            Kill(oConn);
            Objct = null;
            oConnDisconnnect();
            return lcStr;
        }
    }
}
