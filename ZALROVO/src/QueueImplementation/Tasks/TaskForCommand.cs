/*
 * Runs a command parameter on an axis through ExecuteCmdParameter.Execute with a timeout, and
 * marks itself completed when that call returns. A second overload, which also takes another
 * parameter and bit information, is chosen when _parameterToWait is set.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForCommand : ITask
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private string _parameter;
        private int _timeout;
        private string _bitInfo = null;
        private bool _completed = false;
        /// <summary>
        /// Null after construction, which selects the plain command overload in Execute.
        /// </summary>
        private string _parameterToWait = null;


        internal TaskForCommand(string parameter, IConnectionContainer connectionContainer,
            IAxisDetails axisDetails, int timeout)
        {
            _parameter = parameter;
            _connectionContainer = connectionContainer;
            _completed = false;
            _timeout = timeout;
            _axisDetails = axisDetails;
        }


        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {

            try
            {
                // This branch picks the overload: null means the command is executed alone;
                // otherwise _parameterToWait and _bitInfo are passed along with it.
                if (null == _parameterToWait)
                {
                    ExecuteCmdParameter.Execute(_connectionContainer, _axisDetails, _parameter, _timeout);
                }
                else
                {
                    ExecuteCmdParameter.Execute(_parameter, _parameterToWait, _timeout, _bitInfo, _connectionContainer, _axisDetails);
                }
                 
                _completed = true;
            }
            catch
            {
                throw;
            }
        }
    }

}
