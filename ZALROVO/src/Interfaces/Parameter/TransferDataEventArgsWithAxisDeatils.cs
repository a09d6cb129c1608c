/*
 * Extends the transfer progress arguments with the axis whose data is being moved. The byte counts
 * go to the base class, and the axis details are set only by the internal constructor, so handlers
 * can read them but not change them.
 */
namespace ZALROVO.Interfaces.Parameter
{
    using ZALROVO.Interfaces.Motion.Axis;
    using ZALROVO.Interfaces.System;

    /// <summary>
    /// Transfer progress together with the axis being transferred.
    /// </summary>
    public class TransferDataEventArgsWithAxisDeatils : TransferDataEventArgs
    {
        internal TransferDataEventArgsWithAxisDeatils(long bytesTransferred, long bytesTotal, IAxisDetails axisDetails)
            : base(bytesTransferred, bytesTotal)
        {
            AxisDetails = axisDetails;
        }

        public IAxisDetails AxisDetails { get; private set; }
    }
}
