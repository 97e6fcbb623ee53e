/*
 * Loads settings from the application config, checks the ports, the process count and the
 * directories, and can empty the save directory. It then gets the OfficeProcessor instance and
 * opens a TCP listener on loopback, handing each accepted connection to a new clientClass. The
 * static properties here act as shared settings for other code; for example, ServException reads
 * DebugMode and exceptionDir when it writes to the log.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Reflection;
using System.Configuration;

namespace DocConverter
{
    class Program
    {
        /// <summary>
        /// Read from TmpDir2, then rewritten further down into forward-slash form with a trailing
        /// slash.
        /// </summary>
        public static string savePath { get; set; }
        public static bool extractOZip { get; set; }
        public static bool extractZipFileDirNotExists { get; set; }
        public static string exceptionDir { get; set; }
        public static bool DebugMode { get; set; }
        public static int OfficeProcessor_Start_Port { get; set; }
        public static int DocConverterPort { get; set; }
        public static int ConverterProcess { get; set; }
        public static string TmpDir2_dlt { get; set; }
        public static readonly string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        static void Main(string[] args)
        {
            try
            {
                // A missing key makes ToString throw on null. Startup then stops with only a
                // console message, because exceptionDir is not yet known for logging. A missing
                // numeric key reads as 0 and is caught by the minimum checks below.
                exceptionDir = ConfigurationManager.AppSettings["ExcDir"].ToString();
                DebugMode = ConfigurationManager.AppSettings["DebugMode"].ToString() == "1";
                extractOZip = ConfigurationManager.AppSettings["extractZipFile"].ToString() != "0";
                extractZipFileDirNotExists = ConfigurationManager.AppSettings["extractZipFileDirNotExists"].ToString() != "0";
                OfficeProcessor_Start_Port = Convert.ToInt32(ConfigurationManager.AppSettings["OfficeProcessor_Start_Port"]);
                DocConverterPort = Convert.ToInt32(ConfigurationManager.AppSettings["DocConverterPort"]);
                ConverterProcess = Convert.ToInt32(ConfigurationManager.AppSettings["ConverterProcess"]);
                savePath = ConfigurationManager.AppSettings["TmpDir2"].ToString();
                TmpDir2_dlt = ConfigurationManager.AppSettings["TmpDir2_dlt"].ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine("Main.err_0 (loading_cnf): " + e.Message);
                return;
            }

            // Each check below logs its reason, prints a short error code and returns before
            // anything is started.
            if (OfficeProcessor_Start_Port < 8100)
            {
                ServException.WriteLog("Main.OfficeProcessor_Start_Port:Min:8100", true);
                Console.WriteLine("Main.err_1");
                return;
            }
            if (DocConverterPort < 1025)
            {
                ServException.WriteLog("Main.ConverterPort:Min:1025", true);
                Console.WriteLine("Main.err_2");
                return;
            }
            if (ConverterProcess < 1)
            {
                ServException.WriteLog("Main.ConverterProcess:Min:1", true);
                Console.WriteLine("Main.err_3");
                return;
            }
            if (!Directory.Exists(savePath))
            {
                ServException.WriteLog("Main.TmpDir2:notFound", true);
                Console.WriteLine("Main.err_4");
                return;
            }
            if (!Directory.Exists(exceptionDir))
            {
                ServException.WriteLog("Main.ExcDir:notFound", true);
                Console.WriteLine("Main.err_5");
                return;
            }
            // Deletes only the files directly in savePath and leaves subfolders alone. A file that
            // can't be deleted is skipped without notice.
            if ((TmpDir2_dlt == null) || (TmpDir2_dlt == "1"))
            {
                string[] fileList = Directory.GetFiles(savePath);
                if ((fileList != null) && (fileList.Length > 0))
                {
                    foreach (string file in fileList)
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            savePath = savePath.Replace("\\", "//");
            if (savePath[savePath.Length - 1] != '/') savePath += '/';

            // The instance is created with the configured process count before any connection can
            // arrive.
            OfficeProcessor office = OfficeProcessor.Instance(ConverterProcess, true);

            // Binding to loopback means only connections from this machine are accepted.
            IPAddress myAdd = IPAddress.Parse("127.0.0.1");
            TcpListener tcpListener = new TcpListener(myAdd, DocConverterPort);

            Console.WriteLine("Starting...");
            ServException.WriteLog("Starting...", true);
            if (DebugMode)
            {
                ServException.WriteLog("IP:127.0.0.1 or localhost", true);
                ServException.WriteLog("Port:" + DocConverterPort.ToString(), true);
                ServException.WriteLog("savePath:" + savePath, true);
                ServException.WriteLog("TmpPath:" + Path.GetTempPath(), true);
                ServException.WriteLog("processCount:" + ConverterProcess.ToString(), true);
            }

            // If the port can't be bound, for instance because it is already in use, the failure
            // is logged and the process ends.
            try { 
                tcpListener.Start();
            }
            catch (Exception e) {
                ServException.WriteLog("Main.err_6:tcpListener.Start(); >> " + e.Message, true);
                Console.WriteLine("Main.err_6");
                Environment.Exit(0);
            }

            ServException.WriteLog("Started.", true);
            Console.WriteLine("Started.");
            Console.WriteLine("Port: " + DocConverterPort.ToString());
            Console.WriteLine("Path: " + savePath);
            Console.WriteLine("TmpPath:" + Path.GetTempPath());

            try
            {
                // Connections are accepted one at a time and each is passed to a new clientClass.
                // The loop has no exit, so the process ends only when an exception escapes it, and
                // that exception is logged first.
                while (true)
                {
                    TcpClient tcpClient = tcpListener.AcceptTcpClient();
                    new clientClass(tcpClient);
                }
            }
            catch (Exception e)
            {
                ServException.WriteLog("Main.err_7:new clientClass(tcpClient) >> " + e.Message, true);
                Console.WriteLine("Main.err_7");
                Environment.Exit(0);
            }
        }
    }
}
