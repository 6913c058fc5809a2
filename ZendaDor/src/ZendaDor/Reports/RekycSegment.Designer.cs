using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace ZendaDor.Reports
{
    public partial class RekycSegment
    {
        private IContainer components = null;
        private string headerData;
        private string valueData;
        private string segmentData;
        private string reportType;

        /// <summary>
        /// Segment activation form: headerData is the company details, segmentData the
        /// '#'-separated segments with their "key|type" rows, valueData the '~'-separated scheme
        /// values, and reportType the type this copy of the form is for.
        /// </summary>
        public RekycSegment(string tcCompanydetails, string tcSegmentdetails, string tcSchemedetails, string tcReporttype)
        {
            InitializeComponent();
            InitializeSegmentComponent();
            RequestParameters = false;
            headerData = tcCompanydetails;
            segmentData = tcSegmentdetails;
            valueData = tcSchemedetails;
            reportType = tcReporttype;
        }

        /// <summary>
        /// The fields InitializeComponent (RekycSegment.GroupLayout.cs) creates and places; Detail, TopMargin
        /// and BottomMargin come from ReportBase.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel detailStarsLine4;
        private DevExpress.XtraReports.UI.XRLabel detailStarsLine3;
        private DevExpress.XtraReports.UI.XRLabel detailPeriodCaption;
        private DevExpress.XtraReports.UI.XRLabel detailPeriodValue;
        private DevExpress.XtraReports.UI.XRLabel regionCodeCaption;
        private DevExpress.XtraReports.UI.XRLabel branchCaption;
        private DevExpress.XtraReports.UI.XRLabel addressLabel;
        private DevExpress.XtraReports.UI.XRLabel departmentLabel;
        private DevExpress.XtraReports.UI.XRLabel detailStarsLine2;
        private DevExpress.XtraReports.UI.XRLabel detailStarsLine1;
        private DevExpress.XtraReports.UI.XRLabel titleLabel;
        private DevExpress.XtraReports.UI.XRLabel headerPeriodCaption;
        private DevExpress.XtraReports.UI.XRLabel headerPeriodValue;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.XRLabel group2Cell1;
        private DevExpress.XtraReports.UI.XRLabel group2Cell2;
        private DevExpress.XtraReports.UI.XRLabel group2Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader12;
        private DevExpress.XtraReports.UI.XRLabel group12Cell1;
        private DevExpress.XtraReports.UI.XRLabel group12Cell2;
        private DevExpress.XtraReports.UI.XRLabel group12Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader0;
        private DevExpress.XtraReports.UI.XRLabel group0Cell1;
        private DevExpress.XtraReports.UI.XRLabel group0Cell2;
        private DevExpress.XtraReports.UI.XRLabel group0Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader8;
        private DevExpress.XtraReports.UI.XRLabel group8Cell1;
        private DevExpress.XtraReports.UI.XRLabel group8Cell2;
        private DevExpress.XtraReports.UI.XRLabel group8Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader7;
        private DevExpress.XtraReports.UI.XRLabel group7Cell1;
        private DevExpress.XtraReports.UI.XRLabel group7Cell2;
        private DevExpress.XtraReports.UI.XRLabel group7Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader15;
        private DevExpress.XtraReports.UI.XRLabel submission1Header;
        private DevExpress.XtraReports.UI.XRLabel submission2Header;
        private DevExpress.XtraReports.UI.XRLabel submission3Header;
        private DevExpress.XtraReports.UI.XRLabel totalUniqueCustomersHeader;
        private DevExpress.XtraReports.UI.XRLabel fromCaption;
        private DevExpress.XtraReports.UI.XRLabel fromValue;
        private DevExpress.XtraReports.UI.XRLabel toLabel;
        private DevExpress.XtraReports.UI.XRLabel periodNoteLabel;
        private DevExpress.XtraReports.UI.XRLabel hiddenPeriodNoteLabel;
        private DevExpress.XtraReports.UI.XRLabel dateSubmittedCaption;
        private DevExpress.XtraReports.UI.XRLabel officerNameCaption;
        private DevExpress.XtraReports.UI.XRLabel officerNameValue;
        private DevExpress.XtraReports.UI.XRLabel periodOfReturnCaption;
        private DevExpress.XtraReports.UI.XRLabel telephoneValue;
        private DevExpress.XtraReports.UI.XRLabel statusCaption;
        private DevExpress.XtraReports.UI.XRLabel emailValue;
        private DevExpress.XtraReports.UI.XRLabel emailCaption;
        private DevExpress.XtraReports.UI.XRLabel supportNoteLabel;
        private DevExpress.XtraReports.UI.XRLabel telephoneCaption;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader14;
        private DevExpress.XtraReports.UI.XRLabel group14Cell1;
        private DevExpress.XtraReports.UI.XRLabel group14Cell2;
        private DevExpress.XtraReports.UI.XRLabel group13Cell1;
        private DevExpress.XtraReports.UI.XRLabel group13Cell2;
        private DevExpress.XtraReports.UI.XRLabel group13Cell3;
        private DevExpress.XtraReports.Parameters.Parameter userNameParameter;
        private DevExpress.XtraReports.Parameters.Parameter reportUniqueIdParameter;
        private DevExpress.XtraReports.Parameters.Parameter submissionIdParameter;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader13;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader11;
        private DevExpress.XtraReports.UI.XRLabel group11Cell1;
        private DevExpress.XtraReports.UI.XRLabel group11Cell2;
        private DevExpress.XtraReports.UI.XRLabel group11Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;
        private DevExpress.XtraReports.UI.XRLabel group4Cell1;
        private DevExpress.XtraReports.UI.XRLabel group4Cell2;
        private DevExpress.XtraReports.UI.XRLabel group4Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader5;
        private DevExpress.XtraReports.UI.XRLabel group5Cell1;
        private DevExpress.XtraReports.UI.XRLabel group5Cell2;
        private DevExpress.XtraReports.UI.XRLabel group5Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader6;
        private DevExpress.XtraReports.UI.XRLabel group6Cell1;
        private DevExpress.XtraReports.UI.XRLabel group6Cell2;
        private DevExpress.XtraReports.UI.XRLabel group6Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader10;
        private DevExpress.XtraReports.UI.XRLabel group10Cell1;
        private DevExpress.XtraReports.UI.XRLabel group10Cell2;
        private DevExpress.XtraReports.UI.XRLabel group10Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader9;
        private DevExpress.XtraReports.UI.XRLabel group9Cell1;
        private DevExpress.XtraReports.UI.XRLabel group9Cell2;
        private DevExpress.XtraReports.UI.XRLabel group9Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRLabel group3Cell1;
        private DevExpress.XtraReports.UI.XRLabel group3Cell2;
        private DevExpress.XtraReports.UI.XRLabel group3Cell3;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel group1Cell1;
        private DevExpress.XtraReports.UI.XRLabel group1Cell2;
        private DevExpress.XtraReports.UI.XRLabel group1Cell3;
        private DevExpress.XtraReports.UI.XRLabel group0Cell4;
        private DevExpress.XtraReports.UI.XRLabel group1Cell4;
        private DevExpress.XtraReports.UI.XRLabel group2Cell4;
        private DevExpress.XtraReports.UI.XRLabel group3Cell4;
        private DevExpress.XtraReports.UI.XRLabel group4Cell4;
        private DevExpress.XtraReports.UI.XRLabel group5Cell4;
        private DevExpress.XtraReports.UI.XRLabel group6Cell4;
        private DevExpress.XtraReports.UI.XRLabel group7Cell4;
        private DevExpress.XtraReports.UI.XRLabel group8Cell4;
        private DevExpress.XtraReports.UI.XRLabel group9Cell4;
        private DevExpress.XtraReports.UI.XRLabel group10Cell4;
        private DevExpress.XtraReports.UI.XRLabel group11Cell4;
        private DevExpress.XtraReports.UI.XRLabel group12Cell4;
        private DevExpress.XtraReports.UI.XRLabel group13Cell4;
        private DevExpress.XtraReports.UI.XRLabel group14Cell4;
        private DevExpress.XtraReports.UI.XRLabel group14Cell3;

        /// <summary>
        /// The fields RekycSegment_BeforePrint fills, created and placed by InitializeSegmentComponent.
        /// </summary>
        private ReportHeaderBand headingBand;
        private ReportFooterBand valueFooterBand;
        private XRLabel headingLabel;
        private XRLabel headerField1Label;
        private XRLabel headerField2Label;
        private XRLabel headerField3Label;
        private XRLabel printDateLabel1;
        private XRLabel printDateLabel2;
        private XRLabel valueFooterLabel;
        private XRLabel companyDetailsLabel;
        private XRLabel clientNameLabel;
        private XRLabel clientCodeLabel;
        private DevExpress.XtraReports.Parameters.Parameter companyDetailsParameter;
        private DevExpress.XtraReports.Parameters.Parameter clientNameParameter;
        private DevExpress.XtraReports.Parameters.Parameter clientCodeParameter;
        private XRLabel captionLabel1;
        private XRLabel captionLabel2;
        private XRLabel captionLabel3;
        private XRLabel captionLabel4;
        private XRLabel captionLabel5;
        private XRLabel captionLabel6;
        private XRLabel captionLabel7;
        private XRLabel captionLabel8;
        private XRLabel captionLabel9;
        private XRLabel captionLabel10;
        private XRLabel captionLabel11;
        private XRLabel captionLabel12;
        private XRLabel captionLabel13;
        private XRLabel captionLabel14;
        private XRLabel captionLabel15;
        private XRLabel captionLabel16;
        private GroupHeaderBand segment1Row1Band;
        private XRLabel segment1Row1Value;
        private GroupHeaderBand segment1Row2Band;
        private XRLabel segment1Row2Value;
        private GroupHeaderBand segment2Row1Band;
        private XRLabel segment2Row1Value;
        private GroupHeaderBand segment2Row2Band;
        private XRLabel segment2Row2Value;
        private GroupHeaderBand segment3Row1Band;
        private XRLabel segment3Row1Value;
        private GroupHeaderBand segment3Row2Band;
        private XRLabel segment3Row2Value;
        private GroupHeaderBand segment3Row3Band;
        private XRLabel segment3Row3Value;
        private GroupHeaderBand segment4Row1Band;
        private XRLabel segment4Row1Value;
        private GroupHeaderBand segment4Row2Band;
        private XRLabel segment4Row2Value;
        private GroupHeaderBand segment4Row3Band;
        private XRLabel segment4Row3Value;
        private GroupHeaderBand segment4Row4Band;
        private XRLabel segment4Row4Value;
        private GroupHeaderBand segment5Row1Band;
        private XRLabel segment5Row1Value;
        private GroupHeaderBand segment5Row2Band;
        private XRLabel segment5Row2Value;
        private GroupHeaderBand segment6Row1Band;
        private XRLabel segment6Row1Value;
        private GroupHeaderBand segment6Row2Band;
        private XRLabel segment6Row2Value;

        /// <summary>
        /// The heading, the header fields and the caller's parameters print first; each segment
        /// row prints in its own band, outside the groups of InitializeComponent (their Level is
        /// higher), in segment order; the value footer and the second print date print last.
        /// </summary>
        private void InitializeSegmentComponent()
        {
            this.headingBand = new ReportHeaderBand();
            this.valueFooterBand = new ReportFooterBand();
            this.headingLabel = new XRLabel();
            this.headerField1Label = new XRLabel();
            this.headerField2Label = new XRLabel();
            this.headerField3Label = new XRLabel();
            this.printDateLabel1 = new XRLabel();
            this.printDateLabel2 = new XRLabel();
            this.valueFooterLabel = new XRLabel();
            this.companyDetailsLabel = new XRLabel();
            this.clientNameLabel = new XRLabel();
            this.clientCodeLabel = new XRLabel();
            this.companyDetailsParameter = new DevExpress.XtraReports.Parameters.Parameter();
            this.clientNameParameter = new DevExpress.XtraReports.Parameters.Parameter();
            this.clientCodeParameter = new DevExpress.XtraReports.Parameters.Parameter();
            this.captionLabel1 = new XRLabel();
            this.captionLabel2 = new XRLabel();
            this.captionLabel3 = new XRLabel();
            this.captionLabel4 = new XRLabel();
            this.captionLabel5 = new XRLabel();
            this.captionLabel6 = new XRLabel();
            this.captionLabel7 = new XRLabel();
            this.captionLabel8 = new XRLabel();
            this.captionLabel9 = new XRLabel();
            this.captionLabel10 = new XRLabel();
            this.captionLabel11 = new XRLabel();
            this.captionLabel12 = new XRLabel();
            this.captionLabel13 = new XRLabel();
            this.captionLabel14 = new XRLabel();
            this.captionLabel15 = new XRLabel();
            this.captionLabel16 = new XRLabel();
            this.segment1Row1Band = new GroupHeaderBand();
            this.segment1Row1Value = new XRLabel();
            this.segment1Row2Band = new GroupHeaderBand();
            this.segment1Row2Value = new XRLabel();
            this.segment2Row1Band = new GroupHeaderBand();
            this.segment2Row1Value = new XRLabel();
            this.segment2Row2Band = new GroupHeaderBand();
            this.segment2Row2Value = new XRLabel();
            this.segment3Row1Band = new GroupHeaderBand();
            this.segment3Row1Value = new XRLabel();
            this.segment3Row2Band = new GroupHeaderBand();
            this.segment3Row2Value = new XRLabel();
            this.segment3Row3Band = new GroupHeaderBand();
            this.segment3Row3Value = new XRLabel();
            this.segment4Row1Band = new GroupHeaderBand();
            this.segment4Row1Value = new XRLabel();
            this.segment4Row2Band = new GroupHeaderBand();
            this.segment4Row2Value = new XRLabel();
            this.segment4Row3Band = new GroupHeaderBand();
            this.segment4Row3Value = new XRLabel();
            this.segment4Row4Band = new GroupHeaderBand();
            this.segment4Row4Value = new XRLabel();
            this.segment5Row1Band = new GroupHeaderBand();
            this.segment5Row1Value = new XRLabel();
            this.segment5Row2Band = new GroupHeaderBand();
            this.segment5Row2Value = new XRLabel();
            this.segment6Row1Band = new GroupHeaderBand();
            this.segment6Row1Value = new XRLabel();
            this.segment6Row2Band = new GroupHeaderBand();
            this.segment6Row2Value = new XRLabel();
            // 
            // headingBand
            // 
            this.headingBand.Controls.AddRange(new XRControl[] {
            this.headingLabel,
            this.companyDetailsLabel,
            this.clientNameLabel,
            this.clientCodeLabel,
            this.headerField1Label,
            this.headerField2Label,
            this.headerField3Label,
            this.printDateLabel1});
            this.headingBand.Name = "headingBand";
            this.companyDetailsLabel.DataBindings.Add(new XRBinding(this.companyDetailsParameter, "Text", string.Empty));
            this.clientNameLabel.DataBindings.Add(new XRBinding(this.clientNameParameter, "Text", string.Empty));
            this.clientCodeLabel.DataBindings.Add(new XRBinding(this.clientCodeParameter, "Text", string.Empty));
            this.companyDetailsParameter.Name = "companydetails";
            this.companyDetailsParameter.Visible = false;
            this.clientNameParameter.Name = "clientname";
            this.clientNameParameter.Visible = false;
            this.clientCodeParameter.Name = "clientcode";
            this.clientCodeParameter.Visible = false;
            // 
            // segment1Row1Band
            // 
            this.segment1Row1Band.Controls.AddRange(new XRControl[] {
            this.captionLabel1,
            this.segment1Row1Value});
            this.segment1Row1Band.Level = 30;
            this.segment1Row1Band.Name = "segment1Row1Band";
            // 
            // segment1Row2Band
            // 
            this.segment1Row2Band.Controls.AddRange(new XRControl[] {
            this.captionLabel2,
            this.segment1Row2Value});
            this.segment1Row2Band.Level = 29;
            this.segment1Row2Band.Name = "segment1Row2Band";
            // 
            // segment2Row1Band
            // 
            this.segment2Row1Band.Controls.AddRange(new XRControl[] {
            this.captionLabel3,
            this.segment2Row1Value});
            this.segment2Row1Band.Level = 28;
            this.segment2Row1Band.Name = "segment2Row1Band";
            // 
            // segment2Row2Band
            // 
            this.segment2Row2Band.Controls.AddRange(new XRControl[] {
            this.captionLabel4,
            this.segment2Row2Value});
            this.segment2Row2Band.Level = 27;
            this.segment2Row2Band.Name = "segment2Row2Band";
            // 
            // segment3Row1Band
            // 
            this.segment3Row1Band.Controls.AddRange(new XRControl[] {
            this.captionLabel5,
            this.segment3Row1Value});
            this.segment3Row1Band.Level = 26;
            this.segment3Row1Band.Name = "segment3Row1Band";
            // 
            // segment3Row2Band
            // 
            this.segment3Row2Band.Controls.AddRange(new XRControl[] {
            this.captionLabel6,
            this.segment3Row2Value});
            this.segment3Row2Band.Level = 25;
            this.segment3Row2Band.Name = "segment3Row2Band";
            // 
            // segment3Row3Band
            // 
            this.segment3Row3Band.Controls.AddRange(new XRControl[] {
            this.captionLabel7,
            this.segment3Row3Value});
            this.segment3Row3Band.Level = 24;
            this.segment3Row3Band.Name = "segment3Row3Band";
            // 
            // segment4Row1Band
            // 
            this.segment4Row1Band.Controls.AddRange(new XRControl[] {
            this.captionLabel8,
            this.segment4Row1Value});
            this.segment4Row1Band.Level = 23;
            this.segment4Row1Band.Name = "segment4Row1Band";
            // 
            // segment4Row2Band
            // 
            this.segment4Row2Band.Controls.AddRange(new XRControl[] {
            this.captionLabel9,
            this.segment4Row2Value});
            this.segment4Row2Band.Level = 22;
            this.segment4Row2Band.Name = "segment4Row2Band";
            // 
            // segment4Row3Band
            // 
            this.segment4Row3Band.Controls.AddRange(new XRControl[] {
            this.captionLabel10,
            this.segment4Row3Value});
            this.segment4Row3Band.Level = 21;
            this.segment4Row3Band.Name = "segment4Row3Band";
            // 
            // segment4Row4Band
            // 
            this.segment4Row4Band.Controls.AddRange(new XRControl[] {
            this.captionLabel11,
            this.segment4Row4Value});
            this.segment4Row4Band.Level = 20;
            this.segment4Row4Band.Name = "segment4Row4Band";
            // 
            // segment5Row1Band
            // 
            this.segment5Row1Band.Controls.AddRange(new XRControl[] {
            this.captionLabel12,
            this.segment5Row1Value});
            this.segment5Row1Band.Level = 19;
            this.segment5Row1Band.Name = "segment5Row1Band";
            // 
            // segment5Row2Band
            // 
            this.segment5Row2Band.Controls.AddRange(new XRControl[] {
            this.captionLabel13,
            this.segment5Row2Value});
            this.segment5Row2Band.Level = 18;
            this.segment5Row2Band.Name = "segment5Row2Band";
            // 
            // segment6Row1Band
            // 
            this.segment6Row1Band.Controls.AddRange(new XRControl[] {
            this.captionLabel14,
            this.segment6Row1Value});
            this.segment6Row1Band.Level = 17;
            this.segment6Row1Band.Name = "segment6Row1Band";
            // 
            // segment6Row2Band
            // 
            this.segment6Row2Band.Controls.AddRange(new XRControl[] {
            this.captionLabel15,
            this.segment6Row2Value});
            this.segment6Row2Band.Level = 16;
            this.segment6Row2Band.Name = "segment6Row2Band";
            // 
            // valueFooterBand
            // 
            this.valueFooterBand.Controls.AddRange(new XRControl[] {
            this.captionLabel16,
            this.valueFooterLabel,
            this.printDateLabel2});
            this.valueFooterBand.Name = "valueFooterBand";
            // 
            // RekycSegment
            // 
            this.Bands.AddRange(new Band[] {
            this.headingBand,
            this.segment1Row1Band,
            this.segment1Row2Band,
            this.segment2Row1Band,
            this.segment2Row2Band,
            this.segment3Row1Band,
            this.segment3Row2Band,
            this.segment3Row3Band,
            this.segment4Row1Band,
            this.segment4Row2Band,
            this.segment4Row3Band,
            this.segment4Row4Band,
            this.segment5Row1Band,
            this.segment5Row2Band,
            this.segment6Row1Band,
            this.segment6Row2Band,
            this.valueFooterBand});
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.companyDetailsParameter,
            this.clientNameParameter,
            this.clientCodeParameter});
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.RekycSegment_BeforePrint);
        }
    }
}
