/*
 * These methods append two-byte national characters to the target at _MF_LINK_NATTGT. The
 * character count at offset 0 of _MF_TLBLOCK places each write: it goes at _MF_LNKO_NATTGT plus
 * count times two, and the count then grows by the characters written, so every append depends on
 * the one before it. _MF_PERFORM_169780_31 converts a slice of the alphanumeric source g into
 * national form, swapping five byte values for fixed literals while the counter at _MF_LCBLOCK
 * offset 3012 is nonzero. _MF_PERFORM_169780_30 falls back to a fixed literal when
 * _MF_PERFORM_169780_40 returns false, and _MF_PERFORM_169780_35 appends literals and fields in a
 * set order.
 */
#pragma warning disable IDE1006
namespace QuabeVex.COBOL.Xmlgen
{
using QuabeVex.COBOL.Program;
#pragma warning disable 626

public partial class xmlchk
    : IObjectControl
{
    /// <summary>
    /// Copies ak characters of g, starting at the 1-based position stored at _MF_LCBLOCK offset
    /// 3008, into the target. The copy is made in one move when the 3012 counter is zero; otherwise
    /// the bytes are scanned one by one.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169780_31(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        // A nonzero flag at 3021 hands the whole job to _MF_PERFORM_169780_42, and none of the
        // code below runs.
        if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
        {
            _MF_PERFORM_169780_42(ref _MF_LCDATA);
            return;
        }
        int _MF_SUBSTART, _MF_SUBLEN;
        // With the counter at zero no byte gets a literal, so the range is converted in one move.
        if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0)
        {
            // The flag at 3023 adds one leading literal character (2 bytes) before the copied
            // text.
            if (_MF_LCDATA._MF_LCBLOCK[3023] != 0)
            {
                National.MoveNatToNat(_MF_LITBLOCK, 29, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // The stored position is 1-based, so 1 is subtracted to get a byte offset from h.
            _MF_SUBSTART = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1;
            // i bounds the readable source, and a start past it gives a negative length and
            // throws.
            _MF_SUBLEN = _MF_LCDATA.i - _MF_SUBSTART;
            if (_MF_SUBLEN < 0)
            {
                throw new COBOLRefModOverflowException();
            }
            // The target length is ak*2 bytes, so the count moves on by exactly ak characters
            // whatever source length is available.
            National.MoveAlphaToNat(_MF_LCDATA.g, _MF_LCDATA.h + _MF_SUBSTART, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, _MF_SUBLEN, (int)(_MF_LCDATA.ak * 2), false, this);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.ak), _MF_LCDATA._MF_TLBLOCK, 0);
            return;
        }
        // RARY holds the last position in the range. For example, a start of 3 and ak of 4 give
        // positions 3 to 6.
        _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.ak + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4) - 1;
        _MF_LCDATA.TEMP_0002AAA8 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3008, 4);
        while (true)
        {
            // The loop ends past the last position or as soon as the 3012 counter has dropped to
            // zero. Any bytes left over are copied after the loop.
            if (_MF_LCDATA.TEMP_0002AAA8 > _MF_LCDATA.RARY_0002AB0B
            || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) == 0)
            {
                break;
            }
            // The byte at the 1-based position TEMP is tested, so 1 is subtracted when indexing.
            switch (_MF_LCDATA.g[_MF_LCDATA.h + (int)_MF_LCDATA.TEMP_0002AAA8 - 1])
            {
            // Each of the five matched byte values writes a fixed literal and decrements the 3012
            // counter. The count advances by half the literal's byte length: 10 bytes give 5
            // characters here, 8 give 4, 12 give 6.
            case 38:
                National.MoveNatToNat(_MF_LITBLOCK, 32, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 10, 10, false);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 5, _MF_LCDATA._MF_TLBLOCK, 0);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                break;
            case 62:
                National.MoveNatToNat(_MF_LITBLOCK, 43, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 8, 8, false);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                break;
            case 60:
                National.MoveNatToNat(_MF_LITBLOCK, 52, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 8, 8, false);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                break;
            case 34:
                National.MoveNatToNat(_MF_LITBLOCK, 61, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 12, 12, false);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                break;
            case 39:
                National.MoveNatToNat(_MF_LITBLOCK, 74, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 12, 12, false);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 6, _MF_LCDATA._MF_TLBLOCK, 0);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 3012, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 3012);
                break;
            // Any other byte becomes a single national character, and the 3012 counter is left
            // unchanged.
            default:
                _MF_SUBSTART = (int)_MF_LCDATA.TEMP_0002AAA8 - 1;
                _MF_SUBLEN = _MF_LCDATA.i - _MF_SUBSTART;
                if (_MF_SUBLEN < 0)
                {
                    throw new COBOLRefModOverflowException();
                }
                National.MoveAlphaToNat(_MF_LCDATA.g, _MF_LCDATA.h + _MF_SUBSTART, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, _MF_SUBLEN, 2, false, this);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
                break;
            }
            _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 + 1;
        }
        // TEMP is one past the last scanned position, so it is stepped back. In the example, if
        // the counter reaches zero after position 4, TEMP goes from 5 to 4 and RARY becomes 6-4=2.
        // A full scan leaves TEMP at 6 and RARY at 0.
        _MF_LCDATA.TEMP_0002AAA8 = _MF_LCDATA.TEMP_0002AAA8 - 1;
        _MF_LCDATA.RARY_0002AB0B = _MF_LCDATA.RARY_0002AB0B - _MF_LCDATA.TEMP_0002AAA8;
        if (_MF_LCDATA.RARY_0002AB0B != 0)
        {
            // The remaining bytes start right after TEMP, at 0-based offset TEMP, and are copied
            // without checking for the special bytes.
            _MF_SUBSTART = (int)_MF_LCDATA.TEMP_0002AAA8 + 1 - 1;
            _MF_SUBLEN = _MF_LCDATA.i - _MF_SUBSTART;
            if (_MF_SUBLEN < 0)
            {
                throw new COBOLRefModOverflowException();
            }
            National.MoveAlphaToNat(_MF_LCDATA.g, _MF_LCDATA.h + _MF_SUBSTART, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1) * 2, _MF_SUBLEN, (int)(_MF_LCDATA.RARY_0002AB0B * 2), false, this);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.RARY_0002AB0B), _MF_LCDATA._MF_TLBLOCK, 0);
        }
    }

    /// <summary>
    /// Returns the result of _MF_PERFORM_169780_40. When that is false, it first appends a fixed
    /// literal of 39 characters (78 bytes).
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169780_30(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        int _MF_SUBSTART;
        // ap is assigned 39 before the call, the same number of characters the fallback literal
        // adds.
        _MF_LCDATA.ap = 39;
        if (!_MF_PERFORM_169780_40(ref _MF_LCDATA))
        {
            National.MoveNatToNat(_MF_LITBLOCK, 92, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 78, 78, false);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 39, _MF_LCDATA._MF_TLBLOCK, 0);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Appends a fixed 2-character literal, then at most one of two length-prefixed fields, then
    /// optional markers, and finally a name-like field from _MF_LCBLOCK. Each part moves the shared
    /// count forward.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    private void _MF_PERFORM_169780_35(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        int _MF_SUBSTART;
        National.MoveNatToNat(_MF_LITBLOCK, 170, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 4, 4, false);
        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 2, _MF_LCDATA._MF_TLBLOCK, 0);
        // A nonzero 16-bit length at offset 28 selects the alphanumeric field at 3032, which holds
        // up to 1000 bytes. It takes precedence over the national field whose length is at offset
        // 30.
        if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0)
        {
            // The length at offset 28 counts characters, so the target size is that length times
            // two bytes.
            National.MoveAlphaToNat(_MF_LCDATA._MF_TLBLOCK, 3032, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 1000, (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) * 2), false, this);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
            // The same one-character literal closes either field. When both lengths are zero,
            // neither the field nor this literal is written.
            National.MoveNatToNat(_MF_LITBLOCK, 174, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
        }
        else if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0)
        {
            // The field at 4032 is already national, up to 2000 bytes or 1000 characters. It is
            // copied as is, and the count advances by the length stored at offset 30.
            National.MoveNatToNat(_MF_LCDATA._MF_TLBLOCK, 4032, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2000, (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) * 2), false);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2)), _MF_LCDATA._MF_TLBLOCK, 0);
            National.MoveNatToNat(_MF_LITBLOCK, 174, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
        }
        // The 3021 flag, the same one that sends _MF_PERFORM_169780_31 to _42, adds a 4-character
        // literal here.
        if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
        {
            National.MoveNatToNat(_MF_LITBLOCK, 11, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 8, 8, false);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 4, _MF_LCDATA._MF_TLBLOCK, 0);
        }
        // Only the value 1 at offset 3025 adds a one-character literal; any other value adds
        // nothing.
        switch (_MF_LCDATA._MF_LCBLOCK[3025])
        {
        case 1:
            National.MoveNatToNat(_MF_LITBLOCK, 19, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
            break;
        }
        // am characters are converted from the 128-byte field at 3048, followed by a closing
        // one-character literal.
        National.MoveAlphaToNat(_MF_LCDATA._MF_LCBLOCK, 3048, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 128, (int)(_MF_LCDATA.am * 2), false, this);
        Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + _MF_LCDATA.am), _MF_LCDATA._MF_TLBLOCK, 0);
        National.MoveNatToNat(_MF_LITBLOCK, 25, _MF_LCDATA._MF_LINK_NATTGT, _MF_LCDATA._MF_LNKO_NATTGT + (_MF_SUBSTART = (int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1)) * 2, 2, 2, false);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1, _MF_LCDATA._MF_TLBLOCK, 0);
    }
}
} 
#pragma warning restore IDE1006
