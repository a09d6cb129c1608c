/*
 * Reports drive reply failures: when a reply carries an exception, its description is written as a
 * warning through the connection's logger.
 */
namespace ZALROVO
{
    using System;
    using ZALROVO.Enums;
    using ZALROVO.Interfaces.Axis;
    using ZALROVO.Logging;
    using BelriNor.SiP.Client;

    public static class DriveDiagnosticsInformation
    {
        #region Methods

        internal static void CheckConnectionAndLogReply(TCPConnection connection, DriveReply reply)
        {
            // Replies without an exception produce no log entry, and nothing is thrown.
            if (reply.HasException == true)
            {
                connection.Logger.Warning(String.Concat("Exception while Processing Command, Exception:", reply.Exception.Description));
            }

            if (reply.IsProcessCommand == false)
            {
                return;
            }
        }

        #endregion Methods
    }
}
