/*
 * Sends a client's digital contract PDFs and a tax-statement report through a web-service class
 * split across partial files. sendDigitalContracts reads configuration, records the request with
 * OptionHistory and looks up the client record. For each selected contract it picks an archive
 * database by financial year and queries it. Any PDF found is written to a folder under the
 * application base directory. The found and missing contract numbers are then gathered into one
 * status string, and SendArchiveReport is called when any contract was found. sendForm10DB follows
 * the same OptionHistory, LookupClientRecord and SendArchiveReport sequence for one named file.
 * Both methods treat a result whose first two characters equal resource 2472 as success and
 * release the member connection oConn with Kill before they return.
 */
using clientlevel;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using System.Net.Security;
using System.ServiceModel;
using System.Reflection;
using System.Security.Cryptography;
using System.Globalization;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region [ Public methods of the web service ]

 
        /// <summary>
        /// Takes lcSelctedList as '|'-separated contract entries, each holding '~'-separated
        /// fields. Field 0 goes into the query, field 4 is collected into the result lists and
        /// field 5 is the contract date. An empty entry ends processing, so a trailing '|' is
        /// harmless, but an empty entry in the middle drops every entry after it. lcContractDate
        /// and lcMenuName are not read here.
        /// </summary>
        public string sendDigitalContracts(
          string lcFirmNumber,
          string lcClientCode,
          string lcContractDate,
          string lcTerminalCode,
          string lcBranchId,
          string lcFinancialYear,
          string lcDataString,
          string lcSelctedList,
          string lcMenuName)
        {
            #region [ Variable declarations ]

            DataTable odt = new DataTable();
            DateTime lcCurrentDate = DateTime.Now;
            // The returned value is parsed as a date inside the try below and becomes the cutoff
            // that chooses between the two archive lists.
            string lcLive = getWebConfigColl(StringResources.ReadString(68308), true, out odt, "", "");
            string[] lcDataDB = null;
            // PDFs are written beneath this folder, under the application base directory rather
            // than the current working directory.
            string lcFileSavePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333));
            string lcFileName = "";
            string sFinancialyear = "";
            string lcPdfFilePath = "";
            string strMsg = "";
            string lcClientRecord = "";
            string lcDeleteTable = "";
            string lcFoundContracts = "";
            string lcSelctedListNew = lcSelctedList;
            string lcSeparator = StringResources.ReadString(8083);
            string lcMessageLog;
            string lcCLientCode;
            string lcDBUserName;
            string lcDBUserPassword;
            string[] lcDataArray;
            string[] sPcodesPhysical = lcSelctedListNew.Split('|');
            // Collects every argument into one separator-joined line so the catch handler can log
            // the full request.
            string lcDetailedLogging = string.Concat(lcFirmNumber, lcSeparator, lcClientCode, lcSeparator, lcContractDate, lcSeparator, lcTerminalCode, lcSeparator, lcBranchId, lcSeparator, lcFinancialYear, lcSeparator, lcDataString, lcSeparator, lcSelctedList, lcSeparator, lcFileName);

            #endregion [ Variable declarations ]


            lcDBUserName = getWebConfigColl(StringResources.ReadString(68350), true, out odt, "", "");
            lcDBUserPassword = getWebConfigColl(StringResources.ReadString(68381), true, out odt, "", "");
            // Each '|'-separated entry is expected to contain a financial-year tag and to hold the
            // archive connection target as its second '*'-separated part.
            lcDataArray = getWebConfigColl(StringResources.ReadString(68412), true, out odt, "", "").Split('|');
            // Keeps the first list because lcDataArray is reassigned for each contract and must be
            // able to return to it.
            string[] lcDataLive = lcDataArray;

            // The decoded code is used from here on in the lookups, the queries and the final
            // message.
            lcClientCode = Decodethestring(lcClientCode.Trim(), true);

            try
            {
                // A failure to read or parse the cutoff date or the second list returns this
                // resource string at once, before any history entry is written and without calling
                // Kill.
                lcCurrentDate = DateTime.ParseExact(lcLive, StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(44376)));
                lcDataDB = getWebConfigColl(StringResources.ReadString(68459), true, out odt, "", "").Split('|');
            }
            catch
            {
                return StringResources.ReadString(68512);
            }

            odt = new DataTable();

            // Records the request first. A result without the success prefix is logged and
            // returned to the caller unchanged in the else branch at the bottom.
            lcCLientCode = OptionHistory(
                          lcFirmNumber,
                          lcClientCode,
                          StringResources.ReadString(25930),
                          StringResources.ReadString(68652),
                          StringResources.ReadString(8285),
                          StringResources.ReadString(25994),
                          string.Empty,
                          lcDataString,
                          lcFinancialYear,
                          lcBranchId);

            if (lcCLientCode.Substring(0, 2) == StringResources.ReadString(2472))
            {
                try
                {
                    // When the client lookup fails, lcClientRecord stays empty and the final
                    // section reports the client code instead of processing contracts.
                    lcMessageLog = LookupClientRecord(lcFirmNumber,
                        lcFinancialYear,
                        lcBranchId,
                        lcClientCode,
                        lcDataString);

                    if (lcMessageLog.Substring(0, 2) == StringResources.ReadString(2472))
                    {
                        
                        // Skips the two-character status and the character after it, leaving the
                        // record text passed later to SendArchiveReport.
                        lcClientRecord = lcMessageLog.Substring(3);


                        for (int i = 0; i < sPcodesPhysical.Count(); i++)
                        {
                            if (sPcodesPhysical[i] == "")
                            {
                                break;
                            }

                            string[] lcContractDetail = sPcodesPhysical[i].Split('~');
                            // Any parse failure here or a short entry throws into the outer catch,
                            // which abandons the remaining contracts and returns a fixed error
                            // string.
                            DateTime ldContractDate = DateTime.ParseExact(lcContractDetail[5], StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(15129)));
                            // A contract dated after the live cutoff date switches the archive
                            // list to the second configured list; other contracts use the first
                            // list.
                            if (lcCurrentDate < ldContractDate)
                            {
                                lcDataArray = lcDataDB;
                            }
                            else
                            {
                                lcDataArray = lcDataLive;
                            }

                            // One formatted date is reused in every fragment, so all the query
                            // parts filter on the same contract date.
                            string lcQueryDate = ldContractDate.ToString(StringResources.ReadString(68992));
                            // Caller-supplied values pass through EscapeSqlLiteral before they are
                            // formatted into the query text; the fragments and their placeholders
                            // come from resource strings.
                            string lcContractNumber = EscapeSqlLiteral(lcContractDetail[0]);
                            StringBuilder lcQuery = new StringBuilder();
                            lcQuery.AppendFormat(StringResources.ReadString(68695), EscapeSqlLiteral(lcClientCode));
                            lcQuery.AppendFormat(StringResources.ReadString(68859), EscapeSqlLiteral(lcFirmNumber));
                            lcQuery.AppendFormat(StringResources.ReadString(68906));
                            lcQuery.AppendFormat(StringResources.ReadString(68915), lcQueryDate, StringResources.ReadString(69009), lcContractNumber);
                            lcQuery.AppendFormat(StringResources.ReadString(69012), lcQueryDate, StringResources.ReadString(69009));
                            lcQuery.AppendFormat(StringResources.ReadString(69012), lcQueryDate, EscapeSqlLiteral(lcTerminalCode));
                            lcQuery.AppendFormat(StringResources.ReadString(69091), lcQueryDate, StringResources.ReadString(69009));
                            lcQuery.AppendFormat(StringResources.ReadString(69091), lcQueryDate, EscapeSqlLiteral(lcTerminalCode));
                            lcQuery.AppendFormat(StringResources.ReadString(69180), lcQueryDate, StringResources.ReadString(69009), lcContractNumber);
                            lcQuery.AppendFormat(StringResources.ReadString(69257), lcQueryDate, StringResources.ReadString(69009), lcContractNumber);
                            lcQuery.AppendFormat(StringResources.ReadString(69328));
                            // The full query is logged before it runs, so failed lookups can be
                            // matched to their SQL.
                            WriteMessageLog(StringResources.ReadString(69337) + lcQuery.ToString(), false);

                            // Derives a four-character financial-year tag from characters 3–4 and
                            // 8–9 of field 5. With "02" at 3–4 and "24" at 8–9, the months 1–3
                            // branch gives "23"+"24" = "2324". With "07" at 3–4 the else branch
                            // gives "24"+"25" = "2425".
                            if (Convert.ToInt16(lcContractDetail[5].Substring(3, 2)) >= 1 
                                && Convert.ToInt16(lcContractDetail[5].Substring(3, 2)) <= 3)
                            {
                                sFinancialyear = (Convert.ToInt16(lcContractDetail[5].Substring(8, 2)) - 1).ToString()
                + lcContractDetail[5].Substring(8, 2);
                            }
                            else
                            {
                                sFinancialyear = lcContractDetail[5].Substring(8, 2)
                + (Convert.ToInt16(lcContractDetail[5].Substring(8, 2)) + 1).ToString();
                            }

                            lcFileName = "";
                            // Every entry containing the tag is visited without a break, so when
                            // several entries match, the last one's second '*' part wins.
                            for (int idbCount = 0;
                                idbCount < lcDataArray.Count();
                                idbCount++)
                            {
                                if (lcDataArray[idbCount].Contains(sFinancialyear))
                                {
                                    string[] lcSetData = lcDataArray[idbCount].Split('*');
                                    lcFileName = lcSetData[1];
                                }
                            }

                            // lcFileName is reset for each contract, so a contract with no match
                            // is logged and skipped.
                            if (lcFileName == "")
                            {
                                WriteMessageLog(StringResources.ReadString(69364)
                                    + sFinancialyear + StringResources.ReadString(51578) + lcFileName, false);
                            }
                            else
                            {


                                // Overwrites the shared member LdDigital for each contract, so it
                                // ends up holding the last archive target used.
                                LdDigital = new UserObject()
                                {
                                    UserName = lcDBUserName,
                                    Password = lcDBUserPassword,
                                    ConnectTo = lcFileName
                                };

                                ConnectDatabase oArchiveConn;
                                try
                                {
                                    oArchiveConn = new ConnectDatabase(LdDigital);
                                }

                                catch (Exception)
                                {
                                    // A connection that cannot be constructed only skips this
                                    // contract; the loop continues with the next one.
                                    WriteMessageLog(StringResources.ReadString(69500) + lcFileName, false);
                                    continue;
                                }



                                // If ConnectToDatabase returns false, the contract is added to
                                // neither the found list nor the missing list.
                                if (oArchiveConn.ConnectToDatabase())
                                {
                                    odt = oArchiveConn.GetData(lcQuery.ToString());
                                    // The success check reads the status prefix from
                                    // oConn.gcErrormessage. When it fails, the text after the
                                    // first two characters is appended to resource 794 to form
                                    // strMsg.
                                    if (Convert.ToBoolean(oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(2472)))
                                    {
                                        if (odt != null && odt.Rows.Count == 0)
                                        {
                                            // No rows marks the contract as missing. The call logs
                                            // the message left by the previous contract before
                                            // strMsg is replaced.
                                            lcDeleteTable = lcDeleteTable == "" ? lcContractDetail[4] : lcDeleteTable + lcSeparator + lcContractDetail[4];
                                            WriteMessageLog(strMsg, false);
                                            strMsg = StringResources.ReadString(69644);
                                        }
                                        else
                                        {
                                            // A contract is counted as found once any row exists.
                                            // It can also land in the missing list below when its
                                            // PDF bytes or file name are empty.
                                            lcFoundContracts = lcFoundContracts == "" ? lcContractDetail[4] : lcFoundContracts + lcSeparator + lcContractDetail[4];
                                            // A database null in the PDF column gives null here
                                            // and reaches the empty check below.
                                            byte[] lcPdfContent = odt.Rows[0][StringResources.ReadString(69721)] as byte[];

                                            // Only the first row is used. Both the PDF bytes and a
                                            // non-blank file-name column are needed before
                                            // anything is written.
                                            if (lcPdfContent != null && lcPdfContent.Length > 0
                                                && !string.IsNullOrWhiteSpace(Convert.ToString(odt.Rows[0][StringResources.ReadString(69748)])))
                                            {
                                                // The file name comes from the row itself, so two
                                                // contracts sharing a name end with the second PDF
                                                // in place.
                                                lcPdfFilePath = lcFileSavePath + StringResources.ReadString(5413) + Convert.ToString(odt.Rows[0][StringResources.ReadString(69748)]);
                                                // Create truncates any existing file before the
                                                // PDF is written.
                                                FileStream oFileStream = new FileStream(lcPdfFilePath, FileMode.Create, FileAccess.ReadWrite);
                                                oFileStream.Write(lcPdfContent, 0, lcPdfContent.Length);
                                                oFileStream.Close();
                                                oFileStream = null;
                                                // This message is not logged here; the next contract
                                                // without a PDF logs it before replacing it.
                                                strMsg = StringResources.ReadString(69767);
                                            }
                                            else
                                            {
                                                // This assignment adds to the contracts already
                                                // collected as missing.
                                                lcDeleteTable = lcDeleteTable == "" ? lcContractDetail[4] + StringResources.ReadString(8041) : lcDeleteTable + lcSeparator + lcContractDetail[4] + StringResources.ReadString(8041);
                                                WriteMessageLog(strMsg, false);
                                                strMsg = StringResources.ReadString(69846);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        strMsg = StringResources.ReadString(794) + oConn.gcErrormessage.Substring(2);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when LookupClientRecord returns without the success prefix; no
                        // contracts are processed.
                        strMsg = StringResources.ReadString(68187) + lcFileName;
                        WriteMessageLog(strMsg, false);
                    }


                }

                catch (Exception ex)
                {
                    // Any exception from the lookups, parsing, queries or file writes ends up
                    // here. The handler disconnects, logs the request and the stack trace, and
                    // returns a fixed string instead of rethrowing.
                    oConnDisconnnect();
                    FaultException faultEx = new FaultException(ex.Message);
                    strMsg = StringResources.ReadString(26504)
                                                 + MethodBase.GetCurrentMethod().Name
                                                 + StringResources.ReadString(4910) + Environment.NewLine
                                                 + StringResources.ReadString(26369)
                                                 + lcDetailedLogging + Environment.NewLine
                                                 + StringResources.ReadString(16496)
                                                 + faultEx.ToString() + Environment.NewLine
                                                 + StringResources.ReadString(26563)
                                                 + ex.StackTrace.ToString() + Environment.NewLine;

                    WriteMessageLog(strMsg, false);

                    Kill(oConn);
                    return StringResources.ReadString(69925);
                }
            }
            else
            {
                // The OptionHistory result itself becomes the return value, so the caller sees
                // that method's message.
                strMsg = lcCLientCode;
                WriteMessageLog(strMsg, false);

                Kill(oConn);
                return strMsg;
            }

            oConnDisconnnect();

            #region Final Message
            // An empty client record means the lookup failed or returned nothing after its prefix.
            // The reply then names the client code.
            if (lcClientRecord == "")
            {
                WriteMessageLog(StringResources.ReadString(70012) + lcClientRecord, false);
                strMsg = StringResources.ReadString(70051) + lcClientCode;
            }
            else
            {
                // With both found and missing contracts, the report is sent and the reply lists
                // both groups. A failed report returns its own message at once.
                if (lcFoundContracts != "" && lcDeleteTable != "")
                {
                    strMsg = SendArchiveReport(lcClientRecord, lcClientCode, "");
                    if (strMsg.Substring(0, 2) != StringResources.ReadString(2472))
                    {
                        WriteMessageLog(StringResources.ReadString(70114) + strMsg, false);
                        Kill(oConn);
                        return strMsg;
                    }
                    strMsg = StringResources.ReadString(70165) + lcFoundContracts + StringResources.ReadString(70206) + lcClientRecord;
                    strMsg = strMsg + Environment.NewLine + StringResources.ReadString(70225) + lcDeleteTable;
                }

                // Same send as above when every found contract also had a usable PDF, or none were
                // marked missing.
                if (lcFoundContracts != "" && lcDeleteTable == "")
                {
                    strMsg = SendArchiveReport(lcClientRecord, lcClientCode, "");
                    if (strMsg.Substring(0, 2) != StringResources.ReadString(2472))
                    {
                        WriteMessageLog(StringResources.ReadString(70114) + strMsg, false);
                        Kill(oConn);
                        return strMsg;
                    }
                    strMsg = StringResources.ReadString(70165) + lcFoundContracts + StringResources.ReadString(70206) + lcClientRecord;
                }

                // With no found contracts, no report is sent. This branch and the next give the
                // same message whether or not any contracts were marked missing.
                if (lcFoundContracts == "" && lcDeleteTable == "")
                {
                    WriteMessageLog(StringResources.ReadString(70302), false);
                    strMsg = StringResources.ReadString(70371);
                }

                if (lcFoundContracts == "" && lcDeleteTable != "")
                {
                    WriteMessageLog(StringResources.ReadString(70302), false);
                    strMsg = StringResources.ReadString(70371);
                }
            }
            // Any result still lacking the success prefix is replaced by a generic message
            // followed by the current method's name.
            strMsg = strMsg.Substring(0, 2) == StringResources.ReadString(2472) ? strMsg
                                               : StringResources.ReadString(70442) + MethodBase.GetCurrentMethod().Name;

            Kill(oConn);
            return strMsg;
            #endregion
        }


        /// <summary>
        /// Records the request, looks up the client record and sends the archive report for
        /// lcFileName, with an empty client code. The date and exchange-operation parameters are
        /// not read in this body.
        /// </summary>
        public string sendForm10DB(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientcode, string lcLoginDate, string lcStartDate,
            string lcEndDate, string lcExchangeOperation, string lcDataString, string lcFileName, string lcMenuName)
        {
            #region [ Variable declarations ]

            string lcMessage = string.Empty;
            string strMsg = "";

            #endregion [ Variable declarations ]

            lcClientcode = Decodethestring(lcClientcode.Trim(), true);

            // The result of this call is only used in the log message below, since it is
            // overwritten afterwards.
            lcMessage = OptionHistory(
                   lcFirmNumber,
                   lcClientcode,
                   StringResources.ReadString(25930),
                   StringResources.ReadString(70467),
                   StringResources.ReadString(8285),
                   StringResources.ReadString(25994),
                   string.Empty,
                   lcDataString,
                   lcFinancialYear,
                   lcBranchId);

            // This result decides the path; the OptionHistory message is kept only for the failure
            // log.
            strMsg = LookupClientRecord(lcFirmNumber,
               lcFinancialYear,
               lcBranchId,
               lcClientcode,
               lcDataString);
            if (strMsg.Substring(0, 2) == StringResources.ReadString(2472))
            {
                // Substring(3) drops the status prefix and its following character, as in
                // sendDigitalContracts.
                lcMessage = SendArchiveReport(strMsg.Substring(3), "", lcFileName);
            }
            else
            {
                WriteMessageLog(StringResources.ReadString(14940) + MethodBase.GetCurrentMethod().Name + Environment.NewLine
                                                                  + StringResources.ReadString(40358) + lcMessage, false);
                // The lookup's own message becomes the return value when the client record cannot
                // be found.
                lcMessage = strMsg;
            }

            Kill(oConn);
            // A successful report is replaced by a fixed resource reply; any other message, from
            // the lookup or the report, is returned as is.
            return lcMessage.Substring(0, 2) == StringResources.ReadString(2472)
                                          ? StringResources.ReadString(70498)
                                          : lcMessage;
        }

        #endregion [ Public methods of the web service ]

    }
}
