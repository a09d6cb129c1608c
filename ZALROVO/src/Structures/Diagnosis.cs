namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;
    using ZALROVO.Enums;

    /// <summary>
    /// One diagnosis entry: its number, its place in the log, its state, time, source and text.
    /// </summary>
    [ComVisible(true)]
    public struct Diagnosis
    {
        public int number;
        public int index;
        public DiagnosisState state;
        public DateAndTime dateTime;
        public DiagnosisDespatcher despatcher;
        public string text;
    }
}
