/*
 * Builds a block of report lines in an 80-byte line inside the working-storage byte array and
 * hands each finished line to _MF_PERFORM_1261562_4. Each line has a 25-byte label and a value
 * area at offset 5437. Labels come from 80-byte text slots of the shared MFU-NLS area, and values
 * come from numeric fields of the record addressed by bwg/bwh. _MF_INITDAT_00133FFA must run
 * first: on the first call after construction or _MF_CANCEL it blanks all 5528 bytes, and on every
 * call it binds the three named external areas into the _MF_LCTYPE_1 struct that the perform
 * methods take by reference. _MF_PERFORM_1261562_3 drives the sequence and uses
 * _MF_PERFORM_1261562_5 and _6 to strip leading zeros from a nine- or 35-byte value before the
 * line is passed on. It also leaves a one-byte status at offset 5400, which bvg through bvj test.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
   using System;
   using QuabeVex.COBOL.Program;
   
   [global::QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
   [global::QuabeVex.COBOL.Info.Charset("ASCII")]
   [global::QuabeVex.COBOL.Info.Callable]
   public partial class quadaro_ev_console: IObjectControl
   {
      /// <summary>
      /// The getter and setter only read and write the backing field _MF_control and have no other
      /// effect.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
      {
         get
         {
            return _MF_control;
         }
         set
         {
            _MF_control = value;
         }
      }

      /// <summary>
      /// Left-justifies the 35-byte value at working-storage offset 5437 by dropping its leading
      /// '0' bytes (48), then passes the line on. It is the 35-byte counterpart of
      /// _MF_PERFORM_1261562_5 and is used after the edited move of the last value, which fills 35
      /// bytes rather than nine.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private void _MF_PERFORM_1261562_6(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // The local and the field name the same array, so writes through the local are seen by
         // every other method.
         Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
         // The shared field but becomes the 1-based start of the first kept byte. It starts at 1
         // so that a value with no leading zeros is moved from its own first byte.
         but = 1;
         Byte[] field = _MF_WSBLOCK;
         int offset = 5437;
         Byte[] digits = field;
         int count = 0;
         
         int pos = 0;
         // Counts leading zero bytes and stops at the first non-zero byte or after 35 bytes. For
         // example, 32 zeros followed by 123 give count 32 and but 33.
         while (true)
         {
            if (35 <= pos || 48 != digits[offset + pos])
               break;
            count = 1 + count;
            pos = 1 + pos;
         }
         but += count;
         // When the first nine bytes equal the nine-byte literal at _MF_LITBLOCK offset 0, but
         // steps back by one so one more leading byte is kept.
         if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 5437, _MF_LITBLOCK, 0, 9) == 0)
         {
            but--;
         }
         Byte[] source = _MF_WSBLOCK;
         int sourceOffset = 5437;
         // Converts but to a 0-based offset, and the kept length is 35 minus that offset. In the
         // example above, offset 32 keeps three bytes, while a value made only of zeros gives
         // offset 35 and length 0.
         offset = but - 1;
         int length = 35 - offset;
         // Throws COBOLRefModOverflowException if the start would lie past the end of the 35-byte
         // field.
         if ((35 - offset) < 0)
            throw new global::QuabeVex.COBOL.Program.COBOLRefModOverflowException();
         count = length;
         // Shifts the kept bytes to the start of the field at 5437. 51 is passed as the
         // destination length, which is the full width of the value area that
         // _MF_PERFORM_1261562_3 blanks.
         Alphanumeric.MoveAlphaToAlpha(source, sourceOffset + offset, _MF_WSBLOCK, 5437, count, 51);
         this._MF_PERFORM_1261562_4(ref _MF_LCDATA);
         return;
      }

      /// <summary>
      /// Strips zeros the same way as _MF_PERFORM_1261562_6, but over the nine display digits that
      /// counter values are stored in. For example, a counter of 42 is stored as 000000042: seven
      /// zeros give but 8, offset 7 and length 2. The two bytes 42 then move to the start of the
      /// field before _MF_PERFORM_1261562_4 is called.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
         but = 1;
         Byte[] field = _MF_WSBLOCK;
         int offset = 5437;
         Byte[] digits = field;
         int count = 0;
         
         int pos = 0;
         while (true)
         {
            // Stops after nine bytes, so an all-zero value gives count 9, offset 9 and a
            // zero-length move.
            if (9 <= pos || 48 != digits[offset + pos])
               break;
            count = 1 + count;
            pos = 1 + pos;
         }
         but += count;
         // Uses the same nine-byte literal as the 35-byte variant and keeps one extra leading byte
         // on a match.
         if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 5437, _MF_LITBLOCK, 0, 9) == 0)
         {
            but--;
         }
         Byte[] source = _MF_WSBLOCK;
         int sourceOffset = 5437;
         offset = but - 1;
         int length = 9 - offset;
         if ((9 - offset) < 0)
            throw new global::QuabeVex.COBOL.Program.COBOLRefModOverflowException();
         count = length;
         Alphanumeric.MoveAlphaToAlpha(source, sourceOffset + offset, _MF_WSBLOCK, 5437, count, 51);
         this._MF_PERFORM_1261562_4(ref _MF_LCDATA);
         return;
      }

      /// <summary>
      /// Builds and passes on the whole block of lines. Each label is taken from an 80-byte slot of
      /// the MFU-NLS area; the slot offsets 480, 560, 640 and so on are multiples of 80 within its
      /// 6400 bytes. Each text is cut at the first place the three-byte literal at _MF_LITBLOCK
      /// offset 21 starts. Later steps overwrite the status byte at 5400, so the order of the steps
      /// sets both the line order and the final status.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
         // Writes a one-space line before the block.
         ConsoleIO.WriteLine(" ");
         // Blanks the 80-byte line at 5408..5487. Its parts are reused below: the 25-byte label at
         // 5409, three bytes at 5434 set once during initialization, and the 51-byte value area at
         // 5437.
         Alphanumeric.InitBlock(_MF_WSBLOCK, 5408, (Byte)(32), 80);
         Byte[] line480 = _MF_WSBLOCK;
         int lineOffset480 = 5408;
         Byte[] lineBuf480 = line480;
         int linePos480 = 0;
         
         Byte[] text480 = _MF_LCDATA.bwa;
         int textOffset480 = _MF_LCDATA.bwb + 480;
         Byte[] scan480 = text480;
         int scanPos480 = 0;
         int copyLength480;
         // Finds the text length of slot 480: the first position from 0 to 77 where the literal
         // starts, or 80 if it is not found. Positions 0 to 77 are every place a three-byte match
         // fits within 80 bytes. For example, a match at position 14 gives 14 bytes of text.
         while (true)
         {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan480, textOffset480 + scanPos480, 3) != 0)
            {
               scanPos480 = 1 + scanPos480;
               if (78 > scanPos480)
                  continue;
               scanPos480 = 80;
            }
            break;
         }
         copyLength480 = scanPos480;
         // This first text has no cap and may fill all 80 bytes of the line from 5408 before the
         // line is passed on.
         Alphanumeric.CopyBlock(lineBuf480, lineOffset480 + linePos480, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 480, copyLength480);
         linePos480 = copyLength480 + linePos480;
         this._MF_PERFORM_1261562_4(ref _MF_LCDATA);
         Byte[] line560 = _MF_WSBLOCK;
         int lineOffset560 = 5488;
         Byte[] lineBuf560 = line560;
         int linePos560 = 0;
         
         Byte[] text560 = _MF_LCDATA.bwa;
         int textOffset560 = _MF_LCDATA.bwb + 560;
         Byte[] scan560 = text560;
         int scanPos560 = 0;
         int copyLength560;
         while (true)
         {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan560, textOffset560 + scanPos560, 3) != 0)
            {
               scanPos560 = 1 + scanPos560;
               if (78 > scanPos560)
                  continue;
               scanPos560 = 80;
            }
            break;
         }
         // Caps the copy at 25 bytes, so when no literal is found the length 80 is cut to 25.
         copyLength560 = 25 - linePos560;
         if (scanPos560 < copyLength560)
            copyLength560 = scanPos560;
         // Slot 560 is staged at 5488, just past the line, and the BlockCopy below moves 25 bytes
         // of it into the label at 5409.
         Alphanumeric.CopyBlock(lineBuf560, lineOffset560 + linePos560, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 560, copyLength560);
         linePos560 = copyLength560 + linePos560;
         System.Buffer.BlockCopy(_MF_WSBLOCK, 5488, _MF_WSBLOCK, 5409, 25);
         // Clears the 51-byte value area so the text copied below is not followed by the rest of
         // the slot 480 text.
         Alphanumeric.InitBlock(_MF_WSBLOCK, 5437, (Byte)(32), 51);
         // When both 18-byte fields at record offsets 54 and 72 equal the 18-byte literal at
         // _MF_LITBLOCK offset 24, the status becomes 112 and the value shows slot 720. Otherwise
         // the status becomes 102 and the value shows slot 640. Either text is capped at 51 bytes,
         // the width of the value area.
         if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 54, _MF_LITBLOCK, 24, 18) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 72, _MF_LITBLOCK, 24, 18) == 0)
         {
            _MF_WSBLOCK[5400] = (Byte)(112);
            Byte[] line720 = _MF_WSBLOCK;
            int lineOffset720 = 5437;
            Byte[] lineBuf720 = line720;
            int linePos720 = 0;
            
            Byte[] text720 = _MF_LCDATA.bwa;
            int textOffset720 = _MF_LCDATA.bwb + 720;
            Byte[] scan720 = text720;
            int scanPos720 = 0;
            int copyLength720;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan720, textOffset720 + scanPos720, 3) != 0)
               {
                  scanPos720 = 1 + scanPos720;
                  if (78 > scanPos720)
                     continue;
                  scanPos720 = 80;
               }
               break;
            }
            copyLength720 = 51 - linePos720;
            if (scanPos720 < copyLength720)
               copyLength720 = scanPos720;
            Alphanumeric.CopyBlock(lineBuf720, lineOffset720 + linePos720, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 720, copyLength720);
            linePos720 = copyLength720 + linePos720;
         }
         else
         {
            _MF_WSBLOCK[5400] = (Byte)(102);
            Byte[] line640 = _MF_WSBLOCK;
            int lineOffset640 = 5437;
            Byte[] lineBuf640 = line640;
            int linePos640 = 0;
            
            Byte[] text640 = _MF_LCDATA.bwa;
            int textOffset640 = _MF_LCDATA.bwb + 640;
            Byte[] scan640 = text640;
            int scanPos640 = 0;
            int copyLength640;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan640, textOffset640 + scanPos640, 3) != 0)
               {
                  scanPos640 = 1 + scanPos640;
                  if (78 > scanPos640)
                     continue;
                  scanPos640 = 80;
               }
               break;
            }
            copyLength640 = 51 - linePos640;
            if (scanPos640 < copyLength640)
               copyLength640 = scanPos640;
            Alphanumeric.CopyBlock(lineBuf640, lineOffset640 + linePos640, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 640, copyLength640);
            linePos640 = copyLength640 + linePos640;
         }
         // Passes on the line holding the slot 560 label and the slot 720 or 640 text.
         this._MF_PERFORM_1261562_4(ref _MF_LCDATA);
         // The record holds seven 18-digit fields at offsets 0, 18, 36 and so on up to 108. The
         // first field gets a line, labelled from slot 3040, only when it differs from the 18-byte
         // literal at _MF_LITBLOCK offset 42.
         if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bwg, _MF_LCDATA.bwh, _MF_LITBLOCK, 42, 18) != 0)
         {
            Byte[] line3040 = _MF_WSBLOCK;
            int lineOffset3040 = 5409;
            Byte[] lineBuf3040 = line3040;
            int linePos3040 = 0;
            
            Byte[] text3040 = _MF_LCDATA.bwa;
            int textOffset3040 = _MF_LCDATA.bwb + 3040;
            Byte[] scan3040 = text3040;
            int scanPos3040 = 0;
            int copyLength3040;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan3040, textOffset3040 + scanPos3040, 3) != 0)
               {
                  scanPos3040 = 1 + scanPos3040;
                  if (78 > scanPos3040)
                     continue;
                  scanPos3040 = 80;
               }
               break;
            }
            copyLength3040 = 25 - linePos3040;
            if (scanPos3040 < copyLength3040)
               copyLength3040 = scanPos3040;
            Alphanumeric.CopyBlock(lineBuf3040, lineOffset3040 + linePos3040, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 3040, copyLength3040);
            linePos3040 = copyLength3040 + linePos3040;
            // Keeps the low nine digits with % 1000000000 so the value fits the nine display
            // digits at 5437; for example, 12345678901 becomes 345678901. _MF_PERFORM_1261562_5
            // then strips leading zeros and passes the line on.
            Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
            this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         }
         // From here on, each line reuses the label at 5409 and the value at 5437 that the
         // previous line wrote, copying up to 25 label bytes.
         Byte[] line1200 = _MF_WSBLOCK;
         int lineOffset1200 = 5409;
         Byte[] lineBuf1200 = line1200;
         int linePos1200 = 0;
         
         Byte[] text1200 = _MF_LCDATA.bwa;
         int textOffset1200 = _MF_LCDATA.bwb + 1200;
         Byte[] scan1200 = text1200;
         int scanPos1200 = 0;
         int copyLength1200;
         while (true)
         {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan1200, textOffset1200 + scanPos1200, 3) != 0)
            {
               scanPos1200 = 1 + scanPos1200;
               if (78 > scanPos1200)
                  continue;
               scanPos1200 = 80;
            }
            break;
         }
         copyLength1200 = 25 - linePos1200;
         if (scanPos1200 < copyLength1200)
            copyLength1200 = scanPos1200;
         Alphanumeric.CopyBlock(lineBuf1200, lineOffset1200 + linePos1200, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 1200, copyLength1200);
         linePos1200 = copyLength1200 + linePos1200;
         // The field at offset 18 always gets a line, even when it is zero.
         Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 18, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
         this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         Byte[] line1280 = _MF_WSBLOCK;
         int lineOffset1280 = 5409;
         Byte[] lineBuf1280 = line1280;
         int linePos1280 = 0;
         
         Byte[] text1280 = _MF_LCDATA.bwa;
         int textOffset1280 = _MF_LCDATA.bwb + 1280;
         Byte[] scan1280 = text1280;
         int scanPos1280 = 0;
         int copyLength1280;
         while (true)
         {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan1280, textOffset1280 + scanPos1280, 3) != 0)
            {
               scanPos1280 = 1 + scanPos1280;
               if (78 > scanPos1280)
                  continue;
               scanPos1280 = 80;
            }
            break;
         }
         copyLength1280 = 25 - linePos1280;
         if (scanPos1280 < copyLength1280)
            copyLength1280 = scanPos1280;
         Alphanumeric.CopyBlock(lineBuf1280, lineOffset1280 + linePos1280, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 1280, copyLength1280);
         linePos1280 = copyLength1280 + linePos1280;
         // Handles the field at offset 36. If it differs from the literal at offset 24, the status
         // is set to 112, replacing the value chosen above.
         Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 36, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
         if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 36, _MF_LITBLOCK, 24, 18) != 0)
         {
            _MF_WSBLOCK[5400] = (Byte)(112);
         }
         this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         Byte[] line1520 = _MF_WSBLOCK;
         int lineOffset1520 = 5409;
         Byte[] lineBuf1520 = line1520;
         int linePos1520 = 0;
         
         Byte[] text1520 = _MF_LCDATA.bwa;
         int textOffset1520 = _MF_LCDATA.bwb + 1520;
         Byte[] scan1520 = text1520;
         int scanPos1520 = 0;
         int copyLength1520;
         while (true)
         {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan1520, textOffset1520 + scanPos1520, 3) != 0)
            {
               scanPos1520 = 1 + scanPos1520;
               if (78 > scanPos1520)
                  continue;
               scanPos1520 = 80;
            }
            break;
         }
         copyLength1520 = 25 - linePos1520;
         if (scanPos1520 < copyLength1520)
            copyLength1520 = scanPos1520;
         Alphanumeric.CopyBlock(lineBuf1520, lineOffset1520 + linePos1520, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 1520, copyLength1520);
         linePos1520 = copyLength1520 + linePos1520;
         // Handles the field at offset 54, where a difference from the same literal sets status
         // 102. This check runs after the one for offset 36, so when both fields differ the status
         // is 102 at this point.
         Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 54, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
         if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 54, _MF_LITBLOCK, 24, 18) != 0)
         {
            _MF_WSBLOCK[5400] = (Byte)(102);
         }
         this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         // The fields at offsets 72, 90, 108 and 165 get a line only when their numeric value is
         // non-zero.
         if (Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 72, 18) != 0L)
         {
            // This branch blanks the label before copying, so a text shorter than 25 bytes is
            // followed by spaces.
            Alphanumeric.InitBlock(_MF_WSBLOCK, 5409, (Byte)(32), 25);
            Byte[] line960 = _MF_WSBLOCK;
            int lineOffset960 = 5409;
            Byte[] lineBuf960 = line960;
            int linePos960 = 0;
            
            Byte[] text960 = _MF_LCDATA.bwa;
            int textOffset960 = _MF_LCDATA.bwb + 960;
            Byte[] scan960 = text960;
            int scanPos960 = 0;
            int copyLength960;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan960, textOffset960 + scanPos960, 3) != 0)
               {
                  scanPos960 = 1 + scanPos960;
                  if (78 > scanPos960)
                     continue;
                  scanPos960 = 80;
               }
               break;
            }
            copyLength960 = 25 - linePos960;
            if (scanPos960 < copyLength960)
               copyLength960 = scanPos960;
            Alphanumeric.CopyBlock(lineBuf960, lineOffset960 + linePos960, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 960, copyLength960);
            linePos960 = copyLength960 + linePos960;
            // Status 101 holds unless a non-zero field at offset 108 or 165 later sets 115.
            _MF_WSBLOCK[5400] = (Byte)(101);
            Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 72, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
            this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         }
         // The field at offset 90 is labelled from slot 1360 and leaves the status unchanged.
         if (Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 90, 18) != 0L)
         {
            Byte[] line1360 = _MF_WSBLOCK;
            int lineOffset1360 = 5409;
            Byte[] lineBuf1360 = line1360;
            int linePos1360 = 0;
            
            Byte[] text1360 = _MF_LCDATA.bwa;
            int textOffset1360 = _MF_LCDATA.bwb + 1360;
            Byte[] scan1360 = text1360;
            int scanPos1360 = 0;
            int copyLength1360;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan1360, textOffset1360 + scanPos1360, 3) != 0)
               {
                  scanPos1360 = 1 + scanPos1360;
                  if (78 > scanPos1360)
                     continue;
                  scanPos1360 = 80;
               }
               break;
            }
            copyLength1360 = 25 - linePos1360;
            if (scanPos1360 < copyLength1360)
               copyLength1360 = scanPos1360;
            Alphanumeric.CopyBlock(lineBuf1360, lineOffset1360 + linePos1360, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 1360, copyLength1360);
            linePos1360 = copyLength1360 + linePos1360;
            Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 90, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
            this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         }
         // The field at offset 108 is labelled from slot 1440 and sets status 115.
         if (Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 108, 18) != 0L)
         {
            Byte[] line1440 = _MF_WSBLOCK;
            int lineOffset1440 = 5409;
            Byte[] lineBuf1440 = line1440;
            int linePos1440 = 0;
            
            Byte[] text1440 = _MF_LCDATA.bwa;
            int textOffset1440 = _MF_LCDATA.bwb + 1440;
            Byte[] scan1440 = text1440;
            int scanPos1440 = 0;
            int copyLength1440;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan1440, textOffset1440 + scanPos1440, 3) != 0)
               {
                  scanPos1440 = 1 + scanPos1440;
                  if (78 > scanPos1440)
                     continue;
                  scanPos1440 = 80;
               }
               break;
            }
            copyLength1440 = 25 - linePos1440;
            if (scanPos1440 < copyLength1440)
               copyLength1440 = scanPos1440;
            Alphanumeric.CopyBlock(lineBuf1440, lineOffset1440 + linePos1440, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 1440, copyLength1440);
            linePos1440 = copyLength1440 + linePos1440;
            Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 108, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
            _MF_WSBLOCK[5400] = (Byte)(115);
            this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         }
         // The field at offset 165 lies past the 38-byte field at 126..163 and the flag byte at
         // 164 that the last line reads.
         if (Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 165, 18) != 0L)
         {
            Byte[] line6240 = _MF_WSBLOCK;
            int lineOffset6240 = 5409;
            Byte[] lineBuf6240 = line6240;
            int linePos6240 = 0;
            
            Byte[] text6240 = _MF_LCDATA.bwa;
            int textOffset6240 = _MF_LCDATA.bwb + 6240;
            Byte[] scan6240 = text6240;
            int scanPos6240 = 0;
            int copyLength6240;
            while (true)
            {
               if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan6240, textOffset6240 + scanPos6240, 3) != 0)
               {
                  scanPos6240 = 1 + scanPos6240;
                  if (78 > scanPos6240)
                     continue;
                  scanPos6240 = 80;
               }
               break;
            }
            copyLength6240 = 25 - linePos6240;
            if (scanPos6240 < copyLength6240)
               copyLength6240 = scanPos6240;
            Alphanumeric.CopyBlock(lineBuf6240, lineOffset6240 + linePos6240, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 6240, copyLength6240);
            linePos6240 = copyLength6240 + linePos6240;
            Display.Store64bitUU((ulong)((long)(Display.Load64bitU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 165, 18) % 1000000000L)), _MF_WSBLOCK, 5437, 9);
            _MF_WSBLOCK[5400] = (Byte)(115);
            this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         }
         // The last line takes its label from slot 1600 and its value from the 38-digit field at
         // offset 126.
         Byte[] line1600 = _MF_WSBLOCK;
         int lineOffset1600 = 5409;
         Byte[] lineBuf1600 = line1600;
         int linePos1600 = 0;
         
         Byte[] text1600 = _MF_LCDATA.bwa;
         int textOffset1600 = _MF_LCDATA.bwb + 1600;
         Byte[] scan1600 = text1600;
         int scanPos1600 = 0;
         int copyLength1600;
         while (true)
         {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 21, scan1600, textOffset1600 + scanPos1600, 3) != 0)
            {
               scanPos1600 = 1 + scanPos1600;
               if (78 > scanPos1600)
                  continue;
               scanPos1600 = 80;
            }
            break;
         }
         copyLength1600 = 25 - linePos1600;
         if (scanPos1600 < copyLength1600)
            copyLength1600 = scanPos1600;
         Alphanumeric.CopyBlock(lineBuf1600, lineOffset1600 + linePos1600, _MF_LCDATA.bwa, _MF_LCDATA.bwb + 1600, copyLength1600);
         linePos1600 = copyLength1600 + linePos1600;
         // Loads the 38-byte display field at record offset 126 with scale argument -4 and stores
         // it as nine digits with scale 0 at 5437.
         BigDecimal.StoreDisplayU(BigDecimal.LoadDisplayU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 126, 38, -4), _MF_WSBLOCK, 5437, 9, 0);
         // bvl tests the record byte at offset 164 for 121. On a match, the field is moved through
         // an edit picture into 35 bytes at 5437, overwriting the nine digits stored above. The
         // picture comes from literal pieces of 4 and 34 bytes at _MF_LITBLOCK offsets 60 and 64.
         // The 35-byte zero-stripping variant then runs.
         if (this.bvl(_MF_LCDATA.bwg, _MF_LCDATA.bwh))
         {
            Edited.MoveDisplayToEdited(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 126, 38, _MF_WSBLOCK, 5437, 35, _MF_LITBLOCK, 60, 4, _MF_LITBLOCK, 64, 34);
            this._MF_PERFORM_1261562_6(ref _MF_LCDATA);
         }
         else
         {
            // Repeats the nine-digit store, then takes the nine-digit zero-stripping path.
            BigDecimal.StoreDisplayU(BigDecimal.LoadDisplayU(_MF_LCDATA.bwg, _MF_LCDATA.bwh + 126, 38, -4), _MF_WSBLOCK, 5437, 9, 0);
            this._MF_PERFORM_1261562_5(ref _MF_LCDATA);
         }
         return;
      }

      /// <summary>
      /// Each predicate below returns true when one byte, at a fixed offset from the given base,
      /// equals one of its listed values. This one accepts five values at offset 1534: 121, 89,
      /// 100, 68 or 99.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bva(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_91 = _MF_ADDR[_MF_ADDO + 1534] == 121;
         if (!_MF_COND_91)
         {
            _MF_COND_91 = (_MF_ADDR[_MF_ADDO + 1534] == 89);
            if (!_MF_COND_91)
            {
               _MF_COND_91 = (_MF_ADDR[_MF_ADDO + 1534] == 100);
               if (!_MF_COND_91)
               {
                  _MF_COND_91 = (_MF_ADDR[_MF_ADDO + 1534] == 68);
                  if (!_MF_COND_91)
                     _MF_COND_91 = (_MF_ADDR[_MF_ADDO + 1534] == 99);
               }
            }
         }
         return _MF_COND_91;
      }

      /// <summary>
      /// True when the byte at offset 1543 is 121 or 89. bvc, bvd, bve, bvf and bvm make the same
      /// two-value test at offsets 1547, 1548, 1564, the base itself and 908.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvb(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_92 = _MF_ADDR[_MF_ADDO + 1543] == 121;
         if (!_MF_COND_92)
         {
            _MF_COND_92 = (_MF_ADDR[_MF_ADDO + 1543] == 89);
         }
         return _MF_COND_92;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvc(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_93 = _MF_ADDR[_MF_ADDO + 1547] == 121;
         if (!_MF_COND_93)
         {
            _MF_COND_93 = (_MF_ADDR[_MF_ADDO + 1547] == 89);
         }
         return _MF_COND_93;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvd(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_94 = _MF_ADDR[_MF_ADDO + 1548] == 121;
         if (!_MF_COND_94)
         {
            _MF_COND_94 = (_MF_ADDR[_MF_ADDO + 1548] == 89);
         }
         return _MF_COND_94;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bve(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_95 = _MF_ADDR[_MF_ADDO + 1564] == 121;
         if (!_MF_COND_95)
         {
            _MF_COND_95 = (_MF_ADDR[_MF_ADDO + 1564] == 89);
         }
         return _MF_COND_95;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvf(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_96 = _MF_ADDR[_MF_ADDO] == 121;
         if (!_MF_COND_96)
         {
            _MF_COND_96 = (_MF_ADDR[_MF_ADDO] == 89);
         }
         return _MF_COND_96;
      }

      /// <summary>
      /// bvg, bvh, bvi and bvj read the status byte at working-storage offset 5400 for 101, 102,
      /// 112 and 115. These are the four values _MF_PERFORM_1261562_3 writes there.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvg()
      {
         return _MF_WSBLOCK[5400] == 101;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvh()
      {
         return _MF_WSBLOCK[5400] == 102;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvi()
      {
         return _MF_WSBLOCK[5400] == 112;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvj()
      {
         return _MF_WSBLOCK[5400] == 115;
      }

      /// <summary>
      /// bvk and bvl accept only 121, not 89. bvl is the test _MF_PERFORM_1261562_3 applies at
      /// record offset 164.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvk(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_97 = _MF_ADDR[_MF_ADDO + 4] == 121;
         return _MF_COND_97;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvl(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_98 = _MF_ADDR[_MF_ADDO + 164] == 121;
         return _MF_COND_98;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvm(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_99 = _MF_ADDR[_MF_ADDO + 908] == 121;
         if (!_MF_COND_99)
         {
            _MF_COND_99 = (_MF_ADDR[_MF_ADDO + 908] == 89);
         }
         return _MF_COND_99;
      }

      /// <summary>
      /// bvn and bvo test the same byte at offset 98, for 87 and 67, so at most one of them is
      /// true.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvn(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_100 = _MF_ADDR[_MF_ADDO + 98] == 87;
         return _MF_COND_100;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvo(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_101 = _MF_ADDR[_MF_ADDO + 98] == 67;
         return _MF_COND_101;
      }

      /// <summary>
      /// bvp, bvq, bvr, bvs and bvx test offset 18 for 50, 51, 52, 54 and 49, and bvt to bvw test
      /// offset 19 for 51 to 54. Tests on the same offset cannot both be true.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvp(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_102 = _MF_ADDR[_MF_ADDO + 18] == 50;
         return _MF_COND_102;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvq(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_103 = _MF_ADDR[_MF_ADDO + 18] == 51;
         return _MF_COND_103;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvr(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_104 = _MF_ADDR[_MF_ADDO + 18] == 52;
         return _MF_COND_104;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvs(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_105 = _MF_ADDR[_MF_ADDO + 18] == 54;
         return _MF_COND_105;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvt(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_106 = _MF_ADDR[_MF_ADDO + 19] == 51;
         return _MF_COND_106;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvu(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_107 = _MF_ADDR[_MF_ADDO + 19] == 52;
         return _MF_COND_107;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvv(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_108 = _MF_ADDR[_MF_ADDO + 19] == 53;
         return _MF_COND_108;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvw(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_109 = _MF_ADDR[_MF_ADDO + 19] == 54;
         return _MF_COND_109;
      }

      [global::System.Runtime.CompilerServices.SpecialName]
      private bool bvx(Byte[] _MF_ADDR, int _MF_ADDO)
      {
         bool _MF_COND_110 = _MF_ADDR[_MF_ADDO + 18] == 49;
         return _MF_COND_110;
      }

      /// <summary>
      /// Must run before the perform methods. On the first call, or the first after _MF_CANCEL, it
      /// blanks working storage, zeroes the scalar fields and puts the three-byte literal from
      /// _MF_LITBLOCK offset 18 at 5434, between the label and the value of each line. Every call
      /// then rebinds the three named external areas, so the struct holds their current arrays and
      /// start indexes.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         Byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
         if (this._MF_FIRST_TIME_1 == 0)
         {
            this._MF_FIRST_TIME_1 = 1;
            // This blank fill is why the staging area and value area start as spaces before any
            // line is built.
            Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (Byte)(32), 5528);
            this.bur = 0;
            this.bus = 0;
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 5434, (Byte[])_MF_LITBLOCK, 18, 3);
            this.but = 0;
            this.buu = 0UL;
            this.buv = 0UL;
            this.buw = 0;
            this.bux = 0;
            this.buy = 0L;
         }
         // Each area is requested by name with its own size argument. Bytes and Index give the
         // array and the start of the area within it, and code adds Index to every offset it
         // reads, as in bwb + 480.
         Reference results = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
         _MF_LCDATA.bvy = results.Bytes;
         _MF_LCDATA.bvz = results.Index;
         Reference nls = ExternalData.GetExternalData("MFU-NLS", 6400, this);
         _MF_LCDATA.bwa = nls.Bytes;
         _MF_LCDATA.bwb = nls.Index;
         Reference state = ExternalData.GetExternalData("EV-CONSOLE-STATE", 1, this);
         _MF_LCDATA.bwc = state.Bytes;
         _MF_LCDATA.bwd = state.Index;
         return;
      }

      /// <summary>
      /// Clears the first-time flag so the next _MF_INITDAT_00133FFA call reinitializes working
      /// storage and the scalar fields. When the flag is already 0 nothing changes.
      /// </summary>
      public void _MF_CANCEL()
      {
         if (this._MF_FIRST_TIME_1 != 0)
         {
            this._MF_FIRST_TIME_1 = 0;
         }
      }

      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
      /// <summary>
      /// These scalars are reset on first initialization. but is also reassigned at the start of
      /// each zero-stripping call to the 1-based start of the kept digits.
      /// </summary>
      int bur;
      int bus;
      int but;
      ulong buu;
      ulong buv;
      int buw;
      int bux;
      internal long buy;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_30;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_31;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_32;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_33;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_34;
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_35;
      /// <summary>
      /// Stays 0 until the first _MF_INITDAT_00133FFA call and guards the one-time reset.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private int _MF_FIRST_TIME_1;
      /// <summary>
      /// Holds 5528 bytes of working storage: the status byte at 5400, the line at 5408..5487 and
      /// the staging area from 5488.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private Byte[] _MF_WSBLOCK;
      /// <summary>
      /// Literal bytes read by offset: 0 (9 bytes), 18 (3), 21 (3), 24 and 42 (18 each), and 60 and
      /// 64 for the edit picture.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly Byte[] _MF_LITBLOCK;
      /// <summary>
      /// Allocates working storage, which .NET zero-fills; the space fill happens in
      /// _MF_INITDAT_00133FFA.
      /// </summary>
      public quadaro_ev_console()
      {
         this._MF_FIRST_TIME_1 = 0;
         this._MF_WSBLOCK = new Byte[5528];
      }

      /// <summary>
      /// Holds per-call addressing data, passed by ref to the perform methods. Each Byte[] and int
      /// pair is an array and a base index: bvy/bvz for MFU-TEST-RESULTS, bwa/bwb for MFU-NLS,
      /// bwc/bwd for EV-CONSOLE-STATE, and bwg/bwh for the record that _MF_PERFORM_1261562_3
      /// reports.
      /// </summary>
      [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
      private struct _MF_LCTYPE_1
      {
         public Byte[] bvy;
         public int bvz;
         public Byte[] bwa;
         public int bwb;
         public Byte[] bwc;
         public int bwd;
         public int bwe;
         public int bwf;
         public Byte[] bwg;
         public int bwh;
         public uint bwi;
         public int bwj;
         public Byte[] _MF_LCBLOCK;
         public long _MF_RETTEMP;
      }

   }

}
