/*
 * Drives file-open and positioning steps by reading and writing one shared working-storage byte
 * array (_MF_WSBLOCK) at fixed offsets, and compares two-byte codes with entries of the literal
 * block. Most steps write a status into the two bytes at 35296. Later steps run only while its
 * first byte is 48, so any step that writes another status skips the rest of the chain.
 * _MF_PERFORM_802794_735 normalizes the code at 37078 and calls _116, which sets defaults and runs
 * _978 to turn bit bytes into flags; _978 uses _596 to unpack single bits. Other methods convert
 * between the value at 37304 and the one at 35320, and they run in pairs that copy values back and
 * forth. _MF_LCDATA is passed by ref because it carries buffer/offset pairs (art/aru, apj/apk)
 * that callees read and write.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Unpacks byte 35548 into eight 0/1 bytes at 35744..35751, most significant bit first.
        /// Each step tests bit 7 (value &gt;= 128) and then doubles the byte, which shifts it left
        /// one place because the cast to byte drops the carry. Example: 160 (10100000) gives
        /// 1,0,1,0,0,0,0,0. The source byte is left shifted by seven places, so a caller that needs
        /// the original value must keep its own copy.
        /// </summary>
        private void _MF_PERFORM_802794_596(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;

            // Clears the targets first, because the steps below only ever write 1 and never reset
            // a byte to 0.
            Alphanumeric.InitBlock(_MF_BLOCK, 35744, 0, 8);

            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 1] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 2] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 3] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 4] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 5] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 6] = 1;
            _MF_BLOCK[35548] = (byte)((uint)_MF_BLOCK[35548] + (uint)_MF_BLOCK[35548]);
            if (_MF_BLOCK[35548] >= 128) _MF_BLOCK[35744 + 7] = 1;

        }

        /// <summary>
        /// Works out open-mode flags from the bit byte at 37434 and several control bytes, then
        /// sets 64971, 35755, 35753 and the related flags that later positioning steps test.
        /// </summary>
        private void _MF_PERFORM_802794_978(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Byte 35548 is only scratch space here. It is consumed by _596 and reused later in
            // this method as a temporary flag.
            _MF_BLOCK[35548] = _MF_BLOCK[37434];
            _MF_PERFORM_802794_596(ref _MF_LCDATA);
            // Bytes 64563..64570 receive bits 7 down to 0 of the byte from 37434. Lines below
            // overwrite 64564, 64569 and 64570, so after this method these bytes are no longer
            // plain bit copies.
            System.Buffer.BlockCopy(_MF_BLOCK, 35744, _MF_BLOCK, 64563, 8);
            // When bit 7 is clear, the byte for bit 6 is forced to 0 as well.
            if (_MF_BLOCK[64563] == 0) _MF_BLOCK[64564] = 0;
            // Keeps bit 6 of 37448 as 64 or 0. Several branches below test it as a yes/no
            // condition.
            _MF_BLOCK[35304] = (byte)(_MF_BLOCK[37448] & 64);
            // The temporary flag is 1 only when bit 7 was clear and the pair 64568–64569 (bits 2
            // and 1) matches the literal at 696.
            if (_MF_BLOCK[64563] == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 64568, _MF_LITBLOCK, 696, 2) == 0) _MF_BLOCK[35548] = 1;
            else _MF_BLOCK[35548] = 0;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 490, 2) == 0)
                _MF_BLOCK[64570] = 1;
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 658, 2) == 0)
            {
                if (_MF_BLOCK[35304] == 0)
                    _MF_BLOCK[64570] = _MF_BLOCK[35548];
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 656, 2) == 0)
            {
                if (_MF_BLOCK[37085] == 1 || _MF_BLOCK[37085] == 4)
                    _MF_BLOCK[64570] = 1;
                else if (_MF_BLOCK[35304] == 0)
                    _MF_BLOCK[64570] = _MF_BLOCK[35548];
            }
            // Sets 35755 to 1 when bit 6 of 37448 is set. Otherwise, when 64570 is 1, it copies
            // bit 2 of 37436 as 0 or 1. Otherwise the last branch chooses between 3 and 0/1.
            if (_MF_BLOCK[35304] != 0) _MF_BLOCK[35755] = 1;
            else if (_MF_BLOCK[64570] == 1)
            {
                if ((_MF_BLOCK[37436] & 4) == 0) _MF_BLOCK[35755] = 0;
                else _MF_BLOCK[35755] = 1;
            }
            else
            {
                // Result 3 applies when the pair does not match literal 696, or when 64544 is zero
                // and bit 7 of 37432 is set. That branch also sets the level in 64555.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 64568, _MF_LITBLOCK, 696, 2) != 0
                    || (_MF_BLOCK[64544] == 0 && (_MF_BLOCK[37432] & 128) != 0))
                {
                    _MF_BLOCK[35755] = 3;
                    _MF_BLOCK[64555] = 2;
                    // With 64544 zero, the level starts at 2. It drops to 1 if bit 6 of 37432 is
                    // clear, and to 0 if 37435 has bit 2 or 6 set (mask 68) or the pair matches.
                    // With 64544 non-zero, the level becomes 3 only when bit 2 of 37435 is set.
                    if (_MF_BLOCK[64544] == 0)
                    {
                        if ((_MF_BLOCK[37432] & 64) == 0) _MF_BLOCK[64555] = 1;
                        if ((_MF_BLOCK[37435] & 68) != 0 || Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 64568, _MF_LITBLOCK, 696, 2) == 0)
                            _MF_BLOCK[64555] = 0;
                    }
                    else if ((_MF_BLOCK[37435] & 4) != 0)
                        _MF_BLOCK[64555] = 3;
                }
                else
                {
                    // Here 35755 is 1 when 64544 is zero and 0 otherwise.
                    _MF_BLOCK[35755] = 0;
                    if (_MF_BLOCK[64544] == 0)
                        _MF_BLOCK[35755] = 1;
                }
            }
            // Levels 0 and 1 clear 64569. 64555 is only written in the branch above, so on other
            // paths this test reads whatever value it held before.
            if (_MF_BLOCK[64555] < 2) _MF_BLOCK[64569] = 0;
            // 35753 defaults to 3. It becomes 1 only when 64544 is zero and either bit 4 of 37448
            // and bit 1 of 37449 are both clear, or 35755 is 0 or 1.
            _MF_BLOCK[35753] = 3;
            if (_MF_BLOCK[64544] == 0)
            {
                if (   ((_MF_BLOCK[37448] & 16) == 0 && (_MF_BLOCK[37449] & 2) == 0)
                    || (_MF_BLOCK[35755] == 1 || _MF_BLOCK[35755] == 0)) _MF_BLOCK[35753] = 1;
            }
            if (Comp5.Load32bitU(_MF_BLOCK, 64864, 4) == 0)
            {
                _MF_BLOCK[64968] = _MF_BLOCK[64570];
                _MF_BLOCK[64971] = 0;
                if (_MF_BLOCK[35755] == 3 || (_MF_BLOCK[35755] == 1 && _MF_BLOCK[64544] != 0))
                {
                    if (_MF_BLOCK[37085] != 2 && _MF_BLOCK[37085] != 3)
                    {
                        if (!(_MF_BLOCK[64544] == 3 && _MF_BLOCK[35755] == 1 && (_MF_BLOCK[37448] & 64) != 0
                            && _MF_BLOCK[64570] == 1 && _MF_BLOCK[64969] == 1))
                            _MF_BLOCK[64971] = 1;
                    }
                }
            }
            // 64541 is cleared here so that only the rules below can set it to 1 or 2.
            _MF_BLOCK[64541] = 0;
            // When bit 7 of 37449 is set, and either bit 1 of 37449 is set or 34366 is non-zero,
            // this overrides earlier results: 64540, 64971, 64542 and 64563 all become 1.
            if ((_MF_BLOCK[37449] & 128) != 0)
            {
                if ((_MF_BLOCK[37449] & 2) != 0 || _MF_BLOCK[34366] != 0)
                {
                    _MF_BLOCK[64540] = 1;
                    _MF_BLOCK[64971] = 1;
                    _MF_BLOCK[64542] = 1;
                    _MF_BLOCK[64563] = 1;
                    if (_MF_BLOCK[34366] == 1 || (_MF_BLOCK[37460] & 4) == 4) _MF_BLOCK[64541] = 1;
                }
            }
            // With bit 1 of 37449 set and 64971 non-zero, a clear bit 6 of 37449 turns 64971 into
            // 2 and makes 35755 follow bit 0 of 37448. 64542 is set in both cases. qs is set
            // whenever bit 1 is set, even when 64971 is zero.
            if ((_MF_BLOCK[37449] & 2) != 0)
            {
                if (_MF_BLOCK[64971] != 0)
                {
                    if ((_MF_BLOCK[37449] & 64) == 0)
                    {
                        _MF_BLOCK[64971] = 2;
                        if ((_MF_BLOCK[37448] & 1) == 0) _MF_BLOCK[35755] = 0;
                        else _MF_BLOCK[35755] = 1;
                    }
                    _MF_BLOCK[64542] = 1;
                }
                qs = 1;
            }
            if (_MF_BLOCK[64540] == 1 && _MF_BLOCK[64971] == 1) _MF_BLOCK[64994] = 1;
            if (_MF_BLOCK[64540] == 0 && _MF_BLOCK[34366] == 1 && (_MF_BLOCK[37459] & 128) == 128) _MF_BLOCK[64541] = 2;
            if ((_MF_BLOCK[37460] & 4) == 4) _MF_BLOCK[64541] = 1;
            // _918 runs only when 64542 was raised and the 64-bit value at 30152 is zero.
            if (_MF_BLOCK[64542] != 0 && Comp5.Load64bitU(_MF_BLOCK, 30152, 8) == 0) _MF_PERFORM_802794_918(ref _MF_LCDATA);
            // When bits 7 and 5 of 37448 are both set, 2 wins because it is written second.
            if (_MF_BLOCK[64971] == 1)
            {
                if ((_MF_BLOCK[37448] & 128) != 0) _MF_BLOCK[64995] = 1;
                if ((_MF_BLOCK[37448] & 32) != 0) _MF_BLOCK[64995] = 2;
            }
            // Bits 2 and 3 of 37448 (mask 12) go through the scratch byte. If either is set, 64996
            // is marked and 64995 gets a default of 1 when it is still 0 and 64971 is 1.
            _MF_BLOCK[35548] = (byte)(_MF_BLOCK[37448] & 12);
            if (_MF_BLOCK[35548] != 0)
            {
                _MF_BLOCK[64996] = 1;
                if (_MF_BLOCK[64995] == 0 && _MF_BLOCK[64971] == 1) _MF_BLOCK[64995] = 1;
            }
        }

        /// <summary>
        /// Sets defaults: 64544 is set to 128, 64545 is copied from 37428, and 200 is stored at
        /// 64484. The status is set early when the code at 37078 sorts below literal 658, 37427 is
        /// below 128, bit 0 of 37451 is set, or the 32-bit value at 37372 exceeds 268433408.
        /// Otherwise the status is left as it was.
        /// </summary>
        private void _MF_PERFORM_802794_116(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;

            _MF_BLOCK[64544] = 128;
            _MF_BLOCK[64545] = _MF_BLOCK[37428];
            Comp5.Store32bit(200, _MF_BLOCK, 64484);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 658, 2) < 0)
                _MF_PERFORM_802794_74(ref _MF_LCDATA);
            else if (_MF_BLOCK[37427] < 128)
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 715, 2);
            else if ((_MF_BLOCK[37451] & 1) != 0)
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 3116, 2);
            else if (Comp5.Load32bitU(_MF_BLOCK, 37372, 4) > 268433408)
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 3003, 2);
            // Setting bit 3 of 37435 when 37035 or 64539 is non-zero happens before _978 reads
            // 37435.
            _MF_BLOCK[64559] = (byte)(_MF_BLOCK[37445] & 2);
            _MF_BLOCK[64539] = (byte)(_MF_BLOCK[37444] & 128);
            if (_MF_BLOCK[37035] != 0 || _MF_BLOCK[64539] != 0)
                _MF_BLOCK[37435] = (byte)(_MF_BLOCK[37435] | 8);
            // The second byte of the code at 37078 replaces the default 128 in 64544 before _978
            // uses it. Each later step repeats the status test because the step before it can
            // change 35296.
            if (_MF_BLOCK[35296] == 48)
            {
                _MF_BLOCK[64544] = _MF_BLOCK[37079];
                _MF_PERFORM_802794_978(ref _MF_LCDATA);
                _MF_PERFORM_802794_40(ref _MF_LCDATA);
            }
            if (_MF_BLOCK[35296] == 48) _MF_PERFORM_802794_979(ref _MF_LCDATA);
            if (_MF_BLOCK[35296] == 48) _MF_PERFORM_802794_980(ref _MF_LCDATA);
        }

        /// <summary>
        /// Optionally raises two counters, normalizes the code at 37078, runs _116, and then
        /// repeats _755/_118/_119 until one of them reports it is finished.
        /// </summary>
        private void _MF_PERFORM_802794_735(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // The raised value at 37372 is the one that _116 compares with 268433408. Both
            // counters are lowered again after the loop, but only when the status is still 48.
            if (_MF_BLOCK[37438] == 1 && (_MF_BLOCK[37452] & 16) != 0)
            {
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 37372, 4) + 1, _MF_BLOCK, 37372);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 37368, 4) + 1, _MF_BLOCK, 37368);
            }
            // Codes matching 490 or 660 are both rewritten to 490, and 37084 records that case.
            // Codes matching 604 or 606 are rewritten from literal 61. 64573 marks the 606
            // rewrite.
            _MF_BLOCK[37084] = 0;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 490, 2) == 0
                || Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 660, 2) == 0)
            {
                _MF_BLOCK[37084] = 1;
                System.Buffer.BlockCopy(_MF_LITBLOCK, 490, _MF_BLOCK, 37078, 2);
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 604, 2) == 0)
                System.Buffer.BlockCopy(_MF_LITBLOCK, 61, _MF_BLOCK, 37078, 2);
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 37078, _MF_LITBLOCK, 606, 2) == 0)
            {
                // When 37438 is 1, a 606 code writes the status from literal 2901 and returns
                // before _116 runs.
                if (_MF_BLOCK[37438] == 1)
                {
                    Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 2901, 2);
                    return;
                }
                System.Buffer.BlockCopy(_MF_LITBLOCK, 61, _MF_BLOCK, 37078, 2);
                _MF_BLOCK[64573] = 1;
            }
            _MF_BLOCK[37085] = 0;
            _MF_PERFORM_802794_116(ref _MF_LCDATA);
            if (_MF_BLOCK[35296] == 48)
            {
                // Each pass runs _755. It leaves when 64565 is zero or the status differs from
                // literal 2887, and it also leaves when _118 leaves 35548 at zero. Otherwise 64544
                // is copied into 37427 and _119 runs before the next try.
                while (true)
                {
                    _MF_PERFORM_802794_755(ref _MF_LCDATA);
                    if (_MF_BLOCK[64565] == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 35296, _MF_LITBLOCK, 2887, 2) != 0)
                        break;
                    _MF_PERFORM_802794_118(ref _MF_LCDATA);
                    if (_MF_BLOCK[35548] == 0)
                        break;
                    _MF_BLOCK[37427] = _MF_BLOCK[64544];
                    _MF_PERFORM_802794_119(ref _MF_LCDATA);
                }
                if (_MF_BLOCK[37438] == 1 && (_MF_BLOCK[37452] & 16) != 0)
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 37372, 4) - 1, _MF_BLOCK, 37372);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 37368, 4) - 1, _MF_BLOCK, 37368);
                }
            }
        }

        private void _MF_PERFORM_802794_734(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Sets 37454 before _784 runs.
            _MF_BLOCK[37454] = 1;
            _MF_PERFORM_802794_784(ref _MF_LCDATA);
        }

        /// <summary>
        /// Turns the 64-bit value n at 37304 into (n-1) times the 32-bit value at 64800, plus the
        /// value at 64772, and stores it at 35320. For n = 0 the decrement is skipped, so 0 behaves
        /// like 1. Example: n = 3, 100 and 16 give 2*100+16 = 216. When 65074 is set, literal 2590
        /// is used instead.
        /// </summary>
        private void _MF_PERFORM_802794_718(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            if (_MF_BLOCK[65074] != 0)
                Alphanumeric.CopyBlock(_MF_BLOCK, 35320, _MF_LITBLOCK, 2590, 8);
            else
            {
                System.Buffer.BlockCopy(_MF_BLOCK, 37304, _MF_BLOCK, 35320, 8);
                if (Comp5.Load64bitU(_MF_BLOCK, 35320, 8) != 0)
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 35320, 8) - (long)(1), _MF_BLOCK, 35320);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 35320, 8) * (long)Comp5.Load32bitU(_MF_BLOCK, 64800, 4), _MF_BLOCK, 35320);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 35320, 8) + (long)Comp5.Load32bitU(_MF_BLOCK, 64772, 4), _MF_BLOCK, 35320);
            }
        }

        /// <summary>
        /// The status starts from literal 324. The extra work runs only when the 32-bit value at
        /// 64952 is non-zero and 64979 is not 255. Adding 32 to art[aru] wraps modulo 256 because
        /// of the byte cast.
        /// </summary>
        private void _MF_PERFORM_802794_787(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 324, 2);
            if (Comp5.Load32bitU(_MF_BLOCK, 64952, 4) != 0 && _MF_BLOCK[64979] != 255)
            {
                System.Buffer.BlockCopy(_MF_BLOCK, 37384, _MF_BLOCK, 35396, 4);
                _MF_PERFORM_802794_137(ref _MF_LCDATA);
                _MF_LCDATA.art[_MF_LCDATA.aru] = (byte)(_MF_LCDATA.art[_MF_LCDATA.aru] + 32);
                _MF_PERFORM_802794_361(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// The status comes from literal 700 when 64981 is zero, and from _391 otherwise. With
        /// 64558 zero, 35320 and 37384 are restored from 64424 and 64480. Otherwise _718 computes
        /// 35320 and _542 runs. Either way 35320 is then saved to 37296.
        /// </summary>
        private void _MF_PERFORM_802794_733(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            if (_MF_BLOCK[64981] == 0)
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 700, 2);
            else
                _MF_PERFORM_802794_391(ref _MF_LCDATA);
            if (_MF_BLOCK[35296] == 48)
            {
                if (_MF_BLOCK[64558] == 0)
                {
                    System.Buffer.BlockCopy(_MF_BLOCK, 64424, _MF_BLOCK, 35320, 8);
                    System.Buffer.BlockCopy(_MF_BLOCK, 64480, _MF_BLOCK, 37384, 4);
                }
                else
                {
                    _MF_PERFORM_802794_718(ref _MF_LCDATA);
                    _MF_PERFORM_802794_542(ref _MF_LCDATA);
                }
                System.Buffer.BlockCopy(_MF_BLOCK, 35320, _MF_BLOCK, 37296, 8);
            }
            if (_MF_BLOCK[35296] == 48 && _MF_BLOCK[64971] != 0)
                _MF_PERFORM_802794_395(ref _MF_LCDATA);
            if (_MF_BLOCK[35296] == 48)
                _MF_PERFORM_802794_787(ref _MF_LCDATA);
            if (_MF_BLOCK[35296] == 48)
            {
                // Values 3 to 9 in 64549 are folded to 2 before _277 runs. Other values are kept.
                if (_MF_BLOCK[64549] <= 9 && _MF_BLOCK[64549] >= 3)
                    _MF_BLOCK[64549] = 2;
                _MF_PERFORM_802794_277(ref _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_802794_732(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Chooses _74 or _784 by the byte at 37455.
            if (_MF_BLOCK[37455] == 0)
                _MF_PERFORM_802794_74(ref _MF_LCDATA);
            else
                _MF_PERFORM_802794_784(ref _MF_LCDATA);
        }

        private void _MF_PERFORM_802794_731(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // _788 runs only when 64580 is set. _789 always runs.
            if (_MF_BLOCK[64580] != 0)
                _MF_PERFORM_802794_788(ref _MF_LCDATA);
            _MF_PERFORM_802794_789(ref _MF_LCDATA);
        }

        private void _MF_PERFORM_802794_730(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Sets 37089 to 2 before _804 runs.
            _MF_BLOCK[37089] = 2;
            _MF_PERFORM_802794_804(ref _MF_LCDATA);
        }

        private void _MF_PERFORM_802794_799(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
        }

        /// <summary>
        /// Inverse of _718: (value at 35320 minus the value at 64772) divided by the value at
        /// 64800, plus 1, stored at 37304. Example: 216 with 16 and 100 gives 200/100+1 = 3.
        /// Integer division drops any remainder. When the divisor is zero the division is skipped,
        /// which leaves the difference plus 1.
        /// </summary>
        private void _MF_PERFORM_802794_706(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            if (_MF_BLOCK[65074] != 0)
                Alphanumeric.CopyBlock(_MF_BLOCK, 37304, _MF_LITBLOCK, 2590, 8);
            else
            {
                System.Buffer.BlockCopy(_MF_BLOCK, 35320, _MF_BLOCK, 37304, 8);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 37304, 8) - (long)Comp5.Load32bitU(_MF_BLOCK, 64772, 4), _MF_BLOCK, 37304);
                ulong u_Dividend_6 = Comp5.Load64bitU(_MF_BLOCK, 37304, 8);
                long u_Divisor_6 = (long)Comp5.Load32bitU(_MF_BLOCK, 64800, 4);
                if (u_Divisor_6 != 0)
                    Comp5.Store64bit((long)((ulong)u_Dividend_6 / (ulong)u_Divisor_6), _MF_BLOCK, 37304);
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 37304, 8) + (long)1, _MF_BLOCK, 37304);
            }
        }

        private void _MF_PERFORM_802794_277(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // _706 is used only when 64983 is below 2 and 65074 is zero. Otherwise 35320 is copied
            // to 37304 unchanged.
            if (_MF_BLOCK[64983] < 2 && _MF_BLOCK[65074] == 0)
                _MF_PERFORM_802794_706(ref _MF_LCDATA);
            else
                System.Buffer.BlockCopy(_MF_BLOCK, 35320, _MF_BLOCK, 37304, 8);
        }

        private void _MF_PERFORM_802794_414(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Calls _917 when 64564 is 1, and _395 otherwise.
            if (_MF_BLOCK[64564] == 1)
                _MF_PERFORM_802794_917(ref _MF_LCDATA);
            else
                _MF_PERFORM_802794_395(ref _MF_LCDATA);
        }

        /// <summary>
        /// After _412, 37455 decides where 35320 comes from. When it is set, 37296 becomes the
        /// source and 37384 is saved into 64480. Otherwise 64424 is the source, and if 64981 is set
        /// and 64480 differs from 37384, the status comes from literal 3003 or 3013 depending on
        /// 64982.
        /// </summary>
        private void _MF_PERFORM_802794_792(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            _MF_PERFORM_802794_412(ref _MF_LCDATA);
            if (_MF_BLOCK[37455] != 0)
            {
                System.Buffer.BlockCopy(_MF_BLOCK, 37384, _MF_BLOCK, 64480, 4);
                System.Buffer.BlockCopy(_MF_BLOCK, 37296, _MF_BLOCK, 35320, 8);
            }
            else
            {
                if (_MF_BLOCK[64981] != 0 && Comp5.Load32bitU(_MF_BLOCK, 64480, 4) != Comp5.Load32bitU(_MF_BLOCK, 37384, 4))
                {
                    if (_MF_BLOCK[64982] == 0)
                        Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 3003, 2);
                    else
                        Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 3013, 2);
                }
                System.Buffer.BlockCopy(_MF_BLOCK, 64424, _MF_BLOCK, 35320, 8);
            }
            // _277 derives 37304 from the chosen 35320. 64480 is then copied to 35396 for the
            // steps below.
            _MF_PERFORM_802794_277(ref _MF_LCDATA);
            System.Buffer.BlockCopy(_MF_BLOCK, 64480, _MF_BLOCK, 35396, 4);
            if (_MF_BLOCK[35296] == 48 && _MF_BLOCK[64540] == 1)
                _MF_PERFORM_802794_796(ref _MF_LCDATA);
            if (_MF_BLOCK[64971] != 0 && _MF_BLOCK[35296] == 48)
            {
                // Stores 2 at 37072 before _323. _414 runs only if _323 leaves the status at 48.
                Comp5.Store32bit(2, _MF_BLOCK, 37072);
                _MF_PERFORM_802794_323(ref _MF_LCDATA);
                if (_MF_BLOCK[35296] == 48)
                    _MF_PERFORM_802794_414(ref _MF_LCDATA);
            }
            // _39 runs whenever 37095 is set, whatever the status is.
            if (_MF_BLOCK[37095] != 0)
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            // On a 48 status _543 runs. Otherwise, with 64541 equal to 1 and se zero, the control
            // object is loaded into _MF_CIPTR_67 on first use, and TLOGSKIP is then called with
            // the 32-bit value at 64496 passed by ref.
            if (_MF_BLOCK[35296] == 48)
                _MF_PERFORM_802794_543(ref _MF_LCDATA);
            else if (_MF_BLOCK[64541] == 1 && 0 == se)
            {
                IObjectControl _MF_LCIPTR3 = _MF_CIPTR_67;
                if (_MF_LCIPTR3 == null)
                {
                    _MF_CIPTR_67 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    _MF_LCIPTR3 = _MF_CIPTR_67;
                }
                var _MF_LCTYPEC1 = (GARDELIO)_MF_LCIPTR3;
                uint _MF_LCARG0 = 0;
                _MF_LCARG0 = Comp5.Load32bitU(_MF_BLOCK, 64496, 4);
                int _MF_LCARG1 = 0;
                _MF_LCARG1 = _MF_LCTYPEC1.TLOGSKIP(ref _MF_LCARG0);
                byte[] _MF_BLOCK06 = _MF_BLOCK;
                int _MF_LCTMPI8 = (int)_MF_LCARG1;
                // Stores the int result big-endian at 15464..15467, with the most significant byte
                // at the lowest offset. Example: 258 gives 0,0,1,2. The argument, which TLOGSKIP
                // may have changed, is written back to 64496.
                _MF_BLOCK06[15467] = (byte)_MF_LCTMPI8;
                _MF_BLOCK06[15466] = (byte)(_MF_LCTMPI8 >>= 8);
                _MF_BLOCK06[15465] = (byte)(_MF_LCTMPI8 >>= 8);
                _MF_BLOCK06[15464] = (byte)(_MF_LCTMPI8 >>= 8);
                Comp5.Store32bit((int)_MF_LCARG0, _MF_BLOCK, 64496);
            }
            // _717 runs whenever 64971 is non-zero, whatever the status is.
            if (_MF_BLOCK[64971] != 0)
                _MF_PERFORM_802794_717(ref _MF_LCDATA);
        }

        private void _MF_PERFORM_802794_425(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Sets 37174 to 3 before _821 runs.
            _MF_BLOCK[37174] = 3;
            _MF_PERFORM_802794_821(ref _MF_LCDATA);
        }

        /// <summary>
        /// Puts the value from 64800 into 35396 and runs _36. The rest runs only when the status
        /// then differs from literal 760. It copies the 64-bit value at 35432 to 37120, runs _954,
        /// clears 37094 and runs _341, then sets 37164 and runs _544.
        /// </summary>
        private void _MF_PERFORM_802794_957(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_BLOCK, 64800, _MF_BLOCK, 35396, 4);
            _MF_PERFORM_802794_36(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 35296, _MF_LITBLOCK, 760, 2) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 35432, 8), _MF_BLOCK, 37120);
                _MF_PERFORM_802794_954(ref _MF_LCDATA);
                _MF_BLOCK[37094] = 0;
                _MF_PERFORM_802794_341(ref _MF_LCDATA);
                // With 64969 zero, 37164 becomes the value at 64480 minus the value at 64524,
                // using 32-bit int arithmetic.
                if (_MF_BLOCK[64969] == 0)
                {
                    System.Buffer.BlockCopy(_MF_BLOCK, 64480, _MF_BLOCK, 37164, 4);
                    Comp5.Store32bit((int)((int)Comp5.Load32bitU(_MF_BLOCK, 37164, 4) - (int)Comp5.Load32bitU(_MF_BLOCK, 64524, 4)), _MF_BLOCK, 37164);
                }
                else
                {
                    // Copies bytes only when 64990 is set and the status matches literal 324. The
                    // copy starts at art, offset aru plus the 32-bit value at 64952, and goes into
                    // apj at apk.
                    if (_MF_BLOCK[64990] != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 35296, _MF_LITBLOCK, 324, 2) == 0)
                    {
                        byte[] sourceBuffer = _MF_LCDATA.art;
                        int sourceStart = _MF_LCDATA.aru;
                        int skipLength = (int)Comp5.Load32bitU(_MF_BLOCK, 64952, 4) + 1 - 1;
                        int sourceOffset = sourceStart + skipLength;
                        byte[] targetBuffer = _MF_LCDATA.apj;
                        int targetOffset = _MF_LCDATA.apk;
                        // The length is the value at 35396 as the calls above leave it. The same
                        // value is then stored in 37164.
                        int copyLength = (int)Comp5.Load32bitU(_MF_BLOCK, 35396, 4);
                        System.Buffer.BlockCopy(sourceBuffer, sourceOffset, targetBuffer, targetOffset, copyLength);
                    }
                    System.Buffer.BlockCopy(_MF_BLOCK, 35396, _MF_BLOCK, 37164, 4);
                }
                _MF_PERFORM_802794_544(ref _MF_LCDATA);
            }
        }

        private void _MF_PERFORM_802794_715(ref GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // _425 runs after _957 only when the status still differs from literal 760.
            _MF_PERFORM_802794_957(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 35296, _MF_LITBLOCK, 760, 2) != 0)
                _MF_PERFORM_802794_425(ref _MF_LCDATA);
        }
    }
}
