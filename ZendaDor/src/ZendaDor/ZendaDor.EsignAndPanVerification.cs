/*
 * Exposes service operations that check e-sign PDF file names and store their details, look up a
 * client's PAN, run a three-step PAN inquiry and download exchange through the NdmlPanservice
 * client, and verify a PAN through getCVLData or getNDMLPANdetails. Most data work is handed to a
 * new TelteZaClass instance on each call, and that instance is set to null before the method
 * returns. getKradetails gets its PAN from getPannumber in this same class. VerifyPanNumber
 * chooses its backend from the cVerifyFrom text after loading encrypted settings through
 * getWebConfigColl. Most failures come back as plain text return values, but getPannumber and
 * getKradetails throw.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Bson;
using TelteZa;
using System.Web.UI;
using System.Security.Cryptography;
using DevExpress.XtraReports.UI;
using System.Drawing.Imaging;
using Microsoft;
using System.Security.Cryptography.X509Certificates;

namespace ZendaDor
{
	public partial class ZendaDor : IZendaDor
	{
        /// <summary>
        /// Passes the Base64 text and file name straight to TelteZaClass.UploadDocimageData and
        /// returns its reply string unchanged.
        /// </summary>
        public string UploadDocimageData(string lcBase64, string tcFileName)

        {
            string lcReturnString = string.Empty;
            TelteZaClass loTelteZaClass = new TelteZaClass();

            lcReturnString = loTelteZaClass.UploadDocimageData(lcBase64, tcFileName);
            loTelteZaClass = null;
            return lcReturnString;
        }


        /// <summary>
        /// Checks that the e-sign PDF name belongs to the client. For the OFFLINE method it first
        /// replaces the local copy under uploads with the file from LdEkycService. It then hands
        /// every argument unchanged to TelteZaClass.UpdateEsigndet and returns its reply. A name
        /// that does not match and a bad path both come back as message strings, not exceptions.
        /// </summary>
        public string UpdateEsignbdet(string lcFirmNumber, string lcFinancialYear, string lcBranchId,string lcDataString, int tnAngleselection, string tcDocumentId, string tcClientcode,String tnEkycDocumentrefno, string tcEsignmethod, string tcEsignPdffilename, string tcEsignfileinfo, bool tlCalledfromClosure = false)
        {
            // A blank name stops here, before anything is logged or any TelteZaClass is created.
            if (String.IsNullOrWhiteSpace(tcEsignPdffilename))
            {
                return "File Name Not Passed from ASPX Page For Client Id : " + tcClientcode;
            }

            // Every call that passes the blank check appends one line to Esignrequest.txt in the
            // application base folder, even if the name is rejected below.
            string path = System.AppDomain.CurrentDomain.BaseDirectory + "\\Esignrequest.txt";
            System.IO.File.AppendAllText(path, "\n"+ "Esign FileName For ClientId : " + tcClientcode  + "  filname is  :  "+ tcEsignPdffilename +  "\n");

            TelteZaClass loTelteZaClass = new TelteZaClass();
            // IndexOf must return more than zero, so the decoded client code has to appear after
            // at least one leading character. With a decoded code of ABC, "esign_ABC.pdf" gives 6
            // and passes. "ABC.pdf" gives 0 and "other.pdf" gives -1, and both go to the else
            // branch.
            if (tcEsignPdffilename.IndexOf(loTelteZaClass.Decodethestring(tcClientcode.Trim(), true)) > 0)
            {
                // The method text is trimmed and upper-cased, so " offline " also matches. Any
                // other method skips the download and goes straight to UpdateEsigndet.
                if (tcEsignmethod.ToUpper().Trim() == "OFFLINE")
                {
                    // The folder is forced to end with a separator so that the StartsWith test
                    // below cannot match a sibling folder such as uploads2.
                    string lcUploadsFolder = Path.GetFullPath(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\uploads\\");
                    if (!lcUploadsFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        lcUploadsFolder += Path.DirectorySeparatorChar;
                    }
                    // GetFullPath resolves any ".." parts of the name. A name like "..\x.pdf"
                    // resolves outside uploads and is rejected with a message before any download
                    // starts.
                    string existingpdfpath = Path.GetFullPath(lcUploadsFolder + tcEsignPdffilename);
                    if (!existingpdfpath.StartsWith(lcUploadsFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        return "Invalid File Name provided For Client Id : " + tcClientcode;
                    }
                    // The PDF is fetched by the same file name and written over any existing file
                    // at the checked path.
                    LdEkycService.Service1Client client = new LdEkycService.Service1Client();
                    byte[] bytes = client.DownloadFile(tcEsignPdffilename);
                    File.WriteAllBytes(existingpdfpath, bytes);
                }

                // Reached for any method once the name check passes; tlCalledfromClosure is passed
                // through as given.
                return loTelteZaClass.UpdateEsigndet(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tnAngleselection, tcDocumentId, tcClientcode, tnEkycDocumentrefno, tcEsignmethod, tcEsignPdffilename, tcEsignfileinfo, tlCalledfromClosure);
            }
            else
            {
                // The message shows the decoded form of the untrimmed client code, while the check
                // above decoded the trimmed one.
                return "File Name provided Is : " + tcEsignPdffilename + " & Client Id is  : " + loTelteZaClass.Decodethestring(tcClientcode, true);
            }
        }

       /// <summary>
       /// Returns the table from TelteZaClass.getPannumber as it is; getKradetails reads the panno
       /// column of its first row. Any exception is replaced by a new Exception whose message is
       /// the original message with "ZendaDor Error : " in front.
       /// </summary>
       public DataTable getPannumber(String lcFirmNumber, String lcFinancialYear, String lcBranchId, String lcDataString, string tcClientcode)
       {
            DataTable loTable = new DataTable();
            TelteZaClass loTelteZaClass = new TelteZaClass();
            string lcPanNumber = string.Empty;
           try
           {
               loTable = loTelteZaClass.getPannumber(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode);
               if (loTable.Rows.Count > 0)
               {
                   lcPanNumber = Convert.ToString(loTable.Rows[0]["panno"]);
               }
           }
           catch (Exception ex)
           {
               loTelteZaClass = null;
               throw new Exception("ZendaDor Error : " + ex.Message); ;
           }
           loTelteZaClass = null;
           return loTable;

        }

        /// <summary>
        /// Makes up to three NdmlPanservice calls for the client's PAN: panInquiryDetails, then
        /// panDownloadDetails, then panDownloadDetailsComplete. Each call runs only if the previous
        /// XML reply parses to at least one row with an errorcd column, where errorcd is not "1001"
        /// and errormsg is blank. When all three pass, the return value is "success~" plus the JSON
        /// of the last reply. Otherwise it is the raw XML of the last reply received.
        /// </summary>
        public  String getKradetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId,string lcDataString ,string tcUserid, string tcPassword, string tcMemberid, string tcClientcode)
		{
			String lcResult = String.Empty;
			String lcFilepath = String.Empty;
			String lcidentitytype = String.Empty;
			String lcidentityno = String.Empty;
            String lPanCard = String.Empty;
			String lcpasscode = String.Empty;
            String lcpaninulist = string.Empty;
            Int64 lnCallseq = 0;
            DataTable loTable = new DataTable();

            // This identity type text is sent as the idno element of every request.
            lcidentitytype = "PAN";
            // With no PAN row the PAN stays empty, and the requests are still sent with an empty
            // panno.
            DataTable loPanTable = getPannumber(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode);
            if (loPanTable.Rows.Count > 0)
            {
                lcidentityno = Convert.ToString(loPanTable.Rows[0]["panno"]);
            }
            lPanCard = lcidentityno;
            // This fixed value goes into the source element of each request and into the name of
            // each log file.
            lnCallseq = 1234512345;

            TelteZaClass loTelteZaClass = new TelteZaClass();
            NdmlPanservice.PANServiceImplClient loService = new NdmlPanservice.PANServiceImplClient();
			try
			{
				// The passcode is built from the password and PAN and is reused for all three
				// later calls.
				lcpasscode = loService.getPasscode(tcPassword, lPanCard);


                // The log file name is the PAN, then the sequence value, then a suffix: for a PAN
                // of P1 it is Logs\P11234512345inquiryInput.xml. The file is opened in Append
                // mode, so repeated calls for the same PAN add lines to one file.
                string lcfilename = AppDomain.CurrentDomain.BaseDirectory+"\\Logs\\" + lcidentityno + lnCallseq + "inquiryInput.xml";

				// The finished request reads
				// <paninulist><inquiry><panno>PAN</panno><idno>PAN</idno><source>1234512345</source></inquiry></paninulist>.
				lcpaninulist = "<paninulist>";
                lcpaninulist += "<inquiry>";
                lcpaninulist = lcpaninulist + "<panno>" + lcidentityno + "</panno>";
                lcpaninulist = lcpaninulist + "<idno>" + lcidentitytype + "</idno>";
                object lcpaninulist1 = lcpaninulist;
                lcpaninulist = lcpaninulist1 + "<source>" + lnCallseq + "</source>";
                lcpaninulist += "</inquiry>";
                lcpaninulist = lcpaninulist + "</paninulist>";
                FileStream fs = File.Open(lcfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter streamWriter = new StreamWriter(fs);
                try
                {
                    streamWriter.WriteLine(lcpaninulist);
                    streamWriter.Close();
                }
                finally
                {
                    if (streamWriter != null)
                    {
                        streamWriter.Dispose();
                    }
                }

                // The inquiry goes through a second client instance; the passcode, download and
                // complete calls use loService.
                NdmlPanservice.PANServiceImplClient loService2 = new NdmlPanservice.PANServiceImplClient();

                lcResult = loService2.panInquiryDetails(lcpaninulist, tcUserid, lcpasscode, lPanCard);

                loTable = new DataTable();
                // Each service reply is XML text, so it is read through a StringReader.
                loTable.ReadXml(new StringReader(lcResult));

                // A reply with no rows or no errorcd column ends the chain, and its XML is
                // returned as it is.
                if (loTable.Rows.Count > 0 && loTable.Columns.Contains("errorcd"))
                {
                    if (Convert.ToString(loTable.Rows[0]["errorcd"]) != "1001" && string.IsNullOrWhiteSpace(Convert.ToString(loTable.Rows[0]["errormsg"])))
                    {
                        // The download request differs from the inquiry in its download element
                        // and an extra pan element filled from lcFilepath.
                        lcpaninulist = string.Empty;
                        lcpaninulist = "<paninulist>";
                        lcpaninulist += "<download>";
                        lcpaninulist = lcpaninulist + "<panno>" + lcidentityno + "</panno>";
                        lcpaninulist = lcpaninulist + "<pan>" + lcFilepath + "</pan>";
                        lcpaninulist = lcpaninulist + "<idno>" + lcidentitytype + "</idno>";
                        lcpaninulist1 = lcpaninulist;
                        lcpaninulist = lcpaninulist1 + "<source>" + lnCallseq + "</source>";
                        lcpaninulist += "</download>";
                        lcpaninulist = lcpaninulist + "</paninulist>";

                        lcfilename = string.Empty;
                        
                        lcfilename = AppDomain.CurrentDomain.BaseDirectory + "\\Logs\\" + lcidentityno + lnCallseq + "downloadinput.xml";

                        FileStream fs1 = File.Open(lcfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                        streamWriter = new StreamWriter(fs1);
                        try
                        {
                            streamWriter.WriteLine(lcpaninulist);
                            streamWriter.Close();
                        }
                        finally
                        {
                            if (streamWriter != null) streamWriter.Dispose();
                        }


                        // The same check as for the inquiry applies: only a reply that passes it
                        // leads to the complete step.
                        lcResult = loService.panDownloadDetails(lcpaninulist, tcUserid, lcpasscode, lPanCard);

                        loTable = new DataTable();
                        loTable.ReadXml(new StringReader(lcResult));

                        if (loTable.Rows.Count > 0 && loTable.Columns.Contains("errorcd"))
                        {
                            if (Convert.ToString(loTable.Rows[0]["errorcd"]) != "1001" && string.IsNullOrWhiteSpace(Convert.ToString(loTable.Rows[0]["errormsg"])))
                            {
                                lcpaninulist = string.Empty;
                                lcpaninulist = "<paninulist>";
                                lcpaninulist += "<download>";
                                lcpaninulist = lcpaninulist + "<panno>" + lcidentityno + "</panno>";
                                lcpaninulist = lcpaninulist + "<pan>" + lcFilepath + "</pan>";
                                lcpaninulist = lcpaninulist + "<idno>" + lcidentitytype + "</idno>";
                                lcpaninulist1 = lcpaninulist;
                                lcpaninulist = lcpaninulist1 + "<source>" + lnCallseq + "</source>";
                                lcpaninulist += "</download>";
                                lcpaninulist = lcpaninulist + "</paninulist>";
                                lcfilename = string.Empty;

                                // The complete request body is built the same way as the download
                                // request; only its log file name gets the complete_ prefix.
                                lcfilename = AppDomain.CurrentDomain.BaseDirectory + "\\Logs\\complete_" + lcidentityno + lnCallseq + "downloadinput.xml";

                                FileStream fs2 = File.Open(lcfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                                streamWriter = new StreamWriter(fs2);
                                try
                                {
                                    streamWriter.WriteLine(lcpaninulist);
                                    streamWriter.Close();
                                }
                                finally
                                {
                                    if (streamWriter != null) streamWriter.Dispose();
                                }


                                lcResult = loService.panDownloadDetailsComplete(lcpaninulist, tcUserid, lcpasscode, lPanCard);
                                
                                loTable = new DataTable();
                                var loDtSet = loTable.ReadXml(new StringReader(lcResult));

                                // Only this path returns the success~ form;
                                // DataTableToJSONWithJSONNet builds the JSON from the final
                                // reply's table.
                                lcResult = "success~" + loTelteZaClass.DataTableToJSONWithJSONNet(loTable, null);
                            }
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				// The references are cleared and the exception is thrown again to the caller, so
				// service and XML errors are not turned into return strings here.
				loTelteZaClass = null;
				loService = null;
				throw ex;
			}
			loTelteZaClass = null;
			loService = null;
			return lcResult;
		}


        /// <summary>
        /// Chooses the backend by an exact, case-sensitive match on cVerifyFrom. OFFLINE uses
        /// getNDMLPANdetails, FX uses getCVLData, and NDMLCVL loads both groups of settings and
        /// tries getCVLData first. Any other value loads no settings and, when a mobile number is
        /// given, returns an empty string. Settings are read through getWebConfigColl, and the
        /// credential values are AES-decrypted before use.
        /// </summary>
        public String VerifyPanNumber(String cPanCardNumbers, String cMobileNumber, String cVerifyFrom, String lcDOB, String lcDataString)
        {
            String lcResult = string.Empty;
            String lcuid = string.Empty;
            String loAES = string.Empty;
            String lcpwd = string.Empty;
            String lcAESCVL = string.Empty;
            String lcAESCVLID = string.Empty;
            String lcAESCVLUID = string.Empty;
            String lcNDMLUrl = string.Empty;
            String lcNDMLGatewayUrl = string.Empty;
            String lcNDMLClientCode = string.Empty;

            TelteZaClass loTelteZaClass = new TelteZaClass();
            DataTable loTable = new DataTable();
           
            // Settings are checked in the order URL, Alternate, CVLPassword, and the first blank
            // one returns its error text.
            if (cVerifyFrom == "OFFLINE" || cVerifyFrom == "NDMLCVL")
            {
               
                String cCvlUrl = loTelteZaClass.getWebConfigColl("CvlUrl", true, out loTable, "String", lcDataString);
                lcuid = loTelteZaClass.getWebConfigColl("Alternate", true, out loTable, "String", lcDataString);
                lcpwd = loTelteZaClass.getWebConfigColl("CVLPassword", true, out loTable, "String", lcDataString);
               
                if (cCvlUrl != null && !string.IsNullOrWhiteSpace(cCvlUrl))
                {
                    lcNDMLGatewayUrl = cCvlUrl;
                }
                else { return "ADMIN Security Error 126 : CvlUrl Details Not Found"; }

                if(lcuid!=null && !string.IsNullOrWhiteSpace(lcuid))
                {    
                    // The settings hold encrypted text, and Decrypt<AesManaged> turns it into the
                    // plain value passed to getNDMLPANdetails.
                    lcAESCVL = EncryptionAlgorithm.Decrypt<AesManaged>(lcuid);
                }else { return "ADMIN Security Error 136 : Alternate Details Not Found"; }

                if (lcpwd != null && !string.IsNullOrWhiteSpace(lcpwd))
                {
                    loAES = EncryptionAlgorithm.Decrypt<AesManaged>(lcpwd);
                }
                else { return "ADMIN Security Error 131 : CVLPassword Details Not Found"; }
            }

            // NDMLCVL runs both blocks, so a blank CvlFutureUrl returns error 126 even when the
            // CvlUrl block succeeded. This block reports the same 126, 136 and 131 texts as the
            // block above.
            if (cVerifyFrom == "FX" || cVerifyFrom == "NDMLCVL")
            {
               
                String cCvlFutureUrl = loTelteZaClass.getWebConfigColl("CvlFutureUrl", true, out loTable, "String", lcDataString);
                lcuid = loTelteZaClass.getWebConfigColl("CvlFutureAlternateId", true, out loTable, "String", lcDataString);
                String lcClientCode = loTelteZaClass.getWebConfigColl("CvlFutureClientCode", true, out loTable, "String", lcDataString);
                lcpwd = loTelteZaClass.getWebConfigColl("CvlFuturePassword", true, out loTable, "String", lcDataString);
                
                if (cCvlFutureUrl != null && !string.IsNullOrWhiteSpace(cCvlFutureUrl))
                {
                    lcNDMLUrl = cCvlFutureUrl;
                }
                else { return "ADMIN Security Error 126 : CvlUrl Details Not Found"; }
                if (lcuid != null && !string.IsNullOrWhiteSpace(lcuid))
                {
                    lcAESCVLUID = EncryptionAlgorithm.Decrypt<AesManaged>(lcuid);
                }
                else { return "ADMIN Security Error 136 : Alternate Details Not Found"; }
                if (lcpwd != null && !string.IsNullOrWhiteSpace(lcpwd))
                {
                    lcAESCVLID = EncryptionAlgorithm.Decrypt<AesManaged>(lcpwd);
                }
                else { return "ADMIN Security Error 131 : CVLPassword Details Not Found"; }
                if (lcClientCode != null && !string.IsNullOrWhiteSpace(lcClientCode))
                {
                    // The client code is also stored encrypted and is the last setting decrypted;
                    // a blank one returns error 163.
                    lcNDMLClientCode = EncryptionAlgorithm.Decrypt<AesManaged>(lcClientCode);
                }
                else { return "ADMIN Security Error 163 : CvlFutureClientCode Details Not Found"; }

            }

            // The mobile number is checked only after all settings have loaded, so a missing
            // setting is reported before a blank mobile number.
            if (string.IsNullOrWhiteSpace(cMobileNumber))
            {
                return "ETR181 : Invalid Mobile Number Passed";
            }


            if (cVerifyFrom == "OFFLINE")
            {
                lcResult = getNDMLPANdetails(lcNDMLGatewayUrl, lcAESCVL, loAES, cMobileNumber, cPanCardNumbers, lcDOB);
            }else if(cVerifyFrom == "FX")
            {
                lcResult = getCVLData(lcNDMLUrl, lcAESCVLUID, lcAESCVLID, lcNDMLClientCode, cMobileNumber, cPanCardNumbers, lcDOB);
            }
            else if (cVerifyFrom == "NDMLCVL")
            {
                lcResult = getCVLData(lcNDMLUrl, lcAESCVLUID, lcAESCVLID, lcNDMLClientCode, cMobileNumber, cPanCardNumbers, lcDOB);
                // The fallback runs only when getCVLData returns null, empty or whitespace; any
                // other text is returned as it is.
                if (string.IsNullOrWhiteSpace(lcResult))
                {
                      lcResult = getNDMLPANdetails(lcNDMLGatewayUrl, lcAESCVL, loAES, cMobileNumber, cPanCardNumbers, lcDOB);
                }
            }

            return lcResult;
        }
    }
}
