/*
 * Runs one scheduled backup job on its own thread. At the configured time of day it checks date
 * and weekday filters. It then copies the source folder, either into a zip archive or file by
 * file, to a local folder, a network share or an FTP server, and records the run through a
 * database query. run drives each pass in order: wait, connect any share, build the archive or
 * call startFilesBackup, call backupDB, place the resulting .bak file, release the share. The pass
 * repeats until backupDB reports success, and parallel file copies share one locked StringBuilder
 * whose text becomes the record's log.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace EdysServices
{
    /// <summary>
    /// Holds one job's settings and its worker thread. All backup work runs on that thread, apart
    /// from the parallel file copies it starts.
    /// </summary>
    public class BackupTask
    {
        /// <summary>
        /// The worker running run. start replaces it once it has ended, and stop interrupts and
        /// then aborts it.
        /// </summary>
        private Thread backupTask { get; set; }

        /// <summary>
        /// kopyalama için gereken task bilgisi
        /// </summary>
        private BackupInfo backupInfo { get; set; }

        /// <summary>
        /// Starts the worker at once, so a new job begins waiting for its start time without a call
        /// to start. A start right after does nothing while the thread is alive.
        /// </summary>
        public BackupTask(BackupInfo backupInfo)
        {
            this.backupInfo = backupInfo;

            backupTask = new Thread(run);
            backupTask.Start();
        }

        public void start()
        {
            // A finished Thread cannot be started again, so start makes a new one. A live worker
            // is left alone, which keeps one worker per job.
            if (backupTask == null || !backupTask.IsAlive)
            {
                backupTask = new Thread(run);
                backupTask.Start();
            }
        }

        public int getVersion()
        {
            return backupInfo.cnfvers;
        }

        /// <summary>
        /// Hashes the whole array with SHA-512 and returns it as Base64, 88 characters for the
        /// 64-byte digest. Callers only compare these strings for equality.
        /// </summary>
        private string getHash(byte[] bytes)
        {
            var hash = "";
            using (HashAlgorithm algorithm = new SHA512Managed())
            {
                byte[] data = algorithm.ComputeHash(bytes);
                hash = Convert.ToBase64String(data);
            }

            return hash;
        }

        /// <summary>
        /// Copies only when the target is missing or differs, comparing SHA-512 hashes of both
        /// files read whole into memory. The source hash goes back through hash for the log lines.
        /// Returns true when the contents already match, or when the copy hashes the same as the
        /// source; false makes the caller try again.
        /// </summary>
        private Boolean checkCopyFileWithHash(int tryCount, FileInfo from, String to, ref String hash, StringBuilder exc)
        {
            var hash1 = getHash(File.ReadAllBytes(from.FullName));
            hash = hash1;
            var hash2 = "";

            if (File.Exists(to))
            {
                hash2 = getHash(File.ReadAllBytes(to));

                // Equal hashes mean the file is already backed up, so no copy is made and this
                // counts as a success.
                if (hash1.Equals(hash2))
                {
                    WriteLog("Dosyanın daha önce yedek dosyada var ve aynı değere eşit olduğundan dosya kopyalamaya gerek kalmadı.\r\n" +
                              "Kaynak Dosya : " + from.FullName +
                              " Dosya Uzunluğu : " + from.Length +
                              " SHA512 : " + hash +
                              " Dosya Kopyalama deneme Sayısı : " + tryCount, false);

                    lock (exc) exc.Append("Dosyanın daha önce yedek dosyada var ve aynı değere eşit olduğundan dosya kopyalamaya gerek kalmadı." + "\r\n" +
                              "Kaynak Dosya : " + from.FullName +
                              " Dosya Uzunluğu : " + from.Length +
                              " SHA512 : " + hash +
                              " Dosya Kopyalama deneme Sayısı : " + tryCount + "\r\n");
                    System.GC.Collect();
                    return true;
                }
                else
                {
                    WriteLog("Dosyanın daha önce yedek dosyada var fakat aynı değere eşit olmadığından dosya kopyalama işlemi gerçekleştirilecek.\r\n" +
                              "Kaynak Dosya : " + from.FullName +
                              " Dosya Uzunluğu : " + from.Length +
                              " SHA512 : " + hash +
                              " Dosya Kopyalama deneme Sayısı : " + tryCount, false);

                    lock (exc) exc.Append("Dosyanın daha önce yedek dosyada var fakat aynı değere eşit olmadığından dosya kopyalama işlemi gerçekleştirilecek." + "\r\n" +
                              "Kaynak Dosya : " + from.FullName +
                              " Dosya Uzunluğu : " + from.Length +
                              " SHA512 : " + hash +
                              " Dosya Kopyalama deneme Sayısı : " + tryCount + "\r\n");
                }

            }

            // A missing or differing target is overwritten. Reading the copy back and hashing it
            // checks what actually reached the disk.
            File.Copy(from.FullName, to, true);

            hash2 = getHash(File.ReadAllBytes(to));
            System.GC.Collect();
            return hash1.Equals(hash2);
        }
        /// <summary>
        /// Copy without hashing: any existing target file counts as done whatever its contents, and
        /// otherwise the copy is made. It never returns false, so a failed copy shows only as an
        /// exception, which the caller's retry loop catches. hash is left unchanged, so log lines
        /// for this path show it empty.
        /// </summary>
        private Boolean checkCopyFile(int tryCount, FileInfo from, String to, ref String hash, StringBuilder exc)
        {

            if (File.Exists(to))
            {
                WriteLog("Dosyanın daha önce yedek dosyada var ve aynı değere eşit olduğundan dosya kopyalamaya gerek kalmadı.\r\n" +
                          "Kaynak Dosya : " + from.FullName +
                          " Dosya Uzunluğu : " + from.Length +
                          " Dosya Kopyalama deneme Sayısı : " + tryCount, false);

                lock (exc) exc.Append("Dosyanın daha önce yedek dosyada var ve aynı değere eşit olduğundan dosya kopyalamaya gerek kalmadı." + "\r\n" +
                          "Kaynak Dosya : " + from.FullName +
                          " Dosya Uzunluğu : " + from.Length +
                          " Dosya Kopyalama deneme Sayısı : " + tryCount + "\r\n");
                System.GC.Collect();
                return true;
            }

            File.Copy(from.FullName, to, true);
            System.GC.Collect();
            return true;
        }

        /// <summary>
        /// FTP counterpart of checkCopyFile: a file the server reports a size for counts as done,
        /// and otherwise the local file is uploaded to the FTP URI in to. No hashing happens, so
        /// hash stays empty.
        /// </summary>
        private Boolean checkCopyFileFTP(int tryCount, FileInfo from, String to, ref String hash, StringBuilder exc)
        {

            if (FtpFileExists(to))
            {
                WriteLog("Dosyanın daha önce yedek dosyada var ve aynı değere eşit olduğundan dosya kopyalamaya gerek kalmadı.\r\n" +
                          "Kaynak Dosya : " + from.FullName +
                          " Dosya Uzunluğu : " + from.Length +
                          " Dosya Kopyalama deneme Sayısı : " + tryCount, false);

                lock (exc) exc.Append("Dosyanın daha önce yedek dosyada var ve aynı değere eşit olduğundan dosya kopyalamaya gerek kalmadı." + "\r\n" +
                          "Kaynak Dosya : " + from.FullName +
                          " Dosya Uzunluğu : " + from.Length +
                          " Dosya Kopyalama deneme Sayısı : " + tryCount + "\r\n");
                System.GC.Collect();
                return true;
            }
            else
            {
                // The upload's result is the copy's, so a failed upload is tried again.
                Boolean written = WriteFiletoFTP(from.FullName, to);

                System.GC.Collect();
                return written;
            }


        }

        /// <summary>
        /// Copies one folder recursively. Files in each folder are copied in parallel, up to
        /// BackupThreadCount at a time, and each file gets up to five attempts. Every attempt
        /// appends to the shared exc builder (under its lock), which is then stored with the
        /// database record.
        /// </summary>
        private void startFilesBackup(DirectoryInfo dirInfo, int BackupThreadCount, Boolean BackupControlHash, String FolderName, ref Int32 filesCount, ref Int64 filesSize, StringBuilder exc, Boolean isFTP)
        {
            // The target folder is made before any file in this level is copied. On FTP, five
            // failed creates 10 s apart are not fatal: the loop simply ends and the uploads are
            // attempted anyway.
            if (isFTP)
            {
                if (!FtpDirectoryExists(FolderName))
                {
                    for (int iCopyTry = 0; iCopyTry < 5; iCopyTry++)
                    {
                        if (CreateDirectorytoFTP(FolderName))
                        {
                            WriteLog("FTP Klasör Yaratıldı. İstenen Klasör ->" + FolderName, false);
                            break;
                        }
                        else
                        {

                            WriteLog("FTP Klasör Yaratılamadı. İstenen Klasör ->" + FolderName, true);
                            Thread.Sleep(10000);
                        }
                    }
                }
            }
            else
            {
                // Creates any missing parent folders as well.
                if (!Directory.Exists(FolderName))
                    Directory.CreateDirectory(FolderName);
            }



            // Only this folder's own files are taken here. Subfolders follow in the recursion
            // below, each level with its own parallel loop that starts after the previous level
            // has finished.
            FileInfo[] files = dirInfo.GetFiles();
            // A lambda cannot use the ref parameters, so the parallel body counts into these
            // locals with Interlocked. They are added to filesCount and filesSize once the loop is
            // over.
            Int32 filesCountx = 0;
            Int64 filesSizex = 0;

            ParallelOptions poptions = new ParallelOptions();
            // ParallelOptions accepts only -1 (no limit) or a positive value, so a thread count of
            // 0 makes this setter throw.
            poptions.MaxDegreeOfParallelism = BackupThreadCount;



            // Returns only after every file has finished its attempts, so the totals added
            // afterwards are complete for this folder.
            Parallel.ForEach(files, poptions, fileInfo =>
            {
                Boolean ok = false;
                // Set only by the hash-checking copy; plain and FTP copies leave it empty in the
                // log.
                String hash = "";

                // An attempt ends the loop when it succeeds or hits an access error. Any other
                // exception is swallowed and treated as a failed attempt.
                for (int iCopyTry = 0; iCopyTry < 5; iCopyTry++)
                {
                    try
                    {
                        if (isFTP)
                        {
                            ok = checkCopyFileFTP(iCopyTry + 1, fileInfo, FolderName + "/" + fileInfo.Name, ref hash, exc);

                        }
                        else
                        {
                            // With hash checking on, contents are compared and the copy is
                            // verified. Without it, an existing target is left as it is.
                            ok = BackupControlHash ?
                                checkCopyFileWithHash(iCopyTry + 1, fileInfo, FolderName + "/" + fileInfo.Name, ref hash, exc) :
                                checkCopyFile(iCopyTry + 1, fileInfo, FolderName + "/" + fileInfo.Name, ref hash, exc);
                        }



                    }
                    catch (Exception exv)
                    {
                        // Interrupts and aborts must escape so that stop can end the run;
                        // swallowing them here would keep the copy loop going.
                        if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
                        else if (exv is UnauthorizedAccessException)
                        {
                            // Retrying cannot grant the missing permission, so the file is given
                            // up after one log entry. ok stays false and the file is reported
                            // below as not copied.
                            WriteLog("Dosya Kopyalama İzni olmadığıdan dosya kopyalanamadı.\r\n" +
                                        "Kaynak Dosya : " + fileInfo.FullName +
                                        " Dosya Uzunluğu : " + fileInfo.Length +
                                        " SHA512 : " + hash, true);

                            lock (exc) exc.Append("Dosya Kopyalama İzni olmadığıdan dosya kopyalanamadı." + "\r\n" +
                                    "Kaynak Dosya : " + fileInfo.FullName +
                                    " Dosya Uzunluğu : " + fileInfo.Length +
                                    " SHA512 : " + hash + "\r\n");
                            break;
                        }
                          
                    }

                    // ok is also false here after a swallowed exception, since the loop runs only
                    // while ok is false.
                    if (ok)
                    {
                        Interlocked.Increment(ref filesCountx);
                        Interlocked.Add(ref filesSizex, fileInfo.Length);

                        WriteLog("Dosya Kopyalama Başarılı\n" +
                                "Kaynak Dosya : " + fileInfo.FullName, false);

                        lock (exc) exc.Append("Dosya Kopyalama Başarılı." + "\r\n" +
                                "Kaynak Dosya : " + fileInfo.FullName +
                                " Dosya Uzunluğu : " + fileInfo.Length +
                                " SHA512 : " + hash + "\r\n");
                        break;
                    }
                    else
                    {
                        WriteLog("Kopyalama Sırasında Hata oluştu 10 ms sonra tekrar denenecek\r\n" +
                                    "Kaynak Dosya : " + fileInfo.FullName +
                                    " Dosya Uzunluğu : " + fileInfo.Length +
                                    " SHA512 : " + hash, true);

                        lock (exc) exc.Append("Kopyalama Sırasında Hata oluştu 10 ms sonra tekrar denenecek" + "\r\n" +
                                    "Kaynak Dosya : " + fileInfo.FullName +
                                    " Dosya Uzunluğu : " + fileInfo.Length +
                                    " SHA512 : " + hash + "\r\n");
                        // Short pause before the next attempt. After the fifth failure it still
                        // pauses once before the loop ends.
                        Thread.Sleep(10);
                        System.GC.Collect();
                    }
                }

                // Files that failed every attempt, or hit an access error, get one extra line
                // starting with #, separate from the per-attempt lines.
                if (ok == false)
                {
                    lock (exc) exc.Append("#Kopyalama Gerçekleştirilemedi >> " +
                                "Kaynak Dosya : " + fileInfo.FullName +
                                " Dosya Uzunluğu : " + fileInfo.Length +
                                " SHA512 : " + hash + "\r\n");
                }
                System.GC.Collect();
            });


            // Each folder adds its own counts to the caller's totals, so after the recursion they
            // cover the whole tree.
            filesCount += filesCountx;
            filesSize += filesSizex;

            //klasör içindeki alt klasörler yedekeniyor
            foreach (DirectoryInfo subDirectory in dirInfo.GetDirectories())
            {
                // The temp, second temp and log folders are skipped, so that they are not copied
                // when they sit inside the backup source. The comparison ignores case and the
                // trailing separator the folder settings end with.
                string subDirectoryName = subDirectory.FullName.TrimEnd('/', '\\').ToLower();
                if (subDirectoryName != EdysService.TmpDir.FullName.TrimEnd('/', '\\').ToLower()
                    && subDirectoryName != EdysService.TmpDir2.FullName.TrimEnd('/', '\\').ToLower()
                    && subDirectoryName != EdysService.ExcDir.FullName.TrimEnd('/', '\\').ToLower()                          
                    )
                {
                    // Subfolders are copied one after another, each into a same-named folder under
                    // FolderName. They add into the same ref totals and the same exc.
                    startFilesBackup(subDirectory, BackupThreadCount, BackupControlHash, FolderName + "/" + subDirectory.Name, ref filesCount, ref filesSize, exc, isFTP);
                }
            }
        }

        /// <summary>
        /// Time left until the clock time of startTime, ignoring its date and any milliseconds:
        /// start minus now, moved forward 24 hours when negative. Start 02:00:00 at 23:30:00 gives
        /// -21:30:00, then 02:30:00; start 14:00:00 at 10:15:30 gives 03:44:30. Exactly at the
        /// start time the result is zero.
        /// </summary>
        private TimeSpan getTimeSpan(DateTime startTime)
        {
            DateTime _current = DateTime.Now;
            TimeSpan ts = new TimeSpan(startTime.Hour, startTime.Minute, startTime.Second) - new TimeSpan(_current.Hour, _current.Minute, _current.Second);
            if (ts.Hours < 0 || ts.Minutes < 0 || ts.Seconds < 0) ts = ts + new TimeSpan(24, 00, 00);
            return ts;
        }

        /// <summary>
        /// Job loop. The active flag and the startTime to finishTime window are checked only before
        /// each pass, so a pass already under way runs to its end. The loop ends when that check
        /// fails, or when an interrupt or abort reaches the catch below.
        /// </summary>
        public void run()
        {
            WriteLog("EdysBackup Task görevi başladı.", true);
            while (backupInfo.isActive && backupInfo.startTime < DateTime.Now && backupInfo.finishTime > DateTime.Now)
            {

                // Declared outside the try, so a failed pass still releases its share connection.
                NetworkShareAccesser networkShareAccesser = null;
                //Task'ın aktif olup olmadığı kontrol ediliyor.
                try
                {
                    DateTime _current = DateTime.Now;
                    TimeSpan TotalWaitTime;
                    // Sleeps in one-minute steps while two minutes or more remain, then sleeps the
                    // exact rest and leaves. With 0 h 5 m 10 s left it sleeps four single minutes,
                    // then 1 m 10 s. The while test stops the stepping once the start time has
                    // passed, because the remaining time then jumps to nearly 24 hours and exceeds
                    // the last value. Right after a pass, the start time has just gone by, so the
                    // next wait is close to a day.
                    do
                    {
                        System.GC.Collect();
                        TotalWaitTime = getTimeSpan(backupInfo.startTime);
                        WriteLog("koşul için bekleme süresi toplam " + TotalWaitTime.Hours + " saat " + TotalWaitTime.Minutes + " dakika " + TotalWaitTime.Seconds + " saniye", false);
                        if (TotalWaitTime.Hours > 0 || TotalWaitTime.Minutes > 1)
                            Thread.Sleep(new TimeSpan(0, 1, 0));
                        else
                        {
                            Thread.Sleep(new TimeSpan(TotalWaitTime.Hours, TotalWaitTime.Minutes, TotalWaitTime.Seconds));
                            break;
                        }

                    } while (getTimeSpan(backupInfo.startTime) <= TotalWaitTime);

                    // Read again after the wait, so the filters and the names below use the actual
                    // start moment.
                    _current = DateTime.Now;

                    //uygunluk kontrolü yapılıyor.
                    if (backupInfo.yil > 0 && _current.Year != backupInfo.yil) { continue; }
                    // Together with the year check above, year, month and day values of zero match
                    // any date, and each weekday flag must be set for today. A day that fails goes
                    // back through the outer loop to wait for the next start time.
                    if (backupInfo.ay > 0 && _current.Month != backupInfo.ay) { continue; }
                    if (backupInfo.gun > 0 && _current.Day != backupInfo.gun) { continue; }
                    if (!backupInfo.pzt && _current.DayOfWeek == DayOfWeek.Monday) { continue; }
                    if (!backupInfo.sal && _current.DayOfWeek == DayOfWeek.Tuesday) { continue; }
                    if (!backupInfo.car && _current.DayOfWeek == DayOfWeek.Wednesday) { continue; }
                    if (!backupInfo.per && _current.DayOfWeek == DayOfWeek.Thursday) { continue; }
                    if (!backupInfo.cum && _current.DayOfWeek == DayOfWeek.Friday) { continue; }
                    if (!backupInfo.cmt && _current.DayOfWeek == DayOfWeek.Saturday) { continue; }
                    if (!backupInfo.pzr && _current.DayOfWeek == DayOfWeek.Sunday) { continue; }

                    //uygun ise gereken yedeklemeler yapılıyor.

                    Boolean isOK = false;
                    // Filled only by the file-by-file branch; the zip branch hands backupDB zero
                    // for both.
                    Int32 filesCount = 0;
                    Int64 filesSize = 0;

                    // Shared log text: the copy threads append to it under its lock and backupDB
                    // stores it. The file-by-file branch clears it after each attempt.
                    StringBuilder exc = new StringBuilder();

                    // Temp path for the database backup file, named by the start moment; "hh"
                    // there is the 12-hour hour. Forward slashes match the separators used for
                    // every other path in this class.
                    String BackupDBVirtualAddress = Path.GetTempPath().Replace('\\', '/') + _current.ToString("yyyy_MM_dd_hh_mm_ss") + ".bak";
                    // The whole pass, copying included, is repeated until backupDB succeeds. Each
                    // failed backupDB has already spent five tries 15 minutes apart.
                    while (!isOK)
                    {
                        //gerekli formatlar için kaynağa göre değiştiriliyor.
                        String VirtualFile = convertDateTimeFormat(backupInfo.filename, _current);
                        // Reset per attempt so the Dispose below touches only a share opened by
                        // this attempt.
                        networkShareAccesser = null;
                        // A destRemote starting with "ftp" in any letter case switches folder
                        // checks, copies and uploads to FTP. destination is then used as the base
                        // of the FTP URIs.
                        Boolean isFTPAddress = backupInfo.destRemote.ToLower().StartsWith("ftp");

                        // A share is opened only for a non-FTP remote with address, user name and
                        // password all filled in; otherwise destination is used as a plain path.
                        if (isFTPAddress == false && backupInfo.destRemote.Length > 0 && backupInfo.destUsername.Length > 0 && backupInfo.destPassword.Length > 0)
                        {
                            #region "Remote dizinleri bağlanılıyor"
                            // Five attempts 10 s apart. The fifth failure still sleeps, then
                            // throws to the outer catch, which abandons this pass.
                            Int32 retryCount = 0;
                            while (true)
                            {
                                try
                                {
                                    networkShareAccesser = NetworkShareAccesser.Access(backupInfo.destRemote, backupInfo.destUsername, backupInfo.destPassword);
                                    WriteLog("Remote bağlantısı başarılı Remote:" + backupInfo.destRemote + " username:" + backupInfo.destUsername, false);
                                    break;
                                }
                                catch (Exception exv)
                                {
                                    if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;

                                    retryCount++;
                                    WriteLog("Remote bağlantısı başarısız. Deneme:" + retryCount +
                                                " Remote:" + backupInfo.destRemote +
                                                " username:" + backupInfo.destUsername + "\r\n" +
                                                "ex:" + exv.Message + "\r\n" +
                                                "10 sn sonra tekrar denenecek", true);
                                    Thread.Sleep(10000);
                                    if (retryCount >= 5) throw new Exception("Remote kullanıcı adı veya parola hatalı" +
                                                " Remote=" + backupInfo.destRemote +
                                                " username=" + backupInfo.destUsername + "\r\n" +
                                                "ex:" + exv.Message);
                                }
                            }
                            #endregion
                        }

                        //zip seçili iken tüm dosyalar(log veya diğerleri) bir zip içerisine alınıyor
                        if (backupInfo.useZIP)
                        {

                            #region "Zip formatında kaydederken"
                            // Splits VirtualFile at its last slash: the part before it becomes the
                            // archive's folder under destination, and the whole name becomes its
                            // path. Without a slash destPath stays destination.
                            int index = VirtualFile.Replace('\\', '/').LastIndexOf('/');
                            String destPath = backupInfo.destination;
                            if (index != -1)
                            {
                                destPath = backupInfo.destination + "/" + VirtualFile.Substring(0, index);
                            }
                            if (isFTPAddress == false && !Directory.Exists(destPath)) Directory.CreateDirectory(destPath);

                            // FTP targets are built as a temp zip named by the start moment and
                            // uploaded afterwards; local targets are written in place.
                            String destFile = (isFTPAddress ? Path.GetTempPath().Replace('\\', '/') + _current.ToString("yyyy_MM_dd_hh_mm_ss") + ".zip" : backupInfo.destination + "/" + VirtualFile);
                            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(destFile))
                            {
                                // Levels 0 to 9 map one to one; any other value leaves the
                                // library's default level.
                                switch (backupInfo.compLevel)
                                {
                                    case 0: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.None; break;
                                    case 1: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level1; break;
                                    case 2: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level2; break;
                                    case 3: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level3; break;
                                    case 4: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level4; break;
                                    case 5: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level5; break;
                                    case 6: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level6; break;
                                    case 7: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level7; break;
                                    case 8: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level8; break;
                                    case 9: zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level9; break;
                                }
                                // An empty PWD leaves no password on the archive.
                                if (backupInfo.PWD.Length > 0) zip.Password = backupInfo.PWD;

                                // The source folder goes in first. backupDB then gets empty log
                                // text and zero counts, since nothing in this branch fills them.
                                zip.AddDirectory(EdysService.BackupSource.FullName);
                                isOK = backupDB(BackupDBVirtualAddress, exc.ToString(), _current, filesCount, filesSize);
                                if (isOK)
                                {
                                    // The .bak goes in at the archive root. If backupDB failed it
                                    // is left out, the archive is still saved, and the pass
                                    // repeats.
                                    zip.AddFile(BackupDBVirtualAddress, "");
                                }


                                // The archive is written here, before the upload and before the
                                // temp files it reads are deleted.
                                zip.Save();
                                // Folder creation and upload are each tried five times 10 s apart.
                                // A failed upload does not repeat the pass, because isOK comes
                                // from backupDB alone.
                                if (isFTPAddress)
                                {
                                    if (!FtpDirectoryExists(destPath))
                                    {
                                        for (int iCopyTry = 0; iCopyTry < 5; iCopyTry++)
                                        {
                                            if (CreateDirectorytoFTP(destPath))
                                            {
                                                WriteLog("FTP Klasör Yaratıldı. İstenen Klasör ->" + destPath, false);
                                                break;
                                            }
                                            else
                                            {

                                                WriteLog("FTP Klasör Yaratılamadı. İstenen Klasör ->" + destPath, true);
                                                Thread.Sleep(10000);
                                            }
                                        }
                                    }

                                    for (int iCopyTry = 0; iCopyTry < 5; iCopyTry++)
                                    {
                                        if (WriteFiletoFTP(destFile, backupInfo.destination + "/" + VirtualFile))
                                        {
                                            WriteLog("FTP Dosya Yaratıldı. Yaratılan Dosya ->" + backupInfo.destination + "/" + VirtualFile, false);
                                            break;
                                        }
                                        else
                                        {
                                            WriteLog("FTP Dosya Yaratılamadı. Yaratılmak istenen Dosya ->" + backupInfo.destination + "/" + VirtualFile, true);
                                            Thread.Sleep(10000);
                                        }
                                    }

                                    // The temp archive is removed whether or not the upload
                                    // succeeded.
                                    if (File.Exists(destFile))
                                    {
                                        File.Delete(destFile);
                                    }
                                }

                               
                                // The archive is saved by now, so the temp .bak can go.
                                if (File.Exists(BackupDBVirtualAddress))
                                {
                                    File.Delete(BackupDBVirtualAddress);
                                }
                            }

                            #endregion

                        }
                        else
                        {
                            #region "Zip Formatı seçili olmadığında"

                            System.GC.Collect();

                            // In this branch VirtualFile names a folder under destination, not a
                            // file; an empty name copies straight into destination.
                            String tmpDest = backupInfo.destination + (VirtualFile.Length == 0 ? "" : "/" + VirtualFile);
                            //Dosyalar sipariş edilen locasyona yedekleniyor

                            startFilesBackup(EdysService.BackupSource, backupInfo.threadCount, backupInfo.controlSHA, tmpDest, ref filesCount, ref filesSize, exc, isFTPAddress);

                            // Called after the copy, so the stored log text and counts describe
                            // it.
                            isOK = backupDB(BackupDBVirtualAddress, exc.ToString(), _current, filesCount, filesSize);
                            if (isOK)
                            {
                                // FTP: the .bak is uploaded next to the copied files in tmpDest,
                                // with the same five tries 10 s apart and no effect on isOK.
                                if (isFTPAddress)
                                {
                                    if (!FtpDirectoryExists(tmpDest))
                                    {
                                        for (int iCopyTry = 0; iCopyTry < 5; iCopyTry++)
                                        {
                                            if (CreateDirectorytoFTP(tmpDest))
                                            {
                                                WriteLog("FTP Klasör Yaratıldı. İstenen Klasör ->" + tmpDest, false);
                                                break;
                                            }
                                            else
                                            {

                                                WriteLog("FTP Klasör Yaratılamadı. İstenen Klasör ->" + tmpDest, true);
                                                Thread.Sleep(10000);
                                            }
                                        }
                                    }

                                    for (int iCopyTry = 0; iCopyTry < 5; iCopyTry++)
                                    {
                                        if (WriteFiletoFTP(BackupDBVirtualAddress, tmpDest + "/EdysBackup_" + _current.ToString("yyyy_MM_dd_hh_mm_ss") + ".bak"))
                                        {
                                            WriteLog("FTP Dosya Yaratıldı. Yaratılan Dosya ->" + tmpDest + "/EdysBackup_" + _current.ToString("yyyy_MM_dd_hh_mm_ss") + ".bak", false);
                                            break;
                                        }
                                        else
                                        {
                                            WriteLog("FTP Dosya Yaratılamadı. Yaratılmak istenen Dosya ->" + tmpDest + "/EdysBackup_" + _current.ToString("yyyy_MM_dd_hh_mm_ss") + ".bak", true);
                                            Thread.Sleep(10000);
                                        }
                                    }

                                }
                                else
                                {
                                    // Local: the .bak is copied into destination itself rather
                                    // than tmpDest, overwriting a file of the same name.
                                    File.Copy(BackupDBVirtualAddress, backupInfo.destination + "/EdysBackup_" + _current.ToString("yyyy_MM_dd_hh_mm_ss") + ".bak", true);
                                }
                                // Reached only when backupDB succeeded; the next attempt of a
                                // failed pass reuses the same temp path.
                                File.Delete(BackupDBVirtualAddress);
                            }

                            // Cleared whether or not backupDB succeeded, so a repeated attempt
                            // starts with an empty log.
                            exc.Clear();
                            System.GC.Collect();

                            #endregion
                        }

                        // The share is released after every attempt and reopened by the next.
                        if (networkShareAccesser != null)
                        {
                            //uzak kaynaklar kapatılıyor.
                            networkShareAccesser.Dispose();
                            System.GC.Collect();
                        }
                    }
                }
                catch (Exception exv)
                {
                    if (networkShareAccesser != null) networkShareAccesser.Dispose();
                    // The interrupt or abort from stop ends the job loop here. For an abort, .NET
                    // raises it again at the end of this catch in any case.
                    if (exv is ThreadInterruptedException || exv is ThreadAbortException)
                    {
                        WriteLog("Backup Task Durduruldu.", true);
                        break;
                    }
                    else
                    {
                        // Other errors pause five minutes. The loop then goes back to waiting for
                        // the next daily start time, so the failed pass is not rerun at once.
                        WriteLog("Önemli İç Hata :" + exv.Message + " 5 dk sonra tekrar denenecek.", true);


                        // An interrupt during this pause also ends the loop. Escaping run, it
                        // would be an unhandled exception on this thread, which ends the process.
                        try { Thread.Sleep(300000); }
                        catch (ThreadInterruptedException) { break; }
                    }
                }
            }
        }

        private String convertDateTimeFormat(String value, DateTime _begin)
        {
            return value.Replace("\\", "/")
                                .Replace("@yyyy", _begin.Year.ToString())
                                .Replace("@yyy", (_begin.Year % 1000).ToString())
                                .Replace("@yy", (_begin.Year % 100).ToString())
                                .Replace("@y", (_begin.Year % 10).ToString())
                                .Replace("@MM", (_begin.Month).ToString())
                                .Replace("@M", (_begin.Month % 10).ToString())
                                .Replace("@dd", (_begin.Day).ToString())
                                .Replace("@d", (_begin.Day % 10).ToString())
                                .Replace("@hh", (_begin.Hour).ToString())
                                .Replace("@h", (_begin.Hour % 10).ToString())
                                .Replace("@mm", (_begin.Minute).ToString())
                                .Replace("@m", (_begin.Minute % 10).ToString())
                                .Replace("@ss", (_begin.Second).ToString())
                                .Replace("@s", (_begin.Second % 10).ToString());
        }

        /// <summary>
        /// Stores one run record by running "iEdysBackup" with the temp .bak path, the log text,
        /// the start moment and the counts. Up to five tries are made, and a try fails when the
        /// query reports no success or throws. Every failed try, the fifth included, is followed by
        /// a 15-minute sleep, so a total failure takes 75 minutes before returning false. On true,
        /// run goes on to zip or copy the file at virtualAddress.
        /// </summary>
        private Boolean backupDB(String virtualAddress, String exc, DateTime _begin, Int32 filesCount, Int64 filesSize)
        {
            Boolean result = false;
            for (int iTry = 0; iTry < 5; iTry++)
            {
                try
                {
                    using (dbsx.SqlDataAccess db = new dbsx.SqlDataAccess())
                    {
                        WriteLog("DB için istenen virtualFile :" + virtualAddress, false);
                        db.NewParam("@backupFile", virtualAddress);
                        db.NewParam("@logText", exc.ToString());

                        db.NewParam("@backupBegin", _begin);
                        db.NewParam("@FileCount1", filesCount);
                        db.NewParam("@FileSize1", filesSize);

                        if (db.ExcQuery("iEdysBackup").Success) { result = true; break; }
                    }
                }
                catch (Exception exv)
                {
                    // Interrupts and aborts pass through so stop can end the thread even while the
                    // database is being retried.
                    if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
                    WriteLog("DB için Önemli İç Hata :" + exv.Message + "\r\n", true);
                }

                WriteLog("DB yedek alımı gerçekleşemedi. 15 dk. sonra tekrar DB için yedek alımı denenecek", true);
                Thread.Sleep(new TimeSpan(0, 15, 0));
            }
            System.GC.Collect();
            if (result) WriteLog("DB için yedek alımı başarıyla gerçekleşti", true);
            else WriteLog("DB için yedek alımı 5 kere denenmesine karşın gerçeleşemedi", true);

            return result;

        }

        /// <summary>
        /// Uploads a local file to the FTP URI in to, streaming it in 2048-byte chunks, with
        /// credentials only when both user name and password are set. Returns false after logging
        /// any failure, while interrupts and aborts still propagate.
        /// </summary>
        private Boolean WriteFiletoFTP(String from, String to)
        {
            Boolean result = true;
            int bytesRead;
            int bufferSize = 2048;
            var buffer = new byte[bufferSize];
            bytesRead = 0;
            FtpWebRequest ftpRequest = null;
            FileStream ftpstream = null;
            try
            {


                //Upload the File
                //Specify the Type of FTP Request
                ftpRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri(to));
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;

                //Establish Return Communication with the FTP Server
                if (backupInfo.destUsername.Length > 0 && backupInfo.destPassword.Length > 0)
                {
                    ftpRequest.Credentials = new NetworkCredential(backupInfo.destUsername, backupInfo.destPassword);

                }

                ftpstream = new FileStream(from, FileMode.Open);

                //Get the FTP Server's Stream
                Stream ftpWriter = ftpRequest.GetRequestStream();

                bytesRead = ftpstream.Read(buffer, 0, bufferSize);

                while (bytesRead != 0)
                {
                    ftpWriter.Write(buffer, 0, bytesRead);
                    bytesRead = ftpstream.Read(buffer, 0, bufferSize);
                }

                // Closing the request stream completes the transfer.
                ftpWriter.Close();
                ftpstream.Close();
                WriteLog("FTP dosya Yazma başarılı :" + from + " -> " + to, false);


            }
            catch (Exception exv)
            {
                if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
                WriteLog("FTP dosya Yazma Hatası :" + exv.Message, true);
                result = false;
            }
            try
            {
                // The local file is released on failure too. The request is always aborted to
                // release the connection. If the Uri failed to parse, ftpRequest is null, and the
                // resulting exception is swallowed.
                if (ftpstream != null) ftpstream.Close();
                ftpRequest.Abort();
            }
            catch (Exception exv)
            {
                if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
            }
            return result;
        }

        /// <summary>
        /// Probes a folder by listing it with a slash appended. Any successful reply means it
        /// exists, and any WebException counts as missing, so a network error leads callers to try
        /// creating it. Exceptions other than WebException, such as from a malformed address, are
        /// not caught here.
        /// </summary>
        private Boolean FtpDirectoryExists(String directory)
        {
            directory = directory + "/";
            Boolean isExist = false;

            FtpWebRequest ftpRequest = null;
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(directory);

                if (backupInfo.destUsername.Length > 0 && backupInfo.destPassword.Length > 0)
                {
                    ftpRequest.Credentials = new NetworkCredential(backupInfo.destUsername, backupInfo.destPassword);

                }
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;

                using (var resp = (FtpWebResponse)ftpRequest.GetResponse())
                {
                    isExist = true;
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    FtpWebResponse response = (FtpWebResponse)ex.Response;
                    if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                        isExist = false;
                }
            }

            try
            {
                ftpRequest.Abort();
            }
            catch (Exception exv)
            {
                if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
            }
            return isExist;
        }

        /// <summary>
        /// Issues a make-directory request for the URI. Returns true when the server replies
        /// without error and false after logging any other exception. Callers use it only after
        /// FtpDirectoryExists says no, and try it up to five times.
        /// </summary>
        private Boolean CreateDirectorytoFTP(String directory)
        {
            Boolean result = true;
            FtpWebRequest ftpRequest = null;
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri(directory));
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;

                if (backupInfo.destUsername.Length > 0 && backupInfo.destPassword.Length > 0)
                {
                    ftpRequest.Credentials = new NetworkCredential(backupInfo.destUsername, backupInfo.destPassword);

                }
                using (FtpWebResponse resp = (FtpWebResponse)ftpRequest.GetResponse())
                {
                    WriteLog("FTP Directory Oluşturma cevap :" + resp.StatusCode, false);
                }
            }
            catch (Exception exv)
            {
                if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;

                WriteLog("FTP dosya Yazma Hatası :" + exv.Message, true);
                result = false;
            }
            try
            {
                ftpRequest.Abort();
            }
            catch (Exception exv)
            {
                if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
            }
            return result;
        }

        /// <summary>
        /// True only when the server answers the file's size. Network errors and other replies
        /// count as missing, so the file is uploaded. The successful response is not disposed
        /// before Abort.
        /// </summary>
        private Boolean FtpFileExists(String file)
        {
            Boolean closed = false;

            FtpWebRequest ftpRequest = null;
            try
            {

                ftpRequest = (FtpWebRequest)WebRequest.Create(file);
                ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;

                if (backupInfo.destUsername.Length > 0 && backupInfo.destPassword.Length > 0)
                {
                    ftpRequest.Credentials = new NetworkCredential(backupInfo.destUsername, backupInfo.destPassword);

                }


                // Any reply to the size query counts as proof the file exists; the size is not
                // compared with the local file.
                FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                closed = true;
            }
            catch (WebException ex)
            {
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                    closed = false;
            }
            try
            {
                ftpRequest.Abort();
            }
            catch (Exception exv)
            {
                if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
            }
            return closed;
        }

        /// <summary>
        /// Interrupt wakes the worker from a sleep, which the catch in run turns into an exit; if
        /// the worker is not blocked, the interrupt waits for its next sleep. If it is still
        /// running 10 ms later, Abort is tried and any error from it ignored, including on runtimes
        /// where Abort is unsupported.
        /// </summary>
        public void stop()
        {
            backupTask.Interrupt();
            if (backupTask.IsAlive)
            {
                Thread.Sleep(10);
                if (backupTask.IsAlive)
                {
                    try
                    {
                        backupTask.Abort();
                    }
                    catch { }
                }
            }
            System.GC.Collect();
        }

        public Boolean isAlive()
        {
            return (backupTask == null ? false : backupTask.IsAlive);
        }

        /// <summary>
        /// Appends one timestamped line tagged with the job ID to a monthly file in the log folder;
        /// messages with isExc false are written only in debug mode. The name is the log folder's
        /// FullName plus "BackupTask_" and the two-digit month and year, so that folder path must
        /// end with a separator.
        /// </summary>
        private void WriteLog(String _msg, Boolean isExc)
        {
            if (isExc == false && (EdysService.DebugMode == false)) return;

            Boolean ok = false;
            Int32 tryIt = 0;
            String filename = EdysService.ExcDir.FullName + "BackupTask_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            // Parallel copy threads log at the same time, so opening the file can fail while
            // another writer holds it. Each failure waits 10 ms and tries again, and after 20
            // failures the message is dropped.
            while (!ok && tryIt < 20)
            {
                try
                {
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(@filename, true, Encoding.GetEncoding(28599)))
                    {

                        // The extra newline after WriteLine leaves a blank line between entries.
                        file.WriteLine(DateTime.Now.ToString() + " TASK:" + backupInfo.ID + " " + _msg + "\n");
                        file.Close();
                    }
                    ok = true;
                }
                catch (Exception exv)
                {
                    if (exv is ThreadInterruptedException || exv is ThreadAbortException) throw exv;
                    tryIt++;
                    try
                    {
                        Thread.Sleep(10);
                    }
                    catch (ThreadInterruptedException ex)
                    {
                        throw ex;
                    }
                }
            }
        }
    }
}
