/*
 * Abstract base for two-way codecs between TDecoded and TEncoded values; Dispose calls an empty,
 * overridable Dispose(bool) hook and suppresses finalization.
 */
using System;

namespace WelbeLor.Codecs
{
    public abstract class BaseCodec<TEncoded, TDecoded> : ICodec<TEncoded, TDecoded>
    {
        public abstract TEncoded Encode(TDecoded input);
        public abstract TDecoded Decode(TEncoded input);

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
