/*
 * Codes a nameplate response: a fixed count field followed by one coded block per NameplateEntry.
 * Decode reads only the count. Encode writes the count and then every entry, and checks the total
 * against the summed entry lengths, so each entry's Encode must write exactly its own CodingLen.
 */
using System;
using BelriNor.SiP.Client.Jobs;

namespace BelriNor.SiP.Internals.Pdu
{
    internal static class PduNameplateResponse
    {
        private static readonly int _fixLength = SiPCoding.CodingLen(typeof(UInt32));
        internal static int FixLength {
            get { return _fixLength; }
        }

        /// <summary>
        /// Sum of every entry's CodingLen; an empty array gives 0.
        /// </summary>
        internal static int NameplateEntriesLength(NameplateEntry[] nameplateEntries)
        {
            int length = 0;
            foreach (NameplateEntry nameplateEntry in nameplateEntries)
            {
                length += nameplateEntry.CodingLen();
            }
            return length;
        }

        internal static int Decode(byte[] buffer, int offset, out UInt32 length)
        {
            int len = 0;

            len += SiPCoding.Decode(buffer, offset + len, out length);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }

        internal static int Encode(byte[] buffer, int offset, NameplateEntry[] nameplateEntries)
        {
            int numberOfEntries = nameplateEntries.Length;
            int len = 0;

            // The count is written from an int, so the check below ties its coded width to the
            // UInt32 width behind FixLength.
            len += SiPCoding.Encode(numberOfEntries, buffer, offset + len);

            if (len != _fixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            foreach (NameplateEntry nameplateEntry in nameplateEntries)
            {
                len += nameplateEntry.Encode(buffer, offset + len);
            }

            // Example: two entries with CodingLen 10 and 12 and a 4-byte count must total 26; an
            // entry writing any other size throws here.
            if (len != NameplateEntriesLength(nameplateEntries) + FixLength) {
                throw new InvalidOperationException("length mismatch");
            }

            return len;
        }
    }
}
