/*
 * Keeps one oscilloscope per axis index. It starts with the axis-0 instance passed in and creates
 * the other axes on first access, under a lock on this instance. The class itself also derives
 * from Oscilloscope, bound to axis 0.
 */
using System.Collections.Generic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    internal class OscilloscopeAxes : Oscilloscope, IOscilloscopeAxes
    {
        /// <summary>
        /// Index 0 holds the oscilloscope supplied to the constructor, so this[0] returns that
        /// object rather than a new one.
        /// </summary>
        private IDictionary<int, Oscilloscope> _axesHolder;
        private IConnectionContainer _connectionContainer;
        private IOscilloscope _dummyObj;

        public OscilloscopeAxes(IConnectionContainer connectionContainer, Oscilloscope axisZeroOscilloscope)
            : base(connectionContainer, new AxisDetails(0, 0))
        {
            _axesHolder = new Dictionary<int, Oscilloscope> { { 0, axisZeroOscilloscope } };
            _connectionContainer = connectionContainer;
        }


        public IOscilloscope this[int index]
        {
            get
            {
                // The lock makes the check-then-add a single step, so concurrent callers asking
                // for a new index get the same object.
                lock(this)
                {
                    try
                    {
                        Oscilloscope oscilloscope;

                        if (!_axesHolder.ContainsKey(index))
                        {
                            // The index is narrowed to short for the axis, and the second
                            // AxisDetails value is 0 for every axis created here.
                            var axisDetails = new AxisDetails((short) index, 0);
                            oscilloscope = new Oscilloscope(_connectionContainer, axisDetails);
                            _axesHolder.Add(index, oscilloscope);
                        }
                        else
                        {
                            oscilloscope = _axesHolder[index];
                        }

                        return oscilloscope;
                    }
                    catch (global::System.OverflowException)
                    {
                        // On OverflowException, one shared fallback bound to axis 0 is built the
                        // first time and returned for that and every later overflow.
                        if (_dummyObj == null)
                        {
                            var axisDetails = new AxisDetails(0, 0);
                            _dummyObj = new Oscilloscope(_connectionContainer, axisDetails);
                        }
                        return _dummyObj;
                    }
                }  
            }
        }
    }
}
