/*
 * Works on one shared working-storage byte array at fixed offsets, plus the record buffers held in
 * _MF_LCDATA, to build, compare and print keys. Multi-byte numbers are read big-endian by shifting
 * bytes together. A recurring step puts a 64-bit value at offset 4912 and a two-byte literal code
 * at 2898, then calls _MF_PERFORM_346_73. Keys are assembled at offset 10008 from segment entries,
 * with their running length at 440, and two 100-slot tables at 520 and 1320 record differing key
 * slices. A true result from a boolean routine means the caller should stop and return true at
 * once.
 */
using System;

using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security.AccessControl;

using QuabeVex.COBOL.Info;

using QuabeVex.COBOL.Program;



namespace QuabeVex.COBOL.FileHandler {
public partial class rbldsub : IObjectControl {

/// <summary>
/// Builds an Int64 from bytes bbt+128..135 of bbs, most significant byte first, and stores it at
/// 4912. It then passes it to _MF_PERFORM_346_73 with the code from literal offset 335, the same
/// code _MF_PERFORM_346_106 uses in its second scan.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_95(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Comp5.Store64bit(((((((((((((((((Int64)_MF_LCDATA.bbs[_MF_LCDATA.bbt+128]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+129]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+130]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+131]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+132]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+133]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+134]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+135]), _MF_WS,4912);
    Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 335, 2);
    _MF_PERFORM_346_73(ref _MF_LCDATA);
}

/// <summary>
/// Builds an 8-byte image from a literal template with part of the assembled key laid over it, then
/// passes that image as one Int64 to _MF_PERFORM_346_73.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_94(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Alphanumeric.CopyBlock(_MF_WS, 4920, _MF_LITBLOCK, 15, 8);
    // Copies the key slice at 10008+[440] into the template at position [22308], length [22312].
    // Offset 440 must already hold the key position this slice is read from.
    Buffer.BlockCopy(_MF_WS, 10008+((int)Comp5.Load32bitU(_MF_WS,440,4)), _MF_WS, 4920+((int)Comp5.Load32bitU(_MF_WS,22308,4)), (int)Comp5.Load32bitU(_MF_WS,22312,4));
    Comp5.Store64bit(((((((((((((((((Int64)_MF_WS[4920]) << 8) + _MF_WS[4921]) << 8) + _MF_WS[4922]) << 8) + _MF_WS[4923]) << 8) + _MF_WS[4924]) << 8) + _MF_WS[4925]) << 8) + _MF_WS[4926]) << 8) + _MF_WS[4927]), _MF_WS,4912);
    Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 337, 2);
    _MF_PERFORM_346_73(ref _MF_LCDATA);
}

