// Stand-in for DevExpress.XtraEditors XtraMessageBox, XtraInputBox and XtraDialog: modal WinForms dialogs.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        // The button the user pressed.
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The system message box is shown, so it carries no DevExpress skin, though the result
            // is the same pressed button.
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public static class XtraInputBox
    {
        // The typed text on OK, null on Cancel.
        public static string Show(IWin32Window owner, string prompt, string title, string defaultResponse)
        {
            var box = new TextBox { Text = defaultResponse ?? "", Dock = DockStyle.Top };
            var label = new Label { Text = prompt, Dock = DockStyle.Top, Height = 20 };
            using (var form = XtraDialog.Frame(title, MessageBoxButtons.OKCancel))
            {
                form.ClientSize = new Size(320, 100);
                var body = form.Controls[0];
                body.Controls.Add(box);
                body.Controls.Add(label);
                form.ActiveControl = box;
                return form.ShowDialog(owner) == DialogResult.OK ? box.Text : null;
            }
        }
    }

    public static class XtraDialog
    {
        // Shows content with the given buttons; the result is the button pressed (Cancel when closed).
        public static DialogResult Show(IWin32Window owner, Control content, string caption, MessageBoxButtons buttons)
        {
            using (var form = Frame(caption, buttons))
            {
                var size = content.Size;
                content.Dock = DockStyle.Fill;
                form.Controls[0].Controls.Add(content);
                form.ClientSize = new Size(System.Math.Max(size.Width + 16, 240), size.Height + 56);
                var result = form.ShowDialog(owner);
                form.Controls[0].Controls.Remove(content);
                return result;
            }
        }

        // A fixed dialog with a body panel (Controls[0]) and a row of buttons.
        internal static Form Frame(string caption, MessageBoxButtons buttons)
        {
            var form = new XtraForm
            {
                Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false
            };
            var body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OK: results = new[] { DialogResult.OK }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                default: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
            }
            for (int i = results.Length - 1; i >= 0; i--)
            {
                // The captions are the enum names, such as "Yes" or "Cancel", and are not
                // localized, unlike DevExpress dialogs, which take their button texts from the
                // DevExpress localizer.
                var b = new SimpleButton { Text = results[i].ToString(), DialogResult = results[i], Width = 80 };
                bar.Controls.Add(b);
                if (i == 0) form.AcceptButton = b;
                if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No) form.CancelButton = b;
            }
            form.Controls.Add(body);
            form.Controls.Add(bar);
            return form;
        }
    }
}
