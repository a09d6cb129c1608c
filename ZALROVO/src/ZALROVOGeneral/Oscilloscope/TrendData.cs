/*
 * TrendData is the event argument and result of one trend fetch: a version number, an array of
 * frames, and a data-format-error flag, all set by the internal constructor and exposed without
 * setters. It derives from EventArgs, so it travels as the argument of TrendDataFetchedHandler
 * events. In simulation each getter logs and returns a fixed value (null frames, version 5, false)
 * instead of the stored one.
 */
#define CODE_ANALYSIS
using System;
using System.Diagnostics.CodeAnalysis;
using ZALROVO.Exceptions;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Oscilloscope;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Logging;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Utils;
using ZALROVO.Structures;
namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member",
         Justification = "To be corrected in next SDK.")]

    public class TrendData : EventArgs, ITrendData
    {
        /// <summary>
        /// The array reference is stored as passed and returned as is by Frames, so the caller and
        /// this object share the same array.
        /// </summary>
        private ITrendingDataFrame[] _frames = null;
        private int _version;
        private bool _recievedDataFormatError = false;

        private IConnectionContainer _connectionContainer;

        /// <summary>
        /// Nothing is validated here: frames may be null, and the version is stored unchanged.
        /// </summary>
        internal TrendData(int version, ITrendingDataFrame[] frames, bool recievedDataFormatError,
            IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
            _frames = frames;
            _version = version;
            _recievedDataFormatError = recievedDataFormatError;
        }

        public ITrendingDataFrame[] Frames
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("ITrendingDataFrame[] Frames");
                    return null;
                }
                else
                {
                    return _frames;
                }
            }
        }

        public int Version
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int Version");
                    // Simulated version is 5 whatever version was passed to the constructor.
                    return 5;
                }
                else
                {
                    return _version;
                }
            }
        }

        public bool RecievedDataFormatError
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("bool RecievedDataFormatError");
                    return false;
                }
                else
                {
                    return _recievedDataFormatError;
                }
            }
        }

        public ITrendingDataFrame GetFrameAt(int index)
        {
            // Simulation returns null before the index is looked at, so any index is accepted
            // there.
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ITrendingDataFrame GetFrameAt(int index)");
                return null;
            }
            else
            {
                // A null frame array yields null for any index instead of throwing.
                if (_frames == null)
                {
                    return null;
                }
                // An index outside 0..Length-1 throws IndexOutOfRangeException from the array
                // access.
                return _frames[index];
            }
        }
    }
}
