/*
 * Shared base for message types sent through the WebService singleton. It holds recipient and
 * custom-value lists, sender, subject and scheduling fields, and leaves MessageType, Message and
 * Length to subclasses. Every Send overload writes its connection settings onto
 * WebService.Instance, then passes this message to SendMessage. The reply is cast to T with as, so
 * a reply of another type comes back as null.
 */
using System;
using System.Collections.Generic;

namespace WelbeLor
{
    public abstract class MessageAbstract<T> : IMessage where T : class
    {
        protected List<string> m_Recipients;
        protected List<string> m_Customs;

        public abstract string MessageType { get; }
        public abstract string Message { get; set; }
        public string Originator { get; set; }
        public List<string> Recipients
        {
            get
            {
                return m_Recipients;
            }
            set
            {
                m_Recipients = value;
            }
        }
        public DateTime? SendDate { get; set; }
        public TimeSpan? ValidityPeriod { get; set; }
        public string Subject { get; set; }
        public abstract int Length { get; }
        public WebService.PacketError PacketError { get; set; }
        public string[] MessageIds { get; set; }
        public List<string> Customs
        {
            get
            {
                return m_Customs;
            }
            set
            {
                m_Customs = value;
            }
        }

        /// <summary>
        /// Both lists start empty, so callers can add recipients straight away.
        /// </summary>
        protected MessageAbstract()
        {
            m_Recipients = new List<string>();
            m_Customs = new List<string>();
        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the Recipients and Customs lists with the
        /// original, so adding to one shows in the other.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Hook for subclasses to build Message from their own parts; the base version does
        /// nothing.
        /// </summary>
        public virtual void Compile()
        {
        }

        public T Send(Uri serviceUri, string username, string password)
        {
            WebService.Instance.ServiceUri = serviceUri;
            WebService.Instance.Username = username;
            WebService.Instance.Password = password;

            return WebService.Instance.SendMessage(this) as T;
        }

        public T Send(Uri serviceUri, WebService.AuthMethodType authMethod, string username, string password)
        {
            WebService.Instance.ServiceUri = serviceUri;
            WebService.Instance.AuthMethod = authMethod;
            WebService.Instance.Username = username;
            WebService.Instance.Password = password;

            return WebService.Instance.SendMessage(this) as T;
        }

        /// <summary>
        /// Settings written here stay on the shared instance, so later Send calls that omit them
        /// reuse these values; ServiceUri keeps whatever was last set.
        /// </summary>
        public T Send(WebService.AuthMethodType authMethod, string username, string password)
        {
            WebService.Instance.AuthMethod = authMethod;
            WebService.Instance.Username = username;
            WebService.Instance.Password = password;

            return WebService.Instance.SendMessage(this) as T;
        }

        public T Send(string username, string password)
        {
            WebService.Instance.Username = username;
            WebService.Instance.Password = password;

            return WebService.Instance.SendMessage(this) as T;
        }

        /// <summary>
        /// Sends with whatever URI, auth method and credentials the shared instance already holds.
        /// </summary>
        public T Send()
        {
            return WebService.Instance.SendMessage(this) as T;
        }
    }
}
