/*
 * Fetches the device's nameplate entries. GetSendBuffer adds no payload to the request. The reply
 * is read as a fixed header with the entry count, then, for each entry, a fixed part giving the
 * value length followed by the value bytes. Each entry is built in two steps across calls, held in
 * _newEntry between them, and added to the list once its value is decoded. End and
 * NameplateEntries return the list only when the common error code is zero, and an empty array
 * otherwise.
 */
#region using

using System;
using System.Collections.Generic;
using BelriNor.SiP.Internals.Pdu;

#endregion

namespace BelriNor.SiP.Client.Jobs
{
    public sealed class NameplateJob : ClientJob
    {
        #region Members

        private readonly List<NameplateEntry> _nameplateEntries = new List<NameplateEntry>();
        private int _receiveState;
        private uint _valueLength;
        /// <summary>
        /// Entry whose fixed part is decoded and whose value is still awaited; it is cleared once
        /// added to the list.
        /// </summary>
        private NameplateEntry _newEntry;
        /// <summary>
        /// Entry count from the header; the job ends when the list holds this many entries.
        /// </summary>
        private uint _nummberOfEntries;
        #endregion

        #region Public Members

        /// <summary>
        /// Clears all receive state and earlier results so the instance can run again.
        /// </summary>
        public IAsyncResult Begin(IConnection connection, AsyncCallback userCallback = null,
            object asyncState = null)
        {
            _receiveState = 0;
            _valueLength = 0;
            _newEntry = null;
            _nummberOfEntries = 0;
            _nameplateEntries.Clear();
            return base.Begin(connection, userCallback, asyncState);
        }


        public void End(out CommonErrorCode errorCode, out uint specificErrorCode,
            out NameplateEntry[] nameplateEntries)
        {
            End();
            errorCode = InternalCommonError;
            specificErrorCode = InternalSpecificError;
            // A nonzero error code discards any collected entries, so an error never comes with a
            // partial list.
            if ((short)InternalCommonError != 0)
            {
                nameplateEntries = new NameplateEntry[0];
            }
            else
            {
                nameplateEntries = _nameplateEntries.ToArray();
            }
        }


        public NameplateEntry[] NameplateEntries
        {
            get
            {
                ValidateJobResultAccess();

                if ((short)InternalCommonError != 0)
                    return new NameplateEntry[0];

                return _nameplateEntries.ToArray();
            }

        }
        #endregion


        #region for derived classes
        public override MessageType SendMessageType
        {
            get { return MessageType.Nameplate; }
        }
        
        public override MessageType ReceiveMessageType
        {
            get { return MessageType.NameplateResponse; }
        }

        public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            buffer = null;
            offset = 0;
            numBytes = 0;
        }

        public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;

            switch(_receiveState)
            {
                case 0: // waiting for fix part

                    numBytes = PduNameplateResponse.FixLength;
                    buffer = new byte[numBytes];
                    _receiveState = 1;
                    break;

                case 1: // decode fix part

                    // A header count of zero completes the job immediately with an empty list.
                    PduNameplateResponse.Decode(buffer, 0, out _nummberOfEntries);

                    if(_nummberOfEntries == 0)
                    {
                        buffer = null;
                        numBytes = 0;
                        SignalCompleted();
                        break;
                    }

                    numBytes = NameplateEntry.FixLength;
                    buffer = new byte[numBytes];
                    _receiveState = 2;
                    break;

                case 2: // decode nameplate entry fix part

                    _newEntry = new NameplateEntry();
                    // The fixed part yields the value length, which sizes the next buffer; a
                    // length of 8, for example, means an 8-byte value is read next.
                    _newEntry.DecodeFixPart(buffer, 0, out _valueLength);
                    numBytes = (int)_valueLength;
                    buffer = new byte[numBytes];
                    _receiveState = 3;
                    break;

                case 3: // decode nameplate entry

                    _newEntry.DecodeValue(buffer, 0, _valueLength);
                    _nameplateEntries.Add(_newEntry);
                    _newEntry = null;

                    // With a count of 3, steps 2 and 3 each run three times before the third added
                    // entry completes the job.
                    if(_nameplateEntries.Count >= _nummberOfEntries)
                    {
                        buffer = null;
                        numBytes = 0;
                        _receiveState = 4;
                        SignalCompleted();
                        break;
                    }

                    numBytes = NameplateEntry.FixLength;
                    buffer = new byte[numBytes];
                    _receiveState = 2;
                    break;

                default:
                    throw new InvalidOperationException();
            }
        }
        #endregion
    }
}
