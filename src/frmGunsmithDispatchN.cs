/*
 * Shows one gunsmith dispatch record and its jobcard from a JobCardStore, and lets the user save
 * it, book the job in a linked gunsmith's system, send a build specification, check their status,
 * record dispatch and return with signatures, and print the note. Load fills the gunsmith list
 * first, then loads an existing dispatch or builds a new one for the first gunsmith. ShowTrip
 * writes the record into the editors, lets ApplyActions enable buttons from GunsmithRules, and
 * takes a snapshot used to detect unsaved edits. Every action that writes to the store ends in
 * Reload, so screen and buttons follow the stored state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BralaTia.Data;
using BralaTia.Reports;

namespace BralaTia
{
    /// <summary>
    /// A dispatch note: the items on a jobcard sent out to one of the gunsmiths, and back.
    /// 
    /// Where that gunsmith is a linked branch, the jobcard is booked in their system from
    /// here, their status can be checked, and on return what they recorded is taken into
    /// this jobcard's detail.
    /// 
    /// Otherwise it is just a written note.
    /// </summary>
    public class frmGunsmithDispatchN : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Null only through the parameterless constructor; Load then returns at once and the form
        /// stays empty.
        /// </summary>
        private readonly JobCardStore _store;
        private readonly string _jobNumber;
        /// <summary>
        /// Zero or less means a new note for _jobNumber; a positive ID loads that note, and its own
        /// JobNumber is used instead of _jobNumber.
        /// </summary>
        private readonly int _dispatchId;

        private JobCardRecord _card;
        /// <summary>
        /// Its type depends on the jobcard type; it is only cast to FirearmRepairDetail when a new
        /// note is created.
        /// </summary>
        private object _detail;
        private GunsmithDispatchRecord _dispatch;
        /// <summary>
        /// True until CreateDispatch returns an ID; it decides between create and update in Save,
        /// the header's stage text and the prompt on closing.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Set while ShowTrip writes the editors so lkpGunsmith_EditValueChanged ignores those
        /// programmatic changes.
        /// </summary>
        private bool _loading;

        private List<GunsmithInfo> _gunsmiths = new List<GunsmithInfo>();
        /// <summary>
        /// Text of the four editable editors as last shown; HasChanges compares the current text
        /// against it.
        /// </summary>
        private string _snapshot = "";
        /// <summary>
        /// Starts with defaults so FormClosing can read it even when Load failed before
        /// ApplyActions ran.
        /// </summary>
        private GunsmithActions _actions = new GunsmithActions();

        /// <summary>
        /// Set after any successful write to the store, so whoever opened the form can tell whether
        /// to refresh.
        /// </summary>
        public bool Changed { get; private set; }

        /// <summary>
        /// Gives a null store, so Load does nothing.
        /// </summary>
        public frmGunsmithDispatchN() : this(null, null, 0)
        {
        }

        public frmGunsmithDispatchN(JobCardStore store, string jobNumber, int dispatchId)
        {
            InitializeComponent();
            _store = store;
            _jobNumber = jobNumber;
            _dispatchId = dispatchId;
        }

        private string User { get { return JobCardUi.CurrentUser; } }

        /// <summary>
        /// Null when there is no dispatch yet or its GunsmithID isn't in the loaded list.
        /// </summary>
        private GunsmithInfo Gunsmith
        {
            get
            {
                return _dispatch == null ? null
                    : _gunsmiths.FirstOrDefault(g => g.ID == _dispatch.GunsmithID);
            }
        }

        private void frmGunsmithDispatchN_Load(object sender, EventArgs e)
        {
            if (_store == null) return;

            try
            {
                // Loaded before the dispatch because a new note defaults to the first gunsmith and
                // the Gunsmith property searches this list.
                _gunsmiths = _store.GetGunsmithInfos();
                lkpGunsmith.Properties.DataSource = _gunsmiths;
                lkpGunsmith.Properties.DisplayMember = "GunsmithTradingName";
                lkpGunsmith.Properties.ValueMember = "ID";
                lkpGunsmith.Properties.Columns.Add(new LookUpColumnInfo("GunsmithTradingName", "Gunsmith"));
                lkpGunsmith.Properties.Columns.Add(new LookUpColumnInfo("GunsmithPlace", "Place"));

                if (_dispatchId > 0)
                {
                    _dispatch = _store.GetDispatch(_dispatchId);
                    if (_dispatch == null)
                        throw new InvalidOperationException("That dispatch note no longer exists.");
                    _isNew = false;
                }

                // For an existing note the jobcard comes from the note itself, whatever jobNumber
                // was passed.
                LoadCard(_dispatch == null ? _jobNumber : _dispatch.JobNumber);

                if (_dispatch == null)
                {
                    // A new note needs at least one gunsmith to default to, so an empty list stops
                    // the form here.
                    if (_gunsmiths.Count == 0)
                        throw new InvalidOperationException("No gunsmiths are set up yet. Add them under Gunsmiths in the "
                            + "jobcard list's Workshop group.");
                    // The firearm detail's ID is passed when the detail is a FirearmRepairDetail,
                    // and 0 otherwise.
                    var firearm = _detail as FirearmRepairDetail;
                    _dispatch = GunsmithRules.NewDispatch(_card, _gunsmiths[0].ID,
                        firearm == null ? 0 : firearm.ID, User, DateTime.Now);
                    _isNew = true;
                }

                ShowTrip();
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "open the gunsmith dispatch", ex);
                // The close is posted to run after Load returns instead of closing from inside the
                // Load handler.
                BeginInvoke((Action)Close);
            }
        }

        /// <summary>
        /// Throws when the jobcard is missing; the detail is then fetched by the jobcard's type and
        /// number.
        /// </summary>
        private void LoadCard(string jobNumber)
        {
            _card = _store.GetJobCard(jobNumber);
            if (_card == null) throw new InvalidOperationException("Jobcard " + jobNumber + " wasn't found.");
            _detail = _store.GetDetail(_card.JobCardType, _card.JobNumber);
        }

        /// <summary>
        /// Re-reads by _dispatch.ID, so it only works once the note is stored; on failure the error
        /// is shown and the previous values stay on screen.
        /// </summary>
        private void Reload()
        {
            try
            {
                _dispatch = _store.GetDispatch(_dispatch.ID);
                LoadCard(_dispatch.JobNumber);
                ShowTrip();
            }
            catch (Exception ex) { JobCardUi.Error(this, "refresh the dispatch", ex); }
        }

        private void ShowTrip()
        {
            _loading = true;
            try
            {
                GunsmithDispatchRecord d = _dispatch;

                lkpGunsmith.EditValue = d.GunsmithID;
                // Their job number and status are shown only after the job has been booked in
                // their system.
                txtGsJob.EditValue = d.JobCardCreated ? d.GunSmithJobNumber : "";
                txtGsStatus.EditValue = d.JobCardCreated ? d.Status : "";
                dteOut.EditValue = d.DateOut;
                // "g" is the general short date and short time pattern of the current culture.
                txtBack.EditValue = d.DateBack.HasValue ? d.DateBack.Value.ToString("g") : "";
                txtSentBy.EditValue = d.Dispatched ? d.DispatchedBy : "";
                txtReceivedBy.EditValue = d.ReceivedBy;
                memNotesOut.EditValue = d.NotesOut;
                // A stored "NA" is shown as blank; since the snapshot is taken from the editor
                // this counts as unchanged, but ReadForm writes "" back on any later save or
                // receipt.
                memNotesIn.EditValue = (d.NotesIn == "NA") ? "" : d.NotesIn;

                string stage = _isNew ? "NOT SAVED YET" : d.Stage.ToUpperInvariant();
                // The tags are label markup, which lblHeader renders because AllowHtmlString is
                // set.
                lblHeader.Text = "<size=+3><b>Jobcard " + _card.JobNumber + "</b></size>   <b>" + stage
                    + "</b>   " + (_card.CustomerName ?? "").Trim();
                // The "Product Info: " prefix is removed from the product text so only the item
                // description follows the type.
                lblItem.Text = "<b>" + _card.JobCardType + "</b>  "
                    + JobCardRules.ProductInfo(_card.JobCardType, _detail).Replace("Product Info: ", "");
                Text = "Gunsmith dispatch - jobcard " + _card.JobNumber;

                // Buttons are set before the snapshot, and the snapshot comes last so the values
                // just written count as unchanged.
                ApplyActions();
                _snapshot = Snapshot();
            }
            finally
            {
                // Cleared in finally so a failure while showing doesn't leave the lookup handler
                // switched off.
                _loading = false;
            }
        }

        /// <summary>
        /// Asks GunsmithRules which actions the current state allows, then enables buttons and
        /// locks editors to match.
        /// </summary>
        private void ApplyActions()
        {
            GunsmithInfo g = Gunsmith;
            bool linked = g != null && g.IsLinkedBranch;
            // A build job is recognised only when the normalized type equals "GS Firearm Build"
            // exactly.
            bool buildJob = JobCardTypes.Normalize(_card.JobCardType) == "GS Firearm Build";

            _actions = GunsmithRules.ActionsFor(_dispatch, _isNew, linked,
                JobCardUi.MayDispatchToGunsmith, buildJob);

            bbiSave.Enabled = _actions.Save;
            bbiBook.Enabled = _actions.BookAtGunsmith;
            // Visibility depends only on whether the gunsmith is linked (and, for sending builds,
            // on the job type); whether a visible button can be used comes from _actions.
            bbiBook.Visibility = linked ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiSendBuild.Enabled = _actions.SendBuildChanges;
            bbiSendBuild.Visibility = (linked && buildJob) ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiDispatch.Enabled = _actions.Dispatch;
            bbiCheckStatus.Enabled = _actions.CheckStatus;
            bbiCheckStatus.Visibility = linked ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiReceive.Enabled = _actions.Receive;
            bbiPrintNote.Enabled = _actions.PrintNote;

            lkpGunsmith.Properties.ReadOnly = !_actions.ChangeGunsmith;
            dteOut.Properties.ReadOnly = _dispatch.Dispatched;   // the out date is part of what the note recorded
            memNotesOut.Properties.ReadOnly = _dispatch.Dispatched;
            // Return notes are editable only between dispatch and receipt.
            memNotesIn.Properties.ReadOnly = _dispatch.Received || !_dispatch.Dispatched;

            // Explains a disabled Items back button for a linked gunsmith whose items are out but
            // not yet releasable; in any other state the button has no hint.
            if (linked && _dispatch.Dispatched && !_dispatch.Received && !_actions.Receive)
                bbiReceive.Hint = "The gunsmith hasn't sent the items back yet "
                    + "(their jobcard must be DISPATCHED). Use Check status.";
            else
                bbiReceive.Hint = null;
        }

        /// <summary>
        /// Copies editor values into _dispatch: an empty lookup keeps the current gunsmith, a
        /// non-date out value keeps the current DateOut, and empty notes become "".
        /// </summary>
        private void ReadForm()
        {
            if (lkpGunsmith.EditValue != null)
                _dispatch.GunsmithID = Convert.ToInt32(lkpGunsmith.EditValue);
            if (dteOut.EditValue is DateTime) _dispatch.DateOut = dteOut.DateTime;
            _dispatch.NotesOut = memNotesOut.EditValue == null ? "" : Convert.ToString(memNotesOut.EditValue);
            _dispatch.NotesIn = memNotesIn.EditValue == null ? "" : Convert.ToString(memNotesIn.EditValue);
        }

        /// <summary>
        /// Joins the values with a control character so separate fields can't run together;
        /// Convert.ToString turns null into "", so gunsmith 3 with empty notes gives "3", the date
        /// text, then two empty fields.
        /// </summary>
        private string Snapshot()
        {
            return string.Join("\x01", new[] { lkpGunsmith.EditValue, dteOut.EditValue,
                memNotesOut.EditValue, memNotesIn.EditValue }.Select(Convert.ToString));
        }

        /// <summary>
        /// False when no dispatch is loaded, so a failed Load raises no save prompt.
        /// </summary>
        private bool HasChanges { get { return _dispatch != null && Snapshot() != _snapshot; } }

        private void lkpGunsmith_EditValueChanged(object sender, EventArgs e)
        {
            if (_loading || _dispatch == null || lkpGunsmith.EditValue == null) return;
            // Applied at once so ApplyActions can show or hide the linked-branch buttons before
            // anything is saved.
            _dispatch.GunsmithID = Convert.ToInt32(lkpGunsmith.EditValue);
            ApplyActions();
        }

        // ---- save ----

        private void bbiSave_ItemClick(object sender, ItemClickEventArgs e) { Save(); }

        /// <summary>
        /// Reads the form, then creates the note when new or updates it; after success Reload
        /// re-reads it and resets the snapshot. Returns false on failure so callers stop.
        /// </summary>
        private bool Save()
        {
            ReadForm();
            try
            {
                if (_isNew)
                {
                    int id = _store.CreateDispatch(_dispatch, User);
                    // The store's new ID is kept so Reload and later actions address the stored
                    // note.
                    _dispatch.ID = id;
                    _isNew = false;
                }
                else
                    _store.SaveDispatch(_dispatch);

                Changed = true;
                Reload();
                return true;
            }
            catch (Exception ex) { JobCardUi.Error(this, "save the dispatch note", ex); return false; }
        }

        /// <summary>Saves the form's changes, if there are any and saving is allowed,
        /// before booking or sending.</summary>
        private bool SaveIfChanged()
        {
            // When saving isn't allowed, edits are left as they are and true is returned without
            // saving.
            if (_isNew || HasChanges)
                if (_actions.Save) return Save();
            return true;
        }

        // ---- the gunsmith ----

        private GunsmithLink Link() { return new GunsmithLink(Gunsmith); }

        private void bbiBook_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The note is saved first so the store holds the ID and values that
            // MarkBookedAtGunsmith and Reload use.
            if (!SaveIfChanged()) return;
            if (!JobCardUi.Confirm(this, "Book jobcard " + _card.JobNumber + " in "
                + Gunsmith.GunsmithTradingName + "'s system?")) return;

            try
            {
                Cursor = Cursors.WaitCursor;

                // Their jobcard is made from this jobcard, its detail and the customer's contact details.
                string theirJob = Link().BookJobCard(_card, _detail, _store.GetCustomerContact(_card.CustomerNumber));
                // Records their job number against this note; Reload then shows it and
                // ApplyActions updates the buttons.
                _store.MarkBookedAtGunsmith(_dispatch.ID, theirJob, User);
                Changed = true;

                // Reset before the message so the wait cursor isn't shown over it.
                Cursor = Cursors.Default;
                JobCardUi.Info(this, "Booked at " + Gunsmith.GunsmithTradingName + " as jobcard " + theirJob + ".");
            }
            catch (Exception ex) { Cursor = Cursors.Default; JobCardUi.Error(this, "book the job at the gunsmith", ex); }
            // Runs after success and after failure, so the screen matches the store either way.
            Reload();
        }

        private void bbiSendBuild_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The build specification is read afresh by type "GS Firearm Build" rather than taken
            // from _detail; a missing or different detail stops here.
            var spec = _store.GetDetail("GS Firearm Build", _card.JobNumber) as FirearmBuildDetail;
            if (spec == null) { JobCardUi.Warn(this, "This jobcard has no build specification."); return; }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Nothing is written to this store, so Changed stays as it is and no Reload
                // follows.
                Link().SendBuild(_dispatch.GunSmithJobNumber, spec);
                Cursor = Cursors.Default;
                JobCardUi.Info(this, "The build specification was sent to " + Gunsmith.GunsmithTradingName + ".");
            }
            catch (Exception ex) { Cursor = Cursors.Default; JobCardUi.Error(this, "send the build changes", ex); }
        }

        private void bbiCheckStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                string status = Link().GetStatus(_dispatch.GunSmithJobNumber);
                Cursor = Cursors.Default;

                // Null means their system doesn't know the job; the early return also skips
                // Reload.
                if (status == null)
                {
                    JobCardUi.Warn(this, "Jobcard " + _dispatch.GunSmithJobNumber + " isn't in "
                        + Gunsmith.GunsmithTradingName + "'s system.");
                    return;
                }
                _store.SetRemoteStatus(_dispatch.ID, status);
                Changed = true;
            }
            catch (Exception ex) { Cursor = Cursors.Default; JobCardUi.Error(this, "check the gunsmith's status", ex); }
            Reload();
        }

        // ---- the trip ----

        private void bbiDispatch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The right is checked again at click time, on top of the button state set by
            // ApplyActions.
            if (!JobCardUi.MayDispatchToGunsmith) { JobCardUi.NoRight(this); return; }
            if (!SaveIfChanged()) return;
            if (!JobCardUi.Confirm(this, "Send the items on jobcard " + _card.JobNumber + " to "
                + Gunsmith.GunsmithTradingName + "?")) return;

            byte[] signature = null;
            // A signature is demanded only when the signature pad is switched on; otherwise null
            // is passed to the store.
            if (JobCardUi.SignaturePadOn)
            {
                signature = JobCardUi.CaptureSignature(this);
                if (signature == null) { JobCardUi.Warn(this, "A signature is needed to send the items."); return; }
            }

            try
            {
                _store.DispatchToGunsmith(_dispatch.ID, User, signature);
                Changed = true;
            }
            catch (Exception ex) { JobCardUi.Error(this, "send the items", ex); }
            Reload();

            // Dispatched is read from the reloaded note, so printing is offered only when the
            // store recorded the dispatch.
            if (_dispatch.Dispatched && JobCardUi.Confirm(this, "Print the dispatch note for the gunsmith?"))
                bbiPrintNote_ItemClick(null, null);
        }

        private void bbiReceive_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!JobCardUi.Confirm(this, "Have the items on jobcard " + _card.JobNumber + " come back from "
                + Gunsmith.GunsmithTradingName + "?")) return;

            // Reads the form so the return notes in the editor are passed to the store with the
            // receipt.
            ReadForm();

            // For a linked branch, what the gunsmith recorded against their jobcard is
            // taken into this jobcard's detail.
            object afterDetail = null;
            if (Gunsmith.IsLinkedBranch && _dispatch.JobCardCreated)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    object theirDetail = Link().GetDetail(_card.JobCardType, _dispatch.GunSmithJobNumber);
                    // This jobcard's detail is re-read from the store rather than taken from
                    // _detail, then combined with what the gunsmith recorded.
                    afterDetail = GunsmithRules.DetailAfterReturn(
                        _store.GetDetail(_card.JobCardType, _card.JobNumber), theirDetail);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    // If their detail can't be read the user may go on without it, leaving
                    // afterDetail null; declining cancels the receipt.
                    if (!JobCardUi.Confirm(this, "Couldn't read what the gunsmith recorded ("
                        + ex.Message + "). Receive the items without it?")) return;
                }
                finally { Cursor = Cursors.Default; }
            }

            // Unlike dispatch, a signature is captured here whether or not the pad is switched on,
            // and whatever it returns is passed on.
            byte[] signature = JobCardUi.CaptureSignature(this);
            try
            {
                _store.ReceiveFromGunsmith(_dispatch.ID, User, signature, _dispatch.NotesIn,
                    _card.JobCardType, afterDetail);
                Changed = true;
            }
            catch (Exception ex) { JobCardUi.Error(this, "receive the items", ex); }
            Reload();
        }

        // ---- print ----

        private void bbiPrintNote_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Built from the values last loaded or read, so edits still in the editors aren't on
            // the printout; the report is disposed after the preview.
            using (var report = JobCardPrinting.BuildGunsmithDispatchNote(_card, _detail, _dispatch, Gunsmith))
                JobCardPrinting.Preview(report);
        }

        private void bbiCloseForm_ItemClick(object sender, ItemClickEventArgs e) { Close(); }

        // ---- closing ----

        private void frmGunsmithDispatchN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt when nothing was loaded or when saving isn't allowed.
            if (_dispatch == null || !_actions.Save) return;

            // An unsaved new note can only be discarded or kept open; it isn't saved from here.
            if (_isNew)
            {
                if (!JobCardUi.Confirm(this, "This dispatch note hasn't been saved. Close it without saving?"))
                    e.Cancel = true;
                return;
            }

            if (HasChanges)
            {
                DialogResult answer = XtraMessageBox.Show(this, "Save your changes to the dispatch note?",
                    "Melvinix Jobcards", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the form open, and so does Yes when the save fails; No closes
                // without saving.
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save())) e.Cancel = true;
            }
        }

        // ---- designer ----

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiBook;
        private DevExpress.XtraBars.BarButtonItem bbiSendBuild;
        private DevExpress.XtraBars.BarButtonItem bbiDispatch;
        private DevExpress.XtraBars.BarButtonItem bbiCheckStatus;
        private DevExpress.XtraBars.BarButtonItem bbiReceive;
        private DevExpress.XtraBars.BarButtonItem bbiPrintNote;
        private DevExpress.XtraBars.BarButtonItem bbiCloseForm;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageGunsmith;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgTrip;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOutput;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraEditors.LabelControl lblHeader;
        private DevExpress.XtraEditors.LookUpEdit lkpGunsmith;
        private DevExpress.XtraEditors.TextEdit txtGsJob;
        private DevExpress.XtraEditors.TextEdit txtGsStatus;
        private DevExpress.XtraEditors.DateEdit dteOut;
        private DevExpress.XtraEditors.TextEdit txtBack;
        private DevExpress.XtraEditors.TextEdit txtSentBy;
        private DevExpress.XtraEditors.TextEdit txtReceivedBy;
        private DevExpress.XtraEditors.LabelControl lblItem;
        private DevExpress.XtraEditors.MemoEdit memNotesOut;
        private DevExpress.XtraEditors.MemoEdit memNotesIn;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTrip;
        private DevExpress.XtraLayout.LayoutControlItem lciHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciGunsmith;
        private DevExpress.XtraLayout.LayoutControlItem lciGsJob;
        private DevExpress.XtraLayout.LayoutControlItem lciGsStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciOut;
        private DevExpress.XtraLayout.LayoutControlItem lciBack;
        private DevExpress.XtraLayout.LayoutControlItem lciSentBy;
        private DevExpress.XtraLayout.LayoutControlItem lciReceivedBy;
        private DevExpress.XtraLayout.EmptySpaceItem emptyTrip;
        private DevExpress.XtraLayout.LayoutControlItem lciItem;
        private DevExpress.XtraLayout.LayoutControlItem lciNotesOut;
        private DevExpress.XtraLayout.LayoutControlItem lciNotesIn;

        /// <summary>
        /// Releases the components container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon and layout and wires the Load, FormClosing and button handlers; the
        /// lookup's columns and data source are set in Load instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGunsmithDispatchN));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBook = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSendBuild = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDispatch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCheckStatus = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReceive = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPrintNote = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCloseForm = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGunsmith = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgTrip = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgOutput = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lblHeader = new DevExpress.XtraEditors.LabelControl();
            this.lkpGunsmith = new DevExpress.XtraEditors.LookUpEdit();
            this.txtGsJob = new DevExpress.XtraEditors.TextEdit();
            this.txtGsStatus = new DevExpress.XtraEditors.TextEdit();
            this.dteOut = new DevExpress.XtraEditors.DateEdit();
            this.txtBack = new DevExpress.XtraEditors.TextEdit();
            this.txtSentBy = new DevExpress.XtraEditors.TextEdit();
            this.txtReceivedBy = new DevExpress.XtraEditors.TextEdit();
            this.lblItem = new DevExpress.XtraEditors.LabelControl();
            this.memNotesOut = new DevExpress.XtraEditors.MemoEdit();
            this.memNotesIn = new DevExpress.XtraEditors.MemoEdit();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgTrip = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGunsmith = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGsJob = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGsStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOut = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSentBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReceivedBy = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyTrip = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNotesOut = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNotesIn = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpGunsmith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGsJob.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGsStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOut.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSentBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNotesOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNotesIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGsJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGsStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSentBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceivedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotesOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotesIn)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbonControl.ExpandCollapseItem,
                this.bbiSave,
                this.bbiBook,
                this.bbiSendBuild,
                this.bbiDispatch,
                this.bbiCheckStatus,
                this.bbiReceive,
                this.bbiPrintNote,
                this.bbiCloseForm});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 9;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ribbonPageGunsmith});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(900, 158);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Save";
            this.bbiSave.Id = 1;
            this.bbiSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSave.ImageOptions.Image")));
            this.bbiSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiSave.ImageOptions.LargeImage")));
            this.bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            // 
            // bbiBook
            // 
            this.bbiBook.Caption = "Create Jobcard";
            this.bbiBook.Hint = "Create the jobcard in the linked gunsmith's system";
            this.bbiBook.Id = 2;
            this.bbiBook.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiBook.ImageOptions.Image")));
            this.bbiBook.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiBook.ImageOptions.LargeImage")));
            this.bbiBook.Name = "bbiBook";
            this.bbiBook.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBook_ItemClick);
            // 
            // bbiSendBuild
            // 
            this.bbiSendBuild.Caption = "Send build changes";
            this.bbiSendBuild.Id = 3;
            this.bbiSendBuild.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSendBuild.ImageOptions.Image")));
            this.bbiSendBuild.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiSendBuild.ImageOptions.LargeImage")));
            this.bbiSendBuild.Name = "bbiSendBuild";
            this.bbiSendBuild.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText
                | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbiSendBuild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSendBuild_ItemClick);
            // 
            // bbiDispatch
            // 
            this.bbiDispatch.Caption = "Dispatch";
            this.bbiDispatch.Id = 4;
            this.bbiDispatch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDispatch.ImageOptions.Image")));
            this.bbiDispatch.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiDispatch.ImageOptions.LargeImage")));
            this.bbiDispatch.Name = "bbiDispatch";
            this.bbiDispatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDispatch_ItemClick);
            // 
            // bbiCheckStatus
            // 
            this.bbiCheckStatus.Caption = "Check status";
            this.bbiCheckStatus.Id = 5;
            this.bbiCheckStatus.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCheckStatus.ImageOptions.Image")));
            this.bbiCheckStatus.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCheckStatus.ImageOptions.LargeImage")));
            this.bbiCheckStatus.Name = "bbiCheckStatus";
            this.bbiCheckStatus.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText
                | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.bbiCheckStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCheckStatus_ItemClick);
            // 
            // bbiReceive
            // 
            this.bbiReceive.Caption = "Items back";
            this.bbiReceive.Id = 6;
            this.bbiReceive.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiReceive.ImageOptions.Image")));
            this.bbiReceive.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiReceive.ImageOptions.LargeImage")));
            this.bbiReceive.Name = "bbiReceive";
            this.bbiReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiReceive_ItemClick);
            // 
            // bbiPrintNote
            // 
            this.bbiPrintNote.Caption = "Dispatch note";
            this.bbiPrintNote.Id = 7;
            this.bbiPrintNote.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiPrintNote.ImageOptions.Image")));
            this.bbiPrintNote.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiPrintNote.ImageOptions.LargeImage")));
            this.bbiPrintNote.Name = "bbiPrintNote";
            this.bbiPrintNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPrintNote_ItemClick);
            // 
            // bbiCloseForm
            // 
            this.bbiCloseForm.Caption = "Close";
            this.bbiCloseForm.Id = 8;
            this.bbiCloseForm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiCloseForm.ImageOptions.Image")));
            this.bbiCloseForm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiCloseForm.ImageOptions.LargeImage")));
            this.bbiCloseForm.Name = "bbiCloseForm";
            this.bbiCloseForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCloseForm_ItemClick);
            // 
            // ribbonPageGunsmith
            // 
            this.ribbonPageGunsmith.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgTrip,
                this.rpgOutput});
            this.ribbonPageGunsmith.Name = "ribbonPageGunsmith";
            this.ribbonPageGunsmith.Text = "Gunsmith";
            // 
            // rpgTrip
            // 
            this.rpgTrip.ItemLinks.Add(this.bbiSave);
            this.rpgTrip.ItemLinks.Add(this.bbiBook);
            this.rpgTrip.ItemLinks.Add(this.bbiDispatch);
            this.rpgTrip.ItemLinks.Add(this.bbiSendBuild);
            this.rpgTrip.ItemLinks.Add(this.bbiCheckStatus);
            this.rpgTrip.ItemLinks.Add(this.bbiReceive);
            this.rpgTrip.Name = "rpgTrip";
            this.rpgTrip.Text = "Dispatch";
            // 
            // rpgOutput
            // 
            this.rpgOutput.ItemLinks.Add(this.bbiPrintNote);
            this.rpgOutput.ItemLinks.Add(this.bbiCloseForm);
            this.rpgOutput.Name = "rpgOutput";
            this.rpgOutput.Text = "Print";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lblHeader);
            this.layoutControl.Controls.Add(this.lkpGunsmith);
            this.layoutControl.Controls.Add(this.txtGsJob);
            this.layoutControl.Controls.Add(this.txtGsStatus);
            this.layoutControl.Controls.Add(this.dteOut);
            this.layoutControl.Controls.Add(this.txtBack);
            this.layoutControl.Controls.Add(this.txtSentBy);
            this.layoutControl.Controls.Add(this.txtReceivedBy);
            this.layoutControl.Controls.Add(this.lblItem);
            this.layoutControl.Controls.Add(this.memNotesOut);
            this.layoutControl.Controls.Add(this.memNotesIn);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(900, 520);
            this.layoutControl.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.AllowHtmlString = true;
            this.lblHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHeader.Location = new System.Drawing.Point(24, 45);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(852, 13);
            this.lblHeader.StyleController = this.layoutControl;
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = " ";
            // 
            // lkpGunsmith
            // 
            this.lkpGunsmith.Location = new System.Drawing.Point(99, 62);
            this.lkpGunsmith.MenuManager = this.ribbonControl;
            this.lkpGunsmith.Name = "lkpGunsmith";
            this.lkpGunsmith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpGunsmith.Properties.NullText = "";
            this.lkpGunsmith.Properties.ShowFooter = false;
            this.lkpGunsmith.Properties.ShowHeader = false;
            this.lkpGunsmith.Size = new System.Drawing.Size(491, 20);
            this.lkpGunsmith.StyleController = this.layoutControl;
            this.lkpGunsmith.TabIndex = 1;
            this.lkpGunsmith.EditValueChanged += new System.EventHandler(this.lkpGunsmith_EditValueChanged);
            // 
            // txtGsJob
            // 
            this.txtGsJob.Location = new System.Drawing.Point(669, 62);
            this.txtGsJob.MenuManager = this.ribbonControl;
            this.txtGsJob.Name = "txtGsJob";
            this.txtGsJob.Properties.ReadOnly = true;
            this.txtGsJob.Size = new System.Drawing.Size(207, 20);
            this.txtGsJob.StyleController = this.layoutControl;
            this.txtGsJob.TabIndex = 2;
            // 
            // txtGsStatus
            // 
            this.txtGsStatus.Location = new System.Drawing.Point(99, 86);
            this.txtGsStatus.MenuManager = this.ribbonControl;
            this.txtGsStatus.Name = "txtGsStatus";
            this.txtGsStatus.Properties.ReadOnly = true;
            this.txtGsStatus.Size = new System.Drawing.Size(206, 20);
            this.txtGsStatus.StyleController = this.layoutControl;
            this.txtGsStatus.TabIndex = 3;
            // 
            // dteOut
            // 
            this.dteOut.EditValue = null;
            this.dteOut.Location = new System.Drawing.Point(384, 86);
            this.dteOut.MenuManager = this.ribbonControl;
            this.dteOut.Name = "dteOut";
            this.dteOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteOut.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteOut.Size = new System.Drawing.Size(206, 20);
            this.dteOut.StyleController = this.layoutControl;
            this.dteOut.TabIndex = 4;
            // 
            // txtBack
            // 
            this.txtBack.Location = new System.Drawing.Point(669, 86);
            this.txtBack.MenuManager = this.ribbonControl;
            this.txtBack.Name = "txtBack";
            this.txtBack.Properties.ReadOnly = true;
            this.txtBack.Size = new System.Drawing.Size(207, 20);
            this.txtBack.StyleController = this.layoutControl;
            this.txtBack.TabIndex = 5;
            // 
            // txtSentBy
            // 
            this.txtSentBy.Location = new System.Drawing.Point(99, 110);
            this.txtSentBy.MenuManager = this.ribbonControl;
            this.txtSentBy.Name = "txtSentBy";
            this.txtSentBy.Properties.ReadOnly = true;
            this.txtSentBy.Size = new System.Drawing.Size(206, 20);
            this.txtSentBy.StyleController = this.layoutControl;
            this.txtSentBy.TabIndex = 6;
            // 
            // txtReceivedBy
            // 
            this.txtReceivedBy.Location = new System.Drawing.Point(384, 110);
            this.txtReceivedBy.MenuManager = this.ribbonControl;
            this.txtReceivedBy.Name = "txtReceivedBy";
            this.txtReceivedBy.Properties.ReadOnly = true;
            this.txtReceivedBy.Size = new System.Drawing.Size(206, 20);
            this.txtReceivedBy.StyleController = this.layoutControl;
            this.txtReceivedBy.TabIndex = 7;
            // 
            // lblItem
            // 
            this.lblItem.AllowHtmlString = true;
            this.lblItem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItem.Location = new System.Drawing.Point(24, 134);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(852, 13);
            this.lblItem.StyleController = this.layoutControl;
            this.lblItem.TabIndex = 8;
            this.lblItem.Text = " ";
            // 
            // memNotesOut
            // 
            this.memNotesOut.Location = new System.Drawing.Point(12, 181);
            this.memNotesOut.MenuManager = this.ribbonControl;
            this.memNotesOut.Name = "memNotesOut";
            this.memNotesOut.Properties.NullValuePrompt = "What the gunsmith must do";
            this.memNotesOut.Size = new System.Drawing.Size(436, 327);
            this.memNotesOut.StyleController = this.layoutControl;
            this.memNotesOut.TabIndex = 9;
            // 
            // memNotesIn
            // 
            this.memNotesIn.Location = new System.Drawing.Point(452, 181);
            this.memNotesIn.MenuManager = this.ribbonControl;
            this.memNotesIn.Name = "memNotesIn";
            this.memNotesIn.Properties.NullValuePrompt = "Condition, work done, anything to follow up";
            this.memNotesIn.Size = new System.Drawing.Size(436, 327);
            this.memNotesIn.StyleController = this.layoutControl;
            this.memNotesIn.TabIndex = 10;
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lcgTrip,
                this.lciNotesOut,
                this.lciNotesIn});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(900, 520);
            this.layoutRoot.TextVisible = false;
            // 
            // lcgTrip
            // 
            this.lcgTrip.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciHeader,
                this.lciGunsmith,
                this.lciGsJob,
                this.lciGsStatus,
                this.lciOut,
                this.lciBack,
                this.lciSentBy,
                this.lciReceivedBy,
                this.emptyTrip,
                this.lciItem});
            this.lcgTrip.Location = new System.Drawing.Point(0, 0);
            this.lcgTrip.Name = "lcgTrip";
            this.lcgTrip.Size = new System.Drawing.Size(880, 151);
            this.lcgTrip.Text = "Gunsmith";
            // 
            // lciHeader
            // 
            this.lciHeader.Control = this.lblHeader;
            this.lciHeader.Location = new System.Drawing.Point(0, 0);
            this.lciHeader.Name = "lciHeader";
            this.lciHeader.Size = new System.Drawing.Size(856, 17);
            this.lciHeader.TextVisible = false;
            // 
            // lciGunsmith
            // 
            this.lciGunsmith.Control = this.lkpGunsmith;
            this.lciGunsmith.Location = new System.Drawing.Point(0, 17);
            this.lciGunsmith.Name = "lciGunsmith";
            this.lciGunsmith.Size = new System.Drawing.Size(570, 24);
            this.lciGunsmith.Text = "Gunsmith";
            this.lciGunsmith.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lciGsJob
            // 
            this.lciGsJob.Control = this.txtGsJob;
            this.lciGsJob.Location = new System.Drawing.Point(570, 17);
            this.lciGsJob.Name = "lciGsJob";
            this.lciGsJob.Size = new System.Drawing.Size(286, 24);
            this.lciGsJob.Text = "Their jobcard";
            this.lciGsJob.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lciGsStatus
            // 
            this.lciGsStatus.Control = this.txtGsStatus;
            this.lciGsStatus.Location = new System.Drawing.Point(0, 41);
            this.lciGsStatus.Name = "lciGsStatus";
            this.lciGsStatus.Size = new System.Drawing.Size(285, 24);
            this.lciGsStatus.Text = "Their status";
            this.lciGsStatus.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lciOut
            // 
            this.lciOut.Control = this.dteOut;
            this.lciOut.Location = new System.Drawing.Point(285, 41);
            this.lciOut.Name = "lciOut";
            this.lciOut.Size = new System.Drawing.Size(285, 24);
            this.lciOut.Text = "Sent on";
            this.lciOut.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lciBack
            // 
            this.lciBack.Control = this.txtBack;
            this.lciBack.Location = new System.Drawing.Point(570, 41);
            this.lciBack.Name = "lciBack";
            this.lciBack.Size = new System.Drawing.Size(286, 24);
            this.lciBack.Text = "Back on";
            this.lciBack.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lciSentBy
            // 
            this.lciSentBy.Control = this.txtSentBy;
            this.lciSentBy.Location = new System.Drawing.Point(0, 65);
            this.lciSentBy.Name = "lciSentBy";
            this.lciSentBy.Size = new System.Drawing.Size(285, 24);
            this.lciSentBy.Text = "Sent by";
            this.lciSentBy.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lciReceivedBy
            // 
            this.lciReceivedBy.Control = this.txtReceivedBy;
            this.lciReceivedBy.Location = new System.Drawing.Point(285, 65);
            this.lciReceivedBy.Name = "lciReceivedBy";
            this.lciReceivedBy.Size = new System.Drawing.Size(285, 24);
            this.lciReceivedBy.Text = "Received by";
            this.lciReceivedBy.TextSize = new System.Drawing.Size(63, 13);
            // 
            // emptyTrip
            // 
            this.emptyTrip.Location = new System.Drawing.Point(570, 65);
            this.emptyTrip.Name = "emptyTrip";
            this.emptyTrip.Size = new System.Drawing.Size(286, 24);
            // 
            // lciItem
            // 
            this.lciItem.Control = this.lblItem;
            this.lciItem.Location = new System.Drawing.Point(0, 89);
            this.lciItem.Name = "lciItem";
            this.lciItem.Size = new System.Drawing.Size(856, 17);
            this.lciItem.TextVisible = false;
            // 
            // lciNotesOut
            // 
            this.lciNotesOut.Control = this.memNotesOut;
            this.lciNotesOut.Location = new System.Drawing.Point(0, 151);
            this.lciNotesOut.Name = "lciNotesOut";
            this.lciNotesOut.Size = new System.Drawing.Size(440, 349);
            this.lciNotesOut.Text = "Notes for the gunsmith";
            this.lciNotesOut.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciNotesOut.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciNotesOut.TextSize = new System.Drawing.Size(110, 13);
            this.lciNotesOut.TextToControlDistance = 5;
            // 
            // lciNotesIn
            // 
            this.lciNotesIn.Control = this.memNotesIn;
            this.lciNotesIn.Location = new System.Drawing.Point(440, 151);
            this.lciNotesIn.Name = "lciNotesIn";
            this.lciNotesIn.Size = new System.Drawing.Size(440, 349);
            this.lciNotesIn.Text = "Notes on return";
            this.lciNotesIn.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciNotesIn.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciNotesIn.TextSize = new System.Drawing.Size(76, 13);
            this.lciNotesIn.TextToControlDistance = 5;
            // 
            // frmGunsmithDispatchN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 678);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmGunsmithDispatchN";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gunsmith dispatch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGunsmithDispatchN_FormClosing);
            this.Load += new System.EventHandler(this.frmGunsmithDispatchN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lkpGunsmith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGsJob.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGsStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOut.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSentBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNotesOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memNotesIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGsJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGsStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSentBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciReceivedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotesOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNotesIn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
