/*
 * Decodes mail-header style text. reEditValue finds encoded words of the form
 * =?charset?mode?text?=, turns base64 ("B") parts into text with the named charset, and hands
 * quoted-printable ("Q") parts to reEditBytes, which turns =XX hex escapes back into bytes. Decode
 * first joins quoted-printable lines by dropping their trailing '=' soft breaks, then passes the
 * whole text to reEditBytes. Every method is static and works only on its arguments, so no state
 * is shared.
 */
using dbsx;
using System;
using System.Collections.Generic;
using System.Text;

namespace EdysServices
{
    class Decoding
    {

        /// <summary>
        /// Returns "" for null or empty input. With hasUnknowChar false, the result is also made
        /// usable as a file name and is never empty.
        /// </summary>
        public static string reEditValue(string rawData, bool hasUnknowChar)
        {
            // quoted entry kısımlarını çözme _ ile dolu kısımları da boşluk haline çevirme
            if (rawData == null || rawData.Length == 0)
            {
                return "";
            }
            int end, currentStart = 0;
            // Underscores become spaces across the whole string, inside and outside encoded words,
            // before any word is decoded.
            rawData = rawData.Replace('_', ' ');
            // Each pass finds the next "=?" at or after currentStart, then the first "?=" after
            // it. The loop ends when either is missing or when fewer than three characters remain
            // past currentStart.
            while (rawData.Length > currentStart + 2 && (end = rawData.IndexOf("=?", currentStart)) != -1 && (currentStart = rawData.IndexOf("?=", end + 2)) != -1)
            {
                string item = "";
                string[] items;
                // The first "?=" can sit inside the word, as in =?utf-8?Q?=C3=A7?=, where it gives
                // item "utf-8?Q" with only two parts. The search then moves on to the next "?="
                // until charset, mode and text are all present.
                do
                {
                    item = rawData.Substring(end + 2, currentStart - end - 2);
                    items = item.Split('?');
                    if (items.Length >= 3)
                    {
                        break;
                    }
                    currentStart = rawData.IndexOf("?=", currentStart + 1);
                } while (currentStart != -1);
                if (items.Length > 2)
                {
                    string converted = "";
                    // A charset such as "cp1254" becomes "windows-1254" before lookup, and a name
                    // the lookup rejects falls back to UTF-8.
                    if (items[0].ToLower().StartsWith("cp"))
                    {
                        items[0] = "windows-" + items[0].Substring(2);
                    }
                    Encoding encode = null;
                    try
                    {
                        encode = Encoding.GetEncoding(items[0]);
                    }
                    catch (Exception exc)
                    {
                        // An interrupt is passed on so that a stopping worker thread still ends.
                        if (exc is System.Threading.ThreadInterruptedException)
                        {
                            throw exc;
                        }
                        encode = Encoding.UTF8;
                    }
                    // The mode letter is compared without case, as "b" and "q" are allowed too.
                    if (items[1].Equals("B", StringComparison.OrdinalIgnoreCase))
                    {
                        converted = encode.GetString(Convert.FromBase64String(items[2]));
                    }
                    else if (items[1].Equals("Q", StringComparison.OrdinalIgnoreCase))
                    {
                        converted = reEditBytes(items[2], encode);
                    }
                    // One space just before the word is removed along with it, except when the
                    // word starts at index 0 or 1. Replace swaps every copy of that exact text in
                    // rawData at once.
                    string delimiter = (end > 1 && rawData[end - 1] == ' ') ? " " : "";
                    rawData = rawData.Replace(delimiter + "=?" + item + "?=", converted);
                    // Scanning resumes at the word's start plus the decoded length. A mode other
                    // than B or Q leaves converted empty, so the word is replaced by nothing.
                    currentStart = end + converted.Length;
                }
                else
                {
                    // With no closing marker this is no encoded word: the scan goes on after its
                    // opening marker.
                    currentStart = end + 2;
                }
            }
            if (!hasUnknowChar)
            {
                // dosya ismi hatası önlemesi
                rawData = rawData.Replace("/", "").Replace("\\", "").Replace("*", "").Replace(":", "").Replace("?", "").Replace("|", "").Replace("\"", "").Replace("<", "").Replace(">", "");

                // A name made only of removed characters would be empty, so "x" is returned
                // instead.
                if (rawData.Equals(""))
                {
                    rawData = "x";
                }
            }
            return rawData;
        }

        /// <summary>
        /// Turns each '=' followed by two hex digits into the byte they spell. The text is
        /// converted to bytes with encoding and copied into a list so entries can be removed; the
        /// result is decoded with the same encoding. For example, "=C3=A7" under UTF-8 gives bytes
        /// C3 A7 and so "ç".
        /// </summary>
        public static string reEditBytes(string rawData, Encoding encoding)
        {
            // bilinmeyen kısımları decode etme
            byte[] currentList = encoding.GetBytes(rawData);
            List<byte> _localList = new List<byte>();
            foreach (byte b in currentList)
            {
                _localList.Add(b);
            }
            for (int i = 0; i < _localList.Count; i++)
            {
                if (i + 2 < _localList.Count)
                {
                    // 61 is '=' and the two ranges are the ASCII codes of 'A'–'F' and '0'–'9', so
                    // only uppercase hex escapes match. An '=' in the last two positions is left
                    // as it is, because i + 2 must still be inside the list.
                    if (_localList[i] == 61 && ((_localList[i + 1] >= 65 && _localList[i + 1] <= 70) || (_localList[i + 1] >= 48 && _localList[i + 1] <= 57)))
                    {
                        if ((_localList[i + 2] >= 65 && _localList[i + 2] <= 70) || (_localList[i + 2] >= 48 && _localList[i + 2] <= 57))
                        {
                            string letter = new string(new char[] { (char)_localList[i + 1], (char)_localList[i + 2] });
                            int code = Convert.ToInt32(letter, 16);
                            // The '=' byte takes the decoded value and the two digit bytes are
                            // removed, the higher index first so the lower one keeps its place.
                            // The loop then moves past the new byte, so it is never read as the
                            // start of another escape.
                            _localList[i] = (byte)code;
                            _localList.RemoveAt(i + 2);
                            _localList.RemoveAt(i + 1);
                        }
                    }
                }
            }
            rawData = encoding.GetString(_localList.ToArray());
            _localList.Clear();
            currentList = null;
            return rawData;
        }

        /// <summary>
        /// Throws ArgumentNullException for null input.
        /// </summary>
        public static string Decode(string encoded, Encoding encoding)
        {
            // quoted-* kodlamaları çözme
            if (encoded == null)
                throw new ArgumentNullException();

            string line;
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.IO.StringReader reader = new System.IO.StringReader(encoded);
            // ReadLine drops line breaks and Write adds none back, so all lines are joined into
            // one. A trailing '=' is removed as the soft-break marker before the joined text goes
            // to reEditBytes.
            while ((line = reader.ReadLine()) != null)
            {
                if (line.EndsWith("=\r"))
                    line = line.Substring(0, line.Length - 2);
                else if (line.EndsWith("="))
                    line = line.Substring(0, line.Length - 1);
                writer.Write(line);
            }
            encoded = writer.ToString();
            writer.Close();
            writer.Dispose();
            reader.Close();
            reader.Dispose();
            return reEditBytes(encoded, encoding);
        }
    }
}
