// Stand-in for the host program's MelvinixCore.clsFormView: opens the customer, invoice and supplier records.
using System;
using System.Data;
using System.Windows.Forms;

namespace MelvinixCore
{
    public static class clsFormView
    {
        public static void ViewCustomer(string customerNumber)
        {
            Open("Customer " + (customerNumber ?? "").Trim(),
                ScreenDb.Table("SELECT TOP 1 * FROM dbo.Customer WHERE CustomerNumber = @c", "@c", (customerNumber ?? "").Trim()), null);
        }

        public static void ViewInvoice(string invoiceNumber)
        {
            string number = (invoiceNumber ?? "").Trim();
            Open("Invoice " + number,
                ScreenDb.Table("SELECT TOP 1 * FROM dbo.InvoiceHeader WHERE InvoiceNumber = @i", "@i", number),
                ScreenDb.Table("SELECT PartNumber, Description, Quantity, UnitPrice, Total FROM dbo.InvoiceLine WHERE InvoiceNumber = @i ORDER BY ID", "@i", number));
        }

        public static void ViewSupplier(string supplierNumber)
        {
            Open("Supplier " + (supplierNumber ?? "").Trim(),
                ScreenDb.Table("SELECT TOP 1 * FROM dbo.Supplier WHERE SupplierNumber = @s", "@s", (supplierNumber ?? "").Trim()), null);
        }

        private static void Open(string title, DataTable record, DataTable lines)
        {
            if (record.Rows.Count == 0)
            {
                MessageBox.Show(title + " was not found.", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            new frmRecordView(title, record.Rows[0], lines).Show();
        }
    }

    /// <summary>A read-only view of one row (field and value) with its lines, if any.</summary>
    internal class frmRecordView : DevExpress.XtraEditors.XtraForm
    {
        public frmRecordView(string title, DataRow row, DataTable lines)
        {
            Text = title;
            Width = 560;
            Height = lines == null ? 520 : 640;
            StartPosition = FormStartPosition.CenterScreen;

            var fields = new DataTable();
            fields.Columns.Add("Field");
            fields.Columns.Add("Value");
            foreach (DataColumn c in row.Table.Columns)
            {
                object v = row[c];
                string text = v == DBNull.Value ? "" : v is byte[] ? "(" + ((byte[])v).Length + " bytes)"
                    : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm") : Convert.ToString(v).Trim();
                fields.Rows.Add(c.ColumnName, text);
            }
            var grid = ScreenUi.Grid(this, true);
            grid.DataSource = fields;
            if (lines != null)
            {
                var linesGrid = ScreenUi.Grid(this, true);
                linesGrid.Dock = DockStyle.Bottom;
                linesGrid.Height = 200;
                linesGrid.DataSource = lines;
            }
            ScreenUi.Button(ScreenUi.ButtonBar(this), "Close", (s, e) => Close());
        }
    }
}
