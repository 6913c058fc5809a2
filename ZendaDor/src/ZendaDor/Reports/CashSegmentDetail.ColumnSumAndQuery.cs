using System.Configuration;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using SolvoRa.Report;

namespace ZendaDor.Reports
{
    public partial class CashSegmentDetail : ReportBase
    {
        /// <summary>
        /// The sum of two columns of the row, for example profit/loss plus brokerage; 0 when the
        /// table lacks either column.
        /// </summary>
        private double AddColumns(DataRow row, DataTable dt, string Column1, string Column2)
        {
            return (dt.Columns.Contains(Column1) && dt.Columns.Contains(Column2)) ? (DoubleLS(row[Column1]) + DoubleLS(row[Column2])) : 0;
        }

        /// <summary>
        /// Runs the query on the database of the mobileConnectionString setting and returns the
        /// rows it gives back.
        /// </summary>
        private DataTable Conduct(string query)
        {
            DataTable dt = new DataTable();
            using (OracleConnection conn = new OracleConnection(ConfigurationManager.AppSettings["mobileConnectionString"]))
            using (OracleDataAdapter da = new OracleDataAdapter(query, conn))
                da.Fill(dt);
            return dt;
        }
    }
}
