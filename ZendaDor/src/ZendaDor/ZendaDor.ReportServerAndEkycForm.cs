/*
 * Fetches report files from a remote report server and exposes the client-onboarding form
 * operations as string-returning service methods. Most methods build a new TelteZa.TelteZaClass
 * for the call and hand their arguments to the method of the same name, so no state is shared
 * between calls. Replies use a text convention: a success value begins with "<s", and several
 * methods test only those first two characters before going on. GetMyReportPDF reads the server
 * address from configuration, asks the server for file names, then downloads each file with the
 * same WebClient. GetMyReportPDF, Uploaderrorfile and the dashboard branch of getEkycData can each
 * write a file under the Reports folder of the application's base directory.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Security;
using System.Security.Policy;
using System.Windows.Forms;


namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Returns "" when the server reply is not a usable string payload, "Error :" plus the
        /// message on any exception, and otherwise "&lt;string" followed, with no closing '&gt;',
        /// by the downloaded file name or names. lcITR is compared only with "Y".
        /// </summary>
        public string GetMyReportPDF(string tcQueryString, string tcPDFFilename, string lcITR = "N")
        {

            // Stays empty unless at least one download leaves a file on disk, so an empty result
            // means nothing was saved.
            string lcreturn = string.Empty;
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();


            DataTable ldtmpcoll = new DataTable();
            try
            {
                string lcReportserverurl = "";
                // The configured value is used only when it is not blank; otherwise the address
                // stays "" and the request below is built from the relative path alone.
                string lcgetWebConfigColl = ldml.getWebConfigColl("Reportingserverurl", true, out ldtmpcoll, "", "");
                if (lcgetWebConfigColl != null && !string.IsNullOrWhiteSpace(lcgetWebConfigColl))
                    lcReportserverurl = lcgetWebConfigColl;
                ldtmpcoll = new DataTable();
                // Turns the HTML entity for a slash back into "/" so a value stored in encoded
                // form becomes a usable URL.
                lcReportserverurl = lcReportserverurl.Replace("&#47;", "/");


                // Logs the exact request URL before calling, so a failed request can be matched
                // with its address.
                ldml.WriteServiceMessage(lcReportserverurl + "/GetMyReportPDF?tcQueryString=" + tcQueryString);

                WebClient wc = new WebClient();
                // tcQueryString is appended without any encoding, so the caller has to pass text
                // that is already valid in a URL. The raw reply is logged on the next line.
                string lresult = wc.DownloadString(lcReportserverurl + "/GetMyReportPDF?tcQueryString=" + tcQueryString);
                ldml.WriteServiceMessage("<ReportServerOutput>" + lresult);

               

                // An XML reply carries a declaration before its element, and everything before the
                // first "<string" is cut off. For example, "<?xml version=...?><string
                // ...>a.pdf</string>" has "xml version=" at index 2, so the text is cut to begin
                // at "<string". A declaration with no "<string" element makes Substring(-1) throw,
                // and the catch reports it.
                if (!lresult.StartsWith("Exception in function") && lresult.IndexOf("xml version=") > 0)
                {
                    lresult = lresult.Substring(lresult.IndexOf("<string"));
                }
              

                // Server error text and any other reply that does not start with the element fall
                // out here with an empty result.
                if (string.IsNullOrWhiteSpace(lresult) || !lresult.StartsWith("<string"))
                    return lcreturn;

                string lcspathname = "";
                string lcoutfile = "";
                string lcurl = "";

                // Only the closing tag is removed, so the opening "<string ...>" tag stays on the
                // text.
                string lcjval = lresult.Replace("</string>", "");

                // "#~#" separates several file names in one reply, and each name is downloaded on
                // its own.
                if (lcjval.Contains("#~#"))
                {
                    string[] larr = lcjval.Split(new string[] { "#~#" }, StringSplitOptions.None);
                    if (larr != null && larr.Length > 0)
                    {
                        // The result is built as "<string" plus names joined by "#~#". For
                        // example, a reply listing a.pdf and b.pdf that both download gives
                        // "<stringa.pdf#~#b.pdf".
                        lcreturn = "<string";
                        foreach (string lco in larr)
                        {
                            // Skips the empty pieces that a leading, trailing or doubled separator
                            // leaves.
                            if (string.IsNullOrWhiteSpace(lco))
                                continue;

                            // Only the first piece carries the opening tag, and stripping it here
                            // leaves the bare name used for the local file and for the result.
                            lcoutfile = lco.Replace(@"<string xmlns='http://schemas.microsoft.com/2003/10/Serialization/'>", "");
                            lcspathname = (AppDomain.CurrentDomain.BaseDirectory + "Reports\\" + lcoutfile);

                            // Replace changes only the text "GetMyReportPDF" wherever it appears
                            // in the configured address. A piece containing "~~~" is put in as it
                            // stands, and any other piece is wrapped as a GetImage request with
                            // oldFilepath.
                            if (lco.Contains("~~~"))
                                lcurl = lcReportserverurl.Replace("GetMyReportPDF", lco);
                            else
                                lcurl = lcReportserverurl.Replace("GetMyReportPDF", "GetImage?oldFilepath=" + lco);

                            // Backslashes from Windows-style paths become forward slashes, so they
                            // read as URL path segments.
                            lcurl = lcurl.Replace(@"\", "/");
                            // Quotes become spaces and Trim removes only those at the ends, so a
                            // quote inside the text stays as a space.
                            lcurl = lcurl.Replace('"', ' ').Trim();
                            lcspathname = lcspathname.Replace('"', ' ').Trim();
                            // Overwrites any existing file of that name. A failed download throws
                            // out of the whole loop, so files saved earlier stay on disk while the
                            // method returns "Error :".
                            wc.DownloadFile(lcurl, lcspathname);
                            // A name is reported only when its file exists after the download.
                            if (File.Exists(lcspathname))
                                lcreturn = lcreturn + lcoutfile + "#~#";
                        }
                        // Removes the trailing three-character separator. If no file was saved,
                        // the result is just "<string".
                        if (lcreturn.EndsWith("#~#"))
                            lcreturn = lcreturn.Substring(0, lcreturn.Length - 3);

                    }

                }
                else
                {
                    // In the single-file branch the name returned comes from the caller's
                    // tcPDFFilename, not from the server reply.
                    lcoutfile = Path.GetFileName(tcPDFFilename);

                    lcjval = lcjval.Replace('"', ' ').Trim();

                    if (lcjval.Contains("~~~"))
                        lcurl = lcReportserverurl.Replace("GetMyReportPDF", lcjval);
                    else
                        lcurl = lcReportserverurl.Replace("GetMyReportPDF", "GetImage?oldFilepath=" + lcjval);

                    // The URL gets the same slash conversion as in the multi-file branch.
                    lcurl = lcurl.Replace(@"\", "/");
                    // The file is written only inside the application's folder, where every
                    // caller's report folder lies.
                    if (!Path.GetFullPath(tcPDFFilename).StartsWith(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory), StringComparison.OrdinalIgnoreCase))
                        return lcreturn;
                    // Writes straight to the caller's path, which has to lie in an existing
                    // folder, and overwrites any file already there.
                    wc.DownloadFile(lcurl, tcPDFFilename);
                    if (File.Exists(tcPDFFilename))
                    {
                        // For example, with tcPDFFilename "...\Reports\x.pdf" the result is
                        // "<stringx.pdf", or "<string" plus the full path when lcITR is "Y".
                        lcreturn = "<string" + (lcITR == "Y" ? tcPDFFilename : lcoutfile);
                    }
                    else
                    {
                        // The result stays "" here, so callers see the same value as for an
                        // unusable reply.
                        ldml.WriteServiceMessage("Error :File Creation");
                    }

                }
            }
            catch (Exception ex2)
            {
                // Exceptions are turned into text rather than rethrown, so callers must check for
                // the "Error :" prefix.
                lcreturn = "Error :" + ex2.Message;
            }


            return lcreturn;

        }


        /// <summary>
        /// Decodes the Base64 text and writes the bytes under Reports with the given file name. It
        /// returns the fixed "&lt;string&gt;error.txt&lt;/string&gt;" on success whatever the name
        /// was, and "" on bad Base64, a rejected name or a write failure.
        /// </summary>
        public string Uploaderrorfile(string tcFiledata, string lcFileName)
        {
            string lcpdfpath = "<string>error.txt</string>";
            try
            {

                // Text that is not Base64 throws FormatException here, and the catch turns that
                // into "".
                byte[] data = Convert.FromBase64String(tcFiledata);
                // The Reports folder is created on first use, so the write below does not fail for
                // a missing directory.
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Reports"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Reports");
                }

              

                // Both paths go through GetFullPath so that ".." segments are resolved before they
                // are compared. For example, "..\web.config" resolves above Reports and is
                // rejected.
                string lcReportsdir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"Reports\");
                string lcTargetfile = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"Reports\" + lcFileName);
                // The length test rejects an empty name, because that resolves to the Reports
                // folder itself rather than to a file.
                if (!lcTargetfile.StartsWith(lcReportsdir, StringComparison.OrdinalIgnoreCase) || lcTargetfile.Length == lcReportsdir.Length)
                {
                    return "";
                }

                // Replaces any existing file of the same name.
                File.WriteAllBytes(lcTargetfile, data);
            }
            catch (Exception)
            {
                return "";
            }

            return lcpdfpath;
        }



        /// <summary>
        /// Logs the CDSL holding and closing dates joined by "~", then forwards all twelve
        /// arguments unchanged and in the same order.
        /// </summary>
        public string CheckDPholdingforclosure(string tcCDSLFinyear, string tnCDSLFirmnumber, string tcCDSLDPID, string tcCDSLBoid,
            string tcCDSLHoldingdate, string tnNSDLfirmnumber, string tcNSDLDPID, string tcNSdlBOId, string lcNsdlHoldingdate, string lcNSDLClosingdate, string tcNSDLFinyear, string lcCDSLClosingDate = "")
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            ldml.WriteServiceMessage("Tests :" + tcCDSLHoldingdate + "~" + lcCDSLClosingDate);
            return ldml.CheckDPholdingforclosure(tcCDSLFinyear, tnCDSLFirmnumber, tcCDSLDPID, tcCDSLBoid, tcCDSLHoldingdate, tnNSDLfirmnumber, tcNSDLDPID, tcNSdlBOId, lcNsdlHoldingdate, lcNSDLClosingdate, tcNSDLFinyear, lcCDSLClosingDate);
        }


        /// <summary>
        /// The helper's reply comes back untouched, so its "&lt;s" convention decides success for
        /// the caller.
        /// </summary>
        public string getRekycstatus(int tnAngleselection, string tcClientcode, string tcDepository, string tcDPboid, string tcFirmNumber, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getRekycstatus(tnAngleselection, tcClientcode, tcDepository, tcDPboid,
                 tcFirmNumber,  lcDataString,  lcFinancialYear,  lcBranchId);
        }




        /// <summary>
        /// The parameters go on positionally, so a change to the helper's parameter order must be
        /// mirrored here.
        /// </summary>
        public string UpdateLoginDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,
            int tnAngleselection, int tnOption, string tcFormcode, string tcClientname,string tcMobile, string tcEmailaddress, string tcLocation)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateLoginDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString,
            tnAngleselection, tnOption, tcFormcode, tcClientname, tcMobile, tcEmailaddress, tcLocation);
        }


        /// <summary>
        /// tcOCRdone defaults to "N" when the client leaves it out, and that value is forwarded.
        /// </summary>
        public string UpdateKYCCheckDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
           , string tcFormcode, string tcPannumber, string tcBirthdate, string tcIsUSCitizen, string tcIsKRAVerified, string tcKraresponse
           , string tcMobileFamily, string tcEmailFamily, string tcConsentforEsign, string tcConsentline, string tcMobileFamilypername, string tcEmailFamilypername, string tcCityofbirth
           , string tcAuthforInterExch, string tcEconfirmation, string tcAuthforFundSecurities, string tcOCRdone = "N")
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateKYCCheckDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
            , tcFormcode, tcPannumber, tcBirthdate, tcIsUSCitizen, tcIsKRAVerified, tcKraresponse
           , tcMobileFamily, tcEmailFamily, tcConsentforEsign, tcConsentline, tcMobileFamilypername, tcEmailFamilypername, tcCityofbirth
          , tcAuthforInterExch, tcEconfirmation, tcAuthforFundSecurities, tcOCRdone);

        }

        /// <summary>
        /// Forwards more than fifty address, identity and proof fields positionally. Any field
        /// added or reordered on either side has to be changed in both lists, or values land in the
        /// wrong columns without a compile error when the types match.
        /// </summary>
        public string UpdateProfileDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
             , string tcFormcode, string tcPrefix, string tcFirstname, string tcSecondname, string tcLastname, string tcNameasperpan, string tcFatherspouseflag, string tcFatherspouseprefix
             , string tcFatherspousename, string tcMothersname, string tcGender, string tcMaritalstatus, string tcOccupation, string tcOtheroccupation
             , string tcNationality, string tcOthernationality, string tcResdstatuscode, string tcResphoneno, string tcCorrsaddline1, string tcCorrsaddline2, string tcCorrsaddline3
             , string tcCorrsaddcountry, string tcCorrsaddstate, string tcCorrsaddcity, string tcCorrsaddpin, string tcCorraddressproof, string tcCorraddressrefid, string tdCorraddressproofissuedt, string tdCorraddressproofexpirydt
             , string tcSameascorrespondence, string tcPermaddline1, string tcPermaddline2, string tcPermaddline3
             , string tcPermaddcountry, string tcPermaddstate, string tcPermaddcity, string tcPermaddpin, string tcPfraddressproof, string tcPfraddressproofrefid, string tdPfraddressproofissuedt, string tdPfraddressproofexpirydt
             , string tcAddressasperkra, string tcKYCchange, string tcPannamematch, string tcPandobmatch, string tcDigilockerstatus, string tcOCRdone)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateProfileDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
                 , tcFormcode, tcPrefix, tcFirstname, tcSecondname, tcLastname, tcNameasperpan, tcFatherspouseflag, tcFatherspouseprefix
                 , tcFatherspousename, tcMothersname, tcGender, tcMaritalstatus, tcOccupation, tcOtheroccupation
                 , tcNationality, tcOthernationality, tcResdstatuscode, tcResphoneno, tcCorrsaddline1, tcCorrsaddline2, tcCorrsaddline3
             , tcCorrsaddcountry, tcCorrsaddstate, tcCorrsaddcity, tcCorrsaddpin, tcCorraddressproof, tcCorraddressrefid, tdCorraddressproofissuedt, tdCorraddressproofexpirydt
            , tcSameascorrespondence, tcPermaddline1, tcPermaddline2, tcPermaddline3
             , tcPermaddcountry, tcPermaddstate, tcPermaddcity, tcPermaddpin, tcPfraddressproof, tcPfraddressproofrefid, tdPfraddressproofissuedt, tdPfraddressproofexpirydt
             , tcAddressasperkra, tcKYCchange, tcPannamematch, tcPandobmatch, tcDigilockerstatus, tcOCRdone);

        }




        /// <summary>
        /// Net worth and the two years-of-experience values are ints, so the service's deserializer
        /// must turn the client's values into numbers before this runs.
        /// </summary>
        public string UpdateBankIncomeDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
           , string tcFormcode, string tcGstnumber, string tcAuthorizationtype, string tdAuthorizationdate, string tcPepstatus, string tcEducation, string tcAnnualincome
                , int tnNetworth, string tdNetworthdate, string tcPermaddresstypeflag, string tcCorresaddresstypeflag
                , string tdDeclarationdate, string tcDeclarationplace, string tcDocipvcode, string tdDocipvdate, string tcNameofpersondoingipv, string tcIpvpersondesignation
                , string tcOrgpersonipv, string tcPriorexperienceflag, int tnYearsincommodities, int tnYearsinotherinvestment, string tcDocsubmissioncode
               , int tnUpdateBank, string tcBankdetails, string tcOCRdone)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateBankIncomeDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
                 , tcFormcode, tcGstnumber, tcAuthorizationtype, tdAuthorizationdate, tcPepstatus, tcEducation, tcAnnualincome
                ,tnNetworth, tdNetworthdate, tcPermaddresstypeflag, tcCorresaddresstypeflag
                , tdDeclarationdate, tcDeclarationplace, tcDocipvcode, tdDocipvdate, tcNameofpersondoingipv, tcIpvpersondesignation
                , tcOrgpersonipv, tcPriorexperienceflag, tnYearsincommodities, tnYearsinotherinvestment, tcDocsubmissioncode
               , tnUpdateBank, tcBankdetails, tcOCRdone);

        }


        /// <summary>
        /// The segment flags, DP details and scheme go on unchanged. Their meaning and the checks
        /// on them belong to the helper.
        /// </summary>
        public string UpdateSegmentDPDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
            , string tcFormcode, string tcIntroducercode, string tcEquityFlag, string tcCommodityFlag, string tcCurrencyFlag
            , string tcFutureoptionflag, string tcMutualfundflag, string tcExistingdpflag, string tcDPdetails, string tcNewdpopenflag, string tcSelectdp
            , string tcPoaflag, string tcBrokerageScheme, string tcNSCCLFlag, string tcICCLFlag)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateSegmentDPDetails(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString,  tnAngleselection
             , tcFormcode,  tcIntroducercode,  tcEquityFlag,  tcCommodityFlag,  tcCurrencyFlag
             ,  tcFutureoptionflag,  tcMutualfundflag,  tcExistingdpflag,  tcDPdetails,  tcNewdpopenflag,  tcSelectdp
             ,  tcPoaflag,  tcBrokerageScheme,  tcNSCCLFlag,  tcICCLFlag);
        }


        
        /// <summary>
        /// tcFilePath and tcDocdetails go on as they are; this method writes no file.
        /// </summary>
        public string UpdateDocumentDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
            , string tcFormcode, string tcFilePath, string tcDocdetails)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateDocumentDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
            , tcFormcode, tcFilePath, tcDocdetails);
        }


        /// <summary>
        /// The document id is an int and is forwarded under the parameter's own spelling.
        /// </summary>
        public string DeleteDocuments(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
            , string tcFormcode, int tnDcoumentid)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.DeleteDocuments(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString,  tnAngleselection
             ,  tcFormcode,  tnDcoumentid);
        }


        /// <summary>
        /// Forwards the user name for the form selected by tnAngleselection.
        /// </summary>
        public string UpdateAssignuser(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcUsername)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateAssignuser(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection, tcUsername);
        }


        /// <summary>
        /// lbClearotp is passed as a bool, and the helper decides whether the stored OTP is set or
        /// cleared.
        /// </summary>
        public string Updateotp(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
            , string tcFormcode, bool lbClearotp)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.Updateotp(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
                , tcFormcode, lbClearotp);
        }

        /// <summary>
        /// The mobile and email OTPs are forwarded together, so both are checked in one call.
        /// </summary>
        public string Confirmotp(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
            , string tcFormcode, string tcConfirmotp , string tcConfirmEmailotp)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.Confirmotp(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString,  tnAngleselection
             ,  tcFormcode,  tcConfirmotp, tcConfirmEmailotp);
        }


        /// <summary>
        /// Forwards the filter values, including the date range strings, without parsing them here.
        /// </summary>
        public string getEkycloginDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
            , int tnoption, string tcUserid, string tcClientstatus, string tcFormcode, string tdStartequestdate, string tdEndrequestdate, string tcpendingtoacopen, string tcCurrentstage)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getEkycloginDetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
           , tnoption, tcUserid, tcClientstatus, tcFormcode, tdStartequestdate, tdEndrequestdate, tcpendingtoacopen, tcCurrentstage
           );
        }

        /// <summary>
        /// When tlDashBoard is set and the helper's reply does not start with "&lt;s", the returned
        /// DataSet is rendered as a dashboard PDF under Reports and its file name is returned
        /// instead. rtrn must have at least two characters for the test below.
        /// </summary>
        public string getEkycData(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection
           , int tnoption, string tcUserid, string tcClientstatus, string tcFormcode, int tnNomineeno, bool tlDashBoard)
        {
            DataSet tods = new DataSet();
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            string rtrn = ldml.getEkycData(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection
          , tnoption, tcUserid, tcClientstatus, tcFormcode, tnNomineeno, tlDashBoard,out tods);

            string lcStatus;
            Color cTxtcolor;
            string lcreturn = "";
            string lcFilename;
            if (tlDashBoard)
            {

                if (rtrn.Substring(0, 2) != "<s")
                {
                    // The form code is decoded before it becomes part of the PDF file name.
                    tcFormcode = Decodethestring(tcFormcode);
                    lcStatus = "Client Onboarding";
                    cTxtcolor = Color.Black;


                    // Without any tables there is nothing to render, and the helper's reply is
                    // returned unchanged.
                    if (tods.Tables.Count > 0)
                    {

                        // The stamp uses a 12-hour clock with AM/PM to the minute; 2:05 PM gives
                        // "0205PM". A second request for the same code in the same minute maps to
                        // the same file, which the delete below clears first.
                        lcFilename = "EkycDashBoard" + tcFormcode + DateTime.Now.ToString("yyyyMMddhhmmtt") + ".pdf";
                        String PdfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "Reports", lcFilename);
                        global::ZendaDor.Reports.EKYC_DashBoard Cubedashboard = new global::ZendaDor.Reports.EKYC_DashBoard(cTxtcolor, tods);

                        if (File.Exists(PdfPath))
                            File.Delete(PdfPath);
                        Cubedashboard.ExportToPdf(PdfPath);
                        // Unlike GetMyReportPDF, this prefix includes the closing '>'.
                        lcreturn = "<string>" + lcFilename;
                        rtrn = lcreturn;
                    }
                }
            }

            return rtrn;
        }



        /// <summary>
        /// Passes the status text on; the allowed status values are decided by the helper.
        /// </summary>
        public string Updateformstatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcStatus)
        {
            
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.Updateformstatus( lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString,  tnAngleselection, tcFormcode,  tcStatus);
        }

        /// <summary>
        /// This lookup and the ones below forward the firm, year, branch and data string, plus an
        /// optional code where the method takes one.
        /// </summary>
        public string getAddresstype(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getAddresstype(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString);
        }

        public string getPoliticalconn(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcPoliticalconn)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getPoliticalconn(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString, lcPoliticalconn);
        }


        public string getDocsubmission(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcDocSubmissioncode)
        {
            
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getDocsubmission(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString,  tcDocSubmissioncode);
        }


        public string getAnnualincome(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcAicode)
        {
           
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getAnnualincome(lcFirmNumber,  lcFinancialYear,  lcBranchId,  lcDataString, lcAicode);
        }



        public string getEducationcode(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcEducationcode)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getEducationcode(lcFirmNumber,  lcFinancialYear,  lcBranchId, lcDataString, lcEducationcode);
        }

        public string getIntroducerMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIntroducer)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getIntroducerMaster(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcIntroducer);
        }

        public string getBrokSchemeMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getBrokSchemeMaster(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
        }


        /// <summary>
        /// The helper's PAN check runs first. Only a reply starting with "&lt;s" leads to decoding
        /// the PAN and calling VerifyPanNumber with the mobile, source, birth date and data string.
        /// </summary>
        public string pancheckwithAPI(int tnAngleselection, string tcPannumber,bool lbCalledfromccm, string cMobileNumber, string cVerifyFrom, string lcDOB, string lcDataString)
        {

            string lcReturn = "";
            string lcReturn1 = "";

            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            lcReturn = ldml.pancheckwithAPI(tnAngleselection, tcPannumber,lbCalledfromccm);

            if (lcReturn.Substring(0, 2) == "<s")
             {
                tcPannumber = Decodethestring(tcPannumber);
                lcReturn1= VerifyPanNumber(tcPannumber, cMobileNumber, cVerifyFrom, lcDOB, lcDataString);
            }

            // A second reply that does not start with "<s" replaces the first. Otherwise the two
            // are joined: "<string>OK" and "<string>Valid" give "<string>OK~ :Valid".
            if (lcReturn1.Substring(0, 2) != "<s")
            {
                lcReturn = lcReturn1;
            }
            else
            {
                lcReturn = lcReturn + "~ :" + lcReturn1.Replace("<string>", "");
            }

            return lcReturn;


        }

        /// <summary>
        /// Both image names and the folder path are forwarded, and the comparison result comes back
        /// as the helper's string.
        /// </summary>
        public string ImageComparewithAPI(int tnAngleselection, string tcFilepath, string tcImageFile1, string tcImageFile2)
        {

            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.ImageComparewithAPI(tnAngleselection, tcFilepath, tcImageFile1, tcImageFile2);
          
        }




        /// <summary>
        /// Takes no arguments and returns the helper's reply as it is.
        /// </summary>
        public string getEmailMobileFamily()
        {


            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getEmailMobileFamily();       
        }


        /// <summary>
        /// The flag, data and family values are forwarded for the helper to check against the form
        /// and PAN.
        /// </summary>
        public string ValidateEmailMobileFamily(int tnAngleselection, string tcFormcode, string tcPannumber, string tcEmailMobileFlag, string tcEmailMobiledata, string tcFamily)
        {

            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.ValidateEmailMobileFamily( tnAngleselection,  tcFormcode,  tcPannumber,  tcEmailMobileFlag,  tcEmailMobiledata,  tcFamily);
        }



        /// <summary>
        /// The three CCM credentials are forwarded as plain strings with the depository, firm
        /// number and fees code.
        /// </summary>
        public string getDPfeesdetails(string lcCCMDataString, string lcCCMUserName, string lcCCMPassword, string tcDepository, int tnDpfirmnumber, string tcFeescode)

        {

            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getDPfeesdetails( lcCCMDataString,  lcCCMUserName,  lcCCMPassword,  tcDepository,  tnDpfirmnumber,  tcFeescode);
        }



        /// <summary>
        /// None of the four parameters reach the helper, so every caller gets the same
        /// configuration keys.
        /// </summary>
        public string getConfigkeys(string lcDataString, string lcFirmNumber, string lcFinancialYear, string lcBranchId)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.getConfigkeys();

        }

        /// <summary>
        /// Unlike GetMyReportPDF, this asks with an empty key and false and passes the option and
        /// data string instead. When the out table has rows, the reply becomes "&lt;string&gt;"
        /// plus the table as JSON; otherwise the helper's own string is returned.
        /// </summary>
        public string getWebConfigColl(string tcOption, string tcDataString)
        {
            string lcreturn = string.Empty;
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();
            DataTable ldt = new DataTable();

            lcreturn = ldml.getWebConfigColl("", false, out ldt, tcOption, tcDataString);

            if (ldt.Rows.Count > 0)
            {
                lcreturn = "<string>" + ldml.DataTableToJSONWithJSONNet(ldt, null);

            }


            return lcreturn;

        }

        /// <summary>
        /// The rejection details go on as one string for the form chosen by tnAngleselection and
        /// tcFormcode.
        /// </summary>
        public string UpdateRejectionDetails(int tnAngleselection, string tcFormcode, string tcRejectiondet)
        {
            TelteZa.TelteZaClass ldml = new TelteZa.TelteZaClass();

            return ldml.UpdateRejectionDetails(tnAngleselection, tcFormcode,  tcRejectiondet);
        }





    }



}
