/*
 * Runs a background worker that carries out document clean-up plans stored in the database. Each
 * round asks cTasfiyePlanlariProgram for a pending plan id and reads the plan's settings. For each
 * listed document it then either deletes its files under EdysService.EDir (action 1) or calls an
 * archive procedure (actions 0, 2 and 3), records the document as handled, and finally marks the
 * plan done. Per-document results go to a plan log named after the report file, while service
 * events go through WriteLog. The constructor starts the thread; stop ends it by interrupt and,
 * failing that, by abort.
 */
using dbsx;
using System;
using System.Threading;
using System.IO;
using System.Data;
using System.Text;

namespace EdysServices
{
    class DocumentLiquidation
    {
        /// <summary>
        /// Worker thread created and started by the constructor; stop and isAlive act on it.
        /// </summary>
        private Thread documentLiquidation
        {
            get;
            set;
        }

        /// <summary>
        /// The worker starts at once, so creating the object is enough to begin polling.
        /// </summary>
        public DocumentLiquidation()
        {
            documentLiquidation = new Thread(new ThreadStart(this.run));
            documentLiquidation.Start();
        }

        /// <summary>
        /// Interrupt wakes the worker from Thread.Sleep or a blocking wait with
        /// ThreadInterruptedException, which run's catch turns into a break. If the thread is still
        /// alive 10 ms later it is aborted, and any error from Abort is ignored.
        /// </summary>
        public void stop()
        {
            documentLiquidation.Interrupt();
            if (documentLiquidation.IsAlive)
            {
                Thread.Sleep(10);
                if (documentLiquidation.IsAlive)
                {
                    try
                    {
                        documentLiquidation.Abort();
                    }
                    catch
                    {
                    }
                }
            }

            GC.Collect();
        }

        public bool isAlive()
        {
            // False before the thread exists or once run has returned.
            return documentLiquidation != null && documentLiquidation.IsAlive;
        }

