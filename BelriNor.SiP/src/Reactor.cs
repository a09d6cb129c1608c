/*
 * Runs a select loop on one thread over registered sockets and passes each readiness event to the
 * socket's IEventHandler. Other threads add or remove socket handlers and timeout handlers under
 * the Reactor lock and then call Trigger. Trigger writes one byte into a connected local TCP pair
 * whose receive end is in every Select read set, so a blocked Select returns and the next pass
 * rebuilds its sets. Each MainLoop pass builds the read, write and exception sets from handler
 * flags and waits up to the scheduler's timeout. It then dispatches exceptions, then writes, then
 * reads, and finally runs due timeouts. RequestStop, or unregistering the last socket handler,
 * sets the stop flag; MainLoop then closes the remaining handlers and disposes the trigger pair.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using BelriNor.SiP.Internals;
using System.ComponentModel;

namespace BelriNor.SiP
{
    /// <summary>
    /// Reactor is the main class that handles non-blocking socket calls.
    /// It uses the select call and the EventHandler
    /// </summary>
    internal sealed class Reactor : IDisposable
    {
        /// <summary>
        /// Shared by the Reactor and its nested trigger class; MainLoop checks IsDebugEnabled
        /// before formatting its longest debug message.
        /// </summary>
        private static readonly ISipLogger Log = Logging.GetLogger(typeof(Reactor));

            /// <summary>
            /// Owns the socket pair used to wake Select. The constructor binds a listening socket,
            /// starts an asynchronous accept and connects the receive side to it. HandleAccept runs
            /// in the accept callback, stores the accepted socket as the send side and marks the
            /// pair ready. Trigger waits on AsyncWaitHandle until IsReady is true before it sends.
            /// </summary>
            private class TriggerImplementation : IDisposable
            {
                /// <summary>
                /// Runs when the Reactor is created and again each time MainLoop recreates the
                /// trigger; ReactorThread stays null until MainLoop or the object initializer in
                /// MainLoop sets it.
                /// </summary>
                internal TriggerImplementation()
                {
                    _reactorThread = null;
                    // first we create the listening socket         
                    IPEndPoint ep = null;                

                    // Stream sockets give the pair an ordered connection whose closing shows up as
                    // a readable socket with no data, which MainLoop uses to detect a dead
                    // trigger.
                    Socket wellKnownSocket = new Socket(AddressFamily.InterNetwork, 
                                                        SocketType.Stream, 
                                                        ProtocolType.Tcp);
                    // set reuse address option to avoid "Address already in use" errors after Shutdown
                    wellKnownSocket.SetSocketOption(SocketOptionLevel.Socket, 
                                                    SocketOptionName.ReuseAddress, 
                                                    true);
                    // bind to the first IPv4 address found on the local machine and let the system pick a free port 
                    string hostName = Dns.GetHostName();                        
                    // A host entry without any IPv4 address falls back to the IPv4 loopback
                    // address.
                    IPHostEntry iphost = Dns.GetHostEntry(hostName);
                    // Scans the host's address list for the first IPv4 entry. For example, a list
                    // of [IPv6, IPv4] stops at index 1. A list without any IPv4 entry runs past
                    // its end and takes Loopback, which is IPv4 and so ends the loop.
                    int i = 0;
                    IPAddress ipadress = iphost.AddressList.Length > 0 ? iphost.AddressList[i] : IPAddress.Loopback;
                    while (ipadress.AddressFamily != AddressFamily.InterNetwork)
                    {
                        i++;
                        ipadress = i < iphost.AddressList.Length ? iphost.AddressList[i] : IPAddress.Loopback;                        
                    }
                    // Port 0 lets the system choose a free port. An AddressAlreadyInUse failure
                    // repeats the same bind, and any other socket error leaves the constructor
                    // through the rethrow.
                    while (true) // forever
                    {
                        try
                        {
                            wellKnownSocket.Bind(new IPEndPoint(ipadress, 0));
                            // The assigned port is only known after Bind, and this endpoint is the
                            // one the receive socket connects to below.
                            ep = (IPEndPoint)wellKnownSocket.LocalEndPoint;
                            Log.Debug("TriggerImplementation::TriggerImplementation() - Port Assigned:" + ep.Port);
                            break; // escape while loop on success
                        }
                        catch (SocketException se)
                        {
                            Log.Debug("TriggerImplementation::TriggerImplementation() No free port available from system. Exception: " + se);
                            // if no port is available from system generate exception else try bind with another port.
                            if (se.SocketErrorCode == SocketError.AddressAlreadyInUse)
                            {
                                continue;
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                    // A backlog of one is enough for the single connection this code makes to the
                    // socket, the one from _triggerSocketReceive below.
                    wellKnownSocket.Listen(1);                    
                    Log.Debug("TriggerImplementation::TriggerImplementation() wellKnownSocket.BeginAccept(new AsyncCallback(HandleAccept), wellKnownSocket)");
                    // The accept completes asynchronously, so HandleAccept may run before or after
                    // the constructor returns; this is why IsReady and AsyncWaitHandle exist.
                    wellKnownSocket.BeginAccept(new AsyncCallback(HandleAccept), wellKnownSocket);
                    Log.Debug("TriggerImplementation::TriggerImplementation() wellKnownSocket.BeginAccept - Done");
                    
                    _triggerSocketReceive = new Socket(AddressFamily.InterNetwork, 
                                                       SocketType.Stream, 
                                                       ProtocolType.Tcp);                    

                    // Blocking connect to the endpoint chosen by Bind; once the connection is
                    // accepted, bytes sent on the accepted side arrive on this socket.
                    _triggerSocketReceive.Connect(ep);

                    // we need a nonblocking socket here as we don't want to stop the event loop
                    _triggerSocketReceive.Blocking = false;
                }

                // Called when a Socket accepts a new connection
                private void HandleAccept(IAsyncResult result)
                {
                    // retrieve the sending socket from AsyncState
                    Socket s = result.AsyncState as Socket;
                        
                    // HandleAccept depends on BeginAccept having passed the listening socket as
                    // its state, as the constructor does.
                    if (s == null) throw new ArgumentException("AsyncState must contain a socket", "result");
                    Log.Debug("TriggerImplementation::HandleAccept _triggerSocketSend = s.EndAccept(result)");
                    // The send socket is stored before _isReady is set under the lock. A Trigger
                    // that sees IsReady as true, or wakes from the wait handle, therefore finds
                    // the socket already in place.
                    _triggerSocketSend = s.EndAccept(result);

                    // The send side is non-blocking as well, so a Send from Trigger does not
                    // block.
                    _triggerSocketSend.Blocking = false;                

                    // This lock pairs with the lock in AsyncWaitHandle's getter. Either the handle
                    // already exists and is Set here, or it is created later with _isReady already
                    // true and starts signalled. In both cases a waiter cannot miss the signal.
                    lock (this) 
                    {
                        _isReady = true;

                        if(_asyncWaitHandle != null)
                        {
                            _asyncWaitHandle.Set();
                        }
                    }
                }

                public void Dispose()
                {
                    Dispose(true);
                    GC.SuppressFinalize(this);
                }

                /// <summary>
                /// Shuts down and closes both ends of the pair and nulls them, so a second Dispose
                /// skips the sockets; the wait handle is closed if it was ever created.
                /// </summary>
                private void Dispose(bool disposing)
                {
                    if (!disposing)
                        return;

                    if (_triggerSocketSend != null)
                    {
                        _triggerSocketSend.Shutdown(SocketShutdown.Both);
                        _triggerSocketSend.Close();
                        _triggerSocketSend = null;
                    }

                    if (_triggerSocketReceive != null)
                    {
                        _triggerSocketReceive.Shutdown(SocketShutdown.Both);
                        _triggerSocketReceive.Close();
                        _triggerSocketReceive = null;
                    }

                    if (_asyncWaitHandle != null)
                        _asyncWaitHandle.Close();
                }

                /// <summary>
                /// Created lazily under the lock and initialised to the current readiness, so a
                /// waiter that arrives after HandleAccept does not block.
                /// </summary>
                internal WaitHandle AsyncWaitHandle 
                {
                    get
                    {
                        lock (this)
                        {
                            if (_asyncWaitHandle == null) 
                            {
                               _asyncWaitHandle = new ManualResetEvent(_isReady);
                            }
                            return _asyncWaitHandle;
                        }
                    }
                }

                /// <summary>
                /// MainLoop sets this, and a recreated trigger copies it over, so that Trigger can
                /// tell when it is called from the reactor thread itself.
                /// </summary>
                internal Thread ReactorThread
                {
                    get
                    {
                        return _reactorThread;
                    }
                    set
                    {
                        _reactorThread = value;
                    }
                }

                internal Socket TriggerSocketSend
                {
                    get
                    {
                        return _triggerSocketSend;
                    }
                }

                internal Socket TriggerSocketReceive
                {
                    get
                    {
                        return _triggerSocketReceive;
                    }
                }

                /// <summary>
                /// Trigger reads this without the lock; a stale false only leads to the wait on
                /// AsyncWaitHandle, which is already set or set by HandleAccept.
                /// </summary>
                internal bool IsReady
                {
                    get
                    {
                        return _isReady;
                    }
                }

            private Thread _reactorThread;
            private Socket _triggerSocketSend;
            private Socket _triggerSocketReceive;
            private bool _isReady;
            private ManualResetEvent _asyncWaitHandle;
        }

/*****************************************************************************/

        internal Reactor()
        {
            // Settings are created once; the reference cannot change, but its flags can be changed
            // through Settings.
            _settings = new ReportSettings();
        }

        /// <summary>
        /// ThreadId is the id of the Thread that runs the Reactor::MainLoop().
        /// </summary>
        internal int ThreadId
        {
            get
            {
                // Zero until MainLoop has started and stored its thread's ManagedThreadId.
                return _threadId;
            }
        }

