/*
 * Maps each e-KYC operation onto one stored procedure call. A method boxes its arguments into an
 * object array in exactly its parameter order and names the procedure with nameof, so the C#
 * method name and the procedure name must stay identical. The arrays go to the statically imported
 * Ld_Text or Ld_Table, or, for getEkycData, straight to the connection's Ld_Procedure. Three
 * methods turn a table into a yes or no by counting rows, and the methods bound to outside
 * services throw instead of returning. The class keeps no fields, so all of a call's state lives
 * in the Cliole the caller passes.
 */
using System;
using System.Data;
using clientlevel;
using static Ekyc.EkycData;

namespace NewEkyc
{
    /// <summary>
    /// The data of the new-account e-KYC form and its masters. Each member runs the stored
    /// procedure named after it through the connection its caller gives, with the caller's values
    /// in order, and hands back its rows, the first value of them as text, or what they tell. The
    /// outcome is left in the connection's gcErrormessage. Values passed by ref are sent both
    /// ways and read back.
    /// </summary>
    public class EkycData
    {
        /// <summary>
        /// Both OTPs travel as int, so a code entered as 004512 reaches the procedure as 4512, and
        /// a code too long for int cannot be passed at all.
        /// </summary>
        public string Confirmotp(Cliole loConn, int tnAngleselection, string tcFormcode, int tnConfirmotp, int tnConfirmEmailotp)
        {
            // The mobile OTP sits before the e-mail OTP. Swapping them compiles without complaint,
            // since both are int, but each code would then land in the other's slot.
            return Ld_Text(loConn, nameof(Confirmotp), new object[] { tnAngleselection, tcFormcode, tnConfirmotp, tnConfirmEmailotp });
        }

        public string DeleteDocuments(Cliole loConn, int tnAngleselection, string tcFormcode, int tnDocumentid)
        {
            return Ld_Text(loConn, nameof(DeleteDocuments), new object[] { tnAngleselection, tcFormcode, tnDocumentid });
        }

        /// <summary>
        /// The faces are compared by the image compare service, which cannot be reached here.
        /// </summary>
        public string ImageComparewithAPI(Cliole loConn, int tnAngleselection, string tcFilepath, string tcImageFile1, string tcImageFile2)
        {
            // Always throws and never returns a comparison result, so a caller on this path must
            // catch the exception or avoid the call.
            throw Unreachable();
        }

        public string UpdateAssignuser(Cliole loConn, int tnAngleselection, string tcUsername)
        {
            return Ld_Text(loConn, nameof(UpdateAssignuser), new object[] { tnAngleselection, tcUsername });
        }

        /// <summary>
        /// Dates (td…) and amounts such as annual income arrive as text and are sent unparsed. Net
        /// worth, the two years-of-experience counts and tnUpdateBank go as boxed ints in the same
        /// slots as their parameters.
        /// </summary>
        public string UpdateBankIncomeDetails(Cliole loConn, int tnAngleselection, string tcFormcode, string tcGstnumber, string tcAuthorizationtype, string tdAuthorizationdate, string tcPepstatus, string tcEducation, string tcAnnualincome, int tnNetworth, string tdNetworthdate, string tcPermaddresstypeflag, string tcCorresaddresstypeflag, string tdDeclarationdate, string tcDeclarationplace, string tcDocipvcode, string tdDocipvdate, string tcNameofpersondoingipv, string tcIpvpersondesignation, string tcOrgpersonipv, string tcPriorexperienceflag, int tnYearsincommodities, int tnYearsinotherinvestment, string tcDocsubmissioncode, int tnUpdateBank, string tcBankdetails, string tcOCRdone)
        {
            // tcBankdetails is one string carrying the bank data in whatever layout the caller
            // built. This method neither splits it nor checks it.
            return Ld_Text(loConn, nameof(UpdateBankIncomeDetails), new object[] { tnAngleselection, tcFormcode, tcGstnumber, tcAuthorizationtype, tdAuthorizationdate, tcPepstatus, tcEducation, tcAnnualincome, tnNetworth, tdNetworthdate, tcPermaddresstypeflag, tcCorresaddresstypeflag, tdDeclarationdate, tcDeclarationplace, tcDocipvcode, tdDocipvdate, tcNameofpersondoingipv, tcIpvpersondesignation, tcOrgpersonipv, tcPriorexperienceflag, tnYearsincommodities, tnYearsinotherinvestment, tcDocsubmissioncode, tnUpdateBank, tcBankdetails, tcOCRdone });
        }

