/*
 * Builds two client reports, a global portfolio and an ageing-across-year statement, as
 * newline-separated text replies, plus a helper that looks up the next traded date. Both report
 * methods follow the same pattern. They decode the client code, parse "dd MMM yy" dates and call
 * OptionHistory. They continue only when its reply starts with "ER". They then query through a
 * Clientlogin object on the shared oConn and judge each step by the "ER" prefix of
 * oConn.gcErrormessage. Before returning, they tear down the connection with Kill and related
 * calls. Success replies start with "PP" followed by a generated name. Failures return a resource
 * text plus the method name, and the details go only to WriteMessageLog.
 */
using App.Models;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region "=1====PORTFOLIO "

        /// <summary>
        /// Builds the portfolio reply from the Clientlogin portfolio tables, two transaction
        /// profit/loss tables, two financial statement tables and the summed sale amount, in that
        /// order.
        /// </summary>
        public string getglobalportfolio(string lcFirmNumber, string ldStartdate, string ldEnddate, string ldFinancialStartDate, int lnAngleselection,
            string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName, string tcSortorder,int tnAscdesc)
        {
            clientlevel.Thinclientlevel.Clientlogin lObjClientPortfolio = new clientlevel.Thinclientlevel.Clientlogin();
            var ls_retuirnvalue = ""; var lsJsonData = "";
            System.Data.DataSet DtGeglobalportfolio = new DataSet();

            lcClientcode = Decodethestring(lcClientcode, true);

            DateTime dtstartDate = default(DateTime);
            DateTime dtEndDate = default(DateTime);
            DateTime dtFinancialStartDate = default(DateTime);

            // These parses sit outside the try block, so a date not in the "dd MMM yy" form with
            // English month abbreviations throws FormatException straight to the caller instead of
            // producing an error reply.
            dtstartDate = System.DateTime.ParseExact(ldStartdate, "dd MMM yy", new CultureInfo("en-US"));
            dtEndDate = System.DateTime.ParseExact(ldEnddate, "dd MMM yy", new CultureInfo("en-US"));
            dtFinancialStartDate = DateTime.ParseExact(ldFinancialStartDate, "dd MMM yy", new CultureInfo("en-US"));

            Double ldPortfolioTotal = 0;

            try
            {
                ls_retuirnvalue = OptionHistory(lcFirmNumber, lcClientcode, "CL", "REMOVE", "NET", "PORTFOLIO", "", lcDataString, lcFinancialYear, lcBranchId);
                // In this class an "ER" prefix lets processing go on; any other OptionHistory
                // reply is returned as it is if it contains resource text 64316, otherwise
                // resource text 64331 is returned. A reply shorter than two characters throws in
                // Substring and reaches the catch below.
                if (ls_retuirnvalue.Substring(0, 2) != "ER")
                {
                    WriteMessageLog(ls_retuirnvalue, false);
                    ls_retuirnvalue = ls_retuirnvalue.Contains(StringResources.ReadString(64316)) ? ls_retuirnvalue : StringResources.ReadString(64331);
                    Kill(oConn);
                    lObjClientPortfolio = null;
                    oConnDisconnnect();
                    return ls_retuirnvalue;
                }

                int llGlag= 0;

                try
                {
                    // The end date is passed as both the second and the third argument.
                    DtGeglobalportfolio = lObjClientPortfolio.getglobalportfolio(dtstartDate, dtEndDate, dtEndDate,
                                                    dtFinancialStartDate, lnAngleselection, lcClientcode, oConn);
                }
                catch (Exception ex)
                {
                    // The log path is built by plain concatenation with BaseDirectory, and the
                    // write happens before the rethrow, so the outer catch still produces the
                    // generic reply.
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"log/Portfolioerror.txt", "Message:" + ex.Message + Environment.NewLine +
                        ex.InnerException + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                    throw;
                }

              // An exception from the call above is logged and passed on to the outer catch, so
              // this check only runs after the call returned; the outcome is then decided by the
              // connection's status text.
              ls_retuirnvalue= oConn.gcErrormessage;
                if (ls_retuirnvalue.Substring(0, 2) == "ER")
                {
                    
                    // Every table in the returned set is serialized, whatever its name; the
                    // PORTFOLIO table (matched case-insensitively) also feeds the total.
                    for (llGlag = 0; llGlag < DtGeglobalportfolio.Tables.Count; llGlag++)
                    {
                        if (DtGeglobalportfolio.Tables[llGlag].TableName.ToUpper() == "PORTFOLIO")
                        {
                            if (DtGeglobalportfolio.Tables[llGlag].Rows.Count > 0)
                            {
                                ldPortfolioTotal = Convert.ToDouble(DtGeglobalportfolio.Tables[llGlag].Compute("Sum(TOTSALEAMT)", string.Empty));
                            }

                        }
                        // Newlines inside each table's JSON are removed, so each table takes
                        // exactly one line of the reply.
                        lsJsonData = lsJsonData + Environment.NewLine + DataTableToJSONWithJSONNet(DtGeglobalportfolio.Tables[llGlag],null).Replace(Environment.NewLine, "");

                    }

                    // The connection is set up again before each of the four queries that follow,
                    // each query using the same firm, year, branch and data string.
                    Initconnection(lcFirmNumber,lcFinancialYear,lcBranchId,lcDataString);

                    // Rows 1 to 9999999 are requested over the report period; this call and the
                    // next differ only in the sixth argument, 2 here and 4 for Commodity.
                    DataTable eachtranrt = lObjClientPortfolio.geteachtranprofitloss(1, "", 1, "", 1, 9999999, dtstartDate, dtEndDate, 0, 2, 0, "ROWNUMBER", lcClientcode, "",
                                    "", oConn, lcFirmNumber, 0, System.DateTime.Today, true, tcSortorder, tnAscdesc, "", 0, false);
                    // The status text left on oConn by each query is handed to ThrowOnError before
                    // the next query runs.
                    ThrowOnError(oConn.gcErrormessage);

                    Initconnection(lcFirmNumber,lcFinancialYear,lcBranchId,lcDataString);

                    DataTable Commodity = lObjClientPortfolio.geteachtranprofitloss(1, "", 1, "", 1, 9999999, dtstartDate, dtEndDate, 0, 4, 0, "ROWNUMBER", lcClientcode, "",
                                    "", oConn, lcFirmNumber, 0, System.DateTime.Today, true, tcSortorder, tnAscdesc, "", 0, false);
                    ThrowOnError(oConn.gcErrormessage);


                    Initconnection(lcFirmNumber,lcFinancialYear,lcBranchId,lcDataString);
                    string ln = "1";

                    // The two financial statement calls differ only in ln, "1" here and "2" below;
                    // all other arguments are identical.
                    System.Data.DataTable CashSummary = lObjClientPortfolio.getFinancialstatement(dtstartDate, dtEndDate, 0, 3, 0, StringResources.ReadString(88757), lcClientcode, 0, 0, 0, "", lcFirmNumber
                        , oConn, ln, true);
                    ThrowOnError(oConn.gcErrormessage);


                    Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    ln = "2";

                    System.Data.DataTable FOSummary = lObjClientPortfolio.getFinancialstatement(dtstartDate, dtEndDate, 0, 3, 0, StringResources.ReadString(88757), lcClientcode, 0, 0, 0, "", lcFirmNumber
                        , oConn, ln, true);
                    ThrowOnError(oConn.gcErrormessage);

                    // Unlike the loop above, these four JSON blocks keep their internal newlines.
                    // The portfolio total is appended as the final line, as a plain number, or 0
                    // when no PORTFOLIO rows came back.
                    lsJsonData = lsJsonData + Environment.NewLine + DataTableToJSONWithJSONNet(eachtranrt, null) + Environment.NewLine + DataTableToJSONWithJSONNet(Commodity, null) + Environment.NewLine + DataTableToJSONWithJSONNet(CashSummary, null) + Environment.NewLine + DataTableToJSONWithJSONNet(FOSummary, null) + Environment.NewLine+ldPortfolioTotal;
                    var lcFileName = StringResources.ReadString(88845) + RandomUpperCode();

                    // The generated name sits directly after "PP" on the first line; lsJsonData
                    // already starts with a newline, so the table lines follow.
                    ls_retuirnvalue = "PP" + lcFileName + lsJsonData + Environment.NewLine;



                    Kill(oConn);
                    oConnDisconnnect();
                    lObjClientPortfolio = null;

                   
                    return ls_retuirnvalue;


                }
                else
                {
                    // The first three characters of the status are replaced by "ER5:" for the log
                    // only; the caller receives just the generic resource text and the method
                    // name.
                    ls_retuirnvalue = "ER5:" + ls_retuirnvalue.Substring(3);
                    WriteMessageLog(ls_retuirnvalue, false);
                    Kill(oConn);
                    lObjClientPortfolio = null;
                    oConnDisconnnect();
                    return StringResources.ReadString(70442) + MethodBase.GetCurrentMethod().Name;
                }

            }
            catch (Exception ex)
            {
                // The full message and stack trace are logged, while the return value omits them.
                ls_retuirnvalue = "EX99:" + MethodBase.GetCurrentMethod().Name + "," + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(26563) + ex.StackTrace.ToString() + Environment.NewLine;
                WriteMessageLog(ls_retuirnvalue, false);
                Kill(oConn);
                lObjClientPortfolio = null;
                oConnDisconnnect();
                return StringResources.ReadString(70442) + MethodBase.GetCurrentMethod().Name;
            }


        }

        #endregion



        #region "=3-Financial Statement"
        /// <summary>
        /// Builds the ageing reply for one client as of a transaction date. It also writes the same
        /// table to an XML file, which is zipped, and returns the JSON along with the cheque, ISO
        /// and traded-date outputs.
        /// </summary>
        public string getAgeingAcrossYear(string lcFirmNumber, string lcTransactionDate, string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString)

        {
            clientlevel.Thinclientlevel.Clientlogin lObjClientPortfolio = new clientlevel.Thinclientlevel.Clientlogin();
            // This comma-joined copy of the inputs is used only in the exception log.
            var lcParameters = lcFirmNumber + "," + lcTransactionDate + "," + lcClientcode + "," + lcBranchId + "," + lcFinancialYear + "," + lcDataString;
            var ls_retuirnvalue = ""; var lsJsonData = "";
            var ltbltran = new System.Data.DataTable();

            // These level numbers are the defaults. When the firm's GLID is 1, most of them are
            // raised by one further down.
            var lnCalculateFundPosition = 1; var lnDepth = 5; var lnStockPosition = 6; var lnCompany = 4; var ltbltravelling = 5;
            var lnGroup = 3; var lnSubgroup = 4; var lnBranch = 2; var lnSubBranch = 3; var lnAgent = 1; var lnSubAgent = 2;
            var lnClosingOpen = 1; var lnBills2 = 1; var lnBills3 = 1; var lnDepartment = 0;
            var lnforpdc = 0; var lnRowCount = 0; var lnAgeingOption = 0;
            Double lnNotionalValue = 0;

            lcClientcode = Decodethestring(lcClientcode, true);

            var dtTraded = ""; var lcChequeNoPDC = ""; var lcChequeDate = "";
            var ln = 0;
            var lciso = "";
            // This parse is outside the try block as well, so a malformed date throws to the
            // caller.
            DateTime ldAccountDate = System.DateTime.ParseExact(lcTransactionDate, "dd MMM yy", new CultureInfo("en-US"));

            try
            {
                //get client parameter
                ls_retuirnvalue = OptionHistory(lcFirmNumber, lcClientcode, "CL", "ageing start", "NET", "PORTFOLIO", "", lcDataString, lcFinancialYear, lcBranchId);
                // This path returns without calling oConnDisconnnect, unlike the other exits.
                if (ls_retuirnvalue.Substring(0, 2) != "ER")
                {
                    WriteMessageLog(ls_retuirnvalue, false);
                    ls_retuirnvalue = ls_retuirnvalue.Contains(StringResources.ReadString(64316)) ? ls_retuirnvalue : StringResources.ReadString(64331);
                    Kill(oConn);
                    lObjClientPortfolio = null;
                    return ls_retuirnvalue;
                }

                // Single quotes in the firm number are doubled before being spliced into the SQL,
                // and a null firm number becomes an empty string.
                var lcSql = StringResources.ReadString(88934) + (lcFirmNumber ?? "").Replace("'", "''") + StringResources.ReadString(8282);
                var ltblFlag1 = oConn.Ld_Datatable(lcSql);

                if (oConn.gcErrormessage.Substring(0, 2) == "ER")
                {
                    // With an "ER" status but no rows, only a message is logged. The reply still
                    // holds OptionHistory's "ER" text, which the check further down lets through
                    // with the default levels.
                    if (ltblFlag1 != null && ltblFlag1.Rows.Count == 0)
                    {
                        WriteMessageLog(StringResources.ReadString(89059), false);
                    }
                    else
                    {
                        // This uses the lcLDDataString field, not the lcDataString parameter.
                        Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                        ls_retuirnvalue = "PP";
                        // Any GLID value other than 1 keeps the defaults. A value that is not
                        // numeric throws in Convert.ToInt16 and reaches the catch.
                        ln = Convert.ToInt16(ltblFlag1.Rows[0]["GLID"].ToString().Trim());
                        if (ln == 1)
                        {
                            lnDepth = 6;
                            lnStockPosition = 7;
                            lnCompany = 5;
                            ltbltravelling = 6;
                            lnGroup = 4;
                            lnSubgroup = 5;
                            lnBranch = 3;
                            lnSubBranch = 4;
                            lnAgent = 2;
                            lnSubAgent = 3;
                            lnClosingOpen = 2;
                            lnBills2 = 2;
                        }
                    }
                }
                else
                {
                    // This exact text is what the next condition uses to tell a failed flag lookup
                    // apart from the zero-row case.
                    ls_retuirnvalue = "ER5:" + lcDataString;
                    WriteMessageLog(ls_retuirnvalue, false);
                }

                // This covers two cases that go on to build the report: a GLID row was read
                // ("PP"), or the lookup returned zero rows and the OptionHistory "ER" text is
                // still in place. A failed lookup skips to the fallback reply below.
                if (ls_retuirnvalue == "PP" || (ls_retuirnvalue.Substring(0, 2) == "ER" && ls_retuirnvalue != "ER5:" + lcDataString))
                {
                    //retrive last not traded date
                    dtTraded = NextTradedDate(ldAccountDate, 1);
                    // The account date moves forward to the date returned by NextTradedDate. That
                    // text must be in "dd MMM yy" form; otherwise ParseExact throws and the catch
                    // handles it.
                    ldAccountDate = System.DateTime.ParseExact(dtTraded, "dd MMM yy", new CultureInfo("en-US"));
                    Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);
                    // The cheque number, cheque date and ISO text come back through the ref
                    // arguments and are added to the reply.
                    ltbltran = lObjClientPortfolio.Ageingacrossyear(ldAccountDate, lnDepth, lnStockPosition, lnCompany, lnCalculateFundPosition, ltbltravelling, lnGroup, lnSubgroup, oConn, lnBranch, lnSubBranch, lnAgent, lnSubAgent, lnClosingOpen, lnBills2, lnBills3, lnDepartment, lnforpdc, lnRowCount, ref lcChequeNoPDC, ref lcChequeDate, lnAgeingOption, lcClientcode, lnNotionalValue, ref lciso);

                    ls_retuirnvalue = oConn.gcErrormessage;
                    if (ls_retuirnvalue.Substring(0, 2) == "ER")
                    {
                        lsJsonData = DataTableToJSONWithJSONNet(ltbltran, null);
                        lsJsonData = lsJsonData.Replace(Environment.NewLine, "");
                        var lcFileName = StringResources.ReadString(89248) + RandomUpperCode();
                        var lcFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), lcFileName + StringResources.ReadString(41765));
                        // DataTable.WriteXml refuses a table without a name, so a name is set
                        // before writing. WriteSchema stores the column types with the data.
                        ltbltran.TableName = StringResources.ReadString(44428);
                        // The file is placed under BaseDirectory in the folder from resource 41748
                        // and named from the generated name plus resource 41765; fnZipData
                        // receives only that name.
                        ltbltran.WriteXml(lcFilePath, XmlWriteMode.WriteSchema);
                        fnZipData(lcFileName);
                        // The reply has six lines: PP plus the file name, the single-line JSON,
                        // the cheque number, the cheque date, the ISO text and the traded date
                        // used.
                        ls_retuirnvalue = "PP" + lcFileName + Environment.NewLine + lsJsonData + Environment.NewLine + lcChequeNoPDC + Environment.NewLine + lcChequeDate
                            + Environment.NewLine + lciso + Environment.NewLine + dtTraded + Environment.NewLine;
                        Kill(oConn);
                        lObjClientPortfolio = null;
                        oConnDisconnnect();
                        return ls_retuirnvalue;
                    }

                    ls_retuirnvalue = "ER5:" + ls_retuirnvalue.Substring(3);
                    WriteMessageLog(ls_retuirnvalue, false);
                    Kill(oConn);
                    lObjClientPortfolio = null;
                    oConnDisconnnect();
                    return StringResources.ReadString(70442) + MethodBase.GetCurrentMethod().Name;
                }

                // This point is reached only when the flag lookup failed. That reply went through
                // the same 64316/64331 choice as above and is prefixed with resource text 794.
                WriteMessageLog(ls_retuirnvalue, false);
                ls_retuirnvalue = ls_retuirnvalue.Contains(StringResources.ReadString(64316)) ? ls_retuirnvalue : StringResources.ReadString(64331);
                Kill(oConn);
                lObjClientPortfolio = null;
                oConnDisconnnect();
                return StringResources.ReadString(794) + ls_retuirnvalue;
            }
            catch (Exception ex)
            {
                ls_retuirnvalue = "EX99:" + MethodBase.GetCurrentMethod().Name + Environment.NewLine + Environment.NewLine + StringResources.ReadString(26369) + lcParameters
                    + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString() + Environment.NewLine + StringResources.ReadString(26563) + ex.StackTrace.ToString() + Environment.NewLine;

                WriteMessageLog(ls_retuirnvalue , false);
                Kill(oConn);
                lObjClientPortfolio = null;
                oConnDisconnnect();
                return StringResources.ReadString(70442) + MethodBase.GetCurrentMethod().Name;
            }


        }

        #endregion



        /// <summary>
        /// This function gives the next traded date for the date passed
        /// </summary>
        public string NextTradedDate(DateTime date,int NoofDays)
        {
			 DataTable DataPrams = null;
            var logmsg=date.ToString() + "," + NoofDays.ToString();
            var lcSql ="";
			try
            {
                // The date is formatted with the current culture's month names and inlined into
                // the query; sec.nextdate receives the date and the day count and its single value
                // is read back.
                DataPrams = oConn.Ld_Datatable("select sec.nextdate('"+ date.ToString("dd-MMM-yy")+"',"+ NoofDays + ") from dual");

                lcSql = oConn.gcErrormessage;
				// With a status not starting with "ER", the status text itself is returned rather
				// than a date, and the caller then tries to parse it as one.
				if (lcSql.Substring(0, 2) != "ER")
                {
                    WriteMessageLog("ER" + MethodBase.GetCurrentMethod().Name + Environment.NewLine + Environment.NewLine + StringResources.ReadString(26369) + logmsg
                        + Environment.NewLine + StringResources.ReadString(38935) + lcSql.Substring(3), false);
					return (lcSql);
				}
            }
            catch (Exception ex)
            {
                WriteMessageLog("ER" + MethodBase.GetCurrentMethod().Name + Environment.NewLine + Environment.NewLine + StringResources.ReadString(26369) + logmsg
                    + Environment.NewLine + StringResources.ReadString(38935) + lcSql.Substring(3) + Environment.NewLine + StringResources.ReadString(16496) + ex.Message.ToString()
                    + Environment.NewLine + StringResources.ReadString(26563) + ex.StackTrace.ToString(), false);

            }
            Kill(oConn);
            // The result is the first column of the first row, converted to a string.
            return DataPrams.Rows[0][0].ToString();
        }



    }
}
