/*
 * Reads option fields either from two Control.Call lookups or from a delimited
 * environment-variable value, and checks a size-like field, all on the shared byte block
 * _MF_WSBLOCK and the local block passed by ref. _MF_PERFORM_169_11 fills the 80-byte area at 2136
 * one field at a time, hands it to _MF_PERFORM_169_24, and records the byte at 2216 into the local
 * block when fb() returns true. _MF_PERFORM_169_23 takes the next field from the 80-byte buffer at
 * 2056, starting at the 1-based cursor ct, and parses it into cr. Both methods use the same
 * buffers and move ct forward past each delimiter.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;


public partial class a : IObjectControl
{
    /// <summary>
    /// Resets both result flags at local offsets 710 and 711 to 0xf0, then takes one of two paths.
    /// A flag becomes 0xf1, with its byte stored at 712 or 713, only when fb() returns true after
    /// its field was processed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS = _MF_WSBLOCK;
        _MF_LCDATA.awa[_MF_LCDATA.awb + 710] = (byte)0xf0;
        _MF_LCDATA.awa[_MF_LCDATA.awb + 711] = (byte)0xf0;
        {
            object[] _gen_cbl_loc_param;
            if (MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
            {
                uidProject_00014D8B = 262144;
                uidRelation_00014DF4 = 8389;
                nWidth_00014D26 = 5;
                // The 18-byte literal at 3719, copied into the 30-byte field at 2512, becomes the
                // target name passed to Control.Call.
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, _MF_THIS, 2512, 18, 30);
                // Arguments are project 262144, relation 8389, a 260-byte reference to offset 2248
                // and width 5.
                _gen_cbl_loc_param = new object[] { uidProject_00014D8B, uidRelation_00014DF4, new Reference(_MF_THIS, 2248, 260, -1207959552), nWidth_00014D26 };
                ISIGNAL_00014CC0 = (int)Control.Call(0U, Helper.MoveAlphaEToString(_MF_THIS, 2512, 30, this), _gen_cbl_loc_param, this);
                // A zero return code is the only case that reads the result; other codes leave
                // flag 710 at 0xf0.
                if (ISIGNAL_00014CC0 == 0)
                {
                    _MF_PERFORM_169_21(ref _MF_LCDATA);
                    // nWidth_00014D26 sets how many bytes of the returned area at 2248 are moved
                    // into the 80-byte field at 2136.
                    Alphanumeric.MoveAlphaToAlphaE(_MF_THIS, 2248, _MF_THIS, 2136, (int)nWidth_00014D26, 80);
                    _MF_PERFORM_169_24(ref _MF_LCDATA);
                    if (fb())
                    {
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 712] = _MF_THIS[2216];
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 710] = (byte)0xf1;
                    }
                }
                // The second lookup runs whether or not the first one succeeded; it differs only
                // in relation 8390 and in writing to offsets 713 and 711.
                uidProject_00014D8B = 262144;
                uidRelation_00014DF4 = 8390;
                nWidth_00014D26 = 5;
                Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 3719, _MF_THIS, 2512, 18, 30);
                _gen_cbl_loc_param = new object[] { uidProject_00014D8B, uidRelation_00014DF4, new Reference(_MF_THIS, 2248, 260, -1207959552), nWidth_00014D26 };
                ISIGNAL_00014CC0 = (int)Control.Call(0U, Helper.MoveAlphaEToString(_MF_THIS, 2512, 30, this), _gen_cbl_loc_param, this);
                if (ISIGNAL_00014CC0 == 0)
                {
                    _MF_PERFORM_169_21(ref _MF_LCDATA);
                    Alphanumeric.MoveAlphaToAlphaE(_MF_THIS, 2248, _MF_THIS, 2136, (int)nWidth_00014D26, 80);
                    _MF_PERFORM_169_24(ref _MF_LCDATA);
                    if (fb())
                    {
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 713] = _MF_THIS[2216];
                        _MF_LCDATA.awa[_MF_LCDATA.awb + 711] = (byte)0xf1;
                    }
                }
            }
            else if (!(ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || ei(_MF_LCDATA.awa, _MF_LCDATA.awb)))
            {
                // The environment variable name is the 7 bytes at 1654.
                EnvVar.SetName(Helper.MoveAlphaEToString(_MF_THIS, 1654, 7, this), this);
                // The buffer is filled with 0x40 first, so a failed lookup leaves it holding only
                // fill bytes.
                Alphanumeric.InitBlock(_MF_THIS, 2056, (byte)0x40, 80);
                {
                    int _gen_cbl_loc_tmpsize, _gen_cbl_loc_tmpbuf;
                    _gen_cbl_loc_tmpbuf = 2056;
                    _gen_cbl_loc_tmpsize = 80;
                    string _gen_cbl_loc_tmpstr = EnvVar.GetEnvVar(this);
                    // On an exception the value is not copied and the buffer keeps its fill.
                    if (!EnvVar.IsOnException(this))
                    {
                        Helper.MoveStringToAlphaE(_MF_THIS, _gen_cbl_loc_tmpbuf, _gen_cbl_loc_tmpsize, _gen_cbl_loc_tmpstr, this);
                    }
                }
                // Nothing is parsed when the whole buffer matches the one-byte literal at offset
                // 49 repeated, or when its first 7 bytes equal the literal at 3324.
                if (!(Alphanumeric.CompareAlphaToAllAlpha(_MF_THIS, 2056, _MF_LITBLOCK, 49, 80, 1) == 0))
                {
                    if (Alphanumeric.CompareAlphaToAlphaE(_MF_THIS, 2056, _MF_LITBLOCK, 3324, 7, 7) != 0)
                    {
                        // ct is a 1-based cursor into the buffer at 2056.
                        ct = (byte)1;
                        Alphanumeric.InitBlock(_MF_THIS, 2136, (byte)0x40, 80);
                        {
                            // Skips the run of 0x40 bytes from ct onward. If ct points more than
                            // one byte past the end, the offset check throws.
                            int _gen_cbl_loc_offset = ct - 1;
                            if (80 - _gen_cbl_loc_offset < 0)
                            {
                                throw new COBOLRefModOverflowException();
                            }
                            int _gen_cbl_loc_count = 0;
                            while (_gen_cbl_loc_count < 80 - _gen_cbl_loc_offset && _MF_THIS[2056 + _gen_cbl_loc_offset + _gen_cbl_loc_count] == (byte)0x40)
                            {
                                _gen_cbl_loc_count++;
                            }
                            // Example: ct 1 with two leading fill bytes gives a count of 2, so ct
                            // becomes 3.
                            ct = (byte)((ct + _gen_cbl_loc_count) % 100);
                        }
                        {
                            // Copies bytes up to the next 0x6b into 2136 and leaves ct just past
                            // that delimiter. Example: start index 2, two data bytes, delimiter at
                            // index 4, then pos 5 and ct 6.
                            int _gen_cbl_loc_start = ct - 1;
                            // When the skip ran to the end, ct is 81 and start is 80, so nothing
                            // is copied and 2136 stays filled.
                            if (_gen_cbl_loc_start < 80 && _gen_cbl_loc_start >= 0)
                            {
                                int _gen_cbl_loc_pos = _gen_cbl_loc_start;
                                int _gen_cbl_loc_size = 0;
                                while (_gen_cbl_loc_pos < 80)
                                {
                                    if (_MF_THIS[2056 + _gen_cbl_loc_pos] == (byte)0x6b)
                                    {
                                        _gen_cbl_loc_pos++;
                                        break;
                                    }
                                    _gen_cbl_loc_pos++;
                                    _gen_cbl_loc_size++;
                                }
                                Alphanumeric.MoveAlphaToAlphaE(_MF_THIS, 2056 + _gen_cbl_loc_start, _MF_THIS, 2136, _gen_cbl_loc_size, 80);
                                // Without a delimiter pos stops at 80, so ct becomes 81.
                                ct = (byte)(_gen_cbl_loc_pos + 1);
                            }
                        }
                        _MF_PERFORM_169_24(ref _MF_LCDATA);
                        if (fb())
                        {
                            _MF_LCDATA.awa[_MF_LCDATA.awb + 712] = _MF_THIS[2216];
                            _MF_LCDATA.awa[_MF_LCDATA.awb + 710] = (byte)0xf1;
                        }
                        // A second field is read only when the first one ended at a delimiter
                        // inside the buffer.
                        if (ct <= 80)
                        {
                            Alphanumeric.InitBlock(_MF_THIS, 2136, (byte)0x40, 80);
                            {
                                int _gen_cbl_loc_offset = ct - 1;
                                if (80 - _gen_cbl_loc_offset < 0)
                                {
                                    throw new COBOLRefModOverflowException();
                                }
                                int _gen_cbl_loc_count = 0;
                                while (_gen_cbl_loc_count < 80 - _gen_cbl_loc_offset && _MF_THIS[2056 + _gen_cbl_loc_offset + _gen_cbl_loc_count] == (byte)0x40)
                                {
                                    _gen_cbl_loc_count++;
                                }
                                ct = (byte)((ct + _gen_cbl_loc_count) % 100);
                            }
                            {
                                int _gen_cbl_loc_start = ct - 1;
                                if (_gen_cbl_loc_start < 80 && _gen_cbl_loc_start >= 0)
                                {
                                    int _gen_cbl_loc_pos = _gen_cbl_loc_start;
                                    int _gen_cbl_loc_size = 0;
                                    while (_gen_cbl_loc_pos < 80)
                                    {
                                        if (_MF_THIS[2056 + _gen_cbl_loc_pos] == (byte)0x6b)
                                        {
                                            _gen_cbl_loc_pos++;
                                            break;
                                        }
                                        _gen_cbl_loc_pos++;
                                        _gen_cbl_loc_size++;
                                    }
                                    Alphanumeric.MoveAlphaToAlphaE(_MF_THIS, 2056 + _gen_cbl_loc_start, _MF_THIS, 2136, _gen_cbl_loc_size, 80);
                                    ct = (byte)(_gen_cbl_loc_pos + 1);
                                }
                            }
                            _MF_PERFORM_169_24(ref _MF_LCDATA);
                            if (fb())
                            {
                                _MF_LCDATA.awa[_MF_LCDATA.awb + 713] = _MF_THIS[2216];
                                _MF_LCDATA.awa[_MF_LCDATA.awb + 711] = (byte)0xf1;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the next delimited field at ct, as in _MF_PERFORM_169_11, then parses it into cr:
    /// leading digits, then an optional multiplier byte, otherwise rounding up to a multiple of 8.
    /// dk ends as 1 when the field does not start with a digit or has unexpected trailing bytes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169_23(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_THIS = _MF_WSBLOCK;
        dk = 0;
        Alphanumeric.InitBlock(_MF_THIS, 2136, (byte)0x40, 80);
        {
            int _gen_cbl_loc_offset = ct - 1;
            if (80 - _gen_cbl_loc_offset < 0)
            {
                throw new COBOLRefModOverflowException();
            }
            int _gen_cbl_loc_count = 0;
            while (_gen_cbl_loc_count < 80 - _gen_cbl_loc_offset && _MF_THIS[2056 + _gen_cbl_loc_offset + _gen_cbl_loc_count] == (byte)0x40)
            {
                _gen_cbl_loc_count++;
            }
            ct = (byte)((ct + _gen_cbl_loc_count) % 100);
        }
        {
            int _gen_cbl_loc_start = ct - 1;
            if (_gen_cbl_loc_start < 80 && _gen_cbl_loc_start >= 0)
            {
                int _gen_cbl_loc_pos = _gen_cbl_loc_start;
                int _gen_cbl_loc_size = 0;
                while (_gen_cbl_loc_pos < 80)
                {
                    if (_MF_THIS[2056 + _gen_cbl_loc_pos] == (byte)0x6b)
                    {
                        _gen_cbl_loc_pos++;
                        break;
                    }
                    _gen_cbl_loc_pos++;
                    _gen_cbl_loc_size++;
                }
                Alphanumeric.MoveAlphaToAlphaE(_MF_THIS, 2056 + _gen_cbl_loc_start, _MF_THIS, 2136, _gen_cbl_loc_size, 80);
                ct = (byte)(_gen_cbl_loc_pos + 1);
            }
        }
        // cr collects the value and i_000143E5 is a 1-based index into the field at 2136.
        cr = 0;
        i_000143E5 = 1;
        if (i_000143E5 - 1 >= 80 || i_000143E5 - 1 < 0)
        {
            throw new COBOLSubscriptOverflowException();
        }
        // With no leading digit the loop below exits at once, cr stays 0 and is later set to 8.
        if (!(Display.IsNumericUE(_MF_THIS, 2136 + (i_000143E5 - 1), 1)))
        {
            dk = 1;
        }
        while (true)
        {
            // A field whose 80 bytes are all digits drives the index to 81, and this check then
            // throws.
            if (i_000143E5 - 1 >= 80 || i_000143E5 - 1 < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }
            if (!Display.IsNumericUE(_MF_THIS, 2136 + (i_000143E5 - 1), 1))
            {
                break;
            }
            // Decimal accumulation kept modulo 10^18. Example: the digits 1 and 2 give cr 12.
            cr = (cr * 10) % 1000000000000000000L;
            cr = (cr + (ulong)Display.Load32bitU(_MF_THIS, 2136 + (i_000143E5 - 1), 1)) % 1000000000000000000L;
            i_000143E5 = (ushort)((i_000143E5 + 1) % 1000);
        }
        if (i_000143E5 - 1 >= 80 || i_000143E5 - 1 < 0)
        {
            throw new COBOLSubscriptOverflowException();
        }
        // A 0xd2 byte after the digits multiplies by 1024 (12 becomes 12288) and a 0xd4 byte by
        // 1048576. In both cases the index moves past that byte.
        if (_MF_THIS[2136 + (i_000143E5 - 1)] == (byte)0xd2)
        {
            cr = (cr * 1024) % 1000000000000000000L;
            i_000143E5 = (ushort)((i_000143E5 + 1) % 1000);
        }
        else if (_MF_THIS[2136 + (i_000143E5 - 1)] == (byte)0xd4)
        {
            cr = (cr * 1048576) % 1000000000000000000L;
            i_000143E5 = (ushort)((i_000143E5 + 1) % 1000);
        }
        else
        {
            // With no multiplier byte, cr is rounded up to a multiple of 8. Example: 13 gives cs 1
            // and remainder 5, so cs becomes 2 and cr becomes 16. A value of 16 has remainder 0
            // and stays 16.
            cs = (ulong)(long)(cr / 8 % 1000000000000000000L);
            rem_00014383 = (byte)((cr - cs * 8) % 10);
            if (rem_00014383 != 0)
            {
                cs = (cs + 1) % 1000000000000000000L;
                cr = cs;
                cr = (cr * 8) % 1000000000000000000L;
            }
        }
        // A result of zero, including an empty or non-numeric field, becomes 8.
        if (0 == cr)
        {
            cr = 8;
        }
        // When the index is 80 or more, the tail is not checked. Otherwise the rest of the field
        // must match the one-byte literal at 49 repeated, or dk is set.
        if (i_000143E5 < 80)
        {
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_THIS, 2136 + (i_000143E5 - 1), _MF_LITBLOCK, 49, 80 - (i_000143E5 - 1), 1) != 0)
            {
                dk = 1;
            }
        }
    }

}
