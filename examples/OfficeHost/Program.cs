/*
 * Runs both add-ins in one process and prints what each ribbon step produced. It builds an Excel
 * application with a two-row workbook and a Word application whose letter holds %SAYI and %TARIH,
 * then starts each add-in and clicks its buttons in a fixed order. A PageActor answers the dialogs
 * in the background, reading FieldsXml when a dialog appears, so each FieldsXml is set before the
 * click that opens that page.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeHost
{
    /// <summary>
    /// Does Office's part for the add-ins: loads each add-in as Office would (its ThisAddIn with
    /// the application, then its ribbon), clicks the ribbon's buttons and acts as the document
    /// server's pages. Needs the document server stand-in (scripts/start-service), a user of it,
    /// and an X display (xvfb-run).
    ///   mono OfficeHost.exe USER PASSWORD
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // Both arguments are required: with fewer than two, args indexing throws before
            // anything starts. The PageActor's timer runs until the using block disposes it.
            using (var page = new PageActor { Username = args[0], Password = args[1] })
            {
                var excel = new Excel.Application();
                excel.ActiveWorkbook = new Excel.Workbook(excel, new[] { new[] { "Kalem", "Tutar" }, new[] { "Kira", "1500" } });
                var excelAddIn = new Excel2010edys.ThisAddIn(excel);
                excelAddIn.Start();
                var ribbon = excelAddIn.Ribbons[0];
                ribbon.Button("button1").PerformClick();
                // This is printed after the click, so it shows the label of button1 and the
                // visibility of button4 as the click left them.
                Console.WriteLine("Excel: login -> " + ribbon.Button("button1").Label + ", send shown: " + ribbon.Button("button4").Visible);
                page.FieldsXml = "<root><a>3</a><b>Bütçe</b><c>1</c><h>Mali İşler</h><o>1</o><p>Bütçe tablosu</p></root>";
                ribbon.Button("button4").PerformClick();
                // Waits until PageActor notes an answer or a message, for up to 60 seconds. The
                // false result of a timeout is ignored, so a timeout only prints empty text.
                page.Pump(() => page.Answers.Count > 0 || page.Messages.Count > 0, 60);
                Console.WriteLine("Excel: send -> " + string.Join("; ", page.Answers) + string.Join("; ", page.Messages));

                var word = new Word.Application();
                word.ActiveDocument = new Word.Document(word, "Sayı: %SAYI\nAnkara, %TARIH\n\nToplantı daveti hakkında.\n");
                var wordAddIn = new Word2010edys.ThisAddIn(word);
                wordAddIn.Start();
                var wordRibbon = wordAddIn.Ribbons[0];
                wordRibbon.Button("button1").PerformClick();
                page.FieldsXml = "<root><a>4</a><b>Toplantı</b><c>1</c><h>Personel Dairesi</h><o>1</o><p>Toplantı daveti</p></root>";
                wordRibbon.Button("button3").PerformClick();
                Console.WriteLine("Word: new number -> " + word.ActiveDocument.Text.Replace("\n", " | "));
                // Answers is cleared so that this Pump waits for the Word send and does not stop
                // on the Excel answer. A null FieldsXml makes PageActor send the dialog's own
                // getXml.
                page.Answers.Clear();
                page.FieldsXml = null;
                wordRibbon.Button("button4").PerformClick();
                page.Pump(() => page.Answers.Count > 0 || page.Messages.Count > 0, 60);
                Console.WriteLine("Word: send -> " + string.Join("; ", page.Answers) + string.Join("; ", page.Messages));
                wordRibbon.Button("button1").PerformClick();
                Console.WriteLine("Word: logout -> " + wordRibbon.Button("button1").Label);
                excelAddIn.Stop();
                wordAddIn.Stop();
            }
            // Returns 0 in every case, so results show only in the printed lines.
            return 0;
        }
    }
}
