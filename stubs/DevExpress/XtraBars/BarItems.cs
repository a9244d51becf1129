// Stand-in for DevExpress.XtraBars bar items (BarItem, BarButtonItem, shortcuts, ItemClick): plain WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItemImageUri
    {
        public string Uri { get; set; }
    }

    /// <summary>Pictures of an item; setting one redraws every link.</summary>
    public class BarItemImageOptions
    {
        private readonly BarItem _owner;
        private Image _image, _largeImage;

        internal BarItemImageOptions(BarItem owner)
        {
            _owner = owner;
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; _owner.UpdateLinks(); }
        }

        public Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; _owner.UpdateLinks(); }
        }

        // Kept for the callers; an SVG picture is not drawn by the plain buttons.
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }

        public BarItemImageUri ImageUri { get; } = new BarItemImageUri();
    }

    /// <summary>
    /// A command shown through links (buttons) in ribbon page groups. ItemClick is raised by a
    /// click on a link or by ItemShortcut, and never while the item is disabled or hidden.
    /// </summary>
    public class BarItem : Component
    {
        private string _caption = "", _hint;
        private BarShortcut _shortcut;
        private bool _enabled = true;
        private BarItemVisibility _visibility = BarItemVisibility.Always;
        private DevExpress.XtraBars.Ribbon.RibbonItemStyles _style;
        internal readonly List<ToolStripButton> Links = new List<ToolStripButton>();
        internal readonly List<DevExpress.XtraBars.Ribbon.RibbonPageGroup> Groups = new List<DevExpress.XtraBars.Ribbon.RibbonPageGroup>();

        public BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public BarShortcut ItemShortcut
        {
            get { return _shortcut; }
            set { _shortcut = value; UpdateLinks(); }
        }
        public BarItemImageOptions ImageOptions { get; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? ""; UpdateLinks(); }
        }

        public string Hint
        {
            get { return _hint; }
            set { _hint = value; UpdateLinks(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; UpdateLinks(); }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; UpdateLinks(); }
        }

        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle
        {
            get { return _style; }
            set { _style = value; UpdateLinks(); }
        }

        /// <summary>Enabled, not hidden, and shown in at least one visible group (if linked at all).</summary>
        internal bool CanClick
        {
            get
            {
                if (!_enabled || _visibility == BarItemVisibility.Never)
                {
                    return false;
                }
                return Groups.Count == 0 || Groups.Exists(g => g.Visible);
            }
        }

        internal void PerformClick()
        {
            if (CanClick)
            {
                ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        internal ToolStripButton CreateLink()
        {
            var oButton = new ToolStripButton();
            oButton.Click += (s, e) => PerformClick();
            Links.Add(oButton);
            UpdateLink(oButton);
            return oButton;
        }

        internal void UpdateLinks()
        {
            foreach (var oButton in Links)
            {
                UpdateLink(oButton);
            }
        }

        private void UpdateLink(ToolStripButton button)
        {
            var bSmall = (_style & (DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText
                | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)) != 0;
            // The caption is put on every link whatever RibbonStyle is, so SmallWithoutText still
            // shows text in this stub, unlike DevExpress, where that style hides the caption.
            button.Text = _caption;
            button.ToolTipText = string.IsNullOrEmpty(_hint) ? _caption : _hint;
            button.Enabled = _enabled;
            button.Visible = _visibility != BarItemVisibility.Never;
            button.Image = bSmall ? (ImageOptions.Image ?? ImageOptions.LargeImage) : (ImageOptions.LargeImage ?? ImageOptions.Image);
            button.DisplayStyle = button.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            button.TextImageRelation = bSmall ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
            button.ImageScaling = ToolStripItemImageScaling.None;
            if (_shortcut != null)
            {
                // The tooltip names the shortcut, e.g. "Save (Ctrl+S)".
                button.ToolTipText += " (" + TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(_shortcut.Key) + ")";
            }
        }
    }

    public class BarButtonItem : BarItem
    {
    }
}
