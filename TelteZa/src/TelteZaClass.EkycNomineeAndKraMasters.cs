/*
 * Wraps eKYC back-office operations for callers and reports each outcome as a status-prefixed
 * string or a DataTable. Most methods follow one sequence: read the CCM server address, database
 * and exchange type from configuration, then open a clientlevel.Cliole connection with
 * CCMInitconnection. They continue only when that status starts with lowercase "ok", then delegate
 * to a NewEkyc.EkycData method and check the connection object's gcErrormessage for an "Er"
 * prefix. Finally they release oConn and the Cliole object before returning. Success strings start
 * with "Ok<LD>", and failures with "Er<LD>" or the raw connection status. getClientdpid and
 * getClientdefaultBank instead build SQL against firm-specific tables named from the firm number,
 * quoted through QuoteSqlObjectName.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.Sql;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Text;
using System.Net.Mail;
using System.Net.Mime;
using ldNSDLDLL;
using Ionic.Zip;
using System.Security.Cryptography;
using Razorpay.Api;
using Newtonsoft.Json;

namespace TelteZa
{
    public partial class TelteZaClass
    {


        /// <summary>
        /// Validates a state, city and pincode combination for a client through
        /// EkycData.ValidateCdslPin and returns "Ok&lt;LD&gt;" with an empty payload on success.
        /// The DataTable that the call returns is stored in loAppconfig_Nvp but is not sent back,
        /// so callers only learn pass or fail. On failure the result is either the connection's
        /// "Er"-prefixed gcErrormessage or "Er&lt;LD&gt;" plus the exception message.
        /// </summary>
        public string ValidateCDSLPIN(int tnAngleselection, string  tcState, string  tcCity, string  tcPincode, string  tcClientcode)
        {
            string cnStatus = "";
            string lcErrmsg = "";

            // The same DataTable variable receives the out parameter of each configuration lookup;
            // only the returned strings are kept, and the table is reset afterwards.
            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();

            Ekyc.EkycData ekyc = new Ekyc.EkycData();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();

            // The client code arrives encoded and is decoded before it goes to the connection
            // layer; the state, city and pincode are passed as given.
            tcClientcode = Decodethestring(tcClientcode, true);



            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            // Substring(0, 2) needs a status of at least two characters, and the comparison is
            // case-sensitive, so only a lowercase "ok" prefix proceeds. Any other status is
            // returned unchanged as the method's result.
            if (cnStatus.Substring(0,2) == "ok")
            {
                try
                {

                    loAppconfig_Nvp = newekyc.ValidateCdslPin(objClientLevel, tnAngleselection, tcState, tcCity, tcPincode, "", tcClientcode, true);
                    // The validation routine reports problems through the shared Cliole object
                    // rather than by throwing, so gcErrormessage is checked after the call. When
                    // it starts with "Er", that whole message becomes the result.
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;

                    }
                    else
                    {
                        lcErrmsg = "Ok" + "<LD>" + "";
                    }

                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            // Both objects are released on every path, because no branch returns before this
            // point; exceptions from the delegated call are caught and logged above.
            Kill(oConn);
            Kill(objClientLevel);

            ekyc = null;

            return lcErrmsg;
        }


        /// <summary>
        /// Finds a client's first DP id, with the DP short name as an out value, by querying the
        /// firm's "&lt;firm&gt;_cmaster" table and falling back to a union with client1. It returns
        /// an empty string when the database connection fails or no row matches, and null when any
        /// exception is raised. lcFinancialYear and lcBranchId are not used by the query.
        /// </summary>
        public string getClientdpid(string lcDataString, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, out string lcdpname, string tcCallingfrom = "")
        {

            string lcDpid = string.Empty;
            string lcSql = string.Empty;
            lcdpname = string.Empty;

            System.Data.DataTable tloMaxdate = null;
            ConnectDatabase objConnect;
            string lcLDError;

            // A blank tcCallingfrom means the client code is still encoded, so it is decoded
            // first; any non-blank value means the caller already passes plain text.
            if (string.IsNullOrWhiteSpace(tcCallingfrom) == true)
            {
                tcClientcode = Decodethestring(tcClientcode, true);
            }

            // A null client code becomes empty, and each single quote is doubled so the value
            // stays inside the quoted SQL literal, e.g. O'Neil becomes O''Neil.
            tcClientcode = (tcClientcode ?? string.Empty).Replace("'", "''");

            try
            {

                // The user object is a shared field on the class, and each call overwrites it with
                // the class's stored credentials and the supplied data string before connecting.
                this.objUser = new UserObject();

                this.objUser.UserName = lcLDUserName;
                this.objUser.Password = lcLDPassword;
                this.objUser.ConnectTo = lcDataString;

                objConnect = new ConnectDatabase(objUser);

                if (objConnect.ConnectToDatabase() == true)
                {


                    // Ordering by acctypedtls makes the choice of Rows[0] deterministic when a
                    // party code has several rows: the lowest id wins.
                    lcSql = "Select acctypedtls as Dpid ";
                    lcSql += " from " + QuoteSqlObjectName(lcFirmNumber + "_cmaster") + " where party_code='" + tcClientcode + "'";
                    lcSql += "  order by acctypedtls";

                    tloMaxdate = objConnect.GetData(lcSql);

                    if (tloMaxdate.Rows.Count > 0)
                    {
                        lcDpid = tloMaxdate.Rows[0]["Dpid"].ToString();

                        lcSql = "select dpshortname ";
                        lcSql = lcSql + " from dpmaster where";
                        // The DP master is matched on a slice of the id, namely five characters
                        // from index 3, trimmed by SQL LEFT to three. For "ABCDEFGHIJ",
                        // Substring(3, 5) yields "DEFGH", and LEFT(...,3) matches dpid "DEF". The
                        // id therefore needs at least eight characters.
                        lcSql = lcSql + " dpid=left('" + lcDpid.Substring(3, 5).Replace("'", "''") + "',3) ";

                        tloMaxdate = objConnect.GetData(lcSql);

                        if (tloMaxdate.Rows.Count > 0)
                        {
                            lcdpname = tloMaxdate.Rows[0]["dpshortname"].ToString();
                        }

                    }
                    else
                    {
                        // Used only when the firm table has no row. It combines the firm table
                        // with client1, drops null ids and takes the lowest. Unlike the first
                        // path, the DP master is matched on the whole id here.
                        lcSql = "";
                        lcSql += "select * from ";
                        lcSql = lcSql + " ( ";
                        lcSql = lcSql + "select acctypedtls as Dpid ";
                        lcSql += " from " + QuoteSqlObjectName(lcFirmNumber + "_cmaster") + " where party_code='" + tcClientcode + "'";
                        lcSql += " union all ";
                        lcSql += " select acctypedtls as Dpid ";
                        lcSql += " from client1 where party_code='" + tcClientcode + "'";
                        lcSql = lcSql + " ) a  where a.Dpid IS NOT NULL ORDER BY A.dpid";

                        tloMaxdate = objConnect.GetData(lcSql);

                        if (tloMaxdate.Rows.Count > 0)
                        {
                            lcDpid = tloMaxdate.Rows[0]["Dpid"].ToString();

                            lcSql = "";
                            lcSql = lcSql + "select dpshortname ";
                            lcSql = lcSql + " from dpmaster where";
                            lcSql = lcSql + " dpid='" + tloMaxdate.Rows[0]["Dpid"].ToString().Replace("'", "''") + "' ";

                            tloMaxdate = objConnect.GetData(lcSql);

                            if (tloMaxdate.Rows.Count > 0)
                            {
                                lcdpname = tloMaxdate.Rows[0]["dpshortname"].ToString();
                            }

                        }
                    }


                }

                // When ConnectToDatabase returns false, this point is still reached and lcDpid is
                // still empty, so callers must treat "" as "not found or not connected" and null
                // as "error".
                objConnect = null;

                return lcDpid;
            }
            catch (Exception ex)
            {
                // The first log line records the method name, message, inner exception and the SQL
                // text being run, so the failing statement can be reproduced.
                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + ex.Message + " -- " +
                                ex.InnerException + " -- " + lcSql, false);

                lcLDError = string.Empty;

                // The second log adds the stack-trace text found after "TelteZaClass.cs". It
                // starts six characters past the first occurrence of that name, and nothing is
                // extracted when the name is absent or sits at position 0.
                if (System.Text.RegularExpressions.Regex.IsMatch(ex.StackTrace, "TelteZaClass.cs"))
                {
                    if (System.Text.RegularExpressions.Regex.Match(ex.StackTrace, "TelteZaClass.cs").Index > 0)
                    {
                        lcLDError = System.Convert.ToString(ex.StackTrace.Substring(
                                        ex.StackTrace.IndexOf("TelteZaClass.cs", 0) + 6));
                    }
                }

                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + ex.Message + " -- " +
                                ex.InnerException + " -- LDERROR =>" + lcLDError + " -- " + lcSql, false);

                return null;
            }




        }

        /// <summary>
        /// Returns at most one bank row for the client, namely the first row flagged def='1' in the
        /// firm's "&lt;firm&gt;_bankmas" table. Each row has bankid, acctype, bankname, acno, a
        /// constant stat of '2', ifscno with null turned into an empty string, and an empty micrno.
        /// It returns null if Initconnection does not report "ok" or if any exception occurs.
        /// tnAngleselection is not used.
        /// </summary>
        public System.Data.DataTable getClientdefaultBank(string lcDataString, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tnAngleselection,  string tcClientcode, string tcCallingfrom = "")
        {

            string lcDbalias = string.Empty;
            System.Text.StringBuilder lcSql = new System.Text.StringBuilder();
            System.Data.DataTable tlodt = null;

            if (string.IsNullOrWhiteSpace(tcCallingfrom) == true)
            {
                tcClientcode = Decodethestring(tcClientcode, true);
            }

            tcClientcode = (tcClientcode ?? string.Empty).Replace("'", "''");

            try
            {
                // Initconnection selects the firm, year and branch database. The query below then
                // runs through oConn, so this call must come first.
                lcDbalias = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                if (lcDbalias.Substring(0, 2) == "ok")
                {


                    lcSql.Append(" select * from");
                    lcSql.Append(" (");
                    lcSql.Append(" select top 1 b.bankid, b.acctype, b.bankname,");
                    lcSql.Append(" b.acno as acno, '2' as stat ");
                    lcSql.Append(" ,ifscno=isnull(b.ifscno,'') ");
                    lcSql.Append(" ,''  as micrno ");
                    // TOP 1 without ORDER BY means that, if several default rows exist, which one
                    // comes back is left to the database.
                    lcSql.Append(" from " + QuoteSqlObjectName(lcFirmNumber + "_bankmas") + " as b where party_code='" + tcClientcode + "' and def='1'");
                    lcSql.Append(" ) a ");

                    tlodt = oConn.Ld_Datatable(lcSql.ToString());

                }
            }
            catch (Exception ex)
            {
                // The catch returns null without logging; the stack-trace parse only fills a local
                // integer.
                int li = 0;

                if (System.Text.RegularExpressions.Regex.IsMatch(ex.StackTrace, "TelteZaClass.cs"))
                {
                    if (System.Text.RegularExpressions.Regex.Match(ex.StackTrace, "TelteZaClass.cs").Index > 0)
                    {
                        int.TryParse(ex.StackTrace.Substring(
                                        ex.StackTrace.IndexOf("TelteZaClass.cs", 0) + 6), out li);
                    }
                }

                return null;
            }

            Kill(oConn);

            return tlodt;
        }

        /// <summary>
        /// Wraps a table name in square brackets and doubles any closing bracket inside it, so the
        /// name reads as a single identifier. For example, "01_cmaster" becomes "[01_cmaster]" and
        /// "a]b" becomes "[a]]b]". A null name yields "[]".
        /// </summary>
        private static string QuoteSqlObjectName(string tcName)
        {
            return "[" + (tcName ?? string.Empty).Replace("]", "]]") + "]";
        }





        /// <summary>
        /// Records rejection details for an eKYC form and returns whatever
        /// EkycData.UpdateRejectionDetails returns, unless gcErrormessage signals an error. Only
        /// the form code is decoded; the rejection text is passed through as received.
        /// </summary>
        public string UpdateRejectionDetails(int tnAngleselection, string tcFormcode, string tcRejectiondet)
        {
            string cnStatus = "";
            string lcErrmsg = "";

            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();

            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();

            tcFormcode = Decodethestring(tcFormcode, true);



            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    // The delegated method's own return string is kept as the result, and it is
                    // replaced only when the connection object reports an "Er" message afterwards.
                    lcErrmsg = newekyc.UpdateRejectionDetails(objClientLevel, tnAngleselection,tcFormcode, tcRejectiondet, false);
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;
                    }

                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;
        }

        /// <summary>
        /// Saves one nominee, selected by tnNomineeno, together with that nominee's guardian
        /// details for an eKYC form. It passes every argument straight to
        /// EkycData.UpdateNomineeGuarDetails and returns its result, or an error string. Dates,
        /// PINs, identifiers and codes are passed as strings, while the number, relation codes,
        /// share percentages and tnNomobtain are integers. No value is checked or converted here.
        /// </summary>
        public string UpdateNomineeGuarDetails(int tnAngleselection, string tcFormcode, int tnNomineeno, string tcNomineename, string tcNomineemiddlename, string tcNomineelastname,
                   string tcNomineeaddress1, string tcNomineeaddress2, string tcNomineeaddress3, string tcNomineecity, string tcNomineestate, string tcNomineecountry,
                string tcNomineepin, string tcNomineepan, string tcMinor, string tdMinordateofbirth, string tdNomineesetupdate, string tcNomineerelationship,
               int tnNomineerelationcode, string tcNomineeresidualcode, string tcNomineeemail, string tcNomineephone, string tcNomineeuid, string tcNomineeuidverification,
               int tnNomineesharepercent, string tcNmguardianfirstname, string tcNmguardianmiddlename, string tcNmguardianlastname, string tcNmguardianaddress1, string tcNmguardianaddress2,
               string tcNmguardianaddress3, string tcNmguardiancity, string tcNmguardianstate, string tcNmguardiancountry, string tcNmguardianpin, string tcNmguardianpan,
               string tcNmguardianresidualcode, int tnNmguardianrelationcode, int tnNmguardiansharepercent, string tnNmguardianuid, string tcNmguardianuidverification, string tcNmguardianphone,
               string tcNmguardianemail, string tcNomvid, string tcNomprefix, string tcNomproofid, int tnNomobtain, string tdnmGuardob, string tcnmGuarvid, string tcnmGuarprefix)
        {
            string cnStatus = "";
            string lcErrmsg = "";


            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();

            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();

            // Only the form code is decoded; all nominee and guardian values reach the data layer
            // exactly as received.
            tcFormcode = Decodethestring(tcFormcode, true);



            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    // Arguments are passed by position, so their order must match the EkycData
                    // method's parameter list exactly. Adding or reordering a parameter here
                    // requires the same change there.
                    lcErrmsg = newekyc.UpdateNomineeGuarDetails(objClientLevel, tnAngleselection, tcFormcode, tnNomineeno, tcNomineename, tcNomineemiddlename, tcNomineelastname, tcNomineeaddress1, tcNomineeaddress2, tcNomineeaddress3, tcNomineecity,
                tcNomineestate, tcNomineecountry, tcNomineepin, tcNomineepan, tcMinor, tdMinordateofbirth, tdNomineesetupdate, tcNomineerelationship, tnNomineerelationcode, tcNomineeresidualcode, tcNomineeemail,
                tcNomineephone, tcNomineeuid, tcNomineeuidverification, tnNomineesharepercent, tcNmguardianfirstname, tcNmguardianmiddlename, tcNmguardianlastname, tcNmguardianaddress1, tcNmguardianaddress2,
                tcNmguardianaddress3, tcNmguardiancity, tcNmguardianstate, tcNmguardiancountry, tcNmguardianpin, tcNmguardianpan, tcNmguardianresidualcode, tnNmguardianrelationcode, tnNmguardiansharepercent,
                tnNmguardianuid, tcNmguardianuidverification, tcNmguardianphone, tcNmguardianemail, tcNomvid, tcNomprefix, tcNomproofid, tnNomobtain, tdnmGuardob, tcnmGuarvid, tcnmGuarprefix);

                    if (objClientLevel.gcErrormessage.Substring(0,2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;
                    }

                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;
        }

        /// <summary>
        /// Looks up KRA country master rows for a description and returns them as "Ok&lt;LD&gt;"
        /// followed by the table serialized to JSON. The KRA state, nominee residual-code, nominee
        /// relation-code and eKYC parameter lookups below follow the same shape.
        /// </summary>
        public string getKRACountrymaster(string tcCountrydesc)
        {

            string cnStatus = "";
            string lcErrmsg = "";

            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();


            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();


            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    System.Data.DataTable loCan = newekyc.getKRACountrymaster(objClientLevel, tcCountrydesc, false);
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;

                    }
                    else
                    {
                        // The JSON comes from DataTableToJSONWithJSONNet, so callers split the
                        // result on "<LD>" and parse the second part.
                        lcErrmsg = "Ok" + "<LD>" + DataTableToJSONWithJSONNet(loCan, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);

                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;
        }

        /// <summary>
        /// Returns KRA state master rows matching the description as "Ok&lt;LD&gt;" plus JSON, or
        /// the connection or "Er" message on failure.
        /// </summary>
        public string getKRAStatemaster(string tcStatedesc)
        {
            string cnStatus = "";
            string lcErrmsg = "";

            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();


            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();


            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    System.Data.DataTable loCan = newekyc.getKRAStatemaster(objClientLevel, tcStatedesc, false);
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;

                    }
                    else
                    {
                        lcErrmsg = "Ok" + "<LD>" + DataTableToJSONWithJSONNet(loCan, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);

                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;

        }

        /// <summary>
        /// Returns nominee residual-code rows for the given code as "Ok&lt;LD&gt;" plus JSON; the
        /// code is passed undecoded.
        /// </summary>
        public string getNomineeResidualcode(string tcResidualcode)
        {
            string cnStatus = "";
            string lcErrmsg = "";

            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();


            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();


            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    System.Data.DataTable loCan = newekyc.getNomineeResidualcode(objClientLevel, tcResidualcode, false);
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;

                    }
                    else
                    {
                        lcErrmsg = "Ok" + "<LD>" + DataTableToJSONWithJSONNet(loCan, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);

                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;
        }

        /// <summary>
        /// Although the name suggests a number, the relation code is a string and goes to EkycData
        /// unchanged; rows come back as "Ok&lt;LD&gt;" plus JSON.
        /// </summary>
        public string getNomineeRelationcode(string tnRelationcode)
        {
            string cnStatus = "";
            string lcErrmsg = "";

            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();


            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();


            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    System.Data.DataTable loCan = newekyc.getNomineeRelationcode(objClientLevel, tnRelationcode, false);
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;

                    }
                    else
                    {
                        lcErrmsg = "Ok" + "<LD>" + DataTableToJSONWithJSONNet(loCan, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);

                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;
        }


        /// <summary>
        /// Takes no input and returns the eKYC parameter table as "Ok&lt;LD&gt;" plus JSON. It
        /// still opens and releases a full CCM connection on each call.
        /// </summary>
        public string getEkycParameter()
        {
            string cnStatus = "";
            string lcErrmsg = "";

            System.Data.DataTable loAppconfig_Nvp = new System.Data.DataTable();
            string lcCCMLDIpAddress = getWebConfigColl("CCMLDIpAddress", true, out loAppconfig_Nvp, "", "");
            string lcCCMLDDataBase = getWebConfigColl("CCMLDDataBase", true, out loAppconfig_Nvp, "", "");
            string lcExchangeType = getWebConfigColl("CCMDataBase", true, out loAppconfig_Nvp, "", "");
            loAppconfig_Nvp = new System.Data.DataTable();


            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole objClientLevel = new clientlevel.Cliole();


            cnStatus = objClientLevel.CCMInitconnection(lcCCMLDIpAddress, lcCCMLDDataBase, lcExchangeType);



            if (cnStatus.Substring(0, 2) == "ok")
            {
                try
                {

                    System.Data.DataTable loCan = newekyc.getEkycParameter(objClientLevel, false);
                    if (objClientLevel.gcErrormessage.Substring(0, 2) == "Er")
                    {
                        lcErrmsg = objClientLevel.gcErrormessage;

                    }
                    else
                    {
                        lcErrmsg = "Ok" + "<LD>" + DataTableToJSONWithJSONNet(loCan, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "Er" + "<LD>" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);

                }
            }
            else
            {
                lcErrmsg = cnStatus;
            }

            Kill(oConn);
            Kill(objClientLevel);

            newekyc = null;

            return lcErrmsg;
        }

    }
}
