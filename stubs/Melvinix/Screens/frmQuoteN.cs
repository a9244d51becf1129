// Stand-in for the host program's MelvinixCore.frmQuoteN: a quotation with its lines, linked to a job card.
using System;
using System.Data;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>
    /// New or existing quotation. Lines go to dbo.QuoteLine, the header to dbo.QuoteHeader, and a quote
    /// made from a job card gets its dbo.JobCardQuotes link row; Accepted is kept on both so the
    /// job card picks accepted quotes up.
    /// </summary>
    public class frmQuoteN : DevExpress.XtraEditors.XtraForm
    {
        public enum QuoteType { JobCard, Edit }

        public bool IsNewQuote { get; set; }
        public bool IsFromJobCard { get; set; }
        public bool IsFromCustomer { get; set; }
        public string CustomerNumber { get; set; }
        public string JobNumber { get; set; }
        public string QuoteNumber { get; set; }
        public QuoteType QT { get; set; }
        public string Notes { get; set; }

        private readonly TextBox _number = new TextBox { ReadOnly = true };
        private readonly TextBox _customer = new TextBox { ReadOnly = true };
        private readonly TextBox _job = new TextBox { ReadOnly = true };
        private readonly TextBox _notes = new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
        private readonly CheckBox _accepted = new CheckBox { Text = "Accepted by the customer" };
        private readonly Label _state = new Label { AutoSize = true };
        private readonly ScreenLines _lines;
        private bool _applied;

        public frmQuoteN()
        {
            Width = 820;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            _lines = new ScreenLines(this, "Unit price");
            var f = ScreenUi.Fields(this);
            ScreenUi.Add(f, "Quote", _number);
            ScreenUi.Add(f, "Customer", _customer);
            ScreenUi.Add(f, "Job card", _job);
            ScreenUi.Add(f, "Notes", _notes);
            ScreenUi.Add(f, "", _accepted);
            ScreenUi.Add(f, "", _state);
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Cancel", (s, e) => Close());
            ScreenUi.Button(bar, "Save", (s, e) => Save());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (string.IsNullOrEmpty(Text)) Text = "Quotation";
            try
            {
                if (IsNewQuote) ShowNew(); else ShowExisting();
            }
            catch (Exception ex) { ScreenUi.Error(this, "load the quotation", ex); }
            _lines.Bind();
        }

        private void ShowNew()
        {
            _number.Text = "(new)";
            _job.Text = (JobNumber ?? "").Trim();
            _notes.Text = Notes ?? "";
            ShowCustomer();
        }

        private void ShowExisting()
        {
            string q = (QuoteNumber ?? "").Trim();
            _number.Text = q;
            var head = ScreenDb.Row("SELECT CustomerNumber, JobNumber, Notes, Accepted FROM dbo.QuoteHeader WHERE QuoteNumber = @q", "@q", q);
            var link = ScreenDb.Row("SELECT TOP 1 JobNumber, Accepted, PartsUpdated, LabourUpdated FROM dbo.JobCardQuotes WHERE QuoteNumber = @q ORDER BY ID", "@q", q);
            if (head != null)
            {
                CustomerNumber = ScreenDb.Str(head, "CustomerNumber");
                _notes.Text = ScreenDb.Str(head, "Notes");
                JobNumber = ScreenDb.Str(head, "JobNumber");
            }
            if (link != null) JobNumber = ScreenDb.Str(link, "JobNumber");
            _job.Text = JobNumber ?? "";
            _accepted.Checked = Flag(head, "Accepted") || Flag(link, "Accepted");
            _applied = Flag(link, "PartsUpdated") || Flag(link, "LabourUpdated");
            foreach (DataRow r in ScreenDb.Table("SELECT PartNumber, Description, Quantity, CostPrice, DiscountedTotal FROM dbo.QuoteLine WHERE QuoteNumber = @q", "@q", q).Rows)
                _lines.Add(r["PartNumber"], r["Description"], r["Quantity"], r["CostPrice"], r["DiscountedTotal"]);
            if (_applied)
            {
                // Once the job card has taken the quote's lines, the quote is no longer changed.
                _lines.ReadOnly = true;
                _accepted.Enabled = false;
                _notes.ReadOnly = true;
                _state.Text = "This quotation's lines have been added to job card " + JobNumber + ".";
            }
            ShowCustomer();
        }

        private static bool Flag(DataRow r, string col)
        {
            return r != null && r[col] != DBNull.Value && Convert.ToBoolean(r[col]);
        }

        private void ShowCustomer()
        {
            string c = (CustomerNumber ?? "").Trim();
            var row = c.Length == 0 ? null : ScreenDb.Row("SELECT TOP 1 CustomerName FROM dbo.Customer WHERE CustomerNumber = @c", "@c", c);
            _customer.Text = c + (row == null ? "" : " - " + ScreenDb.Str(row, "CustomerName"));
        }

        private void Save()
        {
            if (_applied) { Close(); return; }
            _lines.Commit();
            var lines = _lines.Filled;
            if (lines.Length == 0)
            {
                ScreenUi.Info(this, "Add at least one line to the quotation.", Text);
                return;
            }
            try
            {
                bool accepted = _accepted.Checked;
                ScreenDb.InTransaction((cn, tx) =>
                {
                    string q = (QuoteNumber ?? "").Trim();
                    string job = (JobNumber ?? "").Trim();
                    if (IsNewQuote)
                    {
                        q = ScreenDb.NextNumber(cn, tx, "QUOTE", "Q");
                        ScreenDb.Exec(cn, tx, "INSERT INTO dbo.QuoteHeader (QuoteNumber, CustomerNumber, JobNumber, QuoteDate, Notes, Accepted, CreateUser) VALUES (@q, @c, @j, GETDATE(), @n, @a, @u)",
                            "@q", q, "@c", (CustomerNumber ?? "").Trim(), "@j", job, "@n", _notes.Text, "@a", accepted, "@u", ScreenDb.User);
                        if (IsFromJobCard && job.Length > 0)
                            ScreenDb.Exec(cn, tx, "INSERT INTO dbo.JobCardQuotes (JobNumber, QuoteNumber, Accepted, PartsUpdated, LabourUpdated, NotesUpdated) VALUES (@j, @q, @a, 0, 0, 0)",
                                "@j", job, "@q", q, "@a", accepted);
                    }
                    else
                    {
                        if (ScreenDb.Exec(cn, tx, "UPDATE dbo.QuoteHeader SET Notes = @n, Accepted = @a WHERE QuoteNumber = @q", "@n", _notes.Text, "@a", accepted, "@q", q) == 0)
                            ScreenDb.Exec(cn, tx, "INSERT INTO dbo.QuoteHeader (QuoteNumber, CustomerNumber, JobNumber, QuoteDate, Notes, Accepted, CreateUser) VALUES (@q, @c, @j, GETDATE(), @n, @a, @u)",
                                "@q", q, "@c", (CustomerNumber ?? "").Trim(), "@j", job, "@n", _notes.Text, "@a", accepted, "@u", ScreenDb.User);
                        ScreenDb.Exec(cn, tx, "UPDATE dbo.JobCardQuotes SET Accepted = @a WHERE QuoteNumber = @q", "@a", accepted, "@q", q);
                        ScreenDb.Exec(cn, tx, "DELETE FROM dbo.QuoteLine WHERE QuoteNumber = @q", "@q", q);
                    }
                    foreach (DataRow r in lines)
                        ScreenDb.Exec(cn, tx, "INSERT INTO dbo.QuoteLine (QuoteNumber, PartNumber, Description, Quantity, CostPrice, DiscountedTotal) VALUES (@q, @p, @d, @n, @c, @t)",
                            "@q", q, "@p", Convert.ToString(r["PartNumber"]).Trim(), "@d", Convert.ToString(r["Description"]).Trim(),
                            "@n", ScreenLines.Num(r["Quantity"]), "@c", ScreenLines.Num(r["Price"]), "@t", ScreenLines.Num(r["Total"]));
                    QuoteNumber = q;
                });
                IsNewQuote = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { ScreenUi.Error(this, "save the quotation", ex); }
        }
    }
}
