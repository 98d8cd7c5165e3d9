/*
 * Stamps a record with a sequence counter and its length, then, according to the record's 2-byte
 * type code, appends it to a byte area whose address, fill offset and capacity live in working
 * storage. The byte area grows in 4096-byte steps when needed. All methods share the
 * working-storage block, the capacity fields ow and oe, and the byte-array/index pairs in
 * _MF_LCDATA. Success of helper calls is read from the 4-byte status at 15464, compared against
 * the first four bytes of the literal block.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using System;
    using System.Runtime.CompilerServices;
    
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Resolves the 8-byte address at 22208 into aoc/aod before calling _2, so _2 sees that
        /// area. It returns false when the status at 15464 equals the literal's first four bytes
        /// afterwards, and true otherwise.
        /// </summary>
        [SpecialName()]
        private Boolean _MF_PERFORM_496014_17(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_B0;
            Reference _MF_R1;
            _MF_B0 = _MF_WSBLOCK;
            _MF_R1 = Reference.GetReference((Comp5.Load64bitU(_MF_B0,22208,8)),0,this);
            _MF_LCDATA.aoc = _MF_R1.Bytes;
            _MF_LCDATA.aod = _MF_R1.Index;
            this._MF_PERFORM_496014_2(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_B0,15464,_MF_LITBLOCK,0,4) != 0) {
            }
            else {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Grows the append area so that it can hold fill offset plus record length, carrying the
        /// old contents across.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_496014_47(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_B0;
            Reference _MF_R1;
            _MF_B0 = _MF_WSBLOCK;
            // Saves the current area address into 27344 before anything replaces 27336, so the old
            // contents stay reachable for the copy.
            Comp5.Store64bit((Comp5.Load64bitU(_MF_B0,27336,8)),_MF_B0,27344);
            _MF_R1 = Reference.GetReference((Comp5.Load64bitU(_MF_B0,27344,8)),0,this);
            _MF_LCDATA.aoz = _MF_R1.Bytes;
            _MF_LCDATA.apa = _MF_R1.Index;
            this.oe = this.ow;
            // Steps oe up from ow in 4096s until it passes length (17988) plus fill (27308). For
            // example, ow 4096 with a total of 5000 gives 8192; if ow already exceeds the total,
            // oe stays equal to ow.
            while (true) {
                if (((ulong)(this.oe)) > ((ulong)((long)(UInt32)((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]) + (long)(UInt32)((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311])))) {
                    break;
                }
                this.oe += 4096;
            }
            this._MF_PERFORM_496014_11(ref _MF_LCDATA);
            // Only when the status after _11 matches does the area switch. The new address comes
            // from 18120.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_B0,15464,_MF_LITBLOCK,0,4) == 0) {
                Comp5.Store64bit((Comp5.Load64bitU(_MF_B0,18120,8)),_MF_B0,27336);
                _MF_R1 = Reference.GetReference((Comp5.Load64bitU(_MF_B0,27336,8)),0,this);
                _MF_LCDATA.aox = _MF_R1.Bytes;
                _MF_LCDATA.aoy = _MF_R1.Index;
                // Copies the old capacity's worth of bytes into the new area before ow takes the
                // larger size.
                System.Buffer.BlockCopy(_MF_LCDATA.aoz,(_MF_LCDATA.apa),_MF_LCDATA.aox,(_MF_LCDATA.aoy),((Int32)(this.ow)));
                this.ow = this.oe;
                // Passes the old address to _15 through 18128.
                Comp5.Store64bit((Comp5.Load64bitU(_MF_B0,27344,8)),_MF_B0,18128);
                this._MF_PERFORM_496014_15(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Reads the type code at record offset 2. It stamps counter and length fields into the
        /// record, calls _45, and then files the record by type.
        /// </summary>
        [SpecialName()]
        private void _MF_PERFORM_496014_20(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            Boolean _MF_V1;
            byte[] _MF_B0;
            int _MF_D1;
            byte[] d2;
            int _MF_I1;
            int _MF_D2;
            long _MF_64Bit;
            int _MF_V2;
            Reference _MF_R1;
            _MF_V1 = true;
            _MF_B0 = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.aom,((_MF_LCDATA.aon) + (2)),_MF_B0,16882,2);
            _MF_D1 = ((UInt16)((_MF_B0[16882] << 8) + _MF_B0[16883]));
            // For types 4, 10, 11, 12, 19 and 20, the record receives the 8-byte counter at offset
            // 26 before the counter is bumped. The record therefore holds the value from before
            // the increment.
            if ((_MF_D1 == 10) ||
                    ((_MF_D1 == 11) ||
                    ((_MF_D1 == 12) ||
                    ((_MF_D1 == 19) ||
                    ((_MF_D1 == 20) ||
                    (_MF_D1 == 4)))))) {
                System.Buffer.BlockCopy(_MF_B0,28920,_MF_LCDATA.aom,((_MF_LCDATA.aon) + (26)),8);
                d2 = _MF_B0;
                _MF_D1 = 28920;
                // Reads the counter as a big-endian 64-bit value, adds one, and writes it back
                // most-significant byte last. An all-0xFF value wraps to zero.
                for (_MF_I1 = _MF_D1, _MF_64Bit = d2[_MF_D1]; _MF_I1 != ((_MF_D1) + (7)); ) {
                    _MF_64Bit = (((_MF_64Bit) << (8)) +
                                (d2[++_MF_I1]));
                }
                _MF_64Bit = ((_MF_64Bit) + (1));
                d2 = _MF_B0;
                for (_MF_I1 = ((_MF_D1) + (8)), _MF_D2 = _MF_I1; _MF_D2 != _MF_D1; ) {
                    d2[--_MF_D2] = ((Byte)((Int32)(_MF_64Bit)));
                    _MF_64Bit >>= 8;
                }
            }
            // Keeps only the low 16 bits of the 4-byte length. A length of 300 gives the bytes 01
            // 2C.
            _MF_V2 = (UInt16)((UInt16)((UInt16)((UInt16)((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]));
            d2 = _MF_B0;
            _MF_D1 = _MF_V2;
            d2[26313] = ((Byte)_MF_D1);
            d2[26312] = ((Byte)(_MF_D1 >>= 8));
            // Writes the 2-byte length to both the first two bytes and the last two bytes of the
            // record, at offsets 0 and length minus 2.
            Buffer.BlockCopy(_MF_B0,26312,_MF_LCDATA.aom,((_MF_LCDATA.aon) + ((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]) - 2),2);
            Buffer.BlockCopy(_MF_B0,26312,_MF_LCDATA.aom,(_MF_LCDATA.aon),2);
            Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_B0,18152,8)),_MF_B0,18120);
            this._MF_PERFORM_496014_45(ref _MF_LCDATA);
            // Filing happens only when Compare64 on the address at 17928 against zero gives false.
            // The type code is read again after _45.
            if (ProcedurePointer.Compare64((long)(Comp5.Load64bitU(_MF_B0,17928,8)),0,this) !=
                        _MF_V1) {
                Buffer.BlockCopy(_MF_LCDATA.aom,((_MF_LCDATA.aon) + (2)),_MF_B0,16882,2);
                switch ((((_MF_B0[16882] << 8) +
                            _MF_B0[16883]))) {
                    // Type 4 works on the record in place. The record's length is placed in the
                    // fill field at 27308 for _46.
                    case 4:
                        _MF_LCDATA.aox = _MF_LCDATA.aom;
                        _MF_LCDATA.aoy = _MF_LCDATA.aon;
                        Buffer.BlockCopy(_MF_B0,17988,_MF_B0,27308,4);
                        this._MF_PERFORM_496014_46(ref _MF_LCDATA);
                        // After _46, CopyBlock pairs the fill field with the same four literal
                        // bytes used as the status check.
                        Alphanumeric.CopyBlock(_MF_B0,27308,_MF_LITBLOCK,0,4);
                        break;
                    case 7:
                        _MF_R1 = Reference.GetReference((Comp5.Load64bitU(_MF_B0,27336,8)),0,this);
                        _MF_LCDATA.aox = _MF_R1.Bytes;
                        _MF_LCDATA.aoy = _MF_R1.Index;
                        // Grows the area first if fill plus length would exceed capacity ow. _47
                        // may replace aox/aoy.
                        if (((ulong)((long)(UInt32)((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]) + (long)(UInt32)((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311]))) > ((ulong)(this.ow))) {
                            this._MF_PERFORM_496014_47(ref _MF_LCDATA);
                        }
                        // Appends the record at the current fill offset. The fill is then advanced
                        // by the length and stored as 4 big-endian bytes.
                        System.Buffer.BlockCopy(_MF_LCDATA.aom,(_MF_LCDATA.aon),_MF_LCDATA.aox,((_MF_LCDATA.aoy) + ((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311])),((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]));
                        _MF_V2 = ((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311]) + ((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]);
                        d2 = _MF_B0;
                        _MF_D1 = _MF_V2;
                        d2[27311] = ((Byte)_MF_D1);
                        d2[27310] = ((Byte)(_MF_D1 >>= 8));
                        d2[27309] = ((Byte)(_MF_D1 >>= 8));
                        d2[27308] = ((Byte)(_MF_D1 >>= 8));
                        // Unlike types 10 to 12, type 7 then hands the buffer to _46 and has its
                        // fill field set from the literal.
                        this._MF_PERFORM_496014_46(ref _MF_LCDATA);
                        Alphanumeric.CopyBlock(_MF_B0,27308,_MF_LITBLOCK,0,4);
                        break;
                    // Types 10, 11 and 12 only append, so successive records accumulate in the
                    // area. Codes with no case here, such as 19 and 20, are stamped but not filed.
                    case 10:
                    case 11:
                    case 12:
                        _MF_R1 = Reference.GetReference((Comp5.Load64bitU(_MF_B0,27336,8)),0,this);
                        _MF_LCDATA.aox = _MF_R1.Bytes;
                        _MF_LCDATA.aoy = _MF_R1.Index;
                        if (((ulong)((long)(UInt32)((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]) + (long)(UInt32)((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311]))) > ((ulong)(this.ow))) {
                            this._MF_PERFORM_496014_47(ref _MF_LCDATA);
                        }
                        System.Buffer.BlockCopy(_MF_LCDATA.aom,(_MF_LCDATA.aon),_MF_LCDATA.aox,((_MF_LCDATA.aoy) + ((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311])),((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]));
                        _MF_V2 = ((((_MF_B0[27308] << 8) + _MF_B0[27309] << 8) + _MF_B0[27310] << 8) + _MF_B0[27311]) + ((((_MF_B0[17988] << 8) + _MF_B0[17989] << 8) + _MF_B0[17990] << 8) + _MF_B0[17991]);
                        d2 = _MF_B0;
                        _MF_D1 = _MF_V2;
                        d2[27311] = ((Byte)_MF_D1);
                        d2[27310] = ((Byte)(_MF_D1 >>= 8));
                        d2[27309] = ((Byte)(_MF_D1 >>= 8));
                        d2[27308] = ((Byte)(_MF_D1 >>= 8));
                        break;
                }
            }
        }
    }
}
