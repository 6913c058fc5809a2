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
            TrsCode = this.c8cbcdc900bf7c3081d2f177f9f70a163.Text;
            if (!string.IsNullOrWhiteSpace(TrsCode)) {
                c16ce37eef2d2d3cb9d151ea454fdbe60 = c4b353d2efde4b911516047dfbf2f14ee.Select(e1 => {
                            e1.Group = e1.Group.Trim();
                            e1.scrip_cd = string.IsNullOrWhiteSpace(e1.scrip_cd) ? string.Empty : e1.scrip_cd;
                            return e1;
                        }).Where(e1 => e1.Group == TrsCode && !string.IsNullOrWhiteSpace(e1.scrip_cd)).ToList();
                c16ce37eef2d2d3cb9d151ea454fdbe60 = c16ce37eef2d2d3cb9d151ea454fdbe60.GroupBy(e1 => new { e1.Group, e1.scrip_cd })
                          .Select(e1 => e1.First())
                          .ToList();
                c16ce37eef2d2d3cb9d151ea454fdbe60 = c16ce37eef2d2d3cb9d151ea454fdbe60.OrderBy(e1 => e1.scrip_cd).ToList();
                //SubReport
                if (c16ce37eef2d2d3cb9d151ea454fdbe60.Count > 0) {
                    c4274bca9b38808868f941cd2b66a406d.ReportSource.DataSource = c16ce37eef2d2d3cb9d151ea454fdbe60;
                }
            }
        }

        private void AccumulateSaleTotals_BeforePrint(object sender, PrintEventArgs e) {
            c73ea92cf3edc0b28ba2bfe13d7e64f4e += Convert.ToDouble(string.IsNullOrWhiteSpace(cca87eaec49b8dd292eb0cc8b5a5ad634.Text) ? "0" : cca87eaec49b8dd292eb0cc8b5a5ad634.Text.ToString());
            cdf4576eae5710a5aa8392555f714a7df += Convert.ToDouble(string.IsNullOrWhiteSpace(cd863a5accb3b147247afee4e5cad5af3.Text) ? "0" : cd863a5accb3b147247afee4e5cad5af3.Text.ToString());
            c6583287f662d3f7a00183dc889119484 += Convert.ToDouble(string.IsNullOrWhiteSpace(ca2ef90ec411d561cd920bb3463d434c6.Text) ? "0" : ca2ef90ec411d561cd920bb3463d434c6.Text.ToString());
            c2b2bb348e02c93b6adbeddd1745e741b += Convert.ToDouble(string.IsNullOrWhiteSpace(cbf0ea09ec81be4347f6fedbd5ea56fd7.Text) ? "0" : cbf0ea09ec81be4347f6fedbd5ea56fd7.Text.ToString());
        }

        private void ResetSaleTotals_BeforePrint(object sender, PrintEventArgs e) {
            c2b2bb348e02c93b6adbeddd1745e741b = 0.00;
            c6583287f662d3f7a00183dc889119484 = 0.00;
            cdf4576eae5710a5aa8392555f714a7df = 0.00;
            c73ea92cf3edc0b28ba2bfe13d7e64f4e = 0.00;
        }

        private void xrTable1_BeforePrint(object sender, System.EventArgs e) {
            c05d4187e470558f0ab5d1bce68fc2783.Visible = false;

            if (Convert.ToString(Parameters["Nism"].Value) == "True") {
                if (c4b353d2efde4b911516047dfbf2f14ee != null && c4b353d2efde4b911516047dfbf2f14ee.Count > 0 && c4b353d2efde4b911516047dfbf2f14ee.Where(e1 => e1.BSE_Scripcode == "Y").Count() > 0) {
                    c05d4187e470558f0ab5d1bce68fc2783.Visible = true;
                }
            }

            if (c8ac0ba68c62f14f6267aaf276276bd7c.Text == "NaN") {
                c8ac0ba68c62f14f6267aaf276276bd7c.Text = string.Empty;
            }

            cccc121791d6d3e349404b6f2c6384bb3 += Convert.ToDouble(c5170693a8009009d8870f2ac1f0bf793.Text.ToString().Trim() == string.Empty ? "0" + c5170693a8009009d8870f2ac1f0bf793.Text : c5170693a8009009d8870f2ac1f0bf793.Text);
            c0afe2051da9eafc83de3d9022a95c6d0 += Convert.ToDouble(c332a9dd62d6bd1b87cae4a5e361131f7.Text.ToString().Trim() == string.Empty ? "0" + c332a9dd62d6bd1b87cae4a5e361131f7.Text : c332a9dd62d6bd1b87cae4a5e361131f7.Text);
            c2a0938b46e00d8d23226621b39806753 += Convert.ToDouble(c101e3e1554f025e8e79a6cf8d1e4b14c.Text.ToString().Trim() == string.Empty ? "0" + c101e3e1554f025e8e79a6cf8d1e4b14c.Text : c101e3e1554f025e8e79a6cf8d1e4b14c.Text);
            cafd90f22675bfb3b87e95fbc358058c7 += Convert.ToDouble(c368749b691bf71f3131e6c9aa0bad878.Text.ToString().Trim() == string.Empty ? "0" + c368749b691bf71f3131e6c9aa0bad878.Text : c368749b691bf71f3131e6c9aa0bad878.Text);
        }

        private void txtFamilyMemberPAN_BeforePrint(object sender, PrintEventArgs e) {
            if (cc548c64442e9e61970756a50ca8601f9.Text == "NaN") {
                cc548c64442e9e61970756a50ca8601f9.Text = string.Empty;
            }
        }

        private void xrTableRow3_BeforePrint(object sender, PrintEventArgs e) {
            c78564bfa40c0265c3713d88983eb3a67.Text = string.Format("{0:n2}", cccc121791d6d3e349404b6f2c6384bb3);
            cd3753eba75a1b0e9433030d29ef9a5d4.Text = string.Format("{0:n2}", c0afe2051da9eafc83de3d9022a95c6d0);
            ca717b84d2dfa59d3201f2ef613d055e8.Text = string.Format("{0:n2}", c2a0938b46e00d8d23226621b39806753);
            c7fdd53ecc724703cb00d5b36d27a3b5c.Text = string.Format("{0:n2}", cafd90f22675bfb3b87e95fbc358058c7);
            cccc121791d6d3e349404b6f2c6384bb3 = 0.00;
            c0afe2051da9eafc83de3d9022a95c6d0 = 0.00;
            c2a0938b46e00d8d23226621b39806753 = 0.00;
            cafd90f22675bfb3b87e95fbc358058c7 = 0.00;
        }

        private void CashSegmentCostPriceReport1_BeforePrint(object sender, System.EventArgs e) {
        }

        private void Band_BeforePrint(object sender, PrintEventArgs e) {
        }

        private void xrPageInfo1_BeforePrint(object sender, System.EventArgs e) {
            if (c2582d77c4e9e5268f908b705f6645d7f > 1)
                this.c88b4bcdeb5bba78064d02792b0750146.AfterPrint -= new EventHandler(xrPageInfo1_BeforePrint);
            c2582d77c4e9e5268f908b705f6645d7f++;
        }

        private void xrTableCell147_BeforePrint(object sender, PrintEventArgs e) {
            cbbe16de30373febfea540e6f5ef27d9f.Visible = false;
            if (c371f431ebd3b6de0e307d07977bc1bf5 == null || c371f431ebd3b6de0e307d07977bc1bf5.Rows.Count <= 0 || c371f431ebd3b6de0e307d07977bc1bf5.AsEnumerable().Where(e1 => String.IsNullOrEmpty(e1.Field<string>("LTP"))).Count() <= 0) return;
            else cbbe16de30373febfea540e6f5ef27d9f.Visible = true;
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
            return string.Format("{0}{1}", ce788040b195b0bcb21686da355c54b93.Next(1, 1000000), Convert.ToString(DateTime.UtcNow.TimeOfDay).Replace(":", "").Replace(".", ""));
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (c1142bcb1eba6a58a071e4d80afece50e != null)) {
                c1142bcb1eba6a58a071e4d80afece50e.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
