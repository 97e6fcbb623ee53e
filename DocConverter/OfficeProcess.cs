/*
 * Runs one headless office process that listens on its own socket port, and keeps a UNO connection
 * to that process's Desktop service. The constructor calls RestartProcess, which kills any earlier
 * process, launches a new one and retries connecting until ready is true; after that the
 * constructor starts a watcher thread. The watcher blocks until the process exits and then
 * restarts it. When the main instance's process dies, it first stops every sub-instance thread,
 * kills all soffice processes, restarts itself and then starts the sub-instance threads again.
 * Each sub-instance runs with a per-port user profile unpacked from a zip into the temp folder.
 */
using Ionic.Zip;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

using unoidl.com.sun.star.uno; // XComponentContext

using unoidl.com.sun.star.bridge; // XUnoUrlResolver
using unoidl.com.sun.star.lang; // XMultiServiceFactory
using unoidl.com.sun.star.frame;

using System.Threading;
namespace DocConverter
{
    public class OfficeProcess
    {
        /// <summary>
        /// 定義：プロセスが実施されるかどうか
        /// </summary>
        public bool IsWorkingOffice = false;

        /// <summary>
        /// スレッド
        /// </summary>
        private Thread myThread
        {
            get;
            set;

        }
        /// <summary>
        /// ポート
        /// </summary>
        public int port
        {
            get;
            set;
        }

