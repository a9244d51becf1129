/*
 * Row shape for one not-done task joined to its job card. WorkshopBoard.Build groups these by job
 * number, takes the technician from the most recently started one and lists their task names on
 * the card. DaysOnTask counts calendar days from Since to the machine's today, so a task started
 * late yesterday shows 1. An undated or future start shows 0.
 */
using System;

namespace BralaTia.Data
{
    /// <summary>One job's not-done task, joined to its job card.</summary>
    public class WorkInProgressRow
    {
        public string JobNumber { get; set; }
        public DateTime? JobDate { get; set; }

        /// <summary>The job card's type — repair / build / general.</summary>
        public string JobCardType { get; set; }

        /// <summary>The job card's status.</summary>
        public string Status { get; set; }

        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public short? Priority { get; set; }
        public bool Alert { get; set; }

        /// <summary>The assigned technician, blank if none.</summary>
        public string Technician { get; set; }

        /// <summary>The task's name.</summary>
        public string Task { get; set; }

        /// <summary>When the task was started.</summary>
        public DateTime? Since { get; set; }

        public DateTime? CustReqDate { get; set; }
        public DateTime? ExpComDate { get; set; }

        /// <summary>Whole days the task has been running, to today.</summary>
        public int DaysOnTask => Since == null
            ? 0 : Math.Max(0, (DateTime.Today - Since.Value.Date).Days);
    }
}
