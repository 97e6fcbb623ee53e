/*
 * A multipart/related MIME container that renders its child parts between boundary lines.
 * CompileBody compiles each child with headers and content. Compile then writes the stored
 * headers, a Content-Type line derived from the first child, an optional attachment disposition,
 * the body length and the body. Children must be in Parts before Compile runs, since the body and
 * its length are rebuilt on each call.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WelbeLor.Mime
{
    public class Multipart : BasePart
    {
        protected string m_BoundaryName;
        protected Dictionary<string, string> m_Headers;
        protected int m_LinesAfterHeaders;
        protected List<IPart> m_Parts;
        protected string m_Filename;

        public override MultipartTypes MultipartType
        {
            get
            {
                return MultipartTypes.Related;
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

        public string BoundaryName
        {
            get
            {
                return m_BoundaryName;
            }
            set
            {
                m_BoundaryName = value;
            }
        }
        public List<IPart> Parts
        {
            get
            {
                return m_Parts;
            }
            set
            {
                m_Parts = value;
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
        /// With no arguments the boundary is the literal "Default" and no file name is set.
        /// </summary>
        public Multipart() : this("Default", null)
        {
        }

        public Multipart(string boundaryName) : this(boundaryName, null)
        {
        }

        public Multipart(string boundaryName, string filename)
        {
            m_BoundaryName = boundaryName;
            m_Headers = new Dictionary<string, string>();
            m_LinesAfterHeaders = 1;
            m_Parts = new List<IPart>();
            m_Filename = filename;
        }

        /// <summary>
        /// For boundary "Smil" and two parts the text is "--Smil", part one, "--Smil", part two,
        /// then "--Smil--", each boundary and part on its own line and the closing delimiter with
        /// no line end after it.
        /// </summary>
        public string CompileBody()
        {
            StringBuilder result = new StringBuilder();
            
            foreach (var item in Parts)
            {
                result.Append("--");
                result.AppendLine(BoundaryName);
                result.AppendLine(item.Compile(true, true));
            }

            result.Append("--");
            result.Append(BoundaryName);
            result.Append("--");

            return result.ToString();
        }

        public override string Compile(bool headers, bool content)
        {
            StringBuilder result = new StringBuilder();

            // Built first so Content-Length can give its length even when content is false.
            string body = CompileBody();

            if (headers)
            {
                foreach (var item in Headers)
                {
                    result.Append(item.Key);
                    result.Append(": ");
                    result.AppendLine(item.Value);
                }

                // With no parts, no Content-Type line is written.
                if (Parts.Count > 0)
                {
                    var firstPart = Parts[0];

                    result.Append(@"Content-Type: multipart/related; boundary=");
                    result.Append(BoundaryName);
                    // start= repeats the first child's Content-Id, which already carries angle
                    // brackets, giving start="<ABC>" for id "<ABC>".
                    if (firstPart.Headers.ContainsKey("Content-Id"))
                    {
                        result.Append(@"; start=""");
                        result.Append(firstPart.Headers["Content-Id"]);
                        result.Append(@"""");
                    }
                    // type= keeps only the text before the first ';', so "application/smil;
                    // name=main.smil; charset=utf-8" gives type="application/smil".
                    if (firstPart.Headers.ContainsKey("Content-Type"))
                    {
                        result.Append(@"; type=""");
                        result.Append(firstPart.Headers["Content-Type"].Split(';')[0]);
                        result.Append(@"""");
                    }
                    result.AppendLine();
                }

                if (!String.IsNullOrEmpty(Filename))
                {
                    result.AppendLine(@"Content-Disposition: attachment; filename=" + Filename);
                }
                result.AppendLine(@"Content-Length: " + body.Length);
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

        public override string ToString()
        {
            return Compile(true, true);
        }
    }
}
