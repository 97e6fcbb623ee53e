/*
 * Contract for a message that WebService.SendMessage posts: Compile is called first, the text and
 * addressing members are read, and MessageIds or PacketError is written back.
 */
using System;
using System.Collections.Generic;

namespace WelbeLor
{
    public interface IMessage : ICloneable
    {
        string MessageType { get; }
        string Message { get; set; }
        string Originator { get; set; }
        List<string> Recipients { get; set; }
        DateTime? SendDate { get; set; }
        TimeSpan? ValidityPeriod { get; set; }
        string Subject { get; set; }
        int Length { get; }
        WebService.PacketError PacketError { get; set; }
        string[] MessageIds { get; set; }
        List<string> Customs { get; set; }
        void Compile();
    }
}
