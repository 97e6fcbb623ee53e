/*
 * Contract for a MIME part: its headers as a name-to-value map, with Compile rendering headers,
 * content or both as text.
 */
using System;
using System.Collections.Generic;

namespace WelbeLor.Mime
{
    public interface IPart : IDisposable
    {
        MultipartTypes MultipartType { get; }
        Dictionary<string, string> Headers { get; set; }
        int LinesAfterHeaders { get; set; }
        string Compile(bool headers, bool content);
    }

    public enum MultipartTypes
    {
        None,
        Related
    }

    public enum TransferEncodingTypes
    {
        AsIs = 0,
        Base64,
        QuotedPrintable
    }
}
