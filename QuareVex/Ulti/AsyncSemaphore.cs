/*
 * Counts free slots under a lock on the waiter queue. WaitAsync takes a slot at once when one is
 * free and otherwise queues a task that a later Release completes. Release hands its slot straight
 * to the oldest waiter instead of raising the count, so no later caller overtakes a queued one.
 * Starting at 1, a second WaitAsync waits until the first holder releases.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuareVex.Ulti
{
    /// <summary>
    /// Semaphore whose waits are tasks; waiters are released in the order they came.
    /// </summary>
    public class AsyncSemaphore
    {
        private static readonly Task s_completed = Task.FromResult(true);
        private readonly Queue<TaskCompletionSource<bool>> m_waiters = new Queue<TaskCompletionSource<bool>>();
        private int m_currentCount;

        public AsyncSemaphore(int initialCount)
        {
            m_currentCount = initialCount;
        }

        public Task WaitAsync()
        {
            lock (m_waiters)
            {
                if (m_currentCount > 0)
                {
                    --m_currentCount;
                    return s_completed;
                }
                var waiter = new TaskCompletionSource<bool>();
                m_waiters.Enqueue(waiter);
                return waiter.Task;
            }
        }

        public void Release()
        {
            TaskCompletionSource<bool> toRelease = null;
            lock (m_waiters)
            {
                if (m_waiters.Count > 0)
                    toRelease = m_waiters.Dequeue();
                else
                    ++m_currentCount;
            }
            // The task is completed outside the lock, so continuations that run at once do not run
            // while the lock is held.
            if (toRelease != null)
                toRelease.SetResult(true);
        }
    }
}
