/*
 * Shared pieces of the job-card reports: labels, caption/value grids, the company letterhead, the
 * terms and conditions band, signature lines, and the field lists of each job card type. Field
 * specs read "Caption|expression" or "Caption|expression|format", the expression naming real
 * properties of the record the band is bound to.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace BralaTia.Reports
{
    internal static class ReportParts
    {
        /// <summary>The A4 width inside 60 + 60 margins, in hundredths of an inch.</summary>
        public const float Width = 707F;
        private const float RowHeight = 20F;

        public static XRLabel Text(float x, float y, float w, float h, string text, float size = 9F, bool bold = false,
            TextAlignment align = TextAlignment.MiddleLeft)
        {
            var label = new XRLabel();
            label.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            label.SizeF = new System.Drawing.SizeF(w, h);
            label.Text = text;
            label.Font = bold ? new DevExpress.Drawing.DXFont("Arial", size, DevExpress.Drawing.DXFontStyle.Bold)
                : new DevExpress.Drawing.DXFont("Arial", size);
            label.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            label.TextAlignment = align;
            return label;
        }

        public static XRLabel Bound(float x, float y, float w, float h, string expression, string format = null, float size = 9F,
            bool bold = false, TextAlignment align = TextAlignment.MiddleLeft)
        {
            var label = Text(x, y, w, h, null, size, bold, align);
            label.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "Text", expression) });
            label.TextFormatString = format;
            return label;
        }

        /// <summary>
        /// Adds rows of caption and underlined value, in one or two columns, from the top given.
        /// Values grow to fit their text. Returns the y below the last row and makes the band that tall.
        /// </summary>
        public static float Grid(Band band, float top, int columns, params string[] specs)
        {
            float columnWidth = Width / columns;
            for (int i = 0; i < specs.Length; i++)
            {
                string[] spec = specs[i].Split('|');
                float x = (i % columns) * columnWidth, y = top + (i / columns) * RowHeight;
                var value = Bound(x + 120F, y, columnWidth - 128F, RowHeight, spec[1], spec.Length > 2 ? spec[2] : null);
                value.Borders = BorderSide.Bottom;
                value.CanGrow = true;
                band.Controls.AddRange(new XRControl[] { Text(x, y, 118F, RowHeight, spec[0], 8F, true), value });
            }
            float bottom = top + (specs.Length + columns - 1) / columns * RowHeight;
            band.HeightF = bottom + 6F;
            return bottom + 6F;
        }

        /// <summary>A heading across the band, returning the y below it.</summary>
        public static float Heading(Band band, float top, string text, float size = 11F)
        {
            band.Controls.Add(Text(0F, top, Width, size * 2.4F, text, size, true, size > 12F ? TextAlignment.MiddleCenter : TextAlignment.MiddleLeft));
            band.HeightF = top + size * 2.4F + 4F;
            return band.HeightF;
        }

        /// <summary>The company letterhead, bound to GenPrinting.ReportParameters.</summary>
        public static void Letterhead(PageHeaderBand band)
        {
            var logo = new XRPictureBox();
            logo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            logo.SizeF = new System.Drawing.SizeF(150F, 70F);
            logo.Sizing = ImageSizeMode.ZoomImage;
            logo.ExpressionBindings.AddRange(new[] { new ExpressionBinding("BeforePrint", "ImageSource", "[Logo]") });
            var line = new XRLine();
            line.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74F);
            line.SizeF = new System.Drawing.SizeF(Width, 4F);
            band.Controls.AddRange(new XRControl[]
            {
                logo,
                Bound(160F, 0F, Width - 160F, 24F, "[TradingName]", null, 14F, true, TextAlignment.MiddleRight),
                Bound(160F, 24F, Width - 160F, 16F, "[Address1] + ' ' + [Address2] + ' ' + [Address3] + ' ' + [Address4] + ' ' + [AddressCode]",
                    null, 8F, false, TextAlignment.MiddleRight),
                Bound(160F, 40F, Width - 160F, 16F, "Iif(IsNullOrEmpty([TelWorkNumber]), '', 'Tel ' + [TelWorkCode] + ' ' + [TelWorkNumber] + '   ') + [EmailAddress]",
                    null, 8F, false, TextAlignment.MiddleRight),
                Bound(160F, 56F, Width - 160F, 16F, "Iif(IsNullOrEmpty([VATNumber]), '', 'VAT ' + [VATNumber])",
                    null, 8F, false, TextAlignment.MiddleRight),
                line
            });
            band.HeightF = 86F;
        }

        /// <summary>A nested band printing one record of the detail source under a heading.</summary>
        public static void DetailSection(DetailReportBand section, string name, int level, BindingSource source, string heading,
            string[] pairs, string[] lines)
        {
            var detail = new DetailBand();
            detail.Name = name + "Detail";
            float y = Heading(detail, 0F, heading);
            y = Grid(detail, y, 2, pairs);
            Grid(detail, y, 1, lines);
            section.Bands.Add(detail);
            section.DataSource = source;
            section.Level = level;
            section.Name = name;
        }

        /// <summary>The numbered terms and conditions (GenPrinting.TermsLine rows).</summary>
        public static DetailReportBand Terms(BindingSource tcs, int level)
        {
            var header = new ReportHeaderBand();
            Heading(header, 8F, "Terms and conditions", 9F);
            var detail = new DetailBand();
            var terms = Bound(0F, 0F, Width, 14F, "[Terms]", null, 7F);
            terms.CanGrow = true;
            detail.Controls.Add(terms);
            detail.HeightF = 14F;
            var band = new DetailReportBand();
            band.Bands.AddRange(new Band[] { header, detail });
            band.DataSource = tcs;
            band.Level = level;
            band.Name = "Terms";
            return band;
        }

        /// <summary>Signature lines with their captions, side by side.</summary>
        public static ReportFooterBand Signatures(params string[] captions)
        {
            var band = new ReportFooterBand();
            float w = Width / captions.Length;
            for (int i = 0; i < captions.Length; i++)
            {
                var line = new XRLine();
                line.LocationFloat = new DevExpress.Utils.PointFloat(i * w, 40F);
                line.SizeF = new System.Drawing.SizeF(w - 30F, 4F);
                band.Controls.AddRange(new XRControl[] { line, Text(i * w, 44F, w - 30F, 16F, captions[i], 8F) });
            }
            band.HeightF = 64F;
            return band;
        }

        /// <summary>
        /// One copy of a job card, bound to the JobCardRecord: its header on a new page, the detail
        /// record, the terms when given, and signature lines.
        /// </summary>
        public static void Copy(DetailReportBand section, string name, int level, BindingSource jc, string title, bool shop,
            string[] extra, BindingSource detail, string heading, string[] pairs, string[] lines, BindingSource terms,
            params string[] signatures)
        {
            var header = new DetailBand();
            header.Name = name + "Header";
            header.PageBreak = PageBreak.BeforeBand;
            JobHeader(header, title, shop, extra);
            var item = new DetailReportBand();
            DetailSection(item, name + "Item", 0, detail, heading, pairs, lines);
            section.Bands.AddRange(new Band[] { header, item, Signatures(signatures) });
            if (terms != null)
                section.Bands.Add(Terms(terms, 1));
            section.DataSource = jc;
            section.Level = level;
            section.Name = name;
        }

        /// <summary>The job card header (JobCardRecord) under a title, with extra pairs for the form that prints it.</summary>
        public static void JobHeader(DetailBand band, string title, bool shop, params string[] extra)
        {
            float y = Heading(band, 0F, title, 14F);
            var pairs = new[]
            {
                "Job card no.|[JobNumber]", "Date|[DateTime]|{0:dd/MM/yyyy HH:mm}", "Account|[CustomerNumber]",
                "Customer|[CustomerName]", "Cell|[TelCellNumber]", "Tel (work)|[TelWorkCode] + ' ' + [TelWorkNumber]",
                "Bill type|[BillType]", "Status|[Status]", "Required by|[CustReqDate]|{0:dd/MM/yyyy}",
                "Expected|[ExpComDate]|{0:dd/MM/yyyy}", "Booked by|[CreateUser]", "Order no.|[OrderNumber]"
            };
            if (shop)
                pairs = pairs.Concat(new[] { "Technician|[Technician]", "Location|[Location]" }).ToArray();
            y = Grid(band, y, 2, pairs.Concat(extra).ToArray());
            Grid(band, y, 1, shop
                ? new[] { "Fault|[Fault]", "Remarks|[Remarks]", "Technician notes|[Technician_Notes]" }
                : new[] { "Fault|[Fault]", "Remarks|[Remarks]" });
        }

        public static readonly string[] FirearmPairs =
        {
            "Make|[Make]", "Model|[Model]", "Serial number|[SerialNumber]", "Calibre|[Calibre]", "Type|[ProductType]",
            "Licence no.|[OwnerLicenseNumber]", "Licence issued|[LicenseIssueDate]|{0:dd/MM/yyyy}",
            "Licence expires|[LicenseExpiryDate]|{0:dd/MM/yyyy}", "Scope type|[ScopeType]", "Scope serial|[ScopeSerialNumber]"
        };

        public static readonly string[] FirearmLines =
        {
            "Accessories|Iif([Magazines], 'Magazines x' + [MagQty] + '  ', '') + Iif([Swivel], 'Swivel  ', '') + Iif([Sling], 'Sling  ', '')"
                + " + Iif([Scope], 'Scope  ', '') + Iif([Riflebag], 'Rifle bag  ', '') + Iif([Silencer], 'Silencer', '')",
            "Other|[Other]"
        };

        public static readonly string[] GeneralPairs = { };
        public static readonly string[] GeneralLines = { "Item|[ItemDescription]" };

        public static readonly string[] CyclePairs =
        {
            "Make|[Make]", "Model|[Model]", "Serial number|[SerialNumber]", "Estimated cost|[EstimatedCost]|{0:N2}"
        };

        public static readonly string[] CycleLines =
        {
            "Inspection|[PrelimInspection]",
            "Checks|Iif([CleanBicycle], 'Clean  ', '') + Iif([CheckWheels], 'Wheels  ', '') + Iif([Tyres], 'Tyres  ', '')"
                + " + Iif([Brakes], 'Brakes  ', '') + Iif([Pedals], 'Pedals  ', '') + Iif([Saddle], 'Saddle  ', '')"
                + " + Iif([Reflectors], 'Reflectors  ', '') + Iif([BottomBracket], 'Bottom bracket  ', '') + Iif([Barstem], 'Bar/stem  ', '')"
                + " + Iif([Chain], 'Chain  ', '') + Iif([Derailleurs], 'Derailleurs  ', '') + Iif([Axles], 'Axles  ', '')"
                + " + Iif([Headset], 'Headset  ', '') + Iif([Other], 'Other', '')",
            "Work recommended|[WorkRecommended]"
        };

        public static readonly string[] BuildPairs =
        {
            "Build ref.|[BuildReference]", "Gunsmith job|[GSJobNumber]", "Calibre|[Calibre]", "Action|[ActionType]",
            "Barrel length|[BarrelLength]", "Barrel profile|[BarrelProfile]", "Twist rate|[TwistRate]",
            "Fluting|Iif([BarrelFluting], 'Yes', 'No')", "Threading/cap|Iif([ThreadingCap], 'Yes', 'No')", "Hunter type|[HunterType]",
            "Stock/chassis|[StockChassisType]", "Trigger|[TriggerPreference]", "Muzzle device|[MuzzleDevice]",
            "Optics|[OpticsRequirement]", "Mounts|[AccessoryMounts]", "Finish|[Finish]", "Serial number|[SerialNumber]"
        };

        public static readonly string[] BuildLines =
        {
            "Component serials|[ComponentSerials]", "Optional extras|[OptionalExtras]", "Additional requests|[AdditionalRequests]"
        };
    }
}
