/*
 * Lists outbound trips to gunsmiths in a grid and reloads the whole list from the store whenever a
 * filter changes. The check box and both date editors reload on change. The search text reloads
 * only on the search box's button or Return, and F5 or Refresh always reloads. Opening a trip
 * shows a modal editor on the same store and reloads afterwards. Opening the job card shows a
 * separate modeless form and reloads nothing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;

using BralaTia.Data;

namespace BralaTia {

	/// <summary>
	/// Outbound trips to gunsmiths: filter-as-you-type, double-click to open the trip editor.
	/// </summary>
	public class frmGunsmithDispatchesN : RibbonForm {

		/// <summary>
		/// True only while Load sets the default filters, so the change events those assignments
		/// raise don't each reload the list.
		/// </summary>
		private bool _loading;

		/// <summary>
		/// One store serves this list and every trip editor opened from it.
		/// </summary>
		private readonly JobCardStore _store = new JobCardStore();

		public frmGunsmithDispatchesN() {
			InitializeComponent();
			JobCardUi.SetIcon(bbiOpen, "outlook%20inspired/open");
			JobCardUi.SetIcon(bbiOpenJob, "outlook%20inspired/task");
			JobCardUi.SetIcon(bbiRefresh, "dashboards/refreshalldatasources");
			JobCardUi.SetIcon(bbiPrintList, "outlook%20inspired/print");
			JobCardUi.SetIcon(bbiClose, "outlook%20inspired/close");
		}

		/// <summary>
		/// Defaults are items not back, sent within the last six months. AddMonths keeps the day of
		/// month and clamps it to the target month's last day where that day doesn't exist. The
		/// single RefreshList at the end replaces the reloads suppressed by _loading.
		/// </summary>
		private void frmGunsmithDispatchesN_Load(object sender, EventArgs e) {
			_loading = true;
			chkNotBack.Checked = true;
			dteFrom.EditValue = DateTime.Today.AddMonths(-6);
			_loading = false;
			RefreshList();
		}

		/// <summary>
		/// If ListDispatches throws, the assignment never runs, so the grid keeps its previous rows
		/// while the error is reported. The finally block restores the cursor in both cases.
		/// </summary>
		private void RefreshList() {
			try {
				Cursor = Cursors.WaitCursor;
				grdTrips.DataSource = _store.ListDispatches(DetailEditors.Date(dteFrom), DetailEditors.Date(dteTo),
					chkNotBack.Checked, DetailEditors.Text(btnSearch));
			}
			catch (Exception error) {
				JobCardUi.Error(this, "load the gunsmith dispatches", error);
			}
			finally {
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Null when no row is focused or the focused row isn't a GunsmithDispatchRecord, so
		/// callers must check before use.
		/// </summary>
		private GunsmithDispatchRecord FocusedTrip {
			get { return gvTrips.GetFocusedRow() as GunsmithDispatchRecord; }
		}

		/// <summary>
		/// Handles the check box and both date editors.
		/// </summary>
		private void filter_Changed(object sender, EventArgs e) {
			if (!_loading) {
				RefreshList();
			}
		}

		private void btnSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			RefreshList();
		}

		private void btnSearch_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				// Keeps the Return key from reaching the editor or form, so it only runs the
				// search.
				e.SuppressKeyPress = true;
				RefreshList();
			}
		}

		private void bbiRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			RefreshList();
		}

		private void gvTrips_DoubleClick(object sender, EventArgs e) {
			// The hit test ignores double-clicks on column headers or empty space, so only a data
			// row opens a trip.
			var info = gvTrips.CalcHitInfo(grdTrips.PointToClient(MousePosition));
			if (info.InRow) {
				OpenTrip();
			}
		}

		private void bbiOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			OpenTrip();
		}

		private void OpenTrip() {
			var row = FocusedTrip;
			if (row == null) {
				return;
			}

			// The modal editor is disposed on return, and the list reloads whatever the dialog
			// result, so changes made there appear.
			using (var edit = new frmGunsmithDispatchN(_store, row.JobNumber, row.ID)) {
				edit.ShowDialog(this);
			}
			RefreshList();
		}

		private void bbiOpenJob_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			var row = FocusedTrip;
			if (row == null) {
				return;
			}

			// The job card is modeless and this form doesn't dispose it, so it lives on after this
			// list closes.
			var job = new frmJobCardN { sJobNumber = row.JobNumber };
			job.Show();
		}

		/// <summary>
		/// Runs for each row as it is painted. Received rows turn grey, and other rows keep the
		/// default colour.
		/// </summary>
		private void gvTrips_RowStyle(object sender, RowStyleEventArgs e) {
			var row = gvTrips.GetRow(e.RowHandle) as GunsmithDispatchRecord;
			if (row != null && row.Received) {
				e.Appearance.ForeColor = System.Drawing.Color.Gray;
			}
		}

		private void bbiPrintList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Prints the grid as currently shown, including any grouping and auto-filter, not the
			// full store list.
			grdTrips.ShowRibbonPrintPreview();
		}

		private void bbiClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region "Designer-style construction"

		/// <summary>
		/// Builds the ribbon, filter bar and grid. The Jobcard column's footer counts the rows
		/// shown.
		/// </summary>
		private void InitializeComponent() {
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.bbiOpen = new DevExpress.XtraBars.BarButtonItem();
			this.bbiOpenJob = new DevExpress.XtraBars.BarButtonItem();
			this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.bbiPrintList = new DevExpress.XtraBars.BarButtonItem();
			this.bbiClose = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageTrips = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.rpgOpen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			this.chkNotBack = new DevExpress.XtraEditors.CheckEdit();
			this.dteFrom = new DevExpress.XtraEditors.DateEdit();
			this.dteTo = new DevExpress.XtraEditors.DateEdit();
			this.btnSearch = new DevExpress.XtraEditors.ButtonEdit();
			this.grdTrips = new DevExpress.XtraGrid.GridControl();
			this.gvTrips = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colJob = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGunsmith = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTheirJob = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTheirStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSentBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBack = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colReceivedBy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lciNotBack = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciFrom = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciTo = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciSearch = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciTrips = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNotBack.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdTrips)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTrips)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNotBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTrips)).BeginInit();
			this.SuspendLayout();
			// ribbonControl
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
            this.ribbonPageTrips});
			this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl.ShowToolbarCustomizeItem = false;
			this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.ribbonControl.Size = new System.Drawing.Size(1150, 158);
			// 
			// bbiOpen
			// 
			this.bbiOpen.Caption = "Open dispatch";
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
			// ribbonPageTrips
			// 
			this.ribbonPageTrips.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgOpen,
            this.rpgView});
			this.ribbonPageTrips.Name = "ribbonPageTrips";
			this.ribbonPageTrips.Text = "Gunsmith dispatches";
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
			this.layoutControl.Controls.Add(this.chkNotBack);
			this.layoutControl.Controls.Add(this.dteFrom);
			this.layoutControl.Controls.Add(this.dteTo);
			this.layoutControl.Controls.Add(this.btnSearch);
			this.layoutControl.Controls.Add(this.grdTrips);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 158);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
			this.layoutControl.Root = this.layoutRoot;
			this.layoutControl.Size = new System.Drawing.Size(1150, 540);
			this.layoutControl.TabIndex = 0;
			// 
			// layoutRoot
			// 
			this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutRoot.GroupBordersVisible = false;
			this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNotBack,
            this.lciFrom,
            this.lciTo,
            this.lciSearch,
            this.lciTrips});
			this.layoutRoot.Name = "layoutRoot";
			this.layoutRoot.Size = new System.Drawing.Size(1150, 540);
			this.layoutRoot.TextVisible = false;
			// 
			// chkNotBack
			// 
			this.chkNotBack.Location = new System.Drawing.Point(12, 12);
			this.chkNotBack.MenuManager = this.ribbonControl;
			this.chkNotBack.Name = "chkNotBack";
			this.chkNotBack.Properties.Caption = "Only items not back yet";
			this.chkNotBack.Size = new System.Drawing.Size(216, 20);
			this.chkNotBack.StyleController = this.layoutControl;
			this.chkNotBack.TabIndex = 0;
			this.chkNotBack.CheckedChanged += new System.EventHandler(this.filter_Changed);
			// 
			// dteFrom
			// 
			this.dteFrom.EditValue = null;
			this.dteFrom.Location = new System.Drawing.Point(238, 12);
			this.dteFrom.MenuManager = this.ribbonControl;
			this.dteFrom.Name = "dteFrom";
			this.dteFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteFrom.Size = new System.Drawing.Size(216, 20);
			this.dteFrom.StyleController = this.layoutControl;
			this.dteFrom.TabIndex = 1;
			this.dteFrom.EditValueChanged += new System.EventHandler(this.filter_Changed);
			// 
			// dteTo
			// 
			this.dteTo.EditValue = null;
			this.dteTo.Location = new System.Drawing.Point(464, 12);
			this.dteTo.MenuManager = this.ribbonControl;
			this.dteTo.Name = "dteTo";
			this.dteTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dteTo.Size = new System.Drawing.Size(216, 20);
			this.dteTo.StyleController = this.layoutControl;
			this.dteTo.TabIndex = 2;
			this.dteTo.EditValueChanged += new System.EventHandler(this.filter_Changed);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(690, 12);
			this.btnSearch.MenuManager = this.ribbonControl;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
			this.btnSearch.Properties.NullValuePrompt = "Jobcard, gunsmith, their jobcard or customer";
			this.btnSearch.Size = new System.Drawing.Size(442, 20);
			this.btnSearch.StyleController = this.layoutControl;
			this.btnSearch.TabIndex = 3;
			this.btnSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSearch_ButtonClick);
			this.btnSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSearch_KeyDown);
			// 
			// grdTrips
			// 
			this.grdTrips.Location = new System.Drawing.Point(12, 36);
			this.grdTrips.MainView = this.gvTrips;
			this.grdTrips.MenuManager = this.ribbonControl;
			this.grdTrips.Name = "grdTrips";
			this.grdTrips.Size = new System.Drawing.Size(1120, 492);
			this.grdTrips.TabIndex = 4;
			this.grdTrips.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTrips});
			// 
			// gvTrips
			// 
			this.gvTrips.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJob,
            this.colCustomer,
            this.colGunsmith,
            this.colSent,
            this.colStage,
            this.colTheirJob,
            this.colTheirStatus,
            this.colSentBy,
            this.colBack,
            this.colReceivedBy});
			this.gvTrips.GridControl = this.grdTrips;
			this.gvTrips.Name = "gvTrips";
			this.gvTrips.OptionsBehavior.Editable = false;
			this.gvTrips.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvTrips.OptionsView.ShowGroupPanel = true;
			this.gvTrips.OptionsView.ShowAutoFilterRow = true;
			this.gvTrips.OptionsView.ShowFooter = true;
			this.gvTrips.DoubleClick += new System.EventHandler(this.gvTrips_DoubleClick);
			this.gvTrips.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTrips_RowStyle);
			// 
			// colJob
			// 
			this.colJob.Caption = "Jobcard";
			this.colJob.FieldName = "JobNumber";
			this.colJob.Name = "colJob";
			this.colJob.Visible = true;
			this.colJob.VisibleIndex = 0;
			this.colJob.Width = 80;
			this.colJob.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "JobNumber", "{0} dispatches")});
			// 
			// colCustomer
			// 
			this.colCustomer.Caption = "Customer";
			this.colCustomer.FieldName = "CustomerName";
			this.colCustomer.Name = "colCustomer";
			this.colCustomer.Visible = true;
			this.colCustomer.VisibleIndex = 1;
			this.colCustomer.Width = 160;
			// 
			// colGunsmith
			// 
			this.colGunsmith.Caption = "Gunsmith";
			this.colGunsmith.FieldName = "GunsmithName";
			this.colGunsmith.Name = "colGunsmith";
			this.colGunsmith.Visible = true;
			this.colGunsmith.VisibleIndex = 2;
			this.colGunsmith.Width = 170;
			// 
			// colSent
			// 
			this.colSent.Caption = "Sent";
			this.colSent.FieldName = "DateOut";
			this.colSent.DisplayFormat.FormatString = "d";
			this.colSent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSent.Name = "colSent";
			this.colSent.Visible = true;
			this.colSent.VisibleIndex = 3;
			this.colSent.Width = 85;
			// 
			// colStage
			// 
			this.colStage.Caption = "Stage";
			this.colStage.FieldName = "Stage";
			this.colStage.Name = "colStage";
			this.colStage.Visible = true;
			this.colStage.VisibleIndex = 4;
			this.colStage.Width = 120;
			// 
			// colTheirJob
			// 
			this.colTheirJob.Caption = "Their jobcard";
			this.colTheirJob.FieldName = "GunSmithJobNumber";
			this.colTheirJob.Name = "colTheirJob";
			this.colTheirJob.Visible = true;
			this.colTheirJob.VisibleIndex = 5;
			this.colTheirJob.Width = 90;
			// 
			// colTheirStatus
			// 
			this.colTheirStatus.Caption = "Their status";
			this.colTheirStatus.FieldName = "Status";
			this.colTheirStatus.Name = "colTheirStatus";
			this.colTheirStatus.Visible = true;
			this.colTheirStatus.VisibleIndex = 6;
			this.colTheirStatus.Width = 95;
			// 
			// colSentBy
			// 
			this.colSentBy.Caption = "Sent by";
			this.colSentBy.FieldName = "DispatchedBy";
			this.colSentBy.Name = "colSentBy";
			this.colSentBy.Visible = true;
			this.colSentBy.VisibleIndex = 7;
			this.colSentBy.Width = 90;
			// 
			// colBack
			// 
			this.colBack.Caption = "Back";
			this.colBack.FieldName = "DateBack";
			this.colBack.DisplayFormat.FormatString = "d";
			this.colBack.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colBack.Name = "colBack";
			this.colBack.Visible = true;
			this.colBack.VisibleIndex = 8;
			this.colBack.Width = 85;
			// 
			// colReceivedBy
			// 
			this.colReceivedBy.Caption = "Received by";
			this.colReceivedBy.FieldName = "ReceivedBy";
			this.colReceivedBy.Name = "colReceivedBy";
			this.colReceivedBy.Visible = true;
			this.colReceivedBy.VisibleIndex = 9;
			this.colReceivedBy.Width = 90;
			// 
			// lciNotBack
			// 
			this.lciNotBack.Control = this.chkNotBack;
			this.lciNotBack.Location = new System.Drawing.Point(0, 0);
			this.lciNotBack.Name = "lciNotBack";
			this.lciNotBack.Size = new System.Drawing.Size(226, 24);
			this.lciNotBack.TextVisible = false;
			// 
			// lciFrom
			// 
			this.lciFrom.Control = this.dteFrom;
			this.lciFrom.Location = new System.Drawing.Point(226, 0);
			this.lciFrom.Name = "lciFrom";
			this.lciFrom.Size = new System.Drawing.Size(226, 24);
			this.lciFrom.Text = "Sent from";
			this.lciFrom.TextSize = new System.Drawing.Size(56, 13);
			// 
			// lciTo
			// 
			this.lciTo.Control = this.dteTo;
			this.lciTo.Location = new System.Drawing.Point(452, 0);
			this.lciTo.Name = "lciTo";
			this.lciTo.Size = new System.Drawing.Size(226, 24);
			this.lciTo.Text = "Sent to";
			this.lciTo.TextSize = new System.Drawing.Size(50, 13);
			// 
			// lciSearch
			// 
			this.lciSearch.Control = this.btnSearch;
			this.lciSearch.Location = new System.Drawing.Point(678, 0);
			this.lciSearch.Name = "lciSearch";
			this.lciSearch.Size = new System.Drawing.Size(452, 24);
			this.lciSearch.Text = "Search";
			this.lciSearch.TextSize = new System.Drawing.Size(50, 13);
			// 
			// lciTrips
			// 
			this.lciTrips.Control = this.grdTrips;
			this.lciTrips.Location = new System.Drawing.Point(0, 24);
			this.lciTrips.Name = "lciTrips";
			this.lciTrips.Size = new System.Drawing.Size(1130, 496);
			this.lciTrips.TextVisible = false;
			// 
			// frmGunsmithDispatchesN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1150, 698);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.ribbonControl);
			this.Name = "frmGunsmithDispatchesN";
			this.Ribbon = this.ribbonControl;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gunsmith dispatches";
			this.Load += new System.EventHandler(this.frmGunsmithDispatchesN_Load);
			((System.ComponentModel.ISupportInitialize)(this.lciTrips)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciNotBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTrips)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdTrips)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNotBack.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem bbiOpen;
		private DevExpress.XtraBars.BarButtonItem bbiOpenJob;
		private DevExpress.XtraBars.BarButtonItem bbiRefresh;
		private DevExpress.XtraBars.BarButtonItem bbiPrintList;
		private DevExpress.XtraBars.BarButtonItem bbiClose;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTrips;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOpen;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgView;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
		private DevExpress.XtraEditors.CheckEdit chkNotBack;
		private DevExpress.XtraEditors.DateEdit dteFrom;
		private DevExpress.XtraEditors.DateEdit dteTo;
		private DevExpress.XtraEditors.ButtonEdit btnSearch;
		private DevExpress.XtraGrid.GridControl grdTrips;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTrips;
		private DevExpress.XtraGrid.Columns.GridColumn colJob;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
		private DevExpress.XtraGrid.Columns.GridColumn colGunsmith;
		private DevExpress.XtraGrid.Columns.GridColumn colSent;
		private DevExpress.XtraGrid.Columns.GridColumn colStage;
		private DevExpress.XtraGrid.Columns.GridColumn colTheirJob;
		private DevExpress.XtraGrid.Columns.GridColumn colTheirStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colSentBy;
		private DevExpress.XtraGrid.Columns.GridColumn colBack;
		private DevExpress.XtraGrid.Columns.GridColumn colReceivedBy;
		private DevExpress.XtraLayout.LayoutControlItem lciNotBack;
		private DevExpress.XtraLayout.LayoutControlItem lciFrom;
		private DevExpress.XtraLayout.LayoutControlItem lciTo;
		private DevExpress.XtraLayout.LayoutControlItem lciSearch;
		private DevExpress.XtraLayout.LayoutControlItem lciTrips;

		#endregion

	}

}
