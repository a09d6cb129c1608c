/*
 * Channels keeps a lazily filled dictionary of Channel wrappers keyed by index, so repeated
 * requests for one index return the same wrapper, and it binds each wrapper to the matching
 * channel of a device-side IChannels. The indexer creates a missing wrapper and rebinds it when
 * the device collection's entry differs. SetConnectedDevice swaps the device collection and
 * rebinds every wrapper created so far. Both lock this instance, so they run one at a time.
 */
using System;
using System.Collections.Generic;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Oscilloscope;

namespace ZALROVO.ZALROVOGeneral.Oscilloscope
{
    internal class Channels : IChannels
    {
        IConnectionContainer _connectionContainer;
        /// <summary>Channels List</summary>
        Dictionary<int, Channel> _channelsLst = new Dictionary<int, Channel>();

        public Channels(IConnectionContainer _connectionContainer)
        {
            this._connectionContainer = _connectionContainer;
        }

        #region Internal Members

        /// <summary>
        /// Null until SetConnectedDevice is called; while it is null, wrappers are created unbound.
        /// </summary>
        private IChannels _connectedChannels = null;
        public IChannels ConnectedChannels
        {
            get { return _connectedChannels; }
        }

        #endregion // Internal Members        

        #region IChannels Members

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <value>The channel.</value>
        public IChannel this[int index]
        {
            get
            {
                lock (this)
                {
                    try
                    {
                        Channel temp;
                        // A wrapper is created at most once per index while the lock is held, so
                        // two threads asking for the same index get the same object.
                        if (_channelsLst.ContainsKey(index))
                        {
                            temp = _channelsLst[index];
                        }
                        else
                        {
                            temp = new Channel(_connectionContainer);
                            _channelsLst.Add(index, temp);
                        }
                        // Reference comparison; on a mismatch the device collection's indexer is
                        // evaluated twice, once to compare and once to bind.
                        if (_connectedChannels != null && temp.ConnectedDeviceChannel != _connectedChannels[index])
                        {
                            temp.SetConnectedDevice(_connectedChannels[index]);
                        }
                        return temp;
                    }
                    catch (OverflowException ex)
                    {
                        // Only OverflowException is converted, tagged OscilloscopeRead; any other
                        // exception leaves the indexer as thrown.
                        throw ((ICheckException)_connectionContainer).CheckAndConvertException(ex, ZALROVO.Logging.LoggingSource.OscilloscopeRead);
                    }
                }
            }
        }
        #endregion // IChannels Members

        internal void SetConnectedDevice(IChannels channels)
        {
            lock (this)
            {
                // Assigned before the loop so that indexer calls waiting on the lock see the new
                // collection.
                _connectedChannels = channels;

                // This loop holds the indexer's lock, so it cannot race with a concurrent indexer
                // call that adds an entry.
                foreach (KeyValuePair<int, Channel> pair in _channelsLst)
                {
                    // Example: wrappers exist for indexes 0 and 3; after a new collection is set,
                    // only those two are compared and rebound, and others are bound when first
                    // requested.
                    if (pair.Value.ConnectedDeviceChannel != _connectedChannels[pair.Key])
                        pair.Value.SetConnectedDevice(_connectedChannels[pair.Key]);
                }
            }
        }
    }
}
