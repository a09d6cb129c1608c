namespace ZALROVO.Utils {
    using System.Text.RegularExpressions;

    /// <summary>
    /// Utility class managing the handling of function call IDNs
    /// </summary>
    internal static class FCIDN {
        /// <summary>
        /// The pattern accepts one word character, one digit, a dot and two digits, anchored at
        /// both ends, e.g. "C2.03". Since \w and \d are Unicode-aware here, non-ASCII letters and
        /// digits also match.
        /// </summary>
        internal const string Pattern = "^\\w\\d\\.\\d\\d$";

        /// <summary>
        /// Checks whether a given string represents a FCIDN
        /// </summary>
        /// <returns>true if the given string is an IDN, else false</returns>
        /// <param name="input">string that might represent an IDN</param>
        internal static bool IsFCIDN(string input) {
            Match m = Regex.Match(input, Pattern);
            return m.Success;
        }
    }
}
