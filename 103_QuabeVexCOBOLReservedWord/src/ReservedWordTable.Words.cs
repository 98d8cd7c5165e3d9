using System;
using System.Text;

namespace QuabeVex.COBOL.ReservedWord
{
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

    /// <summary>
    /// The hashed word table in the literal pool and its lookup. The table is built from the token
    /// enumeration (the word is the token name without "TK__", with hyphens for underscores).
    /// Layout of the pool, all numbers big-endian as COMP-X:
    ///   bytes 0 .. 4*BucketCount-1: one 4-byte offset a bucket to its first entry (0 = empty);
    ///   each entry: next entry offset (4), token (2), dialect flags (4), MF level (1), length (1),
    ///   then the upper-case word.
    /// A word is allowed when it shares a dialect flag with the caller's dialect or when its MF level
    /// is no higher than the caller's level, as 079's Dialect.IsAllowedByDialect decides.
    /// </summary>
    public partial class ReservedWordTable
    {
        private const int BucketCount = 1021;
        private const int EntryHeader = 12;

        [EntryPointAttribute]
        public virtual uint LookupWordDialect( string g
          , uint h, uint j
          ) // PROCEDURE DIVISION USING BY VALUE g h j RETURNING token
        {
            RunUnitThread t = default(RunUnitThread);
            try {
            t = Control.ProgramEnter(typeof( ReservedWordTable ).TypeHandle, this);
            if( g == null || g.Length == 0 || g.Length > 128 ) {
                return 0U;
            }
            byte[] word = Encoding.ASCII.GetBytes(g.ToUpperInvariant());
            uint i = GetHashValue(new Reference(word), (uint)word.Length) % BucketCount;
            int entry = (int)Load32(_MF_LITBLOCK, (int)i * 4);
            while( entry != 0 ) {
                int len = _MF_LITBLOCK[entry + 11];
                if( len == word.Length && SameBytes(_MF_LITBLOCK, entry + EntryHeader, word) ) {
                    uint dialect = Load32(_MF_LITBLOCK, entry + 6);
                    uint level = _MF_LITBLOCK[entry + 10];
                    if( (dialect & h) != 0 || level <= j ) {
                        return (uint)(_MF_LITBLOCK[entry + 4] << 8 | _MF_LITBLOCK[entry + 5]);
                    }
                    return 0U;
                }
                entry = (int)Load32(_MF_LITBLOCK, entry);
            }
            return 0U;
            } finally { Control.ProgramExit(t); }
        }

        private static byte[] AllocateLiterals(int size)
        {
            byte[] pool = new byte[size];
            int next = BucketCount * 4;
            foreach( string name in Enum.GetNames(typeof(CobolToken)) ) {
                uint token = (uint)(int)Enum.Parse(typeof(CobolToken), name);
                uint dialect;
                uint level;
                if( !IsWordToken(name, token, out dialect, out level) ) {
                    continue;
                }
                byte[] word = Encoding.ASCII.GetBytes(name.Substring(4).Replace('_', '-'));
                uint bucket = HashBytes(word, (uint)word.Length) % BucketCount;
                // Entries go to the front of their bucket's chain.
                Store32(pool, next, Load32(pool, (int)bucket * 4));
                Store32(pool, (int)bucket * 4, (uint)next);
                pool[next + 4] = (byte)(token >> 8);
                pool[next + 5] = (byte)token;
                Store32(pool, next + 6, dialect);
                pool[next + 10] = (byte)level;
                pool[next + 11] = (byte)word.Length;
                Buffer.BlockCopy(word, 0, pool, next + EntryHeader, word.Length);
                next += EntryHeader + word.Length;
            }
            return pool;
        }

        /// <summary>
        /// Words are the TK__ tokens of the reserved range (below 0xF000), the context words (group
        /// 0xF3) and the CICS words (0xFF01). Range markers (..._FIRST, ..._LAST, TK__FIRST_...,
        /// TK__MAX_FIG_CON, TK__GROUP_MASK) and the BINARY2 token, which 079 never registers, are not.
        /// Context and CICS words carry only the context flag and the highest MF level.
        /// </summary>
        private static bool IsWordToken(string name, uint token, out uint dialect, out uint level)
        {
            dialect = unchecked((uint)CobolDialect.RSV_ALL) & ~(uint)CobolDialect.RSV_CONTEXT;
            level = 0U;
            if( !name.StartsWith("TK__", StringComparison.Ordinal) || token == 0U
                || name.EndsWith("_FIRST", StringComparison.Ordinal) || name.EndsWith("_LAST", StringComparison.Ordinal)
                || name.StartsWith("TK__FIRST_", StringComparison.Ordinal) || name.StartsWith("TK__LAST_", StringComparison.Ordinal)
                || name == "TK__MAX_FIG_CON" || name == "TK__GROUP_MASK" || token == (uint)CobolToken.TK__BINARY2 ) {
                return false;
            }
            if( token < 0xF000U ) {
                return true;
            }
            if( (token >> 8) == 0xF3U && token != (uint)CobolToken.TK__CONTEXT || token == (uint)CobolToken.TK__CICS_RSV ) {
                dialect = (uint)CobolDialect.RSV_CONTEXT;
                level = (uint)Dialect.MAX_MF_LEVEL;
                return true;
            }
            return false;
        }

        /// <summary>The same hash as GetHashValue, for building the table before any program runs.</summary>
        private static uint HashBytes(byte[] k, uint g)
        {
            uint i = k[0];
            for( uint h = 2U; h <= g; h++ ) {
                i = unchecked(i * 11U + k[h - 1]);
            }
            return i;
        }

        private static bool SameBytes(byte[] pool, int offset, byte[] word)
        {
            for( int n = 0; n < word.Length; n++ ) {
                if( pool[offset + n] != word[n] ) {
                    return false;
                }
            }
            return true;
        }

        private static uint Load32(byte[] b, int o)
        {
            return (uint)(b[o] << 24 | b[o + 1] << 16 | b[o + 2] << 8 | b[o + 3]);
        }

        private static void Store32(byte[] b, int o, uint v)
        {
            b[o] = (byte)(v >> 24);
            b[o + 1] = (byte)(v >> 16);
            b[o + 2] = (byte)(v >> 8);
            b[o + 3] = (byte)v;
        }
    }
}
