/*
 * Writes a value, and one fixed-width field with literal pieces around it, as national (two bytes
 * per character) text into _MF_LINK_NATTGT. The text goes to _MF_LNKO_NATTGT plus twice the
 * running character cursor, which is the 32-bit count at _MF_TLBLOCK offset 0; every append then
 * advances that cursor by the number of characters it wrote. The value is taken from az starting
 * at ba, with a 1-based start position at work-area offset 3008 and a length in bv. One pass over
 * that range counts bytes that need special output into offsets 3012 and 3016. A second pass uses
 * the 3012 count to decide whether it can copy the range in one move or must rewrite those bytes
 * one at a time.
 */
#pragma warning disable 1591
namespace QuabeVex.COBOL.Xmlgen {
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    
    
    // The class attributes, _MF_WSBLOCK and _MF_LITBLOCK are declared in xmlchkp.cs.
    public partial class xmlchkp : IObjectControl {
        
        /// <summary>
        /// Appends the value from az, optionally wrapped in the two-byte literal at _MF_LITBLOCK
        /// offset 78. When the count at 3012 is zero, the value is converted in a single move.
        /// Otherwise the value is walked byte by byte until the last counted byte has been
        /// replaced, and the rest is copied in bulk. The 3012 count must cover the same start
        /// position and bv length, and is decremented to zero as each counted byte is written.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169692_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] wsBlock = _MF_WSBLOCK;
            int more;
            // A zero byte at 3022 selects the wrapping literal; the same test at the end appends
            // the closing copy, so both ends follow one flag.
            if ((_MF_LCDATA._MF_LCBLOCK[3022] == 0)) {
                byte[] dst = _MF_LITBLOCK;
                int dstOffset = 78;
                byte[] dstUnld = _MF_LCDATA._MF_LINK_NATTGT;
                int lenval_D_2 = _MF_LCDATA._MF_LNKO_NATTGT;
                // Adding 1 and then subtracting 1 leaves the cursor unchanged; doubling it turns
                // characters into bytes, so a cursor of 5 writes at base plus 10.
                uint lenval_T_2 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                more = (int)(lenval_T_2 + lenval_T_2);
                QuabeVex.COBOL.Program.National.MoveNatToNat(dst, dstOffset, dstUnld, (lenval_D_2 + more), 2, 2, true);
                // The literal is one national character (2 bytes), so the cursor moves by 1.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // A zero at 3012 means no byte in the range needs special output, so a plain
            // conversion is enough.
            if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0)) {
                // The literal at offset 19 is written only on this fast path, and only when byte
                // 3023 is nonzero.
                if ((_MF_LCDATA._MF_LCBLOCK[3023] != 0)) {
                    byte[] dst_0 = _MF_LITBLOCK;
                    int dstOffset_0 = 19;
                    byte[] dstUnld_0 = _MF_LCDATA._MF_LINK_NATTGT;
                    int lenval_D_3 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint lenval_T_3 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                    more = (int)(lenval_T_3 + lenval_T_3);
                    QuabeVex.COBOL.Program.National.MoveNatToNat(dst_0, dstOffset_0, dstUnld_0, (lenval_D_3 + more), 2, 2, true);
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
                byte[] src_0 = _MF_LCDATA.az;
                int sourceOffset_0 = _MF_LCDATA.ba;
                // The 1-based start position becomes a 0-based offset into az.
                more = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1;
                int totallen_0 = _MF_LCDATA.bb;
                // The source length is the field length bb minus the skipped bytes; for example,
                // bb 10 and start 2 give 9. A start beyond bb + 1 makes this negative, and the
                // reference-modification overflow exception is raised before anything is written.
                int lenval_S_0 = (totallen_0 - more);
                if ((lenval_S_0 < 0)) {
                    throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                }
                int lenval_S_1 = lenval_S_0;
                int sourceOffset_1 = (sourceOffset_0 + more);
                byte[] dstUnld_1 = _MF_LCDATA._MF_LINK_NATTGT;
                int lenval_D_4 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint lenval_T_4 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                int lenval_D_5 = (int)(lenval_T_4 + lenval_T_4);
                uint lenval_T_5 = _MF_LCDATA.bv;
                // The destination receives bv characters (2 × bv bytes), whatever the source
                // length from above.
                int lenval_S_2 = (int)(lenval_T_5 + lenval_T_5);
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(src_0, sourceOffset_1, dstUnld_1, (lenval_D_4 + lenval_D_5), lenval_S_1, lenval_S_2, true, this);
                // The cursor advances by bv, matching the destination length given to the
                // conversion.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.bv)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else {
                 // This holds the last position to process, inclusive; for example, start 2 and bv
                 // 9 give 10.
                 _MF_LCDATA.RARY_0002A989 = (_MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1);
                 // TEMP_0002A926 is the current 1-based position into az.
                 _MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
                while (true) {
                    // The walk stops at the end of the range, or as soon as every counted byte has
                    // been written, which leaves the rest for one bulk move.
                    if ((( _MF_LCDATA.TEMP_0002A926 > _MF_LCDATA.RARY_0002A989) 
                                || (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0))) {
                        break;
                    }
                    byte[] src = _MF_LCDATA.az;
                    int sourceOffset = _MF_LCDATA.ba;
                    more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                    // This keeps a copy of the current byte at work-area offset 3176, which the
                    // control-byte test further down reads.
                    System.Buffer.BlockCopy(src, (sourceOffset + more), _MF_LCDATA._MF_LCBLOCK, 3176, 1);
                    byte[] src_1 = _MF_LCDATA.az;
                    int sourceOffset_2 = _MF_LCDATA.ba;
                    more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                    // Each recognised byte lowers the 3012 count by one and is replaced by the
                    // four-byte (two-character) literal at offset 291, so the cursor moves by 2.
                    if ((src_1[sourceOffset_2 + more] == 8)) {
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                        byte[] dst_1 = _MF_LITBLOCK;
                        int dstOffset_1 = 291;
                        byte[] dstUnld_1 = _MF_LCDATA._MF_LINK_NATTGT;
                        int lenval_D_6 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint lenval_T_6 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                        more = (int)(lenval_T_6 + lenval_T_6);
                        QuabeVex.COBOL.Program.National.MoveNatToNat(dst_1, dstOffset_1, dstUnld_1, (lenval_D_6 + more), 4, 4, true);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    else {
                        byte[] src_2 = _MF_LCDATA.az;
                        int sourceOffset_3 = _MF_LCDATA.ba;
                        more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                        // Byte 133 takes the same path as above with the literal at offset 321.
                        // The branches that follow differ only in the byte tested and the literal
                        // offset.
                        if ((src_2[sourceOffset_3 + more] == 133)) {
                            QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                            byte[] dst_2 = _MF_LITBLOCK;
                            int dstOffset_2 = 321;
                            byte[] dstUnld_2 = _MF_LCDATA._MF_LINK_NATTGT;
                            int lenval_D_7 = _MF_LCDATA._MF_LNKO_NATTGT;
                            uint lenval_T_7 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                            more = (int)(lenval_T_7 + lenval_T_7);
                            QuabeVex.COBOL.Program.National.MoveNatToNat(dst_2, dstOffset_2, dstUnld_2, (lenval_D_7 + more), 4, 4, true);
                            QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                        }
                        else {
                            byte[] src_3 = _MF_LCDATA.az;
                            int sourceOffset_4 = _MF_LCDATA.ba;
                            more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                            // Byte 10 maps to the literal at offset 303.
                            if ((src_3[sourceOffset_4 + more] == 10)) {
                                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                byte[] dst_3 = _MF_LITBLOCK;
                                int dstOffset_3 = 303;
                                byte[] dstUnld_3 = _MF_LCDATA._MF_LINK_NATTGT;
                                int lenval_D_8 = _MF_LCDATA._MF_LNKO_NATTGT;
                                uint lenval_T_8 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                more = (int)(lenval_T_8 + lenval_T_8);
                                QuabeVex.COBOL.Program.National.MoveNatToNat(dst_3, dstOffset_3, dstUnld_3, (lenval_D_8 + more), 4, 4, true);
                                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                            }
                            else {
                                byte[] src_4 = _MF_LCDATA.az;
                                int sourceOffset_5 = _MF_LCDATA.ba;
                                more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                                // Byte 9 maps to the literal at offset 297.
                                if ((src_4[sourceOffset_5 + more] == 9)) {
                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                    byte[] dst_4 = _MF_LITBLOCK;
                                    int dstOffset_4 = 297;
                                    byte[] dstUnld_4 = _MF_LCDATA._MF_LINK_NATTGT;
                                    int lenval_D_9 = _MF_LCDATA._MF_LNKO_NATTGT;
                                    uint lenval_T_9 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                    more = (int)(lenval_T_9 + lenval_T_9);
                                    QuabeVex.COBOL.Program.National.MoveNatToNat(dst_4, dstOffset_4, dstUnld_4, (lenval_D_9 + more), 4, 4, true);
                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                }
                                else {
                                    byte[] src_5 = _MF_LCDATA.az;
                                    int sourceOffset_6 = _MF_LCDATA.ba;
                                    more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                                    // Byte 12 maps to the literal at offset 309.
                                    if ((src_5[sourceOffset_6 + more] == 12)) {
                                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                        byte[] dst_5 = _MF_LITBLOCK;
                                        int dstOffset_5 = 309;
                                        byte[] dstUnld_5 = _MF_LCDATA._MF_LINK_NATTGT;
                                        int lenval_D_10 = _MF_LCDATA._MF_LNKO_NATTGT;
                                        uint lenval_T_10 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                        more = (int)(lenval_T_10 + lenval_T_10);
                                        QuabeVex.COBOL.Program.National.MoveNatToNat(dst_5, dstOffset_5, dstUnld_5, (lenval_D_10 + more), 4, 4, true);
                                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                    }
                                    else {
                                        byte[] src_6 = _MF_LCDATA.az;
                                        int sourceOffset_7 = _MF_LCDATA.ba;
                                        more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                                        // Byte 13 maps to the literal at offset 315.
                                        if ((src_6[sourceOffset_7 + more] == 13)) {
                                            QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                            byte[] dst_6 = _MF_LITBLOCK;
                                            int dstOffset_6 = 315;
                                            byte[] dstUnld_6 = _MF_LCDATA._MF_LINK_NATTGT;
                                            int lenval_D_11 = _MF_LCDATA._MF_LNKO_NATTGT;
                                            uint lenval_T_11 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                            more = (int)(lenval_T_11 + lenval_T_11);
                                            QuabeVex.COBOL.Program.National.MoveNatToNat(dst_6, dstOffset_6, dstUnld_6, (lenval_D_11 + more), 4, 4, true);
                                            QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                                        }
                                        else {
                                            byte[] src_7 = _MF_LCDATA.az;
                                            int sourceOffset_8 = _MF_LCDATA.ba;
                                            more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                                            // For bytes 34 and 92, the two-byte literal at offset
                                            // 325 is written first and then the byte itself, so
                                            // the cursor advances by 1 twice.
                                            if (((src_7[sourceOffset_8 + more] == 34) 
                                                        || (src_7[sourceOffset_8 + more] == 92))) {
                                                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                                byte[] dst_7 = _MF_LITBLOCK;
                                                int dstOffset_7 = 325;
                                                byte[] dstUnld_7 = _MF_LCDATA._MF_LINK_NATTGT;
                                                int lenval_D_12 = _MF_LCDATA._MF_LNKO_NATTGT;
                                                uint lenval_T_12 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                                more = (int)(lenval_T_12 + lenval_T_12);
                                                QuabeVex.COBOL.Program.National.MoveNatToNat(dst_7, dstOffset_7, dstUnld_7, (lenval_D_12 + more), 2, 2, true);
                                                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                                byte[] src_8 = _MF_LCDATA.az;
                                                int sourceOffset_9 = _MF_LCDATA.ba;
                                                more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                                                // This sum is passed as the source offset of the
                                                // one-byte conversion, pointing at the current byte.
                                                int lenval_S_3 = (sourceOffset_9 + more);
                                                byte[] dstUnld_8 = _MF_LCDATA._MF_LINK_NATTGT;
                                                int lenval_D_13 = _MF_LCDATA._MF_LNKO_NATTGT;
                                                uint lenval_T_13 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                                int lenval_D_14 = (int)(lenval_T_13 + lenval_T_13);
                                                QuabeVex.COBOL.Program.National.MoveAlphaToNat(src_8, lenval_S_3, dstUnld_8, (lenval_D_13 + lenval_D_14), 1, 2, true, this);
                                                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                            }
                                            else {
                                                // Any other byte below 32 still lowers the count. It
                                                // is converted to a national character at work-area
                                                // offset 3184 and handed to _MF_PERFORM_169692_44;
                                                // this branch does not move the cursor itself.
                                                if ((_MF_LCDATA._MF_LCBLOCK[3176] < 32)) {
                                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                                                    QuabeVex.COBOL.Program.National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3176, _MF_LCDATA._MF_LCBLOCK, 3184, 1, 2, true, this);
                                                    _MF_PERFORM_169692_44(ref _MF_LCDATA);
                                                }
                                                else {
                                                    // A byte needing no special output is converted as a
                                                    // single national character, and the cursor moves by
                                                    // 1.
                                                    byte[] src_9 = _MF_LCDATA.az;
                                                    int sourceOffset_10 = _MF_LCDATA.ba;
                                                    more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                                                    int lenval_S_5 = (sourceOffset_10 + more);
                                                    byte[] dstUnld_9 = _MF_LCDATA._MF_LINK_NATTGT;
                                                    int lenval_D_15 = _MF_LCDATA._MF_LNKO_NATTGT;
                                                    uint lenval_T_15 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                                                    int lenval_D_16 = (int)(lenval_T_15 + lenval_T_15);
                                                    QuabeVex.COBOL.Program.National.MoveAlphaToNat(src_9, lenval_S_5, dstUnld_9, (lenval_D_15 + lenval_D_16), 1, 2, true, this);
                                                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                     // Advancing after every byte means that on exit the position is one past the
                     // last byte handled.
                     _MF_LCDATA.TEMP_0002A926 =  _MF_LCDATA.TEMP_0002A926 + 1;
                }
                 // Stepping back gives the last position handled. For example, start 1, bv 10 and
                 // one counted byte at position 3: the loop exits with the position at 4, this
                 // makes it 3, and 10 minus 3 leaves 7 bytes.
                 _MF_LCDATA.TEMP_0002A926 =  _MF_LCDATA.TEMP_0002A926 - 1;
                 _MF_LCDATA.RARY_0002A989 =  _MF_LCDATA.RARY_0002A989 - _MF_LCDATA.TEMP_0002A926;
                // A remainder of zero means the walk reached the end of the range, so there is
                // nothing left to copy.
                if ((_MF_LCDATA.RARY_0002A989 != 0)) {
                    byte[] src_10 = _MF_LCDATA.az;
                    int sourceOffset_11 = _MF_LCDATA.ba;
                    // Adding 1 and subtracting 1 cancel, so copying starts at the 0-based offset
                    // equal to the last handled position, which is the next unhandled byte.
                    more = (int)_MF_LCDATA.TEMP_0002A926 + 1 - 1;
                    int lenval_S_8 = (int)_MF_LCDATA.RARY_0002A989;
                    int sourceOffset_12 = (sourceOffset_11 + more);
                    byte[] dstUnld_10 = _MF_LCDATA._MF_LINK_NATTGT;
                    int lenval_D_17 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint lenval_T_18 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                    int lenval_D_18 = (int)(lenval_T_18 + lenval_T_18);
                    uint lenval_T_19 = _MF_LCDATA.RARY_0002A989;
                    int lenval_S_9 = (int)(lenval_T_19 + lenval_T_19);
                    QuabeVex.COBOL.Program.National.MoveAlphaToNat(src_10, sourceOffset_12, dstUnld_10, (lenval_D_17 + lenval_D_18), lenval_S_8, lenval_S_9, true, this);
                    // The cursor advances by the number of remaining bytes, one character each.
                    QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002A989)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
            // This closing literal pairs with the opening one at the top, under the same 3022
            // flag.
            if ((_MF_LCDATA._MF_LCBLOCK[3022] == 0)) {
                byte[] dst_7 = _MF_LITBLOCK;
                int dstOffset_7 = 78;
                byte[] dstUnld_7 = _MF_LCDATA._MF_LINK_NATTGT;
                int lenval_D_19 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint lenval_T_20 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                more = (int)(lenval_T_20 + lenval_T_20);
                QuabeVex.COBOL.Program.National.MoveNatToNat(dst_7, dstOffset_7, dstUnld_7, (lenval_D_19 + more), 2, 2, true);
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
        }
        
        /// <summary>
        /// Writes nothing when byte 3035 is nonzero and byte 3037 is zero. Otherwise it appends, in
        /// order: an optional two-byte literal, the literal at offset 78, the 128-byte field at
        /// work-area offset 3048 as bx characters, the four-byte literal at offset 256, and an
        /// optional two-byte literal at offset 260.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169692_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] wsBlock = _MF_WSBLOCK;
            if (((_MF_LCDATA._MF_LCBLOCK[3035] != 0) 
                        && (_MF_LCDATA._MF_LCBLOCK[3037] == 0))) {
            }
            else {
                int more;
                // Byte 8 of _MF_TLBLOCK, which sits next to the cursor at offset 0, decides
                // whether the literal at offset 254 comes first.
                if ((_MF_LCDATA._MF_TLBLOCK[8] != 0)) {
                    byte[] dst = _MF_LITBLOCK;
                    int dstOffset = 254;
                    byte[] dstUnld = _MF_LCDATA._MF_LINK_NATTGT;
                    int lenval_D_2 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint lenval_T_2 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                    more = (int)(lenval_T_2 + lenval_T_2);
                    QuabeVex.COBOL.Program.National.MoveNatToNat(dst, dstOffset, dstUnld, (lenval_D_2 + more), 2, 2, true);
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
                byte[] dst_0 = _MF_LITBLOCK;
                int dstOffset_0 = 78;
                byte[] dstUnld_0 = _MF_LCDATA._MF_LINK_NATTGT;
                int lenval_D_3 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint lenval_T_3 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                more = (int)(lenval_T_3 + lenval_T_3);
                QuabeVex.COBOL.Program.National.MoveNatToNat(dst_0, dstOffset_0, dstUnld_0, (lenval_D_3 + more), 2, 2, true);
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                byte[] src = _MF_LCDATA._MF_LCBLOCK;
                int sourceOffset = 3048;
                byte[] dstUnld_1 = _MF_LCDATA._MF_LINK_NATTGT;
                int lenval_D_4 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint lenval_T_4 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                int lenval_D_5 = (int)(lenval_T_4 + lenval_T_4);
                uint totallen = _MF_LCDATA.bx;
                int lenval_S = (int)(totallen + totallen);
                // The source is always the full 128 bytes at 3048, and the destination is sized to
                // bx characters.
                QuabeVex.COBOL.Program.National.MoveAlphaToNat(src, sourceOffset, dstUnld_1, (lenval_D_4 + lenval_D_5), 128, lenval_S, true, this);
                // The cursor advances by bx, the character count the conversion was sized for.
                QuabeVex.COBOL.Program.Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + totallen)), _MF_LCDATA._MF_TLBLOCK, 0);
                byte[] dst_1 = _MF_LITBLOCK;
                int dstOffset_1 = 256;
                byte[] dstUnld_2 = _MF_LCDATA._MF_LINK_NATTGT;
                int lenval_D_6 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint lenval_T_6 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                more = (int)(lenval_T_6 + lenval_T_6);
                QuabeVex.COBOL.Program.National.MoveNatToNat(dst_1, dstOffset_1, dstUnld_2, (lenval_D_6 + more), 4, 4, true);
                // The literal at offset 256 is four bytes long, so the cursor moves by 2.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
                // The trailing literal depends only on byte 3037, whichever way the skip test at
                // the top was passed.
                if ((_MF_LCDATA._MF_LCBLOCK[3037] != 0)) {
                    byte[] dst_2 = _MF_LITBLOCK;
                    int dstOffset_2 = 260;
                    byte[] dstUnld_3 = _MF_LCDATA._MF_LINK_NATTGT;
                    int lenval_D_7 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint lenval_T_10 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                    more = (int)(lenval_T_10 + lenval_T_10);
                    QuabeVex.COBOL.Program.National.MoveNatToNat(dst_2, dstOffset_2, dstUnld_3, (lenval_D_7 + more), 2, 2, true);
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
        }
        
        /// <summary>
        /// Scans the same start position and bv length that the writing pass uses, and adds to two
        /// counters at work-area offsets 3012 and 3016. It never clears them, so whatever they held
        /// before is included in the totals.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169692_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] wsBlock = _MF_WSBLOCK;
             // Unlike the writing pass, this end position is exclusive. For example, start 2 and
             // bv 9 give 11, so positions 2 through 10 are examined.
             _MF_LCDATA.RARY_0002A989 = (_MF_LCDATA.bv + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4));
             _MF_LCDATA.TEMP_0002A926 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
            while (true) {
                // The loop ends on equality, so a bv of zero examines nothing.
                if (( _MF_LCDATA.TEMP_0002A926 ==  _MF_LCDATA.RARY_0002A989)) {
                    break;
                }
                byte[] src = _MF_LCDATA.az;
                int sourceOffset = _MF_LCDATA.ba;
                int more = (int)_MF_LCDATA.TEMP_0002A926 - 1;
                // The current byte is copied to work-area offset 3176, and every test below reads
                // that copy.
                System.Buffer.BlockCopy(src, (sourceOffset + more), _MF_LCDATA._MF_LCBLOCK, 3176, 1);
                // Bytes 8, 9, 10, 12, 13, 34, 92 and 133 each add 1 to both counters. These are
                // the same bytes the writing pass replaces with a literal.
                if (((_MF_LCDATA._MF_LCBLOCK[3176] == 10) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == 9) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == 8) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == (byte)(133)) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == 12) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == 13) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == 34) 
                            || (_MF_LCDATA._MF_LCBLOCK[3176] == 92))) {
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                    QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3016);
                }
                else {
                    // Any other byte below 32 adds 1 to the 3012 count but 5 to the 3016 count.
                    // Bytes of 32 or more that are not listed add nothing.
                    if ((_MF_LCDATA._MF_LCBLOCK[3176] < 32)) {
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                        QuabeVex.COBOL.Program.Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3016, 4) + 5, _MF_LCDATA._MF_LCBLOCK, 3016);
                    }
                }
                 _MF_LCDATA.TEMP_0002A926 =  _MF_LCDATA.TEMP_0002A926 + 1;
            }
        }
        
        /// <summary>
        /// Drops one leading space from the value, as long as that does not leave it empty at
        /// length zero.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_169692_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] wsBlock = _MF_WSBLOCK;
            // Only the first byte of az at ba is tested, so just one space is removed, and never
            // when bv is exactly 1.
            if (((_MF_LCDATA.az[_MF_LCDATA.ba] == 32) 
                        && ( _MF_LCDATA.bv != 1))) {
                // The start position is set to 2 outright, not incremented, so this assumes the
                // value starts at position 1. If the condition fails, 3008 keeps whatever value it
                // already held.
                QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 3008);
                 // Shortening bv by one keeps the end of the range where it was, now that the
                 // start has moved one position right.
                 _MF_LCDATA.bv =  _MF_LCDATA.bv - 1;
            }
        }
    }
}
#pragma warning restore 1591
