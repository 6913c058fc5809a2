/*
 * Turns DataTable rows into NotionalProfitLossDerEntity objects for the GlobalDeliverySharesRpt
 * report, one new entity per call to RowMapper.MapRow. The caller sets Table and EmptyDate first.
 * MapRow then checks, field by field, whether Table holds the column named by a lookup call. If it
 * does, MapRow reads that column from the given row; if not, it uses a default: an empty string
 * for text, 0 for numbers, or EmptyDate for the transaction date. A result set that lacks some
 * columns therefore still yields a fully populated entity.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraPrinting;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
    public partial class GlobalDeliverySharesRpt : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Holds no state besides its two public fields, so one instance can map every row of a
        /// table as long as Table and EmptyDate stay unchanged between calls.
        /// </summary>
        private sealed class RowMapper
        {
            /// <summary>
            /// Given to TransactionDate when the date column is absent, or when its value equals
            /// the sentinel date that MapRow parses from a lookup string. If left null, such rows
            /// get a null TransactionDate.
            /// </summary>
            public DateTime? EmptyDate;
            /// <summary>
            /// Only its Columns collection is read, to decide which fields exist. The values come
            /// from the row passed to MapRow, so that row needs every column Table has, or the
            /// DataRow indexer throws ArgumentException. Table must be set before MapRow runs, or
            /// the Contains check throws NullReferenceException.
            /// </summary>
            public DataTable Table;

            /// <summary>
            /// Every assignment follows one pattern: a lookup call with an integer key yields a
            /// column name, Columns.Contains decides presence, and a Convert call reads the value.
            /// The lookup runs twice for each field, once for the test and once for the read. Text
            /// fields tolerate DBNull, since Convert.ToString turns it into an empty string. The
            /// Int32, Double and DateTime conversions throw InvalidCastException on DBNull, so
            /// those columns must hold values when present.
            /// </summary>
            public NotionalProfitLossDerEntity MapRow(DataRow row)
            {
                // A new entity per call lets callers keep earlier results without later rows
                // overwriting them.
                NotionalProfitLossDerEntity entity = new NotionalProfitLossDerEntity();
                // If the key-19364 column is present, ClientCode gets its value as text, and a
                // non-string value is formatted by Convert.ToString. If the column is absent,
                // ClientCode is the empty string rather than null.
                entity.ClientCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(19364)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(19364)]) : "";
                entity.ScripCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(70405)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(70405)]) : "";
                entity.ExchangeName = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(51978)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(51978)]) : "";
                entity.BookType = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(70536)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(70536)]) : "";
                // BOOKTYPE reads the same column key as BookType, so both properties always
                // receive the same string.
                entity.BOOKTYPE = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(70536)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(70536)]) : "";
                // Settlement, and ProductCode further down, use Convert.ToInt32. It rounds a
                // fractional numeric value to the nearest even integer (2.5 gives 2, 3.5 gives 4)
                // and throws OverflowException outside the Int32 range. A missing column gives 0.
                entity.Settlement = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157208)) ? Convert.ToInt32(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157208)]) : 0;
                entity.ScripName = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(37748)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(37748)]) : "";
                // The date is compared with a fixed sentinel that Convert.ToDateTime parses from a
                // lookup string using the current culture. A match, or a missing column, yields
                // EmptyDate; any other value becomes a DateTime? holding it. With EmptyDate null,
                // a row holding the sentinel maps to a null TransactionDate, and a row holding
                // another date maps to that date. The comparison is exact, including the time of
                // day.
                entity.TransactionDate = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(51882))
                    ? (Convert.ToDateTime(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(51882)]) == Convert.ToDateTime(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(55715))
                        ? EmptyDate
                        : new DateTime?(Convert.ToDateTime(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(51882)])))
                    : EmptyDate;
                entity.ISINCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(125746)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(125746)]) : "";
                entity.ClientName = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(11587)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(11587)]) : "";
                // CLIENTNAME mirrors ClientName from the same key, as BOOKTYPE mirrors BookType.
                entity.CLIENTNAME = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(11587)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(11587)]) : "";
                entity.Family = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157231)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157231)]) : "";
                entity.BrCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157246)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157246)]) : "";
                entity.SubFamily = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157269)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157269)]) : "";
                entity.DealerCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157290)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157290)]) : "";
                entity.TeamLeader = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157313)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157313)]) : "";
                entity.IntroCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157336)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157336)]) : "";
                entity.RelationCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(154006)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(154006)]) : "";
                entity.LASClient = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157367)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157367)]) : "";
                entity.Mobile = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157388)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157388)]) : "";
                entity.SendSMS = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157403)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157403)]) : "";
                entity.Indicator = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157420)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157420)]) : "";
                // Value is a plain double: a missing column gives 0. A string value is parsed with
                // the current culture, so text that is not a number throws FormatException.
                entity.Value = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157441)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157441)]) : 0d;
                entity.STDNo = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157454)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157454)]) : "";
                entity.Tel1 = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157467)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157467)]) : "";
                entity.Tel2 = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157478)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157478)]) : "";
                entity.City = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6849)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6849)]) : "";
                entity.State = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6865)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6865)]) : "";
                // The conditional is wrapped in new double?(...), so DelQty always receives a
                // value here, either the column value or 0, and never null. DInward, TotalInward,
                // DOutward, TotalOutward and Mismatch follow the same pattern.
                entity.DelQty = new double?(Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157489)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157489)]) : 0d);
                // DelValue, unlike DelQty, is assigned a bare double.
                entity.DelValue = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157502)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157502)]) : 0d;
                entity.BuySell = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157519)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157519)]) : "";
                // ProductCode is converted to Int32 like Settlement, so the same rounding and
                // overflow rules apply.
                entity.ProductCode = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157534)) ? Convert.ToInt32(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157534)]) : 0;
                // PInward and ActInward are set as bare doubles, while DInward and TotalInward are
                // wrapped in double?. The outward fields below split the same way. MapRow computes
                // no totals, so TotalInward is whatever the row holds, not PInward plus DInward.
                entity.PInward = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157559)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157559)]) : 0d;
                entity.DInward = new double?(Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157574)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157574)]) : 0d);
                entity.TotalInward = new double?(Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157589)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157589)]) : 0d);
                entity.ActInward = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157612)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157612)]) : 0d;
                entity.POutward = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157633)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157633)]) : 0d;
                entity.DOutward = new double?(Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157650)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157650)]) : 0d);
                entity.TotalOutward = new double?(Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157667)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157667)]) : 0d);
                // ActOutward, like ActInward, is read directly and is not checked against
                // TotalOutward.
                entity.ActOutward = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157692)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157692)]) : 0d;
                // Mismatch is taken as stored in the row, not derived from the inward and outward
                // values above.
                entity.Mismatch = new double?(Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157715)) ? Convert.ToDouble(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157715)]) : 0d);
                // PowerofAttorny and SMSMessage are text, so a DBNull in either column still maps
                // to the empty string.
                entity.PowerofAttorny = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157734)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157734)]) : "";
                entity.SMSMessage = Table.Columns.Contains(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157767)) ? Convert.ToString(row[A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(157767)]) : "";
                // The row and Table are only read, never modified, so mapping has no effect on the
                // source data.
                return entity;
            }
        }
    }
}
