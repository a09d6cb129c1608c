/*
 * Hands out one axis object per index below 4, building each on first request from the shared
 * connection container and an AxisDetails holding that index, then caching it in a four-slot
 * array. Any index of 4 or more raises a ZALROVOException with UnknownAxisError.
 */
using ZALROVO.ZALROVOConnection;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion;

namespace ZALROVO.EALEFC.Motion
{
    /// <summary>
    ///  Access to all axes of this controller.
    /// </summary>
    class Axes : IAxes
    {
        private const int UnknownAxisError = -263061503;

        private IConnectionContainer _connectionContainer;
        private IAxis[] _axes;
        internal Axes(IConnectionContainer connectionContainer)
        {
            this._connectionContainer = connectionContainer;
            this._axes = new Axis[4];
        }
        
        public IAxis this[int index] 
        { 
        	get 
            {
                // The check and the creation share one lock, so concurrent callers asking for the
                // same index get the same cached instance.
                lock (this)
                {
                    IAxis axis;
                    if (index < 4)
                    {
                        axis = _axes[index];
                        if (axis == null)
                        {
                            AxisDetails ad = new AxisDetails((short)index, 0);

                            axis = new Axis(_connectionContainer, ad);
                            _axes[index] = axis;
                        }
                    }
                    else
                    {
                        throw new ZALROVOException(UnknownAxisError, null);
                    }
                    return axis;
                }
            }
        }
    }
}
