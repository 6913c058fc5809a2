/*
 * Builds a JSON response of client details for one client code by calling several lookups in
 * order: a pre-check through OptionHistory, the main client query on oConn, an education-code
 * description and stored signatures through a second connection, and nominee or guardian rows.
 * Signature images are written as files under a Signimage folder beside the application, and the
 * JSON carries their file names. When a calling function name is given, the client code is used as
 * passed, no signature files are written, the JSON carries no client rows, and the filled table
 * comes back through dt instead. Both connections are released before returning.
 */
using System;
using clientlevel;
using System.Data;
using System.IO;

/// <summary>
/// This function is to get the client details.
/// </summary>
/// <param name="tnAngleselection"> Selection passed on to the client details lookup.</param>
/// <param name="lcFirmNumber">Firm Number</param>
/// <param name="lcFinancialYear">Financial Year</param>
/// <param name="lcBranchId">Branch id</param>
/// <param name="lcClientCode">Client code</param>
/// <param name="lcDataString"> Data string</param>
/// <param name="dt"> Client details table, filled only when a calling function name is given</param>
/// <param name="tcCallingfrom"> Calling function name</param>
/// <returns>JSON string with the client details, or the error message.</returns>

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns the JSON text on success, a message from the client lookup on failure, "-1" plus
        /// the exception text if a step throws, or OptionHistory's own message when that does not
        /// start with "-1".
        /// </summary>
        public string getrClientdetail(int tnAngleselection, string lcFirmNumber, string lcFinancialYear,
            string lcBranchId, string lcClientCode, string lcDataString, out System.Data.DataTable dt ,
            string tcCallingfrom = "")
        {
            string lcMessage = "";
            string strErr = "";
            string lcJsonString = "";

            // Only direct callers, who leave tcCallingfrom blank, pass an encoded client code;
            // named callers must pass it already decoded.
            if (string.IsNullOrWhiteSpace(tcCallingfrom) == true)
            {
                lcClientCode = Decodethestring(lcClientCode, true);
            }

            // Base signature file name: "SIG", the client code, today's date in yyyy-MM-dd form
            // with a trailing dash, then a fixed suffix; for client code C01 it starts "SIGC01".
            string lcfilenewname = "SIG" + lcClientCode + System.DateTime.Today.ToString("yyyy-MM-dd-") + "GalroTiaElriRia";
            string lcsavepath = "";

            DataTable dtWebconfigkey = new DataTable();
            dt = new DataTable();

            // The same table variable receives all four lookups and is reset afterwards, since
            // only the returned strings are used.
            string lcWebkeycon = getWebConfigColl("Table2to6cl", true, out dtWebconfigkey);
            string lcsyrkeycon =  getWebConfigColl("table1cl", true, out dtWebconfigkey);
            string lokeyElririacon = getWebConfigColl("publicKeyElriRia", true, out dtWebconfigkey);
            string lckeyElririacon = getWebConfigColl("publicSignatureKeyElriRia", true, out dtWebconfigkey);
            dtWebconfigkey = new DataTable();

            lcMessage = OptionHistory(lcFirmNumber, lcClientCode, "FundAvailabilitycl", "updatepayinElriRia",
            "AppsAuthenticationElriRia", "ApiKeyElriRia", "", lcDataString,
            lcFinancialYear, lcBranchId);


            Ekyc.EkycData oekycdata = new Ekyc.EkycData();
            NewEkyc.EkycData onekycdataAngle = new NewEkyc.EkycData();

            DataTable oNomineeGuardiandet;
            Cliole oConn_Newekyc = new Cliole();
            // Work goes on only when OptionHistory's message starts with "-1"; any other message
            // becomes the return value unchanged.
            if (lcMessage.Substring(0, 2) == "-1")
            {
                try
                {
                    // Fills the client table on oConn and sets strErr by reference; strErr later
                    // becomes the "Table1" value in the response as raw text.
                    dtWebconfigkey = oekycdata.getClientdetails(oConn, tnAngleselection, lcClientCode, ref strErr);

                    // On this connection a "-1" prefix marks success; any other message is logged
                    // and returned, and "Not Registered" is shortened to that phrase alone.
                    if (oConn.gcErrormessage.Substring(0, 2) != "-1")
                    {
                        WriteMessageLog(oConn.gcErrormessage, false);
                        if (oConn.gcErrormessage.Contains("Not Registered"))
                        {
                            lcMessage = "Not Registered";
                        }
                        else
                        {
                            lcMessage = oConn.gcErrormessage;
                        }
                    }
                    else
                    {
                        // When the fourth setting is "3", the first row's AgentCode is overwritten
                        // with a fixed value before anything else reads the row.
                        if (lckeyElririacon == "3")
                        {
                            dtWebconfigkey.Rows[0]["AgentCode"] = "17148";
                            dtWebconfigkey.AcceptChanges();
                        }


                        // These columns are added empty so the description and signature file
                        // names below have a place in the same row and appear in the JSON.
                        DataColumn ldCol_Degreecodedesc = dtWebconfigkey.Columns.Add("DegreecodeDesc");
                        DataColumn ldCol_SignPath = dtWebconfigkey.Columns.Add("SignaturePath");
                        dtWebconfigkey.Columns.Add("SignaturePath2");

                        if (string.IsNullOrWhiteSpace(dtWebconfigkey.Rows[0]["Dcode"].ToString()) == false)
                        {
                            // Add code for Degree code select.
                            lcMessage = oConn_Newekyc.CCMInitconnection(lcWebkeycon, lcsyrkeycon, lokeyElririacon);

                            DataTable dtedu = onekycdataAngle.getEducationcode(oConn_Newekyc, true, System.Convert.ToString(dtWebconfigkey.Rows[0]["Dcode"]));

                            if (dtedu != null)
                            {
                                if (dtedu.Rows.Count > 0)
                                {
                                    // Only the first matching education row is used; with no match
                                    // the description stays empty.
                                    dtWebconfigkey.Rows[0]["DegreecodeDesc"] = System.Convert.ToString(dtedu.Rows[0]["DegreeCodeDesc"]);
                                }
                            }

                        }



                        if (string.IsNullOrWhiteSpace(tcCallingfrom) == true)
                        {
                            // Signatures are fetched only when either file-name column holds this
                            // exact marker value, and the second connection is initialised again
                            // first.
                            if (System.Convert.ToString(dtWebconfigkey.Rows[0]["SignFileName"]) == "17148" ||
                                System.Convert.ToString(dtWebconfigkey.Rows[0]["SecSignFileName"]) == "17148")
                            {
                                lcMessage = oConn_Newekyc.CCMInitconnection(lcWebkeycon, lcsyrkeycon, lokeyElririacon);
                                DataTable dtsign = oekycdata.getClientsignature(oConn_Newekyc, lcClientCode, lcFirmNumber, false);

                                if (dtsign != null)
                                {
                                    if (dtsign.Rows.Count > 0)
                                    {
                                        if (System.Convert.ToString(dtWebconfigkey.Rows[0]["SignFileName"]) == "17148")
                                        {
                                            Byte[] image1;
                                            // The stored bytes are written out only when
                                            // non-empty; the row then records the file name, not
                                            // the full path.
                                            image1 = (Byte[])dtsign.Rows[0]["Signature"];
                                            if (image1 != null && image1.Length > 0)
                                            {
                                                dtWebconfigkey.Rows[0]["SignaturePath"] = lcfilenewname;
                                                lcsavepath = GetSignimagePath(lcfilenewname);
                                                // OpenOrCreate writes over an existing file of the
                                                // same name from its start.
                                                FileStream FileStream1 = new FileStream(lcsavepath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                                                FileStream1.Write(image1, 0, image1.Length);
                                                FileStream1.Close();
                                                FileStream1 = null;
                                            }
                                        }


                                        if (System.Convert.ToString(dtWebconfigkey.Rows[0]["SecSignFileName"]) == "17148")
                                        {
                                            Byte[] image2;

                                            image2 = (Byte[])dtsign.Rows[0]["SignaturePath2"];
                                            if (image2 != null && image2.Length > 0)
                                            {
                                                // Replace swaps every "SIG" in the name, so the
                                                // secondary file gets a "SECSIG" prefix.
                                                dtWebconfigkey.Rows[0]["SignaturePath2"] = lcfilenewname.Replace("SIG", "SECSIG");
                                                lcsavepath = GetSignimagePath(lcfilenewname.Replace("SIG", "SECSIG"));
                                                FileStream FileStream2 = new FileStream(lcsavepath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                                                FileStream2.Write(image2, 0, image2.Length);
                                                FileStream2.Close();
                                                FileStream2 = null;
                                            }
                                        }
                                    }
                                }
                            }


                        }
                        else
                        {
                            // Named callers get this same table object through dt, including the
                            // added columns.
                            dt = dtWebconfigkey;
                        }
                      
                        // Commits the added values so the row holds no pending changes before
                        // serialisation.
                        dtWebconfigkey.AcceptChanges();

                        // Reinitialises oConn before the nominee query runs on it; the returned
                        // message is discarded when the response is built.
                        lcMessage = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        oNomineeGuardiandet = oekycdata.getNomineeguardiandetails(oConn, 1, lcClientCode, false);

                        if (string.IsNullOrWhiteSpace(tcCallingfrom) == true)
                        {
                            // Named callers leave lcJsonString empty, so "Table" has no value text
                            // in their response.
                            lcJsonString = DataTableToJSONWithJSONNet(dtWebconfigkey);
                        }

                        // Table2 is left empty when the nominee lookup returns null or no rows.
                        lcMessage = "{ \"Table\":" + lcJsonString + ",\"Table1\":" + strErr + ",\"Table2\":" + (oNomineeGuardiandet == null ? "" : oNomineeGuardiandet.Rows.Count == 0 ? "" : DataTableToJSONWithJSONNet(oNomineeGuardiandet)) + "}";
                    }
                }
                catch (Exception ex)
                {
                    // The "-1" prefix here marks failure, the reverse of the meaning it had for
                    // OptionHistory and oConn.
                    lcMessage = "-1" + ex.Message.ToString();
                    WriteMessageLog(ex.Message.ToString(), false);
                }
            }

            oekycdata = null;
            onekycdataAngle = null;
            // Both connections are released after either branch, including when OptionHistory
            // stopped the lookup.
            Kill(oConn);
            Kill(oConn_Newekyc);

            return lcMessage;

        }

        /// <summary>
        /// Resolves a file name to a full path inside the Signimage folder under the application
        /// base directory.
        /// </summary>
        private static string GetSignimagePath(string tcFileName)
        {
            string lcFolder = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "Signimage"));
            string lcPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(lcFolder, tcFileName));
            // Adding the trailing separator means a sibling folder such as SignimageOld does not
            // pass the prefix test.
            string lcPrefix = lcFolder.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            // The comparison ignores case; a name that resolves outside the folder throws, and the
            // main method's catch returns that as a "-1" message.
            if (!lcPath.StartsWith(lcPrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid signature file name.");
            }
            return lcPath;
        }
    }
}
