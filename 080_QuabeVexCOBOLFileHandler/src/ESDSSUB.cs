using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(16387, 7172, 0)]
    [global::QuabeVex.COBOL.Info.CallableAttribute]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public partial class ESDSSUB : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Result of both entry points, set to 0 by first-time initialization. ESDSFH_FUNC assigns
        /// it the value the chosen handler returns, and that value is this same field, because
        /// neither handler assigns returnCode itself.
        /// </summary>
        internal int returnCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly QuabeVex.COBOL.Program.NestedProgram _MF_NESTED_1 = new QuabeVex.COBOL.Program.NestedProgram(null, 1);
        /// <summary>
        /// Body run by Execute; it does no work, and Execute ignores its true result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            return true;
        }

        /// <summary>
        /// Entry point with no parameters. It runs first-time initialization, clears the stored
        /// opcode and block references, and returns returnCode. ProgramExit sits in the finally
        /// block, so it runs even if a step throws, and each ProgramEnter gets its matching exit.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public int Execute()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                _MF_LCDATA.opcodeBytes = null;
                _MF_LCDATA.opcodeIndex = 0;
                _MF_LCDATA.fcdBytes = null;
                _MF_LCDATA.fcdIndex = 0;
                _MF_PERFORM_346_2(ref _MF_LCDATA);
            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
            }

            return returnCode;
        }

        /// <summary>
        /// Main entry point. It stores the opcode and control-block references as a byte array plus
        /// index in the local record, then _MF_PERFORM_346_1 routes the call by the block's
        /// declared length. The handlers read and write the caller's bytes through these arrays
        /// directly, not through copies of them.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public int ESDSFH_FUNC(QuabeVex.COBOL.Program.Reference opcode, QuabeVex.COBOL.Program.Reference fcd)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference _MF_TEMP_0 = opcode;
                _MF_LCDATA.opcodeBytes = _MF_TEMP_0.Bytes;
                _MF_LCDATA.opcodeIndex = _MF_TEMP_0.Index;
                _MF_TEMP_0 = fcd;
                _MF_LCDATA.fcdBytes = _MF_TEMP_0.Bytes;
                _MF_LCDATA.fcdIndex = _MF_TEMP_0.Index;
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
            }

            return returnCode;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly QuabeVex.COBOL.Program.NestedProgram _MF_NESTED_2 = new QuabeVex.COBOL.Program.NestedProgram(null, 109);
        /// <summary>
        /// Byte length of the position prefix: 8 when the format byte is 16, otherwise 4. It is set
        /// again on each call before any operation runs, and record lengths and key component
        /// offsets are shifted by this amount.
        /// </summary>
        private uint rbaLength = (uint)0;
        /// <summary>
        /// One-based start, inside the 8-byte field at offset 128, of the rbaLength bytes moved to
        /// and from the buffer prefix when largeRba is nonzero. A value of 1 selects all 8 bytes. A
        /// value of 5 selects the last 4 bytes, which are the low half because LoadBinary and
        /// StoreBinary are big-endian.
        /// </summary>
        private uint rbaStart = (uint)0;
        /// <summary>
        /// One-based offset of the record inside the heap buffer, always rbaLength + 1 (5 or 9), so
        /// the prefix fills the bytes before it.
        /// </summary>
        private uint ESDSDATA_0000B6F9 = (uint)0;
        /// <summary>
        /// Key counter for the key-definition loops in _31 and _17.
        /// </summary>
        private ushort TEMPLOOP_0001BC68 = (ushort)0;
        /// <summary>
        /// Operation type for the current call, read from the 256-byte table at 436 using the
        /// second opcode byte; it picks the branch in HandleFcd3 when the first opcode byte is 250.
        /// </summary>
        private byte OPTYPE_0001BDB7 = (byte)0;
        /// <summary>
        /// Size, flags and status of the last CBL_ALLOC_MEM or CBL_FREE_MEM call. The flags stay 0,
        /// and the size is the record length plus 8.
        /// </summary>
        private uint MEMORYSIZE_000203A2 = (uint)0;
        private uint MEMORYFLAGS_0002040B = (uint)0;
        private ushort MEMORYSTATUSCODE_00020479 = (ushort)0;
        /// <summary>
        /// One-based read offset into the caller's key-definition block, advanced by 16 per key
        /// definition and by 10 per component.
        /// </summary>
        private uint KEYDEFOFFSET_000210EF = (uint)0;
        /// <summary>
        /// One-based write offset into the key-definition work area at 772, advanced the same way
        /// as the read offset.
        /// </summary>
        private uint ESDSKEYDEFOFFSET_0002115A = (uint)0;
        /// <summary>
        /// Running value used while rebuilding key definitions. In _31 it is the next component
        /// position; in _17 it is first a component count and then a byte size.
        /// </summary>
        private ushort TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)0;
        /// <summary>
        /// Snapshot of the record length at 88, taken by _18, _5 or _6 and written back by _20. The
        /// ushort keeps only the low 16 bits of the 4-byte field.
        /// </summary>
        private ushort SAVERECLEN_00021319 = (ushort)0;
        /// <summary>
        /// Snapshot of the key number at 60; the byte keeps only its low 8 bits.
        /// </summary>
        private byte SAVEKEYID1_00021382 = (byte)0;
        /// <summary>
        /// Snapshot of the position at 128 when not in large format-16 mode; the uint cast keeps
        /// the low 4 bytes of the 8-byte field.
        /// </summary>
        private uint SAVERBA1_000213EB = (uint)0;
        /// <summary>
        /// Snapshot of the full 8-byte position when largeRba is set and the format byte is 16.
        /// </summary>
        private ulong SAVERBA2_00021452 = (ulong)0;
        /// <summary>
        /// Format byte (9) as _1 found it, put back into the block by _15 after _0 reloads the
        /// caller's value.
        /// </summary>
        private byte SAVEFILEFORMAT_0002151E = (byte)0;
        /// <summary>
        /// Organization byte (5) at the start of _1 or _10, restored at the end, and tested by _15
        /// and _16 to choose branches.
        /// </summary>
        private byte SAVEORGANIZATION_0002158B = (byte)0;
        /// <summary>
        /// Second opcode byte at the start of _15; it decides the opcode rewrite and the status-56
        /// rule there.
        /// </summary>
        private byte SAVEOPCODE_000215FA = (byte)0;
        /// <summary>
        /// Read offset saved before the component loop in _31, so the loop can move through the
        /// components and then resume at the next key definition.
        /// </summary>
        private uint SAVEKEYDEFOFFSET_00021663 = (uint)0;
        /// <summary>
        /// Write offset saved for the same reason.
        /// </summary>
        private uint SAVEESDSKEYDEFOFFSET_000216D2 = (uint)0;
        /// <summary>
        /// Caller's key number (60) as _0 found it; _14 restores it and _4 uses it plus one.
        /// </summary>
        private byte SAVEFCDKEYID_00021745 = (byte)0;
        /// <summary>
        /// Byte 25 as _0 left it: bit 64 already cleared, format-16 bits not yet set. _1 puts it
        /// back if the format changes during the call.
        /// </summary>
        private byte SAVE2FCDCONFIGFLAGS_000217B0 = (byte)0;
        /// <summary>
        /// Byte 29 as _0 found it before the format-16 bits were set; _1 puts it back in the same
        /// case.
        /// </summary>
        private byte savedFcdFlags = (byte)0;
        /// <summary>
        /// Caller's key-length field at 66, restored by _14.
        /// </summary>
        private ushort SAVEFCDKEYLENGTH_0002188E = (ushort)0;
        /// <summary>
        /// Caller's byte 25 before any change, restored by _14; _1 may add bit 16 to it so that the
        /// bit survives the write-back.
        /// </summary>
        private byte SAVEFCDCONFIGFLAGS_000218FD = (byte)0;
        /// <summary>
        /// Byte 21 kept across the calls in _15 that may set its bit 128.
        /// </summary>
        private byte SAVEFCDOPT_0002196E = (byte)0;
        /// <summary>
        /// Position at 128 saved by _23 and reused by _25 to return to that position (4-byte form).
        /// </summary>
        private uint CRPOFFSET_00021A3C = (uint)0;
        /// <summary>
        /// Same saved position in 8-byte form, used when largeRba is set and the format byte is 16.
        /// </summary>
        private ulong CRPOFFSET2_00021AA4 = (ulong)0;
        /// <summary>
        /// Key number saved by _23 together with the position.
        /// </summary>
        private ushort CRPKEYID_00021B0D = (ushort)0;
        /// <summary>
        /// Record-area size of the current heap buffer; the buffer holds this many bytes plus 8. A
        /// value of 0 means no buffer has been allocated yet.
        /// </summary>
        private ushort ESDSRECORDLEN_00021CAE = (ushort)0;
        /// <summary>
        /// Position value _4 stores at 128 before its second handler call (4-byte form).
        /// </summary>
        private uint ESDSACTUALRBA_00021D1E = (uint)0;
        /// <summary>
        /// The same value in 8-byte form, for large format 16.
        /// </summary>
        private ulong ESDSACTUALRBA2_00021D8A = (ulong)0;
        /// <summary>
        /// Set to 1 when bit 32 of the caller's byte 25 is set. It skips the position restore at
        /// the end of _5 and the wrapped path in _3.
        /// </summary>
        private byte UPDATECRP_00021EA5 = (byte)0;
        /// <summary>
        /// Set to 1 when the caller set bit 64 of byte 25. The key number is then replaced by
        /// constant 6 and the key length by rbaLength. A value of 0 means the caller's key number
        /// was raised by one instead.
        /// </summary>
        private byte USERBA_00021F0D = (byte)0;
        /// <summary>
        /// Set to 1 when bit 16 of byte 17 is set; the call is then forwarded with no interception.
        /// </summary>
        private byte BYPASSESDS_00021F72 = (byte)0;
        /// <summary>
        /// Either 0 or 16. A nonzero value selects the 8-byte position field at 128 together with
        /// the rbaStart offset into it.
        /// </summary>
        private byte largeRba = (byte)0;
        /// <summary>
        /// largeRba as _0 computed it before the format-16 adjustment, restored by _1 when the
        /// format changes.
        /// </summary>
        private byte savedLargeRba = (byte)0;

        /// <summary>
        /// Runs after an intercepted call: a status equal to constant 0 becomes constant 2, and any
        /// other status is left alone.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_13(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 0, 2) == 0)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LSBLOCK, 0, 2);
            }
        }

        /// <summary>
        /// Opcode constant 71 takes the same wrapped call as _24.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_12(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            return _MF_PERFORM_45087_24(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_45087_46(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            SAVEESDSKEYDEFOFFSET_000216D2 = ESDSKEYDEFOFFSET_0002115A;
        }

        [SpecialName]
        private void _MF_PERFORM_45087_50(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002115A = SAVEESDSKEYDEFOFFSET_000216D2;
        }

        [SpecialName]
        private void _MF_PERFORM_45087_49(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_000210EF = SAVEKEYDEFOFFSET_00021663;
        }

        /// <summary>
        /// Sets the write offset to the one-based start of the current key's components: the
        /// component offset at 718 plus one. It runs after 718 was overwritten, so it gets the new
        /// position.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_48(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            ESDSKEYDEFOFFSET_0002115A = (uint)LoadBinary(_MF_LSBLOCK, 718, 2);
            ESDSKEYDEFOFFSET_0002115A++;
        }

        [SpecialName]
        private void _MF_PERFORM_45087_45(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            SAVEKEYDEFOFFSET_00021663 = KEYDEFOFFSET_000210EF;
        }

        /// <summary>
        /// Sets the read offset from 718 plus one. It runs before 718 is overwritten, so it gets
        /// the caller's own component offset.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_47(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            KEYDEFOFFSET_000210EF = (uint)LoadBinary(_MF_LSBLOCK, 718, 2);
            KEYDEFOFFSET_000210EF++;
        }

        /// <summary>
        /// Turns the key definitions returned by the handler, which include the added first key,
        /// back into the caller's form. It skips the first key definition, lowers the key count at
        /// 706 by 1, and lowers the block length at 700 by 26 (16 for the definition and 10 for the
        /// one component _17 adds). It also lowers each remaining component's offset at 734 by
        /// rbaLength. Offsets are one-based, and the header takes the first 14 bytes.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_31(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            // Clears the whole 16384-byte output area, so every byte not written below is zero.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 772, (byte)0, 16384);
            _MF_PERFORM_45087_32(ref _MF_LCDATA);
            _MF_PERFORM_45087_33(ref _MF_LCDATA);
            _MF_PERFORM_45087_34(ref _MF_LCDATA);
            _MF_PERFORM_45087_40(ref _MF_LCDATA);
            _MF_PERFORM_45087_35(ref _MF_LCDATA);
            // Example: a block holding 3 key definitions with length 100 comes out with 2
            // definitions and length 74.
            StoreBinary(_MF_LSBLOCK, 706, 2, LoadBinary(_MF_LSBLOCK, 706, 2) - 1);
            StoreBinary(_MF_LSBLOCK, 700, 2, LoadBinary(_MF_LSBLOCK, 700, 2) - 16);
            StoreBinary(_MF_LSBLOCK, 700, 2, LoadBinary(_MF_LSBLOCK, 700, 2) - 10);
            _MF_PERFORM_45087_36(ref _MF_LCDATA);
            // Components of the kept keys go right after their definitions. With 2 kept keys they
            // start at zero-based 2*16+14 = 46, and each component adds 10.
            TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)LoadBinary(_MF_LSBLOCK, 706, 2);
            TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)(TOTALKEYCOMPONENTLENGTH_000211C9 * 16u);
            TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)(TOTALKEYCOMPONENTLENGTH_000211C9 + 14u);
            // Reading starts at the caller's second key definition, because _40 above stepped past
            // the first 16 bytes. The <= test against the lowered count runs the loop once per
            // kept key, and not at all when the count is 0.
            for (TEMPLOOP_0001BC68 = 1; TEMPLOOP_0001BC68 <= LoadBinary(_MF_LSBLOCK, 706, 2); TEMPLOOP_0001BC68++)
            {
                _MF_PERFORM_45087_38(ref _MF_LCDATA);
                _MF_PERFORM_45087_45(ref _MF_LCDATA);
                _MF_PERFORM_45087_46(ref _MF_LCDATA);
                _MF_PERFORM_45087_47(ref _MF_LCDATA);
                // Replaces the key's component offset with its new zero-based position before the
                // definition is written out.
                StoreBinary(_MF_LSBLOCK, 718, 2, TOTALKEYCOMPONENTLENGTH_000211C9);
                _MF_PERFORM_45087_39(ref _MF_LCDATA);
                _MF_PERFORM_45087_48(ref _MF_LCDATA);
                // Copies each component of this key, lowering its offset by the prefix length;
                // with rbaLength 4, an offset of 4 becomes 0.
                for (uint components = (uint)LoadBinary(_MF_LSBLOCK, 716, 2); components != 0u; components--)
                {
                    _MF_PERFORM_45087_41(ref _MF_LCDATA);
                    StoreBinary(_MF_LSBLOCK, 734, 4, LoadBinary(_MF_LSBLOCK, 734, 4) - rbaLength);
                    _MF_PERFORM_45087_42(ref _MF_LCDATA);
                    _MF_PERFORM_45087_43(ref _MF_LCDATA);
                    _MF_PERFORM_45087_44(ref _MF_LCDATA);
                    TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)(TOTALKEYCOMPONENTLENGTH_000211C9 + 10u);
                }
                // Moves the read and write offsets back to the key-definition table, then steps
                // both past this definition.
                _MF_PERFORM_45087_49(ref _MF_LCDATA);
                _MF_PERFORM_45087_50(ref _MF_LCDATA);
                _MF_PERFORM_45087_40(ref _MF_LCDATA);
                _MF_PERFORM_45087_37(ref _MF_LCDATA);
            }
            // Writes the rebuilt definitions over the caller's key block, using the lowered length
            // at 700 as the byte count.
            Buffer.BlockCopy(_MF_LSBLOCK, 772, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, (int)LoadBinary(_MF_LSBLOCK, 700, 2));
        }

        /// <summary>
        /// Handles opcode constant 60, both on its own and from _1. The call needs a key-definition
        /// block, so when the caller gave none (pointer at 184 is 0), the work area at 772 is
        /// supplied. For formats 15 and 16 with status constant 4, the returned lengths and key
        /// definitions are converted back to the caller's form.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_11(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            // Keeps the caller's key pointer at 744 so it can be put back after the call.
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8), _MF_LSBLOCK, 744);
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 744, 8) == 0ul)
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LSBLOCK, 772, 0, this), _MF_LSBLOCK, 184);
            }
            _MF_LSBLOCK[29] = (byte)(_MF_LSBLOCK[29] | 8u);
            _MF_PERFORM_45087_2(ref _MF_LCDATA);
            if (_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16)
            {
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
                {
                    // Recomputed here because the call may have changed the format byte; format 16
                    // gets an 8-byte prefix, the other format a 4-byte one.
                    if (_MF_LSBLOCK[9] == 16)
                    {
                        rbaLength = 8;
                        ESDSDATA_0000B6F9 = 9;
                        rbaStart = 1;
                    }
                    else
                    {
                        rbaLength = 4;
                        ESDSDATA_0000B6F9 = 5;
                        rbaStart = 5;
                    }
                    // Both length fields lose the prefix; for example, 108 becomes 100 when
                    // rbaLength is 8.
                    StoreBinary(_MF_LSBLOCK, 96, 4, LoadBinary(_MF_LSBLOCK, 96, 4) - rbaLength);
                    StoreBinary(_MF_LSBLOCK, 92, 4, LoadBinary(_MF_LSBLOCK, 92, 4) - rbaLength);
                    // Without a caller key block, the pointer is cleared rather than left pointing
                    // at the work area. Otherwise _31 rewrites the caller's own block.
                    if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 744, 8) == 0ul)
                    {
                        QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LSBLOCK, 184);
                    }
                    else
                    {
                        _MF_PERFORM_45087_31(ref _MF_LCDATA);
                    }
                    // The count at 706 is tested after _31 has already lowered it by one.
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 706, _MF_LITBLOCK, 6, 2) == 0)
                    {
                        _MF_LSBLOCK[5] = 1;
                    }
                }
            }
            // For any other format, the caller's own key-block pointer is put back unchanged.
            if (_MF_LSBLOCK[9] != 15 && _MF_LSBLOCK[9] != 16)
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 744, 8), _MF_LSBLOCK, 184);
            }
        }

        /// <summary>
        /// OPTYPE 10 forwards the call with organization byte 5 forced to 2, then restores the
        /// byte, so the caller sees its own value.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_10(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            SAVEORGANIZATION_0002158B = _MF_LSBLOCK[5];
            _MF_LSBLOCK[5] = 2;
            _MF_PERFORM_45087_2(ref _MF_LCDATA);
            _MF_LSBLOCK[5] = SAVEORGANIZATION_0002158B;
        }

        /// <summary>
        /// OPTYPE 9 sets the status to constant 8 without calling the handler.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_9(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_WSBLOCK, 0, 2);
        }

        /// <summary>
        /// OPTYPE 8 makes sure the buffer is in place, calls the handler, then removes the prefix
        /// from the record length at 88 and copies the buffer's prefix into the position field at
        /// 128.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_8(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
            {
                return true;
            }
            _MF_PERFORM_45087_2(ref _MF_LCDATA);
            _MF_PERFORM_45087_26(ref _MF_LCDATA);
            _MF_PERFORM_45087_28(ref _MF_LCDATA);
            return false;
        }

        [SpecialName]
        private bool _MF_PERFORM_45087_7(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            return _MF_PERFORM_45087_24(ref _MF_LCDATA);
        }

        /// <summary>
        /// OPTYPE 6 lengthens the record by the prefix, puts the current position into the prefix
        /// and saves the position with _23. When byte 8 is nonzero, it first calls with opcode
        /// constant 10 under key constant 6, records a record-length change as saved status
        /// constant 12, and returns to the saved position. If the status is constant 4, it copies
        /// the caller's record into the buffer and calls with opcode constant 14. Finally the
        /// prefix goes to 128, the record pointer is restored and the length is shortened.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_6(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
            {
                return true;
            }
            _MF_PERFORM_45087_27(ref _MF_LCDATA);
            _MF_PERFORM_45087_29(ref _MF_LCDATA);
            _MF_PERFORM_45087_23(ref _MF_LCDATA);
            if (_MF_LSBLOCK[8] > 0)
            {
                SAVERECLEN_00021319 = (ushort)LoadBinary(_MF_LSBLOCK, 88, 4);
                SAVEKEYID1_00021382 = (byte)LoadBinary(_MF_LSBLOCK, 60, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 60, _MF_LITBLOCK, 6, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 10, _MF_LSBLOCK, 432, 2);
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
                StoreBinary(_MF_LSBLOCK, 60, 2, SAVEKEYID1_00021382);
                // The status of this call is kept at 760; it becomes the status again after the
                // reposition below.
                Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 760, 2);
                if (SAVERECLEN_00021319 != LoadBinary(_MF_LSBLOCK, 88, 4))
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LSBLOCK, 760, 2);
                }
                if (_MF_PERFORM_45087_25(ref _MF_LCDATA))
                {
                    return true;
                }
                // Puts back the status saved at 760, so the next test sees that status rather than
                // the status of the reposition call.
                Buffer.BlockCopy(_MF_LSBLOCK, 760, _MF_LSBLOCK, 0, 2);
            }
            // The record address saved by _19 at 752 is the caller's record area.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
            {
                QuabeVex.COBOL.Program.Reference recordReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 752, 8), 0, this);
                _MF_LCDATA.dataBytes = recordReference.Bytes;
                _MF_LCDATA.dataIndex = recordReference.Index;
                if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_45087_30(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LITBLOCK, 14, _MF_LSBLOCK, 432, 2);
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 760, 2);
            }
            _MF_PERFORM_45087_28(ref _MF_LCDATA);
            _MF_PERFORM_45087_21(ref _MF_LCDATA);
            _MF_PERFORM_45087_26(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// OPTYPE 5 saves the record length, position and key number, saves the position with _23,
        /// then loops under key constant 6. Each pass fills the prefix with 255 bytes and calls
        /// with opcode constant 16. On status constant 4 it calls again with constant 18 and
        /// advances the position by the record length. On status constant 20 it loads constant 22
        /// into 128 and changes the status to constant 4. Each pass that ends with status constant
        /// 4 writes the record into the buffer and calls with constant 30.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_5(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_45087_27(ref _MF_LCDATA);
            if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
            {
                return true;
            }
            SAVERECLEN_00021319 = (ushort)LoadBinary(_MF_LSBLOCK, 88, 4);
            if (0 != largeRba && _MF_LSBLOCK[9] == 16)
            {
                SAVERBA2_00021452 = (ulong)LoadBinary(_MF_LSBLOCK, 128, 8);
            }
            else
            {
                SAVERBA1_000213EB = (uint)LoadBinary(_MF_LSBLOCK, 128, 8);
            }
            // The key number is saved before _23, which changes the status but not the key number.
            SAVEKEYID1_00021382 = (byte)LoadBinary(_MF_LSBLOCK, 60, 2);
            _MF_PERFORM_45087_23(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 60, _MF_LITBLOCK, 6, 2);
            do
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)255, (int)rbaLength);
                Buffer.BlockCopy(_MF_LITBLOCK, 16, _MF_LSBLOCK, 432, 2);
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 18, _MF_LSBLOCK, 432, 2);
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                    _MF_PERFORM_45087_28(ref _MF_LCDATA);
                    _MF_PERFORM_45087_26(ref _MF_LCDATA);
                    // Advances the 8-byte position at 128 by the record length; a 200-byte record
                    // at position 1000 gives 1200.
                    StoreBinary(_MF_LSBLOCK, 128, 8, LoadBinary(_MF_LSBLOCK, 128, 8) + LoadBinary(_MF_LSBLOCK, 88, 4));
                }
                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 20, 2) == 0)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 128, _MF_LITBLOCK, 22, 8);
                    Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 0, 2);
                }
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
                {
                    _MF_PERFORM_45087_29(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Reference recordReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 752, 8), 0, this);
                    _MF_LCDATA.dataBytes = recordReference.Bytes;
                    _MF_LCDATA.dataIndex = recordReference.Index;
                    _MF_PERFORM_45087_30(ref _MF_LCDATA);
                    // Puts back the record length saved before the loop, which already includes
                    // the prefix added by _27 at the start.
                    StoreBinary(_MF_LSBLOCK, 88, 4, SAVERECLEN_00021319);
                    Buffer.BlockCopy(_MF_LITBLOCK, 30, _MF_LSBLOCK, 432, 2);
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                    _MF_PERFORM_45087_28(ref _MF_LCDATA);
                }
            }
            while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 32, 2) == 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 60, _MF_LITBLOCK, 6, 2) == 0);
            // If the first status byte is 48 (ASCII '0') and the second is not 50 (ASCII '2'), the
            // caller's key number is put back.
            if (_MF_LSBLOCK[0] == 48 && _MF_LSBLOCK[1] != 50)
            {
                StoreBinary(_MF_LSBLOCK, 60, 2, SAVEKEYID1_00021382);
            }
            _MF_PERFORM_45087_18(ref _MF_LCDATA);
            // The || stops early. When UPDATECRP is set, _25 is not called and the position stays
            // where the loop ended. Otherwise _25 returns to the position _23 saved, and a true
            // result means an allocation failed and the block was already written back, so nothing
            // more runs.
            if (0 != UPDATECRP_00021EA5 || !_MF_PERFORM_45087_25(ref _MF_LCDATA))
            {
                _MF_PERFORM_45087_21(ref _MF_LCDATA);
                _MF_PERFORM_45087_20(ref _MF_LCDATA);
                _MF_PERFORM_45087_26(ref _MF_LCDATA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// OPTYPE 4 and opcode constant 73. It saves state and the caller's opcode (to 764), then
        /// makes a wrapped call with opcode constant 10 under key constant 6. If the status is
        /// constant 4 and the organization is 2, it repeats the original opcode under the caller's
        /// key number plus one, with the position set from ESDSACTUALRBA. Either way, for status
        /// constant 4 the saved position is then written back to 128.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_4(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_45087_18(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LSBLOCK, 432, _MF_LSBLOCK, 764, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 60, _MF_LITBLOCK, 6, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 10, _MF_LSBLOCK, 432, 2);
            if (_MF_PERFORM_45087_24(ref _MF_LCDATA))
            {
                return true;
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
            {
                if (_MF_LSBLOCK[5] == 2)
                {
                    StoreBinary(_MF_LSBLOCK, 60, 2, SAVEFCDKEYID_00021745);
                    StoreBinary(_MF_LSBLOCK, 60, 2, LoadBinary(_MF_LSBLOCK, 60, 2) + 1);
                    Buffer.BlockCopy(_MF_LSBLOCK, 764, _MF_LSBLOCK, 432, 2);
                    if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    if (0 != largeRba && _MF_LSBLOCK[9] == 16)
                    {
                        StoreBinary(_MF_LSBLOCK, 128, 8, (long)ESDSACTUALRBA2_00021D8A);
                    }
                    else
                    {
                        StoreBinary(_MF_LSBLOCK, 128, 8, ESDSACTUALRBA_00021D1E);
                    }
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                    _MF_PERFORM_45087_21(ref _MF_LCDATA);
                    _MF_PERFORM_45087_26(ref _MF_LCDATA);
                }
                if (0 != largeRba && _MF_LSBLOCK[9] == 16)
                {
                    StoreBinary(_MF_LSBLOCK, 128, 8, (long)SAVERBA2_00021452);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 128, 8, SAVERBA1_000213EB);
                }
            }
            else
            {
                // Copying the failed status to 760 first means _20 restores every saved field but
                // keeps this status.
                Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 760, 2);
                _MF_PERFORM_45087_20(ref _MF_LCDATA);
            }
            return false;
        }

        /// <summary>
        /// Returns to the position _23 saved, choosing the opcode by the status _23 kept at 768.
        /// Status constant 4 restores position and key number and uses opcode constant 34.
        /// Constants 36 or 38 zero the buffer and use constant 40. Constant 20 fills the buffer
        /// with 255 and uses constant 42. The handler is called in every case, with the opcode left
        /// at 432 when no case matched, and the record pointer is then restored.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_25(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
            {
                return true;
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 768, _MF_LITBLOCK, 4, 2) == 0)
            {
                if (0 != largeRba && _MF_LSBLOCK[9] == 16)
                {
                    StoreBinary(_MF_LSBLOCK, 128, 8, (long)CRPOFFSET2_00021AA4);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 128, 8, CRPOFFSET_00021A3C);
                }
                StoreBinary(_MF_LSBLOCK, 60, 2, CRPKEYID_00021B0D);
                Buffer.BlockCopy(_MF_LITBLOCK, 34, _MF_LSBLOCK, 432, 2);
            }
            else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 768, _MF_LITBLOCK, 36, 2) == 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 768, _MF_LITBLOCK, 38, 2) == 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)0, (int)LoadBinary(_MF_LSBLOCK, 96, 4));
                Buffer.BlockCopy(_MF_LITBLOCK, 40, _MF_LSBLOCK, 432, 2);
            }
            else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 768, _MF_LITBLOCK, 20, 2) == 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)255, (int)LoadBinary(_MF_LSBLOCK, 96, 4));
                Buffer.BlockCopy(_MF_LITBLOCK, 42, _MF_LSBLOCK, 432, 2);
            }
            _MF_PERFORM_45087_2(ref _MF_LCDATA);
            _MF_PERFORM_45087_21(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// Removes the prefix length from the 4-byte record length at 88. Paired with _27, a length
        /// of 100 with rbaLength 4 goes 100 → 104 → 100.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_26(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            StoreBinary(_MF_LSBLOCK, 88, 4, LoadBinary(_MF_LSBLOCK, 88, 4) - rbaLength);
        }

        /// <summary>
        /// Copies the record part of the buffer, starting after the prefix, back into the caller's
        /// record area. The byte count is the maximum record length at 96.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_51(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex + (int)ESDSDATA_0000B6F9 - 1, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, (int)LoadBinary(_MF_LSBLOCK, 96, 4));
        }

        /// <summary>
        /// Copies the prefix from the start of the buffer into the position field. With largeRba 0
        /// the bytes go to 128 onward. Otherwise they go to 128 + rbaStart - 1, which is 132 for a
        /// 4-byte prefix, so a 4-byte value fills the low half of the 8-byte field.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_28(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == largeRba)
            {
                Buffer.BlockCopy(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, _MF_LSBLOCK, 128, (int)rbaLength);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, _MF_LSBLOCK, 128 + (int)rbaStart - 1, (int)rbaLength);
            }
        }

        /// <summary>
        /// Reverse of _28: the position becomes the buffer's prefix, using the same offsets.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_29(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == largeRba)
            {
                Buffer.BlockCopy(_MF_LSBLOCK, 128, _MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (int)rbaLength);
            }
            else
            {
                Buffer.BlockCopy(_MF_LSBLOCK, 128 + (int)rbaStart - 1, _MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (int)rbaLength);
            }
        }

        /// <summary>
        /// Copies the caller's record into the buffer just after the prefix, at bufferIndex + 4 or
        /// + 8, for the maximum record length at 96.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_30(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, _MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex + (int)ESDSDATA_0000B6F9 - 1, (int)LoadBinary(_MF_LSBLOCK, 96, 4));
        }

        /// <summary>
        /// Adds the prefix length to the record length, so the handler sees the record plus its
        /// prefix.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_27(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            StoreBinary(_MF_LSBLOCK, 88, 4, LoadBinary(_MF_LSBLOCK, 88, 4) + rbaLength);
        }

        /// <summary>
        /// Basic wrapped call. It sets up the buffer, copies the caller's record and the current
        /// position into it, lengthens the record and calls the handler. It then restores the
        /// caller's record pointer, takes the prefix back into 128, copies the record part back to
        /// the caller and shortens the length. _28 and _51 must follow the call so that what the
        /// handler left in the buffer reaches the block and the caller.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_24(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
            {
                return true;
            }
            QuabeVex.COBOL.Program.Reference recordReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 752, 8), 0, this);
            _MF_LCDATA.dataBytes = recordReference.Bytes;
            _MF_LCDATA.dataIndex = recordReference.Index;
            _MF_PERFORM_45087_30(ref _MF_LCDATA);
            _MF_PERFORM_45087_29(ref _MF_LCDATA);
            _MF_PERFORM_45087_27(ref _MF_LCDATA);
            _MF_PERFORM_45087_2(ref _MF_LCDATA);
            _MF_PERFORM_45087_21(ref _MF_LCDATA);
            _MF_PERFORM_45087_28(ref _MF_LCDATA);
            _MF_PERFORM_45087_51(ref _MF_LCDATA);
            _MF_PERFORM_45087_26(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// Forces key constant 6. For OPTYPE 3 it also maps the second opcode byte 246→245,
        /// 219→217, 218→216 and 142→141; other values are kept.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_22(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 60, _MF_LITBLOCK, 6, 2);
            if (3 == OPTYPE_0001BDB7)
            {
                byte opcode = _MF_LSBLOCK[433];
                if (opcode == 246)
                {
                    _MF_LSBLOCK[433] = 245;
                }
                else if (opcode == 219)
                {
                    _MF_LSBLOCK[433] = 217;
                }
                else if (opcode == 218)
                {
                    _MF_LSBLOCK[433] = 216;
                }
                else if (opcode == 142)
                {
                    _MF_LSBLOCK[433] = 141;
                }
            }
        }

        /// <summary>
        /// Saves the current position. It calls with opcode constant 44, copies 128 and the key
        /// number into the CRP fields, and keeps that call's status at 768 for _25. It then sets
        /// the status to constant 4.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_23(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 44, _MF_LSBLOCK, 432, 2);
            _MF_PERFORM_45087_2(ref _MF_LCDATA);
            if (0 != largeRba && _MF_LSBLOCK[9] == 16)
            {
                CRPOFFSET2_00021AA4 = (ulong)LoadBinary(_MF_LSBLOCK, 128, 8);
            }
            else
            {
                CRPOFFSET_00021A3C = (uint)LoadBinary(_MF_LSBLOCK, 128, 8);
            }
            CRPKEYID_00021B0D = (ushort)LoadBinary(_MF_LSBLOCK, 60, 2);
            Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 768, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 0, 2);
        }

        /// <summary>
        /// OPTYPE 2 and 3. For organization 1 without USERBA, it first forces key constant 6
        /// through _22. For OPTYPE 3 with USERBA set and UPDATECRP clear, it wraps the operation.
        /// It saves state, saves the position with _23, restores state, reloads the caller's opcode
        /// and runs it through _24. It then saves the results, returns to the earlier position with
        /// _25, and restores the operation's results with _20. Every other case is just _24.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_3(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_LSBLOCK[5] == 1 && 0 == USERBA_00021F0D)
            {
                _MF_PERFORM_45087_22(ref _MF_LCDATA);
            }
            if (3 == OPTYPE_0001BDB7 && 1 == USERBA_00021F0D && 0 == UPDATECRP_00021EA5)
            {
                _MF_PERFORM_45087_18(ref _MF_LCDATA);
                _MF_PERFORM_45087_23(ref _MF_LCDATA);
                _MF_PERFORM_45087_20(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LSBLOCK, 432, 2);
                if (_MF_PERFORM_45087_24(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_45087_18(ref _MF_LCDATA);
                if (_MF_PERFORM_45087_25(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_45087_20(ref _MF_LCDATA);
            }
            else if (_MF_PERFORM_45087_24(ref _MF_LCDATA))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ends the OPTYPE 0 path when no interception is needed. _0 reloads the caller's block,
        /// which drops work changes such as the forced organization 2. In the organization-3 case
        /// with status constant 4, and for formats 15 or 16, the status is set to constant 2
        /// without a handler call. Otherwise the handler is called with the reloaded block.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_16(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_LSBLOCK[433] != 1 && _MF_LSBLOCK[5] == 2 && 3 == SAVEORGANIZATION_0002158B && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
            {
                _MF_PERFORM_45087_0(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LSBLOCK, 0, 2);
            }
            else
            {
                _MF_PERFORM_45087_0(ref _MF_LCDATA);
                if (_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LSBLOCK, 0, 2);
                }
                else
                {
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Undoes the redirect made by _19. If the record pointer at 160 still equals the buffer
        /// address at 17156, it gets the caller's address back from 752. A second call does
        /// nothing, because the pointers then differ.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_21(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17156, 8) == QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 160, 8))
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 752, 8), _MF_LSBLOCK, 160);
            }
        }

        /// <summary>
        /// Restores the snapshot taken by _18: the position at 128, the status from 760, the record
        /// length at 88 and the key number at 60.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_20(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 != largeRba && _MF_LSBLOCK[9] == 16)
            {
                StoreBinary(_MF_LSBLOCK, 128, 8, (long)SAVERBA2_00021452);
            }
            else
            {
                StoreBinary(_MF_LSBLOCK, 128, 8, SAVERBA1_000213EB);
            }
            Buffer.BlockCopy(_MF_LSBLOCK, 760, _MF_LSBLOCK, 0, 2);
            StoreBinary(_MF_LSBLOCK, 88, 4, SAVERECLEN_00021319);
            StoreBinary(_MF_LSBLOCK, 60, 2, SAVEKEYID1_00021382);
        }

        /// <summary>
        /// Allocates MEMORYSIZE bytes and stores the address at 692. On a nonzero status it sets
        /// status constant 46, writes the block back with _14 and returns true. Each caller passes
        /// true straight up, so the call ends without a second write-back.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_54(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            MEMORYSTATUSCODE_00020479 = (ushort)QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new QuabeVex.COBOL.Program.Reference(_MF_LSBLOCK, 692, 8, -1627389952), MEMORYSIZE_000203A2, MEMORYFLAGS_0002040B);
            if (MEMORYSTATUSCODE_00020479 != 0)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 46, _MF_LSBLOCK, 0, 2);
                _MF_PERFORM_45087_14(ref _MF_LCDATA);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Allocates the record length plus 8 bytes, enough for the largest prefix, and makes the
        /// new address the current buffer at 17156.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_53(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            MEMORYSIZE_000203A2 = ESDSRECORDLEN_00021CAE;
            MEMORYSIZE_000203A2 += 8u;
            if (_MF_PERFORM_45087_54(ref _MF_LCDATA))
            {
                return true;
            }
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 692, 8), _MF_LSBLOCK, 17156);
            return false;
        }

        /// <summary>
        /// Frees the address held at 692; the status goes to MEMORYSTATUSCODE.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_55(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            MEMORYSTATUSCODE_00020479 = (ushort)QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 692, 8));
        }

        /// <summary>
        /// Frees the current buffer by first moving its address from 17156 to 692.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_52(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17156, 8), _MF_LSBLOCK, 692);
            _MF_PERFORM_45087_55(ref _MF_LCDATA);
        }

        /// <summary>
        /// Makes the block's record pointer at 160 point at a heap buffer large enough for the
        /// maximum record length at 96. It acts on the first wrapped step of each call (flag at
        /// 17164, cleared on entry) or whenever 160 no longer equals the buffer address. It saves
        /// 160 at 752 as the caller's record address. Growth frees the old buffer and allocates the
        /// length plus 8: with 80 held and 120 needed, it frees and then allocates 128 bytes. It
        /// returns true only when allocation fails.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_19(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17156, 8) != QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 160, 8) || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LSBLOCK, 17164, 2) == 0u)
            {
                QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, _MF_LSBLOCK, 17164);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 160, 8), _MF_LSBLOCK, 752);
                if (LoadBinary(_MF_LSBLOCK, 96, 4) > ESDSRECORDLEN_00021CAE)
                {
                    if (ESDSRECORDLEN_00021CAE > 0)
                    {
                        _MF_PERFORM_45087_52(ref _MF_LCDATA);
                    }
                    ESDSRECORDLEN_00021CAE = (ushort)LoadBinary(_MF_LSBLOCK, 96, 4);
                    if (_MF_PERFORM_45087_53(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17156, 8), _MF_LSBLOCK, 160);
                QuabeVex.COBOL.Program.Reference bufferReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17156, 8), 0, this);
                _MF_LCDATA.bufferBytes = bufferReference.Bytes;
                _MF_LCDATA.bufferIndex = bufferReference.Index;
            }
            return false;
        }

        /// <summary>
        /// Snapshot of the record length, the position (8 bytes for large format 16, otherwise the
        /// low 4 bytes), the key number and the status at 760; _20 undoes it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_18(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            SAVERECLEN_00021319 = (ushort)LoadBinary(_MF_LSBLOCK, 88, 4);
            if (0 != largeRba && _MF_LSBLOCK[9] == 16)
            {
                SAVERBA2_00021452 = (ulong)LoadBinary(_MF_LSBLOCK, 128, 8);
            }
            else
            {
                SAVERBA1_000213EB = (uint)LoadBinary(_MF_LSBLOCK, 128, 8);
            }
            SAVEKEYID1_00021382 = (byte)LoadBinary(_MF_LSBLOCK, 60, 2);
            Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 760, 2);
        }

        /// <summary>
        /// Moves the write offset past one 10-byte component.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_44(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002115A += 10u;
        }

        /// <summary>
        /// Moves the read offset past one 10-byte component.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_43(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_000210EF += 10u;
        }

        /// <summary>
        /// Writes the 10-byte component at 732 to the work area at the one-based write offset.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_42(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LSBLOCK, 732, _MF_LSBLOCK, 772 + (int)ESDSKEYDEFOFFSET_0002115A - 1, 10);
        }

        /// <summary>
        /// Reads a 10-byte component from the caller's key block at the one-based read offset into
        /// 732. Bytes 734..737 are the offset the callers shift by rbaLength, and _17 stores
        /// rbaLength at 738..741 for the added component.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_41(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + (int)KEYDEFOFFSET_000210EF - 1, _MF_WSBLOCK, 732, 10);
        }

        /// <summary>
        /// Moves the read offset past one 16-byte key definition.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_40(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_000210EF += 16u;
        }

        /// <summary>
        /// Writes 14 of the 16 bytes at 716 to the work area at the write offset; the last two
        /// bytes of each definition stay zero from the cleared area.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_39(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LSBLOCK, 716, _MF_LSBLOCK, 772 + (int)ESDSKEYDEFOFFSET_0002115A - 1, 14);
        }

        /// <summary>
        /// Reads a 16-byte key definition from the caller at the read offset into 716. Here
        /// 716..717 is the component count, 718..719 the component offset, and byte 720 holds the
        /// bit _17 clears.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_38(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + (int)KEYDEFOFFSET_000210EF - 1, _MF_WSBLOCK, 716, 16);
        }

        /// <summary>
        /// Moves the write offset past one 16-byte key definition.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_37(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002115A += 16u;
        }

        /// <summary>
        /// Writes the 14-byte header from 700 to the start of the work area.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_36(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LSBLOCK, 700, _MF_LSBLOCK, 772, 14);
        }

        /// <summary>
        /// Takes the 14-byte header from the caller's key block, or zeros when there is none. In
        /// this code, 700..701 is the block length and 706..707 the key count.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_35(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8) != 0ul)
            {
                Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, _MF_LSBLOCK, 700, 14);
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 700, (byte)0, 14);
            }
        }

        /// <summary>
        /// Sets the write offset to 15, the first one-based byte after the 14-byte header.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_34(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_0002115A = 14u;
            ESDSKEYDEFOFFSET_0002115A++;
        }

        /// <summary>
        /// Sets the read offset to 15 in the same way.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_33(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            KEYDEFOFFSET_000210EF = 14u;
            KEYDEFOFFSET_000210EF++;
        }

        /// <summary>
        /// Points dataBytes at the caller's key block when the pointer at 184 is nonzero. With 0 it
        /// is left unchanged: _35 then supplies zeros, the count becomes 1 in _17, and neither loop
        /// there reads dataBytes.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_32(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8) != 0ul)
            {
                QuabeVex.COBOL.Program.Reference keyReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8), 0, this);
                _MF_LCDATA.dataBytes = keyReference.Bytes;
                _MF_LCDATA.dataIndex = keyReference.Index;
            }
        }

        /// <summary>
        /// Builds key definitions for the handler with an extra first key. The count rises by 1 and
        /// the length by 26. Each caller key definition moves back 16 bytes, with its component
        /// offset raised by 16 and bit 16 of its byte 4 cleared. Every component offset rises by
        /// rbaLength. One new component (offset 0, length rbaLength) is appended after all others
        /// for the new first key.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_17(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 772, (byte)0, 16384);
            _MF_PERFORM_45087_32(ref _MF_LCDATA);
            _MF_PERFORM_45087_33(ref _MF_LCDATA);
            _MF_PERFORM_45087_34(ref _MF_LCDATA);
            _MF_PERFORM_45087_35(ref _MF_LCDATA);
            StoreBinary(_MF_LSBLOCK, 706, 2, LoadBinary(_MF_LSBLOCK, 706, 2) + 1);
            StoreBinary(_MF_LSBLOCK, 700, 2, LoadBinary(_MF_LSBLOCK, 700, 2) + 16);
            StoreBinary(_MF_LSBLOCK, 700, 2, LoadBinary(_MF_LSBLOCK, 700, 2) + 10);
            _MF_PERFORM_45087_36(ref _MF_LCDATA);
            // Leaves the first 16-byte definition slot free for the added key, which is written
            // last.
            _MF_PERFORM_45087_37(ref _MF_LCDATA);
            TOTALKEYCOMPONENTLENGTH_000211C9 = 0;
            // Tests against the raised count, so it runs once per caller key, and not at all when
            // the caller had none.
            for (TEMPLOOP_0001BC68 = 1; TEMPLOOP_0001BC68 != LoadBinary(_MF_LSBLOCK, 706, 2); TEMPLOOP_0001BC68++)
            {
                _MF_PERFORM_45087_38(ref _MF_LCDATA);
                // Sums the component counts so the next loop copies every caller component in one
                // pass; the read offset already points at the caller's first component.
                TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)(TOTALKEYCOMPONENTLENGTH_000211C9 + LoadBinary(_MF_LSBLOCK, 716, 2));
                StoreBinary(_MF_LSBLOCK, 718, 2, LoadBinary(_MF_LSBLOCK, 718, 2) + 16);
                _MF_LSBLOCK[720] = (byte)(_MF_LSBLOCK[720] & ~16);
                _MF_PERFORM_45087_39(ref _MF_LCDATA);
                _MF_PERFORM_45087_40(ref _MF_LCDATA);
                _MF_PERFORM_45087_37(ref _MF_LCDATA);
            }
            // With rbaLength 4, a component at offset 0 becomes offset 4, matching the record now
            // starting after the prefix.
            for (uint components = TOTALKEYCOMPONENTLENGTH_000211C9; components != 0u; components--)
            {
                _MF_PERFORM_45087_41(ref _MF_LCDATA);
                StoreBinary(_MF_LSBLOCK, 734, 4, LoadBinary(_MF_LSBLOCK, 734, 4) + rbaLength);
                _MF_PERFORM_45087_42(ref _MF_LCDATA);
                _MF_PERFORM_45087_43(ref _MF_LCDATA);
                _MF_PERFORM_45087_44(ref _MF_LCDATA);
            }
            // From here the running value is the byte size of all copied components.
            TOTALKEYCOMPONENTLENGTH_000211C9 = (ushort)(TOTALKEYCOMPONENTLENGTH_000211C9 * 10u);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 716, (byte)0, 16);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 716, _MF_LITBLOCK, 48, 2);
            // The new component's offset is count*16 + components*10 + 14. For 2 keys (after
            // raising) and 1 caller component, that is 32 + 10 + 14 = 56, right after the other
            // components.
            Buffer.BlockCopy(_MF_LSBLOCK, 706, _MF_LSBLOCK, 718, 2);
            StoreBinary(_MF_LSBLOCK, 718, 2, LoadBinary(_MF_LSBLOCK, 718, 2) * 16);
            StoreBinary(_MF_LSBLOCK, 718, 2, LoadBinary(_MF_LSBLOCK, 718, 2) + TOTALKEYCOMPONENTLENGTH_000211C9);
            StoreBinary(_MF_LSBLOCK, 718, 2, LoadBinary(_MF_LSBLOCK, 718, 2) + 14);
            _MF_PERFORM_45087_34(ref _MF_LCDATA);
            _MF_PERFORM_45087_39(ref _MF_LCDATA);
            // The new component is zeroed, so its offset is 0, and only its length at 738 is set
            // to rbaLength.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 732, (byte)0, 10);
            ESDSKEYDEFOFFSET_0002115A = (uint)LoadBinary(_MF_LSBLOCK, 718, 2);
            ESDSKEYDEFOFFSET_0002115A++;
            StoreBinary(_MF_LSBLOCK, 738, 4, rbaLength);
            _MF_PERFORM_45087_42(ref _MF_LCDATA);
        }

        /// <summary>
        /// OPTYPE 0 path for formats 15 and 16. For organization 1 it keeps or drops the caller's
        /// key block (dropped when the second opcode byte is 1 or the status is constant 50),
        /// reloads the block and switches the organization to 2. When a key block has to be built
        /// (organization 2, or 1 without a key block), _17 adds the extra key. The lengths are then
        /// widened, the calls are made, and the lengths, key pointer and organization are restored
        /// at the end.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_15(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (1 == SAVEORGANIZATION_0002158B)
            {
                if (_MF_LSBLOCK[433] == 1 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 50, 2) == 0)
                {
                    QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LSBLOCK, 184);
                }
                // The caller's key pointer passes through 744 so it survives the reload by _0.
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8), _MF_LSBLOCK, 744);
                _MF_PERFORM_45087_0(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 744, 8), _MF_LSBLOCK, 184);
                QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LSBLOCK, 744);
                _MF_LSBLOCK[5] = 2;
            }
            else
            {
                _MF_PERFORM_45087_0(ref _MF_LCDATA);
            }
            // Restores the format byte kept by _1, because _0 reloaded the caller's value.
            _MF_LSBLOCK[9] = SAVEFILEFORMAT_0002151E;
            if (2 == SAVEORGANIZATION_0002158B || 1 == SAVEORGANIZATION_0002158B && QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8) == 0ul)
            {
                _MF_PERFORM_45087_17(ref _MF_LCDATA);
                _MF_LSBLOCK[27] = (byte)(_MF_LSBLOCK[27] | 4u);
            }
            // The handler is given the work area at 772 as its key block from here on.
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LSBLOCK, 772, 0, this), _MF_LSBLOCK, 184);
            SAVEOPCODE_000215FA = _MF_LSBLOCK[433];
            _MF_LSBLOCK[6] = 136;
            // Both length fields grow by the prefix, so 100 becomes 108 when rbaLength is 8; they
            // are lowered again at the end.
            StoreBinary(_MF_LSBLOCK, 96, 4, LoadBinary(_MF_LSBLOCK, 96, 4) + rbaLength);
            StoreBinary(_MF_LSBLOCK, 92, 4, LoadBinary(_MF_LSBLOCK, 92, 4) + rbaLength);
            Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 0, 2);
            // For second opcode byte 1, it first calls with byte 6 = 128, then sets byte 6 back to
            // 136 and, on status constant 4, calls with opcode constant 54.
            if (_MF_LSBLOCK[433] == 1)
            {
                _MF_LSBLOCK[6] = 128;
                if (_MF_LSBLOCK[4] == 1)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 52, _MF_LSBLOCK, 74, 2);
                }
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
                _MF_LSBLOCK[6] = 136;
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 54, _MF_LSBLOCK, 432, 2);
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                }
            }
            SAVEFCDOPT_0002196E = _MF_LSBLOCK[21];
            // A nonzero second opcode byte becomes 2. When it was 1, bit 128 of byte 21 is also
            // set for this call, and byte 21 is restored afterwards.
            if (0 != SAVEOPCODE_000215FA)
            {
                if (1 == SAVEOPCODE_000215FA)
                {
                    _MF_LSBLOCK[21] = (byte)(_MF_LSBLOCK[21] | 128u);
                }
                _MF_LSBLOCK[433] = 2;
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
            {
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
            }
            _MF_LSBLOCK[21] = SAVEFCDOPT_0002196E;
            Buffer.BlockCopy(_MF_LSBLOCK, 432, _MF_LSBLOCK, 764, 2);
            // For a saved second byte of 1, status constant 56 is treated as constant 4.
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 56, 2) == 0 && 1 == SAVEOPCODE_000215FA)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 0, 2);
            }
            // Only for organization 2 from the start, not 1 converted to 2. It uses key constant
            // 48 with a zeroed buffer and opcode constant 40. If that fails, it calls with second
            // opcode byte 128 and then with the saved opcode. If it succeeds, it repeats opcode
            // constant 58 until the status is no longer constant 4, then restores the snapshot
            // from _18.
            if (_MF_LSBLOCK[5] == 2 && 1 != SAVEORGANIZATION_0002158B && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0)
            {
                _MF_PERFORM_45087_18(ref _MF_LCDATA);
                if (_MF_PERFORM_45087_19(ref _MF_LCDATA))
                {
                    return true;
                }
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 60, _MF_LITBLOCK, 48, 2);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)0, (int)LoadBinary(_MF_LSBLOCK, 96, 4));
                Buffer.BlockCopy(_MF_LITBLOCK, 40, _MF_LSBLOCK, 432, 2);
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) != 0)
                {
                    _MF_LSBLOCK[433] = 128;
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_LSBLOCK, 764, _MF_LSBLOCK, 432, 2);
                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                }
                else
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 58, _MF_LSBLOCK, 432, 2);
                    do
                    {
                        _MF_PERFORM_45087_2(ref _MF_LCDATA);
                    }
                    while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0);
                    _MF_PERFORM_45087_20(ref _MF_LCDATA);
                }
                _MF_PERFORM_45087_21(ref _MF_LCDATA);
            }
            // Undoes the widening above and restores the caller's key pointer and organization.
            StoreBinary(_MF_LSBLOCK, 96, 4, LoadBinary(_MF_LSBLOCK, 96, 4) - rbaLength);
            StoreBinary(_MF_LSBLOCK, 92, 4, LoadBinary(_MF_LSBLOCK, 92, 4) - rbaLength);
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 744, 8), _MF_LSBLOCK, 184);
            _MF_LSBLOCK[5] = SAVEORGANIZATION_0002158B;
            return false;
        }

        /// <summary>
        /// OPTYPE 0 with first opcode byte 250. Unless the opcode equals constant 52, it first
        /// calls with opcode constant 60, which may change the format byte. If the format became 15
        /// or 16, it writes that value into the caller's block through a swap. Format 16 forces the
        /// large-position flags and an 8-byte prefix. It then chooses _15 or _16 from the saved
        /// organization, the second opcode byte, the status and the format.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_45087_1(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 184, 8), _MF_LSBLOCK, 744);
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LSBLOCK, 772, 0, this), _MF_LSBLOCK, 184);
            SAVEORGANIZATION_0002158B = _MF_LSBLOCK[5];
            SAVEFILEFORMAT_0002151E = _MF_LSBLOCK[9];
            _MF_LSBLOCK[5] = 2;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 52, 2) != 0)
            {
                _MF_LSBLOCK[29] = (byte)(_MF_LSBLOCK[29] | 8u);
                Buffer.BlockCopy(_MF_LITBLOCK, 60, _MF_LSBLOCK, 432, 2);
                _MF_PERFORM_45087_2(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LSBLOCK, 432, 2);
                if ((_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16) && _MF_LSBLOCK[9] != SAVEFILEFORMAT_0002151E)
                {
                    SAVEFILEFORMAT_0002151E = _MF_LSBLOCK[9];
                    // The work block is parked at 216..431 while the caller's block is loaded,
                    // given the new byte 9 and written back, so only byte 9 of the caller's block
                    // changes.
                    Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 216, 216);
                    Buffer.BlockCopy(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, _MF_LSBLOCK, 0, 216);
                    _MF_LSBLOCK[9] = SAVEFILEFORMAT_0002151E;
                    Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 216);
                    Buffer.BlockCopy(_MF_LSBLOCK, 216, _MF_LSBLOCK, 0, 216);
                    _MF_LSBLOCK[25] = SAVE2FCDCONFIGFLAGS_000217B0;
                    _MF_LSBLOCK[29] = savedFcdFlags;
                    largeRba = savedLargeRba;
                }
            }
            if (_MF_LSBLOCK[9] == 16)
            {
                // When bit 64 of byte 31 is set, the same swap sets bit 16 in the caller's byte 25
                // and in SAVEFCDCONFIGFLAGS, so _14 later writes the block back with that bit.
                if ((_MF_LSBLOCK[31] & 64) == 64)
                {
                    Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LSBLOCK, 216, 216);
                    Buffer.BlockCopy(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, _MF_LSBLOCK, 0, 216);
                    _MF_LSBLOCK[25] = (byte)(_MF_LSBLOCK[25] | 16u);
                    SAVEFCDCONFIGFLAGS_000218FD = (byte)(SAVEFCDCONFIGFLAGS_000218FD | 16u);
                    Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 216);
                    Buffer.BlockCopy(_MF_LSBLOCK, 216, _MF_LSBLOCK, 0, 216);
                }
                _MF_LSBLOCK[29] = (byte)(_MF_LSBLOCK[29] | 8u);
                _MF_LSBLOCK[29] = (byte)(_MF_LSBLOCK[29] | 4u);
                _MF_LSBLOCK[25] = (byte)(_MF_LSBLOCK[25] | 16u);
                // largeRba becomes 16, because bit 16 was just set.
                largeRba = (byte)(_MF_LSBLOCK[25] & 16u);
                rbaLength = 8;
                ESDSDATA_0000B6F9 = 9;
                rbaStart = 1;
            }
            else
            {
                rbaLength = 4;
                ESDSDATA_0000B6F9 = 5;
                rbaStart = 5;
            }
            if (1 == SAVEORGANIZATION_0002158B || 2 == SAVEORGANIZATION_0002158B)
            {
                if (_MF_LSBLOCK[433] == 1)
                {
                    if (15 == SAVEFILEFORMAT_0002151E || 16 == SAVEFILEFORMAT_0002151E)
                    {
                        if (_MF_PERFORM_45087_15(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        _MF_PERFORM_45087_16(ref _MF_LCDATA);
                    }
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 4, 2) == 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 50, 2) == 0 && _MF_LSBLOCK[433] != 0) && _MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16)
                {
                    if (_MF_PERFORM_45087_15(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else
                {
                    _MF_PERFORM_45087_16(ref _MF_LCDATA);
                }
            }
            else
            {
                _MF_PERFORM_45087_16(ref _MF_LCDATA);
            }
            return false;
        }

        /// <summary>
        /// Loads the caller's 216-byte block into the work copy and records what _14 will undo. For
        /// formats 15 and 16 without the bypass bit, it saves the key length. With bit 64 of byte
        /// 25 it selects key constant 6 and key length rbaLength; otherwise it raises the caller's
        /// key number by one, matching the key _17 puts first. It then clears bit 64 and reads bit
        /// 32 into UPDATECRP.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_0(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, _MF_LSBLOCK, 0, 216);
            // Normalized to 0 or 1 from bit 16 of byte 17.
            BYPASSESDS_00021F72 = (byte)(_MF_LSBLOCK[17] & 16u);
            if (BYPASSESDS_00021F72 > 0)
            {
                BYPASSESDS_00021F72 = 1;
            }
            SAVEFCDCONFIGFLAGS_000218FD = _MF_LSBLOCK[25];
            SAVEFCDKEYID_00021745 = (byte)LoadBinary(_MF_LSBLOCK, 60, 2);
            if ((_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16) && 0 == BYPASSESDS_00021F72)
            {
                SAVEFCDKEYLENGTH_0002188E = (ushort)LoadBinary(_MF_LSBLOCK, 66, 2);
                if ((_MF_LSBLOCK[25] & 64) != 0)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 60, _MF_LITBLOCK, 6, 2);
                    USERBA_00021F0D = 1;
                    StoreBinary(_MF_LSBLOCK, 66, 2, rbaLength);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 60, 2, LoadBinary(_MF_LSBLOCK, 60, 2) + 1);
                    USERBA_00021F0D = 0;
                }
                _MF_LSBLOCK[25] = (byte)(_MF_LSBLOCK[25] & ~64);
                if ((_MF_LSBLOCK[25] & 32) != 0)
                {
                    UPDATECRP_00021EA5 = 1;
                }
                else
                {
                    UPDATECRP_00021EA5 = 0;
                }
            }
            // Either 0 or 16, taken from bit 16 of byte 25; byte 4 equal to 1 forces 16.
            largeRba = (byte)(_MF_LSBLOCK[25] & 16u);
            if (_MF_LSBLOCK[4] == 1)
            {
                largeRba = 16;
            }
            // These three snapshots are taken before the format-16 changes below, so _1 can return
            // to them.
            SAVE2FCDCONFIGFLAGS_000217B0 = _MF_LSBLOCK[25];
            savedLargeRba = largeRba;
            savedFcdFlags = _MF_LSBLOCK[29];
            // For format 16 it sets the large-position bits. When the caller's byte 25 lacked bit
            // 16, a 4-byte position at 128 is widened to 8 bytes, except for opcodes from constant
            // 64 to constant 62 inclusive, opcode constant 60, or byte 4 equal to 1.
            if (_MF_LSBLOCK[9] == 16)
            {
                _MF_LSBLOCK[25] = (byte)(_MF_LSBLOCK[25] | 16u);
                _MF_LSBLOCK[29] = (byte)(_MF_LSBLOCK[29] | 8u);
                _MF_LSBLOCK[29] = (byte)(_MF_LSBLOCK[29] | 4u);
                if ((SAVEFCDCONFIGFLAGS_000218FD & 16) == 0)
                {
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 62, 2) > 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 64, 2) < 0)
                    {
                        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 60, 2) != 0 && _MF_LSBLOCK[4] != 1)
                        {
                            // Example: bytes 00 00 01 00 at 128..131 become 00 00 00 00 00 00 01
                            // 00 at 128..135, still the value 256.
                            SAVERBA1_000213EB = (uint)LoadBinary(_MF_LSBLOCK, 128, 4);
                            StoreBinary(_MF_LSBLOCK, 128, 8, SAVERBA1_000213EB);
                        }
                    }
                    // Recomputed after bit 16 was set, so it is 16 from here on.
                    largeRba = (byte)(_MF_LSBLOCK[25] & 16u);
                }
            }
        }

        /// <summary>
        /// Writes the work block back to the caller after undoing _0's changes for formats 15 and
        /// 16 when not bypassed. The key number goes back to the caller's value, or to one less
        /// than the returned number for statuses constant 32 and 66. Byte 25 and the key length are
        /// restored.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_14(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == BYPASSESDS_00021F72 && (_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16))
            {
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 32, 2) != 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 0, _MF_LITBLOCK, 66, 2) != 0)
                {
                    StoreBinary(_MF_LSBLOCK, 60, 2, SAVEFCDKEYID_00021745);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 60, 2, LoadBinary(_MF_LSBLOCK, 60, 2) - 1);
                }
                _MF_LSBLOCK[25] = SAVEFCDCONFIGFLAGS_000218FD;
                StoreBinary(_MF_LSBLOCK, 66, 2, SAVEFCDKEYLENGTH_0002188E);
                // Format 16 when the caller did not ask for large positions: status becomes
                // constant 69 when bytes 128..131 are not all equal to the byte at constant 68,
                // and the low 4 bytes then move to 128 unless byte 4 is 1.
                if (_MF_LSBLOCK[9] == 16 && (_MF_LSBLOCK[25] & 16) == 0)
                {
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LITBLOCK, 62, 2) > 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LITBLOCK, 64, 2) < 0)
                    {
                        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LITBLOCK, 60, 2) != 0)
                        {
                            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LSBLOCK, 128, _MF_LITBLOCK, 68, 4, 1) != 0)
                            {
                                Buffer.BlockCopy(_MF_LITBLOCK, 69, _MF_LSBLOCK, 0, 2);
                            }
                            if (_MF_LSBLOCK[4] != 1)
                            {
                                Buffer.BlockCopy(_MF_LSBLOCK, 132, _MF_LSBLOCK, 128, 4);
                            }
                        }
                    }
                }
            }
            // Runs on every path through this method, so the caller's block ends equal to the work
            // copy.
            Buffer.BlockCopy(_MF_LSBLOCK, 0, _MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 216);
        }

        /// <summary>
        /// Handles one call for a 216-byte block; the first reference is the two-byte opcode and
        /// the second is the block. In order, it clears the per-call buffer flag, copies the opcode
        /// to 432, loads the block with _0, sets the prefix sizes, looks up OPTYPE and dispatches.
        /// It then writes the block back with _14 unless a failed allocation already did.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        private int HandleFcd3(QuabeVex.COBOL.Program.Reference _MF_LCK__FFILEERROR__STATINFO, QuabeVex.COBOL.Program.Reference _MF_LCK__FCD3__INFOBLK)
        {
            _MF_LCTYPE_2 _MF_LCDATA = new _MF_LCTYPE_2();
            QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_0000B01F(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference _MF_TEMP_0 = _MF_LCK__FFILEERROR__STATINFO;
                _MF_LCDATA.opcodeBytes = _MF_TEMP_0.Bytes;
                _MF_LCDATA.opcodeIndex = _MF_TEMP_0.Index;
                _MF_TEMP_0 = _MF_LCK__FCD3__INFOBLK;
                _MF_LCDATA.fcdBytes = _MF_TEMP_0.Bytes;
                _MF_LCDATA.fcdIndex = _MF_TEMP_0.Index;
                _MF_LCDATA.dataBytes = null;
                _MF_LCDATA.dataIndex = 0;
                _MF_LCDATA.bufferBytes = null;
                _MF_LCDATA.bufferIndex = 0;
                byte[] _MF_LSBLOCK = _MF_WSBLOCK;
                // Clearing this flag makes _19 check the buffer again on the first wrapped step of
                // each call.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17164, (byte)0, 2);
                Buffer.BlockCopy(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LSBLOCK, 432, 2);
                _MF_PERFORM_45087_0(ref _MF_LCDATA);
                if (_MF_LSBLOCK[9] == 16)
                {
                    rbaLength = 8;
                    ESDSDATA_0000B6F9 = 9;
                    rbaStart = 1;
                }
                else
                {
                    rbaLength = 4;
                    ESDSDATA_0000B6F9 = 5;
                    rbaStart = 5;
                }
                // Table lookup: second opcode byte b selects the byte at 436 + b, so b = 3 reads
                // offset 439.
                OPTYPE_0001BDB7 = _MF_LSBLOCK[436 + _MF_LSBLOCK[433] + 1 - 1];
                bool stopRun = false;
                bool handled = false;
                if (0 == BYPASSESDS_00021F72)
                {
                    // Only formats 15 and 16 are intercepted, plus opcode 250 with OPTYPE 0 for
                    // any format, which lets _1 run and detect a switch to one of those formats.
                    if (_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16 || (_MF_LSBLOCK[432] == 250 && 0 == OPTYPE_0001BDB7))
                    {
                        switch (_MF_LSBLOCK[432])
                        {
                            case 250:
                                // OPTYPE values 1, 11 and 12 are only forwarded. Value 255 and any
                                // value not listed do nothing, so the handler is not called for
                                // them.
                                switch (OPTYPE_0001BDB7)
                                {
                                    case 0:
                                        stopRun = _MF_PERFORM_45087_1(ref _MF_LCDATA);
                                        break;
                                    case 1:
                                        _MF_PERFORM_45087_2(ref _MF_LCDATA);
                                        break;
                                    case 2:
                                    case 3:
                                        stopRun = _MF_PERFORM_45087_3(ref _MF_LCDATA);
                                        break;
                                    case 4:
                                        stopRun = _MF_PERFORM_45087_4(ref _MF_LCDATA);
                                        break;
                                    case 5:
                                        stopRun = _MF_PERFORM_45087_5(ref _MF_LCDATA);
                                        break;
                                    case 6:
                                        stopRun = _MF_PERFORM_45087_6(ref _MF_LCDATA);
                                        break;
                                    case 7:
                                        stopRun = _MF_PERFORM_45087_7(ref _MF_LCDATA);
                                        break;
                                    case 8:
                                        stopRun = _MF_PERFORM_45087_8(ref _MF_LCDATA);
                                        break;
                                    case 9:
                                        _MF_PERFORM_45087_9(ref _MF_LCDATA);
                                        break;
                                    case 10:
                                        _MF_PERFORM_45087_10(ref _MF_LCDATA);
                                        break;
                                    case 11:
                                        _MF_PERFORM_45087_2(ref _MF_LCDATA);
                                        break;
                                    case 12:
                                        _MF_PERFORM_45087_2(ref _MF_LCDATA);
                                        break;
                                    case 255:
                                        break;
                                }

                                break;
                            // For other first opcode bytes, constant 60 goes to _11, constant 71
                            // to the wrapped call, constant 73 to _4, and anything else is
                            // forwarded.
                            default:
                                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 60, 2) == 0)
                                {
                                    _MF_PERFORM_45087_11(ref _MF_LCDATA);
                                }

                                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 71, 2) == 0)
                                {
                                    stopRun = _MF_PERFORM_45087_12(ref _MF_LCDATA);
                                }

                                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 73, 2) == 0)
                                {
                                    stopRun = _MF_PERFORM_45087_4(ref _MF_LCDATA);
                                }

                                else
                                {
                                    _MF_PERFORM_45087_2(ref _MF_LCDATA);
                                }

                                break;
                        }
                        // stopRun is true only after a failed buffer allocation. That path already
                        // wrote the block back, so the status fix and the final write-back are
                        // skipped.
                        if (!stopRun && (_MF_LSBLOCK[9] == 15 || _MF_LSBLOCK[9] == 16))
                        {
                            _MF_PERFORM_45087_13(ref _MF_LCDATA);
                        }

                        handled = true;
                    }
                }

                // Calls that are not intercepted (bypassed calls and other formats) are forwarded.
                // The exception is opcode constant 60 without the bypass bit, which still goes
                // through _11.
                if (!handled)
                {
                    if (0 == BYPASSESDS_00021F72 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 432, _MF_LITBLOCK, 60, 2) == 0)
                    {
                        _MF_PERFORM_45087_11(ref _MF_LCDATA);
                    }

                    else
                    {
                        _MF_PERFORM_45087_2(ref _MF_LCDATA);
                    }
                }

                if (!stopRun)
                {
                    _MF_PERFORM_45087_14(ref _MF_LCDATA);
                }

            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
            }

            return returnCode;
        }

        /// <summary>
        /// Runs once until cancel. It fills 0..17167 with 32 (ASCII space), loads 19 constant bytes
        /// at 0 and the 256-byte OPTYPE table at 436, and zeros every field of this path.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_0000B01F(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_2 == 0)
            {
                _MF_FIRST_TIME_2 = 1;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 0, (byte)32, 17168);
                rbaLength = 0u;
                rbaStart = 0u;
                ESDSDATA_0000B6F9 = 0u;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 0, _MF_LITBLOCK, 75, 19);
                TEMPLOOP_0001BC68 = 0;
                OPTYPE_0001BDB7 = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 436, _MF_LITBLOCK, 94, 256);
                MEMORYSIZE_000203A2 = 0u;
                MEMORYFLAGS_0002040B = 0u;
                MEMORYSTATUSCODE_00020479 = 0;
                KEYDEFOFFSET_000210EF = 0u;
                ESDSKEYDEFOFFSET_0002115A = 0u;
                TOTALKEYCOMPONENTLENGTH_000211C9 = 0;
                SAVERECLEN_00021319 = 0;
                SAVEKEYID1_00021382 = 0;
                SAVERBA1_000213EB = 0u;
                SAVERBA2_00021452 = 0ul;
                SAVEFILEFORMAT_0002151E = 0;
                SAVEORGANIZATION_0002158B = 0;
                SAVEOPCODE_000215FA = 0;
                SAVEKEYDEFOFFSET_00021663 = 0u;
                SAVEESDSKEYDEFOFFSET_000216D2 = 0u;
                SAVEFCDKEYID_00021745 = 0;
                SAVE2FCDCONFIGFLAGS_000217B0 = 0;
                savedFcdFlags = 0;
                SAVEFCDKEYLENGTH_0002188E = 0;
                SAVEFCDCONFIGFLAGS_000218FD = 0;
                SAVEFCDOPT_0002196E = 0;
                CRPOFFSET_00021A3C = 0u;
                CRPOFFSET2_00021AA4 = 0ul;
                CRPKEYID_00021B0D = 0;
                ESDSRECORDLEN_00021CAE = 0;
                ESDSACTUALRBA_00021D1E = 0u;
                ESDSACTUALRBA2_00021D8A = 0ul;
                UPDATECRP_00021EA5 = 0;
                USERBA_00021F0D = 0;
                BYPASSESDS_00021F72 = 0;
                largeRba = 0;
                savedLargeRba = 0;
            }
        }

        /// <summary>
        /// Makes the next HandleFcd3 call reinitialize its storage region and fields.
        /// </summary>
        private void _MF_CANCEL2()
        {
            _MF_FIRST_TIME_2 = 0;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly QuabeVex.COBOL.Program.NestedProgram _MF_NESTED_3 = new QuabeVex.COBOL.Program.NestedProgram(null, 268);
        /// <summary>
        /// Fields for the 127-byte path, used like those above. largeRba2 also decides whether the
        /// position is the 4-byte field at 17263 (when 0) or the 8-byte field at 17181.
        /// </summary>
        private uint rbaLength2 = (uint)0;
        private uint rbaStart2 = (uint)0;
        private uint ESDSDATA_00023E30 = (uint)0;
        private ushort TEMPLOOP_00031780 = (ushort)0;
        private byte OPTYPE_000318CF = (byte)0;
        private uint MEMORYSIZE_00035EBA = (uint)0;
        private uint MEMORYFLAGS_00035F23 = (uint)0;
        private ushort MEMORYSTATUSCODE_00035F91 = (ushort)0;
        private uint KEYDEFOFFSET_00036C09 = (uint)0;
        private uint ESDSKEYDEFOFFSET_00036C74 = (uint)0;
        private ushort TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)0;
        private ushort SAVERECLEN_00036E33 = (ushort)0;
        private byte SAVEKEYID1_00036E9C = (byte)0;
        private uint SAVERBA1_00036F05 = (uint)0;
        private ulong SAVERBA2_00036F6C = (ulong)0;
        private byte SAVEFILEFORMAT_00037038 = (byte)0;
        private byte SAVEORGANIZATION_000370A5 = (byte)0;
        private byte SAVEOPCODE_00037114 = (byte)0;
        private uint SAVEKEYDEFOFFSET_0003717D = (uint)0;
        private uint SAVEESDSKEYDEFOFFSET_000371EC = (uint)0;
        private byte SAVEFCDKEYID_0003725F = (byte)0;
        private byte SAVE2FCDCONFIGFLAGS_000372CA = (byte)0;
        private byte savedFcdFlags2 = (byte)0;
        private ushort SAVEFCDKEYLENGTH_000373A8 = (ushort)0;
        private byte SAVEFCDCONFIGFLAGS_00037417 = (byte)0;
        private byte SAVEFCDOPT_00037488 = (byte)0;
        private uint CRPOFFSET_00037556 = (uint)0;
        private ulong CRPOFFSET2_000375BE = (ulong)0;
        private ushort CRPKEYID_00037627 = (ushort)0;
        private ushort ESDSRECORDLEN_000377C8 = (ushort)0;
        private uint ESDSACTUALRBA_00037838 = (uint)0;
        private ulong ESDSACTUALRBA2_000378A4 = (ulong)0;
        private byte UPDATECRP_000379BF = (byte)0;
        private byte USERBA_00037A27 = (byte)0;
        private byte BYPASSESDS_00037A8C = (byte)0;
        private byte largeRba2 = (byte)0;
        private byte savedLargeRba2 = (byte)0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        /// <summary>
        /// Handler instances loaded on first use: _MF_CIPTR_1 by the 216-byte path and _MF_CIPTR_2
        /// by the 127-byte path.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        /// <summary>
        /// First-time flags for the entry points, HandleFcd3 and HandleShortFcd; 0 means the next
        /// call initializes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_3;
        /// <summary>
        /// Working storage of 34160 bytes. 0..17167 belongs to the 216-byte path: block at 0,
        /// parked copy at 216, opcode at 432, OPTYPE table at 436, allocation result at 692, key
        /// header and entries at 700..741, saved pointers at 744 and 752, saved statuses and opcode
        /// at 760..769, key area at 772, buffer address at 17156 and flag at 17164. The 127-byte
        /// path uses the same offsets plus 16992, with its block at 17168.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Shared constants that the code copies and compares by offset; these comments call the
        /// bytes at offset N "constant N".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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
        /// Status fix on the short block's status at 17168: constant 0 becomes constant 2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_13(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 0, 2) == 0)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LSBLOCK, 17168, 2);
            }
        }

        /// <summary>
        /// Opcode constant 71 on the short path takes the wrapped call of _24.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_12(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            return _MF_PERFORM_145238_24(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_145238_46(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            SAVEESDSKEYDEFOFFSET_000371EC = ESDSKEYDEFOFFSET_00036C74;
        }

        [SpecialName]
        private void _MF_PERFORM_145238_50(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_00036C74 = SAVEESDSKEYDEFOFFSET_000371EC;
        }

        [SpecialName]
        private void _MF_PERFORM_145238_49(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_00036C09 = SAVEKEYDEFOFFSET_0003717D;
        }

        /// <summary>
        /// Write offset from the component offset at 17710 plus one, read after 17710 was
        /// overwritten.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_48(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            ESDSKEYDEFOFFSET_00036C74 = (uint)LoadBinary(_MF_LSBLOCK, 17710, 2);
            ESDSKEYDEFOFFSET_00036C74++;
        }

        [SpecialName]
        private void _MF_PERFORM_145238_45(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            SAVEKEYDEFOFFSET_0003717D = KEYDEFOFFSET_00036C09;
        }

        /// <summary>
        /// Read offset from the caller's component offset at 17710 plus one, read before it is
        /// overwritten.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_47(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            KEYDEFOFFSET_00036C09 = (uint)LoadBinary(_MF_LSBLOCK, 17710, 2);
            KEYDEFOFFSET_00036C09++;
        }

        /// <summary>
        /// Key-definition rebuild for the short path. It uses the header at 17692 (length at 17692,
        /// count at 17698), the key entry at 17708, the component at 17724 with its offset at
        /// 17726, the work area at 17764 and the caller key pointer at 17247. It removes the first
        /// key, lowers the length by 26 and lowers each component offset by rbaLength2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_31(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17764, (byte)0, 16384);
            _MF_PERFORM_145238_32(ref _MF_LCDATA);
            _MF_PERFORM_145238_33(ref _MF_LCDATA);
            _MF_PERFORM_145238_34(ref _MF_LCDATA);
            _MF_PERFORM_145238_40(ref _MF_LCDATA);
            _MF_PERFORM_145238_35(ref _MF_LCDATA);
            StoreBinary(_MF_LSBLOCK, 17698, 2, LoadBinary(_MF_LSBLOCK, 17698, 2) - 1);
            StoreBinary(_MF_LSBLOCK, 17692, 2, LoadBinary(_MF_LSBLOCK, 17692, 2) - 16);
            StoreBinary(_MF_LSBLOCK, 17692, 2, LoadBinary(_MF_LSBLOCK, 17692, 2) - 10);
            _MF_PERFORM_145238_36(ref _MF_LCDATA);
            TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)LoadBinary(_MF_LSBLOCK, 17698, 2);
            TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)(TOTALKEYCOMPONENTLENGTH_00036CE3 * 16u);
            TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)(TOTALKEYCOMPONENTLENGTH_00036CE3 + 14u);
            // Runs once per kept key after the count at 17698 was lowered.
            for (TEMPLOOP_00031780 = 1; TEMPLOOP_00031780 <= LoadBinary(_MF_LSBLOCK, 17698, 2); TEMPLOOP_00031780++)
            {
                _MF_PERFORM_145238_38(ref _MF_LCDATA);
                _MF_PERFORM_145238_45(ref _MF_LCDATA);
                _MF_PERFORM_145238_46(ref _MF_LCDATA);
                _MF_PERFORM_145238_47(ref _MF_LCDATA);
                StoreBinary(_MF_LSBLOCK, 17710, 2, TOTALKEYCOMPONENTLENGTH_00036CE3);
                _MF_PERFORM_145238_39(ref _MF_LCDATA);
                _MF_PERFORM_145238_48(ref _MF_LCDATA);
                for (uint components = (uint)LoadBinary(_MF_LSBLOCK, 17708, 2); components != 0u; components--)
                {
                    _MF_PERFORM_145238_41(ref _MF_LCDATA);
                    StoreBinary(_MF_LSBLOCK, 17726, 4, LoadBinary(_MF_LSBLOCK, 17726, 4) - rbaLength2);
                    _MF_PERFORM_145238_42(ref _MF_LCDATA);
                    _MF_PERFORM_145238_43(ref _MF_LCDATA);
                    _MF_PERFORM_145238_44(ref _MF_LCDATA);
                    TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)(TOTALKEYCOMPONENTLENGTH_00036CE3 + 10u);
                }
                _MF_PERFORM_145238_49(ref _MF_LCDATA);
                _MF_PERFORM_145238_50(ref _MF_LCDATA);
                _MF_PERFORM_145238_40(ref _MF_LCDATA);
                _MF_PERFORM_145238_37(ref _MF_LCDATA);
            }
            // Writes the rebuilt block over the caller's key block, using the lowered length at
            // 17692.
            Buffer.BlockCopy(_MF_LSBLOCK, 17764, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, (int)LoadBinary(_MF_LSBLOCK, 17692, 2));
        }

        /// <summary>
        /// Opcode constant 60 for the short block. The key pointer is at 17247, the flag byte is
        /// 17194, the format byte is 17209, and the two length fields are 2 bytes each at 17213 and
        /// 17225.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_11(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8), _MF_LSBLOCK, 17736);
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17736, 8) == 0ul)
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LSBLOCK, 17764, 0, this), _MF_LSBLOCK, 17247);
            }
            _MF_LSBLOCK[17194] = (byte)(_MF_LSBLOCK[17194] | 8u);
            _MF_PERFORM_145238_2(ref _MF_LCDATA);
            if (_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16)
            {
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
                {
                    if (_MF_LSBLOCK[17209] == 16)
                    {
                        rbaLength2 = 8;
                        ESDSDATA_00023E30 = 9;
                        rbaStart2 = 1;
                    }
                    else
                    {
                        rbaLength2 = 4;
                        ESDSDATA_00023E30 = 5;
                        rbaStart2 = 5;
                    }
                    // Both 2-byte lengths lose the prefix; StoreBinary keeps the low 16 bits of
                    // the result.
                    StoreBinary(_MF_LSBLOCK, 17213, 2, LoadBinary(_MF_LSBLOCK, 17213, 2) - rbaLength2);
                    StoreBinary(_MF_LSBLOCK, 17225, 2, LoadBinary(_MF_LSBLOCK, 17225, 2) - rbaLength2);
                    if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17736, 8) == 0ul)
                    {
                        QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LSBLOCK, 17247);
                    }
                    else
                    {
                        _MF_PERFORM_145238_31(ref _MF_LCDATA);
                    }
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17698, _MF_LITBLOCK, 6, 2) == 0)
                    {
                        _MF_LSBLOCK[17173] = 1;
                    }
                }
            }
            if (_MF_LSBLOCK[17209] != 15 && _MF_LSBLOCK[17209] != 16)
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17736, 8), _MF_LSBLOCK, 17247);
            }
        }

        /// <summary>
        /// OPTYPE 10 on the short path: forwards the call with organization byte 17173 forced to 2,
        /// then restores it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_10(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            SAVEORGANIZATION_000370A5 = _MF_LSBLOCK[17173];
            _MF_LSBLOCK[17173] = 2;
            _MF_PERFORM_145238_2(ref _MF_LCDATA);
            _MF_LSBLOCK[17173] = SAVEORGANIZATION_000370A5;
        }

        /// <summary>
        /// OPTYPE 9 on the short path: sets status constant 8 at 17168 without calling the handler.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_9(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_WSBLOCK, 17168, 2);
        }

        /// <summary>
        /// OPTYPE 8 on the short path: buffer setup, handler call, length shortened, prefix copied
        /// into the position field.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_8(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
            {
                return true;
            }
            _MF_PERFORM_145238_2(ref _MF_LCDATA);
            _MF_PERFORM_145238_26(ref _MF_LCDATA);
            _MF_PERFORM_145238_28(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// OPTYPE 7 on the short path: the wrapped call of _24.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_7(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            return _MF_PERFORM_145238_24(ref _MF_LCDATA);
        }

        /// <summary>
        /// OPTYPE 6 for the short block. Byte 17222 takes the place of byte 8, the record length is
        /// the 2-byte field at 17223, and the key number is at 17227.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_6(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
            {
                return true;
            }
            _MF_PERFORM_145238_27(ref _MF_LCDATA);
            _MF_PERFORM_145238_29(ref _MF_LCDATA);
            _MF_PERFORM_145238_23(ref _MF_LCDATA);
            if (_MF_LSBLOCK[17222] > 0)
            {
                SAVERECLEN_00036E33 = (ushort)LoadBinary(_MF_LSBLOCK, 17223, 2);
                SAVEKEYID1_00036E9C = (byte)LoadBinary(_MF_LSBLOCK, 17227, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 6, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 10, _MF_LSBLOCK, 17424, 2);
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
                StoreBinary(_MF_LSBLOCK, 17227, 2, SAVEKEYID1_00036E9C);
                Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17752, 2);
                if (SAVERECLEN_00036E33 != LoadBinary(_MF_LSBLOCK, 17223, 2))
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LSBLOCK, 17752, 2);
                }
                if (_MF_PERFORM_145238_25(ref _MF_LCDATA))
                {
                    return true;
                }
                Buffer.BlockCopy(_MF_LSBLOCK, 17752, _MF_LSBLOCK, 17168, 2);
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
            {
                QuabeVex.COBOL.Program.Reference recordReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17744, 8), 0, this);
                _MF_LCDATA.dataBytes = recordReference.Bytes;
                _MF_LCDATA.dataIndex = recordReference.Index;
                if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_145238_30(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LITBLOCK, 14, _MF_LSBLOCK, 17424, 2);
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17752, 2);
            }
            _MF_PERFORM_145238_28(ref _MF_LCDATA);
            _MF_PERFORM_145238_21(ref _MF_LCDATA);
            _MF_PERFORM_145238_26(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// OPTYPE 5 for the short block. With largeRba2 0 the position is the 4-byte field at
        /// 17263; otherwise it is the 8-byte field at 17181.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_5(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_145238_27(ref _MF_LCDATA);
            if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
            {
                return true;
            }
            SAVERECLEN_00036E33 = (ushort)LoadBinary(_MF_LSBLOCK, 17223, 2);
            // Three cases: the 4-byte field; the 8-byte field for format 16; or the 8-byte field
            // held in a uint, which drops its high 4 bytes.
            if (0 == largeRba2)
            {
                SAVERBA1_00036F05 = (uint)LoadBinary(_MF_LSBLOCK, 17263, 4);
            }
            else if (_MF_LSBLOCK[17209] == 16)
            {
                SAVERBA2_00036F6C = (ulong)LoadBinary(_MF_LSBLOCK, 17181, 8);
            }
            else
            {
                SAVERBA1_00036F05 = (uint)LoadBinary(_MF_LSBLOCK, 17181, 8);
            }
            SAVEKEYID1_00036E9C = (byte)LoadBinary(_MF_LSBLOCK, 17227, 2);
            _MF_PERFORM_145238_23(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 6, 2);
            do
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)255, (int)rbaLength2);
                Buffer.BlockCopy(_MF_LITBLOCK, 16, _MF_LSBLOCK, 17424, 2);
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 18, _MF_LSBLOCK, 17424, 2);
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                    _MF_PERFORM_145238_28(ref _MF_LCDATA);
                    _MF_PERFORM_145238_26(ref _MF_LCDATA);
                    if (0 == largeRba2)
                    {
                        // Advances the chosen position field by the 2-byte record length; for
                        // example, 500 + 80 = 580.
                        StoreBinary(_MF_LSBLOCK, 17263, 4, LoadBinary(_MF_LSBLOCK, 17263, 4) + LoadBinary(_MF_LSBLOCK, 17223, 2));
                    }
                    else
                    {
                        StoreBinary(_MF_LSBLOCK, 17181, 8, LoadBinary(_MF_LSBLOCK, 17181, 8) + LoadBinary(_MF_LSBLOCK, 17223, 2));
                    }
                }
                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 20, 2) == 0)
                {
                    // On status constant 20, it loads constant 350 (4 bytes) or constant 22 (8
                    // bytes) to match the position field in use.
                    if (0 == largeRba2)
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17263, _MF_LITBLOCK, 350, 4);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17181, _MF_LITBLOCK, 22, 8);
                    }
                    Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 17168, 2);
                }
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
                {
                    _MF_PERFORM_145238_29(ref _MF_LCDATA);
                    QuabeVex.COBOL.Program.Reference recordReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17744, 8), 0, this);
                    _MF_LCDATA.dataBytes = recordReference.Bytes;
                    _MF_LCDATA.dataIndex = recordReference.Index;
                    _MF_PERFORM_145238_30(ref _MF_LCDATA);
                    StoreBinary(_MF_LSBLOCK, 17223, 2, SAVERECLEN_00036E33);
                    Buffer.BlockCopy(_MF_LITBLOCK, 30, _MF_LSBLOCK, 17424, 2);
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                    _MF_PERFORM_145238_28(ref _MF_LCDATA);
                }
            }
            while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 32, 2) == 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 6, 2) == 0);
            // Same ASCII '0' and not-'2' test, on the short status bytes 17168..17169.
            if (_MF_LSBLOCK[17168] == 48 && _MF_LSBLOCK[17169] != 50)
            {
                StoreBinary(_MF_LSBLOCK, 17227, 2, SAVEKEYID1_00036E9C);
            }
            _MF_PERFORM_145238_18(ref _MF_LCDATA);
            // As in the 216-byte path, UPDATECRP2 set skips _25, and a true result from _25 means
            // the block was already written back.
            if (0 != UPDATECRP_000379BF || !_MF_PERFORM_145238_25(ref _MF_LCDATA))
            {
                _MF_PERFORM_145238_21(ref _MF_LCDATA);
                _MF_PERFORM_145238_20(ref _MF_LCDATA);
                _MF_PERFORM_145238_26(ref _MF_LCDATA);
                return false;
            }
            return true;
        }

        /// <summary>
        /// OPTYPE 4 and opcode constant 73 for the short block. The caller's opcode is kept at
        /// 17756, and the position written before the second call goes to 17263 or 17181 depending
        /// on largeRba2.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_4(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_145238_18(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LSBLOCK, 17424, _MF_LSBLOCK, 17756, 2);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 6, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 10, _MF_LSBLOCK, 17424, 2);
            if (_MF_PERFORM_145238_24(ref _MF_LCDATA))
            {
                return true;
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
            {
                if (_MF_LSBLOCK[17173] == 2)
                {
                    StoreBinary(_MF_LSBLOCK, 17227, 2, SAVEFCDKEYID_0003725F);
                    StoreBinary(_MF_LSBLOCK, 17227, 2, LoadBinary(_MF_LSBLOCK, 17227, 2) + 1);
                    Buffer.BlockCopy(_MF_LSBLOCK, 17756, _MF_LSBLOCK, 17424, 2);
                    if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    if (0 == largeRba2)
                    {
                        StoreBinary(_MF_LSBLOCK, 17263, 4, ESDSACTUALRBA_00037838);
                    }
                    else if (_MF_LSBLOCK[17209] == 16)
                    {
                        StoreBinary(_MF_LSBLOCK, 17181, 8, (long)ESDSACTUALRBA2_000378A4);
                    }
                    else
                    {
                        StoreBinary(_MF_LSBLOCK, 17181, 8, ESDSACTUALRBA_00037838);
                    }
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                    _MF_PERFORM_145238_21(ref _MF_LCDATA);
                    _MF_PERFORM_145238_26(ref _MF_LCDATA);
                }
                if (0 == largeRba2)
                {
                    StoreBinary(_MF_LSBLOCK, 17263, 4, SAVERBA1_00036F05);
                }
                else if (_MF_LSBLOCK[17209] == 16)
                {
                    StoreBinary(_MF_LSBLOCK, 17181, 8, (long)SAVERBA2_00036F6C);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 17181, 8, SAVERBA1_00036F05);
                }
            }
            else
            {
                // The failed status is copied to 17752 so that _20 keeps it while restoring the
                // other fields.
                Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17752, 2);
                _MF_PERFORM_145238_20(ref _MF_LCDATA);
            }
            return false;
        }

        /// <summary>
        /// Returns the short block to the position _23 saved, choosing the opcode by the status
        /// kept at 17760. The buffer fills use the 2-byte maximum length at 17213.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_25(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
            {
                return true;
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17760, _MF_LITBLOCK, 4, 2) == 0)
            {
                if (0 == largeRba2)
                {
                    StoreBinary(_MF_LSBLOCK, 17263, 4, CRPOFFSET_00037556);
                }
                else if (_MF_LSBLOCK[17209] == 16)
                {
                    StoreBinary(_MF_LSBLOCK, 17181, 8, (long)CRPOFFSET2_000375BE);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 17181, 8, CRPOFFSET_00037556);
                }
                StoreBinary(_MF_LSBLOCK, 17227, 2, CRPKEYID_00037627);
                Buffer.BlockCopy(_MF_LITBLOCK, 34, _MF_LSBLOCK, 17424, 2);
            }
            else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17760, _MF_LITBLOCK, 36, 2) == 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17760, _MF_LITBLOCK, 38, 2) == 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)0, (int)LoadBinary(_MF_LSBLOCK, 17213, 2));
                Buffer.BlockCopy(_MF_LITBLOCK, 40, _MF_LSBLOCK, 17424, 2);
            }
            else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17760, _MF_LITBLOCK, 20, 2) == 0)
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)255, (int)LoadBinary(_MF_LSBLOCK, 17213, 2));
                Buffer.BlockCopy(_MF_LITBLOCK, 42, _MF_LSBLOCK, 17424, 2);
            }
            _MF_PERFORM_145238_2(ref _MF_LCDATA);
            _MF_PERFORM_145238_21(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// Removes the prefix from the 2-byte record length at 17223. A result outside 0..65535 is
        /// stored modulo 65536 by StoreBinary.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_26(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            StoreBinary(_MF_LSBLOCK, 17223, 2, LoadBinary(_MF_LSBLOCK, 17223, 2) - rbaLength2);
        }

        /// <summary>
        /// Copies the buffer's record part back to the caller, for the 2-byte maximum length at
        /// 17213.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_51(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex + (int)ESDSDATA_00023E30 - 1, _MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, (int)LoadBinary(_MF_LSBLOCK, 17213, 2));
        }

        /// <summary>
        /// With largeRba2 0 the prefix goes to 17263. Otherwise it goes into the 8-byte field at
        /// 17181 from rbaStart2, which is 17185 for a 4-byte prefix.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_28(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == largeRba2)
            {
                Buffer.BlockCopy(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, _MF_LSBLOCK, 17263, (int)rbaLength2);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, _MF_LSBLOCK, 17181 + (int)rbaStart2 - 1, (int)rbaLength2);
            }
        }

        /// <summary>
        /// Reverse of _28 for the short block, using the same offsets.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_29(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == largeRba2)
            {
                Buffer.BlockCopy(_MF_LSBLOCK, 17263, _MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (int)rbaLength2);
            }
            else
            {
                Buffer.BlockCopy(_MF_LSBLOCK, 17181 + (int)rbaStart2 - 1, _MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (int)rbaLength2);
            }
        }

        /// <summary>
        /// Copies the caller's record into the buffer after the prefix, for the length at 17213.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_30(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, _MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex + (int)ESDSDATA_00023E30 - 1, (int)LoadBinary(_MF_LSBLOCK, 17213, 2));
        }

        /// <summary>
        /// Adds the prefix length to the 2-byte record length at 17223.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_27(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            StoreBinary(_MF_LSBLOCK, 17223, 2, LoadBinary(_MF_LSBLOCK, 17223, 2) + rbaLength2);
        }

        /// <summary>
        /// Wrapped call for the short block, in the same order as on the 216-byte path. The
        /// caller's record address is at 17744 and the block's record pointer at 17231.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_24(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
            {
                return true;
            }
            QuabeVex.COBOL.Program.Reference recordReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17744, 8), 0, this);
            _MF_LCDATA.dataBytes = recordReference.Bytes;
            _MF_LCDATA.dataIndex = recordReference.Index;
            _MF_PERFORM_145238_30(ref _MF_LCDATA);
            _MF_PERFORM_145238_29(ref _MF_LCDATA);
            _MF_PERFORM_145238_27(ref _MF_LCDATA);
            _MF_PERFORM_145238_2(ref _MF_LCDATA);
            _MF_PERFORM_145238_21(ref _MF_LCDATA);
            _MF_PERFORM_145238_28(ref _MF_LCDATA);
            _MF_PERFORM_145238_51(ref _MF_LCDATA);
            _MF_PERFORM_145238_26(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// Forces key constant 6 at 17227; for OPTYPE 3 it maps the second opcode byte at 17425 as
        /// on the 216-byte path.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_22(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 6, 2);
            if (3 == OPTYPE_000318CF)
            {
                byte opcode = _MF_LSBLOCK[17425];
                if (opcode == 246)
                {
                    _MF_LSBLOCK[17425] = 245;
                }
                else if (opcode == 219)
                {
                    _MF_LSBLOCK[17425] = 217;
                }
                else if (opcode == 218)
                {
                    _MF_LSBLOCK[17425] = 216;
                }
                else if (opcode == 142)
                {
                    _MF_LSBLOCK[17425] = 141;
                }
            }
        }

        /// <summary>
        /// Saves the short block's position and key number. It keeps the status of the opcode-44
        /// call at 17760, then sets the status to constant 4.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_23(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK, 44, _MF_LSBLOCK, 17424, 2);
            _MF_PERFORM_145238_2(ref _MF_LCDATA);
            if (0 == largeRba2)
            {
                CRPOFFSET_00037556 = (uint)LoadBinary(_MF_LSBLOCK, 17263, 4);
            }
            else if (_MF_LSBLOCK[17209] == 16)
            {
                CRPOFFSET2_000375BE = (ulong)LoadBinary(_MF_LSBLOCK, 17181, 8);
            }
            else
            {
                CRPOFFSET_00037556 = (uint)LoadBinary(_MF_LSBLOCK, 17181, 8);
            }
            CRPKEYID_00037627 = (ushort)LoadBinary(_MF_LSBLOCK, 17227, 2);
            Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17760, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 17168, 2);
        }

        /// <summary>
        /// OPTYPE 2 and 3 for the short block, with the same wrapped path when OPTYPE is 3, USERBA2
        /// is set and UPDATECRP2 is clear.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_3(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_LSBLOCK[17173] == 1 && 0 == USERBA_00037A27)
            {
                _MF_PERFORM_145238_22(ref _MF_LCDATA);
            }
            if (3 == OPTYPE_000318CF && 1 == USERBA_00037A27 && 0 == UPDATECRP_000379BF)
            {
                _MF_PERFORM_145238_18(ref _MF_LCDATA);
                _MF_PERFORM_145238_23(ref _MF_LCDATA);
                _MF_PERFORM_145238_20(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LSBLOCK, 17424, 2);
                if (_MF_PERFORM_145238_24(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_145238_18(ref _MF_LCDATA);
                if (_MF_PERFORM_145238_25(ref _MF_LCDATA))
                {
                    return true;
                }
                _MF_PERFORM_145238_20(ref _MF_LCDATA);
            }
            else if (_MF_PERFORM_145238_24(ref _MF_LCDATA))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ends the short OPTYPE 0 path without interception. It reloads the caller's 127 bytes
        /// with _0, then either sets status constant 2 or calls the handler.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_16(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_LSBLOCK[17425] != 1 && _MF_LSBLOCK[17173] == 2 && 3 == SAVEORGANIZATION_000370A5 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
            {
                _MF_PERFORM_145238_0(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LSBLOCK, 17168, 2);
            }
            else
            {
                _MF_PERFORM_145238_0(ref _MF_LCDATA);
                if (_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 2, _MF_LSBLOCK, 17168, 2);
                }
                else
                {
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Restores the short block's record pointer at 17231 from 17744 when it still equals the
        /// buffer address at 34148.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_21(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 34148, 8) == QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17231, 8))
            {
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17744, 8), _MF_LSBLOCK, 17231);
            }
        }

        /// <summary>
        /// Restores the short snapshot: position (17263 or 17181), status from 17752, record length
        /// at 17223 and key number at 17227.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_20(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == largeRba2)
            {
                StoreBinary(_MF_LSBLOCK, 17263, 4, SAVERBA1_00036F05);
            }
            else if (_MF_LSBLOCK[17209] == 16)
            {
                StoreBinary(_MF_LSBLOCK, 17181, 8, (long)SAVERBA2_00036F6C);
            }
            else
            {
                StoreBinary(_MF_LSBLOCK, 17181, 8, SAVERBA1_00036F05);
            }
            Buffer.BlockCopy(_MF_LSBLOCK, 17752, _MF_LSBLOCK, 17168, 2);
            StoreBinary(_MF_LSBLOCK, 17223, 2, SAVERECLEN_00036E33);
            StoreBinary(_MF_LSBLOCK, 17227, 2, SAVEKEYID1_00036E9C);
        }

        /// <summary>
        /// Allocates into 17684. On failure it sets status constant 46 at 17168, writes the block
        /// back with _14 and returns true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_54(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            MEMORYSTATUSCODE_00035F91 = (ushort)QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new QuabeVex.COBOL.Program.Reference(_MF_LSBLOCK, 17684, 8, -1627389952), MEMORYSIZE_00035EBA, MEMORYFLAGS_00035F23);
            if (MEMORYSTATUSCODE_00035F91 != 0)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 46, _MF_LSBLOCK, 17168, 2);
                _MF_PERFORM_145238_14(ref _MF_LCDATA);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Allocates the record length plus 8 bytes and makes the address the current buffer at
        /// 34148.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_53(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            MEMORYSIZE_00035EBA = ESDSRECORDLEN_000377C8;
            MEMORYSIZE_00035EBA += 8u;
            if (_MF_PERFORM_145238_54(ref _MF_LCDATA))
            {
                return true;
            }
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17684, 8), _MF_LSBLOCK, 34148);
            return false;
        }

        /// <summary>
        /// Frees the address at 17684; the status goes to MEMORYSTATUSCODE.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_55(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            MEMORYSTATUSCODE_00035F91 = (ushort)QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17684, 8));
        }

        /// <summary>
        /// Frees the current short-path buffer by moving its address from 34148 to 17684 first.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_52(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 34148, 8), _MF_LSBLOCK, 17684);
            _MF_PERFORM_145238_55(ref _MF_LCDATA);
        }

        /// <summary>
        /// Buffer setup for the short block. The flag is at 34156, the buffer address at 34148, the
        /// saved caller record address at 17744, and the maximum record length is the 2-byte field
        /// at 17213.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_19(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 34148, 8) != QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17231, 8) || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LSBLOCK, 34156, 2) == 0u)
            {
                QuabeVex.COBOL.Program.Comp5.Store16bit((short)1, _MF_LSBLOCK, 34156);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17231, 8), _MF_LSBLOCK, 17744);
                if (LoadBinary(_MF_LSBLOCK, 17213, 2) > ESDSRECORDLEN_000377C8)
                {
                    if (ESDSRECORDLEN_000377C8 > 0)
                    {
                        _MF_PERFORM_145238_52(ref _MF_LCDATA);
                    }
                    ESDSRECORDLEN_000377C8 = (ushort)LoadBinary(_MF_LSBLOCK, 17213, 2);
                    if (_MF_PERFORM_145238_53(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 34148, 8), _MF_LSBLOCK, 17231);
                QuabeVex.COBOL.Program.Reference bufferReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 34148, 8), 0, this);
                _MF_LCDATA.bufferBytes = bufferReference.Bytes;
                _MF_LCDATA.bufferIndex = bufferReference.Index;
            }
            return false;
        }

        /// <summary>
        /// Short snapshot of record length, position, key number and status (to 17752), undone by
        /// _20.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_18(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            SAVERECLEN_00036E33 = (ushort)LoadBinary(_MF_LSBLOCK, 17223, 2);
            if (0 == largeRba2)
            {
                SAVERBA1_00036F05 = (uint)LoadBinary(_MF_LSBLOCK, 17263, 4);
            }
            else if (_MF_LSBLOCK[17209] == 16)
            {
                SAVERBA2_00036F6C = (ulong)LoadBinary(_MF_LSBLOCK, 17181, 8);
            }
            else
            {
                SAVERBA1_00036F05 = (uint)LoadBinary(_MF_LSBLOCK, 17181, 8);
            }
            SAVEKEYID1_00036E9C = (byte)LoadBinary(_MF_LSBLOCK, 17227, 2);
            Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17752, 2);
        }

        [SpecialName]
        private void _MF_PERFORM_145238_44(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_00036C74 += 10u;
        }

        [SpecialName]
        private void _MF_PERFORM_145238_43(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_00036C09 += 10u;
        }

        /// <summary>
        /// Writes the 10-byte component at 17724 into the short work area at the write offset.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_42(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LSBLOCK, 17724, _MF_LSBLOCK, 17764 + (int)ESDSKEYDEFOFFSET_00036C74 - 1, 10);
        }

        /// <summary>
        /// Reads a 10-byte caller component into 17724; its offset is the 4 bytes at 17726.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_41(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + (int)KEYDEFOFFSET_00036C09 - 1, _MF_WSBLOCK, 17724, 10);
        }

        [SpecialName]
        private void _MF_PERFORM_145238_40(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_00036C09 += 16u;
        }

        /// <summary>
        /// Writes 14 bytes of the key entry at 17708 into the short work area.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_39(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LSBLOCK, 17708, _MF_LSBLOCK, 17764 + (int)ESDSKEYDEFOFFSET_00036C74 - 1, 14);
        }

        /// <summary>
        /// Reads a 16-byte caller key definition into 17708, with the component count at 17708 and
        /// the component offset at 17710.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_38(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + (int)KEYDEFOFFSET_00036C09 - 1, _MF_WSBLOCK, 17708, 16);
        }

        [SpecialName]
        private void _MF_PERFORM_145238_37(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_00036C74 += 16u;
        }

        /// <summary>
        /// Writes the header from 17692 to the start of the short work area.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_36(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LSBLOCK, 17692, _MF_LSBLOCK, 17764, 14);
        }

        /// <summary>
        /// Takes the caller's 14-byte header, or zeros when the key pointer at 17247 is 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_35(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8) != 0ul)
            {
                Buffer.BlockCopy(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex, _MF_LSBLOCK, 17692, 14);
            }
            else
            {
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17692, (byte)0, 14);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_145238_34(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            ESDSKEYDEFOFFSET_00036C74 = 14u;
            ESDSKEYDEFOFFSET_00036C74++;
        }

        [SpecialName]
        private void _MF_PERFORM_145238_33(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            KEYDEFOFFSET_00036C09 = 14u;
            KEYDEFOFFSET_00036C09++;
        }

        /// <summary>
        /// Points dataBytes at the caller's key block when 17247 is nonzero.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_32(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8) != 0ul)
            {
                QuabeVex.COBOL.Program.Reference keyReference = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8), 0, this);
                _MF_LCDATA.dataBytes = keyReference.Bytes;
                _MF_LCDATA.dataIndex = keyReference.Index;
            }
        }

        /// <summary>
        /// Adds the extra first key for the short block. Count 17698 rises by 1, length 17692 rises
        /// by 26, caller definitions and component offsets are shifted, and one component of length
        /// rbaLength2 is appended.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_17(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17764, (byte)0, 16384);
            _MF_PERFORM_145238_32(ref _MF_LCDATA);
            _MF_PERFORM_145238_33(ref _MF_LCDATA);
            _MF_PERFORM_145238_34(ref _MF_LCDATA);
            _MF_PERFORM_145238_35(ref _MF_LCDATA);
            StoreBinary(_MF_LSBLOCK, 17698, 2, LoadBinary(_MF_LSBLOCK, 17698, 2) + 1);
            StoreBinary(_MF_LSBLOCK, 17692, 2, LoadBinary(_MF_LSBLOCK, 17692, 2) + 16);
            StoreBinary(_MF_LSBLOCK, 17692, 2, LoadBinary(_MF_LSBLOCK, 17692, 2) + 10);
            _MF_PERFORM_145238_36(ref _MF_LCDATA);
            _MF_PERFORM_145238_37(ref _MF_LCDATA);
            TOTALKEYCOMPONENTLENGTH_00036CE3 = 0;
            // Runs once per caller key against the raised count.
            for (TEMPLOOP_00031780 = 1; TEMPLOOP_00031780 != LoadBinary(_MF_LSBLOCK, 17698, 2); TEMPLOOP_00031780++)
            {
                _MF_PERFORM_145238_38(ref _MF_LCDATA);
                TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)(TOTALKEYCOMPONENTLENGTH_00036CE3 + LoadBinary(_MF_LSBLOCK, 17708, 2));
                StoreBinary(_MF_LSBLOCK, 17710, 2, LoadBinary(_MF_LSBLOCK, 17710, 2) + 16);
                _MF_LSBLOCK[17712] = (byte)(_MF_LSBLOCK[17712] & ~16);
                _MF_PERFORM_145238_39(ref _MF_LCDATA);
                _MF_PERFORM_145238_40(ref _MF_LCDATA);
                _MF_PERFORM_145238_37(ref _MF_LCDATA);
            }
            for (uint components = TOTALKEYCOMPONENTLENGTH_00036CE3; components != 0u; components--)
            {
                _MF_PERFORM_145238_41(ref _MF_LCDATA);
                StoreBinary(_MF_LSBLOCK, 17726, 4, LoadBinary(_MF_LSBLOCK, 17726, 4) + rbaLength2);
                _MF_PERFORM_145238_42(ref _MF_LCDATA);
                _MF_PERFORM_145238_43(ref _MF_LCDATA);
                _MF_PERFORM_145238_44(ref _MF_LCDATA);
            }
            TOTALKEYCOMPONENTLENGTH_00036CE3 = (ushort)(TOTALKEYCOMPONENTLENGTH_00036CE3 * 10u);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17708, (byte)0, 16);
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17708, _MF_LITBLOCK, 48, 2);
            Buffer.BlockCopy(_MF_LSBLOCK, 17698, _MF_LSBLOCK, 17710, 2);
            // New component offset = count*16 + component bytes + 14, as on the 216-byte path.
            StoreBinary(_MF_LSBLOCK, 17710, 2, LoadBinary(_MF_LSBLOCK, 17710, 2) * 16);
            StoreBinary(_MF_LSBLOCK, 17710, 2, LoadBinary(_MF_LSBLOCK, 17710, 2) + TOTALKEYCOMPONENTLENGTH_00036CE3);
            StoreBinary(_MF_LSBLOCK, 17710, 2, LoadBinary(_MF_LSBLOCK, 17710, 2) + 14);
            _MF_PERFORM_145238_34(ref _MF_LCDATA);
            _MF_PERFORM_145238_39(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17724, (byte)0, 10);
            ESDSKEYDEFOFFSET_00036C74 = (uint)LoadBinary(_MF_LSBLOCK, 17710, 2);
            ESDSKEYDEFOFFSET_00036C74++;
            StoreBinary(_MF_LSBLOCK, 17730, 4, rbaLength2);
            _MF_PERFORM_145238_42(ref _MF_LCDATA);
        }

        /// <summary>
        /// Short-block OPTYPE 0 path for formats 15 and 16. Byte 17172 takes the place of byte 4,
        /// and constant 52 goes to 17168 + 74.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_15(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (1 == SAVEORGANIZATION_000370A5)
            {
                if (_MF_LSBLOCK[17425] == 1 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 50, 2) == 0)
                {
                    QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LSBLOCK, 17247);
                }
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8), _MF_LSBLOCK, 17736);
                _MF_PERFORM_145238_0(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17736, 8), _MF_LSBLOCK, 17247);
                QuabeVex.COBOL.Program.Comp5.Store64bit(0L, _MF_LSBLOCK, 17736);
                _MF_LSBLOCK[17173] = 2;
            }
            else
            {
                _MF_PERFORM_145238_0(ref _MF_LCDATA);
            }
            _MF_LSBLOCK[17209] = SAVEFILEFORMAT_00037038;
            if (2 == SAVEORGANIZATION_000370A5 || 1 == SAVEORGANIZATION_000370A5 && QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8) == 0ul)
            {
                _MF_PERFORM_145238_17(ref _MF_LCDATA);
                _MF_LSBLOCK[17290] = (byte)(_MF_LSBLOCK[17290] | 4u);
            }
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LSBLOCK, 17764, 0, this), _MF_LSBLOCK, 17247);
            SAVEOPCODE_00037114 = _MF_LSBLOCK[17425];
            _MF_LSBLOCK[17174] = 136;
            // Widens both 2-byte length fields by the prefix; they are lowered again at the end.
            StoreBinary(_MF_LSBLOCK, 17213, 2, LoadBinary(_MF_LSBLOCK, 17213, 2) + rbaLength2);
            StoreBinary(_MF_LSBLOCK, 17225, 2, LoadBinary(_MF_LSBLOCK, 17225, 2) + rbaLength2);
            Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 17168, 2);
            if (_MF_LSBLOCK[17425] == 1)
            {
                _MF_LSBLOCK[17174] = 128;
                if (_MF_LSBLOCK[17172] == 1)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 52, _MF_LSBLOCK, 17168 + 74, 2);
                }
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
                _MF_LSBLOCK[17174] = 136;
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 54, _MF_LSBLOCK, 17424, 2);
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                }
            }
            SAVEFCDOPT_00037488 = _MF_LSBLOCK[17196];
            if (0 != SAVEOPCODE_00037114)
            {
                if (1 == SAVEOPCODE_00037114)
                {
                    _MF_LSBLOCK[17196] = (byte)(_MF_LSBLOCK[17196] | 128u);
                }
                _MF_LSBLOCK[17425] = 2;
            }
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
            {
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
            }
            _MF_LSBLOCK[17196] = SAVEFCDOPT_00037488;
            Buffer.BlockCopy(_MF_LSBLOCK, 17424, _MF_LSBLOCK, 17756, 2);
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 56, 2) == 0 && 1 == SAVEOPCODE_00037114)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_LSBLOCK, 17168, 2);
            }
            // Only for organization 2 from the start; the same scan or second-byte-128 sequence as
            // on the 216-byte path, on the short fields.
            if (_MF_LSBLOCK[17173] == 2 && 1 != SAVEORGANIZATION_000370A5 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0)
            {
                _MF_PERFORM_145238_18(ref _MF_LCDATA);
                if (_MF_PERFORM_145238_19(ref _MF_LCDATA))
                {
                    return true;
                }
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 48, 2);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.bufferBytes, _MF_LCDATA.bufferIndex, (byte)0, (int)LoadBinary(_MF_LSBLOCK, 17213, 2));
                Buffer.BlockCopy(_MF_LITBLOCK, 40, _MF_LSBLOCK, 17424, 2);
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) != 0)
                {
                    _MF_LSBLOCK[17425] = 128;
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_LSBLOCK, 17756, _MF_LSBLOCK, 17424, 2);
                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                }
                else
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 58, _MF_LSBLOCK, 17424, 2);
                    do
                    {
                        _MF_PERFORM_145238_2(ref _MF_LCDATA);
                    }
                    while (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0);
                    _MF_PERFORM_145238_20(ref _MF_LCDATA);
                }
                _MF_PERFORM_145238_21(ref _MF_LCDATA);
            }
            StoreBinary(_MF_LSBLOCK, 17213, 2, LoadBinary(_MF_LSBLOCK, 17213, 2) - rbaLength2);
            StoreBinary(_MF_LSBLOCK, 17225, 2, LoadBinary(_MF_LSBLOCK, 17225, 2) - rbaLength2);
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17736, 8), _MF_LSBLOCK, 17247);
            _MF_LSBLOCK[17173] = SAVEORGANIZATION_000370A5;
            return false;
        }

        /// <summary>
        /// Short-block OPTYPE 0 with first opcode byte 250. The swap parks 127 bytes at 17296, and
        /// bit 64 of byte 17293 takes the place of byte 31.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_145238_1(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LSBLOCK, 17247, 8), _MF_LSBLOCK, 17736);
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_LSBLOCK, 17764, 0, this), _MF_LSBLOCK, 17247);
            SAVEORGANIZATION_000370A5 = _MF_LSBLOCK[17173];
            SAVEFILEFORMAT_00037038 = _MF_LSBLOCK[17209];
            _MF_LSBLOCK[17173] = 2;
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 52, 2) != 0)
            {
                _MF_LSBLOCK[17194] = (byte)(_MF_LSBLOCK[17194] | 8u);
                Buffer.BlockCopy(_MF_LITBLOCK, 60, _MF_LSBLOCK, 17424, 2);
                _MF_PERFORM_145238_2(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LSBLOCK, 17424, 2);
                if ((_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16) && _MF_LSBLOCK[17209] != SAVEFILEFORMAT_00037038)
                {
                    SAVEFILEFORMAT_00037038 = _MF_LSBLOCK[17209];
                    // Parks the work block so that only byte 17209 of the caller's block changes.
                    Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17296, 127);
                    Buffer.BlockCopy(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, _MF_LSBLOCK, 17168, 127);
                    _MF_LSBLOCK[17209] = SAVEFILEFORMAT_00037038;
                    Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 127);
                    Buffer.BlockCopy(_MF_LSBLOCK, 17296, _MF_LSBLOCK, 17168, 127);
                    _MF_LSBLOCK[17288] = SAVE2FCDCONFIGFLAGS_000372CA;
                    _MF_LSBLOCK[17194] = savedFcdFlags2;
                    largeRba2 = savedLargeRba2;
                }
            }
            if (_MF_LSBLOCK[17209] == 16)
            {
                if ((_MF_LSBLOCK[17293] & 64) == 64)
                {
                    Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LSBLOCK, 17296, 127);
                    Buffer.BlockCopy(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, _MF_LSBLOCK, 17168, 127);
                    _MF_LSBLOCK[17288] = (byte)(_MF_LSBLOCK[17288] | 16u);
                    SAVEFCDCONFIGFLAGS_00037417 = (byte)(SAVEFCDCONFIGFLAGS_00037417 | 16u);
                    Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 127);
                    Buffer.BlockCopy(_MF_LSBLOCK, 17296, _MF_LSBLOCK, 17168, 127);
                }
                _MF_LSBLOCK[17194] = (byte)(_MF_LSBLOCK[17194] | 8u);
                _MF_LSBLOCK[17194] = (byte)(_MF_LSBLOCK[17194] | 4u);
                _MF_LSBLOCK[17288] = (byte)(_MF_LSBLOCK[17288] | 16u);
                largeRba2 = (byte)(_MF_LSBLOCK[17288] & 16u);
                rbaLength2 = 8;
                ESDSDATA_00023E30 = 9;
                rbaStart2 = 1;
            }
            else
            {
                rbaLength2 = 4;
                ESDSDATA_00023E30 = 5;
                rbaStart2 = 5;
            }
            if (1 == SAVEORGANIZATION_000370A5 || 2 == SAVEORGANIZATION_000370A5)
            {
                if (_MF_LSBLOCK[17425] == 1)
                {
                    if (15 == SAVEFILEFORMAT_00037038 || 16 == SAVEFILEFORMAT_00037038)
                    {
                        if (_MF_PERFORM_145238_15(ref _MF_LCDATA))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        _MF_PERFORM_145238_16(ref _MF_LCDATA);
                    }
                }
                else if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 4, 2) == 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 50, 2) == 0 && _MF_LSBLOCK[17425] != 0) && _MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16)
                {
                    if (_MF_PERFORM_145238_15(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                else
                {
                    _MF_PERFORM_145238_16(ref _MF_LCDATA);
                }
            }
            else
            {
                _MF_PERFORM_145238_16(ref _MF_LCDATA);
            }
            return false;
        }

        /// <summary>
        /// Loads the caller's 127-byte block. The bypass bit is bit 16 of byte 17284, flags are in
        /// 17288, the key number is at 17227 and the key length at 17229.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_0(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, _MF_LSBLOCK, 17168, 127);
            BYPASSESDS_00037A8C = (byte)(_MF_LSBLOCK[17284] & 16u);
            if (BYPASSESDS_00037A8C > 0)
            {
                BYPASSESDS_00037A8C = 1;
            }
            SAVEFCDCONFIGFLAGS_00037417 = _MF_LSBLOCK[17288];
            SAVEFCDKEYID_0003725F = (byte)LoadBinary(_MF_LSBLOCK, 17227, 2);
            if ((_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16) && 0 == BYPASSESDS_00037A8C)
            {
                SAVEFCDKEYLENGTH_000373A8 = (ushort)LoadBinary(_MF_LSBLOCK, 17229, 2);
                if ((_MF_LSBLOCK[17288] & 64) != 0)
                {
                    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17227, _MF_LITBLOCK, 6, 2);
                    USERBA_00037A27 = 1;
                    StoreBinary(_MF_LSBLOCK, 17229, 2, rbaLength2);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 17227, 2, LoadBinary(_MF_LSBLOCK, 17227, 2) + 1);
                    USERBA_00037A27 = 0;
                }
                _MF_LSBLOCK[17288] = (byte)(_MF_LSBLOCK[17288] & ~64);
                if ((_MF_LSBLOCK[17288] & 32) != 0)
                {
                    UPDATECRP_000379BF = 1;
                }
                else
                {
                    UPDATECRP_000379BF = 0;
                }
            }
            largeRba2 = (byte)(_MF_LSBLOCK[17288] & 16u);
            if (_MF_LSBLOCK[17172] == 1)
            {
                largeRba2 = 16;
            }
            SAVE2FCDCONFIGFLAGS_000372CA = _MF_LSBLOCK[17288];
            savedLargeRba2 = largeRba2;
            savedFcdFlags2 = _MF_LSBLOCK[17194];
            if (_MF_LSBLOCK[17209] == 16)
            {
                _MF_LSBLOCK[17288] = (byte)(_MF_LSBLOCK[17288] | 16u);
                _MF_LSBLOCK[17194] = (byte)(_MF_LSBLOCK[17194] | 8u);
                _MF_LSBLOCK[17194] = (byte)(_MF_LSBLOCK[17194] | 4u);
                if ((SAVEFCDCONFIGFLAGS_00037417 & 16) == 0)
                {
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 62, 2) > 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 64, 2) < 0)
                    {
                        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 60, 2) != 0 && _MF_LSBLOCK[17172] != 1)
                        {
                            // Widens the 4-byte position at 17263 into the 8-byte field at 17181:
                            // 00 00 01 00 becomes 00 00 00 00 00 00 01 00.
                            SAVERBA1_00036F05 = (uint)LoadBinary(_MF_LSBLOCK, 17263, 4);
                            StoreBinary(_MF_LSBLOCK, 17181, 8, SAVERBA1_00036F05);
                        }
                    }
                    largeRba2 = (byte)(_MF_LSBLOCK[17288] & 16u);
                }
            }
        }

        /// <summary>
        /// Writes the short block back to the caller after undoing _0's changes. For format 16
        /// without large positions, the low 4 bytes at 17185 are copied to 17263 first (unless byte
        /// 17172 is 1). The test of 17181..17184 against the byte at constant 68 follows, and a
        /// mismatch sets status constant 69.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_14(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (0 == BYPASSESDS_00037A8C && (_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16))
            {
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 32, 2) != 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 66, 2) != 0)
                {
                    StoreBinary(_MF_LSBLOCK, 17227, 2, SAVEFCDKEYID_0003725F);
                }
                else
                {
                    StoreBinary(_MF_LSBLOCK, 17227, 2, LoadBinary(_MF_LSBLOCK, 17227, 2) - 1);
                }
                _MF_LSBLOCK[17288] = SAVEFCDCONFIGFLAGS_00037417;
                StoreBinary(_MF_LSBLOCK, 17229, 2, SAVEFCDKEYLENGTH_000373A8);
                if (_MF_LSBLOCK[17209] == 16 && (_MF_LSBLOCK[17288] & 16) == 0)
                {
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LITBLOCK, 62, 2) > 0 || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LITBLOCK, 64, 2) < 0)
                    {
                        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LITBLOCK, 60, 2) != 0)
                        {
                            if (_MF_LSBLOCK[17172] != 1)
                            {
                                Buffer.BlockCopy(_MF_LSBLOCK, 17181 + 4, _MF_LSBLOCK, 17263, 4);
                            }
                            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LSBLOCK, 17181, _MF_LITBLOCK, 68, 4, 1) != 0)
                            {
                                Buffer.BlockCopy(_MF_LITBLOCK, 69, _MF_LSBLOCK, 17168, 2);
                            }
                        }
                    }
                }
            }
            // Runs on every path through this method.
            Buffer.BlockCopy(_MF_LSBLOCK, 17168, _MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 127);
        }

        /// <summary>
        /// Handles one call for a 127-byte block in the same order as HandleFcd3. The opcode is at
        /// 17424, the buffer flag at 34156, and the format byte at 17209.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        private int HandleShortFcd(QuabeVex.COBOL.Program.Reference _MF_LCK__FFILEERROR__STATINFO, QuabeVex.COBOL.Program.Reference _MF_LCK__FCD3__INFOBLK)
        {
            _MF_LCTYPE_3 _MF_LCDATA = new _MF_LCTYPE_3();
            QuabeVex.COBOL.Program.RunUnitThread runUnitThread = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                runUnitThread = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_00023756(ref _MF_LCDATA);
                QuabeVex.COBOL.Program.Reference _MF_TEMP_0 = _MF_LCK__FFILEERROR__STATINFO;
                _MF_LCDATA.opcodeBytes = _MF_TEMP_0.Bytes;
                _MF_LCDATA.opcodeIndex = _MF_TEMP_0.Index;
                _MF_TEMP_0 = _MF_LCK__FCD3__INFOBLK;
                _MF_LCDATA.fcdBytes = _MF_TEMP_0.Bytes;
                _MF_LCDATA.fcdIndex = _MF_TEMP_0.Index;
                _MF_LCDATA.dataBytes = null;
                _MF_LCDATA.dataIndex = 0;
                _MF_LCDATA.bufferBytes = null;
                _MF_LCDATA.bufferIndex = 0;
                byte[] _MF_LSBLOCK = _MF_WSBLOCK;
                // Clearing this flag makes _19 check the buffer again on the first wrapped step.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 34156, (byte)0, 2);
                Buffer.BlockCopy(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, _MF_LSBLOCK, 17424, 2);
                _MF_PERFORM_145238_0(ref _MF_LCDATA);
                if (_MF_LSBLOCK[17209] == 16)
                {
                    rbaLength2 = 8;
                    ESDSDATA_00023E30 = 9;
                    rbaStart2 = 1;
                }
                else
                {
                    rbaLength2 = 4;
                    ESDSDATA_00023E30 = 5;
                    rbaStart2 = 5;
                }
                // Table at 17428, indexed by the second opcode byte at 17425.
                OPTYPE_000318CF = _MF_LSBLOCK[17428 + _MF_LSBLOCK[17425] + 1 - 1];
                bool stopRun = false;
                bool handled = false;
                if (0 == BYPASSESDS_00037A8C)
                {
                    if (_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16 || (_MF_LSBLOCK[17424] == 250 && 0 == OPTYPE_000318CF))
                    {
                        switch (_MF_LSBLOCK[17424])
                        {
                            case 250:
                                switch (OPTYPE_000318CF)
                                {
                                    case 0:
                                        stopRun = _MF_PERFORM_145238_1(ref _MF_LCDATA);
                                        break;
                                    case 1:
                                        _MF_PERFORM_145238_2(ref _MF_LCDATA);
                                        break;
                                    case 2:
                                    case 3:
                                        stopRun = _MF_PERFORM_145238_3(ref _MF_LCDATA);
                                        break;
                                    case 4:
                                        stopRun = _MF_PERFORM_145238_4(ref _MF_LCDATA);
                                        break;
                                    case 5:
                                        stopRun = _MF_PERFORM_145238_5(ref _MF_LCDATA);
                                        break;
                                    case 6:
                                        stopRun = _MF_PERFORM_145238_6(ref _MF_LCDATA);
                                        break;
                                    case 7:
                                        stopRun = _MF_PERFORM_145238_7(ref _MF_LCDATA);
                                        break;
                                    case 8:
                                        stopRun = _MF_PERFORM_145238_8(ref _MF_LCDATA);
                                        break;
                                    case 9:
                                        _MF_PERFORM_145238_9(ref _MF_LCDATA);
                                        break;
                                    case 10:
                                        _MF_PERFORM_145238_10(ref _MF_LCDATA);
                                        break;
                                    case 11:
                                        _MF_PERFORM_145238_2(ref _MF_LCDATA);
                                        break;
                                    case 12:
                                        _MF_PERFORM_145238_2(ref _MF_LCDATA);
                                        break;
                                    case 255:
                                        break;
                                }

                                break;
                            default:
                                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 60, 2) == 0)
                                {
                                    _MF_PERFORM_145238_11(ref _MF_LCDATA);
                                }

                                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 71, 2) == 0)
                                {
                                    stopRun = _MF_PERFORM_145238_12(ref _MF_LCDATA);
                                }

                                else if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 73, 2) == 0)
                                {
                                    stopRun = _MF_PERFORM_145238_4(ref _MF_LCDATA);
                                }

                                else
                                {
                                    _MF_PERFORM_145238_2(ref _MF_LCDATA);
                                }

                                break;
                        }
                        // stopRun is true only after a failed allocation, which already wrote the
                        // block back.
                        if (!stopRun && (_MF_LSBLOCK[17209] == 15 || _MF_LSBLOCK[17209] == 16))
                        {
                            _MF_PERFORM_145238_13(ref _MF_LCDATA);
                        }

                        handled = true;
                    }
                }

                if (!handled)
                {
                    if (0 == BYPASSESDS_00037A8C && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 17424, _MF_LITBLOCK, 60, 2) == 0)
                    {
                        _MF_PERFORM_145238_11(ref _MF_LCDATA);
                    }

                    else
                    {
                        _MF_PERFORM_145238_2(ref _MF_LCDATA);
                    }
                }

                if (!stopRun)
                {
                    _MF_PERFORM_145238_14(ref _MF_LCDATA);
                }

            }

            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(runUnitThread);
            }

            return returnCode;
        }

        /// <summary>
        /// Runs once until cancel. It fills 17168..34159 (16992 bytes) with spaces, loads the same
        /// 19 constant bytes at 17168 and the OPTYPE table at 17428, and zeros this path's fields.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00023756(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LSBLOCK = _MF_WSBLOCK;
            if (_MF_FIRST_TIME_3 == 0)
            {
                _MF_FIRST_TIME_3 = 1;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LSBLOCK, 17168, (byte)32, 16992);
                rbaLength2 = 0u;
                rbaStart2 = 0u;
                ESDSDATA_00023E30 = 0u;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17168, _MF_LITBLOCK, 75, 19);
                TEMPLOOP_00031780 = 0;
                OPTYPE_000318CF = 0;
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LSBLOCK, 17428, _MF_LITBLOCK, 94, 256);
                MEMORYSIZE_00035EBA = 0u;
                MEMORYFLAGS_00035F23 = 0u;
                MEMORYSTATUSCODE_00035F91 = 0;
                KEYDEFOFFSET_00036C09 = 0u;
                ESDSKEYDEFOFFSET_00036C74 = 0u;
                TOTALKEYCOMPONENTLENGTH_00036CE3 = 0;
                SAVERECLEN_00036E33 = 0;
                SAVEKEYID1_00036E9C = 0;
                SAVERBA1_00036F05 = 0u;
                SAVERBA2_00036F6C = 0ul;
                SAVEFILEFORMAT_00037038 = 0;
                SAVEORGANIZATION_000370A5 = 0;
                SAVEOPCODE_00037114 = 0;
                SAVEKEYDEFOFFSET_0003717D = 0u;
                SAVEESDSKEYDEFOFFSET_000371EC = 0u;
                SAVEFCDKEYID_0003725F = 0;
                SAVE2FCDCONFIGFLAGS_000372CA = 0;
                savedFcdFlags2 = 0;
                SAVEFCDKEYLENGTH_000373A8 = 0;
                SAVEFCDCONFIGFLAGS_00037417 = 0;
                SAVEFCDOPT_00037488 = 0;
                CRPOFFSET_00037556 = 0u;
                CRPOFFSET2_000375BE = 0ul;
                CRPKEYID_00037627 = 0;
                ESDSRECORDLEN_000377C8 = 0;
                ESDSACTUALRBA_00037838 = 0u;
                ESDSACTUALRBA2_000378A4 = 0ul;
                UPDATECRP_000379BF = 0;
                USERBA_00037A27 = 0;
                BYPASSESDS_00037A8C = 0;
                largeRba2 = 0;
                savedLargeRba2 = 0;
            }
        }

        /// <summary>
        /// Makes the next HandleShortFcd call reinitialize.
        /// </summary>
        private void _MF_CANCEL3()
        {
            _MF_FIRST_TIME_3 = 0;
        }

        /// <summary>
        /// Sets returnCode to 0 once, on the first entry after construction or cancel.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                returnCode = (int)0;
            }

        }

        /// <summary>
        /// Resets all three first-time flags so the next calls reinitialize. It does nothing when
        /// the outer flag is already 0.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_CANCEL2();
                _MF_CANCEL3();
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates the 34160-byte working storage, zero-filled; first-time initialization later
        /// overwrites each region with spaces and constants.
        /// </summary>
        public ESDSSUB()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            _MF_FIRST_TIME_3 = 0;
            _MF_WSBLOCK = new byte[34160];
        }

        /// <summary>
        /// Reads length bytes as a big-endian number, so 01 02 gives 258. An 8-byte value with its
        /// top bit set comes out negative, because the shifts wrap in a long.
        /// </summary>
        private static long LoadBinary(byte[] block, int offset, int length)
        {
            long value = 0;
            for (int position = offset; position < offset + length; position++)
            {
                value = (value << 8) + block[position];
            }
            return value;
        }

        /// <summary>
        /// Writes the low length bytes of value, big-endian, and drops any higher bytes. Value
        /// 65541 in 2 bytes stores 00 05, and -4 stores FF FC.
        /// </summary>
        private static void StoreBinary(byte[] block, int offset, int length, long value)
        {
            for (int position = offset + length - 1; position >= offset; position--)
            {
                block[position] = (byte)value;
                value >>= 8;
            }
        }

        /// <summary>
        /// ESDSFH_FUNC's main paragraph: a 216-byte control block (length 216 in bytes 2..3) goes
        /// to the HandleFcd3 path, any shorter one to the HandleShortFcd path.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The opcode is passed on as a 2-byte reference at the caller's position.
            Reference opcode = new Reference(_MF_LCDATA.opcodeBytes, _MF_LCDATA.opcodeIndex, 2);
            // Reads bytes 2..3 as a big-endian length, so 00 D8 is 216. Any value of 216 or more
            // selects the 216-byte path.
            if (LoadBinary(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex + 2, 2) >= 216)
                returnCode = HandleFcd3(opcode, new Reference(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 216));
            else
                returnCode = HandleShortFcd(opcode, new Reference(_MF_LCDATA.fcdBytes, _MF_LCDATA.fcdIndex, 127));
        }

        /// <summary>
        /// Passes the work copy of the control block (at 0) with the opcode at 432 to the
        /// underlying file handler.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_45087_2(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            // GARDELIO is loaded once and cached in _MF_CIPTR_1 for later calls on this instance.
            if (_MF_CIPTR_1 == null)
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_1).EXTFH(new Reference(_MF_WSBLOCK, 432, 2), new Reference(_MF_WSBLOCK, 0, 216));
        }

        /// <summary>
        /// The same for the short control block at 17168, with its opcode at 17424.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_145238_2(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // Cached in its own field, _MF_CIPTR_2, separate from the 216-byte path.
            if (_MF_CIPTR_2 == null)
                _MF_CIPTR_2 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_2).EXTFH(new Reference(_MF_WSBLOCK, 17424, 2), new Reference(_MF_WSBLOCK, 17168, 127));
        }

        /// <summary>
        /// Caller references for Execute and ESDSFH_FUNC, each held as a byte array plus index.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] opcodeBytes;
            public int opcodeIndex;
            public byte[] fcdBytes;
            public int fcdIndex;
        }

        /// <summary>
        /// Per-call references for the 216-byte path: opcode, caller block, data (the caller's
        /// record or key block, depending on the step) and buffer (the heap record buffer set by
        /// _19).
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_2
        {
            public byte[] opcodeBytes;
            public int opcodeIndex;
            public byte[] fcdBytes;
            public int fcdIndex;
            public byte[] dataBytes;
            public int dataIndex;
            public byte[] bufferBytes;
            public int bufferIndex;
        }

        /// <summary>
        /// The same per-call references for the 127-byte path.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_3
        {
            public byte[] opcodeBytes;
            public int opcodeIndex;
            public byte[] fcdBytes;
            public int fcdIndex;
            public byte[] dataBytes;
            public int dataIndex;
            public byte[] bufferBytes;
            public int bufferIndex;
        }
    }
}
