/*
 * Builds a 21-byte element record from instance fields and working storage, writes it with
 * CBL_WRITE_VFILE, and then updates a slot in a 24-byte-entry table in the external area.
 * _MF_PERFORM_169_9 drives the sequence: it runs _MF_PERFORM_169_13, bumps one of two counters,
 * loads a table entry into vr after _MF_PERFORM_169_11, and calls _MF_PERFORM_169_14. That method
 * builds the record at working-storage offset 1464, can trace it before and after the write, and
 * overwrites the status at _MF_LINK_FC when the write returns nonzero. After each
 * _MF_PERFORM_169_11 to _MF_PERFORM_169_14 call, the status is compared with the two-byte literal
 * at _MF_LITBLOCK offset 1260, and the work stops when it differs.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

public partial class CEEGTST : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Writes one record only when _MF_PERFORM_169_12 leaves the status equal to the literal at
    /// 1260; otherwise it returns without touching the record, the file or the status.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Only the array reference is copied, so every write below goes into the shared working
        // storage that the other perform methods read.
        byte[]  _MF_LOCAL_WSBLOCK = _MF_WSBLOCK;
        
        _MF_PERFORM_169_12(ref _MF_LCDATA);
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1260, 2) != 0) {
            
        }
        else {
            // vv takes vy here, and _MF_PERFORM_169_9 later stores vv back into the table entry
            // after a clean write.
            this.vv = this.vy;
            
            // Record layout at 1464 to 1484: vr (4 bytes, Comp5), vn (1 byte), vs (4 bytes
            // big-endian), the value from 1432 (4 bytes), raw bytes from 1440 (4 bytes) and vw (4
            // bytes, Comp5), which fills all 21 bytes.
            Alphanumeric.InitBlock(_MF_LOCAL_WSBLOCK, 1464, (byte)0, 21);
            
            Comp5.Store32bit((int)(this.vr), _MF_LOCAL_WSBLOCK, 1464);
            _MF_LOCAL_WSBLOCK[1468] = this.vn;
            // vs is stored big-endian byte by byte, not through Comp5; for example vs = 0x01020304
            // gives bytes 01 02 03 04 at 1469 to 1472.
            _MF_LOCAL_WSBLOCK[1469] = (byte)((this.vs >> 24) & 255);
            _MF_LOCAL_WSBLOCK[1470] = (byte)((this.vs >> 16) & 255);
            _MF_LOCAL_WSBLOCK[1471] = (byte)((this.vs >> 8) & 255);
            _MF_LOCAL_WSBLOCK[1472] = (byte)((this.vs >> 0) & 255);
            Comp5.Store32bit((int)(this.vw), _MF_LOCAL_WSBLOCK, 1481);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1432, 4)), _MF_LOCAL_WSBLOCK, 1473);
            // These four bytes are copied unchanged, with no numeric conversion, unlike the Comp5
            // store just above.
            System.Buffer.BlockCopy(_MF_LOCAL_WSBLOCK, 1440, _MF_LOCAL_WSBLOCK, 1477, 4);
            
            this.wa = this.vy;
            // 21 is the length of the record at 1464, the same length given to the Reference in
            // the write call.
            this.wb = 21;
            
            // Tracing runs only when bit 128 or bit 2048 of the word at 332 is set and the word at
            // 328 is zero; the load is unsigned, so "0 >=" can only match zero.
            if (((128 & Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 332, 4)) != 0) || ((2048 & Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 332, 4)) != 0)) {
                if (0 >= Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 328, 4)) {
                    this.wm = 0;
                    this.wl = 32;
                    
                    // The 1000-byte message buffer is filled with byte 64 first, so any byte not
                    // overwritten below keeps that fill value.
                    Alphanumeric.InitBlock(_MF_LOCAL_WSBLOCK, 1672, (byte)64, 1000);
                    // The two-byte handle at offset 790 is cut to four digits for its field; for
                    // example 12345 % 10000 gives 2345.
                    Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_LOCAL_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)this.wa % 1000000000, _MF_LOCAL_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)this.wb % 1000000000, _MF_LOCAL_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1464, 4) % 1000000000, _MF_LOCAL_WSBLOCK, 1014, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE(_MF_LOCAL_WSBLOCK[1468] % 100, _MF_LOCAL_WSBLOCK, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
                    // Rebuilds vs from its big-endian bytes; the modulo keeps the low nine decimal
                    // digits, so 1234567890 becomes 234567890.
                    Edited.Store32bitNumericEditedE(((((((_MF_LOCAL_WSBLOCK[1469] << 8) + _MF_LOCAL_WSBLOCK[1470]) << 8) + _MF_LOCAL_WSBLOCK[1471]) << 8) + _MF_LOCAL_WSBLOCK[1472]) % 1000000000, _MF_LOCAL_WSBLOCK, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1481, 4) % 1000000000, _MF_LOCAL_WSBLOCK, 1032, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    
                    // The value from 1473 is placed at 2772 before _MF_PERFORM_169_3 runs, and the
                    // text at 2672 is read after that call.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1473, 4)), _MF_LOCAL_WSBLOCK, 2772);
                    _MF_PERFORM_169_3(ref _MF_LCDATA);
                    
                    Edited.Store32bitNumericEditedE(((((((_MF_LOCAL_WSBLOCK[1477] << 8) + _MF_LOCAL_WSBLOCK[1478]) << 8) + _MF_LOCAL_WSBLOCK[1479]) << 8) + _MF_LOCAL_WSBLOCK[1480]) % 1000000000, _MF_LOCAL_WSBLOCK, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    
                    // The trace line is built by placing literal fragments and the edited fields
                    // side by side at fixed offsets from 1672.
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1672, _MF_LITBLOCK, 1329, 24);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1696, _MF_LITBLOCK, 918, 8);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1704, _MF_LOCAL_WSBLOCK, 1050, 4);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1708, _MF_LITBLOCK, 856, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1717, _MF_LOCAL_WSBLOCK, 996, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1726, _MF_LITBLOCK, 865, 6);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1732, _MF_LOCAL_WSBLOCK, 1005, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1741, _MF_LITBLOCK, 926, 14);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1755, _MF_LOCAL_WSBLOCK, 1014, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1764, _MF_LITBLOCK, 940, 7);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1771, _MF_LOCAL_WSBLOCK, 992, 2);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1773, _MF_LITBLOCK, 947, 7);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1780, _MF_LOCAL_WSBLOCK, 1023, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1789, _MF_LITBLOCK, 954, 12);
                    int add;
                    // Finds the length of the text at 2672 by stopping at the first byte 64,
                    // capped at 100; if that byte is at 2672 + 7, add is 7 and tail becomes 1808.
                    for(add=0; ((!(64 == _MF_LOCAL_WSBLOCK[2672 + add])) && (!(100 <= add))); add = add + 1);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1801, _MF_LOCAL_WSBLOCK, 2672, add);
                    // Every later fragment moves right by add, so the line stays contiguous
                    // whatever the length of the text.
                    int tail = 1801 + add;
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail, _MF_LITBLOCK, 966, 10);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail + 10, _MF_LOCAL_WSBLOCK, 1041, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail + 19, _MF_LITBLOCK, 976, 8);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail + 27, _MF_LOCAL_WSBLOCK, 1032, 9);
                    
                    _MF_PERFORM_169_4(ref _MF_LCDATA);
                }
            }
            // The handle at offset 790 is passed again, and the return code is kept in vp for the
            // second trace and the status check.
            this.vp = (uint)(HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2), this.wa, this.wb, new Reference(_MF_LOCAL_WSBLOCK, 1464, 21, -1207959552)));
            
            // Same trace condition as before the write; this line also carries the return code, so
            // every fragment after the header starts 24 bytes further right than in the first
            // trace.
            if (((128 & Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 332, 4)) != 0) || ((2048 & Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 332, 4)) != 0)) {
                if (0 >= Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 328, 4)) {
                    this.wm = 0;
                    this.wl = 32;
                    
                    Alphanumeric.InitBlock(_MF_LOCAL_WSBLOCK, 1672, (byte)64, 1000);
                    // The return code is formatted at 1058, and 10 bytes from there are copied
                    // into the line below.
                    Display.Store32bitLSE((int)this.vp % 1000000000, _MF_LOCAL_WSBLOCK, 1058, 9);
                    Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 790, 2) % 10000, _MF_LOCAL_WSBLOCK, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)this.wa % 1000000000, _MF_LOCAL_WSBLOCK, 996, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)this.wb % 1000000000, _MF_LOCAL_WSBLOCK, 1005, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1464, 4) % 1000000000, _MF_LOCAL_WSBLOCK, 1014, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE(_MF_LOCAL_WSBLOCK[1468] % 100, _MF_LOCAL_WSBLOCK, 992, 2, _MF_LITBLOCK, 877, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE(((((((_MF_LOCAL_WSBLOCK[1469] << 8) + _MF_LOCAL_WSBLOCK[1470]) << 8) + _MF_LOCAL_WSBLOCK[1471]) << 8) + _MF_LOCAL_WSBLOCK[1472]) % 1000000000, _MF_LOCAL_WSBLOCK, 1023, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    Edited.Store32bitNumericEditedE((int)Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1481, 4) % 1000000000, _MF_LOCAL_WSBLOCK, 1032, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LOCAL_WSBLOCK, 1473, 4)), _MF_LOCAL_WSBLOCK, 2772);
                    _MF_PERFORM_169_3(ref _MF_LCDATA);
                    
                    Edited.Store32bitNumericEditedE(((((((_MF_LOCAL_WSBLOCK[1477] << 8) + _MF_LOCAL_WSBLOCK[1478]) << 8) + _MF_LOCAL_WSBLOCK[1479]) << 8) + _MF_LOCAL_WSBLOCK[1480]) % 1000000000, _MF_LOCAL_WSBLOCK, 1041, 9, _MF_LITBLOCK, 87, 2, _MF_LITBLOCK, 89);
                    
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1672, _MF_LITBLOCK, 1353, 24);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1696, _MF_LITBLOCK, 1141, 13);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1709, _MF_LOCAL_WSBLOCK, 1058, 10);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1719, _MF_LITBLOCK, 1377, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1728, _MF_LOCAL_WSBLOCK, 1050, 4);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1732, _MF_LITBLOCK, 856, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1741, _MF_LOCAL_WSBLOCK, 996, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1750, _MF_LITBLOCK, 865, 6);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1756, _MF_LOCAL_WSBLOCK, 1005, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1765, _MF_LITBLOCK, 926, 14);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1779, _MF_LOCAL_WSBLOCK, 1014, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1788, _MF_LITBLOCK, 940, 7);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1795, _MF_LOCAL_WSBLOCK, 992, 2);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1797, _MF_LITBLOCK, 947, 7);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1804, _MF_LOCAL_WSBLOCK, 1023, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1813, _MF_LITBLOCK, 954, 12);
                    int add;
                    for(add=0; ((!(64 == _MF_LOCAL_WSBLOCK[2672 + add])) && (!(100 <= add))); add = add + 1);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, 1825, _MF_LOCAL_WSBLOCK, 2672, add);
                    int tail = 1825 + add;
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail, _MF_LITBLOCK, 966, 10);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail + 10, _MF_LOCAL_WSBLOCK, 1041, 9);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail + 19, _MF_LITBLOCK, 976, 8);
                    Alphanumeric.CopyBlock(_MF_LOCAL_WSBLOCK, tail + 27, _MF_LOCAL_WSBLOCK, 1032, 9);
                    
                    _MF_PERFORM_169_4(ref _MF_LCDATA);
                }
            }
            // A nonzero return code overwrites bytes 0 to 7 of the status area from literals and
            // byte 97; callers compare that area with the literal at 1260 and stop when it
            // differs.
            if (0 != this.vp) {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1386, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 1388, 2);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 1257, _MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
            }
        }
    }

    /// <summary>
    /// Runs the update for one element: it checks the status, counts the call, reads the current
    /// table entry, writes the record, and on success stores vv back into the entry before
    /// _MF_PERFORM_169_8.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        _MF_PERFORM_169_13(ref _MF_LCDATA);
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1260, 2) != 0) {
            
        }
        else {
            // Picks which counter to bump by comparing the four bytes at heapId with the literal
            // at 1208.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapId, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 1208, 4) == 0) {
                // The counter at 746 is a four-byte big-endian value assembled byte by byte; for
                // example 00 00 00 FF becomes 00 00 01 00 after the increment.
                int counterOffset = _MF_LCDATA.leExternalOffset + 746;
                int counter = _MF_LCDATA.leExternal[counterOffset];
                counter = (counter << 8) + _MF_LCDATA.leExternal[counterOffset + 1];
                counter = (counter << 8) + _MF_LCDATA.leExternal[counterOffset + 2];
                counter = (counter << 8) + _MF_LCDATA.leExternal[counterOffset + 3];
                counter = counter + 1;
                _MF_LCDATA.leExternal[counterOffset] = (byte)(counter >> 24);
                _MF_LCDATA.leExternal[counterOffset + 1] = (byte)(counter >> 16);
                _MF_LCDATA.leExternal[counterOffset + 2] = (byte)(counter >> 8);
                _MF_LCDATA.leExternal[counterOffset + 3] = (byte)counter;
            }
            else {
                // Same increment, applied to the counter at 778 when heapId does not match.
                int counterOffset = _MF_LCDATA.leExternalOffset + 778;
                int counter = _MF_LCDATA.leExternal[counterOffset];
                counter = (counter << 8) + _MF_LCDATA.leExternal[counterOffset + 1];
                counter = (counter << 8) + _MF_LCDATA.leExternal[counterOffset + 2];
                counter = (counter << 8) + _MF_LCDATA.leExternal[counterOffset + 3];
                counter = counter + 1;
                _MF_LCDATA.leExternal[counterOffset] = (byte)(counter >> 24);
                _MF_LCDATA.leExternal[counterOffset + 1] = (byte)(counter >> 16);
                _MF_LCDATA.leExternal[counterOffset + 2] = (byte)(counter >> 8);
                _MF_LCDATA.leExternal[counterOffset + 3] = (byte)counter;
            }
            
            // vr, vs and vt are set before _MF_PERFORM_169_11 so that call starts from known
            // values.
            this.vr = 0;
            
            this.vs = this.vo;
            this.vt = 0;
            
            _MF_PERFORM_169_11(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1260, 2) != 0) {
                return;
            }
            
            this.vr = this.vu;
            
            // The two-byte index at 813 is one-based; a value of 3 gives entry 2 at offset 835 +
            // 48 = 883, while 0 or any value above 999 throws.
            int entry = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
            if (entry >= 999 || entry < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            // The first four bytes of the selected entry go into vr, which _MF_PERFORM_169_14
            // places at the start of the record.
            this.vr = Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 835 + entry * 24, 4);
            this.vt = 0;
            
            // vw and vs feed the record fields at 1481 and 1469.
            this.vw = this.vu;
            
            this.vs = this.vo;
            
            // If the write returns nonzero, the status no longer matches and the return below
            // skips the table update and _MF_PERFORM_169_8.
            _MF_PERFORM_169_14(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1260, 2) != 0) {
                return;
            }
            
            // The index is read and bounds-checked again before the store, with the same 1 to 999
            // limit.
            entry = (int)Comp5.Load32bitU(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 813, 2) - 1;
            if (entry >= 999 || entry < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            // Replaces the entry's first four bytes, which were read into vr above, with vv, which
            // _MF_PERFORM_169_14 set from vy.
            Comp5.Store32bit((int)(this.vv), _MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 835 + entry * 24);
            
            _MF_PERFORM_169_8(ref _MF_LCDATA);
        }
    }
}
