/*
 * Saves drive parameters to a file or a stream through Parameter.SaveParametersInSync, choosing
 * the parameters either by a ParameterSelection or by an explicit list of IDNs. Each of the four
 * constructors stores its inputs and a case number, and Execute uses that number to call the
 * matching overload. Fields not set by the chosen constructor stay unused.
 */
using System;
using System.IO;
using ZALROVO.Enums;
using ZALROVO.ZALROVOConnection.Parameter;
namespace ZALROVO.QueueImplementation.Tasks.SpecificTask
{
    internal class TaskForSaveData : Interfaces.Axis.ITask
    {
        bool _completed = false;
        uint[] _idnsList;

        private Stream stream;
        private String fileName;
        private ParameterSelection selection;
        /// <summary>
        /// 0 = file with selection, 1 = stream with selection, 2 = file with IDN list, 3 = stream
        /// with IDN list; any other value makes Execute throw.
        /// </summary>
        private int _caseNumber;
        /// <summary>
        /// Set only by the file constructors; in the stream cases it keeps its default of false and
        /// is not read.
        /// </summary>
        private bool _appendToFile;

        private ZALROVOConnection.Parameter.Parameter _parameter;

        public TaskForSaveData(String fileName, ParameterSelection selection, bool appendToFile, ZALROVOConnection.Parameter.Parameter parameter)
        {
            this.fileName = fileName;
            this.selection = selection;
            _caseNumber = 0;
            this._appendToFile = appendToFile;
            _parameter = parameter;
        }

        public TaskForSaveData(Stream stream, ParameterSelection selection, ZALROVOConnection.Parameter.Parameter parameter)
        {
            this.stream = stream;
            this.selection = selection;
            _caseNumber = 1;
            _parameter = parameter;
        }

        public TaskForSaveData(String fileName, String[] idnLIst, bool appendToFile, ZALROVOConnection.Parameter.Parameter parameter)
        {
            this.fileName = fileName;
            // IDNs are encoded here, so a bad IDN string fails when the task is built, not when it
            // runs.
            _idnsList = ConvertToIdns(idnLIst);
            _caseNumber = 2;
            this._appendToFile = appendToFile;
            _parameter = parameter;
        }

        public TaskForSaveData(Stream stream, String[] idnLIst, ZALROVOConnection.Parameter.Parameter parameter)
        {
            this.stream = stream;
            _idnsList = ConvertToIdns(idnLIst);
            _caseNumber = 3;
            _parameter = parameter;
        }

        #region ITask Members

        public bool Completed
        {
            get { return _completed; }
        }

        public void Execute()
        {
            _completed = false;
            switch (_caseNumber)
            {
                case 0:
                    _parameter.SaveParametersInSync(fileName, selection, _appendToFile);
                    break;
                case 1:
                    _parameter.SaveParametersInSync(stream, selection);
                    break;
                case 2:
                    _parameter.SaveParametersInSync(fileName, _idnsList, _appendToFile);
                    break;
                case 3:
                    _parameter.SaveParametersInSync(stream, _idnsList);
                    break;
                default:
                    // Reached only if _caseNumber holds a value that none of the constructors
                    // assigns.
                    throw new Exceptions.ZALROVOException();
            }
            _completed = true;
        }

        #endregion

        /// <summary>
        /// Converts the idns fromstring IDNs to integer IDNs
        /// </summary>
        /// <param name="idns"></param>
        /// <returns></returns>
        internal static uint[] ConvertToIdns(string[] idns)
        {
            // The output keeps the input's order and length; an empty array gives an empty result.
            uint[] convertedIdns = new uint[idns.Length];

            for (int count = 0; count < idns.Length; count++)
            {
                convertedIdns[count] = BelriNor.SiP.Idn.EncodeDWord(idns[count]);
            }
            return convertedIdns;
        }
    }
}
