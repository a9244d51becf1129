/*
 * Gathers the job card rights and settings from melvinix.PubClass into guarded properties, so a
 * screen asking a question never fails. Each property reads the settings again on every call. When
 * a read throws, the answer falls back to "no", empty text or the Windows user. The class also
 * holds message-box wrappers that share one title, and the signature pad dialog that returns JPEG
 * bytes. It ends with the SVG icon lookup for bar items and the status-to-colour map.
 */
namespace BralaTia
{

    using MelvinixCore.GeneralUI;

    using BralaTia.Data;

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // The shared helpers used by the job card screens: the icon finder, the standard
    // messages, who-am-I, the rights switches and the signature capture.
    internal static class JobCardUi
    {
        // The title on every message box.
        public const string Title = "Melvinix Jobcards";

        // Who's working this screen - the signed-in user, or the Windows user where there
        // is none.
        public static string CurrentUser
        {
            get
            {
                // Stays null when reading PUserName throws, and the Windows user name is used
                // instead.
                string name = null;

                try { name = melvinix.PubClass.PUserName; } catch { }

                // A blank or whitespace-only signed-in name also falls back to the Windows user.
                // Either name then goes through JobCardRules.NormalizeUser.
                return JobCardRules.NormalizeUser(string.IsNullOrWhiteSpace(name) ? Environment.UserName : name);
            }
        }

        // All of the job card switches in one lump, so the screens ask one question rather
        // than a dozen.
        public static JobCardRights Rights
        {
            get
            {
                try
                {
                    // Every switch is read in one go. Master is on for either the job card master
                    // switch or the system-wide master flag.
                    return new JobCardRights
                    {
                        Amend = melvinix.PubClass.JobCardsAmendJobCard,
                        AssignToTech = melvinix.PubClass.JobCardsAssignJobToTech,
                        ChangeBillingType = melvinix.PubClass.JobCardsChangeBillingType,
                        TechnicianOverride = melvinix.PubClass.JobCardsTechnicianOverride,
                        Invoice = melvinix.PubClass.JobCardsInvoice,
                        Quotation = melvinix.PubClass.JobCardsQuotation,
                        Master = melvinix.PubClass.JobCardsJobCardMaster || melvinix.PubClass.IsMaster
                    };
                }
                catch
                {
                    // Any failure reading the switches gives a JobCardRights with only its default
                    // values, rather than a partly filled one.
                    return new JobCardRights();
                }
            }
        }

        public static bool CanCreate
        {
            get
            {
                // Creating is allowed by the new-job-card right or by either master flag. A throw
                // while reading counts as no right.
                try { return melvinix.PubClass.JobCardsNewJobCard || melvinix.PubClass.JobCardsJobCardMaster || melvinix.PubClass.IsMaster; }
                catch { return false; }
            }
        }

        public static bool MayDispatchToGunsmith
        {
            get
            {
                // Dispatch works the same way: the dispatch switch or either master flag allows
                // it, and a throw denies it.
                try { return melvinix.PubClass.AllowJobcardDispatchToGunSmith || melvinix.PubClass.JobCardsJobCardMaster || melvinix.PubClass.IsMaster; }
                catch { return false; }
            }
        }

        // Whether external gunsmiths are in use at all - the workstation switch, else the
        // store's setting.
        public static bool GunsmithsInUse(JobCardStore store)
        {
            bool enabled;

            try { enabled = melvinix.PubClass.ExternalGunsM; } catch { enabled = false; }
            // When the workstation switch is on, the store is never asked.
            if (enabled) return true;

            // The store is asked only when the workstation switch is off or unreadable. A failing
            // store call also counts as not in use.
            try { return store.GetAllowExternalGunsmith(); } catch { return false; }
        }

