/*
 * Runs client account-closure and re-KYC lookups. Each public method opens a database connection,
 * hands the query or update to an Ekyc.EkycData object, and folds the outcome into one string. Two
 * connections are in play: a per-call clientlevel.Cliole built from the ConSvr, ConDB and Conuid
 * config entries, and the class-level oConn, which Initconnection or OptionHistory prepares.
 * Results are judged by whether their first two characters are "OK". Success replies start with
 * "ok#success#" or "ekyc#success=>" and carry '#'-separated JSON or fields. Failures come back as
 * readable text and are written to the message log.
 */
using System;
using System.Data;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region PENDING AVAIL BAL  CHECKFOR Stand or incomplete request for closure by client code

        /// <summary>
        /// Records a daily hit, opens the Cliole connection and returns the text from
        /// objekyc.getPendingrequests. If the connection's gcErrormessage does not start with "OK"
        /// after the call, that message is returned instead, because the data layer reports
        /// failures through the connection rather than through its return value.
        /// </summary>
        public string getPendingrequests(string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcLdfirmnumber)
        {
            string lReturn = "";
            string lcErrormessageXML = string.Empty;
            DataTable loDataTable = new DataTable();
            Ekyc.EkycData objekyc = new Ekyc.EkycData();
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();

            // getWebConfigColl fills loDataTable as an out parameter on each call, which is why
            // the table is replaced with a fresh one before it is used again.
            string ConSvr = getWebConfigColl("ConSvr", true, out loDataTable, "", "");
            string ConDB = getWebConfigColl("ConDB", true, out loDataTable, "", "");
            string Conuid = getWebConfigColl("Conuid", true, out loDataTable, "", "");

            loDataTable = new DataTable();
            string loEnttId = tcLdfirmnumber;
            // Picks the first non-blank identifier, in the order client code, CDSL BO id, NSDL BO
            // id. For example, a blank client code with a CDSL BO id of "X" gives "X".
            string loActivityid = !string.IsNullOrWhiteSpace(tcLDClientcode) ? tcLDClientcode : (!string.IsNullOrWhiteSpace(tcCDSLClientboid) ? tcCDSLClientboid : tcNSDLBoid);
            // The hit result is overwritten by the connection reply on the next step, so a failed
            // hit does not change what the caller gets.
            lReturn = updateLddailyhit(loEnttId, loActivityid, "getpendingrequest", "LdMobile");

            lReturn =oConn1.CCMInitconnection(ConSvr, ConDB, Conuid);
            // The check expects the reply to be at least two characters long. It runs outside the
            // try block, so an exception here is not converted into an error string.
            if (lReturn.Substring(0, 2) != "OK")
            {
                lReturn = "Could not create database connection. You may try later." + System.Environment.NewLine + "Details: " + oConn.gcErrormessage
                      + System.Environment.NewLine + "Error occured on: " + System.DateTime.Now.ToString();
                WriteMessageLog(lReturn);
            }
            else
            {
                try
                {
                    lReturn = objekyc.getPendingrequests(oConn1, tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcLdfirmnumber);
                    // This checks the connection's message after the data call, not the returned
                    // string, so a non-OK message replaces whatever text came back.
                    if (oConn1.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        lReturn = oConn1.gcErrormessage;
                    }
                }
                catch (Exception ex)
                {
                    lReturn = "Error while processing. Details: " + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString());
                }
            }
            objekyc = null;
            Kill(oConn1);
            return lReturn;
        }
        #endregion
        #region GETCLIENTDETAILSFORCLOSURE
        /// <summary>
        /// Returns client closure details through the out table, while the string result stays ""
        /// on success and holds an error text otherwise. The three identifiers are trimmed and
        /// passed through Decodethestring before use; the firm number is passed as given. A null
        /// identifier throws at Trim before any try block.
        /// </summary>
        public string getClientdetforclosure(string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcLdfirmnumber, out DataTable loDataTable)
        {
            string lReturn = "";
            string lcErrormessageXML = string.Empty;
            loDataTable = new DataTable();
            Ekyc.EkycData objekyc = new Ekyc.EkycData();
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();
            tcCDSLClientboid = Decodethestring(tcCDSLClientboid.Trim(), true);
            tcNSDLBoid = Decodethestring(tcNSDLBoid.Trim(), true);
            tcLDClientcode = Decodethestring(tcLDClientcode.Trim(), true);
            string ConSvr = getWebConfigColl("ConSvr", true, out loDataTable, "", "");
            string ConDB = getWebConfigColl("ConDB", true, out loDataTable, "", "");
            string Conuid = getWebConfigColl("Conuid", true, out loDataTable, "", "");
            loDataTable = new DataTable();
            lReturn = oConn1.CCMInitconnection(ConSvr, ConDB, Conuid);
            if (lReturn.Substring(0, 2) != "OK")
            {
                lReturn = "Could not create database connection. You may try later." + System.Environment.NewLine + "Details: " + oConn.gcErrormessage
                      + System.Environment.NewLine + "Error occured on: " + System.DateTime.Now.ToString();
                WriteMessageLog(lReturn);
            }
            else
            {
                try
                {
                    // On success lReturn is left as the empty string, so callers must read
                    // loDataTable for the data.
                    loDataTable = objekyc.getclientdetailsforClosure(oConn1, tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcLdfirmnumber);
                    if (oConn1.gcErrormessage.Substring(0, 2) != "OK")
                    { lReturn = oConn1.gcErrormessage; }
                }
                catch (Exception ex)
                { lReturn = "Error while processing. Details: " + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString()); }

            }
            objekyc = null;
            Kill(oConn1);
            return lReturn;
        }
        #endregion

        #region AFTER PENDING Exit request, We need to call method for closure request for esign via vb  product.

        /// <summary>
        /// Records the closure hit, then prefers the firm connection from Initconnection and falls
        /// back to the Cliole connection only if that fails. Next it requires a DP transfer form
        /// when holdings exist and reads the VBL upload flag. It then calls UpdateClosestatus with
        /// both connections and returns the ekyc reference through tnEkycRefno.
        /// </summary>
        public string updatecloseaccount(int tnAngleselection, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcCDSLClientboid, string tcNSDLBoid, string tcLDClientcode, string tcCDSLHoldingexists, string tcNSDLholdingstatus, string tcDpholdingtrfform, string tcDeviceinfo, string tcUserid, out string tnEkycRefno, string tcEsignmethod, string tcEsignPdffilename, string tcIdentifier, string tcClientname, string tcEsigncoordinator)
        {
            string lReturn = string.Empty;
            string lcErrormessageXML = string.Empty;
            string lcZipFullpath = string.Empty;
            DataTable loDataTable = new DataTable();
            string ConSvr = getWebConfigColl("ConSvr", true, out loDataTable, "", "");
            string ConDB = getWebConfigColl("ConDB", true, out loDataTable, "", "");
            string Conuid = getWebConfigColl("Conuid", true, out loDataTable, "", "");
            loDataTable = new DataTable();
            // Folder under the application base directory, passed to UpdateClosestatus as the
            // working location for closure PDFs.
            string lcClosurepdftemp = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "closurepdftemp");
            tnEkycRefno = "";
            Ekyc.EkycData objekyc = new Ekyc.EkycData();
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();
            try
            {
                string loEnttId = lcFirmNumber;
                string loActivityid = !string.IsNullOrWhiteSpace(tcLDClientcode) ? tcLDClientcode : (!string.IsNullOrWhiteSpace(tcCDSLClientboid) ? tcCDSLClientboid : tcNSDLBoid);
                // Same hit logging as getPendingrequests but with its own source label; the result
                // is overwritten by Initconnection right after.
                lReturn = updateLddailyhit(loEnttId, loActivityid, "getpendingrequest", "Postclosureupd");

                lReturn = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                // The fallback Cliole connection is opened only when the firm connection reply
                // does not start with "OK". If both fail, the method kills oConn1 and returns the
                // error text at once.
                if (lReturn.Substring(0, 2) != "OK")
                {
                    lReturn = oConn1.CCMInitconnection(ConSvr, ConDB, Conuid);
                    if (lReturn.Substring(0, 2) != "OK")
                    {
                        lReturn = "Could not create database connection. You may try later." + System.Environment.NewLine + "Details: " + oConn.gcErrormessage
                                            + System.Environment.NewLine + "Error occured on: " + System.DateTime.Now.ToString();
                        WriteMessageLog(lReturn);
                        Kill(oConn1);
                        return lReturn;
                    }
                }
                // A CDSL holding flag of "Y" or an NSDL status of "F" makes the transfer form
                // mandatory. A form made only of '#' characters counts as missing: "##" becomes ""
                // and is rejected.
                if (tcCDSLHoldingexists == "Y" || tcNSDLholdingstatus == "F")
                {
                    if (string.IsNullOrWhiteSpace(tcDpholdingtrfform.Replace("#", ""))) { lReturn = "DP transfer not found for client"; return lReturn; }
                }
                bool lbUploadforvbl = false;
                try
                {
                    DataTable lodata = new DataTable();
                    // Only the exact text "true" enables the upload; "True" or a missing value
                    // gives false. A failure while reading the setting is logged and also treated
                    // as false, so the closure still proceeds.
                    lbUploadforvbl = getWebConfigColl("UploadforVBLClosureSuccess", true, out lodata, "", "") == "true" ? true : false;
                }
                catch (Exception ex)
                {
                    WriteMessageLog("Error at UploadforVBLClosureSuccess" + ex.Message + ex.InnerException);
                    lbUploadforvbl = false;
                }
                // Initconnection is called again immediately before the update, and its reply is
                // overwritten by the UpdateClosestatus result.
                lReturn = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                // UpdateClosestatus receives both oConn and oConn1. It fills lcZipFullpath through
                // the ref argument, which is later appended to a success reply.
                lReturn = objekyc.UpdateClosestatus(oConn, oConn1, tnAngleselection, tcCDSLClientboid, tcNSDLBoid, tcLDClientcode, tcCDSLHoldingexists, tcNSDLholdingstatus, lcClosurepdftemp, tcDpholdingtrfform, tcDeviceinfo, tcUserid, false, lcFirmNumber, tcEsignmethod, tcEsignPdffilename, tcIdentifier, tcClientname, ref lcZipFullpath, lbUploadforvbl, tcEsigncoordinator);
                // An empty result means the connection message itself is returned. Only a result
                // with the success prefix is treated as carrying the ekyc reference; any other
                // text is returned as it is.
                if (string.IsNullOrEmpty(lReturn) && oConn.gcErrormessage.Substring(0, 2) == "OK")
                {
                    WriteMessageLog(oConn.gcErrormessage);
                    lReturn = oConn.gcErrormessage;
                }
                else if (string.IsNullOrEmpty(lReturn))
                {
                    lReturn = oConn.gcErrormessage;
                    WriteMessageLog(lReturn);
                }
                else if (lReturn.StartsWith("ekyc#success=>"))
                {
                    // For a result of "ekyc#success=>R1", tnEkycRefno becomes "R1". The reply is
                    // rebuilt as "ekyc#success=>R1#" followed by the zip path, '#', and the
                    // file-name part of tcEsignPdffilename.
                    tnEkycRefno = lReturn.Replace("ekyc#success=>", "");
                    lReturn = "ekyc#success=>" + tnEkycRefno + "#" + lcZipFullpath + "#" + System.IO.Path.GetFileName(tcEsignPdffilename);
                }
            }
            catch (Exception ex)
            {
                lReturn = "Error while processing. Details: " + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString());
            }
            Kill(oConn1);
            return lReturn;
        }
        #endregion

        #region chkCDSl HOLDING OR NSDL Holding

        /// <summary>
        /// Checks CDSL and NSDL holdings for the given BO ids and returns one line of the form
        /// "result=&gt;CDSLholdingrequest=&gt;Y~~NSDLholdingrequest=&gt;N", where each flag is "Y"
        /// or "N". Any exception returns text starting with "Err#su#sss#" that carries the message,
        /// stack trace and inner exception.
        /// </summary>
        public string CheckDPholdingforclosure(string tcCDSLFinyear, string tnCDSLFirmnumber, string tcCDSLDPID, string tcCDSLBoid, string tcCDSLHoldingdate, string tnNSDLfirmnumber, string tcNSDLDPID, string tcNSdlBOId, string lcNsdlHoldingdate, string lcNSDLClosingdate, string tcNSDLFinyear, string lcCDSLClosingDate)
        {
            string lReturn = string.Empty;
            string lCDSLres = "N", lNsdllres = "N";
            string lcResponseReason = string.Empty;
            DataSet loResultSet = new DataSet(); DataTable tcsclholdstmt = new DataTable();
            string errorString = ""; string lcuniqueid = ""; DataTable loDataTable = new DataTable();
            // Uses the CLd-prefixed config keys. These differ from the ConSvr, ConDB and Conuid
            // entries used by the other methods.
            string ConSvr = getWebConfigColl("CLdConSvr", true, out loDataTable, "", "");
            string ConDB = getWebConfigColl("CLdConDB", true, out loDataTable, "", "");
            string Conuid = getWebConfigColl("CLdConDB_USR", true, out loDataTable, "", "");
            string gcNSDLHeaderxsdxmlversion = getWebConfigColl("NSDLxsdmainhederversion", true, out loDataTable, "", "");
            string gcNSDLxsdxmlversion = getWebConfigColl("NSDLChkHoldingxsdversion", true, out loDataTable, "", "");
            loDataTable = new DataTable();
            WriteMessageLog("closure Holdingdates for cdsl:" + tcCDSLHoldingdate + " and Closuredate:" + lcCDSLClosingDate);
            try
            {

                // The CDSL step runs only for a non-blank CDSL BO id. Convert.ToInt32 throws on a
                // non-numeric firm number, and the catch below turns that into the Err reply.
                if (!string.IsNullOrWhiteSpace(tcCDSLBoid))
                {
                    //Cdsl Boid
                    lReturn = GetCDSLClientHoldingReport(ConSvr, ConDB, Convert.ToInt32(tnCDSLFirmnumber), tcCDSLHoldingdate, false, tcCDSLBoid, tcCDSLFinyear, lcCDSLClosingDate, ref loResultSet, ref tcsclholdstmt, ref lcResponseReason, ref lcuniqueid, ref errorString, true);
                    if (lReturn.Substring(0, 2) == "OK")
                    {
                        if (loResultSet != null && loResultSet.Tables.Count > 0)
                        {
                            // The CDSL flag becomes "Y" only when the call succeeds and its result
                            // set has a table named HOLDING with at least one row.
                            if (loResultSet.Tables["HOLDING"] != null && loResultSet.Tables["HOLDING"].Rows.Count > 0)
                            {
                                lCDSLres = "Y";
                            }
                        }
                    }
                }
                // lReturn is cleared so the CDSL reply cannot carry into the NSDL step or the
                // final message.
                lReturn = "";
                if (!string.IsNullOrWhiteSpace(tcNSdlBOId))
                {
                    //Nsdl Boid
                    lReturn = NSDLClientWiseHolding(gcNSDLHeaderxsdxmlversion, gcNSDLxsdxmlversion, Conuid, lcNsdlHoldingdate, lcNSDLClosingdate, true, false, "", "", "", "", "", "", "", tcNSdlBOId, tcNSdlBOId, Convert.ToInt32(tnNSDLfirmnumber), 0, tcNSDLFinyear, "", false, true, "closure", true);
                    // For a non-blank NSDL BO id, the NSDL flag becomes "Y" when the holding call
                    // returns null or text that does not begin with "OK". The same id is passed as
                    // both the from and to BO id.
                    if (lReturn != null)
                    {
                        if (lReturn.Substring(0, 2) == "OK")
                        {
                            if (lReturn == "NoRecordFound") { lNsdllres = "Y"; }
                        }
                        else
                        {
                            lNsdllres = "Y";
                        }
                    }
                    else { lNsdllres = "Y"; }
                }//NsdlboId
                // Both flags start as "N", so a depository whose BO id is blank is reported as
                // "N".
                lReturn = "result=>CDSLholdingrequest=>" + lCDSLres + "~~NSDLholdingrequest=>" + lNsdllres;
            }
            catch (Exception sqlex)
            { lReturn = "Err#su#sss#" + "Error while processing. Details: " + sqlex.Message + "#" + sqlex.StackTrace + "#" + sqlex.InnerException; WriteMessageLog(lReturn); return lReturn; }
            return lReturn;
        }
        #endregion

        #region rekyc status after have closure  
        /// <summary>
        /// Logs the call through OptionHistory, opens the Cliole connection, then reads re-KYC
        /// status. With tnAngleselection 1 it reads through the class-level oConn; any other value
        /// uses oConn1. The error check reads the same connection the query used. On success the
        /// reply is "ok#success#" followed by the table as JSON.
        /// </summary>
        public string getRekycstatus(int tnAngleselection, string tcClientcode, string tcDepository, string tcDPboid, string tcFirmNumber, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            string lReturn = "Ok"; string lcErrormessageXML = string.Empty;
            DataTable loDataTable = new DataTable();
            Ekyc.EkycData objekyc = new Ekyc.EkycData();
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();
            tcClientcode = Decodethestring(tcClientcode.Trim(), true);
            string ConSvr = getWebConfigColl("ConSvr", true, out loDataTable, "", "");
            string ConDB = getWebConfigColl("ConDB", true, out loDataTable, "", "");
            string Conuid = getWebConfigColl("Conuid", true, out loDataTable, "", "");
            loDataTable = new DataTable();
            // Only the logging side effect matters here, because the next line overwrites this
            // result.
            lReturn = OptionHistory(tcFirmNumber, tcClientcode, "getRekycstatus", "KYCHIST", "Y", "2020-02-24", "", lcDataString, lcFinancialYear, lcBranchId);
            lReturn = oConn1.CCMInitconnection(ConSvr, ConDB, Conuid);
            if (lReturn.Substring(0, 2) != "OK")
            {
                lReturn = "Could not create database connection. You may try later." + System.Environment.NewLine + "Details: " + oConn.gcErrormessage
                      + System.Environment.NewLine + "Error occured on: " + System.DateTime.Now.ToString();
                WriteMessageLog(lReturn);
            }
            else
            {
                try
                {
                    loDataTable = objekyc.getRekycstatus(tnAngleselection == 1 ? oConn : oConn1, tnAngleselection, tcClientcode, tcDepository, tcDPboid, tcFirmNumber);
                    if (tnAngleselection == 1)
                    {
                        if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                        { lReturn = oConn.gcErrormessage; }
                    }
                    else
                    {
                        if (oConn1.gcErrormessage.Substring(0, 2) != "OK")
                        { lReturn = oConn1.gcErrormessage; }
                    }
                    // At this point lReturn still holds the CCMInitconnection reply, which starts
                    // with "OK", unless an error message replaced it. The JSON is therefore added
                    // only when neither check failed.
                    if (lReturn.Substring(0, 2) == "OK")
                    {
                        lReturn = "ok#success#" + DataTableToJSONWithJSONNet(loDataTable);
                    }
                }
                catch (Exception ex)
                { lReturn = "Error while processing. Details: " + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString()); }
            }
            objekyc = null;
            Kill(oConn);
            Kill(oConn1);
            return lReturn;
        }
        #endregion
        #region  lookup for branch and segmentmapping gettin for list

        /// <summary>
        /// Uses the OptionHistory reply as its connection check and then queries through oConn. The
        /// reply combines the first two tables of the segment lookup with the broker scheme master.
        /// </summary>
        public string getSegmentlookup(string tcClientcode, string tcFirmnumber, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            string lReturn = "Ok"; string lcErrormessageXML = string.Empty;
            DataTable loDataTable = new DataTable();
            DataSet loDSTable = new DataSet();
            Ekyc.EkycData objekyc = new Ekyc.EkycData();
            NewEkyc.EkycData newObjekyc = new NewEkyc.EkycData();
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();
            tcClientcode = Decodethestring(tcClientcode, true);
            lReturn = OptionHistory(tcFirmnumber, tcClientcode, "getlookup", "KYCHIST", "Y", "2020-02-24", "", lcDataString, lcFinancialYear, lcBranchId);
            if (lReturn.Substring(0, 2) != "OK")
            {
                lReturn = "Could not create database connection. You may try later." + System.Environment.NewLine + "Details: " + oConn.gcErrormessage
                      + System.Environment.NewLine + "Error occured on: " + System.DateTime.Now.ToString();
                WriteMessageLog(lReturn);
            }
            else
            {
                try
                {
                    loDSTable = objekyc.getSegmentlookup(oConn, tcClientcode, tcFirmnumber);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                        { lReturn = oConn.gcErrormessage; }
                    }
                    else
                    {
                        lReturn = getBrokSchemeMaster(tcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

                        // Three parts are joined with '#': JSON for table 0, JSON for table 1,
                        // then the getBrokSchemeMaster reply with its "ok#success#" prefix
                        // removed. A dataset with fewer than two tables throws, and the catch
                        // turns that into the error text.
                        lReturn = "ok#success#" + DataTableToJSONWithJSONNet(loDSTable.Tables[0]) + "#" + DataTableToJSONWithJSONNet(loDSTable.Tables[1]) + "#" + lReturn.Replace("ok#success#", "");
                    }
                }
                catch (Exception ex)
                { lReturn = "Error while processing. Details: " + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString()); }
            }
            objekyc = null;
            Kill(oConn);
            return lReturn;
        }
        #endregion
        /// <summary>
        /// Opens the firm connection with Initconnection and queries commodity item details through
        /// oConn. On success it returns "ok#success#" followed by JSON for tables 0 and 1, joined
        /// with '#'.
        /// </summary>
        public string getCommodityitemdet(string lcFirmnumber, string lcDataString, string lcFinancialYear, string lcBranchId, string tcEntitycode, string tcSubcategory, string tcExchange)
        {
            string lReturn = "Ok";
            string lcErrormessageXML = string.Empty;
            DataTable loDataTable = new DataTable();
            DataSet loDSTable = new DataSet();
            Ekyc.EkycData objekyc = new Ekyc.EkycData();
            clientlevel.Cliole oConn1 = new clientlevel.Cliole();

            lReturn = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lReturn.Substring(0, 2) != "OK")
            {
                lReturn = "Could not create database connection. You may try later." + System.Environment.NewLine + "Details: " + oConn.gcErrormessage
                      + System.Environment.NewLine + "Error occured on: " + System.DateTime.Now.ToString();
                WriteMessageLog(lReturn);
            }
            else
            {
                try
                {
                    loDSTable = objekyc.getCommodityitemdet(oConn, lcFirmnumber, tcEntitycode, tcSubcategory, tcExchange);
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    { lReturn = oConn.gcErrormessage; }
                    else
                    {

                        // lReturn still holds the Initconnection reply here, so the third '#' part
                        // is that text after any "ok#success#" substring is removed.
                        lReturn = "ok#success#" + DataTableToJSONWithJSONNet(loDSTable.Tables[0]) + "#" + DataTableToJSONWithJSONNet(loDSTable.Tables[1]) + "#" + lReturn.Replace("ok#success#", "");
                    }
                }
                catch (Exception ex)
                { lReturn = "Error while processing. Details: " + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString()); }
            }
            objekyc = null;
            // Releases the class-level oConn used for the query.
            Kill(oConn);
            return lReturn;
        }


    }
}
