/*
 * Moves key and record fields between the shared working-storage byte array `_MF_WSBLOCK` and
 * target areas held as array/index pairs in `_MF_LCDATA`. Each method reads and writes fixed
 * offsets in that shared array, so a value one method stores (the field position at offset 696,
 * AKSUB at 13488, the flag at 13962) is what the next method reads. When the byte at 13962 is
 * zero, data is copied with plain block copies. Otherwise pointers are built or swapped and passed
 * to `abn` on an instance that `Control.Load` creates. The bool-returning methods return true only
 * when a method they call returns true, and they pass that result straight up to their caller.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Sets `aak` to 1 only when `acc()` is true and the two-byte AKSEG value at 41002 is above
        /// zero, otherwise to 0. Because `&amp;&amp;` short-circuits, AKSEG is not read when
        /// `acc()` is false.
        /// </summary>
        private void _MF_PERFORM_346_66(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Local alias of the shared working-storage array: writes through it land in the block
            // that every other method reads.
            Byte[] _MF_WB = _MF_WSBLOCK;
            if (acc() && Comp5.Load32bitU(_MF_WB, 41002, 2) > 0)
            //IF (ACC ) AND (AKSEG > ZERO)
            {
                //MOVE 1 TO AAK
                aak = (Byte) 1;
            }
            else
            {
                //MOVE 0 TO AAK
                aak = (Byte) 0;
            } 
        }

        /// <summary>
        /// Returns true only when `_MF_PERFORM_346_99` returns true on the read path, so that the
        /// caller stops. When the flag at 13962 is set, the target pair adc/ade is saved as a
        /// pointer at 13976 and redirected to the address at 13968. It is restored from 13976
        /// further down.
        /// </summary>
        private bool _MF_PERFORM_346_71(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            Reference _MF_LCREF;
            // The redirect happens before the copy or read below, so their output goes to the
            // address held at 13968 rather than to the original target.
            if  (_MF_WB[13962] != 0) //if sfsct != 0
            {
                //SET SFSSP TO SFCSP
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.adc, _MF_LCDATA.ade, 0, this), _MF_WB, 13976);
                //SET SFSADDR TO SFSASP
                _MF_LCREF = Reference.GetReference((Int64) Comp5.Load64bitU(_MF_WB, 13968, 8), 0, this);
                // A Reference is split into its array and index, and later copies and calls use
                // this pair as their target.
                _MF_LCDATA.adc = _MF_LCREF.Bytes;
                _MF_LCDATA.ade = _MF_LCREF.Index;
            }
            // The 64-bit value at 13512 is a 1-based position turned 0-based by `+ 1 - 1`. For
            // example, a value of 10 starts the copy at 135538, and the byte count comes from
            // 13800.
            if (_MF_WB[13820] == 0) //if smlen == 0
            {
                //MOVE WSDATA TO WSSBL
                Buffer.BlockCopy(_MF_WB, 135528 + ((Int32) Comp5.Load64bitU(_MF_WB, 13512, 8) + 1 - 1), _MF_LCDATA.adc, _MF_LCDATA.ade, (Int32) Comp5.Load32bitU(_MF_WB, 13800, 4));
                //MOVE ACAC TO SI-0005
                Alphanumeric.CopyBlock(_MF_WB, 13476, _MF_LITBLOCK, 6, 2);
            }
            else
            {
                //MOVE AKMLB TO R1-SFMBYTE
                CompX.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 13800, 4), _MF_WB, 1008);
                //MOVE SMLEN TO R1-BYTEOFFSET
                CompX.Store64bit((Int64) Comp5.Load64bitU(_MF_WB, 13512, 8), _MF_WB, 984);
                //CALL  "CBL_READ_FILE" USING   R1-HANDLE
                //                              R1-FILEOFFSET
                //                              R1-MAXBYTES
                //                              R1-READ-FLAGS
                //                              DATA-BLK-REF
                Comp5.Store32bit(ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_WB, 13536, 4, 168345603), new Reference(_MF_WB, 984, 8, 169000967), new Reference(_MF_WB, 1008, 4, 168345603), ref _MF_WB[265144], new Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464)), _MF_WB, 284920);
                // A true result returns at once and skips the restore block below, so adc/ade are
                // left pointing at the address from 13968.
                if (_MF_PERFORM_346_99(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            // Same flag as above: adc/ade now go back to the saved pointer at 13976, and the
            // address at 13968 becomes the source (adj/adk) for `abn`.
            if  (_MF_WB[13962] != 0)
            {
                //SET SFSADDR TO SFSSP
                _MF_LCREF = Reference.GetReference((Int64) Comp5.Load64bitU(_MF_WB, 13976, 8), 0, this);
                // After this restore, the target passed to `abn` is the area that was in place
                // before the method was entered.
                _MF_LCDATA.adc = _MF_LCREF.Bytes;
                _MF_LCDATA.ade = _MF_LCREF.Index;
                //set SFDIS(SFDCX) to true
                _MF_WB[13988] = 1;
                //MOVE SRESL TO R1-MAXBYTES
                Comp5.Store16bit((Int16) Comp5.Load32bitU(_MF_WB, 13800, 4), _MF_WB, 13984);
                //MOVE 0 TO R1-READ-FLAGS
                Comp5.Store16bit((Int16) Comp5.Load32bitU(_MF_WB, 5248, 4), _MF_WB, 13986);
                //SET SFTADDR TO SFTASP
                _MF_LCREF = Reference.GetReference((Int64) Comp5.Load64bitU(_MF_WB, 13968, 8), 0, this);
                // adj/adk hold the source address for the call below, while adc/ade remain the
                // target.
                _MF_LCDATA.adj = _MF_LCREF.Bytes;
                _MF_LCDATA.adk = _MF_LCREF.Index;
                //CALL  "CBL_READ_FILE" USING   R1-HANDLE
                //                              R1-FILEOFFSET
                //                              R1-MAXBYTES
                //                              R1-READ-FLAGS
                //                              TARGET-DATA-BLK-REF
                //                              SFDCX
                if (_MF_CIPTR_9 == null)
                    _MF_CIPTR_9 = Control.Load(typeof(EXTSM).TypeHandle, this);
                // The two 16-bit parameters are copied to locals because `abn` takes them by ref.
                // They are written back to 13984 and 13986 right after the call so that any change
                // it makes reaches working storage.
                UInt16 maxBytes = (UInt16) Comp5.Load32bitU(_MF_WB, 13984, 2);
                UInt16 readFlags = (UInt16) Comp5.Load32bitU(_MF_WB, 13986, 2);
                // The result of `abn` is stored as a 32-bit value at 284920, the same place the
                // `CBL_READ_FILE` result is stored in the other branch.
                Comp5.Store32bit(((EXTSM) _MF_CIPTR_9).abn(new Reference(_MF_LCDATA.adj, _MF_LCDATA.adk, 8000, -1744830464), ref maxBytes, new Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464), ref readFlags, ref _MF_WB[13988]), _MF_WB, 284920);
                Comp5.Store16bit((Int16) maxBytes, _MF_WB, 13984);
                Comp5.Store16bit((Int16) readFlags, _MF_WB, 13986);
                //MOVE R1-MAXBYTES TO AKSSL 
                Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 13986, 2), _MF_WB, 13800);
            }
            // Both the copy path and the completed read path end here with false, so the caller
            // carries on.
            return false;
        }

        /// <summary>
        /// If the byte at 13962 is zero, fields of the record at 65880 are copied one after another
        /// into the target adc/ade. Otherwise a pointer to 65880 plus AKENT is built at 640, and
        /// `_MF_PERFORM_346_145` reads through it.
        /// </summary>
        private void _MF_PERFORM_346_76(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            if (_MF_WB[13962] == 0) //IF SFSCT = 0 
            {
                // AKENT (696), the source offset inside the record, starts from the 4-byte value
                // at 5416.
                Buffer.BlockCopy(_MF_WB, 5416, _MF_WB, 696, 4);
                //MOVE 1 TO AKPOS
                Alphanumeric.CopyBlock(_MF_WB, 692, _MF_LITBLOCK, 0, 4);
                while (true)
                {
                    // The test runs before each pass, so the loop can run no passes at all.
                    if (Comp5.Load32bitU(_MF_WB, 692, 4) >= Comp5.Load32bitU(_MF_WB, 5480, 4)) //UNTIL AKPOS > ASOUT-FIELD-COUNT 
                    {
                        break;
                    }
                    // Runs before each copy; the copy then uses the values at 700 (target
                    // position) and 704 (length) as they stand after this call.
                    _MF_PERFORM_346_144(ref _MF_LCDATA);
                    //MOVE ASOUT-RECORD (AKENT: AKPOS) TO AKREC(AKENT: 1) 
                    Buffer.BlockCopy(_MF_WB, 65880 + ((Int32) Comp5.Load32bitU(_MF_WB, 696, 4) + 1 - 1), _MF_LCDATA.adc, _MF_LCDATA.ade + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1), (Int32) Comp5.Load32bitU(_MF_WB, 704, 4));
                    // Advancing AKENT by the field length reads fields back to back. For example,
                    // AKENT 0 with length 5 makes the next field start at 65885.
                    Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WB, 696, 4) + Comp5.Load32bitU(_MF_WB, 704, 4)), _MF_WB, 696);
                    //ADD 1 TO AKPOS 
                    Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 692, 4) + 1, _MF_WB, 692);
                }
            }
            else
            {
                //SET AKPTR TO ASOUT-POINTER (1)
                Comp5.Store64bit(Reference.GetPointer64(_MF_WB, 65880, 0, this), _MF_WB, 640);
                //ADD AKENT TO SFPOINTER-ADDR (AKPTR)
                Reference.ChangePointer64Address(_MF_WB, 640, (Int32) Comp5.Load32bitU(_MF_WB, 5416, 4), 0, this);
                // The 64-bit pointer at 640 now holds the source address that
                // `_MF_PERFORM_346_145` dereferences.
                _MF_PERFORM_346_145(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Fills the read parameters at 13984 and 13986, takes the source address from the pointer
        /// at 640 into adj/adk, and calls `abn` with adc/ade as the target. Both
        /// `_MF_PERFORM_346_76` and `_MF_PERFORM_346_75` call it after setting up 640.
        /// </summary>
        private void _MF_PERFORM_346_145(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            Reference _MF_LCREF;
            //set SFDIS(SFDCX) to true
            _MF_WB[13988] = 1;
            //MOVE -1 TO R1-MAXBYTES
            Comp5.Store16bit(-1, _MF_WB, 13984);
            //MOVE SRESL TO R1-MAXBYTES
            Comp5.Store16bit((Int16) Comp5.Load32bitU(_MF_WB, 13800, 4), _MF_WB, 13984);
            //MOVE 0 TO R1-READ-FLAGS
            Comp5.Store16bit((Int16) Comp5.Load32bitU(_MF_WB, 5248, 4), _MF_WB, 13986);
            //SET SFTADDR TO SFTAPTR (AKPTR)
            _MF_LCREF = Reference.GetReference((Int64) Comp5.Load64bitU(_MF_WB, 640, 8), 0, this);
            // The source pair comes from the pointer the caller stored at 640, so that pointer
            // must be set before this method is called.
            _MF_LCDATA.adj = _MF_LCREF.Bytes;
            _MF_LCDATA.adk = _MF_LCREF.Index;
            //CALL  "CBL_READ_FILE" USING   R1-HANDLE
            //                              R1-FILEOFFSET
            //                              R1-MAXBYTES
            //                              R1-READ-FLAGS
            //                              TARGET-DATA-BLK-REF
            //                              SFDCX
            if (_MF_CIPTR_10 == null)
                _MF_CIPTR_10 = Control.Load(typeof(EXTSM).TypeHandle, this);
            // The ref locals are written back after the call, as in `_MF_PERFORM_346_71`.
            UInt16 maxBytes = (UInt16) Comp5.Load32bitU(_MF_WB, 13984, 2);
            UInt16 readFlags = (UInt16) Comp5.Load32bitU(_MF_WB, 13986, 2);
            Comp5.Store32bit(((EXTSM) _MF_CIPTR_10).abn(new Reference(_MF_LCDATA.adj, _MF_LCDATA.adk, 8000, -1744830464), ref maxBytes, new Reference(_MF_LCDATA.adc, _MF_LCDATA.ade, 8000, -1744830464), ref readFlags, ref _MF_WB[13988]), _MF_WB, 284920);
            Comp5.Store16bit((Int16) maxBytes, _MF_WB, 13984);
            Comp5.Store16bit((Int16) readFlags, _MF_WB, 13986);
            //MOVE R1-MAXBYTES TO AKSSL 
            Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 13986, 2), _MF_WB, 13800);
        }

        /// <summary>
        /// Same as `_MF_PERFORM_346_76`, except the source is the area acy/acz offset by AKREC-I at
        /// 13908 instead of the working-storage record at 65880.
        /// </summary>
        private void _MF_PERFORM_346_75(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            if (_MF_WB[13962] == 0) //IF SFSCT = 0
            {
                Buffer.BlockCopy(_MF_WB, 5416, _MF_WB, 696, 4);
                //MOVE 1 TO AKPOS
                Alphanumeric.CopyBlock(_MF_WB, 692, _MF_LITBLOCK, 0, 4);
                while (true)
                {
                    if (Comp5.Load32bitU(_MF_WB, 692, 4) >= Comp5.Load32bitU(_MF_WB, 5480, 4)) //UNTIL AKPOS > ASOUT-FIELD-COUNT
                    {
                        break;
                    }
                    _MF_PERFORM_346_144(ref _MF_LCDATA);
                    //MOVE ASOUT-RECORD (AKENT: AKPOS) TO AKREC(AKENT: 1)
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + ((Int32) (Comp5.Load32bitU(_MF_WB, 13908, 4) + Comp5.Load32bitU(_MF_WB, 696, 4)) + 1 - 1), _MF_LCDATA.adc, _MF_LCDATA.ade + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1), (Int32) Comp5.Load32bitU(_MF_WB, 704, 4));
                    Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WB, 696, 4) + Comp5.Load32bitU(_MF_WB, 704, 4)), _MF_WB, 696);
                    //ADD 1 TO AKPOS
                    Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 692, 4) + 1, _MF_WB, 692);
                }
            }
            else
            {
                //SET AKPTR TO ASOUT-POINTER (AKREC-I)
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.acy, _MF_LCDATA.acz, 0, this), _MF_WB, 640);
                //ADD AKREC-I TO SFPOINTER-ADDR (AKPTR)
                Reference.ChangePointer64Address(_MF_WB, 640, (Int32) Comp5.Load32bitU(_MF_WB, 13908, 4), 0, this);
                //ADD AKENT TO SFPOINTER-ADDR (AKPTR)
                Reference.ChangePointer64Address(_MF_WB, 640, (Int32) Comp5.Load32bitU(_MF_WB, 5416, 4), 0, this);
                _MF_PERFORM_346_145(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Works on the mask character AKCHAR at 41021 and the record byte at 65893 + AKENT(700).
        /// From `_MF_PERFORM_346_142` it is only reached with AKCHAR from 64 to 127, so after
        /// subtracting 64 the value is 0 to 63.
        /// </summary>
        private void _MF_PERFORM_346_143(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            //SUBTRACT 64 FROM AKCHAR
            _MF_WB[41021] -= (Byte) 64;
            // After the subtraction, codes below 32 and code 33 choose AKLOW-HIGH from the record
            // byte; codes 32, 35 and 36 edit it; any other code changes nothing.
            Byte akChar = _MF_WB[41021];
            if (akChar == 33 || akChar < 32)
            {
                //IF AKREC(AKENT:1) EQUAL TO "ÿ"
                if (_MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)] == (Byte) 255)
                {
                    //MOVE 0 TO AKLOW-HIGH
                    _MF_WB[1052] = (Byte) 0;
                }
                else
                {
                    //MOVE 64 TO AKLOW-HIGH
                    _MF_WB[1052] = (Byte) 64;
                }
                //ADD 1 TO AKENT
                Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1, _MF_WB, 700);
            }
            else
            {
                switch (akChar)
                {
                    // The record byte is XORed with the mask byte at 265146. For example, 0x41 XOR
                    // 0x20 gives 0x61.
                    case (Byte) 32:
                        //XOR AKFMASK-BYTE INTO AKREC(AKENT: 1) 
                        ref Byte ByteReference = ref _MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)];
                        ByteReference = (Byte) (ByteReference ^ _MF_WB[265146]);
                        break;
                    // Same XOR as code 32, followed by `_MF_PERFORM_346_128`.
                    case (Byte) 35:
                        //XOR AKFMASK-BYTE INTO AKREC(AKENT:1) 
                        ref Byte ByteReference1 = ref _MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)];
                        ByteReference1 = (Byte) (ByteReference1 ^ _MF_WB[265146]);
                        //PERFORM AKFELD-PUTC THRU AKFEX2 
                        _MF_PERFORM_346_128(ref _MF_LCDATA);
                        break;
                    // Toggles the high bit according to AKLOW-HIGH. When AKLOW-HIGH is 0, a byte
                    // of 200 becomes 72, while a byte of 50 is kept and sets AKLOW-HIGH to 64.
                    // When AKLOW-HIGH is non-zero, 50 becomes 178, while 200 is kept and sets
                    // AKLOW-HIGH to 0. Either way `_MF_PERFORM_346_128` follows.
                    case (Byte) 36:
                        //IF AKLOW-HIGH = 0 
                        if (_MF_WB[1052] == 0)
                        {
                            //IF AKREC(AKENT:1) > 127 
                            //SUBTRACT 128 FROM AKREC(AKENT:1) 
                            if (_MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)] >= 128)
                            {
                                ref Byte ByteReference2 = ref _MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)];
                                ByteReference2 = (Byte) (ByteReference2 - 128);
                            }
                            else
                            {
                                //MOVE 64 TO AKLOW-HIGH
                                _MF_WB[1052] = (Byte) 64;
                            }
                        }
                        else 
                        //IF AKREC(AKENT:1) < 128 
                        //ADD 128 TO AKREC(AKENT:1) 
                        if (_MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)] < 128)
                        {
                            ref Byte ByteReference3 = ref _MF_WB[65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1)];
                            ByteReference3 = (Byte) (ByteReference3 + 128);
                        }
                        else
                        {
                            //MOVE 0 TO AKLOW-HIGH
                            _MF_WB[1052] = (Byte) 0;
                        }
                        //PERFORM AKFELD-PUTC THRU AKFEX2 
                        _MF_PERFORM_346_128(ref _MF_LCDATA);
                        break;
                }
            }
        }

        /// <summary>
        /// Processes one field: it applies the mask character, optionally calls
        /// `_MF_PERFORM_346_132`, handles separator masks, and copies AKLENG (41012) bytes from
        /// 65893 + AKENT to the target at AKSTPO (41008). AKLOW-HIGH starts as bit 64 of AKMTYP at
        /// 41020.
        /// </summary>
        private void _MF_PERFORM_346_142(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            //MOVE AKMTYP TO AKLOW-HIGH
            _MF_WB[1052] = (Byte) (_MF_WB[41020] & 64);
            //IF AKCHAR > 127 
            if (_MF_WB[41021] >= 128)
            {
                //SUBTRACT 128 FROM AKCHAR
                ref Byte ByteReference4 = ref _MF_WB[41021];
                // Only the high bit is cleared. The rest of AKCHAR then selects either the
                // 64-to-127 path in `_MF_PERFORM_346_143` or the value 35.
                ByteReference4 = (Byte) (ByteReference4 - 128);
                // `_MF_PERFORM_346_143` lowers AKCHAR by a further 64, and the AKCHAR = 0 test
                // below sees that lowered value.
                if (_MF_WB[41021] >= 64)
                {
                    //PERFORM AKFELD-MAS1 THRU AKFEX1 
                    _MF_PERFORM_346_143(ref _MF_LCDATA);
                }
                else if (_MF_WB[41021] == 35)
                {
                    //PERFORM AKFELD-PUTC THRU AKFEX2 
                    _MF_PERFORM_346_128(ref _MF_LCDATA);
                }
            }
            //IF AKLOW-HIGH > 0
            if (_MF_WB[1052] != 0)
            {
                //PERFORM AKFELD-ASCII THRU AKFEXI
                _MF_PERFORM_346_132(ref _MF_LCDATA);
            }
            //IF AKSEP-MASKEN AND AKCHAR = ZERO
            //MOVE 0 TO AKBDEL
            //MOVE AKROUT TO PTR
            //ADD AKSTPO TO PTR-VALUE
            if (_MF_WB[267121] == 1 && _MF_WB[41021] == 0)
            {
                // Before `_MF_PERFORM_346_124` runs, AKBDEL is cleared, the length at 5268 is set
                // to AKLENG, and the pointer at 5192 is set to the field start (65893 + AKENT).
                _MF_WB[628] = (Byte) 0;
                Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 41012, 4), _MF_WB, 5268);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WB, 65893, 0, this), _MF_WB, 5192);
                Reference.ChangePointer64Address(_MF_WB, 5192, (Int32) Comp5.Load32bitU(_MF_WB, 700, 4), 0, this);
                _MF_PERFORM_346_124(ref _MF_LCDATA);
            }
            // The target position AKSTPO is 1-based. For example, 41008 = 1 writes from ade + 0.
            Buffer.BlockCopy(_MF_WB, 65893 + ((Int32) Comp5.Load32bitU(_MF_WB, 700, 4) + 1 - 1), _MF_LCDATA.adc, _MF_LCDATA.ade + ((Int32) Comp5.Load32bitU(_MF_WB, 41008, 4) + 1 - 1), (Int32) Comp5.Load32bitU(_MF_WB, 41012, 4));
        }

        /// <summary>
        /// When the byte at 5433 is zero, the record at 65893 is processed field by field, and the
        /// original record is then put back from the copy at 201064. Otherwise the whole record is
        /// handled as one field starting at its first byte, and AKENT is set to AKLENG.
        /// </summary>
        private void _MF_PERFORM_346_74(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            if (_MF_WB[5433] == 0) //IF SP2-SPNO = 0
            {
                // A copy of the record, length taken from 5368, is saved before masking.
                // `_MF_PERFORM_346_143` changes bytes at 65893 in place, and the restore after the
                // loop undoes those changes once the masked fields have been copied to the target.
                Buffer.BlockCopy(_MF_WB, 65893, _MF_WB, 201064, (Int32) Comp5.Load32bitU(_MF_WB, 5368, 4));
                Alphanumeric.CopyBlock(_MF_WB, 696, _MF_LITBLOCK, 0, 4);
                Comp5.Store32bit(1, _MF_WB, 692);
                // The end test comes after the body, so at least one field is processed.
                while (true)
                {
                    _MF_PERFORM_346_119(ref _MF_LCDATA);
                    // 700 receives the start of the current field before AKENT moves on by the
                    // step at 41016. `_MF_PERFORM_346_142` reads its field at this saved position.
                    Buffer.BlockCopy(_MF_WB, 696, _MF_WB, 700, 4);
                    Comp5.Store32bit((Int32) (Comp5.Load32bitU(_MF_WB, 696, 4) + Comp5.Load32bitU(_MF_WB, 41016, 4)), _MF_WB, 696);
                    // `_MF_PERFORM_346_142` is skipped for a field when AKERR at 41022 is
                    // non-zero. The position still advances.
                    if (_MF_WB[41022] == 0) //IF AKERR = 0
                    {
                        _MF_PERFORM_346_142(ref _MF_LCDATA);
                    }
                    if (Comp5.Load32bitU(_MF_WB, 692, 4) == Comp5.Load32bitU(_MF_WB, 5360, 4)) //UNTIL SP2-SPN  = AKZAEHL
                    {
                        break;
                    }
                    Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 692, 4) + 1, _MF_WB, 692);
                }
                Buffer.BlockCopy(_MF_WB, 201064, _MF_WB, 65893, (Int32) Comp5.Load32bitU(_MF_WB, 5368, 4)); //MOVE WSREC TO SP2-OUT
            }
            else
            {
                // Unlike `_MF_PERFORM_346_142`, this also requires AKRO2 at 1055 not to be 1, and
                // the pointer at 5192 is the record start without any AKENT offset.
                if (_MF_WB[267121] == 1 && _MF_WB[41021] == 0 && _MF_WB[1055] != 1) //IF AKSEP-MASKEN AND AKCHAR = ZERO AND AKRO2 NOT = 1
                {
                    _MF_WB[628] = (Byte) 0; //MOVE 0 TO AKBDEL
                    Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 41012, 4), _MF_WB, 5268);
                    Comp5.Store64bit(Reference.GetPointer64(_MF_WB, 65893, 0, this), _MF_WB, 5192);
                    _MF_PERFORM_346_124(ref _MF_LCDATA);
                }
                Buffer.BlockCopy(_MF_WB, 65893, _MF_LCDATA.adc, _MF_LCDATA.ade + ((Int32) Comp5.Load32bitU(_MF_WB, 41008, 4) + 1 - 1), (Int32) Comp5.Load32bitU(_MF_WB, 41012, 4));
                //MOVE AKLENG TO AKENT 
                Buffer.BlockCopy(_MF_WB, 41012, _MF_WB, 696, 4);
            }
        }

        /// <summary>
        /// Clears AKEQF, increments `zv` and compares it with `zx`. Once `zv` is above `zx`, AKEQF
        /// becomes 1 and nothing else runs. Otherwise `zv` becomes AKSUB, `_MF_PERFORM_346_72`
        /// runs, the target pair is loaded from the pointer at 1064, and the result of
        /// `_MF_PERFORM_346_160` is returned.
        /// </summary>
        private bool _MF_PERFORM_346_183(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            //MOVE 0 TO AKEQF
            _MF_WB[14168] = 0;
            //ADD 1 TO AKSZ1 
            zv++;
            //IF AKSZ1 > AKMAS
            if (zv > zx)
            {
                //MOVE 1 TO AKEQF
                _MF_WB[14168] = 1;
            }
            else
            {
                //MOVE AKSZ1 TO AKSUB
                Comp5.Store32bit((Int32) zv, _MF_WB, 13488);
                //PERFORM AKFELD-REGELN THRU AKFEX0
                _MF_PERFORM_346_72(ref _MF_LCDATA);
                //MOVE AKCHAR TO AKMKZ 
                Reference _MF_LCREF = Reference.GetReference((Int64) Comp5.Load64bitU(_MF_WB, 1064, 8), 0, this);
                // adc/ade must point at the area from 1064 before `_MF_PERFORM_346_160` runs,
                // because that method gets the same `_MF_LCDATA` by ref.
                _MF_LCDATA.adc = _MF_LCREF.Bytes;
                _MF_LCDATA.ade = _MF_LCREF.Index;
                if (_MF_PERFORM_346_160(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false only when `_MF_PERFORM_346_171`, `_MF_PERFORM_346_172` and
        /// `_MF_PERFORM_346_161` all return false; every other path returns true. ACAC at 13476 is
        /// first saved as two bytes at 13480, and the saved copy is put back when it differs from
        /// the literal at offset 6.
        /// </summary>
        private bool _MF_PERFORM_346_169(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            //FOLD ACAC
            Buffer.BlockCopy(_MF_WB, 13476, _MF_WB, 13480, 2);
            //IF AKOST > 0 
            if (!_MF_PERFORM_346_171(ref _MF_LCDATA))
            {
                //IF ACAC NOT = "SI" 
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WB, 13480, _MF_LITBLOCK, 6, 2) != 0)
                {
                    //UNFOLD ACAC
                    Buffer.BlockCopy(_MF_WB, 13480, _MF_WB, 13476, 2);
                }
                //MOVE LLBL TO MILREC 
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1072, _MF_WB, 65893, 260);
                // Forty-nine bytes at 13824 are filled with the byte value 0.
                Alphanumeric.InitBlock(_MF_WB, 13824, (Byte) 0, 49); //MOVE SPACE TO ASKEYFN
                //MOVE AKSZ1 TO AKSZ2 
                Buffer.BlockCopy(_MF_WB, 5452, _MF_WB, 5456, 4);
                //SUBTRACT 1 FROM AKSZ2 
                Comp5.Store32bit((Int32) Comp5.Load32bitU(_MF_WB, 5460, 4) - 1, _MF_WB, 5452);
                //PERFORM AKFELD-MIXTAB THRU AKMIX-SUCH UNTIL AKSZ2 < AKZ1-UNTER
                if (!_MF_PERFORM_346_172(ref _MF_LCDATA))
                {
                    //MOVE AKZ1-UNTER TO AKSZ2 
                    Buffer.BlockCopy(_MF_WB, 5456, _MF_WB, 5452, 4);
                    //IF NO AKLEI-SUCH 
                    if (!_MF_PERFORM_346_161(ref _MF_LCDATA))
                    {
                        // Reached only when both searches (`_MF_PERFORM_346_172` and
                        // `_MF_PERFORM_346_161`) return false.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Repeats the `GETKEY` steps until the 4 bytes at 284920 differ from the literal at offset
        /// 0, or ACAC matches the literal at offset 6. Both of these end with false. True is
        /// returned only when `_MF_PERFORM_346_169` returns true.
        /// </summary>
        private bool _MF_PERFORM_346_162(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            while (true)
            {
                //MOVE 9 TO ASKEYFN (1: 1)
                Comp5.Store32bit(9, _MF_WB, 284880);
                //CALL  "GETKEY" USING "L" ASKEYFN
                _MF_PERFORM_346_167(ref _MF_LCDATA);
                //IF ASKEYFN (1: 1) = 0 
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WB, 284920, _MF_LITBLOCK, 0, 4) != 0)
                {
                    // Any value at 284920 other than the literal ends the loop with false, before
                    // `_MF_PERFORM_346_168` or `_MF_PERFORM_346_169` runs.
                    break;
                }
                //PERFORM AKLO2-SCAN THRU AKLO2-SCAX UNTIL ASKEYFN (1:1) NOT = ZERO
                _MF_PERFORM_346_168(ref _MF_LCDATA);
                //IF AKOST = 0
                if (_MF_PERFORM_346_169(ref _MF_LCDATA))
                {
                    return true;
                }
                //AND AKLEI-SUCH
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WB, 13476, _MF_LITBLOCK, 6, 2) == 0)
                {
                    // `_MF_PERFORM_346_170` runs once when the loop is left through this match.
                    _MF_PERFORM_346_170(ref _MF_LCDATA);
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Ends with AKEQF at 14168 set to 1 when `_MF_PERFORM_346_184` ran on either path, and
        /// left at 0 when neither did. True is returned only from `_MF_PERFORM_346_54`.
        /// </summary>
        private bool _MF_PERFORM_346_182(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            //MOVE 0 TO AKEQF
            _MF_WB[14168] = 0;
            _MF_PERFORM_346_163(ref _MF_LCDATA); //PERFORM AKZAEHLER-INIT THRU AKZIEND
            if (_MF_WB[14172] == 0) //IF NOT AKZVOR 
            {
                _MF_PERFORM_346_184(ref _MF_LCDATA); //PERFORM AKCHECKVAL THRU AKCKEND 
                // Setting AKEQF here skips the whole block below, so `_MF_PERFORM_346_184` runs at
                // most once per call.
                _MF_WB[14168] = 1;
            }
            if (_MF_WB[14168] == 0) //IF AKEQF = 0
            {
                if (_MF_PERFORM_346_54(ref _MF_LCDATA)) //PERFORM LEEREINGABE THRU LEENDE 
                {
                    return true;
                }
                if (_MF_WB[14174] != 0) //IF AKBELEG
                {
                    // The total at 13992 counts each time the AKBELEG case occurs.
                    Comp5.Store64bit((Int64) Comp5.Load64bitU(_MF_WB, 13992, 8) + 1L, _MF_WB, 13992); //ADD 1 TO AKANZ 
                    // The table at aeh/aei has 16-byte entries, and the counter is the second 8
                    // bytes of an entry. For example, AKSUB 3 updates the 8 bytes at aei + 40.
                    Comp5.Store64bit((Int64) Comp5.Load64bitU(_MF_LCDATA.aeh, _MF_LCDATA.aei + 8 + ((Int32) Comp5.Load32bitU(_MF_WB, 13488, 4) - 1) * 16, 8) + 1L, _MF_LCDATA.aeh, _MF_LCDATA.aei + 8 + ((Int32) Comp5.Load32bitU(_MF_WB, 13488, 4) - 1) * 16); //ADD 1 TO AKLFAC(AKSUB)
                    _MF_PERFORM_346_184(ref _MF_LCDATA); //PERFORM AKCHECKVAL THRU AKCKEND 
                    _MF_WB[14168] = 1; //MOVE 1 TO AKEQF 
                }
            }
            return false;
        }

        /// <summary>
        /// Sets AKSUB from `zv` and runs `_MF_PERFORM_346_72`. When the byte at acw + 7 is 8, bit
        /// 128 of `zd` is set and the byte at 629 is non-zero, it points `_MF_LINK_jseb` at the
        /// address stored for that AKSUB.
        /// </summary>
        private void _MF_PERFORM_346_181(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Byte[] _MF_WB = _MF_WSBLOCK;
            Comp5.Store32bit((Int32) zv, _MF_WB, 13488);
            _MF_PERFORM_346_72(ref _MF_LCDATA); //PERFORM AKFELD-REGELN THRU AKFEX0 
            // The test reads acw/acx and the other values as `_MF_PERFORM_346_72` left them, so
            // that call must come first.
            if (_MF_LCDATA.acw[_MF_LCDATA.acx + 7] == (Byte) 8 && (zd & 128) != 0 && _MF_WB[629] != 0) //IF AKPLABEL (AKSUB) = SPACE AND AKVDF AND AKVERGLEICH = 1
            {
                //SET AKVERGPTR TO AKSPPT (AKSUB) 
                Reference _MF_LCREF = Reference.GetReference((Int64) Comp5.Load64bitU(_MF_WB, 1096 + ((Int32) Comp5.Load32bitU(_MF_WB, 13488, 4) - 1) * 8, 8), 0, this);
                // Pointers at 1096 are 8 bytes apart, indexed by AKSUB from 1. For example, AKSUB
                // 2 reads the pointer at 1104.
                _MF_LCDATA._MF_LINK_jseb = _MF_LCREF.Bytes;
                _MF_LCDATA._MF_LNKO_jseb = _MF_LCREF.Index;
            }
        }
    }
}
