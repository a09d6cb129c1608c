namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// Reads a bit field out of a word: the bits lowBit..highBit (inclusive), shifted down to bit 0.
    /// </summary>
    internal static class BitFieldExtensions
    {
        internal static uint GetMaskedNumber(this ushort value, int lowBit, int highBit)
        {
            return GetMaskedNumber((uint)value, lowBit, highBit);
        }

        internal static uint GetMaskedNumber(this uint value, int lowBit, int highBit)
        {
            ulong mask = (1UL << (highBit - lowBit + 1)) - 1;
            return (uint)((value >> lowBit) & mask);
        }
    }
}
