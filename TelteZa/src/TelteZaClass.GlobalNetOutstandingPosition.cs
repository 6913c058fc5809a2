/*
 * Builds one tabular report for a client and hands it back as either a file path or a message
 * carrying a zip name and JSON. After OptionHistory clears the request, the menu name and method
 * type are mapped to a numeric filter code in lnFilterdata. That code, a position-wise flag
 * derived from it, and further menu checks choose which oCli fetch routine fills oDataTable.
 * Export menus write the table as XML with schema and return the path. Other menus drop or rename
 * columns, then return JSON plus the name of a zipped XML copy. The shared oConn is re-initialised
 * between stages, its gcErrormessage is checked after fetches, and Kill(oConn) runs on most exits.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// lcClientName and lcTerminalCode are filled only on the export path, and only when the
        /// client print query returns a row; every other exit leaves them empty. The returned
        /// string may be an error text, a file path, or a zip-name-and-JSON message, so callers
        /// have to tell these apart by content.
        /// </summary>
        public string GlobalNetOutstandingPosition(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, string ldStartdate, string ldEnddate, int lnIgnoreFirmnumber, string lcMethodType, int lnDatasessionid, string lcBackend, string lcDbfalias, string lcClientcode, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcChargeSelection, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcJasonOutput, string lcProductFilter, string lcScripFilter, string tcSortorder, int tnAscdesc, int tnStrikeprice, string tcOptiontype, out string lcClientName, out string lcTerminalCode)
        {
            // Every data fetch below goes through this object, and each exit path sets it to null
            // before returning.
            clientlevel.Thinclientlevel.Clientlogin oCli = new clientlevel.Thinclientlevel.Clientlogin();
            string lcParameters, lcMsg;
            DataTable oDataTable, oDataTable1;
            DateTime startdate, enddate, vstartdate;
            int lnSettFrom, lnSettTo;
            string lcClientcode1, lcJsonData, lcErrMsg;
            int lnFilterdata;
            bool lbBroughtForward;
            DataTable oDtFinYear;
            string lcSql;
            DataTable oDtClient;
            DataSet oDataSet;
            string lcFilePrefix, lcFileName, lcFilePath, lcZipName, lcXmlPath;
            // This separator is used only to join the inputs into lcParameters.
            string lcSeparator = StringResources.ReadString(8083);

            // lcParameters serves only as diagnostic text in the error logs. Most inputs are
            // joined with the resource 8083 separator, but the charge selection, sort order and
            // ascending flag are joined with resources 56078 and 56103. Inputs after
            // lcChargeSelection, such as firm number or financial year, are not included.
            lcParameters = string.Concat(new object[] {
                lnEntireExch, lcSeparator, lcExchangecode, lcSeparator, lnEntireBookType.ToString(), lcSeparator,
                lcBookTypeCode, lcSeparator, lnStartSettlement.ToString(), lcSeparator, lnEndSettlement.ToString(), lcSeparator,
                ldStartdate, lcSeparator, ldEnddate, lcSeparator, lnIgnoreFirmnumber.ToString(), lcSeparator,
                lcMethodType, lcSeparator, lnDatasessionid.ToString(), lcSeparator, lcBackend, lcSeparator,
                lcDbfalias, lcSeparator, lcClientcode, lcSeparator, lcSubString, lcSeparator,
                lnIgnoreExchange.ToString(), lcSeparator, lcHavingfilter, lcSeparator, lcTransactionType, lcSeparator,
                lbIgnorebroughtfowrward.ToString(), lcSeparator, lcChargeSelection, StringResources.ReadString(56078),
                tcSortorder, StringResources.ReadString(56103), tnAscdesc });
            lcMsg = "";
            oDataTable = new DataTable();
            oDataTable1 = new DataTable();
            startdate = default(DateTime);
            enddate = default(DateTime);
            vstartdate = default(DateTime);
            // The client code is trimmed and decoded before any query uses it. The statement sits
            // outside the try block, so a null lcClientcode throws straight to the caller and is
            // not logged by the catch below.
            lcClientcode = Decodethestring(lcClientcode.Trim(), true);
            lnSettFrom = 0;
            lnSettTo = 0;
            lcClientcode1 = "";
            lcJsonData = "";
            lcErrMsg = "";
            // C# requires out parameters to be assigned before any return. Setting them to empty
            // here gives every exit path a value, including the early error returns.
            lcClientName = "";
            lcTerminalCode = "";
            lnFilterdata = 0;
            lbBroughtForward = false;

            // These dates are parsed outside the try block, so text that does not match format
            // 1728 raises a FormatException to the caller. vstartdate is parsed from ldEnddate, so
            // it carries the end date into the fetch routines.
            startdate = DateTime.ParseExact(ldStartdate, StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(15129)));
            enddate = DateTime.ParseExact(ldEnddate, StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(15129)));
            vstartdate = DateTime.ParseExact(ldEnddate, StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(15129)));

            try
            {
                // OptionHistory runs first. Its reply's first two characters decide whether the
                // report is built at all; on a mismatch, control skips to the common failure
                // return after the big if.
                lcMsg = OptionHistory(lcFirmnumber, lcClientcode, StringResources.ReadString(25930), lcMenuName, StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);

                // This two-character prefix check against resource 2472 recurs after each later
                // query. A match lets work continue, and a mismatch leads to an early return.
                if (lcMsg.Substring(0, 2) == StringResources.ReadString(2472))
                {
                    // Filter-code selection starts here. lnFilterdata later picks the fetch
                    // routine and the position-wise flag. Menus containing resource 56126 or 56321
                    // but not 56191 get codes from 115 to 297. All others fall to the else branch
                    // below.
                    if (lcMenuName.Contains(StringResources.ReadString(56126)) && !lcMenuName.Contains(StringResources.ReadString(56191)))
                    {
                        if (lcMethodType == StringResources.ReadString(56200))
                        {
                            // Method type 56200: a menu that also contains 56304 gives 292.
                            // Otherwise the value stays 115, including for menus containing 56262
                            // or 56283.
                            lnFilterdata = 115;
                            if (lcMenuName.Contains(StringResources.ReadString(56262)) || lcMenuName.Contains(StringResources.ReadString(56283)))
                                lnFilterdata = 115;
                            else if (lcMenuName.Contains(StringResources.ReadString(56304)))
                                lnFilterdata = 292;
                        }
                        else if (lcMethodType == StringResources.ReadString(56215))
                        {
                            // Method type 56215: a menu with 56262 keeps 215, one with 56283 gets
                            // 115, one with 56304 gets 297, and any other keeps 215. The checks
                            // run in that order, so a menu holding both 56262 and 56304 gets 215.
                            lnFilterdata = 215;
                            if (lcMenuName.Contains(StringResources.ReadString(56262)))
                                lnFilterdata = 215;
                            else if (lcMenuName.Contains(StringResources.ReadString(56283)))
                                lnFilterdata = 115;
                            else if (lcMenuName.Contains(StringResources.ReadString(56304)))
                                lnFilterdata = 297;
                        }
                    }
                    else if (lcMenuName.Contains(StringResources.ReadString(56321)) && !lcMenuName.Contains(StringResources.ReadString(56191)))
                    {
                        // For 56321 menus, method type 56200 gives 123. Method type 56215 gives
                        // 223 when the menu also has 56262, otherwise 123. Any other method type
                        // leaves lnFilterdata at 0.
                        if (lcMethodType == StringResources.ReadString(56200))
                            lnFilterdata = 123;
                        else if (lcMethodType == StringResources.ReadString(56215))
                            lnFilterdata = lcMenuName.Contains(StringResources.ReadString(56262)) ? 223 : 123;
                    }
                    else
                    {
                        // In this one menu combination, startdate is replaced by a date read from
                        // the financial-year query. The caller's ldStartdate then no longer bounds
                        // the fetch; enddate and vstartdate stay as parsed.
                        if ((lcMenuName.Contains(StringResources.ReadString(56398)) || lcMenuName.Contains(StringResources.ReadString(56459)))
                            && lcMenuName.Contains(StringResources.ReadString(56191))
                            && !lcMenuName.Contains(StringResources.ReadString(56304))
                            && lcMenuName.Contains(StringResources.ReadString(56262)))
                        {
                            oDtFinYear = new DataTable();
                            // The firm number and financial year pass through EscapeSqlValue
                            // before being concatenated between the resource fragments of the SQL
                            // text.
                            lcSql = string.Concat(StringResources.ReadString(56510), EscapeSqlValue(lcFirmnumber), StringResources.ReadString(56814), EscapeSqlValue(lcFinancialYear), StringResources.ReadString(8240));
                            oDtFinYear = oConn.Ld_Datatable(lcSql);
                            // A query failure returns the connection's message text directly,
                            // after Kill(oConn) but without calling oConnDisconnnect.
                            if (oConn.gcErrormessage.Substring(0, 2) != StringResources.ReadString(2472))
                            {
                                lcMsg = oConn.gcErrormessage;
                                Kill(oConn);
                                return lcMsg;
                            }
                            // Only the first ten characters of column 56845 in the first row are
                            // parsed, with format 1728 but culture 44376 rather than 15129. An
                            // empty result makes Rows[0] throw, which the catch turns into the
                            // generic failure reply.
                            startdate = DateTime.ParseExact(oDtFinYear.Rows[0][StringResources.ReadString(56845)].ToString().Substring(0, 10), StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(44376)));
                            // The connection is re-initialised after the lookup so the following
                            // fetches run on a freshly set-up oConn.
                            Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                        }

                        // For menus with 56398, 56126 or 56878, the method type maps to codes such
                        // as these. 56262 gives 21 when the menu has 56878, else 2. 56984 gives
                        // 210 or 200 on the same test. 56304 gives 92, and 57037 gives 97. The
                        // codes 21 and 210 trigger the early profit-and-loss fetch further down.
                        if (lcMenuName.Contains(StringResources.ReadString(56398)) || lcMenuName.Contains(StringResources.ReadString(56126)) || lcMenuName.Contains(StringResources.ReadString(56878)))
                        {
                            if (lcMethodType == StringResources.ReadString(56283))
                                lnFilterdata = 1;
                            else if (lcMethodType == StringResources.ReadString(56200))
                                lnFilterdata = 15;
                            else if (lcMethodType == StringResources.ReadString(56262))
                                lnFilterdata = lcMenuName.Contains(StringResources.ReadString(56878)) ? 21 : 2;
                            else if (lcMethodType == StringResources.ReadString(56931))
                                lnFilterdata = 1;
                            else if (lcMethodType == StringResources.ReadString(56215))
                                lnFilterdata = 15;
                            else if (lcMethodType == StringResources.ReadString(56984))
                                lnFilterdata = lcMenuName.Contains(StringResources.ReadString(56878)) ? 210 : 200;
                            else if (lcMethodType == StringResources.ReadString(56304))
                                lnFilterdata = 92;
                            else if (lcMethodType == StringResources.ReadString(57037))
                                lnFilterdata = 97;
                            else
                                lnFilterdata = 0;
                        }
                        else if (lcMenuName.Contains(StringResources.ReadString(57074)) || lcMenuName.Contains(StringResources.ReadString(56321)))
                        {
                            // For menus with 57074 or 56321, codes 42, 32, 4, 20 and 400 are
                            // assigned. Method types 56200 or 56215 give 23 only when the menu has
                            // 56191. A menu matching neither list keeps lnFilterdata at 0.
                            if (lcMethodType == StringResources.ReadString(56283))
                                lnFilterdata = 42;
                            else if (lcMethodType == StringResources.ReadString(57129))
                                lnFilterdata = 32;
                            else if (lcMethodType == StringResources.ReadString(56262))
                                lnFilterdata = 4;
                            else if (lcMethodType == StringResources.ReadString(57160))
                                lnFilterdata = 20;
                            else if (lcMethodType == StringResources.ReadString(56931))
                                lnFilterdata = 42;
                            else if (lcMethodType == StringResources.ReadString(57189))
                                lnFilterdata = 32;
                            else if (lcMethodType == StringResources.ReadString(56984))
                                lnFilterdata = 400;
                            else if (lcMethodType == StringResources.ReadString(57252))
                                lnFilterdata = 20;
                            else if (lcMethodType == StringResources.ReadString(56200) || lcMethodType == StringResources.ReadString(56215))
                                lnFilterdata = lcMenuName.Contains(StringResources.ReadString(56191)) ? 23 : 0;
                            else
                                lnFilterdata = 0;
                        }
                    }

                    // When the menu contains 41783, the client code is replaced by column 57406 of
                    // the first family-details row with the suffix 2477 appended. Every fetch
                    // below then uses that replaced code.
                    if (lcMenuName.Contains(StringResources.ReadString(41783)))
                    {
                        oDataTable = oCli.getRealfamilydetails(1, 0, oConn, lcClientcode);
                        // This test is against resource 8325, not 2472. When it matches, the
                        // message is logged and processing continues with the original client
                        // code.
                        if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325))
                        {
                            lcMsg = oConn.gcErrormessage;
                            WriteMessageLog(lcMsg, false);
                        }
                        else
                        {
                            // A null or empty family result ends the call with message 57313,
                            // after releasing oCli and closing the connection.
                            if (oDataTable == null || oDataTable.Rows.Count == 0)
                            {
                                lcMsg = StringResources.ReadString(57313);
                                oCli = null;
                                Kill(oConn);
                                oConnDisconnnect();
                                return lcMsg;
                            }
                            lcClientcode = string.Concat(Convert.ToString(oDataTable.Rows[0][StringResources.ReadString(57406)]), StringResources.ReadString(2477));
                            // A second guard rejects the composed code if it is null, empty or
                            // whitespace, with the same 57313 reply.
                            if (string.IsNullOrWhiteSpace(lcClientcode))
                            {
                                lcMsg = StringResources.ReadString(57313);
                                oCli = null;
                                Kill(oConn);
                                oConnDisconnnect();
                                return lcMsg;
                            }
                        }
                        // The connection is re-initialised after the family lookup, whichever
                        // branch above ran, before the report fetch.
                        Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                    }

                    // oDataTable may still hold the family-details table. Replacing it here means
                    // a path where no fetch runs yields an empty table rather than the family
                    // rows.
                    oDataTable = new DataTable();
                    // Codes 21 and 210 fetch through Realgeteachtranprofitloss here. Neither code
                    // is in the not-position-wise list, so they reach the later position fetch
                    // only if the menu contains 56191. Otherwise this table is the result.
                    if (lnFilterdata == 21 || lnFilterdata == 210)
                    {
                        oDataTable = oCli.Realgeteachtranprofitloss(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode, lcSubString, lcHavingfilter, oConn, lcFirmnumber, lnSettTo, vstartdate, lbBroughtForward, lcScripFilter, tnStrikeprice, tcOptiontype, tcSortorder, tnAscdesc, lcProductFilter);
                    }

                    // lbPositionWise selects between the transaction profit-and-loss fetch (false)
                    // and the position fetch (true). For example, codes 2, 4, 200, 400, 92 and 97
                    // give false. Code 215 with method type 56215 gives true only if the menu has
                    // 56283, 57129 or 57160. Unlisted codes such as 1 or 42 give true.
                    bool lbPositionWise;
                    if (lnFilterdata == 2 || lnFilterdata == 4 || lnFilterdata == 200 || lnFilterdata == 400 || lnFilterdata == 92 || lnFilterdata == 97)
                    {
                        lbPositionWise = false;
                    }
                    else if ((lcMethodType == StringResources.ReadString(56215) && (lnFilterdata == 215 || lnFilterdata == 297 || lnFilterdata == 223))
                        || (lcMethodType == StringResources.ReadString(56200) && (lnFilterdata == 115 || lnFilterdata == 292 || lnFilterdata == 123)))
                    {
                        lbPositionWise = lcMenuName.Contains(StringResources.ReadString(56283)) || lcMenuName.Contains(StringResources.ReadString(57129)) || lcMenuName.Contains(StringResources.ReadString(57160));
                    }
                    else
                    {
                        lbPositionWise = true;
                    }

                    // The Real variant is used for family menus (41783), whose client code was
                    // replaced above. geteachtranprofitloss gets two extra trailing arguments, 0
                    // and false.
                    if (!lbPositionWise)
                    {
                        if (lcMenuName.Contains(StringResources.ReadString(41783)))
                        {
                            oDataTable = oCli.Realgeteachtranprofitloss(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode, lcSubString, lcHavingfilter, oConn, lcFirmnumber, lnSettTo, vstartdate, lbBroughtForward, lcScripFilter, tnStrikeprice, tcOptiontype, tcSortorder, tnAscdesc, lcProductFilter);
                        }
                        else
                        {
                            oDataTable = oCli.geteachtranprofitloss(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode, lcSubString, lcHavingfilter, oConn, lcFirmnumber, lnSettTo, vstartdate, lbBroughtForward, tcSortorder, tnAscdesc, lcProductFilter, 0, false);
                        }
                    }
                    else if (lnFilterdata == 1 || lnFilterdata == 15 || lnFilterdata == 20 || lnFilterdata == 32 || lnFilterdata == 42 || lnFilterdata == 92 || lnFilterdata == 97 || lnFilterdata == 34 || lnFilterdata == 23 || lnFilterdata == 115
                        || lcMenuName.Contains(StringResources.ReadString(56191)))
                    {
                        // The _incl routines serve method types 57189, 57252, 56931, 56215 and
                        // 57037. The plain routines serve 56283, 57129, 57160, 57437, 56304 and
                        // 56200. In both groups the Real variant is picked when the menu has 56321
                        // or 56126. A method type in neither group fetches nothing.
                        if (lcMethodType == StringResources.ReadString(57189) || lcMethodType == StringResources.ReadString(57252) || lcMethodType == StringResources.ReadString(56931) || lcMethodType == StringResources.ReadString(56215) || lcMethodType == StringResources.ReadString(57037))
                        {
                            if (lcMenuName.Contains(StringResources.ReadString(56321)) || lcMenuName.Contains(StringResources.ReadString(56126)))
                            {
                                oDataTable = oCli.Realglobalnetoutstandingposition_incl(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, oConn, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, false);
                            }
                            else
                            {
                                oDataTable = oCli.globalnetoutstandingposition_incl(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, oConn, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, false);
                            }
                        }
                        else if (lcMethodType == StringResources.ReadString(56283) || lcMethodType == StringResources.ReadString(57129) || lcMethodType == StringResources.ReadString(57160) || lcMethodType == StringResources.ReadString(57437) || lcMethodType == StringResources.ReadString(56304) || lcMethodType == StringResources.ReadString(56200))
                        {
                            if (lcMenuName.Contains(StringResources.ReadString(56321)) || lcMenuName.Contains(StringResources.ReadString(56126)))
                            {
                                oDataTable = oCli.Realglobalnetoutstandingposition(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, oConn, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, false);
                            }
                            else
                            {
                                oDataTable = oCli.globalnetoutstandingposition(lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, oConn, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, false);
                            }
                        }
                    }

                    // This single status check covers whichever fetch ran. The logged text is
                    // resource 57474 plus the message from its fourth character onward, while the
                    // caller gets only the generic 57527 plus the menu name.
                    lcMsg = oConn.gcErrormessage;
                    if (lcMsg.Substring(0, 2) != StringResources.ReadString(2472))
                    {
                        oConnDisconnnect();
                        lcMsg = string.Concat(StringResources.ReadString(57474), lcMsg.Substring(3));
                        WriteMessageLog(lcMsg, false);
                        oCli = null;
                        Kill(oConn);
                        return string.Concat(StringResources.ReadString(57527), lcMenuName);
                    }

                    // The menu name is upper-cased before this test, unlike the other menu checks.
                    // A match turns the result into an XML file on disk, and the method returns
                    // that file's path instead of JSON.
                    if (lcMenuName.ToUpper().Contains(StringResources.ReadString(42385)) || lcMenuName.ToUpper().Contains(StringResources.ReadString(42392)))
                    {
                        // The connection is re-initialised before the client print lookup. The
                        // lookup's filter is built from resource 57578, the escaped client code
                        // and 8282.
                        lcMsg = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                        oDtClient = oCli.getClientprintinformation(oConn, string.Concat(StringResources.ReadString(57578), EscapeSqlValue(lcClientcode), StringResources.ReadString(8282)), 1, 0, 0);
                        lcErrMsg = oConn.gcErrormessage;
                        // A lookup failure is logged with the method name and lcParameters. The
                        // out values are cleared and the generic failure text is returned, so no
                        // file is written.
                        if (lcErrMsg.Substring(0, 2) != StringResources.ReadString(2472))
                        {
                            WriteMessageLog(string.Concat(new string[] {
                                StringResources.ReadString(14940), MethodBase.GetCurrentMethod().Name, StringResources.ReadString(4910), Environment.NewLine,
                                StringResources.ReadString(26369), lcParameters, Environment.NewLine, StringResources.ReadString(38935), lcErrMsg }), false);
                            oCli = null;
                            Kill(oConn);
                            oConnDisconnnect();
                            lcClientName = "";
                            lcTerminalCode = "";
                            return string.Concat(StringResources.ReadString(57527), lcMenuName);
                        }
                        // With no client row, the name and terminal code stay empty but the export
                        // still proceeds.
                        if (oDtClient.Rows.Count > 0)
                        {
                            lcClientName = oDtClient.Rows[0][StringResources.ReadString(50450)].ToString();
                            lcTerminalCode = oDtClient.Rows[0][StringResources.ReadString(57625)].ToString();
                        }
                        oDataSet = new DataSet();
                        // DataTableCollection.Add throws on null, so a missing result is exported
                        // as an empty table rather than failing.
                        if (oDataTable == null)
                        {
                            oDataTable = new DataTable();
                        }
                        oDataSet.Tables.Add(oDataTable);
                        oDataSet.Tables[0].TableName = StringResources.ReadString(42602);
                        // The prefix depends on whether the menu has 41979. Family menus (41783)
                        // then have part 57688 of it replaced by 57701.
                        lcFilePrefix = lcMenuName.Contains(StringResources.ReadString(41979)) ? StringResources.ReadString(57667) : StringResources.ReadString(57644);
                        if (lcMenuName.Contains(StringResources.ReadString(41783)))
                        {
                            lcFilePrefix = lcFilePrefix.Replace(StringResources.ReadString(57688), StringResources.ReadString(57701));
                        }
                        // A new Guid in the file name keeps concurrent exports with the same
                        // prefix and method type from overwriting each other. Resource 41765
                        // supplies the ending.
                        lcFileName = string.Concat(new string[] { lcFilePrefix, StringResources.ReadString(57722), lcMethodType, Guid.NewGuid().ToString(), StringResources.ReadString(41765) });
                        // The file goes under the application base directory in subfolder 41748,
                        // the same folder used for the zipped XML below.
                        lcFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), lcFileName);
                        // XmlWriteMode.WriteSchema embeds the column definitions, so a reader can
                        // rebuild the typed table from the file alone.
                        oDataSet.WriteXml(lcFilePath, XmlWriteMode.WriteSchema);
                        oCli = null;
                        Kill(oConn);
                        oConnDisconnnect();
                        return lcFilePath;
                    }

                    // A null table skips shaping and returns lcMsg, which still holds the status
                    // text read after the fetch.
                    if (oDataTable != null)
                    {
                        // Columns are trimmed or renamed only when rows exist. An empty table is
                        // serialised with whatever columns it has.
                        if (oDataTable.Rows.Count > 0)
                        {
                            DataColumnCollection loColumns = oDataTable.Columns;
                            // For menus with 56398 or 56126, the method type decides which columns
                            // are dropped. In the 56200/56215 branch every step first checks
                            // Contains, so absent columns are tolerated.
                            if (lcMenuName.Contains(StringResources.ReadString(56398)) || lcMenuName.Contains(StringResources.ReadString(56126)))
                            {
                                if (lcMethodType == StringResources.ReadString(56200) || lcMethodType == StringResources.ReadString(56215))
                                {
                                    // Renames such as 50450 to 57794 run only when the target name
                                    // is free, because setting a ColumnName already used in the
                                    // table throws DuplicateNameException.
                                    if (loColumns.Contains(StringResources.ReadString(57725))) loColumns[StringResources.ReadString(57725)].ColumnName = StringResources.ReadString(57744);
                                    if (loColumns.Contains(StringResources.ReadString(57767))) loColumns.Remove(StringResources.ReadString(57767));
                                    if (loColumns.Contains(StringResources.ReadString(50450)) && !loColumns.Contains(StringResources.ReadString(57794))) loColumns[StringResources.ReadString(50450)].ColumnName = StringResources.ReadString(57794);
                                    if (loColumns.Contains(StringResources.ReadString(57811))) loColumns.Remove(StringResources.ReadString(57811));
                                    if (loColumns.Contains(StringResources.ReadString(57824))) loColumns.Remove(StringResources.ReadString(57824));
                                    if (loColumns.Contains(StringResources.ReadString(57855))) loColumns.Remove(StringResources.ReadString(57855));
                                    if (loColumns.Contains(StringResources.ReadString(57890))) loColumns.Remove(StringResources.ReadString(57890));
                                    if (loColumns.Contains(StringResources.ReadString(57625))) loColumns.Remove(StringResources.ReadString(57625));
                                    if (loColumns.Contains(StringResources.ReadString(57913))) loColumns.Remove(StringResources.ReadString(57913));
                                    if (loColumns.Contains(StringResources.ReadString(57934))) loColumns.Remove(StringResources.ReadString(57934));
                                    if (loColumns.Contains(StringResources.ReadString(57955))) loColumns.Remove(StringResources.ReadString(57955));
                                    if (loColumns.Contains(StringResources.ReadString(57988))) loColumns.Remove(StringResources.ReadString(57988));
                                    if (loColumns.Contains(StringResources.ReadString(58025))) loColumns.Remove(StringResources.ReadString(58025));
                                    if (loColumns.Contains(StringResources.ReadString(58046))) loColumns.Remove(StringResources.ReadString(58046));
                                    if (loColumns.Contains(StringResources.ReadString(58075))) loColumns.Remove(StringResources.ReadString(58075));
                                    if (loColumns.Contains(StringResources.ReadString(58112))) loColumns.Remove(StringResources.ReadString(58112));
                                    if (loColumns.Contains(StringResources.ReadString(58137))) loColumns.Remove(StringResources.ReadString(58137));
                                    if (loColumns.Contains(StringResources.ReadString(58152))) loColumns.Remove(StringResources.ReadString(58152));
                                }
                                else if (lcMethodType == StringResources.ReadString(56283))
                                {
                                    // Unlike the branch above, these Remove calls have no Contains
                                    // check. DataColumnCollection.Remove(string) throws
                                    // ArgumentException for an absent column, which the catch
                                    // turns into the generic failure, so this branch depends on
                                    // the fetch returning these columns.
                                    loColumns.Remove(StringResources.ReadString(57811));
                                    loColumns.Remove(StringResources.ReadString(57824));
                                    loColumns.Remove(StringResources.ReadString(57855));
                                    loColumns.Remove(StringResources.ReadString(57890));
                                    loColumns.Remove(StringResources.ReadString(57625));
                                    loColumns.Remove(StringResources.ReadString(57913));
                                    // Column 58171 is kept when the menu has 56126 and dropped
                                    // otherwise.
                                    if (!lcMenuName.Contains(StringResources.ReadString(56126))) loColumns.Remove(StringResources.ReadString(58171));
                                    loColumns.Remove(StringResources.ReadString(57934));
                                    loColumns.Remove(StringResources.ReadString(57955));
                                    loColumns.Remove(StringResources.ReadString(57988));
                                    loColumns.Remove(StringResources.ReadString(58025));
                                    if (loColumns.Contains(StringResources.ReadString(58046))) loColumns.Remove(StringResources.ReadString(58046));
                                    loColumns.Remove(StringResources.ReadString(58137));
                                    loColumns.Remove(StringResources.ReadString(58152));
                                    if (loColumns.Contains(StringResources.ReadString(58112))) loColumns.Remove(StringResources.ReadString(58112));
                                }
                                else if (lcMethodType == StringResources.ReadString(56931))
                                {
                                    // For method type 56931, 57725 becomes 57744, and 55946 is
                                    // dropped unless the menu has 56126.
                                    if (loColumns.Contains(StringResources.ReadString(57725))) loColumns[StringResources.ReadString(57725)].ColumnName = StringResources.ReadString(57744);
                                    if (!lcMenuName.Contains(StringResources.ReadString(56126))) loColumns.Remove(StringResources.ReadString(55946));
                                    loColumns.Remove(StringResources.ReadString(57988));
                                    loColumns.Remove(StringResources.ReadString(58025));
                                    if (loColumns.Contains(StringResources.ReadString(58046))) loColumns.Remove(StringResources.ReadString(58046));
                                    loColumns.Remove(StringResources.ReadString(58075));
                                    loColumns.Remove(StringResources.ReadString(58112));
                                }
                                else if (lcMethodType == StringResources.ReadString(56304) || lcMethodType == StringResources.ReadString(57037))
                                {
                                    // Method types 56304 and 57037 share this list. The 58301 and
                                    // 58320 renames here repeat the general ones after the menu
                                    // test; once done, the later checks find nothing left to
                                    // rename.
                                    loColumns.Remove(StringResources.ReadString(58184));
                                    loColumns.Remove(StringResources.ReadString(58207));
                                    loColumns.Remove(StringResources.ReadString(58230));
                                    loColumns.Remove(StringResources.ReadString(57824));
                                    loColumns.Remove(StringResources.ReadString(58253));
                                    loColumns.Remove(StringResources.ReadString(58270));
                                    loColumns.Remove(StringResources.ReadString(57625));
                                    loColumns.Remove(StringResources.ReadString(57988));
                                    if (loColumns.Contains(StringResources.ReadString(58301))) loColumns[StringResources.ReadString(58301)].ColumnName = StringResources.ReadString(50640);
                                    if (loColumns.Contains(StringResources.ReadString(58320))) loColumns[StringResources.ReadString(58320)].ColumnName = StringResources.ReadString(50678);
                                    if (loColumns.Contains(StringResources.ReadString(55946))) loColumns.Remove(StringResources.ReadString(55946));
                                    if (loColumns.Contains(StringResources.ReadString(50450)) && !loColumns.Contains(StringResources.ReadString(57794))) loColumns[StringResources.ReadString(50450)].ColumnName = StringResources.ReadString(57794);
                                    if (loColumns.Contains(StringResources.ReadString(58339))) loColumns.Remove(StringResources.ReadString(58339));
                                    if (loColumns.Contains(StringResources.ReadString(58025))) loColumns.Remove(StringResources.ReadString(58025));
                                    if (loColumns.Contains(StringResources.ReadString(58354))) loColumns.Remove(StringResources.ReadString(58354));
                                    if (loColumns.Contains(StringResources.ReadString(58383))) loColumns.Remove(StringResources.ReadString(58383));
                                    if (loColumns.Contains(StringResources.ReadString(58406))) loColumns.Remove(StringResources.ReadString(58406));
                                    if (loColumns.Contains(StringResources.ReadString(58439))) loColumns.Remove(StringResources.ReadString(58439));
                                    if (loColumns.Contains(StringResources.ReadString(58464))) loColumns.Remove(StringResources.ReadString(58464));
                                    if (loColumns.Contains(StringResources.ReadString(58489))) loColumns.Remove(StringResources.ReadString(58489));
                                    if (loColumns.Contains(StringResources.ReadString(58518))) loColumns.Remove(StringResources.ReadString(58518));
                                    if (loColumns.Contains(StringResources.ReadString(58541))) loColumns.Remove(StringResources.ReadString(58541));
                                    if (loColumns.Contains(StringResources.ReadString(58046))) loColumns.Remove(StringResources.ReadString(58046));
                                    if (loColumns.Contains(StringResources.ReadString(58075))) loColumns.Remove(StringResources.ReadString(58075));
                                    if (loColumns.Contains(StringResources.ReadString(58112))) loColumns.Remove(StringResources.ReadString(58112));
                                }
                                else if (lcMethodType == StringResources.ReadString(56262))
                                {
                                    // Method type 56262 drops a long unguarded list, so each of
                                    // these columns must exist. The guarded 57725 rename runs
                                    // last, after the removals.
                                    loColumns.Remove(StringResources.ReadString(58184));
                                    loColumns.Remove(StringResources.ReadString(55946));
                                    loColumns.Remove(StringResources.ReadString(58230));
                                    if (loColumns.Contains(StringResources.ReadString(50450)) && !loColumns.Contains(StringResources.ReadString(57794))) loColumns[StringResources.ReadString(50450)].ColumnName = StringResources.ReadString(57794);
                                    loColumns.Remove(StringResources.ReadString(58207));
                                    loColumns.Remove(StringResources.ReadString(57824));
                                    loColumns.Remove(StringResources.ReadString(58253));
                                    loColumns.Remove(StringResources.ReadString(58270));
                                    loColumns.Remove(StringResources.ReadString(57625));
                                    loColumns.Remove(StringResources.ReadString(57988));
                                    loColumns.Remove(StringResources.ReadString(58025));
                                    loColumns.Remove(StringResources.ReadString(58354));
                                    loColumns.Remove(StringResources.ReadString(58383));
                                    loColumns.Remove(StringResources.ReadString(58406));
                                    loColumns.Remove(StringResources.ReadString(58439));
                                    loColumns.Remove(StringResources.ReadString(58464));
                                    loColumns.Remove(StringResources.ReadString(58489));
                                    loColumns.Remove(StringResources.ReadString(58518));
                                    loColumns.Remove(StringResources.ReadString(58541));
                                    loColumns.Remove(StringResources.ReadString(58564));
                                    if (loColumns.Contains(StringResources.ReadString(58046))) loColumns.Remove(StringResources.ReadString(58046));
                                    loColumns.Remove(StringResources.ReadString(58075));
                                    loColumns.Remove(StringResources.ReadString(58112));
                                    if (loColumns.Contains(StringResources.ReadString(57725))) loColumns[StringResources.ReadString(57725)].ColumnName = StringResources.ReadString(57744);
                                }
                                else if (lcMethodType == StringResources.ReadString(56984))
                                {
                                    // For method type 56984, columns 58230 and 55946 are kept when
                                    // the menu has 56126.
                                    loColumns.Remove(StringResources.ReadString(58184));
                                    loColumns.Remove(StringResources.ReadString(58207));
                                    if (loColumns.Contains(StringResources.ReadString(50450)) && !loColumns.Contains(StringResources.ReadString(57794))) loColumns[StringResources.ReadString(50450)].ColumnName = StringResources.ReadString(57794);
                                    if (!lcMenuName.Contains(StringResources.ReadString(56126)))
                                    {
                                        loColumns.Remove(StringResources.ReadString(58230));
                                        loColumns.Remove(StringResources.ReadString(55946));
                                    }
                                    loColumns.Remove(StringResources.ReadString(57824));
                                    loColumns.Remove(StringResources.ReadString(58253));
                                    loColumns.Remove(StringResources.ReadString(58270));
                                    loColumns.Remove(StringResources.ReadString(57625));
                                    loColumns.Remove(StringResources.ReadString(57988));
                                    if (loColumns.Contains(StringResources.ReadString(58339))) loColumns.Remove(StringResources.ReadString(58339));
                                    loColumns.Remove(StringResources.ReadString(58025));
                                    loColumns.Remove(StringResources.ReadString(58354));
                                    loColumns.Remove(StringResources.ReadString(58383));
                                    loColumns.Remove(StringResources.ReadString(58406));
                                    loColumns.Remove(StringResources.ReadString(58439));
                                    loColumns.Remove(StringResources.ReadString(58464));
                                    loColumns.Remove(StringResources.ReadString(58489));
                                    loColumns.Remove(StringResources.ReadString(58518));
                                    loColumns.Remove(StringResources.ReadString(58541));
                                    loColumns.Remove(StringResources.ReadString(58564));
                                    if (loColumns.Contains(StringResources.ReadString(58046))) loColumns.Remove(StringResources.ReadString(58046));
                                    loColumns.Remove(StringResources.ReadString(58075));
                                    loColumns.Remove(StringResources.ReadString(58112));
                                }
                            }
                            else
                            {
                                // Other menus only rename 50722 to 58591. Only the source column
                                // is checked, so a table already holding 58591 would throw
                                // DuplicateNameException here.
                                if (loColumns.Contains(StringResources.ReadString(50722))) loColumns[StringResources.ReadString(50722)].ColumnName = StringResources.ReadString(58591);
                            }
                            // These two renames apply to every menu whenever the columns exist.
                            if (loColumns.Contains(StringResources.ReadString(58301))) loColumns[StringResources.ReadString(58301)].ColumnName = StringResources.ReadString(50640);
                            if (loColumns.Contains(StringResources.ReadString(58320))) loColumns[StringResources.ReadString(58320)].ColumnName = StringResources.ReadString(50678);
                        }

                        // Every occurrence of resource 4910 is removed from the JSON, then 4910
                        // and the row count are appended. For a 3-row table the string ends with
                        // the separator followed by "3". Stripping it keeps it from appearing
                        // inside the data that it delimits in the reply.
                        lcJsonData = string.Concat(DataTableToJSONWithJSONNet(oDataTable, null).Replace(StringResources.ReadString(4910), ""), StringResources.ReadString(4910), oDataTable.Rows.Count);
                        // The JSON has already been taken from the original table, so
                        // CopyTableAsStrings affects only the XML written next.
                        oDataTable = CopyTableAsStrings(oDataTable);
                        // The zip name is resource 58616 plus RandomUpperCode(). The XML file is
                        // written under that name with ending 41765, and fnZipData receives only
                        // the name.
                        lcZipName = string.Concat(StringResources.ReadString(58616), RandomUpperCode());
                        lcXmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(41748), string.Concat(lcZipName, StringResources.ReadString(41765)));
                        oDataTable.TableName = StringResources.ReadString(42602);
                        oDataTable.WriteXml(lcXmlPath);
                        // The table reference is dropped before zipping, since nothing after this
                        // point reads it.
                        oDataTable = null;
                        fnZipData(lcZipName);
                        // Reply layout: resource 883, the zip name, 4910, the JSON (which already
                        // ends with 4910 and the row count), then a closing 4910.
                        lcMsg = string.Concat(new string[] { StringResources.ReadString(883), lcZipName, StringResources.ReadString(4910), lcJsonData, StringResources.ReadString(4910) });
                        oCli = null;
                        Kill(oConn);
                        return lcMsg;
                    }
                    // Reached only when oDataTable is null, returning the status text from the
                    // post-fetch check.
                    return lcMsg;
                }

                // Reached when the OptionHistory reply fails its prefix check. A reply containing
                // 58639 is passed through, while any other is replaced by the generic
                // 57527-plus-menu text. The result is logged and returned with prefix 794.
                oConnDisconnnect();
                lcMsg = lcMsg.Contains(StringResources.ReadString(58639)) ? lcMsg : string.Concat(StringResources.ReadString(57527), lcMenuName);
                WriteMessageLog(lcMsg, false);
                oCli = null;
                Kill(oConn);
                return string.Concat(StringResources.ReadString(794), lcMsg);
            }
            catch (Exception ex)
            {
                // Any exception inside the try is logged with the method name, lcParameters,
                // message and stack trace. The caller receives only the generic 57527-plus-menu
                // text.
                oConnDisconnnect();
                lcMsg = string.Concat(new string[] {
                    StringResources.ReadString(26504), MethodBase.GetCurrentMethod().Name, StringResources.ReadString(4910), Environment.NewLine,
                    StringResources.ReadString(26369), lcParameters, Environment.NewLine,
                    StringResources.ReadString(16496), ex.Message, Environment.NewLine,
                    StringResources.ReadString(26563), ex.StackTrace, Environment.NewLine });
                WriteMessageLog(lcMsg, false);
                oCli = null;
                Kill(oConn);
                return string.Concat(StringResources.ReadString(57527), lcMenuName);
            }
        }
    }
}
