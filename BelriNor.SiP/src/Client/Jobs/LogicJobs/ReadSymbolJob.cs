/*
 * Request side shared by the symbol read jobs. Begin resets the subclass through ResetJob, stores
 * the symbol name, its length and the slave index in the request, and starts the job.
 * GetSendBuffer then hands out the whole request in a single buffer.
 */
using BelriNor.SiP;
using BelriNor.SiP.Internals.Pdu.Logic;
using System;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public abstract class ReadSymbolJob : ClientJob
    {
        private int _sendState;
        private PduVarReadRequest _request;

        protected abstract void ResetJob();

        public IAsyncResult Begin(IConnection connection, string symbol, ushort slaveIndex,
           AsyncCallback userCallback, object asyncState)
        {
            ResetJob();
            _sendState = 0;

            // SymbolLength is the string's character count cast to ushort, and the send buffer is
            // sized from it.
            _request.SymbolLength = (ushort)symbol.Length;
            _request.SlaveIndex = slaveIndex;
            _request.SymbolName = symbol;

            return Begin(connection, userCallback, asyncState);
        }

        public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;

            if (_sendState == 0)
            {
                numBytes = _request.FixLength + _request.SymbolLength;
                buffer = new byte[numBytes];
                _request.Encode(buffer, 0);
                _sendState = 1;
            }
            else if (_sendState == 1)
            {
                // The second call returns a null buffer and zero bytes, meaning the request is
                // fully sent. A third call throws.
                _sendState = 2;
                buffer = null;
                numBytes = 0;
            }
            else
                throw new InvalidOperationException();
        }
    }
}
