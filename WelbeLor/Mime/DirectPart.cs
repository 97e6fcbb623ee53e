/*
 * A MIME part made of ready-made text with no headers of its own: Headers reads as null,
 * LinesAfterHeaders as zero, and both setters discard what they are given. Compile ignores the
 * headers flag and returns the stored text only when content is requested, otherwise an empty
 * string.
 */
using System.Collections.Generic;

namespace WelbeLor.Mime
{
    public class DirectPart : BasePart
    {
        protected string m_Content;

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
                return null;
            }
            set { }
        }
        public override int LinesAfterHeaders
        {
            get
            {
                return 0;
            }
            set { }
        }
        public string Content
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

        public DirectPart(string content)
        {
            m_Content = content;
        }

        public override string Compile(bool headers, bool content)
        {
            if (!content)
            {
                return string.Empty;
            }

            return Content;
        }

        public override string ToString()
        {
            return Compile(true, true);
        }
    }
}
