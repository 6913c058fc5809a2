using System.Data;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
    public partial class NotionalProfitLossReport : SolvoRa.Report.ReportBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>The logo and the filter criteria the constructor is given.</summary>
        private MemoryStream logoStream = null;
        private NotionalPrfLossFilterCriteria filterCriteria = null;
        /// <summary>The menu view the layout is chosen by; no caller sets it.</summary>
        private string menuViewName = string.Empty;
        /// <summary>The rows read from the XML file the FileName parameter names.</summary>
        private DataTable reportTable;
        // Page-skip setting, flags, the five band counters and their sum.
        private int pageSkipPerClient = 0;
        private bool suppressClientPageBreak = false;
        private bool pageBreakNeeded = false;
        private double rowCount1 = 0;
        private double rowCount2 = 0;
        private double rowCount3 = 0;
        private double rowCount4 = 0;
        private double rowCount5 = 0;
        private double rowCountTotal = 0;
        // Running profit, loss and balance totals.
        private double profitTotal = 0;
        private double lossTotal = 0;
        private double positiveTotal = 0;
        private double balanceDownTotal = 0;
        private double balanceUpTotal = 0;

        private TopMarginBand TopMargin;
        private XRPictureBox picLogo;
        private XRLabel lblReportHeader;
        private ReportHeaderBand ReportHeader;
        private XRLabel lblCommTreeHeading;
        private XRLabel lblCcsIncorpHeading;
        private XRLabel lblProfitLossAccount;
        private XRLabel lblReceiptPaymentAccount;
        private XRLabel lblParticulars;
        private XRLabel xrLabel7;
        private GroupHeaderBand GroupHeader2;
        private XRLabel lblClientName;
        private GroupHeaderBand GroupHeader;
        private GroupHeaderBand GroupHeader5;
        private DetailBand Detail;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCellDrDesc;
        private XRTableCell xrTableCellDrAmt;
        private XRTableCell xrTableCellCrAmt;
        private XRTableCell xrTableCell6;
        private GroupFooterBand GroupFooter5;
        private XRTable xrTable4;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCellProfitTotal;
        private XRTableCell xrTableCellLossTotal;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCellBalanceUpTotal;
        private XRTableCell xrTableCellBalanceDownTotal;
        private ReportFooterBand ReportFooter;
        private BottomMarginBand BottomMargin;
        private Parameter FileName;
        private Parameter FinYear;
        private Parameter ClientName;

        /// <summary>
        /// Plain layout of the controls the code uses: the logo and heading on top, the account
        /// headings of the CCS/Incorp layouts, the client, account group and inner group headers,
        /// one detail row per position (description, debit and credit amounts and the net
        /// profit/loss, which xrTableCell6 adds to the running totals), the totals after each
        /// inner group and the report footer. FileName is the parameter the caller sets as
        /// "Streference" (the path of the XML file of the rows) and FinYear the one it sets as
        /// "BillDateValue" (the financial year); the other parameters are those the caller sets.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.picLogo = new XRPictureBox();
            this.lblReportHeader = new XRLabel();
            this.ReportHeader = new ReportHeaderBand();
            this.lblCommTreeHeading = new XRLabel();
            this.lblCcsIncorpHeading = new XRLabel();
            this.lblProfitLossAccount = new XRLabel();
            this.lblReceiptPaymentAccount = new XRLabel();
            this.lblParticulars = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.GroupHeader2 = new GroupHeaderBand();
            this.lblClientName = new XRLabel();
            this.GroupHeader = new GroupHeaderBand();
            this.GroupHeader5 = new GroupHeaderBand();
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCellDrDesc = new XRTableCell();
            this.xrTableCellDrAmt = new XRTableCell();
            this.xrTableCellCrAmt = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.GroupFooter5 = new GroupFooterBand();
            this.xrTable4 = new XRTable();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableCellProfitTotal = new XRTableCell();
            this.xrTableCellLossTotal = new XRTableCell();
            this.xrTableCell29 = new XRTableCell();
            this.xrTableCellBalanceUpTotal = new XRTableCell();
            this.xrTableCellBalanceDownTotal = new XRTableCell();
            this.ReportFooter = new ReportFooterBand();
            this.BottomMargin = new BottomMarginBand();
            this.FileName = new Parameter();
            this.FinYear = new Parameter();
            this.ClientName = new Parameter();
            this.reportTable = new DataTable();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Controls.AddRange(new XRControl[] { this.picLogo, this.lblReportHeader });
            this.TopMargin.Name = "TopMargin";
            // 
            // ReportHeader: the account headings of the CCS and Incorp layouts
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.lblCommTreeHeading,
            this.lblCcsIncorpHeading,
            this.lblProfitLossAccount,
            this.lblReceiptPaymentAccount,
            this.lblParticulars,
            this.xrLabel7});
            this.ReportHeader.Name = "ReportHeader";
            // 
            // GroupHeader2 (client), GroupHeader3 (account groups) and GroupHeader5
            // 
            this.GroupHeader2.Controls.AddRange(new XRControl[] { this.lblClientName });
            this.GroupHeader2.Level = 2;
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.BeforePrint += new PrintEventHandler(this.GroupHeader2_BeforePrint);
            this.GroupHeader.Level = 1;
            this.GroupHeader.Name = "GroupHeader3";
            this.GroupHeader.BeforePrint += new PrintEventHandler(this.GroupHeader3_BeforePrint);
            this.GroupHeader5.Name = "GroupHeader5";
            this.GroupHeader5.BeforePrint += new PrintEventHandler(this.GroupHeader5_BeforePrint);
            // 
            // Detail: one position
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.Name = "Detail";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellDrDesc,
            this.xrTableCellDrAmt,
            this.xrTableCellCrAmt,
            this.xrTableCell6});
            this.xrTableCellDrDesc.DataBindings.Add("Text", null, "Dr_Desc");
            this.xrTableCellDrAmt.DataBindings.Add("Text", null, "Dr_Amt");
            this.xrTableCellCrAmt.DataBindings.Add("Text", null, "Cr_Amt");
            this.xrTableCell6.DataBindings.Add("Text", null, "Net_Profit_Loss");
            this.xrTableCell6.BeforePrint += new PrintEventHandler(this.xrTableCell6_BeforePrint);
            // 
            // GroupFooter5: running total, loss total and the balances
            // 
            this.GroupFooter5.Controls.AddRange(new XRControl[] { this.xrTable4 });
            this.GroupFooter5.Name = "GroupFooter5";
            this.GroupFooter5.BeforePrint += new PrintEventHandler(this.GroupFooter5_BeforePrint);
            this.xrTable4.Rows.AddRange(new XRTableRow[] { this.xrTableRow4 });
            this.xrTable4.AfterPrint += new System.EventHandler(this.xrTable4_AfterPrint);
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellProfitTotal,
            this.xrTableCellLossTotal,
            this.xrTableCell29,
            this.xrTableCellBalanceUpTotal,
            this.xrTableCellBalanceDownTotal});
            this.xrTableCell29.BeforePrint += new PrintEventHandler(this.xrTableCell29_BeforePrint);
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.BeforePrint += new PrintEventHandler(this.ReportFooter_BeforePrint);
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.FileName.Name = "Streference";
            this.FinYear.Name = "BillDateValue";
            this.ClientName.Name = "ClientName";
            foreach (Parameter parameter in new[] { this.FileName, this.FinYear, this.ClientName })
            {
                parameter.Type = typeof(string);
                parameter.ValueInfo = string.Empty;
            }
            // 
            // NotionalProfitLossReport
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.GroupHeader2,
            this.GroupHeader,
            this.GroupHeader5,
            this.Detail,
            this.GroupFooter5,
            this.ReportFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.FileName, this.FinYear, this.ClientName });
            foreach (string name in new[] { "ReportHeader", "CompanyAddress", "CURRENCY", "dtparamFromDate", "dtparamToDate", "Subscriptionseries", "seriesname", "add_series" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.NotionalProfitLossReport_DataSourceDemanded);
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
