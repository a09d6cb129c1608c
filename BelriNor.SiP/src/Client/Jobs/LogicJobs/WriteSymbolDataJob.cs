/*
 * Writes a value into a named symbol. Begin stores the symbol, slave index, length and data, then
 * starts the job. GetSendBuffer builds the whole request in one buffer on its first call and
 * returns an empty buffer on the second.
 */
using System;
using BelriNor.SiP;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public sealed class WriteSymbolDataJob : WriteJob
    {
        private static readonly ISipLogger Log = Logging.GetLogger(typeof(WriteSymbolDataJob));

        private int _sendState;
        private UInt16 _length;
        private UInt16 _slaveIndex;
        private string _symbol;
        private Byte[] _data;

        public IAsyncResult Begin(IConnection connection, string symbol, ushort slaveIndex, ushort length, byte[] data,
            AsyncCallback userCallback, object asyncState)
        {
            _sendState = 0;
            _symbol = symbol;
            _length = length;
            _slaveIndex = slaveIndex;
            _data = data;

            return Begin(connection, userCallback, asyncState);
        }

        public override MessageType SendMessageType { get { return MessageType.WriteSymbolData; } }
        public override MessageType ReceiveMessageType { get { return MessageType.WriteSymbolDataResponse; } }

        public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;

            Log.Info("Entered sending data with send state value: " + _sendState);

            if (_sendState == 0)
            {
                // The size is the fixed part plus the symbol's character count, four more bytes
                // and _length data bytes. Example: symbol "abc" with length 10 gives FixLength + 3
                // + 4 + 10 = FixLength + 17.
                numBytes = PduVarWriteDataRequest.FixLength + _symbol.Length + 4 + _length;
                buffer = new byte[numBytes];

                // Encode takes _length and _data separately, and the buffer is sized from _length.
                PduVarWriteDataRequest.Encode(buffer, offset, _slaveIndex, _symbol, _length, _data);

                if (Log.IsInfoEnabled)
                {
                    Log.Info("Sending data.");
                    var strb = new System.Text.StringBuilder();
                    strb.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(strb, buffer, 0, buffer.Length, 64, 16);
                    Log.Info(strb.ToString());
                }

                _sendState = 1;
            }
            else if (_sendState == 1)
            {
                // A null buffer and zero bytes mark the request as fully sent. Any later call
                // throws.
                _sendState = 2;
                buffer = null;
                numBytes = 0;
            }
            else
                throw new InvalidOperationException();
        }
    }
}
