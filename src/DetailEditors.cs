/*
 * Maps a job card type to its editor control. It also gives those editors helpers that read text
 * and dates out of DevExpress boxes and job card records without returning nulls where text is
 * expected.
 */
namespace BralaTia
{
    using DevExpress.XtraEditors;

    using BralaTia.Data;

    using System;

    // The service-specific editors, and the small helpers they share for reading their
    // boxes.
    internal static class DetailEditors
    {
        // The editor for a jobcard type, or null if we don't have one for it.
        public static XtraUserControl For(string type)
        {
            // The type is normalised before matching. Unlisted types give null, so callers must
            // cope with having no editor.
            switch (JobCardTypes.Normalize(type))
            {
                case "Firearm Repair": return new ctrlFirearmRepairN();
                case "General Repair": return new ctrlGeneralRepairN();
                case "Cycle Repair": return new ctrlCycleRepairN();
                case "GS Firearm Build": return new ctrlFirearmBuildN();
                default: return null;
            }
        }

        // Text out of an edit box - empty rather than null.
        public static string Text(BaseEdit edit)
        {
            // A box holding "  abc " gives "abc".
            return edit.EditValue == null ? "" : Convert.ToString(edit.EditValue).Trim();
        }

        // A date out of a date box, or null where nothing was picked.
        public static DateTime? Date(DateEdit edit)
        {
            // Only a DateTime value counts, and its time part is dropped.
            return edit.EditValue is DateTime ? (DateTime?)edit.DateTime.Date : null;
        }

        // A date as it comes out of a jobcard record (null where there is none or it
        // doesn't parse).
        public static DateTime? AsDate(object value)
        {
            if (value == null) return null;
            if (value is DateTime) return (DateTime)value;
            DateTime t;
            // Other values are parsed as text. Text that doesn't parse gives null rather than
            // throwing.
            return DateTime.TryParse(Convert.ToString(value), out t) ? (DateTime?)t : null;
        }

        public static void SetReadOnly(bool readOnly, params BaseEdit[] edits)
        {
            // Sets the same read-only state on every box passed in; passing none changes nothing.
            foreach (var e in edits)
                e.Properties.ReadOnly = readOnly;
        }
    }
}
