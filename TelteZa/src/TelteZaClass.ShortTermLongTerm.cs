using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using clientlevel;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns "OK" followed by the file name, the trimmed table as JSON with quotes stripped,
        /// the asset type, the summary rows as JSON and the net amount. Other outcomes return an
        /// "NM" string or, for an early error status, oConn.gcErrormessage as it stands.
        /// </summary>
        public string getShortTermLongTerm(string lcFirmNumber, string ldStartdate, string ldEnddate, string lcIncludeCharges, int lnAngleselection, string lcClientcode, string   lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName,int lnShowPendingTrades,string tcSortorder, int tnAscdesc)
        {
            // oConn1 is used only for the geteachtranprofitloss call. The shared oConn field
            // carries the queries, the error status and the disconnection.
            clientlevel.Thinclientlevel.Clientlogin oConn1 = new Thinclientlevel.Clientlogin();
            // This log text is built before the client code is decoded, so the catch block logs
            // the code as received. It is used only in the catch block.
            string lcLogmessage = ldStartdate + new string(',', 1) + ldEnddate + new string(',', 1) + lnAngleselection + new string(',', 1) + lcClientcode + new string(',', 1) + lcBranchId + new string(',', 1) + lcFinancialYear + new string(',', 1) + lcDataString + new string(',', 1) + lcMenuName;
            lcClientcode = Decodethestring(lcClientcode.Trim(), true); ;
            string lcReturnValue = "", lcSqlStatement, lcxMessageStatus = "STLT", lcxFrcActTyp = "", lcMessage = "", lcFrcActTyp = "", lcxFrcActParty = "", lcxclientcode = "", lcxFamilycode = "", lcxLedgerTyp = "", lcAssetType = "equity";
            double lnNetAmount = 0.00;
            // lnClosingRateFrom, lnActSet, lnAccSet and the other integers are fixed arguments
            // that are passed straight to geteachtranprofitloss.
            int lnSequentialNo = 1, lcxIncludeCharges = lcIncludeCharges == "Y" ? 1 : 0, lnActSet = 1, lnAccSet = 1, lnFiltertype = 0, lnClosingRateFrom = 9999999, lnExcludedSymbol = 0,
                    lnShowpending = 0;
            bool lcxShowPendingTrades = lnShowPendingTrades == 1 ? true : false;
            DataTable lcDataTable = new DataTable(), lcDataTable1 = new DataTable(), lcDataTable2 = new DataTable();
            DateTime ldDate1, ldDate2, ldFromDate;
            // The format "d/M/yyyy" takes day, then month, then a four-digit year, and day and
            // month may have one or two digits. These parses run before the try block, so a
            // malformed date throws to the caller instead of producing an "NM" string.
            ldDate1 = DateTime.ParseExact(ldStartdate, "d/M/yyyy", new CultureInfo("hi-IN"));
            ldFromDate = DateTime.ParseExact(ldEnddate, "d/M/yyyy", new CultureInfo("hi-IN"));
            // ldFromDate and ldDate2 are both parsed from the end date and fill two separate
            // parameters of the profit and loss call.
            ldDate2 = DateTime.ParseExact(ldEnddate, "d/M/yyyy", new CultureInfo("hi-IN"));
            try
            {
                // Each stage appends a timestamp followed by a comma with no newline, so one call
                // leaves a run of comma-separated markers on a single line of the log file.
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt","getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");
                lcReturnValue = OptionHistory(lcFirmNumber, lcClientcode, "History", DateTime.Now.ToString("dd/M/yyyy"), "LBR", "A", "N", lcDataString, lcFinancialYear, lcBranchId);
                // A return value shorter than two characters makes Substring throw, and the catch
                // block handles it.
                if (lcReturnValue.Substring(0, 2) == "OK")
                    {
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt", "getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");
                    // The message status "STLT" and the decoded client code select the data. The
                    // result's own status is left in oConn.gcErrormessage instead of being
                    // returned.
                    lcDataTable = oConn1.geteachtranprofitloss(lnActSet, lcxFrcActParty, lnAccSet, lcxclientcode, lnFiltertype, lnClosingRateFrom, ldDate1, ldFromDate, lnExcludedSymbol, lnAngleselection,
                        lnSequentialNo, lcxMessageStatus, lcClientcode, lcxFamilycode, lcxLedgerTyp, oConn, lcFrcActTyp, lnShowpending, ldDate2, lcxShowPendingTrades, tcSortorder, tnAscdesc, lcxFrcActTyp, lnShowPendingTrades, false);
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt", "getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");
                    // An error status is passed back to the caller exactly as received.
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                        {
                        lcReturnValue = oConn.gcErrormessage;
                        return lcReturnValue;
                    }
                    // Profit Loss Summary Data
                    if (lcDataTable.Rows.Count > 0)
                    {
                        // The net amount sums profit, stcgain and noclosingrate from the first
                        // row, rounded to 4 places. For example, 100.5 + (-20.25) + 10 gives
                        // 90.25.
                        lnNetAmount = Math.Round(Convert.ToDouble(lcDataTable.Rows[0]["profit"]) + Convert.ToDouble(lcDataTable.Rows[0]["stcgain"]) + Convert.ToDouble(lcDataTable.Rows[0]["noclosingrate"]), 4);
                        // Each of these columns is removed only if it is present, so tables with
                        // different layouts all pass. The removal happens before the JSON at the
                        // summary step is produced, so these columns never reach any output.
                        if (lcDataTable.Columns.Contains("PartyCode")) { lcDataTable.Columns.Remove("PartyCode"); }
                        if (lcDataTable.Columns.Contains("ClientName")) { lcDataTable.Columns.Remove("ClientName"); }
                        if (lcDataTable.Columns.Contains("Branch")) { lcDataTable.Columns.Remove("Branch"); }
                        if (lcDataTable.Columns.Contains("Subbroker")) { lcDataTable.Columns.Remove("Subbroker"); }
                        if (lcDataTable.Columns.Contains("buy")) { lcDataTable.Columns.Remove("buy"); }
                        if (lcDataTable.Columns.Contains("sell")) { lcDataTable.Columns.Remove("sell"); }
                        if (lcDataTable.Columns.Contains("qty")) { lcDataTable.Columns.Remove("qty"); }
                        if (lcDataTable.Columns.Contains("tradecount")) { lcDataTable.Columns.Remove("tradecount"); }
                        if (lcDataTable.Columns.Contains("matchqty")) { lcDataTable.Columns.Remove("matchqty"); }
                        if (lcDataTable.Columns.Contains("CompName")) { lcDataTable.Columns.Remove("CompName"); }
                        if (lcDataTable.Columns.Contains("IndTyp")) { lcDataTable.Columns.Remove("IndTyp"); }
                        if (lcDataTable.Columns.Contains("SectorTyp")) { lcDataTable.Columns.Remove("SectorTyp"); }
                        if (lcDataTable.Columns.Contains("GroupName")) { lcDataTable.Columns.Remove("GroupName"); }
                        if (lcDataTable.Columns.Contains("Colour")) { lcDataTable.Columns.Remove("Colour"); }
                        if (lcDataTable.Columns.Contains("BalQty")) { lcDataTable.Columns.Remove("BalQty"); }
                        if (lcDataTable.Columns.Contains("MTMRate")) { lcDataTable.Columns.Remove("MTMRate"); }
                        // A missing Rolpldes column is added with no type given, which makes it a
                        // string column, and every row gets 0. This means the column is present in
                        // the JSON and the XML.
                        if (!lcDataTable.Columns.Contains("Rolpldes")) { lcDataTable.Columns.Add("Rolpldes");
                            foreach (DataRow dr in lcDataTable.Rows)
                            {
                                dr["Rolpldes"] = 0;
                            }
                        }
                        if(lcDataTable.Columns.Contains("Pltype")){
                            // A single row with Pltype "2" is enough to switch the asset type to
                            // "mfcommodity", and the loop stops at the first such row. Without the
                            // column, the type stays "equity".
                            foreach (DataRow dr in lcDataTable.Rows){if (dr["Pltype"].ToString() == "2"){lcAssetType = "mfcommodity";break;}}
                        }
                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt", "getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");
                        lcDataTable1 = new DataTable();
                        // Initconnection opens the connection for the summary query. If it does
                        // not return "OK", lcDataTable1 stays as the empty table created just
                        // above.
                        lcReturnValue = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        if (lcReturnValue.Substring(0, 2) == "OK")
                        {
                            // The query is used only to obtain a column layout: both branches
                            // have "1 = 2" and the three rows below are added by hand. Columns
                            // rolling, noclosingrate and netamount must exist in that result or
                            // the assignments below throw.
                            lcSqlStatement = string.Empty;
                            lcSqlStatement += "select colordesc, sum(amount) as amount, 0.00 as rolling, 0.00 as noclosingrate, 0.00 as netamount from (";
                            lcSqlStatement += "select 'Profit & Loss' as colordesc, 0.00 as amount from dual union all ";
                            lcSqlStatement += "select 'STCG' as colordesc , postn_amt as amount from pos_pl where sett_type = 'X' and pltype = '1' union all ";
                            lcSqlStatement += "select 'LTCG' as colordesc, postn_amt as amount from pos_pl where sett_type = 'X' and pltype = '3'";
                            lcSqlStatement += ") sjoinpl where 1 = 2 group by colordesc union all select ";
                            lcSqlStatement += "'Virtual Profit & Loss' as colordesc, 0.00 as  amount, 0.00 as rolling, 0.00 as noclosingrate, 0.00 as netamount  from dual ";
                            lcSqlStatement += "Where 1 = 2 ";
                                
                            // Ld_Datatable is expected to return an empty table that has the five
                            // columns declared in the query, including colordesc and amount.
                            lcDataTable1 = oConn.Ld_Datatable(lcSqlStatement);
                            // All values in the three summary rows come from the first row of the
                            // profit and loss table. Each row draws on a different pairing of
                            // profit, stcgain and noclosingrate.
                            DataRow dr1 = lcDataTable1.NewRow();

                            dr1["colordesc"] = "Short Term Gain/Loss";
                            dr1["amount"] = Convert.ToDouble(lcDataTable.Rows[0]["profit"]);
                            dr1["rolling"] = Convert.ToDouble(lcDataTable.Rows[0]["stcgain"]);
                            dr1["noclosingrate"] = Convert.ToDouble(lcDataTable.Rows[0]["stcgain"]);
                            dr1["netamount"] = Convert.ToDouble(lcDataTable.Rows[0]["stcgain"]);
                            lcDataTable1.Rows.Add(dr1);

                            dr1 = lcDataTable1.NewRow();
                            dr1["colordesc"] = "Long Term Gain/Loss";
                            dr1["amount"] = Convert.ToDouble(lcDataTable.Rows[0]["noclosingrate"]);
                            dr1["rolling"] = Convert.ToDouble(lcDataTable.Rows[0]["noclosingrate"]);
                            dr1["noclosingrate"] = Convert.ToDouble(lcDataTable.Rows[0]["profit"]);
                            dr1["netamount"] = Convert.ToDouble(lcDataTable.Rows[0]["profit"]);
                            lcDataTable1.Rows.Add(dr1);

                            dr1 = lcDataTable1.NewRow();
                            dr1["colordesc"] = "Net Profit/Loss";
                            dr1["amount"] = Convert.ToDouble(lcDataTable.Rows[0]["profit"]);
                            dr1["rolling"] = Convert.ToDouble(lcDataTable.Rows[0]["profit"]);
                            dr1["noclosingrate"] = Convert.ToDouble(lcDataTable.Rows[0]["noclosingrate"]);
                            dr1["netamount"] = Convert.ToDouble(lcDataTable.Rows[0]["noclosingrate"]);
                            lcDataTable1.Rows.Add(dr1);
                            // AcceptChanges marks the added rows as unchanged before they are
                            // serialized.
                            lcDataTable1.AcceptChanges();

                            
                        }
                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt", "getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");
                        // The status read here is whatever the last call on oConn left, normally
                        // the summary query, and it decides between the success path and the "NM"
                        // path.
                        lcReturnValue = oConn.gcErrormessage;
                        if (lcReturnValue.Substring(0, 2) == "OK")
                        {
                            //Data summary
                            lcMessage = DataTableToJSONWithJSONNet(lcDataTable, null).Replace("\"","");
                            // CopyTableAsStrings replaces the table before the XML write, so the
                            // file is written from that copy.
                            lcDataTable = CopyTableAsStrings(lcDataTable);
                            // A random upper-case suffix keeps the file names of separate calls
                            // apart. The same name, without its extension, goes to fnZipData and
                            // into the return string.
                            string lcFilename = "getShortTermLongTerm" + RandomUpperCode();
                            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", lcFilename + ".xml");
                             // DataTable.WriteXml throws when the table has no name, so the name
                             // must be set before the write.
                             lcDataTable.TableName = "Cltlvl";
                            lcDataTable.WriteXml(path);
                             // The table reference is cleared once the file is written, and
                             // nothing below reads it again.
                             lcDataTable = null;
                             //Compress the data file 
                            clsZipFile objZipFile = fnZipData(lcFilename);
                            // The field order is fixed: status, file name, detail JSON, asset
                            // type, summary JSON and net amount. The net amount uses double's
                            // default string form.
                            lcReturnValue = "OK" + '\u0002' + lcFilename + '\u0002' + lcMessage + '\u0002' + lcAssetType
                                 + '\u0002' + DataTableToJSONWithJSONNet(lcDataTable1,null).Replace("\"","") + '\u0002'
                                + lnNetAmount;
                            // The connection is disconnected and killed only after the return
                            // string is complete, because the summary JSON depends on data already
                            // loaded but not on the connection.
                            oConnDisconnnect();
                            Kill(oConn);
                            oConn1 = null;
                            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt", "getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");
                        }
                        else
                        {
                            oConnDisconnnect();
                            WriteMessageLog(lcReturnValue, false);
                            Kill(oConn);
                            oConn1=null;
                            WriteMessageLog("Data Disconnection Function", false);
                            // On this path the caller receives only the method name after "NM".
                            // The failing status goes to the message log instead.
                            lcReturnValue = "NM" + '\u0002' + MethodBase.GetCurrentMethod().Name;
                        }
                    }
                    else
                    {
                        // An empty result returns "NM" after disconnecting and killing the
                        // connection.
                        oConnDisconnnect();
                        Kill(oConn);
                        oConn1 = null;
                        lcReturnValue = "NM" + '\u0002' + "No Data Available";
                    }
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "getShortTermLongTerm.txt", "getShortTermLongTerm" + DateTime.Now.ToString("dd/M/yyyy hh:mm:ss") + ",");

                    // Both the success path and the empty-result path return from here, after the
                    // final timestamp marker.
                    return lcReturnValue;
                }
                else
                {
                    
                    oConnDisconnnect();
                    lcReturnValue = lcReturnValue.Contains("NM\x2") ? lcReturnValue : "NM" + '\u0002';
                    WriteMessageLog(lcReturnValue, false);
                    Kill(oConn);
                    oConn1 = null;

                    return lcReturnValue;
                }
            }
            catch (Exception ex)
            {
                oConnDisconnnect();
                // The full detail, including the input values, the exception message and the stack
                // trace, goes only to the message log. The caller receives the fixed text "Error
                // Generated".
                lcReturnValue = "RM" + '\u0002' + MethodBase.GetCurrentMethod().Name + "," + Environment.NewLine + "Source Value :" + lcLogmessage + Environment.NewLine + "Error Message :" + ex.Message.ToString() + Environment.NewLine + "Stack Trace :" + ex.StackTrace.ToString() + Environment.NewLine;
                WriteMessageLog(lcReturnValue, false);
                Kill(oConn);
                oConn1 = null;
                return "NM" + '\u0002' + "Error Generated";
            }
        }

    }
}
