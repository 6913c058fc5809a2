/*
 * Prints a DevExpress report over a list of CashSegmentCostPriceSC records, which the caller
 * passes in or which FillCashSegmentCostPrice builds from a DataTable. Each amount column is read
 * as a decrypted value, divided by a scaling number, or taken raw. Data is bound late: the
 * DataSourceDemanded handler fills the header from the current user, picks the footer labels by
 * firm number, loads the logo, sets the data source and, when tcReportType is PDF, writes the PDF
 * file itself. While printing, each detail row adds its cell values into four running totals, and
 * the first group footer sets them back to zero.
 */
namespace ZendaDor.Reports {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraReports.UI;
    using SolvoRa.Report;
    using LdMobileBOService;
    using PelriZa.Data;
    using static PelriZa.Model;
    using TelteZa.Reports;
    using System.IO;
    using DevExpress.XtraReports.Parameters;

    /// <summary>
    /// Summary description for ShortLongTermSummRpt.
    /// </summary>
    public partial class ShortLongTermSummRpt : ReportBase
    {
        #region Controls
        /// <summary>
        /// Designer-created bands and controls. Of these, GroupFooter1, GroupFooter2, the header
        /// labels, xrPicLogo, xrLblComputerGenerated, xrLblSignature, the page-info pairs and the
        /// four xrTC cells are changed or read at run time by the code below.
        /// </summary>
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private XRLabel xrLblFinancialYear;
        private XRLabel xrLblCompanyAddress;
        private XRLabel xrLblCompanyName;
        /// <summary>
        /// Internal rather than private; the data-source handler loads the logo stream into it.
        /// </summary>
        internal XRPictureBox xrPicLogo;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel1;
        private XRPageInfo xrPageInfo2;
        private XRLabel xrLabel2;
        private XRPageInfo xrPageInfo3;
        private XRLabel xrLabel3;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel xrLabel7;
        private XRLabel xrLabel8;
        private XRLabel xrLabel9;
        private XRLabel xrLabel10;
        private XRLabel xrLabel11;
        private GroupHeaderBand GroupHeader2;
        private XRLabel xrLabel12;
        private XRLabel xrLabel13;
        private XRLabel xrLabel14;
        private XRLabel xrLabel15;
        private GroupHeaderBand GroupHeader3;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        /// <summary>
        /// The xrTC cells are read back as text by the detail handler and summed into the tn
        /// totals, so their printed text must be blank or parse as a number.
        /// </summary>
        private XRTableCell xrTCSALESQTY;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTCSALESAMOUNT;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTCMARGINPER;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRLabel xrLabel16;
        private XRLabel xrLabel17;
        private System.Windows.Forms.BindingSource bindingSource1;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTCMARGINAMOUNT;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell7;
        private GroupFooterBand GroupFooter1;
        private PageFooterBand PageFooter;
        /// <summary>
        /// Public parameter fields. The data-source handler reads tlPageSkip and tcReportType by
        /// name through the Parameters collection, together with tcdownloadfile.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter tcBookType;
        public DevExpress.XtraReports.Parameters.Parameter tcExchange;
        public DevExpress.XtraReports.Parameters.Parameter tdTodate;
        public DevExpress.XtraReports.Parameters.Parameter tdFromdate;
        public DevExpress.XtraReports.Parameters.Parameter tcReportType;
        public DevExpress.XtraReports.Parameters.Parameter XMLCLIENTSPEC;
        public DevExpress.XtraReports.Parameters.Parameter tcOptionType;
        public DevExpress.XtraReports.Parameters.Parameter tlPageSkip;
        private XRTableCell xrTableCell8;
        private XRLabel xrLabel18;
        private XRLabel xrLabel19;
        private XRLabel xrLabel20;
        private XRLabel xrLabel21;
        private XRLabel xrLabel22;
        private XRLabel xrLabel23;
        private XRLabel xrLabel24;
        private XRLabel xrLabel25;
        private XRLabel xrLabel26;
        private XRLabel xrLabel27;
        private XRLabel xrLabel28;
        private XRLabel xrLabel29;
        private XRLabel xrLabel30;
        private XRLabel xrLabel31;
        private XRLabel xrLabel32;
        private XRLabel xrLabel33;
        private XRLabel xrLabel34;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell16;
        private XRLabel xrLabel35;
        private XRLabel xrLabel36;
        public DevExpress.XtraReports.Parameters.Parameter tcInclCharges;
        private GroupFooterBand GroupFooter2;
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        private XRControlStyle xrControlStyle3;
        private XRControlStyle xrControlStyle4;
        private XRControlStyle xrControlStyle5;
        private XRControlStyle xrControlStyle6;
        private XRControlStyle xrControlStyle7;
        private XRControlStyle xrControlStyle8;
        private XRControlStyle xrControlStyle9;
        private XRControlStyle xrControlStyle10;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell18;
        private XRLabel xrLabel37;
        private XRLabel xrLblComputerGenerated;
        private XRLabel xrLblSignature;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRLabel xrLabel38;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRLine xrLine1;
        private XRLine xrLine2;
        #endregion

