/*
 * Appends timestamped messages to a per-month log file in Program.exceptionDir. When the file
 * can't be written, it retries up to three times with a 100 ms pause between attempts.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;


namespace DocConverter
{
    public static class ServException
    {
        public static void WriteLog(string _msg, bool isExc = true)
        {
            // Messages flagged as non-exceptions are dropped unless DebugMode is on.
            if ((!isExc) && (!Program.DebugMode)) return;

            bool ok = false;
            int tryCount = 0;
            string file = Program.exceptionDir + "DocConverter_" + DateTime.Today.Date.ToString("MMyy") + ".txt";
            while ((!ok) && (tryCount < 3))
            {
                try
                {
                    using (StreamWriter f = new StreamWriter(file, true, Encoding.GetEncoding(28599)))
                    {
                        f.WriteLine(DateTime.Now.ToString() + " " + _msg + "\n");
                        f.Close();
                    }
                    ok = true;
                }
                catch (Exception e)
                {
                    // A thread interruption is rethrown instead of being counted as a failed
                    // attempt, so it still reaches the caller.
                    if (e is ThreadInterruptedException) throw e;
                    tryCount++;
                    try { Thread.Sleep(100); } catch (ThreadInterruptedException tie) { throw tie; };
                }
            }
        }
    }
}
