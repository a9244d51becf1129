/*
 * Shows the workshop's job cards in queue order and lets managers reorder them and hand them to
 * other technicians. On load the form caches the user's rights and fills the technician picker,
 * then LoadBoard fetches every job from JobCardStore into _all. ShowList filters _all into _shown,
 * binds it to the grid and refreshes the summary and buttons. Each change (move, reassign, a job
 * card window closing) writes through the store and then calls LoadBoard with that job's number,
 * so the highlight stays on it. Grid row positions must match indexes in _shown, which is why the
 * constructor turns off sorting, grouping and filtering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// The workshop board: one row per job in the workshop, in the order the technicians are
    /// working through them.
    /// </summary>
    public partial class frmWorkshopBoardN : RibbonForm
    {
        /// <summary>
        /// Picker entry meaning no technician filter; Picked turns it into null, while "(not
        /// assigned)" is passed on as it stands.
        /// </summary>
        private const string AllTechnicians = "(all technicians)";

        /// <summary>
        /// Read once at load; every handler checks this cached value, not the live rights, so the
        /// buttons and the actions agree for the life of the form.
        /// </summary>
        private bool _isManager;
        /// <summary>
        /// True while the load fills the picker, so setting its EditValue does not fire a ShowList
        /// before any jobs are loaded.
        /// </summary>
        private bool _loading;

        private readonly JobCardStore _store = new JobCardStore();
        /// <summary>
        /// Every job from the store; _shown is the filtered subset bound to the grid, and its
        /// indexes are the grid's row order.
        /// </summary>
        private List<BoardJob> _all = new List<BoardJob>();
        private List<BoardJob> _shown = new List<BoardJob>();
        /// <summary>
        /// Distinct, non-null, sorted technician names, used for the manager's picker and handed to
        /// the reassign dialog.
        /// </summary>
        private List<string> _technicians = new List<string>();

        public frmWorkshopBoardN()
        {
            InitializeComponent();

            JobCardUi.SetIcon(bbiUp, "arrows/moveup");
            JobCardUi.SetIcon(bbiDown, "arrows/movedown");
            JobCardUi.SetIcon(bbiReassign, "outlook%20inspired/employeeprofile");
            JobCardUi.SetIcon(bbiOpenJob, "outlook%20inspired/open");
            JobCardUi.SetIcon(bbiRefresh, "dashboards/refreshalldatasources");
            JobCardUi.SetIcon(bbiPrint, "outlook%20inspired/print");
            JobCardUi.SetIcon(bbiClose, "outlook%20inspired/close");

            // Sorting a column re-sorts the rows alone and leaves the order list alone, so the
            // column a user clicked on would stop the board matching what it shows.
            gvBoard.OptionsCustomization.AllowSort = false;
            gvBoard.OptionsCustomization.AllowGroup = false;
            gvBoard.OptionsCustomization.AllowFilter = false;
        }

        public static bool IsManager
        {
            get { return JobCardUi.Rights.CanAssign; }
        }

        private string User
        {
            get { return JobCardUi.CurrentUser; }
        }

        private void frmWorkshopBoardN_Load(object sender, EventArgs e)
        {
            _isManager = IsManager;

            // Move and reassign are hidden for technicians, and every handler also checks
            // _isManager in case a shortcut still fires.
            bbiUp.Visibility = bbiDown.Visibility = bbiReassign.Visibility
                = _isManager ? BarItemVisibility.Always : BarItemVisibility.Never;

            rpgOrder.Visible = _isManager;

            // A technician's board is always just their own jobs, so say so in the page heading.
            Text = ribbonPageBoard.Text = _isManager ? "Workshop board" : "My jobs";

            _loading = true;
            try
            {
                // Runs inside the same try as the picker setup, so a failure is reported and the
                // LoadBoard below still runs.
                JobCardSchema.Ensure(null);

                _technicians = _store.GetTechnicians()
                    .Select(WorkshopBoard.TechnicianOf)
                    .Where(t => t != null)
                    .Distinct()
                    .OrderBy(t => t)
                    .ToList();

                if (_isManager)
                {
                    cboTechnician.Properties.Items.Add(AllTechnicians);
                    cboTechnician.Properties.Items.AddRange(_technicians.ToArray());
                    cboTechnician.Properties.Items.Add(WorkshopBoard.Unassigned);
                    cboTechnician.EditValue = AllTechnicians;
                }
                else
                {
                    cboTechnician.Properties.Items.Add(User);
                    cboTechnician.EditValue = User;
                    cboTechnician.Properties.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "open the workshop board", ex);
            }
            finally
            {
                _loading = false;
            }

            // Outside the try so the board always attempts a load; with no rows yet, the focus
            // falls back to null.
            LoadBoard(null);
        }

        private string Picked
        {
            get
            {
                var chosen = DetailEditors.Text(cboTechnician);
                // An empty picker or the all-technicians entry both mean no filter. A technician's
                // picker holds only their own name, so for them this returns User.
                return string.IsNullOrEmpty(chosen) || chosen == AllTechnicians ? null : chosen;
            }
        }

        // "focusJob"=the job to put the highlight on afterwards, so a refresh does not send it
        // back to the top of the list.
        private void LoadBoard(string focusJob)
        {
            // With no job named, the currently focused row is kept, so a refresh does not move the
            // highlight.
            focusJob = focusJob ?? FocusedJobNumber();

            try
            {
                Cursor = Cursors.WaitCursor;

                // Always reloads the whole list for today; filtering happens afterwards in
                // ShowList.
                _all = _store.GetBoardJobs(DateTime.Today);
                ShowList(focusJob);
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "load the workshop board", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ShowList(string focusJob)
        {
            _shown = WorkshopBoard.Visible(_all, _isManager, User, Picked);

            grdBoard.DataSource = _shown;
            gvBoard.RefreshData();

            // A job the current filter hides is not found (-1), and the focus is then left
            // wherever the grid puts it.
            var index = focusJob == null ? -1 : _shown.FindIndex(j => j.JobNumber == focusJob);
            if (index >= 0)
            {
                gvBoard.FocusedRowHandle = gvBoard.GetRowHandle(index);
            }

            // Only "WIP" counts as in progress; every other status falls into "not started". With
            // 5 shown, 2 WIP and 1 late: "5 jobs: 2 in progress, 3 not started" plus "1 late" in
            // colour markup.
            var working = _shown.Count(j => j.Status == "WIP");
            var late = _shown.Count(j => j.Late);
            var unassigned = _shown.Count(j => j.Technician == null);

            lblSummary.Text =
                  "<b>" + _shown.Count + "</b> job" + (_shown.Count == 1 ? "" : "s")
                + ":  <b>" + working + "</b> in progress,  <b>" + (_shown.Count - working) + "</b> not started"
                + (_isManager && unassigned > 0 ? ",  <b>" + unassigned + "</b> not assigned" : "")
                + (late > 0 ? "   <color=178,34,34><b>" + late + " late</b></color>" : "");

            UpdateButtons();
        }

        /// <summary>
        /// A filter change only re-filters the loaded _all and does not query the store again.
        /// </summary>
        private void cboTechnician_EditValueChanged(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }

            ShowList(FocusedJobNumber());
        }

        private BoardJob Focused
        {
            get { return gvBoard.GetFocusedRow() as BoardJob; }
        }

        private string FocusedJobNumber()
        {
            var job = Focused;

            return job == null ? null : job.JobNumber;
        }

        private void gvBoard_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Up needs a row above in _shown and down a row below. With 3 rows and index 2 focused, up
        /// is enabled and down disabled; no focus gives -1 and disables both.
        /// </summary>
        private void UpdateButtons()
        {
            var job = Focused;
            var index = job == null ? -1 : _shown.IndexOf(job);

            bbiOpenJob.Enabled = job != null;
            bbiReassign.Enabled = _isManager && job != null;

            bbiUp.Enabled = _isManager && index > 0;
            bbiDown.Enabled = _isManager && index >= 0 && index < _shown.Count - 1;
        }

        /// <summary>
        /// Each cell gets at most one style: the first matching rule returns, so status colour wins
        /// over any later rule.
        /// </summary>
        private void gvBoard_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var job = gvBoard.GetRow(e.RowHandle) as BoardJob;
            if (job == null)
            {
                return;
            }

            if (e.Column == colStatus)
            {
                e.Appearance.ForeColor = JobCardUi.StatusColor(job.Status);
                e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
                return;
            }

            if (e.Column == colTechnician && job.Technician == null)
            {
                e.Appearance.ForeColor = Color.Gray;
                return;
            }

            if ((e.Column == colExpected || e.Column == colCustomerDate) && job.Late)
            {
                e.Appearance.ForeColor = Color.Firebrick;
                return;
            }

            if (e.Column == colJob && job.Alert)
            {
                e.Appearance.ForeColor = Color.Firebrick;
                return;
            }

            if (e.Column == colPosition)
            {
                e.Appearance.ForeColor = Color.DimGray;
            }
        }

        private void bbiUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveFocused(MoveDirection.Up);
        }

        private void bbiDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveFocused(MoveDirection.Down);
        }

        private void MoveFocused(MoveDirection direction)
        {
            var job = Focused;
            if (!_isManager || job == null)
            {
                return;
            }

            // Both the full and the visible job-number orders are passed because _shown may be a
            // filtered subset of _all; a null result means there is nothing to save.
            var order = WorkshopBoard.Move(
                _all.Select(j => j.JobNumber).ToList(),
                _shown.Select(j => j.JobNumber).ToList(),
                job.JobNumber,
                direction);

            if (order == null)
            {
                return;
            }

            try
            {
                _store.SaveQueueOrder(order, User);
            }
            catch (Exception ex)
            {
                // A failed save is reported but the board still reloads, so it shows the order the
                // store actually holds.
                JobCardUi.Error(this, "save the order", ex);
            }

            LoadBoard(job.JobNumber);
        }

        private void bbiReassign_ItemClick(object sender, ItemClickEventArgs e)
        {
            var job = Focused;
            if (!_isManager || job == null)
            {
                return;
            }

            using (var change = new frmBoardChangeN(job, _technicians))
            {
                // Anything but OK leaves the job untouched.
                if (change.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                Reassign(job, change.Technician, change.Reason);
            }
        }

        private void Reassign(BoardJob job, string toTech, string reason)
        {
            // WorkshopBoard.MoveTo picks the action: None does nothing, NotAllowed warns, Reassign
            // replaces the current technician, and any other value is handled by the
            // task-assigning branch below.
            var move = WorkshopBoard.MoveTo(job, toTech);
            if (move == BoardMove.None)
            {
                return;
            }

            if (move == BoardMove.NotAllowed)
            {
                JobCardUi.Warn(this, "Pick the technician to give the job to.");
                return;
            }

            try
            {
                if (move == BoardMove.Reassign)
                {
                    _store.ReassignTechnician(job.JobNumber, User, job.Technician, toTech, reason);
                }
                else
                {
                    // Only the first assignable task is used. If there is none, the call falls
                    // back to a plain reassignment so the change is still recorded.
                    var task = _store.GetAssignableTasks(job.JobNumber).FirstOrDefault();
                    if (task == null)
                    {
                        _store.ReassignTechnician(job.JobNumber, User, job.Technician, toTech, reason);
                    }
                    else
                    {
                        _store.AssignTechnician(job.JobNumber, User, toTech, task.ID, task.Description);

                        // The reason goes in as a note only here, and only when it is not blank;
                        // the reassign calls take the reason directly.
                        if (!string.IsNullOrWhiteSpace(reason))
                        {
                            _store.AddNote(job.JobNumber, User, reason, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "reassign job " + job.JobNumber, ex);
            }

            // Reloads even after an error, so the grid reflects whatever the store kept.
            LoadBoard(job.JobNumber);
        }

        private void gvBoard_DoubleClick(object sender, EventArgs e)
        {
            // Only a double-click that lands on a row opens a job; clicks on headers or empty
            // space are ignored.
            var hit = gvBoard.CalcHitInfo(grdBoard.PointToClient(Control.MousePosition));
            if (hit.InRow)
            {
                OpenFocused();
            }
        }

        private void bbiOpenJob_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFocused();
        }

        private void OpenFocused()
        {
            var job = Focused;
            if (job == null)
            {
                return;
            }

            // The card opens without blocking the board, so several cards can be open at once.
            var card = new frmJobCardN { sJobNumber = job.JobNumber };
            card.FormClosed += (s, args) =>
            {
                // The board may be closed before the card; without this check a reload would run
                // on a disposed form.
                if (!IsDisposed)
                {
                    LoadBoard(job.JobNumber);
                }
            };
            card.Show();
        }

        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadBoard(null);
        }

        private void bbiPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Prints the rows as the grid shows them, in queue order and with the current filter.
            grdBoard.ShowRibbonPrintPreview();
        }

        private void bbiClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
