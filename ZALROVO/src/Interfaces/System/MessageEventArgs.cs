namespace ZALROVO.Interfaces.System
{
    /// <summary>
    /// Carries a message text raised during a transfer.
    /// </summary>
    public class MessageEventArgs : global::System.EventArgs
    {
        internal MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
