using System;
namespace ZendaDor.Reports {
    using System.Drawing.Printing;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting;
    using SolvoRa.Report;
using System.Data;
using System.Collections.Generic;
using static PelriZa.Model;
using System.Linq;
    public partial class ShortLongTermCapitalGains : ReportBase {

        public void ExportPdf(string FileName) {
            ExportToPdf(FileName);
        }
        private void txtBankDetails_BeforePrint(object sender, PrintEventArgs e) {
            string TrsCode;
            TrsCode = this.txtBankDetails.Text;
            if (!string.IsNullOrWhiteSpace(TrsCode)) {
                gGroupScripData = loReportData.Select(e1 => {
                            e1.Group = e1.Group.Trim();
                            e1.scrip_cd = string.IsNullOrWhiteSpace(e1.scrip_cd) ? string.Empty : e1.scrip_cd;
                            return e1;
                        }).Where(e1 => e1.Group == TrsCode && !string.IsNullOrWhiteSpace(e1.scrip_cd)).ToList();
                gGroupScripData = gGroupScripData.GroupBy(e1 => new { e1.Group, e1.scrip_cd })
                          .Select(e1 => e1.First())
                          .ToList();
                gGroupScripData = gGroupScripData.OrderBy(e1 => e1.scrip_cd).ToList();
                //SubReport
                if (gGroupScripData.Count > 0) {
                    xrScripSubreport.ReportSource.DataSource = gGroupScripData;
                }
            }
        }

        private void AccumulateSaleTotals_BeforePrint(object sender, PrintEventArgs e) {
            saleTotal1 += Convert.ToDouble(string.IsNullOrWhiteSpace(xrSaleCell1.Text) ? "0" : xrSaleCell1.Text.ToString());
            saleTotal2 += Convert.ToDouble(string.IsNullOrWhiteSpace(xrSaleCell2.Text) ? "0" : xrSaleCell2.Text.ToString());
            saleTotal3 += Convert.ToDouble(string.IsNullOrWhiteSpace(xrSaleCell3.Text) ? "0" : xrSaleCell3.Text.ToString());
            saleTotal4 += Convert.ToDouble(string.IsNullOrWhiteSpace(xrSaleCell4.Text) ? "0" : xrSaleCell4.Text.ToString());
        }

        private void ResetSaleTotals_BeforePrint(object sender, PrintEventArgs e) {
            saleTotal4 = 0.00;
            saleTotal3 = 0.00;
            saleTotal2 = 0.00;
            saleTotal1 = 0.00;
        }

        private void xrTable1_BeforePrint(object sender, System.EventArgs e) {
            xrLblNismNote.Visible = false;

            if (Convert.ToString(Parameters["Nism"].Value) == "True") {
                if (loReportData != null && loReportData.Count > 0 && loReportData.Where(e1 => e1.BSE_Scripcode == "Y").Count() > 0) {
                    xrLblNismNote.Visible = true;
                }
            }

            if (sourceTextCell.Text == "NaN") {
                sourceTextCell.Text = string.Empty;
            }

            rowTotal1 += Convert.ToDouble(xrValueCell1.Text.ToString().Trim() == string.Empty ? "0" + xrValueCell1.Text : xrValueCell1.Text);
            rowTotal2 += Convert.ToDouble(xrValueCell2.Text.ToString().Trim() == string.Empty ? "0" + xrValueCell2.Text : xrValueCell2.Text);
            rowTotal3 += Convert.ToDouble(xrValueCell3.Text.ToString().Trim() == string.Empty ? "0" + xrValueCell3.Text : xrValueCell3.Text);
            rowTotal4 += Convert.ToDouble(xrTableCellValue.Text.ToString().Trim() == string.Empty ? "0" + xrTableCellValue.Text : xrTableCellValue.Text);
        }

        private void txtFamilyMemberPAN_BeforePrint(object sender, PrintEventArgs e) {
            if (txtFamilyMemberPAN.Text == "NaN") {
                txtFamilyMemberPAN.Text = string.Empty;
            }
        }

        private void xrTableRow3_BeforePrint(object sender, PrintEventArgs e) {
            xrTotalCell1.Text = string.Format("{0:n2}", rowTotal1);
            xrTotalCell2.Text = string.Format("{0:n2}", rowTotal2);
            xrTotalCell3.Text = string.Format("{0:n2}", rowTotal3);
            xrTotalCell4.Text = string.Format("{0:n2}", rowTotal4);
            rowTotal1 = 0.00;
            rowTotal2 = 0.00;
            rowTotal3 = 0.00;
            rowTotal4 = 0.00;
        }

