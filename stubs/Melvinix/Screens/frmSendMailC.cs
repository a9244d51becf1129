// Stand-in for the host program's MelvinixCore.frmSendMailC: composes a mail to a customer with an attachment.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using MelvinixCore.Classes;

namespace MelvinixCore
{
    /// <summary>
    /// To (the customer's email), subject, body and the attached file. Send goes through
    /// MelvinixCore.Classes.SendMail and the EASendMail component; whatever the send reports,
    /// including the component's licence refusal, is shown to the user.
    /// </summary>
    public class frmSendMailC : DevExpress.XtraEditors.XtraForm
    {
        public string MTypeNumber { get; set; }
        public bool IsNew { get; set; }
        public string MailAttachment { get; set; }
        public string PDFFile { get; set; }
        public eNums.MailType MType { get; set; }
        public string iSubject { get; set; }

        private readonly TextBox _to = new TextBox();
        private readonly TextBox _subject = new TextBox();
        private readonly TextBox _attach = new TextBox { ReadOnly = true };
        private readonly TextBox _body = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        private readonly Button _send;

        public frmSendMailC()
        {
            Text = "Send email";
            Width = 640;
            Height = 460;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(_body);
            var f = ScreenUi.Fields(this);
            ScreenUi.Add(f, "To", _to);
            ScreenUi.Add(f, "Subject", _subject);
            ScreenUi.Add(f, "Attachment", _attach);
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Close", (s, e) => Close());
            _send = ScreenUi.Button(bar, "Send", (s, e) => Send());
        }

        private bool ToSupplier { get { return MType == eNums.MailType.Supplier; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _subject.Text = iSubject ?? "";
            _attach.Text = MailAttachment ?? PDFFile ?? "";
            string number = (MTypeNumber ?? "").Trim();
            try
            {
                var row = number.Length == 0 ? null : ToSupplier
                    ? ScreenDb.Row("SELECT TOP 1 SupplierName AS Name, '' AS Title, '' AS EmailAddress FROM dbo.Supplier WHERE SupplierNumber = @n", "@n", number)
                    : ScreenDb.Row("SELECT TOP 1 CustomerName AS Name, Title, EmailAddress FROM dbo.Customer WHERE CustomerNumber = @n", "@n", number);
                _to.Text = ScreenDb.Str(row, "EmailAddress");
                string name = (ScreenDb.Str(row, "Title") + " " + ScreenDb.Str(row, "Name")).Trim();
                _body.Text = "Dear " + (name.Length == 0 ? "customer" : name) + ",\r\n\r\nPlease find the attached document.\r\n\r\nRegards";
            }
            catch (Exception ex) { ScreenUi.Error(this, "read the recipient", ex); }
        }

        private void Send()
        {
            if (_to.Text.Trim().Length == 0)
            {
                ScreenUi.Info(this, "Enter the address to send to.", Text);
                return;
            }
            var files = new ArrayList();
            if (_attach.Text.Length > 0 && File.Exists(_attach.Text)) files.Add(_attach.Text);
            var log = new MailLogInfo { Source = "Mail", LinkType = ToSupplier ? "S" : "C", AccountNumber = (MTypeNumber ?? "").Trim() };
            string error;
            Cursor = Cursors.WaitCursor;
            _send.Enabled = false;
            try
            {
                SendMail.SendSimpleEMail(new EASendMail.SmtpClient(), ConfigurationManager.AppSettings["BulkMailEMailAddress"],
                    _subject.Text, _to.Text.Trim(), "", files, _body.Text, out error, log);
            }
            catch (Exception ex) { error = ex.Message; }
            finally
            {
                Cursor = Cursors.Default;
                _send.Enabled = true;
            }
            if (!string.IsNullOrWhiteSpace(error))
            {
                MessageBox.Show(this, "The mail was not sent:\r\n\r\n" + error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ScreenUi.Info(this, "The mail was sent.", Text);
            Close();
        }
    }
}
