/*
 * Lists unfinished task rows and lets the user narrow them by technician, open their jobcards and
 * print them. On load the form reads the user's rights once and fills the technician combo, with
 * the `_loading` flag raised so that setting the combo does not start a query. It then calls
 * RefreshList. RefreshList is the only place that queries: changing the combo, Refresh or F5, and
 * closing a jobcard opened from here all lead back to it. RowCellStyle colours cells from the
 * bound WorkInProgressRow each time the grid paints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevXM = DevExpress.XtraEditors.Controls;
using BralaTia.Data;
using static BralaTia.JobCardUi;

namespace BralaTia
{
    /// <summary>
    /// Work in progress: the logged task rows that have not finished yet, across every jobcard.
    /// Filter it by technician (per person or everyone), print it, or open a row's jobcard; the
    /// list is rebuilt when that jobcard closes.
    /// </summary>
    public class frmWorkInProgressN : RibbonForm
    {
        // The combo's "everyone" entry.
        private const string Everyone = "(everyone)";

        // Held for the whole of this form: whether the list can span real technicians and fill
        // in the technician combo.
        private bool _canSeeAll;

        // True while the technician is being filled in, so that selecting (and so firing
        // EditValueChanged) does not query the database before the form is up.
        private bool _loading;

        // Reads the rows and the technician combo.
        private readonly JobCardStore _store = new JobCardStore();

        #region Designer

        public frmWorkInProgressN()
        {
            InitializeComponent();
            SetIcon(bbiOpen, "outlook%20inspired/open");
            SetIcon(bbiRefresh, "dashboards/refreshalldatasources");
            SetIcon(bbiPrint, "outlook%20inspired/print");
            SetIcon(bbiClose, "outlook%20inspired/close");
        }

        #endregion

        #region Loading

        private void frmWorkInProgressN_Load(object sender, EventArgs e)
        {
            // Read once per form instance, so the combo contents and the "across N technicians"
            // part of the summary follow the rights held when the form loaded.
            _canSeeAll = Rights.CanAssign;

            // Setting EditValue below raises EditValueChanged, and the flag makes that handler
            // skip it. That way RefreshList runs once, at the end of Load, and finally clears the
            // flag even if the technician query throws.
            _loading = true;
            try
            {
                if (_canSeeAll)
                {
                    cboTechnician.Properties.Items.Add(Everyone);
                    cboTechnician.Properties.Items.AddRange(_store.GetTechnicians().ToArray());
                    cboTechnician.EditValue = Everyone;

                    // Grouped by technician from the start, so who owes what reads at a glance.
                    colTechnician.GroupIndex = 0;
                    gvWip.ExpandAllGroups();
                }
                else
                {
                    // Nobody else's work is visible to them: the list is their own, full stop.
                    cboTechnician.Properties.Items.Add(CurrentUser);
                    cboTechnician.EditValue = CurrentUser;
                    // The combo holds only the user's own name and cannot be changed, so every
                    // refresh passes that name on.
                    cboTechnician.Properties.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                // Loading still carries on to RefreshList with whatever combo entries were set
                // before the failure.
                Error(this, "load the technicians", ex);
            }
            finally
            {
                _loading = false;
            }

            // This call sits outside the try, so a failed technician load still shows a list.
            RefreshList();
        }

        #endregion

        #region Refreshing

        /// <summary>
        /// Re-run the query with the current technician choice, and put the counts above it.
        /// </summary>
        private void RefreshList()
        {
            try
            {
                // finally restores the default cursor even when the query or binding throws.
                Cursor = Cursors.WaitCursor;

                string chosen = DetailEditors.Text(cboTechnician);
                // The Everyone entry is passed on as null, meaning no single technician. Any other
                // text, including the user's own name, is passed as it stands.
                string technician = chosen == Everyone ? null : chosen;
                string filter = WorkshopRules.WipFilterFor(_canSeeAll, technician, CurrentUser);

                List<WorkInProgressRow> rows = _store.GetWorkInProgress(filter);
                // Each refresh binds a new list in place of the previous one, and the grouping set
                // at load stays in force.
                grdWip.DataSource = rows;
                gvWip.ExpandAllGroups();

                // Anything already past the date the customer needs it.
                int late = rows.Count(r => r.CustReqDate.HasValue && r.CustReqDate.Value.Date < DateTime.Today);

                // The label allows HTML, so the tags render. For example, 3 rows from technicians
                // "A", "a" and "B" with 1 late give "3 tasks in progress across 2 technician(s)"
                // followed by the red late note. With 1 row the text reads "task", and names that
                // differ only in case count once.
                lblSummary.Text = "<b>" + rows.Count + "</b> task" + (rows.Count == 1 ? "" : "s") + " in progress"
                    + (_canSeeAll ? " across <b>" + rows.Select(r => r.Technician).Distinct(StringComparer.OrdinalIgnoreCase).Count() + "</b> technician(s)" : "")
                    + (late > 0 ? "   <color=178,34,34><b>" + late + " past the date the customer needs it</b></color>" : "");
            }
            catch (Exception ex)
            {
                Error(this, "load the work in progress", ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Events

        private void cboTechnician_EditValueChanged(object sender, EventArgs e)
        {
            // Without this guard, filling the combo during Load would query before the form is up.
            if (!_loading) RefreshList();
        }

        private void bbiRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshList();
        }

        // Call the late and flagged jobs out in colour, and bold the days once a task has been
        // on hand for a week or more.
        private void gvWip_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Rows that are not a WorkInProgressRow, such as group rows, are left unstyled.
            WorkInProgressRow row = gvWip.GetRow(e.RowHandle) as WorkInProgressRow;
            if (row == null) return;

            // Only the date part is compared, so a job needed today is not late and one needed
            // yesterday is. This matches the late count in the summary.
            if (e.Column == colRequired && row.CustReqDate.HasValue && row.CustReqDate.Value.Date < DateTime.Today)
                e.Appearance.ForeColor = Color.Firebrick;

            if (e.Column == colJob && row.Alert)
                e.Appearance.ForeColor = Color.Firebrick;

            // Exactly 7 days turns bold, 6 does not.
            if (e.Column == colDays && row.DaysOnTask >= 7)
                e.Appearance.FontStyleDelta = FontStyle.Bold;
        }

        // Double-click a row to open its jobcard, same as choosing Open.
        private void gvWip_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid coordinates
            // before the hit test.
            GridHitInfo hit = gvWip.CalcHitInfo(grdWip.PointToClient(Control.MousePosition));
            // Double-clicks on group rows, headers or empty space open nothing.
            if (!hit.InRow || gvWip.IsGroupRow(hit.RowHandle)) return;
            OpenFocused();
        }

        private void bbiOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFocused();
        }

        // Open the row's jobcard, and refresh the list when it closes.
        private void OpenFocused()
        {
            WorkInProgressRow row = gvWip.GetFocusedRow() as WorkInProgressRow;
            // If no data row is focused, nothing opens.
            if (row == null) return;

            frmJobCardN frm = new frmJobCardN { sJobNumber = row.JobNumber };
            // The jobcard opens without blocking, so this list may already be closed when the
            // jobcard closes, and the IsDisposed check skips the refresh in that case. Each
            // jobcard opened adds its own handler.
            frm.FormClosed += (s, args) => { if (!IsDisposed) RefreshList(); };
            frm.Show();
        }

        private void bbiPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The preview reflects the grid as currently grouped, sorted and filtered.
            grdWip.ShowRibbonPrintPreview();
        }

        private void bbiClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        #endregion

        #region Designer generated

        /// <summary>
        /// Holds designer components so that Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private RibbonControl ribbonControl;
        private BarButtonItem bbiOpen;
        private BarButtonItem bbiRefresh;
        private BarButtonItem bbiPrint;
        private BarButtonItem bbiClose;
        private RibbonPage ribbonPageWip;
        private RibbonPageGroup rpgWip;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private DevExpress.XtraEditors.ComboBoxEdit cboTechnician;
        private DevExpress.XtraEditors.LabelControl lblSummary;
        private DevExpress.XtraGrid.GridControl grdWip;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWip;
        private DevExpress.XtraGrid.Columns.GridColumn colTechnician;
        private DevExpress.XtraGrid.Columns.GridColumn colJob;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colTask;
        private DevExpress.XtraGrid.Columns.GridColumn colSince;
        private DevExpress.XtraGrid.Columns.GridColumn colDays;
        private DevExpress.XtraGrid.Columns.GridColumn colPriority;
        private DevExpress.XtraGrid.Columns.GridColumn colRequired;
        private DevExpress.XtraGrid.Columns.GridColumn colExpected;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private LayoutControlItem lciTechnician;
        private LayoutControlItem lciSummary;
        private LayoutControlItem lciWip;

        /// <summary>
        /// Builds the ribbon's four commands, the combo and summary label in one row, and the grid
        /// below. The grid is read-only, shows a group panel, and has a footer that counts tasks on
        /// the Jobcard column. Each column's FieldName must match a WorkInProgressRow property name
        /// for binding to fill it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl = new RibbonControl();
            this.bbiOpen = new BarButtonItem();
            this.bbiRefresh = new BarButtonItem();
            this.bbiPrint = new BarButtonItem();
            this.bbiClose = new BarButtonItem();
            this.ribbonPageWip = new RibbonPage();
            this.rpgWip = new RibbonPageGroup();
            this.layoutControl = new LayoutControl();
            this.layoutRoot = new LayoutControlGroup();
            this.cboTechnician = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSummary = new DevExpress.XtraEditors.LabelControl();
            this.grdWip = new DevExpress.XtraGrid.GridControl();
            this.gvWip = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTechnician = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSince = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lciTechnician = new LayoutControlItem();
            this.lciSummary = new LayoutControlItem();
            this.lciWip = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWip)).BeginInit();
            this.SuspendLayout();
            //
            // ribbonControl
            //
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbiOpen,
            this.bbiRefresh,
            this.bbiPrint,
            this.bbiClose});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 5;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new RibbonPage[] {
            this.ribbonPageWip});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Size = new System.Drawing.Size(1100, 158);
            //
            // bbiOpen
            //
            this.bbiOpen.Caption = "Open jobcard";
            this.bbiOpen.Id = 1;
            this.bbiOpen.Name = "bbiOpen";
            this.bbiOpen.ItemClick += new ItemClickEventHandler(this.bbiOpen_ItemClick);
            //
            // bbiRefresh
            //
            this.bbiRefresh.Caption = "Refresh";
            this.bbiRefresh.Id = 2;
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.ItemShortcut = new BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbiRefresh.ItemClick += new ItemClickEventHandler(this.bbiRefresh_ItemClick);
            //
            // bbiPrint
            //
            this.bbiPrint.Caption = "Print";
            this.bbiPrint.Id = 3;
            this.bbiPrint.Name = "bbiPrint";
            this.bbiPrint.ItemClick += new ItemClickEventHandler(this.bbiPrint_ItemClick);
            //
            // bbiClose
            //
            this.bbiClose.Caption = "Close";
            this.bbiClose.Id = 4;
            this.bbiClose.Name = "bbiClose";
            this.bbiClose.ItemClick += new ItemClickEventHandler(this.bbiClose_ItemClick);
            //
            // ribbonPageWip
            //
            this.ribbonPageWip.Groups.AddRange(new RibbonPageGroup[] {
            this.rpgWip});
            this.ribbonPageWip.Name = "ribbonPageWip";
            this.ribbonPageWip.Text = "Work in progress";
            //
            // rpgWip
            //
            this.rpgWip.ItemLinks.Add(this.bbiOpen);
            this.rpgWip.ItemLinks.Add(this.bbiRefresh);
            this.rpgWip.ItemLinks.Add(this.bbiPrint);
            this.rpgWip.ItemLinks.Add(this.bbiClose);
            this.rpgWip.Name = "rpgWip";
            this.rpgWip.Text = "Work";
            //
            // layoutControl
            //
            this.layoutControl.Controls.Add(this.cboTechnician);
            this.layoutControl.Controls.Add(this.lblSummary);
            this.layoutControl.Controls.Add(this.grdWip);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 158);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(1100, 540);
            this.layoutControl.TabIndex = 0;
            //
            // cboTechnician
            //
            this.cboTechnician.Location = new System.Drawing.Point(12, 12);
            this.cboTechnician.MenuManager = this.ribbonControl;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Properties.Buttons.AddRange(new DevXM.EditorButton[] {
            new DevXM.EditorButton(DevXM.ButtonPredefines.Combo)});
            this.cboTechnician.Properties.TextEditStyle = DevXM.TextEditStyles.HideTextEditor;
            this.cboTechnician.Size = new System.Drawing.Size(350, 20);
            this.cboTechnician.StyleController = this.layoutControl;
            this.cboTechnician.TabIndex = 0;
            this.cboTechnician.EditValueChanged += new EventHandler(this.cboTechnician_EditValueChanged);
            //
            // lblSummary
            //
            this.lblSummary.Location = new System.Drawing.Point(372, 12);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.AllowHtmlString = true;
            this.lblSummary.Size = new System.Drawing.Size(710, 20);
            this.lblSummary.StyleController = this.layoutControl;
            this.lblSummary.TabIndex = 1;
            this.lblSummary.Text = " ";
            //
            // grdWip
            //
            this.grdWip.Location = new System.Drawing.Point(12, 36);
            this.grdWip.MainView = this.gvWip;
            this.grdWip.MenuManager = this.ribbonControl;
            this.grdWip.Name = "grdWip";
            this.grdWip.Size = new System.Drawing.Size(1070, 492);
            this.grdWip.TabIndex = 2;
            this.grdWip.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWip});
            //
            // gvWip
            //
            this.gvWip.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTechnician,
            this.colJob,
            this.colCustomer,
            this.colType,
            this.colTask,
            this.colSince,
            this.colDays,
            this.colPriority,
            this.colRequired,
            this.colExpected,
            this.colStatus});
            this.gvWip.GridControl = this.grdWip;
            this.gvWip.Name = "gvWip";
            this.gvWip.OptionsBehavior.Editable = false;
            this.gvWip.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvWip.OptionsView.ShowGroupPanel = true;
            this.gvWip.OptionsView.ShowFooter = true;
            this.gvWip.DoubleClick += new EventHandler(this.gvWip_DoubleClick);
            this.gvWip.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvWip_RowCellStyle);
            //
            // colTechnician
            //
            this.colTechnician.Caption = "Technician";
            this.colTechnician.FieldName = "Technician";
            this.colTechnician.Name = "colTechnician";
            this.colTechnician.Visible = true;
            this.colTechnician.VisibleIndex = 0;
            this.colTechnician.Width = 100;
            //
            // colJob
            //
            this.colJob.Caption = "Jobcard";
            this.colJob.FieldName = "JobNumber";
            this.colJob.Name = "colJob";
            this.colJob.Visible = true;
            this.colJob.VisibleIndex = 1;
            this.colJob.Width = 80;
            this.colJob.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "JobNumber", "{0} tasks")});
            //
            // colCustomer
            //
            this.colCustomer.Caption = "Customer";
            this.colCustomer.FieldName = "CustomerName";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Visible = true;
            this.colCustomer.VisibleIndex = 2;
            this.colCustomer.Width = 170;
            //
            // colType
            //
            this.colType.Caption = "Type";
            this.colType.FieldName = "JobCardType";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 3;
            this.colType.Width = 110;
            //
            // colTask
            //
            this.colTask.Caption = "Task";
            this.colTask.FieldName = "Task";
            this.colTask.Name = "colTask";
            this.colTask.Visible = true;
            this.colTask.VisibleIndex = 4;
            this.colTask.Width = 200;
            //
            // colSince
            //
            this.colSince.Caption = "Assigned";
            this.colSince.FieldName = "Since";
            this.colSince.DisplayFormat.FormatString = "g";
            this.colSince.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSince.Name = "colSince";
            this.colSince.Visible = true;
            this.colSince.VisibleIndex = 5;
            this.colSince.Width = 110;
            //
            // colDays
            //
            this.colDays.Caption = "Days";
            this.colDays.FieldName = "DaysOnTask";
            this.colDays.Name = "colDays";
            this.colDays.Visible = true;
            this.colDays.VisibleIndex = 6;
            this.colDays.Width = 50;
            //
            // colPriority
            //
            this.colPriority.Caption = "Priority";
            this.colPriority.FieldName = "Priority";
            this.colPriority.Name = "colPriority";
            this.colPriority.Visible = true;
            this.colPriority.VisibleIndex = 7;
            this.colPriority.Width = 55;
            //
            // colRequired
            //
            this.colRequired.Caption = "Needed by";
            this.colRequired.FieldName = "CustReqDate";
            this.colRequired.DisplayFormat.FormatString = "d";
            this.colRequired.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRequired.Name = "colRequired";
            this.colRequired.Visible = true;
            this.colRequired.VisibleIndex = 8;
            this.colRequired.Width = 80;
            //
            // colExpected
            //
            this.colExpected.Caption = "Expected";
            this.colExpected.FieldName = "ExpComDate";
            this.colExpected.DisplayFormat.FormatString = "d";
            this.colExpected.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpected.Name = "colExpected";
            this.colExpected.Visible = true;
            this.colExpected.VisibleIndex = 9;
            this.colExpected.Width = 80;
            //
            // colStatus
            //
            this.colStatus.Caption = "Progress";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 10;
            this.colStatus.Width = 90;
            //
            // layoutRoot
            //
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new BaseLayoutItem[] {
            this.lciTechnician,
            this.lciSummary,
            this.lciWip});
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new System.Drawing.Size(1100, 540);
            this.layoutRoot.TextVisible = false;
            //
            // lciTechnician
            //
            this.lciTechnician.Control = this.cboTechnician;
            this.lciTechnician.Location = new System.Drawing.Point(0, 0);
            this.lciTechnician.Name = "lciTechnician";
            this.lciTechnician.Size = new System.Drawing.Size(360, 24);
            this.lciTechnician.Text = "Technician";
            this.lciTechnician.TextSize = new System.Drawing.Size(62, 13);
            //
            // lciSummary
            //
            this.lciSummary.Control = this.lblSummary;
            this.lciSummary.Location = new System.Drawing.Point(360, 0);
            this.lciSummary.Name = "lciSummary";
            this.lciSummary.Size = new System.Drawing.Size(720, 24);
            this.lciSummary.TextVisible = false;
            //
            // lciWip
            //
            this.lciWip.Control = this.grdWip;
            this.lciWip.Location = new System.Drawing.Point(0, 24);
            this.lciWip.Name = "lciWip";
            this.lciWip.Size = new System.Drawing.Size(1080, 496);
            this.lciWip.TextVisible = false;
            //
            // frmWorkInProgressN
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 698);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.ribbonControl);
            this.Name = "frmWorkInProgressN";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work in progress";
            this.Load += new EventHandler(this.frmWorkInProgressN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lciWip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTechnician)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTechnician.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
