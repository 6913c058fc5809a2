/*
 * Records a menu access for a client, then builds that client's financial statement and returns it
 * as JSON while also writing it to disk as XML and a zip. The statement path runs through
 * OptionHistory first: it validates the client, opens the shared oConn, logs the access and leaves
 * oConn open only on success. The statement query then runs on that same connection. A second,
 * separate database connection reads a sub-client value, using the instance fields lcLDUserName,
 * lcLDPassword and objUser. fnZipData packs a text file that the statement step writes,
 * getRakshakAssembly creates an object from an external DLL, and EscapeSqlValue quotes values for
 * SQL text.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using static clientlevel.Thinclientlevel;
using Ionic.Zip;
using Microsoft.VisualBasic;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns "OK" on success. Otherwise it returns the text from ValidateClientcode or
        /// Initconnection unchanged, "SE" plus the connection error when logging fails, or the
        /// connection error after an exception. A menu name such as "MOB/FINSTMT" is logged as
        /// "FINSTMT", with "APP" recorded in place of NACCESSEDFROM.
        /// </summary>
        public string OptionHistory(string lcFirmnumber, string cOperator, string cMenuLevelname, string cMenuname, string nAspuniqueid, string NACCESSEDFROM, string cLogincomputer, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            string functionReturnValue = string.Empty;
            string lcOpHisErrorMessage = null;
            string strOperation = "";
            // This starting value is replaced through the out parameter of ValidateClientcode. The
            // comparison further down therefore sees the user name that validation returned, not
            // this resource.
            string lcLDUname = StringResources.ReadString(4976);
            string lcLDPwd = NACCESSEDFROM;
            string cMenu = cMenuname;
            if (cMenuname.Contains("/"))
            {
                lcLDPwd = "APP";
                cMenu = cMenuname.Substring(cMenuname.IndexOf("/") + 1);
            }

            try
            {
                strOperation = ValidateClientcode(lcFirmnumber, lcFinancialYear, lcDataString, cOperator, "", out lcLDUname);

                // Substring(0, 2) needs at least two characters. A shorter reply throws, and the
                // catch below handles it.
                if (strOperation.Substring(0, 2) == "OK")
                {
                    strOperation = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                    if (strOperation.Substring(0, 2) == "OK")
                    {
                        lcOpHisErrorMessage = StringResources.ReadString(41095);
                        // The statement text is built from resource fragments joined around the
                        // values, and each value is quote-escaped. The menu level is forced to
                        // exactly 10 characters: "PARTYMCX" becomes "PARTYMCX  " and
                        // "ABCDEFGHIJKL" becomes "ABCDEFGHIJ".
                        lcOpHisErrorMessage = lcOpHisErrorMessage + StringResources.ReadString(41359) + EscapeSqlValue(lcFirmnumber) + StringResources.ReadString(41380) + EscapeSqlValue(cOperator) + StringResources.ReadString(41380) + EscapeSqlValue(cMenuLevelname.PadRight(10, ' ').Substring(0, 10)) + StringResources.ReadString(41380) + EscapeSqlValue(cMenu) + StringResources.ReadString(41380) + EscapeSqlValue(nAspuniqueid) + StringResources.ReadString(41380) + EscapeSqlValue(lcLDPwd) + StringResources.ReadString(41380) + EscapeSqlValue(oConn.gcLoginipaddress) + StringResources.ReadString(41387);
                        DataTable LoginHistoryTable = oConn.Ld_Datatable(lcOpHisErrorMessage);

                        // Success is judged from oConn.gcErrormessage, not from the returned
                        // table.
                        if (Convert.ToBoolean(oConn.gcErrormessage.Substring(0, 2) == "OK"))
                        {
                            // The last-activity timestamp is refreshed only when validation
                            // returned this particular user name. Any other user goes straight to
                            // the else branch and still gets "OK".
                            if (lcLDUname == StringResources.ReadString(4976))
                            {
                                string cMenuLevel = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                                // USERID is matched against the operator padded to 10 characters,
                                // so "AB12" is compared as "AB12" followed by six spaces.
                                lcOpHisErrorMessage = "UPDATE LOGINDETAILS SET LASTACTIVITYTIME=SYSTIMESTAMP WHERE USERID='" + EscapeSqlValue(cOperator.PadRight(10, ' ')) + "'";
                                DataTable dtTimeOut = oConn.Ld_Datatable(lcOpHisErrorMessage);

                                if (Convert.ToBoolean(oConn.gcErrormessage.Substring(0, 2) == "OK"))
                                {
                                    string lcInitErrorMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                                    functionReturnValue = "OK";
                                }
                            }
                            else
                            {
                                string lcInitErrorMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                                functionReturnValue = "OK";
                            }
                        }
                        else
                        {
                            WriteMessageLog(" OPERATION ERROR :" + oConn.gcErrormessage, false);
                            // The "SE" prefix marks a database-side failure for callers that
                            // inspect the first two characters.
                            functionReturnValue = "SE" + oConn.gcErrormessage;
                        }
                    }
                    else
                    {
                        functionReturnValue = strOperation;
                    }
                }
                else
                {
                    functionReturnValue = strOperation;
                }
                // Any result other than "OK" releases the connection here. On success oConn stays
                // open, and getFinancialstatement relies on that for its statement query.
                if (functionReturnValue.Substring(0, 2) != "OK")
                {
                    oConnDisconnnect();
                    Kill(oConn);
                    return functionReturnValue;
                }
            }
            catch (Exception err)
            {
                // The context values are joined with the resource separator so the log line shows
                // which firm, year, branch and user failed.
                WriteMessageLog("OPERATION ERROR :" + Constants.vbNewLine + " FIRMNO: " + lcFirmnumber + StringResources.ReadString(8083) + lcFinancialYear + StringResources.ReadString(8083) + lcBranchId + StringResources.ReadString(8083) + lcDataString + StringResources.ReadString(8083) + lcLDUserName + Constants.vbNewLine + "StackTrace : " + (err.StackTrace + (Constants.vbNewLine + ("Error message : " + err.Message))), false);
                oConnDisconnnect();
                Kill(oConn);

                functionReturnValue = oConn.gcErrormessage;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Zips PdfDb\Mobileprints\&lt;name&gt;.txt under the application base directory into
        /// &lt;name&gt;.zip in the same folder, then reads the zip back into memory. "fnAB12" gives
        /// fnAB12.txt and fnAB12.zip. The method returns null if no zip exists after saving. On an
        /// exception it returns an object whose ZipName holds "SE", the message and the stack
        /// trace, with no bytes.
        /// </summary>
        public clsZipFile fnZipData(string lcFileName)
        {
            FileStream lcStream = null;
            BinaryReader lcRdr = null;
            byte[] lcContent = null;
            try
            {
                Ionic.Zip.ZipFile lcZip = new Ionic.Zip.ZipFile();
                string lcFilepath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "PdfDb\\Mobileprints", lcFileName + ".txt");
                string ffiletozip = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "PdfDb\\Mobileprints", lcFileName + ".zip");
                // An empty directory path places the entry at the root of the archive instead of
                // under the file's folder path.
                ZipEntry entry = lcZip.AddFile(lcFilepath, "");
                lcZip.Save(ffiletozip);
                if (System.IO.File.Exists(ffiletozip))
                {
                    lcStream = new FileStream(ffiletozip, FileMode.Open, FileAccess.Read);
                    lcRdr = new BinaryReader(lcStream);
                    // The length is converted to Int32, so a zip larger than Int32.MaxValue bytes
                    // throws OverflowException and lands in the catch.
                    lcContent = lcRdr.ReadBytes(Convert.ToInt32(lcStream.Length));
                    // ZipName keeps the .txt name of the packed file, not the .zip name.
                    clsZipFile funcRetVal = new clsZipFile {ZipName = lcFileName + ".txt", ZipStream = lcContent};
                    lcStream.Close();
                    lcRdr.Close();
                    lcContent = null;
                    return funcRetVal;
                }
                lcContent = null;
                lcStream = null;
                lcRdr = null;
                return null;
            }
            catch (Exception ex)
            {
                return new clsZipFile {ZipName = "SE" + ex.Message + System.Environment.NewLine + ex.StackTrace};
            }
        }

        /// <summary>
        /// On success it returns "OK~", the row count, the resource separator, the generated file
        /// name, the separator again and the JSON. A failed history check returns that check's
        /// text. A failed statement query returns "ERROR: No rows found.", and an exception returns
        /// null. For contract-master menus the result is an empty string. Both out values are
        /// always empty.
        /// </summary>
        public string getFinancialstatement(string tdStartdate, string tdEnddate, string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcExchangeCode, string lcIncludeMargin, string lcSegment, string tnEntireProduct, string tcProductfilter, out string lcCINNumber, out string lcSEBINumber)
        {
            Clientlogin objFinstmt = new Clientlogin();
            System.Xml.XmlDocument lcDocument = new System.Xml.XmlDocument();
            System.IO.StringWriter lcSw = new System.IO.StringWriter();
            DataTable lcDT = new DataTable();
            int lnSchemecode = 0;
            // DPFINSTMT menus use customer type 73 and all others use 3. When margin is excluded
            // these become 83 and 13.
            int lnCustomertype = (lcMenuName.Contains("DPFINSTMT") ? 73 : 3);
            int lnMarketCode = 1;
            int lnFinlevel = 0;
            int lnProductfinlevel = 0;
            int lnExchangeType = 0;
            int lnMargin = 0;
            string lcWherestr = "";
            string lcOperation = "OK" + "~";
            string lcStatementType = StringResources.ReadString(41806);
            string lcUs_Name = "";
            string lcHistoryResult = "";
            string lcResult = string.Empty;
            string lcSql = "";
            string strSQL = "CLNTOK" + tcClientcode + "'";
            // Everything after this line uses the decoded client code.
            tcClientcode = Decodethestring(tcClientcode.Trim(), true);
            lcCINNumber = "";
            lcSEBINumber = "";
            DateTime ldStartdate = default(DateTime);
            DateTime ldEnddate = default(DateTime);
            StreamWriter vwriter = null;
            // Both dates must be exact day/month/four-digit-year text with slashes. Parsing
            // happens outside the try, so a malformed date throws to the caller with no cleanup.
            ldStartdate = DateTime.ParseExact(tdStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
            ldEnddate = DateTime.ParseExact(tdEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));

            DbDataReader dataReader = null;

            try
            {
                // Besides logging the access, this call opens the shared oConn that the statement
                // query below uses.
                lcHistoryResult = OptionHistory(lcFirmnumber, tcClientcode, "PARTYMCX", lcMenuName, "N", StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);

                if (lcHistoryResult.Substring(0, 2) == "OK")
                {
                    // A separator at position 0 does not count. When the firm number is a list,
                    // scheme code 1 is set and the list is split on commas: "A,B" becomes
                    // ('A','B').
                    if (lcFirmnumber.IndexOf(StringResources.ReadString(8083)) > 0)
                    {
                        lnSchemecode = 1;

                        for (int i = 0; i <= lcFirmnumber.Split(',').Length - 1; i++)
                        {
                            if (i == 0)
                            {
                                lcWherestr = "('" + EscapeSqlValue(lcFirmnumber.Split(',')[i]) + "'";
                            }
                            else
                            {
                                lcWherestr = lcWherestr + ",'" + EscapeSqlValue(lcFirmnumber.Split(',')[i]) + "'";
                            }
                        }

                        lcWherestr = lcWherestr + ")";
                    }

                    // An FNO or CUR segment replaces the filter entirely and discards any firm
                    // list built above. FNO is tested first, so a segment containing both uses
                    // FNO.
                    if (lcSegment.Contains("FNO"))
                    {
                        lcWherestr = StringResources.ReadString(42000);
                    }
                    else if (lcSegment.Contains("CUR"))
                    {
                        lcWherestr = StringResources.ReadString(42064);
                    }

                    // Any non-empty exchange code switches the exchange type to 1.
                    if (lcExchangeCode != "")
                    {
                        lnExchangeType = 1;
                    }

                    // Only an exact "N" adds the product code filter. Any other value keeps the
                    // entire product range.
                    if (tnEntireProduct == "N")
                    {
                        lcWherestr = lcWherestr + "^CODE=" + EscapeSqlValue(tcProductfilter) + StringResources.ReadString(2477);
                    }

                    lcSql = "";
                    lcSql = " SELECT FLD_VALUE FROM menuoption_appln";
                    lcSql += " WHERE FLD_CODE='SUBCLIENT'";
                    // The whole firm number string is used here, including any commas.
                    lcSql = lcSql + " AND cmp_cd='" + EscapeSqlValue(lcFirmnumber) + "'";
                    lcSql = lcSql + " AND COL_VALUE='" + EscapeSqlValue(tcClientcode) + "'";

                    // This replaces the instance's objUser, so later calls on this object see
                    // these credentials.
                    TelteZaClass objLDUS = this;
                    UserObject UStemp = new UserObject();
                    UStemp.UserName = lcLDUserName;
                    UStemp.Password = lcLDPassword;
                    UStemp.ConnectTo = lcDataString;
                    objLDUS.objUser = UStemp;
                    // This connection is separate from oConn and is used only to read the
                    // sub-client value.
                    ConnectDatabase objCC = new ConnectDatabase(objUser);

                    if (objCC.ConnectToDatabase())
                    {
                        dataReader = objCC.GetDataReader(lcSql);

                        if (dataReader.HasRows)
                        {
                            // Each field overwrites lcUs_Name, so only the last field of the last
                            // row is kept. With no rows it stays empty.
                            while (dataReader.Read())
                            {
                                for (int i = 0; i <= dataReader.FieldCount - 1; i++)
                                {
                                    string lcFieldDelimiter = (i == dataReader.FieldCount - 1 ? "" : StringResources.ReadString(4910));
                                    lcUs_Name = dataReader[i].ToString();
                                }
                            }
                        }
                        // Disposal happens only when the connection succeeded. If it failed,
                        // dataReader is still null.
                        dataReader.Dispose();
                    }

                    // Only the exact text "No" excludes margin. Any other value adds a clientlegal
                    // filter built from the sub-client value, even when that value is empty.
                    if (lcIncludeMargin == "No")
                    {
                        lnCustomertype = (lcMenuName.Contains("DPFINSTMT") ? 83 : 13);
                    }
                    else
                    {
                        lcWherestr = lcWherestr + "^clientlegal=" + EscapeSqlValue(lcUs_Name) + "'";
                    }

                    lcDT = objFinstmt.getFinancialstatement(ldStartdate, ldEnddate, lnSchemecode, lnCustomertype, lnMarketCode, lcStatementType, tcClientcode, lnFinlevel, lnProductfinlevel, lnExchangeType, lcExchangeCode, lcFirmnumber, oConn, lcWherestr, true);

                    // The outcome is read from the shared connection's message, not from the
                    // returned table.
                    lcOperation = oConn.gcErrormessage;

                    if (lcOperation.Substring(0, 2) == "OK")
                    {
                        // The check is case-insensitive and accepts the name with or without a
                        // space. Matching menus skip the export, which leaves lcResult empty.
                        if (!(lcMenuName.ToUpper().Contains("CONTRACTMASTER") || lcMenuName.ToUpper().Contains("CONTRACT MASTER")))
                        {
                            if (lcDT.Columns.Contains("TIEUPREF"))
                            {
                                lcDT.Columns["TIEUPREF"].ColumnName = "CREFERENCE";
                            }

                            if (lcDT.Columns.Contains("CALLED_ACA_FNAME"))
                            {
                                lcDT.Columns["CALLED_ACA_FNAME"].ColumnName = "TIEUPNAME";
                            }

                            if (lcDT.Columns.Contains("CALLED_ACA_MOBILE"))
                            {
                                lcDT.Columns["CALLED_ACA_MOBILE"].ColumnName = "CONTACTPERSON";
                            }

                            if (lcDT.Columns.Contains("CLIENTCELLNUMBER"))
                            {
                                lcDT.Columns["CLIENTCELLNUMBER"].ColumnName = StringResources.ReadString(42538);
                            }

                            // The new column has the default string type and is added last. The
                            // swap therefore turns EMAIL_REQUIRED into a string column at the end
                            // of the table.
                            if (lcDT.Columns.Contains("EMAIL_REQUIRED"))
                            {
                                DataColumn column = lcDT.Columns.Add("INT_EMAILLCADD");

                                foreach (DataRow dr in lcDT.Rows)
                                    dr["INT_EMAILLCADD"] = Convert.ToString(dr["EMAIL_REQUIRED"]);

                                lcDT.Columns.Remove("EMAIL_REQUIRED");
                                // AcceptChanges marks the copied values as unchanged before the
                                // column gets its old name back.
                                lcDT.AcceptChanges();
                                lcDT.Columns["INT_EMAILLCADD"].ColumnName = "EMAIL_REQUIRED";
                            }

                            string jsonstr = DataTableToJSONWithJSONNet(lcDT, null);
                            // The separator resource is stripped from the JSON because the same
                            // separator divides the fields of the result string below.
                            jsonstr = jsonstr.Replace(StringResources.ReadString(4910), "");
                            string ffilenmae = "fn" + RandomUpperCode();
                            // The XML goes into a .txt file in the folder that fnZipData reads, so
                            // the next call finds it under the same generated name.
                            string lcFilepath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "PdfDb\\Mobileprints", ffilenmae + ".txt");
                            lcDT.TableName = "Client_Table";
                            lcDT.WriteXml(lcFilepath);

                            clsZipFile lcResponse = fnZipData(ffilenmae);

                            // With 5 rows and file fnXYZ, the result is "OK~5", separator,
                            // "fnXYZ", separator, then the JSON.
                            lcResult = "OK" + "~" + lcDT.Rows.Count + StringResources.ReadString(4910) + ffilenmae + StringResources.ReadString(4910) + jsonstr;
                        }
                        lcDT = null;
                    }
                    else
                    {
                        WriteMessageLog(System.Reflection.MethodInfo.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcOperation, true);

                        lcResult = "ERROR: No rows found.";
                    }
                }
                else
                {
                    WriteMessageLog(System.Reflection.MethodInfo.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcHistoryResult, false);
                    lcResult = lcHistoryResult;
                }

                Kill(oConn);
                oConnDisconnnect();
                objFinstmt = null;
                return lcResult;
            }
            catch (Exception e)
            {
                // The exception message comes first, followed by the last connection status.
                lcOperation = "SE" + e.Message + lcOperation;
                // The log file is under the hosting application's physical path and is appended in
                // ASCII.
                string logFile = System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath + @"Scripts\otherlog.log";
                vwriter = new StreamWriter(logFile, true, System.Text.Encoding.ASCII);
                vwriter.WriteLine(StringResources.ReadString(42735) + lcOperation.Trim() + StringResources.ReadString(8083) + e.StackTrace.ToString());
                vwriter.Close();
                objFinstmt = null;
                if (dataReader != null)
                    dataReader.Dispose();
                Kill(oConn);
                // Callers must handle null, because only this path returns it.
                return null;
            }
        }

        /// <summary>
        /// Loads dll\ldNSDLDLL.dll from the application base directory and creates the named type,
        /// matching the name without regard to case. A missing file sets p_Error and returns null.
        /// If the type is not found, CreateInstance returns null and p_Error is left as it was.
        /// </summary>
        public object getRakshakAssembly(string vCreateInstance, ref string p_Error)
        {
            string assembly_Path = AppDomain.CurrentDomain.BaseDirectory + @"dll\ldNSDLDLL.dll";
            object obj = null;
            try
            {
                if (!System.IO.File.Exists(assembly_Path))
                {
                    p_Error = "DLL File name not found on local Path";
                }
                else
                {
                    if (System.IO.File.Exists(assembly_Path))
                    {
                        System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(assembly_Path);
                        obj = assembly.CreateInstance(vCreateInstance, true);
                    }
                }
            }
            catch (Exception err)
            {
                WriteMessageLog(err.StackTrace.ToString() + Constants.vbNewLine + err.Message.ToString(), false);
                // The caller gets the same stack trace and message that were logged.
                p_Error = err.StackTrace.ToString() + Constants.vbNewLine + err.Message.ToString();
                return null;
            }
            return obj;
        }

        /// <summary>
        /// Null passes through unchanged. Otherwise each single quote is doubled so the value stays
        /// inside a quoted SQL literal. This does not escape anything else.
        /// </summary>
        private static string EscapeSqlValue(string lcValue)
        {
            return lcValue == null ? null : lcValue.Replace("'", "''");
        }
    }
}
