/*
 * Axis conditions built as bit flags: 0x01 parking, 0x02 deactivated, 0x04 decoupled and 0x08
 * parameterization. Each combined member is the OR of its parts, e.g. 0x0d = 0x08 | 0x04 | 0x01 is
 * parking, decoupled and parameterization.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    [Flags]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing zalrovo4c also for readability.")]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "To be updated by next SDK.")]
    public enum AxisCondition
    {
        /// <summary>
        /// Active is zero, so HasFlag(AXIS_CONDITION_ACTIVE) is true for every value; test for
        /// active with == instead.
        /// </summary>
        AXIS_CONDITION_ACTIVE = 0x00,
        AXIS_CONDITION_PARKING = 0x01,
        AXIS_CONDITION_DEACTIVATED = 0x02,
        AXIS_CONDITION_ACTIVE_DECOUPLED = 0x04,
        AXIS_CONDITION_PARKING_DECOUPLED = 0x05,
        AXIS_CONDITION_DEACTIVATED_DECOUPLED = 0x06,
        AXIS_CONDITION_ACTIVE_PARAMETERIZATION = 0x08,
        AXIS_CONDITION_PARKING_PARAMETERIZATION = 0x09,
        AXIS_CONDITION_DEACTIVATED_PARAMETERIZATION = 0x0a,
        AXIS_CONDITION_ACTIVE_DECOUPLED_PARAMETERIZATION = 0x0c,
        /// <summary>
        /// 0x0d is 0x0c plus the parking bit 0x01.
        /// </summary>
        AXIS_CONDITION_PARKING_DECOUPLED_PARAMETERIZATION = 0x0d,
        AXIS_CONDITION_DEACTIVATED_DECOUPLED_PARAMETERIZATION = 0x0e,
    };
}