        public string UpdateDocumentDetails(Cliole loConn, int tnAngleselection, string tcFormcode, string tcFilePath, string tcDocdetails)
        {
            // The file path and document details are forwarded unchanged; nothing here checks that
            // the path exists.
            return Ld_Text(loConn, nameof(UpdateDocumentDetails), new object[] { tnAngleselection, tcFormcode, tcFilePath, tcDocdetails });
        }

        /// <summary>
        /// Every flag here (US citizen, KRA verified, the consents, OCR done) is a string. The
        /// procedure gets whatever letter or word the caller uses, and nothing here maps true or
        /// false.
        /// </summary>
        public string UpdateKYCCheckDetails(Cliole loConn, int tnAngleselection, string tcFormcode, string tcPannumber, string tcBirthdate, string tcIsUSCitizen, string tcIsKRAVerified, string tcKraresponse, string tcMobileFamily, string tcEmailFamily, string tcConsentforEsign, string tcConsentline, string tcMobileFamilypername, string tcEmailFamilypername, string tcCityofbirth, string tcAuthforInterExch, string tcEconfirmation, string tcAuthforFundSecurities, string tcOCRdone)
        {
            return Ld_Text(loConn, nameof(UpdateKYCCheckDetails), new object[] { tnAngleselection, tcFormcode, tcPannumber, tcBirthdate, tcIsUSCitizen, tcIsKRAVerified, tcKraresponse, tcMobileFamily, tcEmailFamily, tcConsentforEsign, tcConsentline, tcMobileFamilypername, tcEmailFamilypername, tcCityofbirth, tcAuthforInterExch, tcEconfirmation, tcAuthforFundSecurities, tcOCRdone });
        }

        /// <summary>
        /// The rows come back through ldTable; the first value of them is returned as text.
        /// </summary>
        public string UpdateLoginDetails(Cliole loConn, int tnAngleselection, int tnOption, string tcFormcode, string tcClientname, string tcMobile, string tcEmailaddress, string tcLocation, ref DataTable ldTable, string tcFirmNumber, string tcValue11, string tcValue12)
        {
            // ldTable is written, not sent: the array skips it and carries tcFirmNumber straight
            // after tcLocation. The procedure's table replaces the caller's reference, which
            // becomes null if the helper returns null.
            ldTable = Ld_Table(loConn, nameof(UpdateLoginDetails), new object[] { tnAngleselection, tnOption, tcFormcode, tcClientname, tcMobile, tcEmailaddress, tcLocation, tcFirmNumber, tcValue11, tcValue12 });
            // A first row whose first cell holds "F1023" returns "F1023". No rows or a null table
            // give the empty string, and so does a DBNull cell, because Convert.ToString maps
            // DBNull to the empty string.
            return ldTable != null && ldTable.Rows.Count > 0 ? Convert.ToString(ldTable.Rows[0][0]) : string.Empty;
        }

