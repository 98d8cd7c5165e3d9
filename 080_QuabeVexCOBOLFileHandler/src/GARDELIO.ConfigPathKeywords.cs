/*
 * Copies results of unshown parsing steps from the local block into working-storage bytes and
 * fields, and replaces a name at the start of a text buffer with its environment-variable value.
 * In most methods, _MF_PERFORM_346_90 or _MF_PERFORM_346_87 runs first and its result is read
 * right after: a byte at local offset 74, or a 32-bit value at offset 24. The local block's text
 * area starts at offset 3584, and its 32-bit length is kept at offset 24. Offsets 32, 36 and 40
 * are scratch counters for the substitution routine.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        #region PERFORMs

        /// <summary>
        /// Copies the 260-byte text at local offset 3584 to working storage at 3488, keeps the
        /// 32-bit value at offset 24 in alh, and sets alt to 1.
        /// </summary>
        private void _MF_PERFORM_346_227(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_WSBLOCK, 3488, 260);
            _MF_LCDATA.alh = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
            _MF_LCDATA.alt = 1;
        }

        /// <summary>
        /// Like _MF_PERFORM_346_227, but the 260 bytes land inside the local block at offset 968,
        /// with alb and als taking the value and flag.
        /// </summary>
        private void _MF_PERFORM_346_226(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA._MF_LCBLOCK, 968, 260);
            _MF_LCDATA.alb = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
            _MF_LCDATA.als = 1;
        }

        /// <summary>
        /// Offset 74 is read only after _MF_PERFORM_346_90 has filled it. A value of 255 there
        /// leaves the target byte unchanged, so the earlier setting stays.
        /// </summary>
        private void _MF_PERFORM_346_225(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[710] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_224(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[709] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// The 32-bit result at offset 24 is read after _MF_PERFORM_346_87. Only 0 or 1 is stored;
        /// larger values leave the target byte as it was.
        /// </summary>
        private void _MF_PERFORM_346_223(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            // The byte cast drops nothing, because the accepted value is at most 1.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= 1u)
            {
                _MF_WSBLOCK[697] = (byte)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
            }
        }

        private void _MF_PERFORM_346_222(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= 1u)
            {
                _MF_WSBLOCK[696] = (byte)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
            }
        }

        private void _MF_PERFORM_346_221(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= 1u)
            {
                _MF_WSBLOCK[695] = (byte)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
            }
        }

        private void _MF_PERFORM_346_220(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_87(ref _MF_LCDATA);
            // This check accepts 0 to 3, wider than the 0-or-1 checks in the methods above.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) <= 3u)
            {
                _MF_WSBLOCK[694] = (byte)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
            }
        }

        private void _MF_PERFORM_346_219(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[702] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_218(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[772] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Same 255 rule as the byte targets, but the result goes into the field lx rather than
        /// working storage.
        /// </summary>
        private void _MF_PERFORM_346_217(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                lx = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_216(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                lw = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_215(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                lv = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_213(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                mi = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_212(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[751] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_211(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                lu = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_210(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                lt = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_209(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                ls = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Only lq is set as a flag here, beside the 260-byte copy to offset 2624.
        /// </summary>
        private void _MF_PERFORM_346_208(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_WSBLOCK, 2624, 260);
            lq = 1;
        }

        private void _MF_PERFORM_346_207(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[1388] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_206(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                ln = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_205(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[1385] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        private void _MF_PERFORM_346_204(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_90(ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[74] != 255)
            {
                _MF_WSBLOCK[1384] = _MF_LCDATA._MF_LCBLOCK[74];
            }
        }

        /// <summary>
        /// Unlike the other 260-byte copies, this one sets no flag or length field.
        /// </summary>
        private void _MF_PERFORM_346_203(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_WSBLOCK, 1404, 260);
        }

        /// <summary>
        /// Treats the characters after the first one in the text at 3584 as a variable name, looks
        /// it up with EnvVar, and writes the value followed by any remaining text back into the
        /// same buffer. The length at offset 24 is updated to match.
        /// </summary>
        private void _MF_PERFORM_346_200(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] block = _MF_LCDATA._MF_LCBLOCK;
            int position;

            // The counter at offset 32 is a 1-based position. Starting at 2 skips the text's first
            // character, whatever it is.
            Comp5.Store32bit(2, block, 32);
            while (Comp5.Load32bitU(block, 32, 4) <= Comp5.Load32bitU(block, 24, 4))
            {
                position = 3584 + (int)Comp5.Load32bitU(block, 32, 4) - 1;
                // The scan ends at the first character that is not a digit, a letter, an
                // underscore (95) or a space (32). If every character qualifies, the counter ends
                // at length + 1.
                if (!Display.IsNumericAlpha(block, position, 1)
                    && !Alphanumeric.IsAlphaUpperOrLower(block, position, 1)
                    && block[position] != 95
                    && block[position] != 32)
                {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(block, 32, 4) + 1, block, 32);
            }

            // The name runs from the second character up to the one before the stopping position,
            // so its length is counter - 2.
            string name = Helper.MoveAlphaToString(block, 3584 + 1, (int)(Comp5.Load32bitU(block, 32, 4) - 2L), this);
            EnvVar.SetName(name, this);
            string value = EnvVar.GetEnvVar(this);
            // On an exception the value is not moved, so working storage at 8408 keeps whatever it
            // held before.
            if (!EnvVar.IsOnException(this))
            {
                Helper.MoveStringToAlpha(_MF_WSBLOCK, 8408, 4096, value, this);
            }

            // Scans back from byte 4096 past trailing spaces. Offset 36 ends as the value's
            // trimmed length, or 0 if the value is all blank.
            Comp5.Store32bit(4096, block, 36);
            while (Comp5.Load32bitU(block, 36, 4) != 0u
                && _MF_WSBLOCK[8408 + (int)Comp5.Load32bitU(block, 36, 4) - 1] == 32)
            {
                Comp5.Store32bit((int)Comp5.Load32bitU(block, 36, 4) - 1, block, 36);
            }

            // Offset 40 is found the same way and becomes the trimmed length of the original text.
            Comp5.Store32bit(4096, block, 40);
            while (Comp5.Load32bitU(block, 40, 4) != 0u
                && block[3584 + (int)Comp5.Load32bitU(block, 40, 4) - 1] == 32)
            {
                Comp5.Store32bit((int)Comp5.Load32bitU(block, 40, 4) - 1, block, 40);
            }

            int valueLength = (int)Comp5.Load32bitU(block, 36, 4);
            // The scan consumed the whole text, so the value replaces it outright and the buffer
            // is padded with spaces to 4096.
            if (Comp5.Load32bitU(block, 32, 4) == Comp5.Load32bitU(block, 24, 4) + 1L)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 8408, block, 3584, valueLength);
                Alphanumeric.InitBlock(block, 3584 + valueLength, (byte)32, 4096 - valueLength);
                Buffer.BlockCopy(block, 36, block, 24, 4);
            }
            else
            {
                // Example: text "XABC/d" with length 6. The scan stops at '/' with the counter at
                // 5, so the name is "ABC". With value "val" (length 3), textLength is 6 - 4 = 2,
                // giving "/d". The result is "val/d" and the new length is 5.
                int textLength = (int)Comp5.Load32bitU(block, 40, 4) - ((int)Comp5.Load32bitU(block, 32, 4) - 1);
                Buffer.BlockCopy(block, 3584 + (int)Comp5.Load32bitU(block, 32, 4) - 1, _MF_WSBLOCK, 4312, textLength);
                // The tail is copied to working storage at 4312 first, because clearing and
                // rewriting the buffer would overwrite it.
                Alphanumeric.InitBlock(block, 3584, (byte)32, 4096);
                Buffer.BlockCopy(_MF_WSBLOCK, 8408, block, 3584, valueLength);
                Buffer.BlockCopy(_MF_WSBLOCK, 4312, block, 3584 + valueLength, textLength);
                // Bytes past the new length are already spaces from the clear above.
                Comp5.Store32bit(valueLength + textLength, block, 24);
            }
        }

        #endregion
    }
}
