using System.Drawing.Printing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class CashDerFinPortfolioRpt : SolvoRa.Report.ReportBase
    {
        /// <summary>Names of the parameters the caller fills.</summary>
        public const string COMPANYNAMEPARAM = "CompanyName";
        public const string CLIENTCODEPARAM = "ClientCode";
        public const string NOTETEXTPARAM = "NoteText";
        public const string DISPLAYBRANCHPARAM = "DisplayBranch";

        private XRPictureBox picLogo;
        private XRLabel xrName;
        private XRLabel lblPerformanceCriteria;
        private XRLabel lblTradDate;
        private XRChart chartBroughtFwdPortfolioValue;
        private XRChart chartPortfolioValue;
        private XRSubreport subFOBillCharge;
        private XRSubreport subCashBillChargeDetail;
        private DetailReportBand rpAssets;
        private DetailReportBand rpAssetsClosing;
        private DetailReportBand rpLiabilities;
        private DetailReportBand rpFOBillInvestDetails;
        private DetailReportBand rpCashBillInvestDetails;
        private DetailReportBand rpEquityBillInvestDetails;
        private DetailReportBand rpEquityBillChargeDetails;
        private DetailReportBand rpFOMarkToMarket;
        private DetailReportBand rpSettlementDate;
        private XRLabel lblClosingClient;
        private XRLabel lblClosingDate;
        private XRLabel lblClosingAmount;
        private XRLabel lblLiabilityClient;
        private XRLabel lblLiabilityDate;
        private XRLabel lblLiabilityAmount;
        private XRLabel lblReverseTrans;
        private XRLabel txtTradeDate;
        private XRLabel txtLongStatus;
        private XRLabel txtShortStatus;
        private XRLabel lblDetailNum;
        private XRLabel txtTransType;

        /// <summary>
        /// Plain layout of the controls the code uses: logo, report name, criteria and the two
        /// portfolio charts on top, the trade date caption, the two charge subreports in the
        /// detail band, and one detail report per table of the data set, hidden until the code
        /// gives it rows. The closing assets and liabilities list client, date and balance, the
        /// mark-to-market and settlement sections the columns the code binds; the other sections
        /// carry no columns of their own. The parameters are those the code and its caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.topMargin = new TopMarginBand();
            this.picLogo = new XRPictureBox();
            this.xrName = new XRLabel();
            this.lblPerformanceCriteria = new XRLabel();
            this.chartBroughtFwdPortfolioValue = new XRChart();
            this.chartPortfolioValue = new XRChart();
            this.pageHeader = new PageHeaderBand();
            this.lblTradDate = new XRLabel();
            this.detail = new DetailBand();
            this.subFOBillCharge = new XRSubreport();
            this.subCashBillChargeDetail = new XRSubreport();
            this.rpAssets = new DetailReportBand();
            this.rpAssetsClosing = new DetailReportBand();
            this.lblClosingClient = new XRLabel();
            this.lblClosingDate = new XRLabel();
            this.lblClosingAmount = new XRLabel();
            this.rpLiabilities = new DetailReportBand();
            this.lblLiabilityClient = new XRLabel();
            this.lblLiabilityDate = new XRLabel();
            this.lblLiabilityAmount = new XRLabel();
            this.rpFOBillInvestDetails = new DetailReportBand();
            this.rpCashBillInvestDetails = new DetailReportBand();
            this.rpEquityBillInvestDetails = new DetailReportBand();
            this.rpEquityBillChargeDetails = new DetailReportBand();
            this.rpFOMarkToMarket = new DetailReportBand();
            this.lblReverseTrans = new XRLabel();
            this.txtTradeDate = new XRLabel();
            this.txtLongStatus = new XRLabel();
            this.txtShortStatus = new XRLabel();
            this.rpSettlementDate = new DetailReportBand();
            this.lblDetailNum = new XRLabel();
            this.txtTransType = new XRLabel();
            this.bottomMargin = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin: logo, report name, criteria and the charts
            // 
            this.topMargin.Controls.AddRange(new XRControl[] {
            this.picLogo,
            this.xrName,
            this.lblPerformanceCriteria,
            this.chartBroughtFwdPortfolioValue,
            this.chartPortfolioValue});
            this.topMargin.Name = "topMargin";
            this.chartBroughtFwdPortfolioValue.Visible = false;
            this.chartPortfolioValue.Visible = false;
            this.pageHeader.Controls.AddRange(new XRControl[] { this.lblTradDate });
            this.pageHeader.Name = "pageHeader";
            // 
            // Detail: the F&O and cash bill charge subreports
            // 
            this.detail.Controls.AddRange(new XRControl[] { this.subFOBillCharge, this.subCashBillChargeDetail });
            this.detail.Name = "detail";
            this.subFOBillCharge.Visible = false;
            this.subCashBillChargeDetail.Visible = false;
            // 
            // One detail report per table, in the order of the data set
            // 
            DetailReportBand[] sections = {
                this.rpAssets, this.rpAssetsClosing, this.rpLiabilities, this.rpFOBillInvestDetails, this.rpCashBillInvestDetails,
                this.rpEquityBillInvestDetails, this.rpEquityBillChargeDetails, this.rpFOMarkToMarket, this.rpSettlementDate };
            string[] names = { "rpAssets", "rpAssetsClosing", "rpLiabilities", "rpFOBillInvestDetails", "rpCashBillInvestDetails",
                "rpEquityBillInvestDetails", "rpEquityBillChargeDetails", "rpFOMarkToMarket", "rpSettlementDate" };
            for (int i = 0; i < sections.Length; i++)
            {
                sections[i].Bands.Add(new DetailBand { Name = "Detail" + (i + 1) });
                sections[i].Level = i;
                sections[i].Name = names[i];
                sections[i].Visible = false;
            }
            this.rpAssetsClosing.Bands[0].Controls.AddRange(new XRControl[] { this.lblClosingClient, this.lblClosingDate, this.lblClosingAmount });
            this.lblClosingClient.DataBindings.Add("Text", null, "InvestClient");
            this.lblClosingDate.DataBindings.Add("Text", null, "BalanceDate");
            this.lblClosingAmount.DataBindings.Add("Text", null, "BalanceAmt");
            this.rpLiabilities.Bands[0].Controls.AddRange(new XRControl[] { this.lblLiabilityClient, this.lblLiabilityDate, this.lblLiabilityAmount });
            this.lblLiabilityClient.DataBindings.Add("Text", null, "InvestClient");
            this.lblLiabilityDate.DataBindings.Add("Text", null, "BalanceDate");
            this.lblLiabilityAmount.DataBindings.Add("Text", null, "BalanceAmt");
            this.rpCashBillInvestDetails.BeforePrint += new PrintEventHandler(this.DetailReport7_BeforePrint);
            this.rpFOMarkToMarket.Bands[0].Controls.AddRange(new XRControl[] { this.lblReverseTrans });
            this.rpSettlementDate.Bands[0].Controls.AddRange(new XRControl[] { this.lblDetailNum, this.txtTransType, this.txtTradeDate, this.txtLongStatus, this.txtShortStatus });
            this.rpSettlementDate.Bands[0].Name = "Detail11";
            this.rpSettlementDate.Bands[0].BeforePrint += new PrintEventHandler(this.Detail11_BeforePrint);
            this.lblDetailNum.Summary = new XRSummary { Running = SummaryRunning.Report, Func = SummaryFunc.RecordNumber };
            this.bottomMargin.Name = "bottomMargin";
            // 
            // CashDerFinPortfolioRpt
            // 
            this.Bands.AddRange(new Band[] {
            this.topMargin,
            this.pageHeader,
            this.detail,
            this.rpAssets,
            this.rpAssetsClosing,
            this.rpLiabilities,
            this.rpFOBillInvestDetails,
            this.rpCashBillInvestDetails,
            this.rpEquityBillInvestDetails,
            this.rpEquityBillChargeDetails,
            this.rpFOMarkToMarket,
            this.rpSettlementDate,
            this.bottomMargin});
            this.Parameters.Add(new Parameter { Name = "pbTransMode", Type = typeof(bool), ValueInfo = "False" });
            foreach (string name in new[] { COMPANYNAMEPARAM, CLIENTCODEPARAM, NOTETEXTPARAM, DISPLAYBRANCHPARAM })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
