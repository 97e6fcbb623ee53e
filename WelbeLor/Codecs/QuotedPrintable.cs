/*
 * Encodes bytes as quoted-printable text and decodes it back. Encode walks the input with a
 * ByteReader. It copies printable bytes, turns other bytes into "=XX" hex escapes, and tracks the
 * output column so it can insert "=\r\n" soft breaks. Lookahead through CRLFExists lets it keep
 * real CRLF pairs and escape whitespace that ends a line. Binary mode treats CR and LF as ordinary
 * bytes to escape. Decode expands escapes and drops soft breaks, using byte tables built once in
 * the static constructor.
 */
using System;
using System.IO;
using System.Text;
using WelbeLor.Readers;

namespace WelbeLor.Codecs
{
    public class QuotedPrintable : BaseCodec<string, byte[]>
    {
        /// <summary>
        /// Both cases are listed so Decode accepts lower-case escapes such as "=3d" as well as
        /// "=3D".
        /// </summary>
        protected const string HexChars = "0123456789ABCDEFabcdef";
        protected const string CRLF = "\r\n";
        /// <summary>
        /// Output column at which Encode breaks lines for printable and escaped bytes; whitespace
        /// wraps earlier, at column 70.
        /// </summary>
        protected const int MaxLineLength = 73;

        protected static char[] m_HexCharArray;
        protected static byte[] m_HexCharBytes;
        protected static char[] m_CRLFArray;
        protected static byte[] m_CRLFBytes;

        static QuotedPrintable()
        {
            m_HexCharArray = HexChars.ToCharArray();
            m_HexCharBytes = Encoding.ASCII.GetBytes(HexChars);
            m_CRLFArray = CRLF.ToCharArray();
            m_CRLFBytes = Encoding.ASCII.GetBytes(CRLF);
        }

        /// <summary>
        /// Bytes 33 to 126 except 61; '=' (61) is left out because it starts an escape, so Encode
        /// writes it as "=3D", and space (32) goes through IsWhitespace instead.
        /// </summary>
        protected static bool IsPrintable(byte value)
        {
            return (value >= 33 && value <= 60) || (value >= 62 && value <= 126);
        }

        protected static bool IsWhitespace(byte value)
        {
            return value == 0x9 || value == 0x20;
        }

