/*
 * Lets the user pick one technician and one task on a jobcard, then hands both back to the caller.
 * On Load the dialog fills a technician combo and a task lookup from the store and preselects
 * where it can. The Assign click checks both picks and publishes them. The _tasks list is shared:
 * Load fills it and the click handler searches it to turn the lookup's ID back into a row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// Hands a single task on a jobcard to a technician.
    /// </summary>
    public class frmAssignTechnicianN : XtraForm
    {
        /// <summary>The technician that was chosen (in the editor when OK was clicked).</summary>
        public string Technician { get; private set; }

        /// <summary>The task that was chosen -- <see cref="BralaTia.Data.TaskChoice.ID"/> of the row handed back.</summary>
        public int TaskId { get; private set; }

        /// <summary>The description of that task.</summary>
        public string TaskName { get; private set; }

        /// <summary>For the designer; it isn't how the form is opened.</summary>
        public frmAssignTechnicianN() : this(null, null, null) { }

        /// <param name="store">The opened <see cref="JobCardStore"/> this jobcard belongs to -- its technicians and tasks are listed.</param>
        /// <param name="jobNumber">The jobcard to assign a task on.</param>
        /// <param name="currentTechnician">
        /// Who the task is currently assigned to, to start the editor on --
        /// may be blank.
        /// </param>
        public frmAssignTechnicianN(JobCardStore store, string jobNumber, string currentTechnician)
        {
            InitializeComponent();
            _store   = store;
            _jobNumber = jobNumber;
            // Technician also serves as the preselect input read in Load, and it is overwritten
            // only when Assign succeeds, so a cancelled dialog still reports the value passed in.
            Technician = currentTechnician;
        }

        private readonly JobCardStore _store;
        private readonly string _jobNumber;

        // The tasks the technician can be handed.
        private List<TaskChoice> _tasks = new List<TaskChoice>();

        private void frmAssignTechnicianN_Load(object sender, EventArgs e)
        {
            // With no store, as with the designer constructor, both editors stay empty and Assign
            // can only warn, because _tasks is still empty.
            if (_store == null) return;

            try
            {
                cboTechnician.Properties.Items.AddRange(_store.GetTechnicians().ToArray());
                // Preselects only on an exact match after trimming; " Sam " selects "Sam" if that
                // name is listed, otherwise the editor starts blank.
                if (!string.IsNullOrWhiteSpace(Technician) && cboTechnician.Properties.Items.Contains(Technician.Trim()))
                    cboTechnician.EditValue = Technician.Trim();

                _tasks = _store.GetAssignableTasks(_jobNumber);
                lkpTask.Properties.DataSource    = _tasks;
                lkpTask.Properties.DisplayMember = "Description";
                lkpTask.Properties.ValueMember   = "ID";
                // PopulateColumns builds columns from TaskChoice's properties, so the ID column is
                // then hidden from the dropdown.
                lkpTask.Properties.PopulateColumns();
                if (lkpTask.Properties.Columns["ID"] != null)
                    lkpTask.Properties.Columns["ID"].Visible = false;
                // EditValue takes the ID, not the row, because ValueMember is "ID".
                if (_tasks.Count > 0)
                    lkpTask.EditValue = _tasks[0].ID;

                // The missing-technician message takes precedence, so only one message is shown
                // even when both lists are empty.
                if (cboTechnician.Properties.Items.Count == 0)
                    lblInfo.Text = "No users are marked as technicians. Tick <b>Technician</b> on a user's rights to list them here.";
                else if (_tasks.Count == 0)
                    lblInfo.Text = "Every task on this jobcard already has a technician working on it.";
            }
            catch (Exception ex) { JobCardUi.Error(this, "load the technicians and tasks", ex); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string technician = DetailEditors.Text(cboTechnician);
            // A null EditValue yields a null task, and so does an ID not found in _tasks.
            TaskChoice task = _tasks.FirstOrDefault(t => lkpTask.EditValue != null && t.ID == Convert.ToInt32(lkpTask.EditValue));

            // The technician is checked before the task; either warning returns and leaves the
            // dialog open for another try.
            if (technician.Length == 0) { JobCardUi.Warn(this, "Pick a technician."); return; }
            if (task == null)           { JobCardUi.Warn(this, "Pick the task they'll work on."); return; }

            // The results are set before DialogResult, so a caller reads them after ShowDialog
            // returns OK.
            Technician = technician;
            TaskId     = task.ID;
            TaskName   = task.Description;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region InitializeComponent
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private ComboBoxEdit cboTechnician;
        private LookUpEdit lkpTask;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LayoutControlItem lciTechnician;
        private LayoutControlItem lciTask;
        private LayoutControlItem lciInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptyButtons;
        private LayoutControlItem lciOK;
        private LayoutControlItem lciCancel;

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing managed resources.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel closes through its own DialogResult and as CancelButton, while Enter triggers
        /// Assign as AcceptButton; HideTextEditor limits the technician to listed items.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl  = new LayoutControl();
            this.layoutRoot     = new LayoutControlGroup();
            this.cboTechnician  = new ComboBoxEdit();
            this.lkpTask        = new LookUpEdit();
            this.lblInfo        = new DevExpress.XtraEditors.LabelControl();
            this.btnOK          = new SimpleButton();
            this.btnCancel      = new SimpleButton();
            this.lciTechnician  = new LayoutControlItem();
            this.lciTask        = new LayoutControlItem();
            this.lciInfo        = new LayoutControlItem();
            this.emptyButtons   = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciOK          = new LayoutControlItem();
            this.lciCancel      = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            this.SuspendLayout();
            // layoutControl
            this.layoutControl.Controls.Add(this.cboTechnician);
            this.layoutControl.Controls.Add(this.lkpTask);
            this.layoutControl.Controls.Add(this.lblInfo);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(460, 190);
            this.layoutControl.TabIndex = 0;
            // cboTechnician
            this.cboTechnician.Location = new System.Drawing.Point(12, 12);
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboTechnician.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboTechnician.Size = new System.Drawing.Size(430, 20);
            this.cboTechnician.StyleController = this.layoutControl;
            this.cboTechnician.TabIndex = 0;
            // lkpTask
            this.lkpTask.Location = new System.Drawing.Point(12, 36);
            this.lkpTask.Name = "lkpTask";
            this.lkpTask.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lkpTask.Properties.NullText = "";
            this.lkpTask.Properties.ShowFooter = false;
            this.lkpTask.Properties.ShowHeader = false;
            this.lkpTask.Size = new System.Drawing.Size(430, 20);
            this.lkpTask.StyleController = this.layoutControl;
            this.lkpTask.TabIndex = 1;
            // lblInfo
            this.lblInfo.AllowHtmlString = true;
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo.Location = new System.Drawing.Point(12, 60);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(430, 36);
            this.lblInfo.StyleController = this.layoutControl;
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = " ";
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(232, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 22);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Assign";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(342, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // layoutRoot
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciTechnician, this.lciTask, this.lciInfo, this.emptyButtons, this.lciOK, this.lciCancel });
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(460, 190);
            this.layoutRoot.TextVisible = false;
            // lciTechnician
            this.lciTechnician.Control = this.cboTechnician;
            this.lciTechnician.Location = new System.Drawing.Point(0, 0);
            this.lciTechnician.Name = "lciTechnician";
            this.lciTechnician.Size = new System.Drawing.Size(440, 24);
            this.lciTechnician.Text = "Technician";
            this.lciTechnician.TextSize = new System.Drawing.Size(62, 13);
            // lciTask
            this.lciTask.Control = this.lkpTask;
            this.lciTask.Location = new System.Drawing.Point(0, 24);
            this.lciTask.Name = "lciTask";
            this.lciTask.Size = new System.Drawing.Size(440, 24);
            this.lciTask.Text = "Task";
            this.lciTask.TextSize = new System.Drawing.Size(50, 13);
            // lciInfo
            this.lciInfo.Control = this.lblInfo;
            this.lciInfo.Location = new System.Drawing.Point(0, 48);
            this.lciInfo.Name = "lciInfo";
            this.lciInfo.Size = new System.Drawing.Size(440, 40);
            this.lciInfo.TextVisible = false;
            // emptyButtons
            this.emptyButtons.AllowHotTrack = false;
            this.emptyButtons.Location = new System.Drawing.Point(0, 88);
            this.emptyButtons.Name = "emptyButtons";
            this.emptyButtons.Size = new System.Drawing.Size(220, 26);
            // lciOK
            this.lciOK.Control = this.btnOK;
            this.lciOK.Location = new System.Drawing.Point(220, 88);
            this.lciOK.Name = "lciOK";
            this.lciOK.Size = new System.Drawing.Size(110, 26);
            this.lciOK.TextVisible = false;
            // lciCancel
            this.lciCancel.Control = this.btnCancel;
            this.lciCancel.Location = new System.Drawing.Point(330, 88);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new System.Drawing.Size(110, 26);
            this.lciCancel.TextVisible = false;
            // frmAssignTechnicianN
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 190);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssignTechnicianN";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Assign technician";
            this.Load += new System.EventHandler(this.frmAssignTechnicianN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
