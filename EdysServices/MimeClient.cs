/*
 * Reads a POP3 mailbox through MailKit and turns each message into an ExMailMessage, a
 * System.Net.Mail.MailMessage with extra header data. Connect must come first, because the list,
 * fetch and delete methods use the client without checking it. A caller maps message numbers to
 * unique ids, fetches each message with GetEmail, which refuses a number whose id has changed, and
 * marks messages deleted; Disconnect then commits the deletions. The ExMailMessage constructor
 * runs once with the whole message, then calls itself with a null message for each multipart or
 * text child to build the Entities tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;

namespace EdysServices
{
    /// <summary>
    /// POP3 mailbox client (MailKit). Messages are numbered from 1 as on the server; deletions
    /// take effect when Disconnect sends QUIT.
    /// </summary>
    public class MimeClient
    {
        private Pop3Client client;

        public string PopServer { get; set; }
        public int Port { get; set; }
        public bool UseSSL { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public void Connect()
        {
            // An open connection is reused. Otherwise a new client is made and authenticated with
            // Username and Password.
            if (client != null && client.IsConnected)
                return;
            client = new Pop3Client();
            // UseSSL true means TLS from the first byte. False means a plain connection, with no
            // STARTTLS upgrade.
            client.Connect(PopServer, Port, UseSSL ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
            client.Authenticate(Username, Password);
        }

        public void Disconnect()
        {
            // Disconnect(true) sends QUIT, which is when the server applies the deletions marked
            // by DeleteEmail.
            if (client != null && client.IsConnected)
                client.Disconnect(true);
        }

        public bool NOOP()
        {
            // Returns false only when no connection is open; a NOOP that fails on an open
            // connection throws.
            if (client == null || !client.IsConnected)
                return false;
            client.NoOp();
            return true;
        }

        /// <summary>
        /// Message number (from 1) to its unique id (UIDL).
        /// </summary>
        public Dictionary<int, string> getUniqueList()
        {
            IList<string> uids = client.GetMessageUids();
            Dictionary<int, string> list = new Dictionary<int, string>();
            // MailKit indexes from 0 and POP3 numbers from 1, so uids[0] becomes key 1, and two
            // messages give {1: uids[0], 2: uids[1]}.
            for (int i = 0; i < uids.Count; i++)
                list.Add(i + 1, uids[i]);
            return list;
        }

        /// <summary>
        /// False when message no no longer has the unique id uid.
        /// </summary>
        public bool GetEmail(int no, string uid, out ExMailMessage msg)
        {
            msg = null;
            // The uid now at that number is compared with the expected one before downloading, so
            // a stale number returns false and msg stays null.
            if (client.GetMessageUid(no - 1) != uid)
                return false;
            MimeMessage message = client.GetMessage(no - 1);
            msg = new ExMailMessage(message, message.Body);
            msg.UniqueID = uid;
            return true;
        }

        public void DeleteEmail(int no)
        {
            // Only marks the message; the server removes it when Disconnect sends QUIT.
            client.DeleteMessage(no - 1);
        }
    }

    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }

    /// <summary>
    /// A received mail, or one entity of it. The mail holds every non-text part (attachments and
    /// inline images) in Attachments; a multipart entity holds its parts in Entities, and a text
    /// entity its text in Body.
    /// </summary>
    public class ExMailMessage : MailMessage
    {
        /// <summary>
        /// Headers not in this list, compared ignoring case, are copied in order to
        /// UnknowHeaderlines, repeats included.
        /// </summary>
        private static readonly string[] knownHeaders = { "From", "To", "Cc", "Bcc", "Subject", "Date", "Reply-To", "Return-Path", "MIME-Version", "Content-Type", "Content-Transfer-Encoding", "Content-Disposition", "Content-ID", "X-Priority", "Importance", "Priority" };

        public string UniqueID { get; set; }
        public MailAddress ReturnPath { get; set; }
        public DateTime DeliveryDate { get; set; }
        public List<KeyValue> UnknowHeaderlines { get; private set; }
        public List<ExMailMessage> Entities { get; private set; }
        public System.Net.Mime.ContentType ContentType { get; private set; }

        public ExMailMessage(MimeMessage message, MimeEntity entity)
        {
            UnknowHeaderlines = new List<KeyValue>();
            Entities = new List<ExMailMessage>();
            Body = "";
            // A null entity gives text/plain.
            ContentType = new System.Net.Mime.ContentType(entity == null ? "text/plain" : entity.ContentType.MimeType);
            if (message != null)
            {
                // Only the first From mailbox is kept. MailAddress throws FormatException on an
                // address it cannot parse, which makes the whole constructor fail.
                foreach (MailboxAddress a in message.From.Mailboxes.Take(1)) From = Address(a);
                foreach (MailboxAddress a in message.To.Mailboxes) To.Add(Address(a));
                foreach (MailboxAddress a in message.Cc.Mailboxes) CC.Add(Address(a));
                foreach (MailboxAddress a in message.Bcc.Mailboxes) Bcc.Add(Address(a));
                foreach (MailboxAddress a in message.ReplyTo.Mailboxes) ReplyToList.Add(Address(a));
                // Line breaks become spaces, so a folded subject stays on one line, and a missing
                // subject becomes "".
                Subject = (message.Subject ?? "").Replace("\r", " ").Replace("\n", " ");
                // Without a Date header the fixed value written here is used; otherwise Date is
                // converted to local time.
                DeliveryDate = message.Headers.Contains(HeaderId.Date) ? message.Date.LocalDateTime : new DateTime(1900, 1, 1);
                Priority = message.Priority == MessagePriority.Urgent ? MailPriority.High : message.Priority == MessagePriority.NonUrgent ? MailPriority.Low : MailPriority.Normal;
                MailboxAddress returnPath;
                // The Return-Path value is trimmed of angle brackets and spaces before parsing.
                // When it is absent or cannot be parsed, the first Reply-To address is used, and
                // otherwise ReturnPath stays null.
                if (message.Headers.Contains(HeaderId.ReturnPath) && MailboxAddress.TryParse(message.Headers[HeaderId.ReturnPath].Trim('<', '>', ' '), out returnPath))
                    ReturnPath = Address(returnPath);
                else if (ReplyToList.Count > 0)
                    ReturnPath = ReplyToList[0];
                foreach (Header header in message.Headers)
                    if (!knownHeaders.Contains(header.Field, StringComparer.OrdinalIgnoreCase))
                        UnknowHeaderlines.Add(new KeyValue(header.Field, header.Value));
                // BodyParts reaches parts at every depth, so every non-text part, including inline
                // images and attached text files, lands in Attachments of the top-level object
                // only.
                foreach (MimePart part in message.BodyParts.OfType<MimePart>())
                    if (!IsText(part))
                        Attachments.Add(NewAttachment(part));
            }
            if (entity is Multipart)
            {
                // Children that are neither multipart nor inline text are skipped here because
                // they are already in Attachments.
                foreach (MimeEntity child in (Multipart)entity)
                    if (child is Multipart || IsText(child))
                        Entities.Add(new ExMailMessage(null, child));
            }
            else if (entity is TextPart && IsText(entity))
                Body = ((TextPart)entity).Text ?? "";
        }

        private static bool IsText(MimeEntity entity)
        {
            // A text part marked as an attachment, or one with another text subtype such as
            // text/calendar, counts as non-text and becomes an attachment.
            return entity is TextPart && !entity.IsAttachment && (entity.ContentType.IsMimeType("text", "plain") || entity.ContentType.IsMimeType("text", "html"));
        }

        private static MailAddress Address(MailboxAddress a)
        {
            return new MailAddress(a.Address, a.Name ?? "");
        }

        private static Attachment NewAttachment(MimePart part)
        {
            MemoryStream data = new MemoryStream();
            // A part with no content gives an empty stream. DecodeTo undoes the transfer encoding,
            // and the position is reset so the Attachment reads from the start.
            if (part.Content != null)
                part.Content.DecodeTo(data);
            data.Position = 0;
            string name = part.FileName;
            if (string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(part.ContentId))
                name = part.ContentId.Split('@')[0] + "." + part.ContentType.MediaSubtype;
            Attachment attachment = new Attachment(data, part.ContentType.MimeType);
            attachment.Name = name;
            attachment.ContentDisposition.FileName = name;
            return attachment;
        }
    }
}
