namespace BralaTia
{
	partial class frmServiceDocketN
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			bbiSave = new DevExpress.XtraBars.BarButtonItem();
			bbiReturned = new DevExpress.XtraBars.BarButtonItem();
			bbiPrint = new DevExpress.XtraBars.BarButtonItem();
			bbiPreview = new DevExpress.XtraBars.BarButtonItem();
			bbiJobCard = new DevExpress.XtraBars.BarButtonItem();
			bbiSupplier = new DevExpress.XtraBars.BarButtonItem();
			bbiCloseForm = new DevExpress.XtraBars.BarButtonItem();
			ribbonPageDocket = new DevExpress.XtraBars.Ribbon.RibbonPage();
			rpgDocket = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			rpgOutput = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			rpgLinks = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			layoutControl = new DevExpress.XtraLayout.LayoutControl();
			layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
			lblHeader = new DevExpress.XtraEditors.LabelControl();
			txtJobNumber = new DevExpress.XtraEditors.TextEdit();
			txtCustomer = new DevExpress.XtraEditors.TextEdit();
			txtRaisedBy = new DevExpress.XtraEditors.TextEdit();
			txtRaisedOn = new DevExpress.XtraEditors.TextEdit();
			txtSerial = new DevExpress.XtraEditors.TextEdit();
			txtModel = new DevExpress.XtraEditors.TextEdit();
			txtPurchaseDate = new DevExpress.XtraEditors.TextEdit();
			txtWarranty = new DevExpress.XtraEditors.TextEdit();
			btnSupplier = new DevExpress.XtraEditors.ButtonEdit();
			txtSupplierNumber = new DevExpress.XtraEditors.TextEdit();
			txtAddress1 = new DevExpress.XtraEditors.TextEdit();
			txtAddress2 = new DevExpress.XtraEditors.TextEdit();
			txtAddress3 = new DevExpress.XtraEditors.TextEdit();
			txtAddress4 = new DevExpress.XtraEditors.TextEdit();
			txtAddressCode = new DevExpress.XtraEditors.TextEdit();
			txtCourier = new DevExpress.XtraEditors.TextEdit();
			dteSentOn = new DevExpress.XtraEditors.DateEdit();
			txtTracking = new DevExpress.XtraEditors.TextEdit();
			txtSupplierInvoice = new DevExpress.XtraEditors.TextEdit();
			spnInvoiceAmount = new DevExpress.XtraEditors.SpinEdit();
			chkCredit = new DevExpress.XtraEditors.CheckEdit();
			txtReturnedOn = new DevExpress.XtraEditors.TextEdit();
			txtReturnedBy = new DevExpress.XtraEditors.TextEdit();
			txtPrintedBy = new DevExpress.XtraEditors.TextEdit();
			memNotes = new DevExpress.XtraEditors.MemoEdit();
			lcgDocket = new DevExpress.XtraLayout.LayoutControlGroup();
			lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
			lciJobNumber = new DevExpress.XtraLayout.LayoutControlItem();
			lciCustomer = new DevExpress.XtraLayout.LayoutControlItem();
			lciRaisedBy = new DevExpress.XtraLayout.LayoutControlItem();
			lciRaisedOn = new DevExpress.XtraLayout.LayoutControlItem();
			lciSerial = new DevExpress.XtraLayout.LayoutControlItem();
			lciModel = new DevExpress.XtraLayout.LayoutControlItem();
			lciPurchaseDate = new DevExpress.XtraLayout.LayoutControlItem();
			lciWarranty = new DevExpress.XtraLayout.LayoutControlItem();
			lcgSupplier = new DevExpress.XtraLayout.LayoutControlGroup();
			lciSupplier = new DevExpress.XtraLayout.LayoutControlItem();
			lciSupplierNumber = new DevExpress.XtraLayout.LayoutControlItem();
			lciAddress1 = new DevExpress.XtraLayout.LayoutControlItem();
			lciAddress2 = new DevExpress.XtraLayout.LayoutControlItem();
			lciAddress3 = new DevExpress.XtraLayout.LayoutControlItem();
			lciAddress4 = new DevExpress.XtraLayout.LayoutControlItem();
			lciAddressCode = new DevExpress.XtraLayout.LayoutControlItem();
			lciCourier = new DevExpress.XtraLayout.LayoutControlItem();
			lciSentOn = new DevExpress.XtraLayout.LayoutControlItem();
			lciTracking = new DevExpress.XtraLayout.LayoutControlItem();
			emptyCourier = new DevExpress.XtraLayout.EmptySpaceItem();
			lcgInvoice = new DevExpress.XtraLayout.LayoutControlGroup();
			lciSupplierInvoice = new DevExpress.XtraLayout.LayoutControlItem();
			lciInvoiceAmount = new DevExpress.XtraLayout.LayoutControlItem();
			lciCredit = new DevExpress.XtraLayout.LayoutControlItem();
			emptyInvoice = new DevExpress.XtraLayout.EmptySpaceItem();
			lcgReturn = new DevExpress.XtraLayout.LayoutControlGroup();
			lciReturnedOn = new DevExpress.XtraLayout.LayoutControlItem();
			lciReturnedBy = new DevExpress.XtraLayout.LayoutControlItem();
			lciPrintedBy = new DevExpress.XtraLayout.LayoutControlItem();
			emptyReturn = new DevExpress.XtraLayout.EmptySpaceItem();
			lciNotes = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize) ribbonControl).BeginInit();
			((System.ComponentModel.ISupportInitialize) layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) layoutRoot).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtJobNumber.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtCustomer.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtRaisedBy.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtRaisedOn.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtSerial.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtModel.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtPurchaseDate.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtWarranty.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnSupplier.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtSupplierNumber.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAddress1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAddress2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAddress3.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAddress4.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtAddressCode.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtCourier.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) dteSentOn.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtTracking.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtSupplierInvoice.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) spnInvoiceAmount.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) chkCredit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtReturnedOn.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtReturnedBy.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtPrintedBy.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) memNotes.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize) lcgDocket).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciHeader).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciJobNumber).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciCustomer).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciRaisedBy).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciRaisedOn).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciSerial).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciModel).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciPurchaseDate).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciWarranty).BeginInit();
			((System.ComponentModel.ISupportInitialize) lcgSupplier).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciSupplier).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciSupplierNumber).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciAddress1).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciAddress2).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciAddress3).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciAddress4).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciAddressCode).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciCourier).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciSentOn).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciTracking).BeginInit();
			((System.ComponentModel.ISupportInitialize) emptyCourier).BeginInit();
			((System.ComponentModel.ISupportInitialize) lcgInvoice).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciSupplierInvoice).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciInvoiceAmount).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciCredit).BeginInit();
			((System.ComponentModel.ISupportInitialize) emptyInvoice).BeginInit();
			((System.ComponentModel.ISupportInitialize) lcgReturn).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciReturnedOn).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciReturnedBy).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciPrintedBy).BeginInit();
			((System.ComponentModel.ISupportInitialize) emptyReturn).BeginInit();
			((System.ComponentModel.ISupportInitialize) lciNotes).BeginInit();
			SuspendLayout();
			//
			// ribbonControl
			//
			ribbonControl.ExpandCollapseItem.Id = 0;
			ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				ribbonControl.ExpandCollapseItem, bbiSave, bbiReturned, bbiPrint, bbiPreview, bbiJobCard, bbiSupplier, bbiCloseForm });
			ribbonControl.Location = new System.Drawing.Point(0, 0);
			ribbonControl.MaxItemId = 8;
			ribbonControl.Name = "ribbonControl";
			ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPageDocket });
			ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			ribbonControl.ShowToolbarCustomizeItem = false;
			ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			ribbonControl.Size = new System.Drawing.Size(1000, 158);
			//
			// bbiSave
			//
			bbiSave.Caption = "Save";
			bbiSave.Id = 1;
			bbiSave.Name = "bbiSave";
			bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
			bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiSave_ItemClick);
			//
			// bbiReturned
			//
			bbiReturned.Caption = "Item back";
			bbiReturned.Id = 2;
			bbiReturned.Name = "bbiReturned";
			bbiReturned.Hint = "The supplier has returned the item: close the docket";
			bbiReturned.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiReturned_ItemClick);
			//
			// bbiPrint
			//
			bbiPrint.Caption = "Print";
			bbiPrint.Id = 3;
			bbiPrint.Name = "bbiPrint";
			bbiPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P);
			bbiPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiPrint_ItemClick);
			//
			// bbiPreview
			//
			bbiPreview.Caption = "Preview";
			bbiPreview.Id = 4;
			bbiPreview.Name = "bbiPreview";
			bbiPreview.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
			bbiPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiPreview_ItemClick);
			//
			// bbiJobCard
			//
			bbiJobCard.Caption = "Jobcard";
			bbiJobCard.Id = 5;
			bbiJobCard.Name = "bbiJobCard";
			bbiJobCard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiJobCard_ItemClick);
			//
			// bbiSupplier
			//
			bbiSupplier.Caption = "Supplier";
			bbiSupplier.Id = 6;
			bbiSupplier.Name = "bbiSupplier";
			bbiSupplier.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiSupplier_ItemClick);
			//
			// bbiCloseForm
			//
			bbiCloseForm.Caption = "Close";
			bbiCloseForm.Id = 7;
			bbiCloseForm.Name = "bbiCloseForm";
			bbiCloseForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiCloseForm_ItemClick);
			//
			// ribbonPageDocket
			//
			ribbonPageDocket.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { rpgDocket, rpgOutput, rpgLinks });
			ribbonPageDocket.Name = "ribbonPageDocket";
			ribbonPageDocket.Text = "Service docket";
			//
			// rpgDocket
			//
			rpgDocket.ItemLinks.Add(bbiSave);
			rpgDocket.ItemLinks.Add(bbiReturned);
			rpgDocket.Name = "rpgDocket";
			rpgDocket.Text = "Docket";
			//
			// rpgOutput
			//
			rpgOutput.ItemLinks.Add(bbiPrint);
			rpgOutput.ItemLinks.Add(bbiPreview);
			rpgOutput.Name = "rpgOutput";
			rpgOutput.Text = "Print";
			//
			// rpgLinks
			//
			rpgLinks.ItemLinks.Add(bbiJobCard);
			rpgLinks.ItemLinks.Add(bbiSupplier);
			rpgLinks.ItemLinks.Add(bbiCloseForm);
			rpgLinks.Name = "rpgLinks";
			rpgLinks.Text = "Open";
			//
			// layoutControl
			//
			layoutControl.Controls.Add(lblHeader);
			layoutControl.Controls.Add(txtJobNumber);
			layoutControl.Controls.Add(txtCustomer);
			layoutControl.Controls.Add(txtRaisedBy);
			layoutControl.Controls.Add(txtRaisedOn);
			layoutControl.Controls.Add(txtSerial);
			layoutControl.Controls.Add(txtModel);
			layoutControl.Controls.Add(txtPurchaseDate);
			layoutControl.Controls.Add(txtWarranty);
			layoutControl.Controls.Add(btnSupplier);
			layoutControl.Controls.Add(txtSupplierNumber);
			layoutControl.Controls.Add(txtAddress1);
			layoutControl.Controls.Add(txtAddress2);
			layoutControl.Controls.Add(txtAddress3);
			layoutControl.Controls.Add(txtAddress4);
			layoutControl.Controls.Add(txtAddressCode);
			layoutControl.Controls.Add(txtCourier);
			layoutControl.Controls.Add(dteSentOn);
			layoutControl.Controls.Add(txtTracking);
			layoutControl.Controls.Add(txtSupplierInvoice);
			layoutControl.Controls.Add(spnInvoiceAmount);
			layoutControl.Controls.Add(chkCredit);
			layoutControl.Controls.Add(txtReturnedOn);
			layoutControl.Controls.Add(txtReturnedBy);
			layoutControl.Controls.Add(txtPrintedBy);
			layoutControl.Controls.Add(memNotes);
			layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl.Location = new System.Drawing.Point(0, 158);
			layoutControl.Name = "layoutControl";
			layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
			layoutControl.Root = layoutRoot;
			layoutControl.Size = new System.Drawing.Size(1000, 560);
			layoutControl.TabIndex = 0;
			//
			// lblHeader
			//
			lblHeader.Location = new System.Drawing.Point(12, 12);
			lblHeader.Name = "lblHeader";
			lblHeader.AllowHtmlString = true;
			lblHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			lblHeader.Size = new System.Drawing.Size(456, 24);
			lblHeader.StyleController = layoutControl;
			lblHeader.TabIndex = 0;
			lblHeader.Text = "New service docket";
			//
			// txtJobNumber
			//
			txtJobNumber.Location = new System.Drawing.Point(12, 40);
			txtJobNumber.MenuManager = ribbonControl;
			txtJobNumber.Name = "txtJobNumber";
			txtJobNumber.Properties.ReadOnly = true;
			txtJobNumber.Size = new System.Drawing.Size(223, 20);
			txtJobNumber.StyleController = layoutControl;
			txtJobNumber.TabIndex = 1;
			//
			// txtCustomer
			//
			txtCustomer.Location = new System.Drawing.Point(245, 40);
			txtCustomer.MenuManager = ribbonControl;
			txtCustomer.Name = "txtCustomer";
			txtCustomer.Properties.ReadOnly = true;
			txtCustomer.Size = new System.Drawing.Size(223, 20);
			txtCustomer.StyleController = layoutControl;
			txtCustomer.TabIndex = 2;
			//
			// txtRaisedBy
			//
			txtRaisedBy.Location = new System.Drawing.Point(12, 64);
			txtRaisedBy.MenuManager = ribbonControl;
			txtRaisedBy.Name = "txtRaisedBy";
			txtRaisedBy.Properties.ReadOnly = true;
			txtRaisedBy.Size = new System.Drawing.Size(223, 20);
			txtRaisedBy.StyleController = layoutControl;
			txtRaisedBy.TabIndex = 3;
			//
			// txtRaisedOn
			//
			txtRaisedOn.Location = new System.Drawing.Point(245, 64);
			txtRaisedOn.MenuManager = ribbonControl;
			txtRaisedOn.Name = "txtRaisedOn";
			txtRaisedOn.Properties.ReadOnly = true;
			txtRaisedOn.Size = new System.Drawing.Size(223, 20);
			txtRaisedOn.StyleController = layoutControl;
			txtRaisedOn.TabIndex = 4;
			//
			// txtSerial
			//
			txtSerial.Location = new System.Drawing.Point(12, 88);
			txtSerial.MenuManager = ribbonControl;
			txtSerial.Name = "txtSerial";
			txtSerial.Properties.MaxLength = 30;
			txtSerial.Size = new System.Drawing.Size(223, 20);
			txtSerial.StyleController = layoutControl;
			txtSerial.TabIndex = 5;
			//
			// txtModel
			//
			txtModel.Location = new System.Drawing.Point(245, 88);
			txtModel.MenuManager = ribbonControl;
			txtModel.Name = "txtModel";
			txtModel.Properties.MaxLength = 30;
			txtModel.Size = new System.Drawing.Size(223, 20);
			txtModel.StyleController = layoutControl;
			txtModel.TabIndex = 6;
			//
			// txtPurchaseDate
			//
			txtPurchaseDate.Location = new System.Drawing.Point(12, 112);
			txtPurchaseDate.MenuManager = ribbonControl;
			txtPurchaseDate.Name = "txtPurchaseDate";
			txtPurchaseDate.Properties.MaxLength = 30;
			txtPurchaseDate.Size = new System.Drawing.Size(223, 20);
			txtPurchaseDate.StyleController = layoutControl;
			txtPurchaseDate.TabIndex = 7;
			//
			// txtWarranty
			//
			txtWarranty.Location = new System.Drawing.Point(245, 112);
			txtWarranty.MenuManager = ribbonControl;
			txtWarranty.Name = "txtWarranty";
			txtWarranty.Properties.MaxLength = 30;
			txtWarranty.Size = new System.Drawing.Size(223, 20);
			txtWarranty.StyleController = layoutControl;
			txtWarranty.TabIndex = 8;
			//
			// btnSupplier
			//
			btnSupplier.Location = new System.Drawing.Point(12, 12);
			btnSupplier.MenuManager = ribbonControl;
			btnSupplier.Name = "btnSupplier";
			btnSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) });
			btnSupplier.Properties.ReadOnly = true;
			btnSupplier.Properties.NullValuePrompt = "Pick the supplier";
			btnSupplier.Size = new System.Drawing.Size(300, 20);
			btnSupplier.StyleController = layoutControl;
			btnSupplier.TabIndex = 9;
			btnSupplier.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnSupplier_ButtonClick);
			//
			// txtSupplierNumber
			//
			txtSupplierNumber.Location = new System.Drawing.Point(322, 12);
			txtSupplierNumber.MenuManager = ribbonControl;
			txtSupplierNumber.Name = "txtSupplierNumber";
			txtSupplierNumber.Properties.ReadOnly = true;
			txtSupplierNumber.Size = new System.Drawing.Size(146, 20);
			txtSupplierNumber.StyleController = layoutControl;
			txtSupplierNumber.TabIndex = 10;
			//
			// txtAddress1
			//
			txtAddress1.Location = new System.Drawing.Point(12, 36);
			txtAddress1.MenuManager = ribbonControl;
			txtAddress1.Name = "txtAddress1";
			txtAddress1.Properties.MaxLength = 50;
			txtAddress1.Size = new System.Drawing.Size(456, 20);
			txtAddress1.StyleController = layoutControl;
			txtAddress1.TabIndex = 11;
			//
			// txtAddress2
			//
			txtAddress2.Location = new System.Drawing.Point(12, 60);
			txtAddress2.MenuManager = ribbonControl;
			txtAddress2.Name = "txtAddress2";
			txtAddress2.Properties.MaxLength = 50;
			txtAddress2.Size = new System.Drawing.Size(223, 20);
			txtAddress2.StyleController = layoutControl;
			txtAddress2.TabIndex = 12;
			//
			// txtAddress3
			//
			txtAddress3.Location = new System.Drawing.Point(245, 60);
			txtAddress3.MenuManager = ribbonControl;
			txtAddress3.Name = "txtAddress3";
			txtAddress3.Properties.MaxLength = 50;
			txtAddress3.Size = new System.Drawing.Size(223, 20);
			txtAddress3.StyleController = layoutControl;
			txtAddress3.TabIndex = 13;
			//
			// txtAddress4
			//
			txtAddress4.Location = new System.Drawing.Point(12, 84);
			txtAddress4.MenuManager = ribbonControl;
			txtAddress4.Name = "txtAddress4";
			txtAddress4.Properties.MaxLength = 50;
			txtAddress4.Size = new System.Drawing.Size(223, 20);
			txtAddress4.StyleController = layoutControl;
			txtAddress4.TabIndex = 14;
			//
			// txtAddressCode
			//
			txtAddressCode.Location = new System.Drawing.Point(245, 84);
			txtAddressCode.MenuManager = ribbonControl;
			txtAddressCode.Name = "txtAddressCode";
			txtAddressCode.Properties.MaxLength = 50;
			txtAddressCode.Size = new System.Drawing.Size(223, 20);
			txtAddressCode.StyleController = layoutControl;
			txtAddressCode.TabIndex = 15;
			//
			// txtCourier
			//
			txtCourier.Location = new System.Drawing.Point(12, 108);
			txtCourier.MenuManager = ribbonControl;
			txtCourier.Name = "txtCourier";
			txtCourier.Properties.MaxLength = 30;
			txtCourier.Size = new System.Drawing.Size(223, 20);
			txtCourier.StyleController = layoutControl;
			txtCourier.TabIndex = 16;
			//
			// dteSentOn
			//
			dteSentOn.EditValue = null;
			dteSentOn.Location = new System.Drawing.Point(245, 108);
			dteSentOn.MenuManager = ribbonControl;
			dteSentOn.Name = "dteSentOn";
			dteSentOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			dteSentOn.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			dteSentOn.Size = new System.Drawing.Size(223, 20);
			dteSentOn.StyleController = layoutControl;
			dteSentOn.TabIndex = 17;
			//
			// txtTracking
			//
			txtTracking.Location = new System.Drawing.Point(12, 132);
			txtTracking.MenuManager = ribbonControl;
			txtTracking.Name = "txtTracking";
			txtTracking.Properties.MaxLength = 30;
			txtTracking.Size = new System.Drawing.Size(223, 20);
			txtTracking.StyleController = layoutControl;
			txtTracking.TabIndex = 18;
			//
			// txtSupplierInvoice
			//
			txtSupplierInvoice.Location = new System.Drawing.Point(12, 12);
			txtSupplierInvoice.MenuManager = ribbonControl;
			txtSupplierInvoice.Name = "txtSupplierInvoice";
			txtSupplierInvoice.Properties.MaxLength = 30;
			txtSupplierInvoice.Size = new System.Drawing.Size(223, 20);
			txtSupplierInvoice.StyleController = layoutControl;
			txtSupplierInvoice.TabIndex = 19;
			//
			// spnInvoiceAmount
			//
			spnInvoiceAmount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spnInvoiceAmount.Location = new System.Drawing.Point(245, 12);
			spnInvoiceAmount.MenuManager = ribbonControl;
			spnInvoiceAmount.Name = "spnInvoiceAmount";
			spnInvoiceAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spnInvoiceAmount.Properties.DisplayFormat.FormatString = "n2";
			spnInvoiceAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			spnInvoiceAmount.Size = new System.Drawing.Size(223, 20);
			spnInvoiceAmount.StyleController = layoutControl;
			spnInvoiceAmount.TabIndex = 20;
			//
			// chkCredit
			//
			chkCredit.Location = new System.Drawing.Point(12, 36);
			chkCredit.MenuManager = ribbonControl;
			chkCredit.Name = "chkCredit";
			chkCredit.Properties.Caption = "Returned for credit";
			chkCredit.Size = new System.Drawing.Size(223, 20);
			chkCredit.StyleController = layoutControl;
			chkCredit.TabIndex = 21;
			//
			// txtReturnedOn
			//
			txtReturnedOn.Location = new System.Drawing.Point(12, 12);
			txtReturnedOn.MenuManager = ribbonControl;
			txtReturnedOn.Name = "txtReturnedOn";
			txtReturnedOn.Properties.ReadOnly = true;
			txtReturnedOn.Size = new System.Drawing.Size(223, 20);
			txtReturnedOn.StyleController = layoutControl;
			txtReturnedOn.TabIndex = 22;
			//
			// txtReturnedBy
			//
			txtReturnedBy.Location = new System.Drawing.Point(245, 12);
			txtReturnedBy.MenuManager = ribbonControl;
			txtReturnedBy.Name = "txtReturnedBy";
			txtReturnedBy.Properties.ReadOnly = true;
			txtReturnedBy.Size = new System.Drawing.Size(223, 20);
			txtReturnedBy.StyleController = layoutControl;
			txtReturnedBy.TabIndex = 23;
			//
			// txtPrintedBy
			//
			txtPrintedBy.Location = new System.Drawing.Point(12, 36);
			txtPrintedBy.MenuManager = ribbonControl;
			txtPrintedBy.Name = "txtPrintedBy";
			txtPrintedBy.Properties.ReadOnly = true;
			txtPrintedBy.Size = new System.Drawing.Size(223, 20);
			txtPrintedBy.StyleController = layoutControl;
			txtPrintedBy.TabIndex = 24;
			//
			// memNotes
			//
			memNotes.Location = new System.Drawing.Point(12, 286);
			memNotes.MenuManager = ribbonControl;
			memNotes.Name = "memNotes";
			memNotes.Size = new System.Drawing.Size(970, 262);
			memNotes.StyleController = layoutControl;
			memNotes.TabIndex = 25;
			//
			// layoutRoot
			//
			layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutRoot.GroupBordersVisible = false;
			layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lcgDocket, lcgSupplier, lcgInvoice, lcgReturn, lciNotes });
			layoutRoot.Name = "layoutRoot";
			layoutRoot.Size = new System.Drawing.Size(1000, 560);
			layoutRoot.TextVisible = false;
			//
			// lcgDocket
			//
			lcgDocket.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				lciHeader, lciJobNumber, lciCustomer, lciRaisedBy, lciRaisedOn, lciSerial, lciModel, lciPurchaseDate, lciWarranty });
			lcgDocket.Location = new System.Drawing.Point(0, 0);
			lcgDocket.Name = "lcgDocket";
			lcgDocket.Size = new System.Drawing.Size(490, 185);
			lcgDocket.Text = "Service docket";
			//
			// lciHeader
			//
			lciHeader.Control = lblHeader;
			lciHeader.Location = new System.Drawing.Point(0, 0);
			lciHeader.Name = "lciHeader";
			lciHeader.Size = new System.Drawing.Size(466, 28);
			lciHeader.TextVisible = false;
			//
			// lciJobNumber
			//
			lciJobNumber.Control = txtJobNumber;
			lciJobNumber.Location = new System.Drawing.Point(0, 28);
			lciJobNumber.Name = "lciJobNumber";
			lciJobNumber.Size = new System.Drawing.Size(233, 24);
			lciJobNumber.Text = "Jobcard";
			lciJobNumber.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciCustomer
			//
			lciCustomer.Control = txtCustomer;
			lciCustomer.Location = new System.Drawing.Point(233, 28);
			lciCustomer.Name = "lciCustomer";
			lciCustomer.Size = new System.Drawing.Size(233, 24);
			lciCustomer.Text = "Customer";
			lciCustomer.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciRaisedBy
			//
			lciRaisedBy.Control = txtRaisedBy;
			lciRaisedBy.Location = new System.Drawing.Point(0, 52);
			lciRaisedBy.Name = "lciRaisedBy";
			lciRaisedBy.Size = new System.Drawing.Size(233, 24);
			lciRaisedBy.Text = "Raised by";
			lciRaisedBy.TextSize = new System.Drawing.Size(56, 13);
			//
			// lciRaisedOn
			//
			lciRaisedOn.Control = txtRaisedOn;
			lciRaisedOn.Location = new System.Drawing.Point(233, 52);
			lciRaisedOn.Name = "lciRaisedOn";
			lciRaisedOn.Size = new System.Drawing.Size(233, 24);
			lciRaisedOn.Text = "Raised on";
			lciRaisedOn.TextSize = new System.Drawing.Size(56, 13);
			//
			// lciSerial
			//
			lciSerial.Control = txtSerial;
			lciSerial.Location = new System.Drawing.Point(0, 76);
			lciSerial.Name = "lciSerial";
			lciSerial.Size = new System.Drawing.Size(233, 24);
			lciSerial.Text = "Serial number";
			lciSerial.TextSize = new System.Drawing.Size(81, 13);
			//
			// lciModel
			//
			lciModel.Control = txtModel;
			lciModel.Location = new System.Drawing.Point(233, 76);
			lciModel.Name = "lciModel";
			lciModel.Size = new System.Drawing.Size(233, 24);
			lciModel.Text = "Model";
			lciModel.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciPurchaseDate
			//
			lciPurchaseDate.Control = txtPurchaseDate;
			lciPurchaseDate.Location = new System.Drawing.Point(0, 100);
			lciPurchaseDate.Name = "lciPurchaseDate";
			lciPurchaseDate.Size = new System.Drawing.Size(233, 24);
			lciPurchaseDate.Text = "Date of purchase";
			lciPurchaseDate.TextSize = new System.Drawing.Size(100, 13);
			//
			// lciWarranty
			//
			lciWarranty.Control = txtWarranty;
			lciWarranty.Location = new System.Drawing.Point(233, 100);
			lciWarranty.Name = "lciWarranty";
			lciWarranty.Size = new System.Drawing.Size(233, 24);
			lciWarranty.Text = "Warranty period";
			lciWarranty.TextSize = new System.Drawing.Size(93, 13);
			//
			// lcgSupplier
			//
			lcgSupplier.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				lciSupplier, lciSupplierNumber, lciAddress1, lciAddress2, lciAddress3, lciAddress4, lciAddressCode, lciCourier, lciSentOn, lciTracking, emptyCourier });
			lcgSupplier.Location = new System.Drawing.Point(490, 0);
			lcgSupplier.Name = "lcgSupplier";
			lcgSupplier.Size = new System.Drawing.Size(490, 185);
			lcgSupplier.Text = "Sent to";
			//
			// lciSupplier
			//
			lciSupplier.Control = btnSupplier;
			lciSupplier.Location = new System.Drawing.Point(0, 0);
			lciSupplier.Name = "lciSupplier";
			lciSupplier.Size = new System.Drawing.Size(310, 24);
			lciSupplier.Text = "Supplier";
			lciSupplier.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciSupplierNumber
			//
			lciSupplierNumber.Control = txtSupplierNumber;
			lciSupplierNumber.Location = new System.Drawing.Point(310, 0);
			lciSupplierNumber.Name = "lciSupplierNumber";
			lciSupplierNumber.Size = new System.Drawing.Size(156, 24);
			lciSupplierNumber.Text = "Number";
			lciSupplierNumber.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciAddress1
			//
			lciAddress1.Control = txtAddress1;
			lciAddress1.Location = new System.Drawing.Point(0, 24);
			lciAddress1.Name = "lciAddress1";
			lciAddress1.Size = new System.Drawing.Size(466, 24);
			lciAddress1.Text = "Address";
			lciAddress1.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciAddress2
			//
			lciAddress2.Control = txtAddress2;
			lciAddress2.Location = new System.Drawing.Point(0, 48);
			lciAddress2.Name = "lciAddress2";
			lciAddress2.Size = new System.Drawing.Size(233, 24);
			lciAddress2.Text = " ";
			lciAddress2.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciAddress3
			//
			lciAddress3.Control = txtAddress3;
			lciAddress3.Location = new System.Drawing.Point(233, 48);
			lciAddress3.Name = "lciAddress3";
			lciAddress3.Size = new System.Drawing.Size(233, 24);
			lciAddress3.Text = " ";
			lciAddress3.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciAddress4
			//
			lciAddress4.Control = txtAddress4;
			lciAddress4.Location = new System.Drawing.Point(0, 72);
			lciAddress4.Name = "lciAddress4";
			lciAddress4.Size = new System.Drawing.Size(233, 24);
			lciAddress4.Text = " ";
			lciAddress4.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciAddressCode
			//
			lciAddressCode.Control = txtAddressCode;
			lciAddressCode.Location = new System.Drawing.Point(233, 72);
			lciAddressCode.Name = "lciAddressCode";
			lciAddressCode.Size = new System.Drawing.Size(233, 24);
			lciAddressCode.Text = "Postal code";
			lciAddressCode.TextSize = new System.Drawing.Size(69, 13);
			//
			// lciCourier
			//
			lciCourier.Control = txtCourier;
			lciCourier.Location = new System.Drawing.Point(0, 96);
			lciCourier.Name = "lciCourier";
			lciCourier.Size = new System.Drawing.Size(233, 24);
			lciCourier.Text = "Courier";
			lciCourier.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciSentOn
			//
			lciSentOn.Control = dteSentOn;
			lciSentOn.Location = new System.Drawing.Point(233, 96);
			lciSentOn.Name = "lciSentOn";
			lciSentOn.Size = new System.Drawing.Size(233, 24);
			lciSentOn.Text = "Sent on";
			lciSentOn.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciTracking
			//
			lciTracking.Control = txtTracking;
			lciTracking.Location = new System.Drawing.Point(0, 120);
			lciTracking.Name = "lciTracking";
			lciTracking.Size = new System.Drawing.Size(233, 24);
			lciTracking.Text = "Tracking number";
			lciTracking.TextSize = new System.Drawing.Size(93, 13);
			//
			// emptyCourier
			//
			emptyCourier.AllowHotTrack = false;
			emptyCourier.Location = new System.Drawing.Point(233, 120);
			emptyCourier.Name = "emptyCourier";
			emptyCourier.Size = new System.Drawing.Size(233, 24);
			//
			// lcgInvoice
			//
			lcgInvoice.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciSupplierInvoice, lciInvoiceAmount, lciCredit, emptyInvoice });
			lcgInvoice.Location = new System.Drawing.Point(0, 185);
			lcgInvoice.Name = "lcgInvoice";
			lcgInvoice.Size = new System.Drawing.Size(490, 89);
			lcgInvoice.Text = "Supplier invoice";
			//
			// lciSupplierInvoice
			//
			lciSupplierInvoice.Control = txtSupplierInvoice;
			lciSupplierInvoice.Location = new System.Drawing.Point(0, 0);
			lciSupplierInvoice.Name = "lciSupplierInvoice";
			lciSupplierInvoice.Size = new System.Drawing.Size(233, 24);
			lciSupplierInvoice.Text = "Invoice number";
			lciSupplierInvoice.TextSize = new System.Drawing.Size(87, 13);
			//
			// lciInvoiceAmount
			//
			lciInvoiceAmount.Control = spnInvoiceAmount;
			lciInvoiceAmount.Location = new System.Drawing.Point(233, 0);
			lciInvoiceAmount.Name = "lciInvoiceAmount";
			lciInvoiceAmount.Size = new System.Drawing.Size(233, 24);
			lciInvoiceAmount.Text = "Amount";
			lciInvoiceAmount.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciCredit
			//
			lciCredit.Control = chkCredit;
			lciCredit.Location = new System.Drawing.Point(0, 24);
			lciCredit.Name = "lciCredit";
			lciCredit.Size = new System.Drawing.Size(233, 24);
			lciCredit.TextVisible = false;
			//
			// emptyInvoice
			//
			emptyInvoice.AllowHotTrack = false;
			emptyInvoice.Location = new System.Drawing.Point(233, 24);
			emptyInvoice.Name = "emptyInvoice";
			emptyInvoice.Size = new System.Drawing.Size(233, 24);
			//
			// lcgReturn
			//
			lcgReturn.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciReturnedOn, lciReturnedBy, lciPrintedBy, emptyReturn });
			lcgReturn.Location = new System.Drawing.Point(490, 185);
			lcgReturn.Name = "lcgReturn";
			lcgReturn.Size = new System.Drawing.Size(490, 89);
			lcgReturn.Text = "Back from the supplier";
			//
			// lciReturnedOn
			//
			lciReturnedOn.Control = txtReturnedOn;
			lciReturnedOn.Location = new System.Drawing.Point(0, 0);
			lciReturnedOn.Name = "lciReturnedOn";
			lciReturnedOn.Size = new System.Drawing.Size(233, 24);
			lciReturnedOn.Text = "Back on";
			lciReturnedOn.TextSize = new System.Drawing.Size(50, 13);
			//
			// lciReturnedBy
			//
			lciReturnedBy.Control = txtReturnedBy;
			lciReturnedBy.Location = new System.Drawing.Point(233, 0);
			lciReturnedBy.Name = "lciReturnedBy";
			lciReturnedBy.Size = new System.Drawing.Size(233, 24);
			lciReturnedBy.Text = "Received by";
			lciReturnedBy.TextSize = new System.Drawing.Size(69, 13);
			//
			// lciPrintedBy
			//
			lciPrintedBy.Control = txtPrintedBy;
			lciPrintedBy.Location = new System.Drawing.Point(0, 24);
			lciPrintedBy.Name = "lciPrintedBy";
			lciPrintedBy.Size = new System.Drawing.Size(233, 24);
			lciPrintedBy.Text = "Printed by";
			lciPrintedBy.TextSize = new System.Drawing.Size(62, 13);
			//
			// emptyReturn
			//
			emptyReturn.AllowHotTrack = false;
			emptyReturn.Location = new System.Drawing.Point(233, 24);
			emptyReturn.Name = "emptyReturn";
			emptyReturn.Size = new System.Drawing.Size(233, 24);
			//
			// lciNotes
			//
			lciNotes.Control = memNotes;
			lciNotes.Location = new System.Drawing.Point(0, 274);
			lciNotes.Name = "lciNotes";
			lciNotes.Size = new System.Drawing.Size(980, 266);
			lciNotes.Text = "Notes for the supplier";
			lciNotes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			lciNotes.TextLocation = DevExpress.Utils.Locations.Top;
			lciNotes.TextSize = new System.Drawing.Size(137, 13);
			//
			// frmServiceDocketN
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1000, 718);
			Controls.Add(layoutControl);
			Controls.Add(ribbonControl);
			Name = "frmServiceDocketN";
			Ribbon = ribbonControl;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Service docket";
			Load += new System.EventHandler(frmServiceDocketN_Load);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmServiceDocketN_FormClosing);
			((System.ComponentModel.ISupportInitialize) lciNotes).EndInit();
			((System.ComponentModel.ISupportInitialize) emptyReturn).EndInit();
			((System.ComponentModel.ISupportInitialize) lciPrintedBy).EndInit();
			((System.ComponentModel.ISupportInitialize) lciReturnedBy).EndInit();
			((System.ComponentModel.ISupportInitialize) lciReturnedOn).EndInit();
			((System.ComponentModel.ISupportInitialize) lcgReturn).EndInit();
			((System.ComponentModel.ISupportInitialize) emptyInvoice).EndInit();
			((System.ComponentModel.ISupportInitialize) lciCredit).EndInit();
			((System.ComponentModel.ISupportInitialize) lciInvoiceAmount).EndInit();
			((System.ComponentModel.ISupportInitialize) lciSupplierInvoice).EndInit();
			((System.ComponentModel.ISupportInitialize) lcgInvoice).EndInit();
			((System.ComponentModel.ISupportInitialize) emptyCourier).EndInit();
			((System.ComponentModel.ISupportInitialize) lciTracking).EndInit();
			((System.ComponentModel.ISupportInitialize) lciSentOn).EndInit();
			((System.ComponentModel.ISupportInitialize) lciCourier).EndInit();
			((System.ComponentModel.ISupportInitialize) lciAddressCode).EndInit();
			((System.ComponentModel.ISupportInitialize) lciAddress4).EndInit();
			((System.ComponentModel.ISupportInitialize) lciAddress3).EndInit();
			((System.ComponentModel.ISupportInitialize) lciAddress2).EndInit();
			((System.ComponentModel.ISupportInitialize) lciAddress1).EndInit();
			((System.ComponentModel.ISupportInitialize) lciSupplierNumber).EndInit();
			((System.ComponentModel.ISupportInitialize) lciSupplier).EndInit();
			((System.ComponentModel.ISupportInitialize) lcgSupplier).EndInit();
			((System.ComponentModel.ISupportInitialize) lciWarranty).EndInit();
			((System.ComponentModel.ISupportInitialize) lciPurchaseDate).EndInit();
			((System.ComponentModel.ISupportInitialize) lciModel).EndInit();
			((System.ComponentModel.ISupportInitialize) lciSerial).EndInit();
			((System.ComponentModel.ISupportInitialize) lciRaisedOn).EndInit();
			((System.ComponentModel.ISupportInitialize) lciRaisedBy).EndInit();
			((System.ComponentModel.ISupportInitialize) lciCustomer).EndInit();
			((System.ComponentModel.ISupportInitialize) lciJobNumber).EndInit();
			((System.ComponentModel.ISupportInitialize) lciHeader).EndInit();
			((System.ComponentModel.ISupportInitialize) lcgDocket).EndInit();
			((System.ComponentModel.ISupportInitialize) memNotes.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtPrintedBy.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtReturnedBy.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtReturnedOn.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) chkCredit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) spnInvoiceAmount.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtSupplierInvoice.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtTracking.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) dteSentOn.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtCourier.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAddressCode.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAddress4.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAddress3.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAddress2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtAddress1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtSupplierNumber.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) btnSupplier.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtWarranty.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtPurchaseDate.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtModel.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtSerial.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtRaisedOn.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtRaisedBy.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtCustomer.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) txtJobNumber.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize) layoutRoot).EndInit();
			layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) layoutControl).EndInit();
			((System.ComponentModel.ISupportInitialize) ribbonControl).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.BarButtonItem bbiSave;
		private DevExpress.XtraBars.BarButtonItem bbiReturned;
		private DevExpress.XtraBars.BarButtonItem bbiPrint;
		private DevExpress.XtraBars.BarButtonItem bbiPreview;
		private DevExpress.XtraBars.BarButtonItem bbiJobCard;
		private DevExpress.XtraBars.BarButtonItem bbiSupplier;
		private DevExpress.XtraBars.BarButtonItem bbiCloseForm;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDocket;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDocket;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOutput;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgLinks;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
		private DevExpress.XtraEditors.LabelControl lblHeader;
		private DevExpress.XtraEditors.TextEdit txtJobNumber;
		private DevExpress.XtraEditors.TextEdit txtCustomer;
		private DevExpress.XtraEditors.TextEdit txtRaisedBy;
		private DevExpress.XtraEditors.TextEdit txtRaisedOn;
		private DevExpress.XtraEditors.TextEdit txtSerial;
		private DevExpress.XtraEditors.TextEdit txtModel;
		private DevExpress.XtraEditors.TextEdit txtPurchaseDate;
		private DevExpress.XtraEditors.TextEdit txtWarranty;
		private DevExpress.XtraEditors.ButtonEdit btnSupplier;
		private DevExpress.XtraEditors.TextEdit txtSupplierNumber;
		private DevExpress.XtraEditors.TextEdit txtAddress1;
		private DevExpress.XtraEditors.TextEdit txtAddress2;
		private DevExpress.XtraEditors.TextEdit txtAddress3;
		private DevExpress.XtraEditors.TextEdit txtAddress4;
		private DevExpress.XtraEditors.TextEdit txtAddressCode;
		private DevExpress.XtraEditors.TextEdit txtCourier;
		private DevExpress.XtraEditors.DateEdit dteSentOn;
		private DevExpress.XtraEditors.TextEdit txtTracking;
		private DevExpress.XtraEditors.TextEdit txtSupplierInvoice;
		private DevExpress.XtraEditors.SpinEdit spnInvoiceAmount;
		private DevExpress.XtraEditors.CheckEdit chkCredit;
		private DevExpress.XtraEditors.TextEdit txtReturnedOn;
		private DevExpress.XtraEditors.TextEdit txtReturnedBy;
		private DevExpress.XtraEditors.TextEdit txtPrintedBy;
		private DevExpress.XtraEditors.MemoEdit memNotes;
		private DevExpress.XtraLayout.LayoutControlGroup lcgDocket;
		private DevExpress.XtraLayout.LayoutControlItem lciHeader;
		private DevExpress.XtraLayout.LayoutControlItem lciJobNumber;
		private DevExpress.XtraLayout.LayoutControlItem lciCustomer;
		private DevExpress.XtraLayout.LayoutControlItem lciRaisedBy;
		private DevExpress.XtraLayout.LayoutControlItem lciRaisedOn;
		private DevExpress.XtraLayout.LayoutControlItem lciSerial;
		private DevExpress.XtraLayout.LayoutControlItem lciModel;
		private DevExpress.XtraLayout.LayoutControlItem lciPurchaseDate;
		private DevExpress.XtraLayout.LayoutControlItem lciWarranty;
		private DevExpress.XtraLayout.LayoutControlGroup lcgSupplier;
		private DevExpress.XtraLayout.LayoutControlItem lciSupplier;
		private DevExpress.XtraLayout.LayoutControlItem lciSupplierNumber;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress1;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress2;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress3;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress4;
		private DevExpress.XtraLayout.LayoutControlItem lciAddressCode;
		private DevExpress.XtraLayout.LayoutControlItem lciCourier;
		private DevExpress.XtraLayout.LayoutControlItem lciSentOn;
		private DevExpress.XtraLayout.LayoutControlItem lciTracking;
		private DevExpress.XtraLayout.EmptySpaceItem emptyCourier;
		private DevExpress.XtraLayout.LayoutControlGroup lcgInvoice;
		private DevExpress.XtraLayout.LayoutControlItem lciSupplierInvoice;
		private DevExpress.XtraLayout.LayoutControlItem lciInvoiceAmount;
		private DevExpress.XtraLayout.LayoutControlItem lciCredit;
		private DevExpress.XtraLayout.EmptySpaceItem emptyInvoice;
		private DevExpress.XtraLayout.LayoutControlGroup lcgReturn;
		private DevExpress.XtraLayout.LayoutControlItem lciReturnedOn;
		private DevExpress.XtraLayout.LayoutControlItem lciReturnedBy;
		private DevExpress.XtraLayout.LayoutControlItem lciPrintedBy;
		private DevExpress.XtraLayout.EmptySpaceItem emptyReturn;
		private DevExpress.XtraLayout.LayoutControlItem lciNotes;
	}
}
