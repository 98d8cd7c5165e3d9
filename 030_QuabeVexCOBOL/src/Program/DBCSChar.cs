using System;
using System.Text;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Double-byte (DBCS) characters in the ANSI code page of the process: lead bytes, the
    /// double-byte space and the double-byte form of single-byte characters.
    /// </summary>
    [CLSCompliant(false)]
    public static class DBCSChar
    {
        private const int ShiftJisCodePage = 932;

        private static readonly Encoding Dbcs = EncodingMF.Default;

        /// <summary>True when the code page is a double-byte one (932, 936, 949, 950).</summary>
        public static bool DbcsEnabled
        {
            get { return Dbcs.CodePage == ShiftJisCodePage || Dbcs.CodePage == 936 || Dbcs.CodePage == 949 || Dbcs.CodePage == 950; }
        }

        public static bool IsShiftJis()
        {
            return Dbcs.CodePage == ShiftJisCodePage;
        }

        /// <summary>Character coding of the run-time system: 0 (ASCII).</summary>
        public static int GetCharCoding()
        {
            return 0;
        }

        /// <summary>The double-byte space: the code page's ideographic space when isDbspace, else two spaces.</summary>
        public static byte[] GetSpace(bool isDbspace)
        {
            if (isDbspace && DbcsEnabled)
            {
                byte[] b = Dbcs.GetBytes("\u3000");
                if (b.Length == 2) return b;
            }
            return new byte[] { 0x20, 0x20 };
        }

        /// <summary>True when b[index] starts a double-byte character.</summary>
        public static bool IsFirstDBCS(byte[] b, int index, RunUnit runUnit)
        {
            if (!DbcsEnabled || b[index] < 0x80)
            {
                return false;
            }
            if (IsShiftJis())
            {
                byte c = b[index];
                return (c >= 0x81 && c <= 0x9F) || (c >= 0xE0 && c <= 0xFC);
            }
            return b[index] >= 0x81 && b[index] <= 0xFE;
        }

        /// <summary>Bytes (1 or 2) of the character at b[index]; len is the room left.</summary>
        public static int GetCharSize(byte[] b, int index, int len, RunUnit runUnit)
        {
            return (len > 1 && IsFirstDBCS(b, index, runUnit)) ? 2 : 1;
        }

        /// <summary>The double-byte (full-width) form of a single-byte character.</summary>
        public static byte[] GetDBChar(int c, bool isDbspace)
        {
            if (c == 0x20)
            {
                return GetSpace(isDbspace);
            }
            if (DbcsEnabled && c > 0x20 && c < 0x7F)
            {
                byte[] b = Dbcs.GetBytes(new[] { (char)(c + 0xFEE0) });
                if (b.Length == 2) return b;
            }
            return new byte[] { 0x00, (byte)c };
        }
    }
}
