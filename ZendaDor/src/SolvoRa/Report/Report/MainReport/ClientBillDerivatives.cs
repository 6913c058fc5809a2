/*
 * Builds a DevExpress bill report for derivative trades from a DataSet, a pipe-separated
 * company-details string and an optional logo stream. It can also export the report as a PDF, with
 * an optional open password. The parameterised constructor stores these inputs, loads the logo
 * image and fills the registration-number label from the twenty-first field of the company
 * details. The designer constructor always wires DataSourceDemanded to AttachDataSource and
 * BeforePrint to a handler that adds background-colour rules to two cells. The parameterised
 * constructor wires them only when OptType is not "EQ". Callers construct the report and then call
 * ExportPdf, whose rendering raises those events.
 */
#region set chNameSpace Using
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Drawing;

using System.Windows.Forms;

using System.Web;
using System.Drawing.Printing;
using DevExpress.Pdf;

using static PelriZa.Model;
#endregion
namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillDerivatives : ReportBase
    {

        #region set chNameSpace Declaration
        /// <summary>
        /// Source data handed in by the parameterised constructor. It is public, so calling code
        /// can read or replace it before the report renders. It stays null when the designer
        /// constructor is used.
        /// </summary>
        public DataSet moRpt;
        /// <summary>
        /// Keeps the logo stream passed to the constructor. Image.FromStream needs its stream to
        /// stay open for the life of the image, so the caller should not dispose it before
        /// rendering finishes.
        /// </summary>
        MemoryStream loLogo = null;
        /// <summary>
        /// Pipe-separated company details. This class reads only the entry at index 20, for the
        /// registration number.
        /// </summary>
        string lcCompanyDtls = "";
        List<GetSebiRegJurisdiction> loSebiRegJurisdiction = null;
        List<getClientlisttable> loClientList = null;

        List<GetClientBill> loMainData = null;
        List<GetClientBill> loMainDataOpt = null;
        int lnM2MExpense = 0;
        /// <summary>
        /// Financial year passed in as tcFinancialYear. It stays empty when the designer
        /// constructor is used.
        /// </summary>
        string lcFinYear = string.Empty;
        string lcGSTIN = string.Empty;
        double total1 = 0;
        double total2 = 0;
        double total3 = 0;
        double total4 = 0;
        double total5 = 0;
        double total6 = 0;
        double total7 = 0;
        double total8 = 0;
 
        #endregion

        #region Designer Declaration
        /// <summary>
        /// The control and parameter fields below have no initialisers. Both constructors call
        /// InitializeComponent before touching any of them, such as xrCompanyLogo, lblRegnNo,
        /// xrContactPerson and xrPan.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        private DevExpress.XtraReports.Parameters.Parameter parameter4;
        private DevExpress.XtraReports.Parameters.Parameter parameter5;
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.Parameters.Parameter parameter6;
        private DevExpress.XtraReports.Parameters.Parameter parameter7;
        private DevExpress.XtraReports.Parameters.Parameter parameter8;
        /// <summary>
        /// Unlike most parameters here, this group is public, so calling code can set their values
        /// directly on a report instance.
        /// </summary>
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
        internal DevExpress.XtraReports.UI.XRLabel xrContactPerson;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel1;
        internal DevExpress.XtraReports.UI.XRLabel xrPan;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel2;
        internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
        public DevExpress.XtraReports.UI.XRPictureBox xrCompanyLogo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel6;
        internal DevExpress.XtraReports.UI.XRLabel xrTableCell5;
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
        internal DevExpress.XtraReports.UI.XRLabel xrTableCell6;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        public DevExpress.XtraReports.Parameters.Parameter DerSettlementDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel34;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel35;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel36;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel39;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel40;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRLabel lblRegnNo;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel44;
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
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel45;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel46;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel47;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel48;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel49;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel50;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel51;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel52;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel53;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel54;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel55;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel56;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel57;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel58;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel61;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel62;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel63;
        internal DevExpress.XtraReports.UI.XRLabel xrLabel64;
        private System.ComponentModel.IContainer components = null;
        #endregion



        #region set chNameSpace ClientBillHTML Constructor and Event
        /// <summary>
        /// Constructor For Designer Window
        /// </summary>
        public ClientBillDerivatives()
        {
            // Runs before any control is used, because the control fields get no value anywhere
            // else in this class.
            InitializeComponent();

            // The designer constructor wires both handlers unconditionally, so a report built this
            // way always binds data on demand and always adds the highlight rules before printing.
            base.DataSourceDemanded += new EventHandler<EventArgs>(Rpt_DataSourceDemanded);
            this.BeforePrint += new PrintEventHandler(PrintingSystem_p);
            // Only this constructor calls it; the parameterised constructor keeps whatever
            // visibility the designer set for these labels.
            UpdateEquationVisible();
        }
        /// <summary>
        /// Report Constructor
        /// </summary>
        /// <param name="moRpt"></param>
        /// <param name="path"></param>
        public ClientBillDerivatives(DataSet moRpt, string path, MemoryStream logo, string tcFinancialYear, string loCompanyDtls, string CurrentUser, string OptType = "")
        {
            // Must come first, because the logo and registration-label lines below write to
            // controls.
            InitializeComponent();
            loLogo = logo;
            // A null or zero-length stream skips loading, so the picture box keeps the image the
            // designer gave it.
            if (logo != null && logo.Length > 0)
            {
                xrCompanyLogo.Image = Image.FromStream(logo);
            }
            lcCompanyDtls = loCompanyDtls;
            // Split keeps empty entries, so "A||C" gives three entries and every field stays at
            // its position. Index 20 is therefore always the twenty-first field.
            var loValues = lcCompanyDtls.Split('|');
            // Split never yields null entries, so this null check only tests whether at least 21
            // fields exist. A 5-field string leaves lblRegnNo untouched. With 21 or more fields, a
            // blank or whitespace-only entry sets the label to empty text.
            if (loValues.ElementAtOrDefault(20) != null)           
                lblRegnNo.Text = !string.IsNullOrWhiteSpace(loValues[20]) ? loValues[20] : "";          

            // The "this." prefix is required, because the constructor parameter of the same name
            // hides the field.
            this.moRpt = moRpt;
            lcFinYear = tcFinancialYear;

            // The comparison is exact and case-sensitive, and the default is an empty string, so
            // every value except "EQ" wires both handlers. With "EQ", neither handler is attached
            // by this constructor, so neither data binding through DataSourceDemanded nor the cell
            // highlighting is set up here.
            if (OptType != "EQ")
            {
                base.DataSourceDemanded += new EventHandler<EventArgs>(Rpt_DataSourceDemanded);
                this.BeforePrint += new PrintEventHandler(PrintingSystem_p);
            }

        }
        /// <summary>
        /// Renders the report and writes it as PDF to FileName, which raises the report's
        /// document-creation events such as BeforePrint along the way.
        /// </summary>
        public void ExportPdf(string FileName, string _Password)
        {
            // A null, empty or whitespace-only password takes the else branch: a plain export with
            // default options and no password.
            if (!string.IsNullOrWhiteSpace(_Password))
            {
                PdfExportOptions loOpt = new PdfExportOptions();
                // Surrounding spaces are trimmed, so " pass " becomes "pass". A reader must enter
                // this open password before the PDF will display.
                loOpt.PasswordSecurityOptions.OpenPassword = _Password.Trim();
                this.ExportToPdf(FileName, loOpt);
            }
            else
            {
                this.ExportToPdf(FileName);
            }
        }
        #endregion
        #region  Helper Functions

        #region Set Equations
        /// <summary>
        /// Forces xrContactPerson and xrPan visible, overriding whatever visibility the designer
        /// gave them.
        /// </summary>
        private void UpdateEquationVisible()
        {
            xrContactPerson.Visible = xrPan.Visible = true;
        }

        #endregion
        #region set chNameSpace Events

        /// <summary>
        ///  Rpt_DataSourceDemanded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region Bind Data
        void Rpt_DataSourceDemanded(object sender, EventArgs e)
        {
            // Data binding is left entirely to AttachDataSource. DataSourceDemanded fires when the
            // report needs its data, before rows are laid out.
            AttachDataSource();
        }


      
        #endregion

        /// <summary>
        /// Print Event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PrintingSystem_p(object sender, PrintEventArgs e)
        {
            // Each time BeforePrint fires, two new rule objects are created. They are added to the
            // rule sheet and to both cells, not swapped in for earlier rules.
            FormattingRule formattingRule = new FormattingRule();
            FormattingRule formattingRule2 = new FormattingRule();

            // Rules must be registered in the report's FormattingRuleSheet before controls can use
            // them.
            FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] { formattingRule, formattingRule2 });
            // Both rules take the report's DataSource as it stands when BeforePrint fires. Their
            // conditions are then evaluated against the rows the report prints.
            formattingRule.DataSource = formattingRule2.DataSource = this.DataSource;
            // DevExpress criteria-language conditions. A row whose BuyDepartmentType is exactly
            // Institution gets a yellow background; a row whose SellDepartmentType is Institution
            // gets light green.
            formattingRule.Condition = "[BuyDepartmentType]=\"Institution\"";
            formattingRule2.Condition = "[SellDepartmentType]=\"Institution\"";
            formattingRule.Formatting.BackColor = Color.Yellow;
            formattingRule2.Formatting.BackColor = Color.LightGreen;

            // The same two rules go on both cells, so a matching row is highlighted the same way
            // in xrTableCell5 and in xrTableCell6. A row meeting both conditions has both rules
            // applied to its background colour.
            xrTableCell5.FormattingRules.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] { formattingRule, formattingRule2 });
            xrTableCell6.FormattingRules.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] { formattingRule, formattingRule2 });

        }
        #endregion
        #endregion

    }
}
