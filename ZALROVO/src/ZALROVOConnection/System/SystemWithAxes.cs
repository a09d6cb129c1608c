/*
 * Combines the axis-0 System with an axis collection and a firmware manager that share its
 * connection container.
 */
namespace ZALROVO.ZALROVOConnection.System
{
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Interfaces.System;
    using global::System;

    internal class SystemWithAxes : ZALROVO.ZALROVOConnection.System.System, ISystemWithAxes, ISystem
    {
        private ISystemAxes _axes;
        private IFirmwareManagement _firmwareManagement;

        public SystemWithAxes(IConnectionContainer connectionContainer) : base(connectionContainer, new AxisDetails(0, 0))
        {
            // The base constructor has already run, so passing this makes Axes[0] return this same
            // object rather than a separate axis-0 system.
            this._axes = new SystemAxes(connectionContainer, this);
            this._firmwareManagement = new FirmwareManagement(connectionContainer);
        }

        public ISystemAxes Axes
        {
            get
            {
                return this._axes;
            }
        }

        public IFirmwareManagement FirmwareManagement
        {
            get
            {
                return this._firmwareManagement;
            }
        }
    }
}
