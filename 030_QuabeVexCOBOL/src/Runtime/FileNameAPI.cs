using System;
using System.IO;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// File-name routines: split a name into path, base name and extension, join the parts
    /// back, convert a name to this platform's form and make a temporary file name.
    /// The split/join parameter block (all COMP-X, big-endian) is: 0 parameter length, 2 flags,
    /// 4/6 path offset (1-based) and length,
    /// 8/10 base name offset and length, 12/14 extension offset and length, 16 total length,
    /// 18 split buffer length, 20 join buffer length, 22 length of the first path component.
    /// A buffer length of 0 means the whole data item; a name ends at a null or at trailing spaces.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class FileNameAPI
    {
        private static readonly char[] separators = new char[] { '/', '\\' };

        [Callable]
        public static int CBL_SPLIT_FILENAME(Reference splitParams, Reference splitBuffer)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            int bufferLength = splitParams.Get2CompX(18);
            string name = NameIn(splitBuffer, 0, bufferLength == 0 ? splitBuffer.Length : bufferLength, runUnit);
            int pathLength = name.LastIndexOfAny(separators) + 1;
            if (pathLength == 0 && name.Length >= 2 && name[1] == ':')
                pathLength = 2;
            int dot = name.LastIndexOf('.');
            if (dot <= pathLength)
                dot = -1;   // no extension; a leading dot belongs to the base name
            int baseLength = (dot < 0 ? name.Length : dot) - pathLength;
            int extLength = dot < 0 ? 0 : name.Length - dot - 1;
            int first = name.IndexOfAny(separators);
            splitParams.Put2CompX(4, 1);
            splitParams.Put2CompX(6, (ushort)pathLength);
            splitParams.Put2CompX(8, (ushort)(pathLength + 1));
            splitParams.Put2CompX(10, (ushort)baseLength);
            splitParams.Put2CompX(12, (ushort)(dot < 0 ? name.Length + 1 : dot + 2));
            splitParams.Put2CompX(14, (ushort)extLength);
            splitParams.Put2CompX(16, (ushort)name.Length);
            splitParams.Put2CompX(22, (ushort)(first < 0 ? name.Length : first));
            return 0;
        }

        /// <summary>
        /// Joins the path, base name and extension (each taken from its item at the offset and
        /// length of the parameter block) into the join buffer. A length of 0 with an offset is an
        /// empty part, as the split gives for a part the name does not have (a name without a
        /// directory has path offset 1, length 0); an offset and length of 0 take the item up to
        /// its end. Returns 0, or 4 when the name does not fit.
        /// </summary>
        [Callable]
        public static int CBL_JOIN_FILENAME(Reference joinParams, Reference joinBuffer, Reference path, Reference basename, Reference extension)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            string pathPart = Part(joinParams, 4, path, runUnit);
            string basePart = Part(joinParams, 8, basename, runUnit);
            string extPart = Part(joinParams, 12, extension, runUnit);
            string name = pathPart;
            if (name.Length > 0 && name.IndexOfAny(separators, name.Length - 1) < 0 && !name.EndsWith(":"))
                name += Path.DirectorySeparatorChar;
            name += basePart;
            if (extPart.Length > 0)
                name += "." + extPart;
            int bufferLength = joinParams.Get2CompX(20);
            if (bufferLength == 0)
                bufferLength = joinBuffer.Length;
            joinParams.Put2CompX(16, (ushort)name.Length);
            if (FilenamePart.StoreFilename(name, joinBuffer, 0, bufferLength, false, false, runUnit) == 0 && name.Length > 0)
                return 4;
            return 0;
        }

        /// <summary>
        /// Converts the name in the source (sourceLength bytes) to this platform's form (its
        /// directory separator) in the target (targetLength bytes, space-filled; with flags 0 a NUL
        /// follows the name). Returns 1 when the name does not fit, else 0, or with flags 1 the
        /// converted name's length. With flags 8 it only scans: the target holds targetLength
        /// delimiter bytes, and the result is the length of the name in the source up to the first.
        /// </summary>
        [Callable]
        public static int CBL_FILENAME_CONVERT(ref byte flags, Reference source, Reference target, uint sourceLength, uint targetLength)
        {
            if ((flags & 8) != 0)
            {
                int length = 0;
                while (length < sourceLength && Array.IndexOf(target.Bytes, source.Bytes[source.Index + length], target.Index, (int)targetLength) < 0)
                    length++;
                return length;
            }
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            string name = NameIn(source, 0, (int)sourceLength, runUnit);
            name = name.Replace(Path.DirectorySeparatorChar == '/' ? '\\' : '/', Path.DirectorySeparatorChar);
            int stored = FilenamePart.StoreFilename(name, target, 0, (int)targetLength, false, (flags & 1) == 0, runUnit);
            if (stored == 0 && name.Length > 0)
                return 1;
            return (flags & 1) != 0 ? stored : 0;
        }

        /// <summary>A new unique file name in the temporary directory, space-filled; 0, or 1 when it does not fit.</summary>
        [Callable]
        public static int mF_tmpfilename(Reference buffer)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            string name = Path.Combine(RuntimePlatform.GetTempPath(), "MF" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant() + ".TMP");
            return FilenamePart.StoreFilename(name, buffer, 0, -1, false, false, runUnit) == 0 ? 1 : 0;
        }

        private static string Part(Reference joinParams, int at, Reference item, RunUnit runUnit)
        {
            int offset = joinParams.Get2CompX(at);
            int length = joinParams.Get2CompX(at + 2);
            int start = offset == 0 ? 0 : offset - 1;
            if (length == 0 && offset != 0)
                return "";
            return NameIn(item, start, length == 0 ? item.Length - start : length, runUnit).TrimEnd(' ');
        }

        private static string NameIn(Reference item, int start, int length, RunUnit runUnit)
        {
            return new FilenamePart(item, start, FilenamePart.Format.NullTerm, Math.Min(length, item.Length - start), runUnit).Name.TrimEnd(' ');
        }
    }
}
