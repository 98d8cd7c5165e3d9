/*
 * Writes a report section that walks a chain of 21-byte records read from a virtual file, emitting
 * a header line and one line per record. The 80-byte line at offset 0 of the working block is
 * either sent through MFJZLOG or written through _MF_CALLFH_dumpfile_00000286, depending on the
 * byte at 1152. When the flag word at 332 has bit 128 or 2048 set and the field at 328 is not
 * above zero, each record also gets two trace messages built at 1672 and passed to
 * _MF_PERFORM_169_4.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using System;
using System.Runtime.CompilerServices;

public partial class CEEGTST : IObjectControl
{
    /// <summary>
    /// Reads the chain's head from the 4-byte field at 798 of the external area; zero gives one
    /// header and no records, otherwise it follows each record's first 4 bytes to the next until
    /// zero, then writes a closing line.
    /// </summary>
    [SpecialName()] 
        private void _MF_PERFORM_169_16(
        ref CEEGTST._MF_LCTYPE_1   _MF_LCDATA
    )
    {    
        // tsblk aliases _MF_WSBLOCK, so every write below changes the shared working block that
        // the called paragraphs also see.
        byte[] tsblk = this._MF_WSBLOCK;
        // Fills the 80-byte output line with byte 64 so text shorter than 80 bytes leaves the rest
        // filled.
        Alphanumeric.InitBlock(tsblk, 0, (byte)64, 80);
        // A zero head means an empty chain, so only the 21-byte header literal is written and the
        // walk is skipped.
        if (( Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + (798), 4) == 0 ))
        {
            // Copies a 21-byte literal into the 80-byte line and pads the remainder to 80.
            Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 781, tsblk, 0, 21, 80);
            // The byte at 1152 picks the output route: above 64 sends the line to MFJZLOG,
            // otherwise it goes to the dump file.
            if (( tsblk[(1152)] > 64 ))
            {
                // MFJZLOG takes a copy of the line at 1576 plus the two 4-byte fields at 1664 and
                // 1656, so the line at 0 itself is not passed.
                Buffer.BlockCopy(tsblk, 0, tsblk, 1576, 80);
                object[] callArgs = new object[]
                {
                    new Reference (tsblk, 1664, 4, 34062339), 
                    new Reference (tsblk, 1656, 4, 34062339), 
                    new Reference (tsblk, 1576, 80, -1207959552)
                };
                // The call's return value is kept in wv and not tested here.
                wv = (int)Control.Call((uint)0, "MFJZLOG", callArgs, this);
            }
            else
            {
                // Dump-file write sequence: _MF_FIELD_1 is set to 0 and _MF_IMPLICIT_1 runs, the
                // 2-byte field at 4662 is set to 1, function 243 goes to the file handler, then
                // _MF_FIELD_1 is set to 1 and _MF_IMPLICIT_1 runs again; the same six steps repeat
                // for every dump write below.
                _MF_FIELD_1 = 0;
                _MF_IMPLICIT_1(ref _MF_LCDATA
                );
                CompX.Store32bitU(1, tsblk, (4600 + 62), 2);
                _MF_CALLFH_dumpfile_00000286(
                    (uint)243, ref _MF_LCDATA
                );
                _MF_FIELD_1 = 1;
                _MF_IMPLICIT_1(ref _MF_LCDATA
                );
            }
        }
        else
        {
            // A nonzero head gets the 18-byte header literal instead, written by the same route
            // choice.
            Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 802, tsblk, 0, 18, 80);
            if (( tsblk[(1152)] > 64 ))
            {
                Buffer.BlockCopy(tsblk, 0, tsblk, 1576, 80);
                object[] callArgs = new object[]
                {
                    new Reference (tsblk, 1664, 4, 34062339), 
                    new Reference (tsblk, 1656, 4, 34062339), 
                    new Reference (tsblk, 1576, 80, -1207959552)
                };
                wv = (int)Control.Call((uint)0, "MFJZLOG", callArgs, this);
            }
            else
            {
                _MF_FIELD_1 = 0;
                _MF_IMPLICIT_1(ref _MF_LCDATA
                );
                CompX.Store32bitU(1, tsblk, (4600 + 62), 2);
                _MF_CALLFH_dumpfile_00000286(
                    (uint)243, ref _MF_LCDATA
                );
                _MF_FIELD_1 = 1;
                _MF_IMPLICIT_1(ref _MF_LCDATA
                );
            }

            // vx holds the offset of the record to read next; it starts at the head and is
            // replaced by each record's link field.
            vx = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + (798), 4);
            // Ends only when a link of zero is read, so a chain whose links loop back never ends.
            while (true)
            {
                if (( vx == 0 ))
                {
                    break;
                }
                Alphanumeric.InitBlock(tsblk, 0, (byte)64, 80);
                // Writes the record offset as 9 display digits; for example 1234567890 keeps only
                // 234567890 after the modulo.
                Display.Store32bitUUE((uint)((int)vx % 1000000000), tsblk, 0, 9);
                // Unlike the header, the per-record line has no MFJZLOG route: when the byte at
                // 1152 is above 64 nothing is written.
                if (( tsblk[(1152)] > 64 ))
                {
                }
                else
                {
                    _MF_FIELD_1 = 0;
                    _MF_IMPLICIT_1(ref _MF_LCDATA
                    );
                    CompX.Store32bitU(1, tsblk, (4600 + 62), 2);
                    _MF_CALLFH_dumpfile_00000286(
                        (uint)243, ref _MF_LCDATA
                    );
                    _MF_FIELD_1 = 1;
                    _MF_IMPLICIT_1(ref _MF_LCDATA
                    );
                }
                // wa and wb are the read position and length handed to CBL_READ_VFILE; 21 matches
                // the receiving field at 1464.
                wa = vx;
                wb = 21;
                // Trace condition: bit 128 or bit 2048 of the word at 332, and the word at 328 not
                // above zero; it is tested again after the read because the read sits between.
                if (((( Comp5.Load32bitU(tsblk, 332, 4) & 128) != 0) || (( Comp5.Load32bitU(tsblk, 332, 4) & 2048) != 0)) && (( 0 >= Comp5.Load32bitU(tsblk, 328, 4) )))
                {
                    wm = 0;
                    wl = 31;
                    // Clears 1000 bytes at 1672 so the message assembled there carries no
                    // leftovers from earlier text.
                    Alphanumeric.InitBlock(tsblk, 1672, (byte)64, 1000);
                    // The 2-byte handle at 790 is edited into 4 positions; 12345 would show as
                    // 2345.
                    Edited.Store32bitNumericEditedE((int)((( Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + (790), 2) ) % 10000)), tsblk, 1050, 
                        4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)wa % 1000000000, tsblk, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 
                        89);
                    Edited.Store32bitNumericEditedE((int)wb % 1000000000, tsblk, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 
                        89);

                    
                    // Builds a 77-byte message at 1672 (34+4+9+9+6+9+6) from literal pieces and
                    // the edited handle, offset and length.
                    byte[] targetBlock = tsblk;
                    {
                        uint dest = 1672;
                        byte[] destBlock = targetBlock;
                        byte[] literals = _MF_LITBLOCK;

                        Buffer.BlockCopy(literals, 822, destBlock, (int)dest, 34);
                        Buffer.BlockCopy(tsblk, 1050, destBlock, (int)(dest + 34), 4);
                        Buffer.BlockCopy(literals, 856, destBlock, (int)(dest + 38), 9);
                        Buffer.BlockCopy(tsblk, 996, destBlock, (int)(dest + 47), 9);
                        Buffer.BlockCopy(literals, 865, destBlock, (int)(dest + 56), 6);
                        Buffer.BlockCopy(tsblk, 1005, destBlock, (int)(dest + 62), 9);
                        Buffer.BlockCopy(literals, 871, destBlock, (int)(dest + 71), 6);
                    }
                    // Hands the message at 1672 to _MF_PERFORM_169_4.
                    _MF_PERFORM_169_4(ref _MF_LCDATA);
                }
                  // Reads wb bytes at position wa from the file whose handle is the 2-byte field
                  // at 790 into the 21-byte area at 1464; the status goes to vp.
                  vp = (uint)HeapAPI.CBL_READ_VFILE((ushort)((( Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + (790), 2) ))), wa, wb, new 
        Reference (tsblk, 1464, 21, -1207959552));
                  if (((( Comp5.Load32bitU(tsblk, 332, 4) & 128) != 0) || (( Comp5.Load32bitU(tsblk, 332, 4) & 2048) != 0)) && (( 0 >= Comp5.Load32bitU(tsblk, 328, 4) )))
                  {
                      wm = 0;
                      wl = 31;
                      Alphanumeric.InitBlock(tsblk, 1672, (byte)64, 1000);
                      // Puts the read status into the display field at 1058 for the second trace
                      // message.
                      Display.Store32bitLSE((int)vp % 1000000000, tsblk, 1058, 9);
                      Edited.Store32bitNumericEditedE((int)((( Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + (790), 2) 
                          ) % 10000)), tsblk, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
                      Edited.Store32bitNumericEditedE((int)wa % 1000000000, tsblk, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 
                          89);
                      Edited.Store32bitNumericEditedE((int)wb % 1000000000, tsblk, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 
                          89);
                      // The first 4 bytes of the record are its link field, the same value that
                      // selects the next record at the end of the loop.
                      Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(tsblk, 1464, 4) % 1000000000, tsblk, 1014, 9, 
                          _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                      // The byte at 1468 is edited into 2 positions, so only its last two decimal
                      // digits show.
                      Edited.Store32bitNumericEditedE((int)((( tsblk[(1468)] ) % 100)), tsblk, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 
                          89);
                      // Bytes 1469 to 1472 are combined as a big-endian number; bytes 0,0,1,2 give
                      // ((0*256+0)*256+1)*256+2 = 258.
                      Edited.Store32bitNumericEditedE((int)((( (((( tsblk[(1469)] << 8) + tsblk[(1470)] << 8) + tsblk[(1471)] << 8) + 
                          tsblk[(1472)]) ) % 1000000000)), tsblk, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                      // Copies the 4 bytes at 1473 into 2772 before _MF_PERFORM_169_3 runs, which
                      // uses that field.
                      Comp5.Store32bit((int)((( Comp5.Load32bitU(tsblk, 1473, 4) ))), tsblk, 2772);
                      _MF_PERFORM_169_3(ref _MF_LCDATA);
                      // Bytes 1481 and 1477 to 1480 fill the last two edited fields; the second is
                      // combined big-endian like 1469 to 1472.
                      Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(tsblk, 1481, 4) % 1000000000, tsblk, 1032, 9, 
                          _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                      Edited.Store32bitNumericEditedE((int)((( (((( tsblk[(1477)] << 8) + tsblk[(1478)] << 8) + tsblk[(1479)] << 8) + 
                          tsblk[(1480)]) ) % 1000000000)), tsblk, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);

                      
                      byte[] targetBlock = tsblk;
                      {
                          uint dest = 1672;
                          byte[] destBlock = targetBlock;
                       byte[] literals = _MF_LITBLOCK;
                          // cpos tracks the write position in the message; the fixed pieces before
                          // the scanned text total 154 bytes.
                          int cpos = 0;
                          int pos = 879;
                          int length = 26;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, pos, length);
                          cpos += length;

                          length = 13;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 905, length);
                          cpos += length;

                          length = 10;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1058, length);
                          cpos += length;

                          length = 8;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 918, length);
                          cpos += length;

                          length = 4;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1050, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 856, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 996, length);
                          cpos += length;

                          length = 6;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 865, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1005, length);
                          cpos += length;

                          length = 14;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 926, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1014, length);
                          cpos += length;

                          length = 7;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 940, length);
                          cpos += length;

                          length = 2;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 992, length);
                          cpos += length;

                          length = 7;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 947, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1023, length);
                          cpos += length;

                          length = 12;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 954, length);
                          cpos += length;

                          // Measures the text at 2672 up to the first byte 64, so only its used
                          // part goes into the message.
                          byte[] scanBlock = tsblk;
                          int source = 2672;
                          byte[] scanBytes = scanBlock;
                          int spos = 0;
                          // The count stops at 100, so a field with no byte 64 contributes at most
                          // 100 bytes.
                          while ((( scanBytes[(source + spos)] != 64 )))
                          {
                              spos++;
                              if (( spos >= 100 ))
                              {
                                  break;
                              }
                          }
                          // Message length is 190 plus this count, at most 290, which stays within
                          // the 1000 bytes cleared at 1672.
                          length = spos;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 2672, length);
                          cpos += length;

                          length = 10;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 966, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1041, length);
                          cpos += length;

                          length = 8;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), literals, 976, length);
                          cpos += length;

                          length = 9;
                          Alphanumeric.CopyBlock(destBlock, (int)(dest + cpos), tsblk, 1032, length);
                          cpos += length;
                      }
                      // Hands the second message to _MF_PERFORM_169_4.
                      _MF_PERFORM_169_4(
                          ref _MF_LCDATA
                      );
                  }
                // The next offset comes from the record just read; if the read failed, this is
                // whatever the area at 1464 already held.
                vx = Comp5.Load32bitU(tsblk, 1464, 4);
            }
        }
        // After either branch, a line of byte 64 is written through the dump-file route only; when
        // the byte at 1152 is above 64 it is skipped.
        Alphanumeric.InitBlock(tsblk, 0, (byte)64, 80);
        if (( tsblk[(1152)] > 64 ))
        {
        }
        else
        {
            _MF_FIELD_1 = 0;
            _MF_IMPLICIT_1(ref _MF_LCDATA
            );
            CompX.Store32bitU(1, tsblk, (4600 + 62), 2);
            _MF_CALLFH_dumpfile_00000286(
                (uint)243, ref _MF_LCDATA
            );
            _MF_FIELD_1 = 1;
            _MF_IMPLICIT_1(ref _MF_LCDATA
            );
        }
    }
}
