/*
 * Parses option keywords and option values out of byte fields in the per-call local block
 * (_MF_LCDATA._MF_LCBLOCK) and records the results in fixed byte offsets of the shared
 * working-storage block _MF_WSBLOCK, or in flag bits of the ami record at offset amj. Each routine
 * is a small step that works on one shared _MF_LCDATA struct passed by reference, so a counter
 * such as aop, apj, aok, aov, aow or byte 27 of the local block, once set by one step, is read by
 * the next. Keywords are matched against constants in _MF_LITBLOCK. Most value setters first call
 * _MF_PERFORM_423_81 or _MF_PERFORM_423_83 and then read aok or aov, so that call has to come
 * first.
 */
namespace QuabeVex.COBOL.FileHandler
{
        using QuabeVex.COBOL.Program;
        using QuabeVex.COBOL.Runtime;
        public partial class GARDELIO : IObjectControl
        {
                /// <summary>
                /// Reads a list of keywords separated by byte 44. apj is first capped at aop (for
                /// example apj 12 and aop 7 gives apj 7), then aop is advanced by one. Each pass
                /// calls _MF_PERFORM_423_155, tests the 16-byte field at offset 3248 against the
                /// literals in turn, and acts on the first one that matches only. A field that
                /// matches none of them changes no state in that pass.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_154(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    if (_MF_LCDATA.aop < _MF_LCDATA.apj)
                        _MF_LCDATA.apj = _MF_LCDATA.aop;
                    _MF_LCDATA.aop++;
                    while (true)
                    {
                        // This runs before each comparison, so the field at 3248 and byte 32 are
                        // read only after this call has run for the current pass.
                        _MF_PERFORM_423_155(ref _MF_LCDATA);
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 772, 16, 7) == 0)
                        {
                            // aqb becomes 1 only when byte 5 of the ami record is 0 or 1. When
                            // that byte is above 1, the keyword is accepted but nothing is
                            // recorded.
                            if (!(_MF_LCDATA.ami[_MF_LCDATA.amj + 5] > 1u))
                                _MF_LCDATA.aqb = 1;
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 779, 16, 10) == 0)
                        {
                            if (!(_MF_LCDATA.ami[_MF_LCDATA.amj + 5] > 1u))
                            {
                                // Byte 27 of the local block holds the value 2 only so it can be
                                // ORed into aqm, which sets the bit of value 2 there and keeps the
                                // bits already set. The same byte is the scan position in
                                // _MF_PERFORM_423_263, so this branch overwrites it.
                                _MF_LCDATA._MF_LCBLOCK[27] = 2;
                                _MF_LCDATA.aqm = (byte)(_MF_LCDATA.aqm | _MF_LCDATA._MF_LCBLOCK[27]);
                            }
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 789, 16, 7) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 796, 16, 8) == 0)
                        {
                            // Either of the two literals gives the same aqr value of 5. A later
                            // pass that matches another aqr keyword overwrites it, so the last
                            // such keyword in the list wins.
                            _MF_LCDATA.aqr = 5;
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 804, 16, 8) == 0)
                        {
                            _MF_LCDATA.aqr = 6;
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 812, 16, 3) == 0)
                        {
                            _MF_LCDATA.aqr = 10;
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 815, 16, 5) == 0)
                        {
                            _MF_PERFORM_423_156(ref _MF_LCDATA);
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3248, _MF_LITBLOCK, 820, 16, 5) == 0)
                            _MF_PERFORM_423_157(ref _MF_LCDATA);
                        // After the keyword has been handled, a byte 32 of value 32, 39 or 34
                        // hands control to _MF_PERFORM_423_158 before the separator test below.
                        if (_MF_LCDATA._MF_LCBLOCK[32] == 32 || _MF_LCDATA._MF_LCBLOCK[32] == 39 || _MF_LCDATA._MF_LCBLOCK[32] == 34)
                            _MF_PERFORM_423_158(ref _MF_LCDATA);
                        // The loop runs again only while byte 32 is 44. Any other value, including
                        // one left by _MF_PERFORM_423_158, ends the list.
                        if (_MF_LCDATA._MF_LCBLOCK[32] != 44)
                            break;
                    }
                }

                /// <summary>
                /// Scans backward from position aop through the 260-byte area at local offset 1168
                /// for the first byte equal to working-storage byte 935. On a hit, aop is
                /// decremented past the hit, so it ends as the count of bytes before it. For
                /// example, with aop 10 and the match at position 7, aop ends at 6. If there is no
                /// match, aop ends at 0, and if aop starts at 0 it stays there.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_97(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    while (true)
                    {
                        if (_MF_LCDATA.aop != 0)
                        {
                            // aop is a 1-based position, so the byte offset is 1168 plus aop minus
                            // 1.
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 1168 + ((int)_MF_LCDATA.aop - 1), _MF_WSBLOCK, 935, 1, 1) == 0)
                            {
                                _MF_LCDATA.aop--;
                                break;
                            }
                            _MF_LCDATA.aop--;
                            continue;
                        }
                        break;
                    }
                }
                /// <summary>
                /// Clears working-storage byte 3674 and the apw and apx counters together so that
                /// they start from zero as one group.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_7(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_WSBLOCK[3674] = 0;
                    _MF_LCDATA.apw = 0;
                    _MF_LCDATA.apx = 0;
                }
                /// <summary>
                /// Finds the used length of the 260-byte area at local offset 648. It works
                /// backward from position 260 and skips each byte that matches the one-byte literal
                /// at literal offset 0. apj is left at the position of the last byte that does not
                /// match, or at 0 when every byte matches.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_122(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_LCDATA.apj = 260u;
                    while (true)
                    {
                        if (_MF_LCDATA.apj != 0)
                        {
                            // A byte that does not match stops the scan, so apj keeps that
                            // position and the bytes before it are never read.
                            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LCBLOCK, 648 + ((int)_MF_LCDATA.apj - 1), _MF_LITBLOCK, 0, 1, 1) != 0)
                                break;
                            _MF_LCDATA.apj--;
                            continue;
                        }
                        break;
                    }
                }
                /// <summary>
                /// When zz(aqc) is false, byte 4 of the ami record decides the route: a value of
                /// exactly 1 goes to _MF_PERFORM_423_56, and any other value goes to
                /// _MF_PERFORM_423_55. When zz(aqc) is true, nothing is done.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_44(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    if (!zz(_MF_LCDATA.aqc))
                    {
                        if (!(_MF_LCDATA.ami[_MF_LCDATA.amj + 4] == 1))
                            _MF_PERFORM_423_55(ref _MF_LCDATA);
                        else
                            _MF_PERFORM_423_56(ref _MF_LCDATA);
                    }
                }
                /// <summary>
                /// Calls the file name join routine with a 24-byte area at local offset 20202 and
                /// the 260-byte areas at 1168, 1428 and 1688. The area at 1168 is passed in both
                /// the second and third positions.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_133(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    FileNameAPI.CBL_JOIN_FILENAME(new Reference(_MF_LCDATA._MF_LCBLOCK, 20202, 24, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1168, 260, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1168, 260, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1428, 260, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1688, 260, -1744830464));
                }
                /// <summary>
                /// Skips all work only when zz(aqc) is true and working-storage byte 927 is 0.
                /// Otherwise byte 4 of the ami record picks the branch, and here the test is for 0,
                /// not 1 as in _MF_PERFORM_423_44.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_58(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    bool flag = false;
                    if (zz(_MF_LCDATA.aqc))
                        flag = _MF_WSBLOCK[927] == 0;
                    if (flag)
                        return;
                    if (_MF_LCDATA.ami[_MF_LCDATA.amj + 4] == 0)
                        _MF_PERFORM_423_53(ref _MF_LCDATA);
                    else
                        _MF_PERFORM_423_54(ref _MF_LCDATA);
                }
                /// <summary>
                /// aop is advanced by one before the optional call, so _MF_PERFORM_423_159 sees the
                /// position after the one aop held on entry.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_150(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_LCDATA.aop++;
                    if (_MF_WSBLOCK[915] != 0)
                        _MF_PERFORM_423_159(ref _MF_LCDATA);
                }
                /// <summary>
                /// Applies two optional switches from working storage to the ami record. When byte
                /// 3610 is 1, byte 3611 sets or clears bit 2 of ami byte 116. When byte 3612 is 1,
                /// byte 3613 sets or clears bit 8 of ami byte 119. The masks 4294967293 and
                /// 4294967287 have every bit set except 2 and 8, so after the cast to byte they
                /// clear only that bit.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_114(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    if (_MF_WSBLOCK[3610] == 1)
                    {
                        if (_MF_WSBLOCK[3611] != 0)
                            _MF_LCDATA.ami[_MF_LCDATA.amj + 116] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 116] | 2u);
                        else
                            _MF_LCDATA.ami[_MF_LCDATA.amj + 116] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 116] & 4294967293u);
                    }
                    // The second switch is handled apart from the first, so one of them can be
                    // applied without the other.
                    if (_MF_WSBLOCK[3612] != 1)
                        return;
                    if (_MF_WSBLOCK[3613] != 0)
                        _MF_LCDATA.ami[_MF_LCDATA.amj + 119] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 119] | 8u);
                    else
                        _MF_LCDATA.ami[_MF_LCDATA.amj + 119] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 119] & 4294967287u);
                }
                /// <summary>
                /// Does the same work as _MF_PERFORM_423_114 but on ami bytes 17 and 24 instead of
                /// 116 and 119. The working-storage flags at 3610 to 3613 land at a different place
                /// in the record for this layout.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_113(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    if (_MF_WSBLOCK[3610] == 1)
                    {
                        if (_MF_WSBLOCK[3611] != 0)
                            _MF_LCDATA.ami[_MF_LCDATA.amj + 17] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 17] | 2u);
                        else
                            _MF_LCDATA.ami[_MF_LCDATA.amj + 17] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 17] & 4294967293u);
                    }
                    if (_MF_WSBLOCK[3612] != 1)
                        return;
                    if (_MF_WSBLOCK[3613] != 0)
                        _MF_LCDATA.ami[_MF_LCDATA.amj + 24] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 24] | 8u);
                    else
                        _MF_LCDATA.ami[_MF_LCDATA.amj + 24] = (byte)(_MF_LCDATA.ami[_MF_LCDATA.amj + 24] & 4294967287u);
                }
                /// <summary>
                /// Byte 4 of the ami record picks the layout: 1 uses offsets 17 and 24, and any
                /// other value uses offsets 116 and 119.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_20(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    if (_MF_LCDATA.ami[_MF_LCDATA.amj + 4] == 1)
                        _MF_PERFORM_423_113(ref _MF_LCDATA);
                    else
                        _MF_PERFORM_423_114(ref _MF_LCDATA);
                }
                /// <summary>
                /// A value of 255 in aov after _MF_PERFORM_423_83 means nothing is stored, and
                /// working-storage byte 1008 keeps its old value. The same pattern repeats in the
                /// setters below, each with its own target byte.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_260(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1008] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// Writes 17 to working-storage byte 1032 as the default before parsing, so a
                /// rejected value still leaves 17 rather than the old setting.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_259(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_WSBLOCK[1032] = 17;
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    bool flag = false;
                    // aok is accepted only when it is below 22 and the enable byte at 4312 plus
                    // aok is not zero. For example, aok 5 checks byte 4317. The test on 22 also
                    // keeps that index inside the 22-byte table.
                    if (_MF_LCDATA.aok < 22u)
                        flag = _MF_WSBLOCK[4312 + ((int)_MF_LCDATA.aok + 1 - 1)] != 0;
                    if (!flag)
                        return;
                    _MF_WSBLOCK[1032] = (byte)_MF_LCDATA.aok;
                }
                /// <summary>
                /// Resets working-storage byte 1031 to 0. It then leaves it at 0 when the 256-byte
                /// field at local offset 19920 equals any of four 11-byte literals. Otherwise it
                /// sets the byte from the keyword held in the field at 3280.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_258(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_WSBLOCK[1031] = 0;
                    bool flag1 = true;
                    bool flag2 = true;
                    bool flag3 = true;
                    // The flags form a chain: each later comparison runs only when every earlier
                    // one failed. flag1 therefore ends true if any of the four literals matched.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 19920, _MF_LITBLOCK, 1, 256, 11) != 0)
                        flag3 = Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 19920, _MF_LITBLOCK, 1075, 256, 11) == 0;
                    if (!flag3)
                        flag2 = Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 19920, _MF_LITBLOCK, 1086, 256, 11) == 0;
                    if (!flag2)
                        flag1 = Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 19920, _MF_LITBLOCK, 1097, 256, 11) == 0;
                    if (flag1)
                        return;
                    // The keyword length comes from aok, so it has to be set before this routine
                    // runs.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1108, (int)_MF_LCDATA.aok, 3) == 0)
                        _MF_WSBLOCK[1031] = 1;
                    // This test runs after the one before it, so if both literals match, the final
                    // value of byte 1031 is 2.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1111, (int)_MF_LCDATA.aok, 2) != 0)
                        return;
                    _MF_WSBLOCK[1031] = 2;
                }
                /// <summary>
                /// Values from 0 to 255 are stored in working-storage byte 1021. A larger aok is
                /// ignored instead of being cut down to its low byte.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_256(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    // aok is unsigned, so this single test also covers the lower bound.
                    if (_MF_LCDATA.aok > byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1021] = (byte)_MF_LCDATA.aok;
                }
                /// <summary>
                /// The value is stored in working-storage byte 1020 unless aov holds the 255
                /// marker.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_255(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1020] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// The value is stored in working-storage byte 1617 unless aov is 255.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_254(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1617] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// Stores aok as a four-byte big-endian number in working-storage bytes 1016 to
                /// 1019, with the lowest byte at 1019. Since aok is at most 255 at this point,
                /// bytes 1016 to 1018 always become 0. For example, aok 200 gives 0, 0, 0, 200.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_253(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    if (_MF_LCDATA.aok > byte.MaxValue)
                        return;
                    uint aok = _MF_LCDATA.aok;

                    byte[] wsblock = _MF_WSBLOCK;
                    // Each shift by 8 moves the next higher byte of the value into the low byte
                    // before it is cast and stored.
                    int copy1 = (int)aok;
                    wsblock[1019] = (byte)copy1;
                    byte num1 = (byte)(copy1 = copy1 >> 8);
                    wsblock[1018] = num1;
                    byte num2 = (byte)(copy1 = copy1 >> 8);
                    wsblock[1017] = num2;
                    byte num3 = (byte)(copy1 >> 8);
                    wsblock[1016] = num3;
                }
                /// <summary>
                /// The value is stored in working-storage byte 1014 unless aov is 255.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_252(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1014] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// The value is stored in working-storage byte 1013 unless aov is 255.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_251(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1013] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// aok from 0 to 255 is stored in working-storage byte 1012, and a larger value is
                /// ignored.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_250(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    if (_MF_LCDATA.aok > byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1012] = (byte)_MF_LCDATA.aok;
                }
                /// <summary>
                /// The value is stored in working-storage byte 1011 unless aov is 255.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_249(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1011] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_248(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1010] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_247(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1009] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// The target bytes here (1005, then 1007 and 1006 below) are not in the same order
                /// as the routine numbers, so match each setter to its byte and not to its position
                /// in the list.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_246(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1005] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_245(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1007] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_244(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1006] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_243(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1004] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_242(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1001] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// Only 4 or 8 is stored in working-storage byte 1000. Any other value leaves it
                /// unchanged.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_241(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    bool flag = true;
                    if (_MF_LCDATA.aok != 4u)
                        flag = _MF_LCDATA.aok == 8u;
                    if (!flag)
                        return;
                    _MF_WSBLOCK[1000] = (byte)_MF_LCDATA.aok;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_240(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[990] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_239(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[989] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_238(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[988] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// aol is set to 3 before _MF_PERFORM_423_262 runs. Byte 957 is then 0 if the first
                /// four bytes at local offset 3280 equal the literal at 1113, and 1 for any other
                /// text.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_237(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_LCDATA.aol = 3u;
                    _MF_PERFORM_423_262(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1113, 4, 4) == 0)
                    {
                        _MF_WSBLOCK[957] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCK[957] = 1;
                    }
                }
                /// <summary>
                /// Stores aok only when it is 0, 1 or 2. A larger value leaves working-storage byte
                /// 956 unchanged.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_236(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    if (_MF_LCDATA.aok > 2u)
                        return;
                    _MF_WSBLOCK[956] = (byte)_MF_LCDATA.aok;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_235(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[962] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_234(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[986] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_233(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[985] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// A usable aov is stored directly in byte 967. When aov is 255, the 11-byte field
                /// at 3280 is tested against the literal at 1117, and a match stores 2. If neither
                /// holds, byte 967 is left unchanged.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_232(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov != byte.MaxValue)
                        _MF_WSBLOCK[967] = _MF_LCDATA.aov;
                    else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1117, 11, 11) != 0)
                        return;
                    else
                        _MF_WSBLOCK[967] = 2;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_231(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[987] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_230(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[999] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_229(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[998] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// Only 6 or 8 is stored in working-storage byte 997.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_228(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    bool flag = true;
                    if (_MF_LCDATA.aok != 6u)
                        flag = _MF_LCDATA.aok == 8u;
                    if (!flag)
                        return;
                    _MF_WSBLOCK[997] = (byte)_MF_LCDATA.aok;
                }
                /// <summary>
                /// Finds the next token in the field at local offset 3280. Byte 27 of the local
                /// block steps forward to the first byte that differs from the literal at literal
                /// offset 0, and aow then steps on to the next byte that equals it. Each scan takes
                /// at most 10 steps. aow ends as the token length: with byte 27 starting at 0 and
                /// the text "FFABCF", where F is that literal byte, byte 27 ends at 3, aow reaches
                /// 6, and the result is 3.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_263(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    for (uint index1 = 10u; index1 != 0; --index1)
                    {
                        _MF_LCDATA._MF_LCBLOCK[27] = (byte)((uint)_MF_LCDATA._MF_LCBLOCK[27] + 1u);
                        // Byte 27 keeps the token's start position after the loop.
                        // _MF_PERFORM_423_227 uses it as the start offset of the token.
                        if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LCBLOCK, 3280 + ((int)_MF_LCDATA._MF_LCBLOCK[27] - 1), _MF_LITBLOCK, 0, 1, 1) != 0)
                        {
                            _MF_LCDATA.aow = _MF_LCDATA._MF_LCBLOCK[27];
                            // If all 10 steps find only differing bytes, aow stops 10 past the
                            // start without having found the end.
                            for (uint index2 = 10u; index2 != 0; --index2)
                            {
                                ++_MF_LCDATA.aow;
                                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LCBLOCK, 3280 + ((int)_MF_LCDATA.aow - 1), _MF_LITBLOCK, 0, 1, 1) == 0)
                                    break;
                            }
                            break;
                        }
                    }
                    // aol gets the end position before the subtraction, so _MF_PERFORM_423_262
                    // sees the position and not the length.
                    _MF_LCDATA.aol = _MF_LCDATA.aow;
                    _MF_PERFORM_423_262(ref _MF_LCDATA);
                    // If no start was found in the first scan, aow is not set in this call, and
                    // this subtraction uses whatever value aow held before.
                    _MF_LCDATA.aow = (byte)((uint)_MF_LCDATA.aow - (uint)_MF_LCDATA._MF_LCBLOCK[27]);
                }
                /// <summary>
                /// Calls _MF_PERFORM_423_81, _MF_PERFORM_423_82 and _MF_PERFORM_423_263 in that
                /// order, so the token start in byte 27 and its length in aow are fresh before the
                /// comparison.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_227(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    _MF_PERFORM_423_82(ref _MF_LCDATA);
                    _MF_PERFORM_423_263(ref _MF_LCDATA);
                    bool flag = false;
                    // The token is compared over its own length against the 5-byte literal at
                    // 1128. Working-storage byte 996 is tested only when the token matches.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280 + (_MF_LCDATA._MF_LCBLOCK[27] - 1), _MF_LITBLOCK, 1128, _MF_LCDATA.aow, 5) == 0)
                        flag = _MF_WSBLOCK[996] == 2;
                    if (!flag)
                        return;

                    // The increment happens only when byte 996 was exactly 2, so it moves from 2
                    // to 3 and no further on later calls.
                    ++_MF_WSBLOCK[996];
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_226(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1003] = _MF_LCDATA.aov;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_225(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_83(ref _MF_LCDATA);
                    if (_MF_LCDATA.aov == byte.MaxValue)
                        return;
                    _MF_WSBLOCK[1002] = _MF_LCDATA.aov;
                }
                /// <summary>
                /// After _MF_PERFORM_423_81 and _MF_PERFORM_423_84, the low byte of aop is stored
                /// in working-storage byte 965. The cast keeps only the low 8 bits, so for example
                /// aop 300 would store 44. The two routines below do the same for bytes 964 and
                /// 963.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_224(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    _MF_PERFORM_423_84(ref _MF_LCDATA);
                    _MF_WSBLOCK[965] = (byte)_MF_LCDATA.aop;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_223(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    _MF_PERFORM_423_84(ref _MF_LCDATA);
                    _MF_WSBLOCK[964] = (byte)_MF_LCDATA.aop;
                }
                [System.Runtime.CompilerServices.SpecialName]
                private void _MF_PERFORM_423_222(ref _MF_LCTYPE_1 _MF_LCDATA)
                {
                    _MF_PERFORM_423_81(ref _MF_LCDATA);
                    _MF_PERFORM_423_84(ref _MF_LCDATA);
                    _MF_WSBLOCK[963] = (byte)_MF_LCDATA.aop;
                }
        }
}
