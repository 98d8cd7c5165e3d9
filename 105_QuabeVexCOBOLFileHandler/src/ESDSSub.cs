/*
 * Implements a set of callable entries that share one 34,160-byte working-storage array and a set
 * of per-instance fields. Every entry follows the same path: it builds a per-call locals struct,
 * registers with the runtime through an init routine, copies the caller's Reference buffers into
 * that struct, runs a top-level paragraph, and calls ProgramExit in a finally block before
 * returning returnCode. ESDSFH3 drives the 36596 paragraphs with the fields ending in 1 and
 * ESDSFH2 drives the 120301 paragraphs with the fields ending in 2, and each group touches its own
 * regions of the array. Many small paragraphs save, restore or step key-definition offsets, or
 * adjust big-endian counters held in the array. First-time flags decide when returnCode is reset
 * and what _MF_CANCEL clears.
 */
#pragma warning disable 1591
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.InteropServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Data;
    using QuabeVex.COBOL.RuntimeHelp;
    using QuabeVex.COBOL.Info;
    [QuabeVex.COBOL.Info.Settings(16387U, 6148U, 0U)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    [QuabeVex.COBOL.Info.Callable()]
    public partial class ESDSSUB : IObjectControl
    {
        /// <summary>
        /// Exposes the runtime's control object for this instance; the getter and setter only read
        /// and write the _MF_control backing field.
        /// </summary>
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }

            set
            {
                _MF_control = value;
            }
        }
        /// <summary>
        /// Top-level paragraph for le; it performs no work and reports true, so the empty branch in
        /// le is never entered.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_423_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {

            return true;
        }
        /// <summary>
        /// Entry that registers with the runtime, clears both parameter slots because it receives
        /// no arguments, and runs a paragraph that does nothing. It returns returnCode, which is 0
        /// after a first call or whatever an earlier entry left in it.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int le()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try
            {
                // Init must come first because it sets the thread id that the finally block hands
                // to ProgramExit.
                _MF_INITDAT_ESDSSUB(ref _MF_LCDATA);
                _MF_LCDATA.fileNameBytes = null;
                _MF_LCDATA.fileNameIndex = 0;
                _MF_LCDATA.returnDataBytes = null;
                _MF_LCDATA.returnDataIndex = 0;
                if( !_MF_PERFORM_423_1(ref _MF_LCDATA) )
                {
                }
            }

            finally
            {
                // Runs on both normal return and exception, so every ProgramEnter made in init is
                // paired with an exit.
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            // returnCode is an instance field, so its value persists across calls until the
            // first-time logic or another paragraph changes it.
            return returnCode;
        }
        /// <summary>
        /// Callable entry taking two by-reference parameters; each Reference is unpacked into a
        /// byte array plus a start index so later paragraphs can address the caller's storage
        /// directly.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        public int ESDSFH_FUNC(Reference _fcdfilename, Reference _returnData)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try
            {
                _MF_INITDAT_ESDSSUB(ref _MF_LCDATA);
                // One temporary is reused for both parameters; only the Bytes and Index captured
                // from it are kept.
                Reference _MF_reference_temp_0 = _fcdfilename;
                _MF_LCDATA.fileNameBytes = _MF_reference_temp_0.Bytes;
                _MF_LCDATA.fileNameIndex = _MF_reference_temp_0.Index;
                _MF_reference_temp_0 = _returnData;
                _MF_LCDATA.returnDataBytes = _MF_reference_temp_0.Bytes;
                _MF_LCDATA.returnDataIndex = _MF_reference_temp_0.Index;
                // Runs the main paragraph with the parameter addresses now held in the locals
                // struct.
                _MF_PERFORM_423_0(ref _MF_LCDATA);
            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            return returnCode;
        }
        /// <summary>
        /// Saves the current ESDS key-definition offset so paragraph 50 can restore it; it must run
        /// before the paragraphs that step the offset.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_46(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            SAVEESDSKEYDEFOFFSET_0001B8B0 = ESDSKEYDEFOFFSET_0001B497;
        }

        /// <summary>
        /// Restores the ESDS key-definition offset saved by paragraph 46; if 46 has not run since a
        /// change, this writes back an older value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_50(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0001B497 = SAVEESDSKEYDEFOFFSET_0001B8B0;
        }

        /// <summary>
        /// Restores the key-definition offset saved by paragraph 45.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_49(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_0001B447 = SAVEKEYDEFOFFSET_0001B85C;
        }

        /// <summary>
        /// Loads the ESDS key-definition offset from the 16-bit big-endian value at working storage
        /// 718..719 and adds one. For example, bytes 0x01,0x2C give 300, stored as 301. The result
        /// ranges from 1 to 65536.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_48(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSSUB _MF_this0 = this;
            byte[] _MF_ws = _MF_WSBLOCK;
            // byte times uint produces uint arithmetic, so the high byte is shifted into place
            // without sign issues.
            _MF_this0.ESDSKEYDEFOFFSET_0001B497 = _MF_ws[718] * ((uint)256) + _MF_ws[718 + 1];
            ESDSKEYDEFOFFSET_0001B497++;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_45(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            SAVEKEYDEFOFFSET_0001B85C = KEYDEFOFFSET_0001B447;
        }

        /// <summary>
        /// Same load as paragraph 48 but targets the plain key-definition offset: the 16-bit
        /// big-endian value at 718..719 plus one.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_47(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSSUB _MF_this0 = this;
            byte[] _MF_ws = _MF_WSBLOCK;
            _MF_this0.KEYDEFOFFSET_0001B447 = _MF_ws[718] * ((uint)256) + _MF_ws[718 + 1];
            KEYDEFOFFSET_0001B447++;
        }

        /// <summary>
        /// Temporarily sets the byte at working storage 5 to 2, runs paragraph 2, then puts the
        /// original byte back. The restore runs only if paragraph 2 returns normally, since no
        /// try/finally wraps the call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_10(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            SAVEORGANIZATION_0001B7BA = _MF_WSBLOCK[5];
            _MF_WSBLOCK[5] = 2;
            _MF_PERFORM_36596_2(ref _MF_LCDATA);
            _MF_WSBLOCK[5] = SAVEORGANIZATION_0001B7BA;
        }

        /// <summary>
        /// Returns true when paragraph 19 succeeds. Otherwise it runs paragraphs 2, 26 and 28 in
        /// that order and returns false, so the 4-byte counter is reduced by offsetDelta1 before
        /// paragraph 28 runs.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_36596_8(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            if( !_MF_PERFORM_36596_19(ref _MF_LCDATA) )
            {
                _MF_PERFORM_36596_2(ref _MF_LCDATA);
                _MF_PERFORM_36596_26(ref _MF_LCDATA);
                _MF_PERFORM_36596_28(ref _MF_LCDATA);
                return false;
            }
 
            return true;
        }

        /// <summary>
        /// Passes the result of paragraph 24 straight through.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_36596_7(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            if( !_MF_PERFORM_36596_24(ref _MF_LCDATA) )
            {
                return false;
            }
 
            return true;
        }

        /// <summary>
        /// Subtracts offsetDelta1 from the 4-byte big-endian counter at working storage 88..91 and
        /// writes it back in the same byte order. For example, bytes 00 00 01 00 (256) with a delta
        /// of 16 give 240, written as 00 00 00 F0. The arithmetic is unchecked int, so results wrap
        /// modulo 2^32.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_26(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_ws = _MF_WSBLOCK;
            int _MF_t1 = ((((_MF_ws[88] * ((int)256) + _MF_ws[88 + 1]) * ((int)256) + _MF_ws[88 + 2]) * ((int)256) + _MF_ws[88 + 3]) - ((int)offsetDelta1));
            _MF_ws = _MF_WSBLOCK;
            int ichr1 = _MF_t1;
            // Bytes are stored lowest first, shifting right by 8 each time so that each byte takes
            // the next 8 bits of the result.
            _MF_ws[88 + 3] = (byte)ichr1;
            _MF_ws[88 + 2] = (byte)(ichr1 = ichr1 >> 8);
            _MF_ws[88 + 1] = (byte)(ichr1 = ichr1 >> 8);
            _MF_ws[88] = (byte)(ichr1 >> 8);
        }

        /// <summary>
        /// Inverse of paragraph 26: adds offsetDelta1 to the 4-byte big-endian counter at 88..91,
        /// wrapping modulo 2^32 in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_27(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_ws = _MF_WSBLOCK;
            int _MF_t2 = ((((_MF_ws[88] * ((int)256) + _MF_ws[88 + 1]) * ((int)256) + _MF_ws[88 + 2]) * ((int)256) + _MF_ws[88 + 3]) + ((int)offsetDelta1));
            _MF_ws = _MF_WSBLOCK;
            int ichr2 = _MF_t2;
            _MF_ws[88 + 3] = (byte)ichr2;
            _MF_ws[88 + 2] = (byte)(ichr2 = ichr2 >> 8);
            _MF_ws[88 + 1] = (byte)(ichr2 = ichr2 >> 8);
            _MF_ws[88] = (byte)(ichr2 >> 8);
        }

        /// <summary>
        /// Same pass-through of paragraph 24's result as paragraph 7.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_36596_12(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            if( !_MF_PERFORM_36596_24(ref _MF_LCDATA) )
            {
                return false;
            }
 
            return true;
        }

        /// <summary>
        /// Steps the ESDS key-definition offset forward by 10 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_44(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0001B497 += 10;
        }

        /// <summary>
        /// Steps the key-definition offset forward by 10 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_43(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_0001B447 += 10;
        }

        /// <summary>
        /// Steps the key-definition offset forward by 16 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_40(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_0001B447 += 16;
        }

        /// <summary>
        /// Steps the ESDS key-definition offset forward by 16 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_37(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0001B497 += 16;
        }

        /// <summary>
        /// Sets the ESDS key-definition offset to the fixed value 15: it assigns 14 and then
        /// increments.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_34(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0001B497 = 14;
            ESDSKEYDEFOFFSET_0001B497++;
        }

        /// <summary>
        /// Sets the key-definition offset to 15 in the same two steps.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_36596_33(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_0001B447 = 14;
            KEYDEFOFFSET_0001B447++;
        }
        /// <summary>
        /// Private callable entry using the locals layout with four parameter slots. It fills the
        /// first two from the arguments, nulls the two extra slots, and starts paragraph 56 of the
        /// 36596 group with argument 0.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        private int ESDSFH3(Reference _fcdfilename, Reference _returnData)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            try
            {
                _MF_INITDAT_ESDSSUB(ref _MF_LCDATA);
                Reference _MF_reference_temp_0 = _fcdfilename;
                _MF_LCDATA.fileNameBytes = _MF_reference_temp_0.Bytes;
                _MF_LCDATA.fileNameIndex = _MF_reference_temp_0.Index;
                _MF_reference_temp_0 = _returnData;
                _MF_LCDATA.returnDataBytes = _MF_reference_temp_0.Bytes;
                _MF_LCDATA.returnDataIndex = _MF_reference_temp_0.Index;
                // The extra slots are left null with index 0, so paragraphs that read them only
                // see their absence on this path.
                _MF_LCDATA.extraParam1Bytes = null;
                _MF_LCDATA.extraParam1Index = 0;
                _MF_LCDATA.extraParam2Bytes = null;
                _MF_LCDATA.extraParam2Index = 0;
                if( !_MF_PERFORM_36596_56(0, ref _MF_LCDATA) )
                {
                }
            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            return returnCode;
        }

        /// <summary>
        /// Clears the first-time flag for the 36596 group; it is called only from _MF_CANCEL.
        /// </summary>
        private void _MF_CANCEL2()
        {
            _MF_FIRST_TIME_2 = 0;
        }

        /// <summary>
        /// Counterpart of paragraph 36596_46 for the 120301 group: saves the ESDS key-definition
        /// offset ending in 2.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_46(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            SAVEESDSKEYDEFOFFSET_0002DA31 = ESDSKEYDEFOFFSET_0002D618;
        }

        /// <summary>
        /// Restores the ESDS key-definition offset saved by paragraph 46 of this group.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_50(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002D618 = SAVEESDSKEYDEFOFFSET_0002DA31;
        }

        /// <summary>
        /// Restores the key-definition offset saved by paragraph 45 of this group.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_49(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_0002D5C8 = SAVEKEYDEFOFFSET_0002D9DD;
        }

        /// <summary>
        /// Loads the ESDS key-definition offset from the 16-bit big-endian value at working storage
        /// 17710..17711 and adds one, giving a result from 1 to 65536.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_48(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSSUB _MF_this0 = this;
            byte[] _MF_ws = _MF_WSBLOCK;
            _MF_this0.ESDSKEYDEFOFFSET_0002D618 = _MF_ws[17710] * ((uint)256) + _MF_ws[17710 + 1];
            ESDSKEYDEFOFFSET_0002D618++;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_45(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            SAVEKEYDEFOFFSET_0002D9DD = KEYDEFOFFSET_0002D5C8;
        }

        /// <summary>
        /// Loads the key-definition offset from the 16-bit big-endian value at 17710..17711 and
        /// adds one.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_47(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSSUB _MF_this0 = this;
            byte[] _MF_ws = _MF_WSBLOCK;
            _MF_this0.KEYDEFOFFSET_0002D5C8 = _MF_ws[17710] * ((uint)256) + _MF_ws[17710 + 1];
            KEYDEFOFFSET_0002D5C8++;
        }

        /// <summary>
        /// Temporarily sets the byte at working storage 17173 to 2 around a call to paragraph 2,
        /// then restores it. This mirrors paragraph 36596_10 but uses this group's storage region.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_10(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            SAVEORGANIZATION_0002D93B = _MF_WSBLOCK[17173];
            _MF_WSBLOCK[17173] = 2;
            _MF_PERFORM_120301_2(ref _MF_LCDATA);
            _MF_WSBLOCK[17173] = SAVEORGANIZATION_0002D93B;
        }

        /// <summary>
        /// Returns true when paragraph 19 succeeds. Otherwise it runs paragraphs 2, 26 and 28 in
        /// that order and returns false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_120301_8(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            if( !_MF_PERFORM_120301_19(ref _MF_LCDATA) )
            {
                _MF_PERFORM_120301_2(ref _MF_LCDATA);
                _MF_PERFORM_120301_26(ref _MF_LCDATA);
                _MF_PERFORM_120301_28(ref _MF_LCDATA);
                return false;
            }
 
            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_120301_7(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            if( !_MF_PERFORM_120301_24(ref _MF_LCDATA) )
            {
                return false;
            }
 
            return true;
        }

        /// <summary>
        /// Subtracts offsetDelta2 from a 2-byte big-endian counter at working storage 17223..17224,
        /// unlike the 4-byte counter in the other group. Only the low 16 bits are written back, so
        /// 16 minus 20 gives -4, stored as FF FC.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_26(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_ws = _MF_WSBLOCK;
            int _MF_t3 = (((_MF_ws[17223] * ((int)256) + _MF_ws[17223 + 1])) - ((int)offsetDelta2));
            _MF_ws = _MF_WSBLOCK;
            int ichr3 = _MF_t3;
            _MF_ws[17223 + 1] = (byte)ichr3;
            _MF_ws[17223] = (byte)(ichr3 = ichr3 >> 8);
        }

        /// <summary>
        /// Adds offsetDelta2 to the 2-byte counter at 17223..17224. Values above 65535 lose their
        /// upper bits: for example, 65530 plus 10 is stored as 4.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_27(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_ws = _MF_WSBLOCK;
            int _MF_t4 = (((_MF_ws[17223] * ((int)256) + _MF_ws[17223 + 1])) + ((int)offsetDelta2));
            _MF_ws = _MF_WSBLOCK;
            int ichr4 = _MF_t4;
            _MF_ws[17223 + 1] = (byte)ichr4;
            _MF_ws[17223] = (byte)(ichr4 = ichr4 >> 8);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_120301_12(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            if( !_MF_PERFORM_120301_24(ref _MF_LCDATA) )
            {
                return false;
            }
 
            return true;
        }

        /// <summary>
        /// Steps this group's ESDS key-definition offset forward by 10.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_44(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002D618 += 10;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_43(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_0002D5C8 += 10;
        }

        /// <summary>
        /// Steps this group's key-definition offset forward by 16.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_40(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_0002D5C8 += 16;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_37(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002D618 += 16;
        }

        /// <summary>
        /// Sets this group's ESDS key-definition offset to 15.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_34(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002D618 = 14;
            ESDSKEYDEFOFFSET_0002D618++;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_120301_33(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_0002D5C8 = 14;
            KEYDEFOFFSET_0002D5C8++;
        }
        /// <summary>
        /// Private callable entry for the 120301 group: same parameter handling as ESDSFH3, then it
        /// starts paragraph 56 of this group with argument 0.
        /// </summary>
        [QuabeVex.COBOL.Info.Callable()]
        private int ESDSFH2(Reference _fcdfilename, Reference _returnData)
        {
            _MF_LCTYPE_3 _MF_LCDATA = new _MF_LCTYPE_3();
            try
            {
                _MF_INITDAT_ESDSSUB(ref _MF_LCDATA);
                Reference _MF_reference_temp_0 = _fcdfilename;
                _MF_LCDATA.fileNameBytes = _MF_reference_temp_0.Bytes;
                _MF_LCDATA.fileNameIndex = _MF_reference_temp_0.Index;
                _MF_reference_temp_0 = _returnData;
                _MF_LCDATA.returnDataBytes = _MF_reference_temp_0.Bytes;
                _MF_LCDATA.returnDataIndex = _MF_reference_temp_0.Index;
                _MF_LCDATA.extraParam1Bytes = null;
                _MF_LCDATA.extraParam1Index = 0;
                _MF_LCDATA.extraParam2Bytes = null;
                _MF_LCDATA.extraParam2Index = 0;
                if( !_MF_PERFORM_120301_56(0, ref _MF_LCDATA) )
                {
                }
            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            return returnCode;
        }

        /// <summary>
        /// Clears the first-time flag for the 120301 group; it is called only from _MF_CANCEL.
        /// </summary>
        private void _MF_CANCEL3()
        {
            _MF_FIRST_TIME_3 = 0;
        }

        /// <summary>
        /// Registers this instance with the runtime and stores the returned thread id for
        /// ProgramExit. On the first entry since construction or cancel, it also resets returnCode
        /// to 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_ESDSSUB(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_THREAD_ID = QuabeVex.COBOL.Program.Control.ProgramEnter((IObjectControl)this);
            if( _MF_FIRST_TIME_1 == 0 )
            {
                _MF_FIRST_TIME_1 = 1;
                returnCode = 0;
            }
        }
        #region "IObjectControl implementation"
        /// <summary>
        /// Resets all first-time state, but only if the first flag is set. Cancelling before any
        /// entry through this init has run does nothing, even if the group flags are set.
        /// </summary>
        public void _MF_CANCEL()
        {
            if( _MF_FIRST_TIME_1 != 0 )
            {
                _MF_CANCEL2();
                _MF_CANCEL3();
                _MF_FIRST_TIME_1 = 0;
            }
        }
        #endregion
        /// <summary>
        /// Starts with every first-time flag at 0 and allocates the shared working storage as a
        /// zeroed 34,160-byte array, so the first init resets returnCode.
        /// </summary>
        public ESDSSUB()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            _MF_FIRST_TIME_3 = 0;
            _MF_WSBLOCK = new byte[(int)34160];
        }
        /// <summary>
        /// Value every entry returns. Paragraphs share it, and it survives between calls.
        /// </summary>
        internal int returnCode = 0;
        /// <summary>
        /// Amount paragraphs 36596_26 and 36596_27 subtract from or add to the 4-byte counter at
        /// 88..91.
        /// </summary>
        uint offsetDelta1 = 0;

        uint workItem1 = 0;

        uint ESDSDATA_000094BF = 0;

        ushort TEMPLOOP_000169EE = 0;
        byte OPTYPE_00016AF9 = 0;

        uint MEMORYSIZE_0001A8F9 = 0;

        uint MEMORYFLAGS_0001A947 = 0;

        ushort MEMORYSTATUSCODE_0001A99A = 0;

        /// <summary>
        /// Running offset for the 36596 group: loaded by paragraph 47, set by 33, stepped by 40 and
        /// 43, and saved and restored through its SAVE field.
        /// </summary>
        uint KEYDEFOFFSET_0001B447 = 0;

        uint ESDSKEYDEFOFFSET_0001B497 = 0;

        ushort TOTALKEYCOMPONENTLENGTH_0001B4EB = 0;

        ushort SAVERECLEN_0001B5EA = 0;

        byte SAVEKEYID1_0001B638 = 0;

        uint SAVERBA1_0001B686 = 0;

        ulong SAVERBA2_0001B6D2 = 0;

        byte SAVEFILEFORMAT_0001B768 = 0;

        byte SAVEORGANIZATION_0001B7BA = 0;

        byte SAVEOPCODE_0001B80E = 0;

        uint SAVEKEYDEFOFFSET_0001B85C = 0;

        uint SAVEESDSKEYDEFOFFSET_0001B8B0 = 0;

        byte SAVEFCDKEYID_0001B908 = 0;

        byte SAVE2FCDCONFIGFLAGS_0001B958 = 0;

        byte saveByte1 = 0;

        ushort SAVEFCDKEYLENGTH_0001BA00 = 0;

        byte SAVEFCDCONFIGFLAGS_0001BA54 = 0;

        byte SAVEFCDOPT_0001BAAA = 0;

        uint CRPOFFSET_0001BB42 = 0;

        ulong CRPOFFSET2_0001BB8F = 0;

        ushort CRPKEYID_0001BBDD = 0;

        ushort ESDSRECORDLEN_0001BD12 = 0;

        uint ESDSACTUALRBA_0001BD67 = 0;

        ulong ESDSACTUALRBA2_0001BDB8 = 0;

        byte UPDATECRP_0001BE96 = 0;

        byte USERBA_0001BEE3 = 0;

        byte BYPASSESDS_0001BF2D = 0;

        byte flagA1 = 0;
        byte flagB1 = 0;

        /// <summary>
        /// Amount paragraphs 120301_26 and 120301_27 apply to the 2-byte counter at 17223..17224.
        /// </summary>
        uint offsetDelta2 = 0;

        uint workItem2 = 0;

        uint ESDSDATA_0001DBB8 = 0;

        ushort TEMPLOOP_00028B6D = 0;

        byte OPTYPE_00028C78 = 0;

        uint MEMORYSIZE_0002CA78 = 0;

        uint MEMORYFLAGS_0002CAC6 = 0;

        ushort MEMORYSTATUSCODE_0002CB19 = 0;

        /// <summary>
        /// Running offset for the 120301 group, handled by paragraphs with the same numbers as its
        /// 36596 counterpart.
        /// </summary>
        uint KEYDEFOFFSET_0002D5C8 = 0;

        uint ESDSKEYDEFOFFSET_0002D618 = 0;

        ushort TOTALKEYCOMPONENTLENGTH_0002D66C = 0;

        ushort SAVERECLEN_0002D76B = 0;

        byte SAVEKEYID1_0002D7B9 = 0;

        uint SAVERBA1_0002D807 = 0;

        ulong SAVERBA2_0002D853 = 0;

        byte SAVEFILEFORMAT_0002D8E9 = 0;

        byte SAVEORGANIZATION_0002D93B = 0;

        byte SAVEOPCODE_0002D98F = 0;

        uint SAVEKEYDEFOFFSET_0002D9DD = 0;

        uint SAVEESDSKEYDEFOFFSET_0002DA31 = 0;

        byte SAVEFCDKEYID_0002DA89 = 0;

        byte SAVE2FCDCONFIGFLAGS_0002DAD9 = 0;

        byte saveByte2 = 0;

        ushort SAVEFCDKEYLENGTH_0002DB81 = 0;

        byte SAVEFCDCONFIGFLAGS_0002DBD5 = 0;

        byte SAVEFCDOPT_0002DC2B = 0;

        uint CRPOFFSET_0002DCC3 = 0;

        ulong CRPOFFSET2_0002DD10 = 0;

        ushort CRPKEYID_0002DD5E = 0;

        ushort ESDSRECORDLEN_0002DE93 = 0;

        uint ESDSACTUALRBA_0002DEE8 = 0;

        ulong ESDSACTUALRBA2_0002DF39 = 0;

        byte UPDATECRP_0002E017 = 0;

        byte USERBA_0002E064 = 0;

        byte BYPASSESDS_0002E0AE = 0;

        byte flagA2 = 0;
        byte flagB2 = 0;

        #region "Program control data"
        private ObjectControl _MF_control;
        private IObjectControl _MF_CIPTR_1 = null;
        private IObjectControl _MF_CIPTR_2 = null;
        private IObjectControl _MF_CIPTR_3 = null;
        private IObjectControl _MF_CIPTR_4 = null;
        /// <summary>
        /// Nonzero once the init shown here has run; returnCode is reset only while this is 0, and
        /// _MF_CANCEL acts only while it is nonzero.
        /// </summary>
        private int _MF_FIRST_TIME_1;
        private int _MF_FIRST_TIME_2;
        private int _MF_FIRST_TIME_3;
        #endregion

        #region "Working Storage"
        /// <summary>
        /// Shared by every entry and paragraph on this instance. Paragraphs address it by fixed
        /// offsets, so its 34,160-byte size bounds every offset in use.
        /// </summary>
        private byte[] _MF_WSBLOCK;
        private static readonly byte[] _MF_LITBLOCK;
        

        #region "Entry Points type declarations"

        /// <summary>
        /// Per-call locals for le and ESDSFH_FUNC: each parameter is kept as a byte array plus a
        /// start index, together with the thread id needed for ProgramExit.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] fileNameBytes;
            public int fileNameIndex;
            public byte[] returnDataBytes;
            public int returnDataIndex;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }

        /// <summary>
        /// Per-call locals for ESDSFH3, with two extra parameter slots that the entry sets to null.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_2
        {
            public byte[] fileNameBytes;
            public int fileNameIndex;
            public byte[] returnDataBytes;
            public int returnDataIndex;
            public byte[] extraParam1Bytes;
            public int extraParam1Index;
            public byte[] extraParam2Bytes;
            public int extraParam2Index;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }

        /// <summary>
        /// Same layout as _MF_LCTYPE_2, used by ESDSFH2 and the 120301 paragraphs.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_3
        {
            public byte[] fileNameBytes;
            public int fileNameIndex;
            public byte[] returnDataBytes;
            public int returnDataIndex;
            public byte[] extraParam1Bytes;
            public int extraParam1Index;
            public byte[] extraParam2Bytes;
            public int extraParam2Index;
            public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }

        #endregion
        #endregion
    }
}
#pragma warning restore 1591
