/*
 * Wraps a System.Threading.Timer as a one-shot ITimer that stays parked at a maximal due time
 * until Restart arms it for Timeout milliseconds, and each tick clears Active before running the
 * callback.
 */
using System.Threading;
using Timer = System.Threading.Timer;

namespace BelriNor.SiP.Internals
{
    internal  class TimerImpl : ITimer, System.IDisposable
	{
		private bool _active;
		private readonly Timer _timer;

		public bool Active { get { return _active; } }
		public uint Timeout { get; set; }

		internal static ITimer DefaultTimerFactory(Client.ActionNoArgs callback)
		{
			return new TimerImpl(callback);
		}

		private TimerImpl(Client.ActionNoArgs callback)
	    {
			_timer = new Timer(delegate
				{
					// Cleared first so the callback sees the timer as inactive and may Restart it.
					_active = false;
					callback();
				}, null, int.MaxValue, int.MaxValue);
	    }

		public void Stop()
		{
			_active = false;
			_timer.Change(int.MaxValue, int.MaxValue);
		}

		public void Restart()
		{
			_active = true;
			_timer.Change(Timeout, int.MaxValue);
		}

		#region IDisposable Implementation
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Stop();
				_timer.Dispose();
			}
		}
		#endregion
	}
}
