/*
 * Wraps back-office stored procedures in methods of the nested Clientlogin class. Each method
 * packs every argument except the connection into an object array, in signature order, and hands
 * it to Cliole.Ld_Procedure, which binds the values as p1, p2, ... and adds an io_cursor output.
 * Three private helpers shape the reply: Ld_Table keeps the first table, Ld_Text keeps the first
 * cell of that table as text, and Ld_Ran keeps only whether a set came back. Ageingacrossyear
 * alone marks in-out positions and copies the values the procedure wrote back into its ref
 * arguments. On failure a method gives back null, an empty string or false, and the reason is left
 * in loConn.gcErrormessage.
 */
using System;
using System.Data;
using System.IO;

namespace clientlevel
{
    /// <summary>
    /// The back-office queries of the thin client. Each member runs the stored procedure named
    /// after it through the connection its caller gives, with the caller's values in order, and
    /// hands back its rows, the first value of them as text, or whether it ran. The outcome is left
    /// in the connection's gcErrormessage.
    /// </summary>
    public class Thinclientlevel
    {
        // Separates the parts of a reply that joins several results.
        public static string lcCommandtextsplitChar = "|";

        public static string sqtchar = "'";

        /// <summary>
        /// A fixed reply text that begins with "NO", unlike the "OK" and "ER " outcomes Cliole
        /// leaves in gcErrormessage.
        /// </summary>
        public static string unhandledmessage = "NO - The request could not be processed. Please try again later.";

        // The '~'-joined column names of the offer-for-buy update table. The back office defines
        // them; they are not known here.
        public static string FINtableField = string.Empty;

        /// <summary>
        /// Has no fields of its own: every member works only through the Cliole passed to it, so
        /// calls made on different connections share nothing through this class.
        /// </summary>
        public class Clientlogin
        {
            /// <summary>
            /// Sends 24 values. Positions 18, 19 and 23 (lcChequeNoPDC, lcChequeDate, lciso) are
            /// passed both ways, so the procedure can overwrite them, and its new values come back
            /// through the ref arguments.
            /// </summary>
            public DataTable Ageingacrossyear(DateTime ldAccountDate, int lnDepth, int lnStockPosition, int lnCompany, int lnCalculateFundPosition, int ltbltravelling, int lnGroup, int lnSubgroup, Cliole loConn, int lnBranch, int lnSubBranch, int lnAgent, int lnSubAgent, int lnClosingOpen, int lnBills2, int lnBills3, int lnDepartment, int lnforpdc, int lnRowCount, ref string lcChequeNoPDC, ref string lcChequeDate, int lnAgeingOption, string lcClientcode, double lnNotionalValue, ref string lciso)
            {
                // loConn is left out of this array, so from lnBranch on, each value sits two
                // places before its position in the signature. For example, lnBranch is tenth in
                // the signature, lands at index 8 and is bound as p9. Adding or moving a value
                // shifts every index after it, including the in-out positions on the next line.
                object[] laValues = { ldAccountDate, lnDepth, lnStockPosition, lnCompany, lnCalculateFundPosition, ltbltravelling, lnGroup, lnSubgroup, lnBranch, lnSubBranch, lnAgent, lnSubAgent, lnClosingOpen, lnBills2, lnBills3, lnDepartment, lnforpdc, lnRowCount, lcChequeNoPDC, lcChequeDate, lnAgeingOption, lcClientcode, lnNotionalValue, lciso };
                // The three numbers are indexes into laValues, not parameter numbers: index 18 is
                // bound as p19. Ld_Procedure copies the written-back values into laValues only
                // after the fill succeeds, so after a failure the array still holds what was sent.
                DataSet loDataSet = loConn.Ld_Procedure(nameof(Ageingacrossyear), laValues, 18, 19, 23);
                // Convert.ToString turns a null or DBNull value into an empty string, so these ref
                // arguments never end up null. After a failure they get back the values passed in,
                // except that a null becomes empty.
                lcChequeNoPDC = Convert.ToString(laValues[18]);
                lcChequeDate = Convert.ToString(laValues[19]);
                lciso = Convert.ToString(laValues[23]);
                // Null when the call failed, with the reason in loConn.gcErrormessage; otherwise
                // the rows of io_cursor, the only cursor requested.
                return loDataSet == null ? null : loDataSet.Tables[0];
            }

