/*
 * Requests the list of application names for one slave index and reads the reply as a
 * length-prefixed sequence. The reply is a fixed header holding the application count, then for
 * each application a length field of the same fixed size followed by that many name bytes.
 * GetSendBuffer emits the encoded request once. GetReceiveBuffer is a state machine: on each call
 * it decodes the buffer just filled and hands back the next one to fill. Decoded names collect in
 * a list that End and the Applications property return as a fresh array once the job is done.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    public sealed class ReadApplicationsJob : ClientJob
    {
        #region Members

        private static readonly ISipLogger Log = Logging.GetLogger(typeof (ReadApplicationsJob));
        /// <summary>
        /// Receive steps: 0 asks for the count header, 1 decodes the count, 2 decodes a name
        /// length, 3 decodes a name, 4 is done; any other value throws.
        /// </summary>
        private int _receiveState;
        /// <summary>
        /// Applications still to read; it counts down once per decoded name and ends the job at
        /// zero.
        /// </summary>
        private uint _noApplication;
        private List<string> _applications;
        private int _sendState;
        private PduAppsReadRequest _request;

        #endregion

        #region for derived classes

        public override MessageType SendMessageType
        {
            get { return MessageType.ReadApplications; }
        }

        public override MessageType ReceiveMessageType
        {
            get { return MessageType.ReadApplicationsResponse; }
        }

        /// <summary>
        /// Called from Begin so a rerun starts with an empty name list and the receive sequence at
        /// step 0; the send step is reset separately in Begin.
        /// </summary>
        private void ResetJob()
        {
            _applications = new List<string>();
            _receiveState = 0;
            _noApplication = 0;
        }

        public IAsyncResult Begin(IConnection connection, UInt16 slaveIndex, AsyncCallback userCallback, Object asyncState)
        {
            ResetJob();
            _sendState = 0;
            _request.SlaveIndex = slaveIndex;

            return Begin(connection, userCallback, asyncState);
        }

        /// <summary>
        /// The first call encodes the request into a new buffer of the request's fixed length, the
        /// second returns no buffer to end sending, and any later call throws.
        /// </summary>
        public override void GetSendBuffer(out byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;
            if (_sendState == 0)
            {
                numBytes = _request.FixLength;
                buffer = new byte[numBytes];
                _request.Encode(buffer, 0);
                _sendState = 1;
            }
            else if (_sendState == 1)
            {
                buffer = null;
                numBytes = 0;
                _sendState = 2;
            }
            else
                throw new InvalidOperationException();
        }

        public void End(out CommonErrorCode errorCode, out uint sercosError, out string[] applications)
        {
            End();
            errorCode = InternalCommonError;
            sercosError = InternalSpecificError;
            // ToArray hands the caller a copy, so later changes to the job's list do not show
            // through.
            applications = _applications.ToArray();
        }

        public string[] Applications
        {
            get
            {
                ValidateJobResultAccess();
                return _applications.ToArray();
                
            }
        }
        /// <summary>
        /// Every step except 4 allocates a fresh buffer sized for the next field, so the caller
        /// only ever fills exactly one field per call.
        /// </summary>
        public override void GetReceiveBuffer(ref byte[] buffer, out int offset, out int numBytes)
        {
            offset = 0;
            numBytes = 0;

            Log.Info("Enetered received data with received state value: " + _receiveState);
            if (_receiveState == 0)
            {
                numBytes = PduAppsReadResponse.FixLength;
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
                // The buffer from step 0 now holds the count header; a count of zero completes the
                // job at once with no name data read.
                PduAppsReadResponse.Decode(buffer, 0, out _noApplication);

                if (_noApplication > 0)
                {
                    numBytes = PduAppsReadResponse.FixLength;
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
                UInt32 length;
                // The length field is read with the same decoder and size as the count header; a
                // decoded 12, for example, makes the next buffer 12 bytes for the name.
                PduAppsReadResponse.Decode(buffer, 0, out length);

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
                string appName;
                // The whole buffer is the name, so the decoded text covers exactly the number of
                // bytes announced in step 2.
                PduAppsReadResponse.DecodeName(buffer, 0, buffer.Length, out appName);
                
                _applications.Add(appName);
                _noApplication--;
                // Example: with a count of 2 the steps run 0, 1, 2, 3, 2, 3, and the second name
                // brings the count to 0, which completes the job.
                if (_noApplication == 0)
                {
                    buffer = null;
                    numBytes = 0;
                    _receiveState = 4;
                    SignalCompleted();
                }
                else
                {
                    numBytes = PduAppsReadResponse.FixLength;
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
