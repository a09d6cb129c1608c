/*
 * Static, mutable settings shared by connection code: a port, a UDP size limit and a version.
 */
using System;
using System.Net.Sockets;

namespace BelriNor.SiP
{
    public class ConnectionBase
    {
        public static ushort SiPPort = 35021;
        public static int UdpMaxSize = 1024;
        public static uint Version = 0x00000001;
    }
}
