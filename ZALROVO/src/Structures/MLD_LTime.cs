namespace ZALROVO.Structures
{
    /// <summary>
    /// An LTIME logic value kept as its parts from days down to nanoseconds.
    /// </summary>
    public struct MLD_LTime
    {
        public int days;
        public int hours;
        public int minutes;
        public int seconds;
        public int milliSeconds;
        public int microSeconds;
        public int nanoSeconds;

        public MLD_LTime(int days, int hours, int minutes, int seconds, int milliSeconds, int microSeconds, int nanoSeconds)
        {
            this.days = days;
            this.hours = hours;
            this.minutes = minutes;
            this.seconds = seconds;
            this.milliSeconds = milliSeconds;
            this.microSeconds = microSeconds;
            this.nanoSeconds = nanoSeconds;
        }

        /// <summary>The logic text of the value, e.g. LTIME#1d1h1m1s1ms2us3ns, as a symbol is read and written as text.</summary>
        public override string ToString()
        {
            return new BelriNor.SiP.MldLTime(days, hours, minutes, seconds, milliSeconds, microSeconds, nanoSeconds).ToString();
        }
    }
}
