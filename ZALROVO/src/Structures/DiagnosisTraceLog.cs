namespace ZALROVO.Structures
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One entry of the diagnosis trace of the drive. dateTime is dateTimeInternal as a
    /// System.DateTime.
    /// </summary>
    [ComVisible(true)]
    public struct DiagnosisTraceLog
    {
        public uint diagnosticNumber;
        public DateTime dateTime;
        public DateAndTime dateTimeInternal;
        public uint detailedDiagnostic;
        public double systemTimeFine;
        public uint systemTimeCoarse;
    }
}
