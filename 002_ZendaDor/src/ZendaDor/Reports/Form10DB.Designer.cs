using System.Drawing.Printing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class Form10DB : SolvoRa.Report.ReportBase
    {
        // Running totals of the detail handlers.
        double c40b6c715235b13c379e67d9bc1b6a2f4 = 0;
        double c2b015d060dc5e99ecab8bed5000d59b8 = 0;
        // Detail cells: the amounts read (source), their formatted and rounded forms (target) and
        // the text copied to five cells.
        private XRTableCell ccea929beca9263679ba77d90de0a9cc0;
        private XRTableCell cf9cad02a3cf5ab3cb7c9dbbad860fc59;
        private XRTableCell cb8064bdac2c302390fa637a8906702b7;
        private XRTableCell cc78b2a3fa3fbb65fdf276d18df6fc190;
        private XRTableCell cad9c1fdcf54f386497ed3131bf3e79cc;
        private XRTableCell c774b136007883feaeb0fe3bd595b5b1c;
        private XRTableCell cf529365593720532147891b5aae112a0;
        private XRTableCell c941e337af93a8d073697a3e2d15392a7;
        private XRTableCell cb831200424f0cb620e3cd2a1a67a6048;
        private XRTableCell cc4d548ae3936515b8e47899b5340d70a;
        private XRTableCell cc9c779e5fac830597dd7dd494f243cef;
        private XRTableCell c093eec3e1999b313111fdb4ef1efbc55;
        private XRTableCell c21af6a80a22f5763cdf262a313241a91;
        private XRTableCell c38d961579978e8508e03602c96dbfaca;
        private XRTableCell ce63f6b2828c5eb2d15ca735f10140421;
        private XRTableCell c8ea991e6130820ae3fad4439ea727514;
        private XRTableCell cca568d1fad90b7dc06af7d9759e644d6;
        private XRTableCell c54062934c1752da61eb604d290a4f029;
        private XRTableCell cffeead6c62a4a7258b64432184bd7c2a;
        private XRTableCell c1585a46eab7915639cf2ed503d69d25c;
        private XRTableCell c8ac0ba68c62f14f6267aaf276276bd7c;
        private XRTableCell c7b1ca72b87a7d4f1fa45fc85c75bb2c7;
        private XRTableCell c4696b6a54695444c1cb92097f2dbd572;
        private XRTableCell ce6a99587c9a4ef624a33d349e6cf5c40;
        private XRTableCell c786c5c29e3ba3e8ef476f9c999dc5b60;
        private XRTableCell cde193844213904adb11c72f1215c8ad2;
        // Group footer totals.
        private XRTableCell cc00038f8ba1b48eb65dbe4ccbdedd1f9;
        private XRTableCell cc6b2ff31777d7f92d07393d75028fb07;

        /// <summary>
        /// Plain layout of the controls the code uses: logo, trading name and caption on top, the
        /// pay group and client group headers, the detail report (its data member is set by the
        /// code) with one row of amounts per line, formatted by the detail handlers, and the
        /// totals after each client. The parameters are those the code and its caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrLabel8 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.GroupHeader3 = new GroupHeaderBand();
            this.GroupHeader2 = new GroupHeaderBand();
            this.Detail = new DetailBand();
            this.DetailReport = new DetailReportBand();
            this.detailBand1 = new DetailBand();
            this.tblDetails = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.ccea929beca9263679ba77d90de0a9cc0 = new XRTableCell();
            this.cf9cad02a3cf5ab3cb7c9dbbad860fc59 = new XRTableCell();
            this.cb8064bdac2c302390fa637a8906702b7 = new XRTableCell();
            this.cc78b2a3fa3fbb65fdf276d18df6fc190 = new XRTableCell();
            this.cad9c1fdcf54f386497ed3131bf3e79cc = new XRTableCell();
            this.c774b136007883feaeb0fe3bd595b5b1c = new XRTableCell();
            this.cf529365593720532147891b5aae112a0 = new XRTableCell();
            this.c941e337af93a8d073697a3e2d15392a7 = new XRTableCell();
            this.cb831200424f0cb620e3cd2a1a67a6048 = new XRTableCell();
            this.cc4d548ae3936515b8e47899b5340d70a = new XRTableCell();
            this.cc9c779e5fac830597dd7dd494f243cef = new XRTableCell();
            this.c093eec3e1999b313111fdb4ef1efbc55 = new XRTableCell();
            this.c21af6a80a22f5763cdf262a313241a91 = new XRTableCell();
            this.c38d961579978e8508e03602c96dbfaca = new XRTableCell();
            this.ce63f6b2828c5eb2d15ca735f10140421 = new XRTableCell();
            this.c8ea991e6130820ae3fad4439ea727514 = new XRTableCell();
            this.cca568d1fad90b7dc06af7d9759e644d6 = new XRTableCell();
            this.c54062934c1752da61eb604d290a4f029 = new XRTableCell();
            this.cffeead6c62a4a7258b64432184bd7c2a = new XRTableCell();
            this.c1585a46eab7915639cf2ed503d69d25c = new XRTableCell();
            this.c8ac0ba68c62f14f6267aaf276276bd7c = new XRTableCell();
            this.c7b1ca72b87a7d4f1fa45fc85c75bb2c7 = new XRTableCell();
            this.c4696b6a54695444c1cb92097f2dbd572 = new XRTableCell();
            this.ce6a99587c9a4ef624a33d349e6cf5c40 = new XRTableCell();
            this.c786c5c29e3ba3e8ef476f9c999dc5b60 = new XRTableCell();
            this.cde193844213904adb11c72f1215c8ad2 = new XRTableCell();
            this.GroupFooter2 = new GroupFooterBand();
            this.xrTable11 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.cc00038f8ba1b48eb65dbe4ccbdedd1f9 = new XRTableCell();
            this.cc6b2ff31777d7f92d07393d75028fb07 = new XRTableCell();
            this.BottomMargin = new BottomMarginBand();
            this.HowParam = new Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.Controls.AddRange(new XRControl[] { this.xrPictureBox1, this.xrLabel8, this.xrLabel5 });
            this.TopMargin.Name = "TopMargin";
            // 
            // GroupHeader3 (pay group, given its field by the code) and GroupHeader2 (client)
            // 
            this.GroupHeader3.Level = 1;
            this.GroupHeader3.Name = "GroupHeader3";
            this.GroupHeader3.BeforePrint += new PrintEventHandler(this.GroupHeader3_BeforePrint);
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.BeforePrint += new PrintEventHandler(this.GroupHeader2_BeforePrint);
            this.Detail.Name = "Detail";
            // 
            // DetailReport: one row of amounts per line
            // 
            this.DetailReport.Bands.AddRange(new Band[] { this.detailBand1 });
            this.DetailReport.Name = "DetailReport";
            this.detailBand1.Controls.AddRange(new XRControl[] { this.tblDetails });
            this.detailBand1.Name = "detailBand1";
            this.detailBand1.BeforePrint += new PrintEventHandler(this.Page2DetailReport_BeforePrint);
            this.tblDetails.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.ccea929beca9263679ba77d90de0a9cc0,
            this.cf9cad02a3cf5ab3cb7c9dbbad860fc59,
            this.cb8064bdac2c302390fa637a8906702b7,
            this.cc78b2a3fa3fbb65fdf276d18df6fc190,
            this.cad9c1fdcf54f386497ed3131bf3e79cc,
            this.c774b136007883feaeb0fe3bd595b5b1c,
            this.cf529365593720532147891b5aae112a0,
            this.c941e337af93a8d073697a3e2d15392a7,
            this.cb831200424f0cb620e3cd2a1a67a6048,
            this.cc4d548ae3936515b8e47899b5340d70a,
            this.cc9c779e5fac830597dd7dd494f243cef,
            this.c093eec3e1999b313111fdb4ef1efbc55,
            this.c21af6a80a22f5763cdf262a313241a91,
            this.c38d961579978e8508e03602c96dbfaca,
            this.ce63f6b2828c5eb2d15ca735f10140421,
            this.c8ea991e6130820ae3fad4439ea727514,
            this.cca568d1fad90b7dc06af7d9759e644d6,
            this.c54062934c1752da61eb604d290a4f029,
            this.cffeead6c62a4a7258b64432184bd7c2a,
            this.c1585a46eab7915639cf2ed503d69d25c,
            this.c8ac0ba68c62f14f6267aaf276276bd7c,
            this.c7b1ca72b87a7d4f1fa45fc85c75bb2c7,
            this.c4696b6a54695444c1cb92097f2dbd572,
            this.ce6a99587c9a4ef624a33d349e6cf5c40,
            this.c786c5c29e3ba3e8ef476f9c999dc5b60,
            this.cde193844213904adb11c72f1215c8ad2});
            this.cc78b2a3fa3fbb65fdf276d18df6fc190.BeforePrint += new PrintEventHandler(this.XrTableCell30_BeforePrint);
            this.c941e337af93a8d073697a3e2d15392a7.BeforePrint += new PrintEventHandler(this.xrTableCell54_BeforePrint);
            this.c093eec3e1999b313111fdb4ef1efbc55.BeforePrint += new PrintEventHandler(this.xrTableCell16_BeforePrint);
            this.c1585a46eab7915639cf2ed503d69d25c.BeforePrint += new PrintEventHandler(this.xrTableCell26_BeforePrint);
            // 
            // GroupFooter2: totals of one client
            // 
            this.GroupFooter2.Controls.AddRange(new XRControl[] { this.xrTable11 });
            this.GroupFooter2.Name = "GroupFooter2";
            this.xrTable11.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.cc00038f8ba1b48eb65dbe4ccbdedd1f9, this.cc6b2ff31777d7f92d07393d75028fb07 });
            this.cc6b2ff31777d7f92d07393d75028fb07.BeforePrint += new PrintEventHandler(this.xrTableCell7_BeforePrint);
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.HowParam.Name = "HowParam";
            this.HowParam.Type = typeof(string);
            this.HowParam.ValueInfo = string.Empty;
            // 
            // Form10DB
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.GroupHeader3,
            this.GroupHeader2,
            this.Detail,
            this.DetailReport,
            this.GroupFooter2,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.HowParam });
            this.Parameters.Add(new Parameter { Name = "PrintData", Type = typeof(bool), ValueInfo = "False" });
            foreach (string name in new[] { "ParaCompanyName", "ParaFinancialyear", "ParaCompanyAddress", "ParaCompanyInfo", "ParaEmil", "ParaLogo",
                "ParaFooter", "Para123", "ParaText", "Paraheader", "ParaStartDate", "ParaEndDate", "ParaSR" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
