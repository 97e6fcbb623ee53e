/*
 * Checks the liquidation worker end to end: a plan with action id 1 and one with action id 2 are
 * inserted with one document each, the service is started, and the test waits until both plans
 * have status 1. The first plan's document has one attachment file on disk and one that is only a
 * row, so its report must list one deleted and one not found. The second document must end up
 * archived with a report of its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Backend.Tests.DbsxTests;

namespace Backend.Tests
{
    [Collection("Database")]
    public class LiquidationTests
    {
        [Fact]
        public void PlansDeleteOrArchiveTheirDocumentsReportAndClose()
        {
            using (var service = new ServiceHost().Set("LiquidationOn", "true"))
            {
                string edir = service.Folder("EDir");
                string name = Guid.NewGuid().ToString("N");
                // Only the _1 file is created, so the _2 attachment exists only as a row.
                Directory.CreateDirectory(edir + "2026");
                File.WriteAllText(edir + "2026/" + name + "_1.ix", "x");
                // max(id) - 1 picks the first of the two rows just inserted and max(id) the
                // second, which holds only while no other test inserts into these tables at the
                // same time; the Database collection keeps such classes from running together.
                string plans = Psql(@"
                    INSERT INTO gxEvrak (EvrakKonu) VALUES ('silinecek'), ('arsivlenecek') RETURNING 0;
                    INSERT INTO gxDosyaEkleri (gxEvrakID, name, path) VALUES
                        ((SELECT max(id) - 1 FROM gxEvrak), 'a.pdf', '2026/' || :'n' || '_1.ix'),
                        ((SELECT max(id) - 1 FROM gxEvrak), 'b.pdf', '2026/' || :'n' || '_2.ix') RETURNING 0;
                    INSERT INTO TasfiyePlani (actionId, ReportFileName) VALUES (1, :'n' || '_sil.html'), (2, :'n' || '_arsiv.html') RETURNING 0;
                    INSERT INTO TasfiyePlaniDetay (planId, gxEvrakID) VALUES
                        ((SELECT max(id) - 1 FROM TasfiyePlani), (SELECT max(id) - 1 FROM gxEvrak)),
                        ((SELECT max(id) FROM TasfiyePlani), (SELECT max(id) FROM gxEvrak));
                    SELECT max(id) FROM TasfiyePlani;", "n", name);
                // The last output line is the second, archive plan's id; the first plan is one
                // less, which the status query covers with id >= p - 1.
                int archivePlan = int.Parse(plans.Split('\n').Last());
                service.Start();

                string status = "";
                // Polls up to 60 times, sleeping half a second after each check, until both
                // statuses joined in id order read "1|1".
                for (int i = 0; i < 60 && status != "1|1"; i++, Thread.Sleep(500))
                    status = Psql("SELECT string_agg(status::text, '|' ORDER BY id) FROM TasfiyePlani WHERE id >= :'p' - 1;", "p", archivePlan.ToString());
                Assert.Equal("1|1", status);

                Assert.False(File.Exists(edir + "2026/" + name + "_1.ix"));
                string report = File.ReadAllText(service.Folder("RepDir") + name + "_sil.del.txt");
                Assert.Contains("Silindi: 2026/" + name + "_1.ix", report);
                Assert.Contains("Bulunamadi: 2026/" + name + "_2.ix", report);
                Assert.Contains("Arsive Tasindi.", File.ReadAllText(service.Folder("RepDir") + name + "_arsiv.del.txt"));
                // Both true/false and t/f spellings are reduced to t/f before comparing: the
                // delete document must stay unarchived and the archive document become archived.
                Assert.Equal("f|t", Psql("SELECT string_agg(archived::text, '|' ORDER BY id) FROM gxEvrak WHERE EvrakKonu IN ('silinecek', 'arsivlenecek') AND id >= (SELECT max(id) - 1 FROM gxEvrak);").Replace("false", "f").Replace("true", "t"));
                Assert.Equal("t|t", Psql("SELECT string_agg(done::text, '|' ORDER BY planId) FROM TasfiyePlaniDetay WHERE planId >= :'p' - 1;", "p", archivePlan.ToString()).Replace("true", "t"));
            }
        }
    }
}
