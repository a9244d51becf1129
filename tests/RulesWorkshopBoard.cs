/*
 * Checks WorkshopBoard, which builds board rows from job card list items, open tasks and a saved
 * queue order. It then filters the rows, reorders them and classifies drag-and-drop moves. Build
 * gets a fixed Today so lateness and days open are exact. The Card, Task and Row helpers keep
 * cases short; Row also requires each job to appear exactly once, since Single throws otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTia.Data;
using Xunit;

namespace BralaTia.Tests
{
    public class RulesWorkshopBoardTests
    {
        private static readonly DateTime Today = new DateTime(2024, 3, 10, 10, 0, 0);

        private static JobCardListItem Card(string job, string status = "OPEN", string tech = null)
        {
            return new JobCardListItem { JobNumber = job, Status = status, Technician = tech, JobCardType = "General Repair" };
        }

        private static WorkInProgressRow Task(string job, string tech, string task, DateTime? since)
        {
            return new WorkInProgressRow { JobNumber = job, Technician = tech, Task = task, Since = since };
        }

        private static BoardJob Row(List<BoardJob> rows, string job)
        {
            return rows.Single(r => r.JobNumber == job);
        }

        [Fact]
        public void BuildKeepsOnlyBoardStatusesNormalized()
        {
            // Statuses are trimmed and upper-cased, and COMPLETE is left off the board. The
            // default OPEN from Card is kept, which the later tests rely on.
            var rows = WorkshopBoard.Build(new[] { Card("A", " wip "), Card("B", "Complete"), Card("C", "new") }, null, null, Today);
            Assert.Equal(new[] { "A:WIP", "C:NEW" }, rows.Select(r => r.JobNumber + ":" + r.Status));
        }

        [Fact]
        public void TechnicianComesFromTheLatestTaskElseTheHeader()
        {
            var tasks = new[]
            {
                Task("J1", "al", "Strip", new DateTime(2024, 3, 5)),
                Task("J1", " ", "Clean", new DateTime(2024, 3, 8)),
                Task("j1", "ed", "Strip", null),
                Task("J1", "al", " ", new DateTime(2024, 3, 1)),
                Task("J2", " al ", "Bed", new DateTime(2024, 3, 5)),
                Task("J2", "ed", "Crown", null),
            };
            var rows = WorkshopBoard.Build(new[] { Card("J1", tech: " bob "), Card("j2", tech: "bob"), Card("J3", tech: "none") },
                tasks, null, Today);

            // J1's latest task names no one, so the header's technician stands even though older tasks name someone.
            Assert.Equal("BOB", Row(rows, "J1").Technician);
            // Only distinct, non-blank task names are listed.
            Assert.Equal("Strip, Clean", Row(rows, "J1").Tasks);
            Assert.True(Row(rows, "J1").HasOpenTasks);
            // An undated task counts as the earliest; the job lookup ignores case.
            Assert.Equal("AL", Row(rows, "j2").Technician);
            // A header technician of none counts as no one, and a job with no tasks has an empty
            // task list.
            Assert.Null(Row(rows, "J3").Technician);
            Assert.False(Row(rows, "J3").HasOpenTasks);
            Assert.Equal("", Row(rows, "J3").Tasks);
        }

        [Fact]
        public void LatenessUsesTheExpectedDateBeforeTheCustomersAndDaysOpenNeverGoesNegative()
        {
            Func<string, DateTime?, DateTime?, DateTime?, JobCardListItem> card = (job, exp, req, booked) =>
            {
                var c = Card(job);
                c.ExpComDate = exp; c.CustReqDate = req; c.JobDate = booked;
                return c;
            };
            var rows = WorkshopBoard.Build(new[]
            {
                card("L1", new DateTime(2024, 3, 9), new DateTime(2024, 3, 20), new DateTime(2024, 3, 1, 23, 0, 0)),
                card("L2", new DateTime(2024, 3, 20), new DateTime(2024, 3, 1), new DateTime(2024, 3, 15)),
                card("L3", null, new DateTime(2024, 3, 9), null),
                card("L4", new DateTime(2024, 3, 10, 8, 0, 0), null, null),
                card("L5", null, null, null),
            }, null, null, Today);

            // Against Today, L1's expected date has passed, so it is late though the customer date
            // is ahead. L2's expected date is ahead, so it is not late though the customer date
            // has passed. L3 has only a customer date, and it has passed. L4's expected date is
            // earlier today and only whole dates count, so it is not late. L5 has no dates.
            Assert.Equal(new[] { true, false, true, false, false }, rows.OrderBy(r => r.JobNumber).Select(r => r.Late));
            // Booked late in the evening nine dates back gives 9, not the 8.46 days of elapsed
            // time, so days are counted by date.
            Assert.Equal(9, Row(rows, "L1").DaysOpen);
            // A booking after Today and a missing booking both give 0.
            Assert.Equal(0, Row(rows, "L2").DaysOpen);
            Assert.Equal(0, Row(rows, "L3").DaysOpen);
        }

        [Fact]
        public void ItemTextJoinsItemMakeModelAndSerialElseShowsTheType()
        {
            var full = Card("A"); full.Item = " Rifle "; full.Make = "X"; full.Model = " Y "; full.SerialNumber = " 12 ";
            var tba = Card("B"); tba.Model = "Y"; tba.SerialNumber = "TBA";
            var none = Card("C"); none.JobCardType = "Cycle Repair";
            var bare = Card("D"); bare.JobCardType = null;
            var rows = WorkshopBoard.Build(new[] { full, tba, none, bare }, null, null, Today);
            // Each part is trimmed, make and model share a segment, the serial gets an S/N prefix
            // and TBA is dropped. A card with none of these shows its type, and with no type an
            // empty string.
            Assert.Equal(new[] { "Rifle · X Y · S/N 12", "Y", "Cycle Repair", "" }, rows.Select(r => r.Item));
        }

        [Fact]
        public void BuildOrdersByQueueThenBookedDateThenJobNumberAndNumbersFromOne()
        {
            var cards = new[] { "e", "c", "A", "F", "D", "B" }.Select(j => Card(j)).ToList();
            cards.Single(c => c.JobNumber == "c").JobDate = new DateTime(2024, 3, 2);
            cards.Single(c => c.JobNumber == "D").JobDate = new DateTime(2024, 3, 1);
            cards.Single(c => c.JobNumber == "A").JobDate = new DateTime(2024, 1, 1);
            // Only B and A are queued, ranked 2 and 5.
            var queue = new Dictionary<string, int> { { "B", 2 }, { "A", 5 } };

            var rows = WorkshopBoard.Build(cards, null, queue, Today);

            // Queued jobs lead by rank, so A precedes unqueued D despite its earlier booking. The
            // rest go by booking date, D then c, and then the undated e and F by job number; e
            // before F shows that compare ignores case. Positions run from 1.
            Assert.Equal(new[] { "B", "A", "D", "c", "e", "F" }, rows.Select(r => r.JobNumber));
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, rows.Select(r => r.Position));
        }

        [Fact]
        public void VisibleLimitsTechniciansToTheirOwnWorkAndManagersToThePick()
        {
            var jobs = new[]
            {
                new BoardJob { JobNumber = "1", Technician = "BOB" }, new BoardJob { JobNumber = "2", Technician = "AL" },
                new BoardJob { JobNumber = "3", Technician = null }, new BoardJob { JobNumber = "4", Technician = "BOB" },
            };
            Func<List<BoardJob>, string> nums = l => string.Join(",", l.Select(j => j.JobNumber));

            // Without the manager flag only the user's own jobs show, the pick is ignored and the
            // user name is trimmed and matched without case. A manager sees all jobs with a null
            // pick, only unassigned ones for Unassigned, and otherwise the picked technician's.
            Assert.Equal("1,4", nums(WorkshopBoard.Visible(jobs, false, " bob ", "AL")));
            Assert.Equal("1,2,3,4", nums(WorkshopBoard.Visible(jobs, true, "BOB", null)));
            Assert.Equal("3", nums(WorkshopBoard.Visible(jobs, true, "BOB", WorkshopBoard.Unassigned)));
            Assert.Equal("2", nums(WorkshopBoard.Visible(jobs, true, "BOB", " al ")));
        }

        [Fact]
        public void MoveSwapsWithTheVisibleNeighbourInTheFullOrder()
        {
            var order = new List<string> { "A", "H", "B", "C" };
            var shown = new List<string> { "A", "B", "C" };

            // Moving B up swaps it with A, its neighbour in the shown list, so the hidden H
            // between them stays put; the lookup ignores case.
            Assert.Equal(new[] { "B", "H", "A", "C" }, WorkshopBoard.Move(order, shown, "b", MoveDirection.Up));
            Assert.Equal(new[] { "B", "H", "A", "C" }, WorkshopBoard.Move(order, shown, "A", MoveDirection.Down));
            // The input list is left unchanged, because Move returns a new order.
            Assert.Equal(new[] { "A", "H", "B", "C" }, order);
            // Null comes back at either end of the shown list, for a job not shown, and for a
            // shown job missing from the full order.
            Assert.Null(WorkshopBoard.Move(order, shown, "A", MoveDirection.Up));
            Assert.Null(WorkshopBoard.Move(order, shown, "C", MoveDirection.Down));
            Assert.Null(WorkshopBoard.Move(order, shown, "H", MoveDirection.Up));
            Assert.Null(WorkshopBoard.Move(order, new List<string> { "A", "X" }, "X", MoveDirection.Up));
        }

        [Fact]
        public void MoveToClassifiesTheDrop()
        {
            var busy = new BoardJob { Technician = "BOB", HasOpenTasks = true };
            // Traced: no job, the same technician after trimming and case, or an unassigned job
            // dropped on None needs nothing. A job with open tasks dropped on a blank target is
            // refused. A job lacking either a technician or open tasks is an Assign, and one with
            // both is a Reassign.
            Assert.Equal(BoardMove.None, WorkshopBoard.MoveTo(null, "AL"));
            Assert.Equal(BoardMove.None, WorkshopBoard.MoveTo(busy, " bob "));
            Assert.Equal(BoardMove.None, WorkshopBoard.MoveTo(new BoardJob(), "None"));
            Assert.Equal(BoardMove.NotAllowed, WorkshopBoard.MoveTo(busy, " "));
            Assert.Equal(BoardMove.Assign, WorkshopBoard.MoveTo(new BoardJob { Technician = "BOB" }, "al"));
            Assert.Equal(BoardMove.Assign, WorkshopBoard.MoveTo(new BoardJob { HasOpenTasks = true }, "al"));
            Assert.Equal(BoardMove.Reassign, WorkshopBoard.MoveTo(busy, "al"));
        }

        [Fact]
        public void ChangeNoteWordsTheHandOver()
        {
            // With no previous technician the note says Assigned. A blank reason adds nothing, and
            // a given reason is trimmed and follows a colon.
            Assert.Equal("Assigned to BOB", WorkshopBoard.ChangeNote(null, "BOB", " "));
            Assert.Equal("Reassigned from AL to BOB: parts late", WorkshopBoard.ChangeNote("AL", "BOB", " parts late "));
        }
    }
}
