/*
 * Runs the mail receiver and sender workers against POP3 and SMTP servers that a shell script
 * starts per test in a temporary folder. Receive tests write a message into the Maildir, turn
 * receiving off on every existing SmsEmailCnf row and insert one pointing at the test's POP3 port,
 * start the service and poll InboxMail until the mail is saved; stored files are read back from
 * MailDir through fscls.ixfx.ixd. The send test writes an attachment that went through
 * fscls.ixfx.ixe, queues one SmsEmail row for each of two configs, one on the SMTP port and one on
 * a port nothing listens on, and checks both statuses and the message the SMTP server wrote.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using MimeKit;
using Xunit;
using static Backend.Tests.DbsxTests;

namespace Backend.Tests
{
    /// <summary>POP3 (dovecot) and SMTP (aiosmtpd) servers of a test's own, from scripts/mail-servers.</summary>
    public sealed class MailServers : IDisposable
    {
        public readonly string Dir = Support.TempDir();
        /// <summary>
        /// Each instance gets its own folder and ports, which are passed to the script together
        /// with the mailbox user and password.
        /// </summary>
        public readonly int Pop3 = Support.FreePort(), Smtp = Support.FreePort(true);

        readonly Process script;

        public MailServers()
        {
            script = Support.Start("bash", $"scripts/mail-servers {Dir} {Pop3} {Smtp} edys edys123", Smtp);
        }

        /// <summary>
        /// Maildir of user edys under the POP3 folder: undelivered mail sits in new, and mail a
        /// client has seen moves to cur.
        /// </summary>
        public string Inbox => Dir + "/pop3/edys/Maildir/";

        public void Deliver(MimeMessage message)
        {
            // Each message gets a unique file name; the chown afterwards gives the mail user
            // ownership of the files so the POP3 server can read and move them.
            message.WriteTo(Inbox + "new/" + Guid.NewGuid().ToString("N") + ".eml");
            Process.Start("chown", "-R mail:mail " + Inbox).WaitForExit();
        }

        /// <summary>
        /// Counts both new and cur, so a mail that was read but left on the server still counts as
        /// waiting.
        /// </summary>
        public int Waiting => Directory.GetFiles(Inbox + "new").Length + Directory.GetFiles(Inbox + "cur").Length;

        public void Dispose()
        {
            // Stops the servers through the script's --stop mode, then gives the starting process
            // up to ten seconds to exit.
            Process.Start("bash", $"{Support.Root}/scripts/mail-servers --stop {Dir}").WaitForExit();
            script.WaitForExit(10000);
        }
    }

    [Collection("Database")]
    public class MailTests
    {
        /// <summary>
        /// An 8x8 PNG with one red pixel, used as the inline logo.
        /// </summary>
        static byte[] Png()
        {
            using (var image = new Bitmap(8, 8))
            using (var png = new MemoryStream())
            {
                image.SetPixel(3, 3, Color.Red);
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        static MimeMessage Mail(string subject, byte[] attachment)
        {
            var builder = new BodyBuilder { TextBody = "Merhaba", HtmlBody = "<html><body><p>Merhaba, rapor ektedir.</p><img src=\"cid:logo@edys\" alt=\"logo\"></body></html>" };
            // The ContentId matches cid:logo@edys in the HTML, so the image is a linked resource
            // of the HTML body rather than a listed attachment.
            builder.LinkedResources.Add("logo.png", Png()).ContentId = "logo@edys";
            builder.Attachments.Add("rapor.bin", attachment);
            var message = new MimeMessage { Subject = subject, Body = builder.ToMessageBody() };
            message.From.Add(new MailboxAddress("Gönderen Kişi", "gonderen@example.com"));
            message.To.Add(new MailboxAddress("EDYS", "edys@example.com"));
            message.Cc.Add(new MailboxAddress("Kopya", "kopya@example.com"));
            return message;
        }

        /// <summary>
        /// EmlCopy receives the flag as "True" or "False", and the returned id is what the tests
        /// use to find their own mail.
        /// </summary>
        static string Mailbox(MailServers servers, bool copy) => Psql(@"UPDATE SmsEmailCnf SET RecvON = false;
            INSERT INTO SmsEmailCnf (RecvON, Emlusername, Emluserpwd, IncomingHostname, IncomingPort, EmlCopy)
            VALUES (true, 'edys', 'edys123', '127.0.0.1', :'port', :'copy') RETURNING id;", "port", servers.Pop3.ToString(), "copy", copy.ToString());

        /// <summary>
        /// Reads the file named by a FileNameMD5 value from MailDir and passes it through
        /// fscls.ixfx.ixd before returning it.
        /// </summary>
        static byte[] Stored(ServiceHost service, string fileNameMD5)
        {
            byte[] data = File.ReadAllBytes(service.Folder("MailDir") + fileNameMD5);
            fscls.ixfx.ixd(ref data);
            return data;
        }

        [Fact]
        public void AMailIsStoredWithItsBodyPdfAndAttachmentAndLeavesTheServer()
        {
            // i * 7 cut to a byte: 7 is odd, so any 256 consecutive i cover every byte value once,
            // e.g. i = 37 gives 259, which becomes 3.
            byte[] attachment = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            using (var servers = new MailServers())
            using (var service = new ServiceHost().Set("MailReceiverOn", "true"))
            {
                string config = Mailbox(servers, false);
                servers.Deliver(Mail("Aylık rapor", attachment));
                service.Start();
                string mail = "";
                // Keeps polling until the mail is saved and the mailbox is empty as well, up to
                // 120 half-second tries, since the mail must also have left the server.
                for (int i = 0; i < 120 && (mail == "" || servers.Waiting > 0); i++, Thread.Sleep(500))
                    mail = Psql("SELECT id FROM InboxMail WHERE MailConfigID = :'c' AND saved;", "c", config);

                Assert.Equal("Aylık rapor|gonderen@example.com|Gönderen Kişi|edys@example.com", Psql("SELECT Subjectx || '|' || FromAddress || '|' || FromDisplayName || '|' || ToAddress FROM InboxMail WHERE id = :'m';", "m", mail));
                Assert.Contains("kopya@example.com", Psql("SELECT CCList FROM InboxMail WHERE id = :'m';", "m", mail));
                // Rows in DetailId order: the HTML body rendered as a PDF and marked isbody, then
                // the attachment; exactly two rows means the inline logo gets none of its own.
                string[] files = Psql("SELECT FileNamex || '|' || FileNameMD5 || '|' || isbody FROM InboxMailFile WHERE MailID = :'m' ORDER BY DetailId;", "m", mail).Split('\n');
                Assert.Equal(2, files.Length);
                Assert.StartsWith("BodyHTML.pdf|", files[0]);
                Assert.EndsWith("|true", files[0]);
                // The first four bytes of the stored body must be the PDF signature.
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(Stored(service, files[0].Split('|')[1]), 0, 4));
                Assert.StartsWith("rapor.bin|", files[1]);
                Assert.Equal(attachment, Stored(service, files[1].Split('|')[1]));
                Assert.Equal(0, servers.Waiting);
            }
        }

        [Fact]
        public void AMailAlreadyStoredIsNotStoredTwice()
        {
            using (var servers = new MailServers())
            using (var service = new ServiceHost().Set("MailReceiverOn", "true"))
            {
                // With the copy flag on, the mail stays on the server, so later passes keep
                // finding it.
                string config = Mailbox(servers, true);
                // A text-only mail, whose subject holds a marker pair that is no encoded word.
                File.WriteAllText(servers.Inbox + "new/" + Guid.NewGuid().ToString("N") + ".eml", "From: gonderen@example.com\r\nTo: edys@example.com\r\n" +
                    "Subject: =?x?= Kopya\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nSatır 1\r\n<Ek> Satır 2\r\n");
                // Same ownership change as in Deliver, needed because this message is written by
                // hand.
                Process.Start("chown", "-R mail:mail " + servers.Inbox).WaitForExit();
                service.Start();
                for (int i = 0; i < 60 && Psql("SELECT count(*) FROM InboxMail WHERE MailConfigID = :'c' AND saved;", "c", config) == "0"; i++)
                    Thread.Sleep(500);
                // 13 more seconds after the first save, with the mail still on the server, would
                // let a repeated store show up as a second row; the count must stay 1.
                Thread.Sleep(13000);
                Assert.Equal("1", Psql("SELECT count(*) FROM InboxMail WHERE MailConfigID = :'c';", "c", config));
                Assert.Equal(1, servers.Waiting);

                // The subject must be kept exactly as written, not decoded.
                Assert.Equal("=?x?= Kopya", Psql("SELECT Subjectx FROM InboxMail WHERE MailConfigID = :'c';", "c", config));
                string body = Path.Combine(Support.TempDir(), "body.pdf");
                File.WriteAllBytes(body, Stored(service, Psql("SELECT FileNameMD5 FROM InboxMailFile f JOIN InboxMail m ON m.id = f.MailID WHERE m.MailConfigID = :'c';", "c", config)));
                var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", body + " -") { UseShellExecute = false, RedirectStandardOutput = true });
                // Both text lines, the angle-bracketed word included, must come out of the body
                // PDF in order.
                Assert.Contains("Satır 1\n<Ek> Satır 2", pdftotext.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void AQueuedMailIsSentWithTheTemplateAndItsAttachment()
        {
            // 2000 bytes of i % 251 form the attachment content.
            byte[] file = Enumerable.Range(0, 2000).Select(i => (byte)(i % 251)).ToArray();
            using (var servers = new MailServers())
            using (var service = new ServiceHost().Set("MailSenderOn", "true"))
            {
                string name = Guid.NewGuid().ToString("N");
                byte[] stored = file;
                fscls.ixfx.ixe(ref stored);
                Directory.CreateDirectory(service.Folder("EDir") + "gonder");
                File.WriteAllBytes(service.Folder("EDir") + "gonder/" + name + ".ix", stored);
                // The first config uses a template with %adisoyadi, %evrakno, %evrakkonu and
                // %evraktarih; the second points at a free port nothing is started on. The last
                // insert makes one SmsEmail row per config: c = 1 gives max(id) - 1, the first
                // config, and c = 0 the second. The lines kept after Skip(3) are joined with
                // commas into the id list for string_to_array below.
                string ids = Psql(@"
                    INSERT INTO SmsEmailCnf (SendEmailOn, Emladress, Emlsenderdisplayname, Emltemplate, EmlHostname, Emlserverport)
                    VALUES (true, 'edys@example.com', 'EDYS', 'Sayın %adisoyadi, %evrakno sayılı %evrakkonu evrakı (%evraktarih) ektedir.', '127.0.0.1', :'smtp'),
                           (true, 'edys@example.com', 'EDYS', 'x', '127.0.0.1', :'closed') RETURNING 0;
                    INSERT INTO gxEvrak (EvrakKonu, EvrakNo, EvrakTarihi) VALUES ('Bütçe', 'B-7', '2026-11-30') RETURNING 0;
                    INSERT INTO gxDosyaEkleri (gxEvrakID, name, path) VALUES ((SELECT max(id) FROM gxEvrak), 'butce.pdf', 'gonder/' || :'n' || '.ix') RETURNING 0;
                    INSERT INTO SmsEmail (Rid, tblType, EvrakID, gsmEml, kime, cnfid)
                    SELECT 3, 2, (SELECT max(id) FROM gxEvrak), 'alici@example.com', 'Ali Veli', (SELECT max(id) FROM SmsEmailCnf) - c
                    FROM (VALUES (1), (0)) AS r(c) RETURNING recordID;",
                    "smtp", servers.Smtp.ToString(), "closed", Support.FreePort(true).ToString(), "n", name).Split('\n').Skip(3).Aggregate((a, b) => a + "," + b);
                service.Start();
                string statuses = "";
                // Each entry is status, a space and xLog; polling stops once none starts with 0,
                // or after 120 half-second tries.
                for (int i = 0; i < 120 && (statuses == "" || statuses.Split('|').Any(x => x.StartsWith("0"))); i++, Thread.Sleep(500))
                    statuses = Psql("SELECT string_agg(status || ' ' || coalesce(xLog, ''), '|' ORDER BY recordID) FROM SmsEmail WHERE recordID = ANY (string_to_array(:'ids', ',')::int[]);", "ids", ids);
                // In recordID order, the row on the working SMTP config must have status 1 and the
                // one on the closed port status 2.
                Assert.Equal("1 Gonderildi|2 #Gönderilemedi", statuses);

                var received = MimeMessage.Load(Directory.GetFiles(servers.Dir + "/smtp/new").Single());
                Assert.Equal("Bütçe", received.Subject);
                Assert.Equal("alici@example.com", received.To.Mailboxes.Single().Address);
                // %adisoyadi becomes the kime value, %evrakno B-7, %evrakkonu the document subject
                // and %evraktarih the date written as day.month.year.
                Assert.Equal("Sayın Ali Veli, B-7 sayılı Bütçe evrakı (30.11.2026) ektedir.", received.TextBody.Trim());
                var part = (MimePart)received.Attachments.Single();
                Assert.Equal("butce.pdf", part.FileName);
                var bytes = new MemoryStream();
                part.Content.DecodeTo(bytes);
                Assert.Equal(file, bytes.ToArray());
            }
        }
    }
}
