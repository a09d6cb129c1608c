/*
 * Trending is a facade over a device-side ITrending that relays fetched trend data to one of two
 * consumers. SetConnectedDevice subscribes to the device's TrendDataLister event. Each event then
 * goes to the static TrendingDataUpdatesInZALROVO4C.OnUpdateData bridge when a positive handle
 * address is set, and otherwise to the .NET subscribers held in _handler. FetchingRate, GetData,
 * StartTrending and StopTimer forward to the device, and GetDataAsStringForJava flattens one
 * fetched TrendData into a delimited string. In simulation every member logs and returns fixed
 * values.
 */
#define CODE_ANALYSIS
using ZALROVO.Exceptions;
using ZALROVO.ZALROVOConnection;
using ZALROVO.ZALROVOConnection.Oscilloscope;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    public class Trending : ITrending, ITrendingInternalSupport
    {
        private ITrending _connectedDeviceTrending = null;

        /// <summary>
        /// -1 marks "unset"; only a value greater than 0 diverts events away from _handler to
        /// OnUpdateData.
        /// </summary>
        private long _zalrovoHandleAddress = -1;
        private long _jniEnvAdd = -1;
        private IConnectionContainer _connectionContainer;

        internal Trending(IConnectionContainer connectionContainer)
        {
            _connectionContainer = connectionContainer;
        }

        internal ITrending ConnectedDeviceTrending
        {
            get { return _connectedDeviceTrending; }
        }

        /// <summary>
        /// Sets the ZALROVO handle address.
        /// </summary>
        /// <param name="zalrovoHandleAddress">The zalrovo handle address.</param>
        private void SetZALROVOHandleAddress(long zalrovoHandleAddress)
        {
            _zalrovoHandleAddress = zalrovoHandleAddress;
            // Clearing _jniEnvAdd keeps a value left by SetZALROVOHandleAddressAndJniAdd from
            // being passed along with a new handle.
            _jniEnvAdd = -1;
        }

        private void SetZALROVOHandleAddressAndJniAdd(long zalrovoHandleAddress, long jniEnvAdd)
        {
            _zalrovoHandleAddress = zalrovoHandleAddress;
            _jniEnvAdd = jniEnvAdd;
        }

        public int FetchingRate
        {
            get
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("int FetchingRate");
                    return 5;
                }
                else if (_connectedDeviceTrending == null)
                {
                    // With no device, the getter returns Int32.MinValue as a marker, whereas the
                    // setter throws.
                    return Int32.MinValue;
                }
                else
                {
                    return _connectedDeviceTrending.FetchingRate;
                }
            }
            set
            {
                // In simulation the setter only logs and returns before the checks below.
                if (_connectionContainer.ApisSimulation) { _connectionContainer.WriteLog("int FetchingRate"); return; }
                // Checks run in order: simulation, missing device, then range, so an invalid value
                // with no device reports the not-implemented code.
                if (_connectedDeviceTrending == null)
                    throw new NotSupportedZALROVOException(Utils.ExceptionManager.ZALROVO_E_NOT_IMP_EXP);

                // Only rates of 1 and above reach the device; 0 or a negative value throws
                // NotSupportedZALROVOException with the argument code.
                if (value >= 1)
                {
                    _connectedDeviceTrending.FetchingRate = value;
                }
                else
                {
                    throw new NotSupportedZALROVOException(Utils.ExceptionManager.ZALROVO_E_ARGUIMENT_EXP);
                }
            }
        }

        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Scope = "member",
             Justification = "To be updated by next SDK.")]

        public event TrendDataFetchedHandler TrendDataLister
        {
            add
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("event TrendDataFetchedHandler add TrendDataLister");
                }
                else
                {
                    // In simulation, subscriptions are only logged and not stored, so a handler
                    // added then is absent if simulation is later switched off.
                    _handler += value;
                }
            }
            remove
            {
                if (_connectionContainer.ApisSimulation)
                {
                    _connectionContainer.WriteLog("event TrendDataFetchedHandler remove TrendDataLister");
                }
                else
                {
                    _handler -= value;
                }
            }
        }

        /// <summary>
        /// Invoked from connectedDeviceTrending_TrendDataLister only while no positive handle
        /// address is set.
        /// </summary>
        private TrendDataFetchedHandler _handler;

        public TrendData GetData()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("TrendData GetData()");
                return null;
            }
            else
            {
                return _connectedDeviceTrending.GetData();
            }
        }

        /// <summary>
        /// The device trending object must also implement ITrendingInternalSupport, or the cast
        /// throws InvalidCastException.
        /// </summary>
        void ITrendingInternalSupport.StartTrending(UInt32[] bytes, int maxChannels, UInt32 bytesPerSignal, ITrendReaquiredFeatures trendRequiredFeatures)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ITrendingInternalSupport.StartTrending(UInt32[] bytes, Int32 maxChannels, UInt32 bytesPerSignal, ITrendReaquiredFeatures trendRequiredFeatures)");
            }
            else
            {
                ((ITrendingInternalSupport)_connectedDeviceTrending).StartTrending(bytes, maxChannels, bytesPerSignal, trendRequiredFeatures);
            }
        }

        void ITrendingInternalSupport.StopTimer()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("ITrendingInternalSupport.StopTimer()");
            }
            else if (_connectedDeviceTrending != null)
            {
                ((ITrendingInternalSupport)_connectedDeviceTrending).StopTimer();
            }
        }

        internal void SetConnectedDevice(ITrending connectedDeviceTrending)
        {
            // Reference comparison: binding the same device again leaves subscriptions untouched.
            if (_connectedDeviceTrending != connectedDeviceTrending)
            {
                // Detaches from the previous device first, so events from a replaced device no
                // longer reach this object.
                if (_connectedDeviceTrending != null)
                    _connectedDeviceTrending.TrendDataLister -= connectedDeviceTrending_TrendDataLister;
                _connectedDeviceTrending = connectedDeviceTrending;
                // Removing before adding keeps exactly one subscription on the new device even if
                // this handler was already attached to it. The old device loses its subscription.
                _connectedDeviceTrending.TrendDataLister -= connectedDeviceTrending_TrendDataLister;
                _connectedDeviceTrending.TrendDataLister += new TrendDataFetchedHandler(connectedDeviceTrending_TrendDataLister);
            }
        }

        private void OnTrendingDataUpdate(TrendData e)
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("void OnTrendingDataUpdate(TrendData e)");
            }
            else
            {
                TrendingDataUpdatesInZALROVO4C.OnUpdateData(_zalrovoHandleAddress, _jniEnvAdd, e);
            }
        }

        /// <summary>
        /// The route is chosen per event from the current handle address, so changing it redirects
        /// later events without resubscribing.
        /// </summary>
        private void connectedDeviceTrending_TrendDataLister(object sender, TrendData e)
        {
            if (_zalrovoHandleAddress > 0)
            {
                OnTrendingDataUpdate(e);
            }
            else
            {
                if (_handler != null)
                {
                    _handler(sender, e);
                }
            }
        }

        public string GetDataAsStringForJava()
        {
            if (_connectionContainer.ApisSimulation)
            {
                _connectionContainer.WriteLog("String GetDataAsStringForJava()");
                return "abc";
            }
            else
            {
                // Example: version 3, frames with stamps S1 and S2 and data [1, 2] and [5] give
                // "3|S1 1 2|S2 5", where S1 and S2 are the stamps' string forms. A frame with null
                // data adds only "|S1", and one with an empty array adds "|S1 " with a trailing
                // space.
                string retValue = "";

                TrendData td = _connectedDeviceTrending.GetData();
                // append version
                retValue = td.Version.ToString(CultureInfo.InvariantCulture);

                // if after read frames exists
                if (td.Frames != null)
                {
                    // go through all the read frames
                    foreach (var item in td.Frames)
                    {
                        retValue = string.Format(CultureInfo.InvariantCulture, "{0}|{1}", retValue, item.DateTimeStamp);

                        // append data
                        if (item.Data != null)
                        {
                            string data = "";

                            // Frames are cast to the concrete TrendingDataFrame, and their Data to
                            // Array; another ITrendingDataFrame implementation here throws
                            // InvalidCastException.
                            TrendingDataFrame frame = (TrendingDataFrame)item;
                            Array tempArray = (Array)frame.Data;

                            foreach (var value in tempArray)
                            {
                                data = string.Format(CultureInfo.InvariantCulture, "{0} {1}", data, value);
                            }
                            // Each value is added with a leading space, so the first space is
                            // trimmed and the separator before the data is added once below.
                            data = data.TrimStart(' ');

                            retValue = string.Format(CultureInfo.InvariantCulture, "{0} {1}", retValue, data);
                        }
                    }
                }

                return retValue;
            }
        }
    }
}
