/*
 * Gives purpose-named aliases for the ExceptionManager codes raised when reading or writing axis
 * attributes and IDNs, converting read data types and checking oscilloscope channel numbers. Each
 * constant equals its ExceptionManager value, so changing that value changes these too.
 */
namespace ZALROVO.Exceptions
{
    using ZALROVO.Utils;

    /// <summary>
    /// Error values of saving parameters and of the oscilloscope channels.
    /// </summary>
    internal static class zalroVoErrorCodes
    {
        internal const int AxisReadWrite_FailedToGetTheIdns = ExceptionManager.ZALROVO_PARAMETER_ERROR09;
        internal const int AxisReadWrite_FailedToReadAttributeFromDevice = ExceptionManager.ZALROVO_PARAMETER_ERROR10;
        internal const int AxisRead_UnsupportedDataTypeFroConversion = ExceptionManager.ZALROVO_PARAMETER_INVALID_TYPECODE;
        internal const int OscilloscopeRead_ChannelNumberMoreThanMaximumChannels = ExceptionManager.ZALROVO_OSCILLOSCOPE_CHANNEL01;
    }
}
