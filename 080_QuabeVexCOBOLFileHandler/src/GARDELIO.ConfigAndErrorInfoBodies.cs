/*
 * Turns values held in the shared working-storage byte array into text in a caller-supplied
 * buffer, and keeps a four-byte big-endian return code at offsets 15464 to 15467.
 * _MF_PERFORM_346_327 picks one fixed literal by a two-byte code. _MF_PERFORM_346_328 sets nz from
 * the buffer length and runs _MF_PERFORM_346_128. That method copies a four-byte value, remaps it
 * through the lookup tables in _MF_PERFORM_346_129, and formats it as a 4- or 11-byte string.
 * _MF_PERFORM_346_330 calls "fhrsub", and _MF_PERFORM_346_331 parses a record from ajh. Each bool
 * method ends by loading the return code into _MF_RETTEMP and returning true.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Chooses one literal from _MF_LITBLOCK by testing the two-byte code at working-storage
        /// offset 4042 against a chain of single values and ranges, then moves it into the caller's
        /// buffer aib at aic. The first test that matches wins, so the order of the branches
        /// decides the result when ranges overlap.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_327(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // A local reference to the same array, so every write through it changes _MF_WSBLOCK
            // itself.
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            // Writes nothing unless the target buffer exists and the four-byte length stored at
            // aih/aii is above zero; the return code is still loaded afterwards.
            if ((null != _MF_LCDATA.aib) && Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) > 0)
            {
                // A range test: the code at 4042 must be at or below the literal at 61 and at or
                // above the literal at 63. Each later pair of comparisons follows the same pattern
                // with its own literal offsets.
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 61, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 63, 2) >= 0)))
                {
                    // Moves 4 literal bytes into a destination whose size is the caller's stored
                    // length, not the literal's length.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 65, _MF_LCDATA.aib, _MF_LCDATA.aic, 4, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else
                {
                    if (((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 338, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 340, 2) >= 0)))
                    {
                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 342, _MF_LCDATA.aib, _MF_LCDATA.aic, 9, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                    }
                    else
                    {
                        if (((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 69, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 71, 2) >= 0)))
                        {
                            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 73, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                        }
                        else
                        {
                            // Mixes exact matches (literals at 78 and 88) with one range, so any
                            // of the three conditions selects the 8-byte literal at 80.
                            if ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 78, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 88, 2) == 0 || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 104, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 106, 2) >= 0))))
                            {
                                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 80, _MF_LCDATA.aib, _MF_LCDATA.aic, 8, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                            }
                            else
                            {
                                if ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 120, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 134, 2) == 0 || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 154, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 156, 2) >= 0))))
                                {
                                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 122, _MF_LCDATA.aib, _MF_LCDATA.aic, 12, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                }
                                else
                                {
                                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 202, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 174, 2) == 0 || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 186, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 188, 2) >= 0))))
                                    {
                                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 351, _MF_LCDATA.aib, _MF_LCDATA.aic, 10, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                    }
                                    else
                                    {
                                        if (((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 198, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 200, 2) >= 0)) || Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 204, 2) == 0 || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 206, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 208, 2) >= 0)))
                                        {
                                            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 210, _MF_LCDATA.aib, _MF_LCDATA.aic, 4, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                        }
                                        else
                                        {
                                            if (((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 214, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 216, 2) >= 0)) || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 218, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 220, 2) >= 0)) || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 222, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 224, 2) >= 0)))
                                            {
                                                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 226, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                            }
                                            else
                                            {
                                                // The widest test in the chain: two exact values and
                                                // two ranges, any of which selects the literal at
                                                // 245.
                                                if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 231, 2) == 0 || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 233, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 235, 2) >= 0)) || ((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 237, 2) <= 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 239, 2) >= 0)) || Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 241, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 243, 2) == 0)
                                                {
                                                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 245, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                                }
                                                else
                                                {
                                                    if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 250, 2) == 0)
                                                    {
                                                        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 252, _MF_LCDATA.aib, _MF_LCDATA.aic, 7, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                                    }
                                                    else
                                                    {
                                                        if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 259, 2) == 0)
                                                        {
                                                            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 261, _MF_LCDATA.aib, _MF_LCDATA.aic, 6, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                                        }
                                                        else
                                                        {
                                                            if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 267, 2) == 0)
                                                            {
                                                                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 269, _MF_LCDATA.aib, _MF_LCDATA.aic, 6, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                                            }
                                                            else
                                                            {
                                                                if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4042, _MF_LITBLOCK, 275, 2) == 0)
                                                                {
                                                                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 277, _MF_LCDATA.aib, _MF_LCDATA.aic, 10, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                                                }
                                                                else
                                                                {
                                                                    // A code that no test above matched falls through to
                                                                    // the 5-byte literal at 319, so a non-empty buffer
                                                                    // always receives some text.
                                                                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 319, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

            // Rebuilds a signed 32-bit value from big-endian bytes 15464 to 15467. Only the first
            // byte keeps its sign through the sbyte cast, and the rest are masked with 255. For
            // example, FF FF FF FE gives -1, then -1, then -2.
            _MF_LCDATA._MF_RETTEMP = (int) ((((((((sbyte) _MF_SAVE_WSBLOCK[15464]) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15465]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15466]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15467]) & 255));
            return true;
        }

        /// <summary>
        /// Remaps the four-byte value at 13336 through two tables, choosing a column with ny: 74
        /// selects one column and any other value selects the other. It changes nothing when the
        /// value equals the four-byte literal at offset 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_129(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 13336, _MF_LITBLOCK, 0, 4) != 0)
            {
                bool found = false;
                // I_0002A7C7 is a field, not a local, so it keeps its final value after the loop,
                // and _MF_PERFORM_346_128 later reuses it.
                for (I_0002A7C7 = 1; I_0002A7C7 <= 18; I_0002A7C7++)
                {
                    // Compares the full big-endian value at 13336 with the two-byte key that opens
                    // each 6-byte entry at 13208. Because a key cannot exceed 65535, only values
                    // whose top two bytes are zero can match. Entry 3, for example, keeps its key
                    // at 13220 and 13221.
                    if (((((((_MF_SAVE_WSBLOCK[13336] << 8) + _MF_SAVE_WSBLOCK[13337]) << 8) + _MF_SAVE_WSBLOCK[13338]) << 8) + _MF_SAVE_WSBLOCK[13339]) == ((_MF_SAVE_WSBLOCK[13208 + ((I_0002A7C7 - 1) * 6)] << 8) + _MF_SAVE_WSBLOCK[13209 + ((I_0002A7C7 - 1) * 6)]))
                    {
                        int replacement;
                        // With ny equal to 74 the replacement comes from entry bytes 4 and 5;
                        // otherwise it comes from bytes 2 and 3.
                        if (74 == ny)
                        {
                            replacement = (_MF_SAVE_WSBLOCK[13212 + ((I_0002A7C7 - 1) * 6)] << 8) + _MF_SAVE_WSBLOCK[13213 + ((I_0002A7C7 - 1) * 6)];
                        }
                        else
                        {
                            replacement = (_MF_SAVE_WSBLOCK[13210 + ((I_0002A7C7 - 1) * 6)] << 8) + _MF_SAVE_WSBLOCK[13211 + ((I_0002A7C7 - 1) * 6)];
                        }

                        // Writes the replacement back big-endian; since it fits in 16 bits, bytes
                        // 13336 and 13337 become zero.
                        _MF_SAVE_WSBLOCK[13339] = (byte) replacement;
                        _MF_SAVE_WSBLOCK[13338] = (byte) (replacement >> 8);
                        _MF_SAVE_WSBLOCK[13337] = (byte) (replacement >> 16);
                        _MF_SAVE_WSBLOCK[13336] = (byte) (replacement >> 24);
                        found = true;
                        break;
                    }
                }

                // The fallback table has 17 entries of 3 bytes at 13152 and is keyed on the lowest
                // byte 13339 alone, so only that byte can change.
                if (!found)
                {
                    for (I_0002A7C7 = 1; I_0002A7C7 <= 17; I_0002A7C7++)
                    {
                        // The first entry whose key byte matches wins, and its second or third
                        // byte, chosen by ny, replaces byte 13339.
                        if (_MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13152 + ((I_0002A7C7 - 1) * 3)])
                        {
                            if (74 == ny)
                            {
                                _MF_SAVE_WSBLOCK[13339] = _MF_SAVE_WSBLOCK[13154 + ((I_0002A7C7 - 1) * 3)];
                            }
                            else
                            {
                                _MF_SAVE_WSBLOCK[13339] = _MF_SAVE_WSBLOCK[13153 + ((I_0002A7C7 - 1) * 3)];
                            }

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the four-byte value from 4032 into 13336 and builds its text parts: two bytes at
        /// 13344, two at 13352, two at 13360 and five digits at 13376. It then assembles them into
        /// 13392 (4 bytes) or 13400 (11 bytes), depending on nz, and moves the result into the
        /// caller's buffer. nz must already be set, as _MF_PERFORM_346_328 does.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_128(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 4032, _MF_SAVE_WSBLOCK, 13336, 4);
            // Takes the literal path when the value equals the literal at 0 while the two bytes at
            // 4038 differ from the literal at 324, or when its lowest byte is 255; any other value
            // goes through the table lookups below.
            if (((Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 13336, _MF_LITBLOCK, 0, 4) == 0) && (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK, 4038, _MF_LITBLOCK, 324, 2, 2) != 0)) || (_MF_SAVE_WSBLOCK[13339] == 255))
            {
                // In this path the parts come from 4038 and from the literals at 324 and 361, not
                // from the value's own bytes.
                Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 4038, _MF_SAVE_WSBLOCK, 13344, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_SAVE_WSBLOCK, 13352, 2);
                Alphanumeric.CopyBlock(_MF_SAVE_WSBLOCK, 13360, _MF_LITBLOCK, 324, 2);
                Alphanumeric.CopyBlock(_MF_SAVE_WSBLOCK, 13376, _MF_LITBLOCK, 361, 5);
                // The special case needs byte 57 at both 13344 and 4040. It then overwrites the
                // lowest byte with the marker at 13385, so the formatting below takes its first
                // branch.
                if (_MF_SAVE_WSBLOCK[13344] == 57 && _MF_SAVE_WSBLOCK[4040] == 57)
                {
                    _MF_SAVE_WSBLOCK[13339] = _MF_SAVE_WSBLOCK[13385];
                    Buffer.BlockCopy(_MF_LITBLOCK, 334, _MF_SAVE_WSBLOCK, 13344, 2);
                    Alphanumeric.CopyBlock(_MF_SAVE_WSBLOCK, 13360, _MF_LITBLOCK, 366, 2);
                    _MF_SAVE_WSBLOCK[13338] = _MF_SAVE_WSBLOCK[4041];
                    // Stores the byte taken from 4041 as five display digits at 13376, replacing
                    // the literal copied in just before.
                    Display.Store32bitUU((uint) _MF_SAVE_WSBLOCK[13338], _MF_SAVE_WSBLOCK, 13376, 5);
                }
            }
            else
            {
                // Setting ny to 85 before the call makes _MF_PERFORM_346_129 use its non-74
                // column.
                ny = 85;
                _MF_PERFORM_346_129(ref _MF_LCDATA);
                // Uses the high nibble of the lowest byte as an index into the 16-byte table at
                // 13320. For 0xAB, 171 / 16 = 11 selects table byte 11.
                nx = (byte) (_MF_SAVE_WSBLOCK[13339] / 16);
                Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13320 + nx + 1 - 1, _MF_SAVE_WSBLOCK, 13344, 1);
                // Keeps the low nibble, because the byte cast drops the overflow. For 171, 16 *
                // 171 = 2736, which wraps to 176 as a byte, and 176 / 16 = 11.
                nx = (byte) (16 * _MF_SAVE_WSBLOCK[13339]);
                nx = (byte) (nx / 16);
                Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13320 + nx + 1 - 1, _MF_SAVE_WSBLOCK, 13345, 1);
                // The same two nibble lookups for byte 13338 fill 13352 and 13353.
                nx = (byte) (_MF_SAVE_WSBLOCK[13338] / 16);
                Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13320 + nx + 1 - 1, _MF_SAVE_WSBLOCK, 13352, 1);
                nx = (byte) (16 * _MF_SAVE_WSBLOCK[13338]);
                nx = (byte) (nx / 16);
                Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13320 + nx + 1 - 1, _MF_SAVE_WSBLOCK, 13353, 1);
                // Byte 13338 modulo 100 fills two display digits; 44 stays 44 and 200 becomes 00.
                Display.Store32bitUU((uint) (_MF_SAVE_WSBLOCK[13338] % 100), _MF_SAVE_WSBLOCK, 13360, 2);
                // The top two bytes, read as one 16-bit number, become five display digits; bytes
                // 00 01 give 1.
                Display.Store32bitUU(((uint) _MF_SAVE_WSBLOCK[13336] << 8) + _MF_SAVE_WSBLOCK[13337], _MF_SAVE_WSBLOCK, 13376, 5);
            }

            // The two nz tests exclude each other, since nz does not change between them, so
            // exactly one output form is written.
            if (nz <= 4)
            {
                // Blank-fills the 4-byte result with space bytes first, so parts that are not
                // copied stay blank.
                Alphanumeric.InitBlock(_MF_SAVE_WSBLOCK, 13392, (byte) 32, 4);
                // Bytes 13384, 13385 and 13386 act as marker values compared with the lowest byte,
                // and each marker selects a different second part.
                if (_MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13385])
                {
                    // Skips up to three leading '0' characters (48). For "00123" the loop stops at
                    // 3 and picks "12"; for "00001" it ends at 4 and picks "01".
                    for (I_0002A7C7 = 1; I_0002A7C7 <= 3; I_0002A7C7++)
                    {
                        if (_MF_SAVE_WSBLOCK[13376 + I_0002A7C7 - 1] != 48)
                        {
                            break;
                        }
                    }

                    Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13392, 2);
                    Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13376 + I_0002A7C7 - 1, _MF_SAVE_WSBLOCK, 13394, 2);
                }
                else
                {
                    // For the other two markers the second part is the modulo-100 digits at 13360;
                    // for anything else it is the nibble lookups at 13352.
                    if (_MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13384] || _MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13386])
                    {
                        Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13392, 2);
                        Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13360, _MF_SAVE_WSBLOCK, 13394, 2);
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13392, 2);
                        Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13352, _MF_SAVE_WSBLOCK, 13394, 2);
                    }

                }

                // Moves the 4-byte short form into the caller's buffer at the caller's stored
                // length.
                Alphanumeric.MoveAlphaToAlpha(_MF_SAVE_WSBLOCK, 13392, _MF_LCDATA.aib, _MF_LCDATA.aic, 4, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
            }

            if (nz > 4)
            {
                // The long form is laid out as 2 bytes, comma (44), 2 bytes, comma, 5 digits,
                // which fills exactly 11 bytes.
                Alphanumeric.InitBlock(_MF_SAVE_WSBLOCK, 13400, (byte) 32, 11);
                if (_MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13385])
                {
                    Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13400, 2);
                    _MF_SAVE_WSBLOCK[13402] = 44;
                    Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13360, _MF_SAVE_WSBLOCK, 13403, 2);
                    _MF_SAVE_WSBLOCK[13405] = 44;
                    Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13376, _MF_SAVE_WSBLOCK, 13406, 5);
                }
                else
                {
                    // The other two markers leave out the five-digit part, so the blanks stay at
                    // the end.
                    if (_MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13384] || _MF_SAVE_WSBLOCK[13339] == _MF_SAVE_WSBLOCK[13386])
                    {
                        Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13400, 2);
                        _MF_SAVE_WSBLOCK[13402] = 44;
                        Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13360, _MF_SAVE_WSBLOCK, 13403, 2);
                    }
                    else
                    {
                        // When byte 13338 is zero, only the first part is moved into the 11-byte
                        // area, with no comma.
                        if (_MF_SAVE_WSBLOCK[13338] != 0)
                        {
                            Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13400, 2);
                            _MF_SAVE_WSBLOCK[13402] = 44;
                            Buffer.BlockCopy(_MF_SAVE_WSBLOCK, 13352, _MF_SAVE_WSBLOCK, 13403, 2);
                        }
                        else
                        {
                            Alphanumeric.MoveAlphaToAlpha(_MF_SAVE_WSBLOCK, 13344, _MF_SAVE_WSBLOCK, 13400, 2, 11);
                        }

                    }

                }

                // Moves the 11-byte long form into the caller's buffer at the caller's stored
                // length.
                Alphanumeric.MoveAlphaToAlpha(_MF_SAVE_WSBLOCK, 13400, _MF_LCDATA.aib, _MF_LCDATA.aic, 11, (int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
            }

        }

        /// <summary>
        /// Formats into the caller's buffer only if it exists and has a positive length, then
        /// returns the current return code.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_328(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            if ((null != _MF_LCDATA.aib) && Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) > 0)
            {
                // nz is the buffer length modulo 100, which chooses the form in
                // _MF_PERFORM_346_128: length 11 gives 11 (long form), and length 104 gives 4
                // (short form).
                nz = (byte) ((int) Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) % 100);
                _MF_PERFORM_346_128(ref _MF_LCDATA);
            }

            _MF_LCDATA._MF_RETTEMP = (int) ((((((((sbyte) _MF_SAVE_WSBLOCK[15464]) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15465]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15466]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15467]) & 255));
            return true;
        }

        /// <summary>
        /// Runs _MF_PERFORM_346_127, then reports whatever return code is stored at 15464 to 15467
        /// at that point.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_329(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            _MF_PERFORM_346_127(ref _MF_LCDATA);
            _MF_LCDATA._MF_RETTEMP = (int) ((((((((sbyte) _MF_SAVE_WSBLOCK[15464]) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15465]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15466]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15467]) & 255));
            return true;
        }

        /// <summary>
        /// Calls "fhrsub" only when mm equals 1; otherwise it returns the existing return code
        /// unchanged.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_330(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            if (1 == mm)
            {
                // Builds the first argument from a 2-byte literal at local-block offset 376. The
                // second argument is a 127-byte area at local-block offset 12360, reached through
                // ahx/ahy.
                Buffer.BlockCopy(_MF_LITBLOCK, 438, _MF_LCDATA._MF_LCBLOCK, 376, 2);
                _MF_LCDATA.ahx = _MF_LCDATA._MF_LCBLOCK;
                _MF_LCDATA.ahy = 12360;
                object[] _MF_CALLARGS = new object[]{new Reference(_MF_LCDATA._MF_LCBLOCK, 376, 2, -1744830464), new Reference(_MF_LCDATA.ahx, _MF_LCDATA.ahy, 127, -1744830464)};
                // The call's integer result becomes the new return code, stored big-endian so the
                // load at the end reads it back unchanged.
                int callResult = (int) Control.Call(_MF_NESTED_1, 0, "fhrsub", _MF_CALLARGS, this);
                _MF_SAVE_WSBLOCK[15467] = (byte) callResult;
                _MF_SAVE_WSBLOCK[15466] = (byte) (callResult >> 8);
                _MF_SAVE_WSBLOCK[15465] = (byte) (callResult >> 16);
                _MF_SAVE_WSBLOCK[15464] = (byte) (callResult >> 24);
            }

            _MF_LCDATA._MF_RETTEMP = (int) ((((((((sbyte) _MF_SAVE_WSBLOCK[15464]) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15465]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15466]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15467]) & 255));
            return true;
        }

        /// <summary>
        /// Parses the record at ajh[aji]. It first runs _MF_PERFORM_346_2 when the four-byte value
        /// at offset 8 is zero. It resets the return code to the literal at 0, and ends by calling
        /// _MF_PERFORM_346_120 when the value at offset 44 is at most 1.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_331(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_SAVE_WSBLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_SAVE_WSBLOCK, 8, 4) == 0)
            {
                _MF_PERFORM_346_2(ref _MF_LCDATA);
            }

            // The return code is reset before parsing, so only the failure branches below change
            // it, to the literal at 440.
            Alphanumeric.CopyBlock(_MF_SAVE_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
            // A first record byte of 4 counts as failure, and no fields are read.
            if (_MF_LCDATA.ajh[_MF_LCDATA.aji] == 4)
            {
                Alphanumeric.CopyBlock(_MF_SAVE_WSBLOCK, 15464, _MF_LITBLOCK, 440, 4);
            }
            else
            {
                _MF_PERFORM_346_119(ref _MF_LCDATA);
                // Reads bytes 1 to 4 of the record as a big-endian kind; three kind values are
                // accepted and any other value sets the failure code.
                uint recordKind = (uint) ((((((_MF_LCDATA.ajh[_MF_LCDATA.aji + 1] << 8) + _MF_LCDATA.ajh[_MF_LCDATA.aji + 2]) << 8) + _MF_LCDATA.ajh[_MF_LCDATA.aji + 3]) << 8) + _MF_LCDATA.ajh[_MF_LCDATA.aji + 4]);
                if (recordKind == 55296)
                {
                    // For the first kind, the record's first byte and four raw bytes from offset 5
                    // are copied unchanged.
                    _MF_SAVE_WSBLOCK[3431] = _MF_LCDATA.ajh[_MF_LCDATA.aji];
                    Buffer.BlockCopy(_MF_LCDATA.ajh, _MF_LCDATA.aji + 5, _MF_SAVE_WSBLOCK, 3432, 4);
                    // Each accepted kind sets the lowest bit of byte 3417 and leaves its other
                    // bits as they were.
                    _MF_SAVE_WSBLOCK[3417] = (byte) ((((byte) _MF_SAVE_WSBLOCK[3417]) | 1));
                }
                else
                {
                    if (recordKind == 56320)
                    {
                        _MF_SAVE_WSBLOCK[3436] = _MF_LCDATA.ajh[_MF_LCDATA.aji];
                        // The other two kinds convert 8 display digits at record offset 5 into a
                        // 4-byte binary field.
                        QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(_MF_LCDATA.ajh, _MF_LCDATA.aji + 5, 8, 0), _MF_SAVE_WSBLOCK, 3437, 4, 0, 0);
                        _MF_SAVE_WSBLOCK[3417] = (byte) ((((byte) _MF_SAVE_WSBLOCK[3417]) | 1));
                    }
                    else
                    {
                        if (recordKind == 57344)
                        {
                            _MF_SAVE_WSBLOCK[3441] = _MF_LCDATA.ajh[_MF_LCDATA.aji];
                            QuabeVex.COBOL.Program.BigDecimal.StoreCompXS(QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(_MF_LCDATA.ajh, _MF_LCDATA.aji + 5, 8, 0), _MF_SAVE_WSBLOCK, 3442, 4, 0, 0);
                            _MF_SAVE_WSBLOCK[3417] = (byte) ((((byte) _MF_SAVE_WSBLOCK[3417]) | 1));
                        }
                        else
                        {
                            Alphanumeric.CopyBlock(_MF_SAVE_WSBLOCK, 15464, _MF_LITBLOCK, 440, 4);
                        }

                    }

                }

            }

            // Runs whether or not parsing failed, depending only on the value at offset 44.
            if (1 >= Comp5.Load32bitU(_MF_SAVE_WSBLOCK, 44, 4))
            {
                _MF_PERFORM_346_120(ref _MF_LCDATA);
            }

            _MF_LCDATA._MF_RETTEMP = (int) ((((((((sbyte) _MF_SAVE_WSBLOCK[15464]) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15465]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15466]) & 255)) << 8) + (((sbyte) _MF_SAVE_WSBLOCK[15467]) & 255));
            return true;
        }

    }

}
