/*
 * Wraps e-KYC data calls and depository client lookups, and reports each result as a
 * status-prefixed string. Most methods open a connection, call the matching NewEkyc.EkycData
 * method, then check the connection's gcErrormessage. A message starting with "69" is returned
 * unchanged; otherwise the success prefix is followed by the payload, usually a DataTable
 * serialized to JSON. Connections come from two places: Initconnection, which works through the
 * class-level oConn, or a fresh clientlevel.Cliole opened with credentials read from web config.
 * The two depository lookups build SQL text themselves, run it through ConnectDatabase and return
 * their values through out parameters. Every return path calls Kill(oConn) first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.Configuration;
using System.Web;
using System.IO;
using System.ServiceModel;
using Oracle.ManagedDataAccess.Client;
using System.Data.SqlClient;
using App.Models;



namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns the manager-approval data for a KYC request as the success prefix plus JSON. The
        /// connection comes from the credential-based Cliole path, not from Initconnection.
        /// </summary>
        public string getKYCrequestmanagerapproval(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier,string tcKycrequestID,string tcStatus)
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            DataTable loTable = new DataTable();
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();


            clientlevel.Cliole ConnPara = new clientlevel.Cliole();
          

            // Reads the user, password and id values from web config. The out table is overwritten
            // by each call and is replaced again before use.
            string lcUid = getWebConfigColl(Program.oAppRes.GetString("gcUid"), true, out loTable, "", "");
            string lcPwd = getWebConfigColl(Program.oAppRes.GetString("gcPwd"), true, out loTable, "", "");
            string lcMsId = getWebConfigColl(Program.oAppRes.GetString("gcMsId"), true, out loTable, "", "");


            loTable = new DataTable();
            // The connection string starts with "OK" on success. Any other result is returned
            // verbatim as the method's status.
            lcConnectionString = ConnPara.CCMInitconnection(lcUid, lcPwd, lcMsId);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {
                
                try
                {
                   
                    loTable = loNew.getKYCrequestmanagerapproval(ConnPara, tcIdentifier, tcKycrequestID, tcStatus);

                    // The data layer reports failures through gcErrormessage rather than by
                    // throwing. A "69" prefix makes the method return that message as is, with no
                    // JSON.
                    if (ConnPara.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = ConnPara.gcErrormessage;
                    }
                    else
                    {
                        lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + DataTableToJSONWithJSONNet(loTable);
                    }

                    
                }
                catch (Exception IppException)
                {
                    // Any exception becomes the failure prefix plus the exception text, and the
                    // same text is written to the message log.
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            // Both connection objects are released on every path, including when CCMInitconnection
            // did not return "OK".
            Kill(oConn);
            Kill(ConnPara);
            loNew = null;
            return lcReturnStatus;
        }

        /// <summary>
        /// Has the data layer produce a download for a KYC request. If that download is a zip
        /// archive, its first entry is copied under a new timestamped name, and that name is
        /// returned after the success prefix.
        /// </summary>
        public string getKYCrequestdownload(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestrefid)
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();

            lcConnectionString = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {

                try
                {
                    // The folder sits under the application's base directory. The output name is
                    // built from a prefix, the request reference id, the current time in a
                    // resource format and a suffix, so repeated downloads of one request get
                    // distinct names.
                    string lcFolderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), StringResources.ReadString(145055));
                    string lcFileName = StringResources.ReadString(166210) + tcKycrequestrefid + DateTime.Now.ToString(StringResources.ReadString(166219)) + StringResources.ReadString(70932);

                    // The returned string is treated as a file name relative to lcFolderPath,
                    // since it is combined with that folder below.
                    lcReturnStatus = loNew.getKYCrequestdownload(oConn, tcIdentifier, tcKycrequestrefid, lcFolderPath);

                    if (oConn.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = oConn.gcErrormessage;
                    }
                    else
                    {
                        // The archive is opened only when the file exists and its name contains a
                        // resource marker. Otherwise lcReturnStatus keeps the data layer's raw
                        // string and is returned without the success prefix.
                        if (File.Exists(Path.Combine(lcFolderPath, lcReturnStatus)) && lcReturnStatus.Contains(StringResources.ReadString(41774)))
                        {
                            using (Ionic.Zip.ZipFile loZipFile = Ionic.Zip.ZipFile.Read(Path.Combine(lcFolderPath, lcReturnStatus)))
                            {
                                // An archive with no entries leaves the raw archive name as the
                                // result.
                                if (loZipFile.Entries.Count > 0)
                                {
                                    // Takes the first entry's text with a resource fragment
                                    // removed and uses it as the name of the extracted file.
                                    lcReturnStatus = loZipFile[0].ToString().Replace(StringResources.ReadString(166250), "");

                                    // Any earlier copy of that file is deleted first, so
                                    // extraction does not collide with an existing file.
                                    if (File.Exists(Path.Combine(lcFolderPath, lcReturnStatus)))
                                    {
                                        File.Delete(Path.Combine(lcFolderPath, lcReturnStatus));
                                    }

                                    // Extracts every entry into the folder, although only the
                                    // first is used afterward.
                                    loZipFile.ExtractAll(lcFolderPath);

                                    // Clears any file already holding the timestamped name, so the
                                    // write below starts fresh.
                                    if (File.Exists(Path.Combine(lcFolderPath, lcFileName)))
                                    {
                                        File.Delete(Path.Combine(lcFolderPath, lcFileName));
                                    }

                                    // Copies the extracted file's bytes to the timestamped name;
                                    // the extracted file itself stays in the folder. The status
                                    // carries only the new file name, not its path.
                                    byte[] laFileBytes = File.ReadAllBytes(Path.Combine(lcFolderPath, lcReturnStatus));
                                    File.WriteAllBytes(Path.Combine(lcFolderPath, lcFileName), laFileBytes);
                                    lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + lcFileName;
                                }
                            }
                        }
                    }
                }
                catch (Exception IppException)
                {
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            // Only oConn is released, because this method opened no Cliole.
            Kill(oConn);
            loNew = null;
            return lcReturnStatus;
        }

        /// <summary>
        /// Runs a PAN check against the given name and date of birth and returns the resulting
        /// table as JSON after the success prefix.
        /// </summary>
        public string getPancheckwithdigio(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcPannumber, string tcClientname, string tcDOB)
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            DataTable loTable = new DataTable();
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();

            // Only the PAN is decoded before use; the client name and date of birth are passed
            // through as received.
            tcPannumber = Decodethestring(tcPannumber, true);

            lcConnectionString = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {

                try
                {
                    // The trailing argument is always false here.
                    loTable = loNew.getPancheckwithdigio(oConn, tcPannumber, tcClientname, tcDOB, false);

                    if (oConn.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = oConn.gcErrormessage;
                    }
                    else
                    {
                        lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + DataTableToJSONWithJSONNet(loTable);
                    }
                }
                catch (Exception IppException)
                {
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            Kill(oConn);
            loNew = null;
            return lcReturnStatus;
        }

        /// <summary>
        /// Reports the e-sign state of a form as the success prefix followed by one of two resource
        /// strings, chosen by a boolean from the data layer.
        /// </summary>
        public string getEsignstatus(int tnAngleselection, int tnOption, string tcFormcode)
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            DataTable loTable = new DataTable();
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();


            clientlevel.Cliole ConnPara = new clientlevel.Cliole();

            // The form code arrives encoded and is decoded before the lookup.
            tcFormcode = Decodethestring(tcFormcode, true);

            string lcUid = getWebConfigColl(Program.oAppRes.GetString("gcUid"), true, out loTable, "", "");
            string lcPwd = getWebConfigColl(Program.oAppRes.GetString("gcPwd"), true, out loTable, "", "");
            string lcMsId = getWebConfigColl(Program.oAppRes.GetString("gcMsId"), true, out loTable, "", "");


            loTable = new DataTable();
            lcConnectionString = ConnPara.CCMInitconnection(lcUid, lcPwd, lcMsId);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {

                try
                {
                    bool llEsignStatus = loNew.getEsignstatus(ConnPara, tnAngleselection, tnOption, tcFormcode);

                    // The boolean is discarded when the connection carries a "69" message; that
                    // message is returned instead.
                    if (ConnPara.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = ConnPara.gcErrormessage;
                    }
                    else
                    {
                        // True and false each map to their own resource string, so callers compare
                        // text rather than a boolean.
                        lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + (llEsignStatus ? StringResources.ReadString(166286) : StringResources.ReadString(166271));
                    }
                }
                catch (Exception IppException)
                {
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            Kill(oConn);
            Kill(ConnPara);
            loNew = null;
            return lcReturnStatus;
        }

        /// <summary>
        /// Looks up IFSC master rows for a code and returns them as JSON after the success prefix.
        /// </summary>
        public string getEkycIFSCmaster(string tcIfSCcode)
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            DataTable loTable = new DataTable();
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();


            clientlevel.Cliole ConnPara = new clientlevel.Cliole();


            string lcUid = getWebConfigColl(Program.oAppRes.GetString("gcUid"), true, out loTable, "", "");
            string lcPwd = getWebConfigColl(Program.oAppRes.GetString("gcPwd"), true, out loTable, "", "");
            string lcMsId = getWebConfigColl(Program.oAppRes.GetString("gcMsId"), true, out loTable, "", "");


            loTable = new DataTable();
            lcConnectionString = ConnPara.CCMInitconnection(lcUid, lcPwd, lcMsId);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {

                try
                {
                    // Only the code varies between calls; the three flags and the empty string are
                    // fixed.
                    DataTable loIfscTable = loNew.getNewEkycIFSCmaster(ConnPara, tcIfSCcode, true, false, false, "");

                    if (ConnPara.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = ConnPara.gcErrormessage;
                    }
                    else
                    {
                        lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + DataTableToJSONWithJSONNet(loIfscTable);
                    }
                }
                catch (Exception IppException)
                {
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            Kill(oConn);
            Kill(ConnPara);
            loNew = null;
            // The final status, success or failure, is logged just before returning.
            WriteMessageLog(StringResources.ReadString(166299) + lcReturnStatus);
            return lcReturnStatus;
        }

        /// <summary>
        /// Fetches the nominee proof list, which takes no caller input, and returns it as JSON
        /// after the success prefix.
        /// </summary>
        public string getNomineproofdet()
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            DataTable loTable = new DataTable();
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();


            clientlevel.Cliole ConnPara = new clientlevel.Cliole();


            string lcUid = getWebConfigColl(Program.oAppRes.GetString("gcUid"), true, out loTable, "", "");
            string lcPwd = getWebConfigColl(Program.oAppRes.GetString("gcPwd"), true, out loTable, "", "");
            string lcMsId = getWebConfigColl(Program.oAppRes.GetString("gcMsId"), true, out loTable, "", "");


            loTable = new DataTable();
            lcConnectionString = ConnPara.CCMInitconnection(lcUid, lcPwd, lcMsId);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {

                try
                {
                    DataTable loNomineeTable = loNew.getNomineeproofdet(ConnPara, false);

                    if (ConnPara.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = ConnPara.gcErrormessage;
                    }
                    else
                    {
                        lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + DataTableToJSONWithJSONNet(loNomineeTable);
                    }
                }
                catch (Exception IppException)
                {
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            Kill(oConn);
            Kill(ConnPara);
            loNew = null;
            return lcReturnStatus;
        }

        /// <summary>
        /// Returns help details for the given option and firm number as JSON after the success
        /// prefix, over a credential-based Cliole connection.
        /// </summary>
        public string getEkycHelpdetails(string tcOption, string tcFirmnumber)
        {

            string lcConnectionString = "";

            string lcReturnStatus = "";
            DataTable loTable = new DataTable();
            NewEkyc.EkycData loNew = new NewEkyc.EkycData();


            clientlevel.Cliole ConnPara = new clientlevel.Cliole();


            string lcUid = getWebConfigColl(Program.oAppRes.GetString("gcUid"), true, out loTable, "", "");
            string lcPwd = getWebConfigColl(Program.oAppRes.GetString("gcPwd"), true, out loTable, "", "");
            string lcMsId = getWebConfigColl(Program.oAppRes.GetString("gcMsId"), true, out loTable, "", "");


            loTable = new DataTable();
            lcConnectionString = ConnPara.CCMInitconnection(lcUid, lcPwd, lcMsId);
            if (lcConnectionString.Substring(0, 2) == "OK")
            {

                try
                {
                    DataTable loHelpTable = loNew.getEkycHelpdetails(ConnPara, false, tcOption, tcFirmnumber);

                    if (ConnPara.gcErrormessage.Substring(0, 2) == "69")
                    {
                        lcReturnStatus = ConnPara.gcErrormessage;
                    }
                    else
                    {
                        lcReturnStatus = Program.oAppRes.GetString("gcInitsuccessmsg") + DataTableToJSONWithJSONNet(loHelpTable);
                    }
                }
                catch (Exception IppException)
                {
                    lcReturnStatus = Program.oAppRes.GetString("gcInituUnsuccessmsg") + IppException.Message.ToString();
                    WriteMessageLog(IppException.Message.ToString());
                }
            }
            else
            {
                lcReturnStatus = lcConnectionString;
            }

            Kill(oConn);
            Kill(ConnPara);
            loNew = null;
            return lcReturnStatus;
        }

        /// <summary>
        /// Looks up a client's depository BO id, DP id and two dates by client code with a direct
        /// SQL query. The returned string is only a status; the values come back through the out
        /// parameters, which start as empty strings so callers get non-null text even on failure.
        /// </summary>
        public string getDPClientCode(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string cClientCode, int lnFirmnumber, string lcDPId, out string lcNsdlboid, out string tcNSDLdpid, out string lcMarketdate, out string lcHoldingdate)
        {
            System.Data.Common.DbDataReader loReader = null;
            tcNSDLdpid = "";
            lcNsdlboid = "";
            lcMarketdate = "";
            lcHoldingdate = "";
            DataTable loTable = new DataTable();

            // The connection target, database user and password are all read from web config under
            // resource keys.
            string lcConnectTo = getWebConfigColl(StringResources.ReadString(2809), true, out loTable, "", "");
            string lcDbUser = getWebConfigColl(StringResources.ReadString(2985), true, out loTable, "", "");
            string lcDbPassword = getWebConfigColl(StringResources.ReadString(3014), true, out loTable, "", "");

            loTable = new DataTable();
            try
            {
                // A blank connection target returns the failure message without touching the
                // database.
                if (!string.IsNullOrWhiteSpace(lcConnectTo))
                {
                    // objUser is a class-level field and is overwritten on each call.
                    objUser = new UserObject();
                    objUser.UserName = lcDbUser;
                    objUser.Password = lcDbPassword;
                    objUser.ConnectTo = lcConnectTo;

                    ConnectDatabase loConnect = new ConnectDatabase(objUser);
                    if (loConnect.ConnectToDatabase())
                    {
                        // Takes four characters starting at index 5. For an input like 2023-2024
                        // this gives 2024. A shorter string throws, and the catch below turns that
                        // into the wrapped error message.
                        string lcYear = lcFinancialYear.Substring(5, 4);
                        // The year is spliced into a schema name inside the SQL text, so it must
                        // be all digits. For example, 2024 passes, while 20-4 returns the failure
                        // message before any query is built.
                        if (!lcYear.All(c => c >= '0' && c <= '9'))
                        {
                            Kill(oConn);
                            return Program.oAppRes.GetString("gcInituUnsuccessmsg");
                        }
                        // The schema name is a resource prefix plus the year. It is inserted twice
                        // into the query below.
                        string lcSchema = StringResources.ReadString(123875) + lcYear;
                        string lcQuery = string.Empty;
                        lcQuery += StringResources.ReadString(166336);
                        lcQuery += StringResources.ReadString(166373);
                        lcQuery += StringResources.ReadString(166476);
                        lcQuery = lcQuery + StringResources.ReadString(166599) + lcSchema + StringResources.ReadString(166676);
                        lcQuery += StringResources.ReadString(166713);
                        lcQuery += StringResources.ReadString(166740);
                        lcQuery += StringResources.ReadString(166835);
                        lcQuery = lcQuery + StringResources.ReadString(166898) + lcSchema + StringResources.ReadString(166983);
                        lcQuery += StringResources.ReadString(167018);
                        lcQuery += StringResources.ReadString(167206);
                        lcQuery += StringResources.ReadString(167378);
                        lcQuery += StringResources.ReadString(167455);
                        // The client code is placed inside a quoted SQL literal. Null becomes
                        // empty and each single quote is doubled, so O'Neil becomes O''Neil.
                        lcQuery = lcQuery + StringResources.ReadString(167568) + (cClientCode ?? "").Replace("'", "''") + StringResources.ReadString(8282);
                        lcQuery += StringResources.ReadString(167645);

                        // The complete query text is written to the message log before it runs.
                        WriteMessageLog(StringResources.ReadString(167765) + lcQuery);
                        loReader = loConnect.GetDataReader(lcQuery);
                        // Only the first row is read. Columns are taken by position: 0 is the BO
                        // id, 1 the DP id, and 2 and 3 the two dates.
                        if (loReader.HasRows)
                        {
                            loReader.Read();
                            lcNsdlboid = Convert.ToString(loReader[0]);
                            tcNSDLdpid = Convert.ToString(loReader[1]);
                            // Both dates are formatted with the same resource pattern. A null date
                            // value throws, which lands in the catch.
                            lcMarketdate = Convert.ToDateTime(loReader[2]).ToString(StringResources.ReadString(1728));
                            lcHoldingdate = Convert.ToDateTime(loReader[3]).ToString(StringResources.ReadString(1728));
                            Kill(oConn);
                            return Program.oAppRes.GetString("gcInitsuccessmsg");
                        }
                        Kill(oConn);
                        // No matching row returns a separate resource message rather than the
                        // success or failure prefix, so callers can tell "not found" apart from an
                        // error.
                        return StringResources.ReadString(167798);
                    }
                    Kill(oConn);
                    return Program.oAppRes.GetString("gcInituUnsuccessmsg");
                }
                Kill(oConn);
                return Program.oAppRes.GetString("gcInituUnsuccessmsg");
            }
            catch (Exception IppException)
            {
                Kill(oConn);
                // The exception text is wrapped between two resource strings instead of following
                // the usual failure prefix.
                return StringResources.ReadString(167877) + IppException.Message + StringResources.ReadString(167884);
            }
            finally
            {
                // The reader is closed after the return value has been computed, on every path.
                // The connection is released by the Kill call before each return.
                if (loReader != null)
                {
                    loReader.Close();
                }
            }
        }

        /// <summary>
        /// Works like the previous lookup but for the client's BO id, firm number and two dates.
        /// This variant signals each failure with ReadString(167877) instead of the configured
        /// failure prefix.
        /// </summary>
        public string getCDSLDPClientCode(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string cClientCode, out int lnFirmnumber, out string lcClientboid, out string lcMarketdate, out string lcHoldingdate)
        {
            System.Data.Common.DbDataReader loReader = null;
            // The firm number defaults to 1, and callers see that value whenever no row is read.
            lnFirmnumber = 1;
            lcClientboid = "";
            lcMarketdate = "";
            lcHoldingdate = "";
            DataTable loTable = new DataTable();

            // The web config keys here differ from the previous lookup, so this query can reach a
            // different database.
            string lcConnectTo = getWebConfigColl(StringResources.ReadString(2776), true, out loTable, "", "");
            string lcDbUser = getWebConfigColl(StringResources.ReadString(2927), true, out loTable, "", "");
            string lcDbPassword = getWebConfigColl(StringResources.ReadString(2956), true, out loTable, "", "");

            loTable = new DataTable();
            try
            {
                if (!string.IsNullOrWhiteSpace(lcConnectTo))
                {
                    objUser = new UserObject();
                    objUser.UserName = lcDbUser;
                    objUser.Password = lcDbPassword;
                    objUser.ConnectTo = lcConnectTo;

                    ConnectDatabase loConnect = new ConnectDatabase(objUser);
                    if (loConnect.ConnectToDatabase())
                    {
                        // Same year slicing and digit check as above. A non-numeric year returns
                        // the bare failure resource string.
                        string lcYear = lcFinancialYear.Substring(5, 4);
                        if (!lcYear.All(c => c >= '0' && c <= '9'))
                        {
                            Kill(oConn);
                            return StringResources.ReadString(167877);
                        }
                        string lcSchema = StringResources.ReadString(123875) + lcYear;
                        string lcQuery = string.Empty;
                        lcQuery += StringResources.ReadString(167887);
                        // The schema appears twice in this query, first here and again further
                        // down.
                        lcQuery = lcQuery + StringResources.ReadString(167996) + lcSchema + StringResources.ReadString(168123);
                        lcQuery += StringResources.ReadString(168166);
                        lcQuery += StringResources.ReadString(168265);
                        lcQuery += StringResources.ReadString(168304);
                        lcQuery += StringResources.ReadString(168462);
                        lcQuery += StringResources.ReadString(168573);
                        // The same quote doubling is applied to the client code before it is
                        // spliced into the literal.
                        lcQuery = lcQuery + StringResources.ReadString(168759) + (cClientCode ?? "").Replace("'", "''") + StringResources.ReadString(8282);
                        lcQuery += StringResources.ReadString(168828);
                        lcQuery += StringResources.ReadString(168941);
                        lcQuery = lcQuery + StringResources.ReadString(169052) + lcSchema + StringResources.ReadString(169141);
                        lcQuery += StringResources.ReadString(169174);
                        lcQuery += StringResources.ReadString(169259);

                        // The full query is logged before execution.
                        WriteMessageLog(StringResources.ReadString(169374) + lcQuery);
                        loReader = loConnect.GetDataReader(lcQuery);
                        if (loReader.HasRows)
                        {
                            loReader.Read();
                            lcClientboid = Convert.ToString(loReader[0]);
                            // Column 1 is converted through Int16, so a value above 32767 throws
                            // an OverflowException, which the catch reports.
                            lnFirmnumber = Convert.ToInt16(loReader[1]);
                            lcMarketdate = Convert.ToDateTime(loReader[2]).ToString(StringResources.ReadString(1728));
                            lcHoldingdate = Convert.ToDateTime(loReader[3]).ToString(StringResources.ReadString(1728));
                            Kill(oConn);
                            return Program.oAppRes.GetString("gcInitsuccessmsg");
                        }
                        Kill(oConn);
                        // An empty result gives the same "not found" resource message as the
                        // previous lookup.
                        return StringResources.ReadString(167798);
                    }
                    Kill(oConn);
                    return StringResources.ReadString(167877);
                }
                Kill(oConn);
                return StringResources.ReadString(167877);
            }
            catch (Exception IppException)
            {
                Kill(oConn);
                // Exceptions are wrapped in the same two resource strings as the previous lookup.
                return StringResources.ReadString(167877) + IppException.Message + StringResources.ReadString(167884);
            }
            finally
            {
                // The reader is closed here on every exit, after Kill(oConn) has already run on
                // the returning path.
                if (loReader != null)
                {
                    loReader.Close();
                }
            }
        }

    }
}
