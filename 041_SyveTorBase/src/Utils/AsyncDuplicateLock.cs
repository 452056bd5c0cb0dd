/*
 * Provides one async lock per string key, using a SemaphoreSlim with a count of one held in a
 * static dictionary shared by all instances. LockAsync counts a reference, then waits. Disposing
 * the returned Releaser drops the reference, removes the entry at zero and releases the semaphore.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SyveTor.Base.Utils
{
	public sealed class AsyncDuplicateLock
	{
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
				RefCounted<SemaphoreSlim> toRelease;
				lock (SemaphoreSlims)
				{
					toRelease = SemaphoreSlims[Key];
					toRelease.RefCount--;
					if (toRelease.RefCount == 0)
					{
						SemaphoreSlims.Remove(Key);
					}
				}

				// Release runs outside the dictionary lock, and only when the count is below one,
				// the semaphore's maximum.
				if (toRelease.Value.CurrentCount < 1)
				{
					toRelease.Value.Release();
				}
			}
		}

		private SemaphoreSlim GetOrCreate(string key)
		{
			RefCounted<SemaphoreSlim> item;
			lock (SemaphoreSlims)
			{
				if (SemaphoreSlims.TryGetValue(key, out item))
				{
					// The count is raised before waiting, so an entry that has waiters stays in
					// the dictionary when the current holder releases it.
					++item.RefCount;
				}
				else
				{
					item = new RefCounted<SemaphoreSlim>(new SemaphoreSlim(1,1));
					SemaphoreSlims[key] = item;
				}
			}

			return item.Value;
		}

		public async Task<IDisposable> LockAsync(string key)
		{
			await GetOrCreate(key).WaitAsync().ConfigureAwait(false);
			return new Releaser { Key = key };
		}

		private static readonly Dictionary<string, RefCounted<SemaphoreSlim>> SemaphoreSlims =
			new Dictionary<string, RefCounted<SemaphoreSlim>>();
	}
}
