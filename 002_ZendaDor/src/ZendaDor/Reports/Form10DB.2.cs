using System;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
namespace ZendaDor.Reports
{
    public partial class Form10DB : ReportBase
    {

        private void Page2DetailReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Whitespace-only text becomes empty, so the IsNullOrWhiteSpace checks below turn
            // these cells into 0.00 rather than failing to parse.
            ccea929beca9263679ba77d90de0a9cc0.Text = ccea929beca9263679ba77d90de0a9cc0.Text.Trim() == "" ? "" : ccea929beca9263679ba77d90de0a9cc0.Text;
            cb8064bdac2c302390fa637a8906702b7.Text = cb8064bdac2c302390fa637a8906702b7.Text.Trim() == "" ? "" : cb8064bdac2c302390fa637a8906702b7.Text;
            cad9c1fdcf54f386497ed3131bf3e79cc.Text = cad9c1fdcf54f386497ed3131bf3e79cc.Text.Trim() == "" ? "" : cad9c1fdcf54f386497ed3131bf3e79cc.Text;
            cf529365593720532147891b5aae112a0.Text = cf529365593720532147891b5aae112a0.Text.Trim() == "" ? "" : cf529365593720532147891b5aae112a0.Text;
            cb831200424f0cb620e3cd2a1a67a6048.Text = cb831200424f0cb620e3cd2a1a67a6048.Text.Trim() == "" ? "" : cb831200424f0cb620e3cd2a1a67a6048.Text;

            // Same rule for the second group of inputs: whitespace-only text becomes empty.
            cc9c779e5fac830597dd7dd494f243cef.Text = cc9c779e5fac830597dd7dd494f243cef.Text.Trim() == "" ? "" : cc9c779e5fac830597dd7dd494f243cef.Text;
            c21af6a80a22f5763cdf262a313241a91.Text = c21af6a80a22f5763cdf262a313241a91.Text.Trim() == "" ? "" : c21af6a80a22f5763cdf262a313241a91.Text;
            ce63f6b2828c5eb2d15ca735f10140421.Text = ce63f6b2828c5eb2d15ca735f10140421.Text.Trim() == "" ? "" : ce63f6b2828c5eb2d15ca735f10140421.Text;
            cca568d1fad90b7dc06af7d9759e644d6.Text = cca568d1fad90b7dc06af7d9759e644d6.Text.Trim() == "" ? "" : cca568d1fad90b7dc06af7d9759e644d6.Text;
            cffeead6c62a4a7258b64432184bd7c2a.Text = cffeead6c62a4a7258b64432184bd7c2a.Text.Trim() == "" ? "" : cffeead6c62a4a7258b64432184bd7c2a.Text;

