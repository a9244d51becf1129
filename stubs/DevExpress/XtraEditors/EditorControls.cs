// Stand-in for DevExpress.XtraEditors.Controls: editor buttons, list items and lookup columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Close, Search }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat }

    // One button at the right of a ButtonEdit; Kind only picks the glyph.
    public class EditorButton
    {
        private bool _enabled = true;
        internal Action Changed;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed?.Invoke(); }
        }

        // "down" is drawn as an arrow and "search" as a magnifier; the others are text.
        internal string Glyph
        {
            get { return Kind == ButtonPredefines.Combo ? "down" : Kind == ButtonPredefines.Close ? "x" : Kind == ButtonPredefines.Search ? "search" : "..."; }
        }
    }

    public class EditorButtonCollection : IEnumerable
    {
        private readonly List<EditorButton> _list = new List<EditorButton>();
        internal Action Changed;

        public EditorButton this[int index] { get { return _list[index]; } }

        public int Count { get { return _list.Count; } }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons)
            {
                b.Changed = () => Changed?.Invoke();
                _list.Add(b);
            }
            Changed?.Invoke();
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    // The plain item list of a ComboBoxEdit; changing it never touches the edit value.
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ArrayList _list = new ArrayList();

        public int Count { get { return _list.Count; } }

        public object this[int index] { get { return _list[index]; } }

        public int Add(object item) { return _list.Add(item); }

        public void AddRange(object[] items) { _list.AddRange(items); }

        public void Clear() { _list.Clear(); }

        public bool Contains(object item) { return _list.Contains(item); }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; }

        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly List<CheckedListBoxItem> _list = new List<CheckedListBoxItem>();
        internal Action Changed;

        public int Count { get { return _list.Count; } }

        public CheckedListBoxItem this[int index] { get { return _list[index]; } }

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            _list.Add(new CheckedListBoxItem(value, description, checkState, enabled));
            Changed?.Invoke();
            return _list.Count - 1;
        }

        public void Clear() { _list.Clear(); Changed?.Invoke(); }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Visible = true;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : IEnumerable
    {
        private readonly List<LookUpColumnInfo> _list = new List<LookUpColumnInfo>();

        public int Count { get { return _list.Count; } }

        // The column for a field, or null where there is none.
        public LookUpColumnInfo this[string fieldName]
        {
            get { return _list.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Add(LookUpColumnInfo column) { _list.Add(column); }

        public void Clear() { _list.Clear(); }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }
}
