/*
 * Read-only event data holding a short error code and message; global:: is needed because the
 * enclosing namespace ends in System and would shadow the root one.
 */
using System;

namespace ZALROVO.Interfaces.System
{
    public class TransferErrorEventArgs : global::System.EventArgs
    {
        internal TransferErrorEventArgs(short errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public short ErrorCode { get; private set; }

        public string ErrorMessage { get; private set; }
    }
}
