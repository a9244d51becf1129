/*
 * Raises a new service docket from a jobcard, or loads an existing one, and keeps it in step with
 * the store until the item comes back. A new docket takes its number and slot from the number
 * pool; Save marks that number used only once the record is created, and closing an unsaved docket
 * hands it back. ShowDocket fills the editors from the record and snapshots them, and ReadForm
 * copies the editable fields back. Printing, previewing and marking the item returned all save
 * pending changes first. FormClosing asks about unsaved work unless the form is closing itself
 * after a failed load.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;

using MelvinixCore;
using MelvinixDataLib;
using BralaTia.Data;
using BralaTia.Reports;

namespace BralaTia
{
	/// <summary>
	/// Raise, follow and close off a service docket: the item, the supplier it is sent to,
	/// the supplier's invoice and the item's return.
	///
	/// The container sets the public properties before the form is shown.
	/// </summary>
	public partial class frmServiceDocketN : DevExpress.XtraBars.Ribbon.RibbonForm, IServiceDocketForm
	{
		/// <summary>
		/// A value of 1 starts a new docket even when a docket number is set.
		/// </summary>
		public int fAction { get; set; }
		public bool IsNew { get; set; }
		public string iJobNumber { get; set; }
		public string iServiceDocketNumber { get; set; }
		public bool OpenedFromJobCard { get; set; }

		private readonly JobCardStore _store = new JobCardStore();
		private ServiceDocketRecord _docket;

		private bool _isNew;
		/// <summary>
		/// Second field of the pool reply, passed back with the number when it is marked used or
		/// cancelled.
		/// </summary>
		private int _poolSlot;
		/// <summary>
		/// Set only by CloseQuietly so FormClosing skips its prompts and pool handling.
		/// </summary>
		private bool _closingConfirmed;
		/// <summary>
		/// Editor values joined at the end of ShowDocket; HasChanges compares the current editors
		/// against it.
		/// </summary>
		private string _snapshot = "";

		public frmServiceDocketN()
		{
			InitializeComponent();

			iJobNumber = iServiceDocketNumber = "";

			JobCardUi.SetIcon(bbiSave, "outlook%20inspired/save");
			JobCardUi.SetIcon(bbiReturned, "outlook%20inspired/shipmentreceived");
			JobCardUi.SetIcon(bbiPrint, "outlook%20inspired/print");
			JobCardUi.SetIcon(bbiPreview, "print/preview");
			JobCardUi.SetIcon(bbiJobCard, "outlook%20inspired/task");
			JobCardUi.SetIcon(bbiSupplier, "outlook%20inspired/customer");
			JobCardUi.SetIcon(bbiCloseForm, "outlook%20inspired/close");
		}

		private string User { get { return JobCardUi.CurrentUser; } }

		private void frmServiceDocketN_Load(object sender, EventArgs e)
		{
			FormBorderStyle = FormBorderStyle.Sizable;

			try
			{
				// A new docket is started when fAction is 1 or no docket number is set; otherwise
				// the named docket is loaded.
				if (fAction == 1 || (IsNew && string.IsNullOrWhiteSpace(iServiceDocketNumber)) || string.IsNullOrWhiteSpace(iServiceDocketNumber))
				{
					StartNew();
				}
				else
				{
					_docket = _store.GetDocket(iServiceDocketNumber);
					if (_docket == null)
					{
						JobCardUi.Warn(this, "Service docket " + iServiceDocketNumber.Trim() + " wasn't found.");
						// Close is posted with BeginInvoke so it runs after Load returns.
						CloseQuietly();
						return;
					}
					_isNew = false;
				}

				ShowDocket();
			}
			catch (Exception ex)
			{
				JobCardUi.Error(this, "open the service docket", ex);
				CloseQuietly();
			}
		}

		private void CloseQuietly()
		{
			_closingConfirmed = true;
			BeginInvoke((Action) Close);
		}

		private void StartNew()
		{
			// Exceptions from StartNew reach Load's catch, which reports them and closes the form.
			if (string.IsNullOrWhiteSpace(iJobNumber))
				throw new InvalidOperationException("A service docket is raised from a jobcard.");

			var job = _store.GetJobCard(iJobNumber.Trim());
			if (job == null)
				throw new InvalidOperationException("Jobcard " + iJobNumber.Trim() + " wasn't found.");

			NumberPool.CheckPool(NumberPool.PrefixField.None, NumberPool.NumberField.ServiceDocketNumber, NumberPool.NumberType.ServiceDocket);

			// The pool reply is "number,slot", e.g. "1045,7" gives docket number 1045 and slot 7.
			var fields = NumberPool.GetNextItemNumber(NumberPool.NumberType.ServiceDocket).Split(',');
			_poolSlot = Convert.ToInt32(fields[1]);

			_docket = WorkshopRules.NewDocket(fields[0].Trim(), job, _store.GetDetail(job.JobCardType, job.JobNumber),
				User, DateTime.Now);
			// From here FormClosing will cancel the pool number unless Save creates the docket
			// first.
			_isNew = true;
		}

		private void ShowDocket()
		{
			var d = _docket;

			// Written back so the public properties reflect the docket actually shown.
			iServiceDocketNumber = d.ServiceDocketNumber;
			iJobNumber = d.JobNumber;

			// The docket
			txtJobNumber.EditValue = d.JobNumber;
			txtCustomer.EditValue = d.CustomerName;
			txtRaisedBy.EditValue = d.UserName;
			txtRaisedOn.EditValue = d.RequestDate.HasValue ? d.RequestDate.Value.ToString("g") : "";
			txtSerial.EditValue = d.SerialNumber;
			txtModel.EditValue = d.Model;
			txtPurchaseDate.EditValue = d.PurchaseDate;
			txtWarranty.EditValue = d.WarrantyPeriod;

			// Sent to
			btnSupplier.EditValue = d.SupplierName;
			txtSupplierNumber.EditValue = d.SupplierNumber;
			txtAddress1.EditValue = d.Address1;
			txtAddress2.EditValue = d.Address2;
			txtAddress3.EditValue = d.Address3;
			txtAddress4.EditValue = d.Address4;
			txtAddressCode.EditValue = d.AddressCode;
			txtCourier.EditValue = d.Courier;
			dteSentOn.EditValue = d.CourierDate;
			txtTracking.EditValue = d.TrackingNo;

			// Invoice back
			txtSupplierInvoice.EditValue = d.InvoiceNumber;
			// A missing amount shows as 0, and ReadForm turns 0 back into null, so a zero amount
			// is never stored.
			spnInvoiceAmount.Value = (decimal) (d.InvoiceAmount ?? 0);
			chkCredit.Checked = d.ReturnedForCredit;

			// Return
			txtReturnedOn.EditValue = d.ReturnedDate;
			txtReturnedBy.EditValue = d.ReturnedUser;
			txtPrintedBy.EditValue = d.PrintedBy;

			// Notes
			memNotes.EditValue = d.Notes;

			// Unsaved takes precedence over closed; otherwise the docket is open at the supplier.
			var statusText = _isNew ? "<color=0,120,215><b>NOT SAVED YET</b></color>"
				: d.Closed ? "<color=16,124,16><b>BACK FROM THE SUPPLIER</b></color>"
				: "<color=202,80,16><b>AT THE SUPPLIER</b></color>";
			lblHeader.Text = "<size=+3><b>Service docket " + d.ServiceDocketNumber + "</b></size>   " + statusText;

			Text = "Service docket " + d.ServiceDocketNumber
				+ (string.IsNullOrWhiteSpace(d.SupplierName) ? "" : " - " + d.SupplierName);

			bool open = !d.Closed;

			// A closed docket makes every editable field read-only; the supplier button then only
			// opens the supplier view.
			DetailEditors.SetReadOnly(!open, txtSerial, txtModel, txtPurchaseDate, txtWarranty,
				txtAddress1, txtAddress2, txtAddress3, txtAddress4, txtAddressCode,
				txtCourier, dteSentOn, txtTracking,
				txtSupplierInvoice, spnInvoiceAmount, chkCredit, memNotes);

			bbiSave.Enabled = open;
			// Marking the item back needs a stored docket, so it stays disabled until the first
			// save.
			bbiReturned.Enabled = open && !_isNew;
			bbiJobCard.Enabled = !OpenedFromJobCard;
			bbiSupplier.Enabled = !string.IsNullOrWhiteSpace(d.SupplierNumber);
			// Taken after every editor is filled, so freshly shown values count as unchanged.
			_snapshot = Snapshot();
		}

		// ===================================================================

		private void ReadForm()
		{
			var d = _docket;

			// Only editable fields are copied; supplier name and number go onto the record
			// directly when picked.
			d.SerialNumber = DetailEditors.Text(txtSerial);
			d.Model = DetailEditors.Text(txtModel);
			d.PurchaseDate = DetailEditors.Text(txtPurchaseDate);
			d.WarrantyPeriod = DetailEditors.Text(txtWarranty);
			d.Address1 = DetailEditors.Text(txtAddress1);
			d.Address2 = DetailEditors.Text(txtAddress2);
			d.Address3 = DetailEditors.Text(txtAddress3);
			d.Address4 = DetailEditors.Text(txtAddress4);
			d.AddressCode = DetailEditors.Text(txtAddressCode);
			d.Courier = DetailEditors.Text(txtCourier);
			d.CourierDate = DetailEditors.Date(dteSentOn);
			d.TrackingNo = DetailEditors.Text(txtTracking);
			d.InvoiceNumber = DetailEditors.Text(txtSupplierInvoice);
			d.InvoiceAmount = spnInvoiceAmount.Value == 0 ? (double?) null : (double) spnInvoiceAmount.Value;
			d.ReturnedForCredit = chkCredit.Checked;
			d.Notes = memNotes.EditValue == null ? "" : Convert.ToString(memNotes.EditValue);
		}

		private string Snapshot()
		{
			var parts = new List<string>();
			// btnSupplier is included so picking a supplier counts as a change. This editor list
			// must stay in step with ReadForm.
			foreach (var ed in new BaseEdit[]
			{
				txtSerial, txtModel, txtPurchaseDate, txtWarranty, btnSupplier,
				txtAddress1, txtAddress2, txtAddress3, txtAddress4, txtAddressCode,
				txtCourier, dteSentOn, txtTracking,
				txtSupplierInvoice, spnInvoiceAmount, chkCredit, memNotes
			})
				parts.Add(Convert.ToString(ed.EditValue));
			// The separator keeps neighbouring values apart, so "ab" then "c" differs from "a"
			// then "bc".
			return string.Join("\x01", parts);
		}

		/// <summary>
		/// A new docket always counts as changed, so printing saves it first and closing asks about
		/// it.
		/// </summary>
		private bool HasChanges { get { return _docket != null && (_isNew || Snapshot() != _snapshot); } }

		// ===================================================================

		private void btnSupplier_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (_docket.Closed)
			{
				bbiSupplier_ItemClick(null, null);
				return;
			}

			// The supplier is picked on the maintain screen, opened in supplier-selection mode.
			melvinix.PubClass.SUPId = 0;
			using (var contacts = new frmMaintain())
			{
				contacts.IsSupplier = true;
				contacts.SelectRequired = true;
				contacts.Text = "Pick a supplier";
				contacts.ShowDialog(this);
			}
			if (melvinix.PubClass.SUPId == 0)
				return;

			var supplier = _store.GetSupplierById(melvinix.PubClass.SUPId);
			if (supplier == null)
			{
				JobCardUi.Warn(this, "That supplier couldn't be loaded.");
				return;
			}

			btnSupplier.EditValue = supplier.SupplierName;
			txtSupplierNumber.EditValue = supplier.SupplierNumber;
			txtAddress1.EditValue = supplier.Address1;
			txtAddress2.EditValue = supplier.Address2;
			txtAddress3.EditValue = supplier.Address3;
			txtAddress4.EditValue = supplier.Address4;
			txtAddressCode.EditValue = supplier.AddressCode;

			// The address reaches the record later, through the editors and ReadForm on save.
			_docket.SupplierName = supplier.SupplierName;
			_docket.SupplierNumber = supplier.SupplierNumber;
			bbiSupplier.Enabled = true;
		}

		private void bbiSupplier_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(_docket.SupplierNumber))
				clsFormView.ViewSupplier(_docket.SupplierNumber);
		}

		private void bbiJobCard_ItemClick(object sender, ItemClickEventArgs e)
		{
			var screen = new frmJobCardN { sJobNumber = _docket.JobNumber };
			screen.Show();
		}

		private void bbiSave_ItemClick(object sender, ItemClickEventArgs e) { Save(); }

		private bool Save()
		{
			ReadForm();

			var problem = WorkshopRules.ValidateDocket(_docket);
			if (problem != null)
			{
				JobCardUi.Warn(this, problem);
				return false;
			}

			try
			{
				if (_isNew)
				{
					// A docket's number escapes from the pool only once it really exists.
					_store.CreateDocket(_docket);
					// Marked used only after CreateDocket succeeds; if creation throws, _isNew
					// stays true and closing cancels the number.
					NumberPool.SetAsUsedPoolNumber(_docket.ServiceDocketNumber, _poolSlot, NumberPool.NumberType.ServiceDocket);
					_isNew = false;
					IsNew = false;
				}
				else
				{
					_store.SaveDocket(_docket, User);
				}

				// Reloading and re-showing refreshes status, buttons and the snapshot from the
				// stored record.
				_docket = _store.GetDocket(_docket.ServiceDocketNumber);
				ShowDocket();
				return true;
			}
			catch (Exception ex)
			{
				JobCardUi.Error(this, "save the service docket", ex);
				return false;
			}
		}

		/// <summary>
		/// Closed or unchanged dockets skip Save; false comes only from a failed Save.
		/// </summary>
		private bool SaveIfChanged() { return _docket.Closed || !HasChanges || Save(); }

		// ===================================================================

		private void bbiReturned_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!JobCardUi.Confirm(this, "Has the supplier returned the item on service docket " + _docket.ServiceDocketNumber + "? This closes the docket."))
				return;

			ReadForm();
			// The confirmed return is applied to the record in memory and stored by the Save
			// below. A failed save takes the whole return back off the record.
			string returnedDate = _docket.ReturnedDate, returnedUser = _docket.ReturnedUser;
			WorkshopRules.MarkReturned(_docket, User, DateTime.Now);

			if (!Save())
			{
				_docket.Closed = false;
				_docket.ReturnedDate = returnedDate;
				_docket.ReturnedUser = returnedUser;
			}
		}

		private void bbiPrint_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The report is built from the record, so pending edits are saved before it is built.
			if (!SaveIfChanged())
				return;

			using (var report = JobCardPrinting.BuildServiceDocket(_docket))
			{
				// Printing is recorded only when PrintA4 reports success; a preview is recorded
				// whenever it runs.
				if (JobCardPrinting.PrintA4(this, report))
					MarkPrinted();
			}
		}

		private void bbiPreview_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!SaveIfChanged())
				return;

			using (var report = JobCardPrinting.BuildServiceDocket(_docket))
				JobCardPrinting.Preview(report);

			MarkPrinted();
		}

		private void MarkPrinted()
		{
			try
			{
				_store.MarkDocketPrinted(_docket.ServiceDocketNumber, User);
				// Set in place without a reload; txtPrintedBy is not in the snapshot, so this does
				// not count as a change.
				_docket.PrintedBy = User;
				txtPrintedBy.EditValue = User;
			}
			catch (Exception ex) { JobCardUi.Error(this, "record who printed the docket", ex); }
		}

		private void bbiCloseForm_ItemClick(object sender, ItemClickEventArgs e) { Close(); }

		// ===================================================================

		private void frmServiceDocketN_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Skipped for a self-close after a failed load, or when no docket was ever loaded.
			if (_closingConfirmed || _docket == null)
				return;

			if (_isNew)
			{
				// An unsaved docket hands its number back to the pool.
				if (!JobCardUi.Confirm(this, "This service docket hasn't been saved. Close it without saving?"))
				{
					e.Cancel = true;
					return;
				}
				// Failures here are ignored so the form still closes.
				try { NumberPool.CancelPoolNumber(_docket.ServiceDocketNumber, _poolSlot, NumberPool.NumberType.ServiceDocket); }
				catch { }
				return;
			}

			// Closed dockets are never prompted. Cancel, or Yes followed by a failed Save, keeps
			// the form open.
			if (!_docket.Closed && HasChanges)
			{
				var answer = XtraMessageBox.Show(this, "Save your changes to service docket " + _docket.ServiceDocketNumber + "?",
					"Melvinix Jobcards", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !Save()))
					e.Cancel = true;
			}
		}
	}
}
