/*
 * Exposes a drive's velocity command, acceleration, deceleration and jerk for velocity control as
 * properties. Each getter reads the current value from the drive on every call, with nothing
 * cached. Each setter hands the value to a property object built in the constructor for the same
 * parameter. The parameter identifiers appear both in the constructor and in the getters, so
 * changing one requires changing the other.
 */
using ZALROVO.Interfaces.Axis.Modes.VelocityControl;
using ZALROVO.Interfaces.Axis;
using ZALROVO.QueueImplementation.Properties;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.Axis.Modes.VelocityControl
{
    internal class NormalMode : INormalMode
    {

        #region private variables

        private DoubleProperty _accProperty;
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;

        private DoubleProperty _deccProperty;
        /// <summary>
        /// Bound to S-0-0036.0.0; the VelocityCmdValue setter writes through it.
        /// </summary>
        private DoubleProperty _doubleProperty;
        private IntegerProperty _jerkProperty;

        #endregion private variables

        #region constructor 

        internal NormalMode(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
            
            _doubleProperty = new DoubleProperty("S-0-0036.0.0", connectionContainer, _axisDetails);
            _accProperty = new DoubleProperty("P-0-1203.0.0", connectionContainer, _axisDetails);
            _deccProperty = new DoubleProperty("P-0-1213.0.0", connectionContainer, _axisDetails);
            _jerkProperty = new IntegerProperty("P-0-1222.0.0", connectionContainer, _axisDetails);
        }

        #endregion constructor

        #region public properties

        public double VelocityCmdValue
        {
            get
            {
                var value = DoubleParameter.ReadValue("S-0-0036.0.0", _connectionContainer, _axisDetails);
                return value;
            }

            set
            {
                _doubleProperty.SetNewValue(value);
            }
        }

        public double Acceleration
        {
            get
            {
                var value = DoubleParameter.ReadValue("P-0-1203.0.0", _connectionContainer, _axisDetails);
                return value;
            }
            set
            {
                _accProperty.SetNewValue(value);
            }
        }

        public double Deceleration
        {
            get
            {
                var value = DoubleParameter.ReadValue("P-0-1213.0.0", _connectionContainer, _axisDetails);
                return value;
            }
            set
            {
                _deccProperty.SetNewValue(value);
            }
        }

        public short Jerk
        {
            get
            {
                // The value is read as ushort and cast to short, so in the default unchecked
                // context readings above 32767 wrap to negative numbers; for example 40000 becomes
                // -25536.
                short value = (short)IntegerParameter.ReadUshortValue("P-0-1222.0.0", _connectionContainer, _axisDetails);
                return value;
            }
            set
            {
                _jerkProperty.SetNewValue(value);
            }
        }

        #endregion public properties

        #region internal public properties

        /// <summary>
        /// Writes the velocity command straight to the drive through DoubleParameter, not through
        /// the _doubleProperty object that the public setter uses.
        /// </summary>
        internal void SetVelocityCmdValue(double value)
        {
            DoubleParameter.SetValue("S-0-0036.0.0", value, _connectionContainer, _axisDetails);
        }

        #endregion internal public properties

    }
}
