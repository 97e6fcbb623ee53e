using System.IO;
using unoidl.com.sun.star.io;

namespace DocConverter.UNOInterface
{
    /// <summary>
    /// Lets the office write a stored document into a .NET stream.
    /// </summary>
    public class XOutputStreamWrapper : XOutputStream
    {
        private readonly Stream stream;

        public XOutputStreamWrapper(Stream stream)
        {
            this.stream = stream;
        }

        public void writeBytes(byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        public void flush()
        {
            stream.Flush();
        }

        /// <summary>
        /// The stream stays open: the caller reads it (ToArray) after the store.
        /// </summary>
        public void closeOutput()
        {
            stream.Flush();
        }
    }

    /// <summary>
    /// Lets the office read a document from a .NET stream.
    /// </summary>
    public class XInputStreamWrapper : XInputStream
    {
        private readonly Stream stream;

        public XInputStreamWrapper(Stream stream)
        {
            this.stream = stream;
        }

        public int readBytes(out byte[] data, int bytesToRead)
        {
            byte[] buffer = new byte[bytesToRead];
            int read = stream.Read(buffer, 0, bytesToRead);
            data = new byte[read];
            System.Array.Copy(buffer, data, read);
            return read;
        }

        public void closeInput()
        {
        }
    }
}
