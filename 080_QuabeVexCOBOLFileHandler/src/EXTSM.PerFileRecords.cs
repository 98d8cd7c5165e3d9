/*
 * Walks a packed list of variable-length entries in _MF_LCDATA.aeb and processes each one, then
 * separately appends data to a 65536-byte buffer. _MF_PERFORM_346_198 copies each entry into a
 * 1098-byte window at offset 265920 of the shared _MF_WSBLOCK. It sets the 1-based entry index at
 * 14112 and calls _MF_PERFORM_346_253, which uses that index to pick the entry's 33-byte state
 * slot and its 8000-byte area in aef. All three methods read and write fixed offsets of
 * _MF_WSBLOCK and _MF_LCDATA. Each returns true as soon as a routine whose result it checks
 * returns true, so its caller stops there.
 */
namespace QuabeVex.COBOL.FileHandler {
using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
public partial class EXTSM: QuabeVex.COBOL.Program.IObjectControl {

    /// <summary>
    /// Handles the entry now in the window, using the slot of the 33-byte table at 14256 chosen by
    /// the index at 14112. The slot is copied into 14216 on entry and written back before returning
    /// false. Example: index 3 uses offsets 14256+2*33=14322 through 14354. A true result from a
    /// called routine returns at once without writing the slot back.
    /// </summary>
    [SpecialName]
    bool _MF_PERFORM_346_253(ref _MF_LCTYPE_1 _MF_LCDATA) {
      byte[] bytes = _MF_WSBLOCK;
      // Unless abq() holds and the value at 13800 is zero, the two bytes at 13476 are saved into
      // 13480, which the later steps compare against and restore from.
      if (!(abq() && Comp5.Load32bitU(bytes, 13800, 4) == 0)) {
        Buffer.BlockCopy(bytes, 13476, bytes, 13480, 2);
      }
      Buffer.BlockCopy(bytes, (int)(14256+((Comp5.Load32bitU(bytes, 14112, 4)-1)*33)), bytes, 14216, 33);
      // The 64-bit value at 13384 must lie between the entry's bound at 265932 and its bound at
      // 265936; an upper bound of zero means no upper limit. Out of range clears the flag at
      // 14174, which skips the processing branch below.
      if (Comp5.Load64bitU(bytes, 13384, 8) >= Comp5.Load32bitU(bytes, 265932, 4) && (Comp5.Load64bitU(bytes, 13384, 8) <= Comp5.Load32bitU(bytes, 265936, 4) || Comp5.Load32bitU(bytes, 265936, 4) == 0)) {
        if (Comp5.Load64bitU(bytes, 265940, 8) != 0 && Comp5.Load32bitU(bytes, 13800, 4) != 0) {
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 265940, 8), bytes, 640);
          if (_MF_PERFORM_346_245(ref _MF_LCDATA)) return true;
        }
      }
      else {
        bytes[14174] = (byte)(0);
      }
      int LC_D1;
      if (bytes[14248] == 0 && Comp5.Load64bitU(bytes, 14216, 8) == 0 && Comp5.Load32bitU(bytes, 265920, 4) != 0) {
        bytes[14248] = (byte)(1);
        Comp5.Store32bit(1, bytes, 14236);
        Comp5.Store32bit(-(1), bytes, 14244);
        // Each optional pointer is passed to _MF_PERFORM_346_252 through offset 640 with byte 627
        // set. When the matching bit of 266193 is set (bit value 1 here, 2 below), bit value 16 of
        // acw at acx+32 is set only for that call and then cleared with mask 239.
        if (Comp5.Load64bitU(bytes, 265956, 8) != 0) {
          if (((bytes[266193] & 1) > 0 ? 1 : 0) != 0) {
            _MF_LCDATA.acw[_MF_LCDATA.acx+32] |= 16;
          }
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 265956, 8), bytes, 640);
          bytes[627] = (byte)(1);
          if (_MF_PERFORM_346_252(ref _MF_LCDATA)) return true;
          Comp5.Store32bit(-(1), bytes, 14244);
          if (((bytes[266193] & 1) > 0 ? 1 : 0) != 0) {
            _MF_LCDATA.acw[_MF_LCDATA.acx+32] &= 239;
          }
        }
        if (Comp5.Load32bitU(bytes, 265928, 4) != 0) {
          Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14236, 4)+1), bytes, 14236);
        }
        if (Comp5.Load64bitU(bytes, 265964, 8) != 0) {
          if (((bytes[266193] & 2) > 0 ? 1 : 0) != 0) {
            _MF_LCDATA.acw[_MF_LCDATA.acx+32] |= 16;
          }
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 265964, 8), bytes, 640);
          bytes[627] = (byte)(1);
          if (_MF_PERFORM_346_252(ref _MF_LCDATA)) return true;
          if (((bytes[266193] & 2) > 0 ? 1 : 0) != 0) {
            _MF_LCDATA.acw[_MF_LCDATA.acx+32] &= 239;
          }
        }
        // The count at 265988 gives the number of 32-byte records starting at 266008. The first 8
        // bytes of each record go to _MF_PERFORM_346_252 here, and the 8 bytes at record offset 8
        // go to _MF_PERFORM_346_256 later. A count of zero runs no iterations; record 2 is read at
        // 266040.
        Comp5.Store32bit(1, bytes, 14128);
        do {
          if (Comp5.Load32bitU(bytes, 14128, 4) > Comp5.Load32bitU(bytes, 265988, 4)) break;
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, (int)(266008+((Comp5.Load32bitU(bytes, 14128, 4)-1)*32)), 8), bytes, 640);
          bytes[627] = (byte)(1);
          if (_MF_PERFORM_346_252(ref _MF_LCDATA)) return true;
          Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14128, 4)+1), bytes, 14128);
        } while (true);
        // With at least one record, the data at ade in adc, with the length at 5248, is copied
        // into adf, into this entry's 8000-byte area of aef, and into adt.
        if (Comp5.Load32bitU(bytes, 265988, 4) != 0) {
          LC_D1=(int)Comp5.Load32bitU(bytes, 5248, 4);
          Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.adf, _MF_LCDATA.adg, LC_D1);
          LC_D1=(int)Comp5.Load32bitU(bytes, 5248, 4);
          Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.aef, _MF_LCDATA.aeg+((int)Comp5.Load32bitU(bytes, 14112, 4)-1)*8000, LC_D1);
          LC_D1=(int)Comp5.Load32bitU(bytes, 5248, 4);
          Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.adt, _MF_LCDATA.adu, LC_D1);
        }
      }
      // When the 8 bytes at 267100 match the literal at 9 and the predicate combination holds, the
      // slot is written back and the method returns early. This skips the restore of 13800 and the
      // re-arming of 14174 below.
      if (Alphanumeric.CompareAlphaToAlpha(bytes, 267100, _MF_LITBLOCK, 9, 8, 7) == 0 && ((abt() && abw()) || ((abv() || aby()) && !aci()) || ((abu() || abx()) && !ach()))) {
        Buffer.BlockCopy(bytes, 14216, bytes, (int)(14256+((Comp5.Load32bitU(bytes, 14112, 4)-1)*33)), 33);
        return false;
      }
      else if (_MF_WSBLOCK[14174]!=0) {
        // Once the count at 14240 reaches the nonzero limit at 265920, _MF_PERFORM_346_254 runs
        // first.
        if (Comp5.Load32bitU(bytes, 265920, 4) != 0 && Comp5.Load32bitU(bytes, 14240, 4) >= Comp5.Load32bitU(bytes, 265920, 4) && _MF_PERFORM_346_254(ref _MF_LCDATA)) return true;
        bytes[627] = (byte)(1);
        Comp5.Store32bit(1, bytes, 14128);
        do {
          if (Comp5.Load32bitU(bytes, 14128, 4) > Comp5.Load32bitU(bytes, 265988, 4)) break;
          LC_D1=(int)Comp5.Load32bitU(bytes, 5248, 4);
          // The source area is chosen by the entry index at 14112, not the loop counter, so each
          // iteration restores adf from the same saved copy before _MF_PERFORM_346_255.
          Buffer.BlockCopy(_MF_LCDATA.aef, _MF_LCDATA.aeg+((int)Comp5.Load32bitU(bytes, 14112, 4)-1)*8000, _MF_LCDATA.adf, _MF_LCDATA.adg, LC_D1);
          if (_MF_PERFORM_346_255(ref _MF_LCDATA)) return true;
          Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14128, 4)+1), bytes, 14128);
        } while (true);
        bytes[627] = (byte)(0);
        if (Alphanumeric.CompareAlphaToAlpha(bytes, 13480, _MF_LITBLOCK, 6, 2) != 0) {
          Buffer.BlockCopy(bytes, 13480, bytes, 13476, 2);
        }
        // Unless the two bytes at 13476 equal the literal at 70, the values at 265972 and 265980
        // and each record's second field go to _MF_PERFORM_346_256 through offset 640.
        if (Alphanumeric.CompareAlphaToAlpha(bytes, 13476, _MF_LITBLOCK, 70, 2) != 0) {
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 265972, 8), bytes, 640);
          if (_MF_PERFORM_346_256(ref _MF_LCDATA)) return true;
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 265980, 8), bytes, 640);
          if (_MF_PERFORM_346_256(ref _MF_LCDATA)) return true;
          Comp5.Store32bit(1, bytes, 14128);
          do {
            if (Comp5.Load32bitU(bytes, 14128, 4) > Comp5.Load32bitU(bytes, 265988, 4)) break;
            Comp5.Store64bit((long)Comp5.Load64bitU(bytes, (int)(266016+((Comp5.Load32bitU(bytes, 14128, 4)-1)*32)), 8), bytes, 640);
            if (_MF_PERFORM_346_256(ref _MF_LCDATA)) return true;
            Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14128, 4)+1), bytes, 14128);
          } while (true);
          // When 265924 is zero, one of three paths runs. With 265948 zero, 13800 is restored from
          // 14096 before _MF_PERFORM_346_257. Otherwise, if byte 1061 is 1, it is cleared around
          // _MF_PERFORM_346_258, with 14244 incremented first when yx is 0, or _MF_PERFORM_346_259
          // run first when it is not. In the remaining case only _MF_PERFORM_346_258 runs.
          if (Comp5.Load32bitU(bytes, 265924, 4) == 0) {
            if (Comp5.Load64bitU(bytes, 265948, 8) == 0) {
              Buffer.BlockCopy(bytes, 14096, bytes, 13800, 4);
              if (_MF_PERFORM_346_257(ref _MF_LCDATA)) return true;
            }
            else if (bytes[1061]==1) {
              if (0 == yx) {
                Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14244, 4)+1), bytes, 14244);
                if (_MF_PERFORM_346_258(ref _MF_LCDATA)) return true;
                bytes[1061] = (byte)(0);
              }
              else {
                if (_MF_PERFORM_346_259(ref _MF_LCDATA)) return true;
                bytes[1061] = (byte)(0);
                if (_MF_PERFORM_346_258(ref _MF_LCDATA)) return true;
              }
            }
            else if (_MF_PERFORM_346_258(ref _MF_LCDATA)) return true;
          }
          // Incrementing the slot counter stops the setup block above from matching this slot
          // again. Setting 14205 tells _MF_PERFORM_346_198 to skip its second pass.
          Comp5.Store64bit((long)Comp5.Load64bitU(bytes, 14216, 8)+1, bytes, 14216);
          bytes[14205] = (byte)(1);
          Alphanumeric.CopyBlock(bytes, 14244, _MF_LITBLOCK, 0, 4);
        }
      }
      else if (Alphanumeric.CompareAlphaToAlpha(bytes, 13480, _MF_LITBLOCK, 6, 2) != 0) {
        Buffer.BlockCopy(bytes, 13480, bytes, 13476, 2);
      }
      // The common exit restores 13800 from 14096, re-arms 14174 for the next entry and writes the
      // slot back. When abq() holds and 13800 is zero, it also resets 13476 and 13480 from
      // literals.
      Buffer.BlockCopy(bytes, 14096, bytes, 13800, 4);
      bytes[14174] = (byte)(1);
      Buffer.BlockCopy(bytes, 14216, bytes, (int)(14256+((Comp5.Load32bitU(bytes, 14112, 4)-1)*33)), 33);
      if (abq() && Comp5.Load32bitU(bytes, 13800, 4) == 0) {
        Alphanumeric.CopyBlock(bytes, 13476, _MF_LITBLOCK, 6, 2);
        Alphanumeric.CopyBlock(bytes, 13480, _MF_LITBLOCK, 70, 2);
      }
      return false;
    }
    /// <summary>
    /// Walks the list in aeb: the 32-bit value at aec is the limit, and entries start at aec+8 plus
    /// the position at 14136. Each entry's 1098 bytes are copied to 265920, and the position then
    /// advances by the entry's length field at 266204. The first pass handles entries whose byte
    /// 266203 is not 1; a second pass handles those entries, but only if no entry set 14205.
    /// </summary>
    [SpecialName]
    bool _MF_PERFORM_346_198(ref _MF_LCTYPE_1 _MF_LCDATA) {
      byte[] bytes = _MF_WSBLOCK;
      int LC_D1;
      // 13800 is saved in 14096 so _MF_PERFORM_346_253 can restore it after each entry.
      Buffer.BlockCopy(bytes, 13800, bytes, 14096, 4);
      bytes[14205] = (byte)(0);
      Alphanumeric.CopyBlock(bytes, 14136, _MF_LITBLOCK, 0, 4);
      // When byte 13476 is '1' and 13800 is zero, the two bytes are saved to 13480, 13476 becomes
      // '0' and 13482 marks the change. Each loop continues only while 13476 is '0' or byte 624 is
      // 1, and 624 is cleared after the first entry.
      if (bytes[13476] == 49 && Comp5.Load32bitU(bytes, 13800, 4) == 0) {
        Buffer.BlockCopy(bytes, 13476, bytes, 13480, 2);
        bytes[13476] = (byte)(48);
        bytes[13482] = (byte)(1);
      }
      Comp5.Store32bit(1, bytes, 14112);
      do {
        if (Comp5.Load32bitU(bytes, 14136, 4) >= Comp5.Load32bitU(_MF_LCDATA.aeb, _MF_LCDATA.aec, 4) || (bytes[13476]!=(byte)48 && bytes[624]!=1)) break;
        LC_D1 = (_MF_LCDATA.aec+8)+((int)Comp5.Load32bitU(bytes, 14136, 4)+1-1);
        Buffer.BlockCopy(_MF_LCDATA.aeb, (int)(LC_D1), bytes, 265920, 1098);
        if (bytes[266203] != 1) {
          // The counter at 13488, which _MF_PERFORM_346_209 uses as a 1-based table index,
          // advances for each first-pass entry unless byte 14206 is 15 and the value at 672 is 12.
          if (((bytes[14206]!=(byte)15) || (Comp5.Load32bitU(bytes, 672, 4)!=12))) {
            Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 13488, 4)+1), bytes, 13488);
          }
          bytes[14248] = (byte)(0);
          if (_MF_PERFORM_346_253(ref _MF_LCDATA)) return true;
        }
        Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 14136, 4)+QuabeVex.COBOL.Program.Comp5.Load32bitU(bytes, 266204, 4)), bytes, 14136);
        bytes[624] = (byte)(0);
        Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14112, 4)+1), bytes, 14112);
      } while (true);
      // The second operand is always true, so the second pass depends only on 14205 still being
      // zero.
      if (1 == ((((bytes[14205]==(byte)0))? 1 : 0)) && ((((byte)((1) & 1)) > 0 ? true : false))) {
        Alphanumeric.CopyBlock(bytes, 14136, _MF_LITBLOCK, 0, 4);
        Comp5.Store32bit(1, bytes, 14112);
        do {
          if (Comp5.Load32bitU(bytes, 14136, 4) >= Comp5.Load32bitU(_MF_LCDATA.aeb, _MF_LCDATA.aec, 4) || (bytes[13476]!=(byte)48 && bytes[624]!=1)) break;
          LC_D1 = (_MF_LCDATA.aec+8)+((int)Comp5.Load32bitU(bytes, 14136, 4)+1-1);
          Buffer.BlockCopy(_MF_LCDATA.aeb, (int)(LC_D1), bytes, 265920, 1098);
          if (bytes[266203] == 1 && _MF_PERFORM_346_253(ref _MF_LCDATA)) return true;
          Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 14136, 4)+QuabeVex.COBOL.Program.Comp5.Load32bitU(bytes, 266204, 4)), bytes, 14136);
          bytes[624] = (byte)(0);
          Comp5.Store32bit(((int)Comp5.Load32bitU(bytes, 14112, 4)+1), bytes, 14112);
        } while (true);
      }
      // If 267100 differs from the literal at 16, and abq() holds with 13800 zero, 13476 is set
      // back to '1' and 13480 and 13482 are reset.
      if (Alphanumeric.CompareAlphaToAlpha(bytes, 267100, _MF_LITBLOCK, 16, 8, 7) != 0 && abq() && Comp5.Load32bitU(bytes, 13800, 4) == 0) {
        bytes[13476] = (byte)(49);
        Alphanumeric.CopyBlock(bytes, 13480, _MF_LITBLOCK, 4, 2);
        bytes[13482] = (byte)(0);
      }
      return false;
    }
    /// <summary>
    /// Appends data of the length at 13852, taken from adc at ade, to the buffer in adp at adq,
    /// whose fill level is at 13864. A chunk that would overflow 65536 bytes is split, and
    /// _MF_PERFORM_346_222 runs with 65536 at 1012. Lengths of 65536 or more skip the buffer: the
    /// length goes to 1012 for _MF_PERFORM_346_222.
    /// </summary>
    [SpecialName]
    bool _MF_PERFORM_346_209(ref _MF_LCTYPE_1 _MF_LCDATA) {
      byte[] bytes = _MF_WSBLOCK;
      int LC_D1, LC_D2, LC_D3;
      _MF_PERFORM_346_221(ref _MF_LCDATA);
      if (Comp5.Load32bitU(bytes, 13852, 4) < 65536) {
        Buffer.BlockCopy(bytes, 13864, bytes, 692, 4);
        Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 692, 4)+Comp5.Load32bitU(bytes, 13852, 4)), bytes, 692);
        // A chunk that ends exactly at 65536 is copied in and leaves the buffer full without
        // calling _MF_PERFORM_346_222.
        if (Comp5.Load32bitU(bytes, 692, 4) <= 65536) {
          LC_D1 = (int)Comp5.Load32bitU(bytes, 13864, 4)+1-1;
          LC_D2=(int)Comp5.Load32bitU(bytes, 13852, 4);
          Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.adp, _MF_LCDATA.adq+(LC_D1), LC_D2);
          Buffer.BlockCopy(bytes, 692, bytes, 13864, 4);
        }
        else {
          // Example: a fill of 60000 plus a length of 10000 gives 70000. The 5536 bytes of room
          // are copied, _MF_PERFORM_346_222 runs, and the remaining 4464 bytes from ade+5536 go to
          // the buffer start and become the new fill.
          Comp5.Store32bit(65536, bytes, 692);
          Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 692, 4)-Comp5.Load32bitU(bytes, 13864, 4)), bytes, 692);
          if (1 == ((((Comp5.Load32bitU(bytes, 692, 4) != 0))? 1 : 0)) && ((((byte)((1) & 1)) > 0 ? true : false))) {
            LC_D1 = (int)Comp5.Load32bitU(bytes, 13864, 4)+1-1;
            LC_D2=(int)Comp5.Load32bitU(bytes, 692, 4);
            Buffer.BlockCopy(_MF_LCDATA.adc, _MF_LCDATA.ade, _MF_LCDATA.adp, _MF_LCDATA.adq+(LC_D1), LC_D2);
          }
          Comp5.Store32bit(65536, bytes, 1012);
          if (_MF_PERFORM_346_222(ref _MF_LCDATA)) return true;
          Buffer.BlockCopy(bytes, 13852, bytes, 696, 4);
          Comp5.Store32bit((int)(Comp5.Load32bitU(bytes, 696, 4)-Comp5.Load32bitU(bytes, 692, 4)), bytes, 696);
          if (1 == ((((Comp5.Load32bitU(bytes, 696, 4) != 0))? 1 : 0)) && ((((byte)((1) & 1)) > 0 ? true : false))) {
            LC_D1 = _MF_LCDATA.ade+((int)Comp5.Load32bitU(bytes, 692, 4)+1-1);
            LC_D2 = _MF_LCDATA.adq;
            LC_D3=(int)Comp5.Load32bitU(bytes, 696, 4);
            Buffer.BlockCopy(_MF_LCDATA.adc, (int)(LC_D1), _MF_LCDATA.adp, (int)(LC_D2), LC_D3);
          }
          Buffer.BlockCopy(bytes, 696, bytes, 13864, 4);
        }
      }
      else {
        Buffer.BlockCopy(bytes, 13852, bytes, 1012, 4);
        if (_MF_PERFORM_346_222(ref _MF_LCDATA)) return true;
      }
      _MF_PERFORM_346_216(ref _MF_LCDATA);
      // A nonzero 8-byte entry at 1096+(index-1)*8, indexed by 13488, is resolved to a Reference,
      // and the signed 32-bit count at its offset 208 is incremented.
      if (Comp5.Load64bitU(bytes, (int)(1096+(Comp5.Load32bitU(bytes, 13488, 4)-1)*8), 8)!=0.0m) {
        QuabeVex.COBOL.Program.Reference LC_D4 = QuabeVex.COBOL.Program.Reference.GetReference((long)Comp5.Load64bitU(bytes, (int)(1096+(Comp5.Load32bitU(bytes, 13488, 4)-1)*8), 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
        _MF_LCDATA._MF_LINK_jseb = LC_D4.Bytes;
        _MF_LCDATA._MF_LNKO_jseb = LC_D4.Index;
        Comp5.Store32bit((QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb+ 208, 4)+1), _MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb+ 208);
      }
      return false;
    }
  }
}
