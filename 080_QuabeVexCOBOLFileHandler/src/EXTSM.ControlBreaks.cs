/*
 * Runs control-break processing over a working-storage table of 32-byte level entries. The level
 * count is at offset 265988 and the current level index is at 14128. _MF_PERFORM_346_255 compares
 * the current record with the record at adf/adg, using the span that the current level defines.
 * When the span differs, it runs each level's stored routines through _MF_PERFORM_346_252, which
 * keeps calling an external program through _MF_PERFORM_346_240 until that program leaves the
 * field at 14156 at zero. _MF_PERFORM_346_254 runs the routines held at 265980 and 265964, then
 * those of each flagged level. A true result is passed straight up by every caller here, ending
 * the chain early.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        #region Perform range thunks
        /// <summary>
        /// Handles one level N, read from 14128, using the table entry at 265992 + (N - 1) * 32;
        /// for N = 2 that entry starts at 266024. When the compared span differs, it runs the end
        /// routines from the top level down to N against the previous record, stores the new
        /// record, then runs the start routines from N up to the count. This leaves 14128 one past
        /// the count.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_255(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_W = _MF_WSBLOCK;
            // Entry offsets 0 and 4 hold the 1-based start and the length of the compared span;
            // they are copied to 14104 and 14108 for the comparison below.
            Buffer.BlockCopy(_MF_W, 265992 + ((int)Comp5.Load32bitU(_MF_W, 14128, 4) - 1) * 32, _MF_W, 14104, 4);
            Buffer.BlockCopy(_MF_W, 265996 + ((int)Comp5.Load32bitU(_MF_W, 14128, 4) - 1) * 32, _MF_W, 14108, 4);
            // A nonzero comparison means the span differs, which is a break at this level. Without
            // a break, only the innermost level (N equal to the count) copies the current record
            // into adt/adu.
            if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.adc, _MF_LCDATA.ade + ((int)Comp5.Load32bitU(_MF_W, 14104, 4) - 1), _MF_LCDATA.adf, _MF_LCDATA.adg + ((int)Comp5.Load32bitU(_MF_W, 14104, 4) - 1), (int)Comp5.Load32bitU(_MF_W, 14108, 4)))
            {
                // Saves the current record's location as a 64-bit pointer at 664 and then points
                // adc/ade at the previous record in adt/adu, so the end routines see the previous
                // record. The restore after the loop brings the new record back.
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, this), _MF_W, 664);
                _MF_LCDATA.adc = _MF_LCDATA.adt;
                _MF_LCDATA.ade = _MF_LCDATA.adu;
                Buffer.BlockCopy(_MF_W, 265988, _MF_W, 14132, 4);
                // Counts 14132 down from the level count to N, so inner levels end before outer
                // ones; with a count of 3 and N of 2, entry 3 runs and then entry 2.
                while (!(Comp5.Load32bitU(_MF_W, 14132, 4) < Comp5.Load32bitU(_MF_W, 14128, 4)))
                {
                    // Offset 24 of each entry holds the routine pointer for that level;
                    // _MF_PERFORM_346_252 reads it from 640.
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 266016 + ((int)Comp5.Load32bitU(_MF_W, 14132, 4) - 1) * 32, 8), _MF_W, 640);
                    if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                        return true;
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_W, 14132, 4) + -1, _MF_W, 14132);
                }
                {
                    Reference _MF_TD1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_W, 664, 8), 0, this);
                    _MF_LCDATA.adc = _MF_TD1.Bytes;
                    _MF_LCDATA.ade = _MF_TD1.Index;
                }
                // The length at 5248 bounds both copies. One goes into the 8000-byte slot of aef
                // chosen by 14112, and one goes into adt/adu, so the next comparison sees this
                // record as the previous one.
                Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.aef, _MF_LCDATA.aeg + ((int)Comp5.Load32bitU(_MF_W, 14112, 4) - 1) * 8000, (int)Comp5.Load32bitU(_MF_W, 5248, 4));
                Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.adt, _MF_LCDATA.adu, (int)Comp5.Load32bitU(_MF_W, 5248, 4));
                Buffer.BlockCopy(_MF_W, 266000 + ((int)Comp5.Load32bitU(_MF_W, 14128, 4) - 1) * 32, _MF_W, 14244, 4);
                // Offset 8 of the entry goes to 14244. The flag at 1061 is set only for values 1
                // through 4294967294, so both 0 and 4294967295 (the unsigned form of the -1 that
                // Store32bit(-1) writes) clear it.
                if (Comp5.Load32bitU(_MF_W, 14244, 4) > 0 && Comp5.Load32bitU(_MF_W, 14244, 4) < 4294967295)
                    _MF_W[1061] = 1;
                else
                    _MF_W[1061] = 0;
                // In the 4294967295 case, the routine at 265980 runs, preceded by
                // _MF_PERFORM_346_259 when 265920 exceeds 14240, with that difference placed in
                // 14244. The counter at 14236 is then incremented and the routine at 265964 runs.
                // A zero pointer skips its routine, but the counter still increments.
                if (Comp5.Load32bitU(_MF_W, 14244, 4) == 4294967295)
                {
                    if (0 != Comp5.Load64bitU(_MF_W, 265980, 8))
                    {
                        Alphanumeric.CopyBlock(_MF_W, 14244, _MF_LITBLOCK, 0, 4);
                        if (Comp5.Load32bitU(_MF_W, 265920, 4) > Comp5.Load32bitU(_MF_W, 14240, 4))
                        {
                            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_W, 265920, 4) - Comp5.Load32bitU(_MF_W, 14240, 4)), _MF_W, 14244);
                            _MF_W[1061] = 1;
                            if (_MF_PERFORM_346_259(ref _MF_LCDATA))
                                return true;
                        }
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 265980, 8), _MF_W, 640);
                        if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                            return true;
                    }
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_W, 14236, 4) + 1, _MF_W, 14236);
                    if (0 != Comp5.Load64bitU(_MF_W, 265964, 8))
                    {
                        Comp5.Store32bit(-1, _MF_W, 14244);
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 265964, 8), _MF_W, 640);
                        if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                            return true;
                    }
                }
                // Runs the offset-16 routine of each level from N up to the count, advancing 14128
                // as it goes.
                while (!(Comp5.Load32bitU(_MF_W, 14128, 4) > Comp5.Load32bitU(_MF_W, 265988, 4)))
                {
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 266008 + ((int)Comp5.Load32bitU(_MF_W, 14128, 4) - 1) * 32, 8), _MF_W, 640);
                    if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                        return true;
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_W, 14128, 4) + 1, _MF_W, 14128);
                }
            }
            else
                if (Comp5.Load32bitU(_MF_W, 14128, 4) == Comp5.Load32bitU(_MF_W, 265988, 4))
                    Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.adt, _MF_LCDATA.adu, (int)Comp5.Load32bitU(_MF_W, 5248, 4));
            return false;
        }

        /// <summary>
        /// Runs the routines at 265980 and 265964, setting 14244 to -1 and incrementing 14236
        /// between them. It then runs the offset-16 routine of every level, from 1 upward, whose
        /// offset-12 field is nonzero. The byte at 627 stays 1 if any routine returns true and is
        /// cleared only when all of them complete.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_254(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_W = _MF_WSBLOCK;
            _MF_W[627] = 1;
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 265980, 8), _MF_W, 640);
            if (!_MF_PERFORM_346_252(ref _MF_LCDATA))
            {
                Comp5.Store32bit(-1, _MF_W, 14244);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_W, 14236, 4) + 1, _MF_W, 14236);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 265964, 8), _MF_W, 640);
                if (!_MF_PERFORM_346_252(ref _MF_LCDATA))
                {
                    // Starts at level 1 rather than wherever _MF_PERFORM_346_255 left 14128.
                    Comp5.Store32bit(1, _MF_W, 14128);
                    while (!(Comp5.Load32bitU(_MF_W, 14128, 4) > Comp5.Load32bitU(_MF_W, 265988, 4)))
                    {
                        if (0 != Comp5.Load32bitU(_MF_W, 266004 + ((int)Comp5.Load32bitU(_MF_W, 14128, 4) - 1) * 32, 4))
                        {
                            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_W, 266008 + ((int)Comp5.Load32bitU(_MF_W, 14128, 4) - 1) * 32, 8), _MF_W, 640);
                            if (_MF_PERFORM_346_252(ref _MF_LCDATA))
                                return true;
                        }
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_W, 14128, 4) + 1, _MF_W, 14128);
                    }
                    _MF_W[627] = 0;
                    return false;
                }
            }
            // Reached only when one of the first two _MF_PERFORM_346_252 calls returned true.
            return true;
        }
        /// <summary>
        /// Loads mfjs1080 on first use and keeps it in _MF_CIPTR_12. It then calls ago with
        /// references into working storage and local data, passing the routine pointer at 640 as
        /// the first parameter.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_240(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_W = _MF_WSBLOCK;
            if (_MF_CIPTR_12 == null)
                _MF_CIPTR_12 = Control.Load(typeof(mfjs1080).TypeHandle, this);
            mfjs1080 _MF_CALL_7_RDO_ = (mfjs1080)_MF_CIPTR_12;
            Reference _MF_CALL_7_PARM_1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_W, 640, 8), 0, this);
            Reference _MF_CALL_7_PARM_2 = new Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464);
            Reference _MF_CALL_7_PARM_3 = Reference.GetReference((long)Comp5.Load64bitU(_MF_W, 14056, 8), 0, this);
            Reference _MF_CALL_7_PARM_4 = new Reference(_MF_LCDATA.adx, _MF_LCDATA.ady, 10, -1744830464);
            // Scalar fields are copied into locals and passed by ref, so they are written back
            // after the call. Otherwise changes made by ago would be lost, such as to 14156, which
            // ends the loop in _MF_PERFORM_346_252.
            uint _MF_CALL_7_PARM_5 = Comp5.Load32bitU(_MF_W, 13800, 4);
            uint _MF_CALL_7_PARM_6 = Comp5.Load32bitU(_MF_W, 1012, 4);
            ref byte _MF_CALL_7_PARM_7 = ref _MF_W[13960];
            Reference _MF_CALL_7_PARM_8 = new Reference(_MF_W, 265120, 4, -1744830464);
            uint _MF_CALL_7_PARM_9 = Comp5.Load32bitU(_MF_W, 14156, 4);
            Reference _MF_CALL_7_PARM_10 = new Reference(_MF_W, 40656, 22, -1744830464);
            uint _MF_CALL_7_PARM_11 = Comp5.Load32bitU(_MF_W, 14236, 4);
            Reference _MF_CALL_7_PARM_12 = new Reference(_MF_W, 266199, 1, -1744830464);
            Reference _MF_CALL_7_PARM_13 = new Reference(_MF_W, 266200, 1, -1744830464);
            ref byte _MF_CALL_7_PARM_14 = ref _MF_W[625];
            Reference _MF_CALL_7_PARM_15 = new Reference(_MF_W, 5224, 8, -1627389952);
            ref byte _MF_CALL_7_PARM_16 = ref _MF_W[267123];
            int _MF_CALL_7_RET = _MF_CALL_7_RDO_.ago(_MF_CALL_7_PARM_1, _MF_CALL_7_PARM_2, _MF_CALL_7_PARM_3, _MF_CALL_7_PARM_4, ref _MF_CALL_7_PARM_5, ref _MF_CALL_7_PARM_6, ref _MF_CALL_7_PARM_7, _MF_CALL_7_PARM_8, ref _MF_CALL_7_PARM_9, _MF_CALL_7_PARM_10, ref _MF_CALL_7_PARM_11, _MF_CALL_7_PARM_12, _MF_CALL_7_PARM_13, ref _MF_CALL_7_PARM_14, _MF_CALL_7_PARM_15, ref _MF_CALL_7_PARM_16);
            // Stores the 32-bit result most significant byte first at 284920 through 284923, the
            // layout that is compared with the 4-byte literal at 265 below.
            _MF_W[284923] = (byte)_MF_CALL_7_RET;
            _MF_W[284922] = (byte)(_MF_CALL_7_RET >>= 8);
            _MF_W[284921] = (byte)(_MF_CALL_7_RET >>= 8);
            _MF_W[284920] = (byte)(_MF_CALL_7_RET >>= 8);
            Comp5.Store32bit((int)_MF_CALL_7_PARM_5, _MF_W, 13800);
            Comp5.Store32bit((int)_MF_CALL_7_PARM_6, _MF_W, 1012);
            Comp5.Store32bit((int)_MF_CALL_7_PARM_9, _MF_W, 14156);
            Comp5.Store32bit((int)_MF_CALL_7_PARM_11, _MF_W, 14236);
            // _MF_PERFORM_346_261 runs only when the result equals that literal, and its result
            // becomes this method's result; any other result returns false.
            if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_W, 284920, _MF_LITBLOCK, 265, 4) || !_MF_PERFORM_346_261(ref _MF_LCDATA))
                return false;
            return true;
        }
        /// <summary>
        /// Does nothing when the pointer at 640 is zero. Otherwise it seeds 14156 from the literal
        /// block and repeats _MF_PERFORM_346_240 followed by _MF_PERFORM_346_257 until 14156 reads
        /// zero, copying 14156 into 14244 after each pass. A true from either callee returns at
        /// once.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_252(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_W = _MF_WSBLOCK;
            if (0 != Comp5.Load64bitU(_MF_W, 640, 8))
            {
                Alphanumeric.CopyBlock(_MF_W, 14156, _MF_LITBLOCK, 0, 4);
                do
                {
                    // Refreshes 1012 from 5260 before each call, because ago may change it through
                    // its sixth parameter.
                    Buffer.BlockCopy(_MF_W, 5260, _MF_W, 1012, 4);
                    if (_MF_PERFORM_346_240(ref _MF_LCDATA))
                        return true;
                    if (_MF_PERFORM_346_257(ref _MF_LCDATA))
                        return true;
                    Buffer.BlockCopy(_MF_W, 14156, _MF_W, 14244, 4);
                }
                while (!(Comp5.Load32bitU(_MF_W, 14156, 4) == 0));
            }
            return false;
        }
        /// <summary>
        /// Puts the 2-byte literal at 270 into 13476 before performing _MF_PERFORM_346_14, whose
        /// result it returns.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_261(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_W = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_W, 13476, _MF_LITBLOCK, 270, 2);
            if (_MF_PERFORM_346_14(ref _MF_LCDATA))
                return true;
            return false;
        }
        /// <summary>
        /// Works like _MF_PERFORM_346_240, but loads MFJS1050 into _MF_CIPTR_13 and calls agy with
        /// eight parameters. Only the scalar from 13800 is written back, and the same literal check
        /// at 265 decides whether _MF_PERFORM_346_261 runs.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_245(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_W = _MF_WSBLOCK;
            if (_MF_CIPTR_13 == null)
                _MF_CIPTR_13 = Control.Load(typeof(MFJS1050).TypeHandle, this);
            MFJS1050 _MF_CALL_13_RDO_ = (MFJS1050)_MF_CIPTR_13;
            Reference _MF_CALL_13_PARM_1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_W, 640, 8), 0, this);
            Reference _MF_CALL_13_PARM_2 = new Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464);
            uint _MF_CALL_13_PARM_3 = Comp5.Load32bitU(_MF_W, 13800, 4);
            ref byte _MF_CALL_13_PARM_4 = ref _MF_W[13960];
            ref byte _MF_CALL_13_PARM_5 = ref _MF_W[14174];
            Reference _MF_CALL_13_PARM_6 = new Reference(_MF_W, 265120, 4, -1744830464);
            ref byte _MF_CALL_13_PARM_7 = ref _MF_W[267121];
            Reference _MF_CALL_13_PARM_8 = new Reference(_MF_W, 14175, 27, -1744830464);
            int _MF_CALL_13_RET = _MF_CALL_13_RDO_.agy(_MF_CALL_13_PARM_1, _MF_CALL_13_PARM_2, ref _MF_CALL_13_PARM_3, ref _MF_CALL_13_PARM_4, ref _MF_CALL_13_PARM_5, _MF_CALL_13_PARM_6, ref _MF_CALL_13_PARM_7, _MF_CALL_13_PARM_8);
            // Reuses the result field at 284920 with the same most-significant-first layout as
            // _MF_PERFORM_346_240.
            _MF_W[284923] = (byte)_MF_CALL_13_RET;
            _MF_W[284922] = (byte)(_MF_CALL_13_RET >>= 8);
            _MF_W[284921] = (byte)(_MF_CALL_13_RET >>= 8);
            _MF_W[284920] = (byte)(_MF_CALL_13_RET >>= 8);
            Comp5.Store32bit((int)_MF_CALL_13_PARM_3, _MF_W, 13800);
            if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_W, 284920, _MF_LITBLOCK, 265, 4) || !_MF_PERFORM_346_261(ref _MF_LCDATA))
                return false;
            return true;
        }
        #endregion
    }
}
