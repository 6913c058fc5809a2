/*
 * Builds a client's bill data for one voucher or one settlement day and reports the outcome as a
 * status string, with tables handed back through the out parameters. Voucher numbers starting CN,
 * IV or RT are logged through OptionHistory and passed straight to getVoucherDetails. A full set
 * of settlement arguments instead fetches bill rows through Clientlogin.getBilldata, then either
 * gathers five tables into FinalDS for download or print menus, or adds closing-balance columns
 * and returns the rows as JSON. Every step reads the shared oConn field, checks that
 * oConn.gcErrormessage starts with "OK", and calls Kill and oConnDisconnnect before returning.
 */
using System;
using System.Data;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography;
using System.Globalization;
using clientlevel;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string getClientBill(string lcFirmNumber, string lcUserName, string lcPassword, string lcDataString, string lcFinancialYear, string lcBranchId, string lcClientCode, string VoucherNumber, string Exchange, string Booktype, int Settlement, string TransactionDate, int tnProductcode, string lcMenuName, out DataSet FinalDS, out DataTable dtVoucher)
        {
            // When the IsWebsite setting is exactly "N" the credentials are used as given; any
            // other value, including a missing setting, sends them through CryptoHelper.Decrypt
            // with AesManaged first.
            lcUserName = ConfigurationManager.AppSettings["IsWebsite"] == "N" ? lcUserName : (CryptoHelper.Decrypt<AesManaged>(lcUserName));
            lcPassword = ConfigurationManager.AppSettings["IsWebsite"] == "N" ? lcPassword : (CryptoHelper.Decrypt<AesManaged>(lcPassword));
            clientlevel.Thinclientlevel.Clientlogin oThinclient = new clientlevel.Thinclientlevel.Clientlogin();

            // The client code passes through Decodethestring once, and every later history key,
            // query, file name and row uses this value.
            lcClientCode = Decodethestring(lcClientCode, true);
            String lcInitmessage = "";
            DataTable LdTable = new DataTable();
            string lcerrormsg = string.Empty;
            // Both out parameters are assigned before any return, so early error returns and the
            // catch block still leave empty, non-null objects.
            FinalDS = new DataSet();
            dtVoucher = new DataTable();
            try
            {
                // Only the first two characters are checked, so "IV0012" takes this branch
                // whatever the exchange, book type or settlement values are.
                if (!string.IsNullOrWhiteSpace(VoucherNumber) && (VoucherNumber.Substring(0, 2) == "CN" || VoucherNumber.Substring(0, 2) == "IV" || VoucherNumber.Substring(0, 2) == "RT"))
                {
                    lcerrormsg = OptionHistory(lcFirmNumber, lcClientCode, "Client", "GetVoucherDetails" + VoucherNumber, "", "", "MobileDLL", lcDataString, lcFinancialYear, lcBranchId);
                    // A history result not starting with "OK" is logged and returned: unchanged if
                    // it contains a colon, otherwise replaced by the generic support message.
                    if (lcerrormsg.Substring(0, 2) != "OK")
                    {
                        WriteMessageLog(lcerrormsg, false);
                        lcerrormsg = lcerrormsg.Contains(":") ? lcerrormsg : "Voucher details are not available. Please contact our support team.";
                        Kill(oConn);
                        oThinclient = null;
                        return lcerrormsg;
                    }
                    // getVoucherDetails' result is returned as is; FinalDS stays the empty DataSet
                    // made above, and only dtVoucher is filled by that call.
                    return getVoucherDetails(lcFirmNumber, lcUserName, lcPassword, lcDataString, lcFinancialYear, lcBranchId, VoucherNumber, out dtVoucher, lcMenuName);

                }
                // All five settlement arguments must be present and Settlement must be positive;
                // for example, Settlement 0 skips this block and ends in "Record not found$".
                if (!string.IsNullOrWhiteSpace(VoucherNumber) && !string.IsNullOrWhiteSpace(Exchange) && !string.IsNullOrWhiteSpace(Booktype) && Settlement > 0 && !string.IsNullOrWhiteSpace(TransactionDate))
                {
                    // The menu name loses "ldFrmAPI - " and ":Print_Bill_Details"; menu "ldFrmAPI
                    // - Bills:Print_Bill_Details" with voucher "V1" gives key
                    // "ClientBill_Bills_V1".
                    lcerrormsg = OptionHistory(lcFirmNumber, lcClientCode, "Client", "ClientBill_" + lcMenuName.Replace("ldFrmAPI - ", "").Replace(":Print_Bill_Details", "") + "_" + VoucherNumber, "", "", "MobileDLL", lcDataString, lcFinancialYear, lcBranchId);
                    if (lcerrormsg.Substring(0, 2) != "OK")
                    {
                        WriteMessageLog(lcerrormsg, false);
                        lcerrormsg = lcerrormsg.Contains(":") ? lcerrormsg : "Voucher details are not available. Please contact our support team.";
                        Kill(oConn);
                        oThinclient = null;
                        return lcerrormsg;
                    }

                    // These locals follow getBilldata's parameter order; session start and end are
                    // both Settlement, so one settlement is requested.
                    int lcmfonly = 0;
                    string lcsemode = Exchange;
                    int lcproductcode = 0;
                    string lcohmode = Booktype;
                    int lcsessionstart = Settlement;
                    int lcsessionend = Settlement;
                    int lcpaymentsflag = 0;
                    int lclmsflag = 1;
                    int lcscrip = 0;
                    string lcclientlistcodes = lcClientCode;
                    string lcfromcliname = "";
                    string lcfromclicode = "";
                    string lcsegmentcode = "";
                    bool lcclecoll = false;

                    // Doubling single quotes keeps a quote inside Exchange or Booktype within the
                    // SQL string literal instead of ending it.
                    string lcExchangeSql = Exchange.Replace("'", "''");
                    string lcBooktypeSql = Booktype.Replace("'", "''");
                    // With Exchange "E1", Booktype "X" and Settlement 25 this gives select * from
                    // FN_ViewDocuments4Print('E1',4,1,'X',999999,999999,1,'PLSQL',25); lccurr2
                    // differs only in the third argument, 2.
                    string lccurr1 = "select * from FN_ViewDocuments4Print('" + lcExchangeSql + "',4,1,'" + lcBooktypeSql + "',999999,999999,1,'PLSQL'," + Settlement + ")";
                    string lccurr2 = "select * from FN_ViewDocuments4Print('" + lcExchangeSql + "',4,2,'" + lcBooktypeSql + "',999999,999999,1,'PLSQL'," + Settlement + ")";
                    string lcvwbills1 = "select * from vw_MOB_CLIENTBILLVIEWDOWNLOAD where trim(Execode)=trim('" + lcExchangeSql + "') and sett_type='4' and trim(sgm)=trim('" + lcBooktypeSql + "') and sett_no=(" + Settlement + ")";
                    string lcvwbills2 = "select * from vw_MOB_CLIENTBILLVIEWDOWNLOAD where trim(Execode)=trim('" + lcExchangeSql + "') and sett_type='4' and trim(sgm)=trim('" + lcBooktypeSql + "') and sett_no=(" + Settlement + ")";
                    int lcprintcount = 0;
                    // TransactionDate must be dd/MM/yyyy; any other form makes ParseExact throw
                    // and the catch returns "NOK:getClientBill". Both bounds use the same date, so
                    // one day is covered.
                    DateTime lcmindate = DateTime.ParseExact(TransactionDate, "dd/MM/yyyy", new CultureInfo("en-IN"));
                    DateTime lcmaxdate = DateTime.ParseExact(TransactionDate, "dd/MM/yyyy", new CultureInfo("en-IN"));
                    int lctradeby = 0;
                    bool lcnewpage = false;
                    string param1 = string.Empty;
                    string param2 = string.Empty;
                    string param3 = string.Empty;
                    string param4 = string.Empty;
                    string param5 = string.Empty;
                    string param6 = string.Empty;
                    bool lcformatnew = false;
                    // Booktype "C" or "D" blanks the first query pair and keeps the second; any
                    // other book type does the reverse, so getBilldata gets exactly one non-empty
                    // pair.
                    if (Booktype == "C" || Booktype == "D")
                    {
                        lccurr1 = lcvwbills1 = "";
                    }
                    else
                    {
                        lccurr2 = lcvwbills2 = "";

                    }
                    // Initconnection prepares the shared oConn, which getBilldata then receives;
                    // errors from the fetch surface through oConn.gcErrormessage.
                    lcInitmessage = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    LdTable = oThinclient.getBilldata(lcmfonly, lcsemode, lcproductcode, lcohmode, lcsessionstart, lcsessionend, lcpaymentsflag, lclmsflag, lcscrip, lcclientlistcodes, oConn, lcfromcliname, lcformatnew
                                                                               , lccurr1, lccurr2, lcvwbills1, lcvwbills2, lcprintcount, lcmindate, lcmaxdate);
                    WriteMessageLog(lcMenuName + "~" + oConn.gcErrormessage + "_Before DataTableToXml/XmlToDataTable", false);
                    LdTable.TableName = "Lddetails";
                    // Invalid file-name characters are removed by splitting on them and joining
                    // with "_", so "A/B" becomes "A_B". The GUID keeps names distinct across
                    // calls, and a missing Data folder makes WriteXml throw into the catch.
                    string lcClientFilePart = string.Join("_", (lcClientCode ?? string.Empty).Split(System.IO.Path.GetInvalidFileNameChars()));
                    string filetwsave = @"Data" + lcClientFilePart + Guid.NewGuid().ToString() + @".Xml";
                    string filetopen = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", filetwsave);

                    LdTable.WriteXml(filetopen, System.Data.XmlWriteMode.WriteSchema);
                    // The error check comes after the XML write, so the file exists even when the
                    // fetch reported a failure.
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        Kill(oConn);
                        oThinclient = null;
                        oConnDisconnnect();
                        WriteMessageLog(MethodBase.GetCurrentMethod().Name + ":" + oConn.gcErrormessage, false);
                        return "NOK:" + MethodBase.GetCurrentMethod().Name;
                    }
                    // ToUpper makes the match case-insensitive, so "Download Bill" or "print bill"
                    // takes the DataSet branch; other menus get JSON.
                    if (lcMenuName.ToUpper().Contains("DOWNLOAD") || lcMenuName.ToUpper().Contains("PRINT BILL"))
                    {
                        lcsegmentcode = "";
                        Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        string lcClientCodeSql = (lcClientCode ?? string.Empty).Replace("'", "''");
                        // On failure this returns the connection's own message, not the "NOK:"
                        // form used by the other checks.
                        DataTable Lddetails1 = oThinclient.getClientprintinformation(oConn, "select * from fn_GetClntPrintBillHeads('" + lcClientCodeSql + "')", 1, 0, 0);
                        if (oConn.gcErrormessage.Substring(0, 2) != "OK") return oConn.gcErrormessage;
                        // Columns are renamed only when rows came back, so an empty or null result
                        // keeps its source column names.
                        if (Lddetails1 != null && Lddetails1.Rows.Count > 0)
                        {
                            Lddetails1.Columns["Main_code"].ColumnName = "Head_Code";
                            Lddetails1.Columns["Main_Head"].ColumnName = "Head_desc";
                            Lddetails1.Columns["Break_Code"].ColumnName = "BillHead_head";
                            Lddetails1.Columns["Break_head"].ColumnName = "BillHead_desc_head";
                            Lddetails1.Columns["Bill_Head"].ColumnName = "BillHead_desc";
                            Lddetails1.Columns["Bill_Head_Type"].ColumnName = "BillHead_Type";
                        }
                        string lcFirmNumberSql = (lcFirmNumber ?? string.Empty).Replace("'", "''");
                        string lcFinancialYearSql = (lcFinancialYear ?? string.Empty).Replace("'", "''");
                        // LD_DataTable receives the connection arguments directly, yet success is
                        // still judged from oConn.gcErrormessage.
                        DataTable LDledgerbalance = LD_DataTable(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, "select * from fn_GetClntLedgerBalance('" + lcFirmNumberSql + "','" + lcFinancialYearSql + "')");
                        if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                        {
                            oThinclient = null;
                            Kill(oConn);
                            oConnDisconnnect();
                            WriteMessageLog(MethodBase.GetCurrentMethod().Name + ":" + oConn.gcErrormessage, false);
                            return "NOK:" + MethodBase.GetCurrentMethod().Name;
                        }
                        WriteMessageLog(lcMenuName + "~" + oConn.gcErrormessage + "_At Initconnection(2)", false);
                        String lcInitmessage1 = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                        DataTable LDledgersummary = oThinclient.getbillsummaryinformation(4, lcClientCode, oConn);
                        if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                        {
                            Kill(oConn);
                            oConnDisconnnect();
                            oThinclient = null;
                            WriteMessageLog(MethodBase.GetCurrentMethod().Name + ":" + oConn.gcErrormessage, false);
                            return "NOK:" + MethodBase.GetCurrentMethod().Name;
                        }
                        // A one-row table that echoes the request. The "segment" assignment finds
                        // the "Segment" column because DataRow name lookup falls back to a
                        // case-insensitive match. Segment holds the settlement number, and
                        // Docs4Print is 0.
                        DataTable LDVoucherDetails = new DataTable();

                        DataColumn columnclicode1 = LDVoucherDetails.Columns.Add("Clicode", typeof(String));
                        DataColumn columncolumnsem = LDVoucherDetails.Columns.Add("sem");
                        DataColumn columncolumnsgm = LDVoucherDetails.Columns.Add("sgm");
                        DataColumn columnsegment = LDVoucherDetails.Columns.Add("Segment", typeof(int));
                        DataColumn columnVoucherno = LDVoucherDetails.Columns.Add("VoucherNo", typeof(String));
                        DataColumn columnTrdate = LDVoucherDetails.Columns.Add("TrDate", typeof(DateTime));
                        DataColumn columncolumndocs4print = LDVoucherDetails.Columns.Add("Docs4Print", typeof(int));
                        DataRow rowVoucherdetails = LDVoucherDetails.NewRow();
                        rowVoucherdetails["Clicode"] = lcClientCode;
                        rowVoucherdetails["sem"] = Exchange;
                        rowVoucherdetails["sgm"] = lcohmode;
                        rowVoucherdetails["segment"] = Settlement;
                        rowVoucherdetails["VoucherNo"] = VoucherNumber;
                        rowVoucherdetails["TrDate"] = lcmindate;
                        rowVoucherdetails["Docs4Print"] = 0;
                        LDVoucherDetails.Rows.Add(rowVoucherdetails);

                        LDledgerbalance.TableName = "LDledgerbalance";
                        LDledgersummary.TableName = "LDledgersummary";
                        LDVoucherDetails.TableName = "LDVoucherDetails";

                        // A DataTable can belong to only one DataSet, so copies are added. FinalDS
                        // order is heads, bill rows, ledger balance, ledger summary, voucher
                        // details.
                        FinalDS.Tables.Add(Lddetails1.Copy());
                        FinalDS.Tables.Add(LdTable.Copy());
                        FinalDS.Tables.Add(LDledgerbalance.Copy());
                        FinalDS.Tables.Add(LDledgersummary.Copy());
                        FinalDS.Tables.Add(LDVoucherDetails.Copy());
                        oThinclient = null;
                        Kill(oConn);
                        oConnDisconnnect();

                        return "OK";
                    }
                    else
                    {

                        // The five new columns stay DBNull on rows that fail the test below,
                        // except srno, which every row receives.
                        DataColumn ldclosingbal = LdTable.Columns.Add("Closing_Cash", typeof(double));
                        DataColumn ldclosingdebit = LdTable.Columns.Add("DailyDR", typeof(double));
                        DataColumn ldclosingcredit = LdTable.Columns.Add("DailyCr", typeof(double));
                        DataColumn ldclosingDRCR = LdTable.Columns.Add("S", typeof(string));
                        DataColumn columnsrno = LdTable.Columns.Add("srno", typeof(int));
                        DataTable datatableclone = LdTable.Clone();

                        bool lddrflag = false;
                        int dtSrNo = 0;
                        foreach (DataRow r in LdTable.Rows)
                        {
                            r["srno"] = dtSrNo;

                            if ((Convert.ToDouble(r["Deb_Amt"]) <= 0 && Convert.ToDouble(r["CF_Amt"]) <= 0) || (Convert.ToDouble(r["Cred_Amt"]) <= 0 && Convert.ToDouble(r["CF_Amt_Cr"]) <= 0))
                            {
                                if (Convert.ToDouble(r["Deb_Amt"]) > 0)
                                {
                                    r["Closing_Cash"] = Convert.ToDouble(r["CF_Amt"]) * -1;
                                    r["DailyDR"] = Convert.ToDouble(r["BF_Amt"]) * -1;
                                    r["DailyCr"] = Convert.ToDouble(r["Deb_Amt"]) * -1;
                                    r["S"] = Convert.ToString(r["BF_DrCr"]);
                                }
                                else
                                {
                                    r["Closing_Cash"] = Convert.ToDouble(r["CF_Amt_Cr"]);
                                    r["DailyDR"] = Convert.ToDouble(r["BF_Amt_Cr"]);
                                    r["DailyCr"] = Convert.ToDouble(r["Cred_Amt"]);
                                    r["S"] = Convert.ToString(r["CF_DrCr"]);
                                }
                            }
                            // srno is the zero-based original row position, so row three gets 2.
                            dtSrNo += 1;
                        }
                        // Sorting on srno rebuilds the table in its original order, with the added
                        // values committed by AcceptChanges.
                        LdTable.AcceptChanges();
                        LdTable.DefaultView.Sort = "srno";
                        LdTable = LdTable.DefaultView.ToTable();
                        DataTableToXml(LdTable, "Lddetails", true);
                        Kill(oConn);
                        oConnDisconnnect();
                        oThinclient = null;
                        // The "True$" prefix separates status from the JSON text; FinalDS stays
                        // empty on this path.
                        return "True$" + DataTableToJSONWithJSONNet(LdTable);
                    }

                }
                oThinclient = null;
                oConnDisconnnect();
                Kill(oConn);
                // Reached when the voucher number is blank or lacks a CN, IV or RT prefix and the
                // settlement arguments are incomplete.
                return "Record not found$";
            }
            catch (Exception ex)
            {
                // Any exception, including date-parse or amount-conversion failures, releases the
                // connection, logs the message with its stack trace and returns
                // "NOK:getClientBill".
                oThinclient = null;
                oConnDisconnnect();
                Kill(oConn);
                WriteMessageLog("Exception in " + MethodBase.GetCurrentMethod().Name + " : " + ex.Message + " : StackTrace : " + ex.StackTrace, false);
                return "NOK:" + MethodBase.GetCurrentMethod().Name;
            }
        }
    }
}
