using System.Drawing.Printing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class Form10DB : SolvoRa.Report.ReportBase
    {
        // Running totals of the detail handlers.
        double roundedAmountTotal = 0;
        double amountTotal = 0;
        // Detail cells: the amounts read (source), their formatted and rounded forms (target) and
        // the text copied to five cells.
        private XRTableCell amountSourceCell1;
        private XRTableCell amountCell1;
        private XRTableCell roundedAmountSourceCell1;
        private XRTableCell roundedAmountCell1;
        private XRTableCell amountSourceCell2;
        private XRTableCell amountCell2;
        private XRTableCell roundedAmountSourceCell2;
        private XRTableCell roundedAmountCell2;
        private XRTableCell amountSourceCell3;
        private XRTableCell amountCell3;
        private XRTableCell roundedAmountSourceCell3;
        private XRTableCell roundedAmountCell3;
        private XRTableCell amountSourceCell4;
        private XRTableCell amountCell4;
        private XRTableCell roundedAmountSourceCell4;
        private XRTableCell roundedAmountCell4;
        private XRTableCell amountSourceCell5;
        private XRTableCell amountCell5;
        private XRTableCell roundedAmountSourceCell5;
        private XRTableCell roundedAmountCell5;
        private XRTableCell sourceTextCell;
        private XRTableCell copiedTextCell1;
        private XRTableCell copiedTextCell2;
        private XRTableCell copiedTextCell3;
        private XRTableCell copiedTextCell4;
        private XRTableCell copiedTextCell5;
        // Group footer totals.
        private XRTableCell roundedAmountTotalCell;
        private XRTableCell amountTotalCell;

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
            this.amountSourceCell1 = new XRTableCell();
            this.amountCell1 = new XRTableCell();
            this.roundedAmountSourceCell1 = new XRTableCell();
            this.roundedAmountCell1 = new XRTableCell();
            this.amountSourceCell2 = new XRTableCell();
            this.amountCell2 = new XRTableCell();
            this.roundedAmountSourceCell2 = new XRTableCell();
            this.roundedAmountCell2 = new XRTableCell();
            this.amountSourceCell3 = new XRTableCell();
            this.amountCell3 = new XRTableCell();
            this.roundedAmountSourceCell3 = new XRTableCell();
            this.roundedAmountCell3 = new XRTableCell();
            this.amountSourceCell4 = new XRTableCell();
            this.amountCell4 = new XRTableCell();
            this.roundedAmountSourceCell4 = new XRTableCell();
            this.roundedAmountCell4 = new XRTableCell();
            this.amountSourceCell5 = new XRTableCell();
            this.amountCell5 = new XRTableCell();
            this.roundedAmountSourceCell5 = new XRTableCell();
            this.roundedAmountCell5 = new XRTableCell();
            this.sourceTextCell = new XRTableCell();
            this.copiedTextCell1 = new XRTableCell();
            this.copiedTextCell2 = new XRTableCell();
            this.copiedTextCell3 = new XRTableCell();
            this.copiedTextCell4 = new XRTableCell();
            this.copiedTextCell5 = new XRTableCell();
            this.GroupFooter2 = new GroupFooterBand();
            this.xrTable11 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.roundedAmountTotalCell = new XRTableCell();
            this.amountTotalCell = new XRTableCell();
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
            this.amountSourceCell1,
            this.amountCell1,
            this.roundedAmountSourceCell1,
            this.roundedAmountCell1,
            this.amountSourceCell2,
            this.amountCell2,
            this.roundedAmountSourceCell2,
            this.roundedAmountCell2,
            this.amountSourceCell3,
            this.amountCell3,
            this.roundedAmountSourceCell3,
            this.roundedAmountCell3,
            this.amountSourceCell4,
            this.amountCell4,
            this.roundedAmountSourceCell4,
            this.roundedAmountCell4,
            this.amountSourceCell5,
            this.amountCell5,
            this.roundedAmountSourceCell5,
            this.roundedAmountCell5,
            this.sourceTextCell,
            this.copiedTextCell1,
            this.copiedTextCell2,
            this.copiedTextCell3,
            this.copiedTextCell4,
            this.copiedTextCell5});
            this.roundedAmountCell1.BeforePrint += new PrintEventHandler(this.XrTableCell30_BeforePrint);
            this.roundedAmountCell2.BeforePrint += new PrintEventHandler(this.xrTableCell54_BeforePrint);
            this.roundedAmountCell3.BeforePrint += new PrintEventHandler(this.xrTableCell16_BeforePrint);
            this.roundedAmountCell5.BeforePrint += new PrintEventHandler(this.xrTableCell26_BeforePrint);
            // 
            // GroupFooter2: totals of one client
            // 
            this.GroupFooter2.Controls.AddRange(new XRControl[] { this.xrTable11 });
            this.GroupFooter2.Name = "GroupFooter2";
            this.xrTable11.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.roundedAmountTotalCell, this.amountTotalCell });
            this.amountTotalCell.BeforePrint += new PrintEventHandler(this.xrTableCell7_BeforePrint);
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
