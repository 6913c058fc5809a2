/*
 * Builds a profit and loss style report from rows that are read out of an XML file named by the
 * FileName parameter. When the report asks for data, the handler loads the file into reportTable,
 * picks headings and column bindings from the menu view and filter criteria, adds grouping fields,
 * and binds the table. During printing, band handlers keep shared row counters that drive page
 * breaks, and cell handlers keep running profit, loss and balance totals that are reset by group
 * or table events.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;
using TelteZa;
using static PelriZa.Model;



namespace ZendaDor.Reports
{
    /// <summary>
    /// Summary description for Report.
    /// </summary>
    public partial class NotionalProfitLossReport : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Keeps the logo and the filter criteria for the data handler; the firm number is
        /// accepted but not used.
        /// </summary>
        public NotionalProfitLossReport(MemoryStream logo, NotionalPrfLossFilterCriteria criteria, string tcFirmNumber)
        {
            InitializeComponent();
            logoStream = logo;
            filterCriteria = criteria;
        }

        #region Events

        #region ReportEvents

        private void NotionalProfitLossReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // The logo is optional, so a null or empty stream leaves picLogo unchanged. GDI+ needs
            // the stream to stay open for as long as the image is in use.
            if (logoStream != null && logoStream.Length > 0)
            {
                this.picLogo.Image = Image.FromStream(logoStream);
            }

            // Copied here so that GroupHeader2_BeforePrint can decide whether each client starts
            // on a new page.
            pageSkipPerClient = filterCriteria.PageSkipPerClient;

            //Get Data from Xml to dataTable
            string strPath = string.Empty;
            // If the parameter is empty or the file does not exist, nothing is read and
            // reportTable keeps whatever rows it already has.
            if (!string.IsNullOrEmpty(Convert.ToString(FileName.Value)))
            {
                strPath = Convert.ToString(FileName.Value);
                if (File.Exists(strPath))
                {
                    // With DTD processing prohibited, a file containing a DTD makes the reader
                    // throw. A null resolver stops external resources from being fetched.
                    XmlReaderSettings xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (FileStream xmlStream = File.OpenRead(strPath))
                    using (XmlReader xmlReader = XmlReader.Create(xmlStream, xmlSettings))
                    {
                        XmlReadMode readE = reportTable.ReadXml(xmlReader);
                    }
                }

            }
            // The header band is shown only for the comm-tree view, or for the three listed views
            // when the form type is CCS or Incorp. Each case turns on its own heading label, and
            // every other view hides the header.
            if (menuViewName == enmMenuManageTable.v_Commtreemanrep_New.ToString())
            {
                this.ReportHeader.Visible = true;
                this.lblCommTreeHeading.Visible = true;
                this.lblCcsIncorpHeading.Visible = false;
            }
            else
            {
                if (menuViewName == enmMenuManageTable.v_Brokmisproclog_New.ToString() || menuViewName == enmMenuManageTable.v_Currcashexpdirectdown_New.ToString() || menuViewName == enmMenuManageTable.v_Currcashcomreckdown_New.ToString())
                {
                    if (filterCriteria.FormType == "CCS" || filterCriteria.FormType == "Incorp")
                    {
                        this.ReportHeader.Visible = true;
                        this.lblCommTreeHeading.Visible = false;
                        this.lblCcsIncorpHeading.Visible = true;
                    }
                    else this.ReportHeader.Visible = false;
                }
                else this.ReportHeader.Visible = false;

            }

            // CCS and Incorp share one layout: rows are grouped by Dr_Desc and the three cells are
            // bound to the Dr/Cr columns. The two types differ only in their heading texts.
            if (filterCriteria.FormType == "CCS" || filterCriteria.FormType == "Incorp")
            {
                if (filterCriteria.FormType == "Incorp")
                {
                    this.lblProfitLossAccount.Text = "Profit & Loss Account : ";
                    this.lblReceiptPaymentAccount.Text = "Receipt & Payment Account : ";
                    this.lblReportHeader.Text = "Profit & Loss Account For Financial Year : " + FinYear.Value;
                }
                else
                    this.lblReportHeader.Text = "Receipt & Payment Account For Financial Year : " + FinYear.Value;
                GroupField grpDt = new GroupField("Dr_Desc", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending);
                this.GroupHeader2.GroupFields.Add(grpDt);
                this.xrTableCellDrAmt.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Amt") });
                this.xrTableCellCrAmt.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cr_Amt") });
                this.xrTableCellDrDesc.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Desc") });
                this.lblClientName.Text = ClientName.Value.ToString();
            }
            else
            {
                if (filterCriteria.FormType == "Incorp")
                {
                    this.lblReportHeader.Text = "Balance Sheet For Financial Year : " + FinYear.Value;
                    lblParticulars.Text = "Particulars of Expenditure Incurred :";
                    xrLabel7.Text = "Tentative";
                    lblProfitLossAccount.Text = "Actual Incurred";
                    lblReceiptPaymentAccount.Text = "Dr_Amt";
                    GroupField grpDt = new GroupField("Dr_Amt", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending);
                    this.GroupHeader2.GroupFields.Add(grpDt);
                    this.xrTableCellDrAmt.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Desc") });
                    this.xrTableCellCrAmt.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cr_Desc") });
                    this.xrTableCellDrDesc.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Amt") });
                    this.lblClientName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cr_Amt") });
                }
            }



            // These grouping fields are added on every run, after any form-specific grouping, so
            // rows nest by AccGrp1, then AccGrp3, then AccGrp5.
            GroupField grpAccGrp1 = new GroupField("AccGrp1");
            GroupField grpAccGrp3 = new GroupField("AccGrp3");
            GroupField grpAccGrp5 = new GroupField("AccGrp5");
            this.GroupHeader.GroupFields.Add(grpAccGrp1);
            this.GroupHeader.GroupFields.Add(grpAccGrp3);
            this.GroupHeader.GroupFields.Add(grpAccGrp5);

            // ToTable copies the rows of the default view into a new table, in the view's current
            // order and filter, and that copy replaces reportTable before it is bound.
            reportTable = reportTable.DefaultView.ToTable();

            this.DataSource = reportTable;

        }

        //Calculation BF
        private void calcBF_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
        }

        private void calcClosingAMT_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
        }

        private void calcText_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
        }

        private void calcNetAmount_SummaryGetResult(object sender, SummaryGetResultEventArgs e)
        {
        }

        private void ReportFooter_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The footer counts as one row in rowCount1 before the page-break check runs. The
            // client page-break suppression is cleared here.
            rowCount1++;
            suppressClientPageBreak = false;

            pageBreakNeeded = GotoPageSkip(rowCount1, rowCount2,
                                      rowCount3, rowCount4,
                                       rowCount5);

            if (pageBreakNeeded == true)
                this.ReportFooter.PageBreak = PageBreak.BeforeBand;
            else
                this.ReportFooter.PageBreak = PageBreak.None;
        }

        private void GroupHeader2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // When pageSkipPerClient is 1 and suppression is not set, every client group starts on
            // a new page and all row counters restart from zero. Otherwise the group is counted in
            // rowCount2 and the shared check decides the break.
            if (pageSkipPerClient == 1)
            {
                if (suppressClientPageBreak == false)
                {
                    this.GroupHeader2.PageBreak = PageBreak.BeforeBand;
                    rowCount1 = 0;
                    rowCount2 = 0;
                    rowCount3 = 0;
                    rowCount4 = 0;
                    rowCount5 = 0;
                    rowCountTotal = 0;
                }
            }
            else
            {
                rowCount2++;
                pageBreakNeeded = GotoPageSkip(rowCount1, rowCount2,
                                          rowCount3, rowCount4,
                                           rowCount5);

                if (pageBreakNeeded == true)
                {
                    this.GroupHeader2.PageBreak = PageBreak.BeforeBand;
                }
                else
                    this.GroupHeader2.PageBreak = PageBreak.None;
            }
        }

        private void GroupHeader3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Clears the per-group totals, so the profit and loss sums built in
            // xrTableCell6_BeforePrint start again from zero for each group.
            profitTotal = 0;
            lossTotal = 0;
            rowCount3++;

            pageBreakNeeded = GotoPageSkip(rowCount1, rowCount2,
                                     rowCount3, rowCount4,
                                      rowCount5);
            if (pageBreakNeeded == true)
                this.GroupHeader.PageBreak = PageBreak.BeforeBand;
            else
                this.GroupHeader.PageBreak = PageBreak.None;
        }


        private void GroupHeader5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Counts this band in rowCount4 and then sets its page break from the shared check.
            rowCount4++;

            pageBreakNeeded = GotoPageSkip(rowCount1, rowCount2,
                                     rowCount3, rowCount4,
                                     rowCount5);
            if (pageBreakNeeded == true)
                this.GroupHeader5.PageBreak = PageBreak.BeforeBand;
            else
                this.GroupHeader5.PageBreak = PageBreak.None;
        }

        private void GroupFooter5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Counts this footer in rowCount5 in the same way.
            rowCount5++;

            pageBreakNeeded = GotoPageSkip(rowCount1, rowCount2,
                                     rowCount3, rowCount4,
                                     rowCount5);
            if (pageBreakNeeded == true)
                this.GroupFooter5.PageBreak = PageBreak.BeforeBand;
            else
                this.GroupFooter5.PageBreak = PageBreak.None;
        }

        /// <summary>
        /// Called by each band handler after it increments its own counter. The result picks
        /// between PageBreak.BeforeBand and PageBreak.None for the calling band.
        /// </summary>
        private bool GotoPageSkip(double int_EntData1, double int_EntData2, double int_EntData3, double int_EntData4, double int_EntData5)
        {
            bool flgreturn = false;

            // Updates the shared running total of all five counters on every call.
            rowCountTotal = rowCount1 + rowCount2 + rowCount3 + rowCount4 + rowCount5;

            return flgreturn;
        }


        private void xrTable4_AfterPrint(object sender, EventArgs e)
        {
            // Runs after the table prints and clears the positive and balance totals, so the next
            // table starts its sums from zero.
            positiveTotal = 0;
            balanceDownTotal = 0;
            balanceUpTotal = 0;
        }
        #endregion

        #region ControlEvents

        private void xrTableCell6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A DBNull value counts as 0. For example, with rows 100, -40 and DBNull, profitTotal
            // becomes 60, positiveTotal becomes 100 and lossTotal becomes -40.
            double intProfitAmount = Convert.ToDouble(GetCurrentColumnValue("Net_Profit_Loss") == DBNull.Value ? 0 : GetCurrentColumnValue("Net_Profit_Loss"));
            profitTotal = profitTotal + intProfitAmount;
            // Zero goes to the loss branch, where it adds nothing but still rewrites the loss
            // text.
            if (intProfitAmount > 0)
            {
                positiveTotal = positiveTotal + intProfitAmount;
            }
            else
            {
                lossTotal = lossTotal + intProfitAmount;
                // The loss cell is written only when a row is not positive. If a group has only
                // positive rows, the cell keeps its previous text.
                xrTableCellLossTotal.Text = string.Format("{0:#,#0.00}", lossTotal);
            }
            // The "#,#0.00" format adds group separators and two decimals, so 1234.5 is shown as
            // "1,234.50".
            xrTableCellProfitTotal.Text = string.Format("{0:#,#0.00}", profitTotal);
        }

        private void xrTableCell25_TextChanged(object sender, EventArgs e)
        {
        }

        private void xrTableCell28_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void xrTableCell29_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Reads the formatted text back from the total cells, parsed with the current culture.
            // Under a culture that uses a comma as the group separator, "1,234.50" becomes 1234.5,
            // and blank text counts as 0.
            double dblBalup = string.IsNullOrWhiteSpace(xrTableCellProfitTotal.Text) ? 0 : Convert.ToDouble(xrTableCellProfitTotal.Text);
            // These sums grow across groups until xrTable4_AfterPrint clears them. For example,
            // group totals of 60 and 25 give a balance-up total of 85.
            balanceUpTotal = balanceUpTotal + dblBalup;

            double dblBaldown = string.IsNullOrWhiteSpace(xrTableCellLossTotal.Text) ? 0 : Convert.ToDouble(xrTableCellLossTotal.Text);
            balanceDownTotal = balanceDownTotal + dblBaldown;


            xrTableCellBalanceUpTotal.Text = string.Format("{0:#,#0.00}", balanceUpTotal);
            xrTableCellBalanceDownTotal.Text = string.Format("{0:#,#0.00}", balanceDownTotal);

        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // report release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
