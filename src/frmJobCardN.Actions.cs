/*
 * Drives the repair job card screen. ApplyActions turns the card's status, the signed-in user's
 * rights and whether the card is saved into enabled buttons and read-only fields. ReadForm copies
 * the header back into the shared _card record, and edits are detected by comparing a string
 * snapshot of the controls and the type page. Every ribbon action follows the same order: check
 * the right, save pending edits with SaveIfChanged, open a dialog or call _store, then reload so
 * _card, the grids and the button states match what was stored. A new card holds a reserved pool
 * number until Save marks it used or closing the form gives it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using System.Reflection;

using MelvinixDataLib;
using MelvinixCommon;
using melvinix;
using BralaTia.Data;
using BralaTia.Reports;

namespace BralaTia
{
    /// <summary>
    /// The jobcard form. What each role may do with each status is in
    /// <see cref="BralaTia.Data.JobCardRules"/>.
    /// </summary>
    public partial class frmJobCardN : DevExpress.XtraBars.Ribbon.RibbonForm, MelvinixCore.IJobCardForm, MelvinixCore.INewJobCardForm
    {
        #region Screen state

        #region What the current status allows

        /// <summary>
        /// Recomputes what each button and field is worth right now: who, what
        /// status, whether the card came off an invoice. Called again after
        /// every action that could change the status.
        /// </summary>
        private void ApplyActions()
        {
            // The rights and the card's status, new flag and invoice link all feed
            // JobCardRules.ActionsFor, and nothing else decides what is allowed.
            JobCardRights rights = JobCardUi.Rights;
            // _actions is kept in a field because the click handlers, SaveIfChanged and
            // FormClosing test it again later. It holds what the status and rights allow before
            // the saved-card check below is applied.
            _actions = JobCardRules.ActionsFor(_card.Status, _isNew, _card.IsFromInvoice,
                _card.InvoiceNumber, rights);

            bool onDisk = !_isNew;     // the work buttons need a saved card

            bbiSave.Enabled = _actions.Save;
            // Every action that needs a job number stays off until _isNew clears. For example,
            // with Assign allowed by the rules but the card unsaved, bbiAssign is disabled. Save
            // itself is not gated this way.
            bbiAssign.Enabled = onDisk && _actions.Assign;
            bbiComplete.Enabled = onDisk && _actions.Complete;
            bbiCloseJob.Enabled = onDisk && _actions.CloseJob;
            bbiDispatch.Enabled = onDisk && _actions.Dispatch;
            bbiQuote.Enabled = onDisk && _actions.Quote;
            bbiOrder.Enabled = onDisk && _actions.Order;
            // One button serves both cases. If Invoice is allowed, the caption is "Invoice". If
            // only ViewInvoice is allowed, it is enabled with "View invoice". If neither is
            // allowed, it is disabled and still reads "View invoice".
            bbiInvoice.Enabled = onDisk && (_actions.Invoice || _actions.ViewInvoice);
            bbiInvoice.Caption = _actions.Invoice ? "Invoice" : "View invoice";
            bbiServiceDocket.Enabled = onDisk && _actions.ServiceDocket;

            // Whether gunsmiths are in use is looked up once, the first time
            // it is needed.
            if (_gunsmithsInUse == null)
            {
                // _gunsmithsInUse is a nullable flag, so null means "not looked up yet". Once it
                // is true or false it is never fetched again for this form.
                _gunsmithsInUse = JobCardUi.GunsmithsInUse(_store);
            }
            // tripOut is true while any recorded trip has not been marked Received, meaning the gun
            // is still out.
            bool tripOut = _gunsmithTrips.Any(t => !t.Received);
            // The button is shown when gunsmiths are in use, or when this card already has trips,
            // so past trips stay reachable even if the feature is off.
            bbiGunsmith.Visibility = _gunsmithsInUse == true || _gunsmithTrips.Count > 0
                ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiGunsmith.Caption = tripOut ? "Gunsmith dispatch" : "Send to gunsmith";
            // With a trip out, the button is enabled so the return can be recorded. Otherwise a
            // new trip needs WhyNotSendable to return null. Its last argument is true only when
            // gunsmiths are in use and the user may dispatch.
            bbiGunsmith.Enabled = onDisk && (tripOut ||
                GunsmithRules.WhyNotSendable(_card, false,
                    _gunsmithsInUse == true && JobCardUi.MayDispatchToGunsmith) == null);

            // Reports are available regardless of who is signed in.
            bbiPrint.Enabled = bbiPreview.Enabled = bbiEmail.Enabled = bbiLabel.Enabled = onDisk;
            bbiDispatchNote.Enabled = onDisk && _actions.ViewDispatchNote;
            bbiTask.Enabled = onDisk;
            // This follows the customer number rather than onDisk, so a new card enables it as
            // soon as a customer has been picked.
            bbiCustomer.Enabled = !string.IsNullOrWhiteSpace(_card.CustomerNumber);
            bbiRefresh.Enabled = onDisk;

            // --- the detail -----------------------------------------------
            cboType.Properties.ReadOnly = !_isNew;
            // Status, location, priority and alert are editable exactly when saving is allowed.
            // The type, above, is fixed once the card exists.
            cboJobStatus.Properties.ReadOnly = !_actions.Save;
            cboLocation.Properties.ReadOnly = !_actions.Save;
            spnPriority.Properties.ReadOnly = chkAlert.Properties.ReadOnly = !_actions.Save;
            cboBillType.Properties.ReadOnly = !_actions.EditBillType;

            // SetReadOnly applies the one flag to every editor listed after it.
            DetailEditors.SetReadOnly(!_actions.EditFaultAndDates,
                memFault, memRemarks, dteRequired, dteExpected);
            memCustomerNotes.Properties.ReadOnly = !_actions.EditCustomerNotes;

            DetailEditors.SetReadOnly(!_actions.EditCustomer,
                txtIdNumber, txtCell, txtHomeTel, txtWorkTel,
                txtAddress1, txtAddress2, txtAddress3, txtAddress4, txtAddressCode);
            // A card booked by a branch keeps the ID field locked even when customer editing is
            // otherwise allowed.
            if (GunsmithRules.IsBookedByBranch(_card))
            {
                txtIdNumber.Properties.ReadOnly = true;     // the gun serial, not the owner's
            }
            // The customer text can never be typed. btnCustomer_ButtonClick is the only way to
            // change the customer.
            btnCustomer.Properties.ReadOnly = true;

            memNewNote.Properties.ReadOnly = _isNew;       // notes land when it's saved
            btnAddNote.Enabled = !_isNew;

            // The type-specific page follows the same rights, re-shown from
            // the live card.
            if (_editor != null)
            {
                // ReadDetail then ShowDetail redraws the page with its own current values, so only
                // its editability changes and nothing typed there is lost.
                ((IJobCardDetailEditor)_editor).ShowDetail(((IJobCardDetailEditor)_editor).ReadDetail(), _card, _actions.EditDetail);
            }
        }

        #endregion

        #region Reading the form back

        /// <summary>Copies every header field on the form into _card.</summary>
        private void ReadForm()
        {
            // _card is changed in place, so Save, btnCustomer_ButtonClick and
            // cboType_EditValueChanged all see the typed values after calling this.
            JobCardRecord c = _card;

            c.JobCardType = DetailEditors.Text(cboType);
            c.JobCardStatus = DetailEditors.Text(cboJobStatus);
            c.BillType = DetailEditors.Text(cboBillType);
            c.Location = DetailEditors.Text(cboLocation);
            c.CustReqDate = DetailEditors.Date(dteRequired);
            c.ExpComDate = DetailEditors.Date(dteExpected);
            // The explicit decimal-to-short cast drops any fraction (2.7 becomes 2) and throws
            // OverflowException outside the short range.
            c.Priority = (short)spnPriority.Value;
            c.Alert = chkAlert.Checked;

            // --- the customer -------------------------------------------------
            // CustomerNumber and CustomerName are set only by ApplyCustomer,
            // when a different customer is picked. They are not on the form and
            // this read leaves them alone.
            c.OrderNumber = DetailEditors.Text(txtIdNumber);
            // Phones and addresses are written straight back. The home, work and fax dialling
            // codes that ApplyCustomer sets have no editor here, so they keep the card's values.
            c.TelCellNumber = DetailEditors.Text(txtCell);
            c.TelHomeNumber = DetailEditors.Text(txtHomeTel);
            c.TelWorkNumber = DetailEditors.Text(txtWorkTel);
            c.Address1 = DetailEditors.Text(txtAddress1);
            c.Address2 = DetailEditors.Text(txtAddress2);
            c.Address3 = DetailEditors.Text(txtAddress3);
            c.Address4 = DetailEditors.Text(txtAddress4);
            c.AddressCode = DetailEditors.Text(txtAddressCode);

            c.Fault = DetailEditors.Text(memFault);
            c.Remarks = DetailEditors.Text(memRemarks);

            // A null EditValue becomes an empty string, so an empty memo never puts null notes on
            // the card.
            c.Customer_Notes = memCustomerNotes.EditValue == null
                ? ""
                : Convert.ToString(memCustomerNotes.EditValue);

            if (_editor != null)
            {
                // _detail is refreshed from the page here, so Save, the printouts and the quote
                // and invoice notes all use what was typed there.
                _detail = ((IJobCardDetailEditor)_editor).ReadDetail();
            }
        }

        #endregion

        #region Did anything change?

        /// <summary>
        /// What the form holds, as one string, taken the moment a card is
        /// shown. Anything that edits a control changes it.
        /// </summary>
        private string Snapshot()
        {
            // The controls are added in a fixed order, so the same values always produce the same
            // string.
            var parts = new List<string>();
            foreach (var ctl in new BaseEdit[] { cboType, cboJobStatus, cboBillType, cboLocation,
                        dteRequired, dteExpected, spnPriority, chkAlert,
                        txtIdNumber, txtCell, txtHomeTel, txtWorkTel,
                        txtAddress1, txtAddress2, txtAddress3, txtAddress4, txtAddressCode,
                        memFault, memRemarks, memCustomerNotes })
            {
                // Convert.ToString turns a null EditValue into an empty string, so a cleared
                // control and an empty one compare equal.
                parts.Add(Convert.ToString(ctl.EditValue));
            }

            // Each type's page - a reflect-and-compare over its props, so a
            // control added to it never has to be listed here.
            if (_editor != null)
            {
                object d = ((IJobCardDetailEditor)_editor).ReadDetail();
                // GetProperties returns the public instance properties of whatever detail object
                // the page produced, and each value is appended in that order.
                foreach (PropertyInfo p in d.GetType().GetProperties())
                {
                    parts.Add(Convert.ToString(p.GetValue(d)));
                }
            }

            // U+0001 separates the values so that neighbouring fields can't run together. For
            // example, "AB" then "" and "A" then "B" give different strings.
            return string.Join("\u0001", parts);
        }

        /// <summary>
        /// Has the card been changed since it was shown? Compares what the
        /// form holds now with the snapshot, so only edited values count.
        /// </summary>
        private bool HasChanges
        {
            // With no card loaded this is false, so FormClosing and Refresh never ask about
            // changes.
            get { return _card != null && Snapshot() != _snapshot; }
        }

        #endregion

        #endregion

        #region Customers

        /// <summary>The customer's details, synchronously - a new jobcard needs
        /// them in hand before it has been saved and the background load has run.</summary>
        private static Customer FindCustomer(string customerNumber)
        {
            // The data context is opened for this one query and disposed before returning.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The number is trimmed before comparing, and FirstOrDefault gives null when no
                // customer matches.
                return (from x in db.Customers where x.CustomerNumber == customerNumber.Trim() select x).FirstOrDefault();
            }
        }

        /// <summary>Copies a customer's contact details onto the card and the form.</summary>
        private void ApplyCustomer(Customer customer)
        {
            // A null customer leaves the card untouched.
            if (customer == null) return;

            JobCardRecord c = _card;
            c.CustomerNumber = (customer.CustomerNumber ?? "").Trim();
            // The same name the store's customer contact gives: "Mr J Smith", "Mr Smith".
            c.CustomerName = JobCardRules.CustomerFullName(customer.Title, customer.Initial, customer.CustomerName);
            c.Address1 = customer.Address1;
            c.Address2 = customer.Address2;
            c.Address3 = customer.Address3;
            c.Address4 = customer.Address4;
            c.AddressCode = customer.AddressCode;
            c.TelHomeCode = customer.TelHomeCode;
            c.TelHomeNumber = customer.TelHomeNumber;
            c.TelWorkCode = customer.TelWorkCode;
            c.TelWorkNumber = customer.TelWorkNumber;
            c.TelFaxCode = customer.TelFaxCode;
            c.TelFaxNumber = customer.TelFaxNumber;
            c.TelCellNumber = customer.TelCellNumber;
            // The customer's IdCoNo lands in OrderNumber, the same field ReadForm fills from the
            // ID editor. Only the card changes here, and the controls show it once the caller runs
            // ShowCard.
            c.OrderNumber = customer.IdCoNo;
            // The number is also mirrored into the form's public CustomerNumber, iCustomerNumber
            // and IDNumber properties.
            CustomerNumber = iCustomerNumber = c.CustomerNumber;
            IDNumber = customer.IdCoNo;
        }

        /// <summary>
        /// The magnifying-glass button on the customer field.
        ///
        /// For a card that already has a customer, this takes you to that
        /// customer's record. A new jobcard has no customer yet, so there it
        /// picks one.
        /// </summary>
        private void btnCustomer_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // On a saved card the customer is never changed here. The button only opens the
            // customer record, and does nothing if the card has no customer number.
            if (!_isNew)
            {
                if (!string.IsNullOrWhiteSpace(_card.CustomerNumber))
                {
                    MelvinixCore.clsFormView.ViewCustomer(_card.CustomerNumber);
                }
                return;
            }

            // The customer comes off the shared PubClass id - it's what
            // frmMaintain sets - and is then loaded here, synchronously.
            PubClass.CUSTId = 0;
            // CUSTId was cleared just before this so that a cancelled pick leaves it at 0 and not
            // at an id from an earlier pick. The picker writes the chosen id into it.
            using (MelvinixCore.frmMaintain pick = new MelvinixCore.frmMaintain())
            {
                pick.IsCustomer = true;
                pick.SelectRequired = true;
                pick.Text = "Pick a customer";
                pick.ShowDialog(this);
            }

            // Still 0 means the dialog was closed without choosing.
            if (PubClass.CUSTId == 0) return;

            Customer customer = Customers.GetCustomerByID(PubClass.CUSTId);
            if (customer == null)
            {
                JobCardUi.Warn(this, "That customer couldn't be loaded.");
                return;
            }

            // Reading the form first keeps anything already typed, because ShowCard repaints every
            // control from _card. ApplyCustomer then overwrites only the customer's fields.
            ReadForm();
            ApplyCustomer(customer);

            // The page's values are kept across ShowCard; a firearm build
            // takes the new customer number.
            object kept = _detail;
            // ShowCard can replace _detail, so the page's values are held in kept across it.
            ShowCard();
            FirearmBuildDetail build = kept as FirearmBuildDetail;
            if (build != null)
            {
                build.CustomerNumber = _card.CustomerNumber;
            }
            // The kept values are put back and shown editable, which is what a new card allows.
            if (_editor != null && kept != null)
            {
                _detail = kept;
                ((IJobCardDetailEditor)_editor).ShowDetail(_detail, _card, true);
            }
        }

        #endregion

        #region Type / status changed

        /// <summary>
        /// Swaps the page the type calls for. Only on a new card - an existing
        /// job keeps the paper it was started on. The values the universal
        /// header feeds the page are read off the form first, so switching
        /// type keeps what was typed.
        /// </summary>
        private void cboType_EditValueChanged(object sender, EventArgs e)
        {
            // _loading stops this from reacting while a card is being put on screen, and an
            // existing card never changes its page.
            if (_loading || !_isNew) return;

            ReadForm();
            _card.JobCardType = DetailEditors.Text(cboType);
            // A fresh detail object is built for the new type from the job number, customer number
            // and invoice link the card already has.
            ShowDetailEditor(JobCardRules.NewDetail(_card.JobCardType, _card.JobNumber,
                _card.CustomerNumber, _card.IsFromInvoice));
        }

        #endregion

        #region The ribbon actions

        private void bbiSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Writes the card and its job-type detail. A new card's pool number
        /// is marked as used here.
        /// </summary>
        private bool Save()
        {
            // ReadForm must run first. Both validations and both store calls use _card and _detail
            // as filled from the controls.
            ReadForm();

            // The header is validated only on a new card. The detail is validated on every save,
            // and the first problem found is shown and stops the save.
            string problem = _isNew ? JobCardRules.ValidateHeader(_card) : null;
            if (problem == null)
            {
                problem = JobCardRules.ValidateDetail(_card.JobCardType, _detail);
            }
            if (problem != null)
            {
                JobCardUi.Warn(this, problem);
                return false;
            }

            try
            {
                if (_isNew)
                {
                    _store.CreateJobCard(_card, _detail, User);
                    // The reserved number is marked used only after CreateJobCard has succeeded,
                    // so a failed create leaves it reserved for FormClosing to cancel.
                    NumberPool.SetAsUsedPoolNumber(_card.JobNumber, _poolSlot, NumberPool.NumberType.Jobcard);
                    // _isNew flips straight after the create. From here on FormClosing no longer
                    // cancels the pool number, even if a later step throws.
                    _isNew = false;
                    IsSaved = true;

                    // The drawn signature and the files on it are part of the
                    // card once it exists.
                    byte[] sig = JobCardUi.CaptureSignature(this);
                    if (sig != null)
                    {
                        _store.SaveSignature(_card.JobNumber, sig, false);
                    }
                    SavePendingAttachments();

                    // The card is reloaded before the email goes out, so MailNewCard sends the
                    // stored card.
                    LoadCard(_card.JobNumber, false);
                    // MailNewCard is async void and is not awaited, so Save returns true while the
                    // email is still being sent.
                    MailNewCard();
                }
                else
                {
                    _store.SaveJobCard(_card, _detail, User);
                    LoadCard(_card.JobNumber, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "save the jobcard", ex);
                return false;
            }
        }

        /// <summary>
        /// The files that were waiting until the card had a number. Failures
        /// are reported together - one that didn't copy shouldn't hide the
        /// fact that the jobcard itself saved.
        /// </summary>
        private void SavePendingAttachments()
        {
            // With nothing waiting, no attachment host is built.
            if (attachmentsBox.Count == 0) return;
            try
            {
                // SavePending returns the files it could not store. An empty list means every file
                // was attached.
                List<string> failed = attachmentsBox.SavePending(new JobCardAttachmentHost(_store, _card.JobNumber), User);
                if (failed.Count > 0)
                {
                    JobCardUi.Warn(this, "The jobcard was saved, but these files couldn't be attached:\r\n\r\n"
                        + string.Join("\r\n", failed));
                }
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "attach the files (the jobcard was saved)", ex);
            }
        }

        /// <summary>
        /// Emails a newly-saved card to the customer, in the background. The
        /// card is already saved: a failed send says so and stops, never "try
        /// saving again".
        /// </summary>
        private async void MailNewCard()
        {
            string warning = await JobCardMailer.SendNewJobCardAsync(_card, _detail);
            // A null warning means the send worked. IsDisposed is checked because the form may
            // have been closed while the send was still running.
            if (warning != null && !IsDisposed)
            {
                JobCardUi.Warn(this, "The jobcard was saved, but emailing it to the customer failed: " + warning);
            }
        }

        private void bbiCloseForm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void frmJobCardN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _closingConfirmed or a form with no card skips every prompt.
            if (_closingConfirmed || _card == null)
            {
                return;
            }

            // A new card that is abandoned gives its reserved pool number
            // back, so the number isn't stranded.
            if (_isNew)
            {
                if (!JobCardUi.Confirm(this, "This jobcard hasn't been saved. Close it without saving?"))
                {
                    e.Cancel = true;
                }
                else
                {
                    // Giving the number back is best-effort. Any error is swallowed so the form
                    // still closes.
                    try { NumberPool.CancelPoolNumber(_card.JobNumber, _poolSlot, NumberPool.NumberType.Jobcard); }
                    catch { }
                }
                return;
            }

            // Only a user who may save is asked, and only when the snapshot differs.
            if (_actions.Save && HasChanges)
            {
                DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(this,
                    "Save your changes to jobcard " + _card.JobNumber + "?", "Melvinix Jobcards",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Yes closes only if Save succeeds, Cancel keeps the form open, and No closes and
                // discards the edits.
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save()))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Saves, but only when there is anything to save. Every action that
        /// moves the card along does this first, so a note typed into the
        /// detail fields isn't lost when the card's status changes under it.
        /// </summary>
        private bool SaveIfChanged()
        {
            // The expression short-circuits. If saving isn't allowed or nothing changed, the
            // answer is true and the action goes ahead with no save. Otherwise the result of Save
            // decides.
            return !_actions.Save || !HasChanges || Save();
        }

        private void Reload()
        {
            // Reload shows errors instead of throwing, because the callers run it after their work
            // is already stored.
            try { LoadCard(_card.JobNumber, false); }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "refresh the jobcard", ex);
            }
        }

        private void bbiRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The user confirms losing edits before the form's values are replaced.
            if (HasChanges && !JobCardUi.Confirm(this, "Discard your unsaved changes and reload the jobcard?"))
            {
                return;
            }
            // Unlike Reload, this passes true as the second argument to LoadCard.
            try { LoadCard(_card.JobNumber, true); }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "refresh the jobcard", ex);
            }
        }

        #endregion

        #region Status actions

        private void bbiAssign_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!JobCardUi.Rights.CanAssign)
            {
                JobCardUi.NoRight(this);
                return;
            }
            if (!SaveIfChanged())
            {
                return;
            }

            string current = Clean(_card.Technician);
            // This prompt appears only if the current technician still has an open task on this
            // job.
            if (_store.TechnicianHasOpenTask(_card.JobNumber, current) &&
                !JobCardUi.Confirm(this, current + " is still working on a task on this jobcard. Assign a task to another technician?"))
            {
                return;
            }

            // Cancelling the picker returns before Reload. A failed assignment is reported and the
            // card is still reloaded.
            using (frmAssignTechnicianN picker = new frmAssignTechnicianN(_store, _card.JobNumber, current))
            {
                if (picker.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    _store.AssignTechnician(_card.JobNumber, User, picker.Technician, picker.TaskId, picker.TaskName);
                }
                catch (Exception ex)
                {
                    JobCardUi.Error(this, "assign the technician", ex);
                }
            }
            Reload();
        }

        private void bbiComplete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!JobCardUi.Rights.CanComplete)
            {
                JobCardUi.NoRight(this);
                return;
            }
            if (!SaveIfChanged())
            {
                return;
            }

            if (!JobCardUi.Confirm(this, "Mark jobcard " + _card.JobNumber + " as complete?"))
            {
                return;
            }
            // _tasks is the list from the last load. Any task not Completed brings up a second
            // confirmation.
            if (_tasks.Any(t => !t.Completed) &&
                !JobCardUi.Confirm(this, "Not every task on this jobcard is marked done. Complete the job anyway?"))
            {
                return;
            }

            try
            {
                // Only cards raised from an invoice ask the store whether that invoice is closed.
                // Every other card passes false.
                bool transClosed = _card.IsFromInvoice && _store.IsInvoiceClosed(_card.JobNumber);
                _store.CompleteJob(_card.JobNumber, User, _card.IsFromInvoice, transClosed);
            }
            catch (Exception ex)
            {
                // On failure the card is reloaded and the SMS offer is skipped.
                JobCardUi.Error(this, "complete the job", ex);
                Reload();
                return;
            }

            Reload();

            // The reload above has refreshed _card, so the SMS uses the stored customer number. A
            // card with none is never offered an SMS.
            if (!string.IsNullOrWhiteSpace(_card.CustomerNumber) &&
                JobCardUi.Confirm(this, "The job is complete. Let the customer know by SMS?"))
            {
                using (MelvinixCore.frmSendSMSC sms = new MelvinixCore.frmSendSMSC())
                {
                    sms.IsCustomer = true;
                    sms.CustNumber = _card.CustomerNumber.Trim();
                    sms.ExtSMSText = JobCardRules.CompletedSms(_card.JobNumber, Parameters.GetCompanyName());
                    sms.ShowDialog(this);
                }
            }
        }

        private void bbiCloseJob_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!SaveIfChanged())
            {
                return;
            }
            if (!JobCardUi.Confirm(this, "Mark jobcard " + _card.JobNumber + " ready for collection without invoicing it from here?"))
            {
                return;
            }
            try
            {
                // The status moves straight to "AWAITING DEL" with the given reason, and no
                // invoice is made from here.
                _store.ChangeStatus(_card.JobNumber, User, "AWAITING DEL",
                    "Closed the job manually");
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "close the job", ex);
            }
            // Reload runs whether or not the status change worked, so the buttons match the stored
            // status.
            Reload();
        }

        private void bbiDispatch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!SaveIfChanged())
            {
                return;
            }
            if (!JobCardUi.Confirm(this, "Hand the items on jobcard " + _card.JobNumber + " back to the customer?"))
            {
                return;
            }
            try
            {
                // The hand-over is recorded first. The signature window opens only after the
                // status change has succeeded.
                _store.ChangeStatus(_card.JobNumber, User, "DISPATCHED",
                    "Items handed back to the customer");

                // A hand-over is signed for after the status change, on its
                // own. A closed window keeps the signature already stored.
                byte[] sig = JobCardUi.CaptureSignature(this);
                // A null result means the window was closed, and nothing is written.
                if (sig != null)
                {
                    _store.SaveSignature(_card.JobNumber, sig, true);
                }
            }
            catch (Exception ex)
            {
                // Failing either step reloads, returns and skips the print offer.
                JobCardUi.Error(this, "record the hand-over", ex);
                Reload();
                return;
            }

            Reload();

            if (JobCardUi.Confirm(this, "Print the dispatch note?"))
            {
                // Disposed once the print is done with it.
                using (rptJobCardDispatchN note = JobCardPrinting.BuildDispatchNote(_card, _detail))
                {
                    // The note is built from the reloaded card, so it shows the dispatched status.
                    JobCardPrinting.PrintA4(this, note);
                }
            }
        }

        #endregion

        #region Quotes, orders and draft invoices

        /// <summary>
        /// Starts a quote for this jobcard. The form is told it came from here
        /// (IsFromJobCard); accepted quotes are carried onto the card afterwards.
        /// </summary>
        private void bbiQuote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!JobCardUi.Rights.CanQuote)
            {
                JobCardUi.NoRight(this);
                return;
            }
            if (!SaveIfChanged())
            {
                return;
            }

            using (MelvinixCore.frmQuoteN quote = new MelvinixCore.frmQuoteN())
            {
                quote.IsNewQuote = true;
                quote.IsFromJobCard = true;
                quote.Text = Parameters.GetQuotationString();
                // The quote is created with the card's trimmed customer and job numbers, and its
                // notes come from the job type's product details.
                quote.CustomerNumber = _card.CustomerNumber.Trim();
                quote.JobNumber = _card.JobNumber.Trim();
                quote.QT = MelvinixCore.frmQuoteN.QuoteType.JobCard;
                quote.Notes = JobCardRules.ProductInfo(_card.JobCardType, _detail);
                quote.ShowDialog(this);
            }

            // This runs however the quote dialog was closed, so any quote accepted there is picked
            // up straight away.
            ApplyQuotesAndReload();
        }

        /// <summary>
        /// Opens a quote linked to this jobcard. The form is told it came from
        /// here (IsFromJobCard), and accepted quotes are carried onto the card
        /// when it closes.
        /// </summary>
        private void gvQuotes_DoubleClick(object sender, EventArgs e)
        {
            QuoteLinkRow focused = gvQuotes.GetFocusedRow() as QuoteLinkRow;
            // A double-click with no focused row does nothing. Edits are saved first, as the card
            // is reloaded when the quote closes.
            if (focused == null || !SaveIfChanged()) return;

            using (MelvinixCore.frmQuoteN quote = new MelvinixCore.frmQuoteN())
            {
                quote.IsNewQuote = false;
                quote.IsFromCustomer = false;
                quote.IsFromJobCard = true;
                quote.QuoteNumber = focused.QuoteNumber;
                quote.Text = Parameters.GetQuotationString();
                quote.QT = MelvinixCore.frmQuoteN.QuoteType.Edit;
                quote.ShowDialog(this);
            }

            ApplyQuotesAndReload();
        }

        /// <summary>
        /// Carries any accepted quote's parts and labour onto the jobcard, then
        /// reloads. The store reports back which quotes it took.
        /// </summary>
        private void ApplyQuotesAndReload()
        {
            try
            {
                // The store returns the numbers of the quotes it carried onto the card. An empty
                // list is shown no message.
                List<string> applied = _store.ApplyAcceptedQuotes(_card.JobNumber);
                if (applied.Count > 0)
                {
                    // Several quotes are listed comma-separated, for example "Q1, Q2".
                    JobCardUi.Info(this, "Quotation " + string.Join(", ", applied)
                        + " was accepted and added to this jobcard's tasks and parts.");
                }
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "add the accepted quotation to the jobcard", ex);
            }
            Reload();
        }

        private void bbiOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Purchase orders use the same CanQuote right as quotes.
            if (!JobCardUi.Rights.CanQuote)
            {
                JobCardUi.NoRight(this);
                return;
            }
            if (!SaveIfChanged())
            {
                return;
            }

            using (MelvinixCore.frmPurchaseOrders order = new MelvinixCore.frmPurchaseOrders())
            {
                order.PONumber = "";
                order.BONumber = "";
                order.JobNumber = _card.JobNumber.Trim();
                order.SupplierNumber = "";
                order.IsFromSupplier = false;
                order.IsFromExternal = true;
                order.IsNewPO = true;
                order.IsSaved = false;
                order.ShowDialog(this);

                // The order is linked only if the dialog saved it and returned a number. The card
                // is reloaded either way.
                if (order.IsSaved && !string.IsNullOrWhiteSpace(order.PONumber))
                {
                    try { _store.AddOrder(_card.JobNumber, order.PONumber, order.SupplierNumber); }
                    catch (Exception ex)
                    {
                        JobCardUi.Error(this, "link the purchase order to the jobcard", ex);
                    }
                }
            }
            Reload();
        }

        private void gvOrders_DoubleClick(object sender, EventArgs e)
        {
            OrderLinkRow focused = gvOrders.GetFocusedRow() as OrderLinkRow;
            if (focused == null) return;

            // This order form is opened modeless. The job card neither waits for it nor reloads
            // afterwards.
            MelvinixCore.frmPurchaseOrders order = new MelvinixCore.frmPurchaseOrders();
            order.PONumber = focused.OrderNumber;
            order.BONumber = "";
            order.IsFromSupplier = false;
            order.IsFromExternal = true;
            order.IsNewPO = false;
            order.IsSaved = false;
            order.Show();
        }

        /// <summary>
        /// Invoices what the jobcard records have done. An invoice already saved
        /// is shown instead.
        /// </summary>
        private void bbiInvoice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without the Invoice action this falls back to viewing the stored invoice, or does
            // nothing if that isn't allowed either.
            if (!_actions.Invoice)
            {
                if (_actions.ViewInvoice)
                {
                    MelvinixCore.clsFormView.ViewInvoice(_card.InvoiceNumber.Trim());
                }
                return;
            }
            if (!JobCardUi.Rights.CanInvoice)
            {
                JobCardUi.NoRight(this);
                return;
            }
            if (!SaveIfChanged())
            {
                return;
            }

            using (MelvinixCore.frmInvoiceN invoice = new MelvinixCore.frmInvoiceN())
            {
                invoice.IType = MelvinixCore.frmInvoiceN.InvoiceType.JobCard;
                invoice.JobNumber = _card.JobNumber;
                invoice.sCustomerNumber = _card.CustomerNumber;
                invoice.JobNotes = JobCardRules.ProductInfo(_card.JobCardType, _detail);
                invoice.ShowDialog(this);

                if (invoice.IsSaved)
                {
                    // The invoice number and whether its transaction closed are written onto the
                    // job. This happens only when the invoice dialog reports it saved.
                    try { _store.MarkInvoiced(_card.JobNumber, User, invoice.InvoiceNumber, invoice.TransClosed); }
                    catch (Exception ex)
                    {
                        JobCardUi.Error(this, "record the invoice on the jobcard", ex);
                    }
                }
            }
            Reload();
        }

        #endregion

        #region Service docket

        /// <summary>
        /// Opens the standalone service docket form for this jobcard. When the
        /// form closes the card is reloaded, and the docket page shows the
        /// docket the form saved.
        /// </summary>
        private void bbiServiceDocket_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!SaveIfChanged())
            {
                return;
            }

            // An empty docket number means the card has no docket yet, so the docket form opens
            // for a new one. Otherwise it opens the existing docket.
            string number = DetailEditors.Text(txtServiceDocket);
            bool existing = number.Length > 0;

            using (frmServiceDocketN docket = new frmServiceDocketN())
            {
                docket.fAction = existing ? 2 : 1;     // edit : new
                docket.IsNew = !existing;
                docket.iJobNumber = _card.JobNumber;
                docket.iServiceDocketNumber = number;
                docket.OpenedFromJobCard = true;
                docket.ShowDialog(this);
            }
            // The reload brings back whatever docket number the form saved onto the card.
            Reload();
        }

        #endregion

        #region Gunsmith trips

        /// <summary>
        /// The gun travels out and comes back when it's done, so the button
        /// means two things: out, or back.
        /// </summary>
        private void bbiGunsmith_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!SaveIfChanged())
            {
                return;
            }

            // At most the first unreceived trip is used, and the button reopens it to record the
            // return.
            GunsmithDispatchRecord open = _gunsmithTrips.FirstOrDefault(t => !t.Received);
            if (open == null)
            {
                // Sendability is checked only when no trip is out. Here the in-use flag is looked
                // up fresh, not taken from the cached _gunsmithsInUse.
                string why = GunsmithRules.WhyNotSendable(_card, false,
                    JobCardUi.GunsmithsInUse(_store) && JobCardUi.MayDispatchToGunsmith);
                if (why != null)
                {
                    JobCardUi.Warn(this, why);
                    return;
                }
            }

            // An id of 0 is passed when no trip is open, which is the case that has just passed
            // the WhyNotSendable check.
            OpenGunsmithTrip(open == null ? 0 : open.ID);
        }

        private void gvGunsmith_DoubleClick(object sender, EventArgs e)
        {
            GunsmithDispatchRecord trip = gvGunsmith.GetFocusedRow() as GunsmithDispatchRecord;
            if (trip != null)
            {
                OpenGunsmithTrip(trip.ID);
            }
        }

        private void OpenGunsmithTrip(int id)
        {
            using (frmGunsmithDispatchN dialog = new frmGunsmithDispatchN(_store, _card.JobNumber, id))
            {
                dialog.ShowDialog(this);
                // The card is reloaded only when the dialog reports a change, so viewing a trip
                // leaves unsaved edits alone.
                if (dialog.Changed)
                {
                    Reload();
                }
            }
        }

        #endregion

        #region Printing

        private void bbiPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Edits are saved first so the printout matches the screen. A refused or failed save
            // stops the print.
            if (!SaveIfChanged())
            {
                return;
            }
            using (rptJobCardN report = JobCardPrinting.BuildJobCard(_card, _detail))
            {
                JobCardPrinting.PrintA4(this, report);
            }
        }

        private void bbiPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!SaveIfChanged())
            {
                return;
            }
            using (rptJobCardN report = JobCardPrinting.BuildJobCard(_card, _detail))
            {
                JobCardPrinting.Preview(report);
            }
        }

        /// <summary>
        /// No save runs here, so the note shows the card as it was last stored.
        /// </summary>
        private void bbiDispatchNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // View-only, and off a saved card only (ApplyActions) - a note
            // can't be printed before there's a hand-over.
            using (rptJobCardDispatchN report = JobCardPrinting.BuildDispatchNote(_card, _detail))
            {
                JobCardPrinting.Preview(report);
            }
        }

        private void bbiLabel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!SaveIfChanged())
            {
                return;
            }
            try
            {
                // PrintLabel returns false when nothing was printed, and then no confirmation is
                // shown.
                if (JobCardPrinting.PrintLabel(this, _card, _detail))
                {
                    JobCardUi.Info(this, "Label printed.");
                }
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "print the label", ex);
            }
        }

        #endregion
    }
}
