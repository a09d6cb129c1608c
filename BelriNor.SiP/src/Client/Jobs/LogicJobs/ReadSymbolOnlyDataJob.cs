/*
 * Reads only a symbol's value. After the base class sends the request, GetReceiveBuffer asks for a
 * fixed header that carries the data length, then for exactly that many bytes. It decodes those
 * bytes into a new array through SiPCoding.Decode. End and Data expose the decoded bytes, and a
 * zero length completes the job with null data.
 */
using System;
using BelriNor.SiP;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public sealed class ReadSymbolOnlyDataJob : ReadSymbolJob
    {
        private static readonly ISipLogger Log = Logging.GetLogger(typeof(ReadSymbolOnlyDataJob));

        /// <summary>
        /// Values are 0 for no buffer yet, 1 while the header is pending, 2 while the data is
        /// pending and 3 when done. Any other state throws.
        /// </summary>
        private int _receiveState;
        private uint _length;
        private byte[] _data;

        public override MessageType SendMessageType { get { return MessageType.ReadSymbolData; } }
        public override MessageType ReceiveMessageType { get { return MessageType.ReadSymbolDataResponse; } }

        /// <summary>
        /// Called by the base Begin, so a reused job starts with no length and no data.
        /// </summary>
        protected override void ResetJob()
        {
            _receiveState = 0;
            _length = 0;
            _data = null;
        }

        /// <summary>
        /// Calls the base End before copying out the error codes, the length and the data array
        /// itself, which is not a copy.
        /// </summary>
        public void End(out CommonErrorCode errorCode, out uint sercosError, out uint length, out byte[] data)
        {
            End();

            errorCode = InternalCommonError;
            sercosError = InternalSpecificError;
            length = _length;
            data = _data;
        }

        public byte[] Data
        {
            get
            {
                ValidateJobResultAccess();
                return _data;
            }
        }

        public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;
            numBytes = 0;

            Log.Info("Enetered received data with received state value: " + _receiveState);

            if (_receiveState == 0)
            {
                numBytes = PduVarReadDataResponse.FixLength;
                buffer = new byte[numBytes];
                _receiveState = 1;
            }
            else if (_receiveState == 1)
            {
                PduVarReadDataResponse.Decode(buffer, 0, out _length);

                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    var strb = new System.Text.StringBuilder();
                    strb.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(strb, buffer, 0, buffer.Length, 64, 16);
                    Log.Info(strb.ToString());
                }

                // Example: a header length of 12 asks for a 12-byte data buffer in state 2.
                int readLength = (int)_length;

                if (readLength > 0)
                {
                    buffer = new byte[readLength];
                    numBytes = readLength;
                    _receiveState = 2;
                }
                else
                {
                    // A length of 0 completes the job at once and leaves the data null.
                    SignalCompleted();
                    buffer = null;
                    _receiveState = 3;
                }
            }
            else if (_receiveState == 2)
            {
                // A new array for each reply, so arrays handed out earlier are not overwritten.
                _data = new byte[_length];
                var offsetData = 0;
                // offset is 0 here, so decoding starts at the received buffer's first byte.
                SiPCoding.Decode(buffer, offset + offsetData, (int)_length, _data);

                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    var strb = new System.Text.StringBuilder();
                    strb.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(strb, buffer, 0, buffer.Length, 64, 16);
                    Log.Info(strb.ToString());
                }

                buffer = null;
                numBytes = 0;
                _receiveState = 3;
                SignalCompleted();
            }
            else
                throw new InvalidOperationException();
        }
    }
}
