using System;
using System.Text;

namespace WelbeLor.Utils
{
    /// <summary>
    /// Provides basic and simple methods for generating random strings and numbers.
    /// </summary>
    public static class RandomUtils
    {
        /// <summary>
        /// Random is not thread-safe, so concurrent calls on this shared instance need outside
        /// locking.
        /// </summary>
        public static Random RandomObject { get; set; }

        static RandomUtils()
        {
            RandomObject = new Random();
        }

        public static int RandomNumber(int min, int max)
        {
            return RandomNumber(RandomObject, min, max);
        }

        public static int RandomNumber(Random random, int min, int max)
        {
            // The upper bound is exclusive, as in Random.Next.
            return random.Next(min, max);
        }

        public static string RandomString(int size)
        {
            return RandomString(RandomObject, size);
        }

        public static string RandomString(Random random, int size)
        {
            StringBuilder builder = new StringBuilder();
            
            for (int i = 0; i < size; i++)
            {
                // each char is an upper-case letter
                char chr = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                
                // append to the output string
                builder.Append(chr);
            }

            return builder.ToString();
        }
    }
}
