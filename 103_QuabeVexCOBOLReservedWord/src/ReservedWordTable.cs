using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.ReservedWord
{
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

    [DebugIDYFileAttribute(@"d:\packages\pkg_7543\bln_8\DNIDE\studio\core\src\QuabeVex.COBOL.Editor\QuabeVex.COBOL.Editor.Rsv\..\..\..\..\bin\QuabeVex.COBOL.Editor.Rsv.QuabeVex_COBOL_ReservedWord_ReservedWordTable.idy")]
    [SettingsAttribute( 00, 04, 00 )]
    public partial class ReservedWordTable : IObjectControl
    {
        #region Object Control section
        private ObjectControl _MF_control;
        public virtual ObjectControl _MF_CONTROL {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        #endregion
        #region Data Section Data
        private static byte[] _MF_WSBLOCK;
        private byte[] _MF_OSBLOCK;
        private static readonly byte[] _MF_LITBLOCK = AllocateLiterals(91916);
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_4
        { // Local-Storage
            public byte[] _MF_LCBLOCK;
            public uint b;
            public uint c;
            public uint d;
            public uint e;
            public uint f;
            // ThreadId for Program/Class
            public RunUnitThread _MF_THREAD_ID;
        } // Local-Storage
        #endregion
        #region Program COBOL Source
       [EntryPointAttribute]
        [DebugNameIDAttribute("00063EAE")]
        public virtual uint LookupWord( string g
          ) // PROCEDURE DIVISION USING
        {
            RunUnitThread t = default(RunUnitThread);
            try {
            // ProgramExit runs in the finally block, so every ProgramEnter is paired with an exit
            // even when the lookup throws.
            t = Control.ProgramEnter(typeof( ReservedWordTable ).TypeHandle, this);
            uint h;
            // All 32 bits are set, which is the same mask as CobolDialect.RSV_ALL, so the word is
            // checked against every variant.
            h = unchecked(((UInt32)/*uint*/(4294967295U)));
            return LookupWordDialect( g
                            , h, unchecked(((UInt32)/*uint*/(127U))) );
            } finally { Control.ProgramExit(t); }
        } // PROCEDURE DIVISION USING
        [EntryPointAttribute]
        [DebugNameIDAttribute("000659E8")]
        private uint GetHashValue( Reference LITERAL // USING BY REFERENCE
          , uint g // USING BY VALUE
          ) // PROCEDURE DIVISION USING BY REFERENCE LITERAL
            //           BY VALUE g
            //RETURNING i
        {
            RunUnitThread t = default(RunUnitThread);
            try {
            t = Control.ProgramEnter(typeof( ReservedWordTable ).TypeHandle, this);
            uint h;
            uint i;
            byte[] k = null;
            int l = 0;
            Reference.SetAddressToPointer(LITERAL, ref k, ref l);
            // The hash is seeded with the first byte. If g is below 2, the loop never runs and
            // this byte alone is returned.
            i = ((UInt32)/*uint*/(k[l]));
            h = unchecked(((UInt32)/*uint*/(2U)));
            // This computes i = i * 11 + byte for bytes 2..g. For example, the bytes 65 and 66
            // with g = 2 give 65 * 11 + 66 = 781.
            while( true ) {
              if( h > g ) {
                break;
              }
              // The arithmetic is unchecked, so long words wrap modulo 2^32 instead of throwing.
              i = unchecked(((UInt32)(i * unchecked(((UInt32)/*uint*/(11U))))));
              // The buffer is treated as 128 bytes, so a g above 128 throws before reading past
              // the last byte.
              if( h - unchecked(((UInt32)/*uint*/(1U))) >= unchecked(((UInt32)/*uint*/(128U))) ) {
                throw new COBOLSubscriptOverflowException();
              }
              i = unchecked(((UInt32)(i + (((k[l + ((Int32)/*uint*/(h - unchecked(((UInt32)/*uint*/(1U)))))]))))));
              h++;
            }
            return i;
            } finally { Control.ProgramExit(t); }
        } // PROCEDURE DIVISION USING
        [EntryPointAttribute]
        [DebugNameIDAttribute("00066DA6")]
        public virtual uint GetWordStart(
          ) // PROCEDURE DIVISION USING BY VALUE
            //RETURNING WordStart
        {
            RunUnitThread t = default(RunUnitThread);
            try {
            t = Control.ProgramEnter(typeof( ReservedWordTable ).TypeHandle, this);
            // This always returns 1, so word positions start counting at 1.
            return unchecked(((UInt32)/*uint*/(1U)));
            } finally { Control.ProgramExit(t); }
        } // PROCEDURE DIVISION USING
        #endregion
    }
    /// <summary>
    /// Each single variant owns one bit, running from 0x40000000 downward. Bit 31 belongs to no
    /// single variant.
    /// </summary>
#if EDITOR_RSV_DIALECT // CobolDialect: the built copy is 079_ReservedWord/src/QuabeVex/COBOL/ReservedWord/CobolDialect.cs (the fuller enum).
    [Flags]
    public enum CobolDialect
    {
      // Enumeration CobolDialect
      RSV_MF = unchecked(((int)(0x00000000)))
      ,
      RSV_ANS74 = unchecked(((int)(0x40000000)))
      ,
      RSV_ANS85 = unchecked(((int)(0x20000000)))
      ,
      RSV_ANS9X = unchecked(((int)(0x10000000)))
      ,
      RSV_XOPEN_3 = unchecked(((int)(0x08000000)))
      ,
      RSV_XOPEN_4 = unchecked(((int)(0x04000000)))
      ,
      RSV_SAA_1 = unchecked(((int)(0x02000000)))
      ,
      RSV_SAA_2 = unchecked(((int)(0x01000000)))
      ,
      RSV_OSVS = unchecked(((int)(0x00800000)))
      ,
      RSV_DOSVS = unchecked(((int)(0x00400000)))
      ,
      RSV_VSC2_1 = unchecked(((int)(0x00200000)))
      ,
      RSV_VSC2_2 = unchecked(((int)(0x00100000)))
      ,
      RSV_VSC2_3 = unchecked(((int)(0x00080000)))
      ,
      RSV_VSC2_4 = unchecked(((int)(0x00040000)))
      ,
      RSV_LE370_1 = unchecked(((int)(0x00020000)))
      ,
      RSV_LE370_2 = unchecked(((int)(0x00010000)))
      ,
      RSV_MVS = unchecked(((int)(0x00008000)))
      ,
      RSV_RM = unchecked(((int)(0x00004000)))
      ,
      RSV_MS_1 = unchecked(((int)(0x00002000)))
      ,
      RSV_MS_2 = unchecked(((int)(0x00001000)))
      ,
      RSV_DG = unchecked(((int)(0x00000800)))
      ,
      RSV_ECM = unchecked(((int)(0x00000400)))
      ,
      RSV_SNI = unchecked(((int)(0x00000200)))
      ,
      RSV_OS390 = unchecked(((int)(0x00000100)))
      ,
      RSV_ILGEN = unchecked(((int)(0x00000080)))
      ,
      RSV_ENTCOBOL = unchecked(((int)(0x00000040)))
      ,
      RSV_SPARE_5 = unchecked(((int)(0x00000020)))
      ,
      RSV_SPARE_6 = unchecked(((int)(0x00000010)))
      ,
      RSV_SPARE_7 = unchecked(((int)(0x00000008)))
      ,
      RSV_SPARE_8 = unchecked(((int)(0x00000004)))
      ,
      RSV_SPARE_9 = unchecked(((int)(0x00000002)))
      ,
      RSV_SPARE_10 = unchecked(((int)(0x00000001)))
      ,
      /// <summary>
      /// 0xFFFFFFFF is cast unchecked to int, which gives -1 with every bit set. It therefore also
      /// sets bit 31 and the spare bits.
      /// </summary>
      RSV_ALL = unchecked(((int)(0xFFFFFFFF)))
      // End Enumeration
    }
#endif
}
