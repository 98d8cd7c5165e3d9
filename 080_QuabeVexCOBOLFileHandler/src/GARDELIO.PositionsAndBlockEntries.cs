/*
 * Moves 64-bit positions, lengths and small codes between fixed offsets of the shared byte array
 * _MF_WSBLOCK, using big-endian fields read from _MF_LCDATA.art at offset aru. The 2-byte code at
 * 35296 is set by copying 2-byte literals from _MF_LITBLOCK, and several methods continue only
 * while its first byte equals 48. _704 saves the position at 64424 and the byte at 64549 into
 * 35688 and 35712, and _833 copies them back, so _738, _739, _831 and _832 change those fields
 * only between that save and restore. _245 and _244 fill the same targets (64784, 37372, 37368,
 * 64920, 35368, 37400) from two different layouts of art. _247 and _251 build 16-byte entries and
 * append them to apn.
 */
#pragma warning disable 626, 649, 1633, 1634

namespace QuabeVex.COBOL.FileHandler {
  using System;
  using System.Runtime.CompilerServices;
  using QuabeVex.COBOL.Program;

  public partial class GARDELIO : IObjectControl {
    /// <summary>
    /// If the 32-bit value at 64952 is nonzero, the saved position is restored through _833 after
    /// _638. Otherwise the position is rebuilt from 35320: zero sets the code literal at 1087, and
    /// anything else is stepped back once or twice by the 32-bit amount at 64792 before _831 runs.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_832(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if (Comp5.Load32bitU(ws, 64952, 4) != 0) {
        _MF_PERFORM_802794_638(ref _MF_LCDATA);
        _MF_PERFORM_802794_833(ref _MF_LCDATA);
      }
      else {
        Buffer.BlockCopy(ws, 35320, ws, 64424, 8);
        if (Comp5.Load64bitU(ws, 64424, 8) == 0) {
          Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1087, 2);
        }
        else {
          // Keeps a copy of the step amount at 64480 before it is subtracted.
          Buffer.BlockCopy(ws, 64792, ws, 64480, 4);
          Comp5.Store64bit(((long)Comp5.Load64bitU(ws, 64424, 8) - Comp5.Load32bitU(ws, 64792, 4)), ws, 64424);
          // Example: with 64424 = 100 and step 100, the first subtraction gives 0, so byte 64549
          // becomes 0; with 64424 = 300, the result 200 is nonzero, so a second subtraction leaves
          // 100 and byte 64549 becomes 5.
          if (Comp5.Load64bitU(ws, 64424, 8) == 0) {
            ws[64549] = (byte)0;
          }
          else {
            Comp5.Store64bit(((long)Comp5.Load64bitU(ws, 64424, 8) - Comp5.Load32bitU(ws, 64792, 4)), ws, 64424);
            ws[64549] = (byte)5;
          }
          _MF_PERFORM_802794_831(ref _MF_LCDATA);
        }
      }
    }
    /// <summary>
    /// Saves the current position through _704, then picks the start value at 35320 that _832
    /// reads. When byte 64551 is from 18 to 21 inclusive, the value at 64440 is used; otherwise the
    /// current position at 64424 is used.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_739(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      _MF_PERFORM_802794_704(ref _MF_LCDATA);
      if (((ws[64551] >= 18) 
                  && (ws[64551] <= 21))) {
        Buffer.BlockCopy(ws, 64440, ws, 35320, 8);
      }
      else {
        Buffer.BlockCopy(ws, 64424, ws, 35320, 8);
      }
      _MF_PERFORM_802794_832(ref _MF_LCDATA);
    }
    /// <summary>
    /// Restores the position at 64424 and the byte at 64549 from the copies that _704 put at 35688
    /// and 35712. It must follow a _704 call, or it copies back whatever those offsets last held.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_833(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Buffer.BlockCopy(ws, 35688, ws, 64424, 8);
      ws[64549] = ws[35712];
    }
    /// <summary>
    /// After _773, the 64-bit values at 64440 and 64448 become a start and an end spaced by the
    /// 32-bit amount at 64792. Example: 35320 = 1000 and 64792 = 100 give 64440 = 1000 and 64448 =
    /// 1100. The saved position is then restored.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_831(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      _MF_PERFORM_802794_773(ref _MF_LCDATA);
      Buffer.BlockCopy(ws, 35320, ws, 64440, 8);
      Buffer.BlockCopy(ws, 35320, ws, 64448, 8);
      Comp5.Store64bit(((long)Comp5.Load64bitU(ws, 64448, 8) + Comp5.Load32bitU(ws, 64792, 4)), ws, 64448);
      _MF_PERFORM_802794_833(ref _MF_LCDATA);
    }
    /// <summary>
    /// Resets both 2-byte codes at 35296 and 37096 to the literal at 324 and clears byte 37455. It
    /// then saves the position and its byte so that _833 can put them back later.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_704(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
      Alphanumeric.CopyBlock(ws, 37096, _MF_LITBLOCK, 324, 2);
      ws[37455] = 0;
      Buffer.BlockCopy(ws, 64424, ws, 35688, 8);
      ws[35712] = ws[64549];
    }
    /// <summary>
    /// Saves the position, and when byte 64551 is from 18 to 21 it moves to the value at 64440 with
    /// byte 64549 set to 5. _831 then recomputes the range at 64440/64448 and restores the saved
    /// position.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_738(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      _MF_PERFORM_802794_704(ref _MF_LCDATA);
      if (((ws[64551] >= 18) 
                  && (ws[64551] <= 21))) {
        Buffer.BlockCopy(ws, 64440, ws, 64424, 8);
        ws[64549] = 5;
      }
      _MF_PERFORM_802794_831(ref _MF_LCDATA);
    }
    /// <summary>
    /// When byte 64542 is nonzero, the 4-byte value at 37396 is copied to 35680 before _395 and an
    /// optional _398 run, and copied back afterwards. 37396 therefore ends with whatever 35680
    /// holds after those calls. The code at 35296 is reset to the literal at 324 on every path,
    /// replacing any code the calls set.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_345(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if ((ws[64542] != 0)) {
        Buffer.BlockCopy(ws, 37396, ws, 35680, 4);
        _MF_PERFORM_802794_395(ref _MF_LCDATA);
        if ((ws[37174] == 0)) {
          _MF_PERFORM_802794_398(ref _MF_LCDATA);
        }
        Buffer.BlockCopy(ws, 35680, ws, 37396, 4);
      }
      else if ((ws[64971] == 1)) {
        _MF_PERFORM_802794_398(ref _MF_LCDATA);
      }
      Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
    }
    /// <summary>
    /// Chooses where the position at 35320 comes from: the value at 37296 when byte 37455 is set,
    /// the current position at 64424 when byte 64558 is zero, and otherwise whatever _718 does.
    /// _345 follows on every path.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_692(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if ((ws[37455] != 0)) {
        Buffer.BlockCopy(ws, 37296, ws, 35320, 8);
        Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
      }
      else if ((ws[64558] == 0)) {
        Buffer.BlockCopy(ws, 64424, ws, 35320, 8);
      }
      else {
        _MF_PERFORM_802794_718(ref _MF_LCDATA);
      }
      _MF_PERFORM_802794_345(ref _MF_LCDATA);
    }
    /// <summary>
    /// The code starts at the literal at 324, and the first matching test wins. Byte 64544 at 128
    /// or above sets the literal at 1208, and a zero at byte 64571 sets the literal at 3102. When
    /// byte 64544 equals 1, up to three calls run in turn, and _771 runs only if the code is still
    /// 48 after them. Failing all of these, _771 runs when byte 64572 is nonzero.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_737(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
      if ((ws[64544] >= 128)) {
        Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1208, 2);
      }
      else if ((ws[64571] == 0)) {
        Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 3102, 2);
      }
      else if ((ws[64544] == 1)) {
        if ((ws[64971] == 1)) {
          Comp5.Store32bit(2, ws, 37072);
          _MF_PERFORM_802794_189(ref _MF_LCDATA);
        }
        if ((ws[37095] != 0)) {
          _MF_PERFORM_802794_39(ref _MF_LCDATA);
        }
        if ((ws[35296] == 48)) {
          _MF_PERFORM_802794_771(ref _MF_LCDATA);
        }
      }
      else if ((ws[64572] != 0)) {
        _MF_PERFORM_802794_771(ref _MF_LCDATA);
      }
    }
    /// <summary>
    /// Runs _115 only when byte 64555 is 2 or more; _691 below has no other effect than calling
    /// this.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_257(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if ((ws[64555] >= 2)) {
        _MF_PERFORM_802794_115(ref _MF_LCDATA);
      }
    }
    [SpecialName]
    private void _MF_PERFORM_802794_691(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      _MF_PERFORM_802794_257(ref _MF_LCDATA);
    }
    /// <summary>
    /// Walks a chain whose first link is the 64-bit value at 30144, moving to the value at 37136
    /// after each _959 call until a link of zero is reached. A zero first link leaves the code at
    /// the literal at 324 and makes no calls.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_985(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Comp5.Store64bit((long)Comp5.Load64bitU(ws, 30144, 8), ws, 37248);
      Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
      while ((Comp5.Load64bitU(ws, 37248, 8) 
                  != 0)) {
        _MF_PERFORM_802794_959(ref _MF_LCDATA);
        // A match between 29992 and 37128 either processes the entry through _960 (and _906 when
        // byte 64969 is 2) or, if byte 37174 is nonzero, sets the literal at 2901 and stops the
        // walk early.
        if ((Comp5.Load64bitU(ws, 29992, 8) 
                    == Comp5.Load64bitU(ws, 37128, 8))) {
          if ((ws[37174] == 0)) {
            _MF_PERFORM_802794_960(ref _MF_LCDATA);
            if ((ws[64969] 
                        == 2)) {
              _MF_PERFORM_802794_906(ref _MF_LCDATA);
            }
          }
          else {
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2901, 2);
            break;
          }
        }
        Comp5.Store64bit((long)Comp5.Load64bitU(ws, 37136, 8), ws, 37248);
      }
    }
    /// <summary>
    /// Byte 64544 at 128 or above sets the literal at 1208 without walking the chain. A nonzero
    /// byte 64557 walks it through _985, and any other case resets the code to the literal at 324.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_255(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if ((ws[64544] >= 128)) {
        Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 1208, 2);
      }
      else if ((ws[64557] != 0)) {
        _MF_PERFORM_802794_985(ref _MF_LCDATA);
      }
      else {
        Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
      }
    }
    /// <summary>
    /// When _255 leaves code 48, the 32-bit count at 64864 is lowered by one before _760. The count
    /// is raised back when the resulting code equals the literal at 717 and sa is zero. Example:
    /// 64864 = 5 becomes 4, then returns to 5 if both tests pass.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_703(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      _MF_PERFORM_802794_255(ref _MF_LCDATA);
      if ((ws[35296] == 48)) {
        Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 64864, 4) - 1), ws, 64864);
        _MF_PERFORM_802794_760(ref _MF_LCDATA);
        if (((Alphanumeric.CompareAlphaToAlpha(ws, 35296, _MF_LITBLOCK, 717, 2) == 0) 
                    && (0 == sa))) {
          Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 64864, 4) + 1), ws, 64864);
        }
      }
    }
    [SpecialName]
    private void _MF_PERFORM_802794_736(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      _MF_PERFORM_802794_703(ref _MF_LCDATA);
    }
    /// <summary>
    /// Copies a 260-byte block from 37732 to 38252 so that _880 works on the copy.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_976(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Buffer.BlockCopy(ws, 37732, ws, 38252, 260);
      _MF_PERFORM_802794_880(ref _MF_LCDATA);
    }
    /// <summary>
    /// Sets bytes 35755 and 35753 to 3 and 1. While byte 35690 is zero, _40 and _41 run and the 4
    /// bytes at 64880 are loaded from the literal at offset 0. Further fields are copied from art
    /// only if the code is then 48.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_50(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      ws[35755] = 3;
      ws[35753] = 1;
      if ((ws[35690] == 0)) {
        _MF_PERFORM_802794_40(ref _MF_LCDATA);
        _MF_PERFORM_802794_41(ref _MF_LCDATA);
        Alphanumeric.CopyBlock(ws, 64880, _MF_LITBLOCK, 0, 4);
      }
      if ((ws[35296] == 48)) {
        _MF_PERFORM_802794_45(ref _MF_LCDATA);
        // A value of 255 at 37426 is replaced by byte 39 of art; any other value is kept.
        if ((ws[37426] == 255)) {
          ws[37426] = _MF_LCDATA.art[(_MF_LCDATA.aru + 39)];
        }
        // Builds a big-endian 32-bit value from bytes 54-57; for example, bytes 00 00 10 00 give
        // 4096.
        Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 54)] * 16777216) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 55)] * 65536) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 56)] * 256) 
                        + _MF_LCDATA.art[(_MF_LCDATA.aru + 57)])))), ws, 37372);
        Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 58)] * 16777216) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 59)] * 65536) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 60)] * 256) 
                        + _MF_LCDATA.art[(_MF_LCDATA.aru + 61)])))), ws, 37368);
        ws[37438] = _MF_LCDATA.art[(_MF_LCDATA.aru + 48)];
        ws[37443] = _MF_LCDATA.art[(_MF_LCDATA.aru + 41)];
        ws[37441] = _MF_LCDATA.art[(_MF_LCDATA.aru + 43)];
        // Byte 35690 is read again here, so _40, _41 or _45 may have changed it since the first
        // test.
        if ((ws[35690] == 0)) {
          _MF_PERFORM_802794_46(ref _MF_LCDATA);
        }
      }
    }
    /// <summary>
    /// Clears the 16 bytes from 40478 to 40493, then stores big-endian values in and after that
    /// block. Only the low 16 bits of the count at 35492 go into bytes 40480-40481, so 0x12345 is
    /// stored as 23 45.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_247(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Alphanumeric.InitBlock(ws, 40478, (byte)0, 16);
      int start = (int)Comp5.Load32bitU(ws, 35492, 4);
      ws[40481] = (byte)start;
      ws[40480] = (byte)(start >> 8);
      ws[40494] = 0;
      ws[40495] = 0;
      // Area and length are 16-bit values from art bytes 10-11 and 8-9 written as 32-bit
      // big-endian, so their top two bytes are always 0; for example, bytes 01 00 give 00 00 01
      // 00.
      int area = ((_MF_LCDATA.art[(_MF_LCDATA.aru + 10)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 11)]);
      ws[40499] = (byte)area;
      ws[40498] = (byte)(area >> 8);
      ws[40497] = (byte)(area >> 16);
      ws[40496] = (byte)(area >> 24);
      int length = ((_MF_LCDATA.art[(_MF_LCDATA.aru + 8)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 9)]);
      ws[40503] = (byte)length;
      ws[40502] = (byte)(length >> 8);
      ws[40501] = (byte)(length >> 16);
      ws[40500] = (byte)(length >> 24);
      _MF_PERFORM_802794_250(ref _MF_LCDATA);
      _MF_PERFORM_802794_251(ref _MF_LCDATA);
    }
    /// <summary>
    /// When byte 64979 is nonzero, the count at 35492 starts from the 4-byte literal at offset 0
    /// and is raised by one for each inner step. The outer loop stops once the code after _252 is
    /// not 48, or once the 64-bit value at 35320, taken from vj, is zero. When byte 64979 is zero,
    /// the count is simply set to 1.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_246(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if ((ws[64979] != 0)) {
        Alphanumeric.CopyBlock(ws, 35492, _MF_LITBLOCK, 0, 4);
        do {
          _MF_PERFORM_802794_252(ref _MF_LCDATA);
          if ((ws[35296] != 48)) {
            break;
          }
          // The inner loop runs while vk is below vl, passing vk to _253 through 35484 and reading
          // it back afterwards.
          while (!((vk >= vl))) {
            Comp5.Store32bit((int)vk, ws, 35484);
            _MF_PERFORM_802794_253(ref _MF_LCDATA);
            vk = Comp5.Load32bitU(ws, 35484, 4);
            // A zero vn would leave vk unchanged and repeat forever, so the code sets the literal
            // at 2881 and byte 37447 to 12. The break leaves only the inner loop, so the outer
            // condition is still checked.
            if ((vn == 0)) {
              Alphanumeric.CopyBlock(ws, 64348, _MF_LITBLOCK, 2602, 2);
              _MF_PERFORM_802794_173(ref _MF_LCDATA);
              Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2881, 2);
              ws[37447] = 12;
              break;
            }
            vk = (vk + vn);
            Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 35492, 4) + 1), ws, 35492);
          }
          Comp5.Store64bit((long)vj, ws, 35320);
        }
        while ((Comp5.Load64bitU(ws, 35320, 8) != 0));
      }
      else {
        Comp5.Store32bit(1, ws, 35492);
      }
    }
    /// <summary>
    /// A nonzero 64-bit value at 35368 is narrowed to 4 bytes at 35464, lowered by one and
    /// multiplied by the 32-bit value at 64784, then widened back. Example: 3 with 64784 = 4098
    /// gives (3 - 1) * 4098 = 8196; a value of 1 becomes 0, and 0 is left as it is.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_205(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      if ((Comp5.Load64bitU(ws, 35368, 8) != 0)) {
        Comp5.Store64bitS((long)Comp5.Load64bitU(ws, 35368, 8), ws, 35464, 4);
        Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 35464, 4) - 1), ws, 35464);
        Comp5.Store32bit(((int)(Comp5.Load32bitU(ws, 35464, 4) * Comp5.Load32bitU(ws, 64784, 4))), ws, 35464);
        Comp5.Store64bit((long)Comp5.Load32bitU(ws, 35464, 4), ws, 35368);
      }
    }
    /// <summary>
    /// Reads one header layout from art: a step size from bytes 54-57 and a size from bytes 172-175
    /// plus 2. It also reads a type byte at 43, which decides the extra adjustments, and a limit
    /// from bytes 128-135, which is checked at the end.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_245(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 54)] * 16777216) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 55)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 56)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 57)])))), ws, 64792);
      ws[64990] = _MF_LCDATA.art[(_MF_LCDATA.aru + 41)];
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 172)] * 16777216) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 173)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 174)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 175)])))), ws, 64784);
      Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 64784, 4) + 2), ws, 64784);
      if (((_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 8) 
                  || (_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 9) 
                  || (_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 16) 
                  || (_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 12))) {
        Comp5.Store32bit(_MF_LCDATA.art[(_MF_LCDATA.aru + 50)], ws, 64912);
        _MF_PERFORM_802794_207(ref _MF_LCDATA);
        _MF_PERFORM_802794_208(ref _MF_LCDATA);
        // Example: a size of 8192 becomes 8194, which exceeds 4096, so 64952 becomes 4. For types
        // 8, 16 and 12 (not 9) the next block then adds 2 more, giving 8196.
        if ((Comp5.Load32bitU(ws, 64784, 4) > 4096)) {
          Comp5.Store32bit(4, ws, 64952);
        }
        Comp5.Store32bit(((int)(Comp5.Load32bitU(ws, 64920, 4) + Comp5.Load32bitU(ws, 64952, 4))), ws, 64920);
        Comp5.Store32bit(((int)(Comp5.Load32bitU(ws, 64924, 4) + Comp5.Load32bitU(ws, 64952, 4))), ws, 64924);
      }
      if (((_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 8) 
                  || (_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 16) 
                  || (_MF_LCDATA.art[(_MF_LCDATA.aru + 43)] == 12))) {
        if ((Comp5.Load32bitU(ws, 64952, 4) == 4)) {
          Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 64784, 4) + 2), ws, 64784);
        }
      }
      ws[37441] = _MF_LCDATA.art[(_MF_LCDATA.aru + 43)];
      // A type byte of 0 is stored as 3.
      if ((ws[37441] == 0)) {
        ws[37441] = 3;
      }
      ws[37438] = _MF_LCDATA.art[(_MF_LCDATA.aru + 48)];
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 54)] * 16777216) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 55)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 56)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 57)])))), ws, 37372);
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 58)] * 16777216) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 59)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 60)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 61)])))), ws, 37368);
      Comp5.Store32bit(_MF_LCDATA.art[(_MF_LCDATA.aru + 136)], ws, 64920);
      Comp5.Store64bit(((_MF_LCDATA.art[(_MF_LCDATA.aru + 144)] * 72057594037927936) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 145)] * 281474976710656) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 146)] * 1099511627776) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 147)] * 4294967296) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 148)] * 16777216L) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 149)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 150)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 151)]))))))), ws, 35368);
      // With byte 77 at zero, the value at 37304 is the 8-byte literal at 2590 minus one.
      // Otherwise byte 77 is kept at 37457 and 37304 takes the big-endian 64-bit value from bytes
      // 64-71.
      if ((_MF_LCDATA.art[(_MF_LCDATA.aru + 77)] 
                  == 0)) {
        Alphanumeric.CopyBlock(ws, 37304, _MF_LITBLOCK, 2590, 8);
        Comp5.Store64bit(((long)Comp5.Load64bitU(ws, 37304, 8) - 1), ws, 37304);
      }
      else {
        ws[37457] = _MF_LCDATA.art[(_MF_LCDATA.aru + 77)];
        Comp5.Store64bit(((_MF_LCDATA.art[(_MF_LCDATA.aru + 64)] * 72057594037927936) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 65)] * 281474976710656) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 66)] * 1099511627776) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 67)] * 4294967296) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 68)] * 16777216L) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 69)] * 65536) 
                        + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 70)] * 256) 
                        + _MF_LCDATA.art[(_MF_LCDATA.aru + 71)]))))))), ws, 37304);
      }
      Buffer.BlockCopy(_MF_LCDATA.art, (_MF_LCDATA.aru + 46), ws, 37400, 2);
      // The bound at 35312 is the 64-bit value at 64680 plus the step at 64792 plus 4096. Example:
      // 10000 + 512 + 4096 = 14608.
      Buffer.BlockCopy(ws, 64680, ws, 35312, 8);
      Comp5.Store64bit(((long)Comp5.Load64bitU(ws, 35312, 8) + Comp5.Load32bitU(ws, 64792, 4)), ws, 35312);
      Comp5.Store64bit(((long)Comp5.Load64bitU(ws, 35312, 8) + 4096), ws, 35312);
      // When the 64-bit limit in bytes 128-135 is above that bound, bit 0 of byte 37459 picks the
      // outcome. If the bit is set, byte 37447 becomes 1; if not, byte 64362 is set to 28 before
      // _147 and byte 37447 becomes 10.
      if (((ulong)((_MF_LCDATA.art[(_MF_LCDATA.aru + 128)] * 72057594037927936) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 129)] * 281474976710656) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 130)] * 1099511627776) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 131)] * 4294967296) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 132)] * 16777216L) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 133)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 134)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 135)]))))))) 
                  > Comp5.Load64bitU(ws, 35312, 8))) {
        if (((ws[37459] & 1) 
                    != 0)) {
          ws[37447] = 1;
        }
        else {
          ws[64362] = 28;
          _MF_PERFORM_802794_147(ref _MF_LCDATA);
          ws[37447] = 10;
        }
      }
    }
    /// <summary>
    /// Sets the 32-bit values at 64912 and 64916 to 2 and 6, and loads 64920 and 64924 from the
    /// 4-byte literal at offset 0.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_195(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Comp5.Store32bit(2, ws, 64912);
      Comp5.Store32bit(6, ws, 64916);
      Alphanumeric.CopyBlock(ws, 64920, _MF_LITBLOCK, 0, 4);
      Alphanumeric.CopyBlock(ws, 64924, _MF_LITBLOCK, 0, 4);
    }
    /// <summary>
    /// Reads the other header layout, with 16-bit fields. The size from bytes 6-7 gets 1 added,
    /// plus 1 more unless byte 37441 is 1, so 256 becomes 258 in that case and 257 otherwise. Both
    /// 37372 and 37368 take the same bytes 13-14.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_244(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 6)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 7)])), ws, 64784);
      Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 64784, 4) + 1), ws, 64784);
      if ((ws[37441] != 1)) {
        Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 64784, 4) + 1), ws, 64784);
      }
      ws[37438] = 0;
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 13)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 14)])), ws, 37372);
      Comp5.Store32bit((((_MF_LCDATA.art[(_MF_LCDATA.aru + 13)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 14)])), ws, 37368);
      Comp5.Store32bit(_MF_LCDATA.art[(_MF_LCDATA.aru + 2)], ws, 64920);
      // The uint cast keeps a 32-bit value with its top bit set positive when widened; bytes 80 00
      // 00 00 give 2147483648, not a negative number.
      Comp5.Store64bit((long)(uint)(((_MF_LCDATA.art[(_MF_LCDATA.aru + 15)] * 16777216) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 16)] * 65536) 
                      + ((_MF_LCDATA.art[(_MF_LCDATA.aru + 17)] * 256) 
                      + _MF_LCDATA.art[(_MF_LCDATA.aru + 18)])))), ws, 35368);
      Buffer.BlockCopy(_MF_LCDATA.art, (_MF_LCDATA.aru + 19), ws, 37400, 2);
    }
    /// <summary>
    /// Copies the 16-byte block at 40478 into apn at apo plus the offset held at 35488, then
    /// advances that offset by 16, so repeated calls append entries in sequence. Example: an offset
    /// of 32 fills apo+32 to apo+47 and leaves 48 for the next call.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_802794_251(ref _MF_LCTYPE_3 _MF_LCDATA) {
      byte[] ws = _MF_WSBLOCK;
      Buffer.BlockCopy(ws, 40478, _MF_LCDATA.apn, (_MF_LCDATA.apo + ((int)Comp5.Load32bitU(ws, 35488, 4) + (1 - 1))), 16);
      Comp5.Store32bit(((int)Comp5.Load32bitU(ws, 35488, 4) + 16), ws, 35488);
    }
  }
}
