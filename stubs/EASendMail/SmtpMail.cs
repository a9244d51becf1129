// Stand-in for the EASendMail component: server, message, addresses and the client that sends (licence check in force).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace EASendMail
{
    public enum SmtpConnectType
    {
        ConnectNormal,
        ConnectSSLAuto,
        ConnectSTARTTLS,
        ConnectDirectSSL,
        ConnectTryTLS
    }

    [Flags]
    public enum DeliveryNotificationOptions
    {
        None = 0,
        OnSuccess = 1,
        OnFailure = 2,
        Delay = 4,
        Never = 8
    }

    public enum MailPriority
    {
        Normal,
        High,
        Low
    }

    [Flags]
    public enum ImportHtmlBodyOptions
    {
        None = 0,
        ImportLocalPictures = 1,
        ImportHttpPictures = 2,
        ImportCss = 4
    }

    /// <summary>The SMTP server a mail goes through.</summary>
    public class SmtpServer
    {
        public SmtpServer(string server, int port)
        {
            Server = server;
            Port = port;
        }

        public string Server { get; set; }
        public int Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public SmtpConnectType ConnectType { get; set; }
    }

    /// <summary>One address, "Name &lt;a@b&gt;" or a bare address; a string converts to it.</summary>
    public class MailAddress
    {
        public MailAddress(string address)
        {
            var text = (address ?? "").Trim();
            var m = Regex.Match(text, "^(.*)<([^>]*)>$");
            Name = m.Success ? m.Groups[1].Value.Trim().Trim('"') : "";
            Address = m.Success ? m.Groups[2].Value.Trim() : text;
        }

        public string Name { get; set; }
        public string Address { get; set; }

        public static implicit operator MailAddress(string address)
        {
            return address == null ? null : new MailAddress(address);
        }

        public override string ToString()
        {
            return Name.Length == 0 ? Address : "\"" + Name + "\" <" + Address + ">";
        }
    }

    public class AddressCollection : List<MailAddress>
    {
        public override string ToString()
        {
            return string.Join(", ", this);
        }
    }

    /// <summary>A file carried by the mail; inline ones are pictures the html body shows by ContentID.</summary>
    public class Attachment
    {
        public string Name { get; set; }
        public string ContentID { get; set; }
        public byte[] Content { get; set; }
    }

    /// <summary>The message. The licence code given here is checked when the mail is sent.</summary>
    public class SmtpMail
    {
        public SmtpMail(string licenseCode)
        {
            LicenseCode = licenseCode ?? "";
            To = new AddressCollection();
            Cc = new AddressCollection();
            Attachments = new List<Attachment>();
            Charset = "utf-8";
        }

        public string LicenseCode { get; private set; }
        public MailAddress From { get; set; }
        public AddressCollection To { get; private set; }
        public AddressCollection Cc { get; private set; }
        public string Subject { get; set; }
        public string Charset { get; set; }
        public string TextBody { get; set; }
        public string HtmlBody { get; set; }
        public DeliveryNotificationOptions DeliveryNotification { get; set; }
        public bool IgnoreDeliveryNotificationError { get; set; }
        public MailPriority Priority { get; set; }
        public List<Attachment> Attachments { get; private set; }

        /// <summary>Adds a file as an attachment; a missing file throws.</summary>
        public Attachment AddAttachment(string fileName)
        {
            var a = new Attachment { Name = Path.GetFileName(fileName), Content = File.ReadAllBytes(fileName) };
            Attachments.Add(a);
            return a;
        }

        /// <summary>Loads an html file as the html body, embedding its local pictures and style sheets when asked.</summary>
        public void ImportHtmlBody(string fileName, ImportHtmlBodyOptions options)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            var html = File.ReadAllText(fileName);
            if ((options & ImportHtmlBodyOptions.ImportCss) != 0)
            {
                html = Regex.Replace(html, "<link[^>]*href=\"([^\"]+\\.css)\"[^>]*>", m =>
                {
                    var css = LocalFile(dir, m.Groups[1].Value);
                    return css == null ? m.Value : "<style>" + File.ReadAllText(css) + "</style>";
                }, RegexOptions.IgnoreCase);
            }
            if ((options & ImportHtmlBodyOptions.ImportLocalPictures) != 0)
            {
                html = Regex.Replace(html, "(<img[^>]*src=\")([^\"]+)(\")", m =>
                {
                    var pic = LocalFile(dir, m.Groups[2].Value);
                    if (pic == null) return m.Value;
                    var a = new Attachment { Name = Path.GetFileName(pic), Content = File.ReadAllBytes(pic), ContentID = Guid.NewGuid().ToString("N") };
                    Attachments.Add(a);
                    return m.Groups[1].Value + "cid:" + a.ContentID + m.Groups[3].Value;
                }, RegexOptions.IgnoreCase);
            }
            HtmlBody = html;
        }

        // A reference to a file on this machine, relative to the html file's folder, or null.
        private static string LocalFile(string dir, string src)
        {
            if (src.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || src.StartsWith("https:", StringComparison.OrdinalIgnoreCase)
                || src.StartsWith("cid:", StringComparison.OrdinalIgnoreCase) || src.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
                return null;
            try
            {
                var path = Uri.UnescapeDataString(src.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(src).LocalPath : src);
                path = Path.IsPathRooted(path) ? path : Path.Combine(dir, path);
                return File.Exists(path) ? path : null;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>Sends a mail through a server. No licence code is valid here, so every send is refused.</summary>
    public class SmtpClient
    {
        public void SendMail(SmtpServer server, SmtpMail mail)
        {
            if (server == null) throw new ArgumentNullException("server");
            if (mail == null) throw new ArgumentNullException("mail");
            // The component's licence check stays in force: no key exists and no code is accepted,
            // so every send ends here, whatever code the mail was made with.
            throw new InvalidOperationException("The mail component's licence code is not valid, so the mail was not sent.");
        }
    }
}
