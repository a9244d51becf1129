/*
 * Edits the firearm-repair part of a job card. ShowDetail copies a FirearmRepairDetail into the
 * editors, and ReadDetail writes the editors back into that same object. The type list drives the
 * calibre list, and the make drives the model list. Any code that sets type or make raises
 * _loading first, so the change handlers don't rebuild lists mid-load. The makes dialog, the
 * add-model dialog and the licence picker each either write to the lookup tables or fill the
 * firearm fields. Afterwards they refresh the affected lists.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using BralaTia.Data;

namespace BralaTia
{
    /// <summary>
    /// The job card editor for a firearm repair: the firearm on site, its licence, the
    /// accessories taken in, and the pick-from-licence / add-a-model flows.
    ///
    /// The controls are built in code and laid out in a LayoutControl. The type and make
    /// lists and the models are read through LINQ to SQL.
    /// </summary>
    public class ctrlFirearmRepairN : DevExpress.XtraEditors.XtraUserControl, IJobCardDetailEditor
    {
        /// <summary>
        /// The object shown and later returned by ReadDetail. It starts empty, so ReadDetail works
        /// even before ShowDetail has been called.
        /// </summary>
        private FirearmRepairDetail _detail = new FirearmRepairDetail();
        /// <summary>
        /// The job card passed to ShowDetail; the licence picker reads its customer from here. It
        /// stays null until ShowDetail runs.
        /// </summary>
        private JobCardRecord _card;
        /// <summary>
        /// While true, the type and make EditValueChanged handlers do nothing, so each list is
        /// rebuilt once, explicitly, in the right order.
        /// </summary>
        private bool _loading;

        public ctrlFirearmRepairN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every editor from the detail, then locks or unlocks them all according to
        /// editable.
        /// </summary>
        public void ShowDetail(object detail, JobCardRecord card, bool editable)
        {
            // If detail is not a FirearmRepairDetail (including null), a blank one is used.
            // Otherwise the caller's object is kept, so ReadDetail later changes that same
            // instance.
            _detail = detail as FirearmRepairDetail ?? new FirearmRepairDetail();
            _card = card;

            _loading = true;
            try
            {
                // The type and make lists are reloaded from the database on every call, so lookup
                // edits made elsewhere show up.
                LoadLists();

                txtSerial.EditValue = _detail.SerialNumber;
                cboType.EditValue = _detail.ProductType;
                // The calibre list is built from the type just set, before the calibre is
                // assigned, so the dropdown offers that type's calibres.
                LoadCalibres();
                cboMake.EditValue = _detail.Make;
                // The same ordering is used for models: the make is set, the models are loaded,
                // and only then is the model assigned.
                LoadModels();
                cboModel.EditValue = _detail.Model;
                cboCalibre.EditValue = _detail.Calibre;
                btnLicence.EditValue = _detail.OwnerLicenseNumber;
                dteIssued.EditValue = _detail.LicenseIssueDate;
                dteExpires.EditValue = _detail.LicenseExpiryDate;

                chkMagazines.Checked = _detail.Magazines;
                // A null quantity shows as 0, so ReadDetail will save 0 rather than null.
                spnMagQty.Value = _detail.MagQty ?? 0;
                chkSwivel.Checked = _detail.Swivel;
                chkSling.Checked = _detail.Sling;
                chkRifleBag.Checked = _detail.Riflebag;
                chkSilencer.Checked = _detail.Silencer;
                chkScope.Checked = _detail.Scope;
                txtScopeType.EditValue = _detail.ScopeType;
                txtScopeSerial.EditValue = _detail.ScopeSerialNumber;
                memOther.EditValue = _detail.Other;
            }
            finally
            {
                // The finally block clears the flag even if a lookup query throws, so the change
                // handlers keep working afterwards.
                _loading = false;
            }

            // Read-only covers the editors only. The licence ellipsis and the two plain buttons
            // are not editors, so they are disabled separately below.
            DetailEditors.SetReadOnly(!editable, txtSerial, cboType, cboMake, cboModel, cboCalibre, btnLicence, dteIssued,
                dteExpires, chkMagazines, spnMagQty, chkSwivel, chkSling, chkRifleBag, chkSilencer, chkScope,
                txtScopeType, txtScopeSerial, memOther);

            btnLicence.Properties.Buttons[0].Enabled = editable;
            btnMakes.Enabled = btnAddModel.Enabled = editable;
        }

        /// <summary>
        /// Writes the current editor values into _detail and returns it. Nothing is validated here;
        /// text goes through DetailEditors.Text and dates through DetailEditors.Date.
        /// </summary>
        public object ReadDetail()
        {
            _detail.SerialNumber = DetailEditors.Text(txtSerial);
            _detail.ProductType = DetailEditors.Text(cboType);
            _detail.Make = DetailEditors.Text(cboMake);
            _detail.Model = DetailEditors.Text(cboModel);
            _detail.Calibre = DetailEditors.Text(cboCalibre);
            _detail.OwnerLicenseNumber = DetailEditors.Text(btnLicence);
            _detail.LicenseIssueDate = DetailEditors.Date(dteIssued);
            _detail.LicenseExpiryDate = DetailEditors.Date(dteExpires);

            _detail.Magazines = chkMagazines.Checked;
            // spnMagQty is whole-number only and capped at 99, so the value fits a short.
            _detail.MagQty = (short)spnMagQty.Value;
            _detail.Swivel = chkSwivel.Checked;
            _detail.Sling = chkSling.Checked;
            _detail.Riflebag = chkRifleBag.Checked;
            _detail.Silencer = chkSilencer.Checked;
            _detail.Scope = chkScope.Checked;
            _detail.ScopeType = DetailEditors.Text(txtScopeType);
            _detail.ScopeSerialNumber = DetailEditors.Text(txtScopeSerial);
            _detail.Other = DetailEditors.Text(memOther);

            return _detail;
        }

        /// <summary>The type and make lists, from the lookup tables.</summary>
        private void LoadLists()
        {
            // One data context per call, disposed at the end of the block once both lists are
            // filled.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                cboType.Properties.Items.Clear();
                // Nulls are dropped and the values sorted in the query. Trimming runs in memory
                // after ToList, and Distinct then merges entries that differed only by spaces, for
                // example "Rifle " and "Rifle".
                cboType.Properties.Items.AddRange(db.FATypes.Select(x => x.FAType1).Where(x => x != null)
                    .OrderBy(x => x).ToList().Select(x => x.Trim()).Distinct().ToArray());

                cboMake.Properties.Items.Clear();
                cboMake.Properties.Items.AddRange(db.FAMakes.Select(x => x.Make).Where(x => x != null)
                    .OrderBy(x => x).ToList().Select(x => x.Trim()).Distinct().ToArray());
            }
        }

        /// <summary>The calibres valid for the selected type.</summary>
        private void LoadCalibres()
        {
            // An empty type leaves the calibre list cleared and empty.
            string type = DetailEditors.Text(cboType);
            cboCalibre.Properties.Items.Clear();
            if (type.Length == 0)
                return;

            // Calibres come from the inventory rules for the type. Null or blank calibres are
            // dropped and trimmed duplicates merged.
            cboCalibre.Properties.Items.AddRange(MelvinixCore.Inventories.GetCalByFaType(type)
                .Select(x => (x.Calibre ?? "").Trim()).Where(x => x.Length > 0).Distinct().ToArray());
        }

        /// <summary>The models valid for the selected make.</summary>
        private void LoadModels()
        {
            // An empty make leaves the model list cleared and empty.
            string make = DetailEditors.Text(cboMake);
            cboModel.Properties.Items.Clear();
            if (make.Length == 0)
                return;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The match ignores case and trailing spaces on the stored brand. A brand stored
                // as "Beretta " matches a selected make of "BERETTA". Models are sorted in the
                // query, then trimmed, de-blanked and de-duplicated in memory.
                cboModel.Properties.Items.AddRange(db.FAModels
                    .Where(x => x.Brand.Trim().ToUpper() == make.ToUpper())
                    .Select(x => x.Model).OrderBy(x => x).ToList()
                    .Select(x => (x ?? "").Trim()).Where(x => x.Length > 0).Distinct().ToArray());
            }
        }

        /// <summary>
        /// User changes reload the dependent list. Loads done by code reload it explicitly instead.
        /// </summary>
        private void cboType_EditValueChanged(object sender, EventArgs e) { if (!_loading) LoadCalibres(); }
        private void cboMake_EditValueChanged(object sender, EventArgs e) { if (!_loading) LoadModels(); }

        /// <summary>Opens the lookup maintainer, then reloads the lists.</summary>
        private void btnMakes_Click(object sender, EventArgs e)
        {
            // The dialog is modal. The lists are reloaded only after it closes, whatever the user
            // did inside.
            using (MelvinixFAC.frmMaintainLookups form = new MelvinixFAC.frmMaintainLookups())
            {
                form.ShowDialog(this);
            }

            // LoadLists clears the make items, so the current text is kept and put back. The flag
            // stops that reassignment from rebuilding the model list, and is cleared however the
            // reload ends.
            string make = DetailEditors.Text(cboMake);
            _loading = true;
            try
            {
                LoadLists();
                cboMake.EditValue = make;
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "reload the firearm lookups", ex);
            }
            finally
            {
                _loading = false;
            }
        }

        /// <summary>Adds a model to the models table for the selected make.</summary>
        private void btnAddModel_Click(object sender, EventArgs e)
        {
            string make = DetailEditors.Text(cboMake);
            if (make.Length == 0)
            {
                JobCardUi.Warn(this, "Pick a make before adding a model.");
                return;
            }

            MelvinixFAC.DataItem item = new MelvinixFAC.DataItem();
            MelvinixFAC.UserControls.ctrlAddNewModelcs addModel = new MelvinixFAC.UserControls.ctrlAddNewModelcs(item);

            // The new-model control fills item. Nothing is inserted unless the user presses OK and
            // the name is not blank.
            if (XtraDialog.Show(this, addModel, "Add a " + make + " model", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK ||
                string.IsNullOrWhiteSpace(item.NewModel))
            {
                return;
            }

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The row is stored under the make exactly as selected, with the model name
                    // trimmed and marked active.
                    db.FAModels.InsertOnSubmit(new FAModel { Brand = make, Model = item.NewModel.Trim(), IsActive = true });
                    db.SubmitChanges();
                }

                // The list is reloaded from the database so the new model appears, and then it is
                // selected. This runs without the flag, so no other list is touched.
                LoadModels();
                cboModel.EditValue = item.NewModel.Trim();
            }
            catch (Exception ex)
            {
                JobCardUi.Error(this, "add the model", ex);
            }
        }

        /// <summary>Picks the firearm off the customer's licence, filling the firearm and licence fields.</summary>
        private void btnLicence_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The picker needs a customer number. Without a card or number it warns and stops.
            if (_card == null || string.IsNullOrWhiteSpace(_card.CustomerNumber))
            {
                JobCardUi.Warn(this, "Pick the customer first.");
                return;
            }

            using (MelvinixFAC.frmCustFALicence form = new MelvinixFAC.frmCustFALicence())
            {
                form.CustomerNumber = _card.CustomerNumber;
                // The picker is also given the customer's ID number, worked out by GunsmithRules
                // from the card.
                form.IDNumber = GunsmithRules.CustomerIdNumber(_card);
                form.AllowSelect = true;
                form.ShowDialog(this);

                // A closed picker with no chosen licence changes nothing.
                if (!form.LicenseSelected || form.SelectedLicense == null)
                    return;

                CustFALicense license = form.SelectedLicense;

                // This follows the same type-then-calibres and make-then-models order as
                // ShowDetail. Only firearm and licence fields are replaced; accessories keep their
                // values.
                _loading = true;
                try
                {
                    txtSerial.EditValue = license.SerialNumber;
                    cboType.EditValue = license.FAType;
                    LoadCalibres();
                    cboMake.EditValue = license.FAMake;
                    LoadModels();
                    cboModel.EditValue = license.FAModel;
                    cboCalibre.EditValue = license.FACalibre;
                    btnLicence.EditValue = license.LicenseNumber;
                    // Licence dates are converted with DetailEditors.AsDate before they reach the
                    // date editors.
                    dteIssued.EditValue = DetailEditors.AsDate(license.IssueDate);
                    dteExpires.EditValue = DetailEditors.AsDate(license.ExpiryDate);
                }
                finally
                {
                    _loading = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer-equivalent code
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraEditors.TextEdit txtSerial;
        /// <summary>
        /// The type combo blocks typing, so only listed types can be chosen. The make and model
        /// combos accept free text.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.ComboBoxEdit cboMake;
        private DevExpress.XtraEditors.SimpleButton btnMakes;
        private DevExpress.XtraEditors.ComboBoxEdit cboModel;
        private DevExpress.XtraEditors.SimpleButton btnAddModel;
        private DevExpress.XtraEditors.ComboBoxEdit cboCalibre;
        /// <summary>
        /// The text stays editable up to 50 characters; its ellipsis button opens the licence
        /// picker.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit btnLicence;
        private DevExpress.XtraEditors.DateEdit dteIssued;
        private DevExpress.XtraEditors.DateEdit dteExpires;
        private DevExpress.XtraEditors.CheckEdit chkMagazines;
        private DevExpress.XtraEditors.CheckEdit chkSwivel;
        private DevExpress.XtraEditors.CheckEdit chkSling;
        private DevExpress.XtraEditors.CheckEdit chkRifleBag;
        private DevExpress.XtraEditors.CheckEdit chkSilencer;
        private DevExpress.XtraEditors.CheckEdit chkScope;
        private DevExpress.XtraEditors.SpinEdit spnMagQty;
        private DevExpress.XtraEditors.TextEdit txtScopeType;
        private DevExpress.XtraEditors.TextEdit txtScopeSerial;
        private DevExpress.XtraEditors.MemoEdit memOther;
        private DevExpress.XtraLayout.LayoutControlItem lciSerial;
        private DevExpress.XtraLayout.LayoutControlItem lciType;
        private DevExpress.XtraLayout.LayoutControlItem lciMake;
        private DevExpress.XtraLayout.LayoutControlItem lciMakes;
        private DevExpress.XtraLayout.LayoutControlItem lciModel;
        private DevExpress.XtraLayout.LayoutControlItem lciAddModel;
        private DevExpress.XtraLayout.LayoutControlItem lciCalibre;
        private DevExpress.XtraLayout.LayoutControlItem lciLicence;
        private DevExpress.XtraLayout.LayoutControlItem lciIssued;
        private DevExpress.XtraLayout.LayoutControlItem lciExpires;
        private DevExpress.XtraLayout.LayoutControlGroup lcgAccessories;
        private DevExpress.XtraLayout.LayoutControlItem lciMagazines;
        private DevExpress.XtraLayout.LayoutControlItem lciSwivel;
        private DevExpress.XtraLayout.LayoutControlItem lciSling;
        private DevExpress.XtraLayout.LayoutControlItem lciRifleBag;
        private DevExpress.XtraLayout.LayoutControlItem lciSilencer;
        private DevExpress.XtraLayout.LayoutControlItem lciScope;
        private DevExpress.XtraLayout.LayoutControlItem lciMagQty;
        private DevExpress.XtraLayout.LayoutControlItem lciScopeType;
        private DevExpress.XtraLayout.LayoutControlItem lciScopeSerial;
        private DevExpress.XtraLayout.LayoutControlItem lciOther;
        /// <summary>
        /// Fills the height left under the accessories group in the root layout.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptyFirearm;

        /// <summary>Builds the runtime controls and lays them out.</summary>
        private void InitializeComponent()
        {
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            txtSerial = new DevExpress.XtraEditors.TextEdit();
            cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            cboMake = new DevExpress.XtraEditors.ComboBoxEdit();
            btnMakes = new DevExpress.XtraEditors.SimpleButton();
            cboModel = new DevExpress.XtraEditors.ComboBoxEdit();
            btnAddModel = new DevExpress.XtraEditors.SimpleButton();
            cboCalibre = new DevExpress.XtraEditors.ComboBoxEdit();
            btnLicence = new DevExpress.XtraEditors.ButtonEdit();
            dteIssued = new DevExpress.XtraEditors.DateEdit();
            dteExpires = new DevExpress.XtraEditors.DateEdit();
            chkMagazines = new DevExpress.XtraEditors.CheckEdit();
            chkSwivel = new DevExpress.XtraEditors.CheckEdit();
            chkSling = new DevExpress.XtraEditors.CheckEdit();
            chkRifleBag = new DevExpress.XtraEditors.CheckEdit();
            chkSilencer = new DevExpress.XtraEditors.CheckEdit();
            chkScope = new DevExpress.XtraEditors.CheckEdit();
            spnMagQty = new DevExpress.XtraEditors.SpinEdit();
            txtScopeType = new DevExpress.XtraEditors.TextEdit();
            txtScopeSerial = new DevExpress.XtraEditors.TextEdit();
            memOther = new DevExpress.XtraEditors.MemoEdit();
            lciSerial = new DevExpress.XtraLayout.LayoutControlItem();
            lciType = new DevExpress.XtraLayout.LayoutControlItem();
            lciMake = new DevExpress.XtraLayout.LayoutControlItem();
            lciMakes = new DevExpress.XtraLayout.LayoutControlItem();
            lciModel = new DevExpress.XtraLayout.LayoutControlItem();
            lciAddModel = new DevExpress.XtraLayout.LayoutControlItem();
            lciCalibre = new DevExpress.XtraLayout.LayoutControlItem();
            lciLicence = new DevExpress.XtraLayout.LayoutControlItem();
            lciIssued = new DevExpress.XtraLayout.LayoutControlItem();
            lciExpires = new DevExpress.XtraLayout.LayoutControlItem();
            lcgAccessories = new DevExpress.XtraLayout.LayoutControlGroup();
            lciMagazines = new DevExpress.XtraLayout.LayoutControlItem();
            lciSwivel = new DevExpress.XtraLayout.LayoutControlItem();
            lciSling = new DevExpress.XtraLayout.LayoutControlItem();
            lciRifleBag = new DevExpress.XtraLayout.LayoutControlItem();
            lciSilencer = new DevExpress.XtraLayout.LayoutControlItem();
            lciScope = new DevExpress.XtraLayout.LayoutControlItem();
            lciMagQty = new DevExpress.XtraLayout.LayoutControlItem();
            lciScopeType = new DevExpress.XtraLayout.LayoutControlItem();
            lciScopeSerial = new DevExpress.XtraLayout.LayoutControlItem();
            lciOther = new DevExpress.XtraLayout.LayoutControlItem();
            emptyFirearm = new DevExpress.XtraLayout.EmptySpaceItem();

            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboMake.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboCalibre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnLicence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dteIssued.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dteExpires.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkMagazines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkSwivel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkSling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkRifleBag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkSilencer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkScope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spnMagQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtScopeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtScopeSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMake)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMakes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciAddModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCalibre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciLicence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciIssued)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciExpires)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgAccessories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMagazines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSwivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciRifleBag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSilencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciScope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMagQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciScopeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciScopeSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptyFirearm)).BeginInit();
            SuspendLayout();

            // layoutControl
            layoutControl.Controls.Add(txtSerial);
            layoutControl.Controls.Add(cboType);
            layoutControl.Controls.Add(cboMake);
            layoutControl.Controls.Add(btnMakes);
            layoutControl.Controls.Add(cboModel);
            layoutControl.Controls.Add(btnAddModel);
            layoutControl.Controls.Add(cboCalibre);
            layoutControl.Controls.Add(btnLicence);
            layoutControl.Controls.Add(dteIssued);
            layoutControl.Controls.Add(dteExpires);
            layoutControl.Controls.Add(chkMagazines);
            layoutControl.Controls.Add(chkSwivel);
            layoutControl.Controls.Add(chkSling);
            layoutControl.Controls.Add(chkRifleBag);
            layoutControl.Controls.Add(chkSilencer);
            layoutControl.Controls.Add(chkScope);
            layoutControl.Controls.Add(spnMagQty);
            layoutControl.Controls.Add(txtScopeType);
            layoutControl.Controls.Add(txtScopeSerial);
            layoutControl.Controls.Add(memOther);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutRoot;
            layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            layoutControl.Size = new System.Drawing.Size(760, 360);
            layoutControl.TabIndex = 0;

            // txtSerial
            txtSerial.Location = new System.Drawing.Point(12, 12);
            txtSerial.Name = "txtSerial";
            txtSerial.Properties.MaxLength = 50;
            txtSerial.Size = new System.Drawing.Size(360, 20);
            txtSerial.StyleController = layoutControl;
            txtSerial.TabIndex = 0;

            // cboType
            cboType.Location = new System.Drawing.Point(382, 12);
            cboType.Name = "cboType";
            cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboType.Size = new System.Drawing.Size(360, 20);
            cboType.StyleController = layoutControl;
            cboType.TabIndex = 1;
            cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboType.EditValueChanged += cboType_EditValueChanged;

            // cboMake
            cboMake.Location = new System.Drawing.Point(12, 36);
            cboMake.Name = "cboMake";
            cboMake.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboMake.Size = new System.Drawing.Size(274, 22);
            cboMake.StyleController = layoutControl;
            cboMake.TabIndex = 2;
            cboMake.EditValueChanged += cboMake_EditValueChanged;

            // btnMakes
            btnMakes.Location = new System.Drawing.Point(296, 36);
            btnMakes.Name = "btnMakes";
            btnMakes.Size = new System.Drawing.Size(75, 22);
            btnMakes.StyleController = layoutControl;
            btnMakes.TabIndex = 3;
            btnMakes.Text = "Makes...";
            btnMakes.Click += btnMakes_Click;

            // cboModel
            cboModel.Location = new System.Drawing.Point(381, 36);
            cboModel.Name = "cboModel";
            cboModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboModel.Size = new System.Drawing.Size(274, 22);
            cboModel.StyleController = layoutControl;
            cboModel.TabIndex = 4;

            // btnAddModel
            btnAddModel.Location = new System.Drawing.Point(665, 36);
            btnAddModel.Name = "btnAddModel";
            btnAddModel.Size = new System.Drawing.Size(77, 22);
            btnAddModel.StyleController = layoutControl;
            btnAddModel.TabIndex = 5;
            btnAddModel.Text = "Add model";
            btnAddModel.Click += btnAddModel_Click;

            // cboCalibre
            cboCalibre.Location = new System.Drawing.Point(12, 62);
            cboCalibre.Name = "cboCalibre";
            cboCalibre.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboCalibre.Size = new System.Drawing.Size(360, 20);
            cboCalibre.StyleController = layoutControl;
            cboCalibre.TabIndex = 6;

            // btnLicence
            btnLicence.Location = new System.Drawing.Point(382, 62);
            btnLicence.Name = "btnLicence";
            btnLicence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) });
            btnLicence.Properties.MaxLength = 50;
            btnLicence.Properties.NullValuePrompt = "Pick from the firearm register";
            btnLicence.Size = new System.Drawing.Size(360, 20);
            btnLicence.StyleController = layoutControl;
            btnLicence.TabIndex = 7;
            btnLicence.ButtonClick += btnLicence_ButtonClick;

            // dteIssued
            dteIssued.EditValue = null;
            dteIssued.Location = new System.Drawing.Point(12, 86);
            dteIssued.Name = "dteIssued";
            dteIssued.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteIssued.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteIssued.Size = new System.Drawing.Size(360, 20);
            dteIssued.StyleController = layoutControl;
            dteIssued.TabIndex = 8;

            // dteExpires
            dteExpires.EditValue = null;
            dteExpires.Location = new System.Drawing.Point(382, 86);
            dteExpires.Name = "dteExpires";
            dteExpires.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteExpires.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteExpires.Size = new System.Drawing.Size(360, 20);
            dteExpires.StyleController = layoutControl;
            dteExpires.TabIndex = 9;

            // chkMagazines
            chkMagazines.Location = new System.Drawing.Point(12, 12);
            chkMagazines.Name = "chkMagazines";
            chkMagazines.Properties.Caption = "Magazines";
            chkMagazines.Size = new System.Drawing.Size(109, 20);
            chkMagazines.StyleController = layoutControl;
            chkMagazines.TabIndex = 10;

            // chkSwivel
            chkSwivel.Location = new System.Drawing.Point(131, 12);
            chkSwivel.Name = "chkSwivel";
            chkSwivel.Properties.Caption = "Swivel";
            chkSwivel.Size = new System.Drawing.Size(109, 20);
            chkSwivel.StyleController = layoutControl;
            chkSwivel.TabIndex = 11;

            // chkSling
            chkSling.Location = new System.Drawing.Point(250, 12);
            chkSling.Name = "chkSling";
            chkSling.Properties.Caption = "Sling";
            chkSling.Size = new System.Drawing.Size(109, 20);
            chkSling.StyleController = layoutControl;
            chkSling.TabIndex = 12;

            // chkRifleBag
            chkRifleBag.Location = new System.Drawing.Point(369, 12);
            chkRifleBag.Name = "chkRifleBag";
            chkRifleBag.Properties.Caption = "Rifle bag";
            chkRifleBag.Size = new System.Drawing.Size(109, 20);
            chkRifleBag.StyleController = layoutControl;
            chkRifleBag.TabIndex = 13;

            // chkSilencer
            chkSilencer.Location = new System.Drawing.Point(488, 12);
            chkSilencer.Name = "chkSilencer";
            chkSilencer.Properties.Caption = "Silencer";
            chkSilencer.Size = new System.Drawing.Size(109, 20);
            chkSilencer.StyleController = layoutControl;
            chkSilencer.TabIndex = 14;

            // chkScope
            chkScope.Location = new System.Drawing.Point(607, 12);
            chkScope.Name = "chkScope";
            chkScope.Properties.Caption = "Scope";
            chkScope.Size = new System.Drawing.Size(111, 20);
            chkScope.StyleController = layoutControl;
            chkScope.TabIndex = 15;

            // spnMagQty
            spnMagQty.EditValue = new decimal(new System.Int32[] { 0, 0, 0, 0 });
            spnMagQty.Location = new System.Drawing.Point(12, 36);
            spnMagQty.Name = "spnMagQty";
            spnMagQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spnMagQty.Properties.MaxValue = new decimal(new System.Int32[] { 99, 0, 0, 0 });
            spnMagQty.Properties.IsFloatValue = false;
            spnMagQty.Size = new System.Drawing.Size(133, 20);
            spnMagQty.StyleController = layoutControl;
            spnMagQty.TabIndex = 16;

            // txtScopeType
            txtScopeType.Location = new System.Drawing.Point(155, 36);
            txtScopeType.Name = "txtScopeType";
            txtScopeType.Properties.MaxLength = 100;
            txtScopeType.Size = new System.Drawing.Size(276, 20);
            txtScopeType.StyleController = layoutControl;
            txtScopeType.TabIndex = 17;

            // txtScopeSerial
            txtScopeSerial.Location = new System.Drawing.Point(441, 36);
            txtScopeSerial.Name = "txtScopeSerial";
            txtScopeSerial.Properties.MaxLength = 30;
            txtScopeSerial.Size = new System.Drawing.Size(277, 20);
            txtScopeSerial.StyleController = layoutControl;
            txtScopeSerial.TabIndex = 18;

            // memOther
            memOther.Location = new System.Drawing.Point(12, 60);
            memOther.Name = "memOther";
            memOther.Size = new System.Drawing.Size(706, 50);
            memOther.StyleController = layoutControl;
            memOther.TabIndex = 19;

            // layoutRoot
            layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciSerial, lciType, lciMake, lciMakes, lciModel, lciAddModel, lciCalibre, lciLicence,
                lciIssued, lciExpires, lcgAccessories, emptyFirearm });
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Name = "layoutRoot";
            layoutRoot.Size = new System.Drawing.Size(760, 360);
            layoutRoot.TextVisible = false;

            // lciSerial
            lciSerial.Control = txtSerial;
            lciSerial.Location = new System.Drawing.Point(0, 0);
            lciSerial.Name = "lciSerial";
            lciSerial.Size = new System.Drawing.Size(370, 24);
            lciSerial.Text = "Serial number";
            lciSerial.TextSize = new System.Drawing.Size(81, 13);

            // lciType
            lciType.Control = cboType;
            lciType.Location = new System.Drawing.Point(370, 0);
            lciType.Name = "lciType";
            lciType.Size = new System.Drawing.Size(370, 24);
            lciType.Text = "Firearm type";
            lciType.TextSize = new System.Drawing.Size(75, 13);

            // lciMake
            lciMake.Control = cboMake;
            lciMake.Location = new System.Drawing.Point(0, 24);
            lciMake.Name = "lciMake";
            lciMake.Size = new System.Drawing.Size(284, 26);
            lciMake.Text = "Make";
            lciMake.TextSize = new System.Drawing.Size(50, 13);

            // lciMakes
            lciMakes.Control = btnMakes;
            lciMakes.Location = new System.Drawing.Point(284, 24);
            lciMakes.Name = "lciMakes";
            lciMakes.Size = new System.Drawing.Size(85, 26);
            lciMakes.TextVisible = false;

            // lciModel
            lciModel.Control = cboModel;
            lciModel.Location = new System.Drawing.Point(369, 24);
            lciModel.Name = "lciModel";
            lciModel.Size = new System.Drawing.Size(284, 26);
            lciModel.Text = "Model";
            lciModel.TextSize = new System.Drawing.Size(50, 13);

            // lciAddModel
            lciAddModel.Control = btnAddModel;
            lciAddModel.Location = new System.Drawing.Point(653, 24);
            lciAddModel.Name = "lciAddModel";
            lciAddModel.Size = new System.Drawing.Size(87, 26);
            lciAddModel.TextVisible = false;

            // lciCalibre
            lciCalibre.Control = cboCalibre;
            lciCalibre.Location = new System.Drawing.Point(0, 50);
            lciCalibre.Name = "lciCalibre";
            lciCalibre.Size = new System.Drawing.Size(370, 24);
            lciCalibre.Text = "Calibre";
            lciCalibre.TextSize = new System.Drawing.Size(50, 13);

            // lciLicence
            lciLicence.Control = btnLicence;
            lciLicence.Location = new System.Drawing.Point(370, 50);
            lciLicence.Name = "lciLicence";
            lciLicence.Size = new System.Drawing.Size(370, 24);
            lciLicence.Text = "Licence number";
            lciLicence.TextSize = new System.Drawing.Size(87, 13);

            // lciIssued
            lciIssued.Control = dteIssued;
            lciIssued.Location = new System.Drawing.Point(0, 74);
            lciIssued.Name = "lciIssued";
            lciIssued.Size = new System.Drawing.Size(370, 24);
            lciIssued.Text = "Licence issued";
            lciIssued.TextSize = new System.Drawing.Size(87, 13);

            // lciExpires
            lciExpires.Control = dteExpires;
            lciExpires.Location = new System.Drawing.Point(370, 74);
            lciExpires.Name = "lciExpires";
            lciExpires.Size = new System.Drawing.Size(370, 24);
            lciExpires.Text = "Licence expires";
            lciExpires.TextSize = new System.Drawing.Size(93, 13);

            // lcgAccessories
            lcgAccessories.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciMagazines, lciSwivel, lciSling, lciRifleBag, lciSilencer, lciScope,
                lciMagQty, lciScopeType, lciScopeSerial, lciOther });
            lcgAccessories.Location = new System.Drawing.Point(0, 98);
            lcgAccessories.Name = "lcgAccessories";
            lcgAccessories.Size = new System.Drawing.Size(740, 143);
            lcgAccessories.Text = "Accessories handed in";

            // lciMagazines
            lciMagazines.Control = chkMagazines;
            lciMagazines.Location = new System.Drawing.Point(0, 0);
            lciMagazines.Name = "lciMagazines";
            lciMagazines.Size = new System.Drawing.Size(119, 24);
            lciMagazines.TextVisible = false;

            // lciSwivel
            lciSwivel.Control = chkSwivel;
            lciSwivel.Location = new System.Drawing.Point(119, 0);
            lciSwivel.Name = "lciSwivel";
            lciSwivel.Size = new System.Drawing.Size(119, 24);
            lciSwivel.TextVisible = false;

            // lciSling
            lciSling.Control = chkSling;
            lciSling.Location = new System.Drawing.Point(238, 0);
            lciSling.Name = "lciSling";
            lciSling.Size = new System.Drawing.Size(119, 24);
            lciSling.TextVisible = false;

            // lciRifleBag
            lciRifleBag.Control = chkRifleBag;
            lciRifleBag.Location = new System.Drawing.Point(357, 0);
            lciRifleBag.Name = "lciRifleBag";
            lciRifleBag.Size = new System.Drawing.Size(119, 24);
            lciRifleBag.TextVisible = false;

            // lciSilencer
            lciSilencer.Control = chkSilencer;
            lciSilencer.Location = new System.Drawing.Point(476, 0);
            lciSilencer.Name = "lciSilencer";
            lciSilencer.Size = new System.Drawing.Size(119, 24);
            lciSilencer.TextVisible = false;

            // lciScope
            lciScope.Control = chkScope;
            lciScope.Location = new System.Drawing.Point(595, 0);
            lciScope.Name = "lciScope";
            lciScope.Size = new System.Drawing.Size(121, 24);
            lciScope.TextVisible = false;

            // lciMagQty
            lciMagQty.Control = spnMagQty;
            lciMagQty.Location = new System.Drawing.Point(0, 24);
            lciMagQty.Name = "lciMagQty";
            lciMagQty.Size = new System.Drawing.Size(143, 24);
            lciMagQty.Text = "Magazine qty";
            lciMagQty.TextSize = new System.Drawing.Size(75, 13);

            // lciScopeType
            lciScopeType.Control = txtScopeType;
            lciScopeType.Location = new System.Drawing.Point(143, 24);
            lciScopeType.Name = "lciScopeType";
            lciScopeType.Size = new System.Drawing.Size(286, 24);
            lciScopeType.Text = "Scope type";
            lciScopeType.TextSize = new System.Drawing.Size(62, 13);

            // lciScopeSerial
            lciScopeSerial.Control = txtScopeSerial;
            lciScopeSerial.Location = new System.Drawing.Point(429, 24);
            lciScopeSerial.Name = "lciScopeSerial";
            lciScopeSerial.Size = new System.Drawing.Size(287, 24);
            lciScopeSerial.Text = "Scope serial";
            lciScopeSerial.TextSize = new System.Drawing.Size(75, 13);

            // lciOther
            lciOther.Control = memOther;
            lciOther.Location = new System.Drawing.Point(0, 48);
            lciOther.Name = "lciOther";
            lciOther.Size = new System.Drawing.Size(716, 54);
            lciOther.Text = "Other items";
            lciOther.TextSize = new System.Drawing.Size(69, 13);

            // emptyFirearm
            emptyFirearm.AllowHotTrack = false;
            emptyFirearm.Location = new System.Drawing.Point(0, 241);
            emptyFirearm.Name = "emptyFirearm";
            emptyFirearm.Size = new System.Drawing.Size(740, 99);

            // ctrlFirearmRepairN
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 360);
            Controls.Add(layoutControl);
            Name = "ctrlFirearmRepairN";
            Size = new System.Drawing.Size(760, 360);

            ((System.ComponentModel.ISupportInitialize)(emptyFirearm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciScopeSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciScopeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMagQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciScope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSilencer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciRifleBag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSwivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMagazines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgAccessories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciExpires)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciIssued)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciLicence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCalibre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciAddModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMakes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtScopeSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtScopeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spnMagQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkScope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkSilencer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkRifleBag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkSling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkSwivel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkMagazines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteExpires.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dteIssued.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnLicence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboCalibre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboMake.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutRoot)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
