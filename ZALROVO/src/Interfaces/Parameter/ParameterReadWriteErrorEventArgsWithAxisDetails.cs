namespace ZALROVO.Interfaces.Parameter
{
    using ZALROVO.Interfaces.Motion.Axis;

    /// <summary>
    /// A parameter error together with the axis it happened on.
    /// </summary>
    public class ParameterReadWriteErrorEventArgsWithAxisDetails : ParameterReadWriteErrorEventArgs
    {
        internal ParameterReadWriteErrorEventArgsWithAxisDetails(string parameter, PrameterReadWriteErrorCode errorCode, IAxisDetails axisDetails)
            : base(parameter, errorCode)
        {
            AxisDetails = axisDetails;
        }

        public IAxisDetails AxisDetails { get; private set; }
    }
}
