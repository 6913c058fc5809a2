namespace BelmeRa.DAL.MobileReport
{
    using System.Collections.Generic;
    using DevExpress.XtraReports.UI;
    using BelmeRa.Model.Reports;

    public partial class RptMobileClientTransactionSt : DevExpress.XtraReports.UI.XtraReport
    {
        private TransactionSC vReportBaseMobileSC;
        private XtraReport v_Fullxtrareport;
        private List<ReportTranSC> MainTransactionSummaryFullList;
        private string ExcelFilePath;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell49;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRLabel xrLblBarcode;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTable xrTable8;
        private DevExpress.XtraReports.UI.XRTable xrTable9;
        private DevExpress.XtraReports.UI.XRTable xrTable11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableCell XrTableCellShowReportAssist;
        private DevExpress.XtraReports.UI.XRLabel ShowReportAssistTitle;
        private DevExpress.XtraReports.UI.XRLabel ShowReportAssistInfo;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell40;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell1;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell4;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell34;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell33;
        private DevExpress.XtraReports.Parameters.Parameter xrTable1;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell43;
        private DevExpress.XtraReports.Parameters.Parameter xrTableCell42;
        private DevExpress.XtraReports.Parameters.Parameter txt_CBRANCHCODE;
        private DevExpress.XtraReports.Parameters.Parameter txt_TRTYPE;

        /// <summary>
        /// Plain layout of the controls the code uses: the logo and header table on top, the
        /// client's depository and barcode tables in a header per client, one detail row per
        /// transaction line (client, name, PAN, branch) and the report-assist notice at the end.
        /// The parameters are those the code and its callers read.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.picLogoOne = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrLblBarcode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTable8 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTable9 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTable11 = new DevExpress.XtraReports.UI.XRTable();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.tblDetail = new DevExpress.XtraReports.UI.XRTable();
            this.rowDetail = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellDetail1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDetail2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDetail3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDetail4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.tblGroupFooter1 = new DevExpress.XtraReports.UI.XRTable();
            this.rowGroupFooter1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.XrTableCellShowReportAssist = new DevExpress.XtraReports.UI.XRTableCell();
            this.ShowReportAssistTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.ShowReportAssistInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableCell40 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableCell1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableCell4 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableCell34 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableCell33 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTable1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableCell43 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableCell42 = new DevExpress.XtraReports.Parameters.Parameter();
            this.txt_CBRANCHCODE = new DevExpress.XtraReports.Parameters.Parameter();
            this.txt_TRTYPE = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.picLogoOne,
            this.xrTable2});
            this.TopMargin.Name = "TopMargin";
            // 
            // GroupHeader1: one per client
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrTable4,
            this.xrTable5,
            this.xrLblBarcode,
            this.xrTable7,
            this.xrTable8,
            this.xrTable9,
            this.xrTable11});
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("CCLIENTBOID")});
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = "GroupHeader1";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.xrTableRow3 });
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { this.xrTableCell10 });
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.xrTableRow4 });
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { this.xrTableCell49 });
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.tblDetail });
            this.Detail.Name = "Detail";
            this.tblDetail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.rowDetail });
            this.rowDetail.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellDetail1,
            this.cellDetail2,
            this.cellDetail3,
            this.cellDetail4,
            this.xrTableCell19});
            this.cellDetail1.DataBindings.Add("Text", null, "CCLIENTBOID");
            this.cellDetail2.DataBindings.Add("Text", null, "CCLIENTNAME");
            this.cellDetail3.DataBindings.Add("Text", null, "CITPANNUMBERORIGINAL");
            this.cellDetail4.DataBindings.Add("Text", null, "CBRANCHCODE");
            // 
            // GroupFooter1: report-assist notice
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblGroupFooter1,
            this.ShowReportAssistTitle,
            this.ShowReportAssistInfo});
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.tblGroupFooter1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.rowGroupFooter1 });
            this.rowGroupFooter1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { this.XrTableCellShowReportAssist });
            // 
            // Parameters
            // 
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTable1.Name = "xrTable1";
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell42.Name = "xrTableCell42";
            this.txt_CBRANCHCODE.Name = "txt_CBRANCHCODE";
            this.txt_TRTYPE.Name = "txt_TRTYPE";
            // 
            // RptMobileClientTransactionSt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.GroupHeader1,
            this.Detail,
            this.GroupFooter1});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.xrTableCell40,
            this.xrTableCell1,
            this.xrTableCell4,
            this.xrTableCell34,
            this.xrTableCell33,
            this.xrTable1,
            this.xrTableCell43,
            this.xrTableCell42,
            this.txt_CBRANCHCODE,
            this.txt_TRTYPE});
            foreach (var parameter in new[] { ("p_Uptodate", typeof(string)), ("p_Address", typeof(string)),
                ("p_FromDate", typeof(string)), ("p_ToDate", typeof(string)), ("p_Franchisee", typeof(string)),
                ("p_frnchaddress", typeof(string)), ("p_headaddress", typeof(string)),
                ("p_Importfromdir", typeof(string)), ("p_FormName", typeof(string)),
                ("p_downloadpath", typeof(string)), ("p_downloadFileName", typeof(string)),
                ("p_UptodateFlag", typeof(string)) })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = parameter.Item1, Type = parameter.Item2, ValueInfo = string.Empty });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
