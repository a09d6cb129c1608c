namespace ZALROVO.Interfaces.Parameter
{
    using ZALROVO.Interfaces.Motion.Axis;
    using ZALROVO.Interfaces.System;

    /// <summary>
    /// A transfer message together with the axis it belongs to.
    /// </summary>
    public class MessageEventArgsWithAxisDeatils : MessageEventArgs
    {
        internal MessageEventArgsWithAxisDeatils(string message, IAxisDetails axisDetails)
            : base(message)
        {
            AxisDetails = axisDetails;
        }

        public IAxisDetails AxisDetails { get; private set; }
    }
}
