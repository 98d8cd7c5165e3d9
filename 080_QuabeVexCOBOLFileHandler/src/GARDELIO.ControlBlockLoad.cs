/*
 * Copies fields of a control block, held in _MF_LCDATA.apf from offset apg, into fixed offsets of
 * _MF_WSBLOCK, and separately sets or clears one bit of a 32-bit word after a tracing property
 * query. _MF_PERFORM_802794_19 picks one of two source layouts by byte 4 of the block and runs _27
 * or _26. Both write the same targets, then call _28 or _29, which derive flag bytes from the
 * stored values and so must run last. _1006 runs _1007 and, only on a zero result, _1008.
 */
#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO:QuabeVex.COBOL.Program.IObjectControl
    {

        /// <summary>
        /// Loads the layout chosen when byte 4 is 1; reads reach start+199, so the block needs 200
        /// bytes past apg. Buffer.BlockCopy moves bytes unchanged, while the other multi-byte
        /// fields pass through LoadBigEndian.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_27(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] src = _MF_LCDATA.apf;
            int start = _MF_LCDATA.apg;
            ws[37426] = src[start + 5];
            ws[37427] = src[start + 7];
            ws[37440] = src[start + 20];
            ws[37431] = src[start + 11];
            ws[37434] = src[start + 28];
            ws[37433] = src[start + 29];
            ws[37435] = src[start + 21];
            Comp5.Store32bit((int)LoadBigEndian(src, start + 100, 4), ws, 37396);
            ws[37444] = src[start + 17];
            ws[37445] = src[start + 18];
            ws[37436] = src[start + 19];
            ws[37437] = src[start + 36];
            ws[37451] = src[start + 26];
            ws[37452] = src[start + 27];
            ws[37449] = src[start + 24];
            Comp5.Store32bit((int)LoadBigEndian(src, start + 88, 4), ws, 37388);
            ws[37441] = src[start + 9];
            Buffer.BlockCopy(src, start + 74, ws, 37424, 2);
            ws[37459] = src[start + 31];
            ws[37460] = src[start + 32];
            ws[37462] = src[start + 34];
            Comp5.Store16bit((short)LoadBigEndian(src, start + 50, 2), ws, 37420);
            Buffer.BlockCopy(src, start + 152, ws, 37392, 4);
            Comp5.Store64bit(LoadBigEndian(src, start + 144, 8), ws, 37304);
            Comp5.Store16bit((short)LoadBigEndian(src, start + 62, 2), ws, 37412);
            // Overwritten from offset 52 when the extended branch below runs.
            Comp5.Store16bit((short)LoadBigEndian(src, start + 58, 2), ws, 37404);
            ws[37450] = src[start + 25];
            // The masked bit itself is kept, not 0 or 1: a byte of 0x60 gives 64 at 37455 and 32
            // at 37454.
            ws[37455] = (byte)(ws[37450] & 64);
            ws[37454] = (byte)(ws[37450] & 32);
            Comp5.Store64bit(LoadBigEndian(src, start + 128, 8), ws, 37296);
            Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 160, 8), ws, 37328);
            Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 184, 8), ws, 37352);
            // Type byte 2 adds two 16-bit fields and one byte, type 0 adds only offset 124, and
            // other values add neither.
            if (ws[37426] == 2)
            {
                Comp5.Store16bit((short)LoadBigEndian(src, start + 60, 2), ws, 37410);
                Comp5.Store16bit((short)LoadBigEndian(src, start + 66, 2), ws, 37414);
                ws[37457] = src[start + 15];
            }
            if (ws[37426] == 0)
            {
                ws[37461] = src[start + 124];
            }
            // Extended case: the high bit of 37427 is set, or the two bytes at 37078 equal the
            // literal at 600. It rewrites 37410 and 37457 from the same sources as the type-2
            // branch, then _28 derives flags; otherwise _29 sets only 37430.
            if (ws[37427] >= 128 || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 600, 2) == 0)
            {
                Comp5.Store16bit((short)LoadBigEndian(src, start + 60, 2), ws, 37410);
                ws[37457] = src[start + 15];
                ws[37428] = src[start + 6];
                Comp5.Store16bit((short)LoadBigEndian(src, start + 54, 2), ws, 37406);
                Comp5.Store16bit((short)LoadBigEndian(src, start + 56, 2), ws, 37408);
                ws[37432] = src[start + 22];
                Comp5.Store32bit((int)LoadBigEndian(src, start + 96, 4), ws, 37372);
                Comp5.Store32bit((int)LoadBigEndian(src, start + 92, 4), ws, 37368);
                ws[37438] = src[start + 8];
                Buffer.BlockCopy(src, start + 48, ws, 37400, 2);
                ws[37443] = src[start + 12];
                Comp5.Store64bit(LoadBigEndian(src, start + 136, 8), ws, 37320);
                // Only the low three bits are kept, so 37446 is 0 to 7; 0x0D gives 5.
                ws[37446] = (byte)(src[start + 13] & 7);
                ws[37439] = src[start + 16];
                ws[37448] = src[start + 23];
                ws[37453] = src[start + 14];
                Comp5.Store16bit((short)LoadBigEndian(src, start + 52, 2), ws, 37404);
                Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 168, 8), ws, 37336);
                Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 176, 8), ws, 37344);
                Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 192, 8), ws, 37360);
                _MF_PERFORM_802794_28(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_802794_29(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// 37430 becomes 1 only when, of bits 2 and 4 of 37444, bit 2 alone is set: 0x03 gives 1,
        /// 0x06 gives 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_29(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if ((ws[37444] & 6) == 2)
            {
                ws[37430] = 1;
            }
            else
            {
                ws[37430] = 0;
            }
        }

        [SpecialName]
        private void _MF_PERFORM_802794_28(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[37428] >= 128)
            {
                // Clears the high bit: 133 becomes 5.
                ws[37428] = (byte)(ws[37428] - 128);
            }
            // The first matching test wins, so bit 2 without bit 4 in 37444 gives 1 even when bit
            // 8 of 37449 is set. Either nonzero result also sets qu to 1; a result of 0 leaves qu
            // unchanged.
            ws[37429] = 0;
            Alphanumeric.CopyBlock(ws, 35764, _MF_LITBLOCK, 2875, 2);
            if ((ws[37444] & 4) == 0 && (ws[37444] & 2) != 0)
            {
                ws[37429] = 1;
                qu = 1;
            }
            else if ((ws[37449] & 8) != 0)
            {
                ws[37429] = 2;
                qu = 1;
            }
            // When this test holds, the four bytes at 37392 copied from the block are replaced by
            // the literal at offset 0.
            if (ws[37427] >= 128 || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 600, 2) == 0)
            {
                Alphanumeric.CopyBlock(ws, 37392, _MF_LITBLOCK, 0, 4);
            }
        }

        /// <summary>
        /// Loads the layout for any byte 4 other than 1, reading up to start+126 (127 bytes past
        /// apg); some fields come from shorter sources and are widened into the same targets.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_26(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            byte[] src = _MF_LCDATA.apf;
            int start = _MF_LCDATA.apg;
            ws[37426] = src[start + 5];
            ws[37427] = src[start + 7];
            ws[37440] = src[start + 40];
            ws[37431] = src[start + 24];
            ws[37434] = src[start + 27];
            ws[37433] = src[start + 26];
            ws[37435] = src[start + 28];
            Comp5.Store32bit((int)LoadBigEndian(src, start + 106, 4), ws, 37396);
            ws[37444] = src[start + 116];
            ws[37445] = src[start + 42];
            ws[37451] = src[start + 121];
            ws[37452] = src[start + 122];
            ws[37436] = src[start + 49];
            // This layout has no source for 37437, so it is zeroed instead of keeping an earlier
            // value.
            ws[37437] = 0;
            ws[37449] = src[start + 119];
            Comp5.Store32bit((int)LoadBigEndian(src, start + 55, 2), ws, 37388);
            ws[37441] = src[start + 41];
            ws[37459] = src[start + 125];
            ws[37460] = src[start + 126];
            Buffer.BlockCopy(src, start + 31, ws, 37392, 4);
            Comp5.Store64bit(LoadBigEndian(src, start + 50, 4), ws, 37304);
            Comp5.Store16bit((short)LoadBigEndian(src, start + 59, 2), ws, 37412);
            Comp5.Store16bit((short)LoadBigEndian(src, start + 47, 2), ws, 37404);
            ws[37450] = src[start + 120];
            ws[37455] = (byte)(ws[37450] & 64);
            ws[37454] = (byte)(ws[37450] & 32);
            // Bit 16 of 37450 chooses the source of 37296: clear reads four bytes at offset 95,
            // set reads eight at offset 13.
            ws[37456] = (byte)(ws[37450] & 16);
            if (ws[37456] == 0)
            {
                Comp5.Store64bit(LoadBigEndian(src, start + 95, 4), ws, 37296);
                // A value of 4294967295, all 32 bits set, sets 37455 to 0.
                if (Comp5.Load64bitU(ws, 37296, 8) == 4294967295ul)
                {
                    ws[37455] = 0;
                }
            }
            else
            {
                Comp5.Store64bit(LoadBigEndian(src, start + 13, 8), ws, 37296);
            }
            Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 63, 8), ws, 37328);
            Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 79, 8), ws, 37352);
            if (ws[37426] == 2)
            {
                Comp5.Store16bit((short)LoadBigEndian(src, start + 59, 2), ws, 37410);
                Comp5.Store16bit((short)LoadBigEndian(src, start + 61, 2), ws, 37414);
                ws[37457] = src[start + 39];
            }
            if (ws[37426] == 0)
            {
                ws[37461] = src[start + 124];
            }
            if (ws[37427] >= 128 || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 600, 2) == 0)
            {
                Comp5.Store16bit((short)LoadBigEndian(src, start + 59, 2), ws, 37410);
                ws[37457] = src[start + 39];
                ws[37428] = src[start + 6];
                Comp5.Store16bit((short)LoadBigEndian(src, start + 11, 2), ws, 37406);
                Comp5.Store16bit((short)LoadBigEndian(src, start + 14, 2), ws, 37408);
                ws[37432] = src[start + 25];
                Comp5.Store32bit((int)LoadBigEndian(src, start + 45, 2), ws, 37372);
                Comp5.Store32bit((int)LoadBigEndian(src, start + 57, 2), ws, 37368);
                ws[37438] = src[start + 54];
                Buffer.BlockCopy(src, start + 103, ws, 37400, 2);
                ws[37443] = src[start + 105];
                // In this layout 37420 is filled only in the extended case, whereas _27 always
                // fills it.
                Comp5.Store16bit((short)LoadBigEndian(src, start + 110, 2), ws, 37420);
                Comp5.Store64bit(LoadBigEndian(src, start + 112, 4), ws, 37320);
                ws[37446] = (byte)(src[start + 117] & 7);
                ws[37439] = src[start + 10];
                ws[37448] = src[start + 118];
                ws[37453] = src[start + 123];
                Comp5.Store16bit((short)LoadBigEndian(src, start + 8, 2), ws, 37404);
                Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 71, 8), ws, 37336);
                Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 16, 8), ws, 37344);
                Comp5.Store64bit((long)Comp5.Load64bitU(src, start + 87, 8), ws, 37360);
                _MF_PERFORM_802794_28(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_802794_29(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Entry for the load: when 37078 equals the literal at 293 or 309 and rr is 0, it sets up
        /// to 0 and returns with working storage untouched. Otherwise it sets up to 1, loads by
        /// layout, and zeroes 37447.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_19(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            bool matches = Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 293, 2) == 0
                || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 309, 2) == 0;
            if (matches && rr == 0)
            {
                up = 0;
                return;
            }
            up = 1;
            // Only a byte 4 of exactly 1 selects _27; every other value goes to _26.
            if (_MF_LCDATA.apf[_MF_LCDATA.apg + 4] != 1)
            {
                _MF_PERFORM_802794_26(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_802794_27(ref _MF_LCDATA);
            }
            ws[37447] = 0;
        }

        /// <summary>
        /// Changes one bit of the word at 34672, numbered from 1 by n at 65176; a nonzero 65180
        /// sets it, zero clears it. For n of 0 the whole word becomes -1 or the four-byte literal
        /// at offset 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_1008(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 65176, 4) == 0u)
            {
                if (Comp5.Load32bitU(ws, 65180, 4) != 0u)
                {
                    Comp5.Store32bit(-1, ws, 34672);
                }
                else
                {
                    Alphanumeric.CopyBlock(ws, 34672, _MF_LITBLOCK, 0, 4);
                }
            }
            else
            {
                // Doubling 1 n-1 times gives the mask 2^(n-1) at 65200: n = 3 gives counter 2 and
                // mask 4.
                Buffer.BlockCopy(ws, 65176, ws, 65184, 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(ws, 65184, 4) - 1, ws, 65184);
                Comp5.Store32bit(1, ws, 65200);
                uint remaining = Comp5.Load32bitU(ws, 65184, 4);
                // Under default unchecked arithmetic, n of 33 or more doubles the bit out of 32
                // bits, leaving mask 0, so the word is unchanged.
                while (remaining != 0u)
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 65200, 4) * 2, ws, 65200);
                    remaining--;
                }
                if (Comp5.Load32bitU(ws, 65180, 4) != 0u)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 34672, 4) | Comp5.Load32bitU(ws, 65200, 4)), ws, 34672);
                }
                else
                {
                    // AND with the complement clears only the mask bit: 0x0F with mask 4 becomes
                    // 0x0B.
                    Comp5.Store32bit((int)Comp5.Load32bitU(ws, 34672, 4) & ~(int)Comp5.Load32bitU(ws, 65200, 4), ws, 34672);
                }
            }
        }

        /// <summary>
        /// Passes working-storage areas of 4 bytes at 34664, 271 bytes at 65384 and 4 bytes at
        /// 65180, plus a null reference, and keeps the return code in wo; _1008 later tests the
        /// field at 65180.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_1007(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            wo = (uint)ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(
                536870915u,
                new Reference(ws, 34664, 4, 185122819),
                new Reference(ws, 65384, 271, -1744830464),
                Reference.getNull(),
                new Reference(ws, 65180, 4, 185122819));
        }

        /// <summary>
        /// Any nonzero wo skips _1008 and leaves the word at 34672 unchanged.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_1006(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_1007(ref _MF_LCDATA);
            if (wo == 0u)
            {
                _MF_PERFORM_802794_1008(ref _MF_LCDATA);
            }
        }
    }
}
