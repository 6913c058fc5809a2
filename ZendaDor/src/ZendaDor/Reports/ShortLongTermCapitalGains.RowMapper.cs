/*
 * Copies one DataRow of the source table into a new CashSegmentCostPriceSC, with one field per
 * column. ToCostPrice checks each column name against dtSource.Columns before it reads that
 * column. A table that lacks a column still maps, and the field gets a default instead: 0 for
 * numbers, an empty string for text and the current time for dates. Values that are present pass
 * through the outer class's conversion helpers Double, String55, StringWithoutTrim and DateTime55.
 * A few fields instead take a fallback column or a value computed from two columns. The
 * assignments don't depend on one another, so their order carries no meaning.
 */
using SolvoRa.Report;
using static PelriZa.Model;
using System;
using System.Data;
using System.Linq;

namespace ZendaDor.Reports
{
    public partial class ShortLongTermCapitalGains : ReportBase
    {
        private sealed partial class RowMapper
        {
            /// <summary>
            /// A new item is built on every call and nothing is kept between calls, so each result
            /// belongs to its caller. The row is indexed by name only after dtSource confirms that
            /// the column exists, because reading a DataRow by a column name its table lacks throws
            /// ArgumentException. The guard therefore relies on the row's table having the same
            /// columns as dtSource.
            /// </summary>
            public CashSegmentCostPriceSC ToCostPrice(DataRow row)
            {
                CashSegmentCostPriceSC item = new CashSegmentCostPriceSC();
                // The first three text fields go through StringWithoutTrim with true, and later
                // ones go through String55. In this group a null result is replaced by
                // string.Empty, so CCLIENTCODE, CSCRIPCODE and CSCRIPNAME are never null whether
                // or not the column exists.
                item.CCLIENTCODE = dtSource.Columns.Contains("CCLIENTCODE") ? (ShortLongTermCapitalGains.StringWithoutTrim(row["CCLIENTCODE"], true) ?? string.Empty) : string.Empty;
                item.CSCRIPCODE = dtSource.Columns.Contains("CSCRIPCODE") ? (ShortLongTermCapitalGains.StringWithoutTrim(row["CSCRIPCODE"], true) ?? string.Empty) : string.Empty;
                item.CSCRIPNAME = dtSource.Columns.Contains("CSCRIPNAME") ? (ShortLongTermCapitalGains.StringWithoutTrim(row["CSCRIPNAME"], true) ?? string.Empty) : string.Empty;
                // Every numeric field below follows the same pattern: Double converts the cell,
                // and an absent column gives 0d. A zero in any of these fields therefore can't
                // tell a missing column apart from a stored zero.
                item.NPURCHQTY = dtSource.Columns.Contains("NPURCHQTY") ? ShortLongTermCapitalGains.Double(row["NPURCHQTY"]) : 0d;
                item.NPURCHVALUE = dtSource.Columns.Contains("NPURCHVALUE") ? ShortLongTermCapitalGains.Double(row["NPURCHVALUE"]) : 0d;
                // The averages are read as stored, not divided out from value and quantity here. A
                // row with NPURCHQTY 0 and NPURCHVALUE 0 still maps without any division taking
                // place in this method.
                item.NPURCHAVG = dtSource.Columns.Contains("NPURCHAVG") ? ShortLongTermCapitalGains.Double(row["NPURCHAVG"]) : 0d;
                item.NSALESQTY = dtSource.Columns.Contains("NSALESQTY") ? ShortLongTermCapitalGains.Double(row["NSALESQTY"]) : 0d;
                item.NSALESVALUE = dtSource.Columns.Contains("NSALESVALUE") ? ShortLongTermCapitalGains.Double(row["NSALESVALUE"]) : 0d;
                item.NSALESAVG = dtSource.Columns.Contains("NSALESAVG") ? ShortLongTermCapitalGains.Double(row["NSALESAVG"]) : 0d;
                item.NOSSTOCK = dtSource.Columns.Contains("NOSSTOCK") ? ShortLongTermCapitalGains.Double(row["NOSSTOCK"]) : 0d;
                item.NOSSTOCKAVG = dtSource.Columns.Contains("NOSSTOCKAVG") ? ShortLongTermCapitalGains.Double(row["NOSSTOCKAVG"]) : 0d;
                item.NOSSTOCKVALUE = dtSource.Columns.Contains("NOSSTOCKVALUE") ? ShortLongTermCapitalGains.Double(row["NOSSTOCKVALUE"]) : 0d;
                // NPROLOSS is filled from the NPROFITLOSS column, whose name differs from the
                // field's. NPROFITLOSS is filled from that same column further down, so both
                // fields always hold the same value for a row.
                item.NPROLOSS = dtSource.Columns.Contains("NPROFITLOSS") ? ShortLongTermCapitalGains.Double(row["NPROFITLOSS"]) : 0d;
                item.NMARKETRATE = dtSource.Columns.Contains("NMARKETRATE") ? ShortLongTermCapitalGains.Double(row["NMARKETRATE"]) : 0d;
                item.NMARKETVALUE = dtSource.Columns.Contains("NMARKETVALUE") ? ShortLongTermCapitalGains.Double(row["NMARKETVALUE"]) : 0d;
                item.NUNREALPRLO = dtSource.Columns.Contains("NUNREALPRLO") ? ShortLongTermCapitalGains.Double(row["NUNREALPRLO"]) : 0d;
                item.NPROFITLOSS1 = dtSource.Columns.Contains("NPROFITLOSS1") ? ShortLongTermCapitalGains.Double(row["NPROFITLOSS1"]) : 0d;
                item.NOVERALLPRLO = dtSource.Columns.Contains("NOVERALLPRLO") ? ShortLongTermCapitalGains.Double(row["NOVERALLPRLO"]) : 0d;
                item.NPRVCLOSEPRICE = dtSource.Columns.Contains("NPRVCLOSEPRICE") ? ShortLongTermCapitalGains.Double(row["NPRVCLOSEPRICE"]) : 0d;
                item.NHIGHPRICE = dtSource.Columns.Contains("NHIGHPRICE") ? ShortLongTermCapitalGains.Double(row["NHIGHPRICE"]) : 0d;
                item.NLOWPRICE = dtSource.Columns.Contains("NLOWPRICE") ? ShortLongTermCapitalGains.Double(row["NLOWPRICE"]) : 0d;
                item.NLOWERCIRCUITLIMIT = dtSource.Columns.Contains("NLOWERCIRCUITLIMIT") ? ShortLongTermCapitalGains.Double(row["NLOWERCIRCUITLIMIT"]) : 0d;
                item.NOPENPRICE = dtSource.Columns.Contains("NOPENPRICE") ? ShortLongTermCapitalGains.Double(row["NOPENPRICE"]) : 0d;
                item.NUPPERCIRCUITLIMIT = dtSource.Columns.Contains("NUPPERCIRCUITLIMIT") ? ShortLongTermCapitalGains.Double(row["NUPPERCIRCUITLIMIT"]) : 0d;
                item.NNOOFTRADES = dtSource.Columns.Contains("NNOOFTRADES") ? ShortLongTermCapitalGains.Double(row["NNOOFTRADES"]) : 0d;
                item.NVOLTRADEDTODAY = dtSource.Columns.Contains("NVOLTRADEDTODAY") ? ShortLongTermCapitalGains.Double(row["NVOLTRADEDTODAY"]) : 0d;
                item.NVOLQUANTITY = dtSource.Columns.Contains("NVOLQUANTITY") ? ShortLongTermCapitalGains.Double(row["NVOLQUANTITY"]) : 0d;
                // A missing date column falls back to DateTime.Now, which is read separately for
                // each field and each row. Two defaulted dates on one item can differ by a few
                // ticks, and a defaulted date looks like a real one by value alone.
                item.DLASTUPDATEDATE = dtSource.Columns.Contains("DLASTUPDATEDATE") ? ShortLongTermCapitalGains.DateTime55(row["DLASTUPDATEDATE"]) : DateTime.Now;
                item.N52WEEKLOW = dtSource.Columns.Contains("N52WEEKLOW") ? ShortLongTermCapitalGains.Double(row["N52WEEKLOW"]) : 0d;
                item.N52WEEKHIGH = dtSource.Columns.Contains("N52WEEKHIGH") ? ShortLongTermCapitalGains.Double(row["N52WEEKHIGH"]) : 0d;
                // DataColumnCollection and the row indexer match names without regard to case when
                // no two columns differ only by case. So CClientName finds a column named
                // CCLIENTNAME, and the mixed-case names below work the same way.
                item.CCLIENTNAME = dtSource.Columns.Contains("CClientName") ? (ShortLongTermCapitalGains.String55(row["CClientName"]) ?? string.Empty) : string.Empty;
                item.CEXCHCODE = dtSource.Columns.Contains("CExchCode") ? (ShortLongTermCapitalGains.String55(row["CExchCode"]) ?? string.Empty) : string.Empty;
                item.CBOOKTYPE = dtSource.Columns.Contains("CBOOKTYPE") ? (ShortLongTermCapitalGains.String55(row["CBOOKTYPE"]) ?? string.Empty) : string.Empty;
                item.CBOOKTYPECODE = dtSource.Columns.Contains("CBOOKTYPECODE") ? (ShortLongTermCapitalGains.String55(row["CBOOKTYPECODE"]) ?? string.Empty) : string.Empty;
                // NSETTLEMENT goes straight through Convert.ToInt32, with no helper. A DBNull
                // value gives 0. A fractional value is
                // rounded to the nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4.
                item.NSETTLEMENT = dtSource.Columns.Contains("NSETTLEMENT") && !row.IsNull("NSETTLEMENT") ? Convert.ToInt32(row["NSETTLEMENT"]) : 0;
                item.NSTRIKEPRICE = dtSource.Columns.Contains("NSTRIKEPRICE") ? ShortLongTermCapitalGains.Double(row["NSTRIKEPRICE"]) : 0d;
                // OPTIONTYPE keeps the null fallback of the text fields above, so it is never
                // null.
                item.OPTIONTYPE = dtSource.Columns.Contains("OPTIONTYPE") ? (ShortLongTermCapitalGains.String55(row["OPTIONTYPE"]) ?? string.Empty) : string.Empty;
                // Expiry comes from EXPIRYDATE when the table has that column. CommodityEXPIRYDATE
                // is tried only when EXPIRYDATE is absent, and the current time is used only when
                // neither exists. A table with both columns always uses EXPIRYDATE, even when that
                // cell is empty.
                item.EXPIRYDATE = dtSource.Columns.Contains("EXPIRYDATE") ? ShortLongTermCapitalGains.DateTime55(row["EXPIRYDATE"]) : dtSource.Columns.Contains("CommodityEXPIRYDATE") ? ShortLongTermCapitalGains.DateTime55(row["CommodityEXPIRYDATE"]) : DateTime.Now;
                // Buy and sell dates default to the current time when their columns are absent. If
                // both are absent, DSELLDATE is read a moment after DBUYDATE, so it is never
                // earlier.
                item.DBUYDATE = dtSource.Columns.Contains("DBUYDATE") ? ShortLongTermCapitalGains.DateTime55(row["DBUYDATE"]) : DateTime.Now;
                item.DSELLDATE = dtSource.Columns.Contains("DSELLDATE") ? ShortLongTermCapitalGains.DateTime55(row["DSELLDATE"]) : DateTime.Now;
                item.NBUYQUANTITY = dtSource.Columns.Contains("NBUYQUANTITY") ? ShortLongTermCapitalGains.Double(row["NBUYQUANTITY"]) : 0d;
                item.NBUYNETRATE = dtSource.Columns.Contains("NBUYNETRATE") ? ShortLongTermCapitalGains.Double(row["NBUYNETRATE"]) : 0d;
                item.NBOUGHTAMT = dtSource.Columns.Contains("NBOUGHTAMT") ? ShortLongTermCapitalGains.Double(row["NBOUGHTAMT"]) : 0d;
                item.NSELLQUANTITY = dtSource.Columns.Contains("NSELLQUANTITY") ? ShortLongTermCapitalGains.Double(row["NSELLQUANTITY"]) : 0d;
                item.NSELLNETRATE = dtSource.Columns.Contains("NSELLNETRATE") ? ShortLongTermCapitalGains.Double(row["NSELLNETRATE"]) : 0d;
                item.NSALESAMT = dtSource.Columns.Contains("NSALESAMT") ? ShortLongTermCapitalGains.Double(row["NSALESAMT"]) : 0d;
                // This is the second field filled from the NPROFITLOSS column; NPROLOSS above
                // reads the same cell.
                item.NPROFITLOSS = dtSource.Columns.Contains("NPROFITLOSS") ? ShortLongTermCapitalGains.Double(row["NPROFITLOSS"]) : 0d;
                item.NSTOCKQUANTITY = dtSource.Columns.Contains("NSTOCKQUANTITY") ? ShortLongTermCapitalGains.Double(row["NSTOCKQUANTITY"]) : 0d;
                item.NSHORTPRLO = dtSource.Columns.Contains("NSHORTPRLO") ? ShortLongTermCapitalGains.Double(row["NSHORTPRLO"]) : 0d;
                item.NLONGPRLO = dtSource.Columns.Contains("NLONGPRLO") ? ShortLongTermCapitalGains.Double(row["NLONGPRLO"]) : 0d;
                item.NSPECPRLO = dtSource.Columns.Contains("NSPECPRLO") ? ShortLongTermCapitalGains.Double(row["NSPECPRLO"]) : 0d;
                // From here on, most text fields take String55's result without the string.Empty
                // fallback used above. When the column exists, the field holds whatever String55
                // returns for the cell, null included if it returns null. Only the absent-column
                // case is sure to give an empty string.
                item.COPERATION = dtSource.Columns.Contains("COPERATION") ? ShortLongTermCapitalGains.String55(row["COPERATION"]) : string.Empty;
                item.CINSTRUTYP = dtSource.Columns.Contains("CINSTRUTYP") ? ShortLongTermCapitalGains.String55(row["CINSTRUTYP"]) : string.Empty;
                item.CUNITOFMEASUREMENT = dtSource.Columns.Contains("CUNITOFMEASUREMENT") ? ShortLongTermCapitalGains.String55(row["CUNITOFMEASUREMENT"]) : string.Empty;
                item.CUNITOFTRADING = dtSource.Columns.Contains("CUNITOFTRADING") ? ShortLongTermCapitalGains.String55(row["CUNITOFTRADING"]) : string.Empty;
                // The unit, lot, numerator and denominator fields are copied as stored, and this
                // method combines none of them. A denominator of 0 causes no division here, and a
                // missing column also yields 0d.
                item.NBASEUNIT = dtSource.Columns.Contains("NBASEUNIT") ? ShortLongTermCapitalGains.Double(row["NBASEUNIT"]) : 0d;
                item.NGENERALDENOMINATOR = dtSource.Columns.Contains("NGENERALDENOMINATOR") ? ShortLongTermCapitalGains.Double(row["NGENERALDENOMINATOR"]) : 0d;
                item.NGENERALNUMERATOR = dtSource.Columns.Contains("NGENERALNUMERATOR") ? ShortLongTermCapitalGains.Double(row["NGENERALNUMERATOR"]) : 0d;
                item.NPRICEDENOMINATOR = dtSource.Columns.Contains("NPRICEDENOMINATOR") ? ShortLongTermCapitalGains.Double(row["NPRICEDENOMINATOR"]) : 0d;
                item.NTRADEABLELOT = dtSource.Columns.Contains("NTRADEABLELOT") ? ShortLongTermCapitalGains.Double(row["NTRADEABLELOT"]) : 0d;
                item.NPRICENUMERATOR = dtSource.Columns.Contains("NPRICENUMERATOR") ? ShortLongTermCapitalGains.Double(row["NPRICENUMERATOR"]) : 0d;
                item.NCHARGES = dtSource.Columns.Contains("NCHARGES") ? ShortLongTermCapitalGains.Double(row["NCHARGES"]) : 0d;
                item.NGROSSBOOKEDPROFIT = dtSource.Columns.Contains("NGROSSBOOKEDPROFIT") ? ShortLongTermCapitalGains.Double(row["NGROSSBOOKEDPROFIT"]) : 0d;
                item.NGROSSBOOKEDLOSS = dtSource.Columns.Contains("NGROSSBOOKEDLOSS") ? ShortLongTermCapitalGains.Double(row["NGROSSBOOKEDLOSS"]) : 0d;
                item.NGROSSMTM = dtSource.Columns.Contains("NGROSSMTM") ? ShortLongTermCapitalGains.Double(row["NGROSSMTM"]) : 0d;
                item.NGROSSRETURN = dtSource.Columns.Contains("NGROSSRETURN") ? ShortLongTermCapitalGains.Double(row["NGROSSRETURN"]) : 0d;
                item.NBROKERAGE = dtSource.Columns.Contains("NBROKERAGE") ? ShortLongTermCapitalGains.Double(row["NBROKERAGE"]) : 0d;
                item.NSTTCHARGES = dtSource.Columns.Contains("NSTTCHARGES") ? ShortLongTermCapitalGains.Double(row["NSTTCHARGES"]) : 0d;
                item.NOTHERCHARGES = dtSource.Columns.Contains("NOTHERCHARGES") ? ShortLongTermCapitalGains.Double(row["NOTHERCHARGES"]) : 0d;
                item.NNETRETURN = dtSource.Columns.Contains("NNETRETURN") ? ShortLongTermCapitalGains.Double(row["NNETRETURN"]) : 0d;
                item.CTERMCODE = dtSource.Columns.Contains("CTERMCODE") ? ShortLongTermCapitalGains.String55(row["CTERMCODE"]) : string.Empty;
                // Branch code prefers CBRANCHCODE and falls back to BRANCHCODE only when the
                // CBRANCHCODE column is absent, not when its cell is empty. A table holding both
                // columns always uses CBRANCHCODE.
                item.CBRANCHCODE = dtSource.Columns.Contains("CBRANCHCODE") ? ShortLongTermCapitalGains.String55(row["CBRANCHCODE"]) : dtSource.Columns.Contains("BRANCHCODE") ? ShortLongTermCapitalGains.String55(row["BRANCHCODE"]) : string.Empty;
                item.CDEALERCODE = dtSource.Columns.Contains("CDEALERCODE") ? ShortLongTermCapitalGains.String55(row["CDEALERCODE"]) : string.Empty;
                item.CFAMILYCODE = dtSource.Columns.Contains("CFAMILYCODE") ? ShortLongTermCapitalGains.String55(row["CFAMILYCODE"]) : string.Empty;
                item.CSUBCODE = dtSource.Columns.Contains("CSUBCODE") ? ShortLongTermCapitalGains.String55(row["CSUBCODE"]) : string.Empty;
                item.CTEAMLEADERCODE = dtSource.Columns.Contains("CTEAMLEADERCODE") ? ShortLongTermCapitalGains.String55(row["CTEAMLEADERCODE"]) : string.Empty;
                item.CINTRODUCERCODE = dtSource.Columns.Contains("CINTRODUCERCODE") ? ShortLongTermCapitalGains.String55(row["CINTRODUCERCODE"]) : string.Empty;
                // NNOOFDAYS is read from its own column, not computed from DBUYDATE and DSELLDATE.
                // If the column is missing it is 0, even when both date columns are present.
                item.NNOOFDAYS = dtSource.Columns.Contains("NNOOFDAYS") ? ShortLongTermCapitalGains.Double(row["NNOOFDAYS"]) : 0d;
                item.NBUYCHARGES = dtSource.Columns.Contains("NBUYCHARGES") ? ShortLongTermCapitalGains.Double(row["NBUYCHARGES"]) : 0d;
                item.NSELLCHARGES = dtSource.Columns.Contains("NSELLCHARGES") ? ShortLongTermCapitalGains.Double(row["NSELLCHARGES"]) : 0d;
                item.NOSBUYQUANTITY = dtSource.Columns.Contains("NOSBUYQUANTITY") ? ShortLongTermCapitalGains.Double(row["NOSBUYQUANTITY"]) : 0d;
                item.NOSBOUGHTAMT = dtSource.Columns.Contains("NOSBOUGHTAMT") ? ShortLongTermCapitalGains.Double(row["NOSBOUGHTAMT"]) : 0d;
                item.NOSSELLQUANTITY = dtSource.Columns.Contains("NOSSELLQUANTITY") ? ShortLongTermCapitalGains.Double(row["NOSSELLQUANTITY"]) : 0d;
                item.NOSSALESAMT = dtSource.Columns.Contains("NOSSALESAMT") ? ShortLongTermCapitalGains.Double(row["NOSSALESAMT"]) : 0d;
                // BrokPlusPL is the one value derived from other columns rather than read from a
                // column of its own. It is passed the row, dtSource and the NPROFITLOSS and
                // NBROKERAGE column names, so it depends on ReportColumnHelper.SumColumns rather
                // than on the column guard used elsewhere.
                item.BrokPlusPL = ReportColumnHelper.SumColumns(row, dtSource, "NPROFITLOSS", "NBROKERAGE");
                item.NBOUGHTQTY = dtSource.Columns.Contains("NBOUGHTQTY") ? ShortLongTermCapitalGains.Double(row["NBOUGHTQTY"]) : 0d;
                item.NBOUGHTAMOUNT = dtSource.Columns.Contains("NBOUGHTAMOUNT") ? ShortLongTermCapitalGains.Double(row["NBOUGHTAMOUNT"]) : 0d;
                item.NSOLDQTY = dtSource.Columns.Contains("NSOLDQTY") ? ShortLongTermCapitalGains.Double(row["NSOLDQTY"]) : 0d;
                item.NSOLDAMOUNT = dtSource.Columns.Contains("NSOLDAMOUNT") ? ShortLongTermCapitalGains.Double(row["NSOLDAMOUNT"]) : 0d;
                item.NSHORTPRLOTOTAL = dtSource.Columns.Contains("NSHORTPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NSHORTPRLOTOTAL"]) : 0d;
                item.NLONGPRLOTOTAL = dtSource.Columns.Contains("NLONGPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NLONGPRLOTOTAL"]) : 0d;
                item.NSPECPRLOTOTAL = dtSource.Columns.Contains("NSPECPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NSPECPRLOTOTAL"]) : 0d;
                item.NOSPURCHQTY = dtSource.Columns.Contains("NOSPURCHQTY") ? ShortLongTermCapitalGains.Double(row["NOSPURCHQTY"]) : 0d;
                item.NOSPURCHVALUE = dtSource.Columns.Contains("NOSPURCHVALUE") ? ShortLongTermCapitalGains.Double(row["NOSPURCHVALUE"]) : 0d;
                item.NOSSALESQTY = dtSource.Columns.Contains("NOSSALESQTY") ? ShortLongTermCapitalGains.Double(row["NOSSALESQTY"]) : 0d;
                item.NOSSALESVALUE = dtSource.Columns.Contains("NOSSALESVALUE") ? ShortLongTermCapitalGains.Double(row["NOSSALESVALUE"]) : 0d;
                // The cutoff rate and cutoff long-term fields use the mixed-case column names as
                // they stand. The case-insensitive lookup still matches upper-case columns of the
                // same spelling.
                item.nCutoffrate = dtSource.Columns.Contains("nCutoffrate") ? ShortLongTermCapitalGains.Double(row["nCutoffrate"]) : 0d;
                item.nCutofflongprlo = dtSource.Columns.Contains("nCutofflongprlo") ? ShortLongTermCapitalGains.Double(row["nCutofflongprlo"]) : 0d;
                item.NCUTOFFLONGPRLOTOTAL = dtSource.Columns.Contains("NCUTOFFLONGPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NCUTOFFLONGPRLOTOTAL"]) : 0d;
                // NERRORFLAG is kept as a double like the amounts. Nothing in this method acts on
                // it, so a row with any flag value is still mapped in full.
                item.NERRORFLAG = dtSource.Columns.Contains("NERRORFLAG") ? ShortLongTermCapitalGains.Double(row["NERRORFLAG"]) : 0d;
                // The ISIN field reads the CIsinCode column. Like the other String55 fields
                // without a fallback, an absent column gives an empty string, but a present one
                // gives String55's result unchanged.
                item.cIsincode = dtSource.Columns.Contains("CIsinCode") ? ShortLongTermCapitalGains.String55(row["CIsinCode"]) : string.Empty;
                // The global long, short and speculative totals map upper-case NGLOBAL columns
                // onto mixed-case fields. Each value is copied per row exactly as stored, and this
                // method adds nothing up across rows.
                item.nGlobalLongBoughtamount = dtSource.Columns.Contains("NGLOBALLONGBOUGHTAMOUNT") ? ShortLongTermCapitalGains.Double(row["NGLOBALLONGBOUGHTAMOUNT"]) : 0d;
                item.nGlobalLongSoldamount = dtSource.Columns.Contains("NGLOBALLONGSOLDAMOUNT") ? ShortLongTermCapitalGains.Double(row["NGLOBALLONGSOLDAMOUNT"]) : 0d;
                item.nGlobalLongprlototal = dtSource.Columns.Contains("NGLOBALLONGPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NGLOBALLONGPRLOTOTAL"]) : 0d;
                item.nGlobalCutoffLongprlototal = dtSource.Columns.Contains("NGLOBALCUTOFFLONGPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NGLOBALCUTOFFLONGPRLOTOTAL"]) : 0d;
                item.nGlobalShrtBoughtamount = dtSource.Columns.Contains("NGLOBALSHRTBOUGHTAMOUNT") ? ShortLongTermCapitalGains.Double(row["NGLOBALSHRTBOUGHTAMOUNT"]) : 0d;
                item.nGlobalShrtSoldamount = dtSource.Columns.Contains("NGLOBALSHRTSOLDAMOUNT") ? ShortLongTermCapitalGains.Double(row["NGLOBALSHRTSOLDAMOUNT"]) : 0d;
                item.nGlobalShortprlototal = dtSource.Columns.Contains("NGLOBALSHORTPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NGLOBALSHORTPRLOTOTAL"]) : 0d;
                item.nGlobalSpecBoughtamount = dtSource.Columns.Contains("NGLOBALSPECBOUGHTAMOUNT") ? ShortLongTermCapitalGains.Double(row["NGLOBALSPECBOUGHTAMOUNT"]) : 0d;
                item.nGlobalSpecSoldamount = dtSource.Columns.Contains("NGLOBALSPECSOLDAMOUNT") ? ShortLongTermCapitalGains.Double(row["NGLOBALSPECSOLDAMOUNT"]) : 0d;
                item.nGlobalSpecPrlototal = dtSource.Columns.Contains("NGLOBALSPECPRLOTOTAL") ? ShortLongTermCapitalGains.Double(row["NGLOBALSPECPRLOTOTAL"]) : 0d;
                // Opening stock and the pre-period purchase and sale columns close the mapping.
                // NOPSTOCKAVG, NPREPURCHAVG and NPRESELLAVG are read as stored, so this method
                // doesn't check them against amount divided by quantity.
                item.NOPSTOCKQUANTITY = dtSource.Columns.Contains("NOPSTOCKQUANTITY") ? ShortLongTermCapitalGains.Double(row["NOPSTOCKQUANTITY"]) : 0d;
                item.NOPSTOCKAMOUNT = dtSource.Columns.Contains("NOPSTOCKAMOUNT") ? ShortLongTermCapitalGains.Double(row["NOPSTOCKAMOUNT"]) : 0d;
                item.NOPSTOCKAVG = dtSource.Columns.Contains("NOPSTOCKAVG") ? ShortLongTermCapitalGains.Double(row["NOPSTOCKAVG"]) : 0d;
                item.NPREPURCHQTY = dtSource.Columns.Contains("NPREPURCHQTY") ? ShortLongTermCapitalGains.Double(row["NPREPURCHQTY"]) : 0d;
                item.NPREPURCHVALUE = dtSource.Columns.Contains("NPREPURCHVALUE") ? ShortLongTermCapitalGains.Double(row["NPREPURCHVALUE"]) : 0d;
                item.NPREPURCHAVG = dtSource.Columns.Contains("NPREPURCHAVG") ? ShortLongTermCapitalGains.Double(row["NPREPURCHAVG"]) : 0d;
                item.NPRESELLQTY = dtSource.Columns.Contains("NPRESELLQTY") ? ShortLongTermCapitalGains.Double(row["NPRESELLQTY"]) : 0d;
                item.NPRESELLVALUE = dtSource.Columns.Contains("NPRESELLVALUE") ? ShortLongTermCapitalGains.Double(row["NPRESELLVALUE"]) : 0d;
                item.NPRESELLAVG = dtSource.Columns.Contains("NPRESELLAVG") ? ShortLongTermCapitalGains.Double(row["NPRESELLAVG"]) : 0d;
                // Because the instance is new on every call, changing a returned item never
                // affects items mapped from other rows.
                return item;
            }
        }
    }
}
