/*
 * Tears down one 368-byte entry of the table held in ajd from offset aje. The entry is picked by
 * the 1-based index stored as a 32-bit value at local offset 388, so that index must be set before
 * any of these routines run. _37 drives the sequence: _83 handles the address at entry offset 8,
 * _84 handles the addresses at offsets 16 and 33 (calling _189 to update the linked record reached
 * through offset 16 when entry byte 85 is zero), and only then is the entry zeroed. Local offset
 * 14050 is the shared slot through which each address is handed to _107 and to _189. _38, reached
 * only through _24, is a separate path that works on the record at ahx/ahy.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;

#pragma warning disable 626, 3009, 108, 1591
#nullable disable
namespace QuabeVex.COBOL.FileHandler
{
    #region Class GARDELIO
    public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
    {
        #region Methods

        /// <summary>
        /// Runs _39 first, then up to three conditional steps whose tests read working storage and
        /// the ahx record, so their result depends on what _39 left there.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_38(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            this._MF_PERFORM_346_39(ref _MF_LCDATA);
            // Taken when the unsigned 32-bit working-storage value at offset 44 is 0 or 1.
            if (1 >= Comp5.Load32bitU(_MF_WS, 44, 4))
            {
                // The 2 bytes at local 368 are saved to 14416 and a 4-byte literal is placed at
                // 14296 before _40 runs, so _40 sees both.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LCDATA._MF_LCBLOCK, 14416, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14296, _MF_LITBLOCK, 0, 4);
                this._MF_PERFORM_346_40(ref _MF_LCDATA);
            }
            // Requires bit value 2 set and bit value 4 clear in working-storage byte 3417; any
            // other combination skips _22.
            if ((_MF_WS[3417] & 2) != 0 && (_MF_WS[3417] & 4) == 0)
            {
                this._MF_PERFORM_346_22(ref _MF_LCDATA);
            }
            // Either the high bit of ahx byte 7 (value 128 or more) or a match of local 368
            // against the literal at 600 sends control to _41; otherwise the 2-byte literal at 715
            // is written over the first two bytes of the ahx record.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] >= 128 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 600, 2) == 0)
            {
                this._MF_PERFORM_346_41(ref _MF_LCDATA);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 715, 2);
            }
        }


        /// <summary>
        /// Has no logic of its own and simply delegates to _38.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            this._MF_PERFORM_346_38(ref _MF_LCDATA);
        }


        /// <summary>
        /// Expects local 14050 to hold the address of the linked record, as loaded by _84 from
        /// entry offset 16 just before the call.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_189(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // The resolved bytes and index are kept in the local block so that every later access
            // in this method goes through the same linked record.
            Reference _MF_REF305 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), 0, this);
            _MF_LCDATA._MF_LINK_JSEB = _MF_REF305.Bytes;
            _MF_LCDATA._MF_LNKO_JSEB = _MF_REF305.Index;
            // The 16 bytes at linked offset 204 are saved here and written back after the next two
            // _42 calls, so those calls cannot leave a change in that field.
            Buffer.BlockCopy(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 204, _MF_LCDATA._MF_LCBLOCK, 1488, 16);
            // Each _42 call in this method is preceded by storing a different number at local
            // offset 400; _42 is always called with that slot just set.
            Comp5.Store32bit(13, _MF_LCDATA._MF_LCBLOCK, 400);
            this._MF_PERFORM_346_42(ref _MF_LCDATA);
            // Copies the first 8 bytes of the current entry into linked offset 16; this is the
            // same 8-byte field trimmed and used as a dictionary key further down.
            Buffer.BlockCopy(_MF_LCDATA.ajd, _MF_LCDATA.aje + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, 8);
            Comp5.Store32bit(5, _MF_LCDATA._MF_LCBLOCK, 400);
            this._MF_PERFORM_346_42(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1488, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 204, 16);
            // Decrements the 16-bit count at linked offset 152 by one; the two checks below act on
            // the new value.
            Comp5.Store16bit((short)(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 152, 2) - 1), _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 152);
            Comp5.Store32bit(12, _MF_LCDATA._MF_LCBLOCK, 400);
            this._MF_PERFORM_346_42(ref _MF_LCDATA);
            Comp5.Store32bit(13, _MF_LCDATA._MF_LCBLOCK, 400);
            this._MF_PERFORM_346_42(ref _MF_LCDATA);
            // Takes the 2-byte field at entry offset 80, for example at aje + 816 when the index
            // at 388 is 3 ((3 - 1) * 368 + 80).
            Buffer.BlockCopy(_MF_LCDATA.ajd, _MF_LCDATA.aje + 80 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, _MF_LCDATA._MF_LCBLOCK, 376, 2);
            // Sets the byte at linked offset 81 from the entry's 2-byte field: five literals give
            // 114, four give 117, one gives 100, and 97 is the fallback when none match.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 61, 2) == 0 ||
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 604, 2) == 0 ||
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 606, 2) == 0 ||
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 600, 2) == 0 ||
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 578, 2) == 0)
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 81] = 114;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 490, 2) == 0 ||
                     Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 656, 2) == 0 ||
                     Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 658, 2) == 0 ||
                     Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 660, 2) == 0)
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 81] = 117;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 376, _MF_LITBLOCK, 275, 2) == 0)
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 81] = 100;
            }
            else
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 81] = 97;
            }
            byte[] _MF_N341 = new byte[4];
            int _MF_O336 = _MF_LCDATA.aje + 80 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368;
            // Reads the same field at offset 80 as a big-endian unsigned 16-bit number, e.g. bytes
            // 0x01 0x2C give 300, and keeps only its last four decimal digits in the temporary
            // buffer.
            uint _MF_V336 = (uint)((_MF_LCDATA.ajd[_MF_O336] << 8) + _MF_LCDATA.ajd[_MF_O336 + 1]);
            Display.Store32bitUU(_MF_V336 % 10000, _MF_N341, 0, 4);
            // Bit 0x40 at linked offset 141 is OR-ed in, so the other bits of that byte are kept.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_N341, 0, _MF_LITBLOCK, 490, 4, 2) == 0 && (_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 141] & 0x40) != 0x40)
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 141] = (byte)(_MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 141] | 0x40);
            }
            // While the decremented count is still positive, only code 69 is performed; a negative
            // count runs neither this step nor the next.
            if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 152, 2) > 0)
            {
                Comp5.Store32bit(69, _MF_LCDATA._MF_LCBLOCK, 400);
                this._MF_PERFORM_346_42(ref _MF_LCDATA);
            }
            // When the count has just reached zero, code 33 is performed, and if the ahx record
            // starts with the literal at 717 the 32-bit value 14599 is first stored at linked
            // offset 248.
            if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 152, 2) == 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 717, 2) == 0)
                {
                    Comp5.Store32bit(14599, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 248);
                }
                Comp5.Store32bit(33, _MF_LCDATA._MF_LCBLOCK, 400);
                this._MF_PERFORM_346_42(ref _MF_LCDATA);
            }
            // When le is null the key removal below is skipped entirely.
            if (le != null)
            {
                Comp5.Store32bit(8, _MF_LCDATA._MF_LCBLOCK, 44);
                // Trims trailing bytes of value 32 or less from the 8-byte field at linked offset
                // 16 by counting down from 8 in local offset 44; e.g. a name followed by six
                // spaces leaves the count at 2.
                while (true)
                {
                    if (_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + 16) + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - 1)] > 32 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) < 1)
                    {
                        break;
                    }
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + -1, _MF_LCDATA._MF_LCBLOCK, 44);
                }
                // An all-blank field leaves the count at 0, and then no lookup is made.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) > 0)
                {
                    ld = Helper.MoveAlphaToString(_MF_LCDATA._MF_LINK_JSEB, (_MF_LCDATA._MF_LNKO_JSEB + 16), (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4), this);
                    System.Collections.Generic.IDictionary<string, QuabeVex.COBOL.FileHandler.INOUTDD> _MF_VAR372 = le;
                    string _MF_VAR373 = ld;
                    QuabeVex.COBOL.FileHandler.INOUTDD _MF_VAR374 = _MF_LCDATA.INODD;
                    // TryGetValue overwrites INODD with null on a miss, so the saved previous
                    // value is put back.
                    if (!_MF_VAR372.TryGetValue(_MF_VAR373, out _MF_LCDATA.INODD))
                    {
                        _MF_LCDATA.INODD = _MF_VAR374;
                    }
                    else
                    {
                        // On a hit the found object gets REMOVEDDENTRY with the same key (when not
                        // null) and the key is then removed from le, so a second call with the
                        // same name finds nothing.
                        if (_MF_LCDATA.INODD != null) _MF_LCDATA.INODD.REMOVEDDENTRY(ld);
                        le.Remove(ld);
                    }
                }
            }
        }


        /// <summary>
        /// Loads the address at entry offset 16 into the shared slot at 14050 before anything else,
        /// because both _189 and _107 work through that slot.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_84(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 16 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
            // The linked-record update in _189 runs only for entries whose byte 85 is zero.
            if (_MF_LCDATA.ajd[_MF_LCDATA.aje + 85 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] == 0)
            {
                this._MF_PERFORM_346_189(ref _MF_LCDATA);
            }
            this._MF_PERFORM_346_107(ref _MF_LCDATA);
            // A second address at entry offset 33 is processed only when ml is nonzero and the
            // address itself is nonzero.
            if (ml != 0 && Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 33 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 33 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
                this._MF_PERFORM_346_107(ref _MF_LCDATA);
                // Zeroing offset 33 afterwards keeps a later pass over the same entry from
                // handling that address twice.
                Comp5.Store64bit(0, _MF_LCDATA.ajd, _MF_LCDATA.aje + 33 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368);
            }
        }


        /// <summary>
        /// Copies the 8-byte value at local 14104 into the ahx record at offset 160 when ahx byte 4
        /// equals 1, and at offset 63 otherwise.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_108(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] != 1)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14104, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 63);
            }
            else
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14104, 8), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 160);
            }
        }


        /// <summary>
        /// Handles the address at entry offset 8, which _37 checks is nonzero before calling this
        /// method.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_83(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // Nothing is handed to the runtime unless md is nonzero and entry byte 82 is nonzero.
            if (md != 0 && _MF_LCDATA.ajd[_MF_LCDATA.aje + 82 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 8 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
                if (md != 0)
                {
                    if (_MF_LCDATA.ajd[_MF_LCDATA.aje + 82 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] == 1)
                    {
                        // Entry byte 82 equal to 1 selects the 4-byte literal at 0 and a 4-byte
                        // result area at local 400; any other nonzero value selects the literal at
                        // 686 and an 8-byte area at local 404.
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 416, _MF_LITBLOCK, 0, 4);
                        int _MF_BOOL332;
                        {
                            _MF_BOOL332 = 0;
                            {byte[] _MF_VAR333 = _MF_LCDATA._MF_LCBLOCK;
                            // The 4 literal bytes at local 416 are combined big-endian into one
                            // integer before being passed with the address from 14050.
                            int _MF_VAR334 = Runtime.MfpmAPI.CBL_MF_GET_LINEAR((int)((((((uint)_MF_VAR333[416] << 8) + _MF_VAR333[417] << 8) + _MF_VAR333[418] << 8) + _MF_VAR333[419])), (IntPtr)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), new Reference(_MF_LCDATA._MF_LCBLOCK, 400, 4, 168345603));
                            byte[] _MF_BOLD = _MF_WS;
                            int _MF_INT = _MF_VAR334;
                            // Each runtime result is stored big-endian in working-storage bytes
                            // 15464 to 15467, lowest byte last.
                            _MF_BOLD[15467] = (byte)_MF_INT;_MF_BOLD[15466] = (byte)(_MF_INT >>= 8);_MF_BOLD[15465] = (byte)(_MF_INT >>= 8);_MF_BOLD[15464] = (byte)(_MF_INT >>= 8);}
                        }
                        if (_MF_BOOL332 != 0)
                        {
                            md = 0;
                        }
                        else
                        {
                            md = 1;
                            {_MF_BOOL332 = 0;
                            {byte[] _MF_VAR335 = _MF_LCDATA._MF_LCBLOCK;
                            int _MF_VAR336 = Runtime.MfpmAPI.CBL_MF_REMOVE_MEM(((((((uint)_MF_VAR335[416] << 8) + _MF_VAR335[417] << 8) + _MF_VAR335[418] << 8) + _MF_VAR335[419])), new Reference(_MF_LCDATA._MF_LCBLOCK, 400, 4, 168345603));
                            byte[] _MF_BOLD = _MF_WS;
                            int _MF_INT = _MF_VAR336;
                            _MF_BOLD[15467] = (byte)_MF_INT;_MF_BOLD[15466] = (byte)(_MF_INT >>= 8);_MF_BOLD[15465] = (byte)(_MF_INT >>= 8);_MF_BOLD[15464] = (byte)(_MF_INT >>= 8);}
                            }
                        }
                    }
                    else
                    {
                        // Same sequence as the branch above, differing only in the literal and in
                        // the result area at 404.
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 416, _MF_LITBLOCK, 686, 4);
                        int _MF_BOOL340;
                        {
                            _MF_BOOL340 = 0;
                            {byte[] _MF_VAR341 = _MF_LCDATA._MF_LCBLOCK;
                            int _MF_VAR342 = Runtime.MfpmAPI.CBL_MF_GET_LINEAR((int)((((((uint)_MF_VAR341[416] << 8) + _MF_VAR341[417] << 8) + _MF_VAR341[418] << 8) + _MF_VAR341[419])), (IntPtr)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), new Reference(_MF_LCDATA._MF_LCBLOCK, 404, 8, 169000967));
                            byte[] _MF_BOLD = _MF_WS;
                            int _MF_INT = _MF_VAR342;
                            _MF_BOLD[15467] = (byte)_MF_INT;_MF_BOLD[15466] = (byte)(_MF_INT >>= 8);_MF_BOLD[15465] = (byte)(_MF_INT >>= 8);_MF_BOLD[15464] = (byte)(_MF_INT >>= 8);}
                        }
                        if (_MF_BOOL340 != 0)
                        {
                            md = 0;
                        }
                        else
                        {
                            md = 1;
                            {_MF_BOOL340 = 0;
                            {byte[] _MF_VAR345 = _MF_LCDATA._MF_LCBLOCK;
                            int _MF_VAR346 = Runtime.MfpmAPI.CBL_MF_REMOVE_MEM(((((((uint)_MF_VAR345[416] << 8) + _MF_VAR345[417] << 8) + _MF_VAR345[418] << 8) + _MF_VAR345[419])), new Reference(_MF_LCDATA._MF_LCBLOCK, 404, 8, 169000967));
                            byte[] _MF_BOLD = _MF_WS;
                            int _MF_INT = _MF_VAR346;
                            _MF_BOLD[15467] = (byte)_MF_INT;_MF_BOLD[15466] = (byte)(_MF_INT >>= 8);_MF_BOLD[15465] = (byte)(_MF_INT >>= 8);_MF_BOLD[15464] = (byte)(_MF_INT >>= 8);}
                            }
                        }
                    }
                }
            }
            // Reloads entry offset 8 into 14050 unconditionally, so _107 gets that address whether
            // or not the runtime branch above ran.
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 8 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
            this._MF_PERFORM_346_107(ref _MF_LCDATA);
            // Clearing 14104 first means _108 writes a zero into the ahx record.
            Comp5.Store64bit(0, _MF_LCDATA._MF_LCBLOCK, 14104);
            this._MF_PERFORM_346_108(ref _MF_LCDATA);
        }


        /// <summary>
        /// Called with the index at local 388 already selecting the entry; the order matters
        /// because _83 and _84 read the entry's fields, which the last step erases.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_37(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WS = _MF_WSBLOCK;
            // A zero address at entry offset 8 skips _83 entirely.
            if (Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 8 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8) != 0)
            {
                this._MF_PERFORM_346_83(ref _MF_LCDATA);
            }
            // Entry byte 83 decides whether the addresses at offsets 16 and 33 are handled.
            if (_MF_LCDATA.ajd[_MF_LCDATA.aje + 83 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] != 0)
            {
                this._MF_PERFORM_346_84(ref _MF_LCDATA);
            }
            // ns is decremented only while above zero, so it never goes negative here.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ajd, _MF_LCDATA.aje + 76 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, _MF_LITBLOCK, 719, 2) == 0 && ns > 0)
            {
                ns--;
            }
            // Clears all 368 bytes of the entry to zero as the final step.
            Alphanumeric.InitBlock(_MF_LCDATA.ajd, _MF_LCDATA.aje + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 0, 368);
        }

        #endregion
    }
    #endregion
}
