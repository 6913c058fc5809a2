/*
 * Builds two client reports and hands each over as an XML file under UploadedFiles, returning the
 * file path. One report is cash-plus F&O transactions filtered by settlement rules. The other is a
 * portfolio dataset combining global portfolio tables, two per-transaction profit/loss tables and
 * two financial-statement tables. Both decode the client code and reinitialise the shared oConn
 * through Initconnection before each data call. They compare the first two characters of
 * oConn.gcErrormessage with a StringResources value to decide success. On success they also fill
 * the out parameters with the branch logo bytes and a company-details string. Failures return
 * resource messages or "", and most paths release the connection with Kill and oConnDisconnnect.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.IO;
using System.Globalization;
using System.Data.OleDb;
using Ionic.Zip;
using Newtonsoft.Json;
using ldNSDLDLL;
using clientlevel;
using static clientlevel.Thinclientlevel;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using App.Models;
using Microsoft.VisualBasic;
using System.Diagnostics;
namespace TelteZa
{
    public partial class TelteZaClass
    {
		#region "PortfolioNew"
		/// <summary>
		/// Used to Get Fo Transactions of Cash Plus
		/// </summary>

		public string getCashDervTrades(string lcFirmNumber, int lnAngleSelection, String lcTransactionDate, string lcClientcode, string lcOrderType, String lcBranchId,
                                    String lcFinancialYear, String lcDataString, String lcMenuName, out System.IO.MemoryStream loLogo, out  String loCompanyDetails,
                                    out string tcDLLError)
        {
            clientlevel.Thinclientlevel.Clientlogin clsLogin = new clientlevel.Thinclientlevel.Clientlogin();
            System.Data.DataTable dtFrom;
            System.Data.DataTable dtComp;
            System.Data.DataTable dtLogo;
            System.Data.DataTable dtNotesBankInfo;
            tcDLLError = "";
            loLogo = null;
            loCompanyDetails = null;
            string lsError = "";
            String lsResult;
            string lsOrderTypeWhere = string.Empty;
            string lsdelplay = string.Empty;
            string lsallOtypeW = string.Empty;
            string lcSidebackButtonText = "";
            // Parsed outside the try block as dd/MM/yyyy, so a malformed date throws to the
            // caller.
            DateTime ldTransactionDate = DateTime.ParseExact(lcTransactionDate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
            StringBuilder strQuery = new StringBuilder();
            lcClientcode = Decodethestring(lcClientcode, true);
            try
            {
                tcDLLError = "";
                loLogo = null;
                loCompanyDetails = null;
                lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                Cliole loNewConn = new Cliole();
                clientlevel.Thinclientlevel.Clientlogin clsClient = new clientlevel.Thinclientlevel.Clientlogin();
                string lcCurrentclient = lcClientcode + "¿" + lcBranchId;
                int lnSegMentcode = 9;
              

                // GetSettleMaster resolves the settlement context for segment 9 on the transaction
                // date. It fills the order-type filter and the delivery filter through out
                // parameters.
                string lcSettmonth = GetSettleMaster(9, ldTransactionDate, LdUser, out lsOrderTypeWhere, out lsdelplay, StringResources.ReadString(50004), 0, 0, "", "");
                // Pledge menus drop the delivery filter and DematInfo menus drop the order-type
                // filter. "Pledge" is tested first, so a menu name containing both words takes the
                // Pledge branch.
                if (lcMenuName.Contains("Pledge"))
                {
                    lsdelplay = "";
                    lcSidebackButtonText = "Pledge request Employees ";
                }
                else if (lcMenuName.Contains("DematInfo"))
                {
                    lsOrderTypeWhere = "";
                    lcSidebackButtonText = "Dmat Transfer";
                }

                lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                int lnMode = 1; //(Login,display,printing or email)
                // The transactions are fetched with the two filters resolved above and
                // lcOrderType, on the freshly opened oConn.
                dtFrom = clsLogin.cashplusfotransaction(lnAngleSelection, lcClientcode, "", "", "", "", "", lsOrderTypeWhere, lsdelplay, oConn, 0, "", lcOrderType);
                lsError = oConn.gcErrormessage;
                tcDLLError = oConn.gcErrormessage;
                if (lsError.Substring(0, 2) != StringResources.ReadString(2472))
                {
                    // The status text from its fourth character onward is logged, and the caller
                    // only receives a resource message with the method name appended.
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lsError.Substring(3) + StringResources.ReadString(90144), false);
                    return StringResources.ReadString(794) + System.Reflection.MethodBase.GetCurrentMethod().Name;
                }
                lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
             
                // FOR ACHIVING LOGO
                lsResult = "Select cllogo,cllogoname from CLBRANCH where clfirmnumber=" + EscapeSqlValue(lcFirmNumber) + StringResources.ReadString(8282);
                dtLogo = oConn.Ld_Datatable(lsResult);
                lsError = oConn.gcErrormessage;
                if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(2472))
                {
                    if (dtLogo != null && dtLogo.Rows.Count > 0)
                    {
                        // The "as" cast gives null for a missing or DBNull logo, which leaves
                        // loLogo null.
                        byte[] lcFileContentsFromDB = dtLogo.Rows[0]["cllogo"] as byte[];
                        if (lcFileContentsFromDB != null && lcFileContentsFromDB.Length > 0)
                        {
                            MemoryStream LodMemoryStream = new MemoryStream();
                            LodMemoryStream.Write(lcFileContentsFromDB, 0, lcFileContentsFromDB.Length);
                            loLogo = LodMemoryStream;
                        }
                    }
                    //NEXTPART
                    // FOR ACHIVING COMPANY DETAILS LIKE ADDRESS OF THE CLIENT
                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);
                    // Each address column maps NULL or '' to '', and the state code is replaced by
                    // its INDIA_STATES description, or '' when none is found. The remaining
                    // clauses come from StringResources. Only the first column of the first row
                    // becomes loCompanyDetails.
                    strQuery = new StringBuilder();
                    strQuery.Append("SELECT ");
                    strQuery.Append("(CASE WHEN (CLBRANCH.CLADDRESS1 IS NULL OR CLBRANCH.CLADDRESS1 ='') THEN '' ELSE CLBRANCH.CLADDRESS1 END )CLADDRESS1, ");
                    strQuery.Append("(CASE WHEN (CLBRANCH.CLADDRESS2 IS NULL OR CLBRANCH.CLADDRESS2 ='') THEN '' ELSE CLBRANCH.CLADDRESS2 END )CLADDRESS2, ");
                    strQuery.Append("(CASE WHEN (CLBRANCH.CLADDRESS3 IS NULL OR CLBRANCH.CLADDRESS3 ='') THEN '' ELSE CLBRANCH.CLADDRESS3 END )CLADDRESS3, ");
                    strQuery.Append("(CASE WHEN (CLBRANCH.CLCITY IS NULL OR CLBRANCH.CLCITY='') THEN '' ELSE CLBRANCH.CLCITY END ) AS CLCITY,");
                    strQuery.Append("(CASE  WHEN (SELECT DESCRIPTION FROM INDIA_STATES WHERE INDIA_STATES.CD = cast(CLBRANCH.CLSTATE as nvarchar)) IS NULL THEN '' ELSE (SELECT DESCRIPTION FROM INDIA_STATES WHERE INDIA_STATES.CD = cast(CLBRANCH.CLSTATE as nvarchar)) END) AS CLSTATE,  ");
                    strQuery.Append("(CASE WHEN (CLBRANCH.CLPIN IS NULL OR CLBRANCH.CLPIN ='') THEN '' ELSE CLBRANCH.CLPIN END) AS CLPIN,");
                    strQuery.Append(StringResources.ReadString(79163));
                    strQuery.Append(StringResources.ReadString(79315));
                    strQuery.AppendFormat(StringResources.ReadString(79519), EscapeSqlValue(lcFirmNumber));
                    strQuery.Append(StringResources.ReadString(79608));
                    strQuery.Append(StringResources.ReadString(79746));
                    strQuery.AppendFormat(StringResources.ReadString(79865), StringResources.ReadString(53492), EscapeSqlValue(lcFinancialYear));
                    strQuery.AppendFormat(StringResources.ReadString(79992), EscapeSqlValue(lcFinancialYear));

                
                    dtComp = oConn.Ld_Datatable(strQuery.ToString());
                    lsError = oConn.gcErrormessage;
                    if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(2472))
                    {
                        if (dtComp != null && dtComp.Rows.Count > 0)
                        {
                            loCompanyDetails = dtComp.Rows[0][0].ToString();
                        }
                        else
                            loCompanyDetails = StringResources.ReadString(77444);
                    }

                    // The table name becomes the element name in the XML file the caller reads.
                    dtFrom.TableName = "dtForCashFo";

                    string lcFileName = "LdCashFoTrans" + Guid.NewGuid().ToString() + ".xml";
                    string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadedFiles", lcFileName);
                    // A GUID in the file name keeps concurrent calls apart, and the UploadedFiles
                    // folder must already exist. The schema is embedded, and with writeHierarchy
                    // set to false only this table is written.
                    dtFrom.WriteXml(path, XmlWriteMode.WriteSchema, false);
                  
                    clsLogin = null;
                    Kill(oConn);
                    oConnDisconnnect();
                    return path;
                }
                else
                {
                    // Reached when the logo query fails. The method falls through to return ""
                    // after releasing the connection.
                    clsLogin = null;
                    lsResult = "";
                }
                Kill(oConn);
                oConnDisconnnect();
                return "";
            }
            catch (Exception ex)
            {
                oConnDisconnnect();
                // The log entry joins the exception message, the stack trace and the last status
                // text, each prefixed with " >".
                lsError = @" >" + ex.Message.ToString()
                 + " >" + ex.StackTrace.ToString() +
                 " >" + lsError;

                WriteMessageLog(StringResources.ReadString(87453) + lsError, false);
                Kill(oConn);
                clsLogin = null;
                return StringResources.ReadString(70442) + System.Reflection.MethodBase.GetCurrentMethod().Name;
            }
        }


        public string getPortPercentage(string lcFirmNumber, string ldStartdate, string ldEnddate, string ldFinancialStartDate, int lnAngleselection, string lcClientcode,
                      String lcBranchId, String lcFinancialYear, String lcDataString, String lcMenuName, string tcSortorder, int tnAscdesc,
                       out System.IO.MemoryStream loLogo, out String loCompanyDetails, out string tcDLLError, out String lcClientName)
        {

            // Input trace joined with '¿', captured before decoding so the failure log below
            // records the encoded client code.
            var lcWholelog = ldStartdate + "¿" + ldEnddate + "¿" + lnAngleselection.ToString() + "¿" + lcClientcode + "¿" + lcBranchId + "¿" + lcFinancialYear + "¿" + lcDataString + "¿" + lcMenuName;
            lcClientcode = Decodethestring(lcClientcode, true);

            clientlevel.Thinclientlevel.Clientlogin clsLogin = new clientlevel.Thinclientlevel.Clientlogin();

            String lsResult;
            System.Data.DataTable dtExl;
            System.Data.DataTable dtFull;

            //dsFull is dataset of client and period information  
            System.Data.DataSet dsFull;

            //dtLogo is table for logo, dtComp is table for client print information
            System.Data.DataTable dtLogo;
            System.Data.DataTable dtComp;

            tcDLLError = "";
            loLogo = null;
            loCompanyDetails = null;

            String lsError = "", lcCurrentclient;
            String lsAccode = String.Empty;
            String lsClientName = String.Empty;
            StringBuilder strQuery = new StringBuilder();
            DateTime ldFromdate = new DateTime();
            DateTime ldTodate = new DateTime();
            DateTime ldFinStartDate = new DateTime();

            //parsing the start and end date
            ldFromdate = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
            ldTodate = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));
            ldFinStartDate = DateTime.ParseExact(ldFinancialStartDate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-GB"));

            lcClientName = "";

            try
            {

                tcDLLError = "";
                loLogo = null;
                loCompanyDetails = null;
                // Writes the activity log entry first. If it fails, no portfolio data is read.
                lsResult = OptionHistory(lcFirmNumber, lcClientcode, StringResources.ReadString(25930), "web", StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);

                if (lsResult.Substring(0, 2) == StringResources.ReadString(2472))
                {
                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                    //settings for trades and take profit loss of stocks
                    int tnsortColumm = 20;
                    string tcPercent = lcClientcode + "¿" + lcBranchId;

                    // for grandtotal
                    dsFull = clsLogin.getglobalportfolio(ldFromdate, ldTodate, ldTodate, ldFinStartDate, lnAngleselection, lcClientcode, oConn);
                    lsError = oConn.gcErrormessage;
                    tcDLLError = oConn.gcErrormessage;


                    if (lsError.Substring(0, 2) != StringResources.ReadString(2472))
                    {

                        clsLogin = null;
                        Kill(oConn);
                        oConnDisconnnect();
                        WriteMessageLog("    Line : 1469  " + System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lsError, true);
                        return StringResources.ReadString(70442) + System.Reflection.MethodBase.GetCurrentMethod().Name;

                    }
                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);


                    ///NEXTPART
                    // FOR ACHIVING PER TRAN PROFIT LOSS FOR STOCK
                    dtExl = clsLogin.geteachtranprofitloss(1, "", 1, "", 1, 9999999, ldFromdate, ldTodate,
                                            0, 2, 0, StringResources.ReadString(41806), lcClientcode, "", "", oConn,
                                            lcFirmNumber, 0, System.DateTime.Today, true, tcSortorder, tnAscdesc, lsClientName, 0, false);
                    ThrowOnError(oConn.gcErrormessage);
                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                    //FETCH NEW TABLE eachTrnaProfitLoss datatable for cash and dervative
                    dtFull = clsLogin.geteachtranprofitloss(1, "", 1, "", 1, 9999999, ldFromdate, ldTodate,
                                                    0, 4, 0, StringResources.ReadString(41806), lcClientcode, "", "", oConn,
                                                    lcFirmNumber, 0, System.DateTime.Today, true, tcSortorder, tnAscdesc, lsClientName, 0, false);
                    ThrowOnError(oConn.gcErrormessage);
                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                    //taxable profit and loss
                    var strOption = "'OB' as descpt";

                    // FOR ACHIVING TAXABLE TO DIVIDEND
                    System.Data.DataTable dtDivsecperensary = clsLogin.getFinancialstatement(ldFromdate, ldTodate, 0, 3, 0, StringResources.ReadString(88757), lcClientcode, 0, 0, 0, "", lcFirmNumber, oConn, strOption, true);
                    ThrowOnError(oConn.gcErrormessage);
                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                    //FOR ACHIVING DIVIDEND INFORMATION FOR UPPOST
                    var strOption2 = "'CB' as descpt";
                    System.Data.DataTable Divsecperensary = clsLogin.getFinancialstatement(ldFromdate, ldTodate, 0, 3, 0, StringResources.ReadString(88757), lcClientcode, 0, 0, 0, "", lcFirmNumber, oConn, strOption2, true);
                    ThrowOnError(oConn.gcErrormessage);

                    // Adding Table
                    //by default ADO .net table name is table and if we fetch 4 table for stocks then we got table,table1, table2, table3
                    dtFull.TableName = "grandtotal";//Financialstatement
                    dtExl.TableName = "datatable1";
                    dtDivsecperensary.TableName = "datatable2";
                    Divsecperensary.TableName = "datatable3";
                    dsFull.Tables.Add(Divsecperensary);
                    dsFull.Tables.Add(dtDivsecperensary);
                    dsFull.Tables.Add(dtExl);
                    dsFull.Tables.Add(dtFull);

                    lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    // The client code is concatenated into this filter clause without quotes,
                    // followed by a resource suffix.
                    dtComp = clsLogin.getClientprintinformation(oConn, @"LEFT JOIN cmpb on (cmbclbranch = clientmaster.cmbcode and cmbactive = 1)
                                                    where cmclientcode = " + lcClientcode + StringResources.ReadString(8282), 1, 0, 0);
                    lsError = oConn.gcErrormessage;

                    if (lsError.Substring(0, 2) != StringResources.ReadString(2472))
                    {
                        WriteMessageLog(StringResources.ReadString(14940) + System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + System.Environment.NewLine + StringResources.ReadString(26369) + lcWholelog + System.Environment.NewLine + "Error:" + lsError, false);
                        clsLogin = null;
                        Kill(oConn);
                        oConnDisconnnect();
                        WriteMessageLog("    Line : 1562  " + System.Reflection.MethodBase.GetCurrentMethod().Name + "Line:" + lsError, true);
                        return StringResources.ReadString(70442) + System.Reflection.MethodBase.GetCurrentMethod().Name;

                    }
                    else
                    {
                        // The client name is set only when a print-information row exists.
                        // Otherwise it stays "".
                        if (dtComp.Rows.Count > 0)
                        {
                            lcClientName = dtComp.Rows[0]["clclientname"].ToString();
                        }
                    }

                }
                else
                {
                    WriteMessageLog(lsResult, false);

                    // "Duplicate Row" messages are passed back as they are. Any other activity-log
                    // failure becomes a fixed "try again later" message, and only this path
                    // returns without oConnDisconnnect.
                    lsResult = (lsResult.Contains("Duplicate Row")) ? lsResult : "500011 It appears that your data is being fetched. Please try again after sometime";
                    Kill(oConn);
                    clsLogin = null;
                    return lsResult;
                }


                //FOR ACHIEVING LOGO TO BE PLACED IN HEADER-Agaain fetching logo
                lsResult = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                strQuery = new StringBuilder();
                // The logo is fetched again here on a new connection, since the portfolio calls
                // above reused oConn.
                strQuery.Append("Select cllogo,cllogoname from CLBRANCH where clfirmnumber=" + EscapeSqlValue(lcFirmNumber) + StringResources.ReadString(8282));
                dtLogo = oConn.Ld_Datatable(strQuery.ToString());
                lsError = oConn.gcErrormessage;

                if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(2472))
                {
                    if (dtLogo != null && dtLogo.Rows.Count > 0)
                    {

                        byte[] lcFileContentsFromDB = dtLogo.Rows[0]["cllogo"] as byte[];
                        if (lcFileContentsFromDB != null && lcFileContentsFromDB.Length > 0)
                        {
                            MemoryStream LodMemoryStream = new MemoryStream();
                            LodMemoryStream.Write(lcFileContentsFromDB, 0, lcFileContentsFromDB.Length);
                            loLogo = LodMemoryStream;
                        }
                    }
                    // Company details come from getCompanyDetails here, not from the inline
                    // address query used for cash F&O trades.
                    loCompanyDetails = getCompanyDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

                    string lcFileName = "LdportPrint" + Guid.NewGuid().ToString() + ".xml";
                    string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadedFiles", lcFileName);
                    // The whole dataset, with every table added above and its schema, goes into
                    // one file. The caller receives that file's path.
                    dsFull.WriteXml(path, XmlWriteMode.WriteSchema);

                 
                    clsLogin = null;
                    Kill(oConn);
                    oConnDisconnnect();
                    return path;
                }
                else
                {
                    // A logo query failure releases the connection below and returns "".
                    clsLogin = null;
                }

                clsLogin = null;
                Kill(oConn);
                oConnDisconnnect();
                return "";
            }


            catch (System.Exception ex)
            {

                oConnDisconnnect();
                Kill(oConn);
                clsLogin = null;
                lsError = @" >" + ex.Message.ToString()
                          + " >" + ex.StackTrace.ToString() +
                          " >" + lsError;
                WriteMessageLog(StringResources.ReadString(87453) + lsError, true);
                // Only a fixed resource message reaches the caller. The exception detail goes to
                // the log alone.
                return StringResources.ReadString(90479);
            }
        }

        #endregion "PortfolioNew"



    }
}
