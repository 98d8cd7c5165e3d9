using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// A file or directory name held in a COBOL data item: the bytes from an index up to a
    /// terminator (a space or a null, as the format says) or the end of the item, decoded in the
    /// run unit's code page. StoreFilename writes a name back into an item, space-filled.
    /// </summary>
    internal class FilenamePart
    {
        internal enum Format
        {
            AnyTerm,
            SpaceTerm,
            NullTerm
        }

        private static readonly byte[] anyTerminators = new byte[] { (byte)' ', 0 };
        private static readonly byte[] spaceTerminators = new byte[] { (byte)' ' };
        private static readonly byte[] nullTerminators = new byte[] { 0 };

        private readonly string name;

        internal FilenamePart(Reference caddress, int index, Format flags, int length, RunUnit runUnit)
        {
            name = Decode(caddress, index, length, Terminators(flags), runUnit);
        }

        internal FilenamePart(Reference caddress, int index, Format flags, RunUnit runUnit)
            : this(caddress, index, flags, caddress.Length - index, runUnit)
        {
        }

        internal FilenamePart(Reference caddress, int length, RunUnit runUnit)
            : this(caddress, 0, Format.AnyTerm, length, runUnit)
        {
        }

        internal FilenamePart(Reference caddress, RunUnit runUnit)
            : this(caddress, 0, Format.AnyTerm, caddress.Length, runUnit)
        {
        }

        internal FilenamePart(Reference caddress, int index, int length, RunUnit runUnit)
            : this(caddress, index, Format.AnyTerm, length, runUnit)
        {
        }

        internal FilenamePart(Reference caddress, int index, byte[] terminators, RunUnit runUnit)
        {
            name = Decode(caddress, index, caddress.Length - index, terminators ?? anyTerminators, runUnit);
        }

        /// <summary>The name, without its terminator.</summary>
        internal string Name
        {
            get { return name; }
        }

        internal int Length
        {
            get { return name.Length; }
        }

        public override string ToString()
        {
            return name;
        }

        private static byte[] Terminators(Format flags)
        {
            switch (flags)
            {
                case Format.SpaceTerm: return spaceTerminators;
                case Format.NullTerm: return nullTerminators;
                default: return anyTerminators;
            }
        }

        private static Encoding GetEncoding(RunUnit runUnit)
        {
            return (runUnit != null && runUnit.CurrentCodePage != null) ? runUnit.CurrentCodePage : CodePage.ANSI;
        }

        private static string Decode(Reference caddress, int index, int length, byte[] terminators, RunUnit runUnit)
        {
            if (caddress == null || caddress.Bytes == null || length <= 0)
                return string.Empty;
            byte[] bytes = caddress.Bytes;
            int start = caddress.Index + index;
            int end = start;
            int limit = Math.Min(start + length, bytes.Length);
            while (end < limit && Array.IndexOf(terminators, bytes[end]) < 0)
                end++;
            return GetEncoding(runUnit).GetString(bytes, start, end - start);
        }

        /// <summary>
        /// Writes the name into the item at index, in at most length bytes (-1: to the end of the
        /// item), and space-fills the rest. Slashes become backslashes when asked; a null follows
        /// the name when asked and room is left. Returns the length of the name stored, or 0 when
        /// it does not fit.
        /// </summary>
        internal static int StoreFilename(string name, Reference target, int index, int length, bool backslashes, bool nullTerminate, RunUnit runUnit)
        {
            if (length < 0)
                length = target.Length - index;
            if (backslashes)
                name = name.Replace('/', '\\');
            byte[] bytes = GetEncoding(runUnit).GetBytes(name);
            if (bytes.Length > length)
                return 0;
            Buffer.BlockCopy(bytes, 0, target.Bytes, target.Index + index, bytes.Length);
            for (int i = bytes.Length; i < length; i++)
                target.Bytes[target.Index + index + i] = (byte)' ';
            if (nullTerminate && bytes.Length < length)
                target.Bytes[target.Index + index + bytes.Length] = 0;
            return bytes.Length;
        }

        internal static bool IsValid(string name)
        {
            return IsValid(name, false);
        }

        /// <summary>
        /// A name is valid when it holds no character that a path may not hold; the wildcards
        /// '*' and '?' only when they are allowed.
        /// </summary>
        internal static bool IsValid(string name, bool allowWildcards)
        {
            if (name == null)
                return false;
            if (name.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            return allowWildcards || name.IndexOfAny(wildcards) < 0;
        }

        private static readonly char[] wildcards = new char[] { '*', '?' };
    }
}
