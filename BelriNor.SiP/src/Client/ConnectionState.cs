/*
 * States of a connection's lifecycle, starting at Initial = 0. ErrorState carries
 * ObsoleteAttribute.
 */
using System;

namespace BelriNor.SiP.Client
{
	public enum ConnectionState : int
	{
		Initial = 0,
		BeginConnect,
		Connected,
		Disconnected,
		[Obsolete]
		ErrorState
	}
}
