/*
 * Exposes KYC helper calls for a front end (default values, GST check, state pincodes, DigiLocker
 * request, status, token and response) and returns each result as one string. Each result starts
 * with a two-letter status, "OK" or "NO", and a pipe, followed by JSON, a message or nothing.
 * Every public method opens a connection, delegates to NewEkyc.EkycData, checks the connection's
 * gcErrormessage, and finally passes the connections to Kill. Some methods build a local
 * clientlevel.Cliole from three web.config connection strings. Others call Initconnection, which
 * sets up the class-level oConn. getKYCrequestresponse also runs ParseKycAddress twice to split
 * the AADHAAR and PAN addresses into separate columns before serialising.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Security.Cryptography;
using System.Data.Common;
using System.Data.OleDb;
using System.Net.Mail;
using System.Security.Principal;
using System.Web.Configuration;
using Oracle.ManagedDataAccess.Client;
using App.Models;


namespace TelteZa
{
    using Razorpay.Api;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Net.Mail;
    using System.Security.Principal;
    using System.Web.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data;

    public partial class TelteZaClass
    {
        /// <summary>
        /// Fetch the ekyc default values
        /// </summary>
        /// <returns></returns>
        public string getEkycDefaultvalues()
        {
            // lcErrmsg is the only value returned; every path below assigns it a string that
            // starts with a two-letter status ("OK" or "NO").
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            clientlevel.Cliole Oconn = new clientlevel.Cliole();
            // Three connection strings are read from web.config through resource keys; the out
            // DataTable is overwritten by each lookup and is not used afterwards.
            string lcconn = getWebConfigColl(StringResources.ReadString(2842), true, out loDT, "", "");
            string lcconnCdsl = getWebConfigColl(StringResources.ReadString(2873), true, out loDT, "", "");
            string lcconnNSdl = getWebConfigColl(StringResources.ReadString(2900), true, out loDT, "", "");

            // loDT is reset because the config lookups above reassigned it through their out
            // parameter.
            loDT = new DataTable();
            // The local Oconn is opened from the three connection strings; its result text begins
            // with the same two-letter status used in the reply.
            lcResult = Oconn.CCMInitconnection(lcconn, lcconnCdsl, lcconnNSdl);

            // Only the first two characters are compared, so the result is expected to be at least
            // two characters long and to start with "OK" on success.
            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {
                    // The data layer reports failure through Oconn.gcErrormessage rather than
                    // through its return value, so that message is checked before the table is
                    // used.
                    DataTable loChkdata = _ekyc.getEkycDefaultvalues(Oconn, false);
                    if (Oconn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = Oconn.gcErrormessage;
                    }
                    else
                    {
                        // On success the table is serialised to JSON and prefixed with "OK|"; an
                        // empty table still produces an "OK|" reply.
                        lcErrmsg = "OK|" + DataTableToJSONWithJSONNet(loChkdata, null);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions become a "NO|" reply carrying the exception message, and the same
                    // message is written to the log.
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                // A failed connection returns the connection's own message, which already carries
                // its status prefix.
                lcErrmsg = lcResult;
            }
            // Both the class-level oConn and the local Oconn are passed to Kill, although this
            // method opened only the local one.
            Kill(oConn);
            Kill(Oconn);
            _ekyc = null;
            return lcErrmsg;
        }
        /// <summary>
        /// Validate the gst no
        /// </summary>
        /// <param name="tcGSTno"></param>
        /// <param name="tcPANno"></param>
        /// <param name="tcstate"></param>
        /// <returns></returns>
        public string validategstno(string tcGSTno, string tcPANno, string tcstate)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            clientlevel.Cliole Oconn = new clientlevel.Cliole();
            // Only the PAN is decoded with Decodethestring; the GST number and state are forwarded
            // as received.
            tcPANno = Decodethestring(tcPANno, true);
            string lcconn = getWebConfigColl(StringResources.ReadString(2842), true, out loDT, "", "");
            string lcconnCdsl = getWebConfigColl(StringResources.ReadString(2873), true, out loDT, "", "");
            string lcconnNSdl = getWebConfigColl(StringResources.ReadString(2900), true, out loDT, "", "");

            loDT = new DataTable();
            lcResult = Oconn.CCMInitconnection(lcconn, lcconnCdsl, lcconnNSdl);

            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {
                    bool isgstno = _ekyc.validategstno(Oconn, tcGSTno, tcPANno, tcstate, false);
                    if (Oconn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = Oconn.gcErrormessage;
                    }
                    else
                    {
                        // The boolean result becomes a bare status with nothing after the pipe:
                        // "OK|" when the data layer accepts the GST number, otherwise "NO|".
                        lcErrmsg = isgstno ? "OK|" : "NO|";
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            Kill(oConn);
            Kill(Oconn);
            _ekyc = null;
            return lcErrmsg;
        }
        /// <summary>
        /// Get the state wise pincodes
        /// </summary>
        /// <param name="tcStatecode"></param>
        /// <param name="tcPincode"></param>
        /// <returns></returns>
        public string getStatePincode(string tcStatecode, string tcPincode)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            clientlevel.Cliole Oconn = new clientlevel.Cliole();
            string lcconn = getWebConfigColl(StringResources.ReadString(2842), true, out loDT, "", "");
            string lcconnCdsl = getWebConfigColl(StringResources.ReadString(2873), true, out loDT, "", "");
            string lcconnNSdl = getWebConfigColl(StringResources.ReadString(2900), true, out loDT, "", "");

            loDT = new DataTable();
            lcResult = Oconn.CCMInitconnection(lcconn, lcconnCdsl, lcconnNSdl);

            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {
                    // Both the state code and the pincode are forwarded unchanged; any filtering
                    // on them happens in the data layer.
                    DataTable loChkdata = _ekyc.getStatePincode(Oconn, tcStatecode, tcPincode, false);
                    if (Oconn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = Oconn.gcErrormessage;
                    }
                    else
                    {
                        lcErrmsg = "OK|" + DataTableToJSONWithJSONNet(loChkdata, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            Kill(oConn);
            Kill(Oconn);
            _ekyc = null;
            return lcErrmsg;
        }
        /// <summary>
        /// Digilocker kyc request send to the backoffice
        /// </summary>
        /// <param name="lcFirmnumber"></param>
        /// <param name="lcFinancialYear"></param>
        /// <param name="lcBranchId"></param>
        /// <param name="lcDataString"></param>
        /// <param name="tcIdentifier"></param>
        /// <param name="tcFormcode"></param>
        /// <returns></returns>
        public string getDigilockerKYCrequest(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcFormcode)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            // The form code arrives encoded and is decoded before it reaches the data layer; the
            // identifier is passed as received.
            tcFormcode = Decodethestring(tcFormcode, true);

            // Unlike the methods above, this path uses Initconnection, which works on the
            // class-level oConn with the firm, financial year, branch and data string.
            lcResult = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {

                    // The request data comes back in loDT through the ref parameter; the returned
                    // string is overwritten in both branches below.
                    lcErrmsg = _ekyc.getDigilockerKYCrequest(oConn, tcIdentifier, tcFormcode, ref loDT);
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = oConn.gcErrormessage;
                    }
                    else
                    {
                        lcErrmsg = "OK|" + DataTableToJSONWithJSONNet(loDT, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            // Only oConn is passed to Kill here, because no local connection was created.
            Kill(oConn);
            _ekyc = null;
            return lcErrmsg;
        }

        #region Digilocker files processing part
        /// <summary>
        /// Splits the address of a digilocker document into address lines, city, state, country and pincode
        /// </summary>
        /// <param name="toKycdata"></param>
        /// <param name="tcFirmnumber"></param>
        /// <param name="tcFinancialYear"></param>
        /// <param name="tcDataString"></param>
        /// <param name="tcDocumenttype"></param>
        /// <param name="tcAddress"></param>
        /// <param name="tcSecondlastpart"></param>
        /// <param name="tcLastpart"></param>
        /// <param name="tcState"></param>
        /// <param name="tcCity"></param>
        /// <param name="tcCountry"></param>
        /// <param name="tcPincode"></param>
        /// <returns></returns>
        private bool ParseKycAddress(DataTable toKycdata, string tcFirmnumber, string tcFinancialYear, string tcDataString, string tcDocumenttype, out string tcAddress, out string tcSecondlastpart, out string tcLastpart, out string tcState, out string tcCity, out string tcCountry, out string tcPincode)
        {
            // All out values start empty, so any part that cannot be found or parsed is returned
            // as an empty string rather than null.
            tcPincode = tcCountry = tcCity = tcState = tcLastpart = tcSecondlastpart = tcAddress = string.Empty;
            clientlevel.Cliole loConn = new clientlevel.Cliole();
            NewEkyc.EkycData loNewEkyc = new NewEkyc.EkycData();
            Ekyc.EkycData loEkyc = new Ekyc.EkycData();
            DataTable loDT = new DataTable();
            // These connection strings feed the local loConn used for the state master lookup; the
            // city lookup uses the shared oConn instead.
            string lcconn = getWebConfigColl(StringResources.ReadString(2842), true, out loDT, "", "");
            string lcconnCdsl = getWebConfigColl(StringResources.ReadString(2873), true, out loDT, "", "");
            string lcconnNSdl = getWebConfigColl(StringResources.ReadString(2900), true, out loDT, "", "");
            loDT = new DataTable();
            bool llResult, llStateFound, llCityFound;
            // llResult is set to true and never changed, so every call that does not throw returns
            // true.
            llResult = true;
            // With a null or empty table the method skips all parsing and returns true with every
            // out value empty.
            if (toKycdata != null && toKycdata.Rows.Count > 0)
            {
                llStateFound = llCityFound = false;
                string lcFirstline, lcFulladdress, lcRemaining, lcPincodepart, lcStatepart, lcCitypart, lcCountry, lcCleaned;
                lcFirstline = lcFulladdress = lcRemaining = lcPincodepart = lcStatepart = lcCitypart = lcCountry = lcCleaned = string.Empty;
                string lcColumn = "fourth_line_of_address";
                // AADHAAR data is read from address_details; every other document type, including
                // "PAN", uses fourth_line_of_address.
                if (tcDocumenttype == "AADHAAR") lcColumn = "address_details";
                if (toKycdata.Columns.Contains(lcColumn))
                {
                    // Only the first row is parsed, and a missing column leaves all out values
                    // empty.
                    lcFulladdress = Convert.ToString(toKycdata.Rows[0][lcColumn]);
                    string lcAddresstext = lcFulladdress;
                    // StringSplitOptions.None keeps empty entries, so two separators in a row add
                    // an empty part and shift the positions taken from the end.
                    string[] laParts = lcAddresstext.Split(new string[] { StringResources.ReadString(8083) }, StringSplitOptions.None);
                    // At least three parts are needed. For five parts P0..P4, P0 becomes the first
                    // line, P2 the city, P3 the state and P4 the pincode; P1 is handled only
                    // through the remainder text.
                    if (laParts != null && laParts.Length > 2)
                    {
                        lcFirstline = laParts[0];
                        // The last part becomes the returned pincode as is, whether or not it is
                        // numeric; only the removal step below checks for digits.
                        tcPincode = lcPincodepart = laParts[laParts.Length - 1];
                        lcStatepart = laParts[laParts.Length - 2];
                        lcCitypart = laParts[laParts.Length - 3];
                        if (!string.IsNullOrWhiteSpace(lcStatepart))
                        {
                            // The state master query runs on the local loConn, opened here just
                            // before it is used; its result is not checked.
                            string lcConnresult = loConn.CCMInitconnection(lcconn, lcconnCdsl, lcconnNSdl);
                            DataTable loStates = loNewEkyc.getKRAStatemaster(loConn, lcStatepart, false);
                            if (loStates != null && loStates.Rows.Count > 0)
                            {
                                foreach (DataRow loRow in loStates.Rows)
                                {
                                    if (loRow != null)
                                    {
                                        // A state counts as found only when a returned CDSTMNAME
                                        // equals the state part exactly, after both are trimmed
                                        // and upper-cased.
                                        if (Convert.ToString(loRow["CDSTMNAME"]).Trim().ToUpper() == lcStatepart.Trim().ToUpper())
                                        {
                                            llStateFound = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (llStateFound)
                        {
                            // The country is set to "INDIA" only when the state matched. The
                            // returned state is the raw part, not trimmed and not in the master's
                            // spelling.
                            tcCountry = lcCountry = "INDIA";
                            tcState = lcStatepart;
                        }
                        if (!string.IsNullOrWhiteSpace(lcCitypart))
                        {
                            DataTable loCities = new DataTable();
                            // Initconnection prepares the shared oConn for the city lookup, with
                            // an empty branch id.
                            string lcInitresult = Initconnection(tcFirmnumber, tcFinancialYear, "", tcDataString);
                            // lcCountry is still empty here when the state did not match, so the
                            // city master is queried with an empty country in that case.
                            loCities = loEkyc.getCitymasterdetails(oConn, lcCountry, lcStatepart, false);
                            if (loCities != null && loCities.Rows.Count > 0)
                            {
                                // Single quotes in the city name are doubled so that the
                                // DataTable.Select filter stays a valid string literal; the name
                                // is trimmed and upper-cased first.
                                DataRow[] laCities = loCities.Select("CDCTMNAME = '" + lcCitypart.Trim().ToUpper().Replace("'", "''") + "' ");
                                if (laCities != null && laCities.Length > 0)
                                {
                                    llCityFound = true;
                                }
                            }
                        }
                        if (llCityFound)
                        {
                            // As with the state, the untrimmed city part is returned, and only
                            // when the master lookup matched it.
                            tcCity = lcCitypart;
                        }
                        // The state and city parts are removed from the remainder only when the
                        // master lookup found them. String.Replace removes every occurrence, so a
                        // word repeated elsewhere in the address is dropped there too.
                        lcRemaining = lcFulladdress.Replace(lcFirstline, "");
                        if (llStateFound) lcRemaining = lcFulladdress.Replace(lcFirstline, "").Replace(lcStatepart, "");
                        if (llCityFound) lcRemaining = lcRemaining.Replace(lcCitypart, "");
                        // The pincode is removed only when its trimmed text is all digits. For
                        // example, "560001" is removed, but "56 0001" stays in the remainder.
                        if (!string.IsNullOrWhiteSpace(lcPincodepart) && lcPincodepart.Trim().All(char.IsDigit)) lcRemaining = lcRemaining.Replace(lcPincodepart, "");
                        // After the first line is removed, the remainder may begin with the
                        // separator; Substring(1) drops only its first character.
                        if (lcRemaining.StartsWith(StringResources.ReadString(8083)))
                        {
                            lcRemaining = lcRemaining.Substring(1);
                        }
                        // ",," is removed outright rather than collapsed to one comma, so "a,,b"
                        // becomes "ab"; " , " is then removed the same way.
                        lcCleaned = lcRemaining.Replace(",,", "").Replace(" , ", "");
                        // The cleaned remainder is split on commas only, whatever the resource
                        // separator used above was.
                        string[] laLines = lcCleaned.Split(new char[] { ',' });
                        if (laLines.Length > 0)
                        {
                            // Blank entries are skipped but still count toward the positions. If
                            // the last entry is blank, tcLastpart stays empty and the entry before
                            // it still goes to tcSecondlastpart.
                            for (int lnIndex = 0; lnIndex <= laLines.Length - 1; lnIndex++)
                            {
                                if (!string.IsNullOrWhiteSpace(laLines[lnIndex]))
                                {
                                    // For lines "X", "Y", "Z", "W" the result is tcAddress "X,Y",
                                    // tcSecondlastpart "Z" and tcLastpart "W".
                                    if (lnIndex == laLines.Length - 1)
                                    {
                                        tcLastpart = laLines[lnIndex];
                                    }
                                    else if (lnIndex == laLines.Length - 2)
                                    {
                                        tcSecondlastpart = laLines[lnIndex];
                                    }
                                    else
                                    {
                                        // Earlier lines are joined with commas, and no comma is
                                        // added before the first non-blank line.
                                        tcAddress = tcAddress + (!string.IsNullOrWhiteSpace(tcAddress) ? "," : "") + laLines[lnIndex];

                                    }
                                }
                            }
                        }
                    }
                }
            }
            loNewEkyc = null; loEkyc = null;
            // Both the shared oConn opened for the city lookup and the local loConn are passed to
            // Kill, so a caller's oConn is gone after this method returns.
            Kill(oConn);
            Kill(loConn);
            return llResult;
        }
        #endregion

        /// <summary>
        /// Update the digilocker kycstatus
        /// </summary>
        /// <param name="tcIdentifier"></param>
        /// <param name="tcFormcode"></param>
        /// <param name="tcKycrequestid"></param>
        /// <param name="tcStatus"></param>
        /// <returns></returns>
        public string updateDigilockerKYCrequeststatus(string tcIdentifier, string tcFormcode, string tcKycrequestid, string tcStatus)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            // The form code is decoded before use, in the same way as in getDigilockerKYCrequest.
            tcFormcode = Decodethestring(tcFormcode, true);
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            clientlevel.Cliole Oconn = new clientlevel.Cliole();
            string lcconn = getWebConfigColl(StringResources.ReadString(2842), true, out loDT, "", "");
            string lcconnCdsl = getWebConfigColl(StringResources.ReadString(2873), true, out loDT, "", "");
            string lcconnNSdl = getWebConfigColl(StringResources.ReadString(2900), true, out loDT, "", "");

            loDT = new DataTable();
            lcResult = Oconn.CCMInitconnection(lcconn, lcconnCdsl, lcconnNSdl);

            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {
                    // On success the data layer's return string is passed back unchanged, without
                    // an added "OK|" prefix.
                    lcErrmsg = _ekyc.updateDigilockerKYCrequeststatus(Oconn, tcIdentifier, tcFormcode, tcKycrequestid, tcStatus);
                    if (Oconn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = Oconn.gcErrormessage;
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            Kill(oConn);
            Kill(Oconn);
            _ekyc = null;
            return lcErrmsg;
        }
        /// <summary>
        /// Fetch the digilocker KYC status
        /// </summary>
        /// <param name="tcIdentifier"></param>
        /// <param name="tcFormcode"></param>
        /// <param name="tcKycrequestid"></param>
        /// <param name="tcStatus"></param>
        /// <returns></returns>
        public string getDigilockerKYCrequeststatus(string tcIdentifier, string tcFormcode, string tcKycrequestid, string tcStatus)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            clientlevel.Cliole Oconn = new clientlevel.Cliole();
            tcFormcode = Decodethestring(tcFormcode, true);
            string lcconn = getWebConfigColl(StringResources.ReadString(2842), true, out loDT, "", "");
            string lcconnCdsl = getWebConfigColl(StringResources.ReadString(2873), true, out loDT, "", "");
            string lcconnNSdl = getWebConfigColl(StringResources.ReadString(2900), true, out loDT, "", "");

            loDT = new DataTable();
            lcResult = Oconn.CCMInitconnection(lcconn, lcconnCdsl, lcconnNSdl);

            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {
                    // The status rows are returned as a table and serialised to JSON after "OK|"
                    // unless gcErrormessage starts with "NO".
                    loDT = _ekyc.getDigilockerKYCrequeststatus(Oconn, tcIdentifier, tcFormcode, tcKycrequestid, tcStatus);
                    if (Oconn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = Oconn.gcErrormessage;
                    }
                    else
                    {
                        lcErrmsg = "OK" + "|" + DataTableToJSONWithJSONNet(loDT, null);
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            Kill(oConn);
            Kill(Oconn);
            _ekyc = null;
            return lcErrmsg;
        }

        /// <summary>
        /// Generate and update the token number in backoffice
        /// </summary>
        /// <param name="lcFirmnumber"></param>
        /// <param name="lcFinancialYear"></param>
        /// <param name="lcBranchId"></param>
        /// <param name="lcDataString"></param>
        /// <param name="tcIdentifier"></param>
        /// <param name="tcKycrequestID"></param>
        /// <returns></returns>
        public string getRegenerateToken(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestID)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            // The token is generated on the shared oConn prepared by Initconnection.
            lcResult = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {

                    lcErrmsg = _ekyc.getRegenerateToken(oConn, tcIdentifier, tcKycrequestID);
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = oConn.gcErrormessage;
                    }
                    else
                    {
                        // The data layer's returned text, such as the token, is placed after
                        // "OK|".
                        lcErrmsg = "OK" + "|" + lcErrmsg;
                    }
                }
                catch (Exception ex)
                {
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            Kill(oConn);
            _ekyc = null;
            return lcErrmsg;
        }
        
        /// <summary>
        /// Fetch the KYC request response data from the backoffice.
        /// </summary>
        /// <param name="lcFirmnumber"></param>
        /// <param name="lcFinancialYear"></param>
        /// <param name="lcBranchId"></param>
        /// <param name="lcDataString"></param>
        /// <param name="tcIdentifier"></param>
        /// <param name="tcKycrequestID"></param>
        /// <returns></returns>
        public string getKYCrequestresponse(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIdentifier, string tcKycrequestID)
        {
            string lcResult = ""; string lcErrmsg = ""; DataTable loDT = new DataTable();
            NewEkyc.EkycData _ekyc = new NewEkyc.EkycData();
            clientlevel.Cliole Oconn = new clientlevel.Cliole();
            // The data-layer call below uses the shared oConn set up by Initconnection.
            lcResult = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
            if (lcResult.Substring(0, 2) == "OK")
            {
                try
                {
                    loDT = _ekyc.getKYCrequestresponse(oConn, tcIdentifier, tcKycrequestID);
                    if (oConn.gcErrormessage.Substring(0, 2) == "NO")
                    {
                        lcErrmsg = oConn.gcErrormessage;
                    }
                    else
                    {
                        // When no rows come back, lcErrmsg is never assigned and the method
                        // returns an empty string instead of a status reply.
                        if (loDT.Rows.Count > 0)
                        {
                            #region Digilocker documents address part

                            string lcAadhaarAddress = string.Empty, lcAadhaarSecondlast = string.Empty, lcAadhaarLast = string.Empty, lcAadhaarCity = string.Empty, lcAadhaarState = string.Empty, lcAadhaarCountry = string.Empty, lcAadhaarPincode = "";
                            string lcPanAddress = string.Empty, lcPanSecondlast = string.Empty, lcPanLast = string.Empty, lcPanCity = string.Empty, lcPanState = string.Empty, lcPanCountry = string.Empty, lcPanPincode = "";
                            // Both calls parse the same first row, reading address_details for
                            // AADHAAR and fourth_line_of_address for PAN. Each call re-initialises
                            // the shared oConn and passes it to Kill.
                            bool llAadhaarResult = ParseKycAddress(loDT, lcFirmnumber, lcFinancialYear, lcDataString, "AADHAAR", out lcAadhaarAddress, out lcAadhaarSecondlast, out lcAadhaarLast, out lcAadhaarState, out lcAadhaarCity, out lcAadhaarCountry, out lcAadhaarPincode);
                            bool llPanResult = ParseKycAddress(loDT, lcFirmnumber, lcFinancialYear, lcDataString, "PAN", out lcPanAddress, out lcPanSecondlast, out lcPanLast, out lcPanState, out lcPanCity, out lcPanCountry, out lcPanPincode);
                            // Fourteen columns are added, seven for PAN and seven for AADHAAR.
                            // DataColumnCollection.Add throws if loDT already has a column with
                            // one of these names.
                            DataColumn loPanAddressColumn = loDT.Columns.Add(StringResources.ReadString(165948));
                            DataColumn loPanSecondlastColumn = loDT.Columns.Add(StringResources.ReadString(165967));
                            DataColumn loPanLastColumn = loDT.Columns.Add(StringResources.ReadString(165986));
                            DataColumn loPanStateColumn = loDT.Columns.Add(StringResources.ReadString(166005));
                            DataColumn loPanCityColumn = loDT.Columns.Add(StringResources.ReadString(166024));
                            DataColumn loPanCountryColumn = loDT.Columns.Add(StringResources.ReadString(166041));
                            DataColumn loPanPincodeColumn = loDT.Columns.Add(StringResources.ReadString(166064));
                            DataColumn loAadhaarAddressColumn = loDT.Columns.Add(StringResources.ReadString(166079));
                            DataColumn loAadhaarSecondlastColumn = loDT.Columns.Add(StringResources.ReadString(166098));
                            DataColumn loAadhaarLastColumn = loDT.Columns.Add(StringResources.ReadString(166117));
                            DataColumn loAadhaarStateColumn = loDT.Columns.Add(StringResources.ReadString(166136));
                            DataColumn loAadhaarCityColumn = loDT.Columns.Add(StringResources.ReadString(166155));
                            DataColumn loAadhaarCountryColumn = loDT.Columns.Add(StringResources.ReadString(166172));
                            DataColumn loAadhaarPincodeColumn = loDT.Columns.Add(StringResources.ReadString(166195));
                            // Only row 0 receives the parsed values; any other rows keep DBNull in
                            // the new columns.
                            loDT.Rows[0][StringResources.ReadString(165948)] = lcPanAddress;
                            loDT.Rows[0][StringResources.ReadString(165967)] = lcPanSecondlast;
                            loDT.Rows[0][StringResources.ReadString(165986)] = lcPanLast;
                            loDT.Rows[0][StringResources.ReadString(166005)] = lcPanState;
                            loDT.Rows[0][StringResources.ReadString(166024)] = lcPanCity;
                            loDT.Rows[0][StringResources.ReadString(166041)] = lcPanCountry;
                            loDT.Rows[0][StringResources.ReadString(166064)] = lcPanPincode;
                            loDT.Rows[0][StringResources.ReadString(166079)] = lcAadhaarAddress;
                            loDT.Rows[0][StringResources.ReadString(166098)] = lcAadhaarSecondlast;
                            loDT.Rows[0][StringResources.ReadString(166117)] = lcAadhaarLast;
                            loDT.Rows[0][StringResources.ReadString(166136)] = lcAadhaarState;
                            loDT.Rows[0][StringResources.ReadString(166155)] = lcAadhaarCity;
                            loDT.Rows[0][StringResources.ReadString(166172)] = lcAadhaarCountry;
                            loDT.Rows[0][StringResources.ReadString(166195)] = lcAadhaarPincode;
                            // The serialised table, including the added address columns, is
                            // returned after "OK|".
                            lcErrmsg = "OK" + "|" + DataTableToJSONWithJSONNet(loDT, null);
                            #endregion
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the parsing or the column additions also ends up here as a
                    // logged "NO|" reply.
                    lcErrmsg = "NO|" + ex.Message.ToString(); WriteMessageLog(ex.Message.ToString(), false);
                }
            }
            else
            {
                lcErrmsg = lcResult;
            }
            // Only oConn is passed to Kill here; the local Oconn created at the start is never
            // opened.
            Kill(oConn);
            _ekyc = null;
            return lcErrmsg;
        }
    }        
}
