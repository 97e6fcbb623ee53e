/*
 * Runs a background worker that keeps asking the database for a pending SMS row, builds its text,
 * sends it through sendSms.smsFnc.sndSMS and writes the outcome back. The constructor creates the
 * dbsx.SqlDataAccess and starts the thread at once, and GoAway loops until an interrupt from
 * stop() ends it. Send settings live in the static SmsCnf properties. getxCNF reloads them
 * whenever a row names a different config id or version than the cached pair. WriteLog appends to
 * a monthly text file and passes thread interrupts on, so a shutdown still reaches the loop.
 */
using System;
using System.Text;
using System.Threading;

namespace EdysServices
{
    class SmsSender : IDisposable
    {

        private Thread smsSender { get; set; }
        /// <summary>
        /// Rid of the last row whose document fields were cached; 0 until the first row arrives.
        /// </summary>
        int _sms_masterid;
        /// <summary>
        /// Id and version of the config currently loaded into SmsCnf, starting at 1 and 0; a row
        /// whose cnfid or cnfvers differs from this pair triggers a reload.
        /// </summary>
        int _smsCnfId;
        int _smsCnfVers;
        /// <summary>
        /// Document fields cached from the row that last changed _sms_masterid, reused for later
        /// rows with the same Rid.
        /// </summary>
        int _last_EvrakID;
        short _last_EvrakTuruID;
        string _last_Evrak_Konu;
        string _last_Tarih;
        string _last_Evrak_No;
        dbsx.SqlDataAccess dbs;
        /// <summary>
        /// Config id requested for the next getxCNF call; it is copied into _smsCnfId only after a
        /// successful load.
        /// </summary>
        int smsCnfId;
        /// <summary>
        /// Releases only the database access object. Call stop() first, because the worker loop
        /// keeps using dbs and would then hit null on every pass.
        /// </summary>
        public void Dispose()
        {
            if (dbs != null)
            {
                dbs.Dispose();
                dbs = null;
            }
        }
        public SmsSender()
        {
            _sms_masterid = 0;
            _smsCnfId = 1;
            _smsCnfVers = 0;
            _last_EvrakID = -1;
            _last_EvrakTuruID = -1;
            dbs = new dbsx.SqlDataAccess();
            smsCnfId = 1;
            // GoAway takes an object parameter, so this is a parameterized thread; Start() without
            // an argument hands it null.
            smsSender = new Thread(GoAway);
            smsSender.Start();
        }
        public void stop()
        {
            // Interrupt only takes effect when the worker sleeps or blocks. If it is still alive
            // 10 ms later, Abort is tried and any exception from it is swallowed.
            smsSender.Interrupt();
            if (smsSender.IsAlive)
            {
                Thread.Sleep(10);
                if (smsSender.IsAlive)
                {
                 
                        try
                        {
                            smsSender.Abort();
                        }
                        catch { }
                  
                }
            }
            
        }
        public bool isAlive()
        {
            // Reports false when the thread was never created.
            if (smsSender == null)
                return false;
            else
                return smsSender.IsAlive;
        }
        public void GoAway(object stateObject)
        {
            while (true)
            {
                WriteLog("GoAway Döngüsüne Girildi", false);
                try
                {
                    object[] oValues;

                    dbs.ClearParams();
                    dbs.NewParam("@tblType", 1);
                    // Only a positive integer return from rcSmsEmail leads to fetching a row;
                    // otherwise the else branch below sleeps before polling again.
                    dbsx.ExType queryr = dbs.ExcQuery("rcSmsEmail", dbsx.SQLReturnType.RETURN_VALUE_INT, 1);
                    if (queryr.Success && queryr.ReturnVal > 0)
                    {
                        WriteLog("rcSmsEmail prosedürü başarılı şekide çalıştırıldı", false);
                        // The 15 slots are filled by position in the order of the column list
                        // passed to GetValues, so indexes below depend on that order.
                        oValues = new object[15];//Rid, EvrakID, EvrakTuruID, recordID, record_type, gsmEmail, kime, EvrakKonu, EvrakNo, EvrakTarihi, privateSubject, privateBody, cnfid, cnfvers, infox
                        dbs.ClearParams();
                        dbs.NewParam("@tblType", 1);
                        // Passes the id of the config already loaded.
                        dbs.NewParam("@lastcnf", _smsCnfId);
                        dbs.GetValues("sSmsEmail", "Rid, EvrakID, EvrakTuruID, recordID, record_type, gsmEml, kime, EvrakKonu, EvrakNo, EvrakTarihi, privateSubject, privateBody, cnfid, cnfvers, infox", ref oValues);

                        WriteLog("Database'den Bilgi İstemi Yapıldı, Not: Prosedur adı sSmsEmail, Prosedurden" + ((oValues == null) ? "null değer" : oValues.Length + " kadar değer") + " döndü", false);
                        // A row is handled only when exactly 15 values come back; otherwise the
                        // loop polls again straight away without sleeping.
                        if (oValues != null && oValues.Length == 15)
                        {
                            WriteLog("Prosedurden istenen değer koşuluna girildi", false);
                            // Document subject, number and date are refreshed only when Rid
                            // changes, so rows sharing a Rid reuse the values cached from the
                            // first of them.
                            if (Convert.ToInt32(oValues[0]) != _sms_masterid)
                            {
                                _sms_masterid = Convert.ToInt32(oValues[0]);
                                _last_EvrakID = Convert.ToInt32(oValues[1]);
                                _last_EvrakTuruID = Convert.ToInt16(oValues[2]);
                                _last_Evrak_Konu = oValues[7].ToString();
                                _last_Evrak_No = oValues[8].ToString();
                                _last_Tarih = oValues[9].ToString();
                            }
                            // For example, if the cache holds id 1, version 0 and a row carries
                            // cnfid 1, cnfvers 3, the config is reloaded. When cnfid is 0, getxCNF
                            // does nothing and the old settings stay.
                            if (Convert.ToInt32(oValues[12]) != _smsCnfId || Convert.ToInt32(oValues[13]) != _smsCnfVers)
                            {
                                smsCnfId = Convert.ToInt32(oValues[12]);
                                getxCNF();
                            }
                            // A non-blank privateBody (index 11) is sent as it is. Otherwise
                            // Smstemplate is used with %adisoyadi taken from the kime column
                            // (index 6) and the other placeholders taken from the cached document
                            // fields.
                            String strTemplate = ((!oValues[11].ToString().Trim().Equals("")) ? oValues[11].ToString() : EdysServices.SmsCnf.Smstemplate.Replace("%adisoyadi", oValues[6].ToString()).Replace("%evrakkonu", _last_Evrak_Konu).Replace("%evraktarih", _last_Tarih).Replace("%evrakno", _last_Evrak_No));
                            String sResult = "";


                            // The recipient comes from index 5, or an empty string if null, and
                            // the credentials and sender come from SmsCnf. The trimmed reply
                            // decides success below.
                            sResult = (sendSms.smsFnc.sndSMS(((oValues[5] == null) ? "" : oValues[5].ToString()), strTemplate, EdysServices.SmsCnf.Smsusername, EdysServices.SmsCnf.Smsuserpwd, EdysServices.SmsCnf.Smspostadress, EdysServices.SmsCnf.Orginator, "06001")).Trim();
                            WriteLog("sResult=" + sResult, false);
                            // An empty reply becomes "#", which counts as a failure and keeps the
                            // Substring(0, 1) check below from failing on an empty string.
                            if (sResult == "")
                                sResult = "#";
                            // A reply starting with "#" or longer than 15 characters is a failure.
                            // For example, "12345" is taken as a message id, while a 20-character
                            // error text is logged with the record id and number.
                            if (sResult.StartsWith("#") || sResult.Length > 15)
                                dbsx.DbaException.WriteExc("SmsService.GoAway.SendSms", -1, "Sms Gönderi Başarısız", sResult + " ; RID:" + ((oValues[3] == null) ? "" : oValues[3].ToString()) + " ; GSM:" + ((oValues[5] == null) ? "" : oValues[5].ToString()));
                            // The outcome is always written back through uSmsEmail2x, keyed by
                            // recordID (index 3), so the row is marked whether sending worked or
                            // not.
                            dbs.ClearParams();
                            dbs.NewParam("@tblType", 1);
                            dbs.NewParam("@recordID", Convert.ToInt32(oValues[3]));
                            if (sResult.Substring(0, 1) == "#" || sResult.Length > 15)
                            {
                                dbs.NewParam("@sendErr", true);
                                dbs.NewParam("@xLog", "#Gönderilemedi");
                            }
                            else
                            {
                                dbs.NewParam("@sendErr", false);
                                // On success the reply is stored as the log text, for example
                                // "ID:12345".
                                dbs.NewParam("@xLog", "ID:" + sResult);
                            }
                            dbs.NewParam("@cnfId", _smsCnfId);
                            dbs.ExcQuery("uSmsEmail2x", dbsx.SQLReturnType.RETURN_VALUE_NO, 1);
                        }
                    }
                    else
                        Thread.Sleep(EdysService.wait_send);
                }
                catch (Exception ex)
                {
                    // An interrupt from stop() surfaces here from a sleep or from WriteLog, which
                    // rethrows it, and it ends the loop.
                    if (ex is ThreadInterruptedException)
                    {
                        WriteLog("Bilgi: Servis Durdurulmak istendiği için Sms Gönderme Servisi durduruldu.", true);
                        break;
                    }
                    else
                    {
                        // Any other error is logged and the loop waits one minute before retrying;
                        // an interrupt during that wait also ends the loop.
                        WriteLog("Önemli iç hata: " + ex.Message + "\r\nSms Gönderme Servisi 1 dk sonra tekrar başlıyacak", true);
                        try
                        {
                            Thread.Sleep(60000);
                        }
                        catch (ThreadInterruptedException e)
                        {
                            if (e is ThreadInterruptedException)
                            {
                                break;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Loads the config row for smsCnfId and copies its eleven values, by position in the
        /// column list, into SmsCnf and _smsCnfVers.
        /// </summary>
        private void getxCNF()
        {
            if (smsCnfId != 0)
            {
                object[] oValues = new object[11];
                dbs.ClearParams();
                dbs.NewParam("@rid", smsCnfId);
                dbs.GetValues("sSmsCnf1", "SendSmsOn, Smsusername, Smsuserpwd, Smspostadress, Smsminamount, Smstemplate, Smstemplate2, SendSmsOn2, MaxRetry, cnfvers, Orginator", ref oValues);
                if (oValues != null && oValues.Length == 11)
                {
                    EdysServices.SmsCnf.SendSmsOn = Convert.ToBoolean(oValues[0]);
                    EdysServices.SmsCnf.Smsusername = oValues[1].ToString();
                    EdysServices.SmsCnf.Smsuserpwd = oValues[2].ToString();
                    EdysServices.SmsCnf.Smspostadress = oValues[3].ToString();
                    EdysServices.SmsCnf.Smsminamount = Convert.ToInt16(oValues[4]);
                    EdysServices.SmsCnf.Smstemplate = oValues[5].ToString();
                    EdysServices.SmsCnf.Smstemplate2 = oValues[6].ToString();
                    EdysServices.SmsCnf.SendSmsOn2 = Convert.ToBoolean(oValues[7]);
                    EdysServices.SmsCnf.max_retry = Convert.ToInt16(oValues[8]);
                    _smsCnfVers = Convert.ToInt32(oValues[9]);
                    // A null Orginator becomes an empty string; the other text columns are read
                    // with ToString().
                    EdysServices.SmsCnf.Orginator = ((oValues[10] == null) ? "" : oValues[10].ToString());
                    // The id is marked as loaded only here, after every value has been copied.
                    _smsCnfId = smsCnfId;
                    oValues = null;
                }
                else
                {
                    // On an invalid result the method waits 20 seconds and calls itself again, so
                    // the send loop is held here until a valid row arrives or an interrupt is
                    // thrown.
                    WriteLog("Sms Adresi Bilgisi Alma problemi! Prosedurden bilgi alınmak isterken geçersiz bilgiler yüklendi. 20 sn sonra tekrar denenecek.",true);
                    Thread.Sleep(20000);
                    getxCNF();
                }
            }
        }

/// <param name="_msg">Yazılacak ileti</param>
/// <param name="isExc">İstisnai bir durum mu, herzaman yazılmalı mı</param>
        public void WriteLog(String _msg, bool isExc)
        {
            // Non-exception messages are written only in debug mode; exceptions are always
            // written.
            if(!isExc && !EdysService.DebugMode)
                return;
            System.IO.StreamWriter sw;
            bool wsv = false;
            int c = 0;
            // The file name carries the month and two-digit year, so each month gets its own file,
            // appended to with code page 28599.
            string sPath = EdysService.ExcDir.FullName + "SmsSender_" + System.DateTime.Today.Date.ToString("MMyy") + ".txt";
            // Up to three attempts are made, 100 ms apart; if all fail, the message is dropped
            // without an error.
            while (wsv==false && c<3)
            {
                try
                {
                    using (sw = new System.IO.StreamWriter(sPath, true, System.Text.Encoding.GetEncoding(28599)))
                    {
                        sw.WriteLine(System.DateTime.Now.ToString() + " " + _msg + "\n");
                        sw.Close();
                    }
                    wsv = true;
                }
                catch (Exception e)
                {
                    // Interrupts are rethrown rather than retried, so GoAway's catch can still see
                    // stop()'s request.
                    if (e is ThreadInterruptedException)
                        throw e;
                    else
                    {
                        c++;
                        try
                        {
                            Thread.Sleep(100);
                        }
                        catch (ThreadInterruptedException et)
                        {
                            throw et;
                        }
                    }
                }
            }
        }
    }
}
