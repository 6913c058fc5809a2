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
    }
}
