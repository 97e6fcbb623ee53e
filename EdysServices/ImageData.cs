/*
 * Two plain data holders. ImageData pairs an integer rid with a receive flag. MailReaderInfo
 * carries the POP3 settings, retry limit, copy flag and configuration version that one MailReader
 * works from.
 */
using System;
using System.ServiceModel;
using dbsx;

namespace EdysServices
{
    public class ImageData
    {
        public int rid { get; set; }
        public bool ReceiveEmailOn { get; set; }

        public ImageData(int rid, bool ReceiveEmailOn)
        {
            this.rid = rid;
            this.ReceiveEmailOn = ReceiveEmailOn;
        }
    }



        public class MailReaderInfo
        {
            public String ServerAddress { get; set; }
            public int Port { get; set; }
            public short MaxRetry { get; set; }
            public Boolean EnableSSL { get; set; }
            public String Username { get; set; }
            public String Password { get; set; }
            /// <summary>
            /// MailReaderControl compares this with the version in the database and builds a new
            /// reader when they differ.
            /// </summary>
            public int cnfvers { get; set; }
            public int MailConfigID { get; set; }
            public bool MailCopy { get; set; }

        }
}
