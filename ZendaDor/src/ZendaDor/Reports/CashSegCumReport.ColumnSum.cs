using System.Data;
using SolvoRa.Report;

namespace ZendaDor.Reports
{
    public partial class CashSegCumReport : ReportBase
    {
        /// <summary>
        /// The sum of two columns of the row, for example profit/loss plus brokerage. If either
        /// column is missing from the table, the result is 0, as in GetColumnDifferenceOfDouble.
        /// </summary>
        private double SumColumnValues(DataRow loRow, DataTable loReport, string strCLName, string addCLName)
        {
            if (loReport.Columns.Contains(strCLName) && loReport.Columns.Contains(addCLName))
            {
                return DoubleLS(loRow[strCLName]) + DoubleLS(loRow[addCLName]);
            }
            return 0;
        }
    }
}