        #region States
        /// <summary>
        /// Replaced by a new empty DataSet each time the data-source handler runs; the binding
        /// itself uses loCostDet, not this set.
        /// </summary>
        DataSet ds = null;
        /// <summary>
        /// These four hold running totals of the detail cells. Each detail row adds to them, and
        /// they are reset together before GroupFooter1 prints, so counting starts again after each
        /// group footer.
        /// </summary>
        double tnTotSalesQtyQM;
        double tnTotSalesAmountQM;
        double tnTotMarginAmountQM;
        double tnMarginPer;
        /// <summary>
        /// Logo bytes passed to a constructor; null with the parameterless constructor, in which
        /// case no logo is set.
        /// </summary>
        MemoryStream mLogo = null;
        /// <summary>
        /// Records bound as the report's data source; null unless a constructor supplies them or
        /// converts them from a table.
        /// </summary>
        List<CashSegmentCostPriceSC> loCostDet = null;
        /// <summary>
        /// With the parameterless or two-argument constructor, this default instance is what the
        /// handler reads for firm number, company name, address and financial year.
        /// </summary>
        modUser loCurrentUser = new modUser();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the report with no logo and no records, turns off the parameter prompt,
        /// subscribes the late-binding handler and makes the page-info controls visible.
        /// </summary>
        public ShortLongTermSummRpt()
        {
            InitializeComponent();
            this.RequestParameters = false;
            DataSourceDemanded += ppDataSourceDemanded;
            SetGrouping();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ShortLongTermSummRpt(MemoryStream mLogo, List<CashSegmentCostPriceSC> loCostDet)
        {
            // Keeps the logo and records as given and leaves the default empty user in place.
            InitializeComponent();
            this.mLogo = mLogo;
            this.RequestParameters = false;
            this.loCostDet = loCostDet;
            DataSourceDemanded += ppDataSourceDemanded;
            SetGrouping();
        }

        /// <summary>
        /// Unlike the first two constructors, this one does not call SetGrouping, so the page-info
        /// controls keep whatever visibility InitializeComponent gave them.
        /// </summary>
        public ShortLongTermSummRpt(MemoryStream mLogo, List<CashSegmentCostPriceSC> loCostDet, modUser loCurrentUser)
        {
            InitializeComponent();
            this.mLogo = mLogo;
            this.loCurrentUser = loCurrentUser;
            this.loCostDet = loCostDet;
            this.RequestParameters = false;
            DataSourceDemanded += ppDataSourceDemanded;
        }
        public ShortLongTermSummRpt(MemoryStream mLogo, DataTable loCostDet, modUser loCurrentUser, string ClientName)
        {
            InitializeComponent();
            this.mLogo = mLogo;
            this.loCurrentUser = loCurrentUser;
            // The table is converted here, at construction, so a conversion error throws from the
            // constructor rather than during printing; a null table leaves loCostDet null.
            this.loCostDet = FillCashSegmentCostPrice(loCostDet, ClientName);
            this.RequestParameters = false;
            DataSourceDemanded += ppDataSourceDemanded;
        }

        #endregion

        private void SetGrouping()
        {
            // Forces both page-info controls and their caption labels visible.
            xrPageInfo3.Visible = xrLabel3.Visible = true;
            xrPageInfo1.Visible = xrLabel1.Visible = true ;
        }

        /// <summary>
        /// WHen Data source requested
        /// </summary>
        private void ppDataSourceDemanded(object oSender, EventArgs oEvArgs)
        {
            // Any exception below is caught and written to a text file in the download folder,
            // named Report_ plus bllBase.getFileName(), holding the tcdownloadfile value and the
            // message. Nothing is rethrown, so the handler returns with whatever state was set
            // before the failure.
            try
            {
                // Shows the computer-generated note with the company name. The two blocks below,
                // for two specific firm numbers, run after this one and overwrite the label
                // visibility set here.
                if (loCurrentUser.FirmNumber != "46357" || loCurrentUser.FirmNumber != "70056")
                {
                    
                    GroupFooter2.Visible = true;
                    xrLblComputerGenerated.Visible = true;
                    xrLblComputerGenerated.Text = "This is computer generated report of '" + loCurrentUser.CompanyName + "' and does not require any signature.";
                }
                // For this firm number, the signature label replaces the computer-generated note.
                if (loCurrentUser.FirmNumber == "46357")
                {
                    GroupFooter2.Visible = true;
                    xrLblSignature.Visible = true;
                    xrLblComputerGenerated.Visible = false;
                }
                // For this firm number, the note stays visible and the signature label is hidden.
                if (loCurrentUser.FirmNumber == "70056")
                {
                    GroupFooter2.Visible = true;
                    xrLblSignature.Visible = false;
                    xrLblComputerGenerated.Visible = true;
                }
                // A null or zero-length stream is skipped. Image.FromStream reads from the
                // stream's current position, and GDI+ needs the stream to stay open for the life
                // of the image.
                if (mLogo != null && mLogo.Length > 0)
                {
                    xrPicLogo.Image = Image.FromStream(mLogo);
                }

                // Convert.ToBoolean throws on text other than a boolean, which lands in the catch.
                // When the value is true, every GroupFooter1 after the first starts on a new page.
                if (Convert.ToBoolean(Parameters["tlPageSkip"].Value) == true)
                    ((GroupFooterBand)GroupFooter1).PageBreak = PageBreak.BeforeBandExceptFirstEntry;

                this.xrLblCompanyName.Text = loCurrentUser.CompanyName;
                this.xrLblCompanyAddress.Text = loCurrentUser.CompanyAddress1 + ", " + loCurrentUser.CompanyAddress2;
                xrLblFinancialYear.Text = "Financial Year - " + loCurrentUser.FinancialYear;

                string Downloadfile;
                string filenewname;
                ds = new DataSet();
                // The target path is the download folder plus the tcdownloadfile parameter, for
                // example the folder followed by gains.xlsx.
                Downloadfile = bllBase.getDownloadPath() + Convert.ToString(Parameters["tcdownloadfile"].Value);

                // Unsubscribing before binding and exporting matters because ExportToPdf builds
                // the document, which raises DataSourceDemanded again; without this the handler
                // would re-enter itself. For non-PDF reports the handler is not resubscribed here.
                DataSourceDemanded -= ppDataSourceDemanded;
                DataSource = loCostDet;

                // The cast throws if tcReportType is not a string, and Equals is case-sensitive,
                // so a value of pdf in lower case skips the export.
                if (((string)Parameters["tcReportType"].Value).Equals("PDF"))
                {
                    // For example, gains.xlsx becomes gains.PDF. A name with any other extension
                    // is used unchanged as the PDF path.
                    filenewname = Downloadfile.Replace(".xlsx", ".PDF").Replace(".XLSX", ".PDF");
                    ExportToPdf(filenewname);
                    // Resubscribed so that a later generation of this report runs the handler
                    // again.
                    DataSourceDemanded += ppDataSourceDemanded;
                }
            }
            catch (Exception oEx)
            {
                System.IO.File.WriteAllText(string.Format("{0}Report_{1}.txt", bllBase.getDownloadPath(), bllBase.getFileName()), string.Format("{0} error: {1}", Convert.ToString(Parameters["tcdownloadfile"].Value), oEx.Message));
            }
        }

        /// <summary>
        /// Mstq Sc Sales Gp Report Detail Event fire, will state value as per event
        /// </summary>
        private void ppMstqScSalesGpReportDetailBeforePrint(object oSender, PrintEventArgs oEvArgs)
        {
            tnTotSalesQtyQM += string.IsNullOrWhiteSpace(xrTCSALESQTY.Text) ? 0 : Convert.ToDouble(xrTCSALESQTY.Text.ToString());
            tnTotSalesAmountQM += Convert.ToDouble(string.IsNullOrWhiteSpace(xrTCSALESAMOUNT.Text) ? 0 : Convert.ToDouble(xrTCSALESAMOUNT.Text.ToString()));
            tnTotMarginAmountQM += Convert.ToDouble(string.IsNullOrWhiteSpace(xrTCMARGINAMOUNT.Text) ? 0 : Convert.ToDouble(xrTCMARGINAMOUNT.Text.ToString()));
            // Percentages are summed, not averaged: rows at 10 and 20 give 30.
            tnMarginPer += Convert.ToDouble(string.IsNullOrWhiteSpace(xrTCMARGINPER.Text) ? 0 : Convert.ToDouble(xrTCMARGINPER.Text.ToString()));
        }

        /// <summary>
        /// Mstq Sc Sales Gp Report Footer 1 on before print, will reset values
        /// </summary>
        private void ppMstqScSalesGpReportFooter1BeforePrint(object oSender, PrintEventArgs oEvArgs)
        {
            // The chained assignment zeroes all four totals in one statement, so the next group
            // starts counting from 0.
            tnMarginPer = tnTotMarginAmountQM = tnTotSalesAmountQM = tnTotSalesQtyQM = 0;
        }

        /// <summary>
        /// Mstq Sc Sales Gp Report Footer on before print.
        /// </summary>
        private void ppMstqScSalesGpReportFooterBeforePrint(object oSender, PrintEventArgs oEvArgs)
        {


        }

        public List<CashSegmentCostPriceSC> FillCashSegmentCostPrice(DataTable loDataTable, string ClientName)
        {
            // Rows whose ScriptSubType is E compute their term fields instead of reading them.
            // Each quantity is the bllBase.Int value times iRandomNumber, with ?? giving 1 when
            // that product is null; for example, quantity 4 times 5 gives 20. LongTermAmt
            // multiplies the decrypted LongTermQty by the trading amount. LongTermCost multiplies
            // it by the cost price and then divides by iRandomNumber. LongTermGainLoss is quantity
            // times amount minus cost price times quantity. ShortTermAmt and ShortTermCost use
            // ShortTermQty the same way. Rows of any other subtype take each term field from its
            // raw column.
            List<CashSegmentCostPriceSC> loCashSegCostPrice = null;
            // Most amount fields follow one rule. When ReWriteNbr.ScriptRandom.iDecryptFlag is 1,
            // the value comes from findDecryptedValue. Otherwise, if iRandomNumber has a value,
            // the raw column is divided by it, so raw 500 with iRandomNumber 5 gives 100; failing
            // both, the raw column is used. ScDeliveryAmt also subtracts OthChrgSell in the
            // decrypted branch (only when the amount is nonzero) and in the raw branch.
            // ScTradingCostAmount likewise adds OthChrgBuy in the decrypted branch (when nonzero)
            // and in the raw branch.
            if (loDataTable != null) loCashSegCostPrice = loDataTable.Rows.Cast<DataRow>().Select(dr => new CashSegmentCostPriceSC
                    {
   
                        #region MyRegion
                        ID = Convert.ToInt64(dr["ID"]),
                        ClientType = Convert.ToString(dr["ClientType"]),
                        AccountCode = Convert.ToInt32(dr["AccountCode"]),
                        LcCode = Convert.ToInt32(dr["LcCode"]),
                        PartyId = Convert.ToInt32(dr["PartyId"]),
                        TradeNo = Convert.ToInt32(dr["TradeNo"]),
                        TradeDt = Convert.ToDateTime(dr["TradeDt"]),
                        AgainstSeries = Convert.ToString(dr["AgainstSeries"]),
                        AgainstNo = Convert.ToInt32(dr["AgainstNo"]),
                        NetTradeNo = Convert.ToInt32(dr["NetTradeNo"]),
                        ScTradingQty = Convert.ToInt32(dr["ScTradingQty"]),
                        ScTradingAmount = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingAmount") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingAmount"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingAmount"]),
                        ScDeliveryAmt = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScDeliveryAmt") !=0?findDecryptedValue(dr, dr.Table,"ScDeliveryAmt") - findDecryptedValue(dr, dr.Table,"OthChrgSell") :findDecryptedValue(dr, dr.Table,"ScDeliveryAmt") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScDeliveryAmt"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber) : Convert.ToDouble(dr["ScDeliveryAmt"]) - Convert.ToDouble(dr["OthChrgSell"]),
                        ScDeliveryAmtWithOthchrg = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScDeliveryAmt") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScDeliveryAmt"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScDeliveryAmt"]),
                        ScTradingGrossProfitLoss = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingGrossProfitLoss") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingGrossProfitLoss"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingGrossProfitLoss"]),
                        ScTradingBrokerage = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingBrokerage") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingBrokerage"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingBrokerage"]),
                        ScTradingStampDuty = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingStampDuty") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingStampDuty"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingStampDuty"]),
                        ScTradingRemisiorTax = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingRemisiorTax") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingRemisiorTax"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingRemisiorTax"]),
                        ScTradingIOCharges = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingIOCharges") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingIOCharges"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingIOCharges"]),
                        ScTradingSebitarifcharges = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingSebitarifcharges") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingSebitarifcharges"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingSebitarifcharges"]),
                        ScTradingNetAmount = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingNetAmount") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingNetAmount"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingNetAmount"]),
                        ScTradingNetAmountWithOthchrg = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingNetAmount") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingNetAmount"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingNetAmount"]),
                        ScTradingCostPrice = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingCostPrice") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingCostPrice"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingCostPrice"]),
                        ScTradingCostAmount = (ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ? (findDecryptedValue(dr, dr.Table,"OthChrgBuy").Equals(0)? findDecryptedValue(dr, dr.Table, "ScTradingNetAmount") : (findDecryptedValue(dr, dr.Table,"ScTradingNetAmount") + findDecryptedValue(dr, dr.Table,"OthChrgBuy"))) :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingNetAmount"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber) : Convert.ToDouble(dr["ScTradingNetAmount"]) + Convert.ToDouble(dr["OthChrgBuy"])),
                        ScTradingNetDeliveryCharges = Convert.ToDouble(dr["ScTradingNetDeliveryCharges"]),
                        ScTradingMarketRate = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table,"ScTradingMarketRate") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["ScTradingMarketRate"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["ScTradingMarketRate"]),
                        mScrip = Convert.ToString(dr["mScrip"]),
                        mAMCCode = Convert.ToInt64(dr["mAMCCode"]),
                        mAMC = Convert.ToString(dr["mAMC"]),
                        TmpAMCName = Convert.ToString(dr["TmpAMCName"]),
                        decryptedAmcName = ClientName,
                        TmpSchemeName = Convert.ToString(dr["TmpSchemeName"]),
                        RefTradeNo = Convert.ToInt32(dr["RefTradeNo"]),
                        Action = Convert.ToString(dr["Action"]),
                        mIssuer = Convert.ToString(dr["mIssuer"]),
                        mCur = Convert.ToString(dr["mCur"]),
                        InterestPaid = Convert.ToDouble(dr["InterestPaid"]),
                        HoldingPeriod = Convert.ToInt32(dr["HoldingPeriod"]),
                        ParAmt = Convert.ToDouble(dr["ParAmt"]),
                        TmpISIN = Convert.ToString(dr["TmpISIN"]),
                        FolioNumber = Convert.ToString(dr["FolioNumber"]),
                        LongTermQty = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToInt32(LdMobileBOService.bllBase.Int(dr["LongTermQty"]) * ReWriteNbr.ScriptRandom.iRandomNumber ?? 1) : Convert.ToInt32(dr["LongTermQty"]),
                        LongTermAmt = (Convert.ToString(dr["ScriptSubType"])) == "E" ? myConvert.iInt(findDecryptedValue(dr, dr.Table,"LongTermQty"), "LongTermQty") * (ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ? findDecryptedValue(dr, dr.Table,"ScTradingAmount"): Convert.ToDouble(dr["ScTradingAmount"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber)) : Convert.ToDouble(dr["LongTermAmt"]),
                        LongTermCost = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToDouble(findDecryptedValue(dr, dr.Table,"ScTradingCostPrice") * myConvert.iInt(findDecryptedValue(dr, dr.Table,"LongTermQty"), "LongTermQty")) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber) : Convert.ToDouble(dr["LongTermCost"]),
                        LongTermGainLoss = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToDouble((Convert.ToInt32(findDecryptedValue(dr, dr.Table, "LongTermQty")) * findDecryptedValue(dr, dr.Table, "ScTradingAmount") )) - Convert.ToDouble((findDecryptedValue(dr, dr.Table, "ScTradingCostPrice") * Convert.ToInt32(findDecryptedValue(dr, dr.Table, "LongTermQty")))) : Convert.ToDouble(dr["LongTermGainLoss"]),
                        Ltcg = Convert.ToDouble(dr["Ltcg"]),
                        LtcgDeduction = Convert.ToDouble(dr["LtcgDeduction"]),
                        Stcg = Convert.ToDouble(dr["Stcg"]),
                        ShortTermQty = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToInt32(LdMobileBOService.bllBase.Int(dr["ShortTermQty"]) * ReWriteNbr.ScriptRandom.iRandomNumber ?? 1) : Convert.ToInt32(dr["ShortTermQty"]),
                        ShortTermAmt = (Convert.ToString(dr["ScriptSubType"])) == "E" ? findDecryptedValue(dr, dr.Table,"ScTradingAmount") * myConvert.iInt(findDecryptedValue(dr, dr.Table,"ShortTermQty"), "ShortTermQty") : Convert.ToDouble(dr["ShortTermAmt"]),
                        ShortTermCost = (Convert.ToString(dr["ScriptSubType"])) == "E" ?  ((findDecryptedValue(dr, dr.Table,"ScTradingCostPrice") * myConvert.iInt(findDecryptedValue(dr, dr.Table,"ShortTermQty"), "ShortTermQty"))): Convert.ToDouble(dr["ShortTermCost"]),
                        ShortTermGainLoss = (Convert.ToString(dr["ScriptSubType"])) == "E" ? findDecryptedValue(dr, dr.Table,"ScTradingAmount") -(findDecryptedValue(dr, dr.Table,"ScTradingCostPrice") * myConvert.iInt(findDecryptedValue(dr, dr.Table,"ShortTermQty"), "ShortTermQty")): Convert.ToDouble(dr["ShortTermGainLoss"]),
                        LongTermSaleQty = Convert.ToString(dr["ScriptSubType"]) == "E" ? Convert.ToInt32(LdMobileBOService.bllBase.Int(dr["LongTermSaleQty"]) * ReWriteNbr.ScriptRandom.iRandomNumber ?? 1) : Convert.ToInt32(dr["LongTermSaleQty"]),
                        LongTermSaleRate = Convert.ToDouble(dr["LongTermSaleRate"]),
                        LongTermPurchaseQty = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToInt32(LdMobileBOService.bllBase.Int(dr["LongTermPurchaseQty"]) * ReWriteNbr.ScriptRandom.iRandomNumber ?? 1) : Convert.ToInt32(dr["LongTermPurchaseQty"]),
                        LongTermPurchaseRate = Convert.ToDouble(dr["LongTermPurchaseRate"]),
                        ShortTermSaleQty = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToInt32(LdMobileBOService.bllBase.Int(dr["ShortTermSaleQty"]) * ReWriteNbr.ScriptRandom.iRandomNumber ?? 1) : Convert.ToInt32(dr["ShortTermSaleQty"]),
                        ShortTermSaleRate = Convert.ToDouble(dr["ShortTermSaleRate"]),
                        ShortTermPurchaseQty = (Convert.ToString(dr["ScriptSubType"])) == "E" ? Convert.ToInt32(LdMobileBOService.bllBase.Int(dr["ShortTermPurchaseQty"]) * ReWriteNbr.ScriptRandom.iRandomNumber ?? 1) : Convert.ToInt32(dr["ShortTermPurchaseQty"]),
                        ShortTermPurchaseRate = Convert.ToDouble(dr["ShortTermPurchaseRate"]),
                        MarketTypeName = Convert.ToString(dr["MarketTypeName"]),
                        Amc = Convert.ToString(dr["Amc"]),
                        InvestorPan = Convert.ToString(dr["InvestorPan"]),
                        InvestorNameForDemat = bllBase.gfGetDecryptedValue(Convert.ToString(dr["InvestorNameForDemat"])),
                        InvestorName = Convert.ToString(dr["InvestorName"]),
                        FirmNumber = Convert.ToInt32(dr["FirmNumber"]),
                        DpAccountNumber = Convert.ToString(dr["DpAccountNumber"]),
                        PurRate = ReWriteNbr.ScriptRandom.iDecryptFlag ==1 ?findDecryptedValue(dr, dr.Table, "PurRate") :ReWriteNbr.ScriptRandom.iRandomNumber.HasValue? Convert.ToDouble(dr["PurRate"]) / Convert.ToInt32(ReWriteNbr.ScriptRandom.iRandomNumber):Convert.ToDouble(dr["PurRate"]),
                        LmrAmt = Convert.ToDouble(dr["LmrAmt"]),
                        pageBreak = Convert.ToString(dr["pageBreak"])
                        #endregion
                    }).ToList();
            // InvestorNameForDemat is the only field passed through bllBase.gfGetDecryptedValue,
            // and every record gets the caller's ClientName as decryptedAmcName.
            return loCashSegCostPrice;
        }

