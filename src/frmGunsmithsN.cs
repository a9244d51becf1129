/*
 * Keeps the gunsmith records: a grid lists them, and a details panel edits the one picked, through
 * JobCardStore for loading, saving and supplier lookups. ShowGunsmith copies a record into the
 * editors and takes a snapshot of them. ReadForm copies the editors back into the same object
 * before Save validates and stores it. Every way of leaving (moving row, New, Close) goes through
 * ConfirmLeave, which compares the snapshot with the editors. The test button opens each stored
 * connection string and looks up our customer account there.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using melvinix;
using MelvinixCore;
using MelvinixDataLib;
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// Maintaining the gunsmiths. The list on the left, the people doing the work. On the right,
    /// who they are, who to call, their supplier account and - when the gunsmith runs Melvinix and
    /// jobs are booked into their system - our account there, their branch code and the
    /// connections to their database. Editing them waits on the maintain-master right.
    /// </summary>
    public partial class frmGunsmithsN : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        // The gunsmith on screen, and the list. _loading stops the value-changed events firing while
        // the boxes are filled in. _snapshot is what is on screen, so leaving can ask about changes.

        readonly JobCardStore _store = new JobCardStore();
        List<GunsmithInfo> _gunsmiths = new List<GunsmithInfo>();
        /// <summary>
        /// When a listed gunsmith is shown, this is the grid's own row object, so ReadForm writes
        /// straight into the listed item. A new gunsmith is a fresh object with ID 0 that is not in
        /// the list.
        /// </summary>
        GunsmithInfo _current;
        bool _loading;
        string _snapshot = "";


        public frmGunsmithsN()
        {
            InitializeComponent();

            JobCardUi.SetIcon(bbiNew, "outlook%20inspired/new");
            JobCardUi.SetIcon(bbiSave, "outlook%20inspired/save");
            JobCardUi.SetIcon(bbiTest, "outlook%20inspired/glyph_message");

            JobCardUi.SetIcon(bbiClose, "outlook%20inspired/close");
        }

        /// <summary>
        /// Also gates HasChanges, so a user without the right is never asked to save on leaving.
        /// </summary>
        public static bool CanEdit => JobCardUi.Rights.Master;

        private void frmGunsmithsN_Load(object sender, EventArgs e)
        {
            bbiNew.Enabled = bbiSave.Enabled = CanEdit;
            lcgDetails.Enabled = CanEdit;
            LoadList(0);
        }

        /// <summary>
        /// focusId picks the row to show after loading. Example: an ID not in the list, or 0, makes
        /// FindIndex return -1, which Math.Max lifts to 0, so the first row is shown.
        /// </summary>
        void LoadList(int focusId)
        {
            try
            {
                // Held while the grid is rebound and refocused, so neither focus change runs the
                // leave prompt against the old record. ShowGunsmith clears it.
                _loading = true;
                _gunsmiths = _store.GetGunsmithInfos();
                grdGunsmiths.DataSource = _gunsmiths;

                int index = Math.Max(0, _gunsmiths.FindIndex((GunsmithInfo g) => g.ID == focusId));

                // With no gunsmiths at all, a blank new record is shown so the panel still has
                // something to edit.
                if (_gunsmiths.Count > 0)
                {
                    gvGunsmiths.FocusedRowHandle = gvGunsmiths.GetRowHandle(index);
                    ShowGunsmith(_gunsmiths[index]);
                }
                else
                    ShowGunsmith(new GunsmithInfo());
            }
            catch (Exception ex)
            {
                // Cleared here too, or a failed load would leave every later event ignored.
                _loading = false;
                JobCardUi.Error(this, "load the gunsmiths", ex);
            }
        }

        /// <summary>
        /// The snapshot is taken last, after ApplyLinked and after _loading is cleared, so it
        /// matches exactly what is on screen and HasChanges starts out false.
        /// </summary>
        void ShowGunsmith(GunsmithInfo g)
        {
            _loading = true;
            _current = g;

            txtName.EditValue = g.GunsmithTradingName;
            txtLicence.EditValue = g.GunsmithLicense;
            txtPlace.EditValue = g.GunsmithPlace;
            txtEmail.EditValue = g.GunsmithEMail;

            txtPerson.EditValue = g.ResponsiblePerson;
            txtDesignation.EditValue = g.RespPersonDesignation;
            txtPersonId.EditValue = g.RespPersonID;
            txtPersonCell.EditValue = g.RespPersonCell;

            btnSupplier.EditValue = g.SupplierAccount;
            txtSupplierName.EditValue = g.SupplierName;

            // Set while _loading is true, so CheckedChanged skips ApplyLinked. It is called once
            // below instead.
            chkLinked.Checked = g.IsLinkedBranch;
            txtCustomerAccount.EditValue = g.CustomerAccount;
            txtCustomerName.EditValue = g.CustomerName;
            txtBranchCode.EditValue = g.BranchCode;
            memConnection.EditValue = g.ConnectionString;
            memConnectionLocal.EditValue = g.ConnectionStringLocal;

            // ID 0 marks a gunsmith not yet saved.
            lcgDetails.Text = g.ID == 0 ? "New gunsmith" : "Details";
            ApplyLinked();
            _loading = false;
            _snapshot = Snapshot();
        }

        // The connection and customer details only apply to a gunsmith running on our system, so
        // they are only there to fill in when the gunsmith is linked.

        void ApplyLinked()
        {
            bool linked = chkLinked.Checked;
            DetailEditors.SetReadOnly(!linked, txtCustomerAccount, txtCustomerName, txtBranchCode,
                memConnection, memConnectionLocal);
            // Values in the read-only boxes are kept and still read back by ReadForm, so unticking
            // linked doesn't clear them.
            bbiTest.Enabled = linked;
        }

        /// <summary>
        /// Reads every box, linked or not. Each value is passed through DetailEditors.Text.
        /// </summary>
        void ReadForm()
        {
            GunsmithInfo g = _current;

            g.GunsmithTradingName = DetailEditors.Text(txtName);
            g.GunsmithLicense = DetailEditors.Text(txtLicence);
            g.GunsmithPlace = DetailEditors.Text(txtPlace);
            g.GunsmithEMail = DetailEditors.Text(txtEmail);

            g.ResponsiblePerson = DetailEditors.Text(txtPerson);
            g.RespPersonDesignation = DetailEditors.Text(txtDesignation);
            g.RespPersonID = DetailEditors.Text(txtPersonId);
            g.RespPersonCell = DetailEditors.Text(txtPersonCell);

            g.SupplierAccount = DetailEditors.Text(btnSupplier);
            g.SupplierName = DetailEditors.Text(txtSupplierName);

            g.IsLinkedBranch = chkLinked.Checked;

            g.CustomerAccount = DetailEditors.Text(txtCustomerAccount);
            g.CustomerName = DetailEditors.Text(txtCustomerName);
            g.BranchCode = DetailEditors.Text(txtBranchCode);
            g.ConnectionString = DetailEditors.Text(memConnection);
            g.ConnectionStringLocal = DetailEditors.Text(memConnectionLocal);
        }

        string Snapshot()
        {
            BaseEdit[] boxes = { txtName, txtLicence, txtPlace, txtEmail, txtPerson, txtDesignation,
                               txtPersonId, txtPersonCell, btnSupplier, txtSupplierName, chkLinked,
                               txtCustomerAccount, txtCustomerName, txtBranchCode, memConnection, memConnectionLocal };
            // Convert.ToString turns a null EditValue into an empty string. The separator keeps
            // neighbouring values apart, so "ab" then "c" and "a" then "bc" give different
            // snapshots.
            return string.Join("\x01", boxes.Select(x => Convert.ToString(x.EditValue)));
        }

        bool HasChanges => CanEdit && _current != null && Snapshot() != _snapshot;

        bool ConfirmLeave()
        {
            if (!HasChanges)
                return true;

            DialogResult answer = XtraMessageBox.Show(this, "Save your changes to " +
                (DetailEditors.Text(txtName).Length > 0 ? DetailEditors.Text(txtName) : "this gunsmith")
                + "?", "Melvinix Jobcards", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // No leaves without saving: Test or a failed save may have written the edits into the
            // listed row object, so the list is read again from the store. Yes leaves only if Save
            // succeeds. Cancel, or a save that fails validation or storage, keeps the user where
            // they are.
            if (answer == DialogResult.No)
                LoadList(_current.ID);
            return answer == DialogResult.No || (answer == DialogResult.Yes && Save());
        }

        private void gvGunsmiths_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (_loading)
                return;

            // Skips the prompt when focus lands on the record already shown.
            if (gvGunsmiths.GetRow(e.FocusedRowHandle) is GunsmithInfo g && !ReferenceEquals(g, _current))
            {
                if (!ConfirmLeave())
                {
                    // The previous row is put back under _loading, so this handler doesn't run
                    // again and ask twice.
                    _loading = true;
                    gvGunsmiths.FocusedRowHandle = e.PrevFocusedRowHandle;
                    _loading = false;
                    return;
                }
                // After a Yes or a No the list has been reloaded, so the picked gunsmith is
                // focused and shown from the new one.
                if (_gunsmiths.Contains(g))
                    ShowGunsmith(g);
                else
                    LoadList(g.ID);
            }
        }

        private void chkLinked_CheckedChanged(object sender, EventArgs e)
        {
            if (!_loading)
                ApplyLinked();
        }

        /// <summary>
        /// Picking the gunsmith's supplier account. An empty trading name takes the supplier's name.
        /// </summary>

        private void btnSupplier_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Reset first, so a value left from an earlier pick isn't taken as this one. Still 0
            // after the dialog means nothing is applied.
            PubClass.SUPId = 0;
            using (frmMaintain frm = new frmMaintain { IsSupplier = true, SelectRequired = true, Text = "Pick the gunsmith's supplier account" })
                frm.ShowDialog(this);

            if (PubClass.SUPId == 0)
                return;

            var supplier = _store.GetSupplierById(PubClass.SUPId);
            if (supplier == null)
                return;

            // Set in code because the designer makes this box read-only. The button is the only
            // way to change it.
            btnSupplier.EditValue = supplier.SupplierNumber;
            txtSupplierName.EditValue = supplier.SupplierName;

            if (DetailEditors.Text(txtName).Length == 0)
                txtName.EditValue = supplier.SupplierName;
        }

        private void bbiNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ConfirmLeave())
                return;

            // Not added to the grid until it is saved and the list is reloaded.
            ShowGunsmith(new GunsmithInfo());
            txtName.Focus();
        }

        private void bbiSave_ItemClick(object sender, ItemClickEventArgs e) => Save();

        bool Save()
        {
            // Validation runs on the values just read, so nothing reaches the store if
            // GunsmithRules reports a problem. The warning text comes from ValidateGunsmith.
            ReadForm();

            string problem = GunsmithRules.ValidateGunsmith(_current);
            if (problem != null)
            {
                JobCardUi.Warn(this, problem);
                return false;
            }

            try
            {
                // The returned ID is used to reload and focus the saved row, whether it was new or
                // existing.
                int id = _store.SaveGunsmith(_current);
                LoadList(id);
                return true;
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "save the gunsmith", ex);
                return false;
            }
        }

        /// <summary>
        /// Opens each of the gunsmith's connections in turn - local network first, then internet -
        /// and reports whether they connect and the account they count us as.
        /// </summary>

        private void bbiTest_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads the form first, so the connections on screen are tested even before they are
            // saved.
            ReadForm();

            List<string> results = new List<string>();
            var connections = new[] {
                Tuple.Create("Local network", _current.ConnectionStringLocal),
                Tuple.Create("Internet", _current.ConnectionString) };

            foreach (var c in connections)
            {
                // A blank connection is skipped rather than reported as a failure.
                if (string.IsNullOrWhiteSpace(c.Item2))
                    continue;

                try
                {
                    // The stored text is passed through BranchSecret.Reveal before parsing.
                    // ConnectTimeout caps the wait at 8 seconds, whatever the stored string says.
                    var builder = new System.Data.SqlClient.SqlConnectionStringBuilder(BranchSecret.Reveal(c.Item2))
                    {
                        ConnectTimeout = 8
                    };

                    // A null result means the database answered but has no customer with our
                    // account number.
                    var customer = new JobCardStore(builder.ConnectionString).GetCustomerContact(_current.CustomerAccount);
                    results.Add(c.Item1 + ": connected" +
                        (customer == null ? ", but our account " + _current.CustomerAccount + " isn't in their customers." :
                        ", our account is " + customer.Name + "."));
                }
                catch (Exception ex)
                {
                    // Each connection catches its own failure, so a dead local link still lets the
                    // internet one be tried.
                    results.Add(c.Item1 + ": " + ex.Message);
                }
            }

            // With both connections blank, the message says there is nothing to test.
            JobCardUi.Info(this, results.Count == 0 ? "There are no connections to test." : string.Join("\r\n\r\n", results));
        }

        private void bbiClose_ItemClick(object sender, ItemClickEventArgs e) => Close();

        private void frmGunsmithsN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled on Cancel or on a failed save, so unsaved edits are never
            // dropped silently.
            if (!ConfirmLeave())
                e.Cancel = true;
        }
    }
}
