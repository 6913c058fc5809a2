/*
 * Computes per-row figures on a DevExpress report and switches which bands, tables and labels
 * appear, depending on a report type string. A print handler subtracts one cell's number from
 * another's. It writes that difference and adds it to the runningTotal field, which it also
 * displays. A GroupHeader3 print handler zeroes that shared total so it restarts for each group.
 * CheckParam picks one of three layouts: REDEEM, POINTS or any other type. Dispose releases the
 * designer component container before the base class cleans up.
 */
using SolvoRa.Report;
using System;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Model;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
namespace ZendaDor.Reports
{
    public partial class RptGlobalTransactionSUMM : ReportBase
    {
        /// <summary>
        /// For every report type except REDEEM, this handler takes xrTableCell10's number minus
        /// xrTableCell3's and shows the result in xrTableCell8. It adds the result to runningTotal
        /// and shows the new total in xrTableCell18. The string comparison is exact and
        /// case-sensitive, so a lowercase "redeem" still computes.
        /// </summary>
        void customSqlQuery1_Parameters(object sender, PrintEventArgs e)
        {
            if (Convert.ToString(Parameters["ReportType"].Value) != "REDEEM")
            {
                double GETXTR = Convert.ToDouble(xrTableCell10.Text.ToString().Trim() == string.Empty ? "0" + xrTableCell10.Text : xrTableCell10.Text) - Convert.ToDouble(xrTableCell3.Text.ToString().Trim() == string.Empty ? "0" + xrTableCell3.Text : xrTableCell3.Text);
                // The total carries across every run of this handler until GroupHeader3 resets it,
                // so xrTableCell18 shows the sum up to the current row.
                runningTotal += GETXTR;

                // The format "#,0.00" groups thousands and keeps two decimals, using the current
                // culture's separators. For example, 1234.5 shows as 1,234.50 under en-US.
                xrTableCell8.Text = string.Format("{0:#,0.00}", GETXTR);
                this.xrTableCell18.Text = string.Format("{0:#,0.00}", runningTotal);
            }
        }
        void GroupHeader3_BeforePrint(object sender, PrintEventArgs e)
        {
            // Zeroing the total at each GroupHeader3 print makes xrTableCell18 restart per group
            // instead of accumulating over the whole report.
            runningTotal = 0;           
        }
        void GroupHeader2_BeforePrint(object sender, PrintEventArgs e)
        {
           
        }
        /// <summary>
        /// Matching on Reporttyp is exact and case-sensitive, and a null Reporttyp throws
        /// NullReferenceException at the first Equals call.
        /// </summary>
        private void CheckParam(bool Amtparam, string Reporttyp)
        {
            // isSUMM is true for every type, so REDEEM and every other type reach the else branch,
            // which picks the layout.
            Boolean isSUMM = true; 
            if (!isSUMM)
            {
            // The first label group follows Amtparam and the second group gets its opposite, so
            // only one of the two groups shows.
            this.xrLabel25.Visible = this.xrLabel31.Visible = this.xrLabel33.Visible = 
            this.xrLabel35.Visible = this.xrLabel40.Visible = this.xrLabel20.Visible = 
            this.xrLabel58.Visible = this.xrLabel4.Visible = this.xrLabel37.Visible = 
            this.xrLabel51.Visible = this.xrLabel49.Visible = this.xrLabel27.Visible = 
            this.xrLabel9.Visible = this.xrLabel47.Visible = this.xrLabel23.Visible = Amtparam;
                this.xrLabel22.Visible = this.xrLabel18.Visible = this.xrLabel16.Visible = 
                    this.xrLabel14.Visible = this.xrLabel10.Visible = 
                    this.xrLabel28.Visible = this.xrLabel8.Visible = this.xrLabel2.Visible = 
                    this.xrLabel39.Visible = this.xrLabel12.Visible = 
                    this.xrLabel29.Visible = this.xrLabel53.Visible = this.xrLabel6.Visible = !Amtparam;
                this.xrTable1.Visible = false;
                this.xrTable11.Visible = false;
                this.GroupHeader2.Visible = false;
                this.GroupFooter1.Visible = true;
                this.GroupHeader1.Visible = false;
                this.xrTable4.Visible = false;
                this.xrTable5.Visible = false;
                this.xrTable3.Visible = Amtparam;
                this.xrTable8.Visible = this.xrTable7.Visible = this.xrTableCell16.Visible = !Amtparam;
                this.xrTableCell16.Visible = this.xrTableCell17.Visible = 
                    this.xrTableCell14.Visible = this.xrTableCell11.Visible = 
                    this.xrTableCell12.Visible = this.xrTableCell13.Visible = 
                    this.xrTableCell15.Visible = this.xrTableCell7.Visible = 
                    this.xrTableCell9.Visible = this.xrTableCell18.Visible = 
                    this.xrTableCell19.Visible = !Amtparam;

            }
          else
            {
                // REDEEM reaches this branch, so the isREDEEM block below sets its layout.
                Boolean isREDEEM = Reporttyp.Equals("REDEEM");

                // The REDEEM layout shows GroupHeader2 together with xrTable1 and xrTable11, and
                // hides the other group headers and tables.
                if (isREDEEM)
                {
                    this.GroupHeader3.Visible = false;
                    this.GroupHeader2.Visible = true;
                    this.GroupHeader1.Visible = false;
                    this.xrTable7.Visible = false;
                    this.xrTable3.Visible = false;
                    this.xrTable1.Visible = true;
                    this.GroupFooter1.Visible = true;
                    this.xrTable8.Visible = false;
                    this.xrTable2.Visible = false;
                    this.xrTable11.Visible = true;
                    this.xrTable4.Visible = false;
                    this.xrTable5.Visible = false;
                }
                else
                {
                    Boolean isAMOUNT = Reporttyp.Equals("POINTS");

                    // The POINTS layout shows GroupHeader1 with xrTable4 and xrTable5, and hides
                    // every other table listed here.
                    if (isAMOUNT)
                    {
                        this.GroupHeader3.Visible = false;
                        this.GroupHeader2.Visible = false;
                        this.GroupHeader1.Visible = true;
                        this.GroupFooter1.Visible = true;
                        this.xrTable7.Visible = false;
                        this.xrTable8.Visible = false;
                        this.xrTable3.Visible = false;
                        this.xrTable2.Visible = false;
                        this.xrTable1.Visible = false;
                        this.xrTable11.Visible = false;
                        this.xrTable4.Visible = true;
                        this.xrTable5.Visible = true;
                    }
                    else
                    {
                        // Any other type, including an empty string, lands here. This branch
                        // leaves GroupHeader3's visibility as it was, unlike the two branches
                        // above, which hide it.
                        this.GroupHeader2.Visible = false;
                        this.GroupHeader1.Visible = false;
                        this.GroupFooter1.Visible = true;
                        this.xrTable1.Visible = false;
                        this.xrTable11.Visible = false;
                        // These are the same two label groups that the Amtparam branch toggles,
                        // fixed to the Amtparam-false case: the first group is hidden and the
                        // second is shown.
                        this.xrLabel25.Visible = 
                            this.xrLabel31.Visible = 
                            this.xrLabel33.Visible = 
                            this.xrLabel35.Visible = 
                            this.xrLabel40.Visible = 
                            this.xrLabel20.Visible = 
                            this.xrLabel58.Visible = 
                            this.xrLabel4.Visible = 
                            this.xrLabel37.Visible = 
                            this.xrLabel51.Visible = 
                            this.xrLabel49.Visible = 
                            this.xrLabel27.Visible = 
                            this.xrLabel9.Visible = 
                            this.xrLabel47.Visible = 
                            this.xrLabel23.Visible = false;
                        this.xrLabel22.Visible = 
                            this.xrLabel18.Visible = 
                            this.xrLabel16.Visible = 
                            this.xrLabel14.Visible = 
                            this.xrLabel10.Visible = 
                            this.xrLabel28.Visible = 
                            this.xrLabel8.Visible = 
                            this.xrLabel2.Visible = 
                            this.xrLabel39.Visible = 
                            this.xrLabel12.Visible = 
                            this.xrLabel29.Visible = 
                            this.xrLabel53.Visible = 
                            this.xrLabel6.Visible = true;
                        this.xrTable2.Visible = false;
                        this.xrTable3.Visible = false;
                        // In this layout xrTable2 and xrTable3 stay hidden, while xrTable7,
                        // xrTable8 and xrTableCell16 are shown.
                        this.xrTable8.Visible = this.xrTable7.Visible = this.xrTableCell16.Visible = true;
                        this.xrTable4.Visible = false;
                        this.xrTable5.Visible = false;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, meaning an explicit Dispose
            // call rather than finalization; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
