/*
 * A value type holding a TIME duration as five counts, from days to milliseconds. It formats them
 * as text such as "TIME#1d2h3m4s5ms" and parses them back from that text without normalizing the
 * fields. Equals and both operators compare all five fields through Compare, and values of other
 * types are never equal.
 */
using System;
using System.Text.RegularExpressions;

namespace BelriNor.SiP
{
    public struct MldTime
    {
        public Int32 Days;
        public Int32 Hours;
        public Int32 Minutes;
        public Int32 Seconds;
        public Int32 MilliSeconds;

        public MldTime(Int32 days, Int32 hours, Int32 minutes, Int32 seconds, Int32 milliSeconds)
        {
            Days = days;
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
            MilliSeconds = milliSeconds;
        }

        public override string ToString()
        {
            // All five fields are always written, so the output round-trips through Parse.
            string format = "TIME#{0}d{1}h{2}m{3}s{4}ms";
            string str = String.Format(format, Days, Hours, Minutes, Seconds, MilliSeconds);
            return str;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public static MldTime Parse(string valueInStr)
        {
            if(valueInStr.Contains(" ") || valueInStr.Contains("\t"))
            {
                throw new System.InvalidCastException("Given input is not valid ltime.");
            }

            valueInStr = valueInStr.ToLowerInvariant();
            // The pattern has no end anchor, so the regex stops at the longest prefix it can take.
            // The (?!s) lookahead keeps "5ms" from being taken as 5 minutes; that reading would
            // leave "s" unmatched and fail the full-match check below.
            string ltimePattern = @"time\#  ((?<days>\d+)d)?
                                        ((?<hours>\d+)h)?
                                        ((?<minutes>\d+)m(?!s))?
                                        ((?<seconds>\d+)s)?
                                        ((?<milliSeconds>\d+)ms)?";
            // Value must equal the whole input, because trailing text is simply left out of the
            // match. "ltime#1d" only matches from offset 1 as "time#1d", so it is rejected too.
            var res = Regex.Match(valueInStr, ltimePattern, RegexOptions.IgnorePatternWhitespace);
            //checking match and full match -- TIME#-1d starts from one but -1 is not part of math
            if (res.Success && res.Value == valueInStr)
            {
                // Missing units are zero; too many digits make Int32.Parse throw
                // OverflowException.
                Int32 days = res.Groups["days"].Success ? Int32.Parse(res.Groups["days"].Value) : 0;
                Int32 hours = res.Groups["hours"].Success ? Int32.Parse(res.Groups["hours"].Value) : 0;
                Int32 minutes = res.Groups["minutes"].Success ? Int32.Parse(res.Groups["minutes"].Value) : 0;
                Int32 seconds = res.Groups["seconds"].Success ? Int32.Parse(res.Groups["seconds"].Value) : 0;
                Int32 milliSeconds = res.Groups["milliSeconds"].Success ? Int32.Parse(res.Groups["milliSeconds"].Value) : 0;
                MldTime ltime = new MldTime(days, hours, minutes, seconds, milliSeconds);
                return ltime;
            }
            else
            {
                throw new System.InvalidCastException("Given input is not valid ltime.");
            }

        }

        public override bool Equals(Object obj)
        {
            return ((obj is MldTime) ? Compare((MldTime)obj, this) : false);
        }

        public static bool operator ==(MldTime obj1, Object obj2)
        {
            return obj1.Equals(obj2);
        }

        public static bool operator !=(MldTime obj1, Object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool Compare(MldTime time1, MldTime time2)
        {
            return time1.Days == time2.Days &&
                   time1.Hours == time2.Hours &&
                   time1.Minutes == time2.Minutes &&
                   time1.Seconds == time2.Seconds &&
                   time1.MilliSeconds == time2.MilliSeconds;
        }
    }
}
