using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;
using System.Globalization;
using System.Data;

namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillDerivatives : ReportBase
    {
        /// <summary>
        /// Titles the bill with the jurisdiction of the current row's nominee code, for example
        /// "Delhi Derivatives"; when no jurisdiction matches, the title keeps its designed text.
        /// </summary>
        private void c0d32e3a57606c9e7c5aa9210ef75777e(object sender,
                                                System.Drawing.Printing.PrintEventArgs e)
        {


            if (GetCurrentColumnValue("CNOMINEECODE") != null)
            {
                var filter = new ce80a0b6e38c2651ffa37f55046f73c72();
                filter.cdf1367c2a223f4b2ce0a5758b9334675
                                   = GetCurrentColumnValue("CNOMINEECODE").ToString();
                var jurisdictions = c0409203ede535a6c797d2ce8bee6587d.Where(filter.c6fa2ce3085521f4fe901b43798400dc6).ToList();
                if (jurisdictions.Count > 0)
                    c2662a842bf4f471926e9559ba95c8333.Text = jurisdictions.FirstOrDefault().JURIDICATION.Trim().ToString() + " Derivatives";
            }
        }

        private void cbe1f1350bbf572616844ccfc378ab10b(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            double amnt = 0;
            // Difference of the two totals; like the balance below, only its magnitude is shown,
            // so the sign is lost on the printed bill.
            amnt = Convert.ToDouble(ce020d0f14a2b8156b92a628f6bf72ff7) - Convert.ToDouble(ccd276ef305702def0f1da9434bd0553d);
            if (amnt < 0)
            {
                c23bc8089e60846dabb443c9279e45f55.Text = "₹ " + Math.Abs(amnt).ToString("#,##0.00", CultureInfo.InvariantCulture);
            }
            else
                c23bc8089e60846dabb443c9279e45f55.Text = "₹ " + amnt.ToString("#,##0.00", CultureInfo.InvariantCulture);
        }

        private void c236073d0f61b83ebe7df011dced2be4d(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            cea9e1aa6ae1e91d6a394db35cf704d32.Text = string.Format("{0:#,##0.00}", cf9b200e4560022f347413c00c24bcacd);
        }

        private void c469e5fe0ec85c155da58eaa7e99aa368(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            c0c21ee4099994ced75328d3effe52311.Text = string.Format("{0:#,##0.00}", c0f2953bed78bedf3f172644520d69155);


        }

        private void cc5fb79907922c834b89991fcfd901dd2(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        private void cbc85f9f5a0822fd4a0833c0393e82ee2(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Both balances are computed only when bill rows exist; otherwise the fields keep their
        /// earlier values and the labels their earlier text.
        /// </summary>
        private void c7519e0350b06a3a97771b9973a472f43(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            List<GetClientBill> BOs;
            if (cd726c2280604295493cff02247bb8e34 != null && cd726c2280604295493cff02247bb8e34.Count > 0)
            {
                BOs = cd726c2280604295493cff02247bb8e34.Where(S => S.PRODUCT_TYPE == "BOND Derivatives").ToList();

                // Sum over an empty list gives 0, not null, so .Value is only reached with a value
                // here; a row with a null DEBIT or CREDIT is skipped by the sum rather than
                // counted as zero.
                c58041b2c7c5219760dd92a05d891cc30 = BOs.Sum(a => a.DEBIT).Value;
                c9e75fcaf94c2a9593572d41b7196a308 = BOs.Sum(a => a.CREDIT).Value;
                // Positive means debits exceed credits, for example 1,500.00 debit less 400.00
                // credit shows 1,100.00.
                c46f0c325cb612dadcbfccff5be5fa604 = (c58041b2c7c5219760dd92a05d891cc30 - c9e75fcaf94c2a9593572d41b7196a308);
                cb153994327a58fb2544c6214013d70c0.Text = c46f0c325cb612dadcbfccff5be5fa604.ToString("#,##0.00", CultureInfo.InvariantCulture);
            }
            if (cd726c2280604295493cff02247bb8e34 != null && cd726c2280604295493cff02247bb8e34.Count > 0)
            {
                BOs = cd726c2280604295493cff02247bb8e34.Where(S => S.PRODUCT_TYPE == "Derivatives").ToList();
                // Only settlements whose SETT_NO contains "F1" and whose scheme is "$DERV20" count
                // toward the derivative balance, on top of the product type match.
                BOs = BOs.Where(S => S.SETT_NO.Contains("F1")).ToList();
                BOs = BOs.Where(S => S.SCHEME == "$DERV20").ToList();

                double BODB = BOs.Sum(a => a.DEBIT).Value;
                double BOCR = BOs.Sum(a => a.CREDIT).Value;

                c115d06dfba335cf78f54b9f165493741 = BODB - BOCR;
                c5820f7ff3951a9c66f3d6be8eb6a972c.Text = c115d06dfba335cf78f54b9f165493741.ToString("#,##0.00", CultureInfo.InvariantCulture);

            }
        }

        private void ceb9a2af882d8c09d6d250bdb86b1b5d1(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The sign is dropped before printing, so a net of -250.5 and one of 250.5 both read
            // "₹ 250.50".
            if (c115d06dfba335cf78f54b9f165493741 < 0)
                c5820f7ff3951a9c66f3d6be8eb6a972c.Text = "₹ " + Math.Abs(c115d06dfba335cf78f54b9f165493741).ToString("#,##0.00", CultureInfo.InvariantCulture);
            else
                c5820f7ff3951a9c66f3d6be8eb6a972c.Text = "₹ " + c115d06dfba335cf78f54b9f165493741.ToString("#,##0.00", CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Shows the ledger balance of the first bill matching the current nominee code; when
        /// nothing matches, the label keeps its designed text.
        /// </summary>
        private void c2df4fd7e14280278dc5feed2560a5a36(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (GetCurrentColumnValue("CNOMINEECODE") != null)
            {
                var filter = new c0499e362d3736f1019a0a9992f24ac80();
                filter.c11192d87c1efbc0773c2eeb69335418a
                                   = GetCurrentColumnValue("CNOMINEECODE").ToString();
                var bills = c4b353d2efde4b911516047dfbf2f14ee.Where(filter.c02f39381b5afff87db3aef9442bd6d51).ToList();
                if (bills.Count > 0)
                    cc596c68581234089432a9111594a7cb7.Text = "Total In AFTM Ledger: " + string.Format("{0:#,##0.00}", bills.FirstOrDefault().NLedgerBalance);
            }
        }

        private void c70b0c67386447760063cb27607a7b257(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The designer label text is blanked at print time so the placeholder never appears on
            // the bill; any other text is kept as it is.
            cf0183688948da3ab59667a46c32cb59d.Text = (cf0183688948da3ab59667a46c32cb59d.Text == "PREVIOUS OUTSTANDING") ? "" : cf0183688948da3ab59667a46c32cb59d.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released when disposing; the base class then runs its own
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
