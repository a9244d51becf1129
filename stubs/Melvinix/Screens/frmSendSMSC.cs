// Stand-in for the host program's MelvinixCore.frmSendSMSC: composes an SMS to a customer and records it (no SMS gateway exists here).
using System;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>
    /// Shows the customer's cell number and the text; Send records the message in dbo.SMSLog. No SMS
    /// gateway is connected to this system, so the message is logged as not sent and the user is told so.
    /// </summary>
    public class frmSendSMSC : DevExpress.XtraEditors.XtraForm
    {
        public bool IsCustomer { get; set; }
        public string CustNumber { get; set; }
        public string ExtSMSText { get; set; }

        private readonly TextBox _to = new TextBox();
        private readonly TextBox _name = new TextBox { ReadOnly = true };
        private readonly TextBox _text = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        private readonly Label _count = new Label { Dock = DockStyle.Bottom, Height = 20 };

        public frmSendSMSC()
        {
            Text = "Send SMS";
            Width = 480;
            Height = 340;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_text);
            Controls.Add(_count);
            var f = ScreenUi.Fields(this);
            ScreenUi.Add(f, "Customer", _name);
            ScreenUi.Add(f, "Cell number", _to);
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Cancel", (s, e) => Close());
            ScreenUi.Button(bar, "Send", (s, e) => Send());
            _text.TextChanged += (s, e) => _count.Text = _text.Text.Length + " characters (" + Math.Max(1, (_text.Text.Length + 159) / 160) + " SMS)";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _text.Text = ExtSMSText ?? "";
            string c = (CustNumber ?? "").Trim();
            try
            {
                var row = c.Length == 0 ? null : ScreenDb.Row("SELECT TOP 1 CustomerName, TelCellNumber FROM dbo.Customer WHERE CustomerNumber = @c", "@c", c);
                _name.Text = c + (row == null ? "" : " - " + ScreenDb.Str(row, "CustomerName"));
                _to.Text = ScreenDb.Str(row, "TelCellNumber");
            }
            catch (Exception ex) { ScreenUi.Error(this, "read the customer", ex); }
        }

        private void Send()
        {
            if (_to.Text.Trim().Length == 0 || _text.Text.Trim().Length == 0)
            {
                ScreenUi.Info(this, "Enter a cell number and a message.", Text);
                return;
            }
            try
            {
                ScreenDb.Exec("INSERT INTO dbo.SMSLog (CustomerNumber, CellNumber, Message, Status, CreateUser, CreateDate) VALUES (@c, @n, @m, @s, @u, GETDATE())",
                    "@c", (CustNumber ?? "").Trim(), "@n", _to.Text.Trim(), "@m", _text.Text, "@s", "NOT SENT: no SMS gateway", "@u", ScreenDb.User);
                ScreenUi.Info(this, "No SMS gateway is connected to this system, so the message was not sent. It was recorded in the SMS log.", Text);
                Close();
            }
            catch (Exception ex) { ScreenUi.Error(this, "record the SMS", ex); }
        }
    }
}
