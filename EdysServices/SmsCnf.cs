/*
 * Holds SMS settings as static properties shared across the whole process; SmsSender.getxCNF fills
 * them from a database row and GoAway reads them on each send.
 */
using System;

namespace EdysServices
{
    public class SmsCnf
    {
        public static bool SendSmsOn { get; set; }
        public static bool SendSmsOn2 { get; set; }
        public static string Smsusername { get; set; }
        public static string Smsuserpwd { get; set; }
        public static string Smspostadress { get; set; }
        public static Int16 Smsminamount { get; set; }
        public static string Smstemplate { get; set; }
        public static string Smstemplate2 { get; set; }
        public static string Orginator { get; set; }
        public static Int16 max_retry { get; set; }
    }
}
