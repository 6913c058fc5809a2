using System.Data;
using System.IO;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class CashSegCumReport : SolvoRa.Report.ReportBase
    {
        /// <summary>The report type (first value of CustomeParameter) and the view mode.</summary>
        string reportType = string.Empty;
        string viewMode = string.Empty;
        /// <summary>The logo and data the constructor stores, under the names the handler reads.</summary>
        MemoryStream logoStream { get { return lcPhotoDetails; } }
        DataSet reportDataSet { get { return poReport; } set { poReport = value; } }

        private XRPictureBox picLogo;
        private XRLabel lblHeading1;
        private XRLabel lblHeading2Caption;
        private XRLabel lblHeading2;
        private XRLabel lblParameterInfo;
        private ReportHeaderBand reportHeaderBand;
        private PageHeaderBand pageHeaderBand;
        private XRLabel lblCashCode;
        private XRLabel lblBrandCategory;
        private XRLabel lblBrandCaption;
        private XRLabel lblCuScBrand;
        private XRLabel lblFreeIssued;
        private XRLabel lblFreeIssuedTo;
        private XRLabel lblDmName;
        private XRLabel lblOther;
        private XRLabel lblCts1;
        private XRLabel lblCashPaymentCaption;
        private XRLabel lblCashCollectionCaption;
        private GroupHeaderBand groupHeader1;
        private XRLabel lblWoName;
        private XRLabel lblWoNo;
        private GroupHeaderBand cashGroupBand;
        private XRLabel lblGroupValue;
        private GroupHeaderBand groupHeader2;
        private XRLabel lblBrand;
        private XRLabel lblBrandTotalBy;
        private XRLabel lblBrandTotalQty;
        private XRLabel lblCashPaymentAmount;
        private XRLabel lblCashCollectionAmount;
        private XRLabel lblCashTotalCaption;
        private XRLabel lblCustomerTotalCaption;
        private Parameter paramHeading1;
        private Parameter paramHeading2;

        /// <summary>
        /// Plain layout of the controls the code uses: logo and headings on top, the report and
        /// page headers with the column captions, the customer, cash and inner group headers (the
        /// code gives them their fields and binds their labels), one detail row per cash segment
        /// (the brand and cash cells, then the segment's code, name and balances), the cash and
        /// customer totals and the page numbers. CustomeParameter holds the report type and the
        /// page break flag, empty by default; the other parameters are those the code and its
        /// caller set.
        /// </summary>
        private new void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.picLogo = new XRPictureBox();
            this.lblHeading1 = new XRLabel();
            this.lblHeading2Caption = new XRLabel();
            this.lblHeading2 = new XRLabel();
            this.lblParameterInfo = new XRLabel();
            this.reportHeaderBand = new ReportHeaderBand();
            this.pageHeaderBand = new PageHeaderBand();
            this.lblCashCode = new XRLabel();
            this.lblBrandCategory = new XRLabel();
            this.lblBrandCaption = new XRLabel();
            this.lblCuScBrand = new XRLabel();
            this.lblFreeIssued = new XRLabel();
            this.lblFreeIssuedTo = new XRLabel();
            this.lblDmName = new XRLabel();
            this.lblOther = new XRLabel();
            this.lblCts1 = new XRLabel();
            this.lblCashPaymentCaption = new XRLabel();
            this.lblCashCollectionCaption = new XRLabel();
            this.groupHeader1 = new GroupHeaderBand();
            this.lblWoName = new XRLabel();
            this.lblWoNo = new XRLabel();
            this.cashGroupBand = new GroupHeaderBand();
            this.lblGroupValue = new XRLabel();
            this.groupHeader2 = new GroupHeaderBand();
            this.Detail = new DetailBand();
            this.lblBrand = new XRLabel();
            this.lblBrandTotalBy = new XRLabel();
            this.lblBrandTotalQty = new XRLabel();
            this.Label4 = new XRLabel();
            this.Label5 = new XRLabel();
            this.Label6 = new XRLabel();
            this.Label7 = new XRLabel();
            this.Label8 = new XRLabel();
            this.Label9 = new XRLabel();
            this.lblCashPaymentAmount = new XRLabel();
            this.lblCashCollectionAmount = new XRLabel();
            this.GroupFooter1 = new GroupFooterBand();
            this.lblCashTotalCaption = new XRLabel();
            this.GroupFooter2 = new GroupFooterBand();
            this.lblCustomerTotalCaption = new XRLabel();
            this.PageFooter = new PageFooterBand();
            this.PageNumberInfo = new XRPageInfo();
            this.BottomMargin = new BottomMarginBand();
            this.CustomeParameter = new Parameter();
            this.lcFileName = new Parameter();
            this.hdFromDate = new Parameter();
            this.hdToDate = new Parameter();
            this.paramHeading1 = new Parameter();
            this.paramHeading2 = new Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin: logo and headings
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.picLogo,
            this.lblHeading1,
            this.lblHeading2Caption,
            this.lblHeading2,
            this.lblParameterInfo});
            this.TopMargin.Name = "TopMargin";
            this.lblParameterInfo.Visible = false;
            this.reportHeaderBand.Name = "reportHeaderBand";
            // 
            // pageHeaderBand: column captions
            // 
            this.pageHeaderBand.Controls.AddRange(new XRControl[] {
            this.lblCashCode,
            this.lblBrandCategory,
            this.lblBrandCaption,
            this.lblCuScBrand,
            this.lblFreeIssued,
            this.lblFreeIssuedTo,
            this.lblDmName,
            this.lblOther,
            this.lblCts1,
            this.lblCashPaymentCaption,
            this.lblCashCollectionCaption});
            this.pageHeaderBand.Name = "pageHeaderBand";
            // 
            // groupHeader1 (customer), cashGroupBand and groupHeader2: the code gives them their fields
            // 
            this.groupHeader1.Controls.AddRange(new XRControl[] { this.lblWoName, this.lblWoNo });
            this.groupHeader1.Level = 2;
            this.groupHeader1.Name = "groupHeader1";
            this.cashGroupBand.Controls.AddRange(new XRControl[] { this.lblGroupValue });
            this.cashGroupBand.Level = 1;
            this.cashGroupBand.Name = "cashGroupBand";
            this.groupHeader2.Name = "groupHeader2";
            // 
            // Detail: one cash segment
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.lblBrand,
            this.lblBrandTotalBy,
            this.lblBrandTotalQty,
            this.Label4,
            this.Label5,
            this.Label6,
            this.Label7,
            this.Label8,
            this.Label9,
            this.lblCashPaymentAmount,
            this.lblCashCollectionAmount});
            this.Detail.Name = "Detail";
            this.Label4.DataBindings.Add("Text", null, "CASHSEG_CODE");
            this.Label5.DataBindings.Add("Text", null, "SEGMENT_NAME");
            this.Label6.DataBindings.Add("Text", null, "GROUP_CASH_TOP_UP");
            this.Label7.DataBindings.Add("Text", null, "GROUP_CASH_WITHDRAWAL");
            this.Label8.DataBindings.Add("Text", null, "GROUP_BALANCE");
            this.Label9.DataBindings.Add("Text", null, "PERSONAL_BALANCE");
            this.lblCashPaymentAmount.DataBindings.Add("Text", null, "CASH_TOP_UP");
            this.lblCashCollectionAmount.DataBindings.Add("Text", null, "CASH_WITHDRAWAL");
            // 
            // GroupFooter1 (cash total) and GroupFooter2 (customer total)
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.lblCashTotalCaption });
            this.GroupFooter1.Level = 1;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter2.Controls.AddRange(new XRControl[] { this.lblCustomerTotalCaption });
            this.GroupFooter2.Level = 2;
            this.GroupFooter2.Name = "GroupFooter2";
            this.PageFooter.Controls.AddRange(new XRControl[] { this.PageNumberInfo });
            this.PageFooter.Name = "PageFooter";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Parameters
            // 
            this.CustomeParameter.Name = "CustomeParameter";
            this.lcFileName.Name = "lcFileName";
            this.paramHeading1.Name = "paramHeading1";
            this.paramHeading2.Name = "paramHeading2";
            foreach (Parameter parameter in new[] { this.CustomeParameter, this.lcFileName, this.paramHeading1, this.paramHeading2 })
            {
                parameter.Type = typeof(string);
                parameter.ValueInfo = string.Empty;
            }
            this.CustomeParameter.ValueInfo = ",,,";
            this.hdFromDate.Name = "hdFromDate";
            this.hdToDate.Name = "hdToDate";
            this.hdFromDate.Type = this.hdToDate.Type = typeof(System.DateTime);
            // 
            // CashSegCumReport
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.reportHeaderBand,
            this.pageHeaderBand,
            this.groupHeader1,
            this.cashGroupBand,
            this.groupHeader2,
            this.Detail,
            this.GroupFooter1,
            this.GroupFooter2,
            this.PageFooter,
            this.BottomMargin});
            this.Parameters.AddRange(new Parameter[] { this.CustomeParameter, this.lcFileName, this.hdFromDate, this.hdToDate, this.paramHeading1, this.paramHeading2 });
            foreach (string name in new[] { "xParam2", "xParam3", "xParam4", "xParam6", "uptodt", "asondt", "startdt", "enddt", "xParam7", "ticompany", "tiwarning" })
                this.Parameters.Add(new Parameter { Name = name, Type = typeof(string) });
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
