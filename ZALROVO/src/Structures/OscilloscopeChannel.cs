namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;
    using ZALROVO.Enums;
    using ZALROVO.Interfaces;
    using ZALROVO.QueueImplementation;

    [ComVisible(true)]
    public struct OscilloscopeChannel
    {
        /// <summary>
        /// Values are stored as given, without any range check.
        /// </summary>
        public OscilloscopeChannel(IDN startIdn, ushort channelIndex, ushort channelOffSet)
        {
            this.StartIdn = startIdn;
            this.ChannelIndex = channelIndex;
            this.ChannelOffset = channelOffSet;
        }

        /// <summary>
        /// Gets or sets the oscilloscope channel start index
        /// </summary>
        public IDN StartIdn { get; set; }

        /// <summary>
        /// Gets or sets the oscilloscope channel index
        /// </summary>
        public ushort ChannelIndex { get; set; }

        /// <summary>
        /// Gets or sets the oscilloscope channel offset index
        /// </summary>
        public ushort ChannelOffset { get; set; }
    }
}
