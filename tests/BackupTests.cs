/*
 * Builds a source tree and two temporary folders, starts a local FTP server, and replaces every
 * active BackupInfo row with four schedules: a local copy, a password zip, an FTP upload, and one
 * with today's weekday switched off. It then starts the service with backups on and waits until
 * the backup log shows three distinct backup files written since that moment. The tests only
 * inspect the results left on disk and in the FTP folder. Dispose stops the service and the FTP
 * server and deactivates all backup rows, so later fixtures in the Database collection don't set
 * them off.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using Xunit;
using static Backend.Tests.DbsxTests;

namespace Backend.Tests
{
    /// <summary>
    /// One service run with four backup settings: to a local folder, to a password zip, to FTP,
    /// and one whose weekday is off today. Each starts a few seconds after the service.
    /// </summary>
    public sealed class BackupRun : IDisposable
    {
        public readonly ServiceHost Service = new ServiceHost();
        public readonly string Source, Local, Zip, Ftp, Skipped;
        public readonly int FileCount;
        public readonly long FileSize;
        readonly System.Diagnostics.Process ftpServer;

        public BackupRun()
        {
            // Service.Folder paths end in a separator, since file names are appended to them
            // directly.
            Source = Service.Folder("BackupSource");
            File.WriteAllText(Source + "a.txt", "birinci dosya");
            Directory.CreateDirectory(Source + "edir/2026");
            // The byte cast makes 5000 bytes that cycle through 0 to 255. b.ix is later compared
            // byte for byte and, over FTP, by its 5000-byte length.
            File.WriteAllBytes(Source + "edir/2026/b.ix", Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
            // TmpDir and TmpDir2 each get a file. The local test asserts that the copy has no tmp
            // or tmp2 folder.
            File.WriteAllText(Service.Folder("TmpDir") + "gecici.tmp", "leave out");
            File.WriteAllText(Service.Folder("TmpDir2") + "gecici2.tmp", "leave out");
            // Files whose path relative to Source begins with "tmp" are left out of the expected
            // count and size. These are checked against FileCount1 and FileSize1 in the log. For
            // example, a.txt and b.ix alone give 2 files of 13 + 5000 = 5013 bytes.
            var kept = Directory.GetFiles(Source, "*", SearchOption.AllDirectories).Where(f => !f.Substring(Source.Length).StartsWith("tmp")).ToArray();
            FileCount = kept.Length;
            FileSize = kept.Sum(f => new FileInfo(f).Length);

            string root = Support.TempDir();
            Local = root + "/local"; Zip = root + "/zip"; Skipped = root + "/skipped"; Ftp = root + "/ftp";
            Directory.CreateDirectory(Ftp);
            int ftpPort = Support.FreePort();
            // -w allows uploads and -d makes the Ftp folder the server root. The user and password
            // match the destUsername and destPassword of the FTP row.
            ftpServer = Support.Start("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {ftpPort} -w -d {Ftp} -u yedek -P yedek123", ftpPort);
            string ftp = "ftp://127.0.0.1:" + ftpPort;

            // Each start time is one day back plus 12, 16 or 20 seconds, so its time of day falls
            // just after now. Every finish time is a day ahead.
            DateTime now = DateTime.Now;
            // In the skipped row each weekday flag is false only when it matches today's DayOfWeek
            // number, with pzt as 1 through cmt as 6 and pzr as 0. On a Wednesday d1 is "3", so
            // car is false and the other six are true.
            Psql(@"UPDATE BackupInfo SET isActive = false;
                INSERT INTO BackupInfo (startTime, finishTime, destination, filename, useZIP, PWD, destRemote, destUsername, destPassword, pzt, sal, car, per, cum, cmt, pzr)
                VALUES (:'t1', :'end', :'local', 'yedek_@yyyy', false, '', '', '', '', true, true, true, true, true, true, true),
                       (:'t2', :'end', :'zip', 'yedek_@yyyy.zip', true, 'gizli', '', '', '', true, true, true, true, true, true, true),
                       (:'t3', :'end', :'ftpdest', 'yedek', false, '', :'ftp', 'yedek', 'yedek123', true, true, true, true, true, true, true),
                       (:'t1', :'end', :'skipped', 'yedek', false, '', '', '', '', :'d1' <> '1', :'d1' <> '2', :'d1' <> '3', :'d1' <> '4', :'d1' <> '5', :'d1' <> '6', :'d1' <> '0');",
                "t1", Stamp(now.AddDays(-1).AddSeconds(12)), "t2", Stamp(now.AddDays(-1).AddSeconds(16)), "t3", Stamp(now.AddDays(-1).AddSeconds(20)),
                "end", Stamp(now.AddDays(1)), "local", Local, "zip", Zip, "ftp", ftp, "ftpdest", ftp, "skipped", Skipped,
                "d1", ((int)now.DayOfWeek).ToString());
            Service.Set("BackupOn", "true").Start();
            // The loop polls every 500 ms, up to 180 times (90 s), for three distinct backupFile
            // values written after now. It ends without failing; a missing backup then shows up as
            // failed file assertions in the tests.
            for (int i = 0; i < 180 && int.Parse(Psql("SELECT count(DISTINCT backupFile) FROM EdysBackupLog WHERE written > :'t'", "t", Stamp(now))) < 3; i++)
                Thread.Sleep(500);
            Thread.Sleep(2000);
        }

        /// <summary>
        /// This is the text form the psql variables are compared against in the timestamp columns.
        /// </summary>
        static string Stamp(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss");

        public void Dispose()
        {
            Service.Dispose();
            ftpServer.Kill();
            Psql("UPDATE BackupInfo SET isActive = false;");
        }
    }

    [Collection("Database")]
    public class BackupTests : IClassFixture<BackupRun>
    {
        readonly BackupRun run;

        public BackupTests(BackupRun run)
        {
            this.run = run;
        }

        [Fact]
        public void ALocalBackupHoldsTheTreeWithoutTheExcludedFoldersAndTheDatabase()
        {
            // The expected folder assumes the row's 'yedek_@yyyy' file name became yedek_ plus the
            // current year.
            string copy = run.Local + "/yedek_" + DateTime.Now.Year + "/";
            Assert.Equal("birinci dosya", File.ReadAllText(copy + "a.txt"));
            Assert.Equal(File.ReadAllBytes(run.Source + "edir/2026/b.ix"), File.ReadAllBytes(copy + "edir/2026/b.ix"));
            Assert.False(Directory.Exists(copy + "tmp"));
            Assert.False(Directory.Exists(copy + "tmp2"));
            // Single requires exactly one database dump in the local destination.
            string dumpFile = Directory.GetFiles(run.Local, "EdysBackup_*.bak").Single();
            string dump = File.ReadAllText(dumpFile);
            Assert.Contains("-- backupinfo", dump);
            // The dump is expected to contain the local path, which this run wrote into
            // BackupInfo.
            Assert.Contains(run.Local, dump);
            // The log row is found by '/tmp/' plus the dump name without its EdysBackup_ prefix,
            // taking the lowest id. Its count and size must equal those computed in the fixture.
            Assert.Equal(run.FileCount + "|" + run.FileSize, Psql("SELECT FileCount1 || '|' || FileSize1 FROM EdysBackupLog WHERE backupFile = '/tmp/' || :'name' ORDER BY id LIMIT 1;",
                "name", Path.GetFileName(dumpFile).Substring("EdysBackup_".Length)));
        }

        [Fact]
        public void AZipBackupOpensWithItsPassword()
        {
            string file = run.Zip + "/yedek_" + DateTime.Now.Year + ".zip";
            using (var zip = ZipFile.Read(file))
            {
                // Extracting without a password must throw BadPasswordException. Extracting with
                // the row's PWD must yield the original text.
                Assert.Throws<BadPasswordException>(() => zip[zip.EntryFileNames.First(n => n.EndsWith("a.txt"))].Extract(new MemoryStream()));
                var text = new MemoryStream();
                zip[zip.EntryFileNames.First(n => n.EndsWith("a.txt"))].ExtractWithPassword(text, "gizli");
                Assert.Equal("birinci dosya", System.Text.Encoding.UTF8.GetString(text.ToArray()));
                Assert.Contains(zip.EntryFileNames, n => n.EndsWith(".bak"));
                Assert.Contains(zip.EntryFileNames, n => n.EndsWith("edir/2026/b.ix"));
            }
        }

        [Fact]
        public void AnFtpBackupLandsOnTheFtpServer()
        {
            Assert.Equal("birinci dosya", File.ReadAllText(run.Ftp + "/yedek/a.txt"));
            // Only the length of the binary file is checked on the FTP side.
            Assert.Equal(5000, new FileInfo(run.Ftp + "/yedek/edir/2026/b.ix").Length);
            Assert.Single(Directory.GetFiles(run.Ftp + "/yedek", "EdysBackup_*.bak"));
        }

        [Fact]
        public void ABackupOutsideItsWeekdayDoesNotRun()
        {
            Assert.False(Directory.Exists(run.Skipped));
        }
    }
}
