namespace BelmeRa.DAL.MobileReport
{
    using DevExpress.XtraReports.UI;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Web;
    using System.Windows.Forms;
    using Model;
    using Model.Reports;
    using Model.Authentication;

    public partial class RptMobileClientFinancialSt : DevExpress.XtraReports.UI.XtraReport
    {
        private List<ReportFinancialSC> _LDCollection;
        private DetailBand Detail;
        private XRTable xrTable34;
        private XRTableRow xrTableRow42;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCell65;
        private XRTableCell xrTableCell66;
        private TopMarginBand TopMargin;
        private XRLine xrLine2;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel1;
        private BottomMarginBand BottomMargin;
        private GroupHeaderBand GroupHeader2;
        private XRTable xrTable16;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private GroupFooterBand GroupFooter2;
        private XRTable xrTable28;
        private XRTableRow xrTableRow31;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell59;
        private XRTable xrTable29;
        private XRTableRow xrTableRow32;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell43;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable30;
        private XRTableRow xrTableRow36;
        private XRTableCell xrTableCell56;
        private XRTable xrTable31;
        private XRTableRow xrTableRow37;
        private XRTableCell xrTableCell57;
        private XRTable xrTable27;
        private XRTableRow xrTableRow30;
        private XRTableCell xrTableCell37;
        private XRLine xrLine1;
        private GroupHeaderBand GroupHeader4;
        private XRTable xrTable36;
        private XRTableRow xrTableRow45;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell73;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTable xrTable49;
        private XRTableRow xrTableRow52;
        private XRTableCell xrTableCell89;
        private XRTableCell xrTableCell94;
        private XRTableCell xrTableCell103;
        private XRTableCell xrTableCell104;
        private GroupHeaderBand GroupHeader3;
        private XRTable xrTable22;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell69;
        private XRTableCell xrTableCell70;
        private XRTableCell xrTableCell71;
        private XRTableCell xrTableCell72;
        private XRTableRow xrTableRow48;
        private XRTableCell xrTableCell78;
        private XRTableCell xrTableCell79;
        private XRTableCell xrTableCell80;
        private XRTableCell xrTableCell81;
        private XRTableRow xrTableRow54;
        private XRTableCell xrTableCell91;
        private XRTableCell xrTableCell96;
        private XRTableCell xrTableCell105;
        private XRTableCell xrTableCell106;
        private XRTableRow xrTableRow50;
        private XRTableCell xrTableCell82;
        private XRTableCell xrTableCell87;
        private XRTableCell xrTableCell98;
        private XRTableCell xrTableCell100;
        private XRTableRow xrTableRow53;
        private XRTableCell xrTableCell93;
        private XRTableCell xrTableCell95;
        private XRTableCell xrTableCell97;
        private XRTableCell xrTableCell101;
        private XRTableRow xrTableRow39;
        private XRTableCell xrTableCell68;
        private XRTableCell xrTableCell84;
        private XRTableCell xrTableCell85;
        private XRTableCell xrTableCell90;
        private XRTable xrTable32;
        private XRTableRow xrTableRow23;
        private XRTableCell xrTableCell55;
        private XRTableRow xrTableRow38;
        private XRTableCell xrTableCell61;
        private XRTableRow xrTableRow27;
        private XRTableCell xrTableCell76;
        private GroupFooterBand GroupFooter1;
        private XRTable xrTable44;
        private XRTableRow xrTableRow47;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCell77;
        private XRTableRow xrTableRow40;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCell63;
        private XRTableCell xrTableCell86;
        private XRTableCell xrTableCell92;
        private XRTableRow xrTableRow28;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell49;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell24;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell31;
        private XRTable xrTable21;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell2;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell25;
        private XRLabel xrLabel29;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel28;
        private XRPageInfo xrPageInfo2;
        private XRLabel xrLabel27;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel26;
        private XRPageInfo xrLabel25;
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        private XRControlStyle xrControlStyle3;
        private XRControlStyle xrControlStyle4;
        private XRControlStyle xrControlStyle5;
        private XRControlStyle xrControlStyle6;
        private XRControlStyle xrControlStyle7;
        private DevExpress.XtraReports.Parameters.Parameter parReportName;
        private DevExpress.XtraReports.Parameters.Parameter parPANNo;
        private DevExpress.XtraReports.Parameters.Parameter parGSTNo;
        private DevExpress.XtraReports.Parameters.Parameter parBranchAdd;
        private DevExpress.XtraReports.Parameters.Parameter parBranchCityPinState;
        private DevExpress.XtraReports.Parameters.Parameter parAsOnDate;
        private DevExpress.XtraReports.Parameters.Parameter parPhoneNo;
        private DevExpress.XtraReports.Parameters.Parameter parFaxNo;
        private DevExpress.XtraReports.Parameters.Parameter parEmail;
        private DevExpress.XtraReports.Parameters.Parameter parWebsite;
        private DevExpress.XtraReports.Parameters.Parameter parCompanyName;
        private DevExpress.XtraReports.Parameters.Parameter parUCC;
        private DevExpress.XtraReports.Parameters.Parameter parCategory;
        private DevExpress.XtraReports.Parameters.Parameter parScripWise;
        private DevExpress.XtraReports.Parameters.Parameter parPrintDate;
        private DevExpress.XtraReports.Parameters.Parameter parPage;
        private DevExpress.XtraReports.Parameters.Parameter parPageNo;
        private DevExpress.XtraReports.Parameters.Parameter parPageTotal;
        private DevExpress.XtraReports.Parameters.Parameter parPageSt;
        private DevExpress.XtraReports.Parameters.Parameter parPage1;
        private DevExpress.XtraReports.Parameters.Parameter parRemark1;
        private DevExpress.XtraReports.Parameters.Parameter parRemark2;
        private DevExpress.XtraReports.Parameters.Parameter parRemark3;
        private DevExpress.XtraReports.Parameters.Parameter parRemark4;
        private DevExpress.XtraReports.Parameters.Parameter parRemark5;
        private DevExpress.XtraReports.Parameters.Parameter parRemark6;
        private DevExpress.XtraReports.Parameters.Parameter parFromDate;

