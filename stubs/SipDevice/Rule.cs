using System;
using System.Collections.Generic;

namespace SipDevice
{
    /// <summary>
    /// A data-file rule: when a client writes the trigger parameter with exactly the trigger value,
    /// or with bits that match the trigger's bit pattern, the listed parameters take the listed
    /// data, bits, another parameter's data or data status. It is how the stand-in shows a drive's
    /// reaction without computing one.
    /// </summary>
    internal sealed class Rule
    {
        internal uint Trigger;
        internal byte[] TriggerData;

        /// <summary>Set instead of TriggerData for a bit-pattern trigger.</summary>
        internal BitPattern TriggerBits;

        internal readonly List<Action> Effects = new List<Action>();

        /// <summary>Applies the rule if this write (old data before it) triggers it; the caller holds the store's lock.</summary>
        internal void Apply(uint eidn, byte[] data, byte[] old)
        {
            if (eidn != Trigger) return;
            if (TriggerBits != null)
            {
                if (!TriggerBits.Matches(data, old)) return;
            }
            else
            {
                if (data.Length != TriggerData.Length) return;
                for (int i = 0; i < data.Length; i++)
                    if (data[i] != TriggerData[i]) return;
            }
            foreach (Action effect in Effects) effect();
        }
    }

    /// <summary>
    /// Bit-pattern text as the library writes it: 0b, then one character a bit from the highest
    /// to bit 0 (dots are skipped): 0 and 1 fixed, X any, T (in a trigger) changed by this write.
    /// A pattern shorter than the data stands for its low bits.
    /// </summary>
    internal sealed class BitPattern
    {
        private readonly ulong _mask;
        private readonly ulong _bits;
        private readonly ulong _changed;

        internal BitPattern(string text)
        {
            if (!text.StartsWith("0b", StringComparison.Ordinal)) throw new FormatException("0b bit pattern expected: " + text);
            foreach (char c in text.Substring(2).Replace(".", string.Empty))
            {
                _mask <<= 1;
                _bits <<= 1;
                _changed <<= 1;
                switch (c)
                {
                    case '0': _mask |= 1; break;
                    case '1': _mask |= 1; _bits |= 1; break;
                    case 'T': _changed |= 1; break;
                    case 'X': break;
                    default: throw new FormatException("0, 1, X or T expected in " + text);
                }
            }
        }

        internal bool Matches(byte[] data, byte[] old)
        {
            ulong value = ToNumber(data);
            return (value & _mask) == _bits && ((value ^ ToNumber(old)) & _changed) == _changed;
        }

        /// <summary>The data with the pattern's 0 and 1 bits set, the others kept.</summary>
        internal byte[] SetBits(byte[] data)
        {
            ulong value = (ToNumber(data) & ~_mask) | _bits;
            var result = new byte[data.Length];
            for (int i = 0; i < result.Length && i < 8; i++) result[i] = (byte)(value >> (8 * i));
            return result;
        }

        /// <summary>The data's first 8 bytes as a little-endian number, as SiP codes them.</summary>
        private static ulong ToNumber(byte[] data)
        {
            ulong value = 0;
            for (int i = Math.Min(data.Length, 8) - 1; i >= 0; i--) value = (value << 8) | data[i];
            return value;
        }
    }
}
