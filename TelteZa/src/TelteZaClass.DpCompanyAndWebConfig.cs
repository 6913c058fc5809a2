/*
 * Loads a depository participant's firm details and logo, runs a stored procedure for ITR dates,
 * and reads configuration values from app settings or from database tables. getDPCompany calls
 * getWebConfigColl six times to get the connection name and credentials for each depository. It
 * then connects through a ConnectDatabase built from a UserObject and reads one row of
 * FIRM_DPINFO. getITRdates and getWebConfigColl both work through the shared oConn field:
 * getWebConfigColl may close its connection and replace it, and Kill(oConn) is called on most
 * exits of the data methods. Failures come back as returned strings in getDPCompany, as an out
 * message with a null table in getITRdates, and as thrown exceptions in getWebConfigColl.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.IO;
using Oracle.ManagedDataAccess.Client;
using ldNSDLDLL;
using Ionic.Zip;
using System.Net.NetworkInformation;
using System.Web.Configuration;
using clientlevel;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Data.Common;
using System.Xml.Schema;
using System.Configuration;

namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Returns an empty string on success, with the out values filled, or a message text on
        /// failure. The six configuration lookups run before the try block, so an exception they
        /// throw reaches the caller instead of becoming a returned message.
        /// </summary>
        public string getDPCompany(string tcDepository, string lnFirmnumber, out MemoryStream lologo, out string lcCompanydetails, out string lcDpname)
        {
            string lcRetvalue = string.Empty;
            DbDataReader loReader = null;
            lologo = new MemoryStream();
            lcCompanydetails = "";
            lcDpname = "";
            string lcselectSQl = string.Empty;
            DataTable lodt = new DataTable();

            // Only the returned strings are used. The out table of each lookup is discarded and
            // replaced by a new empty table below.
            string lcConnName = getWebConfigColl(_param: "Company", lbSinglevalue: true, lodt: out lodt);
            string lcdpUserName = getWebConfigColl(_param: "DPName", lbSinglevalue: true, lodt: out lodt);
            string lcDPPassword = getWebConfigColl(_param: "DPPassword", lbSinglevalue: true, lodt: out lodt);
            string lcCDSLConnname = getWebConfigColl(_param: "CDSLCompany", lbSinglevalue: true, lodt: out lodt);
            string lcCDSLDpUserName = getWebConfigColl(_param: "CDSLDPName", lbSinglevalue: true, lodt: out lodt);
            string lcCDSLDPPassword = getWebConfigColl(_param: "CDSLDPPassword", lbSinglevalue: true, lodt: out lodt);
            lodt = new DataTable();
            try
            {
                // The NSDL path needs a non-blank connection name. An NSDL request with a blank
                // name fails the CDSL test as well and returns an empty string with empty outputs,
                // as does any other depository value.
                if (!string.IsNullOrWhiteSpace(lcConnName) && tcDepository == "NSDL")
                {
                    // objUser is a field, so this overwrites whatever user object an earlier call
                    // left there.
                    objUser = new UserObject
                    {
                        UserName = lcdpUserName,
                        Password = lcDPPassword,
                        ConnectTo = lcConnName,
                    };


                    ConnectDatabase myDatabase = new ConnectDatabase(objUser);
                    if (myDatabase.ConnectToDatabase())
                    {
                        // Column 0 joins NAME, ADDRESS and CITY with CHR(13) (carriage return),
                        // column 1 is the logo and column 2 is FIRM_NAME. The firm number is
                        // quoted with single quotes doubled, so O'K becomes 'O''K', and null is
                        // treated as empty.
                        lcselectSQl = "SELECT NAME ||CHR(13)|| ";
                        lcselectSQl += "ADDRESS || CHR(13)|| ";
                        lcselectSQl += "CITY";
                        lcselectSQl += " ,NSDL_LOGO,FIRM_NAME";
                        lcselectSQl = lcselectSQl + " from FIRM_DPINFO WHERE DP_CODE ='" + (lnFirmnumber ?? string.Empty).Replace("'", "''") + "' ";


                        loReader = myDatabase.GetDataReader(lcselectSQl);
                        if (loReader.HasRows)
                        {
                            // Only the first matching row is read; any further rows for the same
                            // DP_CODE are ignored.
                            loReader.Read();
                            lcCompanydetails = Convert.ToString(loReader[0]);
                            lcDpname = Convert.ToString(loReader[2]);
                            // The "as" cast gives null for a database null or a non-binary value,
                            // which leaves the stream empty. After Write the stream position is at
                            // its end, so a reader of lologo has to seek back to 0 first.
                            byte[] image = loReader[1] as byte[];
                            if (image != null && image.Length > 0)
                            {
                                lologo.Write(image, 0, image.Length);
                            }

                        }
                        else
                        {
                            Kill(oConn);
                            // The reader opened above is still disposed by the finally block on
                            // this early return.
                            return "Comapny Details not available.";
                        }
                    }
                    else
                    {
                        Kill(oConn);
                        return "Not connected to database";
                    }
                    myDatabase = null;
                }
                else if (tcDepository == "CDSL")
                {
                    {
                        objUser = new UserObject
                        {
                            UserName = lcCDSLDpUserName,
                            Password = lcCDSLDPPassword,
                            ConnectTo = lcCDSLConnname,
                        };


                        ConnectDatabase myDatabase = new ConnectDatabase(objUser);
                        if (myDatabase.ConnectToDatabase())
                        {
                            // The CDSL query has the same shape but reads ADDRESS1 and CDSL_LOGO,
                            // so the column indexes below match the NSDL branch.
                            lcselectSQl = "SELECT NAME ||CHR(13)|| ";
                            lcselectSQl += "ADDRESS1 || CHR(13)|| ";
                            lcselectSQl += "CITY";
                            lcselectSQl += " ,CDSL_LOGO,FIRM_NAME";
                            lcselectSQl = lcselectSQl + " from FIRM_DPINFO WHERE DP_CODE ='" + (lnFirmnumber ?? string.Empty).Replace("'", "''") + "' ";

                            loReader = myDatabase.GetDataReader(lcselectSQl);
                            if (loReader.HasRows)
                            {
                                loReader.Read();
                                lcCompanydetails = Convert.ToString(loReader[0]);
                                lcDpname = Convert.ToString(loReader[2]);
                                byte[] image = loReader[1] as byte[];
                                if (image != null && image.Length > 0)
                                {
                                    lologo.Write(image, 0, image.Length);
                                }

                            }
                            else
                            {
                                Kill(oConn);
                                return "Comapny Details not available.";
                            }
                        }
                        else
                        {
                            Kill(oConn);
                            return "Not connected to database";
                        }
                        myDatabase = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Kill(oConn);
                // The exception message is appended directly after the fixed text, followed by
                // "(getDPCompany)".
                return "Not connected to database" + ex.Message + "(getDPCompany)";
            }
            finally
            {
                // The reader is disposed on every exit from the try block, including the early
                // returns and the catch path.
                if (loReader != null)
                    loReader.Dispose();
            }

            Kill(oConn);
            return lcRetvalue;
        }


        /// <summary>
        /// Initconnection prepares oConn from the firm, year, branch and data string before the
        /// procedure is run. On error the method returns null with lcError set, and it leaves
        /// before Kill(oConn) is reached.
        /// </summary>
        public DataTable getITRdates(string lcDataString,string lcUserName,string lcPassword,string lcFirmNumber,string lcFinancialYear, string lcBranchId, out string lcError)
        {
            string lcSPQry = string.Empty;
            lcError = "";
            DataTable loDt = new DataTable();
            Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
            // The anonymous PL/SQL block clears :issuccess, opens :io_cursor through gettempcursor
            // and passes both to SP_ITR_ALLOW_DATEANDALERT. Firm number and financial year are
            // inlined as quoted literals with single quotes doubled.
            lcSPQry = "begin ";
            lcSPQry += " :issuccess := '';";
            lcSPQry += " :io_cursor := gettempcursor; ";
            lcSPQry += " SP_ITR_ALLOW_DATEANDALERT(";
            lcSPQry += " :ldate, :lalerrmdate, ";
            lcSPQry += " :issuccess, ";
            lcSPQry += " :io_cursor, ";
            lcSPQry = lcSPQry + "'" + (lcFirmNumber ?? string.Empty).Replace("'", "''") + "', ";
            lcSPQry = lcSPQry + " '" + (lcFinancialYear ?? string.Empty).Replace("'", "''") + "'); end;";
            loDt = oConn.Ld_Datatable(lcSPQry);
            // Success is read from the first two characters of gcErrormessage, so the message must
            // be at least two characters long.
            if (oConn.gcErrormessage.Substring(0, 2) != "OK")
            {
                lcError = "Error: " + oConn.gcErrormessage;
                return null;
            }
            Kill(oConn);
            return loDt;
        }
        
        /// <summary>
        /// Works in three modes: a direct app-settings read, a whole-table or single-function
        /// database read chosen by tcOption, or a WEBAPP_CONFIG read merged with app settings. The
        /// return value starts as "NOTFOUND" and stays that way in modes that only fill lodt.
        /// </summary>
        public string getWebConfigColl(string _param, bool lbSinglevalue, out DataTable lodt, string tcOption = "", string tcDataString = "")
        {
            string lvMyValue = "NOTFOUND";
            string lcSQlQuery = string.Empty;
            string lcConnSring = string.Empty;
            string lcEncFlag = string.Empty;
            int lnTrace = 0;
            DataTable loDt = new DataTable();
            lodt = new DataTable();
            try
            {
                // A missing Encryption setting yields null, not "NO", so values are then
                // decrypted. Only the exact text "NO" turns decryption off.
                lcEncFlag = ConfigurationManager.AppSettings["Encryption"];
            }
            catch
            {
                lcEncFlag = "NO";
            }
            try
            {
                // Convert.ToInt16 of a missing setting gives 0, and non-numeric text lands in the
                // catch and also gives 0. Only a value of 1 writes the SQL text through
                // WriteServiceMessage.
                lnTrace = Convert.ToInt16(ConfigurationManager.AppSettings["Trace"]);
            }
            catch (Exception ex)
            {
                lnTrace = 0;
            }
            try
            {
                // Direct path: a single value with PoolingTest set to "NO" is read straight from
                // app settings without touching the database. A blank name gives "NOTFOUND_",
                // which is returned as-is.
                if (lbSinglevalue && (ConfigurationManager.AppSettings["PoolingTest"] != null) && ConfigurationManager.AppSettings["PoolingTest"] == "NO")
                {
                    if (!string.IsNullOrWhiteSpace(_param))
                    {
                        lvMyValue = ConfigurationManager.AppSettings[_param];
                        lvMyValue = lcEncFlag == "NO" ? lvMyValue : CryptoHelper.Decrypt<AesManaged>(lvMyValue);
                    }
                    else
                        lvMyValue = "NOTFOUND_";
                }
                else
                {
                    // A new, unpooled connection is opened on every call, after the one oConn held
                    // is closed. An explicit tcDataString overrides the stored data source.
                    lcConnSring = "Data Source=" + ((string.IsNullOrWhiteSpace(tcDataString)) ? this.lcLDDataString : tcDataString) + ";User Id=" + this.lcLDUserName + ";Password=" + this.lcLDPassword + ";Pooling=false;Max Pool Size=400;Connection Timeout=60";

                    oConn.OraVfpDiscconect();
                    oConn.gcConn = new OracleConnection(lcConnSring);
                    oConn.gcConn.Open();

                    // "WebAppConfigAll" hands back the whole WEBAPP_CONFIG table through lodt,
                    // while the returned string stays "NOTFOUND".
                    if (tcOption == "WebAppConfigAll")
                    {
                        lcSQlQuery = "SELECT PARAM_VALUE ,PARAM_NAME FROM WEBAPP_CONFIG";

                        if (lnTrace == 1)
                        {
                            WriteServiceMessage("getWebConfigColl:" + lcSQlQuery);
                        }

                        loDt = oConn.Ld_Datatable(lcSQlQuery);

                    }
                    else
                    {
                        // Both of these options return the result of T_CRD.GetParameterValue for
                        // the upper-cased name through lodt only. No not-found check runs for
                        // them.
                        if (tcOption == "WebAppSettingsExt" || tcOption == "WebAppInternetCode")
                        {

                            lcSQlQuery = "T_CRD.GetParameterValue('" + _param.ToUpper().Replace("'", "''") + "') from dual";
                            lcConnSring = "Select " + lcSQlQuery;

                            if (lnTrace == 1)
                            {
                                WriteServiceMessage("getWebConfigColl:" + lcConnSring);
                            }

                            loDt = oConn.Ld_Datatable(lcConnSring);

                        }
                        else
                        {
                            // This query selects the literal 'NO DATA' beside the function's value
                            // for the trimmed, upper-cased name.
                            if (ConfigurationManager.AppSettings["PoolingTest"] != null && ConfigurationManager.AppSettings["PoolingTest"] == "NO")
                            {
                                string lcNoData = "NO DATA";
                                lcSQlQuery = "T_CRD.GetParameterValue('" + _param.ToUpper().Trim().Replace("'", "''") + "') from dual";
                                lcConnSring = "SELECT '" + lcNoData + "', " + lcSQlQuery;

                                if (lnTrace == 1)
                                {
                                    WriteServiceMessage("getWebConfigColl:" + lcConnSring);
                                }

                                loDt = oConn.Ld_Datatable(lcConnSring);

                                if (loDt != null)
                                {
                                    if (lbSinglevalue)
                                    {
                                        if (loDt.Rows.Count > 0)
                                        {
                                            lvMyValue = Convert.ToString(loDt.Rows[0]["PARAM_VALUE"]);

                                            if (_param == "WEBAPP_VERSION_NO" || _param == "MOBILEAPP_VERSION_NO" || _param == "DPName" || _param == "DPPassword" || _param == "CDSLDPName" || _param == "CDSLDPPassword")
                                            {
                                                if (!string.IsNullOrWhiteSpace(lvMyValue))
                                                    lvMyValue = lcEncFlag == "NO" ? lvMyValue : CryptoHelper.Decrypt<AesManaged>(lvMyValue);
                                            }
                                        }
                                        else
                                        {

                                            if (lnTrace == 1)
                                            {
                                                WriteServiceMessage("getWebConfigColl:" + lcConnSring);
                                            }

                                            throw new Exception("Error: " + _param + " Configuration not found in database.");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The rows appended below rely on this table having PARAM_NAME and
                                // PARAM_VALUE columns.
                                lcSQlQuery = "SELECT PARAM_VALUE,PARAM_NAME FROM WEBAPP_CONFIG";
                                loDt = oConn.Ld_Datatable(lcSQlQuery);

                                // Each comma-separated name adds a row whose value comes from app
                                // settings. For example, "A,B" appends two rows after the table's
                                // own rows, and a name with no setting gets a null value. A single
                                // value asked for is the setting's value.
                                string[] xx = _param.Split(',');
                                foreach (var item in xx)
                                {
                                    DataRow dr = loDt.NewRow();
                                    dr["PARAM_NAME"] = item;
                                    dr["PARAM_VALUE"] = ConfigurationManager.AppSettings[item];
                                    loDt.Rows.Add(dr);
                                    // When several listed names have settings, the last one wins:
                                    // for "A,B" with both set, the value of B is returned.
                                    if (lbSinglevalue && ConfigurationManager.AppSettings[item] != null)
                                        lvMyValue = ConfigurationManager.AppSettings[item];
                                }
                                // AcceptChanges marks the appended rows as unchanged, so they look
                                // like loaded rows to later code.
                                loDt.AcceptChanges();
                            }

                            // A null gcErrormessage skips this check. Any text not starting with
                            // "OK" is logged and raised as a missing configuration.
                            if (oConn.gcErrormessage != null)
                            {
                                if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                                {
                                    WriteMessageLog(oConn.gcErrormessage, true);
                                    throw new Exception("Error: " + _param + " Configuration not found in database.");
                                }
                            }

                            // When a single value was asked for, any value still starting with
                            // "NOTFOUND" at this point is raised as a missing configuration.
                            if (lbSinglevalue && lvMyValue.StartsWith("NOTFOUND"))
                            {
                                WriteMessageLog(lvMyValue, true);
                                throw new Exception("Error: Configuration not found in database.");
                            }
                        }
                    }
                }

                // On the direct app-settings path loDt is still the empty table created at the
                // start, so lodt comes back empty there.
                lodt = loDt;

            }
            catch (Exception ex)
            {
                // Every failure is logged and then rethrown as a new exception carrying only the
                // message with "Error: " in front. A failure thrown above therefore surfaces as
                // "Error: Error: X Configuration not found in database."
                lvMyValue = "Error: " + ex.Message.ToString();
                WriteMessageLog(ex.Message.ToString(), false);
                throw new Exception(lvMyValue);
            }

            return lvMyValue;
        }


    }
}
