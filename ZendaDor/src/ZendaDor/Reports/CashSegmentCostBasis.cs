/*
 * Builds a DevExpress cash segment cost report from the first table of a supplied DataSet. When
 * the report asks for data, the DataSourceDemanded handler loads the company logo and turns each
 * row into a CashSegmentCostPriceSC object through FillCashSegmentCostPrice. It then sets grouping
 * and bindings from the tcOptionType parameter: 'Criteria' groups by TransactionType, and any
 * other value groups by BatchDate, with 'Company' also binding the segment ID, name and balance
 * cells. The constructor must store the DataSet, logo and method type first, because the handler
 * reads them from fields. The handler detaches itself on its first run, so its bindings and group
 * fields are added only once.
 */
namespace ZendaDor.Reports
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Data;
    using System.Web;
    using SolvoRa.Report;
    using static PelriZa.Model;

    public partial class CashSegmentCostBasis : ReportBase
    {
        /// <summary>
        /// The public parameter fields are read by the data handler. CustomeParameter and
        /// tcFileName need non-null values because their Value is converted with ToString, and
        /// tcOptionType must be non-null too since its value chooses the layout.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter parameter1;
        private DevExpress.XtraReports.Parameters.Parameter parameter2;
        private DevExpress.XtraReports.Parameters.Parameter parameter3;
        private DevExpress.XtraReports.Parameters.Parameter parameter4;
        private DevExpress.XtraReports.Parameters.Parameter parameter5;
        public DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.Parameters.Parameter parameter6;
        private DevExpress.XtraReports.Parameters.Parameter parameter7;
        private DevExpress.XtraReports.Parameters.Parameter parameter8;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd1;
        public DevExpress.XtraReports.Parameters.Parameter CompanyAdd2;
        public DevExpress.XtraReports.Parameters.Parameter tcFileName;
        public DevExpress.XtraReports.Parameters.Parameter tcFileExt;
        public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
        public DevExpress.XtraReports.Parameters.Parameter lcFinancialYear;
        public DevExpress.XtraReports.Parameters.Parameter tcOptionType;
        public DevExpress.XtraReports.Parameters.Parameter tdFromdate;
        public DevExpress.XtraReports.Parameters.Parameter tdTodate;
        public DevExpress.XtraReports.Parameters.Parameter tcExchange;
        public DevExpress.XtraReports.Parameters.Parameter tcBookType;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        private GroupHeaderBand GroupHeader1;
        private GroupHeaderBand GrpTransactionType;
        private GroupFooterBand GroupFooter1;
        internal XRPageInfo xrPageInfo1;
        internal XRLabel xrLabel1;
        internal XRLabel xrLabel2;
        internal XRPageInfo xrPageInfo2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRPictureBox xrCompanyLogo;
        internal XRPageInfo xrPageInfo3;
        internal XRLabel xrLabel6;
        internal XRLabel xrLabel7;
        internal XRLabel xrLabel8;
        internal XRLabel xrLabel9;
        internal XRLabel xrLabel10;
        internal XRLabel xrLabel11;
        internal XRLabel xrLabel12;
        internal XRLabel xrLabel13;
        internal XRLabel xrLabel14;
        internal XRLabel xrLabel15;
        internal XRLabel xrLabel16;
        internal XRLabel xrLabel17;
        internal XRLabel xrLabel18;
        internal XRLabel xrLabel19;
        internal XRLabel xrLabel20;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRLabel xrTableCell135;
        private XRLabel xrTableCell8;
        internal XRLabel xrSubTot;
        internal XRLabel xrCostPrice;
        internal XRLabel xrTableCell136;
        internal XRLabel xrTableCell137;
        internal XRLabel xrLabel21;
        internal XRLabel xrLabel22;
        internal XRLabel xrTableCell43;
        internal XRLabel xrLabel23;
        internal XRLabel xrLabel24;
        internal XRLabel xrTableCell50;
        internal XRLabel xrTableCell51;
        internal XRLabel xrLabel25;
        internal XRLabel xrLabel26;
        internal XRLabel xrLabel27;
        internal XRLabel xrLabel28;
        internal XRLabel xrLabel29;
        internal XRLabel xrLabel30;
        private XRPanel xrPanel1;
        internal XRLabel xrLabel31;
        private XRLine xrLine1;
        private XRLine xrLine2;
        internal XRLabel xrLabel32;
        internal XRLabel xrLabel33;
        internal XRLabel xrLabel34;
        internal XRLabel xrLabel35;
        internal XRLabel xrLabel36;
        internal XRLabel xrLabel37;
        internal XRLabel xrLabel38;
        internal XRLabel xrLabel39;
        internal XRLabel xrLabel40;
        internal XRLabel xrLabel41;
        internal XRLabel xrLabel42;
        internal XRLabel xrLabel43;
        internal XRLabel xrLabel44;
        internal XRLabel xrLabel45;
        private GroupHeaderBand GroupHeader2;
        private XRLabel xrLabel46;
        private XRLabel xrLabel47;
        private XRLabel xrLabel48;
        private XRLabel xrLabel49;
        private XRLabel xrLabel50;
        private XRLabel xrLabel51;
        private XRLabel xrLabel52;
        private XRLabel xrLabel53;
        private PageFooterBand PageFooter;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        public DevExpress.XtraReports.Parameters.Parameter tcReportType;
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        private XRControlStyle xrControlStyle3;
        private XRControlStyle xrControlStyle4;
        private XRControlStyle xrControlStyle5;
        private XRControlStyle xrControlStyle6;
        private XRControlStyle xrControlStyle7;
        private XRControlStyle xrControlStyle8;
        private XRControlStyle xrControlStyle9;
        private XRControlStyle xrControlStyle10;
        /// <summary>
        /// Its value becomes the xrCostPrice label text through Convert.ToString, so a null value
        /// gives an empty caption rather than an exception.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter xrCostPriceSymbol;
        /// <summary>
        /// Method type shown upper-cased in the ParameterMethodType caption. With the parameterless
        /// constructor it stays empty, which yields just "Method Type : ".
        /// </summary>
        private string lcMethodtype = "";
        /// <summary>
        /// Logo source, used only when it is non-null and has a non-zero length. An image built by
        /// Image.FromStream needs its stream kept open while the image is in use, and this class
        /// never disposes the stream.
        /// </summary>
        private MemoryStream LogoStream = null;
        /// <summary>
        /// Starts as an empty DataSet with no tables, so the handler's ds.Tables[0] succeeds only
        /// after the second constructor has supplied a DataSet holding at least one table.
        /// </summary>
        DataSet ds = new DataSet();
        int lcSrNo = 0;
        /// <summary>
        /// Designer container; it stays null unless the generated layout code fills it, which is
        /// why Dispose checks it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the layout and attaches the data handler but leaves ds, LogoStream and
        /// lcMethodtype at their defaults, so the handler has no table to read.
        /// </summary>
        public CashSegmentCostBasis()
        {
           
            InitializeComponent();
            
            DataSourceDemanded += CostOfsalesSummaryByInventoryOrSecurityRpt_DataSourceDemanded;
        }

        /// <summary>
        /// InitializeComponent runs first so the controls and parameters exist before the fields
        /// are stored and the handler is attached.
        /// </summary>
        public CashSegmentCostBasis(
            DataSet moRpt,
            MemoryStream logo,
            string tcFirmNumber,
            string tcFinancialYear,
            bool llRunDate,
            bool llRunTime, string tcMethodtype)
        {
            InitializeComponent();
            LogoStream = logo;
            // The DataSet is stored by reference and read later, when the report demands data.
            ds = moRpt;
            // Must not be null, because the handler calls ToUpper on it in both layout branches.
            lcMethodtype = tcMethodtype;
            DataSourceDemanded += CostOfsalesSummaryByInventoryOrSecurityRpt_DataSourceDemanded;            
        }

        /// <summary>
        /// Runs when the report needs data. Order matters here: the row list is built before the
        /// layout branches run, and the handler is detached before DataSource is assigned.
        /// </summary>
        void CostOfsalesSummaryByInventoryOrSecurityRpt_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                // Uses the xrCostPriceSymbol parameter's value at the moment data is demanded, not
                // when the report is built.
                xrCostPrice.Text = Convert.ToString(xrCostPriceSymbol.Value);
                DataSet loadrp = new DataSet();
                // Skips empty streams, because Image.FromStream cannot build an image from zero
                // bytes and would throw.
                if (LogoStream != null && LogoStream.Length > 0)
                {
                    xrCompanyLogo.Image = Image.FromStream(LogoStream);
                }


                string[] param = CustomeParameter.Value.ToString().Split(',');
                string lcFileName = tcFileName.Value.ToString();

                List<CashSegmentCostPriceSC> lDetailList1 = new List<CashSegmentCostPriceSC>();

                // Only the first table is used. An empty DataSet makes this indexer throw
                // IndexOutOfRangeException, which reaches the caller through the catch below.
                DataTable dtable = ds.Tables[0];
                lDetailList1 = FillCashSegmentCostPrice(dtable);
                // This test is separate from the Criteria/else choice below. A 'Company' report
                // therefore gets these three bindings plus the else branch's BatchDate grouping
                // and bindings. The comparison is exact and case-sensitive.
                if (tcOptionType.Value.ToString() == "Company")
                {
                    xrTableCell43.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "CashSegmentCostPrice.Segment_ID", "")});
                    xrTableCell50.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "CashSegmentCostPrice.Segment_Name", "")});
                    xrTableCell51.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "CashSegmentCostPrice.Balance", "")});
                    
                }
                // 'Criteria' groups on TransactionType. Each group caption in xrSubTot shows the
                // type, and detail rows show BatchDate and Course.
                if (tcOptionType.Value.ToString() == "Criteria")
                {
                    // These parameters are looked up by name on the report, so each must be
                    // registered there. Both branches blank the draft, desktop and exchange
                    // captions.
                    Parameters["ParameterDraft"].Value = "";
                    Parameters["ParameterDesktop"].Value = "";
                    Parameters["ParameterExchange"].Value = "";
                    // For example, lcMethodtype "avg" produces "Method Type : AVG".
                    Parameters["ParameterMethodType"].Value = "Method Type : " + lcMethodtype.ToUpper();
                    // A new group starts each time the TransactionType value changes between
                    // consecutive rows.
                    DevExpress.XtraReports.UI.GroupField prqfldVersion = new DevExpress.XtraReports.UI.GroupField("TransactionType");
                    this.GrpTransactionType.GroupFields.Add(prqfldVersion);

                    xrSubTot.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "TransactionType")});
                    xrTableCell136.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "BatchDate")});
                    xrTableCell137.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "Course")});

                    // Header caption for the column that holds the batch date in this branch. Word
                    // wrap is off, so a longer caption is clipped rather than wrapped.
                    xrTableCell8.Text = "Transaction Date";
                    xrTableCell8.WordWrap = false;
                    xrTableCell8.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    xrTableCell135.Text = "Course";
                    xrTableCell135.WordWrap = false;
                    xrTableCell135.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                    // Bold is applied to both the cost price label and the group caption so they
                    // stand out from the regular-weight column headers.
                    xrCostPrice.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    xrSubTot.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                }
                else
                {
                    // Same captions as the Criteria branch, so only the grouping and column roles
                    // differ between the two layouts.
                    Parameters["ParameterDraft"].Value = "";
                    Parameters["ParameterDesktop"].Value = "";
                    Parameters["ParameterExchange"].Value = "";
                    Parameters["ParameterMethodType"].Value = "Method Type : " + lcMethodtype.ToUpper();
                    // The roles are swapped here: the group caption shows the batch date, and the
                    // detail cell shows the transaction type.
                    DevExpress.XtraReports.UI.GroupField prqfldVersion = new DevExpress.XtraReports.UI.GroupField("BatchDate");
                    this.GrpTransactionType.GroupFields.Add(prqfldVersion);
                    xrSubTot.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "BatchDate")});
                    xrTableCell136.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "TransactionType")});
                    xrTableCell137.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", null, "Course")});
                    
                    // The caption changes to match xrTableCell136, which now holds the transaction
                    // type.
                    xrTableCell8.Text = "Transaction Type";
                    xrTableCell8.WordWrap = false;
                    xrTableCell8.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    xrTableCell135.Text = "Course";
                    xrTableCell135.WordWrap = false;
                    xrTableCell135.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    
                    xrCostPrice.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    xrSubTot.Font = new Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    
                }
                // Detaching stops a later DataSourceDemanded from adding a second set of bindings
                // and group fields to the same controls.
                DataSourceDemanded -= CostOfsalesSummaryByInventoryOrSecurityRpt_DataSourceDemanded;
                // The mapped list, not the DataSet, becomes the report's data source.
                DataSource = lDetailList1;
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; nothing is logged or recovered here.
                throw;
            }
        }

        /// <summary>
        /// Maps each DataRow to one CashSegmentCostPriceSC in row order. Every listed column must
        /// exist in the table, or the DataRow indexer throws ArgumentException.
        /// </summary>
        public List<CashSegmentCostPriceSC> FillCashSegmentCostPrice(DataTable loDataTable)
        {
            List<CashSegmentCostPriceSC> lDetailList = null;
            try
            {
                // A null table returns null, while a table with no rows returns an empty list.
                if (loDataTable != null)
                {
                    // Course fills both col_9 and col_23, and col_17 to col_19 are not assigned
                    // here.
                    lDetailList =
                        (from rw in loDataTable.Rows.Cast<DataRow>()
                         select new CashSegmentCostPriceSC()
                         {
                             col_1 = (!String.IsNullOrEmpty(rw["Segment_ID"].ToString().Trim())) ? rw["Segment_ID"].ToString() : String.Empty,
                            col_2 = (!String.IsNullOrEmpty(rw["AccountCodes"].ToString().Trim())) ? rw["AccountCodes"].ToString() : String.Empty,
                            col_3 = (!String.IsNullOrEmpty(rw["FullName"].ToString().Trim())) ? rw["FullName"].ToString() : String.Empty,
                            col_4 = (!String.IsNullOrEmpty(rw["TranType"].ToString().Trim())) ? rw["TranType"].ToString() : String.Empty,
                            col_5 = (!String.IsNullOrEmpty(rw["DocumentNo"].ToString().Trim())) ? rw["DocumentNo"].ToString() : String.Empty,
                            col_6 = (!String.IsNullOrEmpty(rw["BatchDate"].ToString().Trim())) ? rw["BatchDate"].ToString() : String.Empty,
                            col_7 = (!String.IsNullOrEmpty(rw["DocumentDate"].ToString().Trim())) ? rw["DocumentDate"].ToString() : String.Empty,
                            col_8 = (!String.IsNullOrEmpty(rw["T_Date"].ToString().Trim())) ? rw["T_Date"].ToString() : String.Empty,
                            col_9 = (!String.IsNullOrEmpty(rw["Course"].ToString().Trim())) ? rw["Course"].ToString() : String.Empty,
                            col_10 = (!String.IsNullOrEmpty(rw["Segment_Name"].ToString().Trim())) ? rw["Segment_Name"].ToString() : String.Empty,
                            col_11 = (!String.IsNullOrEmpty(rw["TransactionType"].ToString().Trim())) ? rw["TransactionType"].ToString() : String.Empty,
                            col_12 = (!String.IsNullOrEmpty(rw["Quantity"].ToString().Trim())) ? Convert.ToDouble(rw["Quantity"]) : 0,
                            col_13 = (!String.IsNullOrEmpty(rw["Amount"].ToString().Trim())) ? Convert.ToDouble(rw["Amount"]) : 0,
                            col_14 = (!String.IsNullOrEmpty(rw["Balance"].ToString().Trim())) ? Convert.ToDouble(rw["Balance"]) : 0,
                            col_15 = (!String.IsNullOrEmpty(rw["DebitAmount"].ToString().Trim())) ? Convert.ToDouble(rw["DebitAmount"]) : 0,
                            col_16 = (!String.IsNullOrEmpty(rw["CreditAmount"].ToString().Trim())) ? Convert.ToDouble(rw["CreditAmount"]) : 0,
                            col_20 = (!String.IsNullOrEmpty(rw["CostPrice"].ToString().Trim())) ? Convert.ToDouble(rw["CostPrice"]) : 0,
                            col_21 = (!String.IsNullOrEmpty(rw["SettPrice"].ToString().Trim())) ? Convert.ToDouble(rw["SettPrice"]) : 0,
                            col_22 = (!String.IsNullOrEmpty(rw["Sectors"].ToString().Trim())) ? rw["Sectors"].ToString() : String.Empty,
                            col_23 = (!String.IsNullOrEmpty(rw["Course"].ToString().Trim())) ? rw["Course"].ToString() : String.Empty,
                            col_24 = (!String.IsNullOrEmpty(rw["Market"].ToString().Trim())) ? rw["Market"].ToString() : String.Empty,
                             }).ToList();
                }
            }
            finally
            {

            }
            // The result can be null, empty or filled, depending on the input table as described
            // above.
            return lDetailList;
        }        
        /// <summary>
        /// Standard designer disposal pattern: the container's components are released only on an
        /// explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when called from a finalizer, and then managed
            // components must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
