using System;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    ///  Interface represents EEAL Oscilloscope.
    /// </summary>
    /// <para>Date: xx-10-13</para>
    public interface IOscilloscope
    {
        /// <summary>
        /// Provides the oscilloscope feature. If supported it generates internal signals that
        /// may be used as a trigger signal.
        /// </summary>
        bool InternalSignal { get; }

        /// <summary>
        /// Provides the oscilloscope feature. If supported it estimates if external sensors
        /// are connected to this device and may be used as a trigger signal.
        /// </summary>
        bool ExternalSignal { get; }

        /// <summary>
        /// Time resolution and memory size together set how long one recording lasts.
        /// </summary>
        Int32 TimeResolution { get; set; }

        Int32 MemorySize { get; set; }

        ITrigger Trigger { get; }

        IChannels Channels { get; }

        State State { get; }
        
        ZALROVO.Enums.OscilloscopeMode Mode { get; set; }

        ITrending Trending { get; }

        bool IsStarted { get; }
        
        /// <summary>
        /// Triggers the recording from software.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Scope = "member", Justification = "This is kept as it is, as the method name is suitable.")]
        void RaiseTrigger();

        /// <summary>
        /// IsStarted turns true after this call, and Stop ends the recording.
        /// </summary>
        void Start();

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Scope = "type", Justification = "To be updated by next SDK.")]
        void Stop();
        /// <summary>
        /// Blocks up to the timeout until the signal appears.
        /// </summary>
        void WaitUntilInternalSignal(Int32 timeout);
        void WaitUntilExternalSignal(Int32 timeout);
    }
}
