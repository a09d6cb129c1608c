namespace ZALROVO.Interfaces.Oscilloscope
{
    using global::System;
    using ZALROVO.Enums;
    using ZALROVO.Structures;

    /// <summary>
    /// This interface was defined to have arguments change and use the object of oscilloscope 
    /// .
    /// </summary>
    public interface IOscilloscopeWithAxes
    {
        /// <summary>
        /// This event handles the data transfer progress of oscilloscope.
        /// </summary>
        event EventHandler<OscilloscopeTransferProgressEventArgs> ExportTransferProgress;

        /// <summary>
        /// This event handles the Start indication of oscilloscope.
        /// </summary>
        event EventHandler StartNotification;

        /// <summary>
        /// This event handles the Recording progress indication of oscilloscope.
        /// </summary>
        event EventHandler<OscilloscopeRecordingStateEventArgs> RecordingState;

        /// <summary>
        /// This event handles the Stop indication of oscilloscope.
        /// </summary>
        event EventHandler StopNotification;

        /// <summary>
        /// This property sets the passed sample time to oscilloscope sample time.
        /// </summary>
        OscTimeConfiguration OscilloscopeTimeConfiguration { set; }
    }
}
