/*
 * Records payment requests and runs client and contract lookups against the database connection
 * `oConn`, which the partial class holds. `setPayementDetails` splits a pipe-separated record and
 * checks it. It then writes a one-row table to an XML file and hands that file to the client login
 * object's `PaymentReq_Save`. The lookup methods first pass a gate (`OptionHistory` or
 * `Initconnection`) whose result must start with "00". Then they build SQL from resource fragments
 * and escaped values, run it through `oConn.Ld_Datatable`, and read the status from the first two
 * characters of `oConn.gcErrormessage`. Most paths end by releasing `oConn` with `Kill`, often
 * after `oConnDisconnnect`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web.Configuration;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Globalization;
using System.Net.Mail;
using System.Data.Sql;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.Data.SqlClient;
using System.Data.OleDb;
using App.Models;


namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns one of three things: a newline-separated list of validation messages, a failure
        /// text, or an XML success result set. Status-prefixed codes come back when the gate fails
        /// or an exception occurs.
        /// </summary>
        public string setPayementDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcRecordString, string lcMenuName)
        {
            clientlevel.Thinclientlevel.Clientlogin loginobj = new clientlevel.Thinclientlevel.Clientlogin();
            string lcServiceName = null;
            DataTable dt_Ledger = null;
            // Field positions used below: 0 amount, 2 encoded firm number, 3 pay mode, 4 payment
            // category, 5 email, 6 record code, 7 record name, 8 metadata.
            string[] Clobendrecord = (lcRecordString ?? string.Empty).Split(('|'));
            string lcErrStr = "", lcResult = "";
            string lcSource1 = lcFirmNumber + "|" + lcFinancialYear + "|" + lcBranchId + "|" + lcDataString + "|" + lcRecordString;
            bool lbActErrorSave = true;
            string lcActErrorString = "";
            // This early return happens before any connection work, so it skips `Kill`.
            if (string.IsNullOrEmpty(lcRecordString))
            {
                lcErrStr = "Blank Record String";
                WriteMessageLog(MethodBase.GetCurrentMethod().Name + ">>" + Environment.NewLine + StringResources.ReadString(16496) + lcErrStr, false);
                return lcErrStr;
            }

            {
                try
                {

                    // `OptionHistory` acts as the gate: only a result starting with "00" lets the
                    // request continue. A result shorter than two characters makes `Substring`
                    // throw, which lands in the catch.
                    lcResult = OptionHistory(lcFirmNumber, Decodethestring(Clobendrecord[2], true), "OLE", "CB_ADDRESSBOOK", "CbrUpDel.aspx", StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
                    if (lcResult.Substring(0, 2) != "00")
                    {
                        loginobj = null;
                        oConnDisconnnect();
                        Kill(oConn);
                        // The two-character code is prepended to the whole result, so a result
                        // such as "05xyz" is returned as "0505xyz".
                        return (lcResult.Substring(0, 2) + lcResult);
                    }
                    // The checks run only when the record has at least six fields. Each failed
                    // check appends its own line, so one request can report several problems.
                    if (Clobendrecord.Length >= 6)
                    {
                        if (string.IsNullOrWhiteSpace(Clobendrecord[5]))
                        {
                            lcErrStr = lcErrStr + "Email id cannot be blank" + Environment.NewLine;
                        }
                        double ldAmount;
                        if (string.IsNullOrWhiteSpace(Clobendrecord[0]) || (double.TryParse(Clobendrecord[0], out ldAmount) && ldAmount == 0))
                        {
                            lcErrStr = lcErrStr + "Amount cannot be zero or blank" + Environment.NewLine;
                        }
                        if (string.IsNullOrWhiteSpace(Clobendrecord[4]))
                        {
                            lcErrStr = lcErrStr + "Payment  type Cannot be blank" + Environment.NewLine;
                        }
                    }

                    // The table is built and saved only when no check added a message. Otherwise
                    // the accumulated messages are returned unchanged at the end.
                    if (string.IsNullOrWhiteSpace(lcErrStr))
                    {


                        dt_Ledger = new DataTable();
                        dt_Ledger.TableName = "PayDetail";
                        dt_Ledger.Columns.AddRange(new DataColumn[]
                        {
                        new DataColumn("PAYAmount", typeof(double)) ,
                        new DataColumn("PayCategory", typeof(string)) ,
                        new DataColumn("FirmNumber", typeof(string)) ,
                        new DataColumn("PayMode", typeof(double)) ,
                        new DataColumn("PayRecordName", typeof(string)) ,
                        new DataColumn("Emailid", typeof(string)) ,
                        new DataColumn("PayRecordCode", typeof(string)) ,
                        new DataColumn("OrderSatus", typeof(int)) ,
                        new DataColumn("premetadata", typeof(string)) ,
                        new DataColumn("PayGatewayType", typeof(int))
                        });


                        DataRow drDataRow = dt_Ledger.NewRow();
                        // The amount is parsed with the current culture and stored with its
                        // fraction. A non-numeric value throws a FormatException, which ends up in
                        // the catch.
                        drDataRow["PAYAmount"] = Convert.ToDouble(Clobendrecord[0]);
                        drDataRow["PayCategory"] = Clobendrecord[4];
                        drDataRow["FirmNumber"] = Decodethestring(Clobendrecord[2], true);
                        // `PayMode` is a double column, so the `DataRow` converts the string on
                        // assignment. A non-numeric value throws and is handled by the catch.
                        drDataRow["PayMode"] = Clobendrecord[3];
                        // Indexes 7 and 8 need a record of at least nine fields. A shorter record
                        // throws `IndexOutOfRangeException`, and the catch turns it into the "07"
                        // message.
                        drDataRow["PayRecordName"] = Clobendrecord[7];
                        drDataRow["Emailid"] = Clobendrecord[5];
                        drDataRow["PayRecordCode"] = Clobendrecord[6];
                        drDataRow["OrderSatus"] = 0;
                        drDataRow["premetadata"] = Clobendrecord[8];
                        drDataRow["PayGatewayType"] = 2;
                        dt_Ledger.Rows.Add(drDataRow);


                        {
                            // The table that is written to disk is the one returned by
                            // `CopyTableAsStrings`, not the typed table built above.
                            dt_Ledger = CopyTableAsStrings(dt_Ledger);
                        }

                        string lcfilenameSeed;
                        {
                            lcfilenameSeed = "Income_" + RandomUpperCode();
                        }
                        // The XML file goes under the application base directory, in the folder
                        // named by the resource string, with the generated name plus ".xml".
                        String path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), lcfilenameSeed + ".xml");
                        String Add_XmlPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748)) + "info.txt";


                        // `WriteSchema` embeds the schema in the file, so whoever reads it can
                        // rebuild the column definitions along with the row.
                        dt_Ledger.WriteXml(path, System.Data.XmlWriteMode.WriteSchema);

                        lcResult = OptionHistory(lcFirmNumber, Decodethestring(Clobendrecord[2], true), "OLE", "CB_ADDRESSBOOK", "CbrUpDel.aspx", StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
                        lbActErrorSave = false;
                        bool isPaymtStatus;
                        // The save receives the path of the file just written, the branch, the
                        // shared connection and the decoded firm number; its boolean result
                        // chooses the reply.
                        isPaymtStatus = loginobj.PaymentReq_Save(path, Add_XmlPath, 0, lcBranchId, oConn, Decodethestring(Clobendrecord[2], true));

                        if (isPaymtStatus == false)
                        {
                            lcErrStr = "Error in Payment Record save";
                            WriteMessageLog(lcErrStr, false);
                        }
                        else
                        {
                            // Callers receive this XML result set on success instead of a "00"
                            // code.
                            lcErrStr = "<RESULT_SET><RESULT><ERR_NO>SUCCESS</ERR_NO></RESULT></RESULT_SET>";
                        }

                        dt_Ledger = null;
                        loginobj = null; Kill(oConn);


                    }
                    oConnDisconnnect();
                    loginobj = null;
                    Kill(oConn);
                    return lcErrStr;
                }
                catch (Exception ex)
                {
                    oConnDisconnnect();
                    // The log includes the full raw record string, email and amount included.
                    WriteMessageLog("Error" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace.ToString() + Environment.NewLine + StringResources.ReadString(9026) + lcServiceName + Environment.NewLine + StringResources.ReadString(65153) + lcRecordString, false);
                    loginobj = null; Kill(oConn);
                    // The "07" prefix marks any exception thrown inside the try, including index,
                    // format and conversion errors from the record.
                    return "07Exception Occured while confirming Order.";
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Connects through `Initconnection`, queries by decoded record code and date, and reads
        /// the first cell of the first row. It returns "00" once the query has run, or the login
        /// status, or a resource message on exception.
        /// </summary>
        private string GetPaymentReference(string lcFirmNumber, string lcSeccode, string lcClientCode, string lcRecordCode, string lcDate, string lcAction)
        {
            // The text kept for the error log shows "****" in place of the security code.
            string lcSource = StringResources.ReadString(65257) + lcFirmNumber + StringResources.ReadString(65286) + "****" + StringResources.ReadString(65323) + lcRecordCode + StringResources.ReadString(65354) + lcClientCode + StringResources.ReadString(65381) + lcDate;
            string lcQuery = "";
            string lcLoginStr = "";
            string lcErrString = "";
            string lcReference = "";
            DateTime formatCatchTime = DateTime.ParseExact(lcDate, "dd/MM/yyyy", new CultureInfo("en-US"));
            lcRecordCode = Decodethestring(lcRecordCode.Trim(), true);
            DataTable dt_sett = new DataTable();
            try
            {
                lcLoginStr = Initconnection(lcFirmNumber, lcSeccode, lcClientCode, lcAction);
                // A failed login returns its status code twice over, in the same form as in
                // `setPayementDetails`.
                if (lcLoginStr.Substring(0, 2) != "00")
                {
                    oConnDisconnnect();
                    Kill(oConn);
                    return (lcLoginStr.Substring(0, 2) + lcLoginStr);
                }

                lcQuery = StringResources.ReadString(65414);
                // The record code is escaped before concatenation; the date is inserted as given.
                lcQuery = lcQuery + StringResources.ReadString(65531) + EscapeSqlValue(lcRecordCode) + StringResources.ReadString(8240);
                lcQuery = lcQuery + StringResources.ReadString(65600) + lcDate + StringResources.ReadString(65685);
                lcQuery += StringResources.ReadString(65720);

                dt_sett = oConn.Ld_Datatable(lcQuery);
                lcErrString = oConn.gcErrormessage;
                if (lcErrString.Substring(0, 2) == "00")
                {
                    if (dt_sett != null)
                    {
                        if (dt_sett.Rows.Count > 0)
                        {
                            // Only column 0 of row 0 is read; other rows are ignored.
                            lcReference = dt_sett.Rows[0][0].ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                oConnDisconnnect();
                lcErrString = StringResources.ReadString(65803) + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace.ToString() + Environment.NewLine + StringResources.ReadString(9026) + lcQuery + Environment.NewLine + StringResources.ReadString(65153) + lcSource;
                WriteMessageLog(lcErrString, true);
                Kill(oConn);
                // On exception the caller gets a resource message rather than a two-character
                // status.
                return StringResources.ReadString(65836);
            }
            oConnDisconnnect();
            Kill(oConn);
            return "00";
        }

        /// <summary>
        /// Returns "{}" for no rows, a resource prefix followed by JSON rows, or a message starting
        /// with "RP" on any failure.
        /// </summary>
        public string getDigitalContractsLookup(string lcFirmNumber, string lcClientCode, string lcStartDate, string lcEndDate, string lcMenuName, string lcFinancialYear, string lcBranchId, string lcDataString)
        {

            string lcsrc = "";
            string lcret = "";
            DataTable dt_DigiReceipts;
            // Both dates must be dd/MM/yyyy. They are parsed before the try, so a bad value throws
            // to the caller.
            DateTime lcStartD = DateTime.ParseExact(lcStartDate, "dd/MM/yyyy", new CultureInfo("en-US"));
            DateTime lcEndD = DateTime.ParseExact(lcEndDate, "dd/MM/yyyy", new CultureInfo("en-US"));
            lcClientCode = Decodethestring(lcClientCode.Trim(), true);
            string lcSettingsSrc = lcFirmNumber + "|" + lcClientCode + "|" + lcStartDate + "|" + lcEndDate + "|" + lcMenuName + "|" + lcFinancialYear + "|" + lcDataString + "|" + lcBranchId + "|" + lcDataString;
            try
            {

                lcsrc = OptionHistory(lcFirmNumber, lcClientCode, "OLE", "CB_DIGICONTRACTS", "CbrUpDel.aspx", StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcsrc.Substring(0, 2) == "00")
                {
                    System.Text.StringBuilder lcsb = new System.Text.StringBuilder();
                    lcsb.Append(StringResources.ReadString(65954));
                    lcsb.Append(StringResources.ReadString(66023));
                    lcsb.Append(StringResources.ReadString(66090));
                    lcsb.Append(StringResources.ReadString(66155));
                    lcsb.Append(StringResources.ReadString(66224));
                    lcsb.Append(StringResources.ReadString(66325));
                    lcsb.Append(StringResources.ReadString(66388));
                    lcsb.Append(StringResources.ReadString(66507));
                    lcsb.Append(StringResources.ReadString(66606));
                    // Each value is placed at the format placeholder of its resource fragment;
                    // firm and client codes are escaped first.
                    lcsb.AppendFormat(StringResources.ReadString(66679), EscapeSqlValue(lcFirmNumber));
                    lcsb.AppendFormat(StringResources.ReadString(66750), EscapeSqlValue(lcClientCode));
                    // The dates are reformatted as dd-MMM-yyyy using the current culture, so the
                    // month abbreviation follows that culture, while parsing used en-US.
                    lcsb.AppendFormat(StringResources.ReadString(66809), lcStartD.ToString("dd-MMM-yyyy"));
                    lcsb.AppendFormat(StringResources.ReadString(66953), lcEndD.ToString("dd-MMM-yyyy"));
                    lcsb.Append(StringResources.ReadString(67074));
                    lcsb.Append(StringResources.ReadString(67177));
                    lcsb.Append(StringResources.ReadString(67286));
                    lcsb.Append(StringResources.ReadString(67365));
                    lcsb.Append(StringResources.ReadString(67450));
                    lcsb.Append(StringResources.ReadString(67523));

                    dt_DigiReceipts = oConn.Ld_Datatable(lcsb.ToString());
                    // A status of "00" means the query succeeded, even if it returned no rows.
                    if ((Convert.ToBoolean(oConn.gcErrormessage.Substring(0, 2) == "00")))
                    {
                        if (dt_DigiReceipts.Rows.Count == 0)
                        {
                            // An empty result becomes the literal "{}" without the success prefix
                            // used below.
                            lcret = "{}";
                        }
                        else
                        {

                            lcret = StringResources.ReadString(883) + DataTableToJSONWithJSONNet(dt_DigiReceipts, null);
                        }
                    }
                    else
                    {
                        // `Substring(2)` removes the status code and appends only the message text
                        // after "RP…papers".
                        lcret = "RPCouldn't retrieve papers" + oConn.gcErrormessage.Substring(2);
                        WriteMessageLog(lcret, true);
                    }
                }
                else
                {
                    lcret = "RPCouldn't retrieve papers" + lcsrc.Substring(2);
                    WriteMessageLog(lcret, false);
                }
            }
            catch (Exception ex)
            {
                oConnDisconnnect();
                WriteMessageLog("Error occurred while retrieving the papers." + ex.Message.ToString() + " " + ex.StackTrace.ToString(), false);
                lcret = "RPError occurred while retrieving the papers.";
            }
            // On the exception path `oConnDisconnnect` runs twice: once in the catch and again
            // here.
            oConnDisconnnect();
            Kill(oConn);
            return lcret;
        }

        /// <summary>
        /// Returns a resource prefix plus one named column of the matching row, a not-found
        /// message, or an error message with the action. It returns an empty string when
        /// `Initconnection` does not return "00".
        /// </summary>
        private string LookupClientRecord(string lcFirmNumber, string lcSeccode, string lcClientCode, string lcRecordCode, string lcAction)
        {
            string lcResult = "";
            string lcRetStr = "";
            string lcValue = "";
            lcResult = Initconnection(lcFirmNumber, lcSeccode, lcClientCode, lcAction);
            DataTable dt_Record;
            string lcstr;
            if (lcResult.Substring(0, 2) == "00")
            {
                lcstr = StringResources.ReadString(67825);
                lcstr += StringResources.ReadString(67932);
                lcstr = lcstr + StringResources.ReadString(67973) + EscapeSqlValue(lcFirmNumber) + StringResources.ReadString(8240);
                // The record code is padded on the right to ten characters, so "AB12" becomes
                // "AB12" followed by six spaces. Longer codes are left as they are.
                lcstr = lcstr + StringResources.ReadString(68044) + EscapeSqlValue(lcRecordCode).PadRight(10, ' ') + StringResources.ReadString(8282);
                dt_Record = oConn.Ld_Datatable(lcstr);

                if (oConn.gcErrormessage.Substring(0, 2).Trim() == "00")
                {
                    // Zero rows gives the not-found message. Any other case, including a null
                    // table, goes on to read row 0.
                    if (dt_Record != null && dt_Record.Rows.Count == 0)
                    {
                        lcRetStr = StringResources.ReadString(68107);
                        WriteMessageLog(lcRetStr, false);
                    }
                    else
                    {
                        // Only the first matching row's column is returned.
                        lcValue = dt_Record.Rows[0][StringResources.ReadString(68176)].ToString();
                        lcRetStr = StringResources.ReadString(883) + lcValue;
                    }
                }
                else
                {
                    lcRetStr = StringResources.ReadString(68187) + lcAction;
                    WriteMessageLog(lcRetStr, false);
                }
            }

            // There is no try here, so exceptions reach the caller without `Kill`. On normal paths
            // the connection is killed but `oConnDisconnnect` is not called.
            Kill(oConn);
            return lcRetStr;
        }
    }
}
