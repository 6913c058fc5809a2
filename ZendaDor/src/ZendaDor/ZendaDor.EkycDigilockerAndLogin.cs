/*
 * Exposes the IZendaDor service operations (nominee and guardian updates, master-data lookups,
 * Digilocker KYC steps, OTP, login and logout, encoding helpers) by forwarding each call to a
 * TelteZaClass instance. Each method builds its own TelteZaClass, passes its arguments through
 * unchanged, and returns that object's string result without checking or transforming it. No
 * fields are declared in this part of the class, so these methods share no state and can be called
 * in any order. A nested EncryptionAlgorithm class adds symmetric string encryption with a key and
 * IV derived from a fixed pass phrase and salt.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel.Web;
using System.Text;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web;
using System.Web.UI.WebControls;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;




namespace ZendaDor

{
    public partial class ZendaDor : IZendaDor
    {

        /// <summary>
        /// Every parameter is passed positionally to TelteZaClass.UpdateNomineeGuarDetails in
        /// declaration order. Because most of them are strings, reordering either signature would
        /// still compile but would silently route nominee and guardian values into the wrong
        /// fields.
        /// </summary>
        public string UpdateNomineeGuarDetails(Int32 tnAngleselection, string tcFormcode, 
            Int32 tnNomineeno, string tcNomineename, string tcNomineemiddlename, string tcNomineelastname,
            string tcNomineeaddress1, string tcNomineeaddress2, string tcNomineeaddress3, string tcNomineecity,
            string tcNomineestate, string tcNomineecountry, string tcNomineepin, string tcNomineepan,
            string tcMinor, string tdMinordateofbirth, string tdNomineesetupdate,
            string tcNomineerelationship, Int32 tnNomineerelationcode, 
            string tcNomineeresidualcode, string tcNomineeemail, string tcNomineephone, 
            string tcNomineeuid, string tcNomineeuidverification, Int32 tnNomineesharepercent,
            string tcNmguardianfirstname, string tcNmguardianmiddlename, string tcNmguardianlastname,
            string tcNmguardianaddress1, string tcNmguardianaddress2, string tcNmguardianaddress3,
            string tcNmguardiancity, string tcNmguardianstate, string tcNmguardiancountry,
            string tcNmguardianpin, string tcNmguardianpan, string tcNmguardianresidualcode,
            Int32 tnNmguardianrelationcode,Int32 tnNmguardiansharepercent, string tnNmguardianuid,
            string tcNmguardianuidverification, string tcNmguardianphone, string tcNmguardianemail,
            string tcNomvid, string tcNomprefix, string tcNomproofid, Int32 tnNomobtain, string tdnmGuardob, 
            string tcnmGuarvid, string tcnmGuarprefix)
        {
            // A new TelteZaClass is created on each call, as in every forwarding method here, so
            // this layer keeps nothing between requests.
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.UpdateNomineeGuarDetails(tnAngleselection, tcFormcode,
              tnNomineeno, tcNomineename, tcNomineemiddlename, tcNomineelastname,
              tcNomineeaddress1, tcNomineeaddress2, tcNomineeaddress3, tcNomineecity,
              tcNomineestate, tcNomineecountry, tcNomineepin, tcNomineepan,
              tcMinor, tdMinordateofbirth, tdNomineesetupdate,
              tcNomineerelationship, tnNomineerelationcode, 
              tcNomineeresidualcode, tcNomineeemail, tcNomineephone, 
              tcNomineeuid, tcNomineeuidverification, tnNomineesharepercent,
              tcNmguardianfirstname, tcNmguardianmiddlename, tcNmguardianlastname,
              tcNmguardianaddress1, tcNmguardianaddress2, tcNmguardianaddress3,
              tcNmguardiancity, tcNmguardianstate, tcNmguardiancountry,
              tcNmguardianpin, tcNmguardianpan, tcNmguardianresidualcode,
              tnNmguardianrelationcode, tnNmguardiansharepercent, tnNmguardianuid,
              tcNmguardianuidverification, tcNmguardianphone, tcNmguardianemail,
              tcNomvid, tcNomprefix, tcNomproofid, tnNomobtain, tdnmGuardob, tcnmGuarvid, tcnmGuarprefix);
        }

        #region 

        /// <summary>
        /// The description goes through untouched: there is no trimming, casing or null check
        /// before the call.
        /// </summary>
        public string getKRACountrymaster(string tcCountrydesc)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getKRACountrymaster(tcCountrydesc);
        }

        public string getKRAStatemaster(string tcStatedesc)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getKRAStatemaster(tcStatedesc);
        }

        #endregion

        #region Nominee&Gurdian

        /// <summary>
        /// The residual code is forwarded as given, and the result string is returned exactly as
        /// TelteZaClass produces it.
        /// </summary>
        public string getNomineeResidualcode(string tcResidualcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getNomineeResidualcode(tcResidualcode);

        }

        /// <summary>
        /// Although named with the tn prefix used for Int32 elsewhere, this parameter is a string
        /// and is passed unchanged.
        /// </summary>
        public string getNomineeRelationcode(string tnRelationcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getNomineeRelationcode(tnRelationcode);


        }

        

        #endregion Nominee&Gurdian

        /// <summary>
        /// Takes no arguments, so the returned parameter set depends only on what TelteZaClass
        /// reads, not on the caller.
        /// </summary>
        public string getEkycParameter()
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getEkycParameter();
        }

        public string getEkycDefaultvalues()
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getEkycDefaultvalues();
        }

        /// <summary>
        /// The GST number, PAN and state are forwarded in that order with no validation in this
        /// method.
        /// </summary>
        public string validategstno(string tcGSTno, string tcPANno, string tcstate)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.validategstno(tcGSTno, tcPANno, tcstate);
        }

        public string getStatePincode(string tcStatecode, string tcPincode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getStatePincode(tcStatecode, tcPincode);
        }
  
       


        

  #region Digilocker

        /// <summary>
        /// The four leading arguments (firm number, financial year, branch id, data string) recur
        /// in several methods below. Their order differs between methods, so each call must keep
        /// its own order.
        /// </summary>
        public string getDigilockerKYCrequest(string lcFirmnumber, string lcFinancialYear, string lcBranchId,
            string lcDataString, string tcIdentifier, string tcFormcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getDigilockerKYCrequest(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,
                tcIdentifier, tcFormcode);            
        }

         /// <summary>
         /// Forwards the same four strings as getDigilockerKYCrequeststatus. Only the TelteZaClass
         /// method called differs.
         /// </summary>
         public string updateDigilockerKYCrequeststatus(string tcIdentifier, string tcFormcode, string tcKycrequestid,
          string tcStatus)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.updateDigilockerKYCrequeststatus(tcIdentifier, tcFormcode, tcKycrequestid, tcStatus);
        }

        public string getDigilockerKYCrequeststatus(string tcIdentifier, string tcFormcode, string tcKycrequestid,
          string tcStatus)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getDigilockerKYCrequeststatus(tcIdentifier, tcFormcode, tcKycrequestid, 
                    tcStatus);
        }

        /// <summary>
        /// Same leading context arguments as the KYC request call, but ends with the KYC request id
        /// instead of a form code.
        /// </summary>
        public string getRegenerateToken(string lcFirmnumber, string lcFinancialYear, string lcBranchId,
            string lcDataString, string tcIdentifier, string tcKycrequestID)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getRegenerateToken(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,
                tcIdentifier, tcKycrequestID);
        }

        public string getKYCrequestresponse(string lcFirmnumber, string lcFinancialYear, string lcBranchId,
            string lcDataString, string tcIdentifier, string tcKycrequestID)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getKYCrequestresponse(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,
                tcIdentifier, tcKycrequestID);
        }

        public string getKYCrequestmanagerapproval(string lcFirmnumber, string lcFinancialYear, string lcBranchId,
            string lcDataString, string tcIdentifier, string tcKycrequestID, string tcStatus)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getKYCrequestmanagerapproval(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,
                tcIdentifier, tcKycrequestID, tcStatus);
        }

        /// <summary>
        /// The last argument is a request reference id rather than the KYC request id taken by the
        /// neighbouring methods.
        /// </summary>
        public string getKYCrequestdownload(string lcFirmnumber, string lcFinancialYear, string lcBranchId,
            string lcDataString, string tcIdentifier, string tcKycrequestrefid)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getKYCrequestdownload(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,
              tcIdentifier, tcKycrequestrefid);
        }

        /// <summary>
        /// PAN, client name and date of birth are forwarded as strings. Any date parsing or format
        /// rule lives in the callee, not here.
        /// </summary>
        public string getPancheckwithdigio(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString,
            string tcPannumber, string tcClientname, string tcDOB)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getPancheckwithdigio(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString,
                tcPannumber, tcClientname, tcDOB);
        }

        /// <summary>
        /// Both integer selectors are forwarded as is; no range check is made on them.
        /// </summary>
        public string getEsignstatus(Int32 tnAngleselection, Int32 tnOption, string tcFormcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getEsignstatus(tnAngleselection, tnOption, tcFormcode);
        }

    #endregion Digilocker
        

        

        /// <summary>
        /// The state, city and pincode strings are not normalised before forwarding.
        /// </summary>
        public string ValidateCDSLPIN(Int32 tnAngleselection, string tcState, string tcCity, string tcPincode, string tcClientcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.ValidateCDSLPIN(tnAngleselection, tcState, tcCity, tcPincode, tcClientcode);
        }

        public string getEkycIFSCmaster(string tcIfSCcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getEkycIFSCmaster(tcIfSCcode);
        }

        public string getNomineproofdet()
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getNomineproofdet();
        }

        public string getEkycHelpdetails(string tcOption, string tcFirmnumber)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getEkycHelpdetails(tcOption, tcFirmnumber);
        }

        /// <summary>
        /// The out parameter is filled by the callee and handed straight back. The extra empty
        /// string supplies a trailing argument that this interface does not expose, so callers
        /// cannot set it.
        /// </summary>
        public string getClientdpid(string lcDataString, string lcFirmNumber, string lcFinancialYear, string lcBranchId, 
           string tcClientcode, out string lcdpname)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getClientdpid(lcDataString, lcFirmNumber, lcFinancialYear, lcBranchId, 
                tcClientcode, out lcdpname,"");
        }

        /// <summary>
        /// The image file name and purpose are passed unchanged, and no file access happens in this
        /// method.
        /// </summary>
        public string GetOCRResult(string cFormCode, string cImageFileName, string cImageFor)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.GetOCRResult(cFormCode, cImageFileName, cImageFor);
        }

       
        
        /// <summary>
        /// Encryption here goes through TelteZaClass.getEncryptvalue, not through the
        /// EncryptionAlgorithm class below.
        /// </summary>
        public string getEncryptvalue(string lcValue)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getEncryptvalue(lcValue);
        }

        public string getDecryptvalue(string lcValue)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getDecryptvalue(lcValue);
        }

        /// <summary>
        /// The flag is fixed to true, so callers of this operation cannot select the other mode of
        /// Encodethestring.
        /// </summary>
        public string Encodethestring(string lcValue)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.Encodethestring(lcValue, true);
        }

        /// <summary>
        /// Uses the same fixed true flag as Encodethestring.
        /// </summary>
        public string Decodethestring(string lcValue)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.Decodethestring(lcValue, true);
        }

          /// <summary>
          /// The out value lcPop returned by the callee is discarded; only the returned string
          /// reaches the caller.
          /// </summary>
          public string OTPConfirmation(string tcClientcode, string tcOption, string tcEmailOtp, string tcMobileOTP)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            string lcPop = "";
            return LdmobileObj.OTPConfirmation(tcClientcode, tcOption, tcEmailOtp, tcMobileOTP,out lcPop);
        }

        

        /// <summary>
        /// The file name is forwarded as supplied, without any path handling in this method.
        /// </summary>
        public string Deletefile(string tcFilename)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.Deletefile(tcFilename);
        }

        /// <summary>
        /// Unlike most methods here, the context arguments use the tc prefix, but they keep the
        /// order firm, year, branch, data string.
        /// </summary>
        public string Logout(string tcFirmnumber, string tcFinancialYear, string tcBranchId, string tcDataString, string tcClientcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.Logout(tcFirmnumber,tcFinancialYear,tcBranchId,tcDataString,tcClientcode);
        }


        public string Updateinitialsetting(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString,
          string tcClientcode)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.Updateinitialsetting(lcFirmnumber,lcFinancialYear,lcBranchId,lcDataString,tcClientcode);
        }

        /// <summary>
        /// The mobile number is the only request-specific argument and is not checked here.
        /// </summary>
        public string GenerateloginOTP(string tcFirmnumber, string tcFinancialYear, string tcBranchId, string tcDataString, 
            string tcMobileno)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.GenerateloginOTP(tcFirmnumber,tcFinancialYear,tcBranchId,tcDataString,tcMobileno);
        }


        /// <summary>
        /// The argument order here is client code, firm, data string, year, branch, which differs
        /// from the other methods. Keep it aligned with the callee when changing either.
        /// </summary>
        public string getSegmentlookup(string tcClientcode, string tcFirmnumber, string lcDataString, 
            string lcFinancialYear, string lcBranchId)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.getSegmentlookup(tcClientcode, tcFirmnumber, lcDataString, 
                lcFinancialYear,lcBranchId);
        }

        public string test(string c1)
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.test(c1);
        }

        public string PswprotectedPDF()
        {
            TelteZa.TelteZaClass LdmobileObj = new TelteZa.TelteZaClass();
            return LdmobileObj.PswprotectedPDF();
        }



       
    #region " EncryptionAlgorithm "
    /// <summary>
    /// Nested static helpers. Encrypt&lt;T&gt; and Decrypt&lt;T&gt; derive key and IV the same way,
    /// so text encrypted with one algorithm type T only decrypts with Decrypt using that same T.
    /// </summary>
    public class EncryptionAlgorithm
    {
        /// <summary>
        /// Both constants feed the key derivation. Changing either one makes all previously
        /// produced ciphertext undecryptable.
        /// </summary>
        private const string PassPhrase = "PASSPHRASE_PLACEHOLDER";
        private const string SaltValue = "SALT_VALUE_PLACEHOLDER";

        /// <summary>
        /// Null, empty or whitespace input is returned unchanged rather than encrypted, and Decrypt
        /// mirrors this, so such values round-trip as themselves.
        /// </summary>
        public static string Encrypt<T>(string value) where T : SymmetricAlgorithm, new()
        {
            if (string.IsNullOrWhiteSpace(value))
                return value;

            // This Rfc2898DeriveBytes constructor applies PBKDF2 with HMAC-SHA1 and 1000
            // iterations, using the UTF-16 bytes of SaltValue as the salt.
            DeriveBytes rgb = new Rfc2898DeriveBytes(PassPhrase, Encoding.Unicode.GetBytes(SaltValue));

            var algorithm = new T();

            // KeySize and BlockSize are in bits, and shifting right by 3 converts them to bytes.
            // For example, AesManaged defaults give 256 >> 3 = 32 key bytes and 128 >> 3 = 16 IV
            // bytes. The key is read first and the IV next from the same derived stream, so
            // swapping these two lines changes both values.
            byte[] rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
            byte[] rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);

            ICryptoTransform transform = algorithm.CreateEncryptor(rgbKey, rgbIV);

            // Disposing the writer, then the CryptoStream, flushes the final padded block into the
            // buffer. That is why the result is read only after the inner usings close.
            using (MemoryStream buffer = new MemoryStream())
            {
                using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Write))
                {
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.Unicode))
                    {
                        writer.Write(value);
                    }
                }
                // MemoryStream.ToArray still returns the bytes after the stream has been closed by
                // the CryptoStream dispose. The ciphertext is returned as Base64.
                return Convert.ToBase64String(buffer.ToArray());
            }
        }

        public static string Decrypt<T>(string text) where T : SymmetricAlgorithm, new()
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;


            DeriveBytes rgb = new Rfc2898DeriveBytes(PassPhrase, Encoding.Unicode.GetBytes(SaltValue));

            var algorithm = new T();

            byte[] rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
            byte[] rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);

            // Key and IV are derived exactly as in Encrypt and in the same order, which is
            // required for decryption to succeed.
            ICryptoTransform transform = algorithm.CreateDecryptor(rgbKey, rgbIV);

            // Convert.FromBase64String throws FormatException for text that is not Base64. Text
            // from another key or algorithm typically fails with a CryptographicException when the
            // padding is removed.
            using (MemoryStream buffer = new MemoryStream(Convert.FromBase64String(text)))
            {
                using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Read))
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.Unicode))
                    {
                        // Reads with UTF-16, matching the Encoding.Unicode writer in Encrypt, so
                        // the original string comes back character for character.
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
    #endregion " EncryptionAlgorithm "

    }
}
