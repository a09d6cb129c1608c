namespace ZALROVO.Interfaces.Axis.Modes.VelocityControl
{
    /// <summary>
    /// The purpose of this interface is to define, the platform
    /// independent  interface which defines the collection of properties and methods, that defines telegram 7, a
    /// Standard telegram for drive in "Velocity Control Mode". Further, this interface enforces
    /// the sub classes to implement the factory modes specific to "Velocity Control Mode" for
    /// data exchange at runtime.
    /// </summary>
    public interface IVelocityControl
    {
        /// <summary>
        ///     The method is an accessor for "Normal Mode" factory getter used to
        /// select collection of properties that defines profile
        /// generation in velocity control mode
        /// </summary>
        INormalMode NormalMode { get; }

        /// <summary>
        /// Selects Normal mode in drive
        /// </summary>
        void SelectNormalMode();
    }
}