/// <summary>
/// Checks whether a stretch of the assembled key consists of one repeated byte. On the first such
/// finding, it records that byte and runs the follow-up calls. Byte 4949 starts at 1 and is cleared
/// on the first mismatch.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_93(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    _MF_WSBLOCK[4949] = 0x01;
    azr = (byte)0x00;
    // Bit value 2 of byte 2572 marks that a byte was already recorded at 2574. In that case that
    // byte is compared and azr is set to 1, which blocks the follow-up below; otherwise the key's
    // first byte is compared.
    if((_MF_WS[2572] & 2) != 0) {
        Buffer.BlockCopy(_MF_WS, 2574, _MF_WS, 4950, 1);
        azr = (byte)0x01;
    }
    else {
        Buffer.BlockCopy(_MF_WS, 10008, _MF_WS, 4950, 1);
    }
    if(((ulong)0xFF).CompareTo((ulong)(ulong)azr) != 0) {
        Alphanumeric.CopyBlock(_MF_WS, 4936, _MF_LITBLOCK, 31, 4);
        // Walks the index at 4936 from its literal start until it equals [444]. If the start
        // already equals [444], no byte is checked and 4949 stays 1.
        while (Comp5.Load32bitU(_MF_WS,4936,4) != Comp5.Load32bitU(_MF_WS,444,4))
        {
            if(_MF_WS[10008+((int)Comp5.Load32bitU(_MF_WS,4936,4))] != _MF_WSBLOCK[4950]) {
                _MF_WS[4949] = (byte)0x00;
                break;
            }
            Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_WS,4936,4))) + 1), _MF_WS,4936);
        }
    }
    // Both blocks test the same condition, and the first does not change azr. They therefore run
    // together, only when no byte was recorded yet and every checked byte matched.
    if(azr == 0x00 && ((ulong)0x01).CompareTo((ulong)(ulong)_MF_WSBLOCK[4949]) == 0) {
        _MF_WS[2572] = (byte)(((int)_MF_WS[2572]) | 2);
        _MF_WS[2574] = _MF_WSBLOCK[10008];
    }
    if(azr == 0x00 && ((ulong)0x01).CompareTo((ulong)(ulong)_MF_WSBLOCK[4949]) == 0) {
        _MF_WS[5360] = _MF_WSBLOCK[4950];
        azr = (byte)0x01;
        Buffer.BlockCopy(_MF_LITBLOCK, 94,_MF_WS,4885,5);
        _MF_WS[466] = _MF_WSBLOCK[5360];
        Comp5.Store64bit((Int64)((int)_MF_WS[466]), _MF_WS,4912);
        _MF_PERFORM_346_97(ref _MF_LCDATA);
        Comp5.Store64bit((Int64)((IntPtr)(Reference.GetPointer64(_MF_WS, 4800+ ( 14), 0, this))), _MF_WS,2914);
        _MF_PERFORM_346_20(ref _MF_LCDATA);
        Alphanumeric.CopyBlock(_MF_WS, 2912, _MF_LITBLOCK, 291, 2);
        Alphanumeric.CopyBlock(_MF_WS, 2904, _MF_LITBLOCK, 291, 2);
        Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 339, 2);
        _MF_PERFORM_346_53(ref _MF_LCDATA);
        _MF_WS[492] = 0x00;
    }
}

/// <summary>
/// Concatenates the key segments into the buffer at 10008, starting at the literal start value at
/// [440]. Each 10-byte entry read from bci holds a big-endian source offset in bytes 2..5 and a
/// length in bytes 6..9.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_104(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Alphanumeric.CopyBlock(_MF_WS, 440, _MF_LITBLOCK, 31, 4);
    Comp5.Store32bit((((((int)_MF_WS[2570])) << 8) + _MF_WS[2571]), _MF_WS,408);
    // The entry count and the first entry's offset are each 16-bit big-endian values from bytes
    // 2568..2571. A count of zero leaves the buffer unchanged.
    uint count = (((uint)_MF_WSBLOCK[2568]) << 8) + _MF_WSBLOCK[2569];
    while (count != 0)
    {
        Buffer.BlockCopy(_MF_LCDATA.bci, _MF_LCDATA.bcj+((int)Comp5.Load32bitU(_MF_WS,408,4)), _MF_WS, 2584, 10);
        Buffer.BlockCopy(_MF_LCDATA.bck, _MF_LCDATA.bcl+((((((((int)_MF_WS[2586]) << 8) + _MF_WS[2587]) << 8) + _MF_WS[2588]) << 8) + _MF_WS[2589]), _MF_WS, 10008+((int)Comp5.Load32bitU(_MF_WS,440,4)), ((((((((int)_MF_WS[2590]) << 8) + _MF_WS[2591]) << 8) + _MF_WS[2592]) << 8) + _MF_WS[2593]));
        // Advances the end position by the segment length. For example, segments of 4 and 6 bytes
        // move [440] 10 past its start.
        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS,440,4) + ((((((((int)_MF_WS[2590]) << 8) + _MF_WS[2591]) << 8) + _MF_WS[2592]) << 8) + _MF_WS[2593]), _MF_WS,440);
        Comp5.Store32bit((int)((int)Comp5.Load32bitU(_MF_WS,408,4))+( 10), _MF_WS,408);
        count--;
    }
}