        /// <summary>
        /// To get Unrealised GainerLoss
        /// </summary>
        /// <param name="dr">CashSegment Data row</param>
        /// <param name="dt">CashSegment Data table Object</param>
        /// <param name="strShortKey">Short Term Key</param>
        /// <param name="strLongKey">Long Term Key</param>
        /// <returns>(double)Unrealised GainerLoss</returns>
        private double GetUnrealisedGainerLoss(DataRow dr, DataTable dt, string strLongKey , string strShortKey)
        {
            // Returns the long-term column minus the short-term column only when both columns
            // exist, and 0 otherwise; the long key comes first in the parameters. For example,
            // long 700 and short 200 give 500.
            if (dt.Columns.Contains(strShortKey) && dt.Columns.Contains(strLongKey))
                return bllBase.Double(dr[strLongKey]) - bllBase.Double(dr[strShortKey]);
            else return 0;
        }

        /// <summary>
        /// Reads a field as a double in order of preference. First it tries a dcr-prefixed column
        /// when that column holds a double; for ScTradingAmount this is dcrScTradingAmount. Failing
        /// that, it uses the plain column if it holds a double, an int or a string. Each check
        /// tests the boxed value's type.
        /// </summary>
        private double findDecryptedValue(DataRow dr , DataTable dt, string fieldName)
        {
            if (dt.Columns.Contains(string.Format("dcr{0}", fieldName)) && dr[string.Format("dcr{0}", fieldName)] is double)
                return myConvert.dbl(dr[string.Format("dcr{0}", fieldName)], string.Format("dcr{0}", fieldName));
            else if (dt.Columns.Contains(fieldName) && dr[fieldName] is double)
                return myConvert.dbl(dr[fieldName], fieldName);
            else if (dt.Columns.Contains(fieldName) && dr[fieldName] is int)
                return myConvert.iInt(dr[fieldName], fieldName);
            else if (dt.Columns.Contains(fieldName) && dr[fieldName] is string)
                return myConvert.dbl(dr[fieldName],fieldName);
            // Reached for a missing column, DBNull, or any other boxed type such as decimal or
            // long, all of which yield 0, the same result as a stored zero.
            return 0;

        }
    }
}
