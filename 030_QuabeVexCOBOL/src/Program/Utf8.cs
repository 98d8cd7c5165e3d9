namespace QuabeVex.COBOL.Program
{
    /// <summary>UTF-8 helpers for the dynamic-length and national moves.</summary>
    internal static class Utf8
    {
        /// <summary>
        /// The number of bytes of a UTF-8 character, by its first byte: 1 below 0xC0 (a stray
        /// continuation byte counts as one), 2 from 0xC0, 3 from 0xE0, 4 from 0xF0 (1 from 0xF8).
        /// </summary>
        internal static readonly byte[] Utf8CharLen = BuildCharLen();

        private static byte[] BuildCharLen()
        {
            byte[] len = new byte[256];
            for (int b = 0; b < 256; b++)
                len[b] = (byte)(b >= 0xF8 ? 1 : b >= 0xF0 ? 4 : b >= 0xE0 ? 3 : b >= 0xC0 ? 2 : 1);
            return len;
        }
    }
}
