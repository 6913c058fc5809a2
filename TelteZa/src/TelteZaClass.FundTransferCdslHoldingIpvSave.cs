using System;
using System.Data;
using System.Reflection;
using System.Security.Cryptography;
using BelmeRa.Model.Authentication;
using DAL = BelmeRa.DAL;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Enters the fund transfer that goes with a client's receipt: runs the procedure of that
        /// name with the client and the amount. Returns "OK" when it ran, else the connection's
        /// error; the receipt entry appends its receipt number to that.
        /// </summary>
        public string CreateFundTransferReceiptEntry(string ClientCode, double Amount, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string lcMessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lcMessage.Substring(0, 2) != "OK")
                return lcMessage;
            oConn.Ld_Procedure(nameof(CreateFundTransferReceiptEntry), new object[] { ClientCode, Amount });
            return oConn.gcErrormessage;
        }

        /// <summary>
        /// The latest date the client holds securities on, on or before the login date, after the
        /// reply code 200 ("200~dd/MM/yyyy"). Null when the statement database can't be read.
        /// </summary>
        public string GetHoldingDate(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cClientCode, string dLogindate)
        {
            try
            {
                DAL.Reports.ReportHoldingStDAL loHolding = new DAL.Reports.ReportHoldingStDAL(CDSLUser(p_LoginName, p_Password));
                return ResponseFormat200 + "~" + loHolding.GetHoldingDate(p_nfirmnumber, Decodethestring(p_cClientCode, true), dLogindate);
            }
            catch (Exception LSExcep)
            {
                WriteMessageLog(MethodBase.GetCurrentMethod().Name + "~" + LSExcep.Message + Environment.NewLine + LSExcep.StackTrace, false);
                return null;
            }
        }

        /// <summary>
        /// The client's CDSL holding as on the holding date (dd/MM/yyyy), in the "Holding" table of
        /// loCDSLHolding, with the company's details, name and code. lcClosingDate gets the date the
        /// holding is valued on: the closing date given, or the statement database's own. Returns
        /// "OK~" and the holding as JSON, or "ER~" and the error. The account-closure check asks
        /// with tlClosure set; the holding is read the same way for it.
        /// </summary>
        public string GetCDSLClientHoldingReport(string p_LoginName, string p_Password, int p_nfirmnumber, string p_cHoldingdate, bool p_bShowValue, string p_cClientCode, string p_cFinancialyear, string p_cClosingDate, ref DataSet loCDSLHolding, ref DataTable loCompanyDetails, ref string lcCompanyName, ref string lcCompanyCode, ref string lcClosingDate, bool tlClosure)
        {
            try
            {
                DAL.Reports.ReportHoldingStDAL loHolding = new DAL.Reports.ReportHoldingStDAL(CDSLUser(p_LoginName, p_Password));
                lcClosingDate = p_cClosingDate;
                loCDSLHolding = loHolding.GetClientHoldingReport(p_nfirmnumber, Decodethestring(p_cClientCode, true), p_cHoldingdate, p_bShowValue, p_cFinancialyear, ref lcClosingDate, ref lcCompanyName, ref lcCompanyCode);
                loCompanyDetails = loHolding.MobCompanyDet(p_nfirmnumber);
                return "OK~" + DataTableToJSONWithJSONNet(loCDSLHolding.Tables["Holding"], null);
            }
            catch (Exception LSExcep)
            {
                WriteMessageLog(MethodBase.GetCurrentMethod().Name + "~" + LSExcep.Message + Environment.NewLine + LSExcep.StackTrace, false);
                return "ER~" + LSExcep.Message;
            }
        }

        // The login a CDSL statement is read with: the caller's decrypted login on the configured
        // statement database (CUCPATH), the password encoded as the statement DAL reads it.
        private UserSC CDSLUser(string p_LoginName, string p_Password)
        {
            DataTable loConfig;
            return new UserSC { DataString = getWebConfigColl("CUCPATH", true, out loConfig, "", ""), LoginName = CryptoHelper.Decrypt<AesManaged>(p_LoginName), Password = EncryptionUtility.Encrypt(CryptoHelper.Decrypt<AesManaged>(p_Password)) };
        }

        /// <summary>
        /// Saves the client's in-person verification: the answers, the video, the document and the
        /// names of the proofs uploaded before, the KRA address choice, the OTP check and the
        /// consent, all going to the IPVSave procedure.
        /// </summary>
        public string IPVSave(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string cMobile, string cQuestions, string pVedioclip, string pVedioclipFileName, string cDocumenttype, string pUploadeddoc, string pUploadeddocFileName, string lcKraaddressIPV, string lcKRAaddressdetails, string pPancopyfilename, string pPhotocopyfilename, string pOtherprooffilename, string tcOTPbasedverification = "N", int tnVerificationOTP = 0, string tcConsentforNochange = "")
        {
            string lcErrormessage = string.Empty;
            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
                string lcoutmessage = OptionHistory(lcFirmnumber, tcClientcode, Header.IPVStatus, MethodBase.GetCurrentMethod().Name, Header.tcUserCode,
                Header.UserAction, "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcoutmessage.Substring(0, 2) != Header.lcSuccess)
                {
                    WriteMessageLog(lcoutmessage, false);
                    lcoutmessage = lcoutmessage.Contains(Header.lcOptionMessage1) ? lcoutmessage : Header.ServerError;
                    Kill(oConn);
                    return lcoutmessage;
                }
                lcoutmessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                DataSet loResult = oConn.Ld_Procedure(nameof(IPVSave), new object[] { tcClientcode, cMobile, cQuestions, pVedioclip, pVedioclipFileName, cDocumenttype, pUploadeddoc, pUploadeddocFileName, lcKraaddressIPV, lcKRAaddressdetails, pPancopyfilename, pPhotocopyfilename, pOtherprooffilename, tcOTPbasedverification, tnVerificationOTP, tcConsentforNochange });
                if (loResult == null)
                {
                    WriteMessageLog(Queries.StringNew + "Method Name :" + MethodBase.GetCurrentMethod().Name + Queries.StringNew + "Error Message :" + oConn.gcErrormessage, false);
                    lcErrormessage = Header.ServerError + ": " + "Method Name: " + MethodBase.GetCurrentMethod().Name;
                }
                else
                    lcErrormessage = Header.lcsuccessCurlyBrace + DataTableToJSONWithJSONNet(loResult.Tables[0]);
            }
            catch (Exception ex)
            {
                WriteMessageLog(Queries.StringNew + "Method Name :" + MethodBase.GetCurrentMethod().Name + Queries.StringNew + "Error Message :" + ex.Message + Queries.StringNew + "Error Trace :" + ex.StackTrace, false);
                lcErrormessage = Header.ServerError + ": " + "Method Name: " + MethodBase.GetCurrentMethod().Name;
            }
            Kill(oConn);
            return lcErrormessage;
        }
    }
}
