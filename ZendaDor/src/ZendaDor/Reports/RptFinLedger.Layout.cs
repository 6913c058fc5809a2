/*
 * Declares the print options and the extra bands, parameters and labels of the ledger report, then
 * builds its band tree: report header, page header, group headers from level 9 down to 1, the
 * client row with its ledger-entry and stock sub-reports, then group footers from level 2 up to 9.
 * Printing handlers are attached to the balance labels, the totals footer, the compliance footer
 * and the report itself.
 */
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

namespace ZendaDor.Reports
{
    public partial class RptFinLedger
    {
        #region Ledger print options
        public string lcIsTrialBalance;
        public string lcAAAA;
        public System.IO.MemoryStream ctoFootLine1Pic;
        #endregion

        #region Report Controls
        /// <summary>
        /// CHeaderBand, GroupClient and clientGroupBand each group on txtClientCode (levels 8, 7
        /// and 2), so all three repeat once per client.
        /// </summary>
        private GroupHeaderBand CHeaderBand;
        private GroupHeaderBand GroupClient;
        private GroupHeaderBand clientGroupBand;
        /// <summary>
        /// Level 8 matches CHeaderBand, so the page breaks after each client except the last.
        /// </summary>
        private GroupFooterBand pgbFooter;
        private ReportFooterBand ReportFooter;
        private Parameter parameter28;
        private Parameter parameter32;
        private Parameter clientBreakPage;
        private Parameter fltLedgerBrkField;
        private Parameter fltLedgerCode;
        private Parameter fltVATNo;
        /// <summary>
        /// Built hidden, so it stays off the page unless code sets Visible.
        /// </summary>
        public XRLabel ctxtCompanyPAN;
        public XRLabel ctxtBlankLine;
        public XRLabel xrLabel14;
        public XRPictureBox cpictureFootLine1;
        public XRLine cpageBreakSepertor;
        public XRLabel xqcaptionDrOrCrBalance;
        /// <summary>
        /// Bound to DrBalance; its EvaluateBinding and BeforePrint handlers run before the value is
        /// drawn in clientGroupBand.
        /// </summary>
        public XRLabel xqtxtColDrBalance;
        public XRLabel xqtxtColDrCrBalance;
        public XRLabel xqtxtColDrAmount;
        public XRLabel xqtxtColCrAmount;
        /// <summary>
        /// Shown in GroupFooter1, whose two BeforePrint handlers run in the order they were
        /// attached.
        /// </summary>
        public XRLabel xqtxtColDrAmountTotal;
        public XRLabel xqtxtColCrAmountTotal;
        #endregion

        /// <summary>
        /// Shows the caption the caller gave (ExportPdf takes it from captionParameter) in the
        /// header table.
        /// </summary>
        private void SetReportCaption()
        {
            // The cell sits in ReportHeader, so the caption prints once, at the top of the first
            // page.
            HeaderTableCell.Text = ReportCaption;
        }

