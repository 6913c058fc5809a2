/*
 * Exposes the eKYC lookups, form-status update, PAN check, image comparison and account-type query
 * as methods that return a single status string. Most methods read three web-config values
 * (CCMDataString, CCMUSername, CCMPassword), open a Cliole connection with CCMInitconnection, pass
 * it to a NewEkyc.EkycData method, and then read the connection's gcErrormessage to decide the
 * outcome. A success result starts with "OK", often followed directly by JSON of the returned
 * table; a failure result carries the connection or error text, usually with an "ER - " prefix.
 * Exceptions are caught, logged with WriteMessageLog and returned as text, so callers only have to
 * inspect the first two characters. Kill is called on the connections once the work is done, after
 * every branch, so no path leaves them open.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Security.Cryptography;
using clientlevel;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Ionic.Zip;
using System.Xml.Xsl;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Updates a form's status through one of two routes chosen by tnAngleselection: 1 uses
        /// OptionHistory and the shared oConn, 2 opens a fresh CCM connection. The returned string
        /// is the connection's gcErrormessage on success, a generic "ER" text when that message is
        /// not "OK", or the connection or exception text on failure.
        /// </summary>
        public string Updateformstatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,int tnAngleselection,string tcFormcode,string tcStatus)
        {
         string lcreturnString = "";
         string lcresultString="";
          NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
          clientlevel.Cliole oCCMConn = new clientlevel.Cliole();
          DataTable loDatatable = new DataTable();
          // The form code arrives encoded and must be decoded before it is passed to EkycData, or
          // the update would target the wrong key.
          tcFormcode = Decodethestring(tcFormcode, true);

          // All three config reads share loDatatable as their out argument, so each call reassigns
          // it; only the returned strings are kept.
          string lcCCMDataString = getWebConfigColl("CCMDataString", true, out loDatatable, "", "");
          string lcCCMUsername = getWebConfigColl("CCMUSername", true, out loDatatable, "", "");
          string lcCCMPassword = getWebConfigColl("CCMPassword", true, out loDatatable, "", "");

          // Gives loDatatable a fresh, empty table after the config reads have reassigned it
          // through the out parameter.
          loDatatable = new DataTable();
         
              if (tnAngleselection == 1)
              {
                
                  lcreturnString = OptionHistory(lcFirmNumber, "", "CCMDATAHISTORY", "FormEntryHIS", "FormCode", "FormStatus", "", lcDataString, lcFinancialYear, lcBranchId);
                
              }
              else if (tnAngleselection == 2)
              {
                  // Route 2 opens oCCMConn with the credentials read above; the returned text
                  // starts with "OK" when the connection succeeded.
                  lcreturnString = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
                 
                  if (lcreturnString.Substring(0, 2) != "OK")
                  {
                      lcreturnString = "ER - rror connecting to Database As  " + System.Environment.NewLine + "Error Message : " + lcreturnString + "ALL THE BEST " + System.DateTime.Now.ToString();
                      WriteMessageLog(lcreturnString, false);
                  }

              }


              // Both routes meet here: whichever string was produced above decides whether the
              // update is attempted at all.
              if (lcreturnString.Substring(0, 2) == "OK")
              {

                  try
                  {
                      // The connection passed matches the route, oConn for 1 and oCCMConn
                      // otherwise, and the same selector is forwarded so EkycData can branch the
                      // same way.
                      lcresultString = newekyc.Updateformstatus(tnAngleselection == 1 ? oConn : oCCMConn, tnAngleselection, tcFormcode, tcStatus);
                      // The update's return value is replaced by the chosen connection's
                      // gcErrormessage, so success is judged only by that message's first two
                      // characters, as in the other methods here.
                      lcresultString = tnAngleselection == 1 ? oConn.gcErrormessage : oCCMConn.gcErrormessage;
                      if (lcresultString.Substring(0, 2) != "OK")
                      {
                          // Replaces the connection's detailed message with a fixed text, so the
                          // caller sees only that the update did not go through.
                          lcresultString = "ER - Form status could not be updated";
                      }
                  }
                  catch (Exception ex)
                  {
                      lcresultString = "ER - Error As  " + ex.Message.ToString();
                      WriteMessageLog(ex.Message.ToString(), false);
                  }
              }
              else
              {
                  lcresultString = lcreturnString;
              }


              // Both connections are released whatever route ran, including oCCMConn in route 1
              // where it was never opened.
              Kill(oConn);
              Kill(oCCMConn);

            newekyc = null;

            return lcresultString;
        }

        /// <summary>
        /// Returns the address-type list as "OK" followed by JSON, or the connection or error text.
        /// The firm, year, branch and data-string parameters are not read here; every lookup goes
        /// through the CCM connection.
        /// </summary>
        public string getAddresstype(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");

            // Resets the table that the config reads used as their shared out argument, so the
            // lookup starts from an empty table.
            ldtbl = new DataTable();
            // The connection text is kept in lcConnType so that it can be returned unchanged when
            // it does not start with "OK".
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // The flag argument is passed through unchanged to EkycData.getAddresstype.
                    ldtbl = newekyc.getAddresstype(oCCMConn, false);
                    // The outcome is taken from the connection's gcErrormessage rather than from
                    // the table, so an error reported on the connection wins even when a table
                    // came back.
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        // "OK" is joined directly to the JSON text with no separator, so the JSON
                        // starts at the third character; an empty table still gives "OK" plus the
                        // JSON that DataTableToJSONWithJSONNet produces for it.
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                   
                }
                catch (Exception ex)
                {
                    // Exception text is both returned and logged, so a caller gets an "ER" result
                    // instead of an exception.
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }



        /// <summary>
        /// Same connect, look up, check and serialize sequence as getAddresstype, with
        /// lcPoliticalconn forwarded as the lookup value.
        /// </summary>
        public string getPoliticalconn(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcPoliticalconn)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
         
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // lcPoliticalconn is passed as EkycData's third argument after the connection
                    // and the false flag.
                    ldtbl = newekyc.getPoliticalconn(oCCMConn, false, lcPoliticalconn);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        // Success gives "OK" immediately followed by the JSON of the
                        // political-connection table.
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }

        /// <summary>
        /// Same sequence as the other lookups, with tcDocSubmissioncode forwarded to
        /// EkycData.getDocsubmission to select the rows.
        /// </summary>
        public string getDocsubmission(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcDocSubmissioncode)
        {

            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
          
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // The submission code is forwarded as given; unlike tcFormcode in
                    // Updateformstatus, it does not pass through Decodethestring first.
                    ldtbl = newekyc.getDocsubmission(oCCMConn, false, tcDocSubmissioncode);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;

        }


        /// <summary>
        /// Same connect, look up and serialize sequence, with lcAicode forwarded to
        /// EkycData.getAnnualincome.
        /// </summary>
        public string getAnnualincome(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcAicode)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
           
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // Only gcErrormessage on the connection decides whether this lookup counts as
                    // a success.
                    ldtbl = newekyc.getAnnualincome(oCCMConn, false, lcAicode);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }


        /// <summary>
        /// Same sequence as the other lookups, with lcEducationcode forwarded to
        /// EkycData.getEducationcode.
        /// </summary>
        public string getEducationcode(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcEducationcode)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
           
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // The education code goes straight through to EkycData with the false flag in
                    // second position.
                    ldtbl = newekyc.getEducationcode(oCCMConn, false, lcEducationcode);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }

        /// <summary>
        /// Same sequence as the other lookups, but here the introducer code comes before the two
        /// boolean flags in the EkycData call.
        /// </summary>
        public string getIntroducerMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIntroducer)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
           
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // Argument order here is connection, code, true, false, which differs from the
                    // sibling lookups where the flag comes second.
                    ldtbl = newekyc.getIntroducerMaster(oCCMConn, tcIntroducer, true, false);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }

        /// <summary>
        /// Returns the brokerage-scheme list; no filter value is taken from the caller.
        /// </summary>
        public string getBrokSchemeMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
            
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // An empty string is passed as the third argument, so the lookup is made with
                    // no scheme code.
                    ldtbl = newekyc.getBrokSchemeMaster(oCCMConn, false, "");
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }

        /// <summary>
        /// Runs a PAN check through EkycData and returns its text with commas turned into tildes,
        /// or the connection's error message. The PAN arrives encoded and is decoded before use.
        /// </summary>
        public string pancheckwithAPI(int tnAngleselection, string tcPannumber, bool lbCalledfromccm)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();
            // Decoding happens before the connection is opened, so the decoded PAN is what reaches
            // EkycData.pancheckwithAPI.
            tcPannumber = Decodethestring(tcPannumber, true);
            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
           
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // The connection, the selector, the decoded PAN and lbCalledfromccm are all
                    // forwarded; the text EkycData returns is kept only if gcErrormessage starts
                    // with "OK".
                    lcretMessage = newekyc.pancheckwithAPI(oCCMConn, tnAngleselection, tcPannumber, lbCalledfromccm);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        // On a non-OK connection message the API text is discarded and the
                        // connection's message is returned instead.
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        // Every comma becomes a tilde, so for example "A,B,C" is returned as
                        // "A~B~C"; callers splitting the result must use '~'.
                        lcretMessage = lcretMessage.Replace(',', '~');
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }

        /// <summary>
        /// Compares two image files through EkycData and returns its text unchanged on success, or
        /// the connection's message when that does not start with "OK".
        /// </summary>
        public string ImageComparewithAPI(int tnAngleselection, string tcFilepath, string tcImageFile1, string tcImageFile2)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
            
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // An empty or whitespace folder falls back to tmp\crop\ under the application
                    // base directory; Path.Combine keeps the trailing separator, so file names can
                    // be appended to it directly.
                    if (String.IsNullOrWhiteSpace(tcFilepath)) tcFilepath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(),"tmp\\crop\\");

                    // Unlike the table lookups, no "OK" prefix is added here; the string from
                    // EkycData is returned as it stands.
                    lcretMessage = newekyc.ImageComparewithAPI(oCCMConn, tnAngleselection, tcFilepath, tcImageFile1, tcImageFile2);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }





        /// <summary>
        /// Returns the email/mobile family list as "OK" plus JSON. Only the CCM connection is
        /// released at the end, not oConn.
        /// </summary>
        public string getEmailMobileFamily()
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();

            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
          
            ldtbl = new DataTable();
            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // The false flag is passed through unchanged to EkycData.getEmailMobileFamily.
                    ldtbl = newekyc.getEmailMobileFamily(oCCMConn, false);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        // Same "OK"-plus-JSON format as the other lookups, so callers can handle
                        // all of them the same way.
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            // Only oCCMConn is released here, since this method uses no other connection.
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }


        /// <summary>
        /// Checks whether an email or mobile value is already registered and returns "OK" when
        /// EkycData reports it is free. On a failed connection the connection text itself is
        /// returned.
        /// </summary>
        public string ValidateEmailMobileFamily(int tnAngleselection, string tcFormcode, string tcPannumber, string tcEmailMobileFlag, string tcEmailMobiledata,  string tcFamily)
        {
            string lcretMessage = "";
            bool tbReturn = false;
            DataTable ldtbl = new DataTable();
            NewEkyc.EkycData newekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();
            // Both the form code and the PAN arrive encoded and are decoded before they reach
            // EkycData.
            tcFormcode = Decodethestring(tcFormcode, true);
            tcPannumber = Decodethestring(tcPannumber, true);
            string lcCCMDataString = getWebConfigColl("CCMDataString", true, out ldtbl, "", "");
            string lcCCMUsername = getWebConfigColl("CCMUSername", true, out ldtbl, "", "");
            string lcCCMPassword = getWebConfigColl("CCMPassword", true, out ldtbl, "", "");
           
            ldtbl = new DataTable();
            // The connection result goes straight into lcretMessage, so when it does not start
            // with "OK" it is returned unchanged.
            lcretMessage = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUsername, lcCCMPassword);
            if (lcretMessage.Substring(0, 2) == "OK")
            {
                try
                {
                    // The boolean from EkycData decides the result; the two trailing arguments
                    // false and true are passed through unchanged.
                    tbReturn =  newekyc.ValidateEmailMobileFamily(oCCMConn, tnAngleselection, tcFormcode, tcPannumber,tcEmailMobileFlag, tcEmailMobiledata, tcFamily,false,true);
                    // A non-OK connection message is only logged here; the result still depends on
                    // tbReturn.
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        WriteMessageLog(oCCMConn.gcErrormessage, false);
                    }

                    if (!tbReturn)
                    {
                        // tcFamily names the value in the message: with "Mobile" the text reads
                        // "ER - Error As  Mobile Number is already Registered…".
                        lcretMessage =  "ER - Error As  " +   tcFamily + " Number is already Registered. For More Details Call @ ";
                    }
                    else
                    {
                        lcretMessage = "OK";
                    }
                   
                }
                catch (Exception ex)
                {
                    tbReturn = false;
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                tbReturn = false;
               
            }


            Kill(oConn);
            Kill(oCCMConn);

            newekyc = null;
            return lcretMessage;
        }






        /// <summary>
        /// Returns DP fee details using connection credentials supplied by the caller instead of
        /// config, through Ekyc.EkycData rather than NewEkyc.EkycData. The user name and password
        /// are decrypted unless the LSEnv setting is "UAT".
        /// </summary>
        public string getDPfeesdetails(String lcCCMDataString, String lcCCMUserName, String lcCCMPassword,string tcDepository,int tnDpfirmnumber,string tcFeescode)
        {
            string lcConnType = "";
            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            Ekyc.EkycData ekyc = new Ekyc.EkycData();
            clientlevel.Cliole oCCMConn = new clientlevel.Cliole();


            // When LSEnv equals "UAT" the user name is used as given; any other value, including a
            // missing setting, sends it through CryptoHelper.Decrypt with AesManaged.
            lcCCMUserName = ConfigurationManager.AppSettings["LSEnv"] == "UAT" ? lcCCMUserName : CryptoHelper.Decrypt<AesManaged>(lcCCMUserName);
            // The password follows the same rule as the user name, so both must be encrypted, or
            // both plain, for the same environment.
            lcCCMPassword = ConfigurationManager.AppSettings["LSEnv"] == "UAT" ? lcCCMPassword : CryptoHelper.Decrypt<AesManaged>(lcCCMPassword);

            lcConnType = oCCMConn.CCMInitconnection(lcCCMDataString, lcCCMUserName, lcCCMPassword);
            if (lcConnType.Substring(0, 2) == "OK")
            {
                try
                {
                    // The depository, DP firm number and fee code are forwarded with the flag set
                    // to true.
                    ldtbl = ekyc.getDpfeesdetails(oCCMConn, tcDepository, true, tnDpfirmnumber, tcFeescode);
                    if (oCCMConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lcretMessage = oCCMConn.gcErrormessage;

                    }
                    else
                    {
                        // Renames the ConvertedResult column so the JSON key becomes "dowloadDp";
                        // if the table has no such column, the indexer returns null and the
                        // resulting exception is caught and returned as an "ER" message.
                        ldtbl.Columns["ConvertedResult"].ColumnName = "dowloadDp";
                        lcretMessage = "OK" + DataTableToJSONWithJSONNet(ldtbl, null);
                    }
                   
                }
                catch (Exception ex)
                {
                    lcretMessage = "ER - Error As  " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }

            }
            else
            {
                lcretMessage = lcConnType;
            }


            Kill(oConn);
            Kill(oCCMConn);

            ekyc = null;
            return lcretMessage;

        }

        /// <summary>
        /// Looks up one account's AccountType on the shared oConn and returns it after "OK", "NO -
        /// No Data Found" when there is no match, or exception text. Unlike the other methods here
        /// it builds its SQL directly.
        /// </summary>
        public string getCCMAccounttype(string lcDataString, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string tcClientcode)
        {
            string lcConnType = string.Empty;

            string lcretMessage = "";
            DataTable ldtbl = new DataTable();
            // The client code arrives encoded and is decoded before it is put into the query.
            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
                // Initconnection opens oConn for the given firm, year and branch; lcConnType is
                // then reused to build the query text, which replaces the value Initconnection
                // returned.
                lcConnType = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                lcConnType = " SELECT AccountType ";
                lcConnType += " FROM LDMASTER.ACCOUNT_MASTER ";
                // Each single quote is doubled and null becomes empty, so for example O'NEIL is
                // matched as 'O''NEIL'; ROWNUM=1 limits the result to one row.
                lcConnType = lcConnType + " WHERE LDMASTER.ACCOUNT_MASTER.ACCOUNT_NO='" + (tcClientcode ?? "").Replace("'", "''") + "' AND ROWNUM=1";
                ldtbl = oConn.Ld_Datatable(lcConnType);
                if (ldtbl.Rows.Count > 0)
                {
                  // The type is joined to "OK" with no separator, so an AccountType of "S" comes
                  // back as "OKS".
                  lcretMessage = "OK" + Convert.ToString(ldtbl.Rows[0]["AccountType"]);
                }
                else
                {
                    lcretMessage = "NO - No Data Found";
                }

            }
            catch (Exception ex)
            {
                // Unlike the other methods, the exception text is returned but not written to the
                // log.
                lcretMessage = "ER - Error As  " + ex.Message;

            }
            // Only oConn is released, since no CCM connection is created here.
            Kill(oConn);

            return lcretMessage;
        }

    }
}