            /// <summary>
            /// Sends 13 values. loConn, tenth in the signature, is dropped, so tcValue11 is bound
            /// as p10 and tnAscdesc as p13.
            /// </summary>
            public DataTable cashplusfonetoutstandingposition(int lnAngleselection, string lcClientcode, string tcValue3, string tcValue4, string tcValue5, string tcValue6, string tcValue7, string tcFromfd, string tcTofd, Cliole loConn, string tcValue11, bool lbIgnorebroughtfowrward, string tcSortorder, int tnAscdesc)
            {
                // nameof makes this method's own name the procedure name, so renaming the method
                // changes which procedure is called.
                return Ld_Table(loConn, nameof(cashplusfonetoutstandingposition), new object[] { lnAngleselection, lcClientcode, tcValue3, tcValue4, tcValue5, tcValue6, tcValue7, tcFromfd, tcTofd, tcValue11, lbIgnorebroughtfowrward, tcSortorder, tnAscdesc });
            }

            /// <summary>
            /// As above, loConn in tenth place is skipped, so tnValue11 binds as p10 and
            /// lcOrderType as p12, making 12 values in all.
            /// </summary>
            public DataTable cashplusfotransaction(int lnAngleSelection, string lcClientcode, string tcValue3, string tcValue4, string tcValue5, string tcValue6, string tcValue7, string CategoryCode, string operatorcode, Cliole loConn, int tnValue11, string tcValue12, string lcOrderType)
            {
                return Ld_Table(loConn, nameof(cashplusfotransaction), new object[] { lnAngleSelection, lcClientcode, tcValue3, tcValue4, tcValue5, tcValue6, tcValue7, CategoryCode, operatorcode, tnValue11, tcValue12, lcOrderType });
            }

            /// <summary>
            /// Returns the whole DataSet rather than its first table, and null on failure. Only
            /// io_cursor is requested, so the set carries that cursor's rows; lcClientcode binds as
            /// p2.
            /// </summary>
            public DataSet Clientmaster(int tnValue1, Cliole loConn, string lcClientcode)
            {
                return loConn.Ld_Procedure(nameof(Clientmaster), new object[] { tnValue1, lcClientcode });
            }

            /// <summary>
            /// Sends 19 values. loConn is eleventh in the signature, so lcfromcliname, twelfth,
            /// binds as p11 and lcmaxdate binds as p19.
            /// </summary>
            public DataTable getBilldata(int lcmfonly, string lcsemode, int lcproductcode, string lcohmode, int lcsessionstart, int lcsessionend, int lcpaymentsflag, int lclmsflag, int lcscrip, string lcclientlistcodes, Cliole loConn, string lcfromcliname, bool lcformatnew, string lccurr1, string lccurr2, string lcvwbills1, string lcvwbills2, int lcprintcount, DateTime lcmindate, DateTime lcmaxdate)
            {
                return Ld_Table(loConn, nameof(getBilldata), new object[] { lcmfonly, lcsemode, lcproductcode, lcohmode, lcsessionstart, lcsessionend, lcpaymentsflag, lclmsflag, lcscrip, lcclientlistcodes, lcfromcliname, lcformatnew, lccurr1, lccurr2, lcvwbills1, lcvwbills2, lcprintcount, lcmindate, lcmaxdate });
            }

            /// <summary>
            /// loConn comes last, so each value keeps its signature position: tnValue1 is p1 and
            /// lcClientCode is p2.
            /// </summary>
            public DataTable getbillsummaryinformation(int tnValue1, string lcClientCode, Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getbillsummaryinformation), new object[] { tnValue1, lcClientCode });
            }

