/*
 * Shows service dockets from a JobCardStore in a read-only grid. RefreshList reloads the grid when
 * the form loads, when the returned toggle changes, when the user presses Enter or the search
 * editor's button, and when Refresh or F5 is used. Each reload reads the current toggle and search
 * text, so the two filters always apply together. The FocusedDocket row feeds both open actions: the
 * docket opens as a modal dialog and reloads the list afterwards, while the job opens in a
 * separate window. The RowStyle handler draws rows whose Closed flag is set in grey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// Lists service dockets with who they're with.
    /// Open docket edits the existing record; Open jobcard lifts the
    /// selected docket's job into frmJobCardN.
    /// </summary>
    public class frmServiceDocketsN : RibbonForm
    {
        /// <summary>
        /// A single store serves every reload for the life of the form.
        /// </summary>
        private readonly JobCardStore _store = new JobCardStore();

        #region Initialise

        /// <summary>
        /// Sets up the toolbar icons.
        /// </summary>
        public frmServiceDocketsN()
        {
            InitializeComponent();

            // The icons are set after InitializeComponent because the bar items only exist once it
            // has run.
            JobCardUi.SetIcon(bbiOpen, "outlook%20inspired/open");
            JobCardUi.SetIcon(bbiOpenJob, "outlook%20inspired/task");
            JobCardUi.SetIcon(bbiRefresh, "dashboards/refreshalldatasources");
            JobCardUi.SetIcon(bbiPrintList, "outlook%20inspired/print");
            JobCardUi.SetIcon(bbiClose, "outlook%20inspired/close");
        }

        /// <summary>
        /// Loads the docket list once the form is shown.
        /// </summary>
        private void frmServiceDocketsN_Load(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Reloads the list honouring the show-returned toggle and the search
        /// text.
        /// </summary>
        private void RefreshList()
        {
            try
            {
                // The wait cursor is set inside the try so that the finally block always restores
                // it, even when loading throws.
                Cursor = Cursors.WaitCursor;

                // Both filters are read at call time, and the store does the filtering. If the
                // call throws, the assignment never happens and the grid keeps its previous rows.
                grdDockets.DataSource = _store.ListDockets(
                    chkShowReturned.Checked,
                    DetailEditors.Text(btnSearch));
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "load the service dockets", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Detail

        /// <summary>the docket row under the focus row handle</summary>
        private ServiceDocketRecord FocusedDocket
        {
            get
            {
                // This is null when the list is empty or the focused handle has no
                // ServiceDocketRecord behind it. Both callers check for null before using it.
                return gvDockets.GetFocusedRow() as ServiceDocketRecord;
            }
        }

        #endregion

        #region Selection handling

        /// <summary>
        /// Re-runs the search when the show-returned toggle changes.
        /// </summary>
        private void chkShowReturned_CheckedChanged(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Runs the search on the editor button.
        /// </summary>
        private void btnSearch_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Runs the search on Enter.
        /// </summary>
        private void btnSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from going on to the editor after the
                // search has run.
                e.SuppressKeyPress = true;
                RefreshList();
            }
        }

        /// <summary>
        /// Reloads the list, keeping the toggle and search text.
        /// </summary>
        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Opens the docket by double-clicking a row.
        /// </summary>
        private void gvDockets_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid coordinates
            // before hit testing. Double-clicks on column headers or on empty space below the rows
            // open nothing.
            if (gvDockets.CalcHitInfo(grdDockets.PointToClient(Control.MousePosition)).InRow)
            {
                OpenDocket();
            }
        }

        /// <summary>
        /// Opens the selected docket in frmServiceDocketN for editing.
        /// </summary>
        private void bbiOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenDocket();
        }

        /// <summary>
        /// Opens frmServiceDocketN on the selected docket and refreshes the list
        /// afterwards, in case the return was recorded from there.
        /// </summary>
        private void OpenDocket()
        {
            ServiceDocketRecord docket = FocusedDocket;

            // With no focused record, the dialog is not shown and the list is not reloaded.
            if (docket == null)
            {
                return;
            }

            // The using block disposes the dialog once it closes. ShowDialog blocks until then.
            using (frmServiceDocketN screen = new frmServiceDocketN())
            {
                // These values are set before ShowDialog so the screen has them when it loads.
                screen.fAction = 2;
                screen.IsNew = false;
                screen.iJobNumber = docket.JobNumber;
                screen.iServiceDocketNumber = docket.ServiceDocketNumber;

                screen.ShowDialog(this);
            }

            // The reload runs however the dialog was closed, so any change made there appears in
            // the list.
            RefreshList();
        }

        /// <summary>
        /// Lifts the selected docket's job into a new frmJobCardN.
        /// </summary>
        private void bbiOpenJob_ItemClick(object sender, ItemClickEventArgs e)
        {
            ServiceDocketRecord docket = FocusedDocket;

            // A docket with a null or blank job number does nothing when this is pressed.
            if (docket != null && !string.IsNullOrWhiteSpace(docket.JobNumber))
            {
                frmJobCardN screen = new frmJobCardN();
                screen.sJobNumber = docket.JobNumber;
                // This window is shown without an owner and without waiting, so the list is not
                // reloaded when it closes.
                screen.Show();
            }
        }

        /// <summary>
        /// Greys out the rows that have come back, so the dockets still out
        /// with a supplier are the ones that stand out.
        /// </summary>
        private void gvDockets_RowStyle(object sender, RowStyleEventArgs e)
        {
            // The as-cast gives null for a handle with no ServiceDocketRecord behind it, and such
            // a row keeps its default colour.
            ServiceDocketRecord docket = gvDockets.GetRow(e.RowHandle) as ServiceDocketRecord;

            // Only the text colour changes, so the selection and focus styling still apply to grey
            // rows.
            if (docket != null && docket.Closed)
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Prints the service docket list.
        /// </summary>
        private void bbiPrintList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The preview is built from the grid as it stands, with its current rows and layout.
            grdDockets.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void bbiClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private BarButtonItem bbiOpen;
        private BarButtonItem bbiOpenJob;
        private BarButtonItem bbiRefresh;
        private BarButtonItem bbiPrintList;
        private BarButtonItem bbiClose;
        private RibbonPage ribbonPageDockets;
        private RibbonPageGroup rpgOpen;
        private RibbonPageGroup rpgView;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private CheckEdit chkShowReturned;
        private ButtonEdit btnSearch;
        private DevExpress.XtraGrid.GridControl grdDockets;
        private GridView gvDockets;
        private GridColumn colDocketNumber;
        private GridColumn colRaised;
        private GridColumn colJob;
        private GridColumn colCustomer;
        private GridColumn colSupplier;
        private GridColumn colSerial;
        private GridColumn colModel;
        private GridColumn colCourier;
        private GridColumn colTracking;
        private GridColumn colSent;
        private GridColumn colBack;
        private GridColumn colClosed;
        private LayoutControlItem lciShowReturned;
        private LayoutControlItem lciSearch;
        private LayoutControlItem lciDockets;

        /// <summary>
        /// Laid out here: F5 is bound to Refresh, the grid's columns bind by FieldName to
        /// ServiceDocketRecord properties, and the footer counts dockets. The event subscriptions
        /// made here are the only link between the controls and the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenJob = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrintList = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClose = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageDockets = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgOpen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chkShowReturned = new DevExpress.XtraEditors.CheckEdit();
            this.btnSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.grdDockets = new DevExpress.XtraGrid.GridControl();
            this.gvDockets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocketNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRaised = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSupplier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCourier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTracking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lciShowReturned = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDockets = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowReturned.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDockets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDockets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShowReturned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDockets)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbiOpen,
            this.bbiOpenJob,
            this.bbiRefresh,
            this.bbiPrintList,
            this.bbiClose});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 6;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageDockets});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Size = new System.Drawing.Size(1180, 158);
            // 
            // bbiOpen
            // 
            this.bbiOpen.Caption = "Open docket";
            this.bbiOpen.Id = 1;
            this.bbiOpen.Name = "bbiOpen";
            this.bbiOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpen_ItemClick);
            // 
            // bbiOpenJob
            // 
            this.bbiOpenJob.Caption = "Open jobcard";
            this.bbiOpenJob.Id = 2;
            this.bbiOpenJob.Name = "bbiOpenJob";
            this.bbiOpenJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenJob_ItemClick);
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.Id = 3;
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefresh_ItemClick);
            // 
            // bbiPrintList
            // 
            this.bbiPrintList.Caption = "Print list";
            this.bbiPrintList.Id = 4;
            this.bbiPrintList.Name = "bbiPrintList";
            this.bbiPrintList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrintList_ItemClick);
            // 
            // bbiClose
            // 
            this.bbiClose.Caption = "Close";
            this.bbiClose.Id = 5;
            this.bbiClose.Name = "bbiClose";
            this.bbiClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClose_ItemClick);
            // 
            // ribbonPageDockets
            // 
            this.ribbonPageDockets.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgOpen,
            this.rpgView});
            this.ribbonPageDockets.Name = "ribbonPageDockets";
            this.ribbonPageDockets.Text = "Service dockets";
            // 
            // rpgOpen
            // 
            this.rpgOpen.ItemLinks.Add(this.bbiOpen);
            this.rpgOpen.ItemLinks.Add(this.bbiOpenJob);
            this.rpgOpen.Name = "rpgOpen";
            this.rpgOpen.Text = "Open";
            // 
            // rpgView
            // 
            this.rpgView.ItemLinks.Add(this.bbiRefresh);
            this.rpgView.ItemLinks.Add(this.bbiPrintList);
            this.rpgView.ItemLinks.Add(this.bbiClose);
            this.rpgView.Name = "rpgView";
            this.rpgView.Text = "View";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.chkShowReturned);
            this.layoutControl.Controls.Add(this.btnSearch);
            this.layoutControl.Controls.Add(this.grdDockets);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(1180, 560);
            this.layoutControl.TabIndex = 0;
            // 
            // chkShowReturned
            // 
            this.chkShowReturned.Location = new System.Drawing.Point(12, 12);
            this.chkShowReturned.MenuManager = this.ribbonControl;
            this.chkShowReturned.Name = "chkShowReturned";
            this.chkShowReturned.Properties.Caption = "Include dockets already back from the supplier";
            this.chkShowReturned.Size = new System.Drawing.Size(376, 20);
            this.chkShowReturned.StyleController = this.layoutControl;
            this.chkShowReturned.TabIndex = 0;
            this.chkShowReturned.CheckedChanged += new System.EventHandler(this.chkShowReturned_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(398, 12);
            this.btnSearch.MenuManager = this.ribbonControl;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.btnSearch.Properties.NullValuePrompt = "Docket, jobcard, customer, supplier, serial, model or tracking number";
            this.btnSearch.Size = new System.Drawing.Size(764, 20);
            this.btnSearch.StyleController = this.layoutControl;
            this.btnSearch.TabIndex = 1;
            this.btnSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSearch_ButtonClick);
            this.btnSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSearch_KeyDown);
            // 
            // grdDockets
            // 
            this.grdDockets.Location = new System.Drawing.Point(12, 36);
            this.grdDockets.MainView = this.gvDockets;
            this.grdDockets.MenuManager = this.ribbonControl;
            this.grdDockets.Name = "grdDockets";
            this.grdDockets.Size = new System.Drawing.Size(1150, 512);
            this.grdDockets.TabIndex = 2;
            this.grdDockets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDockets});
            // 
            // gvDockets
            // 
            this.gvDockets.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocketNumber,
            this.colRaised,
            this.colJob,
            this.colCustomer,
            this.colSupplier,
            this.colSerial,
            this.colModel,
            this.colCourier,
            this.colTracking,
            this.colSent,
            this.colBack,
            this.colClosed});
            this.gvDockets.GridControl = this.grdDockets;
            this.gvDockets.Name = "gvDockets";
            this.gvDockets.OptionsBehavior.Editable = false;
            this.gvDockets.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDockets.OptionsView.ShowAutoFilterRow = true;
            this.gvDockets.OptionsView.ShowFooter = true;
            this.gvDockets.OptionsView.ShowGroupPanel = true;
            this.gvDockets.DoubleClick += new System.EventHandler(this.gvDockets_DoubleClick);
            this.gvDockets.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvDockets_RowStyle);
            // 
            // colDocketNumber
            // 
            this.colDocketNumber.Caption = "Docket";
            this.colDocketNumber.FieldName = "ServiceDocketNumber";
            this.colDocketNumber.Name = "colDocketNumber";
            this.colDocketNumber.Visible = true;
            this.colDocketNumber.VisibleIndex = 0;
            this.colDocketNumber.Width = 80;
            this.colDocketNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ServiceDocketNumber", "{0} dockets")});
            // 
            // colRaised
            // 
            this.colRaised.Caption = "Raised";
            this.colRaised.DisplayFormat.FormatString = "d";
            this.colRaised.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRaised.FieldName = "RequestDate";
            this.colRaised.Name = "colRaised";
            this.colRaised.Visible = true;
            this.colRaised.VisibleIndex = 1;
            this.colRaised.Width = 80;
            // 
            // colJob
            // 
            this.colJob.Caption = "Jobcard";
            this.colJob.FieldName = "JobNumber";
            this.colJob.Name = "colJob";
            this.colJob.Visible = true;
            this.colJob.VisibleIndex = 2;
            this.colJob.Width = 80;
            // 
            // colCustomer
            // 
            this.colCustomer.Caption = "Customer";
            this.colCustomer.FieldName = "CustomerName";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 3;
            this.colCustomer.Width = 150;
            // 
            // colSupplier
            // 
            this.colSupplier.Caption = "Supplier";
            this.colSupplier.FieldName = "SupplierName";
            this.colSupplier.Name = "colSupplier";
            this.colSupplier.Visible = true;
            this.colSupplier.VisibleIndex = 4;
            this.colSupplier.Width = 160;
            // 
            // colSerial
            // 
            this.colSerial.Caption = "Serial";
            this.colSerial.FieldName = "SerialNumber";
            this.colSerial.Name = "colSerial";
            this.colSerial.Visible = true;
            this.colSerial.VisibleIndex = 5;
            this.colSerial.Width = 100;
            // 
            // colModel
            // 
            this.colModel.Caption = "Model";
            this.colModel.FieldName = "Model";
            this.colModel.Name = "colModel";
            this.colModel.Visible = true;
            this.colModel.VisibleIndex = 6;
            this.colModel.Width = 100;
            // 
            // colCourier
            // 
            this.colCourier.Caption = "Courier";
            this.colCourier.FieldName = "Courier";
            this.colCourier.Name = "colCourier";
            this.colCourier.Visible = true;
            this.colCourier.VisibleIndex = 7;
            this.colCourier.Width = 90;
            // 
            // colTracking
            // 
            this.colTracking.Caption = "Tracking";
            this.colTracking.FieldName = "TrackingNo";
            this.colTracking.Name = "colTracking";
            this.colTracking.Visible = true;
            this.colTracking.VisibleIndex = 8;
            this.colTracking.Width = 100;
            // 
            // colSent
            // 
            this.colSent.Caption = "Sent";
            this.colSent.DisplayFormat.FormatString = "d";
            this.colSent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSent.FieldName = "CourierDate";
            this.colSent.Name = "colSent";
            this.colSent.Visible = true;
            this.colSent.VisibleIndex = 9;
            this.colSent.Width = 80;
            // 
            // colBack
            // 
            this.colBack.Caption = "Back on";
            this.colBack.FieldName = "ReturnedDate";
            this.colBack.Name = "colBack";
            this.colBack.Visible = true;
            this.colBack.VisibleIndex = 10;
            this.colBack.Width = 110;
            // 
            // colClosed
            // 
            this.colClosed.Caption = "Back";
            this.colClosed.FieldName = "Closed";
            this.colClosed.Name = "colClosed";
            this.colClosed.Visible = true;
            this.colClosed.VisibleIndex = 11;
            this.colClosed.Width = 50;
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciShowReturned,
            this.lciSearch,
            this.lciDockets});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(1180, 560);
            this.layoutRoot.TextVisible = false;
            // 
            // lciShowReturned
            // 
            this.lciShowReturned.Control = this.chkShowReturned;
            this.lciShowReturned.Location = new System.Drawing.Point(0, 0);
            this.lciShowReturned.Name = "lciShowReturned";
            this.lciShowReturned.Size = new System.Drawing.Size(386, 24);
            this.lciShowReturned.TextVisible = false;
            // 
            // lciSearch
            // 
            this.lciSearch.Control = this.btnSearch;
            this.lciSearch.Location = new System.Drawing.Point(386, 0);
            this.lciSearch.Name = "lciSearch";
            this.lciSearch.Size = new System.Drawing.Size(774, 24);
            this.lciSearch.Text = "Search";
            this.lciSearch.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lciDockets
            // 
            this.lciDockets.Control = this.grdDockets;
            this.lciDockets.Location = new System.Drawing.Point(0, 24);
            this.lciDockets.Name = "lciDockets";
            this.lciDockets.Size = new System.Drawing.Size(1160, 516);
            this.lciDockets.TextVisible = false;
            // 
            // frmServiceDocketsN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 718);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmServiceDocketsN";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service dockets";
            this.Load += new System.EventHandler(this.frmServiceDocketsN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lciDockets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShowReturned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDockets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDockets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowReturned.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
