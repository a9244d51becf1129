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
            var problems = new List<string>();
            var thread = new Thread(() =>
            {
                Form form = null;
                bool closing = false;
                ThreadExceptionEventHandler onError = (s, e) => problems.Add(e.Exception.ToString());
                Application.ThreadException += onError;
                var watch = new System.Windows.Forms.Timer { Interval = 100 };
                watch.Tick += (s, e) =>
                {
                    foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        if (answer != null && answer(other)) continue;
                        // A question on closing (unsaved changes) is the screen's own and is not a fault.
                        if (!closing) problems.Add(other.Text + ": " + string.Join(" ", Texts(other)));
                        other.Close();
                    }
                };
                watch.Start();
                try
                {
                    form = make();
                    form.Show();
                    Pump(800);
                    if (then != null) then(form);
                    Pump(300);
                    closing = true;
                    form.Close();
                    form.Dispose();
                }
                catch (Exception ex) { problems.Add(ex.ToString()); }
                watch.Stop();
                Application.ThreadException -= onError;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return problems;
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        static IEnumerable<string> Texts(Control c)
        {
            return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)).Where(t => !string.IsNullOrEmpty(t));
        }

        /// <summary>Runs a screen's own handler, as its button or item does.</summary>
        public static void Click(Form form, string handler)
        {
            var method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(form, new object[method.GetParameters().Length]);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }

    /// <summary>Every screen, opened through its own constructor on the program's FA_DB (App.config).</summary>
    [Collection("store")]
    public class ScreenTests
    {
        static readonly JobCardStore S = new JobCardStore(ConfigurationManager.ConnectionStrings["FA_DB"].ConnectionString);
        static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

        static ScreenTests()
        {
            JobCardSchema.Ensure(null);
            foreach (var right in new[] { "JobCardsJobCardMaster", "JobCardsAmendJobCard", "JobCardsAssignJobToTech", "JobCardsNewJobCard",
                "AllowJobcardDispatchToGunSmith", "MaintenanceJobStatus", "Gunsmith", "JobCardsQuotation", "JobCardsInvoice" })
                typeof(melvinix.PubClass).GetProperty(right).SetValue(null, true);
        }

        static string Card(string type, object detail)
        {
            var job = "S" + Run + type.Substring(0, 2).ToUpperInvariant() + Guid.NewGuid().ToString("N").Substring(0, 4);
            S.CreateJobCard(StoreCardTests.Card(job, type), detail, "tester");
            return job;
        }

        static void Opens(Func<Form> make, Action<Form> then = null)
        {
            Assert.Empty(Ui.Open(make, then));
        }

        [Fact]
        public void JobCardsList_OpensWithItsFiltersFilled()
        {
            Opens(() => new frmJobCardsMain(), f =>
            {
                var status = Ui.Field<DevExpress.XtraEditors.CheckedComboBoxEdit>(f, "cboStatuses");
                Assert.NotEmpty(status.Properties.Items.Cast<object>());
            });
        }

        [Fact]
        public void JobCardsList_SearchMatchingNothing_FromTheLastRow_ShowsNoRows()
        {
            Card("Firearm Repair", StoreCardTests.Rifle("SCR-3"));
            Card("Cycle Repair", new CycleRepairDetail { Make = "Trek" });
            Opens(() => new frmJobCardsMain(), f =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvJobs");
                var last = 0;
                while (view.GetRow(last + 1) != null) last++;
                view.FocusedRowHandle = last;
                Ui.Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnSearch").EditValue = "NOMATCH" + Run;
                Ui.Click(f, "btnSearch_ButtonClick");
                Ui.Pump(300);
                Assert.Null(view.GetRow(0));
            });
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
                Assert.Contains(job, f.Text);
            });
        }

        [Fact]
        public void WorkshopBoard_Opens() { Opens(() => new frmWorkshopBoardN()); }

        [Fact]
        public void WorkInProgress_Opens() { Opens(() => new frmWorkInProgressN()); }

        [Fact]
        public void ServiceDockets_ListAndADocketOpen()
        {
            var job = Card("General Repair", new GeneralRepairDetail { ItemDescription = "Lawn mower" });
            var number = "SD" + Run + Guid.NewGuid().ToString("N").Substring(0, 4);
            S.CreateDocket(new ServiceDocketRecord { ServiceDocketNumber = number, JobNumber = job, RequestDate = DateTime.Now, UserName = "TESTER", CustomerName = "Ann Smith", SupplierNumber = "SUP1", SupplierName = "Arms & Co" });
            Opens(() => new frmServiceDocketsN());
            Opens(() => new frmServiceDocketN { fAction = 2, IsNew = false, iJobNumber = job, iServiceDocketNumber = number });
        }

        [Fact]
        public void Gunsmiths_Opens() { Opens(() => new frmGunsmithsN()); }

        [Fact]
        public void Gunsmiths_TwoSavedInTurn_GiveTwoRowsAndNoQuestion()
        {
            var names = new[] { "Karoo Gunworks " + Run, "Zambezi Arms " + Run };
            Opens(() => new frmGunsmithsN(), f =>
            {
                foreach (var name in names)
                {
                    Ui.Click(f, "bbiNew_ItemClick");
                    Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").EditValue = name;
                    Ui.Field<DevExpress.XtraEditors.ButtonEdit>(f, "btnSupplier").EditValue = "SUP1";
                    Ui.Click(f, "bbiSave_ItemClick");
                    Ui.Pump(300);
                }
            });
            Assert.All(names, name => Assert.Single(S.GetGunsmithInfos(), g => g.GunsmithTradingName == name));
        }

        [Fact]
        public void Gunsmiths_EditedThenLeftWithYes_SavesOnceAndShowsThePickedFocused()
        {
            string first = "Highveld " + Run, second = "Karoo " + Run;
            S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = first, SupplierAccount = "SUP1" });
            S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = second, SupplierAccount = "SUP1" });
            var asked = 0;
            Assert.Empty(Ui.Open(() => new frmGunsmithsN(), f =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvGunsmiths");
                Func<string, int> row = name => view.GetRowHandle(Ui.Field<List<GunsmithInfo>>(f, "_gunsmiths").FindIndex(g => g.GunsmithTradingName == name));
                view.FocusedRowHandle = row(second);
                Ui.Field<DevExpress.XtraEditors.TextEdit>(f, "txtName").EditValue = second + " CC";
                view.FocusedRowHandle = row(first);
                Ui.Pump(300);
                var shown = Ui.Field<GunsmithInfo>(f, "_current");
                Assert.Equal(first, shown.GunsmithTradingName);
                Assert.Same(shown, view.GetFocusedRow());
            }, box => { asked++; box.DialogResult = DialogResult.Yes; return true; }));
            Assert.Equal(1, asked);
            Assert.Single(S.GetGunsmithInfos(), g => g.GunsmithTradingName == second + " CC");
        }

        [Fact]
        public void GunsmithDispatches_ListAndADispatchOpen()
        {
            var job = Card("Firearm Repair", StoreCardTests.Rifle("SCR-2"));
            var g = S.SaveGunsmith(new GunsmithInfo { GunsmithTradingName = "Smith " + Run, CustomerAccount = "OUR1", SupplierAccount = "SUP1" });
            var id = S.CreateDispatch(new GunsmithDispatchRecord { JobNumber = job, GunsmithID = g, NotesOut = "Bedding", DateOut = DateTime.Today, DateIn = DateTime.Today }, "tester");
            Opens(() => new frmGunsmithDispatchesN());
            Opens(() => new frmGunsmithDispatchN(S, job, id));
        }

        [Fact]
        public void Setup_Opens() { Opens(() => new frmJobCardSetupN()); }

        [Fact]
        public void AssignTechnician_AndBoardChange_Open()
        {
            var job = Card("Cycle Repair", new CycleRepairDetail { Make = "Giant" });
            Opens(() => new frmAssignTechnicianN(S, job, null));
            Opens(() => new frmBoardChangeN(new BoardJob { JobNumber = job, JobCardType = "Cycle Repair", Status = "NEW" }, new List<string> { "TESTER" }));
        }
    }
}
