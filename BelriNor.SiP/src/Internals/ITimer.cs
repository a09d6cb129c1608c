/*
 * Disposable timer that can be stopped and restarted, with a uint timeout.
 */
using System;

namespace BelriNor.SiP.Internals
{
	internal interface ITimer : IDisposable
	{
		void Stop();

		void Restart();

		bool Active { get; }

		uint Timeout { get; set; }
	}
}