/*****************************************************************************/

        /// <summary>
        /// Trigger unblocks the select call
        /// </summary>
        internal void Trigger()
        {
            // The Reactor lock serialises senders and guards _trigger, which MainLoop replaces
            // under the same lock. Monitor locks are reentrant, so RegisterHandler and the other
            // methods call this while already holding the lock.
            lock (this)
            { 
                // Once the trigger has been disposed its receive socket is null, so calls made
                // after shutdown return without sending or counting.
                if (_trigger.TriggerSocketReceive == null)
                    return;

                // On the reactor thread nothing is sent. That thread is running this code and is
                // not blocked in Select, and it rebuilds its socket sets on its next pass.
                if(Thread.CurrentThread != _trigger.ReactorThread)
                {
                    byte[] toSend = new byte[1];
                    // The send socket has not been accepted yet
                    if(!_trigger.IsReady)
                    {
                        // WaitOne is thread safe because only one thread will wait on this one
                        _trigger.AsyncWaitHandle.WaitOne();
                    }

                    try 
                    {                                       
                        Log.Debug("Trigger MainLoop (unblock select)");
                        // The byte's value is never read; MainLoop only needs the receive side to
                        // become readable, and it drains whatever has piled up. A failed send is
                        // logged and the call is still counted.
                        _trigger.TriggerSocketSend.Send(toSend);
                    } 
                    catch (Exception e) 
                    {
                        Log.Error(e.Message);
                    }
                }
                // Counts every call that passed the null check, including calls on the reactor
                // thread that sent nothing.
                _triggerCount++;
            }
        }

