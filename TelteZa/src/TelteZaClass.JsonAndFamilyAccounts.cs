/*
 * Converts DataTables to and from a JSON-style text, and wraps client-family, balance, referral
 * and setup operations behind string-returning methods. Most service methods decode the client
 * code, pass the request through OptionHistory, and continue only when its result starts with the
 * success prefix. They then call Initconnection and a Clientlogin method on the shared oConn,
 * treat an error prefix at the start of oConn.gcErrormessage as failure, and release oConn through
 * Kill and oConnDisconnnect. The first two characters of every returned string act as a status
 * code. QueryClientValue and getLastTradeDate instead open their own ConnectDatabase from stored
 * credentials and also set objUser and LdUser.
 */
using System;
using System.Data;
using clientlevel;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Collections.Generic;
using System.Net.Mail;
using System.Web.UI;
using System.Globalization;
using System.Data.OleDb;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using Ionic.Zip;
using ldNSDLDLL;
using Model;
using System.Net.Sockets;
using System.Net.Security;
using System.ServiceModel;
using App.Models;
namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Wraps the serialized data in fixed resource text around a quoted key, so the caller gets
        /// one enclosing object instead of a bare array. When dataset is given, only the dataset is
        /// serialized and table is ignored.
        /// </summary>
        public string DataTableToJSONWithJSONNet(DataTable table, DataSet dataset = null)
        {
            int id = 34;
            // The separator is the character for code point 34, placed on both sides of the key
            // text taken from resource 42602.
            string separator = Char.ConvertFromUtf32(id);
            string retutnstring = String.Empty;
            if (dataset != null)
            {
                retutnstring = StringResources.ReadString(128132) + separator + StringResources.ReadString(42602) + separator + StringResources.ReadString(935) + JsonConvert.SerializeObject(dataset) + StringResources.ReadString(128135);
            }
            else
            {
                retutnstring = StringResources.ReadString(128132) + separator + StringResources.ReadString(42602) + separator + StringResources.ReadString(935) + JsonConvert.SerializeObject(table) + StringResources.ReadString(128135);

            }
            return retutnstring;
        }


        /// <summary>
        /// Parses the text format by plain string splitting rather than a JSON parser. Two resource
        /// strings are removed, and the text is split into records using a regex pattern from
        /// resource 128141. Column names come only from the first record, and every record, the
        /// first included, then becomes one row. All columns get the default string type, so values
        /// are stored as text. A null jsonString throws when Replace is called.
        /// </summary>
        public DataTable JsonStringToDataTable(string jsonString, bool datawithseparater = false)
        {
            DataTable dt = new DataTable();
            string[] jsonStringArray = Regex.Split(jsonString.Replace(StringResources.ReadString(128138), "").Replace(StringResources.ReadString(41092), ""), StringResources.ReadString(128141));
            List<string> ColumnsName = new List<string>();
            foreach (string jSA in jsonStringArray)
            {
                string[] jsonStringData;
                // datawithseparater chooses which resource pattern splits a record into name/value
                // pieces. Both passes use the same choice, so columns and values line up.
                if (!datawithseparater)
                {
                    jsonStringData = Regex.Split(jSA.Replace(StringResources.ReadString(128132), "").Replace(StringResources.ReadString(128135), ""), StringResources.ReadString(128148));
                }
                else
                {
                    jsonStringData = Regex.Split(jSA.Replace(StringResources.ReadString(128132), "").Replace(StringResources.ReadString(128135), ""), StringResources.ReadString(8083));
                }
                foreach (string columnsNameData in jsonStringData)
                {
                    try
                    {
                        // The name ends one character before the marker from resource 935, and the
                        // value starts one character after it. For example, with the marker at
                        // index 6, the name is characters 0 to 4 and the value begins at index 7.
                        int columnsLengthInThisRow = columnsNameData.IndexOf(StringResources.ReadString(935));
                        // A piece without the marker gives IndexOf -1, and a marker at index 0
                        // gives a length of -1. Either way Substring throws, and in this first
                        // pass the catch rethrows with the offending piece in the message.
                        string columnsNameInThisRow = columnsNameData.Substring(0, columnsLengthInThisRow - 1).Replace(StringResources.ReadString(128153), "");
                        if (!ColumnsName.Contains(columnsNameInThisRow))
                            ColumnsName.Add(columnsNameInThisRow);
                    }
                    catch (Exception)
                    {
                        throw new Exception(string.Format(StringResources.ReadString(128156), columnsNameData));
                    }
                }
                // The break stops after the first record, so a name that appears only in later
                // records never becomes a column.
                break;
            }
            foreach (string AddColumnName in ColumnsName)
            {
                // Names are trimmed here but were compared untrimmed when collected. The row pass
                // also trims before assigning, so lookups still match.
                DataColumn dc = dt.Columns.Add(AddColumnName.Trim());
            }
            foreach (string jSA in jsonStringArray)
            {
                string[] jsonStringData;
                if (!datawithseparater)
                {
                    jsonStringData = Regex.Split(jSA.Replace(StringResources.ReadString(128132), "").Replace(StringResources.ReadString(128135), ""), StringResources.ReadString(128148));
                }
                else
                {
                    jsonStringData = Regex.Split(jSA.Replace(StringResources.ReadString(128132), "").Replace(StringResources.ReadString(128135), ""), StringResources.ReadString(8083));
                }
                DataRow nr = dt.NewRow();
                foreach (string columnData in jsonStringData)
                {
                    try
                    {
                        // In this pass a piece that cannot be split, or that names a column
                        // missing from the first record, raises an exception inside the try. The
                        // catch ignores it, so that cell stays DBNull while the rest of the row is
                        // still filled.
                        int idx = columnData.IndexOf(StringResources.ReadString(935));
                        string col = columnData.Substring(0, idx - 1).Replace(StringResources.ReadString(128153), "");
                        string val = columnData.Substring(idx + 1).Replace(StringResources.ReadString(128153), "");
                        nr[col.Trim()] = val;
                    }
                    catch (Exception e)
                    {
                    }
                }
                // Each record adds a row even if none of its pieces could be assigned.
                dt.Rows.Add(nr);
            }
            return dt;
        }

        /// <summary>
        /// Closes the connection only when it is open, and disposes it in both branches. A null
        /// gcConn leaves it untouched. A null LDClassLib throws on the first access, and that
        /// exception is logged rather than rethrown.
        /// </summary>
        public void Kill(Cliole LDClassLib)
        {
            try
            {
                if (LDClassLib.gcConn != null && LDClassLib.gcConn.State == ConnectionState.Open)
                {
                    LDClassLib.gcConn.Close();
                    LDClassLib.gcConn.Dispose();
                    LDClassLib = null;
                }
                else if (LDClassLib.gcConn != null)
                {
                    LDClassLib.gcConn.Dispose();
                    LDClassLib = null;
                }
            }
            catch (Exception e)
            {
                WriteMessageLog(StringResources.ReadString(26504) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + System.Environment.NewLine
                                + StringResources.ReadString(40927) + e.Message.ToString() + System.Environment.NewLine
                                + StringResources.ReadString(26563) + e.StackTrace.ToString() + System.Environment.NewLine
                                , false);
            }
        }

        /// <summary>
        /// Returns a single value for a client from a query on a fresh ConnectDatabase. The default
        /// result is the success prefix, so a failed ConnectToDatabase still returns that prefix
        /// with no value.
        /// </summary>
        private string QueryClientValue(string tcClientCode)
        {
            string lcReturn = StringResources.ReadString(2472);
            DateTime ldToday = DateTime.Today;
            DataTable ldtempTable = new DataTable();
            try
            {
                this.objUser = new UserObject { UserName = this.lcLDUserName, Password = this.lcLDPassword, ConnectTo = this.lcLDDataString };
                ConnectDatabase oConnectDatabase = new ConnectDatabase(objUser);
                // The client code is inserted twice into the SQL text. Doubling single quotes
                // keeps it inside its string literal, and null becomes empty.
                string lcSafeClientCode = (tcClientCode ?? string.Empty).Replace("'", "''");
                string lcsqlstring = StringResources.ReadString(128219) + lcSafeClientCode + StringResources.ReadString(128310);
                lcsqlstring = lcsqlstring + StringResources.ReadString(128375) + lcSafeClientCode + StringResources.ReadString(128452);
                lcsqlstring = lcsqlstring + StringResources.ReadString(128495);
                LdUser = objUser;
                if (oConnectDatabase.ConnectToDatabase())
                {
                    ldtempTable = oConnectDatabase.GetData(lcsqlstring);
                    // An empty result set throws on Rows[0], which lands in the catch and produces
                    // the logged error text.
                    lcReturn = ldtempTable.Rows[0][0].ToString();
                    oConnectDatabase = null;
                }
            }
            catch (Exception e)
            {
                lcReturn = StringResources.ReadString(128514) + System.Environment.NewLine + StringResources.ReadString(40927) + e.Message.ToString() + System.Environment.NewLine
                + StringResources.ReadString(26563) + e.StackTrace.ToString() + StringResources.ReadString(1711) + tcClientCode;
                WriteMessageLog(lcReturn, false);

            }
            // Any result that does not begin with the success prefix, including the detailed error
            // built above, is replaced by a generic resource message plus this method's name. The
            // detail is kept only in the log.
            lcReturn = lcReturn.Substring(0, 2) == StringResources.ReadString(2472) ? lcReturn : StringResources.ReadString(127112) + MethodBase.GetCurrentMethod().Name;
            return lcReturn;
        }

        /// <summary>
        /// Runs a query built from the firm number, the date formatted with a resource format
        /// string, and a day count, and returns the first cell of the result. Unlike
        /// QueryClientValue, errors are returned with their full message and stack trace rather
        /// than a generic text.
        /// </summary>
        public string getLastTradeDate(string lcFirmNumber, DateTime ldDate, int lnNoOfDays)
        {
            string lcReturn = StringResources.ReadString(2472);
            DateTime ldToday = DateTime.Today;
            DataTable ldtempTable = new DataTable();
            try
            {
                this.objUser = new UserObject { UserName = this.lcLDUserName, Password = this.lcLDPassword, ConnectTo = this.lcLDDataString };
                ConnectDatabase oConnectDatabase = new ConnectDatabase(objUser);
                string lcsqlstring = StringResources.ReadString(90536) +
                    (lcFirmNumber ?? string.Empty).Replace("'", "''") + StringResources.ReadString(41380) +
                    ldDate.ToString(StringResources.ReadString(89358))
                    + StringResources.ReadString(89381) + lnNoOfDays + StringResources.ReadString(89386);
                LdUser = objUser;
                if (oConnectDatabase.ConnectToDatabase())
                {
                    ldtempTable = oConnectDatabase.GetData(lcsqlstring);
                    lcReturn = ldtempTable.Rows[0][0].ToString();
                    oConnectDatabase = null;
                }
            }
            catch (Exception e)
            {
                lcReturn = StringResources.ReadString(128599) + System.Environment.NewLine + StringResources.ReadString(40927) + e.Message.ToString() + System.Environment.NewLine
                + StringResources.ReadString(26563) + e.StackTrace.ToString() + StringResources.ReadString(1711) + ClientCode;
                WriteMessageLog(lcReturn, false);
            }
            return lcReturn;
        }

        public string getRealfamilyclientlist(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,string tcClientcode, int tnAngleselection)
        {
            clientlevel.Thinclientlevel.Clientlogin loobj = new clientlevel.Thinclientlevel.Clientlogin();
            string lcConnectionString = "";
            string lcReturn = string.Empty;
            string lcwhereclause = string.Empty;
            System.Data.DataTable ldTable = new System.Data.DataTable();

            // The client code arrives encoded and is decoded before every later use, including the
            // OptionHistory record.
            tcClientcode = Decodethestring(tcClientcode, true);

            lcConnectionString = OptionHistory(lcFirmNumber, tcClientcode, StringResources.ReadString(128684), StringResources.ReadString(128697), StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
            // OptionHistory gates the work: anything other than the success prefix is returned
            // unchanged as the result.
            if (lcConnectionString.Substring(0, 2) == StringResources.ReadString(2472))
            {
                try
                {
                    string lcInitMessage = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    ldTable = loobj.getRealfamilydetails(tnAngleselection,0,oConn,tcClientcode);
                    // The Clientlogin call reports failure through oConn.gcErrormessage rather
                    // than by throwing, so its first two characters are compared with the error
                    // prefix.
                    if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325))
                    {
                        lcReturn = oConn.gcErrormessage;
                        WriteMessageLog(StringResources.ReadString(794) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcReturn, false);
                    }
                    else
                    {

                        // A successful result is the prefix from resource 883 followed by the
                        // wrapped JSON of the family table.
                        lcReturn = StringResources.ReadString(883) + DataTableToJSONWithJSONNet(ldTable);
                    }
                }
                catch (Exception fd)
                {

                    lcReturn = StringResources.ReadString(794) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) +
                    fd.Message.ToString();
                    WriteMessageLog(lcReturn, false);
                }

            }
            else
            {
                lcReturn = lcConnectionString;
            }
            loobj = null;
            // Cleanup sits after both branches and this method has no early return, so oConn is
            // released on every path.
            Kill(oConn);
            oConnDisconnnect();
            // Success keeps the result. An error containing the resource 128750 text is swapped
            // for the fixed message 128759, and any other error is returned as it is.
            lcReturn = lcReturn.Substring(0, 2) == StringResources.ReadString(2472) ? lcReturn : lcReturn.Contains(StringResources.ReadString(128750)) ? StringResources.ReadString(128759) : lcReturn;
            return lcReturn;
        }

        /// <summary>
        /// Works in two stages: it loads the family details, then requests balances for the
        /// identifier read from the first family row. tcEnddate must match the resource date format
        /// exactly, or ParseExact throws and the catch returns an error.
        /// </summary>
        public string getRealFamilyBalance(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,
                            string tcClientcode, string tcEnddate, int tnAngleselection, int tnIncludemarginaccount, int tnEntireexchange, string tcExchangecode,int tnEntireproduct)
        {
            clientlevel.Thinclientlevel.Clientlogin loobj = new clientlevel.Thinclientlevel.Clientlogin();
            string lcConnectionString = "";
            string lcReturn = string.Empty;
            // Zero is passed as the second argument of getRealfamilydetails, the same value
            // getRealfamilyclientlist passes.
            int lnNotUpdateNetPosition = 0;
            string lcIdInPledWith = string.Empty;
            bool pbIncludestockwithholding = true;
            DataTable ldTable = new System.Data.DataTable();
            tcClientcode = Decodethestring(tcClientcode, true);

            lcConnectionString = OptionHistory(lcFirmNumber, tcClientcode, StringResources.ReadString(25930), StringResources.ReadString(128842), StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcConnectionString.Substring(0, 2) == StringResources.ReadString(2472))
            {
                try
                {
                    DateTime pdtenddate;
                    ldTable = loobj.getRealfamilydetails(tnAngleselection,lnNotUpdateNetPosition,oConn,tcClientcode);
                    if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325))
                    {
                        lcReturn = oConn.gcErrormessage;
                        WriteMessageLog(StringResources.ReadString(794) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcReturn, false);
                    }
                    else
                    {
                        // An empty family list returns a fixed message straight away, after Kill
                        // and oConnDisconnnect run.
                        if (ldTable == null || ldTable.Rows.Count == 0)
                        {
                            lcReturn =StringResources.ReadString(57313);
                            Kill(oConn);
                            oConnDisconnnect();
                            return lcReturn;
                        }
                        if (ldTable.Rows.Count >0)
                        {
                            // Only the first family row's value from column 57406 is used, with
                            // resource 2477 appended to it before the blank check below.
                            lcIdInPledWith = lcIdInPledWith + System.Convert.ToString(ldTable.Rows[0][StringResources.ReadString(57406)]) + StringResources.ReadString(2477);
                            if (string.IsNullOrWhiteSpace(lcIdInPledWith))
                            {
                                lcReturn = StringResources.ReadString(57313);
                                Kill(oConn);
                                oConnDisconnnect();
                                return lcReturn;
                            }
                            // Initconnection runs only after the family lookup succeeds, just
                            // before the balance call that uses oConn.
                            string lcInitMessage = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                            
                            // The culture comes from resource 15129 rather than the server
                            // culture, so parsing does not depend on machine settings.
                            pdtenddate = DateTime.ParseExact(tcEnddate, StringResources.ReadString(1728), new System.Globalization.CultureInfo(StringResources.ReadString(15129)));
                            // pbIncludestockwithholding is always true here, while the margin,
                            // exchange and product switches are passed through from the caller
                            // unchanged.
                            ldTable = loobj.getRealfamilybalance(pdtenddate, tnAngleselection, lcIdInPledWith, oConn, pbIncludestockwithholding, tnIncludemarginaccount, tnEntireexchange, tcExchangecode,tnEntireproduct);
                            if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325))
                            {
                                lcReturn = oConn.gcErrormessage;
                                WriteMessageLog(StringResources.ReadString(794) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcReturn, false);
                            }
                            else
                            {

                                // Balances are returned in the same prefixed JSON wrapper as the
                                // family list.
                                lcReturn = StringResources.ReadString(883) + DataTableToJSONWithJSONNet(ldTable);
                            }
                        }
                        else
                        {
                            lcReturn = StringResources.ReadString(128881);
                            
                        }
                        
                    }
                }
                catch (Exception fd)
                {
                    // This message omits the method name, but the mapping at the end replaces it
                    // anyway. Only the logged text keeps the exception detail.
                    lcReturn = StringResources.ReadString(794) + fd.Message.ToString();
                    WriteMessageLog(StringResources.ReadString(794) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) +
                          fd.Message.ToString(), false);
                }

            }
            else
            {
                lcReturn = lcConnectionString;
            }
            Kill(oConn);
            loobj = null;
            oConnDisconnnect();
            // Every non-success result, including a rejected OptionHistory result, ends as the
            // generic resource message plus this method's name.
            lcReturn = lcReturn.Substring(0, 2) == StringResources.ReadString(2472) ? lcReturn : StringResources.ReadString(127112) + MethodBase.GetCurrentMethod().Name;
            return lcReturn;
        }
        /// <summary>
        /// Runs one setup statement for a client on oConn without an OptionHistory check. When
        /// Initconnection does not return the success prefix, its message is returned as the
        /// result.
        /// </summary>
        public string Updateinitialsetting(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString,string tcClientcode)
        {
            string lcreturn = "";
            string lcMessage="";

            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
               
                lcreturn = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                if (lcreturn.Substring(0, 2) == StringResources.ReadString(2472))
                {
                    string lcInitMessage =Initconnection(lcFirmnumber, lcFinancialYear,lcBranchId, lcDataString);
                    // The quote-doubled client code is padded to 10 characters, so "AB1" is
                    // followed by seven spaces. Longer codes are not cut.
                    lcMessage = StringResources.ReadString(128914) + tcClientcode.Replace("'", "''").PadRight(10,' ') + StringResources.ReadString(8240) ;
                    DataTable ldTemp =oConn.Ld_Datatable(lcMessage);
                    // A successful statement gives the fixed resource 41546. If gcErrormessage
                    // lacks the success prefix, the Initconnection message stays as the result.
                    if (System.Convert.ToBoolean(oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(2472)))
                    {
                        string lcInitMessage2 =Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                        lcreturn = StringResources.ReadString(41546);
                    }
                }

            }
            catch (Exception e)
            {
                // The log records the SQL text built so far, which helps reproduce a failing
                // statement. The second argument is true here, unlike the other log calls in this
                // class.
                WriteMessageLog(MethodBase.GetCurrentMethod().Name  + StringResources.ReadString(4910)
                        + e.Message + StringResources.ReadString(4910) + e.StackTrace + StringResources.ReadString(4910) + lcMessage, true);

              

                // Any exception, including one from decoding or Initconnection, returns the fixed
                // text from resource 129324.
                lcreturn = StringResources.ReadString(129324);
            }
            Kill(oConn);
            return lcreturn;
        }

        /// <summary>
        /// Saves a referral for the decoded client. The referral name is appended to the
        /// OptionHistory description, so the history records who was referred.
        /// </summary>
        public string getUpdatereferraldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcReferralname, string tcMobilenumber, string tcInterestedin, int tnChooseyourrewards)
        {
            clientlevel.Thinclientlevel.Clientlogin loobj = new clientlevel.Thinclientlevel.Clientlogin();
            tcClientcode = Decodethestring(tcClientcode, true);
            string lcConnectionString = "";
            string lcreturn = "";
            lcConnectionString = OptionHistory(lcFirmNumber, tcClientcode, StringResources.ReadString(128684), StringResources.ReadString(129403) + tcReferralname, StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);
            if (lcConnectionString.Substring(0, 2) == StringResources.ReadString(2472))
            {
                try
                {
                    string lcInitMessage = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    // The value returned by Updatereferraldetails is only kept if gcErrormessage
                    // shows an error. Otherwise it is replaced by the fixed success text 129456.
                    lcreturn = loobj.Updatereferraldetails(oConn, tcReferralname, tcMobilenumber, tcInterestedin, tnChooseyourrewards, tcClientcode);
                    if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325))
                    {
                        lcreturn = oConn.gcErrormessage;
                        WriteMessageLog(MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcreturn, false);
                    }
                    else
                    {
                        lcreturn = StringResources.ReadString(129456);
                    }
                }
                catch (Exception e)
                {
                    lcreturn = StringResources.ReadString(794) + e.Message.ToString();
                    WriteMessageLog(MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) +
                   e.Message.ToString(), false);
                }
            }
            else
            {
                lcreturn = lcConnectionString;
            }
            Kill(oConn);
            loobj = null;
            oConnDisconnnect();
            // As in the balance method, any result without the success prefix becomes the generic
            // message plus this method's name.
            lcreturn = lcreturn.Substring(0, 2) == StringResources.ReadString(2472) ? lcreturn : StringResources.ReadString(127112) + MethodBase.GetCurrentMethod().Name;
            return lcreturn;
        }

        /// <summary>
        /// Returns a fixed resource string with no database or connection use.
        /// </summary>
        public string getReferralinterestedin()
        {

            string Referralinterestedintestin =
            StringResources.ReadString(129477);
            return Referralinterestedintestin;
        }

    }
}
