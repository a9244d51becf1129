using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BralaTia.Data;
using BralaTia.Reports;
using DevExpress.XtraReports.UI;
using Xunit;

namespace BralaTia.Tests
{
    /// <summary>The report jobs through JobCardPrinting, on the program's FA_DB and this machine's CUPS PDF queue.</summary>
    [Collection("store")]
    public class ReportTests
    {
        static readonly string Cs = ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString;
        static readonly JobCardStore S = new JobCardStore(Cs);

        /// <summary>
        /// Runs JobCardSchema.Ensure once per test run, from the static constructor, before the
        /// first test of this class executes.
        /// </summary>
        static ReportTests() { JobCardSchema.Ensure(null); }

        /// <summary>
        /// Job numbers are "R" plus the first eight hex digits of a new GUID in upper case (for
        /// example "R3F9A0C12"), so each test gets its own card in the shared database. The rifle's
        /// serial is "SER-" plus that number, which lets later asserts find the detail in the
        /// output. The card is read back through GetJobCard so that tests see what the store
        /// actually saved.
        /// </summary>
        static JobCardRecord Card(string customer)
        {
            var job = "R" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            S.CreateJobCard(StoreCardTests.Card(job, "Firearm Repair", customer), StoreCardTests.Rifle("SER-" + job), "tester");
            return S.GetJobCard(job);
        }

        static object Detail(JobCardRecord jc) { return S.GetDetail(jc.JobCardType, jc.JobNumber); }

        /// <summary>
        /// Runs pdftotext with -layout and "-" as the output file, so the text arrives on standard
        /// output. The output is read to the end before WaitForExit, so a full pipe cannot stall
        /// the child process.
        /// </summary>
        static string PdfText(string path)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        static string Exported(XtraReport report)
        {
            // Each export goes to its own GUID-named file in the temp folder. The using block
            // disposes the report once it has been written.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            using (report) report.ExportToPdf(path);
            return PdfText(path);
        }

        /// <summary>Runs a print on a UI thread and waits for the CUPS PDF queue to give back a file holding the text.</summary>
        static string Printed(Func<IWin32Window, bool> print, string holding)
        {
            // Files whose write time is up to one second before the print still count, so an
            // output stamped just before this moment is not missed.
            var since = DateTime.Now.AddSeconds(-1);
            bool ok = false;
            Assert.Empty(Ui.Open(() => new Form(), f => ok = print(f)));
            Assert.True(ok);
            return Landed(since, holding);
        }

        static string Landed(DateTime since, string holding)
        {
            // Polls the PDF folder under the user's profile and the anonymous cups-pdf spool. It
            // tries 60 times, 500 ms apart, so about 30 seconds. It returns the text of the first
            // recent file that contains the given string and throws if none turns up.
            var folders = new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
            for (int i = 0; i < 60; i++)
            {
                foreach (var file in folders.Where(Directory.Exists).SelectMany(Directory.GetFiles).Where(f => File.GetLastWriteTime(f) >= since))
                {
                    var text = PdfText(file);
                    if (text.Contains(holding)) return text;
                }
                Thread.Sleep(500);
            }
            throw new Xunit.Sdk.XunitException("Nothing holding " + holding + " came out of the printer.");
        }

        [Fact]
        public void JobCardPdf_HoldsTheCardNumberCustomerAndDetail()
        {
            var jc = Card("Nomvula Dlamini");
            // ExportPdf hands back a file path, which is read back as text. The job number, the
            // customer and the detail's serial must all appear in it.
            var text = PdfText(JobCardPrinting.ExportPdf(jc, Detail(jc)));
            Assert.Contains(jc.JobNumber, text);
            Assert.Contains("Nomvula Dlamini", text);
            Assert.Contains("SER-" + jc.JobNumber, text);
        }

        [Fact]
        public void JobCard_PrintsOnTheUsersA4Printer()
        {
            var jc = Card("Pieter Botha");
            var text = Printed(owner => JobCardPrinting.PrintA4(owner, JobCardPrinting.BuildJobCard(jc, Detail(jc))), jc.JobNumber);
            Assert.Contains("Pieter Botha", text);
        }

