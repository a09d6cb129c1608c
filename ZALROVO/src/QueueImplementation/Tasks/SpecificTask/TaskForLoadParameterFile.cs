using System.IO;
using System.Linq;

namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    /// <summary>
    /// Implementation of the ZALROVO task to load parameter file in a parameter set
    /// </summary>
    internal class TaskForLoadParameterFile : Interfaces.Axis.ITask
    {
        int _caseValue;
        string _fileName;
        ZALROVO.ZALROVOConnection.Parameter.Parameter _parameter;
        int _paraSetIndex;
        Stream _stream;
        bool _completed = false;

        /// <summary>
        /// Constructor for load parameter file from a stream task
        /// </summary>
        /// <param name="stream">Data stream for parameter file</param>
        /// <param name="paraSetIndex">Paramter set index to be loaded.</param>
        /// <param name="parameter">Parameter class instance (parent).</param>
        internal TaskForLoadParameterFile(Stream stream, int paraSetIndex, ZALROVO.ZALROVOConnection.Parameter.Parameter parameter)
        {
            _stream = stream;
            // _caseValue picks the source in Execute: 0 means the stream and 1 means the path.
            _caseValue = 0;
            _paraSetIndex = paraSetIndex;
            _parameter = parameter;
        }

        /// <summary>
        /// Constructor for load parameter file task
        /// </summary>
        /// <param name="filePath">The parameter file path</param>
        /// <param name="paraSetIndex">Paramter set index to be loaded.</param>
        /// <param name="parameter">Parameter class instance (parent).</param>
        internal TaskForLoadParameterFile(string filePath, int paraSetIndex, ZALROVO.ZALROVOConnection.Parameter.Parameter parameter)
        {
            _fileName = filePath;
            _caseValue = 1;
            _paraSetIndex = paraSetIndex;
            _parameter = parameter;
        }

        #region ITask Members

        /// <summary>
        /// Gets a value indicating if this task is completed or not
        /// </summary>
        public bool Completed
        {
            get { return _completed; }
        }

        /// <summary>
        /// Executes the task
        /// </summary>
        public void Execute()
        {
            // Only the two constructors set _caseValue, so no other value reaches this switch.
            switch (_caseValue)
            {
                case 0:
                    _parameter.LoadParameterFromFileInSync(_stream, _paraSetIndex);
                    break;
                case 1:
                    _parameter.LoadParameterFromFileInSync(_fileName, _paraSetIndex);
                    break;
            }

            _completed = true;
        }

        #endregion
    }
}
