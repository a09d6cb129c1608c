using System.Text;

namespace BelriNor.SiP.Internals
{
    /// <summary>
    /// Formats raw bytes for the log as a hex dump.
    /// </summary>
    internal static class FormatConverter
    {
        /// <summary>
        /// Appends count bytes from offset as two hex digits each, separated by blanks, with a line
        /// break after every bytesPerLine bytes. At most maxBytes are shown; the rest is marked with
        /// "...".
        /// </summary>
        internal static void BytesToStringBuilder(StringBuilder sb, byte[] buffer, int offset, int count,
            int maxBytes = 256, int bytesPerLine = 16)
        {
            for (int i = 0; i < count && i < maxBytes; i++)
            {
                if (i > 0) sb.Append(i % bytesPerLine == 0 ? "\n" : " ");
                sb.AppendFormat("{0:X2}", buffer[offset + i]);
            }
            if (count > maxBytes) sb.Append(" ...");
        }
    }
}
