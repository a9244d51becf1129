/*
 * Handles the job card form's ribbon and button actions: emailing the card, opening its customer,
 * starting a linked follow-up task and adding notes to its log. Emailing saves pending edits
 * first, exports the card to a PDF, then hands the file to a mail form whose subject is built from
 * the customer and job numbers. The task and note actions read the current card's fields. Notes
 * are written through the store and then read back.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using MelvinixCore;
using MelvinixCore.Classes;
using BralaTia.Data;
using BralaTia.Reports;

namespace BralaTia
{
    public partial class frmJobCardN : DevExpress.XtraBars.Ribbon.RibbonForm, IJobCardForm, INewJobCardForm
    {
        // ---------------- Email ----------------

        private void bbiEmail_ItemClick(object sender, ItemClickEventArgs e)
        {
            // If SaveIfChanged returns false, no PDF is made, so the export never uses unsaved
            // edits.
            if (!SaveIfChanged()) return;

            string pdf;
            try
            {
                Cursor = Cursors.WaitCursor;
                pdf = JobCardPrinting.ExportPdf(_card, _detail);
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "create the PDF", ex);
                return;
            }
            finally
            {
                // Runs whether or not the export fails, so the cursor always returns to normal.
                Cursor = Cursors.Default;
            }

            // For customer "A12 " and job "J7", the subject is "CA12/JOBCARD/J7". A null customer
            // number counts as empty, as it does for the task.
            string customer = (_card.CustomerNumber ?? "").Trim();
            var mail = new frmSendMailC
            {
                MTypeNumber = customer,
                IsNew = true,
                MailAttachment = pdf,
                PDFFile = pdf,
                MType = eNums.MailType.Customer,
                iSubject = "C" + customer + "/JOBCARD/"
                           + _card.JobNumber.Trim()
            };
            mail.Show();
        }

        // ---------------- Tasks ----------------

        private void bbiCustomer_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A blank or missing customer number does nothing.
            if (!String.IsNullOrWhiteSpace(_card.CustomerNumber))
                clsFormView.ViewCustomer(_card.CustomerNumber);
        }

        private void bbiTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            var task = AppNavigation.CreateTask();

            // A form the user sits with afterwards is a normal window, not a topmost popup.
            task.TopMost = false;
            task.iAction = 1;
            task.iTransactionType = "JOBCARD";
            task.iTransactionNumber = _card.JobNumber.Trim();
            // A null customer number becomes an empty string, giving "CUST/".
            task.iCustSupNumber = "CUST/" + (_card.CustomerNumber ?? "").Trim();
            task.iName = (_card.CustomerName ?? "").Trim();
            task.AdditionalRecipient = JobCardRules.TaskRecipientFor(_card.CreateUser, User);
            task.IsfromMainTask = false;
            task.StartPosition = FormStartPosition.CenterScreen;
            task.Show();
        }

        // ---------------- Log ----------------

        private void btnAddNote_Click(object sender, EventArgs e)
        {
            var text = DetailEditors.Text(memNewNote);
            if (text.Length == 0) return;
            try
            {
                // The input box is cleared only after the note is stored, so a failed save keeps
                // the typed text.
                _store.AddNote(_card.JobNumber, User, text, toCustomer: true);
                memNewNote.EditValue = null;
                // The log shows the notes as re-read from the store, not text appended locally.
                _card.Notes = _store.GetJobCard(_card.JobNumber).Notes;
                memLog.EditValue = _card.Notes;
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "add the note", ex);
            }
        }


        // ---------------- Dispose ----------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
