/*
 * Most operations here pass their arguments to a TelteZa.TelteZaClass instance created for that
 * call and return its string result unchanged. No state is shared between calls.
 * getSpanMarginBreakUp does more: it loads the XML and stream that class produces into a
 * SpanMarginReport, fills the report's parameters and writes an XLS or PDF into the application's
 * ImgUploads folder, returning the file name. getOptiontype maps a menu name and a method code to
 * a label without calling that class. Three methods catch exceptions, log them through
 * WriteServiceMessage and return text starting with "F|"; in the others, exceptions reach the
 * caller.
 */
using System;
using System.Linq;
using System.Data;
using System.ServiceModel;
using System.IO;
using ZendaDor.Reports;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        public string getSpanMarginBreakUp(string lcFromDate, int lnAngleselection, string lcClientCode, string lcMenuName, string lcBranchId ,string p_sql)
        {
            string msg = "";

            string lcConsolidate="";
            string lcSummary="";
            string lcExchange="";
            // Collects every input into one pipe-joined string so the error text built in the
            // catch block records the call that failed.
            string lcMessage = lcFromDate + "|" + lnAngleselection + "|" + lcClientCode + "|" + lcMenuName + "|" + lcBranchId + "|" + p_sql;
            
            // When p_sql is not empty, it must have at least five pipe-separated segments, because
            // indexes 0, 3 and 4 are read. This split runs before the try block, so a shorter or
            // null p_sql throws to the caller instead of producing an "F|" message. Example:
            // "C|x|y|S|NSE" gives consolidate "C", summary "S" and exchange "NSE".
            if (p_sql != "")
            {
                string[] lcArraySql = p_sql.Split('|');
                lcConsolidate = lcArraySql[0];
                lcSummary = lcArraySql[3];
                lcExchange = lcArraySql[4];
            }
            // Both flags stay false and are passed as such to the report constructor.
            Boolean llIntraday = false;
            Boolean llMtfvalue = false;
            MemoryStream xlsOutStream = null;
            string Value = "";
            string lcFileName = "";
            string lcExcelPath = "";
            string lcEnd = "";
            

            
                DataTable objDT = new DataTable();
            // The library object is created outside the try block so the catch block can use it to
            // log the failure.
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            try
            {
                // The library returns either XML text for the table or an error marked by "-1".
                // Through out parameters it also supplies the stream handed to the report and a
                // "||"-separated value string used for the report parameters.
                string lcResult = objDLLClass.getSpanMarginBreakUp(lcFromDate, lnAngleselection, lcClientCode, lcMenuName, lcBranchId ,p_sql, out xlsOutStream, out Value, out lcEnd);
                // A "-1" prefix means failure; Substring(3) removes the marker and one separator
                // character, so "-1|No data" returns "No data". Any other result is read as XML
                // into objDT.
                if (lcResult.Substring(0, 2) == "-1") { return lcResult.Substring(3); } else objDT.ReadXml(lcResult);
                
                // Value must split into at least four parts, as indexes 0 to 3 are read below.
                // With "a||b||c||d", the current date is "a", the time is "b" and the cell height
                // becomes "c||d". Fewer parts throw inside the try and produce an "F|" message.
                var lcDateArray = Value.Split(new string[] { "||" }, StringSplitOptions.None); 

                // The name joins the trimmed client code and a dd-MM-yyyy-HHmmss timestamp. A menu
                // name containing "XLS" in any case, such as "rptXls", gives ".xls"; any other
                // menu name gives ".pdf".
                lcFileName = "MarginReport" + lcClientCode.Trim() + DateTime.Now.ToString("dd-MM-yyyy-HHmmss") + (lcMenuName.ToUpper().Contains("XLS") ? ".xls" : ".pdf");
                // The same path is used for both formats. Only the bare file name is returned to
                // the caller, so the caller must know the file sits under ImgUploads.
                lcExcelPath = String.Format(@"{0}\ImgUploads\{1}", AppDomain.CurrentDomain.BaseDirectory, lcFileName);

                SpanMarginReport report = new SpanMarginReport(objDT, xlsOutStream, lcConsolidate, lcExchange, llIntraday, llMtfvalue);

                report.Parameters["CURNTDATE"].Value = lcDateArray[0];
                report.Parameters["LCEXCHANGE"].Value = lcExchange;

                report.Parameters["TCTIME"].Value = lcDateArray[1];
                // Parts 2 and 3 of Value are joined again with "||", so this parameter gets both
                // pieces in one string.
                report.Parameters["NVARCELLHEIGHT"].Value = lcDateArray[2] + "||" + lcDateArray[3];
                report.Parameters["LCDATE"].Value = lcFromDate;
                report.Parameters["MTFVALUE"].Value = "";
                report.Parameters["MTFSIGN"].Value = "";
                // The MTF parameters are left empty and the report is always labelled for a
                // branch, whatever the inputs are.
                report.Parameters["lcClientOrBranch"].Value = "BRANCH";

                // Two requests for the same client within the same second produce the same name.
                // The older file is removed before exporting over it.
                if (File.Exists(lcExcelPath))
                    File.Delete(lcExcelPath);

                // This uses the same case-insensitive "XLS" test as the file extension, so the
                // format and the extension always match.
                if (lcMenuName.ToUpper().Contains("XLS"))
                {
                    report.ExportToXls(lcExcelPath);
                }
                else
                {
                    report.ExportToPdf(lcExcelPath);
                }

                msg = "File Created Successfully|" + lcFileName;
            }
            catch (Exception ex)
            {
                // The error string echoes all inputs, the stack trace and the message. It is
                // logged and also returned, so the caller sees it as well.
                msg = "F|" + lcMessage + Environment.NewLine + "Stack Trace: " + ex.StackTrace + Environment.NewLine + ex.Message;
                objDLLClass.WriteServiceMessage(msg);
            }
            return msg;
        }

        /// <summary>
        /// Passes the referral fields straight to the library and returns its result. Exceptions
        /// are not caught here.
        /// </summary>
        public string getUpdatereferraldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcReferralname, string tcMobilenumber, string tcInterestedin,int tnChooseyourrewards)
        {
            string tcResult = string.Empty;
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            tcResult = objDLLClass.getUpdatereferraldetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode, tcReferralname, tcMobilenumber, tcInterestedin, tnChooseyourrewards);
            objDLLClass = null;
            return tcResult;

        }
        /// <summary>
        /// Returns the library's list of referral interest options as it is, without parameters or
        /// error handling.
        /// </summary>
        public string getReferralinterestedin()
        {
            
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            string tcResult = objDLLClass.getReferralinterestedin();

            return tcResult;
        }

        public string getreferraldetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
                string tcResult = objDLLClass.getreferraldetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode);

                return tcResult;
 
        }

        /// <summary>
        /// Forwards the client bank details lookup, including the Dummy argument, to the library
        /// unchanged.
        /// </summary>
        public string getPayClientBankDetails(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string Dummy)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.getPayClientBankDetails(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, Dummy);
        }

        /// <summary>
        /// Passes the receipt fields, including the amount as a double and both Atom identifiers,
        /// to the library in the same order. Nothing is caught, so library exceptions reach the
        /// caller.
        /// </summary>
        public string SetReceiptEntry(string ClientCode, string Exchange, string BankTranId, string Bankcode, string AccountNo, string AccountType, double Amount,string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string AtomBankTranId,string AtomMerchId)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.SetReceiptEntry(ClientCode, Exchange, BankTranId, Bankcode, AccountNo, AccountType, Amount,lcFirmnumber,lcFinancialYear,lcBranchId,lcDataString, AtomBankTranId,AtomMerchId);

        }

        public string setPayementDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcRecordString, string lcMenuName)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();

                string tcResult = objDLLClass.setPayementDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, lcRecordString, lcMenuName);

                return tcResult;
            
        }

        /// <summary>
        /// Unlike most operations here, this one catches exceptions, logs them and returns an "F|"
        /// string with the message and trace.
        /// </summary>
        public string getRazorPayDetails(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string tcResult = string.Empty;
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            try
            {
                tcResult = objDLLClass.getRazorPayDetails(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            }
            catch(Exception ex)
            {
                tcResult = "F| " + Environment.NewLine + "Error : " + ex.Message.ToString() + Environment.NewLine + "Trace : " + ex.StackTrace;
                objDLLClass.WriteServiceMessage(tcResult);
            }
            return tcResult;
        }

        /// <summary>
        /// A marker line is logged before every call, so each request's log output can be found in
        /// the service log. Exceptions are turned into an "F|" string that also includes the inner
        /// exception, then logged and returned.
        /// </summary>
        public string getOrderId(string lcFirmNumber, string lcClientCode, string lcBranchId, string lcFinancialYear, string lcBankName, string lcIFSCCode, string lcAccountNo, string lcAccountName, long lnAmount, string lcPaymentMethod, string lcMerchantId, string lcDataString)
        {
            string tcResult = string.Empty;
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            objDLLClass.WriteServiceMessage("------------------Debugging Razorpay starts-------------------");
            try
            {
                tcResult = objDLLClass.getOrderId(lcFirmNumber, lcClientCode, lcBranchId, lcFinancialYear, lcBankName, lcIFSCCode, lcAccountNo, lcAccountName, lnAmount, lcPaymentMethod, lcMerchantId, lcDataString);
            }
            catch (Exception ex)
            {
                tcResult = "F| " + Environment.NewLine + "Inner Exception : " + ex.InnerException + "Error : " + ex.Message.ToString() + Environment.NewLine + "Trace : " + ex.StackTrace;
                objDLLClass.WriteServiceMessage(tcResult);
                
            }
            return tcResult;
        }

        public string generateChatToken(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.generateChatToken(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

        }

        /// <summary>
        /// The token number selects the chat conversation whose details the library returns for the
        /// given report type.
        /// </summary>
        public string getChatDetails(string tcClientcode, long nTokenNumber, string ReportType, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.getChatDetails(tcClientcode, nTokenNumber, ReportType, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);   
        }

        /// <summary>
        /// The attachment can arrive as a URL, as Base64 content, or as both. Both are forwarded to
        /// the library unchanged along with the caller marker.
        /// </summary>
        public string SendChatMessage(string tcClientcode, string lcFirmnumber, long ntokennumber, string cmobile, string nimeinumber, string csendermessage, string AttachmentUrl, string lcBase64, string CalledBy, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.SendChatMessage(tcClientcode, lcFirmnumber, ntokennumber, cmobile, nimeinumber, csendermessage, AttachmentUrl, lcBase64, CalledBy, lcFinancialYear, lcBranchId, lcDataString);

        }

        public string ChatCloseStatus(string lcClientcode, long nTokenNumber, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.ChatCloseStatus(lcClientcode, nTokenNumber, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

        }

        public string UploadData(string lcBase64, string lcFileName)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.UploadData(lcBase64, lcFileName);

        }

        public string IPVStatus(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.IPVStatus(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

        }

        /// <summary>
        /// The public name is IPVOtp, but it calls the library's GenerateOtp, passing tcCallingfor
        /// through as it is.
        /// </summary>
        public string IPVOtp(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString,string tcCallingfor)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.GenerateOtp(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,tcCallingfor);

        }
        /// <summary>
        /// Callers that leave out the last three arguments send "N", 0 and an empty consent string,
        /// and these values reach the library unchanged.
        /// </summary>
        public string IPVSave(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string cMobile ,string cQuestions,string pVedioclip, string pVedioclipFileName, string cDocumenttype, string pUploadeddoc, string pUploadeddocFileName,string lcKraaddressIPV,string lcKRAaddressdetails, string pPancopyfilename, string pPhotocopyfilename, string pOtherprooffilename,string tcOTPbasedverification= "N", int tnVerificationOTP= 0,string tcConsentforNochange = "")
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.IPVSave(tcClientcode, lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,  cMobile , cQuestions, pVedioclip,  pVedioclipFileName,  cDocumenttype,  pUploadeddoc,  pUploadeddocFileName, lcKraaddressIPV, lcKRAaddressdetails,pPancopyfilename, pPhotocopyfilename,  pOtherprooffilename  ,tcOTPbasedverification, tnVerificationOTP, tcConsentforNochange);

        }
        /// <summary>
        /// Forwards the Base64 content and target file name to the library, which does the
        /// conversion and returns its own result string.
        /// </summary>
        public string ConvertBase64toFile(string lcBase64, string lcFileName)
        {
            TelteZa.TelteZaClass objDLLClass = new TelteZa.TelteZaClass();
            return objDLLClass.ConvertBase64toFile(lcBase64, lcFileName);

        }
        //hard coding the options. Not considering it from menu list
        public string getOptiontype(string lcMenuName, string lcMethodType)
        {
            // The result stays empty when no branch below matches, so an unknown menu name or
            // method code returns "".
            var lcResult = string.Empty;

            // The menu tests use ordinal, case-sensitive Contains and run in order, so the first
            // match wins. For example, "MCX-BSE" goes to the MCX branch and never reaches the BSE
            // one. A null menu name throws.
            if (lcMenuName.Contains("NSE-CM"))
            {
                // Under NSE-CM, only SPMRG and MTM give a label; every other code returns "".
                if (lcMethodType == "SPMRG" || lcMethodType == "MTM")
                {
                    lcResult = "Equity";
                }
            }
            else if (lcMenuName.Contains("CD-O"))
            {
                // Any method code, even an empty one, gives "CDS-OPT" for a menu containing
                // "CD-O".
                lcResult = "CDS-OPT";
            }
            else if (lcMenuName.Contains("NSE- OPT"))
            {
                if (lcMethodType == "FU" || lcMethodType == "MTM_FO")
                {
                    lcResult = "NSE-FUT";
                }
                else if (lcMethodType == "SPMRG" || lcMethodType == "MTM")
                {
                    lcResult = "SPAN MARGIN";
                }
                else if (lcMethodType == "MTM_OPT" || lcMethodType == "OPT")
                {
                    lcResult = "NSE-OPT";
                }
                else if (lcMethodType == "MTM_CUR" || lcMethodType == "CUR")
                {
                    lcResult = "CURRENCY";
                }
            }
            else if (lcMenuName.Contains("MCX"))
            {
                // FU is tested first here, so "FU" under an MCX menu gives "MCX-FUT".
                if (lcMethodType == "FU")
                {
                    lcResult = "MCX-FUT";
                }
                else if (lcMethodType == "CA" || lcMethodType == "DIV")
                {
                    lcResult = "Future";
                }
                else if (lcMethodType == "SPMRG" || lcMethodType == "MTM")
                {
                    lcResult = "MCX-OPT";
                }
                else if (lcMethodType == "MTM_FO")
                {
                    lcResult = "MCX-FUT";
                }
                else if (lcMethodType == "MTM_CUR" || lcMethodType == "CUR" || lcMethodType == "FU")
                {
                    lcResult = "CURRENCY";
                }

            }
            else if (lcMenuName.Contains("NSE-OPT"))
            {
                // This mirrors the spaced branch above without the currency case, so "NSE-OPT"
                // with "CUR" returns "".
                if (lcMethodType == "FU" || lcMethodType == "MTM_FO")
                {
                    lcResult = "NSE-FUT";
                }
                else if (lcMethodType == "SPMRG" || lcMethodType == "MTM" )
                {
                    lcResult = "SPAN MARGIN";
                }
                else if (lcMethodType == "MTM_OPT" || lcMethodType == "OPT")
                {
                    lcResult = "NSE-OPT";
                }
            }
            else if (lcMenuName.Contains("OTHERS"))
            {
                if (lcMethodType == "CA" || lcMethodType == "DIV")
                {
                    lcResult = "CDS-FUT";
                }
                else if (lcMethodType == "SPMRG" || lcMethodType == "MTM")
                {
                    lcResult = "ALL COMMODITIES";
                }
                else if (lcMethodType == "MTM_FO" || lcMethodType == "FU")
                {
                    // Futures codes and currency codes both map to the same "OTHERS" label in this
                    // branch.
                    lcResult = "OTHERS";
                }
                else if (lcMethodType == "MTM_CUR" || lcMethodType == "CUR")
                {
                    lcResult = "OTHERS";
                }
            }
            else if (lcMenuName.Contains("BSE"))
            {
                // Under BSE, futures codes and CA/DIV both give "BSE-FUT", while SPMRG/MTM give
                // "BSE-OPT".
                if (lcMethodType == "MTM_FO" || lcMethodType == "FU")
                {
                    lcResult = "BSE-FUT";
                }
                else if (lcMethodType == "CA" || lcMethodType == "DIV")
                {
                    lcResult = "BSE-FUT";
                }
                else if (lcMethodType == "SPMRG" || lcMethodType == "MTM")
                {
                    lcResult = "BSE-OPT";
                }

            }
            return lcResult;
        }
    }

}
