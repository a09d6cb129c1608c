/*
 * Reads a slave's symbol nodes from the reply and keeps the raw bytes of each node instead of
 * decoding them on arrival. The reply starts with a node count. Each node then has a fixed
 * type-and-length header and a name of that length, and the header and name bytes are appended in
 * order to one byte list. SymbolNode.ParseFromBytes turns that list into nodes when End or Nodes
 * is called, so it sees the header and name back to back for every node. Sending comes from the
 * ReadSymbolJob base; this class supplies the message types and the receive side.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public sealed class ReadNodesJob : ReadSymbolJob
    {
        #region Members

        private static readonly ISipLogger Log = Logging.GetLogger(typeof (ReadNodesJob));
        /// <summary>
        /// Receive steps: 0 asks for the count, 1 decodes it, 2 reads a node header, 3 reads its
        /// name, 4 is done; any other value throws.
        /// </summary>
        private int _receiveState;
        private uint _noNodes;
        private List<byte> _nodesListInBytes;

        #endregion

        #region for derived classes

        public override MessageType SendMessageType
        {
            get { return MessageType.ReadNodes; }
        }

        public override MessageType ReceiveMessageType
        {
            get { return MessageType.ReadNodesResponse; }
        }

        /// <summary>
        /// Clears the byte list and counters so a rerun does not parse nodes left from an earlier
        /// read.
        /// </summary>
        protected override void ResetJob()
        {
            _nodesListInBytes = new List<byte>();
            _receiveState = 0;
            _noNodes = 0;
            _nodesListInBytes.Clear();
        }

        
        public void End(out CommonErrorCode errorCode, out uint sercosError, out SymbolNode[] nodesData)
        {
            End();
            errorCode = InternalCommonError;
            sercosError = InternalSpecificError;

            // An empty or never-created list yields an empty array instead of calling the parser.
            if (_nodesListInBytes != null && _nodesListInBytes.Count > 0)
            {
                nodesData = SymbolNode.ParseFromBytes(_nodesListInBytes.ToArray());
            }
            else
            {
                nodesData = new SymbolNode[0];
            }
        }

        /// <summary>
        /// Parses the stored bytes again on every access; unlike End, it has no separate path for
        /// an empty list.
        /// </summary>
        public SymbolNode[] Nodes
        {
            get {
                ValidateJobResultAccess();
                return SymbolNode.ParseFromBytes(_nodesListInBytes.ToArray());
                
            }
        }
        public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            Log.Info("Enetered received data with received state value: " + _receiveState);
            offset = 0;
            numBytes = 0;
            if (_receiveState == 0)
            {
                numBytes = PduAppsReadNodesResponse.FixLengthNumOfNodes;
                buffer = new byte[numBytes];
                _receiveState = 1;
            }
            else if (_receiveState == 1)
            {
                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    StringBuilder builder = new StringBuilder();
                    builder.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(builder, buffer, 0, buffer.Length);
                    Log.Info(builder.ToString());
                }
                // A count of zero completes the job right away and leaves the byte list empty.
                PduAppsReadNodesResponse.DecodeNodeCount(buffer, 0, out _noNodes);

                if (_noNodes > 0)
                {
                    numBytes = PduAppsReadNodesResponse.FixLengthNodeTypeAndNameLength;
                    buffer = new byte[numBytes];
                    _receiveState = 2;
                }
                else
                {
                    SignalCompleted();
                    buffer = null;
                    _receiveState = 4;
                }
            }
            else if (_receiveState == 2)
            {
                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    StringBuilder builder = new StringBuilder();
                    builder.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(builder, buffer, 0, buffer.Length);
                    Log.Info(builder.ToString());
                }
                uint length;
                uint type;
                // Only the length sizes the next buffer; the type stays inside the raw header
                // bytes that are stored below.
                PduAppsReadNodesResponse.DecodeTypeAndLength(buffer, 0, out type, out length);

                // The header is stored before its name, so the parser sees each node as header
                // then name; a header with length 5, for example, is followed by a 5-byte name
                // buffer.
                _nodesListInBytes.AddRange(buffer);
                buffer = new byte[length];
                numBytes = (int)length;
                _receiveState = 3;
            }
            else if (_receiveState == 3)
            {
                if (Log.IsInfoEnabled)
                {
                    Log.Info("Received data.");
                    StringBuilder builder = new StringBuilder();
                    builder.AppendFormat("data: {0} bytes", buffer.Length);
                    FormatConverter.BytesToStringBuilder(builder, buffer, 0, buffer.Length);
                    Log.Info(builder.ToString());
                }

                _nodesListInBytes.AddRange(buffer);
                
                // Each finished name counts one node down; at zero the job completes, otherwise
                // the next header is requested.
                _noNodes--;
                if (_noNodes == 0)
                {
                    buffer = null;
                    numBytes = 0;
                    _receiveState = 4;
                    SignalCompleted();
                }
                else
                {
                    numBytes = PduAppsReadNodesResponse.FixLengthNodeTypeAndNameLength;
                    buffer = new byte[numBytes];
                    _receiveState = 2;
                }
            }
            else
                throw new InvalidOperationException();
            
        }

        #endregion
    }
}
