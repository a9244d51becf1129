/*
 * Gives one job's attachments through the attachment-host interface by forwarding every call to
 * the store. The job number fixed at construction is the key for listing, adding and removing, so
 * all tasks built on the same job number share one attachment set. Fetching the file bytes goes by
 * attachment id alone.
 */
using System.Collections.Generic;
using MelvinixTasksN.Data;

namespace BralaTia.Data
{
    /// <summary>
    /// Holds a jobcard's own attachments, keyed by the job number, so every
    /// task of the jobcard sees the same attachments.
    /// </summary>
    public sealed class JobCardAttachmentHost : IAttachmentHost
    {
        private readonly JobCardStore _store;
        private readonly string _jobNumber;

        public JobCardAttachmentHost(JobCardStore store, string jobNumber)
        {
            _store = store;
            _jobNumber = jobNumber;
        }

        public List<TaskAttachment> GetAttachments()
        {
            return _store.GetAttachments(_jobNumber);
        }

        public byte[] GetAttachmentData(int attachmentId)
        {
            return _store.GetAttachmentData(attachmentId);
        }

        public void AddAttachment(string user, string fileName, byte[] data)
        {
            _store.AddAttachment(_jobNumber, user, fileName, data);
        }

        public void RemoveAttachment(TaskAttachment attachment, string user)
        {
            _store.RemoveAttachment(_jobNumber, attachment.Id);
        }
    }
}