        /// <summary>
        /// The nominee's fields come first and the guardian's (Nmguardian…, nmGuar…) after, and the
        /// array at the return mirrors that order one for one. A new field must go in at the same
        /// place in both lists, or every later value shifts into the wrong slot.
        /// </summary>
        public string UpdateNomineeGuarDetails(Cliole loConn, int tnAngleselection, string tcFormcode, int tnNomineeno, string tcNomineename, string tcNomineemiddlename, string tcNomineelastname,
                   string tcNomineeaddress1, string tcNomineeaddress2, string tcNomineeaddress3, string tcNomineecity, string tcNomineestate, string tcNomineecountry,
                string tcNomineepin, string tcNomineepan, string tcMinor, string tdMinordateofbirth, string tdNomineesetupdate, string tcNomineerelationship,
               int tnNomineerelationcode, string tcNomineeresidualcode, string tcNomineeemail, string tcNomineephone, string tcNomineeuid, string tcNomineeuidverification,
               int tnNomineesharepercent, string tcNmguardianfirstname, string tcNmguardianmiddlename, string tcNmguardianlastname, string tcNmguardianaddress1, string tcNmguardianaddress2,
               string tcNmguardianaddress3, string tcNmguardiancity, string tcNmguardianstate, string tcNmguardiancountry, string tcNmguardianpin, string tcNmguardianpan,
               string tcNmguardianresidualcode, int tnNmguardianrelationcode, int tnNmguardiansharepercent, string tnNmguardianuid, string tcNmguardianuidverification, string tcNmguardianphone,
               string tcNmguardianemail, string tcNomvid, string tcNomprefix, string tcNomproofid, int tnNomobtain, string tdnmGuardob, string tcnmGuarvid, string tcnmGuarprefix)
        {
            // Both share percentages are int, so a share such as 33.5 cannot be passed. The sum
            // across nominees is not checked here.
            return Ld_Text(loConn, nameof(UpdateNomineeGuarDetails), new object[] { tnAngleselection, tcFormcode, tnNomineeno, tcNomineename, tcNomineemiddlename, tcNomineelastname, tcNomineeaddress1, tcNomineeaddress2, tcNomineeaddress3, tcNomineecity,
                tcNomineestate, tcNomineecountry, tcNomineepin, tcNomineepan, tcMinor, tdMinordateofbirth, tdNomineesetupdate, tcNomineerelationship, tnNomineerelationcode, tcNomineeresidualcode, tcNomineeemail,
                tcNomineephone, tcNomineeuid, tcNomineeuidverification, tnNomineesharepercent, tcNmguardianfirstname, tcNmguardianmiddlename, tcNmguardianlastname, tcNmguardianaddress1, tcNmguardianaddress2,
                tcNmguardianaddress3, tcNmguardiancity, tcNmguardianstate, tcNmguardiancountry, tcNmguardianpin, tcNmguardianpan, tcNmguardianresidualcode, tnNmguardianrelationcode, tnNmguardiansharepercent,
                tnNmguardianuid, tcNmguardianuidverification, tcNmguardianphone, tcNmguardianemail, tcNomvid, tcNomprefix, tcNomproofid, tnNomobtain, tdnmGuardob, tcnmGuarvid, tcnmGuarprefix });
        }

