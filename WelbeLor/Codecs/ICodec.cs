/*
 * Converts values both ways between an encoded and a decoded type.
 */
using System;

namespace WelbeLor.Codecs
{
    public interface ICodec<TEncoded, TDecoded> : IDisposable
    {
        TEncoded Encode(TDecoded input);
        TDecoded Decode(TEncoded input);
    }
}
