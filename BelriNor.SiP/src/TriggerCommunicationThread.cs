namespace BelriNor.SiP
{
	/// <summary>
	/// Delegate type with no arguments and no return value.
	/// </summary>
	internal delegate void TriggerCommunicationThread();
}
