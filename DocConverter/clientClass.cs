/*
 * Serves one client connection on its own thread. It reads a single request line, converts a file
 * in Program.savePath to PDF or text through OfficeProcessor, replies ok or er, closes the
 * connection and deletes the source file. The first character of the line selects the conversion
 * and the rest is a file name relative to savePath. IsInSavePath rejects names that resolve
 * outside that folder before any conversion or deletion.
 */
using System;
using System.IO;
using System.Threading;
using System.Net.Sockets;
namespace DocConverter
{
    class clientClass
    {
        /// <summary>
        /// Socket接続情報
        /// </summary>
        private TcpClient tcpClient
        {
            get;
            set;
        }
        /// <summary>
        /// スレッド
        /// </summary>
        private Thread thread
        {
            get;
            set;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tcpClient"></param>
        public clientClass(TcpClient tcpClient)
        {
            this.tcpClient = tcpClient;
            // The constructor starts the thread at once, so creating the object is enough to
            // handle the connection.
            thread = new Thread(run);
            thread.Start();
        }
        /// <summary>
        /// スレッド実行
        /// </summary>
        private void run()
        {
            try
            {
                //通信用のSteramを作成する
                StreamReader srReceiver = new StreamReader(tcpClient.GetStream());
                StreamWriter swSender = new StreamWriter(tcpClient.GetStream());
                // convert param
                string param = srReceiver.ReadLine();
                // convert type ('1' is pdf , '2' is txt, others are not converted)
                char convertType = param[0];
                string fileName = param.Substring(1);
                bool result = false;
                bool inSavePath = IsInSavePath(fileName);
                if (Program.DebugMode)
                {
                    ServException.WriteLog("clientClass:run() >> c=" + convertType + " ; " + Program.savePath + fileName + " (if C=1 then .pdf elseIf C=2 .txt)", true);
                }
                if (!inSavePath)
                {
                    result = false;
                }
                else if (convertType == '1')
                {// 1 - file to pdf
                    result = OfficeProcessor.ConvertPdfFile(Program.savePath + fileName, Program.savePath + fileName + ".pdf");
                }
                else if (convertType == '2')
                {// 2 - file to text
                    result = OfficeProcessor.ConvertTextFile(Program.savePath + fileName, Program.savePath + fileName + ".txt");
                }
                swSender.WriteLine(result == true ? "ok" : "er");

                swSender.Flush();
                srReceiver.Close();
                swSender.Close();
                tcpClient.Close();
                // The source is deleted after the reply whether or not the conversion worked, but
                // only for names that passed the folder check.
                if (inSavePath && File.Exists(Program.savePath + fileName))
                {
                    File.Delete(Program.savePath + fileName);
                }
                System.GC.Collect();
            }
            catch (Exception e)
            {
                ServException.WriteLog("clientClass.run() >> " + e.Message, true);
                Console.WriteLine(e.Message);
                // An empty line or a failed conversion still ends the connection.
                tcpClient.Close();
            }
        }
        /// <summary>
        /// ファイルが保存フォルダ内にあるかどうか
        /// </summary>
        private static bool IsInSavePath(string fileName)
        {
            try
            {
                // Appending _ and taking the directory yields the folder savePath resolves to:
                // C:\data\ gives C:\data, and a separator is then added back.
                string basePath = Path.GetDirectoryName(Path.GetFullPath(Program.savePath + "_"));
                if (string.IsNullOrEmpty(basePath))
                {
                    return false;
                }
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(Program.savePath + fileName);
                // The length check rejects a name that resolves to the folder itself, and a name
                // like ..\x resolving to C:\x fails the prefix test. Invalid path characters throw
                // and give false.
                return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
