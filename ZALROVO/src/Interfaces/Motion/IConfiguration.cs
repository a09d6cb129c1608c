/*
 * Contract for the settable configuration that IProcessControl exposes through its Configuration
 * property. It holds the units for pressure and flow rate, the volumes of two pumps and the
 * parameter set number. It also holds pump and injection-phase switches and the maximum and
 * nominal values for flow rate and pressure. Every member is a read/write property.
 */
using System;

using ZALROVO.Enums;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface for configuration parameter for motion driver
    /// </summary>
    /// <para>Date: xx-10-13</para> 
    public interface IConfiguration
    {
        ZALROVO.Enums.Unit PressureUnit { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Required for compatibility. So no need to change")]
        ZALROVO.Enums.Unit FlowrateUnit { get; set; }
        double VolumePump01 { get; set; }
        double VolumePump02 { get; set; }
        /// <summary>
        /// ParameterSetNo is settable here, while IProcessControl.GetActiveParameterSetNumber only
        /// reads the active number.
        /// </summary>
        Int32 ParameterSetNo { get; set; }
        bool PumpOn { get; set; }
        bool InjectionPhaseActive { get; set; }
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Required for compatibility. So no need to change")]
        double MaxFlowrateValue { get; set; }

        double NominalPressureValue { get; set; }
        
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Required for compatibility. So no need to change. To be changed in next sdk.")]
        double NominalFlowrateValue { get; set; }
    }
}
