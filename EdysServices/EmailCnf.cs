/*
 * Holds one mail account's sending settings. MailSender fills it from the sEmlCnf2 procedure and
 * caches it per config id, and ConfigVer decides when the cached copy must be reloaded.
 */
using System;

namespace EdysServices
{
    public class EmailCnf
    {
        public bool SendEmailOn { get; set; }
        public string Emlusername { get; set; }
        public string Emluserpwd { get; set; }
        public string Emladress { get; set; }
        public Int16 Emlserverport { get; set; }
        public string Emlsenderdisplayname { get; set; }
        public string Emltemplate { get; set; }
        public Int16 max_retry { get; set; }
        public string EmlHostname { get; set; }
        public bool EmlSendssl { get; set; }
        public int ConfigVer { get; set; }
    }
}
