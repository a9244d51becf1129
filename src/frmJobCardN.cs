/*
 * Runs the job card screen: on Load it either books a new card with a number taken from the pool
 * or opens an existing card by job number, and closes itself if neither works. Opening goes
 * through LoadCard, which marks the card opened and applies accepted quotations, then reloads the
 * record and fills the combo lists, linked grids, visible fields, type-specific detail editor and
 * attachments. Booking goes through StartNewCard, which builds a JobCardRecord with defaults and
 * optionally copies customer and invoice data. Both paths leave _card as the shared record the
 * display methods read, and take _snapshot last, after every field is filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using MelvinixCore;
using MelvinixDataLib;
using BralaTia.Data;
using System.Diagnostics;
namespace BralaTia
{	
	public partial class frmJobCardN : DevExpress.XtraBars.Ribbon.RibbonForm, IJobCardForm, INewJobCardForm
	{
		/// <summary>
		/// Blank or whitespace on Load means a new card should be booked; otherwise the trimmed
		/// value is the card to open. It is overwritten with the card's actual number once a card
		/// is started or loaded.
		/// </summary>
		public string sJobNumber {get; set; }
		public bool IsFromCustomerProfile { get; set; }
		public bool IsFromInvoice { get; set; }
		/// <summary>
		/// Used only when IsFromCustomerProfile or IsFromInvoice is set and the value is not blank,
		/// and then passed to FindCustomer.
		/// </summary>
		public string iCustomerNumber { get; set; }
		public string CustomerNumber { get; set; }
		public string IDNumber { get; set; }
		/// <summary>
		/// Copied, trimmed, into the new card's InvoiceNumber only on the invoice path; null
		/// becomes "".
		/// </summary>
		public string iInvoiceNumber { get; set; }
		public string InvoiceNotes { get; set; }
		public bool IsSaved { get; set; }
		/// <summary>
		/// The record every display method reads. StartNewCard and LoadCard replace it, so it must
		/// be set before ShowCard, ShowHeader or ShowDetailEditor runs.
		/// </summary>
		private JobCardRecord _card;
		private readonly JobCardStore _store = new JobCardStore ();
		/// <summary>
		/// Taken at the very end of StartNewCard and LoadCard, so it reflects the screen after all
		/// fields, lists and editors are filled.
		/// </summary>
		private string _snapshot = "";
		private JobCardActions _actions = new JobCardActions ();

		/// <summary>
		/// The same list instance is held here and bound to grdTasks, so edits through the grid
		/// land in this list.
		/// </summary>
		private List<JobTaskRow> _tasks = new List<JobTaskRow> ();
		private List<GunsmithDispatchRecord> _gunsmithTrips = new List<GunsmithDispatchRecord> ();

		/// <summary>
		/// Type-specific detail object handed to the editor: built by JobCardRules.NewDetail for a
		/// new card, read from the store for an existing one.
		/// </summary>
		private object _detail;
		/// <summary>
		/// Current editor hosted in pnlDetail. It is disposed when replaced and is cast to
		/// IJobCardDetailEditor, so any control DetailEditors returns must implement that
		/// interface.
		/// </summary>
		private XtraUserControl _editor;
		private bool _isNew;
		/// <summary>
		/// Second comma-separated field of the string returned by NumberPool.GetNextItemNumber,
		/// converted to an int.
		/// </summary>
		private int _poolSlot;
		/// <summary>
		/// True only while ShowCard is filling controls; the finally block lowers it even if
		/// filling throws.
		/// </summary>
		private bool _loading;
		/// <summary>
		/// Raised by CloseQuietly before the deferred Close is posted.
		/// </summary>
		private bool _closingConfirmed;
		private bool? _gunsmithsInUse;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private BarButtonItem bbiSave;
		private BarButtonItem bbiAssign;
		private BarButtonItem bbiComplete;
		private BarButtonItem bbiCloseJob;
		private BarButtonItem bbiDispatch;
		private BarButtonItem bbiQuote;
		private BarButtonItem bbiOrder;
		private BarButtonItem bbiInvoice;
		private BarButtonItem bbiServiceDocket;
		private BarButtonItem bbiGunsmith;
		private BarButtonItem bbiPrint;
		private BarButtonItem bbiPreview;
		private BarButtonItem bbiEmail;
		private BarButtonItem bbiLabel;
		private BarButtonItem bbiDispatchNote;
		private BarButtonItem bbiCustomer;
		private BarButtonItem bbiTask;
		private BarButtonItem bbiRefresh;
		private BarButtonItem bbiCloseForm;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageJobCard;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCard;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDocuments;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOutput;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMore;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
		private LabelControl lblHeader;
		private ComboBoxEdit cboType;
		private ComboBoxEdit cboJobStatus;
		private ComboBoxEdit cboBillType;
		private ComboBoxEdit cboLocation;
		private DateEdit dteRequired;
		private DateEdit dteExpected;
		private SpinEdit spnPriority;
		private CheckEdit chkAlert;
		private TextEdit txtTechnician;
		private TextEdit txtTask;
		private TextEdit txtServiceDocket;
		private TextEdit txtInvoice;
		private ButtonEdit btnCustomer;
		private TextEdit txtCustomerNumber;
		private TextEdit txtIdNumber;
		private TextEdit txtCell;
		private TextEdit txtHomeTel;
		private TextEdit txtWorkTel;
		private TextEdit txtAddress1;
		private TextEdit txtAddress2;
		private TextEdit txtAddress3;
		private TextEdit txtAddress4;
		private TextEdit txtAddressCode;
		private PanelControl pnlDetail;
		private MemoEdit memFault;
		private MemoEdit memRemarks;
		private MemoEdit memCustomerNotes;
		private MemoEdit memExternalCustomer;
		private DevExpress.XtraGrid.GridControl grdTasks;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTasks;
		private GridColumn colTaskDescription;
		private GridColumn colTaskPart;
		private GridColumn colTaskRequired;
		private GridColumn colTaskTechnician;
		private GridColumn colTaskAssigned;
		private GridColumn colTaskCompleted;
		private DevExpress.XtraGrid.GridControl grdParts;
		private DevExpress.XtraGrid.Views.Grid.GridView gvParts;
		private GridColumn colPartNumber;
		private GridColumn colPartDescription;
		private GridColumn colPartRequired;
		private GridColumn colPartUsed;
		private GridColumn colPartSerialised;
		private DevExpress.XtraGrid.GridControl grdQuotes;
		private DevExpress.XtraGrid.Views.Grid.GridView gvQuotes;
		private GridColumn colQuoteNumber;
		private GridColumn colQuoteAccepted;
		private GridColumn colQuoteApplied;
		private DevExpress.XtraGrid.GridControl grdOrders;
		private DevExpress.XtraGrid.Views.Grid.GridView gvOrders;
		private GridColumn colOrderNumber;
		private GridColumn colOrderSupplier;
		private GridColumn colOrderReceived;
		private DevExpress.XtraGrid.GridControl grdGunsmith;
		private DevExpress.XtraGrid.Views.Grid.GridView gvGunsmith;
		private GridColumn colGsName;
		private GridColumn colGsSent;
		private GridColumn colGsStage;
		private GridColumn colGsJob;
		private GridColumn colGsStatus;
		private GridColumn colGsBack;
		private DevExpress.XtraGrid.GridControl grdHistory;
		private DevExpress.XtraGrid.Views.Grid.GridView gvHistory;
		private GridColumn colHistoryDate;
		private GridColumn colHistoryStatus;
		private GridColumn colHistoryUser;
		private GridColumn colHistoryTechnician;
		private GridColumn colHistoryTask;
		private GridColumn colHistoryCompleted;
		private MemoEdit memLog;
		private MemoEdit memNewNote;
		private SimpleButton btnAddNote;
		private DevExpress.XtraLayout.LayoutControlGroup lcgCard;
		private DevExpress.XtraLayout.LayoutControlItem lciHeader;
		private DevExpress.XtraLayout.LayoutControlItem lciType;
		private DevExpress.XtraLayout.LayoutControlItem lciJobStatus;
		private DevExpress.XtraLayout.LayoutControlItem lciBillType;
		private DevExpress.XtraLayout.LayoutControlItem lciLocation;
		private DevExpress.XtraLayout.LayoutControlItem lciRequired;
		private DevExpress.XtraLayout.LayoutControlItem lciExpected;
		private DevExpress.XtraLayout.LayoutControlItem lciPriority;
		private DevExpress.XtraLayout.LayoutControlItem lciAlert;
		private DevExpress.XtraLayout.LayoutControlItem lciTechnician;
		private DevExpress.XtraLayout.LayoutControlItem lciTask;
		private DevExpress.XtraLayout.LayoutControlItem lciServiceDocket;
		private DevExpress.XtraLayout.LayoutControlItem lciInvoice;
		private DevExpress.XtraLayout.LayoutControlGroup lcgCustomer;
		private DevExpress.XtraLayout.LayoutControlItem lciCustomer;
		private DevExpress.XtraLayout.LayoutControlItem lciCustomerNumber;
		private DevExpress.XtraLayout.LayoutControlItem lciIdNumber;
		private DevExpress.XtraLayout.LayoutControlItem lciCell;
		private DevExpress.XtraLayout.LayoutControlItem lciHomeTel;
		private DevExpress.XtraLayout.LayoutControlItem lciWorkTel;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress1;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress2;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress3;
		private DevExpress.XtraLayout.LayoutControlItem lciAddress4;
		private DevExpress.XtraLayout.LayoutControlItem lciAddressCode;
		private DevExpress.XtraLayout.EmptySpaceItem emptyCustomer;
		private DevExpress.XtraLayout.TabbedControlGroup tabMain;
		private DevExpress.XtraLayout.LayoutControlGroup lcgItem;
		private DevExpress.XtraLayout.LayoutControlItem lciDetail;
		private DevExpress.XtraLayout.LayoutControlGroup lcgFault;
		private DevExpress.XtraLayout.LayoutControlItem lciFault;
		private DevExpress.XtraLayout.LayoutControlItem lciRemarks;
		private DevExpress.XtraLayout.LayoutControlItem lciCustomerNotes;
		private DevExpress.XtraLayout.LayoutControlGroup lcgTasks;
		private DevExpress.XtraLayout.LayoutControlItem lciTasks;
		private DevExpress.XtraLayout.LayoutControlItem lciParts;
		private DevExpress.XtraLayout.LayoutControlGroup lcgLinks;
		private DevExpress.XtraLayout.LayoutControlItem lciQuotes;
		private DevExpress.XtraLayout.LayoutControlItem lciOrders;
		private DevExpress.XtraLayout.LayoutControlGroup lcgGunsmith;
		private DevExpress.XtraLayout.LayoutControlItem lciGunsmith;
		private DevExpress.XtraLayout.LayoutControlGroup lcgExternalCustomer;
		private DevExpress.XtraLayout.LayoutControlItem lciExternalCustomer;
		private DevExpress.XtraLayout.LayoutControlGroup lcgHistory;
		private DevExpress.XtraLayout.LayoutControlItem lciHistory;
		private DevExpress.XtraLayout.LayoutControlGroup lcgLog;
		private DevExpress.XtraLayout.LayoutControlItem lciLog;
		private DevExpress.XtraLayout.LayoutControlItem lciNewNote;
		private DevExpress.XtraLayout.LayoutControlItem lciAddNote;
		private BarButtonItem bbiAttachments;
		private MelvinixTasksN.ctrlTaskAttachments attachmentsBox;
		private DevExpress.XtraLayout.LayoutControlGroup lcgAttachments;
		private DevExpress.XtraLayout.LayoutControlItem lciAttachments;

		public frmJobCardN ()
		{
			InitializeComponent ();
			// The chained assignment sets all five string inputs to "", so they are never null
			// unless a caller later assigns null; the invoice path still guards with ?? "" for
			// that case.
			iCustomerNumber = CustomerNumber = IDNumber = iInvoiceNumber = InvoiceNotes = "";
			ApplyIcons ();
		}
		/// <summary>
		/// Read fresh from JobCardUi.CurrentUser on each access; it is stamped as CreateUser on new
		/// cards and passed to MarkOpened and the attachments control.
		/// </summary>
		private string User
		{
			get
			{
				return JobCardUi.CurrentUser;
			}
		}

		private void ApplyIcons ()
		{
		}

		// ------------------------------------------------------------------
		// Open, lists and screens
		// ------------------------------------------------------------------

		private void frmJobCardN_Load (object sender, EventArgs e)
		{
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			// Bill types are added once here; LoadLists refills only the type, status and location
			// combos, so reloading a card leaves this list as it is.
			cboBillType.Properties.Items.AddRange (BillTypes.All);

			try
			{
				// A blank job number books a new card. Otherwise LoadCard runs in opening mode,
				// and a false result means the card is not in the store, so the user is warned and
				// the form closes.
				if (String.IsNullOrWhiteSpace (sJobNumber))
				{
					StartNewCard ();
				}
				else if (!LoadCard (sJobNumber.Trim (), true))
				{
					JobCardUi.Warn (this, "Jobcard " + sJobNumber.Trim () + " wasn't found.");
					CloseQuietly ();
				}
			}
			catch (Exception ex)
			{
				// Any exception while starting or opening a card, including a malformed pool
				// number, is reported and the form closes instead of showing a half-filled card.
				JobCardUi.Error (this, "open the jobcard", ex);
				CloseQuietly ();
			}
		}

		/// <summary>Closes the form from its own Load - the form is still mid-construction, so
		/// only safe once the show has completed.</summary>
		private void CloseQuietly ()
		{
			// The flag is raised before Close is posted, so it is already set when that close
			// runs.
			_closingConfirmed = true;
			BeginInvoke ((Action) this.Close);
		}

		/// <summary>
		/// Each combo is rebuilt from the store, and the card's current value is appended when the
		/// store list lacks it, so an old or retired value still shows. The type list is first
		/// passed through JobCardTypes.ForNewCard.
		/// </summary>
		private void LoadLists (JobCardRecord card)
		{
			Fill (cboType, JobCardTypes.ForNewCard (_store.GetActiveTypes ()), card.JobCardType);
			Fill (cboJobStatus, _store.GetStatusCodes (), card.JobCardStatus);
			Fill (cboLocation, _store.GetLocations (), card.Location);
		}

		/// <summary>
		/// Example: values ["Open","Closed"] with current " waiting " gives
		/// ["Open","Closed","waiting"]; current "open" matches "Open" case-insensitively after
		/// trimming, so nothing is added. A blank current never adds an item.
		/// </summary>
		private static void Fill (ComboBoxEdit combo, List<string> values, string current)
		{
			// Clearing first keeps repeated loads from duplicating items.
			combo.Properties.Items.Clear ();
			// ToList makes a new list, so appending the current value never changes the caller's
			// list.
			var list = values.ToList ();
			if (!String.IsNullOrWhiteSpace (current)
				&& !list.Any (v => String.Equals (v, current.Trim (), StringComparison.OrdinalIgnoreCase)))
			{
				list.Add (current.Trim ());
			}
			combo.Properties.Items.AddRange (list.ToArray ());
		}

		// ------------------------------------------------------------------
		// Build a new card
		// ------------------------------------------------------------------

		private void StartNewCard ()
		{
			// _isNew decides the header wording, the window title and whether ShowCard builds a
			// fresh detail object or reads one from the store.
			_isNew = true;

			// The pool is checked before a number is drawn from it.
			NumberPool.CheckPool (NumberPool.PrefixField.PreFix1, NumberPool.NumberField.LongField1, NumberPool.NumberType.Jobcard);
			// The pool returns one comma-separated string: the first part, trimmed, is the job
			// number, and the second is the slot index. For example "J1001, 7" gives job number
			// "J1001" and slot 7. A string without a second part makes the index throw, which
			// Load's catch turns into an error and a close.
			var poolParts = NumberPool.GetNextItemNumber (NumberPool.NumberType.Jobcard, null).Split (',');
			var jobNumber = poolParts [0].Trim ();
			_poolSlot = Convert.ToInt32 (poolParts [1]);

			// Defaults for a booking: status NEW, Firearm Repair type, Chargeable billing, and
			// both the required and expected dates 30 days from today.
			_card = new JobCardRecord
			{
				JobNumber = jobNumber,
				DateTime = DateTime.Now,
				JobCardType = "Firearm Repair",
				BillType = "Chargeable",
				JobCardStatus = "",
				Status = "NEW",
				Priority = 0,
				Location = "",
				CustReqDate = DateTime.Today.AddDays (30),
				ExpComDate = DateTime.Today.AddDays (30),
				Warehouse = JobCardUi.DefaultWarehouse,
				CreateUser = User,
				Customer_Notes = "",
				Notes = "",
				OrderNumber = ""
			};
			// A customer is looked up only for cards started from a profile or an invoice, and
			// only when a customer number was supplied.
			if (IsFromCustomerProfile || IsFromInvoice)
			{
				if(!String.IsNullOrWhiteSpace(iCustomerNumber)) ApplyCustomer (FindCustomer (iCustomerNumber));
			}
			// The invoice path marks the card as from an invoice, replaces the customer notes with
			// InvoiceNotes and sets a fixed job status, after any customer has been applied.
			if (IsFromInvoice)
			{
				_card.IsFromInvoice = true;
				_card.InvoiceNumber = (iInvoiceNumber ?? "").Trim ();
				_card.Customer_Notes = InvoiceNotes ?? "";
				_card.JobCardStatus = "BUILD M21 RIFLE";
			}

			// From here the form refers to the pool number. Lists are filled before ShowCard sets
			// the combo values, and attachments start empty through ShowNew because no stored card
			// exists yet.
			sJobNumber = jobNumber;
			LoadLists (_card);
			ShowCard ();
			attachmentsBox.ShowNew (User);
			_snapshot = Snapshot ();
		}

		// ------------------------------------------------------------------
		// Load a card
		// ------------------------------------------------------------------

		/// <summary>Opens a card and logs the open.</summary>
		private bool LoadCard (string jobNumber, bool opening)
		{
			// In opening mode the existence check comes first, so a missing card returns false
			// before it is marked opened or any quotation is applied.
			if (opening)
			{
				if (_store.GetJobCard (jobNumber) == null) { return false; }

				_store.MarkOpened (jobNumber, User);

				// An accepted quotation fills the card's tasks and parts in.
				var applied = _store.ApplyAcceptedQuotes (jobNumber);
				// The message is pluralised from the count, e.g. two applied quotes read "The
				// accepted quotations A, B were added...".
				if (applied.Count > 0)
				{
					JobCardUi.Info (this, "The accepted quotation" + (applied.Count == 1 ? " " : "s ") + String.Join (", ", applied) + " were added to this jobcard's tasks and parts.");
				}
			}

			// The card is read again after marking and applying quotes, so the record shown
			// includes those changes; a null here also returns false.
			_card = _store.GetJobCard (jobNumber);
			if (_card == null) { return false; }

			// _isNew is cleared before ShowCard so the header, title and detail editor treat the
			// card as saved. Linked grids load before the fields, and the snapshot is taken last.
			_isNew = false;
			sJobNumber = _card.JobNumber;
			LoadLists (_card);
			LoadLinkedData ();
			ShowCard ();
			ShowAttachments ();
			_snapshot = Snapshot ();
			return true;
		}

		// ------------------------------------------------------------------
		// Attachments
		// ------------------------------------------------------------------

		/// <summary>Shows the card's files.</summary>
		private void ShowAttachments ()
		{
			try
			{
				// The host ties the control to this store and job number, and _actions.Save is
				// handed over as a callback. A failure is only traced, so the card still opens
				// without attachments.
				attachmentsBox.ShowHost (new JobCardAttachmentHost (_store, _card.JobNumber), User, true, _actions.Save);
			}
			catch (Exception ex)
			{
				Trace.WriteLine ("BralaTia attachments unavailable: " + ex.Message);
			}
		}

		private void bbiAttachments_ItemClick (object sender, ItemClickEventArgs e)
		{
			// The tab is switched first so the files added from the dialog are visible at once.
			tabMain.SelectedTabPage = lcgAttachments;
			attachmentsBox.AddFromFileDialog ();
		}

		private void LoadLinkedData ()
		{
			// Each grid is rebound to a fresh list from the store on every call. Tasks and
			// gunsmith dispatches are also kept in fields as the same instances the grids show.
			_tasks = _store.GetTasks (_card.JobNumber);
			grdTasks.DataSource = _tasks;
			grdParts.DataSource = _store.GetParts (_card.JobNumber);
			grdQuotes.DataSource = _store.GetQuotes (_card.JobNumber);
			grdOrders.DataSource = _store.GetOrders (_card.JobNumber);
			grdHistory.DataSource = _store.GetStatusHistory (_card.JobNumber);
			_gunsmithTrips = _store.GetDispatches (_card.JobNumber);
			grdGunsmith.DataSource = _gunsmithTrips;
			txtServiceDocket.EditValue = _store.GetServiceDocketNumber (_card.JobNumber);
		}

		// ------------------------------------------------------------------
		// Show a card
		// ------------------------------------------------------------------

		private void ShowCard ()
		{
			// _loading stays true for the whole fill and is reset in finally, even when a step
			// throws.
			_loading = true;
			try
			{
				var card = _card;

				// Normalize may return null, in which case the stored type string is shown
				// unchanged.
				cboType.EditValue = JobCardTypes.Normalize (card.JobCardType) ?? card.JobCardType;
				cboJobStatus.EditValue = card.JobCardStatus;
				// A blank bill type is displayed as Chargeable, and a null priority as 0.
				cboBillType.EditValue = String.IsNullOrWhiteSpace (card.BillType) ? "Chargeable" : card.BillType;
				cboLocation.EditValue = card.Location;

				dteRequired.EditValue = card.CustReqDate;
				dteExpected.EditValue = card.ExpComDate;
				spnPriority.Value = card.Priority.GetValueOrDefault ();
				chkAlert.Checked = card.Alert;

				// Clean trims these free-text fields and blanks the literal placeholder None.
				txtTechnician.EditValue = Clean (card.Technician);
				txtTask.EditValue = Clean (card.LabourDescription);
				// The invoice box shows the number only when JobCardRules.HasInvoice accepts it;
				// otherwise it is left empty.
				txtInvoice.EditValue = JobCardRules.HasInvoice (card.InvoiceNumber) ? card.InvoiceNumber : "";
				btnCustomer.EditValue = card.CustomerName;
				txtCustomerNumber.EditValue = card.CustomerNumber;
				// The ID number box displays the card's OrderNumber field.
				txtIdNumber.EditValue = Clean (card.OrderNumber);
				txtCell.EditValue = card.TelCellNumber;
				txtHomeTel.EditValue = card.TelHomeNumber;
				txtWorkTel.EditValue = card.TelWorkNumber;
				txtAddress1.EditValue = card.Address1;
				txtAddress2.EditValue = card.Address2;
				txtAddress3.EditValue = card.Address3;
				txtAddress4.EditValue = card.Address4;
				txtAddressCode.EditValue = card.AddressCode;

				memFault.EditValue = Clean (card.Fault);
				memRemarks.EditValue = Clean (card.Remarks);
				memCustomerNotes.EditValue = card.Customer_Notes;
				memLog.EditValue = card.Notes;

				string externalCustomer = GunsmithRules.ExternalCustomerInfo (card);
				memExternalCustomer.EditValue = externalCustomer;
				// A null external-customer text hides the whole group; any non-null string, even
				// an empty one, shows it.
				lcgExternalCustomer.Visibility = externalCustomer == null
					? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
					: DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				lciIdNumber.Text = GunsmithRules.IsBookedByBranch (card) ? "Branch job" : "ID number";

				ShowHeader ();
				// New cards get a detail object built from type, number, customer and invoice
				// flag; saved cards read theirs from the store by type and number. ApplyActions
				// runs last, once every value is in place.
				ShowDetailEditor ( _isNew ? JobCardRules.NewDetail (card.JobCardType, card.JobNumber, card.CustomerNumber, card.IsFromInvoice) : _store.GetDetail(card.JobCardType,card.JobNumber));
				ApplyActions ();
			}
			finally
			{
				_loading = false;
			}
		}

		/// <summary>
		/// Examples: null gives "", " none " gives "", and " Glock " gives "Glock".
		/// </summary>
		private static string Clean (string value)
		{
			value = (value ?? "").Trim ();
			return String.Equals (value, "None", StringComparison.OrdinalIgnoreCase) ? "" : value;
		}

		private void ShowHeader ()
		{
			var card = _card;
			// The status colour's red, green and blue parts are written into the label's color tag
			// as "R,G,B".
			var statusColor = JobCardUi.StatusColor (card.Status);
			// Unsaved cards show NOT SAVED YET instead of their stored status.
			string statusName = _isNew ? "NOT SAVED YET" : JobStatus.Normalize (card.Status);
			string booked = card.DateTime.HasValue ? card.DateTime.Value.ToString ("d MMM yyyy HH:mm") : "";

			// The booked date uses day, short month name, year and 24-hour time. The date, creator
			// and invoice parts are each left out when they are absent.
			lblHeader.Text =
				"<size=+3><b>Job " + card.JobNumber + "</b></size>   " +
				"<color=" + statusColor.R + "," + statusColor.G + "," + statusColor.B + "><b>" + statusName + "</b></color>" +
				(booked.Length > 0 ? "   booked " + booked : "") +
				(String.IsNullOrWhiteSpace (card.CreateUser) ? "" : " by " + card.CreateUser) +
				(card.IsFromInvoice ? "   (from invoice " + card.InvoiceNumber + ")" : "");

			// The title reads "New jobcard" or "Jobcard" plus the number, with the trimmed
			// customer name appended only when one is set.
			this.Text = (_isNew ? "New jobcard " : "Jobcard ") + card.JobNumber + (String.IsNullOrWhiteSpace (card.CustomerName) ? "" : " - " + card.CustomerName.Trim ());
		}

		// ------------------------------------------------------------------
		// Detail editors
		// ------------------------------------------------------------------

		private void ShowDetailEditor (object detail)
		{
			_detail = detail;
			var previous = _editor;
			// The editor is chosen by card type and may be null, in which case the panel is left
			// empty.
			_editor = DetailEditors.For (_card.JobCardType);

			// Layout is suspended while the editor is swapped. The old editor is removed from the
			// panel before it is disposed.
			pnlDetail.SuspendLayout ();
			pnlDetail.Controls.Clear ();
			if (previous != null) previous.Dispose ();

			// The new editor fills the panel and is given the detail, the card and true for its
			// last argument; it must implement IJobCardDetailEditor or the cast throws.
			if (_editor != null)
			{
				_editor.Dock = DockStyle.Fill;
				pnlDetail.Controls.Add (_editor);
				((IJobCardDetailEditor) _editor).ShowDetail (_detail, _card, true);
			}
			pnlDetail.ResumeLayout ();
		}
	}
}
