// Stand-in for the host program's MelvinixTasksN.Data attachment types: the row, the host interface
// the attachment control talks to, and the rules a stored file must meet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MelvinixTasksN.Data
{
    public class TaskAttachment
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public int FileSize { get; set; }
        public string AddedBy { get; set; }
        public DateTime AddedDate { get; set; }
    }

    public interface IAttachmentHost
    {
        List<TaskAttachment> GetAttachments();
        byte[] GetAttachmentData(int attachmentId);
        void AddAttachment(string user, string fileName, byte[] data);
        void RemoveAttachment(TaskAttachment attachment, string user);
    }

    public static class TaskAttachmentRules
    {
        public const long MaxFileSize = 20L * 1024 * 1024;

        /// <summary>The file's own name without folders or characters a file system refuses, cut to 255.</summary>
        public static string SafeFileName(string fileName)
        {
            var name = (fileName ?? "").Replace('\\', '/');
            name = name.Substring(name.LastIndexOf('/') + 1).Trim();
            var bad = Path.GetInvalidFileNameChars().Concat(new[] { ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            name = new string(name.Select(c => bad.Contains(c) || char.IsControl(c) ? '_' : c).ToArray());
            if (name.Length > 255)
            {
                var ext = Path.GetExtension(name);
                if (ext.Length > 20) ext = "";
                name = name.Substring(0, 255 - ext.Length) + ext;
            }
            return name;
        }

        /// <summary>Null when the file may be stored, else the reason it is refused.</summary>
        public static string Problem(string cleanedName, long size)
        {
            if (string.IsNullOrWhiteSpace(cleanedName)) return "The file has no name.";
            if (size <= 0) return "The file " + cleanedName + " is empty.";
            if (size > MaxFileSize) return "The file " + cleanedName + " is larger than " + (MaxFileSize / (1024 * 1024)) + " MB.";
            return null;
        }

        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".pdf", "application/pdf" }, { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".png", "image/png" },
            { ".gif", "image/gif" }, { ".bmp", "image/bmp" }, { ".tif", "image/tiff" }, { ".tiff", "image/tiff" },
            { ".txt", "text/plain" }, { ".csv", "text/csv" }, { ".htm", "text/html" }, { ".html", "text/html" },
            { ".doc", "application/msword" }, { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { ".xls", "application/vnd.ms-excel" }, { ".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { ".zip", "application/zip" }, { ".eml", "message/rfc822" }, { ".msg", "application/vnd.ms-outlook" }
        };

        /// <summary>The MIME type for the file's extension; application/octet-stream when unknown.</summary>
        public static string ContentType(string cleanedName)
        {
            string type;
            return Types.TryGetValue(Path.GetExtension(cleanedName ?? ""), out type) ? type : "application/octet-stream";
        }
    }
}
