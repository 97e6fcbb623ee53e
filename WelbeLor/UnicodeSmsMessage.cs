/*
 * A Unicode text message measured in UTF-16 code units, with 70 per part whether the text is sent
 * whole or split. GetMessageParts returns the text as one part up to 70 units and otherwise cuts
 * it into consecutive 70-unit slices, the last holding the remainder.
 */
namespace WelbeLor
{
    public class UnicodeSmsMessage : MessageAbstract<UnicodeSmsMessage>
    {
        public const int LengthPerSingleMessage = 70;
        public const int LengthPerMergeMessage = 70;

        public override string MessageType
        {
            get
            {
                return @"UnicodeSms";
            }
        }
        public override string Message { get; set; }
        public override int Length
        {
            get
            {
                return Message.Length;
            }
        }

        public UnicodeSmsMessage()
        {
        }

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
            // The array size is the length divided by 70, rounded up; for 141 units that is 3,
            // holding 70, 70 and 1 characters.
            var splitCount = length / LengthPerSingleMessage;
            if (length % LengthPerSingleMessage > 0)
            {
                splitCount++;
            }
            string[] result = new string[splitCount];
            int x = 0, previousSplit = 0;

            for (int i = 0; i < chars.Length; i++)
            {
                charLength++;

                if (charLength == LengthPerMergeMessage || (charLength > 0 && i == chars.Length - 1))
                {
                    result[x++] = Message.Substring(previousSplit, i - previousSplit + 1);
                    previousSplit = i + 1;
                    charLength = 0;
                }
            }

            return result;
        }
    }
}
