// Stand-in for the host program's MelvinixCore.Classes mail helpers: plain mail through the mail component, and the mail log.
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using EASendMail;
using MelvinixShared;

namespace MelvinixCore.Classes
{
    public class eNums
    {
        public enum MailType { Customer, Supplier, Employee, General }
    }

    /// <summary>What a sent mail is logged against.</summary>
    public class MailLogInfo
    {
        public string Source { get; set; }
        public string LinkType { get; set; }
        public string AccountNumber { get; set; }

        // Filled by MailLog.Prepare from the mail about to go.
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public string Subject { get; set; }
        public string SentBy { get; set; }
    }

    /// <summary>The mail log (dbo.MailLog): one row per mail that went out.</summary>
    public static class MailLog
    {
        /// <summary>Checks the mail has a sender and a recipient and notes its addressing in the log details.</summary>
        public static void Prepare(SmtpMail mail, MailLogInfo log)
        {
            if (mail.From == null || string.IsNullOrWhiteSpace(mail.From.Address))
                throw new InvalidOperationException("The mail has no sender address.");
            if (!mail.To.Any(a => !string.IsNullOrWhiteSpace(a.Address)))
                throw new InvalidOperationException("The mail has no recipient address.");
            if (log == null) return;
            log.FromAddress = mail.From.Address;
            log.ToAddress = string.Join("; ", mail.To.Concat(mail.Cc).Select(a => a.Address));
            log.Subject = mail.Subject;
            var user = melvinix.PubClass.PUserName;
            log.SentBy = string.IsNullOrWhiteSpace(user) ? Environment.UserName : user.Trim();
        }

        /// <summary>Records a mail that was sent, with its attachments' file names.</summary>
        public static void RecordSent(SmtpMail mail, ArrayList attachments, MailLogInfo log)
        {
            log = log ?? new MailLogInfo();
            if (log.FromAddress == null) Prepare(mail, log);
            var files = string.Join("; ", (attachments ?? new ArrayList()).Cast<object>().Where(a => a != null).Select(a => System.IO.Path.GetFileName(a.ToString())));
            using (var conn = HostDb.Open())
                HostDb.Exec(conn, null, "INSERT INTO dbo.MailLog (Source, LinkType, AccountNumber, FromAddress, ToAddress, Subject, Attachments, SentBy, SentOn) "
                    + "VALUES (@s, @l, @a, @f, @t, @j, @x, @u, GETDATE())",
                    "@s", log.Source ?? "", "@l", log.LinkType ?? "", "@a", log.AccountNumber ?? "", "@f", log.FromAddress, "@t", log.ToAddress,
                    "@j", log.Subject ?? "", "@x", files, "@u", log.SentBy);
        }
    }

    public static class SendMail
    {
        private static string _code;

        /// <summary>The mail component's licence code (appSettings "RegistrationCode"; empty when not set).</summary>
        public static string RegistrationCode
        {
            get { return _code ?? ConfigurationManager.AppSettings["RegistrationCode"] ?? ""; }
            set { _code = value; }
        }

        /// <summary>Sends a plain-text mail with file attachments through the bulk-mail server settings and logs it.
        /// Returns true when sent; otherwise false with the reason in error.</summary>
        public static bool SendSimpleEMail(SmtpClient client, string from, string subject, string to, string cc, ArrayList attachments,
            string body, out string error, MailLogInfo log)
        {
            error = "";
            try
            {
                var cfg = ConfigurationManager.AppSettings;
                var server = new SmtpServer(cfg["BulkMailSMTPServer"], Convert.ToInt32(cfg["BulkMailSMTPServerPort"]));
                if (Convert.ToBoolean(cfg["BulkMailSMTPrequireAuth"]))
                {
                    server.User = cfg["BulkMailSMTPUser"];
                    server.Password = cfg["BulkMailSMTPPassword"];
                }
                if (Convert.ToBoolean(cfg["BulkMailSMTPSSL"]))
                    server.ConnectType = SmtpConnectType.ConnectSSLAuto;

                var mail = new SmtpMail(RegistrationCode) { From = from, Subject = subject ?? "", TextBody = body ?? "", Charset = "utf-8" };
                foreach (var a in Addresses(to)) mail.To.Add(new MailAddress(a));
                foreach (var a in Addresses(cc)) mail.Cc.Add(new MailAddress(a));
                foreach (var f in (attachments ?? new ArrayList()).Cast<object>().Where(f => f != null && f.ToString().Trim().Length > 0))
                    mail.AddAttachment(f.ToString());

                MailLog.Prepare(mail, log);
                (client ?? new SmtpClient()).SendMail(server, mail);
                MailLog.RecordSent(mail, attachments, log);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        private static string[] Addresses(string list)
        {
            return (list ?? "").Split(';', ',').Select(a => a.Trim()).Where(a => a.Length > 0).ToArray();
        }
    }
}
