using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using System.Web;
using System.IO;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Windows.Forms;



using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DevExpress.Pdf;
namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        #region Variables
        #endregion

        #region Methods
      
        #endregion

        #region Interface methods


        #region To generate PDF
        /// <summary>
        /// Gets the PDF For the format
        /// </summary>
        /// <param name="lcFirmNumber">The LC Firm Number.</param>
        /// <param name="lcFinancialYear">The lc Financial Year.</param>
        /// <param name="lcBranchId">The LC Branch Id.</param>
        /// <param name="tcClientcode">The TC Clientcode.</param>
        /// <param name="lcDataString">The LC Data String.</param>
        /// <param name="tnAngleselection">The TN Angleselection.</param>
        /// <param name="tcDocumentID">The TC Document ID.</param>
        /// <param name="tnEkycDocumentno">The TN EKYC Document no.</param>
        public string getDownloadPDF(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
         string tcClientcode, string lcDataString, int tnAngleselection, string tcDocumentID, int tnEkycDocumentno, bool tlCalledfromClosure = false)
        {
            
            TelteZa.TelteZaClass objTelteZaClass =
                    new TelteZa.TelteZaClass();
            return objTelteZaClass.getDownloadPDF(lcFirmNumber, lcFinancialYear,lcBranchId, tcClientcode,
             lcDataString, tnAngleselection, tcDocumentID, tnEkycDocumentno,"",tlCalledfromClosure);
        }
        #endregion
        #region To get Bank master
        /// <summary>
        /// Gets the bankmasterdetails.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <param name="tcBankcode">The TC bankcode.</param>
        public string getBankmasterdetails(string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcDataString, string tcBankcode)
        {
             TelteZa.TelteZaClass objTelteZaClass =
                 new TelteZa.TelteZaClass();
             return objTelteZaClass.getBankmasterdetails(lcFirmNumber, lcFinancialYear,
                 lcBranchId, lcDataString, tcBankcode);

        }
        #endregion

        #region Get IFSC master
        /// <summary>
        /// Gets the IFSC master.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <param name="tcIfsccode">The TC ifsccode.</param>
        /// <param name="tcBankname">The TC bankname.</param>
        /// <param name="tcBankcity">The TC bankcity.</param>
        /// <param name="tcBankstate">The TC bankstate.</param>
        public string getIFSCmaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
            string lcDataString, string tcIfsccode, string tcBankname = " ", string tcBankcity = " ", string tcBankstate = " ")
        {
            TelteZa.TelteZaClass objTelteZaClass =
                    new TelteZa.TelteZaClass();
            return objTelteZaClass.getIFSCmaster(lcFirmNumber, lcFinancialYear,
                lcBranchId, lcDataString, tcIfsccode, tcBankname, tcBankcity, tcBankstate);

        }
        #endregion

        #region To get DP master
        /// <summary>
        /// Gets the DP master.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        public string getDPMaster(string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcDataString)
        {

            TelteZa.TelteZaClass objTelteZaClass =
                    new TelteZa.TelteZaClass();
            return objTelteZaClass.getDPMaster(lcFirmNumber, lcFinancialYear,lcBranchId, 
                lcDataString, "","");

        }
        #endregion

        #region To get Kra address proof
        public string getKraAddressProof(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
            string lcDataString)
        {
            TelteZa.TelteZaClass objTelteZaClass = new TelteZa.TelteZaClass();
            return objTelteZaClass.getKraAddressProof(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
        }
        #endregion

        #region Get All Nationality 
        /// <summary>
        /// Gets the Nationality.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <returns></returns>
        public string getNationality(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
            string lcDataString)
        {
            string lcMasterDetails = string.Empty;
            TelteZa.TelteZaClass objTelteZaClass =
                new TelteZa.TelteZaClass();
            lcMasterDetails = objTelteZaClass.getNationality(lcFirmNumber, lcFinancialYear,lcBranchId, 
                lcDataString);
            objTelteZaClass = null;

            return lcMasterDetails;

        }
        #endregion

        #region Get Residentialstatus 
        /// <summary>
        /// Gets the Residentialstatus.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <returns></returns>
        public string getResidentialstatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
            string lcDataString)
        {
            string lcMasterDetails = string.Empty;
            TelteZa.TelteZaClass objTelteZaClass =
                new TelteZa.TelteZaClass();
            lcMasterDetails = objTelteZaClass.getResidentialstatus(lcFirmNumber, lcFinancialYear,lcBranchId,
                lcDataString);
            objTelteZaClass = null;

            return lcMasterDetails;

        }
        #endregion
        #region Get City 
        /// <summary>
        /// Gets the city.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <param name="tcCountry">The tcCountry.</param>
        /// <param name="tcState">The tcState.</param>
        public string getCitymasterdetails(string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcDataString, string tcCountry, string tcState)
        {
            string lcMasterDetails = string.Empty;
            TelteZa.TelteZaClass objTelteZaClass =
                new TelteZa.TelteZaClass();
            lcMasterDetails = objTelteZaClass.getCitymasterdetails(lcFirmNumber, lcFinancialYear,
                 lcBranchId, lcDataString, tcCountry, tcState);
            objTelteZaClass = null;

            return lcMasterDetails;

        }
        #endregion

        #region Get Country 
        /// <summary>
        /// Gets the country.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <returns></returns>
        public string getCountrymasterdetails(string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcDataString)
        {
            string lcMasterDetails = string.Empty;
            TelteZa.TelteZaClass objTelteZaClass =
                new TelteZa.TelteZaClass();
            lcMasterDetails = objTelteZaClass.getCountrymasterdetails(lcFirmNumber, lcFinancialYear,
                 lcBranchId, lcDataString);
            objTelteZaClass = null;

            return lcMasterDetails;

        }
        #endregion

        #region Get State 
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <param name="tcCountry">The tcCountry.</param>
        public string getStatemasterdetails(string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcDataString, string tcCountry)
        {
            string lcMasterDetails = string.Empty;
            TelteZa.TelteZaClass objTelteZaClass =
                new TelteZa.TelteZaClass();
            lcMasterDetails = objTelteZaClass.getStatemasterdetails(lcFirmNumber, lcFinancialYear,
                 lcBranchId, lcDataString, tcCountry);
            objTelteZaClass = null;

            return lcMasterDetails;

        }
        #endregion

        #region To update KYC data
        /// <summary>
        /// Updates the form data.
        /// </summary>
        /// <param name="lcFirmNumber">The LC Firm Number.</param>
        /// <param name="lcFinancialYear">The LC FinancialYear.</param>
        /// <param name="lcBranchId">The LC BranchId.</param>
        /// <param name="lcDataString">The LC DataString.</param>
        /// <param name="tnAngleselection">The TN Angleselection.</param>
        /// <param name="tcClientcode">The TC Clientcode.</param>
        /// <param name="tcRequstType">Type of the TC requst.</param>
        /// <param name="tcMobile">The TC Mobile.</param>
        /// <param name="tcEmailaddress">The TC Emailaddress.</param>
        /// <param name="tcKYCstring">The TC KYC string.</param>
        /// <param name="tcCorrAddressstring">The TC Corr Addressstring.</param>
        /// <param name="tcPfrAddressstring">The TC PFR Addressstring.</param>
        /// <param name="tcFatcastring">The TC Fatcastring.</param>
        /// <param name="tpDocimageforAddress">The tpDocimage for Address.</param>
        /// <param name="tpDocimageforKYC">The tpDocimage for KYC.</param>
        /// <param name="tpDocimageforFatca">The tpDocimage for Fatca.</param>
        /// <param name="tcBankdetails">The tcBankdetails.</param>
        /// <param name="tcBankdocument">The tcBankdocument.</param>
        /// <param name="tcDematdetails">The tcDematdetails.</param>
        /// <param name="tcDematdocument">The tcDematdocument.</param>
        /// <param name="tnUpdateKYC">The tnUpdateKYC.</param>
        /// <param name="tnUpdateperaddress">The tnUpdateperaddress.</param>
        /// <param name="tnUpdateCorraddress">The tnUpdateCorraddress.</param>
        /// <param name="tnUpadateFatca">The tnUpadateFatca.</param>
        /// <param name="tnUpdateMobile">The tnUpdateMobile.</param>
        /// <param name="tnUpdatEmail">The tnUpdatEmail.</param>
        /// <param name="tnUpdateBank">The tnUpdateBank.</param>
        /// <param name="tnUpdateDemat">The tnUpdateDemat.</param>
        /// <param name="tcuserid">The tcuserid.</param>
        /// <param name="tcDeviceinfo">The tcDeviceinfo</param>
        /// <param name="tcIdentifier">The tcIdentifier</param>
        /// <param name="tcAddressasperKRA">The tcAddressasperKRA</param>
        /// <param name="tnEkycDocreferenceno">The tnEkycDocreferenceno</param>
        public string updateKycdata(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
       string lcDataString, string tnAngleselection, string tcClientcode, string tcRequstType, string tcMobile,
    string tcEmailaddress, string tcKYCstring, string tcCorrAddressstring, string tcPfrAddressstring, string tcFatcastring,
    string tpDocimageforAddress, string tpDocimageforKYC, string tpDocimageforFatca,
    string tcBankdetails, string tcBankdocument, string tcDematdetails, string tcDematdocument,
    string tnUpdateKYC, string tnUpdateperaddress, string tnUpdateCorraddress, string tnUpadateFatca,
    string tnUpdateMobile, string tnUpdatEmail, string tnUpdateBank, string tnUpdateDemat, string tcuserid,
    string tcDeviceinfo, string tcIdentifier, string tcAddressasperKRA, string tnEkycDocreferenceno,
    string tcEsignmethod, string tcClientname, string tcEmailFamily, string tcEconfirmation,

    string tcMobilefamily, string tnUpdateOtherdetails, string tcOtherdetails, string tcIPVproofdetails, string tcDepository,
    int tnInternetsoftware, string tcKRAAddressIPV, string tcClientSignaturefile, int tnUpdatenominee, string tcNomineedetails,
    string tcNomineeproof, string tcNomineeopted, string tcNomineeoptout, string tcPhotofile, int tnUpdateSegment = 0, string tcSegmentActivationdetails = " ",
    string tcSegmentDeActivationdetails = " ", string tcSegmentproofdetails = " ", string tcSchemecode = " ", string tcSchemedetails = " ")
        {
            string lcReturnError = string.Empty;
            string lcReport = string.Empty;

            string lcform = string.Empty;
            DataTable Clientbanktable = new DataTable();
            TelteZa.TelteZaClass objTelteZaClass =
                    new TelteZa.TelteZaClass();

            TelteZa.TestEncryption objencrypt = new TelteZa.TestEncryption();
            tcClientcode = objencrypt.DecryptString(tcClientcode.Trim());

            if (tnUpdateCorraddress == "9085" || tnUpdateperaddress == "9085" || tnUpdateKYC == "9085")
            {
                if (string.IsNullOrWhiteSpace(tcClientSignaturefile))
                {
                    return "Client signature file name is mandatory to print KYC form...";
                }
            }
            if (!string.IsNullOrWhiteSpace(tcBankdetails))
            {
                if (!tcBankdetails.EndsWith("~j") || (tcBankdetails.EndsWith("j") && tcBankdetails.IndexOf("~") == 0))
                {
                    tcBankdetails = tcBankdetails.IndexOf("j") > 0 ? tcBankdetails.Replace("j", "~") : tcBankdetails + "~j";
                }
            }
            string lcSegment = string.Empty, lcReturnStr,
                lcDocumentname="",lcDPdetails="",lcMessagetosend="";

            DataTable Otherinfotable = new DataTable();
            System.IO.MemoryStream objFileBytes;

            if (tnUpdateBank == "373" && tnUpdateCorraddress == "373" && tnUpdateKYC == "373" && tnUpdateperaddress == "373" &&
                tnUpadateFatca == "373" && tnUpdateMobile == "373" && tnUpdatEmail == "373" && tnUpdateDemat == "373" && tnUpdateOtherdetails == "373" 
                
                && tnUpdatenominee==0
                && tnUpdateSegment == 0)
            {
            }
            else
            {
                lcSegment = string.Empty;
                objFileBytes = objTelteZaClass.getCompanyLogo(lcFirmNumber, lcFinancialYear, lcBranchId,
                    lcDataString);
                lcReturnStr = objTelteZaClass.getCompanyDetails(lcFirmNumber, lcFinancialYear, lcBranchId,
                    lcDataString);

                if (tnUpdateBank == "373" && tnUpdateCorraddress == "373" && tnUpdateKYC == "373" && tnUpdateperaddress == "373" &&
                    tnUpadateFatca == "373" && tnUpdateMobile == "373" && tnUpdatEmail == "373" && tnUpdateDemat == "373" && tnUpdateOtherdetails == "373"
                    && tnUpdatenominee == 0)
                {
                }
                else
                {
                    lcform = objTelteZaClass.getrClientdetail(Convert.ToInt32(tnAngleselection), lcFirmNumber, lcFinancialYear,
                    lcBranchId, tcClientcode, lcDataString, out Otherinfotable, "1");
                    if ((lcform.Substring(0, 2)) == "-9")
                    {
                        objTelteZaClass.WriteServiceMessage("getCustomerDetails in reports" + (lcform));
                        return lcform;
                    }
                }

                if (Otherinfotable != null)
                {
                    if (Otherinfotable.Rows.Count > 0)
                    {
                        lcDPdetails = Convert.ToString(Otherinfotable.Rows[0]["segment"]);
                        
                    }
                }

                string lcDpid = objTelteZaClass.getClientdpid(lcDataString, lcFirmNumber, lcFinancialYear,
                    lcBranchId, tcClientcode, out lcSegment, "1");

                //To get Client default bank
                if (tnUpdateBank == "9085")
                {
                    lcDocumentname = "";
                    string[] Bankstring = tcBankdetails.Split('~');

                    if (Bankstring.Length >= 8)
                    {
                         lcDocumentname = Bankstring.Length >= 13 ? Bankstring[12] : "";
                     }

                    if (lcDocumentname == "Bank Letter")
                    {
                        Clientbanktable = objTelteZaClass.getClientdefaultBank(lcDataString, lcFirmNumber, lcFinancialYear, lcBranchId, tnAngleselection,
                        tcClientcode, "1");
                    }
                }

                lcReport = getReKYCReport(tcClientcode, tcMobile, tcEmailaddress, tcKYCstring, tcCorrAddressstring,tcPfrAddressstring,
                    tcFatcastring, tcBankdetails, tcDematdetails,
                    tnUpdateKYC, tnUpdateperaddress, tnUpdateCorraddress, tnUpadateFatca, tnUpdateMobile, tnUpdatEmail, tnUpdateBank, tnUpdateDemat,
                    tnUpdateOtherdetails, tcOtherdetails,
                    objFileBytes, lcReturnStr, tcMobilefamily, tcEmailFamily, tcEconfirmation,
                    tpDocimageforKYC, tpDocimageforAddress, lcDPdetails, lcDpid, lcSegment, tnUpdatenominee, tcNomineedetails,
                    tpDocimageforFatca, tcNomineeproof, tcBankdocument, tcDematdocument, tcIPVproofdetails, tcClientSignaturefile,
                    Clientbanktable, Otherinfotable, tcClientname, tcNomineeopted, tcNomineeoptout, lcFirmNumber, lcFinancialYear, tcPhotofile,
                    tnUpdateSegment, tcSegmentActivationdetails, tcSegmentDeActivationdetails, tcSegmentproofdetails, tcSchemedetails,
                    tcEsignmethod,out lcMessagetosend);
                if ((lcReport.Substring(0, 2) == "-9"))
                {
                    return lcReport;
                }

                  lcReport = lcReport.Replace("../HtmlReports/", "");

            }
            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\updatelog.txt", "4)getDownloadPDF " + lcReport + Environment.NewLine);

            lcReturnError = objTelteZaClass.updateKycdata(lcFirmNumber, lcFinancialYear, lcBranchId,
            lcDataString, tnAngleselection, tcClientcode, tcRequstType, tcMobile,
            tcEmailaddress, tcKYCstring, tcCorrAddressstring, tcPfrAddressstring, tcFatcastring,
            tpDocimageforAddress, tpDocimageforKYC, tpDocimageforFatca,
            tcBankdetails, tcBankdocument, tcDematdetails, tcDematdocument,
            tnUpdateKYC, tnUpdateperaddress, tnUpdateCorraddress, tnUpadateFatca,
            tnUpdateMobile, tnUpdatEmail, tnUpdateBank, tnUpdateDemat, tcuserid,
            tcDeviceinfo, tcAddressasperKRA, tnEkycDocreferenceno, tcIdentifier, lcReport, tcEsignmethod, tcEmailFamily, tcEconfirmation,
            tcMobilefamily, tnUpdateOtherdetails, tcOtherdetails, tcIPVproofdetails, tcDepository, tnInternetsoftware, tcKRAAddressIPV, tcClientname, tnUpdatenominee, tcNomineedetails,
            tcNomineeproof, tcClientSignaturefile, tcNomineeopted, tcNomineeoptout, tnUpdateSegment, tcSegmentActivationdetails,
            tcSegmentDeActivationdetails, tcSegmentproofdetails, tcSchemecode, lcMessagetosend);
            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\updatelog.txt", "5)updateKycdata " + lcReturnError + Environment.NewLine);
            if ((lcReturnError.Substring(0, 2) == "-9"))
            {
                if (tcEsignmethod.ToUpper() == "K")
                {
                    string fname = string.Empty; byte[] bytes = null;
                    try
                    {
                        fname = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "HtmlReports", lcReport);
                        bytes = File.ReadAllBytes(fname);
                    }
                    catch (Exception e)
                    {
                        lcReturnError = "3)pdffiles - " + e.Message;
                        if (e.InnerException != null) return lcReturnError;
                    }
                    try
                    {
                        lcReport = Path.GetFileName(lcReport);
                        System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\updatelog.txt", "8)pdff " + lcReport + Environment.NewLine);

                        LdEkycService.Service1Client objupload = new LdEkycService.Service1Client();
                        string lcResult = objupload.UploadFile(lcReport, bytes);
                    }
                    catch (Exception ex)
                    {
                        System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\updatelog.txt", "upload file ex- " + ex.Message + Environment.NewLine);
                        lcReturnError = "3)pdffiles - " + ex.Message;
                    }

                }
                if ((lcReturnError.Substring(0, 2) == "-9"))
                {
                    lcReturnError += "~j" + lcMessagetosend;

                }

            }
            return lcReturnError;
        }
        #endregion
        #region KRA Occupation
        /// <summary>
        /// To get KRA Occupation
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <returns></returns>
        public string getKraOccupation(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
             string lcDataString,string tcOccupation)
        {
                   string lcMasterDetails = string.Empty;
        TelteZa.TelteZaClass objTelteZaClass =
            new TelteZa.TelteZaClass();
        lcMasterDetails = objTelteZaClass.getKraOccupation(lcFirmNumber, lcFinancialYear, lcBranchId,
            lcDataString,tcOccupation);
        objTelteZaClass = null;

        return lcMasterDetails;
        }

        #endregion

        #region To get Bank response
        /// <summary>
        /// Gets the bankresponce.
        /// </summary>
        /// <param name="lcFirmNumber">The LC firm number.</param>
        /// <param name="lcFinancialYear">The LC financial year.</param>
        /// <param name="lcBranchId">The LC branch id.</param>
        /// <param name="lcClientCode">The LC client code.</param>
        /// <param name="lcDataString">The LC data string.</param>
        /// <param name="tcBankacnumber">The tcBankacnumber.</param>
        /// <param name="tcIfsccode">The tcIfsccode.</param>
        /// <param name="tcClientname">The tcClientname.</param>
        /// <param name="tcMobile">The tcMobile.</param>
        /// <param name="tcEmaild">The tcEmaild.</param>
        /// <returns></returns>
        public string getbankresponce(string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcClientCode, string lcDataString, string tcBankacnumber, string tcIfsccode, string tcClientname,
            string tcMobile = "", string tcEmaild = "")
        {
            string lcMasterDetails = string.Empty;
            TelteZa.TelteZaClass objTelteZaClass =
                new TelteZa.TelteZaClass();
            lcMasterDetails = objTelteZaClass.getbankresponce(lcFirmNumber, lcFinancialYear,
                 lcBranchId, lcClientCode, lcDataString, tcBankacnumber, tcIfsccode, tcMobile, tcEmaild, tcClientname);
            objTelteZaClass = null;

            return lcMasterDetails;

        }
        #endregion
        #endregion
    }

}
