using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    // MFFH engine (802794_*): the request frame of 1024 (0, 12, 22, 25, 39, 866, 921-923, 972),
    // the open, close and header steps, and the record-lock calls.
    public partial class GARDELIO : IObjectControl
    {
        // First step of 1024, the file request itself. The request code goes to 37078 and the
        // caller's FCD into working storage (19); the file's entry is found and the function
        // code (37081) worked out (1); the function runs in the dispatcher of the file's
        // organisation (2 line sequential, 3 indexed with its keys, 4 the others by position;
        // 5 when the file is not open yet and the request is neither an open nor delete file,
        // which 62 runs on a closed file only); 7 ends it and 8 returns
        // the FCD. The codes that 10 handles itself (461, 463, 465, 467, 575) concern no file
        // and are left to it. 10 then sets up to 0, so its own 8 only returns the status.
        [SpecialName]
        private void _MF_PERFORM_802794_0(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_LCDATA.apd != null)
            {
                Buffer.BlockCopy(_MF_LCDATA.apd, _MF_LCDATA.ape, ws, 37078, 2);
            }
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            Alphanumeric.CopyBlock(ws, 37096, _MF_LITBLOCK, 324, 2);
            ws[37042] = 0;
            if (_MF_LCDATA.apf == null
                || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 461, 2) == 0
                || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 463, 2) == 0
                || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 465, 2) == 0
                || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 467, 2) == 0
                || Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 575, 2) == 0)
            {
                return;
            }
            _MF_PERFORM_802794_19(ref _MF_LCDATA);
            if (xd())
            {
                return;
            }
            _MF_PERFORM_802794_1(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                // The check's open (1011, x"0018": rbldsub's 103) comes on a closed file as the
                // opens (37081 = 1) and the delete (8) do; the paragraph that takes it tests it.
                if (ws[37427] >= 128 && ws[37081] != 1 && ws[37081] != 8
                    && Alphanumeric.CompareAlphaToAlpha(ws, 37078, _MF_LITBLOCK, 1011, 2) != 0)
                {
                    _MF_PERFORM_802794_5(ref _MF_LCDATA);
                }
                // 64969: the organisation of the open file (924 sets it from the FCD's, 37426,
                // when no file is open): an ESDS request (ESDSSUB) names organisation 1 in its FCD.
                else if (ws[64969] == 0)
                {
                    _MF_PERFORM_802794_2(ref _MF_LCDATA);
                }
                else if (ws[64969] == 2)
                {
                    _MF_PERFORM_802794_3(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_802794_4(ref _MF_LCDATA);
                }
            }
            _MF_PERFORM_802794_7(ref _MF_LCDATA);
            // The status stays with the file (64536): 391 lets a REWRITE in sequential access
            // follow only a good READ (64549 = 5 and 64536 = '0').
            ws[64536] = ws[35296];
            Buffer.BlockCopy(ws, 35296, ws, 37422, 2);
            _MF_PERFORM_802794_8(ref _MF_LCDATA);
        }

        // Request 463: the sibling of 465 (13, which sets 2). 34366 = 1 makes 17 and 867 take
        // their log calls for a local transaction.
        [SpecialName]
        private void _MF_PERFORM_802794_12(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[34366] = 1;
        }

        // 9 runs this when 37044 is set; it does nothing on this platform.
        [SpecialName]
        private void _MF_PERFORM_802794_22(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
        }

        // The same for the data file; it does nothing on this platform.
        [SpecialName]
        private void _MF_PERFORM_802794_25(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
        }

        // 37095 (from 37429) marks a file whose changes go to the transaction log. The request
        // is stamped (16) and the log flag qu is kept, so 17 and 21 see a logged request.
        [SpecialName]
        private void _MF_PERFORM_802794_39(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (0 == uq)
            {
                _MF_PERFORM_802794_16(ref _MF_LCDATA);
            }
            qu = ws[37095];
            ws[37044] = 1;
        }

        // Commit (request 293): TLOGCOMP on the id at 37396, as 867 does TLOGROLB for rollback
        // (both go through the GARDELIO instance that 867 loads into _MF_CIPTR_43).
        [SpecialName]
        private void _MF_PERFORM_802794_866(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            wc = 0;
            if (ws[34366] != 0)
            {
                QuabeVex.COBOL.Program.IObjectControl control = _MF_CIPTR_43;
                if (object.ReferenceEquals(control, null))
                {
                    _MF_CIPTR_43 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    control = _MF_CIPTR_43;
                }
                GARDELIO tlog = (GARDELIO)control;
                uint id = Comp5.Load32bitU(ws, 37396, 4);
                int rc = tlog.TLOGCOMP(ref id, new Reference(ws, 39896, 14, -1744830464));
                StoreBigEndian32((uint)rc, ws, 15464);
                Comp5.Store32bit((int)id, ws, 37396);
                if (Alphanumeric.CompareAlphaToAlpha(ws, 15464, _MF_LITBLOCK, 0, 4) != 0)
                {
                    ws[35297] = (byte)rc;
                    ws[35296] = (byte)(rc >> 8);
                }
            }
            Alphanumeric.CopyBlock(ws, 30036, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_802794_921(ref _MF_LCDATA);
            if (1 == DISTRIBUTED_000D78F7)
            {
                _MF_PERFORM_802794_922(ref _MF_LCDATA);
            }
            else
            {
                _MF_PERFORM_802794_923(ref _MF_LCDATA);
            }
        }

        // End of a transaction: the log mode set by 12/13 and the mode at 34361 are cleared.
        [SpecialName]
        private void _MF_PERFORM_802794_921(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[34366] = 0;
            ws[34361] = 0;
            ws[34364] = 0;
        }

        // Distributed transaction: the id belongs to the coordinator, so it is given up.
        [SpecialName]
        private void _MF_PERFORM_802794_922(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 37396, _MF_LITBLOCK, 0, 4);
        }

        // Local transaction: the id is kept for the caller (8 returns it in the FCD), unless the
        // caller asked for a new one each time (bit 4 of 37444, as 17 tests it).
        [SpecialName]
        private void _MF_PERFORM_802794_923(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if ((ws[37444] & 4) == 0)
            {
                Alphanumeric.CopyBlock(ws, 37396, _MF_LITBLOCK, 0, 4);
            }
        }

        // After 21 has returned the status early (35766 = 1), the request is traced at level 1.
        [SpecialName]
        private void _MF_PERFORM_802794_972(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load32bitU(ws, 35766, 2) == 1 && uint.MaxValue != Comp5.Load32bitU(ws, 34692, 4))
            {
                Buffer.BlockCopy(ws, 37422, ws, 65326, 2);
                Comp5.Store32bit(1, ws, 65200);
                _MF_PERFORM_802794_20(ref _MF_LCDATA);
            }
        }

        // make_log_entry: the caller's entry (arf) is handed to the trace as one parameter (863
        // takes the parameter list at 65184/65824/65708/65764).
        [SpecialName]
        private void _MF_PERFORM_802794_1019(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 15464, _MF_LITBLOCK, 0, 4);
            if (_MF_LCDATA.arf == null)
            {
                return;
            }
            int length = _MF_LCDATA.arf.Length - _MF_LCDATA.arg;
            Comp5.Store32bit(1, ws, 65184);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.arf, _MF_LCDATA.arg, 0, this), ws, 65824);
            Comp5.Store32bit(length, ws, 65708);
            Comp5.Store32bit(1, ws, 65764);
            _MF_PERFORM_802794_863(ref _MF_LCDATA);
        }

        // Whatever a request did with the record area (art/aru may have been pointed at a header
        // or an index block), the area is pointed back at the record buffer kept in qg/qh.
        [SpecialName]
        private void _MF_PERFORM_802794_140(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            if (qg != null)
            {
                _MF_LCDATA.art = qg;
                _MF_LCDATA.aru = qh;
            }
        }

        // Stored length of a record: the length at 35396 is padded so that header (64952) plus
        // data is a whole number of 4-byte units, as the block code pads (785).
        [SpecialName]
        private void _MF_PERFORM_802794_136(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            uint total = Comp5.Load32bitU(ws, 35396, 4) + Comp5.Load32bitU(ws, 64952, 4);
            if ((total & 3) != 0)
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 35396, 4) + (4 - (total & 3))), ws, 35396);
            }
        }

        // Creates a new file: the name at 37732, created for read/write (390) on the device at
        // 64993, then the file header is written (764).
        [SpecialName]
        private void _MF_PERFORM_802794_761(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 37732, ws, 38252, 260);
            ws[35754] = 3;
            ws[35756] = ws[64993];
            _MF_PERFORM_802794_390(ref _MF_LCDATA);
            if (ws[35296] == 48)
            {
                Buffer.BlockCopy(ws, 64820, ws, 64816, 4);
                _MF_PERFORM_802794_192(ref _MF_LCDATA);
                _MF_PERFORM_802794_764(ref _MF_LCDATA);
            }
            else
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 2977, 2);
            }
        }

        // The 256-byte header (768 builds it in art) goes to the start of the file.
        [SpecialName]
        private void _MF_PERFORM_802794_769(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35320, _MF_LITBLOCK, 2590, 8);
            Comp5.Store32bit(256, ws, 35396);
            _MF_PERFORM_802794_361(ref _MF_LCDATA);
        }

        // The name at 38252 is made a full path name for the header (768).
        [SpecialName]
        private void _MF_PERFORM_802794_857(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            string name = Helper.MoveAlphaToString(ws, 38252, 260, this).TrimEnd(' ', '\0');
            if (name.Length == 0)
            {
                return;
            }
            try
            {
                name = System.IO.Path.GetFullPath(name);
            }
            catch (Exception)
            {
                return;
            }
            Alphanumeric.InitBlock(ws, 38252, 32, 260);
            byte[] text = System.Text.Encoding.Default.GetBytes(name);
            Buffer.BlockCopy(text, 0, ws, 38252, Math.Min(text.Length, 260));
        }

        // The name at 38252 is joined again with the parts at 38512 and 38772 (260 bytes each),
        // into 38252 itself; the 24 bytes at 39032 are the parameter block.
        [SpecialName]
        private void _MF_PERFORM_802794_859(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            FileNameAPI.CBL_JOIN_FILENAME(new Reference(ws, 39032, 24, -1744830464), new Reference(ws, 38252, 260, -1744830464), new Reference(ws, 38252, 260, -1744830464), new Reference(ws, 38512, 260, -1744830464), new Reference(ws, 38772, 260, -1744830464));
        }

        // After the file is reached (762/763): a file that does not hold its header yet gets one,
        // and the end position follows the file size.
        [SpecialName]
        private void _MF_PERFORM_802794_765(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 35460, 4);
            _MF_PERFORM_802794_181(ref _MF_LCDATA);
            if (Comp5.Load64bitU(ws, 35312, 8) == 0)
            {
                _MF_PERFORM_802794_764(ref _MF_LCDATA);
            }
            else if (Comp5.Load64bitU(ws, 35312, 8) > Comp5.Load64bitU(ws, 64696, 8))
            {
                Buffer.BlockCopy(ws, 35312, ws, 64696, 8);
            }
        }

        // 763 runs this unless the share mode is 6: the end of the data (44); 37037 is set only
        // after 44 returns.
        [SpecialName]
        private void _MF_PERFORM_802794_186(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_44(ref _MF_LCDATA);
            ws[37037] = 1;
        }

        // Open (dispatcher 3, function 1): the mode comes from the request (37085 = 0); 72 runs
        // the same open (78) with a mode of its own (1 to 4).
        [SpecialName]
        private void _MF_PERFORM_802794_61(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37085] = 0;
            _MF_PERFORM_802794_78(ref _MF_LCDATA);
        }

        // Close (request 2576): the file is closed (760) and its entry released.
        [SpecialName]
        private void _MF_PERFORM_802794_85(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_760(ref _MF_LCDATA);
        }

        // Requests 2935, 2877 and 2937 of 72 ask about the open file: they change no position
        // and report the current record position (64424 to 37296) and the record count (64704
        // to 37304), which 8 returns in the FCD (offsets 128 and 144). 2877 also reports the
        // key in use (37414, which 31 returns at offset 66 for this code); 2937 also hands the
        // caller's record area the file's run block (35832, 1164 bytes: the four work-file
        // names, the data length at 36856 and the counts by record type that 80 keeps at 36864),
        // which rbldsub asks for once after a check has read the records back (its 369).
        [SpecialName]
        private void _MF_PERFORM_802794_94(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            Buffer.BlockCopy(ws, 64424, ws, 37296, 8);
            Buffer.BlockCopy(ws, 64704, ws, 37304, 8);
        }

        [SpecialName]
        private void _MF_PERFORM_802794_95(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            _MF_PERFORM_802794_94(ref _MF_LCDATA);
            if (uu != uint.MaxValue)
            {
                Comp5.Store16bit((short)uu, ws, 37414);
            }
        }

        [SpecialName]
        private void _MF_PERFORM_802794_96(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The run block ends the check's reading: its listings (64562) go out to their work
            // files, which are closed (378) and left, by their names, to the caller.
            if (ws[64562] != 0)
            {
                for (int slot = 0; slot < 4; slot++)
                {
                    Buffer.BlockCopy(ws, 37000 + slot * 8, ws, 35432, 8);
                    if (Comp5.Load64bitU(ws, 35432, 8) != 0)
                    {
                        _MF_PERFORM_802794_378(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(ws, 37000 + slot * 8, _MF_LITBLOCK, 2590, 8);
                    }
                }
                ws[64562] = 0;
            }
            _MF_PERFORM_802794_94(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_WSBLOCK, 35832, _MF_LCDATA.apj, _MF_LCDATA.apk, 1164);
        }

        // Request-level unlock. The mode is at 37072: 1 releases the record lock of this request
        // (the lock entry 394 filled, kind at 37174), 2 also every lock this file holds (30036,
        // set by 115).
        [SpecialName]
        private void _MF_PERFORM_802794_189(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            ws[37174] = 0;
            if (Comp5.Load32bitU(ws, 37072, 4) == 2)
            {
                Alphanumeric.CopyBlock(ws, 30036, _MF_LITBLOCK, 0, 4);
            }
            Comp5.Store32bit(0, ws, 37072);
        }

        [SpecialName]
        private void _MF_PERFORM_802794_323(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            _MF_PERFORM_802794_189(ref _MF_LCDATA);
        }

        // Lock of the record at the current position for a caller that holds the file with
        // record locking (64971 = 1): the lock entry (37104, 71 bytes, as 15 reads it) gets the
        // position (37112) and the lock kind 1 (37174); 37172 keeps the key number.
        [SpecialName]
        private void _MF_PERFORM_802794_394(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 35320, ws, 37112, 8);
            // 15 reads 37172 big-endian and compares it with the COMP-5 value at 37420.
            uint key = Comp5.Load32bitU(ws, 37420, 2);
            ws[37172] = (byte)(key >> 8);
            ws[37173] = (byte)key;
            ws[37174] = 1;
        }

        // 64880 is the size of the line buffer (aqb) while one is in use. Data written into it
        // (64976 set, 64888 bytes) goes out to the file (843) before the file is closed or
        // another kind of request uses the buffer.
        [SpecialName]
        private void _MF_PERFORM_802794_90(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[64976] != 0 && Comp5.Load32bitU(ws, 64888, 4) != 0)
            {
                // aqb is a local of the request; the buffer itself is kept at 64612.
                _MF_MFFH_LINEBUFFER(ref _MF_LCDATA);
                Buffer.BlockCopy(ws, 64888, ws, 64892, 4);
                _MF_PERFORM_802794_843(ref _MF_LCDATA);
            }
            ws[35303] = 0;
            ws[64976] = 0;
            Alphanumeric.CopyBlock(ws, 64888, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(ws, 64892, _MF_LITBLOCK, 0, 4);
        }

        // After 90: the high-water mark of the file (64696) follows the end of the data (64680).
        [SpecialName]
        private void _MF_PERFORM_802794_261(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (Comp5.Load64bitU(ws, 64680, 8) > Comp5.Load64bitU(ws, 64696, 8))
            {
                Buffer.BlockCopy(ws, 64680, ws, 64696, 8);
            }
        }

        // Gives up the transaction locks that this file holds (7 and 128 run it while 30036,
        // set by 115, is not zero).
        [SpecialName]
        private void _MF_PERFORM_802794_264(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(ws, 30036, _MF_LITBLOCK, 0, 4);
        }

        // Record locking is on (64971 = 1) and no file holds the request's locks yet (30036 is
        // zero): this file takes them (115). 37087 stays clear, so the caller's loop ends.
        [SpecialName]
        private void _MF_PERFORM_802794_278(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            ws[37087] = 0;
            _MF_PERFORM_802794_115(ref _MF_LCDATA);
        }

        // Locks kept for a transaction (64555 >= 2): 30036 records the file that holds them
        // (263 compares it with the current handle 64816 and releases them when they differ).
        [SpecialName]
        private void _MF_PERFORM_802794_115(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            Buffer.BlockCopy(ws, 64816, ws, 30036, 4);
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
        }

        // Diagnostic entry for the error log (64559 on): the area arv is obtained once (36) and
        // the write offset (64312) restarts. If no area can be had, logging is turned off.
        [SpecialName]
        private void _MF_PERFORM_802794_995(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_LCDATA.arv == null)
            {
                // 36 uses 35396 and 35432, which belong to the step that is being reported.
                byte[] keep = new byte[2 + 4 + 8];
                Buffer.BlockCopy(ws, 35296, keep, 0, 2);
                Buffer.BlockCopy(ws, 35396, keep, 2, 4);
                Buffer.BlockCopy(ws, 35432, keep, 6, 8);
                Comp5.Store32bit(4096, ws, 35396);
                _MF_PERFORM_802794_36(ref _MF_LCDATA);
                if (ws[35296] == 48)
                {
                    Reference area = Reference.GetReference((long)Comp5.Load64bitU(ws, 35432, 8), 0, this);
                    _MF_LCDATA.arv = area.Bytes;
                    _MF_LCDATA.arw = area.Index;
                }
                else
                {
                    ws[64559] = 0;
                }
                Buffer.BlockCopy(keep, 0, ws, 35296, 2);
                Buffer.BlockCopy(keep, 2, ws, 35396, 4);
                Buffer.BlockCopy(keep, 6, ws, 35432, 8);
                if (_MF_LCDATA.arv == null)
                {
                    return;
                }
            }
            Comp5.Store32bit(0, ws, 64312);
            _MF_LCDATA.arv[_MF_LCDATA.arw] = ws[64362];
            Comp5.Store32bit(1, ws, 64312);
        }

        // Ends the diagnostic entry: the bytes gathered in arv go to the trace (863) and the
        // offset is reset.
        [SpecialName]
        private void _MF_PERFORM_802794_996(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (_MF_LCDATA.arv != null && Comp5.Load32bitU(ws, 64312, 4) != 0)
            {
                Comp5.Store32bit(1, ws, 65184);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.arv, _MF_LCDATA.arw, 0, this), ws, 65824);
                Buffer.BlockCopy(ws, 64312, ws, 65708, 4);
                Comp5.Store32bit(1, ws, 65764);
                _MF_PERFORM_802794_863(ref _MF_LCDATA);
            }
            Comp5.Store32bit(0, ws, 64312);
        }
    }
}
