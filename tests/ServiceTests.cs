/*
 * Starts EdysServices as its own mono-service process in a temporary copy of the build and talks
 * to it over the TCP control port, or runs its OnStart in a separate AppDomain to read the message
 * it gives for a bad config. ServiceHost copies the build and rebases the config's folders and
 * ports; each Set or DocumentServer call rewrites the config file, so settings must all be made
 * before Start. Command sends user|password|command# and reads the reply up to '#'. Dispose ends
 * the service with kill, falls back to Kill after fifteen seconds, then kills processes that
 * Support.Processes finds for the host folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// EdysServices as mono-service runs it: its own copy of the build with a config whose ports
    /// are free and whose folders are under a temporary folder. Workers are switched on with Set.
    /// </summary>
    public sealed class ServiceHost : IDisposable
    {
        public readonly string Dir = Support.TempDir();
        public readonly int Port = Support.FreePort();
        /// <summary>
        /// Data is Dir/data/ with a trailing slash, and every config folder under the fixed run
        /// path is moved beneath it.
        /// </summary>
        public readonly string Data;
        string config;
        Process service;

        public ServiceHost()
        {
            Data = Path.Combine(Dir, "data") + "/";
            string bin = Path.Combine(Support.Root, "EdysServices/bin/Debug/net48");
            // Files are copied so config edits stay in this host's folder, while subfolders are
            // only symlinked with ln -s.
            foreach (string file in Directory.GetFiles(bin))
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(bin))
                Process.Start("ln", "-s " + folder + " " + Path.Combine(Dir, Path.GetFileName(folder))).WaitForExit();
            config = File.ReadAllText(Path.Combine(Dir, "EdysServices.exe.config"));
            // After the rebase, every config value under Data that ends in '/' is created as a
            // folder so workers find their folders.
            config = config.Replace("/tmp/backend-run/edys/", Data);
            foreach (Match folder in Regex.Matches(config, "value=\"(" + Regex.Escape(Data) + "[^\"]*/)\""))
                Directory.CreateDirectory(folder.Groups[1].Value);
            // The three port keys get free ports so hosts in different tests do not collide.
            Set("ServicePort", Port.ToString());
            Set("DocConverterPort", Support.FreePort().ToString());
            Set("ImzaTakipPort", Support.FreePort().ToString());
        }

        public string Folder(string key)
        {
            // Reads the value from the in-memory config text; a key that is not there gives an
            // empty string.
            return Regex.Match(config, "key=\"" + key + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        public ServiceHost Set(string key, string value)
        {
            // Replaces the value of every entry with that key and rewrites the whole file; a key
            // missing from the config changes nothing, and value goes in unescaped, so it must not
            // contain a quote.
            config = Regex.Replace(config, "key=\"" + key + "\" value=\"[^\"]*\"", "key=\"" + key + "\" value=\"" + value + "\"");
            File.WriteAllText(Path.Combine(Dir, "EdysServices.exe.config"), config);
            return this;
        }

        /// <summary>Points the web service client at the document server stand-in on port.</summary>
        public ServiceHost DocumentServer(int port)
        {
            // Swaps every occurrence of the default document server address for the given port; a
            // second call finds nothing left to replace.
            config = config.Replace("http://127.0.0.1:8095/", "http://127.0.0.1:" + port + "/");
            File.WriteAllText(Path.Combine(Dir, "EdysServices.exe.config"), config);
            return this;
        }

        public ServiceHost Start()
        {
            // --no-daemon keeps mono-service in the foreground so this Process is the service
            // itself; -l sets the lock file and -d the working folder.
            var start = new ProcessStartInfo("mono-service", $"--no-daemon -l:{Dir}/lock -d:{Dir} {Dir}/EdysServices.exe") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            service = Process.Start(start);
            // Waits up to 100 × 100 ms, ten seconds, for the control port to accept a connection.
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
            Assert.True(Listening(), "the service did not open its control port");
            return this;
        }

        bool Listening()
        {
            // Opening and at once closing a connection only shows that something listens on the
            // port.
            try { using (new TcpClient("127.0.0.1", Port)) return true; }
            catch (SocketException) { return false; }
        }

        public string Command(string command, string user = "edysadmin", string password = "edys2024")
        {
            using (var client = new TcpClient("127.0.0.1", Port))
            {
                var stream = client.GetStream();
                var request = Encoding.UTF8.GetBytes(user + "|" + password + "|" + command + "#");
                stream.Write(request, 0, request.Length);
                var reply = new MemoryStream();
                // Reads byte by byte until the '#' terminator or the end of the stream; the '#' is
                // left out of the reply.
                for (int b; (b = stream.ReadByte()) != '#' && b != -1;) reply.WriteByte((byte)b);
                return Encoding.UTF8.GetString(reply.ToArray());
            }
        }

        public string Log(string prefix)
        {
            // Logs are named prefix_MMyy.txt in ExcDir; a missing file reads as empty, so polling
            // loops can call this before anything is written.
            string file = Folder("ExcDir") + prefix + "_" + DateTime.Today.ToString("MMyy") + ".txt";
            return File.Exists(file) ? File.ReadAllText(file, Encoding.GetEncoding(28599)) : "";
        }

        public void Dispose()
        {
            if (service == null) return;
            // kill sends SIGTERM so mono-service can stop the service itself; Kill after fifteen
            // seconds forces the end.
            Process.Start("kill", service.Id.ToString()).WaitForExit();
            if (!service.WaitForExit(15000)) service.Kill();
            // helpers the service started from its folder (java -jar Dir/...) end with it
            foreach (int pid in Support.Processes(Dir + "/"))
                try { Process.GetProcessById(pid).Kill(); }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException) { }
        }
    }

    /// <summary>Runs the service's OnStart in a domain of its own with the given config, as the host does.</summary>
    public class OnStartRunner : MarshalByRefObject
    {
        public string Run()
        {
            // Runs inside the new domain: creates the service by type name and calls the protected
            // OnStart through reflection with an empty argument array; an exception from OnStart
            // arrives wrapped in TargetInvocationException, whose inner message is returned.
            var service = (ServiceBase)Activator.CreateInstance(Type.GetType("EdysServices.EdysService, EdysServices"));
            try
            {
                typeof(ServiceBase).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] });
                return "started";
            }
            catch (TargetInvocationException ex)
            {
                return ex.InnerException.Message;
            }
        }

        public static string OnStart(string configFile)
        {
            // The domain uses the test's base folder but the given config file, so configuration
            // read in that domain comes from configFile.
            var domain = AppDomain.CreateDomain("OnStart", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile });
            try
            {
                domain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EdysServices.exe"));
                // The unwrapped runner is a proxy, which works because OnStartRunner derives from
                // MarshalByRefObject; Run executes in the other domain and only the string comes
                // back.
                var runner = (OnStartRunner)domain.CreateInstanceAndUnwrap(typeof(OnStartRunner).Assembly.FullName, typeof(OnStartRunner).FullName);
                return runner.Run();
            }
            finally
            {
                // Unloading in finally drops the domain whether Run returned or threw.
                AppDomain.Unload(domain);
            }
        }
    }

    public class ServiceTests
    {
        [Fact]
        public void StartsUnderMonoServiceAndTheControlPortAnswers()
        {
            using (var service = new ServiceHost().Start())
            {
                // With nothing switched on, all ten workers report 0; replies are True or False, a
                // '|', then the result.
                Assert.Equal("True|EdysBackup=0;EdysMailSender=0;EdysSmsSender=0;EdysMailReceiver=0;EdysLiquidation=0;EdysIndex=0;EdysJConverter=0;EdysImzaController=0;EdysFax=0;EdysImzaTakip=0", service.Command("status all"));

                // A wrong password must be refused with False.
                Assert.StartsWith("False|", service.Command("status all", password: "wrong"));
                Assert.Equal("True|0", service.Command("status EdysLiquidation"));
                Assert.StartsWith("True|", service.Command("start EdysLiquidation"));
                Assert.Equal("True|1", service.Command("status EdysLiquidation"));
                Assert.StartsWith("True|", service.Command("stop EdysLiquidation"));
                Assert.Equal("True|0", service.Command("status EdysLiquidation"));
                // "status debug true" switches debug on, and "status debug" then reads 1.
                Assert.Equal("True|Debug modu aktif", service.Command("status debug true"));
                Assert.Equal("True|1", service.Command("status debug"));
                Assert.StartsWith("False|", service.Command("status EdysNothing"));
                Assert.StartsWith("False|", service.Command("reboot all"));
            }
        }

        [Fact]
        public void AControlPortInUseAtTheStartIsTakenOnceItIsFree()
        {
            // The listener takes the control port before Start, so the service finds it in use;
            // Start's Listening check still succeeds, against this listener.
            var host = new ServiceHost();
            var holder = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Any, host.Port);
            holder.Start();
            using (var service = host.Start())
            {
                // After three seconds the port is freed, and up to 30 tries half a second apart
                // wait for the service itself to answer; connection and read errors while the port
                // changes hands are ignored.
                Thread.Sleep(3000);
                holder.Stop();
                string reply = "";
                for (int i = 0; i < 30 && reply == ""; i++, Thread.Sleep(500))
                    try { reply = service.Command("status EdysFax"); }
                    catch (Exception e) when (e is SocketException || e is IOException) { }
                Assert.Equal("True|0", reply);
            }
        }

        [Fact]
        public void AConfigWithBadValuesIsRefusedWithEveryBadKeyListed()
        {
            // Four bad values: port 80, a wait that is no number, a missing folder and a flag that
            // is no boolean; each key must be named in the refusal, and the valid DocConverterPort
            // must not be.
            var host = new ServiceHost().Set("ServicePort", "80").Set("FaxWait", "soon").Set("EDir", "/no/such/folder/").Set("IndexOn", "yes");
            string message = OnStartRunner.OnStart(Path.Combine(host.Dir, "EdysServices.exe.config"));
            Assert.StartsWith("Hata - Parametre Hatası", message);
            foreach (string key in new[] { "ServicePort", "FaxWait", "EDir", "IndexOn" })
                Assert.Contains(key + " ->", message);
            Assert.DoesNotContain("DocConverterPort ->", message);
        }
    }
}
