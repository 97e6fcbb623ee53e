/*
 * Polls POP3 mailboxes and stores their messages in the database and on disk, with one background
 * thread per mail configuration. MailReaderControl reads the active configurations on a timer and
 * keeps a dictionary of MailReader instances in step with them, building a new reader when a
 * configuration's cnfvers changes. Each MailReader loops: roll back unfinished mails, connect, and
 * fetch each message whose unique id the database does not report. It then stores the headers, a
 * PDF of the body and the attachments, confirms the mail, and deletes it from the server unless
 * MailCopy is set. Stopping works by interrupting the threads, and each loop turns that interrupt
 * into an exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Data;
using System.Net.Mime;
using System.IO;
using System.Text.RegularExpressions;
using dbsx;
using fscls;

namespace EdysServices
{
    // THREAD SINIFI funks, Mail ServerInfosunu cinsinden Configure edilir, Thread başladığında run metodundan çalışmaya başlar,
    public class MailReader : IDisposable
    {
        /// <summary>
        /// start creates a new thread only when this one is null or no longer alive.
        /// </summary>
        private Thread thread { get; set; }
        public MailReaderInfo mailReaderInfo { get; set; }
        /// <summary>
        /// Parameters accumulate in this object between ClearParams, NewParam and ExcQuery, so
        /// calls from two threads at once would mix their parameters; the calls in this class come
        /// from run's loop.
        /// </summary>
        private SqlDataAccess dbs { get; set; }
        /// <summary>
        /// mailReaderInfo and dbs are assigned before thread.Start because run reads both as soon
        /// as it begins.
        /// </summary>
        public MailReader(MailReaderInfo mailReaderInfo) {
            this.mailReaderInfo = mailReaderInfo;
            dbs = new SqlDataAccess();
            thread = new Thread(new ThreadStart(run));
            thread.Start();
        }
        /// <summary>
        /// MailReaderControl compares this value with the version column of its configuration query
        /// to decide whether to replace the reader.
        /// </summary>
        public int getVersion() {
            return this.mailReaderInfo.cnfvers;
        }
        public bool isAlive() {
            return thread != null && thread.IsAlive;
        }
        /// <summary>
        /// Interrupt wakes the thread from a Sleep or raises ThreadInterruptedException at its next
        /// blocking call, and run turns that into a disconnect and exit. If the thread is still
        /// alive after 10 ms it is aborted, and any exception from Abort is ignored.
        /// </summary>
        public void stop() {
            thread.Interrupt();
            if (thread.IsAlive) {
                Thread.Sleep(10);
                if (thread.IsAlive) {
                    try { thread.Abort(); } catch { };
                }
            }
            GC.Collect();
        }
        /// <summary>
        /// Restarts a stopped reader with the same mailReaderInfo. It does nothing while the
        /// current thread is alive, so repeated calls do not start a second loop.
        /// </summary>
        public void start() {
            if (thread == null || !thread.IsAlive) {
                thread = new Thread(new ThreadStart(run));
                thread.Start();
            }
        }
        // Bu metod SQL ile yedikleşerek çalışır, periyodik olarak SQL ile senkron çalışır
        // DB'de bulunan MailServer'dan Epostalar toplanıp, DBye Kaydedilir.
        public void run() {
            WriteLog("Ben MailReader, çalışmaya başlayacağım", false);

            // The client is configured once per thread. Changed settings reach a reader only when
            // MailReaderControl builds a new MailReader.
            MimeClient pop3MimeClient = new MimeClient();
            pop3MimeClient.PopServer = mailReaderInfo.ServerAddress;
            pop3MimeClient.Port = mailReaderInfo.Port;
            pop3MimeClient.UseSSL = mailReaderInfo.EnableSSL;
            pop3MimeClient.Username = mailReaderInfo.Username;
            pop3MimeClient.Password = mailReaderInfo.Password;

            // Each pass rolls back, connects, reads, disconnects and then waits
            // EdysService.wait_xms. A failed connect waits 30 seconds and restarts the pass,
            // rollback included.
            while (true) {
                try {
                    WriteLog("RoolBackControl=" + RollBackControl(), false); // Yarıda kalan mail varsa onu siliyorum.


                    try {
                        pop3MimeClient.Connect();
                        WriteLog("Mail Server'a Bağlanıldı", false);
                    } catch (Exception exC) {
                        // Interrupts and aborts are rethrown so that the outer catch, not this
                        // connection handler, ends the loop.
                        if (exC is ThreadInterruptedException || exC is ThreadAbortException)
                            throw exC;

                        WriteLog("Mail Server Bağlantı Kurma Problemi EX=" + exC.Message + "\r\nNot: 30 sn sonra tekrar denenecek", true);
                        Thread.Sleep(30 * 1000); continue;
                    }


                    WriteLog("Mailler Okuma durumu readMails=" + readMails(pop3MimeClient), false);


                    try {
                        pop3MimeClient.Disconnect();
                        WriteLog("Mail Server Bağlantı Kesildi", false);
                    } catch (Exception exD) {
                        if (exD is ThreadInterruptedException || exD is ThreadAbortException)
                            throw exD;

                        WriteLog("Mail Server Bağlantı Kesilime Problemi EX=" + exD.Message, true);
                    }



                    // A ThreadInterruptedException raised during this wait goes to the catch below
                    // and ends the loop.
                    Thread.Sleep(EdysService.wait_xms); //bekleme zamanı kadar bekliyorum.
                } catch (Exception ex) {
                    if (ex is ThreadInterruptedException || ex is ThreadAbortException) {
                        // A stop in the middle of reading still closes the POP3 connection.
                        try { pop3MimeClient.Disconnect(); } catch (Exception) { }
                        WriteLog("MailReader Durduruldu", true);
                        break;
                    }


                    // Any other error retries the whole pass after 5 minutes without disconnecting
                    // first. An interrupt during that wait ends the loop.
                    WriteLog("Önemli İç Hata :" + ex.Message + " 5 dk sonra tekrar denenecek.", true);
                    try { Thread.Sleep(5 * 60 * 1000); } catch (ThreadInterruptedException) { break; };
                }
            }
        }

        /// <summary>
        /// Checks the session with NOOP. When NOOP fails or throws, it disconnects, reapplies the
        /// settings from mailReaderInfo and connects again. Only interrupts are rethrown from the
        /// check and the disconnect, while an exception from Connect reaches the caller.
        /// </summary>
        public void heathConnection(MimeClient pop3MimeClient) {

            bool isOk = true;

            try {
                isOk = pop3MimeClient.NOOP();

            } catch (Exception exC) {
                if (exC is ThreadInterruptedException)
                    throw exC;

                isOk = false;
            }


            if (isOk)
                return;


            try {
                pop3MimeClient.Disconnect();
            } catch (Exception exD) {
                if (exD is ThreadInterruptedException)
                    throw exD;

                isOk = false;
            }


            pop3MimeClient.PopServer = mailReaderInfo.ServerAddress;
            pop3MimeClient.Port = mailReaderInfo.Port;
            pop3MimeClient.UseSSL = mailReaderInfo.EnableSSL;
            pop3MimeClient.Username = mailReaderInfo.Username;
            pop3MimeClient.Password = mailReaderInfo.Password;

            pop3MimeClient.Connect();
        }
        /// <summary>
        /// Returns true when the message should be skipped: either the procedure returns a value
        /// above zero for this MailConfigID and UniqueID, or the check itself failed. Example:
        /// ReturnVal 1 gives true, 0 gives false so the message is downloaded, and -1 gives true
        /// with a log entry.
        /// </summary>
        public bool isUniqueInDB(string UniqueID) {
            dbs.ClearParams();
            dbs.NewParam("@MailConfigID", mailReaderInfo.MailConfigID);
            dbs.NewParam("@UniqueID", UniqueID);

            ExType ex = dbs.ExcQuery("cInboxMailUniqueMessageControl", SQLReturnType.RETURN_VALUE_INT, 1);

            // Mail Tablosunda Unique bug yoksa true döndür.
            if (ex.Success==false || ex.ReturnVal==-1) {
                WriteLog("Mail Unique Sorulması problemi UniqueID=" + UniqueID + "\r\n", true);
                return true; // emin olunmadıgı için true dön (yani zaten var göibi davran)
            }
            return (ex.ReturnVal > 0);
        }
        /// <summary>
        /// Downloads each message that isUniqueInDB does not skip, stores it through
        /// insertMailtoDB, and deletes it from the server only when storing succeeded and MailCopy
        /// is false. Returns false if the unique-id list failed or any message threw. A message
        /// that used up its retries, or that GetEmail did not return, leaves the result true.
        /// </summary>
        public bool readMails(MimeClient pop3MimeClient) {

            bool allRead = true;
            try {
                // Keys are the server's message numbers used by GetEmail and DeleteEmail; values
                // are the unique ids checked against the database. A null list reads nothing and
                // returns true.
                Dictionary<int, string> messagesList = pop3MimeClient.getUniqueList();

                if (messagesList != null)
                    foreach (int i in messagesList.Keys) {
                        try {
                            if (!isUniqueInDB(messagesList[i])) {
                                WriteLog("Mail Serverden istenen MailID=" + i + " UID=" + messagesList[i], false);
                                ExMailMessage root = null; // Yeni mail instance create ediyorum.
                                int fail = 0;
                                if (pop3MimeClient.GetEmail(i, messagesList[i], out root)) {
                                    // İndirilen mail DB ye Kaydedilecek.
                                    WriteLog("Mail Serverden alınan MailID=" + i + " UID=" + messagesList[i], false);
                                    bool insertisOK = true; // Primary anahtar ekleme kotrolü yapılıyor.
                                    // The whole insert, body parsing included, is repeated until
                                    // it succeeds or has failed MaxRetry times. Example: with
                                    // MaxRetry 3, attempts one to three fail, fail reaches 3 and
                                    // the message is skipped; a MaxRetry of 0 or 1 skips after the
                                    // first failure.
                                    while (!insertMailtoDB(root)) {
                                        fail++;
                                        
                                        WriteLog("Mail Okunan Mail için DB Ekleme problemi MailID=" + i + " UID=" + messagesList[i] + " Deneme=" + fail, true);
                                        if (fail >= mailReaderInfo.MaxRetry) {
                                            WriteLog("Mail Okunan Mail için DB Ekleme problemi MaxBoyuta Ulaştı. Mail Es Geçiliyor MailID=" + i + " UID=" + messagesList[i]+ " Deneme=" + fail, false);
                                            // A skipped message is not deleted, so it stays on the
                                            // server.
                                            insertisOK = false;

                                            break;
                                        }
                                    }
                                    /* Bütün işlemler başarıyla tamalandıysa ve servis mailden okumaca kopyala denmediyse
                                      mail sil komutu çalışacak*/
                                    if (insertisOK && !mailReaderInfo.MailCopy) {
                                        // Deletion uses the message number, not the unique id, so
                                        // it relies on the numbering from the same session that
                                        // produced messagesList.
                                        pop3MimeClient.DeleteEmail(i);
                                        WriteLog("Mail Serverden DB ye eklenen Mail Siliniyor. MailID=" + i + " UID=" + messagesList[i], false);
                                    } 
                                    
                                }
                            }
                        } catch (Exception exC) {
                            if (exC is ThreadInterruptedException || exC is ThreadAbortException)
                                throw exC;

                            WriteLog("Sistemde Mail Okuma Problemi MailID=" + i + " UniqueID=" + messagesList[i] + "\nEX:" + exC.Message, true);

                            // A failing message is left for the next poll; the messages after
                            // it are still read in this pass.
                            allRead = false;
                        }
                    }

            } catch (Exception ex) {
                // A failure outside the per-message loop, such as from getUniqueList, abandons the
                // rest of this pass and returns false.
                if (ex is ThreadInterruptedException || ex is ThreadAbortException)
                    throw ex;

                WriteLog("Sistemde Mail Okuma Problemi EX:" + ex.Message, true);

                return false;
            }

            return allRead;
        }
        /* Body'lerin ayrıştırılmasında kullanılacak. */
        private void mailBodyProcess(ExMailMessage root, MailBody mailBody) {
            // Mail ekleri okunuyor.
            foreach (System.Net.Mail.Attachment att in root.Attachments) {
                // Each node's readable attachments are loaded fully into memory before its body is
                // examined. A stream that cannot be read is skipped but still closed.
                Stream str = att.ContentStream;
                if (str.CanRead) {

                    BinaryReader streamReader = new BinaryReader(str);
                    byte[] file;
                    using (streamReader) {
                        // Reads the stream's reported Length in one call. Disposing the
                        // BinaryReader also closes the stream.
                        file = streamReader.ReadBytes((int)str.Length);
                    }

                    // The name falls back to the Content-Disposition file name and then to the
                    // current time as a file-time number. Such a name has no dot, so
                    // insertMailtoDB stores it with extension ix.
                    string fname = (att.Name == null ? (att.ContentDisposition.FileName == null ? DateTime.Now.ToFileTime().ToString() : att.ContentDisposition.FileName) : att.Name);

                   fname= Decoding.reEditValue(fname, false); // hex decode processes


                    mailBody.attachFiles.Add(new AttachFile(fname, file));
                }

                str.Close();
                str.Dispose();
            }


            // Mail fileTXT ve file HTML doldurluyor
            if (root.ContentType.MediaType != null) {

                // Only the first non-empty text/plain part and the first non-empty text/html part
                // found in the walk are kept. The flags send later parts of the same type past
                // these branches, and a part whose body is blank is treated as absent.
                if (!mailBody.hasTXT && root.ContentType.MediaType.Equals("text/plain") && !root.Body.Trim().Equals("")) { // TXT Body bulundu
                    // The text goes to the HTML converter escaped and preformatted, so its line
                    // breaks and angle brackets stay as written.
                    mailBody.fileTXT = ASCIIEncoding.UTF8.GetBytes("<pre>" + System.Net.WebUtility.HtmlEncode(root.Body) + "</pre>");
                    mailBody.hasTXT = true;
                    return;
                } else if (!mailBody.hasHTML && root.ContentType.MediaType.Equals("text/html") && !root.Body.Trim().Equals("")) { // HTML Body bulundu



                    // Prepended so the stored HTML declares the UTF-8 encoding that GetBytes uses
                    // below.
                    String htmlHead = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n";


                    // Captures an img src value up to the next quote, space or >, and the value
                    // must be followed by a space or a quote. Example: <img
                    // src='cid:logo.png@part1' width=10> captures cid:logo.png@part1.
                    string pattern = @"<img[^>]*?src\s*=\s*[""']?([^'"" >]+?)[ '""][^>]*?>";

                    MatchCollection matches = Regex.Matches(root.Body, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    foreach (Match match in matches) {
                        String attFileName = match.Groups[1].Value; // dosya ismini yakaladım...
                        // Only cid references are rewritten. Example: cid:logo.png@part1 becomes
                        // logo.png, which is looked up among the attachments collected so far in
                        // the walk. A cid without @, or with no matching attachment, is left
                        // unchanged.
                        if (attFileName.StartsWith("cid:")) {
                            attFileName = attFileName.Substring(4, attFileName.Length - 4); // cid: prefix silindi
                            int i = attFileName.IndexOf('@');
                            if (i != -1) {
                                attFileName = attFileName.Substring(0, i); // @ prefix silindi
                                AttachFile attFile = mailBody.getAttachFile(attFileName);
                                if (attFile != null) {
                                    string base64Data = System.Convert.ToBase64String(attFile.Data);

                                    string fileExtension = "";
                                    // Example: logo.png gives png and a URI starting
                                    // data:image/png;base64. A name without a dot, or ending in
                                    // one, gives data:image/;base64.
                                    int j = attFile.FileName.LastIndexOf('.');
                                    if (j != -1 && j + 1 < attFile.FileName.Length) {
                                        fileExtension = attFile.FileName.Substring(j + 1, attFile.FileName.Length - (j + 1));
                                    }
                                    // Replace swaps every occurrence of the captured src text in
                                    // the body. The flag keeps insertMailtoDB from storing the
                                    // image a second time.
                                    root.Body = root.Body.Replace(match.Groups[1].Value, "data:image/" + fileExtension + ";base64," + base64Data); // Body içindeki inline-image ları, datauri ile değiştiriyorum.
                                    attFile.isBodyImage = true;
                                    // bunun alttan gönde bulunan dosya ile işi kalmadı.
                                }
                            }
                        }
                    }



                    mailBody.fileHTML = ASCIIEncoding.UTF8.GetBytes(htmlHead + root.Body);
                    mailBody.hasHTML = true;
                    return;

                } else if (root.ContentType.MediaType.StartsWith("multipart")) {

                    // Multipart nodes have no body of their own here. Each child is processed in
                    // order with the same mailBody, so flags and attachments carry across
                    // siblings.
                    foreach (ExMailMessage child in root.Entities) {
                        mailBodyProcess(child, mailBody);
                    }
                }

            }
        }

        /// <summary>
        /// Runs dInboxMailRollBack for this MailConfigID and reports only whether the call
        /// succeeded; run logs the result and continues either way.
        /// </summary>
        public bool RollBackControl() {
            dbs.ClearParams();
            dbs.NewParam("@MailConfigID", mailReaderInfo.MailConfigID);
            ExType ex = dbs.ExcQuery("dInboxMailRollBack", SQLReturnType.RETURN_VALUE_NO, 1);
            return ex.Success;
        }
        /* Mail Headerlar ekleniyor, Return Değeri (-1:ekleme hata, -2, Ekleme yapılmaıdı; 
         *                                          -3 eklemeksizin geri dönme, -4 DB bağlantı hatası,)*/
        public bool insertMailtoDB(ExMailMessage rxMailMessage) {
            // Parsing runs first, so the body and attachments are in memory before any row is
            // written. Rows are then written in the order header, body PDF, attachments,
            // confirmation.
            MailBody mailBody = new MailBody();

            mailBodyProcess(rxMailMessage, mailBody);


           int MailID= insertMailHeadersToDB(rxMailMessage);
            
            // Example: -2 or -3 count as success, so readMails stops retrying and may delete the
            // server copy. -1 or 0 count as failure and are retried.
            if (MailID == -2 || MailID == -3) // Ekleme yapılmadı, mail üzerinde filt correct rule'a takıldı
                return true;
            else if (MailID <= 0) // Ekleme problemi var (rollback, lock, bağlantı gibi)
                return false;



            // Mailheader ekleme başarılı başarılı, Mail Body ekleme işlemine başlıyorum. 

            if (mailBody.hasHTML) {
                // HTML is preferred; the text body is used only when no HTML part was found, and
                // it too goes through the HTML converter. A mail with neither stores no body file.
                if (!insertMailAttachToDB(MailID, "BodyHTML.pdf", "pdf", ConvertToPDF(mailBody.fileHTML), true))
                    return false;
            } else if (mailBody.hasTXT) // body de bir şey yoksa hiçbirşey store etme...
                if (!insertMailAttachToDB(MailID, "BodyTXT.pdf", "pdf", ConvertToPDF(mailBody.fileTXT), true))
                    return false;



            foreach (AttachFile atchFile in mailBody.attachFiles) {
                if (atchFile.isBodyImage) // BodyImageları zaten HTML'nin içinde bulunuyor ayrı bir şekilde kaydetmiyorum.
                    continue;

                string fileExtension = "";
                // Example: Report.PDF gives pdf and README gives ix. A name ending in a dot, such
                // as file., gives an empty extension because a dot was found.
                int i = atchFile.FileName.LastIndexOf('.');
                if (i != -1 && i + 1 < atchFile.FileName.Length)
                    fileExtension = atchFile.FileName.Substring(i + 1, atchFile.FileName.Length - (i + 1)).ToLower();

                if (i == -1) // belirli boyutun altındaki dosya extension'ı olmayan için ihtiyat olarak konuldı
                    fileExtension = "ix";

                // A failed attachment returns before MailSaveInDB, so the mail is not confirmed
                // and readMails retries insertMailtoDB from the start.
                if (!insertMailAttachToDB(MailID, atchFile.FileName, fileExtension, atchFile.Data, false))
                    return false;
            }
            mailBody.Dispose();
            mailBody = null; // Attachments siliniyor, memory ısı roll backlerde okunacağı için
            // Mail kaydetme işlemi 2 phase process edilir, mail kaydedildi denildikten sonra mail artık işleme alınabilir olur.

            return MailSaveInDB(MailID);
        }
        /// <summary>
        /// Renders UTF-8 HTML bytes to PDF bytes in memory, with margins of 20, no embedded fonts,
        /// best compression and a one-column viewer layout without menu bar or toolbar.
        /// </summary>
        public byte[] ConvertToPDF(byte[] FileData) {
            EvoPdf.HtmlToPdf.PdfConverter htmlToPdfConverter = new EvoPdf.HtmlToPdf.PdfConverter();
            htmlToPdfConverter.LicenseKey = "YOUR_EVOPDF_LICENSE_KEY";

            htmlToPdfConverter.PdfDocumentOptions.BottomMargin = 20;
            htmlToPdfConverter.PdfDocumentOptions.RightMargin = 20;
            htmlToPdfConverter.PdfDocumentOptions.LeftMargin = 20;
            htmlToPdfConverter.PdfDocumentOptions.TopMargin = 20;
            htmlToPdfConverter.PdfDocumentOptions.EmbedFonts = false;
            htmlToPdfConverter.PdfDocumentOptions.ShowHeader = false;
            htmlToPdfConverter.PdfFooterOptions.DrawFooterLine = false;
            htmlToPdfConverter.PdfDocumentOptions.PdfCompressionLevel = EvoPdf.HtmlToPdf.PdfCompressionLevel.Best; // dosya boyutu büyük çıkıyordu
            htmlToPdfConverter.PdfViewerPreferences.HideMenuBar = true;
            htmlToPdfConverter.PdfViewerPreferences.HideToolbar = true;
            htmlToPdfConverter.PdfViewerPreferences.PageLayout = EvoPdf.HtmlToPdf.ViewerPageLayout.OneColumn;


            byte[] sonuc = null;
            using (Stream stream = new System.IO.MemoryStream(FileData)) {
                stream.Seek(0, SeekOrigin.Begin);
                using (Stream outstream = new System.IO.MemoryStream()) {
                    outstream.Seek(0, SeekOrigin.Begin);
                    htmlToPdfConverter.SavePdfFromHtmlStreamToStream(stream, System.Text.Encoding.UTF8, outstream);
                    sonuc = ((MemoryStream)outstream).ToArray();
                }
            }
            return sonuc;
        }
        /// <summary>
        /// The last step of storing a mail. It runs uInboxMailSaveBreakRollBack for the MailID, and
        /// a false result makes readMails retry the whole insert.
        /// </summary>
        public bool MailSaveInDB(int mailIDinDB) {
            dbs.ClearParams();
            dbs.NewParam("@MailID", mailIDinDB);

            ExType ex = dbs.ExcQuery("uInboxMailSaveBreakRollBack", SQLReturnType.RETURN_VALUE_NO, 1);

            return ex.Success;

        }
        /// <summary>
        /// Gets a new file id, writes the file row and then the file itself. Because the row comes
        /// first, a failed disk write leaves the row in place and returns false.
        /// </summary>
        public bool insertMailAttachToDB(int MailID, string FileName, string FileExtension, byte[] fileData, bool isBody) {
            // Dosya ilk kaydı atıyoruz, sonra o dosyanın URL'si kayıt edilen dosyaya id olarak yapışacak 
            dbs.ClearParams();
            ExType ex = dbs.ExcQuery("getRef_gxDosyaEkleri", SQLReturnType.RETURN_VALUE_INT, 1); // bu fonksiyon çalışıyorsa DB erişemiyoruz ve yazılmaması gerekiyor
            if (ex.Success == false || ex.ReturnVal == -1)
                return false;

            int fid = ex.ReturnVal;
            // The disk name is the id, then ixfx.Str2SHA1 of the id with a fixed suffix, then .ix.
            // The attachment's own FileName goes only into the @FileNamex parameter.
            String fileMD5Name = fid.ToString() + ixfx.Str2SHA1(ex.ReturnVal.ToString() + "FILE_NAME_SALT_PLACEHOLDER") + ".ix";
            dbs.ClearParams();
            dbs.NewParam("@DetailId", ex.ReturnVal);
            dbs.NewParam("@MailID", MailID);
            dbs.NewParam("@FileNameMD5", fileMD5Name);
            dbs.NewParam("@FileNamex", FileName);
            // A null fileData is recorded with size 0.
            dbs.NewParam("@FileSize", (fileData == null ? 0 : fileData.Length));
            dbs.NewParam("@FileExtension", FileExtension);
            dbs.NewParam("@isbody", isBody);
            ex = dbs.ExcQuery("iInboxMailFileAttach", SQLReturnType.RETURN_VALUE_NO, 1);
            if (ex.Success==false)
                return false;


            try {
                // ixe receives the array by ref, so the bytes written to disk are its output, not
                // the raw attachment.
                fscls.ixfx.ixe(ref fileData);
                System.IO.File.WriteAllBytes(EdysService.MailDir.FullName + fileMD5Name, fileData);
                WriteLog(EdysService.MailDir.FullName + " klasöründe " + fileMD5Name + " adlı dosya oluşturuldu", false);
            } catch (Exception ex2) {

                if(ex2 is ThreadInterruptedException || ex2 is ThreadAbortException)
                    throw ex2;

                return false;
            }

            return true;
        }
        /// <summary>
        /// Sends all header fields to iInboxMail in one call. It returns the new MailID, -1 on
        /// failure, or any other value the procedure returns, such as the -2 and -3 handled by
        /// insertMailtoDB.
        /// </summary>
        public int insertMailHeadersToDB(ExMailMessage rxMailMessage)
        {
            dbs.ClearParams();
            dbs.NewParam("@MailConfigID", mailReaderInfo.MailConfigID);
            dbs.NewParam("@UniqueID", rxMailMessage.UniqueID);


            // Missing address parts become empty strings. Display names, subject and unknown
            // headers pass through Decoding.reEditValue with true; addresses do not.
            dbs.NewParam("@FromAddress", (rxMailMessage.From == null || rxMailMessage.From.Address == null) ? "" : rxMailMessage.From.Address);
            dbs.NewParam("@FromDisplayName", (rxMailMessage.From == null || rxMailMessage.From.DisplayName == null) ? "" : Decoding.reEditValue(rxMailMessage.From.DisplayName, true));

            // The first To entry fills the single-address columns, and the full list goes to
            // @ToList as XML.
            dbs.NewParam("@ToAddress", ((rxMailMessage.To.Count < 1 || rxMailMessage.To[0] == null || rxMailMessage.To[0].Address == null) ? "" : rxMailMessage.To[0].Address));
            dbs.NewParam("@ToDisplayName", ((rxMailMessage.To.Count < 1 || rxMailMessage.To[0] == null || rxMailMessage.To[0].DisplayName == null) ? "" : Decoding.reEditValue(rxMailMessage.To[0].DisplayName, true)));
            if (rxMailMessage.To != null) {
                using (xDataTable dTable = new xDataTable()) {
                    foreach (System.Net.Mail.MailAddress item in rxMailMessage.To)
                        dTable.addNewRow("To", "Address", item.Address == null ? "" : item.Address, "DisplayName", item.DisplayName == null ? "" : Decoding.reEditValue(item.DisplayName, true));

                    dbs.NewParam("@ToList", dTable.getXmlObject());
                }
            } else
                dbs.NewParam("@ToList", "");


            dbs.NewParam("@Subjectx", (rxMailMessage.Subject == null ? "" : Decoding.reEditValue(rxMailMessage.Subject, true)));
            // The reply-to columns are filled from ReturnPath, while the @ReplyToList XML comes
            // from ReplyToList.
            dbs.NewParam("@ReplyToAddress", (rxMailMessage.ReturnPath == null || rxMailMessage.ReturnPath.Address == null) ? "" : rxMailMessage.ReturnPath.Address);
            dbs.NewParam("@ReplyToDisplayName", (rxMailMessage.ReturnPath == null || rxMailMessage.ReturnPath.DisplayName == null) ? "" : Decoding.reEditValue(rxMailMessage.ReturnPath.DisplayName, true));
            if (rxMailMessage.ReplyToList != null) {
                using (xDataTable dTable = new xDataTable()) {
                    foreach (System.Net.Mail.MailAddress item in rxMailMessage.ReplyToList)
                        dTable.addNewRow("ReplyTo", "Address", item.Address == null ? "" : item.Address, "DisplayName", item.DisplayName == null ? "" : Decoding.reEditValue(item.DisplayName, true));

                    dbs.NewParam("@ReplyToList", dTable.getXmlObject());
                }
            } else
                dbs.NewParam("@ReplyToList", "");


            // Date and time are sent separately, the date part as a DateTime and the time as
            // HH:mm:ss text. Both keep their preset values when DeliveryDate is null.
            DateTime rxMailDeliveryDate = new DateTime(1900, 1, 1); string rxMailDeliveryTime = ""; if (rxMailMessage.DeliveryDate != null) { rxMailDeliveryDate = rxMailMessage.DeliveryDate.Date; rxMailDeliveryTime = rxMailMessage.DeliveryDate.ToString("HH:mm:ss"); }
            dbs.NewParam("@DeliveryDate", rxMailDeliveryDate);  // Posta Gönderim Tarihi
            dbs.NewParam("@DeliveryTime", rxMailDeliveryTime);  // Gönderim Saati



            // Example: High gives 2, Normal gives 1, and any other priority, such as Low, gives 0.
            int rxMailPriority = 0; if (rxMailMessage.Priority == System.Net.Mail.MailPriority.High) rxMailPriority = 2; else if (rxMailMessage.Priority == System.Net.Mail.MailPriority.Normal) rxMailPriority = 1;
            dbs.NewParam("@Priorityx", rxMailPriority);  // var olan priority değerleri değerleri 2:High  1:Normal 0:Low
            if (rxMailMessage.Bcc != null) {
                using (xDataTable dTable = new xDataTable()) {
                    foreach (System.Net.Mail.MailAddress item in rxMailMessage.Bcc)
                        dTable.addNewRow("BCC", "Address", item.Address == null ? "" : item.Address, "DisplayName", item.DisplayName == null ? "" : Decoding.reEditValue(item.DisplayName, true));

                    dbs.NewParam("@BCCList", dTable.getXmlObject());
                }
            } else
                dbs.NewParam("@BCCList", "");



            if (rxMailMessage.CC != null) {
                using (xDataTable dTable = new xDataTable()) {
                    foreach (System.Net.Mail.MailAddress item in rxMailMessage.CC)
                        dTable.addNewRow("CC", "Address", item.Address == null ? "" : item.Address, "DisplayName", item.DisplayName == null ? "" : Decoding.reEditValue(item.DisplayName, true));

                    dbs.NewParam("@CCList", dTable.getXmlObject());
                }
            } else
                dbs.NewParam("@CCList", "");


            // Headers not mapped by ExMailMessage are stored as Key/Value rows under Other.
            using (xDataTable dTable = new xDataTable()) {
                foreach (KeyValue kv in rxMailMessage.UnknowHeaderlines)
                    dTable.addNewRow("Other", "Key", Decoding.reEditValue(kv.Key, true), "Value", Decoding.reEditValue(kv.Value, true));

                dbs.NewParam("@Others", dTable.getXmlObject());
            }

            // A failed call or -1 both mean the insert failed, and the caller retries.
            ExType ex = dbs.ExcQuery("iInboxMail", SQLReturnType.RETURN_VALUE_INT, 1);
            if (ex.Success==false || ex.ReturnVal == -1) {
                WriteLog("Mail Header Ekleme problemi var MailID=" + ex + "\r\n", true);
                return -1;
            }
            return ex.ReturnVal;
        }
        // Bu Mailreader Thread'i özelinde kayıt alıyor
        public void WriteLog(String _msg, bool isExc) {
            // Non-error messages are written only in DebugMode; error messages are written
            // regardless.
            if (!isExc && !EdysService.DebugMode)
                return;

            // yeni log entry yaz diyoruz....
            bool flag = false;
            int numTry = 0; // üç deneme yapıyorum

            // One file per month, named with the MMyy month and two-digit year, in
            // EdysService.ExcDir.
            string pathw = EdysService.ExcDir.FullName + "MailReader_" + System.DateTime.Today.Date.ToString("MMyy") + ".txt";
            // Up to three attempts, 100 ms apart. After the third failure the message is dropped
            // without notice, while interrupts and aborts are passed on.
            while (!flag && numTry < 3) {
                try {
                    // Sadece Write, append need
                    using (StreamWriter sw = new StreamWriter(pathw, true, System.Text.Encoding.GetEncoding(28599))) {
                        sw.WriteLine(System.DateTime.Now.ToString() + " | MailConfigID=" + mailReaderInfo.MailConfigID + " | " + _msg + "\n");
                        sw.Close();
                    }
                    flag = true;
                } catch (Exception ex) {

                    if (ex is ThreadInterruptedException || ex is ThreadAbortException)
                        throw ex;

                    numTry++;

                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Only clears references and does not stop the thread, so stop must come first to end
        /// polling.
        /// </summary>
        public void Dispose() {
            thread = null;
            mailReaderInfo = null;
            dbs = null;
            GC.Collect();
        }
    }




    // THREAD SINIFI funks,
    // Catı sınıf
    // DB'deki aktif mail konfigürasyonlarını periyodik olarak okur, her konfigürasyon için bir MailReader
    // thread'i yaratır; versiyonu değişenleri yeniden yaratır, duranları başlatır, silinenleri durdurur.
    internal class MailReaderControl : IDisposable {


        private Thread thread { get; set; }
        private SqlDataAccess dbs { get; set; }

        /// <summary>
        /// Keyed by MailConfigID, with one reader for each configuration returned by the last
        /// query. It is changed by run and emptied by stop.
        /// </summary>
        private Dictionary<int, MailReader> mailReaders { get; set; }

        /// <summary>
        /// Like MailReader, starts its loop at once, so dbs and mailReaders are created before the
        /// thread.
        /// </summary>
        public MailReaderControl() {
            dbs = new SqlDataAccess();
            mailReaders = new Dictionary<int, MailReader>();

            thread = new Thread(new ThreadStart(run));
            thread.Start();
        }
        public void run() {
            WriteLog("EdysMailReceiver Servisi Başlatıldı.", true);
            while (true) {
                try {
                    DataTable sourceTable = new DataTable();
                    Dictionary<int, int> mailCnfs = new Dictionary<int, int>();  // Eş zamanlı değişene kadar Dict üzerinde tutuyorum. SQL vakit geçirmek istemiyorum


                    dbs.ClearParams();
                    // Each row must hold the configuration id in column 0 and its version in
                    // column 1, both as int, since the casts below throw otherwise.
                    dbs.FillObj(ref sourceTable, "sSmsEmailCnf2AllRIDandRecvON", "");
                    if (sourceTable != null) {

                        // Aşağıdaki kısımda bütün mail konfigurasyonları dict'e aktarılacak...
                        foreach (DataRow rw in sourceTable.Rows) {
                            // A duplicate configuration id makes Add throw. The outer catch logs
                            // it, waits 30 seconds and retries the whole pass.
                            mailCnfs.Add((int)rw[0], (int)rw[1]);
                        }

                        foreach (int mailConfigID in mailCnfs.Keys) {
                            if (mailReaders.ContainsKey(mailConfigID)) {
                                if (mailCnfs[mailConfigID] != mailReaders[mailConfigID].getVersion()) {  // Eğer DB'de konfigürasyon değişmiş ise Thread'ı durdurup yeniden başlatıyorum.
                                    mailReaders[mailConfigID].stop();
                                    mailReaders[mailConfigID] = null;
                                    mailReaders.Remove(mailConfigID);
                                    GC.Collect();
                                    WriteLog("MailReaderID=" + mailConfigID + " version değişikliği olduğu için MailReader Silindi. Tekrar Yaratılacak!", true);
                                    // getMailReaderInfo reads the configuration again, so the new
                                    // reader gets the new version and settings. It can hold up
                                    // this loop while the database does not answer.
                                    mailReaders.Add(mailConfigID, new MailReader(getMailReaderInfo(mailConfigID)));
                                    WriteLog("MailReaderID=" + mailConfigID + " version değişikliği olduğu Tekrar Yaratıldı.", true);
                                } else if (!mailReaders[mailConfigID].isAlive()) { // Dinlenmesi gereken rid varken akıcıya çalışmamış
                                    // A dead reader is restarted with its old settings; only a
                                    // version change reloads them.
                                    mailReaders[mailConfigID].start();
                                    WriteLog("MailReaderID=" + mailConfigID + " MailReader Başlatıldı.", true);
                                }
                            } else {
                                // A configuration seen for the first time gets a reader whose
                                // thread starts in the constructor.
                                mailReaders.Add(mailConfigID, new MailReader(getMailReaderInfo(mailConfigID)));
                            }
                        }
                        // Dinlenilen ama aktif olmayan senaryolar sorgulanıyor, eğer aktif olarak kapatılmış ise,  dict'in içinden bize ne gerek var
                        // Eğer dinleniyor ama artık listede yoksa darda içinden sil Thread kapat vs..
                        {
                            List<int> silinecekMailReaders = new List<int>();
                            foreach (int configID in mailReaders.Keys) // Anahtarları ayrı bir listeye alıyorum ki enumaratorü bozmadan eleman silebilelim
                                silinecekMailReaders.Add(configID);


                            foreach (int configID in silinecekMailReaders) {
                                if (!mailCnfs.ContainsKey(configID) && mailReaders.ContainsKey(configID)) {
                                    mailReaders[configID].stop();
                                    mailReaders[configID] = null; // refer edilmeyen nesne silinebilir
                                    mailReaders.Remove(configID);
                                    GC.Collect(); // GC ta refere edilmeyen nesneleri topluyor o an...
                                    WriteLog("MailReaderID=" + configID + " silindiği için bu MailReader'i durudurup sildim.", true);
                                }
                            }
                            silinecekMailReaders.Clear();

                            WriteLog("DB mail kontrol denetimi yapıldı " + EdysService.mailConfigCheck + " ms sonra tekrarlancak", false);
                            // This wait sits inside the null check, so a failed query waits 10
                            // seconds instead of mailConfigCheck.
                            Thread.Sleep(EdysService.mailConfigCheck);
                        }
                    } else {
                        WriteLog("DB bağlantı problemi 10sn sonra tekrar denenecek.", true);
                        Thread.Sleep(1000 * 10);
                    }

                } catch (Exception ex) {
                    // Only an interrupt ends this loop. The readers keep running until stop stops
                    // each one.
                    if (ex is ThreadInterruptedException) {
                        WriteLog("Durdurulmam için bana Interrup Gönderildi.", false);
                        break;
                    }

                    WriteLog("Kontrol-Thread (Yönetim) Çok ciddi hatadan Kurtarıldı\nHata:" + ex.Message, true);

                    try {
                        Thread.Sleep(30 * 1000);
                    } catch (ThreadInterruptedException) {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Retries every 10 seconds until sEmlCnf2x returns all 8 values. It does not return a
        /// partly filled MailReaderInfo but can block its caller for as long as the query fails.
        /// </summary>
        private MailReaderInfo getMailReaderInfo(int MailConfigID) // Settings değerleri SQL'den okuyor ReceiveEmailOff değerlerine bakılmıyor...
        {
            MailReaderInfo retval = new MailReaderInfo();

            while (true) {
                object[] list = new object[8];

                dbs.ClearParams();
                dbs.NewParam("@rid", MailConfigID);

                // The values land in list in this column order: version, user name, password,
                // MaxRetry, host, port, SSL flag, copy flag.
                dbs.GetValues("sEmlCnf2x", "cnfvers,Emlusername, Emluserpwd,MaxRetry,IncomingHostname, IncomingPort, Incomingssl,EmlCopy", ref list);
                if (list != null && list.Length == 8) {
                    retval.MailConfigID = MailConfigID;
                    retval.cnfvers = Convert.ToInt32(list[0]);
                    retval.Username = list[1].ToString();
                    retval.Password = list[2].ToString();
                    retval.MaxRetry = Convert.ToInt16(list[3]);
                    retval.ServerAddress = list[4].ToString();
                    retval.Port = Convert.ToInt32(list[5]);
                    retval.EnableSSL = Convert.ToBoolean(list[6]);
                    retval.MailCopy = Convert.ToBoolean(list[7]);
                    list = null;
                    GC.Collect(); // List bellekte kalıyordu yoğun SQL trafiğinde problem oluyordu.
                    return retval;
                } else
                    WriteLog("SQL Bağlantı Hatası sordu mail bilgileri 10 sn sonra tekrar denenecek.", true);

                Thread.Sleep(1000 * 10);
            }

        }

        /// <summary>
        /// Stops the control thread first, so it can no longer create or restart readers, and then
        /// stops every reader. Afterwards both references are null and isAlive reports false.
        /// </summary>
        public void stop() {
            if (thread != null && thread.IsAlive) {
                thread.Interrupt();
                if (thread.IsAlive) {
                    Thread.Sleep(10);
                    try { thread.Abort(); } catch { };
                }
                GC.Collect();
            }

            if (mailReaders != null) {

                foreach (MailReader mailReader in mailReaders.Values) {
                    mailReader.stop();
                }
            }

            thread = null;
            mailReaders = null;
            GC.Collect();
        }

        public bool isAlive() {
            return thread != null && thread.IsAlive;
        }

        /// <summary>
        /// Same three-attempt append as MailReader.WriteLog, written to a separate monthly
        /// MailReaderControl file. An interrupt during a retry pause is passed on.
        /// </summary>
        public void WriteLog(String _msg, bool isExc) {
            if (!isExc && !EdysService.DebugMode)
                return;

            bool flag = false;
            int numTry = 0; // üç deneme yapıyorum

            string pathw = EdysService.ExcDir.FullName + "MailReaderControl_" + System.DateTime.Today.Date.ToString("MMyy") + ".txt";
            while (!flag && numTry < 3) {
                try {
                    // Sadece Write, append need
                    using (StreamWriter sw = new StreamWriter(pathw, true, System.Text.Encoding.GetEncoding(28599))) {
                        sw.WriteLine(System.DateTime.Now.ToString() + " | Yönetim | " + _msg + "\n");
                        sw.Close();
                    }
                    flag = true;
                } catch (Exception ex) {
                    if (ex is ThreadInterruptedException)
                        throw ex;

                    numTry++;

                    try {
                        Thread.Sleep(100);
                    } catch (ThreadInterruptedException exx) {
                        throw exx;
                    }
                }
            }
        }

        /// <summary>
        /// stop ends the control thread and all readers before the references are dropped.
        /// </summary>
        public void Dispose() {
            stop();
            if (mailReaders != null)
                mailReaders.Clear();
            mailReaders = null;
            dbs = null;
            GC.Collect();

        }


    }
}
