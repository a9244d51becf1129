/*
 * The hand-over (dispatch) note given to the customer with the finished job: one page under the
 * company letterhead with the job card, when it was completed and collected, the invoice, the work
 * done, the detail record of its type and the terms, with release and receipt signatures. There is
 * no customer copy and no build section; JobCardPrinting.BuildDispatchNote shows the one section
 * that matches the job type.
 */

namespace BralaTia.Reports
{
    public class rptJobCardDispatchN : DevExpress.XtraReports.UI.XtraReport
    {
        // the hand-over lines added to the job card header
        private static readonly string[] HandOver =
        {
            "Completed|[CompleteDate]|{0:dd/MM/yyyy}", "Collected|[CollectDate]|{0:dd/MM/yyyy}",
            "Invoice no.|[InvoiceNumber]", "Quote no.|[QuoteNumber]", "Work done|[LabourDescription]", "Notes|[Customer_Notes]"
        };

        public rptJobCardDispatchN()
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
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.FirearmRepair = new DevExpress.XtraReports.UI.DetailReportBand();
            this.GeneralRepairWS = new DevExpress.XtraReports.UI.DetailReportBand();
            this.CycleRepair = new DevExpress.XtraReports.UI.DetailReportBand();
            this.bsTCs = new System.Windows.Forms.BindingSource(this.components);
            this.bsReportParameters = new System.Windows.Forms.BindingSource(this.components);
            this.bsJC = new System.Windows.Forms.BindingSource(this.components);
            this.bsFaRepair = new System.Windows.Forms.BindingSource(this.components);
            this.bsGeneralRepair = new System.Windows.Forms.BindingSource(this.components);
            this.bsCycleRepair = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsTCs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFaRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGeneralRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCycleRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin, BottomMargin
            // 
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // PageHeader: the company letterhead
            // 
            ReportParts.Letterhead(this.PageHeader);
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail: the company record itself prints nothing
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            // 
            // the three sections, one per job type
            // 
            ReportParts.Copy(this.FirearmRepair, "FirearmRepair", 0, this.bsJC, "DISPATCH NOTE - FIREARM REPAIR", false, HandOver,
                this.bsFaRepair, "Firearm", ReportParts.FirearmPairs, ReportParts.FirearmLines, this.bsTCs, "Released by", "Received by customer");
            ReportParts.Copy(this.GeneralRepairWS, "GeneralRepairWS", 1, this.bsJC, "DISPATCH NOTE - GENERAL REPAIR", false, HandOver,
                this.bsGeneralRepair, "Item", ReportParts.GeneralPairs, ReportParts.GeneralLines, this.bsTCs, "Released by", "Received by customer");
            ReportParts.Copy(this.CycleRepair, "CycleRepair", 2, this.bsJC, "DISPATCH NOTE - CYCLE REPAIR", false, HandOver,
                this.bsCycleRepair, "Bicycle", ReportParts.CyclePairs, ReportParts.CycleLines, this.bsTCs, "Released by", "Received by customer");
            // 
            // binding sources: the designer types; JobCardPrinting puts the records in
            // 
            this.bsTCs.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.TermsLine);
            this.bsReportParameters.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.ReportParameters);
            this.bsJC.DataSource = typeof(BralaTia.Data.JobCardRecord);
            this.bsFaRepair.DataSource = typeof(BralaTia.Data.FirearmRepairDetail);
            this.bsGeneralRepair.DataSource = typeof(BralaTia.Data.GeneralRepairDetail);
            this.bsCycleRepair.DataSource = typeof(BralaTia.Data.CycleRepairDetail);
            // 
            // rptJobCardDispatchN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.Detail,
            this.FirearmRepair,
            this.GeneralRepairWS,
            this.CycleRepair});
            this.DataSource = this.bsReportParameters;
            this.Font = new DevExpress.Drawing.DXFont("Arial", 9F);
            this.Margins = new DevExpress.Drawing.DXMargins(60F, 60F, 50F, 50F);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.Version = "25.2";
            ((System.ComponentModel.ISupportInitialize)(this.bsTCs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFaRepair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGeneralRepair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCycleRepair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        public DevExpress.XtraReports.UI.DetailReportBand FirearmRepair;
        public DevExpress.XtraReports.UI.DetailReportBand GeneralRepairWS;
        public DevExpress.XtraReports.UI.DetailReportBand CycleRepair;
        public System.Windows.Forms.BindingSource bsTCs;
        public System.Windows.Forms.BindingSource bsReportParameters;
        public System.Windows.Forms.BindingSource bsJC;
        public System.Windows.Forms.BindingSource bsFaRepair;
        public System.Windows.Forms.BindingSource bsGeneralRepair;
        public System.Windows.Forms.BindingSource bsCycleRepair;
    }
}
