/*
 * Supervises backup jobs configured in the database. A single worker thread repeatedly reads each
 * job id and its configuration version from sBackupInfoVersion and keeps backupTasks in line with
 * that list. A job not yet held gets a BackupTask built from getBackupInfo, a changed version
 * makes its task stop and be rebuilt, a stopped task is started again, and a job gone from the
 * list is stopped and dropped. BackupInfo carries one job's settings as read by getBackupInfo, and
 * stop ends the supervisor first and then every task it holds.
 */
using dbsx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.IO;
using System.Text;

namespace EdysServices
{
    class EdysBackup
    {

        /// <summary>
        /// Supervisor thread running run; only the constructor creates it.
        /// </summary>
        private Thread edysBackup
        {
            get;
            set;
        }

        /// <summary>
        /// Shared by run and getBackupInfo. getBackupInfo is only called from run, so only the
        /// supervisor thread issues queries through it.
        /// </summary>
        private SqlDataAccess dbs
        {
            get;
            set;
        }

        /// <summary>
        /// dbs and backupTasks are set before the thread starts, since run uses both from its first
        /// pass.
        /// </summary>
        public EdysBackup()
        {
            dbs = new SqlDataAccess();
            backupTasks = new Dictionary<int, BackupTask>();

            edysBackup = new Thread(new ThreadStart(this.run));
            edysBackup.Start();
        }

        /// <summary>
        /// Tasks keyed by job id. Only run changes it, except for stop, which clears it after
        /// waiting for the supervisor.
        /// </summary>
        private Dictionary<int, BackupTask> backupTasks
        {
            get;
            set;
        }

