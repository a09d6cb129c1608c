/*
 * Reads one parameter of a SiP device over TCP, writes a value to it and reads it again. Main
 * parses the optional arguments and opens one connection that every job shares. It fetches the
 * attribute so the text value can be encoded, then runs a write job. Read prints either a full
 * line for the parameter or the error.
 */
using System;
using System.Globalization;
using System.Net;
using BelriNor.SiP;
using BelriNor.SiP.Client;
using BelriNor.SiP.Client.Jobs;

namespace SipExample
{
    /// <summary>
    /// Connects to a SiP device (the drive stand-in by default), reads one parameter, writes a new
    /// value to it and reads it back.
    /// Usage: SipExample.exe [address] [port] [idn] [value]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var endPoint = new IPEndPoint(IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1"),
                args.Length > 1 ? int.Parse(args[1]) : TCPConnection.SiPPort);
            uint idn = Idn.EncodeDWord(args.Length > 2 ? args[2] : "S-0-0091.0.0");
            string value = args.Length > 3 ? args[3] : "2500";

            using (var connection = new TCPConnection(endPoint, true, 10000, 5000, 0))
            {
                Console.WriteLine("before: " + Read(connection, idn));

                // The attribute decides how the text value becomes bytes, so it must be read
                // before encoding.
                var attribute = new BelriNor.SiP.Attribute(ReadAttribute(connection, idn));
                byte[] data;
                attribute.Encode(value, out data);
                using (var write = new WriteDataJob())
                {
                    write.Begin(connection, 0, idn, (uint)data.Length, data);
                    CommonErrorCode error;
                    uint sercosError;
                    // The outcome is only printed; the program reads back and returns 0 either
                    // way, so the "after" line shows whether the value took.
                    write.End(out error, out sercosError);
                    Console.WriteLine("write {0}: {1} 0x{2:X4}", value, error, sercosError);
                }

                Console.WriteLine("after:  " + Read(connection, idn));
            }
            return 0;
        }

        private static uint ReadAttribute(TCPConnection connection, uint idn)
        {
            using (var job = new ReadOnlyDataJob())
            {
                job.Begin(connection, 0, idn);
                job.End();
                return job.Attribute;
            }
        }

        private static string Read(TCPConnection connection, uint idn)
        {
            using (var job = new ReadEverythingJob())
            {
                job.Begin(connection, 0, idn);
                CommonErrorCode error;
                uint sercosError, attribute, maxListLength;
                DataBlockElements elements;
                ushort status;
                string name, unit;
                byte[] min, max, data;
                job.End(out error, out sercosError, out elements, out status, out name, out attribute, out unit,
                    out min, out max, out maxListLength, out data);
                // On any error the data is not decoded. The line carries the common error and the
                // SERCOS error padded to four hex digits, for example 0x0007 for 7.
                if (error != CommonErrorCode.NO_ERROR) return string.Format("{0} 0x{1:X4}", error, sercosError);
                // The attribute returned with the data says how to turn the bytes into text.
                // InvariantCulture keeps the number format the same on every machine.
                return string.Format("{0} {1} = {2} {3}", Idn.Decode32(idn), name,
                    new BelriNor.SiP.Attribute(attribute).DecodeString(data, CultureInfo.InvariantCulture), unit);
            }
        }
    }
}
