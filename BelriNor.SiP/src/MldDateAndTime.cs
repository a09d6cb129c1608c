using System;
using System.Globalization;

namespace BelriNor.SiP
{
    /// <summary>
    /// A DATE_AND_TIME value with second resolution, kept as its date and time components.
    /// </summary>
    public struct MldDateAndTime
    {
        public Int32 Year;
        public Int32 Month;
        public Int32 Day;
        public Int32 Hour;
        public Int32 Minute;
        public Int32 Second;

        private const string Format = "yyyy-MM-dd-HH:mm:ss";

        public MldDateAndTime(Int32 year, Int32 month, Int32 day, Int32 hour, Int32 minute, Int32 second)
        {
            Year = year;
            Month = month;
            Day = day;
            Hour = hour;
            Minute = minute;
            Second = second;
        }

        public override string ToString()
        {
            return "DT#" + new DateTime(Year, Month, Day, Hour, Minute, Second).ToString(Format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Accepts the text ToString writes, "DT#yyyy-MM-dd-HH:mm:ss" (case is ignored); anything
        /// else throws InvalidCastException, like the other time parsers.
        /// </summary>
        public static MldDateAndTime Parse(string valueInStr)
        {
            DateTime value;
            if (!valueInStr.StartsWith("dt#", StringComparison.OrdinalIgnoreCase) ||
                !DateTime.TryParseExact(valueInStr.Substring(3), Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                throw new System.InvalidCastException("Given input is not valid date and time.");
            }
            return new MldDateAndTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
        }
    }
}
