/*
 * Fills report labels in DevExpress print-event handlers, just before each control prints. Text
 * comes from the current row's CNOMINEECODE column, from lists held on the class (exchange
 * details, bill lines, report data) and from brokerage and balance fields. xrGroup_BeforePrint
 * stores the bond and derivative balances in shared fields. xrDerivativeBalance_BeforePrint then
 * rewrites that label from the same field, so it shows a fresh value only after the group handler
 * has run.
 */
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
        private void xrBillTitle_BeforePrint(object sender,
                                                System.Drawing.Printing.PrintEventArgs e)
        {


            // The title changes only when a jurisdiction matches the row's code. Otherwise it
            // keeps its existing text.
            if (GetCurrentColumnValue("CNOMINEECODE") != null)
            {
                var filter = new JurisdictionFilter();
                filter.accountTypeCode
                                   = GetCurrentColumnValue("CNOMINEECODE").ToString();
                // Only the first match is used. A jurisdiction of "X " becomes the title "X
                // Derivatives".
                var jurisdictions = lstExchangeDetails.Where(filter.MatchesAccountType).ToList();
                if (jurisdictions.Count > 0)
                    xrBillTitle.Text = jurisdictions.FirstOrDefault().JURIDICATION.Trim().ToString() + " Derivatives";
            }
        }

        private void xrTotalBillAmount_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            double amnt = 0;
            // The result is buy minus net brokerage.
            amnt = Convert.ToDouble(totalBuyBrokerage) - Convert.ToDouble(totalNetBrokerage);
            // The sign is dropped, so both -1500 and 1500 print as "₹ 1,500.00".
            if (amnt < 0)
            {
                xrTotalBillAmount.Text = "₹ " + Math.Abs(amnt).ToString("#,##0.00", CultureInfo.InvariantCulture);
            }
            else
                xrTotalBillAmount.Text = "₹ " + amnt.ToString("#,##0.00", CultureInfo.InvariantCulture);
        }

        private void xrBuyBrokerage_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // string.Format uses the current culture here, unlike the invariant formatting of the
            // rupee labels.
            xrBuyBrokerage.Text = string.Format("{0:#,##0.00}", buyBrokerageAmount);
        }

        private void xrNetBrokerage_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            xrNetBrokerage.Text = string.Format("{0:#,##0.00}", netBrokerageAmount);


        }

        private void xrBillTitle_PrintOnPage(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

        }

        private void Band_AfterPrint(object sender, EventArgs e)
        {

        }
        private void xrGroup_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            List<GetClientBill> BOs;
            if (lstBillLines != null && lstBillLines.Count > 0)
            {
                // Sum over nullable values skips nulls and gives 0 for no matching rows, so .Value
                // yields 0 rather than failing on an empty list.
                BOs = lstBillLines.Where(S => S.PRODUCT_TYPE == "BOND Derivatives").ToList();

                bondDebit = BOs.Sum(a => a.DEBIT).Value;
                bondCredit = BOs.Sum(a => a.CREDIT).Value;
                // Debit minus credit, so 1000 debit and 400 credit give 600.
                bondBalance = (bondDebit - bondCredit);
                xrBondBalance.Text = bondBalance.ToString("#,##0.00", CultureInfo.InvariantCulture);
            }
            if (lstBillLines != null && lstBillLines.Count > 0)
            {
                // The three filters keep only "Derivatives" rows whose settlement number contains
                // "F1" and whose scheme is exactly "$DERV20".
                BOs = lstBillLines.Where(S => S.PRODUCT_TYPE == "Derivatives").ToList();
                BOs = BOs.Where(S => S.SETT_NO.Contains("F1")).ToList();
                BOs = BOs.Where(S => S.SCHEME == "$DERV20").ToList();

                double BODB = BOs.Sum(a => a.DEBIT).Value;
                double BOCR = BOs.Sum(a => a.CREDIT).Value;

                derivativeBalance = BODB - BOCR;
                // xrDerivativeBalance_BeforePrint later replaces this text with a rupee-prefixed
                // absolute value.
                xrDerivativeBalance.Text = derivativeBalance.ToString("#,##0.00", CultureInfo.InvariantCulture);

            }
        }

        private void xrDerivativeBalance_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (derivativeBalance < 0)
                xrDerivativeBalance.Text = "₹ " + Math.Abs(derivativeBalance).ToString("#,##0.00", CultureInfo.InvariantCulture);
            else
                xrDerivativeBalance.Text = "₹ " + derivativeBalance.ToString("#,##0.00", CultureInfo.InvariantCulture);

        }

        private void xrLedgerBalance_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (GetCurrentColumnValue("CNOMINEECODE") != null)
            {
                var filter = new AccountCodeFilter();
                filter.accountCode
                                   = GetCurrentColumnValue("CNOMINEECODE").ToString();
                // The label uses the ledger balance of the first report row with this account
                // code. It is left unchanged when no row matches.
                var bills = loReportData.Where(filter.MatchesAccountCode).ToList();
                if (bills.Count > 0)
                    xrLedgerBalance.Text = "Total In AFTM Ledger: " + string.Format("{0:#,##0.00}", bills.FirstOrDefault().NLedgerBalance);
            }
        }

        private void xrNoticeLabel_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The label is blanked only when its text is exactly "PREVIOUS OUTSTANDING".
            xrNoticeLabel.Text = (xrNoticeLabel.Text == "PREVIOUS OUTSTANDING") ? "" : xrNoticeLabel.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
