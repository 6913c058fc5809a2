/*
 * Finds a client's stored digital contract archives, unpacks them into a folder under the
 * application base directory and returns a status string. viewDigitalContracts walks a
 * '|'-separated list of '~'-separated contract records. For each record it picks a database server
 * from configured lists by the record's financial year and queries that server for the archive. On
 * the first hit it writes the zip bytes to disk and passes each expected entry to
 * ExtractAndRenameContractEntry, which extracts the entry, renames it with a timestamp and hands
 * the new name back through a ref parameter. Before each connection the credentials are also
 * stored in the shared LdDigital member.
 */
using System;
using System.Net.Sockets;using System.Net;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Text;
using ldNSDLDLL;
using System.Net.Mail;
using Newtonsoft.Json;
using clientlevel;
using System.Web;
using System.IO.Compression;
using Ionic.Zip;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.IO;
using Microsoft.VisualBasic;
using System.Globalization;
using System.Reflection;
using App.Models;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Oracle.ManagedDataAccess.Client;
namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string viewDigitalContracts(string lcFirmNumber, string lcClientCode, string lcContractDate,
       string lcTerminalCode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcSelctedList, string lcMenuName)
        {
            DataTable loDs = new DataTable();
            DateTime ldCloseDate = DateTime.Now;
            string lcCloseDate = getWebConfigColl(StringResources.ReadString(68308), true, out loDs, "", "");
            string[] lcNewServerList = null;
            string lcConnectTo = "";
            // The decoded client code is the value used in the history entry, the query and the
            // error log.
            lcClientCode = Decodethestring(lcClientCode.Trim(), true);

            try
            {
                ldCloseDate = DateTime.ParseExact(lcCloseDate, StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(44376)));
                lcNewServerList = getWebConfigColl(StringResources.ReadString(68459), true, out loDs, "", "").Split('|');
            }
            catch
            {
                // Any exception while parsing the close date or reading the newer server list ends
                // the call here, before any history is written or any connection is made.
                return StringResources.ReadString(68512);
            }

            string lcUserName = getWebConfigColl(StringResources.ReadString(68350), true, out loDs, "", "");
            string lcPassword = getWebConfigColl(StringResources.ReadString(68381), true, out loDs, "", "");
            string[] lcServerList = getWebConfigColl(StringResources.ReadString(68412), true, out loDs, "", "").Split('|');
            string storedFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333));
            string lcZipFilePath = "";
            string lcFileName = "";
            string lcRetValue = "";
            string lcFinYear = "";
            loDs = null;
            // Each item is one selected contract. Split on '~', field 0 is the contract number and
            // field 5 is the contract date.
            string[] lcSelectedData = lcSelctedList.Split('|');

            string lcSeparator = StringResources.ReadString(8083);
            string lcParamString = lcFirmNumber + lcSeparator + lcClientCode + lcSeparator + lcContractDate + lcSeparator + lcTerminalCode + lcSeparator +
                lcBranchId + lcSeparator + lcFinancialYear + lcSeparator + lcDataString + lcSeparator + lcSelctedList + lcSeparator + lcConnectTo;
            bool llNoData = true;
            // One history entry is written per call, not per selected contract.
            OptionHistory(lcFirmNumber, lcClientCode, StringResources.ReadString(25930), StringResources.ReadString(65911), StringResources.ReadString(8285), StringResources.ReadString(25994), "", lcDataString, lcFinancialYear, lcBranchId);

            try
            {
                for (int lnCnt = 0; lnCnt < lcSelectedData.Length; lnCnt++)
                {
                    // An empty item ends the whole list, so any items after it are never
                    // processed.
                    if (lcSelectedData[lnCnt] == "")
                    {
                        break;
                    }
                    string[] lcSplitData = lcSelectedData[lnCnt].Split('~');
                    DateTime ldContractDate = DateTime.ParseExact(lcSplitData[5], StringResources.ReadString(1728), new CultureInfo(StringResources.ReadString(15129)));
                    // Once a record falls after the close date, lcServerList stays switched to the
                    // newer list for all later records in the same call.
                    if (ldCloseDate < ldContractDate)
                    {
                        lcServerList = lcNewServerList;
                    }

                    // Caller-supplied values are passed through EscapeSqlLiteral before being
                    // formatted into the query text; the contract date goes in as a re-formatted
                    // DateTime rather than the raw text.
                    string lcEscClientCode = EscapeSqlLiteral(lcClientCode);
                    string lcEscFirmNumber = EscapeSqlLiteral(lcFirmNumber);
                    string lcEscTerminalCode = EscapeSqlLiteral(lcTerminalCode);
                    string lcEscContractNo = EscapeSqlLiteral(lcSplitData[0]);
                    string lcDateText = ldContractDate.ToString(StringResources.ReadString(68992));
                    string lcEmptyValue = StringResources.ReadString(69009);

                    StringBuilder loQuery = new StringBuilder();
                    loQuery.AppendFormat(StringResources.ReadString(68695), lcEscClientCode);
                    loQuery.AppendFormat(StringResources.ReadString(68859), lcEscFirmNumber);
                    loQuery.AppendFormat(StringResources.ReadString(68906));
                    loQuery.AppendFormat(StringResources.ReadString(68915), lcDateText, lcEmptyValue, lcEscContractNo);
                    loQuery.AppendFormat(StringResources.ReadString(69012), lcDateText, lcEmptyValue);
                    loQuery.AppendFormat(StringResources.ReadString(69012), lcDateText, lcEscTerminalCode);
                    loQuery.AppendFormat(StringResources.ReadString(69091), lcDateText, lcEmptyValue);
                    loQuery.AppendFormat(StringResources.ReadString(69091), lcDateText, lcEscTerminalCode);
                    loQuery.AppendFormat(StringResources.ReadString(69180), lcDateText, lcEmptyValue, lcEscContractNo);
                    loQuery.AppendFormat(StringResources.ReadString(69257), lcDateText, lcEmptyValue, lcEscContractNo);
                    loQuery.AppendFormat(StringResources.ReadString(69328));

                    // The date text must hold a two-digit month at characters 3–4 and the last two
                    // year digits at 8–9, or Substring or ToInt16 throws into the outer catch.
                    // Months 1–3 belong to the year that started the previous April, so
                    // "15/02/2023" gives "22"+"23" = "2223" and "15/07/2023" gives "23"+"24" =
                    // "2324".
                    int lnMonth = Convert.ToInt16(lcSplitData[5].Substring(3, 2));
                    if (lnMonth >= 1 && lnMonth <= 3)
                    {
                        lcFinYear = (Convert.ToInt16(lcSplitData[5].Substring(8, 2)) - 1).ToString() + lcSplitData[5].Substring(8, 2);
                    }
                    else
                    {
                        lcFinYear = lcSplitData[5].Substring(8, 2) + (Convert.ToInt16(lcSplitData[5].Substring(8, 2)) + 1).ToString();
                    }

                    // Server entries are '*'-separated with the connection target in field 1. The
                    // loop does not stop at the first match, so when several entries contain the
                    // year text, the last one wins.
                    for (int lnSrv = 0; lnSrv < lcServerList.Length; lnSrv++)
                    {
                        if (lcServerList[lnSrv].Contains(lcFinYear))
                        {
                            lcConnectTo = lcServerList[lnSrv].Split('*')[1];
                        }
                    }

                    // With no server for the year, the record is logged and skipped, and the loop
                    // moves on to the next selected contract.
                    if (lcConnectTo == "")
                    {
                        WriteMessageLog(StringResources.ReadString(71653) + lcFinYear + StringResources.ReadString(51578) + lcConnectTo, false);
                    }
                    else
                    {
                        UserObject loUser = new UserObject();
                        loUser.UserName = lcUserName;
                        loUser.Password = lcPassword;
                        loUser.ConnectTo = lcConnectTo;
                        // LdDigital is the shared member that ConnectDatabase is built from, so it
                        // must be set before the constructor runs.
                        LdDigital = loUser;
                        ConnectDatabase oDatabase = null;
                        try
                        {
                            oDatabase = new ConnectDatabase(LdDigital);
                        }
                        catch (Exception)
                        {
                            WriteMessageLog(StringResources.ReadString(71789) + lcConnectTo, false);
                            // A constructor failure only skips this record; the remaining selected
                            // contracts are still tried.
                            continue;
                        }
                        if (oDatabase.ConnectToDatabase())
                        {
                            loDs = oDatabase.GetData(loQuery.ToString());
                            if (loDs != null)
                            {
                                // Zero rows only sets a message. The loop continues, and the
                                // message is kept only if a later record does not replace it.
                                if (loDs.Rows.Count == 0)
                                {
                                    lcRetValue = StringResources.ReadString(71933);
                                    WriteMessageLog(lcRetValue, false);
                                }
                                else
                                {
                                    // Only the first returned row is used. llNoData is cleared as
                                    // soon as any row comes back, even if its archive turns out to
                                    // be unusable.
                                    llNoData = false;
                                    byte[] lbZipData = (byte[])loDs.Rows[0][StringResources.ReadString(69721)];
                                    if (lbZipData != null && lbZipData.Length > 0 && !string.IsNullOrWhiteSpace(Convert.ToString(loDs.Rows[0][StringResources.ReadString(69748)])))
                                    {
                                        lcZipFilePath = storedFilePath + StringResources.ReadString(5413) + Convert.ToString(loDs.Rows[0][StringResources.ReadString(69748)]);
                                        lcFileName = Convert.ToString(loDs.Rows[0][StringResources.ReadString(69748)]);
                                        string lcFileSep = StringResources.ReadString(70929);
                                        // The six candidate entry names share the part of the
                                        // stored file name before the first separator. If the
                                        // separator is missing, IndexOf returns -1, Substring
                                        // throws, and the outer catch returns the
                                        // connection-failure message.
                                        string lcEntry1 = lcFileName.Substring(0, lcFileName.IndexOf(lcFileSep)) + StringResources.ReadString(70932);
                                        string lcEntry2 = lcFileName.Substring(0, lcFileName.IndexOf(lcFileSep)) + StringResources.ReadString(70941);
                                        string lcEntry3 = lcFileName.Substring(0, lcFileName.IndexOf(lcFileSep)) + StringResources.ReadString(70958);
                                        string lcEntry4 = lcFileName.Substring(0, lcFileName.IndexOf(lcFileSep)) + StringResources.ReadString(70967);
                                        string lcEntry5 = lcFileName.Substring(0, lcFileName.IndexOf(lcFileSep)) + StringResources.ReadString(70984);
                                        string lcEntry6 = lcFileName.Substring(0, lcFileName.IndexOf(lcFileSep)) + StringResources.ReadString(70995);

                                        FileStream loStream = new FileStream(lcZipFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                                        loStream.Write(lbZipData, 0, lbZipData.Length);
                                        loStream.Close();
                                        loStream = null;
                                        try
                                        {
                                            string lcExtractPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333));
                                            // lcZipFilePath is already rooted at the base
                                            // directory, so Path.Combine returns it unchanged and
                                            // lcZipPath names the file just written.
                                            string lcZipPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333), lcZipFilePath);
                                            using (Ionic.Zip.ZipFile loZip = Ionic.Zip.ZipFile.Read(lcZipPath))
                                            {
                                                // Entries are tried in pairs: first the variant
                                                // whose suffix is rewritten, then the one that
                                                // already carries the target suffix. Absent entries
                                                // are skipped, and each extracted one overwrites
                                                // lcFileName, so the returned name is that of the
                                                // last entry found.
                                                ExtractAndRenameContractEntry(loZip, lcEntry2, StringResources.ReadString(70941), StringResources.ReadString(70932), lcExtractPath, ref lcFileName);
                                                ExtractAndRenameContractEntry(loZip, lcEntry1, null, StringResources.ReadString(70932), lcExtractPath, ref lcFileName);
                                                ExtractAndRenameContractEntry(loZip, lcEntry4, StringResources.ReadString(70967), StringResources.ReadString(70958), lcExtractPath, ref lcFileName);
                                                ExtractAndRenameContractEntry(loZip, lcEntry3, null, StringResources.ReadString(70958), lcExtractPath, ref lcFileName);
                                                ExtractAndRenameContractEntry(loZip, lcEntry6, StringResources.ReadString(70995), StringResources.ReadString(70984), lcExtractPath, ref lcFileName);
                                                ExtractAndRenameContractEntry(loZip, lcEntry5, null, StringResources.ReadString(70984), lcExtractPath, ref lcFileName);
                                            }
                                            // The downloaded zip is removed once extraction
                                            // finishes, leaving only the renamed entries in the
                                            // folder.
                                            File.Delete(lcZipPath);
                                            lcRetValue = StringResources.ReadString(883) + lcFileName;
                                            Kill(oConn);
                                            // The first record that extracts without an exception
                                            // ends the call, so later selected contracts are not
                                            // looked at.
                                            return lcRetValue;
                                        }
                                        catch (Exception aEx)
                                        {
                                            Kill(oConn);
                                            oConnDisconnnect();
                                            lcRetValue = StringResources.ReadString(794) + aEx.Message.ToString() + Environment.NewLine + aEx.StackTrace.ToString();
                                            WriteMessageLog(lcRetValue, false);
                                            // A failed extraction is logged with its stack trace,
                                            // but the method continues with the next selected
                                            // contract instead of returning.
                                            lcRetValue = StringResources.ReadString(72046);
                                        }
                                    }
                                    else
                                    {
                                        lcRetValue = StringResources.ReadString(72046);
                                        WriteMessageLog(lcRetValue, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The error text is read from oConn, not from oDatabase, and its first
                            // two characters are dropped before logging.
                            if (oConn.gcErrormessage != null)
                            {
                                lcRetValue = StringResources.ReadString(794) + oConn.gcErrormessage.Substring(2);
                                WriteMessageLog(lcRetValue, false);
                                lcRetValue = StringResources.ReadString(70371);
                            }
                            else
                            {
                                lcRetValue = StringResources.ReadString(70371);
                                WriteMessageLog(lcRetValue, false);
                            }
                        }
                    }
                }
            }
            catch (Exception User32erEx)
            {
                // Any exception not caught closer to its source lands here: it is logged with the
                // full parameter string, and the call returns the connection-failure message.
                oConnDisconnnect();
                WriteMessageLog(StringResources.ReadString(26504) + MethodBase.GetCurrentMethod().Name + StringResources.ReadString(4910) + Environment.NewLine +
                    StringResources.ReadString(26369) + lcParamString + Environment.NewLine +
                    StringResources.ReadString(16496) + User32erEx.Message.ToString() + Environment.NewLine +
                    StringResources.ReadString(26563) + User32erEx.StackTrace.ToString() + Environment.NewLine, false);
                lcRetValue = StringResources.ReadString(70371);
                Kill(oConn);
                return lcRetValue;
            }
            oConnDisconnnect();
            // The no-data message applies only when no query returned a row. Otherwise the message
            // from the last record processed is returned.
            if (llNoData == true)
            {
                lcRetValue = StringResources.ReadString(71933);
            }
            Kill(oConn);
            return lcRetValue;
        }

        /// <summary>
        /// Extracts one named entry from an open archive into lcExtractPath and renames it. When
        /// lcOldSuffix is given, it is first replaced by lcNewSuffix; the name is then cut before
        /// its first separator, and the current time, formatted, plus lcNewSuffix is appended. For
        /// example, with an old suffix of "_a" and a new suffix of "_b", an entry "X_a" is renamed
        /// to "X" + time + "_b" when the separator is "_". File.Move throws if the target already
        /// exists, and the exception reaches the caller's catch.
        /// </summary>
        private void ExtractAndRenameContractEntry(Ionic.Zip.ZipFile loZip, string lcEntryName, string lcOldSuffix, string lcNewSuffix, string lcExtractPath, ref string lcFileName)
        {
            if (!loZip.ContainsEntry(lcEntryName))
            {
                return;
            }
            // The selection string is a fixed prefix followed by the entry name. Existing files of
            // the same name are replaced silently.
            loZip.ExtractSelectedEntries(StringResources.ReadString(71016) + lcEntryName, null, lcExtractPath, ExtractExistingFileAction.OverwriteSilently);
            string lcExtractedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333), lcEntryName);
            lcFileName = lcOldSuffix != null ? lcEntryName.Replace(lcOldSuffix, lcNewSuffix) : lcEntryName;
            // lcFileName is changed only for entries that exist, so the caller keeps its earlier
            // value when an entry is missing.
            lcFileName = lcFileName.Substring(0, lcFileName.IndexOf(StringResources.ReadString(70929))) + DateTime.Now.ToString(StringResources.ReadString(71031)) + lcNewSuffix;
            string lcRenamedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333), lcFileName);
            File.Move(lcExtractedFile, lcRenamedFile);
        }
    }
}
