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
        private void c905db474dc57d92ac6538afcabddbd61(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // In per-client mode the band breaks the page before itself, and the row counters are
            // reset, unless the flag is already set.
            if (c8b6f27f61f5a260387bcfca31901700d.PageSkipPerClient == 1)
            {

                if (!c0a77f6a89f2d04e9914eebda99d2e896)
                {
                    c295128e2484e8edf25b30c273f06920f();
                    this.cb7b2109cacdfcb763a56bd355772e484.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                }


            }
            else
            {
                // At 29 or more, the counters are reset and the flag is set without counting this
                // band's rows.
                if (cce6432331f54bb62cd5d6b7b4d525210 >= 29)
                {
                    c70d6921dbb22585236529a2c6f04e53e = true;
                    c295128e2484e8edf25b30c273f06920f();
                }
                else
                {
                    // This band adds two rows, and the check runs after each one. That way a total
                    // of 30 is caught even when it is reached on the first of the two.
                    c37eceebd800b9a527eb7bfd2644272e6 = c37eceebd800b9a527eb7bfd2644272e6 + 1;
                    c70d6921dbb22585236529a2c6f04e53e = c4ec8af3269ce58da1270cc16d265c965(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6, c5b3305faa986c3d16062954c27a0fd24, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(146661));
                    c37eceebd800b9a527eb7bfd2644272e6 = c37eceebd800b9a527eb7bfd2644272e6 + 1;
                    c70d6921dbb22585236529a2c6f04e53e = c4ec8af3269ce58da1270cc16d265c965(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6, c5b3305faa986c3d16062954c27a0fd24, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(146674));
                }
                // A break is forced before the band whenever the last check reached thirty.
                // When it did not, no break is set here.
                if (c70d6921dbb22585236529a2c6f04e53e)
                {
                    this.cb7b2109cacdfcb763a56bd355772e484.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                }
                else
                {
                    this.cb7b2109cacdfcb763a56bd355772e484.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
            }


        }

        private void cebb975f69c61886e59dea0760a7dde8d(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            // Each detail row adds one to the third counter, and a break is placed before the band
            // once the total reaches thirty.
            c5b3305faa986c3d16062954c27a0fd24 = c5b3305faa986c3d16062954c27a0fd24 + 1;
            c70d6921dbb22585236529a2c6f04e53e = c4ec8af3269ce58da1270cc16d265c965(c98c96d38d95ab166209ff2ae39df2ff7, c37eceebd800b9a527eb7bfd2644272e6, c5b3305faa986c3d16062954c27a0fd24, A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(146674));
            if (c70d6921dbb22585236529a2c6f04e53e)
            {
                this.c3b27d4157d18f3ba4c1b71fc1bdc161e.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            }
            else
            {
                this.c3b27d4157d18f3ba4c1b71fc1bdc161e.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }





        }
        private bool c4ec8af3269ce58da1270cc16d265c965(double firstCount, double secondCount, double thirdCount, string source)
        {
            bool result = false;

            // The row total is the sum of the three counters, read from the fields. With counts
            // 10, 12 and 8 it is 30, which returns true and resets all four counters to zero, so
            // the next page starts counting from zero.
            cce6432331f54bb62cd5d6b7b4d525210 = c98c96d38d95ab166209ff2ae39df2ff7 + c37eceebd800b9a527eb7bfd2644272e6 + c5b3305faa986c3d16062954c27a0fd24;
            // Only an exact total of 30 triggers this. A total that passes 30 without equalling it
            // returns false.
            if (cce6432331f54bb62cd5d6b7b4d525210 == 30)
            {
                result = true;
                c295128e2484e8edf25b30c273f06920f();
            }
            else
            {
                result = false;
            }



            return result;
        }
        /// <summary>
        /// The total is cleared together with the three counters, so the first check on a new page
        /// starts from zero.
        /// </summary>
        private void c295128e2484e8edf25b30c273f06920f()
        {
            c98c96d38d95ab166209ff2ae39df2ff7 = 0;
            c37eceebd800b9a527eb7bfd2644272e6 = 0;
            c5b3305faa986c3d16062954c27a0fd24 = 0;
            cce6432331f54bb62cd5d6b7b4d525210 = 0;
        }

        private void c5b8abedb694476ab987ed5aad389711f(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The per-security view hides two columns. It gives their space to the first column by
            // setting both widths to 190 and raising its weight.
            if (c8b6f27f61f5a260387bcfca31901700d.FormType == FormTypeName.ScripWise)
            {
                this.cfb7a98f80991410359db67b596163019.Visible = false;
                this.ce8ccd34a6a1e657e2bf513f692a343f6.Visible = false;
                this.c17de8ec765f3c4ecde6114a0c5e15a68.Width = 190;
                this.c5639ec8ee7067503695942397fb081e0.Width = 190;
                this.c74b3454cb6910382a557853544649411.Weight = 1.1060235521702653;
            }
            else
            {
                this.Visible = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases this field, and the base class is always disposed
            // after it.
            if (disposing && (c1142bcb1eba6a58a071e4d80afece50e != null))
            {
                c1142bcb1eba6a58a071e4d80afece50e.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
