/*
 * Copies a FirearmBuildDetail into the DevExpress editors and back again. ShowDetail must run
 * first: it keeps the passed detail object, and ReadDetail later overwrites that same object field
 * by field and returns it. The card's status and the editable flag decide which editors are
 * locked. The gunsmith list is reloaded from JobCardStore on every ShowDetail call.
 */
using System;
using BralaTia.Data;

namespace BralaTia {
  public partial class ctrlFirearmBuildN : DevExpress.XtraEditors.XtraUserControl, IJobCardDetailEditor {
    /// <summary>
    /// This default instance lets ReadDetail run before any ShowDetail and return a new detail
    /// instead of throwing.
    /// </summary>
    private FirearmBuildDetail _detail = new FirearmBuildDetail();

    public ctrlFirearmBuildN() {
      InitializeComponent();
    }

    public void ShowDetail(object detail, JobCardRecord card, bool editable) {
      // A null argument, or one that is not a FirearmBuildDetail, falls back to an empty detail,
      // so the editors show blanks.
      _detail = detail as FirearmBuildDetail ?? new FirearmBuildDetail();
      // If loading the gunsmiths fails, the error is reported and the rest of the form still
      // fills; the lookup then has no rows to show.
      try {
        lkpGunsmith.Properties.DataSource = new JobCardStore().GetGunsmiths();
        lkpGunsmith.Properties.DisplayMember = "Name";
        lkpGunsmith.Properties.ValueMember = "ID";
        lkpGunsmith.Properties.PopulateColumns();
        if (lkpGunsmith.Properties.Columns["ID"] != null)
          lkpGunsmith.Properties.Columns["ID"].Visible = false;
      } catch (Exception ex) { JobCardUi.Error(this, "load the gunsmiths", ex); }
      // GunsmithID 0 means no gunsmith, so null leaves the lookup blank (its NullText is empty)
      // instead of searching for ID 0.
      lkpGunsmith.EditValue = _detail.GunsmithID == 0 ? (object)null : _detail.GunsmithID;
      txtBuildRef.EditValue = _detail.BuildReference;
      // Gunsmith job number is display-only: the designer makes its editor read-only and
      // ReadDetail never writes it back.
      txtGsJob.EditValue = _detail.GSJobNumber;
      txtCalibre.EditValue = _detail.Calibre;
      txtBarrelLength.EditValue = _detail.BarrelLength;
      txtBarrelProfile.EditValue = _detail.BarrelProfile;
      txtTwistRate.EditValue = _detail.TwistRate;
      chkFluting.Checked = _detail.BarrelFluting;
      chkThreading.Checked = _detail.ThreadingCap;
      txtHunterType.EditValue = _detail.HunterType;
      txtActionType.EditValue = _detail.ActionType;
      txtStock.EditValue = _detail.StockChassisType;
      txtTrigger.EditValue = _detail.TriggerPreference;
      txtMuzzle.EditValue = _detail.MuzzleDevice;
      txtOptics.EditValue = _detail.OpticsRequirement;
      txtMounts.EditValue = _detail.AccessoryMounts;
      txtFinish.EditValue = _detail.Finish;
      txtSerial.EditValue = _detail.SerialNumber;
      memComponents.EditValue = _detail.ComponentSerials;
      memExtras.EditValue = _detail.OptionalExtras;
      memRequests.EditValue = _detail.AdditionalRequests;
      // Status is compared after JobStatus.Normalize, so these literals must match the normalised
      // form; a null card locks nothing by status.
      bool atGun = card != null && JobStatus.Normalize(card.Status) == "TO GUNSMITH";
      bool completed = card != null && JobStatus.Normalize(card.Status) == "COMPLETE";
      DetailEditors.SetReadOnly(!editable || atGun || completed,
        lkpGunsmith, txtBuildRef, txtCalibre, txtBarrelLength, txtBarrelProfile,
        txtTwistRate, chkFluting, chkThreading, txtHunterType, txtActionType,
        txtStock, txtTrigger, txtMuzzle, txtOptics, txtMounts, txtFinish,
        memComponents, memExtras, memRequests);
      // The serial follows its own rule: when editable is true, COMPLETE leaves it open while TO
      // GUNSMITH locks it.
      txtSerial.Properties.ReadOnly = !editable || atGun;
    }

    public object ReadDetail() {
      // An empty lookup maps back to 0, the same value ShowDetail treats as no gunsmith.
      _detail.GunsmithID = lkpGunsmith.EditValue == null ? 0 : Convert.ToInt32(lkpGunsmith.EditValue);
      _detail.BuildReference = DetailEditors.Text(txtBuildRef);
      _detail.Calibre = DetailEditors.Text(txtCalibre);
      _detail.BarrelLength = DetailEditors.Text(txtBarrelLength);
      _detail.BarrelProfile = DetailEditors.Text(txtBarrelProfile);
      _detail.TwistRate = DetailEditors.Text(txtTwistRate);
      _detail.BarrelFluting = chkFluting.Checked;
      _detail.ThreadingCap = chkThreading.Checked;
      _detail.HunterType = DetailEditors.Text(txtHunterType);
      _detail.ActionType = DetailEditors.Text(txtActionType);
      _detail.StockChassisType = DetailEditors.Text(txtStock);
      _detail.TriggerPreference = DetailEditors.Text(txtTrigger);
      _detail.MuzzleDevice = DetailEditors.Text(txtMuzzle);
      _detail.OpticsRequirement = DetailEditors.Text(txtOptics);
      _detail.AccessoryMounts = DetailEditors.Text(txtMounts);
      _detail.Finish = DetailEditors.Text(txtFinish);
      _detail.SerialNumber = DetailEditors.Text(txtSerial);
      _detail.ComponentSerials = DetailEditors.Text(memComponents);
      _detail.OptionalExtras = DetailEditors.Text(memExtras);
      _detail.AdditionalRequests = DetailEditors.Text(memRequests);
      return _detail;
    }
  }
}
