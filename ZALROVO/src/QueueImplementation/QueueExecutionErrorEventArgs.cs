namespace ZALROVO.QueueImplementation
{
    using System;

    /// <summary>
    /// Carries the message of the exception that stopped the queue.
    /// </summary>
    public class QueueExecutionErrorEventArgs : EventArgs
    {
        internal QueueExecutionErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
