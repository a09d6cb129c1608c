/*
 * Message type codes with explicit values. Most requests are odd, and their response is the next
 * even number, e.g. Ping 65 and PingResponse 66. Because every value is set explicitly, members
 * can be reordered without changing any value.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZALROVO.Enums
{
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Scope = "type", Justification = "To be updated by next SDK.")]
    public enum MessageType
    {
        
        /// <summary>
        /// Zero means no message type; real codes start at 61.
        /// </summary>
        None = 0,
        SupportedUDPServices = 61,
        SupportedUDPServicesResponse = 62,
        Connect = 63,
        ConnectResponse = 64,
        Ping = 65,
        PingResponse = 66,
        Exception = 67,
        BusyResponse = 68,
        ReadEverything = 69,
        ReadEverythingResponse = 70,
        ReadOnlyData = 71,
        ReadOnlyDataResponse = 72,
        ReadDescription = 73,
        ReadDescriptionResponse = 74,
        WriteName = 75,
        WriteNameResponse = 76,
        WriteAttribute = 77,
        WriteAttributeResponse = 78,
        WriteUnit = 79,
        WriteUnitResponse = 80,
        WriteMinMax = 81,
        WriteMinMaxResponse = 82,
        WriteData = 83,
        WriteDataResponse = 84,
        WriteDataBits = 85,
        WriteDataBitsResponse = 86,
        ReadDataStatus = 87,
        ReadDataStatusResponse = 88,
        Nameplate = 89,
        NameplateResponse = 90,
        /// <summary>
        /// Browse (91) breaks the pairing: its response is BrowseResponse at 100, while 92 is
        /// NotDefinedMessageType.
        /// </summary>
        Browse = 91,
        NotDefinedMessageType = 92,
        Identify = 93,
        IdentifyResponse = 94,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        SetIp = 95,
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "The naming of the variable is correct.")]
        SetIpResponse = 96,
        Reset = 97,
        ResetResponse = 98,
        /// <summary>
        /// BroadcastNameplate at 99 has no response member of its own.
        /// </summary>
        BroadcastNameplate = 99,
        BrowseResponse = 100,
        Watchdog = 101,
        WatchdogResponse = 102,
        Interfaces = 103,
        InterfacesResponse = 104,
        Slaves = 105,
        SlavesResponse = 106,
        BrowseOnSlaveInterface = 107,
        BrowseOnSlaveInterfaceResponse = 108,
        ReadSegment = 109,
        ReadSegmentResponse = 110,

        /// <summary>
        /// Values 111 to 130 are unassigned. Symbol, application and node messages resume at 131
        /// with the same odd request, even response pairing.
        /// </summary>
        ReadSymbolDescription = 131,
        ReadSymbolDescriptionResponse = 132,
        ReadSymbolData = 133,
        ReadSymbolDataResponse = 134,
        ReadSymbolEverything = 135,
        ReadSymbolEverythingResponse = 136,

        ReadApplications = 137,
        ReadApplicationsResponse = 138,
        ReadNodes = 139,
        ReadNodesResponse = 140,

        WriteSymbolData = 141,
        WriteSymbolDataResponse = 142,

        /// <summary>
        /// Echo is 0x8000, i.e. 32768, far above every other code.
        /// </summary>
        Echo = unchecked(0x8000),
    }
}
