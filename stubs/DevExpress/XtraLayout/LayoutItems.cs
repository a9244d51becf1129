// Stand-in for DevExpress.XtraLayout items and groups (and DevExpress.XtraLayout.Utils.LayoutVisibility).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Only two values here; DevExpress also has OnlyInCustomization and OnlyInRuntime.
    /// </summary>
    public enum LayoutVisibility { Always, Never }
}

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// DevExpress also offers AlignInGroupsRecursive and CustomSize, which this stub lacks.
    /// </summary>
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AutoSize }

    public enum TextAlignModeItem { UseParentOptions, AutoSize }

    public enum SizeConstraintsType { Default, Custom }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
    }

    // Anything placed in a layout group: its Location and Size (designer units, relative to the group) place it.
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text;
        private LayoutVisibility _visibility;

        protected BaseLayoutItem()
        {
            TextVisible = true;
            OptionsTableLayoutItem = new OptionsTableLayoutItem();
        }

        internal LayoutControlGroup Parent;
        internal bool Placed;

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; }
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; private set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; ShowText(); }
        }

        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; ShowState(); }
        }

        internal bool Shown { get { return _visibility != LayoutVisibility.Never; } }

        internal virtual void ShowText() { }

        internal virtual void ShowState() { }

        public void BeginInit() { }

        public void EndInit() { }
    }

    // One hosted control with its caption.
    public class LayoutControlItem : BaseLayoutItem
    {
        internal Label Label;

        public LayoutControlItem()
        {
            TextToControlDistance = 5;
        }

        public Control Control { get; set; }
        public Size TextSize { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; }
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType are stored but never read here, so no size
        /// constraints apply, unlike DevExpress, which honours them when the type is Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        internal override void ShowText()
        {
            if (Label != null) Label.Text = Text;
        }

        internal override void ShowState()
        {
            if (!Placed) return;
            if (Control != null) Control.Visible = Shown;
            if (Label != null) Label.Visible = Shown;
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutItemCollection : IEnumerable
    {
        private readonly BaseLayoutItem _owner;
        internal readonly List<BaseLayoutItem> List = new List<BaseLayoutItem>();

        internal LayoutItemCollection(BaseLayoutItem owner)
        {
            _owner = owner;
        }

        public int Count { get { return List.Count; } }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items)
            {
                item.Parent = _owner as LayoutControlGroup;
                List.Add(item);
            }
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    // A group of items, shown as a framed box (or, as a tab page, as one tab).
    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool _enabled = true;
        internal Control Host;
        internal TabbedControlGroup Tabs;

        public LayoutControlGroup()
        {
            Items = new LayoutItemCollection(this);
            GroupBordersVisible = true;
        }

        public LayoutItemCollection Items { get; private set; }
        public bool GroupBordersVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        // False disables every control in the group.
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; ShowState(); }
        }

        internal override void ShowText()
        {
            if (Host != null) Host.Text = TextVisible || Tabs != null ? Text : "";
        }

        internal override void ShowState()
        {
            if (Host == null) return;
            Host.Enabled = _enabled;
            if (Tabs != null) Tabs.ShowPages();
            else Host.Visible = Shown;
        }
    }

    // Groups shown as tab pages, one tab per group.
    public class TabbedControlGroup : BaseLayoutItem
    {
        private LayoutControlGroup _selected;
        internal TabControl Control;

        public TabbedControlGroup()
        {
            TabPages = new LayoutItemCollection(this);
        }

        public LayoutItemCollection TabPages { get; private set; }

        public LayoutControlGroup SelectedTabPage
        {
            get { return _selected; }
            set
            {
                _selected = value;
                if (Control != null && value != null && value.Host is TabPage && Control.TabPages.Contains((TabPage)value.Host))
                    Control.SelectedTab = (TabPage)value.Host;
            }
        }

        // Puts the tab pages of the shown groups into the tab control, in order.
        internal void ShowPages()
        {
            if (Control == null) return;
            int index = 0;
            foreach (LayoutControlGroup g in TabPages.List)
            {
                var page = (TabPage)g.Host;
                bool has = Control.TabPages.Contains(page);
                if (g.Shown && !has) Control.TabPages.Insert(index, page);
                else if (!g.Shown && has) Control.TabPages.Remove(page);
                if (g.Shown) index++;
            }
            SelectedTabPage = _selected;
        }

        internal override void ShowState()
        {
            if (Control != null) Control.Visible = Shown;
        }
    }
}
