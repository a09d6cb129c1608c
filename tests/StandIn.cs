using System;
using System.IO;
using System.Net;
using BelriNor.SiP;
using BelriNor.SiP.Client;
using SipDevice;
using Xunit;
using ZALROVO.Interfaces;
using ZALROVO.ZALROVOConnection;

namespace Tests
{
    /// <summary>
    /// Test classes that use the drive stand-in run one after another: each gets a fresh stand-in
    /// on a free loopback port, and SiP's port is pointed at it, since the library connects by
    /// host name on that port.
    /// </summary>
    [CollectionDefinition("Drive")]
    public class DriveCollection
    {
    }

    /// <summary>The drive stand-in, started in-process with its shipped data file (the tool's drive by default).</summary>
    public class StandIn : IDisposable
    {
        internal readonly Device Device;

        public StandIn() : this("parameters.txt")
        {
        }

        protected StandIn(string dataFile)
        {
            Device = new Device(IPAddress.Loopback, 0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile));
            Device.Start();
            ConnectionBase.SiPPort = (ushort)Device.Port;
        }

        internal TCPConnection Connect(bool keepAlive = true, uint leaseTimeout = 10000, uint busyTimeout = 2000)
        {
            return new TCPConnection(new IPEndPoint(IPAddress.Loopback, Device.Port), keepAlive, leaseTimeout, busyTimeout, 0);
        }

        /// <summary>A library connection as the tool makes it.</summary>
        internal IEALConnection ConnectDrive()
        {
            IEALConnection connection = new ZALROVOConnection();
            connection.Connect("127.0.0.1", 10000, 5000, 1000, int.MaxValue);
            return connection;
        }

        public void Dispose()
        {
            Device.Dispose();
        }
    }

    /// <summary>The stand-in with the data file of the drive library's jobs.</summary>
    public sealed class LibraryStandIn : StandIn
    {
        public LibraryStandIn() : base("library.txt")
        {
        }
    }

    /// <summary>The stand-in with the data file of an EFC frequency converter.</summary>
    public sealed class EfcStandIn : StandIn
    {
        public EfcStandIn() : base("efc.txt")
        {
        }
    }
}
