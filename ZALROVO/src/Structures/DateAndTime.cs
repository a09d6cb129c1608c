namespace ZALROVO.Structures
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using ZALROVO.Enums;

    /// <summary>
    /// A drive time stamp, kept as its date and time parts down to the nanosecond. The drive gives
    /// times as 8 bytes: either 100 ns ticks since 1601-01-01, or IEC 61588 time (seconds since
    /// 1970-01-01 in bytes 0..3, nanoseconds in bytes 4..7). The two words go to the constructors
    /// as the word of bytes 4..7 first and the word of bytes 0..3 second.
    /// </summary>
    [ComVisible(true)]
    public struct DateAndTime
    {
        private static readonly DateTime TicksStart = new DateTime(1601, 1, 1);
        private static readonly DateTime SecondsStart = new DateTime(1970, 1, 1);

        // Text form of ToStringInternal and Parse, followed by a dot and nine digits of fraction.
        private const string TextFormat = "yyyy-MM-dd HH:mm:ss";

        public uint year;
        public uint month;
        public uint day;
        public uint hour;
        public uint minute;
        public uint second;
        public uint milliSecond;
        public uint microSecond;

        // The part below the microsecond, 0 to 999.
        private uint nanoSecond;

        public DateAndTime(DateTime dateTime)
        {
            year = (uint)dateTime.Year;
            month = (uint)dateTime.Month;
            day = (uint)dateTime.Day;
            hour = (uint)dateTime.Hour;
            minute = (uint)dateTime.Minute;
            second = (uint)dateTime.Second;
            milliSecond = (uint)dateTime.Millisecond;
            microSecond = (uint)(dateTime.Ticks % TimeSpan.TicksPerMillisecond / 10);
            nanoSecond = (uint)(dateTime.Ticks % 10 * 100);
        }

        /// <summary>
        /// Seconds since 1970-01-01; 0.0 gives 1970-01-01 00:00:00.
        /// </summary>
        public DateAndTime(double seconds)
            : this(SecondsStart.AddTicks((long)Math.Round(seconds * TimeSpan.TicksPerSecond)))
        {
        }

        /// <summary>
        /// 100 ns ticks since 1601-01-01, split into its high and low 32 bits.
        /// </summary>
        public DateAndTime(uint high, uint low)
            : this(high, low, DateTimeByteFormat.General)
        {
        }

        /// <summary>
        /// General: high and low are the two halves of the 100 ns ticks since 1601-01-01.
        /// IEC_61588: high is the nanoseconds and low the seconds since 1970-01-01.
        /// </summary>
        public DateAndTime(uint high, uint low, DateTimeByteFormat format)
            : this(format == DateTimeByteFormat.IEC_61588
                ? SecondsStart.AddSeconds(low).AddTicks(high / 100)
                : TicksStart.AddTicks((long)(((ulong)high << 32) | low)))
        {
            if (format == DateTimeByteFormat.IEC_61588)
            {
                nanoSecond += high % 100;
            }
        }

        /// <summary>
        /// Reads the text ToStringInternal writes, "yyyy-MM-dd HH:mm:ss.fffffffff"; the fraction
        /// may be shorter or left out.
        /// </summary>
        public static DateAndTime Parse(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            string[] parts = value.Trim().Split('.');
            DateAndTime dateAndTime = new DateAndTime(DateTime.ParseExact(parts[0], TextFormat, CultureInfo.InvariantCulture));
            if (parts.Length > 1)
            {
                uint fraction = uint.Parse(parts[1].PadRight(9, '0').Substring(0, 9), NumberStyles.None, CultureInfo.InvariantCulture);
                dateAndTime.milliSecond = fraction / 1000000;
                dateAndTime.microSecond = fraction / 1000 % 1000;
                dateAndTime.nanoSecond = fraction % 1000;
            }

            return dateAndTime;
        }

        /// <summary>
        /// The text form used in parameter files and string reads; Parse reads it back.
        /// </summary>
        public string ToStringInternal()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}{7:000}{8:000}",
                year, month, day, hour, minute, second, milliSecond, microSecond, nanoSecond);
        }

        /// <summary>
        /// The time as IEC 61588 words: seconds since 1970-01-01 (bytes 0..3) and nanoseconds
        /// (bytes 4..7). Times before 1970 do not fit.
        /// </summary>
        public void GetIEC_61588FormatDatas(out uint nanoSeconds, out uint seconds)
        {
            long ticks = (ToSystemDateTime() - SecondsStart).Ticks;
            seconds = (uint)(ticks / TimeSpan.TicksPerSecond);
            nanoSeconds = (uint)(ticks % TimeSpan.TicksPerSecond * 100 + nanoSecond % 100);
        }

        /// <summary>
        /// The time to the 100 ns; a default-constructed value has no valid date and throws.
        /// </summary>
        public DateTime ToSystemDateTime()
        {
            DateTime dateTime = new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, (int)second, (int)milliSecond);
            return dateTime.AddTicks(microSecond * 10 + nanoSecond / 100);
        }
    }
}
