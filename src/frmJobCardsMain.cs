/*
 * Lists jobcards in a grid filtered by the editors above it, and opens, creates or looks up cards
 * and other workshop windows from the ribbon. Load fills the filter editors and queries once.
 * After that, every filter editor change, the search button or Enter, the status shortcuts and the
 * closing of a card window opened here all lead to RefreshList. RefreshList builds a JobCardFilter
 * from the editors through Filter, Checked and Any, passes it to the form's one JobCardStore, and
 * rebinds the grid. The _loading flag is the only shared state: code that sets several editors
 * must raise it first, so their EditValueChanged handlers skip the query.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using BralaTia.Data;
using MelvinixFAMan;

namespace BralaTia
{
    /// <summary>
    /// The jobcards list.
    ///
    /// Double click or Enter a row and that jobcard is opened; the shortcuts and filters
    /// narrow the list, and "Open by number" finds a card that is not in the list.
    /// Nothing here changes a jobcard; the list is refreshed when a card opened from it
    /// is closed.
    /// </summary>
    public partial class frmJobCardsMain : RibbonForm
    {
        /// <summary>
        /// This is the first entry of each single-choice filter combo, and Any maps it to null,
        /// meaning no filter on that field. A real location, status code or technician with this
        /// same text could never be filtered on.
        /// </summary>
        private const string AnyItem = "(any)";

        /// <summary>
        /// One store serves every query of this form: the lookup lists, the search and the number
        /// check in bbiFind.
        /// </summary>
        private readonly JobCardStore _store = new JobCardStore();

        /// <summary>
        /// True while the filter is being filled; while it is, changes are ignored, or
        /// setting the statuses would query once per ticked box.
        /// </summary>
        private bool _loading;

        public frmJobCardsMain()
        {
            InitializeComponent();
        }

        private void frmJobCardsMain_Load(object sender, EventArgs e)
        {
            // The ribbon is set up from rights and roles before any data is read; the board
            // button's caption depends on whether the user is a manager.
            bbiNew.Enabled = JobCardUi.CanCreate;
            bbiSetup.Enabled = frmJobCardSetupN.CanOpen;
            bbiBoard.Caption = frmWorkshopBoardN.IsManager ? "Workshop board" : "My jobs";

            bool bGunsmith;
            // Any exception while reading the Gunsmith flag is treated as false, which leaves the
            // projects button hidden as the designer set it.
            try { bGunsmith = melvinix.PubClass.Gunsmith; } catch { bGunsmith = false; }
            bbiProjects.Visibility = bGunsmith ? BarItemVisibility.Always : BarItemVisibility.Never;

            // The filling runs under _loading and the finally always clears it. So RefreshList
            // runs once at the end, even when a list failed to load, using whatever was filled.
            _loading = true;
            try
            {
                foreach (var sStatus in JobStatus.All)
                {
                    // Progress starts with only the JobStatus.Active statuses ticked. Types start
                    // all ticked, which Checked reads as no type filter.
                    cboStatuses.Properties.Items.Add(sStatus, sStatus,
                        JobStatus.Active.Contains(sStatus) ? CheckState.Checked : CheckState.Unchecked,
                        true);
                }
                foreach (var sType in JobCardTypes.All)
                {
                    cboTypes.Properties.Items.Add(sType, sType, CheckState.Checked, true);
                }

                FillAny(cboLocation, _store.GetLocations());
                FillAny(cboJobStatus, _store.GetStatusCodes());
                FillAny(cboTechnician, _store.GetTechnicians());
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "load the lists", ex);
            }
            finally
            {
                _loading = false;
            }

            RefreshList();
        }

        /// <summary>
        /// Rebuilds a single-choice combo as AnyItem followed by the values in order, and selects
        /// AnyItem. A refill therefore resets that filter, and a caller that wants to keep the
        /// user's choice must restore it afterwards, as bbiSetup_ItemClick does.
        /// </summary>
        private static void FillAny(ComboBoxEdit combo, IEnumerable<string> values)
        {
            combo.Properties.Items.Clear();
            combo.Properties.Items.Add(AnyItem);
            combo.Properties.Items.AddRange(values.ToArray());
            combo.EditValue = AnyItem;
        }

        #region "FILTER"

        /// <summary>
        /// Builds a new JobCardFilter from the editors on each call; null in any member means that
        /// filter is off. A date counts only when the editor's EditValue is a DateTime, so a
        /// cleared date editor gives null.
        /// </summary>
        private JobCardFilter Filter()
        {
            return new JobCardFilter
            {
                Statuses = Checked(cboStatuses),
                Types = Checked(cboTypes),

                Location = Any(cboLocation),
                JobCardStatus = Any(cboJobStatus),
                Technician = Any(cboTechnician),

                From = dteFrom.EditValue is DateTime ? dteFrom.DateTime : (DateTime?)null,
                To = dteTo.EditValue is DateTime ? dteTo.DateTime : (DateTime?)null,

                Text = DetailEditors.Text(btnSearch)
            };
        }

        /// <summary>
        /// What the checked items of a checked list add up to. Everything ticked is
        /// "no filter on this"; otherwise the values of the ticked items.
        /// </summary>
        private static List<string> Checked(CheckedComboBoxEdit combo)
        {
            // Example with five statuses: two ticked gives those two values, all five ticked gives
            // null, and none ticked gives an empty list, not null. A combo with no items also
            // gives null, because All is true on an empty list. Indeterminate items count as
            // unticked.
            var aItems = combo.Properties.Items.Cast<CheckedListBoxItem>().ToList();
            if (aItems.All(i => i.CheckState == CheckState.Checked))
            {
                return null;
            }
            return aItems
                .Where(i => i.CheckState == CheckState.Checked)
                .Select(i => Convert.ToString(i.Value))
                .ToList();
        }

        private static string Any(ComboBoxEdit combo)
        {
            var sValue = DetailEditors.Text(combo);
            return sValue == AnyItem ? null : sValue;
        }

        /// <summary>
        /// The focused job number is read before the rebind replaces every row. Afterwards it is
        /// found again by JobNumber and refocused only if it is still in the result; otherwise the
        /// grid keeps whatever focus the rebind gave it.
        /// </summary>
        private void RefreshList()
        {
            var sFocused = FocusedJobNumber();
            try
            {
                Cursor = Cursors.WaitCursor;
                var oFilter = Filter();
                var aList = _store.Search(oFilter);

                grdJobs.DataSource = aList;
                // A result that reaches MaxRows is taken as cut off, and the caption says so; one
                // row fewer shows the plain title.
                Text = aList.Count >= oFilter.MaxRows
                    ? "Jobcards - showing the newest " + aList.Count + "; narrow the filter to see older cards"
                    : "Jobcards";

                if (sFocused != null)
                {
                    var iRow = gvJobs.LocateByValue("JobNumber", sFocused);
                    if (iRow >= 0)
                    {
                        gvJobs.FocusedRowHandle = iRow;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure neither DataSource nor the caption is set, so the grid keeps its
                // earlier rows. The finally still restores the cursor.
                JobCardUi.Error(this, "load the jobcards", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private string FocusedJobNumber()
        {
            // Returns null on an empty grid or when the focused row is not a JobCardListItem.
            // Callers treat null as nothing to open or to keep focused.
            return gvJobs.GetFocusedRow() is JobCardListItem oRow ? oRow.JobNumber : null;
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            // Every filter editor's EditValueChanged is wired here. The search box is not, so
            // typing in it never queries.
            if (_loading)
            {
                return;
            }
            RefreshList();
        }

        /// <summary>
        /// The search box is filtered when the magnifier is clicked or Enter is struck -
        /// never per keystroke.
        /// </summary>
        private void btnSearch_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            RefreshList();
        }

        private void btnSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            // Stops the Enter key press from reaching the editor as well.
            e.SuppressKeyPress = true;
            RefreshList();
        }

        /// <summary>
        /// Sets the progress filter to exactly these statuses - or, given none, to all
        /// of them.
        /// </summary>
        private void SetStatuses(params string[] aStatuses)
        {
            // Ticking runs under _loading, so one query runs at the end instead of one per item.
            // RefreshEditValue brings the editor's value in line with the new ticks. For example,
            // SetStatuses("COMPLETE") ticks only that item, and Checked then yields a one-item
            // list.
            _loading = true;
            foreach (CheckedListBoxItem oItem in cboStatuses.Properties.Items)
            {
                oItem.CheckState = aStatuses.Length == 0 || aStatuses.Contains(Convert.ToString(oItem.Value))
                    ? CheckState.Checked
                    : CheckState.Unchecked;
            }
            cboStatuses.RefreshEditValue();
            _loading = false;
            RefreshList();
        }

        /// <summary>
        /// The shortcuts staff reach for. "Ready" is the three statuses a job has when
        /// it is there to be collected.
        /// </summary>
        private void bbiOpenJobs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Puts back the same progress filter that Load starts with.
            SetStatuses(JobStatus.Active);
        }

        private void bbiReady_ItemClick(object sender, ItemClickEventArgs e)
        {
            // These strings must match item values exactly. A string that matches no item ticks
            // nothing, and if none of them match, the filter becomes an empty list.
            SetStatuses("COMPLETE", "INVOICED", "AWAITING DEL");
        }

        private void bbiAllJobs_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetStatuses();
        }

        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshList();
        }

        #endregion

        #region "THE GRID"

        /// <summary>
        /// The progress in its status colour and bold, the job number in red when the
        /// card has an alert, and the needed-by date in red when an open job is late.
        /// </summary>
        private void gvJobs_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Each branch returns once it has styled the cell, so a cell gets at most one rule.
            // Because the rules test different columns, a row can show more than one of them in
            // different cells.
            if (e.Column == colJobStatus)
            {
                e.Appearance.ForeColor = JobCardUi.StatusColor(Convert.ToString(e.CellValue));
                e.Appearance.FontStyleDelta = FontStyle.Bold;
                return;
            }

            if (e.Column == colJobNumber && gvJobs.GetRow(e.RowHandle) is JobCardListItem oAlerted && oAlerted.Alert)
            {
                e.Appearance.ForeColor = Color.Firebrick;
                return;
            }

            if (e.Column == colRequired && gvJobs.GetRow(e.RowHandle) is JobCardListItem oLate)
            {
                // Late means the needed-by date, compared by date alone, is before today, on an
                // active status other than the three ready ones. A job needed yesterday that is
                // still active shows red. One needed today does not, and neither does one needed
                // last week that is already COMPLETE.
                if (oLate.CustReqDate.HasValue
                    && oLate.CustReqDate.Value.Date < DateTime.Today
                    && JobStatus.Active.Contains(oLate.Status)
                    && oLate.Status != "COMPLETE"
                    && oLate.Status != "INVOICED"
                    && oLate.Status != "AWAITING DEL")
                {
                    e.Appearance.ForeColor = Color.Firebrick;
                }
            }
        }

        private void gvJobs_DoubleClick(object sender, EventArgs e)
        {
            // The hit test is made at the mouse position, so a double click outside a data row,
            // such as on a header or empty space, opens nothing.
            var oHit = gvJobs.CalcHitInfo(grdJobs.PointToClient(MousePosition));
            if (oHit.InRow)
            {
                OpenFocused();
            }
        }

        private void gvJobs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            // Marking the key handled keeps the grid's own Enter handling from also running.
            e.Handled = true;
            OpenFocused();
        }

        private void bbiOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFocused();
        }

        private void OpenFocused()
        {
            var sJobNumber = FocusedJobNumber();
            if (sJobNumber != null)
            {
                Open(sJobNumber);
            }
        }

        /// <summary>
        /// Opens a jobcard in its own window; the list is refreshed when it is closed.
        /// </summary>
        private void Open(string jobNumber)
        {
            // Each call opens a new modeless window that this form does not own, even for a card
            // that is already open. The handler checks IsDisposed because this list may close
            // before the card does.
            var frmCard = new frmJobCardN { sJobNumber = jobNumber };
            frmCard.FormClosed += (s, a) =>
            {
                if (!IsDisposed)
                {
                    RefreshList();
                }
            };
            frmCard.Show();
        }

        #endregion

        #region "MENU AND RIBBON"

        /// <summary>
        /// Ctrl+F: asks for a jobcard number and opens that card, if there is one.
        /// </summary>
        private void bbiFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Empty or blank input does nothing, and the rest is trimmed, so " 123 " is looked up
            // as "123". The card is checked in the store first, so an unknown number gives a
            // warning and no window opens.
            var sNumber = XtraInputBox.Show(this, "Jobcard number", "Melvinix Jobcards", "");
            if (string.IsNullOrWhiteSpace(sNumber))
            {
                return;
            }

            sNumber = sNumber.Trim();
            if (_store.GetJobCard(sNumber) == null)
            {
                JobCardUi.Warn(this, "There is no jobcard " + sNumber + ".");
                return;
            }

            Open(sNumber);
        }

        private void bbiNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The right is checked again at click time, as well as when Load enabled the button. A
            // new card window opens with no number set and refreshes the list when it closes, as
            // in Open.
            if (!JobCardUi.CanCreate)
            {
                JobCardUi.NoRight(this);
                return;
            }

            var frmCard = new frmJobCardN();
            frmCard.FormClosed += (s, a) =>
            {
                if (!IsDisposed)
                {
                    RefreshList();
                }
            };
            frmCard.Show();
        }

        private void bbiPrintList_ItemClick(object sender, ItemClickEventArgs e)
        {
            grdJobs.ShowRibbonPrintPreview();
        }

        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The suggested name carries today's date as yyyy-MM-dd. The export follows gvJobs as
            // it is shown, and the file is then opened with its associated program. A failure in
            // writing or opening is reported through the same error path.
            using (var oDialog = new SaveFileDialog
            {
                Filter = "Excel workbook (*.xlsx)|*.xlsx",
                FileName = "Jobcards " + DateTime.Today.ToString("yyyy-MM-dd") + ".xlsx"
            })
            {
                if (oDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    gvJobs.ExportToXlsx(oDialog.FileName);
                    Process.Start(oDialog.FileName);
                }
                catch (Exception ex)
                {
                    JobCardUi.Error(this, "export the list", ex);
                }
            }
        }

        private void bbiClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Each of these windows is modeless, a new one opens per click, and none is tied to this
        /// list. Gunsmiths and setup, by contrast, open as dialogs and are disposed when they
        /// close.
        /// </summary>
        private void bbiBoard_ItemClick(object sender, ItemClickEventArgs e)
        {
            new frmWorkshopBoardN().Show();
        }

        private void bbiWip_ItemClick(object sender, ItemClickEventArgs e)
        {
            new frmWorkInProgressN().Show();
        }

        private void bbiDockets_ItemClick(object sender, ItemClickEventArgs e)
        {
            new frmServiceDocketsN().Show();
        }

        private void bbiGunsmithTrips_ItemClick(object sender, ItemClickEventArgs e)
        {
            new frmGunsmithDispatchesN().Show();
        }

        private void bbiGunsmiths_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new frmGunsmithsN())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// The gunsmiths' projects, shown rather than shown as a dialog.
        /// </summary>
        private void bbiProjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            new frmMainFAMan().Show();
        }

        private void bbiSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The right is checked again at click time. After the dialog closes, both lists are
            // refilled under _loading so that no query runs per editor. The previous choice is put
            // back only if it still exists, so a location or code that was removed falls back to
            // AnyItem, and the list is then refreshed once to match the filter shown.
            if (!frmJobCardSetupN.CanOpen)
            {
                JobCardUi.NoRight(this);
                return;
            }

            using (var frm = new frmJobCardSetupN())
            {
                frm.ShowDialog(this);
            }

            // A setup change - a new location, a status code - is what the filter starts from.
            try
            {
                _loading = true;
                var sLocation = DetailEditors.Text(cboLocation);
                var sStatus = DetailEditors.Text(cboJobStatus);
                FillAny(cboLocation, _store.GetLocations());
                FillAny(cboJobStatus, _store.GetStatusCodes());
                if (cboLocation.Properties.Items.Contains(sLocation))
                {
                    cboLocation.EditValue = sLocation;
                }
                if (cboJobStatus.Properties.Items.Contains(sStatus))
                {
                    cboJobStatus.EditValue = sStatus;
                }
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "reload the lists", ex);
            }
            finally
            {
                _loading = false;
            }
            RefreshList();
        }
    }
}
