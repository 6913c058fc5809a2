/*
 * Each public method here saves one step of an e-KYC form. It decodes the form code, opens a
 * connection in one of two ways chosen by tnAngleselection, passes the step's fields to the
 * matching NewEkyc.EkycData method, and turns the connection object's status into the string the
 * caller gets back. Option 1 takes its status from OptionHistory and hands the shared oConn to the
 * data call. Option 2 builds a clientlevel.Cliole connection from the Pass, UID and SERVICE_NAME
 * config values. A status whose first two characters are "NN" lets the data call run, and replies
 * carry a two-character prefix, "OK" on success and "NN" on trace messages. Every method passes
 * both oConn and the Cliole object to Kill before returning normally, including on the early
 * return after a failed option 2 connection.
 */
using System;
using System.Data;


using System.Data.Sql;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Runtime;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Oracle.ManagedDataAccess.Client;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Saves the login step. Unlike the other steps, it passes tnOption and lcFirmNumber to the
        /// data call and gets lcDataTable filled by ref. When the status does not start with "OK",
        /// the reply is rebuilt into three '^'-separated fields: two encoded parts and a table as
        /// JSON.
        /// </summary>
        public string UpdateLoginDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, int tnOption, string tcFormcode, string tcClientname, string tcMobile,string tcEmailaddress,string tcLocation)
        {
            string lcConnstring = "";
            string lcReturnmsg = "";
            string tcmessage = String.Empty;

            // Filled by the data call through ref, then serialized by DataTableToJSONWithJSONNet
            // into the third field of the rebuilt reply.
            DataTable lcDataTable = new DataTable();
            String[] lcFormcode;

            NewEkyc.EkycData objEkyc = new NewEkyc.EkycData();
            clientlevel.Cliole objclientlevelCci = new clientlevel.Cliole();
            System.Data.DataTable lcTable = new DataTable();

            // The form code arrives encoded and is decoded before any call uses it. All five
            // methods do this; only UpdateKYCCheckDetails also decodes another field.
            tcFormcode = Decodethestring(tcFormcode, true);

            // Each getWebConfigColl call overwrites lcTable through its out parameter. The three
            // values are read on both options but are passed only to CCMInitconnection on option
            // 2.
            string lcpass = getWebConfigColl("Pass", true, out lcTable);
            string lcUid = getWebConfigColl("UID", true, out lcTable);
            string lcSer = getWebConfigColl("SERVICE_NAME", true, out lcTable);
            lcTable = new DataTable();

            // Any tnAngleselection other than 1 or 2 leaves lcConnstring empty, so the
            // Substring(0, 2) check below throws ArgumentOutOfRangeException outside the try
            // block, and Kill is not reached.
            if (tnAngleselection == 1)
            {
                // Option 1 takes its status string from OptionHistory, given the firm, year,
                // branch, lcDataString and the selection as text. The data call below then uses
                // the shared oConn.
                lcConnstring = OptionHistory(lcFirmNumber, "_EKYCCGlobalVariableInitConnTID", "EKYC_INITCONN_OPT", "1", "EKYCCGlOPERATIONLEVEL", "EKYCCGlDATAFOUND", tnAngleselection.ToString(), lcDataString, lcFinancialYear, lcBranchId);
            }

            else if (tnAngleselection == 2)
            {
                // The status string comes back from this call, and gcErrormessage on the same
                // object is read afterwards to decide whether to stop.
                lcConnstring = objclientlevelCci.CCMInitconnection(lcpass, lcUid, lcSer);
                // Any result that does not start with "NN" is turned into a timestamped trace
                // message and written to the log. When the connection did not open, that message
                // is returned at once and no data call is made.
                if (lcConnstring.Substring(0, 2) != "NN")
                {
                    lcConnstring = "NNTrace log:" + Environment.NewLine + "ConnInitialisation option Error: " +
                                   objclientlevelCci.gcErrormessage + " at: " + DateTime.Now.ToString();
                    WriteMessageLog(lcConnstring);
                    // If gcErrormessage does start with "OK", execution goes on. lcConnstring now
                    // holds the "NNTrace log:" text, so the "NN" check below passes and the data
                    // call still runs through objclientlevelCci.
                    if (objclientlevelCci.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        // Both objects are passed to Kill on this early return, just as at the
                        // normal end of the method.
                        Kill(oConn);
                        Kill(objclientlevelCci);
                        return lcConnstring;
                    }
                }
            }

            // Processing continues only when the first two characters of the status are "NN". Any
            // other status is sent back unchanged through the else branch.
            if (lcConnstring.Substring(0, 2) == "NN")
            {
                try
                {
                    // The ternary picks oConn for option 1 and the Cliole object otherwise. The
                    // outcome is then judged from that same object's gcErrormessage.
                    lcReturnmsg = objEkyc.UpdateLoginDetails((tnAngleselection == 1) ? oConn : objclientlevelCci, tnAngleselection, tnOption, tcFormcode, tcClientname, tcMobile,tcEmailaddress,tcLocation, ref lcDataTable,lcFirmNumber, "","");
                    // The reply is rebuilt only when the status does not start with "OK"; when it
                    // does, the data call's reply is returned as given. A null or one-character
                    // status throws here, inside the try, and is reported through the catch.
                    if ((tnAngleselection == 1 ? oConn.gcErrormessage : objclientlevelCci.gcErrormessage).Substring(0, 2) != "OK")
                    { 
                        // Replace removes every "NN" in the reply, not just a leading one. For
                        // example, "NNA12^B7" becomes "A12^B7", which splits into ["A12", "B7"],
                        // and the result is "NN" + encoded A12 + "^" + encoded B7 + "^" + table
                        // JSON. A reply with no '^' leaves one part, so index 1 throws and the
                        // catch returns a trace message instead.
                        lcFormcode = lcReturnmsg.Replace("NN", "").Split('^');
                        lcReturnmsg = "NN" + Encodethestring(lcFormcode[0], true) + "^" + Encodethestring(lcFormcode[1],true) + "^" + DataTableToJSONWithJSONNet(lcDataTable, null);
                    }
                }
                catch (Exception exc)
                {
                    // The caller gets the exception message behind an "NNTrace log:" prefix, while
                    // the log gets the bare message. No stack trace is kept in either.
                    lcReturnmsg = "NNTrace log:" + exc.Message.ToString();
                    WriteMessageLog(exc.Message.ToString());
                }
            }
            else
            {
                // A status that fails the "NN" check, such as an option 1 result with another
                // prefix, becomes the reply.
                lcReturnmsg = lcConnstring;
            }
            // Reached after success and after caught exceptions, so both connection objects are
            // released whichever option ran.
            Kill(oConn);
            Kill(objclientlevelCci);

            objEkyc = null;

            return lcReturnmsg; 
        }

        /// <summary>
        /// Saves the KYC check step. It decodes the form code and the PAN, passes the other fields
        /// through unchanged, and reports success as a fixed text.
        /// </summary>
        public string UpdateKYCCheckDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcPannumber, string tcBirthdate, string tcIsUSCitizen, string tcIsKRAVerified, string tcKraresponse, string tcMobileFamily, string tcEmailFamily, string tcConsentforEsign, string tcConsentline, string tcMobileFamilypername, string tcEmailFamilypername, string tcCityofbirth, string tcAuthforInterExch,string tcEconfirmation,string tcAuthforFundSecurities, string tcOCRdone)
        {
       	   string lcConnstring="";
       	   string lcReturnmsg="";


       	   NewEkyc.EkycData objEkyc = new NewEkyc.EkycData();
       	   clientlevel.Cliole objclientlevelCci = new clientlevel.Cliole();
		   System.Data.DataTable lcTable = new DataTable();


            tcFormcode = Decodethestring(tcFormcode, true);
            // The PAN is the only field besides the form code that is decoded in this step. The
            // birth date and the consent fields are passed on exactly as received.
            tcPannumber = Decodethestring(tcPannumber, true);

            
			string lcpass=getWebConfigColl("Pass",true,out lcTable);
			string lcUid=getWebConfigColl("UID",true,out lcTable);
            string lcSer = getWebConfigColl("SERVICE_NAME",true,out lcTable);
			lcTable = new DataTable();

            // Connection setup is the same as in UpdateLoginDetails: OptionHistory for option 1,
            // and CCMInitconnection for option 2 with an early return when gcErrormessage lacks
            // "OK".
            if (tnAngleselection == 1)
            {
                lcConnstring = OptionHistory(lcFirmNumber, "_EKYCCGlobalVariableInitConnTID", "EKYC_INITCONN_OPT", "1", "EKYCCGlOPERATIONLEVEL", "EKYCCGlDATAFOUND", tnAngleselection.ToString(), lcDataString, lcFinancialYear, lcBranchId);
            }

            else if (tnAngleselection == 2)
            {
                lcConnstring = objclientlevelCci.CCMInitconnection(lcpass, lcUid, lcSer);
                if (lcConnstring.Substring(0, 2) != "NN")
                {
                    lcConnstring = "NNTrace log:" + Environment.NewLine + "ConnInitialisation option Error: " +
                                   objclientlevelCci.gcErrormessage + " at: " + DateTime.Now.ToString();
                    WriteMessageLog(lcConnstring);
                    // As before, an "OK" message here lets the trace text through as an "NN"
                    // status, so the update still runs.
                    if (objclientlevelCci.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        Kill(oConn);
                        Kill(objclientlevelCci);
                        return lcConnstring;
                    }
                }
            }
            
            if (lcConnstring.Substring(0, 2) == "NN")
            {
                try
                {
                    // The string this call returns is discarded on the next line. The outcome
                    // comes only from the connection object's gcErrormessage.
                    lcReturnmsg =  objEkyc.UpdateKYCCheckDetails((tnAngleselection == 1) ? oConn : objclientlevelCci,tnAngleselection,tcFormcode,tcPannumber,tcBirthdate,tcIsUSCitizen,tcIsKRAVerified,tcKraresponse,tcMobileFamily,tcEmailFamily,tcConsentforEsign,tcConsentline,tcMobileFamilypername,tcEmailFamilypername,tcCityofbirth,tcAuthforInterExch,tcEconfirmation,tcAuthforFundSecurities, tcOCRdone); 
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : objclientlevelCci.gcErrormessage;
                    // An "OK" status is replaced by a fixed success text, so anything after the
                    // prefix is lost. Any other status, such as one starting with "NN", is
                    // returned exactly as the data layer set it.
                    if (lcReturnmsg.Substring(0, 2) == "OK")
                    {
                        lcReturnmsg =  "OKDetails Updated Successfully"; 
                    }
                }
                catch (Exception exc)
                {
                    // Reported the same way as in every other step: prefixed text to the caller,
                    // bare message to the log.
                    lcReturnmsg = "NNTrace log:" + exc.Message.ToString();
                    WriteMessageLog(exc.Message.ToString());
                }
            }
            else
            {
                lcReturnmsg = lcConnstring;  
            }
            // Both objects are released whichever option was used.
            Kill(oConn);
            Kill(objclientlevelCci);

            objEkyc = null;

            return lcReturnmsg;                                                                      
        }

        /// <summary>
        /// Saves the profile step: names, parent or spouse fields, personal status fields,
        /// correspondence and permanent addresses with their proof references and dates, and the
        /// KYC and PAN match flags. Only the form code is decoded; every other value, including the
        /// td dates, is passed on as a string.
        /// </summary>
        public string UpdateProfileDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcPrefix, string tcFirstname, string tcSecondname,
                    string tcLastname, string tcNameasperpan, string tcFatherspouseflag, string tcFatherspouseprefix, string tcFatherspousename,
                    string tcMothersname, string tcGender, string tcMaritalstatus, string tcOccupation, string tcOtheroccupation,
                    string tcNationality, string tcOthernationality, string tcResdstatuscode, string tcResphoneno, string tcCorrsaddline1,
                    string tcCorrsaddline2, string tcCorrsaddline3, string tcCorrsaddcountry, string tcCorrsaddstate, string tcCorrsaddcity,
                    string tcCorrsaddpin, string tcCorraddressproof, string tcCorraddressrefid, string tdCorraddressproofissuedt, string tdCorraddressproofexpirydt,
                    string tcSameascorrespondence, string tcPermaddline1, string tcPermaddline2, string tcPermaddline3, string tcPermaddcountry, string tcPermaddstate, string tcPermaddcity,
                    string tcPermaddpin, string tcPfraddressproof, string tcPfraddressproofrefid, string tdPfraddressproofissuedt, string tdPfraddressproofexpirydt, 
                    string tcAddressasperkra, string tcKYCchange, string tcPannamematch, string tcPandobmatch, string tcDigilockerstatus, string tcOCRdone)
        {
            string lcConnstring = "";
            string lcReturnmsg="";
        	
        	
        	NewEkyc.EkycData objEkyc = new NewEkyc.EkycData();
			clientlevel.Cliole objclientlevelCci = new clientlevel.Cliole();
			System.Data.DataTable lcTable = new DataTable();

            tcFormcode = Decodethestring(tcFormcode, true);
            string lcpass=getWebConfigColl("Pass",true,out lcTable);
			string lcUid=getWebConfigColl("UID",true,out lcTable);
            string lcSer = getWebConfigColl("SERVICE_NAME",true,out lcTable);
			lcTable = new DataTable();

            // Same two-option connection setup and early return as in the steps above.
            if (tnAngleselection == 1)
            {
                lcConnstring = OptionHistory(lcFirmNumber, "_EKYCCGlobalVariableInitConnTID", "EKYC_INITCONN_OPT", "1", "EKYCCGlOPERATIONLEVEL", "EKYCCGlDATAFOUND", tnAngleselection.ToString(), lcDataString, lcFinancialYear, lcBranchId);
            }

            else if (tnAngleselection == 2)
            {
                lcConnstring = objclientlevelCci.CCMInitconnection(lcpass, lcUid, lcSer);
                if (lcConnstring.Substring(0, 2) != "NN")
                {
                    lcConnstring = "NNTrace log:" + Environment.NewLine + "ConnInitialisation option Error: " +
                                   objclientlevelCci.gcErrormessage + " at: " + DateTime.Now.ToString();
                    WriteMessageLog(lcConnstring);
                    if (objclientlevelCci.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        Kill(oConn);
                        Kill(objclientlevelCci);
                        return lcConnstring;
                    }
                }
            }
            
            if (lcConnstring.Substring(0, 2) == "NN")
            {
                try
                {

					// All of these arguments are strings, so the order must match the data
					// method's parameter list exactly. A swapped pair would still compile and
					// would store values in the wrong fields.
					lcReturnmsg =  objEkyc.UpdateProfileDetails((tnAngleselection == 1) ? oConn : objclientlevelCci,tnAngleselection, tcFormcode, tcPrefix, tcFirstname, tcSecondname, tcLastname, tcNameasperpan, 
                  	 tcFatherspouseflag, tcFatherspouseprefix, tcFatherspousename, tcMothersname, tcGender, tcMaritalstatus, 
					 tcOccupation, tcOtheroccupation, tcNationality, tcOthernationality, tcResdstatuscode, tcResphoneno, tcCorrsaddline1, 
					 tcCorrsaddline2, tcCorrsaddline3, tcCorrsaddcountry, tcCorrsaddstate, tcCorrsaddcity, tcCorrsaddpin, tcCorraddressproof, 
					 tcCorraddressrefid, tdCorraddressproofissuedt, tdCorraddressproofexpirydt, tcSameascorrespondence,  
					 tcPermaddline1, tcPermaddline2, tcPermaddline3, tcPermaddcountry, tcPermaddstate, tcPermaddcity, 
					 tcPermaddpin, tcPfraddressproof, tcPfraddressproofrefid,tdPfraddressproofissuedt,tdPfraddressproofexpirydt,
					 tcAddressasperkra, tcKYCchange, tcPannamematch, tcPandobmatch, tcDigilockerstatus, tcOCRdone); 
                    
                    // The returned value is replaced by the status of whichever connection object
                    // was used.
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : objclientlevelCci.gcErrormessage;
                    // Success becomes the fixed text; otherwise the raw gcErrormessage goes back
                    // to the caller.
                    if (lcReturnmsg.Substring(0, 2) == "OK")
                    {
                        lcReturnmsg =  "OKDetails Updated Successfully"; 
                    }
                }
                catch (Exception exc)
                {
                    // Exceptions from the long call above end up here and are reported with the
                    // usual prefix.
                    lcReturnmsg = "NNTrace log:" + exc.Message.ToString();
                    WriteMessageLog(exc.Message.ToString());
                }
            }
            else
            {
                lcReturnmsg = lcConnstring;  
            }

            // Release happens here after both the success path and the catch.
            Kill(oConn);
            Kill(objclientlevelCci);

            objEkyc = null;

            return lcReturnmsg;                                                                      
        }

        /// <summary>
        /// Saves the bank and income step: GST number, authorization, Pepstatus, education, income
        /// and net worth, declaration, the ipv fields, prior experience, document submission and
        /// bank details. tnNetworth, the two year counts and tnUpdateBank are integers passed
        /// straight through.
        /// </summary>
        public string UpdateBankIncomeDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcGstnumber,
                    string tcAuthorizationtype, string tdAuthorizationdate,string tcPepstatus,string tcEducation,string tcAnnualincome,int tnNetworth,string tdNetworthdate,
                    string tcPermaddresstypeflag,string tcCorresaddresstypeflag, string tdDeclarationdate,string tcDeclarationplace,
                    string tcDocipvcode,string tdDocipvdate,string tcNameofpersondoingipv,string tcIpvpersondesignation,string tcOrgpersonipv,string tcPriorexperienceflag, int tnYearsincommodities, int tnYearsinotherinvestment, 
		            string tcDocsubmissioncode, int tnUpdateBank, string tcBankdetails, string tcOCRdone)
        {
            string lcConnstring = "";
            string lcReturnmsg="";
        	
        	
        	NewEkyc.EkycData objEkyc = new NewEkyc.EkycData();
			clientlevel.Cliole objclientlevelCci = new clientlevel.Cliole();
			System.Data.DataTable lcTable = new DataTable();



			string lcpass=getWebConfigColl("Pass",true,out lcTable);
			string lcUid=getWebConfigColl("UID",true,out lcTable);
            string lcSer = getWebConfigColl("SERVICE_NAME",true,out lcTable);
			lcTable = new DataTable();
            // In this method the form code is decoded after the config reads. The order has no
            // effect, because the config reads use only literal names.
            tcFormcode = Decodethestring(tcFormcode, true);


            // Connection setup and early return work as in UpdateLoginDetails.
            if (tnAngleselection == 1)
            {
                lcConnstring = OptionHistory(lcFirmNumber, "_EKYCCGlobalVariableInitConnTID", "EKYC_INITCONN_OPT", "1", "EKYCCGlOPERATIONLEVEL", "EKYCCGlDATAFOUND", tnAngleselection.ToString(), lcDataString, lcFinancialYear, lcBranchId);
            }

            else if (tnAngleselection == 2)
            {
                lcConnstring = objclientlevelCci.CCMInitconnection(lcpass, lcUid, lcSer);
                if (lcConnstring.Substring(0, 2) != "NN")
                {
                    lcConnstring = "NNTrace log:" + Environment.NewLine + "ConnInitialisation option Error: " +
                                   objclientlevelCci.gcErrormessage + " at: " + DateTime.Now.ToString();
                    WriteMessageLog(lcConnstring);
                    if (objclientlevelCci.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        Kill(oConn);
                        Kill(objclientlevelCci);
                        return lcConnstring;
                    }
                }
            }
            
            if (lcConnstring.Substring(0, 2) == "NN")
            {
                try
                {

					// The integer arguments sit among the strings, so moving one to a string
					// position would fail to compile. Swapping two neighbouring string arguments
					// would not.
					lcReturnmsg =  objEkyc.UpdateBankIncomeDetails((tnAngleselection == 1) ? oConn : objclientlevelCci,tnAngleselection, tcFormcode, tcGstnumber, 
					 tcAuthorizationtype, tdAuthorizationdate, tcPepstatus, tcEducation, tcAnnualincome, tnNetworth, tdNetworthdate, tcPermaddresstypeflag,
					 tcCorresaddresstypeflag, tdDeclarationdate, tcDeclarationplace, 
					 tcDocipvcode, tdDocipvdate, tcNameofpersondoingipv, tcIpvpersondesignation, tcOrgpersonipv, tcPriorexperienceflag, tnYearsincommodities, tnYearsinotherinvestment, tcDocsubmissioncode, tnUpdateBank, tcBankdetails, tcOCRdone); 
                    
                    // The returned string is overwritten, and success is judged from
                    // gcErrormessage alone.
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : objclientlevelCci.gcErrormessage;
                    if (lcReturnmsg.Substring(0, 2) == "OK")
                    {
                        lcReturnmsg =  "OKDetails Updated Successfully"; 
                    }
                }
                catch (Exception exc)
                {
                   // The caller gets the prefixed trace text, and the log gets the bare message.
                   lcReturnmsg = "NNTrace log:" + exc.Message.ToString();
                    WriteMessageLog(exc.Message.ToString());
                }
            }
            else
            {
                lcReturnmsg = lcConnstring;  
            }
            // Both objects are released here on every path that reaches the end.
            Kill(oConn);
            Kill(objclientlevelCci);
            objEkyc = null;

            return lcReturnmsg;                                                                      
        }
        
        /// <summary>
        /// Saves the segment and DP step: tcEquityFlag through tcMutualfundflag, the existing and
        /// new DP choices with tcDPdetails, tcPoaflag, the brokerage scheme, and the NSCCL and ICCL
        /// flags. All are strings passed through unchanged once the form code is decoded.
        /// </summary>
        public string UpdateSegmentDPDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcIntroducercode,string tcEquityFlag,string tcCommodityFlag,string tcCurrencyFlag,string tcFutureoptionflag,string tcMutualfundflag, string tcExistingdpflag, string tcDPdetails, string tcNewdpopenflag, string tcSelectdp, string tcPoaflag, string tcBrokerageScheme, string tcNSCCLFlag, string tcICCLFlag)
        {
            string lcConnstring = "";
            string lcReturnmsg="";
        	
        	
        	NewEkyc.EkycData objEkyc = new NewEkyc.EkycData();
			clientlevel.Cliole objclientlevelCci = new clientlevel.Cliole();
			System.Data.DataTable lcTable = new DataTable();


			string lcpass=getWebConfigColl("Pass",true,out lcTable);
			string lcUid=getWebConfigColl("UID",true,out lcTable);
            string lcSer = getWebConfigColl("SERVICE_NAME",true,out lcTable);
			lcTable = new DataTable();
            tcFormcode = Decodethestring(tcFormcode, true);


            // Same connection selection as the other steps; any other selection value reaches the
            // Substring check with an empty string.
            if (tnAngleselection == 1)
            {
                lcConnstring = OptionHistory(lcFirmNumber, "_EKYCCGlobalVariableInitConnTID", "EKYC_INITCONN_OPT", "1", "EKYCCGlOPERATIONLEVEL", "EKYCCGlDATAFOUND", tnAngleselection.ToString(), lcDataString, lcFinancialYear, lcBranchId);
            }

            else if (tnAngleselection == 2)
            {
                lcConnstring = objclientlevelCci.CCMInitconnection(lcpass, lcUid, lcSer);
                if (lcConnstring.Substring(0, 2) != "NN")
                {
                    lcConnstring = "NNTrace log:" + Environment.NewLine + "ConnInitialisation option Error: " +
                                   objclientlevelCci.gcErrormessage + " at: " + DateTime.Now.ToString();
                    WriteMessageLog(lcConnstring);
                    if (objclientlevelCci.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        Kill(oConn);
                        Kill(objclientlevelCci);
                        return lcConnstring;
                    }
                }
            }
            
            if (lcConnstring.Substring(0, 2) == "NN")
            {
                try
                {

					// The parameter order must match the data method exactly, since every argument
					// after tnAngleselection is a string.
					lcReturnmsg =  objEkyc.UpdateSegmentDPDetails((tnAngleselection == 1) ? oConn : objclientlevelCci,tnAngleselection, tcFormcode, tcIntroducercode, 
					 tcEquityFlag, tcCommodityFlag, tcCurrencyFlag, tcFutureoptionflag, tcMutualfundflag, tcExistingdpflag, tcDPdetails, 
					 tcNewdpopenflag, tcSelectdp, tcPoaflag, tcBrokerageScheme, tcNSCCLFlag, tcICCLFlag); 
                    
                    // The reply is taken from the connection object's status, not from the data
                    // call's return value.
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : objclientlevelCci.gcErrormessage;
                    if (lcReturnmsg.Substring(0, 2) == "OK")
                    {
                        lcReturnmsg =  "OKDetails Updated Successfully"; 
                    }
                }
                catch (Exception exc)
                {
                   // Reported the same way as the other steps.
                   lcReturnmsg = "NNTrace log:" + exc.Message.ToString();
                    WriteMessageLog(exc.Message.ToString());
                }
            }
            else
            {
                lcReturnmsg = lcConnstring;  
            }
            // Both objects are released whichever option ran.
            Kill(oConn);
            Kill(objclientlevelCci);

            objEkyc = null;

            return lcReturnmsg;                                                                      
        }

        /// <summary>
        /// Saves the document step. The caller's tcFilePath is replaced before the data call, so
        /// the value passed in is never used. tcDocdetails goes through unchanged.
        /// </summary>
        public string UpdateDocumentDetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, int tnAngleselection, string tcFormcode, string tcFilePath, string tcDocdetails)
        {
            NewEkyc.EkycData objEkyc = new NewEkyc.EkycData();
            clientlevel.Cliole objclientlevelCci = new clientlevel.Cliole();
            System.Data.DataTable lcTable = new DataTable();

            tcFormcode = Decodethestring(tcFormcode, true);

            string lcpass = getWebConfigColl("Pass", true, out lcTable);
            string lcUid = getWebConfigColl("UID", true, out lcTable);
            string lcSer = getWebConfigColl("SERVICE_NAME", true, out lcTable);
            // Declared after the config reads in this method. Neither variable is read before the
            // connection step, so the order does not matter.
            string lcConnstring = "";
            string lcReturnmsg = "";

            lcTable = new DataTable();

            // Connection setup and early return work as in the other steps.
            if (tnAngleselection == 1)
            {
                lcConnstring = OptionHistory(lcFirmNumber, "_EKYCCGlobalVariableInitConnTID", "EKYC_INITCONN_OPT", "1", "EKYCCGlOPERATIONLEVEL", "EKYCCGlDATAFOUND", tnAngleselection.ToString(), lcDataString, lcFinancialYear, lcBranchId);
            }

            else if (tnAngleselection == 2)
            {
                lcConnstring = objclientlevelCci.CCMInitconnection(lcpass, lcUid, lcSer);
                if (lcConnstring.Substring(0, 2) != "NN")
                {
                    lcConnstring = "NNTrace log:" + Environment.NewLine + "ConnInitialisation option Error: " +
                                   objclientlevelCci.gcErrormessage + " at: " + DateTime.Now.ToString();
                    WriteMessageLog(lcConnstring);
                    if (objclientlevelCci.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        Kill(oConn);
                        Kill(objclientlevelCci);
                        return lcConnstring;
                    }
                }
            }

            if (lcConnstring.Substring(0, 2) == "NN")
            {
                
                try
                {
                    // The path is a plain concatenation of the application's base directory and a
                    // resource string, so any separator must come from the resource text. This
                    // runs inside try, so a failing resource lookup is reported like any other
                    // exception.
                    tcFilePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + App.Models.StringResources.ReadString(121785);

                    lcReturnmsg = objEkyc.UpdateDocumentDetails((tnAngleselection == 1) ? oConn : objclientlevelCci, tnAngleselection, tcFormcode, tcFilePath, tcDocdetails);

                    // The value returned by the data call is overwritten, and success is judged
                    // from gcErrormessage as in the other update steps.
                    lcReturnmsg = tnAngleselection == 1 ? oConn.gcErrormessage : objclientlevelCci.gcErrormessage;
                    if (lcReturnmsg.Substring(0, 2) == "OK")
                    {
                        lcReturnmsg = "OKDetails Updated Successfully";
                    }
                }
                catch (Exception exc)
                {
                    // A failed path build or data call ends here with the prefixed trace text.
                    lcReturnmsg = "NNTrace log:" + exc.Message.ToString();
                    WriteMessageLog(exc.Message.ToString());
                }
            }
            else
            {
                lcReturnmsg = lcConnstring;
            }
            // Both objects are released after success or a caught exception, just as in every
            // other step.
            Kill(oConn);
            Kill(objclientlevelCci);

            objEkyc = null;

            return lcReturnmsg;
        }
    }

}
