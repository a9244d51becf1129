// Stand-in for the host program's firearms screens (MelvinixFAMan.frmMainFAMan, MelvinixFAC lookups, add-model panel, licence picker).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelvinixCore;

namespace MelvinixFAMan
{
    /// <summary>A plain window in place of the host's gunsmith projects (firearm manufacturing) module.</summary>
    public class frmMainFAMan : DevExpress.XtraEditors.XtraForm
    {
        public frmMainFAMan()
        {
            Text = "Projects";
            ClientSize = new Size(460, 160);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter,
                Text = "This window stands in for the host program's gunsmith projects module,\r\nwhich is not part of this system."
            });
            ScreenUi.Button(ScreenUi.ButtonBar(this), "Close", (s, e) => Close());
        }
    }
}

namespace MelvinixFAC
{
    /// <summary>Maintains the firearm makes (dbo.FAMake) and types (dbo.FAType) the job card lists offer.</summary>
    public class frmMaintainLookups : DevExpress.XtraEditors.XtraForm
    {
        private readonly ListBox _makes = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly ListBox _types = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public frmMaintainLookups()
        {
            Text = "Firearm makes and types";
            Width = 560;
            Height = 440;
            StartPosition = FormStartPosition.CenterParent;
            var split = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            split.Controls.Add(Box("Makes", _makes, "dbo.FAMake", "Make"), 0, 0);
            split.Controls.Add(Box("Types", _types, "dbo.FAType", "FAType"), 1, 0);
            Controls.Add(split);
            ScreenUi.Button(ScreenUi.ButtonBar(this), "Close", (s, e) => Close());
        }

        private GroupBox Box(string title, ListBox list, string table, string column)
        {
            var box = new GroupBox { Text = title, Dock = DockStyle.Fill };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            ScreenUi.Button(bar, "Add...", (s, e) => AddValue(list, table, column, title));
            ScreenUi.Button(bar, "Remove", (s, e) => RemoveValue(list, table, column));
            box.Controls.Add(list);
            box.Controls.Add(bar);
            return box;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Fill(_makes, "dbo.FAMake", "Make");
            Fill(_types, "dbo.FAType", "FAType");
        }

        private void Fill(ListBox list, string table, string column)
        {
            list.Items.Clear();
            try
            {
                foreach (DataRow r in ScreenDb.Table("SELECT " + column + " FROM " + table + " WHERE " + column + " IS NOT NULL ORDER BY " + column).Rows)
                    list.Items.Add(Convert.ToString(r[0]).Trim());
            }
            catch (Exception ex) { ScreenUi.Error(this, "read " + table, ex); }
        }

        private void AddValue(ListBox list, string table, string column, string title)
        {
            var v = ScreenUi.Ask(this, "Add to " + title.ToLower(), new[] { title.TrimEnd('s') }, null);
            if (v == null || v[0].Length == 0) return;
            try
            {
                if (Convert.ToInt32(ScreenDb.Table("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @v", "@v", v[0]).Rows[0][0]) == 0)
                    ScreenDb.Exec("INSERT INTO " + table + " (" + column + ") VALUES (@v)", "@v", v[0]);
                Fill(list, table, column);
                list.SelectedItem = v[0];
            }
            catch (Exception ex) { ScreenUi.Error(this, "add " + v[0], ex); }
        }

        private void RemoveValue(ListBox list, string table, string column)
        {
            if (list.SelectedItem == null) return;
            string value = (string)list.SelectedItem;
            if (MessageBox.Show(this, "Remove " + value + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                ScreenDb.Exec("DELETE FROM " + table + " WHERE " + column + " = @v", "@v", value);
                Fill(list, table, column);
            }
            catch (Exception ex) { ScreenUi.Error(this, "remove " + value, ex); }
        }
    }

    /// <summary>
    /// The customer's firearm licences (dbo.CustFALicense, by customer number or ID number). With
    /// AllowSelect, Select hands the chosen one back through SelectedLicense / LicenseSelected.
    /// </summary>
    public class frmCustFALicence : DevExpress.XtraEditors.XtraForm
    {
        public string CustomerNumber { get; set; }
        public string IDNumber { get; set; }
        public bool AllowSelect { get; set; }
        public bool LicenseSelected { get; private set; }
        public MelvinixDataLib.CustFALicense SelectedLicense { get; private set; }

