// Stand-in for the LibreOffice UNO CLI bridge (cli_uno, cli_ure, cli_oootypes), which can't be
// had here: only the types and members DocConverter uses. Resolving a remote office connects
// only when an office listens on the URL's port. A loaded document is its file (or the bytes of
// its InputStream); storeToURL hands the conversion on to LibreOffice (soffice --headless
// --convert-to <ext>:<FilterName>, with a profile of its own for each office port) and writes
// the result to the target file or to the OutputStream.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.bridge;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.io;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.uno;

namespace uno
{
    /// <summary>
    /// Bootstrap gives a port-0 context whose only service is the URL resolver. Resolving a socket
    /// URL gives a context for that port, which also offers the Desktop. The Desktop loads a
    /// Document, either from a file URL or from a temporary copy of a stream. Document.storeToURL
    /// converts a copy inside a scratch directory and deletes that directory whatever happens.
    /// </summary>
    public class Any
    {
        public Type Type { get; private set; }
        public object Value { get; private set; }

        public Any(object value) : this(value == null ? typeof(void) : value.GetType(), value) { }

        public Any(Type type, object value)
        {
            Type = type;
            Value = value;
        }
    }
}

namespace uno.util
{
    public static class Bootstrap
    {
        public static XComponentContext bootstrap()
        {
            // The real bootstrap starts an office and connects to it. Here nothing is started, and
            // the returned port-0 context offers no Desktop.
            return new StandIn.Context(0);
        }
    }
}

namespace unoidl.com.sun.star.uno
{
    public interface XComponentContext
    {
        XMultiComponentFactory getServiceManager();
    }
}

namespace unoidl.com.sun.star.lang
{
    public interface XMultiComponentFactory
    {
        object createInstanceWithContext(string serviceName, XComponentContext context);
    }

    public interface XMultiServiceFactory
    {
        object createInstance(string serviceName);
    }

    public interface XComponent
    {
        void dispose();
    }
}

namespace unoidl.com.sun.star.bridge
{
    public interface XUnoUrlResolver
    {
        object resolve(string url);
    }
}

namespace unoidl.com.sun.star.frame
{
    public interface XDesktop
    {
        bool terminate();
    }

    public interface XComponentLoader
    {
        XComponent loadComponentFromURL(string url, string targetFrameName, int searchFlags, PropertyValue[] arguments);
    }

    public interface XStorable
    {
        void storeToURL(string url, PropertyValue[] arguments);
    }
}

namespace unoidl.com.sun.star.beans
{
    public enum PropertyState { DIRECT_VALUE, DEFAULT_VALUE, AMBIGUOUS_VALUE }

    public class PropertyValue
    {
        public string Name;
        public int Handle;
        public global::uno.Any Value;
        public PropertyState State;

        public PropertyValue() { }

        public PropertyValue(string name, int handle, global::uno.Any value, PropertyState state)
        {
            Name = name;
            Handle = handle;
            Value = value;
            State = state;
        }
    }
}

namespace unoidl.com.sun.star.io
{
    public interface XOutputStream
    {
        void writeBytes(byte[] data);
        void flush();
        void closeOutput();
    }

    public interface XInputStream
    {
        int readBytes(out byte[] data, int bytesToRead);
        void closeInput();
    }
}

namespace unoidl.com.sun.star.task
{
    /// <summary>What storeToURL throws when the document could not be stored.</summary>
    public class ErrorCodeIOException : System.Exception
    {
        public ErrorCodeIOException(string message) : base(message) { }
    }
}

namespace StandIn
{
    /// <summary>The local context (port 0) or a remote office's context.</summary>
    class Context : XComponentContext, XMultiComponentFactory, XMultiServiceFactory
    {
        readonly int port;

        public Context(int port) { this.port = port; }

        public XMultiComponentFactory getServiceManager() => this;

        public object createInstanceWithContext(string serviceName, XComponentContext context) => createInstance(serviceName);

        public object createInstance(string serviceName)
        {
            if (serviceName == "com.sun.star.bridge.UnoUrlResolver") return new Resolver();
            if (serviceName == "com.sun.star.frame.Desktop" && port > 0) return new Desktop(port);
            throw new ArgumentException("service not offered by the UNO stand-in: " + serviceName);
        }
    }

