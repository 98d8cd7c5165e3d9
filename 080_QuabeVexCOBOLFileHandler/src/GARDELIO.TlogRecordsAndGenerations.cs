/*
 * Works on one shared working-storage byte array (_MF_WSBLOCK) at fixed offsets, plus a caller
 * area reached through _MF_LCDATA.aoc starting at aod. _59 builds a record header with the date,
 * the time and a total length, then _21 stamps a sequence number and length words and passes the
 * record on. _58 converts the caller's file name, checks whether the file exists and creates it.
 * _57 walks numbered generations, building each name with _43 and then deleting or renaming that
 * file. Every library call leaves its return code in the 4-byte status at 15464, and failures are
 * reported through _49, which calls the exit selected by _56.
 */
using QuabeVex.COBOL.Info;
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

#pragma warning disable

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Finishes the record that _59 prepared, where the 4-byte big-endian value at 17988 is the
        /// record length in bytes starting at 16880. For types 1, 4 and 5 (big-endian 16-bit at
        /// 16882) it stamps the record with a sequence number and advances the 8-byte counter at
        /// 28920. It then writes the low 16 bits of the length into the first two bytes of the
        /// record and into its last two bytes. After copying the value at 18192 to 18120 it calls
        /// _45, and for types 2, 4, 5 and 6 it also calls _46, depending on the value at 17928.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_21(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            bool _MF_ResultCompare;
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            ushort _MF_T54;
            // The type is read big-endian from two bytes, so bytes 0x00 0x05 give 5.
            _MF_T54 = ((ushort)((((int)(_MF_LCWSBLOCK[16882]) << 8) + _MF_LCWSBLOCK[16883])));
            if (((_MF_T54 == 1) 
                        || (_MF_T54 == 4)) 
                        || (_MF_T54 == 5))
            {
                // The record receives the counter's value before the increment below, so a counter
                // holding 5 stamps 5 and is left at 6.
                Buffer.BlockCopy(_MF_LCWSBLOCK, 28920, _MF_LCWSBLOCK, 16906, 8);
                {
                    byte[] _MF_LCCDATA4;
                    int _MF_LCBXOR3;
                    int _MF_LCLLAX5;
                    long _MF_T2;
                    byte[] _MF_T3;
                    long _MF_T4;
                    // Reads the 8 bytes at 28920..28927 as one big-endian number by shifting in
                    // one byte per pass after the first.
                    _MF_LCBXOR3 = 28920;
                    _MF_T3 = _MF_LCWSBLOCK;
                    _MF_T4 = ((long)(_MF_T3[_MF_LCBXOR3]));
                    _MF_LCLLAX5 = ((_MF_LCBXOR3 + 8) - 1);
                    while ((_MF_LCBXOR3 < _MF_LCLLAX5))
                    {
                        _MF_T2 = (_MF_T4 << 8);
                        byte[] _MF_T5;
                        _MF_LCBXOR3 = (_MF_LCBXOR3 + 1);
                        _MF_T5 = _MF_LCWSBLOCK;
                        _MF_T4 = (_MF_T2 + ((long)(_MF_T5[_MF_LCBXOR3])));
                    }
                    // If all 8 bytes are 0xFF the long is -1, so adding 1 wraps the counter to
                    // eight zero bytes.
                    _MF_T4 = (_MF_T4 + 1);
                    _MF_LCCDATA4 = _MF_LCWSBLOCK;
                    _MF_LCBXOR3 = 28920;
                    long _MF_T9;
                    _MF_T9 = _MF_T4;
                    _MF_LCLLAX5 = ((_MF_LCBXOR3 + 8) - 1);
                    // Writes the incremented value back from the last byte to the first, shifting
                    // right by 8 each pass, which keeps the big-endian layout that the loop above
                    // reads.
                    while ((_MF_LCLLAX5 >= _MF_LCBXOR3))
                    {
                        byte[] _MF_T10;
                        int _MF_T11;
                        _MF_T11 = _MF_LCLLAX5;
                        _MF_LCLLAX5 = (_MF_LCLLAX5 - 1);
                        _MF_T10 = _MF_LCCDATA4;
                        _MF_T10[_MF_T11] = ((byte)(unchecked(((ulong)(_MF_T9)))));
                        _MF_T9 = (_MF_T9 >> 8);
                    }
                }
            }
            // Reassembles the big-endian 32-bit length that _59 left at 17988.
            int _MF_TEMP_4;
            _MF_TEMP_4 = (_MF_LCWSBLOCK[17988] << 24);
            _MF_TEMP_4 = (_MF_TEMP_4 + ((_MF_LCWSBLOCK[17989] & 255) << 16));
            _MF_TEMP_4 = (_MF_TEMP_4 + ((_MF_LCWSBLOCK[17990] & 255) << 8));
            _MF_TEMP_4 = (_MF_TEMP_4 + (_MF_LCWSBLOCK[17991] & 255));
            byte[] _MF_T38;
            int _MF_T39;
            _MF_T38 = _MF_LCWSBLOCK;
            _MF_T39 = _MF_TEMP_4;
            _MF_T38[26313] = ((byte)(_MF_T39 & 255));
            _MF_T38[26312] = ((byte)(_MF_T39 >> 8));
            // The destination is 16880 + length - 2, the last two bytes of the record. With length
            // 100, bytes 16978-16979 get 0x00 0x64.
            Buffer.BlockCopy(_MF_LCWSBLOCK, 26312, _MF_LCWSBLOCK, (int)((16880 + (((_MF_LCWSBLOCK[17988] << 24) 
                            + (_MF_LCWSBLOCK[17989] << 16)) 
                            + (_MF_LCWSBLOCK[17990] << 8) 
                            + _MF_LCWSBLOCK[17991]) - 2)), 2);
            // The same two length bytes also go to the start of the record, so both ends carry the
            // length.
            Buffer.BlockCopy(_MF_LCWSBLOCK, 26312, _MF_LCWSBLOCK, 16880, 2);
            // Must run before _45, which runs right after it.
            Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 18192, 8))), _MF_LCWSBLOCK, 18120);
            this._MF_PERFORM_496014_45(ref _MF_LCDATA);
            // The type is checked again only when Compare64 does not report the 8-byte value at
            // 17928 as equal to 0.
            _MF_ResultCompare = (ProcedurePointer.Compare64((long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 17928, 8)), 0, this) != true);
            if (_MF_ResultCompare)
            {
                short _MF_T75;
                // This check reads the type as a signed short and uses the set 2, 4, 5 and 6,
                // which differs from the set 1, 4 and 5 used for the counter.
                _MF_T75 = ((short)((((int)(_MF_LCWSBLOCK[16882]) << 8) + _MF_LCWSBLOCK[16883])));
                if ((((_MF_T75 == 2) 
                            || (_MF_T75 == 4)) 
                            || (_MF_T75 == 5)) 
                            || (_MF_T75 == 6))
                {
                    // Passes the record's array and start offset 16880 to _46 through aox/aoy,
                    // with the 4-byte length copied into 27308 just before the call.
                    _MF_LCDATA.aox = _MF_LCWSBLOCK;
                    _MF_LCDATA.aoy = 16880;
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 17988, _MF_LCWSBLOCK, 27308, 4);
                    this._MF_PERFORM_496014_46(ref _MF_LCDATA);
                    // After _46 returns, 27308 is reset from the literal at offset 0.
                    Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 27308, _MF_LITBLOCK, 0, 4);
                }
            }
        }
        
        /// <summary>
        /// Fills a new record header and then calls _21 to finish it. It sets the type at 16882
        /// from a literal, copies 4 bytes from the start of the caller area to 16959, and stamps
        /// the date and time as display digits. It copies 8 bytes from 16943 back to the caller
        /// area at aod+12 and sets aod+20 from the literal at offset 0. It stores pd plus the
        /// big-endian value at 16963 as the record length at 17988, the value _21 reads.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_59(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            // This 2-byte type is the value that _21 tests, and it is set here before that call.
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 16882, _MF_LITBLOCK, 721, 2);
            Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 16917, _MF_LITBLOCK, 2669, 4);
            // Only the 4 bytes at 16959..16962 come from the caller, and the length addend read
            // below starts right after them at 16963.
            Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LCWSBLOCK, 16959, 4);
            // GetDate() modulo 1,000,000 keeps at most six digits, stored as 6 display digits at
            // 16921. The time modulo 100,000,000 keeps at most eight digits, stored at 16927.
            Display.Store32bitUU(((uint)((Date.GetDate() % 1000000))), _MF_LCWSBLOCK, 16921, 6);
            Display.Store32bitUU(((uint)(Date.GetTime() % 100000000)), _MF_LCWSBLOCK, 16927, 8);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 16943, _MF_LCDATA.aoc, (_MF_LCDATA.aod + 12), 8);
            Alphanumeric.CopyBlock(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 20), _MF_LITBLOCK, 0, 4);
            byte[] _MF_LCCDATA7;
            int _MF_TEMP_1;
            _MF_LCCDATA7 = _MF_LCWSBLOCK;
            // Stores pd big-endian into 17988..17991, low byte first. Both branches below write
            // the low byte of what remains after three shifts.
            _MF_TEMP_1 = ((int)(pd));
            _MF_LCCDATA7[17991] = ((byte)(_MF_TEMP_1 & 255));
            _MF_LCCDATA7[17990] = ((byte)((_MF_TEMP_1 = _MF_TEMP_1 >> 8) & 255));
            _MF_LCCDATA7[17989] = ((byte)((_MF_TEMP_1 = _MF_TEMP_1 >> 8) & 255));
            _MF_TEMP_1 = _MF_TEMP_1 >> 8;
            if ((_MF_TEMP_1 <= 255))
            {
                _MF_LCCDATA7[17988] = ((byte)(_MF_TEMP_1));
            }
            else
            {
                _MF_LCCDATA7[17988] = ((byte)(_MF_TEMP_1 & 255));
            }
            _MF_LCCDATA7 = _MF_LCWSBLOCK;
            int _MF_TEMP_2;
            // Reads back the value just stored, and reads the 4-byte big-endian value at 16963.
            _MF_TEMP_2 = (_MF_LCWSBLOCK[17988] << 24);
            _MF_TEMP_2 = (_MF_TEMP_2 + ((_MF_LCWSBLOCK[17989] & 255) << 16));
            _MF_TEMP_2 = (_MF_TEMP_2 + ((_MF_LCWSBLOCK[17990] & 255) << 8));
            _MF_TEMP_2 = (_MF_TEMP_2 + (_MF_LCWSBLOCK[17991] & 255));
            int _MF_TEMP_3;
            _MF_TEMP_3 = (_MF_LCWSBLOCK[16963] << 24);
            _MF_TEMP_3 = (_MF_TEMP_3 + ((_MF_LCWSBLOCK[16964] & 255) << 16));
            _MF_TEMP_3 = (_MF_TEMP_3 + ((_MF_LCWSBLOCK[16965] & 255) << 8));
            _MF_TEMP_3 = (_MF_TEMP_3 + (_MF_LCWSBLOCK[16966] & 255));
            int _MF_TEMP_276;
            // The sum becomes the record length. With pd = 40 and 60 at 16963, 17988 holds 100, so
            // _21 writes its trailing length word at 16978.
            _MF_TEMP_276 = (_MF_TEMP_2 + _MF_TEMP_3);
            _MF_LCCDATA7[17991] = ((byte)(_MF_TEMP_276 & 255));
            _MF_LCCDATA7[17990] = ((byte)((_MF_TEMP_276 = _MF_TEMP_276 >> 8) & 255));
            _MF_LCCDATA7[17989] = ((byte)((_MF_TEMP_276 = _MF_TEMP_276 >> 8) & 255));
            _MF_TEMP_276 = _MF_TEMP_276 >> 8;
            if ((_MF_TEMP_276 <= 255))
            {
                _MF_LCCDATA7[17988] = ((byte)(_MF_TEMP_276));
            }
            else
            {
                _MF_LCCDATA7[17988] = ((byte)(_MF_TEMP_276 & 255));
            }
            // Must come last, because _21 reads the type, the length and the counter that this
            // method has just set.
            this._MF_PERFORM_496014_21(ref _MF_LCDATA);
        }
        /// <summary>
        /// Prepares the three bytes at 18008..18010 that _58 passes by reference to
        /// CBL_CREATE_FILE, between the file name and the handle. 18008 is 3, or 131 when wx() is
        /// true. 18009 is 3 only when ov is 1 and 0 otherwise. 18010 is always 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_8(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            _MF_LCWSBLOCK[18008] = 3;
            if (this.wx())
            {
                _MF_LCWSBLOCK[18008] = ((byte)((_MF_LCWSBLOCK[18008] + 128)));
            }
            if ((1 == this.ov))
            {
                _MF_LCWSBLOCK[18009] = 3;
            }
            else
            {
                _MF_LCWSBLOCK[18009] = 0;
            }
            _MF_LCWSBLOCK[18010] = 0;
        }
        
        /// <summary>
        /// Ensures that the file named in the caller area exists. It converts the name with _7 into
        /// 18264 and, if that succeeded, asks CBL_CHECK_FILE_EXIST about it. The file is created
        /// only when the status then matches the literal at 1089; any other status is replaced by
        /// the literal at 2653. If the final status is not the literal at offset 0 and the 4-byte
        /// value at 15540 is at most 3, it builds a two-entry argument table and calls _9.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_58(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            bool _MF_ResultCompare;
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            // _7 leaves either the literal at offset 0 or the literal at 2608 in the status, so
            // the existence check runs only after a successful conversion.
            this._MF_PERFORM_496014_7(ref _MF_LCDATA);
            _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0);
            if (_MF_ResultCompare)
            {
                int _MF_TEMP_8;
                // The converted name (260 bytes at 18264) is checked, and file details are written
                // to the 16 bytes at 20184.
                _MF_TEMP_8 = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_LCWSBLOCK, 18264, 260, -1744830464), new Reference(_MF_LCWSBLOCK, 20184, 16, -1744830464));
                byte[] _MF_LCCDATA14;
                _MF_LCCDATA14 = _MF_LCWSBLOCK;
                int _MF_TEMP_9;
                _MF_TEMP_9 = _MF_TEMP_8;
                // Stores the call's 32-bit return code big-endian into the status at 15464..15467,
                // so the literal comparisons that follow see it byte for byte. Each later status
                // store in this class follows the same pattern.
                _MF_LCCDATA14[15467] = ((byte)(_MF_TEMP_9 & 255));
                _MF_LCCDATA14[15466] = ((byte)((_MF_TEMP_9 = _MF_TEMP_9 >> 8) & 255));
                _MF_LCCDATA14[15465] = ((byte)((_MF_TEMP_9 = _MF_TEMP_9 >> 8) & 255));
                _MF_TEMP_9 = _MF_TEMP_9 >> 8;
                if ((_MF_TEMP_9 <= 255))
                {
                    _MF_LCCDATA14[15464] = ((byte)(_MF_TEMP_9));
                }
                else
                {
                    _MF_LCCDATA14[15464] = ((byte)(_MF_TEMP_9 & 255));
                }
            }
            // After a failed conversion the status is the literal at 2608, so this branch is not
            // taken and the else branch sets the literal at 2653.
            _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 1089, 4) == 0);
            if (_MF_ResultCompare)
            {
                this._MF_PERFORM_496014_8(ref _MF_LCDATA);
                int _MF_TEMP_10;
                _MF_TEMP_10 = ByteStreamAPI.CBL_CREATE_FILE(new Reference(_MF_LCWSBLOCK, 18264, 260, -1744830464), ref _MF_LCWSBLOCK[18008], ref _MF_LCWSBLOCK[18009], ref _MF_LCWSBLOCK[18010], new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 80), 4, 168345603));
                byte[] _MF_LCCDATA15;
                _MF_LCCDATA15 = _MF_LCWSBLOCK;
                int _MF_TEMP_11;
                _MF_TEMP_11 = _MF_TEMP_10;
                _MF_LCCDATA15[15467] = ((byte)(_MF_TEMP_11 & 255));
                _MF_LCCDATA15[15466] = ((byte)((_MF_TEMP_11 = _MF_TEMP_11 >> 8) & 255));
                _MF_LCCDATA15[15465] = ((byte)((_MF_TEMP_11 = _MF_TEMP_11 >> 8) & 255));
                _MF_TEMP_11 = _MF_TEMP_11 >> 8;
                if ((_MF_TEMP_11 <= 255))
                {
                    _MF_LCCDATA15[15464] = ((byte)(_MF_TEMP_11));
                }
                else
                {
                    _MF_LCCDATA15[15464] = ((byte)(_MF_TEMP_11 & 255));
                }
            }
            else
            {
                // An existing file also ends up here, because a successful existence check does
                // not match the literal at 1089.
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 2653, 4);
            }
            // Reports only when the status is not the literal at offset 0 and the value at 15540
            // is 3 or less.
            _MF_ResultCompare = ((Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0) 
                        && (Comp5.Load32bitU(_MF_LCWSBLOCK, 15540, 4) <= 3));
            if (_MF_ResultCompare)
            {
                // Fills parallel tables: 4-byte codes at 16724, 8-byte pointers at 16784 and
                // 4-byte lengths at 16668, with the entry count (2 here) at 16144 and the number
                // 409 at 16152. Entry 1 is code 7 pointing at the 4-byte status, and entry 2 is
                // code 1 pointing at the 260-byte name at aod+96.
                Comp5.Store32bit(409, _MF_LCWSBLOCK, 16152);
                Comp5.Store32bit(2, _MF_LCWSBLOCK, 16144);
                Comp5.Store32bit(7, _MF_LCWSBLOCK, 16724);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCWSBLOCK, 15464, 0, this), _MF_LCWSBLOCK, 16784);
                Comp5.Store32bit(4, _MF_LCWSBLOCK, 16668);
                Comp5.Store32bit(1, _MF_LCWSBLOCK, (16724 + 4));
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), 0, this), _MF_LCWSBLOCK, (16784 + 8));
                Comp5.Store32bit(260, _MF_LCWSBLOCK, (16668 + 4));
                this._MF_PERFORM_496014_9(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Processes generations numbered from 1 upward with the counter at 17652. It stops when
        /// the counter equals the 4-byte limit at aod+1152, or when the status matches the literal
        /// at 1089. For each number it builds the name with _43 and converts it with _7. When oh is
        /// 0 it calls the exit with code 5 and deletes the file. When oh is 1 it builds a second
        /// name from the base at 18792 and renames the first file to it. oh is cleared at the end.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_57(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 17652);
            while (true)
            {
                // The test comes before the work, so a limit of 4 processes 1, 2 and 3 only, and a
                // limit of 1 processes none.
                if (((Comp5.Load32bitU(_MF_LCWSBLOCK, 17652, 4) == Comp5.Load32bitU(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 1152), 4)) 
                            || (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 1089, 4) == 0)))
                {
                    break;
                }
                // The counter becomes 17 display digits at 20200. _43 takes the generation suffix
                // from there, so counter 3 gives "00000000000000003".
                Display.Store64bitUU(((ulong)(Comp5.Load32bitU(_MF_LCWSBLOCK, 17652, 4))), _MF_LCWSBLOCK, 20200, 17);
                this._MF_PERFORM_496014_43(ref _MF_LCDATA);
                // Code 5 goes into 17696 after _43, which stores 17 there, so _49 receives 5.
                if ((0 == this.oh))
                {
                    Comp5.Store32bit(5, _MF_LCWSBLOCK, 17696);
                    this._MF_PERFORM_496014_49(ref _MF_LCDATA);
                }
                this._MF_PERFORM_496014_7(ref _MF_LCDATA);
                // With oh = 1, the first converted name is saved at 18528 and the caller's base at
                // aod+616 is saved at 19584. The base is replaced by the 260 bytes at 18792, and
                // the name is rebuilt with the same digits still at 20200 and then converted into
                // 18264.
                if ((1 == this.oh))
                {
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 18264, _MF_LCWSBLOCK, 18528, 260);
                    Buffer.BlockCopy(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 616), _MF_LCWSBLOCK, 19584, 260);
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 18792, _MF_LCDATA.aoc, (_MF_LCDATA.aod + 616), 260);
                    this._MF_PERFORM_496014_43(ref _MF_LCDATA);
                    this._MF_PERFORM_496014_7(ref _MF_LCDATA);
                    // Puts the caller's base back, so the next pass and the caller see the
                    // original base.
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 19584, _MF_LCDATA.aoc, (_MF_LCDATA.aod + 616), 260);
                }
                {
                    bool _MF_ResultCompare;
                    // The delete or rename runs only if the last conversion left the literal at
                    // offset 0 in the status.
                    _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0);
                    if (_MF_ResultCompare)
                    {
                        if ((0 == this.oh))
                        {
                            int _MF_TEMP_13;
                            _MF_TEMP_13 = FileAPI.CBL_DELETE_FILE(new Reference(_MF_LCWSBLOCK, 18264, 260, -1744830464));
                            byte[] _MF_LCCDATA16;
                            _MF_LCCDATA16 = _MF_LCWSBLOCK;
                            int _MF_TEMP_14;
                            _MF_TEMP_14 = _MF_TEMP_13;
                            _MF_LCCDATA16[15467] = ((byte)(_MF_TEMP_14 & 255));
                            _MF_LCCDATA16[15466] = ((byte)((_MF_TEMP_14 = _MF_TEMP_14 >> 8) & 255));
                            _MF_LCCDATA16[15465] = ((byte)((_MF_TEMP_14 = _MF_TEMP_14 >> 8) & 255));
                            _MF_TEMP_14 = _MF_TEMP_14 >> 8;
                            if ((_MF_TEMP_14 <= 255))
                            {
                                _MF_LCCDATA16[15464] = ((byte)(_MF_TEMP_14));
                            }
                            else
                            {
                                _MF_LCCDATA16[15464] = ((byte)(_MF_TEMP_14 & 255));
                            }
                        }
                        else
                        {
                            int _MF_TEMP_15;
                            // Renames from the name built from the caller's base (18528) to the
                            // name built from the base at 18792 (18264).
                            _MF_TEMP_15 = FileAPI.CBL_RENAME_FILE(new Reference(_MF_LCWSBLOCK, 18528, 260, -1744830464), new Reference(_MF_LCWSBLOCK, 18264, 260, -1744830464));
                            byte[] _MF_LCCDATA17;
                            _MF_LCCDATA17 = _MF_LCWSBLOCK;
                            int _MF_TEMP_16;
                            _MF_TEMP_16 = _MF_TEMP_15;
                            _MF_LCCDATA17[15467] = ((byte)(_MF_TEMP_16 & 255));
                            _MF_LCCDATA17[15466] = ((byte)((_MF_TEMP_16 = _MF_TEMP_16 >> 8) & 255));
                            _MF_LCCDATA17[15465] = ((byte)((_MF_TEMP_16 = _MF_TEMP_16 >> 8) & 255));
                            _MF_TEMP_16 = _MF_TEMP_16 >> 8;
                            if ((_MF_TEMP_16 <= 255))
                            {
                                _MF_LCCDATA17[15464] = ((byte)(_MF_TEMP_16));
                            }
                            else
                            {
                                _MF_LCCDATA17[15464] = ((byte)(_MF_TEMP_16 & 255));
                            }
                        }
                    }
                }
                // The counter is stored back as 32 bits, and the loop test above compares it with
                // the limit.
                Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17652, 4) + 1)), _MF_LCWSBLOCK, 17652);
            }
            // Clears the mode, so the next call to _57 deletes unless oh is set to 1 again.
            this.oh = 0;
        }
        
        /// <summary>
        /// Builds the name of one generation in the caller area at aod+96. It copies L bytes of the
        /// base from aod+616, where L is the 4-byte value at aod+876. It then writes a one-byte
        /// separator from literal 1028 at base position P, where P is L (or 258 when L+3 exceeds
        /// 260). The digits follow it, taken from the 17-digit counter at 20200 with start byte
        /// aod+1156 and length byte aod+1157, and then one byte from literal 651.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_43(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            bool _MF_ResultCompare;
            byte[] _MF_LCWSBLOCK;
            byte[] _MF_LIWSBLOCK1;
            byte[] _MF_LIWSBLOCK2;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            _MF_LIWSBLOCK1 = _MF_LCDATA.aoc;
            _MF_LIWSBLOCK2 = _MF_LCDATA.aoc;
            // The copy length is L itself, so L must not exceed the 260-byte fields at either end.
            Buffer.BlockCopy(_MF_LIWSBLOCK1, (_MF_LCDATA.aod + 616), _MF_LIWSBLOCK2, (_MF_LCDATA.aod + 96), ((int)(Comp5.Load32bitU(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 876), 4))));
            Comp5.Store32bit(17, _MF_LCWSBLOCK, 17696);
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 17700);
            Buffer.BlockCopy(_MF_LCWSBLOCK, 17700, _MF_LCWSBLOCK, 17704, 4);
            // 17704 is 1 + L + 2. When that exceeds 260, the position becomes 260 - 1 - 1 = 258;
            // otherwise it is L. So L = 10 gives P = 10, and L = 258 gives P = 258.
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) 
                            + Comp5.Load32bitU(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 876), 4))), _MF_LCWSBLOCK, 17704);
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) + 2)), _MF_LCWSBLOCK, 17704);
            _MF_ResultCompare = (Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) > 260);
            if (_MF_ResultCompare)
            {
                Comp5.Store32bit(260, _MF_LCWSBLOCK, 17704);
                Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) 
                                - Comp5.Load32bitU(_MF_LCWSBLOCK, 17700, 4))), _MF_LCWSBLOCK, 17704);
                Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) - 1)), _MF_LCWSBLOCK, 17704);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 876), _MF_LCWSBLOCK, 17704, 4);
            }
            // The separator is written at offset P - 1, the last base byte. With L = 10 it
            // replaces the tenth byte of the base.
            Buffer.BlockCopy(_MF_LITBLOCK, 1028, _MF_LCDATA.aoc, ((_MF_LCDATA.aod + 96) 
                            + ((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) - 1)))), 1);
            // When the 17 digits match the literal at 2618, the start and length bytes are saved
            // in ol and om and temporarily set to 1, so one digit is used. They are restored right
            // after the copy.
            _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 20200, _MF_LITBLOCK, 2618, 17) == 0);
            if (_MF_ResultCompare)
            {
                this.ol = _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1157)];
                this.om = _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1156)];
                _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1157)] = 1;
                _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1156)] = 1;
            }
            // The digits are copied from 20200 + start - 1, with the given length, to offset P.
            // With start 15 and length 3, counter 3 gives "003" at offsets 10..12 when P = 10.
            Buffer.BlockCopy(_MF_LCWSBLOCK, (20200 
                            + ((int)((_MF_LCDATA.aoc[(_MF_LCDATA.aod + 1156)] - 1)))), _MF_LCDATA.aoc, ((_MF_LCDATA.aod + 96) 
                            + ((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4) + 1) - 1))), 
                    ((int)(_MF_LCDATA.aoc[(_MF_LCDATA.aod + 1157)])));
            // The length is read after the copy but before the restore below, so a temporary
            // length of 1 is what gets counted.
            Comp5.Store32bit(((int)(_MF_LCDATA.aoc[(_MF_LCDATA.aod + 1157)])), _MF_LCWSBLOCK, 17700);
            _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 20200, _MF_LITBLOCK, 2618, 17) == 0);
            if (_MF_ResultCompare)
            {
                _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1157)] = this.ol;
                _MF_LCDATA.aoc[(_MF_LCDATA.aod + 1156)] = this.om;
            }
            // 17700 becomes the number of digits plus P, so the closing byte goes right after the
            // last digit, at offset 13 in the example.
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17700, 4) 
                            + Comp5.Load32bitU(_MF_LCWSBLOCK, 17704, 4))), _MF_LCWSBLOCK, 17700);
            Buffer.BlockCopy(_MF_LITBLOCK, 651, _MF_LCDATA.aoc, ((_MF_LCDATA.aod + 96) 
                            + ((int)((Comp5.Load32bitU(_MF_LCWSBLOCK, 17700, 4) + 1) - 1))), 1);
        }
        
        /// <summary>
        /// Checks the file system that _37 found, using the procedure pointer at 26920, which _7
        /// set and _37 may have cleared. It calls that pointer with function 0, the path at 26632
        /// and a 36-byte buffer at 26928. If the call fails it reports code 14. Otherwise it
        /// reports code 13 when the value at 26936 is less than the value at 26944 divided by 100
        /// and then multiplied by op.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_26(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            bool _MF_LCWSAUX;
            bool _MF_ResultCompare;
            bool _MF_ResultOr;
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSAUX = true;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            // Skips everything when Compare64 reports the pointer as equal to 0, for example after
            // _37 has zeroed it.
            _MF_ResultOr = (ProcedurePointer.Compare64((long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 26920, 8)), 0, this) != _MF_LCWSAUX);
            if (_MF_ResultOr)
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 26928, _MF_LITBLOCK, 0, 4);
                // The first 4 bytes of the buffer come from the literal at offset 0 and the next 4
                // hold its size, 36. The 8-byte values the call returns are read at 26936 and
                // 26944.
                Comp5.Store32bit(36, _MF_LCWSBLOCK, 26932);
                int _MF_TEMP_41;
                _MF_TEMP_41 = Control.Call(((uint)(0)), (long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 26920, 8)), new object[] {
                            0U, 
                            new Reference(_MF_LCWSBLOCK, 26632, 260, -1744830464), 
                            new Reference(_MF_LCWSBLOCK, 26928, 36, -1744830464)}, this);
                byte[] _MF_LCCDATA56;
                _MF_LCCDATA56 = _MF_LCWSBLOCK;
                int _MF_TEMP_42;
                _MF_TEMP_42 = _MF_TEMP_41;
                _MF_LCCDATA56[15467] = ((byte)(_MF_TEMP_42 & 255));
                _MF_LCCDATA56[15466] = ((byte)((_MF_TEMP_42 = _MF_TEMP_42 >> 8) & 255));
                _MF_LCCDATA56[15465] = ((byte)((_MF_TEMP_42 = _MF_TEMP_42 >> 8) & 255));
                _MF_TEMP_42 = _MF_TEMP_42 >> 8;
                if ((_MF_TEMP_42 <= 255))
                {
                    _MF_LCCDATA56[15464] = ((byte)(_MF_TEMP_42));
                }
                else
                {
                    _MF_LCCDATA56[15464] = ((byte)(_MF_TEMP_42 & 255));
                }
                _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0);
                if (_MF_ResultCompare)
                {
                    Comp5.Store32bit(14, _MF_LCWSBLOCK, 17696);
                    this._MF_PERFORM_496014_49(ref _MF_LCDATA);
                }
                else
                {
                    // Copies the 8-byte value at 26944 into 26584, where the threshold is worked
                    // out.
                    Buffer.BlockCopy(_MF_LCWSBLOCK, 26944, _MF_LCWSBLOCK, 26584, 8);
                    // The division comes first and truncates. With 50,000 and op = 10, the
                    // threshold is 500 × 10 = 5,000. With 199 and op = 10, it is 1 × 10 = 10.
                    Comp5.Store64bit((long)((((ulong)((Comp5.Load64bitU(_MF_LCWSBLOCK, 26584, 8) / ((uint)(100))))) 
                                    * ((uint)(op)))), _MF_LCWSBLOCK, 26584);
                    // An unsigned 8-byte comparison: a value of 4,000 at 26936 against a threshold
                    // of 5,000 triggers code 13.
                    _MF_ResultCompare = (Comp5.Load64bitU(_MF_LCWSBLOCK, 26936, 8) < Comp5.Load64bitU(_MF_LCWSBLOCK, 26584, 8));
                    if (_MF_ResultCompare)
                    {
                        Comp5.Store32bit(13, _MF_LCWSBLOCK, 17696);
                        this._MF_PERFORM_496014_49(ref _MF_LCDATA);
                    }
                }
            }
        }
        
        /// <summary>
        /// Extracts part of the caller's name at aod+96 into 26632, the path that _26 queries. It
        /// sets up a 24-byte parameter block at 26896 from two literals and a zero byte, then calls
        /// CBL_SPLIT_FILENAME. On success it copies the part given by the 1-based start (big-endian
        /// 16 bits at 26900) and length (at 26902), then appends one byte from literal 651. On
        /// failure it zeroes the pointer at 26920, so _26 does nothing, and reports code 14.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_37(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            bool _MF_LCWSAUX;
            bool _MF_ResultCompare;
            bool _MF_ResultOr;
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSAUX = true;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            _MF_ResultOr = (ProcedurePointer.Compare64((long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 26920, 8)), 0, this) != _MF_LCWSAUX);
            if (_MF_ResultOr)
            {
                // Works on a 260-byte copy at 26320, so the caller's name is not changed.
                Buffer.BlockCopy(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), _MF_LCWSBLOCK, 26320, 260);
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 26896, _MF_LITBLOCK, 1011, 2);
                _MF_LCWSBLOCK[26898] = 0;
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 26914, _MF_LITBLOCK, 1013, 2);
                int _MF_TEMP_47;
                _MF_TEMP_47 = FileNameAPI.CBL_SPLIT_FILENAME(new Reference(_MF_LCWSBLOCK, 26896, 24, -1744830464), new Reference(_MF_LCWSBLOCK, 26320, 260, -1744830464));
                byte[] _MF_LCCDATA66;
                _MF_LCCDATA66 = _MF_LCWSBLOCK;
                int _MF_TEMP_48;
                _MF_TEMP_48 = _MF_TEMP_47;
                _MF_LCCDATA66[15467] = ((byte)(_MF_TEMP_48 & 255));
                _MF_LCCDATA66[15466] = ((byte)((_MF_TEMP_48 = _MF_TEMP_48 >> 8) & 255));
                _MF_LCCDATA66[15465] = ((byte)((_MF_TEMP_48 = _MF_TEMP_48 >> 8) & 255));
                _MF_TEMP_48 = _MF_TEMP_48 >> 8;
                if ((_MF_TEMP_48 <= 255))
                {
                    _MF_LCCDATA66[15464] = ((byte)(_MF_TEMP_48));
                }
                else
                {
                    _MF_LCCDATA66[15464] = ((byte)(_MF_TEMP_48 & 255));
                }
                _MF_ResultCompare = (Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4) == 0);
                if (_MF_ResultCompare)
                {
                    // With start 1 and length 12, bytes 26320..26331 go to 26632..26643 and the
                    // closing byte to 26644.
                    Buffer.BlockCopy(_MF_LCWSBLOCK, (26320 + (((_MF_LCWSBLOCK[26900] << 8) 
                                    + _MF_LCWSBLOCK[26901]) - 1)), _MF_LCWSBLOCK, 26632, ((_MF_LCWSBLOCK[26902] << 8) 
                                    + _MF_LCWSBLOCK[26903]));
                    Buffer.BlockCopy(_MF_LITBLOCK, 651, _MF_LCWSBLOCK, (26632 + ((((_MF_LCWSBLOCK[26902] << 8) 
                                    + _MF_LCWSBLOCK[26903]) + 1) - 1)), 1);
                }
                else
                {
                    Comp5.Store64bit(0, _MF_LCWSBLOCK, 26920);
                    Comp5.Store32bit(14, _MF_LCWSBLOCK, 17696);
                    this._MF_PERFORM_496014_49(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Converts the 260-byte name at aod+96 into 18264 with CBL_FILENAME_CONVERT, using the
        /// flag byte at 18019. After a successful conversion it runs the path and space checks in
        /// _37 and _26.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_7(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            int _MF_TEMP_5;
            _MF_TEMP_5 = FileNameAPI.CBL_FILENAME_CONVERT(ref _MF_LCWSBLOCK[18019], new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), 260, -1744830464), new Reference(_MF_LCWSBLOCK, 18264, 260, -1744830464), ((uint)(260)), ((uint)(260)));
            byte[] _MF_LCCDATA18;
            _MF_LCCDATA18 = _MF_LCWSBLOCK;
            int _MF_TEMP_6;
            _MF_TEMP_6 = _MF_TEMP_5;
            _MF_LCCDATA18[15467] = ((byte)(_MF_TEMP_6 & 255));
            _MF_LCCDATA18[15466] = ((byte)((_MF_TEMP_6 = _MF_TEMP_6 >> 8) & 255));
            _MF_LCCDATA18[15465] = ((byte)((_MF_TEMP_6 = _MF_TEMP_6 >> 8) & 255));
            _MF_TEMP_6 = _MF_TEMP_6 >> 8;
            if ((_MF_TEMP_6 <= 255))
            {
                _MF_LCCDATA18[15464] = ((byte)(_MF_TEMP_6));
            }
            else
            {
                _MF_LCCDATA18[15464] = ((byte)(_MF_TEMP_6 & 255));
            }
            // When the conversion status does not match the success literal, it is replaced by the
            // literal at 2608, and the space check is not run.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0))
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 2608, 4);
            }
            else
            {
                // _37 reads this handle and may zero it, and _26 calls through it, so the handle
                // has to be set first and the two must run in this order.
                Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("CBL_GET_FILE_SYSTEM_INFO", this), _MF_LCWSBLOCK, 26920);
                this._MF_PERFORM_496014_37(ref _MF_LCDATA);
                this._MF_PERFORM_496014_26(ref _MF_LCDATA);
                // The checks report only through _49. The status is then forced back to the
                // literal at offset 0, so callers such as _58 and _57 go on to use the converted
                // name.
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
            }
        }
        
        /// <summary>
        /// Marks 16156 with 1 before handing the argument tables built by _49 to _93.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_87(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_LCWSBLOCK, 16156);
            this._MF_PERFORM_496014_93(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Reports an event through the exit at 17912 (see _56), unless Compare64 reports that
        /// pointer as equal to 0. The exit receives the code at 17696, the caller's name, the
        /// current status in oi, and several workspace fields. Afterwards the status is rebuilt
        /// from oi, so the exit's return code does not survive. When the value at 15540 is at most
        /// 1, it also builds a four-entry argument table and calls _87.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_49(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            bool _MF_LCWSAUX;
            bool _MF_ResultOr;
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSAUX = true;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            _MF_ResultOr = (ProcedurePointer.Compare64((long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 17912, 8)), 0, this) != _MF_LCWSAUX);
            if (_MF_ResultOr)
            {
                // Reads the 4-byte status big-endian, sign-extending the top byte through sbyte.
                // Bytes 0x00 0x00 0x00 0x23 give 35, and a top byte of 0x80 or above gives a
                // negative int before the uint cast.
                this.oi = ((uint)(((((sbyte)(_MF_LCWSBLOCK[15464]) << 24) 
                                + ((((int)(_MF_LCWSBLOCK[15465]) 
                                        <= 255) 
                                    ? ((int)(_MF_LCWSBLOCK[15465])) 
                                    : 256) << 16)) 
                                + ((((int)(_MF_LCWSBLOCK[15466]) 
                                        <= 255) 
                                    ? ((int)(_MF_LCWSBLOCK[15466])) 
                                    : 256) << 8)) 
                            + (int)(_MF_LCWSBLOCK[15467])));
                int _MF_TEMP_7;
                // The first argument is the code that callers store at 17696 just before calling,
                // for example 5 from _57, 13 or 14 from _26, and 14 from _37.
                _MF_TEMP_7 = Control.Call(((uint)(0)), (long)(Comp5.Load64bitU(_MF_LCWSBLOCK, 17912, 8)), new object[] {
                            Comp5.Load32bitU(_MF_LCWSBLOCK, 17696, 4), 
                            new Reference(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), 260, -1744830464), 
                            new Reference(_MF_LCWSBLOCK, 19848, 2, -1744830464), 
                            new Reference(_MF_LCWSBLOCK, 20152, 14, 302858240), 
                            new Reference(_MF_LCWSBLOCK, 20168, 14, 302858240), 
                            new Reference(_MF_LCWSBLOCK, 20120, 14, 302858240), 
                            new Reference(_MF_LCWSBLOCK, 20136, 14, 302858240), 
                            this.oi, 
                            new Reference(_MF_LCWSBLOCK, 17628, 8, 169000967), 
                            new Reference(_MF_LCWSBLOCK, 17980, 8, 169000967), 
                            new Reference(_MF_LCWSBLOCK, 26968, 12, -1744830464)}, this);
                byte[] _MF_LCCDATA27;
                _MF_LCCDATA27 = _MF_LCWSBLOCK;
                int _MF_TEMP_8;
                _MF_TEMP_8 = _MF_TEMP_7;
                _MF_LCCDATA27[15467] = ((byte)(_MF_TEMP_8 & 255));
                _MF_LCCDATA27[15466] = ((byte)((_MF_TEMP_8 = _MF_TEMP_8 >> 8) & 255));
                _MF_LCCDATA27[15465] = ((byte)((_MF_TEMP_8 = _MF_TEMP_8 >> 8) & 255));
                _MF_TEMP_8 = _MF_TEMP_8 >> 8;
                if ((_MF_TEMP_8 <= 255))
                {
                    _MF_LCCDATA27[15464] = ((byte)(_MF_TEMP_8));
                }
                else
                {
                    _MF_LCCDATA27[15464] = ((byte)(_MF_TEMP_8 & 255));
                }
                // Restores the status to the value it had before the exit, taken modulo
                // 1,000,000,000, before pointing the table at it.
                if ((Comp5.Load32bitU(_MF_LCWSBLOCK, 15540, 4) <= 1))
                {
                    int _MF_TEMP_312;
                    _MF_TEMP_312 = ((int)(this.oi) % 1000000000);
                    byte[] _MF_LCCDATA28;
                    _MF_LCCDATA28 = _MF_LCWSBLOCK;
                    int _MF_TEMP_313;
                    _MF_TEMP_313 = _MF_TEMP_312;
                    _MF_LCCDATA28[15467] = ((byte)(_MF_TEMP_313 & 255));
                    _MF_LCCDATA28[15466] = ((byte)((_MF_TEMP_313 = _MF_TEMP_313 >> 8) & 255));
                    _MF_LCCDATA28[15465] = ((byte)((_MF_TEMP_313 = _MF_TEMP_313 >> 8) & 255));
                    _MF_TEMP_313 = _MF_TEMP_313 >> 8;
                    if ((_MF_TEMP_313 <= 255))
                    {
                        _MF_LCCDATA28[15464] = ((byte)(_MF_TEMP_313));
                    }
                    else
                    {
                        _MF_LCCDATA28[15464] = ((byte)(_MF_TEMP_313 & 255));
                    }
                    // Four entries this time, with 400 at 16152: code 7 for the status, code 3 for
                    // the code at 17696, code 1 for the 260-byte name, and the literal at offset 0
                    // as the code of the 2-byte field at 19848.
                    Comp5.Store32bit(400, _MF_LCWSBLOCK, 16152);
                    Comp5.Store32bit(4, _MF_LCWSBLOCK, 16144);
                    Comp5.Store32bit(7, _MF_LCWSBLOCK, 16724);
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCWSBLOCK, 15464, 0, this), _MF_LCWSBLOCK, 16784);
                    Comp5.Store32bit(4, _MF_LCWSBLOCK, 16668);
                    Comp5.Store32bit(3, _MF_LCWSBLOCK, (16724 + 4));
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCWSBLOCK, 17696, 0, this), _MF_LCWSBLOCK, (16784 + 8));
                    Comp5.Store32bit(4, _MF_LCWSBLOCK, (16668 + 4));
                    Comp5.Store32bit(1, _MF_LCWSBLOCK, (16724 + 8));
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.aoc, (_MF_LCDATA.aod + 96), 0, this), _MF_LCWSBLOCK, (16784 + 16));
                    Comp5.Store32bit(260, _MF_LCWSBLOCK, (16668 + 8));
                    Alphanumeric.CopyBlock(_MF_LCWSBLOCK, (16724 + 12), _MF_LITBLOCK, 0, 4);
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCWSBLOCK, 19848, 0, this), _MF_LCWSBLOCK, (16784 + 24));
                    Comp5.Store32bit(2, _MF_LCWSBLOCK, (16668 + 12));
                    this._MF_PERFORM_496014_87(ref _MF_LCDATA);
                }
                // Runs whether or not the table was built. For example, oi = 1,000,000,005 leaves
                // the status as 00 00 00 05.
                int _MF_TEMP_318;
                _MF_TEMP_318 = ((int)(this.oi) % 1000000000);
                byte[] _MF_LCCDATA29;
                _MF_LCCDATA29 = _MF_LCWSBLOCK;
                int _MF_TEMP_319;
                _MF_TEMP_319 = _MF_TEMP_318;
                _MF_LCCDATA29[15467] = ((byte)(_MF_TEMP_319 & 255));
                _MF_LCCDATA29[15466] = ((byte)((_MF_TEMP_319 = _MF_TEMP_319 >> 8) & 255));
                _MF_LCCDATA29[15465] = ((byte)((_MF_TEMP_319 = _MF_TEMP_319 >> 8) & 255));
                _MF_TEMP_319 = _MF_TEMP_319 >> 8;
                if ((_MF_TEMP_319 <= 255))
                {
                    _MF_LCCDATA29[15464] = ((byte)(_MF_TEMP_319));
                }
                else
                {
                    _MF_LCCDATA29[15464] = ((byte)(_MF_TEMP_319 & 255));
                }
            }
        }
        
        /// <summary>
        /// Chooses the exit that _49 calls: the handle for "XFHTLXIT" when ot is 0, otherwise the
        /// handle for "FSTLXIT". It must run before _49, which does nothing while the pointer at
        /// 17912 compares equal to 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_496014_56(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_LCWSBLOCK;
            _MF_LCWSBLOCK = this._MF_WSBLOCK;
            if ((0 == this.ot))
            {
                Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("XFHTLXIT", this), _MF_LCWSBLOCK, 17912);
            }
            else
            {
                Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("FSTLXIT", this), _MF_LCWSBLOCK, 17912);
            }
        }
    }
}
