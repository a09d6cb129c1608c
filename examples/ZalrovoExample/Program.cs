using System;
using ZALROVO.Enums;
using ZALROVO.Interfaces;
using ZALROVO.ZALROVOConnection;

namespace ZalrovoExample
{
    /// <summary>
    /// Connects to a drive (the drive stand-in by default), reads and writes a parameter, saves the
    /// drive's parameters to a file and disconnects.
    /// Usage: ZalrovoExample.exe [address] [parameter file]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            string file = args.Length > 1 ? args[1] : "parameters.par";

            using (IEALConnection connection = new ZALROVOConnection())
            {
                connection.Connect(address, 10000, 5000, 1000, int.MaxValue);
                Console.WriteLine("connected: " + connection.IsConnected);

                string name = connection.Parameter.ReadName("S-0-0091.0.0");
                Console.WriteLine("{0}: {1} {2}", name, connection.Parameter.ReadDataDouble("S-0-0091.0.0"),
                    connection.Parameter.ReadUnit("S-0-0091.0.0"));
                connection.Parameter.WriteData(2500.0, "S-0-0091.0.0");
                Console.WriteLine("{0}: {1} after writing 2500", name, connection.Parameter.ReadDataAsString("S-0-0091.0.0"));

                connection.Parameter.SaveParameters(file, ParameterSelection.All, false);
                Console.WriteLine("parameters saved to " + file);

                connection.Disconnect();
                Console.WriteLine("connected: " + connection.IsConnected);
            }
        }
    }
}
