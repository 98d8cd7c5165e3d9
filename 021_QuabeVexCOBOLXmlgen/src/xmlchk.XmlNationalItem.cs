/*
 * Appends pieces of output into caller-supplied target buffers through one record passed by
 * reference. That record's _MF_TLBLOCK holds a 32-bit cursor at offset 0, which counts the units
 * already written. _MF_PERFORM_169780_49 runs one step: it sets flag bytes and a 16-bit lower
 * bound at _MF_TLBLOCK offset 16, then picks one of three call sequences. _MF_PERFORM_169780_34
 * and _MF_PERFORM_169780_33 append two-byte characters at the cursor and advance it.
 * _MF_PERFORM_169780_24 scans the byte target backward from a saved position and, on a match,
 * blanks the tail and rewinds the cursor.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.Xmlgen
{
    public partial class xmlchk : IObjectControl
    {
        /// <summary>
        /// Appends two-byte characters to _MF_LINK_NATTGT at _MF_LNKO_NATTGT plus twice the cursor,
        /// and after each move adds the number of characters written to the cursor. The pieces are
        /// literals from _MF_LITBLOCK and variable fields. Each field's character count is a 16-bit
        /// value in _MF_TLBLOCK: offset 24 is for the area at 32, 26 for 1032, 28 for 3032 and 30
        /// for 4032. Flag bytes 3021 and 3025 of _MF_LCBLOCK and byte 8 of _MF_TLBLOCK choose the
        /// optional parts.
        /// </summary>
        [SpecialName]
        void
            _MF_PERFORM_169780_34(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_lb0 = _MF_WSBLOCK;
            byte[] _MF_lb10 = _MF_LITBLOCK;
            int _MF_lo11 = 27;
            byte[] _MF_lb12 = _MF_LCDATA._MF_LINK_NATTGT;
            int _MF_lo13 = _MF_LCDATA._MF_LNKO_NATTGT;
            // The expression (x + 1) - 1 is just the cursor, and doubling it gives the byte
            // offset, so a cursor of 10 writes at byte 20 past _MF_LNKO_NATTGT.
            uint _MF_ulxt14 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
            int _MF_utmp15 = ((int)(_MF_ulxt14 + _MF_ulxt14));
            // Both lengths are 2 bytes, one character, so the cursor moves by 1. Every literal
            // move here follows that rule of bytes divided by two: 8 bytes advance it by 4, 12
            // bytes by 6 and 4 bytes by 2.
            National.MoveNatToNat(_MF_lb10, _MF_lo11, _MF_lb12, _MF_lo13 +
              _MF_utmp15, 2, 2, false);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,
              0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            bool _MF_CONDTEMP = true;
            // At most one of the two fields is written: the area at 3032 when the count at 28 is
            // nonzero, else the area at 4032 when the count at 30 is nonzero. When both counts are
            // zero, neither the field nor the literal at 174 is written.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0)
            {
                byte[] _MF_lb16 = _MF_LCDATA._MF_TLBLOCK;
                int _MF_lo17 = 3032;
                byte[] _MF_lb18 = _MF_LCDATA._MF_LINK_NATTGT;
                int _MF_lo19 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint _MF_ulxt20 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1) - 1);
                _MF_utmp15 = ((int)(_MF_ulxt20 + _MF_ulxt20));
                uint _MF_ulxt21 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2);
                int _MF_ires22 = ((int)(_MF_ulxt21 + _MF_ulxt21));
                // The source area at 3032 is 1000 bytes and the target span is count*2 bytes; a
                // count of 5 fills 10 bytes, and the cursor then grows by 5.
                National.MoveAlphaToNat(_MF_lb16, _MF_lo17, _MF_lb18, _MF_lo19 +
                  _MF_utmp15, 1000, _MF_ires22, false, this);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28,
                2))), _MF_LCDATA._MF_TLBLOCK, 0);
                // Here the literal at 174 follows the field. In the block under _MF_TLBLOCK[8] the
                // same literal comes before the field instead.
                byte[] _MF_lb23 = _MF_LITBLOCK;
                int _MF_lo24 = 174;
                byte[] _MF_lb25 = _MF_LCDATA._MF_LINK_NATTGT;
                int _MF_lo26 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint _MF_ulxt27 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0,
                  4) + 1) - 1);
                _MF_utmp15 = ((int)(_MF_ulxt27 + _MF_ulxt27));
                National.MoveNatToNat(_MF_lb23, _MF_lo24, _MF_lb25, _MF_lo26 +
                  _MF_utmp15, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            else
            if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0)
            {
                byte[] _MF_lb28 = _MF_LCDATA._MF_TLBLOCK;
                int _MF_lo29 = 4032;
                byte[] _MF_lb30 = _MF_LCDATA._MF_LINK_NATTGT;
                int _MF_lo31 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint _MF_ulxt32 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0,
                  4) + 1) - 1);
                _MF_utmp15 = ((int)(_MF_ulxt32 + _MF_ulxt32));
                uint _MF_ulxt33 = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30,
                  2);
                int _MF_ires34 = ((int)(_MF_ulxt33 + _MF_ulxt33));
                // The area at 4032 is 2000 bytes, or 1000 characters; count*2 bytes are copied, so
                // a count of 3 moves 6 bytes and advances the cursor by 3.
                National.MoveNatToNat(_MF_lb28, _MF_lo29, _MF_lb30, _MF_lo31 +
                  _MF_utmp15, 2000, _MF_ires34, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30,
                2))), _MF_LCDATA._MF_TLBLOCK, 0);
                byte[] _MF_lb35 = _MF_LITBLOCK;
                int _MF_lo36 = 174;
                byte[] _MF_lb37 = _MF_LCDATA._MF_LINK_NATTGT;
                int _MF_lo38 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint _MF_ulxt39 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0,
                  4) + 1) - 1);
                _MF_utmp15 = ((int)(_MF_ulxt39 + _MF_ulxt39));
                National.MoveNatToNat(_MF_lb35, _MF_lo36, _MF_lb37, _MF_lo38 +
                  _MF_utmp15, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // Flag 3021 adds the four-character literal at offset 11 (8 bytes) and advances the
            // cursor by 4.
            if (_MF_LCDATA._MF_LCBLOCK[3021] != 0)
            {
                byte[] _MF_lb40 = _MF_LITBLOCK;
                int _MF_lo41 = 11;
                byte[] _MF_lb42 = _MF_LCDATA._MF_LINK_NATTGT;
                int _MF_lo43 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint _MF_ulxt44 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0,
                  4) + 1) - 1);
                _MF_utmp15 = ((int)(_MF_ulxt44 + _MF_ulxt44));
                National.MoveNatToNat(_MF_lb40, _MF_lo41, _MF_lb42, _MF_lo43 +
                  _MF_utmp15, 8, 8, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + 4)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            // _MF_PERFORM_169780_49 sets byte 3025 to 1 when am is nonzero and the first byte at
            // _MF_LCBLOCK 3048 passes Display.IsNumericAlpha. In that case the literal at 19
            // precedes that field.
            byte _MF_goto_local_0 = _MF_LCDATA._MF_LCBLOCK[3025];
            if (_MF_goto_local_0 == 1)
            {
                byte[] _MF_lb45 = _MF_LITBLOCK;
                int _MF_lo46 = 19;
                byte[] _MF_lb47 = _MF_LCDATA._MF_LINK_NATTGT;
                int _MF_lo48 = _MF_LCDATA._MF_LNKO_NATTGT;
                uint _MF_ulxt49 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0,
                  4) + 1) - 1);
                _MF_utmp15 = ((int)(_MF_ulxt49 + _MF_ulxt49));
                National.MoveNatToNat(_MF_lb45, _MF_lo46, _MF_lb47, _MF_lo48 +
                  _MF_utmp15, 2, 2, false);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
            }
            byte[] _MF_lb50 = _MF_LCDATA._MF_LCBLOCK;
            int _MF_lo51 = 3048;
            byte[] _MF_lb52 = _MF_LCDATA._MF_LINK_NATTGT;
            int _MF_lo53 = _MF_LCDATA._MF_LNKO_NATTGT;
            uint _MF_ulxt54 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4
              ) + 1) - 1);
            _MF_utmp15 = ((int)(_MF_ulxt54 + _MF_ulxt54));
            uint _MF_ulxt55 = _MF_LCDATA.am;
            int _MF_ires56 = ((int)(_MF_ulxt55 + _MF_ulxt55));
            // The field at _MF_LCBLOCK 3048 is written on every call, from a 128-byte source into
            // am*2 target bytes, and the cursor advances by am. With am equal to 0 the target span
            // is zero bytes and the cursor stays put.
            National.MoveAlphaToNat(_MF_lb50, _MF_lo51, _MF_lb52, _MF_lo53 +
              _MF_utmp15, 128, _MF_ires56, false, this);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
            _MF_TLBLOCK, 0, 4) + _MF_LCDATA.am)), _MF_LCDATA._MF_TLBLOCK, 0);
            // Runs only when byte 8 is set and the count at 24 or at 26 is nonzero. It writes a
            // six-character literal, then the same either-or field with the literal at 174 first,
            // then a two-character literal, then the field for count 24 or 26, and finally the
            // literal at 88.
            if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
            {
                if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) != 0 || Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 26, 2) != 0)
                {
                    byte[] _MF_lb57 = _MF_LITBLOCK;
                    int _MF_lo58 = 176;
                    byte[] _MF_lb59 = _MF_LCDATA._MF_LINK_NATTGT;
                    int _MF_lo60 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint _MF_ulxt61 = ((Comp5.Load32bitU(_MF_LCDATA.
                      _MF_TLBLOCK, 0, 4) + 1) - 1);
                    _MF_utmp15 = ((int)(_MF_ulxt61 + _MF_ulxt61));
                    National.MoveNatToNat(_MF_lb57, _MF_lo58, _MF_lb59, _MF_lo60
                      + _MF_utmp15, 12, 12, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                    _MF_TLBLOCK, 0, 4) + 6)), _MF_LCDATA._MF_TLBLOCK, 0);
                    _MF_CONDTEMP = true;
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 28, 2) != 0)
                    {
                        byte[] _MF_lb62 = _MF_LITBLOCK;
                        int _MF_lo63 = 174;
                        byte[] _MF_lb64 = _MF_LCDATA._MF_LINK_NATTGT;
                        int _MF_lo65 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint _MF_ulxt66 = ((Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 0, 4) + 1) - 1);
                        _MF_utmp15 = ((int)(_MF_ulxt66 + _MF_ulxt66));
                        National.MoveNatToNat(_MF_lb62, _MF_lo63, _MF_lb64,
                          _MF_lo65 + _MF_utmp15, 2, 2, false);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                        byte[] _MF_lb67 = _MF_LCDATA._MF_TLBLOCK;
                        int _MF_lo68 = 3032;
                        byte[] _MF_lb69 = _MF_LCDATA._MF_LINK_NATTGT;
                        int _MF_lo70 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint _MF_ulxt71 = ((Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 0, 4) + 1) - 1);
                        _MF_utmp15 = ((int)(_MF_ulxt71 + _MF_ulxt71));
                        uint _MF_ulxt72 = Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 28, 2);
                        int _MF_ires73 = ((int)(_MF_ulxt72 + _MF_ulxt72));
                        National.MoveAlphaToNat(_MF_lb67, _MF_lo68, _MF_lb69,
                          _MF_lo70 + _MF_utmp15, 1000, _MF_ires73, false, this);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 28, 2))), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    else
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 30, 2) != 0)
                    {
                        byte[] _MF_lb74 = _MF_LITBLOCK;
                        int _MF_lo75 = 174;
                        byte[] _MF_lb76 = _MF_LCDATA._MF_LINK_NATTGT;
                        int _MF_lo77 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint _MF_ulxt78 = ((Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 0, 4) + 1) - 1);
                        _MF_utmp15 = ((int)(_MF_ulxt78 + _MF_ulxt78));
                        National.MoveNatToNat(_MF_lb74, _MF_lo75, _MF_lb76,
                          _MF_lo77 + _MF_utmp15, 2, 2, false);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                        byte[] _MF_lb79 = _MF_LCDATA._MF_TLBLOCK;
                        int _MF_lo80 = 4032;
                        byte[] _MF_lb81 = _MF_LCDATA._MF_LINK_NATTGT;
                        int _MF_lo82 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint _MF_ulxt83 = ((Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 0, 4) + 1) - 1);
                        _MF_utmp15 = ((int)(_MF_ulxt83 + _MF_ulxt83));
                        uint _MF_ulxt84 = Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 30, 2);
                        int _MF_ires85 = ((int)(_MF_ulxt84 + _MF_ulxt84));
                        National.MoveNatToNat(_MF_lb79, _MF_lo80, _MF_lb81,
                          _MF_lo82 + _MF_utmp15, 2000, _MF_ires85, false);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 30, 2))), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    byte[] _MF_lb86 = _MF_LITBLOCK;
                    int _MF_lo87 = 21;
                    byte[] _MF_lb88 = _MF_LCDATA._MF_LINK_NATTGT;
                    int _MF_lo89 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint _MF_ulxt90 = ((Comp5.Load32bitU(_MF_LCDATA.
                      _MF_TLBLOCK, 0, 4) + 1) - 1);
                    _MF_utmp15 = ((int)(_MF_ulxt90 + _MF_ulxt90));
                    National.MoveNatToNat(_MF_lb86, _MF_lo87, _MF_lb88, _MF_lo89
                      + _MF_utmp15, 4, 4, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                    _MF_TLBLOCK, 0, 4) + 2)), _MF_LCDATA._MF_TLBLOCK, 0);
                    // Count 24 takes precedence. When it is zero, the outer test guarantees that
                    // count 26 is nonzero, so the else branch always copies at least one
                    // character.
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 24, 2) != 0)
                    {
                        byte[] _MF_lb91 = _MF_LCDATA._MF_TLBLOCK;
                        int _MF_lo92 = 32;
                        byte[] _MF_lb93 = _MF_LCDATA._MF_LINK_NATTGT;
                        int _MF_lo94 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint _MF_ulxt95 = ((Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 0, 4) + 1) - 1);
                        _MF_utmp15 = ((int)(_MF_ulxt95 + _MF_ulxt95));
                        uint _MF_ulxt96 = Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 24, 2);
                        int _MF_ires97 = ((int)(_MF_ulxt96 + _MF_ulxt96));
                        National.MoveAlphaToNat(_MF_lb91, _MF_lo92, _MF_lb93,
                          _MF_lo94 + _MF_utmp15, 1000, _MF_ires97, false, this);
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 24, 2))), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    else
                    {
                        byte[] _MF_lb98 = _MF_LCDATA._MF_TLBLOCK;
                        int _MF_lo99 = 1032;
                        uint _MF_ulxt100 = Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 26, 2);
                        _MF_utmp15 = ((int)(_MF_ulxt100 + _MF_ulxt100));
                        byte[] _MF_lb101 = _MF_LCDATA._MF_LINK_NATTGT;
                        int _MF_lo102 = _MF_LCDATA._MF_LNKO_NATTGT;
                        uint _MF_ulxt103 = ((Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 0, 4) + 1) - 1);
                        int _MF_ires104 = ((int)(_MF_ulxt103 + _MF_ulxt103));
                        uint _MF_ulxt105 = Comp5.Load32bitU(_MF_LCDATA.
                          _MF_TLBLOCK, 26, 2);
                        int _MF_itmp106 = ((int)(_MF_ulxt105 + _MF_ulxt105));
                        // Both lengths here are count*2 bytes, so a count of 4 copies 8 bytes from
                        // 1032 and advances the cursor by 4.
                        National.MoveNatToNat(_MF_lb98, _MF_lo99, _MF_lb101,
                          _MF_lo102 + _MF_ires104, _MF_utmp15, _MF_itmp106, false
                          );
                        Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 0, 4) + Comp5.Load32bitU(_MF_LCDATA.
                        _MF_TLBLOCK, 26, 2))), _MF_LCDATA._MF_TLBLOCK, 0);
                    }
                    byte[] _MF_lb107 = _MF_LITBLOCK;
                    int _MF_lo108 = 88;
                    byte[] _MF_lb109 = _MF_LCDATA._MF_LINK_NATTGT;
                    int _MF_lo110 = _MF_LCDATA._MF_LNKO_NATTGT;
                    uint _MF_ulxt111 = ((Comp5.Load32bitU(_MF_LCDATA.
                      _MF_TLBLOCK, 0, 4) + 1) - 1);
                    _MF_utmp15 = ((int)(_MF_ulxt111 + _MF_ulxt111));
                    National.MoveNatToNat(_MF_lb107, _MF_lo108, _MF_lb109,
                      _MF_lo110 + _MF_utmp15, 2, 2, false);
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
                    _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
                }
            }
            // The one-character literal at 25 closes the output on every call, after all optional
            // parts.
            byte[] _MF_lb112 = _MF_LITBLOCK;
            int _MF_lo113 = 25;
            byte[] _MF_lb114 = _MF_LCDATA._MF_LINK_NATTGT;
            int _MF_lo115 = _MF_LCDATA._MF_LNKO_NATTGT;
            uint _MF_ulxt116 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4
              ) + 1) - 1);
            _MF_utmp15 = ((int)(_MF_ulxt116 + _MF_ulxt116));
            National.MoveNatToNat(_MF_lb112, _MF_lo113, _MF_lb114, _MF_lo115 +
              _MF_utmp15, 2, 2, false);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
            _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 0);
        }
        /// <summary>
        /// Appends the two-character literal at _MF_LITBLOCK 188 (4 bytes) at the cursor and
        /// advances the cursor by 2. _MF_PERFORM_169780_49 calls it only after
        /// _MF_PERFORM_169780_31 or _37, so it lands at whatever cursor that call leaves.
        /// </summary>
        [SpecialName]
        void
            _MF_PERFORM_169780_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_lb0 = _MF_WSBLOCK;
            byte[] _MF_lb117 = _MF_LITBLOCK;
            int _MF_lo118 = 188;
            byte[] _MF_lb119 = _MF_LCDATA._MF_LINK_NATTGT;
            int _MF_lo120 = _MF_LCDATA._MF_LNKO_NATTGT;
            uint _MF_ulxt121 = ((Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4
              ) + 1) - 1);
            int _MF_utmp15 = ((int)(_MF_ulxt121 + _MF_ulxt121));
            National.MoveNatToNat(_MF_lb117, _MF_lo118, _MF_lb119, _MF_lo120 +
              _MF_utmp15, 4, 4, false);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LCDATA.
            _MF_TLBLOCK, 0, 4) + 2)), _MF_LCDATA._MF_TLBLOCK, 0);
        }
        /// <summary>
        /// Runs one step in a fixed order: it reads ar, sets flag 3025, stores the scan bound, then
        /// picks a sequence by whether g, then j, is non-null, and ends with _MF_PERFORM_169780_20.
        /// _MF_PERFORM_169780_30 and _MF_PERFORM_169780_22 can stop it early. Every return
        /// statement yields true, so the result does not distinguish an early stop from a full run.
        /// </summary>
        [SpecialName]
        bool
            _MF_PERFORM_169780_49(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_lb0 = _MF_WSBLOCK;
            // The bytes ai[aj] to ai[aj+3] are combined most significant first; the bytes 00 00 01
            // 02 give an ar of 258.
            _MF_LCDATA.ar = ((uint)(_MF_LCDATA.ai[_MF_LCDATA.aj] << 24 | 
              _MF_LCDATA.ai[_MF_LCDATA.aj + 1] << 16 | _MF_LCDATA.ai[_MF_LCDATA.
              aj + 2] << 8 | _MF_LCDATA.ai[_MF_LCDATA.aj + 3]));
            _MF_PERFORM_169780_0(ref _MF_LCDATA);
            // Only the first byte at 3048 is tested, and the test is skipped when am is 0. The
            // flag it sets makes _MF_PERFORM_169780_34 write the literal at 19.
            if (_MF_LCDATA.am != 0 && Display.IsNumericAlpha(_MF_LCDATA.
                _MF_LCBLOCK, 3048, 1))
            {
                _MF_LCDATA._MF_LCBLOCK[3025] = 1;
            }
            _MF_PERFORM_169780_1(ref _MF_LCDATA);
            // Converts a byte length to a count of two-byte characters; an odd length drops its
            // last byte, so 201 gives 100.
            _MF_LCDATA.an = ((uint)(_MF_LCDATA._MF_LNKL_NATTGT)) / 2;
            if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
            {
                // Because of &&, _MF_PERFORM_169780_30 is called only when flag 3028 is set. If it
                // returns true, the method stops before the bound below is stored.
                if (_MF_LCDATA._MF_LCBLOCK[3028] != 0 && 
                  _MF_PERFORM_169780_30(ref _MF_LCDATA)) return true;
                // Stores cursor+1, the 1-based position of the next unit, as a 16-bit value at
                // offset 16. _MF_PERFORM_169780_24 stops its backward scan there, and a cursor of
                // 65535 or more is cut to 16 bits.
                Comp5.Store16bit(((short)(Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 0, 4) + 1)), _MF_LCDATA._MF_TLBLOCK, 16);
            }
            if (_MF_LCDATA.g != null)
            {
                // ak takes i unchanged here, while the j branch halves l (40 gives 20). al starts
                // equal to ak in all three branches.
                _MF_LCDATA.ak = ((uint)(_MF_LCDATA.i));
                _MF_LCDATA.al = _MF_LCDATA.ak;
                _MF_PERFORM_169780_6(ref _MF_LCDATA);
                if (_MF_LCDATA._MF_LCBLOCK[3022] != 0)
                {
                    if (_MF_LCDATA._MF_LCBLOCK[3024] == 0)
                    {
                        _MF_PERFORM_169780_7(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169780_8(ref _MF_LCDATA);
                    }
                }
                _MF_PERFORM_169780_26(ref _MF_LCDATA);
                if (_MF_PERFORM_169780_22(ref _MF_LCDATA)) return true;
                // The short form is used only when flag 3026 is set and byte 8 is clear. Otherwise
                // _MF_PERFORM_169780_34 runs before the body call and _35 after it.
                if (_MF_LCDATA._MF_LCBLOCK[3026] != 0 && _MF_LCDATA._MF_TLBLOCK[
                  8] == 0)
                {
                    // With am equal to 0 or flag 3027 set, only _31 runs. Otherwise _32 runs
                    // before it and _33 after it.
                    if (_MF_LCDATA.am == 0 || _MF_LCDATA._MF_LCBLOCK[3027] != 
                          0)
                    {
                        _MF_PERFORM_169780_31(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169780_32(ref _MF_LCDATA);
                        _MF_PERFORM_169780_31(ref _MF_LCDATA);
                        _MF_PERFORM_169780_33(ref _MF_LCDATA);
                    }
                }
                else
                {
                    _MF_PERFORM_169780_34(ref _MF_LCDATA);
                    _MF_PERFORM_169780_31(ref _MF_LCDATA);
                    _MF_PERFORM_169780_35(ref _MF_LCDATA);
                }
            }
            else
            if (_MF_LCDATA.j != null)
            {
                _MF_LCDATA.ak = ((uint)(_MF_LCDATA.l)) / 2;
                _MF_LCDATA.al = _MF_LCDATA.ak;
                _MF_PERFORM_169780_13(ref _MF_LCDATA);
                // Unlike the g branch, there is no alternative step here: _14 runs only when 3022
                // is set and 3024 is clear.
                if (_MF_LCDATA._MF_LCBLOCK[3022] != 0 && _MF_LCDATA._MF_LCBLOCK[
                  3024] == 0)
                {
                    _MF_PERFORM_169780_14(ref _MF_LCDATA);
                }
                _MF_PERFORM_169780_36(ref _MF_LCDATA);
                if (_MF_PERFORM_169780_22(ref _MF_LCDATA)) return true;
                if (_MF_LCDATA._MF_LCBLOCK[3026] != 0 && _MF_LCDATA._MF_TLBLOCK[
                  8] == 0)
                {
                    if (_MF_LCDATA.am == 0 || _MF_LCDATA._MF_LCBLOCK[3027] != 
                          0)
                    {
                        _MF_PERFORM_169780_37(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_169780_32(ref _MF_LCDATA);
                        _MF_PERFORM_169780_37(ref _MF_LCDATA);
                        _MF_PERFORM_169780_33(ref _MF_LCDATA);
                    }
                }
                else
                {
                    _MF_PERFORM_169780_34(ref _MF_LCDATA);
                    _MF_PERFORM_169780_37(ref _MF_LCDATA);
                    _MF_PERFORM_169780_35(ref _MF_LCDATA);
                }
            }
            else
            {
                // With neither g nor j set, ak and al are 0 and _22 may stop the step. Flag 3029
                // then picks either the pair _35 and _38 or _MF_PERFORM_169780_34 alone.
                _MF_LCDATA.ak = 0;
                _MF_LCDATA.al = _MF_LCDATA.ak;
                if (_MF_PERFORM_169780_22(ref _MF_LCDATA)) return true;
                if (_MF_LCDATA._MF_LCBLOCK[3029] != 0)
                {
                    // Saves the cursor before _35 runs. _MF_PERFORM_169780_24 reads TE_0002A7ED as
                    // a 1-based position in _MF_LINK_TGT.
                    _MF_LCDATA.TE_0002A7ED = Comp5.Load32bitU(_MF_LCDATA.
                    _MF_TLBLOCK, 0, 4);
                    _MF_PERFORM_169780_35(ref _MF_LCDATA);
                    _MF_PERFORM_169780_38(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_169780_34(ref _MF_LCDATA);
                }
            }
            _MF_PERFORM_169780_20(ref _MF_LCDATA);
            return true;
        }
        /// <summary>
        /// Works on the byte buffer _MF_LINK_TGT from _MF_LNKO_TGT, where position p is index p-1.
        /// The byte at TE_0002A7ED must be 62; the method copies the bytes from TE+3 up to the
        /// cursor into _MF_LCBLOCK, scans back for byte 60, and checks that the bytes after it
        /// match the copy. If the matched bytes reach exactly to TE and flag 3033 is clear, it
        /// fills from the 60 to the cursor and rewinds the cursor. Every other path returns without
        /// touching _MF_LINK_TGT or the cursor.
        /// </summary>
        [SpecialName]
        void
            _MF_PERFORM_169780_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_lb0 = _MF_WSBLOCK;
            byte[] _MF_lb122 = _MF_LCDATA._MF_LINK_TGT;
            int _MF_lo123 = _MF_LCDATA._MF_LNKO_TGT;
            int _MF_utmp15 = ((int)(_MF_LCDATA.TE_0002A7ED - 1));
            if (_MF_lb122[_MF_lo123 + _MF_utmp15] != 62)
            {
                return;
            }
            // ao spans position TE+3 to cursor-1; TE 10 and cursor 20 give 7, covering positions
            // 13 to 19. The cursor is expected to be at least TE+3, since a smaller one wraps the
            // unsigned difference before the 16-bit cut.
            _MF_LCDATA.ao = ((ushort)(Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK,
              0, 4) - _MF_LCDATA.TE_0002A7ED - 3));
            byte[] _MF_lb124 = _MF_LCDATA._MF_LINK_TGT;
            int _MF_lo125 = _MF_LCDATA._MF_LNKO_TGT;
            _MF_utmp15 = ((int)(_MF_LCDATA.TE_0002A7ED + 3 - 1));
            int _MF_ires126 = _MF_LCDATA.ao;
            int _MF_ires127 = _MF_lo125 + _MF_utmp15;
            byte[] _MF_lb128 = _MF_LCDATA._MF_LCBLOCK;
            int _MF_lo129 = 0;
            int _MF_itmp130 = _MF_LCDATA.ao;
            // Overwrites the first ao bytes of _MF_LCBLOCK with that span, so it can be compared
            // with the bytes after the 60 found below.
            Alphanumeric.MoveAlphaToAlpha(_MF_lb124, _MF_ires127, 
              _MF_lb128, _MF_lo129, _MF_ires126, _MF_itmp130);
            _MF_LCDATA.TS_0002A84E = _MF_LCDATA.TE_0002A7ED;
            // The scan starts at TE itself. TE holds 62, so unless TE already equals the bound,
            // the first pass only steps back.
            for ( ;  ;  )
            {
                // The bound is tested before the byte, so a 60 lying exactly at the bound position
                // is never found and the method returns.
                if (_MF_LCDATA.TS_0002A84E == Comp5.Load32bitU(_MF_LCDATA.
                _MF_TLBLOCK, 16, 2)) break;
                byte[] _MF_lb131 = _MF_LCDATA._MF_LINK_TGT;
                int _MF_lo132 = _MF_LCDATA._MF_LNKO_TGT;
                _MF_utmp15 = ((int)(_MF_LCDATA.TS_0002A84E - 1));
                if (_MF_lb131[_MF_lo132 + _MF_utmp15] == 60) break;
                // Adding unchecked (uint)-1 decrements TS by one. The bound test stops it,
                // provided TS starts at or above the bound.
                _MF_LCDATA.TS_0002A84E = _MF_LCDATA.TS_0002A84E + unchecked((uint)(-1));
            }
            if (_MF_LCDATA.TS_0002A84E == Comp5.Load32bitU(_MF_LCDATA.
                  _MF_TLBLOCK, 16, 2))
            {
                return;
            }
            byte[] _MF_lb133 = _MF_LCDATA._MF_LINK_TGT;
            int _MF_lo134 = _MF_LCDATA._MF_LNKO_TGT;
            _MF_utmp15 = ((int)(_MF_LCDATA.TS_0002A84E + 1 - 1));
            _MF_ires126 = _MF_LCDATA.ao;
            int _MF_ires135 = _MF_lo134 + _MF_utmp15;
            byte[] _MF_lb136 = _MF_LCDATA._MF_LCBLOCK;
            int _MF_lo137 = 0;
            int _MF_itmp138 = _MF_LCDATA.ao;
            // Compares the ao bytes from position TS+1 with the copy; any difference ends the
            // method.
            int _MF_itmp139 = Alphanumeric.CompareAlphaToAlpha(_MF_lb133, 
              _MF_ires135, _MF_lb136, _MF_lo137, _MF_ires126, _MF_itmp138);
            if (_MF_itmp139 != 0)
            {
                return;
            }
            // C1 is the position right after the matched bytes, so TS 5 and ao 4 give 10. The tail
            // is cleared only if that position holds 62, equals TE, and flag 3033 is clear, which
            // means the 60 and the 62 enclose exactly the matched bytes.
            _MF_LCDATA.C1_0002A8AF = _MF_LCDATA.TS_0002A84E + _MF_LCDATA.ao + 1;
            byte[] _MF_lb140 = _MF_LCDATA._MF_LINK_TGT;
            int _MF_lo141 = _MF_LCDATA._MF_LNKO_TGT;
            _MF_utmp15 = ((int)(_MF_LCDATA.C1_0002A8AF - 1));
            if (_MF_lb140[_MF_lo141 + _MF_utmp15] == 62 && _MF_LCDATA.C1_0002A8AF ==
                  _MF_LCDATA.TE_0002A7ED && _MF_LCDATA._MF_LCBLOCK[3033] == 0)
            {
                // Flag 3030 chooses fill byte 64, otherwise 32. The count cursor-TS+1 covers
                // positions TS through the cursor, so TS 5 with cursor 17 fills 13 bytes.
                if (_MF_LCDATA._MF_LCBLOCK[3030] != 0)
                {
                    byte[] _MF_lb142 = _MF_LCDATA._MF_LINK_TGT;
                    int _MF_lo143 = _MF_LCDATA._MF_LNKO_TGT;
                    _MF_utmp15 = ((int)(_MF_LCDATA.TS_0002A84E - 1));
                    _MF_ires126 = ((int)(Comp5.Load32bitU(_MF_LCDATA.
                      _MF_TLBLOCK, 0, 4) - _MF_LCDATA.TS_0002A84E + 1));
                    Alphanumeric.InitBlock(_MF_lb142, _MF_lo143 + _MF_utmp15, 
                      (byte)(64), _MF_ires126);
                }
                else
                {
                    byte[] _MF_lb144 = _MF_LCDATA._MF_LINK_TGT;
                    int _MF_lo145 = _MF_LCDATA._MF_LNKO_TGT;
                    _MF_utmp15 = ((int)(_MF_LCDATA.TS_0002A84E - 1));
                    _MF_ires126 = ((int)(Comp5.Load32bitU(_MF_LCDATA.
                      _MF_TLBLOCK, 0, 4) - _MF_LCDATA.TS_0002A84E + 1));
                    Alphanumeric.InitBlock(_MF_lb144, _MF_lo145 + _MF_utmp15, 
                      (byte)(32), _MF_ires126);
                }
                // Sets the cursor to TS-1, so the next write lands where the 60 stood; TS 5 gives
                // a cursor of 4.
                Comp5.Store32bit((int)(_MF_LCDATA.TS_0002A84E - 1), _MF_LCDATA.
                  _MF_TLBLOCK, 0);
            }
        }
    }
}
