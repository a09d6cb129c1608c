/*
 * Implements IEventHandler over one UDP socket: ListenRead and ListenWrite report pending receive
 * or send work, and HandleRead and HandleWrite forward to the receiver and sender that share that
 * socket. ScheduleSend and RequestClose change state and then wake the trigger, so Trigger must be
 * set before either is called.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace BelriNor.SiP
{
	public class UDPConnectionBase : ConnectionBase, SiP.Internals.IEventHandler, IDisposable
	{
		#region Attributes

		private Socket _socket;
		private readonly Internals.UdpSender _sender;
		private readonly Internals.UdpReceiver _receiver;

		private bool _closeRequested;
		private TriggerCommunicationThread _trigger;

		#endregion Attributes

		#region Constructor
		internal UDPConnectionBase(Socket socket)
		{
			_socket = socket;
			_sender = new Internals.UdpSender(socket, this);
			_receiver = new Internals.UdpReceiver(socket, this);
		}
		#endregion Constructor

		#region Properties

		internal TriggerCommunicationThread Trigger
		{
			set { _trigger = value; }
		}

		#endregion Properties

		#region IEventHandler

		public Socket GetHandle()
		{
			return _socket;
		}

		public bool ListenException { get { return true;} }
		/// <summary>
		/// Stops offering reads once a close is requested, even if the receiver could still take
		/// data.
		/// </summary>
		public virtual bool ListenRead { get { return !_closeRequested && _receiver.ReadyToRead; } }
		public bool ListenWrite { get { return _sender.BytesToSend;}}

		public virtual void HandleException()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Nulling the socket makes a repeat call do nothing and turns CloseRequested false.
		/// </summary>
		public virtual void HandleClose()
		{
			if (_socket != null)
			{
				try
				{
					_socket.Shutdown(SocketShutdown.Both);
				}
				catch (SocketException)
				{
					// An unconnected socket cannot be shut down; it is still closed below.
				}
				_socket.Close();
				_socket = null;
			}
		}

		public void HandleRead()
		{
			_receiver.HandleRead();
		}

		public virtual void HandleWrite()
		{
			_sender.HandleWrite();
		}

		#endregion IEventHandler

		public void RequestClose()
		{
			_closeRequested = true;
			// Throws NullReferenceException if Trigger was never set.
			_trigger.Invoke();
		}

		public void SendError()
		{
			RequestClose();
		}

		public void ReceiveError()
		{
			RequestClose();
		}

		public virtual bool CloseRequested
		{
			get { return _closeRequested && _socket != null; }
		}

		public Socket Socket
		{
			get { return _socket; }
			set { _socket = value; }
		}

		public virtual void ScheduleSend(IJob job)
		{
			// Wakes the trigger only when the queue goes from empty to non-empty, since
			// ListenWrite already stays true while bytes remain.
			bool sendingWasOff = !_sender.BytesToSend;
			_sender.Schedule(job);
			if (sendingWasOff) _trigger.Invoke();
		}

		public virtual IJob GetReceiveJob(uint transactionId, MessageType messageType, IPEndPoint remoteSender)
		{
			throw new NotSupportedException("Must not be used");
		}

		public virtual void ReceiveFinished(IJob receiveJobInWork)
		{
		}

		#region IDisposable Implementation

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Only requests a close; the socket is released by HandleClose.
			RequestClose();
		}
		#endregion
	}
}
