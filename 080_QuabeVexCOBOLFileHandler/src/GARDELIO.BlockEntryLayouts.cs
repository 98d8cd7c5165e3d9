/*
 * Walks a chain of file blocks, parses the records in them, and writes each record's entries back
 * out as fixed 10-byte entries behind a 14-byte header. The code also opens, reads and closes the
 * file and reports read errors. All methods share state through the byte block _MFWS and the
 * fields vi to vq. _243 classifies the header block, sets the format code at 37441/64979 and
 * resolves the output buffer. It then runs the chain walk in _248, which follows the next-block
 * pointer vj until that pointer is zero. The 32-bit value at 64912 selects the record layout: 4
 * selects the short forms (7-byte header, 5-byte entry), and any other value selects the long
 * forms (24-byte header, 8-byte entry).
 */
namespace QuabeVex.COBOL.FileHandler {
    using System;
    using QuabeVex.COBOL.Program;


    public partial class GARDELIO : IObjectControl {

        /// <summary>
        /// Appends the 10 bytes staged at 40494–40503 to apn at apo plus the running offset in
        /// 35492, then advances that offset by 10. The "+ 1) - 1" pair cancels. Example: an offset
        /// of 62 writes bytes 62–71 and leaves 72.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_250(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 40494, _MF_LCDATA.apn, _MF_LCDATA.apo + (((int)(Comp5.Load32bitU(_MFWS, 35492, 4)) + 1) - 1), 10);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 35492, 4)) + 10), _MFWS, 35492);
            {
                // The entry count is a 16-bit big-endian value whose high byte is at 40478, so
                // 0x00FF plus one writes 0x01 there and 0x00 at 40479.
                int _MFTMPBIN = ((((_MFWS[40478]) << 8) + _MFWS[40479]) + 1);
                _MFWS[40479] = (byte)(_MFTMPBIN);
                _MFWS[40478] = (byte)(_MFTMPBIN >> 8);
            }
        }

