/*
 * Shared helpers for the integration tests. They find the repository root, reserve free local
 * ports, find processes by command line under /proc and create unique temp folders. Start launches
 * a program and returns only after it accepts TCP connections on a given port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Backend.Tests
{
    static class Support
    {
        public static readonly string Root = FindRoot();

        /// <summary>
        /// Walks up from the test binary folder until a folder holds Backend.sln.
        /// </summary>
        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Backend.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        static readonly Random random = new Random();

        /// <summary>A free port; settings stored as smallint (a mail server's port) need one below 32768.</summary>
        public static int FreePort(bool small = false)
        {
            while (true)
            {
                var listener = new TcpListener(IPAddress.Loopback, small ? random.Next(20000, 32000) : 0);
                try
                {
                    listener.Start();
                    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    // The listener is closed at once, so the port is only known to be free at the
                    // moment it was probed.
                    listener.Stop();
                    return port;
                }
                catch (SocketException) { }
            }
        }

        /// <summary>The ids of the processes whose command line holds part.</summary>
        public static int[] Processes(string part)
        {
            var found = new System.Collections.Generic.List<int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
                try
                {
                    // /proc/<pid>/cmdline holds the arguments separated by NUL bytes, so part
                    // matches any substring, even across two arguments.
                    if (int.TryParse(Path.GetFileName(dir), out int pid) && File.ReadAllText(dir + "/cmdline").Contains(part))
                        found.Add(pid);
                }
                catch (IOException) { }
            return found.ToArray();
        }

        public static string TempDir()
        {
            // A fresh GUID folder under backend-tests, so parallel tests never share files.
            string dir = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts a program and waits until it listens on the port.</summary>
        public static Process Start(string file, string arguments, int port, int seconds = 10, Action<ProcessStartInfo> prepare = null)
        {
            // The working directory is the repository root, so relative paths such as the stubs
            // folder resolve.
            var start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = Root };
            prepare?.Invoke(start);
            var process = Process.Start(start);
            // Tries to connect every 100 ms, ten times per second allowed.
            for (int i = 0; i < seconds * 10; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return process;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // A program that never listens is killed before throwing, so it does not linger after
            // the test.
            process.Kill();
            throw new TimeoutException(file + " " + arguments + " did not listen on " + port);
        }
    }
}
