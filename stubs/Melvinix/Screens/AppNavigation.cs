// Stand-in for the host program's AppNavigation and its follow-up task screen: a task linked to a transaction, stored in dbo.HostTask.
using System;
using System.Data;
using System.Windows.Forms;

namespace MelvinixCore
{
    public static class AppNavigation
    {
        /// <summary>A new task window; the caller fills in what the task is about and shows it.</summary>
        public static MelvinixTasksN.frmTaskN CreateTask()
        {
            return new MelvinixTasksN.frmTaskN();
        }
    }
}

namespace MelvinixTasksN
{
    using MelvinixCore;

    /// <summary>
    /// A follow-up task on a transaction (iTransactionType / iTransactionNumber) for a customer or
    /// supplier (iCustSupNumber, iName): subject, details, who does it, an extra recipient and a due
    /// date. iAction 1 makes a new task; Save writes it to dbo.HostTask.
    /// </summary>
    public class frmTaskN : DevExpress.XtraEditors.XtraForm
    {
        public int iAction { get; set; }
        public string iTransactionType { get; set; }
        public string iTransactionNumber { get; set; }
        public string iCustSupNumber { get; set; }
        public string iName { get; set; }
        public string AdditionalRecipient { get; set; }
        public bool IsfromMainTask { get; set; }

        private readonly TextBox _about = new TextBox { ReadOnly = true };
        private readonly TextBox _subject = new TextBox();
        private readonly ComboBox _assigned = new ComboBox();
        private readonly TextBox _extra = new TextBox();
        private readonly DateTimePicker _due = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly TextBox _details = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };

        public frmTaskN()
        {
            Text = "New task";
            Width = 560;
            Height = 440;
            Controls.Add(_details);
            var f = ScreenUi.Fields(this);
            ScreenUi.Add(f, "About", _about);
            ScreenUi.Add(f, "Subject", _subject);
            ScreenUi.Add(f, "Assigned to", _assigned);
            ScreenUi.Add(f, "Also notify", _extra);
            ScreenUi.Add(f, "Due", _due);
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Cancel", (s, e) => Close());
            ScreenUi.Button(bar, "Save", (s, e) => Save());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _about.Text = ((iTransactionType ?? "") + " " + (iTransactionNumber ?? "")).Trim() + " - " + (iCustSupNumber ?? "") + " " + (iName ?? "");
            _subject.Text = "Follow up " + ((iTransactionType ?? "") + " " + (iTransactionNumber ?? "")).Trim().ToLower();
            _extra.Text = AdditionalRecipient ?? "";
            _due.Value = DateTime.Today.AddDays(1);
            _assigned.Text = ScreenDb.User;
            try
            {
                foreach (DataRow r in ScreenDb.Table("SELECT Username FROM dbo.vUserRights WHERE Active = 1 ORDER BY Username").Rows)
                    _assigned.Items.Add(Convert.ToString(r[0]).Trim());
            }
            catch { }
        }

        private void Save()
        {
            if (_subject.Text.Trim().Length == 0)
            {
                ScreenUi.Info(this, "Give the task a subject.", Text);
                return;
            }
            try
            {
                ScreenDb.Exec("INSERT INTO dbo.HostTask (TransactionType, TransactionNumber, CustSupNumber, Name, Subject, Details, AssignedTo, AdditionalRecipient, DueDate, Completed, CreateUser, CreateDate) " +
                    "VALUES (@tt, @tn, @cs, @n, @s, @d, @a, @x, @due, 0, @u, GETDATE())",
                    "@tt", (iTransactionType ?? "").Trim(), "@tn", (iTransactionNumber ?? "").Trim(), "@cs", (iCustSupNumber ?? "").Trim(), "@n", (iName ?? "").Trim(),
                    "@s", _subject.Text.Trim(), "@d", _details.Text, "@a", _assigned.Text.Trim().ToUpperInvariant(), "@x", _extra.Text.Trim(), "@due", _due.Value.Date, "@u", ScreenDb.User);
                ScreenUi.Info(this, "The task was saved.", Text);
                Close();
            }
            catch (Exception ex) { ScreenUi.Error(this, "save the task", ex); }
        }
    }
}
