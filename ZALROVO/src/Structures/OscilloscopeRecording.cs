namespace ZALROVO.Structures
{
    using ZALROVO.Logging;

    public struct OscilloscopeRecording
    {
        /// <summary>
        /// Note the order: size first, then index.
        /// </summary>
        public OscilloscopeRecording(ushort recordSize, ushort recordIndex)
        {
            this.RecordSize = recordSize;
            this.RecordIndex = recordIndex;
        }

        /// <summary>
        /// Gets or sets the trace data recording active bit mask
        /// </summary>
        public ushort RecordSize { get; set; }

        /// <summary>
        /// Gets or sets the trace data recording index
        /// </summary>
        public ushort RecordIndex { get; set; }
    }
}
