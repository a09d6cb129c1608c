namespace ZALROVO.Utils {
    using System;
    using System.Globalization;
    using System.Reflection;
    using ZALROVO.Exceptions;
    using ZALROVO.Structures;
    using Version = ZALROVO.Structures.Version;
    
    /// <summary>
    /// Helper class for different administration purpose.
    /// </summary>
    public static class HelperClass {
        /// <summary>
        /// Gets the version of the executing assembly.
        /// </summary>
        /// <returns>major, minor, build and patch number of the assembly</returns>
        internal static Version GetAssemblyVersion() {
            Version ver;
            ver = new Version();

            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            // Each part is copied from System.Version; Build and Revision are -1 when the assembly
            // version leaves them unset.
            ver.major = assemblyName.Version.Major;
            ver.minor = assemblyName.Version.Minor;
            ver.build = assemblyName.Version.Build;
            // The assembly's Revision field is reported as the patch number.
            ver.patch = assemblyName.Version.Revision;

            return ver;
        }
        

        /// <summary>
        /// Maps an SERCOS TX-Parameters to a servo-internal P-IDN.
        /// </summary>
        /// <param name="fcParameter">SERCOS TX-Parameter name, e.g. "C2.03" (TX-Class C2 Parameter 03)</param>
        /// <returns>servo-internal P-IDN formatted as string, e.g. "P-0-1067.0.3"</returns>
        public static string MapFCToS3Idn(string fcParameter) {
            // Null is rejected up front so it surfaces as NullParameter rather than as a converted
            // parsing exception.
            if (fcParameter == null) {
                throw new ZALROVOException((int)ErrorCode.NullParameter, null);
            }

            // Only characters 0, 1, 3 and 4 are read, so the input must be at least five
            // characters long; the dot position is not checked. Short input throws from Substring
            // and is converted below.
            try {
                // parse "X#"
                int index = int.Parse(fcParameter.Substring(1, 1), CultureInfo.InvariantCulture);

                // parse "##"
                int param = int.Parse(fcParameter.Substring(3, 2), CultureInfo.InvariantCulture);

                // parse "X"
                switch (fcParameter.Substring(0, 1).ToUpper(CultureInfo.InvariantCulture)) {
                    // Each class letter adds a block of 16 to the digit, so digits 0..9 keep
                    // classes apart and the class index runs from 0 to 105.
                    case "B": // Base
                        break;
                    case "D": // Drive
                        index += 16;
                        break;
                    case "C": // Cyclic
                        index += 32;
                        break;
                    case "E": // Exit
                        index += 48;
                        break;
                    case "U": // User
                        index += 64;
                        break;
                    case "F": // Gateway/IP
                        index += 80;
                        break;
                    case "H": // Digital In
                        index += 96;
                        break;
                    default:
                        // Any other class letter, such as "A" or "G", is reported as
                        // UnsupportedValue.
                        throw new ZALROVOException((int)ErrorCode.UnsupportedValue, null);
                }

                //format (P-0-index.0.param)
                return string.Format(CultureInfo.InvariantCulture, "P-0-{0:D4}.0.{1}", 1050 + (index >> 1), ((100 * (index & 1)) + param));
            } catch (Exception ex) {
                // Every failure, including the ZALROVOExceptions thrown above and FormatException from
                // int.Parse, passes through the converter before leaving this method.
                ExceptionManager ecm = new ExceptionManager();
                throw ecm.CheckAndConvertException(ex);
            }
        }
    }
}