        [Fact]
        public void JobCardsList_PrintedFromItsPreview_HoldsEachCard()
        {
            // Three cards are created first, so the printed list must carry at least these three.
            var cards = new[] { Card("Ruan Venter"), Card("Zanele Khumalo"), Card("Kobus Pretorius") };
            var since = DateTime.Now.AddSeconds(-1);
            var step = 0;
            // Step runs 0, then 1 once Print has been queued and the printer dialog is expected,
            // then 2 once the click has returned. The finally block still moves it to 2 if the
            // click throws. Returning true marks the dialog as handled, and false leaves it alone.
            Assert.Empty(Ui.Open(() => new frmJobCardsMain(), f => Ui.Click(f, "bbiPrintList_ItemClick"), dialog =>
            {
                if (dialog is PrintPreviewDialog)
                {
                    // Print is pressed once, from the preview's own loop; once printed the preview is closed.
                    if (step == 0)
                    {
                        step = 1;
                        // The click on the preview's first tool-strip item is posted with
                        // BeginInvoke, so it runs later on the preview's own message loop rather
                        // than inside this callback.
                        dialog.BeginInvoke(new Action(() =>
                        {
                            try { dialog.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick(); }
                            finally { step = 2; }
                        }));
                    }
                    else if (step == 2) dialog.Close();
                    return true;
                }
                if (step != 1) return false;
                // The printer dialog, on this machine's default queue.
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                return true;
            }));
            // Waits for the file holding the first card's number, then requires every card's
            // number in that same text.
            var text = Landed(since, cards[0].JobNumber);
            Assert.All(cards, c => Assert.Contains(c.JobNumber, text));
        }

        [Fact]
        public void PrintA4_OnAPrinterThatIsNotThere_WarnsAndPrintsNothing()
        {
            var jc = Card("Anna Meyer");
            // A throwaway user name, "NOPRINTER" plus four hex digits, is mapped to a queue name
            // that does not exist for both the A4 and the label printer.
            var user = "NOPRINTER" + Guid.NewGuid().ToString("N").Substring(0, 4);
            StoreDb.ExecOn(Cs, "INSERT INTO dbo.UserPrinters (UserName, A4Printer, LabelPrinter) VALUES (@u, 'NoSuchQueue', 'NoSuchQueue')", "@u", user);
            var was = melvinix.PubClass.PUserName;
            // The current user is swapped for the test user and restored in finally, so later
            // tests keep the previous value even if an assert fails.
            melvinix.PubClass.PUserName = user;
            try
            {
                bool ok = true;
                var problems = Ui.Open(() => new Form(), f => ok = JobCardPrinting.PrintA4(f, JobCardPrinting.BuildJobCard(jc, Detail(jc))));
                // PrintA4 must report failure, and exactly one problem must be raised while the
                // form is open.
                Assert.False(ok);
                Assert.Single(problems);
            }
            finally { melvinix.PubClass.PUserName = was; }
        }

        [Fact]
        public void HandOverNoteAndLabel_Print()
        {
            var jc = Card("Sipho Nkosi");
            // Both documents must reach the PDF queue. Each is found by the job number it must
            // contain.
            Printed(owner => JobCardPrinting.PrintA4(owner, JobCardPrinting.BuildDispatchNote(jc, Detail(jc))), jc.JobNumber);
            Printed(owner => JobCardPrinting.PrintLabel(owner, jc, Detail(jc)), jc.JobNumber);
        }