/// <summary>
/// Runs _MF_PERFORM_346_81 and returns true only when it does. Otherwise, it either rebuilds the
/// key or invalidates it, and returns false.
/// </summary>
[SpecialName]
private bool _MF_PERFORM_346_89(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Buffer.BlockCopy(_MF_LITBLOCK, 309,_MF_WS,2612,2);
    if(!(_MF_PERFORM_346_81(ref _MF_LCDATA))) {
        // Rebuilding happens only when byte 2128 is 0x30, which is the ASCII digit zero.
        if(_MF_WSBLOCK[2128] == 0x30) {
            _MF_PERFORM_346_71(ref _MF_LCDATA);
            _MF_PERFORM_346_104(ref _MF_LCDATA);
        }
        else {
            // Otherwise the first [440] key bytes are set to 0xFF, and the byte counter at 467 is
            // raised by 1.
            Alphanumeric.InitBlock(((byte[])(_MF_WS)), 0 + (10008), 0xFF, (int)((Int64)Comp5.Load32bitU(_MF_WS,440,4)));
            _MF_WSBLOCK[467] = (byte)((((ulong)_MF_WSBLOCK[467])) + 1);
        }
        return false;
    }
    return true;
}

/// <summary>
/// Walks the same 10-byte entries as _MF_PERFORM_346_104 but copies nothing. It only sums their
/// length fields into [424].
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_86(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Comp5.Store32bit((((((int)_MF_WS[2570])) << 8) + _MF_WS[2571]), _MF_WS,408);
    Alphanumeric.CopyBlock(_MF_WS, 424, _MF_LITBLOCK, 31, 4);
    uint count = (((uint)_MF_WSBLOCK[2568]) << 8) + _MF_WSBLOCK[2569];
    while (count != 0)
    {
        Buffer.BlockCopy(_MF_LCDATA.bci, _MF_LCDATA.bcj+((int)Comp5.Load32bitU(_MF_WS,408,4)), _MF_WS, 2584, 10);
        Comp5.Store32bit((int)((int)Comp5.Load32bitU(_MF_WS,408,4))+( 10), _MF_WS,408);
        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS,424,4) + ((((((((int)_MF_WS[2590]) << 8) + _MF_WS[2591]) << 8) + _MF_WS[2592]) << 8) + _MF_WS[2593]), _MF_WS,424);
        count--;
    }
}

/// <summary>
/// Writes [404] modulo 1000 as a 3-character edited field at 4576, so 12345 becomes 345. A pointer
/// to that field goes to 2914 before _MF_PERFORM_346_63 is called.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_85(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Edited.Store32bitNumericEdited((((int)Comp5.Load32bitU(_MF_WS,404,4)) % 1000), ((byte[])(_MF_WS)), 4576, 3, _MF_LITBLOCK, 125, 2, _MF_LITBLOCK, 58);
    Comp5.Store64bit((Int64)((IntPtr)(Reference.GetPointer64(_MF_WS, 4576+ ( 0), 0, this))), _MF_WS,2914);
    Alphanumeric.CopyBlock(_MF_WS, 2912, _MF_LITBLOCK, 291, 2);
    _MF_PERFORM_346_63(ref _MF_LCDATA);
}

