/*
 * Prepares a file-handler request in the local block _MF_LCDATA._MF_LCBLOCK from a caller record
 * addressed by ahx/ahy, then resolves the file name the request carries. _MF_PERFORM_346_62 either
 * copies the record's fields to fixed local offsets or, when the record's byte 4 is zero, writes
 * default values instead. _MF_PERFORM_346_51 looks the name at local offset 968 up in a five-entry
 * table in _MF_WSBLOCK, then splits the name, and continues to _MF_PERFORM_346_137 only when the
 * split status at working-storage offset 15464 matches the literal at offset 0. That step chooses
 * a handler index, may fetch redirection settings from a nested program, fills an empty handler
 * slot, and shortens name parts that are too long. The methods return nothing: all results are
 * left in _MF_LCDATA, _MF_WSBLOCK and instance fields such as my.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Runtime.CompilerServices;
    using Runtime;
    using QuabeVex.COBOL.Program;
    
    
    public partial class GARDELIO : IObjectControl
    {
        [SpecialName()]
        private void _MF_PERFORM_346_62(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // When xm is true for aly and me is zero, neither the defaults nor the record copy
            // runs, so the local fields keep whatever they held before.
            if (xm(_MF_LCDATA.aly) && 0 == me)
            {
                return ;
            }
            // A zero at record byte 4 selects the defaults in _MF_PERFORM_346_57; any other value
            // copies the record's fields.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4L] == 0)
            {
                _MF_PERFORM_346_57(ref _MF_LCDATA);
                return ;
            }
            _MF_PERFORM_346_58(ref _MF_LCDATA);
        }
        
        [SpecialName()]
        private void _MF_PERFORM_346_58(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The three 8-byte fields go through Comp5 on both the load and the store, so their
            // byte order is kept as stored.
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 168, 8), _MF_LCDATA._MF_LCBLOCK, 14112);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 184, 8), _MF_LCDATA._MF_LCBLOCK, 14128);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 160, 8), _MF_LCDATA._MF_LCBLOCK, 14104);
            byte[] ahx = _MF_LCDATA.ahx;
            int ahy = _MF_LCDATA.ahy;
            // The record holds its 16-bit and 32-bit fields high byte first and they are assembled
            // by hand here. For example, bytes 0x01 and 0x02 at +58/+59 become 258, which Comp5
            // then stores in native order at 14180.
            Comp5.Store16bit((short)((ahx[ahy + 58] << 8) + ahx[ahy + 59]), _MF_LCDATA._MF_LCBLOCK, 14180);
            Comp5.Store16bit((short)((ahx[ahy + 52] << 8) + ahx[ahy + 53]), _MF_LCDATA._MF_LCBLOCK, 14178);
            _MF_LCDATA._MF_LCBLOCK[14202] = ahx[ahy + 5];
            Comp5.Store16bit((short)((ahx[ahy + 54] << 8) + ahx[ahy + 55]), _MF_LCDATA._MF_LCBLOCK, 14182);
            Comp5.Store32bit((ahx[ahy + 96] << 24) + (ahx[ahy + 97] << 16) + (ahx[ahy + 98] << 8) + ahx[ahy + 99], _MF_LCDATA._MF_LCBLOCK, 14148);
            Comp5.Store32bit((ahx[ahy + 92] << 24) + (ahx[ahy + 93] << 16) + (ahx[ahy + 94] << 8) + ahx[ahy + 95], _MF_LCDATA._MF_LCBLOCK, 14144);
            _MF_LCDATA._MF_LCBLOCK[14227] = ahx[ahy + 26];
            _MF_LCDATA._MF_LCBLOCK[14228] = ahx[ahy + 27];
            _MF_LCDATA._MF_LCBLOCK[14220] = ahx[ahy + 17];
            _MF_LCDATA._MF_LCBLOCK[14221] = ahx[ahy + 18];
            _MF_LCDATA._MF_LCBLOCK[14224] = ahx[ahy + 23];
            _MF_LCDATA._MF_LCBLOCK[14211] = ahx[ahy + 21];
            _MF_LCDATA._MF_LCBLOCK[14208] = ahx[ahy + 22];
            _MF_LCDATA._MF_LCBLOCK[14226] = ahx[ahy + 25];
            _MF_LCDATA._MF_LCBLOCK[14210] = ahx[ahy + 28];
            _MF_LCDATA._MF_LCBLOCK[14209] = ahx[ahy + 29];
            _MF_LCDATA._MF_LCBLOCK[14216] = ahx[ahy + 20];
            _MF_LCDATA._MF_LCBLOCK[14212] = ahx[ahy + 19];
            _MF_LCDATA._MF_LCBLOCK[14213] = ahx[ahy + 36];
            _MF_LCDATA._MF_LCBLOCK[14225] = ahx[ahy + 24];
            _MF_LCDATA._MF_LCBLOCK[14219] = ahx[ahy + 12];
            _MF_LCDATA._MF_LCBLOCK[14217] = ahx[ahy + 9];
            _MF_LCDATA._MF_LCBLOCK[14214] = ahx[ahy + 8];
            // These two bytes are block-copied as they are, with no byte swap, unlike the 16-bit
            // fields around them.
            Buffer.BlockCopy((Array)ahx, ahy + 48, (Array)_MF_LCDATA._MF_LCBLOCK, 14176, 2);
            _MF_LCDATA._MF_LCBLOCK[14215] = ahx[ahy + 16];
            _MF_LCDATA._MF_LCBLOCK[14222] = ahx[ahy + 13];
            _MF_LCDATA._MF_LCBLOCK[14229] = ahx[ahy + 14];
            _MF_LCDATA._MF_LCBLOCK[14234] = ahx[ahy + 10];
            _MF_LCDATA._MF_LCBLOCK[14237] = ahx[ahy + 33];
            _MF_LCDATA._MF_LCBLOCK[14235] = ahx[ahy + 31];
            _MF_LCDATA._MF_LCBLOCK[14236] = ahx[ahy + 32];
            _MF_LCDATA._MF_LCBLOCK[14238] = ahx[ahy + 34];
            _MF_LCDATA._MF_LCBLOCK[14239] = ahx[ahy + 35];
        }
        
        [SpecialName()]
        private void _MF_PERFORM_346_57(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 700, 2);
            // Only the two-byte status at 14048 and byte 14223 are set. All other fields that the
            // copy path would fill keep their earlier contents.
            _MF_LCDATA._MF_LCBLOCK[14223] = 6;
        }
        
        [SpecialName()]
        private void _MF_PERFORM_346_51(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Sets amr to 1 only when the name at 968 equals one of the table entries.
            _MF_PERFORM_346_135(ref _MF_LCDATA);
            if (1 == _MF_LCDATA.amr)
            {
                // A table match skips splitting entirely. The status word at 15464 is then taken
                // from the literal at offset 0, so callers see it as if the split had matched.
                _MF_PERFORM_346_52(ref _MF_LCDATA);
                _MF_LCDATA.alh = 0U;
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                return ;
            }
            // The name is staged at 1488 because _MF_PERFORM_346_136 reads from there and copies
            // it onward to its work areas.
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 968, (Array)_MF_LCDATA._MF_LCBLOCK, 1488, 260);
            _MF_PERFORM_346_136(ref _MF_LCDATA);
            // A split status that differs from the literal at offset 0 leaves the literal at 580
            // in 14048 and stops before handler setup. The success path and the table-match path
            // both end with the literal at 324 instead.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 580, 2);
                return ;
            }
            _MF_PERFORM_346_137(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 324, 2);
        }
        
        [SpecialName()]
        private void _MF_PERFORM_346_135(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // amr is cleared first, so an empty table or a failed search always reports no match.
            _MF_LCDATA.amr = 0;
            if (0 >= mx)
            {
                return ;
            }
            my = 1U;
            // Exactly five entries are scanned, whatever positive value mx has. After a failed
            // search the field my is left at 6. After a match it holds the index of the matching
            // entry.
            while (my <= 5)
            {
                // Entries are 35 bytes apart starting at 2226. For example, my = 3 gives 2226 + 2
                // * 35 = 2296, and that entry's length byte sits just before it at 2295.
                int entryOffset = 2226 + ((int)my - 1) * 35;
                // An entry whose first 25 bytes compare equal to the literal at 444 is treated as
                // unused and skipped.
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, entryOffset, _MF_LITBLOCK, 444, 25, 1) != 0)
                {
                    // Only as many bytes as the entry's length byte gives are compared, on both
                    // the entry and the name at 968.
                    int num = _MF_WSBLOCK[entryOffset - 1];
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_WSBLOCK, entryOffset, num, num) == 0)
                    {
                        _MF_LCDATA.amr = 1;
                        return ;
                    }
                }
                my += 1U;
            }
        }
        
        [SpecialName()]
        private void _MF_PERFORM_346_136(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The 24-byte split result area at 12314 is reset first, so fields the split does not
            // write are not left over from an earlier name.
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12332, _MF_LITBLOCK, 1104, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12334, _MF_LITBLOCK, 1104, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12314, _MF_LITBLOCK, 1011, 2);
            _MF_LCDATA._MF_LCBLOCK[12316] = 0;
            _MF_LCDATA._MF_LCBLOCK[12317] = 0;
            // Copies at 1748 and 2008 are taken before splitting. The split works on 1748 and may
            // change it, while 2008 keeps a copy of the name.
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 1488, (Array)_MF_LCDATA._MF_LCBLOCK, 1748, 260);
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 1488, (Array)_MF_LCDATA._MF_LCBLOCK, 2008, 260);
            // A name beginning with one of these three byte values is not split. alv is set to 1
            // and the status is forced to the literal at offset 0, or to the literal at 686 when
            // record byte 5 is above 1.
            if (_MF_LCDATA._MF_LCBLOCK[1488] == 62 || _MF_LCDATA._MF_LCBLOCK[1488] == 60 || _MF_LCDATA._MF_LCBLOCK[1488] == 124)
            {
                _MF_LCDATA.alv = 1;
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4);
                if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] > 1)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 15464, _MF_LITBLOCK, 686, 4);
                }
            }
            else
            {
                _MF_LCDATA.alv = 0;
                int num;
                // Byte 84 selects the routine. When it is zero the library CBL_SPLIT_FILENAME is
                // called directly; otherwise FS_SPLIT_FILENAME is run through the nested program
                // with the same two areas.
                if (_MF_LCDATA._MF_LCBLOCK[84] == 0)
                {
                    num = FileNameAPI.CBL_SPLIT_FILENAME(new Reference(_MF_LCDATA._MF_LCBLOCK, 12314, 24, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 1748, 260, -1744830464));
                }
                else
                {
                    object[] array = new object[2];
                    NestedProgram nestedProgram = _MF_NESTED_1;
                    int num2 = 0;
                    string text = "FS_SPLIT_FILENAME";
                    array[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 12314, 24, -1744830464);
                    array[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 1748, 260, -1744830464);
                    num = (int)Control.Call(nestedProgram, (uint)num2, text, array, this);
                }
                // The 32-bit return code is stored high byte first into the four status bytes that
                // _MF_PERFORM_346_51 compares.
                _MF_WSBLOCK[15464] = (byte)(num >> 24);
                _MF_WSBLOCK[15465] = (byte)(num >> 16);
                _MF_WSBLOCK[15466] = (byte)(num >> 8);
                _MF_WSBLOCK[15467] = (byte)num;
            }
        }
        
        [SpecialName()]
        private void _MF_PERFORM_346_137(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_138(ref _MF_LCDATA);
            // The name at 968 is restored into both 1488 and 1748 after _MF_PERFORM_346_138 runs
            // and before _MF_PERFORM_346_139 runs.
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 968, (Array)_MF_LCDATA._MF_LCBLOCK, 1488, 260);
            Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 968, (Array)_MF_LCDATA._MF_LCBLOCK, 1748, 260);
            _MF_PERFORM_346_139(ref _MF_LCDATA);
            // Handler index 1 is the default. _MF_PERFORM_346_140 runs before the checks below, so
            // those checks override anything it leaves at 384.
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 384);
            if (Comp5.Load32bitU(_MF_WSBLOCK, 44, 4) <= 1U)
            {
                _MF_PERFORM_346_140(ref _MF_LCDATA);
            }
            byte organization = _MF_LCDATA._MF_LCBLOCK[14217];
            // Index 4 is chosen only when mf is 131, byte 14217 is 5 or 6, record byte 5 is
            // nonzero, and the low two bits of 14211 are clear. Byte 14217 being 15 or 16 selects
            // index 3.
            if (131 == mf && (organization == 5 || organization == 6))
            {
                if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 0 || (_MF_LCDATA._MF_LCBLOCK[14211] & 3) != 0)
                {
                    Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 384);
                }
                else
                {
                    Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 384);
                }
            }
            else if (organization == 15 || organization == 16)
            {
                Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 384);
            }
            _MF_LCDATA._MF_LCBLOCK[72] = 0;
            // A nonzero working-storage byte 741 forces byte 84 on. This also makes the nested
            // split routine the one used on any later re-split.
            if (_MF_WSBLOCK[741] != 0)
            {
                _MF_LCDATA._MF_LCBLOCK[84] = 1;
            }
            // Redirection settings are looked up when byte 84 is set, when mm is nonzero, or when
            // the name begins with the 2-byte literal at 645 or the 3-byte literal at 1098.
            if (_MF_LCDATA._MF_LCBLOCK[84] != 0 || 0 != mm || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 645, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 1098, 3, 3) == 0)
            {
                _MF_LCDATA._MF_LCBLOCK[72] = _MF_LCDATA._MF_LCBLOCK[14225];
                // When nd is 1, the name at 968 and alb are saved, and the alternate name at 2788
                // with length aky is used for the lookup. Both are restored once the call returns.
                if (1 == nd)
                {
                    Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 968, (Array)_MF_LCDATA._MF_LCBLOCK, 3048, 260);
                    _MF_LCDATA.akz = _MF_LCDATA.alb;
                    Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 2788, (Array)_MF_LCDATA._MF_LCBLOCK, 968, 260);
                    _MF_LCDATA.alb = _MF_LCDATA.aky;
                }
                object[] array = new object[4];
                bool programNotFound = false;
                try
                {
                    NestedProgram nestedProgram = _MF_NESTED_1;
                    int num2 = 0;
                    string text = "FS_GET_FHREDIR_CONFIG";
                    array[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464);
                    array[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 2008, 260, -1744830464);
                    array[2] = (object)_MF_LCDATA._MF_LCBLOCK[72];
                    array[3] = new Reference(_MF_LCDATA._MF_LCBLOCK, 2528, 260, -1744830464);
                    int num = (int)Control.Call(nestedProgram, (uint)num2, text, array, this);
                    _MF_WSBLOCK[15464] = (byte)(num >> 24);
                    _MF_WSBLOCK[15465] = (byte)(num >> 16);
                    _MF_WSBLOCK[15466] = (byte)(num >> 8);
                    _MF_WSBLOCK[15467] = (byte)num;
                }
                catch (COBOLProgramNotFound)
                {
                    // If the nested entry point is not found, redirection is turned off by
                    // clearing bytes 72 and 84, and the status at 15464 is not changed.
                    programNotFound = true;
                }
                if (!programNotFound)
                {
                    _MF_LCDATA._MF_LCBLOCK[72] = (byte)array[2];
                }
                else
                {
                    _MF_LCDATA._MF_LCBLOCK[72] = 0;
                    _MF_LCDATA._MF_LCBLOCK[84] = 0;
                }
                if (1 == nd)
                {
                    Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 3048, (Array)_MF_LCDATA._MF_LCBLOCK, 968, 260);
                    _MF_LCDATA.alb = _MF_LCDATA.akz;
                }
            }
            // The value 5 at byte 72 is kept only when mm is nonzero.
            if (0 == mm && _MF_LCDATA._MF_LCBLOCK[72] == 5)
            {
                _MF_LCDATA._MF_LCBLOCK[72] = 0;
            }
            if (_MF_LCDATA._MF_LCBLOCK[72] != 0 && _MF_LCDATA._MF_LCBLOCK[72] != 5)
            {
                Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 384);
            }
            // Handler slots are 12 bytes each starting at working-storage 1944: an 8-byte
            // procedure pointer followed by a 4-byte field at +8. Index 1 gives offset 0, and
            // index 4 gives 36, so the slot starts at 1980.
            int handlerOffset = ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) - 1) * 12;
            // A slot is filled only when Compare64 holds for its pointer and zero. Only index 2
            // gets a real pointer, the FHREDIR_FUNC handle; other indices store zero.
            if (ProcedurePointer.Compare64((long)Comp5.Load64bitU(_MF_WSBLOCK, 1944 + handlerOffset, 8), 0L, this))
            {
                Comp5.Store64bit(0L, _MF_LCDATA._MF_LCBLOCK, 8);
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) == 2U)
                {
                    Comp5.Store64bit(ProcedurePointer.GetProcedurePointer64Handle("FHREDIR_FUNC", this), _MF_LCDATA._MF_LCBLOCK, 8);
                }
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 8, 8), _MF_WSBLOCK, 1944 + handlerOffset);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 1952 + handlerOffset, _MF_LITBLOCK, 0, 4);
            }
            if (0 == lr)
            {
                // The length at 60 is the 16-bit length at 12324, plus one and the 16-bit length
                // at 12328 when 12328 differs from the literal at 696.
                Comp5.Store32bit((_MF_LCDATA._MF_LCBLOCK[12324] << 8) + _MF_LCDATA._MF_LCBLOCK[12325], _MF_LCDATA._MF_LCBLOCK, 60);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, 696, 2) != 0)
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 60);
                    uint length = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                    Comp5.Store32bit((int)length + ((_MF_LCDATA._MF_LCBLOCK[12328] << 8) + _MF_LCDATA._MF_LCBLOCK[12329]), _MF_LCDATA._MF_LCBLOCK, 60);
                }
                // Any amount over 14 is cut from the length at 44 and blanked in the name at 1488.
                // For example, lengths 10 and 8 give 19, an excess of 5; if 44 held 30 it becomes
                // 25, and bytes 1513 to 1517 are filled with byte 32.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) > 14U)
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) - 14, _MF_LCDATA._MF_LCBLOCK, 60);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4)), _MF_LCDATA._MF_LCBLOCK, 44);
                    int keptLength = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
                    int excessLength = (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                    Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1488 + keptLength, (byte)32, excessLength);
                    Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 1488, (Array)_MF_LCDATA._MF_LCBLOCK, 968, 260);
                    // The shortened name is copied back to 968 and split again, so the split
                    // fields match the trimmed name.
                    _MF_PERFORM_346_136(ref _MF_LCDATA);
                }
            }
            _MF_LCDATA.alb = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
            Comp5.Store64bit(0L, _MF_LCDATA._MF_LCBLOCK, 14120);
            // Only record byte 5 equal to 2 or 255, or byte 14217 equal to 15 or 16, takes this
            // branch. Every other case clears alh.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 2 || _MF_LCDATA.ahx[_MF_LCDATA.ahy + 5] == 255 || _MF_LCDATA._MF_LCBLOCK[14217] == 15 || _MF_LCDATA._MF_LCBLOCK[14217] == 16)
            {
                if (0 == _MF_LCDATA.alt)
                {
                    if (0 == lr)
                    {
                        Comp5.Store32bit((_MF_LCDATA._MF_LCBLOCK[12324] << 8) + _MF_LCDATA._MF_LCBLOCK[12325], _MF_LCDATA._MF_LCBLOCK, 60);
                        // In this second limit the part at 12328 counts only while working-storage
                        // byte 694 is nonzero.
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, 696, 2) != 0 && _MF_WSBLOCK[694] != 0)
                        {
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 60);
                            uint length = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                            Comp5.Store32bit((int)length + ((_MF_LCDATA._MF_LCBLOCK[12328] << 8) + _MF_LCDATA._MF_LCBLOCK[12329]), _MF_LCDATA._MF_LCBLOCK, 60);
                        }
                        if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) > 10U)
                        {
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) - 10, _MF_LCDATA._MF_LCBLOCK, 60);
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, 696, 2) != 0 && _MF_WSBLOCK[694] != 0)
                            {
                                // When the part at 12328 can absorb the whole excess, it alone is
                                // shortened. For example, lengths 8 and 6 give 15, an excess of 5,
                                // and 12328 drops to 1. Otherwise that part is dropped: lengths 12
                                // and 2 give excess 5, leaving 5 - 2 - 1 = 2 to take from 12324,
                                // which becomes 10.
                                if ((uint)((_MF_LCDATA._MF_LCBLOCK[12328] << 8) + _MF_LCDATA._MF_LCBLOCK[12329]) >= Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4))
                                {
                                    int remaining = (_MF_LCDATA._MF_LCBLOCK[12328] << 8) + _MF_LCDATA._MF_LCBLOCK[12329] - (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                                    _MF_LCDATA._MF_LCBLOCK[12329] = (byte)remaining;
                                    _MF_LCDATA._MF_LCBLOCK[12328] = (byte)(remaining >> 8);
                                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 60, _MF_LITBLOCK, 0, 4);
                                }
                                else
                                {
                                    uint excess = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                                    Comp5.Store32bit((int)excess - ((_MF_LCDATA._MF_LCBLOCK[12328] << 8) + _MF_LCDATA._MF_LCBLOCK[12329]), _MF_LCDATA._MF_LCBLOCK, 60);
                                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 60);
                                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12328, _MF_LITBLOCK, 696, 2);
                                }
                            }
                            int newLength = (_MF_LCDATA._MF_LCBLOCK[12324] << 8) + _MF_LCDATA._MF_LCBLOCK[12325] - (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 60, 4);
                            _MF_LCDATA._MF_LCBLOCK[12325] = (byte)newLength;
                            _MF_LCDATA._MF_LCBLOCK[12324] = (byte)(newLength >> 8);
                            // Setting 694 to 1 makes the branch below run _MF_PERFORM_346_142
                            // rather than _MF_PERFORM_346_141.
                            _MF_WSBLOCK[694] = 1;
                        }
                    }
                    Buffer.BlockCopy((Array)_MF_LITBLOCK, 1101, (Array)_MF_LCDATA._MF_LCBLOCK, 2008, 3);
                    if (_MF_WSBLOCK[694] != 1)
                    {
                        _MF_PERFORM_346_141(ref _MF_LCDATA);
                    }
                    else
                    {
                        _MF_PERFORM_346_142(ref _MF_LCDATA);
                    }
                    // The final name at 1488 is published to working-storage 3488, and its length
                    // from 44 goes into alh.
                    Buffer.BlockCopy((Array)_MF_LCDATA._MF_LCBLOCK, 1488, (Array)_MF_WSBLOCK, 3488, 260);
                    _MF_LCDATA.alh = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4);
                }
            }
            else
            {
                _MF_LCDATA.alh = 0U;
            }
        }
    }
}
