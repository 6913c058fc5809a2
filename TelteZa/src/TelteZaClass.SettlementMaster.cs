/*
 * Turns settlement master rows into filter strings for cash and derivative contract-note options,
 * and also rewrites option types in an XML settings file and fetches a configured IP address.
 * GetSettleMaster loads the rows and passes them to ExtractSettlementOptions, which calls
 * BuildSettlementSummary to flatten them into an "exchange-segment-lower" detail string. It then
 * calls PrepareExchangeOption once for the cash alias and once for the FO alias to filter that
 * string. The option type ("ClientWise", "ScripWise" or "Alternate") picks which aliases are used,
 * which entries are kept and whether an alias name is added to each detail entry. Failures are
 * mostly written to the message log rather than thrown; GetCTCL_IpAddress is the exception and
 * rethrows.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using ldNSDLDLL.nsdl_com;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;


using Ionic.Zip;

using System.Xml.Linq;
using System.Xml.Serialization;


using System.ServiceModel;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Sets every matching Option element's OptionType to "ContractWise" when it is currently
        /// "ClientWise" or "ScripWise", and saves the file in place. Only elements whose Alias is
        /// one of the four contract-note aliases are touched.
        /// </summary>
        private void UpdateXmlFile(string vFile)
        {
            // Loaded outside the try, so a missing or malformed file throws to the caller instead
            // of being logged.
            XDocument xdocument = XDocument.Load(vFile);
            try
            {

                // An Option element with no Alias attribute makes Value throw a
                // NullReferenceException, which the catch logs; in that case the file is not
                // saved.
                var lstOption = xdocument.Descendants(ldNSDLDLL.nsdl_com.string_declare.c_Option).Where(p => p.Attribute(ldNSDLDLL.nsdl_com.string_declare.c_Alias).Value == "CASHCONTNOT" || p.Attribute(ldNSDLDLL.nsdl_com.string_declare.c_Alias).Value == "CASHCONTNOF" || p.Attribute(ldNSDLDLL.nsdl_com.string_declare.c_Alias).Value == "FOCONTNOT" || p.Attribute(ldNSDLDLL.nsdl_com.string_declare.c_Alias).Value == "FOCONTNOF").ToList();

                lstOption.ForEach(delegate (XElement xx)
                {
                    string strOptionType = xx.Attribute(ldNSDLDLL.nsdl_com.string_declare.c_OptionType).Value;
                    if (strOptionType == "ClientWise" || strOptionType == "ScripWise")
                    {
                        xx.SetAttributeValue(ldNSDLDLL.nsdl_com.string_declare.c_OptionType, "ContractWise");
                    }
                });

                // Runs only after every element has been updated, so a failure part way through
                // leaves the file on disk unchanged.
                xdocument.Save(vFile);
            }
            catch (Exception wex)
            {
                WriteMessageLog("SetExchangeMasterStatus SchemeFile:" + wex.Message.ToString() + System.Environment.NewLine + wex.StackTrace.ToString(), false);

            }

        }


        /// <summary>
        /// Returns string_declare.g_C_Success on every path that does not throw; the useful results
        /// are vCashString and vFoString. If the fetch returns no rows, both stay empty and a "not
        /// found" line is logged. Exceptions from the fetch are not caught here, but the finally
        /// block still runs.
        /// </summary>
        public string GetSettleMaster(int vAngleSelection, DateTime vAsOnDate, UserObject oUser, out string vCashString, out string vFoString, string vOptionType = "ClientWise", int vSettlement = 0, int vDatasessionid = 0, string vExchangeCode = "", string vBookTypeCode = "")
        {
            string strReturnValue = string_declare.g_C_Success;
            DataTable dtSettlementDetails = new DataTable();
            vCashString = string.Empty;
            vFoString = string.Empty;
            int vCorrectOption = 0;


            clientlevel.Cliole oTCliole = new clientlevel.Cliole();
            clientlevel.Cliole oCliole = new clientlevel.Cliole();


            clientlevel.Thinclientlevel.Clientlogin oTThinclientlevel = new clientlevel.Thinclientlevel.Clientlogin();

            try
            {
                // The rows must carry the SETTTO, SETTFROM and SETTLOWER columns, plus AliasName
                // for non-ClientWise option types, because BuildSettlementSummary reads them.
                dtSettlementDetails = oTThinclientlevel.getSettlementmaster(vDatasessionid, vAngleSelection, vExchangeCode, vBookTypeCode, vSettlement, vAsOnDate, oConn);



                if (dtSettlementDetails != null && dtSettlementDetails.Rows.Count > 0)
                {
                    ExtractSettlementOptions(dtSettlementDetails, vOptionType, out vCashString, out vFoString, out vCorrectOption);
                }
                if (string.IsNullOrWhiteSpace(vFoString) && string.IsNullOrWhiteSpace(vCashString))
                {
                    WriteMessageLog("Call Back Settlement is not Found as on Date  " + vAsOnDate.ToString(string_declare.g_C_DateFormatSQLClient), false);
                }
            }

            finally
            {
                // Runs whether the fetch succeeds or throws, so the connection is always closed
                // before the method returns or the exception leaves it.
                oTCliole.OraVfpDiscconect();

                oTCliole = null;
                oTThinclientlevel = null;
            }
            return strReturnValue;
        }

        /// <summary>
        /// vIsCorrectOption is 1, 2 or 3 for ClientWise, ScripWise and Alternate, and stays 0 for
        /// any other option type, in which case both strings stay empty. Only the detail string
        /// from BuildSettlementSummary is used here; its query output is not.
        /// </summary>
        private void ExtractSettlementOptions(DataTable vSettlementDetails, string vOptionType, out string vCash, out string vFoString, out int vIsCorrectOption)
        {
            string strQueryString = string.Empty;
            string strExchangeDetails = string.Empty;
            vCash = string.Empty;
            vFoString = string.Empty;
            vIsCorrectOption = 0;
            try
            {
                if (vSettlementDetails.Rows.Count > 0)
                {
                    string vSettTo;
                    string vSettFrom;
                    long vSettLower;
                    string strOptionQuery;
                    BuildSettlementSummary(vSettlementDetails, vOptionType, out vSettTo, out vSettFrom, out vSettLower, out strQueryString, out strExchangeDetails);
                    // ClientWise and Alternate use the same aliases. They differ in the detail
                    // string, where Alternate entries carry a fourth alias-name part, and in the
                    // returned code.
                    if (vOptionType == "ClientWise") //LEGAL I
                    {
                        vCash = PrepareExchangeOption("CASHCONTNOT", strExchangeDetails, vOptionType, out strOptionQuery);
                        vFoString = PrepareExchangeOption("FOCONTNOT", strExchangeDetails, vOptionType, out strOptionQuery);
                        vIsCorrectOption = 1;
                    }
                    else if (vOptionType == "ScripWise")//Legal II
                    {
                        vCash = PrepareExchangeOption("CASHCONTNOF", strExchangeDetails, vOptionType, out strOptionQuery);
                        vFoString = PrepareExchangeOption("FOCONTNOF", strExchangeDetails, vOptionType, out strOptionQuery);
                        vIsCorrectOption = 2;
                    }
                    else if (vOptionType == "Alternate")//Case I
                    {
                        vCash = PrepareExchangeOption("CASHCONTNOT", strExchangeDetails, vOptionType, out strOptionQuery);
                        vFoString = PrepareExchangeOption("FOCONTNOT", strExchangeDetails, vOptionType, out strOptionQuery);
                        vIsCorrectOption = 3;
                    }
                }
            }
            catch (Exception wex)
            {
                WriteMessageLog("GetSettleMaster:" + wex.Message.ToString() + System.Environment.NewLine + wex.StackTrace.ToString(), false);

            }

        }

        /// <summary>
        /// Builds two strings from the same rows. vQueryString is an OR-joined SQL fragment with
        /// one clause per row. vExchangeDetails holds one "SettTo-SettFrom-SettLower;" entry per
        /// row, with "-AliasName" added before the ';' when the option type is not ClientWise,
        /// blank or Legal. It returns the wrapped query for ClientWise, blank or Legal, and
        /// otherwise returns the detail string, which is also copied into vSettTo.
        /// </summary>
        private string BuildSettlementSummary(DataTable vSettlementDetails, string vOptionType, out string vSettTo, out string vSettFrom, out long vSettLower, out string vQueryString, out string vExchangeDetails)
        {
            vSettTo = string.Empty;
            vSettFrom = string.Empty;
            vSettLower = 0;
            string strAlias = "CASHCONTNOT";
            vQueryString = string.Empty;
            vExchangeDetails = string.Empty;

            try
            {
                if (vSettlementDetails != null && vSettlementDetails.Rows.Count > 0)
                {
                    foreach (DataRow oRow in vSettlementDetails.Rows)
                    {
                        vSettTo = string.Empty;
                        vSettFrom = string.Empty;
                        vSettLower = 0;

                        vSettTo = Convert.ToString(oRow[string_declare.c_SETTTO]).Trim();
                        // Convert.ToInt64 throws on a DBNull or non-numeric SETTLOWER; the catch
                        // logs it and the method returns whatever vSettTo holds at that point.
                        vSettLower = Convert.ToInt64(oRow[string_declare.c_SETTLOWER]);
                        vSettFrom = Convert.ToString(oRow[string_declare.c_SETTFROM]).Trim();

                        // Rows from the FO, COM, PCM and CM segments switch the clause prefix from
                        // CASHCONTNOT to FOCONTNO.
                        if (vSettFrom == "FO" || vSettFrom == "COM" || vSettFrom == "PCM" || vSettFrom == "CM")
                        {
                            strAlias = "FOCONTNO";
                        }

                        // Example: a row with SettTo "NSE", SettFrom "CDS" and SettLower 3 adds
                        // "(CASHCONTNOT.ExchangeCode='NSE' and CASHCONTNOT.SegmentCode='CDS' and
                        // CASHCONTNOT.SettFromDate<='3') or ".
                        vQueryString = vQueryString + "(" + strAlias + ".ExchangeCode='" + vSettTo + "' and " + strAlias + ".SegmentCode='" + vSettFrom + "' and " + strAlias + ".SettFromDate<='" + vSettLower + "') or ";

                        if (vOptionType == "ClientWise" || string.IsNullOrWhiteSpace(vOptionType) || vOptionType == "Legal")
                        {
                            vExchangeDetails = vExchangeDetails + vSettTo + "-" + vSettFrom + "-" + vSettLower + ";";
                        }
                        else
                        {
                            vExchangeDetails = vExchangeDetails + vSettTo + "-" + vSettFrom + "-" + vSettLower + "-" + Convert.ToString(oRow[string_declare.c_AliasName]) + ";";
                        }
                    }
                }
                else
                {
                    WriteMessageLog("Settlement details are not found", false);
                    return vQueryString = string.Empty;
                }

                // Every row adds at least the trailing "or ", so the length is above 3 whenever a
                // row exists. Removing the last 3 characters drops that final "or ".
                if (vQueryString.Length > 3)
                {
                    vQueryString = vQueryString.Substring(0, vQueryString.Length - 3);
                }
                else
                {
                    WriteMessageLog("Settlement query string is empty", false);
                    return vQueryString = string.Empty;
                }

                vQueryString = "(" + vQueryString + ")";

                if (vOptionType == "ClientWise" || string.IsNullOrWhiteSpace(vOptionType) || vOptionType == "Legal")
                {
                    return vQueryString;
                }

                vSettTo = vExchangeDetails;
                return vSettTo;
            }
            catch (Exception wex)
            {
                WriteMessageLog("GetSettleMaster Summary:" + wex.Message.ToString() + System.Environment.NewLine + wex.StackTrace.ToString(), false);
            }

            return vSettTo;
        }

        /// <summary>
        /// Keeps the detail entries whose segment, the second '-' part, suits the alias and option
        /// type, and joins one clause per kept entry with " OR ". For ClientWise or Alternate,
        /// FOCONTNOT keeps segments outside FO, PCM, COM and CM, while any other alias except
        /// FOCONTNOF keeps only those four. For ScripWise, CDSCONTNO keeps segments outside the
        /// four and other aliases keep only them. Any other option type keeps nothing and returns
        /// an empty string.
        /// </summary>
        public static string PrepareExchangeOption(string vAlias, string vExchangeDetails, string vOptionType, out string vQueryString)
        {

            // BSEFO-CM;BSECOM-CM;BSEFO-CM;BSECOM-CM
            vQueryString = string.Empty;

            // The trailing ';' leaves an empty last element, which the exseg.Length check below
            // skips.
            var detailsarray = vExchangeDetails.Split(new char[] { ';' });

            if (detailsarray.Length > 0)
            {
                foreach (string xx in detailsarray)
                {
                    var exseg = xx.Split(new char[] { '-' });
                    if (exseg.Length > 1)
                    {
                        if (vOptionType == "ClientWise" || vOptionType == "Alternate")
                        {
                            if (vAlias.ToUpperInvariant() == "FOCONTNOT")
                            {
                                if (exseg[1].Trim() != "FO" && exseg[1].Trim() != "PCM" && exseg[1].Trim() != "COM" && exseg[1].Trim() != "CM")
                                {
                                    vQueryString = vQueryString + string.Format(" (Alias ='{0}' and ExchangeCode='{1}' and SegmentCode='{2}') OR ", vAlias, exseg[0].Trim(), vAlias, exseg[1].Trim(), vAlias, exseg[2]);
                                }
                            }
                            else if (vAlias.ToUpperInvariant() == "FOCONTNOF")
                            {
                                if (exseg[1].Trim() != "FO" && exseg[1].Trim() != "PCM" && exseg[1].Trim() != "IDEX" && exseg[1].Trim() != "CM")
                                {
                                    vQueryString = vQueryString + string.Format(" (Alias ='{0}' and ExchangeCode='{1}' and SegmentCode='{2}') OR ", vAlias, exseg[0].Trim(), vAlias, exseg[1].Trim(), vAlias, exseg[2]);
                                }
                                else if (exseg[1].Trim() == "FO" || exseg[1].Trim() == "PCM" || exseg[1].Trim() == "IDEX" || exseg[1].Trim() == "CM")
                                {
                                    vQueryString = vQueryString + string.Format(" (Alias ='{0}' and ExchangeCode='{1}' and SegmentCode='{2}') OR ", vAlias, exseg[0].Trim(), vAlias, exseg[1].Trim(), vAlias, exseg[2]);
                                }
                            }
                            else
                            {
                                if (exseg[1].Trim() == "FO" || exseg[1].Trim() == "PCM" || exseg[1].Trim() == "COM" || exseg[1].Trim() == "CM")
                                {
                                    vQueryString = vQueryString + string.Format(" (Alias ='{0}' and ExchangeCode='{1}' and SegmentCode='{2}') OR ", vAlias, exseg[0].Trim(), vAlias, exseg[1].Trim(), vAlias, exseg[2]);
                                }
                            }
                        }
                        else if (vOptionType == "ScripWise")
                        {
                            if (vAlias.ToUpperInvariant() == "CDSCONTNO")
                            {
                                if (exseg[1].Trim() != "FO" && exseg[1].Trim() != "PCM" && exseg[1].Trim() != "COM" && exseg[1].Trim() != "CM")
                                {
                                    vQueryString = vQueryString + string.Format(" (Alias ='{0}' and ExchangeCode='{1}' and SegmentCode='{2}') OR ", vAlias, exseg[0].Trim(), vAlias, exseg[1].Trim(), vAlias, exseg[2]);
                                }
                            }
                            else
                            {
                                if (exseg[1].Trim() == "FO" || exseg[1].Trim() == "PCM" || exseg[1].Trim() == "COM" || exseg[1].Trim() == "CM")
                                {
                                    vQueryString = vQueryString + string.Format(" (Alias ='{0}' and ExchangeCode='{1}' and SegmentCode='{2}') OR ", vAlias, exseg[0].Trim(), vAlias, exseg[1].Trim(), vAlias, exseg[2]);
                                }
                            }
                        }
                    }
                }

                // Each clause ends with the 4-character " OR ", so cutting 4 characters leaves a
                // well-formed list, which is then wrapped in parentheses. When nothing matched,
                // the result stays empty.
                if (vQueryString.Length > 0)
                {
                    vQueryString = string.Format("({0})", vQueryString.Substring(0, (vQueryString.Length - 4)));
                }
            }

            return vQueryString;
        }

        /// <summary>
        /// Calls the up_default_ctclip_get procedure through DALHelper with the branch and firm
        /// flag and returns the first column of the first row, trimmed. If there is no table or no
        /// row, it returns an empty string.
        /// </summary>
        public string GetCTCL_IpAddress(string vRakshakUserName, string vRakshakUserPassword, string vRakshakDatstring, string BranchID, int isCommodityFirm)
        {
            string vIPAddress = string.Empty;
            string vRakshakErrMsg = string.Empty;
            StringBuilder parameters = new StringBuilder();
            try
            {
                // Single quotes in the branch are doubled and a null branch becomes empty.
                // Example: BranchID "O'K" with isCommodityFirm 1 gives "'O''K', 1".
                parameters.AppendFormat("'{0}', {1}", (BranchID ?? string.Empty).Replace("'", "''"), isCommodityFirm);

                object[] methodClient = new object[5];
                methodClient[0] = parameters.ToString();
                methodClient[1] = vRakshakUserName;
                methodClient[2] = vRakshakUserPassword;
                methodClient[3] = vRakshakDatstring;
                methodClient[4] = vRakshakErrMsg;
                DataSet dt = DALHelper.GetRakshakMethodDataSet("Y", "up_default_ctclip_get", methodClient, out vRakshakErrMsg);
                // An error message that starts with "rakshak-error-" is not thrown; such a call
                // falls through to reading whatever data came back. Any other non-blank message
                // becomes an exception.
                if (!string.IsNullOrWhiteSpace(vRakshakErrMsg) && !vRakshakErrMsg.StartsWith("rakshak-error-"))
                {
                    throw new Exception(vRakshakErrMsg);
                }
                else
                {
                    if (dt != null && dt.Tables.Count > 0)
                    {
                        if (dt.Tables[0].Rows.Count > 0)
                            vIPAddress = Convert.ToString(dt.Tables[0].Rows[0][0]).Trim();
                    }
                }

            }
            catch (Exception wex)
            {
                // Catches the exception thrown above as well, so the message the caller sees is
                // prefixed with the procedure name. The original exception, including its stack
                // trace, is not kept.
                vRakshakErrMsg = "up_default_ctclip_get " + wex.Message;
                throw new Exception(vRakshakErrMsg);
            }
            return vIPAddress;
        }
    }
}
