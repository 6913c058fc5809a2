/*
 * Fills the amount cells of a DevExpress report from their source cells at print time. Blank
 * sources count as zero, each amount is shown with two decimals, and a rounded copy of each is
 * shown as a whole figure. Page2DetailReport_BeforePrint does the main work for five rows: it
 * fills both columns and adds the rounded figures into the roundedAmountTotal field.
 * xrTableCell7_BeforePrint sums the formatted amount cells into amountTotal, and several cell
 * handlers re-round one rounded cell each as it prints. Totals are parsed back from formatted
 * text, so formatting and parsing both rely on the current culture.
 */
using System;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
namespace ZendaDor.Reports
{
    public partial class Form10DB : ReportBase
    {

        /// <summary>
        /// Runs before the band prints, and the order of steps matters. Sources are normalized
        /// first, then the amount cells are cleared and rebuilt. Only after each rounded cell is
        /// written is its text parsed back into the running total.
        /// </summary>
        private void Page2DetailReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Whitespace-only source text becomes empty, and any other text is kept untrimmed, so
            // "  " turns into "" while " 5" stays " 5".
            amountSourceCell1.Text = amountSourceCell1.Text.Trim() == "" ? "" : amountSourceCell1.Text;
            roundedAmountSourceCell1.Text = roundedAmountSourceCell1.Text.Trim() == "" ? "" : roundedAmountSourceCell1.Text;
            amountSourceCell2.Text = amountSourceCell2.Text.Trim() == "" ? "" : amountSourceCell2.Text;
            roundedAmountSourceCell2.Text = roundedAmountSourceCell2.Text.Trim() == "" ? "" : roundedAmountSourceCell2.Text;
            amountSourceCell3.Text = amountSourceCell3.Text.Trim() == "" ? "" : amountSourceCell3.Text;

            roundedAmountSourceCell3.Text = roundedAmountSourceCell3.Text.Trim() == "" ? "" : roundedAmountSourceCell3.Text;
            amountSourceCell4.Text = amountSourceCell4.Text.Trim() == "" ? "" : amountSourceCell4.Text;
            roundedAmountSourceCell4.Text = roundedAmountSourceCell4.Text.Trim() == "" ? "" : roundedAmountSourceCell4.Text;
            amountSourceCell5.Text = amountSourceCell5.Text.Trim() == "" ? "" : amountSourceCell5.Text;
            roundedAmountSourceCell5.Text = roundedAmountSourceCell5.Text.Trim() == "" ? "" : roundedAmountSourceCell5.Text;

