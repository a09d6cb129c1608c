/*
 * A disposable pinger that sends to one host and returns a ping reply.
 */
namespace ZALROVO.Interfaces
{
    using global::System;

    public interface IPingZALROVOConnection : IDisposable
    {
        ZALROVO.ZALROVOConnection.ZALROVOPingReply Send(string hostName, int timeout);
    }
}
