/*
 * Serves two mobile report requests for a single depository client: a transaction report and a
 * financial statement. Both follow the same path. Each one decrypts the caller's credentials,
 * reads its connection settings from configuration, logs a daily hit, and looks up the client's
 * firm number with a direct query. It stops with the InvalidFormat80 response when no usable firm
 * number is found. Once OptionHistory returns ResponseFormat200, a one-client filter is filled and
 * the report DataSet is fetched. That DataSet is handed back through ref parameters and saved as
 * an XML file with schema, then zipped under a random name. The result joins response, file name
 * and JSON with tildes, or is null after a caught exception.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Data.Common;
using System.Reflection;
using System.Net.Mail;
using System.Globalization;
using System.Security.Cryptography;
using BelmeRa.Model;
using BelmeRa.Model.Reports;
using BelmeRa.Model.Actions;
using BelmeRa.Model.Authentication;
using DAL = BelmeRa.DAL;
using Oracle.ManagedDataAccess.Client;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Reflection.Emit;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;

namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Builds the transaction report for one client and returns "response~file name~JSON". It
        /// also fills the ref parameters with the report DataSet, the company details, the report
        /// notes and the configured data string.
        /// </summary>
        public string GetClientTransactionReport(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cTransactionDateFrom, string p_cTransactionDateTo, string p_cClientCode, string p_cFinancialyear, ref DataSet loCDSLTransaction, ref DataTable loCompanyDetails, ref string lcReportNote, ref string lcCDSLDataString)
        {

            // The caller sends both credentials AES-encrypted. The decrypted login goes into
            // UserSC as it is, while the password is encrypted again with EncryptionUtility below.
            p_Password = CryptoHelper.Decrypt<AesManaged>(p_Password);
            p_LoginName = CryptoHelper.Decrypt<AesManaged>(p_LoginName);
            UserSC loUser = new UserSC();

            string lcRetResponse = "";
            string datatablecdsl = "";
            int lnfirmnumber = 1;
            string dsname = "";
            DataTable lcUserDetails = new DataTable();
            // Three configuration reads supply the data path and the database login and password
            // used for the firm lookup. The out table is overwritten by each read and then
            // replaced with an empty one.
            string lcdatastring = getWebConfigColl("CUCPATH", true, out lcUserDetails, "", "");
            string strloginname = getWebConfigColl("CUCLOGIN", true, out lcUserDetails, "", "");
            string strpassword = getWebConfigColl("CUCPWD", true, out lcUserDetails, "", "");
            lcUserDetails = new DataTable();
            loUser.DataString = lcdatastring;
            loUser.LoginName = p_LoginName;
            loUser.Password = EncryptionUtility.Encrypt(p_Password);

            // The caller gets the configured data string even when the method returns early.
            lcCDSLDataString = lcdatastring;
            string lcSQL = "";

            TransactionSC loTransactions = new TransactionSC();
            // The client code is decoded before it reaches the hit log, the query and the report
            // filter.
            p_cClientCode = Decodethestring(p_cClientCode, true);
            DataSet loCDSLTransactions = new DataSet();
            DbDataReader loDbDateReader = null;

            DateTime ldFromDate;
            DateTime ldToDate;
            ldFromDate = new DateTime();
            ldToDate = new DateTime();
            // This runs before the firm lookup, so it is passed the initial firm number 1. Its
            // return value is overwritten later.
            lcRetResponse = updateLddailyhit(lnfirmnumber.ToString(), p_cClientCode, System.Reflection.MethodBase.GetCurrentMethod().Name, "CDSLMOB");

            // The lookup connects with the configured credentials, not the caller's. objUser is a
            // member shared by the partial class and is replaced on every call.
            objUser = new UserObject { UserName = strloginname, Password = strpassword, ConnectTo = lcdatastring };
            ConnectDatabase loConnectDataBase = new ConnectDatabase(objUser);

            // If the connection fails, the lookup is skipped and the report proceeds with firm
            // number 1.
            if (loConnectDataBase.ConnectToDatabase())
            {
                ///Select firmnumber
                lcSQL = "SELECT NFIRMNUMBER FROM BOMSTCLIENT  WHERE CACCOUNTNUMBER = '" + (p_cClientCode ?? "").Replace("'", "''") + "'";
                // Single quotes in the client code were doubled just above, so O'Neil becomes
                // O''Neil, and a null code becomes an empty string.
                loDbDateReader = loConnectDataBase.GetDataReader(lcSQL);
                if (loDbDateReader.HasRows)
                {
                    loDbDateReader.Read();
                    // The first column is parsed as a 16-bit integer. A non-numeric value, or one
                    // above 32767, throws here, outside the try block, so the exception reaches
                    // the caller.
                    lnfirmnumber = Convert.ToInt16(loDbDateReader[0].ToString());
                    // A firm number of zero counts as not found. The result is InvalidFormat80
                    // followed by "~~", because the file name and JSON are still empty.
                    if (lnfirmnumber == 0)
                    {
                        lcRetResponse = InvalidFormat80;
                        loDbDateReader.Close();
                        return lcRetResponse + "~" + dsname + "~" + datatablecdsl;
                    }
                    loDbDateReader.Close();
                }
                else
                {
                    // No account row gives the same "InvalidFormat80~~" result as a zero firm
                    // number.
                    lcRetResponse = InvalidFormat80;
                    return lcRetResponse + "~" + dsname + "~" + datatablecdsl;
                }
            }
            #region Call Base DAL

            // This instance only supplies currentDatabase for OptionHistory. A new instance is
            // created inside the success branch to fetch the report.
            DAL.Reports.ReportTranStDAL loTransaction = new DAL.Reports.ReportTranStDAL(loUser);
            ValidateConnection loValidateConnection = new ValidateConnection();

            #endregion

            try
            {

                // Dates must look like "05-Apr-2023". The en-US culture fixes the English month
                // names whatever the server culture is. Any other shape throws FormatException,
                // which the general catch turns into a null return.
                ldFromDate = DateTime.ParseExact(p_cTransactionDateFrom, "dd-MMM-yyyy", new CultureInfo("en-US"));
                ldToDate = DateTime.ParseExact(p_cTransactionDateTo, "dd-MMM-yyyy", new CultureInfo("en-US"));

                loValidateConnection.OraConnection = loTransaction.currentDatabase;
                // Any response other than ResponseFormat200 is returned as is, with an empty file
                // name and empty JSON, and no report is fetched.
                lcRetResponse = loValidateConnection.OptionHistory(lnfirmnumber, p_cClientCode, "TRANSACTIONREPORT", "CDSLMOB");
                loValidateConnection = null;
                if (lcRetResponse == ResponseFormat200)
                {
                    loTransactions.NFIRMNUMBER = lnfirmnumber;
                    loTransactions.IsClientList = false;
                    loTransactions.ExcludeDigital = false;
                    loTransactions.ExcludeEasy = false;
                    loTransactions.IncludeDigital = false;
                    loTransactions.IncludeEasy = false;
                    loTransactions.IsLedgerBalance = false;
                    loTransactions.IsPermanentAddress = false;
                    loTransactions.CBRANCHCODE = "";
                    // Equal from and to client IDs narrow the range to the one decoded client.
                    loTransactions.CFROMCLIENTID = p_cClientCode;
                    loTransactions.CTOCLIENTID = p_cClientCode;
                    loTransactions.CFROMCLIENTNAME = "";
                    loTransactions.CTOCLIENTNAME = "";
                    loTransactions.UDSClients = "";
                    loTransactions.CFROMFAMILYCODE = "";
                    loTransactions.CTOFAMILYCODE = "";
                    loTransactions.FinancialYear = p_cFinancialyear;
                    loTransactions.AllHolding = true;
                    loTransactions.EntireIsin = true;
                    loTransactions.FromIsin = "";
                    loTransactions.ToIsin = "";
                    loTransactions.DFROMDATE = ldFromDate;
                    loTransactions.DTODATE = ldToDate;
                    loTransactions.IsPermanentAddress = false;
                    loTransactions.REPORTOUTPUTTYPE = ReportOutputType.Preview;
                    loTransactions.ALPHA = false;
                    loTransactions.CODE = true;
                    loTransactions.NONE = false;
                    loTransactions.CFORMNAME = "TRANSACTIONREPORT";
                    loTransaction = new DAL.Reports.ReportTranStDAL(loUser);
                    loCDSLTransactions = loTransaction.GetClientTranStReport(loTransactions);
                    // The caller receives the whole DataSet, but only the "Transaction" table is
                    // serialised into the returned JSON.
                    loCDSLTransaction = loCDSLTransactions;
                    datatablecdsl = DataTableToJSONWithJSONNet(loCDSLTransactions.Tables["Transaction"], null);
                    loCompanyDetails = loTransaction.MobCompanyDet(lnfirmnumber);
                    // Report notes are derived from the "BOMaster" table of the same DataSet.
                    lcReportNote = loTransaction.GetReportsNotes(loCDSLTransactions.Tables["BOMaster"], "");
                    // The random upper-case suffix gives each request its own file name under the
                    // shared folder, as long as the generated codes differ.
                    dsname = "Transactions_" + RandomUpperCode();
                    string lcxmlpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CDSLMOBILE", dsname + ".XML");
                    // WriteSchema stores column definitions with the rows so the file can be
                    // loaded back into a typed DataSet. The CDSLMOBILE folder must exist under the
                    // application base directory, otherwise the write throws and the method
                    // returns null.
                    loCDSLTransactions.WriteXml(@lcxmlpath, XmlWriteMode.WriteSchema);
                    // fnZipData receives the bare name without the ".XML" extension.
                    fnZipData(dsname);
                    loConnectDataBase = null;
                    loTransaction = null;
                    loValidateConnection = null;
                    loCDSLTransactions = null;
                    lcRetResponse = ResponseFormat200;
                }
                // On success this reads as ResponseFormat200, then Transactions_ plus the suffix,
                // then the JSON rows, separated by "~".
                string lcResponseString = lcRetResponse + "~" + dsname + "~" + datatablecdsl;
                return lcResponseString;

            }
            catch (CustomException LSExcep)
            {
                // CustomException carries a FaultDetail whose trace is only logged. The null
                // return signals failure, and any ref values assigned before the throw remain set.
                lcRetResponse = "Convert To Date " + LSExcep.FaultDetail.ExceptionStackTrace.ToString() + ">> " + MethodBase.GetCurrentMethod().Name;
                WriteMessageLog("Except >>  \r\n:" + lcRetResponse, false);
                loTransaction = null;
                loValidateConnection = null;
                return null;
            }
            catch (Exception LSExcep)
            {
                // Covers date parsing, report fetching and file errors alike. The composed message
                // goes only to the log.
                lcRetResponse = "Convert To Date " + LSExcep.Message + ">> " + MethodBase.GetCurrentMethod().Name;
                WriteMessageLog("Except >>  \r\n:" + lcRetResponse, false);
                loTransaction = null;
                loValidateConnection = null;
                return null;
            }
        }


        /// <summary>
        /// Builds the financial statement for one client in the same way as the transaction report,
        /// with the same return format and ref outputs.
        /// </summary>
        public string GetCDSLFinancialStatement(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cTransactionDateFrom, string p_cTransactionDateTo, string p_cClientCode, string p_cFinancialyear, ref DataSet loCDSLFinStmt, ref DataTable loCompanyDetails, ref string lcReportNote, ref string lcCDSLDataString)
        {
            p_Password = CryptoHelper.Decrypt<AesManaged>(p_Password);
            p_LoginName = CryptoHelper.Decrypt<AesManaged>(p_LoginName);
            UserSC loUser = new UserSC();

            string lcRetResponse = "";
            string datatablecdsl = "";
            int lnfirmnumber = 1;
            string dsname = "";
            DataTable lcUserDetails = new DataTable();
            string lcdatastring = getWebConfigColl("CUCPATH", true, out lcUserDetails, "", "");
            string strloginname = getWebConfigColl("CUCLOGIN", true, out lcUserDetails, "", "");
            string strpassword = getWebConfigColl("CUCPWD", true, out lcUserDetails, "", "");
            lcUserDetails = new DataTable();
            loUser.DataString = lcdatastring;
            loUser.LoginName = p_LoginName;
            loUser.Password = EncryptionUtility.Encrypt(p_Password);

            FinancialSC loFinanceSte = new FinancialSC();

            DataSet loCDSLFinancialStatement = new DataSet();
            DbDataReader loDbDateReader = null;

            DateTime ldFromDate;
            DateTime ldToDate;
            ldFromDate = new DateTime();
            ldToDate = new DateTime();
            lcCDSLDataString = lcdatastring;
            // Unlike the transaction method, the data string is handed out before the client code
            // is decoded. The hit log still runs before the lookup, with firm number 1.
            p_cClientCode = Decodethestring(p_cClientCode, true);
            lcRetResponse = updateLddailyhit(lnfirmnumber.ToString(), p_cClientCode, System.Reflection.MethodBase.GetCurrentMethod().Name, "CDSLMOB");


            #region To validate the UserName and Password

            objUser = new UserObject { UserName = strloginname, Password = strpassword, ConnectTo = lcdatastring };
            ConnectDatabase loConnectDataBase = new ConnectDatabase(objUser);


            // Same firm lookup as the transaction report: no row or a zero value ends with
            // "InvalidFormat80~~", and a failed connection keeps firm number 1.
            if (loConnectDataBase.ConnectToDatabase())
            {
                ///Select firmnumber
                string lcSQL = "SELECT NFIRMNUMBER FROM BOMSTCLIENT  WHERE CACCOUNTNUMBER = '" + (p_cClientCode ?? "").Replace("'", "''") + "'";
                loDbDateReader = loConnectDataBase.GetDataReader(lcSQL);
                if (loDbDateReader.HasRows)
                {
                    loDbDateReader.Read();
                    lnfirmnumber = Convert.ToInt16(loDbDateReader[0].ToString());
                    if (lnfirmnumber == 0)
                    {
                        lcRetResponse = InvalidFormat80;
                        loDbDateReader.Close();
                        return lcRetResponse + "~" + dsname + "~" + datatablecdsl;
                    }
                    loDbDateReader.Close();
                }
                else
                {
                    lcRetResponse = InvalidFormat80;
                    return lcRetResponse + "~" + dsname + "~" + datatablecdsl;
                }

            }

            #endregion To validate the UserName and Password
            #region Call Base DAL

            // As before, this instance serves OptionHistory, and a fresh one fetches the
            // statement.
            DAL.Reports.ReportFinancialStDAL loFinancialSte = new DAL.Reports.ReportFinancialStDAL(loUser);
            ValidateConnection loValidateConnection = new ValidateConnection();

            #endregion Call Base DAL

            try
            {

                // Same "dd-MMM-yyyy" English-month format as the transaction report, for example
                // "31-Mar-2024".
                ldFromDate = DateTime.ParseExact(p_cTransactionDateFrom, "dd-MMM-yyyy", new CultureInfo("en-US"));
                ldToDate = DateTime.ParseExact(p_cTransactionDateTo, "dd-MMM-yyyy", new CultureInfo("en-US"));

                loValidateConnection.OraConnection = loFinancialSte.currentDatabase;
                // Checked under the form name FINANCIALSTATEMENT. Any result other than
                // ResponseFormat200 ends the call with an empty file name and empty JSON.
                lcRetResponse = loValidateConnection.OptionHistory(lnfirmnumber, p_cClientCode, "FINANCIALSTATEMENT", "CDSLMOB");
                loValidateConnection = null;
                if (lcRetResponse == ResponseFormat200)
                {
                    // The filter has fewer switches than TransactionSC and adds an empty special
                    // note. It again uses a one-client range for the decoded code.
                    loFinanceSte.NFIRMNUMBER = lnfirmnumber;
                    loFinanceSte.ExcludeDigital = false;
                    loFinanceSte.IncludeDigital = false;
                    loFinanceSte.CBRANCHCODE = "";
                    loFinanceSte.CFROMCLIENTID = p_cClientCode;
                    loFinanceSte.CTOCLIENTID = p_cClientCode;
                    loFinanceSte.CFROMCLIENTNAME = "";
                    loFinanceSte.CTOCLIENTNAME = "";
                    loFinanceSte.UDSClients = "";
                    loFinanceSte.CFROMFAMILYCODE = "";
                    loFinanceSte.CTOFAMILYCODE = "";
                    loFinanceSte.FinancialYear = p_cFinancialyear;
                    loFinanceSte.DFROMDATE = ldFromDate;
                    loFinanceSte.DTODATE = ldToDate;
                    loFinanceSte.REPORTOUTPUTTYPE = ReportOutputType.Preview;
                    loFinanceSte.CSpecialNote = "";
                    loFinanceSte.ALPHA = false;
                    loFinanceSte.CODE = true;
                    loFinanceSte.NONE = false;
                    loFinancialSte = new DAL.Reports.ReportFinancialStDAL(loUser);
                    loCDSLFinancialStatement = loFinancialSte.GetClientFinancialStReport(loFinanceSte);
                    loCDSLFinStmt = loCDSLFinancialStatement;
                    // The second table is taken by position rather than by name, so the JSON
                    // depends on the table order returned by GetClientFinancialStReport.
                    datatablecdsl = DataTableToJSONWithJSONNet(loCDSLFinancialStatement.Tables[1], null);
                    loCompanyDetails = loFinancialSte.MobCompanyDet(lnfirmnumber);
                    lcUserDetails = CopyTableAsStrings(loCDSLFinancialStatement.Tables[1]);

                    // The FinancialStatement_ prefix plus a random suffix names both the XML file
                    // and the zip created from it.
                    dsname = "FinancialStatement_" + RandomUpperCode();
                    string lcxmlpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CDSLMOBILE", dsname + ".XML");
                    loCDSLFinancialStatement.WriteXml(@lcxmlpath, XmlWriteMode.WriteSchema);
                    clsZipFile loFileInfo = fnZipData(dsname);
                    loFinancialSte = null;
                    loValidateConnection = null;
                    loCDSLFinancialStatement = null;
                    lcRetResponse = ResponseFormat200;
                }
                // Returns "response~file name~JSON". On the non-success path the last two parts
                // are empty, for example the response followed by "~~".
                return lcRetResponse + "~" + dsname + "~" + datatablecdsl;

            }
            catch (CustomException LSExcep)
            {
                lcRetResponse = "Convert To Date " + LSExcep.FaultDetail.ExceptionStackTrace.ToString() + ">> " + MethodBase.GetCurrentMethod().Name;
                // Logs the method name, the exception message, its stack trace and the fault
                // detail trace, separated by "~".
                WriteMessageLog(">> " + MethodBase.GetCurrentMethod().Name + "~" + LSExcep.Message.ToString() + Environment.NewLine + LSExcep.StackTrace.ToString() + "~" + LSExcep.FaultDetail.ExceptionStackTrace.ToString(), false);
                loFinancialSte = null;
                loValidateConnection = null;
                return null;
            }
            catch (Exception LSExcep)
            {
                lcRetResponse = "Convert To Date " + LSExcep.Message + ">> " + MethodBase.GetCurrentMethod().Name;
                // Logs the method name, message, stack trace and the composed text on separate
                // lines, then returns null as the failure signal.
                WriteMessageLog(MethodBase.GetCurrentMethod().Name + "~" + LSExcep.Message.ToString() + Environment.NewLine + LSExcep.StackTrace.ToString() + Environment.NewLine + lcRetResponse, false);
                loFinancialSte = null;
                loValidateConnection = null;
                return null;
            }
        }
    }
}
