/*
 * Contract for drive parameter access keyed by IDN. It looks up a parameter's name, value, data
 * type and status, and it writes by IDN or by parameter name. It also exposes time, communication
 * and motion-limit groups and a flag for pending parameterization.
 */
namespace ZALROVO.Interfaces.Parameter
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.InteropServices;
    using ZALROVO.Interfaces.Axis.MotionLimitValue;
    using Enums;
    using Structures;

    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces",
        Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IParameterWithAxes
    {
        ITime Time { get; }

        ICommunication Communication { get; }

        IMotionLimitValues MotionLimitValues { get; }

        bool IsParameterizationNeeded { get; }

        IParameter GetParameterName(IDN idn);

        Structures.Parameters.Parameter GetParameter(IDN idn);

        /// <summary>
        /// Returns a System.Type describing the parameter's data, not a member of the type enum.
        /// </summary>
        Type GetParameterDataType(IDN idn);

        Structures.Parameters.Parameter SetParameter(string parameterName, string parameterValue);

        Structures.Parameters.Parameter SetParameter(IDN idn, string parameterValue);

        ParameterStatus GetParameterStatus(IDN idn);

        /// <summary>
        /// Unlike the other two SetParameter overloads, this one both takes and returns a
        /// ParameterStatus.
        /// </summary>
        ParameterStatus SetParameter(IDN idn, string value, ParameterStatus parameterState);
    }
}
