/*
 * Serves one remote-control request per TCP connection. The constructor starts a thread that runs
 * run. run reads a '#'-terminated UTF-8 message with recvMessage and compares its user name and
 * password with EdysService. It then carries out a status, start, stop or restart command on the
 * static EdysService flags. A request that is handled without an exception gets one reply through
 * sendMessage, as "True|text#" or "False|text#", and the connection is closed afterwards.
 * xSendPackage carries the parsed request and xRecvPackage the reply; the only state shared beyond
 * one connection is the static members of EdysService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Data;



namespace EdysServices
{
    /// <summary>
    /// Owns one accepted connection for its whole life. Constructing the object is enough to handle
    /// the connection, because the work runs on its own thread.
    /// </summary>
    class ServiceClient
    {
        /// <summary>
        /// The accepted connection. run reads from and writes to its stream and closes it once the
        /// single request is done, so it is not usable after being passed in.
        /// </summary>
        private TcpClient tcpClient
        {
            get;
            set;
        }

        /// <summary>
        /// Worker thread made by the constructor; it runs run once and ends when run returns or
        /// rethrows.
        /// </summary>
        private Thread serviceClient
        {
            get;
            set;
        }

        /// <summary>
        /// Handling starts before the constructor returns, so run may already be blocked reading
        /// when the caller gets the object. The thread is not marked as background, so by .NET
        /// default it keeps the process alive until run finishes.
        /// </summary>
        public ServiceClient(TcpClient tcpClient)
        {

            this.tcpClient = tcpClient;

            serviceClient = new Thread(new ThreadStart(run));

            serviceClient.Start();
        }

        /// <summary>
        /// Handles exactly one request: read, check credentials, dispatch on the first word of the
        /// command, reply, close. The first word is matched ignoring case, but the second word (a
        /// service name or "all") must match exactly. For example, "STATUS EdysFax" works, while
        /// "status edysfax" gets the "Servis bulunamadı" reply.
        /// </summary>
        public void run()
        {
            try
            {

                // Blocks until a '#' arrives or the peer ends the stream; null means the message
                // did not split into exactly three '|'-separated parts.
                xSendPackage xp = recvMessage(tcpClient.GetStream());

                // A message that is not user|pass|cmd gets the refusal.
                if (xp != null && xp.username == EdysService.username && xp.password == EdysService.password)
                {

                    // Split(' ') keeps empty entries, so repeated spaces shift the words. For
                    // example, "status  all" yields "status", "" and "all", and the empty second
                    // word matches no service.
                    String[] splt = xp.cmd.Split(' ');

                    // Only reads flags, apart from the debug sub-command. Each single service name
                    // answers "1" or "0" from one EdysService flag.
                    if (splt.Length > 0 && splt[0].ToLower() == "status")
                    {

                        // Reports all ten flags in one reply, each as Name=1 or Name=0 joined by
                        // ';', e.g. "EdysBackup=1;EdysMailSender=0;...". DebugMode is not part of
                        // this list, and EdysJConverter reports DocConverterOn.
                        if (splt.Length > 1 && splt[1] == "all")
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysBackup=" + (EdysService.BackupOn ? "1" : "0")
                                + ";EdysMailSender=" + (EdysService.MailSenderOn ? "1" : "0")
                                + ";EdysSmsSender=" + (EdysService.SmsSenderOn ? "1" : "0")
                                + ";EdysMailReceiver=" + (EdysService.MailReceiverOn ? "1" : "0")
                                + ";EdysLiquidation=" + (EdysService.LiquidationOn ? "1" : "0")
                                + ";EdysIndex=" + (EdysService.IndexOn ? "1" : "0")
                                + ";EdysJConverter=" + (EdysService.DocConverterOn ? "1" : "0")
                                + ";EdysImzaController=" + (EdysService.ImzaControllerOn ? "1" : "0")
                                + ";EdysFax=" + (EdysService.FaxOn ? "1" : "0")
                                + ";EdysImzaTakip=" + (EdysService.ImzaTakipOn ? "1" : "0")));
                        else
                            if (splt.Length > 1 && splt[1] == "EdysBackup")
                                sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.BackupOn ? "1" : "0"));
                            else
                                if (splt.Length > 1 && splt[1] == "EdysMailSender")
                                    sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.MailSenderOn ? "1" : "0"));
                                else
                                    if (splt.Length > 1 && splt[1] == "EdysSmsSender")
                                        sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.SmsSenderOn ? "1" : "0"));
                                    else
                                        if (splt.Length > 1 && splt[1] == "EdysMailReceiver")
                                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.MailReceiverOn ? "1" : "0"));
                                        else
                                            if (splt.Length > 1 && splt[1] == "EdysLiquidation")
                                                sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.LiquidationOn ? "1" : "0"));
                                            else
                                                if (splt.Length > 1 && splt[1] == "EdysIndex")
                                                    sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.IndexOn ? "1" : "0"));
                                                else
                                                    if (splt.Length > 1 && splt[1] == "EdysJConverter")
                                                        sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.DocConverterOn ? "1" : "0"));
                                                    else
                                                        if (splt.Length > 1 && splt[1] == "EdysImzaController")
                                                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.ImzaControllerOn ? "1" : "0"));
                                                        else
                                                            if (splt.Length > 1 && splt[1] == "EdysImzaTakip")
                                                                sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.ImzaTakipOn ? "1" : "0"));
                                                            else
                                                                if (splt.Length > 1 && splt[1] == "EdysFax")
                                                                    sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.FaxOn ? "1" : "0"));
                                                                else
                                                                    if (splt.Length > 1 && splt[1].ToLower() == "debug")
                                                                    {
                                                                        // With a third word, the debug sub-command sets
                                                                        // DebugMode; without one, it reports it. Unlike the
                                                                        // service names, "debug" itself is matched ignoring
                                                                        // case.
                                                                        if (splt.Length > 2)
                                                                        {
                                                                            bool tmp = false;

                                                                            // Boolean.TryParse accepts "true" or "false" in any
                                                                            // letter case. So "status debug TRUE" turns it on,
                                                                            // while "status debug 1" fails, gets a False reply
                                                                            // and leaves DebugMode unchanged.
                                                                            if (Boolean.TryParse(splt[2], out tmp))
                                                                            {
                                                                                // DebugMode changes only on a parsed value, and the
                                                                                // reply echoes the new state.
                                                                                EdysService.DebugMode = tmp;
                                                                                sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "Debug modu " + (tmp ? "aktif" : "pasif")));
                                                                            }
                                                                            else
                                                                                sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Debug için geçersiz komut"));
                                                                        }
                                                                        else
                                                                        {
                                                                            // Same "1"/"0" form as the service flags.
                                                                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, EdysService.DebugMode ? "1" : "0"));
                                                                        }
                                                                    }
                                                                    else
                                                                        sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Servis bulunamadı"));
                    }
                    else if (splt.Length > 0 && splt[0].ToLower() == "start")
                    {
                        // start all sets the same ten On flags that status all reports. The reply
                        // is sent right after the flags are written.
                        if (splt.Length > 1 && splt[1] == "all")
                        {
                            EdysService.BackupOn = true;
                            EdysService.MailSenderOn = true;
                            EdysService.SmsSenderOn = true;
                            EdysService.MailReceiverOn = true;
                            EdysService.DocConverterOn = true;
                            EdysService.ImzaTakipOn = true;
                            EdysService.ImzaControllerOn = true;
                            EdysService.LiquidationOn = true;
                            EdysService.IndexOn = true;
                            EdysService.FaxOn = true;

                            // One reply covers all ten flags.
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "Tüm servisler başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysBackup")
                        {
                            EdysService.BackupOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysBackup servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysMailSender")
                        {
                            EdysService.MailSenderOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysMailSender servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysSmsSender")
                        {
                            EdysService.SmsSenderOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysSmsSender servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysMailReceiver")
                        {
                            EdysService.MailReceiverOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysMailReceiver servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysLiquidation")
                        {
                            EdysService.LiquidationOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysLiquidation servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysIndex")
                        {
                            EdysService.IndexOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysIndex servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysJConverter")
                        {
                            // The name EdysJConverter maps to the DocConverterOn flag, here and in
                            // stop and status.
                            EdysService.DocConverterOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysJConverter servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysImzaController")
                        {
                            EdysService.ImzaControllerOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysImzaController servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysImzaTakip")
                        {
                            EdysService.ImzaTakipOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysImzaTakip servisi başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysFax")
                        {
                            EdysService.FaxOn = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysFax servisi başlatıldı."));
                        }
                        else
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Servis bulunamadı"));
                    }
                    else if (splt.Length > 0 && splt[0].ToLower() == "stop")
                    {

                        // stop mirrors start and clears the same flags. An unknown name changes
                        // nothing and gets the not-found reply.
                        if (splt.Length > 1 && splt[1] == "all")
                        {
                            EdysService.BackupOn = false;
                            EdysService.MailSenderOn = false;
                            EdysService.SmsSenderOn = false;
                            EdysService.MailReceiverOn = false;
                            EdysService.DocConverterOn = false;
                            EdysService.ImzaTakipOn = false;
                            EdysService.ImzaControllerOn = false;
                            EdysService.LiquidationOn = false;
                            EdysService.IndexOn = false;
                            EdysService.FaxOn = false;

                            // As with start all, one reply covers all ten flags.
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "Tüm servisler durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysBackup")
                        {
                            EdysService.BackupOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysBackup servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysMailSender")
                        {
                            EdysService.MailSenderOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysMailSender servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysSmsSender")
                        {
                            EdysService.SmsSenderOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysSmsSender servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysMailReceiver")
                        {
                            EdysService.MailReceiverOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysMailReceiver servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysLiquidation")
                        {
                            EdysService.LiquidationOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysLiquidation servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysIndex")
                        {
                            EdysService.IndexOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysIndex servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysJConverter")
                        {
                            EdysService.DocConverterOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysJConverter servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysImzaController")
                        {
                            EdysService.ImzaControllerOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysImzaController servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysImzaTakip")
                        {
                            EdysService.ImzaTakipOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysImzaTakip servisi durduruldu."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysFax")
                        {
                            EdysService.FaxOn = false;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysFax servisi durduruldu."));
                        }
                        else
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Servis bulunamadı"));



                    }
                    else if (splt.Length > 0 && splt[0].ToLower() == "restart")
                    {
                        // restart sets the separate Reset flags, and this branch writes no On
                        // flag. So restart does not turn on a service that stop turned off.
                        if (splt.Length > 1 && splt[1] == "all")
                        {
                            EdysService.BackupReset = true;
                            EdysService.MailSenderReset = true;
                            EdysService.SmsSenderReset = true;
                            EdysService.MailReceiverReset = true;
                            EdysService.JConverterReset = true;
                            EdysService.ImzaTakipReset = true;
                            EdysService.ImzaControllerReset = true;
                            EdysService.LiquidationReset = true;
                            EdysService.IndexReset = true;
                            EdysService.FaxReset = true;

                            // One reply covers all ten Reset flags.
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "Tüm servisler yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysBackup")
                        {
                            EdysService.BackupReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysBackup servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysMailSender")
                        {
                            EdysService.MailSenderReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysMailSender servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysSmsSender")
                        {
                            EdysService.SmsSenderReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysSmsSender servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysMailReceiver")
                        {
                            EdysService.MailReceiverReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysMailReceiver servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysLiquidation")
                        {
                            EdysService.LiquidationReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysLiquidation servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysIndex")
                        {
                            EdysService.IndexReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysIndex servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysJConverter")
                        {
                            // For restart, EdysJConverter maps to JConverterReset rather than to a
                            // DocConverter-named flag.
                            EdysService.JConverterReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysJConverter servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysImzaController")
                        {
                            EdysService.ImzaControllerReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysImzaController servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysImzaTakip")
                        {
                            EdysService.ImzaTakipReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysImzaTakip servisi yeniden başlatıldı."));
                        }
                        else if (splt.Length > 1 && splt[1] == "EdysFax")
                        {
                            EdysService.FaxReset = true;
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(true, "EdysFax servisi yeniden başlatıldı."));
                        }
                        else
                            sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Servis bulunamadı"));
                    }
                    else
                        sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Komut Geçersiz"));


                }
                else
                    sendMessage(tcpClient.GetStream(), new xRecvPackage(false, "Kullanıcı adı ve/veya parola yalnış"));

            }
            catch (Exception ex)
            {
                // Thread interrupts are rethrown so the thread ends at once, which also leaves run
                // before the close below. Every other exception goes to dbsx.DbaException.WriteExc
                // with the method name, -1, its message and an empty string. If the failure came
                // before sendMessage, the client gets no reply.
                if (ex is ThreadInterruptedException)
                    throw ex;
                dbsx.DbaException.WriteExc("ServiceClient.run", -1, ex.Message, "");
            }

            // Closing has its own try so a failure here does not escape the thread; as above, only
            // an interrupt is let through.
            try
            {
                // The connection ends after its one reply, so each command needs a new connection.
                tcpClient.Close();
            }
            catch (Exception ex)
            {
                if (ex is ThreadInterruptedException)
                    throw ex;
            }
        }

        /// <summary>
        /// Reads one byte at a time, so nothing after the '#' terminator is taken from the stream.
        /// Splitting raw bytes on '#' before decoding works for UTF-8, because byte 0x23 never
        /// occurs inside a multi-byte character. If the peer closes first, whatever arrived is
        /// parsed as the whole message.
        /// </summary>
        public xSendPackage recvMessage(NetworkStream networkStream)
        {

            int nextchar = 0;
            List<byte> _bytesS = new List<byte>();

            // ReadByte returns 0–255 for data, so -1 can only mean end of stream; the int is
            // compared with the char '#' by its numeric value.
            while ((nextchar = networkStream.ReadByte()) != '#' && nextchar != -1)
            {
                _bytesS.Add((byte)nextchar);
            }

            // An empty byte list decodes to an empty string, which then fails the three-part check
            // below.
            string msg = UTF8Encoding.UTF8.GetString(_bytesS.ToArray());

            // "admin|secret|status all" gives user "admin", password "secret" and command "status
            // all". A '|' inside any field gives more than three parts, and an empty message gives
            // one part, so both return null.
            string[] sp = msg.Split('|');

            if (sp.Length != 3)
                return null;

            return new xSendPackage(sp[0], sp[1], sp[2]);
        }

        /// <summary>
        /// Writes "True|" or "False|" (from bool.ToString), then the text, then a '#' terminator.
        /// '#' and '|' are stripped from the text so it cannot end the reply early or add a field;
        /// e.g. (false, "a|b#c") is sent as "False|abc#".
        /// </summary>
        public void sendMessage(NetworkStream networkStream, xRecvPackage xp)
        {
            // The text is cleaned before the terminator is appended, so the final '#' is the only
            // one in the reply.
            byte[] msgBytes = UTF8Encoding.UTF8.GetBytes(xp.isOK.ToString() + '|' + xp.msg.Replace("#", "").Replace("|", "") + '#');

            // The whole reply goes out in one Write, with the terminator as its last byte.
            networkStream.Write(msgBytes, 0, msgBytes.Length);
        }

    }

    /// <summary>
    /// Request parsed by recvMessage: user name, password and command text, in the order they
    /// appear on the wire.
    /// </summary>
    class xSendPackage
    {
        public string username { get; set; }
        public string password { get; set; }
        public string cmd { get; set; }
        /// <summary>
        /// Receives the three split parts in order: sp[0], sp[1], sp[2].
        /// </summary>
        public xSendPackage(string username, string password, string cmd)
        {
            this.username = username;
            this.password = password;
            this.cmd = cmd;
        }

        /// <summary>
        /// Leaves all three properties null.
        /// </summary>
        public xSendPackage()
        {
        }

    }

    /// <summary>
    /// Reply for sendMessage: isOK becomes the leading True/False field and msg the text after the
    /// '|'.
    /// </summary>
    class xRecvPackage
    {
        public bool isOK { get; set; }
        public String msg { get; set; }

        /// <summary>
        /// Leaves isOK false and msg null.
        /// </summary>
        public xRecvPackage()
        {

        }

        /// <summary>
        /// msg must not be null when the reply is sent, since sendMessage calls Replace on it.
        /// </summary>
        public xRecvPackage(bool isOK, String msg)
        {
            this.isOK = isOK;
            this.msg = msg;
        }
    }
}
