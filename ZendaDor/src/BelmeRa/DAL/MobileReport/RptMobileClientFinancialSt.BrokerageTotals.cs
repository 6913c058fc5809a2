/*
 * Adds a brokerage value to the text of two report table cells and rounds the result to a whole
 * number. It also shortens one organization name when printing starts, and releases the report's
 * components on disposal.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace BelmeRa.DAL.MobileReport
{
    public partial class RptMobileClientFinancialSt : DevExpress.XtraReports.UI.XtraReport
    {
        private void calTotalBrokerage(object sender, TextFormatEventArgs e)
        {
            try
            {
                var cell = (XRTableCell)sender;
                if (cell != null)
                {
                    // A brokerage of "12.4" and a cell text of "3.3" give "15.7". A blank
                    // brokerage leaves the text unchanged, and blank text counts as zero.
                    if (cell.Name == txtSegment.Name) e.Text = !String.IsNullOrWhiteSpace(txtBrokerage.Text) ? Convert.ToString(Convert.ToDouble(txtBrokerage.Text) + (!String.IsNullOrWhiteSpace(e.Text) ? Convert.ToDouble(e.Text) : 0)) : e.Text;
                    else if (cell.Name == "txtSecondSegment") e.Text = !String.IsNullOrWhiteSpace(txtSecondBrokerage.Text) ? Convert.ToString(Convert.ToDouble(txtSecondBrokerage.Text) + (!String.IsNullOrWhiteSpace(e.Text) ? Convert.ToDouble(e.Text) : 0)) : e.Text;
                    // Runs for every cell that reaches this handler, so "15.7" becomes "16". Empty
                    // or non-numeric text throws here.
                    e.Text = String.Format("{0:0}", Convert.ToDouble(e.Text));
                }
            }
            catch (Exception)
            {
                // Any conversion failure blanks the cell instead of stopping the report.
                e.Text = string.Empty;
            }
        }
        private void CashCreditFutureFOBill_PrintingSystem_StartPrint(object sender, PrintEventArgs e)
        {
            if (txtOrganizationName.Text == "SAMPLE BROKERAGE HOUSE") txtOrganizationName.Text = "SAMPLE BROKERAGE";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
