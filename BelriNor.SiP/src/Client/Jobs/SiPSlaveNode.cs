/*
 * Holds a slave node's IP address and physical node identifier and converts them to and from a
 * fixed-length byte layout through SiPCoding. The plain values are stored directly in the fields,
 * and the layout puts the address first, then the identifier.
 */
#region using

using System;
using System.Net;
using System.Net.NetworkInformation;

#endregion

namespace BelriNor.SiP.Client.Jobs
{
    #region SiPSlaveNode
    public sealed class SiPSlaveNode
    {
        #region Members
        private static readonly ISipLogger _log = Logging.GetLogger(typeof (SiPSlaveNode));
        private IPAddress _ipAddress;
        private PhysicalAddress _nodeIdentifier;
        /// <summary>
        /// Combined wire size of one address and one identifier, shared by all instances and
        /// checked on every encode and decode.
        /// </summary>
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(IPAddress)) + SiPCoding.CodingLen(typeof(PhysicalAddress));

        #endregion

        #region Ctor
        public SiPSlaveNode(IPAddress ipAddress, PhysicalAddress nodeIdentifier)
        {
            _ipAddress = ipAddress;
            _nodeIdentifier = nodeIdentifier;
        }

        public SiPSlaveNode()
        {
        }

        #endregion

        #region Public Properties

        public PhysicalAddress NodeIdentifier
        {
            get { return _nodeIdentifier; }
        }

        public IPAddress IPAddress
        {
            get { return _ipAddress; }
        }

        #endregion

        public override string ToString()
        {
            return string.Format("NodeIdentifier: {0}, IPAddress: {1}", _nodeIdentifier, _ipAddress);
        }

        #region Internal Methods

        /// <summary>
        /// Static, so the size is known without an instance.
        /// </summary>
        internal static int FixLength
        {
            get { return _fixLength; }
        }

        internal void Decode(byte[] buffer, int offset)
        {
            // Decodes the address and then the identifier straight into the fields, adding up the
            // bytes SiPCoding reports. A total unequal to the fixed length throws, with the fields
            // already overwritten.
            int done = 0;
            done += SiPCoding.Decode(buffer, offset + done, out _ipAddress);
            done += SiPCoding.Decode(buffer, offset + done, out _nodeIdentifier);

            if(_log.IsInfoEnabled)
            {
                _log.Info(string.Format("decode sip slave node: IPAddress:{0}", _ipAddress));
                _log.Info(string.Format("decode sip slave node : Node Identifier:{0}", _nodeIdentifier));
            }

            if(done != _fixLength)
            {
                throw new InvalidOperationException(
                    "length mismatch while decoding the slave node");
            }
        }

        internal int Encode(byte[] buffer, int offset)
        {
            // Same order as Decode; whenever it returns, the count is the fixed length.
            int done = 0;
            done += SiPCoding.Encode(_ipAddress, buffer, offset + done);
            done += SiPCoding.Encode(_nodeIdentifier, buffer, offset + done);

            if (done != _fixLength)
            {
                throw new InvalidOperationException(
                    "length mismatch while encoding the slave node");
            }

            return done;
        }

        #endregion
    }
    #endregion
}
