/*
 * Holds the slave index and slave extension that identify one axis, narrowing the signed
 * constructor arguments to unsigned storage that the two read-only properties return.
 */
namespace ZALROVO.ZALROVOConnection
{
    using ZALROVO.Interfaces.Motion.Axis;

    public class AxisDetails : IAxisDetails
    {
        private ushort _slaveExtension;
        private ushort _slaveIndex;

        /// <summary>
        /// SystemAxes passes the requested axis index here with an extension of 0.
        /// </summary>
        public AxisDetails(short slaveIndex, short slaveExtension)
        {
            this._slaveIndex = (ushort) slaveIndex;
            this._slaveExtension = (ushort) slaveExtension;
        }

        public ushort SlaveExtension
        {
            get
            {
                return this._slaveExtension;
            }
        }

        public ushort SlaveIndex
        {
            get
            {
                return this._slaveIndex;
            }
        }
    }
}
