/*
 * Runs a background thread that polls the database for queued e-mail rows, sends each one over
 * SMTP with optional file attachments, and writes the outcome back. The constructor starts the
 * worker at once. Each pass of run asks hasMail for a count, takes one row from sSmsEmail, and
 * lets checkConfig bring the cached settings in mailConfigList up to the row's version. It then
 * loads attachments into _fileList, sends, and records the result with uSmsEmail2x. All database
 * work goes through one SqlDataAccess, whose parameter list is cleared before every call that adds
 * parameters. stop() ends the worker by interrupting it, which is why every wait passes
 * ThreadInterruptedException upward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Net.Mail;
using System.IO;
using dbsx;

namespace EdysServices
{

    class MailSender : IDisposable
    {
        #region vars
        public bool _cancelGetCnf { get; set; }

        /// <summary>
        /// The _last_* fields and the config id and version hold values from the row being
        /// processed; they are overwritten on every pass of run.
        /// </summary>
        int _last_EvrakID;
        int _emlCnfId, _emlCnfVers;
        int _eml_masterid;
        short _last_EvrakTuruID;
        string _last_Evrak_Konu, _last_Tarih, _last_Evrak_No;
        /// <summary>
        /// Attachments of the current message. They are kept until the next message is built or
        /// Dispose runs, and a slot may be null when its file was missing or empty.
        /// </summary>
        Attachment[] _fileList;

        /// <summary>
        /// Settings cache keyed by config id. It is read and written only on the worker thread,
        /// through run and checkConfig.
        /// </summary>
        Dictionary<int, EmailCnf> mailConfigList = new Dictionary<int, EmailCnf>();
        #endregion vars

        SqlDataAccess dbs;
        int emlCnfId;
        public MailSender()
        {
            _cancelGetCnf = false;
            _last_EvrakID = -1;
            _last_EvrakTuruID = -1;

            // dbs must exist before the thread starts, because run uses it on its first pass.
            dbs = new SqlDataAccess();

            mailSender = new Thread(run);
            mailSender.Start();
        }

        /// <summary>
        /// Returns true once mailConfigList holds settings for configID, loading them from sEmlCnf2
        /// unless the cached ConfigVer already equals configVer. It returns false when the
        /// procedure gives back no row or a row without exactly 11 values. Example: the cache holds
        /// version 3 and a row asks for 4, so the settings are reloaded; if the database now
        /// reports 4, the next row asking for 4 is served from the cache.
        /// </summary>
        bool checkConfig(int configID, int configVer)
        {
            WriteLog("checkConfig(" + configID + "," + configVer + ")", false);

            // A failure is retried in this loop, not by a new call, so a long outage does not
            // deepen the stack.
            while (true)
            try
            {
                if (mailConfigList.ContainsKey(configID))
                {
                    if (mailConfigList[configID].ConfigVer == configVer)
                    {
                        WriteLog("checkConfig - mailConfigList[" + configID + "].ConfigVer==" + configVer + " koşulu sağlandığı için pas geçildi.", false);
                        return true;
                    }

                    // The existing-entry and new-entry branches map the 11 columns by the same
                    // positions, so a change to the column list must be made in both.
                    object[] okc = new object[11];
                    dbs.ClearParams();
                    dbs.NewParam("@rid", configID);

                    dbs.GetValues("sEmlCnf2", "SendEmailOn, Emlusername, Emluserpwd, Emladress, Emlserverport, Emlsenderdisplayname, Emltemplate, MaxRetry, EmlHostname, cnfvers, EmlSendssl", ref okc, SQLObjectType.OBJ_PROCEDURE);
                    if (okc != null && okc.Length == 11)
                    {
                        mailConfigList[configID].SendEmailOn = Convert.ToBoolean(okc[0]);
                        mailConfigList[configID].Emlusername = okc[1].ToString();
                        mailConfigList[configID].Emluserpwd = okc[2].ToString();
                        mailConfigList[configID].Emladress = okc[3].ToString();
                        mailConfigList[configID].Emlserverport = Convert.ToInt16(okc[4]);

                        mailConfigList[configID].Emlsenderdisplayname = okc[5].ToString();
                        mailConfigList[configID].Emltemplate = okc[6].ToString();
                        mailConfigList[configID].max_retry = Convert.ToInt16(okc[7]);
                        mailConfigList[configID].EmlHostname = okc[8].ToString();
                        // A null cnfvers is stored as version 0. The stored version comes from the
                        // database, not from configVer, so if the two differ the next call loads
                        // the settings again.
                        mailConfigList[configID].ConfigVer = okc[9] == DBNull.Value ? 0 : Convert.ToInt32(okc[9]);
                        mailConfigList[configID].EmlSendssl = Convert.ToBoolean(okc[10]);
                        okc = null;
                        dbs.ClearParams();

                        WriteLog("checkConfig - mailConfigList[" + configID + "].ConfigVer!=" + configVer + " koşulu sağlandığı bilgiler degistirildi.", false);
                        return true;
                    }

                    WriteLog("Mail Adresi Bilgisi Alma problemi! Prosedur sEmlCnf2 masterID=" + configID, true);
                    dbs.ClearParams();

                    return false;
                }

                object[] oknc = new object[11];
                dbs.ClearParams();
                dbs.NewParam("@rid", configID);

                dbs.GetValues("sEmlCnf2", "SendEmailOn, Emlusername, Emluserpwd, Emladress, Emlserverport, Emlsenderdisplayname, Emltemplate, MaxRetry, EmlHostname, cnfvers, EmlSendssl", ref oknc, SQLObjectType.OBJ_PROCEDURE);
                if (oknc != null && oknc.Length == 11)
                {
                    // A new entry is only created on the first successful load for this id; later
                    // version changes update that entry in place.
                    EmailCnf ea = new EmailCnf();
                    ea.SendEmailOn = Convert.ToBoolean(oknc[0]);
                    ea.Emlusername = oknc[1].ToString();
                    ea.Emluserpwd = oknc[2].ToString();
                    ea.Emladress = oknc[3].ToString();
                    ea.Emlserverport = Convert.ToInt16(oknc[4]);

                    ea.Emlsenderdisplayname = oknc[5].ToString();
                    ea.Emltemplate = oknc[6].ToString();
                    ea.max_retry = Convert.ToInt16(oknc[7]);
                    ea.EmlHostname = oknc[8].ToString();
                    ea.ConfigVer = oknc[9] == DBNull.Value ? 0 : Convert.ToInt32(oknc[9]);
                    ea.EmlSendssl = Convert.ToBoolean(oknc[10]);

                    mailConfigList.Add(configID, ea);
                    oknc = null;

                    WriteLog("checkConfig - mailConfigList[" + configID + "] sistemde olmadiği için bilgiler eklendi.", false);
                    return true;
                }

                WriteLog("Mail Adresi Bilgisi Alma problemi! Prosedur sEmlCnf2 masterID=" + configID, true);
                dbs.ClearParams();

                return false;

            }
            catch (Exception ez)
            {
                WriteLog("checkConfig Exception: " + ez.Message, true);

                // Interruption is passed on so that stop() can end the worker even while this
                // method is retrying.
                if (ez is ThreadInterruptedException)
                    throw ez;
                else
                {
                    WriteLog("DB bağlantı problemi 10sn sonra tekrar denenecek.", true);
                    // Retries every 10 seconds with no limit, so a long outage keeps this call
                    // blocked.
                    Thread.Sleep(10000);
                }
            }
        }

        /// <summary>
        /// Makes a string usable in a mail address. The twelve Turkish letters are mapped to ASCII,
        /// then the string is encoded with the default code page and decoded as ASCII.
        /// </summary>
        string ConvertTRChar(string _value)
        {
            _value = _value.Replace('ç', 'c').Replace('Ç', 'C').Replace('ğ', 'g').Replace('Ğ', 'G').Replace('ö', 'o').Replace('Ö', 'O').Replace('ş', 's').Replace('Ş', 'S').Replace('ü', 'u').Replace('Ü', 'U').Replace('ı', 'i').Replace('İ', 'I');

            // Any byte above 127 decodes as '?', and every '?' then becomes 'x', including a
            // literal '?' in the input. Example: "çiçek?" becomes "cicek?" after the mapping and
            // "cicekx" after this line.
            return System.Text.ASCIIEncoding.ASCII.GetString(System.Text.ASCIIEncoding.Default.GetBytes(_value)).Replace("?", "x");
        }

        /// <summary>
        /// Releases the attachments and the data-access object. The worker thread is not touched
        /// here; stop() is the call that ends it.
        /// </summary>
        public void Dispose()
        {
            if (_fileList != null)
            {
                for (int i = 0; i < _fileList.Length; i++)
                    if (_fileList[i] != null) _fileList[i].Dispose();
                _fileList = null;
            }

            if (dbs != null)
            {
                dbs.Dispose();
                dbs = null;
            }
        }

        Thread mailSender;
        /// <summary>
        /// Interrupt only takes effect when the worker sleeps or waits; run then catches
        /// ThreadInterruptedException and leaves its loop. If the thread is still alive 10 ms later
        /// it is aborted, and any exception from Abort is swallowed.
        /// </summary>
        public void stop()
        {
            mailSender.Interrupt();

            if (mailSender.IsAlive)
            {
                Thread.Sleep(10);
                if (mailSender.IsAlive)
                {
                    try
                    {
                        mailSender.Abort();
                    }
                    catch { }
                }
            }
        }

        public bool isAlive()
        {
            // False both when the thread was never created and when it has already exited.
            return (mailSender != null) && (mailSender.IsAlive);
        }

        /// <summary>
        /// Asks rcSmsEmail for the count of queued rows of table type 2.
        /// </summary>
        bool hasMail()
        {
            dbs.ClearParams();
            dbs.NewParam("@tblType", 2);

            ExType mailCount = dbs.ExcQuery("rcSmsEmail", SQLReturnType.RETURN_VALUE_INT, 1);
            // Mail is reported as waiting only when the call succeeds and the returned count is
            // positive.
            return (mailCount.Success && mailCount.ReturnVal > 0);
        }
        /// <summary>
        /// Gives the text "NULL" for null or DBNull so that debug logging never calls ToString on a
        /// missing value.
        /// </summary>
        string chkObjx(object objx)
        {
            if (objx == DBNull.Value || objx == null)
                return "NULL";
            else return objx.ToString();
        }

        /// <summary>
        /// Worker loop. When nothing is queued it sleeps for wait_send; otherwise it handles
        /// exactly one row per pass and loops again at once. An interrupt ends the loop, and any
        /// other exception is logged and followed by a 60 second pause. Nothing marks the row in
        /// that case, because the update runs only at the end of a normal pass.
        /// </summary>
        public void run()
        {
            WriteLog("MailSender Servisi Başlatıldı", true);

            while (true)
            {
                WriteLog("GoAway Döngüsüne Girildi", false);
                try
                {
                    if (hasMail())
                    {
                        object[] ok = new object[15];

                        bool _info_eml = false;
                        dbs.ClearParams();

                        dbs.NewParam("@tblType", 2);
                        // The 15 values are read by position. Index 3 is the record id used for
                        // every later update, 5 the address, 6 the recipient name, 10 and 11 the
                        // optional subject and body overrides, 12 and 13 the config id and
                        // version, and 14 the info flag.
                        dbs.GetValues("sSmsEmail", "Rid, EvrakID, EvrakTuruID, recordID, record_type, gsmEml, kime, EvrakKonu, EvrakNo, EvrakTarihi, privateSubject, privateBody, cnfid, cnfvers, infox", ref ok, SQLObjectType.OBJ_PROCEDURE);
                        WriteLog("Database'den Bilgi İstemi Yapıldı, Not: Prosedur adı sSmsEmail, Prosedurden" + (ok == null ? "null değer" : (ok.Length + " kadar değer")) + " döndü", false);

                        // A missing row or a different column count skips sending and the update
                        // entirely, and the loop goes on to the next pass.
                        if (ok != null && ok.Length == 15)
                        {
                            if (EdysService.DebugMode)
                            {
                                WriteLog("Prosedurden istenen değer koşuluna girildi: ReturnValue.Length = 15", false);

                                WriteLog("_eml_masterid=" + chkObjx(ok[0]), false);
                                WriteLog("_last_EvrakID=" + chkObjx(ok[1]), false);
                                WriteLog("_last_EvrakTuruID=" + chkObjx(ok[2]), false);
                                WriteLog("_last_Evrak_Konu=" + chkObjx(ok[7]), false);
                                WriteLog("_last_Evrak_No=" + chkObjx(ok[8]), false);
                                WriteLog("_last_Tarih=" + chkObjx(ok[9]), false);
                                WriteLog("_emlCnfId=" + chkObjx(ok[12]), false);
                                WriteLog("_emlCnfVers=" + chkObjx(ok[13]), false);

                            }

                            _eml_masterid = ok[0] == null ? 0 : Convert.ToInt32(ok[0]);
                            _last_EvrakID = ok[1] == null ? 0 : Convert.ToInt32(ok[1]);
                            _last_EvrakTuruID = ok[2] == null ? (short)0 : Convert.ToInt16(ok[2]);
                            _last_Evrak_Konu = ok[7].ToString();
                            _last_Evrak_No = ok[8].ToString();
                            _last_Tarih = ok[9].ToString();
                            // A missing config id falls back to config 1, a missing version to 0.
                            _emlCnfId = ok[12] == null || ok[12] == DBNull.Value ? 1 : Convert.ToInt32(ok[12]);
                            _emlCnfVers = ok[13] == null || ok[13] == DBNull.Value ? 0 : Convert.ToInt32(ok[13]);
                            _info_eml = Convert.ToBoolean(ok[14]);

                            // veritabanındaki mail config bilgilerini kontrol et ve güncelle.
                            // Without its settings the row can't be sent: it is marked failed, so
                            // the rows after it are not held up.
                            if (!checkConfig(_emlCnfId, _emlCnfVers))
                            {
                                dbs.ClearParams();
                                dbs.NewParam("@tblType", 2);
                                dbs.NewParam("@recordID", Convert.ToInt32(ok[3]));
                                dbs.NewParam("@sendErr", true);
                                dbs.NewParam("@xLog", "#Gönderilemedi");
                                dbs.NewParam("@cnfId", _emlCnfId);
                                dbs.ExcQuery("uSmsEmail2x", SQLReturnType.RETURN_VALUE_NO, 1);
                                continue;
                            }

                            // The previous message's attachments are released first, so their
                            // streams are freed. This also means a message that loads no files
                            // never carries the last message's attachments.
                            if (_fileList != null)
                            {
                                if (_fileList.Length > 0)
                                    for (int i = 0; i < _fileList.Length; i++)
                                    {
                                        if (_fileList[i] != null)
                                            _fileList[i].Dispose();
                                        _fileList[i] = null;
                                    }


                                _fileList = null;
                            }

                            // An info mail carries the document's files only when
                            // info_eml_incAtt is set.
                            if (!_info_eml || EdysService.info_eml_incAtt)
                            {
                                DataTable dta = new DataTable();

                                // The check above already lets an info mail in only with
                                // info_eml_incAtt, so the else runs here.
                                if (_info_eml && !EdysService.info_eml_incAtt) dta = null;
                                else
                                {
                                    // Loads the attachment list for the document, record and
                                    // document type. Each row needs two columns: column 0 is the
                                    // attachment name and column 1 the file path.
                                    dbs.FillObj(ref dta, "sSmsEmail2xFiles", "", false, new NewSqlParam[] {
                                        new NewSqlParam("@EvrakID", System.Data.SqlDbType.Int, _last_EvrakID),
                                        new NewSqlParam("@rcid", System.Data.SqlDbType.Int, Convert.ToInt32(ok[3])),
                                        new NewSqlParam("@rc_type", System.Data.SqlDbType.TinyInt, _last_EvrakTuruID) });

                                    WriteLog("Database den Bilgi istemi Yapıldı, Not: Prosedur adı sSmsEmail2xFiles, Prosedurden " + (dta == null ? "null değer" : dta.Rows.Count + " kadar değer") + " döndü", false);

                                    if (dta != null && dta.Rows.Count > 0 && dta.Columns.Count == 2)
                                    {
                                        WriteLog("Dosya ekleri var. Ekler hazirlaniyor.", false);

                                        // The array has one slot per row, and i advances even for
                                        // skipped rows. Missing files therefore leave null slots,
                                        // which are skipped when the attachments are added to the
                                        // message and when they are disposed.
                                        _fileList = new Attachment[dta.Rows.Count];

                                        int i = 0;
                                        foreach (DataRow dr in dta.Rows)
                                        {
                                            // The path is built by plain concatenation onto
                                            // EDir.FullName, with no separator added.
                                            if (dr[1] != DBNull.Value && File.Exists(EdysService.EDir.FullName + dr[1].ToString()))
                                            {
                                                byte[] _d = File.ReadAllBytes(EdysService.EDir.FullName + dr[1].ToString());

                                                if (_d != null && _d.Length > 0)
                                                {
                                                    // The buffer is passed by ref, so it is checked
                                                    // again afterward before an attachment is made from
                                                    // it.
                                                    fscls.ixfx.ixd(ref _d);

                                                    if (_d != null && _d.Length > 0)
                                                        _fileList[i] = new Attachment(new MemoryStream(_d), ConvertTRChar(dr[0].ToString()), System.Net.Mime.MediaTypeNames.Application.Octet);
                                                }
                                            }
                                            i++;
                                        }
                                    }

                                    if (dta != null)
                                    {
                                        dta.Dispose();
                                        dta = null;
                                    }
                                }
                            }

                            // An override is used only when its text is longer than one character;
                            // DBNull gives an empty string, so it falls back to the document
                            // subject or the config template.
                            string _Evrak_Konu = _last_Evrak_Konu, _email = mailConfigList[_emlCnfId].Emltemplate;

                            if (ok[10].ToString().Length > 1) _Evrak_Konu = ok[10].ToString();
                            if (ok[11].ToString().Length > 1) _email = ok[11].ToString();

                            // Placeholders are filled from the row. %evrakkonu always uses the
                            // document subject, even when a subject override is set. Example: a
                            // template "Doc %evrakno" with document number 42 gives "Doc 42".
                            string _mailBody = _email
                                .Replace("%adisoyadi", ok[6].ToString())
                                .Replace("%evrakkonu", _last_Evrak_Konu)
                                .Replace("%evraktarih", _last_Tarih)
                                .Replace("%evrakno", _last_Evrak_No);

                            string sResult = string.Empty;

                            // Only the addresses pass through ConvertTRChar; display names keep
                            // their original letters. An address that MailAddress rejects throws
                            // into the outer catch, so the row is left without an update.
                            MailAddress to = new MailAddress(ConvertTRChar(ok[5].ToString()), ok[6].ToString());
                            MailAddress from = new MailAddress(ConvertTRChar(mailConfigList[_emlCnfId].Emladress), mailConfigList[_emlCnfId].Emlsenderdisplayname);

                            MailMessage msg = new MailMessage();
                            msg.From = from;
                            msg.To.Add(to);
                            msg.Body = _mailBody;
                            msg.Subject = _Evrak_Konu;

                            if (_fileList != null && _fileList.Length > 0)
                                foreach (Attachment att in _fileList)
                                    if (att != null && att.ContentStream != null)
                                    {
                                        msg.Attachments.Add(att);
                                    }

                            if (EdysService.DebugMode)
                            {
                                // The password is masked in this log line.
                                WriteLog("email config > host: " + mailConfigList[_emlCnfId].EmlHostname + " port:" +
                                    mailConfigList[_emlCnfId].Emlserverport + " username:" + mailConfigList[_emlCnfId].Emlusername +
                                    " pwd:***" + " ssl:" + mailConfigList[_emlCnfId].EmlSendssl +
                                    " from:" + from.Address + " DisplayName: " + from.DisplayName + " to:" + to.Address +
                                    " DisplayName: " + to.DisplayName, false);
                            }

                            // The SmtpClient is disposed after each send, so every message opens
                            // its own connection with the current settings.
                            using (SmtpClient smtp = new SmtpClient(mailConfigList[_emlCnfId].EmlHostname, mailConfigList[_emlCnfId].Emlserverport))
                            {
                                smtp.EnableSsl = mailConfigList[_emlCnfId].EmlSendssl;
                                smtp.Credentials = new System.Net.NetworkCredential(mailConfigList[_emlCnfId].Emlusername, mailConfigList[_emlCnfId].Emluserpwd);
                                try
                                {
                                    smtp.Send(msg);
                                    WriteLog("Mail Gönderildi RID:" + ok[3] + " ; E-Posta:" + ok[5], false);
                                    sResult = "Gonderildi";
                                }
                                catch (Exception ex1)
                                {
                                    WriteLog("smtp.Send(msg) > " + ex1.Message, true);
                                    // An interrupt during sending must still stop the worker, so
                                    // it is rethrown instead of being recorded as a send error.
                                    if (ex1 is ThreadInterruptedException)
                                        throw ex1;
                                    else
                                        sResult = "#" + ex1.Message;
                                }
                            }

                            // This guard keeps Substring(0, 1) below from failing on an empty
                            // string.
                            if (sResult == "")
                                sResult = "#";

                            // A result counts as failed if it starts with '#' or is longer than 15
                            // characters. The success text "Gonderildi" is 10 characters and
                            // passes.
                            if (sResult.Substring(0, 1) == "#" || sResult.Length > 15)
                            {
                                WriteLog("SmsService.GoAway.SendEmail E-Posta Gönderi Başarısız " + sResult + " ; RID:" + ok[3] + " ; E-Posta:" + ok[5], true);
                            }

                            dbs.ClearParams();
                            dbs.NewParam("@tblType", 2);
                            dbs.NewParam("@recordID", Convert.ToInt32(ok[3]));

                            // On failure the stored log text is the fixed "#Gönderilemedi" rather
                            // than the exception message; on success the result text itself is
                            // stored.
                            if (sResult.Substring(0, 1) == "#" || sResult.Length > 15)
                            {
                                dbs.NewParam("@sendErr", true);
                                dbs.NewParam("@xLog", "#Gönderilemedi");
                            }
                            else
                            {
                                dbs.NewParam("@sendErr", false);
                                dbs.NewParam("@xLog", sResult);
                            }

                            dbs.NewParam("@cnfId", _emlCnfId);
                            dbs.ExcQuery("uSmsEmail2x", SQLReturnType.RETURN_VALUE_NO, 1);
                        }
                        ok = null;
                    }
                    else Thread.Sleep(EdysService.wait_send);
                }
                catch (Exception ex)
                {
                    // ThreadInterruptedException reaches here from any rethrowing wait or send and
                    // ends the thread.
                    if (ex is ThreadInterruptedException)
                    {
                        WriteLog("Bilgi: Servis Durdurulmak istendiği için Mail Gönderme Servisi durduruldu.", true);
                        break;
                    }

                    WriteLog("Onemli ic hata: run() > " + ex.Message + "\r\nMail Gönderme Servisi 1 dk sonra tekrar başlıyacak. sSmsEmail  proc bakilabilir !", true);
                    Thread.Sleep(60000);
                }
            }

        }

        /// <summary>
        /// Messages not flagged as exceptions are written only in DebugMode. Entries are appended
        /// to one file per month and year in ExcDir.
        /// </summary>
        public void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return;

            bool _ok = false;
            int _retry = 0;

            string _logDosya = EdysService.ExcDir.FullName + "MailSender_" + DateTime.Today.Date.ToString("MMyy") + ".txt";

            // A write is tried up to 3 times with 100 ms pauses between tries; after the third
            // failure the message is dropped without notice.
            while (! _ok && _retry < 3)
            {
                try
                {
                    using (StreamWriter io = new StreamWriter(_logDosya, true, Encoding.GetEncoding(28599)))
                    {
                        io.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                        io.Close();
                    }

                    _ok = true;
                }
                catch (Exception ex)
                {
                    // Interruption is rethrown here, and from the pause below, so that logging
                    // never swallows a stop request.
                    if (ex is ThreadInterruptedException)
                        throw ex;

                    _retry++;
                    try
                    {
                        Thread.Sleep(100);
                    }
                    catch (ThreadInterruptedException ex1)
                    {
                        throw ex1;
                    }
                }
            }
        }

    }
}
