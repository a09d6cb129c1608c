/*
 * Adds error signalling to IJob. IStatisticsJob holds a job's begin and end timestamps.
 */
using System;

namespace BelriNor.SiP.Client.Jobs
{
	public interface IClientJob : IJob
	{
		void SignalError(CommonErrorCode commonError, uint specificError);
	}

	public interface IStatisticsJob
	{
		DateTime BeginJob { get; set; }

		DateTime EndJob { get; set; }
	}
}
