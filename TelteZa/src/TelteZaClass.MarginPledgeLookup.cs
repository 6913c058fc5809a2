/*
 * Builds a JSON reply of PoatoMarginPledge rows for one client. The client code is decoded first,
 * and OptionHistory must then return a reply starting with "OK". Only after that are the two
 * yyyyMMdd dates parsed and passed, with the filters, to the pledge query. The result is "OK" plus
 * the table as JSON, an error text, or "ER" plus an exception message, and the connection is
 * released after either branch before returning.
 */
using System;
using System.Data;
using System.Globalization;

using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string getpoatomarginpledge(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tdPoadate,
           string tcClientcode, string tcClientfilter, string tdMarketdate, string tcPledgeedpcode, string tcPledgeedpid, int tnAngleselection)
        {
            clientlevel.Thinclientlevel.Clientlogin oClLib = new clientlevel.Thinclientlevel.Clientlogin();

           // The decoded code, not the raw argument, is what OptionHistory and the pledge query
           // both receive.
           tcClientcode = Decodethestring(tcClientcode, true);

            string loReturnJson = "";
            string loReturnjsonget;
            string lcClientfilter = string.Empty;
            System.Data.DataTable DtGetAllDp = new DataTable();
           
            loReturnjsonget = OptionHistory(lcFirmNumber, tcClientcode, "****", "****", "A", "190001", "", lcDataString, lcFinancialYear, lcBranchId);

            // The query runs only when the first two characters of the OptionHistory reply are
            // "OK"; any other reply is returned to the caller unchanged.
            if (loReturnjsonget.Substring(0, 2) == "OK")
            {

                try
                {
                   
                    // Both dates must match yyyyMMdd exactly; a malformed value throws
                    // FormatException, which the catch below turns into "ER" plus its message.
                    DateTime LdMktDate = DateTime.ParseExact(tdMarketdate, "yyyyMMdd", new CultureInfo("hi-IN"));
                    DateTime ldatePoadate = DateTime.ParseExact(tdPoadate, "yyyyMMdd", new CultureInfo("hi-IN"));

                    DtGetAllDp = oClLib.PoatoMarginPledge(ldatePoadate, tcClientcode, tcClientfilter, oConn, LdMktDate, tcPledgeedpcode, tcPledgeedpid, tnAngleselection);
                   
                    // The query reports failure through oConn.gcErrormessage rather than by
                    // throwing; its first two characters are compared with resource 8325.
                    if (oConn.gcErrormessage.Substring(0, 2) == StringResources.ReadString(8325))
                    {
                        WriteMessageLog(oConn.gcErrormessage, true);
                        // A message containing resource 128750's text is replaced by resource
                        // 139841; any other error message is returned as it is.
                        if (oConn.gcErrormessage.Contains(StringResources.ReadString(128750)))
                        {
                            loReturnJson = StringResources.ReadString(139841);
                        }
                        else
                        {
                            loReturnJson = oConn.gcErrormessage;
                        }
                    }
                    else
                    {
                        // "OK" is joined directly to the JSON with no separator, the same
                        // two-character prefix convention used to test the OptionHistory reply.
                        loReturnJson = "OK" + DataTableToJSONWithJSONNet(DtGetAllDp, null);
                    }

                }
                catch (Exception Ex)
                {
                    
                    loReturnJson = "ER" + Ex.Message.ToString();
                    WriteMessageLog(Ex.Message.ToString(), false);
                   
                }

            }
            else
            {
                loReturnJson = loReturnjsonget;
            }
            // Cleanup sits after both branches, so the connection is killed and disconnected for
            // success and error replies alike.
            Kill(oConn);
            oClLib = null;
            oConnDisconnnect();
            return loReturnJson;
        }
    }
}
