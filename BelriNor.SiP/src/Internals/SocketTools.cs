/*
 * Factory delegates producing ISocket and ITimer; the timer factory takes the callback to run.
 */
using System;
using System.Net.Sockets;
using BelriNor.SiP.Client;

namespace BelriNor.SiP.Internals
{
	#region Delegate factory methods

	internal delegate ISocket SocketFactory();
	internal delegate ITimer TimerFactory(ActionNoArgs callback);

	#endregion
}
