/*
 * Resolves a client's UCC from the client master table by matching either the caller's UCC or the
 * identifier GETPANNO returns, and writes the results back through ref parameters. A first query
 * returns the computed UCC directly. If it finds nothing, a second query only checks that the
 * client exists, and logs and returns "No Records Found" if it does not. On a match, the
 * pipe-delimited trading method is rebuilt with the UCC in its second field.
 */
using Microsoft.VisualBasic;
using System;
using System.Web;
using Newtonsoft.Json;
using System.Web.Security;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region Private Function
        /// <summary>
        /// Returns "Success" or "No Records Found". An empty tradingMethod is left unchanged.
        /// </summary>
        private string LookUpRecord(string ipin, ref string lstUCC, ref string tradingMethod, ConnectDatabase ConnMaster, string requestCode = "")
        {
            string sqlQuery = "";
            System.Data.Common.DbDataReader dBReader_Client = null;
            sqlQuery = "";
            sqlQuery = @"SELECT DISTINCT GETUCC(BO_CLIENT_CODE, GETCSTYPE(BO_CLIENT_CODE),GETLCSTYPE(BO_CLIENT_CODE)) AS UCC FROM BOCLIENTMASTER ";
            sqlQuery += "WHERE INSTR(BO_CLIENT_CODE,'LTWO',1)<1";
            sqlQuery = sqlQuery + " AND (GETUCC(BO_CLIENT_CODE, GETCSTYPE(BO_CLIENT_CODE),GETLCSTYPE(BO_CLIENT_CODE)) = '" + EscapeSqlLiteral(lstUCC) + "'";
            sqlQuery = sqlQuery + " OR GETPANNO(BO_CLIENT_CODE) IN ('" + EscapeSqlLiteral(ipin) + "'))";
            dBReader_Client = ConnMaster.GetDataReader(sqlQuery);
            if (dBReader_Client.HasRows)
            {
                dBReader_Client.Read();
                // Only the first row is read, so any other matching UCCs are ignored.
                lstUCC = dBReader_Client[0].ToString().Trim();
                if (tradingMethod != "")
                {
                    string[] ucc = tradingMethod.Split('|');
                    // Needs at least six fields, and any beyond six are dropped. For example,
                    // "A|B|C|D|E|F" with UCC "X" and an empty requestCode becomes "A|X|C|D|E|F".
                    tradingMethod = ucc[0] + "|" + lstUCC + "|" + (string.IsNullOrWhiteSpace(requestCode) ? ucc[2] : requestCode) + "|" + ucc[3] + "|" + ucc[4] + "|" + ucc[5];
                }
            }
            else
            {
                sqlQuery = "";
                sqlQuery = @"SELECT BO_CLIENT_CODE FROM BOCLIENTMASTER ";
                sqlQuery += "WHERE BO_CLIENT_CODE IS NOT NULL";
                sqlQuery = sqlQuery + " AND (BO_CLIENT_CODE = GETPANFROMUCC('" + EscapeSqlLiteral(lstUCC) + "'";
                sqlQuery = sqlQuery + ") OR GETPANNO(BO_CLIENT_CODE) IN ('" + EscapeSqlLiteral(ipin) + "'))";
                dBReader_Client = ConnMaster.GetDataReader(sqlQuery);
                if (!dBReader_Client.HasRows)
                {
                    string WriteText = "No Records Found";
                    WriteMessageLog(WriteText + Environment.NewLine + "Query : " + sqlQuery, true);
                    Kill(oConn);
                    return WriteText;
                }

                // lstUCC was not reassigned on this path, so the caller's own UCC is written into
                // the second field.
                if (tradingMethod != "")
                {
                    string[] ucc = tradingMethod.Split('|');
                    tradingMethod = ucc[0] + "|" + lstUCC + "|" + (string.IsNullOrWhiteSpace(requestCode) ? ucc[2] : requestCode) + "|" + ucc[3] + "|" + ucc[4] + "|" + ucc[5];
                }
            }
            Kill(oConn);
            dBReader_Client.Dispose();
            return "Success";
        }

        #endregion
    }
}
