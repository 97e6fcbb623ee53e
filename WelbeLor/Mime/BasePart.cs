/*
 * Abstract base for MIME parts: each reports its multipart kind, headers and blank-line count, and
 * renders itself through Compile, which can include headers, content or both.
 */
using System;
using System.Collections.Generic;

namespace WelbeLor.Mime
{
    [Serializable]
    public abstract class BasePart : IPart
    {
        public abstract MultipartTypes MultipartType { get; }
        public abstract Dictionary<string, string> Headers { get; set; }
        public abstract int LinesAfterHeaders { get; set; }
        public abstract string Compile(bool headers, bool content);

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
