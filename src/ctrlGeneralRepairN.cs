/*
 * Edits the free-text description of an item for general repair: ShowDetail loads a
 * GeneralRepairDetail into a memo box and sets it read-only if needed, and ReadDetail writes the
 * memo text back into that same object and returns it.
 */
using DevExpress.XtraEditors;
using BralaTia.Data;
using System.Drawing;

namespace BralaTia
{
    public class ctrlGeneralRepairN : XtraUserControl, IJobCardDetailEditor
    {
        System.ComponentModel.IContainer components = null;
        DevExpress.XtraLayout.LayoutControl layoutControl;
        DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        DevExpress.XtraEditors.MemoEdit memItem;
        DevExpress.XtraLayout.LayoutControlItem lciItem;

        GeneralRepairDetail _detail = new GeneralRepairDetail();

        public ctrlGeneralRepairN()
        {
            InitializeComponent();
        }

        public void ShowDetail(object detail, JobCardRecord card, bool editable)
        {
            // Null or any other type is replaced with an empty detail, so ReadDetail never returns
            // null, and a passed-in detail is updated in place.
            _detail = detail as GeneralRepairDetail ?? new GeneralRepairDetail();
            memItem.EditValue = _detail.ItemDescription;
            memItem.Properties.ReadOnly = !editable;
        }

        public object ReadDetail()
        {
            _detail.ItemDescription = DetailEditors.Text(memItem);
            return _detail;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.memItem = new DevExpress.XtraEditors.MemoEdit();
            this.lciItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciItem)).BeginInit();
            this.SuspendLayout();
            this.layoutControl.Controls.Add(this.memItem);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInLayoutControl;
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new Size(760, 360);
            this.layoutControl.TabIndex = 0;
            this.memItem.Location = new Point(12, 12);
            this.memItem.Name = "memItem";
            this.memItem.Properties.NullValuePrompt = "What the item is, its condition and what needs repairing";
            this.memItem.Size = new Size(730, 336);
            this.memItem.StyleController = this.layoutControl;
            this.memItem.TabIndex = 0;
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciItem });
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Size = new Size(760, 360);
            this.layoutRoot.TextVisible = false;
            this.lciItem.Control = this.memItem;
            this.lciItem.Location = new Point(0, 0);
            this.lciItem.Name = "lciItem";
            this.lciItem.Size = new Size(740, 340);
            this.lciItem.Text = "Item being repaired";
            this.lciItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciItem.TextLocation = DevExpress.Utils.Locations.Right;
            this.lciItem.TextSize = new Size(118, 13);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(760, 360);
            this.Controls.Add(this.layoutControl);
            this.Name = "ctrlGeneralRepairN";
            this.Size = new Size(760, 360);
            ((System.ComponentModel.ISupportInitialize)(this.lciItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
