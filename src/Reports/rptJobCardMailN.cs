/*
 * The branded body of the new-job-card mail: a greeting to the customer, whose name comes in the
 * first parameter (CustomerName), and a short note that the job card is attached. JobCardMailer
 * exports it to MHT and turns that into the HTML body.
 */

namespace BralaTia.Reports
{
    public class rptJobCardMailN : DevExpress.XtraReports.UI.XtraReport
    {
        public rptJobCardMailN()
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

        /// <summary>
        /// The page is 680 wide less 40 + 40 margins, which leaves exactly the 600 used by every
        /// label and the rule. It is 320 high less 30 + 30, which leaves 260 for the 240-high
        /// Detail band, so the mail body fits on one page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.CustomerName = new DevExpress.XtraReports.Parameters.Parameter();
            this.lblTitle = ReportParts.Text(0F, 0F, 600F, 40F, "Your job card", 18F, true);
            this.lineTitle = new DevExpress.XtraReports.UI.XRLine();
            this.lblDear = ReportParts.Bound(0F, 56F, 600F, 22F, "'Dear ' + ?CustomerName + ','", null, 11F);
            this.lblBody = ReportParts.Text(0F, 88F, 600F, 80F,
                "Thank you for bringing your item to us. Your job card is attached to this e-mail.\r\n\r\n"
                + "Please quote the job card number whenever you contact us about this job, and bring it along when you collect.",
                10F);
            this.lblClosing = ReportParts.Text(0F, 178F, 600F, 60F, "We will let you know as soon as your job is ready.\r\n\r\nKind regards", 10F);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin, BottomMargin
            // 
            this.TopMargin.HeightF = 30F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 30F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTitle,
            this.lineTitle,
            this.lblDear,
            this.lblBody,
            this.lblClosing});
            this.Detail.HeightF = 240F;
            this.Detail.Name = "Detail";
            this.lblTitle.Name = "lblTitle";
            this.lineTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 42F);
            this.lineTitle.Name = "lineTitle";
            this.lineTitle.SizeF = new System.Drawing.SizeF(600F, 4F);
            this.lblDear.Name = "lblDear";
            this.lblBody.Name = "lblBody";
            this.lblBody.Multiline = true;
            this.lblBody.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.lblClosing.Name = "lblClosing";
            this.lblClosing.Multiline = true;
            this.lblClosing.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CustomerName
            // 
            this.CustomerName.Description = "Customer name";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.Type = typeof(string);
            this.CustomerName.Visible = false;
            // 
            // rptJobCardMailN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.Font = new DevExpress.Drawing.DXFont("Arial", 10F);
            this.Margins = new DevExpress.Drawing.DXMargins(40F, 40F, 30F, 30F);
            this.PageHeight = 320;
            this.PageWidth = 680;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.CustomerName});
            this.Version = "25.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// The name must stay CustomerName, because the greeting expression reads it as
        /// ?CustomerName. A value of Sam renders as "Dear Sam,".
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter CustomerName;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRLine lineTitle;
        private DevExpress.XtraReports.UI.XRLabel lblDear;
        private DevExpress.XtraReports.UI.XRLabel lblBody;
        private DevExpress.XtraReports.UI.XRLabel lblClosing;
    }
}
