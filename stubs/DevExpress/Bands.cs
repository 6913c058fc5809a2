// Stands in for the report bands of the DevExpress report engine 17.2 (DevExpress.XtraReports.UI):
// the strips a report prints, from the margins and headers to the detail rows and their groups.
// Written from the calls in this repository only; XtraReport.cs prints them.

namespace DevExpress.XtraReports.UI
{
    public enum PageBreak { None, BeforeBand, BeforeBandExceptFirstEntry, AfterBand, AfterBandExceptLastEntry }

    public enum PrintOnPages { AllPages, NotWithReportHeader, NotWithReportFooter, NotWithReportHeaderAndReportFooter }

    public enum XRColumnSortOrder { None, Ascending, Descending }

    public partial class Band : XRControl
    {
        public PageBreak PageBreak { get; set; }
        public bool Expanded { get; set; }
    }

    public partial class TopMarginBand : Band { }
    public partial class BottomMarginBand : Band { }
    public partial class ReportHeaderBand : Band { }
    public partial class ReportFooterBand : Band { }

    public partial class PageHeaderBand : Band
    {
        public PrintOnPages PrintOn { get; set; }
    }

    public partial class PageFooterBand : Band
    {
        public PrintOnPages PrintOn { get; set; }
    }

    public partial class DetailBand : Band { }

    /// <summary>Group headers and footers: a higher Level is an outer group.</summary>
    public partial class GroupBand : Band
    {
        public int Level { get; set; }
        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>Starts a new group whenever the value of one of its GroupFields changes.</summary>
    public partial class GroupHeaderBand : GroupBand
    {
        GroupFieldCollection groupFields = new GroupFieldCollection();
        public GroupFieldCollection GroupFields { get { return groupFields; } }
    }

    public partial class GroupFooterBand : GroupBand { }

    /// <summary>
    /// A report inside the report: its bands print after each detail row of the outer report, over
    /// its own DataSource, or else over the member DataMember names in the outer data.
    /// </summary>
    public partial class DetailReportBand : Band
    {
        BandCollection bands;
        public DetailReportBand() { bands = new BandCollection(this); }
        public BandCollection Bands { get { return bands; } }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public int Level { get; set; }
    }

    public partial class GroupField
    {
        public GroupField() : this(null) { }
        public GroupField(string fieldName) : this(fieldName, XRColumnSortOrder.Ascending) { }
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public partial class GroupFieldCollection : System.Collections.ObjectModel.Collection<GroupField>
    {
        public void AddRange(GroupField[] items) { foreach (GroupField f in items) Add(f); }
    }

    public partial class BandCollection : System.Collections.ObjectModel.Collection<Band>
    {
        readonly XRControl owner;
        public BandCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(Band[] items) { foreach (Band b in items) Add(b); }
        protected override void InsertItem(int index, Band item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }
}
