/*
 * Runs the service with its fax worker switched on against a separately started DocumentServer
 * process, drops files into the fax folder and checks what ends up in the store, the backup
 * folder, the database and the Fax log. Page draws words on a square bitmap and stretches it into
 * a wide fax page. TwoPageTiff saves two such pages as single-frame TIFFs, stamps resolution tags
 * on each with tiffset and joins them with tiffcp. Run executes a command line tool and returns
 * its standard output. Each test polls a folder or the log with half-second sleeps up to a fixed
 * number of tries, then asserts, killing the server process in finally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Backend.Tests.DbsxTests;

namespace Backend.Tests
{
    /// <summary>
    /// xUnit runs classes of the same collection one after another, so these tests never share the
    /// database with another class of the Database collection while running.
    /// </summary>
    [Collection("Database")]
    public class FaxTests
    {
        /// <summary>
        /// Starts DocumentServer.exe under mono on the given port with the given store folder and a
        /// database connection string; when date is given it is appended as a --date argument,
        /// otherwise nothing is added.
        /// </summary>
        static Process DocumentServer(int port, string store, string date = null)
        {
            string args = $"{Support.Root}/stubs/DocumentServer/bin/Debug/net48/DocumentServer.exe --port {port} --store {store} --db \"Data Source=127.0.0.1,14330;User ID=edys;Password=edys\"" + (date == null ? "" : " --date " + date);
            return Support.Start("mono", args, port);
        }

        /// <summary>A fax page: 204x98 dpi, so its words are stored twice as wide as they read.</summary>
        static Bitmap Page(string words)
        {
            // Words drawn on an 830x1100 canvas are stretched to 1728x1100, about 2.08 times in
            // width only, which matches 204/98 ≈ 2.08, so at the fax resolution the page reads in
            // the canvas's proportions.
            using (var square = new Bitmap(830, 1100))
            {
                using (var g = Graphics.FromImage(square))
                using (var font = new Font(FontFamily.GenericSansSerif, 44, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.Clear(Color.White);
                    g.DrawString(words, font, Brushes.Black, 20, 300);
                }
                var page = new Bitmap(1728, 1100);
                // This resolution is not relied on in the saved file; TwoPageTiff writes the same
                // values again into each frame.
                page.SetResolution(204, 98);
                using (var g = Graphics.FromImage(page))
                    g.DrawImage(square, new Rectangle(0, 0, 1728, 1100));
                return page;
            }
        }

        /// <summary>Two fax pages in one TIFF (libgdiplus writes one frame a file without its resolution: tiffset and tiffcp).</summary>
        static void TwoPageTiff(string path)
        {
            // First throws if no TIFF encoder is registered; null encoder parameters save with the
            // encoder's default settings.
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == "image/tiff");
            using (Bitmap first = Page("ORDER 42"), second = Page("RECEIPT 17"))
            {
                first.Save(path + ".1", codec, null);
                second.Save(path + ".2", codec, null);
            }
            // TIFF tags 282 and 283 are XResolution and YResolution and 296 is ResolutionUnit,
            // where 2 means inches, so every frame ends up declaring 204x98 dots per inch.
            foreach (string frame in new[] { path + ".1", path + ".2" })
                foreach (string tag in new[] { "282 204", "283 98", "296 2" })
                    Run("tiffset", $"-s {tag} {frame}");
            // The two frames are joined into a temporary file and moved to path last, so the file
            // appears under its final name only once both pages are in it.
            Run("tiffcp", $"{path}.1 {path}.2 {path}.tmp");
            File.Delete(path + ".1");
            File.Delete(path + ".2");
            File.Move(path + ".tmp", path);
        }

        /// <summary>
        /// Runs without a shell so output can be redirected, reads all of it before waiting for
        /// exit so a full pipe cannot block the child, and ignores the exit code.
        /// </summary>
        static string Run(string file, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        /// <summary>
        /// Both the two-page TIFF and the text file are placed before Start, so the worker finds
        /// them together on its first pass.
        /// </summary>
        [Fact]
        public void AFaxBecomesOneSearchablePdfAtTheDocumentServerAndANonImageGoesToBackup()
        {
            int port = Support.FreePort();
            string store = Support.TempDir(), name = Guid.NewGuid().ToString("N");
            using (var server = DocumentServer(port, store))
            using (var service = new ServiceHost().Set("FaxOn", "true").DocumentServer(port))
            {
                try
                {
                    string faxDir = service.Folder("FaxDir"), backup = service.Folder("FaxBackupDir");
                    TwoPageTiff(faxDir + name + ".tif");
                    File.WriteAllText(faxDir + name + ".txt", "not an image");
                    service.Start();
                    // Polls every half second for up to 240 tries, about two minutes, until the
                    // fax folder is empty; the asserts below report it if it never empties.
                    for (int i = 0; i < 240 && Directory.GetFiles(faxDir).Length > 0; i++) Thread.Sleep(500);

                    // Backup files and the FaxGelen row are expected under today's day, month and
                    // two-digit year, as ddMMyy, followed by the original file name.
                    string day = DateTime.Today.ToString("ddMMyy");
                    Assert.Empty(Directory.GetFiles(faxDir));
                    Assert.True(File.Exists(backup + day + name + ".tif"));
                    Assert.Equal("not an image", File.ReadAllText(backup + day + name + ".txt"));
                    // :'f' is psql's quoted variable substitution, filled from the name and value
                    // passed after the query; the returned path is then opened directly as the
                    // PDF.
                    string stored = Psql("SELECT path FROM FaxGelen WHERE flName = :'f';", "f", day + name + ".tif");
                    // The text file must reach backup without ever getting a FaxGelen row.
                    Assert.Equal("0", Psql("SELECT count(*) FROM FaxGelen WHERE flName = :'f';", "f", day + name + ".txt"));
                    Assert.Contains("Pages:           2", Run("pdfinfo", stored));
                    // pdftotext separates pages with form feeds, so index 0 and 1 hold each page's
                    // text; finding the drawn words there shows the PDF has a text layer in page
                    // order.
                    string[] pages = Run("pdftotext", stored + " -").Split('\f');
                    Assert.Contains("ORDER", pages[0]);
                    Assert.Contains("42", pages[0]);
                    Assert.Contains("RECEIPT", pages[1]);
                    Assert.Contains("17", pages[1]);
                }
                finally
                {
                    // Killed in finally so a failed assertion does not leave the server running.
                    server.Kill();
                }
            }
        }

        /// <summary>
        /// Here the document server gets a date argument, under which the upload must fail with an
        /// SHA message in the Fax log, the PNG must stay in the fax folder for a later pass, and
        /// the store must stay empty.
        /// </summary>
        [Fact]
        public void AFaxWithAWrongShaIsRefusedAndStaysForTheNextPass()
        {
            int port = Support.FreePort();
            string store = Support.TempDir(), name = Guid.NewGuid().ToString("N");
            using (var server = DocumentServer(port, store, "01-01-00"))
            using (var service = new ServiceHost().Set("FaxOn", "true").Set("OcrLang", "eng").DocumentServer(port))
            {
                try
                {
                    using (var page = Page("REFUSED"))
                        page.Save(service.Folder("FaxDir") + name + ".png", ImageFormat.Png);
                    service.Start();
                    // Waits up to 120 half-second polls for the Fax log to mention SHA before
                    // checking the full message.
                    for (int i = 0; i < 120 && !service.Log("Fax").Contains("SHA"); i++) Thread.Sleep(500);
                    Assert.Contains("(SHA) hatalı", service.Log("Fax"));
                    Assert.True(File.Exists(service.Folder("FaxDir") + name + ".png"));
                    Assert.Empty(Directory.GetFiles(store));
                }
                finally
                {
                    server.Kill();
                }
            }
        }
    }
}
