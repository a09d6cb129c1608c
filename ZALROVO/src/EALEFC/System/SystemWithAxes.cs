/*
 * Combines the axis-0 system object with a per-index SystemAxes collection and a
 * FirmwareManagement object, all built from one connection container at construction.
 */
using ZALROVO.ZALROVOConnection;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.System;

namespace ZALROVO.EALEFC.System
{
    class SystemWithAxes : System, ISystemWithAxes
    {
        ISystemAxes _axesObj;
        IFirmwareManagement _firmwareManagement;

        /// <summary>
        /// The base System targets AxisDetails(0, 0), so this instance's own ISystem calls address
        /// axis 0.
        /// </summary>
        public SystemWithAxes(IConnectionContainer connectionContainer) : base(connectionContainer, new AxisDetails(0, 0))
        {
            // Passing this seeds index 0 of the collection, so Axes[0] returns this same instance.
            _axesObj = new SystemAxes(connectionContainer, this);
            _firmwareManagement = new ZALROVOConnection.System.FirmwareManagement(connectionContainer);
        }

        public ISystemAxes Axes
        {
            get { return _axesObj; }
        }

        public IFirmwareManagement FirmwareManagement
        {
            get { return _firmwareManagement; }
        }
    }
}
