using LdMobileBOService;
using System.Data;

namespace LdMobileLib
{
    public static class LdMobileFunctions
    {
        /// <summary>
        /// Brokerage plus profit/loss of a row: the sum of its two columns. When the first table of
        /// the data set lacks either column the result is 0.
        /// </summary>
        public static double BrokPLSC(DataRow row, DataSet ds, string FirstColumn, string SecondColumn)
        {
            if (ds.Tables[0].Columns.Contains(FirstColumn) && ds.Tables[0].Columns.Contains(SecondColumn))
                return bllBase.Double(row[FirstColumn]) + bllBase.Double(row[SecondColumn]);
            return 0;
        }
    }
}
