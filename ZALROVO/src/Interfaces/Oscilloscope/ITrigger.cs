using System;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.Interfaces.Oscilloscope
{
    /// <summary>
    /// Provides members to access configuration information of a Trigger.
    /// </summary>
    public interface ITrigger
    {
        /// <summary>
        /// Gets the type of the trigger.
        /// </summary>
        TriggerType Type { get; set; }

        /// <summary>
        /// Gets or sets the edge trigger type.
        /// </summary>
        TriggerEdgeType EdgeType { get; set; }

        /// <summary>
        /// Gets the pre-trigger value.
        /// </summary>
        int PreTrigger { get; set; }

        /// <summary>
        /// Gets the Signal that cause the trigger.
        /// </summary>
        string Signal { get; set; }

        /// <summary>
        /// Gets the Trigger value.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Gets the Trigger value.
        /// </summary>
        string ValueAsString { get; set; }

        /// <summary>
        /// Gets or sets the bitmask value to trigger oscilloscope
        /// </summary>
        uint Mask { get; set; }

        /// <summary>
        /// Returns the Trigger data as short 
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        short GetValueShort();

        /// <summary>
        /// Returns the Trigger data as unsigned short
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        ushort GetValueUShort();

        /// <summary>
        /// Returns the Trigger data as int
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        int GetValueInt();

        /// <summary>
        /// Returns the Trigger data as unsigned int
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        uint GetValueUInt();

        /// <summary>
        /// Returns the Trigger data as float
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Scope = "member", Justification = "Spelling is correct. So no need to change in this SDK")]
        float GetValueFloat();

        /// <summary>
        /// Returns the Trigger data as double
        /// </summary>
        /// <returns></returns>
        double GetValueDouble();

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="data">The data.</param>
        void SetValue(object data);
    }

    /// <summary>
    /// Trigger Types
    /// </summary>
    public enum TriggerType
    {
        /// <summary>
        /// Automatic trigger
        /// </summary>
        AutomaticTrigger = 0,
        /// <summary>
        /// Manual trigger. Manual trigger start storing pre trigger value immediately.
        /// </summary>
        ManualTrigger = 1,
        /// <summary>
        /// Signal trigger.
        /// </summary>
        SignalTrigger = 2
    } //End of enum TriggerType

    /// <summary>
    /// Edge trigger type
    /// </summary>
    public enum TriggerEdgeType
    {
        /// <summary>
        /// Trigger when value is matched.
        /// </summary>
        EqualTo = 0,
        /// <summary>
        /// Trigger when value go higher.
        /// </summary>
        RisingEdge = 1,
        /// <summary>
        /// Trigger when value go lower.
        /// </summary>
        FallingEdge = 2,
        /// <summary>
        /// Trigger when value change, either higher or lower.
        /// </summary>
        BothEdges = 3
    } //End of enum TriggerEdgeType
}
