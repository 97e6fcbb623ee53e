/*
 * Starts a document server process with a fresh store directory, makes sure a login row exists for
 * the test user, and points the saved server address of both add-ins at the server's add-in port.
 * The tests then click ribbon buttons on add-ins built over Excel or Word application objects.
 * Each test's PageActor is given the username, password and field XML, and is afterwards read back
 * for the pages requested, the messages shown and the answers received. One fixture instance
 * serves every test in the class. The "Database" collection makes these tests run one at a time
 * with the other tests that change the database.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Microsoft.Office.Tools.Ribbon;
using OfficeHost;
using Xunit;
using static Backend.Tests.DbsxTests;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace Backend.Tests
{
    /// <summary>The document server stand-in for the add-ins, a user of it, and both add-ins pointed at it.</summary>
    public sealed class AddInServer : IDisposable
    {
        public readonly string Store = Support.TempDir();
        readonly Process server;

        public AddInServer()
        {
            // The server takes two ports. The add-ins only talk to addinPort, so that is the port
            // handed to Support.Start and written into their settings below.
            int port = Support.FreePort(), addinPort = Support.FreePort();
            server = Support.Start("mono", $"{Support.Root}/stubs/DocumentServer/bin/Debug/net48/DocumentServer.exe --port {port} --addin-port {addinPort} --store {Store} --db \"Data Source=127.0.0.1,14330;User ID=edys;Password=edys\"", addinPort);
            // ON CONFLICT DO NOTHING keeps a repeated run from failing on an existing row. Psql
            // asserts a zero exit code, and ON_ERROR_STOP would turn a duplicate into a failure.
            Psql("INSERT INTO Kullanici VALUES ('yazar', encode(sha256('gizli123'), 'hex')) ON CONFLICT DO NOTHING;");
            // These two types serve only to reach each add-in's assembly and namespace. The
            // settings class is then found by name as <namespace>.Properties.Settings.
            foreach (var addIn in new[] { typeof(Excel2010edys.Form2), typeof(Word2010edys.ThisAddIn) })
            {
                // Default is a static property, hence GetValue(null). The changed serverAddress
                // lives on that shared instance, so every add-in created later in this process
                // sees it.
                var settings = (ApplicationSettingsBase)addIn.Assembly.GetType(addIn.Namespace + ".Properties.Settings").GetProperty("Default").GetValue(null);
                settings["serverAddress"] = "http://127.0.0.1:" + addinPort;
            }
        }

        public void Dispose()
        {
            // Only the server process is ended; the Store directory stays on disk.
            server.Kill();
        }
    }

    [Collection("Database")]
    public class AddInTests : IClassFixture<AddInServer>
    {
        readonly AddInServer server;

        public AddInTests(AddInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Gives the new Excel application an active workbook with a header row and one data row,
        /// starts the add-in on it and returns its first ribbon. The send test later looks for the
        /// "Elektrik" cell from this workbook in the exported PDF.
        /// </summary>
        static RibbonBase Excel(PageActor page, out Excel.Application excel)
        {
            excel = new Excel.Application();
            excel.ActiveWorkbook = new Excel.Workbook(excel, new[] { new[] { "Gider", "Tutar" }, new[] { "Elektrik", "420" } });
            var addIn = new Excel2010edys.ThisAddIn(excel);
            addIn.Start();
            return addIn.Ribbons[0];
        }

        /// <summary>
        /// The caller builds the Word application and its document first, so each test picks the
        /// text and printer setting the add-in starts with.
        /// </summary>
        static RibbonBase Word(Word.Application word)
        {
            var addIn = new Word2010edys.ThisAddIn(word);
            addIn.Start();
            return addIn.Ribbons[0];
        }

        [Fact]
        public void LoginShowsTheButtonsAndLogoutHidesThem()
        {
            using (var page = new PageActor { Username = "yazar", Password = "yanlis" })
            {
                var ribbon = Excel(page, out _);
                // The first click uses the wrong password. It must leave button4 hidden and record
                // an answer containing "hatalı".
                ribbon.Button("button1").PerformClick();
                Assert.False(ribbon.Button("button4").Visible);
                Assert.Contains("hatalı", page.Answers[0]);

                // The same actor is reused, so only the password changes before the second click
                // of button1. That click logs in.
                page.Password = "gizli123";
                ribbon.Button("button1").PerformClick();
                Assert.True(ribbon.Button("button2").Visible && ribbon.Button("button3").Visible && ribbon.Button("button4").Visible);
                Assert.Equal("Oturumu Kapat", ribbon.Button("button1").Label);

                ribbon.Button("button1").PerformClick();
                Assert.False(ribbon.Button("button2").Visible || ribbon.Button("button3").Visible || ribbon.Button("button4").Visible);
                // Two login attempts and one logout give the login page twice and then the logout
                // page, in that order.
                Assert.Equal(new[] { "/ex_elogin.aspx", "/ex_elogin.aspx", "/ex_logout.aspx" }, page.Pages);
            }
        }

        [Fact]
        public void ANewNumberFillsTheWordPlaceholders()
        {
            using (var page = new PageActor { Username = "yazar", Password = "gizli123" })
            {
                var word = new Word.Application();
                word.ActiveDocument = new Word.Document(word, "Sayı : %SAYI\nAnkara\n\nDavet metni.\n");
                var ribbon = Word(word);
                ribbon.Button("button1").PerformClick();
                // The field XML is set after login and before button3. Its <p> value is expected
                // both in the KONU line and in the EDYS_txtkonusu_ex document variable.
                page.FieldsXml = "<root><a>4</a><b>Toplantı</b><c>1</c><h>Personel</h><o>1</o><p>Yıllık toplantı</p></root>";
                ribbon.Button("button3").PerformClick();

                // Only the prefix of the number is checked: the current year followed by a slash.
                string number = DateTime.Today.Year + "/";
                string text = word.ActiveDocument.Text;
                Assert.StartsWith("KONU\t: Yıllık toplantı\nSayı : " + number, text);
                // No "%" left in the text means the %SAYI placeholder was replaced.
                Assert.DoesNotContain("%", text);
                Assert.Equal("Yıllık toplantı", word.ActiveDocument.Variables["EDYS_txtkonusu_ex"].Value);
                Assert.StartsWith(number, word.ActiveDocument.Variables["EDYS_txtEvrakNo"].Value);

                // With no field XML, button3 runs again after the recipients variable is set to
                // text containing &, < and >. It must show no message and copy that text unchanged
                // into globalFunctions.txtRecipients.
                page.FieldsXml = null;
                word.ActiveDocument.Variables["EDYS_txtRecipients"].Value = "Personel & <İdari> İşler";
                ribbon.Button("button3").PerformClick();
                Assert.Empty(page.Messages);
                Assert.Equal("Personel & <İdari> İşler", Excel2010edys.globalFunctions.txtRecipients);
            }
        }

        [Fact]
        public void SendExportsThePdfAndTheServerReceivesItWithTheFields()
        {
            using (var page = new PageActor { Username = "yazar", Password = "gizli123" })
            {
                var ribbon = Excel(page, out _);
                ribbon.Button("button1").PerformClick();
                // The &amp; here is escaped XML. The database row is expected to hold the plain
                // "Mali & İdari İşler".
                page.FieldsXml = "<root><a>9</a><b>Enerji</b><c>2</c><h>Mali &amp; İdari İşler</h><o>1</o><p>Enerji giderleri</p></root>";
                ribbon.Button("button4").PerformClick();
                // Pump waits until an answer arrives or the limit of 60 runs out. On failure, the
                // collected messages become the assertion text.
                Assert.True(page.Pump(() => page.Answers.Count > 0, 60), string.Join("; ", page.Messages));

                // The record id is whatever follows the "Evrak kaydedildi: " prefix in the first
                // answer.
                string id = page.Answers[0].Substring("Evrak kaydedildi: ".Length);
                Assert.Equal("yazar|Enerji|Enerji giderleri|Mali & İdari İşler", Psql("SELECT username || '|' || konu || '|' || konuEx || '|' || kime FROM GidenEvrak WHERE id = :'id';", "id", id));
                // Split on '|' gives three parts: the stored file name, its path on disk, and the
                // main-text flag. A boolean joined into text reads "true".
                string[] file = Psql("SELECT dosyaAdi || '|' || path || '|' || anayazi FROM GidenEvrakDosya WHERE evrakId = :'id';", "id", id).Split('|');
                Assert.Equal("anayazi.pdf", file[0]);
                Assert.Equal("true", file[2]);
                // pdftotext with "-" writes the extracted text to standard output. The workbook
                // cell from the Excel helper must appear in it.
                var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", file[1] + " -") { UseShellExecute = false, RedirectStandardOutput = true });
                Assert.Contains("Elektrik", pdftotext.StandardOutput.ReadToEnd());

                page.FieldsXml = null;
                ribbon.Button("button3").PerformClick();
                Assert.Empty(page.Messages);
                Assert.Equal("Mali & İdari İşler", Excel2010edys.globalFunctions.txtRecipients);
            }
        }

        [Fact]
        public void APdfThatNeverAppearsEndsTheWaitWithTheError()
        {
            using (var page = new PageActor { Username = "yazar", Password = "gizli123" })
            {
                // PdfPrinter "false" is set on the Word application. The test expects the wait for
                // the PDF to end with the disk read error, and the outgoing-document page never to
                // be requested.
                var word = new Word.Application { PdfPrinter = "false" };
                word.ActiveDocument = new Word.Document(word, "Metin\n");
                var ribbon = Word(word);
                ribbon.Button("button1").PerformClick();
                ribbon.Button("button4").PerformClick();
                Assert.True(page.Pump(() => page.Messages.Count > 0, 60));
                Assert.Equal("Disk okuma Hatası!", page.Messages[0]);
                Assert.DoesNotContain("/ex_gidenevrak_yeni.aspx", page.Pages);
            }
        }
    }
}
