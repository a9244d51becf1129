// Stand-in for the host program's MelvinixCore.frmMaintain: the customer / supplier list in pick mode.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>
    /// Lists customers (IsCustomer) or suppliers (IsSupplier). With SelectRequired, choosing a row
    /// writes its ID into PubClass.CUSTId / SUPId and closes; 0 there means nothing was chosen.
    /// </summary>
    public class frmMaintain : DevExpress.XtraEditors.XtraForm
    {
        public bool IsCustomer { get; set; }
        public bool IsSupplier { get; set; }
        public bool SelectRequired { get; set; }

        private readonly TextBox _search = new TextBox();
        private readonly DataGridView _grid;
        private readonly Button _select;
        private DataTable _rows;

        public frmMaintain()
        {
            Width = 760;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;
            _grid = ScreenUi.Grid(this, true);
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            var fields = ScreenUi.Fields(this);
            ScreenUi.Add(fields, "Search", _search).TextChanged += (s, e) => Filter();
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Close", (s, e) => Close());
            _select = ScreenUi.Button(bar, "Select", (s, e) => Pick());
            ScreenUi.Button(bar, "New...", (s, e) => AddNew());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (string.IsNullOrEmpty(Text)) Text = IsSupplier ? "Suppliers" : "Customers";
            _select.Visible = SelectRequired;
            LoadRows();
        }

        private string Kind { get { return IsSupplier && !IsCustomer ? "Supplier" : "Customer"; } }

        private void LoadRows()
        {
            try
            {
                _rows = Kind == "Supplier"
                    ? ScreenDb.Table("SELECT ID, SupplierNumber, SupplierName, Address1, AddressCode FROM dbo.Supplier ORDER BY SupplierName")
                    : ScreenDb.Table("SELECT ID, CustomerNumber, Title, Initial, CustomerName, TelCellNumber, EmailAddress FROM dbo.Customer ORDER BY CustomerName");
                _grid.DataSource = _rows;
                _grid.Columns["ID"].Visible = false;
                Filter();
            }
            catch (Exception ex) { ScreenUi.Error(this, "read the " + Kind.ToLower() + "s", ex); }
        }

        private void Filter()
        {
            if (_rows == null) return;
            string t = new string(_search.Text.Trim().Where(c => "[]*%".IndexOf(c) < 0).ToArray()).Replace("'", "''");
            string num = Kind + "Number", name = Kind + "Name";
            _rows.DefaultView.RowFilter = t.Length == 0 ? "" : num + " LIKE '%" + t + "%' OR " + name + " LIKE '%" + t + "%'";
        }

        private void Pick()
        {
            if (!SelectRequired || _grid.CurrentRow == null) return;
            var row = ((DataRowView)_grid.CurrentRow.DataBoundItem).Row;
            int id = Convert.ToInt32(row["ID"]);
            if (Kind == "Supplier") melvinix.PubClass.SUPId = id;
            else melvinix.PubClass.CUSTId = id;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Adds a customer or supplier with its main details; a blank number is numbered for you.</summary>
        private void AddNew()
        {
            bool supplier = Kind == "Supplier";
            var v = ScreenUi.Ask(this, "New " + Kind.ToLower(), supplier
                ? new[] { "Number (blank = next)", "Name", "Address 1", "Address 2", "Postal code" }
                : new[] { "Number (blank = next)", "Title", "Initial", "Name", "ID number", "Cell number", "Email", "Address 1", "Postal code" }, null);
            if (v == null) return;
            try
            {
                ScreenDb.InTransaction((cn, tx) =>
                {
                    string number = v[0];
                    while (number.Length == 0 || Convert.ToInt32(ScreenDb.Scalar(cn, tx, "SELECT COUNT(*) FROM dbo." + Kind + " WHERE " + Kind + "Number = @n", "@n", number)) > 0)
                    {
                        if (v[0].Length > 0) throw new InvalidOperationException(Kind + " " + number + " already exists.");
                        number = ScreenDb.NextNumber(cn, tx, Kind.ToUpper(), supplier ? "S" : "C");
                    }
                    if (supplier)
                        ScreenDb.Exec(cn, tx, "INSERT INTO dbo.Supplier (SupplierNumber, SupplierName, Address1, Address2, Address3, Address4, AddressCode) VALUES (@n, @a, @b, @c, '', '', @d)",
                            "@n", number, "@a", v[1], "@b", v[2], "@c", v[3], "@d", v[4]);
                    else
                        ScreenDb.Exec(cn, tx, "INSERT INTO dbo.Customer (CustomerNumber, Title, Initial, CustomerName, IdCoNo, TelCellNumber, EmailAddress, Address1, AddressCode) " +
                            "VALUES (@n, @t, @i, @a, @id, @cell, @mail, @b, @d)",
                            "@n", number, "@t", v[1], "@i", v[2], "@a", v[3], "@id", v[4], "@cell", v[5], "@mail", v[6], "@b", v[7], "@d", v[8]);
                });
                LoadRows();
            }
            catch (Exception ex) { ScreenUi.Error(this, "add the " + Kind.ToLower(), ex); }
        }
    }
}
