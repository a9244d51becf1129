// Stand-in for the DevExpress printing document: laid-out report pages (text lines, lines, pictures) and their drawing with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// One thing on a page, in hundredths of an inch from the page's top left. A text item is one
    /// line: X, Y is the top left of its line box, H the line height, Size the font size in points.
    /// A line goes from (X, Y) to (X + W, Y + H). A picture fills X, Y, W, H.
    /// </summary>
    internal class DocItem
    {
        public float X, Y, W, H;
        public string Text;
        public float Size;
        public bool Bold;
        public Image Picture;

        public bool IsLine { get { return Text == null && Picture == null; } }

        // the text's baseline, shared by every output so they agree
        public float Baseline { get { return Y + H / 2f + 0.2555f * Size * 100f / 72f; } }
    }

    internal class DocPage
    {
        public readonly List<DocItem> Items = new List<DocItem>();
    }

    internal class ReportDocument
    {
        public float PageWidth, PageHeight;
        public string Title;
        public readonly List<DocPage> Pages = new List<DocPage>();
    }

    /// <summary>Text widths from the standard Helvetica metrics, which the PDF export uses as well.</summary>
    internal static class TextMetrics
    {
        // widths of characters 32..126 in thousandths of an em
        private static readonly short[] Widths =
        {
            278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
            556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
            1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
            667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
            333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
            556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584
        };

        /// <summary>Width of the text in hundredths of an inch.</summary>
        public static float Width(string text, float sizePt, bool bold)
        {
            float em = 0;
            foreach (char c in text)
                em += (c >= 32 && c <= 126) ? Widths[c - 32] : 556;
            return em / 1000f * sizePt * 100f / 72f * (bold ? 1.06f : 1f);
        }

        /// <summary>Splits the text at line breaks and wraps it at word boundaries to fit the width.</summary>
        public static List<string> Wrap(string text, float width, float sizePt, bool bold)
        {
            var result = new List<string>();
            foreach (string para in (text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (string word in para.Split(' '))
                {
                    string next = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Width(next, sizePt, bold) > width)
                    {
                        result.Add(line);
                        line = word;
                    }
                    else
                        line = next;
                }
                result.Add(line);
            }
            return result;
        }
    }

    /// <summary>Draws laid-out pages on a Graphics whose units are hundredths of an inch.</summary>
    internal static class PageRenderer
    {
        private static FontFamily _family;

        private static FontFamily Family
        {
            get
            {
                if (_family == null)
                {
                    var installed = new InstalledFontCollection().Families.Select(f => f.Name).ToList();
                    string name = new[] { "Arial", "Helvetica", "Nimbus Sans", "Nimbus Sans L", "Liberation Sans" }
                        .FirstOrDefault(n => installed.Contains(n));
                    _family = name != null ? new FontFamily(name) : FontFamily.GenericSansSerif;
                }
                return _family;
            }
        }

        private static float _baseline = -1f;

        /// <summary>
        /// Where DrawString puts the baseline below the y it is given, per unit of font size. It
        /// differs between GDI+ and Mono's libgdiplus, so it is measured once on a bitmap.
        /// </summary>
        private static float BaselineRatio
        {
            get
            {
                if (_baseline < 0)
                {
                    using (var bmp = new Bitmap(200, 200))
                    using (var g = Graphics.FromImage(bmp))
                    using (var font = new Font(Family, 100f, FontStyle.Regular, GraphicsUnit.Pixel))
                    {
                        g.Clear(Color.White);
                        g.DrawString("H", font, Brushes.Black, 0, 0, StringFormat.GenericTypographic);
                        int bottom = 0;
                        for (int y = 0; y < 200; y++)
                            for (int x = 0; x < 120; x++)
                                if (bmp.GetPixel(x, y).R < 128)
                                    bottom = y;
                        _baseline = bottom > 0 ? (bottom + 1) / 100f : 0.9f;
                    }
                }
                return _baseline;
            }
        }

        public static void Draw(Graphics g, DocPage page)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            using (var pen = new Pen(Color.Black, 1f))
            {
                foreach (var item in page.Items)
                {
                    if (item.Picture != null)
                        g.DrawImage(item.Picture, item.X, item.Y, item.W, item.H);
                    else if (item.IsLine)
                        g.DrawLine(pen, item.X, item.Y, item.X + item.W, item.Y + item.H);
                    else if (item.Text.Length > 0)
                    {
                        var style = item.Bold ? FontStyle.Bold : FontStyle.Regular;
                        float size = item.Size * 100f / 72f;
                        using (var font = new Font(Family, size, style, GraphicsUnit.World))
                        {
                            float ascent = size * BaselineRatio;
                            g.DrawString(item.Text, font, Brushes.Black, item.X, item.Baseline - ascent, StringFormat.GenericTypographic);
                        }
                    }
                }
            }
        }
    }
}
