// Stand-in for the host program's MelvinixCore.frmInvoiceN: invoices a job card's tasks and parts.
using System;
using System.Data;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>
    /// Starts from the job card's labour (dbo.JobCLabour) and parts (dbo.JobCParts); saving writes
    /// dbo.InvoiceHeader with the JobNumber and the lines to dbo.InvoiceLine. IsSaved, InvoiceNumber
    /// and TransClosed (paid in full, the transaction closed) are read back by the caller.
    /// </summary>
    public class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        public enum InvoiceType { JobCard }

        public InvoiceType IType { get; set; }
        public string JobNumber { get; set; }
        public string sCustomerNumber { get; set; }
        public string JobNotes { get; set; }
        public bool IsSaved { get; set; }
        public string InvoiceNumber { get; set; }
        public bool TransClosed { get; set; }

        private readonly TextBox _customer = new TextBox { ReadOnly = true };
        private readonly TextBox _job = new TextBox { ReadOnly = true };
        private readonly TextBox _notes = new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
        private readonly CheckBox _paid = new CheckBox { Text = "Paid in full (close the transaction)", AutoSize = true };
        private readonly ScreenLines _lines;

        public frmInvoiceN()
        {
            Text = "Invoice";
            Width = 820;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            _lines = new ScreenLines(this, "Unit price");
            var f = ScreenUi.Fields(this);
            ScreenUi.Add(f, "Customer", _customer);
            ScreenUi.Add(f, "Job card", _job);
            ScreenUi.Add(f, "Notes", _notes);
            ScreenUi.Add(f, "", _paid);
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Cancel", (s, e) => Close());
            ScreenUi.Button(bar, "Save invoice", (s, e) => Save());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string job = (JobNumber ?? "").Trim(), cust = (sCustomerNumber ?? "").Trim();
            Text = "Invoice job card " + job;
            _job.Text = job;
            _notes.Text = JobNotes ?? "";
            try
            {
                var c = cust.Length == 0 ? null : ScreenDb.Row("SELECT TOP 1 CustomerName FROM dbo.Customer WHERE CustomerNumber = @c", "@c", cust);
                _customer.Text = cust + (c == null ? "" : " - " + ScreenDb.Str(c, "CustomerName"));
                foreach (DataRow r in ScreenDb.Table("SELECT PartNumber, Description, Required, UnitPrice, Total FROM dbo.JobCLabour WHERE JobNumber = @j ORDER BY ID", "@j", job).Rows)
                    _lines.Add(r["PartNumber"], r["Description"], r["Required"], r["UnitPrice"], r["Total"]);
                foreach (DataRow r in ScreenDb.Table("SELECT PartNumber, Description, Required, UnitPrice, Total FROM dbo.JobCParts WHERE JobNumber = @j ORDER BY ID", "@j", job).Rows)
                    _lines.Add(r["PartNumber"], r["Description"], r["Required"], r["UnitPrice"], r["Total"]);
            }
            catch (Exception ex) { ScreenUi.Error(this, "read the job card's lines", ex); }
            _lines.Bind();
        }

        private void Save()
        {
            _lines.Commit();
            var lines = _lines.Filled;
            if (lines.Length == 0)
            {
                ScreenUi.Info(this, "The invoice has no lines.", Text);
                return;
            }
            try
            {
                string number = null;
                bool closed = _paid.Checked;
                ScreenDb.InTransaction((cn, tx) =>
                {
                    number = ScreenDb.NextNumber(cn, tx, "INVOICE", "INV");
                    ScreenDb.Exec(cn, tx, "INSERT INTO dbo.InvoiceHeader (InvoiceNumber, CustomerNumber, JobNumber, InvoiceDate, Notes, Total, TransactionClosed, CreateUser) " +
                        "VALUES (@i, @c, @j, GETDATE(), @n, @t, @closed, @u)",
                        "@i", number, "@c", (sCustomerNumber ?? "").Trim(), "@j", (JobNumber ?? "").Trim(), "@n", _notes.Text,
                        "@t", _lines.Total, "@closed", closed, "@u", ScreenDb.User);
                    foreach (DataRow r in lines)
                        ScreenDb.Exec(cn, tx, "INSERT INTO dbo.InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, UnitPrice, Total) VALUES (@i, @p, @d, @q, @u, @t)",
                            "@i", number, "@p", Convert.ToString(r["PartNumber"]).Trim(), "@d", Convert.ToString(r["Description"]).Trim(),
                            "@q", ScreenLines.Num(r["Quantity"]), "@u", ScreenLines.Num(r["Price"]), "@t", ScreenLines.Num(r["Total"]));
                });
                InvoiceNumber = number;
                TransClosed = closed;
                IsSaved = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { ScreenUi.Error(this, "save the invoice", ex); }
        }
    }
}
