namespace BralaTia
{
    partial class frmJobCardSetupN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();

            // Locations.
            this.grdLocations = new DevExpress.XtraGrid.GridControl();
            this.gvLocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtNewLocation = new DevExpress.XtraEditors.TextEdit();
            this.btnAddLocation = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteLocation = new DevExpress.XtraEditors.SimpleButton();

            // Statuses.
            this.grdStatuses = new DevExpress.XtraGrid.GridControl();
            this.gvStatuses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInUse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtNewStatus = new DevExpress.XtraEditors.TextEdit();
            this.btnAddStatus = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteStatus = new DevExpress.XtraEditors.SimpleButton();

            // Options.
            this.tglExternalGunsmith = new DevExpress.XtraEditors.ToggleSwitch();
            this.lblOptions = new DevExpress.XtraEditors.LabelControl();

            this.btnClose = new DevExpress.XtraEditors.SimpleButton();

            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabSetup = new DevExpress.XtraLayout.TabbedControlGroup();
            this.lcgLocations = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLocations = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgStatuses = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciStatuses = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeleteStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciExternalGunsmith = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyOptions = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptyClose = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglExternalGunsmith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            this.SuspendLayout();

            this.layoutControl.Controls.Add(this.grdLocations);
            this.layoutControl.Controls.Add(this.txtNewLocation);
            this.layoutControl.Controls.Add(this.btnAddLocation);
            this.layoutControl.Controls.Add(this.btnDeleteLocation);
            this.layoutControl.Controls.Add(this.grdStatuses);
            this.layoutControl.Controls.Add(this.txtNewStatus);
            this.layoutControl.Controls.Add(this.btnAddStatus);
            this.layoutControl.Controls.Add(this.btnDeleteStatus);
            this.layoutControl.Controls.Add(this.tglExternalGunsmith);
            this.layoutControl.Controls.Add(this.lblOptions);
            this.layoutControl.Controls.Add(this.btnClose);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(620, 460);
            this.layoutControl.TabIndex = 0;

