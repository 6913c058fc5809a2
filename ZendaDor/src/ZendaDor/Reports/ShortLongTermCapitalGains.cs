/*
 * Builds a DevExpress XtraReports capital gains report on top of ReportBase for one client. Each
 * constructor calls InitializeComponent first, stores what it was given (a logo stream, a
 * cost-price list, or a DataTable with client details and a year label) in fields, and subscribes
 * to DataSourceDemanded. No data is bound at construction. When the report asks for data, the
 * handler reads those fields and two named parameters to set the summary sub-report, header
 * labels, GSTIN layout, logo and page breaks. It then binds the stored DataTable.
 */
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using SolvoRa.Extention;
using SolvoRa.Model;
using SolvoRa.Report;
using PelriZa;
using PelriZa.CustomException;
using static PelriZa.Model;
using Microsoft.CSharp;
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;

namespace ZendaDor.Reports
{
    public partial class ShortLongTermCapitalGains : ReportBase
    {
        double nOpenQty, nOpenAmt;
        double nDebitQty, nDebitAmt;
        double nCreditQty, nCreditAmt;
        double nCloseQty, nCloseAmt;

        DetailBand Detail;
        TopMarginBand TopMargin;
        BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private XRLabel xrLabel11;
        private XRLabel xrLabel9;
        private XRLabel xrLabel6;
        internal XRPictureBox xrPictureBox1;
        private XRPageInfo xrPageInfo_Title;
        private XRLabel xrLabel16;
        private XRPageInfo xrPageInfo2;
        private XRLabel xrLabel22;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel19;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel18;
        private XRLabel xrLabel26;
        private XRLabel xrLabel28;
        private XRLabel xrLabel29;
        private XRLabel xrLabel30;
        private XRLabel xrLabel31;
        private XRLabel xrLabel32;
        private XRLabel xrLabel33;
        private GroupHeaderBand GroupHeader8;
        private XRLabel xrLabel41;
        private XRLabel xrLabel38;
        private XRLabel xrLabel40;
        private XRLabel xrLabel39;
        private GroupHeaderBand GroupHeader10;
        private GroupHeaderBand GroupHeader12;
        private XRLabel xrLabel34;
        private XRLabel xrLabel25;
        private System.Windows.Forms.BindingSource SLTCGBindingSource;
        GroupFooterBand GroupFooter2;
        private PageFooterBand PageFooter;
        GroupFooterBand GroupFooter4;

        /// <summary>
        /// These are public so callers can assign values before printing. The handler reads
        /// tlPageSkip and tcReportType by name from the Parameters collection, so renaming a
        /// parameter breaks those lookups.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter tcBookType;
        public DevExpress.XtraReports.Parameters.Parameter tcExchange;
        public DevExpress.XtraReports.Parameters.Parameter tdTodate;
        public DevExpress.XtraReports.Parameters.Parameter tdFromdate;
        public DevExpress.XtraReports.Parameters.Parameter tcReportType;
        public DevExpress.XtraReports.Parameters.Parameter tcBranchcode;
        public DevExpress.XtraReports.Parameters.Parameter tcTermcode;
        public DevExpress.XtraReports.Parameters.Parameter XMLCLIENTSPEC;
        public DevExpress.XtraReports.Parameters.Parameter tcOptionType;
        public Parameter tlPageSkip;

        XRTable _xrTable;
        XRTableRow _xrTableRow;
        XRTableCell _xrTableCell1;
        XRTableCell _xrTableCell2;
        XRTableCell _xrTableCell3;
        XRTableCell _xrTableCell4;
        XRTableCell _xrTableCell5;
        XRTableCell _xrTableCell6;
        XRTableCell _xrTableCell7;
        XRTableCell _xrTableCell8;
        XRTableCell _xrTableCell9;
        XRTableCell _xrTableCell10;
        XRTableCell _xrTableCell11;
        XRTableCell _xrTableCell12;
        XRTableCell _xrTableCell13;
        GroupFooterBand GroupFooter3;
        private XRLabel xLblFY;
        XRLabel _xrLabel24;
        XRLabel _xrLabel23;
        XRLabel _xrLabel22;
        XRLabel _xrLabel21;
        private XRLabel xrLblNAMT1;
        private XRLabel xrLblNQTY1;
        private XRLabel xrLblCAMT1;
        private XRLabel xrLblCQTY1;
        private XRLabel xrLblDQTY1;
        private XRLabel xrLblDAMT1;
        private XRLabel xrLblOQTY1;
        private XRLabel xrLblOAMT1;
        private XRLabel xrLblOAMT;
        private XRLabel xrLblOQTY;

        XRTable xrTableFooter;
        XRTableRow xrTableRowFooter;