/// <summary>
/// With byte 489 zero, it reports [404] only when it differs from the value last saved at 436.
/// Otherwise it prints the whole assembled key in 8-byte chunks, in lines of at most 280 bytes
/// built at 2968.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_92(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    if(_MF_WSBLOCK[489] == 0) {
        if(!(((ulong)Comp5.Load32bitU(_MF_WS,404,4)).CompareTo((ulong)Comp5.Load32bitU(_MF_WS,436,4)) == 0)) {
            Buffer.BlockCopy(_MF_WS, 404, _MF_WS, 436, 4);
            Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 341, 2);
            _MF_PERFORM_346_85(ref _MF_LCDATA);
        }
    }
    else {
        _MF_PERFORM_346_20(ref _MF_LCDATA);
        azi = (byte)0x02;
        azj = (byte)0x00;
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 343, _MF_WS, 2968, 1, 280);
        Comp5.Store32bit((int)( 1), _MF_WS,392);
        // [392] is the 1-based key position of the current chunk. The loop runs while it does not
        // exceed the key length [440].
        while (!((ulong)Comp5.Load32bitU(_MF_WS,392,4) > (ulong)Comp5.Load32bitU(_MF_WS,440,4)))
        {
            Alphanumeric.InitBlock(((byte[])(_MF_WS)), 0 + (4920), 0x00, 8);
            {
                Int64 _MF_IDX_0 = ((Int64)Comp5.Load32bitU(_MF_WS,392,4)) + 8 - 1;
                Int64 _MF_IDX_1 = ((Int64)Comp5.Load32bitU(_MF_WS,440,4));
                // A short last chunk is moved left-aligned into the zeroed 8 bytes at 4920 and
                // takes 2 columns per byte. A full chunk takes 17 columns (0x11).
                if (!(_MF_IDX_1<(Int64)0) && _MF_IDX_0>_MF_IDX_1)
                {
                    // For example, with [440]=20 the chunks start at 1, 9 and 17. They take 17, 17
                    // and 8 columns, so azi goes 2, 19, 36, 44.
                    Alphanumeric.MoveAlphaToAlpha(_MF_WS, 10008+((int)(((Int64)((int)Comp5.Load32bitU(_MF_WS,392,4))) - 1)), _MF_WS, 4920+(0), (int)(((Int64)Comp5.Load32bitU(_MF_WS,440,4)) - ((Int64)Comp5.Load32bitU(_MF_WS,392,4)) + 1), 8);
                    azk = (byte)(((Int64)Comp5.Load32bitU(_MF_WS,440,4)) - ((Int64)Comp5.Load32bitU(_MF_WS,392,4)) + 1);
                    azk= (byte)( azk * 2 );
                }
                else {
                    Buffer.BlockCopy(_MF_WS, 10008+((int)(((Int64)((int)Comp5.Load32bitU(_MF_WS,392,4))) - 1)), _MF_WS, 4920+(0), 8);
                    azk = (byte)0x11;
                }
            }
            Comp5.Store64bit(((((((((((((((((Int64)_MF_WS[4920]) << 8) + _MF_WS[4921]) << 8) + _MF_WS[4922]) << 8) + _MF_WS[4923]) << 8) + _MF_WS[4924]) << 8) + _MF_WS[4925]) << 8) + _MF_WS[4926]) << 8) + _MF_WS[4927]), _MF_WS,4912);
            _MF_PERFORM_346_97(ref _MF_LCDATA);
            Alphanumeric.MoveAlphaToAlpha(_MF_WS, 4800 + (0), _MF_WS, 2968+((int)(((Int64)(azi)) - 1)), 16, (int)azk);
            azi = (byte)(((ulong)azi) + ((ulong)azk));
            // A line is flushed when it passes 60 columns or when this is the last chunk. One
            // literal byte is placed after the text, azi bytes are written, and azj keeps that
            // length.
            if(azi > 60 || ((Int64)Comp5.Load32bitU(_MF_WS,392,4)) + 8 > (Int64)Comp5.Load32bitU(_MF_WS,440,4)) {
                Alphanumeric.CopyBlock(_MF_WS, 2968+((int)(((Int64)(azi)) - 1)), _MF_LITBLOCK, 344, 1);
                ConsoleIO.Write(_MF_WS, 2968, (int)azi, this);
                azj = (byte)(((ulong)azi));
                azi = (byte)0x02;
                Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 343, _MF_WS, 2968, 1, 280);
            }
            Comp5.Store32bit((((int)(Comp5.Load32bitU(_MF_WS,392,4))) + 8), _MF_WS,392);
        }
        Alphanumeric.InitBlock(((byte[])(_MF_WS)), 2968, 0x20, 280);
        // When bit value 32 or 64 of byte 2572 is set, the 4 bytes just past the key at
        // 14088+[440] become the low half of an Int64. That value is printed modulo 100000000 in a
        // 10-byte field from 4896.
        if((((int)_MF_WSBLOCK[2572]) & 96) != 0) {
            Alphanumeric.InitBlock(((byte[])(_MF_WS)), 0 + (4920), 0x00, 8);
            Buffer.BlockCopy(_MF_WS, 14088+((int)Comp5.Load32bitU(_MF_WS,440,4)), _MF_WS, 4920+4, 4);
            // A written line can reach 77 columns, because it is flushed once past 60 and a chunk
            // adds at most 17. A blank line is first written when the last line was longer than
            // 70.
            if(azj > 70) {
                ConsoleIO.WriteLine(" ");
            }
            Edited.Store64bitNumericEdited((((((((((((((((((Int64)_MF_WS[4920]) << 8) + _MF_WS[4921]) << 8) + _MF_WS[4922]) << 8) + _MF_WS[4923]) << 8) + _MF_WS[4924]) << 8) + _MF_WS[4925]) << 8) + _MF_WS[4926]) << 8) + _MF_WS[4927]) % ((Int64)100000000)), ((byte[])(_MF_WS)), 4897, 8, _MF_LITBLOCK, 345, 2, _MF_LITBLOCK, 58);
            ConsoleIO.Write(((byte[])(_MF_WS)), 0+(4896), 10, this);
        }
    }
}

