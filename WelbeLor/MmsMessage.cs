/*
 * An MMS message whose text is a MIME multipart/related document built from a SMIL layout and file
 * attachments. Attachments are collected with AddAttachment; Compile then wraps the SMIL and each
 * attachment in ContentParts under a Multipart with boundary "Smil". The rendered text is stored
 * in Message, which Length measures in characters.
 */
using System.Text;
using System.Collections.Generic;
using WelbeLor.Mime;

namespace WelbeLor
{
    /// <summary>
    /// One attachment's name, MIME type, transfer encoding and bytes, kept until Compile turns it
    /// into a part.
    /// </summary>
    public class MmsAttachment
    {
        public string Filename { get; set; }
        public string Mimetype { get; set; }
        public TransferEncodingTypes EncodingType { get; set; }
        public byte[] Data { get; set; }
    }

    public class MmsMessage : MessageAbstract<MmsMessage>
    {
        protected List<MmsAttachment> m_Attachments;

        public override string MessageType
        {
            get
            {
                return @"Mms";
            }
        }
        public override string Message { get; set; }
        public string Smil { get; set; }
        public override int Length
        {
            get
            {
                return Message.Length;
            }
        }
        public List<MmsAttachment> Attachments
        {
            get
            {
                return m_Attachments;
            }
            set
            {
                m_Attachments = value;
            }
        }

        public MmsMessage()
        {
            m_Attachments = new List<MmsAttachment>();
        }

        public void AddAttachment(string filename, string mimetype, TransferEncodingTypes encodingType, byte[] data)
        {
            Attachments.Add(new MmsAttachment
            {
                Filename = filename,
                Mimetype = mimetype,
                EncodingType = encodingType,
                Data = data
            });
        }

        /// <summary>
        /// Only the file name without its directory goes into the part, and the whole file is read
        /// into memory at once.
        /// </summary>
        public void AddAttachment(string filepath, string mimetype, TransferEncodingTypes encodingType)
        {
            AddAttachment(new System.IO.FileInfo(filepath).Name, mimetype, encodingType, System.IO.File.ReadAllBytes(filepath));
        }

        /// <summary>
        /// Every call builds fresh parts, each with a new random Content-Id, so two compiles of the
        /// same message differ in those ids and each overwrites Message.
        /// </summary>
        public override void Compile()
        {
            // Smil must be set, so that we know that we're sending Multipart
            if (Smil == null)
            {
                return;
            }

            Multipart root = new Multipart("Smil");

            // The SMIL document is added first so the multipart start= points at it. Its UTF-8
            // bytes go as Base64, so characters beyond ASCII survive.
            root.Parts.Add(new ContentPart("application/smil; name=main.smil; charset=utf-8", TransferEncodingTypes.Base64, Encoding.UTF8.GetBytes(Smil)));
            
            foreach (var attachment in Attachments)
            {
                // The content type gains a name parameter, so image/png and photo.png give
                // "image/png; name=photo.png".
                root.Parts.Add(new ContentPart(attachment.Mimetype + "; name=" + attachment.Filename, attachment.EncodingType, attachment.Data));
            }

            Message = root.ToString();
        }
    }
}
