/*
 * Reader over T items: position, length, end flag, next, peek, unget.
 */
using System;

namespace WelbeLor.Readers
{
    public interface IReader<T> : IDisposable
    {
        int Position { get; set; }
        int Length { get; }
        bool Eof { get; }
        T GetNext();
        T Peek();
        void UnGet();
    }
}