/*****************************************************************************/

        /// <summary>
        /// Main Loop of the event concept.
        /// </summary>
        internal void MainLoop()
        {
            // Socket.Select removes sockets that are not ready from these lists, so the lists are
            // reused but cleared and refilled on every pass.
            List<Socket> readSockets = new List<Socket>();
            List<Socket> writeSockets = new List<Socket>();
            List<Socket> exceptionSockets = new List<Socket>();

            // Stored before the first pass, so Trigger calls that handlers make on this thread
            // skip the socket send.
            _trigger.ReactorThread = Thread.CurrentThread;
            _threadId = Thread.CurrentThread.ManagedThreadId;

            while (true) // forever
            {
                exceptionSockets.Clear();
                writeSockets.Clear();
                readSockets.Clear();
                bool shutdown = false;

                // Checked at the top of each pass. RequestStop or the removal of the last handler
                // sets the flag, and the Trigger call each of them makes lets a blocked Select
                // return and reach this check.
                if (_stopReactor) // Should the EventLoop gracefully terminate?
                {
                    if(_eventHandler.Count > 0) // If the client doesn't close the connection call HandleClose on the EventHandler
                        CloseEventHandlers();
                    break;
                }

                try
                {
                    // The dictionary is enumerated under the lock, so a concurrent Register or
                    // Unregister waits until the sets are built. If the enumeration throws, the
                    // catch below just rebuilds the sets on the next pass.
                    lock (this)
                    foreach (KeyValuePair<Socket, IEventHandler> pair in _eventHandler) // for each Socket/EventHandler pair
                    {
                        // The foreach stops right after HandleClose and the continue below
                        // restarts the pass. Any further handler asking to close is handled on a
                        // later pass, one per pass.
                        if (pair.Value.CloseRequested) // if the handler requested to stop (close the connection)...
                        {
                            if (_settings.ReportClose)
                                _progressSink.Report("Close");
                            pair.Value.HandleClose(); // ...shutdown the connection gracefully
                            shutdown = true;
                            break;
                        }

                        // the handler is interested in exception events. add his socket to the collection
                        if (pair.Value.ListenException)
                            exceptionSockets.Add(pair.Key);
                        // the handler is interested in read events. add his socket to the collection
                        if (pair.Value.ListenRead)
                            readSockets.Add(pair.Key);
                        // the handler is interested in write events. add his socket to the collection
                        if (pair.Value.ListenWrite)
                            writeSockets.Add(pair.Key);
                    }
                }
                catch (Exception e) // the foreach loop is not thread safe!
                {
                    // Any exception while the sets are built, including one from HandleClose or
                    // from a handler's flag properties, is logged and the pass restarts without
                    // calling Select.
                    Log.Error(e.Message);
                    continue; // skip the select loop and try it again
                }

                if (shutdown) // Don't execute the select loop when something was erased from the list till now.
                    continue;

                // add the trigger socket to the read collection to avoid blocking
                readSockets.Add(_trigger.TriggerSocketReceive);

                // Read fresh each pass, so a newly added timeout shortens the wait. The value is
                // in microseconds: 250000 waits at most 250 ms, which the debug line shows as 250
                // after dividing by 1000.
                _tmoInMicroseconds = _timeoutScheduler.WaitTimeoutInMicroseconds();

                if (Log.IsDebugEnabled) 
                    Log.Debug(string.Format("Enter Select ReadSocketCount: {0}, WriteSocketCount: {1}, ExcepSocketCount: {2}, Timeout (ms): {3}", 
                                            readSockets.Count, writeSockets.Count, exceptionSockets.Count, _tmoInMicroseconds / 1000));
                // Returns when a socket in any list is ready, when the trigger socket becomes
                // readable, or when the timeout ends; each list then holds only its ready sockets.
                Socket.Select(readSockets, writeSockets, exceptionSockets, _tmoInMicroseconds);
                Log.Debug("Leave Select");

                #region Exceptions
                // TryGetHandler looks each socket up again under the lock, so a handler
                // unregistered while Select was waiting is skipped. Exception events are reported
                // no matter what ReportSettings holds.
                foreach (Socket handle in exceptionSockets) // check the exception collection
                {
                    IEventHandler handler;
                    if (TryGetHandler(handle, out handler))
                    {
                        _progressSink.Report("Exception");
                        _noOfExceptions++;
                        try
                        {
                            Log.Debug("Invoke HandleException: " + handler);
                            handler.HandleException();
                        }
                        catch (Exception e)
                        {
                            Log.Error("HandleException throws exception", e);
                            // A rethrow here ends MainLoop at once and skips the stop path that
                            // closes handlers and disposes the trigger; the write, read and
                            // timeout catches below do the same.
                            throw;
                        }
                    }
                }
                #endregion

                #region Writes
                // Writes are dispatched after exceptions and before reads, in the order Select
                // left the sockets.
                foreach (Socket handle in writeSockets) // check the write collection
                {
                    IEventHandler handler;
                    if (TryGetHandler(handle, out handler))
                    {
                        if (_settings.ReportWrite)
                            _progressSink.Report("Write");
                        _noOfWrites++;
                        try
                        {
                            Log.Debug("Invoke HandleWrite: " + handler);
                            handler.HandleWrite();
                        }
                        catch (Exception e)
                        {
                            Log.Error("HandleWrite throws exception", e);
                            throw;
                        }
                    }
                }
                #endregion

                #region Reads
                foreach (Socket handle in readSockets) // check the read collection
                {
                    // The trigger socket has no handler: it is either drained or, if its peer has
                    // closed, replaced with a new pair.
                    if (handle == _trigger.TriggerSocketReceive)
                    {
                        // readable but no data: the trigger connection was closed
                        if (handle.Available == 0)
                        {
                            // The swap runs under the lock, so Trigger never sends through a
                            // half-built or disposed pair.
                            lock(this)
                            {
                                // Dispose Trigger and create a new one
                                TriggerImplementation oldTrigger = _trigger;

                                // Object initializer - assigns the reactor thread to the new trigger.
                                // We don't call the trigger here because this will lead to creating a thread if 
                                // no Reactor is available that evaluates the forever increasing TriggerCount
                                _trigger = new TriggerImplementation{ReactorThread = oldTrigger.ReactorThread};
                                // Counts replacements; for example, after two closed trigger
                                // connections it reads 2 until ResetCounters runs.
                                _triggerNumber++;

                                // The old pair is disposed only after the new one is in place, so
                                // _trigger never refers to closed sockets.
                                oldTrigger.Dispose();

                                Log.Info("Trigger recreated : Current Trigger Number :" + _triggerNumber);
                            }
                        }
                        else
                        { // read all pending data but stay non-blocking
                            // Drains in 256-byte chunks: 300 pending bytes take two Receive calls,
                            // first 256 and then 44. Many Trigger calls between passes therefore
                            // lead to a single wake-up.
                            byte[] buffer = new byte[256];
                            while (_trigger.TriggerSocketReceive.Available > 0)
                            {
                                _trigger.TriggerSocketReceive.Receive(buffer);
                            }
                        }
                    }
                    else
                    { // this is not our trigger socket so an EventHandler must be responsible for it
                        IEventHandler handler;
                        if (TryGetHandler(handle, out handler))
                        {
                            // A connected socket that is readable but has no bytes available is
                            // taken as the peer's orderly close. The break skips the rest of this
                            // pass's read list; sockets that are still readable come back from the
                            // next Select.
                            if (handle.Connected && handle.Available == 0)
                            { // client has closed the connection gracefully (HandleClose is called)
                                Log.Debug("HandleClose " + handler);
                                handler.HandleClose();
                                break;
                            }
                            if (_settings.ReportRead)
                                _progressSink.Report("Read");
                            // The read is counted, and reported if enabled, before HandleRead
                            // runs, so a call that throws is still counted.
                            _noOfReads++;
                            try
                            {
                                Log.Debug("HandleRead " + handler);
                                handler.HandleRead();
                            }
                            catch (Exception e)
                            {
                                Log.Error("HandleRead throws exception", e);
                                throw;
                            }
                        }
                    }
                }
                #endregion

                try
                {
                    // Timeouts run on the reactor thread after all socket events of the pass, and
                    // the scheduler gets this class's logger.
                    _timeoutScheduler.ExecuteTimeouts(Log);
                }
                catch (Exception e)
                {
                    Log.Error("HandleTimeouts throws exception", e);
                    throw;
                }
            }
            // Reached only through the stop path. Disposing under the lock keeps a concurrent
            // Trigger from sending while the pair closes; later Trigger calls return early on the
            // null receive socket.
            lock(this)
            {
                _trigger.Dispose();
            }
        }

        /// <summary>
        /// The flag is set before Trigger so the woken loop sees it; when called on the reactor
        /// thread, the flag is checked at the top of the next pass.
        /// </summary>
        internal void RequestStop() 
        {
            _stopReactor = true;
            Trigger();
        }

        /// <summary>
        /// Calls HandleClose of all Evenhandler
        /// </summary>
        private void CloseEventHandlers()
        {
            // The copy is made under the lock and enumerated outside it, so registrations that
            // change during HandleClose do not break the enumeration. A HandleClose that throws is
            // logged, and the other handlers are still closed.
            Dictionary<Socket, IEventHandler> clone;
            lock (this)
            {
                clone = new Dictionary<Socket, IEventHandler>(_eventHandler);
            }

            foreach(KeyValuePair<Socket, IEventHandler> pair in clone)
            {
                try
                {
                    Log.Debug("HandleClose: " + pair.Value);
                    pair.Value.HandleClose();
                }
                catch (Exception e) 
                {
                    Log.Error(e.Message);
                }
            }
            clone.Clear();
        }

        private bool TryGetHandler(Socket handle, out IEventHandler handler)
        {
            lock (this)
            {
                // The dispatch loops use this so that each lookup reads the dictionary under the
                // lock while other threads register or unregister.
                return _eventHandler.TryGetValue(handle, out handler);
            }
        }

        /// <summary>
        /// Registers an EventHandler
        /// </summary>
        /// <param name="eventHandler"></param>
        internal void RegisterHandler(IEventHandler eventHandler)
        {
            lock (this)
            {
                // Keyed by the handler's socket. Dictionary.Add throws ArgumentException for a
                // socket that is already registered, before the scheduler, the report or Trigger
                // are reached.
                _eventHandler.Add(eventHandler.GetHandle(), eventHandler);
                if (eventHandler is ITimeoutHandler) _timeoutScheduler.Add(eventHandler as ITimeoutHandler);
                if (_settings.ReportRegister) 
                    _progressSink.Report("Register");
                // Wakes Select so that the next pass adds the new socket to its sets.
                Trigger();
            }
        }

        /// <summary>
        /// Unregister an EventHandler
        /// </summary>
        /// <param name="handler"></param>
        internal void UnregisterHandler(IEventHandler handler)
        {
            lock (this)
            {
                // Timeout removal happens even when the handler is not in the dictionary.
                if (handler is ITimeoutHandler) _timeoutScheduler.Remove(handler as ITimeoutHandler);
                // ContainsValue scans every registered handler; an unknown handler causes no
                // report, no stop and no Trigger.
                if (_eventHandler.ContainsValue(handler))
                {
                    Socket handle = handler.GetHandle();
                    _eventHandler.Remove(handle);
                    if (_settings.ReportRegister) 
                        _progressSink.Report("Unregister");
                    
                    // when the last connection is lost, shutdown the EventLoop
                    if(_eventHandler.Count == 0)
                    {
                        // Only socket handlers are counted, so removing the last one stops the
                        // reactor even while timeout handlers remain in the scheduler.
                        _stopReactor = true;
                    }
                    Trigger();
                }
            }
        }

