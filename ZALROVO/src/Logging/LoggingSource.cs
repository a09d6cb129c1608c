/*
 * Flags enum naming categories of log entries; each member except None is one distinct bit, so
 * categories combine with bitwise OR into a single value, such as the one passed to
 * ILoggingSupport.SetLoggingSource.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace ZALROVO.Logging
{
    /// <summary>
    /// Type of logging entry
    /// </summary>
    [Flags]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "To be updated by next SDK.")]    
    public enum LoggingSource
    {
        /// <summary>
        /// Zero sets no bit, so a value equal to None selects no category.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// Example: ParameterRead | ParameterWrite gives 0x1 | 0x2 = 0x3, and (value &amp;
        /// ParameterWrite) != 0 then tests true.
        /// </summary>
        ParameterRead = 0x1,
        ParameterWrite = 0x2,
        ParameterFile = 0x4,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Require to same for compatibility.")]
        FwMngmt = 0x8,
        MotionRead = 0x20,
        MotionWrite = 0x40,
        LogicRead = 0x80,
        LogicReadInternal = 0x100,
        MotionReadInternal = 0x200,
        MotionWriteInternal = 0x400,
        LogicWrite = 0x800,
        LogicWriteInternal = 0x1000,
        SystemWrite = 0x2000,
        SystemWriteInternal = 0x4000,
        OscilloscopeRead = 0x8000,
        OscilloscopeReadInternal = 0x10000,
        OscilloscopeWrite = 0x20000,
        OscilloscopeWriteInternal = 0x40000,
        SystemRead = 0x80000,
        SystemReadInternal = 0x100000,
        Remaining = 0x200000,
        PowerSupply = 0x400000,
    }
}