            /// <summary>
            /// The single value is bound as p1, followed by the io_cursor output.
            /// </summary>
            public DataTable getCirculardetails(int tnSqlclientIndex, Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getCirculardetails), new object[] { tnSqlclientIndex });
            }

            /// <summary>
            /// Gives the first column of the first row as text. It returns an empty string both
            /// when the call fails and when no rows come back, and only gcErrormessage tells these
            /// two cases apart.
            /// </summary>
            public string getCirculardownload(Cliole loConn, string tcCircularID, string lcDocPath, string lcSavelocation, string tcClientcode)
            {
                return Ld_Text(loConn, nameof(getCirculardownload), new object[] { tcCircularID, lcDocPath, lcSavelocation, tcClientcode });
            }

            /// <summary>
            /// loConn comes first, so every value moves one place earlier: lcClientprintinformation
            /// is p1 and lmFiguresroundoff is p4.
            /// </summary>
            public DataTable getClientprintinformation(Cliole loConn, string lcClientprintinformation, int lmClientName, int lmInputflag, int lmFiguresroundoff)
            {
                return Ld_Table(loConn, nameof(getClientprintinformation), new object[] { lcClientprintinformation, lmClientName, lmInputflag, lmFiguresroundoff });
            }

            /// <summary>
            /// Both DateTime arguments are passed as they are, with no formatting here; loConn is
            /// last, so the four values keep their order.
            /// </summary>
            public DataTable getClientspanmargin(DateTime ldFromDate, int lnAngleselection, string lcClientCode, DateTime mlFromdatetimeformat, Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getClientspanmargin), new object[] { ldFromDate, lnAngleselection, lcClientCode, mlFromdatetimeformat });
            }

            public DataTable getCompanyListtable(int tnValue1, int tnValue2, string tcValue3, string tcValue4, Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getCompanyListtable), new object[] { tnValue1, tnValue2, tcValue3, tcValue4 });
            }

            /// <summary>
            /// loConn is third in the signature, so tcClientcode, fourth, binds as p3.
            /// </summary>
            public DataTable getDematdelrequeststatus(int tnAngleselection, DateTime tdEnddateformated, Cliole loConn, string tcClientcode)
            {
                return Ld_Table(loConn, nameof(getDematdelrequeststatus), new object[] { tnAngleselection, tdEnddateformated, tcClientcode });
            }

            /// <summary>
            /// loConn is third, so tnValue4 binds as p3 and tcClientcode as p4.
            /// </summary>
            public DataTable getDormantaccountdetails(DateTime doDormant, int tnValue2, Cliole loConn, int tnValue4, string tcClientcode)
            {
                return Ld_Table(loConn, nameof(getDormantaccountdetails), new object[] { doDormant, tnValue2, tnValue4, tcClientcode });
            }

            /// <summary>
            /// Sends 24 values. loConn is sixteenth in the signature, so lcFirmnumber, seventeenth,
            /// binds as p16 and tlValue25 binds as p24.
            /// </summary>
            public DataTable geteachtranprofitloss(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, DateTime startdate, DateTime enddate, int lnIgnoreFirmnumber, int lnFilterdata, int lnDatasessionid, string lcBackend, string lcClientcode, string lcSubString, string lcHavingfilter, Cliole loConn, string lcFirmnumber, int lnSettTo, DateTime vstartdate, bool lbBroughtForward, string tcSortorder, int tnAscdesc, string lcProductFilter, int lnShowPendingTrades, bool tlValue25)
            {
                return Ld_Table(loConn, nameof(geteachtranprofitloss), new object[] { lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode, lcSubString, lcHavingfilter, lcFirmnumber, lnSettTo, vstartdate, lbBroughtForward, tcSortorder, tnAscdesc, lcProductFilter, lnShowPendingTrades, tlValue25 });
            }

            /// <summary>
            /// loConn is thirteenth, so ln binds as p13 and tlValue15 as p14.
            /// </summary>
            public DataTable getFinancialstatement(DateTime dtstartDate, DateTime dtEndDate, int lnSchemecode, int lnCustomertype, int lnMarketCode, string lcStatementType, string lcClientcode, int lnFinlevel, int lnProductfinlevel, int lnExchangeType, string lcExchangeCode, string lcFirmNumber, Cliole loConn, string ln, bool tlValue15)
            {
                return Ld_Table(loConn, nameof(getFinancialstatement), new object[] { dtstartDate, dtEndDate, lnSchemecode, lnCustomertype, lnMarketCode, lcStatementType, lcClientcode, lnFinlevel, lnProductfinlevel, lnExchangeType, lcExchangeCode, lcFirmNumber, ln, tlValue15 });
            }

            /// <summary>
            /// Returns the DataSet itself, which is null on failure. loConn is last, so the six
            /// values keep their signature order.
            /// </summary>
            public DataSet getglobalportfolio(DateTime dtstartDate, DateTime dtEndDate, DateTime dtEndDate2, DateTime dtFinancialStartDate, int lnAngleselection, string lcClientcode, Cliole loConn)
            {
                return loConn.Ld_Procedure(nameof(getglobalportfolio), new object[] { dtstartDate, dtEndDate, dtEndDate2, dtFinancialStartDate, lnAngleselection, lcClientcode });
            }

            /// <summary>
            /// loDate is the only value, bound as p1. The reply is the first cell as text, or an
            /// empty string.
            /// </summary>
            public string getLoginmessage(Cliole loConn, DateTime loDate)
            {
                return Ld_Text(loConn, nameof(getLoginmessage), new object[] { loDate });
            }

            /// <summary>
            /// The empty array means no input parameters are bound, only io_cursor.
            /// </summary>
            public string getPledgeExecutiondt(Cliole loConn)
            {
                return Ld_Text(loConn, nameof(getPledgeExecutiondt), new object[] {  });
            }

            /// <summary>
            /// loConn is fourth, so pbIncludestockwithholding binds as p4 and tnEntireproduct as
            /// p8.
            /// </summary>
            public DataTable getRealfamilybalance(DateTime pdtenddate, int tnAngleselection, string lcIdInPledWith, Cliole loConn, bool pbIncludestockwithholding, int tnIncludemarginaccount, int tnEntireexchange, string tcExchangecode, int tnEntireproduct)
            {
                return Ld_Table(loConn, nameof(getRealfamilybalance), new object[] { pdtenddate, tnAngleselection, lcIdInPledWith, pbIncludestockwithholding, tnIncludemarginaccount, tnEntireexchange, tcExchangecode, tnEntireproduct });
            }

            /// <summary>
            /// loConn is third, so lcClientcode binds as p3.
            /// </summary>
            public DataTable getRealfamilydetails(int tnAngleselection, int lnNotUpdateNetPosition, Cliole loConn, string lcClientcode)
            {
                return Ld_Table(loConn, nameof(getRealfamilydetails), new object[] { tnAngleselection, lnNotUpdateNetPosition, lcClientcode });
            }

            public DataTable getreferral(Cliole loConn, string tcClientcode)
            {
                return Ld_Table(loConn, nameof(getreferral), new object[] { tcClientcode });
            }

            /// <summary>
            /// Takes no inputs; the procedure is called with io_cursor alone.
            /// </summary>
            public DataTable getResearchdetails(Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getResearchdetails), new object[] {  });
            }

            /// <summary>
            /// path is passed to the procedure as text and is bound as p3. Nothing is read from
            /// disk here, unlike PaymentReq_Save.
            /// </summary>
            public string getResearchdetdownload(Cliole loConn, string tcScripcode, string tcResearchId, string path)
            {
                return Ld_Text(loConn, nameof(getResearchdetdownload), new object[] { tcScripcode, tcResearchId, path });
            }

            /// <summary>
            /// loConn is last, so the six values keep their order from vDatasessionid (p1) to
            /// vAsOnDate (p6).
            /// </summary>
            public DataTable getSettlementmaster(int vDatasessionid, int vAngleSelection, string vExchangeCode, string vBookTypeCode, int vSettlement, DateTime vAsOnDate, Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getSettlementmaster), new object[] { vDatasessionid, vAngleSelection, vExchangeCode, vBookTypeCode, vSettlement, vAsOnDate });
            }

            /// <summary>
            /// Takes no inputs, and the reply is reduced to the first cell as text.
            /// </summary>
            public string getTipoftheday(Cliole loConn)
            {
                return Ld_Text(loConn, nameof(getTipoftheday), new object[] {  });
            }

            public DataTable getTradingcalldetails(Cliole loConn)
            {
                return Ld_Table(loConn, nameof(getTradingcalldetails), new object[] {  });
            }

            /// <summary>
            /// Same shape as getResearchdetdownload: three text values, then the first cell of the
            /// reply.
            /// </summary>
            public string getTradingcalldetdownload(Cliole loConn, string tcScripcode, string tcResearchId, string path)
            {
                return Ld_Text(loConn, nameof(getTradingcalldetdownload), new object[] { tcScripcode, tcResearchId, path });
            }

            /// <summary>
            /// Sends 30 values. loConn is twenty-fourth in the signature, so lcProductFilter,
            /// twenty-fifth, binds as p24 and tlValue31 binds as p30.
            /// </summary>
            public DataTable globalnetoutstandingposition(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, DateTime startdate, DateTime enddate, int lnIgnoreFirmnumber, int lnFilterdata, int lnDatasessionid, string lcBackend, string lcClientcode1, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcClientcode, int lnSettFrom, int lnSettTo, DateTime vstartdate, string lcFirmnumber, Cliole loConn, string lcProductFilter, string lcScripFilter, string tcSortorder, int tnAscdesc, int tnStrikeprice, string tcOptiontype, bool tlValue31)
            {
                return Ld_Table(loConn, nameof(globalnetoutstandingposition), new object[] { lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, tlValue31 });
            }

            /// <summary>
            /// Sends the same values in the same order as globalnetoutstandingposition; only the
            /// procedure name differs.
            /// </summary>
            public DataTable globalnetoutstandingposition_incl(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, DateTime startdate, DateTime enddate, int lnIgnoreFirmnumber, int lnFilterdata, int lnDatasessionid, string lcBackend, string lcClientcode1, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcClientcode, int lnSettFrom, int lnSettTo, DateTime vstartdate, string lcFirmnumber, Cliole loConn, string lcProductFilter, string lcScripFilter, string tcSortorder, int tnAscdesc, int tnStrikeprice, string tcOptiontype, bool tlValue31)
            {
                return Ld_Table(loConn, nameof(globalnetoutstandingposition_incl), new object[] { lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, tlValue31 });
            }

            /// <summary>
            /// loConn is eighth, so lnPaymentMode binds as p8 and lcClientcode as p9.
            /// </summary>
            public DataTable Nbfcctrl(int lnLocationCode, int lnFileNo, string lcFileType, DateTime ldDateFrom, int lnEntryToShow, DateTime ldTodaysDate, DateTime ldPaymentDate, Cliole loConn, int lnPaymentMode, string lcClientcode)
            {
                return Ld_Table(loConn, nameof(Nbfcctrl), new object[] { lnLocationCode, lnFileNo, lcFileType, ldDateFrom, lnEntryToShow, ldTodaysDate, ldPaymentDate, lnPaymentMode, lcClientcode });
            }

            /// <summary>
            /// loConn is seventh, so tnValue8 binds as p7 and tnAscdesc as p11, making 11 values in
            /// all.
            /// </summary>
            public DataTable NetFinaldelivery(int tniLoop, string lcFirmnumber, DateTime ldPoaDateValue, int tnuserId, string lcClientcode, string tcValue6, Cliole loConn, int tnValue8, string tcValue9, int tnOnlymismatch, string tcSortorder, int tnAscdesc)
            {
                return Ld_Table(loConn, nameof(NetFinaldelivery), new object[] { tniLoop, lcFirmnumber, ldPoaDateValue, tnuserId, lcClientcode, tcValue6, tnValue8, tcValue9, tnOnlymismatch, tcSortorder, tnAscdesc });
            }

            /// <summary>
            /// loConn is third, so lcClientCode binds as p3.
            /// </summary>
            public DataTable Offerforbuymarketinstruction(DateTime lcPoaDateTime, string lcScripCode, Cliole loConn, string lcClientCode)
            {
                return Ld_Table(loConn, nameof(Offerforbuymarketinstruction), new object[] { lcPoaDateTime, lcScripCode, lcClientCode });
            }

            public DataTable Paymentdetails(string tcClientcode, string tcUserAction, Cliole loConn)
            {
                return Ld_Table(loConn, nameof(Paymentdetails), new object[] { tcClientcode, tcUserAction });
            }

            /// <summary>
            /// p1 receives the text of the file at path, not the path itself. loConn is fifth, so
            /// tcValue6 binds as p5. Returns true whenever the procedure ran.
            /// </summary>
            public bool PaymentReq_Save(string path, string Add_XmlPath, int tnValue3, string lcBranchId, Cliole loConn, string tcValue6)
            {
                // The file is read before the procedure runs and outside Ld_Procedure's try. A
                // missing or unreadable file therefore throws to the caller instead of returning
                // false, and gcErrormessage keeps its earlier value.
                return Ld_Ran(loConn, nameof(PaymentReq_Save), new object[] { File.ReadAllText(path), Add_XmlPath, tnValue3, lcBranchId, tcValue6 });
            }

            /// <summary>
            /// loConn is fourth, so lcClientcode binds as p4.
            /// </summary>
            public DataTable Paymentrequest(DateTime dtLogindt, DateTime lcWantNextTradedDate, DateTime lcWantNextTradedDate12, Cliole loConn, string lcClientcode)
            {
                return Ld_Table(loConn, nameof(Paymentrequest), new object[] { dtLogindt, lcWantNextTradedDate, lcWantNextTradedDate12, lcClientcode });
            }

            /// <summary>
            /// loConn is fourth, so LdMktDate binds as p4 and tnAngleselection as p7.
            /// </summary>
            public DataTable PoatoMarginPledge(DateTime ldatePoadate, string tcClientcode, string tcClientfilter, Cliole loConn, DateTime LdMktDate, string tcPledgeedpcode, string tcPledgeedpid, int tnAngleselection)
            {
                return Ld_Table(loConn, nameof(PoatoMarginPledge), new object[] { ldatePoadate, tcClientcode, tcClientfilter, LdMktDate, tcPledgeedpcode, tcPledgeedpid, tnAngleselection });
            }

            /// <summary>
            /// Sends 25 values. loConn is sixteenth, so lcFirmnumber binds as p16 and
            /// lcProductFilter as p25. The values differ from geteachtranprofitloss after
            /// lbBroughtForward.
            /// </summary>
            public DataTable Realgeteachtranprofitloss(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, DateTime startdate, DateTime enddate, int lnIgnoreFirmnumber, int lnFilterdata, int lnDatasessionid, string lcBackend, string lcClientcode, string lcSubString, string lcHavingfilter, Cliole loConn, string lcFirmnumber, int lnSettTo, DateTime vstartdate, bool lbBroughtForward, string lcScripFilter, int tnStrikeprice, string tcOptiontype, string tcSortorder, int tnAscdesc, string lcProductFilter)
            {
                return Ld_Table(loConn, nameof(Realgeteachtranprofitloss), new object[] { lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode, lcSubString, lcHavingfilter, lcFirmnumber, lnSettTo, vstartdate, lbBroughtForward, lcScripFilter, tnStrikeprice, tcOptiontype, tcSortorder, tnAscdesc, lcProductFilter });
            }

            /// <summary>
            /// Same values and order as globalnetoutstandingposition; only the procedure name
            /// differs.
            /// </summary>
            public DataTable Realglobalnetoutstandingposition(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, DateTime startdate, DateTime enddate, int lnIgnoreFirmnumber, int lnFilterdata, int lnDatasessionid, string lcBackend, string lcClientcode1, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcClientcode, int lnSettFrom, int lnSettTo, DateTime vstartdate, string lcFirmnumber, Cliole loConn, string lcProductFilter, string lcScripFilter, string tcSortorder, int tnAscdesc, int tnStrikeprice, string tcOptiontype, bool tlValue31)
            {
                return Ld_Table(loConn, nameof(Realglobalnetoutstandingposition), new object[] { lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, tlValue31 });
            }

            /// <summary>
            /// Same values and order as globalnetoutstandingposition; only the procedure name
            /// differs.
            /// </summary>
            public DataTable Realglobalnetoutstandingposition_incl(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, DateTime startdate, DateTime enddate, int lnIgnoreFirmnumber, int lnFilterdata, int lnDatasessionid, string lcBackend, string lcClientcode1, string lcSubString, int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcClientcode, int lnSettFrom, int lnSettTo, DateTime vstartdate, string lcFirmnumber, Cliole loConn, string lcProductFilter, string lcScripFilter, string tcSortorder, int tnAscdesc, int tnStrikeprice, string tcOptiontype, bool tlValue31)
            {
                return Ld_Table(loConn, nameof(Realglobalnetoutstandingposition_incl), new object[] { lnEntireExch, lcExchangecode, lnEntireBookType, lcBookTypeCode, lnStartSettlement, lnEndSettlement, startdate, enddate, lnIgnoreFirmnumber, lnFilterdata, lnDatasessionid, lcBackend, lcClientcode1, lcSubString, lnIgnoreExchange, lcHavingfilter, lcTransactionType, lbIgnorebroughtfowrward, lcClientcode, lnSettFrom, lnSettTo, vstartdate, lcFirmnumber, lcProductFilter, lcScripFilter, tcSortorder, tnAscdesc, tnStrikeprice, tcOptiontype, tlValue31 });
            }

            /// <summary>
            /// As with PaymentReq_Save, the file's text is read here, outside any try, and sent as
            /// p1. lcPoaDateTime follows as p2.
            /// </summary>
            public bool setOfferforbuyupdate(string FilePath, Cliole loConn, DateTime lcPoaDateTime)
            {
                return Ld_Ran(loConn, nameof(setOfferforbuyupdate), new object[] { File.ReadAllText(FilePath), lcPoaDateTime });
            }

            /// <summary>
            /// Sends 18 values, with the dates passed as strings. loConn is fourteenth, so
            /// tcTodateDate binds as p14 and tcCltdpidTo as p18.
            /// </summary>
            public DataTable Shortagedeliveries(int tnfindaysfrom, int tnUserId, string tcDpid, string tcCltdpid, string tcFromDate, int tnCount, string tcToDate, string tcSearch, string tcSortOrder, int tnCountShort, string tcOrderByColumn, string tngroupclient, string tcPrint, Cliole loConn, string tcTodateDate, string lcClientCode, string tcScripfilter, string tcCltdpidFrom, string tcCltdpidTo)
            {
                return Ld_Table(loConn, nameof(Shortagedeliveries), new object[] { tnfindaysfrom, tnUserId, tcDpid, tcCltdpid, tcFromDate, tnCount, tcToDate, tcSearch, tcSortOrder, tnCountShort, tcOrderByColumn, tngroupclient, tcPrint, tcTodateDate, lcClientCode, tcScripfilter, tcCltdpidFrom, tcCltdpidTo });
            }

            /// <summary>
            /// Returns the DataSet, which is null on failure. loConn is third, so lnApproveRecoll
            /// binds as p3 and tcReferencenumber as p5.
            /// </summary>
            public DataSet Stockrelease(DateTime tdTransactiondateformated, string tcClientcode, Cliole loConn, int lnApproveRecoll, int tnValue5, string tcReferencenumber)
            {
                return loConn.Ld_Procedure(nameof(Stockrelease), new object[] { tdTransactiondateformated, tcClientcode, lnApproveRecoll, tnValue5, tcReferencenumber });
            }

            /// <summary>
            /// loConn is fifth, so lcExchangeOperation binds as p5 and the second date pair as p6
            /// and p7.
            /// </summary>
            public DataTable Sttcalculation(int lnTotalexchange, string lcClientcode, DateTime tdStart, DateTime tdEnd, Cliole loConn, string lcExchangeOperation, DateTime StartDate, DateTime EndDate)
            {
                return Ld_Table(loConn, nameof(Sttcalculation), new object[] { lnTotalexchange, lcClientcode, tdStart, tdEnd, lcExchangeOperation, StartDate, EndDate });
            }

            /// <summary>
            /// loConn comes first, so tlValue7 binds as p6. The procedure's answer is the first
            /// cell as text, or an empty string.
            /// </summary>
            public string UpdatePoatoMarginPledge(Cliole loConn, string tcPledgeeDpcode, string tcPledgeeDpid, string lcMarginPledgeDetails, string tcMachineIP, string tcEntryDoneAt, bool tlValue7)
            {
                return Ld_Text(loConn, nameof(UpdatePoatoMarginPledge), new object[] { tcPledgeeDpcode, tcPledgeeDpid, lcMarginPledgeDetails, tcMachineIP, tcEntryDoneAt, tlValue7 });
            }

            /// <summary>
            /// loConn comes first, so tcClientcode binds as p5.
            /// </summary>
            public string Updatereferraldetails(Cliole loConn, string tcReferralname, string tcMobilenumber, string tcInterestedin, int tnChooseyourrewards, string tcClientcode)
            {
                return Ld_Text(loConn, nameof(Updatereferraldetails), new object[] { tcReferralname, tcMobilenumber, tcInterestedin, tnChooseyourrewards, tcClientcode });
            }

            /// <summary>
            /// The shared path for every single-cursor call that needs no in-out values, so
            /// taValues is only read.
            /// </summary>
            private static DataTable Ld_Table(Cliole loConn, string tcProcedure, object[] taValues)
            {
                // loConn must not be null: this call is made on it outside any try, so a null
                // connection throws here rather than returning null.
                DataSet loDataSet = loConn.Ld_Procedure(tcProcedure, taValues);
                // Tables[0] holds the rows of io_cursor, the only cursor requested.
                return loDataSet == null ? null : loDataSet.Tables[0];
            }

            private static string Ld_Text(Cliole loConn, string tcProcedure, object[] taValues)
            {
                DataTable loTable = Ld_Table(loConn, tcProcedure, taValues);
                // Takes the first column of the first row. Convert.ToString turns a DBNull cell
                // into an empty string, and a failed call or an empty table also gives an empty
                // string.
                return loTable != null && loTable.Rows.Count > 0 ? Convert.ToString(loTable.Rows[0][0]) : string.Empty;
            }

            /// <summary>
            /// True whenever Ld_Procedure returned a set, even one with no rows. False only when it
            /// caught an error, with the reason in gcErrormessage; the rows themselves are not
            /// returned.
            /// </summary>
            private static bool Ld_Ran(Cliole loConn, string tcProcedure, object[] taValues)
            {
                return loConn.Ld_Procedure(tcProcedure, taValues) != null;
            }
        }
    }
}
