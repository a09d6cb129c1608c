using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BelriNor.SiP;
using BelriNor.SiP.Client.Jobs.LogicJobs;

namespace SipDevice
{
    /// <summary>
    /// Part of the drive stand-in: the logic program's application names and symbols as the data
    /// file gives them (keywords application and symbol, see the header of parameters.txt). Each
    /// symbol keeps its type, access, type size, array dimensions and its data in the wire form;
    /// the dotted names make the node tree. Reads and writes take a whole symbol or one element,
    /// name[i] or name[i,j]; the caller holds the store's lock.
    /// </summary>
    internal sealed class SymbolTable
    {
        internal const uint Undefined = 0x1001;
        internal const uint NoNode = 0x1003;
        internal const uint IsBranch = 0x1004;
        internal const uint NotReadable = 0x2003;
        internal const uint NotWritable = 0x2004;
        internal const uint SizeMismatch = 0x2005;

        private const ushort Read = 1;
        private const ushort Write = 2;

        internal readonly List<string> Applications = new List<string>();
        private readonly List<Symbol> _symbols = new List<Symbol>();

        internal sealed class Symbol
        {
            internal string Name;
            internal ushort Type;
            internal ushort Access;
            internal uint TypeSize;

            /// <summary>Bytes of one element: the type size, for strings times their characters.</summary>
            internal int Width;

            internal SymbolDimensionDetails[] Dimensions;
            internal byte[] Data;

            internal bool Readable { get { return (Access & Read) != 0; } }
            internal bool Writable { get { return (Access & Write) != 0; } }
        }

        /// <summary>NAME TYPE ACCESS SIZE DIMS VALUES, e.g. "Application.Main.speed 6 3 4 - 12.5".</summary>
        internal void Add(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 6, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 6) throw new FormatException("symbol = NAME TYPE ACCESS SIZE DIMS VALUES expected");
            var symbol = new Symbol { Name = words[0], Type = ushort.Parse(words[1]), Access = ushort.Parse(words[2]) };
            string[] size = words[3].Split('*');
            symbol.TypeSize = uint.Parse(size[0]);
            symbol.Width = (int)symbol.TypeSize * (size.Length > 1 ? int.Parse(size[1]) : 1);
            var dimensions = new List<SymbolDimensionDetails>();
            if (words[4] != "-")
            {
                foreach (string range in words[4].Split(','))
                {
                    int dots = range.IndexOf("..", StringComparison.Ordinal);
                    dimensions.Add(new SymbolDimensionDetails(int.Parse(range.Substring(0, dots)), int.Parse(range.Substring(dots + 2))));
                }
            }
            symbol.Dimensions = dimensions.ToArray();
            bool text = symbol.Type == (ushort)SymbolTypeDispayFormat.String || symbol.Type == (ushort)SymbolTypeDispayFormat.StringAnscii
                        || symbol.Type == (ushort)SymbolTypeDispayFormat.StringWstring;
            string[] values = text ? words[5].Split(';') : words[5].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int count = SymbolDescription.GetTotalElememtsInArray(symbol.Dimensions);
            if (values.Length != count) throw new FormatException(count + " values expected for " + symbol.Name);
            symbol.Data = new byte[count * symbol.Width];
            for (int i = 0; i < count; i++) Encode(symbol, values[i].Trim(), i * symbol.Width);
            _symbols.Add(symbol);
        }

