// Stand-in for the DevExpress report engine: evaluates expression bindings per record and lays the bands out into pages; also the preview window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Lays a report out: page header, report header, Detail once per record with its nested
    /// DetailReportBands (each over its own records), report footer, page footer, margins. Bindings
    /// read the innermost record only; page header and footer read the report's own record.
    /// </summary>
    internal class ReportLayout
    {
        private readonly XtraReport _report;
        private readonly ReportDocument _doc = new ReportDocument();
        private readonly List<object> _records = new List<object>();
        private object _reportRecord;
        private DocPage _page;
        private float _y, _top, _bottom, _left;
        private bool _pageEmpty;
        private Band _pageHeader, _pageFooter, _topMargin, _bottomMargin;

        public ReportLayout(XtraReport report)
        {
            _report = report;
        }

        public ReportDocument Run()
        {
            _doc.PageWidth = _report.PageWidth;
            _doc.PageHeight = _report.PageHeight;
            _doc.Title = _report.Name ?? _report.GetType().Name;
            _left = _report.Margins.Left;
            _top = _report.Margins.Top;
            _bottom = _report.PageHeight - _report.Margins.Bottom;
            var bands = _report.Bands.Where(b => b.Visible).ToList();
            _pageHeader = bands.OfType<PageHeaderBand>().FirstOrDefault();
            _pageFooter = bands.OfType<PageFooterBand>().FirstOrDefault();
            _topMargin = bands.OfType<TopMarginBand>().FirstOrDefault();
            _bottomMargin = bands.OfType<BottomMarginBand>().FirstOrDefault();

            IList rows = Rows(_report.DataSource);
            _reportRecord = rows.Count > 0 ? rows[0] : null;
            NewPage();
            PrintLevel(_report.Bands, rows);
            FinishPage();
            return _doc;
        }

        /// <summary>The records of a data source; no data source at all means one pass with no record.</summary>
        private static IList Rows(object source)
        {
            var bs = source as BindingSource;
            if (bs != null)
                return bs.DataSource == null ? new object[] { null } : (IList)bs.List.Cast<object>().ToList();
            if (source == null)
                return new object[] { null };
            var listSource = source as IListSource;
            if (listSource != null)
                return listSource.GetList();
            var items = source as IEnumerable;
            if (items != null && !(source is string))
                return items.Cast<object>().ToList();
            return new[] { source };
        }

        private void PrintLevel(BandCollection bands, IList rows)
        {
            if (rows.Count == 0)
                return;
            var nested = bands.OfType<DetailReportBand>().Where(b => b.Visible).OrderBy(b => b.Level).ToList();
            _records.Add(rows[0]);
            // Only report header, detail, nested detail report and report footer bands are printed
            // for each level here, while DevExpress also prints group header and group footer
            // bands and groups the records by their group fields.
            foreach (var band in bands.OfType<ReportHeaderBand>())
                PrintBand(band);
            foreach (object row in rows)
            {
                _records[_records.Count - 1] = row;
                if (_records.Count == 1)
                    _reportRecord = row;
                foreach (var band in bands.OfType<DetailBand>())
                    PrintBand(band);
                foreach (var sub in nested)
                    PrintLevel(sub.Bands, Rows(sub.DataSource));
            }
            foreach (var band in bands.OfType<ReportFooterBand>())
                PrintBand(band);
            _records.RemoveAt(_records.Count - 1);
        }

        private void PrintBand(Band band)
        {
            if (!band.Visible)
                return;
            var items = new List<DocItem>();
            float height = Render(band, _records.LastOrDefault(), items);
            if (height <= 0 && items.Count == 0)
                return;
            float limit = _bottom - (_pageFooter == null ? 0 : _pageFooter.HeightF);
            // Only PageBreak.BeforeBand starts a new page in this stub; DevExpress also honours
            // AfterBand and the variants that skip the first or last entry.
            if (!_pageEmpty && (band.PageBreak == PageBreak.BeforeBand || _y + height > limit))
                NewPage();
            Place(items, _y);
            _y += height;
            _pageEmpty = false;
        }

        private void NewPage()
        {
            if (_page != null)
                FinishPage();
            _page = new DocPage();
            _doc.Pages.Add(_page);
            _y = _top;
            _pageEmpty = true;
            if (_pageHeader != null)
                _y += PageBand(_pageHeader, _y);
        }

        private void FinishPage()
        {
            if (_pageFooter != null)
                PageBand(_pageFooter, _bottom - _pageFooter.HeightF);
            if (_topMargin != null)
                PageBand(_topMargin, 0);
            if (_bottomMargin != null)
                PageBand(_bottomMargin, _bottom);
        }

        private float PageBand(Band band, float y)
        {
            var items = new List<DocItem>();
            float height = Render(band, _reportRecord, items);
            Place(items, y);
            return height;
        }

        private void Place(List<DocItem> items, float y)
        {
            foreach (var item in items)
            {
                item.X += _left;
                item.Y += y;
                _page.Items.Add(item);
            }
        }

        /// <summary>Lays out a band's controls at its top left; grown controls push those below them down. Returns the height.</summary>
        private float Render(Band band, object record, List<DocItem> items)
        {
            var placed = new List<float[]>(); // top, height, shift, growth
            float height = band.HeightF;
            foreach (var c in band.Controls.Where(c => c.Visible).OrderBy(c => c.LocationFloat.Y))
            {
                var state = new ControlState(this, c, record);
                if (!state.Visible)
                    continue;
                float top = c.LocationFloat.Y, h = c.SizeF.Height;
                // Controls can only grow here; DevExpress can also shrink a control that has
                // CanShrink set and pull the controls below it up.
                float growth = c.CanGrow ? Math.Max(0, state.Needed - h) : 0;
                float shift = placed.Where(p => p[0] + p[1] <= top + 0.01f).Select(p => p[2] + p[3]).DefaultIfEmpty(0).Max();
                placed.Add(new[] { top, h, shift, growth });
                state.Emit(items, new RectangleF(c.LocationFloat.X, top + shift, c.SizeF.Width, h + growth));
                if (growth > 0 || shift > 0)
                    height = Math.Max(height, top + shift + h + growth);
            }
            return height;
        }

        private object Field(object record, string path)
        {
            object value = record;
            foreach (string name in path.Split('.'))
            {
                if (value == null || value is DBNull)
                    return null;
                var prop = TypeDescriptor.GetProperties(value).Find(name.Trim(), true);
                if (prop == null)
                    throw new InvalidOperationException("The field [" + path + "] does not exist in " + value.GetType().Name + ".");
                value = prop.GetValue(value);
            }
            return value;
        }

        private object Parameter(string name)
        {
            var p = _report.Parameters[name];
            if (p == null)
                throw new InvalidOperationException("The parameter ?" + name + " does not exist.");
            return p.Value;
        }

        /// <summary>A control's evaluated state for one record.</summary>
        private class ControlState
        {
            private readonly XRControl _c;
            private readonly string _text;
            private readonly Image _image;
            private readonly DevExpress.Drawing.DXFont _font;
            private readonly List<string> _lines;
            private readonly float _lineHeight;

            public ControlState(ReportLayout layout, XRControl c, object record)
            {
                _c = c;
                _text = c.Text;
                Visible = true;
                var picture = c as XRPictureBox;
                if (picture != null && picture.ImageSource != null)
                    _image = picture.ImageSource.Image;
                foreach (var b in c.ExpressionBindings)
                {
                    object value;
                    try
                    {
                        value = ExpressionEvaluator.Evaluate(b.Expression, f => layout.Field(record, f), layout.Parameter);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException(c.Name + " (" + b.Expression + "): " + ex.Message, ex);
                    }
                    // Only the Text, ImageSource and Visible properties can be bound in this stub,
                    // and any other property throws, while DevExpress expression bindings can also
                    // set properties such as ForeColor, BackColor and Font.
                    if (b.PropertyName == "Text")
                        _text = (value == null || value is DBNull) ? ""
                            : string.IsNullOrEmpty(c.TextFormatString) ? Convert.ToString(value, CultureInfo.CurrentCulture)
                            : string.Format(CultureInfo.CurrentCulture, c.TextFormatString, value);
                    else if (b.PropertyName == "ImageSource")
                        _image = ToImage(value);
                    else if (b.PropertyName == "Visible")
                        Visible = ExpressionEvaluator.Truthy(value);
                    else
                        throw new NotSupportedException("Binding to " + b.PropertyName + " is not supported.");
                }

                _font = c.Font ?? layout._report.Font;
                _lineHeight = _font.Size * 100f / 72f * 1.2f;
                if (c is XRLabel)
                {
                    float width = c.SizeF.Width - c.Padding.L - c.Padding.R;
                    _lines = c.WordWrap ? TextMetrics.Wrap(_text, width, _font.Size, _font.Bold)
                        : (_text ?? "").Replace("\r\n", "\n").Split('\n').ToList();
                    Needed = _lines.Count * _lineHeight + c.Padding.T + c.Padding.B;
                }
            }

            public bool Visible { get; private set; }
            public float Needed { get; private set; }

            private static Image ToImage(object value)
            {
                var bytes = value as byte[];
                if (bytes != null)
                    return bytes.Length == 0 ? null : Image.FromStream(new MemoryStream(bytes));
                var source = value as DevExpress.XtraPrinting.Drawing.ImageSource;
                return source != null ? source.Image : value as Image;
            }

            public void Emit(List<DocItem> items, RectangleF r)
            {
                // A line is always drawn horizontally through the middle of its box here, while
                // DevExpress XRLine also draws vertical and slanted lines according to its
                // LineDirection.
                if (_c is XRLine)
                    items.Add(new DocItem { X = r.X, Y = r.Y + r.Height / 2, W = r.Width });
                else if (_c is XRPictureBox && _image != null)
                {
                    float w = r.Width, h = r.Height;
                    // Every sizing mode except StretchImage is treated as zooming the image to fit
                    // and centring it, while DevExpress places the image differently for modes
                    // such as Normal, CenterImage, Squeeze, AutoSize and Tile.
                    if (((XRPictureBox)_c).Sizing != ImageSizeMode.StretchImage)
                    {
                        float scale = Math.Min(r.Width / _image.Width, r.Height / _image.Height);
                        w = _image.Width * scale;
                        h = _image.Height * scale;
                    }
                    items.Add(new DocItem { X = r.X + (r.Width - w) / 2, Y = r.Y + (r.Height - h) / 2, W = w, H = h, Picture = _image });
                }
                else if (_lines != null)
                    EmitText(items, r);

                var sides = _c.Borders;
                if ((sides & BorderSide.Top) != 0) items.Add(new DocItem { X = r.X, Y = r.Y, W = r.Width });
                if ((sides & BorderSide.Bottom) != 0) items.Add(new DocItem { X = r.X, Y = r.Bottom, W = r.Width });
                if ((sides & BorderSide.Left) != 0) items.Add(new DocItem { X = r.X, Y = r.Y, H = r.Height });
                if ((sides & BorderSide.Right) != 0) items.Add(new DocItem { X = r.Right, Y = r.Y, H = r.Height });
            }

            private void EmitText(List<DocItem> items, RectangleF r)
            {
                var pad = _c.Padding;
                var lines = _lines;
                int fit = Math.Max(1, (int)((r.Height - pad.T - pad.B) / _lineHeight + 0.01f));
                if (lines.Count > fit)
                    lines = lines.Take(fit).ToList();
                float block = lines.Count * _lineHeight;
                string align = _c.TextAlignment.ToString();
                float y = align.StartsWith("Top") ? r.Y + pad.T
                    : align.StartsWith("Bottom") ? r.Bottom - pad.B - block
                    : r.Y + (r.Height - block) / 2;
                foreach (string line in lines)
                {
                    float w = TextMetrics.Width(line, _font.Size, _font.Bold);
                    float x = align.EndsWith("Left") ? r.X + pad.L
                        : align.EndsWith("Right") ? r.Right - pad.R - w
                        : r.X + (r.Width - w) / 2;
                    items.Add(new DocItem { X = x, Y = y, W = w, H = _lineHeight, Text = line, Size = _font.Size, Bold = _font.Bold });
                    y += _lineHeight;
                }
            }
        }
    }

    /// <summary>
    /// The expressions reports use: [Field] or [Field.Sub], ?Parameter, 'text', numbers, True, False,
    /// a + b (text is joined, numbers added), Iif(condition, a, b[, condition2, c, ..., else]) and
    /// IsNullOrEmpty(x).
    /// </summary>
    internal class ExpressionEvaluator
    {
        private readonly string _s;
        private readonly Func<string, object> _field, _parameter;
        private int _p;

        private ExpressionEvaluator(string s, Func<string, object> field, Func<string, object> parameter)
        {
            _s = s;
            _field = field;
            _parameter = parameter;
        }

        public static object Evaluate(string expression, Func<string, object> field, Func<string, object> parameter)
        {
            var e = new ExpressionEvaluator(expression, field, parameter);
            object value = e.Sum();
            e.Skip();
            if (e._p < e._s.Length)
                throw new FormatException("Unexpected '" + e._s.Substring(e._p) + "'.");
            return value;
        }

        public static bool Truthy(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool) return (bool)v;
            if (v is string) return ((string)v).Length > 0;
            return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
        }

        private void Skip()
        {
            while (_p < _s.Length && char.IsWhiteSpace(_s[_p]))
                _p++;
        }

        private object Sum()
        {
            object a = Atom();
            for (;;)
            {
                Skip();
                // Only the + operator is parsed here, while the DevExpress criteria language also
                // has -, *, /, %, comparisons and And, Or and Not, which this evaluator reports as
                // unexpected text.
                if (_p >= _s.Length || _s[_p] != '+')
                    return a;
                _p++;
                object b = Atom();
                bool numbers = a != null && b != null && !(a is string) && !(b is string) && !(a is bool) && !(b is bool)
                    && a is IConvertible && b is IConvertible && !(a is DateTime) && !(b is DateTime);
                a = numbers ? (object)(Convert.ToDecimal(a) + Convert.ToDecimal(b))
                    : Convert.ToString(a, CultureInfo.CurrentCulture) + Convert.ToString(b, CultureInfo.CurrentCulture);
            }
        }

        private object Atom()
        {
            Skip();
            if (_p >= _s.Length)
                throw new FormatException("The expression ends too early.");
            char c = _s[_p];
            if (c == '[')
            {
                int end = _s.IndexOf(']', _p);
                if (end < 0) throw new FormatException("Missing ']'.");
                string name = _s.Substring(_p + 1, end - _p - 1);
                _p = end + 1;
                return _field(name);
            }
            if (c == '\'')
            {
                var sb = new System.Text.StringBuilder();
                for (_p++; ; _p++)
                {
                    if (_p >= _s.Length) throw new FormatException("Missing closing quote.");
                    if (_s[_p] == '\'')
                    {
                        if (_p + 1 < _s.Length && _s[_p + 1] == '\'') { sb.Append('\''); _p++; continue; }
                        _p++;
                        return sb.ToString();
                    }
                    sb.Append(_s[_p]);
                }
            }
            if (c == '(')
            {
                _p++;
                object v = Sum();
                Expect(')');
                return v;
            }
            if (c == '?')
            {
                _p++;
                return _parameter(Name());
            }
            if (char.IsDigit(c))
            {
                int start = _p;
                while (_p < _s.Length && (char.IsDigit(_s[_p]) || _s[_p] == '.'))
                    _p++;
                return decimal.Parse(_s.Substring(start, _p - start), CultureInfo.InvariantCulture);
            }
            string word = Name();
            if (word.Length == 0)
                throw new FormatException("Unexpected '" + c + "'.");
            Skip();
            if (_p < _s.Length && _s[_p] == '(')
            {
                _p++;
                var args = new List<object>();
                Skip();
                if (_s[_p] != ')')
                    for (;;)
                    {
                        args.Add(Sum());
                        Skip();
                        if (_s[_p] == ',') { _p++; continue; }
                        break;
                    }
                Expect(')');
                return Call(word, args);
            }
            switch (word.ToLowerInvariant())
            {
                case "true": return true;
                case "false": return false;
                case "null": return null;
            }
            throw new FormatException("Unknown name '" + word + "'.");
        }

        private static object Call(string name, List<object> args)
        {
            // Only Iif and IsNullOrEmpty are known in this stub; the DevExpress expression
            // language has many more functions, such as string, date, math and aggregate
            // functions, which throw here as unknown.
            switch (name.ToLowerInvariant())
            {
                case "iif":
                    if (args.Count < 3 || args.Count % 2 == 0) throw new FormatException("Iif needs an odd number of arguments.");
                    for (int i = 0; i + 1 < args.Count; i += 2)
                        if (Truthy(args[i]))
                            return args[i + 1];
                    return args[args.Count - 1];
                case "isnullorempty":
                    return args.Count == 1 && (args[0] == null || args[0] is DBNull || Convert.ToString(args[0]).Length == 0);
            }
            throw new FormatException("Unknown function '" + name + "'.");
        }

        private string Name()
        {
            int start = _p;
            while (_p < _s.Length && (char.IsLetterOrDigit(_s[_p]) || _s[_p] == '_'))
                _p++;
            return _s.Substring(start, _p - start);
        }

        private void Expect(char c)
        {
            Skip();
            if (_p >= _s.Length || _s[_p] != c)
                throw new FormatException("Missing '" + c + "'.");
            _p++;
        }
    }

    /// <summary>The preview window: every page one under another, with printing to a chosen printer.</summary>
    internal class PreviewForm : Form
    {
        private readonly XtraReport _report;
        private readonly ReportDocument _doc;
        private readonly PagesView _view;

        public PreviewForm(XtraReport report)
        {
            _report = report;
            _doc = report.CreateDocument();
            Text = "Print Preview";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(950, 900);
            _view = new PagesView(_doc) { Dock = DockStyle.Fill };
            var bar = new ToolStrip();
            bar.Items.Add(new ToolStripButton("Print...", null, (s, e) => PrintTo()));
            bar.Items.Add(new ToolStripButton("Zoom in", null, (s, e) => _view.SetZoom(_view.Zoom * 1.25f)));
            bar.Items.Add(new ToolStripButton("Zoom out", null, (s, e) => _view.SetZoom(_view.Zoom / 1.25f)));
            bar.Items.Add(new ToolStripLabel(_doc.Pages.Count + (_doc.Pages.Count == 1 ? " page" : " pages")));
            bar.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));
            Controls.Add(_view);
            Controls.Add(bar);
        }

        private void PrintTo()
        {
            using (var dialog = new PrintDialog())
            {
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _report.Print(dialog.PrinterSettings.PrinterName);
            }
        }

        private class PagesView : ScrollableControl
        {
            private const int Gap = 20;
            private readonly ReportDocument _doc;
            private readonly float _dpi;

            public PagesView(ReportDocument doc)
            {
                _doc = doc;
                using (var g = CreateGraphics())
                    _dpi = g.DpiX;
                Zoom = 1f;
                AutoScroll = true;
                BackColor = Color.Gray;
                DoubleBuffered = true;
                SetZoom(1f);
            }

            public float Zoom { get; private set; }

            // screen pixels per hundredth of an inch
            private float PixelsPerUnit
            {
                get { return Zoom * _dpi / 100f; }
            }

            public void SetZoom(float zoom)
            {
                Zoom = Math.Max(0.25f, Math.Min(4f, zoom));
                AutoScrollMinSize = new Size((int)(_doc.PageWidth * PixelsPerUnit) + 2 * Gap,
                    (int)((_doc.PageHeight * PixelsPerUnit + Gap) * _doc.Pages.Count) + Gap);
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var g = e.Graphics;
                float w = _doc.PageWidth * PixelsPerUnit, h = _doc.PageHeight * PixelsPerUnit;
                float x = Math.Max(Gap, (ClientSize.Width - w) / 2) + AutoScrollPosition.X;
                for (int i = 0; i < _doc.Pages.Count; i++)
                {
                    float y = Gap + i * (h + Gap) + AutoScrollPosition.Y;
                    if (y > ClientSize.Height || y + h < 0)
                        continue;
                    g.FillRectangle(Brushes.White, x, y, w, h);
                    var state = g.Save();
                    g.TranslateTransform(x, y);
                    g.ScaleTransform(PixelsPerUnit, PixelsPerUnit);
                    PageRenderer.Draw(g, _doc.Pages[i]);
                    g.Restore(state);
                }
            }

            protected override void OnScroll(ScrollEventArgs se)
            {
                base.OnScroll(se);
                Invalidate();
            }
        }
    }
}