        // The signature pad question, used where the print setup doesn't already ask it.
        public static bool SignaturePadOn
        {
            get
            {
                // Both the general signature parameter and the pad switch must be on.
                // CaptureSignature makes the same test before opening its dialog.
                try { return MelvinixDataLib.Parameters.EnableGenSign() && melvinix.PubClass.SignaturePadEnabled; }
                catch { return false; }
            }
        }

        public static string DefaultWarehouse
        {
            get
            {
                // Never null: a missing default warehouse, or a failure reading it, gives empty
                // text.
                try { return melvinix.PubClass.PMyDefaultWH ?? ""; } catch { return ""; }
            }
        }

        public static void Info(IWin32Window owner, string message)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(owner, message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Warn(IWin32Window owner, string message)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(owner, message, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Error(IWin32Window owner, string doing, Exception ex)
        {
            // The action is slotted into the sentence. For example, doing "save the jobcard" shows
            // "Couldn't save the jobcard: " followed by the exception's message.
            DevExpress.XtraEditors.XtraMessageBox.Show(owner, "Couldn't " + doing + ": " + ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void NoRight(IWin32Window owner)
        {
            Warn(owner, "You don't have the rights for this. Please ask your system administrator.");
        }

        public static bool Confirm(IWin32Window owner, string message)
        {
            // Only an explicit Yes returns true. No, or closing the box, gives false.
            return DevExpress.XtraEditors.XtraMessageBox.Show(owner, message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        // The shared signature capture, as JPEG bytes. Returns null where the customer
        // cancels or the pad is switched off.
        public static byte[] CaptureSignature(IWin32Window owner)
        {
            try
            {
                // When the pad is off or the settings can't be read, null is returned before any
                // form is created.
                if (!MelvinixDataLib.Parameters.EnableGenSign() || !melvinix.PubClass.SignaturePadEnabled) return null;
            }
            catch { return null; }

            var form = new frmSignatureCapture();
            try
            {
                // The cast selects XtraForm's ShowDialog. Anything but OK, or OK with no signature
                // image, returns null.
                if (((DevExpress.XtraEditors.XtraForm)form).ShowDialog(owner) != DialogResult.OK || form.Signature == null) return null;

                using (var stream = new System.IO.MemoryStream())
                {
                    // The image is written into memory as JPEG, and its bytes are copied out
                    // before the stream is disposed.
                    form.Signature.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    return stream.ToArray();
                }
            }
            finally
            {
                // Runs on every path once the form exists, including the null returns and a save
                // that throws.
                form.Dispose();
            }
        }

        // One of the suite's icons, as an SVG image - for the bar items. Null if the name
        // can't be found.
        public static DevExpress.Utils.Svg.SvgImage Icon(string name)
        {
            // The name is wrapped as "svgimages/<name>.svg", so "save" looks up
            // "svgimages/save.svg". Any lookup failure gives null.
            try { return DevExpress.Images.ImageResourceCache.Default.GetSvgImage("svgimages/" + name + ".svg"); }
            catch { return null; }
        }

        public static void SetIcon(DevExpress.XtraBars.BarItem item, string name)
        {
            // A null from Icon clears the item's image rather than failing.
            item.ImageOptions.SvgImage = Icon(name);
        }

        // The colour on a status badge.
        public static Color StatusColor(string status)
        {
            // The status is normalised first, so spelling and case are handled by
            // JobStatus.Normalize. Any value that matches no case, including null, gets gray.
            switch (JobStatus.Normalize(status))
            {
                case "NEW": return Color.FromArgb(0, 120, 215);
                case "OPEN": return Color.FromArgb(0, 99, 177);
                case "WIP": return Color.FromArgb(202, 80, 16);
                case "COMPLETE": return Color.FromArgb(16, 124, 16);
                case "INVOICED": return Color.FromArgb(0, 128, 128);
                case "AWAITING DEL": return Color.FromArgb(135, 100, 184);
                case "TO GUNSMITH": return Color.FromArgb(164, 38, 44);
                default: return Color.Gray;
            }
        }
    }
}