            // The same source text is copied to each of these rows, so they always print identical
            // values.
            c7b1ca72b87a7d4f1fa45fc85c75bb2c7.Text = c8ac0ba68c62f14f6267aaf276276bd7c.Text;
            c4696b6a54695444c1cb92097f2dbd572.Text = c8ac0ba68c62f14f6267aaf276276bd7c.Text;
            ce6a99587c9a4ef624a33d349e6cf5c40.Text = c8ac0ba68c62f14f6267aaf276276bd7c.Text;
            c786c5c29e3ba3e8ef476f9c999dc5b60.Text = c8ac0ba68c62f14f6267aaf276276bd7c.Text;
            cde193844213904adb11c72f1215c8ad2.Text = c8ac0ba68c62f14f6267aaf276276bd7c.Text;
            // These target cells are cleared before being refilled. A cell whose source is blank
            // then shows 0.00, not a value left from an earlier row.
            cf9cad02a3cf5ab3cb7c9dbbad860fc59.Text = "";
            c774b136007883feaeb0fe3bd595b5b1c.Text = "";
            cc4d548ae3936515b8e47899b5340d70a.Text = "";
            c38d961579978e8508e03602c96dbfaca.Text = "";
            c54062934c1752da61eb604d290a4f029.Text = "";
            // A blank source is read as "0.0", and n2 adds grouping and two decimals: 1234.5 shows
            // "1,234.50".
            cf9cad02a3cf5ab3cb7c9dbbad860fc59.Text = Convert.ToString( String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(ccea929beca9263679ba77d90de0a9cc0.Text) ? "0.0" : ccea929beca9263679ba77d90de0a9cc0.Text)));
            // The amount is rounded to cents first, then to a whole figure with halves going away
            // from zero: 12.5 gives "13.00" and -12.5 gives "-13.00". A blank source is read
            // as "0.0", as above.
            cc78b2a3fa3fbb65fdf276d18df6fc190.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(cb8064bdac2c302390fa637a8906702b7.Text) ? "0.0" : cb8064bdac2c302390fa637a8906702b7.Text),2),0, MidpointRounding.AwayFromZero)));
            // This field is only ever added to here, never reset, so it keeps growing each time
            // this handler runs. The text being parsed was just produced by n2 formatting, so
            // parsing relies on the same current culture, for example "1,234.00" in en-US.
            this.c40b6c715235b13c379e67d9bc1b6a2f4 = this.c40b6c715235b13c379e67d9bc1b6a2f4 + Convert.ToDouble(cc78b2a3fa3fbb65fdf276d18df6fc190.Text.ToString().Trim() == "" ? "0.0" + cc78b2a3fa3fbb65fdf276d18df6fc190.Text : cc78b2a3fa3fbb65fdf276d18df6fc190.Text);
            c774b136007883feaeb0fe3bd595b5b1c.Text = Convert.ToString(String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(cad9c1fdcf54f386497ed3131bf3e79cc.Text) ? "0.0" : cad9c1fdcf54f386497ed3131bf3e79cc.Text)));
            c941e337af93a8d073697a3e2d15392a7.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(cf529365593720532147891b5aae112a0.Text) ? "0.0" : cf529365593720532147891b5aae112a0.Text),2), 0, MidpointRounding.AwayFromZero)));
            this.c40b6c715235b13c379e67d9bc1b6a2f4 = this.c40b6c715235b13c379e67d9bc1b6a2f4 + Convert.ToDouble(c941e337af93a8d073697a3e2d15392a7.Text.ToString().Trim() == "" ? "0.0" + c941e337af93a8d073697a3e2d15392a7.Text : c941e337af93a8d073697a3e2d15392a7.Text);
            cc4d548ae3936515b8e47899b5340d70a.Text = Convert.ToString( String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(cb831200424f0cb620e3cd2a1a67a6048.Text) ? "0.0" : cb831200424f0cb620e3cd2a1a67a6048.Text)));
            c093eec3e1999b313111fdb4ef1efbc55.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(cc9c779e5fac830597dd7dd494f243cef.Text) ? "0.0" : cc9c779e5fac830597dd7dd494f243cef.Text), 2), 0, MidpointRounding.AwayFromZero)));
            this.c40b6c715235b13c379e67d9bc1b6a2f4 = this.c40b6c715235b13c379e67d9bc1b6a2f4 + Convert.ToDouble(c093eec3e1999b313111fdb4ef1efbc55.Text.ToString().Trim() == "" ? "0.0" + c093eec3e1999b313111fdb4ef1efbc55.Text : c093eec3e1999b313111fdb4ef1efbc55.Text);
            c38d961579978e8508e03602c96dbfaca.Text = Convert.ToString(String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(c21af6a80a22f5763cdf262a313241a91.Text) ? "0.0" : c21af6a80a22f5763cdf262a313241a91.Text)));
            c8ea991e6130820ae3fad4439ea727514.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(ce63f6b2828c5eb2d15ca735f10140421.Text) ? "0.0" : ce63f6b2828c5eb2d15ca735f10140421.Text),2), 0, MidpointRounding.AwayFromZero)));
            this.c40b6c715235b13c379e67d9bc1b6a2f4 = this.c40b6c715235b13c379e67d9bc1b6a2f4 + Convert.ToDouble(c8ea991e6130820ae3fad4439ea727514.Text.ToString().Trim() == "" ? "0.0" + c8ea991e6130820ae3fad4439ea727514.Text : c8ea991e6130820ae3fad4439ea727514.Text);
            c54062934c1752da61eb604d290a4f029.Text = Convert.ToString( String.Format("{0:n2}", Convert.ToDouble(string.IsNullOrWhiteSpace(cca568d1fad90b7dc06af7d9759e644d6.Text) ? "0.0" : cca568d1fad90b7dc06af7d9759e644d6.Text)));
            c1585a46eab7915639cf2ed503d69d25c.Text = Convert.ToString( String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(string.IsNullOrWhiteSpace(cffeead6c62a4a7258b64432184bd7c2a.Text) ? "0.0" : cffeead6c62a4a7258b64432184bd7c2a.Text),2), 0, MidpointRounding.AwayFromZero)));
            this.c40b6c715235b13c379e67d9bc1b6a2f4 = this.c40b6c715235b13c379e67d9bc1b6a2f4 + Convert.ToDouble(c1585a46eab7915639cf2ed503d69d25c.Text.ToString().Trim() == "" ? "0.0" + c1585a46eab7915639cf2ed503d69d25c.Text : c1585a46eab7915639cf2ed503d69d25c.Text);
            // Math.Round without a mode rounds halves to even, so a total of 2.5 shows as "2.00"
            // and 3.5 as "4.00". The per-row amounts use AwayFromZero instead.
            cc00038f8ba1b48eb65dbe4ccbdedd1f9.Text = Convert.ToString(String.Format("{0:n2}",System.Math.Round(this.c40b6c715235b13c379e67d9bc1b6a2f4,0)));
        }
        private void XRLabel63_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }
        private void XrTableCell30_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A blank cell becomes "0.0" first, so the parse below prints "0.00" instead of
            // failing on empty text.
            cc78b2a3fa3fbb65fdf276d18df6fc190.Text = string.IsNullOrWhiteSpace(cc78b2a3fa3fbb65fdf276d18df6fc190.Text.Trim()) ? "0.0" : cc78b2a3fa3fbb65fdf276d18df6fc190.Text;
            // Cents first, then a whole figure, with halves away from zero: 7.5 shows "8.00".
            cc78b2a3fa3fbb65fdf276d18df6fc190.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(cc78b2a3fa3fbb65fdf276d18df6fc190.Text), 2), 0, MidpointRounding.AwayFromZero)));

        }

        private void xrTableCell16_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A blank cell becomes "0.0" before parsing, so it prints as "0.00".
            c093eec3e1999b313111fdb4ef1efbc55.Text = string.IsNullOrWhiteSpace(c093eec3e1999b313111fdb4ef1efbc55.Text.Trim()) ? "0.0" : c093eec3e1999b313111fdb4ef1efbc55.Text;
            c093eec3e1999b313111fdb4ef1efbc55.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(c093eec3e1999b313111fdb4ef1efbc55.Text), 2), 0, MidpointRounding.AwayFromZero)));
        }

        private void xrTableCell54_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A blank cell becomes "0.0" before parsing, so it prints as "0.00".
            c941e337af93a8d073697a3e2d15392a7.Text = string.IsNullOrWhiteSpace(c941e337af93a8d073697a3e2d15392a7.Text.Trim()) ? "0.0" : c941e337af93a8d073697a3e2d15392a7.Text;
            c941e337af93a8d073697a3e2d15392a7.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(c941e337af93a8d073697a3e2d15392a7.Text), 2), 0, MidpointRounding.AwayFromZero)));
        }

        private void xrTableCell26_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // A blank cell becomes "0.0" before parsing, so it prints as "0.00".
            c1585a46eab7915639cf2ed503d69d25c.Text = string.IsNullOrWhiteSpace(c1585a46eab7915639cf2ed503d69d25c.Text.Trim()) ? "0.0" : c1585a46eab7915639cf2ed503d69d25c.Text;
            c1585a46eab7915639cf2ed503d69d25c.Text = Convert.ToString(String.Format("{0:n2}", System.Math.Round(System.Math.Round(Convert.ToDouble(c1585a46eab7915639cf2ed503d69d25c.Text), 2), 0, MidpointRounding.AwayFromZero)));

        }

        private void xrTableCell7_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.c2b015d060dc5e99ecab8bed5000d59b8 = Convert.ToDouble(cf9cad02a3cf5ab3cb7c9dbbad860fc59.Text.ToString().Trim() == "" ? "0.0" + cf9cad02a3cf5ab3cb7c9dbbad860fc59.Text : cf9cad02a3cf5ab3cb7c9dbbad860fc59.Text);
            this.c2b015d060dc5e99ecab8bed5000d59b8 = this.c2b015d060dc5e99ecab8bed5000d59b8 + Convert.ToDouble(c774b136007883feaeb0fe3bd595b5b1c.Text.ToString().Trim() == "" ? "0.0" + c774b136007883feaeb0fe3bd595b5b1c.Text : c774b136007883feaeb0fe3bd595b5b1c.Text);
            this.c2b015d060dc5e99ecab8bed5000d59b8 = this.c2b015d060dc5e99ecab8bed5000d59b8 + Convert.ToDouble(cc4d548ae3936515b8e47899b5340d70a.Text.ToString().Trim() == "" ? "0.0" + cc4d548ae3936515b8e47899b5340d70a.Text : cc4d548ae3936515b8e47899b5340d70a.Text);
            this.c2b015d060dc5e99ecab8bed5000d59b8 = this.c2b015d060dc5e99ecab8bed5000d59b8 + Convert.ToDouble(c38d961579978e8508e03602c96dbfaca.Text.ToString().Trim() == "" ? "0.0" + c38d961579978e8508e03602c96dbfaca.Text : c38d961579978e8508e03602c96dbfaca.Text);
            this.c2b015d060dc5e99ecab8bed5000d59b8 = this.c2b015d060dc5e99ecab8bed5000d59b8 + Convert.ToDouble(c54062934c1752da61eb604d290a4f029.Text.ToString().Trim() == "" ? "0.0" + c54062934c1752da61eb604d290a4f029.Text : c54062934c1752da61eb604d290a4f029.Text);
            // The grand total adds the five cleared-then-filled cells unrounded, with two
            // decimals. For example, 10.25 + 0 + 3.10 + 0 + 1.00 shows "14.35".
            cc6b2ff31777d7f92d07393d75028fb07.Text = Convert.ToString(String.Format("{0:n2}", this.c2b015d060dc5e99ecab8bed5000d59b8));
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed component is released, and only when called from Dispose rather
            // than the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
