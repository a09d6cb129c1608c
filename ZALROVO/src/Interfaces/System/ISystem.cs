using System.Diagnostics.CodeAnalysis;
using ZALROVO.Structures;
using ZALROVO.Enums;
namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Provides core system operations like Reboot, ClearError, GetTemperature, SetTargetMode etc.
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface ISystem
    {
        /// <summary>
        /// Cleans unwanted files and folders.
        /// </summary>
        void Cleanup();

        /// <summary>
        /// Clears last recorded errors or warning present in Diagnosis event.
        /// </summary>
        void ClearError();

        /// <summary>
        /// Convert a given diagnosis number to diagnosis text.
        /// </summary>
        /// <param name="diagnosisNumber">Diagnosis number(Obtained by merging diagnosis number attribute in most significant bits and diagnosis Category in least significant bits.
        /// </param>
        /// <returns>Diagnosis text.</returns>
        string ConvertDiagnosisNumberToText(object diagnosisNumber);

        /// <summary>
        /// Gets present CPU Load.
        /// </summary>
        /// <returns>Value of CPU Load.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Require to same for compatibility.")]
        float GetCpuLoad();

        /// <summary>
        /// Gets recorded Max CPU Load.
        /// </summary>
        /// <returns>Maximum value of CPU Load recorded.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Require to same for compatibility.")]
        float GetCpuLoadMax();

        /// <summary>
        /// Gets present system mode (Power off, stand by, ready).
        /// </summary>
        /// <returns>Present mode(power off, stand by, ready) of target.</returns>
        SystemMode GetCurrentMode();

        /// <summary>
        /// Gets the Date and Time of target.
        /// </summary>
        /// <returns>Structure DateAndTime.</returns>
        DateAndTime GetDateAndTimeUtc();

        /// <summary>
        /// Gets the diagnosis log.
        /// </summary>
        /// <param name="startIndex">Index from where diagnosis log should be collected. Obtained from GetNewestDiagnosisIndex and GetOldestDiagnosisIndex.</param>
        /// <param name="numberToRead">Diagnosis to be read from start index, including starting index. Min number is 1, Max number is 100. 
        /// Default value is 100.</param>
        /// <returns>Array of diagnosis log, if startIndex less that oldest diagnosis index, it will be changed to oldest diagnosis index
        /// and if startIndex greater than newest diagnosis then it will be changed to newest diagnosis index.</returns>
        Diagnosis[] GetDiagnosisLog(int startIndex, int numberToRead);
        /// <summary>
        /// Gets the diagnostic trace logs.
        /// </summary>
        /// <returns></returns>
        DiagnosisTraceLog[] GetDiagnosticTraceLogs();

        /// <summary>
        /// Gets the error memory trace logs.
        /// </summary>
        /// <returns></returns>
        ErrorMemoryTraceLog[] GetErrorMemoryTraceLogs();

        /// <summary>
        /// Gets the latest diagnosis recorded.
        /// </summary>
        /// <returns>Latest diagnosis object.</returns>
        Diagnosis GetDisplayedDiagnosis();

        /// <summary>
        /// Gets the Gateway setting.
        /// </summary>
        /// <returns>Gateway value.</returns>
        string GetGateway();

        /// <summary>
        /// Gets the hardware details.
        /// </summary>
        /// <returns>Return hardware details.</returns>
        string GetHardwareDetails();

        /// <summary>
        /// Gets the Ip address .
        /// </summary>
        /// <returns>Ip address string.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Require to same for compatibility.")]
        string GetIpAddress();

        /// <summary>
        /// Gets the ip suite having Target address , SubNet and Gateway.
        /// </summary>
        /// <returns>Return string array containing Ip address, Subnet and Gateway</returns>
        string[] GetIPSuite();

        /// <summary>
        /// Set the IP Suite Ie: Target address , SubNet and Gateway.
        /// </summary>
        /// <param name="address">IP address</param>
        /// <param name="subnet">Subnet</param>
        /// <param name="gateway">Gateway</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Require to same for compatibility.")]
        void SetIpSuite(string address, string subnet, string gateway);

        /// <summary>
        /// Gets the working language of the target.
        /// </summary>
        /// <returns>Target working language.</returns>
        Language GetLanguage();

        /// <summary>
        /// Gets the MAC address.
        /// </summary>
        /// <remarks>MAC address is just like System ID. 12 digit hexadecimal number.</remarks>
        /// <returns>MAC address of target.</returns>
        string GetMacAddress();

        /// <summary>
        /// Gets the memory information.
        /// </summary>
        /// <returns>Memory structure.</returns>
        MemoryInfo GetMemoryInfo();

        /// <summary>
        /// Gets the target name.
        /// </summary>
        /// <returns>Name of target.</returns>
        string GetName();

        /// <summary>
        /// Gets the newest diagnosis index.
        /// </summary>
        /// <returns>Newest diagnosis index as integer value.</returns>
        int GetNewestDiagnosisIndex();

        /// <summary>
        /// Gets the oldest diagnosis index.
        /// </summary>
        /// <returns>Oldest diagnosis index as integer value.</returns>
        int GetOldestDiagnosisIndex();

        /// <summary>
        /// Gets operation hours of target.
        /// </summary>
        /// <returns>Operation hours as integer.</returns>
        int GetOperationHours();      

        /// <summary>
        /// Get Serial number of system.
        /// </summary>
        /// <returns>Serial number as string.</returns>
        string GetSerialNumber();

        /// <summary>
        /// Gets the Path of storage location.
        /// </summary>
        /// <param name="pathIdentifier"></param>
        /// <returns>Path string</returns>
        string GetSpecialPath(SpecialPath pathIdentifier);

        /// <summary>
        /// Gets the Special path info.
        /// </summary>
        /// <param name="path">Special Path identifier.</param>
        /// <returns>Returns SpecialPathInfo structure.</returns>
        SpecialPathInfo GetSpecialPathInfo(SpecialPath path);

        /// <summary>
        /// Gets the current subnet mask.
        /// </summary>
        /// <returns>Subnet mask string.</returns>
        string GetSubnetMask();

        /// <summary>
        /// Gets the present temperature of target system.
        /// </summary>
        /// <remarks>
        /// Values is changed every 45 seconds. So only values after every 45 seconds is reflected here.
        /// </remarks>
        /// <returns>Temperature value.</returns>
        float GetTemperature();
        /// <summary>
        /// Gets maximum temperature recorded.
        /// </summary>
        /// <returns>Maximum temperature value.</returns>
        float GetTemperatureMax();

        /// <summary>
        /// Gets the version information.
        /// </summary>
        /// <param name="component">Target name.</param>
        /// <returns>Target information.</returns>
        string GetVersionInfo(string component);

        /// <summary>
        /// Restarts the target.
        /// </summary>
        void Reboot();

        /// <summary>
        /// Sets the Date and Time for the target.
        /// </summary>
        /// <param name="dateTime">Date and Time to be set.</param>
        void SetDateAndTimeUtc(DateAndTime dateTime);

        /// <summary>
        /// Sets the diagnosis val.
        /// </summary>
        /// <param name="category">Diagnosis category.</param>
        /// <param name="number">Diagnosis number.</param>
        /// <param name="diagnosisText">Diagnosis text.</param>
        void SetDiagnosis(DiagnosisCategory category, int number, string diagnosisText);

        /// <summary>
        /// Sets the Gateway value.
        /// </summary>
        /// <param name="address">Gateway address.</param>
        void SetGateway(string address);

        /// <summary>
        /// Sets the ip address.
        /// </summary>
        /// <param name="address">Ip address.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "Require to same for compatibility.")]
        void SetIpAddress(string address);

        /// <summary>
        /// Sets the working language.
        /// </summary>
        /// <param name="Language">Language</param>
        void SetLanguage(Language Language);

        /// <summary>
        /// Sets the name of the target.
        /// </summary>
        /// <param name="name">Name to be set.</param>
        void SetName(string name);

        /// <summary>
        /// Sets the subnet mask.
        /// </summary>
        /// <param name="address">Subnet mask address.</param>
        void SetSubnetMask(string address);

        /// <summary>
        /// Change the target mode.
        /// </summary>
        /// <param name="mode">target mode.</param>
        void SetTargetMode(SystemMode mode);

        /// <summary>
        /// Reboots the SystemConfig.
        /// </summary>
        /// <param name="timeout">Time-out to prevent infinite connection waiting. 0 ... 1800</param>
        void Reboot(int timeout);
    }
}
