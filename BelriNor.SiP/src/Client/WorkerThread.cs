/*
 * Runs a supplied loop on a background thread with above-normal priority. Stopping is cooperative:
 * CancelAsync and Dispose only raise CancellationPending, which the loop has to poll. Dispose also
 * invokes the onDispose callback once, then drops the callback and the thread reference without
 * joining the thread.
 */
using System;
using System.Threading;

namespace BelriNor.SiP.Client
{
	internal class WorkerThread : IDisposable
	{
		private Thread _thread;

		private ActionNoArgs _onDispose;

		internal bool CancellationPending { get; set; }

		internal WorkerThread(ParameterizedThreadStart mainLoop, ActionNoArgs onDispose)
		{
			_onDispose = onDispose;
			_thread = new Thread(mainLoop)
			{
				IsBackground = true,
				Priority = ThreadPriority.AboveNormal
			};
		}

		internal void CancelAsync()
		{
			CancellationPending = true;
		}

		internal void Start()
		{
			_thread.Start();
		}

		#region IDisposable member
		
		private bool _disposedValue;

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposedValue)
			{
				if (disposing)
				{
					// The flag is raised before the callback runs, so the loop can already see the
					// stop request while the callback executes.
					CancellationPending = true;
					if (_onDispose != null) _onDispose();
					_onDispose = null;
					_thread = null;
				}

				_disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
		#endregion IDisposable member
	}
}
