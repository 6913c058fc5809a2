namespace ZendaDor.Reports
{
    public partial class SpanMarginReport
    {
        /// <summary>
        /// The fields InitializeComponent creates and places; Detail, TopMargin and BottomMargin
        /// come from ReportBase.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable detailTable;
        private DevExpress.XtraReports.UI.XRTableRow detailRow;
        private DevExpress.XtraReports.UI.XRTableCell detailCell1;
        private DevExpress.XtraReports.UI.XRTableCell detailCell2;
        private DevExpress.XtraReports.UI.XRTableCell detailCell3;
        private DevExpress.XtraReports.UI.XRTableCell detailCell4;
        private DevExpress.XtraReports.UI.XRTableCell detailCell5;
        private DevExpress.XtraReports.UI.XRTableCell detailCell6;
        private DevExpress.XtraReports.UI.XRTableCell detailCell7;
        private DevExpress.XtraReports.UI.XRTableCell detailCell8;
        private DevExpress.XtraReports.UI.XRTableCell detailCell9;
        private DevExpress.XtraReports.UI.XRTableCell detailCell10;
        private DevExpress.XtraReports.UI.XRTableCell detailCell11;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel headerLabel1;
        private DevExpress.XtraReports.UI.XRLine headerLine;
        private DevExpress.XtraReports.UI.XRLabel address2Label;
        private DevExpress.XtraReports.Parameters.Parameter Address2;
        private DevExpress.XtraReports.UI.XRLabel companyNameLabel;
        private DevExpress.XtraReports.Parameters.Parameter CompanyName;
        private DevExpress.XtraReports.UI.XRLabel address1Label;
        private DevExpress.XtraReports.Parameters.Parameter Address1;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo1;
        private DevExpress.XtraReports.UI.XRLabel headerLabel2;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo2;
        private DevExpress.XtraReports.UI.XRLabel headerLabel3;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo3;
        private DevExpress.XtraReports.UI.XRLabel headerLabel4;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureBox;
        private DevExpress.XtraReports.UI.XRLabel titleLabel;
        private DevExpress.XtraReports.UI.XRLabel dateCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel txnDateLabel;
        private DevExpress.XtraReports.Parameters.Parameter TxnDate;
        private DevExpress.XtraReports.Parameters.Parameter FinYear;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLine groupLine;
        private DevExpress.XtraReports.UI.XRTable groupTable;
        private DevExpress.XtraReports.UI.XRTableRow groupRow;
        private DevExpress.XtraReports.UI.XRTableCell groupCell1;
        private DevExpress.XtraReports.UI.XRTableCell groupCell2;
        private DevExpress.XtraReports.UI.XRTableCell groupCell3;
        private DevExpress.XtraReports.UI.XRTableCell groupCell4;
        private DevExpress.XtraReports.UI.XRTableCell groupCell5;
        private DevExpress.XtraReports.UI.XRTableCell groupCell6;
        private DevExpress.XtraReports.UI.XRTableCell groupCell7;
        private DevExpress.XtraReports.UI.XRTableCell groupCell8;
        private DevExpress.XtraReports.UI.XRTableCell groupCell9;
        private DevExpress.XtraReports.UI.XRTableCell groupCell10;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel1;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel2;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel3;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel4;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel5;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel6;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel7;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel8;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel9;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel10;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel11;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel12;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel13;
        private DevExpress.XtraReports.UI.XRLabel columnHeaderLabel14;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRTable totalTable;
        private DevExpress.XtraReports.UI.XRTableRow totalRow;
        private DevExpress.XtraReports.UI.XRTableCell totalCell1;
        private DevExpress.XtraReports.UI.XRTableCell totalCell2;
        private DevExpress.XtraReports.UI.XRTableCell totalCell3;
        private DevExpress.XtraReports.UI.XRTableCell totalCell4;
        private DevExpress.XtraReports.UI.XRTableCell totalCell5;
        private DevExpress.XtraReports.UI.XRTableCell totalCell6;
        private DevExpress.XtraReports.UI.XRTableCell totalCell7;
        private DevExpress.XtraReports.UI.XRTableCell totalCell8;
        private DevExpress.XtraReports.UI.XRTableCell totalCell9;
        private DevExpress.XtraReports.UI.XRTableCell totalCell10;
        private DevExpress.XtraReports.Parameters.Parameter FileName;
        private DevExpress.XtraReports.Parameters.Parameter CustomeParameter;
        private DevExpress.XtraReports.UI.XRControlStyle titleStyle;
        private DevExpress.XtraReports.UI.XRControlStyle captionStyle;
        private DevExpress.XtraReports.UI.XRControlStyle pageInfoStyle;
        private DevExpress.XtraReports.UI.XRControlStyle groupCaptionStyle;
        private DevExpress.XtraReports.UI.XRControlStyle groupValueStyle;
        private DevExpress.XtraReports.UI.XRControlStyle totalStyle;
        private DevExpress.XtraReports.UI.XRControlStyle columnHeaderStyle;
        private DevExpress.XtraReports.UI.XRControlStyle highlightStyle;
        private DevExpress.XtraReports.UI.XRControlStyle evenStyle;
        private DevExpress.XtraReports.UI.XRControlStyle oddStyle;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.Parameters.Parameter extraParameter;
        /// <summary>
        /// The logo handed to the constructor, shown when the data is demanded.
        /// </summary>
        private System.IO.MemoryStream loLogo;
    }
}
