using System;
using System.Collections.Generic;
using System.IO;

namespace EdysServices
{
    /// <summary>
    /// What is kept of a received mail: its first text and HTML bodies and its files.
    /// </summary>
    public class MailBody : IDisposable
    {
        public List<AttachFile> attachFiles { get; private set; }
        public bool hasTXT { get; set; }
        public bool hasHTML { get; set; }
        public byte[] fileTXT { get; set; }
        public byte[] fileHTML { get; set; }

        public MailBody()
        {
            attachFiles = new List<AttachFile>();
        }

        /// <summary>
        /// The file named name, with or without its extension (an inline image's cid name).
        /// </summary>
        public AttachFile getAttachFile(string name)
        {
            return attachFiles.Find(f => string.Equals(f.FileName, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(f.FileName), name, StringComparison.OrdinalIgnoreCase));
        }

        public void Dispose()
        {
            attachFiles.Clear();
            fileTXT = null;
            fileHTML = null;
        }
    }

    public class AttachFile
    {
        public string FileName { get; set; }
        public byte[] Data { get; set; }
        public bool isBodyImage { get; set; }

        public AttachFile(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }
    }
}
