/*
 * Runs tasks on the thread pool while capping how many pool work items drain its queue at once.
 * QueueTask appends each task to a linked list, and it starts a pool worker only while the running
 * count is below the cap. Each worker takes tasks in FIFO order until the list is empty, then
 * decrements the count. Inline execution is refused unless the processing flag set by a worker is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SyveTor.Core.Utils
{
    public partial class LimitedConcurrencyLevelTaskScheduler : TaskScheduler
    {
        public LimitedConcurrencyLevelTaskScheduler(int maxDegreeOfParallelism)
        {
            _tasks = new LinkedList<Task>();
            // A cap of 0 would never pass the count check in QueueTask, so no task would ever run.
            if (maxDegreeOfParallelism < 1) throw new ArgumentOutOfRangeException("maxDegreeOfParallelism");
            _maxDegreeOfParallelism = maxDegreeOfParallelism;
        }

        protected sealed override void QueueTask(Task task)
        {
            lock (_tasks)
            {
                _tasks.AddLast(task);
                // With a cap of 2, the first two queued tasks each start a worker; a third only
                // joins the list and runs when a worker frees up.
                if (_delegatesQueuedOrRunning < _maxDegreeOfParallelism)
                {
                    ++_delegatesQueuedOrRunning;
                    NotifyThreadPoolOfPendingWork();
                }
            }
        }

        void NotifyThreadPoolOfPendingWork()
        {
            ThreadPool.UnsafeQueueUserWorkItem(_ =>
            {
                _currentThreadIsProcessingItems = true;
                try
                {
                    while (true)
                    {
                        Task item;
                        lock (_tasks)
                        {
                            // The count is decremented under the same lock QueueTask takes, so a
                            // task queued right after this check starts a fresh worker instead of
                            // being stranded.
                            if (_tasks.Count == 0)
                            {
                                --_delegatesQueuedOrRunning;
                                break;
                            }

                            item = _tasks.First.Value;
                            _tasks.RemoveFirst();
                        }

                        // Runs outside the lock so that other threads can queue or dequeue while
                        // the task executes.
                        base.TryExecuteTask(item);
                    }
                }
                finally
                {
                    _currentThreadIsProcessingItems = false;
                }
            }, null);
        }

        protected sealed override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Refusing makes the task go through the queue, so inlining cannot add a thread beyond
            // the cap.
            if (!_currentThreadIsProcessingItems) return false;

            // Removes the task from the list first so that a worker does not later dequeue it.
            if (taskWasPreviouslyQueued) TryDequeue(task);

            return base.TryExecuteTask(task);
        }

        protected sealed override bool TryDequeue(Task task)
        {
            // Returns false when the task is no longer in the list, for example after a worker has
            // already taken it.
            lock (_tasks) return _tasks.Remove(task);
        }
    }
}
