/*
 * Maintains a hash table of 71-byte entries held in allocated memory, with the 71-byte image at
 * 37104 as the one slot through which entries are read (966) and written back (958). A lookup
 * (275) hashes two 8-byte values, or those plus a key, walks a bucket chain, and leaves 255 in the
 * image's last byte when nothing matches. On no match, 909 inserts a new entry through 821, which
 * pushes it on its bucket chain and appends it to a doubly linked list whose ends are at 30144 and
 * 30160. Key bytes come from apj, either in one piece or segment by segment. 963 saves apj at
 * 37272 and 964 puts it back. The status pair at 35296 gates the steps, and 822 separately hands
 * fields to a lazily loaded BSIO.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Saves the big-endian status at 35296 in ui, sets the status from the literal block and
        /// runs 413. Only if 413 leaves that status unchanged does it take the entry whose address
        /// is at 30168 and read it into the image. The entry's link field then becomes the new
        /// value at 30168, so entries come off the front of a singly linked list. The saved status
        /// is put back only on that path; otherwise 413's status stays.
        /// </summary>
        private void _MF_PERFORM_802794_965 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            ui = (ushort)((((uint)_MF_REC[35296]) * 256) + (uint)_MF_REC[35297]);
            Alphanumeric.CopyBlock(_MF_REC, 35296, _MF_LITBLOCK, 324, 2);
            _MF_PERFORM_802794_413(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_REC, 35296,
                 _MF_LITBLOCK, 324, 2) == 0)
            {
                // 35432 keeps the taken entry's address for 821, which links it in; 35424 is the
                // address 966 reads from.
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 30168, 8), _MF_REC, 35432);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 30168, 8), _MF_REC, 35424);
                _MF_PERFORM_802794_966(ref _MF_LCDATA);
                // 37136 is the image's link field, 32 bytes in (37136 - 37104); after the read it
                // holds the next entry, which becomes the new front.
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 37136, 8), _MF_REC, 30168);
                {
                    ushort VALUE = ui;
                    _MF_REC[35297] = (byte)VALUE;
                    _MF_REC[35296] = (byte)(VALUE >> 8);
                }
            }
        }

        /// <summary>
        /// Writes the image back to the entry addressed by 35424; changes made to the image reach
        /// the entry only through this call.
        /// </summary>
        private void _MF_PERFORM_802794_958 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            Reference _MF_TMP_248 = Reference.GetReference((long)Comp5.Load64bitU(
             _MF_REC, 35424, 8), 0, this);
            _MF_LCDATA.aqr = _MF_TMP_248.Bytes;
            _MF_LCDATA.aqs = _MF_TMP_248.Index;
            System.Buffer.BlockCopy(_MF_REC, 37104, _MF_LCDATA.aqr,
             _MF_LCDATA.aqs, 71);
        }

        /// <summary>
        /// Inserts a new entry in three stages, each guarded by the status byte at 35296 still
        /// holding 48, so a failure in an earlier stage skips the later ones.
        /// </summary>
        private void _MF_PERFORM_802794_821 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if (_MF_REC[35296] == 48)
            {
                // 965 overwrites the image with the taken entry, so the image the caller prepared
                // (such as the key address and length set by 399) is parked in the 71 bytes at
                // 37175 and restored afterwards.
                System.Buffer.BlockCopy(_MF_REC, 37104, _MF_REC, 
                 37175, 71);
                _MF_PERFORM_802794_965(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MF_REC, 37175, _MF_REC, 
                 37104, 71);
            }
            if (_MF_REC[35296] == 48)
            {
                // Fills the image with the lookup values that 275 also uses (35320 into 37112,
                // 30000 into 37104), plus 29992 into 37128 and 64496 into 37160. The two-byte
                // value at 37420 goes into 37172, high byte first.
                System.Buffer.BlockCopy(_MF_REC, 35320, _MF_REC, 
                 37112, 8);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 30000, 8), _MF_REC, 37104);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 29992, 8), _MF_REC, 37128);
                System.Buffer.BlockCopy(_MF_REC, 64496, _MF_REC,
                 37160, 4);
                {
                    uint VALUE = Comp5.Load32bitU(_MF_REC, 37420, 2);
                    _MF_REC[37173] = (byte)VALUE;
                    _MF_REC[37172] = (byte)(VALUE >> 8);
                }
                // 963 leaves the bucket number in 37168 and the current chain head in 35440; the
                // new entry's chain link at 37152 takes that head and the bucket slot takes the
                // new address, pushing the entry on the front of its chain.
                _MF_PERFORM_802794_963(ref _MF_LCDATA);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 35440, 8), _MF_REC, 37152);
                // Bucket slots are 8 bytes from the table base that 967 put in aqn/aqo; the +1-1
                // leaves the index as is, so bucket 3 sits at base+24.
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 35432, 8), _MF_LCDATA.aqn, _MF_LCDATA.aqo
                 + (int)(Comp5.Load32bitU(_MF_REC, 37168, 4) + 1 - 1)
                 * 8);
            }
            if (_MF_REC[35296] == 48)
            {
                // Appends at the tail: the forward link at 37136 is cleared, the back link at
                // 37144 takes the old tail from 30160, and the entry is written out.
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 35432, 8), _MF_REC, 35424);
                Comp5.Store64bit(0, _MF_REC, 37136);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 30160, 8), _MF_REC, 37144);
                _MF_PERFORM_802794_958(ref _MF_LCDATA);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 30160, 8), _MF_REC, 35424);
                // With an old tail, that entry is read, its forward link set to the new entry and
                // written back; with none, the list was empty and the new entry also becomes the
                // head at 30144.
                if (Comp5.Load64bitU(_MF_REC, 35424, 8) != 0)
                {
                    _MF_PERFORM_802794_966(ref _MF_LCDATA);
                    Comp5.Store64bit((long)Comp5.Load64bitU
                     (_MF_REC, 35432, 8), _MF_REC, 37136);
                    _MF_PERFORM_802794_958(ref _MF_LCDATA);
                }
                else
                {
                    Comp5.Store64bit((long)Comp5.Load64bitU
                     (_MF_REC, 35432, 8), _MF_REC, 30144);
                }
                // The new entry becomes the tail; 959 re-reads it because the image may still hold
                // the old tail.
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 35432, 8), _MF_REC, 30160);
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 35432, 8), _MF_REC, 37248);
                _MF_PERFORM_802794_959(ref _MF_LCDATA);
                _MF_PERFORM_802794_964(ref _MF_LCDATA);
                // Set only when all three stages ran.
                _MF_REC[64557] = 1;
            }
        }

        /// <summary>
        /// When 65078 is nonzero, restores apj/apk from the pointer that 963 saved at 37272. Before
        /// that, if uj is below the limit at 64900, uj goes into 35484 and 280 and 586 run.
        /// </summary>
        private void _MF_PERFORM_802794_964 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if (_MF_REC[65078] != 0)
            {
                if (uj < Comp5.Load32bitU(_MF_REC, 64900, 4))
                {
                    Comp5.Store32bit((int)uj, _MF_REC, 35484);
                    _MF_PERFORM_802794_280(ref _MF_LCDATA);
                    _MF_PERFORM_802794_586(ref _MF_LCDATA);
                }
                Reference _MF_TMP_278 = Reference.GetReference((long)Comp5.Load64bitU(
                 _MF_REC, 37272, 8), 0, this);
                _MF_LCDATA.apj = _MF_TMP_278.Bytes;
                _MF_LCDATA.apk = _MF_TMP_278.Index;
            }
        }

        /// <summary>
        /// Puts the stored key at 44612. With one segment (40244 equal to 1), it copies 40212 bytes
        /// from apj at the offset in 40224. Otherwise 645 gathers the segments from position 4092
        /// of the area at 40520, and 40520 + 4092 = 44612, so both paths fill the same place.
        /// </summary>
        private void _MF_PERFORM_802794_586 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_REC, 40244, 4) == 1)
            {
                System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk +
                 (int)(Comp5.Load32bitU(_MF_REC, 40224, 4) + 1 - 1),
                 _MF_REC, 44612, (int)(Comp5.Load32bitU(_MF_REC, 40212
                 , 4)));
            }
            else
            {
                Comp5.Store32bit(4092, _MF_REC, 35484);
                _MF_PERFORM_802794_645(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Points apj/apk at the key copy whose address the image holds at 37120 (made by 399), so
        /// 586 rebuilds the key from the stored entry.
        /// </summary>
        private void _MF_PERFORM_802794_954 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            Reference _MF_TMP_663 = Reference.GetReference((long)Comp5.Load64bitU(
             _MF_REC, 37120, 8), 0, this);
            _MF_LCDATA.apj = _MF_TMP_663.Bytes;
            _MF_LCDATA.apk = _MF_TMP_663.Index;
        }

        private void _MF_PERFORM_802794_966 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            Reference _MF_TMP_695 = Reference.GetReference((long)Comp5.Load64bitU(
             _MF_REC, 35424, 8), 0, this);
            // Every entry field is read through this image, so any step that reads another entry
            // replaces the fields of the one read before.
            _MF_LCDATA.aqr = _MF_TMP_695.Bytes;
            _MF_LCDATA.aqs = _MF_TMP_695.Index;
            System.Buffer.BlockCopy(_MF_LCDATA.aqr, _MF_LCDATA.aqs,
             _MF_REC, 37104, 71);
        }

        /// <summary>
        /// A zero address in 37248 leaves the image unchanged; otherwise the address also goes to
        /// 35424, so a following 958 writes to the same entry.
        /// </summary>
        private void _MF_PERFORM_802794_959 ( ref _MF_LCTYPE_3 _MF_LCDATA )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if (Comp5.Load64bitU(_MF_REC, 37248, 8) != 0)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU
                 (_MF_REC, 37248, 8), _MF_REC, 35424);
                _MF_PERFORM_802794_966(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Copies the bucket number into uk and reads that bucket's 8-byte chain head into 35440.
        /// It leaves aqn/aqo at the table base from 30152 for 821's later store.
        /// </summary>
        private void _MF_PERFORM_802794_967 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            uk = Comp5.Load32bitU(_MF_REC, 37168, 4);
            Reference _MF_TMP_747 = Reference.GetReference((long)Comp5.Load64bitU(
             _MF_REC, 30152, 8), 0, this);
            _MF_LCDATA.aqn = _MF_TMP_747.Bytes;
            _MF_LCDATA.aqo = _MF_TMP_747.Index;
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA
             .aqn, _MF_LCDATA.aqo + (int)(Comp5.Load32bitU(_MF_REC,
             37168, 4) + 1 - 1) * 8, 8), _MF_REC, 35440);
        }

        /// <summary>
        /// Computes the bucket number at 37168 and then the chain head via 967. With uh equal to 1
        /// and 65078 nonzero, ug is taken as is. Otherwise, with 65078 zero, the start comes from
        /// the literal block and 16 image bytes (37104 and 37112) are mixed in. With 65078 nonzero,
        /// the start is a hash of the key built at 40520 and only 8 bytes are mixed; either result
        /// is masked with rk.
        /// </summary>
        private void _MF_PERFORM_802794_963 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if ((1 == uh) && (_MF_REC[65078] != 0))
            {
                Comp5.Store64bitS((long)ug, _MF_REC, 37168, 4);
            }
            else
            {
                if (_MF_REC[65078] == 0)
                {
                    Alphanumeric.CopyBlock(_MF_REC, 37168, _MF_LITBLOCK,
                     0, 4);
                    Comp5.Store32bit(16, _MF_REC, 35484);
                }
                else
                {
                    uj = uu;
                    // Saves apj as a pointer so 964 can restore apj/apk after the key is built.
                    Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA
                     .apj, _MF_LCDATA.apk, 0, this), _MF_REC, 37272);
                    _MF_PERFORM_802794_127(ref _MF_LCDATA);
                    _MF_PERFORM_802794_283(ref _MF_LCDATA);
                    // 920 reads from position 35484, so that position is set from the literal
                    // block first; its result at 35464 becomes the starting value, and 35484 is
                    // then reused as the byte count.
                    Alphanumeric.CopyBlock(_MF_REC, 35484, _MF_LITBLOCK
                     , 0, 4);
                    _MF_PERFORM_802794_920(ref _MF_LCDATA);
                    System.Buffer.BlockCopy(_MF_REC, 35464, _MF_REC,
                     37168, 4);
                    Comp5.Store32bit(8, _MF_REC, 35484);
                }
                // Adds the first image byte, then for each further byte multiplies by 11 and adds
                // it; a start of 5 with bytes 3 and 4 gives (5+3)*11+4 = 92.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC,
                 37168, 4) + _MF_REC[37104]), _MF_REC, 37168);
                Comp5.Store32bit(2, _MF_REC, 35480);
                while (Comp5.Load32bitU(_MF_REC, 35480, 4) <= Comp5.Load32bitU(
                 _MF_REC, 35484, 4))
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC,
                     37168, 4) * 11), _MF_REC, 37168);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC,
                     37168, 4) + _MF_REC[37104 + (int)(Comp5.Load32bitU
                     (_MF_REC, 35480, 4) - 1)]), _MF_REC, 37168);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC,
                     35480, 4) + 1), _MF_REC, 35480);
                }
                // The result is masked with rk before 967 uses it as an index into 8-byte slots.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC,
                 37168, 4) & rk), _MF_REC, 37168);
            }
            _MF_PERFORM_802794_967(ref _MF_LCDATA);
        }

        /// <summary>
        /// Finds the entry for the current request by hashing 30000 and 35320 and following each
        /// entry's link at 37152. An entry matches when its 37104 equals 30000 and, with 65078
        /// zero, its 37112 equals 35320; with 65078 nonzero, its stored key must equal the request
        /// key. On a match the image holds that entry; 964 then restores apj.
        /// </summary>
        private void _MF_PERFORM_802794_275 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_REC, 30000,
             8), _MF_REC, 37104);
            System.Buffer.BlockCopy(_MF_REC, 35320, _MF_REC, 37112, 8);
            _MF_PERFORM_802794_963(ref _MF_LCDATA);
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_REC, 35440,
             8), _MF_REC, 37248);
            while (true)
            {
                if (Comp5.Load64bitU(_MF_REC, 37248, 8) == 0)
                {
                    // 909 tests this 255 in the image's last byte as no match; 909 clears it to 0
                    // before inserting so a new entry does not carry it.
                    _MF_REC[37174] = 255;
                    break;
                }
                _MF_PERFORM_802794_959(ref _MF_LCDATA);
                if (Comp5.Load64bitU(_MF_REC, 30000, 8) == Comp5.
                 Load64bitU(_MF_REC, 37104, 8))
                {
                    if (_MF_REC[65078] == 0)
                    {
                        if (Comp5.Load64bitU(_MF_REC, 37112, 8) == Comp5.
                         Load64bitU(_MF_REC, 35320, 8))
                        {
                            break;
                        }
                    }
                    else
                    {
                        // The request key comes from apv at the offset in 64488 when uh is 1,
                        // otherwise from 40520. In both cases the stored key is rebuilt at 44612
                        // via 954 and 586, and 40212 bytes are compared.
                        if (1 == uh)
                        {
                            _MF_PERFORM_802794_954(ref _MF_LCDATA);
                            _MF_PERFORM_802794_586(ref _MF_LCDATA);
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA
                             .apv, _MF_LCDATA.apw + (int)(Comp5.Load32bitU
                             (_MF_REC, 64488, 4) + 1 - 1), _MF_REC,
                             44612, (int)(Comp5.Load32bitU(_MF_REC,
                             40212, 4))) == 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            _MF_PERFORM_802794_954(ref _MF_LCDATA);
                            _MF_PERFORM_802794_586(ref _MF_LCDATA);
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_REC,
                             40520, _MF_REC, 44612, (int)(Comp5.Load32bitU
                             (_MF_REC, 40212, 4))) == 0)
                            {
                                break;
                            }
                        }
                    }
                }
                // No match: moves on to the next entry in the chain.
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_REC,
                 37152, 8), _MF_REC, 37248);
            }
            _MF_PERFORM_802794_964(ref _MF_LCDATA);
        }

        /// <summary>
        /// Asks CBL_ALLOC_MEM for the byte count at 35396, with flags from the literal block; the
        /// new address goes to 35432, which is zeroed first. The return code is stored big-endian
        /// at 15464-15467. The status takes the literal at 324 when that code equals the literal at
        /// 0, and the literal at 760 otherwise.
        /// </summary>
        private void _MF_PERFORM_802794_36 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            Comp5.Store64bit(0, _MF_REC, 35432);
            System.Buffer.BlockCopy(_MF_REC, 35396, _MF_REC, 35664,
             4);
            Alphanumeric.CopyBlock(_MF_REC, 35668, _MF_LITBLOCK, 0, 4);
            {
                int VALUE = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_REC, 35432, 8, -1627389952), Comp5
                 .Load32bitU(_MF_REC, 35664, 4), Comp5.Load32bitU(
                 _MF_REC, 35668, 4));
                _MF_REC[15467] = (byte)VALUE;
                _MF_REC[15466] = (byte)(VALUE >>= 8);
                _MF_REC[15465] = (byte)(VALUE >>= 8);
                _MF_REC[15464] = (byte)(VALUE >> 8);
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_REC, 15464, _MF_LITBLOCK, 0
             , 4) == 0)
            {
                Alphanumeric.CopyBlock(_MF_REC, 35296, _MF_LITBLOCK, 324, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_REC, 35296, _MF_LITBLOCK, 760, 2);
            }
        }

        /// <summary>
        /// Makes a private key copy by allocating 37388 bytes through 36. On success it records the
        /// address at 37120 and the length at 37164 in the image and copies that many bytes from
        /// apj. 821 keeps these two fields across its call to 965.
        /// </summary>
        private void _MF_PERFORM_802794_399 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_REC, 37388, _MF_REC, 35396,
             4);
            _MF_PERFORM_802794_36(ref _MF_LCDATA);
            if (_MF_REC[35296] == 48)
            {
                Comp5.Store64bit((long)Comp5.Load64bitU(_MF_REC, 35432,
                 8), _MF_REC, 37120);
                System.Buffer.BlockCopy(_MF_REC, 37388, _MF_REC, 37164,
                 4);
                Reference _MF_TMP_363 = Reference.GetReference((long)Comp5.Load64bitU(
                 _MF_REC, 35432, 8), 0, this);
                _MF_LCDATA.aqr = _MF_TMP_363.Bytes;
                _MF_LCDATA.aqs = _MF_TMP_363.Index;
                System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk,
                 _MF_LCDATA.aqr, _MF_LCDATA.aqs, (int)(Comp5.Load32bitU
                 (_MF_REC, 37388, 4)));
            }
        }

        /// <summary>
        /// Used when a found entry passes neither of 909's checks: passes its 37160 value out at
        /// 37396 and sets the status from the literal at 2879.
        /// </summary>
        private void _MF_PERFORM_802794_713 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_REC, 37160, _MF_REC, 37396,
             4);
            Alphanumeric.CopyBlock(_MF_REC, 35296, _MF_LITBLOCK, 2879, 2);
        }

        /// <summary>
        /// Runs the lookup with the status preset from the literal at 324. A found entry whose
        /// 37128 equals 29992, or whose 37160 equals 64496 while 64540 is zero, sets both 37038 and
        /// 37039; any other found entry goes to 713. With no match, the key copy is made when 65078
        /// is nonzero, 394 runs when 64971 is 1, and 821 inserts, after which only 37038 is set.
        /// </summary>
        private void _MF_PERFORM_802794_909 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            _MF_PERFORM_802794_275(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(_MF_REC, 35296, _MF_LITBLOCK, 324, 2
             );
            if (_MF_REC[37174] != 255)
            {
                if ((Comp5.Load64bitU(_MF_REC, 29992, 8) == Comp5.Load64bitU(
                 _MF_REC, 37128, 8)) || ((_MF_REC[64540] == 0) && (Comp5.
                 Load32bitU(_MF_REC, 37160, 4) == Comp5.Load32bitU(_MF_REC
                 , 64496, 4))))
                {
                    _MF_REC[37039] = 1;
                    _MF_REC[37038] = 1;
                }
                else
                {
                    _MF_PERFORM_802794_713(ref _MF_LCDATA);
                }
            }
            else
            {
                if (_MF_REC[65078] != 0)
                {
                    _MF_PERFORM_802794_399(ref _MF_LCDATA);
                }
                if (_MF_REC[64971] == 1)
                {
                    _MF_PERFORM_802794_394(ref _MF_LCDATA);
                }
                // Clears the no-match marker so it is not written into the new entry as part of
                // the image.
                _MF_REC[37174] = 0;
                _MF_PERFORM_802794_821(ref _MF_LCDATA);
                _MF_REC[37038] = 1;
            }
        }

        /// <summary>
        /// Prepares 822's arguments: 35392 comes from the literal block when 64995 is zero;
        /// otherwise it is 1, plus the value at 64952 when 65078 is zero (1 + 4 = 5). 35460 is
        /// copied from 64824.
        /// </summary>
        private void _MF_PERFORM_802794_910 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if (_MF_REC[64995] == 0)
            {
                Alphanumeric.CopyBlock(_MF_REC, 35392, _MF_LITBLOCK, 0
                 , 4);
            }
            else
            {
                Comp5.Store32bit(1, _MF_REC, 35392);
                if (_MF_REC[65078] == 0)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35392
                     , 4) + Comp5.Load32bitU(_MF_REC, 64952, 4)), _MF_REC
                     , 35392);
                }
            }
            System.Buffer.BlockCopy(_MF_REC, 64824, _MF_REC, 35460, 4);
        }

        /// <summary>
        /// Loads BSIO on first use and keeps it in _MF_CIPTR_95 for later calls. It passes the
        /// fields at 35460, 35320 and 35392 as references into this block and the value at 35544 by
        /// ref. The return code goes big-endian into 15464-15467, as in 36, and the ref value is
        /// written back to 35544.
        /// </summary>
        private void _MF_PERFORM_802794_822 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            IObjectControl _MF_TMP_84 = _MF_CIPTR_95;
            if (_MF_TMP_84 == null)
            {
                _MF_CIPTR_95 = Control.Load(typeof(BSIO).TypeHandle, this);
                _MF_TMP_84 = _MF_CIPTR_95;
            }
            BSIO PQIO = (BSIO)_MF_TMP_84;
            Reference TMP1 = new Reference(_MF_REC, 35460, 4, 168345603);
            Reference TMP2 = new Reference(_MF_REC, 35320, 8, 185778183);
            Reference TMP3 = new Reference(_MF_REC, 35392, 4, 185122819);
            uint TMP4 = Comp5.Load32bitU(_MF_REC, 35544, 4);
            int TMP0 = PQIO.STRIPE_GET_RECORD_LOCK(TMP1, TMP2, TMP3, 
             ref TMP4);
            {
                int VALUE = TMP0;
                _MF_REC[15467] = (byte)VALUE;
                _MF_REC[15466] = (byte)(VALUE >>= 8);
                _MF_REC[15465] = (byte)(VALUE >>= 8);
                _MF_REC[15464] = (byte)(VALUE >> 8);
            }
            Comp5.Store32bit((int)TMP4, _MF_REC, 35544);
        }

        /// <summary>
        /// Hashes 40212 key bytes from 40520 starting at position 35484. The first byte is the
        /// start; each further byte is added after multiplying by 11, so bytes 2, 3, 4 give
        /// (2*11+3)*11+4 = 279. 35484 ends on the last byte used.
        /// </summary>
        private void _MF_PERFORM_802794_920 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            Comp5.Store32bit((int)(_MF_REC[40520 + (int)(Comp5.Load32bitU
             (_MF_REC, 35484, 4) + 1 - 1)]), _MF_REC, 35464);
            Comp5.Store32bit(2, _MF_REC, 35480);
            while (Comp5.Load32bitU(_MF_REC, 35480, 4) <= Comp5.Load32bitU(
             _MF_REC, 40212, 4))
            {
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35464
                 , 4) * 11), _MF_REC, 35464);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35484
                 , 4) + 1), _MF_REC, 35484);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35464
                 , 4) + _MF_REC[40520 + (int)(Comp5.Load32bitU(_MF_REC
                 , 35484, 4) + 1 - 1)]), _MF_REC, 35464);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35480
                 , 4) + 1), _MF_REC, 35480);
            }
        }

        private void _MF_PERFORM_802794_239 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            // Copies the next 10-byte segment descriptor from apx into 40400 and advances 35476 by
            // 10; 645 reads a length from its first 4 bytes and an offset from the next 4.
            System.Buffer.BlockCopy(_MF_LCDATA.apx, _MF_LCDATA.apy +
             (int)(Comp5.Load32bitU(_MF_REC, 35476, 4) + 1 - 1), _MF_REC
             , 40400, 10);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35476, 
             4) + 10), _MF_REC, 35476);
        }

        /// <summary>
        /// Concatenates key segments from the descriptor offset in 40208 until the counter at 35480
        /// equals the segment count at 40244. Each pass copies the segment's bytes from apj into
        /// 40520 plus 35484 and advances 35484 by the length. Segments of 3 and 5 bytes starting at
        /// 4092, as 586 uses, land at 4092 and 4095, leaving 35484 at 4100.
        /// </summary>
        private void _MF_PERFORM_802794_645 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_REC, 40208, _MF_REC, 35476, 
             4);
            Alphanumeric.CopyBlock(_MF_REC, 35480, _MF_LITBLOCK, 0, 4
             );
            while (true)
            {
                if (Comp5.Load32bitU(_MF_REC, 35480, 4) == Comp5.Load32bitU(
                 _MF_REC, 40244, 4))
                {
                    break;
                }
                _MF_PERFORM_802794_239(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk +
                 (int)(Comp5.Load32bitU(_MF_REC, 40404, 4) + 1 - 1),
                 _MF_REC, 40520 + (int)(Comp5.Load32bitU(_MF_REC, 35484
                 , 4) + 1 - 1), (int)(Comp5.Load32bitU(_MF_REC, 40400
                 , 4)));
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35484
                 , 4) + Comp5.Load32bitU(_MF_REC, 40400, 4)), _MF_REC
                 , 35484);
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35480
                 , 4) + 1), _MF_REC, 35480);
            }
        }

        /// <summary>
        /// Builds the request key at 40520 the way 586 builds the stored one at 44612; in the
        /// multi-segment case 645 starts from the position given by the literal block.
        /// </summary>
        private void _MF_PERFORM_802794_283 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_REC, 40244, 4) == 1)
            {
                System.Buffer.BlockCopy(_MF_LCDATA.apj, _MF_LCDATA.apk +
                 (int)(Comp5.Load32bitU(_MF_REC, 40224, 4) + 1 - 1),
                 _MF_REC, 40520, (int)(Comp5.Load32bitU(_MF_REC, 40212
                 , 4)));
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_REC, 35484, _MF_LITBLOCK, 0
                 , 4);
                _MF_PERFORM_802794_645(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Sets 35476 to the base at 65020 plus uu times 76, the start of the uu-th 76-byte step; a
        /// base of 100 with uu of 2 gives 252.
        /// </summary>
        private void _MF_PERFORM_802794_242 ( ref _MF_LCTYPE_3 _MF_LCDATA
         )
        {
            byte[] _MF_REC = _MF_WSBLOCK;
            System.Buffer.BlockCopy(_MF_REC, 65020, _MF_REC, 35476,
             4);
            Comp5.Store32bit((int)uu, _MF_REC, 35484);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_REC, 35484, 4) * 
             76, _MF_REC, 35484);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_REC, 35476, 
             4) + Comp5.Load32bitU(_MF_REC, 35484, 4)), _MF_REC, 35476
             );
        }
    }
}
