/*
 * Disposable connection that jobs are scheduled on and removed from.
 */
using System;

namespace BelriNor.SiP
{
	public interface IConnection : IDisposable
	{
		void ScheduleSend(IJob job);

		int ReactorThreadID { get; }

		uint UDPResponseTimeout { get; }

		void RemoveJob(IJob job);
	}
}
