/*
 * Parses a file name held in a local byte block and tries variants of it. The name sits in a
 * 260-byte buffer at offset 968 of _MF_LCBLOCK. _MF_PERFORM_346_147 scans it for a bracketed,
 * comma-separated option list, using _MF_PERFORM_346_166 to read each uppercased token into offset
 * 3568 while offsets 352 and 44 hold the current character and the scan position; matched options
 * set bytes such as 14148, 14211, 14214 and 14217. _MF_PERFORM_346_132 passes the name through
 * CBL_FILENAME_CONVERT and sets alb to its length. The remaining routines build candidate names at
 * offset 12032, with a 16-bit length at working-storage offset 3472, before each call to
 * _MF_PERFORM_346_103.
 */
using System;

using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.COBOL.FileHandler
{
    public unsafe partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Acts only when the current character at offset 352 is '=', '"' or '\''. It reads the
        /// value token through _MF_PERFORM_346_166 and calls _MF_PERFORM_346_87. It then copies the
        /// 32-bit value at offset 24 to 14148 only if that value lies in 1..65535, so a value of 0
        /// or 65536 leaves 14148 unchanged.
        /// </summary>
        private void _MF_PERFORM_346_168(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if ((_MF_LCDATA._MF_LCBLOCK[352] == (byte)0x3D || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x22) || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x27)
            {
                _MF_PERFORM_346_166(ref _MF_LCDATA );
                _MF_PERFORM_346_87(ref _MF_LCDATA );
                if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) != 0x00000000U) && (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) < 0x00010000U))
                {
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA._MF_LCBLOCK, 24, (System.Array)_MF_LCDATA._MF_LCBLOCK, 14148, 4);
                }
                else
                {
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Uses the same '=' or quote guard, reads the value token and maps it to the byte at
        /// 14214. The byte becomes 0 when the token's first two bytes match the one-byte literal at
        /// 905 and 1 when they match the one at 906. Any other token leaves the byte as it was.
        /// </summary>
        private void _MF_PERFORM_346_167(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if ((_MF_LCDATA._MF_LCBLOCK[352] == (byte)0x3D || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x22) || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x27)
            {
                _MF_PERFORM_346_166(ref _MF_LCDATA );
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 905, 2, 1) == 0)
                {
                    _MF_LCDATA._MF_LCBLOCK[14214] = 0x00;
                }
                else
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 906, 2, 1) == 0)
                    {
                        _MF_LCDATA._MF_LCBLOCK[14214] = 0x01;
                    }
                    else
                    {
                    }
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Collects one token into the 16-byte buffer at 3568 and keeps its length at 52, after
        /// first calling _MF_PERFORM_346_169 and space-filling the buffer. The token ends at ']',
        /// ')', space, ',', '=', a quote or NUL. Example: input abc= yields "ABC" with length 3,
        /// and the current character is left at '='.
        /// </summary>
        private void _MF_PERFORM_346_166(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            _MF_PERFORM_346_169(ref _MF_LCDATA );
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 52, _MF_LITBLOCK, 0, 4);
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 3568, (byte)0x20, 16);
            // A leading quote is not part of the token, so the scan steps past it and the position
            // at 44 moves on by one.
            if (_MF_LCDATA._MF_LCBLOCK[352] == (byte)0x22 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x27)
            {
                _MF_PERFORM_346_159(ref _MF_LCDATA );
                Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1), _MF_LCDATA._MF_LCBLOCK, 44);
            }
            else
            {
            }
            for (
               ; !(_MF_LCDATA._MF_LCBLOCK[352] == (byte)0x5D || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x29 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x20 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x2C || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x3D || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x22 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x27 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x00); 
               )
            {
                // Only the first 16 bytes are kept, but the loop still advances through a longer
                // token, so parsing stays in step with the input.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4) < 0x00000010U)
                {
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA._MF_LCBLOCK, 352, (System.Array)_MF_LCDATA._MF_LCBLOCK, (3568 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) + 1 - 1)), 1);
                    Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) + 1), _MF_LCDATA._MF_LCBLOCK, 52);
                }
                else
                {
                }
                // Once the position reaches 260, the size of the name buffer, the current
                // character is forced to NUL, which is one of the loop's stop characters.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) >= 0x00000104U)
                {
                    _MF_LCDATA._MF_LCBLOCK[352] = (byte)0x00;
                }
                else
                {
                    _MF_PERFORM_346_159(ref _MF_LCDATA );
                    Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1), _MF_LCDATA._MF_LCBLOCK, 44);
                }
            }
            // Only the collected length is uppercased, which leaves the space padding untouched.
            CharAPI.CBL_TOUPPER(new Reference( _MF_LCDATA._MF_LCBLOCK, 3568, 16, -1744830464 ), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4));
        }

        /// <summary>
        /// Parses a comma-separated option list. Each token is compared against the literals in
        /// turn, and the first match wins; a token that matches none is ignored. After each token a
        /// trailing space or quote is handled by _MF_PERFORM_346_169, and the loop repeats only
        /// while the current character is ','.
        /// </summary>
        private void _MF_PERFORM_346_165(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // alb keeps the smaller of itself and the current position. Example: if alb is 20 and
            // the position is 12, alb becomes 12.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) < _MF_LCDATA.alb)
            {
                _MF_LCDATA.alb = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
            }
            else
            {
            }
            Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1), _MF_LCDATA._MF_LCBLOCK, 44);
            while (true)
            {
                _MF_PERFORM_346_166(ref _MF_LCDATA );
                // The space-padded 16-byte token is compared with the 7-byte literal at 907. alx
                // is set only while ahx[ahy + 5] is at most 1.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 907, 16, 7) == 0)
                {
                    if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] <= 1)
                    {
                        _MF_LCDATA.alx = 1;
                    }
                    else
                    {
                    }
                }
                else
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 914, 16, 10) == 0)
                    {
                        if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] <= 1)
                        {
                            // The value 2 is OR'd into the byte at 14211, so bits already set
                            // there by earlier options are kept.
                            _MF_LCDATA._MF_LCBLOCK[76] = 0x02;
                            _MF_LCDATA._MF_LCBLOCK[14211] |= _MF_LCDATA._MF_LCBLOCK[76];
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 924, 16, 7) == 0)
                        {
                            // The literals at 924 and 931 both produce the value 5 in byte 14217.
                            _MF_LCDATA._MF_LCBLOCK[14217] = 0x05;
                        }
                        else
                        {
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 931, 16, 8) == 0)
                            {
                                _MF_LCDATA._MF_LCBLOCK[14217] = 0x05;
                            }
                            else
                            {
                                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 939, 16, 8) == 0)
                                {
                                    _MF_LCDATA._MF_LCBLOCK[14217] = 0x06;
                                }
                                else
                                {
                                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 947, 16, 3) == 0)
                                    {
                                        _MF_LCDATA._MF_LCBLOCK[14217] = 0x0A;
                                    }
                                    else
                                    {
                                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 950, 16, 5) == 0)
                                        {
                                            // These two options take a value after '=' or a quote,
                                            // and the called routines read that value themselves.
                                            _MF_PERFORM_346_167(ref _MF_LCDATA );
                                        }
                                        else
                                        {
                                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 955, 16, 5) == 0)
                                            {
                                                _MF_PERFORM_346_168(ref _MF_LCDATA );
                                            }
                                            else
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (_MF_LCDATA._MF_LCBLOCK[352] == (byte)0x20 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x27 || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x22)
                {
                    _MF_PERFORM_346_169(ref _MF_LCDATA );
                }
                else
                {
                }
                // Any character other than a comma ends the list, including the NUL forced by the
                // length bound in _MF_PERFORM_346_166.
                if (_MF_LCDATA._MF_LCBLOCK[352] != (byte)0x2C)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Makes two passes over the name buffer. The first pass returns at once when a ']' or ')'
        /// is followed by bytes that are not all the filler literal at 444; reaching position 259
        /// means every closer found was trailing. The second pass restarts the position and walks
        /// the input through _MF_PERFORM_346_159. A '[' or '(' parses the option list and then
        /// calls _MF_PERFORM_346_154; otherwise, a two-byte value at 14048 that differs from the
        /// literal at 324 clears alb and ends the pass.
        /// </summary>
        private void _MF_PERFORM_346_147(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
            for (
               ; !(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) >= 0x00000103U); 
               )
            {
                // Because && binds before ||, the scan steps on when the byte is neither ']' nor
                // ')', or when everything after it matches the filler. The compared length, 260 -
                // (pos + 1), reaches exactly the end of the buffer.
                if (_MF_LCDATA._MF_LCBLOCK[(968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1 - 1))] != (byte)0x5D && _MF_LCDATA._MF_LCBLOCK[(968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1 - 1))] != (byte)0x29 || Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LCBLOCK, (968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 2 - 1)), _MF_LITBLOCK, 444, 0x00000104 - (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 2 - 1), 1) == 0)
                {
                    Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1), _MF_LCDATA._MF_LCBLOCK, 44);
                }
                else
                {
                    return;
                }
            }
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 44, _MF_LITBLOCK, 0, 4);
            for (
               ; !(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) >= 0x00000104U); 
               )
            {
                _MF_PERFORM_346_159(ref _MF_LCDATA );
                if (_MF_LCDATA._MF_LCBLOCK[352] == (byte)0x5B || _MF_LCDATA._MF_LCBLOCK[352] == (byte)0x28)
                {
                    _MF_PERFORM_346_165(ref _MF_LCDATA );
                    _MF_PERFORM_346_154(ref _MF_LCDATA );
                    break;
                }
                _MF_PERFORM_346_160(ref _MF_LCDATA );
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2) != 0)
                {
                    _MF_LCDATA.alb = 0x00000000U;
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the first byte in the name buffer equal to the character at 352, overwrites it
        /// with a space and leaves alb at that byte's index, which is the count of bytes before it.
        /// Example: with NUL at 352 and "a.dat" followed by NUL, alb becomes 5 and byte 973 becomes
        /// a space.
        /// </summary>
        private void _MF_PERFORM_346_171(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            _MF_LCDATA.alb = 0x00000000U;
            while (_MF_LCDATA._MF_LCBLOCK[(968 + (((int)_MF_LCDATA.alb) + 1 - 1))] != _MF_LCDATA._MF_LCBLOCK[352])
            {
                _MF_LCDATA.alb = (_MF_LCDATA.alb + 0x00000001U);
            }
            _MF_LCDATA._MF_LCBLOCK[(968 + (((int)_MF_LCDATA.alb) + 1 - 1))] = (byte)0x20;
        }

        /// <summary>
        /// Calls CBL_FILENAME_CONVERT on the 260-byte buffer at 968, which serves as both input and
        /// output. It passes the flag byte at 76 and the values at 24 and 28, the latter set to 260
        /// first, and saves the return code in working-storage bytes 15464 to 15467.
        /// </summary>
        private void _MF_PERFORM_346_158(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            int convertResult;
            Comp5.Store32bit(0x00000104, _MF_LCDATA._MF_LCBLOCK, 28);
            convertResult = FileNameAPI.CBL_FILENAME_CONVERT(ref _MF_LCDATA._MF_LCBLOCK[76], new Reference( _MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464 ), new Reference( _MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464 ), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4), Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 28, 4));
            // The return code is stored most significant byte first, so 0x00000102 is saved as 00
            // 00 01 02.
            workingStorage[15464] = (byte)((convertResult >> 24) & 0xff);
            workingStorage[15465] = (byte)((convertResult >> 16) & 0xff);
            workingStorage[15466] = (byte)((convertResult >> 8) & 0xff);
            workingStorage[15467] = (byte)((convertResult) & 0xff);
        }

        /// <summary>
        /// Converts the name with flag byte 0 and the value 256 at offset 24, then measures the
        /// result. Setting 352 to NUL before _MF_PERFORM_346_171 makes alb the length up to the
        /// first NUL and turns that NUL into a space. _MF_PERFORM_346_13, _MF_PERFORM_346_12 and
        /// _MF_PERFORM_346_10 later read alb as the name length.
        /// </summary>
        private void _MF_PERFORM_346_132(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            _MF_LCDATA._MF_LCBLOCK[352] = (byte)0x20;
            Comp5.Store32bit(0x00000100, _MF_LCDATA._MF_LCBLOCK, 24);
            _MF_LCDATA._MF_LCBLOCK[76] = (byte)0x00;
            _MF_PERFORM_346_158(ref _MF_LCDATA );
            _MF_LCDATA._MF_LCBLOCK[352] = (byte)0x00;
            _MF_PERFORM_346_171(ref _MF_LCDATA );
        }

        /// <summary>
        /// Copies the name to 12032, with alb as its length, and calls _MF_PERFORM_346_103. When
        /// byte 86 is zero it tries once more with a shorter name. A 2-byte prefix matching the
        /// literal at 960 or 962 is dropped entirely. A 3-byte prefix matching the literal at 964
        /// or 967 keeps its first byte and drops the next two. Both cases cut the length by 2.
        /// </summary>
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            System.Buffer.BlockCopy((System.Array)_MF_LCDATA._MF_LCBLOCK, 968, (System.Array)_MF_LCDATA._MF_LCBLOCK, 12032, 256);
            Comp5.Store16bit(unchecked((short)_MF_LCDATA.alb), workingStorage, 3472);
            _MF_PERFORM_346_103(ref _MF_LCDATA );
            if (_MF_LCDATA._MF_LCBLOCK[86] == (byte)0x00)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 960, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 962, 2, 2) == 0)
                {
                    // Example: with alb 10 the length becomes 8, and 8 bytes starting at 970 are
                    // moved in, padded to 256.
                    Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 2)), workingStorage, 3472);
                    Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, (968 + 2), _MF_LCDATA._MF_LCBLOCK, 12032, ((int)Comp5.Load32bitU(workingStorage, 3472, 2)), 256);
                    _MF_PERFORM_346_103(ref _MF_LCDATA );
                }
                else
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 964, 3, 3) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 967, 3, 3) == 0)
                    {
                        Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 2)), workingStorage, 3472);
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 12032, 1, 256);
                        // Example: with alb 10 the length becomes 8. The first byte stays at 12032
                        // and 7 bytes from 971 follow at 12033, giving 8 bytes in all.
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, (968 + 3), _MF_LCDATA._MF_LCBLOCK, (12032 + 1), (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1), (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1));
                        _MF_PERFORM_346_103(ref _MF_LCDATA );
                    }
                    else
                    {
                    }
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Runs only when lt is nonzero, and tries the part of the name after the last '/', '\\' or
        /// ':'. It scans backwards from alb and does nothing if no separator is found. Example:
        /// "c:\d\f.dat" with alb 10 stops at position 5, giving length 5 and the candidate "f.dat".
        /// </summary>
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if ((lt != 0))
            {
                Comp5.Store32bit((int)_MF_LCDATA.alb, _MF_LCDATA._MF_LCBLOCK, 44);
                for (
                   ; !((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) == 0x00000000U || (_MF_LCDATA._MF_LCBLOCK[(968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1))] == (byte)0x2F || ((_MF_LCDATA._MF_LCBLOCK[(968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1))] == (byte)0x5C || _MF_LCDATA._MF_LCBLOCK[(968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1))] == (byte)0x3A))))); 
                       )
                {
                    Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1), _MF_LCDATA._MF_LCBLOCK, 44);
                }
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) != 0x00000000U)
                {
                    Comp5.Store16bit(unchecked((short)_MF_LCDATA.alb), workingStorage, 3472);
                    Comp5.Store16bit(unchecked((short)(Comp5.Load32bitU(workingStorage, 3472, 2) - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4))), workingStorage, 3472);
                    System.Buffer.BlockCopy((System.Array)_MF_LCDATA._MF_LCBLOCK, (968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1 - 1)), (System.Array)_MF_LCDATA._MF_LCBLOCK, 12032, ((int)Comp5.Load32bitU(workingStorage, 3472, 2)));
                    // A trailing quote copied with the name is excluded by cutting the length by
                    // one. The quote byte itself stays in the buffer.
                    if ((_MF_LCDATA._MF_LCBLOCK[(12032 + (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1))] != (byte)0x27 && _MF_LCDATA._MF_LCBLOCK[(12032 + (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1))] != (byte)0x22))
                    {
                    }
                    else
                    {
                        Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1)), workingStorage, 3472);
                    }
                    _MF_PERFORM_346_103(ref _MF_LCDATA );
                }
                else
                {
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Builds a candidate from the 9-byte literal at 970 followed by the first ala bytes of the
        /// 260-byte field at 448. The length is ala + 9, so an ala of 6 gives 15.
        /// </summary>
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 970, _MF_LCDATA._MF_LCBLOCK, 12032, 9, 256);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 448, _MF_LCDATA._MF_LCBLOCK, (12032 + 9), 260, (int)_MF_LCDATA.ala);
            Comp5.Store16bit(unchecked((short)_MF_LCDATA.ala), workingStorage, 3472);
            Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) + 9)), workingStorage, 3472);
            _MF_PERFORM_346_103(ref _MF_LCDATA );
        }

        /// <summary>
        /// Tries a candidate built from the extension. It scans backwards from alb to the last '.'
        /// and does nothing if there is none. The candidate is the 2-byte literal at 979 followed
        /// by the bytes after the dot, and its length is the extension length plus 2. Example:
        /// "f.dat" with alb 5 finds the dot at index 1, giving position 2 and length 5, which is 3
        /// plus 2.
        /// </summary>
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            Comp5.Store32bit((int)_MF_LCDATA.alb, _MF_LCDATA._MF_LCBLOCK, 44);
            for (
               ; !(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) == 0x00000000U || _MF_LCDATA._MF_LCBLOCK[(968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1))] == (byte)0x2E); 
               )
            {
                Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1), _MF_LCDATA._MF_LCBLOCK, 44);
            }
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) != 0x00000000U)
            {
                Comp5.Store16bit(unchecked((short)_MF_LCDATA.alb), workingStorage, 3472);
                Comp5.Store16bit(unchecked((short)(Comp5.Load32bitU(workingStorage, 3472, 2) - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4))), workingStorage, 3472);
                Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) + 2)), workingStorage, 3472);
                System.Buffer.BlockCopy((System.Array)_MF_LITBLOCK, 979, (System.Array)_MF_LCDATA._MF_LCBLOCK, 12032, 2);
                System.Buffer.BlockCopy((System.Array)_MF_LCDATA._MF_LCBLOCK, (968 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) + 1 - 1)), (System.Array)_MF_LCDATA._MF_LCBLOCK, (12032 + 2), ((int)Comp5.Load32bitU(workingStorage, 3472, 2)));
                // Applies the same trailing-quote trim as the base-name case.
                if ((_MF_LCDATA._MF_LCBLOCK[(12032 + (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1))] != (byte)0x27 && _MF_LCDATA._MF_LCBLOCK[(12032 + (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1))] != (byte)0x22))
                {
                }
                else
                {
                    Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1)), workingStorage, 3472);
                }
                _MF_PERFORM_346_103(ref _MF_LCDATA );
            }
            else
            {
            }
        }

        /// <summary>
        /// Builds a candidate from the 7-byte literal at 981 followed by the text at 1488, whose
        /// length must already be in working-storage offset 3472. The length grows by 7. If the
        /// text opens with '"' but does not end with one, one byte from the literal at 988 is
        /// appended and counted. Example: a length of 4 becomes 11, or 12 when the byte is
        /// appended.
        /// </summary>
        private void _MF_PERFORM_346_105(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 981, _MF_LCDATA._MF_LCBLOCK, 12032, 7, 256);
            System.Buffer.BlockCopy((System.Array)_MF_LCDATA._MF_LCBLOCK, 1488, (System.Array)_MF_LCDATA._MF_LCBLOCK, (12032 + 7), ((int)Comp5.Load32bitU(workingStorage, 3472, 2)));
            Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) + 7)), workingStorage, 3472);
            if ((_MF_LCDATA._MF_LCBLOCK[unchecked(12032 + 7)] == (byte)0x22 && _MF_LCDATA._MF_LCBLOCK[(12032 + (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1))] != (byte)0x22))
            {
                Comp5.Store16bit(unchecked((short)(((int)Comp5.Load32bitU(workingStorage, 3472, 2)) + 1)), workingStorage, 3472);
                System.Buffer.BlockCopy((System.Array)_MF_LITBLOCK, 988, (System.Array)_MF_LCDATA._MF_LCBLOCK, (12032 + (((int)Comp5.Load32bitU(workingStorage, 3472, 2)) - 1)), 1);
            }
            else
            {
            }
            _MF_PERFORM_346_103(ref _MF_LCDATA );
        }

        /// <summary>
        /// Scans the text at 1488 backwards from the position at 44, looking for the byte held at
        /// working-storage offset 649. On a match the position ends at the match's index, which is
        /// the number of bytes before it; a match at the fourth byte from position 6 leaves 3. With
        /// no match the position ends at 0, which is the same result as a match at the first byte.
        /// </summary>
        private void _MF_PERFORM_346_104(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            for (
               ; !(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) == 0x00000000U); 
               )
            {
                if (_MF_LCDATA._MF_LCBLOCK[(1488 + (((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1))] == workingStorage[649])
                {
                    Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1), _MF_LCDATA._MF_LCBLOCK, 44);
                    break;
                }
                Comp5.Store32bit((((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1), _MF_LCDATA._MF_LCBLOCK, 44);
            }
        }
    }
}
