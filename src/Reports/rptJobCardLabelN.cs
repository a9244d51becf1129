/*
 * The job card label: the label logo, job number and date, customer, account and cell number, the
 * job type and the item's serial number, bound to a JobCardLabelData (bsData). The designed size is
 * 3 by 1.4 inches; JobCardPrinting.PrintLabel sets PageWidth and PageHeight from the stored label
 * settings when they are there.
 */
using DevExpress.XtraPrinting;

namespace BralaTia.Reports
{
    public class rptJobCardLabelN : DevExpress.XtraReports.UI.XtraReport
    {
        public rptJobCardLabelN()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.picLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblJCNumber = ReportParts.Bound(95F, 0F, 189F, 24F, "[JCNumber]", null, 14F, true, TextAlignment.MiddleRight);
            this.lblJCDate = ReportParts.Bound(95F, 24F, 189F, 16F, "[JCDate]", "{0:dd/MM/yyyy}", 8F, false, TextAlignment.MiddleRight);
            this.lblCustomerName = ReportParts.Bound(0F, 50F, 284F, 20F, "[CustomerName]", null, 10F, true);
            this.lblCustomer = ReportParts.Bound(0F, 70F, 284F, 16F, "'Acc: ' + [CustomerNumber] + '   Cell: ' + [CellNumber]", null, 8F);
            this.lblJCType = ReportParts.Bound(0F, 86F, 284F, 16F, "[JCType]", null, 8F, true);
            this.lblSerial = ReportParts.Bound(0F, 102F, 284F, 16F, "'S/N: ' + [SerialNumber]", null, 8F);
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin, BottomMargin
            // 
            this.TopMargin.HeightF = 8F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 8F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.picLogo,
            this.lblJCNumber,
            this.lblJCDate,
            this.lblCustomerName,
            this.lblCustomer,
            this.lblJCType,
            this.lblSerial});
            this.Detail.HeightF = 120F;
            this.Detail.Name = "Detail";
            // 
            // picLogo
            // 
            this.picLogo.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Logo]")});
            this.picLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.picLogo.Name = "picLogo";
            this.picLogo.SizeF = new System.Drawing.SizeF(90F, 45F);
            this.picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.lblJCNumber.Name = "lblJCNumber";
            this.lblJCDate.Name = "lblJCDate";
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomer.Name = "lblCustomer";
            this.lblJCType.Name = "lblJCType";
            this.lblSerial.Name = "lblSerial";
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(BralaTia.Reports.JobCardLabelData);
            // 
            // rptJobCardLabelN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.DataSource = this.bsData;
            this.Font = new DevExpress.Drawing.DXFont("Arial", 9F);
            this.Margins = new DevExpress.Drawing.DXMargins(8F, 8F, 8F, 8F);
            this.PageHeight = 140;
            this.PageWidth = 300;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.Version = "25.2";
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRPictureBox picLogo;
        private DevExpress.XtraReports.UI.XRLabel lblJCNumber;
        private DevExpress.XtraReports.UI.XRLabel lblJCDate;
        private DevExpress.XtraReports.UI.XRLabel lblCustomerName;
        private DevExpress.XtraReports.UI.XRLabel lblCustomer;
        private DevExpress.XtraReports.UI.XRLabel lblJCType;
        private DevExpress.XtraReports.UI.XRLabel lblSerial;
        public System.Windows.Forms.BindingSource bsData;
    }
}
