// Stand-in for the EvoPdf HTML-to-PDF library, which can't be had here: only the members the
// service uses. The conversion is handed on to the wkhtmltopdf program (margins in points, given
// to it in mm; load errors ignored; a time limit). No licence key is valid in this stand-in, so every PDF it makes
// is an unlicensed copy and says so on each page.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace EvoPdf.HtmlToPdf
{
    public enum PdfCompressionLevel { NoCompression, Normal, Best }

    public enum ViewerPageLayout { SinglePage, OneColumn, TwoColumnLeft, TwoColumnRight }

    public class PdfDocumentOptions
    {
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public bool EmbedFonts { get; set; }
        public bool ShowHeader { get; set; }
        public PdfCompressionLevel PdfCompressionLevel { get; set; }
    }

    public class PdfFooterOptions
    {
        public bool DrawFooterLine { get; set; }
    }

    public class PdfViewerPreferences
    {
        public bool HideMenuBar { get; set; }
        public bool HideToolbar { get; set; }
        public ViewerPageLayout PageLayout { get; set; }
    }

    public class PdfConverter
    {
        public string LicenseKey { get; set; }
        public PdfDocumentOptions PdfDocumentOptions { get; } = new PdfDocumentOptions();
        public PdfFooterOptions PdfFooterOptions { get; } = new PdfFooterOptions();
        public PdfViewerPreferences PdfViewerPreferences { get; } = new PdfViewerPreferences();

        private const int TimeoutSeconds = 60;
        private const string UnlicensedNotice = "<div style=\"position:fixed;top:0;right:0;font:8pt sans-serif;color:#a00\">Unlicensed copy</div>";

        public void SavePdfFromHtmlStreamToStream(Stream htmlStream, Encoding encoding, Stream pdfStream)
        {
            string work = Path.Combine(Path.GetTempPath(), "htmltopdf_" + Guid.NewGuid().ToString("N"));
            try
            {
                string html;
                using (StreamReader reader = new StreamReader(htmlStream, encoding))
                    html = reader.ReadToEnd();
                File.WriteAllText(work + ".html", UnlicensedNotice + html, Encoding.UTF8);

                Func<float, string> pt = v => (v * 25.4f / 72f).ToString("0.##", CultureInfo.InvariantCulture) + "mm";
                // Only the four margins reach wkhtmltopdf; compression, font embedding, header,
                // footer line and viewer preferences are stored but have no effect here, unlike
                // EvoPdf, which applies them to the PDF it makes.
                ProcessStartInfo info = new ProcessStartInfo("wkhtmltopdf",
                    "--quiet --encoding utf-8 --load-error-handling ignore --load-media-error-handling ignore" +
                    " -T " + pt(PdfDocumentOptions.TopMargin) + " -B " + pt(PdfDocumentOptions.BottomMargin) +
                    " -L " + pt(PdfDocumentOptions.LeftMargin) + " -R " + pt(PdfDocumentOptions.RightMargin) +
                    " \"" + work + ".html\" \"" + work + ".pdf\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true
                };
                info.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
                using (Process process = Process.Start(info))
                {
                    string messages = process.StandardError.ReadToEnd();
                    if (!process.WaitForExit(TimeoutSeconds * 1000))
                    {
                        process.Kill();
                        throw new TimeoutException("wkhtmltopdf did not finish in " + TimeoutSeconds + " s");
                    }
                    if (!File.Exists(work + ".pdf"))
                        throw new InvalidOperationException("wkhtmltopdf: " + messages.Trim());
                }
                byte[] pdf = File.ReadAllBytes(work + ".pdf");
                pdfStream.Write(pdf, 0, pdf.Length);
            }
            finally
            {
                File.Delete(work + ".html");
                File.Delete(work + ".pdf");
            }
        }
    }
}
