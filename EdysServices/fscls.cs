using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace fscls
{
    /// <summary>
    /// The stored-file format of EDir and MailDir: "IX" and a version byte, then the file deflated.
    /// ixe turns a file into its stored form and ixd gives back the original bytes exactly.
    /// </summary>
    public static class ixfx
    {
        private static readonly byte[] header = { (byte)'I', (byte)'X', 1 };

        public static void ixe(ref byte[] data)
        {
            using (MemoryStream stored = new MemoryStream())
            {
                stored.Write(header, 0, header.Length);
                using (DeflateStream deflate = new DeflateStream(stored, CompressionMode.Compress, true))
                {
                    if (data != null)
                        deflate.Write(data, 0, data.Length);
                }
                data = stored.ToArray();
            }
        }

        /// <summary>
        /// Leaves data null when it is not a stored file or is damaged.
        /// </summary>
        public static void ixd(ref byte[] data)
        {
            if (data == null || data.Length < header.Length || data[0] != header[0] || data[1] != header[1] || data[2] != header[2])
            {
                data = null;
                return;
            }
            try
            {
                using (DeflateStream inflate = new DeflateStream(new MemoryStream(data, header.Length, data.Length - header.Length), CompressionMode.Decompress))
                using (MemoryStream original = new MemoryStream())
                {
                    inflate.CopyTo(original);
                    data = original.ToArray();
                }
            }
            catch (InvalidDataException)
            {
                data = null;
            }
        }

        /// <summary>
        /// Lowercase hex SHA-1 of the text in code page 28599, always 40 characters.
        /// </summary>
        public static string Str2SHA1(string sValue)
        {
            using (HashAlgorithm hashAlgorithm = SHA1.Create())
            {
                byte[] bytes = hashAlgorithm.ComputeHash(Encoding.GetEncoding(28599).GetBytes(sValue));
                StringBuilder str = new StringBuilder();
                foreach (byte num in bytes)
                    str.AppendFormat("{0:x2}", num);
                return str.ToString();
            }
        }
    }
}
