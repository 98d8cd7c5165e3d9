/*
 * Runs the file-setup path for one local block. _MF_PERFORM_496014_2 checks a 12-byte field of the
 * caller's block and copies a name and limits into it from working storage. For file type 3 it
 * also builds a suffixed name, which _MF_PERFORM_496014_53 converts and then opens or creates. It
 * may then delete or rename files, raise the value at offset 1152 by one into an 8-byte big-endian
 * field, and fill a parameter block before calling further steps. Steps report through the 4-byte
 * status at working-storage offset 15464, written big-endian, and most later steps run only while
 * it still equals the zero literal. The last four methods keep a 32-bit mask at 15496 and expand
 * it into a ten-entry table.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using IO = System.IO;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Converts the 260-byte name at local offset 880 into working-storage offset 18264,
        /// passing ws[18019] by reference as the first argument, and leaves the return code in the
        /// status field at 15464.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_38(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            int status;
            status = FileNameAPI.CBL_FILENAME_CONVERT(ref ws[18019], new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 880, 260, -1744830464), new Reference(ws, 18264, 260, -1744830464), (uint)260, (uint)260);
            // The return code is stored most significant byte first, so the literal comparisons
            // below read 15464 as a big-endian value.
            ws[15467] = (byte)(status);
            ws[15466] = (byte)((status >> 8));
            ws[15465] = (byte)((status >> 16));
            ws[15464] = (byte)((status >> 24));
            // Any non-zero status becomes the code at literal 2608 and a zero status stays zero,
            // so callers test for zero to see success.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0) {
                Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 2608, 4);
            } else {
                Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0, 4);
            }
        }
        /// <summary>
        /// Converts the name at offset 880 and checks whether the converted file exists. It creates
        /// the file when the status equals the code at literal 1089 and opens it otherwise, with
        /// the file handle going to local offset 88.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_53(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            _MF_PERFORM_496014_38(ref _MF_LCDATA);
            int status;
            // The existence check runs only after a successful conversion; otherwise the
            // conversion status stays in place and is what gets compared with literal 1089 below.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                status = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(ws, 18264, 260, -1744830464), new Reference(ws, 20184, 16, -1744830464));
                ws[15467] = (byte)(status);
                ws[15466] = (byte)((status >> 8));
                ws[15465] = (byte)((status >> 16));
                ws[15464] = (byte)((status >> 24));
            }
            // Access mode 3 and deny mode 3 request read/write access with no sharing restriction
            // from the byte-stream routines, and the device argument must be 0.
            ws[18008] = 3;
            ws[18009] = 3;
            ws[18010] = 0;
            // The value stored at 16152 records the branch taken: 411 for create, 412 for open.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089, 4) == 0) {
                Comp5.Store32bit(411, ws, 16152);
                Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod + 92, _MF_LITBLOCK, 0, 4);
                status = ByteStreamAPI.CBL_CREATE_FILE(new Reference(ws, 18264, 260, -1744830464), ref ws[18008], ref ws[18009], ref ws[18010], new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 88, 4, 168345603));
                ws[15467] = (byte)(status);
                ws[15466] = (byte)((status >> 8));
                ws[15465] = (byte)((status >> 16));
                ws[15464] = (byte)((status >> 24));
                // After a create, _MF_PERFORM_496014_28 runs and then _MF_PERFORM_496014_39, each
                // only while the status is still zero, so a failure in 28 skips 39.
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                    _MF_PERFORM_496014_28(ref _MF_LCDATA);
                }
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                    _MF_PERFORM_496014_39(ref _MF_LCDATA);
                }
            } else {
                Comp5.Store32bit(412, ws, 16152);
                status = ByteStreamAPI.CBL_OPEN_FILE(new Reference(ws, 18264, 260, -1744830464), ref ws[18008], ref ws[18009], ref ws[18010], new Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 88, 4, 168345603));
                ws[15467] = (byte)(status);
                ws[15466] = (byte)((status >> 8));
                ws[15465] = (byte)((status >> 16));
                ws[15464] = (byte)((status >> 24));
                // After an open, the same rule chains _MF_PERFORM_496014_28 and then
                // _MF_PERFORM_496014_29.
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                    _MF_PERFORM_496014_28(ref _MF_LCDATA);
                }
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                    _MF_PERFORM_496014_29(ref _MF_LCDATA);
                }
            }
            // On failure, and only while the value at 15540 is 3 or less, builds a two-item list
            // for _MF_PERFORM_496014_9. The count 2 goes to 16144, followed by the address and
            // length 4 of the status field and the address and length 260 of the unconverted name
            // at offset 880, with 7 and 1 stored at 16724 and 16728.
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0 && Comp5.Load32bitU(ws, 15540, 4) <= 3U) {
                Comp5.Store32bit(2, ws, 16144);
                Comp5.Store32bit(7, ws, 16724);
                Comp5.Store64bit(Reference.GetPointer64(ws, 15464, 0, this), ws, 16784);
                Comp5.Store32bit(4, ws, 16668);
                Comp5.Store32bit(1, ws, 16728);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, _MF_LCDATA.aod + 880, 0, this), ws, 16792);
                Comp5.Store32bit(260, ws, 16672);
                _MF_PERFORM_496014_9(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Writes the unsigned value at local offset 1152 as 17 display digits at ws 20200. It
        /// finds where the leading run of the literal byte at 577 ends, storing that start position
        /// at local byte 1156 and the count of remaining characters at 1157.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_52(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            Display.Store64bitUU((ulong)(Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152, 4)), ws, 20200, 17);
            Comp5.Store32bit(1, ws, 17696);
            while (true) {
                // 17696 is a 1-based index, and the loop stops at the first byte that differs from
                // literal 577. Example: if the first 13 bytes match, the index stops at 14, 17700
                // becomes 17 - 14 = 3, and byte 1157 gets 3 + 1 = 4, the number of bytes from
                // position 14 through 17.
                if (ws[20200 + (int)(Comp5.Load32bitU(ws, 17696, 4) + 1 - 1)] != _MF_LITBLOCK[577]) {
                    break;
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17696, 4) + 1), ws, 17696);
            }
            Comp5.Store32bit(17, ws, 17700);
            Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 17700, 4) - Comp5.Load32bitU(ws, 17696, 4))
            , ws, 17700);
            // Only the low byte of each count is stored.
            _MF_LCDATA.aoc[_MF_LCDATA.aod + 1156] = (byte)(Comp5.Load32bitU(ws, 17696, 4));
            _MF_LCDATA.aoc[_MF_LCDATA.aod + 1157] = (byte)(Comp5.Load32bitU(ws
            , 17700, 4));
            _MF_LCDATA.aoc[_MF_LCDATA.aod + 1157] = (byte)(_MF_LCDATA.aoc[_MF_LCDATA.aod + 1157] + 1);
        }
        /// <summary>
        /// Runs the whole setup for one local block. The 12 bytes at local offset 48 must contain
        /// nothing but the literal byte at 651; otherwise the status becomes literal 2578 and most
        /// later steps are skipped.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_2(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) != 0) {
                Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 2578, 4);
            } else {
                Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0, 4);
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                // The file type at local offset 8 chooses the source. Type 2 takes the name at ws
                // 19856, and any other type takes the name at 19584. The same 260 bytes go to
                // offsets 616 and 356, and the value written to 876 later serves as the copy
                // length for the name at 616.
                if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 2) {
                    _MF_LCDATA.aoc[_MF_LCDATA.aod + 1140] = og;
                    Buffer.BlockCopy(ws, 19584, _MF_LCDATA.aoc, _MF_LCDATA.aod + 616, (int)(260));
                    Comp5.Store32bit((int)(oj), _MF_LCDATA.aoc, _MF_LCDATA.aod + 876);
                    Buffer.BlockCopy(ws, 19584, _MF_LCDATA.aoc, _MF_LCDATA.aod + 356,(int)(260));
                } else {
                    Buffer.BlockCopy(ws, 19856, _MF_LCDATA.aoc, _MF_LCDATA.aod + 616, (int)(260));
                    Comp5.Store32bit((int)(ok), _MF_LCDATA.aoc, _MF_LCDATA.aod + 876);
                    Buffer.BlockCopy(ws, 19856, _MF_LCDATA.aoc, _MF_LCDATA.aod + 356,(int)(260));
                }
                // When byte 1140 is 1, offsets 1148 and 1152 get fixed values, -1048576 and -1,
                // instead of the copies from 17676 and 17680. Offset 1144 is always taken from
                // 17672.
                if (_MF_LCDATA.aoc[_MF_LCDATA.aod + 1140] == 1) {
                    Comp5.Store32bit(-1048576, _MF_LCDATA.aoc, _MF_LCDATA.aod + 1148);
                    Comp5.Store32bit(-1, _MF_LCDATA.aoc, _MF_LCDATA.aod + 1152);
                } else {
                    _MF_LCDATA.aoc[_MF_LCDATA.aod + 1141] = ws[17668];
                    Buffer.BlockCopy(ws, 17676, _MF_LCDATA.aoc, _MF_LCDATA.aod + 1148,(int)(4));
                    Buffer.BlockCopy(ws, 17680, _MF_LCDATA.aoc, _MF_LCDATA.aod + 1152,(int)(4));
                }
                Buffer.BlockCopy(ws, 17672, _MF_LCDATA.aoc, _MF_LCDATA.aod + 1144,(int)(4));
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                _MF_PERFORM_496014_52(ref _MF_LCDATA);
                // For type 3 the digits of offset 1152 are formatted first and only then is 1152
                // forced to -1, so the digits at 20200 keep the earlier value.
                if (Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4)
                == 3) {
                    Comp5.Store32bit(
                    -1, _MF_LCDATA.aoc, _MF_LCDATA.aod + 1152);
                    // Builds the suffixed name at 880 by copying the name with its length from
                    // 876, then writing the six literal bytes at 2693 starting at the name's last
                    // byte, which they replace. Example: with length 10 the name fills 880..889
                    // and the suffix fills 889..894.
                    Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 616,_MF_LCDATA.aoc, _MF_LCDATA.aod + 880, (int)(Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 876, 4)));
                    Buffer.BlockCopy(_MF_LITBLOCK, 2693, _MF_LCDATA.aoc, _MF_LCDATA.aod + 880 + (int)(Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 876, 4) - 1),(int)(6));
                    _MF_PERFORM_496014_53(ref _MF_LCDATA);
                    if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                        _MF_PERFORM_496014_54(ref _MF_LCDATA);
                    }
                    // _MF_PERFORM_496014_31 runs whether or not the open or create succeeded,
                    // while 54 needs success.
                    _MF_PERFORM_496014_31(ref _MF_LCDATA);
                }
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 616,_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, (int)(Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 876, 4)));
                // ot is cleared before _MF_PERFORM_496014_55 and set to 1 only when the bytes at
                // ws 27016 match literal 2699 over the length held at 27276.
                ot = 0;
                _MF_PERFORM_496014_55(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 27016, _MF_LITBLOCK, 2699, (int)(Comp5.Load32bitU(ws, 27276, 4)), 8) == 0) {
                    ot = 1;
                }
                _MF_PERFORM_496014_56(ref _MF_LCDATA);
                // 17696 is reused as the argument for _MF_PERFORM_496014_49 (3 here, 5 below),
                // overwriting the index left there by _MF_PERFORM_496014_52.
                Comp5.Store32bit(3, ws, 17696);
                _MF_PERFORM_496014_49(ref _MF_LCDATA);
                // Offset 356 is refreshed from 96 so the block below can compare the two names:
                // equal names lead to a delete, different names to a rename.
                Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 96,_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, (int)(260));
            }
            if (wv()) {
                Comp5.Store32bit(5, ws, 17696);
                _MF_PERFORM_496014_49(ref _MF_LCDATA);
                _MF_PERFORM_496014_7(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                    // For equal names the file at 18264 is deleted. For different names, the name
                    // in 96 is saved at ws 18792 and the converted name at 18264 is saved at
                    // 18528. Offset 96 is then reset from 356 and _MF_PERFORM_496014_7 runs again
                    // before the rename from 18264 to the saved 18528.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356,_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260) == 0) {
                        oh = 0;
                        int status;
                        status = FileAPI.CBL_DELETE_FILE(new Reference(ws, 18264, 260, -1744830464));
                        ws[15467] = (byte)(status);
                        ws[15466] = (byte)((status >> 8));
                        ws[15465] = (byte)((status >> 16));
                        ws[15464] = (byte)((status >> 24));
                    } else {
                        oh = 1;
                        Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, ws, 18792, (int)(260));
                        Buffer.BlockCopy(ws, 18264, ws, 18528, (int)(260));
                        Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356,_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
                        _MF_PERFORM_496014_7(ref _MF_LCDATA);
                        int status;
                        status = FileAPI.CBL_RENAME_FILE(new Reference(ws, 18264, 260, -1744830464), new Reference(ws, 18528, 260, -1744830464));
                        ws[15467] = (byte)(status);
                        ws[15466] = (byte)((status >> 8));
                        ws[15465] = (byte)((status >> 16));
                        ws[15464] = (byte)((status >> 24));
                    }
                }
                // Status 1089, the code that sends _MF_PERFORM_496014_53 down its create branch,
                // is accepted here like zero. The digit field at 20200 is overwritten with the
                // 17-byte literal at 2618 before _MF_PERFORM_496014_43 and 7 run and the file at
                // 18264 is deleted.
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0 || Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089, 4) == 0) {
                    Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356,_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
                    Alphanumeric.CopyBlock(ws, 20200, _MF_LITBLOCK, 2618, 17);
                    _MF_PERFORM_496014_43(ref _MF_LCDATA);
                    _MF_PERFORM_496014_7(ref _MF_LCDATA);
                    int status;
                    status = FileAPI.CBL_DELETE_FILE(new Reference(ws, 18264, 260, -1744830464));
                    ws[15467] = (byte)(status);
                    ws[15466] = (byte)((status >> 8));
                    ws[15465] = (byte)((status >> 16));
                    ws[15464] = (byte)((status >> 24));
                }
                // The status is reset to zero before _MF_PERFORM_496014_57, and a 1089 returned by
                // 57 is again turned into zero. Offset 96 is restored from 356 whatever happened.
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0 || Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089, 4) == 0) {
                    Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0, 4);
                    _MF_PERFORM_496014_57(ref _MF_LCDATA);
                }
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 1089, 4) == 0) {
                    Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0, 4);
                }
                Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356,_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
            }
            // With pw equal to 1 the method returns here, leaving local offset 60 and ws 17888 as
            // they were.
            if (pw == 1) {
                return ;
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                _MF_PERFORM_496014_58(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) == 0) {
                // Fills a parameter block in working storage: 4 literal bytes at 16935, the file
                // type big-endian at 16939, eight literal bytes at 16943, an 8-byte counter at
                // 16951, and zero at 16963. Local offset 0 is zeroed as well.
                Alphanumeric.CopyBlock(ws, 16935, _MF_LITBLOCK, 686, 4);
                Alphanumeric.CopyBlock(ws, 16963, _MF_LITBLOCK, 0, 4);
                Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LITBLOCK, 0, 4);
                byte[] digits = new byte[9];
                // A type whose nine-digit display form is only the literal byte at 651 is replaced
                // by 1 before it is copied into the block.
                Display.Store32bitUU((uint)((int)Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) % 1000000000), digits, 0, 9);
                if (Alphanumeric.CompareAlphaToAllAlpha(digits, 0, _MF_LITBLOCK, 651, 9, 1) == 0) {
                    Comp5.Store32bit(1, _MF_LCDATA.aoc, _MF_LCDATA.aod + 8);
                }
                uint fileType;
                fileType = Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4);
                ws[16942] = (byte)(fileType);
                ws[16941] = (byte)((fileType >> 8));
                ws[16940] = (byte)((fileType >> 16));
                ws[16939] = (byte)((fileType >> 24));
                Alphanumeric.CopyBlock(ws, 17628, _MF_LITBLOCK, 2657, 8);
                Buffer.BlockCopy(ws, 17628, ws, 16943, (int)(8));
                // Writes the unsigned 32-bit value at 1152 as 8 big-endian bytes at 16951, reads
                // them back as a 64-bit number and adds 1, so the sum cannot wrap at 32 bits.
                // Example: after 1152 was set to -1 the bytes are 00 00 00 00 FF FF FF FF, the sum
                // is 4294967296, and the field becomes 00 00 00 01 00 00 00 00.
                long initialValue = Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 1152, 4);
                int start = 16951;
                int position = start + 8;
                long remaining = initialValue;
                do {
                    position -= 1;
                    ws[position] = (byte)(remaining);
                    remaining >>= 8;
                } while (position != start);
                position = start;
                int last = start + 7;
                long counter = ws[position];
                do {
                    position += 1;
                    counter = (counter << 8) + ws[position];
                } while (position != last);
                counter = counter + 1L;
                position = start + 8;
                remaining = counter;
                do {
                    position -= 1;
                    ws[position] = (byte)(remaining);
                    remaining >>= 8;
                } while (position != start);
                // The first 8 of the 12 bytes tested at the start of this method are overwritten
                // with the literal held at 17628, and the next 4 are zeroed, before
                // _MF_PERFORM_496014_59 runs.
                Buffer.BlockCopy(ws, 17628, _MF_LCDATA.aoc, _MF_LCDATA.aod + 48,(int)(8));
                Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod + 56, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_496014_59(ref _MF_LCDATA);
            }
            // These two zero moves run on every path that does not return early, failures
            // included.
            Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod + 60, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 17888, _MF_LITBLOCK, 0, 4);
        }
        /// <summary>
        /// Updates the 32-bit mask at 15496 from a bit number at 16136 and a set-or-clear value at
        /// 16140. Bit number 0 sets all bits (-1) or clears them all, while any other number n
        /// builds 1 shifted left n-1 times by doubling and ORs that bit in or clears it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_91(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 16136, 4) == 0) {
                if (Comp5.Load32bitU(ws, 16140, 4) != 0) {
                    Comp5.Store32bit(-1, ws, 15496);
                } else {
                    Alphanumeric.CopyBlock(ws, 15496, _MF_LITBLOCK, 0, 4);
                }
            } else {
                Buffer.BlockCopy(ws, 16136, ws, 16144, (int)(4));
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 16144, 4) - 1), ws, 16144);
                Comp5.Store32bit(1, ws, 16160);
                // Example: n = 3 gives 16144 = 2, two doublings and a mask of 4, so a nonzero
                // 16140 turns 15496 from 1 into 5.
                for (uint count = Comp5.Load32bitU(ws, 16144, 4); count != 0; count-- ) {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws
                    , 16160, 4) * 2), ws, 16160);
                }
                if (Comp5.Load32bitU(ws, 16140, 4) != 0) {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 15496, 4)|Comp5.Load32bitU(ws
                    , 16160, 4)), ws, 15496);
                } else {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 15496, 4)& ~((int)Comp5.Load32bitU(ws, 16160, 4))), ws, 15496);
                }
            }
        }
        /// <summary>
        /// Queries a property through CBL_CTF_COMP_PROPERTY_GET, passing the 4-byte field at 15488,
        /// the 271-byte field at 16344, and the 4-byte field at 16140. _MF_PERFORM_496014_91 then
        /// reads 16140 as its set-or-clear value, and the return code goes to oa.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_90(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            oa = (uint)(ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915, new Reference(ws, 15488, 4, 185122819), new Reference(ws, 16344, 271, -1744830464), Reference.getNull(), new Reference(ws, 16140, 4, 185122819)));
        }
        /// <summary>
        /// _MF_PERFORM_496014_91 runs only when that call returned zero, so a failed query leaves
        /// the mask at 15496 unchanged; 16136 must already hold the bit number.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_89(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            _MF_PERFORM_496014_90(ref _MF_LCDATA);
            if (oa == 0) {
                _MF_PERFORM_496014_91(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Expands the low ten bits of 15496 into a ten-entry table of 4-byte values at 15512.
        /// Entry i gets the 4 bytes at 15492 when bit i-1 is set and -1 otherwise, and the 40-byte
        /// table is then moved into the 128-byte field at 15640.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_496014_88(ref _MF_LCTYPE_2 _MF_LCDATA) {
            byte[] ws = this._MF_WSBLOCK;
            // 16136 and 16140 serve here as index and mask and are left at 11 and 1024, so they
            // must be set again before _MF_PERFORM_496014_89 is used for another bit.
            Comp5.Store32bit(1, ws, 16140);
            Comp5.Store32bit(1, ws, 16136);
            while (true) {
                if (Comp5.Load32bitU(ws, 16136, 4) > 10) {
                    break;
                }
                // Example: with 15496 = 5, entries 1 and 3 take the value at 15492 and the other
                // eight become -1.
                if ((Comp5.Load32bitU(ws, 15496, 4)&Comp5.Load32bitU(ws, 16140, 4)) != 0) {
                    Buffer.BlockCopy(ws, 15492,ws, 15512 + ((int)(Comp5.Load32bitU(ws, 16136, 4) - 1)) * 4, (int)(4));
                } else {
                    Comp5.Store32bit(-1, ws, 15512 + ((int)(Comp5.Load32bitU(ws, 16136, 4) - 1)) * 4);
                }
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 16140, 4) * 2), ws, 16140);
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 16136, 4) + 1), ws, 16136);
            }
            Alphanumeric.MoveAlphaToAlpha(ws, 15512, ws, 15640, 40, 128);
        }
    }
}
