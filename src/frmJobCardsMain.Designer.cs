using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BralaTia
{
    partial class frmJobCardsMain
    {
        private System.ComponentModel.IContainer components = null;

        private RibbonControl ribbonControl;
        private BarButtonItem bbiNew;
        private BarButtonItem bbiOpen;
        private BarButtonItem bbiFind;
        private BarButtonItem bbiRefresh;
        private BarButtonItem bbiOpenJobs;
        private BarButtonItem bbiReady;
        private BarButtonItem bbiAllJobs;
        private BarButtonItem bbiPrintList;
        private BarButtonItem bbiExport;
        private BarButtonItem bbiClose;
        private BarButtonItem bbiBoard;
        private BarButtonItem bbiWip;
        private BarButtonItem bbiDockets;
        private BarButtonItem bbiSetup;
        private BarButtonItem bbiGunsmithTrips;
        private BarButtonItem bbiGunsmiths;
        private BarButtonItem bbiProjects;
        private RibbonPage ribbonPageJobCards;
        private RibbonPageGroup rpgJobCard;
        private RibbonPageGroup rpgView;
        private RibbonPageGroup rpgWorkshop;
        private RibbonPageGroup rpgOutput;
        private RibbonPageGroup rpgClose;

        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private CheckedComboBoxEdit cboStatuses;
        private CheckedComboBoxEdit cboTypes;
        private ComboBoxEdit cboLocation;
        private ComboBoxEdit cboJobStatus;
        private ComboBoxEdit cboTechnician;
        private DateEdit dteFrom;
        private DateEdit dteTo;
        private ButtonEdit btnSearch;
        private GridControl grdJobs;
        private GridView gvJobs;
        private GridColumn colJobNumber;
        private GridColumn colJobDate;
        private GridColumn colJobType;
        private GridColumn colJobStatus;
        private GridColumn colJobCardStatus;
        private GridColumn colCustomerName;
        private GridColumn colCell;
        private GridColumn colItem;
        private GridColumn colSerial;
        private GridColumn colMake;
        private GridColumn colModel;
        private GridColumn colTechnician;
        private GridColumn colLocation;
        private GridColumn colRequired;
        private GridColumn colExpected;
        private GridColumn colInvoice;
        private GridColumn colBillType;
        private GridColumn colCustomerNumber;
        private GridColumn colFault;
        private LayoutControlGroup lcgFilter;
        private LayoutControlItem lciStatuses;
        private LayoutControlItem lciTypes;
        private LayoutControlItem lciLocation;
        private LayoutControlItem lciJobStatus;
        private LayoutControlItem lciTechnician;
        private LayoutControlItem lciFrom;
        private LayoutControlItem lciTo;
        private LayoutControlItem lciSearch;
        private LayoutControlItem lciJobs;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobCardsMain));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiNew = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFind = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenJobs = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReady = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAllJobs = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrintList = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClose = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBoard = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWip = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDockets = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSetup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGunsmithTrips = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGunsmiths = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProjects = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageJobCards = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgJobCard = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgWorkshop = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgOutput = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cboStatuses = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cboTypes = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cboLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboJobStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTechnician = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dteFrom = new DevExpress.XtraEditors.DateEdit();
            this.dteTo = new DevExpress.XtraEditors.DateEdit();
            this.btnSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.grdJobs = new DevExpress.XtraGrid.GridControl();
            this.gvJobs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJobNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJobCardStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCell = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMake = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgFilter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciStatuses = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTypes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciJobStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTechnician = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciJobs = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatuses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJobStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobs)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbiNew,
            this.bbiOpen,
            this.bbiFind,
            this.bbiRefresh,
            this.bbiOpenJobs,
            this.bbiReady,
            this.bbiAllJobs,
            this.bbiPrintList,
            this.bbiExport,
            this.bbiClose,
            this.bbiBoard,
            this.bbiWip,
            this.bbiDockets,
            this.bbiSetup,
            this.bbiGunsmithTrips,
            this.bbiGunsmiths,
            this.bbiProjects});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 18;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageJobCards});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1280, 158);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // bbiNew
            // 
            this.bbiNew.Caption = "New jobcard";
            this.bbiNew.Id = 1;
            this.bbiNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiNew.ImageOptions.Image")));
            this.bbiNew.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiNew.ImageOptions.LargeImage")));
            this.bbiNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.bbiNew.Name = "bbiNew";
            this.bbiNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNew_ItemClick);
            // 
            // bbiOpen
            // 
            this.bbiOpen.Caption = "Open";
            this.bbiOpen.Id = 2;
            this.bbiOpen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiOpen.ImageOptions.Image")));
            this.bbiOpen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiOpen.ImageOptions.LargeImage")));
            this.bbiOpen.Name = "bbiOpen";
            this.bbiOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpen_ItemClick);
            // 
            // bbiFind
            // 
            this.bbiFind.Caption = "Open by number";
            this.bbiFind.Id = 3;
            this.bbiFind.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiFind.ImageOptions.Image")));
            this.bbiFind.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiFind.ImageOptions.LargeImage")));
            this.bbiFind.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
            this.bbiFind.Name = "bbiFind";
            this.bbiFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFind_ItemClick);
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.Id = 4;
            this.bbiRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiRefresh.ImageOptions.Image")));
            this.bbiRefresh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiRefresh.ImageOptions.LargeImage")));
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefresh_ItemClick);
            // 
            // bbiOpenJobs
            // 
            this.bbiOpenJobs.Caption = "Open Jobs";
            this.bbiOpenJobs.Hint = "Every card that is not yet handed back to the customer";
            this.bbiOpenJobs.Id = 5;
            this.bbiOpenJobs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiOpenJobs.ImageOptions.Image")));
            this.bbiOpenJobs.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiOpenJobs.ImageOptions.LargeImage")));
            this.bbiOpenJobs.Name = "bbiOpenJobs";
            this.bbiOpenJobs.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.bbiOpenJobs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenJobs_ItemClick);
            // 
            // bbiReady
            // 
            this.bbiReady.Caption = "Ready for collection";
            this.bbiReady.Id = 6;
            this.bbiReady.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiReady.ImageOptions.Image")));
            this.bbiReady.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiReady.ImageOptions.LargeImage")));
            this.bbiReady.Name = "bbiReady";
            this.bbiReady.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.bbiReady.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReady_ItemClick);
            // 
            // bbiAllJobs
            // 
            this.bbiAllJobs.Caption = "All jobs";
            this.bbiAllJobs.Id = 7;
            this.bbiAllJobs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAllJobs.ImageOptions.Image")));
            this.bbiAllJobs.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiAllJobs.ImageOptions.LargeImage")));
            this.bbiAllJobs.Name = "bbiAllJobs";
            this.bbiAllJobs.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.bbiAllJobs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAllJobs_ItemClick);
            // 
            // bbiPrintList
            // 
            this.bbiPrintList.Caption = "Print list";
            this.bbiPrintList.Id = 8;
            this.bbiPrintList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiPrintList.ImageOptions.Image")));
            this.bbiPrintList.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiPrintList.ImageOptions.LargeImage")));
            this.bbiPrintList.Name = "bbiPrintList";
            this.bbiPrintList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrintList_ItemClick);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export to Excel";
            this.bbiExport.Id = 9;
            this.bbiExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiExport.ImageOptions.Image")));
            this.bbiExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiExport.ImageOptions.LargeImage")));
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            // 
            // bbiClose
            // 
            this.bbiClose.Caption = "Close";
            this.bbiClose.Id = 10;
            this.bbiClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiClose.ImageOptions.Image")));
            this.bbiClose.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiClose.ImageOptions.LargeImage")));
            this.bbiClose.Name = "bbiClose";
            this.bbiClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClose_ItemClick);
            // 
            // bbiBoard
            // 
            this.bbiBoard.Caption = "Workshop Board";
            this.bbiBoard.Hint = "Plan, reassign and reschedule the jobs in the workshop";
            this.bbiBoard.Id = 11;
            this.bbiBoard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiBoard.ImageOptions.Image")));
            this.bbiBoard.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiBoard.ImageOptions.LargeImage")));
            this.bbiBoard.Name = "bbiBoard";
            this.bbiBoard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBoard_ItemClick);
            // 
            // bbiWip
            // 
            this.bbiWip.Caption = "Work in Progress";
            this.bbiWip.Id = 12;
            this.bbiWip.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiWip.ImageOptions.Image")));
            this.bbiWip.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiWip.ImageOptions.LargeImage")));
            this.bbiWip.Name = "bbiWip";
            this.bbiWip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiWip_ItemClick);
            // 
            // bbiDockets
            // 
            this.bbiDockets.Caption = "Service Dockets";
            this.bbiDockets.Id = 13;
            this.bbiDockets.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDockets.ImageOptions.Image")));
            this.bbiDockets.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiDockets.ImageOptions.LargeImage")));
            this.bbiDockets.Name = "bbiDockets";
            this.bbiDockets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDockets_ItemClick);
            // 
            // bbiSetup
            // 
            this.bbiSetup.Caption = "Setup";
            this.bbiSetup.Hint = "Locations, jobcard statuses and options";
            this.bbiSetup.Id = 14;
            this.bbiSetup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSetup.ImageOptions.Image")));
            this.bbiSetup.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiSetup.ImageOptions.LargeImage")));
            this.bbiSetup.Name = "bbiSetup";
            this.bbiSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSetup_ItemClick);
            // 
            // bbiGunsmithTrips
            // 
            this.bbiGunsmithTrips.Caption = "Gunsmith dispatches";
            this.bbiGunsmithTrips.Id = 15;
            this.bbiGunsmithTrips.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiGunsmithTrips.ImageOptions.Image")));
            this.bbiGunsmithTrips.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiGunsmithTrips.ImageOptions.LargeImage")));
            this.bbiGunsmithTrips.Name = "bbiGunsmithTrips";
            this.bbiGunsmithTrips.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGunsmithTrips_ItemClick);
            // 
            // bbiGunsmiths
            // 
            this.bbiGunsmiths.Caption = "Gunsmiths";
            this.bbiGunsmiths.Id = 16;
            this.bbiGunsmiths.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiGunsmiths.ImageOptions.Image")));
            this.bbiGunsmiths.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiGunsmiths.ImageOptions.LargeImage")));
            this.bbiGunsmiths.Name = "bbiGunsmiths";
            this.bbiGunsmiths.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.bbiGunsmiths.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGunsmiths_ItemClick);
            // 
            // bbiProjects
            // 
            this.bbiProjects.Caption = "Gunsmith projects";
            this.bbiProjects.Id = 17;
            this.bbiProjects.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiProjects.ImageOptions.Image")));
            this.bbiProjects.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiProjects.ImageOptions.LargeImage")));
            this.bbiProjects.Name = "bbiProjects";
            this.bbiProjects.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.bbiProjects.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiProjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiProjects_ItemClick);
            // 
            // ribbonPageJobCards
            // 
            this.ribbonPageJobCards.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgJobCard,
            this.rpgView,
            this.rpgWorkshop,
            this.rpgOutput,
            this.rpgClose});
            this.ribbonPageJobCards.Name = "ribbonPageJobCards";
            this.ribbonPageJobCards.Text = "Jobcards";
            // 
            // rpgJobCard
            // 
            this.rpgJobCard.ItemLinks.Add(this.bbiNew);
            this.rpgJobCard.ItemLinks.Add(this.bbiOpen);
            this.rpgJobCard.ItemLinks.Add(this.bbiFind);
            this.rpgJobCard.Name = "rpgJobCard";
            this.rpgJobCard.Text = "Jobcard";
            // 
            // rpgView
            // 
            this.rpgView.ItemLinks.Add(this.bbiRefresh);
            this.rpgView.ItemLinks.Add(this.bbiOpenJobs);
            this.rpgView.ItemLinks.Add(this.bbiReady);
            this.rpgView.ItemLinks.Add(this.bbiAllJobs);
            this.rpgView.Name = "rpgView";
            this.rpgView.Text = "View";
            // 
            // rpgWorkshop
            // 
            this.rpgWorkshop.ItemLinks.Add(this.bbiBoard);
            this.rpgWorkshop.ItemLinks.Add(this.bbiWip);
            this.rpgWorkshop.ItemLinks.Add(this.bbiDockets);
            this.rpgWorkshop.ItemLinks.Add(this.bbiGunsmithTrips);
            this.rpgWorkshop.ItemLinks.Add(this.bbiGunsmiths);
            this.rpgWorkshop.ItemLinks.Add(this.bbiProjects);
            this.rpgWorkshop.ItemLinks.Add(this.bbiSetup);
            this.rpgWorkshop.Name = "rpgWorkshop";
            this.rpgWorkshop.Text = "Workshop";
            // 
            // rpgOutput
            // 
            this.rpgOutput.ItemLinks.Add(this.bbiPrintList);
            this.rpgOutput.ItemLinks.Add(this.bbiExport);
            this.rpgOutput.Name = "rpgOutput";
            this.rpgOutput.Text = "Output";
            // 
            // rpgClose
            // 
            this.rpgClose.ItemLinks.Add(this.bbiClose);
            this.rpgClose.Name = "rpgClose";
            this.rpgClose.Text = "Close";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.cboStatuses);
            this.layoutControl.Controls.Add(this.cboTypes);
            this.layoutControl.Controls.Add(this.cboLocation);
            this.layoutControl.Controls.Add(this.cboJobStatus);
            this.layoutControl.Controls.Add(this.cboTechnician);
            this.layoutControl.Controls.Add(this.dteFrom);
            this.layoutControl.Controls.Add(this.dteTo);
            this.layoutControl.Controls.Add(this.btnSearch);
            this.layoutControl.Controls.Add(this.grdJobs);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(1280, 640);
            this.layoutControl.TabIndex = 0;
            // 
            // cboStatuses
            // 
            this.cboStatuses.Location = new System.Drawing.Point(107, 45);
            this.cboStatuses.MenuManager = this.ribbonControl;
            this.cboStatuses.Name = "cboStatuses";
            this.cboStatuses.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStatuses.Size = new System.Drawing.Size(222, 20);
            this.cboStatuses.StyleController = this.layoutControl;
            this.cboStatuses.TabIndex = 0;
            this.cboStatuses.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // cboTypes
            // 
            this.cboTypes.Location = new System.Drawing.Point(416, 45);
            this.cboTypes.MenuManager = this.ribbonControl;
            this.cboTypes.Name = "cboTypes";
            this.cboTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTypes.Size = new System.Drawing.Size(222, 20);
            this.cboTypes.StyleController = this.layoutControl;
            this.cboTypes.TabIndex = 1;
            this.cboTypes.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // cboLocation
            // 
            this.cboLocation.Location = new System.Drawing.Point(725, 45);
            this.cboLocation.MenuManager = this.ribbonControl;
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboLocation.Size = new System.Drawing.Size(222, 20);
            this.cboLocation.StyleController = this.layoutControl;
            this.cboLocation.TabIndex = 2;
            this.cboLocation.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // cboJobStatus
            // 
            this.cboJobStatus.Location = new System.Drawing.Point(1034, 45);
            this.cboJobStatus.MenuManager = this.ribbonControl;
            this.cboJobStatus.Name = "cboJobStatus";
            this.cboJobStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboJobStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboJobStatus.Size = new System.Drawing.Size(222, 20);
            this.cboJobStatus.StyleController = this.layoutControl;
            this.cboJobStatus.TabIndex = 3;
            this.cboJobStatus.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // cboTechnician
            // 
            this.cboTechnician.Location = new System.Drawing.Point(107, 69);
            this.cboTechnician.MenuManager = this.ribbonControl;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTechnician.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboTechnician.Size = new System.Drawing.Size(222, 20);
            this.cboTechnician.StyleController = this.layoutControl;
            this.cboTechnician.TabIndex = 4;
            this.cboTechnician.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // dteFrom
            // 
            this.dteFrom.EditValue = null;
            this.dteFrom.Location = new System.Drawing.Point(416, 69);
            this.dteFrom.MenuManager = this.ribbonControl;
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFrom.Size = new System.Drawing.Size(222, 20);
            this.dteFrom.StyleController = this.layoutControl;
            this.dteFrom.TabIndex = 5;
            this.dteFrom.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // dteTo
            // 
            this.dteTo.EditValue = null;
            this.dteTo.Location = new System.Drawing.Point(725, 69);
            this.dteTo.MenuManager = this.ribbonControl;
            this.dteTo.Name = "dteTo";
            this.dteTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTo.Size = new System.Drawing.Size(222, 20);
            this.dteTo.StyleController = this.layoutControl;
            this.dteTo.TabIndex = 6;
            this.dteTo.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(1034, 69);
            this.btnSearch.MenuManager = this.ribbonControl;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnSearch.Properties.NullValuePrompt = "Job, customer, cell, serial, make or model";
            this.btnSearch.Size = new System.Drawing.Size(222, 20);
            this.btnSearch.StyleController = this.layoutControl;
            this.btnSearch.TabIndex = 7;
            this.btnSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSearch_ButtonClick);
            this.btnSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSearch_KeyDown);
            // 
            // grdJobs
            // 
            this.grdJobs.Location = new System.Drawing.Point(12, 105);
            this.grdJobs.MainView = this.gvJobs;
            this.grdJobs.MenuManager = this.ribbonControl;
            this.grdJobs.Name = "grdJobs";
            this.grdJobs.Size = new System.Drawing.Size(1256, 523);
            this.grdJobs.TabIndex = 8;
            this.grdJobs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvJobs});
            // 
            // gvJobs
            // 
            this.gvJobs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJobNumber,
            this.colJobDate,
            this.colJobType,
            this.colJobStatus,
            this.colJobCardStatus,
            this.colCustomerName,
            this.colCell,
            this.colItem,
            this.colSerial,
            this.colMake,
            this.colModel,
            this.colTechnician,
            this.colLocation,
            this.colRequired,
            this.colExpected,
            this.colInvoice,
            this.colBillType,
            this.colCustomerNumber,
            this.colFault});
            this.gvJobs.GridControl = this.grdJobs;
            this.gvJobs.Name = "gvJobs";
            this.gvJobs.OptionsBehavior.Editable = false;
            this.gvJobs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvJobs.OptionsView.ColumnAutoWidth = false;
            this.gvJobs.OptionsView.ShowAutoFilterRow = true;
            this.gvJobs.OptionsView.ShowFooter = true;
            this.gvJobs.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvJobs_RowCellStyle);
            this.gvJobs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvJobs_KeyDown);
            this.gvJobs.DoubleClick += new System.EventHandler(this.gvJobs_DoubleClick);
            // 
            // colJobNumber
            // 
            this.colJobNumber.Caption = "Job";
            this.colJobNumber.FieldName = "JobNumber";
            this.colJobNumber.Name = "colJobNumber";
            this.colJobNumber.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "JobNumber", "{0} cards")});
            this.colJobNumber.Visible = true;
            this.colJobNumber.VisibleIndex = 0;
            this.colJobNumber.Width = 80;
            // 
            // colJobDate
            // 
            this.colJobDate.Caption = "Booked";
            this.colJobDate.DisplayFormat.FormatString = "d";
            this.colJobDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colJobDate.FieldName = "JobDate";
            this.colJobDate.Name = "colJobDate";
            this.colJobDate.Visible = true;
            this.colJobDate.VisibleIndex = 1;
            this.colJobDate.Width = 80;
            // 
            // colJobType
            // 
            this.colJobType.Caption = "Type";
            this.colJobType.FieldName = "JobCardType";
            this.colJobType.Name = "colJobType";
            this.colJobType.Visible = true;
            this.colJobType.VisibleIndex = 2;
            this.colJobType.Width = 110;
            // 
            // colJobStatus
            // 
            this.colJobStatus.Caption = "Progress";
            this.colJobStatus.FieldName = "Status";
            this.colJobStatus.Name = "colJobStatus";
            this.colJobStatus.Visible = true;
            this.colJobStatus.VisibleIndex = 3;
            this.colJobStatus.Width = 95;
            // 
            // colJobCardStatus
            // 
            this.colJobCardStatus.Caption = "Jobcard status";
            this.colJobCardStatus.FieldName = "JobCardStatus";
            this.colJobCardStatus.Name = "colJobCardStatus";
            this.colJobCardStatus.Visible = true;
            this.colJobCardStatus.VisibleIndex = 4;
            this.colJobCardStatus.Width = 120;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Customer";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 5;
            this.colCustomerName.Width = 170;
            // 
            // colCell
            // 
            this.colCell.Caption = "Cell";
            this.colCell.FieldName = "Cell";
            this.colCell.Name = "colCell";
            this.colCell.Visible = true;
            this.colCell.VisibleIndex = 6;
            this.colCell.Width = 95;
            // 
            // colItem
            // 
            this.colItem.Caption = "Item";
            this.colItem.FieldName = "Item";
            this.colItem.Name = "colItem";
            this.colItem.Visible = true;
            this.colItem.VisibleIndex = 7;
            this.colItem.Width = 140;
            // 
            // colSerial
            // 
            this.colSerial.Caption = "Serial";
            this.colSerial.FieldName = "SerialNumber";
            this.colSerial.Name = "colSerial";
            this.colSerial.Visible = true;
            this.colSerial.VisibleIndex = 8;
            this.colSerial.Width = 110;
            // 
            // colMake
            // 
            this.colMake.Caption = "Make";
            this.colMake.FieldName = "Make";
            this.colMake.Name = "colMake";
            this.colMake.Visible = true;
            this.colMake.VisibleIndex = 9;
            this.colMake.Width = 90;
            // 
            // colModel
            // 
            this.colModel.Caption = "Model";
            this.colModel.FieldName = "Model";
            this.colModel.Name = "colModel";
            this.colModel.Visible = true;
            this.colModel.VisibleIndex = 10;
            this.colModel.Width = 90;
            // 
            // colTechnician
            // 
            this.colTechnician.Caption = "Technician";
            this.colTechnician.FieldName = "Technician";
            this.colTechnician.Name = "colTechnician";
            this.colTechnician.Visible = true;
            this.colTechnician.VisibleIndex = 11;
            this.colTechnician.Width = 90;
            // 
            // colLocation
            // 
            this.colLocation.Caption = "Location";
            this.colLocation.FieldName = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.Visible = true;
            this.colLocation.VisibleIndex = 12;
            this.colLocation.Width = 90;
            // 
            // colRequired
            // 
            this.colRequired.Caption = "Needed by";
            this.colRequired.DisplayFormat.FormatString = "d";
            this.colRequired.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRequired.FieldName = "CustReqDate";
            this.colRequired.Name = "colRequired";
            this.colRequired.Visible = true;
            this.colRequired.VisibleIndex = 13;
            this.colRequired.Width = 80;
            // 
            // colExpected
            // 
            this.colExpected.Caption = "Expected";
            this.colExpected.DisplayFormat.FormatString = "d";
            this.colExpected.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpected.FieldName = "ExpComDate";
            this.colExpected.Name = "colExpected";
            this.colExpected.Visible = true;
            this.colExpected.VisibleIndex = 14;
            this.colExpected.Width = 80;
            // 
            // colInvoice
            // 
            this.colInvoice.Caption = "Invoice";
            this.colInvoice.FieldName = "InvoiceNumber";
            this.colInvoice.Name = "colInvoice";
            this.colInvoice.Visible = true;
            this.colInvoice.VisibleIndex = 15;
            this.colInvoice.Width = 80;
            // 
            // colBillType
            // 
            this.colBillType.Caption = "Billing";
            this.colBillType.FieldName = "BillType";
            this.colBillType.Name = "colBillType";
            this.colBillType.Visible = true;
            this.colBillType.VisibleIndex = 16;
            this.colBillType.Width = 90;
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.Caption = "Customer no.";
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            this.colCustomerNumber.Width = 80;
            // 
            // colFault
            // 
            this.colFault.Caption = "Fault";
            this.colFault.FieldName = "Fault";
            this.colFault.Name = "colFault";
            this.colFault.Width = 200;
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgFilter,
            this.lciJobs});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(1280, 640);
            this.layoutRoot.TextVisible = false;
            // 
            // lcgFilter
            // 
            this.lcgFilter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciStatuses,
            this.lciTypes,
            this.lciLocation,
            this.lciJobStatus,
            this.lciTechnician,
            this.lciFrom,
            this.lciTo,
            this.lciSearch});
            this.lcgFilter.Location = new System.Drawing.Point(0, 0);
            this.lcgFilter.Name = "lcgFilter";
            this.lcgFilter.Size = new System.Drawing.Size(1260, 93);
            this.lcgFilter.Text = "Filter";
            // 
            // lciStatuses
            // 
            this.lciStatuses.Control = this.cboStatuses;
            this.lciStatuses.Location = new System.Drawing.Point(0, 0);
            this.lciStatuses.Name = "lciStatuses";
            this.lciStatuses.Size = new System.Drawing.Size(309, 24);
            this.lciStatuses.Text = "Progress";
            this.lciStatuses.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciTypes
            // 
            this.lciTypes.Control = this.cboTypes;
            this.lciTypes.Location = new System.Drawing.Point(309, 0);
            this.lciTypes.Name = "lciTypes";
            this.lciTypes.Size = new System.Drawing.Size(309, 24);
            this.lciTypes.Text = "Type";
            this.lciTypes.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciLocation
            // 
            this.lciLocation.Control = this.cboLocation;
            this.lciLocation.Location = new System.Drawing.Point(618, 0);
            this.lciLocation.Name = "lciLocation";
            this.lciLocation.Size = new System.Drawing.Size(309, 24);
            this.lciLocation.Text = "Location";
            this.lciLocation.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciJobStatus
            // 
            this.lciJobStatus.Control = this.cboJobStatus;
            this.lciJobStatus.Location = new System.Drawing.Point(927, 0);
            this.lciJobStatus.Name = "lciJobStatus";
            this.lciJobStatus.Size = new System.Drawing.Size(309, 24);
            this.lciJobStatus.Text = "Jobcard status";
            this.lciJobStatus.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciTechnician
            // 
            this.lciTechnician.Control = this.cboTechnician;
            this.lciTechnician.Location = new System.Drawing.Point(0, 24);
            this.lciTechnician.Name = "lciTechnician";
            this.lciTechnician.Size = new System.Drawing.Size(309, 24);
            this.lciTechnician.Text = "Technician";
            this.lciTechnician.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciFrom
            // 
            this.lciFrom.Control = this.dteFrom;
            this.lciFrom.Location = new System.Drawing.Point(309, 24);
            this.lciFrom.Name = "lciFrom";
            this.lciFrom.Size = new System.Drawing.Size(309, 24);
            this.lciFrom.Text = "Booked from";
            this.lciFrom.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciTo
            // 
            this.lciTo.Control = this.dteTo;
            this.lciTo.Location = new System.Drawing.Point(618, 24);
            this.lciTo.Name = "lciTo";
            this.lciTo.Size = new System.Drawing.Size(309, 24);
            this.lciTo.Text = "Booked to";
            this.lciTo.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciSearch
            // 
            this.lciSearch.Control = this.btnSearch;
            this.lciSearch.Location = new System.Drawing.Point(927, 24);
            this.lciSearch.Name = "lciSearch";
            this.lciSearch.Size = new System.Drawing.Size(309, 24);
            this.lciSearch.Text = "Search";
            this.lciSearch.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lciJobs
            // 
            this.lciJobs.Control = this.grdJobs;
            this.lciJobs.Location = new System.Drawing.Point(0, 93);
            this.lciJobs.Name = "lciJobs";
            this.lciJobs.Size = new System.Drawing.Size(1260, 527);
            this.lciJobs.TextVisible = false;
            // 
            // frmJobCardsMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 798);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmJobCardsMain";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jobcards";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmJobCardsMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboStatuses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJobStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
