/*
 * Builds one merged re-KYC PDF for a client, returns its file name, and hands back e-sign
 * coordinate text through the out parameter. Configuration values and the update flags decide
 * which reports are exported as intermediate PDFs under the application folder: segment forms,
 * then either the ReKYC2_CVLKra report (KYC or address changes) or the ReKYC2 report (other
 * changes), and optional confirmation and IBT letters. Those PDFs, then proof-document reports
 * built from the '~'-separated upload lists, then the uploaded PDF files themselves are appended
 * in a fixed order to one PdfDocumentProcessor and saved. The static helpers split and filter the
 * lists, keep resolved paths inside the working folder and read coordinator template files.
 */
using ZendaDor.Reports;
using System;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.Pdf;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        /// <summary>
        /// Each tn... string flag is compared with EncodedStrings.Get(9085) to mean "this part
        /// changes" and with EncodedStrings.Get(373) for the other state. tblKycdata row 0 supplies
        /// whatever the caller did not send. The result is EncodedStrings.Get(3288) plus the merged
        /// file name on success, EncodedStrings.Get(10882) plus the message on an exception, or an
        /// early message from one of the checks. The out value is set to "" first, so it is
        /// assigned on every return.
        /// </summary>
        public string getReKYCReport(string tcClientcode, string tcMobile, string tcEmailaddress, string tcKYCstring, string tcCorrAddressstring, string tcPfrAddressstring, string tcFatcastring, string tcBankdetailsstring, string tcDematdetailstring, string tnUpdateKYC, string tnUpdateperaddress, string tnUpdateCorraddress, string tnUpadateFatca, string tnUpdateMobile, string tnUpdatEmail, string tnUpdateBank, string tnUpdateDemat, string tnUpdateOtherdetails,
            string tcOtherdetailsstring, MemoryStream _logo, string lcCompanydetails, string tcMobilefamily, string tcEmailFamily, string tcEconfirmation,
            string tpDocimageforKYC, string tpDocimageforAddress, string lcPannumber, string lcdepositoryID, string lcdpname, int tnUpdatenominee,
            string tcNomineedetails, string tpDocimageforFatca, string tcNomineeproof, string tcBankdocument, string tcDematdocument, string tcIPVproofdetails, string tcClientSignaturefile, DataTable tblBank, DataTable tblKycdata, string tcClientname,
            string tcNomineeopted, string tcNomineeOptout, string tcFirmnumber, string tcFinancialyear, string tcPhotofile, int tnUpdateSegment,
            string tcSegmentActivationdetails, string tcSegmentDeActivationdetails, string tcSegmentproofdetails, string tcSchemedetails,string tcEsignmethod,out string tcEsigncoordinator)
        {
            
            string ret = "";
            // Configuration reads go through this object; the table it fills through the out
            // argument is not used afterwards.
            TelteZa.TelteZaClass dl = new TelteZa.TelteZaClass();
            DataTable lotbl = new DataTable();
            string lcworkingPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "PDF");
            // The CAMS PAN validation value is passed to the ReKYC2 report. font_name is compared
            // later to pick the proof-document mode, and that comparison can be forced by the
            // KYC/address branch.
            string lcCamspanvalidation = dl.getWebConfigColl("show_cams_pan_validation", true, out lotbl, "", "");
            string lcCamspanuat = dl.getWebConfigColl("uat_url_cams_pan", true, out lotbl, "", "");
            string lcCamspanprod = dl.getWebConfigColl("prod_url_cams_pan", true, out lotbl, "", "");
            string lcfontname = dl.getWebConfigColl("font_name", true, out lotbl, "", "");
            string lcEsigncoordinator = "";
            tcEsigncoordinator = "";
            // A failed read of esign_coordinator falls back to "N". The value reaches the proof
            // reports, and it chooses whether the depository name is added to the company name on
            // single proof pages.
            try
            {
                lcEsigncoordinator = dl.getWebConfigColl("esign_coordinator", true, out lotbl, "", "");
            }
            catch
            {
                lcEsigncoordinator = "N";
            }

            // llshowcams and llLastFourDigits are derived below. The two int switches read 1 when
            // the IBT letter or the e-mail verification letter is turned on in configuration.
            bool llshowcams = false;
            bool llLastFourDigits = false;
            int lnshowibtletter = 0;
            int lnshowemailverification = 0;

            var lcrekycpath = "";
            var lcaddressPath = "";
            var lcproofdocpath = "";
            var lcsegmentactvationpath = "";
            var lcsegmentdeactvationpath = "";
            var lcEconfirmationpath = "";
            var lcIBTLetterpath = "";
            var lcKRAtokenvalue = "";
            var lcIBTdetails = "";
            var lcCorraddresssummary = "";
            var lcBankaccountno = "";

            try
            {
                // True only when the FATCA flag means "changes" and every other flag holds the
                // opposite value, so a FATCA-only update. It feeds ReKYC2 and adds the FATCA
                // proofs and PDFs.
                llshowcams = tnUpadateFatca == EncodedStrings.Get(9085)
                    && tnUpdateBank == EncodedStrings.Get(373)
                    && tnUpdateCorraddress == EncodedStrings.Get(373)
                    && tnUpdateKYC == EncodedStrings.Get(373)
                    && tnUpdateperaddress == EncodedStrings.Get(373)
                    && tnUpdateMobile == EncodedStrings.Get(373)
                    && tnUpdatEmail == EncodedStrings.Get(373)
                    && tnUpdateDemat == EncodedStrings.Get(373)
                    && tnUpdateOtherdetails == EncodedStrings.Get(373);

                // A missing or non-numeric value throws in Convert.ToInt16. Both switches then
                // drop to 0, even if the first one had already been read.
                try
                {
                    lnshowibtletter = System.Convert.ToInt16(dl.getWebConfigColl(EncodedStrings.Get(11183), true, out lotbl, "", ""));
                    lnshowemailverification = System.Convert.ToInt16(dl.getWebConfigColl(EncodedStrings.Get(11198), true, out lotbl, "", ""));
                }
                catch
                {
                    lnshowibtletter = 0;
                    lnshowemailverification = 0;
                }

                lotbl = new DataTable();

                // The client code is part of every output file name, so it may name no folder.
                if (tcClientcode.IndexOfAny(new[] { '/', '\\' }) >= 0)
                    throw new UnauthorizedAccessException("Client code names a folder: " + tcClientcode);

                // An empty signature name stays empty. Otherwise it is resolved under the PDF
                // folder, and only its file name, with '~' removed, is passed to the reports.
                tcClientSignaturefile = string.IsNullOrWhiteSpace(tcClientSignaturefile) ? "" : Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "PDF", tcClientSignaturefile);
                // Element 0 of the "_#_"-separated company details fills the company parameter of
                // every report. The full string is passed to the report constructors.
                string[] lrcCompanydetails = lcCompanydetails.Split(new[] { "_#_" }, StringSplitOptions.None);
                // Appends the raw segment activation details to errstring.txt in the application
                // folder on every call.
                System.IO.File.AppendAllText((AppDomain.CurrentDomain.BaseDirectory + @"errstring.txt"), @"SegmentActivation----" + tcSegmentActivationdetails + "\r\n");

                // Segment activation and deactivation each get their own PDF, named with the
                // client code and a per-second timestamp. An existing file of the same name is
                // deleted first.
                if (tnUpdateSegment == 1)
                {
                    if (!string.IsNullOrWhiteSpace(tcSegmentActivationdetails))
                    {
                        //KRA & Exchange Segments
                        lcsegmentactvationpath = "segmentactivation" + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                        // EncodedStrings.Get(1319) is a format string taking the output folder
                        // (base directory plus EncodedStrings.Get(11328)) and the file name. The
                        // same pattern builds the form paths further down.
                        lcsegmentactvationpath = string.Format(EncodedStrings.Get(1319), System.AppDomain.CurrentDomain.BaseDirectory.ToString() + EncodedStrings.Get(11328), lcsegmentactvationpath);
                        // The fourth argument separates the activation report
                        // (EncodedStrings.Get(2044)) from the deactivation one ("N"). Otherwise
                        // the two exports are built the same way.
                        RekycSegment lbreport = new RekycSegment(lcCompanydetails, tcSegmentActivationdetails, tcSchemedetails, EncodedStrings.Get(2044));

                        lbreport.Parameters["companydetails"].Value = lrcCompanydetails[0];
                        lbreport.Parameters["clientname"].Value = tcClientname;
                        lbreport.Parameters["clientcode"].Value = tcClientcode;
                        if (System.IO.File.Exists(lcsegmentactvationpath))
                            System.IO.File.Delete(lcsegmentactvationpath);
                        lbreport.ExportToPdf(lcsegmentactvationpath);
                    }

                    if (!string.IsNullOrWhiteSpace(tcSegmentDeActivationdetails))
                    {
                        //Commodity Segments
                        lcsegmentdeactvationpath = "segmentdeactivation" + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                        lcsegmentdeactvationpath = string.Format(EncodedStrings.Get(1319), System.AppDomain.CurrentDomain.BaseDirectory.ToString() + EncodedStrings.Get(11328), lcsegmentdeactvationpath);
                        RekycSegment lbreport1 = new RekycSegment(lcCompanydetails, tcSegmentDeActivationdetails, tcSchemedetails, "N");

                        lbreport1.Parameters["companydetails"].Value = lrcCompanydetails[0];
                        lbreport1.Parameters["clientname"].Value = tcClientname;
                        lbreport1.Parameters["clientcode"].Value = tcClientcode;
                        if (System.IO.File.Exists(lcsegmentdeactvationpath))
                            System.IO.File.Delete(lcsegmentdeactvationpath);
                        lbreport1.ExportToPdf(lcsegmentdeactvationpath);
                    }

                }
                // The KRA token comes from the caller's other-details string when that part
                // changes, and otherwise from the stored folio number.
                if (tnUpdateOtherdetails == EncodedStrings.Get(9085))
                {
                    if (!string.IsNullOrWhiteSpace(tcOtherdetailsstring))
                    {
                        var lcKycdatestring = tcOtherdetailsstring.Split(new[] { "~" }, StringSplitOptions.None);
                        if (lcKycdatestring.Length > 0)
                        {
                            lcKRAtokenvalue = !string.IsNullOrWhiteSpace(lcKycdatestring[0]) ? lcKycdatestring[0] : "";
                            // The sixth '~' field becomes the IBT details. Only a non-blank value
                            // here lets the IBT letter be produced later.
                            lcIBTdetails = lcKycdatestring[5];
                        }
                    }
                }
                else
                {
                    if (tblKycdata != null)
                    {
                        if (tblKycdata.Rows.Count > 0)
                        {
                            // A non-blank folio is cut to its first 10 characters. A blank one is
                            // kept as it is.
                            lcKRAtokenvalue = !string.IsNullOrWhiteSpace(Convert.ToString(tblKycdata.Rows[0]["foliono"])) ? Convert.ToString(tblKycdata.Rows[0]["foliono"]).Substring(0,10) : Convert.ToString(tblKycdata.Rows[0]["foliono"]);
                        }
                    }
                }

                // The short correspondence address joins three '~' fields, either from the new
                // address (fields 0, 1 and 3) or from the stored ca1, ca3 and ca5. It is used only
                // inside the two letters.
                if (tnUpdateCorraddress == EncodedStrings.Get(9085))
                {
                    if(!string.IsNullOrWhiteSpace(tcCorrAddressstring))
                    {
                        var lcAddressstring = tcCorrAddressstring.Split(new[] { "~" }, StringSplitOptions.None);
                        if(lcAddressstring.Length>0)
                        {
                            lcCorraddresssummary = lcAddressstring[0] + "~" + lcAddressstring[1] + "~" + lcAddressstring[3];
                        }
                    }
                }
                else
                {
                    if (tblKycdata != null)
                    {
                        if (tblKycdata.Rows.Count > 0)
                        {
                            lcCorraddresssummary = Convert.ToString(tblKycdata.Rows[0]["ca1"]).Trim() + "~" + Convert.ToString(tblKycdata.Rows[0]["ca3"]).Trim() + "~" + Convert.ToString(tblKycdata.Rows[0]["ca5"]).Trim();
                        }
                    }
                }

                bool llmovetotemp = false;
                // Any KYC or address change takes this branch and produces the ReKYC2_CVLKra
                // report. Setting lcfontname here forces the one-report-per-proof mode when the
                // PDFs are merged. llmovetotemp is passed to each single proof report.
                if (tnUpdateCorraddress == EncodedStrings.Get(9085) || tnUpdateperaddress == EncodedStrings.Get(9085) || tnUpdateKYC == EncodedStrings.Get(9085))
                {
                    lcfontname = EncodedStrings.Get(2044);
                    llmovetotemp = true;

                    // When KYC is not sent as changed, the whole KYC summary is rebuilt from the
                    // stored row. Otherwise the caller's string gets the four stored bank fields
                    // appended. Both forms end with '~'.
                    if (tnUpdateKYC == EncodedStrings.Get(373))
                    {
                        tcKYCstring = tblKycdata.Rows[0]["first_hold_name"] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11610)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11631)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11654)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11673)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11704)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11719)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11748)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11783)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11808)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11843)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11884)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11923)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11958)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(11981)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12016)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12039)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12066)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12101)] + "~" +
                            tblKycdata.Rows[0]["bank_ac_num"] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12135)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12168)] + "~";
                    }
                    else
                    {
                        tcKYCstring = tcKYCstring + tblKycdata.Rows[0][EncodedStrings.Get(12101)] + "~" +
                            tblKycdata.Rows[0]["bank_ac_num"] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12135)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12168)] + "~";
                    }

                    // An address the caller did not send as changed is filled from the stored row,
                    // so the report always receives both the permanent and the correspondence
                    // summaries.
                    if (tnUpdateperaddress == EncodedStrings.Get(373))
                    {
                        tcPfrAddressstring = Convert.ToString(tblKycdata.Rows[0]["ca1"]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0]["ca3"]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12201)]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0]["ca5"]).Trim() + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12236)] + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12253)]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12274)]).Trim() + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12299)] + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12334)]).Trim() + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12369)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12418)];
                    }
                    if (tnUpdateCorraddress == EncodedStrings.Get(373))
                    {
                        tcCorrAddressstring = Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12469)]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12502)]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12535)]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12568)]).Trim() + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12599)] + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12614)]).Trim() + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12633)]).Trim() + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12656)] + "~" +
                            Convert.ToString(tblKycdata.Rows[0][EncodedStrings.Get(12689)]).Trim() + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12732)] + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(12779)];
                    }

                    string pathfortimage = "";
                    // KYC images are used when KYC changes, and the address images otherwise. Only
                    // the first entry whose upper-cased text starts with EncodedStrings.Get(12828)
                    // is taken, because the loop breaks after it.
                    string lcdocimages = tnUpdateKYC == EncodedStrings.Get(9085) ? tpDocimageforKYC : tpDocimageforAddress;
                    string[] tpDocimage = lcdocimages.Split(new[] { "~" }, StringSplitOptions.None);
                    for (int i = 0; i <= tpDocimage.Length - 1; i++)
                    {
                        if (tpDocimage[i].ToUpper().StartsWith(EncodedStrings.Get(12828)))
                        {
                            // When that entry also contains EncodedStrings.Get(1547), the method
                            // returns EncodedStrings.Get(12839) at once and produces no PDFs.
                            if (tpDocimage[i].ToUpper().Contains(EncodedStrings.Get(1547)))
                            {
                                return EncodedStrings.Get(12839);
                            }
                            pathfortimage = tpDocimage[i];
                            // The check is case-sensitive on the original text, so only
                            // "_Idtype=Pan" turns on llLastFourDigits for the KRA report and the
                            // proof reports.
                            if (pathfortimage.Contains("_Idtype=Pan"))
                            {
                                llLastFourDigits = true;
                            }
                            break;
                        }
                    }

                    // The image path must resolve inside the PDF working folder. Without a
                    // matching entry the photo file is used, and a blank photo returns
                    // EncodedStrings.Get(13016).
                    if (!string.IsNullOrWhiteSpace(pathfortimage))
                    {
                        lcrekycpath = CombineInFolder(lcworkingPath, pathfortimage);
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(tcPhotofile))
                            return EncodedStrings.Get(13016);
                        lcrekycpath = CombineInFolder(lcworkingPath, tcPhotofile);
                    }

                    //Kyc and Address INSERT or UPDATE or CorrAddress
                    lcaddressPath = EncodedStrings.Get(13097) + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                    lcaddressPath = string.Format(EncodedStrings.Get(1319), System.AppDomain.CurrentDomain.BaseDirectory.ToString() + EncodedStrings.Get(11328), lcaddressPath);

                    // The report receives the chosen image path, the KRA token and only the
                    // signature file name, with '~' removed. The summaries and flags go in through
                    // parameters.
                    ReKYC2_CVLKra lbrepkyc = new ReKYC2_CVLKra(_logo, lcCompanydetails, lcrekycpath, llLastFourDigits, lcKRAtokenvalue, tcClientcode, lcworkingPath, Path.GetFileName(tcClientSignaturefile).Replace("~", ""));
                    lbrepkyc.Parameters[EncodedStrings.Get(13110)].Value = lrcCompanydetails[0];
                    lbrepkyc.Parameters["ksumary"].Value = tcKYCstring;
                    lbrepkyc.Parameters["cksumary"].Value = tcCorrAddressstring;
                    lbrepkyc.Parameters["psumary"].Value = tcPfrAddressstring;
                    lbrepkyc.Parameters["llupdateperaddress"].Value = tnUpdateperaddress;
                    lbrepkyc.Parameters["llupdatecorraddress"].Value = tnUpdateCorraddress;
                    lbrepkyc.Parameters["llupdatemobile"].Value = tnUpdateMobile;
                    lbrepkyc.Parameters["llupdateemail"].Value = tnUpdatEmail;
                    // Mobile and e-mail come from the caller when those parts change, and
                    // otherwise from the stored second_hold columns.
                    lbrepkyc.Parameters["cconmobile"].Value = tnUpdateMobile == EncodedStrings.Get(9085) ? tcMobile : Convert.ToString(tblKycdata.Rows[0]["second_hold_mobile"]);
                    lbrepkyc.Parameters["cconemail"].Value = tnUpdatEmail == EncodedStrings.Get(9085) ? tcEmailaddress : Convert.ToString(tblKycdata.Rows[0]["second_hold_email"]);
                    lbrepkyc.Parameters["cintermediary"].Value = Convert.ToString(tblKycdata.Rows[0]["intermediaryid"]);
                    if (System.IO.File.Exists(lcaddressPath))
                        System.IO.File.Delete(lcaddressPath);
                    // An export failure is logged through WriteServiceMessage and returns
                    // EncodedStrings.Get(13443), so no merged file is written.
                    try
                    {
                        lbrepkyc.ExportToPdf(lcaddressPath);
                    }
                    catch (System.Exception ex)
                    {
                        dl.WriteServiceMessage(EncodedStrings.Get(10882) + ex.Message + "~" + ex.StackTrace + "~" + ex.InnerException);
                        return EncodedStrings.Get(13443);
                    }
                }
                else
                {
                    // Any non-KYC, non-address change, including nominee (numeric 1), produces the
                    // ReKYC2 change form. When no flag is set, no form is made.
                    if (tnUpdatEmail == EncodedStrings.Get(9085) || tnUpdateMobile == EncodedStrings.Get(9085) || tnUpdateDemat == EncodedStrings.Get(9085) || tnUpdateBank == EncodedStrings.Get(9085) || tnUpdatenominee == 1 || tnUpadateFatca == EncodedStrings.Get(9085) || tnUpdateOtherdetails == EncodedStrings.Get(9085))
                    {
                        lcaddressPath = EncodedStrings.Get(13097) + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                        lcaddressPath = string.Format(EncodedStrings.Get(1319), System.AppDomain.CurrentDomain.BaseDirectory.ToString() + EncodedStrings.Get(11328), lcaddressPath);

                        ReKYC2 lbrep1 = new ReKYC2(_logo, lcCompanydetails, tcMobile, tcEmailaddress, lcCamspanvalidation, lcPannumber, lcdepositoryID, lcdpname, llshowcams, tblBank, lcEsigncoordinator, tcNomineedetails, tcNomineeopted, tcNomineeOptout);
                        lbrep1.Parameters[EncodedStrings.Get(13110)].Value = lrcCompanydetails[0];
                        lbrep1.Parameters["ksumary"].Value = tcKYCstring;
                        lbrep1.Parameters["fsumary"].Value = tcFatcastring;
                        lbrep1.Parameters["cksumary"].Value = tcCorrAddressstring;
                        lbrep1.Parameters["psumary"].Value = tcPfrAddressstring;
                        lbrep1.Parameters["dsumary"].Value = tcDematdetailstring;
                        lbrep1.Parameters["bsumary"].Value = tcBankdetailsstring;
                        lbrep1.Parameters["llupdateKYC"].Value = tnUpdateKYC;
                        lbrep1.Parameters["llupdateperaddress"].Value = tnUpdateperaddress;
                        lbrep1.Parameters["llupdatecorraddress"].Value = tnUpdateCorraddress;
                        lbrep1.Parameters["llupdatefatca"].Value = tnUpadateFatca;
                        lbrep1.Parameters["llupdatemobile"].Value = tnUpdateMobile;
                        lbrep1.Parameters["llupdateemail"].Value = tnUpdatEmail;
                        // The parameters named by EncodedStrings.Get(13639) and
                        // EncodedStrings.Get(13678) receive the same mobile and e-mail flags as
                        // the two lines above.
                        lbrep1.Parameters[EncodedStrings.Get(13639)].Value = tnUpdateMobile;
                        lbrep1.Parameters[EncodedStrings.Get(13678)].Value = tnUpdatEmail;
                        lbrep1.Parameters["llupdatebank"].Value = tnUpdateBank;
                        lbrep1.Parameters["llupdatedemat"].Value = tnUpdateDemat;
                        lbrep1.Parameters["llupdateotherdetails"].Value = tnUpdateOtherdetails;
                        lbrep1.Parameters["osumary"].Value = tcOtherdetailsstring;
                        lbrep1.Parameters["cemailfamily"].Value = tcEmailFamily;
                        lbrep1.Parameters["cmobilefamily"].Value = tcMobilefamily;
                        lbrep1.Parameters["cemailconfirm"].Value = tcEconfirmation;
                        lbrep1.Parameters["cconmobile"].Value = tcMobile;
                        lbrep1.Parameters["cclientcode"].Value = tcClientcode;
                        lbrep1.Parameters["cdepositoryname"].Value = lcdepositoryID;
                        lbrep1.Parameters["lmUploadImg"].Value = tnUpdatenominee;
                        if (System.IO.File.Exists(lcaddressPath))
                            System.IO.File.Delete(lcaddressPath);
                        try
                        {
                            lbrep1.ExportToPdf(lcaddressPath);
                        }
                        catch (System.Exception ex)
                        {
                            dl.WriteServiceMessage(EncodedStrings.Get(10882) + ex.Message + "~" + ex.StackTrace + "~" + ex.InnerException);
                            return EncodedStrings.Get(13443);
                        }
                    }

                    // A blank client name is replaced by the stored first holder name. The stored
                    // bank account number is read for the IBT letter.
                    if (tblKycdata != null)
                    {
                        if (tblKycdata.Rows.Count > 0)
                        {
                            tcClientname = string.IsNullOrWhiteSpace(tcClientname) ? Convert.ToString(tblKycdata.Rows[0]["first_hold_name"]).Trim() : tcClientname;
                            lcBankaccountno = Convert.ToString(tblKycdata.Rows[0]["bank_ac_num"]).Trim();
                        }
                    }

                    // The e-mail verification letter needs three things: the configured switch at
                    // 1, an e-mail change, and a tcEconfirmation value equal to
                    // EncodedStrings.Get(2044). Its fields are '~'-joined in the order the letter
                    // report reads them.
                    if (lnshowemailverification == 1 && tnUpdatEmail == EncodedStrings.Get(9085) && tcEconfirmation == EncodedStrings.Get(2044))
                    {
                        string lcletterdetails = tcClientcode + "~" + tcClientname + "~" + lcCorraddresssummary + "~" + lcPannumber + "~" + tcEmailaddress + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(14053)] + "~" + tblKycdata.Rows[0][EncodedStrings.Get(14096)];
                        string Usefile = "ekyccompliance" + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                        lcEconfirmationpath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory.ToString(), EncodedStrings.Get(10865), Usefile);
                        ReKYC_ECN rt = new ReKYC_ECN(lcletterdetails, lcCompanydetails, _logo, false);
                        if (System.IO.File.Exists(lcEconfirmationpath))
                            System.IO.File.Delete(lcEconfirmationpath);
                        rt.ExportToPdf(lcEconfirmationpath);
                    }

                    // The IBT letter follows the same pattern but depends on IBT details taken
                    // from the other-details string. Its fields add mobile and bank account in
                    // place of PAN.
                    if (lnshowibtletter == 1 && !string.IsNullOrWhiteSpace(lcIBTdetails))
                    {
                        string lcletterdetails = tcClientcode + "~" + tcClientname + "~" + lcCorraddresssummary + "~" + tcMobile + "~" + tcEmailaddress + "~" + lcBankaccountno + "~" +
                            tblKycdata.Rows[0][EncodedStrings.Get(14053)] + "~" + tblKycdata.Rows[0][EncodedStrings.Get(14096)];
                        string Usefile = EncodedStrings.Get(14146) + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                        lcIBTLetterpath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory.ToString(), EncodedStrings.Get(10865), Usefile);
                        ReKYC_IBT loIBT = new ReKYC_IBT(lcletterdetails, lcCompanydetails, _logo, false);
                        if (System.IO.File.Exists(lcIBTLetterpath))
                            System.IO.File.Delete(lcIBTLetterpath);
                        loIBT.ExportToPdf(lcIBTLetterpath);
                    }
                }

                // The processor is disposed on every exit from this block, including the early
                // returns for missing coordinator files.
                using (PdfDocumentProcessor pdfProcessor = new PdfDocumentProcessor())
                {
                    // Fixed merge order: segment activation, deactivation, the KYC/address or
                    // change form, e-mail letter, then IBT letter. Empty paths mean the step did
                    // not run.
                    if (!string.IsNullOrWhiteSpace(lcsegmentactvationpath))
                        AppendPdfDocument(pdfProcessor, lcsegmentactvationpath);
                    if (!string.IsNullOrWhiteSpace(lcsegmentdeactvationpath))
                        AppendPdfDocument(pdfProcessor, lcsegmentdeactvationpath);
                    if (!string.IsNullOrWhiteSpace(lcaddressPath))
                        AppendPdfDocument(pdfProcessor, lcaddressPath);
                    if (!string.IsNullOrWhiteSpace(lcEconfirmationpath))
                        AppendPdfDocument(pdfProcessor, lcEconfirmationpath);
                    if (!string.IsNullOrWhiteSpace(lcIBTLetterpath))
                        AppendPdfDocument(pdfProcessor, lcIBTLetterpath);

                    // True when the KYC/address branch ran or when the configured font_name
                    // already equals EncodedStrings.Get(2044). In that mode each proof entry gets
                    // its own report.
                    bool llcamsmode = lcfontname == EncodedStrings.Get(2044);
                    // Outside that mode the list starts with the file name of the image chosen for
                    // the KRA report. That name is empty when the branch did not run.
                    string lcproofdocuments = llcamsmode ? "" : Path.GetFileName(lcrekycpath);

                    // Each changed part adds its non-excluded documents with its own prefix.
                    // Outside the per-proof mode, entries starting with EncodedStrings.Get(12828)
                    // are left out.
                    if (tnUpdateSegment == 1)
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tcSegmentproofdetails, EncodedStrings.Get(14176), !llcamsmode);
                    if (tnUpdateKYC == EncodedStrings.Get(9085))
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tpDocimageforKYC, EncodedStrings.Get(14193), !llcamsmode);
                    if (tnUpdateCorraddress == EncodedStrings.Get(9085) || tnUpdateperaddress == EncodedStrings.Get(9085))
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tpDocimageforAddress, EncodedStrings.Get(14202), !llcamsmode);
                    if (tnUpdateBank == EncodedStrings.Get(9085))
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tcBankdocument, EncodedStrings.Get(14219), !llcamsmode);
                    if (tnUpdateDemat == EncodedStrings.Get(9085))
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tcDematdocument, EncodedStrings.Get(14230), !llcamsmode);
                    // FATCA passes the flag the other way round, so its EncodedStrings.Get(12828)
                    // entries are dropped only in the per-proof mode.
                    if (llshowcams)
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tpDocimageforFatca, EncodedStrings.Get(14243), llcamsmode);
                    if (tnUpdateOtherdetails == EncodedStrings.Get(9085))
                        lcproofdocuments = AddProofDocuments(lcproofdocuments, tcIPVproofdetails, EncodedStrings.Get(14256), !llcamsmode);

                    // Each nominee entry "a|b" becomes a + EncodedStrings.Get(14269) + b in the
                    // list. Excluded entries, such as plain PDFs, are skipped here and appended
                    // later as files.
                    if (tnUpdatenominee == 1)
                    {
                        foreach (string lcnomineedoc in tcNomineeproof.Split('~'))
                        {
                            if (string.IsNullOrWhiteSpace(lcnomineedoc))
                                continue;
                            string[] lcnomineeparts = lcnomineedoc.Split('|');
                            if (lcnomineeparts.Length > 0 && !IsExcludedProof(lcnomineedoc, !llcamsmode))
                            {
                                lcproofdocuments = lcproofdocuments + (!string.IsNullOrWhiteSpace(lcproofdocuments) ? "~" : "") + lcnomineeparts[0] + EncodedStrings.Get(14269) + lcnomineeparts[1];
                            }
                        }
                    }

                    // Outside the per-proof mode, the whole '~'-joined list goes into one
                    // ReKYC2_ProofDoc report, which is appended after the letters and kept on
                    // disk.
                    if (!llcamsmode)
                    {
                        if (!string.IsNullOrWhiteSpace(lcproofdocuments))
                        {
                            string lcprooffile = EncodedStrings.Get(14288) + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".pdf";
                            lcproofdocpath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory.ToString(), EncodedStrings.Get(10865), lcprooffile);
                            ReKYC2_ProofDoc loProofdoc = new ReKYC2_ProofDoc(_logo, lcCompanydetails, lcdepositoryID, lcdpname, "", lcproofdocuments, lcworkingPath, Path.GetFileName(tcClientSignaturefile).Replace("~", ""), llLastFourDigits, lcEsigncoordinator);
                            loProofdoc.Parameters[EncodedStrings.Get(13110)].Value = lrcCompanydetails[0];
                            loProofdoc.Parameters["cclientcode"].Value = tcClientcode;
                            loProofdoc.Parameters["cdepositoryname"].Value = lcdepositoryID;
                            if (System.IO.File.Exists(lcproofdocpath))
                                System.IO.File.Delete(lcproofdocpath);
                            loProofdoc.ExportToPdf(lcproofdocpath);
                            if (!string.IsNullOrWhiteSpace(lcproofdocpath))
                                AppendPdfDocument(pdfProcessor, lcproofdocpath);
                        }
                    }
                    else
                    {
                        // In the per-proof mode, each '~' entry must hold a '#'. The text after
                        // the first '#' is the document shown on its own page.
                        if (!string.IsNullOrWhiteSpace(lcproofdocuments))
                        {
                            string lcdoctitle = string.Empty;
                            string[] lcproofs = lcproofdocuments.Split('~');
                            if (lcproofs != null && lcproofs.Length > 0)
                            {
                                for (int i = 0; i <= lcproofs.Length - 1; i++)
                                {
                                    // A title is taken only when the marker appears after the
                                    // first character. It is the text before '#' and carries over
                                    // to later entries until another entry sets it.
                                    if (lcproofs[i].IndexOf(EncodedStrings.Get(14305)) > 0)
                                    {
                                        lcdoctitle = lcproofs[i].Split('#')[0];
                                    }
                                    // The index i is added to the name so that entries exported
                                    // within the same second do not overwrite each other.
                                    string lcprooffile = EncodedStrings.Get(14288) + tcClientcode.Trim() + DateTime.Now.ToString("ddMMyyyyHHmmss") + i + ".pdf";
                                    lcproofdocpath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory.ToString(), EncodedStrings.Get(10865), lcprooffile);
                                    ReKYC2_SingleProddoc loSingleproof = new ReKYC2_SingleProddoc(_logo, lcCompanydetails, lcdepositoryID, lcdpname, lcworkingPath, lcproofs[i].Split('#')[1], lcdoctitle, llLastFourDigits, lcEsigncoordinator, llmovetotemp);
                                    // When the coordinator setting equals
                                    // EncodedStrings.Get(2044), the company name is followed by
                                    // EncodedStrings.Get(14308) and the depository name.
                                    loSingleproof.Parameters[EncodedStrings.Get(13110)].Value = lrcCompanydetails[0] + (lcEsigncoordinator == EncodedStrings.Get(2044) ? EncodedStrings.Get(14308) + lcdpname : "");
                                    loSingleproof.Parameters["cclientcode"].Value = tcClientcode;
                                    loSingleproof.Parameters["cdepositoryname"].Value = lcdepositoryID;
                                    if (System.IO.File.Exists(lcproofdocpath))
                                        System.IO.File.Delete(lcproofdocpath);
                                    loSingleproof.ExportToPdf(lcproofdocpath);
                                    if (!string.IsNullOrWhiteSpace(lcproofdocpath))
                                        AppendPdfDocument(pdfProcessor, lcproofdocpath);
                                    // Each single proof PDF is deleted right after it is appended.
                                    // The combined proof file from the other mode stays on disk.
                                    System.IO.File.Delete(lcproofdocpath);
                                }
                            }
                        }
                    }

                    // Uploaded entries whose upper-cased text contains EncodedStrings.Get(7505)
                    // were kept out of the proof reports. They are appended here as files, in the
                    // same order of parts.
                    if (tnUpdateKYC == EncodedStrings.Get(9085))
                        AppendUploadedPdfs(pdfProcessor, lcworkingPath, tpDocimageforKYC);
                    if (tnUpdateCorraddress == EncodedStrings.Get(9085) || tnUpdateperaddress == EncodedStrings.Get(9085))
                        AppendUploadedPdfs(pdfProcessor, lcworkingPath, tpDocimageforAddress);
                    if (tnUpdateBank == EncodedStrings.Get(9085))
                        AppendUploadedPdfs(pdfProcessor, lcworkingPath, tcBankdocument);
                    if (tnUpdateDemat == EncodedStrings.Get(9085))
                        AppendUploadedPdfs(pdfProcessor, lcworkingPath, tcDematdocument);
                    if (llshowcams)
                        AppendUploadedPdfs(pdfProcessor, lcworkingPath, tpDocimageforFatca);
                    if (tnUpdateOtherdetails == EncodedStrings.Get(9085))
                        AppendUploadedPdfs(pdfProcessor, lcworkingPath, tcIPVproofdetails);

                    if (tnUpdatenominee == 1)
                    {
                        foreach (string lcnomineedoc in tcNomineeproof.Split('~'))
                        {
                            if (string.IsNullOrWhiteSpace(lcnomineedoc))
                                continue;
                            string[] lcnomineeparts = lcnomineedoc.Split('|');
                            // Nominee PDFs are read from the text after '|' and resolved inside
                            // the working folder.
                            if (lcnomineeparts.Length > 0 && lcnomineeparts[1].ToUpper().Contains(EncodedStrings.Get(7505)))
                                AppendPdfDocument(pdfProcessor, CombineInFolder(lcworkingPath, lcnomineeparts[1]));
                        }
                    }

                    // With no pages nothing is saved and ret stays "". The success prefix is still
                    // added below, so the caller receives the prefix alone.
                    if (pdfProcessor.Document.Pages.Count > 0)
                    {
                        int lnskippages = 0;
                        string lccoordinatorfile = "";
                        // Coordinates are built only for the two e-sign methods
                        // EncodedStrings.Get(14315) and EncodedStrings.Get(10856). The method name
                        // is also a subfolder holding the coordinator templates.
                        if (tcEsignmethod == EncodedStrings.Get(14315) || tcEsignmethod == EncodedStrings.Get(10856))
                        {
                            bool llfirstmethod = tcEsignmethod == EncodedStrings.Get(14315);
                            string lcmissingmsg = llfirstmethod ? EncodedStrings.Get(14373) : EncodedStrings.Get(14549);
                            // The filters count the characters in the segment detail strings. That
                            // count picks the coordinator file, which is named count +
                            // EncodedStrings.Get(14364).
                            Func<char, bool> loActivationfilter = llfirstmethod ? new Func<char, bool>(IsPrimaryActivationChar) : IsSecondaryActivationChar;
                            Func<char, bool> loDeactivationfilter = llfirstmethod ? new Func<char, bool>(IsPrimaryDeactivationChar) : IsSecondaryDeactivationChar;

                            if (tnUpdateSegment == 1)
                            {
                                // Segment pages lead the merged file and get fixed coordinates. A
                                // segment update skips 1 page and a deactivation form adds 1 more:
                                // both forms give 2, activation only gives 1, and deactivation
                                // only gives 2.
                                lnskippages++;
                                if (!string.IsNullOrWhiteSpace(tcSegmentActivationdetails))
                                {
                                    int lnsegmentcount = tcSegmentActivationdetails.Count(loActivationfilter);
                                    // A missing coordinator file returns the method's message, the
                                    // path and EncodedStrings.Get(14426), with no merged file
                                    // saved.
                                    lccoordinatorfile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(14326), tcEsignmethod, EncodedStrings.Get(14349), lnsegmentcount.ToString() + EncodedStrings.Get(14364));
                                    if (!System.IO.File.Exists(lccoordinatorfile))
                                        return lcmissingmsg + lccoordinatorfile + EncodedStrings.Get(14426);
                                    tcEsigncoordinator = tcEsigncoordinator + ReadNonBlankLines(lccoordinatorfile);
                                    lccoordinatorfile = "";
                                }
                                if (!string.IsNullOrWhiteSpace(tcSegmentDeActivationdetails))
                                {
                                    lnskippages++;
                                    int lnsegmentcount = tcSegmentDeActivationdetails.Count(loDeactivationfilter);
                                    lccoordinatorfile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(14326), tcEsignmethod, EncodedStrings.Get(14349), lnsegmentcount.ToString() + EncodedStrings.Get(14364));
                                    if (!System.IO.File.Exists(lccoordinatorfile))
                                        return lcmissingmsg + lccoordinatorfile + EncodedStrings.Get(14426);
                                    tcEsigncoordinator = tcEsigncoordinator + ReadNonBlankLines(lccoordinatorfile);
                                    lccoordinatorfile = "";
                                }
                            }

                            // The KYC/address form has its own coordinator file. lnskippages is
                            // set to 2 here rather than added to, so it replaces any segment
                            // count.
                            if (tnUpdateperaddress == EncodedStrings.Get(9085) || tnUpdateCorraddress == EncodedStrings.Get(9085) || tnUpdateKYC == EncodedStrings.Get(9085))
                            {
                                lccoordinatorfile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(14326), tcEsignmethod, EncodedStrings.Get(14461));
                                lnskippages = 2;
                                if (!System.IO.File.Exists(lccoordinatorfile))
                                    return lcmissingmsg + lccoordinatorfile + EncodedStrings.Get(14426);
                                tcEsigncoordinator = tcEsigncoordinator + ReadNonBlankLines(lccoordinatorfile);
                                lccoordinatorfile = "";
                            }

                            lccoordinatorfile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, EncodedStrings.Get(14326), tcEsignmethod, llfirstmethod ? EncodedStrings.Get(14484) : EncodedStrings.Get(14600));
                            if (!System.IO.File.Exists(lccoordinatorfile))
                                return lcmissingmsg + lccoordinatorfile + EncodedStrings.Get(14426);
                            // Blank lines are dropped and the remaining lines are joined with no
                            // separator, giving the per-page template.
                            string lcpagetemplate = ReadNonBlankLines(lccoordinatorfile);

                            // The template is repeated for each page after the skipped ones. For
                            // example, 6 pages with 2 skipped gives lnpage 1 to 4, numbered 3 to
                            // 6.
                            for (int lnpage = 1; lnpage <= pdfProcessor.Document.Pages.Count - lnskippages; lnpage++)
                            {
                                string lcpageno = System.Convert.ToString(lnpage + lnskippages);
                                if (llfirstmethod)
                                {
                                    // The first page, reachable only when nothing is skipped, gets
                                    // the bare page number. Later pages get
                                    // EncodedStrings.Get(14544) in front of it.
                                    if (lnpage + lnskippages == 1)
                                        tcEsigncoordinator = tcEsigncoordinator + lcpagetemplate.Replace(EncodedStrings.Get(14539), lcpageno);
                                    else
                                        tcEsigncoordinator = tcEsigncoordinator + lcpagetemplate.Replace(EncodedStrings.Get(14539), EncodedStrings.Get(14544) + lcpageno);
                                }
                                else
                                {
                                    // The second method also clears EncodedStrings.Get(14653) on
                                    // page 1, and on later pages replaces it with
                                    // EncodedStrings.Get(5986).
                                    if (lnpage + lnskippages == 1)
                                        tcEsigncoordinator = tcEsigncoordinator + lcpagetemplate.Replace(EncodedStrings.Get(14653), "").Replace(EncodedStrings.Get(14305), lcpageno);
                                    else
                                        tcEsigncoordinator = tcEsigncoordinator + lcpagetemplate.Replace(EncodedStrings.Get(14653), EncodedStrings.Get(5986)).Replace(EncodedStrings.Get(14305), lcpageno);
                                }
                            }
                        }

                        // Ticks keep each final name distinct, where the intermediate names only
                        // use the second.
                        string lcfinalfilename = EncodedStrings.Get(14656) + tcClientcode.Trim() + EncodedStrings.Get(1580) + DateTime.Now.Ticks.ToString() + ".pdf";
                        string lcfilepath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + EncodedStrings.Get(11328), lcfinalfilename);
                        pdfProcessor.SaveDocument(lcfilepath);
                        ret = lcfinalfilename;
                    }
                }
                // The prefix is added on every normal exit from the try, including when no file
                // was saved.
                ret = EncodedStrings.Get(3288) + ret;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is returned as a message. It is also appended
                // with its stack trace to errstring.txt.
                ret = EncodedStrings.Get(10882) + ex.Message;
                System.IO.File.AppendAllText((AppDomain.CurrentDomain.BaseDirectory + @"errstring.txt"), EncodedStrings.Get(14679) + ex.Message + "~" + ex.StackTrace + "\r\n");
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Appends all pages of the file at lcpath and writes the new total page count to the
        /// console.
        /// </summary>
        private static void AppendPdfDocument(PdfDocumentProcessor pdfProcessor, string lcpath)
        {
            pdfProcessor.AppendDocument(lcpath);
            Console.WriteLine(pdfProcessor.Document.Pages.Count);
        }

        /// <summary>
        /// Appends each '~' entry whose upper-cased text contains EncodedStrings.Get(7505),
        /// resolved inside the working folder. Blank entries are skipped.
        /// </summary>
        private static void AppendUploadedPdfs(PdfDocumentProcessor pdfProcessor, string lcworkingPath, string tcdocuments)
        {
            foreach (string lcdoc in tcdocuments.Split('~'))
            {
                if (!string.IsNullOrWhiteSpace(lcdoc) && lcdoc.ToUpper().Contains(EncodedStrings.Get(7505)))
                    AppendPdfDocument(pdfProcessor, CombineInFolder(lcworkingPath, lcdoc));
            }
        }

        /// <summary>
        /// Resolves lcname against lcfolder and throws UnauthorizedAccessException when the result
        /// leaves the folder. Every uploaded name passes through here before it is read.
        /// </summary>
        private static string CombineInFolder(string lcfolder, string lcname)
        {
            // The single trailing separator makes the prefix test exact. For example, "C:\app\PDF"
            // becomes "C:\app\PDF\", so "C:\app\PDF2\a.pdf" fails the test instead of matching.
            string lcbase = Path.GetFullPath(lcfolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // A rooted lcname makes Path.Combine return lcname itself, and ".." segments are
            // resolved, so "..\a.pdf" gives "C:\app\a.pdf" and is rejected.
            string lcfull = Path.GetFullPath(Path.Combine(lcbase, lcname));
            if (!lcfull.StartsWith(lcbase, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("Document path is outside the working folder: " + lcname);
            return lcfull;
        }

        /// <summary>
        /// Appends each non-blank, non-excluded '~' entry of tcdocuments to the list, prefixed with
        /// lcprefix.
        /// </summary>
        private static string AddProofDocuments(string lcproofdocuments, string tcdocuments, string lcprefix, bool llexcludekra)
        {
            foreach (string lcdoc in tcdocuments.Split('~'))
            {
                if (string.IsNullOrWhiteSpace(lcdoc))
                    continue;
                if (IsExcludedProof(lcdoc, llexcludekra))
                    continue;
                // '~' is added only after existing content. For example, "" plus "x" gives "Px",
                // and then "y" gives "Px~Py" for the prefix "P".
                lcproofdocuments = lcproofdocuments + (!string.IsNullOrWhiteSpace(lcproofdocuments) ? "~" : "") + lcprefix + lcdoc;
            }
            return lcproofdocuments;
        }

        /// <summary>
        /// Upper-cased matching leaves out entries containing EncodedStrings.Get(14165) or
        /// EncodedStrings.Get(7505). Entries containing EncodedStrings.Get(12828) are left out only
        /// when llexcludekra is set.
        /// </summary>
        private static bool IsExcludedProof(string lcdoc, bool llexcludekra)
        {
            string lcupper = lcdoc.ToUpper();
            return (llexcludekra && lcupper.Contains(EncodedStrings.Get(12828))) || lcupper.Contains(EncodedStrings.Get(14165)) || lcupper.Contains(EncodedStrings.Get(7505));
        }

        /// <summary>
        /// Returns the file's non-blank lines joined with no separator. For example, "a", "", " "
        /// and "b" give "ab".
        /// </summary>
        private static string ReadNonBlankLines(string lcpath)
        {
            string lcresult = "";
            using (StreamReader objReader = System.IO.File.OpenText(lcpath))
            {
                while (objReader.Peek() != -1)
                {
                    string lcline = objReader.ReadLine();
                    if (!string.IsNullOrWhiteSpace(lcline))
                        lcresult = lcresult + lcline;
                }
            }
            return lcresult;
        }
    }
}
