/*
 * Builds a delivery-shares report from a DataTable whose rows are read by column position. The
 * constructor stores the logo stream, the form type and the table, then turns on two page-info
 * label pairs. CompanySharesRptbw1OnDoWork then loads the logo. It picks captions, the visible
 * group header and the bindings of xrLabel2 and xrLabel44 by form type, and sets the mapped rows
 * as DataSource. During printing, the group-header, detail and group-footer handlers share total,
 * val and sumOfAmount: the header records xrLabel2's text and zeroes the sum, each detail row adds
 * xrLabel8 while the key still matches, and the footer writes the result into xrLabel10.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.IO;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
using static PelriZa.Model;
using System.Data;

namespace ZendaDor.Reports
{
    public partial class GlobalDeliverySharesRpt : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Logo image source; when it is null the picture box keeps whatever image it already had.
        /// </summary>
        MemoryStream _imagestream = null;
        private DataTable dt = null;
        private DetailBand Detail;
        private Parameter parameter1;
        private Parameter parameter2;
        private Parameter parameter3;
        private Parameter parameter4;
        private Parameter parameter5;
        private Parameter parameter6;
        private Parameter parameter7;
        private Parameter parameter8;
        public Parameter CompanyAdd1, pcCompanyName, lcFinancialYear;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private GroupFooterBand GroupFooter1;
        private GroupHeaderBand GroupHeader5;
        internal XRLabel xrLabel61;
        internal XRPageInfo xrPageInfo1;
        public Parameter CustomeParameter, lcFileName;
        internal XRLabel xrLabel62;
        internal XRPageInfo xrPageInfo2;
        internal XRLabel xrLabel63;
        internal XRPageInfo xrPageInfo3;
        private XRLine XrLine3;
        private XRLabel xrLabel4;
        internal XRLabel xrLabel64;
        internal XRPictureBox XrPictureBox1;
        private XRPanel XrPanel1;
        internal XRLabel XrLabel3;
        private XRLabel XrLabel42;
        internal XRLabel xrLabel7;
        internal XRLabel xrLabel395;
        internal XRLabel xrLabel351;
        private GroupHeaderBand GroupHeader3;
        internal XRLabel xrLabel9;
        internal XRLabel xrLabel5;
        internal XRLabel xrLabel350;
        internal XRLabel xrLabel38;
        internal XRLabel xrLabel37;
        internal XRLabel xrLabel36;
        internal XRLabel xrLabel35;
        internal XRLabel xrLabel28;
        internal XRLabel xrLabel3;
        internal XRLabel xrLabel1;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        internal XRLabel xrLabel19;
        internal XRLabel xrLabel18;
        private XRLabel xrLabel17;
        private XRLabel xrLabel16;
        internal XRLabel xrLabel15;
        internal XRLabel xrLabel22;
        internal XRLabel xrLabel23;
        internal XRLabel xrLabel24;
        internal XRLabel xrLabel25;
        internal XRLabel xrLabel26;
        internal XRLabel xrLabel27;
        internal XRLabel xrLabel29;
        internal XRLabel xrLabel31;
        internal XRLabel xrLabel10;
        private GroupFooterBand xrGroupFooter2;
        internal XRLabel xrLabel45;
        internal XRLabel xrLabel47;
        internal XRLabel xrLabel48;
        internal XRLabel xrLabel40;
        internal XRLabel xrLabel39;
        internal XRLabel xrLabel41;
        internal XRLabel xrLabel43;
        internal XRLabel xrLabel394;
        internal XRLabel xrLabel391;
        internal XRLabel xrLabel393;
        internal XRLabel xrLabel8;
        internal XRLabel xrLabel342;
        internal XRLabel xrLabel343;
        internal XRLabel xrLabel344;
        internal XRLabel xrLabel44;
        internal XRLabel xrLabel2;
        internal XRLabel xrLabel352;
        internal XRLabel xrLabel353;
        private GroupHeaderBand xrGroupHeader2;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell2;
        internal XRLabel xrLabel51;
        internal XRLabel xrLabel14;
        private XRLabel xrLabel13;
        private XRLabel xrLabel20;
        private XRLine xrLine1;
        private PageFooterBand PageFooter;
        internal XRLabel xrLabel65;
        private XRLabel xrLabel66;
        internal XRLabel xrLabel67;
        private Parameter parameter9;
        private XRControlStyle Title;
        private XRControlStyle Fields;
        private XRControlStyle PageInfo;
        private XRControlStyle GroupTitle;
        private XRControlStyle GroupField;
        private XRControlStyle Data;
        private XRControlStyle DataBig;
        private XRControlStyle Footer;
        private XRControlStyle ReportTitle1;
        private XRControlStyle HeadField;
        private int srNo = 0;
        /// <summary>
        /// Running total for the current group; only GroupHeader2BeforePrint_1 zeroes it.
        /// </summary>
        private double sumOfAmount = 0d;
        /// <summary>
        /// The xrLabel2 text recorded at the group header, used as the key that detail and footer
        /// rows must match.
        /// </summary>
        private string total = string.Empty;
        private string val = string.Empty;
        /// <summary>
        /// Only FormType is read from this entity; it decides which layout the setup handler
        /// applies.
        /// </summary>
        private UltimateStatusDeliveryCriteria UltimateStatusDeliveryCriteriaEntity = new UltimateStatusDeliveryCriteria();
        private IContainer components = null;


        /// <summary>
        /// The caller keeps ownership of _logo and dt; the report stores the references and uses
        /// them later in CompanySharesRptbw1OnDoWork.
        /// </summary>
        public GlobalDeliverySharesRpt(MemoryStream _logo,FormTypeName FormType,DataTable dt)
            : base()
        {
            InitializeComponent();
            _imagestream = _logo;
            UltimateStatusDeliveryCriteriaEntity.FormType = FormType;
            this.dt = dt;
            _ShowTheDetails();
        }
        private void CompanySharesRptbw1OnDoWork(object sender, System.EventArgs e)
        {
            if (_imagestream != null)
                XrPictureBox1.Image = Image.FromStream(_imagestream);
            // A FormType other than ClientWise or ScripWise matches neither branch, so no grouping
            // or bindings are added, yet the data source is still set below.
            if (UltimateStatusDeliveryCriteriaEntity.FormType == FormTypeName.ClientWise)
            {
                xrLabel9.Text = "Scrip Name";
                xrLabel5.Text = "ISIN";
                GroupHeader1.Visible = true;
                xrGroupHeader2.Visible = false;
                // Client-wise and scrip-wise grouping are both by Scripname, the scrip name read
                // from the table.
                // Each mode shows only its own group header.
                GroupField fld = new DevExpress.XtraReports.UI.GroupField("Scripname");
                // GroupFields.Add appends, so each run of this handler adds one more grouping
                // level on the same column.
                GroupHeader1.GroupFields.Add(fld);

                // In this mode xrLabel2 shows the scrip name, which is the same column the group
                // is keyed on, so the header's captured key matches every row of the group.
                xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                {
                    new DevExpress.XtraReports.UI.XRBinding("Text", null, "Scripname")
                });

                xrLabel44.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                {
                    new DevExpress.XtraReports.UI.XRBinding("Text", null, "ISIN")
                });

            }
            else if (UltimateStatusDeliveryCriteriaEntity.FormType==FormTypeName.ScripWise)
            {
                xrLabel9.Text = "Scrip Name";
                xrLabel5.Text = "CD/Ben No.";

                GroupHeader1.Visible = false;
                xrGroupHeader2.Visible = true;

                GroupField fld = new DevExpress.XtraReports.UI.GroupField("Scripname");
                xrGroupHeader2.GroupFields.Add(fld);

                // Here xrLabel2 shows the client code while the band groups by scrip, so the key
                // compared in the detail and footer handlers is a client code rather than the
                // group column.
                xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                {
                    new DevExpress.XtraReports.UI.XRBinding("Text", null, "Clicode")
                });

                xrLabel44.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                {
                    new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cdbenno")
                });

            }
            // DataSource is assigned last, after the group fields and bindings it feeds have been
            // set up.
            var data = FillDelSharesDemat(dt);
            DataSource = data;
        }
        private void _ShowTheDetails()
        {
                // Shows a label and its page-info control together; each assignment chains, so
                // both get true.
                XRLabel lbl1 = xrLabel61;
                lbl1.Visible = xrPageInfo1.Visible = true;

                XRLabel lbl2 = xrLabel62;
                lbl2.Visible = xrPageInfo2.Visible = true;

        }
        /// <summary>
        /// Maps each DataRow to an entity by ordinal position. Columns 1 and 14 are skipped, and
        /// index 22 is the highest read, so a table with fewer than 23 columns makes the row
        /// indexer throw. A null table returns null, and an empty table gives an empty list.
        /// </summary>
        public List<NotionalProfitLossDerEntity> FillDelSharesDemat(DataTable dt)
        {
            List<NotionalProfitLossDerEntity> lstData = null;
            if (dt != null)
            {
                DateTime? lastDate = null;
                lstData = dt.Rows.Cast<DataRow>().Select(x => new NotionalProfitLossDerEntity()
                {
                    srno = ReportBase.ParseInt(x[0]),
                    Scripname = ReportBase.ParseString(x[3]),
                    instrumentName = ReportBase.ParseString(x[2]),
                    Expirydate = ReportBase.ParseDateTime(x[4]),
                    Sqty = ReportBase.ParseDecimal(x[7]),
                    Rqty = ReportBase.ParseDecimal(x[8]),
                    CertQty = ReportBase.ParseDecimal(x[9]),
                    OrgQty = ReportBase.ParseDecimal(x[10]),
                    Ors = ReportBase.ParseString(x[11]),
                    DrCr = ReportBase.ParseString(x[12]),
                    StampDutyAmt = ReportBase.ParseString(x[13]),
                    Clicode = ReportBase.ParseString(x[15]),
                    Clientname1 = ReportBase.ParseString(x[16]),
                    Cdbenno = ReportBase.ParseString(x[17]),
                    Dscheme = ReportBase.ParseString(x[18]),
                    IsDemat = ReportBase.ParseInt(x[19]),
                    Family = ReportBase.ParseString(x[5]),
                    FamilyName = ReportBase.ParseString(x[6]),
                    ProcessDate = ReportBase.ParseDateTime(x[20]),
                    DeliveryRate = ReportBase.ParseDouble(x[21]),
                    SettledClicode = ReportBase.ParseString(x[22])

                }).ToList();
            }
            // The list is built eagerly with ToList, so later changes to dt do not reach the
            // report data.
            return lstData;
        }
        private void GroupHeader2BeforePrint(object sender, PrintEventArgs e)
        {
        }
        private void ReportHeader1BeforePrint(object sender, PrintEventArgs e)
        {
        }
        private void detailBeforePrint(object sender, PrintEventArgs e)
        {

            // xrLabel2 carries the current row's key, which depends on the form-type binding: a
            // scrip name in client mode, a client code in scrip mode.
            val = xrLabel2.Text;
            if (val == total)
            {
                sumOfAmount += string.IsNullOrWhiteSpace(xrLabel8.Text) ? 0 : Convert.ToDouble(xrLabel8.Text);
            }
        }
        private void XrLabel33_TextChanged(object sender, TextFormatEventArgs e)
        {
        }
        private void GroupFooter2BeforePrint(object sender, PrintEventArgs e)
        {
            // Writes the total only when the current key matches the captured one. sumOfAmount is
            // reset at the group header, so each group's figure covers only its own rows. For
            // example, 100 in the first group and 50 in the second print as 100 and then 50.
            val = xrLabel2.Text;
            // When the footer's key differs from the captured one, xrLabel10 is left as it was, so
            // it can still show an earlier group's total.
            if (val == total)
            {
                // The sum uses default double formatting, so 15.5 prints as "Total Market Value
                // (Rs) : 15.5" with no fixed decimals.
                xrLabel10.Text = string.Format("Total Market Value (Rs) : {0}", sumOfAmount);
            }
        }
        private void GroupHeader2BeforePrint_1(object sender, EventArgs e)
        {
            // Runs once per group before its rows, so the first row's xrLabel2 text becomes the
            // key that later detail rows are compared against.
            total = xrLabel2.Text;
            sumOfAmount = 0d;
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, then always hands
            // off to the base report.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
