/*
 * Fetches cash-segment cost-basis rows for one client code and date range, then turns the first
 * returned table into a list of CashSegmentCostPriceSC objects. The single method forwards its
 * five arguments to a library call and reads only table zero of the DataSet it gets back. For each
 * row it copies every known column into the property of the same name, checking first that the
 * column exists, so one mapping serves whatever subset of columns the result carries. Missing
 * columns fall back to fixed defaults: empty string for text, zero for numbers and the current
 * time for dates. Nothing is kept between calls; each call builds and returns a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using LdMobileUtilities;
using LdMobileLib;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
    public partial class CashSegmentCostBasis : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Builds one CashSegmentCostPriceSC per row of the first result table and returns them in
        /// table order. The parameter order here is start, clcode, end, while the call below takes
        /// start, end, clcode, so the two dates and the integer code must not be reordered by
        /// position when either signature changes. scriptname and mergedetails are not inspected
        /// here; they only shape the query.
        /// </summary>
        public List<CashSegmentCostPriceSC> GetCashSegmentCost(DateTime start,int clcode,DateTime end,string scriptname,string mergedetails)
        {
            // Created before the query so the method returns an empty list rather than null when
            // the DataSet has no tables or its first table has no rows. Callers can therefore
            // iterate the result without a null check.
            List<CashSegmentCostPriceSC> gg=new List<CashSegmentCostPriceSC>();
            // Arguments go out as start, end, clcode, scriptname, mergedetails. Only ds.Tables[0]
            // is read below, so any further tables in the returned DataSet are ignored by this
            // method.
            DataSet ds = LD.Reports.CashSegmentCost 

.CashSegmentCostBasis_Compress(start, end, clcode, scriptname, mergedetails);
            // The if has no braces and governs only the foreach that follows, so the return at the
            // end is reached whether or not rows were found. Checking Tables.Count first keeps
            // ds.Tables[0] from being indexed when the DataSet holds no tables.
            if(ds.Tables.Count>0 && ds.Tables[0].Rows.Count > 0)
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                
                gg.Add(new CashSegmentCostPriceSC()
                {
                  
                    CCLIENTCODE = ds.Tables[0].Columns.Contains("CCLIENTCODE") ? row["CCLIENTCODE"].ParseToStringLS() ?? string.Empty : string.Empty,
                        CSCRIPCODE = ds.Tables[0].Columns.Contains("CSCRIPCODE") ? row["CSCRIPCODE"].ParseToStringLS() ?? string.Empty : string.Empty,
                        CSCRIPNAME = ds.Tables[0].Columns.Contains("CSCRIPNAME") ? row["CSCRIPNAME"].ParseToStringLS() ?? string.Empty : string.Empty,
                        NPURCHQTY = ds.Tables[0].Columns.Contains("NPURCHQTY") ? row["NPURCHQTY"].ParseToDoubleLS() : 0,
                        NPURCHVALUE = ds.Tables[0].Columns.Contains("NPURCHVALUE") ? row["NPURCHVALUE"].ParseToDoubleLS() : 0,
                        NPURCHAVG = ds.Tables[0].Columns.Contains("NPURCHAVG") ? row["NPURCHAVG"].ParseToDoubleLS() : 0,
                        NSALESQTY = ds.Tables[0].Columns.Contains("NSALESQTY") ? row["NSALESQTY"].ParseToDoubleLS() : 0,
                        NSALESVALUE = ds.Tables[0].Columns.Contains("NSALESVALUE") ? row["NSALESVALUE"].ParseToDoubleLS() : 0,
                        NSALESAVG = ds.Tables[0].Columns.Contains("NSALESAVG") ? row["NSALESAVG"].ParseToDoubleLS() : 0,
                        NOSSTOCK = ds.Tables[0].Columns.Contains("NOSSTOCK") ? row["NOSSTOCK"].ParseToDoubleLS() : 0,
                        NOSSTOCKAVG = ds.Tables[0].Columns.Contains("NOSSTOCKAVG") ? row["NOSSTOCKAVG"].ParseToDoubleLS() : 0,
                        NOSSTOCKVALUE = ds.Tables[0].Columns.Contains("NOSSTOCKVALUE") ? row["NOSSTOCKVALUE"].ParseToDoubleLS() : 0,
                        NPROLOSS = ds.Tables[0].Columns.Contains("NPROLOSS") ? row["NPROLOSS"].ParseToDoubleLS() : 0,
                        NMARKETRATE = ds.Tables[0].Columns.Contains("NMARKETRATE") ? row["NMARKETRATE"].ParseToDoubleLS() : 0,
                        NMARKETVALUE = ds.Tables[0].Columns.Contains("NMARKETVALUE") ? row["NMARKETVALUE"].ParseToDoubleLS() : 0,
                        NUNREALPRLO = ds.Tables[0].Columns.Contains("NUNREALPRLO") ? row["NUNREALPRLO"].ParseToDoubleLS() : 0,
                        NPROFITLOSS1 = ds.Tables[0].Columns.Contains("NPROFITLOSS1") ? row["NPROFITLOSS1"].ParseToDoubleLS() : 0,
                        NOVERALLPRLO = ds.Tables[0].Columns.Contains("NOVERALLPRLO") ? row["NOVERALLPRLO"].ParseToDoubleLS() : 0,
                        NPRVCLOSEPRICE = ds.Tables[0].Columns.Contains("NPRVCLOSEPRICE") ? row["NPRVCLOSEPRICE"].ParseToDoubleLS() : 0,
                        NHIGHPRICE = ds.Tables[0].Columns.Contains("NHIGHPRICE") ? row["NHIGHPRICE"].ParseToDoubleLS() : 0,
                        NLOWPRICE = ds.Tables[0].Columns.Contains("NLOWPRICE") ? row["NLOWPRICE"].ParseToDoubleLS() : 0,
                        NLOWERCIRCUITLIMIT = ds.Tables[0].Columns.Contains("NLOWERCIRCUITLIMIT") ? row["NLOWERCIRCUITLIMIT"].ParseToDoubleLS() : 0,
                        NOPENPRICE = ds.Tables[0].Columns.Contains("NOPENPRICE") ? row["NOPENPRICE"].ParseToDoubleLS() : 0,
                        NUPPERCIRCUITLIMIT = ds.Tables[0].Columns.Contains("NUPPERCIRCUITLIMIT") ? row["NUPPERCIRCUITLIMIT"].ParseToDoubleLS() : 0,
                        NNOOFTRADES = ds.Tables[0].Columns.Contains("NNOOFTRADES") ? row["NNOOFTRADES"].ParseToDoubleLS() : 0,
                        NVOLTRADEDTODAY = ds.Tables[0].Columns.Contains("NVOLTRADEDTODAY") ? row["NVOLTRADEDTODAY"].ParseToDoubleLS() : 0,
                        NVOLQUANTITY = ds.Tables[0].Columns.Contains("NVOLQUANTITY") ? row["NVOLQUANTITY"].ParseToDoubleLS() : 0,
                        DLASTUPDATEDATE = ds.Tables[0].Columns.Contains("DLASTUPDATEDATE") ? row["DLASTUPDATEDATE"].ParseToDateTimeLS() : DateTime.Now,
                        N52WEEKLOW = ds.Tables[0].Columns.Contains("N52WEEKLOW") ? row["N52WEEKLOW"].ParseToDoubleLS() : 0,
                        N52WEEKHIGH = ds.Tables[0].Columns.Contains("N52WEEKHIGH") ? row["N52WEEKHIGH"].ParseToDoubleLS() : 0,
                        CCLIENTNAME = ds.Tables[0].Columns.Contains("CCLIENTNAME") ? row["CCLIENTNAME"].ParseToStringLS() ?? string.Empty : string.Empty,

                        CEXCHCODE = ds.Tables[0].Columns.Contains("CEXCHCODE") ? row["CEXCHCODE"].ParseToStringLS() ?? string.Empty : string.Empty,
                        CBOOKTYPE = ds.Tables[0].Columns.Contains("CBOOKTYPE") ? row["CBOOKTYPE"].ParseToStringLS() ?? string.Empty : string.Empty,
                        CBOOKTYPECODE = ds.Tables[0].Columns.Contains("CBOOKTYPECODE") ? row["CBOOKTYPECODE"].ParseToStringLS() ?? string.Empty : string.Empty,
                        NSETTLEMENT = ds.Tables[0].Columns.Contains("NSETTLEMENT") ? row["NSETTLEMENT"].ParseToInt32LS() : 0,
                        NSTRIKEPRICE = ds.Tables[0].Columns.Contains("NSTRIKEPRICE") ? row["NSTRIKEPRICE"].ParseToDoubleLS() : 0,
                        OPTIONTYPE = ds.Tables[0].Columns.Contains("OPTIONTYPE") ? row["OPTIONTYPE"].ParseToStringLS() ?? string.Empty : string.Empty,
                        EXPIRYDATE = ds.Tables[0].Columns.Contains("EXPIRYDATE") ? row["EXPIRYDATE"].ParseToDateTimeLS() 
                        : ds.Tables[0].Columns.Contains("DEXPIRYDATE") ? row["DEXPIRYDATE"].ParseToDateTimeLS() : DateTime.Now,
                        DBUYDATE = ds.Tables[0].Columns.Contains("DBUYDATE") ? row["DBUYDATE"].ParseToDateTimeLS() : DateTime.Now,
                        DSELLDATE = ds.Tables[0].Columns.Contains("DSELLDATE") ? row["DSELLDATE"].ParseToDateTimeLS() : DateTime.Now,
                        NBUYQUANTITY = ds.Tables[0].Columns.Contains("NBUYQUANTITY") ? row["NBUYQUANTITY"].ParseToDoubleLS() : 0,
                        NBUYNETRATE = ds.Tables[0].Columns.Contains("NBUYNETRATE") ? row["NBUYNETRATE"].ParseToDoubleLS() : 0,
                        NBOUGHTAMT = ds.Tables[0].Columns.Contains("NBOUGHTAMT") ? row["NBOUGHTAMT"].ParseToDoubleLS() : 0,
                        NSELLQUANTITY = ds.Tables[0].Columns.Contains("NSELLQUANTITY") ? row["NSELLQUANTITY"].ParseToDoubleLS() : 0,
                        NSELLNETRATE = ds.Tables[0].Columns.Contains("NSELLNETRATE") ? row["NSELLNETRATE"].ParseToDoubleLS() : 0,
                        NSALESAMT = ds.Tables[0].Columns.Contains("NSALESAMT") ? row["NSALESAMT"].ParseToDoubleLS() : 0,
                        NPROFITLOSS = ds.Tables[0].Columns.Contains("NPROFITLOSS") ? row["NPROFITLOSS"].ParseToDoubleLS() : 0,
                        NSTOCKQUANTITY = ds.Tables[0].Columns.Contains("NSTOCKQUANTITY") ? row["NSTOCKQUANTITY"].ParseToDoubleLS() : 0,
                        NSHORTPRLO = ds.Tables[0].Columns.Contains("NSHORTPRLO") ? row["NSHORTPRLO"].ParseToDoubleLS() : 0,
                        NLONGPRLO = ds.Tables[0].Columns.Contains("NLONGPRLO") ? row["NLONGPRLO"].ParseToDoubleLS() : 0,
                        NSPECPRLO = ds.Tables[0].Columns.Contains("NSPECPRLO") ? row["NSPECPRLO"].ParseToDoubleLS() : 0,
                        COPERATION = ds.Tables[0].Columns.Contains("COPERATION") ? row["COPERATION"].ParseToStringLS() : string.Empty,
                        CINSTRUTYP = ds.Tables[0].Columns.Contains("CINSTRUTYP") ? row["CINSTRUTYP"].ParseToStringLS() : string.Empty,
                        CUNITOFMEASUREMENT = ds.Tables[0].Columns.Contains("CUNITOFMEASUREMENT") ? row["CUNITOFMEASUREMENT"].ParseToStringLS() : string.Empty,
                        CUNITOFTRADING = ds.Tables[0].Columns.Contains("CUNITOFTRADING") ? row["CUNITOFTRADING"].ParseToStringLS() : string.Empty,
                        NBASEUNIT = ds.Tables[0].Columns.Contains("NBASEUNIT") ? row["NBASEUNIT"].ParseToDoubleLS() : 0,
                        NGENERALDENOMINATOR = ds.Tables[0].Columns.Contains("NGENERALDENOMINATOR") ? row["NGENERALDENOMINATOR"].ParseToDoubleLS() : 0,
                        NGENERALNUMERATOR = ds.Tables[0].Columns.Contains("NGENERALNUMERATOR") ? row["NGENERALNUMERATOR"].ParseToDoubleLS() : 0,
                        NPRICEDENOMINATOR = ds.Tables[0].Columns.Contains("NPRICEDENOMINATOR") ? row["NPRICEDENOMINATOR"].ParseToDoubleLS() : 0,
                        NTRADEABLELOT = ds.Tables[0].Columns.Contains("NTRADEABLELOT") ? row["NTRADEABLELOT"].ParseToDoubleLS() : 0,
                        NPRICENUMERATOR = ds.Tables[0].Columns.Contains("NPRICENUMERATOR") ? row["NPRICENUMERATOR"].ParseToDoubleLS() : 0,
                        NCHARGES = ds.Tables[0].Columns.Contains("NCHARGES") ? row["NCHARGES"].ParseToDoubleLS() : 0,
                        NGROSSBOOKEDPROFIT = ds.Tables[0].Columns.Contains("NGROSSBOOKEDPROFIT") ? row["NGROSSBOOKEDPROFIT"].ParseToDoubleLS() : 0,
                        NGROSSBOOKEDLOSS = ds.Tables[0].Columns.Contains("NGROSSBOOKEDLOSS") ? row["NGROSSBOOKEDLOSS"].ParseToDoubleLS() : 0,
                        NGROSSMTM = ds.Tables[0].Columns.Contains("NGROSSMTM") ? row["NGROSSMTM"].ParseToDoubleLS() : 0,
                        NGROSSRETURN = ds.Tables[0].Columns.Contains("NGROSSRETURN") ? row["NGROSSRETURN"].ParseToDoubleLS() : 0,
                        NBROKERAGE = ds.Tables[0].Columns.Contains("NBROKERAGE") ? row["NBROKERAGE"].ParseToDoubleLS() : 0,
                        NSTTCHARGES = ds.Tables[0].Columns.Contains("NSTTCHARGES") ? row["NSTTCHARGES"].ParseToDoubleLS() : 0,
                        NOTHERCHARGES = ds.Tables[0].Columns.Contains("NOTHERCHARGES") ? row["NOTHERCHARGES"].ParseToDoubleLS() : 0,
                        NNETRETURN = ds.Tables[0].Columns.Contains("NNETRETURN") ? row["NNETRETURN"].ParseToDoubleLS() : 0,
                        CTERMCODE = ds.Tables[0].Columns.Contains("CTERMCODE") ? row["CTERMCODE"].ParseToStringLS() : string.Empty,
                        CBRANCHCODE = ds.Tables[0].Columns.Contains("CBRANCHCODE") ? row["CBRANCHCODE"].ParseToStringLS() : ds.Tables[0].Columns.Contains("CTERMCUSTCODE") ? row["CTERMCUSTCODE"].ParseToStringLS() : string.Empty,
                        CDEALERCODE = ds.Tables[0].Columns.Contains("CDEALERCODE") ? row["CDEALERCODE"].ParseToStringLS() : string.Empty,
                        CFAMILYCODE = ds.Tables[0].Columns.Contains("CFAMILYCODE") ? row["CFAMILYCODE"].ParseToStringLS() : string.Empty,
                        CSUBCODE = ds.Tables[0].Columns.Contains("CSUBCODE") ? row["CSUBCODE"].ParseToStringLS() : string.Empty,
                        CTEAMLEADERCODE = ds.Tables[0].Columns.Contains("CTEAMLEADERCODE") ? row["CTEAMLEADERCODE"].ParseToStringLS() : string.Empty,
                        CINTRODUCERCODE = ds.Tables[0].Columns.Contains("CINTRODUCERCODE") ? row["CINTRODUCERCODE"].ParseToStringLS() : string.Empty,
                        NNOOFDAYS = ds.Tables[0].Columns.Contains("NNOOFDAYS") ? row["NNOOFDAYS"].ParseToDoubleLS() : 0,
                        NBUYCHARGES = ds.Tables[0].Columns.Contains("NBUYCHARGES") ? row["NBUYCHARGES"].ParseToDoubleLS() : 0,
                        NSELLCHARGES = ds.Tables[0].Columns.Contains("NSELLCHARGES") ? row["NSELLCHARGES"].ParseToDoubleLS() : 0,
                        NOSBUYQUANTITY = ds.Tables[0].Columns.Contains("NOSBUYQUANTITY") ? row["NOSBUYQUANTITY"].ParseToDoubleLS() : 0,
                        NOSBOUGHTAMT = ds.Tables[0].Columns.Contains("NOSBOUGHTAMT") ? row["NOSBOUGHTAMT"].ParseToDoubleLS() : 0,
                        NOSSELLQUANTITY = ds.Tables[0].Columns.Contains("NOSSELLQUANTITY") ? row["NOSSELLQUANTITY"].ParseToDoubleLS() : 0,
                        NOSSALESAMT = ds.Tables[0].Columns.Contains("NOSSALESAMT") ? row["NOSSALESAMT"].ParseToDoubleLS() : 0,
                        BrokPlusPL = LdMobileFunctions.BrokPLSC(row, ds,"NPROFITLOSS", "NBROKERAGE"),
                         NBOUGHTQTY = ds.Tables[0].Columns.Contains("NBOUGHTQTY") ? row["NBOUGHTQTY"].ParseToDoubleLS() : 0,
                        NBOUGHTAMOUNT = ds.Tables[0].Columns.Contains("NBOUGHTAMOUNT") ? row["NBOUGHTAMOUNT"].ParseToDoubleLS() : 0,
                        NSOLDQTY = ds.Tables[0].Columns.Contains("NSOLDQTY") ? row["NSOLDQTY"].ParseToDoubleLS() : 0,
                        NSOLDAMOUNT = ds.Tables[0].Columns.Contains("NSOLDAMOUNT") ? row["NSOLDAMOUNT"].ParseToDoubleLS() : 0,
                        NSHORTPRLOTOTAL = ds.Tables[0].Columns.Contains("NSHORTPRLOTOTAL") ? row["NSHORTPRLOTOTAL"].ParseToDoubleLS() : 0,
                        NLONGPRLOTOTAL = ds.Tables[0].Columns.Contains("NLONGPRLOTOTAL") ? row["NLONGPRLOTOTAL"].ParseToDoubleLS() : 0,
                        NSPECPRLOTOTAL = ds.Tables[0].Columns.Contains("NSPECPRLOTOTAL") ? row["NSPECPRLOTOTAL"].ParseToDoubleLS() : 0,
                        NOSPURCHQTY = ds.Tables[0].Columns.Contains("NOSPURCHQTY") ? row["NOSPURCHQTY"].ParseToDoubleLS() : 0,
                        NOSPURCHVALUE = ds.Tables[0].Columns.Contains("NOSPURCHVALUE") ? row["NOSPURCHVALUE"].ParseToDoubleLS() : 0,
                        NOSSALESQTY = ds.Tables[0].Columns.Contains("NOSSALESQTY") ? row["NOSSALESQTY"].ParseToDoubleLS() : 0,
                        NOSSALESVALUE = ds.Tables[0].Columns.Contains("NOSSALESVALUE") ? row["NOSSALESVALUE"].ParseToDoubleLS() : 0,
                        nCutoffrate = ds.Tables[0].Columns.Contains("nCutoffrate") ? row["nCutoffrate"].ParseToDoubleLS() : 0,
                        nCutofflongprlo = ds.Tables[0].Columns.Contains("nCutofflongprlo") ? row["nCutofflongprlo"].ParseToDoubleLS() : 0,
                        NCUTOFFLONGPRLOTOTAL = ds.Tables[0].Columns.Contains("NCUTOFFLONGPRLOTOTAL") ? row["NCUTOFFLONGPRLOTOTAL"].ParseToDoubleLS() : 0,
                        NERRORFLAG = ds.Tables[0].Columns.Contains("NERRORFLAG") ? row["NERRORFLAG"].ParseToDoubleLS() : 0
                });
            }
            // Holds one entry per row of the first table, in the same order, or no entries when
            // there were no tables or no rows.
            return gg;
        }
    }
}
