namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Program;

    [Info.Callable]
    [Info.Settings(16387, 7172, 0)]
    [Info.Charset("ASCII")]
    public partial class mfini : IObjectControl
    {
        /// <summary>
        /// These flags are passed to every Reference built over working storage or the caller's
        /// buffer, except the write count at 2136.
        /// </summary>
        private const int ReferenceFlags = -1744830464;

        /// <summary>
        /// Used only for the byte count at 2136 given to CBL_WRITE_FILE, which the code packs as an
        /// unsigned big-endian value.
        /// </summary>
        private const int UnsignedReferenceFlags = 168345603;

        private byte cx;

        private ushort cy;

        private byte cz;

        private byte da;

        internal int db;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// Working storage shared by every method below. Each method copies the reference into a
        /// local and reads or writes fields by fixed offset, so offsets must agree across methods:
        /// for example, 2072 holds the last locate or open status and 2150 the count of files
        /// opened.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        /// <summary>
        /// Literal bytes that the code only reads, by offset and length, as the source of copies
        /// and compares.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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
        /// Tries each candidate name through _MF_PERFORM_346_21 and reports how many opened. A true
        /// result from _MF_PERFORM_346_20 is passed straight back and skips everything else;
        /// otherwise the method returns false. Names come from two fixed literal pairs when the
        /// marker checked below is present, or else from the WS[3248] fixed-width entries in asq.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            // The literal path is taken only when exactly one entry is declared at 3248 and the
            // first two bytes of asq at asr equal literal bytes 0-1.
            if (COBOLWORKSTORAGE[3248] == 1 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.asq, _MF_LCDATA.asr, _MF_LITBLOCK, 0, 2, 2) == 0)
            {
                // 3248 is raised to 2 only for the _MF_PERFORM_346_20 call and is put back to 1
                // right after, so later code still sees one entry.
                COBOLWORKSTORAGE[3248] = (byte)(2);
                if (_MF_PERFORM_346_20(ref _MF_LCDATA))
                {
                    return true;
                }

                COBOLWORKSTORAGE[3248] = (byte)(1);
                // The opened-files counter at 2150 is reset from literal bytes 2-3 before any
                // open, since _MF_PERFORM_346_21 adds one per success.
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2150, _MF_LITBLOCK, 2, 2);
                // A value of 128 in the byte at 2 selects the first name of each literal pair (21
                // and 16 bytes); any other value selects the 18- and 22-byte names.
                if (COBOLWORKSTORAGE[2] == 128)
                {
                    // The move pads the literal out to the full 265-byte name field at 304.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4, COBOLWORKSTORAGE, 304, 21, 265);
                }
                else
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 25, COBOLWORKSTORAGE, 304, 18, 265);
                }

                // Open failures are not reported here; only the counter at 2150 shows whether this
                // name opened.
                _MF_PERFORM_346_21(ref _MF_LCDATA);
                if (COBOLWORKSTORAGE[2] == 128)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 43, COBOLWORKSTORAGE, 304, 16, 265);
                }
                else
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 59, COBOLWORKSTORAGE, 304, 22, 265);
                }

                _MF_PERFORM_346_21(ref _MF_LCDATA);
            }
            else
            {
                if (_MF_PERFORM_346_20(ref _MF_LCDATA))
                {
                    return true;
                }

                // 2090 is the one-based position of the next entry in asq, and 2088 counts the
                // entries taken; both are reset before the loop.
                Comp5.Store16bit(((short)(1)), COBOLWORKSTORAGE, 2090);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2150, _MF_LITBLOCK, 2, 2);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2088, _MF_LITBLOCK, 2, 2);
                // With width 8 at 3244 the position runs 1, 9, 17, so successive passes copy the 8
                // bytes at asr+0, asr+8 and asr+16 into the name field.
                for (; ; )
                {
                    if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2088, 2) == COBOLWORKSTORAGE[3248])
                    {
                        break;
                    }

                    byte[] MFTEMP0001 = _MF_LCDATA.asq;
                    int MFTEMP0002 = _MF_LCDATA.asr;
                    int MFTEMP0003 = (int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2090, 2) - 1);
                    int MFTEMP0004 = (int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 3244, 2));
                    Alphanumeric.MoveAlphaToAlpha(MFTEMP0001, MFTEMP0002 + MFTEMP0003, COBOLWORKSTORAGE, 304, MFTEMP0004, 265);
                    _MF_PERFORM_346_21(ref _MF_LCDATA);
                    // Both stores keep only 16 bits, so a position past 65535 wraps.
                    Comp5.Store16bit(((short)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2090, 2) + Comp5.Load32bitU(COBOLWORKSTORAGE, 3244, 2))), COBOLWORKSTORAGE, 2090);
                    Comp5.Store16bit(((short)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2088, 2) + 1)), COBOLWORKSTORAGE, 2088);
                }
            }

            // A nonzero count means at least one name opened. Byte 3209 and its copy at 2156
            // become 1, 2157 takes the count, and the 36-byte block from 2128 goes to the caller.
            if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2) != 0)
            {
                COBOLWORKSTORAGE[3209] = (byte)(1);
                COBOLWORKSTORAGE[2156] = (byte)(COBOLWORKSTORAGE[3209]);
                // Only the low byte of the count is kept, so a count of 256 would be recorded as
                // 0.
                COBOLWORKSTORAGE[2157] = ((byte)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2)));
                // The block lands 6144 bytes past asv, beyond the 4096-byte area that
                // _MF_PERFORM_346_91 writes from.
                Buffer.BlockCopy(COBOLWORKSTORAGE, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
            }
            else
            {
                // When nothing opened, 3246 is set to 1 and the eight bytes at 3220 are cleared
                // instead.
                Comp5.Store16bit(((short)(1)), COBOLWORKSTORAGE, 3246);
                Comp5.Store64bit(((long)(0)), COBOLWORKSTORAGE, 3220);
            }

            return false;
        }

        /// <summary>
        /// Locates the name at 304 and, if it is found, opens it with the access, deny and device
        /// bytes at 3206, 3205 and 3203, placing the handle at 2104. Each success adds one to 2150
        /// and then runs _MF_PERFORM_346_65 and _MF_PERFORM_346_66.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            // 1940 is reset from the four literal bytes at 81, the same bytes _MF_PERFORM_346_22
            // puts at 1948 as the write start.
            Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1940, _MF_LITBLOCK, 81, 4);
            _MF_PERFORM_346_64(ref _MF_LCDATA);
            // The located name at 38 overwrites the requested name at 304, so the steps that
            // follow see the resolved name.
            Buffer.BlockCopy(COBOLWORKSTORAGE, 38, COBOLWORKSTORAGE, 304, 265);
            // A nonzero status at 2072, or a zero at 33 after locating, ends the attempt without
            // touching the counter.
            if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2072, 4) != 0 || COBOLWORKSTORAGE[33] == 0)
            {
                return;
            }

            // The CBL_OPEN_FILE status replaces the locate status at 2072.
            Comp5.Store32bit(Runtime.ByteStreamAPI.CBL_OPEN_FILE((new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)), ref COBOLWORKSTORAGE[3206], ref COBOLWORKSTORAGE[3205], ref COBOLWORKSTORAGE[3203], (new Reference(COBOLWORKSTORAGE, 2104, 4, ReferenceFlags))), COBOLWORKSTORAGE, 2072);
            if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2072, 4) != 0)
            {
                return;
            }

            Comp5.Store16bit(((short)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2) + 1)), COBOLWORKSTORAGE, 2150);
            _MF_PERFORM_346_65(ref _MF_LCDATA);
            _MF_PERFORM_346_66(ref _MF_LCDATA);
        }

        /// <summary>
        /// Calls CBL_LOCATE_FILE on the name at 304 with mode byte 32 cleared. The result goes to
        /// the 267-byte area at 36: its first two bytes, set here from literal 85, are a length
        /// prefix, and its other 265 bytes are the name field at 38. Bytes 33 and 34 receive flags,
        /// and 2072 receives the status.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_67(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 36, _MF_LITBLOCK, 85, 2);
            COBOLWORKSTORAGE[32] = (byte)(0);
            Comp5.Store32bit(Runtime.FileAPI.CBL_LOCATE_FILE((new Reference(COBOLWORKSTORAGE, 304, 265, ReferenceFlags)), ref COBOLWORKSTORAGE[32], (new Reference(COBOLWORKSTORAGE, 36, 267, ReferenceFlags)), ref COBOLWORKSTORAGE[33], ref COBOLWORKSTORAGE[34]), COBOLWORKSTORAGE, 2072);
        }

        /// <summary>
        /// Locates the name at 304 and, when that fails or the flag at 33 is zero, makes at most
        /// one retry with a rebuilt name.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_64(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            _MF_PERFORM_346_67(ref _MF_LCDATA);
            if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2072, 4) != 0 || COBOLWORKSTORAGE[33] == 0)
            {
                // CBL_SPLIT_FILENAME breaks the 265-byte name at 38 into the 24-byte split block
                // at 1896.
                Runtime.FileNameAPI.CBL_SPLIT_FILENAME((new Reference(COBOLWORKSTORAGE, 1896, 24, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)));
                // The retry happens only when the two bytes at 1902 equal literal bytes 2-3;
                // otherwise the failed result stands.
                if (Alphanumeric.CompareAlphaToAlpha(COBOLWORKSTORAGE, 1902, _MF_LITBLOCK, 2, 2) == 0)
                {
                    Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1900, _MF_LITBLOCK, 87, 2);
                    Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1902, _MF_LITBLOCK, 89, 2);
                    // The split-block fields at 1900 and 1902 are set from literals 87 and 89, and
                    // then CBL_JOIN_FILENAME rebuilds the name at 304 from the pieces at 856 and
                    // 38.
                    Runtime.FileNameAPI.CBL_JOIN_FILENAME((new Reference(COBOLWORKSTORAGE, 1896, 24, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 304, 265, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 856, 11, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)));
                    // This second locate is final; its result is kept whatever it is.
                    _MF_PERFORM_346_67(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Works like _MF_PERFORM_346_21 but uses the access and deny bytes at 3207 and 3204, and
        /// it also sets up the output for _MF_PERFORM_346_91. If the name is found and opens, a
        /// second name is built and created, and that file's handle at 2128 becomes the output. If
        /// the name is not found, it is created, and its handle serves at both 2104 and 2128.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1940, _MF_LITBLOCK, 81, 4);
            _MF_PERFORM_346_64(ref _MF_LCDATA);
            Buffer.BlockCopy(COBOLWORKSTORAGE, 38, COBOLWORKSTORAGE, 304, 265);
            if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2072, 4) == 0 && COBOLWORKSTORAGE[33] != 0)
            {
                Comp5.Store32bit(Runtime.ByteStreamAPI.CBL_OPEN_FILE((new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)), ref COBOLWORKSTORAGE[3207], ref COBOLWORKSTORAGE[3204], ref COBOLWORKSTORAGE[3203], (new Reference(COBOLWORKSTORAGE, 2104, 4, ReferenceFlags))), COBOLWORKSTORAGE, 2072);
                uint MFTEMP0005 = (uint)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2072, 4));
                if (MFTEMP0005 != 0)
                {
                    // Status 16697 maps to 4 in 3246, and any other open failure maps to 1. The
                    // method then returns before the counter or any output setup.
                    bool MFTEMP0006 = MFTEMP0005 == 16697;
                    if (MFTEMP0006)
                    {
                        Comp5.Store16bit(((short)(4)), COBOLWORKSTORAGE, 3246);
                    }
                    else
                    {
                        Comp5.Store16bit(((short)(1)), COBOLWORKSTORAGE, 3246);
                    }

                    return;
                }

                // The opened name is split, the fields at 1908 and 1910 are set from literals 87
                // and 91, and CBL_JOIN_FILENAME builds a new name at 576 from the pieces at 38 and
                // the three bytes at 848.
                Runtime.FileNameAPI.CBL_SPLIT_FILENAME((new Reference(COBOLWORKSTORAGE, 1896, 24, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)));
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1908, _MF_LITBLOCK, 87, 2);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1910, _MF_LITBLOCK, 91, 2);
                Runtime.FileNameAPI.CBL_JOIN_FILENAME((new Reference(COBOLWORKSTORAGE, 1896, 24, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 576, 265, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 848, 3, ReferenceFlags)));
                // The created file's handle goes to 2128, so writes go to this new file while 2104
                // keeps the file that was opened.
                Runtime.ByteStreamAPI.CBL_CREATE_FILE((new Reference(COBOLWORKSTORAGE, 576, 265, ReferenceFlags)), ref COBOLWORKSTORAGE[3207], ref COBOLWORKSTORAGE[3204], ref COBOLWORKSTORAGE[3203], (new Reference(COBOLWORKSTORAGE, 2128, 4, ReferenceFlags)));
            }
            else
            {
                // The name was not found here, so a file is created under the located name at 38.
                Runtime.ByteStreamAPI.CBL_CREATE_FILE((new Reference(COBOLWORKSTORAGE, 38, 265, ReferenceFlags)), ref COBOLWORKSTORAGE[3207], ref COBOLWORKSTORAGE[3204], ref COBOLWORKSTORAGE[3203], (new Reference(COBOLWORKSTORAGE, 2104, 4, ReferenceFlags)));
                // Copying the handle makes 2128, the write handle, refer to the file just created.
                Buffer.BlockCopy(COBOLWORKSTORAGE, 2104, COBOLWORKSTORAGE, 2128, 4);
            }

            // The low four bytes of the write offset, at 1948, start from the same literal bytes
            // that seed 1940.
            Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1948, _MF_LITBLOCK, 81, 4);
            // Flag 2161 starts at 2, the value that _MF_PERFORM_346_92 and _MF_PERFORM_346_63 read
            // as "ends with the terminator".
            COBOLWORKSTORAGE[2161] = (byte)(2);
            Comp5.Store16bit(((short)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2) + 1)), COBOLWORKSTORAGE, 2150);
            _MF_PERFORM_346_65(ref _MF_LCDATA);
            _MF_PERFORM_346_68(ref _MF_LCDATA);
            // The two bytes at 2078, read after _MF_PERFORM_346_68 has run, become the id at 2148
            // that _MF_PERFORM_346_62 passes to CBL_READ_VFILE.
            Buffer.BlockCopy(COBOLWORKSTORAGE, 2078, COBOLWORKSTORAGE, 2148, 2);
            Comp5.Store32bit(((int)(1)), COBOLWORKSTORAGE, 1992);
            _MF_PERFORM_346_66(ref _MF_LCDATA);
        }

        /// <summary>
        /// Walks the candidates the same way _MF_PERFORM_346_0 does, except that the last candidate
        /// goes to _MF_PERFORM_346_22 so that it also prepares the output. The final report then
        /// depends on the result byte at 3246.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private bool _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            if (COBOLWORKSTORAGE[3248] == 1 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.asq, _MF_LCDATA.asr, _MF_LITBLOCK, 0, 2, 2) == 0)
            {
                COBOLWORKSTORAGE[3248] = (byte)(2);
                if (_MF_PERFORM_346_20(ref _MF_LCDATA))
                {
                    return true;
                }

                COBOLWORKSTORAGE[3248] = (byte)(1);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2150, _MF_LITBLOCK, 2, 2);
                if (COBOLWORKSTORAGE[2] == 128)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 4, COBOLWORKSTORAGE, 304, 21, 265);
                }
                else
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 25, COBOLWORKSTORAGE, 304, 18, 265);
                }

                _MF_PERFORM_346_21(ref _MF_LCDATA);
                if (COBOLWORKSTORAGE[2] == 128)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 43, COBOLWORKSTORAGE, 304, 16, 265);
                }
                else
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 59, COBOLWORKSTORAGE, 304, 22, 265);
                }

                // The second literal name is handed to _MF_PERFORM_346_22 instead of
                // _MF_PERFORM_346_21.
                _MF_PERFORM_346_22(ref _MF_LCDATA);
            }
            else
            {
                if (_MF_PERFORM_346_20(ref _MF_LCDATA))
                {
                    return true;
                }

                Comp5.Store16bit(((short)(1)), COBOLWORKSTORAGE, 2090);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2150, _MF_LITBLOCK, 2, 2);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2088, _MF_LITBLOCK, 2, 2);
                // 3248 is lowered by one so the loop stops one entry early. It is raised back
                // after the loop, and the position at 2090 then points just past the last entry
                // the loop took.
                COBOLWORKSTORAGE[3248] = (byte)(COBOLWORKSTORAGE[3248] - 1);
                for (; ; )
                {
                    // The loop ends on the number of names tried, counted at 2088.
                    if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2088, 2) == COBOLWORKSTORAGE[3248])
                    {
                        break;
                    }

                    byte[] MFTEMP0007 = _MF_LCDATA.asq;
                    int MFTEMP0008 = _MF_LCDATA.asr;
                    int MFTEMP0009 = (int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2090, 2) - 1);
                    int MFTEMP0010 = (int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 3244, 2));
                    Alphanumeric.MoveAlphaToAlpha(MFTEMP0007, MFTEMP0008 + MFTEMP0009, COBOLWORKSTORAGE, 304, MFTEMP0010, 265);
                    _MF_PERFORM_346_21(ref _MF_LCDATA);
                    Comp5.Store16bit(((short)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2090, 2) + Comp5.Load32bitU(COBOLWORKSTORAGE, 3244, 2))), COBOLWORKSTORAGE, 2090);
                    Comp5.Store16bit(((short)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2088, 2) + 1)), COBOLWORKSTORAGE, 2088);
                }

                COBOLWORKSTORAGE[3248] = (byte)(COBOLWORKSTORAGE[3248] + 1);
                byte[] MFTEMP0011 = _MF_LCDATA.asq;
                int MFTEMP0012 = _MF_LCDATA.asr;
                int MFTEMP0013 = (int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2090, 2) - 1);
                int MFTEMP0014 = (int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 3244, 2));
                // That next entry, at asr plus the position minus 1, is the one handed to
                // _MF_PERFORM_346_22.
                Alphanumeric.MoveAlphaToAlpha(MFTEMP0011, MFTEMP0012 + MFTEMP0013, COBOLWORKSTORAGE, 304, MFTEMP0014, 265);
                _MF_PERFORM_346_22(ref _MF_LCDATA);
            }

            if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2) != 0)
            {
                // When something opened, 3246 decides the report. A nonzero value gives 3209 = 1
                // and a call to _MF_PERFORM_346_2; zero gives 3209 = 2. Both paths copy the
                // count's low byte and the 36-byte block from 2128 to asu at asv+6144.
                if (Comp5.Load32bitU(COBOLWORKSTORAGE, 3246, 2) != 0)
                {
                    COBOLWORKSTORAGE[3209] = (byte)(1);
                    COBOLWORKSTORAGE[2156] = (byte)(COBOLWORKSTORAGE[3209]);
                    COBOLWORKSTORAGE[2157] = ((byte)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2)));
                    Buffer.BlockCopy(COBOLWORKSTORAGE, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
                    _MF_PERFORM_346_2(ref _MF_LCDATA);
                }
                else
                {
                    COBOLWORKSTORAGE[3209] = (byte)(2);
                    COBOLWORKSTORAGE[2156] = (byte)(COBOLWORKSTORAGE[3209]);
                    COBOLWORKSTORAGE[2157] = ((byte)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2150, 2)));
                    Buffer.BlockCopy(COBOLWORKSTORAGE, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
                }
            }
            else
            {
                // When nothing opened, 3246 is set to 1 and the eight bytes at 3220 are cleared,
                // as in _MF_PERFORM_346_0.
                Comp5.Store16bit(((short)(1)), COBOLWORKSTORAGE, 3246);
                Comp5.Store64bit(((long)(0)), COBOLWORKSTORAGE, 3220);
            }

            return false;
        }

        /// <summary>
        /// Writes from the big-endian offset at 1940 up to the native limit at 2048, one chunk per
        /// pass. _MF_PERFORM_346_76 is called before each write, and _MF_PERFORM_346_91 does the
        /// writing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_60(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            for (; ; )
            {
                // The offset is compared as unsigned, so the loop does nothing when 1940 is
                // already at or past the limit.
                if (unchecked((uint)((((COBOLWORKSTORAGE[1940] << 8) + COBOLWORKSTORAGE[1941] << 8) + COBOLWORKSTORAGE[1942] << 8) + COBOLWORKSTORAGE[1943])) >= Comp5.Load32bitU(COBOLWORKSTORAGE, 2048, 4))
                {
                    break;
                }

                // The count at 2136 is first set from the limit, and the next step subtracts the
                // offset from it in place.
                uint MFTEMP0015 = Comp5.Load32bitU(COBOLWORKSTORAGE, 2048, 4);
                byte[] MFTEMP0016 = COBOLWORKSTORAGE;
                int MFTEMP0017 = (int)(MFTEMP0015);
                MFTEMP0016[2139] = ((byte)(MFTEMP0017));
                // The bytes are stored high first: 3000 leaves 0x0B at 2138 and 0xB8 at 2139, with
                // zeros at 2136 and 2137.
                MFTEMP0016[2138] = ((byte)(MFTEMP0017 = MFTEMP0017 >> 8));
                MFTEMP0016[2137] = ((byte)(MFTEMP0017 = MFTEMP0017 >> 8));
                MFTEMP0016[2136] = ((byte)((MFTEMP0017 >> 8)));
                // The remainder is the limit minus the offset; with 1940 at 6000 and 2048 at 9000
                // the count is 3000.
                int MFTEMP0018 = (((COBOLWORKSTORAGE[2136] << 8) + COBOLWORKSTORAGE[2137] << 8) + COBOLWORKSTORAGE[2138] << 8) + COBOLWORKSTORAGE[2139] - ((((COBOLWORKSTORAGE[1940] << 8) + COBOLWORKSTORAGE[1941] << 8) + COBOLWORKSTORAGE[1942] << 8) + COBOLWORKSTORAGE[1943]);
                MFTEMP0016 = COBOLWORKSTORAGE;
                MFTEMP0017 = MFTEMP0018;
                MFTEMP0016[2139] = ((byte)(MFTEMP0017));
                MFTEMP0016[2138] = ((byte)(MFTEMP0017 = MFTEMP0017 >> 8));
                MFTEMP0016[2137] = ((byte)(MFTEMP0017 = MFTEMP0017 >> 8));
                MFTEMP0016[2136] = ((byte)((MFTEMP0017 >> 8)));
                // A remainder over 4096 is not written whole; it is replaced by the four literal
                // bytes at 93.
                if (4096u < unchecked((uint)((((COBOLWORKSTORAGE[2136] << 8) + COBOLWORKSTORAGE[2137] << 8) + COBOLWORKSTORAGE[2138] << 8) + COBOLWORKSTORAGE[2139])))
                {
                    Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2136, _MF_LITBLOCK, 93, 4);
                }

                _MF_PERFORM_346_76(ref _MF_LCDATA);
                _MF_PERFORM_346_91(ref _MF_LCDATA);
                // 1940 advances by the count; in the 3000-byte example it reaches 9000, and the
                // loop ends after one write.
                int MFTEMP0019 = (((COBOLWORKSTORAGE[1940] << 8) + COBOLWORKSTORAGE[1941] << 8) + COBOLWORKSTORAGE[1942] << 8) + COBOLWORKSTORAGE[1943] + (((COBOLWORKSTORAGE[2136] << 8) + COBOLWORKSTORAGE[2137] << 8) + COBOLWORKSTORAGE[2138] << 8) + COBOLWORKSTORAGE[2139];
                MFTEMP0016 = COBOLWORKSTORAGE;
                MFTEMP0017 = MFTEMP0019;
                MFTEMP0016[1943] = ((byte)(MFTEMP0017));
                MFTEMP0016[1942] = ((byte)(MFTEMP0017 = MFTEMP0017 >> 8));
                MFTEMP0016[1941] = ((byte)(MFTEMP0017 = MFTEMP0017 >> 8));
                MFTEMP0016[1940] = ((byte)((MFTEMP0017 >> 8)));
            }
        }

        /// <summary>
        /// Walks a chain of entries fetched by _MF_PERFORM_346_56 with length 22, starting from the
        /// link at 2172 and following the link at 2176 until it is zero. For each entry with a
        /// nonzero field at 2180 it writes up to a limit through _MF_PERFORM_346_60, plus one more
        /// block when 2184 is nonzero. The terminator is added afterwards only if 1940 has reached
        /// the end offset at 1960.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_63(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            // The first link goes to 1984 and the length 22 to 1988 before _MF_PERFORM_346_56 is
            // called.
            Buffer.BlockCopy(COBOLWORKSTORAGE, 2172, COBOLWORKSTORAGE, 1984, 4);
            Comp5.Store32bit(((int)(22)), COBOLWORKSTORAGE, 1988);
            _MF_PERFORM_346_56(ref _MF_LCDATA);
            for (; ; )
            {
                if (Comp5.Load32bitU(COBOLWORKSTORAGE, 1984, 4) == 0)
                {
                    break;
                }

                // The current link is kept at 1980, since 1984 is reused below.
                Buffer.BlockCopy(COBOLWORKSTORAGE, 1984, COBOLWORKSTORAGE, 1980, 4);
                if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2180, 4) != 0)
                {
                    // A zero at 2168 makes the limit the big-endian end at 1960; otherwise the
                    // value at 2168 is copied as the limit unchanged.
                    if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2168, 4) == 0)
                    {
                        Comp5.Store32bit(((((COBOLWORKSTORAGE[1960] << 8) + COBOLWORKSTORAGE[1961] << 8) + COBOLWORKSTORAGE[1962] << 8) + COBOLWORKSTORAGE[1963]), COBOLWORKSTORAGE, 2048);
                    }
                    else
                    {
                        Buffer.BlockCopy(COBOLWORKSTORAGE, 2168, COBOLWORKSTORAGE, 2048, 4);
                    }

                    _MF_PERFORM_346_60(ref _MF_LCDATA);
                    // With 2184 nonzero, the values at 2180 and 2184 become the position and
                    // length at 1984 and 1988 for _MF_PERFORM_346_88. The length, read back after
                    // that call, becomes the write count at 2136.
                    if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2184, 4) != 0)
                    {
                        Buffer.BlockCopy(COBOLWORKSTORAGE, 2180, COBOLWORKSTORAGE, 1984, 4);
                        Buffer.BlockCopy(COBOLWORKSTORAGE, 2184, COBOLWORKSTORAGE, 1988, 4);
                        _MF_PERFORM_346_88(ref _MF_LCDATA);
                        uint MFTEMP0020 = Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4);
                        byte[] MFTEMP0021 = COBOLWORKSTORAGE;
                        int MFTEMP0022 = (int)(MFTEMP0020);
                        MFTEMP0021[2139] = ((byte)(MFTEMP0022));
                        MFTEMP0021[2138] = ((byte)(MFTEMP0022 = MFTEMP0022 >> 8));
                        MFTEMP0021[2137] = ((byte)(MFTEMP0022 = MFTEMP0022 >> 8));
                        MFTEMP0021[2136] = ((byte)((MFTEMP0022 >> 8)));
                        // If the output last ended with the terminator, the offset at 1948 moves
                        // back 2 and 2161 is set to 1, so this block starts where those two bytes
                        // were written and overwrites them.
                        if (LastBlockEndsWithTerminator())
                        {
                            int MFTEMP0023 = (((COBOLWORKSTORAGE[1948] << 8) + COBOLWORKSTORAGE[1949] << 8) + COBOLWORKSTORAGE[1950] << 8) + COBOLWORKSTORAGE[1951] - 2;
                            MFTEMP0021 = COBOLWORKSTORAGE;
                            MFTEMP0022 = MFTEMP0023;
                            MFTEMP0021[1951] = ((byte)(MFTEMP0022));
                            MFTEMP0021[1950] = ((byte)(MFTEMP0022 = MFTEMP0022 >> 8));
                            MFTEMP0021[1949] = ((byte)(MFTEMP0022 = MFTEMP0022 >> 8));
                            MFTEMP0021[1948] = ((byte)((MFTEMP0022 >> 8)));
                            COBOLWORKSTORAGE[2161] = (byte)(1);
                        }

                        _MF_PERFORM_346_91(ref _MF_LCDATA);
                    }

                    // 1940 then moves to 1960 when 2168 is zero, or to the value at 2172
                    // otherwise, so the next _MF_PERFORM_346_60 pass starts from there.
                    if (Comp5.Load32bitU(COBOLWORKSTORAGE, 2168, 4) == 0)
                    {
                        Buffer.BlockCopy(COBOLWORKSTORAGE, 1960, COBOLWORKSTORAGE, 1940, 4);
                    }
                    else
                    {
                        uint MFTEMP0024 = Comp5.Load32bitU(COBOLWORKSTORAGE, 2172, 4);
                        byte[] MFTEMP0025 = COBOLWORKSTORAGE;
                        int MFTEMP0026 = (int)(MFTEMP0024);
                        MFTEMP0025[1943] = ((byte)(MFTEMP0026));
                        MFTEMP0025[1942] = ((byte)(MFTEMP0026 = MFTEMP0026 >> 8));
                        MFTEMP0025[1941] = ((byte)(MFTEMP0026 = MFTEMP0026 >> 8));
                        MFTEMP0025[1940] = ((byte)((MFTEMP0026 >> 8)));
                    }
                }

                // The next link at 2176 replaces 1984; a zero ends the loop without another fetch.
                Buffer.BlockCopy(COBOLWORKSTORAGE, 2176, COBOLWORKSTORAGE, 1984, 4);
                if (Comp5.Load32bitU(COBOLWORKSTORAGE, 1984, 4) != 0)
                {
                    Comp5.Store32bit(((int)(22)), COBOLWORKSTORAGE, 1988);
                    _MF_PERFORM_346_56(ref _MF_LCDATA);
                }
            }

            // _MF_PERFORM_346_92 adds the terminator only when 1940 equals the end at 1960.
            if (((((COBOLWORKSTORAGE[1960] << 8) + COBOLWORKSTORAGE[1961] << 8) + COBOLWORKSTORAGE[1962] << 8) + COBOLWORKSTORAGE[1963]) == ((((COBOLWORKSTORAGE[1940] << 8) + COBOLWORKSTORAGE[1941] << 8) + COBOLWORKSTORAGE[1942] << 8) + COBOLWORKSTORAGE[1943]))
            {
                _MF_PERFORM_346_92(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Reads a four-byte total length with CBL_READ_VFILE from id 2148 at the position held at
        /// 2184. It then writes that many bytes in chunks of at most 4096, calling
        /// _MF_PERFORM_346_88 before each one, and finishes with _MF_PERFORM_346_92.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_62(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            Buffer.BlockCopy(COBOLWORKSTORAGE, 2184, COBOLWORKSTORAGE, 1984, 4);
            Comp5.Store32bit(((int)(4)), COBOLWORKSTORAGE, 1988);
            // The total lands at 3192, and the loop compares it with the running count at 1952.
            Runtime.HeapAPI.CBL_READ_VFILE(((ushort)(Comp5.Load32bitU(COBOLWORKSTORAGE, 2148, 2))), Comp5.Load32bitU(COBOLWORKSTORAGE, 1984, 4), Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4), (new Reference(COBOLWORKSTORAGE, 3192, 4, ReferenceFlags)));
            // The read position moves past the four length bytes.
            Comp5.Store32bit((int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 1984, 4) + 4), COBOLWORKSTORAGE, 1984);
            Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 1952, _MF_LITBLOCK, 81, 4);
            for (; ; )
            {
                // The loop ends only on exact equality, so the count at 1952 has to reach the
                // total exactly.
                if (Comp5.Load32bitU(COBOLWORKSTORAGE, 1952, 4) == Comp5.Load32bitU(COBOLWORKSTORAGE, 3192, 4))
                {
                    break;
                }

                Buffer.BlockCopy(COBOLWORKSTORAGE, 3192, COBOLWORKSTORAGE, 1988, 4);
                Comp5.Store32bit((int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4) - Comp5.Load32bitU(COBOLWORKSTORAGE, 1952, 4)), COBOLWORKSTORAGE, 1988);
                // With 10000 bytes left, the passes take 4096, 4096 and 1808.
                if (4096 < Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4))
                {
                    Comp5.Store32bit(((int)(4096)), COBOLWORKSTORAGE, 1988);
                }

                _MF_PERFORM_346_88(ref _MF_LCDATA);
                uint MFTEMP0027 = Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4);
                byte[] MFTEMP0028 = COBOLWORKSTORAGE;
                int MFTEMP0029 = (int)(MFTEMP0027);
                MFTEMP0028[2139] = ((byte)(MFTEMP0029));
                MFTEMP0028[2138] = ((byte)(MFTEMP0029 = MFTEMP0029 >> 8));
                MFTEMP0028[2137] = ((byte)(MFTEMP0029 = MFTEMP0029 >> 8));
                MFTEMP0028[2136] = ((byte)((MFTEMP0029 >> 8)));
                _MF_PERFORM_346_91(ref _MF_LCDATA);
                // Both the read position at 1984 and the done count at 1952 advance by the chunk
                // size.
                Comp5.Store32bit((int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 1984, 4) + Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4)), COBOLWORKSTORAGE, 1984);
                Comp5.Store32bit((int)(Comp5.Load32bitU(COBOLWORKSTORAGE, 1952, 4) + Comp5.Load32bitU(COBOLWORKSTORAGE, 1988, 4)), COBOLWORKSTORAGE, 1952);
            }

            _MF_PERFORM_346_92(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes the count at 2136 from the caller's buffer at asv to handle 2128, at the
        /// eight-byte offset at 1944. It then advances the offset and records in 2161 whether the
        /// data written ends with the terminator.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_91(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            Runtime.ByteStreamAPI.CBL_WRITE_FILE((new Reference(COBOLWORKSTORAGE, 2128, 4, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 1944, 8, ReferenceFlags)), (new Reference(COBOLWORKSTORAGE, 2136, 4, UnsignedReferenceFlags)), ref COBOLWORKSTORAGE[3208], (new Reference(_MF_LCDATA.asu, _MF_LCDATA.asv, 4096, ReferenceFlags)));
            // The offset grows by the count just written: 3000 bytes at 6000 leaves 9000. Only the
            // low four bytes at 1948 change.
            int MFTEMP0030 = (((COBOLWORKSTORAGE[1948] << 8) + COBOLWORKSTORAGE[1949] << 8) + COBOLWORKSTORAGE[1950] << 8) + COBOLWORKSTORAGE[1951] + (((COBOLWORKSTORAGE[2136] << 8) + COBOLWORKSTORAGE[2137] << 8) + COBOLWORKSTORAGE[2138] << 8) + COBOLWORKSTORAGE[2139];
            byte[] MFTEMP0031 = COBOLWORKSTORAGE;
            int MFTEMP0032 = MFTEMP0030;
            MFTEMP0031[1951] = ((byte)(MFTEMP0032));
            MFTEMP0031[1950] = ((byte)(MFTEMP0032 = MFTEMP0032 >> 8));
            MFTEMP0031[1949] = ((byte)(MFTEMP0032 = MFTEMP0032 >> 8));
            MFTEMP0031[1948] = ((byte)((MFTEMP0032 >> 8)));
            bool endsWithTerminator = false;
            // The tail test needs more than 3 bytes; it compares the last four bytes written,
            // starting at count-4, with the literal at 97.
            if (3 < unchecked((uint)(((COBOLWORKSTORAGE[2136] << 8) + COBOLWORKSTORAGE[2137] << 8) + COBOLWORKSTORAGE[2138] << 8) + COBOLWORKSTORAGE[2139]))
            {
                byte[] MFTEMP0033 = _MF_LCDATA.asu;
                int MFTEMP0034 = _MF_LCDATA.asv;
                int MFTEMP0035 = (((COBOLWORKSTORAGE[2136] << 8) + COBOLWORKSTORAGE[2137] << 8) + COBOLWORKSTORAGE[2138] << 8) + COBOLWORKSTORAGE[2139] - 3 - 1;
                if (Alphanumeric.CompareAlphaToAlpha(MFTEMP0033, MFTEMP0034 + MFTEMP0035, _MF_LITBLOCK, 97, 4, 4) == 0)
                {
                    endsWithTerminator = true;
                }
            }

            // A write whose count equals the literal at 101 and which begins with the two literal
            // bytes at 105 also counts; this is what _MF_PERFORM_346_92 writes.
            if (!endsWithTerminator && Alphanumeric.CompareAlphaToAlpha(COBOLWORKSTORAGE, 2136, _MF_LITBLOCK, 101, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.asu, _MF_LCDATA.asv, _MF_LITBLOCK, 105, 2, 2) == 0)
            {
                endsWithTerminator = true;
            }

            // 2 means the output ends with the terminator, and 1 means it does not.
            COBOLWORKSTORAGE[2161] = (byte)(endsWithTerminator ? 2 : 1);
        }

        /// <summary>
        /// True when the output written so far ends with the line terminator (flag 2161 = 2, set
        /// by _MF_PERFORM_346_91 and _MF_PERFORM_346_92).
        /// </summary>
        private bool LastBlockEndsWithTerminator()
        {
            return _MF_WSBLOCK[2161] == 2;
        }

        /// <summary>
        /// Appends the two literal bytes at 105 at the current offset, unless 2161 already says the
        /// output ends with them.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_PERFORM_346_92(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] COBOLWORKSTORAGE = _MF_WSBLOCK;
            if (!LastBlockEndsWithTerminator())
            {
                // The terminator overwrites the first two bytes of the caller's buffer before the
                // write.
                Buffer.BlockCopy(_MF_LITBLOCK, 105, _MF_LCDATA.asu, _MF_LCDATA.asv, 2);
                Alphanumeric.CopyBlock(COBOLWORKSTORAGE, 2136, _MF_LITBLOCK, 101, 4);
                _MF_PERFORM_346_91(ref _MF_LCDATA);
                // 2161 is forced to 2 whatever _MF_PERFORM_346_91 decided.
                COBOLWORKSTORAGE[2161] = (byte)(2);
            }
        }
    }
}
