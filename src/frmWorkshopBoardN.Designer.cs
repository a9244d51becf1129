namespace BralaTia
{
    partial class frmWorkshopBoardN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDown = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReassign = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenJob = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrint = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClose = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageBoard = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgOrder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgJob = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.cboTechnician = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSummary = new DevExpress.XtraEditors.LabelControl();
            this.grdBoard = new DevExpress.XtraGrid.GridControl();
            this.gvBoard = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lciTechnician = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSummary = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBoard = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbiUp,
            this.bbiDown,
            this.bbiReassign,
            this.bbiOpenJob,
            this.bbiRefresh,
            this.bbiPrint,
            this.bbiClose});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 8;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageBoard});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Size = new System.Drawing.Size(1220, 158);
            // 
            // bbiUp
            // 
            this.bbiUp.Caption = "Move up";
            this.bbiUp.Id = 1;
            this.bbiUp.Name = "bbiUp";
            this.bbiUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Up)));
            this.bbiUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUp_ItemClick);
            // 
            // bbiDown
            // 
            this.bbiDown.Caption = "Move down";
            this.bbiDown.Id = 2;
            this.bbiDown.Name = "bbiDown";
            this.bbiDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Down)));
            this.bbiDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDown_ItemClick);
            // 
            // bbiReassign
            // 
            this.bbiReassign.Caption = "Reassign technician";
            this.bbiReassign.Id = 3;
            this.bbiReassign.Name = "bbiReassign";
            this.bbiReassign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReassign_ItemClick);
            // 
            // bbiOpenJob
            // 
            this.bbiOpenJob.Caption = "Open jobcard";
            this.bbiOpenJob.Id = 4;
            this.bbiOpenJob.Name = "bbiOpenJob";
            this.bbiOpenJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenJob_ItemClick);
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.Id = 5;
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefresh_ItemClick);
            // 
            // bbiPrint
            // 
            this.bbiPrint.Caption = "Print list";
            this.bbiPrint.Id = 6;
            this.bbiPrint.Name = "bbiPrint";
            this.bbiPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrint_ItemClick);
            // 
            // bbiClose
            // 
            this.bbiClose.Caption = "Close";
            this.bbiClose.Id = 7;
            this.bbiClose.Name = "bbiClose";
            this.bbiClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClose_ItemClick);
            // 
            // ribbonPageBoard
            // 
            this.ribbonPageBoard.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgOrder,
            this.rpgJob,
            this.rpgView});
            this.ribbonPageBoard.Name = "ribbonPageBoard";
            this.ribbonPageBoard.Text = "Workshop board";
            // 
            // rpgOrder
            // 
            this.rpgOrder.ItemLinks.Add(this.bbiUp);
            this.rpgOrder.ItemLinks.Add(this.bbiDown);
            this.rpgOrder.Name = "rpgOrder";
            this.rpgOrder.Text = "Order";
            // 
            // rpgJob
            // 
            this.rpgJob.ItemLinks.Add(this.bbiReassign);
            this.rpgJob.ItemLinks.Add(this.bbiOpenJob);
            this.rpgJob.Name = "rpgJob";
            this.rpgJob.Text = "Job";
            // 
            // rpgView
            // 
            this.rpgView.ItemLinks.Add(this.bbiRefresh);
            this.rpgView.ItemLinks.Add(this.bbiPrint);
            this.rpgView.ItemLinks.Add(this.bbiClose);
            this.rpgView.Name = "rpgView";
            this.rpgView.Text = "List";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cboTechnician);
            this.layoutControl.Controls.Add(this.lblSummary);
            this.layoutControl.Controls.Add(this.grdBoard);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(1220, 600);
            this.layoutControl.TabIndex = 0;
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTechnician,
            this.lciSummary,
            this.lciBoard});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(1220, 600);
            this.layoutRoot.TextVisible = false;
            // 
            // cboTechnician
            // 
            this.cboTechnician.Location = new System.Drawing.Point(12, 12);
            this.cboTechnician.MenuManager = this.ribbonControl;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTechnician.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTechnician.Size = new System.Drawing.Size(332, 20);
            this.cboTechnician.StyleController = this.layoutControl;
            this.cboTechnician.TabIndex = 0;
            this.cboTechnician.EditValueChanged += new System.EventHandler(this.cboTechnician_EditValueChanged);
            // 
            // lblSummary
            // 
            this.lblSummary.Location = new System.Drawing.Point(354, 12);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.AllowHtmlString = true;
            this.lblSummary.Size = new System.Drawing.Size(848, 20);
            this.lblSummary.StyleController = this.layoutControl;
            this.lblSummary.TabIndex = 1;
            this.lblSummary.Text = " ";
            // 
            // grdBoard
            // 
            this.grdBoard.Location = new System.Drawing.Point(12, 36);
            this.grdBoard.MainView = this.gvBoard;
            this.grdBoard.MenuManager = this.ribbonControl;
            this.grdBoard.Name = "grdBoard";
            this.grdBoard.Size = new System.Drawing.Size(1190, 552);
            this.grdBoard.TabIndex = 2;
            this.grdBoard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBoard});
            // 
            // gvBoard
            // 
            this.gvBoard.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPosition,
            this.colJob,
            this.colStatus,
            this.colTechnician,
            this.colTask,
            this.colCustomer,
            this.colType,
            this.colItem,
            this.colExpected,
            this.colCustomerDate,
            this.colDays,
            this.colJobStatus});
            this.gvBoard.GridControl = this.grdBoard;
            this.gvBoard.Name = "gvBoard";
            this.gvBoard.OptionsBehavior.Editable = false;
            this.gvBoard.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvBoard.OptionsView.ShowGroupPanel = false;
            this.gvBoard.OptionsView.ShowFooter = true;
            this.gvBoard.DoubleClick += new System.EventHandler(this.gvBoard_DoubleClick);
            this.gvBoard.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvBoard_RowCellStyle);
            this.gvBoard.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvBoard_FocusedRowChanged);
            // 
            // colPosition
            // 
            this.colPosition.Caption = "#";
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.Visible = true;
            this.colPosition.VisibleIndex = 0;
            this.colPosition.Width = 38;
            // 
            // colJob
            // 
            this.colJob.Caption = "Jobcard";
            this.colJob.FieldName = "JobNumber";
            this.colJob.Name = "colJob";
            this.colJob.Visible = true;
            this.colJob.VisibleIndex = 1;
            this.colJob.Width = 75;
            this.colJob.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "JobNumber", "{0} jobs")});
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 2;
            this.colStatus.Width = 60;
            // 
            // colTechnician
            // 
            this.colTechnician.Caption = "Technician";
            this.colTechnician.FieldName = "TechnicianText";
            this.colTechnician.Name = "colTechnician";
            this.colTechnician.Visible = true;
            this.colTechnician.VisibleIndex = 3;
            this.colTechnician.Width = 100;
            // 
            // colTask
            // 
            this.colTask.Caption = "Working on";
            this.colTask.FieldName = "Tasks";
            this.colTask.Name = "colTask";
            this.colTask.Visible = true;
            this.colTask.VisibleIndex = 4;
            this.colTask.Width = 150;
            // 
            // colCustomer
            // 
            this.colCustomer.Caption = "Customer";
            this.colCustomer.FieldName = "CustomerName";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 5;
            this.colCustomer.Width = 160;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "JobCardType";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 6;
            this.colType.Width = 105;
            // 
            // colItem
            // 
            this.colItem.Caption = "Item";
            this.colItem.FieldName = "Item";
            this.colItem.Name = "colItem";
            this.colItem.Visible = true;
            this.colItem.VisibleIndex = 7;
            this.colItem.Width = 210;
            // 
            // colExpected
            // 
            this.colExpected.Caption = "Expected done";
            this.colExpected.FieldName = "ExpectedDone";
            this.colExpected.DisplayFormat.FormatString = "ddd d MMM";
            this.colExpected.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpected.Name = "colExpected";
            this.colExpected.Visible = true;
            this.colExpected.VisibleIndex = 8;
            this.colExpected.Width = 90;
            // 
            // colCustomerDate
            // 
            this.colCustomerDate.Caption = "Customer needs it";
            this.colCustomerDate.FieldName = "CustomerDate";
            this.colCustomerDate.DisplayFormat.FormatString = "ddd d MMM";
            this.colCustomerDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCustomerDate.Name = "colCustomerDate";
            this.colCustomerDate.Visible = true;
            this.colCustomerDate.VisibleIndex = 9;
            this.colCustomerDate.Width = 100;
            // 
            // colDays
            // 
            this.colDays.Caption = "Days open";
            this.colDays.FieldName = "DaysOpen";
            this.colDays.Name = "colDays";
            this.colDays.Visible = true;
            this.colDays.VisibleIndex = 10;
            this.colDays.Width = 65;
            // 
            // colJobStatus
            // 
            this.colJobStatus.Caption = "Jobcard status";
            this.colJobStatus.FieldName = "JobCardStatus";
            this.colJobStatus.Name = "colJobStatus";
            this.colJobStatus.Visible = true;
            this.colJobStatus.VisibleIndex = 11;
            this.colJobStatus.Width = 120;
            // 
            // lciTechnician
            // 
            this.lciTechnician.Control = this.cboTechnician;
            this.lciTechnician.Location = new System.Drawing.Point(0, 0);
            this.lciTechnician.MinSize = new System.Drawing.Size(200, 24);
            this.lciTechnician.MaxSize = new System.Drawing.Size(320, 0);
            this.lciTechnician.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciTechnician.Name = "lciTechnician";
            this.lciTechnician.Size = new System.Drawing.Size(342, 24);
            this.lciTechnician.Text = "Technician";
            this.lciTechnician.TextSize = new System.Drawing.Size(62, 13);
            // 
            // lciSummary
            // 
            this.lciSummary.Control = this.lblSummary;
            this.lciSummary.Location = new System.Drawing.Point(342, 0);
            this.lciSummary.Name = "lciSummary";
            this.lciSummary.Size = new System.Drawing.Size(858, 24);
            this.lciSummary.TextVisible = false;
            // 
            // lciBoard
            // 
            this.lciBoard.Control = this.grdBoard;
            this.lciBoard.Location = new System.Drawing.Point(0, 24);
            this.lciBoard.Name = "lciBoard";
            this.lciBoard.Size = new System.Drawing.Size(1200, 556);
            this.lciBoard.TextVisible = false;
            // 
            // frmWorkshopBoardN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 758);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmWorkshopBoardN";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Workshop board";
            this.Load += new System.EventHandler(this.frmWorkshopBoardN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lciBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem bbiUp;
        private DevExpress.XtraBars.BarButtonItem bbiDown;
        private DevExpress.XtraBars.BarButtonItem bbiReassign;
        private DevExpress.XtraBars.BarButtonItem bbiOpenJob;
        private DevExpress.XtraBars.BarButtonItem bbiRefresh;
        private DevExpress.XtraBars.BarButtonItem bbiPrint;
        private DevExpress.XtraBars.BarButtonItem bbiClose;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBoard;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOrder;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgJob;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgView;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraEditors.ComboBoxEdit cboTechnician;
        private DevExpress.XtraEditors.LabelControl lblSummary;
        private DevExpress.XtraGrid.GridControl grdBoard;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBoard;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colJob;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnician;
        private DevExpress.XtraGrid.Columns.GridColumn colTask;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colItem;
        private DevExpress.XtraGrid.Columns.GridColumn colExpected;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDays;
        private DevExpress.XtraGrid.Columns.GridColumn colJobStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciTechnician;
        private DevExpress.XtraLayout.LayoutControlItem lciSummary;
        private DevExpress.XtraLayout.LayoutControlItem lciBoard;
    }
}
