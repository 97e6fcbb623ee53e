using System;
using System.Collections.Generic;
using WelbeLor;

namespace sendSms
{
    public static class smsFnc
    {
        /// <summary>
        /// Sends one SMS through the gateway at postAddress. Returns the gateway's message id, or
        /// "#" and the reason when it was not sent. code is the caller's sender code, sent along
        /// as a custom field.
        /// </summary>
        public static string sndSMS(string gsm, string text, string user, string pwd, string postAddress, string originator, string code)
        {
            try
            {
                SmsMessage sms = new SmsMessage
                {
                    Message = text,
                    Originator = originator,
                    Recipients = new List<string> { gsm },
                    Customs = new List<string> { code }
                };
                SmsMessage sent = sms.Send(new Uri(postAddress), user, pwd);
                if (sent.PacketError != null)
                    return "#" + sent.PacketError;
                if (sent.MessageIds == null || sent.MessageIds.Length == 0)
                    return "#no message id";
                return sent.MessageIds[0];
            }
            catch (Exception ex)
            {
                return "#" + ex.Message;
            }
        }
    }
}