/// <summary>
/// Resets the three counters used by _MF_PERFORM_346_106. _MF_PERFORM_346_91 calls this when the
/// two compared slices are equal.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_107(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    ayi = 0;
    ayj = 0;
    ayk = 0;
}

/// <summary>
/// Counts consecutive differing slices and stores up to 100 pairs: the bck slice at 1320 and the
/// bbs slice at 520, 8 bytes per slot. If the new bck slice equals an earlier bbs slice, or the
/// reverse, it reports the matching partner and calls the follow-up routines.
/// </summary>
[SpecialName]
private bool _MF_PERFORM_346_106(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    // Compares [22312] bytes of bck at bcl+[22296] with bbs at bbt+128+[22308]. Equal slices leave
    // everything unchanged.
    if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl+((int)Comp5.Load32bitU(_MF_WS,22296,4)), _MF_LCDATA.bbs, _MF_LCDATA.bbt+128+((int)Comp5.Load32bitU(_MF_WS,22308,4)), (int)Comp5.Load32bitU(_MF_WS,22312,4))) != 0) {
        ayi = (uint)(ayi + 1);
        // Beyond 100 differences, ayi keeps counting but nothing more is stored or searched.
        if(ayi <= 100) {
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl+((int)Comp5.Load32bitU(_MF_WS,22296,4)), _MF_WS, 1320+(((int)(((Int64)((int)ayi)) - 1)) * 8), (int)Comp5.Load32bitU(_MF_WS,22312,4), 8);
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt+128+((int)Comp5.Load32bitU(_MF_WS,22308,4)), _MF_WS, 520+(((int)(((Int64)((int)ayi)) - 1)) * 8), (int)Comp5.Load32bitU(_MF_WS,22312,4), 8);
            if(ayi > 1) {
                ayj = (uint)0x01;
                while (ayj < ayi)
                {
                    if(((ulong)Alphanumeric.CompareAlphaToAlpha(_MF_WS, 1320+(((int)(((Int64)((int)ayi)) - 1)) * 8), _MF_WS, 520+(((int)(((Int64)((int)ayj)) - 1)) * 8), 8)) == 0) {
                        // The index becomes the distance back from the current slot. For example,
                        // a match at ayj=1 with ayi=3 reports slot 2 of the 1320 table. The loop
                        // is left right after, so the changed index is never advanced.
                        ayj = (uint)(((Int64)((int)ayi)) - (Int64)((int)ayj));
                        // Only [22312] bytes at 4920 are replaced. The rest of the 8-byte image
                        // keeps whatever was there, which is _MF_PERFORM_346_105's template when
                        // reached through _MF_PERFORM_346_91.
                        Alphanumeric.MoveAlphaToAlpha(_MF_WS, 1320+(((int)(((Int64)((int)ayj)) - 1)) * 8), _MF_WS, 4920+((int)Comp5.Load32bitU(_MF_WS,22308,4)), 8, (int)Comp5.Load32bitU(_MF_WS,22312,4));
                        Comp5.Store64bit(((((((((((((((((Int64)_MF_WS[4920]) << 8) + _MF_WS[4921]) << 8) + _MF_WS[4922]) << 8) + _MF_WS[4923]) << 8) + _MF_WS[4924]) << 8) + _MF_WS[4925]) << 8) + _MF_WS[4926]) << 8) + _MF_WS[4927]), _MF_WS,4912);
                        Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 337, 2);
                        _MF_PERFORM_346_73(ref _MF_LCDATA);
                        Comp5.Store32bit((int)((int)Comp5.Load32bitU(_MF_WS,396,4))+( 1), _MF_WS,396);
                        if(_MF_PERFORM_346_89(ref _MF_LCDATA)) {
                            return true;
                        }
                        else {
                             // Sets byte 3 of bbo to 1 when the follow-up routine returns false.
                             // _MF_PERFORM_346_105 also sets it.
                             _MF_LCDATA.bbo[_MF_LCDATA.bbp+3] = 0x01;
                            break;
                        }
                    }
                    ayj = (uint)(ayj + 1);
                }
                ayk = (uint)0x01;
                while (ayk < ayi)
                {
                    // This second scan mirrors the first with the tables swapped. It counts at 400
                    // instead of 396 and calls _MF_PERFORM_346_90 instead of _MF_PERFORM_346_89.
                    if(((ulong)Alphanumeric.CompareAlphaToAlpha(_MF_WS, 520+(((int)(((Int64)((int)ayi)) - 1)) * 8), _MF_WS, 1320+(((int)(((Int64)((int)ayk)) - 1)) * 8), 8)) == 0) {
                        ayk = (uint)(((Int64)((int)ayi)) - (Int64)((int)ayk));
                        Buffer.BlockCopy(_MF_WS, 520+(((int)(((Int64)((int)ayk)) - 1)) * 8), _MF_WS, 4920+((int)Comp5.Load32bitU(_MF_WS,22308,4)), (int)Comp5.Load32bitU(_MF_WS,22312,4));
                        Comp5.Store64bit(((((((((((((((((Int64)_MF_WS[4920]) << 8) + _MF_WS[4921]) << 8) + _MF_WS[4922]) << 8) + _MF_WS[4923]) << 8) + _MF_WS[4924]) << 8) + _MF_WS[4925]) << 8) + _MF_WS[4926]) << 8) + _MF_WS[4927]), _MF_WS,4912);
                        Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 335, 2);
                        _MF_PERFORM_346_73(ref _MF_LCDATA);
                        Comp5.Store32bit((int)((int)Comp5.Load32bitU(_MF_WS,400,4))+( 1), _MF_WS,400);
                        if(_MF_PERFORM_346_90(ref _MF_LCDATA)) {
                            return true;
                        }
                        else {
                             _MF_LCDATA.bbo[_MF_LCDATA.bbp+3] = 0x01;
                            break;
                        }
                    }
                    ayk = (uint)(ayk + 1);
                }
            }
        }
    }
    return false;
}

