using System;
using DevExpress.XtraReports.UI;
using System.Data;

namespace ZendaDor.Reports
{
    public partial class TransactionReport : SolvoRa.Report.ReportBase
    {
        public DateTime DateTimeLS(object vColumnname)
        {
            return (DBNull.Value.Equals(vColumnname) || string.IsNullOrWhiteSpace(System.Convert.ToString(vColumnname)) ? new DateTime(0) : System.Convert.ToDateTime(vColumnname));
        }       
        public int Int32LS(object ColumnValue)
        {
            return (System.Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value ? System.Convert.ToInt32(ColumnValue) : 0);
        }
        public string StringLQ(object vColumnname)
        {
            return Convert.ToString(vColumnname).Trim();
        }
        private double DeductAndConvert(DataRow r, DataTable m, string deductCol, string fromCol)
        {
            if (m.Columns.Contains(fromCol) && m.Columns.Contains(deductCol))
                return DoubleLS(r[fromCol]) - DoubleLS(r[deductCol]);
            return 0.0;
        }

        #region Designer

        /// <summary>
        /// Names of the parameters the caller sets before exporting; each prints in the page
        /// header.
        /// </summary>
        public const string TRANREPORTTYPE = "TRANREPORTTYPE";
        public const string TRANLK_OTHERDET = "TRANLK_OTHERDET";
        public const string TRANCLIENTCODE = "TRANCLIENTCODE";
        public const string TRANCOMPANYNAME = "TRANCOMPANYNAME";
        public const string TRANPRODUCT = "TRANPRODUCT";
        public const string TRANSCRIPSCRIP = "TRANSCRIPSCRIP";
        public const string TRANSCRIPCONTTODATE = "TRANSCRIPCONTTODATE";
        public const string TRANSCRIPTITLE = "TRANSCRIPTITLE";
        public const string TRANSCRIPVIADATE = "TRANSCRIPVIADATE";
        public const string TRANSCRIPORDERSTATUS = "TRANSCRIPORDERSTATUS";
        public const string TRANSCRIPRUNTIME = "TRANSCRIPRUNTIME";

        private XRPictureBox picReportHeader;

        /// <summary>
        /// Used by the layout written in TransactionReport.PrintHandlers.cs (paper quantities, half-order and
        /// price-wise grouping), whose handlers this designer part does not attach.
        /// </summary>
        private System.IO.MemoryStream ReportLogo;
        private DataTable ds_Transactions;
        private DataTable dataSet;
        private System.Collections.Generic.List<TransactionEntity> lstTransactions;
        private DevExpress.XtraReports.Parameters.Parameter sDate;
        private DevExpress.XtraReports.Parameters.Parameter eDate;
        private DevExpress.XtraReports.Parameters.Parameter sPeriod;
        private DevExpress.XtraReports.Parameters.Parameter reportType;
        private double qtysum;
        private double brksum;
        private double brksumfoot;
        private double Y_BuyTot;
        private double X_SaleTot;
        private double Z_Dif;
        private GroupFooterBand GroupFooterBrokerage;
        private XRLabel lblDate;
        private XRLabel lblPeriodTo;
        private XRLabel lblPeriodFrom;
        private XRLabel lblOrderDateCaption;
        private XRLabel lblOrderDateDetails;
        private XRLabel lblBrokerName;
        private XRLabel lblSegmentName;
        private XRLabel lblOrderNumber;
        private XRLabel lblBrokerCaption;
        private XRLabel lblSegmentCaption;
        private XRLabel lblOrderNoHeader;
        private XRLabel xrPaperQty_Buy;
        private XRLabel xrPaperQty_Sale;
        private XRLabel xrLabel77;
        private XRLabel xrPaperQty_Brokerage;
        private XRLabel xrPaperQty_Price;
        private XRLabel xrPaperQty_Difference;
        private XRLabel StatutoryCharges;
        private XRLabel xrPaperQty_Bought;
        private XRLabel xrLabel59;
        private XRLabel xrPaperQty_PerDel;
        private XRLabel xrPaperQty_DelBuy;
        private XRLabel xrPaperQty_DelSale;
        private XRLabel Qtytot;
        private XRLabel xrLabel73;
        private XRLabel xrDuty_label;
        private XRLabel xrDrCr_label;
        private XRLabel xrFooterBuyQty;
        private XRLabel xrFooterSaleQty;
        private XRLabel ldm_Transaction_vs_Paper;
        private XRLabel ldm_Transaction_vs_Paper1;
        private XRLabel ldm_Transaction_vs_Paper2;
        private XRLabel xrPaperQty_OperatorName;

