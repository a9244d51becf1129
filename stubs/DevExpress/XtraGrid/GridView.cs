// Stand-in for DevExpress.XtraGrid.Views (GridView, its event args, GridHitInfo): rows shown through the GridControl's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
        public string Name { get; set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel, OptionsCustomization.AllowGroup and
        /// OptionsSelection.EnableAppearanceFocusedCell are stored but not read by this view: there
        /// is no group panel to drag columns into, which DevExpress shows by default, and the
        /// focused cell is drawn as the DataGridView draws it.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>
    /// Shows the bound list through the columns' FieldNames. Row handles: data rows are 0..n-1 in
    /// the order shown (sorted, grouped, filtered), group rows are -1, -2, ... The focus is a
    /// handle; a rebind focuses the first row. Optional user sort by header click, one level of
    /// grouping (GroupIndex 0), a filter row, a count footer and in-place editing.
    /// </summary>
    public partial class GridView : BaseView, ISupportInitialize
    {
        private const int Invalid = GridControl.InvalidRowHandle;

        private GridControl _control;
        private IList _list = new object[0];
        private PropertyDescriptorCollection _props;
        private int[] _order = new int[0];
        private readonly List<int> _shown = new List<int>();
        private readonly List<string> _groups = new List<string>();
        private readonly Dictionary<GridColumn, string> _filters = new Dictionary<GridColumn, string>();
        private readonly Dictionary<FontStyle, Font> _fonts = new Dictionary<FontStyle, Font>();
        private GridColumn _sortColumn;
        private bool _sortDescending;
        private int _focus = Invalid;
        private int _init;
        private bool _syncing;
        private bool _inGridEvent;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        private DataGridView Grid
        {
            get { return _control?.Grid; }
        }

        private int RowOffset
        {
            get { return OptionsView.ShowAutoFilterRow ? 1 : 0; }
        }

        /// <summary>
        /// Only the column with the lowest non-negative GroupIndex groups the rows; a second
        /// grouped column stays an ordinary shown column, whereas DevExpress nests one group level
        /// for each grouped column.
        /// </summary>
        private GridColumn GroupColumn
        {
            get { return Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).FirstOrDefault(); }
        }

        public GridControl GridControl
        {
            get { return _control; }
            set
            {
                if (_control == value)
                {
                    return;
                }
                _control = value;
                if (value != null)
                {
                    Attach(value.Grid);
                    LayoutChanged();
                }
            }
        }

        #region Rows and focus

        /// <summary>Moves the focus; raises FocusedRowChanged when the handle changes.</summary>
        public int FocusedRowHandle
        {
            get { return _focus; }
            set
            {
                if (value == _focus || !IsValidHandle(value))
                {
                    return;
                }
                var iPrev = _focus;
                _focus = value;
                SyncCurrent();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(iPrev, value));
            }
        }

        public object GetFocusedRow()
        {
            return GetRow(_focus);
        }

        /// <summary>The bound object of a data row; null for group rows, the filter row and bad handles.</summary>
        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _order.Length ? _list[_order[rowHandle]] : null;
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            var iHandle = Array.IndexOf(_order, dataSourceIndex);
            return iHandle >= 0 ? iHandle : Invalid;
        }

        /// <summary>The first data row whose field equals the value, or a negative handle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (var iHandle = 0; iHandle < _order.Length; iHandle++)
            {
                var oValue = ValueOf(GetRow(iHandle), fieldName);
                if (Equals(oValue, value) || (oValue != null && value != null && oValue.ToString() == value.ToString()))
                {
                    return iHandle;
                }
            }
            return Invalid;
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle >= -_groups.Count;
        }

        /// <summary>Groups are always shown expanded, so there is nothing to open.</summary>
        public void ExpandAllGroups()
        {
        }

        /// <summary>Reads the bound list again, keeping the focused row where it still is.</summary>
        public void RefreshData()
        {
            Rebuild(false, GetFocusedRow());
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var oInfo = new GridHitInfo();
            if (Grid == null)
            {
                return oInfo;
            }
            var oHit = Grid.HitTest(point.X - Grid.Left, point.Y - Grid.Top);
            if (oHit.RowIndex >= 0 && (oHit.Type == DataGridViewHitTestType.Cell || oHit.Type == DataGridViewHitTestType.RowHeader))
            {
                oInfo.RowHandle = HandleAt(oHit.RowIndex);
                oInfo.InRow = oInfo.RowHandle != GridControl.AutoFilterRowHandle;
            }
            return oInfo;
        }

        private bool IsValidHandle(int handle)
        {
            return (handle >= 0 && handle < _order.Length) || IsGroupRow(handle)
                || (handle == GridControl.AutoFilterRowHandle && RowOffset > 0);
        }

        private int HandleAt(int gridRow)
        {
            if (gridRow < RowOffset)
            {
                return GridControl.AutoFilterRowHandle;
            }
            var iIndex = gridRow - RowOffset;
            return iIndex < _shown.Count ? _shown[iIndex] : Invalid;
        }

        private int GridRowOf(int handle)
        {
            if (handle == GridControl.AutoFilterRowHandle)
            {
                return RowOffset - 1;
            }
            var iIndex = _shown.IndexOf(handle);
            return iIndex < 0 ? -1 : iIndex + RowOffset;
        }

        #endregion

        #region Binding and building

        internal void SetData(object dataSource)
        {
            var oPrevRow = GetFocusedRow();
            var oList = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            _list = oList ?? new object[0];
            _props = oList == null ? null : ListBindingHelper.GetListItemProperties(oList);
            // The old order indexes the old list: it is dropped before anything reads the new one.
            _order = new int[0];
            Rebuild(true, null, oPrevRow);
        }

        internal void LayoutChanged()
        {
            Rebuild(true, GetFocusedRow());
        }

        /// <summary>
        /// Rebuilds the shown rows (and the grid's columns), then focuses the row object kept, or
        /// else the first row, raising FocusedRowChanged when the focused handle or row changes.
        /// </summary>
        private void Rebuild(bool columns, object keep)
        {
            Rebuild(columns, keep, GetFocusedRow());
        }

        private void Rebuild(bool columns, object keep, object prevRow)
        {
            if (_control == null || _init > 0)
            {
                return;
            }
            var iPrev = _focus;
            _syncing = true;
            try
            {
                if (columns)
                {
                    BuildColumns();
                }
                BuildRows();
            }
            finally
            {
                _syncing = false;
            }

            var iKeep = -1;
            for (var iHandle = 0; keep != null && iKeep < 0 && iHandle < _order.Length; iHandle++)
            {
                iKeep = ReferenceEquals(GetRow(iHandle), keep) ? iHandle : -1;
            }
            _focus = iKeep >= 0 ? iKeep : _order.Length > 0 ? 0 : Invalid;
            SyncCurrent();
            if (_focus != iPrev || !ReferenceEquals(prevRow, GetFocusedRow()))
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(iPrev, _focus));
            }
        }

        private void BuildColumns()
        {
            var oGrid = Grid;
            var oGroup = GroupColumn;
            oGrid.Columns.Clear();
            oGrid.ReadOnly = !OptionsBehavior.Editable && !OptionsView.ShowAutoFilterRow;
            oGrid.RowHeadersVisible = OptionsView.ShowIndicator;
            oGrid.SelectionMode = OptionsBehavior.Editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            oGrid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (var oColumn in Columns.Where(c => c.Visible && c != oGroup).OrderBy(c => c.VisibleIndex))
            {
                var tType = TypeOf(oColumn);
                DataGridViewColumn oGridColumn = tType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                oGridColumn.Tag = oColumn;
                oGridColumn.HeaderText = oColumn.Text;
                oGridColumn.Width = Math.Max(oColumn.Width, 20);
                oGridColumn.FillWeight = Math.Max(oColumn.Width, 20);
                oGridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                // Check boxes are flipped by CellClick, never by the grid's own editing.
                oGridColumn.ReadOnly = tType == typeof(bool);
                oGridColumn.ValueType = tType ?? typeof(string);
                oGridColumn.DefaultCellStyle.Format = FormatOf(oColumn, tType);
                if (oColumn == _sortColumn)
                {
                    oGridColumn.HeaderCell.SortGlyphDirection = _sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                }
                oGrid.Columns.Add(oGridColumn);
            }
        }

        private void BuildRows()
        {
            var oGrid = Grid;
            var oGroup = GroupColumn;
            IEnumerable<int> oIndexes = Enumerable.Range(0, _list.Count)
                .Where(i => _filters.All(f => string.IsNullOrEmpty(f.Value)
                    || DisplayText(_list[i], f.Key).IndexOf(f.Value, StringComparison.CurrentCultureIgnoreCase) >= 0));
            IOrderedEnumerable<int> oSorted = null;
            if (oGroup != null)
            {
                // Groups always follow the ascending order of the group value under ValueComparer;
                // DevExpress orders groups by the grouped column's SortOrder, which can be
                // descending.
                oSorted = oIndexes.OrderBy(i => ValueOf(_list[i], oGroup.FieldName), ValueComparer.Instance);
            }
            if (_sortColumn != null)
            {
                Func<int, object> fKey = i => ValueOf(_list[i], _sortColumn.FieldName);
                oSorted = oSorted == null
                    ? (_sortDescending ? oIndexes.OrderByDescending(fKey, ValueComparer.Instance) : oIndexes.OrderBy(fKey, ValueComparer.Instance))
                    : (_sortDescending ? oSorted.ThenByDescending(fKey, ValueComparer.Instance) : oSorted.ThenBy(fKey, ValueComparer.Instance));
            }
            _order = (oSorted ?? oIndexes).ToArray();

            _shown.Clear();
            _groups.Clear();
            object oLastKey = null;
            for (var iHandle = 0; iHandle < _order.Length; iHandle++)
            {
                if (oGroup != null)
                {
                    var oKey = ValueOf(GetRow(iHandle), oGroup.FieldName);
                    if (iHandle == 0 || ValueComparer.Instance.Compare(oKey, oLastKey) != 0)
                    {
                        _groups.Add(oGroup.Text + ": " + DisplayText(GetRow(iHandle), oGroup));
                        _shown.Add(-_groups.Count);
                    }
                    oLastKey = oKey;
                }
                _shown.Add(iHandle);
            }

            oGrid.Rows.Clear();
            if (oGrid.Columns.Count == 0)
            {
                return;
            }
            if (RowOffset > 0)
            {
                var oFilterRow = oGrid.Rows[oGrid.Rows.Add(oGrid.Columns.Cast<DataGridViewColumn>()
                    .Select(c => (object)(c is DataGridViewCheckBoxColumn ? null : FilterOf((GridColumn)c.Tag))).ToArray())];
                oFilterRow.DefaultCellStyle.BackColor = SystemColors.Info;
                oFilterRow.Frozen = true;
            }
            var aRows = new DataGridViewRow[_shown.Count];
            for (var i = 0; i < aRows.Length; i++)
            {
                var oRow = GetRow(_shown[i]);
                aRows[i] = new DataGridViewRow();
                aRows[i].CreateCells(oGrid, oGrid.Columns.Cast<DataGridViewColumn>()
                    .Select(c => oRow == null ? null : ValueOf(oRow, ((GridColumn)c.Tag).FieldName)).ToArray());
            }
            var eSizing = oGrid.AutoSizeColumnsMode;
            oGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            oGrid.Rows.AddRange(aRows);
            oGrid.AutoSizeColumnsMode = eSizing;
            UpdateFooter();
        }

        private void UpdateFooter()
        {
            var oFooter = _control.Footer;
            oFooter.Visible = OptionsView.ShowFooter;
            // The footer is one line built only from Count summaries, each given the number of
            // data rows left after filtering; DevExpress also computes Sum, Min, Max, Average and
            // Custom summaries and shows each under its own column, while here those other kinds
            // are left out.
            oFooter.Text = string.Join("    ", Columns.SelectMany(c => c.Summary)
                .Where(s => s.SummaryType == DevExpress.Data.SummaryItemType.Count)
                .Select(s => string.Format(s.DisplayFormat ?? "{0}", _order.Length)));
        }

        private string FilterOf(GridColumn column)
        {
            return _filters.TryGetValue(column, out var sText) ? sText : null;
        }

        /// <summary>Puts the grid's current cell on the focused handle (later, if inside a grid event).</summary>
        private void SyncCurrent()
        {
            var oGrid = Grid;
            if (oGrid == null)
            {
                return;
            }
            if (_inGridEvent && oGrid.IsHandleCreated)
            {
                oGrid.BeginInvoke(new Action(SyncCurrent));
                return;
            }
            _syncing = true;
            try
            {
                var iRow = GridRowOf(_focus);
                var oColumn = oGrid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (iRow < 0 || oColumn == null || iRow >= oGrid.Rows.Count)
                {
                    oGrid.ClearSelection();
                }
                else
                {
                    var iColumn = oGrid.CurrentCell != null && oGrid.CurrentCell.ColumnIndex >= 0 ? oGrid.CurrentCell.ColumnIndex : oColumn.Index;
                    oGrid.CurrentCell = oGrid.Rows[iRow].Cells[iColumn];
                    oGrid.Rows[iRow].Selected = !OptionsBehavior.Editable;
                }
            }
            catch (InvalidOperationException)
            {
                // The grid refuses to move while it commits an edit; the focus handle still holds.
            }
            finally
            {
                _syncing = false;
            }
        }

        #endregion

        #region Values

        private Type TypeOf(GridColumn column)
        {
            var oProp = _props?.Find(column.FieldName, true);
            if (oProp == null && _list.Count > 0 && _list[0] != null)
            {
                oProp = TypeDescriptor.GetProperties(_list[0]).Find(column.FieldName, true);
            }
            return oProp == null ? null : Nullable.GetUnderlyingType(oProp.PropertyType) ?? oProp.PropertyType;
        }

        private PropertyDescriptor PropertyOf(object row, string fieldName)
        {
            return _props?.Find(fieldName, true) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
        }

        /// <summary>The row's field value, with DBNull as null.</summary>
        private object ValueOf(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            var oValue = PropertyOf(row, fieldName)?.GetValue(row);
            return oValue is DBNull ? null : oValue;
        }

        private static string FormatOf(GridColumn column, Type type)
        {
            var sFormat = column.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(sFormat) && type == typeof(DateTime))
            {
                sFormat = "d";
            }
            return sFormat ?? "";
        }

        /// <summary>The cell's text as the grid shows it (for print, filter and group captions).</summary>
        internal string DisplayText(object row, GridColumn column)
        {
            var oValue = ValueOf(row, column.FieldName);
            if (oValue == null)
            {
                return "";
            }
            if (oValue is bool bValue)
            {
                return bValue ? "Yes" : "No";
            }
            var sFormat = FormatOf(column, oValue.GetType());
            return oValue is IFormattable oFormattable && sFormat.Length > 0
                ? oFormattable.ToString(sFormat, null)
                : Convert.ToString(oValue);
        }

        /// <summary>Raises RowStyle, then RowCellStyle, for one data cell and returns the look they set.</summary>
        internal AppearanceObject CellStyle(int rowHandle, GridColumn column)
        {
            var oLook = new AppearanceObject();
            // RowStyle is raised again for every cell, each time with a fresh appearance, and of
            // what the handlers set only ForeColor and FontStyleDelta take effect; DevExpress
            // raises RowStyle once per row and also paints back colours and the other appearance
            // settings.
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, oLook));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, ValueOf(GetRow(rowHandle), column.FieldName), oLook));
            return oLook;
        }

        internal Font StyledFont(Font font, FontStyle delta)
        {
            if (!_fonts.TryGetValue(delta, out var oFont))
            {
                oFont = new Font(font, font.Style | delta);
                _fonts[delta] = oFont;
            }
            return oFont;
        }

        /// <summary>Orders values as the grid sorts them: nulls first, like values by value, others by text.</summary>
        private class ValueComparer : IComparer<object>
        {
            internal static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                {
                    return x == null ? (y == null ? 0 : -1) : 1;
                }
                if (x.GetType() == y.GetType() && x is IComparable oComparable)
                {
                    return x is string ? string.Compare((string)x, (string)y, StringComparison.CurrentCultureIgnoreCase) : oComparable.CompareTo(y);
                }
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        #endregion

        #region Grid events

        private void Attach(GridDataGridView grid)
        {
            grid.View = this;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellFormatting += Grid_CellFormatting;
            grid.RowPostPaint += Grid_RowPostPaint;
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.CellBeginEdit += (s, e) => e.Cancel = !CanEdit(e.RowIndex, e.ColumnIndex);
            grid.CellClick += Grid_CellClick;
            grid.CellPainting += (s, e) =>
            {
                // No check box in the filter row: those columns are not filtered.
                if (e.RowIndex >= 0 && e.RowIndex < RowOffset && e.ColumnIndex >= 0 && grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    e.PaintBackground(e.CellBounds, false);
                    e.Handled = true;
                }
            };
            grid.CellValueChanged += Grid_CellValueChanged;
            // Values the grid cannot parse or format are dropped without any message, whereas
            // DevExpress by default tells the user about an invalid cell value.
            grid.DataError += (s, e) => e.ThrowException = false;
        }

        internal bool RaiseKeyDown(Keys keyData)
        {
            var oArgs = new KeyEventArgs(keyData);
            KeyDown?.Invoke(this, oArgs);
            return oArgs.Handled;
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing)
            {
                return;
            }
            var iRow = Grid.CurrentCellAddress.Y;
            if (!_control.Grid.UserInput)
            {
                // The grid moved by itself (shown, resized, rows changed): the focus stays put.
                if (iRow != GridRowOf(_focus))
                {
                    Later(SyncCurrent);
                }
                return;
            }
            var iHandle = iRow < 0 ? Invalid : HandleAt(iRow);
            if (iHandle == _focus)
            {
                return;
            }
            var iPrev = _focus;
            _focus = iHandle;
            _inGridEvent = true;
            try
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(iPrev, iHandle));
            }
            finally
            {
                _inGridEvent = false;
            }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || _syncing)
            {
                return;
            }
            var iHandle = HandleAt(e.RowIndex);
            if (iHandle < 0)
            {
                return;
            }
            var oLook = CellStyle(iHandle, (GridColumn)Grid.Columns[e.ColumnIndex].Tag);
            if (!oLook.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = oLook.ForeColor;
            }
            if (oLook.FontStyleDelta != FontStyle.Regular)
            {
                e.CellStyle.Font = StyledFont(e.CellStyle.Font ?? Grid.Font, oLook.FontStyleDelta);
            }
        }

        /// <summary>A group row is drawn as one band with its caption across the row.</summary>
        private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var iHandle = HandleAt(e.RowIndex);
            if (!IsGroupRow(iHandle))
            {
                return;
            }
            var oBounds = e.RowBounds;
            if (Grid.RowHeadersVisible)
            {
                oBounds.X += Grid.RowHeadersWidth;
                oBounds.Width -= Grid.RowHeadersWidth;
            }
            var bFocused = iHandle == _focus;
            e.Graphics.FillRectangle(bFocused ? SystemBrushes.Highlight : SystemBrushes.Control, oBounds);
            TextRenderer.DrawText(e.Graphics, _groups[-iHandle - 1], StyledFont(Grid.Font, FontStyle.Bold), oBounds,
                bFocused ? SystemColors.HighlightText : SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || !OptionsCustomization.AllowSort)
            {
                return;
            }
            var oColumn = (GridColumn)Grid.Columns[e.ColumnIndex].Tag;
            // Only one sort column is kept: a click on another header replaces it, a click on the
            // same header flips the direction, and no click clears the sort; DevExpress adds sort
            // columns with Shift+click and clears a column's sort with Ctrl+click.
            _sortDescending = oColumn == _sortColumn && !_sortDescending;
            _sortColumn = oColumn;
            Rebuild(true, GetFocusedRow());
        }

        private bool CanEdit(int gridRow, int gridColumn)
        {
            if (gridRow < 0 || gridColumn < 0)
            {
                return false;
            }
            var oColumn = (GridColumn)Grid.Columns[gridColumn].Tag;
            if (gridRow < RowOffset)
            {
                return OptionsCustomization.AllowFilter && !(Grid.Columns[gridColumn] is DataGridViewCheckBoxColumn);
            }
            return OptionsBehavior.Editable && oColumn.OptionsColumn.AllowEdit && HandleAt(gridRow) >= 0;
        }

        /// <summary>
        /// A committed edit: a filter-row edit refilters; a cell edit is written into the bound
        /// object's property, then CellValueChanged is raised once the grid is done with the edit.
        /// </summary>
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_syncing || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            var oColumn = (GridColumn)Grid.Columns[e.ColumnIndex].Tag;
            var oCell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.RowIndex < RowOffset)
            {
                _filters[oColumn] = Convert.ToString(oCell.Value);
                Later(() => Rebuild(false, GetFocusedRow()));
                return;
            }
            Commit(e.RowIndex, e.ColumnIndex, oCell.Value);
        }

        /// <summary>A click on a check box cell of an editable column flips the bound value.</summary>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= RowOffset && e.ColumnIndex >= 0 && Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn
                && CanEdit(e.RowIndex, e.ColumnIndex))
            {
                var oColumn = (GridColumn)Grid.Columns[e.ColumnIndex].Tag;
                Commit(e.RowIndex, e.ColumnIndex, !(ValueOf(GetRow(HandleAt(e.RowIndex)), oColumn.FieldName) as bool? ?? false));
            }
        }

        private void Commit(int gridRow, int gridColumn, object value)
        {
            var oColumn = (GridColumn)Grid.Columns[gridColumn].Tag;
            var iHandle = HandleAt(gridRow);
            var oRow = GetRow(iHandle);
            var oProp = oRow == null ? null : PropertyOf(oRow, oColumn.FieldName);
            object oValue = null;
            if (oProp != null && !oProp.IsReadOnly && CanEdit(gridRow, gridColumn))
            {
                var tType = Nullable.GetUnderlyingType(oProp.PropertyType) ?? oProp.PropertyType;
                oValue = value == null || value is DBNull ? null : Convert.ChangeType(value, tType);
                oProp.SetValue(oRow, oValue);
                // CellValueChanged is posted with BeginInvoke once the grid has a handle, so it
                // fires after the grid finishes the edit rather than during the posting, as it
                // does in DevExpress; the value passed is the one converted to the property type.
                Later(() => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(iHandle, oColumn, oValue)));
            }
            // The cell shows the bound value: the new one, or the old one when the edit was refused.
            _syncing = true;
            Grid.Rows[gridRow].Cells[gridColumn].Value = ValueOf(oRow, oColumn.FieldName);
            _syncing = false;
        }

        /// <summary>Runs the action after the grid's current event, so handlers may rebind.</summary>
        private void Later(Action action)
        {
            if (Grid.IsHandleCreated)
            {
                Grid.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion

        void ISupportInitialize.BeginInit()
        {
            _init++;
        }

        void ISupportInitialize.EndInit()
        {
            if (--_init == 0)
            {
                LayoutChanged();
            }
        }
    }
}
