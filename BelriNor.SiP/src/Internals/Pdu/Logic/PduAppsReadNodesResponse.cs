/*
 * Static helpers that read and write the pieces of a nodes-read response through SiPCoding: a node
 * count, each node's type and name length, and the node name. Every method returns the bytes
 * consumed or written, so the caller chains them by adding the result to its offset. The fixed
 * sizes are computed once from the coding lengths of UInt32.
 */
using System;

namespace BelriNor.SiP.Internals.Pdu.Logic
{
	internal class PduAppsReadNodesResponse
	{
		private static readonly int FixLengthNumOfNodesConst
			= SiPCoding.CodingLen(typeof(UInt32));

		/// <summary>
		/// Type and name length are two consecutive UInt32 values, so this is twice the UInt32
		/// coding length.
		/// </summary>
		private static readonly int FixLengthNodeTypeAndNameLengthConst
			= SiPCoding.CodingLen(typeof(UInt32))
			+ SiPCoding.CodingLen(typeof(UInt32));

		internal static int FixLengthNumOfNodes
		{
			get { return FixLengthNumOfNodesConst; }
		}

		internal static int FixLengthNodeTypeAndNameLength
		{
			get { return FixLengthNodeTypeAndNameLengthConst; }
		}

		/// <summary>
		/// Name reads are bounded by numBytes, which normally comes from the length decoded by
		/// DecodeTypeAndLength.
		/// </summary>
		internal static int DecodeName(byte[] buffer, int offset, int numBytes, out string name)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, numBytes, out name);
			return offs;
		}

		internal static int EncodeName(byte[] buffer, int offset, int numBytes, string name)
		{
			var offs = 0;
			offs += SiPCoding.Encode(name, buffer, offset + offs, numBytes);
			return offs;
		}
		/// <summary>
		/// This is the only decoder here that checks its size. Any byte count other than one UInt32
		/// throws InvalidOperationException.
		/// </summary>
		internal static int DecodeNodeCount(byte[] buffer, int offset, out UInt32 nodes)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, out nodes);
			if (offs != FixLengthNumOfNodes)
			{
				throw new InvalidOperationException("length mismatch");
			}
			return offs;
		}

		internal static int EncodeNodeCount(byte[] buffer, int offset, UInt32 nodesCount)
		{
			var offs = 0;
			offs += SiPCoding.Encode(nodesCount, buffer, offset + offs);
			return offs;
		}
		/// <summary>
		/// Type comes before length, the same order EncodeTypeAndLength writes. No size check is
		/// done here.
		/// </summary>
		internal static int DecodeTypeAndLength(byte[] buffer, int offset, out UInt32 type, out UInt32 length)
		{
			var offs = 0;
			offs += SiPCoding.Decode(buffer, offset + offs, out type);
			offs += SiPCoding.Decode(buffer, offset + offs, out length);
			return offs;
		}

		internal static int EncodeTypeAndLength(byte[] buffer, int offset, UInt32 type, UInt32 length)
		{
			var offs = 0;
			offs += SiPCoding.Encode(type, buffer, offset + offs);
			offs += SiPCoding.Encode(length, buffer, offset + offs);
			return offs;
		}
	}
}
