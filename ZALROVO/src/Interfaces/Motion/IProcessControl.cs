/*
 * Contract for process control of pressure and flow rate. It has read-only flags for a reached
 * command value, the OutputHL and OutputLL states, a process-control error, and each of the two
 * pumps. It reads actual pressure, actual flow rate and the active parameter set number, and
 * initializes from a parameter file path given as a string. Pressure and flow rate commands each
 * take one double command value. Settable configuration is reached through Configuration.
 */
using System;

using ZALROVO.Structures;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface represents the process object
    /// </summary>
    /// <para>Date: xx-10-13</para>
    public interface IProcessControl
    {
        IConfiguration Configuration { get; }
        
        bool IsCommandValueReached { get; }

        bool IsOutputHLActive { get; }

        bool IsOutputLLActive { get; }

        bool IsProcessControlError { get; }

        bool IsPump01On { get; }

        bool IsPump02On { get; }

        double GetActualPressure();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Required for compatibility. So no need to change in this SDK")]
        double GetActualFlowrate();
        
        Int32 GetActiveParameterSetNumber();

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "MLD spelling is correct. So no need to change in this SDK")]
        void Initialize(string mldProjectParFile);
        
        void PressureControl(double pressureCmdValue);
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Required for compatibility. So no need to change in this SDK")]
        void FlowrateControl(double flowrateCmdValue);
    }
}
