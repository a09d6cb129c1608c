using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    /// <summary>
    /// OscilloscopeWithAxes implements the IOscilloscope.Axes functionality.
    /// </summary>
    internal class OscilloscopeWithAxes : Oscilloscope, IOscilloscopeWithAxes, IOscilloscope
    {

        #region Class Variables

        private IOscilloscopeAxes _axes;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OscilloscopeWithAxes"/> class.
        /// </summary>
        /// <param name="connectionContainer">The connection container.</param>
        internal OscilloscopeWithAxes(IConnectionContainer connectionContainer) 
            : base(connectionContainer, new AxisDetails(0, 0))
        {
            // Passing this makes Axes[0] return this same object instead of creating a second
            // oscilloscope for axis 0.
            _axes = new OscilloscopeAxes(connectionContainer, this);
        }

        #region Public properties

        /// <summary>
        /// Gets the Axes.
        /// </summary>
        /// <value>The Axes.</value>
        public IOscilloscopeAxes Axes
        {
            get
            {
                 return _axes;
            }
        }

        #endregion

    }
}
