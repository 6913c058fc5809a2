/*
 * Reads key/value configuration rows from the Oracle table LdMobConfigAppSettings and, when the
 * read gives a null or empty table, fills that table from the application's appSettings with one
 * array-bound insert inside a transaction. Six credential-like keys are encrypted before storage
 * unless the encryption setting is exactly "N". The method works through the shared oConn wrapper,
 * replacing its gcConn with a freshly opened connection built from the lcLD login fields. Success
 * returns "S"; any failure is logged, rolled back if a transaction was begun, and rethrown with an
 * "F" prefix and a line number taken from the stack trace.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Ionic.Zip;
using System.IO.Compression;
using System.Xml.XPath;
using System.Linq;
using System.Net.Mail;
using Oracle.ManagedDataAccess.Client;




namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns "S" both when rows already exist and after seeding; failures never come back as
        /// a return value, only as a thrown exception.
        /// </summary>
        public string getConfigkeys()
        {
            DataTable dt2 = new DataTable();

            string strCmd = string.Empty;
            string qry = "";
            bool check_null_and_return = false;
            OracleTransaction oTrans = null;
            long line = 0;
            string EncrStatus = "N";
            int CnfKeySave = 0;

            try
            {
                try
                {
                    // The appSettings indexer returns null for a missing key rather than throwing,
                    // so a missing setting leaves EncrStatus null, which is not "N" and therefore
                    // selects the encryption branch below.
                    EncrStatus = ConfigurationManager.AppSettings["CnfEncryptionStatus"];
                }
                catch
                {
                    EncrStatus = "N";
                }



                try
                {
                    // A missing key converts to 0, while a non-numeric value throws and is caught,
                    // also giving 0; only 1 turns on query logging.
                    CnfKeySave = Convert.ToInt16(ConfigurationManager.AppSettings["CnfKeySave"]);
                }
                catch (Exception e)
                {
                    CnfKeySave = 0;
                }

                // Pooling=false makes each Open create its own physical connection, not one reused
                // from a pool.
                strCmd = "User Id=" + lcLDUserName + ";Password=" + lcLDPassword + ";Data Source=" + lcLDDataString + ";Pooling=false;";


                // The new connection is stored on the shared oConn so that Ld_Datatable below runs
                // its query against it.
                oConn.gcConn = new Oracle.ManagedDataAccess.Client.OracleConnection();
                oConn.gcConn.ConnectionString = strCmd;
                oConn.gcConn.Open();



                strCmd = "";


                if (!(oConn.gcConn == null))
                {
                    strCmd = "select ConfigurationKey,ConfigurationValue from LdMobConfigAppSettings ";

                    dt2 = oConn.Ld_Datatable(strCmd);

                    if (CnfKeySave == 1)
                    {
                        WriteMessageLog("select Query : " + strCmd, false);

                    }

                    // Any outcome but "OK" is thrown; on success the empty-table check below runs.
                    if (!(oConn.gcErrormessage == null))
                    {
                        if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                        {

                            throw new System.Exception(oConn.gcErrormessage);
                        }
                    }


                    // Either a null table or one with zero rows sets the flag, so a first run
                    // against an empty table triggers seeding.
                    if (dt2 == null)
                    {


                        check_null_and_return = true;
                    }
                    else
                    {

                        if (dt2.Rows.Count == 0)
                        {

                            check_null_and_return = true;
                        }
                    }


                    if (check_null_and_return)
                    {
                        // Get data from web.config and save it in database table
                        strCmd = "User Id=" + lcLDUserName + ";Password=" + lcLDPassword + ";Data Source=" + lcLDDataString + ";Pooling=false;";



                        // The insert runs on a second new connection assigned to oConn.gcConn, and
                        // the transaction is started on that connection.
                        oConn.gcConn = new Oracle.ManagedDataAccess.Client.OracleConnection();
                        oConn.gcConn.ConnectionString = strCmd;
                        oConn.gcConn.Open();

                        oTrans = oConn.gcConn.BeginTransaction();

                        OracleCommand cmd = new OracleCommand();
                        cmd.Connection = oConn.gcConn;


                        List<string> aconfigKey = new List<string>();
                        List<string> aConfigvalue = new List<string>();
                        List<string> aConfigDescp = new List<string>();



                        // Enumerating AppSettings yields key names, not values; the four excluded
                        // keys are never written to the table.
                        foreach (var currentAppVar in System.Configuration.ConfigurationManager.AppSettings)
                        {
                            string appVar = Convert.ToString(currentAppVar);

                            if ((appVar != "connectionString") && (appVar != "encryptKey") &&
                                (appVar != "initVector") && (appVar != "gCustomView"))
                            {
                                aconfigKey.Add(appVar);

                                if ((appVar == "CnfTokenEncrPwd") || (appVar == "CnfTokenEncrIV") || (appVar == "CnfKeySave")
                                    || (appVar == "CnfSMSAPIUserName") || (appVar == "CnfSMSAPIPassword")
                                    || (appVar == "CnfUserLogTaskEncrPwd"))
                                {
                                    // Only the exact string "N" stores plain text; any other
                                    // value, including null, stores the encrypted form.
                                    if (EncrStatus == "N")
                                    {
                                        aConfigvalue.Add(System.Configuration.ConfigurationManager.AppSettings[appVar]);
                                    }
                                    else
                                    {
                                        aConfigvalue.Add(CryptoHelper.EncryptString<System.Security.Cryptography.AesManaged>(System.Configuration.ConfigurationManager.AppSettings[appVar]));
                                    }
                                }
                                else
                                {
                                    aConfigvalue.Add(System.Configuration.ConfigurationManager.AppSettings[appVar]);
                                }

                                // Every key gets a value and a description at the same index,
                                // keeping the three lists the same length as array binding needs.
                                aConfigDescp.Add(getKeydescription(appVar));
                            }
                        }

                        // We are adding below connection security details in database 

                        aconfigKey.Add("Ld-TokenAPI");
                        // One fixed extra row is added after the appSettings rows, so the key
                        // count is never zero here.
                        aConfigvalue.Add("<TOKEN_API_SECURITY_VALUE>");
                        aConfigDescp.Add("Connection Security details");


                        // Always true, since the fixed row was just added.
                        if (aconfigKey.Count > 0)
                        {

                            strCmd = "Insert into LdMobConfigAppSettings (ConfigurationKey, ConfigurationValue, ConfigurationDescription, ";
                            strCmd += " creator, createdate, lastupdator, lastupdatedate,version, ";
                            strCmd += " closeoutuser, closeouttimestamp,closeoutstatus)  ";
                            // Audit columns are literals: 'admin' for every user field, sysdate
                            // for every timestamp, version 0 and closeout status 'N'.
                            strCmd += " values(:aconfigKey,:aConfigvalue,:aConfigDescp, 'admin', sysdate, 'admin',sysdate,0,'admin',sysdate,'N')";


                            cmd.CommandText = strCmd;
                            // Array binding inserts one row per list element in a single call; for
                            // example, 8 kept settings plus the fixed row give 9 rows.
                            cmd.ArrayBindCount = aconfigKey.Count;
                            cmd.BindByName = true;
                            OracleParameter parmconfigKey = cmd.Parameters.Add("aconfigKey", aconfigKey.ToArray());
                            OracleParameter parmConfigvalue = cmd.Parameters.Add("aConfigvalue", aConfigvalue.ToArray());
                            OracleParameter parmConfigDescp = cmd.Parameters.Add("aConfigDescp", aConfigDescp.ToArray());



                            int rowsInserted = cmd.ExecuteNonQuery();


                            // Commit happens only after the whole array insert succeeds, so a
                            // failing row leaves no partial set behind.
                            oTrans.Commit();


                        }
                    }

                }

                return "S";
            }
            catch (Exception ex)
            {
                line = 0;
                WriteMessageLog("select Query : " + ex.Message + "... Inner :" + ex.InnerException, false);

                if (System.Text.RegularExpressions.Regex.IsMatch(ex.StackTrace, @".*:line (?<linenum>\d+)$"))
                {
                    Match myMatch = Regex.Match(ex.StackTrace, @".*:line (?<linenum>\d+)$");
                    // A match starting at position 0 is ignored and keeps line at 0.
                    if (myMatch.Index > 0)
                    {
                        line = Convert.ToInt32(myMatch.Groups["linenum"].Value);
                    }
                }


                // Rollback is attempted only when a transaction was begun and still reports a
                // connection.
                if (!(oTrans == null))
                {
                    if (!(oTrans.Connection == null))
                    {
                        oTrans.Rollback();
                    }
                }


                // The "F" prefix marks failure as the counterpart of the "S" success code,
                // followed by the message, inner exception text and parsed line.
                throw new Exception("F" + ex.Message + "... Inner :" + ex.InnerException + "Error on Line Number :" + line);
            }

        }




    }
}
