using System.IO;

namespace WelbeLor.Readers
{
    public class ByteReader : BaseReader<byte>
    {
        protected readonly byte[] m_Source;
        protected int m_Position;

        public override int Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }
        public override int Length
        {
            get
            {
                return Source.Length;
            }
        }
        public override bool Eof
        {
            get
            {
                return Position >= Length;
            }
        }

        public byte[] Source
        {
            get
            {
                return m_Source;
            }
        }

        public ByteReader(byte[] source)
        {
            m_Source = source;
            m_Position = 0;
        }

        public override byte GetNext()
        {
            if (Eof)
            {
                throw new IOException("End of stream is past.");
            }

            return Source[Position++];
        }

        public override byte Peek()
        {
            if (Eof)
            {
                throw new IOException("End of stream is past.");
            }

            return Source[Position];
        }

        /// <summary>
        /// The position is decremented before the check, so a failed UnGet leaves it at -1.
        /// </summary>
        public override void UnGet()
        {
            if (--Position < 0)
            {
                throw new IOException("Can't move before the first character.");
            }
        }

        /// <summary>
        /// Returns true only for a CR immediately followed by LF; a lone CR is pushed back and the
        /// position is restored.
        /// </summary>
        public bool CRLFExists(bool eatEncountered)
        {
            // We encountered CR ("\r")
            if (!Eof && Peek() == 0xD)
            {
                GetNext();
                // Check if the current position is LF ("\n")
                if (!Eof && Peek() == 0xA)
                {
                    // If we're asked not to modify position, UnGET once to return back to
                    // the CR, because only the CR was read (the LF was peeked), and after a
                    // CRLFExists, if not eaten, the parser continues to GetNext();
                    if (eatEncountered)
                    {
                        GetNext();
                    }
                    else
                    {
                        UnGet();
                    }
                    return true;
                }
                UnGet();
            }

            return false;
        }
    }
}
