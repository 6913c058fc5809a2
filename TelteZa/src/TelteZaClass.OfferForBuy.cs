/*
 * Serves the offer-for-buy market instruction screens and a company list, returning text results
 * over a shared connection, oConn. Each public method first calls OptionHistory with its own key
 * and goes on only when the result starts with "$0". It then calls a Clientlogin method on oConn
 * and builds a reply string: "$1" plus JSON for reads, or "Success" for the update.
 * GetLatestOfferValue adds the latest settlement number to the company list after a "~". On the
 * paths through their try blocks, the methods disconnect and kill oConn before returning.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using clientlevel;
using static clientlevel.Thinclientlevel;
using App.Models;

namespace TelteZa
{

    public partial class TelteZaClass
    {

        /// <summary>
        /// Returns the option check's result unchanged unless it starts with "$0". Then the company
        /// table comes back as "$1" + JSON + "~" + settlement number. A null table returns the
        /// connection's error message instead. Any exception returns only "Error while executing",
        /// after the full text with the stack trace has been logged.
        /// </summary>
        public string getCompanyListable(string lcFirmNumber, string lcClientCode, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId)
        {

            Thinclientlevel.Clientlogin oLogin = new clientlevel.Thinclientlevel.Clientlogin();
            String lcValSecOpt;
            DataTable ldTemp;
            String lcSettlementNo;
            lcValSecOpt = "";
            ldTemp = null;

            try
            {


                // A result shorter than two characters makes Substring throw, and the catch below
                // handles that.
                lcValSecOpt = OptionHistory(lcFirmNumber, lcClientCode, "Ld", "CC_WIZ_LEVEL", "20130201000000", "BackDatedTransaction", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcValSecOpt.Substring(0, 2) == "$0")
                {


                    ldTemp = oLogin.getCompanyListtable(1, 0, "", "", oConn);
                    if (ldTemp != null)
                    {
                        // Runs after the table is already in ldTemp. GetLatestOfferValue
                        // re-initialises oConn and may kill it, so no further reads on oConn
                        // follow in this method.
                        lcSettlementNo = GetLatestOfferValue(lcFirmNumber, lcFinancialYear);
                        lcValSecOpt = "$1" + DataTableToJSONWithJSONNet(ldTemp, null) + "~" + lcSettlementNo;
                    }
                    else
                    {
                        lcValSecOpt = oConn.gcErrormessage;
                    }
                }
            }
            catch (Exception Ex)
            {
                // The caller sees only the short text, while the log gets the method name, the
                // message and the stack trace.
                oConnDisconnnect();
                lcValSecOpt = "Error while executing" + Environment.NewLine +
                  MethodInfo.GetCurrentMethod().Name + Environment.NewLine +
                  Ex.Message.ToString() + Environment.NewLine +
                  "Stack Trace " + Environment.NewLine +
                  Ex.StackTrace.ToString();

                WriteMessageLog(lcValSecOpt, false);


                Kill(oConn);
                oLogin = null;
                return "Error while executing";
            }
            oConnDisconnnect();
            oLogin = null;
            Kill(oConn);
            return lcValSecOpt;
        }

        /// <summary>
        /// Finds a settlement number for the firm's latest trade date. The first query only picks a
        /// branch. If it finds rows, stored query 72580 runs after re-initialising the connection.
        /// Otherwise a direct query for the latest date's rows is tried, and stored query 73288 is
        /// the last fallback. An empty string means the query that decided the result returned no
        /// rows.
        /// </summary>
        string GetLatestOfferValue(string cFirmNumber, String lcFinYear)
        {
            // Doubling single quotes keeps the value inside the SQL string literal, so O'K becomes
            // 'O''K'; null becomes an empty literal.
            string lcFirmLiteral = (cFirmNumber ?? "").Replace("'", "''");
            string lcFinYearLiteral = (lcFinYear ?? "").Replace("'", "''");
            string cSqlStrn = "Select T2.SETTNO From CITE_SETTMNO T2 WHERE T2.FIRMNO = '" + lcFirmLiteral + "' AND T2.TRADEDATE = (SELECT MAX(T1.TRADEDATE) FROM CITE_SETTMNO T1 WHERE T1.FIRMNO = T2.FIRMNO)";
            DataTable ldtable;
            // This query runs on whatever connection oConn holds on entry, before any
            // Initconnection call in this method.
            ldtable = oConn.Ld_Datatable(cSqlStrn);
            if ((ldtable != null) && ldtable.Rows.Count > 0)
            {
                ldtable = new DataTable();

                string _lctemp2 = Initconnection(cFirmNumber, lcFinYear, "", lcLDDataString);

                cSqlStrn = StringResources.ReadString(72580);
                ldtable = oConn.Ld_Datatable(cSqlStrn);

                if ((ldtable != null) && ldtable.Rows.Count > 0)
                {
                    // The connection is killed before the first cell is returned. The empty-result
                    // path below leaves oConn as Initconnection set it.
                    Kill(oConn);
                    return Convert.ToString(ldtable.Rows[0][0]);
                }

                return "";
            }
            else
            {

                Initconnection(cFirmNumber, lcFinYear, "", lcLDDataString);

                // The escaped firm number fills both {0} places, so every row returned has the
                // firm's latest TRADEDATE.
                cSqlStrn = string.Format("Select isnull(TRADEDATE,'') TRADEDATE, isnull(SETTNO,'') SETTNO  From CITE_SETTMNO Where FIRMNO = '{0}' and TRADEDATE=(select max(TRADEDATE) tradedate  from CITE_SETTMNO where firmno = '{0}')", lcFirmLiteral, lcFinYearLiteral);

                ldtable = oConn.Ld_Datatable(cSqlStrn);

                // Needs at least two rows and a non-blank first trade date; one row or a blank
                // date falls through to the stored-query fallback. The second row's SETTNO is
                // returned. For example, rows (D, S1) and (D, S2) return S2, and since both dates
                // are D, Kill is skipped.
                if ((ldtable != null) && (ldtable.Rows.Count > 1) && !(string.IsNullOrWhiteSpace(Convert.ToString(ldtable.Rows[0][0]))))
                {
                    // Convert.ToDateTime throws on a value it can't parse. When called from
                    // getCompanyListable, that exception reaches its catch.
                    if (Convert.ToDateTime(ldtable.Rows[1][0]) > Convert.ToDateTime(ldtable.Rows[0][0]))
                    {
                        Kill(oConn);
                    }

                    return Convert.ToString(ldtable.Rows[1][1]);
                }
                else
                {
                    string _lctemp3 = Initconnection(cFirmNumber, lcFinYear, "", lcLDDataString);

                    cSqlStrn = StringResources.ReadString(73288);

                    ldtable = oConn.Ld_Datatable(cSqlStrn);
                    if ((ldtable != null) && ldtable.Rows.Count > 0)
                    {
                        string temp = Convert.ToString(ldtable.Rows[0][0]);
                        DateTime tempDate = DateTime.Today;
                        // The first cell is compared as text with today's date formatted
                        // dd-MMM-yyyy under the current culture. The connection is killed only
                        // when they differ, and the cell is returned either way.
                        if (temp != tempDate.ToString("dd-MMM-yyyy"))
                        {
                            Kill(oConn);
                        }

                        return Convert.ToString(ldtable.Rows[0][0]);
                    }
                    else
                    {
                        oConnDisconnnect();
                        Kill(oConn);
                        return "";
                    }
                }
            }
        }

        #region "get offer for buy market instruction"
        /// <summary>
        /// Returns "$1" plus the market instruction rows as JSON for the client, scrip and POA
        /// date, once the CC_MT_MKT_INST option check gives "$0". The date must be day,
        /// three-letter month and four-digit year under en-GB. It is parsed before the try, so a
        /// bad date throws to the caller without closing oConn.
        /// </summary>
        public string getOfferForBuyMktInst(string lcFirmNumber, string lcClientCode, string lcScripCode, string lcPoaDate, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId)
        {

            Thinclientlevel.Clientlogin oLogin = new clientlevel.Thinclientlevel.Clientlogin();
            String lcValSecOpt;
            DateTime lcPoaDateTime;
            DataTable ldTempTble;
            lcValSecOpt = "";
            lcPoaDateTime = DateTime.ParseExact(lcPoaDate, "dd-MMM-yyyy", new CultureInfo("en-gb"));
            ldTempTble = null;

            // The client code is trimmed and decoded before both the option check and the query
            // use it.
            lcClientCode = Decodethestring(lcClientCode.Trim(), true);

            try
            {

                lcValSecOpt = OptionHistory(lcFirmNumber, lcClientCode, "Ld", "CC_MT_MKT_INST", "20130201000000", "BackDatedTransaction", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcValSecOpt.Substring(0, 2) == "$0")
                {


                    ldTempTble = oLogin.Offerforbuymarketinstruction(lcPoaDateTime, lcScripCode, oConn, lcClientCode);
                    if (ldTempTble != null)
                    {
                        lcValSecOpt = "$1" + DataTableToJSONWithJSONNet(ldTempTble, null);
                    }
                    else
                    {
                        lcValSecOpt = oConn.gcErrormessage;
                        WriteMessageLog(lcValSecOpt, false);
                    }
                }
            }
            catch (Exception Ex)
            {
                // The full text goes only to the log. oConn is disconnected and killed here, and
                // once more by the cleanup after the catch.
                oConnDisconnnect();
                lcValSecOpt = "Error while executing" + Environment.NewLine +
                  MethodInfo.GetCurrentMethod().Name + Environment.NewLine +
                  Ex.Message.ToString() + Environment.NewLine +
                  "Stack Trace " + Environment.NewLine +
                    Ex.StackTrace.ToString();

                WriteMessageLog(lcValSecOpt, false);

                oLogin = null;
                Kill(oConn);

            }

            oConnDisconnnect();
            Kill(oConn);
            oLogin = null;
            // Any result not starting with "$0" or "$1" is replaced by a fixed error message before
            // returning.
            lcValSecOpt = (lcValSecOpt.Substring(0, 2) == "$0" || lcValSecOpt.Substring(0, 2) == "$1") ? lcValSecOpt : "$0Error while fetching data";
            return lcValSecOpt;
        }

        #endregion

        #region "set offer for buy market instruction"

        /// <summary>
        /// Saves one offer-for-buy update. FINtableField supplies tilde-separated column names and
        /// lcData the matching tilde-separated values. These become a one-row table, written to an
        /// XML file and passed by path, with the POA date, to setOfferforbuyupdate. Returns
        /// "Success", or a "$0" message on any failure inside the try.
        /// </summary>
        public string setOfferForBuyMktInst(string lcFirmNumber, string lcClientCode, string lcPoaDate, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId, string lcData)
        {


            Thinclientlevel.Clientlogin oLogin = new clientlevel.Thinclientlevel.Clientlogin();
            lcClientCode = Decodethestring(lcClientCode.Trim(), true);
            String lcValSecOpt;
            DateTime lcPoaDateTime;
            DataTable ldTempTble;
            DataSet ldDataSet;
            Boolean lcFlag;
            String FilePath, FileName;
            String[] Char_Array, Char_ArraySecond;

            lcValSecOpt = "";
            lcPoaDateTime = DateTime.ParseExact(lcPoaDate, "dd-MMM-yyyy", new CultureInfo("en-gb"));
            ldTempTble = null;
            ldDataSet = null;
            lcFlag = false;
            FilePath = AppDomain.CurrentDomain.BaseDirectory + "LDMOB_Upload_" + Guid.NewGuid().ToString("N");
            FileName = FINtableField;

            Char_Array = FileName.Split('~');
            Char_ArraySecond = lcData.Split('~');
            try
            {
                lcValSecOpt = OptionHistory(lcFirmNumber, lcClientCode, "Ld", "CC_MT_MKT_INST", "20130201000000", "BackDatedTransaction", "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcValSecOpt.Substring(0, 2) == "$0")
                {
                    ldTempTble = new DataTable();
                    DataRow lcDr = ldTempTble.Rows.Add();
                    ldTempTble = new DataTable();

                    // Columns follow FINtableField order. Positions 7, 8 and 9 are typed Double
                    // and the rest are strings, so with twelve names only the eighth to tenth
                    // columns are numeric.
                    for (int lcLoop = 0; lcLoop < Char_Array.Count(); lcLoop++)
                    {
                        if (lcLoop == 7 || lcLoop == 8 || lcLoop == 9)
                        {
                            DataColumn lcDCol = ldTempTble.Columns.Add(Char_Array[lcLoop].Trim(), typeof(System.Double));
                        }
                        else
                        {
                            ldTempTble.Columns.Add(Char_Array[lcLoop].Trim());
                        }
                    }

                    DataRow lcDr2 = ldTempTble.Rows.Add();

                    // Values fill row 0 by position, and fewer values than columns leave the rest
                    // DBNull. More values than columns, or a value at positions 7 to 9 that can't
                    // convert to Double, throws and ends in the catch.
                    for (int lcLoop = 0; lcLoop < Char_ArraySecond.Count(); lcLoop++)
                    {
                        ldTempTble.Rows[0][lcLoop] = Char_ArraySecond[lcLoop].Trim();
                    }

                    ldTempTble.TableName = "OFR_UPD_DET";
                    // The schema is written with the data, so whoever reads the file sees the
                    // Double columns as numbers. Each call writes its own file under the
                    // application base directory.
                    ldTempTble.WriteXml(FilePath, XmlWriteMode.WriteSchema);

                    lcFlag = oLogin.setOfferforbuyupdate(FilePath, oConn, lcPoaDateTime);
                    // Deletion follows the update call, so the file still exists while
                    // setOfferforbuyupdate reads it by path.
                    File.Delete(FilePath);

                    if (lcFlag)
                    {
                        lcValSecOpt = "Success";
                    }
                    else
                    {
                        lcValSecOpt = oConn.gcErrormessage;
                        WriteMessageLog(lcValSecOpt, false);
                    }
                }
                else
                {
                    // Reached only when the option check's result doesn't start with "$0", so the
                    // fixed update-error message is what returns here, after oConn is closed.
                    oConnDisconnnect();
                    Kill(oConn);
                    lcValSecOpt = lcValSecOpt.Substring(0, 2) == "$0" ? lcValSecOpt : "$0Error while Updating Pledge Request";
                    return lcValSecOpt;
                }


            }
            catch (Exception Ex)
            {
                // Unlike the get methods, this catch doesn't close oConn; the cleanup after it
                // does.
                lcValSecOpt = "Error while executing" + Environment.NewLine +
                   MethodInfo.GetCurrentMethod().Name + Environment.NewLine +
                   Ex.Message.ToString() + Environment.NewLine +
                   "Stack Trace " + Environment.NewLine +
                   Ex.StackTrace.ToString();
                WriteMessageLog(lcValSecOpt, false);

            }

            oConnDisconnnect();
            Kill(oConn);
            oLogin = null;
            // Logged error messages lack the "$0" prefix, so they become the fixed error message
            // here. "Success" is kept.
            lcValSecOpt = (lcValSecOpt == "Success" || lcValSecOpt.Substring(0, 2) == "$0") ? lcValSecOpt : "$0Error while Updating Pledge Request";
            return lcValSecOpt;
        }
        #endregion
    }
}
