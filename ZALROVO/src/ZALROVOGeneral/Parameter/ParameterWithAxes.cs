/*
 * Extends Parameter with a ParameterAxes collection built on the same connection container. When a
 * connected IParameterWithAxes is given, the base parameter is linked to that device's axis 0 and
 * the collection to the device's own axis collection.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Parameter;

namespace ZALROVO.ZALROVOGeneral.Parameter
{
    internal class ParameterWithAxes : Parameter, ZALROVO.Interfaces.Parameter.IParameterWithAxes
    {
        private ParameterAxes _axes;
        
        public ParameterWithAxes(IConnectionContainer connectionContainer) : base(connectionContainer)
        {
            _axes = new ParameterAxes(connectionContainer);
        }

        public IParameterAxes Axes
        {
            get
            {
                return _axes;
            }
        }

        IParameterWithAxes _connectedDevice;
        internal void SetConnectedDevice(IParameterWithAxes connectedDevice)
        {
            _connectedDevice = connectedDevice;

            if (connectedDevice != null)
            {
                // Axis 0 of the device backs the value of this parameter itself. A null device
                // leaves both existing links unchanged.
                if (ConnectedDeviceParameter != _connectedDevice.Axes[0])
                {
                    base.SetConnectedDevice(_connectedDevice.Axes[0]);
                }

                if (_axes.ConnectedDevice != _connectedDevice.Axes)
                {
                    _axes.SetConnectedDevice(_connectedDevice.Axes);    
                }
            }
        }
    }
}
