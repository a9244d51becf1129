// Stand-in for DevExpress.XtraEditors BaseEdit, TextEdit, MemoEdit, ButtonEdit and the popup editors' base.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Something that styles editors (the layout control).
    public interface IStyleController
    {
    }

    // An editor: keeps EditValue exactly as set, raises EditValueChanged on every change.
    public abstract class BaseEdit : Control
    {
        private object _value;
        private readonly RepositoryItem _properties;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            _properties = CreateProperties();
            _properties.Owner = this;
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties { get { return _properties; } }

        public IDXMenuManager MenuManager { get; set; }

        public IStyleController StyleController { get; set; }

        public object EditValue
        {
            get { return _value; }
            set
            {
                if (Equals(_value, value)) return;
                _value = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        protected abstract RepositoryItem CreateProperties();

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        // Shows the current value in the editor's inner controls.
        protected internal virtual void ShowValue() { }

        // Applies the Properties object after a change.
        protected internal virtual void OnPropertiesChanged() { }

        internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
    }

    public class TextEdit : BaseEdit
    {
        internal readonly TextBox Box = new TextBox();
        private bool _syncing;

        public TextEdit()
        {
            Box.BorderStyle = BorderStyle.FixedSingle;
            Box.Dock = DockStyle.Fill;
            Box.TextChanged += (s, e) => { if (!_syncing) OnUserText(Box.Text); };
            Box.KeyDown += (s, e) => RaiseKeyDown(e);
            Controls.Add(Box);
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }

        // Puts the caret into the text box.
        public new bool Focus() { return Box.Focus(); }

        // True where the user may not type (pick-only editors).
        protected virtual bool TextLocked { get { return false; } }

        // Text typed by the user; plain text editors store it as the value.
        protected virtual void OnUserText(string text)
        {
            EditValue = text;
        }

        protected virtual string DisplayText()
        {
            return Convert.ToString(EditValue);
        }

        protected internal override void ShowValue()
        {
            var text = DisplayText() ?? "";
            if (Box.Text == text) return;
            _syncing = true;
            try { Box.Text = text; }
            finally { _syncing = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            var p = Properties;
            Box.ReadOnly = p.ReadOnly || TextLocked;
            Box.BackColor = p.ReadOnly ? SystemColors.Control : SystemColors.Window;
            // A MaxLength of 0 caps the text at 32767 characters in this stub, unlike DevExpress,
            // which treats 0 as no limit.
            Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Box.Multiline = true;
            Box.AcceptsReturn = true;
            Box.WordWrap = true;
            Box.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
    }

    // A text box with buttons at its right; a click raises ButtonClick, also when the box is read-only.
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttons = new List<Button>();

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }

        internal virtual void RebuildButtons()
        {
            foreach (var b in _buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            _buttons.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                var button = eb;
                AddButton(button.Glyph, button.Enabled, () => OnButtonPressed(button));
            }
        }

        // A button at the right; glyph "up"/"down" is drawn as an arrow, anything else as text.
        internal void AddButton(string glyph, bool enabled, Action click)
        {
            var b = new Button { Width = 20, Dock = DockStyle.Right, TabStop = false, Enabled = enabled, FlatStyle = FlatStyle.Flat, Padding = Padding.Empty };
            b.Paint += (s, e) =>
            {
                int cx = b.Width / 2, cy = b.Height / 2, d = glyph == "down" ? 1 : -1;
                var color = b.Enabled ? Color.Black : Color.Gray;
                if (glyph == "up" || glyph == "down")
                {
                    var points = new[] { new Point(cx - 4, cy - 2 * d), new Point(cx + 4, cy - 2 * d), new Point(cx, cy + 2 * d) };
                    using (var brush = new SolidBrush(color)) e.Graphics.FillPolygon(brush, points);
                }
                else if (glyph == "search")
                    using (var pen = new Pen(color, 2))
                    {
                        e.Graphics.DrawEllipse(pen, cx - 5, cy - 5, 7, 7);
                        e.Graphics.DrawLine(pen, cx + 1, cy + 1, cx + 5, cy + 5);
                    }
                else TextRenderer.DrawText(e.Graphics, glyph, b.Font, b.ClientRectangle, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            };
            b.Click += (s, e) => click();
            _buttons.Add(b);
            Controls.Add(b);
        }

        internal virtual void OnButtonPressed(EditorButton button)
        {
            if (button.Enabled) ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }
    }

    // An editor with a drop-down: the Combo button, F4, Alt+Down or a click on a pick-only box opens it.
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown _drop;

        protected PopupBaseEdit()
        {
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
            };
            Box.MouseDown += (s, e) => { if (TextLocked) ShowPopup(); };
        }

        protected override bool TextLocked { get { return true; } }

        protected abstract Control CreatePopup();

        // Called after the drop-down closes, with the control it showed.
        protected virtual void OnPopupClosed(Control popup) { }

        internal override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo) ShowPopup();
            else base.OnButtonPressed(button);
        }

        public void ShowPopup()
        {
            if (Properties.ReadOnly || _drop != null || !Enabled) return;
            var content = CreatePopup();
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(host);
            drop.Closed += (s, e) =>
            {
                _drop = null;
                // not disposed: Mono's message loop may still hand keys to a closed drop-down
                OnPopupClosed(content);
            };
            _drop = drop;
            drop.Show(this, new Point(0, Height));
            content.Focus();
        }

        public void ClosePopup()
        {
            _drop?.Close();
        }
    }
}
