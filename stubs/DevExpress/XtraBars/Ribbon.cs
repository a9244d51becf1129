// Stand-in for DevExpress.XtraBars.Ribbon (RibbonControl, RibbonPage, RibbonPageGroup, RibbonForm): a TabControl of ToolStrips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles
    {
        Default = 0,
        Large = 1,
        SmallWithText = 2,
        SmallWithoutText = 4
    }

    public enum RibbonQuickAccessToolbarLocation
    {
        Default,
        Above,
        Below,
        Hidden
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>
    /// The ribbon: docked at the top, one tab per page, each page a row of groups, each group a
    /// ToolStrip of item links with its caption below. Also finds items by shortcut for the form.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 130;
            Controls.Add(_tabs);
            Pages = new RibbonPageCollection(this);
            // This item is never linked into any group, so the stub shows no button for collapsing
            // the ribbon, unlike DevExpress, whose ribbon uses this item for that.
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem" };
        }

        public List<BarItem> Items { get; } = new List<BarItem>();
        public RibbonPageCollection Pages { get; }
        public BarItem ExpandCollapseItem { get; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// ShowApplicationButton, ShowToolbarCustomizeItem, Toolbar and ToolbarLocation are only
        /// stored; this stub draws no application button and no quick access toolbar, unlike
        /// DevExpress.
        /// </summary>
        public DevExpress.Utils.DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Once shown, the ribbon is as tall as its tallest group (with room for a scroll bar).</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            var iGroups = 0;
            foreach (var oPage in Pages)
            {
                foreach (var oGroup in oPage.Groups)
                {
                    iGroups = Math.Max(iGroups, oGroup.Panel.GetPreferredSize(Size.Empty).Height + oGroup.Panel.Margin.Vertical);
                }
            }
            if (iGroups > 0)
            {
                Height = iGroups + _tabs.Height - _tabs.DisplayRectangle.Height + SystemInformation.HorizontalScrollBarHeight + 4;
            }
        }

        internal void AddPage(RibbonPage page)
        {
            _tabs.TabPages.Add(page.TabPage);
        }

        /// <summary>
        /// Raises ItemClick of the registered item whose ItemShortcut is these keys, if it can be
        /// clicked (enabled, not hidden, in a visible group). Returns whether one was raised.
        /// </summary>
        internal bool ProcessShortcut(Keys keyData)
        {
            foreach (var oItem in Items)
            {
                if (oItem.ItemShortcut != null && oItem.ItemShortcut.Key == keyData && oItem.CanClick)
                {
                    oItem.PerformClick();
                    return true;
                }
            }
            return false;
        }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly RibbonControl _ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            _ribbon = ribbon;
        }

        /// <summary>
        /// Only AddRange puts a page on a tab; a page given to the inherited List Add stays in the
        /// collection but is never shown, unlike DevExpress, which shows a page added either way.
        /// </summary>
        public void AddRange(RibbonPage[] pages)
        {
            foreach (var oPage in pages)
            {
                Add(oPage);
                _ribbon.AddPage(oPage);
            }
        }
    }

    public class RibbonPage : Component
    {
        internal readonly TabPage TabPage = new TabPage();
        private readonly FlowLayoutPanel _row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };

        public RibbonPage()
        {
            TabPage.Controls.Add(_row);
            Groups = new RibbonPageGroupCollection(this);
        }

        public string Name { get; set; }
        public RibbonPageGroupCollection Groups { get; }

        public string Text
        {
            get { return TabPage.Text; }
            set { TabPage.Text = value; }
        }

        internal void AddGroup(RibbonPageGroup group)
        {
            _row.Controls.Add(group.Panel);
        }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage _page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            _page = page;
        }

        /// <summary>
        /// As with pages, only AddRange places a group on the page; a group given to the inherited
        /// List Add is kept but never shown, unlike DevExpress.
        /// </summary>
        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (var oGroup in groups)
            {
                Add(oGroup);
                _page.AddGroup(oGroup);
            }
        }
    }

    public class RibbonPageGroup : Component
    {
        internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel
        {
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            Margin = new Padding(2, 2, 8, 2)
        };
        private readonly ToolStrip _strip = new ToolStrip
        {
            Dock = DockStyle.None,
            GripStyle = ToolStripGripStyle.Hidden,
            RenderMode = ToolStripRenderMode.System,
            CanOverflow = false
        };
        private readonly Label _caption = new Label
        {
            AutoSize = true,
            Anchor = AnchorStyles.Left | AnchorStyles.Right,
            TextAlign = ContentAlignment.MiddleCenter,
            ForeColor = SystemColors.GrayText
        };

        public RibbonPageGroup()
        {
            Panel.Controls.Add(_strip);
            Panel.Controls.Add(_caption);
            ItemLinks = new RibbonPageGroupItemLinks(this);
        }

        public string Name { get; set; }
        public RibbonPageGroupItemLinks ItemLinks { get; }

        public string Text
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Panel.Visible = value; }
        }

        private bool _visible = true;

        internal void AddLink(BarItem item)
        {
            item.Groups.Add(this);
            _strip.Items.Add(item.CreateLink());
        }
    }

    public class RibbonPageGroupItemLinks
    {
        private readonly RibbonPageGroup _group;

        internal RibbonPageGroupItemLinks(RibbonPageGroup group)
        {
            _group = group;
        }

        /// <summary>Shows the item in the group, after the links added before it.</summary>
        public void Add(BarItem item)
        {
            _group.AddLink(item);
        }
    }

    /// <summary>A form with a ribbon; the ribbon's item shortcuts work while the form is active.</summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Ribbon != null && Ribbon.ProcessShortcut(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
