using System;
using System.Net;
using System.Net.Sockets;

namespace BelriNor.SiP.Client
{
	/// <summary>
	/// <para>SiPClient.TCPConnection is used to establish a TCP connection with a SiP server. It will reestablish the connection and renew the lease while the connection stays open in case the keepAlive
	/// parameter in the constructor is set to true.  See <see cref="IConnection"/> for more details</para>
	/// </summary>
	public sealed class TCPConnection : IConnection
	{
        /// <summary>Port used to establish a connection</summary>
        public static ushort SiPPort = ConnectionBase.SiPPort;
        /// <summary>SiP Protocol Version</summary>
        public static uint Version = ConnectionBase.Version;

        /// <summary>
        /// Every member forwards here, so after Dispose sets this to null any member call throws
        /// NullReferenceException.
        /// </summary>
        private TcpConnectionImpl _tcpConnectionImpl;

		/// <summary>Unsets the implementation</summary>
		public void Dispose()
		{
		    // Disposing twice is harmless because the field is checked for null and then cleared.
		    if (_tcpConnectionImpl != null) _tcpConnectionImpl.Dispose();
			_tcpConnectionImpl = null;
		}

		/// <summary>
		/// <para>Contructor for TCPConnection with the IP end point.</para>
		/// </summary>
		/// <param name="endPoint">Specifies the IP address and port of the SiP Server</param>
		/// <param name="keepAlive">Keeps the connection alive periodically sending TestRequest each leaseTimeout/2.</param>
		/// <param name="leaseTimeout">Time interval, in milliseconds, to keep the connection alive or request a TestRequest.</param>
		/// <param name="busyTimeout">Time interval, in milliseconds, within an execute request(with ExecuteTimeout property) has to be completed; otherwise the request fails.</param>
		/// <param name="maxDelay">Time interval, in milliseconds, before jobs are sent to the SiP server in the same packet. If maxDelay=0, the jobs are sent as soon as posible, this is more real time, but more inefficient.</param>
		public TCPConnection(IPEndPoint endPoint, bool keepAlive, uint leaseTimeout, uint busyTimeout, uint maxDelay)
		{
			// The queue limit starts at int.MaxValue, which leaves it unbounded until
			// MaxAllowedPendingJobs is set.
			_tcpConnectionImpl = new TcpConnectionImpl(new TcpConnectionImpl.Settings
			{
				EndPoint = endPoint,
                KeepAlive = keepAlive,
                LeaseTimer = new TcpConnectionImpl.Settings.TimerSettings {
					Timeout = leaseTimeout,
				},
                BusyTimer = new TcpConnectionImpl.Settings.TimerSettings {
					Timeout = busyTimeout,
				},
                MaxDelay = maxDelay,
				MaxAllowedPendingJobs = int.MaxValue,
                SetImpl = (TcpConnectionImpl impl) => {
                    // The implementation can install a replacement through this callback, and
                    // later calls then go to the new instance.
                    _tcpConnectionImpl = impl;
                }
			});
		    // Start runs only after the field is assigned, so a SetImpl callback made during Start
		    // replaces the right instance.
		    _tcpConnectionImpl.Start();
		}

		/// <summary>
		/// <para>Constructor for TCPConnection with the host name.</para>
		/// </summary>
		/// <param name="hostName">Host name or IP name as "www.myhost.example" or "192.168.10.18"</param>
		/// <param name="keepAlive">Keeps the connection alive periodically sending TestRequest each leaseTimeout/2.</param>
		/// <param name="leaseTimeout">Time interval, in milliseconds, to keep the connection alive or request a TestRequest.</param>
		/// <param name="busyTimeout">Time interval, in milliseconds, within an execute request(with ExecuteTimeout property) has to be completed; otherwise the request fails.</param>
		/// <param name="maxDelay">Time interval, in milliseconds, before jobs are sent to the SiP server in the same packet. If maxDelay=0, the jobs are sent as soon as posible, this is more real time, but more inefficient.</param>
		public TCPConnection(string hostName, bool keepAlive, uint leaseTimeout, uint busyTimeout, uint maxDelay)
			: this(EndPointFromHostName(hostName), keepAlive, leaseTimeout, busyTimeout, maxDelay)
		{
		}

