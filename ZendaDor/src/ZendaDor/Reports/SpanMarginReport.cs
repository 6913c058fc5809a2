/*
 * Lays out an A4 banded report whose footer cells total the detail columns for each group.
 */
namespace ZendaDor.Reports
{
    using DevExpress.XtraReports.UI;
    using SolvoRa;
    using SolvoRa.Report;
    using Lookups;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class SpanMarginReport : ReportBase
    {
        #region Component Designing

        /// <summary>
        /// BeginInit and EndInit bracket every setting, so the tables and the report finish
        /// initializing only after configuration.
        /// </summary>
        private void InitializeComponent()
        {
            XRSummary xrSummary1 = new XRSummary();
            XRSummary xrSummary2 = new XRSummary();
            XRSummary xrSummary3 = new XRSummary();
            XRSummary xrSummary4 = new XRSummary();
            XRSummary xrSummary5 = new XRSummary();
            XRSummary xrSummary6 = new XRSummary();
            XRSummary xrSummary7 = new XRSummary();
            XRSummary xrSummary8 = new XRSummary();
            XRSummary xrSummary9 = new XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.detailTable = new DevExpress.XtraReports.UI.XRTable();
            this.detailRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.detailCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.headerLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.headerLine = new DevExpress.XtraReports.UI.XRLine();
            this.address2Label = new DevExpress.XtraReports.UI.XRLabel();
            this.Address2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.companyNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.CompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.address1Label = new DevExpress.XtraReports.UI.XRLabel();
            this.Address1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.pageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.headerLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.pageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.headerLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.pageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.headerLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.logoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.titleLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.dateCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.txnDateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TxnDate = new DevExpress.XtraReports.Parameters.Parameter();
            this.FinYear = new DevExpress.XtraReports.Parameters.Parameter();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.groupLine = new DevExpress.XtraReports.UI.XRLine();
            this.groupTable = new DevExpress.XtraReports.UI.XRTable();
            this.groupRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.groupCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.groupCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.columnHeaderLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.columnHeaderLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.totalTable = new DevExpress.XtraReports.UI.XRTable();
            this.totalRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.totalCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.totalCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.FileName = new DevExpress.XtraReports.Parameters.Parameter();
            this.CustomeParameter = new DevExpress.XtraReports.Parameters.Parameter();
            this.titleStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.captionStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.pageInfoStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.groupCaptionStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.groupValueStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.totalStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.columnHeaderStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.highlightStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.evenStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.oddStyle = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.extraParameter = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this.detailTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.detailTable});
            this.Detail.HeightF = 18F;
            this.Detail.Name = StringDecoder.Decode(23896);
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // detailTable
            // 
            this.detailTable.BackColor = System.Drawing.Color.Transparent;
            this.detailTable.BorderColor = System.Drawing.Color.Black;
            this.detailTable.EvenStyleName = StringDecoder.Decode(32548);
            this.detailTable.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.detailTable.ForeColor = System.Drawing.Color.Black;
            this.detailTable.LocationFloat = new DevExpress.Utils.PointFloat(2.384186E-05F, 0F);
            this.detailTable.Name = StringDecoder.Decode(34901);
            this.detailTable.OddStyleName = StringDecoder.Decode(32567);
            this.detailTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.detailRow});
            this.detailTable.SizeF = new System.Drawing.SizeF(780.2209F, 18F);
            this.detailTable.StylePriority.UseBorderColor = false;
            this.detailTable.StylePriority.UseFont = false;
            // 
            // detailRow
            // 
            this.detailRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.detailCell1,
            this.detailCell2,
            this.detailCell3,
            this.detailCell4,
            this.detailCell5,
            this.detailCell6,
            this.detailCell7,
            this.detailCell8,
            this.detailCell9,
            this.detailCell10,
            this.detailCell11});
            this.detailRow.Name = StringDecoder.Decode(34918);
            this.detailRow.Weight = 1;
            // 
            // detailCell1
            // 
            this.detailCell1.BorderColor = System.Drawing.Color.Black;
            this.detailCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.detailCell1.CanGrow = false;
            this.detailCell1.Name = StringDecoder.Decode(142689);
            this.detailCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.detailCell1.StylePriority.UseBorderColor = false;
            this.detailCell1.StylePriority.UseBorders = false;
            this.detailCell1.StylePriority.UsePadding = false;
            this.detailCell1.StylePriority.UseTextAlignment = false;
            this.detailCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.detailCell1.Weight = 0.63618508776858856D;
            // 
            // detailCell2
            // 
            this.detailCell2.BorderColor = System.Drawing.Color.Black;
            this.detailCell2.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell2.CanGrow = false;
            this.detailCell2.Name = StringDecoder.Decode(142706);
            this.detailCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.detailCell2.StylePriority.UseBorderColor = false;
            this.detailCell2.StylePriority.UseBorders = false;
            this.detailCell2.StylePriority.UsePadding = false;
            this.detailCell2.StylePriority.UseTextAlignment = false;
            this.detailCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.detailCell2.Weight = 1.3620342756818609D;
            this.detailCell2.WordWrap = false;
            // 
            // detailCell3
            // 
            this.detailCell3.BorderColor = System.Drawing.Color.Black;
            this.detailCell3.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142723), StringDecoder.Decode(34733))});
            this.detailCell3.Name = StringDecoder.Decode(142740);
            this.detailCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell3.StylePriority.UseBorderColor = false;
            this.detailCell3.StylePriority.UseBorders = false;
            this.detailCell3.StylePriority.UsePadding = false;
            this.detailCell3.StylePriority.UseTextAlignment = false;
            this.detailCell3.Text = StringDecoder.Decode(142763);
            this.detailCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell3.Weight = 0.68101711341474841D;
            // 
            // detailCell4
            // 
            this.detailCell4.BorderColor = System.Drawing.Color.Black;
            this.detailCell4.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142784), StringDecoder.Decode(34733))});
            this.detailCell4.Name = StringDecoder.Decode(142805);
            this.detailCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell4.StylePriority.UseBorderColor = false;
            this.detailCell4.StylePriority.UseBorders = false;
            this.detailCell4.StylePriority.UsePadding = false;
            this.detailCell4.StylePriority.UseTextAlignment = false;
            this.detailCell4.Text = StringDecoder.Decode(142832);
            this.detailCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell4.Weight = 0.68101712174342488D;
            // 
            // detailCell5
            // 
            this.detailCell5.BorderColor = System.Drawing.Color.Black;
            this.detailCell5.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142855), StringDecoder.Decode(34733))});
            this.detailCell5.Name = StringDecoder.Decode(142872);
            this.detailCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell5.StylePriority.UseBorderColor = false;
            this.detailCell5.StylePriority.UseBorders = false;
            this.detailCell5.StylePriority.UsePadding = false;
            this.detailCell5.StylePriority.UseTextAlignment = false;
            this.detailCell5.Text = StringDecoder.Decode(142895);
            this.detailCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell5.Weight = 0.6810171092878765D;
            // 
            // detailCell6
            // 
            this.detailCell6.BorderColor = System.Drawing.Color.Black;
            this.detailCell6.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142916), StringDecoder.Decode(34733))});
            this.detailCell6.Name = StringDecoder.Decode(142931);
            this.detailCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell6.StylePriority.UseBorderColor = false;
            this.detailCell6.StylePriority.UseBorders = false;
            this.detailCell6.StylePriority.UsePadding = false;
            this.detailCell6.StylePriority.UseTextAlignment = false;
            this.detailCell6.Text = StringDecoder.Decode(142952);
            this.detailCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell6.Weight = 0.68101712421693625D;
            // 
            // detailCell7
            // 
            this.detailCell7.BorderColor = System.Drawing.Color.Black;
            this.detailCell7.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142971), StringDecoder.Decode(34733))});
            this.detailCell7.Name = StringDecoder.Decode(142990);
            this.detailCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell7.StylePriority.UseBorderColor = false;
            this.detailCell7.StylePriority.UseBorders = false;
            this.detailCell7.StylePriority.UsePadding = false;
            this.detailCell7.StylePriority.UseTextAlignment = false;
            this.detailCell7.Text = StringDecoder.Decode(143015);
            this.detailCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell7.Weight = 0.68101713363543227D;
            // 
            // detailCell8
            // 
            this.detailCell8.BorderColor = System.Drawing.Color.Black;
            this.detailCell8.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143036), StringDecoder.Decode(34733))});
            this.detailCell8.Name = StringDecoder.Decode(143051);
            this.detailCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell8.StylePriority.UseBorderColor = false;
            this.detailCell8.StylePriority.UseBorders = false;
            this.detailCell8.StylePriority.UsePadding = false;
            this.detailCell8.StylePriority.UseTextAlignment = false;
            this.detailCell8.Text = StringDecoder.Decode(143072);
            this.detailCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell8.Weight = 0.68101712832685073D;
            // 
            // detailCell9
            // 
            this.detailCell9.BorderColor = System.Drawing.Color.Black;
            this.detailCell9.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143091), StringDecoder.Decode(34733))});
            this.detailCell9.Name = StringDecoder.Decode(143110);
            this.detailCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell9.StylePriority.UseBorderColor = false;
            this.detailCell9.StylePriority.UseBorders = false;
            this.detailCell9.StylePriority.UsePadding = false;
            this.detailCell9.StylePriority.UseTextAlignment = false;
            this.detailCell9.Text = StringDecoder.Decode(143135);
            this.detailCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell9.Weight = 0.69673288850360763D;
            // 
            // detailCell10
            // 
            this.detailCell10.BorderColor = System.Drawing.Color.Black;
            this.detailCell10.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.detailCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143158), StringDecoder.Decode(34733))});
            this.detailCell10.Name = StringDecoder.Decode(143181);
            this.detailCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell10.StylePriority.UseBorderColor = false;
            this.detailCell10.StylePriority.UseBorders = false;
            this.detailCell10.StylePriority.UsePadding = false;
            this.detailCell10.StylePriority.UseTextAlignment = false;
            this.detailCell10.Text = StringDecoder.Decode(143210);
            this.detailCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell10.Weight = 0.69673289391961039D;
            // 
            // detailCell11
            // 
            this.detailCell11.BorderColor = System.Drawing.Color.Black;
            this.detailCell11.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.detailCell11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143235), StringDecoder.Decode(34733))});
            this.detailCell11.Name = StringDecoder.Decode(143254);
            this.detailCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.detailCell11.StylePriority.UseBorderColor = false;
            this.detailCell11.StylePriority.UseBorders = false;
            this.detailCell11.StylePriority.UsePadding = false;
            this.detailCell11.StylePriority.UseTextAlignment = false;
            this.detailCell11.Text = StringDecoder.Decode(143279);
            this.detailCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.detailCell11.Weight = 0.69673252661542547D;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 10F;
            this.TopMargin.Name = StringDecoder.Decode(25228);
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 10F;
            this.BottomMargin.Name = StringDecoder.Decode(25247);
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.headerLabel1,
            this.headerLine,
            this.address2Label,
            this.companyNameLabel,
            this.address1Label,
            this.pageInfo1,
            this.headerLabel2,
            this.pageInfo2,
            this.headerLabel3,
            this.pageInfo3,
            this.headerLabel4,
            this.logoPictureBox,
            this.titleLabel,
            this.dateCaptionLabel,
            this.txnDateLabel});
            this.PageHeader.HeightF = 82F;
            this.PageHeader.Name = StringDecoder.Decode(33971);
            // 
            // headerLabel1
            // 
            this.headerLabel1.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.headerLabel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.headerLabel1.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.headerLabel1.LocationFloat = new DevExpress.Utils.PointFloat(512.2699F, 25F);
            this.headerLabel1.Name = StringDecoder.Decode(31602);
            this.headerLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerLabel1.SizeF = new System.Drawing.SizeF(75F, 17F);
            this.headerLabel1.StyleName = StringDecoder.Decode(32295);
            this.headerLabel1.StylePriority.UseBackColor = false;
            this.headerLabel1.StylePriority.UseBorderColor = false;
            this.headerLabel1.StylePriority.UseBorders = false;
            this.headerLabel1.StylePriority.UseFont = false;
            this.headerLabel1.StylePriority.UseTextAlignment = false;
            this.headerLabel1.Text = StringDecoder.Decode(143302);
            this.headerLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // headerLine
            // 
            this.headerLine.BackColor = System.Drawing.Color.Transparent;
            this.headerLine.BorderWidth = 2F;
            this.headerLine.LocationFloat = new DevExpress.Utils.PointFloat(0F, 21.33F);
            this.headerLine.Name = StringDecoder.Decode(47857);
            this.headerLine.SizeF = new System.Drawing.SizeF(780.0001F, 2.000015F);
            this.headerLine.StylePriority.UseBackColor = false;
            this.headerLine.StylePriority.UseBorderWidth = false;
            // 
            // address2Label
            // 
            this.address2Label.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.Address2, StringDecoder.Decode(32637), "")});
            this.address2Label.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6F);
            this.address2Label.LocationFloat = new DevExpress.Utils.PointFloat(0F, 64.99999F);
            this.address2Label.Name = StringDecoder.Decode(48075);
            this.address2Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.address2Label.SizeF = new System.Drawing.SizeF(452.9893F, 17F);
            this.address2Label.StyleName = StringDecoder.Decode(32260);
            this.address2Label.StylePriority.UseFont = false;
            this.address2Label.StylePriority.UseTextAlignment = false;
            this.address2Label.Text = StringDecoder.Decode(48075);
            this.address2Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Address2
            // 
            this.Address2.Name = StringDecoder.Decode(3858);
            this.Address2.Visible = false;
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.BorderColor = System.Drawing.Color.Black;
            this.companyNameLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.CompanyName, StringDecoder.Decode(32637), "")});
            this.companyNameLabel.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 11.25F, System.Drawing.FontStyle.Bold);
            this.companyNameLabel.ForeColor = System.Drawing.Color.FromArgb(243, 102, 0);
            this.companyNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.companyNameLabel.Name = StringDecoder.Decode(47989);
            this.companyNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.companyNameLabel.SizeF = new System.Drawing.SizeF(452.9893F, 23F);
            this.companyNameLabel.StyleName = StringDecoder.Decode(32260);
            this.companyNameLabel.StylePriority.UseBorderColor = false;
            this.companyNameLabel.StylePriority.UseFont = false;
            this.companyNameLabel.Text = StringDecoder.Decode(47989);
            // 
            // CompanyName
            // 
            this.CompanyName.Name = StringDecoder.Decode(3803);
            this.CompanyName.Visible = false;
            // 
            // address1Label
            // 
            this.address1Label.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.Address1, StringDecoder.Decode(32637), "")});
            this.address1Label.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6F);
            this.address1Label.LocationFloat = new DevExpress.Utils.PointFloat(0F, 48F);
            this.address1Label.Name = StringDecoder.Decode(47921);
            this.address1Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.address1Label.SizeF = new System.Drawing.SizeF(452.9893F, 17F);
            this.address1Label.StyleName = StringDecoder.Decode(32260);
            this.address1Label.StylePriority.UseFont = false;
            this.address1Label.StylePriority.UseTextAlignment = false;
            this.address1Label.Text = StringDecoder.Decode(47921);
            this.address1Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.address1Label.WordWrap = false;
            // 
            // Address1
            // 
            this.Address1.Name = StringDecoder.Decode(3841);
            this.Address1.Visible = false;
            // 
            // pageInfo1
            // 
            this.pageInfo1.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.pageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(624.3459F, 0F);
            this.pageInfo1.Name = StringDecoder.Decode(121825);
            this.pageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.pageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.pageInfo1.SizeF = new System.Drawing.SizeF(46.93307F, 17F);
            this.pageInfo1.StyleName = StringDecoder.Decode(32326);
            this.pageInfo1.StylePriority.UseFont = false;
            this.pageInfo1.StylePriority.UseTextAlignment = false;
            this.pageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.pageInfo1.TextFormatString = StringDecoder.Decode(48293);
            // 
            // headerLabel2
            // 
            this.headerLabel2.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.headerLabel2.LocationFloat = new DevExpress.Utils.PointFloat(686.7358F, 0F);
            this.headerLabel2.Name = StringDecoder.Decode(32155);
            this.headerLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerLabel2.SizeF = new System.Drawing.SizeF(51.04187F, 17F);
            this.headerLabel2.StyleName = StringDecoder.Decode(32295);
            this.headerLabel2.StylePriority.UseFont = false;
            this.headerLabel2.Text = StringDecoder.Decode(57798);
            // 
            // pageInfo2
            // 
            this.pageInfo2.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.pageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(737.7777F, 0F);
            this.pageInfo2.Name = StringDecoder.Decode(48184);
            this.pageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.pageInfo2.SizeF = new System.Drawing.SizeF(42.22229F, 17F);
            this.pageInfo2.StyleName = StringDecoder.Decode(32326);
            this.pageInfo2.StylePriority.UseFont = false;
            // 
            // headerLabel3
            // 
            this.headerLabel3.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.headerLabel3.LocationFloat = new DevExpress.Utils.PointFloat(436.0661F, 0F);
            this.headerLabel3.Name = StringDecoder.Decode(32172);
            this.headerLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerLabel3.SizeF = new System.Drawing.SizeF(56.25F, 17F);
            this.headerLabel3.StyleName = StringDecoder.Decode(32295);
            this.headerLabel3.StylePriority.UseFont = false;
            this.headerLabel3.Text = StringDecoder.Decode(48222);
            // 
            // pageInfo3
            // 
            this.pageInfo3.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.pageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(492.3163F, 0F);
            this.pageInfo3.Name = StringDecoder.Decode(67643);
            this.pageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.pageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.pageInfo3.SizeF = new System.Drawing.SizeF(58.33337F, 17F);
            this.pageInfo3.StyleName = StringDecoder.Decode(32326);
            this.pageInfo3.StylePriority.UseFont = false;
            this.pageInfo3.TextFormatString = StringDecoder.Decode(42815);
            // 
            // headerLabel4
            // 
            this.headerLabel4.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.headerLabel4.LocationFloat = new DevExpress.Utils.PointFloat(568.0958F, 0F);
            this.headerLabel4.Name = StringDecoder.Decode(32189);
            this.headerLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerLabel4.SizeF = new System.Drawing.SizeF(56.25006F, 17F);
            this.headerLabel4.StyleName = StringDecoder.Decode(32295);
            this.headerLabel4.StylePriority.UseFont = false;
            this.headerLabel4.StylePriority.UseTextAlignment = false;
            this.headerLabel4.Text = StringDecoder.Decode(48105);
            this.headerLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(651.3452F, 24.5F);
            this.logoPictureBox.Name = StringDecoder.Decode(47830);
            this.logoPictureBox.SizeF = new System.Drawing.SizeF(118.6548F, 57.5F);
            this.logoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.titleLabel.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(84, 132, 213);
            this.titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(1.999999F, 0F);
            this.titleLabel.Name = StringDecoder.Decode(71503);
            this.titleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.titleLabel.SizeF = new System.Drawing.SizeF(418.3951F, 21.33F);
            this.titleLabel.StyleName = StringDecoder.Decode(32260);
            this.titleLabel.StylePriority.UseBorders = false;
            this.titleLabel.StylePriority.UseFont = false;
            this.titleLabel.StylePriority.UsePadding = false;
            this.titleLabel.StylePriority.UseTextAlignment = false;
            this.titleLabel.Text = StringDecoder.Decode(143331);
            this.titleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // dateCaptionLabel
            // 
            this.dateCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateCaptionLabel.BorderColor = System.Drawing.Color.Transparent;
            this.dateCaptionLabel.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.dateCaptionLabel.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F, System.Drawing.FontStyle.Bold);
            this.dateCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(461.6376F, 61.40283F);
            this.dateCaptionLabel.Name = StringDecoder.Decode(32081);
            this.dateCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.dateCaptionLabel.SizeF = new System.Drawing.SizeF(97.99999F, 20.59717F);
            this.dateCaptionLabel.StyleName = StringDecoder.Decode(32295);
            this.dateCaptionLabel.StylePriority.UseBorderColor = false;
            this.dateCaptionLabel.StylePriority.UseBorders = false;
            this.dateCaptionLabel.StylePriority.UseFont = false;
            this.dateCaptionLabel.StylePriority.UseTextAlignment = false;
            this.dateCaptionLabel.Text = StringDecoder.Decode(71669);
            this.dateCaptionLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // txnDateLabel
            // 
            this.txnDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.txnDateLabel.BorderColor = System.Drawing.Color.Transparent;
            this.txnDateLabel.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.txnDateLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.TxnDate, StringDecoder.Decode(32637), "")});
            this.txnDateLabel.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.txnDateLabel.LocationFloat = new DevExpress.Utils.PointFloat(559.6376F, 61.40283F);
            this.txnDateLabel.Name = StringDecoder.Decode(31893);
            this.txnDateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.txnDateLabel.SizeF = new System.Drawing.SizeF(79.2076F, 20.59717F);
            this.txnDateLabel.StyleName = StringDecoder.Decode(32326);
            this.txnDateLabel.StylePriority.UseBorderColor = false;
            this.txnDateLabel.StylePriority.UseBorders = false;
            this.txnDateLabel.StylePriority.UseFont = false;
            this.txnDateLabel.StylePriority.UseTextAlignment = false;
            this.txnDateLabel.Text = StringDecoder.Decode(71747);
            this.txnDateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TxnDate
            // 
            this.TxnDate.Name = StringDecoder.Decode(3875);
            this.TxnDate.Visible = false;
            // 
            // FinYear
            // 
            this.FinYear.Name = StringDecoder.Decode(3826);
            this.FinYear.Visible = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.groupLine,
            this.groupTable});
            this.GroupHeader1.HeightF = 20.00002F;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.Name = StringDecoder.Decode(35686);
            // 
            // groupLine
            // 
            this.groupLine.BackColor = System.Drawing.Color.Transparent;
            this.groupLine.BorderWidth = 2F;
            this.groupLine.LocationFloat = new DevExpress.Utils.PointFloat(0F, 18F);
            this.groupLine.Name = StringDecoder.Decode(34476);
            this.groupLine.SizeF = new System.Drawing.SizeF(780.0001F, 2.000014F);
            this.groupLine.StylePriority.UseBackColor = false;
            this.groupLine.StylePriority.UseBorderWidth = false;
            // 
            // groupTable
            // 
            this.groupTable.BorderColor = System.Drawing.Color.White;
            this.groupTable.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.groupTable.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F);
            this.groupTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.groupTable.Name = StringDecoder.Decode(63754);
            this.groupTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.groupRow});
            this.groupTable.SizeF = new System.Drawing.SizeF(780F, 18F);
            this.groupTable.StylePriority.UseBorderColor = false;
            this.groupTable.StylePriority.UseBorders = false;
            this.groupTable.StylePriority.UseFont = false;
            this.groupTable.StylePriority.UseTextAlignment = false;
            this.groupTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // groupRow
            // 
            this.groupRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.groupCell1,
            this.groupCell2,
            this.groupCell3,
            this.groupCell4,
            this.groupCell5,
            this.groupCell6,
            this.groupCell7,
            this.groupCell8,
            this.groupCell9,
            this.groupCell10});
            this.groupRow.Name = StringDecoder.Decode(63489);
            this.groupRow.Weight = 1;
            // 
            // groupCell1
            // 
            this.groupCell1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.groupCell1.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell1.Name = StringDecoder.Decode(72485);
            this.groupCell1.StyleName = StringDecoder.Decode(32355);
            this.groupCell1.StylePriority.UseFont = false;
            this.groupCell1.Text = StringDecoder.Decode(34370);
            this.groupCell1.Weight = 0.29201091551150226D;
            // 
            // groupCell2
            // 
            this.groupCell2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell2.CanGrow = false;
            this.groupCell2.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell2.Name = StringDecoder.Decode(143368);
            this.groupCell2.StyleName = StringDecoder.Decode(32398);
            this.groupCell2.StylePriority.UseFont = false;
            this.groupCell2.Weight = 0.81319496605566881D;
            this.groupCell2.WordWrap = false;
            // 
            // groupCell3
            // 
            this.groupCell3.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.groupCell3.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell3.ForeColor = System.Drawing.Color.Black;
            this.groupCell3.Name = StringDecoder.Decode(72529);
            this.groupCell3.StyleName = StringDecoder.Decode(32355);
            this.groupCell3.StylePriority.UseFont = false;
            this.groupCell3.StylePriority.UseTextAlignment = false;
            this.groupCell3.Text = StringDecoder.Decode(34397);
            this.groupCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.groupCell3.Weight = 0.27352923369424209D;
            // 
            // groupCell4
            // 
            this.groupCell4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell4.CanGrow = false;
            this.groupCell4.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell4.Name = StringDecoder.Decode(143385);
            this.groupCell4.StyleName = StringDecoder.Decode(32398);
            this.groupCell4.StylePriority.UseFont = false;
            this.groupCell4.Weight = 0.25874386815707623D;
            this.groupCell4.WordWrap = false;
            // 
            // groupCell5
            // 
            this.groupCell5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell5.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell5.Name = StringDecoder.Decode(123079);
            this.groupCell5.StyleName = StringDecoder.Decode(32355);
            this.groupCell5.Text = StringDecoder.Decode(143402);
            this.groupCell5.Weight = 0.14785363783564462D;
            // 
            // groupCell6
            // 
            this.groupCell6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell6.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell6.Name = StringDecoder.Decode(143415);
            this.groupCell6.StyleName = StringDecoder.Decode(32398);
            this.groupCell6.Weight = 0.17742436929216991D;
            // 
            // groupCell7
            // 
            this.groupCell7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell7.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell7.Name = StringDecoder.Decode(143438);
            this.groupCell7.StyleName = StringDecoder.Decode(32355);
            this.groupCell7.Text = StringDecoder.Decode(72671);
            this.groupCell7.Weight = 0.22178045026162618D;
            // 
            // groupCell8
            // 
            this.groupCell8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell8.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell8.Name = StringDecoder.Decode(143465);
            this.groupCell8.StyleName = StringDecoder.Decode(32398);
            this.groupCell8.Weight = 0.17742436433863649D;
            // 
            // groupCell9
            // 
            this.groupCell9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell9.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell9.Name = StringDecoder.Decode(143484);
            this.groupCell9.StyleName = StringDecoder.Decode(32355);
            this.groupCell9.Text = StringDecoder.Decode(72575);
            this.groupCell9.Weight = 0.25874387436311263D;
            // 
            // groupCell10
            // 
            this.groupCell10.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.groupCell10.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupCell10.Name = StringDecoder.Decode(143507);
            this.groupCell10.StyleName = StringDecoder.Decode(32398);
            this.groupCell10.Weight = 0.26244003267864397D;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.columnHeaderLabel1,
            this.columnHeaderLabel2,
            this.columnHeaderLabel3,
            this.columnHeaderLabel4,
            this.columnHeaderLabel5,
            this.columnHeaderLabel6,
            this.columnHeaderLabel7,
            this.columnHeaderLabel8,
            this.columnHeaderLabel9,
            this.columnHeaderLabel10,
            this.columnHeaderLabel11,
            this.columnHeaderLabel12,
            this.columnHeaderLabel13,
            this.columnHeaderLabel14});
            this.GroupHeader2.HeightF = 50F;
            this.GroupHeader2.Level = 2;
            this.GroupHeader2.Name = StringDecoder.Decode(37006);
            this.GroupHeader2.RepeatEveryPage = true;
            // 
            // columnHeaderLabel1
            // 
            this.columnHeaderLabel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel1.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel1.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel1.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel1.LocationFloat = new DevExpress.Utils.PointFloat(580.7209F, 0F);
            this.columnHeaderLabel1.Name = StringDecoder.Decode(30068);
            this.columnHeaderLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel1.SizeF = new System.Drawing.SizeF(199.2792F, 25F);
            this.columnHeaderLabel1.StyleName = StringDecoder.Decode(32439);
            this.columnHeaderLabel1.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel1.StylePriority.UsePadding = false;
            this.columnHeaderLabel1.Text = StringDecoder.Decode(143210);
            this.columnHeaderLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel2
            // 
            this.columnHeaderLabel2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel2.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel2.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel2.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel2.LocationFloat = new DevExpress.Utils.PointFloat(385.721F, 0F);
            this.columnHeaderLabel2.Name = StringDecoder.Decode(30049);
            this.columnHeaderLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel2.SizeF = new System.Drawing.SizeF(194.9999F, 25F);
            this.columnHeaderLabel2.StyleName = StringDecoder.Decode(32439);
            this.columnHeaderLabel2.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel2.StylePriority.UsePadding = false;
            this.columnHeaderLabel2.Text = StringDecoder.Decode(143530);
            this.columnHeaderLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel3
            // 
            this.columnHeaderLabel3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel3.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel3.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel3.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel3.LocationFloat = new DevExpress.Utils.PointFloat(190.721F, 0F);
            this.columnHeaderLabel3.Name = StringDecoder.Decode(30198);
            this.columnHeaderLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel3.SizeF = new System.Drawing.SizeF(195F, 25F);
            this.columnHeaderLabel3.StyleName = StringDecoder.Decode(32439);
            this.columnHeaderLabel3.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel3.StylePriority.UsePadding = false;
            this.columnHeaderLabel3.Text = StringDecoder.Decode(142832);
            this.columnHeaderLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel4
            // 
            this.columnHeaderLabel4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel4.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.columnHeaderLabel4.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel4.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel4.LocationFloat = new DevExpress.Utils.PointFloat(2.384186E-05F, 0F);
            this.columnHeaderLabel4.Name = StringDecoder.Decode(72773);
            this.columnHeaderLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel4.SizeF = new System.Drawing.SizeF(60.72099F, 50F);
            this.columnHeaderLabel4.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel4.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel4.StylePriority.UsePadding = false;
            this.columnHeaderLabel4.Text = StringDecoder.Decode(127995);
            this.columnHeaderLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel5
            // 
            this.columnHeaderLabel5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel5.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel5.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel5.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel5.LocationFloat = new DevExpress.Utils.PointFloat(60.72102F, 0F);
            this.columnHeaderLabel5.Name = StringDecoder.Decode(72798);
            this.columnHeaderLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel5.SizeF = new System.Drawing.SizeF(130F, 50F);
            this.columnHeaderLabel5.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel5.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel5.StylePriority.UsePadding = false;
            this.columnHeaderLabel5.Text = StringDecoder.Decode(121943);
            this.columnHeaderLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel6
            // 
            this.columnHeaderLabel6.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel6.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel6.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel6.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel6.LocationFloat = new DevExpress.Utils.PointFloat(190.721F, 25F);
            this.columnHeaderLabel6.Name = StringDecoder.Decode(31407);
            this.columnHeaderLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel6.SizeF = new System.Drawing.SizeF(64.99997F, 25F);
            this.columnHeaderLabel6.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel6.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel6.StylePriority.UsePadding = false;
            this.columnHeaderLabel6.Text = StringDecoder.Decode(143553);
            this.columnHeaderLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel7
            // 
            this.columnHeaderLabel7.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel7.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel7.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel7.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel7.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel7.LocationFloat = new DevExpress.Utils.PointFloat(255.721F, 25F);
            this.columnHeaderLabel7.Name = StringDecoder.Decode(31219);
            this.columnHeaderLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel7.SizeF = new System.Drawing.SizeF(65.00002F, 25F);
            this.columnHeaderLabel7.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel7.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel7.StylePriority.UsePadding = false;
            this.columnHeaderLabel7.Text = StringDecoder.Decode(143570);
            this.columnHeaderLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel8
            // 
            this.columnHeaderLabel8.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel8.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel8.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel8.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel8.LocationFloat = new DevExpress.Utils.PointFloat(320.721F, 25F);
            this.columnHeaderLabel8.Name = StringDecoder.Decode(31150);
            this.columnHeaderLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel8.SizeF = new System.Drawing.SizeF(65F, 25F);
            this.columnHeaderLabel8.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel8.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel8.StylePriority.UsePadding = false;
            this.columnHeaderLabel8.Text = StringDecoder.Decode(143585);
            this.columnHeaderLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel9
            // 
            this.columnHeaderLabel9.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel9.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel9.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel9.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel9.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel9.LocationFloat = new DevExpress.Utils.PointFloat(385.721F, 25F);
            this.columnHeaderLabel9.Name = StringDecoder.Decode(30949);
            this.columnHeaderLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel9.SizeF = new System.Drawing.SizeF(64.99997F, 25F);
            this.columnHeaderLabel9.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel9.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel9.StylePriority.UsePadding = false;
            this.columnHeaderLabel9.Text = StringDecoder.Decode(143553);
            this.columnHeaderLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel10
            // 
            this.columnHeaderLabel10.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel10.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel10.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel10.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel10.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel10.LocationFloat = new DevExpress.Utils.PointFloat(450.721F, 25F);
            this.columnHeaderLabel10.Name = StringDecoder.Decode(30930);
            this.columnHeaderLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel10.SizeF = new System.Drawing.SizeF(64.99991F, 25F);
            this.columnHeaderLabel10.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel10.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel10.StylePriority.UsePadding = false;
            this.columnHeaderLabel10.Text = StringDecoder.Decode(143570);
            this.columnHeaderLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel11
            // 
            this.columnHeaderLabel11.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel11.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel11.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel11.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel11.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel11.LocationFloat = new DevExpress.Utils.PointFloat(515.7209F, 25F);
            this.columnHeaderLabel11.Name = StringDecoder.Decode(34351);
            this.columnHeaderLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel11.SizeF = new System.Drawing.SizeF(65.00006F, 25F);
            this.columnHeaderLabel11.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel11.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel11.StylePriority.UsePadding = false;
            this.columnHeaderLabel11.Text = StringDecoder.Decode(143585);
            this.columnHeaderLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel12
            // 
            this.columnHeaderLabel12.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel12.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel12.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel12.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel12.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel12.LocationFloat = new DevExpress.Utils.PointFloat(580.7209F, 25F);
            this.columnHeaderLabel12.Name = StringDecoder.Decode(30727);
            this.columnHeaderLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel12.SizeF = new System.Drawing.SizeF(66.5F, 25F);
            this.columnHeaderLabel12.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel12.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel12.StylePriority.UsePadding = false;
            this.columnHeaderLabel12.Text = StringDecoder.Decode(143553);
            this.columnHeaderLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel13
            // 
            this.columnHeaderLabel13.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel13.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel13.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel13.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel13.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel13.LocationFloat = new DevExpress.Utils.PointFloat(647.2209F, 25F);
            this.columnHeaderLabel13.Name = StringDecoder.Decode(30382);
            this.columnHeaderLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel13.SizeF = new System.Drawing.SizeF(66.50006F, 25F);
            this.columnHeaderLabel13.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel13.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel13.StylePriority.UsePadding = false;
            this.columnHeaderLabel13.Text = StringDecoder.Decode(143570);
            this.columnHeaderLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // columnHeaderLabel14
            // 
            this.columnHeaderLabel14.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderLabel14.BorderColor = System.Drawing.Color.Black;
            this.columnHeaderLabel14.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.columnHeaderLabel14.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.columnHeaderLabel14.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderLabel14.LocationFloat = new DevExpress.Utils.PointFloat(713.7209F, 25F);
            this.columnHeaderLabel14.Name = StringDecoder.Decode(30264);
            this.columnHeaderLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.columnHeaderLabel14.SizeF = new System.Drawing.SizeF(66.2793F, 25F);
            this.columnHeaderLabel14.StyleName = StringDecoder.Decode(32486);
            this.columnHeaderLabel14.StylePriority.UseBorderColor = false;
            this.columnHeaderLabel14.StylePriority.UsePadding = false;
            this.columnHeaderLabel14.Text = StringDecoder.Decode(143585);
            this.columnHeaderLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.totalTable});
            this.GroupFooter1.HeightF = 20F;
            this.GroupFooter1.Name = StringDecoder.Decode(33173);
            // 
            // totalTable
            // 
            this.totalTable.BackColor = System.Drawing.Color.FromArgb(85, 101, 138);
            this.totalTable.BorderColor = System.Drawing.Color.Black;
            this.totalTable.Font = new System.Drawing.Font(StringDecoder.Decode(48906), 6.75F);
            this.totalTable.ForeColor = System.Drawing.Color.White;
            this.totalTable.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.totalTable.Name = StringDecoder.Decode(35017);
            this.totalTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.totalRow});
            this.totalTable.SizeF = new System.Drawing.SizeF(780.2209F, 20F);
            this.totalTable.StylePriority.UseBackColor = false;
            this.totalTable.StylePriority.UseBorderColor = false;
            this.totalTable.StylePriority.UseFont = false;
            this.totalTable.StylePriority.UseForeColor = false;
            // 
            // totalRow
            // 
            this.totalRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.totalCell1,
            this.totalCell2,
            this.totalCell3,
            this.totalCell4,
            this.totalCell5,
            this.totalCell6,
            this.totalCell7,
            this.totalCell8,
            this.totalCell9,
            this.totalCell10});
            this.totalRow.Name = StringDecoder.Decode(34570);
            this.totalRow.Weight = 1;
            // 
            // totalCell1
            // 
            this.totalCell1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell1.BorderColor = System.Drawing.Color.Black;
            this.totalCell1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.totalCell1.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 8.25F);
            this.totalCell1.Name = StringDecoder.Decode(35957);
            this.totalCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.totalCell1.StyleName = StringDecoder.Decode(32439);
            this.totalCell1.Text = StringDecoder.Decode(143606);
            this.totalCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.totalCell1.Weight = 1.99822009804477D;
            // 
            // totalCell2
            // 
            this.totalCell2.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell2.BorderColor = System.Drawing.Color.Black;
            this.totalCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142723))});
            this.totalCell2.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell2.Name = StringDecoder.Decode(143647);
            this.totalCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell2.Summary = xrSummary1;
            this.totalCell2.StyleName = StringDecoder.Decode(32439);
            this.totalCell2.StylePriority.UseBorderColor = false;
            this.totalCell2.StylePriority.UseBorders = false;
            this.totalCell2.StylePriority.UseFont = false;
            this.totalCell2.StylePriority.UsePadding = false;
            this.totalCell2.StylePriority.UseTextAlignment = false;
            this.totalCell2.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell2.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell2.Weight = 0.68101690223002587D;
            this.totalCell2.WordWrap = false;
            // 
            // totalCell3
            // 
            this.totalCell3.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell3.BorderColor = System.Drawing.Color.Black;
            this.totalCell3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142784))});
            this.totalCell3.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell3.Name = StringDecoder.Decode(143721);
            this.totalCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell3.Summary = xrSummary2;
            this.totalCell3.StyleName = StringDecoder.Decode(32439);
            this.totalCell3.StylePriority.UseBorderColor = false;
            this.totalCell3.StylePriority.UseBorders = false;
            this.totalCell3.StylePriority.UseFont = false;
            this.totalCell3.StylePriority.UsePadding = false;
            this.totalCell3.StylePriority.UseTextAlignment = false;
            this.totalCell3.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell3.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell3.Text = StringDecoder.Decode(143721);
            this.totalCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell3.Weight = 0.68101739016630921D;
            // 
            // totalCell4
            // 
            this.totalCell4.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell4.BorderColor = System.Drawing.Color.Black;
            this.totalCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142855))});
            this.totalCell4.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell4.Name = StringDecoder.Decode(143762);
            this.totalCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell4.Summary = xrSummary3;
            this.totalCell4.StyleName = StringDecoder.Decode(32439);
            this.totalCell4.StylePriority.UseBorderColor = false;
            this.totalCell4.StylePriority.UseBorders = false;
            this.totalCell4.StylePriority.UseFont = false;
            this.totalCell4.StylePriority.UsePadding = false;
            this.totalCell4.StylePriority.UseTextAlignment = false;
            this.totalCell4.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell4.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell4.Text = StringDecoder.Decode(143762);
            this.totalCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell4.Weight = 0.68101723782520707D;
            // 
            // totalCell5
            // 
            this.totalCell5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell5.BorderColor = System.Drawing.Color.Black;
            this.totalCell5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142916))});
            this.totalCell5.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell5.Name = StringDecoder.Decode(143799);
            this.totalCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell5.Summary = xrSummary4;
            this.totalCell5.StyleName = StringDecoder.Decode(32439);
            this.totalCell5.StylePriority.UseBorderColor = false;
            this.totalCell5.StylePriority.UseBorders = false;
            this.totalCell5.StylePriority.UseFont = false;
            this.totalCell5.StylePriority.UsePadding = false;
            this.totalCell5.StylePriority.UseTextAlignment = false;
            this.totalCell5.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell5.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell5.Text = StringDecoder.Decode(143799);
            this.totalCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell5.Weight = 0.68101689304856316D;
            // 
            // totalCell6
            // 
            this.totalCell6.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell6.BorderColor = System.Drawing.Color.Black;
            this.totalCell6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(142971))});
            this.totalCell6.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell6.Name = StringDecoder.Decode(143834);
            this.totalCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell6.Summary = xrSummary5;
            this.totalCell6.StyleName = StringDecoder.Decode(32439);
            this.totalCell6.StylePriority.UseBorderColor = false;
            this.totalCell6.StylePriority.UseBorders = false;
            this.totalCell6.StylePriority.UseFont = false;
            this.totalCell6.StylePriority.UsePadding = false;
            this.totalCell6.StylePriority.UseTextAlignment = false;
            this.totalCell6.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell6.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell6.Text = StringDecoder.Decode(143834);
            this.totalCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell6.Weight = 0.68101692245070994D;
            // 
            // totalCell7
            // 
            this.totalCell7.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell7.BorderColor = System.Drawing.Color.Black;
            this.totalCell7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143036))});
            this.totalCell7.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell7.Name = StringDecoder.Decode(143873);
            this.totalCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell7.Summary = xrSummary6;
            this.totalCell7.StyleName = StringDecoder.Decode(32439);
            this.totalCell7.StylePriority.UseBorderColor = false;
            this.totalCell7.StylePriority.UseBorders = false;
            this.totalCell7.StylePriority.UseFont = false;
            this.totalCell7.StylePriority.UsePadding = false;
            this.totalCell7.StylePriority.UseTextAlignment = false;
            this.totalCell7.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell7.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell7.Text = StringDecoder.Decode(143873);
            this.totalCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell7.Weight = 0.68101723688053674D;
            // 
            // totalCell8
            // 
            this.totalCell8.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell8.BorderColor = System.Drawing.Color.Black;
            this.totalCell8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143091))});
            this.totalCell8.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell8.Name = StringDecoder.Decode(143908);
            this.totalCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell8.Summary = xrSummary7;
            this.totalCell8.StyleName = StringDecoder.Decode(32439);
            this.totalCell8.StylePriority.UseBorderColor = false;
            this.totalCell8.StylePriority.UseBorders = false;
            this.totalCell8.StylePriority.UseFont = false;
            this.totalCell8.StylePriority.UsePadding = false;
            this.totalCell8.StylePriority.UseTextAlignment = false;
            this.totalCell8.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell8.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell8.Text = StringDecoder.Decode(143908);
            this.totalCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell8.Weight = 0.6967329995168136D;
            // 
            // totalCell9
            // 
            this.totalCell9.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell9.BorderColor = System.Drawing.Color.Black;
            this.totalCell9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143158))});
            this.totalCell9.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell9.Name = StringDecoder.Decode(143943);
            this.totalCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell9.Summary = xrSummary8;
            this.totalCell9.StyleName = StringDecoder.Decode(32439);
            this.totalCell9.StylePriority.UseBorderColor = false;
            this.totalCell9.StylePriority.UseBorders = false;
            this.totalCell9.StylePriority.UseFont = false;
            this.totalCell9.StylePriority.UsePadding = false;
            this.totalCell9.StylePriority.UseTextAlignment = false;
            this.totalCell9.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell9.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell9.Text = StringDecoder.Decode(143943);
            this.totalCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell9.Weight = 0.6967330049328162D;
            // 
            // totalCell10
            // 
            this.totalCell10.BackColor = System.Drawing.Color.CornflowerBlue;
            this.totalCell10.BorderColor = System.Drawing.Color.Black;
            this.totalCell10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.totalCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(StringDecoder.Decode(32637), null, StringDecoder.Decode(143235))});
            this.totalCell10.Font = new System.Drawing.Font(StringDecoder.Decode(20870), 6.75F);
            this.totalCell10.Name = StringDecoder.Decode(143982);
            this.totalCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.totalCell10.Summary = xrSummary9;
            this.totalCell10.StyleName = StringDecoder.Decode(32439);
            this.totalCell10.StylePriority.UseBorderColor = false;
            this.totalCell10.StylePriority.UseBorders = false;
            this.totalCell10.StylePriority.UseFont = false;
            this.totalCell10.StylePriority.UsePadding = false;
            this.totalCell10.StylePriority.UseTextAlignment = false;
            this.totalCell10.Summary.FormatString = StringDecoder.Decode(143684);
            this.totalCell10.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.totalCell10.Text = StringDecoder.Decode(143982);
            this.totalCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.totalCell10.Weight = 0.69673299733432841D;
            // 
            // FileName
            // 
            this.FileName.Name = StringDecoder.Decode(3922);
            this.FileName.Visible = false;
            // 
            // CustomeParameter
            // 
            this.CustomeParameter.Name = StringDecoder.Decode(4111);
            this.CustomeParameter.Visible = false;
            // 
            // titleStyle
            // 
            this.titleStyle.ForeColor = System.Drawing.Color.FromArgb(68, 110, 162);
            this.titleStyle.Name = StringDecoder.Decode(32260);
            // 
            // captionStyle
            // 
            this.captionStyle.BackColor = System.Drawing.Color.White;
            this.captionStyle.ForeColor = System.Drawing.Color.Black;
            this.captionStyle.Name = StringDecoder.Decode(32295);
            // 
            // pageInfoStyle
            // 
            this.pageInfoStyle.BackColor = System.Drawing.Color.White;
            this.pageInfoStyle.ForeColor = System.Drawing.Color.Black;
            this.pageInfoStyle.Name = StringDecoder.Decode(32326);
            // 
            // groupCaptionStyle
            // 
            this.groupCaptionStyle.BackColor = System.Drawing.Color.White;
            this.groupCaptionStyle.ForeColor = System.Drawing.Color.FromArgb(31, 73, 125);
            this.groupCaptionStyle.Name = StringDecoder.Decode(32355);
            // 
            // groupValueStyle
            // 
            this.groupValueStyle.BackColor = System.Drawing.Color.White;
            this.groupValueStyle.ForeColor = System.Drawing.Color.Black;
            this.groupValueStyle.Name = StringDecoder.Decode(32398);
            // 
            // totalStyle
            // 
            this.totalStyle.BackColor = System.Drawing.Color.FromArgb(243, 120, 0);
            this.totalStyle.ForeColor = System.Drawing.Color.Black;
            this.totalStyle.Name = StringDecoder.Decode(32439);
            // 
            // columnHeaderStyle
            // 
            this.columnHeaderStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            this.columnHeaderStyle.ForeColor = System.Drawing.Color.Black;
            this.columnHeaderStyle.Name = StringDecoder.Decode(32486);
            // 
            // highlightStyle
            // 
            this.highlightStyle.BackColor = System.Drawing.Color.CadetBlue;
            this.highlightStyle.ForeColor = System.Drawing.Color.White;
            this.highlightStyle.Name = StringDecoder.Decode(32513);
            // 
            // evenStyle
            // 
            this.evenStyle.BackColor = System.Drawing.Color.White;
            this.evenStyle.ForeColor = System.Drawing.Color.Black;
            this.evenStyle.Name = StringDecoder.Decode(32548);
            // 
            // oddStyle
            // 
            this.oddStyle.BackColor = System.Drawing.Color.FromArgb(229, 227, 216);
            this.oddStyle.ForeColor = System.Drawing.Color.Black;
            this.oddStyle.Name = StringDecoder.Decode(32567);
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 0F;
            this.PageFooter.Name = StringDecoder.Decode(32239);
            // 
            // extraParameter
            // 
            this.extraParameter.Description = StringDecoder.Decode(9459);
            this.extraParameter.Name = StringDecoder.Decode(9459);
            this.extraParameter.Visible = false;
            // 
            // SpanMarginReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.GroupHeader2,
            this.GroupFooter1,
            this.PageFooter});
            this.Margins = new System.Drawing.Printing.Margins(15, 15, 10, 10);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.Address1,
            this.Address2,
            this.CompanyName,
            this.FileName,
            this.FinYear,
            this.TxnDate,
            this.CustomeParameter,
            this.extraParameter});
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.titleStyle,
            this.captionStyle,
            this.pageInfoStyle,
            this.groupCaptionStyle,
            this.groupValueStyle,
            this.totalStyle,
            this.columnHeaderStyle,
            this.highlightStyle,
            this.evenStyle,
            this.oddStyle});
            this.Version = StringDecoder.Decode(32584);
            this.DataSourceDemanded += new System.EventHandler<System.EventArgs>(this.SpanMarginReport_DataSourceDemanded);
            ((System.ComponentModel.ISupportInitialize)(this.detailTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
