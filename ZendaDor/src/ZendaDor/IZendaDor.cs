/*
 * Declares the WCF request-reply contract that a host exposes as service IZendaDor. Every member
 * is an [OperationContract] that returns one string, so callers get results and errors back as
 * text and must parse it themselves. Inputs are mostly strings, including dates, flags and many
 * numeric-looking values, with a few int, long, Int16, double and bool parameters. Most operations
 * repeat a block of firm number, financial year, branch id and a data string, which the caller
 * sends again on every call. Parameter and operation names become element and action names in the
 * SOAP messages, so renaming either changes the wire contract.
 */
using System;
using System.ServiceModel;

namespace ZendaDor
{
    /// <summary>
    /// The [ServiceContract] attribute sets no Name or Namespace, so WCF takes the contract name
    /// from this interface's name and uses its default namespace; renaming the interface changes
    /// what clients bind to.
    /// </summary>
    [WCFFaultBehavior]
    [ServiceContract]
    public interface IZendaDor
    {
        /// <summary>
        /// One of the few operations that takes no parameters, so its result cannot vary with firm,
        /// branch, year or user; it can be called before the client has any of those values.
        /// </summary>
        [OperationContract]
        string GetInitSettings();

        /// <summary>
        /// Firm number, financial year, branch id and data string arrive here as four plain
        /// strings. The same four-string block recurs through most later operations, though not
        /// always in this order, so callers must match positions per operation.
        /// </summary>
        [OperationContract]
        string Initconnection(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// User id, password, a login OTP and p_sql all travel as plain strings in one request, so
        /// any format or length checks happen in the implementation, not in the contract.
        /// </summary>
        [OperationContract]
        string SingleLoginAccess(string lcFirmNumber, string lcUserId, string lcPassword, string lcConnectTo,string p_sql, string tcLoginOTP);

        /// <summary>
        /// Firm number is passed twice, as Int16 lnFirmNumber and string lcFirmNumber; the Int16
        /// form can hold at most 32767, so a firm number of 40000 fits the string but not
        /// lnFirmNumber. lnDpid is Int64, the widest numeric input in this contract.
        /// </summary>
        [OperationContract]
        string CheckAccess(string lcSoftware, String lcUserId, String lcPassword, String lcConnectTo, Int16 lnFirmNumber, Int64 lnDpid, String lcFirmNumber, string p_SQL, bool isFingerPrint);

        /// <summary>
        /// Takes exactly the same parameter list as UnlockAccount below, so a client can build one
        /// request shape for both calls.
        /// </summary>
        [OperationContract]
        string ForgetPassword(string lcFirmNumber, string lcClientCode, string lcEmailId, string lcPanId, string lcDateOfBirth, string lcUserMobile, string lcSendPwdVia, string lcSoftware, string lcConnectTo);

        /// <summary>
        /// Both the current and new password are plain strings; nothing in the signature enforces
        /// rules on the new one.
        /// </summary>
        [OperationContract]
        string ChangePassword(string lcFirmNumber, string lcClientCode, string lcCurPassword, string lcNewPassword, string lcSoftware, string lcConnectTo);

        /// <summary>
        /// Same parameter list and order as ForgetPassword; only the operation name tells the two
        /// requests apart on the wire.
        /// </summary>
        [OperationContract]
        string UnlockAccount(string lcFirmNumber, string lcClientCode, string lcEmailId, string lcPanId, string lcDateOfBirth, string lcUserMobile, string lcSendPwdVia, string lcSoftware, string lcConnectTo);

        /// <summary>
        /// nAspuniqueid and NACCESSEDFROM are typed String despite their prefixes, so callers send
        /// them as text and any numeric parsing is left to the implementation.
        /// </summary>
        [OperationContract]
        string OptionHistory(string lcFirmnumber, String cOperator, String cMenuLevelname, String cMenuname, String nAspuniqueid, String NACCESSEDFROM, String cLogincomputer, string lcDataString, string lcFinancialYear, string lcBranchId);

        /// <summary>
        /// getFinancialStmt further down declares the identical parameter list; tnEntireProduct is
        /// a string here even though its prefix is tn.
        /// </summary>
        [OperationContract]
        string getFinancialstatement(string tdStartdate, string tdEnddate, string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcExchangeCode, string lcIncludeMargin, string lcSegment, string tnEntireProduct, string tcProductfilter);

        /// <summary>
        /// Takes a single string and nothing else, so firm, branch and year are not passed
        /// separately.
        /// </summary>
        [OperationContract]
        string LD_LoginCheck(string p_SQL);

        /// <summary>
        /// The first optional parameter in the contract. C# default values apply only to callers
        /// that compile against this interface directly; they are not carried in WCF metadata, so
        /// proxy-generated clients send every parameter explicitly.
        /// </summary>
        [OperationContract]
        string LD_DataTable(string p_SQL, string tcOption = "");

        /// <summary>
        /// Takes only the common four-string block, with no client code.
        /// </summary>
        [OperationContract]
        string getProductdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// Shares its parameter list with getNotionalProfitLoss, plus the trailing tcSortorder and
        /// tnAscdesc defaults of "" and 0. Settlement bounds and the various flags are int, while
        /// dates stay strings.
        /// </summary>
        [OperationContract]
        string Netoutstandingposition(int lnEntireExch,string lcExchangecode,int lnEntireBookType,string lcBookTypeCode,int lnStartSettlement,int lnEndSettlement,string ldStartdate,string ldEnddate,int lnIgnoreFirmnumber,int lnAngleselection,int lnDatasessionid,string lcBackend,string lcDbfalias,string lcClientcode,string lcSubString,int lnIgnoreExchange,string lcHavingfilter,string lcTransactionType,bool lbIgnorebroughtfowrward,string lcFirmnumber,string lcFinancialYear,string lcBranchId,string lcDataString, string lcMenuName, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// Includespan and UseFoQuery are real bools, unlike the string or int flags used
        /// elsewhere; p_ConnectionString and credentials travel as plain strings.
        /// </summary>
        [OperationContract]
        string MoClientSnapShot(String p_UserId, String p_UserPass, String p_ConnectionString, string p_DataString, String p_TransactionDate, String ClientCode, String p_BranchCode, String ComputerName, Boolean Includespan, Boolean UseFoQuery, String p_Called, String p_Type, String p_sql);

        /// <summary>
        /// getUltimateDelvStatus takes the same first seven parameters without the three optional
        /// ones; tnOnlymismatch, tcSortorder and tnAscdesc default to 0, "" and 0.
        /// </summary>
        [OperationContract]
        string NetFinalDelivery(string lcClientcode, string ldPoaDate,string lcFirmnumber,string lcFinancialYear,string lcBranchId,string lcDataString, string lcMenuName, int tnOnlymismatch = 0, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// tcScripfilter is the only input beyond the client code and the usual firm, year, branch,
        /// data string and menu name.
        /// </summary>
        [OperationContract]
        string Shortagedeliveries(string lcClientCode, string tcScripfilter, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName);

        /// <summary>
        /// getGlobalOutstanding declares exactly the same parameters and defaults. Compared with
        /// Netoutstandingposition, lnAngleselection is replaced by string lcMethodType, and charge,
        /// JSON output, product, scrip, strike price and option type inputs are added.
        /// </summary>
        [OperationContract]
        string GlobalNetOutstandingPosition(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, string ldStartdate,
       string ldEnddate, int lnIgnoreFirmnumber, string lcMethodType, int lnDatasessionid, string lcBackend,
       string lcDbfalias, string lcClientcode, string lcSubString, int lnIgnoreExchange, string lcHavingfilter,
       string lcTransactionType, bool lbIgnorebroughtfowrward, string lcChargeSelection, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcJasonOutput, string lcProductFilter, string lcScripFilter, int tnStrikeprice, string tcOptiontype, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// Dates are passed as three separate strings (login, start, end) with no format fixed by
        /// the signature.
        /// </summary>
        [OperationContract]
        string getClientBankDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartdate, string lcEnddate, string lcDataString);

        /// <summary>
        /// Amount is a double, so a value such as 0.1 travels as the nearest binary fraction rather
        /// than an exact decimal; getOrderId takes its amount as a long instead.
        /// </summary>
        [OperationContract]
        string SetReceiptEntry(string ClientCode, string Exchange, string BankTranId, string Bankcode, string AccountNo, string AccountType, double Amount, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string AtomBankTranId, string AtomMerchId);

        /// <summary>
        /// Branch id comes before financial year here, the reverse of Initconnection, so positional
        /// callers must follow this order.
        /// </summary>
        [OperationContract]
        string getDigitalContractsLookup(string lcFirmNumber, string lcClientCode, string lcStartDate, string lcEndDate, string lcMenuName, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// Same parameter list as viewDigitalContracts; lcSelctedList carries the chosen entries as
        /// one string, with its format set by the implementation.
        /// </summary>
        [OperationContract]
        string sendDigitalContracts(string lcFirmNumber, string lcClientCode, string lcContractDate, string lcTerminalCode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcSelctedList, string lcMenuName);

        /// <summary>
        /// Identical signature to sendDigitalContracts, so only the operation name distinguishes
        /// viewing from sending.
        /// </summary>
        [OperationContract]
        string viewDigitalContracts(string lcFirmNumber, string lcClientCode, string lcContractDate, string lcTerminalCode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcSelctedList, string lcMenuName);

        /// <summary>
        /// Firm number is an int here, and a login name and password are passed directly rather
        /// than through the four-string block.
        /// </summary>
        [OperationContract]
        string GetHoldingDate(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cClientCode, string dLogindate);

        /// <summary>
        /// lbGeneratePdf is a bool choosing output, and lcClosingDate defaults to "" for callers
        /// compiled against this interface.
        /// </summary>
        [OperationContract]
        string GetClientHoldingReport(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cHoldingdate, bool p_bShowValue, string p_cClientCode, string p_cFinancialyear, bool lbGeneratePdf, string lcMenuName, string lcClosingDate = "");


        /// <summary>
        /// GetCDSLFinancialStatement declares the identical parameter list, so the two requests
        /// differ only by operation name.
        /// </summary>
        [OperationContract]
        string GetClientTransactionReport(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cTransactionDateFrom, string p_cTransactionDateTo, string p_cClientCode, string p_cFinancialyear, bool lbGeneratePdf, string lcMenuName);

        /// <summary>
        /// Same parameters as GetClientTransactionReport, including lbGeneratePdf and lcMenuName.
        /// </summary>
        [OperationContract]
        string GetCDSLFinancialStatement(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cTransactionDateFrom, string p_cTransactionDateTo, string p_cClientCode, string p_cFinancialyear, bool lbGeneratePdf, string lcMenuName);

        /// <summary>
        /// p_SortOrder is a long here but an int in ClientWiseTransaction and ClientWiseLedger; the
        /// trailing four strings default to "".
        /// </summary>
        [OperationContract]
        string ClientWiseHolding(
        string p_UserName, string p_Password, string p_DataString, string p_HoldingDate, string p_ClosingDate,
        bool p_IsClosingDate, bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode,
        string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode,
        string p_ToClientCode, int p_FirmNumber, long p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_Ledgerbal,
        bool p_NoHolding, string p_ReportOption, string lcMenuName = "", string ld_FirmNumber = "", string ldFinancialyear = "", string lcNSDLdpid = "");

        /// <summary>
        /// Extends ClientWiseLedger's parameters with p_IsLedgerBalance, p_UnBilledClient,
        /// p_OmitTransaction and p_ReportOption, in that order.
        /// </summary>
        [OperationContract]
        string ClientWiseTransaction(string p_UserName, string p_Password, string p_DataString, string p_FromTransactionDate, string p_ToTransactionDate,
          bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode,
          string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode,
          string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom, bool p_IsLedgerBalance,
          bool p_UnBilledClient, bool p_OmitTransaction, string p_ReportOption);

        /// <summary>
        /// Its parameter list is the leading part of ClientWiseTransaction's, ending at
        /// p_FiredFrom.
        /// </summary>
        [OperationContract]
        string ClientWiseLedger(string p_UserName, string p_Password, string p_DataString, string p_FromTransactionDate, string p_ToTransactionDate,
         bool p_EntireClient, string p_BranchCode, string p_FromFamilyCode, string p_ToFamilyCode,
         string p_GroupCode, string p_UDSClientId, string p_FromClientName, string p_ToClientName, string p_FromClientCode,
         string p_ToClientCode, int p_FirmNumber, int p_SortOrder, string p_FinYear, string p_FiredFrom);

        /// <summary>
        /// lcRecordString carries the payment data as a single string whose layout the
        /// implementation defines.
        /// </summary>
        [OperationContract]
        string setPayementDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcRecordString, string lcMenuName);

        /// <summary>
        /// Takes client code and menu name before the data string, with year and branch last.
        /// </summary>
        [OperationContract]
        string getCompanyListable(string lcFirmNumber, string lcClientCode, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId);

        /// <summary>
        /// Read side of a pair with setOfferForBuyMktInst; this one takes a scrip code, the setter
        /// does not.
        /// </summary>
        [OperationContract]
        string getOfferForBuyMktInst(string lcFirmNumber, string lcClientCode, string lcScripCode, string lcPoaDate, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId);

        /// <summary>
        /// Carries the submitted data in lcData; it has no scrip code parameter, so any scrip
        /// selection must be inside that string.
        /// </summary>
        [OperationContract]
        string setOfferForBuyMktInst(string lcFirmNumber, string lcClientCode, string lcPoaDate, string lcMenuName, string lcDataString, string lcFinancialYear, string lcBranchId, string lcData);

        /// <summary>
        /// lnShowPendingTrades is an int flag, and the sort defaults match the other report
        /// operations ("" and 0).
        /// </summary>
        [OperationContract]
        string getShortTermLongTerm(string lcFirmNumber, string ldStartdate, string ldEnddate, string lcIncludeCharges, int lnAngleselection, string lcClientcode, string lcBranchId, string lcFinancialYear,
        string lcDataString, string lcMenuName, int lnShowPendingTrades, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// sendForm10DB takes the same parameters with lcFileName inserted before lcMenuName.
        /// </summary>
        [OperationContract]
        string getForm10DBDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartdate, string lcEnddate,
        string lcExchangeOperation, string lcDataString, string lcMenuName, string lcFoStartdate, string lcFoEnddate);

        /// <summary>
        /// Same as getForm10DBDetails except for lcFileName, which comes just before lcMenuName.
        /// </summary>
        [OperationContract]
        string sendForm10DB(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartDate, string lcEndDate,
        string lcExchangeOperation, string lcDataString, string lcFileName, string lcMenuName, string lcFoStartdate, string lcFoEnddate);

        /// <summary>
        /// getSpanMarginBreakUp has the identical signature. It takes no firm number, financial
        /// year or data string, only branch id and p_sql.
        /// </summary>
        [OperationContract]
        string getClientSpanMargin(string lcFromDate, int lnAngleselection, string lcClientCode, string lcMenuName, string lcBranchId, string p_sql);

        /// <summary>
        /// getPortPercentage declares the identical parameters and sort defaults.
        /// </summary>
        [OperationContract]
        string getglobalportfolio(string lcFirmNumber, string ldStartdate, string ldEnddate, string ldFinancialStartDate, int lnAngleselection,
        string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// Takes a single transaction date rather than a start and end range.
        /// </summary>
        [OperationContract]
        string getAgeingAcrossYear(string lcFirmNumber, string lcTransactionDate, string lcClientcode, string lcBranchId, string lcFinancialYear,
        string lcDataString);

        /// <summary>
        /// Same shape as getAgeingAcrossYear, with lcTodaysDate in place of the transaction date.
        /// </summary>
        [OperationContract]
        string getNBFCFuncding(string lcFirmNumber, string lcTodaysDate, string lcClientcode, string lcBranchId, string lcFinancialYear,
        string lcDataString);

        /// <summary>
        /// getCashDervTrades declares the identical parameter list, with lnAngleSelection as an
        /// int.
        /// </summary>
        [OperationContract]
        string displaytrades(string lcFirmNumber, int lnAngleSelection, string lcTransactionDate, string lcClientcode, string lcOrderType,
        string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName);

        /// <summary>
        /// Unlike getShortTermLongTerm it takes a login date and no sort parameters;
        /// lnShowPendingTrades is again an int flag.
        /// </summary>
        [OperationContract]
        string getShortLongDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate,
        string lcStartdate, string lcEnddate, string lcIncludeCharges, string lcDataString, string lcMenuName, int lnShowPendingTrades);

        /// <summary>
        /// Identical parameters and defaults to GlobalNetOutstandingPosition; changes to one
        /// signature are not reflected in the other.
        /// </summary>
        [OperationContract]
        string getGlobalOutstanding(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, string ldStartdate,
       string ldEnddate, int lnIgnoreFirmnumber, string lcMethodType, int lnDatasessionid, string lcBackend,
       string lcDbfalias, string lcClientcode, string lcSubString, int lnIgnoreExchange, string lcHavingfilter,
       string lcTransactionType, bool lbIgnorebroughtfowrward, string lcChargeSelection, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcJasonOutput, string lcProductFilter, string lcScripFilter, int tnStrikeprice, string tcOptiontype, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// Same parameter list as getFinancialstatement; the two operations are distinct actions on
        /// the wire.
        /// </summary>
        [OperationContract]
        string getFinancialStmt(string tdStartdate, string tdEnddate, string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName, string lcExchangeCode, string lcIncludeMargin, string lcSegment, string tnEntireProduct, string tcProductfilter);

        /// <summary>
        /// Matches the first seven parameters of NetFinalDelivery but has no optional mismatch or
        /// sort inputs.
        /// </summary>
        [OperationContract]
        string getUltimateDelvStatus(string lcClientcode, string ldPoaDate, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcMenuName);

        /// <summary>
        /// Netoutstandingposition's parameter list without the two trailing sort parameters.
        /// </summary>
        [OperationContract]
        string getNotionalProfitLoss(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode, int lnStartSettlement, int lnEndSettlement, string ldStartdate,
        string ldEnddate, int lnIgnoreFirmnumber, int lnAngleselection, int lnDatasessionid, string lcBackend, string lcDbfalias, string lcClientcode, string lcSubString,
        int lnIgnoreExchange, string lcHavingfilter, string lcTransactionType, bool lbIgnorebroughtfowrward, string lcFirmnumber, string lcFinancialYear, string lcBranchId,
        string lcDataString, string lcMenuName);

        /// <summary>
        /// Identical to getglobalportfolio's parameters and defaults.
        /// </summary>
        [OperationContract]
        string getPortPercentage(string lcFirmNumber, string ldStartdate, string ldEnddate, string ldFinancialStartDate, int lnAngleselection,
        string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName, string tcSortorder = "", int tnAscdesc = 0);

        /// <summary>
        /// Identical signature to displaytrades.
        /// </summary>
        [OperationContract]
        string getCashDervTrades(string lcFirmNumber, int lnAngleSelection, string lcTransactionDate, string lcClientcode, string lcOrderType,
        string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName);

        /// <summary>
        /// Same six parameters as getClientSpanMargin.
        /// </summary>
        [OperationContract]
        string getSpanMarginBreakUp(string lcFromDate, int lnAngleselection, string lcClientCode, string lcMenuName, string lcBranchId, string p_sql);

        /// <summary>
        /// Only the client code is added to the common four-string block.
        /// </summary>
        [OperationContract]
        string getClientMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcDataString);

        /// <summary>
        /// Looks up by up to three identifiers passed together: client code and two BO ids.
        /// </summary>
        [OperationContract]
        string getcKycDetails(string lcClientcode,string lcCdslBoId,string lcNsdlBoId);

        /// <summary>
        /// Same three identifiers as getcKycDetails plus lcRecordString holding the update as one
        /// string.
        /// </summary>
        [OperationContract]
        string updatecKycDetails(string lcClientcode, string lcCdslBoId, string lcNsdlBoId, string lcRecordString);

        /// <summary>
        /// Client code comes first here, ahead of the firm number, unlike getClientBankDetails.
        /// </summary>
        [OperationContract]
        string getPayClientBankDetails(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string Dummy);

        /// <summary>
        /// Takes no existing token; getChatDetails, SendChatMessage and ChatCloseStatus each take
        /// the token as a long, so tokens span the 64-bit range.
        /// </summary>
        [OperationContract]
        string generateChatToken(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// nTokenNumber is a long; ReportType is a free string chosen by the caller.
        /// </summary>
        [OperationContract]
        string getChatDetails(string tcClientcode, long nTokenNumber, string ReportType, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// The firm number sits before the long token, while year, branch and data string come
        /// last; nimeinumber is a string, so no numeric range applies to it.
        /// </summary>
        [OperationContract]
        string SendChatMessage(string tcClientcode, string lcFirmnumber, long ntokennumber, string cmobile, string nimeinumber, string csendermessage,
        string AttachmentUrl, string lcBase64, string CalledBy, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// File content travels as base64 text, which is about four characters for every three
        /// bytes: a 300,000-byte file becomes 400,000 characters, and the host binding's message
        /// size limit applies to that encoded size.
        /// </summary>
        [OperationContract]
        string UploadData(string lcBase64, string lcFileName);

        /// <summary>
        /// Same base64-plus-file-name shape as UploadData and UploadDocimageData, so the same
        /// message size limit applies.
        /// </summary>
        [OperationContract]
        string ConvertBase64toFile(string lcBase64, string lcFileName);

        /// <summary>
        /// Takes the client code first and then the usual four-string block.
        /// </summary>
        [OperationContract]
        string IPVStatus(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// tcCallingfor is the only input beyond the common block; what values it accepts is
        /// decided by the implementation.
        /// </summary>
        [OperationContract]
        string IPVOtp(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString,string tcCallingfor);

        /// <summary>
        /// Video, document and proof files are passed as strings or file names. The last three
        /// parameters default to "N", 0 and ""; because tnVerificationOTP is an int, a code written
        /// 012345 arrives as 12345.
        /// </summary>
        [OperationContract]
        string IPVSave(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string cMobile, string cQuestions, string pVedioclip, string pVedioclipFileName, string cDocumenttype,
        string pUploadeddoc, string pUploadeddocFileName, string lcKraaddressIPV, string lcKRAaddressdetails, string pPancopyfilename, string pPhotocopyfilename, string pOtherprooffilename,
        string tcOTPbasedverification = "N", int tnVerificationOTP = 0, string tcConsentforNochange = "");

        /// <summary>
        /// Takes the token as a long, matching getChatDetails and SendChatMessage.
        /// </summary>
        [OperationContract]
        string ChatCloseStatus(string lcClientcode, long nTokenNumber, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// Settlement and tnProductcode are ints, while the voucher number and transaction date
        /// stay strings.
        /// </summary>
        [OperationContract]
        string getClientBill(string lcFirmNumber, string lcUserName, string lcPassword, string lcDataString, string lcFinancialYear, string lcBranchId, string lcClientCode, string VoucherNumber, string Exchange, string Booktype, int Settlement, string TransactionDate, int tnProductcode, string lcMenuName);

        /// <summary>
        /// Same five-parameter shape as generateChatToken and IPVStatus.
        /// </summary>
        [OperationContract]
        string getRazorPayDetails(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// lnAmount is a long, so it carries whole numbers only; SetReceiptEntry uses a double
        /// amount instead.
        /// </summary>
        [OperationContract]
        string getOrderId(string lcFirmNumber, string lcClientCode, string lcBranchId, string lcFinancialYear, string lcBankName, string lcIFSCCode, string lcAccountNo, string lcAccountName,
       long lnAmount, string lcPaymentMethod, string lcMerchantId, string lcDataString);

        /// <summary>
        /// tcUserAction is passed after the client code, with no amount or date.
        /// </summary>
        [OperationContract]
        string getPaymentdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcUserAction);

        /// <summary>
        /// Five int flags follow the end date; tcExchangecode is the only string among them.
        /// </summary>
        [OperationContract]
        string getRealFamilyBalance(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcEnddate, int tnAngleselection,
        int tnIncludemarginaccount, int tnEntireexchange, string tcExchangecode, int tnEntireproduct);

        /// <summary>
        /// No parameters, so the result is the same for every caller.
        /// </summary>
        [OperationContract]
        string getRealFamilymenu();

        /// <summary>
        /// Takes file content as a string plus a file name, like the upload operations.
        /// </summary>
        [OperationContract]
        string Uploaderrorfile(string tcFiledata, string lcFileName);

        /// <summary>
        /// Email and mobile OTPs are separate strings, both sent in the same request.
        /// </summary>
        [OperationContract]
        string OTPConfirmation(string tcClientcode, string tcOption, string tcEmailOtp, string tcMobileOTP);

        /// <summary>
        /// Takes only a file name, with no firm, client or directory context.
        /// </summary>
        [OperationContract]
        string Deletefile(string tcFilename);
//////////////////////////////////////////////////////POA To Margin Pledge(Start)/////////////////////////////////////////////////
        [OperationContract]
        string getpoatomarginpledge(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tdPoadate, string tcClientcode,
        string tcClientfilter, string tdMarketdate, string tcPledgeedpcode, string tcPledgeedpid, int tnAngleselection);

        /// <summary>
        /// tcMachineIP and tcEntryDoneAt are plain strings supplied by the caller, not taken from
        /// the request by the contract.
        /// </summary>
        [OperationContract]
        string updatepoatomarginpledge(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcPledgeeDpcode, string tcPledgeeDpid,
        string tcMarginreqfile, string tcMachineIP, string tcEntryDoneAt, string tcClientcode);

        /// <summary>
        /// tlLdccmlink is a bool; tcMobilefamily defaults to "" for callers compiled against this
        /// interface.
        /// </summary>
        [OperationContract]
        string UpdateMobile(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString,
         string lcMobile, bool tlLdccmlink,string tcMobilefamily="");

        /// <summary>
        /// Adds tcEconfirmation beyond UpdateMobile's shape; both trailing strings default to "".
        /// </summary>
        [OperationContract]
        string UpdateEmail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString,
         string lcEmail, bool tlLdccmlink,string tcEmailfamily = "",string tcEconfirmation="");

        /// <summary>
        /// Same order as UpdateMobile up to lcMobile, without the link flag or family value.
        /// </summary>
        [OperationContract]
        string CheckDuplicateMobile(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcMobile);

        /// <summary>
        /// Mirrors CheckDuplicateMobile with lcEmail in place of lcMobile.
        /// </summary>
        [OperationContract]
        string CheckDuplicateEmail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string lcEmail);


//////////////////////////////////////////////////////EKYC(start)///////////////////////////////////////
        [OperationContract]
        string getdocumentid(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string tcFilename, string tcidentifier, string tcFiledata,string tcClientname);
        /// <summary>
        /// New mobile and email are passed together, and tcOption decides which are used in the
        /// implementation.
        /// </summary>
        [OperationContract]
        string EkycOtp(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcNewMobile, string tcNewEmailid, string tcOption, string tcClientboid);

        /// <summary>
        /// The only operation declaring its selector as Int32 rather than int; the two are the same
        /// type, so clients see no difference.
        /// </summary>
        [OperationContract]
        string getrClientdetail(Int32 tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString);

        /// <summary>
        /// The update flags such as tnUpdateKYC are strings, but tnInternetsoftware,
        /// tnUpdatenominee and tnUpdateSegment are ints. The optional segment and scheme strings
        /// default to a single space, not "", so a length-zero test in the implementation treats an
        /// omitted value as non-empty.
        /// </summary>
        [OperationContract]
        string updateKycdata(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tnAngleselection, string tcClientcode, string tcRequstType, string tcMobile,
            string tcEmailaddress, string tcKYCstring, string tcCorrAddressstring, string tcPfrAddressstring, string tcFatcastring, string tpDocimageforAddress, string tpDocimageforKYC, string tpDocimageforFatca,
            string tcBankdetails, string tcBankdocument, string tcDematdetails, string tcDematdocument, string tnUpdateKYC, string tnUpdateperaddress, string tnUpdateCorraddress, string tnUpadateFatca,
            string tnUpdateMobile, string tnUpdatEmail, string tnUpdateBank, string tnUpdateDemat, string tcuserid,string tcDeviceinfo, string tcIdentifier, string tcAddressasperKRA, string tnEkycDocreferenceno, string tcEsignmethod,
            string tcClientname, string tcEmailFamily, string tcEconfirmation, string tcMobilefamily, string tnUpdateOtherdetails, string tcOtherdetails, string tcIPVproofdetails, string tcDepository, int tnInternetsoftware, string tcKRAAddressIPV,string tcClientSignaturefile,int tnUpdatenominee,
            string tcNomineedetails, string tcNomineeproof, string tcNomineeopted, string tcNomineeoptout,string tcPhotofile, int tnUpdateSegment = 0, string tcSegmentActivationdetails = " ", string tcSegmentDeActivationdetails = " ", string tcSegmentproofdetails = " ", string tcSchemecode = " ", string tcSchemedetails=" ");

        /// <summary>
        /// tlCalledfromClosure defaults to false; UpdateEsignbdet carries the same flag.
        /// </summary>
        [OperationContract]
        string getDownloadPDF(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string lcDataString, int tnAngleselection, string tcDocumentID, int tnEkycDocumentno,
        bool tlCalledfromClosure = false);

        /// <summary>
        /// Lookup keyed by a single bank code on top of the common block.
        /// </summary>
        [OperationContract]
        string getBankmasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcBankcode);
        /// <summary>
        /// The three optional filters default to a single space " ", unlike the "" defaults used by
        /// most other operations.
        /// </summary>
        [OperationContract]
        string getIFSCmaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIfsccode, string tcBankname = " ", string tcBankcity = " ", string tcBankstate = " ");

        /// <summary>
        /// Takes only the common four-string block, as do the address proof, nationality,
        /// residential status and country lookups below.
        /// </summary>
        [OperationContract]
        string getDPMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        [OperationContract]
        string getKraAddressProof(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        [OperationContract]
        string getNationality(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        [OperationContract]
        string getResidentialstatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// Needs both country and state, while getStatemasterdetails needs only country.
        /// </summary>
        [OperationContract]
        string getCitymasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcCountry, string tcState);

        [OperationContract]
        string getCountrymasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        [OperationContract]
        string getStatemasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcCountry);

        /// <summary>
        /// Account number, IFSC code and name are required; mobile and email default to "".
        /// </summary>
        [OperationContract]
        string getbankresponce(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string tcBankacnumber, string tcIfsccode, string tcClientname, 
        string tcMobile = "", string tcEmaild = "");

        /// <summary>
        /// Keyed by a single occupation string.
        /// </summary>
        [OperationContract]
        string getKraOccupation(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcOccupation);

        /// <summary>
        /// Takes only the client code beyond the common block.
        /// </summary>
        [OperationContract]
        string getPledgeedetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode);

        /// <summary>
        /// Same base64-plus-file-name pair as UploadData; the encoded size is about a third larger
        /// than the file.
        /// </summary>
        [OperationContract]
        string UploadDocimageData(string lcBase64, string tcFileName);

        /// <summary>
        /// tnEkycDocumentrefno is a string here while getDownloadPDF takes the document number as
        /// an int; tlCalledfromClosure defaults to false.
        /// </summary>
        [OperationContract]
        string UpdateEsignbdet(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcDocumentId,
         string tcClientcode, string tnEkycDocumentrefno, string tcEsignmethod, string tcEsignPdffilename, string tcEsignfileinfo, bool tlCalledfromClosure = false);

        /// <summary>
        /// Takes a separate user id, password and member id, distinct from the caller's own login.
        /// </summary>
        [OperationContract]
        string getKradetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcUserid, string tcPassword,
        string tcMemberid, string tcClientcode);

        /// <summary>
        /// tnEntirerefno is a string despite its prefix, passed alongside a specific reference
        /// number.
        /// </summary>
        [OperationContract]
        string Stockrelease(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tdTransactiondate,
         string tnEntirerefno, string tcReferencenumber);

        /// <summary>
        /// The request content travels in tcRequestupdatesting as one string.
        /// </summary>
        [OperationContract]
        string SaveDematdelrequest(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tdTransactiondate,
        string tcRequestupdatesting);

        /// <summary>
        /// The angle selector is an int and comes last, after the end date.
        /// </summary>
        [OperationContract]
        string getdematdelrequeststatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tdEnddate, int tnAngleselection);

        /// <summary>
        /// Client code plus an int selector, with no dates.
        /// </summary>
        [OperationContract]
        string getRealfamilyclientlist(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, int tnAngleselection);

        /// <summary>
        /// tnChooseyourrewards is an int; the referral's name, mobile and interest are plain
        /// strings.
        /// </summary>
        [OperationContract]
        string getUpdatereferraldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcReferralname, string tcMobilenumber, string tcInterestedin, int tnChooseyourrewards);

