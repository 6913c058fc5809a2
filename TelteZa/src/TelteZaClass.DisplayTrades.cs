/*
 * Builds an order or trade listing for one client and returns it as JSON together with an exported
 * file name. The method first checks `OptionHistory` for the client, using a date filter chosen by
 * the menu name. It then loads the transactions through `cashplusfotransaction` on the shared
 * `oConn` connection. Next it writes a string-typed copy of the table as XML under ExportData,
 * post-processes that file and zips it. On every path that returns a value, `Kill(oConn)` runs
 * before the return.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;
using clientlevel;
using Newtonsoft.Json;
using ldNSDLDLL;
using Ionic.Zip;

using Model;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;
using System.Reflection;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region Display Trade
        public string displaytrades(
            string lcFirmNumber, int lnAngleSelection,
            string lcTransactionDate, string lcClientcode, string lcOrderType,
            string lcBranchId, string lcFinancialYear,
            string lcDataString, string lcMenuName)
        {
            clientlevel.Thinclientlevel.Clientlogin oclient = new clientlevel.Thinclientlevel.Clientlogin();
            string DisplayParameters = lcFirmNumber + "," + lnAngleSelection + "," + lcTransactionDate + "," + lcClientcode + "," + lcBranchId + "," + lcFinancialYear + "," + lcDataString + "," + lcMenuName;
            // The client code arrives encoded and is decoded before any query uses it, although
            // `DisplayParameters` above was built from the encoded form.
            lcClientcode = Decodethestring(lcClientcode);
            DataTable dataTable = dataTable = new DataTable();
            dynamic OrderBookTableExport = "";
            XmlDocument xd = new XmlDocument();
            StringWriter sw = new StringWriter();
            string JSONString = "";
            // This parse runs outside the try block, so a date that is not in yyyy-MM-dd form
            // throws to the caller instead of returning null.
            DateTime TransactionDate = DateTime.ParseExact(lcTransactionDate, "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
            string datether = "";
            try
            {
                // The menu name selects the date filter. If it contains neither phrase, `datether`
                // stays empty and `OptionHistory` gets no date condition.
                if (lcMenuName.Contains("Market Orders"))
                {
                    datether = " and trans_date='" + lcTransactionDate;
                }
                else if (lcMenuName.Contains("Pending Orders"))
                {
                    datether = " and Confirmorderbasic.created_on>=trunc(sysdate-1) and Confirmorderbasic.created_on<trunc(sysdate) " + lcTransactionDate;
                }
                JSONString = OptionHistory(lcFirmNumber, lcClientcode, "", datether, "", "", "", lcDataString, lcFinancialYear, lcBranchId);
                // A status string shorter than two characters makes `Substring` throw, which the
                // outer catch turns into a null result.
                if (JSONString.Substring(0, 2) == "OK")
                {

                    string CategoryCode = string.Empty;
                    string operatorcode = string.Empty;
                    string clientCondition = "";
                    // `CategoryCode` and `operatorcode` are filled through the out parameters. The
                    // branches below then blank one of them depending on the menu.
                    GetSettleMaster(9, TransactionDate, LdUser, out CategoryCode, out operatorcode, "ClientCode in ('')");
                    if (lcMenuName.Contains("Market Orders"))
                    {
                        operatorcode = "";
                        clientCondition = "   and  isnvl(partial_executed,'N')<>'Y'   and orderstatus is null   and transactiondate='";
                    }
                    else if (lcMenuName.Contains("Pending Orders"))
                    {
                        CategoryCode = "";
                        clientCondition = "   and isnvl(partial_executed,'N') in('C','P')  and transactiondate='";
                    }
                    dataTable = oclient.cashplusfotransaction(lnAngleSelection, lcClientcode, "", "", "", "", "",
                        CategoryCode, operatorcode, oConn, 0, "", lcOrderType);
                    OrderBookTableExport = oConn.gcErrormessage;
                    // `cashplusfotransaction` reports its outcome in `oConn.gcErrormessage` rather
                    // than through its return value, and that message also becomes the first field
                    // of the success result.
                    if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                    {
                        // The JSON is taken before `CopyTableAsStrings`, so it keeps the original
                        // column types.
                        string TradeBookJson = DataTableToJSONWithJSONNet(dataTable, null);
                        dataTable = CopyTableAsStrings(dataTable);
                        // The random code names the export file and is returned to the caller so
                        // it can locate that file.
                        clientCondition = RandomUpperCode();
                        string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportData", clientCondition + ".csv");
                        dataTable.TableName = "Data";
                        // `WriteXml` writes XML content even though the file name ends in .csv.
                        dataTable.WriteXml(path);
                        dataTable = null;
                        // The connection is released before the file post-processing and zipping,
                        // which do not use it.
                        oConnDisconnnect();


                        UpdateXmlFile(path);
                        // A zipping failure is only logged, and the method still returns the
                        // success string.
                        try
                        {
                            clsZipFile objresponcezip = fnZipData(clientCondition);

                        }
                        catch (Exception ex)
                        {
                            oConnDisconnnect();
                            WriteMessageLog(ex.StackTrace.ToString() + System.Environment.NewLine + ex.Message.ToString());
                        }
                        Kill(oConn);
                        // For status OK and code K, the result is "OK|K|" followed by the JSON
                        // array.
                        return OrderBookTableExport + "|" + clientCondition + "|" + TradeBookJson;
                    }
                    else
                    {
                        OrderBookTableExport = "|Datanotfound|" + "This Entity is not in Market Book, " + "as on date - " + lcTransactionDate + "|";
                        // `Substring(3)` drops the status prefix and separator so that only the
                        // message text is logged.
                        WriteMessageLog("@@@@@@@@@@@@@@@@@@@@ Data not found from DB @@@@@@@@@@@@@@@@@@@@" + oConn.gcErrormessage.Substring(3), true);
                        oConnDisconnnect();
                        Kill(oConn);
                        return OrderBookTableExport;
                    }
                }
                else
                {
                    WriteMessageLog(JSONString);
                    // If the message from `OptionHistory` already mentions DataNotFound it is
                    // passed back as is; otherwise the caller gets the bare word DataNotFound.
                    JSONString = JSONString.Contains("DataNotFound") ? JSONString : "DataNotFound";
                    Kill(oConn);
                    oclient = null;
                    return JSONString;
                }

            }
            catch (System.Exception ex)
            {
                oConnDisconnnect();
                // The log entry carries the method name, the exception message and whatever status
                // was captured so far. The caller receives null.
                WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + "|" + ex.Message + OrderBookTableExport);
                Kill(oConn);
                oclient = null;
                return null;
            }
        }
        #endregion
    }
}