        /// <summary>
        /// The correspondence address block comes before the permanent one, with
        /// tcSameascorrespondence between them. The array keeps that order, so swapping the blocks
        /// would make the procedure read one address as the other.
        /// </summary>
        public string UpdateProfileDetails(Cliole loConn, int tnAngleselection, string tcFormcode, string tcPrefix, string tcFirstname, string tcSecondname,
                    string tcLastname, string tcNameasperpan, string tcFatherspouseflag, string tcFatherspouseprefix, string tcFatherspousename,
                    string tcMothersname, string tcGender, string tcMaritalstatus, string tcOccupation, string tcOtheroccupation,
                    string tcNationality, string tcOthernationality, string tcResdstatuscode, string tcResphoneno, string tcCorrsaddline1,
                    string tcCorrsaddline2, string tcCorrsaddline3, string tcCorrsaddcountry, string tcCorrsaddstate, string tcCorrsaddcity,
                    string tcCorrsaddpin, string tcCorraddressproof, string tcCorraddressrefid, string tdCorraddressproofissuedt, string tdCorraddressproofexpirydt,
                    string tcSameascorrespondence, string tcPermaddline1, string tcPermaddline2, string tcPermaddline3, string tcPermaddcountry, string tcPermaddstate, string tcPermaddcity,
                    string tcPermaddpin, string tcPfraddressproof, string tcPfraddressproofrefid, string tdPfraddressproofissuedt, string tdPfraddressproofexpirydt,
                    string tcAddressasperkra, string tcKYCchange, string tcPannamematch, string tcPandobmatch, string tcDigilockerstatus, string tcOCRdone)
        {
            // The match flags (tcPannamematch, tcPandobmatch), the DigiLocker status and OCR done
            // are sent as the caller sets them; this method computes none of them.
            return Ld_Text(loConn, nameof(UpdateProfileDetails), new object[] { tnAngleselection, tcFormcode, tcPrefix, tcFirstname, tcSecondname, tcLastname, tcNameasperpan,
                tcFatherspouseflag, tcFatherspouseprefix, tcFatherspousename, tcMothersname, tcGender, tcMaritalstatus,
                tcOccupation, tcOtheroccupation, tcNationality, tcOthernationality, tcResdstatuscode, tcResphoneno, tcCorrsaddline1,
                tcCorrsaddline2, tcCorrsaddline3, tcCorrsaddcountry, tcCorrsaddstate, tcCorrsaddcity, tcCorrsaddpin, tcCorraddressproof,
                tcCorraddressrefid, tdCorraddressproofissuedt, tdCorraddressproofexpirydt, tcSameascorrespondence,
                tcPermaddline1, tcPermaddline2, tcPermaddline3, tcPermaddcountry, tcPermaddstate, tcPermaddcity,
                tcPermaddpin, tcPfraddressproof, tcPfraddressproofrefid, tdPfraddressproofissuedt, tdPfraddressproofexpirydt,
                tcAddressasperkra, tcKYCchange, tcPannamematch, tcPandobmatch, tcDigilockerstatus, tcOCRdone });
        }

        public string UpdateRejectionDetails(Cliole loConn, int tnAngleselection, string tcFormcode, string tcRejectiondet, bool tlValue5)
        {
            // tlValue5 goes last as a boxed bool, after the rejection text.
            return Ld_Text(loConn, nameof(UpdateRejectionDetails), new object[] { tnAngleselection, tcFormcode, tcRejectiondet, tlValue5 });
        }

        /// <summary>
        /// Each segment choice is its own flag string, and tcDPdetails carries the DP data as a
        /// single text. The array keeps the parameter order, with the two clearing flags last.
        /// </summary>
        public string UpdateSegmentDPDetails(Cliole loConn, int tnAngleselection, string tcFormcode, string tcIntroducercode, string tcEquityFlag, string tcCommodityFlag, string tcCurrencyFlag, string tcFutureoptionflag, string tcMutualfundflag, string tcExistingdpflag, string tcDPdetails, string tcNewdpopenflag, string tcSelectdp, string tcPoaflag, string tcBrokerageScheme, string tcNSCCLFlag, string tcICCLFlag)
        {
            return Ld_Text(loConn, nameof(UpdateSegmentDPDetails), new object[] { tnAngleselection, tcFormcode, tcIntroducercode, tcEquityFlag, tcCommodityFlag, tcCurrencyFlag, tcFutureoptionflag, tcMutualfundflag, tcExistingdpflag, tcDPdetails, tcNewdpopenflag, tcSelectdp, tcPoaflag, tcBrokerageScheme, tcNSCCLFlag, tcICCLFlag });
        }

        public string Updateformstatus(Cliole loConn, int tnAngleselection, string tcFormcode, string tcStatus)
        {
            return Ld_Text(loConn, nameof(Updateformstatus), new object[] { tnAngleselection, tcFormcode, tcStatus });
        }

        /// <summary>
        /// tlClearotp is sent after both codes. The codes go as int, so leading zeros are lost here
        /// as in Confirmotp.
        /// </summary>
        public string Updateotp(Cliole loConn, int tnAngleselection, string tcFormcode, int tnConfirmotp, int tnEmailotp, bool tlClearotp)
        {
            return Ld_Text(loConn, nameof(Updateotp), new object[] { tnAngleselection, tcFormcode, tnConfirmotp, tnEmailotp, tlClearotp });
        }

