/*
 * Hands out oscilloscope channel objects by zero-based index. Each of the eight channel types is
 * created on first request and cached, so later requests for the same index return the same
 * object. Every channel gets the connection container and axis details given to the constructor.
 */
using System.Collections.Generic;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Logging;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
    /// <summary>
    /// Class implement IChannels interface to return the selected channel.
    /// </summary>
    internal class Channels : IChannels
    {
        #region Class Variables

        /// <summary>
        /// Cache keyed by channel index. An entry is added only on first access, so each index maps
        /// to one channel object for the lifetime of this instance.
        /// </summary>
        private Dictionary<int, IChannel> _channelsLst = new Dictionary<int, IChannel>();

        private IAxisDetails _axisDetails;
        private IConnectionContainer _connectionContainer;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Channels"/> class.
        /// </summary>
        /// <param name="connectionContainer">The connection container.</param>
        /// <param name="axisDetails">The axis details.</param>
        internal Channels(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
        {
            _axisDetails = axisDetails;
            _connectionContainer = connectionContainer;
        }
        #region Public Methods

        /// <summary>
        /// Gets the channel with the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public IChannel this[int index]
        {
            get
            {
                try
                {
                    IChannel _retValue;

                    // A cached channel is returned without constructing a new one.
                    if (_channelsLst.ContainsKey(index))
                    {
                        _retValue = _channelsLst[index];
                    }
                    else
                    {
                        /* get the address of channel  */
                        switch (index)
                        {
                            // Indices are zero-based: 0 yields Channel1 and 7 yields Channel8.
                            case 0:
                                _retValue = new Channel1(_connectionContainer, _axisDetails);
                                break;
                            case 1:
                                _retValue = new Channel2(_connectionContainer, _axisDetails);
                                break;
                            case 2:
                                _retValue = new Channel3(_connectionContainer, _axisDetails);
                                break;
                            case 3:
                                _retValue = new Channel4(_connectionContainer, _axisDetails);
                                break;
                            case 4:
                                _retValue = new Channel5(_connectionContainer, _axisDetails);
                                break;
                            case 5:
                                _retValue = new Channel6(_connectionContainer, _axisDetails);
                                break;
                            case 6:
                                _retValue = new Channel7(_connectionContainer, _axisDetails);
                                break;
                            case 7:
                                _retValue = new Channel8(_connectionContainer, _axisDetails);
                                break;
                            // Any index outside 0 to 7, negatives included, throws before the
                            // cache is touched.
                            default:
                                throw new ZALROVOException(zalroVoErrorCodes.OscilloscopeRead_ChannelNumberMoreThanMaximumChannels, null);
                        }
                   
                        // The entry is added only after construction succeeds, so a throwing
                        // constructor leaves no entry and the next access tries again.
                        _channelsLst.Add(index, _retValue);
                    }

                    return _retValue;
                }
                catch (global::System.OverflowException ex)
                {
                    // The container is cast to ICheckException to turn the overflow into the
                    // library's exception type; a container that does not implement it throws
                    // InvalidCastException at this cast instead.
                    throw ((ICheckException) _connectionContainer).CheckAndConvertException(ex, LoggingSource.OscilloscopeRead);
                }            
            }
        }

        #endregion

    }
}
