/*
 * Lays out a one-page A4 service docket as fixed-position labels in a single Detail band, bound to
 * ServiceDocketRecord fields. The constructor calls InitializeComponent, which creates every
 * control, places it, and attaches expression bindings that are evaluated at BeforePrint for each
 * record. Caption labels hold fixed text, while value labels take their text from the bound record
 * through bsDocket. The letterhead picture, the two letterhead labels and the printed-stamp label
 * are public and get no content here.
 */

namespace BralaTia.Reports
{
    public class rptServiceDocketN : DevExpress.XtraReports.UI.XtraReport
    {
        public rptServiceDocketN()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns bsDocket, since it was created with that container, so disposing
            // components also releases the binding source.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are in the report's units: the usable width is 827 minus the 100 left and 100
        /// right margins, giving 627, which the full-width headings and notes fill; the right-hand
        /// values start at 440 and are 187 wide, so they end on the same edge. The
        /// BeginInit/EndInit pair holds back initialization until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.picLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblCompany = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCompanyDetails = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapDocket = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDocket = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapRaised = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRaised = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapJob = new DevExpress.XtraReports.UI.XRLabel();
            this.lblJob = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapUser = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUser = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapCustomer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSupplierHead = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSupplierName = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSupplierNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSupplierAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.lblItemHead = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapSerial = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSerial = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapModel = new DevExpress.XtraReports.UI.XRLabel();
            this.lblModel = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapPurchased = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPurchased = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapWarranty = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWarranty = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCourierHead = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapCourier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCourier = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapSent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCapTracking = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTracking = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNotesHead = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.lineSent = new DevExpress.XtraReports.UI.XRLine();
            this.lineReceived = new DevExpress.XtraReports.UI.XRLine();
            this.lblSentBy = new DevExpress.XtraReports.UI.XRLabel();
            this.lblReceivedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrinted = new DevExpress.XtraReports.UI.XRLabel();
            this.bsDocket = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsDocket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 60F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 60F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.picLogo,
            this.lblCompany,
            this.lblCompanyDetails,
            this.lblTitle,
            this.lblCapDocket,
            this.lblDocket,
            this.lblCapRaised,
            this.lblRaised,
            this.lblCapJob,
            this.lblJob,
            this.lblCapUser,
            this.lblUser,
            this.lblCapCustomer,
            this.lblCustomer,
            this.lblSupplierHead,
            this.lblSupplierName,
            this.lblSupplierNumber,
            this.lblSupplierAddress,
            this.lblItemHead,
            this.lblCapSerial,
            this.lblSerial,
            this.lblCapModel,
            this.lblModel,
            this.lblCapPurchased,
            this.lblPurchased,
            this.lblCapWarranty,
            this.lblWarranty,
            this.lblCourierHead,
            this.lblCapCourier,
            this.lblCourier,
            this.lblCapSent,
            this.lblSent,
            this.lblCapTracking,
            this.lblTracking,
            this.lblNotesHead,
            this.lblNotes,
            this.lineSent,
            this.lineReceived,
            this.lblSentBy,
            this.lblReceivedBy,
            this.lblPrinted});
            this.Detail.HeightF = 718F;
            this.Detail.Name = "Detail";
            // 
            // picLogo
            // 
            this.picLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.picLogo.Name = "picLogo";
            this.picLogo.SizeF = new System.Drawing.SizeF(160F, 70F);
            this.picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // lblCompany
            // 
            this.lblCompany.Font = new DevExpress.Drawing.DXFont("Tahoma", 13F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCompany.LocationFloat = new DevExpress.Utils.PointFloat(170F, 0F);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompany.SizeF = new System.Drawing.SizeF(457F, 24F);
            this.lblCompany.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblCompanyDetails
            // 
            this.lblCompanyDetails.Font = new DevExpress.Drawing.DXFont("Tahoma", 8F);
            this.lblCompanyDetails.LocationFloat = new DevExpress.Utils.PointFloat(170F, 24F);
            this.lblCompanyDetails.Multiline = true;
            this.lblCompanyDetails.Name = "lblCompanyDetails";
            this.lblCompanyDetails.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyDetails.SizeF = new System.Drawing.SizeF(457F, 46F);
            this.lblCompanyDetails.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new DevExpress.Drawing.DXFont("Tahoma", 16F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 82F);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTitle.SizeF = new System.Drawing.SizeF(627F, 30F);
            this.lblTitle.Text = "SERVICE DOCKET";
            this.lblTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblCapDocket
            // 
            this.lblCapDocket.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapDocket.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125F);
            this.lblCapDocket.Name = "lblCapDocket";
            this.lblCapDocket.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapDocket.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapDocket.Text = "Docket number";
            this.lblCapDocket.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblDocket
            // 
            this.lblDocket.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ServiceDocketNumber]")});
            this.lblDocket.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblDocket.LocationFloat = new DevExpress.Utils.PointFloat(120F, 125F);
            this.lblDocket.Name = "lblDocket";
            this.lblDocket.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDocket.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblDocket.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblDocket.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapRaised
            // 
            this.lblCapRaised.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapRaised.LocationFloat = new DevExpress.Utils.PointFloat(320F, 125F);
            this.lblCapRaised.Name = "lblCapRaised";
            this.lblCapRaised.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapRaised.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapRaised.Text = "Date";
            this.lblCapRaised.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblRaised
            // 
            this.lblRaised.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RequestDate]")});
            this.lblRaised.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblRaised.LocationFloat = new DevExpress.Utils.PointFloat(440F, 125F);
            this.lblRaised.Name = "lblRaised";
            this.lblRaised.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRaised.SizeF = new System.Drawing.SizeF(187F, 20F);
            this.lblRaised.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblRaised.TextFormatString = "{0:d MMM yyyy}";
            this.lblRaised.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapJob
            // 
            this.lblCapJob.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapJob.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.lblCapJob.Name = "lblCapJob";
            this.lblCapJob.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapJob.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapJob.Text = "Our jobcard";
            this.lblCapJob.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblJob
            // 
            this.lblJob.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[JobNumber]")});
            this.lblJob.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblJob.LocationFloat = new DevExpress.Utils.PointFloat(120F, 150F);
            this.lblJob.Name = "lblJob";
            this.lblJob.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblJob.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblJob.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblJob.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapUser
            // 
            this.lblCapUser.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapUser.LocationFloat = new DevExpress.Utils.PointFloat(320F, 150F);
            this.lblCapUser.Name = "lblCapUser";
            this.lblCapUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapUser.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapUser.Text = "Raised by";
            this.lblCapUser.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[UserName]")});
            this.lblUser.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblUser.LocationFloat = new DevExpress.Utils.PointFloat(440F, 150F);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUser.SizeF = new System.Drawing.SizeF(187F, 20F);
            this.lblUser.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblUser.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapCustomer
            // 
            this.lblCapCustomer.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapCustomer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 175F);
            this.lblCapCustomer.Name = "lblCapCustomer";
            this.lblCapCustomer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapCustomer.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapCustomer.Text = "Customer";
            this.lblCapCustomer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCustomer
            // 
            this.lblCustomer.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerName]")});
            this.lblCustomer.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblCustomer.LocationFloat = new DevExpress.Utils.PointFloat(120F, 175F);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCustomer.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblCustomer.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblCustomer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSupplierHead
            // 
            this.lblSupplierHead.Font = new DevExpress.Drawing.DXFont("Tahoma", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblSupplierHead.LocationFloat = new DevExpress.Utils.PointFloat(0F, 210F);
            this.lblSupplierHead.Name = "lblSupplierHead";
            this.lblSupplierHead.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSupplierHead.SizeF = new System.Drawing.SizeF(627F, 22F);
            this.lblSupplierHead.Text = "TO";
            this.lblSupplierHead.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SupplierName]")});
            this.lblSupplierName.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblSupplierName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 232F);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSupplierName.SizeF = new System.Drawing.SizeF(400F, 20F);
            this.lblSupplierName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSupplierNumber
            // 
            this.lblSupplierNumber.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Account: \' + [SupplierNumber]")});
            this.lblSupplierNumber.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblSupplierNumber.LocationFloat = new DevExpress.Utils.PointFloat(400F, 232F);
            this.lblSupplierNumber.Name = "lblSupplierNumber";
            this.lblSupplierNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSupplierNumber.SizeF = new System.Drawing.SizeF(227F, 20F);
            this.lblSupplierNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblSupplierAddress
            // 
            this.lblSupplierAddress.CanGrow = true;
            this.lblSupplierAddress.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SupplierAddressBlock]")});
            this.lblSupplierAddress.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblSupplierAddress.LocationFloat = new DevExpress.Utils.PointFloat(0F, 252F);
            this.lblSupplierAddress.Multiline = true;
            this.lblSupplierAddress.Name = "lblSupplierAddress";
            this.lblSupplierAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSupplierAddress.SizeF = new System.Drawing.SizeF(400F, 60F);
            this.lblSupplierAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblItemHead
            // 
            this.lblItemHead.Font = new DevExpress.Drawing.DXFont("Tahoma", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblItemHead.LocationFloat = new DevExpress.Utils.PointFloat(0F, 325F);
            this.lblItemHead.Name = "lblItemHead";
            this.lblItemHead.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItemHead.SizeF = new System.Drawing.SizeF(627F, 22F);
            this.lblItemHead.Text = "ITEM";
            this.lblItemHead.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapSerial
            // 
            this.lblCapSerial.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapSerial.LocationFloat = new DevExpress.Utils.PointFloat(0F, 350F);
            this.lblCapSerial.Name = "lblCapSerial";
            this.lblCapSerial.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapSerial.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapSerial.Text = "Serial number";
            this.lblCapSerial.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSerial
            // 
            this.lblSerial.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SerialNumber]")});
            this.lblSerial.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblSerial.LocationFloat = new DevExpress.Utils.PointFloat(120F, 350F);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSerial.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblSerial.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblSerial.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapModel
            // 
            this.lblCapModel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapModel.LocationFloat = new DevExpress.Utils.PointFloat(320F, 350F);
            this.lblCapModel.Name = "lblCapModel";
            this.lblCapModel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapModel.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapModel.Text = "Model";
            this.lblCapModel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblModel
            // 
            this.lblModel.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Model]")});
            this.lblModel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblModel.LocationFloat = new DevExpress.Utils.PointFloat(440F, 350F);
            this.lblModel.Name = "lblModel";
            this.lblModel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblModel.SizeF = new System.Drawing.SizeF(187F, 20F);
            this.lblModel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblModel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapPurchased
            // 
            this.lblCapPurchased.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapPurchased.LocationFloat = new DevExpress.Utils.PointFloat(0F, 375F);
            this.lblCapPurchased.Name = "lblCapPurchased";
            this.lblCapPurchased.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapPurchased.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapPurchased.Text = "Date of purchase";
            this.lblCapPurchased.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblPurchased
            // 
            this.lblPurchased.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PurchaseDate]")});
            this.lblPurchased.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblPurchased.LocationFloat = new DevExpress.Utils.PointFloat(120F, 375F);
            this.lblPurchased.Name = "lblPurchased";
            this.lblPurchased.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPurchased.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblPurchased.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblPurchased.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapWarranty
            // 
            this.lblCapWarranty.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapWarranty.LocationFloat = new DevExpress.Utils.PointFloat(320F, 375F);
            this.lblCapWarranty.Name = "lblCapWarranty";
            this.lblCapWarranty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapWarranty.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapWarranty.Text = "Warranty period";
            this.lblCapWarranty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblWarranty
            // 
            this.lblWarranty.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[WarrantyPeriod]")});
            this.lblWarranty.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblWarranty.LocationFloat = new DevExpress.Utils.PointFloat(440F, 375F);
            this.lblWarranty.Name = "lblWarranty";
            this.lblWarranty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWarranty.SizeF = new System.Drawing.SizeF(187F, 20F);
            this.lblWarranty.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblWarranty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCourierHead
            // 
            this.lblCourierHead.Font = new DevExpress.Drawing.DXFont("Tahoma", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCourierHead.LocationFloat = new DevExpress.Utils.PointFloat(0F, 410F);
            this.lblCourierHead.Name = "lblCourierHead";
            this.lblCourierHead.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCourierHead.SizeF = new System.Drawing.SizeF(627F, 22F);
            this.lblCourierHead.Text = "COURIER";
            this.lblCourierHead.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapCourier
            // 
            this.lblCapCourier.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapCourier.LocationFloat = new DevExpress.Utils.PointFloat(0F, 435F);
            this.lblCapCourier.Name = "lblCapCourier";
            this.lblCapCourier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapCourier.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapCourier.Text = "Courier";
            this.lblCapCourier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCourier
            // 
            this.lblCourier.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Courier]")});
            this.lblCourier.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblCourier.LocationFloat = new DevExpress.Utils.PointFloat(120F, 435F);
            this.lblCourier.Name = "lblCourier";
            this.lblCourier.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCourier.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblCourier.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblCourier.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapSent
            // 
            this.lblCapSent.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapSent.LocationFloat = new DevExpress.Utils.PointFloat(320F, 435F);
            this.lblCapSent.Name = "lblCapSent";
            this.lblCapSent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapSent.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapSent.Text = "Sent on";
            this.lblCapSent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblSent
            // 
            this.lblSent.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CourierDate]")});
            this.lblSent.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblSent.LocationFloat = new DevExpress.Utils.PointFloat(440F, 435F);
            this.lblSent.Name = "lblSent";
            this.lblSent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSent.SizeF = new System.Drawing.SizeF(187F, 20F);
            this.lblSent.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblSent.TextFormatString = "{0:d MMM yyyy}";
            this.lblSent.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblCapTracking
            // 
            this.lblCapTracking.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblCapTracking.LocationFloat = new DevExpress.Utils.PointFloat(0F, 460F);
            this.lblCapTracking.Name = "lblCapTracking";
            this.lblCapTracking.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCapTracking.SizeF = new System.Drawing.SizeF(120F, 20F);
            this.lblCapTracking.Text = "Tracking number";
            this.lblCapTracking.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblTracking
            // 
            this.lblTracking.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TrackingNo]")});
            this.lblTracking.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblTracking.LocationFloat = new DevExpress.Utils.PointFloat(120F, 460F);
            this.lblTracking.Name = "lblTracking";
            this.lblTracking.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTracking.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lblTracking.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblTracking.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblNotesHead
            // 
            this.lblNotesHead.Font = new DevExpress.Drawing.DXFont("Tahoma", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.lblNotesHead.LocationFloat = new DevExpress.Utils.PointFloat(0F, 495F);
            this.lblNotesHead.Name = "lblNotesHead";
            this.lblNotesHead.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNotesHead.SizeF = new System.Drawing.SizeF(627F, 22F);
            this.lblNotesHead.Text = "NOTES";
            this.lblNotesHead.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblNotes
            // 
            this.lblNotes.CanGrow = true;
            this.lblNotes.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes]")});
            this.lblNotes.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.lblNotes.LocationFloat = new DevExpress.Utils.PointFloat(0F, 517F);
            this.lblNotes.Multiline = true;
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNotes.SizeF = new System.Drawing.SizeF(627F, 80F);
            this.lblNotes.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lineSent
            // 
            this.lineSent.LocationFloat = new DevExpress.Utils.PointFloat(0F, 650F);
            this.lineSent.Name = "lineSent";
            this.lineSent.SizeF = new System.Drawing.SizeF(280F, 2F);
            // 
            // lineReceived
            // 
            this.lineReceived.LocationFloat = new DevExpress.Utils.PointFloat(347F, 650F);
            this.lineReceived.Name = "lineReceived";
            this.lineReceived.SizeF = new System.Drawing.SizeF(280F, 2F);
            // 
            // lblSentBy
            // 
            this.lblSentBy.Font = new DevExpress.Drawing.DXFont("Tahoma", 8F);
            this.lblSentBy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 654F);
            this.lblSentBy.Name = "lblSentBy";
            this.lblSentBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSentBy.SizeF = new System.Drawing.SizeF(280F, 18F);
            this.lblSentBy.Text = "Sent by (name and signature)";
            this.lblSentBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblReceivedBy
            // 
            this.lblReceivedBy.Font = new DevExpress.Drawing.DXFont("Tahoma", 8F);
            this.lblReceivedBy.LocationFloat = new DevExpress.Utils.PointFloat(347F, 654F);
            this.lblReceivedBy.Name = "lblReceivedBy";
            this.lblReceivedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReceivedBy.SizeF = new System.Drawing.SizeF(280F, 18F);
            this.lblReceivedBy.Text = "Received by supplier (name and signature)";
            this.lblReceivedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblPrinted
            // 
            this.lblPrinted.Font = new DevExpress.Drawing.DXFont("Tahoma", 7F);
            this.lblPrinted.LocationFloat = new DevExpress.Utils.PointFloat(0F, 690F);
            this.lblPrinted.Name = "lblPrinted";
            this.lblPrinted.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPrinted.SizeF = new System.Drawing.SizeF(627F, 18F);
            this.lblPrinted.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // bsDocket
            // 
            this.bsDocket.DataSource = typeof(BralaTia.Data.ServiceDocketRecord);
            // 
            // rptServiceDocketN
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.DataSource = this.bsDocket;
            this.Font = new DevExpress.Drawing.DXFont("Tahoma", 9F);
            this.Margins = new DevExpress.Drawing.DXMargins(100F, 100F, 60F, 60F);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.Version = "25.2";
            ((System.ComponentModel.ISupportInitialize)(this.bsDocket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        public DevExpress.XtraReports.UI.XRPictureBox picLogo;
        public DevExpress.XtraReports.UI.XRLabel lblCompany;
        public DevExpress.XtraReports.UI.XRLabel lblCompanyDetails;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRLabel lblCapDocket;
        private DevExpress.XtraReports.UI.XRLabel lblDocket;
        private DevExpress.XtraReports.UI.XRLabel lblCapRaised;
        private DevExpress.XtraReports.UI.XRLabel lblRaised;
        private DevExpress.XtraReports.UI.XRLabel lblCapJob;
        private DevExpress.XtraReports.UI.XRLabel lblJob;
        private DevExpress.XtraReports.UI.XRLabel lblCapUser;
        private DevExpress.XtraReports.UI.XRLabel lblUser;
        private DevExpress.XtraReports.UI.XRLabel lblCapCustomer;
        private DevExpress.XtraReports.UI.XRLabel lblCustomer;
        private DevExpress.XtraReports.UI.XRLabel lblSupplierHead;
        private DevExpress.XtraReports.UI.XRLabel lblSupplierName;
        private DevExpress.XtraReports.UI.XRLabel lblSupplierNumber;
        /// <summary>
        /// CanGrow lets the address and notes labels grow past their set heights to fit longer
        /// text.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblSupplierAddress;
        private DevExpress.XtraReports.UI.XRLabel lblItemHead;
        private DevExpress.XtraReports.UI.XRLabel lblCapSerial;
        private DevExpress.XtraReports.UI.XRLabel lblSerial;
        private DevExpress.XtraReports.UI.XRLabel lblCapModel;
        private DevExpress.XtraReports.UI.XRLabel lblModel;
        private DevExpress.XtraReports.UI.XRLabel lblCapPurchased;
        private DevExpress.XtraReports.UI.XRLabel lblPurchased;
        private DevExpress.XtraReports.UI.XRLabel lblCapWarranty;
        private DevExpress.XtraReports.UI.XRLabel lblWarranty;
        private DevExpress.XtraReports.UI.XRLabel lblCourierHead;
        private DevExpress.XtraReports.UI.XRLabel lblCapCourier;
        private DevExpress.XtraReports.UI.XRLabel lblCourier;
        private DevExpress.XtraReports.UI.XRLabel lblCapSent;
        private DevExpress.XtraReports.UI.XRLabel lblSent;
        private DevExpress.XtraReports.UI.XRLabel lblCapTracking;
        private DevExpress.XtraReports.UI.XRLabel lblTracking;
        private DevExpress.XtraReports.UI.XRLabel lblNotesHead;
        private DevExpress.XtraReports.UI.XRLabel lblNotes;
        private DevExpress.XtraReports.UI.XRLine lineSent;
        private DevExpress.XtraReports.UI.XRLine lineReceived;
        private DevExpress.XtraReports.UI.XRLabel lblSentBy;
        private DevExpress.XtraReports.UI.XRLabel lblReceivedBy;
        public DevExpress.XtraReports.UI.XRLabel lblPrinted;
        /// <summary>
        /// A type DataSource gives the bindings their field names but supplies no records to print.
        /// </summary>
        public System.Windows.Forms.BindingSource bsDocket;
    }
}
