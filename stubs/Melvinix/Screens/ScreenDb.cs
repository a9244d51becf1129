// Stand-in for the host program's screen plumbing: SqlClient access to FA_DB and small UI helpers the screens share.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>Plain parameterized SqlClient calls on the main database (DbConfig.MainConnectionString).</summary>
    internal static class ScreenDb
    {
        public static SqlConnection Open()
        {
            var cn = new SqlConnection(MelvinixDataLib.DbConfig.MainConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>A command with parameters given as name, value pairs; null becomes DBNull.</summary>
        public static SqlCommand Cmd(SqlConnection cn, SqlTransaction tx, string sql, object[] args)
        {
            var cmd = new SqlCommand(sql, cn, tx);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                object v = args[i + 1];
                var p = cmd.Parameters.AddWithValue((string)args[i], v ?? DBNull.Value);
                if (v is string) { p.SqlDbType = SqlDbType.NVarChar; p.Size = ((string)v).Length > 4000 ? -1 : 4000; }
            }
            return cmd;
        }

        public static DataTable Table(string sql, params object[] args)
        {
            using (var cn = Open())
                return Table(cn, null, sql, args);
        }

        public static DataTable Table(SqlConnection cn, SqlTransaction tx, string sql, params object[] args)
        {
            using (var cmd = Cmd(cn, tx, sql, args))
            using (var r = cmd.ExecuteReader())
            {
                var t = new DataTable();
                t.Load(r);
                return t;
            }
        }

        public static int Exec(string sql, params object[] args)
        {
            using (var cn = Open())
                return Exec(cn, null, sql, args);
        }

        public static int Exec(SqlConnection cn, SqlTransaction tx, string sql, params object[] args)
        {
            using (var cmd = Cmd(cn, tx, sql, args))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(SqlConnection cn, SqlTransaction tx, string sql, params object[] args)
        {
            using (var cmd = Cmd(cn, tx, sql, args))
            {
                object v = cmd.ExecuteScalar();
                return v == DBNull.Value ? null : v;
            }
        }

        /// <summary>The first row of a query, or null.</summary>
        public static DataRow Row(string sql, params object[] args)
        {
            var t = Table(sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        /// <summary>
        /// Takes the next document number of a kind (quote, order, invoice...) from dbo.HostDocNumbers
        /// inside the caller's transaction: prefix + running number, e.g. "Q1001".
        /// </summary>
        public static string NextNumber(SqlConnection cn, SqlTransaction tx, string kind, string prefix)
        {
            if (Exec(cn, tx, "UPDATE dbo.HostDocNumbers SET LastNumber = LastNumber + 1 WHERE DocType = @t", "@t", kind) == 0)
                Exec(cn, tx, "INSERT INTO dbo.HostDocNumbers (DocType, LastNumber) VALUES (@t, 1001)", "@t", kind);
            return prefix + Convert.ToInt32(Scalar(cn, tx, "SELECT LastNumber FROM dbo.HostDocNumbers WHERE DocType = @t", "@t", kind));
        }

        /// <summary>Runs work in one transaction on one connection.</summary>
        public static void InTransaction(Action<SqlConnection, SqlTransaction> work)
        {
            using (var cn = Open())
            using (var tx = cn.BeginTransaction())
            {
                work(cn, tx);
                tx.Commit();
            }
        }

        public static string Str(DataRow r, string col)
        {
            return r == null || !r.Table.Columns.Contains(col) || r[col] == DBNull.Value ? "" : Convert.ToString(r[col]).Trim();
        }

        public static double Dbl(object v)
        {
            double d;
            return v == null || v == DBNull.Value ? 0 : double.TryParse(Convert.ToString(v), out d) ? d : 0;
        }

        /// <summary>The signed-in user, as the host's session gives it.</summary>
        public static string User
        {
            get
            {
                string name = null;
                try { name = melvinix.PubClass.PUserName; } catch { }
                name = string.IsNullOrWhiteSpace(name) ? Environment.UserName : name;
                name = name.Trim().ToUpperInvariant();
                return name.Length > 30 ? name.Substring(0, 30) : name;
            }
        }
    }

    /// <summary>Small code-built layout pieces shared by the screens.</summary>
    internal static class ScreenUi
    {
        public static Button Button(Control parent, string text, EventHandler click)
        {
            var b = new Button { Text = text, AutoSize = true, Margin = new Padding(4) };
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }

        /// <summary>A bottom row of buttons, right to left.</summary>
        public static FlowLayoutPanel ButtonBar(Form form)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
            form.Controls.Add(bar);
            return bar;
        }

        /// <summary>A label and editor pair grid at the top of a form.</summary>
        public static TableLayoutPanel Fields(Control parent)
        {
            var t = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
            t.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            parent.Controls.Add(t);
            return t;
        }

        public static T Add<T>(TableLayoutPanel t, string label, T editor) where T : Control
        {
            t.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) });
            editor.Dock = DockStyle.Fill;
            t.Controls.Add(editor);
            return editor;
        }

        public static DataGridView Grid(Control parent, bool readOnly)
        {
            var g = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = readOnly, AllowUserToAddRows = !readOnly, AllowUserToDeleteRows = !readOnly,
                SelectionMode = readOnly ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect,
                MultiSelect = false, RowHeadersWidth = 24, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window
            };
            parent.Controls.Add(g);
            g.BringToFront();
            return g;
        }

        /// <summary>
        /// A modal form of labelled text boxes; returns the values typed, or null when cancelled.
        /// </summary>
        public static string[] Ask(IWin32Window owner, string title, string[] labels, string[] values)
        {
            using (var f = new Form { Text = title, StartPosition = FormStartPosition.CenterParent, Width = 420, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                var fields = Fields(f);
                var boxes = new TextBox[labels.Length];
                for (int i = 0; i < labels.Length; i++)
                    boxes[i] = Add(fields, labels[i], new TextBox { Text = values != null && i < values.Length ? values[i] : "" });
                var bar = ButtonBar(f);
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                bar.Controls.Add(cancel);
                bar.Controls.Add(ok);
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                f.Height = fields.PreferredSize.Height + 90;
                if (f.ShowDialog(owner) != DialogResult.OK) return null;
                return Array.ConvertAll(boxes, b => b.Text.Trim());
            }
        }

        public static void Info(IWin32Window owner, string text, string title)
        {
            MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Error(IWin32Window owner, string doing, Exception ex)
        {
            MessageBox.Show(owner, "Could not " + doing + ":\r\n\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