        public void run()
        {
            // 1) Dbden bakup tasklarının ID listesi getirilir
            // 2) Yeni Olanlar için bakup task oluşturulup başlatılır
            // 3) Aktif ama silinmiş olanları siler
            // 4) Birkaç dakikada bir bu kontrol prosedürlerini yapıyor olur 

            WriteLog("EdysBackup servisi başladı", true);

            while (true)
            {
                try
                {
                    // 1 . Dbden bakup tasklarının ID listesi getirilir
                    DataTable idValue = new DataTable();
                    // Maps job id to configuration version for this pass. A duplicate id or a
                    // column that is not an int makes Add or the cast throw, which sends the pass
                    // to the five-minute retry below.
                    Dictionary<int, int> backupIDVers = new Dictionary<int, int>();
                    dbs.ClearParams();
                    dbs.FillObj(ref idValue, "sBackupInfoVersion");
                    // A null table is treated as a connection problem and retried after 10
                    // seconds. An empty table is not, and leads to every held task being stopped
                    // and removed.
                    if (idValue != null)
                    {
                        WriteLog("dataTable null değil toplam=" + idValue.Rows.Count + " kadar değer içeriyor.", false);
                        foreach (DataRow row in idValue.Rows)
                        {
                            backupIDVers.Add((int)row[0], (int)row[1]);
                        }

                        // 2) Yeni Olanlar için bakup task oluşturulup başlatılır
                        foreach (int item in backupIDVers.Keys)
                        {
                            if (backupTasks.ContainsKey(item))
                            {
                                // A mismatch between getVersion and the database version rebuilds
                                // the task from freshly read settings.
                                if (backupIDVers[item] != backupTasks[item].getVersion())
                                {
                                    // yapılandırma bilgilerinde değişiklik yapılmış durdur ve tekrar oluştur

                                    backupTasks[item].stop();
                                    backupTasks[item] = null;
                                    backupTasks.Remove(item);
                                    GC.Collect();

                                    WriteLog("BackupTaksID=" + item + " version değişikliği olduğu için Backup Task Silindi. Tekrar Yaratılacak", true);

                                    // getBackupInfo can block here, retrying every 10 seconds
                                    // until the settings are read.
                                    backupTasks.Add(item, new BackupTask(getBackupInfo(item)));


                                    WriteLog("BackupTaksID=" + item + " version değişikliği olduğu Tekrar Yaratıldı", true);



                                }
                                else if (!backupTasks[item].isAlive())
                                {
                                    // A task whose version is unchanged but which is no longer
                                    // running is started again with its existing settings.
                                    backupTasks[item].start();
                                    WriteLog("BackupTaksID=" + item + " Backup Task Başlatıldı.", true);
                                }
                            }
                            else
                            {
                                // The new task is only added here; if its isAlive() returns false,
                                // start() is called on a later pass.
                                backupTasks.Add(item, new BackupTask(getBackupInfo(item)));
                            }
                        }

                        // 3) Aktif ama silinmiş olanları siler
                        List<int> tmpList = new List<int>();
                        // Keys are copied first because removing entries while enumerating
                        // backupTasks.Keys would throw.
                        foreach (int item in backupTasks.Keys)
                        {
                            tmpList.Add(item);
                        }
                        foreach (int item in tmpList)
                        {
                            if (!backupIDVers.ContainsKey(item))
                            {
                                if (backupTasks.ContainsKey(item))
                                {
                                    backupTasks[item].stop();
                                    backupTasks[item] = null;
                                    backupTasks.Remove(item);
                                    GC.Collect();
                                    WriteLog("DB içinden BackupTaksID=" + item + " silindiği için bu Backup Task'ı durudurup sildim.", true);
                                }
                            }
                        }
                        tmpList.Clear();

                        // 4) Birkaç dakikada bir bu kontrol prosedürlerini yapıyor olur 
                        WriteLog("DB Backup Tasks denetimi yapıldı " + EdysService.BackupTaskCheck + " ms sonra tekrarlancak", false);
                        // Waits EdysService.BackupTaskCheck between passes.
                        Thread.Sleep(EdysService.BackupTaskCheck);
                    }
                    else
                    {
                        WriteLog("DB bağlantı problemi 10sn sonra tekrar denenecek.", true);
                        Thread.Sleep(10000);
                    }

                }
                catch (Exception exc)
                {
                    // Interrupt or abort ends the supervisor. Other errors wait five minutes, a
                    // wait an interrupt can cut short.
                    if (exc is System.Threading.ThreadInterruptedException ||
                        exc is System.Threading.ThreadAbortException)
                    {
                        WriteLog("Servis Durduruldu", true);
                        break;
                    }
                    else
                    {
                        WriteLog("Önemli İç Hata :" + exc.Message + " 5 dk sonra tekrar denenecek.", true);
                        try
                        {
                            Thread.Sleep(300000);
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
        /// Stops this supervisor thread, then every BackupTask in backupTasks.
        /// </summary>
        public void stop()
        {
            edysBackup.Interrupt();
            if (edysBackup.IsAlive)
            {
                Thread.Sleep(10);
                if (edysBackup.IsAlive)
                {
                    try
                    {
                        edysBackup.Abort();
                    }
                    catch
                    {
                    }
                }
            }
            // The tasks run on threads of their own: they end with the supervisor, so that a
            // restart does not start every backup twice.
            edysBackup.Join(10000);
            // The Join above gives run up to 10 seconds to end, so that it is not changing
            // backupTasks while this loop enumerates it.
            foreach (BackupTask task in backupTasks.Values)
                task.stop();
            backupTasks.Clear();
        }

        public bool isAlive()
        {
            return edysBackup != null && edysBackup.IsAlive;
        }

        /// <summary>
        /// Appends a timestamped line to a monthly "Backup_" file in EdysService.ExcDir; plain
        /// messages are written only in debug mode. Up to 20 attempts are made 10 ms apart before
        /// the message is dropped, and interrupts and aborts are passed on.
        /// </summary>
        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return; // normal log bilgisi hata ayıklama modunda değil!

            bool isSaved = false;
            int loop = 0;

            string _logFile = EdysService.ExcDir.FullName + "Backup_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            while (!isSaved && loop < 20)
            {
                try
                {
                    using (StreamWriter file = new StreamWriter(_logFile, true, Encoding.GetEncoding(28599)))
                    {
                        file.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                        file.Close();
                    }
                    isSaved = true;
                }
                catch (Exception exc)
                {
                    if (exc is System.Threading.ThreadInterruptedException ||
                        exc is System.Threading.ThreadAbortException)
                    {
                        throw exc;
                    }
                    loop++;
                    try
                    {

                        System.Threading.Thread.Sleep(10);
                    }
                    catch (ThreadInterruptedException excT)
                    {
                        throw excT;
                    }
                }
            }
        }

        /// <summary>
        /// Reads one job's 25 settings by id from sBackupInfo and converts them by position, so the
        /// column list and the assignments must stay in the same order. It does not return until a
        /// full row arrives: any other result is logged and retried every 10 seconds. Only an
        /// exception, such as a failed conversion or an interrupt during the wait, leaves the loop
        /// early.
        /// </summary>
        private BackupInfo getBackupInfo(int ID)
        {
            BackupInfo bI = new BackupInfo();
            while (true)
            {

                object[] sonuc = new object[25];

                dbs.ClearParams();
                dbs.NewParam("@cnfId", ID);
                dbs.GetValues("sBackupInfo", "ID,isActive,startTime,finishTime,yil,ay,gun,pzt,sal,car,per,cum,cmt,pzr,useZIP,compLevel,PWD,controlSHA,threadCount,destination,filename,destRemote,destUsername,destPassword,cnfvers", ref sonuc, SQLObjectType.OBJ_PROCEDURE);

                if (sonuc != null && sonuc.Length == 25)
                {
                    bI.ID = Convert.ToInt32(sonuc[0]);
                    bI.isActive = Convert.ToBoolean(sonuc[1]);
                    bI.startTime = Convert.ToDateTime(sonuc[2]);
                    bI.finishTime = Convert.ToDateTime(sonuc[3]);
                    bI.yil = Convert.ToInt16(sonuc[4]);
                    bI.ay = Convert.ToInt16(sonuc[5]);
                    bI.gun = Convert.ToInt16(sonuc[6]);
                    bI.pzt = Convert.ToBoolean(sonuc[7]);
                    bI.sal = Convert.ToBoolean(sonuc[8]);
                    bI.car = Convert.ToBoolean(sonuc[9]);
                    bI.per = Convert.ToBoolean(sonuc[10]);
                    bI.cum = Convert.ToBoolean(sonuc[11]);
                    bI.cmt = Convert.ToBoolean(sonuc[12]);
                    bI.pzr = Convert.ToBoolean(sonuc[13]);
                    bI.useZIP = Convert.ToBoolean(sonuc[14]);
                    bI.compLevel = Convert.ToUInt16(sonuc[15]);
                    bI.PWD = Convert.ToString(sonuc[16]);
                    bI.controlSHA = Convert.ToBoolean(sonuc[17]);
                    bI.threadCount = Convert.ToUInt16(sonuc[18]);
                    bI.destination = Convert.ToString(sonuc[19]);
                    bI.filename = Convert.ToString(sonuc[20]);
                    bI.destRemote = Convert.ToString(sonuc[21]);
                    bI.destUsername = Convert.ToString(sonuc[22]);
                    bI.destPassword = Convert.ToString(sonuc[23]);
                    bI.cnfvers = Convert.ToInt32(sonuc[24]);
                    sonuc = null;
                    GC.Collect();
                    return bI;
                }
                else
                {
                    WriteLog("SQL Bağlantı Hatası sordu mail bilgileri 10 sn sonra tekrar denenecek.", true);
                    System.Threading.Thread.Sleep(10000);
                }
            }
        }
    }
    /// <summary>
    /// Settings holder for one backup job, filled by getBackupInfo from the sBackupInfo row in
    /// column order and passed to the BackupTask constructor.
    /// </summary>
    public class BackupInfo
    {
        public int ID
        {
            get;
            set;
        }
        public bool isActive
        {
            get;
            set;
        }
        public DateTime startTime
        {
            get;
            set;
        }
        public DateTime finishTime
        {
            get;
            set;
        }
        public short yil
        {
            get;
            set;
        }
        public short ay
        {
            get;
            set;
        }
        public short gun
        {
            get;
            set;
        }
        public bool pzt
        {
            get;
            set;
        }
        public bool sal
        {
            get;
            set;
        }
        public bool car
        {
            get;
            set;
        }
        public bool per
        {
            get;
            set;
        }
        public bool cum
        {
            get;
            set;
        }
        public bool cmt
        {
            get;
            set;
        }
        public bool pzr
        {
            get;
            set;
        }
        public bool useZIP
        {
            get;
            set;
        }
        public ushort compLevel
        {
            get;
            set;
        }
        public string PWD
        {
            get;
            set;
        }
        public bool controlSHA
        {
            get;
            set;
        }
        public ushort threadCount
        {
            get;
            set;
        }
        public string destination
        {
            get;
            set;
        }
        public string filename
        {
            get;
            set;
        }
        public string destRemote
        {
            get;
            set;
        }
        public string destUsername
        {
            get;
            set;
        }
        public string destPassword
        {
            get;
            set;
        }
        public int cnfvers
        {
            get;
            set;
        }
    }
}
