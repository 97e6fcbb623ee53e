/*
 * Keeps the external Java converter running. The thread started by the constructor launches the
 * process through reStart, then every 20 s sends "0" to its port and relaunches it when no line
 * comes back. converter holds the single running process; reStart replaces it and stopJava clears
 * it. stop interrupts the thread, whose finally kills the process, and if the thread does not end
 * within 10 s, stop kills the process itself.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EdysServices
{
    /// <summary>
    /// Watchdog for the Java document converter. It starts the converter at launch, probes its
    /// port every 20 s (any answer line means alive), and restarts it when a probe fails.
    /// </summary>
    class JConverterController
    {
        Thread jConverterController { get; set; }
        Process converter { get; set; }

        public JConverterController()
        {
            jConverterController = new Thread(run);
            jConverterController.Start();
        }

        private void run()
        {
            try
            {
                // The process is launched before the loop, so the first probe comes 20 s after
                // start.
                reStart();
                WriteLog("JConverterController servisi Başlatıldı", true);
                while (true)
                {
                    try
                    {
                        Thread.Sleep(20000);
                        WriteLog("JConverter java uygulaması denetleniyor.", false);
                        if (!probe())
                        {
                            WriteLog("JConverter java uygulaması cevap vermediği için tekrar başlatılıyor.", true);
                            reStart();
                        }
                    }
                    catch (Exception e)
                    {
                        // An interrupt is passed to the outer catch, which ends the loop. Other
                        // errors cost a 30 s pause, and an interrupt during that pause also
                        // reaches the outer catch.
                        if (e is ThreadInterruptedException)
                            throw;
                        WriteLog("Servis Çok ciddi hatadan Kurtarıldı. Hata:" + e.Message, true);
                        Thread.Sleep(30000);
                    }
                }
            }
            catch (ThreadInterruptedException)
            {
                WriteLog("Durdurulmam için bana Interrup Gönderildi.", false);
            }
            finally
            {
                // This runs on every way out of run, so the Java process does not outlive the
                // thread.
                stopJava();
            }
        }

        private bool probe()
        {
            try
            {
                using (TcpClient cc = new TcpClient())
                {
                    // Both timeouts are 10 s. Any reply line, even error text, counts as alive,
                    // while a closed connection (null) or any exception counts as down.
                    cc.ReceiveTimeout = 10000;
                    cc.SendTimeout = 10000;
                    cc.Connect("localhost", EdysService.DocConverterPort);
                    StreamWriter writer = new StreamWriter(cc.GetStream());
                    writer.WriteLine("0");
                    writer.Flush();
                    return new StreamReader(cc.GetStream()).ReadLine() != null;
                }
            }
            catch (Exception e)
            {
                if (e is ThreadInterruptedException)
                    throw;
                return false;
            }
        }

        private void stopJava()
        {
            if (converter == null)
                return;
            try
            {
                // HasExited and Kill throw InvalidOperationException when the process has already
                // ended. That case is skipped, and the object is still disposed and cleared.
                if (!converter.HasExited)
                {
                    converter.Kill();
                    converter.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException) { }
            converter.Dispose();
            converter = null;
        }

        private void reStart()
        {
            stopJava();
            // This runs javaBin with -jar and the quoted path exePath/DocConverterFile. With
            // UseShellExecute false, javaBin must name an executable file.
            converter = Process.Start(new ProcessStartInfo(EdysService.javaBin, "-jar \"" + EdysService.exePath + "/" + EdysService.DocConverterFile + "\"") { UseShellExecute = false });
        }

        public void stop()
        {
            jConverterController.Interrupt();
            if (!jConverterController.Join(10000))
            {
                try
                {
                    jConverterController.Abort();
                }
                catch { }
                // Kills the process from the calling thread, because the watchdog thread did not
                // end and its finally may not have run.
                stopJava();
            }
            GC.Collect();
        }

        public bool isAlive()
        {
            return jConverterController != null && jConverterController.IsAlive;
        }

        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return;
            try
            {
                using (StreamWriter mWrt = new StreamWriter(EdysService.ExcDir.FullName + "JConverter_" + DateTime.Today.Date.ToString("MMyy") + ".txt", true, Encoding.GetEncoding(28599)))
                {
                    mWrt.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                }
            }
            catch (IOException) { }
        }
    }
}
