/*
 * Turns image files dropped into EdysService.FaxDir into PDFs and sends them through the Fax2Edys
 * web service call. A worker thread polls the folder and loads each file as an image. Every page
 * is corrected for unequal resolution and handed to Tesseract.ImageToPDFXPage to fill a new PDF
 * page, and sendFaxToService then sends the finished PDF with a SHA-256 token from Str2SHA256. A
 * file is deleted after a successful send, with an optional copy kept in EdysService.FaxBackupDir.
 * Files that cannot be read as images are moved there at once, while files the service rejects
 * stay for the next poll.
 */
using Datakent;
using dbsx;
using System;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Text;
using System.Security.Cryptography;
using PdfSharp.Drawing;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.Advanced;
using PdfSharp;
using System.ServiceModel;

namespace EdysServices
{
    class EdysFax
    {
        /// <summary>
        /// Polling thread started by the constructor; stop sets it to null, after which isAlive
        /// returns false.
        /// </summary>
        private Thread thread
        {
            get;
            set;
        }

        /// <summary>
        /// Folder whose tessdata holds the OCR language data: the service's own folder, where
        /// OnStart checks for it.
        /// </summary>
        private static string LangAddress = EdysService.exePath + "/";

        public EdysFax()
        {
            thread = new Thread(new ThreadStart(this.run));
            thread.Start();
        }

        public bool isAlive()
        {
            return thread != null && thread.IsAlive;
        }

