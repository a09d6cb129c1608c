/*
 * Reads a symbol's description and its value in one exchange. After the base class sends the
 * request, GetReceiveBuffer first takes a fixed header holding type, access right, type size,
 * dimension count and data length. It then takes one combined block holding the dimension details
 * followed by the raw data, and splits the two apart. End and StringSize work out a per-element
 * string length from the data length, the element count across all dimensions and the type size.
 */
using System;
using System.Collections.Generic;
using BelriNor.SiP;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu.Logic;


namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public sealed class ReadSymbolEverythingJob : ReadSymbolJob
    {
        private static readonly ISipLogger Log = Logging.GetLogger(typeof(ReadEverythingJob));

        private int _receiveState;
        private ushort _type;
        private ushort _accessRight;
        private uint _typeSize;
        private uint _dimension;
        private uint _length;
        private byte[] _data;
        private List<SymbolDimensionDetails> _dimensionDetailsLst;
        /// <summary>
        /// Written only by StringSize, which overwrites it on every call. The initial -1 matches
        /// the result for a symbol that is not a string.
        /// </summary>
        private int _stringSizeInByte = -1;
        public override MessageType SendMessageType { get { return MessageType.ReadSymbolEverything; } }
        public override MessageType ReceiveMessageType { get { return MessageType.ReadSymbolEverythingResponse; } }

        /// <summary>
        /// Called from the base Begin, so each run starts at state 0 with no data and an empty
        /// details list.
        /// </summary>
        protected override void ResetJob()
        {
            _receiveState = 0;
            _type = 0;
            _accessRight = 0;
            _typeSize = 0;
            _dimension = 0;
            _length = 0;
            _data = null;
            _dimensionDetailsLst = new List<SymbolDimensionDetails>();
        }

        /// <summary>
        /// Unlike the description job, this reports a string size in place of the dimension count.
        /// stringSize stays 0 unless the checks below pass.
        /// </summary>
        public void End(out CommonErrorCode errorCode, out uint sercosError,
            out ushort type, out ushort accessRight, out uint typeSize, out uint stringSize, out SymbolDimensionDetails[] dimensionDetails, out byte[] data)
        {
            End();

            errorCode = InternalCommonError;
            sercosError = InternalSpecificError;
            type = _type;
            accessRight = _accessRight;
            typeSize = _typeSize;
            dimensionDetails = _dimensionDetailsLst.ToArray();

            stringSize = 0;
            
            data = _data;

            // Divides only for a successful String-typed read with a nonzero type size and
            // non-null data, which keeps a zero type size out of the divisor. Example: 40 data
            // bytes, 2 elements and type size 4 give 40 / 8 = 5.
            if (errorCode == CommonErrorCode.NO_ERROR && _type == (ushort)SymbolTypeDispayFormat.String && typeSize != 0 && data != null)
            {
                stringSize = (uint)(data.Length / (SymbolDescription.GetTotalElememtsInArray(dimensionDetails) * (long)typeSize));
            }
        }

        /// <summary>
        /// Parses dimension details from raw bytes and multiplies the inclusive width EndIndex -
        /// StartIndex + 1 of each range. The product starts at 1, so no ranges give 1. Example:
        /// ranges 0..3 and 1..2 give 4 * 2 = 8.
        /// </summary>
        internal int GetTotalElememtsInArray(byte[] dimensionDetailsInBytes)
        {
            SymbolDimensionDetails[] dimensionDetails = SymbolDimensionDetails.ParseFromByteArray(dimensionDetailsInBytes, 0);
            int totalBytes = 1;
            if (DimensionDetails != null)
                foreach (SymbolDimensionDetails group in dimensionDetails)
                {
                    totalBytes = totalBytes * (group.EndIndex - group.StartIndex + 1);
                }
            return totalBytes;
        }

        public ushort Type
        {
            get
            {
                ValidateJobResultAccess();
                return _type;
            }
        }

        public ushort AccessRight
        {
            get
            {
                ValidateJobResultAccess();
                return _accessRight;
            }
        }

        public uint TypeSize
        {
            get
            {
                ValidateJobResultAccess();
                return _typeSize;
            }
        }

        public uint Dimension
        {
            get
            {
                ValidateJobResultAccess();
                return _dimension;
            }
        }

        public SymbolDimensionDetails[] DimensionDetails
        {
            get
            {
                ValidateJobResultAccess();
                return _dimensionDetailsLst.ToArray();
            }
        }

        /// <summary>
        /// Returns -1 unless the type code equals SymbolTypeDispayFormat.String and the type size
        /// is nonzero. Missing data counts as length 0, which gives 0. It uses the same formula as
        /// End, and when the condition holds it reads DimensionDetails and so passes through
        /// ValidateJobResultAccess.
        /// </summary>
        public int StringSize
        {
            get
            {
                var stringSize = -1;
                if (this._type == (UInt16)SymbolTypeDispayFormat.String
                    && _typeSize != 0)
                {
                    stringSize = (int)((_data != null ? _data.Length : 0) / (SymbolDescription.GetTotalElememtsInArray(DimensionDetails) * (long)_typeSize));
                }
                _stringSizeInByte = stringSize;
                return _stringSizeInByte;
            }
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

            // First call: size a buffer for the fixed-length header.
            if (_receiveState == 0)
            {
                numBytes = PduVarReadEverythingResponse.FixLength;
                buffer = new byte[numBytes];
                _receiveState = 1;
            }
            else if (_receiveState == 1)
            {
                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    var strb = new System.Text.StringBuilder();
                    strb.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(strb, buffer, 0, buffer.Length, 64, 16);
                    Log.Info(strb.ToString());
                }

                // This header also carries the data length, which the description header does not.
                PduVarReadEverythingResponse.Decode(buffer, 0, out _type, out _accessRight, out _typeSize, out _dimension, out _length);

                // Details take 8 bytes per dimension, and the data follows in the same block.
                // Example: 2 dimensions and 20 data bytes ask for 16 + 20 = 36 bytes.
                int readLength = (int)_dimension * 4 * 2 + (int)_length;

                // When nothing follows the header, the job completes with no details and null
                // data.
                if (readLength > 0)
                {
                    buffer = new byte[readLength];
                    numBytes = readLength;
                    _receiveState = 2;
                }
                else
                {
                    SignalCompleted();
                    buffer = null;
                    _receiveState = 3;
                }
			}
			else if (_receiveState == 2)
			{
                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    var strb = new System.Text.StringBuilder();
                    strb.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(strb, buffer, 0, buffer.Length, 64, 16);
                    Log.Info(strb.ToString());
                }

                // Splits the combined block: the first dimension * 8 bytes are the details, and
                // the next _length bytes are the data.
                var dimensionLength = (int)_dimension * 4 * 2;
                var dimensionBuffer = new byte[dimensionLength];
                _data = new byte[_length];

                Array.Copy(buffer, 0, dimensionBuffer, 0, dimensionLength);
                Array.Copy(buffer, dimensionLength, _data, 0, _length);

                _dimensionDetailsLst.Clear();
                // The details use the same layout as the description reply, so that reply's
                // decoder parses them.
                PduVarReadDescriptionResponse.Decode(dimensionBuffer, 0, _dimensionDetailsLst);

                // Buffer and state are set before SignalCompleted, so the job is already in its
                // final state when completion is signalled.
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
