/*
 * Starts the service host with the document converter enabled. One test checks that the watchdog
 * starts the converter jar, starts a new one after it is killed, and stops it on command. The
 * other writes three files into the data folder in their stored form, queues them in gxDosyaEkleri
 * before the service starts, and waits until all are marked indexed. It then checks the words
 * written to IndexKelime for each file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Backend.Tests.DbsxTests;

namespace Backend.Tests
{
    [Collection("Database")]
    public class ConverterTests
    {
        /// <summary>
        /// Takes the first process id that Support.Processes finds for the jar path under the
        /// service folder. FirstOrDefault yields 0 when none is found.
        /// </summary>
        static int JarPid(ServiceHost service, string jar) => Support.Processes(service.Dir + "/" + jar).FirstOrDefault();

        [Fact]
        public void TheWatchdogBringsTheConverterUpAndBackAfterItIsKilled()
        {
            using (var service = new ServiceHost().Set("DocConverterOn", "true").Start())
            {
                int first = 0;
                // The sleep sits in the loop's step, so each check comes before a 250 ms pause,
                // for up to 40 checks (10 s).
                for (int i = 0; i < 40 && first == 0; i++, Thread.Sleep(250)) first = JarPid(service, "EdysJConverter.jar");
                Assert.NotEqual(0, first);
                Process.GetProcessById(first).Kill();
                int second = 0;
                // Waits up to 70 × 500 ms (35 s) for a process id that is neither 0 nor the killed
                // one.
                for (int i = 0; i < 70 && (second == 0 || second == first); i++, Thread.Sleep(500)) second = JarPid(service, "EdysJConverter.jar");
                Assert.NotEqual(first, second);
                Assert.NotEqual(0, second);
                // After the stop command, polls up to 10 s until no process matches the jar.
                service.Command("stop EdysJConverter");
                for (int i = 0; i < 40 && JarPid(service, "EdysJConverter.jar") != 0; i++) Thread.Sleep(250);
                Assert.Equal(0, JarPid(service, "EdysJConverter.jar"));
            }
        }

        [Fact]
        public void QueuedFilesAreIndexedWithTheirWords()
        {
            // The host is configured here but started only after the files and rows exist, so the
            // queue is complete when the service first looks at it.
            using (var service = new ServiceHost().Set("DocConverterOn", "true").Set("IndexOn", "true").Set("minWordLength", "4").Set("Quota", "5"))
            {
                string edir = service.Folder("EDir"), name = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(edir + "idx");
                var files = new[]
                {
                    ("docx", DocConverterTests.Office("metin.txt", "Belge indeksleme denemesi ve bu belge Kelime kelime tekrar sonunda fazladan", "docx")),
                    ("xlsx", DocConverterTests.Office("tablo.csv", "Tablo,hucre,ab\nTablo,satir,xy\n", "xlsx")),
                    ("xyz", new byte[] { 1, 2, 3 })
                };
                foreach (var (kind, bytes) in files)
                {
                    byte[] stored = bytes;
                    // ixe rewrites the array in place through ref, so the stored variable holds
                    // the transformed bytes that are written to disk.
                    fscls.ixfx.ixe(ref stored);
                    File.WriteAllBytes(edir + "idx/" + name + "." + kind, stored);
                }
                // The first statement prints 0 and the second prints the three new ids. After the
                // split, id[1], id[2] and id[3] are the docx, xlsx and xyz rows.
                string ids = Psql(@"INSERT INTO gxEvrak (EvrakKonu) VALUES ('indeks') RETURNING 0;
                    INSERT INTO gxDosyaEkleri (gxEvrakID, name, path) SELECT (SELECT max(id) FROM gxEvrak), k, 'idx/' || :'n' || '.' || k
                    FROM unnest(ARRAY['docx', 'xlsx', 'xyz']) AS k RETURNING id;", "n", name);
                string[] id = ids.Split('\n');
                service.Start();
                // Psql prints a true bool_and as "t". The loop waits up to 240 × 500 ms (120 s).
                for (int i = 0; i < 240 && Psql("SELECT bool_and(indexed) FROM gxDosyaEkleri WHERE id IN (:'a', :'b', :'c');", "a", id[1], "b", id[2], "c", id[3]) != "t"; i++)
                    Thread.Sleep(500);

                Func<string, string> words = file => Psql("SELECT coalesce(string_agg(Kelime, ' ' ORDER BY ctid), '') FROM IndexKelime WHERE DosyaID = :'f';", "f", file);
                // With a minimum word length of 4 and a quota of 5, "ve" and "bu" are too short,
                // and "belge" and "kelime" repeat earlier words in another case. The quota then
                // stops after Belge, indeksleme, denemesi, Kelime and tekrar, so "sonunda" and
                // "fazladan" are not written.
                Assert.Equal("Belge indeksleme denemesi Kelime tekrar", words(id[1]));
                // The padding with spaces makes Contains match whole words only. "ab" is below the
                // minimum length, and "Tablo" must appear once even though both rows hold it.
                string sheet = " " + words(id[2]) + " ";
                Assert.Contains(" Tablo ", sheet);
                Assert.Contains(" hucre ", sheet);
                Assert.Contains(" satir ", sheet);
                Assert.DoesNotContain(" ab ", sheet);
                Assert.Equal(sheet.IndexOf(" Tablo "), sheet.LastIndexOf(" Tablo "));
                // The unknown kind gives no words, yet its row must still be marked indexed.
                Assert.Equal("", words(id[3]));
                Assert.Equal("t", Psql("SELECT indexed FROM gxDosyaEkleri WHERE id = :'c';", "c", id[3]));
            }
        }
    }
}
