/*
 * Supervises an external java program: it starts the jar EdysService.ImzaTakipFile with
 * EdysService.javaBin, then every 20 seconds connects to localhost on EdysService.ImzaTakipPort,
 * the port ImzaController also uses, and sends a protoType 5 request. A reply whose msg is not
 * "+OK", a malformed reply or any connection error makes it kill the running copy and launch a new
 * one. The constructor starts the supervising thread. stop interrupts it and, if it is still
 * running, kills the java process.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Management;

namespace EdysServices
{
    class ImzaTakipController
    {
        Thread imzaTakipController { get; set; }
        public ImzaTakipController()
        {
            imzaTakipController = new Thread(run);
            imzaTakipController.Start();
        }
        private void run()
        {
            try
            {
                // The first restart kills any copy left running before launching a fresh one. An
                // interrupt here returns before the monitoring loop; any other failure is logged
                // and monitoring starts anyway.
                reStart();
            }
            catch (Exception e)
            {
                if (e is ThreadInterruptedException)
                {
                    WriteLog("Durdurulmam için bana Interrup Gönderildi.", false);
                    return;
                }
                else
                    WriteLog("Servis Çok ciddi hatadan Kurtarıldı\nHata:" + e.Message, true);
            }
            // This is logged with isExc true, so it is written even outside debug mode.
            WriteLog("ImzaTakipController servisi Başlatıldı", true);
            while (true)
            {
                try
                {
                    // The wait comes before each check, which also gives a freshly launched jar
                    // time before the first probe.
                    Thread.Sleep(20000);
                    WriteLog("ImzaTakip java uygulaması denetleniyor.", false);

                    bool isError = false;
                    try
                    {
                        using (TcpClient cc = new TcpClient())
                        {
                            cc.ReceiveTimeout = 10000;
                            cc.SendTimeout = 10000;
                            cc.Connect("localhost", EdysService.ImzaTakipPort);
                            // A malformed reply makes sendMessage return null, and reading
                            // response.msg then throws. The catch below counts that as an error,
                            // just like a refused connection or a 10-second timeout.
                            MsgPackage response = sendMessage(cc.GetStream(), new MsgPackage(5));
                            isError = response.msg != "+OK";
                            cc.GetStream().Close();
                            cc.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        if (e is ThreadInterruptedException)
                            throw e;
                        isError = true;
                    }
                    if (isError)
                    {
                        WriteLog("ImzaTakip java uygulaması hataya maruz kaldığı için tekrar başlatılıyor.", true);
                        // A restart that throws, for example when the process cannot be started,
                        // goes to the outer catch. That catch waits 30 seconds, and then the
                        // checks resume.
                        reStart();
                    }
                }
                catch (Exception e)
                {
                    // Interrupts end the thread; every other exception is logged and followed by a
                    // 30-second pause that can itself be interrupted.
                    if (e is ThreadInterruptedException)
                    {
                        WriteLog("Durdurulmam için bana Interrup Gönderildi.", false);
                        break;
                    }
                    else
                    {
                        WriteLog("Servis Çok ciddi hatadan Kurtarıldı. Hata:" + e.Message, true);
                        try
                        {
                            Thread.Sleep(30000);
                        }
                        catch (ThreadInterruptedException)
                        {
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// This uses the same framing as ImzaController.sendMessage, so both must change together
        /// with the java side. In debug mode it also logs each stage, including the raw reply
        /// header.
        /// </summary>
        private MsgPackage sendMessage(NetworkStream networkStream, MsgPackage msgPackage)
        {
            byte[] sendHeader = ASCIIEncoding.ASCII.GetBytes(msgPackage.protoType + "|" + msgPackage.msg.Replace("|", "").Replace("#", "") + "|" + msgPackage.tcKimlikNo.Replace("|", "").Replace("#", "") + "|" + (msgPackage.bytes == null ? 0 : msgPackage.bytes.Length) + "|" + (msgPackage.bytes2 == null ? 0 : msgPackage.bytes2.Length) + "#");
            byte[] sendMessage = null;
            if (EdysService.DebugMode)
                WriteLog("sendMessage_begin: protoType=" + msgPackage.protoType + " ; msg=" + msgPackage.msg + " ; tcKimlikNo=" + msgPackage.tcKimlikNo + "; bytes=" + (msgPackage.bytes == null ? "null" : "" + msgPackage.bytes.Length) + "; bytes2=" + (msgPackage.bytes2 == null ? "null" : "" + msgPackage.bytes2.Length), false);
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(sendHeader, 0, sendHeader.Length);
                if (msgPackage.bytes != null && msgPackage.bytes.Length > 0)
                    stream.Write(msgPackage.bytes, 0, msgPackage.bytes.Length);
                if (msgPackage.bytes2 != null && msgPackage.bytes2.Length > 0)
                    stream.Write(msgPackage.bytes2, 0, msgPackage.bytes2.Length);
                sendMessage = stream.ToArray();
            }
            networkStream.Write(sendMessage, 0, sendMessage.Length);

            int _oneByte = 0;
            string rawValueString = "";
            if (EdysService.DebugMode)
                WriteLog("sendMessage_0", false);
            // A connection that ends (-1) before the '#' ends the header too.
            while ((_oneByte = networkStream.ReadByte()) != '#' && _oneByte != -1)
                rawValueString += (char)_oneByte;
            if (EdysService.DebugMode)
                WriteLog("sendMessage_1: rawValueString=" + rawValueString, false);
            String[] regularValues = rawValueString.Split('|');
            // Anything other than five fields returns null to the caller, while a non-numeric type
            // or length makes Int32.Parse throw.
            if (regularValues.Length != 5)
                return null;
            int protoType = Int32.Parse(regularValues[0]);

            int bytesLength = Int32.Parse(regularValues[3]);
            int bytes2Length = Int32.Parse(regularValues[4]);
            byte[] bytes = null;
            byte[] bytes2 = null;
            if (bytesLength > 0)
            {
                if (EdysService.DebugMode)
                    WriteLog("sendMessage_2", false);
                bytes = new byte[bytesLength];
                int recivedCount = 0;
                int recivedSize = 0;
                do
                {
                    // Requests are capped at 1024 bytes and at the bytes still missing. The loop
                    // repeats until the declared length has arrived, and a zero-byte Read means
                    // the peer closed early.
                    recivedSize = networkStream.Read(bytes, recivedCount, recivedCount + 1024 >= bytes.Length ? bytes.Length - recivedCount : 1024);
                    if (recivedSize == 0) throw new EndOfStreamException("The connection ended before the payload did.");
                    recivedCount += recivedSize;
                }
                while (recivedCount != bytesLength);
            }
            if (bytes2Length > 0)
            {
                if (EdysService.DebugMode)
                    WriteLog("sendMessage_3", false);
                bytes2 = new byte[bytes2Length];
                int recivedCount = 0;
                int recivedSize = 0;
                do
                {
                    recivedSize = networkStream.Read(bytes2, recivedCount, recivedCount + 1024 >= bytes2.Length ? bytes2.Length - recivedCount : 1024);
                    if (recivedSize == 0) throw new EndOfStreamException("The connection ended before the payload did.");
                    recivedCount += recivedSize;
                }
                while (recivedCount != bytes2Length);
            }
            if (EdysService.DebugMode)
                WriteLog("sendMessage_end: protoType=" + protoType + " ; regularValues(1,2>>rawValueStringTOstrByte)=" + rawValueString + " ; bytes=" + (bytes == null ? "null" : "" + bytes.Length) + " ; bytes2=" + (bytes2 == null ? "null" : "" + bytes2.Length), false);
            return new MsgPackage(protoType, regularValues[1], regularValues[2], bytes, bytes2);
        }
        /// <summary>
        /// After Interrupt, a thread still alive 10 ms later is aborted, and any exception from
        /// Abort is ignored. The java process is killed only inside the first IsAlive branch, that
        /// is, when the thread had not ended right after Interrupt; errors from stopJava are
        /// ignored too.
        /// </summary>
        public void stop()
        {
            imzaTakipController.Interrupt();
            if (imzaTakipController.IsAlive)
            {
                Thread.Sleep(10);
                if (imzaTakipController.IsAlive)
                {
                    try
                    {
                        imzaTakipController.Abort();
                    }
                    catch { }
                }
                try
                {
                    stopJava();
                }
                catch { }
            }
            GC.Collect();
        }
        /// <summary>
        /// Kills every java process whose command line holds EdysService.ImzaTakipFile. The WMI
        /// query is run again for each java process found, and rows are matched to it by process
        /// id.
        /// </summary>
        private void stopJava()
        {
            Process[] procs = Process.GetProcesses();
            foreach (Process proc in procs)
            {
                // ProcessName comes without the ".exe" extension, so in practice the "java"
                // comparison is the one that matches. A process that has ended meanwhile has no
                // name any more (reading it throws) and is passed over.
                string name;
                try { name = proc.ProcessName.ToLower(); }
                catch (InvalidOperationException) { continue; }
                if (name == "java.exe" || name == "java")
                {
                    // string.Format has no arguments here, so the query is the literal text.
                    string wmiQuery = string.Format("select CommandLine, ProcessId from Win32_Process where Name='java.exe'");
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiQuery))
                    using (ManagementObjectCollection retObjectCollection = searcher.Get())
                    foreach (ManagementObject retObject in retObjectCollection)
                    {
                        // IndexOf > 1 requires the jar name to appear after the first two
                        // characters of the command line, as it does after "-jar " in the launch
                        // command below.
                        // Only the row of this process counts, so other java programs are left alone.
                        if (retObject["CommandLine"] != null && Convert.ToInt32(retObject["ProcessId"]) == proc.Id)
                            if (retObject["CommandLine"].ToString().IndexOf(EdysService.ImzaTakipFile) > 1)
                                proc.Kill();
                    }

                }
            }
        }
        /// <summary>
        /// Kills first, then waits two seconds so the old copy has time to exit before the new one
        /// starts. The launch does not wait for java, and an interrupt during the sleep propagates
        /// to the caller.
        /// </summary>
        private void reStart()
        {
            stopJava();
            System.Threading.Thread.Sleep(2000);
            System.Diagnostics.Process.Start(EdysService.javaBin, " -jar " + EdysService.exePath + "/" + EdysService.ImzaTakipFile);
        }
        /// <summary>
        /// Returns true only while the supervising thread exists and has not ended.
        /// </summary>
        public bool isAlive()
        {
            if (imzaTakipController != null && imzaTakipController.IsAlive)
                return true;
            return false;
        }
        /// <summary>
        /// Follows the same rules as ImzaController.WriteLog but writes to its own monthly file:
        /// only exceptions are written unless debug mode is on, with up to three tries 100 ms apart
        /// before the message is dropped.
        /// </summary>
        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return;
            bool isOk = false; int i = 0;
            string logfilePath = EdysService.ExcDir.FullName + "ImzaTakip_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            while (!isOk && i < 3)
            {
                try
                {
                    using (StreamWriter mWrt = new StreamWriter(logfilePath, true, Encoding.GetEncoding(28599)))
                    {
                        mWrt.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                        mWrt.Close();
                    }
                    isOk = true;
                }
                catch (Exception ee)
                {
                    if (ee is ThreadInterruptedException)
                        throw ee;
                    i++;
                    try
                    {
                        Thread.Sleep(100);
                    }
                    catch (ThreadInterruptedException eee) { throw eee; }
                }
            }
        }
    }
}
