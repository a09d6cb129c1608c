using ZALROVO.Enums;
namespace ZALROVO.Interfaces.PowerSupply
{
    /// <summary>
    /// Provides members for power supply.
    /// </summary>
    public interface IPowerSupply
    {
        /// <summary>
        /// Switches power supply unit to target mode.
        /// </summary>
        /// <param name="mode">target mode.</param>
        /// <param name="errorMode">errorMode to set</param>
        ///  <param name="timeout">to set timeout.</param>
        void SetTargetMode(TargetMode mode, ErrorMode errorMode, int timeout);

        /// <summary>
        /// returns current state of power supply.
        /// </summary>
        /// <returns></returns>
        ActualMode GetActualMode();

        /// <summary>
        /// sets the operation mode for power supply.
        /// </summary>
        /// <param name="mode">mode to be set.</param>        
        void SetOperationMode(PowerSupplyOpMode mode);

        /// <summary>
        /// returns current operation mode set for power supply.
        /// </summary>
        /// <returns></returns>       
        PowerSupplyOpMode GetOperationMode();

        /// <summary>
        /// Clears the errors.
        /// </summary>
        void ClearError();

        /// <summary>
        /// Wait until power supply reaches its end status.
        /// </summary>
        void Wait();
      
        /// <summary>
        /// Returns whether axis is in error state.
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Returns whether axis has finished discharging.
        /// </summary>
        bool IsDischargeDone { get; }

        /// <summary>
        /// Returns whether axis transition from one state to another is done (or maybe ignored).
        /// </summary>
        bool IsTransitionDone { get; }
    }
}
