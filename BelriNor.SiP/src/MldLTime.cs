/*
 * A value type holding an LTIME duration as seven separate counts, from days down to nanoseconds.
 * It formats them as text such as "LTIME#1d2h3m4s5ms6us7ns" and parses them back from that text.
 * Fields are not normalized, so parsing "LTIME#90m" keeps 90 minutes rather than 1 hour 30.
 * Equality compares all seven fields through Compare, which Equals and both operators use.
 */
using System;
using System.Text.RegularExpressions;

namespace BelriNor.SiP
{
    public struct MldLTime
    {
        public Int32 Days;
        public Int32 Hours;
        public Int32 Minutes;
        public Int32 Seconds;
        public Int32 MilliSeconds;
        public Int32 MicroSeconds;
        public Int32 NanoSeconds;

        public MldLTime(Int32 days, Int32 hours, Int32 minutes, Int32 seconds, Int32 milliSeconds,
            Int32 microSeconds, Int32 nanoSeconds)
        {
            Days = days;
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
            MilliSeconds = milliSeconds;
            MicroSeconds = microSeconds;
            NanoSeconds = nanoSeconds;
        }

        public override string ToString()
        {
            // All seven fields are always written, zeros included, and Parse accepts this output.
            string format = "LTIME#{0}d{1}h{2}m{3}s{4}ms{5}us{6}ns";
            string str = String.Format(format, Days, Hours, Minutes, Seconds, MilliSeconds, MicroSeconds, NanoSeconds);
            return str;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public static MldLTime Parse(string valueInStr)
        {
            if(valueInStr.Contains(" ") || valueInStr.Contains("\t"))
            {
                throw new System.InvalidCastException("Given input is not valid ltime.");
            }

            // Lowercasing lets the prefix and the unit suffixes be given in any case.
            valueInStr = valueInStr.ToLowerInvariant();
            // Each unit is optional but must appear in the order d, h, m, s, ms, us, ns. The \z
            // anchor makes the regex backtrack, so "5ms" is read as milliseconds rather than 5
            // minutes followed by a stray s. An empty body such as "ltime#" parses to all zeros.
            string ltimePattern = @"ltime\#  ((?<days>\d+)d)?
                                        ((?<hours>\d+)h)?
                                        ((?<minutes>\d+)m)?
                                        ((?<seconds>\d+)s)?
                                        ((?<milliSeconds>\d+)ms)?
                                        ((?<microSeconds>\d+)us)?
                                        ((?<nanoSeconds>\d+)ns)?\z";
            // The pattern is anchored only at the end, so Value is also checked against the whole
            // input: "xltime#1d" matches "ltime#1d" at offset 1 and is rejected.
            var res = Regex.Match(valueInStr, ltimePattern, RegexOptions.IgnorePatternWhitespace);
            //checking match and full match -- LTIME#-1d starts from one but -1 is not part of math
            if (res.Success && res.Value == valueInStr)
            {
                // A missing unit counts as zero; a digit run too large for Int32 makes Int32.Parse
                // throw OverflowException.
                Int32 days          = res.Groups["days"].Success ? Int32.Parse(res.Groups["days"].Value) : 0;
                Int32 hours         = res.Groups["hours"].Success ? Int32.Parse(res.Groups["hours"].Value) : 0;
                Int32 minutes       = res.Groups["minutes"].Success ? Int32.Parse(res.Groups["minutes"].Value) : 0;
                Int32 seconds       = res.Groups["seconds"].Success ? Int32.Parse(res.Groups["seconds"].Value) : 0;
                Int32 milliSeconds  = res.Groups["milliSeconds"].Success ? Int32.Parse(res.Groups["milliSeconds"].Value) : 0;
                Int32 microSeconds  = res.Groups["microSeconds"].Success ? Int32.Parse(res.Groups["microSeconds"].Value) : 0;
                Int32 nanoSeconds   = res.Groups["nanoSeconds"].Success ? Int32.Parse(res.Groups["nanoSeconds"].Value) : 0;
                MldLTime ltime = new MldLTime(days, hours, minutes, seconds, milliSeconds, microSeconds, nanoSeconds);
                return ltime;
            }
            else
            {
                throw new System.InvalidCastException("Given input is not valid ltime.");
            }

        }

        public override bool Equals(Object obj)
        {
            // Anything that is not an MldLTime, including null, compares unequal.
            return ((obj is MldLTime) ? Compare((MldLTime)obj, this) : false);
        }

        /// <summary>
        /// The right operand is object, so comparing with a value of another type compiles and
        /// yields false.
        /// </summary>
        public static bool operator ==(MldLTime obj1, Object obj2)
        {
            return obj1.Equals(obj2);
        }

        public static bool operator !=(MldLTime obj1, Object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool Compare(MldLTime ltime1, MldLTime ltime2)
        {
            return ltime1.Days == ltime2.Days &&
                   ltime1.Hours == ltime2.Hours &&
                   ltime1.Minutes == ltime2.Minutes &&
                   ltime1.Seconds == ltime2.Seconds &&
                   ltime1.MilliSeconds == ltime2.MilliSeconds &&
                   ltime1.MicroSeconds == ltime2.MicroSeconds &&
                   ltime1.NanoSeconds == ltime2.NanoSeconds;
        }
    }
}
