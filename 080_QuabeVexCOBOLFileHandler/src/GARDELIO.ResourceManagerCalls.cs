/*
 * Private paragraphs of the file handler move values between the per-call local block
 * (_MF_LCBLOCK), working storage and linked byte areas, mostly by decoding big-endian counts and
 * addresses and filling parameter tables before performing other paragraphs. Several of them build
 * three parallel tables: 8-byte pointers from offset 14920, 4-byte lengths from 14804 and 4-byte
 * type codes from 14860, with the entry count at 14280, and then perform _MF_PERFORM_346_76. The
 * 368-byte entries in ajd are always selected by the 1-based index held at local-block offset 388.
 * _MF_PERFORM_346_42 hands a value and a linkage area to a nested program and stores its return
 * code in working storage.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO: IObjectControl
    {
        [SpecialName]
        private void _MF_PERFORM_346_80(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MFLocals = _MF_WSBLOCK;
            // Repeats while the two bytes at ahx/ahy match the literal and the selected entry's
            // flag at +84 is nonzero; the body or the paragraphs it performs must change one of
            // these (the else branch clears the flag) or the loop does not end.
            while ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1087, 2) == 0 && _MF_LCDATA.ajd[(_MF_LCDATA.aje + 84) + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] != 0))
            {
                byte[] _MF0 = _MF_LCDATA.ajd;
                byte[] _MF1;
                // Entry address is aje + (index - 1) * 368, so index 2 gives aje + 368 + 72; an
                // index of 0 would fall before the table.
                int _MF2 = _MF_LCDATA.aje + 72 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368;
                _MF1 = _MF0;
                int _MF3 = _MF2 + 1;
                int _MF4 = _MF1[_MF2];
                // Folds two bytes into a big-endian value: the body runs once, so bytes 0x01 0x2C
                // give 0x01 << 8 + 0x2C = 300.
                do
                {
                    int _MF5 = _MF4 << 8;
                    _MF2 = 1 + _MF2;
                    byte[] _MF6 = _MF1;
                    _MF4 = _MF5 + _MF6[_MF2];
                }
                while (_MF2 != _MF3);
                _MF_LCDATA.aln = (uint)_MF4;
                // The entry's 64-bit address is parked at local offset 14050 first, because
                // GetReference resolves it from there into an array and index.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA.ajd, (_MF_LCDATA.aje + 16) + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8), _MF_LCDATA._MF_LCBLOCK, 14050);
                Reference _MF7 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), 0, this);
                _MF_LCDATA.ajf = _MF7.Bytes;
                _MF_LCDATA.ajg = _MF7.Index;
                byte[] _MF8 = _MF_LCDATA.ajf;
                int _MF9 = _MF_LCDATA.ajg;
                byte[] _MF10 = _MF_LCDATA._MF_LCBLOCK;
                int _MF11 = 3584;
                _MF2 = (int)_MF_LCDATA.aln;
                // Copies exactly aln bytes (the length decoded above) into the local buffer at
                // 3584; a length beyond either array's bounds throws.
                System.Buffer.BlockCopy(_MF8, _MF9, _MF10, _MF11, _MF2);
                Comp5.Store32bit((int)_MF_LCDATA.alc, _MF_LCDATA._MF_LCBLOCK, 56);
                _MF_PERFORM_346_153(ref _MF_LCDATA);
                // A result byte of 2 at local offset 81, set by the performed paragraph, selects
                // the alternate path; every other value releases the entry by clearing its flag.
                if (_MF_LCDATA._MF_LCBLOCK[81] == 2)
                {
                    _MF_PERFORM_346_157(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_107(ref _MF_LCDATA);
                    _MF_LCDATA.ajd[(_MF_LCDATA.aje + 84) + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368] = 0;
                }
                _MF_PERFORM_346_190(ref _MF_LCDATA);
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_125(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MFLocals = _MF_WSBLOCK;
            // Two table entries: the value at 14422 (length 2, literal type code) and the 4-byte
            // value at 14296 (type 3); callers fill 14288, 14292 and 14296 beforehand.
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14280);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14422, 0, this), _MF_LCDATA._MF_LCBLOCK, 14920);
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 14804);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14860, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14296, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 8));
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 4));
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 4));
            _MF_PERFORM_346_76(ref _MF_LCDATA);
        }
        [SpecialName]
        private void _MF_PERFORM_346_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MFLocals = _MF_WSBLOCK;
            // The value 4 here, against 3 in _MF_PERFORM_346_82, is read by _MF_PERFORM_346_125
            // and its callee, not by this paragraph.
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14288);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
            _MF_PERFORM_346_125(ref _MF_LCDATA);
        }
        [SpecialName]
        private void _MF_PERFORM_346_82(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MFLocals = _MF_WSBLOCK;
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 14288);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
            // Four table entries follow, matching the count stored here: the code at 384, the
            // value at 368, the decoded value at 14296 and the 30-byte text at 2184.
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14280);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 384, 0, this), _MF_LCDATA._MF_LCBLOCK, 14920);
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, 14804);
            Comp5.Store32bit(6, _MF_LCDATA._MF_LCBLOCK, 14860);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 368, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 8));
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 4));
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 4), _MF_LITBLOCK, 0, 4);
            // The byte at +4 chooses the source of the 4-byte big-endian value: offset 31 when it
            // is zero, otherwise offset 152.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 0)
            {
                byte[] _MF12 = _MF_LCDATA.ahx;
                int _MF2 = _MF_LCDATA.ahy + 31;
                byte[] _MF1 = _MF12;
                int _MF3 = _MF2 + 3;
                int _MF13 = _MF1[_MF2];
                // Three iterations consume four bytes, so 00 00 01 00 yields 256.
                do
                {
                    int _MF14 = _MF13 << 8;
                    _MF2 = 1 + _MF2;
                    byte[] _MF6 = _MF1;
                    _MF13 = _MF14 + _MF6[_MF2];
                }
                while (_MF2 != _MF3);
                Comp5.Store32bit(_MF13, _MF_LCDATA._MF_LCBLOCK, 14296);
            }
            else
            {
                byte[] _MF15 = _MF_LCDATA.ahx;
                int _MF2 = _MF_LCDATA.ahy + 152;
                byte[] _MF1 = _MF15;
                int _MF3 = _MF2 + 3;
                int _MF16 = _MF1[_MF2];
                do
                {
                    int _MF17 = _MF16 << 8;
                    _MF2 = 1 + _MF2;
                    byte[] _MF6 = _MF1;
                    _MF16 = _MF17 + _MF6[_MF2];
                }
                while (_MF2 != _MF3);
                Comp5.Store32bit(_MF16, _MF_LCDATA._MF_LCBLOCK, 14296);
            }
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 14296, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 16));
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 8));
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 8));
            // The number read here is the same one passed as the first table entry, so the text
            // chosen matches the code sent with it.
            switch (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4))
            {
                case 1:
                    // Codes 1 to 5 move literals of different lengths into the 30-byte field; the
                    // length pairs set how much is taken from the literal block.
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1106, _MFLocals, 2184, 20, 30);
                    break;
                case 2:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1126, _MFLocals, 2184, 7, 30);
                    break;
                case 3:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1133, _MFLocals, 2184, 17, 30);
                    break;
                case 4:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1150, _MFLocals, 2184, 20, 30);
                    break;
                case 5:
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1170, _MFLocals, 2184, 16, 30);
                    break;
                case 6:
                    // Codes 6 to 8 copy one of three consecutive 30-byte working-storage entries
                    // starting at 2392; any other code leaves 2184 as the previous call left it.
                    System.Buffer.BlockCopy(_MFLocals, 2392, _MFLocals, 2184, 30);
                    break;
                case 7:
                    System.Buffer.BlockCopy(_MFLocals, unchecked(2392 + 30), _MFLocals, 2184, 30);
                    break;
                case 8:
                    System.Buffer.BlockCopy(_MFLocals, unchecked(2392 + 60), _MFLocals, 2184, 30);
                    break;
            }
            Comp5.Store64bit(Reference.GetPointer64(_MFLocals, 2184, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(14920 + 24));
            Comp5.Store32bit(30, _MF_LCDATA._MF_LCBLOCK, unchecked(14804 + 12));
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, unchecked(14860 + 12));
            _MF_PERFORM_346_76(ref _MF_LCDATA);
        }
        [SpecialName]
        private void _MF_PERFORM_346_79(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MFLocals = _MF_WSBLOCK;
            // The byte at +4 picks where the 2-byte big-endian index sits: offset 60 when it is 1,
            // otherwise offset 59.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 1)
            {
                byte[] _MF18 = _MF_LCDATA.ahx;
                int _MF2 = _MF_LCDATA.ahy + 60;
                byte[] _MF1 = _MF18;
                int _MF3 = _MF2 + 1;
                int _MF4 = _MF1[_MF2];
                do
                {
                    int _MF5 = _MF4 << 8;
                    _MF2 = 1 + _MF2;
                    byte[] _MF6 = _MF1;
                    _MF4 = _MF5 + _MF6[_MF2];
                }
                while (_MF2 != _MF3);
                _MF_LCDATA.amd = (uint)_MF4;
            }
            else
            {
                byte[] _MF19 = _MF_LCDATA.ahx;
                int _MF2 = _MF_LCDATA.ahy + 59;
                byte[] _MF1 = _MF19;
                int _MF3 = _MF2 + 1;
                int _MF20 = _MF1[_MF2];
                do
                {
                    int _MF21 = _MF20 << 8;
                    _MF2 = 1 + _MF2;
                    byte[] _MF6 = _MF1;
                    _MF20 = _MF21 + _MF6[_MF2];
                }
                while (_MF2 != _MF3);
                _MF_LCDATA.amd = (uint)_MF20;
            }
            // amd is a 1-based index into 16-byte entries, so amd 3 tests the byte at aiy + 32; a
            // zero there sets the 2-byte literal at 14048 and the value 10 at 12348.
            if (_MF_LCDATA.aix[_MF_LCDATA.aiy + ((int)_MF_LCDATA.amd - 1) * 16] == 0)
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 735, 2);
                _MF_LCDATA._MF_LCBLOCK[12348] = 10;
            }
        }
        [SpecialName]
        private void _MF_PERFORM_346_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MFLocals = _MF_WSBLOCK;
            // Two arguments are passed: the unsigned 32-bit value at local offset 400, boxed, and
            // a reference to 268 bytes of the linked JSEB area.
            object[] _MF24 = new object[2];
            NestedProgram _MF22 = _MF_NESTED_1;
            uint _MF23 = 0u;
            string _MF25 = "MVS_JOB_STEP_RESOURCE_MGR";
            _MF24[0] = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 400, 4);
            _MF24[1] = new Reference(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB, 268, -1744830464);
            // The call's result is converted to int and kept as the return code.
            int _MF26 = (int)Control.Call(_MF22, _MF23, _MF25, _MF24, this);
            byte[] _MF27 = _MFLocals;
            int _MF28 = _MF26;
            // Stores the return code big-endian at 15464 to 15467, lowest byte last: 0x00000102
            // becomes 00 00 01 02.
            _MF27[15467] = (byte)_MF28;
            _MF27[15466] = (byte)(_MF28 = _MF28 >> 8);
            _MF27[15465] = (byte)(_MF28 = _MF28 >> 8);
            _MF27[15464] = (byte)(_MF28 >> 8);
        }
    }
}