/*****************************************************************************/

        internal void RegisterTimeoutHandler(ITimeoutHandler timeoutHandler)
        {
            lock (this)
            {
                // Timeout-only handlers go straight to the scheduler; Trigger makes Select
                // recompute its wait from the changed schedule.
                _timeoutScheduler.Add(timeoutHandler);
                Trigger();
            }
        }

        internal void UnregisterTimeoutHandler(ITimeoutHandler timeoutHandler)
        {
            lock (this)
            {
                _timeoutScheduler.Remove(timeoutHandler);
                Trigger();
            }
        }

        /// <summary>
        /// Returns the number of HandleRead calls.
        /// </summary>
        [Description("Number of Read calls")]
        [Category("Counters")]
        public int NumberOfReadCalls
        {
            get
            {
                // The counters are plain ints that change on the reactor thread and are read here
                // without the lock.
                return _noOfReads;
            }
        }

        /// <summary>
        /// Returns the number of HandleWrite calls.
        /// </summary>
        [Description("Number of Write calls")]
        [Category("Counters")]
        public int NumberOfWriteCalls
        {
            get
            {
                return _noOfWrites;
            }
        }

        /// <summary>
        /// Returns the number of trigger calls.
        /// </summary>
        [Description("Number of System Triggers (ready to send)")]
        [Category("Counters")]
        public int NumberOfTriggerCalls
        {
            get
            {
                return _triggerCount;
            }
        }

        /// <summary>
        /// Returns how many times the trigger was recreated.
        /// </summary>
        [Description("Trigger Number: These many number of times trigger is recreated")]
        [Category("Counters")]
        public int TriggerNumber
        {
            get
            {
                return _triggerNumber;
            }
        }

        /// <summary>
        /// Returns the number of Socket.Exceptions .
        /// </summary>
        [Description("Number of detected Socket.Exceptions.")]
        [Category("Counters")]
        public int NumberOfExceptionCalls
        {
            get
            {
                return _noOfExceptions;
            }
        }

        /// <summary>
        /// Same field as NumberOfTriggerCalls, but it can also be set.
        /// </summary>
        internal int TriggerCount
        {
            get
            {
                return _triggerCount;
            }
            set
            {
                _triggerCount = value;
            }
        }

        internal ReportSettings Settings
        {
            get
            {
                return _settings;
            }
        }
        
        /// <summary>
        /// Starts as a ProgressSink built with null; a replacement receives every later report from
        /// MainLoop and the register methods.
        /// </summary>
        internal ProgressSink Environment
        {
            get 
            {
                return _progressSink;
            }
            set
            {
                _progressSink = value;
            }
        }
        
        /// <summary>
        /// Clears every counter, including the trigger recreation count, without taking the lock,
        /// so a running pass may increment a counter right after it is cleared.
        /// </summary>
        internal void ResetCounters()
        {
            _triggerCount = 0;
            _noOfExceptions = 0;
            _noOfReads = 0;
            _noOfWrites = 0;
            _triggerNumber = 0;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Disposes only the trigger pair; registered handlers and their sockets are left open.
            // MainLoop also disposes the trigger when it stops, and the nulled sockets let the
            // second call skip them.
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            _trigger.Dispose();
        }

        #endregion

        private int                             _threadId;

        // Dictionary of Events and EventHandlers
        private readonly Dictionary<Socket, 
                           IEventHandler>       _eventHandler            = new Dictionary<Socket, IEventHandler>();
        /// <summary>
        /// Holds socket handlers that also implement ITimeoutHandler as well as timeout-only
        /// handlers. It supplies Select's wait and runs due timeouts at the end of each pass.
        /// </summary>
        private readonly TimeoutScheduler       _timeoutScheduler        = new TimeoutScheduler();
        /// <summary>
        /// Not readonly because MainLoop replaces it when the trigger connection closes; it is
        /// created with the Reactor, so the pair exists before MainLoop starts.
        /// </summary>
        private TriggerImplementation           _trigger                 = new TriggerImplementation();

        /// <summary>
        /// Nothing in this class clears the flag, so once it is set a later MainLoop call stops on
        /// its first pass.
        /// </summary>
        private bool                            _stopReactor;

        /// <summary>
        /// Overwritten from the scheduler before every Select.
        /// </summary>
        private int                             _tmoInMicroseconds       = int.MaxValue;
        private int                             _triggerCount;
        private int                             _triggerNumber;

        private readonly ReportSettings         _settings;

        // Debug Info
        private int                             _noOfReads;
        private int                             _noOfWrites;
        private int                             _noOfExceptions;
        private ProgressSink                    _progressSink = new ProgressSink(null);


        /// <summary>
        /// ReportRead, ReportWrite, ReportClose and ReportRegister decide whether MainLoop and the
        /// register methods pass the matching event to the progress sink.
        /// </summary>
        public sealed class ReportSettings
        {
            [Description("Log the HandleRead() calls")]
            [Category("Log Settings")]
            public bool ReportRead
            {
                get
                {
                    return _reportRead;
                }
                set
                {
                    _reportRead = value;
                }
            }

            [Description("Log the HandleWrite() calls")]
            [Category("Log Settings")]
            public bool ReportWrite
            {
                get
                {
                    return _reportWrite;
                }
                set
                {
                    _reportWrite = value;
                }
            }

            [Description("Log the EventHandler.Close().")]
            [Category("Log Settings")]
            public bool ReportClose
            {
                get
                {
                    return _reportClose;
                }
                set
                {
                    _reportClose = value;
                }
            }

            [Description("Log the Register() and Unregister() calls.")]
            [Category("Log Settings")]
            public bool ReportRegister
            {
                get
                {
                    return _reportRegister;
                }
                set
                {
                    _reportRegister = value;
                }
            }

            [Description("Log the Socket::Select() calls.\nThe reactor is waiting for somtething.")]
            [Category("Log Settings")]
            public bool ReportSelect
            {
                get
                {
                    return _reportSelect;
                }
                set
                {
                    _reportSelect = value;
                }
            }

            [Description("Server setting for minimal Busy timeout")]
            [Category("Server Settings")]
            public uint BusyMin
            {
                get;
                set;
                
            }

            [Description("Server setting for maximal Busy timeout")]
            [Category("Server Settings")]
            public uint BusyMax
            {
                get;
                set;
            }

            [Description("Server setting for minimal Lease timeout")]
            [Category("Server Settings")]
            public uint LeaseMin
            {
                get;
                set;
            }

            [Description("Server setting for maximal Lease timeout")]
            [Category("Server Settings")]
            public uint LeaseMax
            {
                get;
                set;
            }

            private bool _reportRead;
            private bool _reportWrite;
            private bool _reportClose;
            private bool _reportSelect;
            private bool _reportRegister;
        }

    }
}
