// Stand-in for DevExpress.XtraGrid.GridControl: a control hosting a DataGridView that its GridView fills.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource through MainView. The rows are drawn by an inner DataGridView;
    /// a footer line below it carries the column summaries.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int AutoFilterRowHandle = -2147483646;

        internal readonly GridDataGridView Grid = new GridDataGridView();
        internal readonly Label Footer = new Label
        {
            Dock = DockStyle.Bottom,
            Height = 22,
            TextAlign = ContentAlignment.MiddleLeft,
            BorderStyle = BorderStyle.FixedSingle,
            Visible = false
        };
        private object _dataSource;
        private BaseView _mainView;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(Footer);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value is GridView oView)
                {
                    oView.GridControl = this;
                }
            }
        }

        /// <summary>The rows: a list (List of T, BindingSource) or a list source (DataTable). Each set replaces every row.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                (_mainView as GridView)?.SetData(value);
            }
        }

        /// <summary>A print preview of the rows and columns as shown, from which the user may print.</summary>
        public void ShowRibbonPrintPreview()
        {
            (_mainView as GridView)?.ShowPrintPreview();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            (_mainView as GridView)?.LayoutChanged();
        }
    }

    /// <summary>
    /// The inner DataGridView; keys reach the view's KeyDown before the grid handles them.
    /// UserInput tells the view a current-cell change came from the mouse or keyboard.
    /// </summary>
    internal class GridDataGridView : DataGridView
    {
        internal GridView View;
        internal bool UserInput;

        internal GridDataGridView()
        {
            Dock = DockStyle.Fill;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (View != null && !IsCurrentCellInEditMode && View.RaiseKeyDown(keyData))
            {
                return true;
            }
            UserInput = true;
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            finally
            {
                UserInput = false;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            UserInput = true;
            try
            {
                return base.ProcessDialogKey(keyData);
            }
            finally
            {
                UserInput = false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            UserInput = true;
            try
            {
                base.OnKeyDown(e);
            }
            finally
            {
                UserInput = false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            UserInput = true;
            try
            {
                base.OnMouseDown(e);
            }
            finally
            {
                UserInput = false;
            }
        }
    }
}
