/*
 * Writes a double to an axis parameter via DoubleParameter.SetValue, optionally as a two-byte
 * value. The short constructor chains to the full one with that flag off, and Execute either
 * records success in Completed or rethrows the write's exception.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForDouble:ITask
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;
        private bool _twobyateDouble;
        private double _value;
        #region Constructor
        /// <summary>
        /// Delegates to the full constructor with twobyateDouble false, so callers like
        /// DoubleProperty never request the two-byte form.
        /// </summary>
        internal TaskForDouble(string parameter,double value, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
            : this(parameter, value, false, connectionContainer, axisDetails)
        {
           
        }
        /// <summary>
        /// Only Execute sets this, after SetValue returns; a throwing write leaves it false.
        /// </summary>
        private bool _completed = false;

       
        
        internal TaskForDouble(string parameter, double value, bool twobyateDouble, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {           
            _twobyateDouble = twobyateDouble;
            _parameter = parameter;
            _value = value;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;

        }
        #endregion
        #region Implementation of ITask
     

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            try
            {
                // The flag is passed through unchanged; how it alters the write is decided inside
                // DoubleParameter.
                DoubleParameter.SetValue(_parameter, _value,_twobyateDouble,_connectionContainer, _axisDetails);
                _completed = true;
            }
            catch
            {
                throw;
            }
        }
    #endregion Implementation of ITask

    }
}
