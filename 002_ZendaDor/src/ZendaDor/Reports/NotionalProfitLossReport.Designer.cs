using System.Data;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
    public partial class NotionalProfitLossReport : SolvoRa.Report.ReportBase
    {
        private System.ComponentModel.IContainer c1142bcb1eba6a58a071e4d80afece50e = null;
        /// <summary>The logo and the filter criteria the constructor is given.</summary>
        private MemoryStream c6b8d1856b8d2e23d12c894320789ade3 = null;
        private NotionalPrfLossFilterCriteria ca965296d6eb4c80dd4608fc407aa7f3c = null;
        /// <summary>The menu view the layout is chosen by; no caller sets it.</summary>
        private string ccbe36ee573b8c0da4b4cc3fadbfe4d07 = string.Empty;
        /// <summary>The rows read from the XML file the FileName parameter names.</summary>
        private DataTable c0cc3776e41665c47d2565474f4a8260c;
        // Page-skip setting, flags, the five band counters and their sum.
        private int cafbf24d0ff69a8d90f24ea2652de66d8 = 0;
        private bool c0a77f6a89f2d04e9914eebda99d2e896 = false;
        private bool c70d6921dbb22585236529a2c6f04e53e = false;
        private double c98c96d38d95ab166209ff2ae39df2ff7 = 0;
        private double c37eceebd800b9a527eb7bfd2644272e6 = 0;
        private double c5b3305faa986c3d16062954c27a0fd24 = 0;
        private double c2047f9616746bfc400c3a7a6dda919cf = 0;
        private double c957f9a09f2f64587b522586868281a40 = 0;
        private double cce6432331f54bb62cd5d6b7b4d525210 = 0;
        // Running profit, loss and balance totals.
        private double cb3c3fa28f1c9da754c71e6bed5d5b6ee = 0;
        private double c1ce5f63345000f9a9051f70564f47c16 = 0;
        private double cf2cbcd0fa9452bfa98b327a6bd59bbbe = 0;
        private double ca2b4d926c37e629f5c27fafbc71e8af9 = 0;
        private double cb058d302460f1fcaaddf2b5460999ed6 = 0;

        private TopMarginBand TopMargin;
        private XRPictureBox c301e5114a344cf4883a6dc1a30ff3455;
        private XRLabel lblReportHeader;
        private ReportHeaderBand c7b17ce235136132685a22a1c56ed058e;
        private XRLabel cfe639275a411725278c32cfb567f840c;
        private XRLabel c5ad237a123cef734f728530d536bab26;
        private XRLabel c1017e8ec9ecd731c14592c09f962016a;
        private XRLabel cbd99cba4dd5884d4ff981db7497a7a08;
        private XRLabel ce668c53c22a504ddb4910b57a67ed5a7;
        private XRLabel c17de8ec765f3c4ecde6114a0c5e15a68;
        private GroupHeaderBand ce0347ed9a0b21bbe98befe5242b5afa2;
        private XRLabel cee32614e16abcf99d5012a37b11b742b;
        private GroupHeaderBand cd68187761a5b4f789ddcc351c83a14b2;
        private GroupHeaderBand c3b27d4157d18f3ba4c1b71fc1bdc161e;
        private DetailBand Detail;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell c83f9efa40045583f36b08631232c1b22;
        private XRTableCell c188f16ef97e08f32f4937daa5614e2a7;
        private XRTableCell c91e6c4174ffae02dcfac148b377312cc;
        private XRTableCell xrTableCell6;
        private GroupFooterBand c8e7ec5fd82fe13030f9b88ac9517f0f1;
        private XRTable xrTable4;
        private XRTableRow xrTableRow4;
        private XRTableCell c3a7193483f7f309ca8c12a4d44be5c57;
        private XRTableCell cadab28dd657562e71b495869ce3e5b2d;
        private XRTableCell xrTableCell29;
        private XRTableCell c04d1c161517c8816a566b8995552201b;
        private XRTableCell cddf3c73d0e90166e7ed470796a612c96;
        private ReportFooterBand c88b4bcdeb5bba78064d02792b0750146;
        private BottomMarginBand BottomMargin;
        private Parameter FileName;
        private Parameter FinYear;
        private Parameter ClientName;

        /// <summary>
        /// Plain layout of the controls the code uses: the logo and heading on top, the account
        /// headings of the CCS/Incorp layouts, the client, account group and inner group headers,
        /// one detail row per position (description, debit and credit amounts and the net
        /// profit/loss, which xrTableCell6 adds to the running totals), the totals after each
        /// inner group and the report footer. FileName is the parameter the caller sets as
        /// "Streference" (the path of the XML file of the rows) and FinYear the one it sets as
        /// "BillDateValue" (the financial year); the other parameters are those the caller sets.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.c301e5114a344cf4883a6dc1a30ff3455 = new XRPictureBox();
            this.lblReportHeader = new XRLabel();
            this.c7b17ce235136132685a22a1c56ed058e = new ReportHeaderBand();
            this.cfe639275a411725278c32cfb567f840c = new XRLabel();
            this.c5ad237a123cef734f728530d536bab26 = new XRLabel();
            this.c1017e8ec9ecd731c14592c09f962016a = new XRLabel();
            this.cbd99cba4dd5884d4ff981db7497a7a08 = new XRLabel();
            this.ce668c53c22a504ddb4910b57a67ed5a7 = new XRLabel();
            this.c17de8ec765f3c4ecde6114a0c5e15a68 = new XRLabel();
            this.ce0347ed9a0b21bbe98befe5242b5afa2 = new GroupHeaderBand();
            this.cee32614e16abcf99d5012a37b11b742b = new XRLabel();
            this.cd68187761a5b4f789ddcc351c83a14b2 = new GroupHeaderBand();
            this.c3b27d4157d18f3ba4c1b71fc1bdc161e = new GroupHeaderBand();
            this.Detail = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.c83f9efa40045583f36b08631232c1b22 = new XRTableCell();
            this.c188f16ef97e08f32f4937daa5614e2a7 = new XRTableCell();
            this.c91e6c4174ffae02dcfac148b377312cc = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.c8e7ec5fd82fe13030f9b88ac9517f0f1 = new GroupFooterBand();
            this.xrTable4 = new XRTable();
            this.xrTableRow4 = new XRTableRow();
            this.c3a7193483f7f309ca8c12a4d44be5c57 = new XRTableCell();
            this.cadab28dd657562e71b495869ce3e5b2d = new XRTableCell();
            this.xrTableCell29 = new XRTableCell();
            this.c04d1c161517c8816a566b8995552201b = new XRTableCell();
            this.cddf3c73d0e90166e7ed470796a612c96 = new XRTableCell();
            this.c88b4bcdeb5bba78064d02792b0750146 = new ReportFooterBand();
            this.BottomMargin = new BottomMarginBand();
            this.FileName = new Parameter();
            this.FinYear = new Parameter();
            this.ClientName = new Parameter();
            this.c0cc3776e41665c47d2565474f4a8260c = new DataTable();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Controls.AddRange(new XRControl[] { this.c301e5114a344cf4883a6dc1a30ff3455, this.lblReportHeader });
            this.TopMargin.Name = "TopMargin";
            // 
            // ReportHeader: the account headings of the CCS and Incorp layouts
            // 
            this.c7b17ce235136132685a22a1c56ed058e.Controls.AddRange(new XRControl[] {
            this.cfe639275a411725278c32cfb567f840c,
            this.c5ad237a123cef734f728530d536bab26,
            this.c1017e8ec9ecd731c14592c09f962016a,
            this.cbd99cba4dd5884d4ff981db7497a7a08,
            this.ce668c53c22a504ddb4910b57a67ed5a7,
            this.c17de8ec765f3c4ecde6114a0c5e15a68});
            this.c7b17ce235136132685a22a1c56ed058e.Name = "ReportHeader";
            // 
            // GroupHeader2 (client), GroupHeader3 (account groups) and GroupHeader5
            // 
            this.ce0347ed9a0b21bbe98befe5242b5afa2.Controls.AddRange(new XRControl[] { this.cee32614e16abcf99d5012a37b11b742b });
            this.ce0347ed9a0b21bbe98befe5242b5afa2.Level = 2;
            this.ce0347ed9a0b21bbe98befe5242b5afa2.Name = "GroupHeader2";
            this.ce0347ed9a0b21bbe98befe5242b5afa2.BeforePrint += new PrintEventHandler(this.GroupHeader2_BeforePrint);
            this.cd68187761a5b4f789ddcc351c83a14b2.Level = 1;
            this.cd68187761a5b4f789ddcc351c83a14b2.Name = "GroupHeader3";
            this.cd68187761a5b4f789ddcc351c83a14b2.BeforePrint += new PrintEventHandler(this.GroupHeader3_BeforePrint);
            this.c3b27d4157d18f3ba4c1b71fc1bdc161e.Name = "GroupHeader5";
            this.c3b27d4157d18f3ba4c1b71fc1bdc161e.BeforePrint += new PrintEventHandler(this.GroupHeader5_BeforePrint);
            // 
            // Detail: one position
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.Detail.Name = "Detail";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.c83f9efa40045583f36b08631232c1b22,
            this.c188f16ef97e08f32f4937daa5614e2a7,
            this.c91e6c4174ffae02dcfac148b377312cc,
            this.xrTableCell6});
            this.c83f9efa40045583f36b08631232c1b22.DataBindings.Add("Text", null, "Dr_Desc");
            this.c188f16ef97e08f32f4937daa5614e2a7.DataBindings.Add("Text", null, "Dr_Amt");
            this.c91e6c4174ffae02dcfac148b377312cc.DataBindings.Add("Text", null, "Cr_Amt");
            this.xrTableCell6.DataBindings.Add("Text", null, "Net_Profit_Loss");
            this.xrTableCell6.BeforePrint += new PrintEventHandler(this.xrTableCell6_BeforePrint);
            // 
            // GroupFooter5: running total, loss total and the balances
            // 
            this.c8e7ec5fd82fe13030f9b88ac9517f0f1.Controls.AddRange(new XRControl[] { this.xrTable4 });
            this.c8e7ec5fd82fe13030f9b88ac9517f0f1.Name = "GroupFooter5";
            this.c8e7ec5fd82fe13030f9b88ac9517f0f1.BeforePrint += new PrintEventHandler(this.GroupFooter5_BeforePrint);
            this.xrTable4.Rows.AddRange(new XRTableRow[] { this.xrTableRow4 });
            this.xrTable4.AfterPrint += new System.EventHandler(this.xrTable4_AfterPrint);
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] {
            this.c3a7193483f7f309ca8c12a4d44be5c57,
            this.cadab28dd657562e71b495869ce3e5b2d,
            this.xrTableCell29,
            this.c04d1c161517c8816a566b8995552201b,
            this.cddf3c73d0e90166e7ed470796a612c96});
            this.xrTableCell29.BeforePrint += new PrintEventHandler(this.xrTableCell29_BeforePrint);
            this.c88b4bcdeb5bba78064d02792b0750146.Name = "ReportFooter";
            this.c88b4bcdeb5bba78064d02792b0750146.BeforePrint += new PrintEventHandler(this.ReportFooter_BeforePrint);
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.FileName.Name = "Streference";
            this.FinYear.Name = "BillDateValue";
            this.ClientName.Name = "ClientName";
            foreach (Parameter parameter in new[] { this.FileName, this.FinYear, this.ClientName })
            {
                parameter.Type = typeof(string);
                parameter.ValueInfo = string.Empty;
            }
            // 
            // NotionalProfitLossReport
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.c7b17ce235136132685a22a1c56ed058e,
            this.ce0347ed9a0b21bbe98befe5242b5afa2,
            this.cd68187761a5b4f789ddcc351c83a14b2,
            this.c3b27d4157d18f3ba4c1b71fc1bdc161e,
            this.Detail,
            this.c8e7ec5fd82fe13030f9b88ac9517f0f1,
            this.c88b4bcdeb5bba78064d02792b0750146,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.FileName, this.FinYear, this.ClientName });
            foreach (string name in new[] { "ReportHeader", "CompanyAddress", "CURRENCY", "dtparamFromDate", "dtparamToDate", "Subscriptionseries", "seriesname", "add_series" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.NotionalProfitLossReport_DataSourceDemanded);
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
