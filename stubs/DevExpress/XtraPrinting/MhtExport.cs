// Stand-in for the DevExpress MHT export: laid-out report pages as one HTML page in a MIME multipart/related file, pictures as parts.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace DevExpress.XtraPrinting
{
    internal static class MhtExport
    {
        private const string Boundary = "----=_NextPart_000_0000";

        public static void Write(ReportDocument doc, string path)
        {
            var images = new List<byte[]>();
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(doc.Title ?? "")).Append("</title></head>\r\n<body style=\"margin:0\">\r\n");
            foreach (var page in doc.Pages)
            {
                // report units are hundredths of an inch; 96 pixels to the inch
                html.Append("<div style=\"position:relative;overflow:hidden;width:").Append(Px(doc.PageWidth))
                    .Append(";height:").Append(Px(doc.PageHeight)).Append(";font-family:Arial,Helvetica,sans-serif\">\r\n");
                foreach (var item in page.Items)
                {
                    if (item.Picture != null)
                    {
                        var ms = new MemoryStream();
                        item.Picture.Save(ms, ImageFormat.Png);
                        images.Add(ms.ToArray());
                        html.Append("<img src=\"image").Append(images.Count).Append(".png\" style=\"position:absolute;")
                            .Append(Box(item.X, item.Y, item.W, item.H)).Append("\">\r\n");
                    }
                    else if (item.IsLine)
                    {
                        html.Append("<div style=\"position:absolute;").Append(Box(item.X, item.Y, Math.Max(item.W, 1), Math.Max(item.H, 1)))
                            .Append("background:#000\"></div>\r\n");
                    }
                    else if (item.Text.Length > 0)
                    {
                        html.Append("<div style=\"position:absolute;white-space:pre;").Append(Box(item.X, item.Y, item.W + 4, item.H))
                            .Append("line-height:").Append(Px(item.H)).Append(";font-size:").Append(N(item.Size)).Append("pt")
                            .Append(item.Bold ? ";font-weight:bold" : "").Append("\">")
                            .Append(WebUtility.HtmlEncode(item.Text)).Append("</div>\r\n");
                    }
                }
                html.Append("</div>\r\n");
            }
            html.Append("</body></html>\r\n");

            var mht = new StringBuilder();
            mht.Append("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"").Append(Boundary)
                .Append("\"; type=\"text/html\"\r\n\r\nThis is a multi-part message in MIME format.\r\n\r\n");
            Part(mht, "text/html; charset=\"utf-8\"", "report.htm", Encoding.UTF8.GetBytes(html.ToString()));
            for (int i = 0; i < images.Count; i++)
                Part(mht, "image/png", "image" + (i + 1) + ".png", images[i]);
            mht.Append("--").Append(Boundary).Append("--\r\n");
            File.WriteAllText(path, mht.ToString(), Encoding.ASCII);
        }

        private static void Part(StringBuilder mht, string type, string location, byte[] data)
        {
            mht.Append("--").Append(Boundary).Append("\r\nContent-Type: ").Append(type)
                .Append("\r\nContent-Transfer-Encoding: base64\r\nContent-Location: ").Append(location).Append("\r\n\r\n")
                .Append(Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n\r\n");
        }

        private static string Box(float x, float y, float w, float h)
        {
            return "left:" + Px(x) + ";top:" + Px(y) + ";width:" + Px(w) + ";height:" + Px(h) + ";";
        }

        private static string Px(float units)
        {
            return N(units * 0.96f) + "px";
        }

        private static string N(float v)
        {
            return v.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