        /// <summary>
        /// The PIN is checked by the CDSL service, which cannot be reached here.
        /// </summary>
        public DataTable ValidateCdslPin(Cliole loConn, int tnAngleselection, string tcState, string tcCity, string tcPincode, string tcValue6, string tcClientcode, bool tlValue8)
        {
            // Always throws, so a caller expecting the PIN's table gets an exception, never null
            // or an empty table.
            throw Unreachable();
        }

        /// <summary>
        /// True when no other account already holds the e-mail or mobile: the procedure returns
        /// the accounts that do.
        /// </summary>
        public bool ValidateEmailMobileFamily(Cliole loConn, int tnAngleselection, string tcFormcode, string tcPannumber, string tcEmailMobileFlag, string tcEmailMobiledata, string tcFamily, bool tlValue8, bool tlValue9)
        {
            // Only the row count is used. The clashing accounts' rows are dropped here, so a
            // caller that needs them must run the procedure some other way.
            DataTable loTable = Ld_Table(loConn, nameof(ValidateEmailMobileFamily), new object[] { tnAngleselection, tcFormcode, tcPannumber, tcEmailMobileFlag, tcEmailMobiledata, tcFamily, tlValue8, tlValue9 });
            // Zero rows give true and two rows give false. A null table, as from a failed call,
            // also gives false, so a failure blocks the value just as a clash does.
            return loTable != null && loTable.Rows.Count == 0;
        }

        public DataTable getAddresstype(Cliole loConn, bool tlValue2)
        {
            // The master getters share this shape: they return the procedure's table as is, and a
            // null from the helper reaches the caller unchanged.
            return Ld_Table(loConn, nameof(getAddresstype), new object[] { tlValue2 });
        }

        public DataTable getAnnualincome(Cliole loConn, bool tlValue2, string tcAicode)
        {
            return Ld_Table(loConn, nameof(getAnnualincome), new object[] { tlValue2, tcAicode });
        }

        public DataTable getBrokSchemeMaster(Cliole loConn, bool tlValue2, string tcSchemecode)
        {
            return Ld_Table(loConn, nameof(getBrokSchemeMaster), new object[] { tlValue2, tcSchemecode });
        }

        /// <summary>
        /// The KYC request is raised with DigiLocker, which cannot be reached here.
        /// </summary>
        public string getDigilockerKYCrequest(Cliole loConn, string tcIdentifier, string tcFormcode, ref DataTable ldTable)
        {
            // Always throws before anything is assigned, so ldTable keeps the reference the caller
            // passed in.
            throw Unreachable();
        }

        public DataTable getDigilockerKYCrequeststatus(Cliole loConn, string tcIdentifier, string tcFormcode, string tcKycrequestid, string tcStatus)
        {
            // The DigiLocker and KYC-request members start their arrays with tcIdentifier, not
            // tnAngleselection.
            return Ld_Table(loConn, nameof(getDigilockerKYCrequeststatus), new object[] { tcIdentifier, tcFormcode, tcKycrequestid, tcStatus });
        }

        public DataTable getDocsubmission(Cliole loConn, bool tlValue2, string tcDocSubmissioncode)
        {
            return Ld_Table(loConn, nameof(getDocsubmission), new object[] { tlValue2, tcDocSubmissioncode });
        }

        public DataTable getEducationcode(Cliole loConn, bool tlValue2, string tcEducationcode)
        {
            return Ld_Table(loConn, nameof(getEducationcode), new object[] { tlValue2, tcEducationcode });
        }

