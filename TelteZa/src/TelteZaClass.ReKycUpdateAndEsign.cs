/*
 * Handles client KYC change requests and their e-sign documents through an Ekyc.EkycData object.
 * updateKycdata records the call with OptionHistory and can open a CCM link on a Cliole object. It
 * then splits the '~'-delimited KYC, address, FATCA and other-detail strings into fields, trims
 * IPV-related entries from the address image list, and sends everything in one UpdateEkycdata
 * call, returning a '~'-joined summary. getDownloadPDF and UpdateEsigndet both call
 * getPDFDocDownload: the first fetches a document and the second also passes a signed file's name
 * and info. Each method reads the same four EKYC settings first and passes oConn and the Cliole
 * object to Kill before it returns normally.
 */
using System;
using System.Linq;
using System.Data;
using Newtonsoft.Json;

using System.Web;
using System.IO;
using System.Dynamic;
using Oracle.ManagedDataAccess.Client;
using Ionic.Zip;
using System.Security.Cryptography;
using Razorpay.Api;
using clientlevel;


    namespace TelteZa
    {
    public partial class TelteZaClass
    {
        #region Updatekycdetails
        /// <summary>
        /// Each tn...Update flag is a "0" or "1" string that decides whether its matching '~'
        /// string is split. Fields of sections that are not updated keep their defaults. All flags
        /// and tnAngleselection go through Convert.ToInt16 later, so they must be numeric: a null
        /// converts to 0, while an empty or non-numeric string throws FormatException, which the
        /// catch below turns into an "Error on :" message.
        /// </summary>
        public String updateKycdata(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tnAngleselection, string tcClientcode, string tcRequstType, string tcMobile, string tcEmailaddress, string tcKYCstring, string tcCorrAddressstring, string tcPfrAddressstring, string tcFatcastring, string tpDocimageforAddress, string tpDocimageforKYC, string tpDocimageforFatca, string tcBankdetails, string tcBankdocument, string tcDematdetails, string tcDematdocument, string tnUpdateKYC, string tnUpdateperaddress, string tnUpdateCorraddress, string tnUpadateFatca, string tnUpdateMobile, string tnUpdatEmail, string tnUpdateBank, string tnUpdateDemat, string tcuserid, string tcDeviceinfo, string tcAddressasperKRA, string tnEkycDocreferenceno, string tcIdentifier, string tcEsignPdffilename, string tcEsignmethod, string tcEmailFamily, string tcEconfirmation, string tcMobilefamily,string tnUpdateOtherdetails,string tcOtherdetails,string tcIPVproofdetails,string tcDepository, int tnInternetsoftware,string tcKRAAddressIPV,string tcClientname,int tnUpdatenominee, string tcNomineedetails,string tcNomineeproof, string tcClientSignaturefile, string tcNomineeopted, string tcNomineeoptout, int tnUpdateSegment = 0,string tcSegmentActivationdetails = " ",string tcSegmentDeActivationdetails = " ",string tcSegmentproofdetails = " ",string tcSchemecode = " ",string tcEsigncoordinator = " ")
        {
            String lcConnectionError = String.Empty;
            // Stays 0 unless UpdateEkycdata sets it by reference; it is returned as the second '~'
            // field.
            Int64 Updateid = 0;
            string lovattachment = string.Empty;

            String apiversion = string.Empty;
            String apimethod = string.Empty;
            String appkey = string.Empty;
            String apiid = string.Empty;

            // Each getWebConfigColl call overwrites the out table, and loTable is then replaced,
            // so none of those tables is kept.
            DataTable loTable = new DataTable();
            apiid = getWebConfigColl("EKYCAPIID", true, out loTable);
            apimethod = getWebConfigColl("EKYCAPIMETHOD", true, out loTable);
            appkey = getWebConfigColl("EKYCAPPKEY", true, out loTable);
            apiversion = getWebConfigColl("EKYCVERSION", true, out loTable);
            loTable = new DataTable();

            string lcIcdmflag = string.Empty;

            // A blank reference is taken as "0". A reference other than "0" sets the flag to "0",
            // and "0" sets it to "1". The same reference is converted to Int64 for the update call.
            if (string.IsNullOrWhiteSpace(tnEkycDocreferenceno))
            {
                tnEkycDocreferenceno = "0";
            }
            if (tnEkycDocreferenceno != "0" && !string.IsNullOrWhiteSpace(tnEkycDocreferenceno))
            {
                lcIcdmflag = "0";
            }
            else
            {
                lcIcdmflag = "1"; 
            }

            // OptionHistory's result gates the whole update. Unless it starts with "OK", nothing
            // else runs and that message becomes the first returned field. It receives the client
            // code as passed in.
            lcConnectionError = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "updateKycdata", "", "", "", lcDataString, lcFinancialYear, lcBranchId);

            // Both objects are created before the gate, so the cleanup at the end can pass
            // loOraConnectNSDL to Kill even when nothing else ran.
            Ekyc.EkycData loekycdata = new Ekyc.EkycData();
            Cliole loOraConnectNSDL = new Cliole();

           
            if (lcConnectionError.Substring(0, 2) == "OK")
            {
                try
                {
                    #region CCM
                    // Only angle selection "1" opens the CCM link here, and other values leave
                    // loOraConnectNSDL unconnected. A failed connection is only logged, and the
                    // update still goes ahead.
                    if (tnAngleselection == "1")
                    {
                        lcConnectionError = loOraConnectNSDL.CCMInitconnection(apiid, apimethod, appkey);
                        if (lcConnectionError.Substring(0, 2) != "OK")
                        {
                            lcConnectionError = "ConnectionString -CCM- " + Environment.NewLine + oConn.gcErrormessage + ":" + DateTime.Now.ToString();
                            WriteMessageLog(lcConnectionError, false);
                        }

                    }
                    #endregion CCM

                    // These are the defaults for every field sent to UpdateEkycdata. tcPANdob_RP,
                    // tcbirthplace_RP and tcbirthcountry_RP start at "0" because they are
                    // converted to numbers later, and an empty default would throw FormatException
                    // whenever their section is not updated.
                    string tcKYCstring_RP = string.Empty;
                    string tcPerAddressstring_RP = string.Empty;
                    string tcCorrAddressstring_RP = string.Empty;
                    string tcisd_RP = string.Empty;
                    string tcstd_RP = string.Empty;
                    string tcMobileNumber_RP = string.Empty;
                    string tcFaxNumber_RP = string.Empty;
                    string tcEmailID1_RP = string.Empty;
                    string tcEmailID2_RP = string.Empty;
                    string tcPAN_RP = string.Empty;
                    string tcPANAppdateno_RP = string.Empty;
                    string tcPanappdate_RP = string.Empty;
                    string tcPANreason_RP = string.Empty;
                    string tcPANname_RP = string.Empty;
                    string tcPANstatus_RP = string.Empty;
                    string tcPANdeclareyn_RP = string.Empty;
                    string tcPANparentname_RP = string.Empty;
                    string tcPANdob_RP = "0";
                    string tcPAPstatus_RP = string.Empty;
                    string tcPAPcategory_RP = string.Empty;
                    string tcAadhaarno_RP = string.Empty;
                    string tcAgentcode_RP = string.Empty;
                    string tcOccupation_RP = string.Empty;
                    string tcKYCDoc_RP = string.Empty;
                    string tcKycproof_RP = string.Empty;
                    string tcAddproof_RP = string.Empty;
                    string tcPerAddress_RP = string.Empty;
                    string tcPercity_RP = string.Empty;
                    string tcState_Per_RP = string.Empty;
                    string tcPincode_per_RP = string.Empty;
                    string tcCorrAddress_RP = string.Empty;
                    string tcCorrCity_RP = string.Empty;
                    string tcState_Corr_RP = string.Empty;
                    string tcPincode_corr_RP = string.Empty;
                    string tcbirthplace_RP = "0";
                    string tcbirthcountry_RP = "0";
                    string tcbirthcity_RP = string.Empty;
                    string tcbirthstate_RP = string.Empty;
                    string tcNationality_RP = string.Empty;
                    string tcuserid_RP = string.Empty;
                    string tpDocimageforKYC_RP = string.Empty;
                    string tpDocimageforAddress_RP = string.Empty;
                    string tpDocimageforFatca_RP = string.Empty;
                    string lcBankDetails_RP = string.Empty;
                    string lcBankdocument_RP = string.Empty;
                    string lcDematdetails_RP = string.Empty;
                    string lcDematdocument_RP = string.Empty;
                    string addReason = "";
                    string preferredDocuments = "";

                    #region KYC Modification
                    if (tnUpdateKYC == "1")
                        {
                            // tcKYCstring must carry at least 18 '~' fields. The Length check
                            // passes for any string, because Split always returns at least one
                            // element, so a shorter string throws IndexOutOfRangeException and is
                            // caught below. Field 15 is later converted with Convert.ToInt32 and
                            // must be numeric.
                            string[] ls_kycarr = tcKYCstring.Split('~');
                            if (ls_kycarr.Length > 0)
                            {
                                tcKYCstring_RP = ls_kycarr[0];
                                tcisd_RP = ls_kycarr[1];
                                tcstd_RP = ls_kycarr[2];
                                tcMobileNumber_RP = ls_kycarr[3];
                                tcFaxNumber_RP = ls_kycarr[4];
                                tcEmailID1_RP = ls_kycarr[5];
                                tcEmailID2_RP = ls_kycarr[6];
                                tcPAN_RP = ls_kycarr[7];
                                tcPANAppdateno_RP = ls_kycarr[8];
                                tcPanappdate_RP = ls_kycarr[9];
                                tcPANreason_RP = ls_kycarr[10];
                                tcPANname_RP = ls_kycarr[11];
                                tcPANstatus_RP = ls_kycarr[12];
                                tcPANdeclareyn_RP = ls_kycarr[13];
                                tcPANparentname_RP = ls_kycarr[14];
                                tcPANdob_RP = ls_kycarr[15];
                                tcPAPstatus_RP = ls_kycarr[16];
                                tcPAPcategory_RP = ls_kycarr[17];
                              
                            } 
                        }
                        // This check uses tcKRAAddressIPV as passed in, before the other-details
                        // block can overwrite it. When an address changes without a KRA address
                        // IPV, the confirmation is dropped, so addReason and preferredDocuments
                        // stay empty and an empty tcEconfirmation is sent on.
                        if ((tnUpdateCorraddress == "1" || tnUpdateperaddress == "1") && tcKRAAddressIPV=="")
                        {
                            tcEconfirmation = "";
                        }
                        if (tcEconfirmation != "")
                        {
                            // The confirmation needs at least two '~' fields: field 0 becomes
                            // addReason and field 1 becomes preferredDocuments. A string with no
                            // '~' throws IndexOutOfRangeException.
                            string[] ls_confirmation = tcEconfirmation.Split('~');
                            if (ls_confirmation.Length > 0)
                            {
                                addReason = ls_confirmation[0];
                                preferredDocuments = ls_confirmation[1];

                            }
                        }
                        if (tnUpdateCorraddress == "1")
                        {
                            // At least 11 '~' fields are required, since indexes 0 to 10 are all
                            // read. Fields 0 to 4 fill the correspondence values sent to
                            // UpdateEkycdata.
                            string[] ls_address = tcCorrAddressstring.Split('~');
                            if (ls_address.Length > 0)
                            {
                                tcCorrAddressstring_RP = ls_address[0];
                                tcCorrAddress_RP = ls_address[1];
                                tcCorrCity_RP = ls_address[2];
                                tcState_Corr_RP = ls_address[3];
                                tcPincode_corr_RP = ls_address[4];
                                string tcCorrCountry_RP = ls_address[5];
                                string tcCorr_area_RP = ls_address[6];
                                string tcCorr_landmark_RP = ls_address[7];
                                string tcAddTypeCorr_RP = ls_address[8];
                                string tcAddTypeCorrspare_RP = ls_address[9];
                                string tcAddTypeCorrothers_RP = ls_address[10];

                            }
                        }
                        
                        if (tnUpdateperaddress == "1")
                        {
                            // Same layout and 11-field minimum as the correspondence address;
                            // fields 0 to 4 fill the permanent address values.
                            string[] ls_peraddress = tcPfrAddressstring.Split('~');
                            if (ls_peraddress.Length > 0)
                            {
                                tcPerAddressstring_RP = ls_peraddress[0];
                                tcPerAddress_RP = ls_peraddress[1];
                                tcPercity_RP = ls_peraddress[2];
                                tcState_Per_RP = ls_peraddress[3];
                                tcPincode_per_RP = ls_peraddress[4];
                                string tcPerCountry_RP = ls_peraddress[5];
                                string tcPer_area_RP = ls_peraddress[6];
                                string tcPer_landmark_RP = ls_peraddress[7];
                                string tcAddTypePer_RP = ls_peraddress[8];
                                string tcAddTypePerSpare_RP = ls_peraddress[9];
                                string tcAddTypePerOthers_RP = ls_peraddress[10];
                                
                            }

                        }
                        // FATCA fields are read only when the string is not blank, so a blank
                        // string leaves birthplace and birth country at "0". Six fields are
                        // required, and fields 0 and 1 go through Convert.ToInt64 later, so they
                        // must be numeric.
                        if (tnUpadateFatca == "1")
                        {
                            if (!string.IsNullOrWhiteSpace(tcFatcastring))
                            {
                                string[] ls_fatcaarr = tcFatcastring.Split('~');
                                if (ls_fatcaarr.Length > 0)
                                {
                                    tcbirthplace_RP = ls_fatcaarr[0];
                                    tcbirthcountry_RP = ls_fatcaarr[1];
                                    tcbirthcity_RP = ls_fatcaarr[2];
                                    tcbirthstate_RP = ls_fatcaarr[3];
                                    tcAadhaarno_RP = ls_fatcaarr[4];
                                    tcNationality_RP = ls_fatcaarr[5];
                                }
                            }

                        }
                       
                        // Six fields are required. Field 5 replaces tcKRAAddressIPV, so the
                        // pincode reset, the IPV trimming and UpdateEkycdata all see this value
                        // rather than the one passed in.
                        if (tnUpdateOtherdetails == "1")
                        {
                            if(!string.IsNullOrWhiteSpace(tcOtherdetails))
                            {
                                string[] ls_Others = tcOtherdetails.Split('~');
                                if (ls_Others.Length > 0)
                                {
                                    tcAgentcode_RP = ls_Others[0];
                                    tcOccupation_RP = ls_Others[1];
                                    tcKYCDoc_RP = ls_Others[2];
                                    tcKycproof_RP = ls_Others[3];
                                    tcAddproof_RP = ls_Others[4];
                                    tcKRAAddressIPV = ls_Others[5];
                                    
                                }
                            }
                            
                        }
                        // The ClientESign folder under the base directory is passed to
                        // UpdateEkycdata; the other two methods build the same folder path for
                        // getPDFDocDownload.
                        String tcClientSignPath;
                    tcClientSignPath = String.Concat(AppDomain.CurrentDomain.BaseDirectory.ToString(), "ClientESign");
                    // The e-sign file name is resolved inside MailAttachment under the base
                    // directory. A name that resolves outside that folder makes
                    // CombineWithinFolder throw, and the catch reports it before UpdateEkycdata is
                    // called.
                    tcEsignPdffilename = CombineWithinFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "MailAttachment"), tcEsignPdffilename);
                    // With no KRA address IPV and none of KYC, correspondence or permanent address
                    // being updated, the correspondence pincode is sent as "0" instead of empty.
                    if (tcKRAAddressIPV == "" &&(tnUpdateCorraddress != "1" && tnUpdateperaddress != "1" && tnUpdateKYC != "1"))
                        {
                            tcPincode_corr_RP = "0";
                        }


                        if (tcKRAAddressIPV != "")
                        {
                            // Both image lists must contain "IPV" beyond position 0, because
                            // IndexOf > 0 ignores a match at the very start. Each block below cuts
                            // from one character before the token up to the next comma, or to the
                            // end when no comma follows, and removes it. Example:
                            // "a.jpg,xIPV1.jpg,b.jpg" has "IPV" at index 7, and the comma comes 8
                            // characters later, so "xIPV1.jpg" is removed, leaving "a.jpg,,b.jpg".
                            if (tpDocimageforKYC.ToUpper().IndexOf("IPV") > 0 && tpDocimageforAddress.ToUpper().IndexOf("IPV") > 0)
                            {
                                if (tpDocimageforAddress.ToUpper().IndexOf("IPV") > 0)
                                {
                                    int indexval = tpDocimageforAddress.ToUpper().IndexOf("IPV");
                                    int lastindexval = tpDocimageforAddress.Substring(indexval).IndexOf(",");
                                    if (lastindexval < 0) lastindexval = tpDocimageforAddress.Length - indexval;
                                    // Subtracting 1 from indexval cannot go below zero, because
                                    // the IndexOf > 0 test leaves at least one character before
                                    // the token. Adding 1 to the length covers that extra leading
                                    // character.
                                    string idenitifierKRAIPV = tpDocimageforAddress.Substring(indexval - 1, lastindexval + 1);
                                    tpDocimageforAddress = tpDocimageforAddress.Replace(idenitifierKRAIPV, "");
                                }
                                // IDV and KONECT entries are cut the same way, each searched again
                                // in the list left by the step before. Each cut is located from
                                // the token's first match, but Replace removes every occurrence of
                                // the cut text. tpDocimageforKYC is only tested and is not
                                // changed.
                                if (tpDocimageforAddress.ToUpper().IndexOf("IDV") > 0)
                                {
                                    int indexval = tpDocimageforAddress.ToUpper().IndexOf("IDV");
                                    int lastindexval = tpDocimageforAddress.Substring(indexval).IndexOf(",");
                                    if (lastindexval < 0) lastindexval = tpDocimageforAddress.Length - indexval;
                                    string idenitifierKRAIPV = tpDocimageforAddress.Substring(indexval - 1, lastindexval + 1);
                                    tpDocimageforAddress = tpDocimageforAddress.Replace(idenitifierKRAIPV, "");

                                }
                                if (tpDocimageforAddress.ToUpper().IndexOf("KONECT") > 0)
                                {
                                    int indexval = tpDocimageforAddress.ToUpper().IndexOf("KONECT");
                                    int lastindexval = tpDocimageforAddress.Substring(indexval).IndexOf(",");
                                    if (lastindexval < 0) lastindexval = tpDocimageforAddress.Length - indexval;
                                    string idenitifierKRAIPV = tpDocimageforAddress.Substring(indexval - 1, lastindexval + 1);
                                    tpDocimageforAddress = tpDocimageforAddress.Replace(idenitifierKRAIPV, "");
                                }



                            }
                        }


                        // The coordinator flag is on when the EsignCoordiantor setting returns a
                        // non-empty value, and lovattachment records the same state as "1" or "0"
                        // for the fifth returned field. If the lookup throws, the flag is off and
                        // lovattachment stays empty.
                        bool chkEsigncordinator = false;
                        lovattachment = string.Empty;
                        string loVariableMemberName = "EsignCoordiantor";
                        try
                        {
                            DataTable lodtAPI = new DataTable();
                            lovattachment = (getWebConfigColl(loVariableMemberName.Trim(), true, out lodtAPI) == "" ? "0" : "1");
                            chkEsigncordinator = (lovattachment == "1");
                        }
                        
                        catch (Exception exV)
                        {
                            WriteMessageLog("KYC_Photo_Attachment" + exV.Message + exV.InnerException, false);
                            chkEsigncordinator = false;
                        }

                    lcConnectionError = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        // Updateid and tcEsigncoordinator are passed by ref and returned in the
                        // result, so their values after this call are what the caller receives.
                        // tnEkycDocreferenceno goes through Convert.ToInt64 and must be numeric;
                        // it was set to "0" above when blank.
                        lcConnectionError = loekycdata.UpdateEkycdata(oConn, Convert.ToInt16(tnAngleselection), tcClientcode, tcRequstType, tcMobile, tcEmailaddress, tcClientname, tcKYCstring_RP, tcisd_RP, tcstd_RP, tcMobileNumber_RP, tcFaxNumber_RP, tcEmailID1_RP, tcEmailID2_RP, tcPAN_RP, tcPANAppdateno_RP, tcPanappdate_RP, tcPANreason_RP, tcPANname_RP, tcPANstatus_RP, tcPANdeclareyn_RP, tcPANparentname_RP, Convert.ToInt32(tcPANdob_RP), tcPAPstatus_RP, tcPAPcategory_RP, tcAadhaarno_RP, tcAgentcode_RP, tcOccupation_RP, tcKYCDoc_RP, tcKycproof_RP, tcAddproof_RP, tcPerAddress_RP, tcPercity_RP, tcState_Per_RP, tcPincode_per_RP, tcCorrAddress_RP, tcCorrCity_RP, tcState_Corr_RP, tcPincode_corr_RP, Convert.ToInt64(tcbirthplace_RP), Convert.ToInt64(tcbirthcountry_RP), tcbirthcity_RP, tcDeviceinfo, Convert.ToInt16(tnUpdateKYC), Convert.ToInt16(tnUpdateperaddress), Convert.ToInt16(tnUpadateFatca), Convert.ToInt16(tnUpdateMobile), Convert.ToInt16(tnUpdatEmail), Convert.ToInt16(tnUpdateBank), Convert.ToInt16(tnUpdateDemat), tcuserid, tcbirthstate_RP, tpDocimageforAddress, tpDocimageforKYC, tpDocimageforFatca, tcBankdetails, tcBankdocument, tcDematdetails, tcDematdocument, tcNationality_RP, tcCorrAddressstring_RP, ref Updateid, tcClientSignPath, tcAddressasperKRA, Convert.ToInt64(tnEkycDocreferenceno), lcIcdmflag, tcIdentifier, tcEsignPdffilename, ref tcEsigncoordinator, loOraConnectNSDL, tcEsignmethod, tcEmailFamily,tcEconfirmation,tcMobilefamily,Convert.ToInt16(tnUpdateOtherdetails), tcOtherdetails, tcAddproof_RP, tcAddproof_RP, tcKYCDoc_RP, tcKycproof_RP,tcIPVproofdetails,tcDepository, tnInternetsoftware, tcKRAAddressIPV,chkEsigncordinator, tnUpdatenominee, tcNomineedetails, tcNomineeproof, tcClientSignaturefile,tcNomineeopted,tcNomineeoptout, tnUpdateSegment, tcSegmentActivationdetails, tcSegmentDeActivationdetails, tcSegmentproofdetails,tcSchemecode,tcEsigncoordinator,addReason,preferredDocuments);
                        // The raw result of every update call is appended to
                        // EKYC_request_response.txt in the base directory before it is changed
                        // below.
                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"EKYC_request_response.txt", "lcConnectionError" + lcConnectionError + Environment.NewLine);
                        // An empty result means the outcome is read from oConn.gcErrormessage. A
                        // message starting with OK becomes the result, with a "KYC Request" line
                        // added when it mentions an updated upload photo. Any other message leaves
                        // the first returned field empty.
                        if (string.IsNullOrEmpty(lcConnectionError))
                        {
                            if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                            {
                                WriteMessageLog(oConn.gcErrormessage, false);
                                if(oConn.gcErrormessage.Contains("Upload photo updated"))
                                lcConnectionError = oConn.gcErrormessage + Environment.NewLine + "KYC Request";
                            else
                                lcConnectionError = oConn.gcErrormessage;
                            }

                        }
                    }
                catch (Exception lofe)
                {
                    // Any failure inside the block ends up here, including short '~' strings,
                    // non-numeric values and a rejected file name. Updateid then keeps whatever
                    // value it had.
                    lcConnectionError = "Error on : " + Environment.NewLine + lofe.Message.ToString();
                    WriteMessageLog(lofe.Message.ToString(), false);
                }

                #endregion KYC Modification
            }


            loekycdata = null;
      
            // Both connections are released on every path that reaches this point, including when
            // the OptionHistory gate failed.
            Kill(oConn);
            Kill(loOraConnectNSDL);
            // Example: message "OK done", Updateid 57, method "M", coordinator "C", flag "1" and
            // file "C:\app\MailAttachment\a.pdf" give "OK done~57~M~C~1~a.pdf". Only the file-name
            // part of the path is returned. If the gate failed, the name was never combined and is
            // returned as passed in, with any folder part removed.
            return lcConnectionError + "~" + Updateid + "~" + tcEsignmethod + "~" + tcEsigncoordinator + "~" + lovattachment + "~" + Path.GetFileName(tcEsignPdffilename);
        }

        #endregion Updatekycdetails

        /// <summary>
        /// Joins a file name onto a base folder and throws ArgumentException unless the full result
        /// lies within that folder or is the folder itself. The comparison ignores case, and the
        /// joined path is returned as built, not as resolved. Example: base "C:\app\MailAttachment"
        /// with "a.pdf" passes. With "..\x.pdf" it resolves to "C:\app\x.pdf" and throws. With an
        /// empty name it resolves to the folder itself and passes. A rooted name makes Path.Combine
        /// drop the base, so it passes only if it already points inside the folder.
        /// </summary>
        private static string CombineWithinFolder(string tcBaseFolder, string tcFileName)
        {
            string lcCombined = Path.Combine(tcBaseFolder, tcFileName);
            // Adding exactly one trailing separator stops a sibling folder such as
            // "MailAttachmentX" from matching the prefix.
            string lcBase = Path.GetFullPath(tcBaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string lcFull = Path.GetFullPath(lcCombined);
            if (!lcFull.StartsWith(lcBase, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(lcFull.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar, lcBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid e-sign file name.");
            }
            return lcCombined;
        }

        #region Downloadkyc
        /// <summary>
        /// Fetches an e-sign document through getPDFDocDownload and returns that result, or the
        /// connection's OK message when the result is empty, or an "Error on :" text. An empty
        /// string comes back when OptionHistory does not start with "OK", or when the result is
        /// empty and the message does not start with OK.
        /// </summary>
        public string getDownloadPDF(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode, string lcDataString, int tnAngleselection, string tcDocumentID, int tnEkycDocumentno, string tcEsignmethod, bool tlCalledfromClosure)
        {
            string lcConnectionError = "";
            string lcReturnURL = "";
            DataTable loTable = new DataTable();
            string apiid = getWebConfigColl("EKYCAPIID", true, out loTable);
            string apimethod = getWebConfigColl("EKYCAPIMETHOD", true, out loTable);
            string appkey = getWebConfigColl("EKYCAPPKEY", true, out loTable);
            string apiversion = getWebConfigColl("EKYCVERSION", true, out loTable);
            loTable = new DataTable();

            

            // OptionHistory receives the client code before it is decoded on the line below.
            lcConnectionError = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "getDownloadPDF", "", "", "", lcDataString, lcFinancialYear, lcBranchId);

            Ekyc.EkycData loekycdata = new Ekyc.EkycData();
            Cliole loOraConnectNSDL = new Cliole();
            // getPDFDocDownload receives the decoded client code.
            tcClientcode = Decodethestring(tcClientcode.Trim(), true);

            if (lcConnectionError.Substring(0, 2) == "OK")
            {
                try
                {
                    #region CCM
                    // Here the CCM link opens for angle selection 2, whereas updateKycdata uses
                    // "1". A failure is only logged, and the download still goes ahead.
                    if (tnAngleselection == 2)
                    {
                        lcConnectionError = loOraConnectNSDL.CCMInitconnection(apiid, apimethod, appkey);
                        if (lcConnectionError.Substring(0, 2) != "OK")
                        {
                            lcConnectionError = "ConnectionString -CCM- " + Environment.NewLine + oConn.gcErrormessage + ":" + DateTime.Now.ToString();
                            WriteMessageLog(lcConnectionError, false);
                        }

                    }
                    #endregion CCM
                    String Path;
                    Path = String.Concat(AppDomain.CurrentDomain.BaseDirectory.ToString(), "ClientESign");
                    string vcPinResponse = string.Empty;

                    // Empty strings take the place of the file name and file info that
                    // UpdateEsigndet supplies. vcPinResponse receives the by-reference output,
                    // which this method does not return.
                    lcReturnURL = loekycdata.getPDFDocDownload(oConn, tnAngleselection, tcClientcode, tcDocumentID,(long)tnEkycDocumentno,Path, loOraConnectNSDL,tcEsignmethod,"","",ref vcPinResponse, tlCalledfromClosure);
            
                    if (string.IsNullOrEmpty(lcReturnURL))
                        {
                            // With an empty result, a message starting with OK is logged and
                            // returned; any other message leaves the empty string.
                            if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                            {
                                WriteMessageLog(oConn.gcErrormessage, false);
                            lcReturnURL = oConn.gcErrormessage;
                            }

                        }
                    }
                catch (Exception lofe)
                {
                    lcReturnURL = "Error on : " + lofe.Message.ToString();
                    WriteMessageLog(lofe.Message.ToString(), false);
                }

         
            }


            loekycdata = null;

            Kill(oConn);
            Kill(loOraConnectNSDL);
            return lcReturnURL;
        }



        #endregion Downloadkyc

        #region UpdateEsigndocument
        /// <summary>
        /// Passes a signed file's name and info to getPDFDocDownload. It returns a fixed success
        /// text, the connection's message, an "Error on :" text, or the setup message when setup
        /// fails. tnEkycDocumentrefno must be a numeric string for Convert.ToInt64.
        /// </summary>
        public string UpdateEsigndet(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcDocumentId, string tcClientcode, string tnEkycDocumentrefno, string tcEsignmethod, string tcEsignPdffilename, string tcEsignfileinfo, bool tlCalledfromClosure)
        {
            string lcConnectionError = "";
            string lcReturnURL = "";

            DataTable loTable = new DataTable();
            string apiid = getWebConfigColl("EKYCAPIID", true, out loTable);
            string apimethod = getWebConfigColl("EKYCAPIMETHOD", true, out loTable);
            string appkey = getWebConfigColl("EKYCAPPKEY", true, out loTable);
            string apiversion = getWebConfigColl("EKYCVERSION", true, out loTable);
            loTable = new DataTable();
            Ekyc.EkycData loekycdata = new Ekyc.EkycData();
            Cliole loOraConnectNSDL = new Cliole();
            // Unlike getDownloadPDF, the client code is decoded before OptionHistory, so the
            // history call receives the decoded code.
            tcClientcode = Decodethestring(tcClientcode, true);
            // A normal call, or a closure call that still carries a firm number, goes through
            // Initconnection. Only a closure call with a blank firm number goes through
            // OptionHistory instead. Either result gates the work below.
            if (!tlCalledfromClosure || !string.IsNullOrWhiteSpace(lcFirmNumber))
            {
                lcConnectionError = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
            }
            else
            {
                lcConnectionError = OptionHistory(lcFirmNumber, tcClientcode, "TelteZaClass", "UpdateEsigndet", "", "", "", lcDataString, lcFinancialYear, lcBranchId);

            }
            if (lcConnectionError.Substring(0, 2) == "OK")
            {
                try
                {
                    #region CCM
                    if (tnAngleselection == 2)
                    {
                        lcConnectionError = loOraConnectNSDL.CCMInitconnection(apiid, apimethod, appkey);
                        if (lcConnectionError.Substring(0, 2) != "OK")
                        {
                            lcConnectionError = "ConnectionString -CCM- " + Environment.NewLine + oConn.gcErrormessage + ":" + DateTime.Now.ToString();
                            WriteMessageLog(lcConnectionError, false);
                        }

                    }
                    #endregion CCM
                    String Path;
                    Path = String.Concat(AppDomain.CurrentDomain.BaseDirectory.ToString(), "ClientESign");
                    String pdffileinfo = "";
                    // pdffileinfo receives the by-reference output, which this method does not
                    // return.
                    lcReturnURL = loekycdata.getPDFDocDownload(oConn, tnAngleselection, tcClientcode, tcDocumentId, Convert.ToInt64(tnEkycDocumentrefno), Path, loOraConnectNSDL, tcEsignmethod, tcEsignPdffilename, tcEsignfileinfo, ref pdffileinfo, tlCalledfromClosure);

                    // An empty result or a connection message other than OK is returned as the
                    // connection's message; a result with an OK message returns the fixed text.
                    if (string.IsNullOrEmpty(lcReturnURL) || oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        WriteMessageLog(oConn.gcErrormessage, false);
                        lcReturnURL = oConn.gcErrormessage;
                    }
                    else
                    {
                        lcReturnURL = "Upload clientsign updated at ld end";
                    }
                }
                catch (Exception lofe)
                {
                    lcReturnURL = "Error on : " + lofe.Message.ToString();
                    WriteMessageLog(lofe.Message.ToString(), false);
                }
            }
            else
            {
                // When setup fails, its message is returned as is, whereas getDownloadPDF returns
                // an empty string in that case.
                lcReturnURL = lcConnectionError;
            }

            // Cleanup runs after both the success and the failure branch.
            Kill(oConn);
            Kill(loOraConnectNSDL);
            loekycdata = null;

            return lcReturnURL;
        }

        #endregion UpdateEsigndocument

    }


}
