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

        List<GetSebiRegJurisdiction> c0409203ede535a6c797d2ce8bee6587d = null;
        List<GetClientBill> c4b353d2efde4b911516047dfbf2f14ee = null;
        List<GetClientBill> cd726c2280604295493cff02247bb8e34 = null;
        double ce020d0f14a2b8156b92a628f6bf72ff7 = 0;
        double ccd276ef305702def0f1da9434bd0553d = 0;
        double cf9b200e4560022f347413c00c24bcacd = 0;
        double c0f2953bed78bedf3f172644520d69155 = 0;
        double c58041b2c7c5219760dd92a05d891cc30 = 0;
        double c9e75fcaf94c2a9593572d41b7196a308 = 0;
        double c46f0c325cb612dadcbfccff5be5fa604 = 0;
        double c115d06dfba335cf78f54b9f165493741 = 0;

        /// <summary>Matches an exchange registration by its account type code.</summary>
        sealed class ce80a0b6e38c2651ffa37f55046f73c72
        {
            public string cdf1367c2a223f4b2ce0a5758b9334675;
            public bool c6fa2ce3085521f4fe901b43798400dc6(GetSebiRegJurisdiction item)
            {
                return item.NADDACCTYPCD.ToString() == cdf1367c2a223f4b2ce0a5758b9334675;
            }
        }

        /// <summary>Matches a bill line by its account code.</summary>
        sealed class c0499e362d3736f1019a0a9992f24ac80
        {
            public string c11192d87c1efbc0773c2eeb69335418a;
            public bool c02f39381b5afff87db3aef9442bd6d51(GetClientBill item)
            {
                return item.NACCTCD == c11192d87c1efbc0773c2eeb69335418a;
            }
        }

        private DevExpress.XtraReports.UI.XRLabel xrBrokerCode;
        private DevExpress.XtraReports.UI.XRTableCell xrSrn;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalTransaction;
        private DevExpress.XtraReports.UI.XRTableCell xrquantity;
        private DevExpress.XtraReports.UI.XRTableCell xrCRate;
        private DevExpress.XtraReports.UI.XRTableCell xrTotalAmount;
        private DevExpress.XtraReports.UI.GroupFooterBand xrGroup;
        private DevExpress.XtraReports.UI.XRLabel c2662a842bf4f471926e9559ba95c8333;
        private DevExpress.XtraReports.UI.XRLabel c23bc8089e60846dabb443c9279e45f55;
        private DevExpress.XtraReports.UI.XRLabel cea9e1aa6ae1e91d6a394db35cf704d32;
        private DevExpress.XtraReports.UI.XRLabel c0c21ee4099994ced75328d3effe52311;
        private DevExpress.XtraReports.UI.XRLabel cb153994327a58fb2544c6214013d70c0;
        private DevExpress.XtraReports.UI.XRLabel c5820f7ff3951a9c66f3d6be8eb6a972c;
        private DevExpress.XtraReports.UI.XRLabel cc596c68581234089432a9111594a7cb7;
        private DevExpress.XtraReports.UI.XRLabel cf0183688948da3ab59667a46c32cb59d;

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
            this.c2662a842bf4f471926e9559ba95c8333 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.c23bc8089e60846dabb443c9279e45f55 = new DevExpress.XtraReports.UI.XRLabel();
            this.cea9e1aa6ae1e91d6a394db35cf704d32 = new DevExpress.XtraReports.UI.XRLabel();
            this.c0c21ee4099994ced75328d3effe52311 = new DevExpress.XtraReports.UI.XRLabel();
            this.cb153994327a58fb2544c6214013d70c0 = new DevExpress.XtraReports.UI.XRLabel();
            this.c5820f7ff3951a9c66f3d6be8eb6a972c = new DevExpress.XtraReports.UI.XRLabel();
            this.cc596c68581234089432a9111594a7cb7 = new DevExpress.XtraReports.UI.XRLabel();
            this.cf0183688948da3ab59667a46c32cb59d = new DevExpress.XtraReports.UI.XRLabel();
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
            this.c2662a842bf4f471926e9559ba95c8333,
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
            this.c23bc8089e60846dabb443c9279e45f55,
            this.cea9e1aa6ae1e91d6a394db35cf704d32,
            this.c0c21ee4099994ced75328d3effe52311,
            this.cb153994327a58fb2544c6214013d70c0,
            this.c5820f7ff3951a9c66f3d6be8eb6a972c,
            this.cc596c68581234089432a9111594a7cb7,
            this.cf0183688948da3ab59667a46c32cb59d});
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
