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
            c6b8d1856b8d2e23d12c894320789ade3 = logo;
            ca965296d6eb4c80dd4608fc407aa7f3c = criteria;
        }

        #region Events

        #region ReportEvents

        private void NotionalProfitLossReport_DataSourceDemanded(object sender, EventArgs e)
        {
            // The logo is loaded only from a non-empty stream. An empty or missing stream leaves
            // the picture as designed.
            if (c6b8d1856b8d2e23d12c894320789ade3 != null && c6b8d1856b8d2e23d12c894320789ade3.Length > 0)
            {
                this.c301e5114a344cf4883a6dc1a30ff3455.Image = Image.FromStream(c6b8d1856b8d2e23d12c894320789ade3);
            }

            // The page-skip setting is read once per data load. GroupHeader2 then uses it to
            // choose between a forced break per client and counter-based breaks.
            cafbf24d0ff69a8d90f24ea2652de66d8 = ca965296d6eb4c80dd4608fc407aa7f3c.PageSkipPerClient;

            //Get Data from Xml to dataTable
            string strPath = string.Empty;
            // With no file name, or a path that does not exist, nothing is read and the table
            // keeps whatever rows it already had.
            if (!string.IsNullOrEmpty(Convert.ToString(FileName.Value)))
            {
                strPath = Convert.ToString(FileName.Value);
                if (File.Exists(strPath))
                {
                    // DTD processing is prohibited and no resolver is set, so the XML file cannot
                    // pull in external entities or documents.
                    XmlReaderSettings xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (FileStream xmlStream = File.OpenRead(strPath))
                    using (XmlReader xmlReader = XmlReader.Create(xmlStream, xmlSettings))
                    {
                        // ReadXml adds the rows from the file to the table. The table's schema has
                        // to match the elements in the file.
                        XmlReadMode readE = c0cc3776e41665c47d2565474f4a8260c.ReadXml(xmlReader);
                    }
                }

            }
            // The menu view decides which three bands are visible. The CCS and Incorp layout
            // applies only to the three listed views, and every other view hides the first band.
            if (ccbe36ee573b8c0da4b4cc3fadbfe4d07 == enmMenuManageTable.v_Commtreemanrep_New.ToString())
            {
                this.c7b17ce235136132685a22a1c56ed058e.Visible = true;
                this.cfe639275a411725278c32cfb567f840c.Visible = true;
                this.c5ad237a123cef734f728530d536bab26.Visible = false;
            }
            else
            {
                if (ccbe36ee573b8c0da4b4cc3fadbfe4d07 == enmMenuManageTable.v_Brokmisproclog_New.ToString() || ccbe36ee573b8c0da4b4cc3fadbfe4d07 == enmMenuManageTable.v_Currcashexpdirectdown_New.ToString() || ccbe36ee573b8c0da4b4cc3fadbfe4d07 == enmMenuManageTable.v_Currcashcomreckdown_New.ToString())
                {
                    if (ca965296d6eb4c80dd4608fc407aa7f3c.FormType == "CCS" || ca965296d6eb4c80dd4608fc407aa7f3c.FormType == "Incorp")
                    {
                        this.c7b17ce235136132685a22a1c56ed058e.Visible = true;
                        this.cfe639275a411725278c32cfb567f840c.Visible = false;
                        this.c5ad237a123cef734f728530d536bab26.Visible = true;
                    }
                    else this.c7b17ce235136132685a22a1c56ed058e.Visible = false;
                }
                else this.c7b17ce235136132685a22a1c56ed058e.Visible = false;

            }

            // This check compares the same form type again, separately from the view check above,
            // so titles and bindings follow the form type whatever view was chosen.
            if (ca965296d6eb4c80dd4608fc407aa7f3c.FormType == "CCS" || ca965296d6eb4c80dd4608fc407aa7f3c.FormType == "Incorp")
            {
                if (ca965296d6eb4c80dd4608fc407aa7f3c.FormType == "Incorp")
                {
                    this.c1017e8ec9ecd731c14592c09f962016a.Text = "Profit & Loss Account : ";
                    this.cbd99cba4dd5884d4ff981db7497a7a08.Text = "Receipt & Payment Account : ";
                    this.lblReportHeader.Text = "Profit & Loss Account For Financial Year : " + FinYear.Value;
                }
                else
                    this.lblReportHeader.Text = "Receipt & Payment Account For Financial Year : " + FinYear.Value;
                // The detail group is sorted by Dr_Desc ascending, and the amount and description
                // cells are bound to Dr_Amt, Cr_Amt and Dr_Desc.
                GroupField grpDt = new GroupField("Dr_Desc", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending);
                this.ce0347ed9a0b21bbe98befe5242b5afa2.GroupFields.Add(grpDt);
                this.c188f16ef97e08f32f4937daa5614e2a7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Amt") });
                this.c91e6c4174ffae02dcfac148b377312cc.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cr_Amt") });
                this.c83f9efa40045583f36b08631232c1b22.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Desc") });
                this.cee32614e16abcf99d5012a37b11b742b.Text = ClientName.Value.ToString();
            }
            else
            {
                // This branch runs only when the form type is neither CCS nor Incorp, yet it tests
                // for Incorp, so its Balance Sheet setup is never reached.
                if (ca965296d6eb4c80dd4608fc407aa7f3c.FormType == "Incorp")
                {
                    this.lblReportHeader.Text = "Balance Sheet For Financial Year : " + FinYear.Value;
                    ce668c53c22a504ddb4910b57a67ed5a7.Text = "Particulars of Expenditure Incurred :";
                    c17de8ec765f3c4ecde6114a0c5e15a68.Text = "Tentative";
                    c1017e8ec9ecd731c14592c09f962016a.Text = "Actual Incurred";
                    cbd99cba4dd5884d4ff981db7497a7a08.Text = "Dr_Amt";
                    GroupField grpDt = new GroupField("Dr_Amt", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending);
                    this.ce0347ed9a0b21bbe98befe5242b5afa2.GroupFields.Add(grpDt);
                    this.c188f16ef97e08f32f4937daa5614e2a7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Desc") });
                    this.c91e6c4174ffae02dcfac148b377312cc.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cr_Desc") });
                    this.c83f9efa40045583f36b08631232c1b22.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Dr_Amt") });
                    this.cee32614e16abcf99d5012a37b11b742b.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cr_Amt") });
                }
            }



            // The three AccGrp levels are added in the order 1, 3, 5, which sets how the data is
            // nested. Each reload adds them again, on top of any group fields already there.
            GroupField grpAccGrp1 = new GroupField("AccGrp1");
            GroupField grpAccGrp3 = new GroupField("AccGrp3");
            GroupField grpAccGrp5 = new GroupField("AccGrp5");
            this.cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(grpAccGrp1);
            this.cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(grpAccGrp3);
            this.cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(grpAccGrp5);

            // DefaultView.ToTable() copies the rows in the view's current order and filter into a
            // new table, so the report binds to a snapshot rather than to the loaded table's view.
            c0cc3776e41665c47d2565474f4a8260c = c0cc3776e41665c47d2565474f4a8260c.DefaultView.ToTable();

            this.DataSource = c0cc3776e41665c47d2565474f4a8260c;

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
            // The footer counter is raised before the sum is taken, so the combined count includes
            // this footer.
            c98c96d38d95ab166209ff2ae39df2ff7++;
            // Clearing this flag lets the next GroupHeader2 force a page break and reset every
            // counter when one page per client is set.
            c0a77f6a89f2d04e9914eebda99d2e896 = false;

            c70d6921dbb22585236529a2c6f04e53e = GotoPageSkip(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6,
                                      c5b3305faa986c3d16062954c27a0fd24, c2047f9616746bfc400c3a7a6dda919cf,
                                       c957f9a09f2f64587b522586868281a40);

            if (c70d6921dbb22585236529a2c6f04e53e == true)
                this.c88b4bcdeb5bba78064d02792b0750146.PageBreak = PageBreak.BeforeBand;
            else
                this.c88b4bcdeb5bba78064d02792b0750146.PageBreak = PageBreak.None;
        }

        private void GroupHeader2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // When the skip setting is 1, each new client starts on a new page and all five
            // counters and their sum go back to zero. Otherwise the header counter goes up and the
            // skip check decides the break.
            if (cafbf24d0ff69a8d90f24ea2652de66d8 == 1)
            {
                if (c0a77f6a89f2d04e9914eebda99d2e896 == false)
                {
                    this.ce0347ed9a0b21bbe98befe5242b5afa2.PageBreak = PageBreak.BeforeBand;
                    c98c96d38d95ab166209ff2ae39df2ff7 = 0;
                    c37eceebd800b9a527eb7bfd2644272e6 = 0;
                    c5b3305faa986c3d16062954c27a0fd24 = 0;
                    c2047f9616746bfc400c3a7a6dda919cf = 0;
                    c957f9a09f2f64587b522586868281a40 = 0;
                    cce6432331f54bb62cd5d6b7b4d525210 = 0;
                }
            }
            else
            {
                c37eceebd800b9a527eb7bfd2644272e6++;
                c70d6921dbb22585236529a2c6f04e53e = GotoPageSkip(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6,
                                          c5b3305faa986c3d16062954c27a0fd24, c2047f9616746bfc400c3a7a6dda919cf,
                                           c957f9a09f2f64587b522586868281a40);

                if (c70d6921dbb22585236529a2c6f04e53e == true)
                {
                    this.ce0347ed9a0b21bbe98befe5242b5afa2.PageBreak = PageBreak.BeforeBand;
                }
                else
                    this.ce0347ed9a0b21bbe98befe5242b5afa2.PageBreak = PageBreak.None;
            }
        }

        private void GroupHeader3_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Both profit and loss totals reset at each AccGrp header, so they never carry across
            // groups.
            cb3c3fa28f1c9da754c71e6bed5d5b6ee = 0;
            c1ce5f63345000f9a9051f70564f47c16 = 0;
            c5b3305faa986c3d16062954c27a0fd24++;

            c70d6921dbb22585236529a2c6f04e53e = GotoPageSkip(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6,
                                     c5b3305faa986c3d16062954c27a0fd24, c2047f9616746bfc400c3a7a6dda919cf,
                                      c957f9a09f2f64587b522586868281a40);
            if (c70d6921dbb22585236529a2c6f04e53e == true)
                this.cd68187761a5b4f789ddcc351c83a14b2.PageBreak = PageBreak.BeforeBand;
            else
                this.cd68187761a5b4f789ddcc351c83a14b2.PageBreak = PageBreak.None;
        }


        private void GroupHeader5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            c2047f9616746bfc400c3a7a6dda919cf++;

            c70d6921dbb22585236529a2c6f04e53e = GotoPageSkip(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6,
                                     c5b3305faa986c3d16062954c27a0fd24, c2047f9616746bfc400c3a7a6dda919cf,
                                     c957f9a09f2f64587b522586868281a40);
            if (c70d6921dbb22585236529a2c6f04e53e == true)
                this.c3b27d4157d18f3ba4c1b71fc1bdc161e.PageBreak = PageBreak.BeforeBand;
            else
                this.c3b27d4157d18f3ba4c1b71fc1bdc161e.PageBreak = PageBreak.None;
        }

        private void GroupFooter5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            c957f9a09f2f64587b522586868281a40++;

            c70d6921dbb22585236529a2c6f04e53e = GotoPageSkip(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6,
                                     c5b3305faa986c3d16062954c27a0fd24, c2047f9616746bfc400c3a7a6dda919cf,
                                     c957f9a09f2f64587b522586868281a40);
            if (c70d6921dbb22585236529a2c6f04e53e == true)
                this.c8e7ec5fd82fe13030f9b88ac9517f0f1.PageBreak = PageBreak.BeforeBand;
            else
                this.c8e7ec5fd82fe13030f9b88ac9517f0f1.PageBreak = PageBreak.None;
        }

        private bool GotoPageSkip(double int_EntData1, double int_EntData2, double int_EntData3, double int_EntData4, double int_EntData5)
        {
            bool flgreturn = false;

            // The stored sum always comes from the fields, not from the arguments passed in. For
            // example, counters of 1, 2, 3, 0 and 1 give 7.
            cce6432331f54bb62cd5d6b7b4d525210 = c98c96d38d95ab166209ff2ae39df2ff7 + c37eceebd800b9a527eb7bfd2644272e6 + c5b3305faa986c3d16062954c27a0fd24 + c2047f9616746bfc400c3a7a6dda919cf + c957f9a09f2f64587b522586868281a40;

            return flgreturn;
        }


        private void xrTable4_AfterPrint(object sender, EventArgs e)
        {
            // Resetting after the table prints starts the next block's positive, negative and
            // balance totals from zero.
            cf2cbcd0fa9452bfa98b327a6bd59bbbe = 0;
            ca2b4d926c37e629f5c27fafbc71e8af9 = 0;
            cb058d302460f1fcaaddf2b5460999ed6 = 0;
        }
        #endregion

        #region ControlEvents

        private void xrTableCell6_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A null Net_Profit_Loss counts as 0, so a row with no amount still reaches the
            // running totals without a conversion error.
            double intProfitAmount = Convert.ToDouble(GetCurrentColumnValue("Net_Profit_Loss") == DBNull.Value ? 0 : GetCurrentColumnValue("Net_Profit_Loss"));
            // This running total resets in GroupHeader3_BeforePrint, so it covers one AccGrp
            // group. For example, rows of 500 and -200 leave it at 300.
            cb3c3fa28f1c9da754c71e6bed5d5b6ee = cb3c3fa28f1c9da754c71e6bed5d5b6ee + intProfitAmount;
            // Zero counts as a loss here, so only amounts strictly above zero go into the positive
            // total.
            if (intProfitAmount > 0)
            {
                cf2cbcd0fa9452bfa98b327a6bd59bbbe = cf2cbcd0fa9452bfa98b327a6bd59bbbe + intProfitAmount;
            }
            else
            {
                c1ce5f63345000f9a9051f70564f47c16 = c1ce5f63345000f9a9051f70564f47c16 + intProfitAmount;
                // The negative total is written to its cell only when a loss row prints. After a
                // profit row, the cell keeps the last loss total shown.
                cadab28dd657562e71b495869ce3e5b2d.Text = string.Format("{0:#,#0.00}", c1ce5f63345000f9a9051f70564f47c16);
            }
            c3a7193483f7f309ca8c12a4d44be5c57.Text = string.Format("{0:#,#0.00}", cb3c3fa28f1c9da754c71e6bed5d5b6ee);
        }

        private void xrTableCell25_TextChanged(object sender, EventArgs e)
        {
        }

        private void xrTableCell28_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void xrTableCell29_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // This reads the value back from the formatted cell text rather than from the field,
            // so it depends on xrTableCell6 printing first in the same pass. Blank text counts as
            // 0.
            double dblBalup = string.IsNullOrWhiteSpace(c3a7193483f7f309ca8c12a4d44be5c57.Text) ? 0 : Convert.ToDouble(c3a7193483f7f309ca8c12a4d44be5c57.Text);
            cb058d302460f1fcaaddf2b5460999ed6 = cb058d302460f1fcaaddf2b5460999ed6 + dblBalup;

            double dblBaldown = string.IsNullOrWhiteSpace(cadab28dd657562e71b495869ce3e5b2d.Text) ? 0 : Convert.ToDouble(cadab28dd657562e71b495869ce3e5b2d.Text);
            ca2b4d926c37e629f5c27fafbc71e8af9 = ca2b4d926c37e629f5c27fafbc71e8af9 + dblBaldown;


            // These totals keep growing until xrTable4_AfterPrint sets them back to zero.
            c04d1c161517c8816a566b8995552201b.Text = string.Format("{0:#,#0.00}", cb058d302460f1fcaaddf2b5460999ed6);
            cddf3c73d0e90166e7ed470796a612c96.Text = string.Format("{0:#,#0.00}", ca2b4d926c37e629f5c27fafbc71e8af9);

        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here, and only on an explicit dispose,
            // before the base report releases its own resources.
            if (disposing && (c1142bcb1eba6a58a071e4d80afece50e != null))
            {
                c1142bcb1eba6a58a071e4d80afece50e.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
