using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;

namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillDerivatives : ReportBase
    {
        MemoryStream _BankSealImag = null;
        string TamilMainPoliceStation = string.Empty;
        List<getClientlisttable> accounts = null;
        List<GetClientBill> lstgridDisplay = null;
        List<GetSebiRegJurisdiction> sebiDetail = null;
        List<GetClientBill> DrvTrans = null;

        // Read by CreateClientBill: the table its rows come from and the values of absent columns.
        DataTable dataTable = null;
        DateTime? defaultDate = null;
        double? defaultAmount = null;
        bool hideStarCharges = false;
        /// <summary>The charge hiding CreateClientBill applies is this report's own.</summary>
        ClientBillDerivatives chargeHelper { get { return this; } }

        List<GetSebiRegJurisdiction> lstExchangeDetails = null;
        List<GetClientBill> loReportData = null;
        List<GetClientBill> lstBillLines = null;
        double totalBuyBrokerage = 0;
        double totalNetBrokerage = 0;
        double buyBrokerageAmount = 0;
        double netBrokerageAmount = 0;
        double bondDebit = 0;
        double bondCredit = 0;
        double bondBalance = 0;
        double derivativeBalance = 0;

        /// <summary>Matches an exchange registration by its account type code.</summary>
        sealed class JurisdictionFilter
        {
            public string accountTypeCode;
            public bool MatchesAccountType(GetSebiRegJurisdiction item)
            {
                return item.NADDACCTYPCD.ToString() == accountTypeCode;
            }
        }

        /// <summary>Matches a bill line by its account code.</summary>
        sealed class AccountCodeFilter
        {
            public string accountCode;
            public bool MatchesAccountCode(GetClientBill item)
            {
                return item.NACCTCD == accountCode;
            }
        }

        private DevExpress.XtraReports.UI.XRLabel xrBrokerCode;
        private DevExpress.XtraReports.UI.XRTableCell xrSrn;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalTransaction;
        private DevExpress.XtraReports.UI.XRTableCell xrquantity;
        private DevExpress.XtraReports.UI.XRTableCell xrCRate;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalAmount;
        private DevExpress.XtraReports.UI.GroupFooterBand xrGroup;
        private DevExpress.XtraReports.UI.XRLabel xrBillTitle;
        private DevExpress.XtraReports.UI.XRLabel xrTotalBillAmount;
        private DevExpress.XtraReports.UI.XRLabel xrBuyBrokerage;
        private DevExpress.XtraReports.UI.XRLabel xrNetBrokerage;
        private DevExpress.XtraReports.UI.XRLabel xrBondBalance;
        private DevExpress.XtraReports.UI.XRLabel xrDerivativeBalance;
        private DevExpress.XtraReports.UI.XRLabel xrLedgerBalance;
        private DevExpress.XtraReports.UI.XRLabel xrNoticeLabel;

        /// <summary>
        /// Plain layout of the controls the code uses: logo, registration and CCIN on top, contact
        /// and PAN in the page header, a header per broker code with its SEBI registration, one
        /// detail row per bill line (account, serial, transaction, quantity, rate, amount, net rate
        /// and the buy/sell department cells) and the balances after each broker, which ends its
        /// page. The parameters are those the code and its callers set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblRegnNo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrBillTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrContactPerson = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPan = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrBrokerCode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSrn = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalTransaction = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrquantity = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrCRate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTotalAmount = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrGroup = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrTotalBillAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrBuyBrokerage = new DevExpress.XtraReports.UI.XRLabel();
            this.xrNetBrokerage = new DevExpress.XtraReports.UI.XRLabel();
            this.xrBondBalance = new DevExpress.XtraReports.UI.XRLabel();
            this.xrDerivativeBalance = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLedgerBalance = new DevExpress.XtraReports.UI.XRLabel();
            this.xrNoticeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.CustomeParameter = new DevExpress.XtraReports.Parameters.Parameter();
            this.CompanyAdd1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.CompanyAdd2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.lcFileName = new DevExpress.XtraReports.Parameters.Parameter();
            this.pcCompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.lcFinancialYear = new DevExpress.XtraReports.Parameters.Parameter();
            this.tcPageSkip = new DevExpress.XtraReports.Parameters.Parameter();
            this.DerSettlementDate = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrCompanyLogo,
            this.lblRegnNo,
            this.xrLabel26});
            this.TopMargin.Name = "TopMargin";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrBillTitle,
            this.xrContactPerson,
            this.xrPan});
            this.PageHeader.Name = "PageHeader";
            // 
            // GroupHeader1: one per broker code
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrBrokerCode,
            this.xrLabel2,
            this.xrLabel22,
            this.xrLabel24});
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.BeforePrint += new PrintEventHandler(this.GroupHeader_BeforePrint);
            this.xrLabel2.BeforePrint += new PrintEventHandler(this.xrLabel2_BeforePrint);
            // 
            // Detail: one bill line
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.xrLabel3,
            this.xrTableCell5,
            this.xrTableCell6});
            this.Detail.Name = "Detail";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrSrn,
            this.xrTotalTransaction,
            this.xrquantity,
            this.xrCRate,
            this.xrTotalAmount});
            this.xrTableCell1.DataBindings.Add("Text", null, "ACCCODE");
            // 
            // xrGroup: balances after each broker code
            // 
            this.xrGroup.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTotalBillAmount,
            this.xrBuyBrokerage,
            this.xrNetBrokerage,
            this.xrBondBalance,
            this.xrDerivativeBalance,
            this.xrLedgerBalance,
            this.xrNoticeLabel});
            this.xrGroup.Level = 1;
            this.xrGroup.Name = "xrGroup";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            foreach (DevExpress.XtraReports.Parameters.Parameter parameter in new[] { this.CustomeParameter, this.CompanyAdd1,
                this.CompanyAdd2, this.lcFileName, this.pcCompanyName, this.lcFinancialYear, this.tcPageSkip, this.DerSettlementDate })
            {
                parameter.Type = typeof(string);
                parameter.ValueInfo = string.Empty;
            }
            this.CustomeParameter.Name = "CustomeParameter";
            this.CompanyAdd1.Name = "CompanyAdd1";
            this.CompanyAdd2.Name = "CompanyAdd2";
            this.lcFileName.Name = "lcFileName";
            this.pcCompanyName.Name = "pcCompanyName";
            this.lcFinancialYear.Name = "lcFinancialYear";
            this.tcPageSkip.Name = "tcPageSkip";
            this.DerSettlementDate.Name = "DerSettlementDate";
            // 
            // ClientBillDerivatives
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.Detail,
            this.xrGroup,
            this.BottomMargin});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.CustomeParameter,
            this.CompanyAdd1,
            this.CompanyAdd2,
            this.lcFileName,
            this.pcCompanyName,
            this.lcFinancialYear,
            this.tcPageSkip,
            this.DerSettlementDate});
            foreach (string name in new[] { "TYPE", "AccountNo", "MBAccountName", "_CurrentBillStatement" })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = name });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
