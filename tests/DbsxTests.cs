/*
 * Defines the "Database" collection that runs database-changing test classes one at a time. It
 * also defines Psql, which the other test files import to run SQL through the psql command line.
 * The tests exercise dbsx's SqlDataAccess: parameters added with NewParam and cleared between
 * calls, ExcQuery's success flag and return value, GetValues filling a caller's array, FillObj
 * filling a DataTable, and logging when no connection can be made. QueueOneSms seeds one SMS row
 * with its config and document rows.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using dbsx;
using Xunit;

namespace Backend.Tests
{
    /// <summary>Tests that change the stand-in's database run one after another.</summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection { }

    /// <summary>dbsx's jobs through the SQL Server stand-in (scripts/start-sql).</summary>
    [Collection("Database")]
    public class DbsxTests
    {
        /// <summary>Runs SQL on the stand-in's database; values go in as psql variables (:'name').</summary>
        public static string Psql(string sql, params string[] variables)
        {
            // variables holds name/value pairs. A trailing name without a value is skipped,
            // because the loop needs i + 1 to exist.
            string args = "";
            for (int i = 0; i + 1 < variables.Length; i += 2)
                args += " -v " + variables[i] + "=\"" + variables[i + 1].Replace("\"", "\\\"") + "\"";
            // -t and -A print bare values with one row per line. ON_ERROR_STOP makes any failing
            // statement end psql with a non-zero exit, which the assertion below catches.
            var psql = Process.Start(new ProcessStartInfo("psql", "-q -tA -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 55432 -U postgres -d edys" + args)
            { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            psql.StandardInput.Write(sql);
            // Closing standard input ends psql's script.
            psql.StandardInput.Close();
            // Standard output is read fully before WaitForExit, so a full pipe can't block psql.
            string output = psql.StandardOutput.ReadToEnd();
            psql.WaitForExit();
            Assert.Equal(0, psql.ExitCode);
            return output.Trim();
        }

        static int QueueOneSms()
        {
            // Each of the three statements prints one line. Index 2 is the recordID from the
            // SmsEmail insert.
            return int.Parse(Psql(@"
                INSERT INTO SmsEmailCnf (Smsusername) VALUES ('dbsx') RETURNING 0;
                INSERT INTO gxEvrak (EvrakKonu, EvrakNo) VALUES ('Konu', 'E-1') RETURNING 0;
                INSERT INTO SmsEmail (Rid, tblType, EvrakID, gsmEml, kime, cnfid)
                VALUES (1, 1, (SELECT max(id) FROM gxEvrak), '905551112233', 'Ali', (SELECT max(id) FROM SmsEmailCnf))
                RETURNING recordID;").Split('\n')[2]);
        }

        [Fact]
        public void ExcQueryReadsTheReturnValueAndReportsSuccess()
        {
            QueueOneSms();
            int queued = int.Parse(Psql("SELECT count(*) FROM SmsEmail WHERE tblType = 1 AND status = 0;"));
            using (var db = new SqlDataAccess())
            {
                db.NewParam("@tblType", 1);
                // rcSmsEmail's return value must equal psql's count of type-1 rows with status 0.
                ExType counted = db.ExcQuery("rcSmsEmail", SQLReturnType.RETURN_VALUE_INT, 1);
                Assert.True(counted.Success);
                Assert.Equal(queued, counted.ReturnVal);

                db.ClearParams();
                db.NewParam("@rid", 999999);
                // RETURN_VALUE_NO with an unknown rid still reports success and leaves ReturnVal
                // at 0.
                ExType none = db.ExcQuery("sSmsCnf1", SQLReturnType.RETURN_VALUE_NO, 1);
                Assert.True(none.Success);
                Assert.Equal(0, none.ReturnVal);

                db.ClearParams();
                // An unknown procedure must come back as Success false rather than an exception.
                ExType missing = db.ExcQuery("noSuchProcedure", SQLReturnType.RETURN_VALUE_INT, 1);
                Assert.False(missing.Success);
            }
        }

        [Fact]
        public void GetValuesReadsTheFirstRowIntoTheCallersArray()
        {
            int recordID = QueueOneSms();
            // Older type-1 rows are marked status 1, leaving the new row as the one sSmsEmail
            // returns.
            Psql("UPDATE SmsEmail SET status = 1 WHERE recordID < :'recordID' AND tblType = 1;", "recordID", recordID.ToString());
            using (var db = new SqlDataAccess())
            {
                db.NewParam("@tblType", 1);
                db.NewParam("@lastcnf", 0);
                // The array has 15 slots. The test checks slot 3 for recordID, slot 2 for a short,
                // slot 5 for the phone number, slot 7 for the subject and slot 14 for false.
                object[] values = new object[15];
                db.GetValues("sSmsEmail", "", ref values);
                Assert.NotNull(values);
                Assert.Equal(recordID, values[3]);
                Assert.IsType<short>(values[2]);
                Assert.Equal("905551112233", values[5]);
                Assert.Equal("Konu", values[7]);
                Assert.Equal(false, values[14]);

                object[] wrongSize = new object[14];
                // An array of the wrong length comes back set to null.
                db.GetValues("sSmsEmail", "", ref wrongSize);
                Assert.Null(wrongSize);
            }
        }

        [Fact]
        public void FillObjFillsADataTableAndStringsSurviveTheRoundTrip()
        {
            QueueOneSms();
            using (var db = new SqlDataAccess())
            {
                db.NewParam("@tblType", 1);
                db.NewParam("@recordID", int.Parse(Psql("SELECT max(recordID) FROM SmsEmail;")));
                db.NewParam("@sendErr", true);
                // Non-ASCII text must be stored unchanged. sendErr true is expected to give status
                // 2.
                db.NewParam("@xLog", "#Gönderilemedi şğİ");
                db.NewParam("@cnfId", 1);
                Assert.True(db.ExcQuery("uSmsEmail2x", SQLReturnType.RETURN_VALUE_NO, 1).Success);
                Assert.Equal("#Gönderilemedi şğİ|2", Psql("SELECT xLog || '|' || status FROM SmsEmail WHERE recordID = (SELECT max(recordID) FROM SmsEmail);"));

                db.ClearParams();
                db.NewParam("@tblType", 1);
                db.NewParam("@recordID", int.Parse(Psql("SELECT max(recordID) FROM SmsEmail;")));
                db.NewParam("@sendErr", false);
                // sendErr false with a null xLog must give status 1 and leave xLog as NULL.
                db.NewParam("@xLog", null);
                db.NewParam("@cnfId", 1);
                Assert.True(db.ExcQuery("uSmsEmail2x", SQLReturnType.RETURN_VALUE_NO, 1).Success);
                Assert.Equal("NULL|1", Psql("SELECT coalesce(xLog, 'NULL') || '|' || status FROM SmsEmail WHERE recordID = (SELECT max(recordID) FROM SmsEmail);"));

                var table = new DataTable();
                db.FillObj(ref table, "sSmsEmailCnf2AllRIDandRecvON");
                Assert.Equal(new[] { "id", "cnfvers" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
                // The row count must equal the number of SmsEmailCnf rows with RecvON set.
                Assert.Equal(int.Parse(Psql("SELECT count(*) FROM SmsEmailCnf WHERE RecvON;")), table.Rows.Count);
            }
        }

        [Fact]
        public void AConnectionThatCantBeMadeIsLoggedAndReportedAsFailure()
        {
            Directory.CreateDirectory("/tmp/backend-tests/exc");
            // The log name is DbaException.exFile plus _, then the month and two-digit year, then
            // .txt. The size recorded beforehand lets the test read only what this test appends.
            string log = DbaException.exFile + "_" + DateTime.Today.ToString("MMyy") + ".txt";
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            using (var db = new SqlDataAccess())
            {
                // The private STRCon field is replaced through reflection with a connection to a
                // free port and a 3 s timeout, so each connection attempt fails quickly.
                typeof(SqlDataAccess).GetField("STRCon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(db, "Data Source=127.0.0.1," + Support.FreePort() + ";User ID=edys;Password=edys;Connect Timeout=3");
                Assert.False(db.ExcQuery("rcSmsEmail", SQLReturnType.RETURN_VALUE_INT, 1).Success);
                object[] values = new object[15];
                db.GetValues("sSmsEmail", "", ref values);
                // A failed connection must turn the caller's array into null.
                Assert.Null(values);
            }
            // Reading from the old length onward, the appended text must contain "Connect2DB".
            Assert.Contains("Connect2DB", File.ReadAllText(log).Substring((int)before));
        }
    }
}
