/*
 * Turns the rows of a DataTable into CashSegmentCumulativeSC objects for the report, using small
 * helper methods that replace DBNull, blank or unparsable column values with defaults. For each
 * row, FillCashSegment builds cash, coin and note denomination text as "denomination X pieces". It
 * gets each amount from CALC, which multiplies denomination by pieces. The same product fills the
 * Amt, AmtOLD and AmtTT field of each kind. Dispose releases the components field before the base
 * report's own disposal.
 */
#region Using Directives
using DevExpress.XtraReports.UI;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using static PelriZa.Model;

#endregion

namespace ZendaDor.Reports {
    public partial class CashSegmentDetail : SolvoRa.Report.ReportBase {

        private void CashSegmentDetail_PrintProgressEx(object sender, PrintEventArgs e) {

        }
        /// <summary>
        /// Returns null when the table is null and an empty list for a table with no rows. For
        /// example, CashDemoniation 500 and CashPieces 3 give CashDeno "500X3" and CashAmt 1500.
        /// The Mid, High and Low quantities and SegmentSeq are converted directly with no helper,
        /// so a DBNull in any of them throws InvalidCastException.
        /// </summary>
        public List<CashSegmentCumulativeSC> FillCashSegment(DataTable loDataTable) {
            List<CashSegmentCumulativeSC> loCashSegmentCumulativeSC = null;
            if (loDataTable != null) {
                loCashSegmentCumulativeSC = loDataTable.Rows.Cast<DataRow>()
                   .Select(row => new CashSegmentCumulativeSC {
                       SegmentDesc = StringLS(row["segmentDesc"]),
                       CashDeno = StringLS(row["CashDemoniation"]) + "X" + Convert.ToString(Int32LS(row["CashPieces"])),
                       CashAmt = DoubleLS(CALC(row, loDataTable, "CashDemoniation", "CashPieces")),
                       CashAmtOLD = DoubleLS(CALC(row, loDataTable, "CashDemoniation", "CashPieces")),
                       CashAmtTT = DoubleLS(CALC(row, loDataTable, "CashDemoniation", "CashPieces")),
                       CoinDeno = StringLS(row["CoinDemoniation"]) + "X" + Convert.ToString(Int32LS(row["CoinPieces"])),
                       CoinDenoNAME = StringLS(row["CoinDemoniation"]),
                       CoinAmt = DoubleLS(CALC(row, loDataTable, "CoinDemoniation", "CoinPieces")),
                       CoinAmtOLD = DoubleLS(CALC(row, loDataTable, "CoinDemoniation", "CoinPieces")),
                       CoinAmtTT = DoubleLS(CALC(row, loDataTable, "CoinDemoniation", "CoinPieces")),
                       NoteDeno = StringLS(row["NoteDemoniation"]) + "X" + Convert.ToString(Int32LS(row["NotePieces"])),
                       NoteAmt = DoubleLS(CALC(row, loDataTable, "NoteDemoniation", "NotePieces")),
                       NoteAmtOLD = DoubleLS(CALC(row, loDataTable, "NoteDemoniation", "NotePieces")),
                       NoteAmtTT = DoubleLS(CALC(row, loDataTable, "NoteDemoniation", "NotePieces")),
                       MidSegment = Convert.ToString(row["MidSegment"]),
                       MidQty = Convert.ToDecimal(row["MidQty"]),
                       HighSegment = Convert.ToString(row["HighSegment"]),
                       HighQty = Convert.ToDecimal(row["HighQty"]),
                       SegmentSeq = Convert.ToInt32(row["SegmentSeq"]),
                       LowSegment = Convert.ToString(row["LowSegment"]),
                       LowQty = Convert.ToDecimal(row["LowQty"]),
                       RiskSegment = Convert.ToString(row["RiskSegment"]),
                   }
                ).ToList();
            }
            return loCashSegmentCumulativeSC;
        }

        #region Convert Functions

        public string StringLS(object ColumnValue, bool Nullval = true) {
            // Convert.ToString already turns DBNull into an empty string, so the first test covers
            // both cases. A blank value gives an empty string when Nullval is true and the error
            // message text otherwise. Any other value comes back trimmed.
            return Convert.ToString(ColumnValue).Trim() == String.Empty || ColumnValue == DBNull.Value
                ? Nullval ? string.Empty : ErrorMessage.ErrReport_001_NullRecord()
                : Convert.ToString(ColumnValue).Trim();
        }

        public double DoubleLS(object ColumnValue) {
            // Blank or DBNull gives 0, and the catch also maps unparsable text such as "abc" to 0,
            // so callers like CALC never see a conversion exception.
            try {
                return Convert.ToString(ColumnValue).Trim() == String.Empty || ColumnValue == DBNull.Value
                      ? 0
                      : Convert.ToDouble(ColumnValue);
            } catch (Exception) {
                return 0;
            }
        }

        public DateTime DateTimeLS(object vColumnname) {
            // DBNull or whitespace gives the default DateTime (DateTime.MinValue), but non-blank
            // text that does not parse as a date still throws.
            return !(DBNull.Value.Equals(vColumnname) | string.IsNullOrWhiteSpace(Convert.ToString(vColumnname)))
              ? Convert.ToDateTime(vColumnname) : new DateTime();
        }

        public int Int32LS(object ColumnValue) {
            // Blank or DBNull gives 0, but unlike DoubleLS there is no catch, so text such as
            // "2.5" or "abc" throws FormatException.
            return Convert.ToString(ColumnValue).Trim() == String.Empty || ColumnValue == DBNull.Value
                    ? 0
                    : Convert.ToInt32(ColumnValue);
        }

        #region String Handling Functions

        public string StringLQ(object vColumnname) {
            // A null value becomes an empty string before trimming.
            return (Convert.ToString(vColumnname)).Trim();
        }
        #endregion

        #endregion

        private double CALC(DataRow row, DataTable dt, string Column1, string Column2) {
            // Returns 0 when either column is absent, so a table without a given column yields
            // zero amounts instead of an exception.
            return (dt.Columns.Contains(Column1) && dt.Columns.Contains(Column2)) ? (DoubleLS(row[Column1]) * DoubleLS(row[Column2])) : 0;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components field may be null when nothing was ever added to it, hence the check.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
