/*
 * Holds a list of message types and converts it to and from a flat byte array in which each type
 * is one PduUInt32, written back to back with no count prefix. The element count is fixed at
 * construction and sets the array size, so a receiver must already know it when using the uint
 * constructor. For sending, the array constructor supplies Value and Encode fills Buffer. For
 * receiving, the caller fills Buffer and then calls Decode, which rebuilds Value.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

namespace BelriNor.SiP.Internals.Pdu
{
    internal class PduMessageTypes
    {
        private static readonly ISipLogger Log = Logging.GetLogger(typeof (PduMessageTypes));

        private byte[] _buffer;
        private readonly uint _noMessageTypes;

        internal MessageType[] Value { get; private set; }

        internal byte[] Buffer
        {
            // Allocated lazily on first read and then kept, so the array handed out here is the
            // same one Encode writes and Decode reads.
            get { return _buffer ?? (_buffer = new byte[ByteLength(_noMessageTypes)]); }
        }

        internal PduMessageTypes(uint noMessageTypes)
        {
            _noMessageTypes = noMessageTypes;
        }

        internal PduMessageTypes(MessageType[] messageTypes)
        {
            _noMessageTypes = (uint)messageTypes.Length;
            Value = messageTypes;
        }

        internal static int ByteLength(uint noMessageTypes)
        {
            var d = new PduUInt32();
            // Example: 3 message types take 3 × 4 = 12 bytes.
            return d.FixLength*(int) noMessageTypes;
        }


        internal byte[] Encode()
        {
            var sb = Log.IsInfoEnabled ? new StringBuilder() : null;
            var d = 0;
            var pdu = new PduUInt32();
            foreach (var t in Value )
            {
                if (sb != null)
                {
                    sb.Append(" ");
                    sb.Append((int)t);
                }

            	pdu.Value = (uint) t;
                d += pdu.Encode(Buffer, d);
            }
            if (sb != null) Log.Info(sb.ToString());
            return _buffer;
        }

        internal void Decode()
        {
            var offset = 0;
            var isInfoEnabled = Log.IsInfoEnabled;
            var sb = new StringBuilder();
            if (isInfoEnabled)
            {
                sb.Append("decode messagetypes:");
            }
            Value = new MessageType[_noMessageTypes];
            for (var k = 0; k < _noMessageTypes; k++)
            {
                var pdu = new PduUInt32();
                offset += pdu.Decode(_buffer, offset );
                Value[k] = (MessageType)pdu.Value;
                if (isInfoEnabled)
                {
                    sb.Append(" ");
                    sb.Append((uint) Value[k]);
                }
            }
            if (isInfoEnabled)
            {
                Log.Info(sb.ToString());
            }
            
        }
   }
}
