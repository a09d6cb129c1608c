/*
 * Writes an IP address to an axis parameter. The text is parsed into an IPAddress when the task is
 * built, and Execute passes it to IPParameter.SetValue and then marks the task completed.
 */
using System.Net;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForIpAddress : ITask
    {
        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        private IPAddress _ipAddress;
        private string _parameter;

        private bool _completed = false;

        internal TaskForIpAddress(string parameter, string ipAddress, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _parameter = parameter;
            // Because parsing happens here, a malformed or null address throws from the
            // constructor, before the task can be queued or run.
            _ipAddress = IPAddress.Parse(ipAddress);
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        #region Implementation of ITask

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            IPParameter.SetValue(_parameter, _ipAddress, _connectionContainer, _axisDetails);
            _completed = true;
        }

        #endregion Implementation of ITask
    }
}
