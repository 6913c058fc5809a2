/*
 * Binds a multi-table DataSet to the bands, subreports and charts of a DevExpress portfolio report
 * at the moment the report asks for data. The parameterized constructor stores the DataSet and
 * logo, fills the title and criteria labels, and subscribes to DataSourceDemanded. The handler
 * renames tables by position to "Table1" through "Table11", binds each non-empty renamed table to
 * its band or subreport and shows it, and builds two chart point lists from Table2 and Table3. The
 * pbTransMode parameter decides whether tables 7–10 are renamed and whether Table4–Table7 are
 * bound. A per-row print handler colors a label by transaction type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.IO;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
    public partial class CashDerFinPortfolioRpt : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Caller's DataSet; the data handler renames its tables in place, so name lookups later in
        /// the handler depend on that renaming.
        /// </summary>
        DataSet moRpt = new DataSet();
        DataSet moRptMain = new DataSet();
        /// <summary>
        /// Chart point lists, rebuilt from Table2 and Table3 each time data is demanded.
        /// </summary>
        List<CashDerFinPortfolioSC> moPortfolioBalBfr = new List<CashDerFinPortfolioSC>();
        List<CashDerFinPortfolioSC> moPortfolioBal = new List<CashDerFinPortfolioSC>();
        private MemoryStream moLogo = null;
        private IContainer components = null;

        /// <summary>
        /// Leaves moRpt empty and never subscribes to DataSourceDemanded, so no data binding
        /// happens through this path.
        /// </summary>
        public CashDerFinPortfolioRpt()
        {
            InitializeComponent();
        }
        /// <summary>
        /// lcArr must hold at least four entries: entry 0 is the title and entries 1–3 are joined
        /// with " - ", e.g. {"T","A","B","C"} gives "A - B - C".
        /// </summary>
        public CashDerFinPortfolioRpt(DataSet moRpt, MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime,
            string[] lcArr)
        {
            InitializeComponent();
            xrName.Text = lcArr[0];
            lblPerformanceCriteria.Text = lcArr[1]+" - "+lcArr[2] +" - "+lcArr[3];
            moLogo = logo;
            this.moRpt = moRpt;
            // Binding is deferred to the event so that pbTransMode is read from Parameters when
            // data is requested, not at construction.
            this.DataSourceDemanded += CashDerFinPortfolioRpt_DataSourceDemanded;
        }

        private void CashDerFinPortfolioRpt_DataSourceDemanded(object sender, EventArgs e)
        {
            if (moLogo != null && moLogo.Length > 0) picLogo.Image = Image.FromStream(moLogo);
            lblTradDate.Text = "Contract/Trade Date";
            moRptMain = new DataSet();
            // Positional access throws if the DataSet has fewer than seven tables, or fewer than
            // eleven when pbTransMode is false. An empty table keeps its old name, so the later
            // lookup by name returns null and its band keeps its designer visibility.
            if (moRpt.Tables[0] != null && moRpt.Tables[0].Rows.Count > 0)
            {
                moRpt.Tables[0].TableName = "Table1"; // Assets
            }
            if (moRpt.Tables[1] != null && moRpt.Tables[1].Rows.Count > 0)
            {
                moRpt.Tables[1].TableName = "Table2"; // Assets Closing
            }
            if (moRpt.Tables[2] != null && moRpt.Tables[2].Rows.Count > 0)
            {
                moRpt.Tables[2].TableName = "Table3"; // Liabilities
            }
            if (moRpt.Tables[3] != null && moRpt.Tables[3].Rows.Count > 0)
            {
                moRpt.Tables[3].TableName = "Table4"; // FOBillInvestTrans
            }
            if (moRpt.Tables[4] != null && moRpt.Tables[4].Rows.Count > 0)
            {
                moRpt.Tables[4].TableName = "Table5"; // FOBillChargeTrans
            }
            if (moRpt.Tables[5] != null && moRpt.Tables[5].Rows.Count > 0)
            {
                moRpt.Tables[5].TableName = "Table6"; // CashBillChargeTrans
            }
            if (moRpt.Tables[6] != null && moRpt.Tables[6].Rows.Count > 0)
            {
                moRpt.Tables[6].TableName = "Table7"; // CashBillInvestTrans
            }
            // When pbTransMode is true, indexes 7–10 are not touched, so the DataSet needs only
            // seven tables.
            if (!Convert.ToBoolean(Parameters["pbTransMode"].Value))
            {
                if (moRpt.Tables[7] != null && moRpt.Tables[7].Rows.Count > 0)
                {
                    moRpt.Tables[7].TableName = "Table8"; // EquityBillInvestTrans
                }
                if (moRpt.Tables[8] != null && moRpt.Tables[8].Rows.Count > 0)
                {
                    moRpt.Tables[8].TableName = "Table9"; // EquityBillChargeTrans
                }
                if (moRpt.Tables[9] != null && moRpt.Tables[9].Rows.Count > 0)
                {
                    moRpt.Tables[9].TableName = "Table10"; // FOMarkToMarket
                }
                if (moRpt.Tables[10] != null && moRpt.Tables[10].Rows.Count > 0)
                {
                    moRpt.Tables[10].TableName = "Table11"; //RVInvestTrans
                }
            }
            

            // Each band gets its table and becomes visible only when that table exists under the
            // expected name and has rows.
            if (moRpt.Tables["Table1"] != null && moRpt.Tables["Table1"].Rows.Count > 0)
            {
                rpAssets.DataSource = moRpt.Tables["Table1"];
                rpAssets.Visible = true;
            }
            if (moRpt.Tables["Table2"] != null && moRpt.Tables["Table2"].Rows.Count > 0)
            {
                rpAssetsClosing.DataSource = moRpt.Tables["Table2"];
                rpAssetsClosing.Visible = true;
            }
            if (moRpt.Tables["Table3"] != null && moRpt.Tables["Table3"].Rows.Count > 0)
            {
                rpLiabilities.DataSource = moRpt.Tables["Table3"];
                rpLiabilities.Visible = true;
            }
            // Table4 through Table7 are bound only when pbTransMode is false, in addition to the
            // row check.
            if (moRpt.Tables["Table4"] != null && moRpt.Tables["Table4"].Rows.Count > 0
                && !Convert.ToBoolean(Parameters["pbTransMode"].Value))
            {
                rpFOBillInvestDetails.DataSource = moRpt.Tables["Table4"];
                rpFOBillInvestDetails.Visible = true;
            }

            if (moRpt.Tables["Table5"] != null && moRpt.Tables["Table5"].Rows.Count > 0
                && !Convert.ToBoolean(Parameters["pbTransMode"].Value))
            {                
                subFOBillCharge.Visible = true;
                // A new subreport instance is created on each data demand and given Table5
                // directly as its data source.
                subFOBillCharge.ReportSource = new Reports.FOBillChargeSubRpt();
                subFOBillCharge.ReportSource.DataSource = moRpt.Tables["Table5"];
            }

            if (moRpt.Tables["Table6"] != null && moRpt.Tables["Table6"].Rows.Count > 0
                        && !Convert.ToBoolean(Parameters["pbTransMode"].Value))
            {             
                subCashBillChargeDetail.Visible = true;
                subCashBillChargeDetail.ReportSource = new Reports.CashBillChargeSubRpt();
                subCashBillChargeDetail.ReportSource.DataSource = moRpt.Tables["Table6"];
            }

            if (moRpt.Tables["Table7"] != null && moRpt.Tables["Table7"].Rows.Count > 0
                                    && !Convert.ToBoolean(Parameters["pbTransMode"].Value))
            {                
                rpCashBillInvestDetails.DataSource = moRpt.Tables["Table7"];
                rpCashBillInvestDetails.Visible = true;
            }

            if (moRpt.Tables["Table8"] != null && moRpt.Tables["Table8"].Rows.Count > 0)
            {
                rpEquityBillInvestDetails.DataSource = moRpt.Tables["Table8"];
                rpEquityBillInvestDetails.Visible = true;
            }

            if (moRpt.Tables["Table9"] != null && moRpt.Tables["Table9"].Rows.Count > 0)
            {
                rpEquityBillChargeDetails.DataSource = moRpt.Tables["Table9"];
                rpEquityBillChargeDetails.Visible = true;
            }

            if (moRpt.Tables["Table10"] != null && moRpt.Tables["Table10"].Rows.Count > 0)
            {
                // Adds a date-formatted Text binding to the label each time this branch runs,
                // using a data member path rather than a Table10 column.
                lblReverseTrans.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "[CashInvestPortfolioBillSummRPTSV.LongNameStatus]", "{0:dd/MM/yyyy}")});
                rpFOMarkToMarket.DataSource = moRpt.Tables["Table10"];
                rpFOMarkToMarket.Visible = true;
            }

            if (moRpt.Tables["Table11"] != null && moRpt.Tables["Table11"].Rows.Count > 0)
            {
                // Binds Table11 columns to the settlement detail labels; the date-like fields are
                // formatted dd/MM/yyyy.
                txtTransType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                        new XRBinding("Text", null, "Table11.TransType") });
                txtTradeDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                        new XRBinding("Text", null, "Table11.SettlementDate", "{0:dd/MM/yyyy}") });
                txtLongStatus.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                        new XRBinding("Text", null, "Table11.LongNameStatus", "{0:dd/MM/yyyy}") });
                txtShortStatus.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                        new XRBinding("Text", null, "Table11.ShortNameStatus", "{0:dd/MM/yyyy}") });
                rpSettlementDate.DataSource = moRpt.Tables["Table11"];
                rpSettlementDate.Visible = true;
            }

            // Table2 feeds the brought-forward chart; if it was not renamed the lookup yields
            // null, the method returns null, and the chart is left as designed.
            moPortfolioBalBfr = GetPortfolioBalBfr(moRpt.Tables["Table2"]);
            if (moPortfolioBalBfr != null && moPortfolioBalBfr.Count > 0)
            {
                // Only positive balances are plotted, e.g. balances 500, 0 and -20 give one chart
                // point.
                chartBroughtFwdPortfolioValue.DataSource = moPortfolioBalBfr.Where(m => m.BalanceAmt > 0);
                chartBroughtFwdPortfolioValue.Visible = true;
            }
            
            // Same conversion for Table3, feeding the current portfolio value chart with the same
            // positive-balance filter.
            moPortfolioBal = GetPortfolioBal(moRpt.Tables["Table3"]);
            if (moPortfolioBal != null && moPortfolioBal.Count > 0)
            {
                chartPortfolioValue.DataSource = moPortfolioBal.Where(m => m.BalanceAmt > 0);
                chartPortfolioValue.Visible = true;
            }
        }

        private void DetailReport7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// Maps each row to CashDerFinPortfolioSC and needs InvestClient, BalanceDate and
        /// BalanceAmt columns. A DBNull BalanceAmt makes Convert.ToDecimal throw
        /// InvalidCastException, while DBNull text fields become empty strings. Returns null for a
        /// null table and an empty list for zero rows.
        /// </summary>
        private List<CashDerFinPortfolioSC> GetPortfolioBalBfr(DataTable toTable)
        {
            List<CashDerFinPortfolioSC> loList = null;
            if (toTable != null)
            {
                loList = toTable.AsEnumerable().Select(m => new CashDerFinPortfolioSC
                {
                    InvestClient = Convert.ToString(m["InvestClient"]),
                    BalanceDate = Convert.ToString(m["BalanceDate"]),
                    BalanceAmt = Convert.ToDecimal(m["BalanceAmt"])
                }).ToList();
            }
            return loList;
        }

        /// <summary>
        /// Same row mapping and null/empty behaviour as GetPortfolioBalBfr, applied to the table
        /// passed in for the current-balance chart.
        /// </summary>
        private List<CashDerFinPortfolioSC> GetPortfolioBal(DataTable toTable)
        {
            List<CashDerFinPortfolioSC> loList = null;
            if (toTable != null)
            {
                loList = toTable.AsEnumerable().Select(m => new CashDerFinPortfolioSC
                {
                    InvestClient = Convert.ToString(m["InvestClient"]),
                    BalanceDate = Convert.ToString(m["BalanceDate"]),
                    BalanceAmt = Convert.ToDecimal(m["BalanceAmt"])
                }).ToList();
            }
            return loList;
        }

        /// <summary>
        /// Runs per settlement detail row and reads TransType from the current row. Trimmed "C"
        /// gives yellow and "O" gives green, so "C " also counts as "C"; a null or DBNull value
        /// becomes an empty string and takes the else branch.
        /// </summary>
        private void Detail11_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            Color lcColor = this.rpSettlementDate.GetEffectiveBackColor();
            string lcCheck = Convert.ToString(this.rpSettlementDate.GetCurrentColumnValue("TransType"));
            if (lcCheck.Trim().Equals("C"))
                lblDetailNum.BackColor = Color.Yellow;
            else if (lcCheck.Trim().Equals("O"))
                lblDetailNum.BackColor = Color.Green;
            else
            {
                // Resets to the band's effective color so a highlight from a previous row does not
                // carry over to this one.
                lblDetailNum.BackColor = lcColor;
            }
        }

        /// <summary>
        /// Disposes designer-created components before the base report releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
