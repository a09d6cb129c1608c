namespace ZALROVO.ZALROVOConnection
{
    /// <summary>
    /// Type of the connected device.
    /// </summary>
    internal enum ConnectedDevice
    {
        /// <summary>
        /// Nothing is connected yet.
        /// </summary>
        None,
        ZALROVOConnection,
        EALEFC
    }
}
