/*
 * Turns the rows of a DataTable into CashSegmentCumulativeSC objects for a report, reading text
 * and numeric columns through tolerant converters and deriving four balances as top-up minus
 * withdrawal. The converters map DBNull or blank values to empty text, zero or a default DateTime
 * instead of failing. GetColumnDifferenceOfDouble checks the table's columns before subtracting
 * two values from a row.
 */
using DevExpress.XtraPrinting;
using SolvoRa.Report;
using static PelriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ZendaDor.Reports
{
    public partial class CashSegCumReport : ReportBase
    {
        private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        #region CashSegmentCumulativeReport
        public List<CashSegmentCumulativeSC> FillCashSegment(DataTable loDataTable)
        {
            // Stays null when no table is passed, so callers get null rather than an empty list.
            List<CashSegmentCumulativeSC> lstCashSegment = null;

            try
            {
                if (loDataTable != null)
                {
                    // Each row yields one object, in table order; for example GROUP_CASH_TOP_UP
                    // 500 and GROUP_CASH_WITHDRAWAL 200 give GROUP_BALANCE 300.
                    lstCashSegment = loDataTable.Rows.Cast<DataRow>().Select(loRow => new CashSegmentCumulativeSC()
                    {
                        SEGMENT_NAME = StringLS(loRow["SEGMENT_NAME"]),
                        CASHSEG_CODE = StringLS(loRow["CASHSEG_CODE"]),
                        GROUP_CASH_TOP_UP = DoubleLS(loRow["GROUP_CASH_TOP_UP"]),
                        GROUP_CASH_WITHDRAWAL = DoubleLS(loRow["GROUP_CASH_WITHDRAWAL"]),
                        GROUP_BALANCE = GetColumnDifferenceOfDouble(loRow, loDataTable, "GROUP_CASH_TOP_UP", "GROUP_CASH_WITHDRAWAL"),

                        GROUP_CASH_TOPUP_NEW = DoubleLS(loRow["GROUP_CASH_TOPUP_NEW"]),
                        GROUP_CASHWITH_NEW = DoubleLS(loRow["GROUP_CASHWITH_NEW"]),
                        GROUP_NEW_BALANCE = GetColumnDifferenceOfDouble(loRow, loDataTable, "GROUP_CASH_TOPUP_NEW", "GROUP_CASHWITH_NEW"),

                        CASH_TOP_UP = DoubleLS(loRow["CASH_TOP_UP"]),
                        CASH_WITHDRAWAL = DoubleLS(loRow["CASH_WITHDRAWAL"]),
                        PERSONAL_BALANCE = DoubleLS(GetColumnDifferenceOfDouble(loRow, loDataTable, "CASH_TOP_UP", "CASH_WITHDRAWAL")),

                        CASH_TOP_UP_NEW = DoubleLS(loRow["CASH_TOP_UP_NEW"]),
                        CASH_WITHDRAWAL_NEW = DoubleLS(loRow["CASH_WITHDRAWAL_NEW"]),
                        PERSONAL_NEW_BALANCE = GetColumnDifferenceOfDouble(loRow, loDataTable, "CASH_TOP_UP_NEW", "CASH_WITHDRAWAL_NEW")
                    }).ToList();
                }
            }
            finally
            {
            }
            return lstCashSegment;
        }
        #endregion

        #region StringLS
        public string StringLS(Object ColumnValue, bool Nullval = true)
        {
            // DBNull or whitespace gives empty text when Nullval is true and "-" when false;
            // otherwise the trimmed text is returned, so " A1 " becomes "A1".
            return (Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value) ? Convert.ToString(ColumnValue).Trim() : Nullval ? string.Empty : "-";
        }
        #endregion

        #region DoubleLS
        public double DoubleLS(Object ColumnValue)
        {
            try
            {
                return (Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value) ? Convert.ToDouble(ColumnValue) : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        #region DateTimeLS
        public DateTime DateTimeLS(Object vColumnname)
        {
            // DBNull or whitespace returns new DateTime(), which is DateTime.MinValue; other text
            // goes straight to Convert.ToDateTime with no catch.
            if (!(DBNull.Value.Equals(vColumnname) || string.IsNullOrWhiteSpace(Convert.ToString(vColumnname))))
            {
                return Convert.ToDateTime(vColumnname);
            }
            else
            {
                return new DateTime();
            }
        }
        #endregion

        #region Int32LS
        public Int32 Int32LS(Object ColumnValue)
        {
            // Blank and DBNull give 0, but unlike DoubleLS there is no catch, so a conversion
            // error reaches the caller.
            return (Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value) ? Convert.ToInt32(ColumnValue) : 0;
        }
        #endregion

        #region StringLQ
        public string StringLQ(Object vColumnname)
        {
            // Only trims; DBNull becomes empty text because Convert.ToString returns an empty
            // string for it.
            return Convert.ToString(vColumnname).Trim();
        }
        #endregion

        #region GetColumnDifferenceOfDouble
        private double GetColumnDifferenceOfDouble(DataRow loDataTable, DataTable loReport, string strCLName, string subtractCLName)
        {
            // loDataTable is the row and loReport the table; if either column is absent from the
            // table the difference is 0 instead of a lookup error.
            if (loReport.Columns.Contains(subtractCLName) && loReport.Columns.Contains(strCLName))
            {
                return (DoubleLS(loDataTable[strCLName]) - DoubleLS(loDataTable[subtractCLName]));
            }
            else
            {
                return 0;
            }
        }
        #endregion 

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, then the base class
            // finishes cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
