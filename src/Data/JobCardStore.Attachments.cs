/*
 * Stores files against a job card in one table that holds the bytes alongside the name, content
 * type, size and who added each file. Listing reads every column except the content. The bytes are
 * fetched separately by attachment id, so listing a card's attachments stays light. Adding runs
 * the cleaned name and the size through the attachment rules first, and the stored content type is
 * derived from the cleaned name. Removal needs both the id and the job number to match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MelvinixTasksN.Data;

namespace BralaTia.Data
{
    /// <summary>
    /// Attachments on a jobcard, saved in the database.
    /// </summary>
    public partial class JobCardStore
    {
        /// <summary>Every attachment on a card, without the content, for listing.</summary>
        public List<TaskAttachment> GetAttachments(string jobNumber)
        {
            // Oldest first; Id breaks ties between files added at the same instant. ContentType
            // may come back null, while AddedBy is trimmed.
            return Query(
                "SELECT Id, FileName, ContentType, FileSize, AddedBy, AddedDate " +
                "FROM dbo.JobCardAttachments WHERE JobNumber = @j ORDER BY AddedDate, Id",
                c => P(c, "@j", (jobNumber ?? "").Trim(), 50),
                r => new TaskAttachment
                {
                    Id = Convert.ToInt32(r["Id"]),
                    FileName = Convert.ToString(r["FileName"]),
                    ContentType = r["ContentType"] == DBNull.Value ? null : Convert.ToString(r["ContentType"]),
                    FileSize = Convert.ToInt32(r["FileSize"]),
                    AddedBy = Convert.ToString(r["AddedBy"]).Trim(),
                    AddedDate = Convert.ToDateTime(r["AddedDate"])
                });
        }

        /// <summary>The bytes of one attachment, fetched only when someone opens it.</summary>
        public byte[] GetAttachmentData(int attachmentId)
        {
            using (var cn = Open())
            using (var cmd = new SqlCommand("SELECT FileData FROM dbo.JobCardAttachments WHERE Id = @id", cn))
            {
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = attachmentId;
                var result = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row has the id and DBNull when the row holds no
                // data; both reach the caller as null.
                return result == null || result == DBNull.Value ? null : (byte[])result;
            }
        }

        /// <summary>Save a file against a card. Returns the new attachment's id.</summary>
        public int AddAttachment(string jobNumber, string user, string fileName, byte[] data)
        {
            var name = TaskAttachmentRules.SafeFileName(fileName);
            // A null array is checked as size 0, and any message from the rules aborts the save
            // before a connection is opened.
            var problem = TaskAttachmentRules.Problem(name, data == null ? 0L : data.Length);
            if (problem != null) throw new InvalidOperationException(problem);

            using (var cn = Open())
            using (var cmd = new SqlCommand(
                "INSERT INTO dbo.JobCardAttachments (JobNumber, FileName, ContentType, FileSize, FileData, AddedBy) " +
                "VALUES (@j, @name, @type, @size, @data, @by); SELECT CAST(SCOPE_IDENTITY() AS int);", cn))
            {
                P(cmd, "@j", (jobNumber ?? "").Trim(), 50);
                cmd.Parameters.Add("@name", SqlDbType.NVarChar, 255).Value = name;
                cmd.Parameters.Add("@type", SqlDbType.NVarChar, 100).Value = TaskAttachmentRules.ContentType(name);
                cmd.Parameters.Add("@size", SqlDbType.Int).Value = data.Length;
                cmd.Parameters.Add("@data", SqlDbType.VarBinary, -1).Value = data;
                P(cmd, "@by", (user ?? "").Trim(), 50);
                // SCOPE_IDENTITY returns the id created by this insert in this batch, cast to int
                // in SQL so the scalar can be unboxed directly.
                return (int)cmd.ExecuteScalar();
            }
        }

        public void RemoveAttachment(string jobNumber, int attachmentId)
        {
            // Matching the job number as well means an id belonging to another card deletes
            // nothing and raises no error.
            Exec("DELETE FROM dbo.JobCardAttachments WHERE Id = @id AND JobNumber = @j", c =>
            {
                c.Parameters.Add("@id", SqlDbType.Int).Value = attachmentId;
                P(c, "@j", (jobNumber ?? "").Trim(), 50);
            });
        }
    }
}
