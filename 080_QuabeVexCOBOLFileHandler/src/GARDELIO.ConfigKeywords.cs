/*
 * Copies values from the local block (_MF_LCDATA._MF_LCBLOCK) into fixed byte positions of the
 * shared working-storage array _MF_WSBLOCK, with one small method per target position. Most
 * methods first call _MF_PERFORM_346_87, _MF_PERFORM_346_90 or _MF_PERFORM_346_290. They then read
 * a result left in the local block: the byte at offset 74, or a 32-bit unsigned value at offset 24
 * or 44. Many store only when that result passes a method-specific check, so a rejected value
 * leaves the working byte as it was. Several compare text at local offset 3584 or 12032 with
 * literals in _MF_LITBLOCK, and _MF_PERFORM_346_292 finds a space-delimited token in that text for
 * _MF_PERFORM_346_254.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Calls _MF_PERFORM_346_90 and then copies local byte 74 into working byte 747, unless
        /// that byte is 255. With 255 the byte at 747 keeps its earlier value. Most methods below
        /// follow this shape and differ only in the target index.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_276(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            // The alias only shortens access. Arrays are reference types, so writes through it
            // change the shared _MF_WSBLOCK array itself.
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            // 255 is the value that means "store nothing". For example, a result of 1 is copied to
            // 747, while 255 leaves 747 unchanged.
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[747] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Same shape as _MF_PERFORM_346_276, aimed at byte 746. The targets do not follow the
        /// method numbers (for example, _273 writes 741 while _272 writes 743), so check the index,
        /// not the name, before changing one.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_275(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[746] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_274(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[745] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_273(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[741] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_272(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[743] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_271(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[742] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_270(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[740] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_269(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[737] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Calls _MF_PERFORM_346_87 and accepts the unsigned 32-bit value at local offset 24 only
        /// when it equals 4 or 8. For example, 8 stores byte 8 at working offset 736, while 6
        /// leaves that byte unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_268(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            // The value is loaded again for each test and for the store. These reads agree because
            // nothing writes offset 24 between them.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) == 4 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) == 8)
            {
                // The narrowing cast loses nothing here, since only 4 or 8 reach this line.
                _MF_WSBLOCKLB[736] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_267(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[726] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_266(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[725] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_265(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[724] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Unlike the byte-74 methods, this one always writes its target. It compares 4 bytes of
        /// local text at 3584 with the literal at 1264: equal sets working byte 693 to 0, and
        /// anything else sets it to 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_264(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            // Each caller of _MF_PERFORM_346_291 in this file sets the 32-bit field at offset 28
            // first: 3 here, 5 in _MF_PERFORM_346_290, and a computed end position in
            // _MF_PERFORM_346_292.
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 28);
            this._MF_PERFORM_346_291(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1264, 4, 4) == 0)
            {
                _MF_WSBLOCKLB[693] = 0;
            }
            else
            {
                _MF_WSBLOCKLB[693] = 1;
            }
        }

        /// <summary>
        /// Accepts the value at offset 24 only in the range 0 to 2; 2 is written to byte 692 and 3
        /// is dropped. Because the load is unsigned, a negative number stored there reads as a
        /// large value and is rejected too.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_263(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= 2u)
            {
                _MF_WSBLOCKLB[692] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_262(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[698] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_261(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[722] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_260(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[721] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Starts like the byte-74 methods, but when byte 74 is 255 it falls back to comparing 11
        /// bytes of text at local offset 3584 with the literal at 1268. On a match it stores 2 at
        /// working byte 703; with no match, 703 is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_259(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[703] = _MF_LCDATA._MF_LCBLOCK[74];
            }
            else    // if [_MF_LCBLOCK] = [_MF_LITBLOCK(1268:11)]
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1268, 11, 11) == 0)
                {
                    _MF_WSBLOCKLB[703] = 2;
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_258(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[723] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_257(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[735] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_256(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[734] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Accepts only 6 or 8 from offset 24 and stores it at working byte 733. Any other value,
        /// for example 4, leaves 733 as it was.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_255(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) == 6 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) == 8)
            {
                _MF_WSBLOCKLB[733] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
            }
        }

        /// <summary>
        /// Scans the text at local offset 3584 for one space-delimited token. Byte 76 ends as the
        /// token's 1-based start position and byte 77 as its length. Byte 76 is not reset here, so
        /// the scan begins just after whatever position it already holds. Each of the two loops
        /// gives up after 10 steps.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_292(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            {
                uint _MF_LC0UI4;
                _MF_LC0UI4 = 10;
                while (true)
                {
                    if (_MF_LC0UI4 == 0)
                    {
                        break;
                    }
                    // The counter is advanced before the read, which makes positions 1-based; the
                    // index below subtracts 1.
                    _MF_LCDATA._MF_LCBLOCK[76] = (byte)(_MF_LCDATA._MF_LCBLOCK[76] + 1);
                    {
                        byte[] _MF_LCPAR22;
                        int _MF_LCPAR23;
                        int _MF_LCPAR24;
                        _MF_LCPAR22 = _MF_LCDATA._MF_LCBLOCK;
                        _MF_LCPAR23 = 3584;
                        _MF_LCPAR24 = _MF_LCDATA._MF_LCBLOCK[76] - 1;
                        // 32 is the space character. The first non-space character found marks the
                        // token start, which is copied into byte 77.
                        if (_MF_LCPAR22[_MF_LCPAR23 + _MF_LCPAR24] != 32)
                        {
                            _MF_LCDATA._MF_LCBLOCK[77] = _MF_LCDATA._MF_LCBLOCK[76];
                            {
                                uint _MF_LC1UI4;
                                _MF_LC1UI4 = 10;
                                while (true)
                                {
                                    if (_MF_LC1UI4 == 0)
                                    {
                                        break;
                                    }
                                    // Walks forward from the start until the next space. For
                                    // example, with byte 76 starting at 0 and the text "  ABC
                                    // DEF", the start is 3 and this loop stops with byte 77 at 6.
                                    // If no space appears within 10 steps, byte 77 ends at start +
                                    // 10.
                                    _MF_LCDATA._MF_LCBLOCK[77] = (byte)(_MF_LCDATA._MF_LCBLOCK[77] + 1);
                                    {
                                        byte[] _MF_LCPAR20;
                                        int _MF_LCPAR21;
                                        int _MF_LCPAR15;
                                        _MF_LCPAR20 = _MF_LCDATA._MF_LCBLOCK;
                                        _MF_LCPAR21 = 3584;
                                        _MF_LCPAR15 = _MF_LCDATA._MF_LCBLOCK[77] - 1;
                                        if (_MF_LCPAR20[_MF_LCPAR21 + _MF_LCPAR15] == 32)
                                        {
                                            break;
                                        }
                                    }
                                    _MF_LC1UI4 = _MF_LC1UI4 - 1;
                                }
                            }
                            // Leaves the outer loop once a token has been measured. If all 10
                            // outer steps see spaces, byte 77 keeps its earlier value.
                            break;
                        }
                    }
                    _MF_LC0UI4 = _MF_LC0UI4 - 1;
                }
            }
            // Passes the end position (6 in the example) to _MF_PERFORM_346_291 through the
            // offset-28 field.
            Comp5.Store32bit(_MF_LCDATA._MF_LCBLOCK[77], _MF_LCDATA._MF_LCBLOCK, 28);
            this._MF_PERFORM_346_291(ref _MF_LCDATA);
            // Turns the end position into a length: 6 - 3 = 3, the length of "ABC". This must come
            // after the call above, which still needs the raw end position at offset 28.
            _MF_LCDATA._MF_LCBLOCK[77] = (byte)(_MF_LCDATA._MF_LCBLOCK[77] - _MF_LCDATA._MF_LCBLOCK[76]);
        }

        /// <summary>
        /// After the two helpers and the token scan, compares the token with the 5-byte literal at
        /// 1279. Working byte 732 is bumped from 2 to 3 only when the token matches and 732 holds
        /// exactly 2. Any other token, or any other value in 732, leaves 732 alone.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_254(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            this._MF_PERFORM_346_89(ref _MF_LCDATA);
            this._MF_PERFORM_346_292(ref _MF_LCDATA);
            {
                byte[] _MF_LCPAR16;
                int _MF_LCPAR17;
                int _MF_LCPAR18;
                int _MF_LCPAR19;
                _MF_LCPAR16 = _MF_LCDATA._MF_LCBLOCK;
                _MF_LCPAR17 = 3584;
                // Subtracting 1 turns the 1-based start into an offset from 3584. With the example
                // start of 3, the token begins at 3586, and byte 77 supplies its length for the
                // compare.
                _MF_LCPAR18 = _MF_LCDATA._MF_LCBLOCK[76] - 1;
                _MF_LCPAR19 = _MF_LCDATA._MF_LCBLOCK[77];
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCPAR16, _MF_LCPAR17 + _MF_LCPAR18, _MF_LITBLOCK, 1279, _MF_LCPAR19, 5) == 0 && _MF_WSBLOCKLB[732] == 2)
                {
                    _MF_WSBLOCKLB[732] = (byte)(_MF_WSBLOCKLB[732] + 1);
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_253(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[739] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_252(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[738] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Stores the value at local offset 44 with no check. The byte cast keeps only the low 8
        /// bits, so a value of 300 would become 44. The next two methods do the same for bytes 700
        /// and 699.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_251(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            this._MF_PERFORM_346_91(ref _MF_LCDATA);
            _MF_WSBLOCKLB[701] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_250(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            this._MF_PERFORM_346_91(ref _MF_LCDATA);
            _MF_WSBLOCKLB[700] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_249(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            this._MF_PERFORM_346_91(ref _MF_LCDATA);
            _MF_WSBLOCKLB[699] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
        }

        /// <summary>
        /// Clamps the value at offset 24 into the range 4 to 255 before storing it. For example, 2
        /// becomes 4, 1000 becomes 255, and 100 is kept.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_248(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            {
                uint _MF_IFTEMP_700;
                _MF_IFTEMP_700 = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
                if (_MF_IFTEMP_700 > 255)
                {
                    // The clamped value is written back into the local block, so anything that
                    // reads offset 24 later sees the clamped number too.
                    Comp5.Store32bit(255, _MF_LCDATA._MF_LCBLOCK, 24);
                }
                else if (_MF_IFTEMP_700 < 4)
                {
                    Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 24);
                }
            }
            // Copies all 4 bytes in the layout Comp5 uses, rather than one narrowed byte like most
            // methods, into working bytes 680 to 683.
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 24, _MF_WSBLOCKLB, 680, 4);
        }

        /// <summary>
        /// Accepts a value v from offset 24 only when v &lt; 23 and the working byte at 12536 + v
        /// is nonzero. Even then, v from 17 to 22 is skipped when the 256-byte text at 12032
        /// matches the literal at 4 or the one at 1226. For example, v = 5 with byte 12541 nonzero
        /// stores 5 at 729, while v = 18 with a matching text stores nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_247(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            // The "+ 1 - 1" cancels out, so v is checked against byte 12536 + v. The v < 23 test
            // is evaluated first and keeps that read within bytes 12536 to 12558.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) < 23
                && _MF_WSBLOCKLB[12536 + (((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4))) + 1 - 1)] != 0)
            {
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 4, 256, 11) == 0
                    || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1226, 256, 11) == 0)
                    && (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) >= 17 && Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= 22))
                {
                }
                else
                {
                    _MF_WSBLOCKLB[729] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
                }
            }
        }

        /// <summary>
        /// Stores the low byte of the offset-24 value at 730 with no range check; the next method
        /// does the same for 731.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_246(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            _MF_WSBLOCKLB[730] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_245(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_87(ref _MF_LCDATA);
            _MF_WSBLOCKLB[731] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4));
        }

        /// <summary>
        /// A match of 9 local bytes against the 5-byte literal at 1284 sets working byte 705 to 2,
        /// when byte 74 is 255. The two compare lengths differ, 9 and 5.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_244(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[705] = _MF_LCDATA._MF_LCBLOCK[74];
            }
            else    // if [_MF_LCBLOCK] = [_MF_LITBLOCK(1284:9)]
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1284, 9, 5) == 0)
                {
                    _MF_WSBLOCKLB[705] = 2;
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_243(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[708] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Has three outcomes for working byte 707. A byte-74 value other than 255 is copied.
        /// Otherwise, text matching the literal at 1289 gives 2. Otherwise the value from
        /// _MF_PERFORM_346_87 decides between 0 and 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_242(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[707] = _MF_LCDATA._MF_LCBLOCK[74];
            }
            else    // if [_MF_LCBLOCK] = [_MF_LITBLOCK(1289:9)]
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1289, 9, 8) == 0)
                {
                    _MF_WSBLOCKLB[707] = 2;
                }
                else
                {
                    this._MF_PERFORM_346_87(ref _MF_LCDATA);
                    // The full 4-byte value is kept at 688, while 707 records only whether it was
                    // zero. For example, 30 gives 688 = 30 and 707 = 1, and 0 gives 707 = 0.
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 24, _MF_WSBLOCKLB, 688, 4);
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) == 0)
                    {
                        _MF_WSBLOCKLB[707] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCKLB[707] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Same three outcomes as _MF_PERFORM_346_242, but writes flag byte 706 and keeps the
        /// 4-byte value at 684.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_241(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[706] = _MF_LCDATA._MF_LCBLOCK[74];
            }
            else    // if [_MF_LCBLOCK] = [_MF_LITBLOCK(1289:9)]
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1289, 9, 8) == 0)
                {
                    _MF_WSBLOCKLB[706] = 2;
                }
                else
                {
                    this._MF_PERFORM_346_87(ref _MF_LCDATA);
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 24, _MF_WSBLOCKLB, 684, 4);
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) == 0)
                    {
                        _MF_WSBLOCKLB[706] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCKLB[706] = 1;
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_240(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[704] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Uses _MF_PERFORM_346_290 to set the offset-44 field and then stores its low byte at 728
        /// without a check. If neither literal matches there, offset 44 keeps its earlier contents,
        /// and those are stored instead.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_239(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_290(ref _MF_LCDATA);
            _MF_WSBLOCKLB[728] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
        }

        /// <summary>
        /// Sets offset 28 to 5 and then calls _MF_PERFORM_346_291. It then tests the text at 3584
        /// against two literals in order. A 5-to-4-byte match with the literal at 1297 copies 4
        /// literal bytes from offset 0 into offset 44. Failing that, a 3-to-2-byte match with the
        /// literal at 1301 stores 1 there. With neither match, offset 44 is not written.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_290(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(5, _MF_LCDATA._MF_LCBLOCK, 28);
            this._MF_PERFORM_346_291(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1297, 5, 4) == 0)
            {
                // The 4 bytes are copied as-is, so the offset-44 field then holds whatever 32-bit
                // value they form in Comp5 layout.
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LITBLOCK, 1301, 3, 2) == 0)
            {
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 44);
            }
        }

        /// <summary>
        /// Same as _MF_PERFORM_346_239 but targets byte 727. Both methods share the helper, so a
        /// change there affects both bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_238(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_290(ref _MF_LCDATA);
            _MF_WSBLOCKLB[727] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4));
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_237(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[715] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_236(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[714] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Runs only when the 256-byte text at 12032 differs from all three 11-byte literals (at 4,
        /// 1237 and 1226) and ahx[ahy + 5] is 0. Otherwise _MF_PERFORM_346_90 is not called at all
        /// and byte 757 stays as it was.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_235(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            // The literals at 4 and 1226 are also the ones _MF_PERFORM_346_247 tests, so changing
            // either literal affects both methods.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 4, 256, 11) != 0
                && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1237, 256, 11) != 0
                && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12032, _MF_LITBLOCK, 1226, 256, 11) != 0)
                && _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 0)
            {
                this._MF_PERFORM_346_90(ref _MF_LCDATA);
                if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
                {
                    _MF_WSBLOCKLB[757] = _MF_LCDATA._MF_LCBLOCK[74];
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_234(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[713] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_233(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[712] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_232(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[711] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_231(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[720] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_230(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[719] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Writes byte 717, while the next method writes 716. Byte 718 is not written by any method
        /// in this file.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_229(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[717] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Same byte-74 pattern for working byte 716. A result of 255 leaves the byte untouched,
        /// like all of its siblings.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_228(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCKLB;
            _MF_WSBLOCKLB = _MF_WSBLOCK;
            this._MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCKLB[716] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }
    }
}
