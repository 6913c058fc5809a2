/*
 * Lays out a DevExpress report with title and period labels, group header bands of bordered
 * four-cell rows, and three parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
using DevExpress.XtraPrinting;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.Parameters;
using System.Data.SqlClient;

namespace ZendaDor.Reports
{
	public partial class RekycSegment : ReportBase
	{
		/// <summary>
		/// Creates every control first, then sizes and attaches them to bands between BeginInit and
		/// EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.detailStarsLine4 = new DevExpress.XtraReports.UI.XRLabel();
			this.detailStarsLine3 = new DevExpress.XtraReports.UI.XRLabel();
			this.detailPeriodCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.detailPeriodValue = new DevExpress.XtraReports.UI.XRLabel();
			this.regionCodeCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.branchCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.addressLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.departmentLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.detailStarsLine2 = new DevExpress.XtraReports.UI.XRLabel();
			this.detailStarsLine1 = new DevExpress.XtraReports.UI.XRLabel();
			this.titleLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.headerPeriodCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.headerPeriodValue = new DevExpress.XtraReports.UI.XRLabel();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group2Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group2Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group2Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader12 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group12Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group12Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group12Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader0 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group0Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group0Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group0Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader8 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group8Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group8Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group8Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader7 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group7Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group7Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group7Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader15 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.submission1Header = new DevExpress.XtraReports.UI.XRLabel();
			this.submission2Header = new DevExpress.XtraReports.UI.XRLabel();
			this.submission3Header = new DevExpress.XtraReports.UI.XRLabel();
			this.totalUniqueCustomersHeader = new DevExpress.XtraReports.UI.XRLabel();
			this.fromCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.fromValue = new DevExpress.XtraReports.UI.XRLabel();
			this.toLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.periodNoteLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.hiddenPeriodNoteLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.dateSubmittedCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.officerNameCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.officerNameValue = new DevExpress.XtraReports.UI.XRLabel();
			this.periodOfReturnCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.telephoneValue = new DevExpress.XtraReports.UI.XRLabel();
			this.statusCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.emailValue = new DevExpress.XtraReports.UI.XRLabel();
			this.emailCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.supportNoteLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.telephoneCaption = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader14 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group14Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group14Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group13Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group13Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group13Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.userNameParameter = new DevExpress.XtraReports.Parameters.Parameter();
			this.reportUniqueIdParameter = new DevExpress.XtraReports.Parameters.Parameter();
			this.submissionIdParameter = new DevExpress.XtraReports.Parameters.Parameter();
			this.GroupHeader13 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.GroupHeader11 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group11Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group11Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group11Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group4Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group4Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group4Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader5 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group5Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group5Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group5Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader6 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group6Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group6Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group6Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader10 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group10Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group10Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group10Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader9 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group9Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group9Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group9Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group3Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group3Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group3Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.group1Cell1 = new DevExpress.XtraReports.UI.XRLabel();
			this.group1Cell2 = new DevExpress.XtraReports.UI.XRLabel();
			this.group1Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			this.group0Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group1Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group2Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group3Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group4Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group5Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group6Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group7Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group8Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group9Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group10Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group11Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group12Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group13Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group14Cell4 = new DevExpress.XtraReports.UI.XRLabel();
			this.group14Cell3 = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.detailStarsLine4,
			this.detailStarsLine3,
			this.detailPeriodCaption,
			this.detailPeriodValue,
			this.regionCodeCaption,
			this.branchCaption,
			this.addressLabel,
			this.departmentLabel,
			this.detailStarsLine2,
			this.detailStarsLine1,
			this.titleLabel});
			this.Detail.HeightF = 316.1669F;
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// detailStarsLine4
			// 
			this.detailStarsLine4.LocationFloat = new DevExpress.Utils.PointFloat(18.56241F, 266.7082F);
			this.detailStarsLine4.Multiline = true;
			this.detailStarsLine4.Name = "detailStarsLine4";
			this.detailStarsLine4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.detailStarsLine4.SizeF = new System.Drawing.SizeF(721.8752F, 16.79166F);
			this.detailStarsLine4.Text = "* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    " * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    "";
			// 
			// detailStarsLine3
			// 
			this.detailStarsLine3.LocationFloat = new DevExpress.Utils.PointFloat(18.56245F, 249.9166F);
			this.detailStarsLine3.Multiline = true;
			this.detailStarsLine3.Name = "detailStarsLine3";
			this.detailStarsLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.detailStarsLine3.SizeF = new System.Drawing.SizeF(721.8752F, 16.79166F);
			this.detailStarsLine3.Text = "* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    " * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    "";
			// 
			// detailPeriodCaption
			// 
			this.detailPeriodCaption.LocationFloat = new DevExpress.Utils.PointFloat(18.56245F, 217.9166F);
			this.detailPeriodCaption.Multiline = true;
			this.detailPeriodCaption.Name = "detailPeriodCaption";
			this.detailPeriodCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.detailPeriodCaption.SizeF = new System.Drawing.SizeF(47.91664F, 21.99999F);
			this.detailPeriodCaption.Text = "Period :";
			// 
			// detailPeriodValue
			// 
			this.detailPeriodValue.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Underline);
			this.detailPeriodValue.LocationFloat = new DevExpress.Utils.PointFloat(66.47909F, 217.9166F);
			this.detailPeriodValue.Multiline = true;
			this.detailPeriodValue.Name = "detailPeriodValue";
			this.detailPeriodValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.detailPeriodValue.SizeF = new System.Drawing.SizeF(110.4166F, 21.99999F);
			this.detailPeriodValue.StylePriority.UseFont = false;
			// 
			// regionCodeCaption
			// 
			this.regionCodeCaption.LocationFloat = new DevExpress.Utils.PointFloat(18.56245F, 150.7916F);
			this.regionCodeCaption.Multiline = true;
			this.regionCodeCaption.Name = "regionCodeCaption";
			this.regionCodeCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.regionCodeCaption.SizeF = new System.Drawing.SizeF(92.85431F, 16.79163F);
			this.regionCodeCaption.Text = "Region Code :";
			// 
			// branchCaption
			// 
			this.branchCaption.LocationFloat = new DevExpress.Utils.PointFloat(18.56244F, 128.7916F);
			this.branchCaption.Multiline = true;
			this.branchCaption.Name = "branchCaption";
			this.branchCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.branchCaption.SizeF = new System.Drawing.SizeF(92.85431F, 16.79163F);
			this.branchCaption.Text = "Branch :";
			// 
			// addressLabel
			// 
			this.addressLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.56244F, 88F);
			this.addressLabel.Multiline = true;
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.addressLabel.SizeF = new System.Drawing.SizeF(488.5418F, 16.79169F);
			this.addressLabel.Text = "Example Compliance Commission, 00000 Sample City";
			// 
			// departmentLabel
			// 
			this.departmentLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.56244F, 60.37488F);
			this.departmentLabel.Multiline = true;
			this.departmentLabel.Name = "departmentLabel";
			this.departmentLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.departmentLabel.SizeF = new System.Drawing.SizeF(253.1251F, 16.79169F);
			this.departmentLabel.Text = "Example Finance Department";
			// 
			// detailStarsLine2
			// 
			this.detailStarsLine2.LocationFloat = new DevExpress.Utils.PointFloat(19.56244F, 43.58319F);
			this.detailStarsLine2.Multiline = true;
			this.detailStarsLine2.Name = "detailStarsLine2";
			this.detailStarsLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.detailStarsLine2.SizeF = new System.Drawing.SizeF(721.8752F, 16.79166F);
			this.detailStarsLine2.Text = "* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    " * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    "";
			// 
			// detailStarsLine1
			// 
			this.detailStarsLine1.LocationFloat = new DevExpress.Utils.PointFloat(19.56241F, 26.79163F);
			this.detailStarsLine1.Multiline = true;
			this.detailStarsLine1.Name = "detailStarsLine1";
			this.detailStarsLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.detailStarsLine1.SizeF = new System.Drawing.SizeF(721.8752F, 16.79166F);
			this.detailStarsLine1.Text = "* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    " * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *" +
    "";
			// 
			// titleLabel
			// 
			this.titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(18.56241F, 10F);
			this.titleLabel.Multiline = true;
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.titleLabel.SizeF = new System.Drawing.SizeF(721.8752F, 16.79166F);
			this.titleLabel.Text = "Reporting Entity and Supervising Institution List (RE-SI List) Quick Reference";
			// 
			// headerPeriodCaption
			// 
			this.headerPeriodCaption.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 0F);
			this.headerPeriodCaption.Multiline = true;
			this.headerPeriodCaption.Name = "headerPeriodCaption";
			this.headerPeriodCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerPeriodCaption.SizeF = new System.Drawing.SizeF(47.91664F, 15F);
			this.headerPeriodCaption.Text = "Period :";
			// 
			// TopMargin
			// 
			this.TopMargin.HeightF = 6.518879F;
			this.TopMargin.Name = "TopMargin";
			this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// headerPeriodValue
			// 
			this.headerPeriodValue.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Underline);
			this.headerPeriodValue.LocationFloat = new DevExpress.Utils.PointFloat(73.52074F, 0F);
			this.headerPeriodValue.Multiline = true;
			this.headerPeriodValue.Name = "headerPeriodValue";
			this.headerPeriodValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerPeriodValue.SizeF = new System.Drawing.SizeF(110.4166F, 15F);
			this.headerPeriodValue.StylePriority.UseFont = false;
			// 
			// BottomMargin
			// 
			this.BottomMargin.HeightF = 0F;
			this.BottomMargin.Name = "BottomMargin";
			this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// GroupHeader2
			// 
			this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group2Cell1,
			this.group2Cell2,
			this.group2Cell3,
			this.group2Cell4});
			this.GroupHeader2.HeightF = 34.375F;
			this.GroupHeader2.Level = 2;
			this.GroupHeader2.Name = "GroupHeader2";
			// 
			// group2Cell1
			// 
			this.group2Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group2Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group2Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group2Cell1.Multiline = true;
			this.group2Cell1.Name = "group2Cell1";
			this.group2Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group2Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 34.375F);
			this.group2Cell1.StylePriority.UseBorderColor = false;
			this.group2Cell1.StylePriority.UseBorders = false;
			this.group2Cell1.StylePriority.UseTextAlignment = false;
			this.group2Cell1.Text = "ABBREVIATION";
			this.group2Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group2Cell2
			// 
			this.group2Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group2Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group2Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group2Cell2.Multiline = true;
			this.group2Cell2.Name = "group2Cell2";
			this.group2Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group2Cell2.SizeF = new System.Drawing.SizeF(136F, 34.375F);
			this.group2Cell2.StylePriority.UseBorderColor = false;
			this.group2Cell2.StylePriority.UseBorders = false;
			this.group2Cell2.StylePriority.UseTextAlignment = false;
			this.group2Cell2.Text = "NAME";
			this.group2Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group2Cell3
			// 
			this.group2Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group2Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group2Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group2Cell3.Multiline = true;
			this.group2Cell3.Name = "group2Cell3";
			this.group2Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group2Cell3.SizeF = new System.Drawing.SizeF(166F, 34.375F);
			this.group2Cell3.StylePriority.UseBorderColor = false;
			this.group2Cell3.StylePriority.UseBorders = false;
			this.group2Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader12
			// 
			this.GroupHeader12.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group12Cell1,
			this.group12Cell2,
			this.group12Cell3,
			this.group12Cell4});
			this.GroupHeader12.HeightF = 33.95837F;
			this.GroupHeader12.Level = 12;
			this.GroupHeader12.Name = "GroupHeader12";
			// 
			// group12Cell1
			// 
			this.group12Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group12Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group12Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group12Cell1.Multiline = true;
			this.group12Cell1.Name = "group12Cell1";
			this.group12Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group12Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 33.74999F);
			this.group12Cell1.StylePriority.UseBorderColor = false;
			this.group12Cell1.StylePriority.UseBorders = false;
			this.group12Cell1.StylePriority.UseTextAlignment = false;
			this.group12Cell1.Text = "CODE";
			this.group12Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group12Cell2
			// 
			this.group12Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group12Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group12Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group12Cell2.Multiline = true;
			this.group12Cell2.Name = "group12Cell2";
			this.group12Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group12Cell2.SizeF = new System.Drawing.SizeF(136F, 33.74999F);
			this.group12Cell2.StylePriority.UseBorderColor = false;
			this.group12Cell2.StylePriority.UseBorders = false;
			this.group12Cell2.StylePriority.UseTextAlignment = false;
			this.group12Cell2.Text = "<<columnName4>>";
			this.group12Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group12Cell3
			// 
			this.group12Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group12Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group12Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group12Cell3.Multiline = true;
			this.group12Cell3.Name = "group12Cell3";
			this.group12Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group12Cell3.SizeF = new System.Drawing.SizeF(166F, 33.74999F);
			this.group12Cell3.StylePriority.UseBorderColor = false;
			this.group12Cell3.StylePriority.UseBorders = false;
			this.group12Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader0
			// 
			this.GroupHeader0.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group0Cell1,
			this.group0Cell2,
			this.group0Cell3,
			this.group0Cell4});
			this.GroupHeader0.HeightF = 33.53419F;
			this.GroupHeader0.Name = "GroupHeader0";
			// 
			// group0Cell1
			// 
			this.group0Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group0Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group0Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group0Cell1.Multiline = true;
			this.group0Cell1.Name = "group0Cell1";
			this.group0Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group0Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group0Cell1.StylePriority.UseBorderColor = false;
			this.group0Cell1.StylePriority.UseBorders = false;
			this.group0Cell1.StylePriority.UseTextAlignment = false;
			this.group0Cell1.Text = "ABBREVIATION";
			this.group0Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group0Cell2
			// 
			this.group0Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group0Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group0Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6F, 0F);
			this.group0Cell2.Multiline = true;
			this.group0Cell2.Name = "group0Cell2";
			this.group0Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group0Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group0Cell2.StylePriority.UseBorderColor = false;
			this.group0Cell2.StylePriority.UseBorders = false;
			this.group0Cell2.StylePriority.UseTextAlignment = false;
			this.group0Cell2.Text = "NAME";
			this.group0Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group0Cell3
			// 
			this.group0Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group0Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group0Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.71F, 0F);
			this.group0Cell3.Multiline = true;
			this.group0Cell3.Name = "group0Cell3";
			this.group0Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group0Cell3.SizeF = new System.Drawing.SizeF(166F, 33F);
			this.group0Cell3.StylePriority.UseBorderColor = false;
			this.group0Cell3.StylePriority.UseBorders = false;
			this.group0Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader8
			// 
			this.GroupHeader8.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group8Cell1,
			this.group8Cell2,
			this.group8Cell3,
			this.group8Cell4});
			this.GroupHeader8.HeightF = 33F;
			this.GroupHeader8.Level = 8;
			this.GroupHeader8.Name = "GroupHeader8";
			// 
			// group8Cell1
			// 
			this.group8Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group8Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group8Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group8Cell1.Multiline = true;
			this.group8Cell1.Name = "group8Cell1";
			this.group8Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group8Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group8Cell1.StylePriority.UseBorderColor = false;
			this.group8Cell1.StylePriority.UseBorders = false;
			this.group8Cell1.StylePriority.UseTextAlignment = false;
			this.group8Cell1.Text = "ABBREVIATION";
			this.group8Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group8Cell2
			// 
			this.group8Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group8Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group8Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group8Cell2.Multiline = true;
			this.group8Cell2.Name = "group8Cell2";
			this.group8Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group8Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group8Cell2.StylePriority.UseBorderColor = false;
			this.group8Cell2.StylePriority.UseBorders = false;
			this.group8Cell2.StylePriority.UseTextAlignment = false;
			this.group8Cell2.Text = "ENTITY TYPE";
			this.group8Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group8Cell3
			// 
			this.group8Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group8Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group8Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group8Cell3.Multiline = true;
			this.group8Cell3.Name = "group8Cell3";
			this.group8Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group8Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group8Cell3.StylePriority.UseBorderColor = false;
			this.group8Cell3.StylePriority.UseBorders = false;
			this.group8Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader7
			// 
			this.GroupHeader7.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group7Cell1,
			this.group7Cell2,
			this.group7Cell3,
			this.group7Cell4});
			this.GroupHeader7.HeightF = 33.45833F;
			this.GroupHeader7.Level = 7;
			this.GroupHeader7.Name = "GroupHeader7";
			// 
			// group7Cell1
			// 
			this.group7Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group7Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group7Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group7Cell1.Multiline = true;
			this.group7Cell1.Name = "group7Cell1";
			this.group7Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group7Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 33.45833F);
			this.group7Cell1.StylePriority.UseBorderColor = false;
			this.group7Cell1.StylePriority.UseBorders = false;
			this.group7Cell1.StylePriority.UseTextAlignment = false;
			this.group7Cell1.Text = "CODE";
			this.group7Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group7Cell2
			// 
			this.group7Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group7Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group7Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group7Cell2.Multiline = true;
			this.group7Cell2.Name = "group7Cell2";
			this.group7Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group7Cell2.SizeF = new System.Drawing.SizeF(136F, 33.45833F);
			this.group7Cell2.StylePriority.UseBorderColor = false;
			this.group7Cell2.StylePriority.UseBorders = false;
			this.group7Cell2.StylePriority.UseTextAlignment = false;
			this.group7Cell2.Text = "<<columnName4>>";
			this.group7Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group7Cell3
			// 
			this.group7Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group7Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group7Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group7Cell3.Multiline = true;
			this.group7Cell3.Name = "group7Cell3";
			this.group7Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group7Cell3.SizeF = new System.Drawing.SizeF(166F, 33.45833F);
			this.group7Cell3.StylePriority.UseBorderColor = false;
			this.group7Cell3.StylePriority.UseBorders = false;
			this.group7Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader15
			// 
			this.GroupHeader15.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.headerPeriodValue,
			this.headerPeriodCaption,
			this.submission1Header,
			this.submission2Header,
			this.submission3Header,
			this.totalUniqueCustomersHeader,
			this.fromCaption,
			this.fromValue,
			this.toLabel,
			this.periodNoteLabel,
			this.hiddenPeriodNoteLabel,
			this.dateSubmittedCaption,
			this.officerNameCaption,
			this.officerNameValue,
			this.periodOfReturnCaption,
			this.telephoneValue,
			this.statusCaption,
			this.emailValue,
			this.emailCaption,
			this.supportNoteLabel,
			this.telephoneCaption});
			this.GroupHeader15.HeightF = 300.375F;
			this.GroupHeader15.Level = 15;
			this.GroupHeader15.Name = "GroupHeader15";
			// 
			// submission1Header
			// 
			this.submission1Header.BorderColor = System.Drawing.Color.DimGray;
			this.submission1Header.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.submission1Header.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.submission1Header.LocationFloat = new DevExpress.Utils.PointFloat(26.24985F, 278.4167F);
			this.submission1Header.Multiline = true;
			this.submission1Header.Name = "submission1Header";
			this.submission1Header.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.submission1Header.SizeF = new System.Drawing.SizeF(97.95839F, 21.95831F);
			this.submission1Header.StylePriority.UseBorderColor = false;
			this.submission1Header.StylePriority.UseBorders = false;
			this.submission1Header.StylePriority.UseFont = false;
			this.submission1Header.StylePriority.UseTextAlignment = false;
			this.submission1Header.Text = "SUBMISSION 1";
			this.submission1Header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// submission2Header
			// 
			this.submission2Header.BorderColor = System.Drawing.Color.DimGray;
			this.submission2Header.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.submission2Header.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.submission2Header.LocationFloat = new DevExpress.Utils.PointFloat(124.2082F, 278.4167F);
			this.submission2Header.Multiline = true;
			this.submission2Header.Name = "submission2Header";
			this.submission2Header.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.submission2Header.SizeF = new System.Drawing.SizeF(136.5001F, 21.95831F);
			this.submission2Header.StylePriority.UseBorderColor = false;
			this.submission2Header.StylePriority.UseBorders = false;
			this.submission2Header.StylePriority.UseFont = false;
			this.submission2Header.StylePriority.UseTextAlignment = false;
			this.submission2Header.Text = "SUBMISSION 2";
			this.submission2Header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// submission3Header
			// 
			this.submission3Header.BorderColor = System.Drawing.Color.DimGray;
			this.submission3Header.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.submission3Header.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.submission3Header.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 278.4167F);
			this.submission3Header.Multiline = true;
			this.submission3Header.Name = "submission3Header";
			this.submission3Header.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.submission3Header.SizeF = new System.Drawing.SizeF(166F, 21.95831F);
			this.submission3Header.StylePriority.UseBorderColor = false;
			this.submission3Header.StylePriority.UseBorders = false;
			this.submission3Header.StylePriority.UseFont = false;
			this.submission3Header.StylePriority.UseTextAlignment = false;
			this.submission3Header.Text = "SUBMISSION 3";
			this.submission3Header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// totalUniqueCustomersHeader
			// 
			this.totalUniqueCustomersHeader.BorderColor = System.Drawing.Color.DimGray;
			this.totalUniqueCustomersHeader.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.totalUniqueCustomersHeader.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.totalUniqueCustomersHeader.LocationFloat = new DevExpress.Utils.PointFloat(427.2291F, 278.4167F);
			this.totalUniqueCustomersHeader.Multiline = true;
			this.totalUniqueCustomersHeader.Name = "totalUniqueCustomersHeader";
			this.totalUniqueCustomersHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.totalUniqueCustomersHeader.SizeF = new System.Drawing.SizeF(205.0625F, 21.95831F);
			this.totalUniqueCustomersHeader.StylePriority.UseBorderColor = false;
			this.totalUniqueCustomersHeader.StylePriority.UseBorders = false;
			this.totalUniqueCustomersHeader.StylePriority.UseFont = false;
			this.totalUniqueCustomersHeader.StylePriority.UseTextAlignment = false;
			this.totalUniqueCustomersHeader.Text = "TOTAL UNIQUE CUSTOMERS";
			this.totalUniqueCustomersHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// fromCaption
			// 
			this.fromCaption.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 22F);
			this.fromCaption.Multiline = true;
			this.fromCaption.Name = "fromCaption";
			this.fromCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.fromCaption.SizeF = new System.Drawing.SizeF(27.08331F, 16.79166F);
			this.fromCaption.Text = "From ";
			// 
			// fromValue
			// 
			this.fromValue.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("PreviewText", "[SubmissionPeriod1Start]")});
			this.fromValue.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 38.79166F);
			this.fromValue.Multiline = true;
			this.fromValue.Name = "fromValue";
			this.fromValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.fromValue.SizeF = new System.Drawing.SizeF(290.625F, 20.95833F);
			// 
			// toLabel
			// 
			this.toLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 59.74999F);
			this.toLabel.Multiline = true;
			this.toLabel.Name = "toLabel";
			this.toLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.toLabel.SizeF = new System.Drawing.SizeF(290.625F, 20.95833F);
			// 
			// periodNoteLabel
			// 
			this.periodNoteLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 80.70831F);
			this.periodNoteLabel.Multiline = true;
			this.periodNoteLabel.Name = "periodNoteLabel";
			this.periodNoteLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.periodNoteLabel.SizeF = new System.Drawing.SizeF(290.625F, 20.95833F);
			// 
			// hiddenPeriodNoteLabel
			// 
			this.hiddenPeriodNoteLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 106.0175F);
			this.hiddenPeriodNoteLabel.Multiline = true;
			this.hiddenPeriodNoteLabel.Name = "hiddenPeriodNoteLabel";
			this.hiddenPeriodNoteLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.hiddenPeriodNoteLabel.SizeF = new System.Drawing.SizeF(290.625F, 9.60743F);
			this.hiddenPeriodNoteLabel.Visible = false;
			// 
			// dateSubmittedCaption
			// 
			this.dateSubmittedCaption.LocationFloat = new DevExpress.Utils.PointFloat(23.60409F, 117.25F);
			this.dateSubmittedCaption.Multiline = true;
			this.dateSubmittedCaption.Name = "dateSubmittedCaption";
			this.dateSubmittedCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.dateSubmittedCaption.SizeF = new System.Drawing.SizeF(133.3333F, 16.79166F);
			this.dateSubmittedCaption.Text = "Date Submitted :";
			// 
			// officerNameCaption
			// 
			this.officerNameCaption.LocationFloat = new DevExpress.Utils.PointFloat(23.60409F, 140.25F);
			this.officerNameCaption.Multiline = true;
			this.officerNameCaption.Name = "officerNameCaption";
			this.officerNameCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.officerNameCaption.SizeF = new System.Drawing.SizeF(198.9584F, 16.79166F);
			this.officerNameCaption.Text = "Responsible Officer\'s Name :";
			// 
			// officerNameValue
			// 
			this.officerNameValue.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("PreviewText", "[SubmissionPeriod1Start]")});
			this.officerNameValue.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.officerNameValue.LocationFloat = new DevExpress.Utils.PointFloat(222.5625F, 138.0833F);
			this.officerNameValue.Multiline = true;
			this.officerNameValue.Name = "officerNameValue";
			this.officerNameValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.officerNameValue.SizeF = new System.Drawing.SizeF(290.625F, 20.95833F);
			// 
			// periodOfReturnCaption
			// 
			this.periodOfReturnCaption.LocationFloat = new DevExpress.Utils.PointFloat(23.60409F, 170.0416F);
			this.periodOfReturnCaption.Multiline = true;
			this.periodOfReturnCaption.Name = "periodOfReturnCaption";
			this.periodOfReturnCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.periodOfReturnCaption.SizeF = new System.Drawing.SizeF(110.4167F, 16.79166F);
			this.periodOfReturnCaption.Text = "Period of Return :";
			// 
			// telephoneValue
			// 
			this.telephoneValue.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("PreviewText", "[Respondent_Telephone]")});
			this.telephoneValue.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.telephoneValue.LocationFloat = new DevExpress.Utils.PointFloat(134.0208F, 165.8749F);
			this.telephoneValue.Name = "telephoneValue";
			this.telephoneValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.telephoneValue.SizeF = new System.Drawing.SizeF(108.3334F, 20.95833F);
			this.telephoneValue.StylePriority.UseFont = false;
			// 
			// statusCaption
			// 
			this.statusCaption.LocationFloat = new DevExpress.Utils.PointFloat(22.6041F, 203.5F);
			this.statusCaption.Multiline = true;
			this.statusCaption.Name = "statusCaption";
			this.statusCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.statusCaption.SizeF = new System.Drawing.SizeF(61.4584F, 16.79167F);
			this.statusCaption.Text = "Status: ";
			// 
			// emailValue
			// 
			this.emailValue.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("PreviewText", "[Email_Address]")});
			this.emailValue.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.emailValue.LocationFloat = new DevExpress.Utils.PointFloat(84.0625F, 199.3334F);
			this.emailValue.Multiline = true;
			this.emailValue.Name = "emailValue";
			this.emailValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.emailValue.SizeF = new System.Drawing.SizeF(289.5417F, 20.95831F);
			this.emailValue.StylePriority.UseFont = false;
			// 
			// emailCaption
			// 
			this.emailCaption.LocationFloat = new DevExpress.Utils.PointFloat(373.6042F, 203.5F);
			this.emailCaption.Multiline = true;
			this.emailCaption.Name = "emailCaption";
			this.emailCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.emailCaption.SizeF = new System.Drawing.SizeF(311.4585F, 16.79167F);
			this.emailCaption.Text = "Email Address (Responsible Officer) :";
			// 
			// supportNoteLabel
			// 
			this.supportNoteLabel.LocationFloat = new DevExpress.Utils.PointFloat(38.52074F, 223.2917F);
			this.supportNoteLabel.Multiline = true;
			this.supportNoteLabel.Name = "supportNoteLabel";
			this.supportNoteLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.supportNoteLabel.SizeF = new System.Drawing.SizeF(721.8752F, 16.79166F);
			this.supportNoteLabel.Text = "**{If you have encountered any technical issues , please email to \"support@bnm.gov" +
    ".my\" along with the submission (tar file), error message screen capture and alrea" +
    "dy tested browser}**";
			// 
			// telephoneCaption
			// 
			this.telephoneCaption.LocationFloat = new DevExpress.Utils.PointFloat(23.6041F, 245.0833F);
			this.telephoneCaption.Multiline = true;
			this.telephoneCaption.Name = "telephoneCaption";
			this.telephoneCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.telephoneCaption.SizeF = new System.Drawing.SizeF(133.3333F, 19.91666F);
			this.telephoneCaption.Text = "Telephone Number :";
			// 
			// GroupHeader14
			// 
			this.GroupHeader14.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group14Cell1,
			this.group14Cell2,
			this.group14Cell3,
			this.group14Cell4});
			this.GroupHeader14.HeightF = 34.16295F;
			this.GroupHeader14.Level = 14;
			this.GroupHeader14.Name = "GroupHeader14";
			// 
			// group14Cell1
			// 
			this.group14Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group14Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group14Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group14Cell1.Multiline = true;
			this.group14Cell1.Name = "group14Cell1";
			this.group14Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group14Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 33.95837F);
			this.group14Cell1.StylePriority.UseBorderColor = false;
			this.group14Cell1.StylePriority.UseBorders = false;
			this.group14Cell1.StylePriority.UseTextAlignment = false;
			this.group14Cell1.Text = "CODE";
			this.group14Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group14Cell2
			// 
			this.group14Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group14Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group14Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group14Cell2.Multiline = true;
			this.group14Cell2.Name = "group14Cell2";
			this.group14Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group14Cell2.SizeF = new System.Drawing.SizeF(136F, 33.95837F);
			this.group14Cell2.StylePriority.UseBorderColor = false;
			this.group14Cell2.StylePriority.UseBorders = false;
			this.group14Cell2.StylePriority.UseTextAlignment = false;
			this.group14Cell2.Text = "<<columnName4>>";
			this.group14Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group13Cell1
			// 
			this.group13Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group13Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group13Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group13Cell1.Multiline = true;
			this.group13Cell1.Name = "group13Cell1";
			this.group13Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group13Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group13Cell1.StylePriority.UseBorderColor = false;
			this.group13Cell1.StylePriority.UseBorders = false;
			this.group13Cell1.StylePriority.UseTextAlignment = false;
			this.group13Cell1.Text = "ABBREVIATION";
			this.group13Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group13Cell2
			// 
			this.group13Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group13Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group13Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group13Cell2.Multiline = true;
			this.group13Cell2.Name = "group13Cell2";
			this.group13Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group13Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group13Cell2.StylePriority.UseBorderColor = false;
			this.group13Cell2.StylePriority.UseBorders = false;
			this.group13Cell2.StylePriority.UseTextAlignment = false;
			this.group13Cell2.Text = "<<columnName4>>";
			this.group13Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group13Cell3
			// 
			this.group13Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group13Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group13Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group13Cell3.Multiline = true;
			this.group13Cell3.Name = "group13Cell3";
			this.group13Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group13Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group13Cell3.StylePriority.UseBorderColor = false;
			this.group13Cell3.StylePriority.UseBorders = false;
			this.group13Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// userNameParameter
			// 
			this.userNameParameter.Description = "UserName";
			this.userNameParameter.Name = "UserName";
			// 
			// reportUniqueIdParameter
			// 
			this.reportUniqueIdParameter.Description = "ReportUniqueId";
			this.reportUniqueIdParameter.Name = "ReportUniqueId";
			// 
			// submissionIdParameter
			// 
			this.submissionIdParameter.Description = "SubmissionID";
			this.submissionIdParameter.Name = "SubmissionID";
			// 
			// GroupHeader13
			// 
			this.GroupHeader13.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group13Cell4,
			this.group13Cell3,
			this.group13Cell2,
			this.group13Cell1});
			this.GroupHeader13.HeightF = 33F;
			this.GroupHeader13.Level = 13;
			this.GroupHeader13.Name = "GroupHeader13";
			// 
			// GroupHeader11
			// 
			this.GroupHeader11.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group11Cell1,
			this.group11Cell2,
			this.group11Cell3,
			this.group11Cell4});
			this.GroupHeader11.HeightF = 33.53419F;
			this.GroupHeader11.Level = 11;
			this.GroupHeader11.Name = "GroupHeader11";
			// 
			// group11Cell1
			// 
			this.group11Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group11Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group11Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.24985F, 0.5342003F);
			this.group11Cell1.Multiline = true;
			this.group11Cell1.Name = "group11Cell1";
			this.group11Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group11Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group11Cell1.StylePriority.UseBorderColor = false;
			this.group11Cell1.StylePriority.UseBorders = false;
			this.group11Cell1.StylePriority.UseTextAlignment = false;
			this.group11Cell1.Text = "ABBREVIATION";
			this.group11Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group11Cell2
			// 
			this.group11Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group11Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group11Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6F, 0F);
			this.group11Cell2.Multiline = true;
			this.group11Cell2.Name = "group11Cell2";
			this.group11Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group11Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group11Cell2.StylePriority.UseBorderColor = false;
			this.group11Cell2.StylePriority.UseBorders = false;
			this.group11Cell2.StylePriority.UseTextAlignment = false;
			this.group11Cell2.Text = "<<columnName4>>";
			this.group11Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group11Cell3
			// 
			this.group11Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group11Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group11Cell3.LocationFloat = new DevExpress.Utils.PointFloat(261.0625F, 0F);
			this.group11Cell3.Multiline = true;
			this.group11Cell3.Name = "group11Cell3";
			this.group11Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group11Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group11Cell3.StylePriority.UseBorderColor = false;
			this.group11Cell3.StylePriority.UseBorders = false;
			this.group11Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader4
			// 
			this.GroupHeader4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group4Cell1,
			this.group4Cell2,
			this.group4Cell3,
			this.group4Cell4});
			this.GroupHeader4.HeightF = 33.33333F;
			this.GroupHeader4.Level = 4;
			this.GroupHeader4.Name = "GroupHeader4";
			// 
			// group4Cell1
			// 
			this.group4Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group4Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group4Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.24985F, 0F);
			this.group4Cell1.Multiline = true;
			this.group4Cell1.Name = "group4Cell1";
			this.group4Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group4Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group4Cell1.StylePriority.UseBorderColor = false;
			this.group4Cell1.StylePriority.UseBorders = false;
			this.group4Cell1.StylePriority.UseTextAlignment = false;
			this.group4Cell1.Text = "ABBREVIATION";
			this.group4Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group4Cell2
			// 
			this.group4Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group4Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group4Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6F, 0F);
			this.group4Cell2.Multiline = true;
			this.group4Cell2.Name = "group4Cell2";
			this.group4Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group4Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group4Cell2.StylePriority.UseBorderColor = false;
			this.group4Cell2.StylePriority.UseBorders = false;
			this.group4Cell2.StylePriority.UseTextAlignment = false;
			this.group4Cell2.Text = "<<columnName4>>";
			this.group4Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group4Cell3
			// 
			this.group4Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group4Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group4Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.71F, 0F);
			this.group4Cell3.Multiline = true;
			this.group4Cell3.Name = "group4Cell3";
			this.group4Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group4Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group4Cell3.StylePriority.UseBorderColor = false;
			this.group4Cell3.StylePriority.UseBorders = false;
			this.group4Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader5
			// 
			this.GroupHeader5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group5Cell1,
			this.group5Cell2,
			this.group5Cell3,
			this.group5Cell4});
			this.GroupHeader5.HeightF = 33F;
			this.GroupHeader5.Level = 5;
			this.GroupHeader5.Name = "GroupHeader5";
			// 
			// group5Cell1
			// 
			this.group5Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group5Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group5Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group5Cell1.Multiline = true;
			this.group5Cell1.Name = "group5Cell1";
			this.group5Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group5Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group5Cell1.StylePriority.UseBorderColor = false;
			this.group5Cell1.StylePriority.UseBorders = false;
			this.group5Cell1.StylePriority.UseTextAlignment = false;
			this.group5Cell1.Text = "ABBREVIATION";
			this.group5Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group5Cell2
			// 
			this.group5Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group5Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group5Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group5Cell2.Multiline = true;
			this.group5Cell2.Name = "group5Cell2";
			this.group5Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group5Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group5Cell2.StylePriority.UseBorderColor = false;
			this.group5Cell2.StylePriority.UseBorders = false;
			this.group5Cell2.StylePriority.UseTextAlignment = false;
			this.group5Cell2.Text = "<<columnName4>>";
			this.group5Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group5Cell3
			// 
			this.group5Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group5Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group5Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group5Cell3.Multiline = true;
			this.group5Cell3.Name = "group5Cell3";
			this.group5Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group5Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group5Cell3.StylePriority.UseBorderColor = false;
			this.group5Cell3.StylePriority.UseBorders = false;
			this.group5Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader6
			// 
			this.GroupHeader6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group6Cell1,
			this.group6Cell2,
			this.group6Cell3,
			this.group6Cell4});
			this.GroupHeader6.HeightF = 33F;
			this.GroupHeader6.Level = 6;
			this.GroupHeader6.Name = "GroupHeader6";
			// 
			// group6Cell1
			// 
			this.group6Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group6Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group6Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group6Cell1.Multiline = true;
			this.group6Cell1.Name = "group6Cell1";
			this.group6Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group6Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group6Cell1.StylePriority.UseBorderColor = false;
			this.group6Cell1.StylePriority.UseBorders = false;
			this.group6Cell1.StylePriority.UseTextAlignment = false;
			this.group6Cell1.Text = "ABBREVIATION";
			this.group6Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group6Cell2
			// 
			this.group6Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group6Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group6Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6F, 0F);
			this.group6Cell2.Multiline = true;
			this.group6Cell2.Name = "group6Cell2";
			this.group6Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group6Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group6Cell2.StylePriority.UseBorderColor = false;
			this.group6Cell2.StylePriority.UseBorders = false;
			this.group6Cell2.StylePriority.UseTextAlignment = false;
			this.group6Cell2.Text = "<<columnName4>>";
			this.group6Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group6Cell3
			// 
			this.group6Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group6Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group6Cell3.LocationFloat = new DevExpress.Utils.PointFloat(261.0625F, 0F);
			this.group6Cell3.Multiline = true;
			this.group6Cell3.Name = "group6Cell3";
			this.group6Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group6Cell3.SizeF = new System.Drawing.SizeF(166F, 33F);
			this.group6Cell3.StylePriority.UseBorderColor = false;
			this.group6Cell3.StylePriority.UseBorders = false;
			this.group6Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader10
			// 
			this.GroupHeader10.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group10Cell1,
			this.group10Cell2,
			this.group10Cell3,
			this.group10Cell4});
			this.GroupHeader10.HeightF = 34.375F;
			this.GroupHeader10.Level = 10;
			this.GroupHeader10.Name = "GroupHeader10";
			// 
			// group10Cell1
			// 
			this.group10Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group10Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group10Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.24985F, 0F);
			this.group10Cell1.Multiline = true;
			this.group10Cell1.Name = "group10Cell1";
			this.group10Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group10Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group10Cell1.StylePriority.UseBorderColor = false;
			this.group10Cell1.StylePriority.UseBorders = false;
			this.group10Cell1.StylePriority.UseTextAlignment = false;
			this.group10Cell1.Text = "CODE";
			this.group10Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group10Cell2
			// 
			this.group10Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group10Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group10Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6F, 0F);
			this.group10Cell2.Multiline = true;
			this.group10Cell2.Name = "group10Cell2";
			this.group10Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group10Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group10Cell2.StylePriority.UseBorderColor = false;
			this.group10Cell2.StylePriority.UseBorders = false;
			this.group10Cell2.StylePriority.UseTextAlignment = false;
			this.group10Cell2.Text = "<<columnName4>>";
			this.group10Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group10Cell3
			// 
			this.group10Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group10Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group10Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.71F, 0F);
			this.group10Cell3.Multiline = true;
			this.group10Cell3.Name = "group10Cell3";
			this.group10Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group10Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group10Cell3.StylePriority.UseBorderColor = false;
			this.group10Cell3.StylePriority.UseBorders = false;
			this.group10Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader9
			// 
			this.GroupHeader9.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group9Cell1,
			this.group9Cell2,
			this.group9Cell3,
			this.group9Cell4});
			this.GroupHeader9.HeightF = 34.375F;
			this.GroupHeader9.Level = 9;
			this.GroupHeader9.Name = "GroupHeader9";
			// 
			// group9Cell1
			// 
			this.group9Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group9Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group9Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group9Cell1.Multiline = true;
			this.group9Cell1.Name = "group9Cell1";
			this.group9Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group9Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group9Cell1.StylePriority.UseBorderColor = false;
			this.group9Cell1.StylePriority.UseBorders = false;
			this.group9Cell1.StylePriority.UseTextAlignment = false;
			this.group9Cell1.Text = "ABBREVIATION";
			this.group9Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group9Cell2
			// 
			this.group9Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group9Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group9Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6F, 0F);
			this.group9Cell2.Multiline = true;
			this.group9Cell2.Name = "group9Cell2";
			this.group9Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group9Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group9Cell2.StylePriority.UseBorderColor = false;
			this.group9Cell2.StylePriority.UseBorders = false;
			this.group9Cell2.StylePriority.UseTextAlignment = false;
			this.group9Cell2.Text = "ENTITY TYPE";
			this.group9Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group9Cell3
			// 
			this.group9Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group9Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group9Cell3.LocationFloat = new DevExpress.Utils.PointFloat(261.0625F, 0F);
			this.group9Cell3.Multiline = true;
			this.group9Cell3.Name = "group9Cell3";
			this.group9Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group9Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group9Cell3.StylePriority.UseBorderColor = false;
			this.group9Cell3.StylePriority.UseBorders = false;
			this.group9Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader3
			// 
			this.GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group3Cell1,
			this.group3Cell2,
			this.group3Cell3,
			this.group3Cell4});
			this.GroupHeader3.HeightF = 33.33333F;
			this.GroupHeader3.Level = 3;
			this.GroupHeader3.Name = "GroupHeader3";
			// 
			// group3Cell1
			// 
			this.group3Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group3Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group3Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group3Cell1.Multiline = true;
			this.group3Cell1.Name = "group3Cell1";
			this.group3Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group3Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group3Cell1.StylePriority.UseBorderColor = false;
			this.group3Cell1.StylePriority.UseBorders = false;
			this.group3Cell1.StylePriority.UseTextAlignment = false;
			this.group3Cell1.Text = "CODE";
			this.group3Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group3Cell2
			// 
			this.group3Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group3Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group3Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group3Cell2.Multiline = true;
			this.group3Cell2.Name = "group3Cell2";
			this.group3Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group3Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group3Cell2.StylePriority.UseBorderColor = false;
			this.group3Cell2.StylePriority.UseBorders = false;
			this.group3Cell2.StylePriority.UseTextAlignment = false;
			this.group3Cell2.Text = "NAME";
			this.group3Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group3Cell3
			// 
			this.group3Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group3Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group3Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group3Cell3.Multiline = true;
			this.group3Cell3.Name = "group3Cell3";
			this.group3Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group3Cell3.SizeF = new System.Drawing.SizeF(166F, 32.99999F);
			this.group3Cell3.StylePriority.UseBorderColor = false;
			this.group3Cell3.StylePriority.UseBorders = false;
			this.group3Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.group1Cell1,
			this.group1Cell2,
			this.group1Cell3,
			this.group1Cell4});
			this.GroupHeader1.HeightF = 33.33333F;
			this.GroupHeader1.Level = 1;
			this.GroupHeader1.Name = "GroupHeader1";
			// 
			// group1Cell1
			// 
			this.group1Cell1.BorderColor = System.Drawing.Color.DimGray;
			this.group1Cell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group1Cell1.LocationFloat = new DevExpress.Utils.PointFloat(26.25F, 0F);
			this.group1Cell1.Multiline = true;
			this.group1Cell1.Name = "group1Cell1";
			this.group1Cell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group1Cell1.SizeF = new System.Drawing.SizeF(97.95839F, 32.99999F);
			this.group1Cell1.StylePriority.UseBorderColor = false;
			this.group1Cell1.StylePriority.UseBorders = false;
			this.group1Cell1.StylePriority.UseTextAlignment = false;
			this.group1Cell1.Text = "CODE";
			this.group1Cell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// group1Cell2
			// 
			this.group1Cell2.BorderColor = System.Drawing.Color.DimGray;
			this.group1Cell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group1Cell2.LocationFloat = new DevExpress.Utils.PointFloat(124.6041F, 0F);
			this.group1Cell2.Multiline = true;
			this.group1Cell2.Name = "group1Cell2";
			this.group1Cell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group1Cell2.SizeF = new System.Drawing.SizeF(136F, 32.99999F);
			this.group1Cell2.StylePriority.UseBorderColor = false;
			this.group1Cell2.StylePriority.UseBorders = false;
			this.group1Cell2.StylePriority.UseTextAlignment = false;
			this.group1Cell2.Text = "NAME";
			this.group1Cell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group1Cell3
			// 
			this.group1Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group1Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group1Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group1Cell3.Multiline = true;
			this.group1Cell3.Name = "group1Cell3";
			this.group1Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group1Cell3.SizeF = new System.Drawing.SizeF(166F, 33F);
			this.group1Cell3.StylePriority.UseBorderColor = false;
			this.group1Cell3.StylePriority.UseBorders = false;
			this.group1Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// group0Cell4
			// 
			this.group0Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group0Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group0Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.2291F, 0F);
			this.group0Cell4.Multiline = true;
			this.group0Cell4.Name = "group0Cell4";
			this.group0Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group0Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group0Cell4.StylePriority.UseBorderColor = false;
			this.group0Cell4.StylePriority.UseBorders = false;
			// 
			// group1Cell4
			// 
			this.group1Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group1Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group1Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.6251F, 0F);
			this.group1Cell4.Multiline = true;
			this.group1Cell4.Name = "group1Cell4";
			this.group1Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group1Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group1Cell4.StylePriority.UseBorderColor = false;
			this.group1Cell4.StylePriority.UseBorders = false;
			// 
			// group2Cell4
			// 
			this.group2Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group2Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group2Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.625F, 0F);
			this.group2Cell4.Multiline = true;
			this.group2Cell4.Name = "group2Cell4";
			this.group2Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group2Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 34.375F);
			this.group2Cell4.StylePriority.UseBorderColor = false;
			this.group2Cell4.StylePriority.UseBorders = false;
			// 
			// group3Cell4
			// 
			this.group3Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group3Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group3Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.6251F, 0F);
			this.group3Cell4.Multiline = true;
			this.group3Cell4.Name = "group3Cell4";
			this.group3Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group3Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group3Cell4.StylePriority.UseBorderColor = false;
			this.group3Cell4.StylePriority.UseBorders = false;
			// 
			// group4Cell4
			// 
			this.group4Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group4Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group4Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.2291F, 0F);
			this.group4Cell4.Multiline = true;
			this.group4Cell4.Name = "group4Cell4";
			this.group4Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group4Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group4Cell4.StylePriority.UseBorderColor = false;
			this.group4Cell4.StylePriority.UseBorders = false;
			// 
			// group5Cell4
			// 
			this.group5Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group5Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group5Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.6251F, 0F);
			this.group5Cell4.Multiline = true;
			this.group5Cell4.Name = "group5Cell4";
			this.group5Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group5Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group5Cell4.StylePriority.UseBorderColor = false;
			this.group5Cell4.StylePriority.UseBorders = false;
			// 
			// group6Cell4
			// 
			this.group6Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group6Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group6Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.9793F, 0F);
			this.group6Cell4.Multiline = true;
			this.group6Cell4.Name = "group6Cell4";
			this.group6Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group6Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group6Cell4.StylePriority.UseBorderColor = false;
			this.group6Cell4.StylePriority.UseBorders = false;
			// 
			// group7Cell4
			// 
			this.group7Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group7Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group7Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.625F, 0F);
			this.group7Cell4.Multiline = true;
			this.group7Cell4.Name = "group7Cell4";
			this.group7Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group7Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33.45833F);
			this.group7Cell4.StylePriority.UseBorderColor = false;
			this.group7Cell4.StylePriority.UseBorders = false;
			// 
			// group8Cell4
			// 
			this.group8Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group8Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group8Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.625F, 0F);
			this.group8Cell4.Multiline = true;
			this.group8Cell4.Name = "group8Cell4";
			this.group8Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group8Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group8Cell4.StylePriority.UseBorderColor = false;
			this.group8Cell4.StylePriority.UseBorders = false;
			// 
			// group9Cell4
			// 
			this.group9Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group9Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group9Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.9793F, 0F);
			this.group9Cell4.Multiline = true;
			this.group9Cell4.Name = "group9Cell4";
			this.group9Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group9Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group9Cell4.StylePriority.UseBorderColor = false;
			this.group9Cell4.StylePriority.UseBorders = false;
			// 
			// group10Cell4
			// 
			this.group10Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group10Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group10Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.2292F, 0F);
			this.group10Cell4.Multiline = true;
			this.group10Cell4.Name = "group10Cell4";
			this.group10Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group10Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group10Cell4.StylePriority.UseBorderColor = false;
			this.group10Cell4.StylePriority.UseBorders = false;
			// 
			// group11Cell4
			// 
			this.group11Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group11Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group11Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.9793F, 0F);
			this.group11Cell4.Multiline = true;
			this.group11Cell4.Name = "group11Cell4";
			this.group11Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group11Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group11Cell4.StylePriority.UseBorderColor = false;
			this.group11Cell4.StylePriority.UseBorders = false;
			// 
			// group12Cell4
			// 
			this.group12Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group12Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group12Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.625F, 0F);
			this.group12Cell4.Multiline = true;
			this.group12Cell4.Name = "group12Cell4";
			this.group12Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group12Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33.74999F);
			this.group12Cell4.StylePriority.UseBorderColor = false;
			this.group12Cell4.StylePriority.UseBorders = false;
			// 
			// group13Cell4
			// 
			this.group13Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group13Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group13Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.625F, 0F);
			this.group13Cell4.Multiline = true;
			this.group13Cell4.Name = "group13Cell4";
			this.group13Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group13Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33F);
			this.group13Cell4.StylePriority.UseBorderColor = false;
			this.group13Cell4.StylePriority.UseBorders = false;
			// 
			// group14Cell4
			// 
			this.group14Cell4.BorderColor = System.Drawing.Color.DimGray;
			this.group14Cell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group14Cell4.LocationFloat = new DevExpress.Utils.PointFloat(427.6251F, 0F);
			this.group14Cell4.Multiline = true;
			this.group14Cell4.Name = "group14Cell4";
			this.group14Cell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.group14Cell4.SizeF = new System.Drawing.SizeF(205.0625F, 33.95837F);
			this.group14Cell4.StylePriority.UseBorderColor = false;
			this.group14Cell4.StylePriority.UseBorders = false;
			// 
			// group14Cell3
			// 
			this.group14Cell3.BorderColor = System.Drawing.Color.DimGray;
			this.group14Cell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
			| DevExpress.XtraPrinting.BorderSide.Right)
			| DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.group14Cell3.LocationFloat = new DevExpress.Utils.PointFloat(260.7083F, 0F);
			this.group14Cell3.Multiline = true;
			this.group14Cell3.Name = "group14Cell3";
			this.group14Cell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
			this.group14Cell3.SizeF = new System.Drawing.SizeF(166F, 33.95837F);
			this.group14Cell3.StylePriority.UseBorderColor = false;
			this.group14Cell3.StylePriority.UseBorders = false;
			this.group14Cell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// RekycSegment
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.TopMargin,
			this.BottomMargin,
			this.GroupHeader2,
			this.GroupHeader12,
			this.GroupHeader0,
			this.GroupHeader8,
			this.GroupHeader7,
			this.GroupHeader15,
			this.GroupHeader14,
			this.GroupHeader13,
			this.GroupHeader11,
			this.GroupHeader4,
			this.GroupHeader5,
			this.GroupHeader6,
			this.GroupHeader10,
			this.GroupHeader9,
			this.GroupHeader3,
			this.GroupHeader1});
			this.Margins = new System.Drawing.Printing.Margins(27, 40, 7, 0);
			this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
			this.userNameParameter,
			this.reportUniqueIdParameter,
			this.submissionIdParameter});
			this.Version = "12.1";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
