/*
 * Three guarded routines copy text from the shared working-storage block into a caller-supplied
 * buffer held in _MF_LCDATA. In that struct, aib is the buffer, aic is the start offset, and a
 * 4-byte length read from aih at aii gives the size. One routine picks a fixed literal by testing
 * a 2-byte code at working-storage offset 4042 against listed values and ranges. One builds up to
 * 11 bytes from a 4-byte field at 4032 and a 2-byte field at 4038, choosing a long or short form
 * from nz, and one copies a 260-byte field at 4046. Each of the three Boolean routines skips its
 * copy when the buffer is null or the length is zero, then loads _MF_RETTEMP and returns true;
 * _MF_PERFORM_346_130 has no guard and reads nz, so it runs through _MF_PERFORM_346_325, which
 * sets nz first.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL;
    using QuabeVex.COBOL.Program;

    public partial class GARDELIO: IObjectControl
    {
        /// <summary>
        /// Writes a text chosen by the 2-byte code at working-storage offset 4042 into the caller's
        /// buffer. Tests run top to bottom and the first match wins, so a code covered by two
        /// branches gets the earlier text, and a code matching none gets the 5-byte text at literal
        /// offset 319.
        /// </summary>
        [CompilerGenerated()]
        [SpecialName()]
        private Boolean _MF_PERFORM_346_324(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_RBLOCK;
            // _MF_RBLOCK refers to the same array as _MF_WSBLOCK, so any write through it changes
            // shared working storage.
            _MF_RBLOCK = _MF_WSBLOCK;
            // The flag stays true only if the buffer exists and its length is not zero; a zero
            // length skips the copy but still sets _MF_RETTEMP below.
            var _MF_PERFORMand0 = true;
            if (_MF_PERFORMand0 && _MF_LCDATA.aib == null)
            {
                _MF_PERFORMand0 = false;
            }
            if (_MF_PERFORMand0)
            {
                if (Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) <= 0)
                {
                    _MF_PERFORMand0 = false;
                }
            }
            if (_MF_PERFORMand0)
            {
                // A range test keeps the code when it compares no higher than the first literal of
                // the pair and no lower than the second. The literal table is packed: keys at 61
                // and 63 (2 bytes each) are followed by the 4-byte text at 65, and the next key
                // starts at 69 = 65 + 4. Changing any text length therefore shifts every later
                // offset, including those in the other routines.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 61, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 63, 2) >= 0)
                {
                    // The source length is the literal's own size and the destination length is
                    // the caller's, so the two can differ.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 65, _MF_LCDATA.aib, _MF_LCDATA.aic, 4, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 69, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 71, 2) >= 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 73, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 78, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 80, _MF_LCDATA.aib, _MF_LCDATA.aic, 8, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 88, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 90, _MF_LCDATA.aib, _MF_LCDATA.aic, 14, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 104, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 106, 2) >= 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 108, _MF_LCDATA.aib, _MF_LCDATA.aic, 12, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 120, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 122, _MF_LCDATA.aib, _MF_LCDATA.aic, 12, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 134, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 136, _MF_LCDATA.aib, _MF_LCDATA.aic, 18, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 154, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 156, 2) >= 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 158, _MF_LCDATA.aib, _MF_LCDATA.aic, 16, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 174, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 176, _MF_LCDATA.aib, _MF_LCDATA.aic, 10, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 186, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 188, 2) >= 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 190, _MF_LCDATA.aib, _MF_LCDATA.aic, 8, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if ((Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 198, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 200, 2) >= 0) || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 202, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 204, 2) == 0 || (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 206, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 208, 2) >= 0))
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 210, _MF_LCDATA.aib, _MF_LCDATA.aic, 4, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if ((Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 214, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 216, 2) >= 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 218, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 220, 2) >= 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 222, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 224, 2) >= 0))
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 226, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 231, 2) == 0 || (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 233, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 235, 2) >= 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 237, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 239, 2) >= 0) || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 241, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 243, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 245, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 250, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 252, _MF_LCDATA.aib, _MF_LCDATA.aic, 7, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 259, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 261, _MF_LCDATA.aib, _MF_LCDATA.aic, 6, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 267, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 269, _MF_LCDATA.aib, _MF_LCDATA.aic, 6, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 275, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 277, _MF_LCDATA.aib, _MF_LCDATA.aic, 10, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if ((Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 287, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 289, 2) >= 0) || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 291, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 293, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 295, _MF_LCDATA.aib, _MF_LCDATA.aic, 6, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else if ((Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 301, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 303, 2) >= 0) || (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 305, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 307, 2) >= 0) || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4042, _MF_LITBLOCK, 309, 2) == 0)
                {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 311, _MF_LCDATA.aib, _MF_LCDATA.aic, 8, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
                else
                {
                    // Fallback for any code that matched no branch above.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 319, _MF_LCDATA.aib, _MF_LCDATA.aic, 5, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
                }
            }
            // _MF_RETTEMP is read big-endian from working-storage bytes 15464–15467, so 00 00 01
            // 02 gives 258.
            _MF_LCDATA._MF_RETTEMP = _MF_RBLOCK[15464] << 24 | _MF_RBLOCK[15465] << 16 | _MF_RBLOCK[15466] << 8 | _MF_RBLOCK[15467];
            // Always true, so callers cannot tell from the result whether anything was written.
            return true;
        }

        /// <summary>
        /// Builds an up-to-11-byte text from the 4-byte field at 4032 and the 2-byte field at 4038
        /// and writes it to the caller's buffer. It reads nz and does no null or length check
        /// itself, so _MF_PERFORM_346_325 must set nz and check the buffer first.
        /// </summary>
        [CompilerGenerated()]
        [SpecialName()]
        private void _MF_PERFORM_346_130(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_RBLOCK;
            _MF_RBLOCK = _MF_WSBLOCK;
            // Works on a copy at 13336, so the source field at 4032 is left unchanged by the
            // nibble steps below.
            Buffer.BlockCopy(_MF_RBLOCK, 4032, _MF_RBLOCK, 13336, 4);
            // && binds tighter than ||, so this reads as (the copy matches literal 0 and the field
            // at 4038 differs from literal 324) or byte 13339 is not 255. In that case the field
            // at 4038 and literal 324 become the two parts unchanged.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13336, _MF_LITBLOCK, 0, 4) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 4038, _MF_LITBLOCK, 324, 2, 2) != 0 || _MF_RBLOCK[13339] != (char)(255))
            {
                Buffer.BlockCopy(_MF_RBLOCK, 4038, _MF_RBLOCK, 13344, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_RBLOCK, 13352, 2);
            }
            else
            {
                // Otherwise each nibble of bytes 13336 and 13337 indexes a 16-byte table at 13320.
                // The high nibble is byte/16, and the low nibble is (byte)(16*byte)/16, which
                // drops the upper four bits. For byte 0x3A the first character comes from 13323
                // and the second from 13330; nx only keeps the last index.
                Buffer.BlockCopy(_MF_RBLOCK, (int)((uint)(nx = (byte)(_MF_RBLOCK[13336] / 16u)) + 13320 + (1 - 1)), _MF_RBLOCK, 13344, 1);
                Buffer.BlockCopy(_MF_RBLOCK, (int)((uint)(nx = (byte)((byte)(16u * _MF_RBLOCK[13336]) / 16u)) + 13320 + (1 - 1)), _MF_RBLOCK, (int)((uint)13344 + (1)), 1);
                Buffer.BlockCopy(_MF_RBLOCK, (int)((uint)(nx = (byte)(_MF_RBLOCK[13337] / 16u)) + 13320 + (1 - 1)), _MF_RBLOCK, 13352, 1);
                Buffer.BlockCopy(_MF_RBLOCK, (int)((uint)(nx = (byte)((byte)(16u * _MF_RBLOCK[13337]) / 16u)) + 13320 + (1 - 1)), _MF_RBLOCK, (int)((uint)13352 + (1)), 1);
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13344, _MF_LITBLOCK, 326, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13344, _MF_LITBLOCK, 328, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13344, _MF_LITBLOCK, 330, 2) == 0)
            {
                // When the first part equals one of the three literals, a second part equal to
                // literal 324 is replaced by literal 332 if byte 4044 has its top bit set (value
                // 128 or more).
                if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13352, _MF_LITBLOCK, 324, 2) == 0 && _MF_RBLOCK[4044] >= 128)
                {
                    Buffer.BlockCopy(_MF_LITBLOCK, 332, _MF_RBLOCK, 13352, 2);
                }
            }
            // Resets the 11-byte result area at 13400 before each build, so bytes from an earlier
            // call do not remain past the copied parts.
            Alphanumeric.InitBlock(_MF_RBLOCK, 13400, 32, 11);
            // nz is the caller's buffer length mod 100, so a length of 4 to 99 takes the long form
            // and 1 to 3 the short one. A length of 103 gives nz 3 and also takes the short form.
            if (nz > 3)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13344, _MF_LITBLOCK, 334, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_RBLOCK, 13344, _MF_LITBLOCK, 336, 2) == 0)
                {
                    // For these two first parts, byte 13337 is written as a number rather than
                    // through the table: above 99 as three digits (123 gives 123), otherwise as
                    // two (42 gives 42).
                    if (_MF_RBLOCK[13337] > 99)
                    {
                        Display.Store32bitUU(_MF_RBLOCK[13337], _MF_RBLOCK, 13368, (3));
                        Buffer.BlockCopy(_MF_RBLOCK, 13344, _MF_RBLOCK, 13400, 2);
                        Buffer.BlockCopy(_MF_RBLOCK, 13368, _MF_RBLOCK, 13400 + 2, 3);
                    }
                    else
                    {
                        // The % 100 leaves the value unchanged here, because this branch only runs
                        // when it is at most 99.
                        Display.Store32bitUU((uint)(_MF_RBLOCK[13337] % 100), _MF_RBLOCK, 13360, (2));
                        Buffer.BlockCopy(_MF_RBLOCK, 13344, _MF_RBLOCK, 13400, 2);
                        Buffer.BlockCopy(_MF_RBLOCK, 13360, _MF_RBLOCK, 13400 + 2, 2);
                    }
                }
                else
                {
                    // Any other first part is followed by the two characters at 13352, giving a
                    // 4-byte result.
                    Buffer.BlockCopy(_MF_RBLOCK, 13344, _MF_RBLOCK, 13400, 2);
                    Buffer.BlockCopy(_MF_RBLOCK, 13352, _MF_RBLOCK, 13400 + 2, 2);
                }
            }
            else
            {
                // Short form: only the 2-byte first part goes into the 11-byte area.
                Alphanumeric.MoveAlphaToAlpha(_MF_RBLOCK, 13344, _MF_RBLOCK, 13400, 2, 11);
            }
            // Sends the whole 11-byte area to the caller, using the caller's length for the
            // destination.
            Alphanumeric.MoveAlphaToAlpha(_MF_RBLOCK, 13400, _MF_LCDATA.aib, _MF_LCDATA.aic, 11, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
        }

        /// <summary>
        /// Guarded entry point for _MF_PERFORM_346_130. After the null and zero-length checks it
        /// sets nz from the buffer length and then delegates; nz must be set before the call
        /// because _130 reads it to choose the long or short form.
        /// </summary>
        [CompilerGenerated()]
        [SpecialName()]
        private Boolean _MF_PERFORM_346_325(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_RBLOCK;
            _MF_RBLOCK = _MF_WSBLOCK;
            var _MF_PERFORMand0 = true;
            if (_MF_PERFORMand0 && _MF_LCDATA.aib == null)
            {
                _MF_PERFORMand0 = false;
            }
            if (_MF_PERFORMand0)
            {
                if (Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) <= 0)
                {
                    _MF_PERFORMand0 = false;
                }
            }
            if (_MF_PERFORMand0)
            {
                // For example, a length of 250 gives nz = 50; the byte cast cannot overflow
                // because the remainder is below 100.
                nz = (byte)((int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) % 100);
                _MF_PERFORM_346_130(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_RETTEMP = _MF_RBLOCK[15464] << 24 | _MF_RBLOCK[15465] << 16 | _MF_RBLOCK[15466] << 8 | _MF_RBLOCK[15467];
            return true;
        }

        /// <summary>
        /// Copies the 260-byte field at working-storage offset 4046 into the caller's buffer behind
        /// the same null and zero-length guard, then loads _MF_RETTEMP like the other routines.
        /// </summary>
        [CompilerGenerated()]
        [SpecialName()]
        private Boolean _MF_PERFORM_346_326(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_RBLOCK;
            _MF_RBLOCK = _MF_WSBLOCK;
            var _MF_PERFORMand0 = true;
            if (_MF_PERFORMand0 && _MF_LCDATA.aib == null)
            {
                _MF_PERFORMand0 = false;
            }
            if (_MF_PERFORMand0)
            {
                if (Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4) <= 0)
                {
                    _MF_PERFORMand0 = false;
                }
            }
            if (_MF_PERFORMand0)
            {
                // The source size of 260 is fixed, and the caller's length decides the destination
                // size.
                Alphanumeric.MoveAlphaToAlpha(_MF_RBLOCK, 4046, _MF_LCDATA.aib, _MF_LCDATA.aic, 260, (int)Comp5.Load32bitU(_MF_LCDATA.aih, _MF_LCDATA.aii, 4));
            }
            _MF_LCDATA._MF_RETTEMP = _MF_RBLOCK[15464] << 24 | _MF_RBLOCK[15465] << 16 | _MF_RBLOCK[15466] << 8 | _MF_RBLOCK[15467];
            return true;
        }
    }
}
