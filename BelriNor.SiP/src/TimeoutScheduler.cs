using System;
using System.Collections.Generic;
using BelriNor.SiP.Internals;

namespace BelriNor.SiP
{
    /// <summary>
    /// Keeps the timeout handlers of the reactor. Each active handler is due at its ScheduleTime;
    /// the reactor waits no longer than the earliest due time and then runs the handlers that are
    /// due. Add and Remove come from other threads, so the list has its own lock.
    /// </summary>
    internal sealed class TimeoutScheduler
    {
        private readonly List<ITimeoutHandler> _handlers = new List<ITimeoutHandler>();

        internal void Add(ITimeoutHandler handler)
        {
            lock (_handlers)
            {
                if (!_handlers.Contains(handler)) _handlers.Add(handler);
            }
        }

        internal void Remove(ITimeoutHandler handler)
        {
            lock (_handlers)
            {
                _handlers.Remove(handler);
            }
        }

        /// <summary>
        /// Microseconds until the earliest active handler is due: 0 if one is already due, -1
        /// (wait without limit) if none is active.
        /// </summary>
        internal int WaitTimeoutInMicroseconds()
        {
            DateTime? earliest = null;
            lock (_handlers)
            {
                foreach (ITimeoutHandler handler in _handlers)
                {
                    if (handler.TimerActive && (earliest == null || handler.ScheduleTime < earliest))
                        earliest = handler.ScheduleTime;
                }
            }
            if (earliest == null) return -1;
            double microseconds = (earliest.Value - DateTime.Now).TotalMilliseconds * 1000;
            return (int)Math.Max(0, Math.Min(int.MaxValue, microseconds));
        }

        /// <summary>
        /// Runs HandleTimeout of every active handler that is due, after clearing its TimerActive
        /// flag so it fires once.
        /// </summary>
        internal void ExecuteTimeouts(ISipLogger log)
        {
            var due = new List<ITimeoutHandler>();
            DateTime now = DateTime.Now;
            lock (_handlers)
            {
                foreach (ITimeoutHandler handler in _handlers)
                {
                    if (handler.TimerActive && handler.ScheduleTime <= now) due.Add(handler);
                }
            }
            foreach (ITimeoutHandler handler in due)
            {
                handler.TimerActive = false;
                if (log.IsDebugEnabled) log.Debug("HandleTimeout: " + handler);
                handler.HandleTimeout();
            }
        }
    }
}