        /// <summary>
        /// The page header shows the logo, the caller's parameters and the page number; the
        /// detail band prints one trade per row of the data source.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.picReportHeader = new XRPictureBox();
            this.PageInfo1 = new XRPageInfo();
            this.Table4 = new XRTable();
            this.TableRow6 = new XRTableRow();
            this.GroupHeader1 = new GroupHeaderBand();
            this.GroupHeader2 = new GroupHeaderBand();
            this.GroupHeader3 = new GroupHeaderBand();
            this.GroupFooter1 = new GroupFooterBand();
            this.FileName = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this.Table4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.Add(this.picReportHeader);
            this.Label1 = new XRLabel();
            this.Label1.Name = "Label1";
            this.Label1.DataBindings.Add(new XRBinding(this.AddParameter(TRANREPORTTYPE), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label1);
            this.Label2 = new XRLabel();
            this.Label2.Name = "Label2";
            this.Label2.DataBindings.Add(new XRBinding(this.AddParameter(TRANLK_OTHERDET), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label2);
            this.Label3 = new XRLabel();
            this.Label3.Name = "Label3";
            this.Label3.DataBindings.Add(new XRBinding(this.AddParameter(TRANCLIENTCODE), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label3);
            this.Label4 = new XRLabel();
            this.Label4.Name = "Label4";
            this.Label4.DataBindings.Add(new XRBinding(this.AddParameter(TRANCOMPANYNAME), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label4);
            this.Label5 = new XRLabel();
            this.Label5.Name = "Label5";
            this.Label5.DataBindings.Add(new XRBinding(this.AddParameter(TRANPRODUCT), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label5);
            this.Label6 = new XRLabel();
            this.Label6.Name = "Label6";
            this.Label6.DataBindings.Add(new XRBinding(this.AddParameter(TRANSCRIPSCRIP), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label6);
            this.Label7 = new XRLabel();
            this.Label7.Name = "Label7";
            this.Label7.DataBindings.Add(new XRBinding(this.AddParameter(TRANSCRIPCONTTODATE), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label7);
            this.Label8 = new XRLabel();
            this.Label8.Name = "Label8";
            this.Label8.DataBindings.Add(new XRBinding(this.AddParameter(TRANSCRIPTITLE), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label8);
            this.Label9 = new XRLabel();
            this.Label9.Name = "Label9";
            this.Label9.DataBindings.Add(new XRBinding(this.AddParameter(TRANSCRIPVIADATE), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label9);
            this.Label10 = new XRLabel();
            this.Label10.Name = "Label10";
            this.Label10.DataBindings.Add(new XRBinding(this.AddParameter(TRANSCRIPORDERSTATUS), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label10);
            this.Label11 = new XRLabel();
            this.Label11.Name = "Label11";
            this.Label11.DataBindings.Add(new XRBinding(this.AddParameter(TRANSCRIPRUNTIME), "Text", string.Empty));
            this.PageHeader.Controls.Add(this.Label11);
            this.PageHeader.Controls.Add(this.PageInfo1);
            this.PageHeader.Name = "PageHeader";
            this.picReportHeader.Name = "picReportHeader";
            this.picReportHeader.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.PageInfo1.Name = "PageInfo1";
            this.PageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
            // 
            // Detail
            // 
            this.TableCell18 = new XRTableCell();
            this.TableCell18.Name = "TableCell18";
            this.TableCell18.DataBindings.Add(new XRBinding("Text", null, "TradeNumber"));
            this.TableCell18.Weight = 1D;
            this.TableCell19 = new XRTableCell();
            this.TableCell19.Name = "TableCell19";
            this.TableCell19.DataBindings.Add(new XRBinding("Text", null, "OrderNumber"));
            this.TableCell19.Weight = 1D;
            this.TableCell20 = new XRTableCell();
            this.TableCell20.Name = "TableCell20";
            this.TableCell20.DataBindings.Add(new XRBinding("Text", null, "TradeTime"));
            this.TableCell20.Weight = 1D;
            this.TableCell21 = new XRTableCell();
            this.TableCell21.Name = "TableCell21";
            this.TableCell21.DataBindings.Add(new XRBinding("Text", null, "ScripName"));
            this.TableCell21.Weight = 1D;
            this.TableCell22 = new XRTableCell();
            this.TableCell22.Name = "TableCell22";
            this.TableCell22.DataBindings.Add(new XRBinding("Text", null, "BuySell"));
            this.TableCell22.Weight = 1D;
            this.TableCell23 = new XRTableCell();
            this.TableCell23.Name = "TableCell23";
            this.TableCell23.DataBindings.Add(new XRBinding("Text", null, "Quantity"));
            this.TableCell23.Weight = 1D;
            this.TableCell24 = new XRTableCell();
            this.TableCell24.Name = "TableCell24";
            this.TableCell24.DataBindings.Add(new XRBinding("Text", null, "NetRate"));
            this.TableCell24.Weight = 1D;
            this.TableCell25 = new XRTableCell();
            this.TableCell25.Name = "TableCell25";
            this.TableCell25.DataBindings.Add(new XRBinding("Text", null, "Amount"));
            this.TableCell25.Weight = 1D;
            this.TableRow6.Cells.AddRange(new XRTableCell[] {
            this.TableCell18,
            this.TableCell19,
            this.TableCell20,
            this.TableCell21,
            this.TableCell22,
            this.TableCell23,
            this.TableCell24,
            this.TableCell25});
            this.TableRow6.Name = "TableRow6";
            this.TableRow6.Weight = 1D;
            this.Table4.Name = "Table4";
            this.Table4.Rows.Add(this.TableRow6);
            this.Detail.Controls.Add(this.Table4);
            this.Detail.Name = "Detail";
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Name = "BottomMargin";
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader3.Name = "GroupHeader3";
            this.GroupFooter1.Name = "GroupFooter1";
            this.FileName.Name = "FileName";
            this.FileName.Visible = false;
            // 
            // TransactionReport
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.PageHeader,
            this.GroupHeader1,
            this.GroupHeader2,
            this.GroupHeader3,
            this.Detail,
            this.GroupFooter1,
            this.BottomMargin});
            this.Parameters.Add(this.FileName);
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this.Table4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DevExpress.XtraReports.Parameters.Parameter AddParameter(string name)
        {
            DevExpress.XtraReports.Parameters.Parameter parameter = new DevExpress.XtraReports.Parameters.Parameter();
            parameter.Name = name;
            parameter.Visible = false;
            this.Parameters.Add(parameter);
            return parameter;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
