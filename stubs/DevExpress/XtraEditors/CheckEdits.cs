// Stand-in for DevExpress.XtraEditors CheckEdit and ToggleSwitch: a check box whose EditValue is a bool.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class BaseCheckEdit : BaseEdit
    {
        internal readonly CheckBox Box = new CheckBox();
        private bool _syncing, _shown;

        protected BaseCheckEdit()
        {
            Box.Dock = DockStyle.Fill;
            Box.CheckedChanged += (s, e) => { if (!_syncing) EditValue = Box.Checked; };
            Box.KeyDown += (s, e) => RaiseKeyDown(e);
            Controls.Add(Box);
            EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        protected bool IsChecked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public new bool Focus() { return Box.Focus(); }

        protected internal override void ShowValue()
        {
            _syncing = true;
            try { Box.Checked = IsChecked; }
            finally { _syncing = false; }
            ShowCaption();
        }

        protected override void OnEditValueChanged()
        {
            var was = _shown;
            _shown = IsChecked;
            if (was != _shown) OnCheckedChanged();
            base.OnEditValueChanged();
        }

        protected virtual void OnCheckedChanged() { }

        protected virtual void ShowCaption() { Box.Text = Properties.Caption; }

        protected internal override void OnPropertiesChanged()
        {
            Box.AutoCheck = !Properties.ReadOnly;
            ShowCaption();
        }
    }

    public class CheckEdit : BaseCheckEdit
    {
        public event EventHandler CheckedChanged;

        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }

        public bool Checked
        {
            get { return IsChecked; }
            set { IsChecked = value; }
        }

        protected override void OnCheckedChanged()
        {
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    // An on/off switch showing OnText or OffText.
    public class ToggleSwitch : BaseCheckEdit
    {
        public ToggleSwitch()
        {
            // The switch is a push-button check box that shows OnText or OffText, not the sliding
            // switch DevExpress draws.
            Box.Appearance = Appearance.Button;
            Box.TextAlign = ContentAlignment.MiddleCenter;
            Box.Dock = DockStyle.Left;
            Box.Width = 60;
        }

        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemToggleSwitch(); }

        public bool IsOn
        {
            get { return IsChecked; }
            set { IsChecked = value; }
        }

        protected override void ShowCaption()
        {
            Box.Text = IsChecked ? Properties.OnText : Properties.OffText;
        }
    }
}
