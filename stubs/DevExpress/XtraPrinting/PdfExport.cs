// Stand-in for the DevExpress PDF export: writes laid-out report pages as a plain PDF (standard Helvetica fonts, pictures as RGB images).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DevExpress.XtraPrinting
{
    internal static class PdfExport
    {
        public static void Write(ReportDocument doc, string path)
        {
            using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new PdfWriter(file).Write(doc);
            }
        }

        private class PdfWriter
        {
            private readonly Stream _out;
            private readonly List<long> _offsets = new List<long>();
            private long _pos;

            public PdfWriter(Stream output)
            {
                _out = output;
            }

            public void Write(ReportDocument doc)
            {
                float pw = doc.PageWidth * 0.72f, ph = doc.PageHeight * 0.72f;
                Raw("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");

                // objects 1-4: catalog, page tree, the two fonts; pages follow from 5
                var pageIds = new List<int>();
                int next = 5;
                var pageObjects = new List<Action>();
                foreach (var page in doc.Pages)
                {
                    int pageId = next++, contentId = next++;
                    var images = new List<KeyValuePair<int, Image>>();
                    foreach (var item in page.Items)
                        if (item.Picture != null)
                            images.Add(new KeyValuePair<int, Image>(next++, item.Picture));
                    pageIds.Add(pageId);
                    var p = page;
                    pageObjects.Add(() => WritePage(p, pageId, contentId, images, pw, ph));
                }

                Obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
                var kids = new StringBuilder();
                foreach (int id in pageIds)
                    kids.Append(id).Append(" 0 R ");
                Obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + pageIds.Count + " >>");
                Obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
                Obj(4, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
                foreach (var write in pageObjects)
                    write();

                long xref = _pos;
                var sb = new StringBuilder();
                sb.Append("xref\n0 ").Append(next).Append("\n0000000000 65535 f \n");
                var byId = new long[next];
                for (int i = 0; i < _offsets.Count; i += 2)
                    byId[_offsets[i]] = _offsets[i + 1];
                for (int i = 1; i < next; i++)
                    sb.Append(byId[i].ToString("D10")).Append(" 00000 n \n");
                sb.Append("trailer\n<< /Size ").Append(next).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                Raw(sb.ToString());
            }

            private void WritePage(DocPage page, int pageId, int contentId, List<KeyValuePair<int, Image>> images, float pw, float ph)
            {
                var res = new StringBuilder("/Font << /F1 3 0 R /F2 4 0 R >>");
                if (images.Count > 0)
                {
                    res.Append(" /XObject <<");
                    foreach (var im in images)
                        res.Append(" /Im").Append(im.Key).Append(' ').Append(im.Key).Append(" 0 R");
                    res.Append(" >>");
                }
                Obj(pageId, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(pw) + " " + N(ph) + "] /Resources << "
                    + res + " >> /Contents " + contentId + " 0 R >>");

                var c = new StringBuilder();
                int imageIndex = 0;
                foreach (var item in page.Items)
                {
                    if (item.Picture != null)
                    {
                        int id = images[imageIndex++].Key;
                        c.Append("q ").Append(N(item.W * 0.72f)).Append(" 0 0 ").Append(N(item.H * 0.72f)).Append(' ')
                            .Append(N(item.X * 0.72f)).Append(' ').Append(N(ph - (item.Y + item.H) * 0.72f)).Append(" cm /Im").Append(id).Append(" Do Q\n");
                    }
                    else if (item.IsLine)
                    {
                        c.Append("0.72 w ").Append(N(item.X * 0.72f)).Append(' ').Append(N(ph - item.Y * 0.72f)).Append(" m ")
                            .Append(N((item.X + item.W) * 0.72f)).Append(' ').Append(N(ph - (item.Y + item.H) * 0.72f)).Append(" l S\n");
                    }
                    else if (item.Text.Length > 0)
                    {
                        c.Append("BT /F").Append(item.Bold ? 2 : 1).Append(' ').Append(N(item.Size)).Append(" Tf ")
                            .Append(N(item.X * 0.72f)).Append(' ').Append(N(ph - item.Baseline * 0.72f)).Append(" Td (")
                            .Append(Escape(item.Text)).Append(") Tj ET\n");
                    }
                }
                byte[] content = Encoding.GetEncoding(1252).GetBytes(c.ToString());
                Stream(contentId, "", content);

                foreach (var im in images)
                    WriteImage(im.Key, im.Value);
            }

            private void WriteImage(int id, Image image)
            {
                int w = image.Width, h = image.Height;
                var rgb = new byte[w * h * 3];
                using (var bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
                {
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(image, 0, 0, w, h);
                    }
                    var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    var row = new byte[data.Stride];
                    for (int y = 0; y < h; y++)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                        for (int x = 0; x < w; x++)
                        {
                            // stored as BGR
                            rgb[(y * w + x) * 3] = row[x * 3 + 2];
                            rgb[(y * w + x) * 3 + 1] = row[x * 3 + 1];
                            rgb[(y * w + x) * 3 + 2] = row[x * 3];
                        }
                    }
                    bmp.UnlockBits(data);
                }
                Stream(id, "/Type /XObject /Subtype /Image /Width " + w + " /Height " + h
                    + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode", Zlib(rgb));
            }

            // zlib wrapping (header and Adler-32) around raw deflate, as FlateDecode expects
            private static byte[] Zlib(byte[] data)
            {
                var ms = new MemoryStream();
                ms.WriteByte(0x78);
                ms.WriteByte(0x9C);
                using (var deflate = new DeflateStream(ms, CompressionMode.Compress, true))
                    deflate.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                foreach (byte x in data)
                {
                    a = (a + x) % 65521;
                    b = (b + a) % 65521;
                }
                uint adler = (b << 16) | a;
                ms.WriteByte((byte)(adler >> 24));
                ms.WriteByte((byte)(adler >> 16));
                ms.WriteByte((byte)(adler >> 8));
                ms.WriteByte((byte)adler);
                return ms.ToArray();
            }

            private void Obj(int id, string body)
            {
                _offsets.Add(id);
                _offsets.Add(_pos);
                Raw(id + " 0 obj\n" + body + "\nendobj\n");
            }

            private void Stream(int id, string dict, byte[] data)
            {
                _offsets.Add(id);
                _offsets.Add(_pos);
                Raw(id + " 0 obj\n<< " + dict + " /Length " + data.Length + " >>\nstream\n");
                _out.Write(data, 0, data.Length);
                _pos += data.Length;
                Raw("\nendstream\nendobj\n");
            }

            private void Raw(string s)
            {
                byte[] bytes = Encoding.GetEncoding(1252).GetBytes(s);
                _out.Write(bytes, 0, bytes.Length);
                _pos += bytes.Length;
            }

            private static string N(float v)
            {
                return v.ToString("0.##", CultureInfo.InvariantCulture);
            }

            // characters outside WinAnsi become '?'
            private static string Escape(string s)
            {
                var sb = new StringBuilder();
                foreach (char ch in s)
                {
                    char c = (ch < 32 || (ch > 255 && "€‘’“”–—…•™".IndexOf(ch) < 0)) ? '?' : ch;
                    if (c == '(' || c == ')' || c == '\\')
                        sb.Append('\\');
                    sb.Append(c);
                }
                return sb.ToString();
            }
        }
    }
}
