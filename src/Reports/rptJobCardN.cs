/*
 * The job card sheet: for each job type a workshop copy and a customer copy, each on its own page
 * under the company letterhead. The report runs over the company details (bsReportParameters);
 * every section is a nested report over the job card (bsJC) with the detail record of its type
 * (bsFaRepair, bsGeneralRepair, bsCycleRepair or bsGSBuild) under it. JobCardPrinting.BuildJobCard
 * fills the sources and shows the pair of sections that matches the job type; a section whose
 * detail source holds no record prints its header only.
 */

namespace BralaTia.Reports
{
    public class rptJobCardN : DevExpress.XtraReports.UI.XtraReport
    {
        public rptJobCardN()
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
        /// Each section comes from one ReportParts.Copy call. Customer copies pass bsTCs and the
        /// captions Customer signature and Date, while workshop copies pass null there with Booked
        /// in by and a technician or gunsmith caption. The 0 to 7 argument follows the band order
        /// set below, and margins of 60 + 60 leave 707 of the 827 A4 width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.FirearmRepair = new DevExpress.XtraReports.UI.DetailReportBand();
            this.FirearmRepairCustCopy = new DevExpress.XtraReports.UI.DetailReportBand();
            this.GeneralRepairWS = new DevExpress.XtraReports.UI.DetailReportBand();
            this.GeneralRepair = new DevExpress.XtraReports.UI.DetailReportBand();
            this.CycleRepair = new DevExpress.XtraReports.UI.DetailReportBand();
            this.CycleRepairCustCopy = new DevExpress.XtraReports.UI.DetailReportBand();
            this.FirearmBuild = new DevExpress.XtraReports.UI.DetailReportBand();
            this.GSBuildCustCopy = new DevExpress.XtraReports.UI.DetailReportBand();
            this.bsTCs = new System.Windows.Forms.BindingSource(this.components);
            this.bsReportParameters = new System.Windows.Forms.BindingSource(this.components);
            this.bsJC = new System.Windows.Forms.BindingSource(this.components);
            this.bsFaRepair = new System.Windows.Forms.BindingSource(this.components);
            this.bsGeneralRepair = new System.Windows.Forms.BindingSource(this.components);
            this.bsCycleRepair = new System.Windows.Forms.BindingSource(this.components);
            this.bsGSBuild = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsTCs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFaRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGeneralRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCycleRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGSBuild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin, BottomMargin
            // 
            this.TopMargin.HeightF = 50F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // PageHeader: the company letterhead on every page
            // 
            ReportParts.Letterhead(this.PageHeader);
            this.PageHeader.Name = "PageHeader";
            // 
            // Detail: the company record itself prints nothing
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            // 
            // Firearm repair: workshop and customer copies
            // 
            ReportParts.Copy(this.FirearmRepair, "FirearmRepair", 0, this.bsJC, "FIREARM REPAIR - WORKSHOP COPY", true, new string[0],
                this.bsFaRepair, "Firearm", ReportParts.FirearmPairs, ReportParts.FirearmLines, null, "Booked in by", "Technician");
            ReportParts.Copy(this.FirearmRepairCustCopy, "FirearmRepairCustCopy", 1, this.bsJC, "FIREARM REPAIR - CUSTOMER COPY", false, new string[0],
                this.bsFaRepair, "Firearm", ReportParts.FirearmPairs, ReportParts.FirearmLines, this.bsTCs, "Customer signature", "Date");
            // 
            // General repair: workshop (WS) and customer copies
            // 
            ReportParts.Copy(this.GeneralRepairWS, "GeneralRepairWS", 2, this.bsJC, "GENERAL REPAIR - WORKSHOP COPY", true, new string[0],
                this.bsGeneralRepair, "Item", ReportParts.GeneralPairs, ReportParts.GeneralLines, null, "Booked in by", "Technician");
            ReportParts.Copy(this.GeneralRepair, "GeneralRepair", 3, this.bsJC, "GENERAL REPAIR - CUSTOMER COPY", false, new string[0],
                this.bsGeneralRepair, "Item", ReportParts.GeneralPairs, ReportParts.GeneralLines, this.bsTCs, "Customer signature", "Date");
            // 
            // Cycle repair: workshop and customer copies
            // 
            ReportParts.Copy(this.CycleRepair, "CycleRepair", 4, this.bsJC, "CYCLE REPAIR - WORKSHOP COPY", true, new string[0],
                this.bsCycleRepair, "Bicycle", ReportParts.CyclePairs, ReportParts.CycleLines, null, "Booked in by", "Technician");
            ReportParts.Copy(this.CycleRepairCustCopy, "CycleRepairCustCopy", 5, this.bsJC, "CYCLE REPAIR - CUSTOMER COPY", false, new string[0],
                this.bsCycleRepair, "Bicycle", ReportParts.CyclePairs, ReportParts.CycleLines, this.bsTCs, "Customer signature", "Date");
            // 
            // Gunsmith firearm build: workshop and customer copies
            // 
            ReportParts.Copy(this.FirearmBuild, "FirearmBuild", 6, this.bsJC, "FIREARM BUILD - WORKSHOP COPY", true, new string[0],
                this.bsGSBuild, "Build specification", ReportParts.BuildPairs, ReportParts.BuildLines, null, "Booked in by", "Gunsmith");
            ReportParts.Copy(this.GSBuildCustCopy, "GSBuildCustCopy", 7, this.bsJC, "FIREARM BUILD - CUSTOMER COPY", false, new string[0],
                this.bsGSBuild, "Build specification", ReportParts.BuildPairs, ReportParts.BuildLines, this.bsTCs, "Customer signature", "Date");
            // 
            // binding sources: the designer types; JobCardPrinting puts the records in
            // 
            this.bsTCs.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.TermsLine);
            this.bsReportParameters.DataSource = typeof(MelvinixPrinting.Classes.GenPrinting.ReportParameters);
            this.bsJC.DataSource = typeof(BralaTia.Data.JobCardRecord);
            this.bsFaRepair.DataSource = typeof(BralaTia.Data.FirearmRepairDetail);
            this.bsGeneralRepair.DataSource = typeof(BralaTia.Data.GeneralRepairDetail);
            this.bsCycleRepair.DataSource = typeof(BralaTia.Data.CycleRepairDetail);
            this.bsGSBuild.DataSource = typeof(BralaTia.Data.FirearmBuildDetail);
            // 
            // rptJobCardN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.Detail,
            this.FirearmRepair,
            this.FirearmRepairCustCopy,
            this.GeneralRepairWS,
            this.GeneralRepair,
            this.CycleRepair,
            this.CycleRepairCustCopy,
            this.FirearmBuild,
            this.GSBuildCustCopy});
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
            ((System.ComponentModel.ISupportInitialize)(this.bsGSBuild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        /// <summary>
        /// The band names do not follow one pattern. FirearmRepair, CycleRepair and FirearmBuild
        /// hold workshop copies, but GeneralRepair holds the customer copy and GeneralRepairWS the
        /// workshop one, so check the title passed to Copy before toggling a band.
        /// </summary>
        public DevExpress.XtraReports.UI.DetailReportBand FirearmRepair;
        public DevExpress.XtraReports.UI.DetailReportBand FirearmRepairCustCopy;
        public DevExpress.XtraReports.UI.DetailReportBand GeneralRepairWS;
        public DevExpress.XtraReports.UI.DetailReportBand GeneralRepair;
        public DevExpress.XtraReports.UI.DetailReportBand CycleRepair;
        public DevExpress.XtraReports.UI.DetailReportBand CycleRepairCustCopy;
        public DevExpress.XtraReports.UI.DetailReportBand FirearmBuild;
        public DevExpress.XtraReports.UI.DetailReportBand GSBuildCustCopy;
        /// <summary>
        /// These are public so outside code can assign the records. A BindingSource whose
        /// DataSource is only a Type holds an empty list of that type until a list is set.
        /// </summary>
        public System.Windows.Forms.BindingSource bsTCs;
        public System.Windows.Forms.BindingSource bsReportParameters;
        public System.Windows.Forms.BindingSource bsJC;
        public System.Windows.Forms.BindingSource bsFaRepair;
        public System.Windows.Forms.BindingSource bsGeneralRepair;
        public System.Windows.Forms.BindingSource bsCycleRepair;
        public System.Windows.Forms.BindingSource bsGSBuild;
    }
}