            // Every copy cell gets the same text from sourceTextCell.
            copiedTextCell1.Text = sourceTextCell.Text;
            copiedTextCell2.Text = sourceTextCell.Text;
            copiedTextCell3.Text = sourceTextCell.Text;
            copiedTextCell4.Text = sourceTextCell.Text;
            copiedTextCell5.Text = sourceTextCell.Text;
            // The cells are emptied before being rebuilt below. If parsing a source throws a
            // FormatException, the cells not yet rebuilt stay empty rather than keep an earlier
            // figure.
            amountCell1.Text = "";
            amountCell2.Text = "";
            amountCell3.Text = "";
            amountCell4.Text = "";
            amountCell5.Text = "";
            // A blank source reads as "0.0". The n2 format follows the current culture, so 1234.5
            // shows as "1,234.50" where a comma groups thousands.
            amountCell1.Text = Convert.ToString( String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(amountSourceCell1.Text) ? "0.0" : amountSourceCell1.Text)));
            // The amount is rounded to cents first, then to a whole figure with halves going away
            // from zero: 12.5 gives "13.00" and -12.5 gives "-13.00". A blank source is read
            // as "0.0", as above.
            roundedAmountCell1.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(roundedAmountSourceCell1.Text) ? "0.0" : roundedAmountSourceCell1.Text),2),0, MidpointRounding.AwayFromZero)));
            this.roundedAmountTotal = this.roundedAmountTotal + Convert.ToDouble(roundedAmountCell1.Text.ToString().Trim() == "" ? "0.0" + roundedAmountCell1.Text : roundedAmountCell1.Text);
            amountCell2.Text = Convert.ToString(String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(amountSourceCell2.Text) ? "0.0" : amountSourceCell2.Text)));
            roundedAmountCell2.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(roundedAmountSourceCell2.Text) ? "0.0" : roundedAmountSourceCell2.Text),2), 0, MidpointRounding.AwayFromZero)));
            this.roundedAmountTotal = this.roundedAmountTotal + Convert.ToDouble(roundedAmountCell2.Text.ToString().Trim() == "" ? "0.0" + roundedAmountCell2.Text : roundedAmountCell2.Text);
            amountCell3.Text = Convert.ToString( String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(amountSourceCell3.Text) ? "0.0" : amountSourceCell3.Text)));
            roundedAmountCell3.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(roundedAmountSourceCell3.Text) ? "0.0" : roundedAmountSourceCell3.Text), 2), 0, MidpointRounding.AwayFromZero)));
            this.roundedAmountTotal = this.roundedAmountTotal + Convert.ToDouble(roundedAmountCell3.Text.ToString().Trim() == "" ? "0.0" + roundedAmountCell3.Text : roundedAmountCell3.Text);
            amountCell4.Text = Convert.ToString(String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(amountSourceCell4.Text) ? "0.0" : amountSourceCell4.Text)));
            roundedAmountCell4.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(roundedAmountSourceCell4.Text) ? "0.0" : roundedAmountSourceCell4.Text),2), 0, MidpointRounding.AwayFromZero)));
            this.roundedAmountTotal = this.roundedAmountTotal + Convert.ToDouble(roundedAmountCell4.Text.ToString().Trim() == "" ? "0.0" + roundedAmountCell4.Text : roundedAmountCell4.Text);
            amountCell5.Text = Convert.ToString( String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(amountSourceCell5.Text) ? "0.0" : amountSourceCell5.Text)));
            roundedAmountCell5.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(roundedAmountSourceCell5.Text) ? "0.0" : roundedAmountSourceCell5.Text),2), 0, MidpointRounding.AwayFromZero)));
            this.roundedAmountTotal = this.roundedAmountTotal + Convert.ToDouble(roundedAmountCell5.Text.ToString().Trim() == "" ? "0.0" + roundedAmountCell5.Text : roundedAmountCell5.Text);
            // Math.Round with a digit count rounds halves to even, but every addend is already
            // whole. So rounded figures of 13, 8, 0, 0 and 0 show "21.00".
            roundedAmountTotalCell.Text = Convert.ToString(String.Format("{0:n2}",System.Math.Round(this.roundedAmountTotal,0)));
        }
        private void XRLabel63_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }
        /// <summary>
        /// Re-rounds roundedAmountCell1 when it prints, and blank text becomes zero, shown as
        /// "0.00". A figure already written by Page2DetailReport_BeforePrint is whole, so "13.00"
        /// stays "13.00", while raw text such as "12.5" becomes "13.00".
        /// </summary>
        private void XrTableCell30_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            roundedAmountCell1.Text = string.IsNullOrWhiteSpace(roundedAmountCell1.Text.Trim()) ? "0.0" : roundedAmountCell1.Text;
            roundedAmountCell1.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(roundedAmountCell1.Text), 2), 0, MidpointRounding.AwayFromZero)));

        }

        /// <summary>
        /// Same re-rounding as for roundedAmountCell1, applied to roundedAmountCell3.
        /// </summary>
        private void xrTableCell16_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            roundedAmountCell3.Text = string.IsNullOrWhiteSpace(roundedAmountCell3.Text.Trim()) ? "0.0" : roundedAmountCell3.Text;
            roundedAmountCell3.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(roundedAmountCell3.Text), 2), 0, MidpointRounding.AwayFromZero)));
        }

        /// <summary>
        /// Same re-rounding as for roundedAmountCell1, applied to roundedAmountCell2.
        /// </summary>
        private void xrTableCell54_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            roundedAmountCell2.Text = string.IsNullOrWhiteSpace(roundedAmountCell2.Text.Trim()) ? "0.0" : roundedAmountCell2.Text;
            roundedAmountCell2.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(roundedAmountCell2.Text), 2), 0, MidpointRounding.AwayFromZero)));
        }

        /// <summary>
        /// Same re-rounding as for roundedAmountCell1, applied to roundedAmountCell5.
        /// </summary>
        private void xrTableCell26_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            roundedAmountCell5.Text = string.IsNullOrWhiteSpace(roundedAmountCell5.Text.Trim()) ? "0.0" : roundedAmountCell5.Text;
            roundedAmountCell5.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(roundedAmountCell5.Text), 2), 0, MidpointRounding.AwayFromZero)));

        }

        /// <summary>
        /// Unlike roundedAmountTotal, amountTotal is overwritten by the first line, so each run
        /// sums only the five amount cells as they stand now. For example, "1,234.50" and "10.25"
        /// with three "0.00" cells give "1,244.75".
        /// </summary>
        private void xrTableCell7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.amountTotal = Convert.ToDouble(amountCell1.Text.ToString().Trim() == "" ? "0.0" + amountCell1.Text : amountCell1.Text);
            this.amountTotal = this.amountTotal + Convert.ToDouble(amountCell2.Text.ToString().Trim() == "" ? "0.0" + amountCell2.Text : amountCell2.Text);
            this.amountTotal = this.amountTotal + Convert.ToDouble(amountCell3.Text.ToString().Trim() == "" ? "0.0" + amountCell3.Text : amountCell3.Text);
            this.amountTotal = this.amountTotal + Convert.ToDouble(amountCell4.Text.ToString().Trim() == "" ? "0.0" + amountCell4.Text : amountCell4.Text);
            this.amountTotal = this.amountTotal + Convert.ToDouble(amountCell5.Text.ToString().Trim() == "" ? "0.0" + amountCell5.Text : amountCell5.Text);
            amountTotalCell.Text = Convert.ToString(String.Format("{0:n2}", this.amountTotal));
        }

        /// <summary>
        /// Releases the designer's components container only when disposing is true, then lets the
        /// base report release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
