/*
 * Event data that carries transfer progress as a whole percent.
 */
namespace ZALROVO.Structures
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public class OscilloscopeTransferProgressEventArgs : EventArgs
    {
        public OscilloscopeTransferProgressEventArgs(float progressPercent)
        {
            // The cast truncates toward zero, so 99.9f becomes 99.
            this.ProgressPercent = (int)progressPercent;
        }

        public int ProgressPercent { get; set; }
    }
}
