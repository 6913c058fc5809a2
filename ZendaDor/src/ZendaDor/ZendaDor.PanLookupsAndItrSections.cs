/*
 * Queries two PAN inquiry services and renders the sections of the ITR pack through the report
 * server, and declares the constants and shared-state types used by the report jobs in other parts
 * of ZendaDor. Both PAN methods exchange the caller's password for a per-request value, build an
 * inquiry XML by concatenation, and return the reply behind a "<string>" prefix or an error text
 * starting "ZendaDor Error : ". Each ITR section method turns its arguments into a query string
 * and hands it to getITRSectionPDF, which asks GetMyReportPDF to write a PDF and returns that
 * file's path. At the end, partial CVLKraService message classes fix the element order of the PAN
 * service's SOAP bodies.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.ServiceModel;
using CVLKraService;
using TelteZa;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        // Menu names, folder and file parts of the capital-gains PDF (getShortTermLongTerm). The
        // report pages are served under the report server's address.
        private static class Const
        {
            public const string MENU_VIEW_PDF_REPORT = "View PDF Report";
            public const string MENU_VIEW_PDF_REPORTS = "View PDF Reports";
            public const string FOLDER_NO = "PDFOUT";
            /// <summary>
            /// A DateTime format string that yields fourteen digits, day first and seconds last.
            /// </summary>
            public const string REPORT_FORMAT = "ddMMyyyyHHmmss";
            public const string NEW_PDF = "_New.pdf";
            public const string OLD_PDF = ".pdf";
            public const string YES = "Y";
            /// <summary>
            /// Read once, when the Const class is first used; a missing key leaves it null.
            /// </summary>
            public static readonly string SERVERPORTNAME = ConfigurationManager.AppSettings["Reportingserverurl"];
        }

        // Folders under the application folder that TransferSaleAdvice (ZendaDor.TransferSaleAdvice.cs) expects.
        private static class CheckPaths
        {
            public const string CacheFolder = "Cache";
            public const string TmpFolder = "Tmp";
        }

        // Messages of the report jobs (ZendaDor.WaybillReportJob.cs).
        private static class LdCommonOption
        {
            public const string Error01 = "报表服务无返回";
        }

        // Characters counted in the segment details of a re-KYC request (ZendaDor.ReKycReport.cs) to pick
        // the e-sign coordinator file: one '|' per segment row ("key|type").
        private static bool IsPrimaryActivationChar(char tcChar) { return tcChar == '|'; }
        /// <summary>
        /// All four tests are identical, so in a row such as "EQ|C" the single '|' satisfies each
        /// of them.
        /// </summary>
        private static bool IsSecondaryActivationChar(char tcChar) { return tcChar == '|'; }
        private static bool IsPrimaryDeactivationChar(char tcChar) { return tcChar == '|'; }
        private static bool IsSecondaryDeactivationChar(char tcChar) { return tcChar == '|'; }

        // PAN details from the CVL KRA service at tcUrl; "<string>" and its reply, else the error.
        private string getCVLData(string tcUrl, string tcUserName, string tcPassword, string tcPosCode, string tcMobileNumber, string tcPanNumber, string tcDOB)
        {
            try
            {
                BasicHttpBinding loBinding = new BasicHttpBinding(tcUrl.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                // Disposing the factory at the end of the using block also closes the channel
                // created from it.
                using (ChannelFactory<ICVLPanInquiry> loFactory = new ChannelFactory<ICVLPanInquiry>(loBinding, new EndpointAddress(tcUrl)))
                {
                    ICVLPanInquiry loService = loFactory.CreateChannel();
                    // GetPassword must come first: its result, not tcPassword, is the password the
                    // inquiry call sends, and the mobile number goes as PassKey in both calls.
                    string lcPassword = loService.GetPassword(new GetPasswordRequest { password = tcPassword, PassKey = tcMobileNumber }).GetPasswordResult;
                    // PAN, date of birth and POS code are placed between the tags exactly as
                    // passed in.
                    string lcInputXml = "<APP_REQ_ROOT><APP_PAN_INQ><APP_PAN_NO>" + tcPanNumber + "</APP_PAN_NO><APP_DOB_INCORP>" + tcDOB + "</APP_DOB_INCORP><APP_POS_CODE>" + tcPosCode + "</APP_POS_CODE></APP_PAN_INQ></APP_REQ_ROOT>";
                    return "<string>" + loService.SolicitPANDetailsFetchALLKRA(new SolicitPANDetailsFetchALLKRARequest { inputXML = lcInputXml, userName = tcUserName, PosCode = tcPosCode, password = lcPassword, PassKey = tcMobileNumber }).SolicitPANDetailsFetchALLKRAResult;
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a faulted channel or an unreachable endpoint, comes
                // back as text rather than an exception, so callers must tell success from failure
                // by the prefix.
                return "ZendaDor Error : " + ex.Message;
            }
        }

        // PAN details from the NDML PAN service; "<string>" and its reply, else the error.
        private string getNDMLPANdetails(string tcUrl, string tcUserid, string tcPassword, string tcMobileNumber, string tcPanNumber, string tcDOB)
        {
            try
            {
                // The parameterless client constructor takes its endpoint and binding from the
                // service's configuration.
                NdmlPanservice.PANServiceImplClient loService = new NdmlPanservice.PANServiceImplClient();
                // The passcode is derived from the password and the PAN, and it replaces the
                // password in the inquiry that follows.
                string lcpasscode = loService.getPasscode(tcPassword, tcPanNumber);
                // The mobile number is sent in the source element of the inquiry.
                string lcpaninulist = "<paninulist><inquiry><panno>" + tcPanNumber + "</panno><idno>PAN</idno><dob>" + tcDOB + "</dob><source>" + tcMobileNumber + "</source></inquiry></paninulist>";
                return "<string>" + loService.panInquiryDetails(lcpaninulist, tcUserid, lcpasscode, tcPanNumber);
            }
            catch (Exception ex)
            {
                return "ZendaDor Error : " + ex.Message;
            }
        }

        // The sections of the ITR pack (getITRreport): each is rendered by the report server into
        // Report\ConsolidatedStatement\ and its local path comes back, or "" when no file came.
        private string getITRSectionPDF(string tcSection, string tcQuery)
        {
            // The tick count keeps file names distinct between calls, e.g. section
            // "getAddressMapping" writes "getAddressMapping_<ticks>.pdf" under the application's
            // base folder.
            string lcPath = string.Format(@"{0}Report\ConsolidatedStatement\{1}_{2}.pdf", AppDomain.CurrentDomain.BaseDirectory, tcSection, DateTime.Now.Ticks);
            // The section name goes first as MenuName, followed by the caller's own name=value
            // pairs joined with '&'.
            string lcResult = GetMyReportPDF("MenuName=" + tcSection + "&" + tcQuery, lcPath, "Y");
            // A result starting "<string" loses its first seven characters and is returned only if
            // a file exists at the remaining text; an error text or a missing file yields "".
            return lcResult.StartsWith("<string") && File.Exists(lcResult.Substring(7)) ? lcResult.Substring(7) : "";
        }

        /// <summary>
        /// Each wrapper below only builds its query string and defers to getITRSectionPDF, so it
        /// returns a local PDF path or "".
        /// </summary>
        private string getClientAgreementDetail(string lcFirmNumber, string glenddate)
        {
            return getITRSectionPDF("getClientAgreementDetail", "FirmNumber=" + lcFirmNumber + "&EndDate=" + glenddate);
        }

        /// <summary>
        /// Only the branch and document arguments reach the query.
        /// </summary>
        private string getNSETraderNumber(string lcBranchId, string lcAPConsolDocs, DataTable conftb)
        {
            return getITRSectionPDF("getNSETraderNumber", "BranchId=" + lcBranchId + "&APConsolDocs=" + lcAPConsolDocs);
        }

        private string getAddressMapping(string lcBranchId, string lcAPConsolDocs, DataTable conftb)
        {
            return getITRSectionPDF("getAddressMapping", "BranchId=" + lcBranchId + "&APConsolDocs=" + lcAPConsolDocs);
        }

        /// <summary>
        /// Integers are written in decimal, e.g. tnDematClients 3 becomes "DematClients=3";
        /// credentials travel in the query like the other values.
        /// </summary>
        private string getMCXTraderNumber(string lcOperator, string lcFirmNumber, string lcUserName, string lcPassword, int tnDematClients)
        {
            return getITRSectionPDF("getMCXTraderNumber", "Operator=" + lcOperator + "&FirmNumber=" + lcFirmNumber + "&UserName=" + lcUserName + "&Password=" + lcPassword + "&DematClients=" + tnDematClients);
        }

        private string getTaxCertificateForReturn(string lcFirmNumber, int tnTypeofAccount, int tnPiEligibleClient, int tnMfEligibleClient, int tnTaxReceipt, int tnCompanyTypeandPrincipalBusiness)
        {
            return getITRSectionPDF("getTaxCertificateForReturn", "FirmNumber=" + lcFirmNumber + "&TypeofAccount=" + tnTypeofAccount + "&PiEligibleClient=" + tnPiEligibleClient + "&MfEligibleClient=" + tnMfEligibleClient + "&TaxReceipt=" + tnTaxReceipt + "&CompanyTypeandPrincipalBusiness=" + tnCompanyTypeandPrincipalBusiness);
        }

        private string getClientPANDetail(string lcBranchId, string lcAPConsolDocs, DataTable conftb)
        {
            return getITRSectionPDF("getClientPANDetail", "BranchId=" + lcBranchId + "&APConsolDocs=" + lcAPConsolDocs);
        }

        /// <summary>
        /// Every argument goes into the query in the order listed, twenty-one pairs in all, so the
        /// report server receives the full set of flags for the account.
        /// </summary>
        private string getBankAccountDetails(string lcOperator, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcUserName, string lcPassword, string lcClientCode, int tnClientAgreement, int tnInstuctionSlipBook, int tnChequeDetails, int tnPowerAuthorizationLetter, int tnAuthorizationAndAuthentication, int tnTypeofAccount, int tnPiEligibleClient, int tnMfEligibleClient, int tnDematClients, int tnSegmentClient, int tnTaxReceipt, int tnCompanyTypeandPrincipalBusiness, int tnFatca, int tnPfmsService)
        {
            return getITRSectionPDF("getBankAccountDetails", "Operator=" + lcOperator + "&FirmNumber=" + lcFirmNumber + "&FinancialYear=" + lcFinancialYear + "&BranchId=" + lcBranchId + "&UserName=" + lcUserName + "&Password=" + lcPassword + "&ClientCode=" + lcClientCode
                + "&ClientAgreement=" + tnClientAgreement + "&InstuctionSlipBook=" + tnInstuctionSlipBook + "&ChequeDetails=" + tnChequeDetails + "&PowerAuthorizationLetter=" + tnPowerAuthorizationLetter + "&AuthorizationAndAuthentication=" + tnAuthorizationAndAuthentication
                + "&TypeofAccount=" + tnTypeofAccount + "&PiEligibleClient=" + tnPiEligibleClient + "&MfEligibleClient=" + tnMfEligibleClient + "&DematClients=" + tnDematClients + "&SegmentClient=" + tnSegmentClient + "&TaxReceipt=" + tnTaxReceipt
                + "&CompanyTypeandPrincipalBusiness=" + tnCompanyTypeandPrincipalBusiness + "&Fatca=" + tnFatca + "&PfmsService=" + tnPfmsService);
        }

        /// <summary>
        /// Despite its name, this renders a section exactly like the others, under the section name
        /// "UdpateAlert".
        /// </summary>
        private string UdpateAlert(string lcBranchId, string lcAPConsolDocs, DataTable conftb)
        {
            return getITRSectionPDF("UdpateAlert", "BranchId=" + lcBranchId + "&APConsolDocs=" + lcAPConsolDocs);
        }

        /// <summary>
        /// Uses a subset of the getBankAccountDetails arguments, with no password or flags.
        /// </summary>
        private string getBankAccountExtraPages(string lcOperator, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcUserName, string lcClientCode)
        {
            return getITRSectionPDF("getBankAccountExtraPages", "Operator=" + lcOperator + "&FirmNumber=" + lcFirmNumber + "&FinancialYear=" + lcFinancialYear + "&BranchId=" + lcBranchId + "&UserName=" + lcUserName + "&ClientCode=" + lcClientCode);
        }

        // Shared state of the report jobs below, and the report server they ask.
        private sealed class ReportJobContext
        {
            /// <summary>
            /// One instance is shared by a job and the code that starts it; ReturnMesssage carries
            /// the job's outcome back.
            /// </summary>
            public string loginID, driver, clientNum, car, taskID, startTime, endTime, pact, registerID, receiptClientNum, purchaseID, distributionCompanyConditionS, levelCarNum, gZnum, WbtsType, ReturnMesssage;
            /// <summary>
            /// A counter kept beside the string fields, shared in the same way.
            /// </summary>
            public int left;
            /// <summary>
            /// Lets the job call back into the service instance that created it.
            /// </summary>
            public ZendaDor service;
        }

        private sealed partial class ReportJob
        {
            private ReportJobContext context;
            /// <summary>
            /// Each path pairs with the byte array of the same name below, one per file the job
            /// produces; gzhCarCondition is the filter text for the GzhCar file.
            /// </summary>
            private string wbtsFilePath, rwtsFilePath, rwtssdFilePath, gzhCarFilePath, gzhCarCondition;
            private byte[] WbtsFile, RwtsFile, rwtssdFile, GzhCarFile;

            private static string ReportServerUrl()
            {
                DataTable ldtmpcoll;
                return Convert.ToString(new TelteZaClass().getWebConfigColl("Reportingserverurl", true, out ldtmpcoll, "", "")).Replace("&#47;", "/");
            }
        }

        private sealed class OneToOneReportContext
        {
            /// <summary>
            /// The twelve numbered arguments hold report inputs without fixed meaning here, and
            /// returnMessage holds the job's result.
            /// </summary>
            public string loginID, reportArg1, reportArg2, reportArg3, reportArg4, reportArg5, reportArg6;
            public string reportArg7, reportArg8, reportArg9, reportArg10, reportArg11, reportArg12, returnMessage;
            /// <summary>
            /// An integer flag shared between the job and its caller.
            /// </summary>
            public int flag;
            public ZendaDor service;
        }

        private sealed partial class OneToOneReportJob
        {
            private OneToOneReportContext context;
            /// <summary>
            /// Each path pairs with the byte array of the same name, one per document the job
            /// produces.
            /// </summary>
            private string responseLetterFilePath, orderReportFilePath, keyAccountReportFilePath;
            private byte[] responseLetterFile, orderReportFile, keyAccountReportFile;
        }
    }
}

namespace CVLKraService
{
    public partial class GetPasswordRequest
    {
        /// <summary>
        /// Order sets the element order in the SOAP body: password first, then PassKey.
        /// </summary>
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 0)]
        public string password;
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 1)]
        public string PassKey;
    }

    public partial class GetPasswordResponse
    {
        /// <summary>
        /// The single body element that getCVLData reads as the exchanged password.
        /// </summary>
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 0)]
        public string GetPasswordResult;
    }

    public partial class SolicitPANDetailsFetchALLKRARequest
    {
        /// <summary>
        /// The XML built in getCVLData travels here as plain text in the first body element.
        /// </summary>
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 0)]
        public string inputXML;
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 1)]
        public string userName;
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 2)]
        public string PosCode;
        /// <summary>
        /// Carries the password returned by GetPassword, not the caller's original one.
        /// </summary>
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 3)]
        public string password;
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 4)]
        public string PassKey;
    }

    public partial class SolicitPANDetailsFetchALLKRAResponse
    {
        /// <summary>
        /// getCVLData returns this text behind the "&lt;string&gt;" prefix.
        /// </summary>
        [MessageBodyMember(Namespace = "https://pancheck.www.kracvl.com", Order = 0)]
        public string SolicitPANDetailsFetchALLKRAResult;
    }
}
