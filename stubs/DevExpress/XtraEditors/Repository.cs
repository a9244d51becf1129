// Stand-in for DevExpress.XtraEditors.Repository: the Properties objects of the editors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // Settings shared by every editor; a change is pushed to the owning editor.
    public class RepositoryItem : ISupportInitialize
    {
        private bool _readOnly;
        internal BaseEdit Owner;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; Changed(); }
        }

        protected internal void Changed()
        {
            Owner?.OnPropertiesChanged();
        }

        /// <summary>
        /// BeginInit does nothing in this stub, so each property set between BeginInit and EndInit
        /// still reaches the editor at once; the library defers these change notifications until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { Changed(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private string _prompt;

        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; Changed(); }
        }

        public string NullValuePrompt
        {
            get { return _prompt; }
            set { _prompt = value; Changed(); }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed = () => (Owner as ButtonEdit)?.RebuildButtons();
        }

        public EditorButtonCollection Buttons { get; private set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private TextEditStyles _style;

        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
        }

        public ComboBoxItemCollection Items { get; private set; }

        // Anything but Standard: the user picks from the list and cannot type.
        public TextEditStyles TextEditStyle
        {
            get { return _style; }
            set { _style = value; Changed(); }
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            Items.Changed = () => Owner?.ShowValue();
        }

        public CheckedListBoxItemCollection Items { get; private set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            CalendarTimeProperties = new RepositoryItemTimeEdit();
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private bool _isFloat = true;

        public RepositoryItemSpinEdit()
        {
            DisplayFormat = new FormatInfo();
        }

        // 0 with MinValue 0 = no limit.
        public decimal MaxValue { get; set; }

        public bool IsFloatValue
        {
            get { return _isFloat; }
            set { _isFloat = value; Changed(); }
        }

        public FormatInfo DisplayFormat { get; private set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;
        private string _displayMember, _valueMember;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            // NullText starts empty here, so a LookUpEdit without a matching row shows a blank
            // box; the library's default NullText is "[EditValue is null]".
            NullText = "";
            ShowHeader = true;
            ShowFooter = true;
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Owner?.ShowValue(); }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; Owner?.ShowValue(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; Owner?.ShowValue(); }
        }

        public string NullText { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public LookUpColumnInfoCollection Columns { get; private set; }

        // One column per public property of the row type.
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(_dataSource))
                Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }

        internal IEnumerable Rows()
        {
            var source = _dataSource is IListSource ? ((IListSource)_dataSource).GetList() : _dataSource;
            return source as IEnumerable ?? new object[0];
        }

        internal static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p == null ? null : p.GetValue(row);
        }

        // The row whose ValueMember equals value, or null.
        internal object FindRow(object value)
        {
            if (value == null) return null;
            foreach (var row in Rows())
            {
                var v = Field(row, _valueMember);
                if (Equals(v, value) || (v != null && Convert.ToString(v) == Convert.ToString(value))) return row;
            }
            return null;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        private string _on = "On", _off = "Off";

        public string OnText
        {
            get { return _on; }
            set { _on = value; Changed(); }
        }

        public string OffText
        {
            get { return _off; }
            set { _off = value; Changed(); }
        }
    }
}
