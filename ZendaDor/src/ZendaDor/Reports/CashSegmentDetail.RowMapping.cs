/*
 * Turns one DataRow into a CashSegmentCumulativeSC by looking up each field's column name through
 * ReportText.Get and reading the cell with a typed helper. Each helper first checks
 * table.Columns.Contains, so a table that lacks a column still maps. For a missing column, text
 * gets the ReportText.Get(472) fallback, numbers and integers get 0, and dates get DateTime.Now.
 * Present values are converted by StringLS, DoubleLS, Int32LS and DateTimeLS. A few fields try one
 * column and fall back to another, so the same mapper serves tables with different column sets.
 */
using SolvoRa.Report;
using System;
using System.Data;
using System.Linq;
using static PelriZa.Model;
using ReportText = A.c7ecb376f0c602d9099ecd3f1127df88a;

namespace ZendaDor.Reports
{
    public partial class CashSegmentDetail : ReportBase
    {
        /// <summary>
        /// The table is passed alongside the row so that each column's presence can be checked
        /// before indexing row[column], which throws for a name the table does not have.
        /// </summary>
        private CashSegmentCumulativeSC ToCashSegmentCumulative(DataTable table, DataRow row)
        {
            CashSegmentCumulativeSC item = new CashSegmentCumulativeSC();

            item.CCLIENTCODE = ReadText(table, row, ReportText.Get(46219));
            // Reads the alternative column only when the preferred one is absent. If both are
            // absent, ReadText yields the fallback text.
            item.CCLIENTNAME = table.Columns.Contains(ReportText.Get(48990))
                ? ReadText(table, row, ReportText.Get(48990))
                : ReadText(table, row, ReportText.Get(46681));
            item.CSCRIPCODE = ReadText(table, row, ReportText.Get(46273));
            // Exchange code and book type use ReadRawText, so a null that StringLS returns is kept
            // as null instead of being replaced as in the ReadText fields.
            item.CEXCHCODE = ReadRawText(table, row, ReportText.Get(51978));
            item.CBOOKTYPE = ReadRawText(table, row, ReportText.Get(51952));
            item.CBOOKTYPECODE = ReadText(table, row, ReportText.Get(153235));
            item.CSCRIPNAME = ReadText(table, row, ReportText.Get(46294));
            item.CBRANCHCODE = table.Columns.Contains(ReportText.Get(51651))
                ? ReadText(table, row, ReportText.Get(51651))
                : ReadText(table, row, ReportText.Get(153262));
            item.CDEALERCODE = ReadText(table, row, ReportText.Get(153275));
            item.CFAMILYCODE = ReadText(table, row, ReportText.Get(153298));
            item.CSUBCODE = ReadText(table, row, ReportText.Get(153321));
            item.NSETTLEMENT = ReadInteger(table, row, ReportText.Get(51818));
            // If this column is missing, the date becomes DateTime.Now at mapping time, so two
            // rows mapped moments apart can carry different values.
            item.DTRANSACTIONDATE = ReadDate(table, row, ReportText.Get(51882));
            item.EXPIRYDATE = ReadDate(table, row, ReportText.Get(153338));
            item.CTEAMLEADERCODE = ReadText(table, row, ReportText.Get(153361));
            item.CINTRODUCERCODE = ReadText(table, row, ReportText.Get(153392));

            // Quantity and value fields all go through ReadNumber, so each missing column
            // contributes 0 rather than stopping the row from mapping.
            item.NPURCHQTY = ReadNumber(table, row, ReportText.Get(51238));
            item.NPURCHVALUE = ReadNumber(table, row, ReportText.Get(51257));
            item.NSALESQTY = ReadNumber(table, row, ReportText.Get(51299));
            item.NSALESVALUE = ReadNumber(table, row, ReportText.Get(51318));
            item.NNETQTY = ReadNumber(table, row, ReportText.Get(52409));
            item.NNETVALUE = ReadNumber(table, row, ReportText.Get(52381));
            item.NPAVERAGE = ReadNumber(table, row, ReportText.Get(51280));
            item.NSAVERAGE = ReadNumber(table, row, ReportText.Get(51341));
            item.NPURCHAVG = ReadNumber(table, row, ReportText.Get(51064));
            item.NSALESAVG = ReadNumber(table, row, ReportText.Get(51083));
            // When the first column is absent, this reads the same column as NNAVERAGE below, so
            // both fields then hold the same value.
            item.NNETAVERAGE = table.Columns.Contains(ReportText.Get(52349))
                ? ReadNumber(table, row, ReportText.Get(52349))
                : ReadNumber(table, row, ReportText.Get(153423));
            item.NMARKET = ReadNumber(table, row, ReportText.Get(51360));
            item.NPRVCLOSEPRICE = ReadNumber(table, row, ReportText.Get(153442));
            item.NHIGHPRICE = ReadNumber(table, row, ReportText.Get(153471));
            item.NLOWPRICE = ReadNumber(table, row, ReportText.Get(153492));
            item.NOPENPRICE = ReadNumber(table, row, ReportText.Get(153511));
            item.NLOWERCIRCUITLIMIT = ReadNumber(table, row, ReportText.Get(153532));
            item.NUPPERCIRCUITLIMIT = ReadNumber(table, row, ReportText.Get(153569));
            item.NNOOFTRADES = ReadNumber(table, row, ReportText.Get(153606));
            item.NVOLTRADEDTODAY = ReadNumber(table, row, ReportText.Get(153629));
            item.NVOLQUANTITY = ReadNumber(table, row, ReportText.Get(153660));
            item.NSTRIKEPRICE = ReadNumber(table, row, ReportText.Get(126265));
            item.OPTIONTYPE = ReadText(table, row, ReportText.Get(33938));
            item.NMULTIPLIER = ReadInteger(table, row, ReportText.Get(153685));
            item.DLASTUPDATEDATE = ReadDate(table, row, ReportText.Get(153708));
            item.N52WEEKLOW = ReadNumber(table, row, ReportText.Get(153739));
            item.N52WEEKHIGH = ReadNumber(table, row, ReportText.Get(153760));
            item.NMARKETVALUE = table.Columns.Contains(ReportText.Get(51375))
                ? ReadNumber(table, row, ReportText.Get(51375))
                : ReadNumber(table, row, ReportText.Get(153783));
            item.NPROLOSS = ReadNumber(table, row, ReportText.Get(51221));
            item.CTERMCODE = ReadText(table, row, ReportText.Get(49243));

            item.NDRQUANTITY = ReadNumber(table, row, ReportText.Get(52188));
            item.NDEBITVALUE = ReadNumber(table, row, ReportText.Get(52156));
            item.NCRQUANTITY = ReadNumber(table, row, ReportText.Get(52250));
            item.NCREDITVALUE = ReadNumber(table, row, ReportText.Get(52218));
            item.NNETQUANTITY = ReadNumber(table, row, ReportText.Get(52122));
            item.NDELVALUE = ReadNumber(table, row, ReportText.Get(52094));
            item.NAVERAGE = ReadNumber(table, row, ReportText.Get(52068));
            item.NSPECDRQTY = ReadNumber(table, row, ReportText.Get(51922));
            item.NSPECDRVALUE = ReadNumber(table, row, ReportText.Get(51848));
            item.NSPECCRQTY = ReadNumber(table, row, ReportText.Get(52038));
            item.NSPECCRVALUE = ReadNumber(table, row, ReportText.Get(52004));
            item.Cterminal = ReadText(table, row, ReportText.Get(153804));
            item.NNAVERAGE = ReadNumber(table, row, ReportText.Get(153423));
            item.NBROKERAGE = ReadNumber(table, row, ReportText.Get(153835));
            item.NPURLOT = ReadNumber(table, row, ReportText.Get(153856));
            item.NSALELOT = ReadNumber(table, row, ReportText.Get(153871));
            item.NNETLOT = ReadNumber(table, row, ReportText.Get(153888));
            // Combines the same two columns that NPROLOSS and NBROKERAGE are read from. AddColumns
            // takes the row before the table, the reverse of the Read helpers' argument order.
            item.BrokPlusPL = AddColumns(row, table, ReportText.Get(51221), ReportText.Get(153835));

            // These codes use ReadRawText, so a null from StringLS is passed through rather than
            // swapped for the fallback text.
            item.CBSESCRIPCODE = ReadRawText(table, row, ReportText.Get(153903));
            item.CBSFLAG = ReadRawText(table, row, ReportText.Get(153930));
            item.CISINCODE = ReadRawText(table, row, ReportText.Get(153945));
            item.CNSESERIES = ReadRawText(table, row, ReportText.Get(153964));
            item.CNSESYMBOL = ReadRawText(table, row, ReportText.Get(153985));
            item.CRELATIONSHIPCODE = ReadRawText(table, row, ReportText.Get(154006));
            item.CSETTLEMENT = ReadRawText(table, row, ReportText.Get(154041));

            // Read from its own column independently of BrokPlusPL, so the two fields are not kept
            // in step by this code.
            item.NBROKPLUSPROLOSS = ReadNumber(table, row, ReportText.Get(154064));
            item.NPMKTAVERAGE = ReadNumber(table, row, ReportText.Get(154097));
            item.NSMKTAVERAGE = ReadNumber(table, row, ReportText.Get(154122));
            item.NTODAYPROLOSS = ReadNumber(table, row, ReportText.Get(154147));
            item.NTOTALGST = ReadNumber(table, row, ReportText.Get(154174));
            item.NTOTALOTHERCHARGES = ReadNumber(table, row, ReportText.Get(154193));
            item.NTOTALSTAMP = ReadNumber(table, row, ReportText.Get(154230));
            item.NTOTALSTTDEL = ReadNumber(table, row, ReportText.Get(154253));
            item.NTOTALSTTJOB = ReadNumber(table, row, ReportText.Get(154278));
            item.NCROSSCURRPROLOSS = ReadNumber(table, row, ReportText.Get(154303));
            item.SUBFAMILY = ReadRawText(table, row, ReportText.Get(154338));

            return item;
        }

