/*
 * Supervises ten worker services and a TCP request listener from one control thread that the
 * constructor starts. Each cycle runs resetControl, startControl and stopControl, then the thread
 * sleeps 5 seconds. These three read static On and Reset flags on EdysService and create, replace
 * or stop the matching worker objects, and the cycle then starts the listener thread again if it
 * is absent or has ended. The listener thread passes each accepted connection to a new
 * ServiceClient and shares serverSocket with the control thread. stop() interrupts the control
 * thread and waits; run answers that interrupt by calling killAllService and exiting.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.IO;


namespace EdysServices
{
    /// <summary>
    /// Bu sınıf birden fazla servisi kontrol edebilecek bir iş parçacığı (Thread) örneğidir.
    /// Her bir servis sınıfından üretilen örnekler bu ana sınıftan tekilleşerek üretilirler. Kontrol yapılabilmesi için bir thread yaratılmıştır.
    /// Çalıştırılan hatları belli aralarla kontrol ederek varsa hatalı olanlara yeniden başlatma çalıştırılır.
    /// Edys Services için ServicePort olarak EdysService.ServicePort değeri ne atanmışsa o port ile hizmet etmektedir.
    /// </summary>
    class MainThread : IDisposable
    {
        /// <summary>
        /// Servis Kontrol Thread örneğini tutmaktadır.
        /// </summary>
        Thread mainThread { get; set; }
        /// <summary>
        /// Service portu üzerinden gelen taleplere cevap veren thread örneğidir.
        /// </summary>
        Thread mainServer { get; set; }
        /// <summary>
        /// Mail okuma servisinin örneğidir.
        /// </summary>
        MailReaderControl mailReaderControl { get; set; }
        /// <summary>
        /// Mail Gönderme servisinin örneğidir.
        /// </summary>
        MailSender mailSender { get; set; }
        /// <summary>
        /// Sms Gönderme servisinin örneğidir.
        /// </summary>
        SmsSender smsSender { get; set; }
        /// <summary>
        /// Jconverter servisinin örneğidir.
        /// </summary>
        JConverterController jConverterController { get; set; }
        /// <summary>
        /// Imza Takip servisinin örneğidir.
        /// </summary>
        ImzaTakipController imzaTakipController { get; set; }
        /// <summary>
        /// Imza Koyma servisinin örneğidir.
        /// </summary>
        ImzaController imzaController { get; set; }
        /// <summary>
        /// Evrak indeksleme servisinin örneğidir.
        /// </summary>
        IndexServices indexServices { get; set; }
        /// <summary>
        /// Evrak Yedekleme servisinin örneğidir.
        /// </summary>
        EdysBackup edysBackup { get; set; }
        /// <summary>
        /// Evrak Tasfiyesi servisinin örneğidir.
        /// </summary>
        DocumentLiquidation documentLiquidation { get; set; }
        /// <summary>
        /// Fax servisinin örneğidir.
        /// </summary>
        EdysFax edysFax { get; set; }

        /// <summary>
        /// Service portu üzerinden gelen talepleri dinleyen soket örneğidir.
        /// </summary>
        private TcpListener serverSocket { get; set; }
        /// <summary>
        /// MainThread Kurucu Methodu.
        /// </summary>
        public MainThread()
        {
            //ServiceServer thread'ın main iş parçacığı ayrı Servisleri kontrol eden thread'dir.
            mainThread = new Thread(run);
            // Starting the thread here means supervision begins as soon as the object is
            // constructed: its first cycle starts the enabled workers and the listener with no
            // further call. A new Thread is a foreground thread unless IsBackground is set, so
            // this one keeps the process running until stop() ends it.
            mainThread.Start();
        }

        /// <summary>
        /// ServicePort'a gelen taleplere göre ilgili işlemleri yapar.
        /// </summary>
        public void ServiceServer()
        {
            // The listener binds to every local address on the configured port. If the port is
            // already in use, Start throws, the thread ends, and the supervisor tries again on its
            // next 5-second pass.
            serverSocket = new TcpListener(EdysService.ServicePort);
            try
            {
                // Once Start succeeds the listener queues incoming connections, so clients that
                // connect while this thread is busy between two accepts wait in that queue rather
                // than being refused at once.
                serverSocket.Start();
            }
            catch (SocketException exc)
            {
                // This line is written with isExc true, so it appears in every mode, and it
                // repeats once per cycle for as long as the port stays unavailable, because run
                // recreates the listener thread whenever it finds it ended.
                WriteLog("ServiceServer Başlatılamadı. Kritik Hata : " + exc.Message, true);
                // Returning ends this thread; serverSocket keeps the listener that failed to start
                // until the next ServiceServer run assigns a fresh one.
                return;
            }

            // The loop is left only through the two break statements, and both are reached through
            // a ThreadInterruptedException; any other failure, however often it repeats, leads
            // back to another accept.
            while (true)
            {
                try
                {
                    // AcceptTcpClient blocks inside a socket call, where Thread.Interrupt does not
                    // wake the thread. killAllService stops the listener before interrupting: the
                    // stopped listener makes this call throw, control goes to the general branch
                    // below, and the 10-second Sleep there is where the pending interrupt is
                    // delivered.
                    TcpClient clientSocket = serverSocket.AcceptTcpClient();
                    // The new ServiceClient is not stored, so this thread keeps no list of open
                    // connections and killAllService has nothing to close for them; the next
                    // accept begins as soon as the constructor returns.
                    new ServiceClient(clientSocket);
                }
                catch (Exception exc)
                {
                    // An interrupt is the one exception treated as a shutdown request here: it
                    // closes the listener and leaves the loop, while every other exception is
                    // logged and followed by a pause and another accept.
                    if (exc is ThreadInterruptedException)
                    {
                        // With isExc false this line reaches the log file only when DebugMode is
                        // on, unlike the closing message two steps later, which is written in
                        // every mode.
                        WriteLog("mainServer objesi Interrupt kabul etti", false);
                        try
                        {
                            // serverSocket may already be null because killAllService clears the
                            // same property from the control thread before it sends the interrupt;
                            // the null check and the empty catch let either thread do the stop
                            // without the other one's attempt ending this thread with an error.
                            if (serverSocket != null)
                            {
                                serverSocket.Stop();
                                serverSocket = null;
                            }
                        }
                        catch { }
                        WriteLog("Edys Service Server durduruldu", true);
                        break;
                    }
                    else
                    {
                        // A stopped listener, a failed accept or a ServiceClient constructor that
                        // throws all land here. The 10-second pause keeps a persistent error from
                        // spinning the loop: an accept that fails every time yields one log line
                        // per 10 seconds instead of a tight run of them.
                        WriteLog("Edys Service Server için beklemedik hata : " + exc.Message + " 10 sn bekletiliyor", true);
                        // When killAllService has stopped the listener and sent its interrupt,
                        // this Sleep throws as soon as the interrupt is pending, so the shutdown
                        // finishes here without waiting out the 10 seconds.
                        try { Thread.Sleep(10000); }
                        catch (ThreadInterruptedException) 
                        {
                            try
                            {
                                if (serverSocket != null)
                                {
                                    serverSocket.Stop();
                                    serverSocket = null;
                                }
                            }
                            catch { }
                            // This path ends the thread without the closing log line that the
                            // interrupt branch above writes.
                            break; 
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Servislerin çalıştırılıp çalıştırılmaması ile ilgili konfigurasyon değerlerini kontrol eder. Eğer çalışıyor ise ve konfigurasyon değerleri false ise durdurur.
        /// </summary>
        private void stopControl()
        {
            #region Fax Event
            // Each block in this pass acts only when its On flag is false and the worker exists
            // and reports alive; a worker that is already stopped is skipped. The field keeps its
            // reference after stop, so when the flag is turned on again startControl finds a
            // non-null instance and replaces it once it reports not alive.
            if ((!EdysService.FaxOn))
            {
                if (edysFax != null)
                {
                    if (edysFax.isAlive())
                    {
                        try
                        {
                            edysFax.stop();
                            WriteLog("EdysFax Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            // Rethrowing ThreadInterruptedException lets a shutdown request that
                            // surfaces inside a worker's stop leave stopControl and reach run's
                            // outer catch, which calls killAllService; any other exception is
                            // logged and the pass moves on to the next worker.
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysFax Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }

            }
            #endregion
            #region ImzaController Event
            if ((!EdysService.ImzaControllerOn))
            {
                if (imzaController != null)
                {
                    if (imzaController.isAlive())
                    {
                        try
                        {
                            imzaController.stop();
                            WriteLog("EdysImzaController Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaController Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Mail Reseiver Event
            if ((!EdysService.MailReceiverOn))
            {
                if (mailReaderControl != null)
                {
                    if (mailReaderControl.isAlive())
                    {
                        try
                        {
                            // Stop and Dispose share one try, so if stop throws, Dispose is
                            // skipped and the log line reports the failure. The same
                            // stop-then-Dispose pairing is used for the mail sender and SMS sender
                            // here, in killAllService and in resetControl.
                            mailReaderControl.stop();
                            mailReaderControl.Dispose();
                            WriteLog("EdysMailReceiver Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailReceiver Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }

            }
            #endregion
            #region Mail Sender Event
            if ((!EdysService.MailSenderOn))
            {
                if (mailSender != null)
                {
                    if (mailSender.isAlive())
                    {
                        try
                        {
                            mailSender.stop();
                            mailSender.Dispose();
                            WriteLog("EdysMailSender Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailSender Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }

            }
            #endregion
            #region Sms Reseiver Event
            if ((!EdysService.SmsSenderOn))
            {
                if (smsSender != null)
                {
                    if (smsSender.isAlive())
                    {
                        try
                        {
                            smsSender.stop();
                            smsSender.Dispose();
                            WriteLog("EdysSmsSender Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysSmsSender Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }

            }
            #endregion
            #region Jconverter Event
            // The converter's running state is governed by DocConverterOn in this pass and in
            // startControl, while its restart request is JConverterReset, which only resetControl
            // reads.
            if ((!EdysService.DocConverterOn))
            {
                if (jConverterController != null)
                {
                    if (jConverterController.isAlive())
                    {
                        try
                        {
                            jConverterController.stop();
                            WriteLog("EdysJConverter Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysJConverter Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Imza takip Event
            if ((!EdysService.ImzaTakipOn))
            {
                if (imzaTakipController != null)
                {
                    if (imzaTakipController.isAlive())
                    {
                        try
                        {
                            imzaTakipController.stop();
                            WriteLog("EdysImzaTakip Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaTakip Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Index Event
            if ((!EdysService.IndexOn))
            {
                if (indexServices != null)
                {
                    if (indexServices.isAlive())
                    {
                        try
                        {
                            indexServices.stop();
                            WriteLog("EdysIndex Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysIndex Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Backup Event
            if ((!EdysService.BackupOn))
            {
                if (edysBackup != null)
                {
                    if (edysBackup.isAlive())
                    {
                        try
                        {
                            edysBackup.stop();
                            WriteLog("EdysBackup Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysBackup  Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Liquidation Event
            if ((!EdysService.LiquidationOn))
            {
                if (documentLiquidation != null)
                {
                    if (documentLiquidation.isAlive())
                    {
                        try
                        {
                            documentLiquidation.stop();
                            WriteLog("EdysLiquidation Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysLiquidation Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            // A full collection is forced at the end of each of the three control passes, so three
            // per cycle. Workers stopped here keep their field references and are not reclaimed by
            // it; it reclaims whatever else has become unreachable, such as instances replaced by
            // startControl.
            GC.Collect(); 
        }
        /// <summary>
        /// Service Server iş parçacığını ve çalışan tüm servisleri durdurur.
        /// </summary>
        private void killAllService()
        {
            // killAllService is called only from run's two shutdown paths, after the interrupt has
            // been thrown and caught; throwing it cleared the thread's interrupted state, so the
            // Sleep calls below run their full time instead of throwing from that same interrupt.
            WriteLog("killAllService fonksiyonu içerisinde", false);
            if (mainServer != null)
            {
                if (mainServer.IsAlive)
                {
                    try
                    {
                        try
                        {
                            // Closing the listener first is what wakes a listener thread blocked
                            // in AcceptTcpClient, which Interrupt alone would not do. The property
                            // is set to null at once, so the listener thread's own cleanup finds
                            // nothing left to stop.
                            if (serverSocket != null)
                            {
                                serverSocket.Stop();
                                serverSocket = null;
                            }
                        }
                        catch { }
                        mainServer.Interrupt();
                        WriteLog("mainServer objesine Interrupt gönderildi", false);

                        
                        // The listener thread gets a short grace period: check, wait 100 ms,
                        // interrupt again, wait 50 ms, check again, and only then Abort. For a
                        // thread that ignores both interrupts, Abort is tried about 150 ms after
                        // the first interrupt; a failure of Abort is logged and shutdown goes on
                        // with the workers.
                        if (mainServer.IsAlive)
                        {
                            Thread.Sleep(100);
                            if (mainServer.IsAlive)
                            {
                                mainServer.Interrupt();
                                Thread.Sleep(50);
                            }
                            if (mainServer.IsAlive)
                            {
                                try
                                {
                                    WriteLog("mainServer Abort uygulanacak.",false);
                                    mainServer.Abort();
                                }
                                catch(Exception exc)
                                {
                                    WriteLog("mainServer Abort Hatası : " + exc.Message, true);
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            #region Fax Event
            // From here each worker that exists and reports alive is stopped, whatever its On flag
            // says. Every stop sits in a try with an empty catch, so a worker whose stop throws,
            // even with a new interrupt, does not keep the remaining workers from being stopped.
            if (edysFax != null)
            {
                if (edysFax.isAlive())
                {
                    try
                    {
                        edysFax.stop();
                        // The stop notices in this method use isExc true, so the shutdown of each
                        // worker is recorded whether or not DebugMode is on.
                        WriteLog("EdysFax Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region ImzaController Event
            if (imzaController != null)
            {
                if (imzaController.isAlive())
                {
                    try
                    {
                        imzaController.stop();
                        WriteLog("EdysImzaController Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Mail Reseiver Event
            if (mailReaderControl != null)
            {
                if (mailReaderControl.isAlive())
                {
                    try
                    {
                        // As in stopControl, Dispose follows a successful stop for this worker and
                        // for the mail and SMS senders; the other seven workers are only stopped.
                        mailReaderControl.stop();
                        mailReaderControl.Dispose();
                        WriteLog("EdysMailReceiver Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Mail Sender Event
            if (mailSender != null)
            {
                if (mailSender.isAlive())
                {
                    try
                    {
                        mailSender.stop();
                        mailSender.Dispose();
                        WriteLog("EdysMailSender Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Sms Reseiver Event
            if (smsSender != null)
            {
                if (smsSender.isAlive())
                {
                    try
                    {
                        smsSender.stop();
                        smsSender.Dispose();
                        WriteLog("EdysSmsSender Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Jconverter Event
            if (jConverterController != null)
            {
                if (jConverterController.isAlive())
                {
                    try
                    {
                        jConverterController.stop();
                        WriteLog("EdysJConverter Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Imza takip Event
            // Here, as in stopControl, the signature-tracking worker is stopped after the
            // converter.
            if (imzaTakipController != null)
            {
                if (imzaTakipController.isAlive())
                {
                    try
                    {
                        imzaTakipController.stop();
                        WriteLog("EdysImzaTakip Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Index Event
            if (indexServices != null)
            {
                if (indexServices.isAlive())
                {
                    try
                    {
                        indexServices.stop();
                        WriteLog("EdysIndex Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Backup Event
            if (edysBackup != null)
            {
                if (edysBackup.isAlive())
                {
                    try
                    {
                        edysBackup.stop();
                        WriteLog("EdysBackup Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
            #region Liquidation Event
            if (documentLiquidation != null)
            {
                if (documentLiquidation.isAlive())
                {
                    try
                    {
                        documentLiquidation.stop();
                        WriteLog("EdysLiquidation Servisi Durduruldu", true);
                    }
                    catch { }
                }
            }
            #endregion
        }
     
        /// <summary>
        /// Servislerin çalıştırılıp çalıştırılmaması ile ilgili konfigurasyon değerlerine bakarak çalışmayan servisleri çalıştırır. Çalışan servislerle ilgili ise bir işlem yapmaz.
        /// </summary>
        private void startControl()
        {
            #region Fax Event
            // Each block in this pass acts only when its On flag is true. A null field, or an
            // instance that reports not alive, is replaced by a new object; construction is the
            // whole start, since no start method is called afterward. A live instance is left
            // untouched, so repeated cycles do not create duplicates.
            if (EdysService.FaxOn)
            {
                if (edysFax == null)
                {
                    try
                    {
                        edysFax = new EdysFax();
                        WriteLog("EdysFax Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        // If construction throws, the field keeps its previous value, null or the
                        // dead instance, and the next cycle about 5 seconds later tries again. An
                        // interrupt is rethrown instead, so a shutdown request is not turned into
                        // a logged start failure.
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysFax Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    // The dead instance is dropped by the assignment below without stop or Dispose
                    // being called on it.
                    if (!edysFax.isAlive())
                    {
                        try
                        {
                            edysFax = new EdysFax();
                            WriteLog("EdysFax Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysFax Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region ImzaController Event
            if (EdysService.ImzaControllerOn)
            {
                if (imzaController == null)
                {
                    try
                    {
                        imzaController = new ImzaController();
                        WriteLog("EdysImzaController Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysImzaController Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!imzaController.isAlive())
                    {
                        try
                        {
                            imzaController = new ImzaController();
                            WriteLog("EdysImzaController Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaController Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }

            }
            #endregion
            #region Imza takip Event
            // In this pass the signature-tracking worker is started right after ImzaController,
            // whereas stopControl and killAllService reach it after the converter, so the relative
            // order of workers differs between starting and stopping.
            if (EdysService.ImzaTakipOn)
            {
                if (imzaTakipController == null)
                {
                    try
                    {
                        imzaTakipController = new ImzaTakipController();
                        WriteLog("EdysImzaTakip Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysImzaTakip Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!imzaTakipController.isAlive())
                    {
                        try
                        {
                            imzaTakipController = new ImzaTakipController();
                            WriteLog("EdysImzaTakip Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaTakip Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Mail Reseiver Event
            if (EdysService.MailReceiverOn)
            {
                if (mailReaderControl == null)
                {
                    try
                    {
                        mailReaderControl = new MailReaderControl();
                        WriteLog("EdysMailReceiver Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysMailReceiver Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!mailReaderControl.isAlive())
                    {
                        try
                        {
                            mailReaderControl = new MailReaderControl();
                            WriteLog("EdysMailReceiver Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailReceiver Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }

            }
            #endregion
            #region Mail Sender Event
            if (EdysService.MailSenderOn)
            {
                if (mailSender == null)
                {
                    try
                    {
                        mailSender = new MailSender();
                        WriteLog("EdysMailSender Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysMailSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!mailSender.isAlive())
                    {
                        try
                        {
                            mailSender = new MailSender();
                            WriteLog("EdysMailSender Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Sms Reseiver Event
            if (EdysService.SmsSenderOn)
            {
                if (smsSender == null)
                {
                    try
                    {
                        smsSender = new SmsSender();
                        WriteLog("EdysSmsSender Servisi Controller Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysSmsSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!smsSender.isAlive())
                    {
                        try
                        {
                            smsSender = new SmsSender();
                            WriteLog("EdysSmsSender Servisi Controller Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysSmsSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Jconverter Event
            // As in stopControl, DocConverterOn is the flag that decides whether the converter
            // should run.
            if (EdysService.DocConverterOn)
            {
                if (jConverterController == null)
                {
                    try
                    {
                        jConverterController = new JConverterController();
                        WriteLog("EdysJConverter Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysJConverter Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!jConverterController.isAlive())
                    {
                        try
                        {
                            jConverterController = new JConverterController();
                            WriteLog("EdysJConverter Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysJConverter Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Index Event
            if (EdysService.IndexOn)
            {
                if (indexServices == null)
                {
                    try
                    {
                        indexServices = new IndexServices();
                        WriteLog("EdysIndex Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysIndex Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!indexServices.isAlive())
                    {
                        try
                        {
                            indexServices = new IndexServices();
                            WriteLog("EdysIndex Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysIndex Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region BackUp Event
            if (EdysService.BackupOn)
            {
                if (edysBackup == null)
                {
                    try
                    {
                        edysBackup = new EdysBackup();
                        WriteLog("EdysBackup Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysBackup Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!edysBackup.isAlive())
                    {
                        try
                        {
                            edysBackup = new EdysBackup();
                            WriteLog("EdysBackup Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysBackup Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            #region Liquidation Event
            if (EdysService.LiquidationOn)
            {
                if (documentLiquidation == null)
                {
                    try
                    {
                        documentLiquidation = new DocumentLiquidation();
                        WriteLog("EdysLiquidation Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysLiquidation Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!documentLiquidation.isAlive())
                    {
                        try
                        {
                            documentLiquidation = new DocumentLiquidation();
                            WriteLog("EdysLiquidation Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysLiquidation Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
            }
            #endregion
            // After this pass the fields point at the new instances, so any dead instances
            // replaced above are no longer reachable from this class and can be reclaimed by this
            // forced collection.
            GC.Collect(); 
        }
        /// <summary>
        /// Reset'e gelen talepler konfigurasyon değerleri üzerinden servisleri algılayarak, çalışıyor olsalar dahi yeniden çalıştırılmalar gerçekleştiririr.
        /// </summary>
        private void resetControl()
        {
            #region Fax Event
            // A reset runs whenever FaxReset is true, whatever FaxOn was beforehand: a worker that
            // was switched off comes out of this block with its On flag true, so a reset also
            // enables it. FaxReset is cleared at the end whether the stop and start succeeded or
            // not, so one request gives one attempt here.
            if (EdysService.FaxReset)
            {
                if (edysFax != null)
                {
                    if (edysFax.isAlive())
                    {
                        try
                        {
                            edysFax.stop();
                            // The On flag is cleared here and set again just before the new
                            // instance is made, so a restart that fails is tried again by
                            // startControl.
                            EdysService.FaxOn = false;
                            WriteLog("EdysFax Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysFax Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                // Trace: the worker is alive, stop succeeds and FaxOn becomes false; if it now
                // reports not alive, FaxOn is set true and a new EdysFax is built. If stop throws,
                // FaxOn is left unchanged and the live instance is kept. If it still reports alive
                // after a successful stop, no new instance is made, FaxOn stays false and
                // stopControl calls stop on it again later in this cycle.
                if (edysFax == null)
                {
                    try
                    {
                        EdysService.FaxOn = true;
                        edysFax = new EdysFax();
                        WriteLog("EdysFax Servisi Başlatıldı", true);

                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysFax Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!edysFax.isAlive())
                    {
                        try
                        {
                            EdysService.FaxOn = true;
                            edysFax = new EdysFax();
                            WriteLog("EdysFax Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysFax Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.FaxReset = false;
            }
            #endregion
            #region ImzaControler Event
            // This block repeats the fax sequence for ImzaController: ImzaControllerOn is cleared
            // after a successful stop and set again just before the new instance is built.
            if (EdysService.ImzaControllerReset)
            {
                if (imzaController != null)
                {
                    if (imzaController.isAlive())
                    {
                        try
                        {
                            imzaController.stop();
                            EdysService.ImzaControllerOn = false;
                            WriteLog("EdysImzaController Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaController Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (imzaController == null)
                {
                    try
                    {
                        EdysService.ImzaControllerOn = true;
                        imzaController = new ImzaController();
                        WriteLog("EdysImzaController Servisi Başlatıldı", true);

                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysImzaController Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!imzaController.isAlive())
                    {
                        try
                        {
                            EdysService.ImzaControllerOn = true;
                            imzaController = new ImzaController();
                            WriteLog("EdysImzaController Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaController Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.ImzaControllerReset = false;
            }
            #endregion
            #region Mail Reseiver Event
            if (EdysService.MailReceiverReset)
            {
                if (mailReaderControl != null)
                {
                    if (mailReaderControl.isAlive())
                    {
                        try
                        {
                            mailReaderControl.stop();
                            // MailReceiverOn is cleared only after both stop and Dispose return;
                            // if Dispose throws, the flag keeps its value and the failure is
                            // logged as a failed stop.
                            mailReaderControl.Dispose();
                            EdysService.MailReceiverOn = false;
                            WriteLog("EdysMailReceiver Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailReceiver Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (mailReaderControl == null)
                {
                    try
                    {
                        EdysService.MailReceiverOn = true;
                        mailReaderControl = new MailReaderControl();
                        WriteLog("EdysMailReceiver Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysMailReceiver Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!mailReaderControl.isAlive())
                    {
                        try
                        {
                            EdysService.MailReceiverOn = true;
                            mailReaderControl = new MailReaderControl();
                            WriteLog("EdysMailReceiver Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailReceiver Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.MailReceiverReset = false;
            }
            #endregion
            #region Mail Sender Event
            if (EdysService.MailSenderReset)
            {
                if (mailSender != null)
                {
                    if (mailSender.isAlive())
                    {
                        try
                        {
                            mailSender.stop();
                            mailSender.Dispose();
                            EdysService.MailSenderOn = false;
                            WriteLog("EdysMailSender Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailSender Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (mailSender == null)
                {
                    try
                    {
                        EdysService.MailSenderOn = true;
                        mailSender = new MailSender();
                        WriteLog("EdysMailSender Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysMailSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!mailSender.isAlive())
                    {
                        try
                        {
                            EdysService.MailSenderOn = true;
                            mailSender = new MailSender();
                            WriteLog("EdysMailSender Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysMailSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.MailSenderReset = false;
            }
            #endregion
            #region Sms Sender Event
            if (EdysService.SmsSenderReset)
            {
                if (smsSender != null)
                {
                    if (smsSender.isAlive())
                    {
                        try
                        {
                            smsSender.stop();
                            smsSender.Dispose();
                            EdysService.SmsSenderOn = false;
                            WriteLog("EdysSmsSender Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysSmsSender Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (smsSender == null)
                {
                    try
                    {
                        EdysService.SmsSenderOn = true;
                        smsSender = new SmsSender();
                        WriteLog("EdysSmsSender Servisi Controller Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysSmsSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!smsSender.isAlive())
                    {
                        try
                        {
                            EdysService.SmsSenderOn = true;
                            smsSender = new SmsSender();
                            WriteLog("EdysSmsSender Servisi Controller Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysSmsSender Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.SmsSenderReset = false;
            }
            #endregion
            #region JConverter Event
            // JConverterReset requests the restart, but the flag this block clears and sets is
            // DocConverterOn, the one startControl and stopControl read for the converter.
            if (EdysService.JConverterReset)
            {
                if (jConverterController != null)
                {
                    if (jConverterController.isAlive())
                    {
                        try
                        {
                            jConverterController.stop();
                            EdysService.DocConverterOn = false;
                            WriteLog("EdysJConverter Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysJConverter Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (jConverterController == null)
                {
                    try
                    {
                        EdysService.DocConverterOn = true;
                        jConverterController = new JConverterController();
                        WriteLog("EdysJConverter Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysJConverter Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!jConverterController.isAlive())
                    {
                        try
                        {
                            EdysService.DocConverterOn = true;
                            jConverterController = new JConverterController();
                            WriteLog("EdysJConverter Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysJConverter Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.JConverterReset = false;

            }
            #endregion
            #region Imza Takip Event
            if (EdysService.ImzaTakipReset)
            {
                if (imzaTakipController != null)
                {
                    if (imzaTakipController.isAlive())
                    {
                        try
                        {
                            imzaTakipController.stop();
                            EdysService.ImzaTakipOn = false;
                            WriteLog("EdysImzaTakip Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaTakip Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (imzaTakipController == null)
                {
                    try
                    {
                        EdysService.ImzaTakipOn = true;
                        imzaTakipController = new ImzaTakipController();
                        WriteLog("EdysImzaTakip Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysImzaTakip Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!imzaTakipController.isAlive())
                    {
                        try
                        {
                            EdysService.ImzaTakipOn = true;
                            imzaTakipController = new ImzaTakipController();
                            WriteLog("EdysImzaTakip Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysImzaTakip Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.ImzaTakipReset = false;

            }
            #endregion
            #region Index Event
            if (EdysService.IndexReset)
            {
                if (indexServices != null)
                {
                    if (indexServices.isAlive())
                    {
                        try
                        {
                            indexServices.stop();
                            EdysService.IndexOn = false;
                            WriteLog("EdysIndex Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysIndex Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (indexServices == null)
                {
                    try
                    {
                        EdysService.IndexOn = true;
                        indexServices = new IndexServices();
                        WriteLog("EdysIndex Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysIndex Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!indexServices.isAlive())
                    {
                        try
                        {
                            EdysService.IndexOn = true;
                            indexServices = new IndexServices();
                            WriteLog("EdysIndex Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysIndex Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.IndexReset = false;
            }
            #endregion
            #region BackUp Event
            if (EdysService.BackupReset)
            {
                if (edysBackup != null)
                {
                    if (edysBackup.isAlive())
                    {
                        try
                        {
                            edysBackup.stop();
                            EdysService.BackupOn = false;
                            WriteLog("EdysBackup Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysBackup Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (edysBackup == null)
                {
                    try
                    {
                        EdysService.BackupOn = true;
                        edysBackup = new EdysBackup();
                        WriteLog("EdysBackup Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysBackup Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!edysBackup.isAlive())
                    {
                        try
                        {
                            EdysService.BackupOn = true;
                            edysBackup = new EdysBackup();
                            WriteLog("EdysBackup Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysBackup Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.BackupReset = false;
            }
            #endregion
            #region Liquidation Event
            if (EdysService.LiquidationReset)
            {
                if (documentLiquidation != null)
                {
                    if (documentLiquidation.isAlive())
                    {
                        try
                        {
                            documentLiquidation.stop();
                            EdysService.LiquidationOn = false;
                            WriteLog("EdysLiquidation Servisi Durduruldu", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysLiquidation Servisi Durdurulamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                if (documentLiquidation == null)
                {
                    try
                    {
                        EdysService.LiquidationOn = true;
                        documentLiquidation = new DocumentLiquidation();
                        WriteLog("EdysLiquidation Servisi Servisi Başlatıldı", true);
                    }
                    catch (Exception exc)
                    {
                        if (exc is ThreadInterruptedException) { throw exc; }
                        WriteLog("EdysLiquidation Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                    }
                }
                else
                {
                    if (!documentLiquidation.isAlive())
                    {
                        try
                        {
                            EdysService.LiquidationOn = true;
                            documentLiquidation = new DocumentLiquidation();
                            WriteLog("EdysLiquidation Servisi Servisi Başlatıldı", true);
                        }
                        catch (Exception exc)
                        {
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("EdysLiquidation Servisi Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                }
                EdysService.LiquidationReset = false;
            }
            #endregion
            // This collection comes before startControl and stopControl in the same cycle;
            // instances replaced by a reset are already unreachable by this point.
            GC.Collect(); 
        }
        /// <summary>
        /// Servis Kontrol Thread'ın çalıştırma metodudur.
        /// </summary>
        private void run()
        {
            // Logged with isExc true, so every start of the control thread is recorded even with
            // DebugMode off.
            WriteLog("EdysServices AnaKonrolcü Başlatıldı", true);
            while (true)
            {
                // With isExc false this line appears only in DebugMode, one entry per cycle: 5
                // seconds plus the time the passes take.
                WriteLog("Çalışan servisler kontrol ediliyor" , false);
                try
                {
                    // Reset runs first, so its changes to the On flags are what startControl and
                    // stopControl see in this cycle. startControl acts only on true flags and
                    // stopControl only on false ones, so for a flag that does not change mid-cycle
                    // at most one of those two touches a given worker.
                    resetControl();
                    startControl();
                    stopControl();
                    // The listener thread is created on the first cycle and recreated whenever it
                    // has ended, which covers both a port that could not be bound and a listener
                    // loop that exited. A running listener is left alone, so this class does not
                    // start a second thread on the port.
                    if (mainServer == null)
                    {
                        try
                        {
                            mainServer = new Thread(ServiceServer);
                            mainServer.Start();
                        }
                        catch (Exception exc)
                        {
                            // As in the control passes, an interrupt is rethrown here so that it
                            // reaches the outer catch and triggers the shutdown path.
                            if (exc is ThreadInterruptedException) { throw exc; }
                            WriteLog("ServiceServer Başlatılamadı. Kritik Hata : " + exc.Message, true);
                        }
                    }
                    else
                    {
                        // A listener thread that has ended is replaced with a brand-new Thread
                        // object, since a .NET Thread cannot be started a second time.
                        if (!mainServer.IsAlive)
                        {
                            try
                            {
                                mainServer = new Thread(ServiceServer);
                                mainServer.Start();
                            }
                            catch (Exception exc)
                            {
                                if (exc is ThreadInterruptedException) { throw exc; }
                                WriteLog("ServiceServer Başlatılamadı. Kritik Hata : " + exc.Message, true);
                            }
                        }
                    }
                    // An interrupt from stop() that arrives while the thread is idle surfaces in
                    // this Sleep as ThreadInterruptedException and goes straight to the outer
                    // catch.
                    Thread.Sleep(5000);
                }
                catch (Exception exc)
                {
                    // Only an interrupt ends the loop. killAllService runs before the break, so by
                    // the time run returns and stop()'s Join wakes, the listener and the workers
                    // have been asked to stop.
                    if (exc is ThreadInterruptedException)
                    {
                        // The interrupt's text is logged only in DebugMode; the line written after
                        // killAllService uses isExc true and so records every shutdown.
                        WriteLog("Servis-Kontrolcu Interrupt kabul etti : " + exc.Message, false);
                        killAllService();
                        WriteLog("Servis-Kontrolcu durduruldu.",true);
                        break;
                    }
                    // Any other exception that escapes a control pass ends that cycle early,
                    // skipping the remaining passes and the listener check, and the next cycle
                    // comes after 30 seconds instead of 5. Example: a failure inside startControl
                    // at time t means stopControl and the listener check next run around t + 30 s.
                    WriteLog("Servis-Kontrolcu önemli için Ciddi Hata :" + exc.Message + "\r\n30 sn sonra tekrar başlıyacak.",true);
                    try { Thread.Sleep(30000); }
                    catch (ThreadInterruptedException)
                    {
                        // An interrupt that arrives during the 30-second back-off stops the
                        // listener and the workers too.
                        killAllService();
                        WriteLog("Servis-Kontrolcu durduruldu.",true);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Bu fonksiyon ile diğer taraftan mainThread'da bir iş parçacığını beklemeye alır ve bitmesini bekler.
        /// </summary>
        public void stop()
        {
            // Logged only in DebugMode because isExc is false.
            WriteLog("Servis-Kontrolcu servisi durdurulma işlemi başlıyor.", false);
            if (mainThread != null)
            {
                // If the control thread was never created or has already ended, stop() returns at
                // once without touching the workers or the listener.
                if (mainThread.IsAlive)
                {
                    // If the control thread is not blocked when this is sent, the interrupt stays
                    // pending until it next blocks in a sleep, wait or join, such as the 5-second
                    // Sleep at the end of a cycle or a retry pause in WriteLog.
                    mainThread.Interrupt();
                    WriteLog("mainThread objesine interrupt gönderildi.", false);
                    // Join has no timeout, so the caller blocks until run has finished
                    // killAllService and left its loop. That depends on the interrupt reaching
                    // run: each catch in the control passes and in WriteLog rethrows
                    // ThreadInterruptedException, and if one swallowed it, run would keep cycling
                    // and this Join would not return.
                    mainThread.Join();
                    WriteLog("mainThread objesinin Join Sonrası işlemi", false);
                }
            }
        }
        /// <summary>
        /// Servis Kontrol iş parçacığı çalışıyor mu?
        /// </summary>
        /// <returns></returns>
        public bool isAlive()
        {
            // Returns true only while the control thread exists and is running; after Dispose
            // clears mainThread the answer is false, even if that thread has not yet ended.
            if (mainThread != null)
            {
                if (mainThread.IsAlive)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Log'a yazma yapar.
        /// </summary>
        /// <param name="_msg">Log Mesaj'ı</param>
        /// <param name="isExc">Yazılacak mesaj exception mu ?</param>
        public void WriteLog(string _msg, bool isExc)
        {
            // Calls with isExc true are written in every mode, and the callers pass true for
            // routine start and stop notices as well as for errors; calls with false reach the
            // file only when EdysService.DebugMode is on.
            if (isExc || EdysService.DebugMode)
            {
                bool IsOk = false;
                int Count = 0;
                // The name is built once per call from ExcDir.FullName, then the prefix, then the
                // current month and two-digit year from the "MMyy" format, so one file collects a
                // calendar month's messages. No separator is added between the directory path and
                // the prefix, so the path as ExcDir stores it decides where the file lands.
                string fileName = EdysService.ExcDir.FullName + "Services_Main_" + System.DateTime.Today.Date.ToString("MMyy") + ".txt";
                // At most three attempts are made. Trace: the first open fails, Count becomes 1
                // and the thread sleeps 100 ms; the same happens after the second. After the third
                // failure Count is 3, one more 100 ms sleep runs, and the loop exits with the
                // message dropped and nothing reported to the caller.
                while (!IsOk && Count < 3)
                {
                    try
                    {
                        // For each message the file is opened in append mode, created if absent,
                        // with the encoding GetEncoding returns for code page 28599, and closed by
                        // the using block. WriteLog runs on both the control thread and the
                        // listener thread; an open that collides with another writer throws and is
                        // retried by the loop.
                        using (StreamWriter SW = new StreamWriter(fileName, true, System.Text.Encoding.GetEncoding(28599)))
                        {
                            // DateTime.Now.ToString() uses the current culture's format, and the
                            // extra "\n" after WriteLine leaves a gap line between entries.
                            SW.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                            SW.Close();
                        }
                        IsOk = true;
                    }
                    catch (Exception exc)
                    {
                        // An interrupt that arrives while the file is being opened or written is
                        // rethrown rather than counted as a failed attempt, so a shutdown request
                        // is not absorbed by the retry loop; the same holds for one that arrives
                        // during the 100 ms pause.
                        if (exc is ThreadInterruptedException)
                        {
                            throw exc;
                        }
                        Count++;
                        try { Thread.Sleep(100); }
                        catch (ThreadInterruptedException exc2) { throw exc2; }
                    }
                }
            }
        }
     
        /// <summary>
        /// MainThread sınıfına ait nesnelerin serbest bırakılması isteğinde bulunur.
        /// </summary>
        public void Dispose()
        {
            // Dispose only clears references: no thread is interrupted, no listener is stopped and
            // no worker's stop is called, so stop() has to come first. If the control thread is
            // still running, its next cycle sees null fields and builds new instances for workers
            // whose On flag is true, and a new listener thread, without stopping the old ones.
            mainThread = null;
            mainServer = null;
            mailSender = null;
            smsSender = null;
            jConverterController = null;
            imzaTakipController = null;
            imzaController = null;
            indexServices = null;
            edysBackup = null;
            documentLiquidation = null;
            serverSocket = null;
            // With the references gone, this collection can reclaim the worker objects that no
            // other code still refers to.
            GC.Collect(); 
        }
    }
}