    class Resolver : XUnoUrlResolver
    {
        public object resolve(string url)
        {
            Match m = Regex.Match(url, @"^uno:socket,host=([^,;]+),port=(\d+);urp;StarOffice\.ComponentContext$");
            if (!m.Success) throw new ArgumentException("unsupported UNO URL: " + url);
            // When nothing listens on the port, this throws a SocketException from TcpClient,
            // where the real resolver throws NoConnectException.
            using (var probe = new TcpClient())
                probe.Connect(m.Groups[1].Value, int.Parse(m.Groups[2].Value));
            return new Context(int.Parse(m.Groups[2].Value));
        }
    }

    class Desktop : XDesktop, XComponentLoader
    {
        readonly int port;

        public Desktop(int port) { this.port = port; }

        /// <summary>The stand-in ends no office: false, as an office that was not terminated answers.</summary>
        public bool terminate() => false;

        public XComponent loadComponentFromURL(string url, string targetFrameName, int searchFlags, PropertyValue[] arguments)
        {
            if (url == "private:stream")
            {
                var input = (XInputStream)Argument(arguments, "InputStream");
                string path = Path.Combine(Path.GetTempPath(), "unocli_" + Guid.NewGuid().ToString("N"));
                using (var file = File.Create(path))
                {
                    byte[] chunk;
                    while (input.readBytes(out chunk, 65536) > 0) file.Write(chunk, 0, chunk.Length);
                }
                input.closeInput();
                return new Document(path, port, true);
            }
            string local = Document.LocalPath(url);
            if (!File.Exists(local)) throw new FileNotFoundException("no document at " + url);
            return new Document(local, port, false);
        }

        internal static object Argument(PropertyValue[] arguments, string name)
        {
            PropertyValue found = arguments.FirstOrDefault(a => a != null && a.Name == name);
            return found == null || found.Value == null ? null : found.Value.Value;
        }
    }

    class Document : XComponent, XStorable
    {
        readonly string path;
        readonly int port;
        readonly bool temporary;

        public Document(string path, int port, bool temporary)
        {
            this.path = path;
            this.port = port;
            this.temporary = temporary;
        }

        internal static string LocalPath(string url) => Uri.UnescapeDataString(Regex.Replace(url, "^file:/+", "/"));

        public void storeToURL(string url, PropertyValue[] arguments)
        {
            string filter = Desktop.Argument(arguments, "FilterName") as string;
            if (string.IsNullOrEmpty(filter)) throw new unoidl.com.sun.star.task.ErrorCodeIOException("no FilterName");
            // Only PDF export, Text and XHTML filters are taken here, while a real office accepts
            // any filter it has registered.
            string extension = filter.EndsWith("_pdf_Export") ? "pdf" : filter == "Text" ? "txt" : filter.StartsWith("XHTML") ? "html" : null;
            if (extension == null) throw new unoidl.com.sun.star.task.ErrorCodeIOException("filter not offered by the UNO stand-in: " + filter);

            string work = Path.Combine(Path.GetTempPath(), "unocli_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                string source = Path.Combine(work, "document" + Path.GetExtension(path));
                File.Copy(path, source);
                var start = new ProcessStartInfo("soffice", $"-env:UserInstallation=file://{Path.GetTempPath()}unocli-profile-{port} --headless --norestore --convert-to \"{extension}:{filter}\" --outdir {work} {source}")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (Process soffice = Process.Start(start))
                {
                    soffice.StandardOutput.ReadToEnd();
                    soffice.StandardError.ReadToEnd();
                    if (!soffice.WaitForExit(180000)) { soffice.Kill(); throw new unoidl.com.sun.star.task.ErrorCodeIOException("soffice did not finish"); }
                }
                string result = Path.Combine(work, "document." + extension);
                if (!File.Exists(result)) throw new unoidl.com.sun.star.task.ErrorCodeIOException("soffice could not store the document with " + filter);
                if (url == "private:stream")
                {
                    var output = (XOutputStream)Desktop.Argument(arguments, "OutputStream");
                    output.writeBytes(File.ReadAllBytes(result));
                    output.flush();
                    output.closeOutput();
                }
                else
                    File.Copy(result, LocalPath(url), true);
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }

        public void dispose()
        {
            if (temporary) File.Delete(path);
        }
    }
}
