/*
 * The note that goes with a firearm to the gunsmith: under the company letterhead, the dispatch
 * (bsDispatchInfo, a GunsmithDispatchRecord), the gunsmith (bsGunsmith, a GunsmithInfo), the job
 * card (bsJC), the firearm when the job is a firearm repair (the FirearmRepair section over
 * bsFaRepair) and the terms, with dispatch and receipt signatures at the end.
 */

namespace BralaTia.Reports
{
    public class rptGunsmithDispatchN : DevExpress.XtraReports.UI.XtraReport
    {
        public rptGunsmithDispatchN()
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
            this.Dispatch = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DispatchDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.Gunsmith = new DevExpress.XtraReports.UI.DetailReportBand();
            this.JobCard = new DevExpress.XtraReports.UI.DetailReportBand();
            this.FirearmRepair = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ReportFooter = ReportParts.Signatures("Dispatched by (name and signature)", "Received by gunsmith (name and signature)");
            this.bsTCs = new System.Windows.Forms.BindingSource(this.components);
            this.bsReportParameters = new System.Windows.Forms.BindingSource(this.components);
            this.bsJC = new System.Windows.Forms.BindingSource(this.components);
            this.bsDispatchInfo = new System.Windows.Forms.BindingSource(this.components);
            this.bsGunsmith = new System.Windows.Forms.BindingSource(this.components);
            this.bsFaRepair = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsTCs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDispatchInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGunsmith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFaRepair)).BeginInit();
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
            // Dispatch: the trip to the gunsmith
            // 
            float y = ReportParts.Heading(this.DispatchDetail, 0F, "FIREARM DISPATCH TO GUNSMITH", 14F);
            y = ReportParts.Grid(this.DispatchDetail, y, 2,
                "Dispatch no.|[ID]", "Date out|[DateOut]|{0:dd/MM/yyyy}", "Job card no.|[JobNumber]", "Gunsmith job|[GunSmithJobNumber]",
                "Dispatched by|[DispatchedBy]", "Customer|[CustomerName]");
            ReportParts.Grid(this.DispatchDetail, y, 1, "Instructions|[NotesOut]");
            this.DispatchDetail.Name = "DispatchDetail";
            this.Dispatch.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.DispatchDetail });
            this.Dispatch.DataSource = this.bsDispatchInfo;
            this.Dispatch.Level = 0;
            this.Dispatch.Name = "Dispatch";
            // 
            // Gunsmith, JobCard, FirearmRepair
            // 
            ReportParts.DetailSection(this.Gunsmith, "Gunsmith", 1, this.bsGunsmith, "Gunsmith",
                new[]
                {
                    "Name|[GunsmithTradingName]", "Licence|[GunsmithLicense]", "Responsible person|[ResponsiblePerson]",
                    "Designation|[RespPersonDesignation]", "Cell|[RespPersonCell]", "E-mail|[GunsmithEMail]"
                },
                new[] { "Place|[GunsmithPlace]" });
            ReportParts.DetailSection(this.JobCard, "JobCard", 2, this.bsJC, "Job card",
                new[] { "Job card no.|[JobNumber]", "Date|[DateTime]|{0:dd/MM/yyyy}", "Type|[JobCardType]", "Required by|[CustReqDate]|{0:dd/MM/yyyy}" },
                new[] { "Fault|[Fault]", "Remarks|[Remarks]" });
            ReportParts.DetailSection(this.FirearmRepair, "FirearmRepair", 3, this.bsFaRepair, "Firearm",
                ReportParts.FirearmPairs, ReportParts.FirearmLines);
            // 
            // binding sources: the designer types; JobCardPrinting puts the records in
            // 
            this.bsTCs.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.TermsLine);
            this.bsReportParameters.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.ReportParameters);
            this.bsJC.DataSource = typeof(BralaTia.Data.JobCardRecord);
            this.bsDispatchInfo.DataSource = typeof(BralaTia.Data.GunsmithDispatchRecord);
            this.bsGunsmith.DataSource = typeof(BralaTia.Data.GunsmithInfo);
            this.bsFaRepair.DataSource = typeof(BralaTia.Data.FirearmRepairDetail);
            // 
            // rptGunsmithDispatchN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.Detail,
            this.Dispatch,
            this.Gunsmith,
            this.JobCard,
            this.FirearmRepair,
            ReportParts.Terms(this.bsTCs, 4),
            this.ReportFooter});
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
            ((System.ComponentModel.ISupportInitialize)(this.bsDispatchInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGunsmith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFaRepair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.DetailReportBand Dispatch;
        private DevExpress.XtraReports.UI.DetailBand DispatchDetail;
        private DevExpress.XtraReports.UI.DetailReportBand Gunsmith;
        private DevExpress.XtraReports.UI.DetailReportBand JobCard;
        public DevExpress.XtraReports.UI.DetailReportBand FirearmRepair;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        public System.Windows.Forms.BindingSource bsTCs;
        public System.Windows.Forms.BindingSource bsReportParameters;
        public System.Windows.Forms.BindingSource bsJC;
        public System.Windows.Forms.BindingSource bsDispatchInfo;
        public System.Windows.Forms.BindingSource bsGunsmith;
        public System.Windows.Forms.BindingSource bsFaRepair;
    }
}