        /// <summary>
        /// Reads one entry at offset vk of the block buffer art and unpacks it into 40416, 40420,
        /// 40424 and 40425. It then advances vk by the entry size, so repeated calls walk the
        /// entries in order.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_254(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            if ((Comp5.Load32bitU(_MFWS, 64912, 4) == 4u))
            {
                // Short form: bytes 0–1 go big-endian to 40416, bytes 2–3 to 40420 and byte 4 to
                // 40425, while 40424 is zeroed.
                System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (((int)(((ulong)(this.vk) + 1UL) - 1UL))), _MFWS, 40456, 5);
                Comp5.Store32bit(((((_MFWS[40456]) << 8) + _MFWS[40457])), _MFWS, 40416);
                // A length of 32768 or above carries the high bit as a flag, so the bit is stripped
                // and the entry is marked through vq and vp.
                if ((Comp5.Load32bitU(_MFWS, 40416, 4) >= 32768u))
                {
                    // Example: bytes 0x80 0x10 give 32784, which becomes 16.
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 40416, 4)) - 32768), _MFWS, 40416);
                    this.vq = 1;
                    this.vp = 64;
                }
                Comp5.Store32bit((((_MFWS[40458]) << 8) + _MFWS[40459]), _MFWS, 40420);
                _MFWS[40424] = 0;
                _MFWS[40425] = _MFWS[40460];
                // With 64979 at 1, byte 4 is remapped: 1 or 2 become 0, 3 or 4 become 0xE4, and
                // any other value passes through unchanged.
                if ((_MFWS[64979] == 1))
                {
                    switch (_MFWS[40460])
                    {
                        case 1:
                        case 2:
                        _MFWS[40425] = 0;
                        break;
                        case 3:
                        case 4:
                        _MFWS[40425] = 0xE4;
                        break;
                    }
                }
                this.vk = (this.vk + 5u);
            }
            else
            {
                // Long form: bytes 0–1 go to 40416 with no high-bit test, bytes 2–5 as a
                // big-endian 32-bit value to 40420, and bytes 6 and 7 to 40424 and 40425.
                System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (((int)(((ulong)(this.vk) + 1UL) - 1UL))), _MFWS, 40456, 8);
                Comp5.Store32bit(((((_MFWS[40456]) << 8) + _MFWS[40457])), _MFWS, 40416);
                Comp5.Store32bit(((((((_MFWS[40458] << 8) + _MFWS[40459]) << 8) + _MFWS[40460]) << 8) + _MFWS[40461]), _MFWS, 40420);
                _MFWS[40424] = _MFWS[40462];
                _MFWS[40425] = _MFWS[40463];
                this.vk = (this.vk + 8u);
            }
        }

        /// <summary>
        /// Reads a record header at vk: 7 bytes in short form, 24 otherwise. It sets vn, vm, vo and
        /// vp and advances vk past the header. Clearing vq first keeps a flag from the previous
        /// record from carrying over; _254 or the 0x60 test can set it again.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_253(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            _MFWS[64978] = 255;
            this.vq = 0;
            if ((Comp5.Load32bitU(_MFWS, 64912, 4) == 4u))
            {
                System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (((int)(((ulong)(this.vk) + 1UL) - 1UL))), _MFWS, 40432, 7);
                this.vn = ((uint)(_MFWS[40432]) << 8) + _MFWS[40433];
                // Bytes 2–5 are zero-extended into the 64-bit slot 35368, so _205 can act on them
                // before vm is read back from that slot.
                Comp5.Store64bit(((long)(uint)(((((((_MFWS[40434]) << 8) + _MFWS[40435]) << 8) + _MFWS[40436]) << 8) + _MFWS[40437])), _MFWS, 35368);
                if ((_MFWS[64979] < 3))
                {
                    this._MF_PERFORM_802794_205(ref _MF_LCDATA);
                }
                this.vm = Comp5.Load64bitU(_MFWS, 35368, 8);
                this.vo = _MFWS[40438];
                this.vp = 0;
                this.vk = (this.vk + 7u);
            }
            else
            {
                System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (((int)(((ulong)(this.vk) + 1UL) - 1UL))), _MFWS, 40432, 24);
                this.vn = ((uint)(_MFWS[40432]) << 8) + _MFWS[40433];
                {
                    // Builds a 48-bit big-endian value from bytes 16–21: the loop starts from
                    // 40448 and shifts in 40449–40453. Example: 00 00 00 00 01 00 gives 256.
                    long _MFtemp1 = _MFWS[40448];
                    for (int _MFvarindex = 40449; _MFvarindex < 40454; _MFvarindex++)
                    {
                        _MFtemp1 = (_MFtemp1 << 8) + _MFWS[_MFvarindex];
                    }
                    this.vm = (ulong)_MFtemp1;
                }
                this.vo = _MFWS[40454];
                this.vp = _MFWS[40455];
                // Either bit 0x20 or bit 0x40 sets vq. A vp of 0x20 sets it, and 0x80 leaves it at
                // 0.
                if (((0 != (this.vp & 0x60))))
                {
                    this.vq = 1;
                }
                // Bytes 2–3 are kept at 40392 for _248 to copy into the record. The short form
                // leaves 40392 as it was.
                System.Buffer.BlockCopy(_MFWS, 40434, _MFWS, 40392, 2);
                this.vk = (this.vk + 24u);
            }
        }

        /// <summary>
        /// Loads the block at the address in 35320, using the block size at 64784 as the read
        /// length, through _619. It then copies 64912 bytes from offset 64920 of art into 35384
        /// plus 64916 so that _380 (and _205 for formats below 3) yield the next-block address vj
        /// in 35368. vk comes from 64924 and vl from the two bytes just before offset 64920.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_252(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 64784, _MFWS, 35396, 4);
            this._MF_PERFORM_802794_619(ref _MF_LCDATA);
            this.vi = Comp5.Load64bitU(_MFWS, 35320, 8);
            System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (((int)(Comp5.Load32bitU(_MFWS, 64920, 4)) + 1) - 1), _MFWS, 35384 + (((int)(Comp5.Load32bitU(_MFWS, 64916, 4)) + 1) - 1), ((int)(Comp5.Load32bitU(_MFWS, 64912, 4))));
            this._MF_PERFORM_802794_380(ref _MF_LCDATA);
            if ((_MFWS[64979] < 3))
            {
                this._MF_PERFORM_802794_205(ref _MF_LCDATA);
            }
            this.vj = Comp5.Load64bitU(_MFWS, 35368, 8);
            this.vk = Comp5.Load32bitU(_MFWS, 64924, 4);
            // "- 1) - 1" steps back two bytes. Example: an offset of 10 at 64920 reads bytes 8–9.
            System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (((int)(Comp5.Load32bitU(_MFWS, 64920, 4)) - 1) - 1), _MFWS, 35298, 2);
            this.vl = (((uint)(_MFWS[35298]) << 8) + _MFWS[35299]);
            // Same high-bit stripping as in _254: 0x8200 becomes 512.
            if ((this.vl >= 32768u))
            {
                this.vl = (this.vl - 32768u);
            }
            // An end offset beyond the block size is reported through _173 with the code placed at
            // 64348. The status at 35296 is then overwritten, and _248 tests that status before
            // walking the block.
            if ((this.vl > Comp5.Load32bitU(_MFWS, 64784, 4)))
            {
                Alphanumeric.CopyBlock(_MFWS, 64348, _MF_LITBLOCK, 2576, 2);
                this._MF_PERFORM_802794_173(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(_MFWS, 35296, _MF_LITBLOCK, 2881, 2);
            }
        }

        /// <summary>
        /// Starts from the chain address at 35328. Each pass loads a block, converts every record
        /// between vk and vl, then moves to vj. A vj of 0 ends the chain, and a load status other
        /// than 48 stops at once.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_248(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 35328, _MFWS, 35320, 8);
            do
            {
                this._MF_PERFORM_802794_252(ref _MF_LCDATA);
                if ((_MFWS[35296] != 48))
                {
                    break;
                }
                while ((this.vk < this.vl))
                {
                    // Clearing the 16-byte record at 40478 also resets the entry count that _250
                    // increments. 35496 keeps the record's start offset.
                    Alphanumeric.InitBlock(_MFWS, 40478, 0x00, 16);
                    Comp5.Store32bit(((int)(this.vk)), _MFWS, 35496);
                    this._MF_PERFORM_802794_253(ref _MF_LCDATA);
                    {
                        // The low 16 bits of the output offset go big-endian to 40480–40481,
                        // marking where this record's entries begin. Example: 62 is stored as
                        // 0x00, 0x3E.
                        int _MFtemp1 = ((int)(Comp5.Load32bitU(_MFWS, 35492, 4)));
                        _MFWS[40481] = (byte)(_MFtemp1);
                        _MFWS[40480] = (byte)(_MFtemp1 >> 8);
                    }
                    _MFWS[40483] = this.vo;
                    _MFWS[40482] = this.vp;
                    System.Buffer.BlockCopy(_MFWS, 40392, _MFWS, 40484, 2);
                    // For 37441 of 8, 12 or 16, the two bytes from 40392 stay at 40484. Any other
                    // value replaces them with a literal.
                    if ((_MFWS[37441] == 8) || (_MFWS[37441] == 12) || (_MFWS[37441] == 16))
                    {
                        System.Buffer.BlockCopy(_MFWS, 40392, _MFWS, 40484, 2);
                    }
                    else
                    {
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 899, _MFWS, 40484, 2);
                    }
                    // The record ends at start + vn, and the entry loop runs until vk equals that
                    // end exactly. So vn must be the header size plus whole entries. Example: in
                    // short form, vn 22 is a 7-byte header plus three 5-byte entries.
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 35496, 4) + this.vn)), _MFWS, 35496);
                    while ((this.vk != Comp5.Load32bitU(_MFWS, 35496, 4)))
                    {
                        this._MF_PERFORM_802794_254(ref _MF_LCDATA);
                        {
                            // 40416 is laid out big-endian at 40500–40503 and 40420 at
                            // 40496–40499, after the two flag bytes. This forms the 10-byte entry
                            // that _250 copies.
                            int _MFtemp1 = ((int)(Comp5.Load32bitU(_MFWS, 40416, 4)));
                            _MFWS[40503] = (byte)(_MFtemp1);
                            _MFWS[40502] = (byte)(_MFtemp1 >>= 8);
                            _MFWS[40501] = (byte)(_MFtemp1 >>= 8);
                            _MFWS[40500] = (byte)(_MFtemp1 >> 8);
                        }
                        {
                            int _MFtemp1 = ((int)(Comp5.Load32bitU(_MFWS, 40420, 4)));
                            _MFWS[40499] = (byte)(_MFtemp1);
                            _MFWS[40498] = (byte)(_MFtemp1 >>= 8);
                            _MFWS[40497] = (byte)(_MFtemp1 >>= 8);
                            _MFWS[40496] = (byte)(_MFtemp1 >> 8);
                        }
                        _MFWS[40494] = _MFWS[40424];
                        _MFWS[40495] = _MFWS[40425];
                        this._MF_PERFORM_802794_250(ref _MF_LCDATA);
                    }
                    // Short form only: a set vq forces byte 40482 to 64, and 35488 holding 14 adds
                    // 16 (4 << 2). Example: 64 becomes 80, and 0 becomes 16.
                    if ((Comp5.Load32bitU(_MFWS, 64912, 4) == 4u))
                    {
                        if ((0 != this.vq))
                        {
                            _MFWS[40482] = 64;
                        }
                        if ((Comp5.Load32bitU(_MFWS, 35488, 4) == 14u))
                        {
                            _MFWS[40482] = (byte)(_MFWS[40482] + (4 << 2));
                        }
                    }
                    this._MF_PERFORM_802794_251(ref _MF_LCDATA);
                }
                // The vj that _252 saved becomes the next block address, and the loop condition
                // tests it for zero.
                Comp5.Store64bit(((long)(this.vj)), _MFWS, 35320);
            } while ((Comp5.Load64bitU(_MFWS, 35320, 8) != 0ul));
        }

        #region PROCEDURE DIVISION

        /// <summary>
        /// Classifies the header in art against two literal signatures and sets the format code
        /// 37441. While the status stays 48, it prepares the chain start and the output buffer,
        /// then converts with _247 (format 0) or _248. It finishes by writing the 14-byte header
        /// and, for formats above 2, reopening the file. _140, _249, the optional _53 and _140
        /// again run whatever the status.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_243(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            if (((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 696, 2) == 0) &&
                    (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 4, _MF_LITBLOCK, 461, 2) == 0)))
            {
                _MFWS[37441] = 0;
                this._MF_PERFORM_802794_195(ref _MF_LCDATA);
                this._MF_PERFORM_802794_244(ref _MF_LCDATA);
            }
            else
            {
                this._MF_PERFORM_802794_132(ref _MF_LCDATA);
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 2969, 6) == 0))
                {
                    // Multiplying by 128 and keeping one byte moves only bit 0 of byte 7 into bit
                    // 7. Example: 3 gives 384, kept as 128, so format 1; 2 gives 256, kept as 0,
                    // so format 2.
                    _MFWS[35298] = _MF_LCDATA.art[_MF_LCDATA.aru + 7];
                    _MFWS[35298] = (byte)(_MFWS[35298] * 128u);
                    if ((_MFWS[35298] == 0))
                    {
                        _MFWS[37441] = 2;
                    }
                    else
                    {
                        _MFWS[37441] = 1;
                    }
                    this._MF_PERFORM_802794_244(ref _MF_LCDATA);
                }
                else
                {
                    this._MF_PERFORM_802794_245(ref _MF_LCDATA);
                }
            }
            if ((_MFWS[35296] == 48))
            {
                // 64979 carries the format code for the readers: below 3 calls _205, and 1 remaps
                // flags in _254. If it is still 0 after _205, 37441 becomes 2.
                _MFWS[64979] = _MFWS[37441];
                if ((_MFWS[64979] < 3))
                {
                    this._MF_PERFORM_802794_205(ref _MF_LCDATA);
                    if ((_MFWS[64979] == 0))
                    {
                        _MFWS[37441] = 2;
                    }
                }
                // The start address in 35368 becomes both the chain start at 35328, which _248
                // reads, and the current address at 35320.
                System.Buffer.BlockCopy(_MFWS, 35368, _MFWS, 35328, 8);
                System.Buffer.BlockCopy(_MFWS, 35328, _MFWS, 35320, 8);
                Alphanumeric.InitBlock(_MFWS, 40464, 0x00, 14);
                this._MF_PERFORM_802794_246(ref _MF_LCDATA);
                {
                    int _MFtemp1 = ((int)(Comp5.Load32bitU(_MFWS, 35492, 4)));
                    _MFWS[40471] = (byte)(_MFtemp1);
                    _MFWS[40470] = (byte)(_MFtemp1 >> 8);
                }
            }
            if ((_MFWS[35296] == 48))
            {
                // The output target apn/apo is resolved from the 64-bit reference at 37352. _250
                // and the final header copy both write there.
                Reference _MFRef_j = Reference.GetReference(((long)(Comp5.Load64bitU(_MFWS, 37352, 8))), 0, this);
                _MF_LCDATA.apn = _MFRef_j.Bytes;
                _MF_LCDATA.apo = _MFRef_j.Index;
                Comp5.Store32bit(14, _MFWS, 35488);
                // The offset becomes count × 16 + 14 before any entry is appended. Example: 3
                // gives 62.
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 35492, 4)) * 16), _MFWS, 35492);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 35492, 4)) + 14), _MFWS, 35492);
                if ((_MFWS[64979] == 0))
                {
                    this._MF_PERFORM_802794_247(ref _MF_LCDATA);
                }
                else
                {
                    this._MF_PERFORM_802794_248(ref _MF_LCDATA);
                }
            }
            if ((_MFWS[35296] == 48))
            {
                {
                    // The final offset in 35492, which is the total bytes written, goes to
                    // 40464–40465. The 14-byte header is then copied to offset 0 of the output,
                    // ahead of the entries.
                    int _MFtemp1 = ((int)(Comp5.Load32bitU(_MFWS, 35492, 4)));
                    _MFWS[40465] = (byte)(_MFtemp1);
                    _MFWS[40464] = (byte)(_MFtemp1 >> 8);
                }
                _MFWS[40466] = 2;
                System.Buffer.BlockCopy(_MFWS, 40464, _MF_LCDATA.apn, _MF_LCDATA.apo, 14);
                if ((_MFWS[37441] > 2))
                {
                    // The 260-byte area at 37464 is saved into 37732; _49 copies it back the other
                    // way.
                    System.Buffer.BlockCopy(_MFWS, 37464, _MFWS, 37732, 260);
                    if ((_MFWS[35690] == 0))
                    {
                        // A separate index file (49 opened it, 51) is closed before the data
                        // file is opened again: 41 puts the new handle in 64816 (878).
                        if ((_MFWS[65074] == 0))
                        {
                            this._MF_PERFORM_802794_53(ref _MF_LCDATA);
                        }
                        this._MF_PERFORM_802794_41(ref _MF_LCDATA);
                    }
                    Alphanumeric.CopyBlock(_MFWS, 64880, _MF_LITBLOCK, 0, 4);
                    if ((_MFWS[35296] == 48))
                    {
                        this._MF_PERFORM_802794_45(ref _MF_LCDATA);
                        // Byte 41 of the block buffer is kept at 37443.
                        _MFWS[37443] = _MF_LCDATA.art[_MF_LCDATA.aru + 41];
                        if ((_MFWS[35690] == 0))
                        {
                            this._MF_PERFORM_802794_46(ref _MF_LCDATA);
                        }
                    }
                }
            }
            // This and the steps after it run whatever the status is.
            this._MF_PERFORM_802794_140(ref _MF_LCDATA);
            this._MF_PERFORM_802794_249(ref _MF_LCDATA);
            if ((_MFWS[35690] == 0))
            {
                this._MF_PERFORM_802794_53(ref _MF_LCDATA);
            }
            this._MF_PERFORM_802794_140(ref _MF_LCDATA);
        }

        /// <summary>
        /// Runs _40, restores the 260-byte area, then opens the file: _51 when 65074 is 0,
        /// otherwise _41 with the handle taken from 64820. Next it reads the header into a 512-byte
        /// block via _52 and passes it to _243. Each step runs only while the status is 48.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_49(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            this._MF_PERFORM_802794_40(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MFWS, 37732, _MFWS, 37464, 260);
            if ((_MFWS[35296] == 48))
            {
                _MFWS[35755] = 3;
                _MFWS[35753] = 1;
                if ((_MFWS[35690] == 0))
                {
                    if ((_MFWS[65074] == 0))
                    {
                        this._MF_PERFORM_802794_51(ref _MF_LCDATA);
                    }
                    else
                    {
                        this._MF_PERFORM_802794_41(ref _MF_LCDATA);
                        System.Buffer.BlockCopy(_MFWS, 64820, _MFWS, 64816, 4);
                    }
                }
            }
            if ((_MFWS[35296] == 48))
            {
                Comp5.Store32bit(512, _MFWS, 64784);
                this._MF_PERFORM_802794_52(ref _MF_LCDATA);
                if ((_MFWS[35296] == 48))
                {
                    this._MF_PERFORM_802794_243(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Saves 37992 into 38252, then sets the status to one literal. A second literal is set
        /// instead when the 260-byte areas at 37992 and 37732 match byte for byte and 65152 is 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_626(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 37992, _MFWS, 38252, 260);
            Alphanumeric.CopyBlock(_MFWS, 35296, _MF_LITBLOCK, 324, 2);
            if (((Alphanumeric.CompareAlphaToAlpha(_MFWS, 37992, _MFWS, 37732, 260) == 0) &&
                    (_MFWS[65152] == 0)))
            {
                Alphanumeric.CopyBlock(_MFWS, 35296, _MF_LITBLOCK, 580, 2);
            }
        }

        /// <summary>
        /// Only when _626 leaves status 48 does _627 run; its handle is then taken from 35460 into
        /// 64816.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_51(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            this._MF_PERFORM_802794_626(ref _MF_LCDATA);
            if ((_MFWS[35296] == 48))
            {
                this._MF_PERFORM_802794_627(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MFWS, 35460, _MFWS, 64816, 4);
            }
        }

        /// <summary>
        /// 35460 is the shared handle slot. This method fills it from 64816 for _388, _619 fills it
        /// before a read, and _51 reads it back after an open.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_53(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 64816, _MFWS, 35460, 4);
            this._MF_PERFORM_802794_388(ref _MF_LCDATA);
        }

        /// <summary>
        /// Appends the 2-byte code at 64348 to arv at the write position held in 64312, then
        /// advances that position by 2. Example: position 10 writes bytes 10–11 and leaves 12.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_997(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 64348, _MF_LCDATA.arv, _MF_LCDATA.arw + (((int)(Comp5.Load32bitU(_MFWS, 64312, 4)) + 1) - 1), 2);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 64312, 4)) + 2), _MFWS, 64312);
        }

        /// <summary>
        /// Same as _997, but appends the 4 bytes at 64336 and advances the position by 4.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_999(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MFWS, 64336, _MF_LCDATA.arv, _MF_LCDATA.arw + (((int)(Comp5.Load32bitU(_MFWS, 64312, 4)) + 1) - 1), 4);
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MFWS, 64312, 4)) + 4), _MFWS, 64312);
        }

        /// <summary>
        /// Sets 64362 to 27. While 64559 is nonzero, it reports the code at 64348 through _995,
        /// _997 and _996. For a code equal to literal 897 it also runs _998 and appends the 4 bytes
        /// at 64336. 64559 is read again after _995 rather than reused.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_173(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            _MFWS[64362] = 27;
            if ((_MFWS[64559] != 0))
            {
                this._MF_PERFORM_802794_995(ref _MF_LCDATA);
            }
            if ((_MFWS[64559] != 0))
            {
                this._MF_PERFORM_802794_997(ref _MF_LCDATA);
                if ((Alphanumeric.CompareAlphaToAlpha(_MFWS, 64348, _MF_LITBLOCK, 897, 2) == 0))
                {
                    this._MF_PERFORM_802794_998(ref _MF_LCDATA);
                    this._MF_PERFORM_802794_999(ref _MF_LCDATA);
                }
                this._MF_PERFORM_802794_996(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Chooses the read path: with 65074 at 0, it copies address 35320 and length 35396 into
        /// 35312/35392 for _630; otherwise it calls _631. A status equal to literal 1087 with 65152
        /// not 11 is replaced by literal 2881. Before that, if 30036 differs from the literal's
        /// first four bytes, _173 reports code 897 with the address and length.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_616(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            if ((_MFWS[65074] == 0))
            {
                System.Buffer.BlockCopy(_MFWS, 35320, _MFWS, 35312, 8);
                System.Buffer.BlockCopy(_MFWS, 35396, _MFWS, 35392, 4);
                this._MF_PERFORM_802794_630(ref _MF_LCDATA);
            }
            else
            {
                this._MF_PERFORM_802794_631(ref _MF_LCDATA);
            }
            if ((Alphanumeric.CompareAlphaToAlpha(_MFWS, 35296, _MF_LITBLOCK, 1087, 2) == 0) &&
                (_MFWS[65152] != 11))
            {
                if ((Alphanumeric.CompareAlphaToAlpha(_MFWS, 30036, _MF_LITBLOCK, 0, 4) != 0))
                {
                    Alphanumeric.CopyBlock(_MFWS, 64348, _MF_LITBLOCK, 897, 2);
                    {
                        // Writes the 8-byte address big-endian from 64335 down to 64328. Example:
                        // 0x0102 puts 0x01 at 64334, 0x02 at 64335, and zeros below.
                        long _MFtemp1 = ((long)(Comp5.Load64bitU(_MFWS, 35312, 8)));
                        int _MFvarindex = (64328 + 8);
                        while ((_MFvarindex != 64328))
                        {
                            _MFWS[--_MFvarindex] = (byte)(_MFtemp1);
                            _MFtemp1 >>= 8;
                        }
                    }
                    {
                        // The length goes big-endian to 64336–64339, the 4 bytes that _999 appends
                        // when _173 sees code 897.
                        int _MFtemp1 = ((int)(Comp5.Load32bitU(_MFWS, 35392, 4)));
                        _MFWS[64339] = (byte)(_MFtemp1);
                        _MFWS[64338] = (byte)(_MFtemp1 >>= 8);
                        _MFWS[64337] = (byte)(_MFtemp1 >>= 8);
                        _MFWS[64336] = (byte)(_MFtemp1 >> 8);
                    }
                    this._MF_PERFORM_802794_173(ref _MF_LCDATA);
                }
                Alphanumeric.CopyBlock(_MFWS, 35296, _MF_LITBLOCK, 2881, 2);
            }
        }

        /// <summary>
        /// Points the link-buffer fields at art/aru so the read lands in the block buffer, and
        /// loads the handle into 35460. Callers must set the address at 35320 and the length at
        /// 35396 beforehand.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_619(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.art;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.aru;
            System.Buffer.BlockCopy(_MFWS, 64816, _MFWS, 35460, 4);
            this._MF_PERFORM_802794_616(ref _MF_LCDATA);
        }

        /// <summary>
        /// Reads 241 bytes from the address taken from literal 2590 into the block buffer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_52(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MFWS, 35320, _MF_LITBLOCK, 2590, 8);
            Comp5.Store32bit(241, _MFWS, 35396);
            this._MF_PERFORM_802794_619(ref _MF_LCDATA);
        }

        /// <summary>
        /// Opens the file through _51 when 35690 is 0. On any of three literal statuses, it reads
        /// the header and closes the file, then sets 35298 to 1 when the header matches either
        /// signature that _243 tests, and to 0 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_48(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            if ((_MFWS[35690] == 0))
            {
                this._MF_PERFORM_802794_51(ref _MF_LCDATA);
            }
            if (((Alphanumeric.CompareAlphaToAlpha(_MFWS, 35296, _MF_LITBLOCK, 324, 2) == 0) ||
                    ((Alphanumeric.CompareAlphaToAlpha(_MFWS, 35296, _MF_LITBLOCK, 1087, 2) == 0) ||
                    (Alphanumeric.CompareAlphaToAlpha(_MFWS, 35296, _MF_LITBLOCK, 2905, 2) == 0))))
            {
                Comp5.Store32bit(512, _MFWS, 64784);
                // Zeroing all 16384 bytes leaves nothing from an earlier block beyond the 241
                // bytes that _52 reads.
                Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru, 0x00, 16384);
                this._MF_PERFORM_802794_52(ref _MF_LCDATA);
                if ((_MFWS[35690] == 0))
                {
                    this._MF_PERFORM_802794_53(ref _MF_LCDATA);
                }
                _MFWS[35298] = 0;
                _MFWS[64969] = 2;
                this._MF_PERFORM_802794_47(ref _MF_LCDATA);
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 696, 2) == 0) &&
                        (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 4, _MF_LITBLOCK, 461, 2) == 0)) ||
                    (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 2969, 6) == 0))
                {
                    _MFWS[35298] = 1;
                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru, _MF_LITBLOCK, 2969, 6) == 0))
                    {
                        // Bytes 33–36 are big-endian. Example: 00 00 02 00 gives 512 at 64712.
                        Comp5.Store32bit(((((((_MF_LCDATA.art[_MF_LCDATA.aru + 33] << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 34]) << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 35]) << 8) + _MF_LCDATA.art[_MF_LCDATA.aru + 36]), _MFWS, 64712);
                        Comp5.Store32bit(1, _MFWS, 64716);
                    }
                }
                else
                {
                    _MFWS[35298] = 0;
                }
            }
        }

        /// <summary>
        /// Sets 35298 to 1 when byte 0 has both bits of 0x30, bytes 36–37 match literal 291, and
        /// byte 39 is 1, 2 or 3; otherwise it sets 0. Example: byte 0 of 0x31 passes the bit test,
        /// while 0x21 fails it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_47(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            var _MFWS = _MF_WSBLOCK;
            if ((((_MF_LCDATA.art[_MF_LCDATA.aru] & 0x30) == 0x30) &&
                    (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.art, _MF_LCDATA.aru + 36, _MF_LITBLOCK, 291, 2) == 0)))
            {
                if (((_MF_LCDATA.art[_MF_LCDATA.aru + 39] == 2) &&
                        (_MF_LCDATA.art[_MF_LCDATA.aru + 42] != 0)) ||
                        (_MF_LCDATA.art[_MF_LCDATA.aru + 39] > 0 && _MF_LCDATA.art[_MF_LCDATA.aru + 39] < 4))
                {
                    _MFWS[35298] = 1;
                }
                else
                {
                    _MFWS[35298] = 0;
                }
            }
            else
            {
                _MFWS[35298] = 0;
            }
        }
        #endregion PROCEDURE DIVISION
    }
}