        /// <summary>Display text of one element into its bytes, little-endian as SiP codes numbers.</summary>
        private static void Encode(Symbol symbol, string value, int offset)
        {
            byte[] bytes;
            switch ((SymbolTypeDispayFormat)symbol.Type)
            {
                case SymbolTypeDispayFormat.BinaryNumberBinary:
                    bytes = new[] { bool.Parse(value) ? (byte)1 : (byte)0 };
                    break;
                case SymbolTypeDispayFormat.IntegerSignedDecimal:
                    bytes = BitConverter.GetBytes(long.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case SymbolTypeDispayFormat.FloatingPointNumber:
                    double number = double.Parse(value, CultureInfo.InvariantCulture);
                    bytes = symbol.TypeSize == 4 ? BitConverter.GetBytes((float)number) : BitConverter.GetBytes(number);
                    break;
                case SymbolTypeDispayFormat.String:
                case SymbolTypeDispayFormat.StringAnscii:
                case SymbolTypeDispayFormat.StringWstring:
                    bytes = symbol.TypeSize == 2 ? Encoding.Unicode.GetBytes(value) : Encoding.ASCII.GetBytes(value);
                    if (bytes.Length >= symbol.Width) throw new FormatException("text longer than " + symbol.Name + " holds");
                    break;
                case SymbolTypeDispayFormat.UnsignedIntegerUnsignedDecimal:
                case SymbolTypeDispayFormat.UnsignedIntegerHexadecimal:
                case SymbolTypeDispayFormat.DateAndTime:
                case SymbolTypeDispayFormat.Time:
                    bytes = BitConverter.GetBytes(value.StartsWith("0x", StringComparison.Ordinal)
                        ? ulong.Parse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                        : ulong.Parse(value, CultureInfo.InvariantCulture));
                    break;
                default:
                    throw new FormatException("symbol type " + symbol.Type + " is not served");
            }
            Array.Copy(bytes, 0, symbol.Data, offset, Math.Min(bytes.Length, symbol.Width));
        }

        /// <summary>
        /// The symbol a name or element name (name[i], name[i,j]) stands for, and the bytes it
        /// covers; unknown names, indexes outside the dimensions and branches are refused.
        /// </summary>
        internal Symbol Find(string name, out int offset, out int length)
        {
            int bracket = name.IndexOf('[');
            string symbolName = bracket < 0 ? name : name.Substring(0, bracket);
            Symbol symbol = _symbols.Find(s => s.Name == symbolName);
            if (symbol == null)
            {
                if (bracket < 0 && _symbols.Exists(s => s.Name.StartsWith(name + ".", StringComparison.Ordinal))) throw new Session.Refused(IsBranch);
                throw new Session.Refused(Undefined);
            }
            offset = 0;
            length = symbol.Data.Length;
            if (bracket < 0) return symbol;

            string[] indexes = name.Substring(bracket + 1).TrimEnd(']').Split(',');
            if (indexes.Length != symbol.Dimensions.Length) throw new Session.Refused(Undefined);
            int element = 0;
            for (int i = 0; i < indexes.Length; i++)
            {
                int index;
                SymbolDimensionDetails dimension = symbol.Dimensions[i];
                if (!int.TryParse(indexes[i], out index) || index < dimension.StartIndex || index > dimension.EndIndex)
                    throw new Session.Refused(Undefined);
                element = element * (dimension.EndIndex - dimension.StartIndex + 1) + index - dimension.StartIndex;
            }
            offset = element * symbol.Width;
            length = symbol.Width;
            return symbol;
        }

        /// <summary>
        /// The nodes one level below a path ("" for the top): a name part with more parts behind it
        /// is a branch, the last part a leaf or, for an array, an array node.
        /// </summary>
        internal List<SymbolNode> Nodes(string path)
        {
            string prefix = path.Length == 0 ? string.Empty : path + ".";
            var nodes = new List<SymbolNode>();
            foreach (Symbol symbol in _symbols)
            {
                if (!symbol.Name.StartsWith(prefix, StringComparison.Ordinal)) continue;
                string rest = symbol.Name.Substring(prefix.Length);
                int dot = rest.IndexOf('.');
                string part = dot < 0 ? rest : rest.Substring(0, dot);
                if (nodes.Exists(n => n.Name == part)) continue;
                SymbolNodeType type = dot >= 0 ? SymbolNodeType.Branch
                    : symbol.Dimensions.Length > 0 ? SymbolNodeType.Array : SymbolNodeType.Leafe;
                nodes.Add(new SymbolNode(type, part));
            }
            if (nodes.Count == 0) throw new Session.Refused(NoNode);
            return nodes;
        }
    }
}