        /// <summary>
        /// Plain layout of the declared controls. The main rows are the client table: the client
        /// groups (CHeaderBand, GroupClient, clientGroupBand) go by txtClientCode, the inner headers
        /// hold the stored header lines and the column captions; under each client the detail
        /// report prints its ledger entries and the stock report its holdings, through the
        /// relations AttachDatasource names; GroupFooter1 prints the totals, then come compliance,
        /// footer lines and the page-break footer. The opening debit and credit balances are read
        /// in clientGroupBand, after GroupClient has cleared the previous client's ones.
        /// </summary>
        private new void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.topMarginBand1 = new TopMarginBand();
            this.bottomMarginBand1 = new BottomMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.logoReportHeader = new XRPictureBox();
            this.GroupHeader1 = new GroupHeaderBand();
            this.detailReport = new DetailReportBand();
            this.Detail1 = new DetailBand();
            this.GroupHeader2 = new GroupHeaderBand();
            this.StockDetail = new DetailReportBand();
            this.Detail2 = new DetailBand();
            this.GroupHeader3 = new GroupHeaderBand();
            this.ReportHeader = new ReportHeaderBand();
            this.lblExchange = new XRLabel();
            this.lblSegment = new XRLabel();
            this.lblActivation = new XRLabel();
            this.GroupFooter1 = new GroupFooterBand();
            this.HeaderTable = new XRTable();
            this.HeaderTableRow = new XRTableRow();
            this.HeaderTableCell = new XRTableCell();
            this.AddressTable = new XRTable();
            this.AddressTableRow = new XRTableRow();
            this.AddressTableCell = new XRTableCell();
            this.label1 = new XRLabel();
            this.calculatedField1 = new CalculatedField();
            this.formattingRule1 = new FormattingRule();
            this.controlStyle1 = new XRControlStyle();
            this.table1 = new XRTable();
            this.tableRow1 = new XRTableRow();
            this.tableCell1 = new XRTableCell();
            this.tableCell2 = new XRTableCell();
            this.tableCell3 = new XRTableCell();
            this.tableCell4 = new XRTableCell();
            this.tableCell5 = new XRTableCell();
            this.tableCell6 = new XRTableCell();
            this.tableCell7 = new XRTableCell();
            this.tableCell8 = new XRTableCell();
            this.tableCell9 = new XRTableCell();
            this.table2 = new XRTable();
            this.tableRow2 = new XRTableRow();
            this.tableCell10 = new XRTableCell();
            this.calculatedField2 = new CalculatedField();
            this.line1 = new XRLine();
            this.table3 = new XRTable();
            this.tableRow3 = new XRTableRow();
            this.tableCell11 = new XRTableCell();
            this.table4 = new XRTable();
            this.tableRow4 = new XRTableRow();
            this.tableCell12 = new XRTableCell();
            this.line2 = new XRLine();
            this.line3 = new XRLine();
            this.table5 = new XRTable();
            this.tableRow5 = new XRTableRow();
            this.tableCell13 = new XRTableCell();
            this.tableCell14 = new XRTableCell();
            this.tableCell15 = new XRTableCell();
            this.ctxtComplianceOfficer = new XRLabel();
            this.xrLabel19 = new XRLabel();
            this.xrLabel20 = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel21 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.xrPageInfo3 = new XRPageInfo();
            this.xrLabel22 = new XRLabel();
            this.xrPageInfo2 = new XRPageInfo();
            this.GroupHeader4 = new GroupHeaderBand();
            this.lblCrAmount = new XRLabel();
            this.lblNetCrAmount = new XRLabel();
            this.lblCumulativefigure = new XRLabel();
            this.lblDate = new XRLabel();
            this.lblNetDrBalance = new XRLabel();
            this.lblEntryWiseFigure = new XRLabel();
            this.lblMode = new XRLabel();
            this.lblDrAmount = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.lblDescription = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.ctxtHeaderLine2 = new XRLabel();
            this.ctxtHeaderLine3 = new XRLabel();
            this.ctxtHeaderLine1 = new XRLabel();
            this.lblConfirmationofAccounts = new XRLabel();
            this.lblDearSir = new XRLabel();
            this.ctxtState = new XRLabel();
            this.ctxtCountry = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.ctxtFromToDate = new XRLabel();
            this.ctxtPartyName = new XRLabel();
            this.ctxtComplianceDetails = new XRLabel();
            this.ctxtCompanyName = new XRLabel();
            this.ctxtPartyCode2 = new XRLabel();
            this.ctxtAddress1 = new XRLabel();
            this.ctxtAddress3 = new XRLabel();
            this.ctxtCityPincode = new XRLabel();
            this.ctxtProductDescription = new XRLabel();
            this.ctxtAddress2 = new XRLabel();
            this.GroupHeader5 = new GroupHeaderBand();
            this.GroupHeader6 = new GroupHeaderBand();
            this.xrLabel55 = new XRLabel();
            this.xrLabel54 = new XRLabel();
            this.xrLabel56 = new XRLabel();
            this.xrLabel58 = new XRLabel();
            this.xrLabel57 = new XRLabel();
            this.GroupHeader7 = new GroupHeaderBand();
            this.xrLabel67 = new XRLabel();
            this.xrLabel66 = new XRLabel();
            this.xrLabel65 = new XRLabel();
            this.xrLabel70 = new XRLabel();
            this.xrLabel69 = new XRLabel();
            this.xrLabel68 = new XRLabel();
            this.xrLabel61 = new XRLabel();
            this.xrLabel60 = new XRLabel();
            this.xrLabel64 = new XRLabel();
            this.xrLabel63 = new XRLabel();
            this.xrLabel62 = new XRLabel();
            this.xrLabel35 = new XRLabel();
            this.ctxtCompanyAddress = new XRLabel();
            this.calculatedField3 = new CalculatedField();
            this.calculatedField4 = new CalculatedField();
            this.calculatedField5 = new CalculatedField();
            this.calculatedField6 = new CalculatedField();
            this.calculatedField7 = new CalculatedField();
            this.line4 = new XRLine();
            this.xrLabel34 = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.line5 = new XRLine();
            this.xrLabel42 = new XRLabel();
            this.xrPageInfo8 = new XRPageInfo();
            this.xrLabel40 = new XRLabel();
            this.xrPageInfo9 = new XRPageInfo();
            this.xrLabel50 = new XRLabel();
            this.xrPageInfo7 = new XRPageInfo();
            this.xrLabel41 = new XRLabel();
            this.xrLabel43 = new XRLabel();
            this.xrTxtFromDate = new XRLabel();
            this.GroupFooter2 = new GroupFooterBand();
            this.GroupFooter3 = new GroupFooterBand();
            this.line6 = new XRLine();
            this.GroupFooter4 = new GroupFooterBand();
            this.ctxtComplianceContact = new XRLabel();
            this.xrLabel36 = new XRLabel();
            this.ctxtComplianceEmail = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.GroupFooter5 = new GroupFooterBand();
            this.subreport1 = new XRSubreport();
            this.calculatedField8 = new CalculatedField();
            this.calculatedField9 = new CalculatedField();
            this.calculatedField10 = new CalculatedField();
            this.calculatedField11 = new CalculatedField();
            this.ctxtFooterLine3 = new XRLabel();
            this.ctxtFooterLine1 = new XRLabel();
            this.ctxtFooterLine2 = new XRLabel();
            this.ctxtFooterLine5 = new XRLabel();
            this.ctxtFooterLine4 = new XRLabel();
            this.line7 = new XRLine();
            this.GroupHeader8 = new GroupHeaderBand();
            this.txtPinCode = new XRLabel();
            this.txtAdd1 = new XRLabel();
            this.txtAdd2 = new XRLabel();
            this.txtCountry = new XRLabel();
            this.xrLabel38 = new XRLabel();
            this.xrLabel16 = new XRLabel();
            this.txtAdd3 = new XRLabel();
            this.GroupFooter6 = new GroupFooterBand();
            this.xrLabel9 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.line8 = new XRLine();
            this.ctxtSpecialMessage = new XRLabel();
            this.ctxtFooterLine13 = new XRLabel();
            this.ctxtFooterLine12 = new XRLabel();
            this.ctxtFooterLine11 = new XRLabel();
            this.ctxtFooterLine9 = new XRLabel();
            this.ctxtFooterLine10 = new XRLabel();
            this.ctxtFooterLine8 = new XRLabel();
            this.ctxtFooterLine7 = new XRLabel();
            this.ctxtFooterLine6 = new XRLabel();
            this.ctxtFooterLine14 = new XRLabel();
            this.ctxtFooterLine15 = new XRLabel();
            this.xrLabel17 = new XRLabel();
            this.xrLabel18 = new XRLabel();
            this.pictureBox1 = new XRPictureBox();
            this.label2 = new XRLabel();
            this.label3 = new XRLabel();
            this.controlStyle2 = new XRControlStyle();
            this.controlStyle3 = new XRControlStyle();
            this.controlStyle4 = new XRControlStyle();
            this.controlStyle5 = new XRControlStyle();
            this.controlStyle6 = new XRControlStyle();
            this.controlStyle7 = new XRControlStyle();
            this.controlStyle8 = new XRControlStyle();
            this.controlStyle9 = new XRControlStyle();
            this.controlStyle10 = new XRControlStyle();
            this.controlStyle11 = new XRControlStyle();
            this.pictureBox2 = new XRPictureBox();
            this.label4 = new XRLabel();
            this.xrLabel39 = new XRLabel();
            this.xrLabel29 = new XRLabel();
            this.xrLabel33 = new XRLabel();
            this.xrLabel32 = new XRLabel();
            this.xrLabel28 = new XRLabel();
            this.xrLabel30 = new XRLabel();
            this.xrLabel31 = new XRLabel();
            this.xrLabel128 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.xrLabel11 = new XRLabel();
            this.xrLabel24 = new XRLabel();
            this.xrLabel25 = new XRLabel();
            this.GroupFooter7 = new GroupFooterBand();
            this.xrLabel46 = new XRLabel();
            this.xrLabel47 = new XRLabel();
            this.xrPageInfo4 = new XRPageInfo();
            this.xrLabel48 = new XRLabel();
            this.xrPageInfo5 = new XRPageInfo();
            this.xrLabel49 = new XRLabel();
            this.xrPageInfo6 = new XRPageInfo();
            this.xrLabel51 = new XRLabel();
            this.xrLabel59 = new XRLabel();
            this.xrLabel53 = new XRLabel();
            this.xrLabel52 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.label5 = new XRLabel();
            this.label6 = new XRLabel();
            this.xrLabel27 = new XRLabel();
            this.CHeaderBand = new GroupHeaderBand();
            this.GroupClient = new GroupHeaderBand();
            this.clientGroupBand = new GroupHeaderBand();
            this.pgbFooter = new GroupFooterBand();
            this.ReportFooter = new ReportFooterBand();
            this.ctxtCompanyPAN = new XRLabel();
            this.ctxtBlankLine = new XRLabel();
            this.xrLabel14 = new XRLabel();
            this.cpictureFootLine1 = new XRPictureBox();
            this.cpageBreakSepertor = new XRLine();
            this.xqcaptionDrOrCrBalance = new XRLabel();
            this.xqtxtColDrBalance = new XRLabel();
            this.xqtxtColDrCrBalance = new XRLabel();
            this.xqtxtColDrAmount = new XRLabel();
            this.xqtxtColCrAmount = new XRLabel();
            this.xqtxtColDrAmountTotal = new XRLabel();
            this.xqtxtColCrAmountTotal = new XRLabel();
            this.parameter1 = new Parameter { Name = "Parameter1", Type = typeof(bool), ValueInfo = "False" };
            this.parameter2 = new Parameter { Name = "Parameter2", Type = typeof(string) };
            this.parameter3 = new Parameter { Name = "Parameter3", Type = typeof(string) };
            this.parameter4 = new Parameter { Name = "Parameter4", Type = typeof(string) };
            this.parameter5 = new Parameter { Name = "Parameter5", Type = typeof(string) };
            this.parameter6 = new Parameter { Name = "Parameter6", Type = typeof(string) };
            this.parameter7 = new Parameter { Name = "Parameter7", Type = typeof(string) };
            this.parameter8 = new Parameter { Name = "Parameter8", Type = typeof(string) };
            this.parameter9 = new Parameter { Name = "Parameter9", Type = typeof(string) };
            this.parameter10 = new Parameter { Name = "Parameter10", Type = typeof(string) };
            this.parameter11 = new Parameter { Name = "Parameter11", Type = typeof(string) };
            this.parameter12 = new Parameter { Name = "Parameter12", Type = typeof(string) };
            this.parameter13 = new Parameter { Name = "Parameter13", Type = typeof(string) };
            this.parameter14 = new Parameter { Name = "Parameter14", Type = typeof(string) };
            this.parameter15 = new Parameter { Name = "Parameter15", Type = typeof(string) };
            this.parameter16 = new Parameter { Name = "Parameter16", Type = typeof(string) };
            this.parameter17 = new Parameter { Name = "Parameter17", Type = typeof(string) };
            this.parameter18 = new Parameter { Name = "Parameter18", Type = typeof(string) };
            this.parameter19 = new Parameter { Name = "Parameter19", Type = typeof(string) };
            this.parameter20 = new Parameter { Name = "Parameter20", Type = typeof(string) };
            this.parameter21 = new Parameter { Name = "Parameter21", Type = typeof(string) };
            this.parameter28 = new Parameter { Name = "Parameter28", Type = typeof(bool), ValueInfo = "False" };
            this.parameter32 = new Parameter { Name = "Parameter32", Type = typeof(string) };
            this.captionParameter = new Parameter { Name = "captionParameter", Type = typeof(string) };
            this.clientBreakPage = new Parameter { Name = "clientBreakPage", Type = typeof(bool), ValueInfo = "False" };
            this.fltLedgerBrkField = new Parameter { Name = "fltLedgerBrkField", Type = typeof(string) };
            this.fltLedgerCode = new Parameter { Name = "fltLedgerCode", Type = typeof(string) };
            this.fltVATNo = new Parameter { Name = "fltVATNo", Type = typeof(string) };
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ReportHeader: the caption table, the address table and the exchange labels
            // 
            this.HeaderTableRow.Cells.Add(this.HeaderTableCell);
            this.HeaderTable.Rows.Add(this.HeaderTableRow);
            this.AddressTableRow.Cells.Add(this.AddressTableCell);
            this.AddressTable.Rows.Add(this.AddressTableRow);
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.HeaderTable,
            this.AddressTable,
            this.label1,
            this.lblExchange,
            this.lblSegment,
            this.lblActivation,
            this.xrLabel29,
            this.pictureBox1,
            this.label2,
            this.label3});
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader: logo, company and page numbers
            // 
            this.ctxtCompanyPAN.Visible = false;
            this.PageHeader.Controls.AddRange(new XRControl[] {
            this.logoReportHeader,
            this.ctxtCompanyName,
            this.ctxtCompanyAddress,
            this.ctxtCompanyPAN,
            this.xrLabel19,
            this.xrLabel20,
            this.xrPageInfo1,
            this.xrLabel21,
            this.xrLabel23,
            this.xrPageInfo3,
            this.xrLabel22,
            this.xrPageInfo2});
            this.PageHeader.Name = "PageHeader";
            // 
            // GroupHeader1: printed once above all clients
            // 
            this.tableRow2.Cells.Add(this.tableCell10);
            this.table2.Rows.Add(this.tableRow2);
            this.tableRow3.Cells.Add(this.tableCell11);
            this.table3.Rows.Add(this.tableRow3);
            this.tableRow4.Cells.Add(this.tableCell12);
            this.table4.Rows.Add(this.tableRow4);
            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.table2, this.table3, this.table4, this.line1, this.line2, this.line3 });
            this.GroupHeader1.Level = 9;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // CHeaderBand, GroupClient and clientGroupBand: one entry per client
            // 
            this.CHeaderBand.Controls.AddRange(new XRControl[] {
            this.xrLabel39,
            this.xrLabel33,
            this.xrLabel32,
            this.xrLabel28,
            this.xrLabel30,
            this.xrLabel31,
            this.xrLabel128,
            this.xrLabel8,
            this.xrLabel10,
            this.xrLabel11});
            this.CHeaderBand.GroupFields.Add(new GroupField("txtClientCode"));
            this.CHeaderBand.Level = 8;
            this.CHeaderBand.Name = "CHeaderBand";
            this.GroupClient.Controls.AddRange(new XRControl[] { this.xrLabel24, this.xrLabel25 });
            this.GroupClient.GroupFields.Add(new GroupField("txtClientCode"));
            this.GroupClient.Level = 7;
            this.GroupClient.Name = "GroupClient";
            this.GroupClient.BeforePrint += new PrintEventHandler(this.GroupClient_BeforePrint);
            this.xrLabel24.DataBindings.Add("Text", null, "txtClientCode");
            this.xrLabel25.DataBindings.Add("Text", null, "txtClientName");
            this.GroupHeader8.Controls.AddRange(new XRControl[] { this.txtPinCode, this.txtAdd1, this.txtAdd2, this.txtCountry, this.xrLabel38, this.xrLabel16, this.txtAdd3 });
            this.GroupHeader8.Level = 6;
            this.GroupHeader8.Name = "GroupHeader8";
            this.GroupHeader7.Controls.AddRange(new XRControl[] {
            this.xrLabel67,
            this.xrLabel66,
            this.xrLabel65,
            this.xrLabel70,
            this.xrLabel69,
            this.xrLabel68,
            this.xrLabel61,
            this.xrLabel60,
            this.xrLabel64,
            this.xrLabel63,
            this.xrLabel62,
            this.xrLabel35});
            this.GroupHeader7.Level = 5;
            this.GroupHeader7.Name = "GroupHeader7";
            // 
            // GroupHeader6: the stored header lines
            // 
            this.GroupHeader6.Controls.AddRange(new XRControl[] { this.xrLabel55, this.xrLabel54, this.xrLabel56, this.xrLabel57, this.xrLabel58 });
            this.GroupHeader6.Level = 4;
            this.GroupHeader6.Name = "GroupHeader6";
            this.GroupHeader5.Controls.AddRange(new XRControl[] { this.pictureBox2, this.label4 });
            this.GroupHeader5.Level = 3;
            this.GroupHeader5.Name = "GroupHeader5";
            // 
            // clientGroupBand: the party and its opening balances
            // 
            this.clientGroupBand.Controls.AddRange(new XRControl[] {
            this.ctxtHeaderLine1,
            this.ctxtHeaderLine2,
            this.ctxtHeaderLine3,
            this.lblConfirmationofAccounts,
            this.lblDearSir,
            this.ctxtPartyCode2,
            this.ctxtPartyName,
            this.ctxtAddress1,
            this.ctxtAddress2,
            this.ctxtAddress3,
            this.ctxtCityPincode,
            this.ctxtState,
            this.ctxtCountry,
            this.ctxtFromToDate,
            this.ctxtProductDescription,
            this.ctxtComplianceDetails,
            this.xrLabel4,
            this.xrLabel5,
            this.xrLabel6,
            this.xqtxtColDrBalance,
            this.xqtxtColDrCrBalance,
            this.xqcaptionDrOrCrBalance});
            this.clientGroupBand.GroupFields.Add(new GroupField("txtClientCode"));
            this.clientGroupBand.Level = 2;
            this.clientGroupBand.Name = "clientGroupBand";
            this.ctxtPartyCode2.DataBindings.Add("Text", null, "txtClientCode");
            this.ctxtPartyName.DataBindings.Add("Text", null, "txtClientName");
            this.xqtxtColDrBalance.DataBindings.Add("Text", null, "DrBalance");
            this.xqtxtColDrBalance.EvaluateBinding += new System.EventHandler<BindingEventArgs>(this.Parameter2_Binding);
            this.xqtxtColDrBalance.BeforePrint += new PrintEventHandler(this.setBalanceDrCr);
            this.xqtxtColDrCrBalance.DataBindings.Add("Text", null, "CrBalance");
            this.xqtxtColDrCrBalance.EvaluateBinding += new System.EventHandler<BindingEventArgs>(this.Numeric_Quantity_GoJaBalanceUnit_Binding);
            this.xqtxtColDrCrBalance.BeforePrint += new PrintEventHandler(this.setBalance);
            // 
            // GroupHeader4: column captions
            // 
            this.GroupHeader4.Controls.AddRange(new XRControl[] {
            this.lblDate,
            this.lblMode,
            this.lblDescription,
            this.lblDrAmount,
            this.lblCrAmount,
            this.lblNetDrBalance,
            this.lblNetCrAmount,
            this.lblCumulativefigure,
            this.lblEntryWiseFigure,
            this.xrLabel1,
            this.xrLabel2});
            this.GroupHeader4.Level = 1;
            this.GroupHeader4.Name = "GroupHeader4";
            // 
            // Detail: one client row
            // 
            this.xrLabel14.Visible = false;
            this.Detail.Controls.AddRange(new XRControl[] { this.ctxtBlankLine, this.xrLabel14, this.line4, this.xrLabel34 });
            this.Detail.Name = "Detail";
            // 
            // detailReport: the client's ledger entries; Detail1 adds up each printed row
            // 
            this.tableRow1.Cells.AddRange(new XRTableCell[] {
            this.tableCell1,
            this.tableCell2,
            this.tableCell3,
            this.tableCell4,
            this.tableCell5,
            this.tableCell6,
            this.tableCell7,
            this.tableCell8,
            this.tableCell9});
            this.table1.Rows.Add(this.tableRow1);
            this.tableCell1.DataBindings.Add(new XRBinding("Text", null, "TransDate", "{0:dd/MM/yyyy}"));
            this.tableCell2.DataBindings.Add("Text", null, "Narration");
            this.xqtxtColDrAmount.DataBindings.Add("Text", null, "DrAmount");
            this.xqtxtColCrAmount.DataBindings.Add("Text", null, "CrAmount");
            this.Detail1.Controls.AddRange(new XRControl[] { this.table1, this.xqtxtColDrAmount, this.xqtxtColCrAmount });
            this.Detail1.Name = "Detail1";
            this.Detail1.PrintOnPage += new System.EventHandler<PrintOnPageEventArgs>(this.DetailReport_PrintOnPage);
            this.GroupHeader2.Name = "GroupHeader2";
            this.detailReport.Bands.AddRange(new Band[] { this.GroupHeader2, this.Detail1 });
            this.detailReport.Level = 0;
            this.detailReport.Name = "detailReport";
            // 
            // StockDetail: the client's stock
            // 
            this.tableRow5.Cells.AddRange(new XRTableCell[] { this.tableCell13, this.tableCell14, this.tableCell15 });
            this.table5.Rows.Add(this.tableRow5);
            this.tableCell13.DataBindings.Add("Text", null, "ScripName");
            this.tableCell14.DataBindings.Add("Text", null, "Quantity");
            this.tableCell15.DataBindings.Add("Text", null, "Amount");
            this.Detail2.Controls.Add(this.table5);
            this.Detail2.Name = "Detail2";
            this.GroupHeader3.Name = "GroupHeader3";
            this.StockDetail.Bands.AddRange(new Band[] { this.GroupHeader3, this.Detail2 });
            this.StockDetail.Level = 1;
            this.StockDetail.Name = "StockDetail";
            // 
            // GroupFooter1: the client's totals, each with the balance of the other side
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.xqtxtColDrAmountTotal, this.xqtxtColCrAmountTotal });
            this.GroupFooter1.Level = 2;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.BeforePrint += new PrintEventHandler(this.GroupFooter1_PrintOnPage);
            this.GroupFooter1.BeforePrint += new PrintEventHandler(this.GroupFooter1_PrintOnPage_1);
            this.GroupFooter2.Level = 3;
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter3.Controls.Add(this.line6);
            this.GroupFooter3.Level = 4;
            this.GroupFooter3.Name = "GroupFooter3";
            // 
            // GroupFooter4: the compliance officer
            // 
            this.GroupFooter4.Controls.AddRange(new XRControl[] {
            this.ctxtComplianceOfficer,
            this.xrLabel36,
            this.ctxtComplianceContact,
            this.xrLabel13,
            this.ctxtComplianceEmail,
            this.xrLabel12});
            this.GroupFooter4.Level = 5;
            this.GroupFooter4.Name = "GroupFooter4";
            this.GroupFooter4.BeforePrint += new PrintEventHandler(this.GetCompoundOfficer_PrintOnPage);
            this.ctxtComplianceContact.PrintOnPage += new System.EventHandler<PrintOnPageEventArgs>(this.ctxtComplianceContact_PrintOnPage);
            // 
            // GroupFooter5: footer lines one to five
            // 
            this.GroupFooter5.Controls.AddRange(new XRControl[] {
            this.cpictureFootLine1,
            this.ctxtFooterLine1,
            this.ctxtFooterLine2,
            this.ctxtFooterLine3,
            this.ctxtFooterLine4,
            this.ctxtFooterLine5,
            this.line7,
            this.subreport1});
            this.GroupFooter5.Level = 6;
            this.GroupFooter5.Name = "GroupFooter5";
            this.GroupFooter7.Controls.AddRange(new XRControl[] {
            this.xrLabel46,
            this.xrLabel47,
            this.xrPageInfo4,
            this.xrLabel48,
            this.xrPageInfo5,
            this.xrLabel49,
            this.xrPageInfo6,
            this.xrLabel51,
            this.xrLabel59,
            this.xrLabel53,
            this.xrLabel52,
            this.xrLabel15,
            this.label5,
            this.label6,
            this.xrLabel27});
            this.GroupFooter7.Level = 7;
            this.GroupFooter7.Name = "GroupFooter7";
            // 
            // pgbFooter: ends the client's page
            // 
            this.cpageBreakSepertor.Visible = false;
            this.pgbFooter.Controls.Add(this.cpageBreakSepertor);
            this.pgbFooter.Level = 8;
            this.pgbFooter.Name = "pgbFooter";
            this.pgbFooter.PageBreak = PageBreak.AfterBandExceptLastEntry;
            // 
            // GroupFooter6: the special message and footer lines six to fifteen, once after all clients
            // 
            this.GroupFooter6.Controls.AddRange(new XRControl[] {
            this.xrLabel9,
            this.xrLabel7,
            this.line8,
            this.ctxtSpecialMessage,
            this.ctxtFooterLine6,
            this.ctxtFooterLine7,
            this.ctxtFooterLine8,
            this.ctxtFooterLine9,
            this.ctxtFooterLine10,
            this.ctxtFooterLine11,
            this.ctxtFooterLine12,
            this.ctxtFooterLine13,
            this.ctxtFooterLine14,
            this.ctxtFooterLine15,
            this.xrLabel17,
            this.xrLabel18});
            this.GroupFooter6.Level = 9;
            this.GroupFooter6.Name = "GroupFooter6";
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter: page numbers
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.line5,
            this.xrLabel42,
            this.xrPageInfo8,
            this.xrLabel40,
            this.xrPageInfo9,
            this.xrLabel50,
            this.xrPageInfo7,
            this.xrLabel41,
            this.xrLabel43,
            this.xrTxtFromDate});
            this.PageFooter.Name = "PageFooter";
            this.topMarginBand1.Name = "topMarginBand1";
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // RptFinLedger
            // 
            this.Bands.AddRange(new Band[] {
            this.topMarginBand1,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1,
            this.CHeaderBand,
            this.GroupClient,
            this.GroupHeader8,
            this.GroupHeader7,
            this.GroupHeader6,
            this.GroupHeader5,
            this.clientGroupBand,
            this.GroupHeader4,
            this.Detail,
            this.detailReport,
            this.StockDetail,
            this.GroupFooter1,
            this.GroupFooter2,
            this.GroupFooter3,
            this.GroupFooter4,
            this.GroupFooter5,
            this.GroupFooter7,
            this.pgbFooter,
            this.GroupFooter6,
            this.ReportFooter,
            this.PageFooter,
            this.bottomMarginBand1});
            this.CalculatedFields.AddRange(new CalculatedField[] {
            this.calculatedField1,
            this.calculatedField2,
            this.calculatedField3,
            this.calculatedField4,
            this.calculatedField5,
            this.calculatedField6,
            this.calculatedField7,
            this.calculatedField8,
            this.calculatedField9,
            this.calculatedField10,
            this.calculatedField11});
            this.FormattingRuleSheet.Add(this.formattingRule1);
            this.StyleSheet.AddRange(new XRControlStyle[] {
            this.controlStyle1,
            this.controlStyle2,
            this.controlStyle3,
            this.controlStyle4,
            this.controlStyle5,
            this.controlStyle6,
            this.controlStyle7,
            this.controlStyle8,
            this.controlStyle9,
            this.controlStyle10,
            this.controlStyle11});
            this.Parameters.AddRange(new Parameter[] {
            this.parameter1,
            this.parameter2,
            this.parameter3,
            this.parameter4,
            this.parameter5,
            this.parameter6,
            this.parameter7,
            this.parameter8,
            this.parameter9,
            this.parameter10,
            this.parameter11,
            this.parameter12,
            this.parameter13,
            this.parameter14,
            this.parameter15,
            this.parameter16,
            this.parameter17,
            this.parameter18,
            this.parameter19,
            this.parameter20,
            this.parameter21,
            this.parameter28,
            this.parameter32,
            this.captionParameter,
            this.clientBreakPage,
            this.fltLedgerBrkField,
            this.fltLedgerCode,
            this.fltVATNo});
            this.BeforePrint += new PrintEventHandler(this.RptFinLedger_BeforePrint);
            this.BeforePrint += new PrintEventHandler(this.RptFinLedger_PrintingSystem);
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
