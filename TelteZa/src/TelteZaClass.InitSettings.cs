/*
 * Builds one delimited settings string for the application from config values, three optional
 * database connections and a license check, and ensures five working folders exist under the
 * application base directory. Connection values and a table of named settings come from
 * getWebConfigColl, and a few values come straight from AppSettings. A local connection reads a
 * client code and loads an XML settings file. The main connection lists rows and may flag
 * gcMultipleDP, and a license connection fetches license details. Each result is captured as XML
 * text in a StringWriter. ReadLicense may end the call early; otherwise every piece is joined in a
 * fixed positional order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;
using System.IO;
using System.Text;
using System.Xml;
using System.Configuration;
using Oracle.ManagedDataAccess.Client;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using App.Models;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns either the assembled settings string or a resource-coded status string on
        /// failure. lcFilePath is used only as the prefix of the XML settings file read during the
        /// local-connection step. The method reads the instance fields lcLDDataString,
        /// lcLDUserName, lcLDPassword and oConn, and sets objUser, LdUser, ClientCode and
        /// gcMultipleDP as it goes.
        /// </summary>
        public string GetInitSettings(string lcFilePath)
        {
            System.Data.DataTable lcDataTable = null;
            string lcLDataString = "", lcDataString = "", lcLicenseDataString = "";

            // Each of the five folders is created only when absent. Because each path is the base
            // directory joined to a resource string, a resource value that does not begin with a
            // path separator joins directly onto the directory name.
            if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2681)))
            {
                DirectoryInfo di = System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2681));
            }
            if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2700)))
            {
                System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2700));
            }
            if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2719)))
            {
                DirectoryInfo dw = System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2719));
            }
            if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2742)))
            {
                System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2742));
            }
            if (!System.IO.Directory.Exists(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2761)))
            {
                DirectoryInfo dr = System.IO.Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + StringResources.ReadString(2761));
            }
            lcDataTable = new System.Data.DataTable();

            string lcConfigKeys = getConfigkeys();

            // Each call replaces lcDataTable through its out parameter, so the loop further down
            // sees only the table returned by the last call, the error check. The returned strings
            // are the DSN, user name and password triples for the main, license and third (Dp)
            // connections.
            string lcDsn = getWebConfigColl(StringResources.ReadString(2776), true, out lcDataTable, "", "");
            string lcLDsn = getWebConfigColl(StringResources.ReadString(2809), true, out lcDataTable, "", "");
            string lcDpDsn = getWebConfigColl(StringResources.ReadString(2842), true, out lcDataTable, "", "");
            string lcDpUserName = getWebConfigColl(StringResources.ReadString(2873), true, out lcDataTable, "", "");
            string lcDpPassword = getWebConfigColl(StringResources.ReadString(2900), true, out lcDataTable, "", "");
            string lcUserName = getWebConfigColl(StringResources.ReadString(2927), true, out lcDataTable, "", "");
            string lcPassword = getWebConfigColl(StringResources.ReadString(2956), true, out lcDataTable, "", "");
            string lcLicenseUserName = getWebConfigColl(StringResources.ReadString(2985), true, out lcDataTable, "", "");
            string lcLicensePassword = getWebConfigColl(StringResources.ReadString(3014), true, out lcDataTable, "", "");

            string lcSetting1 = "", lcSetting2 = "", lcSetting3 = "", lcSetting4 = "", lcSetting5 = "", lcSetting6 = "", lcSetting7 = "", lcSetting8 = "", lcSetting9 = "";
            string lcSetting10 = "", lcSetting11 = "", lcSetting12 = "", lcSetting13 = "", lcSetting14 = "", lcSetting15 = "", lcSetting16 = "", lcSetting17 = "", lcSetting18 = "";
            string lcSetting19 = "", lcSetting20 = "", lcSetting21 = "", lcSetting22 = "", lcSetting23 = "", lcSetting24 = "", lcSetting25 = "", lcSetting26 = "", lcSetting27 = "";

            // AppSettings returns null for a missing key. Concatenating null gives an empty
            // string, so a missing key leaves an empty field in the final result instead of
            // throwing.
            string lcAppSetting1 = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(3043)];
            string lcAppSetting2 = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(3066)];
            string lcAppSetting3 = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(3099)];
            string lcAppSetting4 = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(3134)];
            string lcAppSetting5 = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(3179)];

            // This call passes false as its second argument and is the one whose out table feeds
            // the settings loop. Its string result is treated as a status code.
            string lcConfigError = getWebConfigColl(StringResources.ReadString(3200), false, out lcDataTable, "", "");
            // The status check compares the first two characters with a resource code. On a match,
            // the text is logged and a fixed resource string is returned before any connection is
            // tried. The check relies on the result having at least two characters.
            if (lcConfigError.Substring(0, 2) == StringResources.ReadString(2472))
            {
                WriteMessageLog(lcConfigError, true);
                return StringResources.ReadString(4016);
            }

            // Each row is matched by its name column (4101) against 27 resource keys, and its
            // value column (4151) is stored in the matching lcSetting variable. A row matching no
            // key is ignored. A key that appears on two rows keeps the later row's value, and a
            // key never seen stays "".
            if (lcDataTable.Rows.Count > 0)
            {
                for (int i = 0; i <= lcDataTable.Rows.Count - 1; i++)
                {
                    if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4110))
                    {
                        lcSetting1 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4164))
                    {
                        lcSetting2 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4203))
                    {
                        lcSetting3 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4234))
                    {
                        lcSetting4 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4253))
                    {
                        lcSetting5 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4268))
                    {
                        lcSetting6 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4297))
                    {
                        lcSetting7 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4330))
                    {
                        lcSetting8 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4359))
                    {
                        lcSetting9 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4378))
                    {
                        lcSetting10 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4397))
                    {
                        lcSetting11 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4436))
                    {
                        lcSetting12 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4447))
                    {
                        lcSetting13 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4472))
                    {
                        lcSetting14 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4507))
                    {
                        lcSetting15 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4544))
                    {
                        lcSetting16 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4567))
                    {
                        lcSetting17 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4584))
                    {
                        lcSetting18 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4603))
                    {
                        lcSetting19 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4630))
                    {
                        lcSetting20 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4679))
                    {
                        lcSetting21 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4700))
                    {
                        lcSetting22 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4719))
                    {
                        lcSetting23 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4778))
                    {
                        lcSetting24 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4817))
                    {
                        lcSetting25 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4838))
                    {
                        lcSetting26 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                    else if (lcDataTable.Rows[i][StringResources.ReadString(4101)].ToString() == StringResources.ReadString(4875))
                    {
                        lcSetting27 = Convert.ToString(lcDataTable.Rows[i][StringResources.ReadString(4151)]);
                    }
                }
            }
            // The earlier table is replaced by a fresh, empty one here, and nothing after this
            // line reads lcDataTable.
            lcDataTable = new System.Data.DataTable();

            // The local connection string is built only when the DSN, user and password fields are
            // all non-blank. It joins lcLDDataString with two AppSettings values using the 4910
            // separator, not with lcLDUserName and lcLDPassword. For example, DSN "A" with
            // settings "u" and "p" gives "A" + sep + "u" + sep + "p".
            if (!string.IsNullOrWhiteSpace(lcLDDataString) && !string.IsNullOrWhiteSpace(lcLDUserName) && !string.IsNullOrWhiteSpace(lcLDPassword))
            {
                lcLDataString = lcLDDataString + StringResources.ReadString(4910) + System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4913)]
                    + StringResources.ReadString(4910) + System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4934)];
            }

            // The credentials are encrypted with CryptoHelper.EncryptString<AesManaged> unless the
            // 4955 app setting equals resource 4976, in which case they are kept as plain text.
            // The result has the form dsn, separator, user, separator, password, and stays "" if
            // any of the three is blank.
            if (!string.IsNullOrWhiteSpace(lcDsn) && !string.IsNullOrWhiteSpace(lcUserName) && !string.IsNullOrWhiteSpace(lcPassword))
            {
                string lcUsr = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4955)] == StringResources.ReadString(4976) ? lcUserName : CryptoHelper.EncryptString<AesManaged>(lcUserName);
                string lcPas = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4955)] == StringResources.ReadString(4976) ? lcPassword : CryptoHelper.EncryptString<AesManaged>(lcPassword);
                lcDataString = lcDsn + StringResources.ReadString(4910) + lcUsr + StringResources.ReadString(4910) + lcPas;
            }

            // The license triple uses the same encrypt-or-plain switch and layout as the main
            // connection. It is built from the license DSN and the license credentials.
            if (!string.IsNullOrWhiteSpace(lcLDsn) && !string.IsNullOrWhiteSpace(lcLicenseUserName) && !string.IsNullOrWhiteSpace(lcLicensePassword))
            {
                string lcUsr = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4955)] == StringResources.ReadString(4976) ? lcLicenseUserName : CryptoHelper.EncryptString<AesManaged>(lcLicenseUserName);
                string lcPas = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4955)] == StringResources.ReadString(4976) ? lcLicensePassword : CryptoHelper.EncryptString<AesManaged>(lcLicensePassword);
                lcLicenseDataString = lcLDsn + StringResources.ReadString(4910) + lcUsr + StringResources.ReadString(4910) + lcPas;
            }

            // Unlike the other two triples, this one overwrites lcDpDsn itself. The value later
            // placed in the result is therefore the joined triple when all three parts are
            // present, and the bare DSN (possibly blank) otherwise.
            if (!string.IsNullOrWhiteSpace(lcDpDsn) && !string.IsNullOrWhiteSpace(lcDpUserName) && !string.IsNullOrWhiteSpace(lcDpPassword))
            {
                string lcUsr = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4955)] == StringResources.ReadString(4976) ? lcDpUserName : CryptoHelper.EncryptString<AesManaged>(lcDpUserName);
                string lcPas = System.Configuration.ConfigurationManager.AppSettings[StringResources.ReadString(4955)] == StringResources.ReadString(4976) ? lcDpPassword : CryptoHelper.EncryptString<AesManaged>(lcDpPassword);
                lcDpDsn = lcDpDsn + StringResources.ReadString(4910) + lcUsr + StringResources.ReadString(4910) + lcPas;
            }

            // Four writers collect XML or failure text for the local, Dp, license-manager and
            // license sections. writerLM is created but never written to.
            DataTable lcDtLDSetting = null;
            string lcDataReturn = string.Empty;
            StringWriter writerLocal = new StringWriter();
            StringWriter writerDP = new StringWriter();
            StringWriter writerLM = new StringWriter();
            StringWriter writerWLM = new StringWriter();
            System.Data.Common.DbDataReader lcDataReader = null;
            try
            {
                // This step runs only when the local DSN field is non-blank. The connection uses
                // the raw field values, not the joined string built above.
                if (!string.IsNullOrWhiteSpace(lcLDDataString))
                {
                    // objUser and LdUser keep this user object after the call. The later
                    // connection steps assign new objects to objUser, but LdUser still holds this
                    // one.
                    objUser = new UserObject();
                    objUser.UserName = lcLDUserName;
                    objUser.Password = lcLDPassword;
                    objUser.ConnectTo = lcLDDataString;
                    ConnectDatabase objConnection = new ConnectDatabase(objUser);
                    LdUser = objUser;
                    if (objConnection.ConnectToDatabase())
                    {
                        StringBuilder localSB = new StringBuilder();
                        DataTable lcDTSettings = null;
                        string lcdateFormat1 = StringResources.ReadString(4979);
                        // The query is two resource lines joined with line breaks.
                        localSB.AppendLine(StringResources.ReadString(4996));

                        localSB.AppendLine(StringResources.ReadString(5158));
                        lcDTSettings = objConnection.GetData(localSB.ToString());
                        // ClientCode is the first cell of the first row. An empty result throws
                        // here, which the outer catch turns into a logged error and the 7890
                        // return value.
                        ClientCode = lcDTSettings.Rows[0][0].ToString();
                        // The 11 named columns fix the table's schema before ReadXml runs, so the
                        // XML file is read into these columns under the table name set below.
                        lcDtLDSetting = new System.Data.DataTable();
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5181));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5200));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5221));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5238));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5251));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5272));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5301));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5320));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5343));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5368));
                        lcDtLDSetting.Columns.Add(StringResources.ReadString(5383));
                        lcDtLDSetting.TableName = StringResources.ReadString(5392);
                        // The reader skips DTD declarations and resolves no external resources
                        // while it loads the settings file.
                        XmlReaderSettings lxReaderSettings = new XmlReaderSettings();
                        lxReaderSettings.DtdProcessing = DtdProcessing.Ignore;
                        lxReaderSettings.XmlResolver = null;
                        // The file path is lcFilePath + resource 5413 + resource 4979. A missing
                        // or unreadable file throws and ends the method through the outer catch.
                        using (XmlReader lxReader = XmlReader.Create(lcFilePath + StringResources.ReadString(5413) + lcdateFormat1, lxReaderSettings))
                        {
                            var lxReadXml = lcDtLDSetting.ReadXml(lxReader);
                        }
                        // The loaded table is serialized to writerLocal and becomes the local
                        // section of the result. The same table is also passed to ReadLicense
                        // later.
                        lcDtLDSetting.WriteXml(writerLocal, true);
                    }
                    else
                    {
                        // On a failed connection, the local section carries a fixed message
                        // instead of XML. The log entry appends the local DSN field.
                        writerLocal.WriteLine(StringResources.ReadString(5416));
                        WriteMessageLog(StringResources.ReadString(5481) + lcLDDataString, false);
                    }
                }
                else
                {
                    // When no local DSN is configured, the field is set to a resource value.
                    // lcDtLDSetting stays null, and ClientCode keeps whatever value it already
                    // held.
                    lcLDDataString = StringResources.ReadString(2477);
                }

                // Errors in the main-connection step are caught here, so they do not stop the
                // license step or the final assembly.
                try
                {
                    if (!string.IsNullOrWhiteSpace(lcDsn))
                    {
                        objUser = new UserObject();
                        objUser.UserName = lcUserName;
                        objUser.Password = lcPassword;
                        objUser.ConnectTo = lcDsn;

                        ConnectDatabase objConnection = new ConnectDatabase(objUser);
                        if (objConnection.ConnectToDatabase())
                        {

                            StringBuilder LrSB = new StringBuilder();
                            DataTable lcQryResult = new System.Data.DataTable();
                            // The query is nine resource pieces concatenated without separators.
                            // AppendFormat is given no arguments, so each piece is parsed as a
                            // format string, and any literal brace in it must be doubled or a
                            // FormatException is thrown.
                            LrSB.AppendFormat(StringResources.ReadString(5586));
                            LrSB.AppendFormat(StringResources.ReadString(5824));
                            LrSB.AppendFormat(StringResources.ReadString(5935));
                            LrSB.AppendFormat(StringResources.ReadString(6101));
                            LrSB.AppendFormat(StringResources.ReadString(6150));
                            LrSB.AppendFormat(StringResources.ReadString(6213));
                            LrSB.AppendFormat(StringResources.ReadString(6389));
                            LrSB.AppendFormat(StringResources.ReadString(6494));
                            LrSB.AppendFormat(StringResources.ReadString(6595));
                            lcQryResult = objConnection.GetData(LrSB.ToString());
                            lcQryResult.TableName = StringResources.ReadString(6672);
                            // The whole result table goes into writerDP as XML before the flag
                            // scan, so the Dp section always lists every row.
                            lcQryResult.WriteXml(writerDP, true);
                            // gcMultipleDP starts at resource 4976. It switches to resource 6724
                            // only if some row's 6701 column equals that same value.
                            gcMultipleDP = StringResources.ReadString(4976);
                            for (int i = 0; i < lcQryResult.Rows.Count; i++)
                            {
                                // Only the first matching row is acted on; the loop breaks after
                                // it. That row triggers a second query through a data reader.
                                if (lcQryResult.Rows[i][StringResources.ReadString(6701)].ToString() == StringResources.ReadString(6724))
                                {
                                    gcMultipleDP = StringResources.ReadString(6724);
                                    string lxsqlQry = StringResources.ReadString(6727);
                                    lcDataReader = objConnection.GetDataReader(lxsqlQry);
                                    if (lcDataReader.HasRows)
                                    {
                                        while (lcDataReader.Read())
                                        {
                                            for (int j = 0; j <= lcDataReader.FieldCount - 1; j++)
                                            {
                                                // Fields are joined with the 4910 separator, with
                                                // none after the last field, and each row ends with
                                                // resource 6927. For example, a row with fields x, y
                                                // and z adds "x" + sep + "y" + sep + "z" +
                                                // terminator to lcDataReturn.
                                                string lcCOMMA = j == lcDataReader.FieldCount - 1 ? "" : StringResources.ReadString(4910);
                                                lcDataReturn = lcDataReturn + lcDataReader[j].ToString() + lcCOMMA;
                                            }
                                            lcDataReturn = lcDataReturn + StringResources.ReadString(6927);
                                        }
                                    }
                                    // The reader is disposed whether or not it returned rows. If
                                    // Read throws first, this line is skipped and the exception
                                    // falls to the surrounding catch.
                                    lcDataReader.Dispose();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A failed main connection writes a fixed message into the Dp section
                            // and logs the main DSN.
                            writerDP.WriteLine(StringResources.ReadString(6930));
                            WriteMessageLog(StringResources.ReadString(7003) + lcDsn, false);
                        }
                        objConnection = null;
                    }
                    else
                    {
                        lcDsn = "";
                    }
                }
                catch (System.Exception ex)
                {
                    // The exception is swallowed. Its message and stack trace are stored in lcDsn,
                    // and the method goes on to the license step.
                    lcDsn = StringResources.ReadString(7120) + ex.Message.ToString() + ex.StackTrace.ToString();
                }

                string lcResult = "";
                try
                {
                    // This step runs only when the license DSN is non-blank. It logs in through
                    // objNSDL with the license credentials, then opens a separate connection to
                    // read license details.
                    if (!string.IsNullOrWhiteSpace(lcLDsn))
                    {
                        ldNSDLDLL.Class.Utility.APC_Login objNSDL = new ldNSDLDLL.Class.Utility.APC_Login();
                        // lcResult is passed by ref and may be filled by Login. The literal 2 and
                        // resource 7125 are passed through unchanged.
                        bool lcStat = objNSDL.Login(lcLicenseUserName, lcLicensePassword, lcLDsn, StringResources.ReadString(7125), 2, ref lcResult);
                        objUser = new UserObject();
                        objUser.UserName = lcLicenseUserName;
                        objUser.Password = lcLicensePassword;
                        objUser.ConnectTo = lcLDsn;

                        ConnectDatabase objConnection = new ConnectDatabase(objUser);
                        // The query is built from four resource pieces with the same AppendFormat
                        // rule as above. The result is written as XML into writerWLM, which forms
                        // the license section.
                        if (objConnection.ConnectToDatabase())
                        {
                            StringBuilder LrSB = new StringBuilder();
                            DataTable lcDTLicenseDetails = new System.Data.DataTable();
                            LrSB.AppendFormat(StringResources.ReadString(7144));
                            LrSB.AppendFormat(StringResources.ReadString(7338));
                            LrSB.AppendFormat(StringResources.ReadString(7474));
                            LrSB.AppendFormat(StringResources.ReadString(7569));
                            lcDTLicenseDetails = objConnection.GetData(LrSB.ToString());
                            lcDTLicenseDetails.TableName = StringResources.ReadString(7648);
                            lcDTLicenseDetails.WriteXml(writerWLM, true);
                        }
                        else
                        {
                            // A failed license connection writes its message into writerLocal, so
                            // the text shows up in the local section of the result, not in the
                            // license section.
                            writerLocal.WriteLine(StringResources.ReadString(7677));
                            WriteMessageLog(StringResources.ReadString(7750) + lcLDsn, false);
                        }
                        objConnection = null;
                        objNSDL = null;
                    }
                    else
                    {
                        lcLDsn = "";
                    }
                }
                catch (System.Exception)
                {
                    // Any error in the license step is swallowed, and lcLDsn is set to a resource
                    // value. The settings already collected are still returned.
                    lcLDsn = StringResources.ReadString(7120);
                }
            }
            catch (System.Exception ex)
            {
                // This catch handles errors thrown in the local step, such as an empty client-code
                // result or a missing XML file. It logs the message and stack trace and returns
                // resource 7890 instead of settings.
                WriteMessageLog(StringResources.ReadString(7867) + ex.Message.ToString() + System.Environment.NewLine + ex.StackTrace.ToString(), true);
                return StringResources.ReadString(7890);
            }
            Boolean lcLicense = true;
            if (lcLicense == true)
            {
                // ReadLicense receives the local settings table, which may be null, and the client
                // code. A null response lets the method continue. A non-null response whose first
                // two characters differ from resource 7956's neighbour code 7951 is returned as
                // is, ending the call.
                string lcResponse = ReadLicense(lcDtLDSetting, ClientCode);
                if (lcResponse != null)
                {
                    if (lcResponse.Substring(0, 2) != StringResources.ReadString(7951))
                    {
                        return lcResponse;
                    }
                }
            }

            // Both values start at zero so that a failed read leaves the result with "0" in their
            // positions.
            int minValue = 0;
            int maxValue = 0;
            try
            {

                DataTable lcWebConfigDataTable = new DataTable();
                // Each value is parsed with Convert.ToInt16, so text outside -32768 to 32767 or
                // non-numeric text throws. The catch then resets both values, so a valid minimum
                // like 5 followed by an invalid maximum still gives 0 and 0.
                minValue = Convert.ToInt16(getWebConfigColl(StringResources.ReadString(7956), true, out lcWebConfigDataTable, StringResources.ReadString(7989), ""));
                maxValue = Convert.ToInt16(getWebConfigColl(StringResources.ReadString(8008), true, out lcWebConfigDataTable, StringResources.ReadString(7989), ""));

            }
            catch
            {
                minValue = 0;
                maxValue = 0;
            }
            // oConn is passed to Kill after every connection step has finished and before the
            // result is assembled.
            Kill(oConn);
            // The result is positional: most fields are separated by resource 8041, while the
            // local, license and Dp XML sections are introduced by 8044, 8049 and 8066. The order
            // is PrimaryConfig, the local, main and license strings, ClientCode, the three XML
            // sections, settings 1 to 10, the Dp string, settings 11 to 23, min, max, settings 24
            // to 26, app settings 1 to 4, setting 27 and app setting 5. Any reader that splits
            // this string depends on that exact order.
            string lcSettings = PrimaryConfig + StringResources.ReadString(8041) + lcLDataString + StringResources.ReadString(8041) + lcDataString
                            + StringResources.ReadString(8041) + lcLicenseDataString + StringResources.ReadString(8041) + ClientCode
                            + StringResources.ReadString(8044) + writerLocal.ToString() + StringResources.ReadString(8049) + writerWLM.ToString()
                            + StringResources.ReadString(8066) + writerDP.ToString()
                            + StringResources.ReadString(8041) + lcSetting1 + StringResources.ReadString(8041) + lcSetting2
                            + StringResources.ReadString(8041) + lcSetting3 + StringResources.ReadString(8041) + lcSetting4
                            + StringResources.ReadString(8041) + lcSetting5 + StringResources.ReadString(8041) + lcSetting6
                            + StringResources.ReadString(8041) + lcSetting7 + StringResources.ReadString(8041) + lcSetting8
                            + StringResources.ReadString(8041) + lcSetting9 + StringResources.ReadString(8041) + lcSetting10
                            + StringResources.ReadString(8041) + lcDpDsn
                            + StringResources.ReadString(8041) + lcSetting11 + StringResources.ReadString(8041) + lcSetting12
                            + StringResources.ReadString(8041) + lcSetting13 + StringResources.ReadString(8041) + lcSetting14
                            + StringResources.ReadString(8041) + lcSetting15 + StringResources.ReadString(8041) + lcSetting16
                            + StringResources.ReadString(8041) + lcSetting17 + StringResources.ReadString(8041) + lcSetting18
                            + StringResources.ReadString(8041) + lcSetting19 + StringResources.ReadString(8041) + lcSetting20
                            + StringResources.ReadString(8041) + lcSetting21 + StringResources.ReadString(8041) + lcSetting22
                            + StringResources.ReadString(8041) + lcSetting23
                            + StringResources.ReadString(8041) + minValue + StringResources.ReadString(8041) + maxValue
                            + StringResources.ReadString(8041) + lcSetting24 + StringResources.ReadString(8041) + lcSetting25
                            + StringResources.ReadString(8041) + lcSetting26
                            + StringResources.ReadString(8041) + lcAppSetting1 + StringResources.ReadString(8041) + lcAppSetting2
                            + StringResources.ReadString(8041) + lcAppSetting3 + StringResources.ReadString(8041) + lcAppSetting4
                            + StringResources.ReadString(8041) + lcSetting27 + StringResources.ReadString(8041) + lcAppSetting5;
            return lcSettings;
        }
    }
}
