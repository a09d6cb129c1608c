/*
 * Base for write jobs whose response has no body: receiving completes at once, and End returns
 * only the two error codes.
 */
namespace BelriNor.SiP.Client.Jobs
{
	public abstract class WriteJob : ClientJob
	{
		public void End (out CommonErrorCode errorCode, out uint sercosError)
		{
			End ();
			errorCode = InternalCommonError;
			sercosError = InternalSpecificError;
		}

		public override void GetReceiveBuffer (ref byte[] buffer, out int offset, out int numBytes)
		{
			buffer = null;
			offset = 0;
			numBytes = 0;
			SignalCompleted ();
		}
	}
}