        private void CashSegmentCostPriceReport1_BeforePrint(object sender, System.EventArgs e) {
        }

        private void Band_BeforePrint(object sender, PrintEventArgs e) {
        }

        private void xrPageInfo1_BeforePrint(object sender, System.EventArgs e) {
            if (pageInfoPrintCount > 1)
                this.ReportFooter.AfterPrint -= new EventHandler(xrPageInfo1_BeforePrint);
            pageInfoPrintCount++;
        }

        private void xrTableCell147_BeforePrint(object sender, PrintEventArgs e) {
            xrTableCell147.Visible = false;
            if (ldtPriceData == null || ldtPriceData.Rows.Count <= 0 || ldtPriceData.AsEnumerable().Where(e1 => String.IsNullOrEmpty(e1.Field<string>("LTP"))).Count() <= 0) return;
            else xrTableCell147.Visible = true;
        }

        private void Row_BeforePrint(object sender, PrintEventArgs e) {
        }

        public List<CashSegmentCostPriceSC> FillCashSegmentCostPrice(DataTable loDataTable) {
            try {
                if (loDataTable != null) {
                    return loDataTable.Rows.Cast<DataRow>().Select(r => {
                        CashSegmentCostPriceSC loItem = new CashSegmentCostPriceSC();

                        loItem.LTPRate = PercentChange(r, loDataTable, "LTPRate", "LTP");
                        loItem.MKTPercentChange05 = PercentChange(r, loDataTable, "MKTPercentChange05", "MKT05");
                        loItem.EMFSPercentChange06 = PercentChange(r, loDataTable, "EMFSPercentChange06", "EMFS06");
                        loItem.MKTPercentChange07 = PercentChange(r, loDataTable, "MKTPercentChange07", "MKT07");
                        loItem.EMFSPercentChange08 = PercentChange(r, loDataTable, "EMFSPercentChange08", "EMFS08");
                        loItem.MKTPercentChange09 = PercentChange(r, loDataTable, "MKTPercentChange09", "MKT09");
                        loItem.EMFSPercentChange10 = PercentChange(r, loDataTable, "EMFSPercentChange10", "EMFS10");

                        return loItem;
                    }).ToList();
                }
            } finally { }
            return null;
        }

        private double PercentChange(DataRow dr, DataTable dt, string ColumnName, string Columnname) {
            if (dt.Columns.Contains(Columnname) && dt.Columns.Contains(ColumnName)) {
                return Double(dr[ColumnName]) - Double(dr[Columnname]);
            } else return 0;
        }
        public static string StringWithoutTrim(object ColumnValue, bool SameVal = true) {
            if (!string.IsNullOrWhiteSpace(Convert.ToString(ColumnValue))) {
                if (SameVal) return Convert.ToString(ColumnValue);
                if (Convert.ToString(ColumnValue).Length == 10) return Convert.ToString(ColumnValue).Trim();
                else return Convert.ToString(ColumnValue).Trim() + " ";
            }
            return Convert.ToString(ColumnValue);
        }

        public static double Double(object vColumnname) {
            try {
                if (!DBNull.Value.Equals(vColumnname)) {
                    double x = 0;
                    if (!double.TryParse(string.Empty + vColumnname, out x)) {
                        return x;
                    } else return x;
                }
                return 0;
            } catch (Exception ex) {
                return 0;
            }
        }
        public static DateTime DateTime55(object vColumnname) {
            try {
                if (!DBNull.Value.Equals(vColumnname)) {
                    return Convert.ToDateTime(vColumnname);
                }
                return default(DateTime);
            } catch (Exception ex) {
                return default(DateTime);
            }
        }

        public static DateTime DateTime55(string vDateString) {
            try {
                if (string.IsNullOrWhiteSpace(vDateString)) {
                    return default(DateTime);
                }
                System.Globalization.DateTimeFormatInfo datetimeinfo = new System.Globalization.DateTimeFormatInfo();
                datetimeinfo.ShortDatePattern = "dd/MM/yyyy";
                return Convert.ToDateTime(vDateString, datetimeinfo);
            } catch (Exception ex) {
                return default(DateTime);
            }
        }

        public static string String55(object vColumnname) {
            string vStrColumnname = string.Empty;
            vStrColumnname = Convert.ToString(vColumnname).Trim();
            return vStrColumnname;
        }
        public static string getDownloadPath() {
            return string.Format(@"{0}Uploads", AppDomain.CurrentDomain.BaseDirectory);
        }
        public static string getFileName() {
            return string.Format("{0}{1}", fileNameRandom.Next(1, 1000000), Convert.ToString(DateTime.UtcNow.TimeOfDay).Replace(":", "").Replace(".", ""));
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
