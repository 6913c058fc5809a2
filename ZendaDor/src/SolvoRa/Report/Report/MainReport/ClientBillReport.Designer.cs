using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;

namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillReport : ReportBase
    {
        string bseManualText = string.Empty;
        string imgVersion = string.Empty;
        MemoryStream imgBytearray = null;
        List<GetClientBill> lstGetClientBill = null;
        List<GetSebiRegJurisdiction> _LstExchangeDetails = null;
        string refrenceNoString = string.Empty;
        double runningLedgerAmount = 0;
        double finalLedgerAmount = 0;
        double deBuyBrkgAmtNoS = 0;
        double deNbrokerage = 0;

        private DevExpress.XtraReports.UI.XRLabel lblbankmicr;
        private DevExpress.XtraReports.UI.XRLabel lblCMRefNo;
        private DevExpress.XtraReports.UI.XRLabel XRlblfileldDPID;
        private DevExpress.XtraReports.UI.XRLabel XRlblfieldBrokerName;
        private DevExpress.XtraReports.UI.XRLabel XRLblClientDpId;
        private DevExpress.XtraReports.UI.XRLabel lblSegment;
        private DevExpress.XtraReports.UI.XRLabel xrlblbrokername2;
        private DevExpress.XtraReports.UI.XRLabel BillAcNo;
        private DevExpress.XtraReports.UI.XRLabel BillAcNoname;
        private DevExpress.XtraReports.UI.XRLabel BillDet;
        private DevExpress.XtraReports.UI.XRLabel xrlbldebit;
        private DevExpress.XtraReports.UI.XRLabel xrlblcredit;
        private DevExpress.XtraReports.UI.XRLabel XrLabel42;
        private DevExpress.XtraReports.UI.XRLabel XrLabel44;
        private DevExpress.XtraReports.UI.XRLabel XrLabel45;
        private DevExpress.XtraReports.UI.XRLabel XrLabel46;
        private DevExpress.XtraReports.UI.XRLabel XrLabel47;
        private DevExpress.XtraReports.UI.XRLabel XrLabel48;
        private DevExpress.XtraReports.UI.XRLabel lblBuyBrkgAmtNos;
        private DevExpress.XtraReports.UI.XRLabel lblNBrokerage;
        private DevExpress.XtraReports.UI.XRLabel TotBillAmt;
        private DevExpress.XtraReports.UI.XRLabel BalAc;

        /// <summary>
        /// Plain layout of the controls the code uses: logo and company lines on top, the account
        /// labels in the page header, a header per broker (segment) and per bill with its SEBI
        /// registration, the debit/credit headings, one detail row per bill line (scrip, buy
        /// quantity, rate and amount, sell quantity, rate and amount), the bill totals after each
        /// bill and the page numbers at the foot. The parameters are those the code and its
        /// callers set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lbl_DPId = new DevExpress.XtraReports.UI.XRLabel();
            this.lblbankmicr = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCMRefNo = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.XRlblfieldBrokerName = new DevExpress.XtraReports.UI.XRLabel();
            this.XRlblfileldDPID = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLblClientDpId = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSegment = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlblbrokername2 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.BillAcNo = new DevExpress.XtraReports.UI.XRLabel();
            this.BillAcNoname = new DevExpress.XtraReports.UI.XRLabel();
            this.BillDet = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrlbldebit = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlblcredit = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.XrLabel42 = new DevExpress.XtraReports.UI.XRLabel();
            this.XrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            this.XrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
            this.XrLabel46 = new DevExpress.XtraReports.UI.XRLabel();
            this.XrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
            this.XrLabel48 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblBuyBrkgAmtNos = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNBrokerage = new DevExpress.XtraReports.UI.XRLabel();
            this.TotBillAmt = new DevExpress.XtraReports.UI.XRLabel();
            this.BalAc = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.CustomeParameter = new DevExpress.XtraReports.Parameters.Parameter();
            this.CompanyAdd1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.CompanyAdd2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.lcFileName = new DevExpress.XtraReports.Parameters.Parameter();
            this.pcCompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.lcFinancialYear = new DevExpress.XtraReports.Parameters.Parameter();
            this.tcPageSkip = new DevExpress.XtraReports.Parameters.Parameter();
            this.DSettlementDate = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrCompanyLogo,
            this.lbl_DPId,
            this.lblbankmicr,
            this.lblCMRefNo});
            this.TopMargin.Name = "TopMargin";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRlblfieldBrokerName,
            this.XRlblfileldDPID,
            this.XRLblClientDpId});
            this.PageHeader.Name = "PageHeader";
            // 
            // GroupHeader1: one per broker (segment)
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSegment,
            this.xrlblbrokername2});
            this.GroupHeader1.Level = 2;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // GroupHeader2: one per bill, with its registration
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.BillAcNo,
            this.BillAcNoname,
            this.BillDet});
            this.GroupHeader2.Level = 1;
            this.GroupHeader2.Name = "GroupHeader2";
            this.BillAcNo.BeforePrint += new PrintEventHandler(this.BillAcNo_Printing);
            this.BillDet.BeforePrint += new PrintEventHandler(this.BillDet_Printing);
            // 
            // GroupHeader3: column headings
            // 
            this.GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlbldebit,
            this.xrlblcredit});
            this.GroupHeader3.Name = "GroupHeader3";
            // 
            // Detail: one bill line
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.xrTable1 });
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new PrintEventHandler(this.GetCurrentColumnInfo);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell8,
            this.xrTableCell9,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell12,
            this.xrTableCell13});
            this.xrTableCell1.DataBindings.Add("Text", null, "CSCRIPNAME");
            this.xrTableCell8.DataBindings.Add("Text", null, "NDRQTY");
            this.xrTableCell9.DataBindings.Add("Text", null, "NDRRATE");
            this.xrTableCell10.DataBindings.Add("Text", null, "NDRAMOUNT");
            this.xrTableCell11.DataBindings.Add("Text", null, "NCRQTY");
            this.xrTableCell12.DataBindings.Add("Text", null, "NCRRATE");
            this.xrTableCell13.DataBindings.Add("Text", null, "NCRAMOUNT");
            // 
            // GroupFooter2: totals of one bill
            // 
            this.GroupFooter2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XrLabel42,
            this.XrLabel44,
            this.XrLabel45,
            this.XrLabel46,
            this.XrLabel47,
            this.XrLabel48,
            this.lblBuyBrkgAmtNos,
            this.lblNBrokerage,
            this.TotBillAmt,
            this.BalAc});
            this.GroupFooter2.Level = 1;
            this.GroupFooter2.Name = "GroupFooter2";
            this.lblBuyBrkgAmtNos.BeforePrint += new PrintEventHandler(this.BuyBrkgAmtNoS_Printing);
            this.lblNBrokerage.BeforePrint += new PrintEventHandler(this.NBrokerage_Printing);
            this.TotBillAmt.BeforePrint += new PrintEventHandler(this.MarBillAmt_Printing);
            this.BalAc.BeforePrint += new PrintEventHandler(this.BalAc_Printing);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4,
            this.xrPageInfo1,
            this.xrLabel5,
            this.xrPageInfo2});
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            foreach (DevExpress.XtraReports.Parameters.Parameter parameter in new[] { this.CustomeParameter, this.CompanyAdd1,
                this.CompanyAdd2, this.lcFileName, this.pcCompanyName, this.lcFinancialYear, this.tcPageSkip, this.DSettlementDate })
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
            this.DSettlementDate.Name = "DSettlementDate";
            // 
            // ClientBillReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.GroupHeader2,
            this.GroupHeader3,
            this.Detail,
            this.GroupFooter2,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.CustomeParameter,
            this.CompanyAdd1,
            this.CompanyAdd2,
            this.lcFileName,
            this.pcCompanyName,
            this.lcFinancialYear,
            this.tcPageSkip,
            this.DSettlementDate});
            foreach (string name in new[] { "RegistrationAddress1", "RegistrationAddress2", "RegistrationAddress3", "RegistrationAddress4" })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = name });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