        public DataSet getEkycData(Cliole loConn, int tnAngleselection, int tnOption, string tcUserid, string tcClientstatus, string tcFormcode, int tnNomineeno, string tcValue8, string tcValue9)
        {
            // Unlike the other members, this one skips the helpers and returns the connection's
            // whole DataSet, so the caller gets every table of the result. Whatever Ld_Procedure
            // returns, null included, goes back unchanged.
            return loConn.Ld_Procedure(nameof(getEkycData), new object[] { tnAngleselection, tnOption, tcUserid, tcClientstatus, tcFormcode, tnNomineeno, tcValue8, tcValue9 });
        }

        public DataTable getEkycDefaultvalues(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getEkycDefaultvalues), new object[] { tlValue2 });
        }

        public DataTable getEkycHelpdetails(Cliole loConn, bool tlValue2, string tcOption, string tcFirmnumber)
        {
            // tcFirmnumber is the last value here, after the option text.
            return Ld_Table(loConn, nameof(getEkycHelpdetails), new object[] { tlValue2, tcOption, tcFirmnumber });
        }

        public DataTable getEkycParameter(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getEkycParameter), new object[] { tlValue2 });
        }

        public DataTable getEkycloginDetails(Cliole loConn, int tnAngleselection, int tnOption, string tcUserid, string tcClientstatus, string tcFormcode, string tdStartrequestdate, string tdEndrequestdate, string tcPendingtoacopen, string tcCurrentstage, string tcValue11)
        {
            // The start and end request dates are text and are sent unparsed, so their format is
            // up to the caller and the procedure.
            return Ld_Table(loConn, nameof(getEkycloginDetails), new object[] { tnAngleselection, tnOption, tcUserid, tcClientstatus, tcFormcode, tdStartrequestdate, tdEndrequestdate, tcPendingtoacopen, tcCurrentstage, tcValue11 });
        }

        public DataTable getEmailMobileFamily(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getEmailMobileFamily), new object[] { tlValue2 });
        }

        /// <summary>
        /// True when the procedure finds the form's e-sign done: it returns a row for it.
        /// </summary>
        public bool getEsignstatus(Cliole loConn, int tnAngleselection, int tnOption, string tcFormcode)
        {
            // The procedure's rows are read only for their count; none of their values reach the
            // caller.
            DataTable loTable = Ld_Table(loConn, nameof(getEsignstatus), new object[] { tnAngleselection, tnOption, tcFormcode });
            // Any row at all gives true. A null table gives false, so a failed call looks exactly
            // like a form not yet signed.
            return loTable != null && loTable.Rows.Count > 0;
        }

        public DataTable getIntroducerMaster(Cliole loConn, string tcIntroducer, bool tlValue3, bool tlValue4)
        {
            // The introducer text goes first, followed by the two flags in order.
            return Ld_Table(loConn, nameof(getIntroducerMaster), new object[] { tcIntroducer, tlValue3, tlValue4 });
        }

        public DataTable getKRACountrymaster(Cliole loConn, string tcCountrydesc, bool tlValue3)
        {
            return Ld_Table(loConn, nameof(getKRACountrymaster), new object[] { tcCountrydesc, tlValue3 });
        }

        public DataTable getKRAStatemaster(Cliole loConn, string tcStatedesc, bool tlValue3)
        {
            return Ld_Table(loConn, nameof(getKRAStatemaster), new object[] { tcStatedesc, tlValue3 });
        }

        /// <summary>
        /// The request's documents are fetched from DigiLocker, which cannot be reached here.
        /// </summary>
        public string getKYCrequestdownload(Cliole loConn, string tcIdentifier, string tcKycrequestrefid, string tcFolderPath)
        {
            // Always throws, so this method writes nothing under tcFolderPath and returns no file
            // name.
            throw Unreachable();
        }

        public DataTable getKYCrequestmanagerapproval(Cliole loConn, string tcIdentifier, string tcKycrequestID, string tcStatus)
        {
            return Ld_Table(loConn, nameof(getKYCrequestmanagerapproval), new object[] { tcIdentifier, tcKycrequestID, tcStatus });
        }

        public DataTable getKYCrequestresponse(Cliole loConn, string tcIdentifier, string tcKycrequestID)
        {
            // Returns the response table as given, with no check on whether it holds any rows.
            return Ld_Table(loConn, nameof(getKYCrequestresponse), new object[] { tcIdentifier, tcKycrequestID });
        }

        public DataTable getNewEkycIFSCmaster(Cliole loConn, string tcIfsccode, bool tlValue3, bool tlValue4, bool tlValue5, string tcValue6)
        {
            // The IFSC code goes first, then the three flags and the trailing text in parameter
            // order.
            return Ld_Table(loConn, nameof(getNewEkycIFSCmaster), new object[] { tcIfsccode, tlValue3, tlValue4, tlValue5, tcValue6 });
        }

        public DataTable getNomineeRelationcode(Cliole loConn, string tcRelationcode, bool tlValue3)
        {
            return Ld_Table(loConn, nameof(getNomineeRelationcode), new object[] { tcRelationcode, tlValue3 });
        }

        public DataTable getNomineeResidualcode(Cliole loConn, string tcResidualcode, bool tlValue3)
        {
            return Ld_Table(loConn, nameof(getNomineeResidualcode), new object[] { tcResidualcode, tlValue3 });
        }

        public DataTable getNomineeproofdet(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getNomineeproofdet), new object[] { tlValue2 });
        }

        /// <summary>
        /// The PAN is checked by Digio, which cannot be reached here.
        /// </summary>
        public DataTable getPancheckwithdigio(Cliole loConn, string tcPannumber, string tcClientname, string tcDOB, bool tlValue5)
        {
            // Throws on every call, so a PAN check must go through another member, such as
            // pancheckwithAPI, which also throws.
            throw Unreachable();
        }

        public DataTable getPoliticalconn(Cliole loConn, bool tlValue2, string tcPoliticalconn)
        {
            return Ld_Table(loConn, nameof(getPoliticalconn), new object[] { tlValue2, tcPoliticalconn });
        }

        /// <summary>
        /// The access token is issued by DigiLocker, which cannot be reached here.
        /// </summary>
        public string getRegenerateToken(Cliole loConn, string tcIdentifier, string tcKycrequestID)
        {
            // Throws on every call, so no token is ever produced for the request id given.
            throw Unreachable();
        }

        public DataTable getStatePincode(Cliole loConn, string tcStatecode, string tcPincode, bool tlValue4)
        {
            // The state code goes before the pincode. Both are text, so a pincode keeps any
            // leading zero.
            return Ld_Table(loConn, nameof(getStatePincode), new object[] { tcStatecode, tcPincode, tlValue4 });
        }

        /// <summary>
        /// The PAN is looked up with the PAN verification service, which cannot be reached here.
        /// </summary>
        public string pancheckwithAPI(Cliole loConn, int tnAngleselection, string tcPannumber, bool tlCalledfromccm)
        {
            // Always throws, whatever the value of tlCalledfromccm.
            throw Unreachable();
        }

        public string updateDigilockerKYCrequeststatus(Cliole loConn, string tcIdentifier, string tcFormcode, string tcKycrequestid, string tcStatus)
        {
            // The update twin of getDigilockerKYCrequeststatus: the same four values in the same
            // order, but the answer comes back as text rather than a table.
            return Ld_Text(loConn, nameof(updateDigilockerKYCrequeststatus), new object[] { tcIdentifier, tcFormcode, tcKycrequestid, tcStatus });
        }

        /// <summary>
        /// True when the procedure confirms the GST number for the PAN and state: it returns a row
        /// for them.
        /// </summary>
        public bool validategstno(Cliole loConn, string tcGSTno, string tcPANno, string tcstate, bool tlValue5)
        {
            // The GST number, PAN and state all go as text, with tlValue5 last.
            DataTable loTable = Ld_Table(loConn, nameof(validategstno), new object[] { tcGSTno, tcPANno, tcstate, tlValue5 });
            // One row or many both count as confirmed. A null table from a failed call gives
            // false, the same as an unmatched number.
            return loTable != null && loTable.Rows.Count > 0;
        }
    }
}
