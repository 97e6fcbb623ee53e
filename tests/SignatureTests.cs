/*
 * Integration tests for the signature checker and the watchdog around its helper. SignedFiles uses
 * openssl to make a valid and a tampered CMS signature, drops both into the service's Signatures
 * folder and queues them in xfilesdetail. Row reads the queued status and retry count back. The
 * tests then start the service and poll until those values change. One test kills the helper
 * process and waits for a new one to appear. The other leaves the helper off, then plays a fake
 * helper on the configured port that breaks both replies.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using static Backend.Tests.DbsxTests;

namespace Backend.Tests
{
    [Collection("Database")]
    public class SignatureTests
    {
        /// <summary>
        /// Runs a command line tool and fails the test on a nonzero exit code.
        /// </summary>
        static void Run(string file, string arguments)
        {
            var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is drained before waiting so a full pipe cannot block the child and
            // hang WaitForExit.
            process.StandardError.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        /// <summary>A signed file and a tampered copy in the Signatures folder, queued for checking.</summary>
        static (string valid, string tampered) SignedFiles(ServiceHost service)
        {
            // Key, certificate and plain text stay in a private temp folder; only the signatures
            // go to the watched folder.
            string work = Support.TempDir();
            File.WriteAllText(work + "/belge.txt", "Imzalanan belge metni");
            // A throwaway self-signed RSA certificate with an unencrypted key, so openssl never
            // prompts.
            Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -keyout {work}/key.pem -out {work}/cert.pem -days 2 -subj /CN=Test-Imzaci");
            // A unique base name keeps these rows and files apart from other runs against the
            // shared database.
            string name = Guid.NewGuid().ToString("N");
            string signatures = service.Folder("Signatures");
            // -nodetach embeds the text in the signature and -binary keeps its bytes unchanged, so
            // the text can be found and edited below.
            Run("openssl", $"cms -sign -nodetach -binary -in {work}/belge.txt -signer {work}/cert.pem -inkey {work}/key.pem -outform DER -out {signatures}{name}_ok.p7s");
            byte[] bytes = File.ReadAllBytes(signatures + name + "_ok.p7s");
            // Changing one byte of the embedded content, 'b' to 'B', leaves a well-formed file
            // whose content no longer matches what was signed.
            int at = IndexOf(bytes, System.Text.Encoding.ASCII.GetBytes("belge metni"));
            bytes[at] = (byte)'B';
            File.WriteAllBytes(signatures + name + "_bad.p7s", bytes);
            // The base name is passed as the psql variable n, and both rows are queued with
            // default status and retry values.
            Psql("INSERT INTO xfilesdetail (signFileName) VALUES (:'n' || '_ok.p7s'), (:'n' || '_bad.p7s');", "n", name);
            return (name + "_ok.p7s", name + "_bad.p7s");
        }

        /// <summary>
        /// Naive search for the first position of part in bytes, or -1 if it does not occur.
        /// </summary>
        static int IndexOf(byte[] bytes, byte[] part)
        {
            for (int i = 0; i + part.Length <= bytes.Length; i++)
                if (bytes.Skip(i).Take(part.Length).SequenceEqual(part)) return i;
            return -1;
        }

        /// <summary>
        /// Reads one queued row as "status|retries", for example "1|0" before any attempt.
        /// </summary>
        static string Row(string file) => Psql("SELECT RecordStatus || '|' || RetryCount FROM xfilesdetail WHERE signFileName = :'f';", "f", file);

        /// <summary>
        /// Process id of the first process whose command line contains the helper jar path, or 0
        /// when none runs.
        /// </summary>
        static int HelperPid(ServiceHost service) => Support.Processes(service.Dir + "/EdysImzaTakip.jar").FirstOrDefault();

        [Fact]
        public void SignaturesAreCheckedAndTheWatchdogBringsTheHelperBack()
        {
            using (var service = new ServiceHost().Set("ImzaTakipOn", "true").Set("ImzaControllerOn", "true"))
            {
                var (valid, tampered) = SignedFiles(service);
                service.Start();
                // Polls for up to 40 seconds (80 × 500 ms) while either row still shows status 1.
                for (int i = 0; i < 80 && (Row(valid).StartsWith("1") || Row(tampered).StartsWith("1")); i++) Thread.Sleep(500);
                Assert.StartsWith("2|", Row(valid));
                Assert.StartsWith("3|", Row(tampered));

                // The helper has to be running once checking is done, so it can be killed here to
                // test the watchdog.
                int first = HelperPid(service);
                Assert.NotEqual(0, first);
                Process.GetProcessById(first).Kill();
                int second = 0;
                // Polls for up to about 35 seconds until a helper with a different id shows up;
                // the first poll runs without sleeping.
                for (int i = 0; i < 70 && (second == 0 || second == first); i++, Thread.Sleep(500)) second = HelperPid(service);
                Assert.NotEqual(0, second);
                Assert.NotEqual(first, second);
                // The restarted helper is killed too, so it does not outlive the test.
                Process.GetProcessById(second).Kill();
            }
        }

        [Fact]
        public void WithTheHelperDownTheRetryCountIsRaised()
        {
            using (var service = new ServiceHost().Set("ImzaControllerOn", "true"))
            {
                var (valid, _) = SignedFiles(service);
                service.Start();
                // Without a helper running, the first failed attempt should move the row from
                // "1|0" to "1|1".
                for (int i = 0; i < 40 && Row(valid) == "1|0"; i++) Thread.Sleep(500);
                Assert.Equal("1|1", Row(valid));

                // A helper that closes the connection before its header ends, then one that
                // closes before the payload it announced.
                var helper = new TcpListener(System.Net.IPAddress.Loopback, int.Parse(service.Folder("ImzaTakipPort")));
                helper.Start();
                // Each of the two connections adds one more failed attempt, so the row is expected
                // to go from "1|1" to "1|3".
                new Thread(() =>
                {
                    try
                    {
                        foreach (string reply in new[] { "3", "3|+OK||5|0#ab" })
                            using (TcpClient client = helper.AcceptTcpClient())
                            {
                                // the request is read first: header, then the file it announces
                                var stream = client.GetStream();
                                string header = "";
                                // The header is read up to '#'; its fourth '|' field is the length
                                // of the file that follows.
                                for (int b; (b = stream.ReadByte()) != '#';) header += (char)b;
                                for (int left = int.Parse(header.Split('|')[3]); left > 0; left--) stream.ReadByte();
                                stream.Write(System.Text.Encoding.ASCII.GetBytes(reply), 0, reply.Length);
                            }
                    }
                    catch (SocketException) { }
                }) { IsBackground = true }.Start();
                for (int i = 0; i < 60 && Row(valid) != "1|3"; i++) Thread.Sleep(500);
                // The listener is stopped before the assert, so a failing assert still frees the
                // port.
                helper.Stop();
                Assert.Equal("1|3", Row(valid));
            }
        }
    }
}