        /// <summary>
        /// ToShortPathName calls this Windows API to get the 8.3 short form of the temp path, which
        /// goes into the UserInstallation URL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetShortPathName(
             [MarshalAs(UnmanagedType.LPTStr)]
             string lpszLongPath,
             [MarshalAs(UnmanagedType.LPTStr)]
             StringBuilder lpszShortPath,
             uint cchBuffer);
        /// <summary>
        /// A process that ends while the process list is read has no name any more (reading it
        /// throws); it is no office to kill.
        /// </summary>
        public static bool IsOffice(Process process)
        {
            try
            {
                // ToLower makes the match case-insensitive; ProcessName carries no .exe suffix.
                return process.ProcessName.ToLower() == "soffice";
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
        public static string ToShortPathName(string longName)
        {
            StringBuilder sb = new StringBuilder(256);
            try
            {
                GetShortPathName(longName, sb, 256);
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                // No kernel32 here (Mono on Linux): paths have no short form, so the path stays as it is.
                return longName;
            }

            return sb.ToString();
        }
        /// <summary>
        /// エラーリザルト
        /// </summary>
        public int errCount
        {
            // The constructor and every successful connection in RestartProcess set this to 0;
            // nothing in this class increments it.
            get;
            set;
        }
        /// <summary>
        /// サブプロセス
        /// </summary>
        public Process myProcess
        {
            get;
            set;
        }
        /// <summary>
        /// 開始時間
        /// </summary>
        public DateTime startTime
        {
            // The isWorkingOffice getter sets this when it first claims the instance as busy after
            // a restart.
            get;
            set;
        }
        /// <summary>
        /// スレッドが使用されているかどうか
        /// </summary>
        public bool hasKill
        {
            // The main instance's run() sets this true when it stops this sub-instance's thread
            // during a full recovery; startThread sets it back to false once a new thread has
            // started.
            get;
            set;
        }
        /// <summary>
        /// 使用可否時間
        /// </summary>
        public DateTime lastKillTime
        {
            get;
            set;
        }
        /// <summary>
        /// XDesktopオプジェクト
        /// </summary>
        public unoidl.com.sun.star.frame.XDesktop xRemoteDesktop
        {
            // RestartProcess fills the five UNO references below in order during its connect loop
            // and sets them all to null before each new process starts.
            get;
            set;
        }
        /// <summary>
        /// XUnoUrlResolver Contextオプジェクト
        /// </summary>
        public XComponentContext xLocalContext
        {
            get;
            set;
        }
        /// <summary>
        /// XUnoUrlResolverオプジェクト
        /// </summary>
        public unoidl.com.sun.star.bridge.XUnoUrlResolver xURLResolver
        {
            get;
            set;
        }
        /// <summary>
        /// 内部Serviceオプジェクト
        /// </summary>
        public XComponentContext xRemoteContext
        {
            get;
            set;
        }
        /// <summary>
        /// Serviceマネジメントオプジェクト
        /// </summary>
        public unoidl.com.sun.star.lang.XMultiServiceFactory xRemoteFactory
        {
            get;
            set;
        }
        /// <summary>
        /// 定義：プロセスが実施完了したかどうか
        /// </summary>
        public bool ready
        {
            // True only after a connect attempt reached the Desktop. RestartProcess clears it on
            // entry, hasErrForce clears it, and the watcher clears it when the process exits.
            get;
            set;
        }
        /// <summary>
        /// 定義：プロセスが実施されているかどうか
        /// </summary>
        public bool isWorkingOffice
        {
            get
            {
                // The first call after a restart claims the instance, records startTime and
                // returns false; every later call returns true until RestartProcess clears the
                // flag.
                if (!IsWorkingOffice)
                {
                    IsWorkingOffice = true;
                    startTime = DateTime.Now;
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// meinプロセスかどうか
        /// </summary>
        public bool isMain
        {
            get;
            set;
        }
        /// <summary>
        /// -1 means no start has been tried yet, which makes a sub-instance unpack its profile on
        /// the very first start. After that it counts failed start rounds.
        /// </summary>
        private int startErrCount = -1;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="port">helper-server's port</param>
        ///<param name="isMain">is main or sub</param>
        public OfficeProcess(int port, bool isMain)
        {
            if (Program.DebugMode)
            {
                ServException.WriteLog("OfficeProcess >> Create >> isMain:" + (isMain == true ? "true" : "false") + " ; port:" + port.ToString() + " ; errCount=0", true);
            }
            this.port = port;
            this.isMain = isMain;
            this.errCount = 0;
            this.hasKill = false;

            // RestartProcess returns only once ready is true, so the watcher thread starts against
            // a connected office.
            RestartProcess();

            startThread();
        }

        public void hasErrForce()
        {

            // ready reads false before the kill. The kill makes the watcher's WaitForExit return,
            // and the watcher then restarts the office.
            this.ready = false;
            try
            {
                if (myProcess != null && !myProcess.HasExited)
                {
                    myProcess.Kill();
                }
            }
            catch
            {
            }
        }

        private void extractZipFile()
        {
            if (Program.DebugMode)
                ServException.WriteLog("ExtractAll >> orginal.zip", true);
            // When the zip is missing, nothing happens and any existing profile folder stays as it
            // is.
            if (System.IO.File.Exists(Program.exePath + "/orginal.zip"))
            {
                using (ZipFile zip = new ZipFile(Program.exePath + "/orginal.zip"))
                {

                    // The old folder for this port is deleted first, so the extracted profile does
                    // not mix with files left there.
                    if (System.IO.Directory.Exists(System.IO.Path.GetTempPath() + "/docConverter" + port))
                    {
                        System.IO.Directory.Delete(System.IO.Path.GetTempPath() + "/docConverter" + port, true);
                    }
                    //文件夹操作， 

                    System.IO.Directory.CreateDirectory(System.IO.Path.GetTempPath() + "/docConverter" + port);

                    zip.ExtractAll(System.IO.Path.GetTempPath() + "/docConverter" + port);
                }
            }
        }
        /// <summary>
        /// プロセスの実行
        /// </summary>
        public void RestartProcess()
        {
            this.ready = false;
            // With extractZipFileDirNotExists set, the profile is unpacked only when no folder
            // exists yet for the port. This check runs once per call, before the restart loop.
            if (Program.extractZipFileDirNotExists)
            {
                if (!System.IO.Directory.Exists(System.IO.Path.GetTempPath() + "/docConverter" + port))
                {
                    extractZipFile();
                }
            }
            // Each round tears down the old process and references and starts a fresh process. The
            // loop ends only when the Desktop is reached, so the caller stays blocked for as long
            // as the office fails to start.
            while (this.ready == false)
            {
                try
                {
                    // A sub-instance first asks its office to shut down through the Desktop. Any
                    // failure here is ignored, and the kill below still follows.
                    if (!isMain && xRemoteDesktop != null)
                    {
                        xRemoteDesktop.terminate();
                    }
                }
                catch
                {
                }
                if (myProcess != null && !myProcess.HasExited)
                {
                    try
                    {
                        myProcess.Kill();
                    }
                    catch
                    {
                    }
                }
                try
                {
                    xLocalContext = null;
                    xURLResolver = null;
                    xRemoteFactory = null;
                    xRemoteContext = null;
                    xRemoteDesktop = null;
                    // The old UNO proxies are dropped and a collection is forced before a new
                    // process and connection replace them.
                    GC.Collect();

                    if (myProcess != null)
                        myProcess.Dispose();
                    myProcess = new Process();
                    if (Program.DebugMode)
                    {
                        ServException.WriteLog("OfficeProcess >> RestartProcess >> isMain:" + (isMain == true ? "true" : "false") + " ; startErrCount:" + startErrCount.ToString() + " ; extractOZip:" + (Program.extractOZip == true ? "true" : "false"), true);
                    }
                    if (!isMain)
                    {
                        // Re-extraction happens only when Program.extractOZip is set, either on
                        // the first start (-1) or after more than five failed rounds. For example,
                        // at count 6 the profile is unpacked again and the count resets to 0.
                        if (startErrCount > 5 || startErrCount == -1)
                        {
                            if (Program.extractOZip)
                            {
                                extractZipFile();
                                startErrCount = 0;
                            }
                        }
                    }
                    myProcess.StartInfo.Arguments = "-headless -accept=socket,port=" + port + ";urp " + (!isMain ? "-env:UserInstallation=" + string.Format("file:///{0}", ToShortPathName(System.IO.Path.GetTempPath()).Replace("\\", "/")) + @"docConverter" + port + " " : "") + "-nocrashreport -nodefault -nofirststartwizard -nolockcheck -nologo -norestore";

                    myProcess.StartInfo.FileName = "soffice.exe";
                    myProcess.StartInfo.CreateNoWindow = true;
                    IsWorkingOffice = false;
                    myProcess.Start();
                    // There are up to five attempts, each after a 500 ms pause, so the office gets
                    // about 2.5 seconds plus call time to open its port. An exception anywhere in
                    // the bootstrap, resolver, remote context, factory and Desktop chain retries
                    // the whole chain.
                    for (int i = 0; i < 5; i++)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(500);
                            xLocalContext = uno.util.Bootstrap.bootstrap();

                            xURLResolver = (unoidl.com.sun.star.bridge.XUnoUrlResolver)xLocalContext.getServiceManager().createInstanceWithContext("com.sun.star.bridge.UnoUrlResolver", xLocalContext);

                            xRemoteContext = (XComponentContext)xURLResolver.resolve("uno:socket,host=localhost,port=" + port + ";urp;StarOffice.ComponentContext");

                            xRemoteFactory = xRemoteContext.getServiceManager() as XMultiServiceFactory;

                            xRemoteDesktop = xRemoteFactory.createInstance("com.sun.star.frame.Desktop") as unoidl.com.sun.star.frame.XDesktop;
                            errCount = 0;
                            this.ready = true;
                            break;
                        }
                        catch (Exception e)
                        {
                            ServException.WriteLog("OfficeProcess >> RestartProcess >> " + e.Message, true);
                            Console.WriteLine("err:-01");
                        }
                    }
                    // When all five attempts fail, the round counts as a failed start and the
                    // while loop kills and relaunches the process.
                    if (!this.ready)
                        startErrCount++;
                }
                catch (Exception e)
                {
                    ServException.WriteLog("OfficeProcess >> RestartProcess:2: >> " + e.Message, true);
                    Console.WriteLine("err:-02");
                    // An error outside the connect attempts, such as failing to start the
                    // executable, waits one second before the next round and also counts toward
                    // re-extraction.
                    System.Threading.Thread.Sleep(1000 * 1);
                    startErrCount++;
                }
            }
        }
        /// <summary>
        /// スレッドの中断
        /// </summary>
        public void stopThread()
        {
            if (myThread != null && myThread.IsAlive)
            {
                try
                {
                    // Interrupt only takes effect while the thread sleeps or waits, and run() then
                    // leaves through its catch block. That block sleeps a second, so the thread
                    // may still be alive after 50 ms and Abort is tried, with any failure only
                    // logged.
                    myThread.Interrupt();
                }
                catch
                {

                }
                if (myThread.IsAlive)
                {
                    System.Threading.Thread.Sleep(50);
                    if (myThread.IsAlive)
                    {
                        try
                        {
                            myThread.Abort();
                        }
                        catch (Exception e)
                        {
                            ServException.WriteLog("OfficeProcess >> stopThread >> " + e.Message, true);
                            Console.WriteLine("err:-03");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// スレッドを開始
        /// </summary>
        public void startThread()
        {
            try
            {
                stopThread();
                // Any running watcher is stopped before the new one starts; hasKill is cleared
                // only after Start succeeds.
                myThread = new System.Threading.Thread(run);
                myThread.Start();
                this.hasKill = false;
            }
            catch (Exception e)
            {
                ServException.WriteLog("OfficeProcess >> startThread >> " + e.Message, true);
                Console.WriteLine("err:-04");
            }
        }

        /// <summary>
        /// スレッドの実行
        /// </summary>
        private void run()
        {
            try
            {
                // WaitForExit blocks, so control passes below only once the process is gone or was
                // never created.
                while (true)
                {
                    if (myProcess != null && !myProcess.HasExited)
                    {
                        myProcess.WaitForExit();
                    }
                    if (myProcess == null || myProcess.HasExited)
                    {
                        this.ready = false;
                        System.Threading.Thread.Sleep(1000);
                        // Only the main instance does the full recovery. Sub-instance threads are
                        // stopped first so they do not restart their offices while soffice
                        // processes are being killed.
                        if (isMain)
                        {
                            foreach (OfficeProcess process in OfficeProcessor.processList.Values)
                            {
                                if (!process.isMain)
                                {
                                    process.stopThread();
                                    process.hasKill = true;
                                    process.lastKillTime = DateTime.Now;
                                }
                            }
                            // Every process named soffice on the machine is killed, including the
                            // sub-instances' offices. Each Process handle is disposed whether or
                            // not it was an office.
                            Process[] processList = Process.GetProcesses();
                            foreach (Process process in processList)
                            {
                                if (IsOffice(process))
                                {
                                    // A process that has ended meanwhile, or that belongs to
                                    // another user, can't be killed; the recovery goes on.
                                    try
                                    {
                                        process.Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                                process.Dispose();
                            }
                            // RestartProcess blocks until the main office is connected. Only then
                            // do the sub-instance threads start again, and each new thread finds
                            // its killed process exited and restarts it.
                            RestartProcess();
                            System.Threading.Thread.Sleep(1000);
                            foreach (OfficeProcess process in OfficeProcessor.processList.Values)
                            {
                                if (!process.isMain)
                                {
                                    process.startThread();
                                }
                            }
                        }
                        // The main instance was restarted above; a sub-instance restarts here.
                        else
                        {
                            RestartProcess();
                        }
                    }
                    System.Threading.Thread.Sleep(1000);
                    GC.Collect();
                }
            }
            catch (Exception e)
            {
                // An exception escaping the loop ends this thread after the log and a one-second
                // pause; nothing here starts it again.
                ServException.WriteLog("OfficeProcess >> run (wait_1000_ms >> " + e.Message, true);
                Console.WriteLine("err:-05");
                System.Threading.Thread.Sleep(1000);
            }
        }
    }
}