        public RptMobileClientFinancialSt()
        {
            InitializeComponent();
        }
        public RptMobileClientFinancialSt(System.IO.MemoryStream vLogo, string lcfilepath = " ")
        {
            InitializeComponent();
            this._vLogo = vLogo;
            _lcfilepath = lcfilepath;
        }


        private XtraReport _xrReport = null;
        private System.ComponentModel.IContainer components = null;



        private UserSC CurrUserObj { get; set; }
        private MemoryStream _vLogo = null;
        private string _lcfilepath = string.Empty;

        private XRPictureBox img_Header;
        private XRPanel pnlHeader;
        private XRLabel txtOrganizationName;
        private XRLabel lblAddress;
        private XRLabel sAddress;
        private XRLabel lblContactPerson;
        private XRLabel sContactPerson;
        private XRTable ReportTable;
        private XRTableCell Slno;
        private XRTableCell empName;
        private XRTableCell txtSegment;
        private XRTableCell txtBrokerage;
        private XRTableCell txtSecondBrokerage;
        private XRLabel PrinterLabel;
        private XRLabel sPrinter;
        private XRLabel sPage;
        private XRLabel sPageinfoPE;
        private XRLabel sPageinfoPB;
        private DevExpress.XtraReports.Parameters.Parameter Printer;
        private DevExpress.XtraReports.Parameters.Parameter Closer_name;
        private DevExpress.XtraReports.Parameters.Parameter signatory1;
        private DevExpress.XtraReports.Parameters.Parameter BankBranch;
        private DevExpress.XtraReports.Parameters.Parameter NorthIndiaContact1;
        private DevExpress.XtraReports.Parameters.Parameter NorthIndiaContact2;
        private DevExpress.XtraReports.Parameters.Parameter CompanyContactPerson;
        private DevExpress.XtraReports.Parameters.Parameter CompanyAddress;
        private DevExpress.XtraReports.Parameters.Parameter Parameter_Text10;
        private DevExpress.XtraReports.Parameters.Parameter Parameter_Text12;
        private DevExpress.XtraReports.Parameters.Parameter Parameter_IPasswordType;

