using System.IO;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.ZALROVOConnection.System.TFTP;
namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Provides the mechanism for transferring firmware.
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IFirmwareManagement
    {
        /// <summary>
        /// Occurs during transfer of firmware.
        /// It gives the information about bytes transferred and file size.
        /// </summary>
        event OnTransferEventHandler OnTransfer;
        /// <summary>
        /// Occurs when error occurs during reading of firmware.
        /// This might be due to file not available on target.
        /// </summary>
        event OnErrorEventHandler OnError;
        /// <summary>
        /// Occurs when logging is done.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope = "member", Justification = "To be updated in next SDK.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member", Justification = "To be updated by next SDK.")]
        event OnLogOccurredHandler OnLogOccured;
        /// <summary>
        /// Occurs when transfer of firmware is completed.
        /// </summary>
        event OnFinishEventHandler OnFinish;

        /// <summary>
        /// Gets the status line which is used when downloading a firmware file.
        /// </summary>
        /// <returns>Name of the firmware.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        string GetFirmwareFilename();
        /// <summary>
        /// Gets the status line which is used when downloading a firmware file.
        /// </summary>
        /// <param name="firmware">Name of the firmware.</param>
        /// <returns>Name of the firmware.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", Scope = "member", Justification = "This is kept as it is, as compatibility issue for existing user or zalrovo4c. This needs to updated for in version ZALROVO-SDK-03")]
        string GetFirmwareFilename(string firmware);

        /// <summary>
        /// Gets the firmware file and saves to destination path specified.
        /// </summary>
        /// <param name="destinationFilePath">Path where firmware file to be stored.</param>
        void GetFirmwareFile(string destinationFilePath);

        /// <summary>
        /// Gets the firmware file and saves to stream specified.
        /// </summary>
        /// <param name="stream">Stream where firmware file to be stored.</param>
        void GetFirmwareFileToStream(Stream stream);

        /// <summary>
        /// Gets the name of the firmware.
        /// </summary>
        /// <returns>The name of the firmware.</returns>
        string GetFirmware();
        /// <summary>
        /// Sets the firmware file to be uploaded.
        /// </summary>
        /// <param name="sourcePath">Path of the firmware file.</param>
        void SetFirmware(string sourcePath);
    }
}
