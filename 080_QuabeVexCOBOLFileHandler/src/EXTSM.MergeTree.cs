/*
 * Feeds records from several sources through a tournament-style merge tree kept in fixed offsets
 * of _MF_WSBLOCK. Leaves 1..zx point at records whose first 32-bit word is the leaf number and
 * whose byte at offset 8 stays 0 until the source is marked 2. 346_232 and 346_234 build parent
 * nodes by pairing such entries, 346_233 replays one leaf's path to the root, and 346_69 drives
 * that replay and rebuilds the tree as sources run out. 346_116 and 346_115 copy record bytes out
 * of the buffer at adn, refilled by 346_117. All of them share aaa, aab, zy and the 24-byte
 * scratch node at 59712.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Replays one leaf's path upward after its record changes. Each node is copied into the
        /// scratch node and its two record pointers are compared and possibly swapped. The node is
        /// then written back, and the first pointer becomes the first slot of the parent node,
        /// which is processed next.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void  _MF_PERFORM_346_233 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Nodes are 24 bytes from 59736: two 64-bit record pointers, a 32-bit parent link at
            // offset 16 and a 32-bit flag at offset 20. aaa starts at the parent linked from leaf
            // zy.
            aaa = Comp5.Load32bitU(_MF_WSBLOCK, 59752 + ((int)zy - 1) * 24, 4);
            while(true)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 59736 + ((int)aaa - 1) * 24, _MF_WSBLOCK, 59712, 24 );
                // The flag is set to 1 only when a comparison finds equal keys, here or in
                // 346_234. Such a node raises byte 1056, which 346_69 tests.
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 59732, 4) != 0))
                {
                  _MF_WSBLOCK[1056] = 1;
                }
                // A zero second pointer is what 346_234 stores for a node with one child. The
                // comparison is skipped, so the first pointer passes up unchanged.
                if ((!(Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8) == 0L)))
                {
                  Alphanumeric.CopyBlock(_MF_WSBLOCK, 59732, _MF_LITBLOCK, 0, 4);
                  Reference _t1;
                  _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), 0, this);
                  byte[] _t2 = _t1.Bytes;
                  int _t3 = _t1.Index + 8;
                  int _t4 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                  Reference _t5;
                  _t5 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), 0, this);
                  byte[] _t6 = _t5.Bytes;
                  int _t7 = _t5.Index + 8;
                  int _t8 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                  // The key starts 8 bytes into each record, and both sides use the length at
                  // 5400. The pair is reordered only when the first key is not lower than the
                  // second.
                  if ((Alphanumeric.CompareAlphaToAlpha(_t2, _t3, _t6, _t7, _t4, _t8) <= 0))
                  {
                    _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), 0, this);
                    byte[] _t9 = _t1.Bytes;
                    int _t10 = _t1.Index + 8;
                    int _t11 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                    _t5 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), 0, this);
                    byte[] _t12 = _t5.Bytes;
                    int _t13 = _t5.Index + 8;
                    int _t14 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                    // On a zero result the tie is broken by the leaf number each record holds at
                    // offset 0. The pointers swap only if the first number is larger, so the lower
                    // leaf number ends up first, and the flag becomes 1.
                    if ((Alphanumeric.CompareAlphaToAlpha(_t9, _t10, _t12, _t13, _t11, _t14) == 0))
                    {
                      _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), 0, this);
                      uint _t15 = Comp5.Load32bitU(_t1.Bytes, _t1.Index, 4);
                      _t5 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), 0, this);
                      if ((_t15 > Comp5.Load32bitU(_t5.Bytes, _t5.Index, 4)))
                      {
                        // The 8 bytes at 1050 of the local block serve as the temporary for the
                        // swap.
                        Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), _MF_LCDATA._MF_LCBLOCK, 1050);
                        Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), _MF_WSBLOCK, 59720);
                        Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8)), _MF_WSBLOCK, 59712);
                      }
                      Comp5.Store32bit(1, _MF_WSBLOCK, 59732);
                    }
                    else
                    {
                      // A negative comparison always swaps the pointers; a positive one leaves
                      // them in place.
                      Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), _MF_LCDATA._MF_LCBLOCK, 1050);
                      Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), _MF_WSBLOCK, 59720);
                      Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8)), _MF_WSBLOCK, 59712);
                    }
                  }
                  Buffer.BlockCopy(_MF_WSBLOCK, 59712, _MF_WSBLOCK, 59736 + ((int)aaa - 1) * 24, 24 );
                }
                // uint.MaxValue is the -1 that 346_234 gives every new node. Only nodes linked
                // into a later level lose it, so the walk ends after updating the root.
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 59728, 4) == uint.MaxValue))
                {
                  break;
                }
                aaa = Comp5.Load32bitU(_MF_WSBLOCK, 59728, 4);
                // The kept pointer is written into the parent's first slot before the parent is
                // loaded, which carries the change up one level per pass.
                Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), _MF_WSBLOCK, 59736 + ((int)aaa - 1) * 24);
            }
        }
        /// <summary>
        /// Takes the record pointed at by entry aab (the last node 346_232 builds) and keeps its
        /// address at 13424. Returns true only when 346_231 does, and false on every other path.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_69 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59736 + ((int)aab - 1) * 24, 8)), _MF_WSBLOCK, 13424);
            Reference _t1;
            _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13424, 8)), 0, this);
            // A nonzero status byte means the source was marked finished, so the literal at 70
            // goes into 13476 and no replay happens.
            if ((_t1.Bytes[_t1.Index + 8] == 0))
            {
                _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13424, 8)), 0, this);
                // zy receives the record's leaf number, so 346_233 starts from that leaf's parent.
                this.zy = Comp5.Load32bitU(_t1.Bytes, _t1.Index, 4);
                if ((!(_MF_PERFORM_346_231(ref _MF_LCDATA))))
                {
                  // Bytes 1056 and 1057 are compared as a pair with a literal. 346_233 and 346_116
                  // set 1056 and 346_232 sets 1057, so the replay depends on those earlier calls.
                  if ((Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 1056, _MF_LITBLOCK, 248, 2) == 0))
                  {
                    _MF_PERFORM_346_233(ref _MF_LCDATA);
                    // 5464 is lowered by 346_115 each time a source is used up. When it reaches
                    // 5468, the tree is rebuilt over the remaining entries and 5468 is halved,
                    // e.g. 8 becomes 4, so the next rebuild waits for the count to fall to 4.
                    if ((Comp5.Load32bitU(_MF_WSBLOCK, 5464, 4) == Comp5.Load32bitU(_MF_WSBLOCK, 5468, 4)))
                    {
                      _MF_PERFORM_346_232(ref _MF_LCDATA);
                      Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5468, 4) / 2u), _MF_WSBLOCK, 5468);
                    }
                  }
                }
                else
                {
                  return true;
                }
              }
              else
              {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 70, 2);
              }
            return false;
        }
        /// <summary>
        /// Scans entries from zy up to, but not including, aab for one whose record's status byte
        /// is 0. It leaves that entry's pointer in the scratch second slot and writes aaa as its
        /// parent link. If none is found, zy ends equal to aab, which is how 346_234 detects the
        /// end of a level; if zy already equals aab, nothing is read or written.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_235 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            while(true)
            {
                if ((zy == aab))
                {
                    break;
                }
                // 59720 is loaded before the test, so it also holds skipped entries until a match
                // or the end.
                Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59736 + ((int)zy - 1) * 24, 8)), _MF_WSBLOCK, 59720);
                Reference _t1;
                _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), 0, this);
                if ((_t1.Bytes[_t1.Index + 8] == 0))
                {
                  Comp5.Store32bit(((int)aaa), _MF_WSBLOCK, 59752 + ((int)zy - 1) * 24);
                  break;
                }
                zy++;
              }
        }
        /// <summary>
        /// Builds the tree level by level, appending nodes after leaf zx and stopping once a level
        /// produces a single node. With zx = 4 and all leaves active, node 5 pairs leaves 1 and 2,
        /// and node 6 pairs leaves 3 and 4. Node 7 then pairs 5 and 6, and the loop ends with aab =
        /// 7, the root.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_234 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            aaa = zx;
            aaa++;
            while(true)
            {
                // aaa - aab is the number of nodes the last level produced, and the loop continues
                // while it exceeds one. With aab = 1 on entry, this first requires zx > 1.
                if ((((long)aab + 1) < aaa))
                {
                  // zy starts at the first node of the finished level, and aab moves to its end,
                  // where the new level begins.
                  zy = aab;
                  aab = aaa;
                  while(true)
                  {
                    // Every new node starts with link -1; it gets a parent only when 346_235 finds
                    // it while the next level is built.
                    Comp5.Store32bit((-1), _MF_WSBLOCK, 59728);
                    _MF_PERFORM_346_235(ref _MF_LCDATA);
                    if ((zy == aab))
                    {
                      break;
                    }
                    zy++;
                    // The entry just found becomes the first pointer, and the second search starts
                    // after it.
                    Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), _MF_WSBLOCK, 59712);
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 59732, _MF_LITBLOCK, 0, 4);
                    _MF_PERFORM_346_235(ref _MF_LCDATA);
                    if ((zy == aab))
                    {
                      // No partner is left, so the node keeps a single child with a zero second
                      // pointer.
                      Comp5.Store64bit(0L, _MF_WSBLOCK, 59720);
                    }
                    else
                    {
                      Reference _t1;
                      _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), 0, this);
                      byte[] _t2 = _t1.Bytes;
                      int _t3 = _t1.Index + 8;
                      int _t4 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                      Reference _t5;
                      _t5 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), 0, this);
                      byte[] _t6 = _t5.Bytes;
                      int _t7 = _t5.Index + 8;
                      int _t8 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                      if ((Alphanumeric.CompareAlphaToAlpha(_t2, _t3, _t6, _t7, _t4, _t8) <= 0))
                      {
                        _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), 0, this);
                        byte[] _t9 = _t1.Bytes;
                        int _t10 = _t1.Index + 8;
                        int _t11 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                        _t5 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), 0, this);
                        byte[] _t12 = _t5.Bytes;
                        int _t13 = _t5.Index + 8;
                        int _t14 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5400, 4));
                        // Equal keys only set the flag here; no leaf-number tie-break is applied.
                        if ((Alphanumeric.CompareAlphaToAlpha(_t9, _t10, _t12, _t13, _t11, _t14) == 0))
                        {
                          Comp5.Store32bit(1, _MF_WSBLOCK, 59732);
                        }
                        else
                        {
                          Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59720, 8)), _MF_LCDATA._MF_LCBLOCK, 1050);
                          Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 59712, 8)), _MF_WSBLOCK, 59720);
                          Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 1050, 8)), _MF_WSBLOCK, 59712);
                        }
                      }
                      // zy steps past the second child so that the next pair starts after it.
                      zy++;
                    }
                    // The finished scratch node is stored as entry aaa, and aaa moves on to the
                    // next free entry.
                    Buffer.BlockCopy(_MF_WSBLOCK, 59712, _MF_WSBLOCK, 59736 + ((int)aaa - 1) * 24, 24 );
                    aaa++;
                  }
                }
                else
                {
                  break;
                }
              }
        }
        /// <summary>
        /// Resets aab to 1 before building. If 5464 is 0, entry 1 gets the record address held at
        /// 5352 and that record's status byte is set to 2, so 346_69 treats it as finished.
        /// Otherwise 346_234 builds the tree, and byte 1057 is set when 5464 is 1.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_232 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            aab = 1;
            if ((Comp5.Load32bitU(_MF_WSBLOCK, 5464, 4) == 0))
            {
              Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 5352, 8)), _MF_WSBLOCK, 59736);
              Reference _t1;
              _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 5352, 8)), 0, this);
              _t1.Bytes[_t1.Index + 8] = 2;
            }
            else
            {
              _MF_PERFORM_346_234(ref _MF_LCDATA);
              if ((Comp5.Load32bitU(_MF_WSBLOCK, 5464, 4) == 1))
              {
                _MF_WSBLOCK[1057] = 1;
              }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_116 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The destination starts 9 bytes past the record at 13424, after two 32-bit words and
            // the status byte. The count at 1016 starts from 5384. Each copy is done by 346_115,
            // and a true result from it is returned at once.
            Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13424, 8)), _MF_WSBLOCK, 13432);
            Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, 9, 0, this);
            Buffer.BlockCopy(_MF_WSBLOCK, 5384, _MF_WSBLOCK, 1016, 4 );
            Reference _t1;
            // Unless byte 5432 is 2, a nonzero second header word skips the 5368 bytes at the
            // destination and shortens the count to match, e.g. 100 and 10 leave 90, and 1056 is
            // set.
            if ((_MF_WSBLOCK[5432] != 2))
            {
              _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13424, 8)), 0, this);
              if ((Comp5.Load32bitU(_t1.Bytes, _t1.Index + 4, 4) != 0))
              {
                _MF_WSBLOCK[1056] = 1;
                Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, (((int)Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4))), 0, this);
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4))), _MF_WSBLOCK, 1016);
              }
            }
            // With 1053 set and 5432 equal to 1, a 4-byte value is copied first. The 5368 bytes
            // are added to that copy unless they were skipped above.
            if (((_MF_WSBLOCK[1053] != 0) && (_MF_WSBLOCK[5432] == 1)))
            {
              Comp5.Store32bit(4, _MF_WSBLOCK, 1016);
              if (_MF_WSBLOCK[1056] == 0)
              {
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4))), _MF_WSBLOCK, 1016);
              }
              if ((_MF_PERFORM_346_115(ref _MF_LCDATA)))
              {
                return true;
              }
              // Stepping back 4 bytes rereads the value just copied into 1016 as the next count,
              // and the pointer then moves forward again.
              Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, 0-4, 0, this);
              _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13432, 8)), 0, this);
              Buffer.BlockCopy(_t1.Bytes, _t1.Index, _MF_WSBLOCK, 1016, 4 );
              Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, 4, 0, this);
              _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13424, 8)), 0, this);
              // The second copy is skipped if the first used up the source, because 346_115 then
              // sets the status byte to 2.
              if ((_t1.Bytes[_t1.Index + 8] == 0))
              {
                // The count is raised to at least the value at 13464 and then reduced by 5372. For
                // example, 30 with 40 and 4 gives 36.
                if ((Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4) < Comp5.Load32bitU(_MF_WSBLOCK, 13464, 4)))
                {
                  Buffer.BlockCopy(_MF_WSBLOCK, 13464, _MF_WSBLOCK, 1016, 4 );
                }
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5372, 4))), _MF_WSBLOCK, 1016);
                if ((_MF_PERFORM_346_115(ref _MF_LCDATA)))
                {
                  return true;
                }
              }
            }
            else
            {
              if ((_MF_PERFORM_346_115(ref _MF_LCDATA)))
              {
                return true;
              }
            }
            return false;
        }
        /// <summary>
        /// Refills the buffer at adn. The amount is the distance from the position at 5288 to the
        /// end at 5304, capped by 1028; for example, 0, 20000 and 8000 give 8000. Returns true only
        /// when 346_99 does after a file read.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_117 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            StoreBinary64(_MF_WSBLOCK, 984, (long)Comp5.Load64bitU(_MF_WSBLOCK, 5304, 8));
            StoreBinary64(_MF_WSBLOCK, 984, LoadBinary64(_MF_WSBLOCK, 984) - (long)Comp5.Load64bitU(_MF_WSBLOCK, 5288, 8));
            if (((ulong)LoadBinary64(_MF_WSBLOCK, 984) > (ulong)Comp5.Load32bitU(_MF_WSBLOCK, 1028, 4)))
            {
              StoreBinary64(_MF_WSBLOCK, 984, Comp5.Load32bitU(_MF_WSBLOCK, 1028, 4));
            }
            int t1 = (int)LoadBinary64(_MF_WSBLOCK, 984);
            // The amount is written as a big-endian 32-bit count at 1008, which both refill paths
            // use.
            _MF_WSBLOCK[1011] = (byte)(t1);
            _MF_WSBLOCK[1010] = (byte)(t1 = t1 >> 8);
            _MF_WSBLOCK[1009] = (byte)(t1 = t1 >> 8);
            _MF_WSBLOCK[1008] = (byte)(t1 >> 8);
            // Only 4 bytes are stored at 5300, where 346_115 reads them as the buffer fill.
            Comp5.Store64bitS(LoadBinary64(_MF_WSBLOCK, 984), _MF_WSBLOCK, 5300, 4);
            StoreBinary64(_MF_WSBLOCK, 984, (long)Comp5.Load64bitU(_MF_WSBLOCK, 5288, 8));
            // With no pointer at 5324, the byte-stream read is used. It takes the handle at 5312,
            // the big-endian offset at 984, the count at 1008 and the flags byte at 265144, and
            // reads into an 8000-byte reference at adn.
            if ((Comp5.Load64bitU(_MF_WSBLOCK, 5324, 8) == 0L))
            {
                int t43 = ((int)Runtime.ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_WSBLOCK, 5312, 4, 168345603), new Reference(_MF_WSBLOCK, 984, 8, 169000967), new Reference(_MF_WSBLOCK, 1008, 4, 168345603), ref _MF_WSBLOCK[265144], new Reference(_MF_LCDATA.adn, _MF_LCDATA.ado, 8000, -1744830464)));
                // The call result is stored big-endian at 284920..284923 before 346_99 runs.
                _MF_WSBLOCK[284923] = (byte)(t43);
                _MF_WSBLOCK[284922] = (byte)(t43 = t43 >> 8);
                _MF_WSBLOCK[284921] = (byte)(t43 = t43 >> 8);
                _MF_WSBLOCK[284920] = (byte)(t43 >> 8);
                if ((_MF_PERFORM_346_99(ref _MF_LCDATA)))
                {
                  return true;
                }
              }
              else
              {
                Reference _t1;
                _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 5324, 8)), 0, this);
                _MF_LCDATA.aep = _t1.Bytes;
                _MF_LCDATA.aeq = _t1.Index;
                // Otherwise the data comes from memory. The 32-bit counter at the address in 5324
                // is raised by one, 346_107 runs, and the count from 1008 is copied from aer/aes
                // into the buffer.
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA.aep, _MF_LCDATA.aeq, 4) + 1), _MF_LCDATA.aep, _MF_LCDATA.aeq);
                _MF_PERFORM_346_107(ref _MF_LCDATA);
                byte[] t44 = _MF_LCDATA.aer;
                int t45 = _MF_LCDATA.aes;
                byte[] t46 = _MF_LCDATA.adn;
                int t47 = _MF_LCDATA.ado;
                int t48 = ((((((_MF_WSBLOCK[1008] << 8) + _MF_WSBLOCK[1009]) << 8) + _MF_WSBLOCK[1010]) << 8) + _MF_WSBLOCK[1011]);
                Buffer.BlockCopy(t44, t45, t46, t47, t48 );
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
              }
              // The position advances by the amount stored at 5300, on both paths.
              Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 5288, 8) + (long)Comp5.Load32bitU(_MF_WSBLOCK, 5300, 4)), _MF_WSBLOCK, 5288);
            return false;
        }
        /// <summary>
        /// Writes value most significant byte first, e.g. 258 becomes 00 00 00 00 00 00 01 02.
        /// </summary>
        private static void StoreBinary64(byte[] block, int offset, long value)
        {
            for (int index = offset + 7; index >= offset; index--)
            {
                block[index] = (byte)value;
                value >>= 8;
            }
        }
        /// <summary>
        /// Reads what StoreBinary64 wrote; the first byte ends up in the sign position, so a round
        /// trip returns the same long.
        /// </summary>
        private static long LoadBinary64(byte[] block, int offset)
        {
            long value = block[offset];
            for (int index = offset + 1; index <= offset + 7; index++)
            {
                value = (value << 8) + block[index];
            }
            return value;
        }
        /// <summary>
        /// Copies the count at 1016 from the buffer, at the read offset 5296, to the destination
        /// pointer at 13432, and advances both. A copy that does not fit is split around a refill
        /// by 346_117. If the position already equals the end, the source is closed out and nothing
        /// is copied.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_115 ( ref _MF_LCTYPE_1 _MF_LCDATA )
        {
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WSBLOCK, 1016, _MF_WSBLOCK, 692, 4 );
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5296, 4))), _MF_WSBLOCK, 692);
            // 692 is the end offset of the copy. For example, offset 100, fill 120 and count 50
            // give 150, so 20 bytes are copied now and 30 after the refill, leaving the offset at
            // 30.
            if ((Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) <= Comp5.Load32bitU(_MF_WSBLOCK, 5300, 4)))
            {
              byte[] t1 = _MF_LCDATA.adn;
              int t2 = _MF_LCDATA.ado;
              int t3 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5296, 4) + 1 - 1);
              int t4 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4));
              int t5 = t2 + t3;
              Reference _t6;
              _t6 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13432, 8)), 0, this);
              byte[] t7 = _t6.Bytes;
              int t8 = _t6.Index;
              int t9 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4));
              Alphanumeric.MoveAlphaToAlpha(t1, t5, t7, t8, t4, t9);
              Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, 0+((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)), 0, this);
              Buffer.BlockCopy(_MF_WSBLOCK, 692, _MF_WSBLOCK, 5296, 4 );
            }
            else if ((Comp5.Load64bitU(_MF_WSBLOCK, 5288, 8) != Comp5.Load64bitU(_MF_WSBLOCK, 5304, 8)))
            {
              Buffer.BlockCopy(_MF_WSBLOCK, 5300, _MF_WSBLOCK, 692, 4 );
              Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5296, 4))), _MF_WSBLOCK, 692);
              // The tail is copied only when bytes remain; a zero tail goes straight to the
              // refill.
              if ((Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) != 0))
              {
                byte[] t10 = _MF_LCDATA.adn;
                int t11 = _MF_LCDATA.ado;
                int t12 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5296, 4) + 1 - 1);
                int t13 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 692, 4));
                int t14 = t11 + t12;
                Reference _t15;
                _t15 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13432, 8)), 0, this);
                byte[] t16 = _t15.Bytes;
                int t17 = _t15.Index;
                int t18 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 692, 4));
                Alphanumeric.MoveAlphaToAlpha(t10, t14, t16, t17, t13, t18);
                Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, 0+((int)Comp5.Load32bitU(_MF_WSBLOCK, 692, 4)), 0, this);
              }
              if ((_MF_PERFORM_346_117(ref _MF_LCDATA)))
              {
                return true;
              }
              // The remainder is copied from the start of the refilled buffer and becomes the new
              // read offset.
              Buffer.BlockCopy(_MF_WSBLOCK, 1016, _MF_WSBLOCK, 696, 4 );
              Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 696, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 692, 4))), _MF_WSBLOCK, 696);
              byte[] t19 = _MF_LCDATA.adn;
              int t20 = _MF_LCDATA.ado;
              int t21 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 696, 4));
              Reference _t22;
              _t22 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13432, 8)), 0, this);
              byte[] t23 = _t22.Bytes;
              int t24 = _t22.Index;
              int t25 = ((int)Comp5.Load32bitU(_MF_WSBLOCK, 696, 4));
              Alphanumeric.MoveAlphaToAlpha(t19, t20, t23, t24, t21, t25);
              Reference.ChangePointer64Address(_MF_WSBLOCK, 13432, 0+((int)Comp5.Load32bitU(_MF_WSBLOCK, 696, 4)), 0, this);
              Buffer.BlockCopy(_MF_WSBLOCK, 696, _MF_WSBLOCK, 5296, 4 );
              }
              else
              {
                // A pointer at 5324 is passed to 346_113 and then cleared.
                if ((Comp5.Load64bitU(_MF_WSBLOCK, 5324, 8) != 0L))
                {
                  _MF_PERFORM_346_113(ref _MF_LCDATA);
                  Comp5.Store64bit(0L, _MF_WSBLOCK, 5324);
                }
                // The 44-byte source state from 5288 is zeroed and stored into zy's slot at 7700.
                // That state holds the position, offset, fill, end, handle and pointer used above.
                Alphanumeric.InitBlock(_MF_WSBLOCK, 5288, (byte)0, 44);
                Buffer.BlockCopy(_MF_WSBLOCK, 5288, _MF_WSBLOCK, 7700 + ((int)zy - 1) * 44, 44 );
                Reference _t1;
                _t1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13424, 8)), 0, this);
                // The record is marked 2 so that 346_235 skips it, and the count at 5464 drops by
                // one.
                _t1.Bytes[_t1.Index + 8] = 2;
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5464, 4) - 1), _MF_WSBLOCK, 5464);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
              }
            return false;
        }
    }
}
