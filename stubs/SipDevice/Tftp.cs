using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SipDevice
{
    /// <summary>
    /// Stand-in for the drive's TFTP server, written from the drive library's firmware jobs: on UDP
    /// port 69 of the address the device listens on it answers a read request with the file of
    /// that name from the data file (the entry "Firmware" and the lines "tftp = NAME FILE"), in
    /// 512-byte DATA blocks from block 1 ending with a shorter one, and an unknown name with an
    /// ERROR; a write request is acknowledged block by block and the file is kept under its name
    /// for later reads. Each transfer runs from a new port, as TFTP has it; the options of a
    /// request are ignored, so no OACK is sent.
    /// </summary>
    internal sealed class TftpResponder : IDisposable
    {
        internal const int Port = 69;
        private const int BlockSize = 512;
        private const ushort ReadRequest = 1;
        private const ushort WriteRequest = 2;
        private const ushort DataPacket = 3;
        private const ushort AckPacket = 4;
        private const ushort ErrorPacket = 5;

        /// <summary>How long a transfer waits for the client's next packet before it is dropped.</summary>
        private const int ClientTimeout = 5000;

        private readonly IPAddress _address;
        private readonly Dictionary<string, byte[]> _files;
        private UdpClient _server;

        /// <param name="files">The device's files by name; every access holds the lock on it.</param>
        internal TftpResponder(IPAddress address, Dictionary<string, byte[]> files)
        {
            _address = address;
            _files = files;
        }

        internal void Start()
        {
            _server = new UdpClient(new IPEndPoint(_address, Port));
            new Thread(Listen) { IsBackground = true, Name = "SipDevice TFTP" }.Start();
        }

        public void Dispose()
        {
            if (_server != null) _server.Close();
        }

        private void Listen()
        {
            while (true)
            {
                var client = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try
                {
                    request = _server.Receive(ref client);
                }
                catch (Exception ex)
                {
                    if (!(ex is SocketException || ex is ObjectDisposedException)) throw;
                    return;
                }
                IPEndPoint from = client;
                new Thread(() => Serve(request, from)) { IsBackground = true, Name = "SipDevice TFTP transfer" }.Start();
            }
        }

        /// <summary>A request: opcode, then the file name and the mode, each ended by a NUL.</summary>
        private void Serve(byte[] request, IPEndPoint client)
        {
            using (var transfer = new UdpClient(new IPEndPoint(_address, 0)))
            {
                transfer.Client.ReceiveTimeout = ClientTimeout;
                int end = Array.IndexOf(request, (byte)0, 2);
                string name = Encoding.ASCII.GetString(request, 2, (end < 0 ? request.Length : end) - 2);
                try
                {
                    switch (OpCode(request))
                    {
                        case ReadRequest:
                            SendFile(transfer, client, name);
                            break;
                        case WriteRequest:
                            ReceiveFile(transfer, client, name);
                            break;
                        default:
                            Send(transfer, client, Packet(ErrorPacket, 4, Encoding.ASCII.GetBytes("Illegal TFTP operation\0")));
                            break;
                    }
                }
                catch (SocketException)
                {
                    // The client went silent (or cancelled): the transfer is dropped, a partly
                    // written file is not kept.
                }
            }
        }

        private void SendFile(UdpClient transfer, IPEndPoint client, string name)
        {
            byte[] file;
            lock (_files)
            {
                _files.TryGetValue(name, out file);
            }
            if (file == null)
            {
                Send(transfer, client, Packet(ErrorPacket, 1, Encoding.ASCII.GetBytes("File not found\0")));
                return;
            }
            for (int block = 1; ; block++)
            {
                int offset = (block - 1) * BlockSize;
                var data = new byte[Math.Min(BlockSize, file.Length - offset)];
                Array.Copy(file, offset, data, 0, data.Length);
                Send(transfer, client, Packet(DataPacket, block, data));
                byte[] reply;
                do
                {
                    reply = transfer.Receive(ref client);
                    if (OpCode(reply) == ErrorPacket) return;
                }
                while (OpCode(reply) != AckPacket || BlockNumber(reply) != (ushort)block);
                if (data.Length < BlockSize) return;
            }
        }

        private void ReceiveFile(UdpClient transfer, IPEndPoint client, string name)
        {
            var file = new MemoryStream();
            Send(transfer, client, Packet(AckPacket, 0, new byte[0]));
            for (int block = 1; ; )
            {
                byte[] packet = transfer.Receive(ref client);
                if (OpCode(packet) == ErrorPacket) return;
                if (OpCode(packet) != DataPacket) continue;
                // A block sent again (its ACK was lost) is acknowledged again but kept once.
                ushort number = BlockNumber(packet);
                Send(transfer, client, Packet(AckPacket, number, new byte[0]));
                if (number != (ushort)block) continue;
                file.Write(packet, 4, packet.Length - 4);
                block++;
                if (packet.Length - 4 < BlockSize) break;
            }
            lock (_files)
            {
                _files[name] = file.ToArray();
            }
        }

        private static ushort OpCode(byte[] packet)
        {
            return (ushort)(packet[0] << 8 | packet[1]);
        }

        private static ushort BlockNumber(byte[] packet)
        {
            return (ushort)(packet[2] << 8 | packet[3]);
        }

        /// <summary>Opcode and block number (or error code), big-endian, then the rest.</summary>
        private static byte[] Packet(ushort opCode, int number, byte[] rest)
        {
            var packet = new byte[4 + rest.Length];
            packet[1] = (byte)opCode;
            packet[2] = (byte)(number >> 8);
            packet[3] = (byte)number;
            rest.CopyTo(packet, 4);
            return packet;
        }

        private static void Send(UdpClient transfer, IPEndPoint client, byte[] packet)
        {
            transfer.Send(packet, packet.Length, client);
        }
    }
}
