using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BelriNor.SiP;

namespace SipDevice
{
    /// <summary>
    /// Stand-in for the drive, startable in-process: it loads the data file, listens on the given
    /// address and port (0 picks a free port) and serves every client connection on its own thread
    /// against one shared parameter store.
    /// </summary>
    public sealed class Device : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly TftpResponder _tftp;
        private bool _stopped;

        public Device(IPAddress address, int port, string dataFile)
        {
            Address = address;
            DataFile.Load(dataFile, address, out Parameters, out Identity, out Rules);
            _listener = new TcpListener(address, port);
            // A data file that names TFTP files (the drive library's firmware) gets the TFTP
            // responder on UDP port 69 of the same address, which needs root.
            if (Identity.Files.Count > 0) _tftp = new TftpResponder(address, Identity.Files);
        }

        /// <summary>The parameters.txt copied beside the program (or the tests that start it).</summary>
        public static string DefaultDataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parameters.txt"); }
        }

        /// <summary>The address it listens on; the network services report it as its IP address.</summary>
        public IPAddress Address { get; private set; }

        /// <summary>The port it listens on, known once Start has run.</summary>
        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>Parameters by their 32-bit IDN; every access holds the lock on this dictionary.</summary>
        internal readonly Dictionary<uint, Parameter> Parameters;

        internal readonly Identity Identity;

        /// <summary>The data file's rules, applied after each data write in the same lock.</summary>
        internal readonly List<Rule> Rules;

        /// <summary>
        /// Gives a parameter new data from display text, encoded as the data file's values are,
        /// without the checks and rules of a client's write: it stands for what the drive
        /// measures, e.g. the pressure S-0-0813.
        /// </summary>
        public void Set(string idn, string value)
        {
            lock (Parameters)
            {
                Parameter parameter = Parameters[Idn.EncodeDWord(idn)];
                parameter.Data = DataFile.Encode(parameter, value);
            }
        }

        /// <summary>
        /// Gives a parameter a data status (hex), as a rule's "status IDN = HEX" does: it stands for
        /// what the drive reports of a running command, e.g. a homing S-0-0148 done (3) or aborted (5).
        /// </summary>
        public void SetStatus(string idn, string hex)
        {
            lock (Parameters)
            {
                Parameters[Idn.EncodeDWord(idn)].DataStatus = (ushort)DataFile.ParseHex(hex);
            }
        }

        public void Start()
        {
            _listener.Start();
            if (_tftp != null) _tftp.Start();
            new Thread(Accept) { IsBackground = true, Name = "SipDevice accept" }.Start();
        }

        public void Stop()
        {
            lock (_clients)
            {
                if (_stopped) return;
                _stopped = true;
                foreach (TcpClient client in _clients) client.Close();
                _clients.Clear();
            }
            _listener.Stop();
            if (_tftp != null) _tftp.Dispose();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception ex)
                {
                    if (!(ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)) throw;
                    return;
                }
                lock (_clients)
                {
                    if (_stopped)
                    {
                        client.Close();
                        return;
                    }
                    _clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "SipDevice client" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                new Session(this, client).Run();
            }
            catch (Exception ex)
            {
                // A lost connection or a silent client ends only its own session.
                if (!(ex is IOException || ex is SocketException || ex is ObjectDisposedException)) Console.Error.WriteLine(ex);
            }
            finally
            {
                lock (_clients) _clients.Remove(client);
                client.Close();
            }
        }
    }
}
