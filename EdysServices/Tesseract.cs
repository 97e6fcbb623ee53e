using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Datakent
{
    /// <summary>
    /// OCR through the tesseract program: a page image becomes a searchable PDF page (the image
    /// with its recognised text as an invisible layer).
    /// </summary>
    public static class Tesseract
    {
        /// <summary>
        /// Sizes page to the image and draws tesseract's searchable page onto it; langPath is the
        /// folder holding tessdata/&lt;lang&gt;.traineddata. When OCR fails the image alone is drawn and
        /// err tells why. Skew is left to tesseract's own page layout analysis.
        /// </summary>
        public static void ImageToPDFXPage(Bitmap image, string langPath, string lang, bool deskew, ref string err, ref PdfPage page)
        {
            SizeF size = ImageHelper.SizeInPoints(image);
            page.Width = XUnit.FromPoint(size.Width);
            page.Height = XUnit.FromPoint(size.Height);

            string work = Path.Combine(Path.GetTempPath(), "ocr_" + Guid.NewGuid().ToString("N"));
            try
            {
                File.WriteAllBytes(work + ".png", ImageHelper.ToPng(image));
                ProcessStartInfo info = new ProcessStartInfo("tesseract",
                    "\"" + work + ".png\" \"" + work + "\" --tessdata-dir \"" + Path.Combine(langPath, "tessdata") + "\"" + (image.VerticalResolution > 0 ? " --dpi " + (int)Math.Round(image.VerticalResolution) : "") + " -l " + lang + " pdf")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true
                };
                using (Process tesseract = Process.Start(info))
                {
                    string messages = tesseract.StandardError.ReadToEnd();
                    if (!tesseract.WaitForExit(120000) || tesseract.ExitCode != 0 || !File.Exists(work + ".pdf"))
                        throw new InvalidOperationException("tesseract: " + messages.Trim());
                }
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                using (XPdfForm form = XPdfForm.FromFile(work + ".pdf"))
                {
                    graphics.DrawImage(form, 0, 0, page.Width.Point, page.Height.Point);
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                using (XImage picture = XImage.FromStream(new MemoryStream(ImageHelper.ToPng(image))))
                {
                    graphics.DrawImage(picture, 0, 0, page.Width.Point, page.Height.Point);
                }
            }
            finally
            {
                File.Delete(work + ".png");
                File.Delete(work + ".pdf");
            }
        }
    }

    public static class ImageHelper
    {
        /// <summary>
        /// The printed size of an image at its own resolution (72 dpi when it has none).
        /// </summary>
        public static SizeF SizeInPoints(Image image)
        {
            float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 72;
            float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 72;
            return new SizeF(image.Width * 72f / dpiX, image.Height * 72f / dpiY);
        }

        public static byte[] ToPng(Image image)
        {
            using (MemoryStream png = new MemoryStream())
            {
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
