/*
 * Runs a margin pledge confirmation for one client and then, unless the confirmation returns an
 * empty reply with an error message carrying one particular prefix, builds a depository pledge
 * request string for the pledgee. The client is checked through OptionHistory, the raw
 * tcMarginreqfile text is turned into a detail string plus a DataTable by ConvertstringtoXml, and
 * the details go to Clientlogin.UpdatePoatoMarginPledge over the shared oConn connection. A
 * pledgee DP id starting with "IN" with the MarginPledge setting at 1 places an order through
 * MRPAPI_orders; any other DP id with the second setting at 1 builds MPApiSC rows for
 * getAPIMarginDetails.getApiString. Results and errors both come back as one string, with fixed
 * error texts in an "Ex~number~message" form, and oConn is passed to Kill before each return
 * statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using App.Models;

using NSDLMarginPledgeAPI;

using clsMPApi;

using clsMPApi.Model;

namespace TelteZa
{

    public partial class TelteZaClass
    {
		/// <summary>
		/// Used to update pledge request and generating NSDL POA API string
		/// </summary>
		/// <param name="lcFirmNumber">Broker Firm Code</param>
		/// <param name="lcFinancialYear">Financial Year Selected at Login</param>
		/// <param name="lcBranchId">Branch Id of Party</param>
		/// <param name="lcDataString">Encrpyted String for Ld Connection</param>
		/// <param name="tcPledgeeDpcode">DP Code of Pledgee</param>
		/// <param name="tcPledgeeDpid">DP Id of Pledgee</param>
		/// <param name="tcMarginreqfile">Margin File String</param>
		/// <param name="tcMachineIP">Machine IP</param>
		/// <param name="tcEntryDoneAt">Kept for future usage</param>
		public string updatepoatomarginpledge(string lcFirmNumber, string lcFinancialYear, string lcBranchId,
                                                        string lcDataString, string tcPledgeeDpcode, string tcPledgeeDpid, string tcMarginreqfile,
                                                        string tcMachineIP, string tcEntryDoneAt, string tcClientcode)
        {
            // Created before validation so that every exit path can drop it; it is only used for
            // the confirmation call further down.
            clientlevel.Thinclientlevel.Clientlogin oclass = new clientlevel.Thinclientlevel.Clientlogin();

            // The decoded client code is what OptionHistory checks, and in the "IN" branch it also
            // becomes the pledgor UCC in the pledge details.
            tcClientcode = Decodethestring(tcClientcode, true);

            // lcValiFy holds the current result throughout the method: validation output, then the
            // confirmation reply, configuration return values and finally the API string. Whatever
            // it holds at a return statement is what the caller receives.
            var lcValiFy = "";
            string lsFinalStr = "";
            string lsSql = string.Empty;

            int lnPoaMarginPledge = 0;
            int lnMarginPlede = 0;
            int lnLogging = 0;
            DataTable lodtsecuritypledge = new DataTable();
            // OptionHistory gets the client code plus fixed control names. A reply beginning with
            // "Ex" aborts the whole request and is handed straight back to the caller.
            lcValiFy = OptionHistory(lcFirmNumber, tcClientcode, "txt_clientcode", "txt_remark", "txt_plant_ddl", "ddl_ftplant", "ddl_mpplant", lcDataString, lcFinancialYear, lcBranchId);
            // This check sits outside the try block and reads the first two characters. The
            // validation reply must therefore be at least two characters long, or the Substring
            // exception reaches the caller directly instead of becoming an "Ex~794" string.
            if (lcValiFy.Substring(0, 2) == "Ex")
            {
                // This early exit tears down the same objects as the normal exit at the end of the
                // method, so the connection is not left open when validation fails.
                oclass = null;
                oConnDisconnnect();
                Kill(oConn);
                return lcValiFy;
            }
            try
            {
                // The setup table must have at least one row. If it has none, Rows[0] throws, and
                // the outer catch turns that into "Ex~794~" plus the exception message.
                lsSql = "select * from Pledgesetup_sl";
                DataTable pledgesetupsl = oConn.Ld_Datatable(lsSql);
                // The caller's tcMachineIP is replaced here by the plsl_mpplnt value of the first
                // setup row. Only this stored value reaches UpdatePoatoMarginPledge.
                tcMachineIP = Convert.ToString(pledgesetupsl.Rows[0]["plsl_mpplnt"]);

                var lcConnmsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString); //connection establish & branchid fetch from server

                // ConvertstringtoXml returns the detail string used for confirmation and fills
                // lodtsecuritypledge. Both depository branches read document numbers, client ids
                // and ISIN rows from that table.
                string lcMarginPledgeDetails = ConvertstringtoXml(tcMarginreqfile, out lodtsecuritypledge);
                // Initconnection runs a second time after the parse and immediately before oConn
                // is handed to UpdatePoatoMarginPledge.
                lcConnmsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString); //connection establish & branchid fetch from server

                // An empty or whitespace detail string skips confirmation and all request
                // building, and the method returns the fixed "Ex~3306" text.
                if (!string.IsNullOrWhiteSpace(lcMarginPledgeDetails))
                {
                    lcValiFy = oclass.UpdatePoatoMarginPledge(oConn, tcPledgeeDpcode, tcPledgeeDpid, lcMarginPledgeDetails, tcMachineIP, tcEntryDoneAt, false);
                    // Only an empty reply whose error message begins with the resource-keyed
                    // prefix counts as the direct-outcome case; any other reply falls through to
                    // request building. The error message needs at least two characters here, or
                    // Substring throws into the outer catch.
                    if (string.IsNullOrEmpty(lcValiFy) && (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325)))
                    {
                        WriteMessageLog(oConn.gcErrormessage, true);
                        // A "Pledge Already Confirmed" message is turned into "Success", so
                        // repeating the same request is not reported as an error. Any other
                        // message with the matching prefix is returned as it stands.
                        if (oConn.gcErrormessage.Contains("Pledge Already Confirmed"))
                        {
                            lcValiFy = "Success";
                        }
                        else
                        {
                            lcValiFy = oConn.gcErrormessage;
                        }
                    }
                    else
                    {
                        // This default stays as the result when neither depository branch below
                        // runs. Example: a DP id starting with "IN" while the MarginPledge setting
                        // is 0 leaves exactly this string.
                        lcValiFy = "Ex~94~Error in Confirmation, Try again after some time.";
                        #region NSDL POA JSON Creation

                        // Get Web Config Logic.
                        try
                        {
                            DataTable lcconfigValues = new DataTable();
                            // Each flag is a configuration value converted to Int16. If any read
                            // or conversion throws, the catch below sets all three flags to 0,
                            // which disables both branches and debug logging.
                            lnMarginPlede = Convert.ToInt16(getWebConfigColl("MarginPledge", true, out lcconfigValues, "POA1", ""));
                            lnPoaMarginPledge = Convert.ToInt16(getWebConfigColl(StringResources.ReadString(8008), true, out lcconfigValues, "POA1", ""));
                            lnLogging = Convert.ToInt16(getWebConfigColl("DEBUG_LOGGING", true, out lcconfigValues, "", ""));

                        }
                        catch (Exception)
                        {
                            WriteMessageLog("Error in getting WebConfig value. Using AppConfig Default values.", false);

                            lnMarginPlede = 0;
                            lnPoaMarginPledge = 0;
                            lnLogging = 0;
                        }

                        #region Start - Variable Declaration
                        string session_id = string.Empty;
                        string client_id = string.Empty;
                        string party_code = string.Empty;
                        string login_id = string.Empty;
                        string lcReqURL = string.Empty;
                        string lcProcessURL = string.Empty;
                        string lcBrokerOrderNo = string.Empty;
                        string lcExchangeCD = string.Empty;
                        string lcSegment = string.Empty;
                        string lcSegmentCode = string.Empty;
                        string lcCMID = string.Empty;
                        string lcTradingMemberID = string.Empty;
                        string lcPledgeeClientID = string.Empty;
                        string lcPledgeedpID = string.Empty;
                        string lcPledgorClientID = string.Empty;
                        string lcPledgordpID = string.Empty;
                        string lcPledgorUCC = string.Empty;
                        string lcPledgorCPCode = string.Empty;
                        string lcserviceParam = string.Empty;
                        #endregion

                        // The "IN" prefix test is also negated on the second branch, so at most
                        // one branch runs for a given pledgee DP id.
                        if (tcPledgeeDpid.StartsWith("IN") && lnMarginPlede == 1) // NSDL Margin Pledge
                        {
                            #region Start - Margin Pledge
                            if (lnLogging == 1)
                            {
                                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(140276), false);
                            }

                            #region Start - Assigning data to POA variable
                            try
                            {
                                lcserviceParam = StringResources.ReadString(140299);
                                // The return value of this configuration read replaces lcValiFy,
                                // and the out parameter reuses the pledgesetupsl variable for the
                                // Param/Value rows. The early returns below hand back that return
                                // value, or the "Ex~94" default if the call itself threw.
                                lcValiFy = getWebConfigColl(lcserviceParam, false, out pledgesetupsl, "POA1", "");
                                pledgesetupsl.TableName = StringResources.ReadString(115920);
                                if (pledgesetupsl.Rows.Count > 0)
                                {
                                    // Each row is matched against one known Param name and its
                                    // Value is copied into the matching local. If the same Param
                                    // appears twice, the later row wins, and unknown Param names
                                    // are ignored.
                                    for (int i = 0; i <= pledgesetupsl.Rows.Count - 1; i++)
                                    {
                                        if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(140883))
                                        {
                                            lcReqURL = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "party_code")
                                        {
                                            party_code = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "session_id")
                                        {
                                            session_id = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "login_id")
                                        {
                                            login_id = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "c_exchange_cd")
                                        {
                                            lcExchangeCD = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "cml_cmid")
                                        {
                                            lcCMID = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "ccml_cmid")
                                        {
                                            lcTradingMemberID = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "c_segment")
                                        {
                                            lcSegment = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                        else if (pledgesetupsl.Rows[i]["Param"].ToString() == "c_segment_cd")
                                        {
                                            lcSegmentCode = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                        }
                                    }
                                }
                                else
                                {
                                    // With no configuration rows the order cannot be built, so the
                                    // method logs and returns at once with lcValiFy as set by the
                                    // read above.
                                    WriteMessageLog("Error in Getting POA Common Details!", false);
                                    Kill(oConn); return lcValiFy;
                                }
                            }
                            catch (Exception ex)
                            {
                                WriteMessageLog("Error in getting POA Common Details: " + ex.Message, false);
                                Kill(oConn); return lcValiFy;
                            }
                            #endregion

                            if (lnLogging == 1)
                            {
                                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": ", false);
                            }

                            // Without a session id this whole block is skipped, and the result
                            // stays whatever the configuration read put into lcValiFy.
                            if (!string.IsNullOrWhiteSpace(session_id))
                            {
                                bool lcValid = true;
                                // Both checks run and only mark failure, so more than one log line
                                // can appear before lcValid stops the order from being placed.
                                if (string.IsNullOrWhiteSpace(lcReqURL))
                                {
                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(141337), false);
                                    }
                                    lcValiFy = "Ex~94~Error in Confirmation, Try again after some time.";
                                    lcValid = false;
                                }
                                if (!(lnMarginPlede > 0))
                                {
                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(141483), false);
                                    }
                                    lcValiFy = "Ex~94~Error in Confirmation, Try again after some time.";
                                    lcValid = false;
                                }

                                if (lcValid)
                                {
                                    #region Start - Body data
                                    client_id = StringResources.ReadString(141608);
                                    // The broker order number, pledgor client id and pledgor DP id
                                    // all come from the first parsed row. An empty table makes
                                    // Rows[0] throw, which ends in the outer catch.
                                    lcBrokerOrderNo = (Convert.ToString(lodtsecuritypledge.Rows[0]["DOCUMENT_NO"])).Trim();
                                    lcProcessURL = StringResources.ReadString(141615);
                                    lcPledgeeClientID = tcPledgeeDpcode.Trim();
                                    lcPledgeedpID = tcPledgeeDpid.Trim();
                                    lcPledgorClientID = Convert.ToString(lodtsecuritypledge.Rows[0]["DPCLIENT"]).Trim();
                                    lcPledgordpID = Convert.ToString(lodtsecuritypledge.Rows[0]["DEPOSITORY_ID"]).Trim();
                                    lcPledgorUCC = tcClientcode;
                                    lcPledgorCPCode = string.Empty;

                                    // Security Dtls.
                                    MRPAPI_secDtls lcsecurityDetails;
                                    List<MRPAPI_secDtls> lcsecurityDetailsList = new List<MRPAPI_secDtls>();

                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(141622), false);
                                    }

                                    // The configured exchange code is mapped to the code the order
                                    // API expects. An empty value throws, and a value that matches
                                    // none of the listed codes falls back to "CM".
                                    if (string.IsNullOrWhiteSpace(lcExchangeCD))
                                    {
                                        throw new Exception(StringResources.ReadString(141699));
                                    }
                                    else if (lcExchangeCD == StringResources.ReadString(92260))
                                    {
                                        lcExchangeCD = StringResources.ReadString(8325);
                                    }
                                    else if (lcExchangeCD == StringResources.ReadString(141645))
                                    {
                                        lcExchangeCD = StringResources.ReadString(27787);
                                    }
                                    else if (lcExchangeCD == StringResources.ReadString(141652))
                                    {
                                        lcExchangeCD = StringResources.ReadString(141659);
                                    }
                                    else if (lcExchangeCD == StringResources.ReadString(141664))
                                    {
                                        lcExchangeCD = StringResources.ReadString(141675);
                                    }
                                    else if (lcExchangeCD == StringResources.ReadString(92253))
                                    {
                                        lcExchangeCD = StringResources.ReadString(141680);
                                    }
                                    else if (lcExchangeCD == StringResources.ReadString(141685))
                                    {
                                        lcExchangeCD = StringResources.ReadString(141694);
                                    }
                                    else
                                    {
                                        lcExchangeCD = "CM";
                                    }

                                    // Only one of the clearing member id and the trading member id
                                    // has to be configured; the exception is raised only when both
                                    // are empty.
                                    if (string.IsNullOrWhiteSpace(lcCMID) && string.IsNullOrWhiteSpace(lcTradingMemberID))
                                    {
                                        throw new Exception(StringResources.ReadString(141796));
                                    }

                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(141893), false);
                                    }

                                    // The raw request text is reparsed here rather than read from
                                    // lodtsecuritypledge: records are separated by "|@" and fields
                                    // by "|". Field 1 is the security name, field 2 the ISIN and
                                    // field 6 the quantity.
                                    var strSecID = tcMarginreqfile.Split(new string[] { "|@" }, StringSplitOptions.None);

                                    Int16 new_num = 0;
                                    foreach (var secID in strSecID)
                                    {
                                        var tempString = secID.Split(new string[] { "|" }, StringSplitOptions.None);

                                        if (lnLogging == 1)
                                        {
                                            WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + secID, false);
                                        }

                                        // A record whose first field is empty is skipped without
                                        // using up a sequence number; for example, the empty piece
                                        // after a trailing "|@" is dropped. A kept record with
                                        // fewer than seven fields makes the index throw into the
                                        // outer catch.
                                        if (tempString.Count() > 0 && !string.IsNullOrWhiteSpace(tempString[0]))
                                        {
                                            lcsecurityDetails = new MRPAPI_secDtls();

                                            lcsecurityDetails.isin = tempString[2];
                                            lcsecurityDetails.isinNm = tempString[1];
                                            // Sequence numbers start at 0 and count only the
                                            // records that were kept, so the first security sent
                                            // has seqNo "0".
                                            lcsecurityDetails.seqNo = Convert.ToString(new_num);
                                            // The quantity is parsed as a double and multiplied by
                                            // 1000 before being written back as text. For example,
                                            // "5" becomes "5000" and "2.5" becomes "2500"; a
                                            // non-numeric field throws into the outer catch.
                                            lcsecurityDetails.quantity = Convert.ToString(Convert.ToDouble(tempString[6]) * 1000);
                                            lcsecurityDetails.lockInReasonCode = "";
                                            lcsecurityDetails.lockInReleaseDate = "";

                                            lcsecurityDetailsList.Add(lcsecurityDetails);
                                            new_num++;

                                        }
                                    }

                                    MRPAPI_orderReqDtls lcMRP_orderReqDtls = new MRPAPI_orderReqDtls();
                                    // The security count is taken from the parsed table's row
                                    // count, not from lcsecurityDetailsList, so it reflects the
                                    // ConvertstringtoXml parse of the same input.
                                    lcMRP_orderReqDtls.orderDtls.numOfSecurities = Convert.ToString(lodtsecuritypledge.Rows.Count);
                                    lcMRP_orderReqDtls.orderDtls.brokerOrderNo = lcBrokerOrderNo;
                                    lcMRP_orderReqDtls.orderDtls.exchangeCd = lcExchangeCD;
                                    lcMRP_orderReqDtls.orderDtls.secDtls = lcsecurityDetailsList;
                                    lcMRP_orderReqDtls.orderDtls.segment = lcSegment;

                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": lcsecurityDetailsList Details: Complete.", false);
                                    }

                                    lcMRP_orderReqDtls.pledgeDtls = new MRPAPI_pledgeDtls
                                    {
                                        execDt = DateTime.Now.ToString("dd-MMM-yyyy"),
                                        cmId = lcCMID,
                                        tmId = lcTradingMemberID,
                                        pledgeeClientId = lcPledgeeClientID,
                                        pledgeeDpId = lcPledgeedpID,
                                        pledgorClientId = lcPledgorClientID,
                                        pledgorDpId = lcPledgordpID,
                                        pledgorUCC = lcPledgorUCC,
                                        pledgorCPCode = lcPledgorCPCode
                                    };

                                    bool lcEncrypt = true;

                                    // The segment code is checked only after the request object
                                    // has been filled, but before the API object is created and
                                    // the order is placed.
                                    if (string.IsNullOrWhiteSpace(lcSegmentCode))
                                    {
                                        throw new Exception("Segment code is empty!");
                                    }

                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Ln_Obj_NSDLSoap Starting: ", false);
                                    }

                                    MRPAPI_orders lnMRP_ApiObject = new MRPAPI_orders(lcReqURL);

                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Ln_Obj_NSDLSoap Created: ", false);
                                    }

                                    // The request is sent with encryption turned on and the
                                    // segment code passed separately. The reply string then
                                    // decides the return path below.
                                    lcValiFy = lnMRP_ApiObject.Place_MRP_Order(session_id, client_id, party_code, login_id, lcBrokerOrderNo, lcProcessURL, lcMRP_orderReqDtls, lcEncrypt, lcSegmentCode);
                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(142146) + lcValiFy, false);
                                    }
                                    #endregion

                                    #region Start - Returning string.
                                    // A reply starting with "Ex" is the path that produces a
                                    // result. For example, the reply "Ex~abc" has its first two
                                    // characters removed to give "~abc", which is passed through
                                    // CreateNsdlApi, and the method returns "Ex~" followed by that
                                    // output. Any other reply throws, so the caller gets
                                    // "Ex~794~Returning Empty String! Error: " with the reply
                                    // appended.
                                    if (lcValiFy.StartsWith("Ex"))
                                    {
                                        Int32 lnLen = (lcValiFy).Length;
                                        lsFinalStr = lcValiFy.Substring(2, lnLen - 2);
                                        if (lnLogging == 1)
                                        {
                                            WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Returning String: " + lsFinalStr, false);
                                        }
                                        lsFinalStr = CreateNsdlApi(lsFinalStr);
                                        if (lnLogging == 1)
                                        {
                                            WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Return Call - " + lsFinalStr, false);
                                        }
                                        lcValiFy = "Ex~" + lsFinalStr;
                                    }
                                    else
                                    {
                                        throw new Exception("Returning Empty String! Error: " + lcValiFy);
                                    }
                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + ": End.", false);
                                    }
                                    #endregion
                                }
                            }
                            #endregion // End of IN Pledge
                        }
                        if (!tcPledgeeDpid.StartsWith("IN") && lnPoaMarginPledge == 1)// CDSL Margin Pledge
                        {
                            #region Start - CDSL Margin Pledge
                            #region Start - Assigning data to POA variable
                            // Segment starts as "CM" and keeps that value unless a configuration
                            // row supplies one. The exchange code must come from configuration, or
                            // the mandatory check below reports it.
                            lcExchangeCD = string.Empty;
                            lcSegment = "CM";
                            string lcEntity = string.Empty;
                            string lcTmID = string.Empty;
                            string lcMPGWClientCode = string.Empty;
                            string lcMPGWMemberCode = string.Empty;
                            string lcMPGWUserCode = string.Empty;
                            string lcCHML_CMID = string.Empty;
                            Int32 lcPledgeValue = 0;
                            string lcMaturityDate = string.Empty;
                            #endregion

                            #region Start - Get CDSL Credentials
                            lcserviceParam = "CDSLSFTP";
                            // The return value of this read again replaces lcValiFy and is what
                            // the early return below hands back. This read has no local try block,
                            // so an exception from it ends in the outer catch.
                            lcValiFy = getWebConfigColl(lcserviceParam, false, out pledgesetupsl, "POA1", "");
                            pledgesetupsl.TableName = StringResources.ReadString(115920);

                            if (pledgesetupsl.Rows.Count > 0)
                            {
                                // Unlike the loop in the "IN" branch, every Param test runs for
                                // every row. The effect is the same, with the last matching row
                                // winning for each field.
                                for (int i = 0; i <= pledgesetupsl.Rows.Count - 1; i++)
                                {
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142745))
                                    {
                                        lcEntity = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142780))
                                    {
                                        lcTmID = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142811))
                                    {
                                        lcMPGWClientCode = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142846))
                                    {
                                        lcMPGWMemberCode = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142867))
                                    {
                                        lcMPGWUserCode = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142904))
                                    {
                                        // The pledge value must convert to an Int32. Non-numeric
                                        // text throws into the outer catch, and zero or a negative
                                        // value is reported as missing below.
                                        lcPledgeValue = System.Convert.ToInt32(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142953))
                                    {
                                        lcCHML_CMID = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(142976))
                                    {
                                        lcExchangeCD = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(143007))
                                    {
                                        lcSegment = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                    if (pledgesetupsl.Rows[i]["Param"].ToString() == StringResources.ReadString(143036))
                                    {
                                        lcMaturityDate = System.Convert.ToString(pledgesetupsl.Rows[i]["Value"]);
                                    }
                                }
                            }
                            else
                            {
                                WriteMessageLog("Error getting CDSL Credentials from Webconfig!", false);
                                Kill(oConn); return lcValiFy;
                            }
                            #endregion

                            #region Start - Check POA Fields are proper
                            // Missing-field texts are concatenated in the order checked. Either
                            // the entity or the TM id is enough for the first check. For example,
                            // a missing member code and user code add their two texts one after
                            // the other.
                            String cMandatoryFieldMissing = string.Empty;
                            if (string.IsNullOrWhiteSpace(lcEntity) && string.IsNullOrWhiteSpace(lcTmID))
                                cMandatoryFieldMissing = StringResources.ReadString(143172);
                            if (string.IsNullOrWhiteSpace(lcMPGWClientCode))
                                cMandatoryFieldMissing += StringResources.ReadString(143281);
                            if (string.IsNullOrWhiteSpace(lcMPGWMemberCode))
                                cMandatoryFieldMissing += StringResources.ReadString(143374);
                            if (string.IsNullOrWhiteSpace(lcMPGWUserCode))
                                cMandatoryFieldMissing += StringResources.ReadString(143459);
                            if (lcPledgeValue <= 0)
                                cMandatoryFieldMissing += StringResources.ReadString(143562);
                            if (string.IsNullOrWhiteSpace(lcCHML_CMID))
                                cMandatoryFieldMissing += StringResources.ReadString(143681);
                            if (string.IsNullOrWhiteSpace(lcExchangeCD))
                                cMandatoryFieldMissing += StringResources.ReadString(143770);
                            if (string.IsNullOrWhiteSpace(lcSegment))
                                cMandatoryFieldMissing += StringResources.ReadString(143865);
                            #endregion

                            if (!string.IsNullOrWhiteSpace(cMandatoryFieldMissing))
                            {
                                // The caller receives only this fixed text; the list of missing
                                // fields appears only in the log, and only when debug logging is
                                // on.
                                lcValiFy = "Ex~94~Mandatory field missing for margin pledge POA:";
                                if (lnLogging == 1)
                                {
                                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(140276) + cMandatoryFieldMissing, false);
                                }
                            }
                            else
                            {
                                #region Start - Calling
                                getAPIMarginDetails lcGatewayAPIClass = new getAPIMarginDetails();
                                List<MPApiSC> lcAPIMarginList = new List<MPApiSC>();
                                MPApiSC lcAPIMarginClass = null;

                                Int32 lnSerialNo = 1;

                                // One timestamp is captured so that every row gets the same
                                // execution date and the same base for its expiry date.
                                DateTime lcCDSLTodaysDate = DateTime.Now;

                                if (string.IsNullOrWhiteSpace(lcExchangeCD))
                                {
                                    throw new Exception(StringResources.ReadString(144243));
                                }
                                else if (lcExchangeCD == StringResources.ReadString(141645))
                                {
                                    lcExchangeCD = StringResources.ReadString(125705);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(92260))
                                {
                                    lcExchangeCD = StringResources.ReadString(41087);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144011))
                                {
                                    lcExchangeCD = StringResources.ReadString(41087);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144020))
                                {
                                    lcExchangeCD = StringResources.ReadString(144027);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144032))
                                {
                                    lcExchangeCD = StringResources.ReadString(144027);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144043))
                                {
                                    lcExchangeCD = StringResources.ReadString(144050);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144055))
                                {
                                    lcExchangeCD = StringResources.ReadString(144062);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(141652))
                                {
                                    lcExchangeCD = StringResources.ReadString(144067);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144072))
                                {
                                    lcExchangeCD = StringResources.ReadString(144081);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144086))
                                {
                                    lcExchangeCD = StringResources.ReadString(144093);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144098))
                                {
                                    lcExchangeCD = StringResources.ReadString(144107);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144112))
                                {
                                    lcExchangeCD = StringResources.ReadString(144119);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144124))
                                {
                                    lcExchangeCD = StringResources.ReadString(144133);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(92253))
                                {
                                    lcExchangeCD = StringResources.ReadString(144138);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144143))
                                {
                                    lcExchangeCD = StringResources.ReadString(144152);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144157))
                                {
                                    lcExchangeCD = StringResources.ReadString(144166);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144171))
                                {
                                    lcExchangeCD = StringResources.ReadString(144180);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144185))
                                {
                                    lcExchangeCD = StringResources.ReadString(144194);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144199))
                                {
                                    lcExchangeCD = StringResources.ReadString(144210);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144215))
                                {
                                    lcExchangeCD = StringResources.ReadString(144224);
                                }
                                else if (lcExchangeCD == StringResources.ReadString(144229))
                                {
                                    lcExchangeCD = StringResources.ReadString(144238);
                                }
                                else
                                {
                                    lcExchangeCD = "CM";
                                }

                                // Each parsed table row becomes one MPApiSC entry. The depository
                                // id always comes from the first row, while the client id, UCC,
                                // ISIN, quantity and pledge value come from the current row.
                                foreach (DataRow ldt in lodtsecuritypledge.Rows)
                                {
                                    lcAPIMarginClass = new MPApiSC();
                                    if (ldt != null)
                                    {
                                        // DOCUMENT_NO must convert to an Int32 for each row, or
                                        // the outer catch ends the request.
                                        lcAPIMarginClass.NSERIALNO = Convert.ToInt32(ldt["DOCUMENT_NO"]);
                                        // The BO id is the depository id of the first row followed
                                        // by the client id of this row. The pledgee BO id is the
                                        // pledgee DP id followed by tcPledgeeDpcode.
                                        lcAPIMarginClass.CCLIENTBOID = Convert.ToString(lodtsecuritypledge.Rows[0]["DEPOSITORY_ID"]).Trim() + Convert.ToString(ldt["DPCLIENT"]).Trim();
                                        lcAPIMarginClass.CPLEDGEEBOID = tcPledgeeDpid.Trim() + tcPledgeeDpcode.Trim();
                                        lcAPIMarginClass.DEXECUTIONDATE = lcCDSLTodaysDate;
                                        // The expiry date is computed by ResolveExpiryDate from
                                        // the configured maturity text and the shared timestamp.
                                        lcAPIMarginClass.DEXPIRYDATE = ResolveExpiryDate(lcMaturityDate, lcCDSLTodaysDate);
                                        lcAPIMarginClass.CUCC = Convert.ToString(ldt["PINSTL"]).Trim();
                                        lcAPIMarginClass.NEXCHNGEID = Convert.ToDouble(lcExchangeCD);
                                        lcAPIMarginClass.CENTITY = lcEntity;
                                        lcAPIMarginClass.CTMID = lcTmID;
                                        lcAPIMarginClass.CSTATUSREMARK = StringResources.ReadString(144334);
                                        lcAPIMarginClass.CISINCODE = Convert.ToString(ldt["F_Key_ISIN"]).Trim();
                                        lcAPIMarginClass.NQUANTITY = Convert.ToDouble(ldt["Total_Qnty"]);
                                        // The name of the pledge-value column is itself read from
                                        // the string resources, so that resource must name a
                                        // column that exists in the parsed table.
                                        lcAPIMarginClass.NPLEDGEVALUE = Convert.ToInt32(ldt[StringResources.ReadString(144351)]);
                                        lcAPIMarginClass.CCMID = lcCHML_CMID;
                                        lcAPIMarginClass.CSEGMENTCODE = lcSegment.Trim();

                                        lnSerialNo += 1;
                                        lcAPIMarginList.Add(lcAPIMarginClass);
                                    }
                                }

                                // The API string is built only when at least one row produced an
                                // entry. With an empty table, the result stays as set by the
                                // configuration read above.
                                if (lcAPIMarginList != null && (lcAPIMarginList.Count > 0))
                                {
                                    string lsUrlData = lcGatewayAPIClass.getApiString(tcPledgeeDpid.Trim(), lcMPGWMemberCode, lcAPIMarginList, lcMPGWUserCode, "146", lcMPGWClientCode);

                                    if (lnLogging == 1)
                                    {
                                        WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + StringResources.ReadString(140276) + lsUrlData, false);
                                    }
                                    // The gateway string is returned unchanged, without the "Ex~"
                                    // wrapping used by the "IN" branch.
                                    lcValiFy = lsUrlData;
                                }
                                #endregion End - Calling
                            }
                            #endregion End - CDSL Margin Pledge
                        }
                        #endregion
                    }
                }
                else
                {
                    // Reached only when ConvertstringtoXml produced no detail text; nothing is
                    // sent for confirmation in this case.
                    lcValiFy = "Ex~3306~Error in Confirmation, Try again after some time.";
                    WriteMessageLog(lcValiFy, false);
                }

            }
            catch (Exception ex)
            {
                // Every exception inside the try block, including those thrown on purpose for
                // missing configuration, is reported to the caller as "Ex~794~" followed by the
                // exception message.
                lcValiFy = "Ex~794~" + ex.Message.ToString();
                WriteMessageLog(ex.Message.ToString(), false);
            }
            // Normal completion and every caught exception end here, so the client object is
            // dropped and the connection is disconnected and killed before the result string is
            // returned.
            oclass = null;
            oConnDisconnnect();
            Kill(oConn);

            return lcValiFy;
        }
    }
}
