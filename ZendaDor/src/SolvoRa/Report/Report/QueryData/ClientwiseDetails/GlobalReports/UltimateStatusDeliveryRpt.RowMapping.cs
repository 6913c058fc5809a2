/*
 * Builds a row-to-entity mapper for the ultimate status delivery report. The outer function
 * captures the result table and defaults for client name, TermCode and BrCode, and returns a
 * function that turns one DataRow into an UltimateStatusReportEntity. Column presence is checked
 * against the captured table for each field of each row. Most quantities, values and rates become
 * display strings formatted per row, with zero shown as blank.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using static PelriZa.Model;
using TelteZa;
using System.Web.Hosting;
using LdMobileBOService;
using PelriZa.BusinessObjects;


namespace SolvoRa.Report.Report.QueryData.ClientwiseDetails.GlobalReports
{
    public partial class UltimateStatusDeliveryRpt : ReportBase
    {
        /// <summary>
        /// Binding the table and defaults once yields a mapper that can be applied to each row. dt
        /// is used only for Columns.Contains checks, so rows passed in should come from a table
        /// with the same columns.
        /// </summary>
        private Func<DataTable, string, string, string, Func<DataRow, PelriZa.Model.UltimateStatusReportEntity>> getDetailEntityData = (dt, defaultClientName, defaultTermCode, defaultBrCode) => (dr) =>
        {
           
            var entity = new PelriZa.Model.UltimateStatusReportEntity();

            // A missing column yields an empty string rather than an exception, so result sets may
            // omit columns. Only client name, TermCode and BrCode fall back to the supplied
            // defaults instead.
            entity.ClientCode = dt.Columns.Contains("CLTCODE") ? Convert.ToString(dr["CLTCODE"]) : string.Empty;
            entity.ClientName = dt.Columns.Contains("CLTNAME") ? Convert.ToString(dr["CLTNAME"]) : defaultClientName;
            entity.ScripCode = dt.Columns.Contains("SCRIPCODE") ? Convert.ToString(dr["SCRIPCODE"]) : string.Empty;
            entity.ScripName = dt.Columns.Contains("SCRIPNAME") ? Convert.ToString(dr["SCRIPNAME"]) : string.Empty;
            entity.TermCode = dt.Columns.Contains("TERMCODE") ? Convert.ToString(dr["TERMCODE"]) : defaultTermCode;
            entity.BrCode = dt.Columns.Contains("BRCODE") ? Convert.ToString(dr["BRCODE"]) : defaultBrCode;
            entity.ISINCode = dt.Columns.Contains("ISINCODE") ? Convert.ToString(dr["ISINCODE"]) : string.Empty;
            // A flag of exactly 1 labels the scrip MF, and any other value, including 0, labels it
            // Eq. Without the column the label is empty.
            entity.MutualScrip = dt.Columns.Contains("SCRIP_FLAG") ? Convert.ToDecimal(dr["SCRIP_FLAG"]) == 1 ? "MF" : "Eq" : string.Empty;

            // This pattern repeats for the quantities below. Zero shows as blank, flag 0 prints a
            // group-separated whole number, and any other flag prints three decimals. For 1500
            // with flag 0 this gives "1,500" under a comma-separator culture, and with flag 1 it
            // gives "1,500.000". SCRIP_FLAG is read here without its own column check, so a table
            // carrying a quantity column is expected to carry SCRIP_FLAG too.
            entity.OpeningQty = dt.Columns.Contains("OPENNING_QTY") ? Convert.ToDecimal(dr["OPENNING_QTY"]) == 0 ? string.Empty :
            Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["OPENNING_QTY"]) : string.Format("{0:n3}", dr["OPENNING_QTY"]) : string.Empty;
            entity.PurchaseQty = dt.Columns.Contains("PURCHASE_QTY") ? Convert.ToDecimal(dr["PURCHASE_QTY"]) == 0 ? string.Empty :
            Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["PURCHASE_QTY"]) : string.Format("{0:n3}", dr["PURCHASE_QTY"]) : string.Empty;
            entity.PurchaseDeliverd = dt.Columns.Contains("PURCHASE_DELIVERD_QTY") ? Convert.ToDecimal(dr["PURCHASE_DELIVERD_QTY"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["PURCHASE_DELIVERD_QTY"]) : string.Format("{0:n3}", dr["PURCHASE_DELIVERD_QTY"]) : string.Empty;
            entity.SoldQty = dt.Columns.Contains("SOLD_QTY") ? Convert.ToDecimal(dr["SOLD_QTY"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["SOLD_QTY"]) : string.Format("{0:n3}", dr["SOLD_QTY"]) : string.Empty;
            entity.SalesDelivered = dt.Columns.Contains("SALE_DELIVERD_QTY") ? Convert.ToDecimal(dr["SALE_DELIVERD_QTY"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["SALE_DELIVERD_QTY"]) : string.Format("{0:n3}", dr["SALE_DELIVERD_QTY"]) : string.Empty;
            entity.NetStock = dt.Columns.Contains("NETSTOCKS") ? Convert.ToDecimal(dr["NETSTOCKS"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["NETSTOCKS"]) : string.Format("{0:n3}", dr["NETSTOCKS"]) : string.Empty;
            entity.NGROSSPOA = dt.Columns.Contains("GROSS_POA") ? Convert.ToDecimal(dr["GROSS_POA"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["GROSS_POA"]) : string.Format("{0:n3}", dr["GROSS_POA"]) : string.Empty;
            // Value and rate fields ignore the flag and use two decimals, so 1234.5 becomes
            // "1,234.50". Zero is still blank.
            entity.NetStockVal = dt.Columns.Contains("NETSTOCKSVAL") ? Convert.ToDecimal(dr["NETSTOCKSVAL"]) == 0 ? string.Empty : string.Format("{0:n2}", dr["NETSTOCKSVAL"]) : string.Empty;
            entity.MarketRate = dt.Columns.Contains("Market_Rate") ? Convert.ToDecimal(dr["Market_Rate"]) == 0 ? string.Empty : string.Format("{0:n2}", dr["Market_Rate"]) : string.Empty;
            entity.BenStock = dt.Columns.Contains("BNETSTOCKS") ? Convert.ToDecimal(dr["BNETSTOCKS"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["BNETSTOCKS"]) : string.Format("{0:n3}", dr["BNETSTOCKS"]) : string.Empty;
            entity.PoaQty = dt.Columns.Contains("NPOAQTY") ? Convert.ToDecimal(dr["NPOAQTY"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["NPOAQTY"]) : string.Format("{0:n3}", dr["NPOAQTY"]) : string.Empty;
            entity.BeforeStock = dt.Columns.Contains("BEFORESTOCKS") ? Convert.ToDecimal(dr["BEFORESTOCKS"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["BEFORESTOCKS"]) : string.Format("{0:n3}", dr["BEFORESTOCKS"]) : string.Empty;
            entity.NNETSTOCKSWITHMARGIN = dt.Columns.Contains("NSTOCKWITHMARGIN") ? Convert.ToDecimal(dr["NSTOCKWITHMARGIN"]) == 0 ? string.Empty : string.Format("{0:n2}", dr["NSTOCKWITHMARGIN"]) : string.Empty;
            // Unlike its neighbours, this field stays numeric through bllBase.Double. It defaults
            // to 0 when the column is absent and is not blanked for zero.
            entity.NNETSTOCKBVALUEWITHMARGIN = dt.Columns.Contains("NSTOCKBVALUEWITHMARGIN") ? bllBase.Double(dr["NSTOCKBVALUEWITHMARGIN"]) : 0;
            entity.NMARGINQTY = dt.Columns.Contains("NMARGINQTY") ? Convert.ToDecimal(dr["NMARGINQTY"]) == 0 ? string.Empty : Convert.ToDecimal(dr["SCRIP_FLAG"]) == 0 ? string.Format("{0:n0}", dr["NMARGINQTY"]) : string.Format("{0:n3}", dr["NMARGINQTY"]) : string.Empty;
            // Sums RECEIVETODAY and RECEIVETODAY1 through bllBase.Double. Neither column has a
            // Contains check, so every mapped table needs both.
            entity.NDELREC = bllBase.Double(dr["RECEIVETODAY"]) + bllBase.Double(dr["RECEIVETODAY1"]);
                   
            // A new entity is created on each call, so mapped rows share no state.
            return entity;
        };
    }
}
