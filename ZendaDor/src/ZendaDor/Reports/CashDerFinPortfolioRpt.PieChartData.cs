/*
 * Turns a DataTable of portfolio rows into lists of CashDerFinPortfolioSC for pie charts: one for
 * cash holdings, and one for derivatives that also carries scrip code, name, amount and market
 * rate. Each method reads the named columns through bllBase helpers, disposes the passed table,
 * and drops rows whose NSECTORPER is not above zero. Failures are logged and yield an empty list,
 * so callers never get null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SolvoRa.Report;
using TelteZa;
using LdMobileBOService;
using static PelriZa.Model;
using System.Drawing.Imaging;

namespace ZendaDor.Reports
{
    public partial class CashDerFinPortfolioRpt : ReportBase
    {
        private List<CashDerFinPortfolioSC> GetCashPieChartData(DataTable DtT)
        {
            try
            {
                // ToList copies every row out before the table is disposed below.
                var chart1 = DtT.AsEnumerable().Select(row => new CashDerFinPortfolioSC
                {
                    CCLIENTCODE = bllBase.String(row["CCLIENTCODE"], true),
                    CSECTORNAME = bllBase.String(row["CSECTORNAME"], true),
                    NNETSTOCKBVALUE = bllBase.Double(row["NNETSTOCKBVALUE"]),
                    NSECTORPER = bllBase.Double(row["NSECTORPER"])
                }).ToList();

                // The caller's table is disposed here, so it must not be reused afterwards.
                DtT.Dispose();
                // For example, a sector at 0 percent is left out.
                return chart1.Where(o => o.NSECTORPER > 0).ToList();
            }
            catch (Exception ex)
            {
                bllBase.showLog(ex);
            }
            // Reached only after an exception.
            return new List<CashDerFinPortfolioSC>();
        }

        private List<CashDerFinPortfolioSC> GetDerPieChartData(DataTable DtT)
        {
            try
            {
                var chart1 = DtT.AsEnumerable().Select(row => new CashDerFinPortfolioSC
                {
                    CCLIENTCODE = bllBase.String(row["CCLIENTCODE"], true),
                    cScripcode = bllBase.String(row["cScripcode"], true),
                    cScripname = bllBase.String(row["cScripname"], true),
                    CSECTORNAME = bllBase.String(row["CSECTORNAME"], true),
                    nSecamount = bllBase.Double(row["nSecamount"]),
                    nMarketrate = bllBase.Double(row["nMarketrate"]),
                    NNETSTOCKBVALUE = bllBase.Double(row["NNETSTOCKBVALUE"]),
                    NSECTORPER = bllBase.Double(row["NSECTORPER"])
                }).ToList();

                DtT.Dispose();
                return chart1.Where(o => o.NSECTORPER > 0).ToList();
            }
            catch (Exception ex)
            {
                bllBase.showLog(ex);
            }
            return new List<CashDerFinPortfolioSC>();
        }
    }
}
