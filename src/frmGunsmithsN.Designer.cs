namespace BralaTia
{
    partial class frmGunsmithsN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            bbiNew = new DevExpress.XtraBars.BarButtonItem();
            bbiSave = new DevExpress.XtraBars.BarButtonItem();
            bbiTest = new DevExpress.XtraBars.BarButtonItem();
            bbiClose = new DevExpress.XtraBars.BarButtonItem();
            ribbonPageGunsmiths = new DevExpress.XtraBars.Ribbon.RibbonPage();
            rpgGunsmith = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            grdGunsmiths = new DevExpress.XtraGrid.GridControl();
            gvGunsmiths = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colLinked = new DevExpress.XtraGrid.Columns.GridColumn();
            txtName = new DevExpress.XtraEditors.TextEdit();
            txtLicence = new DevExpress.XtraEditors.TextEdit();
            txtPlace = new DevExpress.XtraEditors.TextEdit();
            txtEmail = new DevExpress.XtraEditors.TextEdit();
            txtPerson = new DevExpress.XtraEditors.TextEdit();
            txtDesignation = new DevExpress.XtraEditors.TextEdit();
            txtPersonId = new DevExpress.XtraEditors.TextEdit();
            txtPersonCell = new DevExpress.XtraEditors.TextEdit();
            btnSupplier = new DevExpress.XtraEditors.ButtonEdit();
            txtSupplierName = new DevExpress.XtraEditors.TextEdit();
            chkLinked = new DevExpress.XtraEditors.CheckEdit();
            txtCustomerAccount = new DevExpress.XtraEditors.TextEdit();
            txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            txtBranchCode = new DevExpress.XtraEditors.TextEdit();
            memConnection = new DevExpress.XtraEditors.MemoEdit();
            memConnectionLocal = new DevExpress.XtraEditors.MemoEdit();
            lciGunsmiths = new DevExpress.XtraLayout.LayoutControlItem();
            lcgDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            lciName = new DevExpress.XtraLayout.LayoutControlItem();
            lciLicence = new DevExpress.XtraLayout.LayoutControlItem();
            lciPlace = new DevExpress.XtraLayout.LayoutControlItem();
            lciEmail = new DevExpress.XtraLayout.LayoutControlItem();
            lciPerson = new DevExpress.XtraLayout.LayoutControlItem();
            lciDesignation = new DevExpress.XtraLayout.LayoutControlItem();
            lciPersonId = new DevExpress.XtraLayout.LayoutControlItem();
            lciPersonCell = new DevExpress.XtraLayout.LayoutControlItem();
            lciSupplier = new DevExpress.XtraLayout.LayoutControlItem();
            lciSupplierName = new DevExpress.XtraLayout.LayoutControlItem();
            lcgLinked = new DevExpress.XtraLayout.LayoutControlGroup();
            lciLinked = new DevExpress.XtraLayout.LayoutControlItem();
            lciCustomerAccount = new DevExpress.XtraLayout.LayoutControlItem();
            lciCustomerName = new DevExpress.XtraLayout.LayoutControlItem();
            lciBranchCode = new DevExpress.XtraLayout.LayoutControlItem();
            lciConnection = new DevExpress.XtraLayout.LayoutControlItem();
            lciConnectionLocal = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutRoot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdGunsmiths).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvGunsmiths).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtLicence.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPlace.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPerson.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDesignation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPersonId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPersonCell.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSupplier.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSupplierName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkLinked.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerAccount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtBranchCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memConnection.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memConnectionLocal.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciGunsmiths).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcgDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciLicence).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciPlace).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciPerson).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciDesignation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciPersonId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciPersonCell).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciSupplier).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciSupplierName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcgLinked).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciLinked).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciCustomerAccount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciCustomerName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciBranchCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciConnection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciConnectionLocal).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl
            // 
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl.ExpandCollapseItem, bbiNew, bbiSave, bbiTest, bbiClose });
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.MaxItemId = 5;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPageGunsmiths });
            ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl.ShowToolbarCustomizeItem = false;
            ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            ribbonControl.Size = new System.Drawing.Size(1060, 158);
            // 
            // bbiNew
            // 
            bbiNew.Caption = "New gunsmith";
            bbiNew.Id = 1;
            bbiNew.Name = "bbiNew";
            bbiNew.ItemClick += bbiNew_ItemClick;
            // 
            // bbiSave
            // 
            bbiSave.Caption = "Save";
            bbiSave.Id = 2;
            bbiSave.Name = "bbiSave";
            bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
            bbiSave.ItemClick += bbiSave_ItemClick;
            // 
            // bbiTest
            // 
            bbiTest.Caption = "Test connection";
            bbiTest.Id = 3;
            bbiTest.Name = "bbiTest";
            bbiTest.ItemClick += bbiTest_ItemClick;
            // 
            // bbiClose
            // 
            bbiClose.Caption = "Close";
            bbiClose.Id = 4;
            bbiClose.Name = "bbiClose";
            bbiClose.ItemClick += bbiClose_ItemClick;
            // 
            // ribbonPageGunsmiths
            // 
            ribbonPageGunsmiths.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { rpgGunsmith });
            ribbonPageGunsmiths.Name = "ribbonPageGunsmiths";
            ribbonPageGunsmiths.Text = "Gunsmiths";
            // 
            // rpgGunsmith
            // 
            rpgGunsmith.ItemLinks.Add(bbiNew);
            rpgGunsmith.ItemLinks.Add(bbiSave);
            rpgGunsmith.ItemLinks.Add(bbiTest);
            rpgGunsmith.ItemLinks.Add(bbiClose);
            rpgGunsmith.Name = "rpgGunsmith";
            rpgGunsmith.Text = "Gunsmith";
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(grdGunsmiths);
            layoutControl.Controls.Add(txtName);
            layoutControl.Controls.Add(txtLicence);
            layoutControl.Controls.Add(txtPlace);
            layoutControl.Controls.Add(txtEmail);
            layoutControl.Controls.Add(txtPerson);
            layoutControl.Controls.Add(txtDesignation);
            layoutControl.Controls.Add(txtPersonId);
            layoutControl.Controls.Add(txtPersonCell);
            layoutControl.Controls.Add(btnSupplier);
            layoutControl.Controls.Add(txtSupplierName);
            layoutControl.Controls.Add(chkLinked);
            layoutControl.Controls.Add(txtCustomerAccount);
            layoutControl.Controls.Add(txtCustomerName);
            layoutControl.Controls.Add(txtBranchCode);
            layoutControl.Controls.Add(memConnection);
            layoutControl.Controls.Add(memConnectionLocal);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 158);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AutoSize;
            layoutControl.Root = layoutRoot;
            layoutControl.Size = new System.Drawing.Size(1060, 520);
            layoutControl.TabIndex = 0;
            // 
            // grdGunsmiths
            // 
            grdGunsmiths.Location = new System.Drawing.Point(12, 12);
            grdGunsmiths.MainView = gvGunsmiths;
            grdGunsmiths.MenuManager = ribbonControl;
            grdGunsmiths.Name = "grdGunsmiths";
            grdGunsmiths.Size = new System.Drawing.Size(267, 496);
            grdGunsmiths.TabIndex = 0;
            grdGunsmiths.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvGunsmiths });
            // 
            // gvGunsmiths
            // 
            gvGunsmiths.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colLinked });
            gvGunsmiths.GridControl = grdGunsmiths;
            gvGunsmiths.Name = "gvGunsmiths";
            gvGunsmiths.OptionsBehavior.Editable = false;
            gvGunsmiths.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvGunsmiths.OptionsView.ShowGroupPanel = false;
            gvGunsmiths.OptionsView.ShowIndicator = false;
            gvGunsmiths.FocusedRowChanged += gvGunsmiths_FocusedRowChanged;
            // 
            // colName
            // 
            colName.Caption = "Gunsmith";
            colName.FieldName = "GunsmithTradingName";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Width = 180;
            // 
            // colLinked
            // 
            colLinked.Caption = "Linked";
            colLinked.FieldName = "IsLinkedBranch";
            colLinked.Name = "colLinked";
            colLinked.Visible = true;
            colLinked.VisibleIndex = 1;
            colLinked.Width = 55;
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(12, 12);
            txtName.MenuManager = ribbonControl;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(482, 20);
            txtName.StyleController = layoutControl;
            txtName.TabIndex = 1;
            // 
            // txtLicence
            // 
            txtLicence.Location = new System.Drawing.Point(504, 12);
            txtLicence.MenuManager = ribbonControl;
            txtLicence.Name = "txtLicence";
            txtLicence.Properties.MaxLength = 20;
            txtLicence.Size = new System.Drawing.Size(237, 20);
            txtLicence.StyleController = layoutControl;
            txtLicence.TabIndex = 2;
            // 
            // txtPlace
            // 
            txtPlace.Location = new System.Drawing.Point(12, 36);
            txtPlace.MenuManager = ribbonControl;
            txtPlace.Name = "txtPlace";
            txtPlace.Properties.MaxLength = 50;
            txtPlace.Size = new System.Drawing.Size(359, 20);
            txtPlace.StyleController = layoutControl;
            txtPlace.TabIndex = 3;
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(381, 36);
            txtEmail.MenuManager = ribbonControl;
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(360, 20);
            txtEmail.StyleController = layoutControl;
            txtEmail.TabIndex = 4;
            // 
            // txtPerson
            // 
            txtPerson.Location = new System.Drawing.Point(12, 60);
            txtPerson.MenuManager = ribbonControl;
            txtPerson.Name = "txtPerson";
            txtPerson.Properties.MaxLength = 50;
            txtPerson.Size = new System.Drawing.Size(359, 20);
            txtPerson.StyleController = layoutControl;
            txtPerson.TabIndex = 5;
            // 
            // txtDesignation
            // 
            txtDesignation.Location = new System.Drawing.Point(381, 60);
            txtDesignation.MenuManager = ribbonControl;
            txtDesignation.Name = "txtDesignation";
            txtDesignation.Properties.MaxLength = 50;
            txtDesignation.Size = new System.Drawing.Size(360, 20);
            txtDesignation.StyleController = layoutControl;
            txtDesignation.TabIndex = 6;
            // 
            // txtPersonId
            // 
            txtPersonId.Location = new System.Drawing.Point(12, 84);
            txtPersonId.MenuManager = ribbonControl;
            txtPersonId.Name = "txtPersonId";
            txtPersonId.Properties.MaxLength = 13;
            txtPersonId.Size = new System.Drawing.Size(359, 20);
            txtPersonId.StyleController = layoutControl;
            txtPersonId.TabIndex = 7;
            // 
            // txtPersonCell
            // 
            txtPersonCell.Location = new System.Drawing.Point(381, 84);
            txtPersonCell.MenuManager = ribbonControl;
            txtPersonCell.Name = "txtPersonCell";
            txtPersonCell.Properties.MaxLength = 13;
            txtPersonCell.Size = new System.Drawing.Size(360, 20);
            txtPersonCell.StyleController = layoutControl;
            txtPersonCell.TabIndex = 8;
            // 
            // btnSupplier
            // 
            btnSupplier.Location = new System.Drawing.Point(12, 108);
            btnSupplier.MenuManager = ribbonControl;
            btnSupplier.Name = "btnSupplier";
            btnSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            btnSupplier.Properties.ReadOnly = true;
            btnSupplier.Properties.NullValuePrompt = "Pick their supplier account";
            btnSupplier.Size = new System.Drawing.Size(359, 20);
            btnSupplier.StyleController = layoutControl;
            btnSupplier.TabIndex = 9;
            btnSupplier.ButtonClick += btnSupplier_ButtonClick;
            // 
            // txtSupplierName
            // 
            txtSupplierName.Location = new System.Drawing.Point(381, 108);
            txtSupplierName.MenuManager = ribbonControl;
            txtSupplierName.Name = "txtSupplierName";
            txtSupplierName.Properties.ReadOnly = true;
            txtSupplierName.Size = new System.Drawing.Size(360, 20);
            txtSupplierName.StyleController = layoutControl;
            txtSupplierName.TabIndex = 10;
            // 
            // chkLinked
            // 
            chkLinked.Location = new System.Drawing.Point(12, 12);
            chkLinked.MenuManager = ribbonControl;
            chkLinked.Name = "chkLinked";
            chkLinked.Properties.Caption = "The gunsmith runs Melvinix and we book jobs into their system";
            chkLinked.Size = new System.Drawing.Size(705, 20);
            chkLinked.StyleController = layoutControl;
            chkLinked.TabIndex = 11;
            chkLinked.CheckedChanged += chkLinked_CheckedChanged;
            // 
            // txtCustomerAccount
            // 
            txtCustomerAccount.Location = new System.Drawing.Point(12, 36);
            txtCustomerAccount.MenuManager = ribbonControl;
            txtCustomerAccount.Name = "txtCustomerAccount";
            txtCustomerAccount.Properties.MaxLength = 50;
            txtCustomerAccount.Size = new System.Drawing.Size(228, 20);
            txtCustomerAccount.StyleController = layoutControl;
            txtCustomerAccount.TabIndex = 12;
            // 
            // txtCustomerName
            // 
            txtCustomerName.Location = new System.Drawing.Point(250, 36);
            txtCustomerName.MenuManager = ribbonControl;
            txtCustomerName.Name = "txtCustomerName";
            txtCustomerName.Size = new System.Drawing.Size(228, 20);
            txtCustomerName.StyleController = layoutControl;
            txtCustomerName.TabIndex = 13;
            // 
            // txtBranchCode
            // 
            txtBranchCode.Location = new System.Drawing.Point(488, 36);
            txtBranchCode.MenuManager = ribbonControl;
            txtBranchCode.Name = "txtBranchCode";
            txtBranchCode.Properties.MaxLength = 10;
            txtBranchCode.Size = new System.Drawing.Size(229, 20);
            txtBranchCode.StyleController = layoutControl;
            txtBranchCode.TabIndex = 14;
            // 
            // memConnection
            // 
            memConnection.Location = new System.Drawing.Point(12, 60);
            memConnection.MenuManager = ribbonControl;
            memConnection.Name = "memConnection";
            memConnection.Size = new System.Drawing.Size(705, 36);
            memConnection.StyleController = layoutControl;
            memConnection.TabIndex = 15;
            // 
            // memConnectionLocal
            // 
            memConnectionLocal.Location = new System.Drawing.Point(12, 100);
            memConnectionLocal.MenuManager = ribbonControl;
            memConnectionLocal.Name = "memConnectionLocal";
            memConnectionLocal.Size = new System.Drawing.Size(705, 36);
            memConnectionLocal.StyleController = layoutControl;
            memConnectionLocal.TabIndex = 16;
            // 
            // layoutRoot
            // 
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciGunsmiths, lcgDetails });
            layoutRoot.Name = "layoutRoot";
            layoutRoot.Size = new System.Drawing.Size(1060, 520);
            layoutRoot.TextVisible = false;
            // 
            // lciGunsmiths
            // 
            lciGunsmiths.Control = grdGunsmiths;
            lciGunsmiths.Location = new System.Drawing.Point(0, 0);
            lciGunsmiths.Name = "lciGunsmiths";
            lciGunsmiths.Size = new System.Drawing.Size(277, 500);
            lciGunsmiths.TextVisible = false;
            // 
            // lcgDetails
            // 
            lcgDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciName, lciLicence, lciPlace, lciEmail, lciPerson, lciDesignation, lciPersonId, lciPersonCell, lciSupplier, lciSupplierName, lcgLinked });
            lcgDetails.Location = new System.Drawing.Point(277, 0);
            lcgDetails.Name = "lcgDetails";
            lcgDetails.Size = new System.Drawing.Size(763, 500);
            lcgDetails.Text = "Details";
            // 
            // lciName
            // 
            lciName.Control = txtName;
            lciName.Location = new System.Drawing.Point(0, 0);
            lciName.Name = "lciName";
            lciName.Size = new System.Drawing.Size(492, 24);
            lciName.Text = "Trading name";
            lciName.TextSize = new System.Drawing.Size(75, 13);
            // 
            // lciLicence
            // 
            lciLicence.Control = txtLicence;
            lciLicence.Location = new System.Drawing.Point(492, 0);
            lciLicence.Name = "lciLicence";
            lciLicence.Size = new System.Drawing.Size(247, 24);
            lciLicence.Text = "Licence";
            lciLicence.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lciPlace
            // 
            lciPlace.Control = txtPlace;
            lciPlace.Location = new System.Drawing.Point(0, 24);
            lciPlace.Name = "lciPlace";
            lciPlace.Size = new System.Drawing.Size(369, 24);
            lciPlace.Text = "Place";
            lciPlace.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lciEmail
            // 
            lciEmail.Control = txtEmail;
            lciEmail.Location = new System.Drawing.Point(369, 24);
            lciEmail.Name = "lciEmail";
            lciEmail.Size = new System.Drawing.Size(370, 24);
            lciEmail.Text = "Email";
            lciEmail.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lciPerson
            // 
            lciPerson.Control = txtPerson;
            lciPerson.Location = new System.Drawing.Point(0, 48);
            lciPerson.Name = "lciPerson";
            lciPerson.Size = new System.Drawing.Size(369, 24);
            lciPerson.Text = "Responsible person";
            lciPerson.TextSize = new System.Drawing.Size(112, 13);
            // 
            // lciDesignation
            // 
            lciDesignation.Control = txtDesignation;
            lciDesignation.Location = new System.Drawing.Point(369, 48);
            lciDesignation.Name = "lciDesignation";
            lciDesignation.Size = new System.Drawing.Size(370, 24);
            lciDesignation.Text = "Designation";
            lciDesignation.TextSize = new System.Drawing.Size(69, 13);
            // 
            // lciPersonId
            // 
            lciPersonId.Control = txtPersonId;
            lciPersonId.Location = new System.Drawing.Point(0, 72);
            lciPersonId.Name = "lciPersonId";
            lciPersonId.Size = new System.Drawing.Size(369, 24);
            lciPersonId.Text = "ID number";
            lciPersonId.TextSize = new System.Drawing.Size(56, 13);
            // 
            // lciPersonCell
            // 
            lciPersonCell.Control = txtPersonCell;
            lciPersonCell.Location = new System.Drawing.Point(369, 72);
            lciPersonCell.Name = "lciPersonCell";
            lciPersonCell.Size = new System.Drawing.Size(370, 24);
            lciPersonCell.Text = "Cell";
            lciPersonCell.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lciSupplier
            // 
            lciSupplier.Control = btnSupplier;
            lciSupplier.Location = new System.Drawing.Point(0, 96);
            lciSupplier.Name = "lciSupplier";
            lciSupplier.Size = new System.Drawing.Size(369, 24);
            lciSupplier.Text = "Supplier account";
            lciSupplier.TextSize = new System.Drawing.Size(100, 13);
            // 
            // lciSupplierName
            // 
            lciSupplierName.Control = txtSupplierName;
            lciSupplierName.Location = new System.Drawing.Point(369, 96);
            lciSupplierName.Name = "lciSupplierName";
            lciSupplierName.Size = new System.Drawing.Size(370, 24);
            lciSupplierName.Text = "Supplier name";
            lciSupplierName.TextSize = new System.Drawing.Size(81, 13);
            // 
            // lcgLinked
            // 
            lcgLinked.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciLinked, lciCustomerAccount, lciCustomerName, lciBranchCode, lciConnection, lciConnectionLocal });
            lcgLinked.Location = new System.Drawing.Point(0, 120);
            lcgLinked.Name = "lcgLinked";
            lcgLinked.Size = new System.Drawing.Size(739, 339);
            lcgLinked.Text = "Linked Melvinix branch";
            // 
            // lciLinked
            // 
            lciLinked.Control = chkLinked;
            lciLinked.Location = new System.Drawing.Point(0, 0);
            lciLinked.Name = "lciLinked";
            lciLinked.Size = new System.Drawing.Size(715, 24);
            lciLinked.TextVisible = false;
            // 
            // lciCustomerAccount
            // 
            lciCustomerAccount.Control = txtCustomerAccount;
            lciCustomerAccount.Location = new System.Drawing.Point(0, 24);
            lciCustomerAccount.Name = "lciCustomerAccount";
            lciCustomerAccount.Size = new System.Drawing.Size(238, 24);
            lciCustomerAccount.Text = "Our account there";
            lciCustomerAccount.TextSize = new System.Drawing.Size(106, 13);
            // 
            // lciCustomerName
            // 
            lciCustomerName.Control = txtCustomerName;
            lciCustomerName.Location = new System.Drawing.Point(238, 24);
            lciCustomerName.Name = "lciCustomerName";
            lciCustomerName.Size = new System.Drawing.Size(238, 24);
            lciCustomerName.Text = "Name there";
            lciCustomerName.TextSize = new System.Drawing.Size(62, 13);
            // 
            // lciBranchCode
            // 
            lciBranchCode.Control = txtBranchCode;
            lciBranchCode.Location = new System.Drawing.Point(476, 24);
            lciBranchCode.Name = "lciBranchCode";
            lciBranchCode.Size = new System.Drawing.Size(239, 24);
            lciBranchCode.Text = "Branch code";
            lciBranchCode.TextSize = new System.Drawing.Size(69, 13);
            // 
            // lciConnection
            // 
            lciConnection.Control = memConnection;
            lciConnection.Location = new System.Drawing.Point(0, 48);
            lciConnection.Name = "lciConnection";
            lciConnection.Size = new System.Drawing.Size(715, 40);
            lciConnection.Text = "Connection (internet)";
            lciConnection.TextSize = new System.Drawing.Size(131, 13);
            // 
            // lciConnectionLocal
            // 
            lciConnectionLocal.Control = memConnectionLocal;
            lciConnectionLocal.Location = new System.Drawing.Point(0, 88);
            lciConnectionLocal.Name = "lciConnectionLocal";
            lciConnectionLocal.Size = new System.Drawing.Size(715, 40);
            lciConnectionLocal.Text = "Connection (local network)";
            lciConnectionLocal.TextSize = new System.Drawing.Size(162, 13);
            // 
            // frmGunsmithsN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1060, 678);
            Controls.Add(layoutControl);
            Controls.Add(ribbonControl);
            Name = "frmGunsmithsN";
            Ribbon = ribbonControl;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Gunsmiths";
            Load += frmGunsmithsN_Load;
            FormClosing += frmGunsmithsN_FormClosing;
            ((System.ComponentModel.ISupportInitialize)lciConnectionLocal).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciConnection).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciBranchCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciCustomerName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciCustomerAccount).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciLinked).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcgLinked).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciSupplierName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciSupplier).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciPersonCell).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciPersonId).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciDesignation).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciPerson).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciEmail).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciPlace).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciLicence).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcgDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciGunsmiths).EndInit();
            ((System.ComponentModel.ISupportInitialize)memConnectionLocal.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memConnection.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtBranchCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCustomerAccount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkLinked.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSupplierName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSupplier.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPersonCell.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPersonId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDesignation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPerson.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPlace.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtLicence.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvGunsmiths).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdGunsmiths).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutRoot).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem bbiNew;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiTest;
        private DevExpress.XtraBars.BarButtonItem bbiClose;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageGunsmiths;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGunsmith;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraGrid.GridControl grdGunsmiths;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGunsmiths;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colLinked;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtLicence;
        private DevExpress.XtraEditors.TextEdit txtPlace;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.TextEdit txtPerson;
        private DevExpress.XtraEditors.TextEdit txtDesignation;
        private DevExpress.XtraEditors.TextEdit txtPersonId;
        private DevExpress.XtraEditors.TextEdit txtPersonCell;
        private DevExpress.XtraEditors.ButtonEdit btnSupplier;
        private DevExpress.XtraEditors.TextEdit txtSupplierName;
        private DevExpress.XtraEditors.CheckEdit chkLinked;
        private DevExpress.XtraEditors.TextEdit txtCustomerAccount;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.TextEdit txtBranchCode;
        private DevExpress.XtraEditors.MemoEdit memConnection;
        private DevExpress.XtraEditors.MemoEdit memConnectionLocal;
        private DevExpress.XtraLayout.LayoutControlItem lciGunsmiths;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDetails;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlItem lciLicence;
        private DevExpress.XtraLayout.LayoutControlItem lciPlace;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciPerson;
        private DevExpress.XtraLayout.LayoutControlItem lciDesignation;
        private DevExpress.XtraLayout.LayoutControlItem lciPersonId;
        private DevExpress.XtraLayout.LayoutControlItem lciPersonCell;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplier;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierName;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLinked;
        private DevExpress.XtraLayout.LayoutControlItem lciLinked;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomerAccount;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomerName;
        private DevExpress.XtraLayout.LayoutControlItem lciBranchCode;
        private DevExpress.XtraLayout.LayoutControlItem lciConnection;
        private DevExpress.XtraLayout.LayoutControlItem lciConnectionLocal;
    }
}
