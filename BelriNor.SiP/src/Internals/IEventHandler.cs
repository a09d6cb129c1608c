/*
 * Socket event handler: the Listen flags choose its events, and the Handle methods respond to
 * them.
 */
using System.Net.Sockets;

namespace BelriNor.SiP.Internals
{
	internal interface IEventHandler
	{
		Socket GetHandle();

		void HandleException();

		void HandleRead();

		void HandleWrite();

		bool ListenException { get; }

		bool ListenRead { get; }

		bool ListenWrite { get; }

		bool CloseRequested { get; }

		void HandleClose();
	}
}
