/*
 * Serves voucher payment details, client payment details and IPV status as JSON strings. It also
 * has two helpers, one for XML export and one that rewrites ledger text by character substitution.
 * Each query method checks or opens a connection through Initconnection or OptionHistory. It then
 * builds SQL from Queries fragments, passing firm, year and client values through
 * EscapeSqlLiteral, loads a DataTable with oConn.Ld_Datatable, and serializes it with
 * DataTableToJSONWithJSONNet behind Header.lcsuccessCurlyBrace. The shared oConn is released with
 * Kill on each return path of these methods, and failures are logged with WriteMessageLog and
 * returned to the caller as a generic Header.ServerError naming the method.
 */
using System;
using System.Data;
using System.Reflection;
using Microsoft.VisualBasic;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Runs two queries: a header query that yields Payment_Status, then a detail query.
        /// Returns an empty string for some menus, a not-available message when there is no header
        /// row, or one success string that holds both JSON tables.
        /// </summary>
        public string getVoucherDetails(string lcFirmNumber, string lcUserName, string lcPassword, string lcDataString, string lcFinancialYear, string lcBranchId, string VoucherNumber, out DataTable dtVoucher, string lcMenuName)
        {
            DataTable dt = new DataTable();
            string lcErrormsg = string.Empty;
            string Jsonresult = string.Empty;
            dtVoucher = new DataTable();
            try
            {
                Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                // The menu name is uppercased before Contains, so the listed menus match in any
                // case and return an empty string without running a query.
                if (lcMenuName.ToUpper().Contains(Header.LoginSummary) || lcMenuName.ToUpper().Contains("RECEIVE UPDATE TRANSACTIONS"))
                {
                    Kill(oConn);
                    return "";
                }
                // The header query filters on firm, voucher number and the first four characters
                // of lcFinancialYear, so a year string shorter than four characters throws and
                // ends in the catch.
                string lcSqlstr = Queries.GetVoucherDetails + EscapeSqlLiteral(lcFirmNumber) + "," + Queries.VoucherNumber + Queries.Br + EscapeSqlLiteral(VoucherNumber) + Queries.VoucherNumber + Queries.VoucherNumber_01 + EscapeSqlLiteral(lcFinancialYear.Substring(0, 4)) + Queries.VoucherNumber_02;
                // Voucher numbers starting with "77" use the VoucherNumber_New fragment in place
                // of VoucherNumber. A voucher shorter than two characters throws here.
                if (VoucherNumber.Substring(0, 2) == "77")
                {
                    lcSqlstr = Queries.GetVoucherDetails + EscapeSqlLiteral(lcFirmNumber) + "," + Queries.VoucherNumber_New + Queries.Br + EscapeSqlLiteral(VoucherNumber) + Queries.VoucherNumber + Queries.VoucherNumber_01 + EscapeSqlLiteral(lcFinancialYear.Substring(0, 4)) + Queries.VoucherNumber_02;
                }
                dt = oConn.Ld_Datatable(lcSqlstr);
                if (dt == null || dt.Rows.Count == 0) { Kill(oConn); return "Payment Details Not Available.!"; }
                // Only the first row's Payment_Status is read, cast to short. It later decides
                // whether the detail columns are rewritten.
                var dtstatus = (short)dt.Rows[0]["Payment_Status"];
                Jsonresult = DataTableToJSONWithJSONNet(dt);
                lcErrormsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                // The first character picks the detail query. V or W adds the as-on-date,
                // availability and amount-from fragments and filters on that prefix. Any other
                // voucher is filtered as attributes3 plus FurtherFilter.
                if (VoucherNumber.Substring(0, 1) == "V" || VoucherNumber.Substring(0, 1) == "W")
                {
                    lcSqlstr = Queries.GetVoucherDetails_01;
                    lcSqlstr += Queries.ChqAcNo;
                    lcSqlstr += Queries.AsOnDate;
                    lcSqlstr += Queries.UpiId;
                    lcSqlstr += Queries.Avalibility;
                    lcSqlstr += Queries.VouchDt;
                    lcSqlstr += Queries.BillRef + EscapeSqlLiteral(lcFirmNumber) + Queries.BillRef_01;
                    lcSqlstr = lcSqlstr + Queries.VoucherNumber_New + EscapeSqlLiteral(VoucherNumber) + Queries.VoucherNumber + Queries.VoucherNumber_01 + VoucherNumber.Substring(0, 1);
                    lcSqlstr += Queries.VoucherNumber_03;
                    lcSqlstr += "&attributes2=" + EscapeSqlLiteral(lcFinancialYear.Substring(0, 4)) + Queries.VoucherNumber_02;
                    lcSqlstr += Queries.AmountFrom;
                    lcSqlstr += Queries.AmountFrom_02;
                }
                else
                {
                    lcSqlstr = Queries.GetVoucherDetails_01;
                    lcSqlstr += Queries.ChqAcNo;
                    lcSqlstr += Queries.UpiId;
                    lcSqlstr += Queries.AmountFrom_01;
                    lcSqlstr += Queries.BillRef + EscapeSqlLiteral(lcFirmNumber) + Queries.BillRef_01;
                    lcSqlstr += Queries.VouchDt;
                    lcSqlstr += "&attributes2=" + EscapeSqlLiteral(lcFinancialYear.Substring(0, 4)) + Queries.VoucherNumber_02;
                    lcSqlstr += "&attributes2=" + EscapeSqlLiteral(lcFinancialYear.Substring(0, 4)) + Queries.VoucherNumber_02;
                    lcSqlstr += "&attributes3=" + EscapeSqlLiteral(VoucherNumber) + Queries.VoucherNumber_02;
                    lcSqlstr += Queries.FurtherFilter;
                }

                dt = oConn.Ld_Datatable(lcSqlstr);

                foreach (DataRow dr in dt.Rows)
                {
                    // With status 1, four text columns are passed through getcbjodetails. Any
                    // other status leaves the stored values as they are. AcceptChanges then clears
                    // the row's pending-edit state.
                    if (dtstatus == 1)
                    {
                        dr["Payment Mode"] = getcbjodetails(dr["Payment Mode"].ToString(), 0);
                        dr["Payment Type"] = getcbjodetails(dr["Payment Type"].ToString(), 0);
                        dr["Voucher Type"] = getcbjodetails(dr["Voucher Type"].ToString(), 0);
                        dr["Deposit Bank"] = getcbjodetails(dr["Deposit Bank"].ToString(), 0);
                        dr.AcceptChanges();
                    }
                }


                Kill(oConn);
                // Builds success prefix + header JSON + "," + detail JSON + "}", so both tables
                // sit side by side in one object body.
                return Header.lcsuccessCurlyBrace + Jsonresult + "," + DataTableToJSONWithJSONNet(dt) + "}";
            }
            catch (Exception ex)
            {
                // Exception details go only to the log. The caller gets the generic message with
                // the method name.
                WriteMessageLog(Queries.StringNew + "Method Name :" + MethodBase.GetCurrentMethod().Name + Queries.StringNew + "Error Message :" + ex.Message + Queries.StringNew + "Error Trace :" + ex.StackTrace, false);
                Kill(oConn);
                return Header.ServerError + ": " + "Method Name: " + MethodBase.GetCurrentMethod().Name;
            }
        }

        public string getPaymentdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcUserAction)
        {
            clientlevel.Thinclientlevel.Clientlogin oClientLogin = new clientlevel.Thinclientlevel.Clientlogin();
            // The client code is decoded first, so OptionHistory and Paymentdetails both receive
            // the decoded form.
            tcClientcode = Decodethestring(tcClientcode, true);
            string lcErrormsg = "";
            string lcJsonResult = string.Empty;
            string result = string.Empty;
            DataTable dt = new DataTable();
            lcErrormsg = OptionHistory(lcFirmNumber, tcClientcode, Header.LcventurelLD, Header.lcMobileDLL, Header.tcUserCode, Header.UserAction, "", lcDataString, lcFinancialYear, lcBranchId);
            // Success is judged by the first two characters. On failure, only messages containing
            // lcOptionMessage1 reach the caller; any other message becomes ServerError.
            if (lcErrormsg.Substring(0, 2) == Header.lcSuccess)
            {
                try
                {
                    dt = oClientLogin.Paymentdetails(tcClientcode, tcUserAction, oConn);
                    // Paymentdetails reports failure through oConn.gcErrormessage. A message
                    // starting with lcError is logged and becomes the result.
                    if (string.IsNullOrEmpty(result) && oConn.gcErrormessage.Substring(0, 2) == Header.lcError)
                    {
                        WriteMessageLog(oConn.gcErrormessage, false);
                        result = oConn.gcErrormessage;
                    }
                    else
                    {
                        result = Header.lcsuccessCurlyBrace + DataTableToJSONWithJSONNet(dt);
                    }
                }
                catch (Exception ex)
                {
                    result = Queries.SingleStatement + ex.Message.ToString();
                    WriteMessageLog(Queries.StringNew + "Method Name :" + MethodBase.GetCurrentMethod().Name + Queries.StringNew + "Error Message :" + ex.Message + Queries.StringNew + "Error Trace :" + ex.StackTrace, false);
                }
            }
            else
            {
                WriteMessageLog(lcErrormsg, false);
                lcErrormsg = lcErrormsg.Contains(Header.lcOptionMessage1) ? lcErrormsg : Header.ServerError;
                Kill(oConn);
                oClientLogin = null;
                return lcErrormsg;
            }
            Kill(oConn);
            oClientLogin = null;
            // Any result not starting with the success prefix, including error or exception text,
            // is swapped for the generic server error.
            result = result.Substring(0, 2) == Header.lcSuccess ? result : Header.ServerError + ": " + "Method Name: " + MethodBase.GetCurrentMethod().Name;
            return result;
        }

        /// <summary>
        /// Writes the table, with schema, into the Downloads folder. With NullChk true, null or
        /// empty tables are skipped silently; with false, the table is written as passed. TableName
        /// is set because DataTable.WriteXml refuses a table with no name.
        /// </summary>
        public void DataTableToXml(DataTable dataTable, string FileName, bool NullChk = true)
        {
            if (NullChk && dataTable != null && dataTable.Rows.Count > 0)
            {
                dataTable.TableName = "File";
                dataTable.WriteXml(System.String.Format(@"{0}{1}", getDownloadPath(), FileName), XmlWriteMode.WriteSchema);
            }
            else if (!NullChk)
            {
                dataTable.TableName = "File";
                dataTable.WriteXml(System.String.Format(@"{0}{1}", getDownloadPath(), FileName), XmlWriteMode.WriteSchema);
            }
        }

        public string getDownloadPath()
        {
            // Ends with a backslash so FileName is appended directly, e.g. base + "Downloads\" +
            // "a.xml".
            return System.String.Format(@"{0}Downloads\", AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Substitutes characters using two Header tables. The first input character is not output;
        /// it only picks where the substitution text starts. Each later character is uppercased and
        /// looked up in lcLedgerDescription. If found, it is replaced by the character at the same
        /// position in the shifted text; otherwise it is kept. The result is proper-cased.
        /// </summary>
        public string getcbjodetails(string tcLedgerdescription, int tnDatasessionid)
        {
            string lctext = null;
            string lcOption = null;
            string lcOption_tcLedgerdescription = null;
            int lcOption_InStr = 0;
            int lcLen = 0;
            int i = 0;
            string lcChr = null;
            int lnasc = 0;
            string lcParam = null;
            lcOption = Header.lcStrOption;
            lcOption_tcLedgerdescription = Header.lcLedgerDescription;
            // InStr is 1-based and returns 0 when the key character is absent. In that case
            // lcOption is left doubled and unshifted. An empty input throws on Substring here.
            lcOption_InStr = Strings.InStr(lcOption, tcLedgerdescription.Substring(0, 1),
            Microsoft.VisualBasic.CompareMethod.Binary);
            // Doubling lets the 59-character window that starts at the key position run past the
            // original end and continue from its start.
            lcOption += lcOption;
            if (lcOption_InStr > 0)
            {
                lcOption = lcOption.Substring(lcOption_InStr - 1, 59);
            }
            lctext = "";
            // The loop skips index 0. For "Xab", lcLen is 2 and i reads indices 1 and 2, so only
            // "ab" is substituted.
            lcLen = Strings.Len(tcLedgerdescription) - 1;
            for (i = 1; i <= lcLen; i++)
            {
                lcChr = Strings.UCase(tcLedgerdescription.Substring(i, 1));

                lnasc = Strings.InStr(lcOption_tcLedgerdescription, lcChr,
                Microsoft.VisualBasic.CompareMethod.Binary);

                if (lnasc != 0)
                {
                    // lnasc is 1-based, so subtracting 1 gives the matching 0-based position in
                    // the shifted text.
                    lcParam = lcOption.Substring(lnasc - 1, 1);
                }
                else
                {
                    lcParam = lcChr;
                }
                lctext += lcParam;
            }
            // ProperCase capitalizes the first letter of each word and lowercases the rest.
            lctext = Strings.StrConv(lctext, Microsoft.VisualBasic.VbStrConv.ProperCase, 0);
            return lctext;
        }

        /// <summary>
        /// Checks option access with OptionHistory, opens the connection, then returns the IPV
        /// query result as success JSON.
        /// </summary>
        public string IPVStatus(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string lcErrormessage = string.Empty;
            tcClientcode = Decodethestring(tcClientcode, true);
            try
            {
                string lcoutmessage = OptionHistory(lcFirmnumber, tcClientcode, Header.IPVStatus, Header.ApprovedIPV, Header.tcUserCode,
                Header.UserAction, "", lcDataString, lcFinancialYear, lcBranchId);
                if (lcoutmessage.Substring(0, 2) != Header.lcSuccess)
                {
                    WriteMessageLog(lcoutmessage, false);
                    lcoutmessage = lcoutmessage.Contains(Header.lcOptionMessage1) ? lcoutmessage : Header.ServerError;
                    Kill(oConn);
                    return lcoutmessage;
                }

                // The query is built before the connection opens, from the firm number and the
                // trimmed client code.
                string lcSqlstr = Queries.WithParameterFunctionThreeStatement;
                lcSqlstr += Queries.ThreeStatement;
                lcSqlstr = lcSqlstr + Queries.SingleStatement_01 + EscapeSqlLiteral(lcFirmnumber) + Queries.SingleStatement;
                lcSqlstr = lcSqlstr + Queries.NotLike_01 + EscapeSqlLiteral(tcClientcode.Trim()) + Queries.SingleStatement_06;

                // Initconnection runs only after OptionHistory succeeds. A failure here is logged
                // with the method name and returned as the generic error.
                lcoutmessage = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
                if (lcoutmessage.Substring(0, 2) != Header.lcSuccess)
                {
                    WriteMessageLog(Queries.StringNew + "Method Name :" + MethodBase.GetCurrentMethod().Name + Queries.StringNew + "Error Message :" + lcoutmessage, false);
                    lcErrormessage = Header.ServerError + ": " + "Method Name: " + MethodBase.GetCurrentMethod().Name;
                    Kill(oConn);
                    return lcErrormessage;
                }
                DataTable dt = oConn.Ld_Datatable(lcSqlstr);
                // There is no row-count check, so an empty result still returns success with an
                // empty JSON table.
                lcErrormessage = Header.lcsuccessCurlyBrace + DataTableToJSONWithJSONNet(dt);
            }
            catch (Exception ex)
            {
                WriteMessageLog(Queries.StringNew + "Method Name :" + MethodBase.GetCurrentMethod().Name + Queries.StringNew + "Error Message :" + ex.Message + Queries.StringNew + "Error Trace :" + ex.StackTrace, false);
                // After the catch, control falls through to the shared Kill below.
                lcErrormessage = Header.ServerError + ": " + "Method Name: " + MethodBase.GetCurrentMethod().Name;
            }
            Kill(oConn);
            return lcErrormessage;
        }
    }
}
