/*
 * Writes an integer to an axis parameter, accepting short, ushort or uint through separate
 * constructors. Each constructor records which one was used in _intType, and Execute switches on
 * that tag to call the matching IntegerParameter.SetValue overload before marking the task
 * completed.
 */
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Parameter.ParameterReadWrite;

namespace ZALROVO.QueueImplementation.Tasks
{
    internal class TaskForInt : ITask
    {
        // for having signed, unsigned integer and short

        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;
        
        /// <summary>
        /// Tag set by whichever constructor was called. It decides which of the three value fields
        /// Execute reads; the other two keep their default of zero.
        /// </summary>
        IntType _intType;
        private string _parameter;
        private uint _uintValueToSet;
        private short _valueToSetInShort;
        private ushort _valueToSetInUShort;
        

        #region Constructor
        /// <summary>
        /// The uint is stored as is; narrowing to int happens only in Execute.
        /// </summary>
        internal TaskForInt(string parameter, uint uintValueToSet, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _intType = IntType.UintVal;
            _parameter = parameter;
            _uintValueToSet = uintValueToSet;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        internal TaskForInt(string parameter, short valueToSet, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _intType = IntType.ShortVal;
            _parameter = parameter;
            _valueToSetInShort = valueToSet;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }

        internal TaskForInt(string parameter, ushort valueToSet, IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _intType = IntType.UshortVal;
            _parameter = parameter;
            _valueToSetInUShort = valueToSet;
            _connectionContainer = connectionContainer;
            _axisDetails = axisDetails;
        }


        #endregion Constructor

        #region Implementation of IWriteRead

        bool _completed = false;
        
        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            try
            {
                switch (_intType)
                {
                    // Short values go to the overload that takes the connection and axis first,
                    // with the short passed unchanged.
                    case IntType.ShortVal:
                        {
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails, _parameter, _valueToSetInShort);                            
                        }
                        break;
                    case IntType.UintVal:
                        {
                            // The uint is cast to int before writing. In an unchecked context,
                            // values above int.MaxValue wrap: for example, 4294967295 becomes -1
                            // and 2147483648 becomes -2147483648.
                            IntegerParameter.SetValue(_parameter,(int) _uintValueToSet,_connectionContainer, _axisDetails);
                        }
                        break;
                    case IntType.UshortVal:                        
                        {
                            // Ushort values use the same argument order as the short case but go
                            // to the ushort overload.
                            IntegerParameter.SetValue(_connectionContainer, _axisDetails, _parameter, _valueToSetInUShort);   
                        }
                        break;
                }

                // Reached only when the selected write returned without throwing.
                _completed = true;
            }
            catch
            {
                throw;

            }
        }

        private enum IntType
        {
            ShortVal,
            UshortVal,
            IntVal,
            UintVal
        }



     #endregion Implementation of IWriteRead

    }
}
