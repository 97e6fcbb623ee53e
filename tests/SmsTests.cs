/*
 * End-to-end test of the SMS sender against a Python gateway stub. It inserts two SMS
 * configurations, one document and three queued messages. Two messages point at a configuration
 * whose credentials the stub accepts, and one at a configuration it rejects. It then starts the
 * service and polls the SmsEmail rows. It compares the message texts in the stub's JSON-lines log
 * with the status and xLog values written back to each row.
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
    public class SmsTests
    {
        /// <summary>
        /// Polls the given comma-separated ids for up to 60 seconds until no row status starts with
        /// "0". It returns "status xLog" entries joined by '|' in recordID order, or the last poll
        /// if time runs out.
        /// </summary>
        static string WaitForStatus(string recordIDs)
        {
            string statuses = "";
            for (int i = 0; i < 120; i++)
            {
                statuses = Psql("SELECT string_agg(status || ' ' || coalesce(xLog, ''), '|' ORDER BY recordID) FROM SmsEmail WHERE recordID = ANY (string_to_array(:'ids', ',')::int[]);", "ids", recordIDs);
                if (!statuses.Split('|').Any(s => s.StartsWith("0"))) break;
                Thread.Sleep(500);
            }
            return statuses;
        }

        [Fact]
        public void QueuedSmsReachTheGatewayAndTheirRowsGetItsIds()
        {
            int port = Support.FreePort();
            string log = Path.Combine(Support.TempDir(), "sms.jsonl");
            string uri = "http://127.0.0.1:" + port + "/send";
            // cnfid is the newest configuration id minus c: rows with c = 1 get the id one below,
            // with the matching password, and the row with c = 0 gets the 'wrong' one.
            string ids = Psql(@"
                INSERT INTO SmsEmailCnf (cnfvers, Smsusername, Smsuserpwd, Smspostadress, Smstemplate, Orginator)
                VALUES (1, 'edys', 'secret', :'uri', 'Sn %adisoyadi, %evrakno sayılı evrak: %evrakkonu (%evraktarih)', 'EDYS'),
                       (1, 'edys', 'wrong', :'uri', 'x', 'EDYS') RETURNING 0;
                INSERT INTO gxEvrak (EvrakKonu, EvrakNo, EvrakTarihi) VALUES ('Toplantı', 'E-42', '2026-12-01') RETURNING 0;
                INSERT INTO SmsEmail (Rid, tblType, EvrakID, gsmEml, kime, cnfid)
                SELECT 7, 1, (SELECT max(id) FROM gxEvrak), g, k, (SELECT max(id) FROM SmsEmailCnf) - c
                FROM (VALUES ('905550000001', 'Ali Veli', 1), ('905550000002', 'Ayşe', 1), ('905550000003', 'Can', 0)) AS r(g, k, c)
                RETURNING recordID;", "uri", uri);
            // Joins the returned record ids with commas, as WaitForStatus passes them to
            // string_to_array.
            string recordIDs = string.Join(",", ids.Split('\n').Skip(2));

            // The stub accepts only the first configuration's user and password and logs each
            // accepted message to the log file.
            using (var gateway = Support.Start("/usr/bin/python3", $"stubs/SmsGateway/gateway.py --port {port} --user edys:secret --log {log}", port))
            using (var service = new ServiceHost().Set("SmsSenderOn", "true").Set("wait_send", "200").Start())
            {
                try
                {
                    // The placeholders in the first template are filled from the recipient name
                    // and the gxEvrak row, with the date written day.month.year.
                    string[] statuses = WaitForStatus(recordIDs).Split('|');
                    var sent = File.ReadAllLines(log);
                    // Only the two messages with valid credentials reach the log.
                    Assert.Equal(2, sent.Length);
                    Assert.Contains("\"recipient\": \"905550000001\"", sent[0]);
                    Assert.Contains("\"message\": \"Sn Ali Veli, E-42 sayılı evrak: Toplantı (01.12.2026)\"", sent[0]);
                    Assert.Contains("\"message\": \"Sn Ayşe, E-42 sayılı evrak: Toplantı (01.12.2026)\"", sent[1]);
                    Assert.Contains("\"originator\": \"EDYS\"", sent[1]);
                    // Fourth piece when the line is split on quotes, which is the first string
                    // value in the JSON line; the row's xLog has to quote it as "ID:" plus that
                    // value.
                    string firstId = sent[0].Split('"')[3];
                    Assert.Equal("1 ID:" + firstId, statuses[0]);
                    Assert.StartsWith("1 ID:", statuses[1]);
                    // The message sent with the rejected configuration ends with status 2 and this
                    // fixed xLog text.
                    Assert.Equal("2 #Gönderilemedi", statuses[2]);
                }
                finally
                {
                    // Disposing a Process does not stop it, so the stub is killed explicitly, even
                    // when an assert fails.
                    gateway.Kill();
                }
            }
        }
    }
}
