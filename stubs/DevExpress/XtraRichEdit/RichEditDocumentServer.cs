// Stand-in for DevExpress.XtraRichEdit's document server: loads an MHT (or HTML) document and saves it as HTML with its pictures beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// This stub lists only three formats, while the DevExpress DocumentFormat has many more, such
    /// as Rtf, PlainText and OpenXml.
    /// </summary>
    public enum DocumentFormat
    {
        Undefined, Html, Mht
    }

    public class RichEditDocumentServer : IDisposable
    {
        private string _html = "";
        // parts other than the page, by their Content-Location
        private readonly Dictionary<string, byte[]> _parts = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public void LoadDocument(string path, DocumentFormat format)
        {
            _parts.Clear();
            if (format == DocumentFormat.Html)
            {
                _html = File.ReadAllText(path);
                return;
            }
            // Any format other than Html or Mht throws here, while the DevExpress server can also
            // load formats such as RTF and DOCX.
            if (format != DocumentFormat.Mht)
                throw new NotSupportedException("Format " + format + " is not supported.");

            string text = File.ReadAllText(path, Encoding.ASCII);
            var m = Regex.Match(text, "boundary=\"?([^\";\r\n]+)\"?", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new InvalidDataException("Not an MHT file: " + path);
            string boundary = "--" + m.Groups[1].Value;
            bool gotPage = false;
            // the first piece is the preamble, the last one follows the closing boundary
            foreach (string chunk in text.Split(new[] { boundary }, StringSplitOptions.None).Skip(1))
            {
                int split = chunk.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0 || chunk.StartsWith("--"))
                    continue;
                string headers = chunk.Substring(0, split), body = chunk.Substring(split + 4);
                string type = Header(headers, "Content-Type"), encoding = Header(headers, "Content-Transfer-Encoding");
                if (type == null)
                    continue;
                byte[] data = Decode(body, encoding);
                if (!gotPage && type.StartsWith("text/html", StringComparison.OrdinalIgnoreCase))
                {
                    _html = Encoding.UTF8.GetString(data);
                    gotPage = true;
                }
                else
                    _parts[Header(headers, "Content-Location") ?? ("part" + _parts.Count)] = data;
            }
            if (!gotPage)
                throw new InvalidDataException("The MHT file holds no HTML page: " + path);
        }

        /// <summary>Writes the page; its pictures go to a "name_files" folder beside it and the page points at them.</summary>
        public void SaveDocument(string path, DocumentFormat format)
        {
            // This stub can save only Html, while the DevExpress server can also save formats such
            // as RTF, DOCX and MHT.
            if (format != DocumentFormat.Html)
                throw new NotSupportedException("Format " + format + " is not supported.");
            string html = _html;
            if (_parts.Count > 0)
            {
                string folderName = Path.GetFileNameWithoutExtension(path) + "_files";
                string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), folderName);
                Directory.CreateDirectory(folder);
                foreach (var part in _parts)
                {
                    string name = Path.GetFileName(part.Key.Replace('\\', '/'));
                    File.WriteAllBytes(Path.Combine(folder, name), part.Value);
                    html = html.Replace("\"" + part.Key + "\"", "\"" + folderName + "/" + name + "\"");
                }
            }
            File.WriteAllText(path, html, new UTF8Encoding(false));
        }

        public void Dispose()
        {
            _parts.Clear();
        }

        private static string Header(string headers, string name)
        {
            var m = Regex.Match(headers, "^" + name + ":\\s*(.+)$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        private static byte[] Decode(string body, string encoding)
        {
            encoding = (encoding ?? "").ToLowerInvariant();
            if (encoding == "base64")
                return Convert.FromBase64String(Regex.Replace(body, "\\s", ""));
            if (encoding == "quoted-printable")
            {
                var bytes = new List<byte>();
                string s = body.Replace("=\r\n", "");
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '=' && i + 2 < s.Length)
                    {
                        bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16));
                        i += 2;
                    }
                    else
                        bytes.Add((byte)s[i]);
                }
                return bytes.ToArray();
            }
            return Encoding.UTF8.GetBytes(body);
        }
    }
}