        XRTableCell xrTableCellDbitTotalQty1;
        XRTableCell xrTableCellDbitTotalAmt1;
        XRTableCell xrTableCellCBitTotalQty1;
        XRTableCell xrTableCellCBitTotalAmt1;
        XRTableCell xrTableCellCloseTotalQty1;
        XRTableCell xrTableCellCloseTotalAmt1;
        XRTableCell xrTableCellTotalQty;
        XRTableCell xrTableCellTotalAmt;
        XRTableCell xrTblShrtTrmProfit, xrTblShrtTrmLoss, xrTblShrtTrmNetGainOrLoss, xrTblLongTrmProfit, xrTblLongTrmLoss, xrTblLongTrmNetGainOrLoss;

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
        private XRPanel xrPanel1;

        private XRLabel xrLabelNAMT;
        private XRLabel xrLabelNQTY;
        private XRLabel xrLabelQAMT;
        private XRLabel xrLabelQQTY;
        private XRLabel xrLabelDAMT;
        private XRLabel xrLabelDQTY;
        private XRLabel xrLabel35;
        private XRLabel xrLabel36;
        private XRLabel xrLabel37;
        private XRLabel xrLabel42;
        private XRLabel xrLabel43;
        private XRLabel xrLabel44;
        private XRLabel xrLabel45;
        private XRLabel xrLabel46;
        private XRLabel xrLabel47;
        private XRLabel xrLabel48;
        private XRLabel xrLabel49;
        private XRLabel xrLabel50;
        private XRLabel xrLabel51;
        private XRLabel xrLabel52;
        XRLabel xrLbl9;
        XRLabel xrLbl8;
        XRLine Line13;
        private XRLabel xrLabel10;
        XRLabel xrLbl7;
        XRLabel xrLbl6;
        private XRLabel xrLabel53;
        private XRTableCell xrTableCell30;
        GroupFooterBand GroupFooter5;
        XRLabel xrLabel17;
        private XRLabel xrLabel14;
        XRLine Line16;
        XRLabel xrLabel15;
        XRLabel xrLabel12;
        private XRLabel xrLabel27;
        XRTable xrTable2;
        XRTableRow xrTableRow3;
        XRTableCell xrTableCell15;
        XRTableCell xrTableCell16;
        XRTableCell xrTableCell17;
        XRTableCell xrTableCell18;
        XRTableCell xrTableCell19;
        XRTableRow xrTableRow4;
        XRTableCell xrTableCell20;
        XRTableCell xrTableCell21;
        XRTableCell xrTableCell22;
        XRTableCell xrTableCell23;
        XRTableCell xrTableCell24;
        XRTableRow xrTableRow5;
        XRTableCell xrTableCell25;
        XRTableCell xrTableCell26;
        XRTableCell xrTableCell27;
        XRTableCell xrTableCell28;
        XRTableCell xrTableCell29;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRSubreport xrSubreport1;
        XRLabel xrLabel13;
        private XRLabel xrLabel54;
        private XRLabel xrLabel55;
        private XRLabel xrLabel56;

        DataSet ds = null;
        /// <summary>
        /// The second constructor sets this list, but the handler overwrites it with
        /// FillCashSegmentCostPrice(ldtReport) whenever data is demanded, so the passed list does
        /// not survive to print time.
        /// </summary>
        List<CashSegmentCostPriceSC> gReportData = null;
        List<CashSegmentCostPriceSC> gPrntCostDetRpt = null;

        Double gSTTaxOT1 = 0;
        Int32 gSTTaxFulLoss = 0;
        /// <summary>
        /// These default to empty strings, so the handler's concatenations still work when the
        /// third constructor is not used. With both name and address empty, xrLabel9 shows just ",
        /// ".
        /// </summary>
        string gcClientCode = string.Empty;
        string gcClientName = string.Empty;
        string gcAddress1 = string.Empty;
        #region worker properties
        string lcFromDate = string.Empty;
        #endregion
        /// <summary>
        /// Starts empty. In that state the handler shows "GST NO:" plus the client code, and
        /// neither visibility block runs, so GroupFooter3, xrLabel27 and xrLabel10 keep their
        /// designed visibility.
        /// </summary>
        string lcPrintGSTINClient = string.Empty;
        DataTable ldtReport = null;
        MemoryStream msLogo = null;
        private System.ComponentModel.IContainer components = null;


        public ShortLongTermCapitalGains()
        {
            InitializeComponent();
            // Turning RequestParameters off stops the viewer from prompting the user for parameter
            // values, so the values must be set in code.
            this.RequestParameters = false;
            // Without this subscription the handler never runs, and the report would print with
            // unset labels and no data source.
            DataSourceDemanded += ShortLongTermCapitalGains_DataSourceDemanded;
        }
        /// <summary>
        /// ldtReport stays null here, so when data is demanded the handler passes null to
        /// FillCashSegmentCostPrice and binds null as the data source.
        /// </summary>
        public ShortLongTermCapitalGains(MemoryStream mLogo, List<CashSegmentCostPriceSC> loCostDet)
        {
            InitializeComponent();
            msLogo = mLogo;
            gReportData = loCostDet;
            this.RequestParameters = false;
            DataSourceDemanded += ShortLongTermCapitalGains_DataSourceDemanded;
        }

