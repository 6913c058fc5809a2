/*
 * Builds a client account snapshot and sends limit requests by reading settings through
 * getWebConfigColl, calling outside components and turning their results into strings.
 * MoClientSnapShot loads the SettleOne component by name and calls its SettleOneMobile method
 * through reflection. It then reads the component's gLastErrMsg field as the status and, on an
 * "OK" status, either returns every table as JSON or writes each table to its own XML file.
 * MoFuCallLimitRequest resolves a CTCL IP address and a group id through GetGroupIDDetails, opens
 * an Oracle connection and hands everything to FTApiCallCls.LimitRequest. Failures are logged with
 * WriteMessageLog, and the snapshot paths call oConnDisconnnect and Kill(oConn) before returning.
 */
using System;
using System.Web;
using System.IO;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using System.Data.SqlClient;
using System.ServiceModel.Channels;
using System.Security.Authentication;
using System.Text;
using System.Data.Odbc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using clientlevel;
using System.Globalization;
using System.IO.Compression;
using Ionic.Zip;
using System.Net.Mail;
using System.Net.Security;
using Oracle.ManagedDataAccess.Client;
using System.Data.OleDb;
using System.Dynamic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FTApiCall;
using TelteZa;
using System.Data.Sql;
using System.Security.Cryptography;
using Microsoft.VisualBasic.Devices;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Builds a SELECT on GROUP_FO1 and runs it through DALHelper's COM_SELECT_ACTION. A blank
        /// status or one starting with "OK" counts as success. The method returns the first table
        /// only when it has at least one row, and null otherwise. Any failure is logged in full,
        /// then replaced by a generic exception, so callers see only the resource text and not the
        /// original message.
        /// </summary>
        public System.Data.DataTable GetGroupIDDetails(string vRakshakUserName, string vRakshakUserPassword, string vRakshakDatstring, string vClientCode)
        {
            string uStrReturn = "";

            // Passed both inside the argument array and as the out parameter, so the status
            // written back by the call replaces this empty value.
            string lcErrorMsg = string.Empty;
            // Stays null when the call returns no DataSet, no table or an empty first table.
            System.Data.DataTable uRetnResult = null;

            StringBuilder lcQry = new StringBuilder();

            try
            {
                lcQry.Append("SELECT GROUPIDNO FROM CITRUS_USR.GROUP_FO1 WHERE UCC =");

                lcQry.Append("'" + "'");

                lcQry.Append(StringResources.ReadString(52958));

                lcQry.Append(StringResources.ReadString(53031));

                // Each single quote is doubled, so AB'1 becomes AB''1, which is how SQL writes a
                // quote inside a quoted literal; a null client code is passed on as null.
                lcQry.AppendFormat(StringResources.ReadString(53156), vClientCode == null ? null : vClientCode.Replace("'", "''"));

                DataSet loParam = DALHelper.GetRakshakMethodDataSet(StringResources.ReadString(52389), "COM_SELECT_ACTION", new object[] { lcQry.ToString(), vRakshakUserName, vRakshakUserPassword, vRakshakDatstring, lcErrorMsg }, out lcErrorMsg);

                // The empty branch is the success case; any other status text is thrown and lands
                // in the catch below.
                if (string.IsNullOrWhiteSpace(lcErrorMsg) || lcErrorMsg.StartsWith("OK"))
                {

                }
                else
                {
                    throw new Exception(lcErrorMsg);
                }

                if (loParam != null && loParam.Tables.Count > 0)
                {
                    if (loParam.Tables[0].Rows.Count > 0)
                    {
                        uRetnResult = loParam.Tables[0];
                    }
                }
            }
            catch (Exception lcError)
            {
                // The full text, with the caught message, goes only to the log; the exception
                // thrown next carries just a resource string.
                lcErrorMsg = StringResources.ReadString(794) + lcError.Message;
                WriteMessageLog(lcErrorMsg, true);
                throw new Exception(StringResources.ReadString(53241));
            }

            return uRetnResult;
        }

        /// <summary>
        /// Reads five settings and runs OptionHistory, then stops early if the PID setting is blank
        /// or no CTCL IP address is found. Otherwise it opens an Oracle connection and returns
        /// whatever LimitRequest returns. Every exception is caught and turned into a returned
        /// string, so callers must inspect the text rather than catch errors.
        /// </summary>
        private string MoFuCallLimitRequest(string p_ClientCode, double p_LimitAmount, string p_CollateralAmount, string p_Segment, string p_LimitType, string p_Key)
        {
            string uStrReturn = "NULL";
            System.Data.DataTable ldtb = new System.Data.DataTable();
            // ldtb is only an out target for getWebConfigColl; each call overwrites it, only the
            // returned strings are kept, and it is reset below.
            string DMA_ClaimPayout = getWebConfigColl(StringResources.ReadString(53310), true, out ldtb, "", "");
            string DMA_ClaimPID = getWebConfigColl(StringResources.ReadString(53349), true, out ldtb, "", "");
            string DMA_ClaimPurpose = getWebConfigColl(StringResources.ReadString(53380), true, out ldtb, "", "");
            string lcLimitSetting4 = getWebConfigColl(StringResources.ReadString(53399), true, out ldtb, "", "");
            string lcLimitSetting5 = getWebConfigColl(StringResources.ReadString(53426), true, out ldtb, "", "");
            ldtb = new DataTable();
            try
            {
                // *********************************************************************
                // ***** CALLING THE LIMIT RECALCULATION THROUGH FO API
                // *********************************************************************

                string BT_FO = OptionHistory(p_CollateralAmount, p_ClientCode, "lcLDUserName", "lcLDPassword", StringResources.ReadString(8285), "miNLoginID", "", p_Key, p_Segment, p_LimitType);

                string ldsUserid = StringResources.ReadString(53492);
                string ldsAccessCode = StringResources.ReadString(53501);
                string ldsConnection = DMA_ClaimPayout;
                string lsIpAddress = "";
                string lsGroupId = "";


                if (string.IsNullOrWhiteSpace(DMA_ClaimPID))
                {
                    // The PID check comes after OptionHistory, so that call has already run even
                    // when this early return is taken.
                    return "--NO OPTION HISTORY--";
                }

                lsIpAddress = GetCTCL_IpAddress(ldsUserid, ldsAccessCode, ldsConnection, p_LimitType, 0);
                // GetGroupIDDetails throws a generic exception on failure, which ends the request
                // in the catch below; when it finds no rows, lsGroupId stays empty and is still
                // passed to LimitRequest.
                System.Data.DataTable ldtGroup = GetGroupIDDetails(ldsUserid, ldsAccessCode, ldsConnection, p_ClientCode);
                if (ldtGroup != null && ldtGroup.Rows.Count > 0)
                {
                    // Only the first row's group id is used if the client has several.
                    lsGroupId = Convert.ToString(ldtGroup.Rows[0][StringResources.ReadString(53635)]);
                }

                // The IP check comes after the group lookup, so both queries run even when no
                // address is found.
                if (string.IsNullOrWhiteSpace(lsIpAddress))
                {
                    return StringResources.ReadString(53650);
                }

                string ldsConnectionString;

                // The Dbq value comes from p_Key, while Uid and pwd come from the class's
                // lcLDUserName and lcLDPassword members, not from the same-named string literals
                // passed to OptionHistory above.
                ldsConnectionString = "Driver={ORACLE ODBC DRIVER};Dbq=" + p_Key + ";Uid=" + lcLDUserName + ";pwd=" + lcLDPassword + ";";


                OracleConnection ldsConnHSCITRUS = new OracleConnection(ldsConnectionString);
                ldsConnHSCITRUS.Open();
                FTApiCallCls ldsFTApiCallCls = new FTApiCallCls();
                ldsFTApiCallCls.loConnection = ldsConnHSCITRUS;
                uStrReturn = ldsFTApiCallCls.LimitRequest(DMA_ClaimPurpose, lcLimitSetting4, lcLimitSetting5, "C", p_ClientCode, DMA_ClaimPID, lsGroupId, p_LimitAmount);

                ldsConnHSCITRUS.Dispose();

                ldsFTApiCallCls = null;
            }
            catch (Exception ex)
            {
                string lcErrorMsg = StringResources.ReadString(53865) + System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + Environment.NewLine + " Error while Processing Limit Request. Message - " + ex.Message + " StackTrace - " + ex.StackTrace;
                WriteMessageLog(lcErrorMsg, true);
                // The caller gets the resource prefix plus this method's name; the exception
                // message and stack trace appear only in the log.
                return StringResources.ReadString(53865) + System.Reflection.MethodBase.GetCurrentMethod().Name;
            }


            return uStrReturn;
        }


        /// <summary>
        /// The incoming user id, password and connection string are replaced by configured values,
        /// so the caller's values for them are ignored. On an "OK" status with type ZIP it returns
        /// status, id and JSON. Every other outcome returns the same resource string.
        /// </summary>
        public string MoClientSnapShot(string p_UserId, string p_UserPass, string p_ConnectionString, string p_DataString, string p_TransactionDate, string ClientCode, string p_BranchCode, string ComputerName, Boolean Includespan, Boolean UseFoQuery, string p_Called, string p_Type, string p_sql)
        {
            object Lse1MailRepObj = null;


            string result = "NULL";
            string rez = "";

            System.Data.DataTable ldtb = new System.Data.DataTable();
            // This line sits outside the try, so a null ClientCode throws out of the method
            // instead of reaching the catch.
            ClientCode = Decodethestring(ClientCode.Trim(), true);

            p_UserId = getWebConfigColl(StringResources.ReadString(53947), true, out ldtb, "", "");
            p_UserPass = getWebConfigColl(StringResources.ReadString(53982), true, out ldtb, "", "");
            p_ConnectionString = getWebConfigColl(StringResources.ReadString(53310), true, out ldtb, "", "");




            ldtb = new DataTable();

            try
            {
                string lsBT = "";
                string lsCD = "";
                string lsCO = "";
                // p_sql is pipe-delimited, and parts 0, 3 and 4 are used: "A|x|y|B|C" gives
                // lsBT=A, lsCD=B, lsCO=C. Fewer than five parts throws and lands in the catch, and
                // an empty p_sql leaves all three empty.
                if (p_sql != "")
                {
                    string[] words = p_sql.Split('|');
                    lsBT = words[0];
                    lsCD = words[3];
                    lsCO = words[4];

                }
                string BT_FO = OptionHistory(lsBT, ClientCode, "lcLDUserName", "lcLDPassword", StringResources.ReadString(8285), "miNLoginID", "", lsCD, lsCO, p_BranchCode);
                // result is passed by reference, so the loader can set it; if no object comes
                // back, the GetType call below throws into the catch.
                Lse1MailRepObj = getRakshakAssembly("SETTLEONEDLL.SettleOne", ref result);


                // The date must match the resource format under the en-IN culture, or a
                // FormatException ends in the catch.
                DateTime p_TransactionDateDT = DateTime.ParseExact(p_TransactionDate, StringResources.ReadString(1728), new System.Globalization.CultureInfo("en-IN"));

                System.Type type = Lse1MailRepObj.GetType();

                MethodInfo miSettleOneMobile = type.GetMethod("SettleOneMobile");
                string lcClientCode = ClientCode;

                // The argument order must match SettleOneMobile's thirteen parameters. Connection
                // string and data string are joined into one argument, and the last two are fixed
                // at -1 and false. If GetMethod found nothing, this call throws into the catch.
                object rezObj = miSettleOneMobile.Invoke(Lse1MailRepObj, new object[] { p_UserId, p_UserPass, p_ConnectionString + p_DataString, p_TransactionDateDT, lcClientCode, "", p_Called, p_BranchCode, ComputerName, Includespan, UseFoQuery,-1,false });
                // result becomes the component's public gLastErrMsg value; if no such field
                // exists, result keeps whatever getRakshakAssembly left in it.
                FieldInfo[] fields = Lse1MailRepObj.GetType().GetFields();
                for (int i = 0; i < fields.Length; i++)
                {
                    if (miSettleOneMobile.Name == "SettleOneMobile")
                    {
                        if (fields[i].Name == "gLastErrMsg")
                        {
                            result = Convert.ToString(fields[i].GetValue(Lse1MailRepObj));
                            WriteMessageLog("result:" + result, false);
                            break;
                        }
                    }
                }

                // A return value that is not a DataSet throws an InvalidCastException here.
                DataSet rez1 = (DataSet)rezObj;
                // The id combines the configured user id with a random code and names both the XML
                // file and the returned snapshot.
                string lcClientid = string.Format(StringResources.ReadString(54212), p_UserId, this.RandomUpperCode());

                string uploadfile1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompressFiles", lcClientid + ".xml");
                // A status shorter than two characters makes Substring throw, so the failure
                // string comes from the catch instead.
                if (result.Substring(0, 2) == "OK")
                {
                    // rez1 goes by reference, so BuildSummaryTable can change or replace the
                    // DataSet before it is written.
                    BuildSummaryTable(lcClientCode, ref rez1);
                    if (p_Type.Trim() == "ZIP")
                    {

                        // The XML with schema is written before the column renames below, so the
                        // file keeps the original column names and only the JSON gets the new
                        // ones.
                        rez1.WriteXml(uploadfile1, XmlWriteMode.WriteSchema);
                        // create zip file.
                        clsZipFile newFile = fnZipData(lcClientid);

                        for (int i = 0; i < rez1.Tables.Count; i++)
                        {
                            // Only the table at index 3 is renamed. Each rename is guarded by
                            // Contains, so a missing column is skipped; for example, CashBalA
                            // becomes CashBalAvail.
                            if (i == 3)
                            {
                                if (rez1.Tables[i].Columns.Contains("RLAccId"))
                                {
                                    rez1.Tables[i].Columns["RLAccId"].ColumnName = "RMS_AccId";
                                }
                                if (rez1.Tables[i].Columns.Contains("CashBalA"))
                                {
                                    rez1.Tables[i].Columns["CashBalA"].ColumnName = "CashBalAvail";
                                }
                                if (rez1.Tables[i].Columns.Contains("Squareoff"))
                                {
                                    rez1.Tables[i].Columns["Squareoff"].ColumnName = "SquareoffPending";
                                }
                                if (rez1.Tables[i].Columns.Contains("CashBalT"))
                                {
                                    rez1.Tables[i].Columns["CashBalT"].ColumnName = "CashBalTotal";
                                }
                                if (rez1.Tables[i].Columns.Contains("MarginT"))
                                {
                                    rez1.Tables[i].Columns["MarginT"].ColumnName = "MarginAvail";
                                }
                                if (rez1.Tables[i].Columns.Contains("MarginU"))
                                {
                                    rez1.Tables[i].Columns["MarginU"].ColumnName = "MarginUtilized";
                                }
                                if (rez1.Tables[i].Columns.Contains("MarginS"))
                                {
                                    rez1.Tables[i].Columns["MarginS"].ColumnName = "MarginShortfall";
                                }
                                if (rez1.Tables[i].Columns.Contains("AccountM"))
                                {
                                    rez1.Tables[i].Columns["AccountM"].ColumnName = "ldnow_AccountM";
                                }
                                if (rez1.Tables[i].Columns.Contains("SLBM"))
                                {
                                    rez1.Tables[i].Columns["SLBM"].ColumnName = "ldnow_SLBM";
                                }
                                if (rez1.Tables[i].Columns.Contains("IPOM"))
                                {
                                    rez1.Tables[i].Columns["IPOM"].ColumnName = "ldnow_IPOM";
                                }
                                if (rez1.Tables[i].Columns.Contains("BillReceivable"))
                                {
                                    rez1.Tables[i].Columns["BillReceivable"].ColumnName = "ldnow_BillRec";
                                }
                                if (rez1.Tables[i].Columns.Contains("BillPayable"))
                                {
                                    rez1.Tables[i].Columns["BillPayable"].ColumnName = "ldnow_BillPay";
                                }
                                if (rez1.Tables[i].Columns.Contains("BillGenerated"))
                                {
                                    rez1.Tables[i].Columns["BillGenerated"].ColumnName = "ldnow_BillGen";
                                }
                                if (rez1.Tables[i].Columns.Contains("BillDue"))
                                {
                                    rez1.Tables[i].Columns["BillDue"].ColumnName = "ldnow_BillDue";
                                }
                            }

                            // Each table is serialized twice, once for the log line and once for
                            // the returned text.
                            WriteMessageLog(i + StringResources.ReadString(4910) + DataTableToJSONWithJSONNet(rez1.Tables[i], null), false);
                            // Each table adds a separator and its JSON, so the return reads:
                            // status, separator, id, then one separator-prefixed JSON block per
                            // table.
                            rez += StringResources.ReadString(4910) + DataTableToJSONWithJSONNet(rez1.Tables[i], null);
                        }

                        rez1 = null;
                        oConnDisconnnect();
                        Kill(oConn);
                        return result + StringResources.ReadString(4910) + lcClientid + rez;
                    }
                    else
                    {

                        // Tables are renamed table0, table1 and so on, and each file path is built
                        // by appending the id and "tableN.xml" to uploadfile1. With uploadfile1
                        // ".../ID.xml" this gives ".../ID.xmlIDtable0.xml".
                        for (int i = 0; i <= rez1.Tables.Count - 1; i++)
                        {
                            rez1.Tables[i].TableName = string.Format("table{0}", i);
                            rez1.Tables[i].WriteXml(string.Format("{0}{1}table{2}.xml", uploadfile1, lcClientid, i));
                        }
                        // This path is only written to the log; the caller receives the fixed
                        // resource string below.
                        result = string.Format("{0}{1}", uploadfile1, lcClientid);
                        oConnDisconnnect();
                        WriteMessageLog("result:" + result, false);
                        Kill(oConn);
                        return StringResources.ReadString(55101);
                    }
                }
                else
                {
                    // Both branches run the same steps and return the same string; only the order
                    // of logging differs.
                    if (p_Type.Trim() == "ZIP")
                    {
                        oConnDisconnnect();
                        Kill(oConn);
                        WriteMessageLog("result:" + result, false);
                        return StringResources.ReadString(55101);
                    }
                    else
                    {
                        oConnDisconnnect();
                        WriteMessageLog("result:" + result, false);
                        Kill(oConn);
                        return StringResources.ReadString(55101);
                    }
                }

            }
            catch (System.Exception e00)
            {
                oConnDisconnnect();
                // Logs the message, the stack trace and the last status text, so the component's
                // error text stays visible when a later step fails.
                string[] tmpstring = { e00.Message.ToString(), Environment.NewLine, e00.StackTrace.ToString(), Environment.NewLine, "###ResultString", result };
                WriteMessageLog(string.Concat(tmpstring), false);
                Kill(oConn);
                return StringResources.ReadString(55101);
            }
        }

    }
}
