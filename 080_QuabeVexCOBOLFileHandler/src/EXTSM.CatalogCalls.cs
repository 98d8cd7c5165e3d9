/*
 * Walks a chain of variable-length records held in memory, runs per-item steps over each record's
 * pointer list, and drives a catalog call through a heap buffer. Every method works on shared
 * state: the working-storage byte array _MF_WSBLOCK at fixed offsets, the per-call _MF_LCDATA byte
 * references, and the field aaj. The status byte at 13476 holds 48 while processing continues; any
 * other value ends the item loops. Methods returning bool return true when a called step returned
 * true, and each caller then jumps straight to its own true exit. The 10476-byte buffer for
 * "mvscatio" must be set up by 228 (or reused from the pointer at 13408) before 230 places the
 * call, and 177 frees it when the program cannot be found.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Runs 199 first, then two passes over the record chain plus a status-driven loop between
        /// them; returns false only from the end of the second pass and true on every other exit.
        /// </summary>
        private bool _MF_PERFORM_346_185(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            // The 8-byte pointer at 267052 is resolved into aeb/aec; the first 4 bytes there give
            // the end offset for the walk, and records begin 8 bytes further in.
            Reference _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 267052, 8), 0, this);
            _MF_LCDATA.aeb = _MF_LBLm.Bytes;
            _MF_LCDATA.aec = _MF_LBLm.Index;
            if (!_MF_PERFORM_346_199(ref _MF_LCDATA))
            {
                // 14136 is the byte offset of the current record within the block, and 14112 is a
                // 1-based record counter used to index the 33-byte slots at 14256.
                Alphanumeric.CopyBlock(wsb, 14136, _MF_LITBLOCK, 0, 4);
                Comp5.Store32bit(1, wsb, 14112);

                while (!(Comp5.Load32bitU(wsb, 14136, 4) >= Comp5.Load32bitU(_MF_LCDATA.aeb, _MF_LCDATA.aec, 4)))
                {
                    // Clears this record's slot; for record 3 the slot starts at 14256 + 2 * 33 =
                    // 14322.
                    Alphanumeric.InitBlock(wsb, 14256 + ((int)Comp5.Load32bitU(wsb, 14112, 4) - 1) * 33, (byte)0, 33);
                    // Copies the record into 265920, so that its field at 266204 (284 bytes in)
                    // holds the record length, 266188 (268 in) holds the item count, and 266218
                    // (298 in) starts an array of 8-byte pointers.
                    Buffer.BlockCopy(_MF_LCDATA.aeb, _MF_LCDATA.aec + 8 + ((int)Comp5.Load32bitU(wsb, 14136, 4) + 1 - 1), wsb, 265920, 1098);
                    // Steps to the next record by adding this record's own length; for example
                    // offset 0 plus length 400 reads the next record at aec + 8 + 400.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(wsb, 14136, 4) + Comp5.Load32bitU(wsb, 266204, 4)), wsb, 14136);
                    // Only the first matching test applies, so at most one of the bytes 40976 and
                    // 40977 is cleared per record.
                    if (ach())
                    {
                        wsb[40976] = 0;
                    }
                    else
                        if (aci())
                    {
                        wsb[40977] = 0;
                    }

                    // 14124 walks the items 1 through the count at 266188; a count of zero skips
                    // the inner loop.
                    Comp5.Store32bit(1, wsb, 14124);

                    while (!(Comp5.Load32bitU(wsb, 14124, 4) > Comp5.Load32bitU(wsb, 266188, 4)))
                    {
                        // 13488 is a running item number across all records; it is not reset here,
                        // so it continues from the value 199 left.
                        Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 13488, 4) + 1, wsb, 13488);

                        // The 8 bytes at 266208 are saved only when they are not entirely one
                        // repeated literal byte; item 5 goes to 267125 + 4 * 8 = 267157.
                        if (Alphanumeric.CompareAlphaToAllAlpha(wsb, 266208, _MF_LITBLOCK, 8, 8, 1) != 0)
                        {
                            Buffer.BlockCopy(wsb, 266208, wsb, 267125 + ((int)Comp5.Load32bitU(wsb, 13488, 4) - 1) * 8, 8);
                        }

                        // Resolves the current item's pointer; item 2 reads the 8 bytes at 266218
                        // + 8 = 266226.
                        _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 266218 + ((int)Comp5.Load32bitU(wsb, 14124, 4) - 1) * 8, 8), 0, this);
                        _MF_LCDATA.acw = _MF_LBLm.Bytes;
                        _MF_LCDATA.acx = _MF_LBLm.Index;
                        _MF_PERFORM_346_89(ref _MF_LCDATA);
                        // A true result from 188 abandons both passes and the method returns true.
                        if (_MF_PERFORM_346_188(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                        // A status other than 48 ends only this record's items; the outer loop
                        // still advances to the next record.
                        if (wsb[13476] != 48)
                        {
                            break;
                        }

                        Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 14124, 4) + 1, wsb, 14124);
                    }

                    Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 14112, 4) + 1, wsb, 14112);
                }

                // Keeps the item total in 13500; 194 later starts from it when the key at 267076
                // is set and the pointer at 267052 is nonzero.
                Buffer.BlockCopy(wsb, 13488, wsb, 13500, 4);
                while (wsb[13476] == 48)
                {
                    // Leaves with true when 52 does, or when the field at 267100 matches the
                    // literal at 9, abx or aby holds, and 190 returns true.
                    if (_MF_PERFORM_346_52(ref _MF_LCDATA) || Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 9, 8, 7) == 0 && (abx() || aby()) && _MF_PERFORM_346_190(ref _MF_LCDATA)) goto MILESTONEPFX_0;

                    // The block runs when the field at 267100 differs from the literal at 9, or
                    // matches it and abz holds.
                    if (Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 9, 8, 7) != 0 || Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 9, 8, 7) == 0 && abz())
                    {
                        if (Comp5.Load32bitU(wsb, 13800, 4) != 0)
                        {
                            // 197 runs with 13800's value placed in 5252, and the result is copied
                            // back, so 13800 picks up whatever 197 leaves there.
                            Buffer.BlockCopy(wsb, 13800, wsb, 5252, 4);
                            if (_MF_PERFORM_346_197(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                            Buffer.BlockCopy(wsb, 5252, wsb, 13800, 4);
                        }

                        if (_MF_PERFORM_346_198(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                        _MF_PERFORM_346_192(ref _MF_LCDATA);

                        // When flag 14204 is 1, the extra steps 67, 197 and 198 run with the
                        // status forced to 48, and the prior status is put back afterwards.
                        if (wsb[14204] == 1)
                        {
                            wsb[14202] = 0;
                            byte GOGB1 = wsb[13476];
                            byte[] GOGB2 = wsb;
                            int GOGB3 = (int)GOGB1;
                            // The status byte is saved as a 16-bit value, high byte at 13483 and
                            // low byte at 13484; since the source is one byte, 13483 always gets
                            // 0.
                            GOGB2[13484] = (byte)GOGB3;
                            GOGB2[13483] = (byte)(GOGB3 >> 8);
                            wsb[13476] = 48;
                            if (_MF_PERFORM_346_67(ref _MF_LCDATA) || _MF_PERFORM_346_197(ref _MF_LCDATA) || _MF_PERFORM_346_198(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                            wsb[14204] = 0;

                            // Rebuilds the saved status, e.g. bytes 0 and 48 give (0 << 8) + 48 =
                            // 48, discarding any status the extra steps set.
                            wsb[13476] = (byte)(((uint)wsb[13483] << 8) + wsb[13484]);
                        }
                    }

                    // Leaves the loop early when 267100 matches the literal at 16 and 40688
                    // matches the literal at 23, even with the status still at 48.
                    if (Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 16, 8, 7) == 0 && Alphanumeric.CompareAlphaToAlpha(wsb, 40688, _MF_LITBLOCK, 23, 4) == 0) break;
                }

                // 165 runs after every normal exit of the loop, whether it ended on the status or
                // on the break.
                _MF_PERFORM_346_165(ref _MF_LCDATA);

                // The follow-up runs when 267100 matches the literal at 9, or when 251 returns
                // false; otherwise the method returns true.
                if (Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 9, 8, 7) == 0 || !_MF_PERFORM_346_251(ref _MF_LCDATA))
                {
                    if (Alphanumeric.CompareAlphaToAllAlpha(wsb, 267100, _MF_LITBLOCK, 8, 8, 1) != 0 && Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 16, 8, 7) != 0)
                    {
                        // 40688 is set to the literal at 23 before the combined test, which can
                        // end the method through 200, 190, 196, 251, 197 or 198.
                        Alphanumeric.CopyBlock(wsb, 40688, _MF_LITBLOCK, 23, 4);
                        if (_MF_PERFORM_346_200(ref _MF_LCDATA) || Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 9, 8, 7) == 0 && ((abx() || aby()) && _MF_PERFORM_346_190(ref _MF_LCDATA) || (abu() || abv()) && _MF_PERFORM_346_196(ref _MF_LCDATA) || _MF_PERFORM_346_251(ref _MF_LCDATA)) || Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 27, 8, 7) == 0 && acd() && (_MF_PERFORM_346_197(ref _MF_LCDATA) || _MF_PERFORM_346_198(ref _MF_LCDATA))) goto MILESTONEPFX_0;
                    }

                    if (!_MF_PERFORM_346_88(ref _MF_LCDATA))
                    {
                        // 194 is tried only when byte 626 is 1; if it returns false, or 626 is not
                        // 1, the second pass runs.
                        if (wsb[626] != 1 || !_MF_PERFORM_346_194(ref _MF_LCDATA))
                        {
                            // The second pass repeats the walk from offset and counter reset, but
                            // clears no slots, saves no 8-byte keys, and calls 86 in place of 188
                            // after 89.
                            Alphanumeric.CopyBlock(wsb, 14136, _MF_LITBLOCK, 0, 4);
                            Comp5.Store32bit(1, wsb, 14112);

                            while (!(Comp5.Load32bitU(wsb, 14136, 4) >= Comp5.Load32bitU(_MF_LCDATA.aeb, _MF_LCDATA.aec, 4)))
                            {
                                Buffer.BlockCopy(_MF_LCDATA.aeb, _MF_LCDATA.aec + 8 + ((int)Comp5.Load32bitU(wsb, 14136, 4) + 1 - 1), wsb, 265920, 1098);
                                Comp5.Store32bit((int)(Comp5.Load32bitU(wsb, 14136, 4) + Comp5.Load32bitU(wsb, 266204, 4)), wsb, 14136);
                                Comp5.Store32bit(1, wsb, 14124);

                                while (!(Comp5.Load32bitU(wsb, 14124, 4) > Comp5.Load32bitU(wsb, 266188, 4)))
                                {
                                    Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 13488, 4) + 1, wsb, 13488);
                                    _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 266218 + ((int)Comp5.Load32bitU(wsb, 14124, 4) - 1) * 8, 8), 0, this);
                                    _MF_LCDATA.acw = _MF_LBLm.Bytes;
                                    _MF_LCDATA.acx = _MF_LBLm.Index;
                                    _MF_PERFORM_346_89(ref _MF_LCDATA);
                                    if (_MF_PERFORM_346_86(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                                    if (wsb[13476] != 48)
                                    {
                                        break;
                                    }

                                    Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 14124, 4) + 1, wsb, 14124);
                                }

                                Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 14112, 4) + 1, wsb, 14112);
                            }

                            // Reached only after the second pass completes without 86 returning
                            // true.
                            return false;
                        }


                    }
                }
            }

            // Every early exit lands here and returns true.
            MILESTONEPFX_0:
            ;
            return true;
        }

        /// <summary>
        /// Scans up to wsb[5273] entries through 72, tracks where yu peaked, then reloads that
        /// entry and takes its pointer at 1064 into adc/ade.
        /// </summary>
        private bool _MF_PERFORM_346_199(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            // 712 starts from the literal at 0 and later holds the item number where yu was
            // largest; 13492 counts iterations.
            Alphanumeric.CopyBlock(wsb, 712, _MF_LITBLOCK, 0, 4);
            Comp5.Store32bit(1, wsb, 13492);

            // The bound is a single byte, so the loop runs at most 255 times; a bound of 0 skips
            // it.
            while (!(Comp5.Load32bitU(wsb, 13492, 4) > wsb[5273]))
            {
                Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 13488, 4) + 1, wsb, 13488);
                _MF_PERFORM_346_72(ref _MF_LCDATA);
                if (_MF_PERFORM_346_188(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                if (wsb[13476] != 48)
                {
                    break;
                }

                // The running maximum lives in 5260 and is not reset here, so an entry is recorded
                // only if yu exceeds whatever 5260 held beforehand.
                if (yu > Comp5.Load32bitU(wsb, 5260, 4))
                {
                    Buffer.BlockCopy(wsb, 13488, wsb, 712, 4);
                    Comp5.Store32bit((int)yu, wsb, 5260);
                }

                Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 13492, 4) + 1, wsb, 13492);
            }

            // When an entry was recorded, 13488 is moved back to it and 72 reloads it before its
            // pointer at 1064 is resolved.
            if (Comp5.Load32bitU(wsb, 712, 4) != 0)
            {
                Buffer.BlockCopy(wsb, 712, wsb, 13488, 4);
                _MF_PERFORM_346_72(ref _MF_LCDATA);
                Reference _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 1064, 8), 0, this);
                _MF_LCDATA.adc = _MF_LBLm.Bytes;
                _MF_LCDATA.ade = _MF_LBLm.Index;
            }

            return false;
            MILESTONEPFX_0:
            return true;
        }

        /// <summary>
        /// Same flow as 185's middle phase: 199, then a status-driven loop over 52, 197, 192 and
        /// the 14204 recovery, followed by 193, 88 and 194.
        /// </summary>
        private bool _MF_PERFORM_346_187(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            if (!_MF_PERFORM_346_199(ref _MF_LCDATA))
            {
                while (wsb[13476] == 48)
                {
                    if (_MF_PERFORM_346_52(ref _MF_LCDATA) || _MF_PERFORM_346_197(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                    _MF_PERFORM_346_192(ref _MF_LCDATA);

                    if (wsb[14204] == 1)
                    {
                        wsb[14202] = 0;
                        byte GOGB4 = wsb[13476];
                        byte[] GOGB5 = wsb;
                        int GOGB6 = (int)GOGB4;
                        GOGB5[13484] = (byte)GOGB6;
                        GOGB5[13483] = (byte)(GOGB6 >> 8);
                        wsb[13476] = 48;
                        if (_MF_PERFORM_346_67(ref _MF_LCDATA) || _MF_PERFORM_346_197(ref _MF_LCDATA)) goto MILESTONEPFX_0;
                        wsb[14204] = 0;

                        wsb[13476] = (byte)(((uint)wsb[13483] << 8) + wsb[13484]);
                    }

                    // On this exit the status is taken from 13480, 13480 is reset to the literal
                    // at 6, and 13482 is cleared before leaving the loop.
                    if (Alphanumeric.CompareAlphaToAlpha(wsb, 267100, _MF_LITBLOCK, 16, 8, 7) == 0 && Alphanumeric.CompareAlphaToAlpha(wsb, 40688, _MF_LITBLOCK, 23, 4) == 0 && abq())
                    {
                        Buffer.BlockCopy(wsb, 13480, wsb, 13476, 2);
                        Alphanumeric.CopyBlock(wsb, 13480, _MF_LITBLOCK, 6, 2);
                        wsb[13482] = 0;
                        break;
                    }
                }

                // Returns false only when 193 and 88 both return false and either byte 626 is not
                // 1 or 194 returns false; every other path returns true.
                if (!_MF_PERFORM_346_193(ref _MF_LCDATA) && !_MF_PERFORM_346_88(ref _MF_LCDATA))
                {
                    if (wsb[626] != 1 || !_MF_PERFORM_346_194(ref _MF_LCDATA))
                    {
                        return false;
                    }
                }
            }

            MILESTONEPFX_0:
            return true;
        }

        /// <summary>
        /// Processes the entry pointed to at 267068 while keeping acw/acx and the item number 13488
        /// as they were on the false path.
        /// </summary>
        private bool _MF_PERFORM_346_194(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            _MF_LCDATA.aev = _MF_LCDATA.acw;
            _MF_LCDATA.aew = _MF_LCDATA.acx;
            Buffer.BlockCopy(wsb, 13488, wsb, 13496, 4);
            // With a key at 267076 and a pointer at 267052, numbering continues from the total
            // saved in 13500; otherwise it continues from 13488.
            if (Alphanumeric.CompareAlphaToAllAlpha(wsb, 267076, _MF_LITBLOCK, 8, 8, 1) != 0 && Comp5.Load64bitU(wsb, 267052, 8) != 0)
            {
                Buffer.BlockCopy(wsb, 13500, wsb, 13488, 4);
            }

            Comp5.Store32bit((int)Comp5.Load32bitU(wsb, 13488, 4) + 1, wsb, 13488);
            Reference _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 267068, 8), 0, this);
            _MF_LCDATA.acw = _MF_LBLm.Bytes;
            _MF_LCDATA.acx = _MF_LBLm.Index;
            Buffer.BlockCopy(wsb, 13476, wsb, 13480, 2);
            // Byte 7 of the entry picks the handler: 5 goes to 202, 40 goes to 171, and 200 runs
            // neither.
            byte MILESTONEOPT_0 = _MF_LCDATA.acw[_MF_LCDATA.acx + 7];
            if (MILESTONEOPT_0 < 8)
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 34, wsb, 1044, 2);
                if (_MF_PERFORM_346_202(ref _MF_LCDATA)) goto MILESTONEPFX_0;
            }
            else
                if (MILESTONEOPT_0 < 128)
            {
                if (_MF_PERFORM_346_171(ref _MF_LCDATA)) goto MILESTONEPFX_0;
            }

            // 13480 held the status before the handler; it becomes the status again unless it now
            // equals the literal at 6.
            if (Alphanumeric.CompareAlphaToAlpha(wsb, 13480, _MF_LITBLOCK, 6, 2) != 0)
            {
                Buffer.BlockCopy(wsb, 13480, wsb, 13476, 2);
            }

            // Restores acw/acx from aev/aew and 13488 from 13496, saved at the start.
            _MF_LCDATA.acw = _MF_LCDATA.aev;
            _MF_LCDATA.acx = _MF_LCDATA.aew;
            Buffer.BlockCopy(wsb, 13496, wsb, 13488, 4);
            return false;
            MILESTONEPFX_0:
            return true;
        }

        /// <summary>
        /// Allocates the buffer through 228, then calls "mvscatio" with it; if the program is not
        /// found, the buffer is freed and aaj drops to 0.
        /// </summary>
        private void _MF_PERFORM_346_227(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            _MF_PERFORM_346_228(ref _MF_LCDATA);
            object[] CALL1PRMS = new object[5];
            int CALL1EXSW = 0;
            try
            {
                NestedProgram CALL1NS = _MF_NESTED_1;
                uint CALL1ST = 0;
                string CALL1PNM = "mvscatio";
                // The five arguments are 4 bytes at 760, 2 bytes at 768, the 10476-byte buffer,
                // 264 bytes at 776, and 4 bytes at 1040.
                CALL1PRMS[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 760, 4, -1744830464);
                CALL1PRMS[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 768, 2, -1744830464);
                CALL1PRMS[2] = new Reference(_MF_LCDATA.aez, _MF_LCDATA.afa, 10476, -1744830464);
                CALL1PRMS[3] = new Reference(_MF_LCDATA._MF_LCBLOCK, 776, 264, -1744830464);
                CALL1PRMS[4] = new Reference(_MF_LCDATA._MF_LCBLOCK, 1040, 4, 168345603);
                // The call's return code is written most significant byte first into
                // 284920..284923, e.g. 0x00000102 gives bytes 00 00 01 02.
                int MILESTONEOPT_0 = (int)Control.Call(CALL1NS, CALL1ST, CALL1PNM, CALL1PRMS, this);
                byte[] MILESTONEOPT_1 = wsb;
                int MILESTONEOPT_2 = MILESTONEOPT_0;
                MILESTONEOPT_1[284923] = (byte)MILESTONEOPT_2;
                MILESTONEOPT_1[284922] = (byte)(MILESTONEOPT_2 = MILESTONEOPT_2 >> 8);
                MILESTONEOPT_1[284921] = (byte)(MILESTONEOPT_2 = MILESTONEOPT_2 >> 8);
                MILESTONEOPT_1[284920] = (byte)(MILESTONEOPT_2 >> 8);
            }
            catch (COBOLProgramNotFound)
            {
                CALL1EXSW = 1;
            }

            if (CALL1EXSW == 0)
            {
            }
            else
            {
                // With aaj at 0, later passes through 230 only mark 1040 with the literal at 36
                // and never call again.
                aaj = 0;
                _MF_PERFORM_346_177(ref _MF_LCDATA);
                // 13408 and aez are cleared so 176 will try a fresh allocation next time.
                Comp5.Store64bit(0, wsb, 13408);
                _MF_LCDATA.aez = null;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1040, _MF_LITBLOCK, 36, 4);
            }
        }

        /// <summary>
        /// Places the catalog call according to aaj: 0 only marks 1040, 1 and 2 call directly, 255
        /// allocates and calls through 227, and any other value leaves 1040 at the literal at 0.
        /// </summary>
        private void _MF_PERFORM_346_230(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            // 768 and 1040 are set before the switch because both are passed to the called
            // program.
            Buffer.BlockCopy(_MF_LITBLOCK, 6, _MF_LCDATA._MF_LCBLOCK, 768, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1040, _MF_LITBLOCK, 0, 4);
            switch (aaj)
            {
                case 0:
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1040, _MF_LITBLOCK, 36, 4);
                    break;
                // Cases 1 and 2 make the same call without catching COBOLProgramNotFound, unlike
                // 227.
                case 1:
                {
                    object[] CALL2PRMS = new object[5];
                    NestedProgram CALL2NS = _MF_NESTED_1;
                    uint CALL2ST = 0;
                    string CALL2PNM = "mvscatio";
                    CALL2PRMS[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 760, 4, -1744830464);
                    CALL2PRMS[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 768, 2, -1744830464);
                    CALL2PRMS[2] = new Reference(_MF_LCDATA.aez, _MF_LCDATA.afa, 10476, -1744830464);
                    CALL2PRMS[3] = new Reference(_MF_LCDATA._MF_LCBLOCK, 776, 264, -1744830464);
                    CALL2PRMS[4] = new Reference(_MF_LCDATA._MF_LCBLOCK, 1040, 4, 168345603);
                    int MILESTONEOPT_3 = (int)Control.Call(CALL2NS, CALL2ST, CALL2PNM, CALL2PRMS, this);
                    byte[] MILESTONEOPT_4 = wsb;
                    int MILESTONEOPT_5 = MILESTONEOPT_3;
                    MILESTONEOPT_4[284923] = (byte)MILESTONEOPT_5;
                    MILESTONEOPT_4[284922] = (byte)(MILESTONEOPT_5 = MILESTONEOPT_5 >> 8);
                    MILESTONEOPT_4[284921] = (byte)(MILESTONEOPT_5 = MILESTONEOPT_5 >> 8);
                    MILESTONEOPT_4[284920] = (byte)(MILESTONEOPT_5 >> 8);
                }

                    break;
                case 2:
                {
                    object[] CALL3PRMS = new object[5];
                    NestedProgram CALL3NS = _MF_NESTED_1;
                    uint CALL3ST = 0;
                    string CALL3PNM = "mvscatio";
                    CALL3PRMS[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 760, 4, -1744830464);
                    CALL3PRMS[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 768, 2, -1744830464);
                    CALL3PRMS[2] = new Reference(_MF_LCDATA.aez, _MF_LCDATA.afa, 10476, -1744830464);
                    CALL3PRMS[3] = new Reference(_MF_LCDATA._MF_LCBLOCK, 776, 264, -1744830464);
                    CALL3PRMS[4] = new Reference(_MF_LCDATA._MF_LCBLOCK, 1040, 4, 168345603);
                    int MILESTONEOPT_6 = (int)Control.Call(CALL3NS, CALL3ST, CALL3PNM, CALL3PRMS, this);
                    byte[] MILESTONEOPT_7 = wsb;
                    int MILESTONEOPT_8 = MILESTONEOPT_6;
                    MILESTONEOPT_7[284923] = (byte)MILESTONEOPT_8;
                    MILESTONEOPT_7[284922] = (byte)(MILESTONEOPT_8 = MILESTONEOPT_8 >> 8);
                    MILESTONEOPT_7[284921] = (byte)(MILESTONEOPT_8 = MILESTONEOPT_8 >> 8);
                    MILESTONEOPT_7[284920] = (byte)(MILESTONEOPT_8 >> 8);
                }

                    break;
                // 255 routes through 227, which allocates first and handles a missing program.
                case 255:
                    _MF_PERFORM_346_227(ref _MF_LCDATA);
                    break;
            }
        }

        /// <summary>
        /// Requests the number of bytes given at 13952 through CBL_ALLOC_MEM, storing the address
        /// in the 8 bytes at 1050 and setting the status from the result.
        /// </summary>
        private void _MF_PERFORM_346_229(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            // The pointer field starts at zero before the request, which is what 177 checks.
            Comp5.Store64bit(0, _MF_LCDATA._MF_LCBLOCK, 1050);

            // The return code is stored most significant byte first at 284920, the same layout 393
            // compares against the literal at 0.
            int GOGB0 = MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_LCDATA._MF_LCBLOCK, 1050, 8, -1627389952), Comp5.Load32bitU(wsb, 13952, 4), 0);
            byte[] GOGB7 = wsb;
            int GOGB8 = (int)GOGB0;
            GOGB7[284923] = (byte)GOGB8;
            GOGB7[284922] = (byte)(GOGB8 = GOGB8 >> 8);
            GOGB7[284921] = (byte)(GOGB8 = GOGB8 >> 8);
            GOGB7[284920] = (byte)(GOGB8 >> 8);
            // A return code equal to the literal at 0 sets the status from the literal at 6; any
            // other sets it from the literal at 40.
            if (Alphanumeric.CompareAlphaToAlpha(wsb, 284920, _MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.CopyBlock(wsb, 13476, _MF_LITBLOCK, 6, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(wsb, 13476, _MF_LITBLOCK, 40, 2);
            }
        }

        /// <summary>
        /// Allocates the 10476-byte buffer; on success records its address in 13408, zeroes it and
        /// sets aaj to 1, otherwise marks 1040 with the literal at 36.
        /// </summary>
        private void _MF_PERFORM_346_228(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            // 10476 matches both the length passed to "mvscatio" and the length zeroed in 420 and
            // 438.
            Comp5.Store32bit(10476, wsb, 13952);
            // Fills the 4 bytes at 1058, just after the 8-byte pointer at 1050, from the literal
            // at 42.
            Buffer.BlockCopy(_MF_LITBLOCK, 42, _MF_LCDATA._MF_LCBLOCK, 1058, 4);
            _MF_PERFORM_346_229(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(wsb, 284920, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1040, _MF_LITBLOCK, 36, 4);
            }
            else
            {
                // The address from 1050 is kept at 13408 so 176 can reuse the buffer and 227 can
                // clear it.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8), wsb, 13408);
                Reference _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 13408, 8), 0, this);
                _MF_LCDATA.aez = _MF_LBLm.Bytes;
                _MF_LCDATA.afa = _MF_LBLm.Index;

                Alphanumeric.InitBlock(_MF_LCDATA.aez, _MF_LCDATA.afa, (byte)0, 10476);
                aaj = 1;
            }
        }

        /// <summary>
        /// Builds the catalog request from the linkage area: takes a zero-terminated name and 8
        /// more bytes, prepares the buffer, then places the call through 230.
        /// </summary>
        private void _MF_PERFORM_346_176(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;

            // The name comes from the pointer stored 24 bytes into the linkage block jseb.
            Reference _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 24, 8), 0, this);
            _MF_LCDATA.acs = _MF_LBLm.Bytes;
            _MF_LCDATA.act = _MF_LBLm.Index;
            // A buffer already recorded in 13408 is reused and zeroed; otherwise 228 tries to
            // allocate one.
            if (Comp5.Load64bitU(wsb, 13408, 8) != 0)
            {

                _MF_LBLm = Reference.GetReference((long)Comp5.Load64bitU(wsb, 13408, 8), 0, this);
                _MF_LCDATA.aez = _MF_LBLm.Bytes;
                _MF_LCDATA.afa = _MF_LBLm.Index;
                Alphanumeric.InitBlock(_MF_LCDATA.aez, _MF_LCDATA.afa, (byte)0, 10476);
            }
            else
            {
                _MF_PERFORM_346_228(ref _MF_LCDATA);
            }

            // With no buffer and 1040 marked by 228's failure, only the 2 bytes at 1048 are set
            // from the literal at 40 and no call is made.
            if (Comp5.Load64bitU(wsb, 13408, 8) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 1040, _MF_LITBLOCK, 36, 4) == 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1048, _MF_LITBLOCK, 40, 2);
            }
            else
            {
                // aaj moves from 1 to 2 on first use; 230 treats both values the same.
                if (1 == aaj)
                {
                    aaj = 2;
                }
                // The first 52 bytes become spaces, so a short name is padded out to 44 bytes.
                Alphanumeric.InitBlock(_MF_LCDATA.aez, _MF_LCDATA.afa, (byte)32, 52);
                int GOGB1;
                int GOGB2 = 0;
                // Counts bytes up to the first zero, stopping at 45; "ABC" followed by a zero byte
                // gives 3, and a name with no zero in its first 45 bytes gives 45.
                while (true)
                {
                    if (0 == _MF_LCDATA.acs[_MF_LCDATA.act + GOGB2])
                    {
                        break;
                    }

                    GOGB2 = 1 + GOGB2;
                    if (45 <= GOGB2)
                    {
                        break;
                    }
                }

                // Caps the copy at 44 bytes, so the counts 3 and 45 copy 3 and 44 bytes.
                GOGB1 = 44 - 0;

                if (GOGB2 < GOGB1)
                {
                    GOGB1 = GOGB2;
                }

                Alphanumeric.CopyBlock(_MF_LCDATA.aez, _MF_LCDATA.afa + 0, _MF_LCDATA.acs, _MF_LCDATA.act, GOGB1);
                // The 8 bytes at jseb+32 go right after the name field, at buffer offsets 44 to
                // 51.
                Buffer.BlockCopy(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb + 32, _MF_LCDATA.aez, _MF_LCDATA.afa + 44, 8);
                // The 2-byte literal at 46 is moved into the 4-byte field at 760, the first
                // argument to the call.
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 46, _MF_LCDATA._MF_LCBLOCK, 760, 2, 4);
                _MF_PERFORM_346_230(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Frees the memory whose address is at 1050, if any, storing the return code at 284920;
        /// 1050 itself keeps its value.
        /// </summary>
        private void _MF_PERFORM_346_177(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] wsb = _MF_WSBLOCK;
            if (Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8) == 0)
            {
                return;
            }

            int GOGB9 = MemoryAPI.CBL_FREE_MEM((IntPtr)(long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8));
            byte[] GOGB10 = wsb;
            int GOGB11 = (int)GOGB9;
            GOGB10[284923] = (byte)GOGB11;
            GOGB10[284922] = (byte)(GOGB11 = GOGB11 >> 8);
            GOGB10[284921] = (byte)(GOGB11 = GOGB11 >> 8);
            GOGB10[284920] = (byte)(GOGB11 >> 8);
        }
    }
}
