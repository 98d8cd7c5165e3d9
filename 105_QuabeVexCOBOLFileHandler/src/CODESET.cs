/*
 * The entry points here fill a fresh _MF_LCTYPE_1 and set CODEPAGE_FROM_00013B9A and
 * CODEPAGE_TO_00013BB2 in it. _CODESET and Execute take a flag byte plus two caller references,
 * and read the target from the first reference. DOT_NET_CODESET takes both numbers directly with
 * one reference. Each entry point then hands the struct to _MF_PERFORM_423_0. Control.ProgramExit
 * runs in a finally block on every exit, and RETURN_0000122F becomes the result.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute()]
    [SettingsAttribute(0x00004003, 0x00001A04, 0x00000000)]
    public partial class CODESET : IObjectControl
    {
        uint NUM_00013DE5;
        uint NUM_00013DE9;
        byte CODESET_00013E1B;

        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get; set; }
        IObjectControl _MF_CIPTR_1;
        IObjectControl _MF_CIPTR_2;
        IObjectControl _MF_CIPTR_3;
        IObjectControl _MF_CIPTR_4;
        IObjectControl _MF_CIPTR_5;
        IObjectControl _MF_CIPTR_6;
        int _MF_FIRST_TIME_1 = 0;
        byte[] _MF_WSBLOCK = new byte[0x4418];
        static readonly byte[] _MF_LITBLOCK = (byte[])QuabeVex.COBOL.CBLRuntime.DynObjectRunSystem.GetManagedLitImage(typeof(CODESET)).Clone();
        /// <summary>
        /// This static test is true when the flag byte is 0x01; it shares its name with the byte
        /// field CONDITION_00000AF1 in _MF_LCTYPE_1.
        /// </summary>
        static bool CONDITION_00000AF1(byte @as)

        {
            return @as == 0x01;
        }

        /// <summary>
        /// Each call builds its own copy of this struct from default, so these fields start fresh
        /// every call; caller buffers are kept as array plus offset and are not copied.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        struct _MF_LCTYPE_1
        {
            public byte CODESET_00013E5F;
            public byte[] PARAMETER_00013DD8;
            public int _MF_PARAMETER_00013DD8;
            public uint CODEPAGE_00013E11;
            public uint CODEPAGE_00013E15;
            public byte[] OLD_CODESET_00013E2B;
            public int _MF_OLD_CODESET_00013E2B;
            public byte[] NEW_CODESET_00013E64;
            public int _MF_NEW_CODESET_00013E64;
            public byte[] INPUT_DATA_00013E7F;
            public int _MF_INPUT_DATA_00013E7F;
            public uint LEN_000133B8;
            public uint RETURN_CODE_00013EF3;
            public uint CODEPAGE_000136DD;
            public uint CODEPAGE_FROM_00013B9A;
            public uint CODEPAGE_TO_00013BB2;
            public uint max_len_00013C2C;
            public uint LEN_000145D3;
            public byte FIXED_00013C60;
            public byte SIZE_00002024;
            public uint byte_len_00013C68;
            public uint byte_len_00013C84;
            public uint LEN_000145B4;
            public uint RETVALUE_00013EE6;
            public uint RETVALUE_00013EEA;
            public byte CONDITION_00000AF1;
            public int RETURN_0000122F;
            public byte[] _MF_LCBLOCK;
            public RunUnitThread _MF_THREAD_ID;
        }

        /// <summary>
        /// This is another name for Execute with the same arguments, and the flag byte comes back
        /// through ref as Execute leaves it.
        /// </summary>
        [CallableAttribute()]
        public int _CODESET(ref byte FLAGS_00000AF1, QuabeVex.COBOL.Program.Reference PARAMETER_00013DD5, QuabeVex.COBOL.Program.Reference NO_OF_CHARS_00013E11)
        {
            return Execute(ref FLAGS_00000AF1, PARAMETER_00013DD5, NO_OF_CHARS_00013E11);
        }

        System.Boolean _MF_PERFORM_423_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The flag byte becomes the source, and the parameter's first four bytes, read
            // big-endian, become the target; for example, bytes 00 00 01 02 give 258. The
            // parameter needs at least four bytes from its index.
            _MF_LCDATA.CODEPAGE_FROM_00013B9A = _MF_LCDATA.CODESET_00013E5F;
            byte[] _MF_TEMP = _MF_LCDATA.PARAMETER_00013DD8;
            int _MF_TI = _MF_LCDATA._MF_PARAMETER_00013DD8; int len = 4; uint TEMP_1 = 0;
            do
            {
                TEMP_1 = (TEMP_1 << 8) + _MF_TEMP[_MF_TI++];
            } while (--len != 0);
            _MF_LCDATA.CODEPAGE_TO_00013BB2 = TEMP_1;
            // Nothing acts on the Boolean result of _MF_PERFORM_423_0, and this routine always
            // reports true.
            if (!_MF_PERFORM_423_0(ref _MF_LCDATA))
            {
            }
            return true;
        }

        System.Boolean _MF_PERFORM_423_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // This only prints a warning line to the console; it changes no data and always
            // returns true.
            ConsoleIO.WriteLine("* CODESET UNABLE TO CALL MFTRNSDT. DATA MAY BE INCORRECT.");
            return true;
        }

        [CallableAttribute()]
        public int Execute(ref byte CODESET_00013E1B, QuabeVex.COBOL.Program.Reference PARAMETER_00013DD5, QuabeVex.COBOL.Program.Reference NO_OF_CHARS_00013E11)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            
            try {
                _MF_INITDAT_CODESET(ref _MF_LCDATA);
                
                // The second reference is bound to the OLD_CODESET_00013E2B slot, and the other
                // two linkage references stay null on this path.
                _MF_LCDATA.PARAMETER_00013DD8 = PARAMETER_00013DD5.Bytes;
                _MF_LCDATA._MF_PARAMETER_00013DD8 = PARAMETER_00013DD5.Index;
                _MF_LCDATA.OLD_CODESET_00013E2B = NO_OF_CHARS_00013E11.Bytes;
                _MF_LCDATA._MF_OLD_CODESET_00013E2B = NO_OF_CHARS_00013E11.Index;
                _MF_LCDATA.NEW_CODESET_00013E64 = null;
                _MF_LCDATA._MF_NEW_CODESET_00013E64 = 0;
                _MF_LCDATA.INPUT_DATA_00013E7F = null;
                _MF_LCDATA._MF_INPUT_DATA_00013E7F = 0;
                _MF_LCDATA.CODESET_00013E5F = CODESET_00013E1B;
                
                if (!_MF_PERFORM_423_15(ref _MF_LCDATA))
                {
                }
            }
            finally
            {
                // This runs whether or not the body throws; on an exception the write-back and
                // return below are skipped and the exception propagates.
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            
            
            // The flag byte is copied back to the caller's ref argument only after ProgramExit has
            // run.
            CODESET_00013E1B = _MF_LCDATA.CODESET_00013E5F;
            return _MF_LCDATA.RETURN_0000122F;
        }

        [CallableAttribute()]
        public int DOT_NET_CODESET(uint CODEPAGE_000136DD, uint RETVALUES_0000140C, QuabeVex.COBOL.Program.Reference RETVALUE_00001476)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            
            try {
                _MF_INITDAT_CODESET(ref _MF_LCDATA);
                
                // PARAMETER_00013DD8 stays null here; _MF_PERFORM_423_14 takes both numbers from
                // the uint arguments and does not read it.
                _MF_LCDATA.PARAMETER_00013DD8 = null;
                _MF_LCDATA._MF_PARAMETER_00013DD8 = 0;
                _MF_LCDATA.OLD_CODESET_00013E2B = RETVALUE_00001476.Bytes;
                _MF_LCDATA._MF_OLD_CODESET_00013E2B = RETVALUE_00001476.Index;
                _MF_LCDATA.NEW_CODESET_00013E64 = null;
                _MF_LCDATA._MF_NEW_CODESET_00013E64 = 0;
                _MF_LCDATA.INPUT_DATA_00013E7F = null;
                _MF_LCDATA._MF_INPUT_DATA_00013E7F = 0;
                _MF_LCDATA.CODEPAGE_00013E11 = CODEPAGE_000136DD;
                _MF_LCDATA.CODEPAGE_00013E15 = RETVALUES_0000140C;
                
                
                
                _MF_PERFORM_423_14(ref _MF_LCDATA);
            }
            finally
            {
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            
            
            
            // Unlike Execute, nothing is written back to the caller, since no argument is passed
            // by ref.
            return _MF_LCDATA.RETURN_0000122F;
        }

        System.Boolean _MF_PERFORM_423_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.CODEPAGE_FROM_00013B9A = _MF_LCDATA.CODEPAGE_00013E11;
            _MF_LCDATA.CODEPAGE_TO_00013BB2 = _MF_LCDATA.CODEPAGE_00013E15;
            if (!_MF_PERFORM_423_0(ref _MF_LCDATA))
            {
            }
            return true;
        }

        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }
    }
}
