namespace ZendaDor.Reports
{
    public partial class CashSegGlobalReport : global::SolvoRa.Report.ReportBase
    {
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter01;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter02;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter03;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter04;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter05;
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter06;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter07;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter08;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd1;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd2;
        public DevExpress.XtraReports.Parameters.Parameter lcFileName;
        public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel01;
        
        private DevExpress.XtraReports.UI.XRLabel ReportLabel02;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel03;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel04;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel05;
        internal DevExpress.XtraReports.UI.XRPageInfo PageInfo01;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel06;
        
        internal DevExpress.XtraReports.UI.XRPageInfo PageInfo02;
        internal DevExpress.XtraReports.UI.XRPageInfo PageInfo03;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel07;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel08;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel09;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel10;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel11;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel12;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel13;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel14;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel15;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel16;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel17;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel18;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel19;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel20;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel21;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel22;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel23;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel24;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel25;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel26;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel27;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel28;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel29;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel30;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel31;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel32;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel33;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel34;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel35;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel36;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel37;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel38;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel39;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel40;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel41;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel42;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel43;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel44;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel45;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel46;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel47;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel48;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel49;
        
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel50;
        
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel51;
        private DevExpress.XtraReports.UI.XRLine ReportLine1;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel52;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel53;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel54;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel55;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel56;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel57;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel58;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable ReportTable1;
        
        private DevExpress.XtraReports.UI.XRTableRow ReportTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell01;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell02;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell03;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell04;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel59;
        
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel60;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel61;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel62;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel63;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel64;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel65;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel66;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel67;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel68;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel69;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel70;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel71;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel72;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel73;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel74;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel75;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel76;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel77;
        private DevExpress.XtraReports.UI.XRTable ReportTable2;
        
        private DevExpress.XtraReports.UI.XRTableRow ReportTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell05;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell06;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell07;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell08;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell09;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell19;
        private DevExpress.XtraReports.UI.XRTable ReportTable3;
        
        private DevExpress.XtraReports.UI.XRTableRow ReportTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell24;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell27;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell28;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell29;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell30;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell32;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell ReportTableCell34;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel78;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel79;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel80;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel81;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter09;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel82;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel83;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel84;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel85;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel86;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel87;
        public DevExpress.XtraReports.Parameters.Parameter hdFromDate;
        public DevExpress.XtraReports.Parameters.Parameter hdToDate;
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel88;
        
        internal DevExpress.XtraReports.UI.XRLabel ReportLabel89;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel90;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel91;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel92;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel93;
        private DevExpress.XtraReports.UI.XRLabel ReportLabel94;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter10;
        private DevExpress.XtraReports.UI.XRLine ReportLine2;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle01;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle02;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle03;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle04;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle05;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle06;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle07;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle08;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle09;
        private DevExpress.XtraReports.UI.XRControlStyle ReportStyle10;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter11;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter12;
        private DevExpress.XtraReports.Parameters.Parameter ReportParameter13;
        private static System.Func<System.Data.DataRow, string> cachedKeySelector1;
        private static System.Func<System.Data.DataRow, string> cachedKeySelector2;
        private static System.Func<System.Data.DataRow, System.Data.DataRow, Lookups.AnonymousWrapper<string>> cachedJoinSelector1;
        private static System.Func<System.Data.DataRow, string> cachedKeySelector3;
        private static System.Func<System.Data.DataRow, string> cachedKeySelector4;
        private static System.Func<System.Data.DataRow, System.Data.DataRow, Lookups.AnonymousWrapper<string>> cachedJoinSelector2;
        private System.Data.DataSet reportData = new System.Data.DataSet();
        private string textValue1 = string.Empty;
        private System.IO.MemoryStream logoStream = null;
        private string textValue2 = "";
        private string textValue3 = string.Empty;
        private string reportOption = string.Empty;
        private int counterValue = 0;

        private System.ComponentModel.IContainer components = null;

        public CashSegGlobalReport()
        {
            
            InitializeComponent();
            
            
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.CashSegGlobalReport_DataSourceDemanded);
            SetupReport();
        }
        
        public CashSegGlobalReport(System.Data.DataSet moRpt, System.IO.MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime, string tcOption)
        {
            InitializeComponent();
            
            this.logoStream = logo;
            this.reportData = moRpt;
            this.reportOption = tcOption;
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.CashSegGlobalReport_DataSourceDemanded);
        }
        
        private void SetupReport()
        {

        }
    }
}
