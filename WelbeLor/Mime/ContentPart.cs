/*
 * A single MIME part holding raw bytes and rendering them as text with a transfer encoding.
 * Constructors chain, each adding one thing to what the shorter one built: a random Content-Id,
 * then a Content-Type, the encoding, the content and the file name. Compile turns the bytes into
 * body text through CompileBody. It then writes the header dictionary, a Content-Transfer-Encoding
 * line, an optional attachment disposition, the body length and blank lines before the body.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WelbeLor.Codecs;
using WelbeLor.Utils;
using System.IO;

namespace WelbeLor.Mime
{
    public class ContentPart : BasePart
    {
        protected TransferEncodingTypes m_TransferEncoding;
        protected Dictionary<string, string> m_Headers;
        protected int m_LinesAfterHeaders;
        protected byte[] m_Content;
        protected string m_Filename;

        public override MultipartTypes MultipartType
        {
            get
            {
                return MultipartTypes.None;
            }
        }
        public override Dictionary<string, string> Headers
        {
            get
            {
                return m_Headers;
            }
            set
            {
                m_Headers = value;
            }
        }
        public override int LinesAfterHeaders
        {
            get
            {
                return m_LinesAfterHeaders;
            }
            set
            {
                m_LinesAfterHeaders = value;
            }
        }

        public TransferEncodingTypes TransferEncoding
        {
            get
            {
                return m_TransferEncoding;
            }
            set
            {
                m_TransferEncoding = value;
            }
        }
        public byte[] Content
        {
            get
            {
                return m_Content;
            }
            set
            {
                m_Content = value;
            }
        }
        public string Filename
        {
            get
            {
                return m_Filename;
            }
            set
            {
                m_Filename = value;
            }
        }

        /// <summary>
        /// Every part gets a Content-Id of 15 random upper-case letters in angle brackets, and one
        /// blank line by default separates headers from body.
        /// </summary>
        public ContentPart()
        {
            m_Headers = new Dictionary<string, string> { { "Content-Id", "<" + RandomUtils.RandomString(15) + ">" } };
            m_LinesAfterHeaders = 1;
        }

        /// <summary>
        /// The chained constructor has added only Content-Id, so this Add does not collide with an
        /// existing key.
        /// </summary>
        public ContentPart(string contentType) : this()
        {
            m_Headers.Add("Content-Type", contentType);
        }

        public ContentPart(string contentType, TransferEncodingTypes transferEncoding) : this(contentType)
        {
            m_TransferEncoding = transferEncoding;
        }

        /// <summary>
        /// The string is turned into bytes with the given encoding now; the transfer encoding
        /// decides later how those bytes become text.
        /// </summary>
        public ContentPart(string contentType, TransferEncodingTypes transferEncoding, Encoding encoding, string content) : this(contentType, transferEncoding)
        {
            Content = encoding.GetBytes(content);
        }

        public ContentPart(string contentType, TransferEncodingTypes transferEncoding, Encoding encoding, string content, string filename) : this(contentType, transferEncoding, encoding, content)
        {
            Filename = filename;
        }

        public ContentPart(string contentType, TransferEncodingTypes transferEncoding, byte[] content) : this(contentType, transferEncoding)
        {
            Content = content;
        }

        public ContentPart(string contentType, TransferEncodingTypes transferEncoding, byte[] content, string filename) : this(contentType, transferEncoding, content)
        {
            Filename = filename;
        }

        /// <summary>
        /// Content must be set before this runs. Base64 comes out as one unbroken line.
        /// Quoted-printable runs in binary mode with no soft breaks, so CR and LF become "=0D" and
        /// "=0A". Any other transfer encoding decodes the bytes as ASCII, where bytes above 127
        /// become '?'.
        /// </summary>
        public string CompileBody()
        {
            switch (TransferEncoding)
            {
                case TransferEncodingTypes.Base64:
                    return new Base64().Encode(Content, false);
                case TransferEncodingTypes.QuotedPrintable:
                    return new QuotedPrintable().Encode(Content, false, true);
                default:
                    return Encoding.ASCII.GetString(Content);
            }
        }

        public override string Compile(bool headers, bool content)
        {
            StringBuilder result = new StringBuilder();

            // The body is built even when only headers are asked for, because Content-Length needs
            // its length.
            string body = CompileBody();

            if (headers)
            {
                foreach (var item in Headers)
                {
                    result.Append(item.Key);
                    result.Append(": ");
                    result.AppendLine(item.Value);
                }
                // Only Base64 and quoted-printable are named; every other value is declared as
                // 7bit.
                switch (TransferEncoding)
                {
                    case TransferEncodingTypes.Base64:
                        result.AppendLine("Content-Transfer-Encoding: base64");
                        break;
                    case TransferEncodingTypes.QuotedPrintable:
                        result.AppendLine("Content-Transfer-Encoding: quoted-printable");
                        break;
                    default:
                        result.AppendLine("Content-Transfer-Encoding: 7bit");
                        break;
                }
                if (!String.IsNullOrEmpty(Filename))
                {
                    result.AppendLine(@"Content-Disposition: attachment; filename=" + Filename);
                }
                // Every branch of CompileBody yields ASCII-only text, so this character count
                // equals the byte count.
                result.AppendLine(@"Content-Length: " + body.Length);
                // Each line ending comes from AppendLine, which uses Environment.NewLine.
                for (int i = 0; i < LinesAfterHeaders; i++)
                {
                    result.AppendLine();
                }
            }

            if (content)
            {
                result.Append(body);
            }

            return result.ToString();
        }

        public void LoadFromFile(string path)
        {
            Content = File.ReadAllBytes(path);
        }

        public override string ToString()
        {
            return Compile(true, true);
        }
    }
}
