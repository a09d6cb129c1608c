/*
 * Runs firmware transfers over TFTP on UDP with the drive at the stored IP address.
 * GetFirmwareFile and GetInformation send a read request, then acknowledge DATA packets until a
 * short one ends the transfer. SetFirmware sends a write request and pushes the file in 512-byte
 * blocks, waiting for each acknowledgement. Network sends and receives go through
 * ReceiveFromAsyncHelper, which limits each call to the lease timeout. After the first reply, the
 * server port is taken from the reply's source, and later packets go there. Progress, errors,
 * connect, disconnect and log lines go out through the internal events, and a transfer handler can
 * cancel through its event args.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ZALROVO.Exceptions;

namespace ZALROVO.ZALROVOConnection.System.TFTP
{
    [SuppressMessage("Microsoft.Naming",
                     "CA1724:TypeNamesShouldNotMatchNamespaces",
                     Scope = "member",
                     Justification = "To be updated in next SDK.")]
    public class TFTP
    {
        /// <summary>
        /// Payload size of a DATA packet, requested through the blksize option. Receive buffers of
        /// 0x204 (516) bytes hold one such block plus the 4-byte opcode and block header.
        /// </summary>
        private const int BLOCK_SIZE = 512;
        /// <summary>
        /// Value sent as the timeout option in every request packet. The local wait on each send or
        /// receive is the leaseTimeout argument, not this value.
        /// </summary>
        private const int TIMEOUT = 10;

        private readonly bool bShowDebugInfos;
        /// <summary>
        /// SetFirmware gives up after this many mismatched acknowledgements in a row, so the fourth
        /// mismatch ends the upload.
        /// </summary>
        internal const int MAXRETRYATTEMPTS = 3;
        internal const int TRANSFER_RUNNING = 111;
        private string _ipaddress;

        /// <summary>
        /// Transfer mode named in every request; octet asks for the bytes to be moved unchanged.
        /// </summary>
        private string protocol = "octet";

        /// <summary>
        /// The address string is only stored here. It is parsed at the start of each transfer, so
        /// an invalid string only fails when a transfer begins.
        /// </summary>
        internal TFTP(string ipaddress)
        {
            bShowDebugInfos = false;
            _ipaddress = ipaddress;
        }

        #region EventHandling

        /// <summary>
        /// Handlers run synchronously on the thread doing the transfer, between packets, so a slow
        /// handler delays the next acknowledgement or block.
        /// </summary>
        internal event OnTFTPConnectHandler OnTFTPConnect;
        internal event OnTFTPDisconnectHandler OnTFTPDisconnect;
        internal event OnTFTPTransferHandler OnTFTPTransfer;
        internal event OnTFTPTransferErrorHandler OnTFTPTransferError;
        internal event OnTFTPTransferFinishHandler OnTFTPTransferFinish;
        internal event OnLogOccurredHandler OnTFTPLogOccured;

        #endregion EventHandling

        #region image download

        /// <summary>
        /// Downloads fileName from the server into stream. The writers built on stream are flushed
        /// but never disposed, so the caller's stream stays open afterwards. leaseTimeout is the
        /// limit in milliseconds for each send and each receive; a timeout ends the download with
        /// TFTPException.
        /// </summary>
        public void GetFirmwareFile ( string fileName, Stream stream, int leaseTimeout)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentException("message", "fileName");
            }

            if (ZALROVOConnection.simulation)
            {
                StreamWriter simulationWriter = new StreamWriter(stream);
                for(int si = 0; si < 110; si++)
                {
                    if (si == 20)
                    {
                        FireOnTFTPTransferError(123, "Dummy error message on 2 seconds.");
                    }
                    simulationWriter.WriteLine("Dummy line:" + si.ToString(CultureInfo.InvariantCulture));
                    Thread.Sleep(100);
                    bool cancel;
                    FireOnTFTPTransfer(110, si, out cancel);

                    // Cancelling only leaves the loop; the flush and the finish event below still
                    // run.
                    if (cancel)
                    {
                        break;
                    }
                }
                simulationWriter.Flush();
                FireOnTFTPTransferFinish(110);
                return;
            }


            string errorMessage= null;
            long bytesReceived = 0L;
            IPAddress address = IPAddress.Parse(_ipaddress);
            // 0x45 is 69, the well-known TFTP port. Only the first request goes there; the port is
            // replaced by the server's reply port once the first answer arrives.
            IPEndPoint serverEndPoint = new IPEndPoint(address, 0x45);
            EndPoint replyEndPoint = serverEndPoint;
            Socket socket = null;
            bool cancelRequested = false;
            try
            {
                socket = new Socket(serverEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                // Both the send limit and the receive limit are leaseTimeout milliseconds.
                ReceiveFromAsyncHelper helper = new ReceiveFromAsyncHelper(socket,leaseTimeout, leaseTimeout);
                BinaryWriter writer = new BinaryWriter(stream);
                byte[] sendPacket = TFTP_Data.Create.RequestData(OperationCodes.RRQ, fileName, this.protocol, BLOCK_SIZE, 0, TIMEOUT);
                // lastDataPacket keeps a copy of the previous DATA packet so that a repeated block
                // can be recognised.
                byte[] receiveBuffer = new byte[0x204];
                byte[] lastDataPacket = new byte[0x204];
                this.WriteDebugInfo();
                RaiseLog("Trying to connect TFTP server.");
                // The first reply can be OACK, DATA or ERROR; the switch handles it on the first
                // pass of the loop.
                helper.SendTo(sendPacket, serverEndPoint);
                int receivedLength = helper.ReceiveFrom(receiveBuffer, ref replyEndPoint);
                this.WriteDebugInfo(sendPacket, "FiMa[TFTP] sent:");
                this.WriteDebugInfo(receiveBuffer, "FiMa[TFTP] recv:");
                RaiseLog("Connected to TFTP server.");
                RaiseLog("Chosen transfer mode:" + protocol);
                // The server answers from a new port for this transfer, and later packets are sent
                // to that port.
                serverEndPoint.Port = ((IPEndPoint)replyEndPoint).Port;
                FireOnTFTPConnect();
                bool transferFinished = false;
                // Each pass handles the packet now in receiveBuffer, chooses what to send, and
                // then sends it and waits for the next packet. An opcode without a case, such as
                // ACK, leaves sendPacket unchanged, so the previous packet is sent again.
                while (!transferFinished)
                {
                    switch (TFTP_Data.Read.OpCode(receiveBuffer))
                    {
                        case OperationCodes.OACK:
                            WriteDebugInfo();
                            WriteDebugInfo(sendPacket, "FiMa[TFTP] sent:");
                            WriteDebugInfo(receiveBuffer, "FiMa[TFTP] recv:");
                            // Acknowledging block 0 accepts the options and lets the server start
                            // with block 1.
                            sendPacket = TFTP_Data.Create.Ack(0, 0);
                            break;

                        case OperationCodes.DATA:
                            WriteDebugInfo();
                            WriteDebugInfo(sendPacket, "FiMa[TFTP] sent:");
                            WriteDebugInfo(receiveBuffer, "FiMa[TFTP] recv:");
                            // A retransmitted block matches the previous packet byte for byte.
                            // Comparing the whole buffers keeps that block from being written to
                            // the stream twice.
                            if (!IsSame(receiveBuffer, lastDataPacket))
                            {
                                // Only the payload after the 4-byte header is written, up to the
                                // received length, because bytes past that length can be left over
                                // from an earlier packet.
                                writer.Write(receiveBuffer, 4, receivedLength - 4);
                            }
                            Array.Copy(receiveBuffer, lastDataPacket, lastDataPacket.Length);
                            bytesReceived += receivedLength - 4;
                            // The cancel flag lands in cancelRequested; after the next packet has
                            // been received, a true value makes the loop return without a finish
                            // event.
                            FireOnTFTPTransfer(-1L, bytesReceived, out cancelRequested);
                            // The acknowledgement echoes the received block number bytes
                            // unchanged.
                            sendPacket = TFTP_Data.Create.Ack(receiveBuffer[2], receiveBuffer[3]);
                            // A full 516-byte packet means more blocks follow, so the loop sends
                            // this ack and waits. A shorter packet, even an empty 4-byte one, is
                            // the last block.
                            if (receivedLength >= 0x204)
                            {
                                break;
                            }
                            // The final ack is sent here because continue skips the send and
                            // receive at the bottom of the loop. The loop test then sees
                            // transferFinished and ends the loop.
                            helper.SendTo(sendPacket, serverEndPoint);
                            FireOnTFTPTransferFinish(bytesReceived);
                            writer.Flush();
                            transferFinished = true;
                            continue;
                        case OperationCodes.ERROR:
                            WriteDebugInfo();
                            WriteDebugInfo(sendPacket, "FiMa[TFTP] sent:");
                            WriteDebugInfo(receiveBuffer, "FiMa[TFTP] recv:");
                            // The ERROR packet's code and text feed the error event. The
                            // TFTPException thrown next is rethrown unchanged by the first catch,
                            // so no second error event fires.
                            TFTP_Data.Read.Error error = new TFTP_Data.Read.Error(receiveBuffer);
                            FireOnTFTPTransferError(error.Code, error.Message);

                            throw new TFTPException(string.Format(CultureInfo.InvariantCulture, "Error occurred on download.\nMessage : {0}", error.Message));
                    }
                    helper.SendTo(sendPacket, serverEndPoint);
                    EndPoint remoteEP = replyEndPoint;
                    receivedLength = helper.ReceiveFrom(receiveBuffer, ref remoteEP);
                    replyEndPoint = remoteEP;
                    // The port is taken again from every reply.
                    serverEndPoint.Port = (replyEndPoint as IPEndPoint).Port;
                    if (cancelRequested)
                    {
                        return;
                    }
                }
            }

            catch (TFTPException e)
            {
                // A TFTPException has already raised its error event where it was thrown, so here
                // it is only logged and rethrown.
                RaiseLog("Error in get firmware file:\n" + e.Message + "\n" + e.StackTrace);

                this.WriteDebugInfo();
                throw;
            }
            catch (Exception e)
            {
                // Any other failure, including the helper's timeout exception and socket errors,
                // is reported once with code -1. It is then rethrown as a TFTPException that
                // carries the exception's type name and message.
                RaiseLog("Error in get firmware file:\n" + e.Message + "\n" + e.StackTrace);

                this.WriteDebugInfo();
                errorMessage = "\nGet Firmware " + e.GetType().Name + "\n" + e.Message;
                FireOnTFTPTransferError(-1, errorMessage);
                throw new TFTPException(errorMessage);
            }
            finally
            {
                // Runs on every exit from the try block, including the cancel return, so each of
                // those exits closes the socket and raises the disconnect event.
                if (socket != null)
                {
                    socket.Close();
                }
                FireOnTFTPDisconnect();
            }
            WriteDebugInfo();
        }

        /// <summary>
        /// Compares two arrays element by element. A null b gives false, and so does any difference
        /// in length, for example {1,2} against {1,2,3}. Both buffers passed in from
        /// GetFirmwareFile are 516 bytes, so only the contents decide the result there.
        /// </summary>
        internal static bool IsSame(byte[] a, byte[] b)
        {
            bool same = false;
            if (b != null)
            {
                if (a.Length == b.Length)
                {
                    same = true;
                    for (int i = 0; i < a.Length; i++)
                    {
                        if (a[i] == b[i])
                        {
                            continue;
                        }
                        same = false;
                        break;
                    }
                }
                else
                {
                    same = false;
                }
            }
            return same;
        }

        /// <summary>
        /// Reads the firmware string from the server and turns it into a local file name, so
        /// network failures and parsing failures can both surface here.
        /// </summary>
        public string GetFirmwareFileName(int leaseTimeout)
        {
            string firmware = this.GetFirmware(leaseTimeout);
            return GetFirmwareFilename(firmware);
        }

        /// <summary>
        /// Keeps the text before the fifth '-', replaces the first '*' with '_', and appends
        /// ".ibf". For "a-b-c-d-e-f" the dashes are at 1, 3, 5, 7 and 9, so startIndex ends at 9
        /// and the result is "a-b-c-d-e.ibf".
        /// </summary>
        internal static string GetFirmwareFilename(string firmware)
        {
            string newFileName;
            int startIndex = -1;
            for (int i = 0; i < 5; i++)
            {
                // Each search starts one past the previous dash. If a dash is missing, startIndex
                // becomes -1 and the Substring below throws ArgumentOutOfRangeException. A dash in
                // the last position stops the search early, and the cut is made before that dash.
                startIndex = firmware.IndexOf('-', startIndex + 1);
                if ((startIndex < 0) || ((startIndex + 1) >= firmware.Length))
                {
                    break;
                }
            }
            newFileName = firmware.Substring(0, startIndex);
            int index = newFileName.IndexOf("*", StringComparison.OrdinalIgnoreCase);
            // Only the first '*' is replaced.
            if (index >= 0)
            {
                newFileName = newFileName.Remove(index, 1);
                newFileName = newFileName.Insert(index, "_");
            }
            newFileName = newFileName + ".ibf";
            return newFileName;
        }

        /// <summary>
        /// Sends a read request for the name "Firmware" and decodes the whole returned buffer as
        /// ASCII. Substring(8) drops the 4-byte DATA header and the four characters after it. Trim
        /// with a one-element char array, which holds '\0', removes NUL padding from both ends.
        /// </summary>
        public string GetFirmware(int leaseTimeout)
        {
            byte[] buffer;
            string key = "Firmware";
            GetInformation(key, out buffer, leaseTimeout);
            string replyText = Encoding.ASCII.GetString(buffer, 0, buffer.Length);
            return replyText.Substring(8).Trim(new char[1]);
        }

        /// <summary>
        /// Uploads the file at sourceFilePath under the firmware id chosen by GetFwrId. A cancel,
        /// or running out of retries, ends the upload with a normal return. Failures after the file
        /// is opened are thrown as TFTPException.
        /// </summary>
        public void SetFirmware(string sourceFilePath, int leaseTimeout)
        {
            string fwaId = "";
            fwaId = GetFwrId(sourceFilePath, fwaId);
            RaiseLog("Firmware Id is:" + fwaId);

            // block holds the next block number as its high byte and low byte, recomputed from
            // each ack by IncrementBock.
            int[] block = new int[2];
            long bytesTransferred = 0L;
            FileStream input = null;
            try
            {
                // The file is opened before any network step, so a missing or locked file fails
                // before any connection is made. That exception is not wrapped and no disconnect
                // event fires.
                input = File.Open(sourceFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader reader = new BinaryReader(input))
                {
                    // The reader now owns the stream and disposes it when the using block ends.
                    // Clearing input keeps the outer finally from disposing the stream again. If
                    // the BinaryReader constructor throws, input is still set and the outer
                    // finally closes the file.
                    input = null;
                    IPAddress address = IPAddress.Parse(this._ipaddress);
                    IPEndPoint serverEndPoint = new IPEndPoint(address, 0x45);
                    EndPoint replyEndPoint = serverEndPoint;
                    long bytesTotal = reader.BaseStream.Length;
                    // EstablishConnection sets this only after the first reply arrives, and the
                    // SocketException handler reads it.
                    bool connected = false;
                    try
                    {
                        IPEndPoint replyIPEndPoint;
                        EndPoint remoteEP;
                        using (Socket helperSocket = new Socket(serverEndPoint.AddressFamily, SocketType.Dgram,
                                                       ProtocolType.Udp))
                        {
                            ReceiveFromAsyncHelper helper = new ReceiveFromAsyncHelper(helperSocket, leaseTimeout,
                                                            leaseTimeout);
                            byte[] sendPacket;
                            byte[] receiveBuffer;
                            int retryCount;
                            replyEndPoint = EstablishConnection(fwaId, serverEndPoint, replyEndPoint, out connected, helper, out sendPacket, out receiveBuffer, out retryCount);
                            // When the reply is ACK instead of OACK, bytes 2 and 3 of the request
                            // packet are zeroed so that its block counter reads 0. The ACK case
                            // then treats that ack of block 0 as a match and sends block 1.
                            if (TFTP_Data.Read.OpCode(receiveBuffer) == OperationCodes.ACK)
                            {
                                sendPacket[2] = 0;
                                sendPacket[3] = 0;
                            }
                            // Each pass reacts to the reply in receiveBuffer. A full 516-byte
                            // packet breaks out to the send and receive at the bottom of the loop.
                            // The last, shorter packet is resent in an inner loop until its own
                            // ack comes back, and then the upload ends.
                            while (true)
                            {
                                switch (TFTP_Data.Read.OpCode(receiveBuffer))
                                {
                                    case OperationCodes.OACK:
                                        // After OACK, the first block goes out as block 1: high
                                        // byte 0, low byte 1.
                                        sendPacket = TFTP_Data.Create.Data(reader.ReadBytes(BLOCK_SIZE), 0, 1);
                                        bytesTransferred += sendPacket.Length - 4;
                                        bool cancel;
                                        this.FireOnTFTPTransfer(bytesTotal, bytesTransferred, out cancel);

                                        if (cancel)
                                        {
                                            return;
                                        }
                                        // An empty file finishes at once, without sending any DATA
                                        // packet.
                                        if (bytesTotal == 0L)
                                        {
                                            this.FireOnTFTPTransferFinish(bytesTransferred);
                                            return;
                                        }
                                        if (sendPacket.Length >= 0x204)
                                        {
                                            break;
                                        }
                                        // The last packet is resent until an ack carries its block
                                        // number. Acks for other blocks only cause another resend,
                                        // and this loop has no retry limit.
                                        do
                                        {
                                            helper.SendTo(sendPacket, serverEndPoint);
                                            remoteEP = replyEndPoint;
                                            helper.ReceiveFrom(receiveBuffer, ref remoteEP);
                                            replyEndPoint = remoteEP;
                                            replyIPEndPoint = remoteEP as IPEndPoint;
                                            serverEndPoint.Port = replyIPEndPoint.Port;
                                        }
                                        while (!TFTP_Data.Read.CheckBlock(sendPacket, receiveBuffer));
                                        this.FireOnTFTPTransferFinish(bytesTransferred);
                                        return;
                                    case OperationCodes.ACK:
                                        // block is computed from the acked number before the match
                                        // test, so on a match it is the number of the block about
                                        // to be built. For example, an ack for block 1 (bytes 0,
                                        // 1) gives block {0, 2}.
                                        block = TFTP_Data.Create.Modify.IncrementBock(receiveBuffer, block);
                                        // On a matching ack, up to 512 more bytes are read. At end
                                        // of file ReadBytes returns an empty array, which gives a
                                        // 4-byte DATA packet. A 1024-byte file therefore goes out
                                        // as blocks 1 and 2 with 512 bytes each and block 3 with
                                        // none.
                                        if (TFTP_Data.Read.GetBlockCounter(receiveBuffer) ==
                                            TFTP_Data.Read.GetBlockCounter(sendPacket))
                                        {
                                            retryCount = 0;
                                            sendPacket = reader.ReadBytes(BLOCK_SIZE);
                                            bytesTransferred += sendPacket.Length;
                                            this.FireOnTFTPTransfer(bytesTotal, bytesTransferred, out cancel);

                                            if (cancel)
                                            {
                                                return;
                                            }
                                            sendPacket = TFTP_Data.Create.Data(sendPacket, block[0], block[1]);
                                        }
                                        else
                                        {
                                            // On a mismatched ack, sendPacket is left as it is, so
                                            // the same packet is sent again at the bottom of the
                                            // loop.
                                            this.WriteDebugInfo();
                                            retryCount++;
                                            // The fourth mismatch in a row raises an error event
                                            // and returns without throwing; the inner finally
                                            // still raises the disconnect event.
                                            if (retryCount > MAXRETRYATTEMPTS)
                                            {
                                                this.WriteDebugInfo();
                                                FireOnTFTPTransferError(0, "TFTP-Error on download (see trace for details)");
                                                return;
                                            }
                                        }
                                        if (sendPacket.Length >= 0x204)
                                        {
                                            break;
                                        }
                                        do
                                        {
                                            helper.SendTo(sendPacket, serverEndPoint);
                                            remoteEP = replyEndPoint;
                                            helper.ReceiveFrom(receiveBuffer, ref remoteEP);
                                            replyEndPoint = remoteEP;
                                            replyIPEndPoint = remoteEP as IPEndPoint;
                                            serverEndPoint.Port = replyIPEndPoint.Port;
                                        }
                                        while (!TFTP_Data.Read.CheckBlock(sendPacket, receiveBuffer));
                                        this.FireOnTFTPTransferFinish(bytesTransferred);
                                        return;
                                    case OperationCodes.ERROR:
                                        // OnError always throws, so the return after it is never
                                        // reached.
                                        this.OnError(receiveBuffer);
                                        return;
                                }
                                // This send and wait is shared by full blocks, resent blocks and a
                                // full first block after OACK.
                                helper.SendTo(sendPacket, serverEndPoint);
                                remoteEP = replyEndPoint;
                                helper.ReceiveFrom(receiveBuffer, ref remoteEP);
                                replyEndPoint = remoteEP;
                                replyIPEndPoint = remoteEP as IPEndPoint;
                                serverEndPoint.Port = replyIPEndPoint.Port;
                                this.WriteDebugInfo(sendPacket, "Sent:");
                                this.WriteDebugInfo(receiveBuffer, "Recv:");
                            }
                        }
                    }
                    catch (TFTPException e)
                    {
                        // A TFTPException comes from OnError, which has already raised the error
                        // event, so here it is only logged and rethrown.
                        RaiseLog("Error in set firmware:\n" + e.Message + "\n" + e.StackTrace);

                        WriteDebugInfo();
                        throw;
                    }
                    catch (SocketException e)
                    {
                        RaiseLog("Error in set firmware:\n" + e.Message + "\n" + e.StackTrace);

                        WriteDebugInfo();
                        FireOnTFTPTransferError(0, e.Message);
                        // 10060 is the Winsock timeout code. connected is set as soon as the first
                        // reply arrives, so this hint only applies when the connection was never
                        // made.
                        if ((e.ErrorCode == 10060) && !connected)
                        {
                            string message = "Please check the connection to the drive or firewall setting. The error message is:{0}";
                            message = string.Format(CultureInfo.InvariantCulture, message, new object[]
                                                                                         {
                                                                                             e.Message
                                                                                         });
                            throw new TFTPException(message);
                        }
                        throw new TFTPException(e.Message);
                    }
                    catch (Exception e)
                    {
                        // Other failures, including the helper's send or receive timeout, are
                        // raised as error code 0 and rethrown as TFTPException.
                        RaiseLog("Error in set firmware:\n" + e.Message + "\n" + e.StackTrace);

                        WriteDebugInfo();
                        FireOnTFTPTransferError(0, e.Message);
                        throw new TFTPException(e.Message);
                    }
                    finally
                    {
                        // Runs on every exit from the inner try, including the cancel and retry
                        // returns, so each of those exits ends with the disconnect event.
                        RaiseLog("Put firmware: End");

                        WriteDebugInfo();
                        FireOnTFTPDisconnect();
                    }
                }
            }
            finally
            {
                if (input != null)
                {
                    try
                    {
                        // Reached only when the reader was never built, because input is cleared
                        // as soon as the reader exists.
                        input.Dispose();
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Sends the WRQ to the server and waits for the first reply in a 512-byte buffer.
        /// onceDataReceived is set only after that reply arrives, so a failure while waiting leaves
        /// the caller's flag false. The server port is then switched to the reply's port, and the
        /// reply endpoint is returned for the later receives.
        /// </summary>
        private EndPoint EstablishConnection(string fwaId, IPEndPoint serverEndPoint, EndPoint replyEndPoint, out bool onceDataReceived, ReceiveFromAsyncHelper helper, out byte[] sendPacket, out byte[] receiveBuffer, out int retryCount)
        {
            WriteDebugInfo();
            sendPacket = TFTP_Data.Create.RequestData(OperationCodes.WRQ, fwaId, protocol, BLOCK_SIZE, 0, TIMEOUT);
            receiveBuffer = new byte[0x200];
            WriteDebugInfo(sendPacket, "Sent:");
            WriteDebugInfo(receiveBuffer, "Recv:");
            retryCount = 0;
            WriteDebugInfo();
            RaiseLog("Trying to connect TFTP server.");
            helper.SendTo(sendPacket, serverEndPoint);
            helper.ReceiveFrom(receiveBuffer, ref replyEndPoint);
            onceDataReceived = true;
            WriteDebugInfo(sendPacket, "Sent:");
            WriteDebugInfo(receiveBuffer, "Recv:");
            serverEndPoint.Port = ((IPEndPoint)replyEndPoint).Port;
            RaiseLog("Connected to TFTP server.");
            RaiseLog("Chosen transfer mode:" + protocol);            
            FireOnTFTPConnect();
            return replyEndPoint;
        }

        /// <summary>
        /// Chooses the name sent in the write request. It is the firmware id from the file's fifth
        /// line, or else the file name without its directory. The file name is used when the id
        /// can't be read or is empty, or when the id does not start with FWA (any case) and has a
        /// character outside 32 to 127.
        /// </summary>
        private string GetFwrId(string srcFilePath, string fwaId)
        {
            string errorText = "";
            RaiseLog("Getting firmware id.");
            if (!GetFirmwareIdFromFile(srcFilePath, ref fwaId, ref errorText))
            {
                fwaId = Path.GetFileName(srcFilePath);
            }
            else if (fwaId == null || fwaId.Length == 0)
            {
                fwaId = Path.GetFileName(srcFilePath);
            }
            else if(!fwaId.ToUpper(CultureInfo.InvariantCulture).StartsWith("FWA", StringComparison.OrdinalIgnoreCase))
            {
                //Workaround for firmware files that doesn't have FWA in the begin
                bool foundInvalidChars = false;
                foreach (char tmpChar in fwaId)
                {
                    if ((tmpChar < 32 || tmpChar > 127))
                    {
                        foundInvalidChars = true;
                        break;
                    }
                }

                if (foundInvalidChars)
                {
                    fwaId = Path.GetFileName(srcFilePath);
                }
            }
            
            return fwaId;
        }

        #endregion image download

        #region internal helper functions

        /// <summary>
        /// Parses the ERROR packet, raises its code and text as an error event, and always throws
        /// TFTPException with that text.
        /// </summary>
        private void OnError(byte[] errorPacket)
        {
            WriteDebugInfo();
            TFTP_Data.Read.Error error = new TFTP_Data.Read.Error(errorPacket);
            FireOnTFTPTransferError(error.Code, error.Message);

            throw new TFTPException(string.Format(CultureInfo.InvariantCulture, "Error occurred on download.\nMessage : {0}", error.Message));
        }

        /// <summary>
        /// Log lines go only to OnTFTPLogOccured subscribers; with no subscribers, nothing is
        /// recorded.
        /// </summary>
        private void RaiseLog(string message)
        {
            OnTFTPLogOccured?.Invoke(this, new LogMessageEventArgs(message));
        }

        /// <summary>
        /// Reads the server file named key with a read request, the same way GetFirmwareFile does,
        /// but keeps no stream. data is set to the receive buffer itself when the short final DATA
        /// packet arrives. It is the full 516-byte array with the 4-byte header at the front. For a
        /// one-packet reply, the bytes past its length are still zero, and GetFirmware's Trim
        /// removes them. A cancel returns with data still null.
        /// </summary>
        private void GetInformation(string key, out byte[] data, int leaseTimeout)
        {
            RaiseLog("Entered get information");

            Socket socket = null;
            bool onceDataReceived = false;
            try
            {
                long bytesTransferred = 0L;
                data = null;
                IPAddress address = IPAddress.Parse(_ipaddress);
                IPEndPoint serverEndPoint = new IPEndPoint(address, 0x45);
                EndPoint replyEndPoint = serverEndPoint;
                socket = new Socket(serverEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                ReceiveFromAsyncHelper helper = new ReceiveFromAsyncHelper(socket, leaseTimeout, leaseTimeout);
                byte[] sendPacket = TFTP_Data.Create.RequestData(OperationCodes.RRQ, key, protocol, BLOCK_SIZE, 0, TIMEOUT);
                byte[] receiveBuffer = new byte[0x204];
                this.WriteDebugInfo();
                helper.SendTo(sendPacket, serverEndPoint);
                int receivedLength = helper.ReceiveFrom(receiveBuffer, ref replyEndPoint);
                onceDataReceived = true;
                this.WriteDebugInfo(sendPacket, "Sent:");
                this.WriteDebugInfo(receiveBuffer, "Recv:");
                serverEndPoint.Port = ((IPEndPoint)replyEndPoint).Port;

                FireOnTFTPConnect();
                bool transferFinished = false;
                while (!transferFinished)
                {
                    switch (TFTP_Data.Read.OpCode(receiveBuffer))
                    {
                        case OperationCodes.OACK:
                            WriteDebugInfo();
                            WriteDebugInfo(sendPacket, "Sent:");
                            WriteDebugInfo(receiveBuffer, "Recv:");
                            sendPacket = TFTP_Data.Create.Ack(0, 0);
                            break;
                        case OperationCodes.DATA:
                            WriteDebugInfo();
                            WriteDebugInfo(sendPacket, "Sent:");
                            WriteDebugInfo(receiveBuffer, "Recv:");
                            bytesTransferred += receivedLength - 4;
                            bool cancel;
                            FireOnTFTPTransfer(bytesTransferred, receivedLength, out cancel);

                            if (cancel)
                            {
                                return;
                            }

                            sendPacket = TFTP_Data.Create.Ack(receiveBuffer[2], receiveBuffer[3]);

                            if (receivedLength >= 0x204)
                            {
                                break;
                            }
                            helper.SendTo(sendPacket, serverEndPoint);
                            // data refers to receiveBuffer itself, not to a copy. The loop ends
                            // right after this, so the buffer is not overwritten.
                            data = receiveBuffer;
                            FireOnTFTPTransferFinish(bytesTransferred);

                            transferFinished = true;
                            continue;
                        case OperationCodes.ERROR:
                            WriteDebugInfo();
                            WriteDebugInfo(sendPacket, "Sent:");
                            WriteDebugInfo(receiveBuffer, "Recv:");
                            TFTP_Data.Read.Error error = new TFTP_Data.Read.Error(receiveBuffer);
                            FireOnTFTPTransferError(error.Code, error.Message);

                            throw new TFTPException(string.Format(CultureInfo.InvariantCulture, "Error occurred on download.\nMessage : {0}", error.Message));
                    }

                    helper.SendTo(sendPacket, serverEndPoint);
                    EndPoint remoteEP = replyEndPoint;
                    receivedLength = helper.ReceiveFrom(receiveBuffer, ref remoteEP);
                    replyEndPoint = remoteEP;
                    serverEndPoint.Port = (replyEndPoint as IPEndPoint).Port;
                }
            }
            catch (SocketException e)
            {
                RaiseLog("Error in get information:\n" + e.Message + "\n" + e.StackTrace);

                WriteDebugInfo();
                // The connection hint is given only for a socket timeout before any reply; other
                // socket errors get the generic Get Firmware message.
                if ((e.ErrorCode == 10060) && !onceDataReceived)
                {
                    string message = "Please check the connection to the drive or firewall setting. The error message is:{0}";
                    message = string.Format(CultureInfo.InvariantCulture, message, new object[] { e.Message });
                    throw new TFTPException(message);
                }
                {
                    string message = "\nGet Firmware " + e.GetType().Name + "\n" + e.Message;
                    throw new TFTPException(message);
                }
            }
            catch (Exception e)
            {
                // A TFTPException from a server ERROR packet also lands here and is wrapped again,
                // with its type name in the message. Apart from that ERROR case, these handlers
                // raise no error event.
                RaiseLog("Error in get information:\n" + e.Message + "\n" + e.StackTrace);

                WriteDebugInfo();
                {
                    string message = "\nGet Firmware " + e.GetType().Name + "\n" + e.Message;
                    throw new TFTPException(message);
                }
            }
            finally
            {
                if (socket != null)
                {
                    socket.Close();
                }
                FireOnTFTPDisconnect();
            }
            this.WriteDebugInfo();
        }

        /// <summary>
        /// Reads the file as text and takes its fifth line as the firmware id. A file with fewer
        /// than five lines leaves firmwareId null, and the method returns false. The id is cut at
        /// its first NUL, and '*' and ' ' become '_', so "AB C*1" gives "AB_C_1". An
        /// ArgumentException gives "Unknown error." and false; other exceptions, such as I/O
        /// errors, pass to the caller.
        /// </summary>
        private static bool GetFirmwareIdFromFile(string file, ref string firmwareId, ref string errorText)
        {
            if (!File.Exists(file))
            {
                errorText = "Firmware file not found.";
                return false;
            }

            try
            {
                using (StreamReader reader = new StreamReader(file))
                {
                    for (int i = 0; i < 5; i++)
                    {
                        firmwareId = reader.ReadLine();
                    }
                    if (firmwareId == null)
                    {
                        errorText = "Firmware ID does not found in file.";
                        return false;
                    }

                    firmwareId = firmwareId.Trim(new char[1]);
                    if (firmwareId.Contains("\0"))
                    {
                        firmwareId = firmwareId.Substring(0, firmwareId.IndexOf("\0", StringComparison.OrdinalIgnoreCase));
                    }
                    firmwareId = firmwareId.Replace('*', '_');
                    firmwareId = firmwareId.Replace(' ', '_');
                    return true;
                }
            }
            catch (ArgumentException)
            { }
            errorText = "Unknown error.";
            return false;
        }

        private void FireOnTFTPConnect()
        {
            OnTFTPConnect?.Invoke(this, EventArgs.Empty);
        }

        private void FireOnTFTPDisconnect()
        {
            OnTFTPDisconnect?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// cancel stays false unless a handler sets Cancel on the shared event args; with several
        /// handlers, the value left by the last one counts. The event args constructor takes the
        /// transferred count first and the total second. GetFirmwareFile passes -1 as the total,
        /// and its simulation passes 110.
        /// </summary>
        private void FireOnTFTPTransfer(long bytesTotal,
                                        long bytesTransferred, out bool cancel)
        {
            cancel = false;
            if (OnTFTPTransfer != null)
            {
                TFTPDataEventArgs eventArgs
                    = new TFTPDataEventArgs(bytesTransferred, bytesTotal);
                OnTFTPTransfer(this, eventArgs);
                cancel = eventArgs.Cancel;
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers; errors reported here are never thrown by
        /// this method.
        /// </summary>
        private void FireOnTFTPTransferError(short errorCode, string errorMessage)
        {
            if (OnTFTPTransferError != null)
            {
                TFTPErrorEventArgs eventArgs
                    = new TFTPErrorEventArgs(errorCode, errorMessage);

                OnTFTPTransferError(this, eventArgs);
            }
        }

        private void FireOnTFTPTransferFinish(long bytesTotal)
        {
            if (OnTFTPTransferFinish != null)
            {
                TFTPFinishEventArgs eventArgs = new TFTPFinishEventArgs(bytesTotal);

                OnTFTPTransferFinish(this, eventArgs);
            }
        }

        private void WriteDebugInfo()
        {
            if (bShowDebugInfos)
            {
            }
        }

        /// <summary>
        /// Only when bShowDebugInfos is set, formats the time of day, the label and at most the
        /// first ten bytes of data as hex.
        /// </summary>
        private void WriteDebugInfo(byte[] data, string infotxt)
        {
            if (bShowDebugInfos)
            {
                string debugText = DateTime.Now.TimeOfDay + " " + infotxt;
                for (int i = 0; i < data.Length; ++i)
                {
                    debugText += string.Format(CultureInfo.InvariantCulture, " {0:X2}", data[i]);
                    if (i >= 9)
                    {
                        break;
                    }
                }
            }
        }

        #endregion internal helper functions


        /// <summary>
        /// Gives blocking UDP sends and receives on one socket a per-call time limit. It uses the
        /// Begin/End async pattern and waits on the result's wait handle.
        /// </summary>
        private class ReceiveFromAsyncHelper
        {
            private int _receiveTimeout;
            private int _sendTimeout;
            private Socket _socket;

            internal ReceiveFromAsyncHelper(Socket socket, int receiveTimeout, int sendTimeout)
            {
                _socket = socket;
                _receiveTimeout = receiveTimeout;
                _sendTimeout = sendTimeout;
            }

            /// <summary>
            /// Waits at most _receiveTimeout milliseconds. On timeout it throws an ZALROVOException,
            /// not a SocketException, so callers' 10060 checks do not catch it.
            /// </summary>
            internal int ReceiveFrom(byte[] buffer, ref EndPoint remoteEP)
            {
                int returnValue = -1;
                IAsyncResult ar = _socket.BeginReceiveFrom(buffer, 0, buffer.Length, SocketFlags.None, ref remoteEP, null, null);
                // WaitOne takes milliseconds. EndReceiveFrom then fills remoteEP with the sender,
                // which is how callers learn the server's transfer port. Exceptions from
                // EndReceiveFrom, such as SocketException, reach the caller unchanged.
                if (ar.AsyncWaitHandle.WaitOne(_receiveTimeout, false))
                {
                    try
                    {
                        returnValue = _socket.EndReceiveFrom(ar, ref remoteEP);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_FAIL, null, "Timeout receiving data.");
                }

                return returnValue;
            }


            /// <summary>
            /// Waits up to _sendTimeout milliseconds for the send to complete and returns the byte
            /// count from EndSendTo. If the wait runs out, it throws ZALROVOException with "Timeout
            /// sending data.".
            /// </summary>
            internal int SendTo(byte[] buffer, EndPoint remoteEP)
            {
                int returnValue = -1;
                IAsyncResult ar = _socket.BeginSendTo(buffer, 0, buffer.Length, SocketFlags.None, remoteEP, null, null);
                if (ar.AsyncWaitHandle.WaitOne(_sendTimeout, false))
                {
                    try
                    {
                        returnValue = _socket.EndSendTo(ar);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                else
                {
                    throw new ZALROVOException(Utils.ExceptionManager.ZALROVO_E_FAIL, null, "Timeout sending data.");
                }

                return returnValue;
            }
        }

    }
}
