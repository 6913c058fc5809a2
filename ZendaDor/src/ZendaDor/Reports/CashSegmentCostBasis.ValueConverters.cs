/*
 * Helpers turn raw data-row cell values into display strings, numbers and dates, mapping null,
 * DBNull and blank text to fixed defaults. GetProductCost builds on DoubleLS to take the
 * difference of two columns.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.Utils;

namespace ZendaDor.Reports
{
    public partial class CashSegmentCostBasis : SolvoRa.Report.ReportBase
    {
        public string StringLS(object ColumnValue, bool Nullval = true)
        {
            // Returns the trimmed text. Blank or DBNull input gives an empty string, or "-" when
            // Nullval is false; for example, "  abc " gives "abc".
            return Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value ? Convert.ToString(ColumnValue).Trim() : Nullval ? string.Empty : "-";
        }

        public double DoubleLS(object ColumnValue)
        {
            try
            {
                // Blank or DBNull input yields 0, and the catch also turns unconvertible text such
                // as "x" into 0.
                return Convert.ToString(ColumnValue).Trim() == string.Empty || ColumnValue == DBNull.Value
                        ? 0
                        : Convert.ToDouble(ColumnValue);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public DateTime DateTimeLS(object vColumnname)
        {
            if (!DBNull.Value.Equals(vColumnname) && !string.IsNullOrWhiteSpace(Convert.ToString(vColumnname)))
            {
                return Convert.ToDateTime(vColumnname);
            }
            else
            {
                // Blank or DBNull input gives the default DateTime value.
                return new DateTime();
            }
        }

        public Int32 Int32LS(object ColumnValue)
        {
            return Convert.ToString(ColumnValue).Trim() == string.Empty || ColumnValue == DBNull.Value
                       ? 0
                       : Convert.ToInt32(ColumnValue);
        }

        private double GetProductCost(DataRow drRow, DataTable dtSegment, string FirstColumn, string SecondColumn)
        {
            // Both columns must exist in dtSegment, else 0. For example, 120 and 45 give 75, and a
            // blank second column gives 120.
            if(dtSegment.Columns.Contains(SecondColumn) && dtSegment.Columns.Contains(FirstColumn))
               return DoubleLS(drRow[FirstColumn]) - DoubleLS(drRow[SecondColumn]);
            return 0;
        }
    }
}