        public void run()
        {
            WriteLog("Servis Başlatıldı", true);

            // devamlı olarak dizini kontrol edip dosyaları işlemesi 
            // Dosya Strem alır .tif ise haric pdfe cevirir

            while (true)
            {
                WriteLog("Fax Klasoru Kontrol Ediliyor " + EdysService.FaxDir.FullName, false);

                try
                {
                    // Every file in the folder is treated as a fax, whatever its extension.
                    foreach (FileInfo file in EdysService.FaxDir.GetFiles())
                    {
                        WriteLog("Yeni Fax Dosyası işleniyor -> " + file.FullName, false);

                        // The bytes are read up front so the same content can still be written to
                        // the backup folder after the file is deleted.
                        byte[] blob = File.ReadAllBytes(file.FullName);
                        // kendi servisim üzerinden gönderilecek 
                        using (MemoryStream fStream = new MemoryStream(blob))
                        {

                            // fStream stays open until the PDF is built, as GDI+ needs an image's
                            // source stream for as long as the image is used.
                            Bitmap image = null;
                            try
                            {
                                image = (Bitmap)(System.Drawing.Image.FromStream(fStream));
                            }
                            catch (Exception exc)
                            {
                                // Data that is not an image, or not a Bitmap, is moved to the
                                // backup folder under a name prefixed with the day as ddMMyy, even
                                // when FaxBackup is off.
                                if (exc is System.Threading.ThreadInterruptedException)
                                {
                                    throw exc;
                                }
                                File.Delete(file.FullName); // hatalı dosya işlenmiş delete etsın
                                File.WriteAllBytes(EdysService.FaxBackupDir.FullName + DateTime.Today.ToString("ddMMyy") + file.Name, blob);
                                continue;
                            }

                            int pages = 1;
                            bool ignoreError = false;

                            try
                            {
                                // Multi-page images such as TIFF report their page count here. If
                                // the call fails, the image is treated as one page and no frame is
                                // selected.
                                pages = image.GetFrameCount(FrameDimension.Page);
                                ignoreError = true;
                            }
                            catch (Exception exc)
                            {
                                if (exc is System.Threading.ThreadInterruptedException ||
                                        exc is System.Threading.ThreadAbortException)
                                {
                                    throw exc;
                                }
                            }

                            byte[] imageContent = null;
                            using (PdfDocument pdf = new PdfDocument())
                            {
                                for (int currentPage = 0; currentPage < pages; currentPage++)
                                {
                                    if (ignoreError)
                                    {
                                        image.SelectActiveFrame(FrameDimension.Page, currentPage);
                                    }

                                    // Non-square pixels are fixed by scaling the width, for
                                    // example 204x98 dpi gives a ratio of about 0.48, so a
                                    // 1728-pixel-wide fax becomes about 830 pixels wide. The
                                    // page is resized into a bitmap of its own, so the later
                                    // pages can still be selected from the original.
                                    Bitmap page = image;
                                    if (image.HorizontalResolution != image.VerticalResolution)
                                    {
                                        double ratio = image.VerticalResolution / image.HorizontalResolution;

                                        Bitmap resized = new Bitmap((int)(image.Width * ratio), image.Height);
                                        using (Graphics g = Graphics.FromImage(resized))
                                        {
                                            g.DrawImage(image, new Rectangle(0, 0, resized.Width, resized.Height),
                                                   0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                                        }
                                        page = resized;
                                    }
                                    string hatamsg = "";
                                    PdfPage curPdfPage = pdf.AddPage();

                                    // curPdfPage is the page just added to pdf. It is passed by
                                    // reference together with the language folder,
                                    // EdysService.OcrLang and EdysService.Deskew.
                                    Tesseract.ImageToPDFXPage(page, LangAddress, EdysService.OcrLang, EdysService.Deskew, ref hatamsg, ref curPdfPage);
                                    // Only the resized copy is disposed here; the original is kept
                                    // for the next frame and disposed after the loop.
                                    if (page != image)
                                        page.Dispose();
                                }

                                using (MemoryStream imageStrm = new MemoryStream())
                                {
                                    imageStrm.Seek(0, SeekOrigin.Begin);
                                    // The PDF is saved into memory and copied out as bytes, so
                                    // nothing is written to disk before sending.
                                    pdf.Save(imageStrm, false);
                                    pdf.Close();

                                    imageContent = imageStrm.ToArray();
                                }
                            }
                            image.Dispose();

                            // The name sent is the original file name prefixed with today's
                            // ddMMyy. On false the file stays in the folder and is processed again
                            // on the next poll.
                            if (sendFaxToService(imageContent, DateTime.Today.ToString("ddMMyy") + file.Name))
                            {
                                // işlem başarılı  backup dizinine yolla
                                if (EdysService.FaxBackup)
                                {
                                    File.WriteAllBytes(EdysService.FaxBackupDir.FullName + DateTime.Today.ToString("ddMMyy") + file.Name, blob);
                                }
                                File.Delete(file.FullName);
                            }
                        }

                    }
                    GC.Collect();
                    // Waits EdysService.FaxWait after the whole folder has been processed.
                    Thread.Sleep(EdysService.FaxWait);

                }
                catch (Exception exc)
                {
                    // Interrupt or abort ends the worker. Other errors wait 30 seconds before the
                    // folder is scanned again.
                    if (exc is System.Threading.ThreadInterruptedException ||
                        exc is System.Threading.ThreadAbortException)
                    {
                        WriteLog("Servis Durduruldu", true);
                        break;
                    }
                    else
                    {
                        WriteLog("Servis için Önemli Hata : " + exc.Message + " servis 30 sn bekletiliyor.", true);

                        try
                        {
                            Thread.Sleep(30000);
                        }
                        catch (ThreadInterruptedException excT)
                        {
                            break;
                        }
                        catch (ThreadAbortException excT)
                        {
                            break;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Interrupts the thread and, if it is still alive right after, aborts it with no wait;
        /// errors from Abort are ignored. Setting thread to null makes isAlive return false and
        /// lets Dispose skip a second stop.
        /// </summary>
        public void stop()
        {
            if (thread != null && thread.IsAlive)
            {
                thread.Interrupt();
                if (thread.IsAlive)
                {
                    try
                    {
                        thread.Abort();
                    }
                    catch
                    {
                    }
                }
            }
            thread = null;
            GC.Collect();
        }

        /// <summary>
        /// Calls Fax2Edys until a call returns without an exception. A thrown error is logged and
        /// retried after 30 seconds with no limit, while a result other than _Ex_NoProblem is
        /// logged and gives false at once. An interrupt during the call or the wait is passed on to
        /// run.
        /// </summary>
        public bool sendFaxToService(byte[] fileData, string fileName)
        {
            bool isOk = false;
            while (true)
            {
                try
                {
                    using (EdysWebService.ExEdysWebServiceSoapClient edys = new EdysWebService.ExEdysWebServiceSoapClient())
                    {
                        // The third argument is Str2SHA256 of the file name joined to today's date
                        // as dd-MM-yy, so the token changes each day.
                        EdysWebService.ExWebservReturn gelenVeri = edys.Fax2Edys(fileData, fileName, Str2SHA256(fileName + DateTime.Today.ToString("dd-MM-yy")));

                        if (gelenVeri.returnType == EdysWebService.ExWebReturnType._Ex_NoProblem)
                        {
                            isOk = true;
                        }
                        else
                        {
                            WriteLog(gelenVeri.returnText, true);
                        }
                    }
                }
                catch (Exception exc)
                {
                    if (exc is System.Threading.ThreadInterruptedException)
                    {
                        throw exc;
                    }

                    WriteLog("Dosya Gönderim Hatası : " + exc.Message + "\r\nServis 30 sn bekletiliyor", true);

                    try
                    {
                        Thread.Sleep(30000);
                    }
                    catch (ThreadInterruptedException excT)
                    {
                        throw excT;
                    }
                    continue;
                }
                break;
            }
            return isOk;
        }


        /// <summary>
        /// Hashes the text's bytes with SHA-256 and writes each of the 32 hash bytes as two
        /// lowercase hex digits, giving 64 characters.
        /// </summary>
        private string Str2SHA256(string sValue)
        {
            using (System.Security.Cryptography.HashAlgorithm hashAlgorithmName = System.Security.Cryptography.SHA256.Create())
            {
                byte[] byteHash = hashAlgorithmName.ComputeHash(Encoding.GetEncoding(28599).GetBytes(sValue));
                hashAlgorithmName.Clear();
                string result = "";
                foreach (byte itemByte in byteHash)
                {
                    result += string.Format("{0:x2}", itemByte);
                }
                return result;
            }
        }

        /// <summary>
        /// Calls stop only if thread has not already been set to null by an earlier stop.
        /// </summary>
        public void Dispose()
        {
            if (thread != null)
            {
                stop();
            }
            GC.Collect();
        }


        /// <summary>
        /// Appends a timestamped line to a monthly "Fax_" file in EdysService.ExcDir; plain
        /// messages are written only in debug mode. After 20 failed attempts 10 ms apart the
        /// message is dropped, and interrupts are passed on.
        /// </summary>
        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return; // normal log bilgisi hata ayıklama modunda değil!

            bool isSaved = false;
            int loop = 0;

            string _logFile = EdysService.ExcDir.FullName + "Fax_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            while (!isSaved && loop < 20)
            {
                try
                {
                    using (StreamWriter file = new StreamWriter(_logFile, true, Encoding.GetEncoding(28599)))
                    {
                        file.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                        file.Close();
                    }
                    isSaved = true;
                }
                catch (Exception exc)
                {
                    if (exc is System.Threading.ThreadInterruptedException)
                    {
                        throw exc;
                    }
                    loop++;
                    try
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                    catch (ThreadInterruptedException excT)
                    {
                        throw excT;
                    }
                }
            }
        }
    }
}
