/*
 * Holds one array dimension as an inclusive start and end index, and converts arrays of these
 * pairs to and from bytes through SiPCoding. In the byte form each dimension's start comes before
 * its end; decoding steps 4 bytes per index and encoding sizes 8 bytes per dimension.
 */
using System.Collections.Generic;

namespace BelriNor.SiP
{
    /// <summary>
    /// This is an immutable struct that hold information about dimensions of arrays.
    /// </summary>
    public struct SymbolDimensionDetails
    {
        public int StartIndex
        {
            get
            {
                return _startIndex;
            }
        }
        
        public int EndIndex
        {
            get
            {
                return _stopIndex;
            }
        }

        public SymbolDimensionDetails(int startIndex, int stopIndex)
        {
            _startIndex = startIndex;
            _stopIndex = stopIndex;
        }

        internal static SymbolDimensionDetails[] ParseFromByteArray(byte[] buffer, int offset)
        {
            List<SymbolDimensionDetails> result = new List<SymbolDimensionDetails>();
            int count = 0;
            int startIndex = -1;
            // Walks from offset to the end of the buffer, alternating between start and end. For
            // example, 16 bytes after offset give [s0,e0][s1,e1]; a final start with no end is
            // dropped.
            for (int i = offset; i < buffer.Length; i += 4)
            {
                if (count == 0)
                {
                    SiPCoding.Decode(buffer, i, out startIndex);
                    count++;
                }
                else
                {
                    int endIndex;
                    SiPCoding.Decode(buffer, i, out endIndex);
                    result.Add(new SymbolDimensionDetails(startIndex, endIndex));
                    count = 0;
                }
            }
            return result.ToArray();
        }

        internal static byte[] ParseToByteArray(SymbolDimensionDetails[] dimensionDetails)
        {
            // Two dimensions give a 16-byte buffer, and count advances by the number of bytes each
            // Encode returns.
            byte[] buffer = new byte[dimensionDetails.Length * 8];
            int count = 0;
            for (int i = 0; i < dimensionDetails.Length; i++)
            {
                count += SiPCoding.Encode(dimensionDetails[i].StartIndex, buffer, count);
                count += SiPCoding.Encode(dimensionDetails[i].EndIndex, buffer, count);
            }
            return buffer;
        }

        private readonly int _startIndex;
        private readonly int _stopIndex;
    }
}
