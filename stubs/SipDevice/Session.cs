/*
 * Serves one SiP client over a single TCP stream. Run reads each header and looks its message type
 * up in the table built by the constructor. The handler it finds reads exactly its own body and
 * returns the reply body. A Refused thrown anywhere in a handler becomes an Exception reply with
 * SERVICE_SPECIFIC, and the loop goes on; a closed stream ends Run with EndOfStreamException.
 * Parameter reads and writes lock the device's Parameters, and every data write passes CheckData
 * and then the device's rules in Store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using BelriNor.SiP;
using BelriNor.SiP.Client.Jobs;
using BelriNor.SiP.Internals.Pdu;

namespace SipDevice
{
    /// <summary>
    /// One client connection of the stand-in. Frames carry no length, so each request body is read
    /// from the byte stream by the layout of its message type, exactly as many bytes as it needs;
    /// frames packed into one segment or split over several read the same way. Every reply echoes
    /// the request's transaction id. After Connect a client that sends nothing for its lease
    /// timeout loses the connection.
    /// </summary>
    internal sealed partial class Session
    {
        private const uint IdnNotSupported = 0x1001;

        /// <summary>The services a node answers without a connection, for SupportedUDPServices.</summary>
        private static readonly uint[] UdpServices =
        {
            (uint)MessageType.SupportedUDPServices, (uint)MessageType.Nameplate, (uint)MessageType.Browse,
            (uint)MessageType.Identify, (uint)MessageType.SetIp, (uint)MessageType.Reset
        };

        private static readonly byte[] Empty = new byte[0];

        private readonly Device _device;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly Dictionary<MessageType, Func<byte[]>> _services;

        /// <summary>A request the drive refuses with SERVICE_SPECIFIC and a SERCOS error.</summary>
        internal sealed class Refused : Exception
        {
            internal readonly uint SercosError;

            internal Refused(uint sercosError)
            {
                SercosError = sercosError;
            }
        }

        private delegate int DecodeTextRequest(byte[] buffer, int offset, out ushort slaveIndex, out ushort slaveExtension,
            out uint eidn, out ushort textLength);

        internal Session(Device device, TcpClient client)
        {
            _device = device;
            _client = client;
            _stream = client.GetStream();
            _services = new Dictionary<MessageType, Func<byte[]>>
            {
                { MessageType.Connect, Connect },
                { MessageType.Ping, () => Empty },
                { MessageType.ReadEverything, () => ReadParameter(ReadEverything) },
                { MessageType.ReadDescription, () => ReadParameter(ReadDescription) },
                { MessageType.ReadOnlyData, () => ReadParameter(ReadOnlyData) },
                { MessageType.ReadDataStatus, () => ReadParameter(ReadDataStatus) },
                { MessageType.ReadSegment, ReadSegment },
                { MessageType.WriteData, WriteData },
                { MessageType.WriteDataBits, WriteDataBits },
                { MessageType.WriteName, () => WriteText(PduWriteNameRequest.FixLength, PduWriteNameRequest.DecodeFixedPart, (p, text) => p.Name = text) },
                { MessageType.WriteUnit, () => WriteText(PduWriteUnitRequest.FixLength, PduWriteUnitRequest.DecodeFixedPart, (p, text) => p.Unit = text) },
                { MessageType.WriteAttribute, WriteAttribute },
                { MessageType.WriteMinMax, WriteMinMax },
                { MessageType.Nameplate, Nameplate },
                { MessageType.Watchdog, Watchdog },
                { MessageType.SupportedUDPServices, SupportedUDPServices },
                { MessageType.Interfaces, Interfaces },
                { MessageType.Slaves, Slaves },
                { MessageType.BrowseOnSlaveInterface, BrowseOnSlaveInterface },
                { MessageType.Identify, Identify },
                { MessageType.SetIp, SetIp },
                { MessageType.Reset, Reset },
                { MessageType.Browse, Browse },
            };
            AddLogicServices();
        }

        /// <summary>Serves requests until the client closes, the lease runs out or the device stops.</summary>
        internal void Run()
        {
            var header = new HeaderPdu();
            byte[] headerBuffer = new byte[header.FixLength];
            while (true)
            {
                Read(headerBuffer);
                header.Decode(headerBuffer, 0);
                uint tid = header.TransactionId;
                Func<byte[]> service;
                if (!_services.TryGetValue(header.MessageType, out service))
                {
                    // Its body layout is unknown, so what has already come with it is dropped.
                    var scratch = new byte[1024];
                    while (_stream.DataAvailable) _stream.Read(scratch, 0, scratch.Length);
                    Send(tid, MessageType.Exception, ExceptionBody(CommonErrorCode.UNKNOWN_MESSAGE_TYPE, 0));
                    continue;
                }
                byte[] body;
                try
                {
                    body = service();
                }
                catch (Refused refused)
                {
                    Send(tid, MessageType.Exception, ExceptionBody(CommonErrorCode.SERVICE_SPECIFIC, refused.SercosError));
                    continue;
                }
                // Each response type is the request type plus one, except Browse.
                Send(tid, header.MessageType == MessageType.Browse ? MessageType.BrowseResponse : header.MessageType + 1, body);
            }
        }

        #region Connection

        /// <summary>Echoes version, busy and lease timeout and lists the message types served here.</summary>
        private byte[] Connect()
        {
            var request = new PduConnectRequest();
            Read(request.Buffer);
            request.Decode();
            // The request PDU does not give its version out, so it is read from the buffer.
            uint version;
            SiPCoding.Decode(request.Buffer, 0, out version);
            _client.Client.ReceiveTimeout = (int)request.LeaseTimeout;

            var messageTypes = new MessageType[_services.Count];
            _services.Keys.CopyTo(messageTypes, 0);
            var response = new PduConnectResponse((uint)messageTypes.Length)
            {
                Version = version,
                BusyTimeout = request.BusyTimeout,
                LeaseTimeout = request.LeaseTimeout
            };
            return Concat(response.Encode(), new PduMessageTypes(messageTypes).Encode());
        }

        private byte[] Watchdog()
        {
            var body = new byte[PduWatchdogTriggerResponse.FixLength];
            PduWatchdogTriggerResponse.Encode(body, 0, _device.Identity.Watchdog);
            return body;
        }

        private byte[] SupportedUDPServices()
        {
            var body = new byte[PduSupportedUDPServicesResponse.FixLength + 4 * UdpServices.Length];
            PduSupportedUDPServicesResponse.Encode(body, 0, UdpServices);
            return body;
        }

        #endregion

        #region Parameters

        private static byte[] ReadEverything(Parameter parameter)
        {
            byte[] name = Encoding.UTF8.GetBytes(parameter.Name);
            byte[] unit = Encoding.UTF8.GetBytes(parameter.Unit);
            var fixedPart = new byte[PduReadEverythingResponse.FixLength];
            PduReadEverythingResponse.Encode(fixedPart, 0,
                parameter.Description | DataBlockElements.DataStatus | DataBlockElements.Data, parameter.DataStatus,
                (ushort)name.Length, parameter.Attribute, (ushort)unit.Length, parameter.Min, parameter.Max,
                parameter.MaxListLength, (uint)parameter.Data.Length);
            return Concat(fixedPart, name, unit, parameter.Data);
        }

        private static byte[] ReadDescription(Parameter parameter)
        {
            byte[] name = Encoding.UTF8.GetBytes(parameter.Name);
            byte[] unit = Encoding.UTF8.GetBytes(parameter.Unit);
            var fixedPart = new byte[PduReadDescriptionResponse.FixLength];
            PduReadDescriptionResponse.Encode(fixedPart, 0, parameter.Description, (ushort)name.Length,
                parameter.Attribute, (ushort)unit.Length, parameter.Min, parameter.Max, parameter.MaxListLength);
            return Concat(fixedPart, name, unit);
        }

        private static byte[] ReadOnlyData(Parameter parameter)
        {
            var fixedPart = new byte[PduReadOnlyDataResponse.FixLength];
            PduReadOnlyDataResponse.Encode(fixedPart, 0, parameter.Attribute, (uint)parameter.Data.Length);
            return Concat(fixedPart, parameter.Data);
        }

        private static byte[] ReadDataStatus(Parameter parameter)
        {
            var body = new byte[PduReadDataStatusResponse.FixLength];
            PduReadDataStatusResponse.Encode(body, 0, parameter.DataStatus);
            return body;
        }

        /// <summary>The elements from start on, as many as asked for and as there are.</summary>
        private byte[] ReadSegment()
        {
            ushort slaveIndex, slaveExtension, start, count;
            uint eidn;
            PduReadSegmentRequest.Decode(Read(PduReadSegmentRequest.FixLength), 0, out slaveIndex, out slaveExtension,
                out eidn, out start, out count);
            lock (_device.Parameters)
            {
                Parameter parameter = Find(eidn);
                int size = new BelriNor.SiP.Attribute(parameter.Attribute).DataLength;
                int available = parameter.Data.Length / size;
                int first = Math.Min(start, available);
                var segment = new byte[Math.Min(count, available - first) * size];
                Array.Copy(parameter.Data, first * size, segment, 0, segment.Length);
                var fixedPart = new byte[PduReadSegmentResponse.FixLength];
                PduReadSegmentResponse.Encode(fixedPart, 0, parameter.Attribute, (ushort)available, (uint)segment.Length);
                return Concat(fixedPart, segment);
            }
        }

        private byte[] WriteData()
        {
            ushort slaveIndex, slaveExtension;
            uint eidn, length;
            PduWriteDataRequest.Decode(Read(PduWriteDataRequest.FixLength), 0, out slaveIndex, out slaveExtension,
                out eidn, out length);
            byte[] data = Read((int)length);
            return Update(eidn, parameter => Store(eidn, parameter, data));
        }

        /// <summary>The bits the mask sets take the request's data, the others keep theirs.</summary>
        private byte[] WriteDataBits()
        {
            ushort slaveIndex, slaveExtension;
            uint eidn, length;
            PduWriteDataBitsRequest.Decode(Read(PduWriteDataBitsRequest.FixLength), 0, out slaveIndex, out slaveExtension,
                out eidn, out length);
            byte[] bits = Read((int)length);
            byte[] mask = Read((int)length);
            return Update(eidn, parameter =>
            {
                var data = new byte[length];
                for (int i = 0; i < data.Length; i++)
                {
                    byte old = i < parameter.Data.Length ? parameter.Data[i] : (byte)0;
                    data[i] = (byte)((old & ~mask[i]) | (bits[i] & mask[i]));
                }
                Store(eidn, parameter, data);
            });
        }

        private byte[] WriteAttribute()
        {
            ushort slaveIndex, slaveExtension;
            uint eidn, attribute;
            PduWriteAttributeRequest.Decode(Read(PduWriteAttributeRequest.FixLength), 0, out slaveIndex, out slaveExtension,
                out eidn, out attribute);
            return Update(eidn, parameter => parameter.Attribute = attribute);
        }

        private byte[] WriteMinMax()
        {
            ushort slaveIndex, slaveExtension;
            uint eidn;
            byte[] min, max;
            PduWriteMinMaxRequest.Decode(Read(PduWriteMinMaxRequest.FixLength), 0, out slaveIndex, out slaveExtension,
                out eidn, out min, out max);
            return Update(eidn, parameter =>
            {
                parameter.Min = min;
                parameter.Max = max;
                parameter.HasMinMax = true;
            });
        }

        /// <summary>Reads the body of a read request (slave index, extension, IDN) and answers from the parameter under the store's lock.</summary>
        private byte[] ReadParameter(Func<Parameter, byte[]> answer)
        {
            var request = new PduReadRequest();
            request.Decode(Read(request.FixLength), 0);
            lock (_device.Parameters)
            {
                return answer(Find(request.Eidn));
            }
        }

        /// <summary>WriteName and WriteUnit: the fixed part, then the text it gives the length of.</summary>
        private byte[] WriteText(int fixLength, DecodeTextRequest decode, Action<Parameter, string> store)
        {
            ushort slaveIndex, slaveExtension, length;
            uint eidn;
            decode(Read(fixLength), 0, out slaveIndex, out slaveExtension, out eidn, out length);
            string text;
            SiPCoding.Decode(Read(length), 0, length, out text);
            return Update(eidn, parameter => store(parameter, text));
        }

        /// <summary>Applies a client's write to the parameter under the store's lock; the reply is empty.</summary>
        private byte[] Update(uint eidn, Action<Parameter> write)
        {
            lock (_device.Parameters)
            {
                write(Find(eidn));
            }
            return Empty;
        }

        /// <summary>The stand-in serves one axis, so slave index and extension are not looked at.</summary>
        private Parameter Find(uint eidn)
        {
            Parameter parameter;
            if (!_device.Parameters.TryGetValue(eidn, out parameter)) throw new Refused(IdnNotSupported);
            return parameter;
        }

        /// <summary>Every data write of a client comes through here; the data file's rules follow it.</summary>
        private void Store(uint eidn, Parameter parameter, byte[] data)
        {
            uint error = parameter.CheckData(data);
            if (error != 0) throw new Refused(error);
            byte[] old = parameter.Data;
            parameter.Data = data;
            foreach (Rule rule in _device.Rules) rule.Apply(eidn, data, old);
        }

        #endregion

        #region Network services

        private byte[] Nameplate()
        {
            NameplateEntry[] entries = _device.Identity.Nameplate.ToArray();
            var body = new byte[PduNameplateResponse.FixLength + PduNameplateResponse.NameplateEntriesLength(entries)];
            PduNameplateResponse.Encode(body, 0, entries);
            return body;
        }

        /// <summary>Node identifier, display name and the interfaces of the data file.</summary>
        private byte[] Interfaces()
        {
            Identity identity = _device.Identity;
            byte[] name = Encoding.UTF8.GetBytes(identity.DisplayName);
            var body = new byte[6 + 4 + name.Length + 4 + identity.Interfaces.Count * SiPNodeInterface.FixLength];
            int offset = SiPCoding.Encode(identity.Mac, body, 0);
            offset += SiPCoding.Encode((uint)name.Length, body, offset);
            offset += SiPCoding.Encode(name, body, offset);
            offset += SiPCoding.Encode((uint)identity.Interfaces.Count, body, offset);
            foreach (SiPNodeInterface nodeInterface in identity.Interfaces) offset += nodeInterface.Encode(body, offset);
            return body;
        }

        private byte[] Slaves()
        {
            Read(PduSlavesRequest.FixLength);
            List<SiPSlaveNode> slaves = _device.Identity.Slaves;
            var body = new byte[PduSlavesResponse.FixLength + slaves.Count * SiPSlaveNode.FixLength];
            int offset = PduSlavesResponse.EncodeFixedPart(body, 0, (uint)slaves.Count);
            foreach (SiPSlaveNode slave in slaves) offset += slave.Encode(body, offset);
            return body;
        }

        /// <summary>The nodes found on its slave interface are its slaves; it answers at once.</summary>
        private byte[] BrowseOnSlaveInterface()
        {
            Read(new PduBrowseOnSlaveInterfaceRequest().FixLength);
            List<SiPSlaveNode> slaves = _device.Identity.Slaves;
            var body = new byte[PduBrowseOnSlaveInterfaceResponse.FixLength + slaves.Count * SiPSlaveNode.FixLength];
            int offset = SiPCoding.Encode((uint)slaves.Count, body, 0);
            foreach (SiPSlaveNode slave in slaves) offset += new SiPMasterNode(slave.IPAddress, slave.NodeIdentifier).Encode(body, offset);
            return body;
        }

        /// <summary>One reply describing itself; the filters of the request are not applied.</summary>
        private byte[] Browse()
        {
            Read(PduBrowseRequest.FixLength);
            Identity identity = _device.Identity;
            var node = new SiPNode(ConnectionBase.Version, identity.Mac, identity.Mac, 0, 0, _device.Address,
                identity.Subnet, identity.Gateway, identity.DisplayName, identity.HostName);
            var body = new byte[node.FixLength + node.DisplayNameLength + 4 + node.HostNameLength];
            node.Encode(body, 0);
            return body;
        }

        /// <summary>Acknowledged; a stand-in has nothing to show.</summary>
        private byte[] Identify()
        {
            Read(new PduPhysicalAddress().FixLength);
            return Empty;
        }

        /// <summary>Acknowledged; the stand-in keeps the address it listens on.</summary>
        private byte[] SetIp()
        {
            PhysicalAddress nodeIdentifier, macAddress;
            byte dhcpMode;
            IPAddress ipAddress, subnet, gateway;
            bool storePersistent;
            uint hostNameLength;
            PduSetIpRequest.DecodeFixedPart(Read(PduSetIpRequest.FixLength), 0, out nodeIdentifier, out macAddress,
                out dhcpMode, out ipAddress, out subnet, out gateway, out storePersistent, out hostNameLength);
            Read((int)hostNameLength);
            return Empty;
        }

        /// <summary>Acknowledged; the stand-in keeps its stored values.</summary>
        private byte[] Reset()
        {
            uint timeout;
            ushort count;
            PduResetRequest.DecodeFixedPart(Read(PduResetRequest.FixLength), 0, out timeout, out count);
            Read(count * SiPCoding.CodingLen(typeof(PhysicalAddress)));
            return Empty;
        }

        #endregion

        #region Stream

        private byte[] Read(int count)
        {
            var buffer = new byte[count];
            Read(buffer);
            return buffer;
        }

        private void Read(byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int read = _stream.Read(buffer, done, buffer.Length - done);
                if (read <= 0) throw new EndOfStreamException();
                done += read;
            }
        }

        private void Send(uint transactionId, MessageType messageType, byte[] body)
        {
            var header = new HeaderPdu { TransactionId = transactionId, MessageType = messageType };
            var frame = new byte[header.FixLength + body.Length];
            body.CopyTo(frame, header.Encode(frame, 0));
            _stream.Write(frame, 0, frame.Length);
        }

        private static byte[] ExceptionBody(CommonErrorCode commonErrorCode, uint specificErrorCode)
        {
            var body = new byte[PduException.FixLength];
            PduException.Encode(body, 0, commonErrorCode, specificErrorCode);
            return body;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var stream = new MemoryStream();
            foreach (byte[] part in parts) stream.Write(part, 0, part.Length);
            return stream.ToArray();
        }

        #endregion
    }
}
