/*
 * Runs a background thread that, on each pass, asks the database for files waiting to be indexed
 * and restores each stored file to its original bytes. It copies the file into TmpDir2 under a
 * fresh name and asks the converter on localhost at DocConverterPort to write its text beside it.
 * The text is split into words that are saved against the file's id, and then the thread sleeps
 * IndexWait ms. fileType decides whether a file is sent to the converter at all and whether the
 * converter's output must be stripped of markup. stop ends the thread by interrupt, falling back
 * to abort after 10 s.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using dbsx;

namespace EdysServices
{
    /// <summary>
    /// Document indexer: every IndexWait ms it takes the files waiting for indexing, has the
    /// converter on DocConverterPort turn each into text, and stores its words (at least
    /// minWordLength letters, no repeats, the first Quota of them; 0 keeps all).
    /// </summary>
    class IndexServices
    {
        /// <summary>
        /// Entries are lowercase and have no dot, because fileType lowercases and trims the dot
        /// before the lookup, so an entry in any other form never matches. The lists are checked in
        /// the order texts, spreadsheets, presentations, drawings, so an extension listed twice
        /// gets the earlier kind.
        /// </summary>
        private static readonly string[] _texts = { "odt", "ott", "sxw", "stw", "doc", "dot", "html", "htm", "lwp", "txt", "wpd", "docx", "docm", "dotx", "dotm", "fodt", "uot", "uof", "wps", "hwp", "rtf" };
        private static readonly string[] _spreadsheets = { "ods", "ots", "sxc", "stc", "xls", "xlc", "xlw", "xlk", "xlt", "csv", "xlsx", "xlsm", "xltx", "xltm", "fods", "uos", "xlsb", "xml", "dif", "slk", "sylk" };
        private static readonly string[] _presentations = { "odp", "otp", "sxi", "sti", "sxd", "ppt", "pot", "pptx", "pptm", "ppsx", "potm", "potx", "fodp", "uop", "pps" };
        /// <summary>
        /// An extension missing from all four lists, such as pdf or zip, gives _notFound, and such
        /// a file is recorded with no words without reaching the converter.
        /// </summary>
        private static readonly string[] _drawings = { "odg", "otg", "std", "sgv", "fodg", "wpg", "dxf", "emf", "eps", "met", "pct", "pict", "sgf", "svm", "wmf", "pbm", "pcx", "pgm", "png", "jpg", "jpeg", "jtif", "jif", "jpe", "ppm", "psd", "ras", "svg", "tga", "tif", "tiff", "vsd", "xbm", "xpm", "gif", "bmp" };

        Thread indexServices { get; set; }

        public IndexServices()
        {
            // The thread starts as soon as the object is built, so there is no separate start
            // call, and every instance must later be ended with stop.
            indexServices = new Thread(run);
            indexServices.Start();
        }

        internal static FileType fileType(string extension)
        {
            // TrimStart removes every leading dot, so ".DOCX" and "docx" both become "docx" and
            // give _text. An empty extension matches nothing and gives _notFound.
            extension = extension.TrimStart('.').ToLowerInvariant();
            if (_texts.Contains(extension)) return FileType._text;
            if (_spreadsheets.Contains(extension)) return FileType._spreadsheet;
            if (_presentations.Contains(extension)) return FileType._presentation;
            if (_drawings.Contains(extension)) return FileType._drawing;
            return FileType._notFound;
        }

        private void run()
        {
            WriteLog("Index servisi Başlatıldı", true);
            // One database object serves the thread's whole life and is disposed only when the
            // loop is left by break.
            using (SqlDataAccess db = new SqlDataAccess())
            {
                while (true)
                {
                    try
                    {
                        // A fresh table is used on each pass. Column 0 is read as the file id and
                        // column 1 as its path relative to EDir.
                        DataTable waiting = new DataTable();
                        db.ClearParams();
                        db.FillObj(ref waiting, "sIndexBekleyenDosyalar");
                        if (waiting != null)
                            foreach (DataRow row in waiting.Rows)
                            {
                                // A null result (file missing, converter unreachable) skips the
                                // row without writing anything. An empty list is still written, so
                                // a file of an unknown kind is recorded with no words.
                                List<string> words = indexFile(row[1].ToString());
                                if (words == null)
                                    continue;
                                db.ClearParams();
                                db.NewParam("@DosyaID", Convert.ToInt32(row[0]));
                                db.NewParam("@Kelimeler", string.Join("\n", words));
                                // A failed insert is only logged, and the loop goes on to the next
                                // row.
                                if (!db.ExcQuery("iIndexKelimeler").Success)
                                    WriteLog("iIndexKelimeler hatası DosyaID=" + row[0], true);
                                else
                                    WriteLog("İndekslendi DosyaID=" + row[0] + " kelime=" + words.Count, false);
                            }
                        // The sleep sits inside the try, so an interrupt from stop during the wait
                        // lands in the catch below and ends the loop.
                        Thread.Sleep(EdysService.IndexWait);
                    }
                    catch (Exception e)
                    {
                        if (e is ThreadInterruptedException || e is ThreadAbortException)
                        {
                            WriteLog("Index servisi Durduruldu", true);
                            break;
                        }
                        // Any other error is logged, and the thread waits 30 s before repeating
                        // the whole pass. An interrupt during that wait ends the thread.
                        WriteLog("Servis için Önemli Hata : " + e.Message + " servis 30 sn bekletiliyor.", true);
                        try
                        {
                            Thread.Sleep(30000);
                        }
                        catch (ThreadInterruptedException)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The words of the stored file at EDir + path; empty for a kind the converter can't read,
        /// null when it could not be indexed now (missing file, converter down).
        /// </summary>
        private List<string> indexFile(string path)
        {
            FileType kind = fileType(Path.GetExtension(path));
            if (kind == FileType._notFound)
                return new List<string>();
            // The path is appended to EDir.FullName by plain concatenation, so the stored path
            // must fit directly after it.
            if (!File.Exists(EdysService.EDir.FullName + path))
            {
                WriteLog("Dosya bulunamadı: " + path, true);
                return null;
            }
            byte[] data = File.ReadAllBytes(EdysService.EDir.FullName + path);
            // ixd leaves data null when the bytes are not in the stored format or are damaged.
            // That case, like an empty file, gives an empty list, so the file is recorded with no
            // words rather than skipped.
            fscls.ixfx.ixd(ref data);
            if (data == null || data.Length == 0)
                return new List<string>();

            // The copy gets "ix", 32 hex digits from a new Guid and the lowercased original
            // extension, so two jobs never share a name and the extension is kept.
            string name = "ix" + Guid.NewGuid().ToString("N") + Path.GetExtension(path).ToLowerInvariant();
            File.WriteAllBytes(EdysService.TmpDir2.FullName + name, data);
            string answer;
            try
            {
                using (TcpClient cc = new TcpClient())
                {
                    // The converter has up to 300 s to answer before ReadLine throws, and that is
                    // handled below like an unreachable converter.
                    cc.ReceiveTimeout = 300000;
                    cc.Connect("localhost", EdysService.DocConverterPort);
                    StreamWriter writer = new StreamWriter(cc.GetStream());
                    // The request is one line: "2" followed by the temporary name. The reply is
                    // one line, and "ok" means the text was written to that name plus ".txt" in
                    // TmpDir2.
                    writer.WriteLine("2" + name);
                    writer.Flush();
                    answer = new StreamReader(cc.GetStream()).ReadLine();
                }
            }
            catch (Exception e)
            {
                // An interrupt from stop is passed up, so run ends the thread instead of logging
                // it as a converter failure.
                if (e is ThreadInterruptedException)
                    throw;
                WriteLog("Dönüştürücüye ulaşılamadı: " + e.Message, true);
                File.Delete(EdysService.TmpDir2.FullName + name);
                return null;
            }
            string textFile = EdysService.TmpDir2.FullName + name + ".txt";
            // Any answer other than "ok", or a missing output file, gives an empty word list.
            // File.Delete does not throw for a file that does not exist.
            if (answer != "ok" || !File.Exists(textFile))
            {
                File.Delete(textFile);
                return new List<string>();
            }
            string text = File.ReadAllText(textFile);
            File.Delete(textFile);
            // Output for non-text kinds is treated as markup. Head, style and script blocks are
            // dropped with their content, every other tag becomes a space, and then entities are
            // decoded, so "<p>a&amp;b</p>" becomes " a&b ".
            if (kind != FileType._text)
                text = System.Net.WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(text, "<(head|style|script)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]*>", " "));

            // \w+ takes runs of letters, digits and underscores. With minWordLength 3, "Ankara'da
            // 15 kitap, Kitap" keeps Ankara, kitap and Kitap by length. Distinct, which ignores
            // case in the current culture, then keeps the first spelling, leaving Ankara and
            // kitap.
            List<string> words = Regex.Matches(text, "\\w+").Cast<Match>().Select(m => m.Value)
                .Where(w => w.Length >= EdysService.minWordLength).Distinct(StringComparer.CurrentCultureIgnoreCase).ToList();
            // Quota counts distinct words in order of first appearance, and 0 or a negative value
            // keeps them all.
            return EdysService.Quota > 0 ? words.Take(EdysService.Quota).ToList() : words;
        }

        public void stop()
        {
            // Interrupt wakes the thread from a sleep. If the thread has not ended within 10 s,
            // for instance while it waits on the converter's socket, Abort is tried, and any
            // exception from it is ignored.
            indexServices.Interrupt();
            if (!indexServices.Join(10000))
            {
                try
                {
                    indexServices.Abort();
                }
                catch { }
            }
            GC.Collect();
        }

        public bool isAlive()
        {
            return indexServices != null && indexServices.IsAlive;
        }

        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return;
            try
            {
                // There is one log file per month, named Index_ plus the month and two-digit year,
                // written in code page 28599. Messages that are not errors reach it only in
                // DebugMode, and only an IOException, such as a file in use, is swallowed, which
                // drops that message.
                using (StreamWriter mWrt = new StreamWriter(EdysService.ExcDir.FullName + "Index_" + DateTime.Today.Date.ToString("MMyy") + ".txt", true, Encoding.GetEncoding(28599)))
                {
                    mWrt.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                }
            }
            catch (IOException) { }
        }
    }
}
