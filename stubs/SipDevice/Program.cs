using System;
using System.Net;
using System.Threading;
using BelriNor.SiP;

namespace SipDevice
{
    /// <summary>
    /// Stand-in for the drive, which this project does not have: it listens for SiP over TCP and
    /// answers from the parameters and identity in a plain data file.
    /// Usage: SipDevice.exe [address] [port] [datafile]; defaults 127.0.0.1, 35021 and the
    /// parameters.txt beside the program.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            IPAddress address = args.Length > 0 ? IPAddress.Parse(args[0]) : IPAddress.Loopback;
            int port = args.Length > 1 ? int.Parse(args[1]) : ConnectionBase.SiPPort;
            string dataFile = args.Length > 2 ? args[2] : Device.DefaultDataFile;

            var device = new Device(address, port, dataFile);
            device.Start();
            Console.WriteLine("SipDevice listening on {0}:{1} with {2}", address, device.Port, dataFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
