// Stand-in for the host program's MelvinixCore.frmPurchaseOrders: raises or shows a purchase order.
using System;
using System.Data;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>
    /// A new order (IsNewPO) is raised on a picked supplier and saved to dbo.PurchaseOrderHeader and
    /// dbo.PurchaseOrderLine; PONumber, SupplierNumber and IsSaved then tell the caller what was
    /// saved. An existing order (PONumber) is shown and can be marked received, which also marks
    /// its dbo.JobCardOrders links.
    /// </summary>
    public class frmPurchaseOrders : DevExpress.XtraEditors.XtraForm
    {
        public string PONumber { get; set; }
        public string BONumber { get; set; }
        public string JobNumber { get; set; }
        public string SupplierNumber { get; set; }
        public bool IsFromSupplier { get; set; }
        public bool IsFromExternal { get; set; }
        public bool IsNewPO { get; set; }
        public bool IsSaved { get; set; }

        private readonly TextBox _number = new TextBox { ReadOnly = true };
        private readonly TextBox _supplier = new TextBox { ReadOnly = true };
        private readonly TextBox _job = new TextBox { ReadOnly = true };
        private readonly TextBox _notes = new TextBox { Multiline = true, Height = 50 };
        private readonly Label _state = new Label { AutoSize = true };
        private readonly ScreenLines _lines;
        private readonly Button _pick, _save, _received;

        public frmPurchaseOrders()
        {
            Text = "Purchase order";
            Width = 820;
            Height = 580;
            StartPosition = FormStartPosition.CenterParent;
            _lines = new ScreenLines(this, "Cost price");
            var f = ScreenUi.Fields(this);
            ScreenUi.Add(f, "Order", _number);
            ScreenUi.Add(f, "Supplier", _supplier);
            ScreenUi.Add(f, "Job card", _job);
            ScreenUi.Add(f, "Notes", _notes);
            ScreenUi.Add(f, "", _state);
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Close", (s, e) => Close());
            _save = ScreenUi.Button(bar, "Save", (s, e) => Save());
            _received = ScreenUi.Button(bar, "Mark received", (s, e) => MarkReceived());
            _pick = ScreenUi.Button(bar, "Supplier...", (s, e) => PickSupplier());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _save.Visible = _pick.Visible = IsNewPO;
            _received.Visible = !IsNewPO;
            try
            {
                if (IsNewPO)
                {
                    _number.Text = "(new)";
                    _job.Text = (JobNumber ?? "").Trim();
                    ShowSupplier();
                }
                else ShowExisting();
            }
            catch (Exception ex) { ScreenUi.Error(this, "load the purchase order", ex); }
            _lines.Bind();
        }

        private void ShowExisting()
        {
            string po = (PONumber ?? "").Trim();
            _number.Text = po;
            Text = "Purchase order " + po;
            _lines.ReadOnly = true;
            _notes.ReadOnly = true;
            var head = ScreenDb.Row("SELECT SupplierNumber, JobNumber, Notes, Received, OrderDate FROM dbo.PurchaseOrderHeader WHERE PONumber = @p", "@p", po);
            if (head == null)
            {
                _state.Text = "Order " + po + " was not found.";
                _received.Enabled = false;
                return;
            }
            SupplierNumber = ScreenDb.Str(head, "SupplierNumber");
            _job.Text = ScreenDb.Str(head, "JobNumber");
            _notes.Text = ScreenDb.Str(head, "Notes");
            bool received = head["Received"] != DBNull.Value && Convert.ToBoolean(head["Received"]);
            _received.Enabled = !received;
            _state.Text = "Ordered " + ScreenDb.Str(head, "OrderDate") + (received ? "; received." : "; not yet received.");
            foreach (DataRow r in ScreenDb.Table("SELECT PartNumber, Description, Quantity, CostPrice, Total FROM dbo.PurchaseOrderLine WHERE PONumber = @p ORDER BY ID", "@p", po).Rows)
                _lines.Add(r["PartNumber"], r["Description"], r["Quantity"], r["CostPrice"], r["Total"]);
            ShowSupplier();
        }

        private void ShowSupplier()
        {
            string s = (SupplierNumber ?? "").Trim();
            var row = s.Length == 0 ? null : ScreenDb.Row("SELECT TOP 1 SupplierName FROM dbo.Supplier WHERE SupplierNumber = @s", "@s", s);
            _supplier.Text = s.Length == 0 ? "(pick a supplier)" : s + (row == null ? "" : " - " + ScreenDb.Str(row, "SupplierName"));
        }

        private void PickSupplier()
        {
            melvinix.PubClass.SUPId = 0;
            using (var pick = new frmMaintain { IsSupplier = true, SelectRequired = true, Text = "Pick a supplier" })
                pick.ShowDialog(this);
            if (melvinix.PubClass.SUPId == 0) return;
            var row = ScreenDb.Row("SELECT SupplierNumber FROM dbo.Supplier WHERE ID = @id", "@id", melvinix.PubClass.SUPId);
            if (row == null) return;
            SupplierNumber = ScreenDb.Str(row, "SupplierNumber");
            ShowSupplier();
        }

        private void Save()
        {
            _lines.Commit();
            var lines = _lines.Filled;
            if (string.IsNullOrWhiteSpace(SupplierNumber) || lines.Length == 0)
            {
                ScreenUi.Info(this, "Pick a supplier and add at least one line to the order.", Text);
                return;
            }
            try
            {
                string po = null;
                ScreenDb.InTransaction((cn, tx) =>
                {
                    po = ScreenDb.NextNumber(cn, tx, "PO", "PO");
                    ScreenDb.Exec(cn, tx, "INSERT INTO dbo.PurchaseOrderHeader (PONumber, SupplierNumber, JobNumber, BONumber, OrderDate, Notes, Received, CreateUser) " +
                        "VALUES (@p, @s, @j, @b, GETDATE(), @n, 0, @u)",
                        "@p", po, "@s", SupplierNumber.Trim(), "@j", (JobNumber ?? "").Trim(), "@b", (BONumber ?? "").Trim(), "@n", _notes.Text, "@u", ScreenDb.User);
                    foreach (DataRow r in lines)
                        ScreenDb.Exec(cn, tx, "INSERT INTO dbo.PurchaseOrderLine (PONumber, PartNumber, Description, Quantity, CostPrice, Total) VALUES (@p, @n, @d, @q, @c, @t)",
                            "@p", po, "@n", Convert.ToString(r["PartNumber"]).Trim(), "@d", Convert.ToString(r["Description"]).Trim(),
                            "@q", ScreenLines.Num(r["Quantity"]), "@c", ScreenLines.Num(r["Price"]), "@t", ScreenLines.Num(r["Total"]));
                });
                PONumber = po;
                SupplierNumber = SupplierNumber.Trim();
                IsSaved = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { ScreenUi.Error(this, "save the purchase order", ex); }
        }

        /// <summary>Goods in: the order and every job card it is linked to show it received.</summary>
        private void MarkReceived()
        {
            string po = (PONumber ?? "").Trim();
            try
            {
                ScreenDb.InTransaction((cn, tx) =>
                {
                    ScreenDb.Exec(cn, tx, "UPDATE dbo.PurchaseOrderHeader SET Received = 1 WHERE PONumber = @p", "@p", po);
                    ScreenDb.Exec(cn, tx, "UPDATE dbo.JobCardOrders SET Received = 1 WHERE OrderNumber = @p", "@p", po);
                });
                _received.Enabled = false;
                _state.Text = "Received.";
            }
            catch (Exception ex) { ScreenUi.Error(this, "mark the order received", ex); }
        }
    }
}
