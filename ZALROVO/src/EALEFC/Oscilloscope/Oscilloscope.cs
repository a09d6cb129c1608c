/*
 * Implements the oscilloscope interface without supporting any of its operations: every method and
 * every value property throws NotSupportedException, while the Trigger, Channels and Trending
 * sub-objects come back as null. Callers probing this oscilloscope must catch
 * NotSupportedException and null-check the sub-objects rather than expect recording, triggering or
 * signal waits to work.
 */
using System;
using ZALROVO.Enums;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Structures;

namespace ZALROVO.EALEFC.Oscilloscope
{
    internal class Oscilloscope : IOscilloscope
    {
        /// <summary>
        /// The constructor does no setup, so OscilloscopeAxes can create extra instances per axis
        /// cheaply.
        /// </summary>
        public Oscilloscope()
        {            
        }

        #region-----Public & Internal methods and properties-----

        public void RaiseTrigger()
        {
            throw new NotSupportedException();
        }

        public void Start()
        {
            throw new NotSupportedException();
        }

        public void Stop()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The timeOut argument is never read; the call throws before any wait.
        /// </summary>
        public void WaitUntilInternalSignal(int timeOut)
        {
            throw new NotSupportedException();
        }

        public void WaitUntilExternalSignal(int timeOut)
        {
            throw new NotSupportedException();
        }

        public bool InternalSignal
        {
            get { throw new NotSupportedException(); }
        }

        public bool ExternalSignal
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Both accessors throw, so even reading the current value fails; the same holds for
        /// MemorySize and Mode.
        /// </summary>
        public int TimeResolution
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public int MemorySize
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The sub-object getters return null instead of throwing, so any member access chained
        /// onto them fails with NullReferenceException.
        /// </summary>
        public ITrigger Trigger
        {
            get { return null; }
        }

        public IChannels Channels
        {
            get { return null; }
        }

        public State State
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public OscilloscopeMode Mode
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public ITrending Trending
        {
            get { return null; }
        }

        /// <summary>
        /// Reading IsStarted throws too, so it cannot be used to check state before calling Start
        /// or Stop.
        /// </summary>
        public bool IsStarted
        {
            get
            {
                throw new NotSupportedException();
            }
        }
        #endregion

    }
}
