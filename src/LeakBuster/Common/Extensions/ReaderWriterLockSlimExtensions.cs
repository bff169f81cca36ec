using System;
using System.Threading;

namespace LeakBuster.Common.Extensions
{
    /// <summary>
    /// Takes a read or write lock for the span of a using block.
    /// </summary>
    public static class ReaderWriterLockSlimExtensions
    {
        public static IDisposable Read(this ReaderWriterLockSlim rwLock)
        {
            rwLock.EnterReadLock();
            return new Releaser(rwLock.ExitReadLock);
        }

        public static IDisposable Write(this ReaderWriterLockSlim rwLock)
        {
            rwLock.EnterWriteLock();
            return new Releaser(rwLock.ExitWriteLock);
        }

        private sealed class Releaser : IDisposable
        {
            private Action release;

            public Releaser(Action release)
            {
                this.release = release;
            }

            public void Dispose()
            {
                var action = Interlocked.Exchange(ref release, null);
                if (action != null)
                {
                    action();
                }
            }
        }
    }
}