/// <summary>
/// Shows progress, then reports two values through _MF_PERFORM_346_73: the 8 bytes at bbs offset
/// 128, and the literal template with the bck key slice laid over it. Last, it sets byte 3 of bbo
/// to 1.
/// </summary>
[SpecialName]
private void _MF_PERFORM_346_105(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    _MF_PERFORM_346_92(ref _MF_LCDATA);
    Comp5.Store64bit(((((((((((((((((Int64)_MF_LCDATA.bbs[_MF_LCDATA.bbt+128]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+129]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+130]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+131]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+132]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+133]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+134]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+135]), _MF_WS,4912);
    Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 347, 2);
    _MF_PERFORM_346_73(ref _MF_LCDATA);
    Alphanumeric.CopyBlock(_MF_WS, 4920, _MF_LITBLOCK, 15, 8);
    Buffer.BlockCopy(_MF_LCDATA.bck, _MF_LCDATA.bcl+((int)Comp5.Load32bitU(_MF_WS,22296,4)), _MF_WS, 4920+((int)Comp5.Load32bitU(_MF_WS,22308,4)), (int)Comp5.Load32bitU(_MF_WS,22312,4));
    Comp5.Store64bit(((((((((((((((((Int64)_MF_WS[4920]) << 8) + _MF_WS[4921]) << 8) + _MF_WS[4922]) << 8) + _MF_WS[4923]) << 8) + _MF_WS[4924]) << 8) + _MF_WS[4925]) << 8) + _MF_WS[4926]) << 8) + _MF_WS[4927]), _MF_WS,4912);
    Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 349, 2);
    _MF_PERFORM_346_73(ref _MF_LCDATA);
    _MF_LCDATA.bbo[_MF_LCDATA.bbp+3] = 0x01;
}

/// <summary>
/// When the bck and bbs key slices differ, it reports and tracks the difference. When they are
/// equal, the difference counters are reset, so only consecutive differences are counted.
/// </summary>
[SpecialName]
private bool _MF_PERFORM_346_91(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl+((int)Comp5.Load32bitU(_MF_WS,22296,4)), _MF_LCDATA.bbs, _MF_LCDATA.bbt+128+((int)Comp5.Load32bitU(_MF_WS,22308,4)), (int)Comp5.Load32bitU(_MF_WS,22312,4))) != 0) {
        _MF_PERFORM_346_105(ref _MF_LCDATA);
        if(_MF_PERFORM_346_106(ref _MF_LCDATA)) {
            return true;
        }
    }
    else {
        _MF_PERFORM_346_107(ref _MF_LCDATA);
    }
    return false;
}

/// <summary>
/// Repeats _MF_PERFORM_346_21 until the 2-byte head of the bbs record matches one of the literal
/// codes that end the loop. It returns true only when _MF_PERFORM_346_21 does.
/// </summary>
[SpecialName]
private bool _MF_PERFORM_346_102(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WS = _MF_WSBLOCK;
    Buffer.BlockCopy(_MF_LITBLOCK, 305,_MF_WS,2560,2);
    while (true) {
        if(_MF_PERFORM_346_21(ref _MF_LCDATA)) {
            return true;
        }
        if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 351, 2)) == 0) {
            break;
        }
        // Two of the ending cases add 2 to the counter byte at 467. The code at literal 351 ends
        // the loop without changing it.
        if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 353, 2)) == 0) {
            _MF_WSBLOCK[467] = (byte)((((ulong)_MF_WSBLOCK[467])) + 2);
            break;
        }
        Comp5.Store64bit(((((((((((((((((Int64)_MF_LCDATA.bbs[_MF_LCDATA.bbt+128]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+129]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+130]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+131]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+132]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+133]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+134]) << 8) + _MF_LCDATA.bbs[_MF_LCDATA.bbt+135]), _MF_WS,4912);
        // Divides byte 13 of the record in place, so later readers see the reduced value. For
        // example, 122 becomes 15, and 88 becomes 11.
        _MF_LCDATA.bbs[_MF_LCDATA.bbt+13] = (byte)((((ulong)_MF_LCDATA.bbs[_MF_LCDATA.bbt+13])) / 8);
        // The loop stops when the reduced byte is 15, or when it is 11 and the head equals the
        // literal at 315. Any other record is reported with the code at literal 357 and the loop
        // continues.
        if(((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 315, 2)) == 0 && _MF_LCDATA.bbs[_MF_LCDATA.bbt+13] == 11) || _MF_LCDATA.bbs[_MF_LCDATA.bbt+13] == 15) {
            Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 355, 2);
            _MF_PERFORM_346_73(ref _MF_LCDATA);
            _MF_WSBLOCK[467] = (byte)((((ulong)_MF_WSBLOCK[467])) + 2);
            break;
        }
        Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 357, 2);
        _MF_PERFORM_346_73(ref _MF_LCDATA);
    }
    return false;
}
}
}
