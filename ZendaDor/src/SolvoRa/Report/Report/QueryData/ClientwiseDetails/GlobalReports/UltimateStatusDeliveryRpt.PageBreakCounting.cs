/*
 * Paginates the client-grouped report by counting printed rows in three counters and forcing a
 * page break before a group header once their sum reaches thirty. The client-header and
 * GroupHeader5 BeforePrint handlers each raise a counter and call CheckPageBreak. CheckPageBreak
 * sums the counters into rowCountTotal and, on a hit, zeroes them all through ResetRowCounts. When
 * the criteria ask for one page per client, the client header breaks on every client unless
 * suppressClientPageBreak is set. A separate layout handler hides and resizes columns for
 * scrip-wise forms.
 */
using System.Drawing.Printing;
using System.Linq.Expressions;
using System.Web;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;
using PelriZaDAO.DAO;
using ZendaDor.CommonReportingService;
namespace SolvoRa.Report.Report.QueryData.ClientwiseDetails.GlobalReports
{
    public partial class UltimateStatusDeliveryRpt : ReportBase
    {
        private void ClientGroupHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A value of 1 gives each client its own page, so the row counters restart with it and
            // the thirty-row check is bypassed.
            if (_UltimateStatusDeliveryCriteria.PageSkipPerClient == 1)
            {

                if (!suppressClientPageBreak)
                {
                    ResetRowCounts();
                    this.ClientGroupHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                }


            }
            else
            {
                // rowCountTotal holds the sum from the most recent check, so a total of 29 or more
                // means the page is treated as full and a break is forced.
                if (rowCountTotal >= 29)
                {
                    pageBreakNeeded = true;
                    ResetRowCounts();
                }
                else
                {
                    // A client header counts as two rows. With counters summing to 28, the first
                    // step reaches 29 and the second reaches 30, so the second check sets the
                    // break.
                    rowCount2 = rowCount2 + 1;
                    pageBreakNeeded = CheckPageBreak(rowCount1, rowCount2, rowCount3, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(146661));
                    rowCount2 = rowCount2 + 1;
                    pageBreakNeeded = CheckPageBreak(rowCount1, rowCount2, rowCount3, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(146674));
                }
                // A break is forced before the band whenever the last check reached thirty.
                // When it did not, no break is set here.
                if (pageBreakNeeded)
                {
                    this.ClientGroupHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                }
                else
                {
                    this.ClientGroupHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
            }


        }

        private void GroupHeader5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            rowCount3 = rowCount3 + 1;
            // Only the second argument differs from the calls above. The result is decided by the
            // counter fields.
            pageBreakNeeded = CheckPageBreak(rowCount1, rowCount2, rowCount3, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(146674));
            if (pageBreakNeeded)
            {
                this.GroupHeader5.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            }
            else
            {
                this.GroupHeader5.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }





        }
        private bool CheckPageBreak(double firstCount, double secondCount, double thirdCount, string source)
        {
            bool result = false;

            // The total is rebuilt from the fields on every call, which keeps it current for the
            // 29 test in the client header.
            rowCountTotal = rowCount1 + rowCount2 + rowCount3;
            // Only an exact thirty counts, so a sum of 31 returns false here.
            if (rowCountTotal == 30)
            {
                result = true;
                ResetRowCounts();
            }
            else
            {
                result = false;
            }



            return result;
        }
        /// <summary>
        /// Runs on every break, so counting restarts from zero on the new page.
        /// </summary>
        private void ResetRowCounts()
        {
            rowCount1 = 0;
            rowCount2 = 0;
            rowCount3 = 0;
            rowCountTotal = 0;
        }

        private void ScripWiseLayout_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (_UltimateStatusDeliveryCriteria.FormType == FormTypeName.ScripWise)
            {
                // Scrip-wise forms hide two items and widen two others to 190.
                this.xrLabel15.Visible = false;
                this.xrTableCell30.Visible = false;
                this.xrLabel7.Width = 190;
                this.xrTableCell16.Width = 190;
                this.xrTableCell1.Weight = 1.1060235521702653;
            }
            else
            {
                // Other forms only make the report visible, and their widths are left as designed.
                this.Visible = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, and then ReportBase
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
