// Stand-in for DevExpress.XtraGrid.Columns (GridColumn) and the grid summary items: plain column descriptions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        /// <summary>
        /// These are internal fields set only by the constructor, while the library exposes
        /// SummaryType, FieldName and DisplayFormat as public read/write properties.
        /// </summary>
        internal DevExpress.Data.SummaryItemType SummaryType;
        internal string FieldName;
        internal string DisplayFormat;
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumnSummaryCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            base.AddRange(items);
        }
    }

    /// <summary>
    /// One column of a GridView: shows (and, where allowed, edits) the row property named by
    /// FieldName. Hidden until Visible is set; a change redraws the view.
    /// </summary>
    public class GridColumn
    {
        private string _caption = "";
        private bool _visible;
        private int _visibleIndex = -1, _width = 75, _groupIndex = -1;

        internal GridView View;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
        public GridColumnSummaryCollection Summary { get; } = new GridColumnSummaryCollection();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; _visible = value >= 0; Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        /// <summary>0 groups the view's rows by this column; -1 (the default) does not.</summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; Changed(); }
        }

        internal string Text
        {
            get { return _caption.Length > 0 ? _caption : FieldName; }
        }

        private void Changed()
        {
            View?.LayoutChanged();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var oColumn in columns)
            {
                Add(oColumn);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
            _view.LayoutChanged();
        }
    }
}
