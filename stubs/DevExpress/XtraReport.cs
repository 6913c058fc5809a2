// Stands in for the report class of the DevExpress report engine 17.2
// (DevExpress.XtraReports.UI.XtraReport), written from the calls in this repository only.
// It is a plain renderer: CreateDocument and the ExportTo... methods go over the DataSource row by
// row (a DataSet with its DataMember, a DataTable or DataView, or a list), raise the events the
// report subscribed, apply the data bindings, and write the text each printed control ends with,
// band by band, one line per band or table row. The file is plain text whatever the format asked
// for (PDF, XLS, XLSX, HTML), pages are separated by a form feed, and export passwords are not
// applied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : Band
    {
        BandCollection bands;
        ParameterCollection parameters = new ParameterCollection();
        XRControlStyleSheet styleSheet = new XRControlStyleSheet();
        FormattingRuleCollection formattingRuleSheet = new FormattingRuleCollection();
        CalculatedFieldCollection calculatedFields = new CalculatedFieldCollection();
        ExportOptions exportOptions = new ExportOptions();
        List<string> pages = new List<string>();
        ReportRenderer printing;

        public XtraReport() { bands = new BandCollection(this); }

        public BandCollection Bands { get { return bands; } }
        public ParameterCollection Parameters { get { return parameters; } }
        public XRControlStyleSheet StyleSheet { get { return styleSheet; } }
        public FormattingRuleCollection FormattingRuleSheet { get { return formattingRuleSheet; } }
        public CalculatedFieldCollection CalculatedFields { get { return calculatedFields; } }
        public ExportOptions ExportOptions { get { return exportOptions; } }
        /// <summary>The text of each page of the built document; empty until it is built.</summary>
        public List<string> Pages { get { return pages; } }

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public bool Landscape { get; set; }
        public string Version { get; set; }
        public string StyleSheetPath { get; set; }
        public bool RequestParameters { get; set; }

        /// <summary>Raised each time the document is built, before the data is read.</summary>
        public event EventHandler<EventArgs> DataSourceDemanded;

        public void CreateDocument() { CreateDocument(false); }

        /// <summary>Builds the pages. Overrides that call the exports below are not re-entered.</summary>
        public virtual void CreateDocument(bool buildPagesInBackground)
        {
            BuildPages();
        }

        public void ExportToPdf(string path) { WriteDocument(path); }
        public void ExportToPdf(string path, PdfExportOptions options) { WriteDocument(path); }
        public void ExportToPdf(Stream stream) { WriteDocument(stream); }
        public void ExportToPdf(Stream stream, PdfExportOptions options) { WriteDocument(stream); }
        public void ExportToXls(string path) { WriteDocument(path); }
        public void ExportToXls(Stream stream) { WriteDocument(stream); }
        public void ExportToXlsx(string path) { WriteDocument(path); }
        public void ExportToXlsx(Stream stream) { WriteDocument(stream); }
        public void ExportToHtml(string path) { WriteDocument(path); }
        public void ExportToHtml(string path, HtmlExportOptions options) { WriteDocument(path); }

        /// <summary>The value of a field of the row being printed; null outside printing, for a
        /// missing field and for a database null.</summary>
        public object GetCurrentColumnValue(string columnName)
        {
            return printing == null ? null : printing.Field(printing.CurrentRow, columnName);
        }

        public object GetCurrentRow()
        {
            return printing == null ? null : printing.CurrentRow;
        }

        internal void RaiseDataSourceDemanded()
        {
            if (DataSourceDemanded != null) DataSourceDemanded(this, EventArgs.Empty);
        }

        /// <summary>Builds the pages unless they are built already, then writes them.</summary>
        void WriteDocument(string path)
        {
            using (StreamWriter w = new StreamWriter(path, false, new UTF8Encoding(false)))
                WriteDocument(w);
        }

        void WriteDocument(Stream stream)
        {
            StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false));
            WriteDocument(w);
            w.Flush();
        }

        void WriteDocument(TextWriter w)
        {
            if (pages.Count == 0) BuildPages();
            w.Write(string.Join("\f", pages));
        }

        internal void BuildPages()
        {
            ReportRenderer previous = printing;
            printing = new ReportRenderer(this);
            try
            {
                pages.Clear();
                pages.AddRange(printing.Render());
            }
            finally
            {
                printing = previous;
            }
        }
    }

    /// <summary>Prints one report into page texts.</summary>
    internal sealed partial class ReportRenderer
    {
        const string TotalPagesMark = "\u0001TOTALPAGES\u0001";
        readonly XtraReport report;
        readonly List<StringBuilder> pages = new List<StringBuilder>();
        IList<object> allRows = new List<object>();
        IList<object> scopeRows = new List<object>();
        int scopeIndex = -1;
        bool pendingBreak;
        bool pageHasContent;

        internal ReportRenderer(XtraReport report) { this.report = report; }

        internal object CurrentRow { get; private set; }

        internal IEnumerable<string> Render()
        {
            report.RaiseDataSourceDemanded();
            if (!report.RaiseBeforePrint()) return new string[0];
            StartPage();
            PrintBand(FindBand<ReportHeaderBand>(report.Bands), true, true);
            IList<object> rows = Rows(report.DataSource, report.DataMember);
            PrintBody(report.Bands, rows);
            PrintBand(FindBand<ReportFooterBand>(report.Bands), true, true);
            EndPage();
            string total = pages.Count.ToString(CultureInfo.InvariantCulture);
            List<string> result = pages.Select(p => p.ToString().Replace(TotalPagesMark, total)).ToList();
            report.RaiseAfterPrint(0, pages.Count);
            return result;
        }

        static T FindBand<T>(IEnumerable<Band> bands) where T : Band
        {
            return bands.OfType<T>().FirstOrDefault();
        }

        void StartPage()
        {
            pages.Add(new StringBuilder());
            pageHasContent = false;
            PrintMargin(FindBand<TopMarginBand>(report.Bands));
            PageHeaderBand header = FindBand<PageHeaderBand>(report.Bands);
            if (header != null) PrintBand(header, true, true, false);
        }

        void EndPage()
        {
            PageFooterBand footer = FindBand<PageFooterBand>(report.Bands);
            if (footer != null) PrintBand(footer, true, true, false);
            PrintMargin(FindBand<BottomMarginBand>(report.Bands));
        }

        void PrintMargin(Band band)
        {
            if (band != null) PrintBand(band, true, true, false);
        }

        /// <summary>Groups, detail rows and detail reports of one level of data.</summary>
        void PrintBody(IEnumerable<Band> bands, IList<object> rows)
        {
            List<GroupHeaderBand> headers = bands.OfType<GroupHeaderBand>().OrderByDescending(h => h.Level).ToList();
            List<GroupFooterBand> footers = bands.OfType<GroupFooterBand>().ToList();
            object outerRow = CurrentRow;
            IList<object> outerAll = allRows, outerScope = scopeRows;
            int outerIndex = scopeIndex;
            if (rows == null)
            {
                // No data source: the bands print once, without a current row.
                rows = new List<object> { null };
            }
            else
            {
                rows = SortByGroups(rows, headers);
            }
            allRows = rows;
            PrintGroups(bands, headers, footers, 0, rows);
            foreach (GroupFooterBand footer in footers.Where(f => !headers.Any(h => h.Level == f.Level)))
                PrintBand(footer, true, true);
            CurrentRow = outerRow;
            allRows = outerAll;
            scopeRows = outerScope;
            scopeIndex = outerIndex;
        }

        IList<object> SortByGroups(IList<object> rows, List<GroupHeaderBand> headers)
        {
            IEnumerable<object> sorted = rows;
            IOrderedEnumerable<object> ordered = null;
            foreach (GroupField field in headers.SelectMany(h => h.GroupFields))
            {
                if (field.SortOrder == XRColumnSortOrder.None) continue;
                string name = field.FieldName;
                Func<object, object> key = r => Field(r, name);
                bool descending = field.SortOrder == XRColumnSortOrder.Descending;
                if (ordered == null)
                    ordered = descending ? sorted.OrderByDescending(key, ValueComparer.Instance) : sorted.OrderBy(key, ValueComparer.Instance);
                else
                    ordered = descending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance);
            }
            return ordered == null ? rows : ordered.ToList();
        }

        void PrintGroups(IEnumerable<Band> bands, List<GroupHeaderBand> headers, List<GroupFooterBand> footers, int level, IList<object> rows)
        {
            if (level == headers.Count)
            {
                PrintDetails(bands, rows);
                return;
            }
            GroupHeaderBand header = headers[level];
            GroupFooterBand footer = footers.FirstOrDefault(f => f.Level == header.Level);
            List<List<object>> groups = new List<List<object>>();
            string lastKey = null;
            foreach (object row in rows)
            {
                string key = string.Join("\u0002", header.GroupFields.Select(f => Convert.ToString(Field(row, f.FieldName), CultureInfo.InvariantCulture)));
                if (groups.Count == 0 || key != lastKey) groups.Add(new List<object>());
                groups[groups.Count - 1].Add(row);
                lastKey = key;
            }
            for (int i = 0; i < groups.Count; i++)
            {
                List<object> group = groups[i];
                scopeRows = group;
                scopeIndex = -1;
                CurrentRow = group[0];
                PrintBand(header, i == 0, i == groups.Count - 1);
                PrintGroups(bands, headers, footers, level + 1, group);
                scopeRows = group;
                scopeIndex = -1;
                CurrentRow = group[group.Count - 1];
                if (footer != null) PrintBand(footer, i == 0, i == groups.Count - 1);
            }
        }

        void PrintDetails(IEnumerable<Band> bands, IList<object> rows)
        {
            DetailBand detail = FindBand<DetailBand>(bands);
            List<DetailReportBand> detailReports = bands.OfType<DetailReportBand>().OrderBy(d => d.Level).ToList();
            IList<object> group = rows;
            for (int i = 0; i < rows.Count; i++)
            {
                CurrentRow = rows[i];
                scopeRows = group;
                scopeIndex = i;
                if (detail != null) PrintBand(detail, i == 0, i == rows.Count - 1);
                foreach (DetailReportBand detailReport in detailReports)
                    PrintDetailReport(detailReport);
                CurrentRow = rows[i];
            }
        }

        void PrintDetailReport(DetailReportBand detailReport)
        {
            if (!detailReport.Visible) return;
            ApplyBindings(detailReport);
            if (!detailReport.RaiseBeforePrint() || !detailReport.Visible) return;
            // A detail report over the report's own data source follows its relation from the
            // current row, as one with no data source of its own does.
            IList<object> rows = detailReport.DataSource != null && detailReport.DataSource != report.DataSource
                ? Rows(detailReport.DataSource, detailReport.DataMember)
                : ChildRows(CurrentRow, detailReport.DataMember);
            if (rows == null || rows.Count == 0) return;
            PrintBand(FindBand<ReportHeaderBand>(detailReport.Bands), true, true);
            PrintBody(detailReport.Bands, rows);
            PrintBand(FindBand<ReportFooterBand>(detailReport.Bands), true, true);
            detailReport.RaiseAfterPrint(pages.Count - 1, pages.Count);
        }

        /// <summary>Rows of a related table, of a table of the report's DataSet, or of a list property.</summary>
        IList<object> ChildRows(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return null;
            string last = member.Substring(member.LastIndexOf('.') + 1);
            DataRowView view = row as DataRowView;
            if (view != null && view.Row.Table.ChildRelations.Contains(last))
                return view.Row.GetChildRows(last).Cast<object>().ToList();
            DataSet set = report.DataSource as DataSet;
            if (set != null && set.Tables.Contains(last))
                return Rows(set.Tables[last], null);
            object value = row == null ? null : Field(row, last);
            return value is string ? null : Rows(value, null);
        }

        internal static IList<object> Rows(object source, string member)
        {
            if (source == null || source is string) return null;
            DataSet set = source as DataSet;
            if (set != null)
            {
                DataTable table = !string.IsNullOrEmpty(member) && set.Tables.Contains(member) ? set.Tables[member]
                    : set.Tables.Count > 0 ? set.Tables[0] : null;
                return table == null ? null : table.DefaultView.Cast<object>().ToList();
            }
            DataTable dt = source as DataTable;
            if (dt != null) return dt.DefaultView.Cast<object>().ToList();
            IListSource listSource = source as IListSource;
            if (listSource != null) return listSource.GetList().Cast<object>().ToList();
            IEnumerable items = source as IEnumerable;
            if (items != null) return items.Cast<object>().ToList();
            return new List<object> { source };
        }

        /// <summary>Prints a band: bindings, BeforePrint, its controls, AfterPrint.</summary>
        void PrintBand(Band band, bool firstEntry, bool lastEntry, bool content = true)
        {
            if (band == null || !band.Visible) return;
            ApplyBindings(band);
            if (!band.RaiseBeforePrint() || !band.Visible) return;
            if (content)
            {
                bool breakBefore = band.PageBreak == PageBreak.BeforeBand
                    || (band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && !firstEntry);
                if ((pendingBreak || breakBefore) && pageHasContent) NewPage();
                pendingBreak = false;
            }
            string label = string.IsNullOrEmpty(band.Name) ? band.GetType().Name : band.Name;
            StringBuilder line = new StringBuilder();
            List<string> tableLines = new List<string>();
            foreach (XRControl control in band.Controls)
                PrintControl(control, line, tableLines);
            StringBuilder page = pages[pages.Count - 1];
            if (line.Length > 0) page.Append('[').Append(label).Append("] ").Append(line).Append('\n');
            foreach (string tableLine in tableLines)
                page.Append('[').Append(label).Append("] ").Append(tableLine).Append('\n');
            band.RaiseAfterPrint(pages.Count - 1, pages.Count);
            if (content)
            {
                pageHasContent = true;
                if (band.PageBreak == PageBreak.AfterBand
                    || (band.PageBreak == PageBreak.AfterBandExceptLastEntry && !lastEntry))
                    pendingBreak = true;
            }
        }

        void NewPage()
        {
            EndPage();
            StartPage();
        }

        static void Append(StringBuilder line, string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            if (line.Length > 0) line.Append(" | ");
            line.Append(text.Replace("\r\n", " ").Replace('\n', ' '));
        }

        void PrintControl(XRControl control, StringBuilder line, List<string> tableLines)
        {
            if (!control.Visible || !control.RaiseBeforePrint() || !control.Visible) return;
            XRTable table = control as XRTable;
            if (table != null)
            {
                foreach (XRTableRow row in table.Rows)
                {
                    if (!row.Visible || !row.RaiseBeforePrint() || !row.Visible) continue;
                    StringBuilder rowLine = new StringBuilder();
                    foreach (XRTableCell cell in row.Cells)
                        PrintControl(cell, rowLine, tableLines);
                    if (rowLine.Length > 0) tableLines.Add(rowLine.ToString());
                    row.RaiseAfterPrint(pages.Count - 1, pages.Count);
                }
                table.RaiseAfterPrint(pages.Count - 1, pages.Count);
                return;
            }
            XRSubreport subreport = control as XRSubreport;
            if (subreport != null && subreport.ReportSource != null)
            {
                subreport.ReportSource.BuildPages();
                foreach (string text in subreport.ReportSource.Pages)
                    tableLines.AddRange(text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
            object value;
            string printed = PrintedText(control, out value);
            printed = control.RaiseTextFormat(printed, value);
            Append(line, printed);
            foreach (XRControl child in control.Controls)
                PrintControl(child, line, tableLines);
            control.RaiseAfterPrint(pages.Count - 1, pages.Count);
        }

        string PrintedText(XRControl control, out object value)
        {
            value = null;
            XRPageInfo pageInfo = control as XRPageInfo;
            if (pageInfo != null)
            {
                string format = !string.IsNullOrEmpty(pageInfo.TextFormatString) ? pageInfo.TextFormatString : pageInfo.Format;
                switch (pageInfo.PageInfo)
                {
                    case PageInfo.Number: value = pages.Count; break;
                    case PageInfo.NumberOfTotal: value = pages.Count; format = string.IsNullOrEmpty(format) ? "{0} / {1}" : format; break;
                    case PageInfo.DateTime: value = DateTime.Now; break;
                    case PageInfo.UserName: value = Environment.UserName; break;
                    default: return control.Text;
                }
                pageInfo.Text = string.Format(CultureInfo.CurrentCulture, string.IsNullOrEmpty(format) ? "{0}" : format, value, TotalPagesMark);
                return pageInfo.Text;
            }
            XRLabel label = control as XRLabel;
            if (label != null && label.Summary.Running != SummaryRunning.None)
            {
                value = Summary(label);
                string format = !string.IsNullOrEmpty(label.Summary.FormatString) ? label.Summary.FormatString : BindingFormat(label);
                label.Text = Format(value, format);
                return label.Text;
            }
            XRCheckBox check = control as XRCheckBox;
            if (check != null) return (check.Checked ? "[x] " : "[ ] ") + check.Text;
            if (control is XRPictureBox || control is XRLine || control is XRShape || control is XRChart || control is XRSubreport)
                return string.Empty;
            value = control.Text;
            return control.Text;
        }

        static string BindingFormat(XRControl control)
        {
            XRBinding binding = control.DataBindings.FirstOrDefault(b => string.Equals(b.PropertyName, "Text", StringComparison.OrdinalIgnoreCase));
            return binding != null && !string.IsNullOrEmpty(binding.FormatString) ? binding.FormatString : control.TextFormatString;
        }

        /// <summary>The Func of a label's summary over its bound values in the Running scope.</summary>
        object Summary(XRLabel label)
        {
            // A group summary covers its group (up to the current row in a detail band); a report
            // or page summary covers the rows up to the current one, or all rows at the end.
            IList<object> scope;
            if (label.Summary.Running == SummaryRunning.Group)
                scope = scopeIndex >= 0 ? scopeRows.Take(scopeIndex + 1).ToList() : scopeRows;
            else
            {
                int last = -1;
                for (int i = 0; i < allRows.Count; i++)
                    if (ReferenceEquals(allRows[i], CurrentRow)) last = i;
                scope = last >= 0 ? allRows.Take(last + 1).ToList() : allRows;
            }
            object current = CurrentRow;
            List<object> values = new List<object>();
            if (label.Summary.Func == SummaryFunc.Custom) label.RaiseSummaryReset();
            foreach (object row in scope)
            {
                CurrentRow = row;
                values.Add(BoundValue(label));
                if (label.Summary.Func == SummaryFunc.Custom) label.RaiseSummaryRowChanged();
            }
            CurrentRow = current;
            List<object> present = values.Where(v => v != null).ToList();
            switch (label.Summary.Func)
            {
                case SummaryFunc.Custom:
                    object result;
                    return label.RaiseSummaryGetResult(values, out result) ? result : null;
                case SummaryFunc.Count: return present.Count;
                case SummaryFunc.RecordNumber: return scope.Count;
                case SummaryFunc.Min: return present.OrderBy(v => v, ValueComparer.Instance).FirstOrDefault();
                case SummaryFunc.Max: return present.OrderBy(v => v, ValueComparer.Instance).LastOrDefault();
                case SummaryFunc.Avg: return present.Count == 0 ? (object)null : present.Sum(v => ToDecimal(v)) / present.Count;
                default: return present.Sum(v => ToDecimal(v));
            }
        }

        static decimal ToDecimal(object value)
        {
            decimal d;
            return decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0m;
        }

        /// <summary>The value the control's Text binding reads for the current row.</summary>
        object BoundValue(XRControl control)
        {
            XRBinding binding = control.DataBindings.FirstOrDefault(b => string.Equals(b.PropertyName, "Text", StringComparison.OrdinalIgnoreCase));
            if (binding != null) return BindingValue(binding);
            ExpressionBinding expression = control.ExpressionBindings.FirstOrDefault(b => string.Equals(b.PropertyName, "Text", StringComparison.OrdinalIgnoreCase));
            return expression != null ? Evaluate(expression.Expression) : null;
        }

        object BindingValue(XRBinding binding)
        {
            Parameter parameter = binding.DataSource as Parameter;
            if (parameter != null) return parameter.Value;
            object source = binding.DataSource;
            if (source != null && !(source is string) && source != report.DataSource)
            {
                IList<object> rows = Rows(source, null);
                return rows == null || rows.Count == 0 ? null : Field(rows[0], binding.DataMember);
            }
            return Field(CurrentRow, binding.DataMember);
        }

        /// <summary>Sets each bound property of the controls of a band from the current row.</summary>
        void ApplyBindings(XRControl control)
        {
            foreach (XRBinding binding in control.DataBindings)
            {
                object value = control.RaiseEvaluateBinding(BindingValue(binding));
                string format = !string.IsNullOrEmpty(binding.FormatString) ? binding.FormatString : control.TextFormatString;
                SetProperty(control, binding.PropertyName, value, format);
            }
            foreach (ExpressionBinding binding in control.ExpressionBindings)
            {
                if (!string.Equals(binding.EventName, "BeforePrint", StringComparison.OrdinalIgnoreCase)) continue;
                SetProperty(control, binding.PropertyName, control.RaiseEvaluateBinding(Evaluate(binding.Expression)), control.TextFormatString);
            }
            XRTable table = control as XRTable;
            if (table != null)
                foreach (XRTableRow row in table.Rows) ApplyBindings(row);
            XRTableRow tableRow = control as XRTableRow;
            if (tableRow != null)
                foreach (XRTableCell cell in tableRow.Cells) ApplyBindings(cell);
            if (!(control is XtraReport) && !(control is DetailReportBand))
                foreach (XRControl child in control.Controls) ApplyBindings(child);
        }

        static void SetProperty(XRControl control, string name, object value, string format)
        {
            if (string.IsNullOrEmpty(name)) return;
            if (string.Equals(name, "Text", StringComparison.OrdinalIgnoreCase))
            {
                control.Text = Format(value, format);
                return;
            }
            System.Reflection.PropertyInfo property = control.GetType().GetProperty(name);
            if (property == null || !property.CanWrite) return;
            if (property.PropertyType == typeof(string)) property.SetValue(control, Format(value, format), null);
            else if (value == null || property.PropertyType.IsInstanceOfType(value)) property.SetValue(control, value, null);
            else property.SetValue(control, Convert.ChangeType(value, property.PropertyType, CultureInfo.CurrentCulture), null);
        }

        static string Format(object value, string format)
        {
            if (value == null) return string.Empty;
            if (string.IsNullOrEmpty(format)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            return string.Format(CultureInfo.CurrentCulture, format, value);
        }

        /// <summary>"[Field]", "[Parameters.name]", "?name", a quoted literal or a number.</summary>
        internal object Evaluate(string expression)
        {
            string e = (expression ?? string.Empty).Trim();
            if (e.Length > 1 && e[0] == '[' && e[e.Length - 1] == ']' && e.IndexOf(']') == e.Length - 1)
            {
                string name = e.Substring(1, e.Length - 2);
                if (name.StartsWith("Parameters.", StringComparison.Ordinal)) return ParameterValue(name.Substring(11));
                return Field(CurrentRow, name);
            }
            if (e.StartsWith("?", StringComparison.Ordinal)) return ParameterValue(e.Substring(1));
            if (e.Length > 1 && (e[0] == '\'' || e[0] == '"') && e[e.Length - 1] == e[0]) return e.Substring(1, e.Length - 2);
            decimal number;
            if (decimal.TryParse(e, NumberStyles.Number, CultureInfo.InvariantCulture, out number)) return number;
            return null;
        }

        object ParameterValue(string name)
        {
            Parameter parameter = report.Parameters[name];
            return parameter == null ? null : parameter.Value;
        }

        /// <summary>A field of a row: a column of a data row, a calculated field, or a property or
        /// field of an object, also through a dotted path. Database nulls read as null.</summary>
        internal object Field(object row, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            CalculatedField calculated = report.CalculatedFields.FirstOrDefault(f => f.Name == name);
            if (calculated != null) return Evaluate(calculated.Expression);
            if (row == null) return null;
            DataRowView view = row as DataRowView;
            DataRow dataRow = view != null ? view.Row : row as DataRow;
            object value;
            if (dataRow != null)
            {
                value = dataRow.Table.Columns.Contains(name) ? dataRow[name] : null;
                if (value == null && name.IndexOf('.') > 0) return Field(row, name.Substring(name.IndexOf('.') + 1));
                return value is DBNull ? null : value;
            }
            object target = row;
            string[] path = name.Split('.');
            for (int i = 0; i < path.Length; i++)
            {
                if (target == null) return null;
                if (!TryMember(target, path[i], out value))
                    return i == 0 && path.Length > 1 ? Field(row, name.Substring(name.IndexOf('.') + 1)) : null;
                target = value;
            }
            return target is DBNull ? null : target;
        }

        static bool TryMember(object target, string name, out object value)
        {
            // The exact name first, so members that differ only in case don't clash.
            const System.Reflection.BindingFlags exact = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
            const System.Reflection.BindingFlags flags = exact | System.Reflection.BindingFlags.IgnoreCase;
            System.Reflection.PropertyInfo property = target.GetType().GetProperty(name, exact) ?? target.GetType().GetProperty(name, flags);
            if (property != null && property.GetIndexParameters().Length == 0) { value = property.GetValue(target, null); return true; }
            System.Reflection.FieldInfo field = target.GetType().GetField(name, exact) ?? target.GetType().GetField(name, flags);
            if (field != null) { value = field.GetValue(target); return true; }
            value = null;
            return false;
        }

        /// <summary>Orders values: nulls first, numbers by value, the rest by their text.</summary>
        sealed partial class ValueComparer : IComparer<object>
        {
            internal static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y)
            {
                if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
                if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
                if (IsNumber(x) && IsNumber(y)) return Convert.ToDecimal(x).CompareTo(Convert.ToDecimal(y));
                return string.CompareOrdinal(Convert.ToString(x, CultureInfo.InvariantCulture), Convert.ToString(y, CultureInfo.InvariantCulture));
            }
            static bool IsNumber(object v)
            {
                return v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte;
            }
        }
    }
}
