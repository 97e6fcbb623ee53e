/*
 * A GSM text message whose length counts each character from MultiCharacters as two units.
 * GetMessageParts returns the whole text when it fits 160 units, and otherwise cuts it into parts
 * of at most 153 units without separating a two-unit character.
 */
using System.Collections.Generic;

namespace WelbeLor
{
    public class SmsMessage : MessageAbstract<SmsMessage>
    {
        public const int LengthPerSingleMessage = 160;
        public const int LengthPerMergeMessage = 153;

        /// <summary>
        /// Shared by all instances and replaceable at run time; Length and GetMessageParts both
        /// read it.
        /// </summary>
        public static char[] MultiCharacters { get; set; }

        public override string MessageType
        {
            get
            {
                return @"Sms";
            }
        }
        public override string Message { get; set; }
        public override int Length
        {
            get
            {
                int length = 0;

                // GSM 03.38 special 
                foreach (char chr in Message)
                {
                    length += IsMultiCharacter(chr) ? 2 : 1;
                }

                return length;
            }
        }

        static SmsMessage()
        {
            MultiCharacters = new char[] { '€', '\f', '[', ']', '^', '{', '|', '}', '~' };
        }

        public SmsMessage()
        {
        }

        public static bool IsMultiCharacter(char input)
        {
            foreach (char chr in MultiCharacters)
            {
                if (chr == input)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For example, 161 plain characters give parts of 153 and 8, and an empty message gives
        /// one empty part.
        /// </summary>
        public string[] GetMessageParts()
        {
            // The whole text fits in a single message
            int length = Length;
            if (length <= LengthPerSingleMessage)
            {
                return new string[] { Message };
            }

            char[] chars = Message.ToCharArray();
            int charLength = 0;
            List<string> result = new List<string>();
            int previousSplit = 0;

            for (int i = 0; i < chars.Length; i++)
            {
                int charSize = IsMultiCharacter(chars[i]) ? 2 : 1;

                // A double character that does not fit goes to the next part
                if (charLength + charSize > LengthPerMergeMessage)
                {
                    // With 152 units already taken, a '€' would make 154, so the part closes
                    // before it and the '€' starts the next one.
                    result.Add(Message.Substring(previousSplit, i - previousSplit));
                    previousSplit = i;
                    charLength = 0;
                }

                charLength += charSize;

                // A part closes on reaching exactly 153 units or at the last character, whichever
                // comes first.
                if (charLength == LengthPerMergeMessage || (charLength > 0 && i == chars.Length - 1))
                {
                    result.Add(Message.Substring(previousSplit, i - previousSplit + 1));
                    previousSplit = i + 1;
                    charLength = 0;
                }
            }

            return result.ToArray();
        }
    }
}
