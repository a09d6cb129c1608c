using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelriNor.SiP.Internals.Pdu.Logic;

namespace BelriNor.SiP.Client.Jobs.LogicJobs
{
    /// <summary>
    /// Immutable pair of a symbol name and its type.
    /// </summary>
    public sealed class SymbolNode
    {
        #region Fields (2) 

        private SymbolNodeType _type;
        private string _name;

        #endregion Fields 

        #region Properties (2) 

        /// <summary>
        /// Type of the symbol
        /// </summary>
        public SymbolNodeType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Name of the symbol
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        #endregion Properties 

        #region Constructors (2) 

        private SymbolNode()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">The type of the sumbol</param>
        /// <param name="name">The name of the symbol</param>
        public SymbolNode(SymbolNodeType type, string name)
        {
            _type = type;
            _name = name;
        }

        #endregion Constructors 

        /// <summary>
        /// Parses a list of symbol nodes from bytes
        /// </summary>
        public static SymbolNode[] ParseFromBytes(byte[] bytes)
        {
            int firstElement = 0;
            List<SymbolNode> nodes = new List<SymbolNode>();
            while (firstElement < bytes.Length)
            {
                uint type, length;
                // parse the type and length 
                firstElement += PduAppsReadNodesResponse.DecodeTypeAndLength(bytes, firstElement, out type, out length);

                // Length is a byte count, not a character count, so multi-byte UTF-8 names decode
                // correctly.
                string name = Encoding.UTF8.GetString(bytes, firstElement, (Int32) length);
                firstElement += (Int32)length;
                SymbolNode node = new SymbolNode()
                {
                    _name = name,
                    _type = (SymbolNodeType)type
                };
                nodes.Add(node);
                // The loop does not run for an empty array, so it never reaches the decoder; the
                // check is after the add, so a trailing record that ends exactly at the array end
                // is kept.
                if (firstElement >= bytes.Length)
                {
                    break;
                }
            }

            return nodes.ToArray();
        }

        /// <summary>
        /// Serializes a list of symbol nodes to bytes
        /// </summary>
        public static byte[] ParseToBytes(SymbolNode[] nodes)
        {
            List<byte> data = new List<byte>();
            // A null array gives an empty byte array rather than an exception.
            if (nodes != null)
            {
                foreach (SymbolNode node in nodes)
                {
                    // Each record starts with a fixed-size header from the response PDU, followed
                    // directly by the UTF-8 name bytes, matching what ParseFromBytes reads.
                    byte[] rawType = new byte[PduAppsReadNodesResponse.FixLengthNodeTypeAndNameLength];
                    byte[] name = Encoding.UTF8.GetBytes(node.Name);
                    PduAppsReadNodesResponse.EncodeTypeAndLength(rawType, 0, (uint)node.Type, (uint)name.Length); 
                    data.AddRange(rawType);
                    data.AddRange(name);
                }
            }

            return data.ToArray();
        }

        /// <summary>
        /// Parse nodes to string format
        /// </summary>
        public static string ParseToString(SymbolNode[] nodes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (SymbolNode node in nodes)
            {
                sb.Append(node.Name);
                sb.Append(",");
                sb.Append(node.Type);
                sb.Append(",");
            }
            // Only the final separator is meant to go, but TrimEnd also strips commas at the end
            // of the last type text; a name containing a comma would shift every later field in
            // ParseFromString.
            return sb.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Parses nodes from string format
        /// </summary>
        public static SymbolNode[] ParseFromString(string nodesAsString)
        {
            string[] nodeElements = nodesAsString.Length == 0 ? new string[0] : nodesAsString.Split(',');
            List<SymbolNode> nodes = new List<SymbolNode>();
            // Elements are read in name,type pairs; an odd count makes i + 1 run past the array.
            for (int i = 0; i < nodeElements.Length; i += 2)
            {
                // Enum.Parse accepts the enum member name written by ParseToString and also plain
                // numbers.
                SymbolNode node = new SymbolNode((SymbolNodeType)Enum.Parse(typeof(SymbolNodeType), nodeElements[i + 1]), nodeElements[i]);
                nodes.Add(node);
            }
            return nodes.ToArray();
        }
    }
}
