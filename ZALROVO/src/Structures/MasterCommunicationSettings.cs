namespace ZALROVO.Structures
{
    using System.Runtime.InteropServices;
    using ZALROVO.Enums;

    /// <summary>
    /// The master communication a drive is initialized for: the protocol and the profile type.
    /// </summary>
    [ComVisible(true)]
    public struct MasterCommunicationSettings
    {
        public MasterCommunicationProtocols Protocol { get; set; }

        public MasterCommunicationProfileType ProfileType { get; set; }
    }
}
