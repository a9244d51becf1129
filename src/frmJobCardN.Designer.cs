/*
 * Builds the job card's ribbon, editors, read-only grids and tabbed layout, and wires their events
 * to handlers.
 */
using MelvinixCore;

namespace BralaTia
{
    public partial class frmJobCardN : DevExpress.XtraBars.Ribbon.RibbonForm, IJobCardForm, INewJobCardForm
    {
        /// <summary>
        /// Layout is suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobCardN));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAssign = new DevExpress.XtraBars.BarButtonItem();
            this.bbiComplete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCloseJob = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDispatch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiQuote = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOrder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiInvoice = new DevExpress.XtraBars.BarButtonItem();
            this.bbiServiceDocket = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGunsmith = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrint = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPreview = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEmail = new DevExpress.XtraBars.BarButtonItem();
            this.bbiLabel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDispatchNote = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCustomer = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTask = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCloseForm = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAttachments = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageJobCard = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgCard = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDocuments = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgOutput = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMore = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.grdTasks = new DevExpress.XtraGrid.GridControl();
            this.gvTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTaskDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskPart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskAssigned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaskCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdParts = new DevExpress.XtraGrid.GridControl();
            this.gvParts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartSerialised = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblHeader = new DevExpress.XtraEditors.LabelControl();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboJobStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboBillType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dteRequired = new DevExpress.XtraEditors.DateEdit();
            this.dteExpected = new DevExpress.XtraEditors.DateEdit();
            this.spnPriority = new DevExpress.XtraEditors.SpinEdit();
            this.chkAlert = new DevExpress.XtraEditors.CheckEdit();
            this.txtTechnician = new DevExpress.XtraEditors.TextEdit();
            this.txtTask = new DevExpress.XtraEditors.TextEdit();
            this.txtServiceDocket = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoice = new DevExpress.XtraEditors.TextEdit();
            this.btnCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCustomerNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtIdNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtCell = new DevExpress.XtraEditors.TextEdit();
            this.txtHomeTel = new DevExpress.XtraEditors.TextEdit();
            this.txtWorkTel = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAddressCode = new DevExpress.XtraEditors.TextEdit();
            this.pnlDetail = new DevExpress.XtraEditors.PanelControl();
            this.memFault = new DevExpress.XtraEditors.MemoEdit();
            this.memRemarks = new DevExpress.XtraEditors.MemoEdit();
            this.memCustomerNotes = new DevExpress.XtraEditors.MemoEdit();
            this.memExternalCustomer = new DevExpress.XtraEditors.MemoEdit();
            this.grdQuotes = new DevExpress.XtraGrid.GridControl();
            this.gvQuotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colQuoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteAccepted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteApplied = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdOrders = new DevExpress.XtraGrid.GridControl();
            this.gvOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderSupplier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderReceived = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdGunsmith = new DevExpress.XtraGrid.GridControl();
            this.gvGunsmith = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGsSent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGsStage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGsJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGsStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGsBack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.attachmentsBox = new MelvinixTasksN.ctrlTaskAttachments();
            this.grdHistory = new DevExpress.XtraGrid.GridControl();
            this.gvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHistoryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryTask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistoryCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memLog = new DevExpress.XtraEditors.MemoEdit();
            this.memNewNote = new DevExpress.XtraEditors.MemoEdit();
            this.btnAddNote = new DevExpress.XtraEditors.SimpleButton();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgCard = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciJobStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRequired = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciExpected = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPriority = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAlert = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTechnician = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTask = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServiceDocket = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInvoice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCustomer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomerNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIdNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCell = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHomeTel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWorkTel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddress1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddress2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddress3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddress4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddressCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyCustomer = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabMain = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgItem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDetail = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFault = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFault = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCustomerNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTasks = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTasks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciParts = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLinks = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciQuotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOrders = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgGunsmith = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGunsmith = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgExternalCustomer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciExternalCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgHistory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHistory = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgLog = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLog = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgAttachments = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAttachments = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJobStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRequired.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExpected.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExpected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTechnician.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceDocket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memFault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memCustomerNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memExternalCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNewNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExpected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServiceDocket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIdNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHomeTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWorkTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgExternalCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAttachments)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbiSave,
            this.bbiAssign,
            this.bbiComplete,
            this.bbiCloseJob,
            this.bbiDispatch,
            this.bbiQuote,
            this.bbiOrder,
            this.bbiInvoice,
            this.bbiServiceDocket,
            this.bbiGunsmith,
            this.bbiPrint,
            this.bbiPreview,
            this.bbiEmail,
            this.bbiLabel,
            this.bbiDispatchNote,
            this.bbiCustomer,
            this.bbiTask,
            this.bbiRefresh,
            this.bbiCloseForm,
            this.bbiAttachments});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 21;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageJobCard});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1180, 158);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Save";
            this.bbiSave.Id = 1;
            this.bbiSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSave.ImageOptions.Image")));
            this.bbiSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiSave.ImageOptions.LargeImage")));
            this.bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            // 
            // bbiAssign
            // 
            this.bbiAssign.Caption = "Assign technician";
            this.bbiAssign.Id = 2;
            this.bbiAssign.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAssign.ImageOptions.Image")));
            this.bbiAssign.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiAssign.ImageOptions.LargeImage")));
            this.bbiAssign.Name = "bbiAssign";
            this.bbiAssign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAssign_ItemClick);
            // 
            // bbiComplete
            // 
            this.bbiComplete.Caption = "Complete job";
            this.bbiComplete.Id = 3;
            this.bbiComplete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiComplete.ImageOptions.Image")));
            this.bbiComplete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiComplete.ImageOptions.LargeImage")));
            this.bbiComplete.Name = "bbiComplete";
            this.bbiComplete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiComplete_ItemClick);
            // 
            // bbiCloseJob
            // 
            this.bbiCloseJob.Caption = "Close job";
            this.bbiCloseJob.Hint = "Mark the job ready for collection without invoicing it here";
            this.bbiCloseJob.Id = 4;
            this.bbiCloseJob.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCloseJob.ImageOptions.Image")));
            this.bbiCloseJob.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCloseJob.ImageOptions.LargeImage")));
            this.bbiCloseJob.Name = "bbiCloseJob";
            this.bbiCloseJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCloseJob_ItemClick);
            // 
            // bbiDispatch
            // 
            this.bbiDispatch.Caption = "Dispatch";
            this.bbiDispatch.Id = 5;
            this.bbiDispatch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDispatch.ImageOptions.Image")));
            this.bbiDispatch.Name = "bbiDispatch";
            this.bbiDispatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDispatch_ItemClick);
            // 
            // bbiQuote
            // 
            this.bbiQuote.Caption = "Quotation";
            this.bbiQuote.Id = 6;
            this.bbiQuote.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiQuote.ImageOptions.Image")));
            this.bbiQuote.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiQuote.ImageOptions.LargeImage")));
            this.bbiQuote.Name = "bbiQuote";
            this.bbiQuote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiQuote_ItemClick);
            // 
            // bbiOrder
            // 
            this.bbiOrder.Caption = "Purchase order";
            this.bbiOrder.Id = 7;
            this.bbiOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiOrder.ImageOptions.Image")));
            this.bbiOrder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiOrder.ImageOptions.LargeImage")));
            this.bbiOrder.Name = "bbiOrder";
            this.bbiOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOrder_ItemClick);
            // 
            // bbiInvoice
            // 
            this.bbiInvoice.Caption = "Invoice";
            this.bbiInvoice.Id = 8;
            this.bbiInvoice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiInvoice.ImageOptions.Image")));
            this.bbiInvoice.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiInvoice.ImageOptions.LargeImage")));
            this.bbiInvoice.Name = "bbiInvoice";
            this.bbiInvoice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiInvoice_ItemClick);
            // 
            // bbiServiceDocket
            // 
            this.bbiServiceDocket.Caption = "Service docket";
            this.bbiServiceDocket.Id = 9;
            this.bbiServiceDocket.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiServiceDocket.ImageOptions.Image")));
            this.bbiServiceDocket.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiServiceDocket.ImageOptions.LargeImage")));
            this.bbiServiceDocket.Name = "bbiServiceDocket";
            this.bbiServiceDocket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiServiceDocket_ItemClick);
            // 
            // bbiGunsmith
            // 
            this.bbiGunsmith.Caption = "Send to gunsmith";
            this.bbiGunsmith.Id = 10;
            this.bbiGunsmith.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiGunsmith.ImageOptions.Image")));
            this.bbiGunsmith.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiGunsmith.ImageOptions.LargeImage")));
            this.bbiGunsmith.Name = "bbiGunsmith";
            this.bbiGunsmith.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiGunsmith_ItemClick);
            // 
            // bbiPrint
            // 
            this.bbiPrint.Caption = "Print";
            this.bbiPrint.Id = 11;
            this.bbiPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiPrint.ImageOptions.Image")));
            this.bbiPrint.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiPrint.ImageOptions.LargeImage")));
            this.bbiPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.bbiPrint.Name = "bbiPrint";
            this.bbiPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrint_ItemClick);
            // 
            // bbiPreview
            // 
            this.bbiPreview.Caption = "Preview";
            this.bbiPreview.Id = 12;
            this.bbiPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiPreview.ImageOptions.Image")));
            this.bbiPreview.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiPreview.ImageOptions.LargeImage")));
            this.bbiPreview.Name = "bbiPreview";
            this.bbiPreview.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbiPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPreview_ItemClick);
            // 
            // bbiEmail
            // 
            this.bbiEmail.Caption = "Email";
            this.bbiEmail.Id = 13;
            this.bbiEmail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiEmail.ImageOptions.Image")));
            this.bbiEmail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiEmail.ImageOptions.LargeImage")));
            this.bbiEmail.Name = "bbiEmail";
            this.bbiEmail.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbiEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiEmail_ItemClick);
            // 
            // bbiLabel
            // 
            this.bbiLabel.Caption = "Label";
            this.bbiLabel.Id = 14;
            this.bbiLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiLabel.ImageOptions.Image")));
            this.bbiLabel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiLabel.ImageOptions.LargeImage")));
            this.bbiLabel.Name = "bbiLabel";
            this.bbiLabel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbiLabel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLabel_ItemClick);
            // 
            // bbiDispatchNote
            // 
            this.bbiDispatchNote.Caption = "Dispatch note";
            this.bbiDispatchNote.Id = 15;
            this.bbiDispatchNote.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDispatchNote.ImageOptions.Image")));
            this.bbiDispatchNote.Name = "bbiDispatchNote";
            this.bbiDispatchNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDispatchNote_ItemClick);
            // 
            // bbiCustomer
            // 
            this.bbiCustomer.Caption = "Customer";
            this.bbiCustomer.Id = 16;
            this.bbiCustomer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCustomer.ImageOptions.Image")));
            this.bbiCustomer.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCustomer.ImageOptions.LargeImage")));
            this.bbiCustomer.Name = "bbiCustomer";
            this.bbiCustomer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCustomer_ItemClick);
            // 
            // bbiTask
            // 
            this.bbiTask.Caption = "New task";
            this.bbiTask.Id = 17;
            this.bbiTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiTask.ImageOptions.Image")));
            this.bbiTask.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiTask.ImageOptions.LargeImage")));
            this.bbiTask.Name = "bbiTask";
            this.bbiTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTask_ItemClick);
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.Id = 18;
            this.bbiRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiRefresh.ImageOptions.Image")));
            this.bbiRefresh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiRefresh.ImageOptions.LargeImage")));
            this.bbiRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRefresh_ItemClick);
            // 
            // bbiCloseForm
            // 
            this.bbiCloseForm.Caption = "Close";
            this.bbiCloseForm.Id = 19;
            this.bbiCloseForm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCloseForm.ImageOptions.Image")));
            this.bbiCloseForm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCloseForm.ImageOptions.LargeImage")));
            this.bbiCloseForm.Name = "bbiCloseForm";
            this.bbiCloseForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCloseForm_ItemClick);
            // 
            // bbiAttachments
            // 
            this.bbiAttachments.Caption = "Attachments";
            this.bbiAttachments.Id = 20;
            this.bbiAttachments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiAttachments.ImageOptions.Image")));
            this.bbiAttachments.ImageOptions.ImageUri.Uri = "Attach";
            this.bbiAttachments.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiAttachments.ImageOptions.LargeImage")));
            this.bbiAttachments.Name = "bbiAttachments";
            this.bbiAttachments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAttachments_ItemClick);
            // 
            // ribbonPageJobCard
            // 
            this.ribbonPageJobCard.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgCard,
            this.rpgDocuments,
            this.rpgOutput,
            this.rpgMore});
            this.ribbonPageJobCard.Name = "ribbonPageJobCard";
            this.ribbonPageJobCard.Text = "Jobcard";
            // 
            // rpgCard
            // 
            this.rpgCard.ItemLinks.Add(this.bbiSave);
            this.rpgCard.ItemLinks.Add(this.bbiAssign);
            this.rpgCard.ItemLinks.Add(this.bbiComplete);
            this.rpgCard.ItemLinks.Add(this.bbiCloseJob);
            this.rpgCard.ItemLinks.Add(this.bbiDispatch);
            this.rpgCard.Name = "rpgCard";
            this.rpgCard.Text = "Jobcard";
            // 
            // rpgDocuments
            // 
            this.rpgDocuments.ItemLinks.Add(this.bbiQuote);
            this.rpgDocuments.ItemLinks.Add(this.bbiOrder);
            this.rpgDocuments.ItemLinks.Add(this.bbiInvoice);
            this.rpgDocuments.ItemLinks.Add(this.bbiServiceDocket);
            this.rpgDocuments.ItemLinks.Add(this.bbiGunsmith);
            this.rpgDocuments.Name = "rpgDocuments";
            this.rpgDocuments.Text = "Documents";
            // 
            // rpgOutput
            // 
            this.rpgOutput.ItemLinks.Add(this.bbiPrint);
            this.rpgOutput.ItemLinks.Add(this.bbiPreview);
            this.rpgOutput.ItemLinks.Add(this.bbiEmail);
            this.rpgOutput.ItemLinks.Add(this.bbiLabel);
            this.rpgOutput.ItemLinks.Add(this.bbiDispatchNote);
            this.rpgOutput.Name = "rpgOutput";
            this.rpgOutput.Text = "Print and send";
            // 
            // rpgMore
            // 
            this.rpgMore.ItemLinks.Add(this.bbiCustomer);
            this.rpgMore.ItemLinks.Add(this.bbiTask);
            this.rpgMore.ItemLinks.Add(this.bbiAttachments);
            this.rpgMore.ItemLinks.Add(this.bbiRefresh);
            this.rpgMore.ItemLinks.Add(this.bbiCloseForm);
            this.rpgMore.Name = "rpgMore";
            this.rpgMore.Text = "More";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lblHeader);
            this.layoutControl.Controls.Add(this.cboType);
            this.layoutControl.Controls.Add(this.cboJobStatus);
            this.layoutControl.Controls.Add(this.cboBillType);
            this.layoutControl.Controls.Add(this.cboLocation);
            this.layoutControl.Controls.Add(this.dteRequired);
            this.layoutControl.Controls.Add(this.dteExpected);
            this.layoutControl.Controls.Add(this.spnPriority);
            this.layoutControl.Controls.Add(this.chkAlert);
            this.layoutControl.Controls.Add(this.txtTechnician);
            this.layoutControl.Controls.Add(this.txtTask);
            this.layoutControl.Controls.Add(this.txtServiceDocket);
            this.layoutControl.Controls.Add(this.txtInvoice);
            this.layoutControl.Controls.Add(this.btnCustomer);
            this.layoutControl.Controls.Add(this.txtCustomerNumber);
            this.layoutControl.Controls.Add(this.txtIdNumber);
            this.layoutControl.Controls.Add(this.txtCell);
            this.layoutControl.Controls.Add(this.txtHomeTel);
            this.layoutControl.Controls.Add(this.txtWorkTel);
            this.layoutControl.Controls.Add(this.txtAddress1);
            this.layoutControl.Controls.Add(this.txtAddress2);
            this.layoutControl.Controls.Add(this.txtAddress3);
            this.layoutControl.Controls.Add(this.txtAddress4);
            this.layoutControl.Controls.Add(this.txtAddressCode);
            this.layoutControl.Controls.Add(this.pnlDetail);
            this.layoutControl.Controls.Add(this.grdHistory);
            this.layoutControl.Controls.Add(this.grdGunsmith);
            this.layoutControl.Controls.Add(this.grdQuotes);
            this.layoutControl.Controls.Add(this.grdOrders);
            this.layoutControl.Controls.Add(this.grdTasks);
            this.layoutControl.Controls.Add(this.grdParts);
            this.layoutControl.Controls.Add(this.memFault);
            this.layoutControl.Controls.Add(this.memRemarks);
            this.layoutControl.Controls.Add(this.memCustomerNotes);
            this.layoutControl.Controls.Add(this.memExternalCustomer);
            this.layoutControl.Controls.Add(this.memLog);
            this.layoutControl.Controls.Add(this.memNewNote);
            this.layoutControl.Controls.Add(this.btnAddNote);
            this.layoutControl.Controls.Add(this.attachmentsBox);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2782, 576, 650, 400);
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(1180, 660);
            this.layoutControl.TabIndex = 0;
            // 
            // grdTasks
            // 
            this.grdTasks.Location = new System.Drawing.Point(24, 295);
            this.grdTasks.MainView = this.gvTasks;
            this.grdTasks.MenuManager = this.ribbonControl;
            this.grdTasks.Name = "grdTasks";
            this.grdTasks.Size = new System.Drawing.Size(1132, 159);
            this.grdTasks.TabIndex = 28;
            this.grdTasks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTasks});
            // 
            // gvTasks
            // 
            this.gvTasks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTaskDescription,
            this.colTaskPart,
            this.colTaskRequired,
            this.colTaskTechnician,
            this.colTaskAssigned,
            this.colTaskCompleted});
            this.gvTasks.GridControl = this.grdTasks;
            this.gvTasks.Name = "gvTasks";
            this.gvTasks.OptionsBehavior.Editable = false;
            this.gvTasks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTasks.OptionsView.ShowGroupPanel = false;
            this.gvTasks.OptionsView.ShowIndicator = false;
            // 
            // colTaskDescription
            // 
            this.colTaskDescription.Caption = "Task";
            this.colTaskDescription.FieldName = "Description";
            this.colTaskDescription.Name = "colTaskDescription";
            this.colTaskDescription.Visible = true;
            this.colTaskDescription.VisibleIndex = 0;
            this.colTaskDescription.Width = 260;
            // 
            // colTaskPart
            // 
            this.colTaskPart.Caption = "Item";
            this.colTaskPart.FieldName = "PartNumber";
            this.colTaskPart.Name = "colTaskPart";
            this.colTaskPart.Visible = true;
            this.colTaskPart.VisibleIndex = 1;
            this.colTaskPart.Width = 100;
            // 
            // colTaskRequired
            // 
            this.colTaskRequired.Caption = "Qty";
            this.colTaskRequired.FieldName = "Required";
            this.colTaskRequired.Name = "colTaskRequired";
            this.colTaskRequired.Visible = true;
            this.colTaskRequired.VisibleIndex = 2;
            this.colTaskRequired.Width = 50;
            // 
            // colTaskTechnician
            // 
            this.colTaskTechnician.Caption = "Technician";
            this.colTaskTechnician.FieldName = "Technician";
            this.colTaskTechnician.Name = "colTaskTechnician";
            this.colTaskTechnician.Visible = true;
            this.colTaskTechnician.VisibleIndex = 3;
            this.colTaskTechnician.Width = 110;
            // 
            // colTaskAssigned
            // 
            this.colTaskAssigned.Caption = "Assigned";
            this.colTaskAssigned.FieldName = "Assigned";
            this.colTaskAssigned.Name = "colTaskAssigned";
            this.colTaskAssigned.Visible = true;
            this.colTaskAssigned.VisibleIndex = 4;
            this.colTaskAssigned.Width = 70;
            // 
            // colTaskCompleted
            // 
            this.colTaskCompleted.Caption = "Done";
            this.colTaskCompleted.FieldName = "Completed";
            this.colTaskCompleted.Name = "colTaskCompleted";
            this.colTaskCompleted.Visible = true;
            this.colTaskCompleted.VisibleIndex = 5;
            this.colTaskCompleted.Width = 60;
            // 
            // grdParts
            // 
            this.grdParts.Location = new System.Drawing.Point(24, 476);
            this.grdParts.MainView = this.gvParts;
            this.grdParts.MenuManager = this.ribbonControl;
            this.grdParts.Name = "grdParts";
            this.grdParts.Size = new System.Drawing.Size(1132, 160);
            this.grdParts.TabIndex = 29;
            this.grdParts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParts});
            // 
            // gvParts
            // 
            this.gvParts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPartNumber,
            this.colPartDescription,
            this.colPartRequired,
            this.colPartUsed,
            this.colPartSerialised});
            this.gvParts.GridControl = this.grdParts;
            this.gvParts.Name = "gvParts";
            this.gvParts.OptionsBehavior.Editable = false;
            this.gvParts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvParts.OptionsView.ShowGroupPanel = false;
            this.gvParts.OptionsView.ShowIndicator = false;
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Part";
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 0;
            this.colPartNumber.Width = 110;
            // 
            // colPartDescription
            // 
            this.colPartDescription.Caption = "Description";
            this.colPartDescription.FieldName = "Description";
            this.colPartDescription.Name = "colPartDescription";
            this.colPartDescription.Visible = true;
            this.colPartDescription.VisibleIndex = 1;
            this.colPartDescription.Width = 280;
            // 
            // colPartRequired
            // 
            this.colPartRequired.Caption = "Needed";
            this.colPartRequired.FieldName = "Required";
            this.colPartRequired.Name = "colPartRequired";
            this.colPartRequired.Visible = true;
            this.colPartRequired.VisibleIndex = 2;
            this.colPartRequired.Width = 60;
            // 
            // colPartUsed
            // 
            this.colPartUsed.Caption = "Used";
            this.colPartUsed.FieldName = "Used";
            this.colPartUsed.Name = "colPartUsed";
            this.colPartUsed.Visible = true;
            this.colPartUsed.VisibleIndex = 3;
            this.colPartUsed.Width = 60;
            // 
            // colPartSerialised
            // 
            this.colPartSerialised.Caption = "Serialised";
            this.colPartSerialised.FieldName = "IsSerialised";
            this.colPartSerialised.Name = "colPartSerialised";
            this.colPartSerialised.Visible = true;
            this.colPartSerialised.VisibleIndex = 4;
            this.colPartSerialised.Width = 70;
            // 
            // lblHeader
            // 
            this.lblHeader.AllowHtmlString = true;
            this.lblHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHeader.Location = new System.Drawing.Point(24, 45);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(474, 13);
            this.lblHeader.StyleController = this.layoutControl;
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "New jobcard";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(123, 62);
            this.cboType.MenuManager = this.ribbonControl;
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboType.Size = new System.Drawing.Size(375, 20);
            this.cboType.StyleController = this.layoutControl;
            this.cboType.TabIndex = 1;
            this.cboType.EditValueChanged += new System.EventHandler(this.cboType_EditValueChanged);
            // 
            // cboJobStatus
            // 
            this.cboJobStatus.Location = new System.Drawing.Point(123, 86);
            this.cboJobStatus.MenuManager = this.ribbonControl;
            this.cboJobStatus.Name = "cboJobStatus";
            this.cboJobStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboJobStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboJobStatus.Size = new System.Drawing.Size(375, 20);
            this.cboJobStatus.StyleController = this.layoutControl;
            this.cboJobStatus.TabIndex = 2;
            // 
            // cboBillType
            // 
            this.cboBillType.Location = new System.Drawing.Point(123, 110);
            this.cboBillType.MenuManager = this.ribbonControl;
            this.cboBillType.Name = "cboBillType";
            this.cboBillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBillType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboBillType.Size = new System.Drawing.Size(155, 20);
            this.cboBillType.StyleController = this.layoutControl;
            this.cboBillType.TabIndex = 3;
            // 
            // cboLocation
            // 
            this.cboLocation.Location = new System.Drawing.Point(381, 110);
            this.cboLocation.MenuManager = this.ribbonControl;
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboLocation.Size = new System.Drawing.Size(117, 20);
            this.cboLocation.StyleController = this.layoutControl;
            this.cboLocation.TabIndex = 4;
            // 
            // dteRequired
            // 
            this.dteRequired.EditValue = null;
            this.dteRequired.Location = new System.Drawing.Point(123, 134);
            this.dteRequired.MenuManager = this.ribbonControl;
            this.dteRequired.Name = "dteRequired";
            this.dteRequired.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteRequired.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteRequired.Size = new System.Drawing.Size(155, 20);
            this.dteRequired.StyleController = this.layoutControl;
            this.dteRequired.TabIndex = 5;
            // 
            // dteExpected
            // 
            this.dteExpected.EditValue = null;
            this.dteExpected.Location = new System.Drawing.Point(381, 134);
            this.dteExpected.MenuManager = this.ribbonControl;
            this.dteExpected.Name = "dteExpected";
            this.dteExpected.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteExpected.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteExpected.Size = new System.Drawing.Size(117, 20);
            this.dteExpected.StyleController = this.layoutControl;
            this.dteExpected.TabIndex = 6;
            // 
            // spnPriority
            // 
            this.spnPriority.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnPriority.Location = new System.Drawing.Point(123, 158);
            this.spnPriority.MenuManager = this.ribbonControl;
            this.spnPriority.Name = "spnPriority";
            this.spnPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnPriority.Properties.IsFloatValue = false;
            this.spnPriority.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.spnPriority.Size = new System.Drawing.Size(155, 20);
            this.spnPriority.StyleController = this.layoutControl;
            this.spnPriority.TabIndex = 7;
            // 
            // chkAlert
            // 
            this.chkAlert.Location = new System.Drawing.Point(282, 158);
            this.chkAlert.MenuManager = this.ribbonControl;
            this.chkAlert.Name = "chkAlert";
            this.chkAlert.Properties.Caption = "Alert on this card";
            this.chkAlert.Size = new System.Drawing.Size(216, 20);
            this.chkAlert.StyleController = this.layoutControl;
            this.chkAlert.TabIndex = 8;
            // 
            // txtTechnician
            // 
            this.txtTechnician.Location = new System.Drawing.Point(123, 182);
            this.txtTechnician.MenuManager = this.ribbonControl;
            this.txtTechnician.Name = "txtTechnician";
            this.txtTechnician.Properties.ReadOnly = true;
            this.txtTechnician.Size = new System.Drawing.Size(155, 20);
            this.txtTechnician.StyleController = this.layoutControl;
            this.txtTechnician.TabIndex = 9;
            // 
            // txtTask
            // 
            this.txtTask.Location = new System.Drawing.Point(381, 182);
            this.txtTask.MenuManager = this.ribbonControl;
            this.txtTask.Name = "txtTask";
            this.txtTask.Properties.ReadOnly = true;
            this.txtTask.Size = new System.Drawing.Size(117, 20);
            this.txtTask.StyleController = this.layoutControl;
            this.txtTask.TabIndex = 10;
            // 
            // txtServiceDocket
            // 
            this.txtServiceDocket.Location = new System.Drawing.Point(123, 206);
            this.txtServiceDocket.MenuManager = this.ribbonControl;
            this.txtServiceDocket.Name = "txtServiceDocket";
            this.txtServiceDocket.Properties.ReadOnly = true;
            this.txtServiceDocket.Size = new System.Drawing.Size(155, 20);
            this.txtServiceDocket.StyleController = this.layoutControl;
            this.txtServiceDocket.TabIndex = 11;
            // 
            // txtInvoice
            // 
            this.txtInvoice.Location = new System.Drawing.Point(381, 206);
            this.txtInvoice.MenuManager = this.ribbonControl;
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Properties.ReadOnly = true;
            this.txtInvoice.Size = new System.Drawing.Size(117, 20);
            this.txtInvoice.StyleController = this.layoutControl;
            this.txtInvoice.TabIndex = 12;
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(593, 45);
            this.btnCustomer.MenuManager = this.ribbonControl;
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnCustomer.Properties.NullValuePrompt = "Pick a customer";
            this.btnCustomer.Size = new System.Drawing.Size(227, 20);
            this.btnCustomer.StyleController = this.layoutControl;
            this.btnCustomer.TabIndex = 13;
            this.btnCustomer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnCustomer_ButtonClick);
            // 
            // txtCustomerNumber
            // 
            this.txtCustomerNumber.Location = new System.Drawing.Point(891, 45);
            this.txtCustomerNumber.MenuManager = this.ribbonControl;
            this.txtCustomerNumber.Name = "txtCustomerNumber";
            this.txtCustomerNumber.Properties.ReadOnly = true;
            this.txtCustomerNumber.Size = new System.Drawing.Size(265, 20);
            this.txtCustomerNumber.StyleController = this.layoutControl;
            this.txtCustomerNumber.TabIndex = 14;
            // 
            // txtIdNumber
            // 
            this.txtIdNumber.Location = new System.Drawing.Point(593, 69);
            this.txtIdNumber.MenuManager = this.ribbonControl;
            this.txtIdNumber.Name = "txtIdNumber";
            this.txtIdNumber.Properties.MaxLength = 50;
            this.txtIdNumber.Size = new System.Drawing.Size(227, 20);
            this.txtIdNumber.StyleController = this.layoutControl;
            this.txtIdNumber.TabIndex = 15;
            // 
            // txtCell
            // 
            this.txtCell.Location = new System.Drawing.Point(891, 69);
            this.txtCell.MenuManager = this.ribbonControl;
            this.txtCell.Name = "txtCell";
            this.txtCell.Properties.MaxLength = 50;
            this.txtCell.Size = new System.Drawing.Size(265, 20);
            this.txtCell.StyleController = this.layoutControl;
            this.txtCell.TabIndex = 16;
            // 
            // txtHomeTel
            // 
            this.txtHomeTel.Location = new System.Drawing.Point(593, 93);
            this.txtHomeTel.MenuManager = this.ribbonControl;
            this.txtHomeTel.Name = "txtHomeTel";
            this.txtHomeTel.Properties.MaxLength = 50;
            this.txtHomeTel.Size = new System.Drawing.Size(227, 20);
            this.txtHomeTel.StyleController = this.layoutControl;
            this.txtHomeTel.TabIndex = 17;
            // 
            // txtWorkTel
            // 
            this.txtWorkTel.Location = new System.Drawing.Point(891, 93);
            this.txtWorkTel.MenuManager = this.ribbonControl;
            this.txtWorkTel.Name = "txtWorkTel";
            this.txtWorkTel.Properties.MaxLength = 50;
            this.txtWorkTel.Size = new System.Drawing.Size(265, 20);
            this.txtWorkTel.StyleController = this.layoutControl;
            this.txtWorkTel.TabIndex = 18;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(593, 117);
            this.txtAddress1.MenuManager = this.ribbonControl;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(227, 20);
            this.txtAddress1.StyleController = this.layoutControl;
            this.txtAddress1.TabIndex = 19;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(891, 117);
            this.txtAddress2.MenuManager = this.ribbonControl;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(265, 20);
            this.txtAddress2.StyleController = this.layoutControl;
            this.txtAddress2.TabIndex = 20;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(593, 141);
            this.txtAddress3.MenuManager = this.ribbonControl;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(227, 20);
            this.txtAddress3.StyleController = this.layoutControl;
            this.txtAddress3.TabIndex = 21;
            // 
            // txtAddress4
            // 
            this.txtAddress4.Location = new System.Drawing.Point(891, 141);
            this.txtAddress4.MenuManager = this.ribbonControl;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(265, 20);
            this.txtAddress4.StyleController = this.layoutControl;
            this.txtAddress4.TabIndex = 22;
            // 
            // txtAddressCode
            // 
            this.txtAddressCode.Location = new System.Drawing.Point(593, 165);
            this.txtAddressCode.MenuManager = this.ribbonControl;
            this.txtAddressCode.Name = "txtAddressCode";
            this.txtAddressCode.Properties.MaxLength = 50;
            this.txtAddressCode.Size = new System.Drawing.Size(227, 20);
            this.txtAddressCode.StyleController = this.layoutControl;
            this.txtAddressCode.TabIndex = 23;
            // 
            // pnlDetail
            // 
            this.pnlDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDetail.Location = new System.Drawing.Point(24, 277);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(1132, 359);
            this.pnlDetail.TabIndex = 24;
            // 
            // memFault
            // 
            this.memFault.Location = new System.Drawing.Point(24, 295);
            this.memFault.MenuManager = this.ribbonControl;
            this.memFault.Name = "memFault";
            this.memFault.Size = new System.Drawing.Size(564, 86);
            this.memFault.StyleController = this.layoutControl;
            this.memFault.TabIndex = 25;
            // 
            // memRemarks
            // 
            this.memRemarks.Location = new System.Drawing.Point(592, 295);
            this.memRemarks.MenuManager = this.ribbonControl;
            this.memRemarks.Name = "memRemarks";
            this.memRemarks.Size = new System.Drawing.Size(564, 86);
            this.memRemarks.StyleController = this.layoutControl;
            this.memRemarks.TabIndex = 26;
            // 
            // memCustomerNotes
            // 
            this.memCustomerNotes.Location = new System.Drawing.Point(24, 403);
            this.memCustomerNotes.MenuManager = this.ribbonControl;
            this.memCustomerNotes.Name = "memCustomerNotes";
            this.memCustomerNotes.Size = new System.Drawing.Size(1132, 233);
            this.memCustomerNotes.StyleController = this.layoutControl;
            this.memCustomerNotes.TabIndex = 27;
            // 
            // memExternalCustomer
            // 
            this.memExternalCustomer.Location = new System.Drawing.Point(24, 295);
            this.memExternalCustomer.MenuManager = this.ribbonControl;
            this.memExternalCustomer.Name = "memExternalCustomer";
            this.memExternalCustomer.Properties.ReadOnly = true;
            this.memExternalCustomer.Size = new System.Drawing.Size(1132, 341);
            this.memExternalCustomer.StyleController = this.layoutControl;
            this.memExternalCustomer.TabIndex = 45;
            // 
            // grdQuotes
            // 
            this.grdQuotes.Location = new System.Drawing.Point(24, 295);
            this.grdQuotes.MainView = this.gvQuotes;
            this.grdQuotes.MenuManager = this.ribbonControl;
            this.grdQuotes.Name = "grdQuotes";
            this.grdQuotes.Size = new System.Drawing.Size(564, 341);
            this.grdQuotes.TabIndex = 30;
            this.grdQuotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvQuotes});
            // 
            // gvQuotes
            // 
            this.gvQuotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colQuoteNumber,
            this.colQuoteAccepted,
            this.colQuoteApplied});
            this.gvQuotes.GridControl = this.grdQuotes;
            this.gvQuotes.Name = "gvQuotes";
            this.gvQuotes.OptionsBehavior.Editable = false;
            this.gvQuotes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvQuotes.OptionsView.ShowGroupPanel = false;
            this.gvQuotes.OptionsView.ShowIndicator = false;
            this.gvQuotes.DoubleClick += new System.EventHandler(this.gvQuotes_DoubleClick);
            // 
            // colQuoteNumber
            // 
            this.colQuoteNumber.Caption = "Quotation";
            this.colQuoteNumber.FieldName = "QuoteNumber";
            this.colQuoteNumber.Name = "colQuoteNumber";
            this.colQuoteNumber.Visible = true;
            this.colQuoteNumber.VisibleIndex = 0;
            this.colQuoteNumber.Width = 120;
            // 
            // colQuoteAccepted
            // 
            this.colQuoteAccepted.Caption = "Accepted";
            this.colQuoteAccepted.FieldName = "Accepted";
            this.colQuoteAccepted.Name = "colQuoteAccepted";
            this.colQuoteAccepted.Visible = true;
            this.colQuoteAccepted.VisibleIndex = 1;
            this.colQuoteAccepted.Width = 70;
            // 
            // colQuoteApplied
            // 
            this.colQuoteApplied.Caption = "On jobcard";
            this.colQuoteApplied.FieldName = "PartsUpdated";
            this.colQuoteApplied.Name = "colQuoteApplied";
            this.colQuoteApplied.Visible = true;
            this.colQuoteApplied.VisibleIndex = 2;
            this.colQuoteApplied.Width = 80;
            // 
            // grdOrders
            // 
            this.grdOrders.Location = new System.Drawing.Point(592, 295);
            this.grdOrders.MainView = this.gvOrders;
            this.grdOrders.MenuManager = this.ribbonControl;
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.Size = new System.Drawing.Size(564, 341);
            this.grdOrders.TabIndex = 31;
            this.grdOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrders});
            // 
            // gvOrders
            // 
            this.gvOrders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderNumber,
            this.colOrderSupplier,
            this.colOrderReceived});
            this.gvOrders.GridControl = this.grdOrders;
            this.gvOrders.Name = "gvOrders";
            this.gvOrders.OptionsBehavior.Editable = false;
            this.gvOrders.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvOrders.OptionsView.ShowGroupPanel = false;
            this.gvOrders.OptionsView.ShowIndicator = false;
            this.gvOrders.DoubleClick += new System.EventHandler(this.gvOrders_DoubleClick);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.Caption = "Order";
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 0;
            this.colOrderNumber.Width = 120;
            // 
            // colOrderSupplier
            // 
            this.colOrderSupplier.Caption = "Supplier";
            this.colOrderSupplier.FieldName = "SupplierNumber";
            this.colOrderSupplier.Name = "colOrderSupplier";
            this.colOrderSupplier.Visible = true;
            this.colOrderSupplier.VisibleIndex = 1;
            this.colOrderSupplier.Width = 120;
            // 
            // colOrderReceived
            // 
            this.colOrderReceived.Caption = "Received";
            this.colOrderReceived.FieldName = "Received";
            this.colOrderReceived.Name = "colOrderReceived";
            this.colOrderReceived.Visible = true;
            this.colOrderReceived.VisibleIndex = 2;
            this.colOrderReceived.Width = 70;
            // 
            // grdGunsmith
            // 
            this.grdGunsmith.Location = new System.Drawing.Point(24, 295);
            this.grdGunsmith.MainView = this.gvGunsmith;
            this.grdGunsmith.MenuManager = this.ribbonControl;
            this.grdGunsmith.Name = "grdGunsmith";
            this.grdGunsmith.Size = new System.Drawing.Size(1132, 341);
            this.grdGunsmith.TabIndex = 32;
            this.grdGunsmith.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGunsmith});
            // 
            // gvGunsmith
            // 
            this.gvGunsmith.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGsName,
            this.colGsSent,
            this.colGsStage,
            this.colGsJob,
            this.colGsStatus,
            this.colGsBack});
            this.gvGunsmith.GridControl = this.grdGunsmith;
            this.gvGunsmith.Name = "gvGunsmith";
            this.gvGunsmith.OptionsBehavior.Editable = false;
            this.gvGunsmith.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvGunsmith.OptionsView.ShowGroupPanel = false;
            this.gvGunsmith.OptionsView.ShowIndicator = false;
            this.gvGunsmith.DoubleClick += new System.EventHandler(this.gvGunsmith_DoubleClick);
            // 
            // colGsName
            // 
            this.colGsName.Caption = "Gunsmith";
            this.colGsName.FieldName = "GunsmithName";
            this.colGsName.Name = "colGsName";
            this.colGsName.Visible = true;
            this.colGsName.VisibleIndex = 0;
            this.colGsName.Width = 180;
            // 
            // colGsSent
            // 
            this.colGsSent.Caption = "Sent";
            this.colGsSent.DisplayFormat.FormatString = "d";
            this.colGsSent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colGsSent.FieldName = "DateOut";
            this.colGsSent.Name = "colGsSent";
            this.colGsSent.Visible = true;
            this.colGsSent.VisibleIndex = 1;
            this.colGsSent.Width = 90;
            // 
            // colGsStage
            // 
            this.colGsStage.Caption = "Stage";
            this.colGsStage.FieldName = "Stage";
            this.colGsStage.Name = "colGsStage";
            this.colGsStage.Visible = true;
            this.colGsStage.VisibleIndex = 2;
            this.colGsStage.Width = 120;
            // 
            // colGsJob
            // 
            this.colGsJob.Caption = "Their jobcard";
            this.colGsJob.FieldName = "GunSmithJobNumber";
            this.colGsJob.Name = "colGsJob";
            this.colGsJob.Visible = true;
            this.colGsJob.VisibleIndex = 3;
            this.colGsJob.Width = 90;
            // 
            // colGsStatus
            // 
            this.colGsStatus.Caption = "Their status";
            this.colGsStatus.FieldName = "Status";
            this.colGsStatus.Name = "colGsStatus";
            this.colGsStatus.Visible = true;
            this.colGsStatus.VisibleIndex = 4;
            this.colGsStatus.Width = 90;
            // 
            // colGsBack
            // 
            this.colGsBack.Caption = "Back";
            this.colGsBack.DisplayFormat.FormatString = "d";
            this.colGsBack.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colGsBack.FieldName = "DateBack";
            this.colGsBack.Name = "colGsBack";
            this.colGsBack.Visible = true;
            this.colGsBack.VisibleIndex = 5;
            this.colGsBack.Width = 90;
            // 
            // attachmentsBox
            // 
            this.attachmentsBox.Location = new System.Drawing.Point(24, 277);
            this.attachmentsBox.Name = "attachmentsBox";
            this.attachmentsBox.RecordName = "jobcard";
            this.attachmentsBox.Size = new System.Drawing.Size(1132, 359);
            this.attachmentsBox.TabIndex = 60;
            // 
            // grdHistory
            // 
            this.grdHistory.Location = new System.Drawing.Point(24, 277);
            this.grdHistory.MainView = this.gvHistory;
            this.grdHistory.MenuManager = this.ribbonControl;
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Size = new System.Drawing.Size(1132, 359);
            this.grdHistory.TabIndex = 33;
            this.grdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHistory});
            // 
            // gvHistory
            // 
            this.gvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHistoryDate,
            this.colHistoryStatus,
            this.colHistoryUser,
            this.colHistoryTechnician,
            this.colHistoryTask,
            this.colHistoryCompleted});
            this.gvHistory.GridControl = this.grdHistory;
            this.gvHistory.Name = "gvHistory";
            this.gvHistory.OptionsBehavior.Editable = false;
            this.gvHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvHistory.OptionsView.ShowGroupPanel = false;
            this.gvHistory.OptionsView.ShowIndicator = false;
            // 
            // colHistoryDate
            // 
            this.colHistoryDate.Caption = "When";
            this.colHistoryDate.DisplayFormat.FormatString = "g";
            this.colHistoryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistoryDate.FieldName = "Date";
            this.colHistoryDate.Name = "colHistoryDate";
            this.colHistoryDate.Visible = true;
            this.colHistoryDate.VisibleIndex = 0;
            this.colHistoryDate.Width = 130;
            // 
            // colHistoryStatus
            // 
            this.colHistoryStatus.Caption = "Status";
            this.colHistoryStatus.FieldName = "Status";
            this.colHistoryStatus.Name = "colHistoryStatus";
            this.colHistoryStatus.Visible = true;
            this.colHistoryStatus.VisibleIndex = 1;
            this.colHistoryStatus.Width = 100;
            // 
            // colHistoryUser
            // 
            this.colHistoryUser.Caption = "By";
            this.colHistoryUser.FieldName = "User";
            this.colHistoryUser.Name = "colHistoryUser";
            this.colHistoryUser.Visible = true;
            this.colHistoryUser.VisibleIndex = 2;
            this.colHistoryUser.Width = 100;
            // 
            // colHistoryTechnician
            // 
            this.colHistoryTechnician.Caption = "Technician";
            this.colHistoryTechnician.FieldName = "Technician";
            this.colHistoryTechnician.Name = "colHistoryTechnician";
            this.colHistoryTechnician.Visible = true;
            this.colHistoryTechnician.VisibleIndex = 3;
            this.colHistoryTechnician.Width = 100;
            // 
            // colHistoryTask
            // 
            this.colHistoryTask.Caption = "Task";
            this.colHistoryTask.FieldName = "Task";
            this.colHistoryTask.Name = "colHistoryTask";
            this.colHistoryTask.Visible = true;
            this.colHistoryTask.VisibleIndex = 4;
            this.colHistoryTask.Width = 220;
            // 
            // colHistoryCompleted
            // 
            this.colHistoryCompleted.Caption = "Done";
            this.colHistoryCompleted.FieldName = "Completed";
            this.colHistoryCompleted.Name = "colHistoryCompleted";
            this.colHistoryCompleted.Visible = true;
            this.colHistoryCompleted.VisibleIndex = 5;
            this.colHistoryCompleted.Width = 60;
            // 
            // memLog
            // 
            this.memLog.Location = new System.Drawing.Point(24, 277);
            this.memLog.MenuManager = this.ribbonControl;
            this.memLog.Name = "memLog";
            this.memLog.Properties.ReadOnly = true;
            this.memLog.Size = new System.Drawing.Size(1132, 333);
            this.memLog.StyleController = this.layoutControl;
            this.memLog.TabIndex = 34;
            // 
            // memNewNote
            // 
            this.memNewNote.Location = new System.Drawing.Point(24, 614);
            this.memNewNote.MenuManager = this.ribbonControl;
            this.memNewNote.Name = "memNewNote";
            this.memNewNote.Properties.NullValuePrompt = "Type a note for the log; it is also added to the customer\'s notes";
            this.memNewNote.Size = new System.Drawing.Size(942, 22);
            this.memNewNote.StyleController = this.layoutControl;
            this.memNewNote.TabIndex = 35;
            // 
            // btnAddNote
            // 
            this.btnAddNote.Location = new System.Drawing.Point(970, 614);
            this.btnAddNote.Name = "btnAddNote";
            this.btnAddNote.Size = new System.Drawing.Size(186, 22);
            this.btnAddNote.StyleController = this.layoutControl;
            this.btnAddNote.TabIndex = 36;
            this.btnAddNote.Text = "Add note";
            this.btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgCard,
            this.lcgCustomer,
            this.tabMain});
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Size = new System.Drawing.Size(1180, 660);
            this.layoutRoot.TextVisible = false;
            // 
            // lcgCard
            // 
            this.lcgCard.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHeader,
            this.lciType,
            this.lciJobStatus,
            this.lciBillType,
            this.lciLocation,
            this.lciRequired,
            this.lciExpected,
            this.lciPriority,
            this.lciAlert,
            this.lciTechnician,
            this.lciTask,
            this.lciServiceDocket,
            this.lciInvoice});
            this.lcgCard.Location = new System.Drawing.Point(0, 0);
            this.lcgCard.Name = "lcgCard";
            this.lcgCard.Size = new System.Drawing.Size(502, 230);
            this.lcgCard.Text = "Jobcard";
            // 
            // lciHeader
            // 
            this.lciHeader.Control = this.lblHeader;
            this.lciHeader.Location = new System.Drawing.Point(0, 0);
            this.lciHeader.Name = "lciHeader";
            this.lciHeader.Size = new System.Drawing.Size(478, 17);
            this.lciHeader.TextVisible = false;
            // 
            // lciType
            // 
            this.lciType.Control = this.cboType;
            this.lciType.Location = new System.Drawing.Point(0, 17);
            this.lciType.Name = "lciType";
            this.lciType.Size = new System.Drawing.Size(478, 24);
            this.lciType.Text = "Type";
            this.lciType.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciJobStatus
            // 
            this.lciJobStatus.Control = this.cboJobStatus;
            this.lciJobStatus.Location = new System.Drawing.Point(0, 41);
            this.lciJobStatus.Name = "lciJobStatus";
            this.lciJobStatus.Size = new System.Drawing.Size(478, 24);
            this.lciJobStatus.Text = "Jobcard status";
            this.lciJobStatus.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciBillType
            // 
            this.lciBillType.Control = this.cboBillType;
            this.lciBillType.Location = new System.Drawing.Point(0, 65);
            this.lciBillType.Name = "lciBillType";
            this.lciBillType.Size = new System.Drawing.Size(258, 24);
            this.lciBillType.Text = "Billing";
            this.lciBillType.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciLocation
            // 
            this.lciLocation.Control = this.cboLocation;
            this.lciLocation.Location = new System.Drawing.Point(258, 65);
            this.lciLocation.Name = "lciLocation";
            this.lciLocation.Size = new System.Drawing.Size(220, 24);
            this.lciLocation.Text = "Location";
            this.lciLocation.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciRequired
            // 
            this.lciRequired.Control = this.dteRequired;
            this.lciRequired.Location = new System.Drawing.Point(0, 89);
            this.lciRequired.Name = "lciRequired";
            this.lciRequired.Size = new System.Drawing.Size(258, 24);
            this.lciRequired.Text = "Customer needs it";
            this.lciRequired.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciExpected
            // 
            this.lciExpected.Control = this.dteExpected;
            this.lciExpected.Location = new System.Drawing.Point(258, 89);
            this.lciExpected.Name = "lciExpected";
            this.lciExpected.Size = new System.Drawing.Size(220, 24);
            this.lciExpected.Text = "Expected done";
            this.lciExpected.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciPriority
            // 
            this.lciPriority.Control = this.spnPriority;
            this.lciPriority.Location = new System.Drawing.Point(0, 113);
            this.lciPriority.Name = "lciPriority";
            this.lciPriority.Size = new System.Drawing.Size(258, 24);
            this.lciPriority.Text = "Priority";
            this.lciPriority.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciAlert
            // 
            this.lciAlert.Control = this.chkAlert;
            this.lciAlert.Location = new System.Drawing.Point(258, 113);
            this.lciAlert.Name = "lciAlert";
            this.lciAlert.Size = new System.Drawing.Size(220, 24);
            this.lciAlert.TextVisible = false;
            // 
            // lciTechnician
            // 
            this.lciTechnician.Control = this.txtTechnician;
            this.lciTechnician.Location = new System.Drawing.Point(0, 137);
            this.lciTechnician.Name = "lciTechnician";
            this.lciTechnician.Size = new System.Drawing.Size(258, 24);
            this.lciTechnician.Text = "Technician";
            this.lciTechnician.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciTask
            // 
            this.lciTask.Control = this.txtTask;
            this.lciTask.Location = new System.Drawing.Point(258, 137);
            this.lciTask.Name = "lciTask";
            this.lciTask.Size = new System.Drawing.Size(220, 24);
            this.lciTask.Text = "Current task";
            this.lciTask.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciServiceDocket
            // 
            this.lciServiceDocket.Control = this.txtServiceDocket;
            this.lciServiceDocket.Location = new System.Drawing.Point(0, 161);
            this.lciServiceDocket.Name = "lciServiceDocket";
            this.lciServiceDocket.Size = new System.Drawing.Size(258, 24);
            this.lciServiceDocket.Text = "Service docket";
            this.lciServiceDocket.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciInvoice
            // 
            this.lciInvoice.Control = this.txtInvoice;
            this.lciInvoice.Location = new System.Drawing.Point(258, 161);
            this.lciInvoice.Name = "lciInvoice";
            this.lciInvoice.Size = new System.Drawing.Size(220, 24);
            this.lciInvoice.Text = "Invoice";
            this.lciInvoice.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lcgCustomer
            // 
            this.lcgCustomer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCustomer,
            this.lciCustomerNumber,
            this.lciIdNumber,
            this.lciCell,
            this.lciHomeTel,
            this.lciWorkTel,
            this.lciAddress1,
            this.lciAddress2,
            this.lciAddress3,
            this.lciAddress4,
            this.lciAddressCode,
            this.emptyCustomer});
            this.lcgCustomer.Location = new System.Drawing.Point(502, 0);
            this.lcgCustomer.Name = "lcgCustomer";
            this.lcgCustomer.Size = new System.Drawing.Size(658, 230);
            this.lcgCustomer.Text = "Customer";
            // 
            // lciCustomer
            // 
            this.lciCustomer.Control = this.btnCustomer;
            this.lciCustomer.Location = new System.Drawing.Point(0, 0);
            this.lciCustomer.Name = "lciCustomer";
            this.lciCustomer.Size = new System.Drawing.Size(298, 24);
            this.lciCustomer.Text = "Customer";
            this.lciCustomer.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciCustomerNumber
            // 
            this.lciCustomerNumber.Control = this.txtCustomerNumber;
            this.lciCustomerNumber.Location = new System.Drawing.Point(298, 0);
            this.lciCustomerNumber.Name = "lciCustomerNumber";
            this.lciCustomerNumber.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lciCustomerNumber.Size = new System.Drawing.Size(336, 24);
            this.lciCustomerNumber.Text = "Number";
            this.lciCustomerNumber.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciIdNumber
            // 
            this.lciIdNumber.Control = this.txtIdNumber;
            this.lciIdNumber.Location = new System.Drawing.Point(0, 24);
            this.lciIdNumber.Name = "lciIdNumber";
            this.lciIdNumber.OptionsTableLayoutItem.RowIndex = 1;
            this.lciIdNumber.Size = new System.Drawing.Size(298, 24);
            this.lciIdNumber.Text = "ID number";
            this.lciIdNumber.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciCell
            // 
            this.lciCell.Control = this.txtCell;
            this.lciCell.Location = new System.Drawing.Point(298, 24);
            this.lciCell.Name = "lciCell";
            this.lciCell.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lciCell.OptionsTableLayoutItem.RowIndex = 1;
            this.lciCell.Size = new System.Drawing.Size(336, 24);
            this.lciCell.Text = "Cell";
            this.lciCell.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciHomeTel
            // 
            this.lciHomeTel.Control = this.txtHomeTel;
            this.lciHomeTel.Location = new System.Drawing.Point(0, 48);
            this.lciHomeTel.Name = "lciHomeTel";
            this.lciHomeTel.OptionsTableLayoutItem.RowIndex = 2;
            this.lciHomeTel.Size = new System.Drawing.Size(298, 24);
            this.lciHomeTel.Text = "Home tel";
            this.lciHomeTel.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciWorkTel
            // 
            this.lciWorkTel.Control = this.txtWorkTel;
            this.lciWorkTel.Location = new System.Drawing.Point(298, 48);
            this.lciWorkTel.Name = "lciWorkTel";
            this.lciWorkTel.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lciWorkTel.OptionsTableLayoutItem.RowIndex = 2;
            this.lciWorkTel.Size = new System.Drawing.Size(336, 24);
            this.lciWorkTel.Text = "Work tel";
            this.lciWorkTel.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciAddress1
            // 
            this.lciAddress1.Control = this.txtAddress1;
            this.lciAddress1.Location = new System.Drawing.Point(0, 72);
            this.lciAddress1.Name = "lciAddress1";
            this.lciAddress1.OptionsTableLayoutItem.RowIndex = 3;
            this.lciAddress1.Size = new System.Drawing.Size(298, 24);
            this.lciAddress1.Text = "Address";
            this.lciAddress1.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciAddress2
            // 
            this.lciAddress2.Control = this.txtAddress2;
            this.lciAddress2.Location = new System.Drawing.Point(298, 72);
            this.lciAddress2.Name = "lciAddress2";
            this.lciAddress2.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lciAddress2.OptionsTableLayoutItem.RowIndex = 3;
            this.lciAddress2.Size = new System.Drawing.Size(336, 24);
            this.lciAddress2.Text = " ";
            this.lciAddress2.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciAddress3
            // 
            this.lciAddress3.Control = this.txtAddress3;
            this.lciAddress3.Location = new System.Drawing.Point(0, 96);
            this.lciAddress3.Name = "lciAddress3";
            this.lciAddress3.OptionsTableLayoutItem.RowIndex = 4;
            this.lciAddress3.Size = new System.Drawing.Size(298, 24);
            this.lciAddress3.Text = " ";
            this.lciAddress3.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciAddress4
            // 
            this.lciAddress4.Control = this.txtAddress4;
            this.lciAddress4.Location = new System.Drawing.Point(298, 96);
            this.lciAddress4.Name = "lciAddress4";
            this.lciAddress4.OptionsTableLayoutItem.ColumnIndex = 1;
            this.lciAddress4.OptionsTableLayoutItem.RowIndex = 4;
            this.lciAddress4.Size = new System.Drawing.Size(336, 24);
            this.lciAddress4.Text = " ";
            this.lciAddress4.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciAddressCode
            // 
            this.lciAddressCode.Control = this.txtAddressCode;
            this.lciAddressCode.Location = new System.Drawing.Point(0, 120);
            this.lciAddressCode.Name = "lciAddressCode";
            this.lciAddressCode.OptionsTableLayoutItem.RowIndex = 5;
            this.lciAddressCode.Size = new System.Drawing.Size(298, 65);
            this.lciAddressCode.Text = "Postal code";
            this.lciAddressCode.TextSize = new System.Drawing.Size(55, 13);
            // 
            // emptyCustomer
            // 
            this.emptyCustomer.Location = new System.Drawing.Point(298, 120);
            this.emptyCustomer.Name = "emptyCustomer";
            this.emptyCustomer.OptionsTableLayoutItem.ColumnIndex = 1;
            this.emptyCustomer.OptionsTableLayoutItem.RowIndex = 5;
            this.emptyCustomer.Size = new System.Drawing.Size(336, 65);
            // 
            // tabMain
            // 
            this.tabMain.Location = new System.Drawing.Point(0, 230);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.lcgItem;
            this.tabMain.Size = new System.Drawing.Size(1160, 410);
            this.tabMain.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgItem,
            this.lcgFault,
            this.lcgTasks,
            this.lcgLinks,
            this.lcgGunsmith,
            this.lcgExternalCustomer,
            this.lcgHistory,
            this.lcgLog,
            this.lcgAttachments});
            // 
            // lcgItem
            // 
            this.lcgItem.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDetail});
            this.lcgItem.Location = new System.Drawing.Point(0, 0);
            this.lcgItem.Name = "lcgItem";
            this.lcgItem.Size = new System.Drawing.Size(1136, 363);
            this.lcgItem.Text = "Item";
            // 
            // lciDetail
            // 
            this.lciDetail.Control = this.pnlDetail;
            this.lciDetail.Location = new System.Drawing.Point(0, 0);
            this.lciDetail.Name = "lciDetail";
            this.lciDetail.Size = new System.Drawing.Size(1136, 363);
            this.lciDetail.TextVisible = false;
            // 
            // lcgFault
            // 
            this.lcgFault.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFault,
            this.lciRemarks,
            this.lciCustomerNotes});
            this.lcgFault.Location = new System.Drawing.Point(0, 0);
            this.lcgFault.Name = "lcgFault";
            this.lcgFault.Size = new System.Drawing.Size(1136, 363);
            this.lcgFault.Text = "Fault and notes";
            // 
            // lciFault
            // 
            this.lciFault.Control = this.memFault;
            this.lciFault.Location = new System.Drawing.Point(0, 0);
            this.lciFault.Name = "lciFault";
            this.lciFault.Size = new System.Drawing.Size(568, 108);
            this.lciFault.Text = "Fault reported";
            this.lciFault.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciFault.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFault.TextSize = new System.Drawing.Size(69, 13);
            this.lciFault.TextToControlDistance = 5;
            // 
            // lciRemarks
            // 
            this.lciRemarks.Control = this.memRemarks;
            this.lciRemarks.Location = new System.Drawing.Point(568, 0);
            this.lciRemarks.Name = "lciRemarks";
            this.lciRemarks.Size = new System.Drawing.Size(568, 108);
            this.lciRemarks.Text = "Remarks";
            this.lciRemarks.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciRemarks.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciRemarks.TextSize = new System.Drawing.Size(41, 13);
            this.lciRemarks.TextToControlDistance = 5;
            // 
            // lciCustomerNotes
            // 
            this.lciCustomerNotes.Control = this.memCustomerNotes;
            this.lciCustomerNotes.Location = new System.Drawing.Point(0, 108);
            this.lciCustomerNotes.Name = "lciCustomerNotes";
            this.lciCustomerNotes.Size = new System.Drawing.Size(1136, 255);
            this.lciCustomerNotes.Text = "Customer notes (printed on the jobcard)";
            this.lciCustomerNotes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciCustomerNotes.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciCustomerNotes.TextSize = new System.Drawing.Size(194, 13);
            this.lciCustomerNotes.TextToControlDistance = 5;
            // 
            // lcgTasks
            // 
            this.lcgTasks.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTasks,
            this.lciParts});
            this.lcgTasks.Location = new System.Drawing.Point(0, 0);
            this.lcgTasks.Name = "lcgTasks";
            this.lcgTasks.Size = new System.Drawing.Size(1136, 363);
            this.lcgTasks.Text = "Tasks and parts";
            // 
            // lciTasks
            // 
            this.lciTasks.Control = this.grdTasks;
            this.lciTasks.Location = new System.Drawing.Point(0, 0);
            this.lciTasks.Name = "lciTasks";
            this.lciTasks.Size = new System.Drawing.Size(1136, 181);
            this.lciTasks.Text = "Tasks";
            this.lciTasks.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciTasks.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciTasks.TextSize = new System.Drawing.Size(27, 13);
            this.lciTasks.TextToControlDistance = 5;
            // 
            // lciParts
            // 
            this.lciParts.Control = this.grdParts;
            this.lciParts.Location = new System.Drawing.Point(0, 181);
            this.lciParts.Name = "lciParts";
            this.lciParts.Size = new System.Drawing.Size(1136, 182);
            this.lciParts.Text = "Parts";
            this.lciParts.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciParts.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciParts.TextSize = new System.Drawing.Size(25, 13);
            this.lciParts.TextToControlDistance = 5;
            // 
            // lcgLinks
            // 
            this.lcgLinks.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciQuotes,
            this.lciOrders});
            this.lcgLinks.Location = new System.Drawing.Point(0, 0);
            this.lcgLinks.Name = "lcgLinks";
            this.lcgLinks.Size = new System.Drawing.Size(1136, 363);
            this.lcgLinks.Text = "Quotes and orders";
            // 
            // lciQuotes
            // 
            this.lciQuotes.Control = this.grdQuotes;
            this.lciQuotes.Location = new System.Drawing.Point(0, 0);
            this.lciQuotes.Name = "lciQuotes";
            this.lciQuotes.Size = new System.Drawing.Size(568, 363);
            this.lciQuotes.Text = "Quotations (double-click to open)";
            this.lciQuotes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciQuotes.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciQuotes.TextSize = new System.Drawing.Size(159, 13);
            this.lciQuotes.TextToControlDistance = 5;
            // 
            // lciOrders
            // 
            this.lciOrders.Control = this.grdOrders;
            this.lciOrders.Location = new System.Drawing.Point(568, 0);
            this.lciOrders.Name = "lciOrders";
            this.lciOrders.Size = new System.Drawing.Size(568, 363);
            this.lciOrders.Text = "Purchase orders (double-click to open)";
            this.lciOrders.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciOrders.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciOrders.TextSize = new System.Drawing.Size(184, 13);
            this.lciOrders.TextToControlDistance = 5;
            // 
            // lcgGunsmith
            // 
            this.lcgGunsmith.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGunsmith});
            this.lcgGunsmith.Location = new System.Drawing.Point(0, 0);
            this.lcgGunsmith.Name = "lcgGunsmith";
            this.lcgGunsmith.Size = new System.Drawing.Size(1136, 363);
            this.lcgGunsmith.Text = "Gunsmith";
            // 
            // lciGunsmith
            // 
            this.lciGunsmith.Control = this.grdGunsmith;
            this.lciGunsmith.Location = new System.Drawing.Point(0, 0);
            this.lciGunsmith.Name = "lciGunsmith";
            this.lciGunsmith.Size = new System.Drawing.Size(1136, 363);
            this.lciGunsmith.Text = "Trips to external gunsmiths (double-click to open)";
            this.lciGunsmith.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciGunsmith.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciGunsmith.TextSize = new System.Drawing.Size(236, 13);
            this.lciGunsmith.TextToControlDistance = 5;
            // 
            // lcgExternalCustomer
            // 
            this.lcgExternalCustomer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciExternalCustomer});
            this.lcgExternalCustomer.Location = new System.Drawing.Point(0, 0);
            this.lcgExternalCustomer.Name = "lcgExternalCustomer";
            this.lcgExternalCustomer.Size = new System.Drawing.Size(1136, 363);
            this.lcgExternalCustomer.Text = "External customer";
            // 
            // lciExternalCustomer
            // 
            this.lciExternalCustomer.Control = this.memExternalCustomer;
            this.lciExternalCustomer.Location = new System.Drawing.Point(0, 0);
            this.lciExternalCustomer.Name = "lciExternalCustomer";
            this.lciExternalCustomer.Size = new System.Drawing.Size(1136, 363);
            this.lciExternalCustomer.Text = "The branch\'s customer, for questions about the repair";
            this.lciExternalCustomer.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciExternalCustomer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciExternalCustomer.TextSize = new System.Drawing.Size(259, 13);
            this.lciExternalCustomer.TextToControlDistance = 5;
            // 
            // lcgHistory
            // 
            this.lcgHistory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHistory});
            this.lcgHistory.Location = new System.Drawing.Point(0, 0);
            this.lcgHistory.Name = "lcgHistory";
            this.lcgHistory.Size = new System.Drawing.Size(1136, 363);
            this.lcgHistory.Text = "History";
            // 
            // lciHistory
            // 
            this.lciHistory.Control = this.grdHistory;
            this.lciHistory.Location = new System.Drawing.Point(0, 0);
            this.lciHistory.Name = "lciHistory";
            this.lciHistory.Size = new System.Drawing.Size(1136, 363);
            this.lciHistory.TextVisible = false;
            // 
            // lcgLog
            // 
            this.lcgLog.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLog,
            this.lciNewNote,
            this.lciAddNote});
            this.lcgLog.Location = new System.Drawing.Point(0, 0);
            this.lcgLog.Name = "lcgLog";
            this.lcgLog.Size = new System.Drawing.Size(1136, 363);
            this.lcgLog.Text = "Log";
            // 
            // lciLog
            // 
            this.lciLog.Control = this.memLog;
            this.lciLog.Location = new System.Drawing.Point(0, 0);
            this.lciLog.Name = "lciLog";
            this.lciLog.Size = new System.Drawing.Size(1136, 337);
            this.lciLog.TextVisible = false;
            // 
            // lciNewNote
            // 
            this.lciNewNote.Control = this.memNewNote;
            this.lciNewNote.Location = new System.Drawing.Point(0, 337);
            this.lciNewNote.Name = "lciNewNote";
            this.lciNewNote.Size = new System.Drawing.Size(946, 26);
            this.lciNewNote.TextVisible = false;
            // 
            // lciAddNote
            // 
            this.lciAddNote.Control = this.btnAddNote;
            this.lciAddNote.Location = new System.Drawing.Point(946, 337);
            this.lciAddNote.Name = "lciAddNote";
            this.lciAddNote.Size = new System.Drawing.Size(190, 26);
            this.lciAddNote.TextVisible = false;
            // 
            // lcgAttachments
            // 
            this.lcgAttachments.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciAttachments});
            this.lcgAttachments.Location = new System.Drawing.Point(0, 0);
            this.lcgAttachments.Name = "lcgAttachments";
            this.lcgAttachments.Size = new System.Drawing.Size(1136, 363);
            this.lcgAttachments.Text = "Attachments";
            // 
            // lciAttachments
            // 
            this.lciAttachments.Control = this.attachmentsBox;
            this.lciAttachments.Location = new System.Drawing.Point(0, 0);
            this.lciAttachments.Name = "lciAttachments";
            this.lciAttachments.Size = new System.Drawing.Size(1136, 363);
            this.lciAttachments.TextVisible = false;
            // 
            // frmJobCardN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 818);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmJobCardN";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jobcard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmJobCardN_FormClosing);
            this.Load += new System.EventHandler(this.frmJobCardN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJobStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRequired.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExpected.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteExpected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTechnician.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceDocket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHomeTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memFault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memCustomerNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memExternalCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNewNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExpected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServiceDocket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIdNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHomeTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWorkTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddress4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomerNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgExternalCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAttachments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
