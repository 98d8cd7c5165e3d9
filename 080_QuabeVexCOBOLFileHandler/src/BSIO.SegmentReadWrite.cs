/*
 * Maps positions onto a table of sized entries and turns requests into calls on the byte-stream
 * and heap file routines, all through one shared working block (_MF_WSBLOCK) addressed by fixed
 * byte offsets. Three entry routines, _11, _14 and _17, each wrapped by _13x methods that return
 * true, copy the caller's ce, ch, cj and cl fields into that block. They then dispatch on a 16-bit
 * selector at 288 and, under a test on 10592, may fill a parameter table and run _119. The entries
 * sit in a table of 12-byte slots at 6328, scanned with the index at 200. Every step shares a
 * 4-byte status at 11936, compared against literals, and later steps run only while it holds the
 * literal-0 value.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class BSIO : IObjectControl
    {

        /// <summary>
        /// Writes through ByteStreamAPI.CBL_WRITE_FILE using the 4-byte field at 292, the 8-byte
        /// field at 240, the 4-byte field at 280, the flag byte at 302 (cleared first) and the
        /// buffer whose address is held at 248, so callers must set 248 beforehand. The int result
        /// is split big-endian into status bytes 11936..11939, the status every routine here
        /// compares against literals.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_79(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            lk[302 ]=0;
            int result=ByteStreamAPI.CBL_WRITE_FILE(new Reference(lk, 292,4,168345603),new Reference(lk, 240,8,169000967),new Reference(lk, 280,4,168345603),ref lk[302 ],Reference.GetReference((long)Comp5.Load64bitU(lk, 248, 8), 0, this));
            lk[11936 ]=(byte)(result >> 24);
            lk[11937 ]=(byte)(result >> 16);
            lk[11938 ]=(byte)(result >> 8);
            lk[11939 ]=(byte)result;
        }

        /// <summary>
        /// Runs _43 with byte 304 set to 1 and, only if the status keeps the literal-0 value,
        /// builds a record at 1680 and writes it with _79. Because _79 takes its buffer from the
        /// pointer at 248, the caller's pointer is parked at 256 and put back afterwards; without
        /// the restore, later steps would use 1680 instead of the caller's buffer.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_78(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            lk[304 ]=1;
            _MF_PERFORM_346_43(ref _MF_LCDATA);
            if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)==0)
            {
                // Keeps the last three digits of the counter at 6312: 1234 gives 234, stored as
                // three display digits at 9406.
                Display.Store32bitUU((uint)((int)Comp5.Load32bitU(lk, 6312, 4)%1000),lk,9406,3);
                Array.Copy(lk,5784,lk,9419,260);
                // The 287 bytes from 9392 end exactly where the 260 bytes copied to 9419 end, so
                // this moves the digits and that copied text together into the area at 1680, with
                // 4096 passed as the target length.
                Alphanumeric.MoveAlphaToAlpha(lk, 9392, lk, 1680, 287, 4096);
                // The position and length for this write come from the literals at 8 and 16, not
                // from the caller's request.
                Alphanumeric.CopyBlock(lk, 240, _MF_LITBLOCK, 8, 8);
                Alphanumeric.CopyBlock(lk, 280, _MF_LITBLOCK, 16, 4);
                Comp5.Store64bit((long)Comp5.Load64bitU(lk, 248, 8), lk, 256);
                Comp5.Store64bit(Reference.GetPointer64(lk, 1680, 0, this), lk, 248);
                _MF_PERFORM_346_79(ref _MF_LCDATA);
                Comp5.Store64bit((long)Comp5.Load64bitU(lk, 256, 8), lk, 248);
            }
        }

        /// <summary>
        /// Walks index 200 from the value at 6312 up to its original value, saved at 204, and
        /// advances 6312 alongside. Example: 200=5 and 6312=3 runs indexes 3, 4 and 5, leaving 6312
        /// at 6 and 200 back at 5. If 6312 already exceeds 204, the body never runs. Any status
        /// other than the literal-0 value ends the walk early, and _68 runs only if the whole walk
        /// kept that value.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_69(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Alphanumeric.CopyBlock(lk, 11936, _MF_LITBLOCK, 0, 4);
            Array.Copy(lk,200,lk,204,4);
            Array.Copy(lk,6312,lk,200,4);
            while(true)
            {
                if(Comp5.Load32bitU(lk, 200, 4)>Comp5.Load32bitU(lk, 204, 4))
                {
                    break;
                }
                
                // When byte 1621 is 3, _43 runs first with 304 cleared, and _78 follows only if
                // _43 leaves the status held at literal 20, which is reset to literal 0 first; for
                // any other value of 1621, _78 runs directly.
                if( lk[1621 ]==3)
                {
                    lk[304 ]=0;
                    _MF_PERFORM_346_43(ref _MF_LCDATA);
                    if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 20, 4)==0)
                    {
                        Alphanumeric.CopyBlock(lk, 11936, _MF_LITBLOCK, 0, 4);
                        _MF_PERFORM_346_78(ref _MF_LCDATA);
                    }
                }
                else
                {
                    _MF_PERFORM_346_78(ref _MF_LCDATA);
                }
                if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)!=0)
                {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(lk, 200, 4)+1,lk,200);
                Comp5.Store32bit((int)Comp5.Load32bitU(lk, 6312, 4)+1,lk,6312);
            }
            Array.Copy(lk,204,lk,200,4);
            if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)==0)
            {
                _MF_PERFORM_346_68(ref _MF_LCDATA);
            }
            
        }

        /// <summary>
        /// Runs _57, then dispatches on the big-endian 16-bit number in bytes 288-289, the first
        /// two of the 4 bytes copied from ce: 0 runs _68 and 2 runs _70. Any value other than 0, 1
        /// or 2 does nothing further.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_57(ref _MF_LCDATA);

            switch((ushort)(((uint)lk[288 ] << 8) + lk[289 ]))
            {
                case 0:
                _MF_PERFORM_346_68(ref _MF_LCDATA);
                break;
                case 1:
                // _64 finds the entry holding the position in 224, and _69 processes it. If _81
                // cut the length at 268 below the request saved at 276, the request runs into the
                // next entry, so _66 moves there and _69 runs a second time for the rest.
                _MF_PERFORM_346_64(ref _MF_LCDATA);
                
                if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)==0)
                {
                    _MF_PERFORM_346_69(ref _MF_LCDATA);
                    if(Comp5.Load32bitU(lk, 276, 4)!=Comp5.Load32bitU(lk, 268, 4))
                    {
                        _MF_PERFORM_346_66(ref _MF_LCDATA);
                        _MF_PERFORM_346_69(ref _MF_LCDATA);
                    }
                }
                
                break;
                case 2:
                _MF_PERFORM_346_70(ref _MF_LCDATA);
                break;
            }
        }

        /// <summary>
        /// Runs _1 first while the 4-byte value at 10536 is zero. It then copies ce (4 bytes), ch
        /// (8) and cj (4) into 288, 224 and 268, stores the address of cl at 248 and runs _18. _19
        /// runs only when the unsigned value at 10592 is 0 or 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            if(0==Comp5.Load32bitU(lk, 10536, 4))
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            Array.Copy(_MF_LCDATA.ce, _MF_LCDATA.cf, lk, 288, 4);
            Array.Copy(_MF_LCDATA.ch, _MF_LCDATA.ci, lk, 224, 8);
            Array.Copy(_MF_LCDATA.cj, _MF_LCDATA.ck, lk, 268, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.cl, _MF_LCDATA.cm, 0, this), lk, 248);
            _MF_PERFORM_346_18(ref _MF_LCDATA);
            if(1>=Comp5.Load32bitU(lk, 10592, 4))
            {
                _MF_PERFORM_346_19(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Runs _17 and always returns true. _135 through _138 have the same shape: _135 and _136
        /// run _14, while _137 and _138 run _11.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_134(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_17(ref _MF_LCDATA);
            return true;
        }

        [SpecialName]
        private bool _MF_PERFORM_346_135(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_14(ref _MF_LCDATA);
            return true;
        }

        /// <summary>
        /// Fills a three-entry table, with code 107 at 11208 and count 3 at 11200, then runs _119.
        /// Entry i holds a 4-byte kind at 11780+4i, an 8-byte address at 11840+8i and a 4-byte
        /// length at 11724+4i. The entries point at ce (4 bytes), ch (8) and the status at 11936
        /// (4), matching the sizes _14 copies.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store32bit(107,lk,11208);
            Comp5.Store32bit(3,lk,11200);
            Comp5.Store32bit(4,lk,11780);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ce, _MF_LCDATA.cf, 0, this),lk, 11840);
            Comp5.Store32bit(4,lk,11724);
            Comp5.Store32bit(3,lk,(11780+4));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ch, _MF_LCDATA.ci, 0, this),lk, (11840+8));
            Comp5.Store32bit(8,lk,(11724+4));
            Comp5.Store32bit(7,lk,(11780+8));
            Comp5.Store64bit(Reference.GetPointer64(lk, 11936, 0, this),lk, (11840+16));
            Comp5.Store32bit(4,lk,(11724+8));
            _MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        /// <summary>
        /// Case 2 of _15 takes the 8-byte value at 1640 as the resulting position.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_62(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Array.Copy(lk,1640,lk,224,8);          
        }

        /// <summary>
        /// Dispatches on bytes 288-289 like _18. Case 1 turns a position inside the current entry,
        /// numbered 6312-1 from 0, into a running position. It starts from the literal at 8 and
        /// adds the 8-byte sizes of all earlier entries in the table at 6328.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_57(ref _MF_LCDATA);

            switch((ushort)(((uint)lk[288 ] << 8) + lk[289 ]))
            {
                case 0:
                _MF_PERFORM_346_61(ref _MF_LCDATA);
                break;
                case 1:
                Comp5.Store32bit(1,lk,200);
                Alphanumeric.CopyBlock(lk, 232, _MF_LITBLOCK, 8, 8);

                // Trace with 6312=3: index 200 takes the values 1 and 2, adding the sizes of
                // entries 0 and 1, and stops at 3. The decrement then leaves 200=2, so entry 2's
                // 4-byte field at 6336+2*12 goes to 292. With 6312 at 0 or 1, nothing is added and
                // 200 ends at 0.
                while(true)
                {
                    if(Comp5.Load32bitU(lk, 200, 4)>=Comp5.Load32bitU(lk, 6312, 4))
                    {
                        break;
                    }
                    
                    Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 232, 8)+Comp5.Load64bitU(lk, 6328+((int)(Comp5.Load32bitU(lk, 200, 4)-1))*12, 8)),lk,232);
                    Comp5.Store32bit((int)Comp5.Load32bitU(lk, 200, 4)+1,lk,200);
                }
                
                Comp5.Store32bit((int)Comp5.Load32bitU(lk, 200, 4)-1,lk,200);
                Array.Copy(lk,6336+((int)((Comp5.Load32bitU(lk, 200, 4))+1-1))*12,lk,292,4);
                _MF_PERFORM_346_61(ref _MF_LCDATA);
                // For entries after the first, offsets inside an entry start 256 bytes in, as _81
                // and _66 also show, so 256 is taken off before the summed sizes are added.
                if(0!=Comp5.Load32bitU(lk, 200, 4))
                {
                    Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 224, 8)-256),lk,224);
                }
                
                Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 224, 8)+Comp5.Load64bitU(lk, 232, 8)),lk,224);
                break;
                case 2:
                _MF_PERFORM_346_62(ref _MF_LCDATA);
                break;
            }
        }

        /// <summary>
        /// Runs _1 first while 10536 is zero, copies only ce and ch, and runs _15. It then writes
        /// the 8-byte result in 224 back into the caller's ch. _16 runs afterwards under the same
        /// 10592 test as the other entry routines.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            if(0==Comp5.Load32bitU(lk, 10536, 4))
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            Array.Copy(_MF_LCDATA.ce, _MF_LCDATA.cf, lk, 288, 4);
            Array.Copy(_MF_LCDATA.ch, _MF_LCDATA.ci, lk, 224, 8);
            _MF_PERFORM_346_15(ref _MF_LCDATA);
            Array.Copy(lk,224,_MF_LCDATA.ch, _MF_LCDATA.ci, 8);
            if(1>=Comp5.Load32bitU(lk, 10592, 4))
            {
                _MF_PERFORM_346_16(ref _MF_LCDATA);
            }
        }

        [SpecialName]
        private bool _MF_PERFORM_346_136(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_14(ref _MF_LCDATA);
            return true;
        }

        [SpecialName]
        private bool _MF_PERFORM_346_137(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_11(ref _MF_LCDATA);
            return true;
        }

        /// <summary>
        /// Builds a four-entry table for _119, with count 4 at 11200: ce (4 bytes), ch (8), cj (4)
        /// and the status at 11936 (4). It does not set the code at 11208, so callers such as _13
        /// store that code first.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_122(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store32bit(4,lk,11200);
            Comp5.Store32bit(4,lk,11780);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ce, _MF_LCDATA.cf, 0, this),lk, 11840);
            Comp5.Store32bit(4,lk,11724);
            Comp5.Store32bit(3,lk,(11780+4));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ch, _MF_LCDATA.ci, 0, this),lk, (11840+8));
            Comp5.Store32bit(8,lk,(11724+4));
            Comp5.Store32bit(3,lk,(11780+8));
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.cj, _MF_LCDATA.ck, 0, this),lk, (11840+16));
            Comp5.Store32bit(4,lk,(11724+8));
            Comp5.Store32bit(7,lk,(11780+12));
            Comp5.Store64bit(Reference.GetPointer64(lk, 11936, 0, this),lk, (11840+24));
            Comp5.Store32bit(4,lk,(11724+12));
            _MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        /// <summary>
        /// Stores code 106 at 11208, then builds and passes the four-entry table of _122.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store32bit(106,lk,11208);
            _MF_PERFORM_346_122(ref _MF_LCDATA);
        }

        /// <summary>
        /// Called by _64 once 232 holds the end of entry 200, which lies past the position in 224;
        /// the difference is the number of bytes left in that entry. If fewer bytes are left than
        /// the length at 268, the length is cut to them, and on the entry numbered in 6316 the
        /// status becomes the literal at 24. 224 is then rebuilt as the offset inside the entry.
        /// Example: entry 1 of size 2000 with 700 bytes left and length 1000 makes 268=700 and
        /// 224=2000-700+256=1556.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_81(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 232, 8)-Comp5.Load64bitU(lk, 224, 8)),lk,232);
            if(Comp5.Load64bitU(lk, 232, 8)<(ulong)(long)Comp5.Load32bitU(lk, 268, 4))
            {
                if(Comp5.Load32bitU(lk, 200, 4)==Comp5.Load32bitU(lk, 6316, 4))
                {
                    Alphanumeric.CopyBlock(lk, 11936, _MF_LITBLOCK, 24, 4);
                }
                
                Comp5.Store64bitS((long)Comp5.Load64bitU(lk, 232, 8),lk,268,4);
            }
            
            Array.Copy(lk,6328+((int)((Comp5.Load32bitU(lk, 200, 4))+1-1))*12,lk,224,8);
            Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 224, 8)-Comp5.Load64bitU(lk, 232, 8)),lk,224);
            if(0!=Comp5.Load32bitU(lk, 200, 4))
            {
                Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 224, 8)+256),lk,224);
            }
            
            // Loads the chosen entry's 4-byte field into 292, the field that _79 passes first to
            // CBL_WRITE_FILE.
            Array.Copy(lk,6336+((int)((Comp5.Load32bitU(lk, 200, 4))+1-1))*12,lk,292,4);
        }

        /// <summary>
        /// Finds the entry holding the position in 224. It saves the requested length at 276 so
        /// callers can tell later whether _81 shortened it. Index 200 and the running end 232 start
        /// from literals, and each pass adds entry 200's size before testing, so the first entry
        /// whose end exceeds 224 is chosen. Reaching the index in 6316 without a match sets the
        /// status to the literal at 24 and stops.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_64(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Array.Copy(lk,268,lk,276,4);
            Alphanumeric.CopyBlock(lk, 200, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(lk, 232, _MF_LITBLOCK, 8, 8);
            Alphanumeric.CopyBlock(lk, 11936, _MF_LITBLOCK, 0, 4);
            while(true)
            {
                Comp5.Store64bit((long)(Comp5.Load64bitU(lk, 232, 8)+Comp5.Load64bitU(lk, 6328+((int)(((Comp5.Load32bitU(lk, 200, 4)+1)-1)))*12, 8)),lk,232);
                if(Comp5.Load64bitU(lk, 232, 8)>Comp5.Load64bitU(lk, 224, 8))
                {
                    _MF_PERFORM_346_81(ref _MF_LCDATA);
                    break;
                }
                
                if(Comp5.Load32bitU(lk, 200, 4)==Comp5.Load32bitU(lk, 6316, 4))
                {
                    Alphanumeric.CopyBlock(lk, 11936, _MF_LITBLOCK, 24, 4);
                    break;
                }
                
                Comp5.Store32bit((int)Comp5.Load32bitU(lk, 200, 4)+1,lk,200);
            }
        }

        /// <summary>
        /// Moves to the next entry for the part of a request that did not fit. It loads that
        /// entry's field into 292, advances the buffer address at 248 by the shortened length and
        /// sets 268 to what is still owed. Offset 256 in the new entry becomes the start. Example:
        /// a request of 1000 cut to 700 continues with 300 bytes, taken 700 bytes further into the
        /// buffer.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_66(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store32bit((int)Comp5.Load32bitU(lk, 200, 4)+1,lk,200);
            Array.Copy(lk,6336+((int)((Comp5.Load32bitU(lk, 200, 4))+1-1))*12,lk,292,4);
            // The pointer step and the next line both read the shortened length at 268, so the
            // pointer must move before 268 is overwritten.
            Reference.ChangePointer64Address(lk,248,(int)Comp5.Load32bitU(lk, 268, 4),0,this);
            Comp5.Store32bit((int)(Comp5.Load32bitU(lk, 276, 4)-Comp5.Load32bitU(lk, 268, 4)),lk,268);
            Comp5.Store64bit(256,lk,224);          
        }

        /// <summary>
        /// Uses the same index walk as _69, with 200 running from 6312 up to its saved value and
        /// 6312 advanced in step. Here each step is only _43 with byte 304 cleared. _63 runs only
        /// if every step kept the literal-0 status.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_65(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Alphanumeric.CopyBlock(lk, 11936, _MF_LITBLOCK, 0, 4);
            Array.Copy(lk,200,lk,204,4);
            Array.Copy(lk,6312,lk,200,4);
            while(true)
            {
                if(Comp5.Load32bitU(lk, 200, 4)>Comp5.Load32bitU(lk, 204, 4))
                {
                    break;
                }
                
                lk[304 ]=0;
                _MF_PERFORM_346_43(ref _MF_LCDATA);
                if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)!=0)
                {
                    break;
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(lk, 200, 4)+1,lk,200);
                Comp5.Store32bit((int)Comp5.Load32bitU(lk, 6312, 4)+1,lk,6312);
            }
            Array.Copy(lk,204,lk,200,4);
            if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)==0)
            {
                _MF_PERFORM_346_63(ref _MF_LCDATA);
            }
            
        }

        /// <summary>
        /// Dispatches on bytes 288-289: 0 runs _63, and 2 reads directly with _67. Case 1 finds the
        /// entry with _64, then runs _65 once, or twice with _66 between them when the request runs
        /// into the next entry.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_57(ref _MF_LCDATA);

            switch((ushort)(((uint)lk[288 ] << 8) + lk[289 ]))
            {
                case 0:
                _MF_PERFORM_346_63(ref _MF_LCDATA);
                break;
                case 1:
                _MF_PERFORM_346_64(ref _MF_LCDATA);
                
                if( Alphanumeric.CompareAlphaToAlpha(lk, 11936, _MF_LITBLOCK, 0, 4)==0)
                {
                    _MF_PERFORM_346_65(ref _MF_LCDATA);
                    if(Comp5.Load32bitU(lk, 276, 4)!=Comp5.Load32bitU(lk, 268, 4))
                    {
                        _MF_PERFORM_346_66(ref _MF_LCDATA);
                        _MF_PERFORM_346_65(ref _MF_LCDATA);
                    }
                }
                
                break;
                case 2:
                _MF_PERFORM_346_67(ref _MF_LCDATA);
                break;
            }
        }

        /// <summary>
        /// Does the same setup as _17, copying ce, ch, cj and the address of cl, and dispatches
        /// through _12. Afterwards _13 runs when the value at 10592 is 0 or 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            if(0==Comp5.Load32bitU(lk, 10536, 4))
            {
                _MF_PERFORM_346_1(ref _MF_LCDATA);
            }
            Array.Copy(_MF_LCDATA.ce, _MF_LCDATA.cf, lk, 288, 4);
            Array.Copy(_MF_LCDATA.ch, _MF_LCDATA.ci, lk, 224, 8);
            Array.Copy(_MF_LCDATA.cj, _MF_LCDATA.ck, lk, 268, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.cl, _MF_LCDATA.cm, 0, this), lk, 248);
            _MF_PERFORM_346_12(ref _MF_LCDATA);
            if(1>=Comp5.Load32bitU(lk, 10592, 4))
            {
                _MF_PERFORM_346_13(ref _MF_LCDATA);
            }
        }
        
        [SpecialName]
        private bool _MF_PERFORM_346_138(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            _MF_PERFORM_346_11(ref _MF_LCDATA);
            return true;
        }
        
        /// <summary>
        /// Builds a two-entry table for _119, with count 2 at 11200: ce (4 bytes, kind 4) and the
        /// status at 11936 (4 bytes, kind 7). _10 stores code 105 at 11208 before calling it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_121(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store32bit(2,lk,11200);
            Comp5.Store32bit(4,lk,11780);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ce, _MF_LCDATA.cf, 0, this),lk, 11840);
            Comp5.Store32bit(4,lk,11724);
            Comp5.Store32bit(7,lk,(11780+4));
            Comp5.Store64bit(Reference.GetPointer64(lk, 11936, 0, this),lk, (11840+8));
            Comp5.Store32bit(4,lk,(11724+4));
            _MF_PERFORM_346_119(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store32bit(105,lk,11208);
            _MF_PERFORM_346_121(ref _MF_LCDATA);
        }

        /// <summary>
        /// Reads through HeapAPI.CBL_READ_VFILE, passing the 2-byte value at 1652, the position and
        /// length copied to 1624 and 1628, and the buffer whose address is at 248. The 8-byte
        /// position in 224 is narrowed into the 4-byte field the call reads. The result is stored
        /// big-endian in the status bytes, as in _79.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_67(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] lk=_MF_WSBLOCK;
            Comp5.Store64bitS((long)Comp5.Load64bitU(lk, 224, 8),lk,1624,4);
            Array.Copy(lk,268,lk,1628,4);
            int result=HeapAPI.CBL_READ_VFILE((ushort)Comp5.Load32bitU(lk, 1652, 2), Comp5.Load32bitU(lk, 1624, 4), Comp5.Load32bitU(lk, 1628, 4), Reference.GetReference((long)Comp5.Load64bitU(lk, 248, 8), 0, this));
            lk[11936 ]=(byte)(result >> 24);
            lk[11937 ]=(byte)(result >> 16);
            lk[11938 ]=(byte)(result >> 8);
            lk[11939 ]=(byte)result;
        }

    }
}