		/// <summary>
		/// A literal IP address is used as given; otherwise the name is resolved and only the first
		/// IPv4 address is taken.
		/// </summary>
		private static IPEndPoint EndPointFromHostName(string hostName)
		{
			IPAddress ipAddress = null;
			try
			{
				// Parse throws on anything that is not an address literal; that exception is the
				// signal to fall back to DNS.
				ipAddress = IPAddress.Parse(hostName);
			}
			catch (Exception)
			{
				var hostEntry = Dns.GetHostEntry(hostName);
				foreach (var address in hostEntry.AddressList)
				{
					if (address.AddressFamily == AddressFamily.InterNetwork)
					{
						ipAddress = address;
						break;

					}
				}
			}
			// A host that resolves only to IPv6 addresses ends up here.
			if (ipAddress == null) throw new Exception("No IPV4-IP.");
			// The port is always the SiP port; host-name connections cannot pick another port.
			return new IPEndPoint(ipAddress, ConnectionBase.SiPPort);
		}

		/// <summary>
		///  Method used by implementations. Do not use this method, use SiPClient.ConnectionExtensions.ScheduleSend
		/// </summary>
		/// <param name="job"></param>
		public void ScheduleSend(IJob job)
		{
			_tcpConnectionImpl.ScheduleSend(job);
		}
		/// <summary>
		/// <para>Id of the thread where the connection is receiving and dispatching tcp packages.</para>
		/// </summary>
		public int ReactorThreadID
		{
			get { return _tcpConnectionImpl.ReactorThreadID; }
		}


	    /// <summary>
        /// <para>Time interval in milliseconds to receive the response when calling ExecuteService command. This property must not be accessed when the UDPConnection object is used with a TCPConnection object.</para>
		/// </summary>
        public uint UDPResponseTimeout
        {
			// Not supported on TCP; any read throws.
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// <para>Will remove a job from the pending job queue if it is not sent yet.</para>
		/// </summary>
		/// <param name="job"></param>
		public void RemoveJob(IJob job)
		{
			_tcpConnectionImpl.RemoveJob(job);
		}
		/// <summary>
		/// <para>List of message types allowed by BelriNor</para>
		/// </summary>
		public MessageType[] ServerMessageTypes
		{
			get { return _tcpConnectionImpl.ServerMessageTypes;}
		}


	    /// <summary>
	    /// <para>Client connection state</para>
		/// </summary>
		public ConnectionState State
		{
			get { return _tcpConnectionImpl.State; }
		}
		/// <summary>
		/// <para>Flag if the client has an open connection</para>
		/// </summary>
		public bool IsConnected
		{
			get { return _tcpConnectionImpl.IsConnected; }
		}


	    /// <summary>
		/// <para>If KeepAlive is set to true, there will be a periodically sent of <see cref="TestRequest"/> jobs</para>
		/// </summary>
		public bool KeepAlive
		{
			get { return _tcpConnectionImpl.KeepAlive; }
		}
		/// <summary>
		/// <para>LeaseTimeout used when the connection is opened.</para>
		/// </summary>
		public uint LeaseTimeout
		{
			get { return _tcpConnectionImpl.LeaseTimeout; }
		}

		/// <summary>
		/// <para>BusyTimeout used when the connection is opened.</para>
		/// </summary>
		public uint BusyTimeout
		{
			get { return _tcpConnectionImpl.BusyTimeout; }
		}
		/// <summary>
		/// <para>MaxDelay used when the connection is opened.</para>
		/// </summary>
		public uint MaxDelay
		{
			get { return _tcpConnectionImpl.MaxDelay; }
		}

		/// <summary>
		/// <para>NoDelay of the TCP connection, when set to true, the Nagle algorithm is not used.</para>
		/// </summary>
		public bool NoDelay
		{
			get { return _tcpConnectionImpl.NoDelay; }
			set { _tcpConnectionImpl.NoDelay = value; }
		}

        public int MaxAllowedPendingJobs
		{
			get { return _tcpConnectionImpl.MaxAllowedPendingJobs; }
			set { _tcpConnectionImpl.MaxAllowedPendingJobs = value; }
		}

		internal Jobs.IClientJob[] PendingJobs
		{
			get { return _tcpConnectionImpl.GetPendingJobs(); }
		}

		/// <summary>
		/// <para>PendingJobCount is the number of jobs that have been scheduled but have no been sent yet.</para>
		/// </summary>
		public int PendingJobCount
		{
			get { return _tcpConnectionImpl.PendingJobCount; }
		}
	}
}