        /// <summary>
        /// No parameters, so every caller gets the same result.
        /// </summary>
        [OperationContract]
        string getReferralinterestedin();

        /// <summary>
        /// Takes only the client code beyond the common block.
        /// </summary>
        [OperationContract]
        string getreferraldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode);

        /// <summary>
        /// The data string comes first here, followed by a user name and password, and firm, year
        /// and branch after them.
        /// </summary>
        [OperationContract]
        string getCirculardetails(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode);

        /// <summary>
        /// Same leading order as getCirculardetails, plus document and circular id strings.
        /// </summary>
        [OperationContract]
        string getCirculardocument(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcDcoument,
        string tcCircularID);

        /// <summary>
        /// getTradingcalldetails declares the same parameters.
        /// </summary>
        [OperationContract]
        string getResearchdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode);

        /// <summary>
        /// Identical parameter list to getResearchdetails.
        /// </summary>
        [OperationContract]
        string getTradingcalldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode);

        /// <summary>
        /// getTradingcalldetdownload has the same signature, including the research id parameter.
        /// </summary>
        [OperationContract]
        string getResearchdetdownload(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcScripcode,
        string tcResearchId);

        /// <summary>
        /// Same parameters as getResearchdetdownload, including tcResearchId.
        /// </summary>
        [OperationContract]
        string getTradingcalldetdownload(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string tcScripcode,
        string tcResearchId);

        /// <summary>
        /// tnOption is an int chosen by the caller; contact and location fields are plain strings.
        /// </summary>
        [OperationContract]
        string UpdateLoginDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, int tnOption, string tcFormcode,
        string tcClientname, string tcMobile, string tcEmailaddress, string tcLocation);

        /// <summary>
        /// tcOCRdone is the only optional parameter and defaults to "N".
        /// </summary>
        [OperationContract]
        string UpdateKYCCheckDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcPannumber, string tcBirthdate,
        string tcIsUSCitizen, string tcIsKRAVerified, string tcKraresponse, string tcMobileFamily, string tcEmailFamily, string tcConsentforEsign, string tcConsentline, string tcMobileFamilypername, string tcEmailFamilypername,
        string tcCityofbirth, string tcAuthforInterExch, string tcEconfirmation, string tcAuthforFundSecurities, string tcOCRdone = "N");

        /// <summary>
        /// Every profile field, including dates and flags, is a string; tcOCRdone is required here,
        /// unlike in UpdateKYCCheckDetails.
        /// </summary>
        [OperationContract]
        string UpdateProfileDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
          string tcPrefix, string tcFirstname, string tcSecondname, string tcLastname, string tcNameasperpan, string tcFatherspouseflag, string tcFatherspouseprefix,
          string tcFatherspousename, string tcMothersname, string tcGender, string tcMaritalstatus, string tcOccupation, string tcOtheroccupation, string tcNationality,
          string tcOthernationality, string tcResdstatuscode, string tcResphoneno, string tcCorrsaddline1, string tcCorrsaddline2, string tcCorrsaddline3,
          string tcCorrsaddcountry, string tcCorrsaddstate, string tcCorrsaddcity, string tcCorrsaddpin, string tcCorraddressproof, string tcCorraddressrefid,
          string tdCorraddressproofissuedt, string tdCorraddressproofexpirydt, string tcSameascorrespondence, string tcPermaddline1, string tcPermaddline2,
          string tcPermaddline3, string tcPermaddcountry, string tcPermaddstate, string tcPermaddcity, string tcPermaddpin, string tcPfraddressproof,
          string tcPfraddressproofrefid, string tdPfraddressproofissuedt, string tdPfraddressproofexpirydt, string tcAddressasperkra, string tcKYCchange,
          string tcPannamematch, string tcPandobmatch, string tcDigilockerstatus, string tcOCRdone);

        /// <summary>
        /// tnNetworth and the two experience counts are ints; tnUpdateBank is an int flag and bank
        /// details travel as one string.
        /// </summary>
        [OperationContract]
        string UpdateBankIncomeDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
        string tcGstnumber, string tcAuthorizationtype, string tdAuthorizationdate, string tcPepstatus, string tcEducation, string tcAnnualincome, int tnNetworth,
        string tdNetworthdate, string tcPermaddresstypeflag, string tcCorresaddresstypeflag, string tdDeclarationdate, string tcDeclarationplace, string tcDocipvcode,
        string tdDocipvdate, string tcNameofpersondoingipv, string tcIpvpersondesignation, string tcOrgpersonipv, string tcPriorexperienceflag, int tnYearsincommodities,
        int tnYearsinotherinvestment, string tcDocsubmissioncode, int tnUpdateBank, string tcBankdetails, string tcOCRdone);

        /// <summary>
        /// Segment and DP choices are passed as separate string flags, with DP details as one
        /// string.
        /// </summary>
        [OperationContract]
        string UpdateSegmentDPDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
        string tcIntroducercode, string tcEquityFlag, string tcCommodityFlag, string tcCurrencyFlag, string tcFutureoptionflag, string tcMutualfundflag, string tcExistingdpflag,
        string tcDPdetails, string tcNewdpopenflag, string tcSelectdp, string tcPoaflag, string tcBrokerageScheme, string tcNSCCLFlag, string tcICCLFlag);

        /// <summary>
        /// Takes a file path and a document details string for the form code.
        /// </summary>
        [OperationContract]
        string UpdateDocumentDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
        string tcFilePath, string tcDocdetails);

        /// <summary>
        /// tnDcoumentid is an int identifying a single document.
        /// </summary>
        [OperationContract]
        string DeleteDocuments(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
        int tnDcoumentid);

        /// <summary>
        /// Takes only the selector and a user name beyond the common block.
        /// </summary>
        [OperationContract]
        string UpdateAssignuser(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcUsername);

        /// <summary>
        /// lbClearotp is a bool passed with the form code.
        /// </summary>
        [OperationContract]
        string Updateotp(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, bool lbClearotp);

        /// <summary>
        /// Mobile and email OTPs are confirmed in one request as two strings.
        /// </summary>
        [OperationContract]
        string Confirmotp(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
        string tcConfirmotp, string tcConfirmEmailotp);

        /// <summary>
        /// tnoption is an int; the request date range and status filters are strings.
        /// </summary>
        [OperationContract]
        string getEkycloginDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, int tnoption, string tcUserid, string tcClientstatus, string tcFormcode,
        string tdStartequestdate, string tdEndrequestdate, string tcpendingtoacopen, string tcCurrentstage);

        /// <summary>
        /// tnNomineeno is an int; tlDashBoard defaults to false.
        /// </summary>
        [OperationContract]
        string getEkycData(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, int tnoption, string tcUserid,
                string tcClientstatus, string tcFormcode, int tnNomineeno, bool tlDashBoard = false);

        /// <summary>
        /// tcStatus is a free string set for the given form code.
        /// </summary>
        [OperationContract]
        string Updateformstatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode,
        string tcStatus);
        /// <summary>
        /// Common block only, like the other master lookups around it.
        /// </summary>
        [OperationContract]
        string getAddresstype(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// Each of these lookups takes the common block plus one code string.
        /// </summary>
        [OperationContract]
        string getPoliticalconn(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcPoliticalconn);

        [OperationContract]
        string getDocsubmission(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcDocSubmissioncode);

        [OperationContract]
        string getAnnualincome(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcAicode);

        [OperationContract]
        string getEducationcode(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcEducationcode);
        /// <summary>
        /// Keyed by a single introducer string.
        /// </summary>
        [OperationContract]
        string getIntroducerMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIntroducer);

        /// <summary>
        /// Common block only.
        /// </summary>
        [OperationContract]
        string getBrokSchemeMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString);

        /// <summary>
        /// VerifyPanNumber ends with the same four parameters (cMobileNumber, cVerifyFrom, lcDOB,
        /// lcDataString).
        /// </summary>
        [OperationContract]
        string pancheckwithAPI(int tnAngleselection, string tcPannumber, bool lbCalledfromccm, string cMobileNumber, string cVerifyFrom, string lcDOB, string lcDataString);

        /// <summary>
        /// Two image file names are compared under one tcFilepath.
        /// </summary>
        [OperationContract]
        string ImageComparewithAPI(int tnAngleselection, string tcFilepath, string tcImageFile1, string tcImageFile2);
        
        /// <summary>
        /// No parameters.
        /// </summary>
        [OperationContract]
        string getEmailMobileFamily();

        /// <summary>
        /// tcEmailMobileFlag is passed with the data and family values, so one operation can serve
        /// both email and mobile.
        /// </summary>
        [OperationContract]
        string ValidateEmailMobileFamily(int tnAngleselection, string tcFormcode, string tcPannumber, string tcEmailMobileFlag, string tcEmailMobiledata, string tcFamily);

        /// <summary>
        /// CDSL and NSDL firm numbers are separate ints, and tnIncludeCharges, tnConsolidateTrades
        /// and lnShowPendingTrades are int flags.
        /// </summary>
        [OperationContract]
        string getITRreport(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcOperator, string lcClientCode,
        string lcLogindate, string lcFinStartDate, string lcFinEndDate, string lcGlobalstartdate, string lcGlobalenddate, string lcMarketRateDate, int tnIncludeCharges, string lcNSDLClientBOID,
        string lcCDSLCliebtboid, int lnCDSLFirmNumber, string tcNSDLdpid, int lnNSDLFirmNumber, int tnConsolidateTrades, int lnShowPendingTrades);

        /// <summary>
        /// Shares its last four parameters with pancheckwithAPI; the PAN input is named
        /// cPanCardNumbers.
        /// </summary>
        [OperationContract]
        string VerifyPanNumber(string cPanCardNumbers, string cMobileNumber, string cVerifyFrom, string lcDOB, string lcDataString);

        /// <summary>
        /// Takes its own data string, user name and password; tnDpfirmnumber is an int.
        /// </summary>
        [OperationContract]
        string getDPfeesdetails(string lcCCMDataString, string lcCCMUserName, string lcCCMPassword, string tcDepository,
        int tnDpfirmnumber, string tcFeescode);

        /// <summary>
        /// Rejection details travel as one string per form code.
        /// </summary>
        [OperationContract]
        string UpdateRejectionDetails(int tnAngleselection, string tcFormcode, string tcRejectiondet);

        /// <summary>
        /// Nominee and guardian fields are mostly strings; tnNomineesharepercent,
        /// tnNmguardiansharepercent, the relation codes and tnNomobtain are ints, while
        /// tnNmguardianuid is a string despite its prefix.
        /// </summary>
        [OperationContract]
        string UpdateNomineeGuarDetails(int tnAngleselection, string tcFormcode, int tnNomineeno, string tcNomineename, string tcNomineemiddlename, string tcNomineelastname,
        string tcNomineeaddress1, string tcNomineeaddress2, string tcNomineeaddress3, string tcNomineecity, string tcNomineestate, string tcNomineecountry, string tcNomineepin,
        string tcNomineepan, string tcMinor, string tdMinordateofbirth, string tdNomineesetupdate, string tcNomineerelationship, int tnNomineerelationcode, string tcNomineeresidualcode, string tcNomineeemail,
        string tcNomineephone, string tcNomineeuid, string tcNomineeuidverification, int tnNomineesharepercent, string tcNmguardianfirstname, string tcNmguardianmiddlename, string tcNmguardianlastname,
        string tcNmguardianaddress1, string tcNmguardianaddress2, string tcNmguardianaddress3, string tcNmguardiancity, string tcNmguardianstate, string tcNmguardiancountry, string tcNmguardianpin,
        string tcNmguardianpan, string tcNmguardianresidualcode, int tnNmguardianrelationcode, int tnNmguardiansharepercent,string tnNmguardianuid,string tcNmguardianuidverification,string tcNmguardianphone,
        string tcNmguardianemail,string tcNomvid,string tcNomprefix,string tcNomproofid,int tnNomobtain,string tdnmGuardob,string tcnmGuarvid,string tcnmGuarprefix);

        /// <summary>
        /// Takes only a description string; no common block.
        /// </summary>
        [OperationContract]
        string getKRACountrymaster(string tcCountrydesc);

        /// <summary>
        /// Same single-description shape as getKRACountrymaster.
        /// </summary>
        [OperationContract]
        string getKRAStatemaster(string tcStatedesc);

        /// <summary>
        /// Keyed by a country description.
        /// </summary>
        [OperationContract]
        string getNomineeResidualcode(string tcCountrydesc);

        /// <summary>
        /// tnRelationcode is a string despite its prefix.
        /// </summary>
        [OperationContract]
        string getNomineeRelationcode(string tnRelationcode);

        /// <summary>
        /// No parameters.
        /// </summary>
        [OperationContract]
        string getEkycParameter();

        /// <summary>
        /// No parameters.
        /// </summary>
        [OperationContract]
        string getEkycDefaultvalues();

        /// <summary>
        /// GST number, PAN and state are passed together in one request.
        /// </summary>
        [OperationContract]
        string validategstno(string tcGSTno, string tcPANno, string tcstate);

        /// <summary>
        /// State code and pincode in one request.
        /// </summary>
        [OperationContract]
        string getStatePincode(string tcStatecode, string tcPincode);

        /// <summary>
        /// tcIdentifier and tcFormcode are passed after the common block.
        /// </summary>
        [OperationContract]
        string getDigilockerKYCrequest(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcFormcode);

        /// <summary>
        /// getDigilockerKYCrequeststatus has the identical signature; only the operation name
        /// differs.
        /// </summary>
        [OperationContract]
        string updateDigilockerKYCrequeststatus(string tcIdentifier, string tcFormcode, string tcKycrequestid, string tcStatus);

        /// <summary>
        /// Same parameters as updateDigilockerKYCrequeststatus.
        /// </summary>
        [OperationContract]
        string getDigilockerKYCrequeststatus(string tcIdentifier, string tcFormcode, string tcKycrequestid, string tcStatus);

        /// <summary>
        /// Keyed by identifier and KYC request id after the common block.
        /// </summary>
        [OperationContract]
        string getRegenerateToken(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestID);

        /// <summary>
        /// Same parameters as getRegenerateToken.
        /// </summary>
        [OperationContract]
        string getKYCrequestresponse(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestID);
      
        /// <summary>
        /// Adds tcStatus to getKYCrequestresponse's parameters.
        /// </summary>
        [OperationContract]
        string getKYCrequestmanagerapproval(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestID, string tcStatus);

        /// <summary>
        /// Takes a request reference id rather than the request id.
        /// </summary>
        [OperationContract]
        string getKYCrequestdownload(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestrefid);

        /// <summary>
        /// PAN, name and date of birth are plain strings.
        /// </summary>
        [OperationContract]
        string getPancheckwithdigio(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcPannumber, string tcClientname, string tcDOB);

        /// <summary>
        /// Declares the selector as Int32 and the option as int; both are the same type.
        /// </summary>
        [OperationContract]
        string getEsignstatus(Int32 tnAngleselection, int tnOption, string tcFormcode);

        /// <summary>
        /// State, city, pincode and client code are strings after the int selector.
        /// </summary>
        [OperationContract]
        string ValidateCDSLPIN(int tnAngleselection, string tcState, string tcCity, string tcPincode, string tcClientcode);

        /// <summary>
        /// Single IFSC code, with no common block.
        /// </summary>
        [OperationContract]
        string getEkycIFSCmaster(string tcIfSCcode);

        /// <summary>
        /// No parameters.
        /// </summary>
        [OperationContract]
        string getNomineproofdet();

        /// <summary>
        /// tcFirmnumber is passed as a string after the option.
        /// </summary>
        [OperationContract]
        string getEkycHelpdetails(string tcOption, string tcFirmnumber);

        /// <summary>
        /// lnDpfirmnumber is a string despite its prefix and comes last; holding flags are passed
        /// as strings.
        /// </summary>
        [OperationContract]
        string updatecloseaccount(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,string tcCDSLClientboid, string tcNSDLBoid, 
           string tcLDClientcode, string tcCDSLHoldingexists, string tcNSDLholdingstatus, string tcDpholdingtrfform, string tcDeviceinfo, string tcUserid, string tcEsignmethod, 
           string tcIdentifier,string lnDpfirmnumber);

        /// <summary>
        /// Takes an option and a data string only.
        /// </summary>
        [OperationContract]
        string getWebConfigColl(string tcOption, string tcDataString);

        /// <summary>
        /// Firm numbers are strings here; lcCDSLClosingDate is optional and last, while the NSDL
        /// closing date is required and sits mid-list.
        /// </summary>
        [OperationContract]
        string CheckDPholdingforclosure(string tcCDSLFinyear, string tnCDSLFirmnumber, string tcCDSLDPID, string tcCDSLBoid, string tcCDSLHoldingdate, string tnNSDLfirmnumber,
        string tcNSDLDPID, string tcNSdlBOId, string lcNsdlHoldingdate, string lcNSDLClosingdate, string tcNSDLFinyear, string lcCDSLClosingDate="");

        /// <summary>
        /// Form code, image file name and a purpose string.
        /// </summary>
        [OperationContract]
        string GetOCRResult(string cFormCode, string cImageFileName,string cImageFor);

        /// <summary>
        /// Takes only the value to transform, so any key or setting comes from the implementation;
        /// getDecryptvalue has the same shape.
        /// </summary>
        [OperationContract]
        string getEncryptvalue(string lcValue);

        /// <summary>
        /// Same single-string shape as getEncryptvalue.
        /// </summary>
        [OperationContract]
        string getDecryptvalue(string lcValue);

        /// <summary>
        /// Uses tc-prefixed names for the common block, matching GenerateloginOTP.
        /// </summary>
        [OperationContract]
        string Logout(string tcFirmnumber, string tcFinancialYear, string tcBranchId, string tcDataString, string tcClientcode);

        /// <summary>
        /// Same shape as Logout, with lc-prefixed names.
        /// </summary>
        [OperationContract]
        string Updateinitialsetting(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode);

        /// <summary>
        /// Takes only a mobile number beyond the common block.
        /// </summary>
        [OperationContract]
        string GenerateloginOTP(string tcFirmnumber, string tcFinancialYear, string tcBranchId, string tcDataString, string tcMobileno);

        /// <summary>
        /// The common block is split, with data string before financial year and branch, so
        /// positional callers must follow this order.
        /// </summary>
        [OperationContract]
        string getRekycstatus(int tnAngleselection, string tcClientcode, string tcDepository, string tcDPboid, string tcFirmNumber, string lcDataString, string lcFinancialYear, string lcBranchId);

        /// <summary>
        /// Firm number comes after the client code, and data string before year and branch.
        /// </summary>
        [OperationContract]
        string getSegmentlookup(string tcClientcode, string tcFirmnumber, string lcDataString, string lcFinancialYear, string lcBranchId);
    }

}
