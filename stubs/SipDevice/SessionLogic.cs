/*
 * Answers the logic requests of the drive imitation from the device's symbol table.
 * AddLogicServices puts one handler per message type into _services, and each handler reads its
 * request body with Read and returns the response body. Symbol reads decode the name, then find
 * the symbol and build the answer while holding the lock on the device's parameters. A name
 * containing '[' counts as an element, and an element's answers list no dimensions. Writes take
 * the same lock before checking and copying.
 */
using System.Collections.Generic;
using System.Text;
using BelriNor.SiP;
using BelriNor.SiP.Client.Jobs.LogicJobs;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace SipDevice
{
    /// <summary>
    /// Part of the drive stand-in: the logic messages (131-141), answered from the symbol table
    /// of the data file. Symbol requests carry a symbol length, the slave index (not looked at:
    /// one axis) and the name; reads of data need read access, writes write access and exactly
    /// the length of the symbol or element they write.
    /// </summary>
    internal sealed partial class Session
    {
        private void AddLogicServices()
        {
            _services.Add(MessageType.ReadSymbolDescription, () => ReadSymbol(SymbolDescription));
            _services.Add(MessageType.ReadSymbolData, () => ReadSymbol(SymbolData));
            _services.Add(MessageType.ReadSymbolEverything, () => ReadSymbol(SymbolEverything));
            _services.Add(MessageType.ReadApplications, ReadApplications);
            _services.Add(MessageType.ReadNodes, ReadNodes);
            _services.Add(MessageType.WriteSymbolData, WriteSymbolData);
        }

        private SymbolTable Symbols
        {
            get { return _device.Identity.Symbols; }
        }

        private delegate byte[] SymbolAnswer(SymbolTable.Symbol symbol, int offset, int length, bool element);

        /// <summary>Type, access, type size and dimensions; an element has none.</summary>
        private static byte[] SymbolDescription(SymbolTable.Symbol symbol, int offset, int length, bool element)
        {
            SymbolDimensionDetails[] dimensions = element ? new SymbolDimensionDetails[0] : symbol.Dimensions;
            var body = new byte[PduVarReadDescriptionResponse.FixLength + 8 * dimensions.Length];
            PduVarReadDescriptionResponse.Encode(body, 0, symbol.Type, symbol.Access, symbol.TypeSize, (uint)dimensions.Length);
            PduVarReadDescriptionResponse.EncodeDimensionDetails(body, PduVarReadDescriptionResponse.FixLength, dimensions);
            return body;
        }

        private static byte[] SymbolData(SymbolTable.Symbol symbol, int offset, int length, bool element)
        {
            if (!symbol.Readable) throw new Refused(SymbolTable.NotReadable);
            var body = new byte[PduVarReadDataResponse.FixLength + length];
            int position = SiPCoding.Encode((uint)length, body, 0);
            System.Array.Copy(symbol.Data, offset, body, position, length);
            return body;
        }

        /// <summary>The description's fixed part, the data length, the dimensions, then the data.</summary>
        private static byte[] SymbolEverything(SymbolTable.Symbol symbol, int offset, int length, bool element)
        {
            if (!symbol.Readable) throw new Refused(SymbolTable.NotReadable);
            SymbolDimensionDetails[] dimensions = element ? new SymbolDimensionDetails[0] : symbol.Dimensions;
            int fixLength = PduVarReadEverythingResponse.FixLength;
            var body = new byte[fixLength + 8 * dimensions.Length + length];
            PduVarReadEverythingResponse.Encode(body, 0, symbol.Type, symbol.Access, symbol.TypeSize, (uint)dimensions.Length, (uint)length);
            PduVarReadDescriptionResponse.EncodeDimensionDetails(body, fixLength, dimensions);
            System.Array.Copy(symbol.Data, offset, body, fixLength + 8 * dimensions.Length, length);
            return body;
        }

        private byte[] ReadSymbol(SymbolAnswer answer)
        {
            string name = ReadSymbolRequest();
            lock (_device.Parameters)
            {
                int offset, length;
                SymbolTable.Symbol symbol = Symbols.Find(name, out offset, out length);
                return answer(symbol, offset, length, name.IndexOf('[') >= 0);
            }
        }

        /// <summary>Symbol length, slave index, then the name (ReadNodes asks in the same layout).</summary>
        private string ReadSymbolRequest()
        {
            var request = new PduVarReadRequest();
            request.DecodeSlaveIndexAndLength(Read(request.FixLength), 0);
            request.DecodeSymbolName(Read(request.SymbolLength), 0);
            return request.SymbolName ?? string.Empty;
        }

        private byte[] ReadApplications()
        {
            new PduAppsReadRequest().Decode(Read(new PduAppsReadRequest().FixLength), 0);
            var body = new List<byte>(System.BitConverter.GetBytes((uint)Symbols.Applications.Count));
            foreach (string application in Symbols.Applications)
            {
                byte[] name = Encoding.UTF8.GetBytes(application);
                body.AddRange(System.BitConverter.GetBytes((uint)name.Length));
                body.AddRange(name);
            }
            return body.ToArray();
        }

        private byte[] ReadNodes()
        {
            string path = ReadSymbolRequest();
            List<SymbolNode> nodes;
            lock (_device.Parameters)
            {
                nodes = Symbols.Nodes(path);
            }
            var body = new byte[PduAppsReadNodesResponse.FixLengthNumOfNodes];
            PduAppsReadNodesResponse.EncodeNodeCount(body, 0, (uint)nodes.Count);
            return Concat(body, SymbolNode.ParseToBytes(nodes.ToArray()));
        }

        private byte[] WriteSymbolData()
        {
            ushort slaveIndex, symbolLength;
            PduVarWriteDataRequest.DecodeSlaveIndexAndSymbolLength(Read(PduVarWriteDataRequest.FixLength), 0, out slaveIndex, out symbolLength);
            string name;
            SiPCoding.Decode(Read(symbolLength), 0, symbolLength, out name);
            uint dataLength;
            SiPCoding.Decode(Read(4), 0, out dataLength);
            byte[] data = Read((int)dataLength);
            lock (_device.Parameters)
            {
                int offset, length;
                SymbolTable.Symbol symbol = Symbols.Find(name, out offset, out length);
                if (!symbol.Writable) throw new Refused(SymbolTable.NotWritable);
                if (data.Length != length) throw new Refused(SymbolTable.SizeMismatch);
                data.CopyTo(symbol.Data, offset);
            }
            return Empty;
        }
    }
}
