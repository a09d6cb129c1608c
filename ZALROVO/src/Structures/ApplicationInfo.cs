namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Describes the application loaded in the drive: when it was built, and its name,
    /// description, version, author and profile texts.
    /// </summary>
    [ComVisible(true)]
    public struct ApplicationInfo
    {
        public DateAndTime dateTime;
        public string name;
        public string description;
        public string Version;
        public string author;
        public string profile;
    }
}
