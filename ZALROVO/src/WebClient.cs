/*
 * Returns the version of the assembly that holds this code, not that of whichever assembly calls
 * it.
 */
namespace ZALROVO
{
    using System;

    public class WebClient
    {
        public static Version GetClientAssemblyVersion()
        {
            Version clientVersion;
            clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            return clientVersion;
        }
    }
}
