namespace ZALROVO.Exceptions
{
    using System;
    using System.Globalization;
    using ZALROVO.Interfaces.Motion.Axis;

    /// <summary>
    /// The drive refused a parameter or symbol, for example because it does not have it. The error
    /// value carries the SERCOS error of the drive.
    /// </summary>
    public class NotSupportedZALROVOException : ZALROVOException
    {
        internal NotSupportedZALROVOException(int exceptionValue)
            : base(exceptionValue, null)
        {
        }

        /// <summary>
        /// The message names the parameter or symbol and, where known, the slave index of the
        /// axis.
        /// </summary>
        internal NotSupportedZALROVOException(int exceptionValue, string parameterOrSymbol, IAxisDetails axisDetails)
            : base(exceptionValue, null, axisDetails == null
                ? String.Format(CultureInfo.InvariantCulture, "{0} ({1})", ZALROVO.Utils.ExceptionManager.GetErrorText(exceptionValue), parameterOrSymbol)
                : String.Format(CultureInfo.InvariantCulture, "{0} ({1}, axis {2})", ZALROVO.Utils.ExceptionManager.GetErrorText(exceptionValue), parameterOrSymbol, axisDetails.SlaveIndex))
        {
        }
    }
}
