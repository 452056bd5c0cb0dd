/*
 * Per-key async mutual exclusion: callers passing the same string key run one at a time, while
 * different keys never block each other. A static dictionary, guarded by its own lock, maps each
 * key to a one-slot semaphore with a reference count. LockAsync raises the count and waits.
 * Disposing the returned releaser lowers the count, drops the entry at zero and releases the
 * semaphore.
 */
namespace SyveTor.Base.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public sealed class AsyncDuplicateLock
    {
        /// <summary>
        /// Static, so keys are shared across every instance of the class, not kept per instance.
        /// </summary>
        private static readonly Dictionary<string, RefCounted<SemaphoreSlim>> SemaphoreSlims = new Dictionary<string, RefCounted<SemaphoreSlim>>();

        private SemaphoreSlim GetOrCreate(string key)
        {
            RefCounted<SemaphoreSlim> item;
            lock (SemaphoreSlims)
            {
                if (SemaphoreSlims.TryGetValue(key, out item))
                {
                    // Counts every waiter as well as the holder, so the entry stays while anyone
                    // still needs its semaphore.
                    ++item.RefCount;
                }
                else
                {
                    item = new RefCounted<SemaphoreSlim>(new SemaphoreSlim(1, 1));
                    SemaphoreSlims[key] = item;
                }
            }
            return item.Value;
        }

        public async Task<IDisposable> LockAsync(string key)
        {
            // The wait has no timeout, so a caller gets a releaser only once it holds the semaphore.
            await GetOrCreate(key).WaitAsync().ConfigureAwait(false);
            return new Releaser { Key = key };
        }

        private sealed class RefCounted<T>
        {
            public RefCounted(T value)
            {
                RefCount = 1;
                Value = value;
            }

            public int RefCount { get; set; }

            public T Value { get; private set; }
        }

        private sealed class Releaser : IDisposable
        {
            public string Key { get; set; }

            public void Dispose()
            {
                RefCounted<SemaphoreSlim> item;
                lock (SemaphoreSlims)
                {
                    item = SemaphoreSlims[Key];
                    --item.RefCount;
                    if (item.RefCount == 0)
                    {
                        // Removing the entry at zero keeps the dictionary from growing with keys
                        // that are no longer in use.
                        SemaphoreSlims.Remove(Key);
                    }
                }
                // Releases only when the count is below 1. This keeps an extra release from
                // pushing a max-1 semaphore past its limit.
                if (item.Value.CurrentCount < 1)
                {
                    item.Value.Release();
                }
            }
        }
    }
}
