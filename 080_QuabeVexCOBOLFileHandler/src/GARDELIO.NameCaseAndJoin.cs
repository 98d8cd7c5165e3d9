/*
 * Moves file-name data between fixed offsets of three places: the shared byte block
 * _MF_LCDATA._MF_LCBLOCK, the working-storage block _MF_WSBLOCK, and the byte array ahx starting
 * at offset ahy. One path copies stored 64-bit, 16-bit and single-byte values from block offsets
 * 14104..14237 into ahx. Another rewrites part of the name at 968 (length alb) in lower or upper
 * case. A third builds a name with CBL_JOIN_FILENAME from the 260-byte areas at 1488, 1748 and
 * 2008, driven by the 24-byte control block at 12314. Every routine takes the same _MF_LCTYPE_1 by
 * reference and passes results on through block words such as 44, 52 and 56, not through return
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
public partial class GARDELIO : IObjectControl
{
    /// <summary>
    /// Copies stored values from the local block into ahx from ahy on. 8-byte fields go through
    /// Comp5.Store64bit, 16-bit fields are written big-endian by the byte loops, and single bytes
    /// are copied one to one. Destination offsets do not follow source order, so each line pairs
    /// one block offset with one ahx offset and must be changed as a pair.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_59(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // When the byte at ahy+7 is 128 or more (top bit set), the 4 literal bytes at offset 0 are
        // first copied over ahy+31..ahy+34.
        if( ( _MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] ) >= ( 128 ) )
        {
            Alphanumeric.CopyBlock( _MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, _MF_LITBLOCK, (Int32)( 0 ), (Int32)( 4 ) );
        }
        Comp5.Store64bit( (Int64)( Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14120, 8 ) ), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 16 );
        // The 2-byte value at 14184 is stored big-endian in ahy+14..ahy+15.
        UInt32 _MF_WORK_BIN_4 = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14184, 2 );
        {
            Byte[] _MF_ADR_TEMP_BYTE_1 = _MF_LCDATA.ahx;
            Int32 _MF_ADR_TEMP_3;
            _MF_ADR_TEMP_3 = _MF_LCDATA.ahy + 14;
            Byte[] _MF_ADR_TEMP_1;
            _MF_ADR_TEMP_1 = _MF_ADR_TEMP_BYTE_1;
            Int32 _MF_ADR_TEMP_2;
            _MF_ADR_TEMP_2 = _MF_ADR_TEMP_3 + 2;
            UInt32 _MF_SOURCE_COPY_17;
            _MF_SOURCE_COPY_17 = _MF_WORK_BIN_4;
            // Writes the lowest byte at the end position, shifts right by 8, and steps back until
            // the start position is reached, so exactly two bytes are written, most significant
            // first. For example, 0x0312 puts 0x03 at ahy+14 and 0x12 at ahy+15. Bits above the
            // low 16 are dropped.
            do
            {
                _MF_ADR_TEMP_2--;
                _MF_ADR_TEMP_1[_MF_ADR_TEMP_2] = (Byte)_MF_SOURCE_COPY_17;
                _MF_SOURCE_COPY_17 >>= 8;
            }
            while ( _MF_ADR_TEMP_2 != _MF_ADR_TEMP_3 );
        }
        // Same two-byte big-endian store, from 14180 into ahy+47..ahy+48; the next ones go from
        // 14178 to ahy+8 and from 14182 to ahy+11.
        UInt32 _MF_WORK_BIN_5 = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14180, 2 );
        {
            Byte[] _MF_ADR_TEMP_BYTE_2 = _MF_LCDATA.ahx;
            Int32 _MF_ADR_TEMP_7;
            _MF_ADR_TEMP_7 = _MF_LCDATA.ahy + 47;
            Byte[] _MF_ADR_TEMP_5;
            _MF_ADR_TEMP_5 = _MF_ADR_TEMP_BYTE_2;
            Int32 _MF_ADR_TEMP_6;
            _MF_ADR_TEMP_6 = _MF_ADR_TEMP_7 + 2;
            UInt32 _MF_SOURCE_COPY_18;
            _MF_SOURCE_COPY_18 = _MF_WORK_BIN_5;
            do
            {
                _MF_ADR_TEMP_6--;
                _MF_ADR_TEMP_5[_MF_ADR_TEMP_6] = (Byte)_MF_SOURCE_COPY_18;
                _MF_SOURCE_COPY_18 >>= 8;
            }
            while ( _MF_ADR_TEMP_6 != _MF_ADR_TEMP_7 );
        }
        UInt32 _MF_WORK_BIN_6 = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14178, 2 );
        {
            Byte[] _MF_ADR_TEMP_BYTE_3 = _MF_LCDATA.ahx;
            Int32 _MF_ADR_TEMP_12;
            _MF_ADR_TEMP_12 = _MF_LCDATA.ahy + 8;
            Byte[] _MF_ADR_TEMP_10;
            _MF_ADR_TEMP_10 = _MF_ADR_TEMP_BYTE_3;
            Int32 _MF_ADR_TEMP_11;
            _MF_ADR_TEMP_11 = _MF_ADR_TEMP_12 + 2;
            UInt32 _MF_SOURCE_COPY_19;
            _MF_SOURCE_COPY_19 = _MF_WORK_BIN_6;
            do
            {
                _MF_ADR_TEMP_11--;
                _MF_ADR_TEMP_10[_MF_ADR_TEMP_11] = (Byte)_MF_SOURCE_COPY_19;
                _MF_SOURCE_COPY_19 >>= 8;
            }
            while ( _MF_ADR_TEMP_11 != _MF_ADR_TEMP_12 );
        }
        // Three more 8-byte fields: 14112 to ahy+71, 14128 to ahy+79 and 14104 to ahy+63.
        Comp5.Store64bit( (Int64)( Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14112, 8 ) ), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 71 );
        Comp5.Store64bit( (Int64)( Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14128, 8 ) ), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 79 );
        Comp5.Store64bit( (Int64)( Comp5.Load64bitU( _MF_LCDATA._MF_LCBLOCK, 14104, 8 ) ), _MF_LCDATA.ahx, _MF_LCDATA.ahy + 63 );
        UInt32 _MF_WORK_BIN_7 = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14182, 2 );
        {
            Byte[] _MF_ADR_TEMP_BYTE_4 = _MF_LCDATA.ahx;
            Int32 _MF_ADR_TEMP_17;
            _MF_ADR_TEMP_17 = _MF_LCDATA.ahy + 11;
            Byte[] _MF_ADR_TEMP_15;
            _MF_ADR_TEMP_15 = _MF_ADR_TEMP_BYTE_4;
            Int32 _MF_ADR_TEMP_16;
            _MF_ADR_TEMP_16 = _MF_ADR_TEMP_17 + 2;
            UInt32 _MF_SOURCE_COPY_20;
            _MF_SOURCE_COPY_20 = _MF_WORK_BIN_7;
            do
            {
                _MF_ADR_TEMP_16--;
                _MF_ADR_TEMP_15[_MF_ADR_TEMP_16] = (Byte)_MF_SOURCE_COPY_20;
                _MF_SOURCE_COPY_20 >>= 8;
            }
            while ( _MF_ADR_TEMP_16 != _MF_ADR_TEMP_17 );
        }
        // Loaded as 4 bytes, but the loop writes only two, so only the low 16 bits of 14148 reach
        // ahy+45..ahy+46; 14144 below goes to ahy+57 the same way.
        UInt32 _MF_WORK_BIN_8 = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14148, 4 );
        {
            Byte[] _MF_ADR_TEMP_BYTE_5 = _MF_LCDATA.ahx;
            Int32 _MF_ADR_TEMP_22;
            _MF_ADR_TEMP_22 = _MF_LCDATA.ahy + 45;
            Byte[] _MF_ADR_TEMP_20;
            _MF_ADR_TEMP_20 = _MF_ADR_TEMP_BYTE_5;
            Int32 _MF_ADR_TEMP_21;
            _MF_ADR_TEMP_21 = _MF_ADR_TEMP_22 + 2;
            UInt32 _MF_SOURCE_COPY_21;
            _MF_SOURCE_COPY_21 = _MF_WORK_BIN_8;
            do
            {
                _MF_ADR_TEMP_21--;
                _MF_ADR_TEMP_20[_MF_ADR_TEMP_21] = (Byte)_MF_SOURCE_COPY_21;
                _MF_SOURCE_COPY_21 >>= 8;
            }
            while ( _MF_ADR_TEMP_21 != _MF_ADR_TEMP_22 );
        }
        UInt32 _MF_WORK_BIN_9 = Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 14144, 4 );
        {
            Byte[] _MF_ADR_TEMP_BYTE_6 = _MF_LCDATA.ahx;
            Int32 _MF_ADR_TEMP_27;
            _MF_ADR_TEMP_27 = _MF_LCDATA.ahy + 57;
            Byte[] _MF_ADR_TEMP_25;
            _MF_ADR_TEMP_25 = _MF_ADR_TEMP_BYTE_6;
            Int32 _MF_ADR_TEMP_26;
            _MF_ADR_TEMP_26 = _MF_ADR_TEMP_27 + 2;
            UInt32 _MF_SOURCE_COPY_22;
            _MF_SOURCE_COPY_22 = _MF_WORK_BIN_9;
            do
            {
                _MF_ADR_TEMP_26--;
                _MF_ADR_TEMP_25[_MF_ADR_TEMP_26] = (Byte)_MF_SOURCE_COPY_22;
                _MF_SOURCE_COPY_22 >>= 8;
            }
            while ( _MF_ADR_TEMP_26 != _MF_ADR_TEMP_27 );
        }
        // Single-byte fields from 14208..14237 are spread over ahx; 14213, 14218, 14223 and
        // 14230..14233 are not copied.
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 121] = _MF_LCDATA._MF_LCBLOCK[14227];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 122] = _MF_LCDATA._MF_LCBLOCK[14228];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 116] = _MF_LCDATA._MF_LCBLOCK[14220];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 42] = _MF_LCDATA._MF_LCBLOCK[14221];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 118] = _MF_LCDATA._MF_LCBLOCK[14224];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 28] = _MF_LCDATA._MF_LCBLOCK[14211];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 25] = _MF_LCDATA._MF_LCBLOCK[14208];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 120] = _MF_LCDATA._MF_LCBLOCK[14226];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 27] = _MF_LCDATA._MF_LCBLOCK[14210];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 26] = _MF_LCDATA._MF_LCBLOCK[14209];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 40] = _MF_LCDATA._MF_LCBLOCK[14216];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 49] = _MF_LCDATA._MF_LCBLOCK[14212];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 119] = _MF_LCDATA._MF_LCBLOCK[14225];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 105] = _MF_LCDATA._MF_LCBLOCK[14219];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 41] = _MF_LCDATA._MF_LCBLOCK[14217];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 54] = _MF_LCDATA._MF_LCBLOCK[14214];
        // The two bytes at 14176..14177 are copied as they are to ahy+103..ahy+104, unlike the
        // big-endian stores above, so their byte order is kept.
        Buffer.BlockCopy( _MF_LCDATA._MF_LCBLOCK, 14176, _MF_LCDATA.ahx, _MF_LCDATA.ahy + 103, 2 );
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 10] = _MF_LCDATA._MF_LCBLOCK[14215];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 117] = _MF_LCDATA._MF_LCBLOCK[14222];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 123] = _MF_LCDATA._MF_LCBLOCK[14229];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 13] = _MF_LCDATA._MF_LCBLOCK[14234];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 124] = _MF_LCDATA._MF_LCBLOCK[14237];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 125] = _MF_LCDATA._MF_LCBLOCK[14235];
        _MF_LCDATA.ahx[_MF_LCDATA.ahy + 126] = _MF_LCDATA._MF_LCBLOCK[14236];
    }
    /// <summary>
    /// Nothing happens when xm(aly) is true; otherwise a byte other than 1 at ahy+4 selects
    /// _MF_PERFORM_346_59 and exactly 1 selects _MF_PERFORM_346_60.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_48(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if( xm( _MF_LCDATA.aly ) )
        {
        }
        else if( _MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] != 1 )
        {
            _MF_PERFORM_346_59( ref _MF_LCDATA );
        }
        else
        {
            _MF_PERFORM_346_60( ref _MF_LCDATA );
        }
    }
    /// <summary>
    /// When amr is 1, stores my plus 8 (9 + my - 1) as a 32-bit word at block offset 384; any other
    /// amr leaves offset 384 unchanged.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_52(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if( 1 == _MF_LCDATA.amr )
        {
            Comp5.Store32bit( 9 + (Int32)( my ) - 1, _MF_LCDATA._MF_LCBLOCK, 384 );
        }
    }
    /// <summary>
    /// Unless the 2 bytes at 12328 match the 2 literal bytes at 696, treats 12324..12325 and
    /// 12328..12329 as big-endian 16-bit counts and sets the first to first + 1 + second; for
    /// example, 10 and 5 give 16. Only the low 16 bits of the sum are kept. The join in
    /// _MF_PERFORM_346_141 runs in either case.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_142(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        if( Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, (Int32)( 696 ), (Int32)( 2 ) ) != 0 )
        {
            Byte[] _MF_ADR_TEMP_200 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_202 = ( _MF_ADR_TEMP_200[12324] << 8 ) + _MF_ADR_TEMP_200[12325] + 1;
            Byte[] _MF_ADR_TEMP_203 = _MF_LCDATA._MF_LCBLOCK;
            _MF_ADR_TEMP_203[12325] = (Byte)_MF_ADR_TEMP_202;
            _MF_ADR_TEMP_203[12324] = (Byte)( _MF_ADR_TEMP_202 >> 8 );
            Byte[] _MF_ADR_TEMP_205 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_207 = ( _MF_ADR_TEMP_205[12324] << 8 ) + _MF_ADR_TEMP_205[12325];
            Byte[] _MF_ADR_TEMP_208 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_210 = _MF_ADR_TEMP_207 + ( ( _MF_ADR_TEMP_208[12328] << 8 ) + _MF_ADR_TEMP_208[12329] );
            Byte[] _MF_ADR_TEMP_211 = _MF_LCDATA._MF_LCBLOCK;
            _MF_ADR_TEMP_211[12325] = (Byte)_MF_ADR_TEMP_210;
            _MF_ADR_TEMP_211[12324] = (Byte)( _MF_ADR_TEMP_210 >> 8 );
        }
        _MF_PERFORM_346_141( ref _MF_LCDATA );
    }
    /// <summary>
    /// Resets 12326 and 12328 from the literals at 721 and 1093 and runs the join. It then copies
    /// the big-endian 16-bit value at 12330..12331 into the 32-bit word at 44, replacing the alb
    /// value that _MF_PERFORM_346_139 puts there first.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_141(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // The control block handed to the join covers 12314..12337, so both fields set here lie
        // inside it and must be set before _MF_PERFORM_346_143 runs.
        Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 12326, _MF_LITBLOCK, (Int32)( 721 ), (Int32)( 2 ) );
        Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, (Int32)( 1093 ), (Int32)( 2 ) );
        _MF_PERFORM_346_143( ref _MF_LCDATA );
        Byte[] _MF_ADR_TEMP_212 = _MF_LCDATA._MF_LCBLOCK;
        Comp5.Store32bit( ( _MF_ADR_TEMP_212[12330] << 8 ) + _MF_ADR_TEMP_212[12331], _MF_LCDATA._MF_LCBLOCK, 44 );
    }
    /// <summary>
    /// Finds the last occurrence of byte _MF_WSBLOCK[649] in the name at 968 (length alb) and
    /// copies what follows it to 1488. Offset 52 ends as the 1-based start of that tail and 56 as
    /// its length. Example: alb 10 with the match at position 4 gives 52 = 5 and 56 = 6, copying
    /// positions 5..10. With no match the scan reaches 0, giving 52 = 1 and 56 = alb, so the whole
    /// name is copied.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_145(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        var _MF_COBOLWS = _MF_WSBLOCK;
        Comp5.Store32bit( (Int32)( _MF_LCDATA.alb ), _MF_LCDATA._MF_LCBLOCK, 52 );
        Comp5.Store32bit( (Int32)( _MF_LCDATA.alb ), _MF_LCDATA._MF_LCBLOCK, 56 );
        // 52 scans backwards from alb; each mismatch decrements it and continue re-enters the
        // loop, while the break below ends it once a match is found or 52 reaches 0.
        do
        {
            if( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) != 0 )
            {
                Byte[] _MF_ADR_TEMP_213 = _MF_LCDATA._MF_LCBLOCK;
                Int32 _MF_ADR_TEMP_215 = 968;
                Int32 _MF_ADR_TEMP_216;
                _MF_ADR_TEMP_216 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) - 1;
                if( _MF_ADR_TEMP_213[_MF_ADR_TEMP_215 + _MF_ADR_TEMP_216] != _MF_COBOLWS[649] )
                {
                    Comp5.Store32bit( (Int32)( (UInt32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) - (UInt32)( 1 ) ), _MF_LCDATA._MF_LCBLOCK, 52 );
                    continue;
                }
            }
            // 56 becomes alb minus the match position, the count of bytes after the match; 52 is
            // then moved past the matched byte.
            Comp5.Store32bit( (Int32)( (UInt32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) ) - (UInt32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) ), _MF_LCDATA._MF_LCBLOCK, 56 );
            Comp5.Store32bit( (Int32)( (UInt32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) + (UInt32)( 1 ) ), _MF_LCDATA._MF_LCBLOCK, 52 );
            Byte[] _MF_ADR_TEMP_217 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_219 = 968;
            Int32 _MF_ADR_TEMP_220;
            _MF_ADR_TEMP_220 = (Int32)( _MF_LCDATA.alb ) - 1;
            // Tests the name's last byte, at position alb, not the byte at 52; a final byte 34 is
            // left out of the copied length.
            if( _MF_ADR_TEMP_217[_MF_ADR_TEMP_219 + _MF_ADR_TEMP_220] == 34 )
            {
                Comp5.Store32bit( (Int32)( (UInt32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) ) - (UInt32)( 1 ) ), _MF_LCDATA._MF_LCBLOCK, 56 );
            }
            Byte[] _MF_ADR_TEMP_221 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_223 = 968;
            Int32 _MF_ADR_TEMP_224;
            _MF_ADR_TEMP_224 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) - 1;
            Int32 _MF_ADR_TEMP_228;
            _MF_ADR_TEMP_228 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) );
            Alphanumeric.MoveAlphaToAlpha( _MF_ADR_TEMP_221, (Int32)( _MF_ADR_TEMP_223 + _MF_ADR_TEMP_224 ), _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( _MF_ADR_TEMP_228 ), (Int32)( 260 ) );
            break;
        }
        while ( true );
    }
    /// <summary>
    /// Blanks 1488 with byte 32 and copies the part of the name at 968 that follows its first ale
    /// bytes, leaving that part's length, alb - ale, at 52. Example: alb 12 and ale 8 copy
    /// positions 9..12 and store 4.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_144(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Comp5.Store32bit( (Int32)( _MF_LCDATA.alb ), _MF_LCDATA._MF_LCBLOCK, 52 );
        Comp5.Store32bit( (Int32)( (UInt32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) - (UInt32)( _MF_LCDATA.ale ) ), _MF_LCDATA._MF_LCBLOCK, 52 );
        Alphanumeric.InitBlock( _MF_LCDATA._MF_LCBLOCK, 1488, ((Byte)32), 260 );
        Byte[] _MF_ADR_TEMP_230 = _MF_LCDATA._MF_LCBLOCK;
        Int32 _MF_ADR_TEMP_232 = 968;
        Int32 _MF_ADR_TEMP_233;
        _MF_ADR_TEMP_233 = (Int32)( _MF_LCDATA.ale ) + 1 - 1;
        Int32 _MF_ADR_TEMP_236;
        _MF_ADR_TEMP_236 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) );
        Alphanumeric.MoveAlphaToAlpha( _MF_ADR_TEMP_230, (Int32)( _MF_ADR_TEMP_232 + _MF_ADR_TEMP_233 ), _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( _MF_ADR_TEMP_236 ), (Int32)( 260 ) );
    }
    /// <summary>
    /// Changes the case of part of the name at 968 in place, selected by _MF_WSBLOCK[758]. Values 1
    /// and 2 act on the bytes after the first ale, and 3 and 4 on the bytes after the last
    /// _MF_WSBLOCK[649] byte. Values 1 and 3 lower-case; 2 and 4 upper-case. Value 0 or any other
    /// value leaves the name unchanged. Each case converts the copy at 1488 and copies the same
    /// count back to where it came from, so bytes outside that part keep their case.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_138(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        var _MF_COBOLWS = _MF_WSBLOCK;
        switch (_MF_COBOLWS[758])
        {
        case 0:
            break;
        case 1:
            _MF_PERFORM_346_144( ref _MF_LCDATA );
            // CBL_TOLOWER converts in place only as many bytes as 52 holds, and the copy back to
            // 968 + ale uses the same count.
            CharAPI.CBL_TOLOWER( new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( 260 ), -1744830464 ), Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) );
            Byte[] _MF_ADR_TEMP_238 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_240 = 1488;
            Byte[] _MF_ADR_TEMP_241 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_243 = 968;
            Int32 _MF_ADR_TEMP_244;
            _MF_ADR_TEMP_244 = (Int32)( _MF_LCDATA.ale ) + 1 - 1;
            Int32 _MF_ADR_TEMP_247;
            _MF_ADR_TEMP_247 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) );
            Buffer.BlockCopy( _MF_ADR_TEMP_238, _MF_ADR_TEMP_240, _MF_ADR_TEMP_241, _MF_ADR_TEMP_243 + _MF_ADR_TEMP_244, _MF_ADR_TEMP_247 );
            break;
        case 2:
            _MF_PERFORM_346_144( ref _MF_LCDATA );
            CharAPI.CBL_TOUPPER( new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( 260 ), -1744830464 ), Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) );
            Byte[] _MF_ADR_TEMP_248 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_250 = 1488;
            Byte[] _MF_ADR_TEMP_251 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_253 = 968;
            Int32 _MF_ADR_TEMP_254;
            _MF_ADR_TEMP_254 = (Int32)( _MF_LCDATA.ale ) + 1 - 1;
            Int32 _MF_ADR_TEMP_257;
            _MF_ADR_TEMP_257 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) );
            Buffer.BlockCopy( _MF_ADR_TEMP_248, _MF_ADR_TEMP_250, _MF_ADR_TEMP_251, _MF_ADR_TEMP_253 + _MF_ADR_TEMP_254, _MF_ADR_TEMP_257 );
            break;
        case 3:
            _MF_PERFORM_346_145( ref _MF_LCDATA );
            // Here the count is 56 and the copy goes back to 968 + (52 - 1), the tail start found
            // by _MF_PERFORM_346_145; a trailing byte 34 is outside that count, so it is not
            // converted.
            CharAPI.CBL_TOLOWER( new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( 260 ), -1744830464 ), Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) );
            Byte[] _MF_ADR_TEMP_258 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_260 = 1488;
            Byte[] _MF_ADR_TEMP_261 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_263 = 968;
            Int32 _MF_ADR_TEMP_264;
            _MF_ADR_TEMP_264 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) - 1;
            Int32 _MF_ADR_TEMP_267;
            _MF_ADR_TEMP_267 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) );
            Buffer.BlockCopy( _MF_ADR_TEMP_258, _MF_ADR_TEMP_260, _MF_ADR_TEMP_261, _MF_ADR_TEMP_263 + _MF_ADR_TEMP_264, _MF_ADR_TEMP_267 );
            break;
        case 4:
            _MF_PERFORM_346_145( ref _MF_LCDATA );
            CharAPI.CBL_TOUPPER( new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( 260 ), -1744830464 ), Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) );
            Byte[] _MF_ADR_TEMP_268 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_270 = 1488;
            Byte[] _MF_ADR_TEMP_271 = _MF_LCDATA._MF_LCBLOCK;
            Int32 _MF_ADR_TEMP_273 = 968;
            Int32 _MF_ADR_TEMP_274;
            _MF_ADR_TEMP_274 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 52, 4 ) ) - 1;
            Int32 _MF_ADR_TEMP_277;
            _MF_ADR_TEMP_277 = (Int32)( Comp5.Load32bitU( _MF_LCDATA._MF_LCBLOCK, 56, 4 ) );
            Buffer.BlockCopy( _MF_ADR_TEMP_268, _MF_ADR_TEMP_270, _MF_ADR_TEMP_271, _MF_ADR_TEMP_273 + _MF_ADR_TEMP_274, _MF_ADR_TEMP_277 );
            break;
        }
    }
    /// <summary>
    /// Fills two parallel entries before calling _MF_PERFORM_346_76. These are 8-byte pointers at
    /// 14920 and 14928 to block offsets 448 and 968, 32-bit lengths ala and alb at 14804 and 14808,
    /// and the value 1 at 14860 and 14864. The value 2 also goes to 14280 and 14 to 14288.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_140(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Comp5.Store32bit( 14, _MF_LCDATA._MF_LCBLOCK, 14288 );
        Comp5.Store32bit( 2, _MF_LCDATA._MF_LCBLOCK, 14280 );
        Comp5.Store64bit( Reference.GetPointer64( _MF_LCDATA._MF_LCBLOCK, 448, 0, this ), _MF_LCDATA._MF_LCBLOCK, 14920 );
        Comp5.Store32bit( (Int32)( _MF_LCDATA.ala ), _MF_LCDATA._MF_LCBLOCK, 14804 );
        Comp5.Store32bit( 1, _MF_LCDATA._MF_LCBLOCK, 14860 );
        Comp5.Store64bit( Reference.GetPointer64( _MF_LCDATA._MF_LCBLOCK, 968, 0, this ), _MF_LCDATA._MF_LCBLOCK, 14920 + 8 );
        Comp5.Store32bit( (Int32)( _MF_LCDATA.alb ), _MF_LCDATA._MF_LCBLOCK, 14804 + 4 );
        Comp5.Store32bit( 1, _MF_LCDATA._MF_LCBLOCK, 14860 + 4 );
        _MF_PERFORM_346_76( ref _MF_LCDATA );
    }
    /// <summary>
    /// Calls CBL_JOIN_FILENAME with the 24-byte control block at 12314. It uses 1488 as both output
    /// buffer and path, 1748 as base name and 2008 as extension, each 260 bytes, so the joined name
    /// overwrites the path at 1488.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_143(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        FileNameAPI.CBL_JOIN_FILENAME( new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 12314 ), (Int32)( 24 ), -1744830464 ), new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( 260 ), -1744830464 ), new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1488 ), (Int32)( 260 ), -1744830464 ), new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 1748 ), (Int32)( 260 ), -1744830464 ), new Reference( _MF_LCDATA._MF_LCBLOCK, (Int32)( 2008 ), (Int32)( 260 ), -1744830464 ) );
    }
    /// <summary>
    /// Sets 44 to alb. Only when als and alv are both 0 does it choose the extension at 2008 from
    /// _MF_WSBLOCK[694..697] and the byte at ahy+5, possibly join, copy the 260-byte area at 1488
    /// over 968 and run _MF_PERFORM_346_136. If either als or alv is non-zero, only 44 changes.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_139(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        var _MF_COBOLWS = _MF_WSBLOCK;
        Comp5.Store32bit( (Int32)( _MF_LCDATA.alb ), _MF_LCDATA._MF_LCBLOCK, 44 );
        if( 0 == _MF_LCDATA.als && 0 == _MF_LCDATA.alv )
        {
            {
                // _MF_WSBLOCK[694] of 2 with a byte of 2 at ahy+5: the 3 literal bytes at 1095
                // become the extension, and _MF_PERFORM_346_142 joins without first testing 12328.
                if( _MF_COBOLWS[694] == 2 && _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 2 )
                {
                    Buffer.BlockCopy( _MF_LITBLOCK, 1095, _MF_LCDATA._MF_LCBLOCK, 2008, 3 );
                    _MF_PERFORM_346_142( ref _MF_LCDATA );
                }
                else
                {
                    // Any of these four pairings takes the extension from working storage, but
                    // only while 12328 still equals the literal at 696.
                    if( ( _MF_COBOLWS[694] == 3 && _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 2 )
                        || ( _MF_COBOLWS[695] == 1 && _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 1 )
                        || ( _MF_COBOLWS[696] == 1 && _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 0 )
                        || ( _MF_COBOLWS[697] == 1 && _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 3 ) )
                    {
                        if( Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, (Int32)( 696 ), (Int32)( 2 ) ) == 0 )
                        {
                            Alphanumeric.CopyBlock( _MF_LCDATA._MF_LCBLOCK, 12326, _MF_LITBLOCK, (Int32)( 721 ), (Int32)( 2 ) );
                            // _MF_WSBLOCK[767] is a one-byte count: it is stored big-endian at
                            // 12328..12329 and gives the number of bytes copied from
                            // working-storage offset 759 into 2008; for example, 3 copies
                            // 759..761.
                            UInt16 _MF_WORK_BIN_2 = (UInt16)( _MF_COBOLWS[767] );
                            Byte[] _MF_ADR_TEMP_290 = _MF_LCDATA._MF_LCBLOCK;
                            _MF_ADR_TEMP_290[12329] = (Byte)_MF_WORK_BIN_2;
                            _MF_ADR_TEMP_290[12328] = (Byte)( _MF_WORK_BIN_2 >> 8 );
                            Byte[] _MF_ADR_TEMP_291 = _MF_COBOLWS;
                            Int32 _MF_ADR_TEMP_292 = 759;
                            Byte[] _MF_ADR_TEMP_293 = _MF_LCDATA._MF_LCBLOCK;
                            Int32 _MF_ADR_TEMP_294 = 2008;
                            Int32 _MF_ADR_TEMP_295;
                            _MF_ADR_TEMP_295 = (Int32)( _MF_COBOLWS[767] );
                            Buffer.BlockCopy( _MF_ADR_TEMP_291, _MF_ADR_TEMP_292, _MF_ADR_TEMP_293, _MF_ADR_TEMP_294, _MF_ADR_TEMP_295 );
                            _MF_PERFORM_346_143( ref _MF_LCDATA );
                            Byte[] _MF_ADR_TEMP_296 = _MF_LCDATA._MF_LCBLOCK;
                            // After this join 44 takes the 16-bit value at 12330..12331, as in
                            // _MF_PERFORM_346_141.
                            Comp5.Store32bit( ( _MF_ADR_TEMP_296[12330] << 8 ) + _MF_ADR_TEMP_296[12331], _MF_LCDATA._MF_LCBLOCK, 44 );
                        }
                    }
                    else
                    {
                        // No pairing matched: the literal extension at 1095 is written when 12328
                        // equals the literal at 696. The join runs only if bit value 4 is set in
                        // the byte at 14208, the same byte _MF_PERFORM_346_59 copies to ahy+25.
                        if( Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, (Int32)( 696 ), (Int32)( 2 ) ) == 0 )
                        {
                            Buffer.BlockCopy( _MF_LITBLOCK, 1095, _MF_LCDATA._MF_LCBLOCK, 2008, 3 );
                            if( ( _MF_LCDATA._MF_LCBLOCK[14208] & 4 ) != 0 )
                            {
                                _MF_PERFORM_346_141( ref _MF_LCDATA );
                            }
                        }
                    }
                }
                // Runs on every branch inside the als/alv test, whether or not a join happened, so
                // 968 receives the 260 bytes at 1488 before _MF_PERFORM_346_136.
                Buffer.BlockCopy( _MF_LCDATA._MF_LCBLOCK, 1488, _MF_LCDATA._MF_LCBLOCK, 968, 260 );
                _MF_PERFORM_346_136( ref _MF_LCDATA );
            }
        }
    }
}
}