        protected static bool IsOneOf(byte value, byte[] values)
        {
            for (int num = 0; num < values.Length; num++)
            {
                if (values[num] == value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Defaults to soft line breaks on and text mode, in which CRLF pairs in the input stay as
        /// real line ends.
        /// </summary>
        public override string Encode(byte[] input)
        {
            return Encode(input, true, false);
        }

        public string Encode(byte[] input, bool lineBreaks)
        {
            return Encode(input, lineBreaks, false);
        }
        
        public string Encode(byte[] input, bool lineBreaks, bool binary)
        {
            // Reader for the input array of bytes
            ByteReader byteReader = new ByteReader(input);

            // Container for generated output
            MemoryStream memoryStream = new MemoryStream((byteReader.Length * 3) / 2);

            // Position on output line
            int lineLength = 0;

            // Iterate thru input
            while (!byteReader.Eof)
            {
                byte input_char = byteReader.GetNext();

                // Printable characters are output without change
                if (IsPrintable(input_char))
                {
                    lineLength++;

                    // At column 73 in text mode with a CRLF next, the byte and that CRLF end the
                    // line, and CRLFExists(true) consumes the CRLF so it is not written twice;
                    // otherwise a soft break comes first and the byte opens the next line at
                    // column 1.
                    if (lineBreaks && lineLength >= MaxLineLength)
                    {
                        if (!binary && byteReader.CRLFExists(true))
                        {
                            memoryStream.WriteByte(input_char);
                            memoryStream.Write(m_CRLFBytes, 0, 2);
                            lineLength = 0;
                        }
                        else
                        {
                            memoryStream.Write(Encoding.ASCII.GetBytes("=\r\n"), 0, 3);
                            lineLength = 1;
                            memoryStream.WriteByte(input_char);
                        }
                    }
                    else
                    {
                        memoryStream.WriteByte(input_char);
                    }
                }
                else if (IsWhitespace(input_char)) // White space characters 
                {
                    lineLength++;

                    // Line with whitespace longer than maximum wraps

                    if (lineBreaks && lineLength >= 70)
                    {
                        // At column 70 with a CRLF next, the space or tab is escaped and ends the
                        // line at column 72; otherwise a soft break comes first.
                        if (!binary && byteReader.CRLFExists(true))
                        {
                            memoryStream.Write(Encoding.ASCII.GetBytes(String.Format("={0:X2}\r\n", input_char)), 0, 5);
                            lineLength = 0;
                        }
                        else
                        {
                            memoryStream.Write(Encoding.ASCII.GetBytes("=\r\n"), 0, 3);
                            memoryStream.WriteByte(input_char);
                            lineLength = 1;
                        }
                    }
                    else if (!binary && byteReader.CRLFExists(true)) // At whitespace before a CRLF, wrap
                    {
                        // A space or tab right before a real CRLF is escaped, a space becoming
                        // "=20", so the line does not end in bare whitespace; the consumed CRLF is
                        // written here.
                        memoryStream.Write(Encoding.ASCII.GetBytes(String.Format("={0:X2}\r\n", input_char)), 0, 5);
                        lineLength = 0;
                    }
                    else if (!byteReader.Eof)
                    {
                        memoryStream.WriteByte(input_char);
                    }
                    else 
                    {
                        // Reached only when this whitespace was the last input byte, so trailing
                        // whitespace is escaped too.
                        memoryStream.Write(Encoding.ASCII.GetBytes(String.Format("={0:X2}", input_char)), 0, 3);
                        lineLength += 2;
                    }
                }
                else if (!binary && input_char == 0xD && !byteReader.Eof && byteReader.Peek() == 0xA) // Keep CRLF pairs intact
                {
                    // Consumes the LF that was peeked, so a CR followed by LF is copied as one
                    // line end; a lone CR or LF, or either one in binary mode, is escaped instead.
                    byteReader.GetNext();
                    memoryStream.Write(m_CRLFBytes, 0, 2);
                    lineLength = 0;
                }
                else // Anything else gets encoded
                {
                    // Each escape takes three columns; X2 formatting gives upper-case, zero-padded
                    // hex, so byte 10 becomes "=0A".
                    lineLength += 3;

                    // If an escape reaches column 73, a soft break goes first and the escape
                    // starts the new line at column 3, unless a CRLF follows, in which case the
                    // escape ends the line.
                    if (lineBreaks && lineLength >= MaxLineLength)
                    {
                        if (!binary && byteReader.CRLFExists(true))
                        {
                            memoryStream.Write(Encoding.ASCII.GetBytes(String.Format("={0:X2}\r\n", input_char)), 0, 5);
                            lineLength = 0;
                        }
                        else
                        {
                            memoryStream.Write(Encoding.ASCII.GetBytes("=\r\n"), 0, 3);
                            memoryStream.Write(Encoding.ASCII.GetBytes(String.Format("={0:X2}", input_char)), 0, 3);
                            lineLength = 3;
                        }
                    }
                    else
                    {
                        memoryStream.Write(Encoding.ASCII.GetBytes(String.Format("={0:X2}", input_char)), 0, 3);
                    }
                }
            }

            memoryStream.Close();

            return Encoding.ASCII.GetString(memoryStream.ToArray());
        }

        /// <summary>
        /// Copies bytes except "=" sequences. "=" followed by CRLF is a soft break and vanishes
        /// with the CRLF. "=" with two hex digits yields their byte. "=" followed by a non-hex
        /// pair, or by fewer than two characters, produces no output.
        /// </summary>
        public override byte[] Decode(string input)
        {
            MemoryStream memoryStream = new MemoryStream(input.Length / 4 * 3 + 5);
            ByteReader byteReader = new ByteReader(Encoding.ASCII.GetBytes(input));

            while (!byteReader.Eof)
            {
                byte next = byteReader.GetNext();

                if (next == 0x3D) // "=" found, need more info
                {
                    if (!byteReader.CRLFExists(true) && !byteReader.Eof )
                    {
                        byte hex1 = byteReader.GetNext();
                        if (!byteReader.Eof)
                        {
                            byte hex2 = byteReader.GetNext();
                            if (IsOneOf(hex1, m_HexCharBytes) && IsOneOf(hex2, m_HexCharBytes))
                            {
                                memoryStream.WriteByte(Convert.ToByte(Encoding.ASCII.GetString(new byte[] { hex1, hex2 }), 16));
                            }
                        }
                    }
                }
                else
                {
                    memoryStream.WriteByte(next);
                }
            }

            memoryStream.Close();

            return memoryStream.ToArray();
        }
    }
}
