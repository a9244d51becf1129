/*
 * Loads the work locations, job statuses and the external-gunsmith flag from a JobCardStore and
 * shows them in two grids and a toggle. Each button or edit writes one change through the store
 * and then usually calls LoadAll, so the screen always shows what was stored. The _loading flag
 * keeps change events raised during that rebinding from being written back. An
 * InvalidOperationException from the store is shown as a warning using its own message, and any
 * other exception is shown as an error.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;
using BralaTia.Data;

namespace BralaTia
{
    /// Jobcard setup: the job locations, the jobcard statuses and the options.
    public partial class frmJobCardSetupN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One store serves every read and write the form makes.
        /// </summary>
        readonly JobCardStore _store = new JobCardStore();

        /// <summary>
        /// Both lists are replaced on every LoadAll and act as the grids' data sources.
        /// </summary>
        List<LocationRow> _locations = new List<LocationRow>();
        List<StatusCodeRow> _statuses = new List<StatusCodeRow>();

        /// <summary>
        /// True only while LoadAll is binding data, so the change handlers ignore events that the
        /// binding itself raises.
        /// </summary>
        bool _loading;

        public frmJobCardSetupN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True if the user holds either right, so the form can be offered to users who may only
        /// manage statuses.
        /// </summary>
        public static bool CanOpen { get { return CanManageLocations || CanManageStatuses; } }

        static bool CanManageLocations { get { return JobCardUi.Rights.Master; } }
        /// <summary>
        /// If reading the rights throws, this returns false, so the statuses tab is disabled
        /// instead of the form failing.
        /// </summary>
        static bool CanManageStatuses { get { try { return melvinix.PubClass.MaintenanceJobStatus || JobCardUi.Rights.Master; } catch { return false; } } }

        void frmJobCardSetupN_Load(object sender, EventArgs e)
        {
            lcgLocations.Enabled = CanManageLocations;
            // The options tab is controlled by the locations right, not by a right of its own.
            lcgOptions.Enabled = CanManageLocations;
            lcgStatuses.Enabled = CanManageStatuses;

            // The designer opens on the locations tab, so a user who can only manage statuses is
            // moved to the tab they can use.
            if (!CanManageLocations && CanManageStatuses)
                tabSetup.SelectedTabPage = lcgStatuses;

            LoadAll();
        }

        void LoadAll()
        {
            // The finally block clears this flag even when loading fails, so the handlers do not
            // stay silenced.
            _loading = true;

            try
            {
                _locations = _store.GetLocationRows();
                grdLocations.DataSource = _locations;

                _statuses = _store.GetStatusCodeRows();
                grdStatuses.DataSource = _statuses;

                tglExternalGunsmith.IsOn = _store.GetAllowExternalGunsmith();
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "load the setup", ex);
            }
            finally
            {
                _loading = false;
            }
        }

        // Locations.

        void btnAddLocation_Click(object sender, EventArgs e)
        {
            try
            {
                _store.AddLocation(DetailEditors.Text(txtNewLocation));
                txtNewLocation.EditValue = null;
                // The text is cleared and the grid reloaded only after a successful add, so
                // rejected text stays in the box to be corrected.
                LoadAll();
            }
            catch (System.InvalidOperationException ex)
            {
                JobCardUi.Warn(this, ex.Message);
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "add the location", ex);
            }
        }

        void gvLocations_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (_loading)
                return;

            // A row handle that does not map to a LocationRow is ignored.
            if (!(gvLocations.GetRow(e.RowHandle) is LocationRow row))
                return;

            try
            {
                _store.RenameLocation(row.ID, Convert.ToString(e.Value));
            }
            catch (System.InvalidOperationException ex)
            {
                JobCardUi.Warn(this, ex.Message);
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "rename the location", ex);
            }

            // The grid is reloaded even after a failed rename, so it shows the stored name rather
            // than the rejected edit.
            LoadAll();
        }

        void btnDeleteLocation_Click(object sender, EventArgs e)
        {
            if (!(gvLocations.GetFocusedRow() is LocationRow row))
                return;

            if (!JobCardUi.Confirm(this, string.Format("Remove the location \"{0}\" from the list? Jobcards already there keep it.", row.Location)))
                return;

            try { _store.DeleteLocation(row.ID); }
            catch (Exception ex) { JobCardUi.Error(this, "remove the location", ex); }

            LoadAll();
        }

        // Statuses.

        void btnAddStatus_Click(object sender, EventArgs e)
        {
            try
            {
                _store.AddStatusCode(DetailEditors.Text(txtNewStatus));
                txtNewStatus.EditValue = null;
                LoadAll();
            }
            catch (System.InvalidOperationException ex)
            {
                JobCardUi.Warn(this, ex.Message);
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "add the status", ex);
            }
        }

        void gvStatuses_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only edits to the Active column are saved.
            if (_loading || e.Column != colActive)
                return;

            if (!(gvStatuses.GetRow(e.RowHandle) is StatusCodeRow row))
                return;

            try
            {
                // When the save succeeds, nothing is reloaded because the bound row already holds
                // the new value. A failed save reloads the grid to reset the checkbox.
                _store.SetStatusCodeActive(row.ID, Convert.ToBoolean(e.Value));
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "change the status", ex);
                LoadAll();
            }
        }

        void btnDeleteStatus_Click(object sender, EventArgs e)
        {
            if (!(gvStatuses.GetFocusedRow() is StatusCodeRow row))
                return;

            if (!JobCardUi.Confirm(this, string.Format("Delete the status \"{0}\"?", row.Code)))
                return;

            try { _store.DeleteStatusCode(row.ID); }
            catch (System.InvalidOperationException ex) { JobCardUi.Warn(this, ex.Message); }
            catch (Exception ex) { JobCardUi.Error(this, "delete the status", ex); }

            LoadAll();
        }

        // Options.

        void tglExternalGunsmith_EditValueChanged(object sender, EventArgs e)
        {
            if (_loading)
                return;

            try
            {
                _store.SetAllowExternalGunsmith(tglExternalGunsmith.IsOn);
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "save the option", ex);
                // The reload puts the toggle back to its stored value, and _loading stops that
                // reset from triggering another save.
                LoadAll();
            }
        }
    }
}
