/*
 * Converts between bytes and Base64 text through Convert; Encode(input) inserts a line break after
 * every 76 output characters, while Encode(input, false) yields one unbroken line.
 */
using System;

namespace WelbeLor.Codecs
{
    public class Base64 : BaseCodec<string, byte[]>
    {
        public override string Encode(byte[] input)
        {
            return Encode(input, true);
        }

        public string Encode(byte[] input, bool lineBreaks)
        {
            return Convert.ToBase64String(input, lineBreaks ? Base64FormattingOptions.InsertLineBreaks : Base64FormattingOptions.None);
        }

        public override byte[] Decode(string input)
        {
            return Convert.FromBase64String(input);
        }
    }
}
