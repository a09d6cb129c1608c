/*
 * Reads a symbol's description: its type, access right, type size, dimension count and
 * per-dimension details. The shared ReadSymbolJob base sends the request, and this class handles
 * the reply through GetReceiveBuffer. The connection calls that method again and again; each call
 * takes the bytes filled into the previous buffer and hands back the next buffer to fill. Results
 * stay in fields until the job ends, and are then read through End or through properties that
 * check result access first.
 */
using System;
using System.Collections.Generic;
using BelriNor.SiP;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public sealed class ReadSymbolDescriptionJob : ReadSymbolJob
    {
        private static readonly ISipLogger Log = Logging.GetLogger(typeof(ReadSymbolDescriptionJob));

        /// <summary>
        /// Values are 0 for no buffer yet, 1 while waiting for the fixed header, 2 while waiting
        /// for dimension details and 3 when done. Any call in another state throws.
        /// </summary>
        private int _receiveState;
        private ushort _type;
        private ushort _accessRight;
        private uint _typeSize;
        private uint _dimension;
        private List<SymbolDimensionDetails> _dimensionDetailsLst;

        public override MessageType SendMessageType { get { return MessageType.ReadSymbolDescription; } }
        public override MessageType ReceiveMessageType { get { return MessageType.ReadSymbolDescriptionResponse; } }

        /// <summary>
        /// The base Begin runs this before each request, so a reused job starts at state 0 with a
        /// new, empty details list.
        /// </summary>
        protected override void ResetJob()
        {
            _receiveState = 0;
            _type = 0;
            _accessRight = 0;
            _typeSize = 0;
            _dimension = 0;
            _dimensionDetailsLst = new List<SymbolDimensionDetails>();
        }

        /// <summary>
        /// Calls the base End first, then copies every result out. The details come back as a new
        /// array.
        /// </summary>
        public void End(out CommonErrorCode errorCode, out uint sercosError,
            out ushort type, out ushort accessRight, out uint typeSize, out uint dimension, out SymbolDimensionDetails[] dimensionDetails)
        {
            End();
            errorCode = InternalCommonError;
            sercosError = InternalSpecificError;
            type = _type;
            accessRight = _accessRight;
            typeSize = _typeSize;
            dimension = _dimension;
            dimensionDetails = _dimensionDetailsLst.ToArray();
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

        /// <summary>
        /// ToArray copies the list on each read, so callers cannot change the job's stored details.
        /// </summary>
        public SymbolDimensionDetails[] DimensionDetails
        {
            get
            {
                ValidateJobResultAccess();
                return _dimensionDetailsLst.ToArray();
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
                numBytes = PduVarReadDescriptionResponse.FixLength;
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
                // The decoded dimension count decides whether a second read is needed.
                PduVarReadDescriptionResponse.Decode(buffer, 0, out _type, out _accessRight, out _typeSize, out _dimension);
                
                // A symbol with zero dimensions completes here with an empty details list.
                if (_dimension == 0)
                {
                    SignalCompleted();
                    // A null buffer with numBytes 0 tells the caller that nothing more is to be
                    // read.
                    buffer = null;
                    _receiveState = 3;
                }
                else
                {
                    // Eight bytes per dimension, so 3 dimensions ask for 24 bytes.
                    numBytes = (int)_dimension * 4 * 2;
                    buffer = new byte[numBytes];
                    _receiveState = 2;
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
                // Cleared so that only this reply's details remain.
                _dimensionDetailsLst.Clear();
                PduVarReadDescriptionResponse.Decode(buffer, 0, _dimensionDetailsLst);
                SignalCompleted();
                buffer = null;
                _receiveState = 3;
            }
            else
                throw new InvalidOperationException();
        }
    }
}
