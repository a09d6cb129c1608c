/*
 * Asks for the master nodes seen through a given MAC address, waiting the given time; the response
 * is a master count followed by that many fixed-length master records. Begin stores the address
 * and wait time in the request PDU and resets the state. GetReceiveBuffer then reads the count,
 * followed by one record per call, until the count is reached and the job completes. Both End and
 * SipMasterNodes return an empty array when a common error is set.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Client.Jobs
{
	public sealed class BrowseOnSlaveInterfaceJob : ClientJob
	{
		#region Fields

		private Int32 _sendState;
		private Int32 _receiveState;
		private PduBrowseOnSlaveInterfaceRequest _request;
		/// <summary>
		/// Count decoded from the first response buffer; it is compared with the list size to
		/// decide when to stop.
		/// </summary>
		private PduUInt32 _numberOfMasters;
		private readonly List<SiPMasterNode> _sipMasterNodes = new List<SiPMasterNode>();
		/// <summary>
		/// Record being filled; a new instance is created for each record, so the list entries stay
		/// distinct objects.
		/// </summary>
		private SiPMasterNode _sipMaster;
 
		#endregion

		#region Async Pattern Implementation

		public IAsyncResult Begin(IConnection connection,
		    PhysicalAddress macAddress,
			UInt32 timeToWait,
		    AsyncCallback userCallback = null, Object asyncState = null)
		{
			// Reset state machine
			_sendState = _receiveState = 0;
			_numberOfMasters.Value = 0;
			_sipMasterNodes.Clear();

			_request.MacAddress = macAddress;
			_request.TimeToWait = timeToWait;
			 
			return Begin(connection, userCallback, asyncState);
		}

        public void End(out CommonErrorCode errorCode, out UInt32 specificErrorCode, out SiPMasterNode[] sipMasterNodes)
		{

			End();
			errorCode = InternalCommonError;
			specificErrorCode = InternalSpecificError;

			// A non-zero common error discards any records already received.
			if ((Int16)InternalCommonError != 0)
			{
				sipMasterNodes = new SiPMasterNode[0];
			}
			else
			{
				sipMasterNodes = _sipMasterNodes.ToArray();
			}
		} 

		#endregion

        public SiPMasterNode[] SipMasterNodes
        {
            get
            {
                ValidateJobResultAccess();
                if ((Int16)InternalCommonError != 0)
                    return new SiPMasterNode[0];
                else
                    return _sipMasterNodes.ToArray();
            }
        }

		#region Overridden Job Methods

		public override MessageType SendMessageType {get{return MessageType.BrowseOnSlaveInterface;}}
		public override MessageType ReceiveMessageType {get{return MessageType.BrowseOnSlaveInterfaceResponse;}}
		
		public override void GetSendBuffer (out Byte[] buffer, out Int32 offset, out Int32 numBytes)
		{
			offset = 0;

			if (_sendState == 0)
			{
				// Request header
				numBytes = _request.FixLength;
				buffer = new Byte[numBytes];
				_request.Encode(buffer, 0);
				_sendState = 1;
			}
			else if (_sendState == 1)
			{
				// Request is complete
				_sendState = 2;
				buffer = null;
				numBytes = 0;				
			}
			else throw new InvalidOperationException();
		}

		public override void GetReceiveBuffer(ref Byte[] buffer, out Int32 offset, out Int32 numBytes)
		{			
			offset = 0;

			switch (_receiveState)
			{
				case 0:
					// fetch number of master nodes
					numBytes = _numberOfMasters.FixLength;
					buffer = new Byte[numBytes];
					_receiveState = 1;
					break;

				case 1:
					_numberOfMasters.Decode(buffer, offset);
					// A count of zero completes the job at once with no records; state 3 then
					// makes any further call throw.
					if (_numberOfMasters.Value == 0)
					{
					    buffer = null;
					    numBytes = 0;
					    _receiveState = 3;
					    SignalCompleted();
					}
				    else
				    {				
						// Fetch first master node data (device identifier)
						_sipMaster = new SiPMasterNode();
						numBytes = _sipMaster.FixLength;
						buffer = new Byte[numBytes];
						_receiveState = 2;
					}
					break;

				case 2:
					_sipMaster.Decode(buffer, offset);
					_sipMasterNodes.Add(_sipMaster);

					// The state stays at 2 while records remain; with a count of 3, this case runs
					// three times and the third pass completes the job.
					if (_sipMasterNodes.Count < _numberOfMasters.Value)
					{
						_sipMaster = new SiPMasterNode();
						numBytes = _sipMaster.FixLength;
						buffer = new Byte[numBytes];
					}
					else
					{
						buffer = null;
						numBytes = 0;
						_receiveState = 3;
						SignalCompleted();
					}
					break;

				default:
					throw new InvalidOperationException ();
			}
		}
		
		#endregion		
	}
}