        public void run()
        {
            // One data access object serves every query of the loop. Each call that takes
            // parameters is preceded by ClearParams before its own parameters are added.
            SqlDataAccess _gDBA = new SqlDataAccess();

            while (true)
            {
                // Written only in debug mode, since isExc is false.
                WriteLog("Dosya Tasfiye Servisi Databaseden kontrol ediyor", false);

                try
                {
                    // Plan fields are reset each round and filled only when the plan read
                    // succeeds.
                    int _recID = -1;
                    short _rcType = -1;
                    short _actionID = -1;
                    string _reportFileName = "";
                    string _logFile = "";
                    int _docCount = 0;
                    int _userID = -1;
                    string _userIP = "";

                    ExType sVarMi = new ExType();
                    _gDBA.ClearParams();
                    // A ReturnVal of 0 means there is no pending plan: neither branch below runs
                    // and the round only sleeps.
                    sVarMi = _gDBA.ExcQuery("cTasfiyePlanlariProgram", SQLReturnType.RETURN_VALUE_INT, 1);

                    // The plan query counts as failed when the call fails or ReturnVal is -1. A
                    // positive ReturnVal is the id of the pending plan record.
                    if (!sVarMi.Success || sVarMi.ReturnVal == -1)
                    {
                        WriteLog("cTasfiyePlanlariProgram proseduru hatası Tasfiye kontrol başarısız.", true);
                    }
                    else if (sVarMi.ReturnVal > 0)
                    {

                        object[] objArr = new object[6];
                        _recID = sVarMi.ReturnVal;
                        _gDBA.ClearParams();
                        _gDBA.NewParam("@recid", _recID, "");
                        // GetValues fills objArr with the six named columns in this order, and the
                        // conversions below rely on that order.
                        _gDBA.GetValues("sTasfiyePlanlariProgram", "rc_type, actionId, ReportFileName, xDocCount, usrid, userIP", ref objArr, SQLObjectType.OBJ_PROCEDURE);


                        if (objArr != null && objArr.Length == 6)
                        {
                            _rcType = Convert.ToInt16(objArr[0]);
                            _actionID = Convert.ToInt16(objArr[1]);
                            _reportFileName = objArr[2].ToString();
                            _docCount = Convert.ToInt32(objArr[3]);
                            // Per-plan log path: a report named "r15.html" logs to "r15.del.txt"
                            // inside EdysService.RepDir.
                            _logFile = EdysService.RepDir.FullName + _reportFileName.Replace(".html", ".del.txt");
                            _userID = Convert.ToInt32(objArr[4]);
                            _userIP = objArr[5].ToString();

                            if (_docCount == 0)  // herhangi bir dokuman bulunmadı
                            {
                                _gDBA.ClearParams();
                                _gDBA.NewParam("@recid", _recID, "");
                                _gDBA.ExcQuery("uTasfiyePlanlariProgram", SQLReturnType.RETURN_VALUE_NO, 1);
                                // The plan is marked done at once. Because continue skips the
                                // sleep, the next pending plan is checked right away.
                                continue;
                            }


                            // sTasfiyePlanlariProgram2 is called once per counted document with
                            // the same plan id and type. Each call follows
                            // uTasfiyePlanlariProgramDetay having recorded the rows of the
                            // previous one, and every row a call returns is processed.
                            for (int i = 0; i < _docCount; i++)
                            {

                                _gDBA.ClearParams();
                                DataTable dTResult = new DataTable();
                                NewSqlParam[] _params = new NewSqlParam[] {
                                        new NewSqlParam("@recid", System.Data.SqlDbType.Int, _recID),
                                        new NewSqlParam("@rc_type", System.Data.SqlDbType.SmallInt, _rcType)
                                    };
                                _gDBA.FillObj(ref dTResult, "sTasfiyePlanlariProgram2", "", false, _params);

                                if (dTResult != null && dTResult.Rows.Count > 0)
                                {
                                    foreach (DataRow item in dTResult.Rows)
                                    {
                                        dbsx.DbaException.WriteExcPrivateLine(_logFile);
                                        // Each document goes into the plan log with its action,
                                        // type and id before it is handled.
                                        dbsx.DbaException.WriteExcPrivate("DOKUMAN > actionId: " + _actionID + "  rc_type: " + _rcType + "  gxEvrakID: " + item[0], _logFile);

                                        if (_actionID == 1) // sil
                                        {
                                            DataTable dTResult2 = new DataTable();
                                            NewSqlParam[] _params2 = new NewSqlParam[] {
                                                    new NewSqlParam("@rc_type", System.Data.SqlDbType.SmallInt, _rcType),
                                                    new NewSqlParam("@gxEvrakID", System.Data.SqlDbType.Int, Convert.ToInt32(item[0]))
                                                };
                                            // Column 0 of each detail row is appended to
                                            // EdysService.EDir.FullName to form the file path.
                                            _gDBA.FillObj(ref dTResult2, "sTasfiyePlanlariProgramDetay", "", false, _params2);

                                            if (dTResult2 != null && dTResult2.Rows.Count > 0)
                                            {
                                                foreach (DataRow item2 in dTResult2.Rows)
                                                {
                                                    if (File.Exists(EdysService.EDir.FullName + item2[0].ToString()))
                                                    {
                                                        // A failed delete is logged and the next file is
                                                        // tried. Only an interrupt leaves this loop, through
                                                        // the outer catch.
                                                        try
                                                        {
                                                            File.Delete(EdysService.EDir.FullName + item2[0].ToString());
                                                            dbsx.DbaException.WriteExcPrivate("Silindi: " + item2[0].ToString(), _logFile);
                                                        }
                                                        catch (Exception exc)
                                                        {
                                                            if (exc is System.Threading.ThreadInterruptedException)
                                                            {
                                                                throw exc;
                                                            }
                                                            dbsx.DbaException.WriteExcPrivate("Silinemedi: " + item2[0].ToString() + " #ERR:" + exc.Message, _logFile);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A missing file is only logged and is not treated
                                                        // as an error.
                                                        dbsx.DbaException.WriteExcPrivate("Bulunamadi: " + item2[0].ToString(), _logFile);
                                                    }
                                                }
                                            }
                                        }
                                        else if (_actionID == 0 || _actionID == 2 || _actionID == 3) // arsiv 
                                        {
                                            _gDBA.ClearParams();
                                            _gDBA.NewParam("@rc_type", _rcType, "");
                                            _gDBA.NewParam("@gxEvrakID", Convert.ToInt32(item[0]), "");
                                            // The archive result only decides the log line; the
                                            // document is recorded as handled either way.
                                            ExType archived = _gDBA.ExcQuery("sTasfiyePlanlariProgramDetay2", SQLReturnType.RETURN_VALUE_NO, 1);
                                            if (!archived.Success)
                                            {
                                                dbsx.DbaException.WriteExcPrivate("Arsive Tasinamadi!", _logFile);
                                            }
                                            else
                                            {
                                                dbsx.DbaException.WriteExcPrivate("Arsive Tasindi.", _logFile);
                                            }

                                        }

                                        // Runs for every row whatever the action or its outcome,
                                        // including action values not handled above. It stores the
                                        // user id and IP read from the plan.
                                        _gDBA.ClearParams();
                                        _gDBA.NewParam("@recid", _recID, "");
                                        _gDBA.NewParam("@rc_type", _rcType, "");
                                        _gDBA.NewParam("@gxEvrakID", Convert.ToInt32(item[0]), "");
                                        _gDBA.NewParam("@usrid", _userID, "");
                                        _gDBA.NewParam("@userIP", _userIP, "");
                                        _gDBA.ExcQuery("uTasfiyePlanlariProgramDetay", SQLReturnType.RETURN_VALUE_NO, 1);
                                    }
                                }
                            }
                            // The plan is marked done only after all passes. If objArr did not
                            // hold six values, this is skipped and the plan is read again next
                            // round.
                            _gDBA.ClearParams();
                            _gDBA.NewParam("@recid", _recID, "");
                            _gDBA.ExcQuery("uTasfiyePlanlariProgram", SQLReturnType.RETURN_VALUE_NO, 1);
                        }
                    }
                    // Waits EdysService.LiquidationWait between rounds. An interrupt here ends the
                    // loop through the catch below.
                    Thread.Sleep(EdysService.LiquidationWait);

                }
                catch (Exception exc)
                {
                    // Interrupts raised anywhere above, including those passed on by inner catch
                    // blocks and WriteLog, end the worker. Other errors are logged and the round
                    // is retried after 30 seconds, a wait an interrupt can also cut short.
                    if (exc is System.Threading.ThreadInterruptedException)
                    {
                        WriteLog("Servis başarılı bir şekilde durduruldu", true);
                        break;
                    }
                    else
                    {
                        WriteLog("DocumentLiquidation servisi için ciddi hata : " + exc.Message + "\r\nServis 30 sn sonra tekrar çalışacak", true);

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
        /// Appends a timestamped line to a per-month file in EdysService.ExcDir named with month
        /// and two-digit year; plain messages are kept only in debug mode. Up to three attempts are
        /// made 100 ms apart, and a message that still fails is dropped without error.
        /// </summary>
        private void WriteLog(string _msg, bool isExc)
        {
            if (!isExc && !EdysService.DebugMode)
                return; // normal log bilgisi hata ayıklama modunda değil!

            bool isSaved = false;
            int loop = 0;

            string _logFile = EdysService.ExcDir.FullName + "Liquidation_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            while (!isSaved && loop < 3)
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
                    if (exc is System.Threading.ThreadInterruptedException)
                    {
                        throw exc;
                    }
                    loop++;
                    try
                    {

                        System.Threading.Thread.Sleep(100);
                    }
                    catch (ThreadInterruptedException excT)
                    {
                        throw excT;
                    }
                }
            }
        }
    }
}
