/*
 * Event handlers for a DevExpress voucher report that number detail rows, total the debit and
 * credit amounts, and print a closing balance for each voucher type. The fields gvRowCount,
 * _DrSum, _CrSum, _currentColumn and _PrintingRow are shared by the handlers. The group header
 * resets them when the voucher type changes, the row handler accumulates into them, and the group
 * footer reads the totals.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

#region "Use in Sub Reports"
using System.Data.SqlClient;
using SolvoRa.Report;
using DevExpress.XtraReports.UI;
using DrariTecBOService;
#endregion

namespace VelreRel
{
    public partial class VoucherPrint : ReportBase
    {
        void xrTableCell_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The counter restarts at zero in the group header, so numbering runs 1., 2., … within
            // each voucher type.
            gvRowCount++;
            
            xrSrCount.Text = string.Format("{0}.", gvRowCount);

            xrLedNameFirst.Text = !string.IsNullOrWhiteSpace(xrLedNameFirst.Text.Trim()) ? xrLedNameFirst.Text : "";
            xrLedNameSecond.Text = string.IsNullOrWhiteSpace(xrLedNameSecond.Text.Trim()) ?  "": xrLedNameSecond.Text;


            _DrSum += Convert.ToDouble(string.IsNullOrWhiteSpace(xrLedNameFirst.Text) ? "0" : xrLedNameFirst.Text);
            _CrSum += Convert.ToDouble(string.IsNullOrWhiteSpace(xrLedNameSecond.Text) ? "0" : xrLedNameSecond.Text);
        }

        void GroupHeader1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            _PrintingRow++;
            // An empty _currentColumn means this is the first group, so the counters start fresh
            // and the current voucher type is recorded.
            if (string.IsNullOrEmpty(_currentColumn))
            {
                gvRowCount = 0;
                _DrSum = 0.00;
                _CrSum = 0.00;
                _currentColumn = this.GetCurrentColumnValue("VchTypeName").ToString().Trim();
            }

            // Counters and totals reset only when VchTypeName differs from the previous group's
            // type.
            if(this.GetCurrentColumnValue("VchTypeName").ToString().Trim() != _currentColumn)
            {
                gvRowCount = 0;
                _DrSum = 0.00;
                _CrSum = 0.00;
                _currentColumn = this.GetCurrentColumnValue("VchTypeName").ToString().Trim();
            }

            // For non-financial reports, even-numbered headers get a break after the band. The
            // 2nd, 4th, … group headers each end a page.
            if (!Convert.ToBoolean(Parameters["isFinancial"].Value))
            {
                if(_PrintingRow % 2 == 0)
                {
                    GroupHeader1.PageBreak = PageBreak.AfterBand;
                }
                else
                {
                    GroupHeader1.PageBreak = PageBreak.None;;
                }
            }

        }

        void GroupFooter1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Prints the credit excess. For example, Dr 100 and Cr 150 give 50.00; Dr 0 and Cr 80
            // give 80.00; Dr 150 and Cr 100 give 0.00.
            xrLedName.Text = string.Format("{0:0.00}", (_DrSum == 0.00 ? _CrSum : _DrSum < _CrSum ? _CrSum - _DrSum : 0.00));
            // This mirrors the line above for the debit excess: Dr 150 and Cr 100 give 50.00.
            xrClosingBalance.Text = string.Format("{0:0.00}", (_CrSum == 0.00 ? _DrSum : _CrSum < _DrSum ? _DrSum - _CrSum : 0.00));

            // This is the absolute difference of the totals. It is the amount written out in
            // words.
            var num = _DrSum < _CrSum ? _CrSum - _DrSum : _DrSum - _CrSum;
            xr_AmountWord.Text = num.GetNoInWords();
        }

        void TopMargin_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        void PageHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        void BottomMargin_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        /// <summary>
        /// Collects the non-blank HeadLine1 to HeadLine4 values in order, one per line, and always
        /// ends with "Authorize Signature".
        /// </summary>
        void GroupFooter1_BeforePrint_1(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            List<string> _X = new List<string>();
            if (!string.IsNullOrWhiteSpace(this.GetCurrentColumnValue("HeadLine1").ToString()))
                _X.Add(this.GetCurrentColumnValue("HeadLine1").ToString());
            if (!string.IsNullOrWhiteSpace(this.GetCurrentColumnValue("HeadLine2").ToString()))
                _X.Add(this.GetCurrentColumnValue("HeadLine2").ToString());
            if (!string.IsNullOrWhiteSpace(this.GetCurrentColumnValue("HeadLine3").ToString()))
                _X.Add(this.GetCurrentColumnValue("HeadLine3").ToString());
            if (!string.IsNullOrWhiteSpace(this.GetCurrentColumnValue("HeadLine4").ToString()))
                _X.Add(this.GetCurrentColumnValue("HeadLine4").ToString());

            // Both branches append the signature line, and the text is set again after the if in
            // either case.
            if (_X.Count == 0)
            {
                _X.Add("Authorize Signature");
                xrPersotProp.Text = string.Join(Environment.NewLine, _X.ToArray());
            }
            else
            {
                _X.Add("Authorize Signature");
            }
            xrPersotProp.Text = string.Join(Environment.NewLine, _X.ToArray());   
        }

        void GroupFooter1_BeforePrint_2(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        /// <summary>
        /// When disposing, the components container is released before the base report.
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
