/*
 * Builds the shop's job-card reports and sends them to preview, a printer or PDF. Each Build
 * method fills the report's binding sources from the job card record plus the shared terms and
 * report parameters. It shows only the sections that match the job type, and BindDetail hands the
 * detail object to the binding source for its runtime type. Preview, PrintA4 and ExportPdf work on
 * a built report. PrintA4 and PrintLabel look up the current user's own printer and return false
 * with a warning when it is not ready. PrintLabel builds its own label report from the record, the
 * detail and the stored label settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using BralaTia.Data;
using MelvinixPrinting.Classes;

namespace BralaTia.Reports
{
    public static class JobCardPrinting
    {
        /// <summary>
        /// Builds the job card report and shows the right form for its type.
        /// </summary>
        public static rptJobCardN BuildJobCard(JobCardRecord jc, object detail)
        {
            var report = new rptJobCardN();

            report.bsTCs.DataSource = GenPrinting.GetTandC("JOBCARD");
            report.bsReportParameters.DataSource = GenPrinting.GetReportParameters(false);
            report.bsJC.DataSource = jc;

            // The type is normalized before these exact string comparisons. A type matching none
            // of the four leaves every section hidden.
            string type = JobCardTypes.Normalize(jc.JobCardType);

            // Each line toggles a pair of bands. For example, "Cycle Repair" shows CycleRepair and
            // CycleRepairCustCopy and hides the other six.
            report.FirearmRepair.Visible = report.FirearmRepairCustCopy.Visible = (type == "Firearm Repair");
            report.GeneralRepair.Visible = report.GeneralRepairWS.Visible = (type == "General Repair");
            report.CycleRepair.Visible = report.CycleRepairCustCopy.Visible = (type == "Cycle Repair");
            report.FirearmBuild.Visible = report.GSBuildCustCopy.Visible = (type == "GS Firearm Build");

            // Binding follows the detail's runtime type, not the normalized type string used for
            // visibility.
            BindDetail(report.bsFaRepair, report.bsGeneralRepair, report.bsCycleRepair, report.bsGSBuild, detail);

            return report;
        }

        /// <summary>Builds the dispatch note, without the customer copy.</summary>
        public static rptJobCardDispatchN BuildDispatchNote(JobCardRecord jc, object detail)
        {
            var report = new rptJobCardDispatchN();

            report.bsTCs.DataSource = GenPrinting.GetTandC("JOBCARD");
            report.bsReportParameters.DataSource = GenPrinting.GetReportParameters(false);
            report.bsJC.DataSource = jc;

            // Only three sections exist here, so a "GS Firearm Build" job shows none of them.
            string type = JobCardTypes.Normalize(jc.JobCardType);
            report.FirearmRepair.Visible = (type == "Firearm Repair");
            report.GeneralRepairWS.Visible = (type == "General Repair");
            report.CycleRepair.Visible = (type == "Cycle Repair");

            // Passing null for the build source means a FirearmBuildDetail is never bound here,
            // because BindDetail checks for null.
            BindDetail(report.bsFaRepair, report.bsGeneralRepair, report.bsCycleRepair, null, detail);

            return report;
        }

        /// <summary>
        /// Builds the gunsmith dispatch note, with the dispatch and gunsmith details
        /// and the firearm repair form when the job has one.
        /// </summary>
        public static rptGunsmithDispatchN BuildGunsmithDispatchNote(JobCardRecord jc, object detail,
            GunsmithDispatchRecord dispatch, GunsmithInfo gunsmith)
        {
            var report = new rptGunsmithDispatchN();

            report.bsTCs.DataSource = GenPrinting.GetTandC("JOBCARD");
            report.bsReportParameters.DataSource = GenPrinting.GetReportParameters(false);
            report.bsJC.DataSource = jc;
            report.bsDispatchInfo.DataSource = dispatch;
            report.bsGunsmith.DataSource = gunsmith;

            // Both visibility and binding depend only on the detail being a FirearmRepairDetail,
            // not on the job card type.
            report.FirearmRepair.Visible = (detail is FirearmRepairDetail);
            if (detail is FirearmRepairDetail)
                report.bsFaRepair.DataSource = detail;

            return report;
        }

        /// <summary>Builds the service docket with the company's details.</summary>
        public static rptServiceDocketN BuildServiceDocket(ServiceDocketRecord docket)
        {
            var report = new rptServiceDocketN();
            report.bsDocket.DataSource = docket;

            // Without parameters, the company label, details and logo keep their designer values.
            var gp = GenPrinting.GetReportParameters(false);
            if (gp != null)
            {
                report.lblCompany.Text = gp.TradingName;

                string[] addressLines = { gp.Address1, gp.Address2, gp.Address3, gp.Address4, gp.AddressCode };
                // Blank parts are dropped and the rest are trimmed and joined with commas. For
                // example, "12 Main Rd", "", " Town ", null, "0001" gives "12 Main Rd, Town,
                // 0001".
                string address = string.Join(", ", addressLines.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));

                // Address, phone with email, and VAT are joined one per line, skipping empty
                // lines. The phone line always begins with "Tel", so it is kept even when there is
                // no number.
                report.lblCompanyDetails.Text = string.Join("\r\n", new[]
                {
                    address,
                    ("Tel " + (gp.TelWorkCode + " " + gp.TelWorkNumber).Trim()
                        + (string.IsNullOrWhiteSpace(gp.EmailAddress) ? "" : "   " + gp.EmailAddress.Trim())),
                    (string.IsNullOrWhiteSpace(gp.VATNumber) ? "" : "VAT " + gp.VATNumber.Trim())
                }.Where(x => x.Trim().Length > 0));

                // A null logo clears the picture instead of building an ImageSource.
                report.picLogo.ImageSource = (gp.Logo == null) ? null : new DevExpress.XtraPrinting.Drawing.ImageSource(gp.Logo);
            }

            // Local time is used, formatted as day, abbreviated month, four-digit year and 24-hour
            // time.
            report.lblPrinted.Text = "Printed " + DateTime.Now.ToString("d MMM yyyy HH:mm")
                + " by " + JobCardUi.CurrentUser;

            return report;
        }

        /// <summary>
        /// The first matching type wins, so only one source is set. The others keep whatever they
        /// held, and a null or unmatched detail binds nothing.
        /// </summary>
        private static void BindDetail(BindingSource fa, BindingSource general, BindingSource cycle, BindingSource build, object detail)
        {
            if (detail is FirearmRepairDetail)
                fa.DataSource = detail;
            else if (detail is GeneralRepairDetail)
                general.DataSource = detail;
            else if (detail is CycleRepairDetail)
                cycle.DataSource = detail;
            else if (detail is FirearmBuildDetail && build != null)
                build.DataSource = detail;
        }

        public static void Preview(XtraReport report)
        {
            // The using block disposes the print tool once the modal preview closes. The report
            // stays with the caller.
            using (var tool = new ReportPrintTool(report))
            {
                tool.ShowPreviewDialog();
            }
        }

        /// <summary>Prints the job card on the user's own A4 printer, with no dialog.</summary>
        public static bool PrintA4(System.Windows.Forms.IWin32Window owner, XtraReport report)
        {
            // The printer comes from the current user's settings. Anything other than Ready
            // returns false without printing, so the caller can react.
            string printer = UserInfo.GetUserA4Printer(JobCardUi.CurrentUser);

            if (PrinterStatusHelper.CheckPrinterStatus(printer) != PrinterState.Ready)
            {
                JobCardUi.Warn(owner, "Your A4 printer (" + printer + ") isn't online. Please check the printer and try again.");
                return false;
            }

            // Sends the report straight to the named printer with no print dialog.
            report.Print(printer);
            return true;
        }

        /// <summary>Creates the job card PDF and returns its path.</summary>
        public static string ExportPdf(JobCardRecord jc, object detail)
        {
            // The Temp folder sits beside the executable. CreateDirectory does nothing when the
            // folder already exists.
            string folder = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Temp");
            Directory.CreateDirectory(folder);

            // For example, job number " JC/123 " gives "JobcardJC_123.pdf". A later export for the
            // same job overwrites the earlier file.
            string path = Path.Combine(folder, "Jobcard" + Safe(jc.JobNumber) + ".pdf");

            // The report is disposed after export, while the PDF file remains at the returned
            // path.
            using (var report = BuildJobCard(jc, detail))
            {
                report.ExportToPdf(path);
            }

            return path;
        }

        /// <summary>Prints the job card label on the user's own label printer.</summary>
        public static bool PrintLabel(System.Windows.Forms.IWin32Window owner, JobCardRecord jc, object detail)
        {
            string printer = UserInfo.GetUserLabelPrinter(JobCardUi.CurrentUser);

            if (PrinterStatusHelper.CheckPrinterStatus(printer) != PrinterState.Ready)
            {
                JobCardUi.Warn(owner, "Your label printer (" + printer + ") isn't online. Please check the printer and try again.");
                return false;
            }

            // the stored label size, if there is one
            LabelSettings settings;
            using (var context = new MelvinixDataContext())
            {
                // Only the first LabelSettings row is used. With none, the label keeps the
                // report's design size and has no logo.
                settings = context.LabelSettings.FirstOrDefault();
            }

            var label = new JobCardLabelData
            {
                JCDate = jc.DateTime ?? DateTime.Today,
                JCNumber = jc.JobNumber,
                CustomerNumber = jc.CustomerNumber,
                CustomerName = jc.CustomerName,
                CellNumber = jc.TelCellNumber,
                JCType = JobCardTypes.LabelText(jc.JobCardType),
                SerialNumber = JobCardRules.LabelSerial(detail)
            };

            using (var report = new rptJobCardLabelN())
            {
                if (settings != null)
                {
                    // A missing or zero-length stored logo leaves Logo null.
                    if (settings.LogoLabels != null && settings.LogoLabels.Length > 0)
                        label.Logo = Image.FromStream(new MemoryStream(settings.LogoLabels.ToArray()));

                    // Width and height are checked separately. A zero or negative value keeps the
                    // report's design size for that side.
                    if (settings.Label1Width > 0)
                        report.PageWidth = settings.Label1Width;

                    if (settings.Label1Height > 0)
                        report.PageHeight = settings.Label1Height;
                }

                report.bsData.DataSource = label;

                // print a single copy
                report.PrintingSystem.StartPrint += (s, e) => e.PrintDocument.PrinterSettings.Copies = 1;

                // The logo made for this label is released once it is printed.
                try { report.Print(printer); }
                finally { label.Logo?.Dispose(); }
            }

            return true;
        }

        /// <summary>
        /// Trims the job number and replaces each character that is invalid in a file name with an
        /// underscore. Null becomes empty, giving "Jobcard.pdf".
        /// </summary>
        private static string Safe(string jobNumber)
        {
            string s = (jobNumber ?? "").Trim();

            foreach (char c in Path.GetInvalidFileNameChars())
                s = s.Replace(c, '_');

            return s;
        }
    }

    /// <summary>
    /// The data printed on a job card label.
    /// </summary>
    public class JobCardLabelData
    {
        /// <summary>
        /// These properties feed the label report through bsData. Logo stays null when no label
        /// logo is stored.
        /// </summary>
        public Image Logo { get; set; }
        public DateTime JCDate { get; set; }
        public string JCNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string JCType { get; set; }
        public string SerialNumber { get; set; }
        public string CellNumber { get; set; }
    }
}