        /// <summary>
        /// Plain layout of the controls the code uses: the header image, letterhead panel and
        /// header table on top; a header per client account (id, name, PAN); one detail row per
        /// statement line (depository form, client, name, PAN, then the serial, employee, segment
        /// and brokerage cells); printer and page notes in the page footer. The parameters are
        /// those the code and its callers read.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.img_Header = new XRPictureBox();
            this.pnlHeader = new XRPanel();
            this.txtOrganizationName = new XRLabel();
            this.lblAddress = new XRLabel();
            this.sAddress = new XRLabel();
            this.lblContactPerson = new XRLabel();
            this.sContactPerson = new XRLabel();
            this.ReportTable = new XRTable();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrTable30 = new XRTable();
            this.xrTableRow36 = new XRTableRow();
            this.xrTableCell56 = new XRTableCell();
            this.xrTable31 = new XRTable();
            this.xrTableRow37 = new XRTableRow();
            this.xrTableCell57 = new XRTableCell();
            this.Detail = new DetailBand();
            this.xrTable34 = new XRTable();
            this.xrTableRow42 = new XRTableRow();
            this.xrTableCell50 = new XRTableCell();
            this.xrTableCell51 = new XRTableCell();
            this.xrTableCell52 = new XRTableCell();
            this.xrTableCell53 = new XRTableCell();
            this.Slno = new XRTableCell();
            this.empName = new XRTableCell();
            this.txtSegment = new XRTableCell();
            this.txtBrokerage = new XRTableCell();
            this.txtSecondBrokerage = new XRTableCell();
            this.PageFooter = new PageFooterBand();
            this.PrinterLabel = new XRLabel();
            this.sPrinter = new XRLabel();
            this.sPage = new XRLabel();
            this.sPageinfoPE = new XRLabel();
            this.sPageinfoPB = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            this.Printer = new DevExpress.XtraReports.Parameters.Parameter();
            this.Closer_name = new DevExpress.XtraReports.Parameters.Parameter();
            this.signatory1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.BankBranch = new DevExpress.XtraReports.Parameters.Parameter();
            this.NorthIndiaContact1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.NorthIndiaContact2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.CompanyContactPerson = new DevExpress.XtraReports.Parameters.Parameter();
            this.CompanyAddress = new DevExpress.XtraReports.Parameters.Parameter();
            this.Parameter_Text10 = new DevExpress.XtraReports.Parameters.Parameter();
            this.Parameter_Text12 = new DevExpress.XtraReports.Parameters.Parameter();
            this.Parameter_IPasswordType = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.img_Header,
            this.pnlHeader,
            this.ReportTable});
            this.TopMargin.Name = "TopMargin";
            this.pnlHeader.Controls.AddRange(new XRControl[] {
            this.txtOrganizationName,
            this.lblAddress,
            this.sAddress,
            this.lblContactPerson,
            this.sContactPerson});
            this.pnlHeader.Name = "pnlHeader";
            // 
            // GroupHeader1: one per client account
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.xrTable30,
            this.xrTable31});
            this.GroupHeader1.GroupFields.AddRange(new GroupField[] {
            new GroupField("CCLIENTBOID")});
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrTable30.Rows.AddRange(new XRTableRow[] { this.xrTableRow36 });
            this.xrTableRow36.Cells.AddRange(new XRTableCell[] { this.xrTableCell56 });
            this.xrTableCell56.DataBindings.Add("Text", null, "CCLIENTBOID");
            this.xrTable31.Rows.AddRange(new XRTableRow[] { this.xrTableRow37 });
            this.xrTableRow37.Cells.AddRange(new XRTableCell[] { this.xrTableCell57 });
            this.xrTableCell57.DataBindings.Add("Text", null, "CCLIENTNAME");
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable34 });
            this.Detail.Name = "Detail";
            this.xrTable34.Rows.AddRange(new XRTableRow[] { this.xrTableRow42 });
            this.xrTableRow42.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell50,
            this.xrTableCell51,
            this.xrTableCell52,
            this.xrTableCell53,
            this.Slno,
            this.empName,
            this.txtSegment,
            this.txtBrokerage,
            this.txtSecondBrokerage});
            this.xrTableCell50.DataBindings.Add("Text", null, "CDEPOSITORYIDFORMS");
            this.xrTableCell51.DataBindings.Add("Text", null, "CCLIENTBOID");
            this.xrTableCell52.DataBindings.Add("Text", null, "CCLIENTNAME");
            this.xrTableCell53.DataBindings.Add("Text", null, "CITPANNUMBER");
            this.txtSegment.Name = "txtSegment";
            this.txtBrokerage.Name = "txtBrokerage";
            this.txtSecondBrokerage.Name = "txtSecondBrokerage";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.PrinterLabel,
            this.sPrinter,
            this.sPage,
            this.sPageinfoPE,
            this.sPageinfoPB,
            this.xrPageInfo1});
            this.PageFooter.Name = "PageFooter";
            // 
            // Parameters
            // 
            this.Printer.Name = "Printer";
            this.Closer_name.Name = "Closer_name";
            this.signatory1.Name = "signatory1";
            this.BankBranch.Name = "BankBranch";
            this.NorthIndiaContact1.Name = "NorthIndiaContact1";
            this.NorthIndiaContact2.Name = "NorthIndiaContact2";
            this.CompanyContactPerson.Name = "CompanyContactPerson";
            this.CompanyAddress.Name = "CompanyAddress";
            this.Parameter_Text10.Name = "Parameter_Text10";
            this.Parameter_Text12.Name = "Parameter_Text12";
            this.Parameter_IPasswordType.Name = "Parameter_IPasswordType";
            // 
            // RptMobileClientFinancialSt
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.GroupHeader1,
            this.Detail,
            this.PageFooter});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.Printer,
            this.Closer_name,
            this.signatory1,
            this.BankBranch,
            this.NorthIndiaContact1,
            this.NorthIndiaContact2,
            this.CompanyContactPerson,
            this.CompanyAddress,
            this.Parameter_Text10,
            this.Parameter_Text12,
            this.Parameter_IPasswordType});
            foreach (var parameter in new[] { ("Commonandparameter", typeof(object)),
                ("IsDefaultHeaderImage", typeof(string)), ("patheight", typeof(int)), ("IsLetterHead", typeof(bool)),
                ("IsSEBI", typeof(string)), ("IsRegistrarDEMAT", typeof(string)), ("PageNumber", typeof(int)),
                ("Ad_FileKind", typeof(string)), ("B_BasedOnGroup", typeof(bool)),
                ("DPIDForFinancial", typeof(string)), ("p_Uptodate", typeof(string)), ("p_FromDate", typeof(string)),
                ("p_ToDate", typeof(string)), ("p_Franchisee", typeof(string)), ("p_frnchaddress", typeof(string)),
                ("p_headaddress", typeof(string)), ("p_FormName", typeof(string)), ("p_downloadpath", typeof(string)),
                ("p_downloadFileName", typeof(string)), ("p_UptodateFlag", typeof(string)) })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = parameter.Item1, Type = parameter.Item2, ValueInfo = string.Empty });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
