/*
 * Runs a one-client loopback TCP peer on a background thread: the test connects to EndPoint, and
 * Serve reads a 20-byte Connect and answers with a 24-byte frame. Serve then loops, reading 8-byte
 * headers and passing (tid, message type, stream) to the script, which must read any body and
 * write its own reply. Dispose closes the sockets, so the blocked read fails and Serve ends
 * without error.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A raw SiP peer for the tests of framing and error replies: it accepts one client, answers
    /// its Connect, then hands every further request header to the test's script, which writes the
    /// reply bytes it wants.
    /// </summary>
    internal sealed class ScriptedPeer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; EndPoint reports it once Start has run.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Action<uint, uint, Stream> _script;
        private TcpClient _client;

        internal ScriptedPeer(Action<uint, uint, Stream> script)
        {
            _script = script;
            _listener.Start();
            // A background thread does not keep the test process alive if it is still blocked.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        internal IPEndPoint EndPoint
        {
            get { return (IPEndPoint)_listener.LocalEndpoint; }
        }

        /// <summary>
        /// Builds a reply frame: tid and message type, then one 4-byte word per argument, all in
        /// BitConverter's byte order. For example, four words give 8 + 16 = 24 bytes, and no words
        /// gives an 8-byte frame.
        /// </summary>
        internal static byte[] Frame(uint tid, uint messageType, params uint[] words)
        {
            var frame = new byte[8 + 4 * words.Length];
            BitConverter.GetBytes(tid).CopyTo(frame, 0);
            BitConverter.GetBytes(messageType).CopyTo(frame, 4);
            for (int i = 0; i < words.Length; i++) BitConverter.GetBytes(words[i]).CopyTo(frame, 8 + 4 * i);
            return frame;
        }

        private void Serve()
        {
            try
            {
                _client = _listener.AcceptTcpClient();
                Stream stream = _client.GetStream();
                // The 20 bytes of the Connect are the 8-byte header plus three words at offsets 8,
                // 12 and 16, which are echoed in the reply.
                byte[] connect = ReadExactly(stream, 20);
                uint tid = BitConverter.ToUInt32(connect, 0);
                // version, busy, lease echoed back, no message types
                stream.Write(Frame(tid, 64, BitConverter.ToUInt32(connect, 8), BitConverter.ToUInt32(connect, 12),
                    BitConverter.ToUInt32(connect, 16), 0), 0, 24);
                while (true)
                {
                    // The script must read all body bytes of a request; otherwise the next 8 bytes
                    // taken here would not be a header.
                    byte[] header = ReadExactly(stream, 8);
                    _script(BitConverter.ToUInt32(header, 0), BitConverter.ToUInt32(header, 4), stream);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                // A zero-byte read means the client closed the stream; the resulting IOException
                // is caught in Serve and ends the loop.
                if (n == 0) throw new IOException("closed");
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            _listener.Stop();
            if (_client != null) _client.Close();
        }
    }
}
