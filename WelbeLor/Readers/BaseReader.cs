/*
 * Abstract forward cursor over a sequence of T, read with GetNext or Peek until Eof and stepped
 * back with UnGet; Dispose calls an empty overridable hook.
 */
using System;

namespace WelbeLor.Readers
{
    public abstract class BaseReader<T> : IReader<T>
    {
        public abstract int Position { get; set; }
        public abstract int Length { get; }
        public abstract bool Eof { get; }
        public abstract T GetNext();
        public abstract T Peek();
        public abstract void UnGet();

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }
}
