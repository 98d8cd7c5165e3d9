/*
 * These steps operate on one shared working-storage byte array, _MF_WSBLOCK, reading and writing
 * fields at fixed offsets, with buffer views passed between them in the ref _MF_LCDATA local area.
 * The byte at 35296 serves as a status: most steps set or test it, and later steps run only while
 * it still holds 48. _MF_PERFORM_802794_729 is the dispatcher; it picks a handler from byte 64586,
 * and the _789 path runs _391, possibly _790, then _791 or _792. _791 can call _796, which hands
 * the current buffers and counters to TLOGREWR and copies the updated values back.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        #region IObjectControl Generated Code

        /// <summary>
        /// Chooses the 8-byte position at 35320 from 37296 or 64424 and runs _715. It then calls
        /// TLOGREWR only when four things hold: byte 64541 is 1, 37081 is not 255, the status is 48
        /// and field se is 0. The returned int is folded into the status only when it differs from
        /// the 4-byte literal at offset 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_796(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // The local alias and the field refer to the same array, so every write below lands in
            // shared working storage.
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // When byte 37455 is non-zero, the position comes from 37296; otherwise it comes from
            // 64424.
            if (_MF_BLOCK[37455] != 0)
            {
                Buffer.BlockCopy(_MF_BLOCK, 37296, _MF_BLOCK, 35320, 8); 
            }
            else
            {
                Buffer.BlockCopy(_MF_BLOCK, 64424, _MF_BLOCK, 35320, 8); 
            }

            // _715 runs before the checks below, so they see any status it sets.
            _MF_PERFORM_802794_715(ref _MF_LCDATA); 
            if (_MF_BLOCK[64541] == 1 && _MF_BLOCK[37081] != 255 && _MF_BLOCK[35296] == 48 && 0 == se)
            {
                // Resolves the 64-bit address stored at 37120 into an array and an index, kept in
                // aqx/aqy for the second buffer argument.
                Reference _t_7 = Reference.GetReference((long)Comp5.Load64bitU(_MF_BLOCK, 37120, 8), 0, this); 
                _MF_LCDATA.aqx = _t_7.Bytes;
                _MF_LCDATA.aqy = _t_7.Index;
                // The two branches make the same TLOGREWR call. Only this one also loads qd and qc
                // into ara and aqz beforehand, and each branch caches its target in its own field.
                if (_MF_BLOCK[64990] != 0)
                {
                    uint _t_0 = Comp5.Load32bitU(_MF_BLOCK, 64496, 4); 
                    _MF_LCDATA.ara = qd; 
                    _MF_LCDATA.aqz = qc; 
                    // The target instance is loaded once and cached, so later calls reuse it.
                    if (_MF_CIPTR_68 == null)
                    {
                        _MF_CIPTR_68 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }

                    // Each argument is either a Reference view over working storage or over a
                    // caller buffer (aqx/aqy, apj/apk), or a counter read into a local so it can
                    // be passed by ref.
                    Reference _t_1 = new Reference(_MF_BLOCK, 30000, 8, -1627389952); 
                    Reference _t_2 = new Reference(_MF_LCDATA.aqx, _MF_LCDATA.aqy, 65536, -1744830464); 
                    uint _t_3 = Comp5.Load32bitU(_MF_BLOCK, 37164, 4); 
                    Reference _t_4 = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464); 
                    uint _t_5 = Comp5.Load32bitU(_MF_BLOCK, 37376, 4); 
                    ulong _t_4o = Comp5.Load64bitU(_MF_BLOCK, 35320, 8); 
                    ulong _t_5o = Comp5.Load64bitU(_MF_BLOCK, 37304, 8); 
                    // TLOGREWR can change the ref counters and both 64-bit positions; they are
                    // stored back right after the call.
                    int _t_6 = ((GARDELIO)_MF_CIPTR_68).TLOGREWR(ref _t_0, _t_1, _t_2, ref _t_3, _t_4, ref _t_5, ref _t_4o, ref _t_5o, new Reference(_MF_BLOCK, 39896, 14, -1744830464)); 

                    // Stores the int result big-endian in bytes 15464 to 15467, with the lowest
                    // byte at 15467. For example, 0x00003132 becomes 00 00 31 32.
                    _MF_BLOCK[15467] = (byte)(_t_6);
                    _MF_BLOCK[15466] = (byte)(_t_6 = _t_6 >> 8);
                    _MF_BLOCK[15465] = (byte)(_t_6 = _t_6 >> 8);
                    _MF_BLOCK[15464] = (byte)(_t_6 >> 8);

                    // Writes every ref value back to the field it came from, including the
                    // position at 35320 that was chosen at the top.
                    Comp5.Store32bit((int)_t_0, _MF_BLOCK, 64496); 
                    Comp5.Store32bit((int)_t_3, _MF_BLOCK, 37164); 
                    Comp5.Store32bit((int)_t_5, _MF_BLOCK, 37376); 
                    Comp5.Store64bit((long)_t_4o, _MF_BLOCK, 35320); 
                    Comp5.Store64bit((long)_t_5o, _MF_BLOCK, 37304); 
                }
                else
                {
                    // Same sequence as the branch above, without the ara/aqz setup and using the
                    // _MF_CIPTR_69 cache.
                    uint _t_0 = Comp5.Load32bitU(_MF_BLOCK, 64496, 4); 
                    if (_MF_CIPTR_69 == null)
                    {
                        _MF_CIPTR_69 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                    }

                    Reference _t_1 = new Reference(_MF_BLOCK, 30000, 8, -1627389952); 
                    Reference _t_2 = new Reference(_MF_LCDATA.aqx, _MF_LCDATA.aqy, 65536, -1744830464); 
                    uint _t_3 = Comp5.Load32bitU(_MF_BLOCK, 37164, 4); 
                    Reference _t_4 = new Reference(_MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464); 
                    uint _t_5 = Comp5.Load32bitU(_MF_BLOCK, 37376, 4); 
                    ulong _t_4o = Comp5.Load64bitU(_MF_BLOCK, 35320, 8); 
                    ulong _t_5o = Comp5.Load64bitU(_MF_BLOCK, 37304, 8); 
                    int _t_6 = ((GARDELIO)_MF_CIPTR_69).TLOGREWR(ref _t_0, _t_1, _t_2, ref _t_3, _t_4, ref _t_5, ref _t_4o, ref _t_5o, new Reference(_MF_BLOCK, 39896, 14, -1744830464)); 

                    _MF_BLOCK[15467] = (byte)(_t_6);
                    _MF_BLOCK[15466] = (byte)(_t_6 = _t_6 >> 8);
                    _MF_BLOCK[15465] = (byte)(_t_6 = _t_6 >> 8);
                    _MF_BLOCK[15464] = (byte)(_t_6 >> 8);

                    Comp5.Store32bit((int)_t_0, _MF_BLOCK, 64496); 
                    Comp5.Store32bit((int)_t_3, _MF_BLOCK, 37164); 
                    Comp5.Store32bit((int)_t_5, _MF_BLOCK, 37376); 
                    Comp5.Store64bit((long)_t_4o, _MF_BLOCK, 35320); 
                    Comp5.Store64bit((long)_t_5o, _MF_BLOCK, 37304); 
                }

                // A result equal to the literal at offset 0 leaves the status untouched.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 15464, _MF_LITBLOCK, 0, 4) != 0)
                {
                    // Rebuilds the signed big-endian int and keeps its low 16 bits as the status,
                    // high byte at 35296. With 00 00 31 32, byte 35296 gets 0x31 and 35297 gets
                    // 0x32.
                    int _t = (((((((sbyte)_MF_BLOCK[15464]) << 8) + _MF_BLOCK[15465]) << 8) + _MF_BLOCK[15466]) << 8) + _MF_BLOCK[15467]; 
                    _MF_BLOCK[35297] = (byte)(_t);
                    _MF_BLOCK[35296] = (byte)(_t = _t >> 8);
                }
            }
        }

        /// <summary>
        /// Works out a length, runs _793 and may reposition through _794/_795. It then checks that
        /// length against the limit at 64480 minus 64524, writes through _797 and pads any
        /// shortfall one _798 call at a time. When 37455 is set, the position saved in tu is
        /// restored or kept afterwards.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_791(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Byte 35732 records whether the position at 35320 was swapped below, so the later
            // restore knows to run.
            _MF_BLOCK[35732] = 0; 
            // The length at 35396 comes from 64792 only when both 37035 and 64981 are zero;
            // otherwise it comes from 37388.
            if (_MF_BLOCK[37035] == 0 && _MF_BLOCK[64981] == 0)
            {
                Buffer.BlockCopy(_MF_BLOCK, 64792, _MF_BLOCK, 35396, 4); 
            }
            else
            {
                Buffer.BlockCopy(_MF_BLOCK, 37388, _MF_BLOCK, 35396, 4); 
            }

            _MF_PERFORM_802794_793(ref _MF_LCDATA); 
            // Runs when bit 2 or bit 4 (mask 6) of byte 37440 is set, or when 37455 is non-zero.
            if ((_MF_BLOCK[37440] & 6) != 0 || _MF_BLOCK[37455] != 0)
            {
                _MF_BLOCK[35303] = 0; 
                if (_MF_BLOCK[37455] != 0)
                {
                    // Saves the current position in field tu before replacing it with 37296, so it
                    // can be put back at the end.
                    tu = Comp5.Load64bitU(_MF_BLOCK, 35320, 8); 
                    Buffer.BlockCopy(_MF_BLOCK, 37296, _MF_BLOCK, 35320, 8); 
                    _MF_PERFORM_802794_794(ref _MF_LCDATA); 
                    _MF_BLOCK[35732] = 1; 
                }

                // Resets both 4-byte counters from the literal at offset 0 before _795 runs.
                Alphanumeric.CopyBlock(_MF_BLOCK, 35396, _MF_LITBLOCK, 0, 4); 
                Alphanumeric.CopyBlock(_MF_BLOCK, 35492, _MF_LITBLOCK, 0, 4); 
                _MF_PERFORM_802794_795(ref _MF_LCDATA); 
            }

            // The room left is 64480 minus 64524. Both are unsigned 32-bit values, so a larger
            // subtrahend wraps around instead of going negative.
            Buffer.BlockCopy(_MF_BLOCK, 64480, _MF_BLOCK, 35728, 4); 
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 35728, 4) - Comp5.Load32bitU(_MF_BLOCK, 64524, 4)), _MF_BLOCK, 35728); 
            // When the length exceeds the room, the status is set to the literal at 3013, and the
            // write block below is skipped.
            if (Comp5.Load32bitU(_MF_BLOCK, 35728, 4) < Comp5.Load32bitU(_MF_BLOCK, 35396, 4))
            {
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 3013, 2); 
            }

            // The position reset from 64424 happens only when no swap set flag 35732.
            if (_MF_BLOCK[35296] == 48)
            {
                if (_MF_BLOCK[35732] == 0)
                {
                    Buffer.BlockCopy(_MF_BLOCK, 64424, _MF_BLOCK, 35320, 8); 
                }

                // The optional TLOGREWR step runs only when byte 64540 is 1.
                if (_MF_BLOCK[64540] == 1)
                {
                    _MF_PERFORM_802794_796(ref _MF_LCDATA); 
                }

                // Byte 35303 is 1 during this _794 call and 0 in the earlier one.
                _MF_BLOCK[35303] = 1; 
                _MF_PERFORM_802794_794(ref _MF_LCDATA); 
                Alphanumeric.CopyBlock(_MF_BLOCK, 35396, _MF_LITBLOCK, 0, 4); 
                _MF_PERFORM_802794_797(ref _MF_LCDATA); 
                // When the written count differs from the room, the position advances by the count
                // and the gap, room minus count, is padded with the byte 32.
                if (Comp5.Load32bitU(_MF_BLOCK, 35396, 4) != Comp5.Load32bitU(_MF_BLOCK, 35728, 4))
                {
                    // Adds the 32-bit count to the 64-bit position, so the sum carries into the
                    // upper bytes. For example, 100 plus 40 gives 140.
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 35320, 8) + Comp5.Load32bitU(_MF_BLOCK, 35396, 4), _MF_BLOCK, 35320); 
                    Buffer.BlockCopy(_MF_BLOCK, 35728, _MF_BLOCK, 35520, 4); 
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 35520, 4) - Comp5.Load32bitU(_MF_BLOCK, 35396, 4)), _MF_BLOCK, 35520); 
                    _MF_BLOCK[35561] = 32; 
                    {
                        uint _t = Comp5.Load32bitU(_MF_BLOCK, 35520, 4); 
                        // The loop runs exactly the stored number of times and does nothing when
                        // it is zero. For example, a room of 10 and a count of 7 give three _798
                        // calls.
                        while (_t-- != 0)
                        {
                            _MF_PERFORM_802794_798(ref _MF_LCDATA); 
                        }
                    }
                }

                // After a swap, the saved position is restored and _794 repeats when 37454 is
                // zero; otherwise 37296 becomes the new base at 64424.
                if (_MF_BLOCK[35732] != 0)
                {
                    if (_MF_BLOCK[37454] == 0)
                    {
                        Comp5.Store64bit((long)tu, _MF_BLOCK, 35320); 
                        _MF_PERFORM_802794_794(ref _MF_LCDATA); 
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_BLOCK, 37296, _MF_BLOCK, 64424, 8); 
                    }
                }

                // _90 runs only when 64541 is 1 and the status is still 48 after every step above.
                if (_MF_BLOCK[64541] == 1 && _MF_BLOCK[35296] == 48)
                {
                    _MF_PERFORM_802794_90(ref _MF_LCDATA); 
                }
            }

            // _799 runs when 64828 differs from the literal at offset 0, unless 65080 is set and
            // the status is 48.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 64828, _MF_LITBLOCK, 0, 4) != 0)
            {
                if (_MF_BLOCK[65080] == 0 || _MF_BLOCK[35296] != 48)
                {
                    _MF_PERFORM_802794_799(ref _MF_LCDATA); 
                }
            }
        }

        /// <summary>
        /// Runs _544 and then resolves the 64-bit address at 30024 into apz/aqa. The value read is
        /// whatever _544 left there.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_335(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            _MF_PERFORM_802794_544(ref _MF_LCDATA); 
            Reference _t_6 = Reference.GetReference((long)Comp5.Load64bitU(_MF_BLOCK, 30024, 8), 0, this); 
            _MF_LCDATA.apz = _t_6.Bytes;
            _MF_LCDATA.aqa = _t_6.Index;
        }

        /// <summary>
        /// Releases the current allocation when its size at 30032 is non-zero. It moves the address
        /// to 35432 for _174, then clears both the address and the size, so a second call does
        /// nothing.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_987(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_BLOCK, 30032, 4) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 30024, 8), _MF_BLOCK, 35432); 
                _MF_PERFORM_802794_174(ref _MF_LCDATA); 
                // Zeroes the address so that a later Reference lookup cannot reach the released
                // area.
                Comp5.Store64bit(0, _MF_BLOCK, 30024); 
                Alphanumeric.CopyBlock(_MF_BLOCK, 30032, _MF_LITBLOCK, 0, 4); 
            }
        }

        /// <summary>
        /// Makes sure the area at 30024 holds at least the size at 35396, then points apj/apk at it
        /// when the status allows. The status starts from the literal at 324.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_295(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 324, 2); 
            // The area is replaced only when the request exceeds the current size; a request equal
            // to or smaller than it reuses the area.
            if (Comp5.Load32bitU(_MF_BLOCK, 35396, 4) > Comp5.Load32bitU(_MF_BLOCK, 30032, 4))
            {
                // Replacement happens only when field qt is the null character; otherwise the
                // status gets the literal at 760 and nothing is reallocated.
                if ('\0' == qt)
                {
                    _MF_PERFORM_802794_987(ref _MF_LCDATA); 
                    // The new size is recorded before _36 runs. If _36 fails, the size is reset
                    // below, leaving the address already zeroed by _987.
                    Buffer.BlockCopy(_MF_BLOCK, 35396, _MF_BLOCK, 30032, 4); 
                    _MF_PERFORM_802794_36(ref _MF_LCDATA); 
                    // On success, the recorded size goes back into 35396 and the address returned
                    // at 35432 becomes the current one at 30024.
                    if (_MF_BLOCK[35296] == 48)
                    {
                        Buffer.BlockCopy(_MF_BLOCK, 30032, _MF_BLOCK, 35396, 4); 
                        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 35432, 8), _MF_BLOCK, 30024); 
                    }
                    else
                    {
                        Alphanumeric.CopyBlock(_MF_BLOCK, 30032, _MF_LITBLOCK, 0, 4); 
                    }
                }
                else
                {
                    Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 760, 2); 
                }
            }

            if (_MF_BLOCK[35296] == 48)
            {
                // Only a status of 48 points apj/apk at the area; otherwise they keep their
                // previous values.
                Reference _t_2 = Reference.GetReference((long)Comp5.Load64bitU(_MF_BLOCK, 30024, 8), 0, this); 
                _MF_LCDATA.apj = _t_2.Bytes;
                _MF_LCDATA.apk = _t_2.Index;
            }
        }

        /// <summary>
        /// Sets the length at 35396 to 64800 minus 64952, an unsigned 32-bit difference that wraps
        /// if 64952 is larger. For example, 500 and 20 give 480.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_309(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_BLOCK, 64800, _MF_BLOCK, 35396, 4); 
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 35396, 4) - Comp5.Load32bitU(_MF_BLOCK, 64952, 4)), _MF_BLOCK, 35396); 
        }

        /// <summary>
        /// Starts from the position at 37296 and then prepares a buffer. When byte 64985 is zero,
        /// it uses _542; otherwise it sizes an area with _309/_295, repositions through _794 when
        /// needed, and runs _780/_335. On status 48, the final length and position are saved to
        /// 64480 and 64424.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_790(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_BLOCK, 37296, _MF_BLOCK, 35320, 8); 
            if (_MF_BLOCK[64985] == 0)
            {
                _MF_PERFORM_802794_542(ref _MF_LCDATA); 
            }
            else
            {
                _MF_PERFORM_802794_309(ref _MF_LCDATA); 
                _MF_PERFORM_802794_295(ref _MF_LCDATA); 
                // The follow-up steps are skipped when _295 left the status equal to the literal
                // at 760.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 35296, _MF_LITBLOCK, 760, 2) != 0)
                {
                    // _794 runs only when the value at 64880 is non-zero.
                    if (Comp5.Load32bitU(_MF_BLOCK, 64880, 4) != 0)
                    {
                        _MF_PERFORM_802794_794(ref _MF_LCDATA); 
                    }

                    _MF_PERFORM_802794_780(ref _MF_LCDATA); 
                    _MF_PERFORM_802794_335(ref _MF_LCDATA); 
                }
            }

            // These two saved values become the limit and base that _791 later reads.
            if (_MF_BLOCK[35296] == 48)
            {
                Buffer.BlockCopy(_MF_BLOCK, 35396, _MF_BLOCK, 64480, 4); 
                Buffer.BlockCopy(_MF_BLOCK, 35320, _MF_BLOCK, 64424, 8); 
            }
        }

        /// <summary>
        /// Checks the current state and sets the status. It first sets the literal at 324, then
        /// overrides it with the literal at 330 when byte 64544 is not 2. When 64544 is 2, a
        /// further check needs 37036 not 2 and 37455 zero.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_391(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 324, 2); 
            if (_MF_BLOCK[64544] != 2)
            {
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 330, 2); 
            }
            else if (_MF_BLOCK[37036] != 2 && _MF_BLOCK[37455] == 0)
            {
                // True when 64545 is 0 and it is not the case that both 64549 is 5 and 64536 is
                // 48. It is also true when 37036 or 64545 is 1 and 64549 lies outside 4 to 9.
                if ((_MF_BLOCK[64545] == 0 && (_MF_BLOCK[64549] != 5 || _MF_BLOCK[64536] != 48)) || ((_MF_BLOCK[37036] == 1 || _MF_BLOCK[64545] == 1) && (_MF_BLOCK[64549] < 4 || _MF_BLOCK[64549] > 9)))
                {
                    // With 64558 zero, the status becomes the literal at 3118. Otherwise 37036 is
                    // set to 2 and the status is left unchanged.
                    if (_MF_BLOCK[64558] == 0)
                    {
                        Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 3118, 2); 
                    }
                    else
                    {
                        _MF_BLOCK[37036] = 2; 
                    }
                }
            }
        }

        /// <summary>
        /// Each step runs only while the status is 48: the check in _391, the optional preparation
        /// in _790, then the write path. On success with neither 37455 nor 37454 set, byte 64549
        /// becomes 8.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_789(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            _MF_PERFORM_802794_391(ref _MF_LCDATA); 
            if (_MF_BLOCK[35296] == 48 && _MF_BLOCK[64558] != 0)
            {
                _MF_PERFORM_802794_790(ref _MF_LCDATA); 
            }

            // _791 is chosen when 64985 is non-zero or bit 128 of 37445 is set; otherwise _792
            // runs.
            if (_MF_BLOCK[35296] == 48)
            {
                if (_MF_BLOCK[64985] != 0 || (_MF_BLOCK[37445] & 128) != 0)
                {
                    _MF_PERFORM_802794_791(ref _MF_LCDATA); 
                }
                else
                {
                    _MF_PERFORM_802794_792(ref _MF_LCDATA); 
                }
            }

            if (_MF_BLOCK[35296] == 48 && _MF_BLOCK[37455] == 0 && _MF_BLOCK[37454] == 0)
            {
                _MF_BLOCK[64549] = 8; 
            }
        }

        /// <summary>
        /// Positions both 35320 and 37296 at the offset held in 64680, with the length taken from
        /// 64792. It hands the current buffer to _814 and, on success, advances 64680 by that
        /// length.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_801(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_BLOCK, 64680, _MF_BLOCK, 35320, 8); 
            Buffer.BlockCopy(_MF_BLOCK, 64680, _MF_BLOCK, 37296, 8); 
            Buffer.BlockCopy(_MF_BLOCK, 64792, _MF_BLOCK, 35396, 4); 

            // Copies apj/apk into the link file-buffer fields of the same local area, so _814
            // reads the buffer currently in use.
            ref _MF_LCTYPE_3 _t_123 = ref _MF_LCDATA; 
            byte[] _t_123o_LINK_FILEBUFFER = _MF_LCDATA.apj; 
            int _t_123o_LNKO_FILEBUFFER = _MF_LCDATA.apk; 
            _t_123._MF_LINK_FILEBUFFER = _t_123o_LINK_FILEBUFFER;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _t_123o_LNKO_FILEBUFFER;
            _MF_PERFORM_802794_814(ref _MF_LCDATA); 
            if (_MF_BLOCK[35296] == 48)
            {
                // For example, an offset of 1000 and a length of 80 leave 1080 for the next call.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 64680, 8) + Comp5.Load32bitU(_MF_BLOCK, 64792, 4), _MF_BLOCK, 64680); 
            }
        }

        /// <summary>
        /// Handles one operation when byte 64585 is 1, or is 2 with 37035 set; any other value only
        /// sets the status to the literal at 328. Inside, it may run _788 and _778, then dispatches
        /// on byte 64586, then may run _799.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_729(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            if (_MF_BLOCK[64585] == 1 || (_MF_BLOCK[64585] == 2 && _MF_BLOCK[37035] != 0))
            {
                // Copies byte 64985 into 37089 before any handler runs; case 6 later sets it to 0.
                _MF_BLOCK[37089] = _MF_BLOCK[64985]; 
                if (_MF_BLOCK[64580] != 0)
                {
                    _MF_PERFORM_802794_788(ref _MF_LCDATA); 
                }

                // The _778 step runs only when bit 64 of byte 37436 is set. Byte 35668 is taken
                // from 29161 or 29160, depending on bit 128 of 37452.
                if ((_MF_BLOCK[37436] & 64) != 0)
                {
                    if ((_MF_BLOCK[37452] & 128) != 0)
                    {
                        _MF_BLOCK[35668] = _MF_BLOCK[29161]; 
                    }
                    else
                    {
                        _MF_BLOCK[35668] = _MF_BLOCK[29160]; 
                    }

                    Buffer.BlockCopy(_MF_BLOCK, 64792, _MF_BLOCK, 35392, 4); 
                    // Bit 0 of 37460 is cleared only while _778 runs and then set again. The
                    // condition required it to be set, so its value after this block matches its
                    // value before.
                    if (_MF_BLOCK[64580] != 0 && (_MF_BLOCK[37460] & 1) == 1)
                    {
                        _MF_BLOCK[37460] = (byte)(_MF_BLOCK[37460] & 0xFFFFFFFE); 
                        _MF_PERFORM_802794_778(ref _MF_LCDATA); 
                        _MF_BLOCK[37460] = (byte)(_MF_BLOCK[37460] | 1); 
                    }
                    else
                    {
                        _MF_PERFORM_802794_778(ref _MF_LCDATA); 
                    }
                }

                // Case 2 uses _800 when bit 128 of 37445 is set and _801 otherwise. Cases 1, 5, 3
                // and 6 call fixed handlers, and every other value falls to default.
                switch (_MF_BLOCK[64586])
                {
                    case 2:
                        if ((_MF_BLOCK[37445] & 128) != 0)
                        {
                            _MF_PERFORM_802794_800(ref _MF_LCDATA); 
                        }
                        else
                        {
                            _MF_PERFORM_802794_801(ref _MF_LCDATA); 
                        }

                        break;
                    case 1:
                        _MF_PERFORM_802794_800(ref _MF_LCDATA); 
                        break;
                    case 5:
                        // Takes a 2-byte count from 37412 into the 4-byte field 37056, raising 0
                        // to 1 so that _803 gets a count of at least one.
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 37412, 2), _MF_BLOCK, 37056); 
                        if (Comp5.Load32bitU(_MF_BLOCK, 37056, 4) == 0)
                        {
                            Comp5.Store32bit(1, _MF_BLOCK, 37056); 
                        }

                        _MF_PERFORM_802794_803(ref _MF_LCDATA); 
                        break;
                    case 3:
                        // The count is fixed at 1, and the byte in 64961 is copied to 37090 for
                        // _802.
                        Comp5.Store32bit(1, _MF_BLOCK, 37056); 
                        _MF_BLOCK[37090] = _MF_BLOCK[64961]; 
                        _MF_PERFORM_802794_802(ref _MF_LCDATA); 
                        break;
                    case 6:
                        // Sets 37081 to 4 and clears 37089 before running the full _789 sequence.
                        _MF_BLOCK[37081] = 4; 
                        _MF_BLOCK[37089] = 0; 
                        _MF_PERFORM_802794_789(ref _MF_LCDATA); 
                        break;
                    // Resets the count from the literal at offset 0 and uses _802.
                    default:
                        Alphanumeric.CopyBlock(_MF_BLOCK, 37056, _MF_LITBLOCK, 0, 4); 
                        _MF_PERFORM_802794_802(ref _MF_LCDATA); 
                        break;
                }

                // This repeats the _799 condition from _791, so when case 6 reaches _791 and that
                // condition holds, _799 can run in both places.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_BLOCK, 64828, _MF_LITBLOCK, 0, 4) != 0)
                {
                    if (_MF_BLOCK[65080] == 0 || _MF_BLOCK[35296] != 48)
                    {
                        _MF_PERFORM_802794_799(ref _MF_LCDATA); 
                    }
                }
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_BLOCK, 35296, _MF_LITBLOCK, 328, 2); 
            }
        }

        /// <summary>
        /// Resolves the 64-bit address at 30192 into apj/apk, so the next writes go to that buffer.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_811(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            Reference _t_5 = Reference.GetReference((long)Comp5.Load64bitU(_MF_BLOCK, 30192, 8), 0, this); 
            _MF_LCDATA.apj = _t_5.Bytes;
            _MF_LCDATA.apk = _t_5.Index;
        }

        /// <summary>
        /// Builds one block in the buffer at 30192. It prepares it through _412 and _810 with a
        /// length of the value at 37376 plus 3, fills 37376 bytes from index apk+1, then runs _807
        /// and _544.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_809(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            _MF_PERFORM_802794_412(ref _MF_LCDATA); 
            Buffer.BlockCopy(_MF_BLOCK, 37376, _MF_BLOCK, 35396, 4); 
            // For example, a value of 60 at 37376 gives a length of 63 at 35396.
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 35396, 4) + 3, _MF_BLOCK, 35396); 
            _MF_PERFORM_802794_810(ref _MF_LCDATA); 
            _MF_PERFORM_802794_811(ref _MF_LCDATA); 
            // The fill byte is 32 when 64578 is 1 and 64 otherwise.
            if (_MF_BLOCK[64578] == 1)
            {
                _MF_BLOCK[35561] = 32; 
            }
            else
            {
                _MF_BLOCK[35561] = 64; 
            }

            byte[] _t_0 = _MF_LCDATA.apj; 
            int _t_1 = _MF_LCDATA.apk; 
            int _t_2 = (int)Comp5.Load32bitU(_MF_BLOCK, 37376, 4); 
            // The fill starts one byte past apk, so the byte at apk itself is not written.
            int _t_3 = _t_1 + 1; 
            byte[] _t_4 = _t_0; 
            {
                int _t_4o = 0; 
                // Writes exactly the count from 37376. A zero count writes nothing.
                while (_t_2 > _t_4o)
                {
                    _t_4[_t_3 + _t_4o] = _MF_BLOCK[35561]; 
                    _t_4o = 1 + _t_4o; 
                }
            }

            _MF_PERFORM_802794_807(ref _MF_LCDATA); 
            _MF_PERFORM_802794_544(ref _MF_LCDATA); 
        }

        /// <summary>
        /// Used only when the count at 37056 exceeds 3. It picks the byte for 37090 from 64579,
        /// 64578 and field mi, then emits blocks through _809, taking 3 off the count for each
        /// block.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_808(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_BLOCK, 37056, 4) > 3)
            {
                // 143 needs 64579 == 2, 64578 == 1 and mi == 1. With 64579 == 2 and either of the
                // others different, the value is 27; otherwise 45 or 96 depends only on 64578.
                if (_MF_BLOCK[64579] == 2)
                {
                    if (_MF_BLOCK[64578] == 1 && 1 == mi)
                    {
                        _MF_BLOCK[37090] = 143; 
                    }
                    else
                    {
                        _MF_BLOCK[37090] = 27; 
                    }
                }
                else if (_MF_BLOCK[64578] == 1)
                {
                    _MF_BLOCK[37090] = 45; 
                }
                else
                {
                    _MF_BLOCK[37090] = 96; 
                }

                // The loop stops once the count is 3 or less, or at the first status other than
                // 48. For example, a count of 10 gives calls at 10, 7 and 4, leaving 1.
                while (Comp5.Load32bitU(_MF_BLOCK, 37056, 4) > 3 && _MF_BLOCK[35296] == 48)
                {
                    _MF_PERFORM_802794_809(ref _MF_LCDATA); 
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_BLOCK, 37056, 4) - 3, _MF_BLOCK, 37056); 
                }
            }
        }

        /// <summary>
        /// Writes at the offset in 64680 through _793/_794/_797. When the status is 48, it adds one
        /// or two bytes from 64960/64961 and then advances 64680 by the final length.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_802794_800(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_BLOCK = _MF_WSBLOCK;
            // Picks the length source the same way as _791: 64792 only when both 37035 and 64981
            // are zero, otherwise 37388.
            if (_MF_BLOCK[37035] == 0 && _MF_BLOCK[64981] == 0)
            {
                Buffer.BlockCopy(_MF_BLOCK, 64792, _MF_BLOCK, 35396, 4); 
            }
            else
            {
                Buffer.BlockCopy(_MF_BLOCK, 37388, _MF_BLOCK, 35396, 4); 
            }

            _MF_PERFORM_802794_793(ref _MF_LCDATA); 
            // Unlike _791, the position comes straight from 64680 with no limit check.
            Buffer.BlockCopy(_MF_BLOCK, 64680, _MF_BLOCK, 35320, 8); 
            _MF_BLOCK[35303] = 1; 
            _MF_PERFORM_802794_794(ref _MF_LCDATA); 
            Alphanumeric.CopyBlock(_MF_BLOCK, 35396, _MF_LITBLOCK, 0, 4); 
            _MF_PERFORM_802794_797(ref _MF_LCDATA); 
            if (_MF_BLOCK[35296] == 48)
            {
                // The sum uses long arithmetic, so two large unsigned values cannot wrap; the
                // extra bytes fit when fill plus size is at most the capacity at 64880.
                if ((long)Comp5.Load32bitU(_MF_BLOCK, 64888, 4) + (long)Comp5.Load32bitU(_MF_BLOCK, 64936, 4) <= (long)Comp5.Load32bitU(_MF_BLOCK, 64880, 4))
                {
                    if (Comp5.Load32bitU(_MF_BLOCK, 64936, 4) == 2)
                    {
                        // The +1 and -1 cancel, so the target index is aqc plus the fill at 64888.
                        // Two bytes are copied when the size is 2, and otherwise only the byte at
                        // 64960.
                        Buffer.BlockCopy(_MF_BLOCK, 64960, _MF_LCDATA.aqb, _MF_LCDATA.aqc + (int)Comp5.Load32bitU(_MF_BLOCK, 64888, 4) + 1 - 1, 2); 
                    }
                    else
                    {
                        _MF_LCDATA.aqb[_MF_LCDATA.aqc + (int)Comp5.Load32bitU(_MF_BLOCK, 64888, 4) + 1 - 1] = _MF_BLOCK[64960]; 
                    }

                    // Both the fill at 64888 and the length at 35396 grow by the size. Byte 64976
                    // is set to record that the bytes were placed in aqb.
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 64888, 4) + Comp5.Load32bitU(_MF_BLOCK, 64936, 4)), _MF_BLOCK, 64888); 
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_BLOCK, 35396, 4) + Comp5.Load32bitU(_MF_BLOCK, 64936, 4)), _MF_BLOCK, 35396); 
                    _MF_BLOCK[64976] = 1; 
                }
                else
                {
                    // With no room, each byte goes through _798 instead. The second byte is added
                    // only if the first call kept the status at 48.
                    if (Comp5.Load32bitU(_MF_BLOCK, 64936, 4) == 2)
                    {
                        _MF_BLOCK[35561] = _MF_BLOCK[64960]; 
                        _MF_PERFORM_802794_798(ref _MF_LCDATA); 
                    }

                    if (_MF_BLOCK[35296] == 48)
                    {
                        _MF_BLOCK[35561] = _MF_BLOCK[64961]; 
                        _MF_PERFORM_802794_798(ref _MF_LCDATA); 
                    }
                }

                // Copies the fill to 64892 and advances 64680 by the length, which includes the
                // added bytes when they fit in aqb.
                if (_MF_BLOCK[35296] == 48)
                {
                    Buffer.BlockCopy(_MF_BLOCK, 64888, _MF_BLOCK, 64892, 4); 
                    Comp5.Store64bit((long)Comp5.Load64bitU(_MF_BLOCK, 64680, 8) + Comp5.Load32bitU(_MF_BLOCK, 35396, 4), _MF_BLOCK, 64680); 
                }
            }
        }
        #endregion
    }
}
