/*
 * Shows a job's number, customer, item and current technician, lets the user pick a new technician
 * from the supplied list and add an optional reason, then closes with DialogResult.OK and exposes
 * the choice through Technician and Reason. The caller builds it with the job and the list, shows
 * it modally and reads the two properties only after an OK result. Cancel leaves both properties
 * null.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// Reassigns a job on the board to another technician, with an optional reason.
    /// </summary>
    public class frmBoardChangeN : XtraForm
    {
        private readonly BoardJob _job;
        private readonly List<string> _technicians;

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private LabelControl lblJobInfo;
        private ComboBoxEdit cboTechnician;
        private MemoEdit memReason;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LayoutControlItem lciJobInfo;
        private LayoutControlItem lciTechnician;
        private LayoutControlItem lciReason;
        private EmptySpaceItem emptyButtons;
        private LayoutControlItem lciOK;
        private LayoutControlItem lciCancel;

        /// <summary>Who it's being given to (upper case).</summary>
        public string Technician { get; private set; }

        /// <summary>The comment added to the log, or empty.</summary>
        public string Reason { get; private set; }

        public frmBoardChangeN() : this(null, null) { }

        public frmBoardChangeN(BoardJob job, List<string> technicians)
        {
            InitializeComponent();
            _job = job;
            // A null list becomes an empty one, so the AddRange call in Load never receives null.
            _technicians = technicians ?? new List<string>();
        }

        private void frmBoardChangeN_Load(object sender, EventArgs e)
        {
            // With no job, as from the parameterless constructor, the form keeps its designer
            // title and the combo gets no items or value.
            if (_job == null) return;

            this.Text = "Reassign job " + _job.JobNumber;
            // lblJobInfo has AllowHtmlString on, so the tags render as bold and grey text. A null
            // customer or item shows as empty.
            lblJobInfo.Text = "<b>" + _job.JobNumber + "</b>  " + (_job.CustomerName ?? "").Trim()
                + "<br><color=96,96,96>" + (_job.Item ?? "").Trim() + "</color>"
                + "<br>Now with: <b>" + _job.TechnicianText + "</b>";

            cboTechnician.Properties.Items.AddRange(_technicians.ToArray());
            // The current technician is preselected. Because the combo's text editor is disabled,
            // the user can only choose entries from the list.
            cboTechnician.EditValue = _job.Technician;
            this.ActiveControl = cboTechnician;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = DetailEditors.Text(cboTechnician);
            if (name.Length == 0)
            {
                JobCardUi.Warn(this, "Pick the technician to give the job to.");
                return;
            }

            // The name is stored in upper case whatever the casing of the list entry, so "smith"
            // becomes "SMITH".
            Technician = name.ToUpperInvariant();
            Reason = DetailEditors.Text(memReason);

            // This is the only path to an OK result. Cancel returns through btnCancel's own
            // DialogResult.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.layoutRoot = new LayoutControlGroup();
            this.lblJobInfo = new LabelControl();
            this.cboTechnician = new ComboBoxEdit();
            this.memReason = new MemoEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lciJobInfo = new LayoutControlItem();
            this.lciTechnician = new LayoutControlItem();
            this.lciReason = new LayoutControlItem();
            this.emptyButtons = new EmptySpaceItem();
            this.lciOK = new LayoutControlItem();
            this.lciCancel = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lblJobInfo);
            this.layoutControl.Controls.Add(this.cboTechnician);
            this.layoutControl.Controls.Add(this.memReason);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(460, 270);
            this.layoutControl.TabIndex = 0;
            // 
            // lblJobInfo
            // 
            this.lblJobInfo.Location = new System.Drawing.Point(12, 12);
            this.lblJobInfo.Name = "lblJobInfo";
            this.lblJobInfo.AllowHtmlString = true;
            this.lblJobInfo.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblJobInfo.Size = new System.Drawing.Size(430, 50);
            this.lblJobInfo.StyleController = this.layoutControl;
            this.lblJobInfo.TabIndex = 0;
            this.lblJobInfo.Text = " ";
            // 
            // cboTechnician
            // 
            this.cboTechnician.Location = new System.Drawing.Point(12, 66);
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTechnician.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTechnician.Size = new System.Drawing.Size(430, 20);
            this.cboTechnician.StyleController = this.layoutControl;
            this.cboTechnician.TabIndex = 1;
            // 
            // memReason
            // 
            this.memReason.Location = new System.Drawing.Point(12, 90);
            this.memReason.Name = "memReason";
            this.memReason.Properties.NullValuePrompt = "Optional: why (added to the job log)";
            this.memReason.Size = new System.Drawing.Size(430, 142);
            this.memReason.StyleController = this.layoutControl;
            this.memReason.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 22);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Reassign";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(342, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(100, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new BaseLayoutItem[] {
                this.lciJobInfo,
                this.lciTechnician,
                this.lciReason,
                this.emptyButtons,
                this.lciOK,
                this.lciCancel});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(460, 270);
            this.layoutRoot.TextVisible = false;
            // 
            // lciJobInfo
            // 
            this.lciJobInfo.Control = this.lblJobInfo;
            this.lciJobInfo.Location = new System.Drawing.Point(0, 0);
            this.lciJobInfo.Name = "lciJobInfo";
            this.lciJobInfo.Size = new System.Drawing.Size(440, 54);
            this.lciJobInfo.TextVisible = false;
            // 
            // lciTechnician
            // 
            this.lciTechnician.Control = this.cboTechnician;
            this.lciTechnician.Location = new System.Drawing.Point(0, 54);
            this.lciTechnician.Name = "lciTechnician";
            this.lciTechnician.Size = new System.Drawing.Size(440, 24);
            this.lciTechnician.Text = "Give it to";
            this.lciTechnician.TextSize = new System.Drawing.Size(62, 13);
            // 
            // lciReason
            // 
            this.lciReason.Control = this.memReason;
            this.lciReason.Location = new System.Drawing.Point(0, 78);
            this.lciReason.Name = "lciReason";
            this.lciReason.Size = new System.Drawing.Size(440, 146);
            this.lciReason.Text = "Reason";
            this.lciReason.TextAlignMode = TextAlignModeItem.AutoSize;
            this.lciReason.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciReason.TextSize = new System.Drawing.Size(50, 13);
            // 
            // emptyButtons
            // 
            this.emptyButtons.AllowHotTrack = false;
            this.emptyButtons.Location = new System.Drawing.Point(0, 224);
            this.emptyButtons.Name = "emptyButtons";
            this.emptyButtons.Size = new System.Drawing.Size(220, 26);
            // 
            // lciOK
            // 
            this.lciOK.Control = this.btnOK;
            this.lciOK.Location = new System.Drawing.Point(220, 224);
            this.lciOK.Name = "lciOK";
            this.lciOK.Size = new System.Drawing.Size(110, 26);
            this.lciOK.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.btnCancel;
            this.lciCancel.Location = new System.Drawing.Point(330, 224);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(110, 26);
            this.lciCancel.TextVisible = false;
            // 
            // frmBoardChangeN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 270);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmBoardChangeN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reassign technician";
            this.Load += new System.EventHandler(this.frmBoardChangeN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciJobInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