        private readonly DataGridView _grid;
        private readonly Button _select;

        public frmCustFALicence()
        {
            Text = "Firearm licences";
            Width = 900;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            _grid = ScreenUi.Grid(this, true);
            _grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            var bar = ScreenUi.ButtonBar(this);
            ScreenUi.Button(bar, "Close", (s, e) => Close());
            _select = ScreenUi.Button(bar, "Select", (s, e) => Pick());
            ScreenUi.Button(bar, "New licence...", (s, e) => AddLicence());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _select.Visible = AllowSelect;
            Text = "Firearm licences - " + (CustomerNumber ?? "").Trim();
            Fill();
        }

        private void Fill()
        {
            try
            {
                _grid.DataSource = ScreenDb.Table(
                    "SELECT LicenseNumber, SerialNumber, FAType, FAMake, FAModel, FACalibre, IssueDate, ExpiryDate FROM dbo.CustFALicense " +
                    "WHERE CustomerNumber = @c OR (@id <> '' AND IDNumber = @id) ORDER BY ExpiryDate DESC",
                    "@c", (CustomerNumber ?? "").Trim(), "@id", (IDNumber ?? "").Trim());
            }
            catch (Exception ex) { ScreenUi.Error(this, "read the licences", ex); }
        }

        private void Pick()
        {
            if (!AllowSelect || _grid.CurrentRow == null) return;
            var r = ((DataRowView)_grid.CurrentRow.DataBoundItem).Row;
            SelectedLicense = new MelvinixDataLib.CustFALicense
            {
                LicenseNumber = ScreenDb.Str(r, "LicenseNumber"), SerialNumber = ScreenDb.Str(r, "SerialNumber"),
                FAType = ScreenDb.Str(r, "FAType"), FAMake = ScreenDb.Str(r, "FAMake"), FAModel = ScreenDb.Str(r, "FAModel"),
                FACalibre = ScreenDb.Str(r, "FACalibre"), IssueDate = Date(r["IssueDate"]), ExpiryDate = Date(r["ExpiryDate"])
            };
            LicenseSelected = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private static DateTime? Date(object v) { return v is DateTime ? (DateTime?)v : null; }

        private void AddLicence()
        {
            var v = ScreenUi.Ask(this, "New firearm licence", new[] { "Licence number", "Serial number", "Type", "Make", "Model", "Calibre", "Issued (yyyy-mm-dd)", "Expires (yyyy-mm-dd)" }, null);
            if (v == null) return;
            try
            {
                DateTime issued, expires;
                object i = DateTime.TryParse(v[6], out issued) ? (object)issued : null;
                object x = DateTime.TryParse(v[7], out expires) ? (object)expires : null;
                ScreenDb.Exec("INSERT INTO dbo.CustFALicense (CustomerNumber, IDNumber, LicenseNumber, SerialNumber, FAType, FAMake, FAModel, FACalibre, IssueDate, ExpiryDate) " +
                    "VALUES (@c, @id, @l, @s, @t, @m, @mo, @ca, @i, @x)",
                    "@c", (CustomerNumber ?? "").Trim(), "@id", (IDNumber ?? "").Trim(), "@l", v[0], "@s", v[1], "@t", v[2], "@m", v[3], "@mo", v[4], "@ca", v[5], "@i", i, "@x", x);
                Fill();
            }
            catch (Exception ex) { ScreenUi.Error(this, "add the licence", ex); }
        }
    }
}

namespace MelvinixFAC.UserControls
{
    /// <summary>The model name box shown in the add-model dialog; the name typed is item.NewModel on OK.</summary>
    public class ctrlAddNewModelcs : UserControl
    {
        private readonly DataItem _item;
        private readonly TextBox _model = new TextBox { Dock = DockStyle.Top };

        public ctrlAddNewModelcs(DataItem item)
        {
            _item = item;
            Size = new Size(360, 56);
            Padding = new Padding(6);
            Controls.Add(_model);
            Controls.Add(new Label { Text = "Model name", Dock = DockStyle.Top, Height = 20 });
            _model.TextChanged += (s, e) => _item.NewModel = _model.Text.Trim();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The dialog's OK keeps the name; any other close leaves no model.
            var form = FindForm();
            if (form != null)
                form.FormClosed += (s, a) => { if (form.DialogResult != DialogResult.OK) _item.NewModel = null; };
        }
    }
}
