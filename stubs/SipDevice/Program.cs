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
    /// parameters.txt beside the program. A line "set IDN value" on standard input sets a value,
    /// "status IDN HEX" a data status.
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
            // Lines typed on standard input set values while it runs: set IDN value, status IDN HEX
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length != 3 || (words[0] != "set" && words[0] != "status")) throw new FormatException("set IDN value or status IDN HEX expected");
                    if (words[0] == "status") device.SetStatus(words[1], words[2]);
                    else device.Set(words[1], words[2]);
                    Console.WriteLine(words[0] == "status" ? "status {0} = {1}" : "{0} = {1}", words[1], words[2]);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
