// Stand-in for the host program's document line editing (quotes, orders, invoices): part, description, quantity, price, total.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>An editable grid of document lines; the total follows quantity times price until it is typed over.</summary>
    internal class ScreenLines
    {
        public readonly DataTable Lines = new DataTable();
        public readonly DataGridView Grid;
        private readonly Label _total;
        private readonly Button[] _buttons;

        public ScreenLines(Control parent, string priceCaption)
        {
            Lines.Columns.Add("PartNumber", typeof(string));
            Lines.Columns.Add("Description", typeof(string));
            Lines.Columns.Add("Quantity", typeof(double)).DefaultValue = 1.0;
            Lines.Columns.Add("Price", typeof(double)).DefaultValue = 0.0;
            Lines.Columns.Add("Total", typeof(double)).DefaultValue = 0.0;
            Grid = ScreenUi.Grid(parent, false);
            Grid.DataBindingComplete += (s, e) =>
            {
                if (Grid.Columns["Price"] == null) return;
                Grid.Columns["PartNumber"].HeaderText = "Part number";
                Grid.Columns["Price"].HeaderText = priceCaption;
                Grid.Columns["Description"].FillWeight = 250;
            };
            Grid.DataSource = Lines;
            Grid.AllowUserToAddRows = false;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            _buttons = new[]
            {
                ScreenUi.Button(bar, "Add line", (s, e) => { Lines.Rows.Add(Lines.NewRow()); Grid.CurrentCell = Grid.Rows[Grid.Rows.Count - 1].Cells[0]; Grid.Focus(); }),
                ScreenUi.Button(bar, "Remove line", (s, e) => { var v = Grid.CurrentRow == null ? null : Grid.CurrentRow.DataBoundItem as DataRowView; if (v != null) { v.Row.Delete(); ShowTotal(); } })
            };
            _total = new Label { AutoSize = true, Margin = new Padding(24, 9, 3, 3), Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Bold) };
            bar.Controls.Add(_total);
            parent.Controls.Add(bar);
            Grid.DataError += (s, e) => { e.ThrowException = false; };
            Lines.ColumnChanged += (s, e) =>
            {
                if (e.Column.ColumnName == "Quantity" || e.Column.ColumnName == "Price")
                    e.Row["Total"] = Math.Round(Num(e.Row["Quantity"]) * Num(e.Row["Price"]), 2);
                ShowTotal();
            };
            Lines.RowDeleted += (s, e) => ShowTotal();
            ShowTotal();
        }

        /// <summary>Binds the grid afresh once the lines are loaded, so every loaded line shows.</summary>
        public void Bind()
        {
            Grid.DataSource = null;
            Grid.DataSource = Lines;
            ShowTotal();
        }

        public bool ReadOnly
        {
            set
            {
                Grid.ReadOnly = value;
                Grid.AllowUserToDeleteRows = !value;
                foreach (var b in _buttons) b.Visible = !value;
            }
        }

        /// <summary>Lines with a part number or description, in order.</summary>
        public DataRow[] Filled
        {
            get
            {
                return Lines.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted &&
                    (Convert.ToString(r["PartNumber"]).Trim().Length > 0 || Convert.ToString(r["Description"]).Trim().Length > 0)).ToArray();
            }
        }

        /// <summary>Ends any edit in progress so the lines hold what is shown.</summary>
        public void Commit() { Grid.EndEdit(); }

        public double Total { get { return Filled.Sum(r => Num(r["Total"])); } }

        public void Add(object part, object description, object quantity, object price, object total)
        {
            var r = Lines.NewRow();
            r["PartNumber"] = Convert.ToString(part).Trim();
            r["Description"] = Convert.ToString(description).Trim();
            r["Quantity"] = Num(quantity);
            r["Price"] = Num(price);
            Lines.Rows.Add(r);
            r["Total"] = Num(total);
            ShowTotal();
        }

        public static double Num(object v) { return ScreenDb.Dbl(v); }

        private void ShowTotal() { _total.Text = "Total: " + Total.ToString("N2"); }
    }
}
