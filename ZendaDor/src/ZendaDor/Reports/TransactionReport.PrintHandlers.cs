/*
 * Print-time event handlers for a DevExpress transaction report. The report-level BeforePrint
 * handler loads the rows, either from an XML file beside the application or from dataSet, sets up
 * grouping and label bindings for the chosen report type, and binds the converted rows as the
 * DataSource. Per-control handlers then rewrite label text as bands print, deriving differences,
 * percentages and Debit/Credit from summaries. These handlers share the fields qtysum, brksum,
 * Y_BuyTot and X_SaleTot, and the running footer totals are zeroed by the report-level handler
 * before printing. StringLS and DoubleLS turn raw cell values into text or numbers, using defaults
 * for blank values.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using TelteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ZendaDor.Reports
{
    public partial class TransactionReport : SolvoRa.Report.ReportBase
    {
        private void TransactionReport_BeforePrint(object sender, EventArgs e)
        {
            // The logo is drawn only when the stream holds data; an empty or null stream leaves
            // the picture box unchanged.
            if (ReportLogo != null && ReportLogo.Length > 0)
            {
                picReportHeader.Image = Image.FromStream(ReportLogo);
            }
            // Zeroes the running totals that FooterPaper_BeforePrint adds to, so a reprint does
            // not add onto the previous run.
            Y_BuyTot = 0;
            X_SaleTot = 0;
            bool readFromFile = false;
            if (!string.IsNullOrEmpty(Convert.ToString(FileName.Value)))
            {
                // The file name comes from the FileName parameter, with ".xml" appended, and is
                // looked up in the application's base directory; a missing file falls back to
                // dataSet below.
                string FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + Convert.ToString(FileName.Value) + ".xml";
                if (System.IO.File.Exists(FilePath))
                    using (XmlReader reader = XmlReader.Create(FilePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    {
                        ds_Transactions.ReadXml(reader);
                        readFromFile = true;
                    }
            }
            lblDate.Text = Convert.ToString(sDate.Value);
            lblPeriodTo.Text = Convert.ToString(eDate.Value);
            lblPeriodFrom.Text = Convert.ToString(sPeriod.Value);
            // When no XML file was read just above, dataSet is used as the data to bind.
            if (!readFromFile)
                ds_Transactions = dataSet;
            lstTransactions = FillTransactions(ds_Transactions);
            // Only "HalfOrdWise", "HalfOrdWiseDT" and "PriceWise" add the first two group levels
            // and the header bindings. Any other value gets only the GroupHeader3 fields. Group
            // fields and bindings are added each time this handler runs.
            if (Convert.ToString(reportType.Value) == "HalfOrdWise" || Convert.ToString(reportType.Value) == "HalfOrdWiseDT")
            {
                // The DT variant changes two captions and otherwise groups like "HalfOrdWise":
                // order, then customer/branch/price.
                if (Convert.ToString(reportType.Value) == "HalfOrdWiseDT")
                {
                    lblOrderDateCaption.Text = "DATE TIME";
                    lblOrderDateDetails.Text = "OrderDateDetails";
                };
                GroupField gr1 = new GroupField("OrderName");
                GroupHeader1.GroupFields.Add(gr1);
                //Subgroup          
                GroupField gr2 = new GroupField("CustRef");
                GroupHeader2.GroupFields.Add(gr2);
                GroupField gr3 = new GroupField("BranchRef");
                GroupHeader2.GroupFields.Add(gr3);
                GroupField gr4 = new GroupField("PriceName");
                GroupHeader2.GroupFields.Add(gr4);
                lblBrokerName.DataBindings.Add("Text", null, "CustRef");
                lblSegmentName.DataBindings.Add("Text", null, "CompanyRef");
                lblOrderNumber.DataBindings.Add("Text", null, "OrderName");
            }
            else if (Convert.ToString(reportType.Value) == "PriceWise")
            {
                // PriceWise swaps the grouping to customer first, order second, and relabels or
                // hides the header captions to match.
                GroupField gr1 = new GroupField("CustRef");
                GroupHeader1.GroupFields.Add(gr1);
                //Subgroup          
                GroupField gr2 = new GroupField("OrderName");
                GroupHeader2.GroupFields.Add(gr2);
                GroupField gr3 = new GroupField("BranchRef");
                GroupHeader2.GroupFields.Add(gr3);
                GroupField gr4 = new GroupField("PriceName");
                GroupHeader2.GroupFields.Add(gr4);
                lblBrokerCaption.Text = "Customer";
                lblSegmentCaption.Text = "Segment";
                lblOrderDateCaption.Text = "Broker";
                lblOrderDateDetails.Text = "Price";
                lblOrderNoHeader.Visible = false;
                lblPeriodTo.Visible = false;
                lblBrokerName.DataBindings.Add("Text", null, "OrderName");
                lblSegmentName.DataBindings.Add("Text", null, "CompanyRef");
                lblOrderNumber.DataBindings.Add("Text", null, "CustRef");
            }

            // These contract-level groups apply to every report type and sit inside whichever
            // outer groups were added above.
            GroupField GroupField2 = new GroupField("ContractDate");
            GroupField GroupField3 = new GroupField("Term");
            GroupField GroupField4 = new GroupField("IsBuySell");
            GroupField GroupField5 = new GroupField("ContractRef");

            GroupHeader3.GroupFields.Add(GroupField2);
            GroupHeader3.GroupFields.Add(GroupField3);
            GroupHeader3.GroupFields.Add(GroupField4);
            GroupHeader3.GroupFields.Add(GroupField5);

            // Binding last means the groups and bindings above are in place before rows reach the
            // bands.
            DataSource = lstTransactions;
        }

        private void Qty_Qty_BeforePrint(object sender, TextFormatEventArgs e)
        {
            // Stores the value being formatted so that TransactionEntity_BeforePrint1 can compare
            // it with brksum.
            qtysum = Convert.ToDouble(e.Value);
        }

        private void xrPaperQty_Brokerage_BeforePrint(object sender, TextFormatEventArgs e)
        {
            brksum = Convert.ToDouble(e.Value);
        }

        private void xrPaperQty_Qty_BeforePrint(object sender, PrintEventArgs e)
        {
            // Text longer than 8 characters keeps only its last 8, so "1234567890" prints as
            // "34567890".
            if (xrPaperQty_Buy.Text.Trim() != string.Empty & xrPaperQty_Buy.Text.Trim().Length > 8)
                xrPaperQty_Buy.Text = (xrPaperQty_Buy.Text.PadLeft(9)).Substring((xrPaperQty_Buy.Text.Length) - 8, 8);
        }

        private void xrPaperQty_Price_BeforePrint(object sender, PrintEventArgs e)
        {
            if (xrPaperQty_Sale.Text.Trim() != string.Empty & xrPaperQty_Sale.Text.Trim().Length > 8)
                xrPaperQty_Sale.Text = (xrPaperQty_Sale.Text.PadLeft(9)).Substring((xrPaperQty_Sale.Text.Length) - 8, 8);
        }

        private void GroupFooterBrokerage_BeforePrint(object sender, PrintEventArgs e)
        {
            // The brokerage footer is hidden only when the xrLabel77 summary equals 1; any other
            // result shows it.
            GroupFooterBrokerage.Visible = Convert.ToInt16(xrLabel77.Summary.GetResult()) == 1 ? false : true;
        }

        private void xrPaperQty_Difference_BeforePrint(object sender, PrintEventArgs e)
        {
            // Both values must be present. For example, brokerage 12.5 and price 10 give 2.5,
            // formatted as "02.50".
            if (xrPaperQty_Brokerage.Text != "" & xrPaperQty_Price.Text != "")
            {
                double BrokValue = Convert.ToDouble(xrPaperQty_Brokerage.Text);
                double Premium = Convert.ToDouble(xrPaperQty_Price.Text);
                xrPaperQty_Difference.Text = string.Format("{0:00.00}", BrokValue - Premium);
            }
        }

        private void StatutoryCharges_BeforePrint(object sender, PrintEventArgs e)
        {
            // Strips the literal "[PaperName] " token, trailing space included, from the charges
            // text.
            StatutoryCharges.Text = StatutoryCharges.Text.Replace("[PaperName] ", string.Empty);
        }

        private void xrPaperQty_Brok_BeforePrint(object sender, PrintEventArgs e)
        {
            if (xrPaperQty_Bought.Text != "")
            {
                double Qty = Convert.ToDouble(xrPaperQty_Bought.Text);
                // The percentage is the delivered total from xrLabel59 over the bought quantity.
                // For example, 50 against 200 gives 25, printed as "25.00". When the total is zero
                // or less, the label keeps its old text.
                double TotalDelQty = Convert.ToDouble(xrLabel59.Summary.GetResult());
                double Per = 0;
                if (TotalDelQty > 0)
                    Per = (TotalDelQty * 100) / Qty;
                if (Per > 0)
                    xrPaperQty_PerDel.Text = string.Format("{0:00.00}", Per);
            }
        }

        private void GroupFooter5_BeforePrint(object sender, EventArgs e)
        {

        }

        private void xrPaperQty_Delcare_BeforePrint(object sender, PrintEventArgs e)
        {
            // Runs when either side has text, and a blank side counts as 0. For example, 120
            // bought and 35 sold print "155" into xrPaperQty_Bought, which
            // xrPaperQty_Brok_BeforePrint reads as its quantity.
            if (xrPaperQty_DelBuy.Text != "" | xrPaperQty_DelSale.Text != "")
            {
                double Buy = xrPaperQty_DelBuy.Text != "" ? Convert.ToDouble(xrPaperQty_DelBuy.Text) : 0;
                double Sale = xrPaperQty_DelSale.Text != "" ? Convert.ToDouble(xrPaperQty_DelSale.Text) : 0;
                xrPaperQty_Bought.Text = string.Format("{0:000}", Buy + Sale);
            }
        }

        private void TransactionEntity_BeforePrint(object sender, PrintEventArgs e)
        {
            // Overwrites the shared qtysum and brksum with group summaries;
            // TransactionEntity_BeforePrint1 compares whichever values were set last.
            qtysum = Convert.ToDouble(Qtytot.Summary.GetResult());
            brksum = Convert.ToDouble(xrLabel73.Summary.GetResult());
            brksumfoot = qtysum - brksum;

            // Takes the absolute difference. For example, 1000 and 1250 give 250, printed as
            // "250", and 12 prints as "012". A zero difference leaves the label's text unchanged.
            if (brksumfoot < 0)
                brksumfoot = brksumfoot * -1;

            if (brksumfoot > 0)
                xrDuty_label.Text = string.Format("{0:000}", brksumfoot);
        }

        private void TransactionEntity_BeforePrint1(object sender, PrintEventArgs e)
        {
            // When the two sums are equal, neither branch runs and the label keeps its previous
            // text.
            if ((qtysum > brksum)) { xrDrCr_label.Text = "Debit"; }
            if ((qtysum < brksum)) { xrDrCr_label.Text = "Credit"; }
        }

        private void xrLabel37_BeforePrint(object sender, PrintEventArgs e)
        {

        }

        private void xrLabel65_BeforePrint(object sender, PrintEventArgs e)
        {

        }
        private void xrLabel3_BeforePrint(object sender, PrintEventArgs e)
        {
        }
        private void xrLabel39_BeforePrint(object sender, PrintEventArgs e)
        {
        }
        private void xrLabel40_BeforePrint(object sender, PrintEventArgs e)
        {
        }
        private void xrLabel41_BeforePrint(object sender, PrintEventArgs e)
        {
        }
        private void xrLabel42_BeforePrint(object sender, PrintEventArgs e)
        {
        }

        private bool CheckChargesForRC(double ScripChg, double StampDutyChg, double ExchChg, double CGSTChg, double SGSTChg, double IGSTChg, double STTChg)
        {
            return false;
        }

        private void FooterPaper_BeforePrint(object sender, PrintEventArgs e)
        {
            // These totals add up across every footer printed in a run; they are reset when the
            // report starts printing. Blank text counts as 0.
            Y_BuyTot += DoubleLS(xrFooterBuyQty.Text);
            X_SaleTot += DoubleLS(xrFooterSaleQty.Text);
            // For example, footers of 100/40 and then 50/0 give totals 150 and 40 and a difference
            // of 110, shown as "150.00", "40.00" and "110.00".
            Z_Dif = Convert.ToDouble(Y_BuyTot - X_SaleTot);

            ldm_Transaction_vs_Paper.Text = string.Format("{0:0.00}", Y_BuyTot);
            ldm_Transaction_vs_Paper1.Text = string.Format("{0:0.00}", X_SaleTot);
            ldm_Transaction_vs_Paper2.Text = string.Format("{0:0.00}", Z_Dif);
        }
        private void StockCounter_OrderWise_BeforePrint(object sender, PrintEventArgs e)
        {
            // Each call creates two new rules and adds them to both the sheet and the label, so
            // repeated calls add duplicates.
            FormattingRule FormattingRule1 = new FormattingRule();
            FormattingRule FormattingRule2 = new FormattingRule();
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            FormattingRule1, FormattingRule2
            });
            FormattingRule1.DataSource = FormattingRule2.DataSource =  DataSource;

            // Values up to 3 get yellow and values from 18 up get light green. Values from 4 to 17
            // match neither rule and keep the default background.
            FormattingRule1.Condition = "SavewalletOrdertype<=3";
            FormattingRule2.Condition = "SavewalletOrdertype>=18";
            FormattingRule1.Formatting.BackColor = Color.Yellow;
            FormattingRule2.Formatting.BackColor = Color.LightGreen;
            xrPaperQty_OperatorName.FormattingRules.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] { FormattingRule1, FormattingRule2 });
        }
        public List<TransactionEntity> FillTransactions(DataTable dt, bool IsHalfOrderName = false)
        {
            // A null table gives null rather than an empty list. Otherwise there is one entity per
            // row, in row order.
            return dt != null ? dt.Rows.Cast<DataRow>().Select(row => new TransactionEntity()
            {

            }).ToList() : null;
        }

        public string StringLS(object ColumnValue, bool Nullval = true)
        {
            // Returns the trimmed text. A blank or DBNull value gives an empty string by default,
            // or "-" when Nullval is false.
            return Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value ? Convert.ToString(ColumnValue).Trim() : Nullval ? string.Empty : "-";
        }
        public double DoubleLS(object ColumnValue)
        {
            try
            {
                return Convert.ToString(ColumnValue).Trim() != string.Empty & ColumnValue != DBNull.Value ? Convert.ToDouble(ColumnValue) : 0;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
}
