namespace BralaTia {
  partial class ctrlFirearmBuildN {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lkpGunsmith = new DevExpress.XtraEditors.LookUpEdit();
      this.txtBuildRef = new DevExpress.XtraEditors.TextEdit();
      this.txtGsJob = new DevExpress.XtraEditors.TextEdit();
      this.txtCalibre = new DevExpress.XtraEditors.TextEdit();
      this.txtBarrelLength = new DevExpress.XtraEditors.TextEdit();
      this.txtBarrelProfile = new DevExpress.XtraEditors.TextEdit();
      this.txtTwistRate = new DevExpress.XtraEditors.TextEdit();
      this.txtHunterType = new DevExpress.XtraEditors.TextEdit();
      this.txtActionType = new DevExpress.XtraEditors.TextEdit();
      this.txtStock = new DevExpress.XtraEditors.TextEdit();
      this.txtTrigger = new DevExpress.XtraEditors.TextEdit();
      this.txtMuzzle = new DevExpress.XtraEditors.TextEdit();
      this.txtOptics = new DevExpress.XtraEditors.TextEdit();
      this.txtMounts = new DevExpress.XtraEditors.TextEdit();
      this.txtFinish = new DevExpress.XtraEditors.TextEdit();
      this.txtSerial = new DevExpress.XtraEditors.TextEdit();
      this.chkFluting = new DevExpress.XtraEditors.CheckEdit();
      this.chkThreading = new DevExpress.XtraEditors.CheckEdit();
      this.memComponents = new DevExpress.XtraEditors.MemoEdit();
      this.memExtras = new DevExpress.XtraEditors.MemoEdit();
      this.memRequests = new DevExpress.XtraEditors.MemoEdit();
      this.lciGunsmith = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciBuildRef = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciGsJob = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciCalibre = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciBarrelLength = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciBarrelProfile = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciTwistRate = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciHunterType = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciActionType = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciStock = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciTrigger = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciMuzzle = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciOptics = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciMounts = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciFinish = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciSerial = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciFluting = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciThreading = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciComponents = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciExtras = new DevExpress.XtraLayout.LayoutControlItem();
      this.lciRequests = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptyBuild = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpGunsmith.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBuildRef.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtGsJob.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCalibre.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBarrelLength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBarrelProfile.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTwistRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHunterType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtActionType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtStock.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTrigger.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMuzzle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOptics.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMounts.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFinish.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkFluting.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkThreading.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memComponents.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memExtras.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memRequests.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGunsmith)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBuildRef)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGsJob)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciCalibre)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBarrelLength)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBarrelProfile)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciTwistRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciHunterType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciActionType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciStock)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciTrigger)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciMuzzle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciOptics)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciMounts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciFinish)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciSerial)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciFluting)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciThreading)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciComponents)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciExtras)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRequests)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptyBuild)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.lkpGunsmith);
      this.layoutControl.Controls.Add(this.txtBuildRef);
      this.layoutControl.Controls.Add(this.txtGsJob);
      this.layoutControl.Controls.Add(this.txtCalibre);
      this.layoutControl.Controls.Add(this.txtBarrelLength);
      this.layoutControl.Controls.Add(this.txtBarrelProfile);
      this.layoutControl.Controls.Add(this.txtTwistRate);
      this.layoutControl.Controls.Add(this.txtHunterType);
      this.layoutControl.Controls.Add(this.txtActionType);
      this.layoutControl.Controls.Add(this.txtStock);
      this.layoutControl.Controls.Add(this.txtTrigger);
      this.layoutControl.Controls.Add(this.txtMuzzle);
      this.layoutControl.Controls.Add(this.txtOptics);
      this.layoutControl.Controls.Add(this.txtMounts);
      this.layoutControl.Controls.Add(this.txtFinish);
      this.layoutControl.Controls.Add(this.txtSerial);
      this.layoutControl.Controls.Add(this.chkFluting);
      this.layoutControl.Controls.Add(this.chkThreading);
      this.layoutControl.Controls.Add(this.memComponents);
      this.layoutControl.Controls.Add(this.memExtras);
      this.layoutControl.Controls.Add(this.memRequests);
      this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl.Location = new System.Drawing.Point(0, 0);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
      this.layoutControl.Root = this.layoutRoot;
      this.layoutControl.Size = new System.Drawing.Size(760, 420);
      this.layoutControl.TabIndex = 0;
      // 
      // lkpGunsmith
      // 
      this.lkpGunsmith.Location = new System.Drawing.Point(12, 12);
      this.lkpGunsmith.Name = "lkpGunsmith";
      this.lkpGunsmith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lkpGunsmith.Properties.NullText = "";
      this.lkpGunsmith.Properties.ShowHeader = false;
      this.lkpGunsmith.Properties.ShowFooter = false;
      this.lkpGunsmith.Size = new System.Drawing.Size(236, 20);
      this.lkpGunsmith.StyleController = this.layoutControl;
      this.lkpGunsmith.TabIndex = 0;
      // 
      // txtBuildRef
      // 
      this.txtBuildRef.Location = new System.Drawing.Point(258, 12);
      this.txtBuildRef.Name = "txtBuildRef";
      this.txtBuildRef.Properties.MaxLength = 50;
      this.txtBuildRef.Size = new System.Drawing.Size(236, 20);
      this.txtBuildRef.StyleController = this.layoutControl;
      this.txtBuildRef.TabIndex = 1;
      // 
      // txtGsJob
      // 
      this.txtGsJob.Location = new System.Drawing.Point(504, 12);
      this.txtGsJob.Name = "txtGsJob";
      this.txtGsJob.Properties.ReadOnly = true;
      this.txtGsJob.Size = new System.Drawing.Size(238, 20);
      this.txtGsJob.StyleController = this.layoutControl;
      this.txtGsJob.TabIndex = 2;
      // 
      // txtCalibre
      // 
      this.txtCalibre.Location = new System.Drawing.Point(12, 36);
      this.txtCalibre.Name = "txtCalibre";
      this.txtCalibre.Properties.MaxLength = 50;
      this.txtCalibre.Size = new System.Drawing.Size(236, 20);
      this.txtCalibre.StyleController = this.layoutControl;
      this.txtCalibre.TabIndex = 3;
      // 
      // txtBarrelLength
      // 
      this.txtBarrelLength.Location = new System.Drawing.Point(258, 36);
      this.txtBarrelLength.Name = "txtBarrelLength";
      this.txtBarrelLength.Properties.MaxLength = 50;
      this.txtBarrelLength.Size = new System.Drawing.Size(236, 20);
      this.txtBarrelLength.StyleController = this.layoutControl;
      this.txtBarrelLength.TabIndex = 4;
      // 
      // txtBarrelProfile
      // 
      this.txtBarrelProfile.Location = new System.Drawing.Point(504, 36);
      this.txtBarrelProfile.Name = "txtBarrelProfile";
      this.txtBarrelProfile.Size = new System.Drawing.Size(238, 20);
      this.txtBarrelProfile.StyleController = this.layoutControl;
      this.txtBarrelProfile.TabIndex = 5;
      // 
      // txtTwistRate
      // 
      this.txtTwistRate.Location = new System.Drawing.Point(12, 60);
      this.txtTwistRate.Name = "txtTwistRate";
      this.txtTwistRate.Properties.MaxLength = 50;
      this.txtTwistRate.Size = new System.Drawing.Size(236, 20);
      this.txtTwistRate.StyleController = this.layoutControl;
      this.txtTwistRate.TabIndex = 6;
      // 
      // txtHunterType
      // 
      this.txtHunterType.Location = new System.Drawing.Point(258, 60);
      this.txtHunterType.Name = "txtHunterType";
      this.txtHunterType.Size = new System.Drawing.Size(236, 20);
      this.txtHunterType.StyleController = this.layoutControl;
      this.txtHunterType.TabIndex = 7;
      // 
      // txtActionType
      // 
      this.txtActionType.Location = new System.Drawing.Point(504, 60);
      this.txtActionType.Name = "txtActionType";
      this.txtActionType.Properties.MaxLength = 50;
      this.txtActionType.Size = new System.Drawing.Size(238, 20);
      this.txtActionType.StyleController = this.layoutControl;
      this.txtActionType.TabIndex = 8;
      // 
      // txtStock
      // 
      this.txtStock.Location = new System.Drawing.Point(12, 84);
      this.txtStock.Name = "txtStock";
      this.txtStock.Size = new System.Drawing.Size(236, 20);
      this.txtStock.StyleController = this.layoutControl;
      this.txtStock.TabIndex = 9;
      // 
      // txtTrigger
      // 
      this.txtTrigger.Location = new System.Drawing.Point(258, 84);
      this.txtTrigger.Name = "txtTrigger";
      this.txtTrigger.Size = new System.Drawing.Size(236, 20);
      this.txtTrigger.StyleController = this.layoutControl;
      this.txtTrigger.TabIndex = 10;
      // 
      // txtMuzzle
      // 
      this.txtMuzzle.Location = new System.Drawing.Point(504, 84);
      this.txtMuzzle.Name = "txtMuzzle";
      this.txtMuzzle.Properties.MaxLength = 50;
      this.txtMuzzle.Size = new System.Drawing.Size(238, 20);
      this.txtMuzzle.StyleController = this.layoutControl;
      this.txtMuzzle.TabIndex = 11;
      // 
      // txtOptics
      // 
      this.txtOptics.Location = new System.Drawing.Point(12, 108);
      this.txtOptics.Name = "txtOptics";
      this.txtOptics.Size = new System.Drawing.Size(236, 20);
      this.txtOptics.StyleController = this.layoutControl;
      this.txtOptics.TabIndex = 12;
      // 
      // txtMounts
      // 
      this.txtMounts.Location = new System.Drawing.Point(258, 108);
      this.txtMounts.Name = "txtMounts";
      this.txtMounts.Size = new System.Drawing.Size(236, 20);
      this.txtMounts.StyleController = this.layoutControl;
      this.txtMounts.TabIndex = 13;
      // 
      // txtFinish
      // 
      this.txtFinish.Location = new System.Drawing.Point(504, 108);
      this.txtFinish.Name = "txtFinish";
      this.txtFinish.Properties.MaxLength = 50;
      this.txtFinish.Size = new System.Drawing.Size(238, 20);
      this.txtFinish.StyleController = this.layoutControl;
      this.txtFinish.TabIndex = 14;
      // 
      // txtSerial
      // 
      this.txtSerial.Location = new System.Drawing.Point(12, 132);
      this.txtSerial.Name = "txtSerial";
      this.txtSerial.Size = new System.Drawing.Size(236, 20);
      this.txtSerial.StyleController = this.layoutControl;
      this.txtSerial.TabIndex = 15;
      // 
      // chkFluting
      // 
      this.chkFluting.Location = new System.Drawing.Point(258, 132);
      this.chkFluting.Name = "chkFluting";
      this.chkFluting.Properties.Caption = "Barrel fluting";
      this.chkFluting.Size = new System.Drawing.Size(236, 20);
      this.chkFluting.StyleController = this.layoutControl;
      this.chkFluting.TabIndex = 16;
      // 
      // chkThreading
      // 
      this.chkThreading.Location = new System.Drawing.Point(504, 132);
      this.chkThreading.Name = "chkThreading";
      this.chkThreading.Properties.Caption = "Threading and cap";
      this.chkThreading.Size = new System.Drawing.Size(238, 20);
      this.chkThreading.StyleController = this.layoutControl;
      this.chkThreading.TabIndex = 17;
      // 
      // memComponents
      // 
      this.memComponents.Location = new System.Drawing.Point(12, 156);
      this.memComponents.Name = "memComponents";
      this.memComponents.Size = new System.Drawing.Size(236, 88);
      this.memComponents.StyleController = this.layoutControl;
      this.memComponents.TabIndex = 18;
      // 
      // memExtras
      // 
      this.memExtras.Location = new System.Drawing.Point(258, 156);
      this.memExtras.Name = "memExtras";
      this.memExtras.Size = new System.Drawing.Size(236, 88);
      this.memExtras.StyleController = this.layoutControl;
      this.memExtras.TabIndex = 19;
      // 
      // memRequests
      // 
      this.memRequests.Location = new System.Drawing.Point(504, 156);
      this.memRequests.Name = "memRequests";
      this.memRequests.Size = new System.Drawing.Size(238, 88);
      this.memRequests.StyleController = this.layoutControl;
      this.memRequests.TabIndex = 20;
      // 
      // layoutRoot
      // 
      this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutRoot.GroupBordersVisible = false;
      this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGunsmith,
            this.lciBuildRef,
            this.lciGsJob,
            this.lciCalibre,
            this.lciBarrelLength,
            this.lciBarrelProfile,
            this.lciTwistRate,
            this.lciHunterType,
            this.lciActionType,
            this.lciStock,
            this.lciTrigger,
            this.lciMuzzle,
            this.lciOptics,
            this.lciMounts,
            this.lciFinish,
            this.lciSerial,
            this.lciFluting,
            this.lciThreading,
            this.lciComponents,
            this.lciExtras,
            this.lciRequests,
            this.emptyBuild});
      this.layoutRoot.Name = "layoutRoot";
      this.layoutRoot.Size = new System.Drawing.Size(760, 420);
      this.layoutRoot.TextVisible = false;
      // 
      // lciGunsmith
      // 
      this.lciGunsmith.Control = this.lkpGunsmith;
      this.lciGunsmith.Location = new System.Drawing.Point(0, 0);
      this.lciGunsmith.Name = "lciGunsmith";
      this.lciGunsmith.Size = new System.Drawing.Size(246, 24);
      this.lciGunsmith.Text = "Gunsmith";
      this.lciGunsmith.TextSize = new System.Drawing.Size(50, 13);
      // 
      // lciBuildRef
      // 
      this.lciBuildRef.Control = this.txtBuildRef;
      this.lciBuildRef.Location = new System.Drawing.Point(246, 0);
      this.lciBuildRef.Name = "lciBuildRef";
      this.lciBuildRef.Size = new System.Drawing.Size(246, 24);
      this.lciBuildRef.Text = "Build reference";
      this.lciBuildRef.TextSize = new System.Drawing.Size(93, 13);
      // 
      // lciGsJob
      // 
      this.lciGsJob.Control = this.txtGsJob;
      this.lciGsJob.Location = new System.Drawing.Point(492, 0);
      this.lciGsJob.Name = "lciGsJob";
      this.lciGsJob.Size = new System.Drawing.Size(248, 24);
      this.lciGsJob.Text = "Gunsmith job no.";
      this.lciGsJob.TextSize = new System.Drawing.Size(100, 13);
      // 
      // lciCalibre
      // 
      this.lciCalibre.Control = this.txtCalibre;
      this.lciCalibre.Location = new System.Drawing.Point(0, 24);
      this.lciCalibre.Name = "lciCalibre";
      this.lciCalibre.Size = new System.Drawing.Size(246, 24);
      this.lciCalibre.Text = "Calibre";
      this.lciCalibre.TextSize = new System.Drawing.Size(50, 13);
      // 
      // lciBarrelLength
      // 
      this.lciBarrelLength.Control = this.txtBarrelLength;
      this.lciBarrelLength.Location = new System.Drawing.Point(246, 24);
      this.lciBarrelLength.Name = "lciBarrelLength";
      this.lciBarrelLength.Size = new System.Drawing.Size(246, 24);
      this.lciBarrelLength.Text = "Barrel length";
      this.lciBarrelLength.TextSize = new System.Drawing.Size(81, 13);
      // 
      // lciBarrelProfile
      // 
      this.lciBarrelProfile.Control = this.txtBarrelProfile;
      this.lciBarrelProfile.Location = new System.Drawing.Point(492, 24);
      this.lciBarrelProfile.Name = "lciBarrelProfile";
      this.lciBarrelProfile.Size = new System.Drawing.Size(248, 24);
      this.lciBarrelProfile.Text = "Barrel profile";
      this.lciBarrelProfile.TextSize = new System.Drawing.Size(87, 13);
      // 
      // lciTwistRate
      // 
      this.lciTwistRate.Control = this.txtTwistRate;
      this.lciTwistRate.Location = new System.Drawing.Point(0, 48);
      this.lciTwistRate.Name = "lciTwistRate";
      this.lciTwistRate.Size = new System.Drawing.Size(246, 24);
      this.lciTwistRate.Text = "Twist rate";
      this.lciTwistRate.TextSize = new System.Drawing.Size(62, 13);
      // 
      // lciHunterType
      // 
      this.lciHunterType.Control = this.txtHunterType;
      this.lciHunterType.Location = new System.Drawing.Point(246, 48);
      this.lciHunterType.Name = "lciHunterType";
      this.lciHunterType.Size = new System.Drawing.Size(246, 24);
      this.lciHunterType.Text = "Hunter type";
      this.lciHunterType.TextSize = new System.Drawing.Size(69, 13);
      // 
      // lciActionType
      // 
      this.lciActionType.Control = this.txtActionType;
      this.lciActionType.Location = new System.Drawing.Point(492, 48);
      this.lciActionType.Name = "lciActionType";
      this.lciActionType.Size = new System.Drawing.Size(248, 24);
      this.lciActionType.Text = "Action";
      this.lciActionType.TextSize = new System.Drawing.Size(50, 13);
      // 
      // lciStock
      // 
      this.lciStock.Control = this.txtStock;
      this.lciStock.Location = new System.Drawing.Point(0, 72);
      this.lciStock.Name = "lciStock";
      this.lciStock.Size = new System.Drawing.Size(246, 24);
      this.lciStock.Text = "Stock / chassis";
      this.lciStock.TextSize = new System.Drawing.Size(93, 13);
      // 
      // lciTrigger
      // 
      this.lciTrigger.Control = this.txtTrigger;
      this.lciTrigger.Location = new System.Drawing.Point(246, 72);
      this.lciTrigger.Name = "lciTrigger";
      this.lciTrigger.Size = new System.Drawing.Size(246, 24);
      this.lciTrigger.Text = "Trigger";
      this.lciTrigger.TextSize = new System.Drawing.Size(50, 13);
      // 
      // lciMuzzle
      // 
      this.lciMuzzle.Control = this.txtMuzzle;
      this.lciMuzzle.Location = new System.Drawing.Point(492, 72);
      this.lciMuzzle.Name = "lciMuzzle";
      this.lciMuzzle.Size = new System.Drawing.Size(248, 24);
      this.lciMuzzle.Text = "Muzzle device";
      this.lciMuzzle.TextSize = new System.Drawing.Size(81, 13);
      // 
      // lciOptics
      // 
      this.lciOptics.Control = this.txtOptics;
      this.lciOptics.Location = new System.Drawing.Point(0, 96);
      this.lciOptics.Name = "lciOptics";
      this.lciOptics.Size = new System.Drawing.Size(246, 24);
      this.lciOptics.Text = "Optics";
      this.lciOptics.TextSize = new System.Drawing.Size(50, 13);
      // 
      // lciMounts
      // 
      this.lciMounts.Control = this.txtMounts;
      this.lciMounts.Location = new System.Drawing.Point(246, 96);
      this.lciMounts.Name = "lciMounts";
      this.lciMounts.Size = new System.Drawing.Size(246, 24);
      this.lciMounts.Text = "Accessory mounts";
      this.lciMounts.TextSize = new System.Drawing.Size(100, 13);
      // 
      // lciFinish
      // 
      this.lciFinish.Control = this.txtFinish;
      this.lciFinish.Location = new System.Drawing.Point(492, 96);
      this.lciFinish.Name = "lciFinish";
      this.lciFinish.Size = new System.Drawing.Size(248, 24);
      this.lciFinish.Text = "Finish";
      this.lciFinish.TextSize = new System.Drawing.Size(50, 13);
      // 
      // lciSerial
      // 
      this.lciSerial.Control = this.txtSerial;
      this.lciSerial.Location = new System.Drawing.Point(0, 120);
      this.lciSerial.Name = "lciSerial";
      this.lciSerial.Size = new System.Drawing.Size(246, 24);
      this.lciSerial.Text = "Serial number";
      this.lciSerial.TextSize = new System.Drawing.Size(81, 13);
      // 
      // lciFluting
      // 
      this.lciFluting.Control = this.chkFluting;
      this.lciFluting.Location = new System.Drawing.Point(246, 120);
      this.lciFluting.Name = "lciFluting";
      this.lciFluting.Size = new System.Drawing.Size(246, 24);
      this.lciFluting.TextVisible = false;
      // 
      // lciThreading
      // 
      this.lciThreading.Control = this.chkThreading;
      this.lciThreading.Location = new System.Drawing.Point(492, 120);
      this.lciThreading.Name = "lciThreading";
      this.lciThreading.Size = new System.Drawing.Size(248, 24);
      this.lciThreading.TextVisible = false;
      // 
      // lciComponents
      // 
      this.lciComponents.Control = this.memComponents;
      this.lciComponents.Location = new System.Drawing.Point(0, 144);
      this.lciComponents.Name = "lciComponents";
      this.lciComponents.Size = new System.Drawing.Size(246, 92);
      this.lciComponents.Text = "Component serials";
      this.lciComponents.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lciComponents.TextLocation = DevExpress.Utils.Locations.Right;
      this.lciComponents.TextSize = new System.Drawing.Size(106, 13);
      // 
      // lciExtras
      // 
      this.lciExtras.Control = this.memExtras;
      this.lciExtras.Location = new System.Drawing.Point(246, 144);
      this.lciExtras.Name = "lciExtras";
      this.lciExtras.Size = new System.Drawing.Size(246, 92);
      this.lciExtras.Text = "Optional extras";
      this.lciExtras.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lciExtras.TextLocation = DevExpress.Utils.Locations.Right;
      this.lciExtras.TextSize = new System.Drawing.Size(93, 13);
      // 
      // lciRequests
      // 
      this.lciRequests.Control = this.memRequests;
      this.lciRequests.Location = new System.Drawing.Point(492, 144);
      this.lciRequests.Name = "lciRequests";
      this.lciRequests.Size = new System.Drawing.Size(248, 92);
      this.lciRequests.Text = "Additional requests";
      this.lciRequests.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lciRequests.TextLocation = DevExpress.Utils.Locations.Right;
      this.lciRequests.TextSize = new System.Drawing.Size(118, 13);
      // 
      // emptyBuild
      // 
      this.emptyBuild.AllowHotTrack = false;
      this.emptyBuild.Location = new System.Drawing.Point(0, 236);
      this.emptyBuild.Name = "emptyBuild";
      this.emptyBuild.Size = new System.Drawing.Size(740, 164);
      // 
      // ctrlFirearmBuildN
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(760, 420);
      this.Controls.Add(this.layoutControl);
      this.Name = "ctrlFirearmBuildN";
      this.Size = new System.Drawing.Size(760, 420);
      ((System.ComponentModel.ISupportInitialize)(this.emptyBuild)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciRequests)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciExtras)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciComponents)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciThreading)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciFluting)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciSerial)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciFinish)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciMounts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciOptics)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciMuzzle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciTrigger)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciStock)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciActionType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciHunterType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciTwistRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBarrelProfile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBarrelLength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciCalibre)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGsJob)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciBuildRef)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGunsmith)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memRequests.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memExtras.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memComponents.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkThreading.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkFluting.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFinish.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMounts.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOptics.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMuzzle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTrigger.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtStock.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtActionType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHunterType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTwistRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBarrelProfile.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBarrelLength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtCalibre.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtGsJob.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtBuildRef.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lkpGunsmith.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.ResumeLayout(false);

    }

    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
    private DevExpress.XtraEditors.LookUpEdit lkpGunsmith;
    private DevExpress.XtraEditors.TextEdit txtBuildRef;
    private DevExpress.XtraEditors.TextEdit txtGsJob;
    private DevExpress.XtraEditors.TextEdit txtCalibre;
    private DevExpress.XtraEditors.TextEdit txtBarrelLength;
    private DevExpress.XtraEditors.TextEdit txtBarrelProfile;
    private DevExpress.XtraEditors.TextEdit txtTwistRate;
    private DevExpress.XtraEditors.TextEdit txtHunterType;
    private DevExpress.XtraEditors.TextEdit txtActionType;
    private DevExpress.XtraEditors.TextEdit txtStock;
    private DevExpress.XtraEditors.TextEdit txtTrigger;
    private DevExpress.XtraEditors.TextEdit txtMuzzle;
    private DevExpress.XtraEditors.TextEdit txtOptics;
    private DevExpress.XtraEditors.TextEdit txtMounts;
    private DevExpress.XtraEditors.TextEdit txtFinish;
    private DevExpress.XtraEditors.TextEdit txtSerial;
    private DevExpress.XtraEditors.CheckEdit chkFluting;
    private DevExpress.XtraEditors.CheckEdit chkThreading;
    private DevExpress.XtraEditors.MemoEdit memComponents;
    private DevExpress.XtraEditors.MemoEdit memExtras;
    private DevExpress.XtraEditors.MemoEdit memRequests;
    private DevExpress.XtraLayout.LayoutControlItem lciGunsmith;
    private DevExpress.XtraLayout.LayoutControlItem lciBuildRef;
    private DevExpress.XtraLayout.LayoutControlItem lciGsJob;
    private DevExpress.XtraLayout.LayoutControlItem lciCalibre;
    private DevExpress.XtraLayout.LayoutControlItem lciBarrelLength;
    private DevExpress.XtraLayout.LayoutControlItem lciBarrelProfile;
    private DevExpress.XtraLayout.LayoutControlItem lciTwistRate;
    private DevExpress.XtraLayout.LayoutControlItem lciHunterType;
    private DevExpress.XtraLayout.LayoutControlItem lciActionType;
    private DevExpress.XtraLayout.LayoutControlItem lciStock;
    private DevExpress.XtraLayout.LayoutControlItem lciTrigger;
    private DevExpress.XtraLayout.LayoutControlItem lciMuzzle;
    private DevExpress.XtraLayout.LayoutControlItem lciOptics;
    private DevExpress.XtraLayout.LayoutControlItem lciMounts;
    private DevExpress.XtraLayout.LayoutControlItem lciFinish;
    private DevExpress.XtraLayout.LayoutControlItem lciSerial;
    private DevExpress.XtraLayout.LayoutControlItem lciFluting;
    private DevExpress.XtraLayout.LayoutControlItem lciThreading;
    private DevExpress.XtraLayout.LayoutControlItem lciComponents;
    private DevExpress.XtraLayout.LayoutControlItem lciExtras;
    private DevExpress.XtraLayout.LayoutControlItem lciRequests;
    private DevExpress.XtraLayout.EmptySpaceItem emptyBuild;
  }
}
