/*
 * globalFunctions holds the subject fields as statics, which getAllTextFormatXML serializes, and
 * offers a SHA-256 hex helper. OnlineUsrInfo keeps the current credentials, which Ribbon1 blanks
 * on logout.
 */
using System.Security.Cryptography;
using System.Text;

namespace Excel2010edys
{
    public class globalFunctions
    {            
        /* Konu Bilgileri */
        public static int idkonusu { get; set; }
        public static string txtkonusu { get; set; }
        public static string drpBirim { get; set; }
        public static string txtEvrakNo { get; set; }
        public static int enox { get; set; }
        public static int enoy { get; set; }
        public static string idRecipients { get; set; }
        public static string txtRecipients { get; set; }
        public static string drpOnayci { get; set; }
        public static string txtaciklama { get; set; }
        public static string txtaciklama2 { get; set; }
        public static string gsdnkh { get; set; }
        public static string obj1x { get; set; }
        public static short txtgidissekli { get; set; }
        public static short txtturu { get; set; }
        public static string txtkonusu_ex { get; set; }

        /// <summary>
        /// Encodes the text with code page 28599, hashes it with SHA-256 and appends each of the 32
        /// bytes as two lowercase hex digits, so the result is always 64 characters. For example,
        /// byte 10 becomes "0a". A null sValue makes GetBytes throw ArgumentNullException.
        /// </summary>
        public static string Str2SHA(string sValue)
        {
            using (HashAlgorithm hashAlgorithm = SHA256.Create())
            {
                byte[] bytes = hashAlgorithm.ComputeHash(Encoding.GetEncoding(28599).GetBytes(sValue));
                hashAlgorithm.Clear();
                string str = "";
                foreach (byte num in bytes)
                    str += string.Format("{0:x2}", num);
                return str;
            }
        } 
    }

    /* Benim Sayfam Bilgileri */
    public static class OnlineUsrInfo
    {
        /// <summary>
        /// Static, so all code in the add-in sees the same values until Ribbon1 sets them to "" on
        /// logout.
        /// </summary>
        public static string _username { get; set; }
        public static string _userpwd { get; set; }
    }
}