            // Locations.
            this.grdLocations.Location = new System.Drawing.Point(12, 12);
            this.grdLocations.MainView = this.gvLocations;
            this.grdLocations.Name = "grdLocations";
            this.grdLocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvLocations });
            this.grdLocations.Size = new System.Drawing.Size(566, 337);
            this.grdLocations.TabIndex = 0;

            this.gvLocations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colLocation });
            this.gvLocations.GridControl = this.grdLocations;
            this.gvLocations.Name = "gvLocations";
            this.gvLocations.OptionsBehavior.Editable = true;
            this.gvLocations.OptionsView.ShowGroupPanel = false;
            this.gvLocations.OptionsView.ShowIndicator = false;
            this.gvLocations.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvLocations_CellValueChanged);

            this.colLocation.Caption = "Location (click to rename)";
            this.colLocation.FieldName = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.OptionsColumn.AllowEdit = true;
            this.colLocation.Visible = true;
            this.colLocation.VisibleIndex = 0;

            this.txtNewLocation.Location = new System.Drawing.Point(12, 353);
            this.txtNewLocation.Name = "txtNewLocation";
            this.txtNewLocation.Properties.MaxLength = 50;
            this.txtNewLocation.Properties.NullValuePrompt = "New location";
            this.txtNewLocation.Size = new System.Drawing.Size(335, 22);
            this.txtNewLocation.StyleController = this.layoutControl;
            this.txtNewLocation.TabIndex = 1;

            this.btnAddLocation.Location = new System.Drawing.Point(357, 353);
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.Size = new System.Drawing.Size(105, 22);
            this.btnAddLocation.StyleController = this.layoutControl;
            this.btnAddLocation.TabIndex = 2;
            this.btnAddLocation.Text = "Add";
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);

            this.btnDeleteLocation.Location = new System.Drawing.Point(472, 353);
            this.btnDeleteLocation.Name = "btnDeleteLocation";
            this.btnDeleteLocation.Size = new System.Drawing.Size(106, 22);
            this.btnDeleteLocation.StyleController = this.layoutControl;
            this.btnDeleteLocation.TabIndex = 3;
            this.btnDeleteLocation.Text = "Delete";
            this.btnDeleteLocation.Click += new System.EventHandler(this.btnDeleteLocation_Click);

            // Statuses.
            this.grdStatuses.Location = new System.Drawing.Point(12, 12);
            this.grdStatuses.MainView = this.gvStatuses;
            this.grdStatuses.Name = "grdStatuses";
            this.grdStatuses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvStatuses });
            this.grdStatuses.Size = new System.Drawing.Size(566, 337);
            this.grdStatuses.TabIndex = 4;

            this.gvStatuses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCode, this.colActive, this.colInUse });
            this.gvStatuses.GridControl = this.grdStatuses;
            this.gvStatuses.Name = "gvStatuses";
            this.gvStatuses.OptionsBehavior.Editable = true;
            this.gvStatuses.OptionsView.ShowGroupPanel = false;
            this.gvStatuses.OptionsView.ShowIndicator = false;
            this.gvStatuses.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvStatuses_CellValueChanged);

            this.colCode.Caption = "Status";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colCode.Width = 260;

            this.colActive.Caption = "Offered";
            this.colActive.FieldName = "Active";
            this.colActive.Name = "colActive";
            this.colActive.OptionsColumn.AllowEdit = true;
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 1;
            this.colActive.Width = 70;

            this.colInUse.Caption = "Cards";
            this.colInUse.FieldName = "InUse";
            this.colInUse.Name = "colInUse";
            this.colInUse.OptionsColumn.AllowEdit = false;
            this.colInUse.Visible = true;
            this.colInUse.VisibleIndex = 2;
            this.colInUse.Width = 70;

            this.txtNewStatus.Location = new System.Drawing.Point(12, 353);
            this.txtNewStatus.Name = "txtNewStatus";
            this.txtNewStatus.Properties.MaxLength = 30;
            this.txtNewStatus.Properties.NullValuePrompt = "New status";
            this.txtNewStatus.Size = new System.Drawing.Size(335, 22);
            this.txtNewStatus.StyleController = this.layoutControl;
            this.txtNewStatus.TabIndex = 5;

            this.btnAddStatus.Location = new System.Drawing.Point(357, 353);
            this.btnAddStatus.Name = "btnAddStatus";
            this.btnAddStatus.Size = new System.Drawing.Size(105, 22);
            this.btnAddStatus.StyleController = this.layoutControl;
            this.btnAddStatus.TabIndex = 6;
            this.btnAddStatus.Text = "Add";
            this.btnAddStatus.Click += new System.EventHandler(this.btnAddStatus_Click);

            this.btnDeleteStatus.Location = new System.Drawing.Point(472, 353);
            this.btnDeleteStatus.Name = "btnDeleteStatus";
            this.btnDeleteStatus.Size = new System.Drawing.Size(106, 22);
            this.btnDeleteStatus.StyleController = this.layoutControl;
            this.btnDeleteStatus.TabIndex = 7;
            this.btnDeleteStatus.Text = "Delete";
            this.btnDeleteStatus.Click += new System.EventHandler(this.btnDeleteStatus_Click);

            // Options.
            this.tglExternalGunsmith.Location = new System.Drawing.Point(12, 12);
            this.tglExternalGunsmith.Name = "tglExternalGunsmith";
            this.tglExternalGunsmith.Properties.OffText = "No";
            this.tglExternalGunsmith.Properties.OnText = "Yes";
            this.tglExternalGunsmith.Size = new System.Drawing.Size(566, 20);
            this.tglExternalGunsmith.StyleController = this.layoutControl;
            this.tglExternalGunsmith.TabIndex = 8;
            this.tglExternalGunsmith.EditValueChanged += new System.EventHandler(this.tglExternalGunsmith_EditValueChanged);

            this.lblOptions.Location = new System.Drawing.Point(12, 36);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOptions.Size = new System.Drawing.Size(566, 36);
            this.lblOptions.StyleController = this.layoutControl;
            this.lblOptions.TabIndex = 9;
            this.lblOptions.Text = "Lets jobcards be sent to the gunsmiths set up under Workshop > Gunsmiths (always on where the External Guns module is licensed). Users also need the \"Dispatch to external gunsmith\" right.";

            this.btnClose.Location = new System.Drawing.Point(492, 426);
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Size = new System.Drawing.Size(110, 22);
            this.btnClose.StyleController = this.layoutControl;
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";

            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.tabSetup, this.emptyClose, this.lciClose });
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(620, 460);
            this.layoutRoot.TextVisible = false;

            this.tabSetup.Location = new System.Drawing.Point(0, 0);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.SelectedTabPage = this.lcgLocations;
            this.tabSetup.Size = new System.Drawing.Size(600, 414);
            this.tabSetup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lcgLocations, this.lcgStatuses, this.lcgOptions });

            this.lcgLocations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciLocations, this.lciNewLocation, this.lciAddLocation, this.lciDeleteLocation });
            this.lcgLocations.Location = new System.Drawing.Point(0, 0);
            this.lcgLocations.Name = "lcgLocations";
            this.lcgLocations.Size = new System.Drawing.Size(576, 367);
            this.lcgLocations.Text = "Locations";

            this.lciLocations.Control = this.grdLocations;
            this.lciLocations.Location = new System.Drawing.Point(0, 0);
            this.lciLocations.Name = "lciLocations";
            this.lciLocations.Size = new System.Drawing.Size(576, 341);
            this.lciLocations.TextVisible = false;

            this.lciNewLocation.Control = this.txtNewLocation;
            this.lciNewLocation.Location = new System.Drawing.Point(0, 341);
            this.lciNewLocation.Name = "lciNewLocation";
            this.lciNewLocation.Size = new System.Drawing.Size(345, 26);
            this.lciNewLocation.TextVisible = false;

            this.lciAddLocation.Control = this.btnAddLocation;
            this.lciAddLocation.Location = new System.Drawing.Point(345, 341);
            this.lciAddLocation.Name = "lciAddLocation";
            this.lciAddLocation.Size = new System.Drawing.Size(115, 26);
            this.lciAddLocation.TextVisible = false;

            this.lciDeleteLocation.Control = this.btnDeleteLocation;
            this.lciDeleteLocation.Location = new System.Drawing.Point(460, 341);
            this.lciDeleteLocation.Name = "lciDeleteLocation";
            this.lciDeleteLocation.Size = new System.Drawing.Size(116, 26);
            this.lciDeleteLocation.TextVisible = false;

            this.lcgStatuses.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciStatuses, this.lciNewStatus, this.lciAddStatus, this.lciDeleteStatus });
            this.lcgStatuses.Location = new System.Drawing.Point(0, 0);
            this.lcgStatuses.Name = "lcgStatuses";
            this.lcgStatuses.Size = new System.Drawing.Size(576, 367);
            this.lcgStatuses.Text = "Jobcard statuses";

            this.lciStatuses.Control = this.grdStatuses;
            this.lciStatuses.Location = new System.Drawing.Point(0, 0);
            this.lciStatuses.Name = "lciStatuses";
            this.lciStatuses.Size = new System.Drawing.Size(576, 341);
            this.lciStatuses.TextVisible = false;

            this.lciNewStatus.Control = this.txtNewStatus;
            this.lciNewStatus.Location = new System.Drawing.Point(0, 341);
            this.lciNewStatus.Name = "lciNewStatus";
            this.lciNewStatus.Size = new System.Drawing.Size(345, 26);
            this.lciNewStatus.TextVisible = false;

            this.lciAddStatus.Control = this.btnAddStatus;
            this.lciAddStatus.Location = new System.Drawing.Point(345, 341);
            this.lciAddStatus.Name = "lciAddStatus";
            this.lciAddStatus.Size = new System.Drawing.Size(115, 26);
            this.lciAddStatus.TextVisible = false;

            this.lciDeleteStatus.Control = this.btnDeleteStatus;
            this.lciDeleteStatus.Location = new System.Drawing.Point(460, 341);
            this.lciDeleteStatus.Name = "lciDeleteStatus";
            this.lciDeleteStatus.Size = new System.Drawing.Size(116, 26);
            this.lciDeleteStatus.TextVisible = false;

            this.lcgOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciExternalGunsmith, this.lciOptions, this.emptyOptions });
            this.lcgOptions.Location = new System.Drawing.Point(0, 0);
            this.lcgOptions.Name = "lcgOptions";
            this.lcgOptions.Size = new System.Drawing.Size(576, 367);
            this.lcgOptions.Text = "Options";

            this.lciExternalGunsmith.Control = this.tglExternalGunsmith;
            this.lciExternalGunsmith.Location = new System.Drawing.Point(0, 0);
            this.lciExternalGunsmith.Name = "lciExternalGunsmith";
            this.lciExternalGunsmith.Size = new System.Drawing.Size(576, 24);
            this.lciExternalGunsmith.Text = "Use external gunsmiths";
            this.lciExternalGunsmith.TextSize = new System.Drawing.Size(137, 13);

            this.lciOptions.Control = this.lblOptions;
            this.lciOptions.Location = new System.Drawing.Point(0, 24);
            this.lciOptions.Name = "lciOptions";
            this.lciOptions.Size = new System.Drawing.Size(576, 40);
            this.lciOptions.TextVisible = false;

            this.emptyOptions.AllowHotTrack = false;
            this.emptyOptions.Location = new System.Drawing.Point(0, 64);
            this.emptyOptions.Name = "emptyOptions";
            this.emptyOptions.Size = new System.Drawing.Size(576, 303);

            this.emptyClose.AllowHotTrack = false;
            this.emptyClose.Location = new System.Drawing.Point(0, 414);
            this.emptyClose.Name = "emptyClose";
            this.emptyClose.Size = new System.Drawing.Size(480, 26);

            this.lciClose.Control = this.btnClose;
            this.lciClose.Location = new System.Drawing.Point(480, 414);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(120, 26);
            this.lciClose.TextVisible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(620, 460);
            this.Controls.Add(this.layoutControl);
            this.MinimizeBox = false;
            this.Name = "frmJobCardSetupN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jobcard setup";
            this.Load += new System.EventHandler(this.frmJobCardSetupN_Load);

            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglExternalGunsmith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;

        private DevExpress.XtraGrid.GridControl grdLocations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLocations;
        private DevExpress.XtraGrid.Columns.GridColumn colLocation;
        private DevExpress.XtraEditors.TextEdit txtNewLocation;
        private DevExpress.XtraEditors.SimpleButton btnAddLocation;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLocation;

        private DevExpress.XtraGrid.GridControl grdStatuses;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStatuses;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colInUse;
        private DevExpress.XtraEditors.TextEdit txtNewStatus;
        private DevExpress.XtraEditors.SimpleButton btnAddStatus;
        private DevExpress.XtraEditors.SimpleButton btnDeleteStatus;

        private DevExpress.XtraEditors.ToggleSwitch tglExternalGunsmith;
        private DevExpress.XtraEditors.LabelControl lblOptions;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        private DevExpress.XtraLayout.TabbedControlGroup tabSetup;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLocations;
        private DevExpress.XtraLayout.LayoutControlItem lciLocations;
        private DevExpress.XtraLayout.LayoutControlItem lciNewLocation;
        private DevExpress.XtraLayout.LayoutControlItem lciAddLocation;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteLocation;
        private DevExpress.XtraLayout.LayoutControlGroup lcgStatuses;
        private DevExpress.XtraLayout.LayoutControlItem lciStatuses;
        private DevExpress.XtraLayout.LayoutControlItem lciNewStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciAddStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteStatus;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOptions;
        private DevExpress.XtraLayout.LayoutControlItem lciExternalGunsmith;
        private DevExpress.XtraLayout.LayoutControlItem lciOptions;
        private DevExpress.XtraLayout.EmptySpaceItem emptyOptions;
        private DevExpress.XtraLayout.EmptySpaceItem emptyClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
    }
}
