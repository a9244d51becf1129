/*
 * Holds one firearm's round trip to an outside gunsmith as a flat record, with two derived
 * read-only views, DateBack and Stage. Both are worked out from the Received, Dispatched and
 * JobCardCreated flags, so progress can be shown without extra state. GunsmithRules.NewDispatch
 * fills the starting values, and GunsmithRules.ActionsFor reads the same flags to decide what may
 * be done next.
 */
using System;

namespace BralaTia.Data
{
    /// <summary>A local jobcard's firearm sent out to a gunsmith. It tracks the two legs
    /// independently - sent (<see cref="Dispatched"/>) and received back (<see cref="Received"/>) -
    /// plus, once booked at a linked gunsmith, which jobcard over there is doing the work.</summary>
    public class GunsmithDispatchRecord
    {
        public int ID { get; set; }

        /// <summary>Our jobcard number.</summary>
        public string JobNumber { get; set; }
        public int GunsmithID { get; set; }

        /// <summary>The firearm being sent - NOT the jobcard.</summary>
        public int FirearmID { get; set; }
        public string NotesOut { get; set; }
        public DateTime DateOut { get; set; }

        public bool Dispatched { get; set; }
        public string DispatchedBy { get; set; }
        public byte[] DispatchSignature { get; set; }
        public string NotesIn { get; set; }

        /// <summary>Starts out as the dispatch time rather than NULL; only meaningful once
        /// <see cref="Received"/> is set.</summary>
        public DateTime DateIn { get; set; }
        public bool Received { get; set; }
        public string ReceivedBy { get; set; }
        public byte[] ReceiveSignature { get; set; }
        public bool InvoiceCaptured { get; set; }

        /// <summary>Their jobcard number at that gunsmith. "NA" = not booked there yet.</summary>
        public string GunSmithJobNumber { get; set; }
        public bool JobCardCreated { get; set; }
        /// <summary>
        /// Holds the gunsmith's jobcard status; GunsmithRules only compares it after
        /// JobStatus.Normalize, and NewDispatch starts it at NEW.
        /// </summary>
        public string Status { get; set; }

        public string GunsmithName { get; set; }
        public string CustomerName { get; set; }

        /// <summary>
        /// Hides DateIn until the firearm is received, because DateIn starts out equal to the
        /// dispatch time; a record that is dispatched but not yet received gives null rather than
        /// its out date.
        /// </summary>
        public DateTime? DateBack { get { return Received ? (DateTime?)DateIn : null; } }

        /// <summary>Where this firearm is in the round trip.</summary>
        public string Stage
        {
            // Checks run from the latest leg back to the earliest, so Received wins: a record with
            // Received true reads "Back" even if Dispatched was never set.
            get
            {
                if (Received) return "Back";
                if (Dispatched) return "At gunsmith";
                return JobCardCreated ? "Booked at gunsmith" : "Not sent yet";
            }
        }
    }
}
