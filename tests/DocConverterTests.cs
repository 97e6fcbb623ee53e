/*
 * DocConverterRun copies the built converter into a temporary folder, rewrites its config with its
 * own folders and two free ports, and starts it with the stubs/bin folder first on PATH. Tests
 * send one line over TCP: a digit for the kind of output, followed by a file name in the tmp2
 * folder. They read one reply line, "ok" or "er". A "1" request is expected to produce name.pdf
 * and a "2" request name.txt. Office() makes real office files with headless LibreOffice. The
 * library test instead drives OfficeProcessor inside the test process, after setting Program's
 * static properties through reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using DocConverter;
using Xunit;

namespace Backend.Tests
{
    /// <summary>DocConverter started as its Main starts: its own copy, config, offices and folders.</summary>
    public sealed class DocConverterRun : IDisposable
    {
        public readonly string Dir = Support.TempDir();
        public readonly string Files;
        public readonly int Port = Support.FreePort(), OfficePort = Support.FreePort();
        readonly Process converter;

        public DocConverterRun()
        {
            // Files ends in a slash because file names are appended to it directly.
            Files = Dir + "/tmp2/";
            Directory.CreateDirectory(Files);
            Directory.CreateDirectory(Dir + "/exc");
            // Copying the whole build output lets the config be rewritten without touching the
            // built files.
            foreach (string file in Directory.GetFiles(Path.Combine(Support.Root, "DocConverter/bin/Debug/net48")))
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            // Each Replace targets a literal from the built config: the exception folder, the
            // files folder, and the port values 8100 and 8091. A literal that isn't found leaves
            // that setting unchanged.
            string config = File.ReadAllText(Dir + "/DocConverter.exe.config")
                .Replace("/tmp/backend-run/docconverter/exc/", Dir + "/exc/").Replace("/tmp/backend-run/edys/data/tmp2/", Files)
                .Replace("value=\"8100\"", "value=\"" + OfficePort + "\"").Replace("value=\"8091\"", "value=\"" + Port + "\"");
            File.WriteAllText(Dir + "/DocConverter.exe.config", config);
            converter = Support.Start("mono", Dir + "/DocConverter.exe", Port, 120, Environment);
        }

        /// <summary>What the offices need: soffice.exe on PATH, a home for the main office's profile.</summary>
        public void Environment(ProcessStartInfo start)
        {
            // Putting stubs/bin ahead of the inherited PATH makes the converter find that folder's
            // soffice first. HOME gives the main office profile a place inside Dir.
            start.EnvironmentVariables["PATH"] = Support.Root + "/stubs/bin:" + start.EnvironmentVariables["PATH"];
            start.EnvironmentVariables["HOME"] = Dir;
        }

        public string Send(string line)
        {
            // Every request uses its own connection: one line written and flushed, then one line
            // read back.
            using (var client = new TcpClient("127.0.0.1", Port))
            {
                var writer = new StreamWriter(client.GetStream());
                writer.WriteLine(line);
                writer.Flush();
                return new StreamReader(client.GetStream()).ReadLine();
            }
        }

        /// <summary>
        /// Finds office processes by the "port=N;urp" text in their command line, N being the port
        /// the office listens on.
        /// </summary>
        public static int[] Offices(int port) => Support.Processes("port=" + port + ";urp");

        public void Dispose()
        {
            converter.Kill();
            converter.WaitForExit();
            // Offices on OfficePort and on the next port are killed. GetProcessById throws
            // ArgumentException when the process has already ended.
            foreach (int pid in Offices(OfficePort).Concat(Offices(OfficePort + 1)))
                try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
        }
    }

    public class DocConverterTests : IClassFixture<DocConverterRun>
    {
        readonly DocConverterRun run;

        public DocConverterTests(DocConverterRun run)
        {
            this.run = run;
        }

        /// <summary>An office document made with LibreOffice from a plain file.</summary>
        public static byte[] Office(string plainName, string text, string kind)
        {
            string work = Support.TempDir();
            File.WriteAllText(Path.Combine(work, plainName), text);
            var soffice = Process.Start(new ProcessStartInfo("soffice", $"-env:UserInstallation=file://{work}/profile --headless --convert-to {kind} --outdir {work} {work}/{plainName}") { UseShellExecute = false, RedirectStandardOutput = true });
            soffice.StandardOutput.ReadToEnd();
            soffice.WaitForExit();
            return File.ReadAllBytes(Path.Combine(work, Path.GetFileNameWithoutExtension(plainName) + "." + kind));
        }

        static string PdfText(string file)
        {
            var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", file + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        [Fact]
        public void ADocxBecomesAPdf()
        {
            File.WriteAllBytes(run.Files + "mektup.docx", Office("mektup.txt", "Converted letter text", "docx"));
            // "1mektup.docx" means kind 1 and file mektup.docx. The reply must be "ok",
            // mektup.docx.pdf must start with %PDF and hold the text, and the source file must be
            // gone.
            Assert.Equal("ok", run.Send("1mektup.docx"));
            Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(run.Files + "mektup.docx.pdf"), 0, 4));
            Assert.Contains("Converted letter text", PdfText(run.Files + "mektup.docx.pdf"));
            Assert.False(File.Exists(run.Files + "mektup.docx"));
        }

        [Fact]
        public void AnXlsxBecomesText()
        {
            File.WriteAllBytes(run.Files + "tablo.xlsx", Office("tablo.csv", "Hesap,Tutar\nKira,1500\n", "xlsx"));
            // Kind 2 writes the text beside the source as tablo.xlsx.txt.
            Assert.Equal("ok", run.Send("2tablo.xlsx"));
            string text = File.ReadAllText(run.Files + "tablo.xlsx.txt");
            Assert.Contains("Kira", text);
            Assert.Contains("1500", text);
        }

        [Fact]
        public void NamesOutsideTheFolderAndUnknownKindsAreRefused()
        {
            File.WriteAllText(run.Dir + "/outside.docx", "keep");
            // A name that climbs out of the folder is refused and the outside file keeps its
            // content. An unknown extension and a bare "1" with no name are refused too.
            Assert.Equal("er", run.Send("1../outside.docx"));
            Assert.Equal("keep", File.ReadAllText(run.Dir + "/outside.docx"));
            File.WriteAllText(run.Files + "veri.xyz", "?");
            Assert.Equal("er", run.Send("2veri.xyz"));
            Assert.Equal("er", run.Send("1"));
        }

        [Fact]
        public void AKilledOfficeIsBroughtBack()
        {
            int[] before = DocConverterRun.Offices(run.OfficePort);
            Assert.NotEmpty(before);
            foreach (int pid in before) Process.GetProcessById(pid).Kill();
            int[] after = new int[0];
            // Waits up to 120 × 500 ms (60 s) for a non-empty set of offices containing none of
            // the killed process ids.
            for (int i = 0; i < 120 && (after.Length == 0 || after.Intersect(before).Any()); i++, Thread.Sleep(500))
                after = DocConverterRun.Offices(run.OfficePort);
            Assert.NotEmpty(after);
            File.WriteAllBytes(run.Files + "sonra.docx", Office("sonra.txt", "After the restart", "docx"));
            Assert.Equal("ok", run.Send("1sonra.docx"));
            Assert.Contains("After the restart", PdfText(run.Files + "sonra.docx.pdf"));
        }
    }

    public class DocConverterLibraryTests
    {
        [Fact]
        public void ConvertPdfTurnsOdtBytesIntoAPdf()
        {
            string home = Support.TempDir();
            int port = Support.FreePort();
            // Program is looked up by name. Its port and exception folder are set before Instance,
            // so the processor starts its offices with them.
            var program = typeof(OfficeProcessor).Assembly.GetType("DocConverter.Program");
            program.GetProperty("OfficeProcessor_Start_Port").SetValue(null, port);
            program.GetProperty("exceptionDir").SetValue(null, home + "/");
            // These environment changes apply to the whole test process, so any office started
            // afterwards also finds stubs/bin first.
            System.Environment.SetEnvironmentVariable("PATH", Support.Root + "/stubs/bin:" + System.Environment.GetEnvironmentVariable("PATH"));
            System.Environment.SetEnvironmentVariable("HOME", home);
            OfficeProcessor.Instance(1, true);
            try
            {
                byte[] pdf = OfficeProcessor.ConvertPdf(DocConverterTests.Office("not.txt", "Bytes in, PDF out", "odt"), "odt");
                Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
                // A flat ODS document with a single cell. LibreOffice turns it into an .ods file,
                // and ConvertText must return the cell's text.
                string fods = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><office:document xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:table=\"urn:oasis:names:tc:opendocument:xmlns:table:1.0\" " +
                    "xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" office:mimetype=\"application/vnd.oasis.opendocument.spreadsheet\"><office:body><office:spreadsheet><table:table>" +
                    "<table:table-row><table:table-cell><text:p>Görüşme</text:p></table:table-cell></table:table-row></table:table></office:spreadsheet></office:body></office:document>";
                Assert.Contains("Görüşme", OfficeProcessor.ConvertText(DocConverterTests.Office("tablo.fods", fods, "ods"), "ods"));
            }
            finally
            {
                // Every OfficeProcess thread is stopped, then the processor, and any office still
                // on the port is killed, so none outlives the test.
                foreach (OfficeProcess office in OfficeProcessor.processList.Values) office.stopThread();
                OfficeProcessor.stop();
                foreach (int pid in DocConverterRun.Offices(port)) Process.GetProcessById(pid).Kill();
            }
        }
    }
}