        /// <summary>
        /// Performs the same lookup as ReadRawText, then replaces a null result with
        /// ReportText.Get(472). This covers both a missing column and a cell that StringLS converts
        /// to null.
        /// </summary>
        private string ReadText(DataTable table, DataRow row, string column)
        {
            return ReadRawText(table, row, column) ?? ReportText.Get(472);
        }

        private string ReadRawText(DataTable table, DataRow row, string column)
        {
            // Returns ReportText.Get(472) for a missing column. A present column goes through
            // StringLS with true as its second argument.
            return table.Columns.Contains(column) ? StringLS(row[column], true) : ReportText.Get(472);
        }

        private double ReadNumber(DataTable table, DataRow row, string column)
        {
            // A missing column gives 0, which cannot be told apart from a stored zero. For
            // example, a table without the brokerage column maps NBROKERAGE to 0, and BrokPlusPL
            // then reflects only the profit/loss column.
            return table.Columns.Contains(column) ? DoubleLS(row[column]) : 0d;
        }

        private int ReadInteger(DataTable table, DataRow row, string column)
        {
            // Follows the same rule for integers: an absent column gives 0, otherwise Int32LS
            // converts the cell.
            return table.Columns.Contains(column) ? Int32LS(row[column]) : 0;
        }

        private DateTime ReadDate(DataTable table, DataRow row, string column)
        {
            // An absent date column defaults to the current local time rather than a fixed value,
            // so the result depends on when the row is mapped.
            return table.Columns.Contains(column) ? DateTimeLS(row[column]) : DateTime.Now;
        }
    }
}
