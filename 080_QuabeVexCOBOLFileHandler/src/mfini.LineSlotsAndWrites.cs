/*
 * Buffers records as fixed-width slots in memory and writes them to a virtual heap file as
 * length-prefixed blocks, with all state kept at fixed offsets in the shared _MF_WSBLOCK byte
 * array. _MF_PERFORM_346_7 steps a 2-byte index at 2150 up or down until dk() holds.
 * _MF_PERFORM_346_36 then gets or reuses a slot buffer, and _MF_PERFORM_346_6 fills it.
 * _MF_PERFORM_346_8 and _MF_PERFORM_346_9 choose between starting a block and appending to one,
 * and _MF_PERFORM_346_89 with _MF_PERFORM_346_90 writes the records and fills in the 4-byte header
 * afterwards. The 7, 8 and 9 routines load the 36-byte state at 2128–2163 from offset 6144 of the
 * buffer addressed by 3220, so fields such as 2150, 2152 and 2157 persist between calls.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;


namespace QuabeVex.COBOL.FileHandler
{
   public partial class mfini: IObjectControl
   {
      #region Section MAIN-SECTION
      #region Paragraph Function-Handler
      /// <summary>
      /// Fills the slot buffer at asw/asx. Each slot is a 2-byte length followed by a text field
      /// 3244 bytes wide, and 2008 is the 1-based write position. The loop stops at EOF, when the
      /// current record passes the terminator test, or when the running count in 3236 reaches the
      /// value it held on entry. Status 3246 becomes 2 on a terminator match, on EOF after a stored
      /// record, or when the entry count equals 2176.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // Slots are written from the start of the buffer, so the position restarts at 1 on
            // every call.
            Comp5.Store32bit(1, _MF_WSBLOCK, 2008);
            // The incoming count is saved in 2012 as the loop limit before 3236 is reset from a
            // literal and reused as the running count.
            Buffer.BlockCopy(_MF_WSBLOCK,  3236 , _MF_WSBLOCK,  2012 , 4);
            Alphanumeric.CopyBlock(_MF_WSBLOCK,  3236 , _MF_LITBLOCK,  81 , 4);
            Alphanumeric.CopyBlock(_MF_WSBLOCK,  3246 , _MF_LITBLOCK,  2 , 2);
            while(!(EOF_00004296() || Comp5.Load32bitU(_MF_WSBLOCK,  2012 , 4) 
            == Comp5.Load32bitU(_MF_WSBLOCK,  3236 , 4)))
            {
               // Terminator test: the record's last byte (872 + 2152 − 1) must equal the byte at
               // 2124, and either the record is one byte long or the byte before it is not 92.
               // With length 5 this compares byte 876 with 2124 and byte 875 with 92.
               if(_MF_WSBLOCK[(int)Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2) - 1 + 872] == _MF_WSBLOCK[ 2124 ] && 
(Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2) == 1 || _MF_WSBLOCK[(int)Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2) - 1 - 1 + 872] != 92))
               {
                  Comp5.Store16bit((short)2, _MF_WSBLOCK,  3246);
                  break;
               }
               else
               {
                  _MF_PERFORM_346_37(ref _MF_LCDATA);
                  // A record longer than the slot width is cut to 3244, so the stored length never
                  // exceeds the field.
                  if(Comp5.Load32bitU(_MF_WSBLOCK,  3244 , 2) 
                  < Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2))
                  {
                     Buffer.BlockCopy(_MF_WSBLOCK,  3244 , _MF_WSBLOCK,  2152 , 2);
                  }
                  // With 3244 = 80, the first slot holds its length at asx + 0 and its text at asx
                  // + 2 through asx + 81.
                  Buffer.BlockCopy(_MF_WSBLOCK,  2152 , _MF_LCDATA.asw,  _MF_LCDATA.asx + 
(int)Comp5.Load32bitU(_MF_WSBLOCK,  2008 , 4) - 1, 2);
                  // Moves 2152 record bytes into a 3244-byte field; the field width, not the
                  // record length, fixes the slot size.
                  Alphanumeric.MoveAlphaToAlpha(_MF_WSBLOCK,  872 , _MF_LCDATA.asw,  _MF_LCDATA.asx + 
(int)Comp5.Load32bitU(_MF_WSBLOCK,  2008 , 4) + 2 - 1, (int)Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2), 
(int)Comp5.Load32bitU(_MF_WSBLOCK,  3244 , 2));
                  // Advances by the slot width plus the 2-byte length: with 3244 = 80 the position
                  // goes from 1 to 83, and the next slot starts at asx + 82.
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  2008 , 4) + Comp5.Load32bitU(_MF_WSBLOCK,  3244 , 2)), _MF_WSBLOCK,  2008);
                  Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  2008 , 4) + 2, _MF_WSBLOCK,  2008);
                  // These run before the count is raised, so an EOF they cause is caught just
                  // below and marks 3246.
                  _MF_PERFORM_346_32(ref _MF_LCDATA);
                  _MF_PERFORM_346_38(ref _MF_LCDATA);
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  3236 , 4) + 1), _MF_WSBLOCK,  3236);
                  if(EOF_00004296())
                  {
                     Comp5.Store16bit((short)2, _MF_WSBLOCK,  3246);
                  }
               }
            }
            // This holds right after _MF_PERFORM_346_36 sets up a new buffer, because it copies
            // 2176 into 3236 before the call.
            if(Comp5.Load32bitU(_MF_WSBLOCK,  2012 , 4) 
            == Comp5.Load32bitU(_MF_WSBLOCK,  2176 , 4))
            {
               Comp5.Store16bit((short)2, _MF_WSBLOCK,  3246);
            }
         }
      }
      /// <summary>
      /// Calls _32 and _38. At EOF, or when the current record passes the terminator test, it only
      /// sets flag 3213. Otherwise it makes sure a slot buffer exists and fills it. It returns true
      /// only when _MF_PERFORM_346_52 does.
      /// </summary>
      [SpecialName]
      private bool _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_32(ref _MF_LCDATA);
            _MF_PERFORM_346_38(ref _MF_LCDATA);
            if(!EOF_00004296() 
            && !(_MF_WSBLOCK[(int)Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2) - 1 + 872] == _MF_WSBLOCK[ 2124 ] && 
(Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2) == 1 || _MF_WSBLOCK[(int)Comp5.Load32bitU(_MF_WSBLOCK,  2152 , 2) - 1 - 1 + 872] != 92)))
            {
               Reference reference;
               // A zero address at 3228 means no buffer is held yet. Once one is obtained its
               // address stays there, so later calls skip the sizing.
               if(Comp5.Load64bitU(_MF_WSBLOCK,  3228 , 8) == 0)
               {
                  // Size = (slot width + 2) × slot count. For example, 3244 = 80 and 2176 = 50
                  // give 82 × 50 = 4100 bytes in 1972.
                  Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  3244 , 2), _MF_WSBLOCK,  1972);
                  Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  1972 , 4) + 2, _MF_WSBLOCK,  1972);
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  1972 , 4) * Comp5.Load32bitU(_MF_WSBLOCK,  2176 , 4)), _MF_WSBLOCK,  1972);
                  // A true result is passed straight up, skipping the lookup and the fill.
                  if(_MF_PERFORM_346_52(ref _MF_LCDATA))
                  {
                     return true;
                  }
                  // The address that _MF_PERFORM_346_52 leaves at 1920 becomes the slot buffer and
                  // is cached at 3228.
                  reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK,  1920 , 8), 0, this);
                  _MF_LCDATA.asw = reference.Bytes;
                  _MF_LCDATA.asx = reference.Index;
                  Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK,  1920 , 8), _MF_WSBLOCK,  3228);
                  // This makes _MF_PERFORM_346_6 take 2176 as its limit. With a cached buffer,
                  // 3236 is left as it was.
                  Buffer.BlockCopy(_MF_WSBLOCK,  2176 , _MF_WSBLOCK,  3236 , 4);
               }
               else
               {
                  reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK,  3228 , 8), 0, this);
                  _MF_LCDATA.asw = reference.Bytes;
                  _MF_LCDATA.asx = reference.Index;
               }
               // Only the low byte of the 2-byte index at 2150 is kept.
               _MF_WSBLOCK[ 3248 ] = (byte)Comp5.Load32bitU(_MF_WSBLOCK,  2150 , 2);
               _MF_PERFORM_346_6(ref _MF_LCDATA);
            }
            else
            {
               _MF_WSBLOCK[ 3213 ] = 1;
            }
            return false;
         }
      }
      /// <summary>
      /// Seeds 1940 from 2168, runs _71, then sets 2154 to 1. _MF_PERFORM_346_7 runs it just before
      /// _MF_PERFORM_346_36.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WSBLOCK,  2168 , _MF_WSBLOCK,  1940 , 4);
            _MF_PERFORM_346_71(ref _MF_LCDATA);
            Comp5.Store16bit((short)1, _MF_WSBLOCK,  2154);
         }
      }
      /// <summary>
      /// Steps 2150 upward while dd() holds and downward otherwise, within 1 and the byte at 2157.
      /// At a bound it resets 3236, sets 3246 to 1 and stops. After each step it runs _23 and _29,
      /// and when dk() holds it also runs _30 and _36. A true result from _36 returns at once,
      /// before the state is written back.
      /// </summary>
      [SpecialName]
      private bool _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK,  3220 , 8), 0, this);
            _MF_LCDATA.asu = reference.Bytes;
            _MF_LCDATA.asv = reference.Index;
            // Loads the 36-byte state from offset 6144 of the 3220 buffer; it holds 2150, 2152,
            // 2154, 2157 and 2136–2139.
            Array.Copy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
            while(true)
            {
               if(dd())
               {
                  // Upward limit: starting from 3 with 2157 = 5, the work below runs for 4 and 5,
                  // then the loop stops.
                  if(Comp5.Load32bitU(_MF_WSBLOCK,  2150 , 2) 
                  != _MF_WSBLOCK[ 2157 ] && Comp5.Load32bitU(_MF_WSBLOCK,  2150 , 2) != _MF_WSBLOCK[ 2157 ])
                  {
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK,  2150 , 2) + 1), _MF_WSBLOCK,  2150);
                  }
                  else
                  {
                     Alphanumeric.CopyBlock(_MF_WSBLOCK,  3236 , _MF_LITBLOCK,  81 , 4);
                     Comp5.Store16bit((short)1, _MF_WSBLOCK,  3246);
                     break;
                  }
               }
               else
               {
                  // Downward limit is 1: starting from 3, the work runs for 2 and 1, then the loop
                  // stops.
                  if(Comp5.Load32bitU(_MF_WSBLOCK,  2150 , 2) != 1)
                  {
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK,  2150 , 2) - 1), _MF_WSBLOCK,  2150);
                  }
                  else
                  {
                     Alphanumeric.CopyBlock(_MF_WSBLOCK,  3236 , _MF_LITBLOCK,  81 , 4);
                     Comp5.Store16bit((short)1, _MF_WSBLOCK,  3246);
                     break;
                  }
               }
               _MF_PERFORM_346_23(ref _MF_LCDATA);
               _MF_PERFORM_346_29(ref _MF_LCDATA);
               if(dk())
               {
                  _MF_PERFORM_346_30(ref _MF_LCDATA);
                  if(_MF_PERFORM_346_36(ref _MF_LCDATA))
                  {
                     return true;
                  }
                  // The loop ends only if dk() still holds after _30 and _36 have run; otherwise
                  // stepping continues.
                  if(dk())
                  {
                     break;
                  }
               }
            }
            // Saves the state, including the new 2150, so the next call resumes from it.
            Array.Copy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
            return false;
         }
      }
      /// <summary>
      /// Loads the state, starts 2150 at the byte in 2157, and runs _28, _23 and _29. When dk() is
      /// false it resets 2172, records the write offset 1992 in 2184 and runs _39. Otherwise it
      /// sets flag 2190, records 1992 in 2184 and runs _40. Both paths then write a block through
      /// _MF_PERFORM_346_41.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK,  3220 , 8), 0, this);
            _MF_LCDATA.asu = reference.Bytes;
            _MF_LCDATA.asv = reference.Index;
            Array.Copy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
            Comp5.Store16bit((short)_MF_WSBLOCK[ 2157 ], _MF_WSBLOCK,  2150);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
            _MF_PERFORM_346_23(ref _MF_LCDATA);
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            if(!dk())
            {
               Alphanumeric.CopyBlock(_MF_WSBLOCK,  2172 , _MF_LITBLOCK,  81 , 4);
               Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2184 , 4);
               _MF_PERFORM_346_39(ref _MF_LCDATA);
            }
            else
            {
               _MF_WSBLOCK[ 2190 ] = 1;
               Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2184 , 4);
               _MF_PERFORM_346_40(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_41(ref _MF_LCDATA);
            Array.Copy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
         }
      }
      /// <summary>
      /// Reserves a header, then has _86 write a body in chunks until 1952 reaches the total in
      /// 2180. Afterwards _MF_PERFORM_346_89 appends the records and fills in the header.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_43(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // 2044 keeps the header offset, 1992 skips the 4 header bytes, and 2040 marks where
            // the body begins.
            Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2044 , 4);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  1992 , 4) + 4, _MF_WSBLOCK,  1992);
            Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2040 , 4);
            Buffer.BlockCopy(_MF_WSBLOCK,  2168 , _MF_WSBLOCK,  1940 , 4);
            Alphanumeric.CopyBlock(_MF_WSBLOCK,  1952 , _MF_LITBLOCK,  81 , 4);
            while(Comp5.Load32bitU(_MF_WSBLOCK,  1952 , 4) 
            != Comp5.Load32bitU(_MF_WSBLOCK,  2180 , 4))
            {
               // The remainder 2180 − 1952 is kept big-endian in 2136–2139, with the most
               // significant byte first, unlike the Comp5 fields.
               int value = (int)Comp5.Load32bitU(_MF_WSBLOCK,  2180 , 4);
               _MF_WSBLOCK[ 2139 ] = (byte)value;
               _MF_WSBLOCK[ 2138 ] = (byte)(value >> 8);
               _MF_WSBLOCK[ 2137 ] = (byte)(value >> 16);
               _MF_WSBLOCK[ 2136 ] = (byte)(value >> 24);
               value = (_MF_WSBLOCK[ 2136 ]<<24 | _MF_WSBLOCK[ 2137 ]<<16 | _MF_WSBLOCK[ 2138 ]<<8 | 
_MF_WSBLOCK[ 2139 ]) - (int)Comp5.Load32bitU(_MF_WSBLOCK,  1952 , 4);
               _MF_WSBLOCK[ 2139 ] = (byte)value;
               _MF_WSBLOCK[ 2138 ] = (byte)(value >> 8);
               _MF_WSBLOCK[ 2137 ] = (byte)(value >> 16);
               _MF_WSBLOCK[ 2136 ] = (byte)(value >> 24);
               // A remainder above 4096 is replaced by a literal. A remainder of 3000, for
               // example, is taken in one pass.
               if(4096 < (uint)(_MF_WSBLOCK[ 2136 ]<<24 | _MF_WSBLOCK[ 2137 ]<<16 | _MF_WSBLOCK[ 2138 ] <<8 | 
_MF_WSBLOCK[ 2139 ]))
               {
                  Alphanumeric.CopyBlock(_MF_WSBLOCK,  2136 , _MF_LITBLOCK,  93 , 4);
               }
               _MF_PERFORM_346_76(ref _MF_LCDATA);
               // _86 receives the write offset in 1984 and the chunk length in 1988.
               Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  1984 , 4);
               Comp5.Store32bit(_MF_WSBLOCK[ 2136 ]<<24 | _MF_WSBLOCK[ 2137 ]<<16 | _MF_WSBLOCK[ 2138 ] <<8 | 
_MF_WSBLOCK[ 2139 ], _MF_WSBLOCK,  1988);
               _MF_PERFORM_346_86(ref _MF_LCDATA);
               // The write offset, counter 1952 and big-endian 1940 all advance by the chunk.
               Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  1992 , 4) 
               + (_MF_WSBLOCK[ 2136 ]<<24 | _MF_WSBLOCK[ 2137 ]<<16 | _MF_WSBLOCK[ 2138 ] <<8 | 
_MF_WSBLOCK[ 2139 ]), _MF_WSBLOCK,  1992);
               Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  1952 , 4) 
               + (_MF_WSBLOCK[ 2136 ]<<24 | _MF_WSBLOCK[ 2137 ]<<16 | _MF_WSBLOCK[ 2138 ] <<8 | 
_MF_WSBLOCK[ 2139 ]), _MF_WSBLOCK,  1952);
               value = (_MF_WSBLOCK[ 1940 ]<<24 | _MF_WSBLOCK[ 1941 ]<<16 | _MF_WSBLOCK[ 1942 ]<<8 | _MF_WSBLOCK[ 1943 ]) 
               + (_MF_WSBLOCK[ 2136 ]<<24 | _MF_WSBLOCK[ 2137 ]<<16 | _MF_WSBLOCK[ 2138 ]<<8 | _MF_WSBLOCK[ 2139 ]);
               _MF_WSBLOCK[ 1943 ] = (byte)value;
               _MF_WSBLOCK[ 1942 ] = (byte)(value >> 8);
               _MF_WSBLOCK[ 1941 ] = (byte)(value >> 16);
               _MF_WSBLOCK[ 1940 ] = (byte)(value >> 24);
            }
            // Runs after the chunks, so the header also counts the chunk bytes.
            _MF_PERFORM_346_89(ref _MF_LCDATA);
         }
      }
      /// <summary>
      /// Reserves a 4-byte header at 1992, then lets _MF_PERFORM_346_89 write the records and fill
      /// it in. From 1992 = 100, the header sits at 100 and the records start at 104.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_41(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2044 , 4);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  1992 , 4) + 4, _MF_WSBLOCK,  1992);
            Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2040 , 4);
            _MF_PERFORM_346_89(ref _MF_LCDATA);
         }
      }
      /// <summary>
      /// Writes the record at 872, trimmed to 2094 bytes, with a 2-byte literal placed right after
      /// it. It then advances the write offset and moves the source position 2008 by one slot
      /// width.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_90(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LITBLOCK,  105 , _MF_WSBLOCK,  872 + (int)Comp5.Load32bitU(_MF_WSBLOCK,  2094 , 2), 2);
            // Written length = trimmed length + 2, so 10 text bytes are written as 12 and 1992
            // grows by 12.
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  2094 , 2), _MF_WSBLOCK,  1988);
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4) + 2, _MF_WSBLOCK,  1988);
            Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  1984 , 4);
            // The 872 area is passed with a capacity of 255 bytes.
            HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_WSBLOCK,  2148 , 2), 
Comp5.Load32bitU(_MF_WSBLOCK,  1984 , 4), Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4), new Reference(_MF_WSBLOCK, 872, 255, -1744830464));
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  1992 , 4) + Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4)), _MF_WSBLOCK,  1992);
            // The source stride is 3244 with no length prefix, unlike the slots filled by
            // _MF_PERFORM_346_6.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  2008 , 4) + Comp5.Load32bitU(_MF_WSBLOCK,  3244 , 2)), _MF_WSBLOCK,  2008);
         }
      }
      /// <summary>
      /// Writes each of the 3236 records from asq/asr with trailing spaces removed. It then writes
      /// the bytes from 2040 to 1992 as a 4-byte count at header offset 2044. Entered right after
      /// _41, records trimmed to 10, 0 and 5 bytes give 12 + 2 + 7 = 21.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_89(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_WSBLOCK,  2008);
            uint recordCount;
            for(recordCount = Comp5.Load32bitU(_MF_WSBLOCK,  3236 , 4); recordCount > 0; --recordCount)
            {
               // Each record is read 3244 bytes wide from asq at asr + 2008 − 1.
               Buffer.BlockCopy(_MF_LCDATA.asq, (int)(Comp5.Load32bitU(_MF_WSBLOCK,  2008 , 4) 
               - 1) + _MF_LCDATA.asr, _MF_WSBLOCK,  872 , (int)Comp5.Load32bitU(_MF_WSBLOCK,  3244 , 2));
               Buffer.BlockCopy(_MF_WSBLOCK,  3244 , _MF_WSBLOCK,  2094 , 2);
               // Strips bytes of value 32 from the end. An all-space record ends with 2094 = 0 and
               // is written as the literal alone.
               while(Comp5.Load32bitU(_MF_WSBLOCK,  2094 , 2) != 0 
               && _MF_WSBLOCK[(int)Comp5.Load32bitU(_MF_WSBLOCK,  2094 , 2) - 1 + 872] == 32)
               {
                  Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK,  2094 , 2) 
                  - 1), _MF_WSBLOCK,  2094);
               }
               _MF_PERFORM_346_90(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  3192 , 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  3192 , 4) 
            - Comp5.Load32bitU(_MF_WSBLOCK,  2040 , 4)), _MF_WSBLOCK,  3192);
            // The header is written last, once the total is known, and is stored in Comp5 form
            // rather than big-endian.
            Buffer.BlockCopy(_MF_WSBLOCK,  2044 , _MF_WSBLOCK,  1984 , 4);
            Comp5.Store32bit(4, _MF_WSBLOCK,  1988);
            HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_WSBLOCK,  2148 , 2), 
Comp5.Load32bitU(_MF_WSBLOCK,  1984 , 4), Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4), new Reference(_MF_WSBLOCK, 3192, 4, -1744830464));
         }
      }
      /// <summary>
      /// Reads 1988 bytes at file offset 1984 into the first 4096 bytes of asu/asv, which lie below
      /// the state at offset 6144.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_88(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_WSBLOCK,  2148 , 2), 
Comp5.Load32bitU(_MF_WSBLOCK,  1984 , 4), Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4), new Reference(_MF_LCDATA.asu, _MF_LCDATA.asv, 4096, -1744830464));
         }
      }
      /// <summary>
      /// Appends records to the block whose header offset is in 2184. If that block does not end at
      /// 1992, it first copies header and body to 1992 in chunks of at most 4096 bytes, so the
      /// block keeps growing at the end. _MF_PERFORM_346_89 then appends the records and rewrites
      /// the header.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_42(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // 1984 is saved because the header read overwrites it, and it is restored before _40
            // runs.
            Buffer.BlockCopy(_MF_WSBLOCK,  1984 , _MF_WSBLOCK,  1976 , 4);
            Buffer.BlockCopy(_MF_WSBLOCK,  2184 , _MF_WSBLOCK,  1984 , 4);
            HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(_MF_WSBLOCK,  2148 , 2), 
Comp5.Load32bitU(_MF_WSBLOCK,  1984 , 4), 4u, new Reference(_MF_WSBLOCK, 3192, 4, -1744830464));
            Buffer.BlockCopy(_MF_WSBLOCK,  2184 , _MF_WSBLOCK,  2040 , 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  2040 , 4) 
            + 4), _MF_WSBLOCK,  2040);
            // Block end = header + 4 + body length, so a header at 100 holding 50 gives 154.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  2040 , 4) 
            + Comp5.Load32bitU(_MF_WSBLOCK,  3192 , 4)), _MF_WSBLOCK,  2040);
            // When 1992 equals 154, the block is already last and no copy is made.
            if(Comp5.Load32bitU(_MF_WSBLOCK,  2040 , 4) 
            != Comp5.Load32bitU(_MF_WSBLOCK,  1992 , 4))
            {
               Buffer.BlockCopy(_MF_WSBLOCK,  2184 , _MF_WSBLOCK,  2040 , 4);
               Buffer.BlockCopy(_MF_WSBLOCK,  1976 , _MF_WSBLOCK,  1984 , 4);
               // The new header offset is the current write offset, so 2184 then points at the
               // copy.
               Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2184 , 4);
               _MF_PERFORM_346_40(ref _MF_LCDATA);
               // Adding 4 copies the header along with the body: 54 bytes in the example.
               Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  3192 , 4) + 4), _MF_WSBLOCK,  3192);
               Alphanumeric.CopyBlock(_MF_WSBLOCK,  1952 , _MF_LITBLOCK,  81 , 4);
               while(Comp5.Load32bitU(_MF_WSBLOCK,  1952 , 4) 
               != Comp5.Load32bitU(_MF_WSBLOCK,  3192 , 4))
               {
                  Buffer.BlockCopy(_MF_WSBLOCK,  2040 , _MF_WSBLOCK,  1984 , 4);
                  Buffer.BlockCopy(_MF_WSBLOCK,  3192 , _MF_WSBLOCK,  1988 , 4);
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4) - 
Comp5.Load32bitU(_MF_WSBLOCK,  1952 , 4)), _MF_WSBLOCK,  1988);
                  // Chunks are capped at 4096, the size of the read target.
                  if(4096 < Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4))
                  {
                     Comp5.Store32bit(4096, _MF_WSBLOCK,  1988);
                  }
                  _MF_PERFORM_346_88(ref _MF_LCDATA);
                  Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  1984 , 4);
                  HeapAPI.CBL_WRITE_VFILE((ushort)Comp5.Load32bitU(_MF_WSBLOCK,  2148 , 2), 
Comp5.Load32bitU(_MF_WSBLOCK,  1984 , 4), Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4), new Reference(_MF_LCDATA.asu, _MF_LCDATA.asv, 4096, -1744830464));
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  1992 , 4) 
                  + Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4)), _MF_WSBLOCK,  1992);
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  2040 , 4) 
                  + Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4)), _MF_WSBLOCK,  2040);
                  Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  1952 , 4) 
                  + Comp5.Load32bitU(_MF_WSBLOCK,  1988 , 4)), _MF_WSBLOCK,  1952);
               }
            }
            // After a copy, 1992 is already past the copied body, so the rewritten header covers
            // the old body plus the new records.
            Buffer.BlockCopy(_MF_WSBLOCK,  2184 , _MF_WSBLOCK,  2044 , 4);
            Buffer.BlockCopy(_MF_WSBLOCK,  2184 , _MF_WSBLOCK,  2040 , 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK,  2040 , 4) 
            + 4), _MF_WSBLOCK,  2040);
            _MF_PERFORM_346_89(ref _MF_LCDATA);
         }
      }
      /// <summary>
      /// Same setup as _MF_PERFORM_346_8, then three cases. When dk() is false it starts a block
      /// with _39 and _41. When dk() holds and 2184 is non-zero it appends through
      /// _MF_PERFORM_346_42. Otherwise it sets 2190, records 1992 in 2184, and writes a chunked
      /// block with _40 and _43.
      /// </summary>
      [SpecialName]
      private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Reference reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK,  3220 , 8), 0, this);
            _MF_LCDATA.asu = reference.Bytes;
            _MF_LCDATA.asv = reference.Index;
            Array.Copy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
            Comp5.Store16bit((short)_MF_WSBLOCK[ 2157 ], _MF_WSBLOCK,  2150);
            _MF_PERFORM_346_28(ref _MF_LCDATA);
            _MF_PERFORM_346_23(ref _MF_LCDATA);
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            if(!dk())
            {
               Alphanumeric.CopyBlock(_MF_WSBLOCK,  2172 , _MF_LITBLOCK,  81 , 4);
               Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2184 , 4);
               _MF_PERFORM_346_39(ref _MF_LCDATA);
               _MF_PERFORM_346_41(ref _MF_LCDATA);
            }
            else if(Comp5.Load32bitU(_MF_WSBLOCK,  2184 , 4) != 0)
            {
               _MF_PERFORM_346_42(ref _MF_LCDATA);
            }
            else
            {
               _MF_WSBLOCK[ 2190 ] = 1;
               Buffer.BlockCopy(_MF_WSBLOCK,  1992 , _MF_WSBLOCK,  2184 , 4);
               _MF_PERFORM_346_40(ref _MF_LCDATA);
               _MF_PERFORM_346_43(ref _MF_LCDATA);
            }
            // The state goes back to the 3220 buffer on all three paths.
            Array.Copy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
         }
      }
      #endregion Paragraph Function-Handler
      #endregion Section MAIN-SECTION
   }
}
