/*
 * Runs one or more SQL statements over a connection built from a pipe-separated request string and
 * saves each result set as an XML file in a folder under the application base directory.
 * LD_DataTable reads host, schema, port and a statement field from the request and opens the
 * connection through Initconnection. It then runs either the '~'-separated statements carried in
 * the request or statements built from resource templates chosen by tcOption. Statements run in
 * order on the shared oConn, with the connection set up again between statements, and Kill(oConn)
 * is called on every return path. The caller gets back a delimited list of the written file names,
 * or a status or error text.
 */
using App.Models;
using Ionic.Zip;
using Microsoft.Win32;
using Model;
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// lcQueryString is split on '|': field 0 is the host, 3 the schema, 4 the port and 6 both
        /// the statement text and, in its first 11 characters, a date in dd-MMM-yyyy form. An empty
        /// tcOption runs the request's own statements, a value matching one of the resource keys
        /// selects a built query, and any other value runs field 6 split on ';'.
        /// </summary>
        public string LD_DataTable(string lcQueryString, string tcOption = "")
        {
            DataTable loDataTable = new DataTable();
            int i;
            string lcErrorLog = "";
            string lcConnectionString;

            string lcSelectStr1 = lcQueryString;
            // With fewer than seven '|' fields there is no statement field, so lcSelectStr stays
            // empty and lcSelectTmp below is null.
            string lcSelectStr = lcSelectStr1.Split('|').Length < 7 ? "" : lcQueryString.Split('|').GetValue(6).ToString();

            string[] lcSelectTmp = string.IsNullOrWhiteSpace(lcSelectStr) ? null : lcSelectStr.Split('~');
            string lcSelectString = "";
            string lcVarSelectString = "";
            string lcVarString = "";
            string lcHost, lcPort, lcServiceName, lcSchemaName;
            try
            {
                lcHost = lcQueryString.Split('|').GetValue(0).ToString();
                lcPort = lcQueryString.Split('|').GetValue(4).ToString();
                // The service name is always passed to Initconnection as empty; only host, port
                // and schema come from the request.
                lcServiceName = "";
                lcSchemaName = lcQueryString.Split('|').GetValue(3).ToString();
                // The payout date is parsed from the first 11 characters of field 6 using en-IN
                // month abbreviations. A missing field, shorter text or non-matching date throws
                // and ends in the catch block. The date is only used by the option templates
                // below, where it is formatted back as dd-MMM-yyyy.
                DateTime ldtPayoutData = DateTime.ParseExact(lcQueryString.Split('|').GetValue(6).ToString().Substring(0, 11), "dd-MMM-yyyy", new System.Globalization.CultureInfo("en-IN"));
                lcConnectionString = Initconnection(lcHost, lcPort, lcServiceName, lcSchemaName);

                // Initconnection reports success with a leading "OK"; any other prefix skips all
                // queries and returns the connection text as the error.
                if (lcConnectionString.Substring(0, 2) == "OK")
                {

                    if (string.IsNullOrWhiteSpace(tcOption))
                    {
                        // Each '~'-separated statement has its <LINE> and <LINE_O> placeholders
                        // replaced before it runs. A statement whose status is not OK writes no
                        // file and is not logged, and the loop goes on with the next one.
                        for (i = 0; i <= lcSelectTmp.Length - 1; i++)
                        {
                            lcSelectString = lcSelectTmp[i].Replace("<LINE>", "LINE1");
                            lcSelectString = lcSelectString.Replace("<LINE_O>", "LINE2");
                            loDataTable = oConn.Ld_Datatable(lcSelectString);
                            lcErrorLog = oConn.gcErrormessage; // get the error log
                            if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                            {
                                if (loDataTable != null)
                                {
                                    // The random code keeps names from different calls apart and
                                    // the loop index keeps the files of one call apart, so the
                                    // second statement's file name ends in 1.xml. Each name is
                                    // appended to lcVarString followed by the resource separator.
                                    string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), StringResources.ReadString(44415) + RandomUpperCode() + i.ToString() + ".xml");

                                    lcVarSelectString = Path.GetFileName(fileName);
                                    lcVarString = lcVarString + lcVarSelectString + StringResources.ReadString(4910);
                                    // DataTable.WriteXml needs a table name to serialize, and the
                                    // fixed name gives every file the same row element name.
                                    loDataTable.TableName = "ORACLE_DATA";
                                    loDataTable.WriteXml(fileName);
                                }
                                else
                                {
                                    // A null result is replaced by an empty table so that each
                                    // successful statement still yields one file and the returned
                                    // list stays in step with the statements.
                                    loDataTable = new DataTable();
                                    string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), StringResources.ReadString(44415) + RandomUpperCode() + i.ToString() + ".xml");

                                    lcVarSelectString = Path.GetFileName(fileName);
                                    lcVarString = lcVarString + lcVarSelectString + StringResources.ReadString(4910);
                                    loDataTable.TableName = "ORACLE_DATA";
                                    loDataTable.WriteXml(fileName);
                                }
                            }
                            // The connection is set up again before each following statement, so
                            // nothing extra is opened after the last one.
                            if (i < lcSelectTmp.Length - 1)
                            {
                                string hr = Initconnection(lcHost, lcPort, lcServiceName, lcSchemaName);
                            }
                        }
                    }
                    else
                    {
                        if (tcOption == StringResources.ReadString(44439))
                        {
                            // Each predefined option concatenates resource text pieces with the
                            // host and, for the first two options, the payout date formatted
                            // twice.
                            lcSelectString = StringResources.ReadString(44793) + lcHost + StringResources.ReadString(45181) + ldtPayoutData.ToString("dd-MMM-yyyy") + StringResources.ReadString(45413) + ldtPayoutData.ToString("dd-MMM-yyyy") + StringResources.ReadString(45510);
                            lcSelectString = lcSelectString + StringResources.ReadString(45581) + lcHost + StringResources.ReadString(27057);
                        }
                        else if (tcOption == StringResources.ReadString(44482))
                        {
                            lcSelectString = StringResources.ReadString(45777) + lcHost + StringResources.ReadString(46367) + ldtPayoutData.ToString("dd-MMM-yyyy") + StringResources.ReadString(45413) + ldtPayoutData.ToString("dd-MMM-yyyy") + StringResources.ReadString(46434);
                            lcSelectString = lcSelectString + StringResources.ReadString(45581) + lcHost + StringResources.ReadString(27057);
                        }
                        else if (tcOption == StringResources.ReadString(44537))
                        {
                            lcSelectString = StringResources.ReadString(46507);
                            lcSelectString = lcSelectString + StringResources.ReadString(47017) + lcHost + StringResources.ReadString(47215);
                            lcSelectString = lcSelectString + StringResources.ReadString(47248) + lcHost + StringResources.ReadString(47438);
                        }
                        else if (tcOption == StringResources.ReadString(44606))
                        {
                            lcSelectString = StringResources.ReadString(47513);
                            lcSelectString = lcSelectString + StringResources.ReadString(48023) + lcHost + StringResources.ReadString(47215);
                            lcSelectString = lcSelectString + StringResources.ReadString(47248) + lcHost + StringResources.ReadString(47438);
                        }
                        else if (tcOption == StringResources.ReadString(44687))
                        {
                            lcSelectString = StringResources.ReadString(48223) + lcHost + StringResources.ReadString(48318);
                            lcSelectString = lcSelectString + StringResources.ReadString(48327) + lcHost + StringResources.ReadString(8240);
                        }
                        else if (tcOption == StringResources.ReadString(44738))
                        {
                            lcSelectString = StringResources.ReadString(48647);
                            lcSelectString = lcSelectString + StringResources.ReadString(48023) + lcHost + StringResources.ReadString(47215);
                            lcSelectString = lcSelectString + StringResources.ReadString(47248) + lcHost + StringResources.ReadString(49159);
                        }
                        else
                        {
                            // An option that matches none of the keys runs the whole field 6 text
                            // as given.
                            lcSelectString = lcSelectStr;
                        }

                        // Unlike the empty-option path, statements here are split on ';' and no
                        // placeholder replacement is applied.
                        string[] lcSelStr = lcSelectString.Split(';');

                        for (i = 0; i <=lcSelStr.Length - 1; i++)
                        {
                            lcSelectString = lcSelStr[i];

                            loDataTable = oConn.Ld_Datatable(lcSelectString);

                            lcErrorLog = oConn.gcErrormessage; //-----------ERROR LOG

                            if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                            {
                                if (loDataTable != null)
                                {
                                    string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), StringResources.ReadString(44415) + RandomUpperCode() + i.ToString() + ".xml");
                                    lcVarSelectString = Path.GetFileName(fileName);
                                    lcVarString = lcVarString + lcVarSelectString + StringResources.ReadString(4910);
                                    loDataTable.TableName = "ORACLE_DATA";
                                    loDataTable.WriteXml(fileName);

                                }
                                else
                                {
                                    loDataTable = new DataTable();
                                    string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), StringResources.ReadString(44415) + RandomUpperCode() + i.ToString() + ".xml");

                                    lcVarSelectString = Path.GetFileName(fileName);
                                    lcVarString = lcVarString + lcVarSelectString + StringResources.ReadString(4910);

                                    loDataTable.TableName = "ORACLE_DATA";
                                    loDataTable.WriteXml(fileName);
                                }
                            }
                            else
                            {
                                // In this path a failed statement stops the loop. The error is
                                // logged, the connection is killed and a fixed resource status is
                                // returned, while files already written for earlier statements
                                // stay on disk.
                                lcErrorLog = oConn.gcErrormessage;
                                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcErrorLog, true);
                                Kill(oConn);
                                return StringResources.ReadString(49232);
                            }
                            if (i < lcSelStr.Length - 1)
                            {
                                    string hr = Initconnection(lcHost, lcPort, lcServiceName, lcSchemaName);
                            }

                        }
                    }

                    // Reached when every statement in the option path succeeded, or after the
                    // empty-option loop finishes whatever the statement statuses.
                    Kill(oConn);

                    // The file-name list is wrapped between two resource strings; with one file
                    // named X the result is prefix + X + separator + suffix.
                    return StringResources.ReadString(883) + lcVarString + StringResources.ReadString(49311);
                }
                else
                {
                    // The connection text is split into its two-character status and the rest,
                    // then followed by the method name and the full request string. This text is
                    // returned to the caller but not written to the message log.
                    lcErrorLog = lcConnectionString.Substring(0, 2) + StringResources.ReadString(4910) + lcConnectionString.Substring(2) + StringResources.ReadString(4910) + Environment.NewLine + StringResources.ReadString(14940) + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + StringResources.ReadString(26369) + lcQueryString + Environment.NewLine;

                    Kill(oConn);

                    return lcErrorLog;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including index or parse failures on the request string, is
                // logged with its message and stack trace. The connection is then killed and a
                // fixed resource status is returned instead of the detailed text.
                lcErrorLog = StringResources.ReadString(26504) + System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + Environment.NewLine + StringResources.ReadString(26369) + lcQueryString + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(26563) + ex.StackTrace.ToString() + Environment.NewLine;

                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + lcErrorLog, true);

                Kill(oConn);

                return StringResources.ReadString(49923);
            }
        }


    }
}
