using System;
using System.Configuration;
using System.Data;
using Oracle.ManagedDataAccess.Client;

namespace LD.Reports
{
    public static class CashSegmentCost
    {
        /// <summary>
        /// Runs the stored procedure CashSegmentCostBasis_Compress with the given values on the
        /// database of the mobileConnectionString setting and returns the tables it gives back.
        /// </summary>
        public static DataSet CashSegmentCostBasis_Compress(DateTime start, DateTime end, int clcode, string scriptname, string mergedetails)
        {
            DataSet ds = new DataSet();
            using (OracleConnection conn = new OracleConnection(ConfigurationManager.AppSettings["mobileConnectionString"]))
            using (OracleCommand cmd = new OracleCommand("CashSegmentCostBasis_Compress", conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("start", start);
                cmd.Parameters.Add("end", end);
                cmd.Parameters.Add("clcode", clcode);
                cmd.Parameters.Add("scriptname", scriptname);
                cmd.Parameters.Add("mergedetails", mergedetails);
                using (OracleDataAdapter da = new OracleDataAdapter(cmd))
                    da.Fill(ds);
            }
            return ds;
        }
    }
}
