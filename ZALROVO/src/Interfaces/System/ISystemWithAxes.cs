using ZALROVO.Interfaces.Oscilloscope;
namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Provides members to access Axes and Firmware management of a system
    /// </summary>
    public interface ISystemWithAxes : ISystem
    {
        /// <summary>
        /// Gets the system axes
        /// </summary>
        ISystemAxes Axes { get; }

        /// <summary>
        /// Gets the Interface that provides the mechanism for transferring firmware and updating with new firmware.
        /// </summary>
        IFirmwareManagement FirmwareManagement { get; }
    }
}
