/*
 * Each ribbon image is a new blank 32 by 32 bitmap made on every read, so two reads of one
 * property never give the same object.
 */
using System.Drawing;

namespace Word2010edys.Properties
{
    /// <summary>
    /// The ribbon's button images (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank() => new Bitmap(32, 32);

        internal static Bitmap personal => Blank();
        internal static Bitmap shutdown => Blank();
        internal static Bitmap evrak => Blank();
        internal static Bitmap Light_File_info => Blank();
        internal static Bitmap sendmail => Blank();
        internal static Bitmap setting_tools => Blank();
    }
}
