// Stand-in for DevExpress.XtraEditors ComboBoxEdit, CheckedComboBoxEdit, DateEdit, LookUpEdit and SpinEdit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Free text by default, or pick-only with a hidden/disabled text editor; any value is kept, listed or not.
    public class ComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }

        protected override bool TextLocked { get { return Properties.TextEditStyle != TextEditStyles.Standard; } }

        protected override Control CreatePopup()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.None };
            foreach (var item in Properties.Items) list.Items.Add(item);
            if (EditValue != null) list.SelectedIndex = list.Items.IndexOf(EditValue);
            list.Size = new Size(Math.Max(Width, 80), Math.Min(Math.Max(list.Items.Count, 1), 12) * list.ItemHeight + 4);
            list.MouseClick += (s, e) => Pick(list.SelectedItem);
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Pick(list.SelectedItem); };
            return list;
        }

        private void Pick(object item)
        {
            ClosePopup();
            if (item != null) EditValue = item;
        }
    }

    // Ticks on a list; the ticks are applied when the drop-down closes.
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckedComboBoxEdit(); }

        private IEnumerable<CheckedListBoxItem> Ticked()
        {
            return Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked);
        }

        protected override string DisplayText()
        {
            return string.Join(", ", Ticked().Select(i => i.ToString()));
        }

        // Sets EditValue to the ticked values (", "-separated) after code changed the ticks.
        public void RefreshEditValue()
        {
            EditValue = string.Join(", ", Ticked().Select(i => Convert.ToString(i.Value)));
            ShowValue();
        }

        protected override Control CreatePopup()
        {
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.None };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState);
            list.ItemCheck += (s, e) =>
            {
                if (!((CheckedListBoxItem)list.Items[e.Index]).Enabled) e.NewValue = e.CurrentValue;
            };
            list.Size = new Size(Math.Max(Width, 120), Math.Min(Math.Max(list.Items.Count, 1), 15) * list.ItemHeight + 6);
            return list;
        }

        protected override void OnPopupClosed(Control popup)
        {
            var list = (CheckedListBox)popup;
            for (int i = 0; i < list.Items.Count; i++)
                ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            RefreshEditValue();
        }
    }

    // A DateTime or null; the user types a date, picks one from the calendar or clears it.
    public class DateEdit : PopupBaseEdit
    {
        private bool _typed;

        public DateEdit()
        {
            Box.Leave += (s, e) => Commit();
            Box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); };
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }

        protected override bool TextLocked { get { return false; } }

        // The value as a DateTime; MinValue when there is none.
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override string DisplayText()
        {
            return EditValue is DateTime ? ((DateTime)EditValue).ToShortDateString() : Convert.ToString(EditValue);
        }

        protected override void OnUserText(string text) { _typed = true; }

        private void Commit()
        {
            if (!_typed) return;
            _typed = false;
            var text = Box.Text.Trim();
            DateTime d;
            if (text.Length == 0) EditValue = null;
            else if (DateTime.TryParse(text, out d)) SetDate(d);
            ShowValue();
        }

        // Keeps the stored value (and its time part) when the same day is chosen again.
        private void SetDate(DateTime d)
        {
            if (!(EditValue is DateTime) || ((DateTime)EditValue).Date != d.Date) EditValue = d.Date;
        }

        protected override Control CreatePopup()
        {
            var panel = new Panel { Font = Font };
            // Mono's calendar leaves out the day numbers at some font sizes; 8 pt shows them.
            var cal = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(0, 0), Font = new Font(Font.FontFamily, 8f) };
            if (EditValue is DateTime) cal.SetDate((DateTime)EditValue);
            cal.DateSelected += (s, e) => { ClosePopup(); SetDate(e.Start); };
            var clear = new Button { Text = "Clear", Top = cal.Height + 2, Left = 2, Width = 70 };
            clear.Click += (s, e) => { ClosePopup(); EditValue = null; };
            panel.Controls.Add(cal);
            panel.Controls.Add(clear);
            panel.Size = new Size(cal.Width, clear.Bottom + 2);
            return panel;
        }
    }

    // Rows of Properties.DataSource; EditValue is the ValueMember of the chosen row, DisplayMember is shown.
    public class LookUpEdit : PopupBaseEdit
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }

        protected override string DisplayText()
        {
            var row = Properties.FindRow(EditValue);
            return row == null ? Properties.NullText : Convert.ToString(RepositoryItemLookUpEdit.Field(row, Properties.DisplayMember));
        }

        protected override Control CreatePopup()
        {
            var p = Properties;
            var columns = p.Columns.Cast<LookUpColumnInfo>().Where(c => c.Visible).ToList();
            if (columns.Count == 0) columns.Add(new LookUpColumnInfo(p.DisplayMember, p.DisplayMember));
            var view = new ListView
            {
                View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false,
                BorderStyle = BorderStyle.None,
                HeaderStyle = p.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None
            };
            int width = Math.Max(Width, 150);
            foreach (var c in columns) view.Columns.Add(c.Caption ?? c.FieldName, (width - 20) / columns.Count);
            var current = p.FindRow(EditValue);
            foreach (var row in p.Rows())
            {
                var item = new ListViewItem(Convert.ToString(RepositoryItemLookUpEdit.Field(row, columns[0].FieldName))) { Tag = row };
                for (int i = 1; i < columns.Count; i++)
                    item.SubItems.Add(Convert.ToString(RepositoryItemLookUpEdit.Field(row, columns[i].FieldName)));
                item.Selected = row == current;
                view.Items.Add(item);
            }
            // Properties.ShowFooter is never read, so this drop-down has no footer; the library's
            // lookup popup shows a footer by default.
            view.Size = new Size(width, Math.Min(Math.Max(view.Items.Count, 1), 12) * 18 + (p.ShowHeader ? 26 : 6));
            view.MouseClick += (s, e) => Pick(view);
            view.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Pick(view); };
            return view;
        }

        private void Pick(ListView view)
        {
            ClosePopup();
            if (view.SelectedItems.Count == 1)
                EditValue = RepositoryItemLookUpEdit.Field(view.SelectedItems[0].Tag, Properties.ValueMember);
        }
    }

    // A decimal with up/down buttons; range 0..MaxValue when MaxValue is set, whole numbers unless IsFloatValue.
    public class SpinEdit : ButtonEdit
    {
        private bool _typed;

        public SpinEdit()
        {
            EditValue = 0m;
            Box.TextAlign = HorizontalAlignment.Right;
            Box.Leave += (s, e) => Commit();
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Commit();
                else if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
                else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
            };
            RebuildButtons();
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }

        public decimal Value
        {
            get
            {
                try { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); }
                catch { return 0m; }
            }
            set
            {
                var v = Fit(value);
                if (!(EditValue is decimal) || (decimal)EditValue != v) EditValue = v;
            }
        }

        // The spin buttons replace whatever buttons the designer listed.
        internal override void RebuildButtons()
        {
            if (Controls.Count > 1) return;
            AddButton("down", true, () => Spin(-1));
            AddButton("up", true, () => Spin(1));
        }

        private decimal Fit(decimal v)
        {
            var p = Properties;
            if (!p.IsFloatValue) v = Math.Round(v, MidpointRounding.AwayFromZero);
            // Only MaxValue bounds the value here, and the lower bound is fixed at 0. The
            // library's SpinEdit clamps to MinValue..MaxValue and applies no limit when both are
            // 0.
            if (p.MaxValue != 0m) v = Math.Max(0m, Math.Min(p.MaxValue, v));
            return v;
        }

        private void Spin(int step)
        {
            if (Properties.ReadOnly) return;
            Commit();
            Value = Value + step;
        }

        protected override string DisplayText()
        {
            return Properties.DisplayFormat.Format(EditValue);
        }

        protected override void OnUserText(string text) { _typed = true; }

        private void Commit()
        {
            if (!_typed) return;
            _typed = false;
            decimal d;
            var text = Box.Text.Trim();
            if (text.Length == 0) Value = 0m;
            else if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) && Fit(d) != Value) Value = d;
            ShowValue();
        }
    }
}
