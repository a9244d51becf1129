/*
 * Tests the workshop side of JobCardStore against the one catalog that the "store" collection
 * fixture creates under a random name and builds with JobCardSchema.Ensure. Each test takes its
 * own job and docket numbers from db.Next, so rows left by other tests in that catalog don't
 * collide. Cards come from NewCard, which uses the card and rifle helpers of StoreCardTests. Rows
 * that other modules own, such as users, job types and suppliers, are written with parameterized
 * SQL through db.Exec before the store reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    /// <summary>Setup lists, the workshop board, service dockets, gunsmith dispatches and attachments.</summary>
    [Collection("store")]
    public class StoreWorkshopTests
    {
        readonly StoreDb db;
        JobCardStore S { get { return db.Store; } }
        public StoreWorkshopTests(StoreDb db) { this.db = db; }

        /// <summary>
        /// Makes a Firearm Repair card with a rifle whose serial is "S" plus the job number, and
        /// returns the job number; location lets a test put the card on a chosen shelf.
        /// </summary>
        string NewCard(string prefix, string location = "Front Desk")
        {
            var j = db.Next(prefix);
            var jc = StoreCardTests.Card(j, "Firearm Repair");
            jc.Location = location;
            S.CreateJobCard(jc, StoreCardTests.Rifle("S" + j), "tester");
            return j;
        }

        [Fact]
        public void Setup_LocationsCodesTechniciansAndGunsmithFlag()
        {
            var loc = db.Next("Shelf ");
            S.AddLocation(loc);
            var row = S.GetLocationRows().Single(l => l.Location == loc);
            // The card's location gets two trailing spaces, so the rename assertion below expects
            // the store to link the card to the renamed row despite the padding.
            var j = NewCard("JL", loc + "  ");
            S.RenameLocation(row.ID, loc + "X");
            Assert.Contains(loc + "X", S.GetLocations());
            Assert.Equal(loc + "X", S.GetJobCard(j).Location);
            S.DeleteLocation(row.ID);
            Assert.DoesNotContain(S.GetLocationRows(), l => l.ID == row.ID);

            var code = db.Next("wait ");
            S.AddStatusCode(code);
            // The row is looked up by the upper-cased code because the test expects the store to
            // keep codes in upper case, e.g. "wait 3" reads back as "WAIT 3".
            var c = S.GetStatusCodeRows().Single(x => x.Code == code.ToUpperInvariant());
            Assert.True(c.Active);
            Assert.Equal(0, c.InUse);
            Assert.Contains(code.ToUpperInvariant(), S.GetStatusCodes());
            // Deactivating drops the code from GetStatusCodes, while its row stays in
            // GetStatusCodeRows and can still be set on a card.
            S.SetStatusCodeActive(c.ID, false);
            Assert.DoesNotContain(code.ToUpperInvariant(), S.GetStatusCodes());
            var jc = S.GetJobCard(j);
            jc.JobCardStatus = code;
            S.SaveJobCard(jc, StoreCardTests.Rifle("S" + j), "tester");
            // With a card on the code, InUse is 1 and DeleteStatusCode must throw; moving the card
            // back to BOOKED IN lets the delete go through.
            Assert.Equal(1, S.GetStatusCodeRows().Single(x => x.ID == c.ID).InUse);
            Assert.Throws<InvalidOperationException>(() => S.DeleteStatusCode(c.ID));
            jc.JobCardStatus = "BOOKED IN";
            S.SaveJobCard(jc, StoreCardTests.Rifle("S" + j), "tester");
            S.DeleteStatusCode(c.ID);
            Assert.DoesNotContain(S.GetStatusCodeRows(), x => x.ID == c.ID);

            // The four users cover the filter: only active technicians come back, sorted by name
            // so "amy" comes before "zed"; "old" is inactive and "clerk" is no technician.
            db.Exec("INSERT INTO dbo.UserRights (Username, Active, Technician) VALUES ('zed', 1, 1), ('amy', 1, 1), ('old', 0, 1), ('clerk', 1, 0)");
            var techs = S.GetTechnicians();
            Assert.True(techs.IndexOf("amy") >= 0 && techs.IndexOf("amy") < techs.IndexOf("zed"));
            Assert.DoesNotContain("old", techs);
            Assert.DoesNotContain("clerk", techs);

            // A fresh catalog starts with the flag off; toggling it twice must reuse one config
            // row, as the count of one below checks.
            Assert.False(S.GetAllowExternalGunsmith());
            S.SetAllowExternalGunsmith(true);
            Assert.True(S.GetAllowExternalGunsmith());
            S.SetAllowExternalGunsmith(false);
            Assert.False(S.GetAllowExternalGunsmith());
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.JobcardConfig")));
            // The type is stored with trailing spaces and must come back trimmed; GetActiveTypes
            // runs twice so the last count shows that a repeat call still leaves one 'gs firearm
            // build' row.
            db.Exec("INSERT INTO dbo.JobCardTypes (JobCardType, IsActive) VALUES ('Cycle Repair  ', 1)");
            S.GetActiveTypes();
            Assert.Equal(new[] { "Cycle Repair" }, S.GetActiveTypes().ToArray());
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.JobCardTypes WHERE JobCardType = 'gs firearm build'")));
        }

        [Fact]
        public void Board_QueueOrderAndReassign()
        {
            var a = NewCard("JQA");
            var b = NewCard("JQB");
            // The list position sets the rank, so b sorts before a; a later save without b drops b
            // from the queue.
            S.SaveQueueOrder(new List<string> { b, a }, "boss");
            var q = S.GetQueue();
            Assert.True(q[b] < q[a]);
            S.SaveQueueOrder(new List<string> { a }, "boss");
            Assert.False(S.GetQueue().ContainsKey(b));

            var t = S.GetAssignableTasks(a).Single();
            // Reassigning from "mike" matches the stored "Mike" and reports one task moved; the
            // repeat returns 0 because Sue holds the task by then.
            S.AssignTechnician(a, "boss", "Mike", t.ID, t.Description);
            Assert.Equal(1, S.ReassignTechnician(a, "boss", "mike", "Sue", "Leave"));
            Assert.Equal("SUE", S.GetJobCard(a).Technician.ToUpperInvariant());
            Assert.Contains(S.GetWorkInProgress("SUE"), w => w.JobNumber == a);
            Assert.Equal(0, S.ReassignTechnician(a, "boss", "Mike", "Ann", "again"));
            Assert.Contains(S.GetBoardJobs(DateTime.Today), x => x.JobNumber == a);
        }

        [Fact]
        public void Dockets_CreateSaveReturnAndSearch()
        {
            var j = NewCard("JD");
            var n = db.Next("SD");
            var d = new ServiceDocketRecord
            {
                ServiceDocketNumber = n, JobNumber = j, RequestDate = DateTime.Now, UserName = "TESTER", CustomerName = "Ann Smith",
                SupplierNumber = "SUP1", SupplierName = "Arms & Co", SerialNumber = "DK-" + n, Model = "M1", PurchaseDate = "2024-01-01"
            };
            // A second CreateDocket with the same number must throw, and the docket's number is
            // then found through its job number.
            S.CreateDocket(d);
            Assert.Throws<InvalidOperationException>(() => S.CreateDocket(d));
            Assert.Equal(n, S.GetServiceDocketNumber(j));

            d.TrackingNo = "TRK1";
            d.InvoiceAmount = 150.5;
            S.SaveDocket(d, "tester");
            var back = S.GetDocket(n);
            Assert.Equal("TRK1", back.TrackingNo);
            Assert.Equal(150.5, back.InvoiceAmount);
            Assert.False(back.Closed);

            // The search text is lower case and still matches the serial and the supplier name;
            // false lists open dockets only, true includes closed ones too.
            Assert.Contains(S.ListDockets(false, "dk-" + n.ToLowerInvariant()), x => x.ServiceDocketNumber == n);
            Assert.Contains(S.ListDockets(true, "arms & co"), x => x.ServiceDocketNumber == n);
            d.Closed = true;
            d.ReturnedDate = "today";
            d.ReturnedUser = "TESTER";
            S.SaveDocket(d, "tester");
            Assert.True(S.GetDocket(n).Closed);
            Assert.DoesNotContain(S.ListDockets(false, null), x => x.ServiceDocketNumber == n);
            Assert.Contains(S.ListDockets(true, null), x => x.ServiceDocketNumber == n);
            // The expected result of closing is that the docket number is written into the card's
            // notes.
            Assert.Contains(n, S.GetJobCard(j).Notes);

            // Supplier numbers get the docket number added, so the insert stays unique in the
            // shared catalog.
            db.Exec("INSERT INTO dbo.Supplier (SupplierNumber, SupplierName, Address1) VALUES (@n, 'Parts Ltd', 'Main Rd')", "@n", "SP" + n);
            var id = Convert.ToInt32(db.Scalar("SELECT ID FROM dbo.Supplier WHERE SupplierNumber = @n", "@n", "SP" + n));
            Assert.Equal("Parts Ltd", S.GetSupplierById(id).SupplierName);
        }

        [Fact]
        public void Gunsmiths_DispatchBookSendAndReceive()
        {
            var g = new GunsmithInfo { GunsmithTradingName = "Precision Arms " + db.Next("G"), CustomerAccount = "OUR1", SupplierAccount = "SUP1",
                IsLinkedBranch = true, WebGunSmithID = 7, ConnectionStringLocal = db.Cs };
            // A save without an ID gives a new positive ID; the next save of the same object must
            // update it and return the same ID.
            g.ID = S.SaveGunsmith(g);
            Assert.True(g.ID > 0);
            g.GunsmithPlace = "Town";
            Assert.Equal(g.ID, S.SaveGunsmith(g));
            var info = S.GetGunsmith(g.ID);
            Assert.Equal("Town", info.GunsmithPlace);
            Assert.True(info.IsLinkedBranch);
            Assert.Contains(S.GetGunsmiths(), x => x.ID == g.ID);

            var j = NewCard("JG");
            // The second dispatch for the same job must throw while the first is still open.
            var id = S.CreateDispatch(new GunsmithDispatchRecord { JobNumber = j, GunsmithID = g.ID, NotesOut = "Bedding", DateOut = DateTime.Today, DateIn = DateTime.Today }, "tester");
            Assert.True(S.HasOpenGunsmithDispatch(j));
            Assert.Throws<InvalidOperationException>(() => S.CreateDispatch(new GunsmithDispatchRecord { JobNumber = j, GunsmithID = g.ID, DateOut = DateTime.Today, DateIn = DateTime.Today }, "tester"));

            // Booking stores the gunsmith's own job number and sets JobCardCreated, and
            // GetDispatch returns the gunsmith's trading name with it.
            S.MarkBookedAtGunsmith(id, "R77", "tester");
            var rec = S.GetDispatch(id);
            Assert.Equal("R77", rec.GunSmithJobNumber);
            Assert.True(rec.JobCardCreated);
            Assert.Equal(g.GunsmithTradingName, rec.GunsmithName);

            // Dispatching keeps the signature and sets the card to TO GUNSMITH; a second dispatch
            // of the same record must throw, and a lower-case search for the gunsmith's job number
            // finds it.
            S.DispatchToGunsmith(id, "tester", new byte[] { 1, 2, 3 });
            Assert.Equal("TO GUNSMITH", S.GetJobCard(j).Status);
            Assert.Throws<InvalidOperationException>(() => S.DispatchToGunsmith(id, "tester", null));
            Assert.Contains(S.ListDispatches(DateTime.Today, DateTime.Today, true, "r77"), x => x.ID == id);

            // Receiving keeps its own signature beside the dispatch one, completes the card and
            // swaps in a rifle with a new serial; the dispatch then leaves the open-only list
            // (true, with no dates) but shows up in the full list when searched by the upper-cased
            // trading name.
            S.ReceiveFromGunsmith(id, "tester", new byte[] { 9 }, "Done well", "Firearm Repair", StoreCardTests.Rifle("NEW-" + j));
            rec = S.GetDispatches(j).Single();
            Assert.True(rec.Received);
            Assert.Equal(new byte[] { 9 }, rec.ReceiveSignature);
            Assert.Equal(new byte[] { 1, 2, 3 }, rec.DispatchSignature);
            Assert.Equal("COMPLETE", S.GetJobCard(j).Status);
            Assert.Equal("NEW-" + j, ((FirearmRepairDetail)S.GetDetail("Firearm Repair", j)).SerialNumber);
            Assert.False(S.HasOpenGunsmithDispatch(j));
            Assert.DoesNotContain(S.ListDispatches(null, null, true, null), x => x.ID == id);
            Assert.Contains(S.ListDispatches(null, null, false, g.GunsmithTradingName.ToUpperInvariant()), x => x.ID == id);
        }

        [Fact]
        public void Attachments_AddListFetchRemove_AfterSchemaEnsuredTwice()
        {
            // The fixture has already run Ensure on this catalog, so two more runs check that
            // building the schema can be repeated.
            JobCardSchema.Ensure(db.Cs);
            JobCardSchema.Ensure(db.Cs);
            var j = NewCard("JA");
            // The 70,000-byte pattern is checked byte for byte after the round trip, and its
            // length against FileSize.
            var data = Enumerable.Range(0, 70000).Select(i => (byte)(i % 251)).ToArray();
            var id = S.AddAttachment(j, "tester", "photo.jpg", data);
            S.AddAttachment(j, "tester", "note.txt", new byte[] { 65 });
            var list = S.GetAttachments(j);
            // The list must keep the order in which the files were added.
            Assert.Equal(new[] { "photo.jpg", "note.txt" }, list.Select(a => a.FileName).ToArray());
            Assert.Equal(70000, list[0].FileSize);
            Assert.Equal("TESTER", list[0].AddedBy.ToUpperInvariant());
            Assert.True(list[0].AddedDate > DateTime.Now.AddMinutes(-5));
            Assert.Equal(data, S.GetAttachmentData(id));
            // A remove with a job number that doesn't match leaves both attachments; after the
            // real remove, the data read for that ID is null.
            S.RemoveAttachment(j + "X", id);
            Assert.Equal(2, S.GetAttachments(j).Count);
            S.RemoveAttachment(j, id);
            Assert.Equal("note.txt", S.GetAttachments(j).Single().FileName);
            Assert.Null(S.GetAttachmentData(id));
        }
    }
}
