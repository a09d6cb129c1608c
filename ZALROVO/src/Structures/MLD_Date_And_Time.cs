namespace ZALROVO.Structures
{
    /// <summary>
    /// A DATE_AND_TIME logic value with second resolution, kept as its date and time parts.
    /// </summary>
    public struct MLD_Date_And_Time
    {
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;

        public MLD_Date_And_Time(int year, int month, int day, int hour, int minute, int second)
        {
            this.year = year;
            this.month = month;
            this.day = day;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
        }

        /// <summary>The logic text of the value, e.g. DT#2024-01-02-03:04:05, as a symbol is read and written as text.</summary>
        public override string ToString()
        {
            return new BelriNor.SiP.MldDateAndTime(year, month, day, hour, minute, second).ToString();
        }
    }
}
