/*
 * Turns one row of a cash segment cumulative result table into a CashSegmentCumulativeSC object
 * for the report. Each property is read only when the table has a column of the matching name;
 * otherwise it gets a fixed default of empty string, zero or the current time. This lets one
 * mapper serve result tables with different column sets. Cell values pass through the StringLS,
 * Int32LS, DoubleLS and DateTimeLS helpers, and one total comes from SumColumnValues.
 */
using System;
using System.Data;
using static PelriZa.Model;
using SolvoRa.Report;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ZendaDor.Reports
{
    public partial class CashSegCumReport:ReportBase
    {

/// <summary>
/// Column presence is checked on dtCashsegCum but values are read from loRow, so loRow must come
/// from that table or one with the same columns; reading a name the row's own table lacks makes the
/// DataRow indexer throw ArgumentException.
/// </summary>
private CashSegmentCumulativeSC FillCashsegCum(System.Data.DataRow loRow, System.Data.DataTable dtCashsegCum)
{
    // A new object is built on each call and nothing is kept between calls, so rows can be mapped
    // in any order.
    var CSCSc = new CashSegmentCumulativeSC();

    // The ?? "" turns a null from StringLS into an empty string, so a missing column and a null
    // result look the same to the report.
    CSCSc.CCLIENTCODE = dtCashsegCum.Columns.Contains("CCLIENTCODE") ? StringLS(loRow["CCLIENTCODE"]) ?? "" : "";
    // CUSTODIANCODE is checked first and wins. If a table has both CUSTODIANCODE and CCLIENTNAME,
    // the client name column is ignored and CCLIENTNAME holds the custodian code.
    CSCSc.CCLIENTNAME = dtCashsegCum.Columns.Contains("CUSTODIANCODE") ? StringLS(loRow["CUSTODIANCODE"]) ?? "" : dtCashsegCum.Columns.Contains("CCLIENTNAME") ? StringLS(loRow["CCLIENTNAME"]) ?? "" : "";
    CSCSc.CSCRIPCODE = dtCashsegCum.Columns.Contains("CSCRIPCODE") ? StringLS(loRow["CSCRIPCODE"]) ?? "" : "";
    // These two lines, and the string lines from CBSESCRIPCODE on, have no ?? "". They keep
    // whatever StringLS returns as is and only use "" when the column is absent.
    CSCSc.CEXCHCODE = dtCashsegCum.Columns.Contains("CEXCHCODE") ? StringLS(loRow["CEXCHCODE"]) : "";
    CSCSc.CBOOKTYPE= dtCashsegCum.Columns.Contains("CBOOKTYPE") ? StringLS(loRow["CBOOKTYPE"]) : "";
    // The lookup uses the column name CBOOKYTPECODE exactly as written, so this property is filled
    // only from a column spelled that way.
    CSCSc.CBOOKTYPECODE = dtCashsegCum.Columns.Contains("CBOOKYTPECODE") ? StringLS(loRow["CBOOKYTPECODE"]) ?? "" : "";
    CSCSc.CSCRIPNAME = dtCashsegCum.Columns.Contains("CSCRIPNAME") ? StringLS(loRow["CSCRIPNAME"]) ?? "" : "";
    // CBRANCHCODE is preferred, and CCBRANCHCODE is used only when the first is absent.
    CSCSc.CBRANCHCODE = dtCashsegCum.Columns.Contains("CBRANCHCODE") ? StringLS(loRow["CBRANCHCODE"]) ?? "" : dtCashsegCum.Columns.Contains("CCBRANCHCODE") ? StringLS(loRow["CCBRANCHCODE"]) ?? "" : "";
    CSCSc.CDEALERCODE = dtCashsegCum.Columns.Contains("CDEALERCODE") ? StringLS(loRow["CDEALERCODE"]) ?? "" : "";
    CSCSc.CFAMILYCODE = dtCashsegCum.Columns.Contains("CFAMILYCODE") ? StringLS(loRow["CFAMILYCODE"]) ?? "" : "";
    CSCSc.CSUBCODE = dtCashsegCum.Columns.Contains("CSUBCODE") ? StringLS(loRow["CSUBCODE"]) ?? "" : "";
    // Missing numeric columns give 0, so a consumer cannot tell an absent column from a stored
    // zero.
    CSCSc.NSETTLEMENT = dtCashsegCum.Columns.Contains("NSETTLEMENT") ? Int32LS(loRow["NSETTLEMENT"]) : 0;
    // Each missing date column gets its own DateTime.Now call. For example, with neither
    // DTRANSACTIONDATE nor EXPIRYDATE present, the two values can differ by a few ticks, and they
    // change from row to row.
    CSCSc.DTRANSACTIONDATE = dtCashsegCum.Columns.Contains("DTRANSACTIONDATE") ? DateTimeLS(loRow["DTRANSACTIONDATE"]) : DateTime.Now;
    CSCSc.EXPIRYDATE = dtCashsegCum.Columns.Contains("EXPIRYDATE") ? DateTimeLS(loRow["EXPIRYDATE"]) : DateTime.Now;
    CSCSc.CTEAMLEADERCODE = dtCashsegCum.Columns.Contains("CTEAMLEADERCODE") ? StringLS(loRow["CTEAMLEADERCODE"]) ?? "" : "";
    CSCSc.CINTRODUCERCODE = dtCashsegCum.Columns.Contains("CINTRODUCERCODE") ? StringLS(loRow["CINTRODUCERCODE"]) ?? "" : "";
    CSCSc.NPURCHQTY = dtCashsegCum.Columns.Contains("NPURCHQTY") ? DoubleLS(loRow["NPURCHQTY"]) : 0;
    CSCSc.NPURCHVALUE = dtCashsegCum.Columns.Contains("NPURCHVALUE") ? DoubleLS(loRow["NPURCHVALUE"]) : 0;
    CSCSc.NSALESQTY = dtCashsegCum.Columns.Contains("NSALESQTY") ? DoubleLS(loRow["NSALESQTY"]) : 0;
    CSCSc.NSALESVALUE = dtCashsegCum.Columns.Contains("NSALESVALUE") ? DoubleLS(loRow["NSALESVALUE"]) : 0;
    CSCSc.NNETQTY = dtCashsegCum.Columns.Contains("NNETQTY") ? DoubleLS(loRow["NNETQTY"]) : 0;
    CSCSc.NNETVALUE = dtCashsegCum.Columns.Contains("NNETVALUE") ? DoubleLS(loRow["NNETVALUE"]) : 0;
    CSCSc.NPAVERAGE = dtCashsegCum.Columns.Contains("NPAVERAGE") ? DoubleLS(loRow["NPAVERAGE"]):0;
    CSCSc.NSAVERAGE = dtCashsegCum.Columns.Contains("NSAVERAGE") ? DoubleLS(loRow["NSAVERAGE"]) : 0;
    CSCSc.NPURCHAVG = dtCashsegCum.Columns.Contains("NPURCHAVG") ? DoubleLS(loRow["NPURCHAVG"]) : 0;
    CSCSc.NSALESAVG = dtCashsegCum.Columns.Contains("NSALESAVG") ? DoubleLS(loRow["NSALESAVG"]) : 0;
    // If NNETAVERAGE is absent and NNAVERAGE is present, the same NNAVERAGE value also fills
    // NNAVERAGE further down. Both properties then hold one number.
    CSCSc.NNETAVERAGE = dtCashsegCum.Columns.Contains("NNETAVERAGE") ? DoubleLS(loRow["NNETAVERAGE"]) : dtCashsegCum.Columns.Contains("NNAVERAGE") ? DoubleLS(loRow["NNAVERAGE"]) : 0;
    CSCSc.NMARKET = dtCashsegCum.Columns.Contains("NMARKET") ? DoubleLS(loRow["NMARKET"]) : 0;
    CSCSc.NPRVCLOSEPRICE = dtCashsegCum.Columns.Contains("NPRVCLOSEPRICE") ? DoubleLS(loRow["NPRVCLOSEPRICE"]) : 0;
    CSCSc.NHIGHPRICE = dtCashsegCum.Columns.Contains("NHIGHPRICE") ? DoubleLS(loRow["NHIGHPRICE"]) : 0;
    CSCSc.NLOWPRICE = dtCashsegCum.Columns.Contains("NLOWPRICE") ? DoubleLS(loRow["NLOWPRICE"]) : 0;
    CSCSc.NOPENPRICE = dtCashsegCum.Columns.Contains("NOPENPRICE") ? DoubleLS(loRow["NOPENPRICE"]) : 0;
    CSCSc.NLOWERCIRCUITLIMIT = dtCashsegCum.Columns.Contains("NLOWERCIRCUITLIMIT") ? DoubleLS(loRow["NLOWERCIRCUITLIMIT"]) : 0;
    CSCSc.NUPPERCIRCUITLIMIT = dtCashsegCum.Columns.Contains("NUPPERCIRCUITLIMIT") ? DoubleLS(loRow["NUPPERCIRCUITLIMIT"]) : 0;
    // The trade count is read as a double, unlike NSETTLEMENT and NMULTIPLIER, which go through
    // Int32LS.
    CSCSc.NNOOFTRADES = dtCashsegCum.Columns.Contains("NNOOFTRADES") ? DoubleLS(loRow["NNOOFTRADES"]) : 0;
    CSCSc.NVOLTRADEDTODAY = dtCashsegCum.Columns.Contains("NVOLTRADEDTODAY") ? DoubleLS(loRow["NVOLTRADEDTODAY"]) : 0;
    CSCSc.NVOLQUANTITY = dtCashsegCum.Columns.Contains("NVOLQUANTITY") ? DoubleLS(loRow["NVOLQUANTITY"]) : 0;
    CSCSc.NSTRIKEPRICE = dtCashsegCum.Columns.Contains("NSTRIKEPRICE") ? DoubleLS(loRow["NSTRIKEPRICE"]) : 0;
    CSCSc.OPTIONTYPE = dtCashsegCum.Columns.Contains("OPTIONTYPE") ? StringLS(loRow["OPTIONTYPE"]) ?? "" : "";
    CSCSc.NMULTIPLIER = dtCashsegCum.Columns.Contains("NMULTIPLIER") ? Int32LS(loRow["NMULTIPLIER"]) : 0;
    CSCSc.DLASTUPDATEDATE = dtCashsegCum.Columns.Contains("DLASTUPDATEDATE") ? DateTimeLS(loRow["DLASTUPDATEDATE"]) : DateTime.Now;
    CSCSc.N52WEEKLOW = dtCashsegCum.Columns.Contains("N52WEEKLOW") ? DoubleLS(loRow["N52WEEKLOW"]) : 0;
    CSCSc.N52WEEKHIGH = dtCashsegCum.Columns.Contains("N52WEEKHIGH") ? DoubleLS(loRow["N52WEEKHIGH"]) : 0;
    // NMARKETVALUE is preferred, and the shorter NMRKTVALUE column is the fallback.
    CSCSc.NMARKETVALUE = dtCashsegCum.Columns.Contains("NMARKETVALUE") ? DoubleLS(loRow["NMARKETVALUE"]) : dtCashsegCum.Columns.Contains("NMRKTVALUE") ? DoubleLS(loRow["NMRKTVALUE"]) : 0;
    CSCSc.NPROLOSS = dtCashsegCum.Columns.Contains("NPROLOSS") ? DoubleLS(loRow["NPROLOSS"]) : 0;
    CSCSc.CTERMCODE = dtCashsegCum.Columns.Contains("CTERMCODE") ? StringLS(loRow["CTERMCODE"]) ?? "" : "";
    CSCSc.NDRQUANTITY = dtCashsegCum.Columns.Contains("NDRQUANTITY") ? DoubleLS(loRow["NDRQUANTITY"]) : 0;
    CSCSc.NDEBITVALUE = dtCashsegCum.Columns.Contains("NDEBITVALUE") ? DoubleLS(loRow["NDEBITVALUE"]) : 0;
    CSCSc.NCRQUANTITY = dtCashsegCum.Columns.Contains("NCRQUANTITY") ? DoubleLS(loRow["NCRQUANTITY"]) : 0;
    CSCSc.NCREDITVALUE = dtCashsegCum.Columns.Contains("NCREDITVALUE") ? DoubleLS(loRow["NCREDITVALUE"]) : 0;
    CSCSc.NNETQUANTITY = dtCashsegCum.Columns.Contains("NNETQUANTITY") ? DoubleLS(loRow["NNETQUANTITY"]) : 0;
    CSCSc.NDELVALUE = dtCashsegCum.Columns.Contains("NDELVALUE") ? DoubleLS(loRow["NDELVALUE"]) : 0;
    CSCSc.NAVERAGE = dtCashsegCum.Columns.Contains("NAVERAGE") ? DoubleLS(loRow["NAVERAGE"]) : 0;
    CSCSc.NSPECDRQTY = dtCashsegCum.Columns.Contains("NSPECDRQTY") ? DoubleLS(loRow["NSPECDRQTY"]) : 0;
    CSCSc.NSPECDRVALUE = dtCashsegCum.Columns.Contains("NSPECDRVALUE") ? DoubleLS(loRow["NSPECDRVALUE"]) : 0;
    CSCSc.NSPECCRQTY= dtCashsegCum.Columns.Contains("NSPECCRQTY") ? DoubleLS(loRow["NSPECCRQTY"]) : 0;
    CSCSc.NSPECCRVALUE = dtCashsegCum.Columns.Contains("NSPECCRVALUE") ? DoubleLS(loRow["NSPECCRVALUE"]) : 0;
    // Cterminal comes from the CTERM column, which is separate from CTERMCODE above. A table may
    // carry either one, both or neither.
    CSCSc.Cterminal = dtCashsegCum.Columns.Contains("CTERM") ? StringLS(loRow["CTERM"]) ?? "": "";
    CSCSc.NNAVERAGE = dtCashsegCum.Columns.Contains("NNAVERAGE") ? DoubleLS(loRow["NNAVERAGE"]) : 0;
    CSCSc.NBROKERAGE = dtCashsegCum.Columns.Contains("NBROKERAGE") ? DoubleLS(loRow["NBROKERAGE"]) : 0;
    CSCSc.NPURLOT = dtCashsegCum.Columns.Contains("NPURLOT") ? DoubleLS(loRow["NPURLOT"]) : 0;
    CSCSc.NSALELOT = dtCashsegCum.Columns.Contains("NSALELOT") ? DoubleLS(loRow["NSALELOT"]) : 0;
    CSCSc.NNETLOT = dtCashsegCum.Columns.Contains("NNETLOT") ? DoubleLS(loRow["NNETLOT"]) : 0;
    // BrokPlusPL is not read from a single column. Instead, the row, the table and the NPROLOSS
    // and NBROKERAGE names are passed to SumColumnValues, and that helper's result is used as is.
    // This is separate from NBROKPLUSPROLOSS, which is read directly from its own column.
    CSCSc.BrokPlusPL = SumColumnValues(loRow, dtCashsegCum, "NPROLOSS", "NBROKERAGE");
    CSCSc.CBSESCRIPCODE = dtCashsegCum.Columns.Contains("CBSESCRIPCODE") ? StringLS(loRow["CBSESCRIPCODE"]) : "";
    CSCSc.CBSFLAG = dtCashsegCum.Columns.Contains("CBSFLAG") ? StringLS(loRow["CBSFLAG"]) : "";
    CSCSc.CISINCODE = dtCashsegCum.Columns.Contains("CISINCODE") ? StringLS(loRow["CISINCODE"]) : "";
    CSCSc.CNSESERIES = dtCashsegCum.Columns.Contains("CNSESERIES") ? StringLS(loRow["CNSESERIES"]) : "";
    CSCSc.CNSESYMBOL = dtCashsegCum.Columns.Contains("CNSESYMBOL") ? StringLS(loRow["CNSESYMBOL"]) : "";
    CSCSc.CRELATIONSHIPCODE = dtCashsegCum.Columns.Contains("CRELATIONSHIPCODE") ? StringLS(loRow["CRELATIONSHIPCODE"]) : "";
    CSCSc.CSETTLEMENT = dtCashsegCum.Columns.Contains("CSETTLEMENT") ? StringLS(loRow["CSETTLEMENT"]) : "";
    CSCSc.NBROKPLUSPROLOSS = dtCashsegCum.Columns.Contains("NBROKPLUSPROLOSS") ? DoubleLS(loRow["NBROKPLUSPROLOSS"]) : 0;
    CSCSc.NPMKTAVERAGE = dtCashsegCum.Columns.Contains("NPMKTAVERAGE") ? DoubleLS(loRow["NPMKTAVERAGE"]) : 0;
    CSCSc.NSMKTAVERAGE = dtCashsegCum.Columns.Contains("NSMKTAVERAGE") ? DoubleLS(loRow["NSMKTAVERAGE"]) : 0;
    CSCSc.NTODAYPROLOSS = dtCashsegCum.Columns.Contains("NTODAYPROLOSS") ? DoubleLS(loRow["NTODAYPROLOSS"]) : 0;
    CSCSc.NTOTALGST = dtCashsegCum.Columns.Contains("NTOTALGST") ? DoubleLS(loRow["NTOTALGST"]) : 0;
    CSCSc.NTOTALOTHERCHARGES = dtCashsegCum.Columns.Contains("NTOTALOTHERCHARGES") ? DoubleLS(loRow["NTOTALOTHERCHARGES"]) : 0;
    CSCSc.NTOTALSTAMP = dtCashsegCum.Columns.Contains("NTOTALSTAMP") ? DoubleLS(loRow["NTOTALSTAMP"]) : 0;
    CSCSc.NTOTALSTTDEL = dtCashsegCum.Columns.Contains("NTOTALSTTDEL") ? DoubleLS(loRow["NTOTALSTTDEL"]) : 0;
    CSCSc.NTOTALSTTJOB = dtCashsegCum.Columns.Contains("NTOTALSTTJOB") ? DoubleLS(loRow["NTOTALSTTJOB"]) : 0;
    CSCSc.NCROSSCURRPROLOSS = dtCashsegCum.Columns.Contains("NCROSSCURRPROLOSS") ? DoubleLS(loRow["NCROSSCURRPROLOSS"]) : 0;
    // SUBFAMILY is filled from the NSUBFAMILYCODE column and read as a string, even though the
    // name has the N prefix the numeric columns use.
    CSCSc.SUBFAMILY = dtCashsegCum.Columns.Contains("NSUBFAMILYCODE") ? StringLS(loRow["NSUBFAMILYCODE"]) : "";
    // The caller gets a fully populated object. Every property assigned above has either a cell
    // value or its default, and none is left unassigned by this method.
    return CSCSc;
}

    }
}
