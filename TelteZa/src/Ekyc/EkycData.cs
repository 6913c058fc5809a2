/*
 * Thin wrappers over the back office's stored procedures for e-KYC, re-KYC, client closure and
 * their lookups. Each procedure name comes from nameof, so renaming a public method renames the
 * procedure it calls. Values are matched by position, so reordering an array changes what the
 * procedure receives. Calls go through Ld_Table, which keeps only the first result table, and
 * Ld_Text, which keeps only its first cell; getCommodityitemdet and getSegmentlookup call the
 * connection's Ld_Procedure directly and return the whole DataSet. Methods with ref parameters
 * build the value array first, pass the index of each two-way value, and copy those slots back
 * after the call.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Mail;
using clientlevel;

namespace Ekyc
{
    /// <summary>
    /// The e-KYC and re-KYC data of the back office. Each member runs the stored procedure named
    /// after it through the first connection its caller gives, with the caller's other values in
    /// order, and hands back its rows, the first value of them as text, or whether it ran. The
    /// outcome is left in that connection's gcErrormessage. Values passed by ref are sent both
    /// ways and read back.
    /// </summary>
    public class EkycData
    {
        public DataTable CheckDuplicateEmail(Cliole loConn, int tnAngleselection, string tcEmail, string tcClientcode)
        {
            // The angle selection leads, then the e-mail and the client code; the first result
            // table comes back as it is, or null when the connection returns no DataSet.
            return Ld_Table(loConn, nameof(CheckDuplicateEmail), new object[] { tnAngleselection, tcEmail, tcClientcode });
        }

        public DataTable CheckDuplicateMobile(Cliole loConn, int tnAngleselection, string tcMobile, string tcClientcode)
        {
            // Same order as the e-mail check, with the mobile number in the middle slot.
            return Ld_Table(loConn, nameof(CheckDuplicateMobile), new object[] { tnAngleselection, tcMobile, tcClientcode });
        }

        /// <summary>
        /// Whether the text is a plain e-mail address: it parses as one and holds nothing else,
        /// such as a display name.
        /// </summary>
        public bool IsValid(string tcEmail)
        {
            // MailAddress throws for null, empty or malformed text, and every such case lands in
            // the catch and gives false.
            try
            {
                // A display-name form parses, but its Address is only the part inside the angle
                // brackets, so it no longer equals the input and the result is false.
                return new MailAddress(tcEmail).Address == tcEmail;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string UpdateClosestatus(Cliole loConn, Cliole loCCMConn, int tnAngleselection, string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcCDSLHoldingexists, string tcNSDLholdingstatus, string tcClosurepdftemp, string tcDpholdingtrfform, string tcDeviceinfo, string tcUserid, bool tlValue13, string tcFirmNumber, string tcEsignmethod, string tcEsignPdffilename, string tcIdentifier, string tcClientname, ref string tcZipFullpath, bool tlUploadforvbl, string tcEsigncoordinator)
        {
            // Counting from zero, tcZipFullpath sits at slot 16 and is the only two-way value;
            // inserting or removing a value ahead of it means changing the 16 on the next two
            // lines too.
            object[] laValues = { tnAngleselection, tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcCDSLHoldingexists, tcNSDLholdingstatus, tcClosurepdftemp, tcDpholdingtrfform, tcDeviceinfo, tcUserid, tlValue13, tcFirmNumber, tcEsignmethod, tcEsignPdffilename, tcIdentifier, tcClientname, tcZipFullpath, tlUploadforvbl, tcEsigncoordinator };
            string lcResult = Ld_Text(loConn, nameof(UpdateClosestatus), laValues, 16);
            // If the slot holds null or DBNull after the call, Convert.ToString gives an empty
            // string, which replaces the caller's path.
            tcZipFullpath = Convert.ToString(laValues[16]);
            return lcResult;
        }

        public string UpdateEkycdata(Cliole loConn, short tnAngleselection, string tcClientcode, string tcRequstType, string tcMobile, string tcEmailaddress, string tcClientname, string tcKYCstring, string tcIsd, string tcStd, string tcMobileNumber, string tcFaxNumber, string tcEmailID1, string tcEmailID2, string tcPAN, string tcPANAppdateno, string tcPanappdate, string tcPANreason, string tcPANname, string tcPANstatus, string tcPANdeclareyn, string tcPANparentname, int tnPANdob, string tcPAPstatus, string tcPAPcategory, string tcAadhaarno, string tcAgentcode, string tcOccupation, string tcKYCDoc, string tcKycproof, string tcAddproof, string tcPerAddress, string tcPercity, string tcStatePer, string tcPincodePer, string tcCorrAddress, string tcCorrCity, string tcStateCorr, string tcPincodeCorr, long tnBirthplace, long tnBirthcountry, string tcBirthcity, string tcDeviceinfo, short tnUpdateKYC, short tnUpdateperaddress, short tnUpadateFatca, short tnUpdateMobile, short tnUpdatEmail, short tnUpdateBank, short tnUpdateDemat, string tcUserid, string tcBirthstate, string tpDocimageforAddress, string tpDocimageforKYC, string tpDocimageforFatca, string tcBankdetails, string tcBankdocument, string tcDematdetails, string tcDematdocument, string tcNationality, string tcCorrAddressstring, ref long tnUpdateid, string tcClientSignPath, string tcAddressasperKRA, long tnEkycDocreferenceno, string tcIcdmflag, string tcIdentifier, string tcEsignPdffilename, ref string tcEsigncoordinator, Cliole loCCMConn, string tcEsignmethod, string tcEmailFamily, string tcEconfirmation, string tcMobilefamily, short tnUpdateOtherdetails, string tcOtherdetails, string tcAddproofPer, string tcAddproofCorr, string tcKYCDocproof, string tcKycproofdoc, string tcIPVproofdetails, string tcDepository, int tnInternetsoftware, string tcKRAAddressIPV, bool tlEsigncoordinator, int tnUpdatenominee, string tcNomineedetails, string tcNomineeproof, string tcClientSignaturefile, string tcNomineeopted, string tcNomineeoptout, int tnUpdateSegment, string tcSegmentActivationdetails, string tcSegmentDeActivationdetails, string tcSegmentproofdetails, string tcSchemecode, string tcEsigncoordinatordet, string tcAddReason, string tcPreferredDocuments)
        {
            // Counting from zero, tnUpdateid sits at slot 60 and tcEsigncoordinator at 67; adding
            // or removing a value ahead of either shifts it, and the indexes on the next three
            // lines must move with it.
            object[] laValues = { tnAngleselection, tcClientcode, tcRequstType, tcMobile, tcEmailaddress, tcClientname, tcKYCstring, tcIsd, tcStd, tcMobileNumber, tcFaxNumber, tcEmailID1, tcEmailID2, tcPAN, tcPANAppdateno, tcPanappdate, tcPANreason, tcPANname, tcPANstatus, tcPANdeclareyn, tcPANparentname, tnPANdob, tcPAPstatus, tcPAPcategory, tcAadhaarno, tcAgentcode, tcOccupation, tcKYCDoc, tcKycproof, tcAddproof, tcPerAddress, tcPercity, tcStatePer, tcPincodePer, tcCorrAddress, tcCorrCity, tcStateCorr, tcPincodeCorr, tnBirthplace, tnBirthcountry, tcBirthcity, tcDeviceinfo, tnUpdateKYC, tnUpdateperaddress, tnUpadateFatca, tnUpdateMobile, tnUpdatEmail, tnUpdateBank, tnUpdateDemat, tcUserid, tcBirthstate, tpDocimageforAddress, tpDocimageforKYC, tpDocimageforFatca, tcBankdetails, tcBankdocument, tcDematdetails, tcDematdocument, tcNationality, tcCorrAddressstring, tnUpdateid, tcClientSignPath, tcAddressasperKRA, tnEkycDocreferenceno, tcIcdmflag, tcIdentifier, tcEsignPdffilename, tcEsigncoordinator, tcEsignmethod, tcEmailFamily, tcEconfirmation, tcMobilefamily, tnUpdateOtherdetails, tcOtherdetails, tcAddproofPer, tcAddproofCorr, tcKYCDocproof, tcKycproofdoc, tcIPVproofdetails, tcDepository, tnInternetsoftware, tcKRAAddressIPV, tlEsigncoordinator, tnUpdatenominee, tcNomineedetails, tcNomineeproof, tcClientSignaturefile, tcNomineeopted, tcNomineeoptout, tnUpdateSegment, tcSegmentActivationdetails, tcSegmentDeActivationdetails, tcSegmentproofdetails, tcSchemecode, tcEsigncoordinatordet, tcAddReason, tcPreferredDocuments };
            string lcResult = Ld_Text(loConn, nameof(UpdateEkycdata), laValues, 60, 67);
            // Convert.ToInt64 would throw on DBNull, so a null or DBNull read-back keeps the
            // caller's id, while a returned 1234 or "1234" becomes 1234.
            tnUpdateid = laValues[60] == null || laValues[60] == DBNull.Value ? tnUpdateid : Convert.ToInt64(laValues[60]);
            // Unlike the id, the coordinator is always overwritten: null or DBNull converts to an
            // empty string.
            tcEsigncoordinator = Convert.ToString(laValues[67]);
            return lcResult;
        }

        public string UpdateMobile(Cliole loConn, string tcMobile, string tcClientcode, bool tlLdccmlink, string tcMobilefamily, Cliole loCCMConn, int tnAngleselection)
        {
            // Here the angle selection goes last, after the mobile, client code, link flag and
            // family value, unlike the procedures that take it first; the order must match the
            // procedure's parameters.
            return Ld_Text(loConn, nameof(UpdateMobile), new object[] { tcMobile, tcClientcode, tlLdccmlink, tcMobilefamily, tnAngleselection });
        }

        public string Updateemail(Cliole loConn, string tcEmail, string tcClientcode, bool tlLdccmlink, string tcEmailfamily, string tcEconfirmation, Cliole loCCMConn, int tnAngleselection)
        {
            // Same shape as UpdateMobile, with the e-confirmation value inserted just before the
            // angle selection.
            return Ld_Text(loConn, nameof(Updateemail), new object[] { tcEmail, tcClientcode, tlLdccmlink, tcEmailfamily, tcEconfirmation, tnAngleselection });
        }

        public DataTable getBankmasterdetails(Cliole loConn, string tcBankcode, bool tlValue3, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getBankmasterdetails), new object[] { tcBankcode, tlValue3, tlValue4 });
        }

        public DataTable getCitymasterdetails(Cliole loConn, string tcCountry, string tcState, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getCitymasterdetails), new object[] { tcCountry, tcState, tlValue4 });
        }

        public DataTable getClientdetails(Cliole loConn, int tnAngleselection, string tcClientcode, ref string tcError)
        {
            object[] laValues = { tnAngleselection, tcClientcode, tcError };
            // Slot 2 carries tcError both ways, and it is copied back even when the table comes
            // back null.
            DataTable loTable = Ld_Table(loConn, nameof(getClientdetails), laValues, 2);
            tcError = Convert.ToString(laValues[2]);
            return loTable;
        }

        public DataTable getClientsignature(Cliole loConn, string tcClientcode, string tcFirmNumber, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getClientsignature), new object[] { tcClientcode, tcFirmNumber, tlValue4 });
        }

        public DataSet getCommodityitemdet(Cliole loConn, string tcFirmnumber, string tcEntitycode, string tcSubcategory, string tcExchange)
        {
            // Calling the connection directly means every table the procedure returns reaches the
            // caller, and no value is sent both ways.
            return loConn.Ld_Procedure(nameof(getCommodityitemdet), 2, new object[] { tcFirmnumber, tcEntitycode, tcSubcategory, tcExchange });
        }

        public DataTable getCountrymasterdetails(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getCountrymasterdetails), new object[] { tlValue2 });
        }

        public DataTable getDPMaster(Cliole loConn, string tcDpid, bool tlValue3, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getDPMaster), new object[] { tcDpid, tlValue3, tlValue4 });
        }

        public string getDocumentid(Cliole loConn, string tcFilename, string tcIdentifier, string tcFiledata, string tcClientname, bool tlDocCopy, bool tlValue7, bool tlValue8, string tcValue9, string tcValue10)
        {
            // The file data travels as text in the third slot; only the first cell of the reply is
            // returned.
            return Ld_Text(loConn, nameof(getDocumentid), new object[] { tcFilename, tcIdentifier, tcFiledata, tcClientname, tlDocCopy, tlValue7, tlValue8, tcValue9, tcValue10 });
        }

        public DataTable getDpfeesdetails(Cliole loConn, string tcDepository, bool tlValue3, int tnDpfirmnumber, string tcFeescode)
        {
            return Ld_Table(loConn, nameof(getDpfeesdetails), new object[] { tcDepository, tlValue3, tnDpfirmnumber, tcFeescode });
        }

        public DataTable getIFSCmaster(Cliole loConn, string tcIfsccode, string tcBankname, string tcBankcity, string tcBankstate, bool tlValue6, bool tlValue7)
        {
            return Ld_Table(loConn, nameof(getIFSCmaster), new object[] { tcIfsccode, tcBankname, tcBankcity, tcBankstate, tlValue6, tlValue7 });
        }

        public DataTable getKraAddressProof(Cliole loConn, bool tlValue2, bool tlShowInActive)
        {
            return Ld_Table(loConn, nameof(getKraAddressProof), new object[] { tlValue2, tlShowInActive });
        }

        public DataTable getKraOccupation(Cliole loConn, string tcOccupation, bool tlValue3, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getKraOccupation), new object[] { tcOccupation, tlValue3, tlValue4 });
        }

        public DataTable getNationality(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getNationality), new object[] { tlValue2 });
        }

        public DataTable getNomineeguardiandetails(Cliole loConn, int tnValue2, string tcClientcode, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getNomineeguardiandetails), new object[] { tnValue2, tcClientcode, tlValue4 });
        }

        public string getPDFDocDownload(Cliole loConn, int tnAngleselection, string tcClientcode, string tcDocumentID, long tnEkycDocumentno, string tcPath, Cliole loCCMConn, string tcEsignmethod, string tcEsignPdffilename, string tcEsignfileinfo, ref string tcPinResponse, bool tlCalledfromClosure)
        {
            object[] laValues = { tnAngleselection, tcClientcode, tcDocumentID, tnEkycDocumentno, tcPath, tcEsignmethod, tcEsignPdffilename, tcEsignfileinfo, tcPinResponse, tlCalledfromClosure };
            // Slot 8 is tcPinResponse, the only two-way value; the returned text is the first cell
            // of the first row, or empty.
            string lcResult = Ld_Text(loConn, nameof(getPDFDocDownload), laValues, 8);
            tcPinResponse = Convert.ToString(laValues[8]);
            return lcResult;
        }

        public string getPendingrequests(Cliole loConn, string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcLdfirmnumber)
        {
            // The pending requests come back as a single text, empty when the procedure returns no
            // rows.
            return Ld_Text(loConn, nameof(getPendingrequests), new object[] { tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcLdfirmnumber });
        }

        public DataTable getPennydropcount(Cliole loConn, string tcBankacnumber, string tcIfsccode, bool tlValue4)
        {
            return Ld_Table(loConn, nameof(getPennydropcount), new object[] { tcBankacnumber, tcIfsccode, tlValue4 });
        }

        public DataTable getRekycstatus(Cliole loConn, int tnAngleselection, string tcClientcode, string tcDepository, string tcDPboid, string tcFirmNumber)
        {
            return Ld_Table(loConn, nameof(getRekycstatus), new object[] { tnAngleselection, tcClientcode, tcDepository, tcDPboid, tcFirmNumber });
        }

        public DataTable getResidentialstatus(Cliole loConn, bool tlValue2)
        {
            return Ld_Table(loConn, nameof(getResidentialstatus), new object[] { tlValue2 });
        }

        public DataSet getSegmentlookup(Cliole loConn, string tcClientcode, string tcFirmnumber)
        {
            // As with getCommodityitemdet, the whole DataSet comes back, not just its first table.
            return loConn.Ld_Procedure(nameof(getSegmentlookup), 2, new object[] { tcClientcode, tcFirmnumber });
        }

        public DataTable getStatemasterdetails(Cliole loConn, string tcCountry, bool tlValue3)
        {
            return Ld_Table(loConn, nameof(getStatemasterdetails), new object[] { tcCountry, tlValue3 });
        }

        /// <summary>
        /// The bank account check (penny drop) is made by the bank's verification service, which
        /// cannot be reached here.
        /// </summary>
        public DataTable getbankresponce(Cliole loConn, string tcBankacnumber, string tcIfsccode, string tcClientname, string tcMaxattempt, ref string tcResponse, bool tlValue7, bool tlValue8, string tcValue9)
        {
            // Every call throws a WebException with ConnectFailure status, so no table is returned
            // and tcResponse keeps the value the caller passed.
            throw Unreachable();
        }

        public DataTable getclientdetailsforClosure(Cliole loConn, string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcLdfirmnumber)
        {
            return Ld_Table(loConn, nameof(getclientdetailsforClosure), new object[] { tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcLdfirmnumber });
        }

        internal static DataTable Ld_Table(Cliole loConn, string tcProcedure, object[] taValues, params int[] taInOut)
        {
            // Callers read their ref values from this very taValues array after the call, which is
            // why it is handed on rather than rebuilt.
            DataSet loDataSet = loConn.Ld_Procedure(tcProcedure, taValues, taInOut);
            // A null DataSet passes through as null; otherwise only the first table is kept and
            // any later result tables are dropped.
            return loDataSet == null ? null : loDataSet.Tables[0];
        }

        internal static string Ld_Text(Cliole loConn, string tcProcedure, object[] taValues, params int[] taInOut)
        {
            DataTable loTable = Ld_Table(loConn, tcProcedure, taValues, taInOut);
            // A null table or zero rows give an empty string; otherwise the first column of the
            // first row is converted, and a DBNull cell also becomes empty, so callers cannot tell
            // an empty result from an empty value.
            return loTable != null && loTable.Rows.Count > 0 ? Convert.ToString(loTable.Rows[0][0]) : string.Empty;
        }

        /// <summary>
        /// What a call to an outside service (bank, DigiLocker, PAN, CDSL, image compare) meets
        /// here: no server answers.
        /// </summary>
        internal static WebException Unreachable()
        {
            // The exception is returned rather than thrown, so callers write throw Unreachable();
            // its ConnectFailure status lets handlers that check WebException.Status treat it as a
            // failed connection.
            return new WebException("Unable to connect to the remote server", WebExceptionStatus.ConnectFailure);
        }
    }
}
