/*
 * Sends one IMessage per call and writes the outcome onto that message. The shared Instance keeps
 * ServiceUri, the credentials and AuthMethod, which every SendMessage reads, so they must be set
 * before the first send.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace WelbeLor
{
    /// <summary>
    /// Client of the SMS/MMS gateway: one shared instance whose address and credentials stay set
    /// for later sends. A message is posted as form fields; the gateway answers "OK" and one
    /// message id a line (one a recipient), or "ERR code text".
    /// </summary>
    public class WebService
    {
        public enum AuthMethodType
        {
            /// <summary>
            /// The default value, so a new instance sends the credentials as form fields.
            /// </summary>
            Parameters = 0,
            Basic
        }

        public class PacketError
        {
            public int Code { get; set; }
            public string Description { get; set; }

            public override string ToString()
            {
                // For example, Code 401 with "Bad login" gives "401 Bad login".
                return Code + " " + Description;
            }
        }

        private static readonly WebService m_Instance = new WebService();

        public static WebService Instance
        {
            get
            {
                return m_Instance;
            }
        }

        public Uri ServiceUri { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public AuthMethodType AuthMethod { get; set; }

        public IMessage SendMessage(IMessage message)
        {
            // Compile runs before any member is read, and the earlier result is cleared, so a
            // reused message shows only the outcome of this send.
            message.Compile();
            message.MessageIds = null;
            message.PacketError = null;

            NameValueCollection form = new NameValueCollection();
            form.Add("type", message.MessageType);
            form.Add("originator", message.Originator ?? "");
            form.Add("recipients", string.Join(",", message.Recipients));
            form.Add("message", message.Message ?? "");
            form.Add("subject", message.Subject ?? "");
            form.Add("senddate", message.SendDate.HasValue ? message.SendDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : "");
            // Whole minutes, truncated: 90 minutes 45 seconds gives "90". With no value set, an
            // empty field is sent.
            form.Add("validity", message.ValidityPeriod.HasValue ? ((int)message.ValidityPeriod.Value.TotalMinutes).ToString() : "");
            foreach (string custom in message.Customs)
            {
                form.Add("custom", custom);
            }

            try
            {
                using (WebClient client = new WebClient())
                {
                    if (AuthMethod == AuthMethodType.Basic)
                    {
                        // Basic sends the base64 of UTF-8 "user:password", so "u:p" gives "dTpw".
                        // The other mode adds username and password as fields after the message
                        // fields.
                        client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password));
                    }
                    else
                    {
                        form.Add("username", Username);
                        form.Add("password", Password);
                    }

                    // The reply is decoded as UTF-8, trimmed and split on CRLF or LF. For example,
                    // "OK\n17\n18" gives the MessageIds 17 and 18.
                    string[] lines = Encoding.UTF8.GetString(client.UploadValues(ServiceUri, "POST", form)).Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                    if (lines[0] == "OK")
                    {
                        message.MessageIds = new string[lines.Length - 1];
                        Array.Copy(lines, 1, message.MessageIds, 0, lines.Length - 1);
                    }
                    else
                    {
                        // The line is split into at most three parts, so the description keeps its
                        // spaces: "ERR 401 Bad login" gives 401 and "Bad login". A missing or
                        // non-numeric code gives -1, and without a third part the whole line
                        // becomes the description.
                        string[] error = lines[0].Split(new[] { ' ' }, 3);
                        int code;
                        message.PacketError = new PacketError
                        {
                            Code = error.Length > 1 && int.TryParse(error[1], out code) ? code : -1,
                            Description = error.Length > 2 ? error[2] : lines[0]
                        };
                    }
                }
            }
            catch (WebException ex)
            {
                // Only a WebException is caught here, and it becomes Code -1 with its message; any
                // other exception reaches the caller.
                message.PacketError = new PacketError { Code = -1, Description = ex.Message };
            }

            // This is the same instance that was passed in.
            return message;
        }
    }
}
