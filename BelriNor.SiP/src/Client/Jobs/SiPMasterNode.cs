/*
 * Holds a master node's IP address and physical node identifier and converts them to and from a
 * fixed-length byte layout, identifier first and address second. Both values live in PDU wrapper
 * objects that do the actual encoding and decoding, and the properties read through them.
 */
#region using

using System;
using System.Net;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals.Pdu;

#endregion

namespace BelriNor.SiP.Client.Jobs
{
    #region SiPMasterNode
    public sealed class SiPMasterNode
    {
        #region Members
        private static readonly ISipLogger _log = Logging.GetLogger(typeof(SiPMasterNode));
        private PduIPAddress _ipAddress;
        private PduPhysicalAddress _nodeIdentifier;
        /// <summary>
        /// Combined wire size of one address and one identifier, computed once for all instances
        /// and checked on every encode and decode.
        /// </summary>
        private static readonly int _fixLength =  SiPCoding.CodingLen(typeof(IPAddress)) + SiPCoding.CodingLen(typeof(PhysicalAddress));

        #endregion

        #region Ctor

        public SiPMasterNode(IPAddress ipAddress, PhysicalAddress nodeIdentifier)
        {
            _ipAddress = new PduIPAddress(ipAddress);
            _nodeIdentifier = new PduPhysicalAddress(nodeIdentifier);
        }

        public SiPMasterNode()
        {
        }

        #endregion

        #region Public Properties

        public PhysicalAddress NodeIdentifier
        {
            get { return _nodeIdentifier.Value; }
        }

        public IPAddress IPAddress
        {
            get { return _ipAddress.Value; }
        }

        #endregion

        public override string ToString()
        {
            return string.Format("NodeIdentifier: {0}, IPAddress: {1}", _nodeIdentifier, _ipAddress);
        }

        #region Internal Methods
        internal int FixLength
        {
            get { return _fixLength; }
        }

        internal void Decode(byte[] buffer, int offset)
        {
            // Reads the identifier and then the address from the offset, adding up the bytes each
            // wrapper reports. A total that differs from the fixed length throws, after the values
            // are already stored.
            int done = 0;
            done += _nodeIdentifier.Decode(buffer, offset + done);
            done += _ipAddress.Decode(buffer, offset + done);

            if(_log.IsInfoEnabled)
            {
                _log.Info(string.Format("decode sip master node : Node Identifier:{0}", _nodeIdentifier.Value));
                _log.Info(string.Format("decode sip master node: IPAddress:{0}", _ipAddress.Value));
            }

            if(done != _fixLength)
            {
                throw new InvalidOperationException(
                    "length mismatch while decoding the master node");
            }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            // Writes in the same order Decode reads and returns the byte count, so the caller can
            // advance its offset.
            int done = 0;
            done += _nodeIdentifier.Encode(buffer, offset + done);
            done += _ipAddress.Encode(buffer, offset + done);

            if (done != _fixLength)
            {
                throw new InvalidOperationException(
                    "length mismatch while encoding the master node");
            }

            return done;
        }
        #endregion
    }
    #endregion
}
