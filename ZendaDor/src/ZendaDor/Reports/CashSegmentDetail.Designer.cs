namespace ZendaDor.Reports {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using System.Data.SqlClient;
    using System.Data;
    using Newtonsoft.Json;
    
    public partial class CashSegmentDetail : SolvoRa.Report.ReportBase {
        
        private void CashSegmentDetail_DataSourceDemanded(object sender, System.EventArgs args) {
            if ((this.ReportMode == "3")) {
                this.xrReportModeLabel.Visible = true;
            }
            System.Data.DataSet custom = new System.Data.DataSet();
            string[] lcFileNames = (this.lcFileName.Value).ToString().Split(',');
            string[] customValue = (this.CustomeParameter.Value).ToString().Split(',');
            custom = this.ReportDataSet;
            if (((this.LogoStream != null) 
                        && (this.LogoStream.Length > 0L))) {
                this.xrLogo.Image = System.Drawing.Image.FromStream(this.LogoStream);
            }
            var e = FillCashSegment(custom.Tables[0]);
            if ((customValue.GetValue(0).ToString() == "Cash_Segment_Detail")) {
                this.Parameters["Title"].Value = "CASH STATEMENT";
                this.Parameters["InBranch"].Value = "ສາຂາ    :";
                this.Parameters["InSaleS"].Value = "ພະນັກງານຂາຍ  :";
                this.Parameters["InDate"].Value = "ແຕ່ວັນທີ   :";
                if ((customValue.GetValue(1).ToString() == "Portrait")) {
                    this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBandExceptLastEntry;
                }
                else {
                    this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
                ///*** Text Binding ***//
                this.xrBranchname.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { 
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
                ///*** Text Binding ***//
                this.xrSaleName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { 
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                this.xrSaleID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleID", "")});
                //Grouping
                DevExpress.XtraReports.UI.GroupField BranchGroup = new DevExpress.XtraReports.UI.GroupField("BranchName");
                this.dcSaleBranch.GroupFields.Add(BranchGroup);
                //Header Type //

                this.xrTitle.Visible = true;
                this.XrHeaderSaleType.Visible = false;
                this.xrTable2.Visible = false;
                this.xrTable1.HeightF = 25F;
                this.XrSalesTransaction.Visible = true;
                this.XrSalesDoccur.Visible = true;
                this.XrSalesUsdTel.Visible = true;
                this.XrSalesUsd.Visible = true;
                this.XrSalesKipTEl.Visible = true;
                this.XrSalesKip.Visible = true;
                this.XrSalesThbTel.Visible = true;
                this.XrSalesThb.Visible = true;
                this.XrSalesGoldTel.Visible = true;
                this.XrSalesGold.Visible = true;
                this.XrSalesJPYTel.Visible = true;
                this.XrSalesJPY.Visible = true;
                this.XrSalesEURTel.Visible = true;
                this.XrSalesEUR.Visible = true;
                this.XrSalesVNDTel.Visible = true;
                this.XrSalesVND.Visible = true;
                this.XrSalesCNYTel.Visible = true;
                this.XrSalesCNY.Visible = true;
                //Total
                this.XrTotalSalesTransaction.Visible = true;
                this.XrTotalSalesDoccur.Visible = true;
                this.XrTotalSalesUsdTel.Visible = true;
                this.XrTotalSalesUsd.Visible = true;
                this.XrTotalSalesKipTel.Visible = true;
                this.XrTotalSalesKip.Visible = true;
                this.XrTotalSalesThbTel.Visible = true;
                this.XrTotalSalesThb.Visible = true;
                this.XrTotalSalesGoldTel.Visible = true;
                this.XrTotalSalesGold.Visible = true;
                this.XrTotalSalesJPYTel.Visible = true;
                this.XrTotalSalesJPY.Visible = true;
                this.XrTotalSalesEURTel.Visible = true;
                this.XrTotalSalesEUR.Visible = true;
                this.XrTotalSalesVNDTel.Visible = true;
                this.XrTotalSalesVND.Visible = true;
                this.XrTotalSalesCNYTel.Visible = true;
                this.XrTotalSalesCNY.Visible = true;
                this.xrTableCell379.Visible = true;
                this.xrSaleID.Visible = true;
                //Total
                this.XrTotalDepositTransaction.Visible = false;
                this.XrTotalDepositDoccur.Visible = false;
                this.XrTotalDepositUsdTel.Visible = false;
                this.XrTotalDepositUsd.Visible = false;
                this.XrTotalDepositKipTel.Visible = false;
                this.XrTotalDepositKip.Visible = false;
                this.XrTotalDepositThbTel.Visible = false;
                this.XrTotalDepositThb.Visible = false;
                this.XrTotalDepositGoldTel.Visible = false;
                this.XrTotalDepositGold.Visible = false;
                this.XrTotalDepositJPYTel.Visible = false;
                this.XrTotalDepositJPY.Visible = false;
                this.xrTableCell28.Visible = false;
                this.XrSalesCumulativeSaleID.Visible = false;
                this.XrSalesCumulativeSaleType.Visible = false;
                this.XrSalesCumulativeUsdTel.Visible = false;
                this.XrSalesCumulativeUsd.Visible = false;
                this.XrSalesCumulativeKipTel.Visible = false;
                this.XrSalesCumulativeKip.Visible = false;
                this.XrSalesCumulativeThbTel.Visible = false;
                this.XrSalesCumulativeThb.Visible = false;
                this.XrSalesCumulativeGoldTel.Visible = false;
                this.XrSalesCumulativeGold.Visible = false;
                this.XrSalesCumulativeJPYTel.Visible = false;
                this.XrSalesCumulativeJPY.Visible = false;
                this.XrSalesCumulativeEURTel.Visible = false;
                this.XrSalesCumulativeEUR.Visible = false;
                this.XrSalesCumulativeVNDTel.Visible = false;
                this.XrSalesCumulativeVND.Visible = false;
                this.XrSalesCumulativeCNYTel.Visible = false;
                this.XrSalesCumulativeCNY.Visible = false;
            }
            else if ((customValue.GetValue(0).ToString() == "Deposit_Segment")) {
                this.Parameters["Title"].Value = "DISPOSIT STATEMENT";
                this.Parameters["InBranch"].Value = "ສາຂາ    :";
                this.Parameters["InSaleS"].Value = "ພະນັກງານຂາຍ  :";
                this.Parameters["InDate"].Value = "ແຕ່ວັນທີ   :";
                if ((customValue.GetValue(3).ToString() == "Portrait")) {
                    this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                }
                else {
                    this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
                /// *************** XrHeaderSaleType ***************** //
                DevExpress.XtraReports.UI.GroupField xrField = new DevExpress.XtraReports.UI.GroupField("SaleName");
                this.XrHeaderSaleType.GroupFields.Add(xrField);
                DevExpress.XtraReports.UI.GroupField BranchGroup = new DevExpress.XtraReports.UI.GroupField("BranchName");
                this.XrHeaderSaleType.GroupFields.Add(BranchGroup);
                this.XrSalesCumulativeSaleID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
                this.XrSalesCumulativeSaleType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                ///*** Text Binding ***//
                this.xrBranchname.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                this.xrSaleName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { 
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
                this.xrFirstCaption.Text = "ສາຂາ    :";
                this.xrSecondCaption.Text = "ພະນັກງານຂາຍ  :";
            }
            else if ((customValue.GetValue(0).ToString() == "Deposit_Summery_By_Sales")) {
                this.Parameters["Title"].Value = "DISPOSIT STATEMENT";
                this.Parameters["InSaleS"].Value = "ພະນັກງານຂາຍ  :";
                this.Parameters["InBranch"].Value = "ສາຂາ    :";
                this.Parameters["InDate"].Value = "ແຕ່ວັນທີ   :";
                custom.Tables[1].Columns["BranchName"].ColumnName = "SaleName_Swap";
                custom.Tables[1].Columns["SaleName"].ColumnName = "BranchName";
                custom.Tables[1].Columns["SaleName_Swap"].ColumnName = "SaleName";
                /// *************** dcSaleBranch ***************** //
                DevExpress.XtraReports.UI.GroupField BranchGroup = new DevExpress.XtraReports.UI.GroupField("BranchName");
                this.dcSaleBranch.GroupFields.Add(BranchGroup);
                this.XrSalesCumulativeSaleType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
                this.XrSalesCumulativeSaleID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                this.xrSaleName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                this.xrBranchname.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
                this.xrFirstCaption.Text = "";
                this.xrFirstCaption.WordWrap = false;
                this.xrFirstCaption.Font = new System.Drawing.Font("Phetsarath OT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.xrSecondCaption.Text = "";
                this.xrSecondCaption.WordWrap = false;
                this.xrSecondCaption.Font = new System.Drawing.Font("Phetsarath OT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.xrSaleName.Font = new System.Drawing.Font("Phetsarath OT", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.xrBranchname.Font = new System.Drawing.Font("Phetsarath OT", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else {
                this.Parameters["InBranch"].Value = "ສາຂາ    :";
                this.Parameters["InSaleS"].Value = "ພະນັກງານຂາຍ  :";
                this.Parameters["InDate"].Value = "ແຕ່ວັນທີ   :";
                if ((customValue.GetValue(0).ToString() == "Repayment_Summery_By_Sales")) {
                    this.Parameters["Title"].Value = "REPAYMENT STATEMENT";
                }
                else {
                    this.Parameters["Title"].Value = "REPACMENT STATEMENT" + customValue.GetValue(4).ToString().ToUpper();
                }
                custom.Tables[0].Columns["BranchName"].ColumnName = "SaleName_Swap";
                custom.Tables[0].Columns["SaleName"].ColumnName = "BranchName";
                custom.Tables[0].Columns["SaleName_Swap"].ColumnName = "SaleName";
                if ((customValue.GetValue(3).ToString() == "Portrait")) {
                    this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                }
                else {
                    this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
                /// *************** XrHeaderSaleType ***************** //
                DevExpress.XtraReports.UI.GroupField BranchGroup = new DevExpress.XtraReports.UI.GroupField("BranchName");
                this.XrHeaderSaleType.GroupFields.Add(BranchGroup);
                this.XrSalesCumulativeSaleID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                this.XrSalesCumulativeSaleType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
                this.xrSaleName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { 
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleName", "")});
                this.xrBranchname.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { 
                            new DevExpress.XtraReports.UI.XRBinding("Text", null, "BranchName", "")});
            }
            base.DataSource = e;
        }
    }
}
