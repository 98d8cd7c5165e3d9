using System;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// CBL_STRING_CONVERT: converts text between encodings: 0 the run unit's code page, 1 UTF-16
    /// (national, little-endian), 2 UTF-16 big-endian (portable national), 3 UTF-8.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class StringAPI
    {
        private const int InvalidEncoding = 1;
        private const int TargetTooSmall = 2;

        /// <summary>
        /// Converts sourceLength bytes of the source to the target; targetLength (4 bytes COMP-X)
        /// gives the room in the target and gets back the number of bytes written. The position
        /// item (4 bytes COMP-X) gets the number of source bytes converted. Returns 0, 1 for an
        /// unknown encoding, 2 when the result does not fit (the target then holds what fits).
        /// </summary>
        [Callable]
        public static int CBL_STRING_CONVERT(Reference source, uint sourceLength, uint sourceEncoding,
            Reference target, Reference targetLength, uint targetEncoding, uint flags, Reference position)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            Encoding from = GetEncoding(sourceEncoding, runUnit);
            Encoding to = GetEncoding(targetEncoding, runUnit);
            if (from == null || to == null)
                return InvalidEncoding;
            byte[] converted = to.GetBytes(from.GetString(source.Bytes, source.Index, (int)sourceLength));
            int room = (int)targetLength.Get4CompX();
            int count = Math.Min(room, converted.Length);
            Buffer.BlockCopy(converted, 0, target.Bytes, target.Index, count);
            targetLength.Put4CompX((uint)count);
            if (position != null && !position.IsNull)
                position.Put4CompX(count == converted.Length ? sourceLength : 0u);
            return count == converted.Length ? 0 : TargetTooSmall;
        }

        private static Encoding GetEncoding(uint encoding, RunUnit runUnit)
        {
            switch (encoding)
            {
                case 0: return runUnit.CurrentCodePage ?? CodePage.ANSI;
                case 1: return National.GetUnicode(false);
                case 2: return National.GetUnicode(true);
                case 3: return new UTF8Encoding(false);
                default: return null;
            }
        }
    }
}
