/*
 * A first-in, first-out queue of jobs. Enqueue and Dequeue lock on the instance. Dequeue returns
 * null rather than throwing when the queue is empty, and a null job is refused with
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace BelriNor.SiP.Internals
{
    internal class JobQueue
    {
        private readonly Queue<IJob> _queue = new Queue<IJob>();

        internal void Enqueue(IJob job)
        {
            lock (this)
            {
                if (job == null) throw new ArgumentNullException("job");
                _queue.Enqueue(job);
            }
        }

        internal IJob Dequeue()
        {
            lock (this)
            {
                return _queue.Count > 0 ? _queue.Dequeue() : null;
            }
        }

        internal  int Count
        {
            get { return _queue.Count; }
        }
    }
}
