/*
 * Declares the controls, parameters and working fields of a DevExpress report, together with the
 * code that builds it and exports it to PDF. The full constructor keeps the caller's DataSet,
 * financial-year text and logo stream, shows the logo, and fills lbl_DPId from the twenty-first
 * "<br>"-separated piece of the company details string. Both constructors hook DataSourceDemanded,
 * so AttachDataSource runs when the report builds its document, not at construction. Anything that
 * binding reads, such as moRpt, must therefore be in place before the document is created or
 * exported. ExportPdf writes the rendered report to a file and encrypts it with an open password
 * when one is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;
using System.Web;
using Newtonsoft.Json;
namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillReport : ReportBase
    {
        #region "Report Controls"

        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        private DevExpress.XtraReports.Parameters.Parameter parameter4;
        private DevExpress.XtraReports.Parameters.Parameter parameter5;
        /// <summary>
        /// Parameters and controls declared public or internal can be set by code outside this
        /// class before the document is built. The private ones can be reached only from inside the
        /// class.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.Parameters.Parameter parameter6;
        private DevExpress.XtraReports.Parameters.Parameter parameter7;
        private DevExpress.XtraReports.Parameters.Parameter parameter8;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd1;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd2;
        public DevExpress.XtraReports.Parameters.Parameter lcFileName;
        public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
        public DevExpress.XtraReports.Parameters.Parameter lcFinancialYear;
        public DevExpress.XtraReports.Parameters.Parameter tcPageSkip;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        public DevExpress.XtraReports.UI.XRPictureBox xrCompanyLogo;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel4;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel5;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel6;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel7;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel8;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel9;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel10;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel11;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel12;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel13;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel14;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel15;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel16;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel20;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel22;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel23;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel24;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel25;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel26;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel27;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel28;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel29;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel30;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel31;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel32;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        public DevExpress.XtraReports.Parameters.Parameter DSettlementDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabel36;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel xrLabel46;
        private DevExpress.XtraReports.UI.XRLabel xrLabel47;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel48;
        private DevExpress.XtraReports.UI.XRLabel xrLabel49;
        private DevExpress.XtraReports.UI.XRLabel xrLabel50;
        private DevExpress.XtraReports.UI.XRLabel xrLabel51;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel52;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel53;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel54;
        private DevExpress.XtraReports.UI.XRLabel xrLabel55;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel56;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel57;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel58;
        private DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel lbl_DPId;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel62;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle6;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle7;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle8;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle9;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle10;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle11;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle12;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle13;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle14;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle15;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel63;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel64;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel65;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel66;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel67;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel68;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel69;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel70;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel71;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel72;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel73;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel74;

        /// <summary>
        /// Starts as null and is left for InitializeComponent to assign, as in the usual designer
        /// pattern for components owned by the report.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "Global variables"

        #region "MemoryStream"

        /// <summary>
        /// Holds the same stream that was handed to the constructor. Image.FromStream needs its
        /// source stream to stay open for as long as the image is in use, so this stream must not
        /// be disposed while the logo can still be drawn.
        /// </summary>
        MemoryStream loLogoMemStrem = null;
        #endregion

        #region "string variables"
        /// <summary>
        /// The raw company details string, with its fields separated by "&lt;br&gt;". It is stored
        /// as received and split again wherever a piece is needed.
        /// </summary>
        string loCompanydesc = "";

        /// <summary>
        /// The financial-year text from the constructor. The parameterless constructor leaves it as
        /// an empty string.
        /// </summary>
        string YearRange = string.Empty;
        #endregion

        #region "int variables"
        int liSrNo = 0;

        #endregion

        #region "DataTable variables"
        /// <summary>
        /// The dataset given to the full constructor. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        public DataSet moRpt;

        #endregion

        #region "List Variables"

        List<GetClientBill> gcbill = null;
        List<GetSebiRegJurisdiction> _getSebiRegJurisdictions = null;
        List<GetClientBill> loMainRpt = null;
        #endregion

        #region "Double variables"

        double ldGrndNormalBrokerage = 0.00;
        double ldGrndSttTotal = 0.00;
        #endregion

        string FDateRange = string.Empty;
        #endregion

        #region "Report Events"

        /// <summary>
        /// Builds the report without data, logo or company details. It leaves moRpt null and
        /// YearRange empty.
        /// </summary>
        public ClientBillReport()
        {
            InitializeComponent();
            // This is the only subscription made on this path, because this constructor does not
            // chain to the other one. Adding a chain without removing one of the subscriptions
            // would run AttachDataSource twice for each request.
            DataSourceDemanded += ClientBillReport_DataSourceDemanded;
            // Only this constructor forces xrLabel4 and xrLabel5 to be visible. The full
            // constructor leaves them as InitializeComponent set them.
            ShowPageInfoLabels();
        }

        /// <summary>
        /// OptType and path are accepted but not read in this body. loCompanyDtls must not be null,
        /// because Split is called on it directly and would throw a NullReferenceException.
        /// </summary>
        public ClientBillReport(DataSet moRpt, string path, MemoryStream logo, string tcFinancialYear, string loCompanyDtls, string OptType = "")
        {
            // This must come first. The control fields have no initializers, so xrCompanyLogo and
            // lbl_DPId are null until InitializeComponent has created them.
            InitializeComponent();
            // Both a null stream and an empty stream leave the designer's logo image unchanged. A
            // stream with bytes must hold data that Image.FromStream can decode, or construction
            // fails.
            loLogoMemStrem = logo;

            // ------------- PLEASE NOTE THAT COMPANY LOGO IS BEING FETCHED HERE WHICH HAS BEEN USED IN THIS REPORT -----------------//
            if (logo != null && logo.Length > 0)
                xrCompanyLogo.Image = Image.FromStream(logo);
            loCompanydesc = loCompanyDtls;
            List<string> lostr = new List<string>();
            lostr.AddRange(loCompanydesc.Split(new string[] { "<br>" }, StringSplitOptions.None));

            // StringSplitOptions.None keeps empty pieces, so each index matches its count of
            // "<br>" separators even when a field in between is blank. For example, "A<br><br>C"
            // splits into three pieces, with "C" at index 2.
            var ldtlsCompany = loCompanydesc.Split(new string[] { "<br>" }, StringSplitOptions.None);

            // Split never produces null elements, so ElementAtOrDefault returns null only when
            // there are fewer than 21 pieces. In that case lbl_DPId keeps its designer text. For
            // example, a string with 20 separators yields 21 pieces and index 20 exists. A piece
            // that is whitespace only sets the label to an empty string.
            if (ldtlsCompany.ElementAtOrDefault(20) != null)
                this.lbl_DPId.Text = !string.IsNullOrWhiteSpace(ldtlsCompany[20]) ? ldtlsCompany[20] : "";
            // The dataset is kept on the instance rather than bound here. It is read later through
            // the DataSourceDemanded handler, when the document is built.
            this.moRpt = moRpt;
            this.YearRange = tcFinancialYear;
            // This is the only subscription made on this path. Like the parameterless constructor,
            // it defers data binding until the report asks for its data source.
            DataSourceDemanded += ClientBillReport_DataSourceDemanded;
        }
        #endregion


        #region "Generic Functions"

        /// <summary>
        /// This function is being used to export the report into PDF
        /// </summary>
        /// <param name="FileName">File Name</param>
        /// <param name="_Password">Password <para>Enter _Password = "" Null value to generate the pdf without password else _Password= "Eg@#$Fdg" if there is any password</para></param>
        public void ExportPdf(string FileName, string _Password)
        {
            #region "Add PDF Encryption"

            // A password that is whitespace only counts as no password and produces an unencrypted
            // file. A password such as " ab " is trimmed, so the file opens with "ab".
            if (!String.IsNullOrWhiteSpace(_Password))
            {
                // A fresh options object is created for each call, and only its open password is
                // set. Every other PDF export setting keeps its default.
                DevExpress.XtraPrinting.PdfExportOptions pdfOptions = new DevExpress.XtraPrinting.PdfExportOptions();

                pdfOptions.PasswordSecurityOptions.OpenPassword = _Password.Trim();

                // FileName is passed straight through. ExportToPdf builds the document if it has
                // not been built yet, which raises DataSourceDemanded before anything is written.
                ExportToPdf(FileName, pdfOptions);
            }
            else
                ExportToPdf(FileName);

            #endregion
        }

        /// <summary>
        /// Makes the two page-info labels visible. It is called only from the parameterless
        /// constructor.
        /// </summary>
        private void ShowPageInfoLabels()
        {
            xrLabel4.Visible = xrLabel5.Visible = true;
        }
        #endregion
        #region ----------------------Report Events------------------------

        /// <summary>
        /// DevExpress raises this event when the report needs its data while creating its document.
        /// It can run again each time the document is rebuilt.
        /// </summary>
        private void ClientBillReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // All data binding goes through AttachDataSource. Whatever it reads, such as moRpt or
            // YearRange, has to be set before the document is created or exported.
            AttachDataSource();
        }

        #endregion
    }
}
