/*
 * Turns each row of a report data table into a CashSegmentCostPriceSC record that the
 * short/long-term summary report can bind to. One projection reads every known column by name and
 * converts it with the bllBase helpers. A column the table lacks does not fail; the field gets a
 * fixed default instead: an empty string for text, 0 for numbers, or the current time for dates.
 * Two fields do not come straight from the row: the client name is taken from the report's
 * CurrClientName member, and BrokPlusPL is computed by GetBrkProPL from the profit/loss and
 * brokerage columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZendaDor.Bll;
using LdMobileBOService;
using PelriZa.Helper;
using static PelriZa.Model;
using SolvoRa.Report;
using SolvoRa.ReportConfig;
using SolvoRa.SettingBase;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class ShortLongTermSummRpt : ReportBase
    {
        #region Private Functions


        /// <summary>
        /// Builds the list of cost-price records for the report from dtHelper, one record per row
        /// and in row order. The same mapping works for result sets with different column layouts,
        /// because every field first checks Columns.Contains before it reads the row. A narrow
        /// table therefore produces records with most fields left at their defaults. For example, a
        /// table with only CSCRIPCODE = "X" and NPROFITLOSS = 150 yields one record with CSCRIPCODE
        /// "X", NPROFITLOSS 150, NPROLOSS 150, the other numbers 0, and the dates set to the moment
        /// of mapping. The method reads the CurrClientName member, so that value must already be
        /// set before the call.
        /// </summary>
        private List<CashSegmentCostPriceSC> BindListPO(DtHelper dtHelper)
        {
            var lstVal = dtHelper.AsEnumerable().Select(r => new CashSegmentCostPriceSC
            {
            CCLIENTCODE = dtHelper.Columns.Contains("CCLIENTCODE") ? bllBase.StringWithoutTrim(r["CCLIENTCODE"], true) ?? string.Empty : string.Empty,
CSCRIPCODE = dtHelper.Columns.Contains("CSCRIPCODE") ? bllBase.StringWithoutTrim(r["CSCRIPCODE"], true) ?? string.Empty : string.Empty,
CSCRIPNAME = dtHelper.Columns.Contains("CSCRIPNAME") ? bllBase.StringWithoutTrim(r["CSCRIPNAME"], true) ?? string.Empty : string.Empty,
NPURCHQTY = dtHelper.Columns.Contains("NPURCHQTY") ? bllBase.Double(r["NPURCHQTY"])  : 0,
NPURCHVALUE = dtHelper.Columns.Contains("NPURCHVALUE") ? bllBase.Double(r["NPURCHVALUE"])  : 0,
NPURCHAVG = dtHelper.Columns.Contains("NPURCHAVG") ? bllBase.Double(r["NPURCHAVG"])  : 0,
NSALESQTY = dtHelper.Columns.Contains("NSALESQTY") ? bllBase.Double(r["NSALESQTY"])  : 0,
NSALESVALUE = dtHelper.Columns.Contains("NSALESVALUE") ? bllBase.Double(r["NSALESVALUE"])  : 0,
NSALESAVG = dtHelper.Columns.Contains("NSALESAVG") ? bllBase.Double(r["NSALESAVG"])  : 0,
NOSSTOCK = dtHelper.Columns.Contains("NOSSTOCK") ? bllBase.Double(r["NOSSTOCK"])  : 0,
NOSSTOCKAVG = dtHelper.Columns.Contains("NOSSTOCKAVG") ? bllBase.Double(r["NOSSTOCKAVG"])  : 0,
NOSSTOCKVALUE = dtHelper.Columns.Contains("NOSSTOCKVALUE") ? bllBase.Double(r["NOSSTOCKVALUE"])  : 0,
NPROLOSS = dtHelper.Columns.Contains("NPROFITLOSS") ? bllBase.Double(r["NPROFITLOSS"])  : 0,
NMARKETRATE = dtHelper.Columns.Contains("NMARKETRATE") ? bllBase.Double(r["NMARKETRATE"])  : 0,
NMARKETVALUE = dtHelper.Columns.Contains("NMARKETVALUE") ? bllBase.Double(r["NMARKETVALUE"])  : 0,
NUNREALPRLO = dtHelper.Columns.Contains("NUNREALPRLO") ? bllBase.Double(r["NUNREALPRLO"])  : 0,
NPROFITLOSS1 = dtHelper.Columns.Contains("NPROFITLOSS1") ? bllBase.Double(r["NPROFITLOSS1"])  : 0,
NOVERALLPRLO = dtHelper.Columns.Contains("NOVERALLPRLO") ? bllBase.Double(r["NOVERALLPRLO"])  : 0,
NPRVCLOSEPRICE = dtHelper.Columns.Contains("NPRVCLOSEPRICE") ? bllBase.Double(r["NPRVCLOSEPRICE"])  : 0,
NHIGHPRICE = dtHelper.Columns.Contains("NHIGHPRICE") ? bllBase.Double(r["NHIGHPRICE"])  : 0,
NLOWPRICE = dtHelper.Columns.Contains("NLOWPRICE") ? bllBase.Double(r["NLOWPRICE"])  : 0,
NLOWERCIRCUITLIMIT = dtHelper.Columns.Contains("NLOWERCIRCUITLIMIT") ? bllBase.Double(r["NLOWERCIRCUITLIMIT"])  : 0,
NOPENPRICE = dtHelper.Columns.Contains("NOPENPRICE") ? bllBase.Double(r["NOPENPRICE"])  : 0,
NUPPERCIRCUITLIMIT = dtHelper.Columns.Contains("NUPPERCIRCUITLIMIT") ? bllBase.Double(r["NUPPERCIRCUITLIMIT"])  : 0,
NNOOFTRADES = dtHelper.Columns.Contains("NNOOFTRADES") ? bllBase.Double(r["NNOOFTRADES"])  : 0,
NVOLTRADEDTODAY = dtHelper.Columns.Contains("NVOLTRADEDTODAY") ? bllBase.Double(r["NVOLTRADEDTODAY"])  : 0,
NVOLQUANTITY = dtHelper.Columns.Contains("NVOLQUANTITY") ? bllBase.Double(r["NVOLQUANTITY"])  : 0,
DLASTUPDATEDATE = dtHelper.Columns.Contains("DLASTUPDATEDATE") ? bllBase.DateTime(r["DLASTUPDATEDATE"])  : System.DateTime.Now,
N52WEEKLOW = dtHelper.Columns.Contains("N52WEEKLOW") ? bllBase.Double(r["N52WEEKLOW"])  : 0,
N52WEEKHIGH = dtHelper.Columns.Contains("N52WEEKHIGH") ? bllBase.Double(r["N52WEEKHIGH"])  : 0,

CCLIENTNAME = CurrClientName ,
CEXCHCODE = dtHelper.Columns.Contains("CEXCHCODE") ? bllBase.String(r["CEXCHCODE"], true) ?? string.Empty: string.Empty,
CBOOKTYPE = dtHelper.Columns.Contains("CBOOKTYPE") ? bllBase.String(r["CBOOKTYPE"], true) ?? string.Empty: string.Empty,
CBOOKTYPECODE = dtHelper.Columns.Contains("CBOOKTYPECODE") ? bllBase.String(r["CBOOKTYPECODE"], true) ?? string.Empty: string.Empty,
NSETTLEMENT = dtHelper.Columns.Contains("NSETTLEMENT") ? bllBase.Int32(r["NSETTLEMENT"])  : 0,
NSTRIKEPRICE = dtHelper.Columns.Contains("NSTRIKEPRICE") ? bllBase.Double(r["NSTRIKEPRICE"])  : 0,
OPTIONTYPE = dtHelper.Columns.Contains("OPTIONTYPE") ? bllBase.String(r["OPTIONTYPE"], true) ?? string.Empty : string.Empty,
EXPIRYDATE = dtHelper.Columns.Contains("ACTUALEXPIRYDATE") ? bllBase.DateTime(r["ACTUALEXPIRYDATE"])  : dtHelper.Columns.Contains("EXPIRYDATE") ? bllBase.DateTime(r["EXPIRYDATE"])  : System.DateTime.Now,
DBUYDATE = dtHelper.Columns.Contains("DBUYDATE") ? bllBase.DateTime(r["DBUYDATE"])  : System.DateTime.Now,
DSELLDATE = dtHelper.Columns.Contains("DSELLDATE") ? bllBase.DateTime(r["DSELLDATE"])  : System.DateTime.Now,
NBUYQUANTITY = dtHelper.Columns.Contains("NBUYQUANTITY") ? bllBase.Double(r["NBUYQUANTITY"])  : 0,
NBUYNETRATE = dtHelper.Columns.Contains("NBUYNETRATE") ? bllBase.Double(r["NBUYNETRATE"])  : 0,
NBOUGHTAMT = dtHelper.Columns.Contains("NBOUGHTAMT") ? bllBase.Double(r["NBOUGHTAMT"])  : 0,
NSELLQUANTITY = dtHelper.Columns.Contains("NSELLQUANTITY") ? bllBase.Double(r["NSELLQUANTITY"])  : 0,
NSELLNETRATE = dtHelper.Columns.Contains("NSELLNETRATE") ? bllBase.Double(r["NSELLNETRATE"])  : 0,
NSALESAMT = dtHelper.Columns.Contains("NSALESAMT") ? bllBase.Double(r["NSALESAMT"])  : 0,
NPROFITLOSS = dtHelper.Columns.Contains("NPROFITLOSS") ? bllBase.Double(r["NPROFITLOSS"])  : 0,
NSTOCKQUANTITY = dtHelper.Columns.Contains("NSTOCKQUANTITY") ? bllBase.Double(r["NSTOCKQUANTITY"])  : 0,
NSHORTPRLO = dtHelper.Columns.Contains("NSHORTPRLO") ? bllBase.Double(r["NSHORTPRLO"])  : 0,
NLONGPRLO = dtHelper.Columns.Contains("NLONGPRLO") ? bllBase.Double(r["NLONGPRLO"])  : 0,
NSPECPRLO = dtHelper.Columns.Contains("NSPECPRLO") ? bllBase.Double(r["NSPECPRLO"])  : 0,
COPERATION = dtHelper.Columns.Contains("COPERATION") ? bllBase.String(r["COPERATION"], true)  : string.Empty,
CINSTRUTYP = dtHelper.Columns.Contains("CINSTRUTYP") ? bllBase.String(r["CINSTRUTYP"], true)  : string.Empty,
CUNITOFMEASUREMENT = dtHelper.Columns.Contains("CUNITOFMEASUREMENT") ? bllBase.String(r["CUNITOFMEASUREMENT"], true)  : string.Empty,
CUNITOFTRADING = dtHelper.Columns.Contains("CUNITOFTRADING") ? bllBase.String(r["CUNITOFTRADING"], true)  : string.Empty,
NBASEUNIT = dtHelper.Columns.Contains("NBASEUNIT") ? bllBase.Double(r["NBASEUNIT"])  : 0,
NGENERALDENOMINATOR = dtHelper.Columns.Contains("NGENERALDENOMINATOR") ? bllBase.Double(r["NGENERALDENOMINATOR"])  : 0,
NGENERALNUMERATOR = dtHelper.Columns.Contains("NGENERALNUMERATOR") ? bllBase.Double(r["NGENERALNUMERATOR"])  : 0,
NPRICEDENOMINATOR = dtHelper.Columns.Contains("NPRICEDENOMINATOR") ? bllBase.Double(r["NPRICEDENOMINATOR"])  : 0,
NTRADEABLELOT = dtHelper.Columns.Contains("NTRADEABLELOT") ? bllBase.Double(r["NTRADEABLELOT"])  : 0,
NPRICENUMERATOR = dtHelper.Columns.Contains("NPRICENUMERATOR") ? bllBase.Double(r["NPRICENUMERATOR"])  : 0,
NCHARGES = dtHelper.Columns.Contains("NCHARGES") ? bllBase.Double(r["NCHARGES"])  : 0,
NGROSSBOOKEDPROFIT = dtHelper.Columns.Contains("NGROSSBOOKEDPROFIT") ? bllBase.Double(r["NGROSSBOOKEDPROFIT"])  : 0,
NGROSSBOOKEDLOSS = dtHelper.Columns.Contains("NGROSSBOOKEDLOSS") ? bllBase.Double(r["NGROSSBOOKEDLOSS"])  : 0,
NGROSSMTM = dtHelper.Columns.Contains("NGROSSMTM") ? bllBase.Double(r["NGROSSMTM"])  : 0,
NGROSSRETURN = dtHelper.Columns.Contains("NGROSSRETURN") ? bllBase.Double(r["NGROSSRETURN"])  : 0,
NBROKERAGE = dtHelper.Columns.Contains("NBROKERAGE") ? bllBase.Double(r["NBROKERAGE"])  : 0,
NSTTCHARGES = dtHelper.Columns.Contains("NSTTCHARGES") ? bllBase.Double(r["NSTTCHARGES"])  : 0,
NOTHERCHARGES = dtHelper.Columns.Contains("NOTHERCHARGES") ? bllBase.Double(r["NOTHERCHARGES"])  : 0,
NNETRETURN = dtHelper.Columns.Contains("NNETRETURN") ? bllBase.Double(r["NNETRETURN"])  : 0,
CTERMCODE = dtHelper.Columns.Contains("CTERMCODE") ? bllBase.String(r["CTERMCODE"], true)  : string.Empty,
CBRANCHCODE = dtHelper.Columns.Contains("CBRANCHCODE") ? bllBase.String(r["CBRANCHCODE"], true)  : dtHelper.Columns.Contains("CPARTICIPANTCODE") ? bllBase.String(r["CPARTICIPANTCODE"], true)  : string.Empty,
CDEALERCODE = dtHelper.Columns.Contains("CDEALERCODE") ? bllBase.String(r["CDEALERCODE"], true)  : string.Empty,
CFAMILYCODE = dtHelper.Columns.Contains("CFAMILYCODE") ? bllBase.String(r["CFAMILYCODE"], true)  : string.Empty,
CSUBCODE = dtHelper.Columns.Contains("CSUBCODE") ? bllBase.String(r["CSUBCODE"], true)  : string.Empty,
CTEAMLEADERCODE = dtHelper.Columns.Contains("CTEAMLEADERCODE") ? bllBase.String(r["CTEAMLEADERCODE"], true)  : string.Empty,
CINTRODUCERCODE = dtHelper.Columns.Contains("CINTRODUCERCODE") ? bllBase.String(r["CINTRODUCERCODE"], true)  : string.Empty,
NNOOFDAYS = dtHelper.Columns.Contains("NNOOFDAYS") ? bllBase.Double(r["NNOOFDAYS"])  : 0,
NBUYCHARGES = dtHelper.Columns.Contains("NBUYCHARGES") ? bllBase.Double(r["NBUYCHARGES"])  : 0,
NSELLCHARGES = dtHelper.Columns.Contains("NSELLCHARGES") ? bllBase.Double(r["NSELLCHARGES"])  : 0,
NOSBUYQUANTITY = dtHelper.Columns.Contains("NOSBUYQUANTITY") ? bllBase.Double(r["NOSBUYQUANTITY"])  : 0,
NOSBOUGHTAMT = dtHelper.Columns.Contains("NOSBOUGHTAMT") ? bllBase.Double(r["NOSBOUGHTAMT"])  : 0,
NOSSELLQUANTITY = dtHelper.Columns.Contains("NOSSELLQUANTITY") ? bllBase.Double(r["NOSSELLQUANTITY"])  : 0,
NOSSALESAMT = dtHelper.Columns.Contains("NOSSALESAMT") ? bllBase.Double(r["NOSSALESAMT"])  : 0,
BrokPlusPL = GetBrkProPL(r,dtHelper,"NPROFITLOSS","NBROKERAGE"),
NBOUGHTQTY = dtHelper.Columns.Contains("NBOUGHTQTY") ? bllBase.Double(r["NBOUGHTQTY"])  : 0,
NBOUGHTAMOUNT = dtHelper.Columns.Contains("NBOUGHTAMOUNT") ? bllBase.Double(r["NBOUGHTAMOUNT"])  : 0,
NSOLDQTY = dtHelper.Columns.Contains("NSOLDQTY") ? bllBase.Double(r["NSOLDQTY"])  : 0,
NSOLDAMOUNT = dtHelper.Columns.Contains("NSOLDAMOUNT") ? bllBase.Double(r["NSOLDAMOUNT"])  : 0,
NSHORTPRLOTOTAL = dtHelper.Columns.Contains("NSHORTPRLOTOTAL") ? bllBase.Double(r["NSHORTPRLOTOTAL"])  : 0,
NLONGPRLOTOTAL = dtHelper.Columns.Contains("NLONGPRLOTOTAL") ? bllBase.Double(r["NLONGPRLOTOTAL"])  : 0,
NSPECPRLOTOTAL = dtHelper.Columns.Contains("NSPECPRLOTOTAL") ? bllBase.Double(r["NSPECPRLOTOTAL"])  : 0,
NOSPURCHQTY = dtHelper.Columns.Contains("NOSPURCHQTY") ? bllBase.Double(r["NOSPURCHQTY"])  : 0,
NOSPURCHVALUE = dtHelper.Columns.Contains("NOSPURCHVALUE") ? bllBase.Double(r["NOSPURCHVALUE"])  : 0,
NOSSALESQTY = dtHelper.Columns.Contains("NOSSALESQTY") ? bllBase.Double(r["NOSSALESQTY"])  : 0,
NOSSALESVALUE = dtHelper.Columns.Contains("NOSSALESVALUE") ? bllBase.Double(r["NOSSALESVALUE"])  : 0,
nCutoffrate = dtHelper.Columns.Contains("nCutoffrate") ? bllBase.Double(r["nCutoffrate"])  : 0,
nCutofflongprlo = dtHelper.Columns.Contains("nCutofflongprlo") ? bllBase.Double(r["nCutofflongprlo"])  : 0,
NCUTOFFLONGPRLOTOTAL = dtHelper.Columns.Contains("NCUTOFFLONGPRLOTOTAL") ? bllBase.Double(r["NCUTOFFLONGPRLOTOTAL"])  : 0,
NERRORFLAG = dtHelper.Columns.Contains("NERRORFLAG") ? bllBase.Double(r["NERRORFLAG"])  : 0,
cIsincode = dtHelper.Columns.Contains("cIsincode") ? bllBase.String(r["cIsincode"], true)  : string.Empty,
nGlobalLongBoughtamount = dtHelper.Columns.Contains("nGlobalLongBoughtamount") ? bllBase.Double(r["nGlobalLongBoughtamount"])  : 0,
nGlobalLongSoldamount = dtHelper.Columns.Contains("nGlobalLongSoldamount") ? bllBase.Double(r["nGlobalLongSoldamount"])  : 0,
nGlobalLongprlototal = dtHelper.Columns.Contains("nGlobalLongprlototal") ? bllBase.Double(r["nGlobalLongprlototal"])  : 0,
nGlobalCutoffLongprlototal = dtHelper.Columns.Contains("nGlobalCutoffLongprlototal") ? bllBase.Double(r["nGlobalCutoffLongprlototal"])  : 0,
nGlobalShrtBoughtamount = dtHelper.Columns.Contains("nGlobalShrtBoughtamount") ? bllBase.Double(r["nGlobalShrtBoughtamount"])  : 0,
nGlobalShrtSoldamount = dtHelper.Columns.Contains("nGlobalShrtSoldamount") ? bllBase.Double(r["nGlobalShrtSoldamount"])  : 0,
nGlobalShortprlototal = dtHelper.Columns.Contains("nGlobalShortprlototal") ? bllBase.Double(r["nGlobalShortprlototal"])  : 0,
nGlobalSpecBoughtamount = dtHelper.Columns.Contains("nGlobalSpecBoughtamount") ? bllBase.Double(r["nGlobalSpecBoughtamount"])  : 0,
nGlobalSpecSoldamount = dtHelper.Columns.Contains("nGlobalSpecSoldamount") ? bllBase.Double(r["nGlobalSpecSoldamount"])  : 0,
nGlobalSpecPrlototal = dtHelper.Columns.Contains("nGlobalSpecPrlototal") ? bllBase.Double(r["nGlobalSpecPrlototal"])  : 0

            }).ToList();

            // ToList runs the whole projection before the method returns. As a result,
            // CurrClientName and DateTime.Now are read during this call and not later when the
            // report enumerates the data. An empty table gives an empty list, not null, so callers
            // can bind the result directly without a null check.
            return lstVal;
        }

        #endregion
        
    }
}