        /// <summary>
        /// lcArr must hold at least four entries, or indexing throws IndexOutOfRangeException.
        /// Entries 1 and 2 are joined with a comma: {"C1","N1","N2","A1"} gives code "C1", name
        /// "N1, N2" and address "A1". tcFinancialYear becomes the title suffix. This constructor
        /// does not set RequestParameters, so the designed value applies.
        /// </summary>
        public ShortLongTermCapitalGains(DataTable moRpt, MemoryStream logo, string tcFirmNumber,
                                        string tcFinancialYear, Boolean llRunDate, Boolean llRunTime, string[] lcArr)
        {
            InitializeComponent();
            gcClientCode = lcArr[0];
            gcClientName = lcArr[1] + ", " + lcArr[2];
            gcAddress1 = lcArr[3];
            msLogo = logo;
            ldtReport = moRpt;
            lcFromDate = tcFinancialYear;
            DataSourceDemanded += ShortLongTermCapitalGains_DataSourceDemanded;
        }
        private static Random _random = new Random();


        /// <summary>
        /// Runs each time the report asks for data. It sets up the sub-report, header labels, logo,
        /// page breaks and data source from the fields the constructors stored. Any failure is
        /// caught and raised again, so a bad logo or missing parameter reaches the caller.
        /// </summary>
        private void ShortLongTermCapitalGains_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                // A new summary report is created on each demand, and its "tcTermCode" parameter
                // is set on that fresh instance. A value set on an earlier instance would not
                // carry over.
                xrSubreport1.ReportSource = new RptGlobalTransactionSUMM();
                xrSubreport1.ReportSource.Parameters["tcTermCode"].Value = "FINAL";
                xrSubreport1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(xrSubreport1_BeforePrint);

                // Only mode "2" clears the GST label. Any other value, including the empty
                // default, shows the prefix followed by gcClientCode.
                if (lcPrintGSTINClient == "2")
                    xrLabel14.Text = "";
                else
                    xrLabel14.Text = "GST NO:" + gcClientCode + "";
                // Modes "1" and "2" both show GroupFooter3 but show opposite labels: "1" shows
                // xrLabel27 and hides xrLabel10, and "2" does the reverse. Other values leave all
                // three as designed.
                if (lcPrintGSTINClient == "1")
                {
                    GroupFooter3.Visible = true;
                    xrLabel27.Visible = true;
                    xrLabel10.Visible = false;                    
                }
                if (lcPrintGSTINClient == "2")
                {
                    GroupFooter3.Visible = true;
                    xrLabel27.Visible = false;
                    xrLabel10.Visible = true;                
                }

                // The logo is only loaded when a non-empty stream was passed; Image.FromStream
                // reads from the stream's current position, so a stream left at its end fails here
                // and the exception is raised again below.
                if (msLogo != null && msLogo.Length > 0)
                {
                    xrPictureBox1.Image = Image.FromStream(msLogo);
                    // StretchImage scales the logo to the picture box's bounds and does not keep
                    // its aspect ratio.
                    xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
                }

                // Convert.ToBoolean returns false for a null value and parses strings such as
                // "True". A value it cannot convert throws, and the catch below raises the
                // exception again.
                if (Convert.ToBoolean(Parameters["tlPageSkip"].Value))
                    GroupFooter2.PageBreak = PageBreak.AfterBandExceptLastEntry;

                xrLabel6.Text = gcClientCode;
                xrLabel9.Text = gcClientName + ", " + gcAddress1;

                // The comparison is exact and case-sensitive. "S" gives "CAPITAL GAINS AS ON X",
                // while "s", a null value (which Convert.ToString turns into an empty string) or
                // any other type gives "CAPITAL GAINS FOR FY X".
                if (Convert.ToString(Parameters["tcReportType"].Value) == "S")
                    xrLabel11.Text = "CAPITAL GAINS AS ON " + lcFromDate;
                else
                    xrLabel11.Text = "CAPITAL GAINS FOR FY " + lcFromDate;

                // For the "S" type the financial-year label is blanked too, so the page does not
                // show a year next to an "as on" title.
                if (Convert.ToString(Parameters["tcReportType"].Value) == "S")
                    xLblFY.Text = "";                

                // The list is rebuilt from the table first, but the report binds the DataTable
                // itself, so field expressions refer to table columns and not to list properties.
                gReportData = FillCashSegmentCostPrice(ldtReport);
                DataSource = ldtReport;

            }
            catch (Exception exec)
            {
                // A bare throw raises the same exception with its original stack trace, so the
                // caller sees where the failure actually happened.
                throw;
            }
        }



    }
}
