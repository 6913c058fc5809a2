/*
 * Builds the reply to a client's RazorPay request by running a chain of lookups and joining their
 * results into one string. After the client code is decoded and the request is recorded through
 * OptionHistory, up to four queries run through LD_DataTable. Each query is built from
 * resource-stored fragments, with the financial year, firm number or client code spliced in. An
 * empty result, or a matching flag on the first query, ends the method early with a resource
 * message. On success two tables are serialized to JSON and joined with two columns from the
 * client row.
 */
using System;
using System.Data;
using System.Reflection;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// The result is either the joined reply, a resource message from an early exit, an error
        /// message from OptionHistory, or a generic error string from the catch block.
        /// </summary>
        public string getRazorPayDetails(string tcClientcode, string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            #region Data Declaration
            // loDt is reused for the first and second queries, so after the second query runs it
            // holds only that query's rows.
            DataTable loDt = new DataTable();
            DataTable loDt1 = new DataTable();
            string lcQuery = string.Empty;
            string lcQry = string.Empty;
            #endregion

            // get original clientcode
            tcClientcode = Decodethestring(tcClientcode, true);

            // An exception thrown anywhere below, including from a failed query, ends in the catch
            // block, which closes oConn and logs the error.
            try
            {
                // The request is recorded before any lookup runs, and a reply that does not start
                // with "OK" stops the method here.
                string message = OptionHistory(lcFirmnumber, tcClientcode, "BSE CASH", "RAZORPAY", "CCM", "RazorPay", "", lcDataString, lcFinancialYear, lcBranchId);
                // A message shorter than two characters makes Substring throw
                // ArgumentOutOfRangeException, which the catch block then handles.
                if (!string.Equals(message.Substring(0, 2), "OK"))
                {
                    WriteMessageLog(message, false);
                    // A reply that already carries an "ErrCode" is passed back unchanged, and any
                    // other failure text becomes the fixed code 008 message.
                    message = message.Contains("ErrCode") ? message : "ErrCode : 008 Error In RAZORPAY ";
                    Kill(oConn);
                    return message;
                }

                // Each single quote is doubled so that the financial year can be placed inside a
                // quoted SQL literal. A null year stays null and adds nothing to the concatenated
                // query.
                string lcFinancialYearSql = lcFinancialYear == null ? null : lcFinancialYear.Replace("'", "''");

                lcQry = StringResources.ReadString(130031) +
                        StringResources.ReadString(130056) + lcFinancialYearSql + StringResources.ReadString(130107) +
                        StringResources.ReadString(130146) +
                        StringResources.ReadString(130203) + lcFinancialYearSql + StringResources.ReadString(130254) +
                        StringResources.ReadString(130299) +
                        StringResources.ReadString(130362) +
                        StringResources.ReadString(130399) +
                        StringResources.ReadString(130416) +
                        StringResources.ReadString(130521) +
                        StringResources.ReadString(130657) +
                        StringResources.ReadString(130752) +
                        StringResources.ReadString(130898) +
                        StringResources.ReadString(130987) +
                        StringResources.ReadString(131016) +
                        StringResources.ReadString(131089) +
                        StringResources.ReadString(131116) +
                        StringResources.ReadString(131250) +
                        StringResources.ReadString(131295) +
                        StringResources.ReadString(131326) +
                        StringResources.ReadString(131361) +
                        StringResources.ReadString(131408);

                loDt = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcQry);

                // Only the first row is checked. Its column value is trimmed and then compared
                // with a resource value, and a match ends the method before the client-specific
                // queries run.
                if (loDt != null && loDt.Rows.Count > 0 &&
                    Convert.ToString(loDt.Rows[0][StringResources.ReadString(131431)]).Trim() == StringResources.ReadString(131446))
                {
                    return StringResources.ReadString(131455);
                }

                // The client code and firm number get the same quote doubling before they are
                // spliced into the next queries.
                string lcClientcodeSql = tcClientcode == null ? null : tcClientcode.Replace("'", "''");
                string lcFirmnumberSql = lcFirmnumber == null ? null : lcFirmnumber.Replace("'", "''");

                // This empty table is replaced by the result of the second query a few lines
                // below.
                loDt = new DataTable();

                lcQry = StringResources.ReadString(131560) +
                        StringResources.ReadString(131619) +
                        StringResources.ReadString(131688) +
                        StringResources.ReadString(131763) +
                        StringResources.ReadString(131834) +
                        StringResources.ReadString(131893) +
                        StringResources.ReadString(131948) +
                        StringResources.ReadString(132045) +
                        StringResources.ReadString(132070) +
                        StringResources.ReadString(132193) +
                        StringResources.ReadString(132337) +
                        StringResources.ReadString(132362) +
                        StringResources.ReadString(132391) +
                        StringResources.ReadString(132416) +
                        StringResources.ReadString(132459) +
                        StringResources.ReadString(132502) +
                        StringResources.ReadString(132571) +
                        StringResources.ReadString(132662) +
                        StringResources.ReadString(132761) +
                        StringResources.ReadString(132806) +
                        StringResources.ReadString(132893) +
                        StringResources.ReadString(132988) +
                        StringResources.ReadString(133073) +
                        StringResources.ReadString(133166) +
                        StringResources.ReadString(133267) +
                        StringResources.ReadString(133368) +
                        StringResources.ReadString(133487) + lcFirmnumberSql + StringResources.ReadString(8240) +
                        StringResources.ReadString(133544) + lcClientcodeSql +
                        StringResources.ReadString(133601) + lcClientcodeSql +
                        StringResources.ReadString(20735) +
                        StringResources.ReadString(133650) +
                        StringResources.ReadString(133681) +
                        StringResources.ReadString(133811) +
                        StringResources.ReadString(133961) +
                        StringResources.ReadString(133992) +
                        StringResources.ReadString(134027) +
                        StringResources.ReadString(134058);

                // The second query's rows become the first JSON block of the reply, and no rows
                // ends the method with a resource message.
                loDt = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcQry);

                if (loDt == null || loDt.Rows.Count == 0)
                {
                    return StringResources.ReadString(134087);
                }

                lcQry = StringResources.ReadString(134162) +
                        StringResources.ReadString(94765) +
                        StringResources.ReadString(94870) + lcFirmnumberSql + StringResources.ReadString(8240) +
                        StringResources.ReadString(134392);

                // This lookup is filtered only by firm number, and its rows become the second JSON
                // block.
                loDt1 = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcQry);

                if (loDt1 == null || loDt1.Rows.Count == 0)
                {
                    return StringResources.ReadString(134501);
                }

                lcQry = "";

                // Here the client code is trimmed before splicing, and a null client code would
                // make Trim throw, which ends in the catch block.
                lcQry = StringResources.ReadString(27871) +
                        StringResources.ReadString(134604) +
                        StringResources.ReadString(134693) + lcFirmnumberSql + StringResources.ReadString(8240) +
                        StringResources.ReadString(134780) + lcClientcodeSql.Trim() + StringResources.ReadString(17298) +
                        StringResources.ReadString(134873) +
                        StringResources.ReadString(135009) +
                        StringResources.ReadString(135163) + lcFirmnumberSql + StringResources.ReadString(8240) +
                        StringResources.ReadString(135236) + lcClientcodeSql.Trim() + StringResources.ReadString(17298);

                // Only the first row of this result is used, and two of its columns are copied
                // into the reply.
                DataTable loClientDt = LD_DataTable(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString, lcQry);

                if (loClientDt == null || loClientDt.Rows.Count == 0)
                {
                    return StringResources.ReadString(95054);
                }

                // The nine slots alternate resource separators with data: the serialized
                // second-query table, the serialized firm table, and two client columns.
                object[] LOBJRESULTDATA = new object[9];

                LOBJRESULTDATA[0] = StringResources.ReadString(883);
                LOBJRESULTDATA[1] = DataTableToJSONWithJSONNet(loDt, null);
                LOBJRESULTDATA[2] = StringResources.ReadString(4910);
                LOBJRESULTDATA[3] = DataTableToJSONWithJSONNet(loDt1, null);
                LOBJRESULTDATA[4] = StringResources.ReadString(4910);
                LOBJRESULTDATA[5] = loClientDt.Rows[0][StringResources.ReadString(68176)];
                LOBJRESULTDATA[6] = StringResources.ReadString(4910);
                LOBJRESULTDATA[7] = loClientDt.Rows[0][StringResources.ReadString(95151)];
                LOBJRESULTDATA[8] = StringResources.ReadString(135315);
                // string.Concat turns each element into text and adds nothing for a null element,
                // so a null client column leaves its slot empty.
                lcQuery = string.Concat(LOBJRESULTDATA);

                // The connection is closed only after every query has run, just before the joined
                // reply is returned.
                Kill(oConn);
                return lcQuery;

            }
            catch (Exception e)
            {
                Kill(oConn);
                WriteMessageLog(StringResources.ReadString(14940) + MethodBase.GetCurrentMethod().Name +
                                StringResources.ReadString(27782) + e.Message +
                                StringResources.ReadString(4910) + e.InnerException, false);
                // The caller gets only the method name, for example "Error Message :
                // getRazorPayDetails", and the exception detail goes to the log.
                return "Error Message : " + MethodBase.GetCurrentMethod().Name;
            }
        }
    }
}
