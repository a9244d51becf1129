/*
 * E-mails a new job card to its customer, with the job card sheet exported as a PDF attachment.
 * SendNewJobCardAsync does the lookups, the PDF export and the branded body on the calling thread;
 * only the SMTP send runs on a background task. The branded path goes through SendHtml, using the
 * bulk-mail server settings from the app config. The plain path hands a text letter to the shared
 * SendSimpleEMail. Both pass the same mail-log details on, and send failures come back as the
 * task's text rather than as exceptions.
 */
namespace BralaTia
{
    using DevExpress.XtraRichEdit;

    using MelvinixCore.Classes;

    using BralaTia.Data;

    using BralaTia.Reports;

    using MelvinixPrinting.Classes;

    using System;
    using System.Collections;
    using System.Configuration;
    using System.IO;
    using System.Threading.Tasks;

    using SmtpServer = EASendMail.SmtpServer;

    // The new-job e-mail: the branded html body where the bonus setting is on, or the
    // plain letter everywhere else, with the jobcard sheet PDF attached.
    internal static class JobCardMailer
    {
        // Sends the new jobcard to its customer. The task gives null when the mail went out
        // or the customer has no e-mail address, otherwise the error's text.
        public static Task<string> SendNewJobCardAsync(JobCardRecord jc, object detail)
        {
            bool branded;
            string pdf;
            GenPrinting.ReportParameters company;
            GenPrinting.ReportCustomer cust;
            try
            {
                cust = GenPrinting.GetReportCustomer(jc.CustomerNumber);
                // A customer that can't be found, or has no address, is not an error: the task
                // completes with null and nothing is sent.
                if (cust == null || string.IsNullOrWhiteSpace(cust.EMail))
                    return Task.FromResult((string)null);

                company = GenPrinting.GetReportParameters(false);
                // The attachment is a PDF export of this job card and its detail, made before any
                // mail is built.
                pdf = Reports.JobCardPrinting.ExportPdf(jc, detail);
                branded = MyBonusSite();
            }
            catch (Exception ex)
            {
                // A failing lookup, export or mode check ends here, with its message as the task's
                // result.
                return Task.FromResult(ex.Message);
            }

            // Both paths send from the same bulk-mail address in the app config.
            string from = ConfigurationManager.AppSettings["BulkMailEMailAddress"];
            string to = cust.EMail.Trim();
            // Trimming drops the space when there is no title. For example, "Mr" and "Smith" give
            // "Mr Smith", while an empty title gives just "Smith".
            string name = (cust.Title + " " + cust.CustomerName).Trim();
            string htmlFile;
            // A Temp folder or file that can't be written ends the task with its message too.
            try { htmlFile = branded ? BuildBrandedBody(jc.JobNumber, name) : null; }
            catch (Exception ex) { return Task.FromResult(ex.Message); }
            string acct = (jc.CustomerNumber ?? "").Trim();
            // A shared subject prefix; each path adds its own tail. Account 1234 and job J001 give
            // "C1234/JOBCARD/J001 - ".
            string subject = "C" + acct + "/JOBCARD/" + (jc.JobNumber ?? "").Trim() + " - ";
            MailLogInfo log = new MailLogInfo { Source = "JobCard", LinkType = "C", AccountNumber = acct };

            // Everything the send needs is worked out before this point, so the background task
            // makes no lookups of its own.
            return Task.Run(() =>
            {
                try
                {
                    if (branded)
                        return SendHtml(from, to, subject + "Your TALBETEC Jobcard - Attached!", htmlFile, pdf, log);

                    // The plain subject ends with the company trading name. In the body, {0} is
                    // the customer's name and {1} the trading name, used twice.
                    string subj = subject + company.TradingName;
                    string body = string.Format("Dear {0} \r\n\r\nPlease find attached your Jobcard for your recent repairs at {1}.\r\n\r\nThank you for your support.\r\n\r\nKind Regards\r\n {1}", name, company.TradingName);
                    string err;
                    MelvinixCore.Classes.SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), from, subj, to, "", new ArrayList { pdf }, body, out err, log);
                    // An empty or whitespace error text from SendSimpleEMail counts as sent.
                    return string.IsNullOrWhiteSpace(err) ? null : err;
                }
                catch (Exception ex) { return ex.Message; }
            });
        }

        private static bool MyBonusSite()
        {
            // A failure reading the flag means the plain letter is sent.
            try { return melvinix.PubClass.MyBonusM; } catch { return false; }
        }

        // The branded body: the mail report exported as mht, then converted to html so the
        // mailer can load it.
        private static string BuildBrandedBody(string jobNumber, string customerName)
        {
            // work dir: the Temp folder beside the executable
            var dir = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Temp");
            // Creates the Temp folder when it's missing and leaves it untouched when it exists.
            Directory.CreateDirectory(dir);
            // Both file names come from the trimmed job number, so each job reuses its own pair.
            // Earlier copies are deleted before the export.
            var mht = Path.Combine(dir, "BGJobcard-" + jobNumber.Trim() + ".mht");
            var html = Path.Combine(dir, "BGJobcard-" + jobNumber.Trim() + ".html");

            if (File.Exists(mht)) File.Delete(mht);
            if (File.Exists(html)) File.Delete(html);

            using (var rpt = new rptJobCardMailN())
            {
                // The customer's name goes into the report's first parameter.
                rpt.Parameters[0].Value = customerName;
                rpt.ExportToMht(mht);
            }

            using (var srv = new RichEditDocumentServer())
            {
                srv.LoadDocument(mht, DocumentFormat.Mht);
                // RichEdit reads the mht back and writes it out as html. The returned path is the
                // html file that SendHtml imports.
                srv.SaveDocument(html, DocumentFormat.Html);
            }

            return html;
        }

        // The bulk-mail smtp settings, an html body with its images, the sheet attached,
        // logged to the mail log.
        private static string SendHtml(string from, string to, string subject, string htmlFile, string attachment, MailLogInfo log)
        {
            // Convert.ToInt32 reads a missing port setting as 0. Convert.ToBoolean reads a missing
            // auth or SSL flag as false, so those steps are then skipped.
            var server = new SmtpServer(ConfigurationManager.AppSettings["BulkMailSMTPServer"], Convert.ToInt32(ConfigurationManager.AppSettings["BulkMailSMTPServerPort"]));
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPrequireAuth"]))
            {
                server.User = ConfigurationManager.AppSettings["BulkMailSMTPUser"];
                server.Password = ConfigurationManager.AppSettings["BulkMailSMTPPassword"];
            }
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPSSL"]))
                server.ConnectType = EASendMail.SmtpConnectType.ConnectSSLAuto;

            // The text body is empty, so the mail carries only the imported html. Delivery
            // notifications are off.
            var mail = new EASendMail.SmtpMail(MelvinixCore.Classes.SendMail.RegistrationCode)
            {
                From = from,
                Subject = subject,
                Charset = "utf-8",
                TextBody = "",
                DeliveryNotification = EASendMail.DeliveryNotificationOptions.None,
                IgnoreDeliveryNotificationError = true,
                Priority = default(EASendMail.MailPriority)
            };
            mail.To.Add(new EASendMail.MailAddress(to));
            // Pictures and CSS referenced by the html file are embedded into the message.
            mail.ImportHtmlBody(htmlFile, EASendMail.ImportHtmlBodyOptions.ImportLocalPictures | EASendMail.ImportHtmlBodyOptions.ImportCss);
            mail.AddAttachment(attachment);
            // MailLog.Prepare runs before the send. RecordSent runs only after SendMail returns,
            // so a throwing send is never recorded as sent.
            MailLog.Prepare(mail, log);

            new EASendMail.SmtpClient().SendMail(server, mail);
            MailLog.RecordSent(mail, new ArrayList { attachment }, log);
            // Success always returns null. Errors leave by exception and become the task's text.
            return null;
        }
    }
}
