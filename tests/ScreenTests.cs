/*
 * Drives each of the program's WinForms screens against the FA_DB database. A test seeds cards,
 * dockets or gunsmiths through the store, then hands a form factory and an optional action to
 * Ui.Open, which runs the form on its own thread and returns the problems it saw; an empty list is
 * a pass. The static constructor runs once before any test, ensuring the schema and setting the
 * listed static properties. Ui.Field and Ui.Click reach private fields and handlers by name
 * through reflection, so renaming one in a form breaks these tests at run time, not at compile
 * time. Every seeded number carries the Run tag so it does not clash with rows left by earlier
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    /// <summary>
    /// Opens a screen as the program does, on its own STA thread under the X server, and lets it
    /// load. Every message box or other dialog it raises is closed and its text kept, with any
    /// exception, as what went wrong.
    /// </summary>
    static class Ui
    {
        /// <summary>answer may take a dialog over (true) instead of having it closed as a fault.</summary>
        public static List<string> Open(Func<Form> make, Action<Form> then = null, Func<Form, bool> answer = null)
        {
            // Filled on the worker thread and read only after Join, so the caller sees every entry
            // without any locking.
            var problems = new List<string>();
            // The form, its timer and its handlers all live on this one thread, because WinForms
            // controls must be used from the thread that created them; the STA apartment is set
            // below, before Start.
            var thread = new Thread(() =>
            {
                Form form = null;
                bool closing = false;
                // Exceptions thrown inside event handlers reach Application.ThreadException rather
                // than the try block below, so they are recorded here too; the handler is removed
                // once the screen is closed.
                ThreadExceptionEventHandler onError = (s, e) => problems.Add(e.Exception.ToString());
                Application.ThreadException += onError;
                // A WinForms timer ticks on this thread's message loop, so it keeps firing while a
                // modal dialog runs its own nested loop; that is how a blocking message box is
                // seen and closed.
                var watch = new System.Windows.Forms.Timer { Interval = 100 };
                watch.Tick += (s, e) =>
                {
                    // ToList copies OpenForms first, because closing a form while enumerating the
                    // live collection would change it under the loop. Only modal forms other than
                    // the screen are handled; modeless windows are left open.
                    foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        // A true answer means the caller has dealt with the dialog, for example by
                        // setting its DialogResult, so it is neither recorded nor closed here.
                        if (answer != null && answer(other)) continue;
                        // A question on closing (unsaved changes) is the screen's own and is not a fault.
                        if (!closing) problems.Add(other.Text + ": " + string.Join(" ", Texts(other)));
                        // Closing a modal form ends its ShowDialog, and control returns to the
                        // code that raised it.
                        other.Close();
                    }
                };
                watch.Start();
                try
                {
                    // make runs on this thread, so the form's window handle belongs to it.
                    form = make();
                    form.Show();
                    // About 800 ms of pumping lets Load, Shown and any queued or timer-driven
                    // loading finish before then inspects the form.
                    Pump(800);
                    // then runs synchronously; if a handler it calls raises a modal dialog, this
                    // call blocks until the timer closes that dialog or answer takes it.
                    if (then != null) then(form);
                    // Pumping after the action lets work it queued run, so dialogs that work
                    // raises are still caught and recorded.
                    Pump(300);
                    // From here on, dialogs raised while closing, such as an unsaved-changes
                    // question, are closed but not recorded.
                    closing = true;
                    form.Close();
                    form.Dispose();
                }
                catch (Exception ex) { problems.Add(ex.ToString()); }
                // Reached after an exception as well, so the timer is stopped and the
                // ThreadException handler removed in both cases.
                watch.Stop();
                Application.ThreadException -= onError;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join blocks the test until the screen has closed, so the returned list is complete.
            thread.Join();
            return problems;
        }

        /// <summary>
        /// Runs the message loop by hand for about ms milliseconds, one DoEvents pass every 20 ms;
        /// Pump(300) gives roughly fifteen passes, letting asynchronous UI work settle without
        /// Application.Run.
        /// </summary>
        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>
        /// Collects the text of a control and of all its descendants, depth first, dropping empty
        /// ones; for a message box this gathers its message and button captions into the recorded
        /// problem.
        /// </summary>
        static IEnumerable<string> Texts(Control c)
        {
            return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)).Where(t => !string.IsNullOrEmpty(t));
        }

        /// <summary>Runs a screen's own handler, as its button or item does.</summary>
        public static void Click(Form form, string handler)
        {
            // Finds a non-public instance method by exact name; if the name is missing the result
            // is null and the next line throws.
            var method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            // Every argument is passed as null, so this suits only handlers that do not read their
            // sender or event args; an exception inside arrives wrapped in
            // TargetInvocationException, which Open's catch records.
            method.Invoke(form, new object[method.GetParameters().Length]);
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField searches the runtime type; a private field declared on a base class is not
            // found and the call throws on null.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }

    /// <summary>Every screen, opened through its own constructor on the program's FA_DB (App.config).</summary>
    [Collection("store")]
    public class ScreenTests
    {
        /// <summary>
        /// One store over the FA_DB connection string from App.config, shared by every test in the
        /// class.
        /// </summary>
        static readonly JobCardStore S = new JobCardStore(ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString);
        /// <summary>
        /// Six upper-case hex characters unique to this run, put into seeded numbers so they can be
        /// told apart from rows left by earlier runs.
        /// </summary>
        static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

        /// <summary>
        /// Runs once, before the first test of this class touches S or a screen.
        /// </summary>
        static ScreenTests()
        {
            JobCardSchema.Ensure(null);
            // Each name is a static property set to true through reflection; a name that does not
            // exist makes GetProperty return null, so the static constructor throws and every test
            // in the class fails.
            foreach (var right in new[] { "JobCardsJobCardMaster", "JobCardsAmendJobCard", "JobCardsAssignJobToTech", "JobCardsNewJobCard",
                "AllowJobcardDispatchToGunSmith", "MaintenanceJobStatus", "Gunsmith", "JobCardsQuotation", "JobCardsInvoice" })
                typeof(melvinix.PubClass).GetProperty(right).SetValue(null, true);
        }

        /// <summary>
        /// Job number is "S", Run, the first two letters of type in upper case and four hex
        /// characters: "Cycle Repair" gives S + Run + "CY" + four, thirteen characters. type
        /// shorter than two characters makes Substring throw.
        /// </summary>
        static string Card(string type, object detail)
        {
            var job = "S" + Run + type.Substring(0, 2).ToUpperInvariant() + Guid.NewGuid().ToString("N").Substring(0, 4);
            S.CreateJobCard(StoreCardTests.Card(job, type), detail, "tester");
            return job;
        }

        /// <summary>
        /// Passes only when the screen raised no dialog and no exception while open and closing.
        /// </summary>
        static void Opens(Func<Form> make, Action<Form> then = null)
        {
            Assert.Empty(Ui.Open(make, then));
        }

        /// <summary>The search box's button shows what it does: it runs the search.</summary>
        static void SearchesWithASearchButton(Form list)
        {
            // Takes the first button of the btnSearch editor; an editor with no buttons throws on
            // the index.
            var button = Ui.Field<DevExpress.XtraEditors.ButtonEdit>(list, "btnSearch").Properties.Buttons[0];
            Assert.Equal(DevExpress.XtraEditors.Controls.ButtonPredefines.Search, button.Kind);
        }

        [Fact]
        public void JobCardsList_OpensWithItsFiltersFilled()
        {
            Opens(() => new frmJobCardsMain(), f =>
            {
                var status = Ui.Field<DevExpress.XtraEditors.CheckedComboBoxEdit>(f, "cboStatuses");
                // The status filter must already hold items once the load pump has finished.
                Assert.NotEmpty(status.Properties.Items.Cast<object>());
            });
        }

        [Fact]
        public void JobCardsList_SearchMatchingNothing_FromTheLastRow_ShowsNoRows()
        {
            // Two cards are seeded so the grid has more than one row and the focus can sit away
            // from row 0.
            Card("Firearm Repair", StoreCardTests.Rifle("SCR-3"));
            Card("Cycle Repair", new CycleRepairDetail { Make = "Trek" });
            Opens(() => new frmJobCardsMain(), f =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvJobs");
                var last = 0;
                while (view.GetRow(last + 1) != null) last++;
                view.FocusedRowHandle = last;
                // The text contains Run, so no stored card can match it.
                Ui.Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnSearch").EditValue = "NOMATCH" + Run;
                Ui.Click(f, "btnSearch_ButtonClick");
                Ui.Pump(300);
                // No row at handle 0 means the grid is empty after the search, even though the
                // focus started on the last row.
                Assert.Null(view.GetRow(0));
            });
        }

        [Fact]
        public void JobCardsList_FilteredOnALocationThatSetupRemoves_ShowsAnyLocationAgain()
        {
            var place = "Vault " + Run;
            S.AddLocation(place);
            var job = Card("Cycle Repair", new CycleRepairDetail { Make = "Scott" });
            // Ui.Open is called directly so that the setup screen raised by the setup button can
            // be taken over instead of being recorded.
            Assert.Empty(Ui.Open(() => new frmJobCardsMain(), f =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvJobs");
                Ui.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cboLocation").EditValue = place;
                // The seeded card has a different location, so while filtered on the new place it
                // is not listed.
                Assert.True(view.LocateByValue("JobNumber", job) < 0);
                // The location is removed in the store behind the screen's back; running the setup
                // handler must then drop the stale filter so the card is listed again.
                S.DeleteLocation(S.GetLocationRows().Single(l => l.Location == place).ID);
                Ui.Click(f, "bbiSetup_ItemClick");
                Assert.True(view.LocateByValue("JobNumber", job) >= 0);
            }, setup =>
            {
                // Only the setup screen is taken; any other modal form is still closed and
                // recorded as a problem.
                if (!(setup is frmJobCardSetupN)) return false;
                setup.Close();
                return true;
            }));
        }

        [Theory]
        [InlineData("Firearm Repair", typeof(ctrlFirearmRepairN))]
        [InlineData("General Repair", typeof(ctrlGeneralRepairN))]
        [InlineData("Cycle Repair", typeof(ctrlCycleRepairN))]
        [InlineData("GS Firearm Build", typeof(ctrlFirearmBuildN))]
        public void NewCard_OfEachType_ShowsItsDetailEditor(string type, Type editor)
        {
            Opens(() => new frmJobCardN(), f =>
            {
                Ui.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cboType").EditValue = type;
                // The pump lets the type change handler swap in the matching detail editor, which
                // the form keeps in _editor.
                Ui.Pump(200);
                Assert.IsType(editor, Ui.Field<object>(f, "_editor"));
            });
        }

        [Fact]
        public void ExistingCard_LoadsItsHeaderAndDetail()
        {
            var job = Card("Firearm Repair", StoreCardTests.Rifle("SCR-1"));
            Opens(() => new frmJobCardN { sJobNumber = job }, f =>
            {
                Assert.Equal("Firearm Repair", Ui.Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cboType").EditValue);
                Assert.IsType<ctrlFirearmRepairN>(Ui.Field<object>(f, "_editor"));
                // The window title must include the job number.
                Assert.Contains(job, f.Text);
            });
        }

        [Fact]
        public void ExistingCard_WithNoCustomerNumber_EmailsOpenTheMailForm()
        {
            var job = Card("Firearm Repair", StoreCardTests.Rifle("SCR-4"));
            Opens(() => new frmJobCardN { sJobNumber = job }, f =>
            {
                // Clears the customer number on the form's loaded record only; the stored card
                // keeps its number.
                Ui.Field<JobCardRecord>(f, "_card").CustomerNumber = null;
                Ui.Click(f, "bbiEmail_ItemClick");
                // Click returned with the mail form open, so that form is shown modeless; Single
                // also requires exactly one of it.
                var mail = Application.OpenForms.OfType<MelvinixCore.frmSendMailC>().Single();
                Assert.Equal("C/JOBCARD/" + job, mail.iSubject);
                mail.Close();
            });
        }

        [Fact]
        public void ExistingCard_EditedThenALinkedQuoteOpened_KeepsTheEdit()
        {
            var job = Card("Firearm Repair", StoreCardTests.Rifle("SCR-5"));
            // Links a quote to the card directly in the table, with every flag cleared.
            StoreDb.ExecOn(ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString,
                "INSERT INTO dbo.JobCardQuotes (JobNumber, QuoteNumber, Accepted, PartsUpdated, LabourUpdated, NotesUpdated) VALUES (@j, @q, 0, 0, 0, 0)", "@j", job, "@q", "Q" + job);
            Assert.Empty(Ui.Open(() => new frmJobCardN { sJobNumber = job }, f =>
            {
                Ui.Field<DevExpress.XtraEditors.MemoEdit>(f, "memFault").EditValue = "Trigger creep";
                // The quote form opened from the grid is taken and closed by the answer below.
                Ui.Click(f, "gvQuotes_DoubleClick");
            }, quote =>
            {
                if (!(quote is MelvinixCore.frmQuoteN)) return false;
                quote.Close();
                return true;
            }));
            // Read after the screen has closed: the store must hold the fault typed before the
            // quote was opened.
            Assert.Equal("Trigger creep", S.GetJobCard(job).Fault);
        }

        [Fact]
        public void WorkshopBoard_Opens() { Opens(() => new frmWorkshopBoardN()); }

        [Fact]
        public void WorkshopBoard_CtrlShiftDown_MovesTheFocusedJobDown()
        {
            // Two cards give the board at least two of this test's rows.
            var jobs = new[] { Card("Cycle Repair", new CycleRepairDetail { Make = "Merida" }), Card("Cycle Repair", new CycleRepairDetail { Make = "Cannondale" }) };
            Opens(() => new frmWorkshopBoardN(), f =>
            {
                // Index of a job in the board's _shown list, -1 if it is not shown.
                Func<string, int> at = job => Ui.Field<List<BoardJob>>(f, "_shown").FindIndex(j => j.JobNumber == job);
                // first is whichever seeded job sits higher on the board, so there is at least one
                // row below it to move into.
                var first = jobs.OrderBy(at).First();
                Func<int> place = () => at(first);
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvBoard");
                int before = place();
                view.FocusedRowHandle = view.GetRowHandle(before);
                var key = f.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
                // ProcessCmdKey is called with an empty Message and the key combination; true
                // means the form handled the key.
                Assert.True((bool)key.Invoke(f, new object[] { new Message(), Keys.Control | Keys.Shift | Keys.Down }));
                // The job must have moved down by exactly one place.
                Assert.Equal(before + 1, place());
            });
        }

        [Fact]
        public void WorkInProgress_Opens() { Opens(() => new frmWorkInProgressN()); }

        [Fact]
        public void ServiceDockets_ListAndADocketOpen()
        {
            var job = Card("General Repair", new GeneralRepairDetail { ItemDescription = "Lawn mower" });
            var number = "SD" + Run + Guid.NewGuid().ToString("N").Substring(0, 4);
            S.CreateDocket(new ServiceDocketRecord { ServiceDocketNumber = number, JobNumber = job, RequestDate = DateTime.Now, UserName = "TESTER", CustomerName = "Ann Smith", SupplierNumber = "SUP1", SupplierName = "Arms & Co" });
            // The list must open cleanly and have a Search-kind button; the docket form is then
            // opened on the seeded docket.
            Opens(() => new frmServiceDocketsN(), SearchesWithASearchButton);
            Opens(() => new frmServiceDocketN { fAction = 2, IsNew = false, iJobNumber = job, iServiceDocketNumber = number });
        }

        [Fact]
        public void ServiceDocket_MarkedReturnedButNotSaved_KeepsNoReturnOnTheRecord()
        {
            var job = Card("General Repair", new GeneralRepairDetail { ItemDescription = "Chainsaw" });
            var number = "SD" + Run + Guid.NewGuid().ToString("N").Substring(0, 4);
            S.CreateDocket(new ServiceDocketRecord { ServiceDocketNumber = number, JobNumber = job, RequestDate = DateTime.Now, UserName = "TESTER", CustomerName = "Ann Smith", SupplierNumber = "SUP1", SupplierName = "Arms & Co" });
            // A docket stored with no supplier, so its save is refused.
            StoreDb.ExecOn(ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString, "UPDATE dbo.ServiceDocket SET SupplierNumber = NULL WHERE ServiceDocketNumber = @n", "@n", number);
            // Every modal dialog is answered Yes instead of being recorded.
            Assert.Empty(Ui.Open(() => new frmServiceDocketN { fAction = 2, IsNew = false, iJobNumber = job, iServiceDocketNumber = number }, f =>
            {
                // Since the save is refused, the in-memory docket must stay open, with no return
                // date or user set.
                Ui.Click(f, "bbiReturned_ItemClick");
                var docket = Ui.Field<ServiceDocketRecord>(f, "_docket");
                Assert.False(docket.Closed);
                Assert.True(string.IsNullOrEmpty(docket.ReturnedDate) && string.IsNullOrEmpty(docket.ReturnedUser));
            }, box => { box.DialogResult = DialogResult.Yes; return true; }));
        }

        [Fact]
        public void Gunsmiths_Opens() { Opens(() => new frmGunsmithsN()); }

        [Fact]
        public void Gunsmiths_TwoSavedInTurn_GiveTwoRowsAndNoQuestion()
        {
            var names = new[] { "Karoo Gunworks " + Run, "Zambezi Arms " + Run };
            // Opens takes no answer here, so any question raised while saving would be recorded
            // and fail the test.
            Opens(() => new frmGunsmithsN(), f =>
            {
                foreach (var name in names)
                {
                    Ui.Click(f, "bbiNew_ItemClick");
                    Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").EditValue = name;
                    Ui.Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnSupplier").EditValue = "SUP1";
                    Ui.Click(f, "bbiSave_ItemClick");
                    // Pumping after each save lets any deferred reload finish before the next New.
                    Ui.Pump(300);
                }
            });
            // Each name must be stored exactly once: neither duplicated nor missing.
            Assert.All(names, name => Assert.Single(S.GetGunsmithInfos(), g => g.GunsmithTradingName == name));
        }

        [Fact]
        public void Gunsmiths_EditedThenLeftWithYes_SavesOnceAndShowsThePickedFocused()
        {
            string first = "Highveld " + Run, second = "Karoo " + Run;
            S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = first, SupplierAccount = "SUP1" });
            S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = second, SupplierAccount = "SUP1" });
            // Counts the dialogs answered while the screen is open.
            var asked = 0;
            Assert.Empty(Ui.Open(() => new frmGunsmithsN(), f =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvGunsmiths");
                // Maps a name to a grid row handle through its index in the form's _gunsmiths
                // list.
                Func<string, int> row = name => view.GetRowHandle(Ui.Field<List<GunsmithInfo>>(f, "_gunsmiths").FindIndex(g => g.GunsmithTradingName == name));
                view.FocusedRowHandle = row(second);
                Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").EditValue = second + " CC";
                // Leaving the edited row should raise a single unsaved-changes question, which is
                // answered Yes.
                view.FocusedRowHandle = row(first);
                Ui.Pump(300);
                var shown = Ui.Field<GunsmithInfo>(f, "_current");
                Assert.Equal(first, shown.GunsmithTradingName);
                // The focused grid row must be the very object the form holds as _current.
                Assert.Same(shown, view.GetFocusedRow());
            }, box => { asked++; box.DialogResult = DialogResult.Yes; return true; }));
            Assert.Equal(1, asked);
            // The edit was saved once under its new name.
            Assert.Single(S.GetGunsmithInfos(), g => g.GunsmithTradingName == second + " CC");
        }

        [Fact]
        public void Gunsmiths_EditedTestedThenLeftWithNo_ShowsTheStoredGunsmithOnReturn()
        {
            string first = "Lowveld " + Run, second = "Kalahari " + Run;
            S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = first, SupplierAccount = "SUP1" });
            S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = second, SupplierAccount = "SUP1" });
            Assert.Empty(Ui.Open(() => new frmGunsmithsN(), f =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvGunsmiths");
                Func<string, int> row = name => view.GetRowHandle(Ui.Field<List<GunsmithInfo>>(f, "_gunsmiths").FindIndex(g => g.GunsmithTradingName == name));
                view.FocusedRowHandle = row(second);
                Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").EditValue = second + " CC";
                // After the test button and a No to each question, moving away and back must show
                // the stored name, not the edit.
                Ui.Click(f, "bbiTest_ItemClick");
                view.FocusedRowHandle = row(first);
                view.FocusedRowHandle = row(second);
                Ui.Pump(300);
                Assert.Equal(second, Ui.Field<GunsmithInfo>(f, "_current").GunsmithTradingName);
            }, box => { box.DialogResult = DialogResult.No; return true; }));
        }

        [Fact]
        public void GunsmithDispatches_ListAndADispatchOpen()
        {
            var job = Card("Firearm Repair", StoreCardTests.Rifle("SCR-2"));
            // SaveGunsmith returns the id the dispatch refers to.
            var g = S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = "Smith " + Run, CustomerAccount = "OUR1", SupplierAccount = "SUP1" });
            var id = S.CreateDispatch(new GunsmithDispatchRecord { JobNumber = job, GunsmithID = g, NotesOut = "Bedding", DateOut = DateTime.Today, DateIn = DateTime.Today }, "tester");
            Opens(() => new frmGunsmithDispatchesN(), SearchesWithASearchButton);
            Opens(() => new frmGunsmithDispatchN(S, job, id));
        }

        [Fact]
        public void GunsmithDispatch_CheckStatusFindingTheItemsReleased_DropsTheNotBackHint()
        {
            var job = Card("Firearm Repair", StoreCardTests.Rifle("SCR-6"));
            // Their job numbers are at most ten characters.
            var theirs = "G" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpperInvariant();
            S.CreateJobCard(StoreCardTests.Card(theirs, "Firearm Repair"), StoreCardTests.Rifle("SCR-7"), "tester");
            // The linked branch points at this same database, so the status check can read the
            // card created above.
            var g = S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = "Linked " + Run, CustomerAccount = "OUR1", SupplierAccount = "SUP1",
                IsLinkedBranch = true, BranchCode = "B1", ConnectionString = ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString });
            var id = S.CreateDispatch(new GunsmithDispatchRecord { JobNumber = job, GunsmithID = g, NotesOut = "Rebarrel", DateOut = DateTime.Today, DateIn = DateTime.Today }, "tester");
            // Books the dispatch under their number, dispatches it, records the remote status as
            // OPEN, then moves their card to DISPATCHED so the check finds the items released.
            S.MarkBookedAtGunsmith(id, theirs, "tester");
            S.DispatchToGunsmith(id, "tester", null);
            S.SetRemoteStatus(id, "OPEN");
            S.ChangeStatus(theirs, "tester", "DISPATCHED");
            Opens(() => new frmGunsmithDispatchN(S, job, id), f =>
            {
                var receive = Ui.Field<DevExpress.XtraBars.BarButtonItem>(f, "bbiReceive");
                // Before the check the receive button carries a hint.
                Assert.False(string.IsNullOrEmpty(receive.Hint));
                Ui.Click(f, "bbiCheckStatus_ItemClick");
                // After the check it must be enabled and its hint cleared.
                Assert.True(receive.Enabled);
                Assert.True(string.IsNullOrEmpty(receive.Hint));
            });
        }

        [Fact]
        public void Setup_Opens() { Opens(() => new frmJobCardSetupN()); }

        [Fact]
        public void AssignTechnician_AndBoardChange_Open()
        {
            var job = Card("Cycle Repair", new CycleRepairDetail { Make = "Giant" });
            Opens(() => new frmAssignTechnicianN(S, job, null));
            // The board change form is built from a hand-made BoardJob and a one-name user list.
            Opens(() => new frmBoardChangeN(new BoardJob { JobNumber = job, JobCardType = "Cycle Repair", Status = "NEW" }, new List<string> { "TESTER" }));
        }
    }
}
