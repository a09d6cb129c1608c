/*
 * Queries the nameplate entries of one node. Begin stores the node identifier and resets all
 * state. GetSendBuffer yields one encoded request and then a null buffer. GetReceiveBuffer is
 * called repeatedly: each call decodes the buffer it handed out on the call before and returns the
 * next buffer to fill. The response is an entry count followed by that many entries, each a fixed
 * part carrying a value length and then the value bytes. After completion, End or NameplateEntries
 * hands back the collected entries.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using BelriNor.SiP.Internals;
using BelriNor.SiP.Internals.Pdu;

namespace BelriNor.SiP.Client.Jobs
{
	public sealed class BroadcastNameplateJob : ClientJob
	{
		#region Fields

		/// <summary>
		/// Send steps: 0 encodes the request, 1 reports it finished, 2 is terminal and any further
		/// call throws.
		/// </summary>
		private Int32 _sendState;
		private Int32 _receiveState;
		/// <summary>
		/// Value length of the entry being decoded; it is read from the entry's fixed part in state
		/// 2 and reused to decode the value in state 3.
		/// </summary>
		private UInt32 _valueLength;

		private readonly List<NameplateEntry> _nameplateEntries = new List<NameplateEntry>();

		private PhysicalAddress _nodeIdentifier;
		private NameplateEntry _newEntry;
        /// <summary>
        /// Entry count announced in the response header; receiving stops once _nameplateEntries
        /// holds this many entries.
        /// </summary>
        private UInt32 _nummberOfEntries;
		#endregion

		#region Async Pattern Implementation

		public IAsyncResult Begin(IConnection connection,
		    PhysicalAddress nodeIdentifier)
		{
			return Begin (connection,nodeIdentifier,null,null);
		}

		public IAsyncResult Begin(IConnection connection,
		    PhysicalAddress nodeIdentifier, AsyncCallback userCallback, Object asyncState)
		{
			// Reset state machine
			_sendState = _receiveState = 0;
			_valueLength = 0;
			_newEntry = null;
		    _nummberOfEntries = 0;
		    // Clearing the list lets one job object run several queries without returning entries
		    // from an earlier run.
		    _nameplateEntries.Clear();
			_nodeIdentifier = nodeIdentifier;
			  
			return Begin(connection, userCallback, asyncState);
		}

		public void End(out CommonErrorCode errorCode,out UInt32 specificErrorCode,out NameplateEntry[] nameplateEntries)
		{
			End();

			errorCode = InternalCommonError;
			specificErrorCode = InternalSpecificError;

			// Any non-zero common error code yields an empty array, so entries received before the
			// error are never returned.
			nameplateEntries = (Int16)InternalCommonError != 0 ? new NameplateEntry[] { } : _nameplateEntries.ToArray();
		}

		public NameplateEntry[] NameplateEntries
		{
			get
			{
				ValidateJobResultAccess();
				return _nameplateEntries.ToArray();
			}
		}

		#endregion

		#region Overridden Job Methods

		public override MessageType SendMessageType {get{return MessageType.BroadcastNameplate;}}
		public override MessageType ReceiveMessageType {get{return MessageType.NameplateResponse;}}
		
		public override void GetSendBuffer (out Byte[] buffer, out Int32 offset, out Int32 numBytes)
		{
			offset = 0;

			if (_sendState == 0)
			{
				// Request header
				numBytes = PduNameplateBroadcastRequest.FixLength;
				buffer = new Byte[numBytes];
				PduNameplateBroadcastRequest.Encode(buffer, 0, _nodeIdentifier);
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

		public override void GetReceiveBuffer (ref Byte[] buffer, out Int32 offset, out Int32 numBytes)
		{			
			offset = 0;

			switch (_receiveState)
			{
				case 0:
					numBytes = PduNameplateResponse.FixLength;
					buffer = new Byte[numBytes];
					_receiveState = 1;
					break;

				case 1:
			        // Decodes the count from the header buffer filled after state 0; a count of
			        // zero completes the job without reading any entries.
			        PduNameplateResponse.Decode(buffer, 0, out _nummberOfEntries);
			        if (_nummberOfEntries == 0)
				    {
				        buffer = null;
			            numBytes = 0;
                        SignalCompleted();
				    }
			        else
			        {
			            numBytes = NameplateEntry.FixLength;
			            buffer = new Byte[numBytes];
			            _receiveState = 2;
			        }
					break;

				case 2:
					_newEntry = new NameplateEntry ();
					// The fixed part supplies the value length that sizes the next read; for
					// example, a value length of 12 makes the next buffer 12 bytes.
					_newEntry.DecodeFixPart(buffer, 0, out _valueLength);
					numBytes = (Int32)_valueLength;
					buffer = new Byte[numBytes];
					_receiveState = 3;
					break;

				case 3:
					_newEntry.DecodeValue(buffer, 0, _valueLength);
					_nameplateEntries.Add(_newEntry);
					_newEntry = null;
					// With a count of 2, the first entry loops back to state 2 and the second
					// reaches state 4 and completes; any later call then throws.
					if (_nameplateEntries.Count < _nummberOfEntries)
					{
						numBytes = NameplateEntry.FixLength;
						buffer = new Byte[numBytes];
						_receiveState = 2;
					}
					else
					{
						buffer = null;
						numBytes = 0;
						_receiveState = 4;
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