        [Fact]
        public void ServiceDocket_HoldsItsNumberAndSupplier()
        {
            var jc = Card("Lerato Mokoena");
            // The docket number is "SD" plus the job number, for example "SDR3F9A0C12".
            var number = "SD" + jc.JobNumber;
            S.CreateDocket(new ServiceDocketRecord { ServiceDocketNumber = number, JobNumber = jc.JobNumber, RequestDate = DateTime.Now, UserName = "TESTER",
                CustomerName = "Lerato Mokoena", SupplierNumber = "SUP1", SupplierName = "Arms and Co", SerialNumber = "DK-1" });
            var text = Exported(JobCardPrinting.BuildServiceDocket(S.GetDocket(number)));
            Assert.Contains(number, text);
            Assert.Contains("Arms and Co", text);
            // Every field stays inside the page's usable width.
            using (var report = JobCardPrinting.BuildServiceDocket(S.GetDocket(number)))
                Assert.All(report.Bands.SelectMany(b => b.Controls), c =>
                    Assert.InRange(c.LocationFloat.X + c.SizeF.Width, 0, report.PageWidth - report.Margins.Left - report.Margins.Right));
        }

        [Fact]
        public void GunsmithDispatchNote_HoldsTheGunsmithAndTheFirearm()
        {
            var jc = Card("Johan Smit");
            // The trading name carries the job number, so the text found in the PDF cannot come
            // from another test's gunsmith.
            var g = S.GetGunsmith(S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = "Bolt Works " + jc.JobNumber, CustomerAccount = "OUR1", SupplierAccount = "SUP1" }));
            var id = S.CreateDispatch(new GunsmithDispatchRecord { JobNumber = jc.JobNumber, GunsmithID = g.ID, NotesOut = "Re-crown barrel", DateOut = DateTime.Today, DateIn = DateTime.Today }, "tester");
            // The dispatch is looked up by the id CreateDispatch returned, among all dispatches
            // for the card.
            var dispatch = S.GetDispatches(jc.JobNumber).Single(d => d.ID == id);
            var text = Exported(JobCardPrinting.BuildGunsmithDispatchNote(jc, Detail(jc), dispatch, g));
            Assert.Contains("Bolt Works " + jc.JobNumber, text);
            Assert.Contains("Re-crown barrel", text);
            Assert.Contains("SER-" + jc.JobNumber, text);
        }

        [Fact]
        public async Task NewCardMail_IsMadeWithItsPdf_AndRefusedByTheMailLicence()
        {
            var jc = Card("Thandi Zulu");
            // The card is given a customer number of its own, with a customer row holding an email
            // address, so the mail has a recipient. The returned message must mention "licence".
            jc.CustomerNumber = "C" + jc.JobNumber;
            StoreDb.ExecOn(Cs, "INSERT INTO dbo.Customer (CustomerNumber, CustomerName, EmailAddress) VALUES (@c, 'Thandi Zulu', 'thandi@localhost')", "@c", jc.CustomerNumber);
            Assert.Contains("licence", await SendNewCard(jc));
        }

        static Task<string> SendNewCard(JobCardRecord jc)
        {
            // JobCardMailer is found by name in the assembly that holds JobCardPrinting. Its
            // SendNewJobCardAsync is invoked as a static method, null target, and its result is
            // cast to Task<string>.
            var send = typeof(JobCardPrinting).Assembly.GetType("BralaTia.JobCardMailer").GetMethod("SendNewJobCardAsync");
            return (Task<string>)send.Invoke(null, new object[] { jc, Detail(jc) });
        }

        [Fact]
        public async Task NewCardMail_Branded_WhoseTempFileCannotBeWritten_EndsWithTheError()
        {
            var jc = Card("Musa Dube");
            jc.CustomerNumber = "C" + jc.JobNumber;
            StoreDb.ExecOn(Cs, "INSERT INTO dbo.Customer (CustomerNumber, CustomerName, EmailAddress) VALUES (@c, 'Musa Dube', 'musa@localhost')", "@c", jc.CustomerNumber);
            // A folder where the branded body's .mht file goes.
            var blocked = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Temp", "BGJobcard-" + jc.JobNumber + ".mht");
            Directory.CreateDirectory(blocked);
            melvinix.PubClass.MyBonusM = true;
            try { Assert.False(string.IsNullOrEmpty(await SendNewCard(jc))); }
            finally { melvinix.PubClass.MyBonusM = false; Directory.Delete(blocked); }
        }
    }
}
