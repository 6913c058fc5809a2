/*
 * Holds the cash segment detail report's state and its control fields, and builds its band layout.
 * InitializeComponent nests a branch group around a sale type group, so each branch prints its
 * name and sale details, then one cumulative row per sale type, then one detail row per cash
 * segment, and finally its sales and deposit totals in GroupFooter1. Data rows come through the
 * Detail cells bound to the segment's fields; the cumulative, sales and total labels are left
 * unbound here.
 */
using System.Data;
using System.IO;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class CashSegmentDetail : SolvoRa.Report.ReportBase
    {
        /// <summary>The report mode; mode "3" shows xrReportModeLabel. No caller sets it.</summary>
        private string ReportMode = string.Empty;
        /// <summary>The logo and data the constructor stores, under the names the handler reads.</summary>
        private MemoryStream LogoStream { get { return _logo; } }
        /// <summary>
        /// DataSet is a reference type, so this hands out the same object moReport holds; changes
        /// made through it show in moReport.
        /// </summary>
        private DataSet ReportDataSet { get { return moReport; } }

        private Parameter FromDateID;
        private XRPictureBox xrLogo;
        private XRLabel xrTitle;
        private XRLabel xrReportModeLabel;
        private XRLabel lblCompanyName;
        private XRLabel lblFDate;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrFirstCaption;
        private XRLabel xrSecondCaption;
        /// <summary>
        /// Level 1 makes this the outer group, enclosing XrHeaderSaleType, which keeps the default
        /// level 0. GroupFooter1 also has Level 1, so the totals close each branch rather than each
        /// sale type.
        /// </summary>
        private GroupHeaderBand dcSaleBranch;
        private XRLabel xrBranchname;
        private XRLabel xrSaleName;
        private XRLabel xrSaleID;
        /// <summary>
        /// Although declared among the branch header fields, this cell is added as the eighth cell
        /// of xrTableRow1 in the Detail band, after the note amount cell, and has no binding.
        /// </summary>
        private XRTableCell xrTableCell379;
        /// <summary>
        /// The inner group. Its one control, xrTable2, holds the cumulative row that prints once
        /// for each sale type within a branch.
        /// </summary>
        private GroupHeaderBand XrHeaderSaleType;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell28;
        /// <summary>
        /// The cumulative cells come in pairs per currency, a Tel cell then an amount cell, in the
        /// order USD, KIP, THB, Gold, JPY, EUR, VND, CNY, which is also their order in xrTableRow2.
        /// </summary>
        private XRTableCell XrSalesCumulativeSaleID;
        private XRTableCell XrSalesCumulativeSaleType;
        private XRTableCell XrSalesCumulativeUsdTel;
        private XRTableCell XrSalesCumulativeUsd;
        private XRTableCell XrSalesCumulativeKipTel;
        private XRTableCell XrSalesCumulativeKip;
        private XRTableCell XrSalesCumulativeThbTel;
        private XRTableCell XrSalesCumulativeThb;
        private XRTableCell XrSalesCumulativeGoldTel;
        private XRTableCell XrSalesCumulativeGold;
        private XRTableCell XrSalesCumulativeJPYTel;
        private XRTableCell XrSalesCumulativeJPY;
        private XRTableCell XrSalesCumulativeEURTel;
        private XRTableCell XrSalesCumulativeEUR;
        private XRTableCell XrSalesCumulativeVNDTel;
        private XRTableCell XrSalesCumulativeVND;
        private XRTableCell XrSalesCumulativeCNYTel;
        private XRTableCell XrSalesCumulativeCNY;
        /// <summary>
        /// The detail row: its first seven cells are bound to SegmentDesc, CashDeno, CashAmt,
        /// CoinDeno, CoinAmt, NoteDeno and NoteAmt, in that order.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell7;
        /// <summary>
        /// These sales labels sit in the Detail band beside xrTable1 and follow the same eight Tel
        /// and amount currency pairs as the cumulative cells.
        /// </summary>
        private XRLabel XrSalesTransaction;
        private XRLabel XrSalesDoccur;
        private XRLabel XrSalesUsdTel;
        private XRLabel XrSalesUsd;
        private XRLabel XrSalesKipTEl;
        private XRLabel XrSalesKip;
        private XRLabel XrSalesThbTel;
        private XRLabel XrSalesThb;
        private XRLabel XrSalesGoldTel;
        private XRLabel XrSalesGold;
        private XRLabel XrSalesJPYTel;
        private XRLabel XrSalesJPY;
        private XRLabel XrSalesEURTel;
        private XRLabel XrSalesEUR;
        private XRLabel XrSalesVNDTel;
        private XRLabel XrSalesVND;
        private XRLabel XrSalesCNYTel;
        private XRLabel XrSalesCNY;
        /// <summary>
        /// Placed in GroupFooter1, these print once after each branch.
        /// </summary>
        private XRLabel XrTotalSalesTransaction;
        private XRLabel XrTotalSalesDoccur;
        private XRLabel XrTotalSalesUsdTel;
        private XRLabel XrTotalSalesUsd;
        private XRLabel XrTotalSalesKipTel;
        private XRLabel XrTotalSalesKip;
        private XRLabel XrTotalSalesThbTel;
        private XRLabel XrTotalSalesThb;
        private XRLabel XrTotalSalesGoldTel;
        private XRLabel XrTotalSalesGold;
        private XRLabel XrTotalSalesJPYTel;
        private XRLabel XrTotalSalesJPY;
        private XRLabel XrTotalSalesEURTel;
        private XRLabel XrTotalSalesEUR;
        private XRLabel XrTotalSalesVNDTel;
        private XRLabel XrTotalSalesVND;
        private XRLabel XrTotalSalesCNYTel;
        private XRLabel XrTotalSalesCNY;
        /// <summary>
        /// The deposit totals cover five currency pairs, USD through JPY, where the sales totals
        /// cover eight.
        /// </summary>
        private XRLabel XrTotalDepositTransaction;
        private XRLabel XrTotalDepositDoccur;
        private XRLabel XrTotalDepositUsdTel;
        private XRLabel XrTotalDepositUsd;
        private XRLabel XrTotalDepositKipTel;
        private XRLabel XrTotalDepositKip;
        private XRLabel XrTotalDepositThbTel;
        private XRLabel XrTotalDepositThb;
        private XRLabel XrTotalDepositGoldTel;
        private XRLabel XrTotalDepositGold;
        private XRLabel XrTotalDepositJPYTel;
        private XRLabel XrTotalDepositJPY;

        /// <summary>
        /// Plain layout of the controls the code uses: logo, title, mode and company on top, the
        /// two captions in the report header, the branch group header (branch, sale name and id),
        /// the sale type group header with its cumulative cells, one detail row per cash segment
        /// (its description and its cash, coin and note denominations and amounts, then the sales
        /// cells the code shows or hides), the sales and deposit totals after each branch and the
        /// page numbers. CustomeParameter names the statement and its layout and holds
        /// "Cash_Segment_Detail," by default; the other parameters are those the code and its
        /// caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.xrLogo = new XRPictureBox();
            this.xrTitle = new XRLabel();
            this.xrReportModeLabel = new XRLabel();
            this.lblCompanyName = new XRLabel();
            this.lblFDate = new XRLabel();
            this.ReportHeader = new ReportHeaderBand();
            this.xrFirstCaption = new XRLabel();
            this.xrSecondCaption = new XRLabel();
            this.dcSaleBranch = new GroupHeaderBand();
            this.xrBranchname = new XRLabel();
            this.xrSaleName = new XRLabel();
            this.xrSaleID = new XRLabel();
            this.xrTableCell379 = new XRTableCell();
            this.XrHeaderSaleType = new GroupHeaderBand();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCell28 = new XRTableCell();
            this.XrSalesCumulativeSaleID = new XRTableCell();
            this.XrSalesCumulativeSaleType = new XRTableCell();
            this.XrSalesCumulativeUsdTel = new XRTableCell();
            this.XrSalesCumulativeUsd = new XRTableCell();
            this.XrSalesCumulativeKipTel = new XRTableCell();
            this.XrSalesCumulativeKip = new XRTableCell();
            this.XrSalesCumulativeThbTel = new XRTableCell();
            this.XrSalesCumulativeThb = new XRTableCell();
            this.XrSalesCumulativeGoldTel = new XRTableCell();
            this.XrSalesCumulativeGold = new XRTableCell();
            this.XrSalesCumulativeJPYTel = new XRTableCell();
            this.XrSalesCumulativeJPY = new XRTableCell();
            this.XrSalesCumulativeEURTel = new XRTableCell();
            this.XrSalesCumulativeEUR = new XRTableCell();
            this.XrSalesCumulativeVNDTel = new XRTableCell();
            this.XrSalesCumulativeVND = new XRTableCell();
            this.XrSalesCumulativeCNYTel = new XRTableCell();
            this.XrSalesCumulativeCNY = new XRTableCell();
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.XrSalesTransaction = new XRLabel();
            this.XrSalesDoccur = new XRLabel();
            this.XrSalesUsdTel = new XRLabel();
            this.XrSalesUsd = new XRLabel();
            this.XrSalesKipTEl = new XRLabel();
            this.XrSalesKip = new XRLabel();
            this.XrSalesThbTel = new XRLabel();
            this.XrSalesThb = new XRLabel();
            this.XrSalesGoldTel = new XRLabel();
            this.XrSalesGold = new XRLabel();
            this.XrSalesJPYTel = new XRLabel();
            this.XrSalesJPY = new XRLabel();
            this.XrSalesEURTel = new XRLabel();
            this.XrSalesEUR = new XRLabel();
            this.XrSalesVNDTel = new XRLabel();
            this.XrSalesVND = new XRLabel();
            this.XrSalesCNYTel = new XRLabel();
            this.XrSalesCNY = new XRLabel();
            this.GroupFooter1 = new GroupFooterBand();
            this.XrTotalSalesTransaction = new XRLabel();
            this.XrTotalSalesDoccur = new XRLabel();
            this.XrTotalSalesUsdTel = new XRLabel();
            this.XrTotalSalesUsd = new XRLabel();
            this.XrTotalSalesKipTel = new XRLabel();
            this.XrTotalSalesKip = new XRLabel();
            this.XrTotalSalesThbTel = new XRLabel();
            this.XrTotalSalesThb = new XRLabel();
            this.XrTotalSalesGoldTel = new XRLabel();
            this.XrTotalSalesGold = new XRLabel();
            this.XrTotalSalesJPYTel = new XRLabel();
            this.XrTotalSalesJPY = new XRLabel();
            this.XrTotalSalesEURTel = new XRLabel();
            this.XrTotalSalesEUR = new XRLabel();
            this.XrTotalSalesVNDTel = new XRLabel();
            this.XrTotalSalesVND = new XRLabel();
            this.XrTotalSalesCNYTel = new XRLabel();
            this.XrTotalSalesCNY = new XRLabel();
            this.XrTotalDepositTransaction = new XRLabel();
            this.XrTotalDepositDoccur = new XRLabel();
            this.XrTotalDepositUsdTel = new XRLabel();
            this.XrTotalDepositUsd = new XRLabel();
            this.XrTotalDepositKipTel = new XRLabel();
            this.XrTotalDepositKip = new XRLabel();
            this.XrTotalDepositThbTel = new XRLabel();
            this.XrTotalDepositThb = new XRLabel();
            this.XrTotalDepositGoldTel = new XRLabel();
            this.XrTotalDepositGold = new XRLabel();
            this.XrTotalDepositJPYTel = new XRLabel();
            this.XrTotalDepositJPY = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.PageNumberInfo = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            this.CustomeParameter = new Parameter();
            this.lcFileName = new Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin: logo, title, report mode, company and date
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.xrLogo,
            this.xrTitle,
            this.xrReportModeLabel,
            this.lblCompanyName,
            this.lblFDate});
            this.TopMargin.Name = "TopMargin";
            this.xrReportModeLabel.Visible = false;
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xrFirstCaption, this.xrSecondCaption });
            this.ReportHeader.Name = "ReportHeader";
            // 
            // dcSaleBranch and XrHeaderSaleType: the code gives them their fields and binds their labels
            // 
            this.dcSaleBranch.Controls.AddRange(new XRControl[] { this.xrBranchname, this.xrSaleName, this.xrSaleID });
            this.dcSaleBranch.Level = 1;
            this.dcSaleBranch.Name = "dcSaleBranch";
            this.XrHeaderSaleType.Controls.AddRange(new XRControl[] { this.xrTable2 });
            this.XrHeaderSaleType.Name = "XrHeaderSaleType";
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell28,
            this.XrSalesCumulativeSaleID,
            this.XrSalesCumulativeSaleType,
            this.XrSalesCumulativeUsdTel,
            this.XrSalesCumulativeUsd,
            this.XrSalesCumulativeKipTel,
            this.XrSalesCumulativeKip,
            this.XrSalesCumulativeThbTel,
            this.XrSalesCumulativeThb,
            this.XrSalesCumulativeGoldTel,
            this.XrSalesCumulativeGold,
            this.XrSalesCumulativeJPYTel,
            this.XrSalesCumulativeJPY,
            this.XrSalesCumulativeEURTel,
            this.XrSalesCumulativeEUR,
            this.XrSalesCumulativeVNDTel,
            this.XrSalesCumulativeVND,
            this.XrSalesCumulativeCNYTel,
            this.XrSalesCumulativeCNY});
            // 
            // Detail: one cash segment
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable1,
            this.XrSalesTransaction,
            this.XrSalesDoccur,
            this.XrSalesUsdTel,
            this.XrSalesUsd,
            this.XrSalesKipTEl,
            this.XrSalesKip,
            this.XrSalesThbTel,
            this.XrSalesThb,
            this.XrSalesGoldTel,
            this.XrSalesGold,
            this.XrSalesJPYTel,
            this.XrSalesJPY,
            this.XrSalesEURTel,
            this.XrSalesEUR,
            this.XrSalesVNDTel,
            this.XrSalesVND,
            this.XrSalesCNYTel,
            this.XrSalesCNY});
            this.Detail.Name = "Detail";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell7,
            this.xrTableCell379});
            this.xrTableCell1.DataBindings.Add("Text", null, "SegmentDesc");
            this.xrTableCell2.DataBindings.Add("Text", null, "CashDeno");
            this.xrTableCell3.DataBindings.Add("Text", null, "CashAmt");
            this.xrTableCell4.DataBindings.Add("Text", null, "CoinDeno");
            this.xrTableCell5.DataBindings.Add("Text", null, "CoinAmt");
            this.xrTableCell6.DataBindings.Add("Text", null, "NoteDeno");
            this.xrTableCell7.DataBindings.Add("Text", null, "NoteAmt");
            // 
            // GroupFooter1: sales and deposit totals of one branch
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] {
            this.XrTotalSalesTransaction,
            this.XrTotalSalesDoccur,
            this.XrTotalSalesUsdTel,
            this.XrTotalSalesUsd,
            this.XrTotalSalesKipTel,
            this.XrTotalSalesKip,
            this.XrTotalSalesThbTel,
            this.XrTotalSalesThb,
            this.XrTotalSalesGoldTel,
            this.XrTotalSalesGold,
            this.XrTotalSalesJPYTel,
            this.XrTotalSalesJPY,
            this.XrTotalSalesEURTel,
            this.XrTotalSalesEUR,
            this.XrTotalSalesVNDTel,
            this.XrTotalSalesVND,
            this.XrTotalSalesCNYTel,
            this.XrTotalSalesCNY,
            this.XrTotalDepositTransaction,
            this.XrTotalDepositDoccur,
            this.XrTotalDepositUsdTel,
            this.XrTotalDepositUsd,
            this.XrTotalDepositKipTel,
            this.XrTotalDepositKip,
            this.XrTotalDepositThbTel,
            this.XrTotalDepositThb,
            this.XrTotalDepositGoldTel,
            this.XrTotalDepositGold,
            this.XrTotalDepositJPYTel,
            this.XrTotalDepositJPY});
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.PageFooter.Controls.AddRange(new XRControl[] { this.PageNumberInfo });
            this.PageFooter.Name = "PageFooter";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.CustomeParameter.Name = "CustomeParameter";
            this.CustomeParameter.Type = typeof(string);
            this.CustomeParameter.ValueInfo = "Cash_Segment_Detail,";
            this.lcFileName.Name = "lcFileName";
            this.lcFileName.Type = typeof(string);
            this.lcFileName.ValueInfo = string.Empty;
            // 
            // CashSegmentDetail
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.dcSaleBranch,
            this.XrHeaderSaleType,
            this.Detail,
            this.GroupFooter1,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.CustomeParameter, this.lcFileName });
            foreach (string name in new[] { "Title", "InBranch", "InSaleS", "InDate", "xParam2", "xParam3", "xParam4", "xParam6", "uptodt", "asondt" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
