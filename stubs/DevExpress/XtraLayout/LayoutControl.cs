// Stand-in for DevExpress.XtraLayout.LayoutControl: places its controls by the items' designer positions.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public class OptionsItemText
    {
        /// <summary>
        /// Stored but never read in this stub, so captions line up in one column per group only,
        /// whereas DevExpress can align them across the whole layout control.
        /// </summary>
        public TextAlignMode TextAlignMode { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    // Groups become panels, group boxes and tab controls; each item's control and caption are placed in its
    // group at the item's designer rectangle, scaled to the space the group really has (never below the designed
    // size: the control scrolls instead). Single-line editors and buttons keep their own height.
    public class LayoutControl : ScrollableControl, ISupportInitialize, IStyleController
    {
        private const int Pad = 4;
        private int _init;
        private bool _building;
        private Panel _rootPanel;

        public LayoutControl()
        {
            OptionsItemText = new OptionsItemText();
            OptionsCustomizationForm = new OptionsCustomizationForm();
            AutoScroll = true;
        }

        public LayoutControlGroup Root { get; set; }
        public OptionsItemText OptionsItemText { get; private set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; private set; }

        public void BeginInit() { _init++; }

        public void EndInit()
        {
            if (--_init <= 0) { _init = 0; Build(); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_init > 0 || Root == null || _building) return;
            if (_rootPanel == null) Build();
            Arrange();
        }

        private void Build()
        {
            // Build runs only once, so items added to Root afterwards get no controls here, while
            // DevExpress also shows items added to a live layout.
            if (_rootPanel != null || Root == null || _building) return;
            var panel = new Panel();
            Root.Host = panel;
            _building = true;
            try { Fill(Root, panel); }
            finally { _building = false; }
            _rootPanel = panel;
            Controls.Add(panel);
            Root.ShowState();
            Arrange();
        }

        // Creates the containers and labels of a group's items inside host.
        private void Fill(LayoutControlGroup group, Control host)
        {
            foreach (var item in group.Items.List)
            {
                var lci = item as LayoutControlItem;
                var sub = item as LayoutControlGroup;
                var tabbed = item as TabbedControlGroup;
                if (lci != null)
                {
                    if (lci.Control != null) host.Controls.Add(lci.Control);
                    if (lci.TextVisible)
                    {
                        // Captions are separate Label child controls in this stub, whereas
                        // DevExpress draws item text itself.
                        lci.Label = new Label { AutoSize = false, Text = lci.Text, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                        host.Controls.Add(lci.Label);
                    }
                }
                else if (sub != null)
                {
                    sub.Host = sub.GroupBordersVisible ? (Control)new GroupBox() : new Panel();
                    host.Controls.Add(sub.Host);
                    Fill(sub, sub.Host);
                    sub.ShowText();
                }
                else if (tabbed != null)
                {
                    var tc = new TabControl();
                    tabbed.Control = tc;
                    foreach (LayoutControlGroup page in tabbed.TabPages.List)
                    {
                        page.Tabs = tabbed;
                        page.Host = new TabPage();
                        Fill(page, page.Host);
                        page.ShowText();
                        page.Placed = true;
                    }
                    host.Controls.Add(tc);
                    tabbed.ShowPages();
                    tc.SelectedIndexChanged += (s, e) =>
                    {
                        var g = tabbed.TabPages.List.OfType<LayoutControlGroup>().FirstOrDefault(p => p.Host == tc.SelectedTab);
                        if (g != null) tabbed.SelectedTabPage = g;
                    };
                    foreach (LayoutControlGroup page in tabbed.TabPages.List) page.ShowState();
                }
                item.Placed = true;
                item.ShowState();
            }
        }

        private void Arrange()
        {
            if (_rootPanel == null) return;
            var design = Extent(Root);
            var size = new Size(Math.Max(ClientSize.Width, design.Width + 2 * Pad), Math.Max(ClientSize.Height, design.Height + 2 * Pad));
            _rootPanel.Bounds = new Rectangle(AutoScrollPosition, size);
            Place(Root, new Rectangle(Pad, Pad, size.Width - 2 * Pad, size.Height - 2 * Pad));
        }

        private static Size Extent(LayoutControlGroup group)
        {
            int w = 1, h = 1;
            foreach (var item in group.Items.List)
            {
                w = Math.Max(w, item.Location.X + item.Size.Width);
                h = Math.Max(h, item.Location.Y + item.Size.Height);
            }
            return new Size(w, h);
        }

        // Places a group's items within area (coordinates of the group's container).
        private void Place(LayoutControlGroup group, Rectangle area)
        {
            var design = Extent(group);
            // Left captions of a group share one column, wide enough for the longest.
            int labels = 0;
            foreach (var lci in group.Items.List.OfType<LayoutControlItem>())
                if (lci.Label != null && lci.TextLocation != Locations.Top && lci.TextLocation != Locations.Right)
                    labels = Math.Max(labels, LabelWidth(lci));
            double sx = (double)area.Width / design.Width, sy = (double)area.Height / design.Height;
            foreach (var item in group.Items.List)
            {
                int x0 = area.X + (int)(item.Location.X * sx), y0 = area.Y + (int)(item.Location.Y * sy);
                int x1 = area.X + (int)((item.Location.X + item.Size.Width) * sx), y1 = area.Y + (int)((item.Location.Y + item.Size.Height) * sy);
                var r = new Rectangle(x0, y0, Math.Max(5, x1 - x0), Math.Max(5, y1 - y0));
                var lci = item as LayoutControlItem;
                var sub = item as LayoutControlGroup;
                var tabbed = item as TabbedControlGroup;
                if (lci != null) PlaceItem(lci, Rectangle.Inflate(r, -2, -2), item.Size.Height - 4, labels);
                else if (sub != null)
                {
                    sub.Host.Bounds = Rectangle.Inflate(r, -2, -2);
                    Place(sub, Inner(sub.Host));
                }
                else if (tabbed != null)
                {
                    tabbed.Control.Bounds = Rectangle.Inflate(r, -2, -2);
                    var page = tabbed.Control.DisplayRectangle;
                    foreach (LayoutControlGroup g in tabbed.TabPages.List)
                        Place(g, new Rectangle(Pad, Pad, page.Width - 2 * Pad, page.Height - 2 * Pad));
                }
            }
        }

        private static Rectangle Inner(Control c)
        {
            var r = c is GroupBox ? c.DisplayRectangle : new Rectangle(Point.Empty, c.ClientSize);
            return Rectangle.Inflate(r, -Pad, -Pad);
        }

        private int LabelWidth(LayoutControlItem item)
        {
            return Math.Max(item.TextSize.Width, TextRenderer.MeasureText(item.Text ?? "", Font).Width);
        }

        private void PlaceItem(LayoutControlItem item, Rectangle r, int designHeight, int labels)
        {
            var c = item.Control;
            var label = item.Label;
            if (label != null)
            {
                int tw = item.TextAlignMode == TextAlignModeItem.AutoSize || labels == 0 ? LabelWidth(item) : labels;
                int th = Math.Max(item.TextSize.Height, Font.Height) + 2;
                switch (item.TextLocation)
                {
                    case Locations.Top:
                        label.Bounds = new Rectangle(r.X, r.Y, r.Width, th);
                        r = new Rectangle(r.X, r.Y + th + 2, r.Width, Math.Max(1, r.Height - th - 2));
                        break;
                    case Locations.Right:
                        label.Bounds = new Rectangle(r.Right - tw, r.Y, tw, r.Height);
                        r.Width = Math.Max(1, r.Width - tw - item.TextToControlDistance);
                        break;
                    default:
                        label.Bounds = new Rectangle(r.X, r.Y, tw, r.Height);
                        r = new Rectangle(r.X + tw + item.TextToControlDistance, r.Y, Math.Max(1, r.Width - tw - item.TextToControlDistance), r.Height);
                        break;
                }
            }
            if (c == null) return;
            bool fixedHeight = (c is BaseEdit && !(c is MemoEdit)) || c is SimpleButton;
            int h = Math.Min(r.Height, Math.Min(designHeight, c is SimpleButton ? 24 : 20));
            if (fixedHeight && r.Height > h)
            {
                // Centred in a row scaled up a little; at the top of an item designed taller.
                r = new Rectangle(r.X, designHeight > 2 * h ? r.Y : r.Y + (r.Height - h) / 2, r.Width, h);
                if (label != null && item.TextLocation != Locations.Top) label.Bounds = new Rectangle(label.Left, r.Y, label.Width, h);
            }
            c.Bounds = r;
        }
    }
}
