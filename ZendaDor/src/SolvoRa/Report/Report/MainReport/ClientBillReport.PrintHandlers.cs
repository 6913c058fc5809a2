/*
 * Fills labels of the client bill report as the report prints each row. The exchange-based labels
 * turn the current row's column value from GetCurrentColumnValue into a string and match it
 * against _LstExchangeDetails by NADDACCTYPCD. The balance label matches lstGetClientBill by
 * NACCTCD instead. The amount labels read the shared fields deBuyBrkgAmtNoS and deNbrokerage, so
 * those fields must hold their values before those labels print.
 */
namespace SolvoRa.Report.Report.MainReport
{
    #region Using  ...
    using System;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Linq;
    using DevExpress.XtraReports.UI;
    using static PelriZa.Model;
    using Newtonsoft.Json;
    #endregion

    public partial class ClientBillReport : ReportBase
    {



        #region Data Event...
        /// <summary>
        /// Sets the registration number, and sets a prefixed, trimmed clearing number when one
        /// exists. With no matching detail, both labels are left as they were.
        /// </summary>
        private void BillAcNo_Printing(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53451)) != null)
            {
                var vwForWhereClient = GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53451)).ToString();
                // The match compares strings, so the column value and NADDACCTYPCD must give the
                // same text, for example both "2". Only the first match is used.
                var result = _LstExchangeDetails.Where(nn => nn.NADDACCTYPCD.ToString() == vwForWhereClient).ToList();
                if (result.Count > 0)
                {
                    BillAcNo.Text = result.FirstOrDefault().CSEBIREGNO.ToString();
                    // A blank or whitespace clearing number empties the name label rather than
                    // printing the prefix alone.
                    if (!string.IsNullOrWhiteSpace(result.FirstOrDefault().CLEARINGNO))
                        BillAcNoname.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53542) + result.FirstOrDefault().CLEARINGNO.Trim();
                    else
                        BillAcNoname.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Uses the same row-to-exchange match as BillAcNo_Printing and shows the first match's
        /// trimmed JURIDICATION followed by a fixed suffix.
        /// </summary>
        private void BillDet_Printing(object sender, PrintEventArgs e)
        {
            if (GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53451)) != null)
            {
                var vwForWhereClient = GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53451)).ToString();
                var result = _LstExchangeDetails.Where(nn => nn.NADDACCTYPCD.ToString() == vwForWhereClient).ToList();
                if (result.Count > 0)
                    BillDet.Text = result.FirstOrDefault().JURIDICATION.Trim() + A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53569);
            }

        }

        /// <summary>
        /// Shows the difference of the two amount fields with one of two prefixes chosen by its
        /// sign, and writes the magnitude using the invariant culture.
        /// </summary>
        private void MarBillAmt_Printing(object sender, PrintEventArgs e)
        {
            var totalDef = (Convert.ToDouble(deBuyBrkgAmtNoS) - Convert.ToDouble(deNbrokerage));
            // Example: 100 minus 150 gives -50, so the first prefix is shown with 50. 150 minus
            // 100 gives 50, which is shown with the second prefix.
            if (totalDef < 0)
            {
                TotBillAmt.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(55939) + (Math.Abs(totalDef)).ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53637), CultureInfo.InvariantCulture);
            }
            else
                TotBillAmt.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53646) + totalDef.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(53637), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Both amount labels use the same format string, so they print in the same form.
        /// </summary>
        private void BuyBrkgAmtNoS_Printing(object sender, PrintEventArgs e)
        {
            lblBuyBrkgAmtNos.Text = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(360), deBuyBrkgAmtNoS);
        }

        private void NBrokerage_Printing(object sender, PrintEventArgs e)
        {
            lblNBrokerage.Text = string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(360), deNbrokerage);

        }

        /// <summary>
        /// Has an empty body, so raising it changes nothing.
        /// </summary>
        private void BtmPanel_AfterPrint(object sender, EventArgs e)
        {
        }

        private void BillDet_PrintOnPage(object sender, PrintEventArgs e)
        {
        }

        private void TopPanel_AfterPrint(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Matches the current row's column value against NACCTCD in lstGetClientBill and shows the
        /// first match's NLedgerBalance after a fixed prefix. With no match, BalAc keeps its text.
        /// </summary>
        private void BalAc_Printing(object sender, PrintEventArgs e)
        {
            if (GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219)) != null)
            {
                var vwForWhereClient = GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219)).ToString();
                var result = lstGetClientBill.Where(nn => nn.NACCTCD.ToString() == vwForWhereClient).ToList();
                if (result.Count > 0)
                    BalAc.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(55978) + string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(360), result.FirstOrDefault().NLedgerBalance);
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
