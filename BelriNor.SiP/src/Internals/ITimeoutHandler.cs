/*
 * Handler with a schedule time, an active flag and a timeout callback.
 */
using System;

namespace BelriNor.SiP.Internals
{

	internal interface ITimeoutHandler
	{

		void HandleTimeout();

		bool TimerActive { get; set; }

		DateTime ScheduleTime { get; }

	}

}
