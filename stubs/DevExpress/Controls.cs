// Stands in for the report controls of the DevExpress report engine 17.2 (DevExpress.XtraReports.UI):
// labels, table cells, pictures, lines and the rest, with their bindings and events. Written from
// the calls in this repository only. Layout values are kept as set; what a control prints is its
// text, which XtraReport.cs renders into a plain text file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class XRControl : Component, ISupportInitialize
    {
        XRControlCollection controls;
        XRBindingCollection dataBindings = new XRBindingCollection();
        ExpressionBindingCollection expressionBindings = new ExpressionBindingCollection();
        FormattingRuleCollection formattingRules = new FormattingRuleCollection();
        StylePriority stylePriority = new StylePriority();
        bool visible = true;
        string text = string.Empty;

        public XRControl() { controls = new XRControlCollection(this); }

        public string Name { get; set; }
        public virtual string Text { get { return text; } set { text = value ?? string.Empty; OnTextChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; } }
        public object Tag { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get { return controls; } }
        public XRBindingCollection DataBindings { get { return dataBindings; } }
        public ExpressionBindingCollection ExpressionBindings { get { return expressionBindings; } }
        public FormattingRuleCollection FormattingRules { get { return formattingRules; } }
        public StylePriority StylePriority { get { return stylePriority; } }

        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float WidthF { get { return SizeF.Width; } set { SizeF = new SizeF(value, SizeF.Height); } }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public int Width { get { return (int)WidthF; } set { WidthF = value; } }
        public int Height { get { return (int)HeightF; } set { HeightF = value; } }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Font Font { get; set; }
        public BorderSide Borders { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public string StyleName { get; set; }
        public string EvenStyleName { get; set; }
        public string OddStyleName { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public string TextFormatString { get; set; }
        public ValueSuppressType ProcessNullValues { get; set; }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public event EventHandler<PrintOnPageEventArgs> PrintOnPage;
        public event EventHandler<TextFormatEventArgs> TextFormat;
        public event EventHandler<BindingEventArgs> EvaluateBinding;
        public event EventHandler TextChanged;

        /// <summary>The report this control is placed in, through its bands.</summary>
        public XtraReport Report
        {
            get
            {
                for (XRControl c = this; c != null; c = c.Parent)
                    if (c is XtraReport) return (XtraReport)c;
                return null;
            }
        }

        /// <summary>
        /// Returns BackColor just as it was set. The library's method instead gives the colour the
        /// control actually shows, taking its style and parent controls into account; this stub
        /// looks at neither.
        /// </summary>
        public Color GetEffectiveBackColor() { return BackColor; }

        void OnTextChanged()
        {
            if (TextChanged != null) TextChanged(this, EventArgs.Empty);
        }

        /// <summary>Raises BeforePrint; false when a handler cancelled the print.</summary>
        internal bool RaiseBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            if (BeforePrint != null) BeforePrint(this, e);
            return !e.Cancel;
        }

        internal void RaiseAfterPrint(int pageIndex, int pageCount)
        {
            if (PrintOnPage != null) PrintOnPage(this, new PrintOnPageEventArgs(pageIndex, pageCount));
            if (AfterPrint != null) AfterPrint(this, EventArgs.Empty);
        }

        internal object RaiseEvaluateBinding(object value)
        {
            if (EvaluateBinding == null) return value;
            BindingEventArgs e = new BindingEventArgs(value);
            EvaluateBinding(this, e);
            return e.Value;
        }

        internal string RaiseTextFormat(string printed, object value)
        {
            if (TextFormat == null) return printed;
            TextFormatEventArgs e = new TextFormatEventArgs(printed, value);
            TextFormat(this, e);
            return e.Text;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class StylePriority
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorders { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    public partial class XRControlCollection : System.Collections.ObjectModel.Collection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(XRControl[] items) { foreach (XRControl c in items) Add(c); }
        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public partial class XRLabel : XRControl
    {
        XRSummary summary = new XRSummary();
        public XRSummary Summary { get { return summary; } set { summary = value ?? new XRSummary(); } }
        public event EventHandler<SummaryGetResultEventArgs> SummaryGetResult;
        public event EventHandler SummaryReset;
        public event EventHandler SummaryRowChanged;

        internal void RaiseSummaryReset() { if (SummaryReset != null) SummaryReset(this, EventArgs.Empty); }
        internal void RaiseSummaryRowChanged() { if (SummaryRowChanged != null) SummaryRowChanged(this, EventArgs.Empty); }
        internal bool RaiseSummaryGetResult(IList<object> values, out object result)
        {
            SummaryGetResultEventArgs e = new SummaryGetResultEventArgs(values);
            if (SummaryGetResult != null) SummaryGetResult(this, e);
            result = e.Result;
            return e.Handled;
        }
    }

    public partial class XRTableCell : XRLabel
    {
        public double Weight { get; set; }
    }

    public partial class XRTableRow : XRControl
    {
        XRTableCellCollection cells;
        public XRTableRow() { cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get { return cells; } }
        public double Weight { get; set; }
    }

    public partial class XRTableCellCollection : System.Collections.ObjectModel.Collection<XRTableCell>
    {
        readonly XRTableRow owner;
        public XRTableCellCollection(XRTableRow owner) { this.owner = owner; }
        public void AddRange(XRTableCell[] items) { foreach (XRTableCell c in items) Add(c); }
        protected override void InsertItem(int index, XRTableCell item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public partial class XRTable : XRControl
    {
        XRTableRowCollection rows;
        public XRTable() { rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get { return rows; } }
        /// <summary>Fits the table to its rows; text output has no sizes to fit.</summary>
        public void AdjustSize() { }
    }

    public partial class XRTableRowCollection : System.Collections.ObjectModel.Collection<XRTableRow>
    {
        readonly XRTable owner;
        public XRTableRowCollection(XRTable owner) { this.owner = owner; }
        public void AddRange(XRTableRow[] items) { foreach (XRTableRow r in items) Add(r); }
        protected override void InsertItem(int index, XRTableRow item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public partial class XRPanel : XRControl { }

    public partial class XRLine : XRControl
    {
        public int LineWidth { get; set; }
    }

    public partial class XRShape : XRControl
    {
        public Color FillColor { get; set; }
    }

    public partial class XRCheckBox : XRControl
    {
        public bool Checked { get; set; }
    }

    public partial class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public string ImageUrl { get; set; }
        public ImageSizeMode Sizing { get; set; }
        public ImageAlignment ImageAlignment { get; set; }
    }

    /// <summary>Prints the page number, the page count or the date, as PageInfo asks.</summary>
    public partial class XRPageInfo : XRLabel
    {
        public XRPageInfo() { PageInfo = PageInfo.NumberOfTotal; }
        public PageInfo PageInfo { get; set; }
        public string Format { get; set; }
        /// <summary>Kept as set; the text output numbers pages through the whole report.</summary>
        public GroupBand RunningBand { get; set; }
    }

    public partial class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    public partial class XRChart : XRControl
    {
        public object DataSource { get; set; }
    }

    public enum SummaryRunning { None, Group, Page, Report }

    /// <summary>
    /// Holds only seven functions. The library's SummaryFunc has more, such as Median and
    /// Percentage, and none of those can be named against this stub.
    /// </summary>
    public enum SummaryFunc { Sum, Avg, Count, Min, Max, RecordNumber, Custom }

    public enum ValueSuppressType { Leave, Suppress, SuppressAndShrink, MergeByValue }

    /// <summary>A label's summary: Func over its bound field's values in the Running scope.</summary>
    public partial class XRSummary
    {
        public SummaryRunning Running { get; set; }
        public SummaryFunc Func { get; set; }
        public string FormatString { get; set; }
        public bool IgnoreNullValues { get; set; }
    }

    /// <summary>Binds a control property ("Text", "Tag", ...) to a data field or to a parameter.</summary>
    public partial class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public XRBinding(DevExpress.XtraReports.Parameters.Parameter parameter, string propertyName, string formatString)
            : this(propertyName, parameter, string.Empty, formatString) { }

        public string PropertyName { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    /// <summary>One binding per property: a later binding of the same property replaces the earlier one.</summary>
    public partial class XRBindingCollection : System.Collections.ObjectModel.Collection<XRBinding>
    {
        public void AddRange(XRBinding[] items) { foreach (XRBinding b in items) Add(b); }
        public void Add(string propertyName, object dataSource, string dataMember) { Add(new XRBinding(propertyName, dataSource, dataMember)); }
        protected override void InsertItem(int index, XRBinding item)
        {
            for (int i = Count - 1; i >= 0; i--)
                if (string.Equals(this[i].PropertyName, item.PropertyName, StringComparison.OrdinalIgnoreCase))
                {
                    RemoveAt(i);
                    if (i < index) index--;
                }
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Binds a property to an expression. The stand-in evaluates "[Field]", "?parameter", a quoted
    /// literal and a number; anything else reads as no value.
    /// </summary>
    public partial class ExpressionBinding
    {
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression)
        {
            EventName = eventName; PropertyName = propertyName; Expression = expression;
        }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }

    public partial class ExpressionBindingCollection : System.Collections.ObjectModel.Collection<ExpressionBinding>
    {
        public void AddRange(ExpressionBinding[] items) { foreach (ExpressionBinding b in items) Add(b); }
    }

    /// <summary>
    /// A conditional format. It only changes colours, which a text export does not show, so the
    /// stand-in keeps it without evaluating the condition.
    /// </summary>
    public partial class FormattingRule : Component
    {
        Formatting formatting = new Formatting();
        public string Name { get; set; }
        public string Condition { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public Formatting Formatting { get { return formatting; } }
    }

    public partial class Formatting
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public partial class FormattingRuleCollection : System.Collections.ObjectModel.Collection<FormattingRule>
    {
        public void AddRange(FormattingRule[] items) { foreach (FormattingRule r in items) Add(r); }
    }

    public partial class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public partial class XRControlStyleSheet : System.Collections.ObjectModel.Collection<XRControlStyle>
    {
        public void AddRange(XRControlStyle[] items) { foreach (XRControlStyle s in items) Add(s); }
    }

    /// <summary>A field computed from an expression (same expressions as ExpressionBinding).</summary>
    public partial class CalculatedField : Component
    {
        public string Name { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public string Expression { get; set; }
        public FieldType FieldType { get; set; }
        public string DisplayName { get; set; }
    }

    public enum FieldType { None, String, DateTime, TimeSpan, Byte, Int16, Int32, Float, Double, Decimal, Boolean, Guid }

    public partial class CalculatedFieldCollection : System.Collections.ObjectModel.Collection<CalculatedField>
    {
        public void AddRange(CalculatedField[] items) { foreach (CalculatedField f in items) Add(f); }
    }

    public partial class PrintOnPageEventArgs : PrintEventArgs
    {
        public PrintOnPageEventArgs(int pageIndex, int pageCount) { PageIndex = pageIndex; PageCount = pageCount; }
        public int PageIndex { get; private set; }
        public int PageCount { get; private set; }
    }

    public partial class TextFormatEventArgs : EventArgs
    {
        public TextFormatEventArgs(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; private set; }
    }

    public partial class BindingEventArgs : EventArgs
    {
        public BindingEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }

    public partial class SummaryGetResultEventArgs : EventArgs
    {
        public SummaryGetResultEventArgs(IList<object> calculatedValues) { CalculatedValues = calculatedValues; }
        public IList<object> CalculatedValues { get; private set; }
        public object Result { get; set; }
        public bool Handled { get; set; }
    }
}
