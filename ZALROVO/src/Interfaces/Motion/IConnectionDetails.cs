using System;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Motion
{
    /// <summary>
    /// Interface that gives the information about the connection with the drive.
    /// </summary>
    /// <para>Date: xx-10-13</para> 
    public interface IConnectionDetails
    {
        ZALROVO.Enums.ConnectionState ConnectionState { get;}
        /// <summary>
        /// The timeouts and MaxDelay are plain UInt32 counts; their unit is not given here.
        /// </summary>
        UInt32 LeaseTimeout { get;}
        UInt32 BusyTimeout { get;}
        UInt32 MaxDelay{get;}
    }
}
