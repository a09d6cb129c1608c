/*
 * Pings a host by starting a background worker thread and waiting on an event for it to report
 * back, then turns the result into a ZALROVOPingReply. Send and the worker share an ArrayList of
 * arguments and results. Every thread and event that Send creates is kept in lists under a lock on
 * the instance, so Dispose can wait for the threads and close the events. Any exception in Send is
 * rethrown as a ZALROVOException with code -1.
 */
namespace ZALROVO.ZALROVOConnection
{
    using ZALROVO.Enums;
    using ZALROVO.Exceptions;
    using ZALROVO.Interfaces;
    using BelriNor.SiP;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Threading;

    public sealed partial class PingZALROVOConnection : IPingZALROVOConnection, IDisposable
    {
        /// <summary>
        /// Holds every event ever created by Send; Dispose closes them, and access is guarded by
        /// lock(this).
        /// </summary>
        private List<AutoResetEvent> _eventsList = new List<AutoResetEvent>();
        private List<Thread> _threadLst = new List<Thread>();

        public ZALROVOPingReply Send(string hostName, int timeout)
        {
            try
            {
                ArrayList args = new ArrayList();
                using (AutoResetEvent eventObject = new AutoResetEvent(false))
                {
                    Thread item = new Thread(new ParameterizedThreadStart(this.CheckConection)) {
                        IsBackground = true
                    };
                    // The worker is handed this list when it starts; the order thread, event,
                    // host, timeout fixes the slots, and the worker is expected to fill slots 4 to
                    // 6 with status, message types and error code.
                    args.Add(item);
                    args.Add(eventObject);
                    args.Add(hostName);
                    args.Add(timeout);
                    lock (this)
                    {
                        this._threadLst.Add(item);
                        this._eventsList.Add(eventObject);
                    }
                    item.Start(args);
                    // If the wait ends before the worker signals, the reply has Timeout status and
                    // no message types, and the worker's results are not read.
                    if (!eventObject.WaitOne(timeout, true))
                    {
                        EALIPStatus status = EALIPStatus.Timeout;
                        return new ZALROVOPingReply(status, null, ZALROVO.Enums.CommonErrorCode.TIMEOUT);
                    }
                    ZALROVO.Enums.CommonErrorCode commonErrorCode;
                    // Slot 6 may hold either enum type; anything else, including null, becomes
                    // UNKNOWN_MESSAGE_TYPE.
                    if (args[6] is ZALROVO.Enums.CommonErrorCode)
                    {
                        commonErrorCode = (ZALROVO.Enums.CommonErrorCode) args[6];
                    }
                    else if (args[6] is BelriNor.SiP.CommonErrorCode)
                    {
                        // A BelriNor error code is converted to the ZALROVO enum by its number; both
                        // enums number the codes alike.
                        commonErrorCode = (ZALROVO.Enums.CommonErrorCode) (BelriNor.SiP.CommonErrorCode) args[6];
                    }
                    else
                    {
                        commonErrorCode = ZALROVO.Enums.CommonErrorCode.UNKNOWN_MESSAGE_TYPE;
                    }
                    // If the worker signalled without filling slots 4 to 6, the indexing or cast
                    // throws, and the catch below wraps that exception.
                    return new ZALROVOPingReply((EALIPStatus) args[4], args[5] as ZALROVO.Enums.MessageType[], commonErrorCode);
                }
            }
            catch (Exception exception1)
            {
                throw new ZALROVOException(-1, exception1);
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                foreach (Thread thread in this._threadLst)
                {
                    try
                    {
                        // Each thread gets up to 10,000 ms to finish; if a thread is still running
                        // after that, the loop moves on, and its event is closed anyway.
                        thread.Join(0x2710);
                    }
                    catch (ThreadStartException)
                    {
                    }
                }
                foreach (AutoResetEvent event2 in this._eventsList)
                {
                    event2.Close();
                }
            }
        }
    }
}
