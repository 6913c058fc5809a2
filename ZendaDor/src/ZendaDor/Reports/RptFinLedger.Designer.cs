namespace ZendaDor.Reports
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.UI;

    using DevExpress.XtraReports.Parameters;
    using System.IO;
    using System.IO.Compression;
    using SolvoRa.Report;

    public partial class RptFinLedger : ReportBase
    {
        #region Page Parameters
        public string ReportCaption;
        public System.Data.DataSet moRpt;
        public string lcClientCode;
        public string lcComplianceOfficer;
        public string lcComplianceEmailId;
        public string lcComplianceContact;
        public string lcCompanayPANNo;
        #endregion

        #region Page Users Variables Declaration
        public string lcHeader1;
        public string lcHeader2;
        public string lcHeader3;
        public string lcLastLine1;
        public string lcLastLine2;
        public string lcLastLine3;
        public string lcLastLine4;
        public string lcLastLine5;
        #endregion

        #region Report Controls
        private DetailBand Detail;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private PageHeaderBand PageHeader;
        public XRPictureBox logoReportHeader;
        private GroupHeaderBand GroupHeader1;
        private Parameter parameter1;
        private Parameter parameter2;
        private Parameter parameter3;
        private Parameter parameter4;
        private Parameter parameter5;
        private Parameter parameter6;
        private DetailReportBand detailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader2;
        private DetailReportBand StockDetail;
        private DetailBand Detail2;
        private GroupHeaderBand GroupHeader3;
        private ReportHeaderBand ReportHeader;
        public XRLabel lblExchange;
        public XRLabel lblSegment;
        public XRLabel lblActivation;
        private GroupFooterBand GroupFooter1;
        internal XRTable HeaderTable;
        internal XRTableRow HeaderTableRow;
        internal XRTableCell HeaderTableCell;
        internal XRTable AddressTable;
        internal XRTableRow AddressTableRow;
        internal XRTableCell AddressTableCell;
        private XRLabel label1;
        private CalculatedField calculatedField1;
        private FormattingRule formattingRule1;
        private XRControlStyle controlStyle1;
        private XRTable table1;
        private XRTableRow tableRow1;
        private XRTableCell tableCell1;
        private XRTableCell tableCell2;
        private XRTableCell tableCell3;
        private XRTableCell tableCell4;
        private XRTableCell tableCell5;
        private XRTableCell tableCell6;
        private XRTableCell tableCell7;
        private XRTableCell tableCell8;
        private XRTableCell tableCell9;
        private XRTable table2;
        private XRTableRow tableRow2;
        private XRTableCell tableCell10;
        private CalculatedField calculatedField2;
        private XRLine line1;
        private XRTable table3;
        private XRTableRow tableRow3;
        private XRTableCell tableCell11;
        private XRTable table4;
        private XRTableRow tableRow4;
        private XRTableCell tableCell12;
        private XRLine line2;
        private XRLine line3;
        private XRTable table5;
        private XRTableRow tableRow5;
        private XRTableCell tableCell13;
        private XRTableCell tableCell14;
        private XRTableCell tableCell15;
        public XRLabel ctxtComplianceOfficer;
        public XRLabel xrLabel19;
        public XRLabel xrLabel20;
        public XRPageInfo xrPageInfo1;
        public XRLabel xrLabel21;
        public XRLabel xrLabel23;
        public XRPageInfo xrPageInfo3;
        public XRLabel xrLabel22;
        public XRPageInfo xrPageInfo2;
        private GroupHeaderBand GroupHeader4;
        public XRLabel lblCrAmount;
        public XRLabel lblNetCrAmount;
        public XRLabel lblCumulativefigure;
        public XRLabel lblDate;
        public XRLabel lblNetDrBalance;
        public XRLabel lblEntryWiseFigure;
        public XRLabel lblMode;
        public XRLabel lblDrAmount;
        public XRLabel xrLabel2;
        public XRLabel lblDescription;
        public XRLabel xrLabel1;
        public XRLabel ctxtHeaderLine2;
        public XRLabel ctxtHeaderLine3;
        public XRLabel ctxtHeaderLine1;
        public XRLabel lblConfirmationofAccounts;
        public XRLabel lblDearSir;
        public XRLabel ctxtState;
        public XRLabel ctxtCountry;
        public XRLabel xrLabel6;
        public XRLabel xrLabel4;
        public XRLabel xrLabel5;
        public XRLabel ctxtFromToDate;
        public XRLabel ctxtPartyName;
        public XRLabel ctxtComplianceDetails;
        public XRLabel ctxtCompanyName;
        public XRLabel ctxtPartyCode2;
        public XRLabel ctxtAddress1;
        public XRLabel ctxtAddress3;
        public XRLabel ctxtCityPincode;
        public XRLabel ctxtProductDescription;
        public XRLabel ctxtAddress2;
        private GroupHeaderBand GroupHeader5;
        private GroupHeaderBand GroupHeader6;
        public XRLabel xrLabel55;
        public XRLabel xrLabel54;
        public XRLabel xrLabel56;
        public XRLabel xrLabel58;
        public XRLabel xrLabel57;
        private GroupHeaderBand GroupHeader7;
        public XRLabel xrLabel67;
        public XRLabel xrLabel66;
        public XRLabel xrLabel65;
        public XRLabel xrLabel70;
        public XRLabel xrLabel69;
        public XRLabel xrLabel68;
        public XRLabel xrLabel61;
        public XRLabel xrLabel60;
        public XRLabel xrLabel64;
        public XRLabel xrLabel63;
        public XRLabel xrLabel62;
        public XRLabel xrLabel35;
        public XRLabel ctxtCompanyAddress;
        private Parameter parameter7;
        private CalculatedField calculatedField3;
        private CalculatedField calculatedField4;
        private CalculatedField calculatedField5;
        private CalculatedField calculatedField6;
        private CalculatedField calculatedField7;
        private XRLine line4;
        public XRLabel xrLabel34;
        private PageFooterBand PageFooter;
        private XRLine line5;
        private Parameter parameter8;
        public XRLabel xrLabel42;
        public XRPageInfo xrPageInfo8;
        public XRLabel xrLabel40;
        public XRPageInfo xrPageInfo9;
        public XRLabel xrLabel50;
        public XRPageInfo xrPageInfo7;
        public XRLabel xrLabel41;
        public XRLabel xrLabel43;
        public XRLabel xrTxtFromDate;
        private Parameter parameter9;
        private Parameter parameter10;
        private GroupFooterBand GroupFooter2;
        private GroupFooterBand GroupFooter3;
        private XRLine line6;
        private GroupFooterBand GroupFooter4;
        public XRLabel ctxtComplianceContact;
        public XRLabel xrLabel36;
        public XRLabel ctxtComplianceEmail;
        public XRLabel xrLabel13;
        public XRLabel xrLabel12;
        private Parameter captionParameter;
        private Parameter parameter11;
        private Parameter parameter12;
        private Parameter parameter13;
        private Parameter parameter14;
        private Parameter parameter15;
        private GroupFooterBand GroupFooter5;
        private XRSubreport subreport1;
        private Parameter parameter16;
        private CalculatedField calculatedField8;
        private CalculatedField calculatedField9;
        private CalculatedField calculatedField10;
        private CalculatedField calculatedField11;
        private Parameter parameter17;
        public XRLabel ctxtFooterLine3;
        public XRLabel ctxtFooterLine1;
        public XRLabel ctxtFooterLine2;
        public XRLabel ctxtFooterLine5;
        public XRLabel ctxtFooterLine4;
        private XRLine line7;
        private Parameter parameter18;
        private Parameter parameter19;
        private Parameter parameter20;
        private GroupHeaderBand GroupHeader8;
        public XRLabel txtPinCode;
        public XRLabel txtAdd1;
        public XRLabel txtAdd2;
        public XRLabel txtCountry;
        public XRLabel xrLabel38;
        public XRLabel xrLabel16;
        public XRLabel txtAdd3;
        private GroupFooterBand GroupFooter6;
        public XRLabel xrLabel9;
        public XRLabel xrLabel7;
        private XRLine line8;
        public XRLabel ctxtSpecialMessage;
        public XRLabel ctxtFooterLine13;
        public XRLabel ctxtFooterLine12;
        public XRLabel ctxtFooterLine11;
        public XRLabel ctxtFooterLine9;
        public XRLabel ctxtFooterLine10;
        public XRLabel ctxtFooterLine8;
        public XRLabel ctxtFooterLine7;
        public XRLabel ctxtFooterLine6;
        public XRLabel ctxtFooterLine14;
        public XRLabel ctxtFooterLine15;
        public XRLabel xrLabel17;
        public XRLabel xrLabel18;
        private XRPictureBox pictureBox1;
        private XRLabel label2;
        private XRLabel label3;
        private XRControlStyle controlStyle2;
        private XRControlStyle controlStyle3;
        private XRControlStyle controlStyle4;
        private XRControlStyle controlStyle5;
        private XRControlStyle controlStyle6;
        private XRControlStyle controlStyle7;
        private XRControlStyle controlStyle8;
        private XRControlStyle controlStyle9;
        private XRControlStyle controlStyle10;
        private XRControlStyle controlStyle11;
        private XRPictureBox pictureBox2;
        private XRLabel label4;
        public XRLabel xrLabel39;
        public XRLabel xrLabel29;
        public XRLabel xrLabel33;
        public XRLabel xrLabel32;
        public XRLabel xrLabel28;
        public XRLabel xrLabel30;
        public XRLabel xrLabel31;
        public XRLabel xrLabel128;
        public XRLabel xrLabel8;
        public XRLabel xrLabel10;
        public XRLabel xrLabel11;
        public XRLabel xrLabel24;
        public XRLabel xrLabel25;
        private Parameter parameter21;
        private GroupFooterBand GroupFooter7;
        public XRLabel xrLabel46;
        public XRLabel xrLabel47;
        public XRPageInfo xrPageInfo4;
        public XRLabel xrLabel48;
        public XRPageInfo xrPageInfo5;
        public XRLabel xrLabel49;
        public XRPageInfo xrPageInfo6;
        public XRLabel xrLabel51;
        public XRLabel xrLabel59;
        public XRLabel xrLabel53;
        public XRLabel xrLabel52;
        public XRLabel xrLabel15;
        private XRLabel label5;
        private XRLabel label6;
        public XRLabel xrLabel27;
        #endregion

        #region Fin Ledger
        public bool llShowOpening = true;
        public double lnDrAmount = 0;
        public double lnCrAmount = 0;
        public double lnDrBalance = 0;
        public double lnCrBalance = 0;
        #endregion
        string lcFinancialYear = string.Empty;
        string lcFirmNumber = string.Empty;
        System.Drawing.Image ldImage = null;
        System.IO.MemoryStream logo1 = null;
        string lcCompanyCode = "";
        private System.ComponentModel.IContainer components = null;


        System.Data.DataSet moDemat;
        public RptFinLedger(System.Data.DataSet moRpt, System.Data.DataSet moDemat, string path, System.IO.MemoryStream logo)
        {
            InitializeComponent();
            this.moRpt = moRpt;
            this.moDemat = moDemat;
            DataSourceDemanded += new System.EventHandler<System.EventArgs>(RptFinLedger_DataSourceDemanded);

        }
        public RptFinLedger(System.Data.DataSet moRpt, System.IO.MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime)
        {
            InitializeComponent();
            logo1 = logo;
            this.moRpt = moRpt;
            lcFirmNumber = tcFirmNumber;
            lcFinancialYear = tcFinancialYear;
            DataSourceDemanded += new System.EventHandler<System.EventArgs>(RptFinLedger_DataSourceDemanded);
        }
        public void ExportPdf(string FileName)
        {
            if (!string.IsNullOrWhiteSpace(FileName))
            {
                string lcChequeInFavorOf = Convert.ToString(captionParameter.Value);
                ReportCaption = lcChequeInFavorOf;
                base.ExportToPdf(FileName);
            }
        }
        private void RptFinLedger_DataSourceDemanded(object sender, EventArgs e)
        {
            AttachDatasource();
        }

        private void HidePageInfo()
        {
            if (!(lcFirmNumber == null || lcFirmNumber != "LD"))
            {
                xrLabel42.Visible = false;
                xrPageInfo8.Visible = false;
                xrLabel40.Visible = false;
                xrPageInfo9.Visible = false;
            }
        }
    }

}
