// Stand-in for DevExpress.XtraEditors LabelControl (with its small HTML markup), SimpleButton and PanelControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    // Text that wraps within the width; with AllowHtmlString the tags <b> <i> <u> <br> <size=+n> <color=R,G,B> apply.
    public class LabelControl : Control
    {
        /// <summary>
        /// Only these six tags are recognised; any other tag, such as href or image, which the
        /// library's HTML labels support, is drawn as literal text.
        /// </summary>
        private static readonly Regex TagPattern = new Regex(@"<(/?)(b|i|u|br|size|color)(?:=([^>]*))?\s*/?>", RegexOptions.IgnoreCase);
        private bool _html;
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
        }

        public bool AllowHtmlString
        {
            get { return _html; }
            set { _html = value; Invalidate(); }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set { _autoSizeMode = value; FitHeight(); }
        }

        /// <summary>
        /// StyleController is only stored and never read here, so a controller's appearance is not
        /// applied to the label; in the library, assigning a StyleController gives the control that
        /// controller's look.
        /// </summary>
        public IStyleController StyleController { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
            Invalidate();
        }

        private void FitHeight()
        {
            // Only Vertical mode resizes the control, by setting its height from the laid-out
            // text. Default and Horizontal leave the size as set, whereas the library's
            // LabelControl grows to fit its text in Default mode.
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            using (var g = CreateGraphics())
                Height = Render(g, false) + 2;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics, true);
        }

        // One piece of text in one style.
        private struct Run
        {
            public string Text;
            public Font Font;
            public Color Color;
        }

        private List<Run> Parse(List<Font> made)
        {
            var runs = new List<Run>();
            var text = Text ?? "";
            if (!_html)
            {
                runs.Add(new Run { Text = text, Font = Font, Color = ForeColor });
                return runs;
            }
            var style = FontStyle.Regular;
            var sizes = new Stack<float>();
            var colors = new Stack<Color>();
            sizes.Push(Font.Size);
            colors.Push(ForeColor);
            int pos = 0;
            Action<string> add = s =>
            {
                if (s.Length == 0) return;
                var f = new Font(Font.FontFamily, sizes.Peek(), Font.Style | style);
                made.Add(f);
                runs.Add(new Run { Text = s.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&"), Font = f, Color = colors.Peek() });
            };
            foreach (Match m in TagPattern.Matches(text))
            {
                add(text.Substring(pos, m.Index - pos));
                pos = m.Index + m.Length;
                bool close = m.Groups[1].Value == "/";
                string name = m.Groups[2].Value.ToLowerInvariant(), arg = m.Groups[3].Value.Trim();
                FontStyle flag = name == "b" ? FontStyle.Bold : name == "i" ? FontStyle.Italic : name == "u" ? FontStyle.Underline : FontStyle.Regular;
                if (name == "br") runs.Add(new Run { Text = "\n" });
                else if (flag != FontStyle.Regular) style = close ? style & ~flag : style | flag;
                else if (name == "size")
                {
                    if (close) { if (sizes.Count > 1) sizes.Pop(); }
                    else sizes.Push(ParseSize(arg, sizes.Peek()));
                }
                else if (close) { if (colors.Count > 1) colors.Pop(); }
                else colors.Push(ParseColor(arg, colors.Peek()));
            }
            add(text.Substring(pos));
            return runs;
        }

        private static float ParseSize(string arg, float current)
        {
            float n;
            if (!float.TryParse(arg.TrimStart('+'), NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return current;
            return Math.Max(1f, arg.StartsWith("+") || arg.StartsWith("-") ? current + n : n);
        }

        private static Color ParseColor(string arg, Color current)
        {
            var parts = arg.Split(',');
            int r, g, b;
            if (parts.Length == 3 && int.TryParse(parts[0], out r) && int.TryParse(parts[1], out g) && int.TryParse(parts[2], out b))
                return Color.FromArgb(Clamp(r), Clamp(g), Clamp(b));
            try { return arg.StartsWith("#") ? ColorTranslator.FromHtml(arg) : Color.FromName(arg); }
            catch { return current; }
        }

        private static int Clamp(int v) { return Math.Max(0, Math.Min(255, v)); }

        private static int Measure(Graphics g, string text, Font font)
        {
            return TextRenderer.MeasureText(g, text, font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix).Width;
        }

        // Lays the runs out word by word within the width; draws them when paint is set. Returns the height used.
        private int Render(Graphics g, bool paint)
        {
            var made = new List<Font>();
            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
            int x = 0, y = 0, lineHeight = Font.Height, width = Math.Max(1, ClientSize.Width);
            var line = new List<KeyValuePair<Point, Run>>();
            Action flush = () =>
            {
                foreach (var item in line)
                    if (paint) TextRenderer.DrawText(g, item.Value.Text, item.Value.Font, new Point(item.Key.X, y + lineHeight - item.Value.Font.Height), item.Value.Color, flags);
                line.Clear();
                y += lineHeight;
                x = 0;
                lineHeight = Font.Height;
            };
            foreach (var run in Parse(made))
            {
                if (run.Text == "\n") { flush(); continue; }
                var pieces = run.Text.Replace("\r\n", "\n").Split('\n');
                for (int p = 0; p < pieces.Length; p++)
                {
                    if (p > 0) flush();
                    // Trailing blanks are not measured by TextRenderer, so they are added as space widths.
                    int space = Measure(g, "a a", run.Font) - Measure(g, "aa", run.Font);
                    foreach (Match w in Regex.Matches(pieces[p], @"(\S*)(\s*)"))
                    {
                        if (w.Length == 0) continue;
                        var word = w.Groups[1].Value;
                        int cx = word.Length == 0 ? 0 : Measure(g, word, run.Font);
                        if (x > 0 && x + cx > width && word.Length > 0) flush();
                        if (word.Length > 0)
                            line.Add(new KeyValuePair<Point, Run>(new Point(x, 0), new Run { Text = word, Font = run.Font, Color = run.Color }));
                        x += cx + space * w.Groups[2].Value.Length;
                        lineHeight = Math.Max(lineHeight, run.Font.Height);
                    }
                }
            }
            if (line.Count > 0) flush();
            foreach (var f in made) f.Dispose();
            return y;
        }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// StyleController is stored but ignored, so the button keeps the plain WinForms look
        /// instead of the controller's appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _border;

        public new BorderStyles BorderStyle
        {
            get { return _border; }
            set
            {
                _border = value;
                // Every BorderStyles value except NoBorder becomes a single-line border here; the
                // library draws each style, such as Simple, Flat or Style3D, differently.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
