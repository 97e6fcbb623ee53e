/*
 * Runs a worker thread that, every ten seconds, reads a list of file names from the database,
 * sends each named file's bytes to a local TCP service on EdysService.ImzaTakipPort and records
 * the reply in the database. The constructor starts the thread at once. stop interrupts it, and
 * every wait in run and WriteLog lets ThreadInterruptedException escape so the loop can end. If a
 * reply's msg is "+OK", status 2 is stored; any other reply stores status 3. A missing file or any
 * failed exchange calls the retry-count procedure instead.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Data;
using dbsx;
using System.Net.Sockets;
using System.IO;

namespace EdysServices
{
    class ImzaController
    {
        /// <summary>
        /// The worker is a foreground thread by default, so it keeps the process running until stop
        /// ends it.
        /// </summary>
        Thread imzaController { get; set; }
        public ImzaController()
        {
            imzaController = new Thread(run);
            imzaController.Start();
        }
        private void run()
        {
            // One data-access object serves the whole life of the thread, so ClearParams is called
            // before each query's parameters are set.
            dbsx.SqlDataAccess db = new dbsx.SqlDataAccess();
            while (true)
            {
                try
                {
                    WriteLog("Databaseden bilgiler güncelleniyor", false);
                    DataTable dt = new DataTable();
                    db.ClearParams();
                    // Only column 0 of each row is read, as a file name relative to
                    // EdysService.Signatures.
                    db.FillObj(ref dt, "ses_xfiles_detail4");
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            string signFileName = dr[0].ToString();
                            bool isSuccess = true;
                            if (File.Exists(EdysService.Signatures + "/" + signFileName))
                            {
                                try
                                {
                                    byte[] file = File.ReadAllBytes(EdysService.Signatures + "/" + signFileName);
                                    
                                    using (TcpClient cc = new TcpClient())
                                    {
                                        // A reply slower than 15 seconds makes the read throw, and
                                        // the catch below counts that as a failure for this file.
                                        cc.ReceiveTimeout = 15000;
                                        cc.SendTimeout = 15000;
                                        cc.Connect("localhost", EdysService.ImzaTakipPort);
                                        // If the reply header lacks five fields, sendMessage
                                        // returns null and reading data.msg then throws, which the
                                        // catch below also treats as a failure.
                                        MsgPackage data = sendMessage(cc.GetStream(), new MsgPackage(3, file));
                                        if (EdysService.DebugMode)
                                            WriteLog("İmza Doğrulama Sonucu : " + Encoding.UTF8.GetString(data.bytes), false);
                                        db.ClearParams();
                                        db.NewParam("@signFileName", signFileName);
                                        // Only the exact string "+OK" maps to 2; every other
                                        // reply, including an empty msg, maps to 3.
                                        db.NewParam("@Status", data.msg == "+OK" ? 2 : 3);
                                        ExType excType = db.ExcQuery("ues_xfilesdetailRecordStatus");
                                        // A failed status update pauses the whole loop for 30
                                        // seconds before the next row. The row is not counted as a
                                        // retry, since isSuccess stays true.
                                        if (!excType.Success)
                                        {
                                            WriteLog("Database bilgi değişimi problemi var prosedur adı ues_xfilesdetailRecordStatus  Servis 30 sn bekletiliyor.", true);
                                            Thread.Sleep(30000);
                                        }
                                        else
                                            WriteLog("Database bilgi değişimi yapıldı Imza Dosyası : " + signFileName + " durumu : " + data.msg, false);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Interrupts are rethrown so the outer catch can end the
                                    // thread. Any other exception only marks this file as failed,
                                    // and the loop moves on to the next row.
                                    if (e is ThreadInterruptedException)
                                        throw e;
                                    isSuccess = false;
                                }
                            }
                            else
                            {
                                WriteLog("Imza Dosyası Sistemde bulunamadı " + EdysService.Signatures + "/" + signFileName, true);
                                isSuccess = false;
                            }

                            // This is reached for a missing file or a failed exchange; only the
                            // file name is sent as a parameter.
                            if (!isSuccess)
                            {
                                db.ClearParams();
                                db.NewParam("@signFileName", signFileName);
                                ExType excType = db.ExcQuery("ues_xfilesdetailRetryCount");
                                if (!excType.Success)
                                {
                                    WriteLog("Database bilgi değişimi problemi var prosedur adı ues_xfilesdetailRetryCount \r\nServis 30 sn bekletiliyor.", true);
                                    Thread.Sleep(30000);
                                }
                                else
                                    WriteLog("Database bilgi değişimi yapıldı Imza Dosyası : " + signFileName + " RetryCount++ ", false);
                            }
                        }
                        dt.Dispose();
                    }
                    Thread.Sleep(10000);
                }
                catch (Exception e)
                {
                    // The interrupt arrives from Thread.Sleep, from a WriteLog wait or from the
                    // rethrows above.
                    if (e is ThreadInterruptedException)
                    {
                        WriteLog("Servis Durduruldu", true);
                        break;
                    }
                    else
                    {
                        // Any other exception, such as one from FillObj, ends only the current
                        // cycle: the thread waits one minute and starts again. An interrupt during
                        // that wait also ends it.
                        WriteLog("Önemli iç hata. Servis 1 dakika bekletiliyor.\nHata Değeri: " + e.Message, true);
                        try
                        {
                            Thread.Sleep(60000);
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
        /// Interrupt takes effect at the worker's next sleep or wait. A thread still alive 10 ms
        /// later gets Abort, and the empty catch swallows whatever Abort throws.
        /// </summary>
        public void stop()
        {
            imzaController.Interrupt();
            if (imzaController.IsAlive)
            {
                Thread.Sleep(10);
                if (imzaController.IsAlive)
                {
                    try
                    {
                        imzaController.Abort();
                    }
                    catch { }
                }
            }
            GC.Collect();
        }
        public bool isAlive()
        {
            if (imzaController != null && imzaController.IsAlive)
                return true;
            return false;
        }
        /// <summary>
        /// Sends one request and blocks for one reply on the same stream. The ASCII header is
        /// protoType|msg|tcKimlikNo|len1|len2 followed by '#', with '|' and '#' removed from msg
        /// and tcKimlikNo so they cannot break the framing; for example, protoType 5, msg "a|b",
        /// tcKimlikNo "x" and no payloads gives "5|ab|x|0|0#". The two payloads follow the header
        /// directly, in order, and the reply is parsed in the same format.
        /// </summary>
        private MsgPackage sendMessage(NetworkStream networkStream, MsgPackage msgPackage)
        {
            byte[] sendHeader = ASCIIEncoding.ASCII.GetBytes(msgPackage.protoType + "|" + msgPackage.msg.Replace("|", "").Replace("#", "") + "|" + msgPackage.tcKimlikNo.Replace("|", "").Replace("#", "") + "|" + (msgPackage.bytes == null ? 0 : msgPackage.bytes.Length) + "|" + (msgPackage.bytes2 == null ? 0 : msgPackage.bytes2.Length) + "#");
            byte[] sendMessage = null;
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
            // The reply header is read one byte at a time up to '#', which leaves the payload
            // bytes in the stream for the length-driven reads below.
            // A connection that ends (-1) before the '#' ends the header too.
            while ((_oneByte = networkStream.ReadByte()) != '#' && _oneByte != -1)
                rawValueString += (char)_oneByte;

            // A header without exactly five fields yields null; a non-numeric type or length makes
            // Int32.Parse throw instead.
            String[] regularValues = rawValueString.Split('|');
            if (regularValues.Length != 5)
                return null;
            int protoType = Int32.Parse(regularValues[0]);
            int bytesLength = Int32.Parse(regularValues[3]);
            int bytes2Length = Int32.Parse(regularValues[4]);
            byte[] bytes = null;
            byte[] bytes2 = null;
            if (bytesLength > 0)
            {
                bytes = new byte[bytesLength];
                int recivedCount = 0;
                int recivedSize = 0;
                do
                {
                    // Each Read asks for at most 1024 bytes and never past the array end. For a
                    // 2500-byte payload, the requests are 1024, 1024, then 452 from offset 2048. A
                    // short Read just loops to ask again from the new offset.
                    recivedSize = networkStream.Read(bytes, recivedCount, recivedCount + 1024 >= bytes.Length ? bytes.Length - recivedCount : 1024);
                    if (recivedSize == 0) throw new EndOfStreamException("The connection ended before the payload did.");
                    recivedCount += recivedSize;
                }
                while (recivedCount != bytesLength);
            }
            if (bytes2Length > 0)
            {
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
            // Fields 1 and 2 of the reply go into the same constructor positions that the request
            // used for msg and tcKimlikNo.
            return new MsgPackage(protoType, regularValues[1], regularValues[2], bytes, bytes2);
        }
        /// <summary>
        /// Writes only exceptions (isExc true) unless debug mode is on. The file name carries the
        /// two-digit month and year, so a new file starts each month, and it is appended to
        /// ExcDir.FullName with no separator added. Up to three attempts are made 100 ms apart;
        /// after the third failure the message is dropped, but an interrupt is always rethrown.
        /// </summary>
        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return;
            bool isOk = false; int i = 0;
            string logfilePath = EdysService.ExcDir.FullName + "ImzaController_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            while (!isOk && i < 3)
            {
                try
                {
                    // Code page 28599 is used for the text. The trailing "\n" adds an extra line
                    // break after each entry.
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
