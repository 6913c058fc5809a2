/*
 * Runs NSDL pledge, stock release and demat delivery request operations for a client and returns
 * reply strings whose first two characters are a status code. The request methods first call
 * OptionHistory or Initconnection and go on only when the first two characters of the result are
 * "OK". They then run SQL or client-level calls on the shared oConn connection and call Kill, and
 * in most cases oConnDisconnnect, before returning. Replies use "01" for success, "02" for an
 * exception, "05" when there is no data, or pass a database or access message through unchanged.
 * QuoteFirmDatabase builds the firm-year database name used inside SQL text, ResolveExpiryDate
 * turns an expiry script into a date, and CreateNsdlApi writes a pledge message file into a queue
 * folder.
 */
using static clientlevel.Thinclientlevel;
using Ionic.Zip;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region StockNSDL
        /// <summary>
        /// Turns an expiry script into a date. The script is either day, month and year parts
        /// joined by "//", or a count followed by "DAY" that is added to transactionDate, so "5DAY"
        /// gives transactionDate plus five days. Null, blank or other text keeps the default of one
        /// day after the current clock time, not after transactionDate.
        /// </summary>
        private DateTime ResolveExpiryDate(string script, DateTime transactionDate)
        {
            DateTime ret = DateTime.Now.AddDays(1);
            if (!string.IsNullOrWhiteSpace(script))
            {
                if (script.Contains("//"))
                {
                    string[] dt = script.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries);
                    // RemoveEmptyEntries drops empty pieces, and fewer than three parts keeps the
                    // default. Parts are read as day, month and year. Non-numeric parts throw
                    // FormatException and an impossible date throws ArgumentOutOfRangeException,
                    // both to the caller.
                    if (dt != null && dt.Length > 2) ret = new DateTime(Convert.ToInt16(dt[2]), Convert.ToInt16(dt[1]), Convert.ToInt16(dt[0]));
                }
                else if (script.Contains("DAY"))
                {
                    // Only the text "DAY" is removed, so any other letters left in the script make
                    // Convert.ToInt16 throw. A negative count gives a date before transactionDate.
                    int days = Convert.ToInt16(script.Replace("DAY", ""));
                    ret = transactionDate.AddDays(days);
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds a bracket-quoted database name from firm and year, so firm "12" and year "2324"
        /// give "[12_2324]". Doubling "]" keeps a bracket inside either input from closing the
        /// identifier early.
        /// </summary>
        private static string QuoteFirmDatabase(string firmNumber, string financialYear)
        {
            return "[" + (firmNumber + "_" + financialYear).Replace("]", "]]") + "]";
        }
        public string CreateNsdlApi(string NsdlSubmitForm)
        {
            var prefix = "#CLPLEDGE";
            // The message is a list of "KEY = value" pairs separated by "~", with user name and
            // password read from appSettings. NsdlSubmitForm sits between the opening "#CLPLEDGE"
            // marker and the closing "#CLPLEDGE#EXIT~". A missing setting adds nothing, because
            // concatenating null yields an empty string.
            var finalTxt = @"MESSAGE = 301~IP_ADD = 127.0.0.1~USERNAME = " + System.Configuration.ConfigurationManager.AppSettings["NsdlApiUserName"] + "~PASSWORD = " + System.Configuration.ConfigurationManager.AppSettings["NsdlApiPassword"] + "~UPDATE = Y~APN_RESTRICT_FLAG = Y~" + prefix + "~" + NsdlSubmitForm + "#CLPLEDGE#EXIT~";
            // The NSDLQueue folder is not created here. If it is missing under the application
            // base directory, WriteAllText throws DirectoryNotFoundException.
            var currentFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "NSDLQueue");
            // The name carries the local time only to the second, and WriteAllText overwrites an
            // existing file. Two calls in the same second therefore share one file, and the later
            // text wins.
            var fileName = "Pledgedetail" + DateTime.Now.ToString("ddMMyyHHmmss") + ".txt";
            File.WriteAllText(Path.Combine(currentFolder, fileName), finalTxt);
            return Path.Combine(currentFolder, fileName);
        }
        public string getPledgeedetails(string lcFirmNumber, string lcFinancialYear,
        string lcBranchId, string lcDataString, string tcClientcode)
        {
            string ls_Result = "";
            string ls_resultfinal = "";
            string lcSql = string.Empty;
            DataTable lds_NSDLPledgee = new DataTable();
            tcClientcode = Decodethestring(tcClientcode);
            clientlevel.Thinclientlevel.Clientlogin lobj_Client = new clientlevel.Thinclientlevel.Clientlogin();
            // Success here is "OK" in the first two characters. Any other result skips the query,
            // and the method returns an empty string after Kill.
            ls_Result = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
            if (ls_Result.Substring(0, 2) == "OK")
            {
                try
                {
                    // Doubling single quotes keeps the client code inside its SQL string literals.
                    // The firm database name is bracket-quoted by QuoteFirmDatabase and used for
                    // every table.
                    string lcSafeClientcode = (tcClientcode ?? "").Replace("'", "''");
                    string lcFirmDb = QuoteFirmDatabase(lcFirmNumber, lcFinancialYear);
                    //NSDL Pledgee detail
                    lcSql = "";
                    lcSql = lcSql + " Select DISTINCT top 1 convert(Nvarchar(10),Tr.Trdate,103) Trdate ,Tr.Qty, ";
                    lcSql = lcSql + "       Tr.Script_Cd Script_Cd,Sh.Short_Name, Tr.Entryno ,Tr.Trtype, Tr.Exec_Brk MemberCode,";
                    lcSql = lcSql + "       IsNull(Tr.Nsdlid,'') Nsdlid, Tr.Pantran Pan ,";
                    lcSql = lcSql + "       IsNull(Pan.Acname,Acm.Acname) Pname ,Isnull(Acd.Dpid,'') dpid,";
                    lcSql = lcSql + "       Isnull(Acd.Clid,'') clid ,Isnull(Ent.Creditdpid,'') Creditdpid,";
                    lcSql = lcSql + "       isnull(Ent.Creditclid,'') Creditclid,";
                    lcSql = lcSql + "       Isnull(Ent.RefNo,'') RefNo,Isnull(Ent.Narration,'') Narration,";
                    lcSql = lcSql + "       Isnull(Ent.CloseDPID,'') CloseDPID,Isnull(Ent.Closeclid,'') Closeclid ";
                    lcSql = lcSql + "       From " + lcFirmDb + ".Dbo.TblLdmobleNSDLAngles Tr ";
                    lcSql = lcSql + "       Left Outer Join " + lcFirmDb + ".Dbo.Entrule Ent ";
                    // The entry rule is matched on branch, type, document number and an entry
                    // number padded to three digits, so entry 7 becomes "007" and entry 12 becomes
                    // "012". Only debit rules ('D') join.
                    lcSql = lcSql + "       on convert(nvarchar(20),Tr.branchcode)+ Tr.Trtype + Tr.Docno + Right(('00' + Ltrim(Rtrim(tr.Entryno))),3) =  Ent.Booktype+ ent.Trtype+ Ent.RefNo + Right(('00' + Ltrim(Rtrim(Ent.Entryno))),3)  ";
                    lcSql = lcSql + "       and ent.crdr = 'D' ";
                    lcSql = lcSql + "       Left Outer join " + lcFirmDb + ".Dbo.Acparam Pan ";
                    lcSql = lcSql + "       on Pan.cltcode = Tr.Pantran ";
                    lcSql = lcSql + "       and pan.taxcat = 'P' and pan.Acgrpcode  in(Select Acgrpcode  from dbo.setup_Accgrp where tablecode = 'SUND' and rule='PAN') ";
                    lcSql = lcSql + "       Inner join " + lcFirmDb + ".Dbo.Acparam Acm ";
                    lcSql = lcSql + "       on Acm.cltcode ='" + lcSafeClientcode + "' ";
                    lcSql = lcSql + "       and Acm.exchange = '001' ";
                    lcSql = lcSql + "       and acm.taxcat = 'M' ";
                    lcSql = lcSql + "       Left Outer Join " + lcFirmDb + ".Dbo.Acparam_dp Acd ";
                    lcSql = lcSql + "       on acm.cltcode = acd.cltcode";
                    lcSql = lcSql + "       and Acd.exchange = acm.exchange and Acd.segment = acm.defaultseg";
                    lcSql = lcSql + "       and acd.option_ = 'C' ";
                    lcSql = lcSql + "       and acd.customgroupcode ='" + lcSafeClientcode + "' ";
                    lcSql = lcSql + "       Inner Join " + lcFirmDb + ".Dbo.setup_sharemst Sh";
                    lcSql = lcSql + "       On Tr.Script_Cd=Sh.Script_cd ";
                    // Only unflagged pledge rows are picked (type '78', broker '*' and Filler1
                    // null), and "top 1" limits the result to at most one row.
                    lcSql = lcSql + "WHERE Tr.Trtype='78' AND Tr.Exec_Brk='*' And Tr.Filler1 is null";
                    lds_NSDLPledgee = oConn.Ld_Datatable(lcSql);
                    // The connection is initialised again before lobj_Client reads the execution
                    // date. If that fails, the connection's error message is returned instead of
                    // the JSON.
                    ls_Result = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    if (ls_Result.Substring(0, 2) == "OK")
                    {
                        string receivedCode = lobj_Client.getPledgeExecutiondt(oConn);
                        // The execution date must arrive as dd/MM/yyyy. Otherwise ParseExact
                        // throws and the catch replies "02" with the exception text.
                        var tcExecutiondate = DateTime.ParseExact(receivedCode, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
                        // The reply is "01", then the JSON rows, then "#=#", then the date, so the
                        // caller splits on "#=#" to get both parts.
                        ls_resultfinal = "01" + DataTableToJSONWithJSONNet(lds_NSDLPledgee) + "#=#" + tcExecutiondate.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        ls_resultfinal = oConn.gcErrormessage;
                        WriteMessageLog(ls_resultfinal);
                    }
                }
                catch (Exception ex)
                {
                    ls_resultfinal = "02" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());
                    // Kill runs here and again after the if block, so on this path it runs twice.
                    Kill(oConn);
                }
            }
            lobj_Client = null;
            Kill(oConn);

            return ls_resultfinal;
        }
        public string Stockrelease(string lcFirmNumber, string lcFinancialYear,
                string lcBranchId, string lcDataString,
                string tcClientcode, string tdTransactiondate,
                string tnEntirerefno, string tcReferencenumber)
        {
            clientlevel.Thinclientlevel.Clientlogin Obj_client = new clientlevel.Thinclientlevel.Clientlogin();
            tcClientcode = Decodethestring(tcClientcode);
            string ls_Result = "";
            string ls_resultfinal = "";
            int lnApproveRecoll = 0;
            string lcbuttonPressed = string.Empty;
            DataTable ldt = new DataTable();
            // OptionHistory is called with "02017" and "57" for this operation. A result not
            // starting with "OK" is returned to the caller unchanged.
            ls_Result = OptionHistory(lcFirmNumber, tcClientcode, "02017", "57", lcLDUserName, "*", "", lcDataString, lcFinancialYear, lcBranchId);
            if (ls_Result.Substring(0, 2) == "OK")
            {
                try
                {
                    // The date is read as dd/MM/yyyy under en-GB rules. A malformed date, or a
                    // tnEntirerefno that is not an integer, throws inside the try and becomes an
                    // "02" reply.
                    DateTime tdTransactiondateformated = DateTime.ParseExact(tdTransactiondate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-gb"));
                    DataSet dts = Obj_client.Stockrelease(tdTransactiondateformated, tcClientcode, oConn, lnApproveRecoll, Convert.ToInt32(tnEntirerefno), tcReferencenumber);
                    // "08" on the shared connection marks a database failure. The known message
                    // about a connection not being associated with a transaction is replaced by a
                    // generic "02" text. Every other "08" message is passed back as it is.
                    if (oConn.gcErrormessage.Substring(0, 2) == "08")
                    {
                        ls_resultfinal = oConn.gcErrormessage;
                        WriteMessageLog(ls_resultfinal);
                        if (oConn.gcErrormessage.Contains("connection is not associated with a transaction"))
                        {
                            ls_resultfinal = "02" + "Some issue encountered, Please recheck all the details and proceed";
                        }
                        else
                        {
                            ls_resultfinal = oConn.gcErrormessage;
                        }
                    }
                    else
                    {
                        // Only the first table named "AngelAPI" in the returned set is used. If no
                        // table has that name, ldt stays the empty table created above and its
                        // JSON is still returned with "01".
                        for (int i = 0; i <= dts.Tables.Count - 1; i++)
                        {
                            if (dts.Tables[i].TableName == "AngelAPI")
                            {
                                ldt = dts.Tables[i];
                                break;
                            }

                        }
                        ls_resultfinal = "01" + DataTableToJSONWithJSONNet(ldt);
                    }
                }
                catch (Exception ex)
                {
                    ls_resultfinal = "02" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());
                }
            }
            else
            {
                ls_resultfinal = ls_Result;
            }
            Kill(oConn);
            Obj_client = null;
            oConnDisconnnect();
            return ls_resultfinal;
        }
        public string SaveDematdelrequest(string lcFirmNumber, string lcFinancialYear,
string lcBranchId, string lcDataString,
string tcClientcode, string tdTransactiondate, string tcRequestupdatesting)
        {
            string ls_Result = "";
            string lcSql = string.Empty;
            // This parse runs before the try, so a date not in dd/MM/yyyy form throws to the
            // caller instead of producing a reply code.
            DateTime tcTransactiondate = DateTime.ParseExact(tdTransactiondate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-gb"));
            DbCommand dbCmd = null;
            tcClientcode = Decodethestring(tcClientcode);
            Database db = null;
            DataTable dt = new DataTable();
            // OptionHistory is called with operation code "61". A result not starting with "OK"
            // skips all work and is returned as is.
            ls_Result = OptionHistory(lcFirmNumber, tcClientcode, "02017", "61", lcLDUserName, "*", "", lcDataString, lcFinancialYear, lcBranchId);
            if (ls_Result.Substring(0, 2) == "OK")
            {
                DbTransaction vloTransaction = null;
                try
                {
                    if (string.IsNullOrWhiteSpace(tcRequestupdatesting))
                    {
                        // An empty or whitespace request is rejected with "05" before any database
                        // work.
                        ls_Result = "05" + "No Data to Submit";
                        WriteMessageLog(ls_Result);
                    }
                    else
                    {
                        lcSql = "Select Delavg from parameter";
                        dt = oConn.Ld_Datatable(lcSql);
                        // The Delavg value from the first row of parameter is later sent as the
                        // UserId argument. An empty table throws, and the method ends in the
                        // catch.
                        var Delavgvalue = Convert.ToString(dt.Rows[0]["Delavg"]);
                        ls_Result = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);
                        dt = new DataTable();
                        // Annxtrans runs in the firm-year database with firm, year, the requested
                        // date as dd/MM/yyyy and the literal 'dptransactions'. Firm and year are
                        // quote-escaped for their string literals.
                        lcSql = "exec " + QuoteFirmDatabase(lcFirmNumber, lcFinancialYear) + ".dbo.Annxtrans ";
                        lcSql = lcSql + "'" + (lcFirmNumber ?? "").Replace("'", "''") + "',";
                        lcSql = lcSql + "'" + (lcFinancialYear ?? "").Replace("'", "''") + "',";
                        lcSql = lcSql + "'" + tcTransactiondate.ToString("dd/MM/yyyy") + "', ";
                        lcSql = lcSql + "'dptransactions' ";
                        dt = oConn.Ld_Datatable(lcSql);
                        string ls_Resultfnl = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);
                        //Validate dates
                        if (!string.IsNullOrWhiteSpace(dt.Rows[0][0].ToString()))
                        {
                            // When row 0 is non-blank, at least two rows are needed, or the
                            // indexer throws. If row 1's date is later than row 0's, the approval
                            // date becomes row 1's date; otherwise it stays the requested date.
                            // Convert.ToDateTime uses the current culture, while row 1's text must
                            // be exactly dd/MM/yyyy for ParseExact. With row 0 blank, the
                            // requested date is kept.
                            if (Convert.ToDateTime(dt.Rows[1][0]) > Convert.ToDateTime(dt.Rows[0][0]))
                            {
                                tcTransactiondate = DateTime.ParseExact(dt.Rows[1][0].ToString(), "dd/MM/yyyy", new System.Globalization.CultureInfo("en-gb"));
                            }
                            else
                            {
                                tcTransactiondate = DateTime.ParseExact(tdTransactiondate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-gb"));
                            }
                        }
                        var apiCallProcedure = "Sp_Save_Dematreqeust";
                        objUser = new UserObject
                        {
                            UserName = lcLDUserName,
                            Password = lcLDPassword,
                            ConnectTo = lcDataString
                        };

                        db = new ConnectDatabase(objUser).GetDatabase(objUser);
                        // The transaction is begun on oConn's own connection, and each procedure
                        // call below is run within it, so all records of one request share this
                        // single transaction.
                        vloTransaction = oConn.gcConn.BeginTransaction();
                        dbCmd = db.GetStoredProcCommand(apiCallProcedure);
                        // Records are separated by "|", and blank records are skipped. Inside a
                        // record, fields are separated by "#=#".
                        var arrangedValue = tcRequestupdatesting.Split('|');
                        if (arrangedValue.Length > 0)
                        {
                            for (int i = 0; i < arrangedValue.Count(); i++)
                            {
                                if (!string.IsNullOrWhiteSpace(arrangedValue[i]))
                                {
                                    var svArray = arrangedValue[i].Split(new[] { "#=#" }, StringSplitOptions.None);
                                    if (svArray.Length > 0)
                                    {
                                        // Each record needs at least 13 fields, indices 0 to 12.
                                        // Fewer fields throw IndexOutOfRangeException, and
                                        // non-numeric fields 0, 3, 4 or 5 throw FormatException,
                                        // both ending in the catch. Fields 3 to 5 are parsed with
                                        // the current culture.
                                        int lnEntryno = Convert.ToInt32(svArray[0]);
                                        string lcFromtime = svArray[1];
                                        string lcTotime = svArray[2];
                                        double lncFromTime = Convert.ToDouble(svArray[3]);
                                        double lncToTime = Convert.ToDouble(svArray[4]);
                                        double lnRemarks = Convert.ToDouble(svArray[5]);
                                        string lcReqid = svArray[6];
                                        string lcAvgPrice = svArray[7];
                                        string lcDelQty = svArray[8];
                                        string lcMinQty = svArray[9];
                                        // A blank field 10 is sent as "0".
                                        string lcAngelNo = string.IsNullOrWhiteSpace(svArray[10]) ? "0" : svArray[10];
                                        string lcStatusText = svArray[11];
                                        string lcStatusFlg = svArray[12];

                                        // The same command object is reused for every record, so
                                        // its parameters are cleared before the new set is added.
                                        dbCmd.Parameters.Clear();
                                        db.AddInParameter(dbCmd, "Firmname", DbType.AnsiString, lcFirmNumber);
                                        db.AddInParameter(dbCmd, "FinancialYear", DbType.AnsiString, lcFinancialYear);
                                        db.AddInParameter(dbCmd, "Entryno", DbType.Int32, lnEntryno);
                                        db.AddInParameter(dbCmd, "Approvaldate", DbType.AnsiString, tcTransactiondate.ToString("dd/MM/yyyy"));
                                        db.AddInParameter(dbCmd, "Fromtime", DbType.AnsiString, lcFromtime);
                                        db.AddInParameter(dbCmd, "Totime", DbType.AnsiString, lcTotime);
                                        db.AddInParameter(dbCmd, "SlipStatus", DbType.Int32, 0);
                                        db.AddInParameter(dbCmd, "cFromTime", DbType.Int32, lncFromTime);
                                        db.AddInParameter(dbCmd, "cToTime", DbType.Double, lncToTime);
                                        db.AddInParameter(dbCmd, "Remarks", DbType.Double, lnRemarks);
                                        db.AddInParameter(dbCmd, "Reqid", DbType.AnsiString, lcReqid);
                                        db.AddInParameter(dbCmd, "AvgPrice", DbType.AnsiString, lcAvgPrice);
                                        db.AddInParameter(dbCmd, "DelQty", DbType.AnsiString, lcDelQty);
                                        db.AddInParameter(dbCmd, "MinQty", DbType.AnsiString, lcMinQty);
                                        db.AddInParameter(dbCmd, "EntityCode", DbType.AnsiString, "");
                                        // ClientCode is filled from objUser.UserName, which is
                                        // lcLDUserName, and UserId from the Delavg value.
                                        // tcClientcode itself is not passed to the procedure.
                                        db.AddInParameter(dbCmd, "ClientCode", DbType.AnsiString, objUser.UserName);
                                        db.AddInParameter(dbCmd, "UserId", DbType.AnsiString, Delavgvalue);
                                        db.AddInParameter(dbCmd, "AngelNo", DbType.AnsiString, lcAngelNo);
                                        db.AddInParameter(dbCmd, "StatusText", DbType.AnsiString, lcStatusText.ToUpper());
                                        // Only an exact "N" maps to 0. Any other flag, including
                                        // lowercase "n" or a blank field, maps to 1.
                                        db.AddInParameter(dbCmd, "StatusFlg", DbType.Int16, lcStatusFlg == "N" ? 0 : 1);
                                        db.AddOutParameter(dbCmd, "MsgOut", DbType.AnsiString, 50);
                                        WriteMessageLog("Connection String: " + vloTransaction.Connection);
                                        int j = db.ExecuteNonQuery(dbCmd, vloTransaction);
                                        // The procedure reports each record's outcome through
                                        // MsgOut, a string of at most 50 characters.
                                        ls_Result = Convert.ToString(db.GetParameterValue(dbCmd, "MsgOut"));
                                        // A MsgOut not starting with "01" rolls back every record
                                        // saved so far in this call and throws with that message.
                                        // The commit below is reached only when every non-blank
                                        // record returned "01".
                                        if (!ls_Result.StartsWith("01"))
                                        {
                                            vloTransaction.Rollback();
                                            var ex = new Exception(ls_Result);
                                            oConnDisconnnect();
                                            throw ex;
                                        }
                                    }
                                }
                            }
                            vloTransaction.Commit();
                            ls_Result = "01" + "Delivery Request Saved";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The catch reply is the exception message followed by the stack trace. On a
                    // MsgOut failure, the procedure's own message, with its leading code, starts
                    // the reply.
                    ls_Result = ex.Message.ToString() + Environment.NewLine + "\r\n" + ex.StackTrace.ToString() + Environment.NewLine;
                    WriteMessageLog(ex.Message.ToString());
                }
            }
            oConnDisconnnect();
            Kill(oConn);
            return ls_Result;
        }
        public string getdematdelrequeststatus(string lcFirmNumber, string lcFinancialYear,
        string lcBranchId, string lcDataString,
        string tcClientcode, string tdEnddate, int tnAngleselection)
        {
            clientlevel.Thinclientlevel.Clientlogin Obj_client = new clientlevel.Thinclientlevel.Clientlogin();
            tcClientcode = Decodethestring(tcClientcode);
            string ls_Result = "";
            string ls_resultfinal = "";
            DataTable ldt = new DataTable();
            // OptionHistory is called with operation code "62". A result not starting with "OK" is
            // returned unchanged.
            ls_Result = OptionHistory(lcFirmNumber, tcClientcode, "02017", "62", lcLDUserName, "*", "", lcDataString, lcFinancialYear, lcBranchId);
            if (ls_Result.Substring(0, 2) == "OK")
            {
                try
                {
                    // The end date is read as dd/MM/yyyy under en-GB rules. A malformed date
                    // throws inside the try and becomes an "02" reply.
                    DateTime tdEnddateformated = DateTime.ParseExact(tdEnddate, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-gb"));
                    ldt = Obj_client.getDematdelrequeststatus(tnAngleselection, tdEnddateformated, oConn, tcClientcode);
                    // The same "08" handling as in Stockrelease applies: the transaction message
                    // becomes a generic "02" text, and other database messages pass through.
                    if (oConn.gcErrormessage.Substring(0, 2) == "08")
                    {
                        WriteMessageLog(oConn.gcErrormessage);
                        if (oConn.gcErrormessage.Contains("connection is not associated with a transaction"))
                        {
                            ls_resultfinal = "02" + "Some issue encountered, Please recheck all the details and proceed";
                        }
                        else
                        {
                            ls_resultfinal = oConn.gcErrormessage;
                        }
                    }
                    else
                    {
                        // The whole table from the client-level call is returned as JSON after
                        // "01", including an empty table.
                        ls_resultfinal = "01" + DataTableToJSONWithJSONNet(ldt);
                    }
                }
                catch (Exception ex)
                {
                    ls_resultfinal = "02" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());
                }
            }
            else
            {
                ls_resultfinal = ls_Result;
            }
            Kill(oConn);
            Obj_client = null;
            oConnDisconnnect();
            return ls_resultfinal;
        }
        #endregion
    }
}
