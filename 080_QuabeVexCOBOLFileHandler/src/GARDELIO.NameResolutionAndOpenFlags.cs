/*
 * Converts option bytes held in working storage (roughly offsets 680 to 751) into flag bits and
 * fields of the local block near offset 14208, and prepares a name buffer at local offset 968 that
 * is then handed to an external call. Most option bytes are tri-state: 0 or 1 clears or sets one
 * bit, and 255 or any other value leaves it as it is. Some options invert that sense or use other
 * codes. _MF_PERFORM_346_63 loads the name and copies alb into ala; _MF_PERFORM_346_69 and
 * _MF_PERFORM_346_70 apply the options, and both route a bit of 14208 through _MF_PERFORM_346_98
 * by placing a switch at 74 and a mask at 76 first. _MF_PERFORM_346_174 calls
 * MVS_JOB_STEP_EXECUTION_MGR with a 268-byte linkage block and keeps its result as four bytes at
 * working storage 15464. _MF_PERFORM_346_178 fills that block and runs further steps through
 * _MF_PERFORM_346_42 only while those status bytes still match a fixed literal.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Applies a second group of option bytes to the local flags. Later rules read 14217 as it
        /// stands, so the order of the blocks below matters.
        /// </summary>
        private void _MF_PERFORM_346_70(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The sense is inverted: option value 0 sets bit 0x4 of 14228 and 1 clears it. Any
            // other value leaves the bit unchanged.
            if (_MF_WSBLOCK[738] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14228] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14228] | 0x4);
            }
            else if (_MF_WSBLOCK[738] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14228] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14228] & 0xFB);
            }
            // Inverted like the previous option: 0 sets bit 0x2 of 14208 and 1 clears it.
            if (_MF_WSBLOCK[723] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14208] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14208] | 0x2);
            }
            else if (_MF_WSBLOCK[723] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14208] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14208] & 0xFD);
            }
            // This option uses the codes 8 and 6 rather than 0 and 1. 8 sets bit 0x4 of 14209, 6
            // clears it, and other values change nothing.
            if (_MF_WSBLOCK[733] == (byte)8)
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] | 0x4);
            }
            else if (_MF_WSBLOCK[733] == (byte)6)
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] & 0xFB);
            }

            // All ones means no value was given. Otherwise only the low byte is kept, so 300
            // (0x12C) stores 44 (0x2C) in 14229.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 680, 4) != 
            UInt32.MaxValue)

            {

                _MF_LCDATA._MF_LCBLOCK[14229] = 
                (byte)Comp5.Load32bitU(_MF_WSBLOCK, 680, 4);

            }

            // The byte at 732 is used only as a default. A nonzero value already in 14222 is kept.
            if (_MF_LCDATA._MF_LCBLOCK[14222] == 
            (byte)0)

            {

                _MF_LCDATA._MF_LCBLOCK[14222] = 
                _MF_WSBLOCK[732];

            }

            // Bit 0x40 of 14227 picks the source of 14215. When the bit is clear, the option byte
            // at 701 is used, unless it is 255. When it is set, the value is computed through
            // _MF_PERFORM_346_91.
            if ((_MF_LCDATA._MF_LCBLOCK[14227] & 0x40) == 
            0)
            {
    

                if (_MF_WSBLOCK[701] != 
                (byte)255)

                {

                    _MF_LCDATA._MF_LCBLOCK[14215] = 
                    _MF_WSBLOCK[701];

                }
    
            }
            else
            {
                // The 32-bit value at 14148 is copied to offset 24 and multiplied by 4 there (3
                // becomes 12) before _MF_PERFORM_346_91 runs.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 14148, 
                _MF_LCDATA._MF_LCBLOCK, 24, 4)
                ;
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA
                ._MF_LCBLOCK, 24, 4)
                * 
                4, _MF_LCDATA._MF_LCBLOCK, 24)
                ;
                _MF_PERFORM_346_91(ref _MF_LCDATA);

                // Only the low byte of the 32-bit result at offset 44 fits in 14215.
                _MF_LCDATA._MF_LCBLOCK[14215] = 
                (byte)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);

            }
            // When 731 holds the marker 255, _MF_PERFORM_346_106 is skipped completely.
            if (_MF_WSBLOCK[731] != 
            (byte)255)
            {
                _MF_PERFORM_346_106(ref _MF_LCDATA);
            }
            // The byte at 729 is taken only when it is not the unset marker 255, is not 17 to 22,
            // and 14217 has not been set yet. Values 17 to 22 are handled by the guarded rule
            // below.
            if (_MF_WSBLOCK[729] != 
            (byte)255 && (_MF_WSBLOCK[729] < (byte)17 || _MF_WSBLOCK[729] > (byte)22) && 
            _MF_LCDATA._MF_LCBLOCK[14217] == (byte)0)
            {

                _MF_LCDATA._MF_LCBLOCK[14217] = 
                _MF_WSBLOCK[729];

            }

            // Sets the switch and the mask for _MF_PERFORM_346_98. Option 739 equal to 0 clears
            // bit 0x8 of 14208, 1 sets it, and anything else leaves it.
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[739];
            _MF_LCDATA._MF_LCBLOCK[76] = (byte)8;
            _MF_PERFORM_346_98(ref _MF_LCDATA);
            // The value 15 is promoted to 16 before the next test. Because of this order, a
            // promoted value also gets bit 0x40 of 14235 when option 735 is 1.
            if (_MF_WSBLOCK[734] == 
            (byte)1 && 
            _MF_LCDATA._MF_LCBLOCK[14217] == 
            (byte)15)

            {

                _MF_LCDATA._MF_LCBLOCK[14217] = 
                (byte)16;

            }
            if (_MF_WSBLOCK[735] == 
            (byte)1 && 
            _MF_LCDATA._MF_LCBLOCK[14217] == 
            (byte)16)

            {

                _MF_LCDATA._MF_LCBLOCK[14235] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14235] | 0x40);

            }
            // Values 17 to 22 are taken only when 14217 is still empty, bit 0x20 of 14221 is
            // clear, and byte 5 of ahx (counted from ahy) is 2. This rule runs last, so neither
            // promotion above applies to these values.
            if (_MF_WSBLOCK[729] >= (byte)17 && 
            _MF_WSBLOCK[729] <= (byte)22 && 
            _MF_LCDATA._MF_LCBLOCK[14217] == (byte)0 && 
            (_MF_LCDATA._MF_LCBLOCK[14221] & 0x20) == 
            0 && 
            _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 
            (byte)2)

            {

                _MF_LCDATA._MF_LCBLOCK[14217] = 
                _MF_WSBLOCK[729];

            }
        }

        /// <summary>
        /// Resolves the name. The source is the area addressed by the 64-bit pointer at 14112, and
        /// its length comes from 14182. The name is copied into the 260-byte field at 968, and into
        /// a table slot when one is selected. The first character decides which of two handlers
        /// runs. The resulting alb either becomes ala, with a copy of the name at 448, or causes a
        /// fixed code to be stored at 14048.
        /// </summary>
        private void _MF_PERFORM_346_63(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Clears alk and alx before the name is loaded.
            _MF_LCDATA.alk = 
            (uint)0;
            _MF_LCDATA.alx = 
            (byte)0;
            // Turns the stored pointer into a byte array plus start index, held in ahz and aia, so
            // the following moves can read from it.
            Reference _MF_TEMP_13144 = 
            Reference.GetReference((Int64)Comp5
            .Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14112, 8), 
            0, 
            this);
            _MF_LCDATA.ahz = _MF_TEMP_13144.Bytes;
            _MF_LCDATA.aia = _MF_TEMP_13144.Index;


            // Caps the length at the 260-byte target size, so 300 becomes 260. The move then never
            // takes more source bytes than the field at 968 holds.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 
            14182, 2)
            >
            (UInt32)260)
            {

                Comp5.Store16bit((Int16)260, _MF_LCDATA._MF_LCBLOCK, 
                14182);

            }
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ahz, _MF_LCDATA
            .aia
            , _MF_LCDATA._MF_LCBLOCK, 968, (int)Comp5.Load32bitU(_MF_LCDATA
            ._MF_LCBLOCK, 14182, 2)
            , 260);

            // A nonzero value at 388 is a 1-based slot number in ajd. The slots are 368 bytes long
            // and the name sits 91 bytes into each slot. Slot 3, for example, starts at aje + 91 +
            // 2*368 = aje + 827.
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 
            388, 4)
            !=
            (UInt32)0)

            {

                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ahz, _MF_LCDATA
                .aia
                , _MF_LCDATA.ajd, _MF_LCDATA.aje + 91 + (int)(
                Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4)
                - (UInt32)1) * 368, (int)Comp5.Load32bitU(_MF_LCDATA
                ._MF_LCBLOCK, 14182, 2)
                , 260);

            }
            // A leading '>', '<' or '|' sends the name to _MF_PERFORM_346_131. Every other name
            // goes to _MF_PERFORM_346_132.
            if (_MF_LCDATA._MF_LCBLOCK[968] == 
            (byte)'>' | 
            _MF_LCDATA._MF_LCBLOCK[968] == 
            (byte)'<' | 
            _MF_LCDATA._MF_LCBLOCK[968] == 
            (byte)'|')
            {

                _MF_PERFORM_346_131(ref _MF_LCDATA);

            }
            else
            {

                _MF_PERFORM_346_132(ref _MF_LCDATA);

            }
            // When alb is zero, two literal bytes go into 14048, the field that
            // _MF_PERFORM_346_134 later compares with another literal. Otherwise the whole
            // 260-byte name is saved at 448 and alb is kept in ala.
            if (_MF_LCDATA.alb == UInt32.MinValue)
            {

                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 
                14048, 
                _MF_LITBLOCK, 580, 2)
                ;


            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, 
                _MF_LCDATA._MF_LCBLOCK, 448, 260)
                ;
                _MF_LCDATA.ala = 
                _MF_LCDATA.alb;

            }
        }

        /// <summary>
        /// Applies the mask at 76 to 14208 using the switch at 74: 0 clears the masked bits and 1
        /// sets them. Any other switch value leaves 14208 unchanged, so callers must store both
        /// bytes before calling.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_98(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            if (_MF_LCDATA._MF_LCBLOCK[74] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14208] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14208] & ~
                _MF_LCDATA._MF_LCBLOCK[76]);
            }
            else if (_MF_LCDATA._MF_LCBLOCK[74] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14208] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14208] | 
                _MF_LCDATA._MF_LCBLOCK[76]);
            }
        }

        /// <summary>
        /// Applies the first and larger group of option bytes to the flag bytes 14208 to 14235. In
        /// two places an option byte in working storage is overwritten, so the adjusted value stays
        /// for later reads.
        /// </summary>
        private void _MF_PERFORM_346_69(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // nd and nc are zeroed only while bit 0x20 of 14221 is clear.
            if ((_MF_LCDATA._MF_LCBLOCK[14221] & 0x20) == 
            0)
            {

                nd = 
                0;


                nc = 
                0;

            }
            // This option can only set 84 to 1. Nothing here clears it.
            if (_MF_WSBLOCK[741] != 
            (byte)0)
            {

                _MF_LCDATA._MF_LCBLOCK[84] = 
                (byte)1;

            }
            // The three codes map to the bits 0x10 and 0x2 of 14224. 0 gives 0x10 on and 0x2 off,
            // 1 turns both off, and 2 turns both on.
            if (_MF_WSBLOCK[703] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x10);

                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] & 0xFD);
            }
            else if (_MF_WSBLOCK[703] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] & 0xEF);

                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] & 0xFD);
            }
            else if (_MF_WSBLOCK[703] == 
            (byte)2)

            {

                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x10);

                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x2);

            }
            // Any nonzero value sets bit 0x80. The value 2 also adds bit 0x20.
            if (_MF_WSBLOCK[692] != 
            (byte)0)
            {

                _MF_LCDATA._MF_LCBLOCK[14224] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x80);

                if (_MF_WSBLOCK[692] == 
                (byte)2)

                {

                    _MF_LCDATA._MF_LCBLOCK[14224] = 
                    (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x20);

                }

            }
            // The value 1 sets bit 0x8. Any other nonzero value sets bit 0x4 instead. Neither bit
            // is cleared here.
            if (_MF_WSBLOCK[693] != 
            (byte)0)
            {

                if (_MF_WSBLOCK[693] == 
                (byte)1)

                {

                    _MF_LCDATA._MF_LCBLOCK[14224] = 
                    (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x8);

                }
                else
                {

                    _MF_LCDATA._MF_LCBLOCK[14224] = 
                    (byte)(_MF_LCDATA._MF_LCBLOCK[14224] | 0x4);

                }

            }

            // Plain tri-state options: 745 controls bit 0x80 of 14221 and 746 controls bit 0x2 of
            // 14235.
            if (_MF_WSBLOCK[745] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14221] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14221] & 0x7F);
            }
            else if (_MF_WSBLOCK[745] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14221] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14221] | 0x80);
            }
            if (_MF_WSBLOCK[746] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14235] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14235] & 0xFD);
            }
            else if (_MF_WSBLOCK[746] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14235] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14235] | 0x2);
            }
            // After _MF_PERFORM_346_92 runs, mask 128 is used with option 698 as the switch. So
            // 698 equal to 0 clears bit 0x80 of 14208, and 1 sets it.
            _MF_PERFORM_346_92(ref _MF_LCDATA);
            _MF_LCDATA._MF_LCBLOCK[76] = 
            (byte)128;
            _MF_LCDATA._MF_LCBLOCK[74] = _MF_WSBLOCK[698]
            ;
            _MF_PERFORM_346_98(ref _MF_LCDATA);
            // Inverted sense: 0 sets bit 0x20 of 14208 and 1 clears it.
            if (_MF_WSBLOCK[724] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14208] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14208] | 0x20);
            }
            else if (_MF_WSBLOCK[724] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14208] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14208] & 0xDF);
            }
            // Options 725 and 726 are plain tri-state: 725 drives bit 0x80 of 14226 and 726 drives
            // bit 0x1 of 14209.
            if (_MF_WSBLOCK[725] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14226] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14226] & 0x7F);
            }
            else if (_MF_WSBLOCK[725] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14226] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14226] | 0x80);
            }
            if (_MF_WSBLOCK[726] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] & 0xFE);
            }
            else if (_MF_WSBLOCK[726] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] | 0x1);
            }
            // Bit 0x1 of 12289 forces option 704 to 1. This writes to working storage, so the
            // forced value stays there after this method returns.
            if ((_MF_LCDATA._MF_LCBLOCK[12289] & 0x1) != 
            0)
            {

                _MF_WSBLOCK[704] = 
                (byte)1;

            }
            if (_MF_WSBLOCK[704] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14210] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14210] & 0xEF);
            }
            else if (_MF_WSBLOCK[704] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14210] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14210] | 0x10);
            }
            // Bit 0x2 of 12289 supplies 2 only when option 705 is unset (255). An explicit 0 or 1
            // is kept.
            if ((_MF_LCDATA._MF_LCBLOCK[12289] & 0x2) != 
            0 && _MF_WSBLOCK[705] == 
            (byte)255)

            {

                _MF_WSBLOCK[705] = 
                (byte)2;

            }
            // 0 clears both 0x4 and 0x40, because 0xBB is ~0x44. 1 sets only 0x4 and 2 sets only
            // 0x40, and neither code clears the other bit.
            if (_MF_WSBLOCK[705] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14211] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14211] & 0xBB);
            }
            else if (_MF_WSBLOCK[705] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14211] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14211] | 0x4);
            }
            else if (_MF_WSBLOCK[705] == (byte)2)
            {
                _MF_LCDATA._MF_LCBLOCK[14211] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14211] | 0x40);
            }
            // All ones means unset. A given value is stored as 16 bits, so 70000 is stored as
            // 4464.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 684, 4) != 
            UInt32.MaxValue)
            {
                Comp5.Store16bit((Int16)Comp5.Load32bitU(_MF_WSBLOCK, 684, 
                4), _MF_LCDATA._MF_LCBLOCK, 
                14180);
            }
            if (Comp5.Load32bitU(_MF_WSBLOCK, 688, 4) != 
            UInt32.MaxValue)
            {
                Comp5.Store16bit((Int16)Comp5.Load32bitU(_MF_WSBLOCK, 688, 
                4), _MF_LCDATA._MF_LCBLOCK, 
                14178);
            }
            // A nonzero 12305 gives option 706 the default 2, but only when it is unset.
            if (_MF_LCDATA._MF_LCBLOCK[12305] != 
            (byte)0 && _MF_WSBLOCK[706] == 
            (byte)255)

            {

                _MF_WSBLOCK[706] = 
                (byte)2;

            }
            // && binds tighter than ||, so either condition resets 706 to 255. The reset leaves
            // bit 0x8 of 14210 untouched below, even when it followed the default just applied.
            if (_MF_WSBLOCK[706] == 
            (byte)2 && _MF_LCDATA.ahx[_MF_LCDATA
            .ahy + 6] >= 128 || (_MF_LCDATA._MF_LCBLOCK[14220] & 
            0x1) != 0 && 
            0 != lo)

            {

                _MF_WSBLOCK[706] = 
                (byte)255;

            }
            // Bit 0x2 of 14225 forces option 707 to 0, and the next blocks then clear bit 0x20 of
            // 14210.
            if ((_MF_LCDATA._MF_LCBLOCK[14225] & 0x2) != 
            0)
            {

                _MF_WSBLOCK[707] = 
                (byte)0;

            }
            // For options 706, 707 and 708, 0 clears the bit and every value except 255 sets it.
            // So a stored 2 sets the bit as well.
            if (_MF_WSBLOCK[706] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14210] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14210] & 0xF7);
            }
            else if (_MF_WSBLOCK[706] != 
            (byte)255)

            {

                _MF_LCDATA._MF_LCBLOCK[14210] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14210] | 0x8);

            }
            if (_MF_WSBLOCK[707] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14210] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14210] & 0xDF);
            }
            else if (_MF_WSBLOCK[707] != 
            (byte)255)

            {

                _MF_LCDATA._MF_LCBLOCK[14210] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14210] | 0x20);

            }
            if (_MF_WSBLOCK[708] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] & 0xFD);
            }
            else if (_MF_WSBLOCK[708] != 
            (byte)255)

            {

                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] | 0x2);

            }
            // Unlike option 733, this one has no unchanged case. Any value other than 8, including
            // 255, clears bit 0x8 of 14209.
            if (_MF_WSBLOCK[736] == (byte)8)
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] | 0x8);
            }
            else
            {
                _MF_LCDATA._MF_LCBLOCK[14209] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14209] & 0xF7);
            }
            // Sets bit 0x2 of 14220 unless the last 7 bytes of the name match the literal at 638.
            // The alb < 7 test comes first, so the comparison never starts before offset 968. For
            // alb = 12, bytes 973 to 979 are compared.
            if (_MF_WSBLOCK[709] == (byte)1)
            {

                if (_MF_LCDATA.alb < 7 || 
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                968 + (int)_MF_LCDATA.alb - 7, _MF_LITBLOCK, 638
                , 7, 7)
                != 
                0)
                {

                    _MF_LCDATA._MF_LCBLOCK[14220] = 
                    (byte)(_MF_LCDATA._MF_LCBLOCK[14220] | 0x2);

                }

            }

            if (_MF_WSBLOCK[710] == 
            (byte)1)
            {

                _MF_LCDATA._MF_LCBLOCK[14221] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14221] | 0x2);

            }
            // When option 730 is not 255 it replaces 14219 outright.
            if (_MF_WSBLOCK[730] != 
            (byte)255)
            {

                _MF_LCDATA._MF_LCBLOCK[14219] = 
                _MF_WSBLOCK[730];

            }
            // 737 drives bit 0x20 of 14227 and 744 drives bit 0x1 of 14225, both as tri-state.
            // Option 751 can only set bit 0x40 of 14225.
            if (_MF_WSBLOCK[737] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14227] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14227] & 0xDF);
            }
            else if (_MF_WSBLOCK[737] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14227] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14227] | 0x20);
            }
            if (_MF_WSBLOCK[744] == (byte)0)
            {
                _MF_LCDATA._MF_LCBLOCK[14225] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14225] & 0xFE);
            }
            else if (_MF_WSBLOCK[744] == (byte)1)
            {
                _MF_LCDATA._MF_LCBLOCK[14225] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14225] | 0x1);
            }
            if (_MF_WSBLOCK[751] == 
            (byte)1)
            {

                _MF_LCDATA._MF_LCBLOCK[14225] = 
                (byte)(_MF_LCDATA._MF_LCBLOCK[14225] | 0x40);

            }
        }

        /// <summary>
        /// Runs _MF_PERFORM_346_146, and _MF_PERFORM_346_147 when ln is nonzero. It then branches
        /// on the first two bytes of the name at 968.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_134(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_146(ref _MF_LCDATA);

            if (ln != 
            0)
            {
                _MF_PERFORM_346_147(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_LCBLOCK[79] = 
            (byte)0;
            // When the name's first two bytes differ from the literal at 645, _MF_PERFORM_346_148
            // runs first.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
            968, _MF_LITBLOCK, 645, 2, 2)
            != 
            0)

            {

                _MF_PERFORM_346_148(ref _MF_LCDATA);

                // Returning here skips the final reset of alk.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                14048, _MF_LITBLOCK, 324, 2)
                !=
                0)
                {
                    return;
                }
            }

            // The test is evaluated again after _MF_PERFORM_346_148, not taken from the first
            // result. A match sets 84 to 1 and runs _MF_PERFORM_346_149.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
            968, _MF_LITBLOCK, 645, 2, 2)
            ==
            0)
            {
                _MF_LCDATA._MF_LCBLOCK[84] = 
                (byte)1;
                _MF_PERFORM_346_149(ref _MF_LCDATA)
                ;


            }
            // Every path that does not return early ends with alk at zero.
            _MF_LCDATA.alk = (UInt32)0;
        }

        /// <summary>
        /// Stores a code in 14239 chosen by the first of xo, xp, xq, xr and xs that returns true
        /// for the linkage block. The codes are 0, 2, 4, 3 and 1, in that order. If none returns
        /// true, 14239 keeps its old value.
        /// </summary>
        private void _MF_PERFORM_346_177(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            bool _MF_TEST_13145 = 
            true;

            if (xo(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB
            )
            == 
            _MF_TEST_13145)
            {

                _MF_LCDATA._MF_LCBLOCK[14239] = 
                (byte)0;

            }
            else if (xp(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB
            )
            == 
            _MF_TEST_13145)
            {

                _MF_LCDATA._MF_LCBLOCK[14239] = 
                (byte)2;

            }
            else if (xq(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB
            )
            == 
            _MF_TEST_13145)
            {

                _MF_LCDATA._MF_LCBLOCK[14239] = 
                (byte)4;

            }
            else if (xr(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB
            )
            == 
            _MF_TEST_13145)
            {

                _MF_LCDATA._MF_LCBLOCK[14239] = 
                (byte)3;

            }
            else if (xs(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB
            )
            == 
            _MF_TEST_13145)
            {

                _MF_LCDATA._MF_LCBLOCK[14239] = 
                (byte)1;

            }
        }

        /// <summary>
        /// Calls the external program with the value at 400 and the linkage block, then records the
        /// outcome in ly.
        /// </summary>
        private void _MF_PERFORM_346_174(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The same 268 is written at the start of the block and used below as the length of
            // the reference that is passed.
            Comp5.Store32bit(268, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB)
            ;
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 400);
            try
            {
                // Only COBOLProgramNotFound is caught. Any other exception from the call
                // propagates to the caller.
                int _MF_RESULT = (int)Control.Call(_MF_NESTED_1, 
                0u, 
                "MVS_JOB_STEP_EXECUTION_MGR", new object[]{Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 
                400, 4)
                ,new Reference(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA
                ._MF_LNKO_JSEB
                , 268, 
                -1744830464)
                }, 
                this);
                // Splits the result most significant byte first, so 0x00000102 is stored as 0, 0,
                // 1, 2 at 15464 to 15467.
                _MF_WSBLOCK[15464] = (byte)(_MF_RESULT >> 24);
                _MF_WSBLOCK[15465] = (byte)(_MF_RESULT >> 16);
                _MF_WSBLOCK[15466] = (byte)(_MF_RESULT >> 8);
                _MF_WSBLOCK[15467] = (byte)_MF_RESULT;
            }

            catch(COBOLProgramNotFound)
            {
                // A missing program is recorded as the 4 literal bytes at 647, in place of a
                // result.
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 
                15464, 
                _MF_LITBLOCK, 647, 4);
            }

            // When the status matches the 4 literal bytes at offset 0, ly becomes 1 and byte 40 of
            // the block is saved in 12347. Otherwise ly is 0.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 
            15464, _MF_LITBLOCK, 0, 4)
            ==
            0)
            {
                ly = (byte)1;

                _MF_LCDATA._MF_LCBLOCK[12347] = _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 40]
                ;


            }
            else
            {
                ly = 
                (byte)0;

            }
        }

        /// <summary>
        /// Fills the linkage block for the name at 968 and then runs up to three calls of
        /// _MF_PERFORM_346_42. Each call runs only if the status at 15464 matches the literal when
        /// it is reached.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_178(
            ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Stores the 64-bit address of the name buffer at offset 40 of the block.
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 
            968, 0, this)
            , _MF_LCDATA._MF_LINK_JSEB, 
            _MF_LCDATA._MF_LNKO_JSEB
            + (ushort)40);
            // The +1-1 cancels out, so the literal byte goes just after the name's last character:
            // with alb = 12 it lands at 980.
            Buffer.BlockCopy(_MF_LITBLOCK, 651, 
            _MF_LCDATA._MF_LCBLOCK, 968 + (int)_MF_LCDATA.alb
            + 1 - 1, 1);
            // The same 4 literal bytes are written at offsets 160 and 146.
            Buffer.BlockCopy(_MF_LITBLOCK, 652, 
            _MF_LCDATA._MF_LINK_JSEB, 
            _MF_LCDATA._MF_LNKO_JSEB
            + (ushort)160, 4);
            Buffer.BlockCopy(_MF_LITBLOCK, 652, 
            _MF_LCDATA._MF_LINK_JSEB, 
            _MF_LCDATA._MF_LNKO_JSEB
            + (ushort)146, 4);
            // The block fields below are set, and the first step runs, only when the status
            // matches.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 
            15464, _MF_LITBLOCK, 0, 4)
            ==
            0)
            {
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB
                + (ushort)12] = 
                (byte)2;
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_JSEB, 
                _MF_LCDATA._MF_LNKO_JSEB
                + (ushort)32, (byte)' ', 8);
                // The 2 bytes at 368 select byte 83. The literals at 656 or 658 give 4 when amh is
                // 1 and 1 otherwise. The literals at 490 or 660 give 4, and anything else gives 8.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                368, _MF_LITBLOCK, 656, 2)
                == 0 || 
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                368, _MF_LITBLOCK, 658
                , 2)
                ==
                0)
                {
                    if (_MF_LCDATA.amh == 
                    1)
                    {

                        _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB
                        + (ushort)83] = 
                        (byte)4;

                    }
                    else
                    {

                        _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB
                        + (ushort)83] = 
                        (byte)1;

                    }
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                368, _MF_LITBLOCK, 490, 2)
                == 0 || 
                Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 
                368, _MF_LITBLOCK, 660
                , 2)
                ==
                0)
                {
                    _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 83
                    ] = 
                    (byte)4;
                }
                else
                {
                    _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 83
                    ] = 
                    (byte)8;
                }
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 84
                ] = 
                (byte)4;
                _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 85
                ] = 
                (byte)4;
                // As _MF_PERFORM_346_174 stores 1 at 400 before its call, each step stores its
                // number at 400 (19, 21, then 5) before calling _MF_PERFORM_346_42.
                Comp5.Store32bit(19, _MF_LCDATA._MF_LCBLOCK, 
                400);
                _MF_PERFORM_346_42(ref _MF_LCDATA);

            }

            // The status is checked again before each step, so a step runs only if the bytes still
            // match at that point.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 
            15464, _MF_LITBLOCK, 0, 4)
            ==
            0)
            {
                Comp5.Store32bit(21, _MF_LCDATA._MF_LCBLOCK, 400);
                _MF_PERFORM_346_42(ref _MF_LCDATA)
                ;
            }

            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 
            15464, _MF_LITBLOCK, 0, 4)
            ==
            0)
            {
                Comp5.Store32bit(5, _MF_LCDATA._MF_LCBLOCK, 400);
                _MF_PERFORM_346_42(ref _MF_LCDATA)
                ;

            }

            // Byte 220 of the block is set to 128 on every path, whatever the status.
            _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + (ushort)220] = 
            (byte)128;
        }
    }
}
