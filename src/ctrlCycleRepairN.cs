/*
 * Edits the detail of a cycle repair: make, model, serial number, estimated cost, two notes and a
 * fourteen-item checklist. ShowDetail copies a detail object into the editors and makes them
 * read-only unless editable is true. ReadDetail writes the editors back into the same held object
 * and returns it. The two methods share _detail, so a ShowDetail then ReadDetail round trip
 * updates the object that was shown. Calling ReadDetail first fills a fresh blank instance
 * instead.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BralaTia.Data;

namespace BralaTia
{
    public class ctrlCycleRepairN : XtraUserControl, IJobCardDetailEditor
    {
        /// <summary>
        /// Starts as a blank instance, so ReadDetail works even before the first ShowDetail.
        /// </summary>
        private CycleRepairDetail _detail = new CycleRepairDetail();

        public ctrlCycleRepairN()
        {
            InitializeComponent();
        }

        public void ShowDetail(object detail, JobCardRecord card, bool editable)
        {
            // Null, or a detail of another type, falls back to a new blank CycleRepairDetail. The
            // editors then show empty text and unticked boxes, and ReadDetail later fills that
            // blank object.
            _detail = detail as CycleRepairDetail ?? new CycleRepairDetail();
            txtMake.EditValue = _detail.Make;
            txtModel.EditValue = _detail.Model;
            txtSerial.EditValue = _detail.SerialNumber;
            // The double-to-decimal cast throws OverflowException for NaN, infinity, or values
            // outside the decimal range. The editor's n2 format then shows 12.5 as 12.50.
            spnEstimate.Value = (decimal)_detail.EstimatedCost;
            memInspection.EditValue = _detail.PrelimInspection;
            memWork.EditValue = _detail.WorkRecommended;
            chkClean.Checked = _detail.CleanBicycle;
            chkWheels.Checked = _detail.CheckWheels;
            chkTyres.Checked = _detail.Tyres;
            chkBrakes.Checked = _detail.Brakes;
            chkPedals.Checked = _detail.Pedals;
            chkSaddle.Checked = _detail.Saddle;
            chkReflectors.Checked = _detail.Reflectors;
            chkBracket.Checked = _detail.BottomBracket;
            chkBarstem.Checked = _detail.Barstem;
            chkChain.Checked = _detail.Chain;
            chkDerailleurs.Checked = _detail.Derailleurs;
            chkAxles.Checked = _detail.Axles;
            chkHeadset.Checked = _detail.Headset;
            chkOther.Checked = _detail.Other;

            // Every editor is listed, so their read-only state switches together. An editor added
            // to the panel has to join this list to follow the same switch.
            DetailEditors.SetReadOnly(!editable,
                txtMake, txtModel, txtSerial, spnEstimate, memInspection, memWork,
                chkClean, chkWheels, chkTyres, chkBrakes, chkPedals, chkSaddle, chkReflectors,
                chkBracket, chkBarstem, chkChain, chkDerailleurs, chkAxles, chkHeadset, chkOther);
        }

        /// <summary>
        /// Writes the editors back into the held _detail and returns that same reference, not a
        /// copy.
        /// </summary>
        public object ReadDetail()
        {
            _detail.Make = DetailEditors.Text(txtMake);
            _detail.Model = DetailEditors.Text(txtModel);
            _detail.SerialNumber = DetailEditors.Text(txtSerial);
            // Converting decimal back to double drops trailing zeros, so 12.50 is stored as 12.5.
            _detail.EstimatedCost = (double)spnEstimate.Value;
            _detail.PrelimInspection = DetailEditors.Text(memInspection);
            _detail.WorkRecommended = DetailEditors.Text(memWork);
            _detail.CleanBicycle = chkClean.Checked;
            _detail.CheckWheels = chkWheels.Checked;
            _detail.Tyres = chkTyres.Checked;
            _detail.Brakes = chkBrakes.Checked;
            _detail.Pedals = chkPedals.Checked;
            _detail.Saddle = chkSaddle.Checked;
            _detail.Reflectors = chkReflectors.Checked;
            _detail.BottomBracket = chkBracket.Checked;
            _detail.Barstem = chkBarstem.Checked;
            _detail.Chain = chkChain.Checked;
            _detail.Derailleurs = chkDerailleurs.Checked;
            _detail.Axles = chkAxles.Checked;
            _detail.Headset = chkHeadset.Checked;
            _detail.Other = chkOther.Checked;
            return _detail;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent creates no container here, so components stays null and only the
            // base disposal runs.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root is 760 by 420, and its items span 740 by 400 inside the padding. Rows stack as
        /// 24 + 24 for the fields, 76 for the inspection note, 137 for the checklist and 139 for
        /// the work note, which sums to 400. The checklist grid has four 179-wide columns: three
        /// full rows of four checks, then Headset and Other, with two empty items filling the last
        /// two cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.txtMake = new DevExpress.XtraEditors.TextEdit();
            this.txtModel = new DevExpress.XtraEditors.TextEdit();
            this.txtSerial = new DevExpress.XtraEditors.TextEdit();
            this.spnEstimate = new DevExpress.XtraEditors.SpinEdit();
            this.memInspection = new DevExpress.XtraEditors.MemoEdit();
            this.chkClean = new DevExpress.XtraEditors.CheckEdit();
            this.chkWheels = new DevExpress.XtraEditors.CheckEdit();
            this.chkTyres = new DevExpress.XtraEditors.CheckEdit();
            this.chkBrakes = new DevExpress.XtraEditors.CheckEdit();
            this.chkPedals = new DevExpress.XtraEditors.CheckEdit();
            this.chkSaddle = new DevExpress.XtraEditors.CheckEdit();
            this.chkReflectors = new DevExpress.XtraEditors.CheckEdit();
            this.chkBracket = new DevExpress.XtraEditors.CheckEdit();
            this.chkBarstem = new DevExpress.XtraEditors.CheckEdit();
            this.chkChain = new DevExpress.XtraEditors.CheckEdit();
            this.chkDerailleurs = new DevExpress.XtraEditors.CheckEdit();
            this.chkAxles = new DevExpress.XtraEditors.CheckEdit();
            this.chkHeadset = new DevExpress.XtraEditors.CheckEdit();
            this.chkOther = new DevExpress.XtraEditors.CheckEdit();
            this.memWork = new DevExpress.XtraEditors.MemoEdit();
            this.lciMake = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciModel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSerial = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEstimate = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyEstimate = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciInspection = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgChecklist = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciClean = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWheels = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTyres = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBrakes = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPedals = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSaddle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReflectors = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBracket = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBarstem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChain = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDerailleurs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAxles = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHeadset = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOther = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyChecks12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptyChecks13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciWork = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMake.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEstimate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memInspection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClean.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWheels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTyres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBrakes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPedals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReflectors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBracket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarstem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDerailleurs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAxles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeadset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memWork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEstimate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyEstimate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInspection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChecklist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWheels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTyres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrakes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPedals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReflectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarstem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDerailleurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAxles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeadset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyChecks12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyChecks13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWork)).BeginInit();
            this.SuspendLayout();
            // layoutControl
            this.layoutControl.Controls.Add(this.txtMake);
            this.layoutControl.Controls.Add(this.txtModel);
            this.layoutControl.Controls.Add(this.txtSerial);
            this.layoutControl.Controls.Add(this.spnEstimate);
            this.layoutControl.Controls.Add(this.memInspection);
            this.layoutControl.Controls.Add(this.chkClean);
            this.layoutControl.Controls.Add(this.chkWheels);
            this.layoutControl.Controls.Add(this.chkTyres);
            this.layoutControl.Controls.Add(this.chkBrakes);
            this.layoutControl.Controls.Add(this.chkPedals);
            this.layoutControl.Controls.Add(this.chkSaddle);
            this.layoutControl.Controls.Add(this.chkReflectors);
            this.layoutControl.Controls.Add(this.chkBracket);
            this.layoutControl.Controls.Add(this.chkBarstem);
            this.layoutControl.Controls.Add(this.chkChain);
            this.layoutControl.Controls.Add(this.chkDerailleurs);
            this.layoutControl.Controls.Add(this.chkAxles);
            this.layoutControl.Controls.Add(this.chkHeadset);
            this.layoutControl.Controls.Add(this.chkOther);
            this.layoutControl.Controls.Add(this.memWork);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(760, 420);
            this.layoutControl.TabIndex = 0;
            // txtMake
            this.txtMake.Location = new System.Drawing.Point(12, 12);
            this.txtMake.Name = "txtMake";
            this.txtMake.Properties.MaxLength = 50;
            this.txtMake.Size = new System.Drawing.Size(236, 20);
            this.txtMake.StyleController = this.layoutControl;
            this.txtMake.TabIndex = 0;
            // txtModel
            this.txtModel.Location = new System.Drawing.Point(258, 12);
            this.txtModel.Name = "txtModel";
            this.txtModel.Properties.MaxLength = 50;
            this.txtModel.Size = new System.Drawing.Size(236, 20);
            this.txtModel.StyleController = this.layoutControl;
            this.txtModel.TabIndex = 1;
            // txtSerial
            this.txtSerial.Location = new System.Drawing.Point(504, 12);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Properties.MaxLength = 50;
            this.txtSerial.Size = new System.Drawing.Size(238, 20);
            this.txtSerial.StyleController = this.layoutControl;
            this.txtSerial.TabIndex = 2;
            // spnEstimate
            this.spnEstimate.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spnEstimate.Location = new System.Drawing.Point(12, 36);
            this.spnEstimate.Name = "spnEstimate";
            this.spnEstimate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spnEstimate.Properties.DisplayFormat.FormatString = "n2";
            this.spnEstimate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnEstimate.Size = new System.Drawing.Size(236, 20);
            this.spnEstimate.StyleController = this.layoutControl;
            this.spnEstimate.TabIndex = 3;
            // memInspection
            this.memInspection.Location = new System.Drawing.Point(12, 60);
            this.memInspection.Name = "memInspection";
            this.memInspection.Size = new System.Drawing.Size(730, 72);
            this.memInspection.StyleController = this.layoutControl;
            this.memInspection.TabIndex = 4;
            // chkClean
            this.chkClean.Location = new System.Drawing.Point(12, 12);
            this.chkClean.Name = "chkClean";
            this.chkClean.Properties.Caption = "Clean bicycle";
            this.chkClean.Size = new System.Drawing.Size(169, 20);
            this.chkClean.StyleController = this.layoutControl;
            this.chkClean.TabIndex = 5;
            // chkWheels
            this.chkWheels.Location = new System.Drawing.Point(191, 12);
            this.chkWheels.Name = "chkWheels";
            this.chkWheels.Properties.Caption = "Check wheels";
            this.chkWheels.Size = new System.Drawing.Size(169, 20);
            this.chkWheels.StyleController = this.layoutControl;
            this.chkWheels.TabIndex = 6;
            // chkTyres
            this.chkTyres.Location = new System.Drawing.Point(370, 12);
            this.chkTyres.Name = "chkTyres";
            this.chkTyres.Properties.Caption = "Tyres";
            this.chkTyres.Size = new System.Drawing.Size(169, 20);
            this.chkTyres.StyleController = this.layoutControl;
            this.chkTyres.TabIndex = 7;
            // chkBrakes
            this.chkBrakes.Location = new System.Drawing.Point(549, 12);
            this.chkBrakes.Name = "chkBrakes";
            this.chkBrakes.Properties.Caption = "Brakes";
            this.chkBrakes.Size = new System.Drawing.Size(169, 20);
            this.chkBrakes.StyleController = this.layoutControl;
            this.chkBrakes.TabIndex = 8;
            // chkPedals
            this.chkPedals.Location = new System.Drawing.Point(12, 36);
            this.chkPedals.Name = "chkPedals";
            this.chkPedals.Properties.Caption = "Pedals";
            this.chkPedals.Size = new System.Drawing.Size(169, 20);
            this.chkPedals.StyleController = this.layoutControl;
            this.chkPedals.TabIndex = 9;
            // chkSaddle
            this.chkSaddle.Location = new System.Drawing.Point(191, 36);
            this.chkSaddle.Name = "chkSaddle";
            this.chkSaddle.Properties.Caption = "Saddle";
            this.chkSaddle.Size = new System.Drawing.Size(169, 20);
            this.chkSaddle.StyleController = this.layoutControl;
            this.chkSaddle.TabIndex = 10;
            // chkReflectors
            this.chkReflectors.Location = new System.Drawing.Point(370, 36);
            this.chkReflectors.Name = "chkReflectors";
            this.chkReflectors.Properties.Caption = "Reflectors";
            this.chkReflectors.Size = new System.Drawing.Size(169, 20);
            this.chkReflectors.StyleController = this.layoutControl;
            this.chkReflectors.TabIndex = 11;
            // chkBracket
            this.chkBracket.Location = new System.Drawing.Point(549, 36);
            this.chkBracket.Name = "chkBracket";
            this.chkBracket.Properties.Caption = "Bottom bracket";
            this.chkBracket.Size = new System.Drawing.Size(169, 20);
            this.chkBracket.StyleController = this.layoutControl;
            this.chkBracket.TabIndex = 12;
            // chkBarstem
            this.chkBarstem.Location = new System.Drawing.Point(12, 60);
            this.chkBarstem.Name = "chkBarstem";
            this.chkBarstem.Properties.Caption = "Barstem";
            this.chkBarstem.Size = new System.Drawing.Size(169, 20);
            this.chkBarstem.StyleController = this.layoutControl;
            this.chkBarstem.TabIndex = 13;
            // chkChain
            this.chkChain.Location = new System.Drawing.Point(191, 60);
            this.chkChain.Name = "chkChain";
            this.chkChain.Properties.Caption = "Chain";
            this.chkChain.Size = new System.Drawing.Size(169, 20);
            this.chkChain.StyleController = this.layoutControl;
            this.chkChain.TabIndex = 14;
            // chkDerailleurs
            this.chkDerailleurs.Location = new System.Drawing.Point(370, 60);
            this.chkDerailleurs.Name = "chkDerailleurs";
            this.chkDerailleurs.Properties.Caption = "Derailleurs";
            this.chkDerailleurs.Size = new System.Drawing.Size(169, 20);
            this.chkDerailleurs.StyleController = this.layoutControl;
            this.chkDerailleurs.TabIndex = 15;
            // chkAxles
            this.chkAxles.Location = new System.Drawing.Point(549, 60);
            this.chkAxles.Name = "chkAxles";
            this.chkAxles.Properties.Caption = "Axles";
            this.chkAxles.Size = new System.Drawing.Size(169, 20);
            this.chkAxles.StyleController = this.layoutControl;
            this.chkAxles.TabIndex = 16;
            // chkHeadset
            this.chkHeadset.Location = new System.Drawing.Point(12, 84);
            this.chkHeadset.Name = "chkHeadset";
            this.chkHeadset.Properties.Caption = "Headset";
            this.chkHeadset.Size = new System.Drawing.Size(169, 20);
            this.chkHeadset.StyleController = this.layoutControl;
            this.chkHeadset.TabIndex = 17;
            // chkOther
            this.chkOther.Location = new System.Drawing.Point(191, 84);
            this.chkOther.Name = "chkOther";
            this.chkOther.Properties.Caption = "Other";
            this.chkOther.Size = new System.Drawing.Size(169, 20);
            this.chkOther.StyleController = this.layoutControl;
            this.chkOther.TabIndex = 18;
            // memWork
            this.memWork.Location = new System.Drawing.Point(12, 273);
            this.memWork.Name = "memWork";
            this.memWork.Size = new System.Drawing.Size(730, 135);
            this.memWork.StyleController = this.layoutControl;
            this.memWork.TabIndex = 19;
            // layoutRoot
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMake, this.lciModel, this.lciSerial, this.lciEstimate, this.emptyEstimate,
            this.lciInspection, this.lcgChecklist, this.lciWork});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(760, 420);
            this.layoutRoot.TextVisible = false;
            // lciMake
            this.lciMake.Control = this.txtMake;
            this.lciMake.Location = new System.Drawing.Point(0, 0);
            this.lciMake.Name = "lciMake";
            this.lciMake.Size = new System.Drawing.Size(246, 24);
            this.lciMake.Text = "Make";
            this.lciMake.TextSize = new System.Drawing.Size(50, 13);
            // lciModel
            this.lciModel.Control = this.txtModel;
            this.lciModel.Location = new System.Drawing.Point(246, 0);
            this.lciModel.Name = "lciModel";
            this.lciModel.Size = new System.Drawing.Size(246, 24);
            this.lciModel.Text = "Model";
            this.lciModel.TextSize = new System.Drawing.Size(50, 13);
            // lciSerial
            this.lciSerial.Control = this.txtSerial;
            this.lciSerial.Location = new System.Drawing.Point(492, 0);
            this.lciSerial.Name = "lciSerial";
            this.lciSerial.Size = new System.Drawing.Size(248, 24);
            this.lciSerial.Text = "Serial number";
            this.lciSerial.TextSize = new System.Drawing.Size(81, 13);
            // lciEstimate
            this.lciEstimate.Control = this.spnEstimate;
            this.lciEstimate.Location = new System.Drawing.Point(0, 24);
            this.lciEstimate.Name = "lciEstimate";
            this.lciEstimate.Size = new System.Drawing.Size(246, 24);
            this.lciEstimate.Text = "Estimated cost";
            this.lciEstimate.TextSize = new System.Drawing.Size(87, 13);
            // emptyEstimate
            this.emptyEstimate.AllowHotTrack = false;
            this.emptyEstimate.Location = new System.Drawing.Point(246, 24);
            this.emptyEstimate.Name = "emptyEstimate";
            this.emptyEstimate.Size = new System.Drawing.Size(494, 24);
            // lciInspection
            this.lciInspection.Control = this.memInspection;
            this.lciInspection.Location = new System.Drawing.Point(0, 48);
            this.lciInspection.Name = "lciInspection";
            this.lciInspection.Size = new System.Drawing.Size(740, 76);
            this.lciInspection.Text = "Preliminary inspection";
            this.lciInspection.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciInspection.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciInspection.TextSize = new System.Drawing.Size(137, 13);
            // lcgChecklist
            this.lcgChecklist.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciClean, this.lciWheels, this.lciTyres, this.lciBrakes, this.lciPedals,
            this.lciSaddle, this.lciReflectors, this.lciBracket, this.lciBarstem, this.lciChain,
            this.lciDerailleurs, this.lciAxles, this.lciHeadset, this.lciOther,
            this.emptyChecks12, this.emptyChecks13});
            this.lcgChecklist.Location = new System.Drawing.Point(0, 124);
            this.lcgChecklist.Name = "lcgChecklist";
            this.lcgChecklist.Size = new System.Drawing.Size(740, 137);
            this.lcgChecklist.Text = "Checklist";
            // lciClean
            this.lciClean.Control = this.chkClean;
            this.lciClean.Location = new System.Drawing.Point(0, 0);
            this.lciClean.Name = "lciClean";
            this.lciClean.Size = new System.Drawing.Size(179, 24);
            this.lciClean.TextVisible = false;
            // lciWheels
            this.lciWheels.Control = this.chkWheels;
            this.lciWheels.Location = new System.Drawing.Point(179, 0);
            this.lciWheels.Name = "lciWheels";
            this.lciWheels.Size = new System.Drawing.Size(179, 24);
            this.lciWheels.TextVisible = false;
            // lciTyres
            this.lciTyres.Control = this.chkTyres;
            this.lciTyres.Location = new System.Drawing.Point(358, 0);
            this.lciTyres.Name = "lciTyres";
            this.lciTyres.Size = new System.Drawing.Size(179, 24);
            this.lciTyres.TextVisible = false;
            // lciBrakes
            this.lciBrakes.Control = this.chkBrakes;
            this.lciBrakes.Location = new System.Drawing.Point(537, 0);
            this.lciBrakes.Name = "lciBrakes";
            this.lciBrakes.Size = new System.Drawing.Size(179, 24);
            this.lciBrakes.TextVisible = false;
            // lciPedals
            this.lciPedals.Control = this.chkPedals;
            this.lciPedals.Location = new System.Drawing.Point(0, 24);
            this.lciPedals.Name = "lciPedals";
            this.lciPedals.Size = new System.Drawing.Size(179, 24);
            this.lciPedals.TextVisible = false;
            // lciSaddle
            this.lciSaddle.Control = this.chkSaddle;
            this.lciSaddle.Location = new System.Drawing.Point(179, 24);
            this.lciSaddle.Name = "lciSaddle";
            this.lciSaddle.Size = new System.Drawing.Size(179, 24);
            this.lciSaddle.TextVisible = false;
            // lciReflectors
            this.lciReflectors.Control = this.chkReflectors;
            this.lciReflectors.Location = new System.Drawing.Point(358, 24);
            this.lciReflectors.Name = "lciReflectors";
            this.lciReflectors.Size = new System.Drawing.Size(179, 24);
            this.lciReflectors.TextVisible = false;
            // lciBracket
            this.lciBracket.Control = this.chkBracket;
            this.lciBracket.Location = new System.Drawing.Point(537, 24);
            this.lciBracket.Name = "lciBracket";
            this.lciBracket.Size = new System.Drawing.Size(179, 24);
            this.lciBracket.TextVisible = false;
            // lciBarstem
            this.lciBarstem.Control = this.chkBarstem;
            this.lciBarstem.Location = new System.Drawing.Point(0, 48);
            this.lciBarstem.Name = "lciBarstem";
            this.lciBarstem.Size = new System.Drawing.Size(179, 24);
            this.lciBarstem.TextVisible = false;
            // lciChain
            this.lciChain.Control = this.chkChain;
            this.lciChain.Location = new System.Drawing.Point(179, 48);
            this.lciChain.Name = "lciChain";
            this.lciChain.Size = new System.Drawing.Size(179, 24);
            this.lciChain.TextVisible = false;
            // lciDerailleurs
            this.lciDerailleurs.Control = this.chkDerailleurs;
            this.lciDerailleurs.Location = new System.Drawing.Point(358, 48);
            this.lciDerailleurs.Name = "lciDerailleurs";
            this.lciDerailleurs.Size = new System.Drawing.Size(179, 24);
            this.lciDerailleurs.TextVisible = false;
            // lciAxles
            this.lciAxles.Control = this.chkAxles;
            this.lciAxles.Location = new System.Drawing.Point(537, 48);
            this.lciAxles.Name = "lciAxles";
            this.lciAxles.Size = new System.Drawing.Size(179, 24);
            this.lciAxles.TextVisible = false;
            // lciHeadset
            this.lciHeadset.Control = this.chkHeadset;
            this.lciHeadset.Location = new System.Drawing.Point(0, 72);
            this.lciHeadset.Name = "lciHeadset";
            this.lciHeadset.Size = new System.Drawing.Size(179, 24);
            this.lciHeadset.TextVisible = false;
            // lciOther
            this.lciOther.Control = this.chkOther;
            this.lciOther.Location = new System.Drawing.Point(179, 72);
            this.lciOther.Name = "lciOther";
            this.lciOther.Size = new System.Drawing.Size(179, 24);
            this.lciOther.TextVisible = false;
            // emptyChecks12
            this.emptyChecks12.AllowHotTrack = false;
            this.emptyChecks12.Location = new System.Drawing.Point(358, 72);
            this.emptyChecks12.Name = "emptyChecks12";
            this.emptyChecks12.Size = new System.Drawing.Size(179, 24);
            // emptyChecks13
            this.emptyChecks13.AllowHotTrack = false;
            this.emptyChecks13.Location = new System.Drawing.Point(537, 72);
            this.emptyChecks13.Name = "emptyChecks13";
            this.emptyChecks13.Size = new System.Drawing.Size(179, 24);
            // lciWork
            this.lciWork.Control = this.memWork;
            this.lciWork.Location = new System.Drawing.Point(0, 261);
            this.lciWork.Name = "lciWork";
            this.lciWork.Size = new System.Drawing.Size(740, 139);
            this.lciWork.Text = "Work recommended";
            this.lciWork.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciWork.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciWork.TextSize = new System.Drawing.Size(100, 13);
            // ctrlCycleRepairN
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.layoutControl);
            this.Name = "ctrlCycleRepairN";
            this.Size = new System.Drawing.Size(760, 420);
            ((System.ComponentModel.ISupportInitialize)(this.lciWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyChecks13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyChecks12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeadset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAxles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDerailleurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBarstem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReflectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPedals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrakes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTyres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWheels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChecklist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInspection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyEstimate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEstimate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memWork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeadset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAxles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDerailleurs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBarstem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBracket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReflectors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPedals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBrakes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTyres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWheels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClean.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memInspection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEstimate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMake.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private TextEdit txtMake;
        private TextEdit txtModel;
        private TextEdit txtSerial;
        private SpinEdit spnEstimate;
        private MemoEdit memInspection;
        private CheckEdit chkClean;
        private CheckEdit chkWheels;
        private CheckEdit chkTyres;
        private CheckEdit chkBrakes;
        private CheckEdit chkPedals;
        private CheckEdit chkSaddle;
        private CheckEdit chkReflectors;
        private CheckEdit chkBracket;
        private CheckEdit chkBarstem;
        private CheckEdit chkChain;
        private CheckEdit chkDerailleurs;
        private CheckEdit chkAxles;
        private CheckEdit chkHeadset;
        private CheckEdit chkOther;
        private MemoEdit memWork;
        private LayoutControlItem lciMake;
        private LayoutControlItem lciModel;
        private LayoutControlItem lciSerial;
        private LayoutControlItem lciEstimate;
        private EmptySpaceItem emptyEstimate;
        private LayoutControlItem lciInspection;
        private LayoutControlGroup lcgChecklist;
        private LayoutControlItem lciClean;
        private LayoutControlItem lciWheels;
        private LayoutControlItem lciTyres;
        private LayoutControlItem lciBrakes;
        private LayoutControlItem lciPedals;
        private LayoutControlItem lciSaddle;
        private LayoutControlItem lciReflectors;
        private LayoutControlItem lciBracket;
        private LayoutControlItem lciBarstem;
        private LayoutControlItem lciChain;
        private LayoutControlItem lciDerailleurs;
        private LayoutControlItem lciAxles;
        private LayoutControlItem lciHeadset;
        private LayoutControlItem lciOther;
        private EmptySpaceItem emptyChecks12;
        private EmptySpaceItem emptyChecks13;
        private LayoutControlItem lciWork;
    }
}
