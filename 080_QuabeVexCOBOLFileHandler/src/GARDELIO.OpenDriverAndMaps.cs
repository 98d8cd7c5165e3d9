/*
 * Performs part of GARDELIO's open-time work over one shared working-storage byte array: running
 * requests and checking their status, mapping reply codes, sizing a buffer area, and loading map
 * entries. Every method reads and writes integers and flags at fixed offsets of _MF_WSBLOCK, and
 * takes the _MF_LCTYPE_3 struct by ref so that the array and offset pairs for linked buffers reach
 * each callee. A value one method stores is often another method's input, for example at 65020,
 * 65024, 64900, 65092, 64832 and 35296. _MF_PERFORM_802794_139 drives a request and then a chain
 * of follow-ups, and each follow-up is gated on the first byte at 35296 still being 48.
 * _MF_PERFORM_802794_138 builds a size in 64832 and lays out map slots, while _590 and _664 decode
 * entries into 40400–40409 for _594, and _240 with _977 records a matched index.
 */
using System;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Copies the four bytes at 65020 into 35476, sets call type 1 at 35504, then performs the
        /// request (_587) and its status check (_127) in that order. When the flag byte at 65078 is
        /// nonzero, a second request and check pair runs (_588, then _230). That pair is primed
        /// from 65056 into 40252 instead of 35476, so the two requests read different slots. Byte
        /// 65020 is also where _MF_PERFORM_802794_138 stores its running total, so the value copied
        /// here depends on what that method last stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_141(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            // Local alias of the instance array; every offset below indexes into it, and a write
            // through it changes the instance data.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 013300     move savefsr to FSR-STATUS
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65020, _MF_WSBLOCK, 35476, 4);

            // 013400     MOVE 1                  to LS-FSR-CALL-TYPE
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 35504);

            // 013500     perform PROCESS-REQUEST 
            _MF_PERFORM_802794_587(ref _MF_LCDATA);

            // 013600     perform CHECK-STATUS    
            _MF_PERFORM_802794_127(ref _MF_LCDATA);

            // 013700     if SKIP-SEQ = true
            if (_MF_WSBLOCK[65078] != 0)
            {
                // 013900     move SEQ-FSR to FSR-STATUS
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65056, _MF_WSBLOCK, 40252, 4);

                // 014000     perform PROCESS-REQUEST
                _MF_PERFORM_802794_588(ref _MF_LCDATA);

                // 014100     perform CHECK-STATUS
                _MF_PERFORM_802794_230(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Builds a size in the 32-bit accumulator at 64832, starting from 809 plus the value at
        /// 64868. Snapshots of the total are copied to 65036, 65028, 65032, 65088 and finally 65020
        /// as it grows. It adds fixed 1024-byte blocks and an optional 256. When the bytes at
        /// 64981, 64544 and 64971 allow it, it adds the value at 64800 and sets byte 65077, which
        /// _139 requires before performing _145. It also adds MAX-MAP × (value at 64784 + 40) for
        /// map slots, then performs _162, _164 and, on reply byte 48, _165 and _166.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_138(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 024701     move   809                  to LS-FSR-CALL-ID
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(809, _MF_WSBLOCK, 64832);

            // 024801     add    ACTUAL-ID-LEN        to LS-FSR-CALL-ID
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64868, 4)), _MF_WSBLOCK, 64832);

            // 025001     perform INIT-INPUT-BUFFER
            _MF_PERFORM_802794_160(ref _MF_LCDATA);

            // 025101     move  VSAM-RECLEN       to INPUT-REC-SIZE
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64832, _MF_WSBLOCK, 65036, 4);

            // 025201     if FCD-EXT40-ISAM > 0 
            if (_MF_WSBLOCK[64970] != 0)
            {
                // 025301     add 256               to INPUT-REC-SIZE
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + 256), _MF_WSBLOCK, 64832);
            }

            // 025601     move VSAM-CI            to INPUT-CI-SIZE
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64832, _MF_WSBLOCK, 65028, 4);

            // 025701     add 1024                to LS-FSR-CALL-ID
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + 1024), _MF_WSBLOCK, 64832);

            // 025801     move VSAM-CI            to INPUT-VPB-SIZE   
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64832, _MF_WSBLOCK, 65032, 4);

            // 026101     if COMPRESSED-VPC = false
            if (_MF_WSBLOCK[64981] == 0)
            {
                // 026601     add 1024                to LS-FSR-CALL-ID
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + 1024), _MF_WSBLOCK, 64832);
            }
            else
            {
                // 026701  if  FCD-EXT40 ne 0 and
                //  FCD-LF0 ne 1 and VSAM-CI <= 16384
                if (_MF_WSBLOCK[64544] != 0 && _MF_WSBLOCK[64971] != 1 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64800, 4) <= 16384)
                {
                    // 026801        move true             to COMP-IDX
                    _MF_WSBLOCK[65077] = 1;

                    // 027001     add  VSAM-CI-VPB-SIZE   to LS-FSR-CALL-ID
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64800, 4)), _MF_WSBLOCK, 64832);
                }
            }

            // 027101     perform INIT-INPUT-BUFFER
            _MF_PERFORM_802794_160(ref _MF_LCDATA);

            // 027101     move  VSAM-CI            to INPUT-VPB-SIZE      
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64832, _MF_WSBLOCK, 65088, 4);

            // 027201     add 1024                to LS-FSR-CALL-ID       
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + 1024), _MF_WSBLOCK, 64832);

            // 020700     move  FCD-FREESPACE-COMPANDREC to MAX-MAP
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_WSBLOCK[37453], _MF_WSBLOCK, 65092);

            // 020800     if MAX-MAP = 0
            uint _MF_TMP_4261 = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65092, 4);
            // MAX-MAP is loaded from the single byte at 37453, so it lies in 0..255. A zero
            // becomes the default 32, and 1..3 are raised to 4. Example: a byte of 2 gives MAX-MAP
            // 4, and with 20 at 64784 the slot area added below is (20 + 40) × 4 = 240 bytes.
            if (_MF_TMP_4261 == 0)
            {
                // 020900        move 32               to MAX-MAP                  
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(32, _MF_WSBLOCK, 65092);
            }
            // 021000     else if MAX-MAP < 4     
            else if (_MF_TMP_4261 < 4)
            {
                // 021200        move 4                to MAX-MAP              
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK, 65092);
            }
            // 021300     else if MAX-MAP > 255   
            else if (_MF_TMP_4261 > 255)
            {
                // 021500        move 255              to MAX-MAP              
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(255, _MF_WSBLOCK, 65092);
            }

            // 021600     move  VSAM-MAXKEY       to INPUT-MAXKEY
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64784, _MF_WSBLOCK, 35464, 4);

            // 021700     add   40                to INPUT-MAXKEY
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35464, 4) + 40), _MF_WSBLOCK, 35464);

            // 021800     multiply MAX-MAP        by INPUT-MAXKEY     
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35464, 4) * global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65092, 4)), _MF_WSBLOCK, 35464);

            // 021900     add   INPUT-MAXKEY      to LS-FSR-CALL-ID
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35464, 4)), _MF_WSBLOCK, 64832);

            // Byte 64971 is the same byte tested against 1 in the compressed branch above. When it
            // is 1, _161 is skipped whatever the other tests say. Otherwise _161 runs if byte
            // 65074 is zero or the mode byte at 37085 is 2 or 3.
            if (_MF_WSBLOCK[64971] != 1)
            {
                // 032401     if COMPRESSED-VPC = true or INPUT-OPEN-MODE = 2 or INPUT-OPEN-MODE = 3
                if (_MF_WSBLOCK[65074] == 0 || _MF_WSBLOCK[37085] == 2 || _MF_WSBLOCK[37085] == 3)
                {
                    // Runs before the third _160 buffer init and before the total is copied to
                    // 65020, so whatever it does happens ahead of the map address computation.
                    _MF_PERFORM_802794_161(ref _MF_LCDATA);
                }
            }

            // 022101     perform INIT-INPUT-BUFFER
            _MF_PERFORM_802794_160(ref _MF_LCDATA);

            // 022102     move INPUT-VPB-ADDR     to INPUT-MAP-ADDR   
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64832, _MF_WSBLOCK, 65020, 4);

            // 022300     perform COMPUTE-MAPS    
            _MF_PERFORM_802794_162(ref _MF_LCDATA);

            // 022400     add   INPUT-MAPS        to LS-FSR-CALL-ID
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64832, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65064, 4)), _MF_WSBLOCK, 64832);

            // Performed after the map bytes from 65064 are added, so it sees the final total at
            // 64832. The 64-bit constant stored next at 64752 equals 2^56 − 1, which sets every
            // bit of the low seven bytes.
            _MF_PERFORM_802794_163(ref _MF_LCDATA);

            // 020000     move 72057594037927935   to VSAM-OPTIONS 
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(72057594037927935L, _MF_WSBLOCK, 64752);

            // 032300     perform INSERT-OPTION    
            _MF_PERFORM_802794_164(ref _MF_LCDATA);

            // 030800     if FS-REPLY     =  KEY-MISMATCH
            if (_MF_WSBLOCK[35296] == 48)
            {
                // _165 and the map builder _166 both run only when _164 left the first byte at
                // 35296 at 48, and _165 always runs first.
                _MF_PERFORM_802794_165(ref _MF_LCDATA);

                // 031101        perform INSERT-OPTION                     
                _MF_PERFORM_802794_166(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Points the linked file buffer at the apx array, with its offset starting at apy and
        /// moved forward by the 32-bit value at 65036. It then builds a 64-bit value at 35320 and
        /// performs _153.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_146(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 35396 is the length that _MF_PERFORM_802794_145 uses for its block copy, so this
            // fixes that copy at 256 bytes until something rewrites the field.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(256, _MF_WSBLOCK, 35396);
            _MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apx;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apy;
            // The array and base offset are replaced first, and only then is the offset advanced.
            // Example: apy 0 and 512 at 65036 make the view start at apx[512].
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA._MF_LNKO_FILEBUFFER + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65036, 4);
            // The eight bytes from 64744 are copied into 35320 first, so the add below updates the
            // copy and leaves 64744 unchanged.
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64744, _MF_WSBLOCK, 35320, 8);
            // The 32-bit value at 64952 is added as unsigned and the sum is stored back as 64
            // bits. Example: 1000 at 64744 and 24 at 64952 leave 1024 at 35320.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4), _MF_WSBLOCK, 35320);
            // _153 runs last, so it sees both the new buffer view in _MF_LCDATA and the updated
            // 35320.
            _MF_PERFORM_802794_153(ref _MF_LCDATA);
        }

        /// <summary>
        /// Loads 35320 from the eight bytes at 64728 and sets the reply through _545. Only when the
        /// first reply byte at 35296 is 48 does it perform _523 and copy a block from art into aqr
        /// at aqs. The copy starts at aru plus the value at 64952, and its length is the value at
        /// 35396.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_145(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 015101     move FSR-FILENUM        to XLATE-FN
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64728, _MF_WSBLOCK, 35320, 8);

            // 015501     perform GET-FS-REPLY
            _MF_PERFORM_802794_545(ref _MF_LCDATA);

            // 015601     if RET-KEY
            if (_MF_WSBLOCK[35296] == 48)
            {
                // The copy below reads art, aru, 64952 and 35396 only after _523 has returned.
                _MF_PERFORM_802794_523(ref _MF_LCDATA);
                // The +1−1 turns a one-based position into a zero-based index. Example: aru 100
                // and 8 at 64952 start the copy at art[108], and 256 at 35396 fills aqr[aqs]
                // through aqr[aqs + 255].
                global::System.Buffer.BlockCopy(_MF_LCDATA.art, _MF_LCDATA.aru + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64952, 4) + 1 - 1, _MF_LCDATA.aqr, _MF_LCDATA.aqs, (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4));
            }
        }

        /// <summary>
        /// Carries one request through. It selects key 2 when flag 65078 is set, runs the request
        /// pair in _141, raises the value at 64788 to the value at 35508 when that is larger, and
        /// performs _142. It then takes one of two follow-up chains, depending on whether byte
        /// 37088 is below 128. Each follow-up is gated on the first byte at 35296 being 48, and
        /// every test re-reads it because callees such as _545 rewrite it. The method ends with
        /// _152 on success, a special reply for code 129, and, for mode bytes below 3,
        /// recalculation of 64800.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_139(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 015700     if SKIP-SEQ = true 
            if (_MF_WSBLOCK[65078] != 0)
            {
                // 015900        move 2                to KEYNUM
                _MF_WSBLOCK[64995] = 2;
            }

            // 016100     perform CURRENT-INFO
            _MF_PERFORM_802794_141(ref _MF_LCDATA);

            // 019200     move VSAM-LRECL         to INPUT-MAX-REC
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64520, _MF_WSBLOCK, 64512, 4);

            // 019300     if INPUT-REC-LEN > INPUT-MAX-REC
            if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35508, 4) > global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64788, 4))
            {
                // 019500        move VSAM-LRECL       to INPUT-REC-LEN
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35508, _MF_WSBLOCK, 64788, 4);
            }
 
            // 016500     perform VSAM-OPTIONS     
            _MF_PERFORM_802794_142(ref _MF_LCDATA);

            // 016600     if LS-ECODE = 0
            if (_MF_WSBLOCK[37088] < 128)
            {
                // _143 starts the chain used when byte 37088 is below 128. The else branch uses
                // _149, _150 and _151 instead, so exactly one of the two chains runs per call.
                _MF_PERFORM_802794_143(ref _MF_LCDATA);

                // 016900     if FS-REPLY = key-mismatch
                if (_MF_WSBLOCK[35296] == 48)
                {
                    // 017100        perform POSITION-TO-FS-KEY
                    _MF_PERFORM_802794_144(ref _MF_LCDATA);
                }

                // 017200     if RET-KEY and VSAM-GENERAL and FSR-FILENUM <> 0
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[65078] == 0 && _MF_WSBLOCK[65077] != 0)
                {
                    // 017500 perform RESOLVE-XLATE          
                    _MF_PERFORM_802794_145(ref _MF_LCDATA);
                }

                // 017100     if RET-KEY and 
                //               FCD-OTHERFS-ECODE = 0 and
                //                FCD-NUMPARM <> 0 
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[37035] == 0
                    && global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_WSBLOCK, 37352, 8) != 0)
                {
                    // 017300        perform GET-ELAPSED-TIME
                    _MF_PERFORM_802794_122(ref _MF_LCDATA);
                }

                // 017400     if RET-KEY and EXT40-ISAM
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[64970] != 0)
                {
                    // 017600        perform RESOLVE-R1-AREA
                    _MF_PERFORM_802794_146(ref _MF_LCDATA);
                }

                // 018300     if RET-KEY and INPUT-OPEN-MODE = 3
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[64544] == 3)
                {
                    // Reached only when byte 64544 equals 3. _138 also reads this byte, where any
                    // nonzero value can enable the extra extent from 64800.
                    _MF_PERFORM_802794_123(ref _MF_LCDATA);
                }

                // 018400     if RET-KEY and FCD-NUMPARM <> 0    
                if (_MF_WSBLOCK[35296] == 48
                    && global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 696, 2) != 0)
                {
                    // 018600     if RECORD-LOCKED-RETRY
                    if (_MF_WSBLOCK[37085] == 2)
                    {
                        // 018800     if  FCD-OTHERFS-ECODE = 135 or 
                        //                FCD-OTHERFS-ECODE = 172 or
                        //                 FCD-OTHERFS-ECODE = 136     
                        bool _MF_IF_802794_25 = false;
                        // The three equality tests against the literals at 1093, 2639 and 1210 are
                        // folded into one flag. The first match skips the remaining tests, and any
                        // match sets the reply to the literal at 2989.
                        if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 1093, 2) == 0)
                        {
                            _MF_IF_802794_25 = true;
                        }
                        else
                        {
                            bool _MF_IF_802794_26 = false;
                            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 2639, 2) == 0)
                            {
                                _MF_IF_802794_26 = true;
                            }
                            else
                            {
                                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 1210, 2) == 0)
                                {
                                    _MF_IF_802794_26 = true;
                                }
                            }
                            // The inner flag only feeds the outer one, so together the two flags
                            // form a three-way OR.
                            if (_MF_IF_802794_26)
                            {
                                _MF_IF_802794_25 = true;
                            }
                        }
                        // The literal list is checked before the numeric test below, so a code
                        // that matches the list never reaches the subtraction of 130.
                        if (_MF_IF_802794_25)
                        {
                            // 019000        move 243              to LC-ERROR-INDEX
                            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2989, 2);
                        }
                        // 020300     else if FCD-ERR-DOWN-MVO > 130
                        else if (((int)_MF_WSBLOCK[37076] << 8) + _MF_WSBLOCK[37077] > 130)
                        {
                            // 020500        move FCD-ERR-DOWN-MVO   to LC-MMPC
                            global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)_MF_WSBLOCK[37076] << 8) + _MF_WSBLOCK[37077], _MF_WSBLOCK, 35504);

                            // 020600        subtract 130           from LC-MMPC  
                            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4) - 130), _MF_WSBLOCK, 35504);

                            // 020700        if LC-MMPC = 3 or 4 or 7
                            uint _MF_TMP_5060 = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4);
                            // The two bytes at 37076 are read high byte first. Example: 0x00 0x85
                            // is 133, and 133 − 130 = 3, which is in the set; 0x00 0x87 gives 5
                            // and takes the else branch. Codes of 130 or less never get here.
                            if (_MF_TMP_5060 == 3 ||
                                _MF_TMP_5060 == 4 ||
                                _MF_TMP_5060 == 7)
                            {
                                // 020800        and FCD-ERRESC-LAST-MVC and 1 = 0     
                                if ((_MF_WSBLOCK[37459] & 1) == 0)
                                {
                                    // 020900           move 243              to LC-ERROR-INDEX  
                                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2989, 2);
                                }
                                else
                                {
                                    // 021000     move 245              to LC-ERROR-INDEX 
                                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2991, 2);

                                    // 35504 still holds the reduced code at this point, because
                                    // the copy just above writes only the two bytes at 35296. The
                                    // 3/4/7 test therefore matches again, and byte 37447 is set to
                                    // 12 alongside reply 2991.
                                    if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4) == 3 ||
                                        global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4) == 4 ||
                                        global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4) == 7)
                                    {
                                        _MF_WSBLOCK[37447] = 12;
                                    }
                                }
                            }
                            else
                            {
                                // 021200     else
                                // 021300        move 245              to LC-ERROR-INDEX
                                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2991, 2);
                            }
                        }
                        else
                        {
                            // 021600     else
                            // 021700        move 245              to LC-ERROR-INDEX   
                            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2991, 2);

                            // 021800        if FCD-OTHERFS-ECODE = 12     
                            if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 2975, 2) == 0)
                            {
                                // The reply is already 2991 here. A code equal to the literal at
                                // 2975 also sets byte 37447 to 12, and any other code leaves 37447
                                // as it was.
                                _MF_WSBLOCK[37447] = 12;
                            }
                        }
                    }
                    // 022100     else if INPUT-OPEN-MODE = 0 
                    else if (_MF_WSBLOCK[64544] == 0)
                    {
                        // 022300        move 17           to XLATE-FN           
                        _MF_WSBLOCK[64362] = 17;

                        // 022400        perform RESOLVE-XLATE  
                        _MF_PERFORM_802794_147(ref _MF_LCDATA);

                        // 022500        if FCD-EXT-RECLOCK 
                        if ((_MF_WSBLOCK[37459] & 1) != 0)
                        {
                            // 023100        if FCD-ERR-DOWN-MVO > 130 
                            if (((int)_MF_WSBLOCK[37076] << 8) + _MF_WSBLOCK[37077] > 130)
                            {
                                // 023300        move FCD-ERR-DOWN-MVO   to LC-MMPC
                                global::QuabeVex.COBOL.Program.Comp5.Store32bit(((int)_MF_WSBLOCK[37076] << 8) + _MF_WSBLOCK[37077], _MF_WSBLOCK, 35504);

                                // 023400        subtract 130           from LC-MMPC
                                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4) - 130), _MF_WSBLOCK, 35504);

                                // 023500        if LC-MMPC = 3 or 4 or 7
                                uint _MF_TMP_5718 = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35504, 4);
                                // On this mode-0 path the reduced code only chooses between 12 and
                                // 2 in byte 37447. The reply at 35296 stays as _147 left it.
                                if (_MF_TMP_5718 == 3 ||
                                    _MF_TMP_5718 == 4 ||
                                    _MF_TMP_5718 == 7)
                                {
                                    // 023600     move 12               to LC-ERROR-INDEX  
                                    _MF_WSBLOCK[37447] = 12;
                                }
                                else
                                {
                                    // 023700        else
                                    // 023800     move 2                to LC-ERROR-INDEX
                                    _MF_WSBLOCK[37447] = 2;
                                }
                            }
                            else
                            {
                                // 023900     else if FCD-OTHERFS-ECODE = 12
                                if (global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 37076, _MF_LITBLOCK, 2975, 2) == 0)
                                {
                                    // 024000        move 12               to LC-ERROR-INDEX 
                                    _MF_WSBLOCK[37447] = 12;
                                }
                                else
                                {
                                    // A code of 130 or less that does not equal the literal at
                                    // 2975 sets byte 37447 to 2.
                                    _MF_WSBLOCK[37447] = 2;
                                }
                            }
                        }
                        else
                        {
                            // 024200     else
                            // 024300        move 243              to LC-ERROR-INDEX
                            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2989, 2);
                        }
                    }
                    else
                    {
                        // 024500        perform RESOLVE-XLATE
                        _MF_PERFORM_802794_148(ref _MF_LCDATA);
                    }
                }
            }
            else
            {
                // _149 starts the chain used when byte 37088 is 128 or more. Only key positioning
                // and the R1 area follow on this branch, with none of the code mapping above.
                _MF_PERFORM_802794_149(ref _MF_LCDATA);

                // 016900     if FS-REPLY = key-mismatch
                if (_MF_WSBLOCK[35296] == 48)
                {
                    // 017100        perform POSITION-TO-FS-KEY
                    _MF_PERFORM_802794_150(ref _MF_LCDATA);
                }

                // 017400     if RET-KEY and EXT40-ISAM
                if (_MF_WSBLOCK[35296] == 48 && _MF_WSBLOCK[64970] != 0)
                {
                    // 017600        perform RESOLVE-R1-AREA
                    _MF_PERFORM_802794_151(ref _MF_LCDATA);
                }
            }

            // 025100     if RET-KEY                  
            if (_MF_WSBLOCK[35296] == 48)
            {
                // 026500     perform CHANGE-PROCESS-KEY
                _MF_PERFORM_802794_152(ref _MF_LCDATA);
            }

            // 025301     if LS-ECODE = 129 and RET-KEY
            if (_MF_WSBLOCK[37088] == 129 && _MF_WSBLOCK[35296] == 48)
            {
                // 025600        move 11               to LC-ERROR-INDEX 
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 602, 2);
            }

            // 028100     if OPEN-MODE <> named-mode                
            if (_MF_WSBLOCK[64979] < 3)
            {
                // 028300        add  INPUT-CUR-REC to INPUT-REC-LEN
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 64952, _MF_LITBLOCK, 0, 4);
                // Runs only when the mode byte at 64979 is below 3. After 64952 is reset from the
                // literal block, 64800 is replaced by the value at 64792. 64800 is the same field
                // _138 compares with 16384 and adds as an extent.
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64792, _MF_WSBLOCK, 64800, 4);
                // The value at 64936 is added as unsigned and stored back as 32 bits. Example: 512
                // at 64792 and 40 at 64936 leave 552 at 64800.
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64800, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64936, 4)), _MF_WSBLOCK, 64800);
            }
        }

        /// <summary>
        /// Lays out a linked chain of map slots. It clears 1024 bytes of the aqp buffer and starts
        /// the first slot at the address in 65088 plus 1024. Each slot is 40 bytes plus the value
        /// at 64784 after the previous one, which is the same per-slot size _138 multiplies by
        /// MAX-MAP. Example: 4096 at 65088 and 20 at 64784 place slots at 5120, 5180, 5240 and so
        /// on. The counter at 35480 ends the walk when it equals MAX-MAP at 65092.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_166(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 032500     perform SEARCH-VPBREF
            _MF_PERFORM_802794_610(ref _MF_LCDATA);

            // 032600     initialize               INPUT-MAP-MEM       
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.aqp, _MF_LCDATA.aqq, (byte)0, 1024);

            // 032700     move INPUT-VPB-ADDR     to INPUT-CUR-LOCATION   
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65088, _MF_WSBLOCK, 65096, 4);

            // 032800     add  1024               to INPUT-CUR-LOCATION   
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65096, 4) + 1024), _MF_WSBLOCK, 65096);

            // 033101     move INPUT-CUR-LOCATION to INPUT-CUR-MAP
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_WSBLOCK, 65040, 4);

            // 033200     move B-MAP-ID           to DB-MAP-ID         
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35540, _MF_LITBLOCK, 0, 4);

            // 033300     move B-MAP-A            to FCD-ADDRESS
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35480, _MF_LITBLOCK, 0, 4);

            // 032902     perform            until FCD-ADDRESS = MAX-MAP      
            while (true)
            {
                // 033600        initialize         INPUT-CUR-REF           
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 65100, (byte)0, 40);

                // 033700        move B-MAP-ID      to INPUT-CUR-KEY        
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35540, _MF_WSBLOCK, 65112, 4);

                // 033800        add  1             to FCD-ADDRESS 
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) + 1), _MF_WSBLOCK, 35480);

                // 034000        if FCD-ADDRESS = MAX-MAP   
                if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) == global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65092, 4))
                {
                    // The break happens after the counter is incremented but before 65116 is
                    // refilled. As a result, the final _236 call after the loop inserts the last
                    // slot with 65116 still zero from this pass's clear and 65112 holding the
                    // previous slot. 65044 then records the last slot's address.
                    break;
                }

                // 034200        move INPUT-CUR-MAP to INPUT-CUR-REF
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_WSBLOCK, 65116, 4);

                // 034300        add  40            to INPUT-CUR-REF 
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65116, 4) + 40), _MF_WSBLOCK, 65116);

                // 034400        add  INPUT-PATH-ADDR to INPUT-CUR-REF 
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65116, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64784, 4)), _MF_WSBLOCK, 65116);

                // 034500        perform            RECORD-INSERT       
                _MF_PERFORM_802794_236(ref _MF_LCDATA);

                // 032900        move INPUT-CUR-MAP to INPUT-LST-MAP      
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_WSBLOCK, 35540, 4);

                // 032902        move INPUT-CUR-REF to INPUT-CUR-MAP      
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65116, _MF_WSBLOCK, 65096, 4);
            }

            // 035500     perform            RECORD-INSERT           
            _MF_PERFORM_802794_236(ref _MF_LCDATA);

            // 035549     move   INPUT-LST-MAP to INPUT-LAST-REF        
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65096, _MF_WSBLOCK, 65044, 4);
        }

        /// <summary>
        /// Sets 65024 to the address in 65020 plus 76 bytes for each map counted at 64900, leaving
        /// the product in 35484. Example: 4096 and 3 give 228 at 35484 and 4324 at 65024. The 76
        /// matches the record cleared at 40200, and both _590 and _664 add 65024 to the address
        /// they build at 40208.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_162(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 036010     move INPUT-VPB-ADDR     to INPUT-MAP-ADDR   
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65020, _MF_WSBLOCK, 65024, 4);

            // 036200     move INPUT-MAP-MAX      to INPUT-MAPS       
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 64900, _MF_WSBLOCK, 35484, 4);

            // 036300     multiply 76             by INPUT-MAPS       
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4) * 76), _MF_WSBLOCK, 35484);

            // 036400     add  INPUT-MAPS         to INPUT-MAP-ADDR   
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65024, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4)), _MF_WSBLOCK, 65024);
        }

        /// <summary>
        /// Checks the decoded entry against uc and ud. The value at 40400 must equal uc. The value
        /// at 40404 must equal ud when the mode byte at 64979 is neither 15 nor 16, ud + 4 when it
        /// is 15, and ud + 8 when it is 16; &amp;&amp; binds tighter than ||, which gives this
        /// grouping. Example: with ud 100 and mode 15, only 104 matches. On a match, uu is copied
        /// into ue and its low byte into 64538, and then _977 runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_240(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 037710     if MAP-ADDR         = I     
            if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40400, 4) == ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uc)
            {
                // 037720        and MAP-APPL-DATA   = BLINK 
                // 37750 and FCD-OPENMODE not = named-mode
                if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40404, 4) == ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).ud 
                    && _MF_WSBLOCK[64979] != 15 && _MF_WSBLOCK[64979] != 16 || 
                    (_MF_WSBLOCK[64979] == 15 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40404, 4) 
                    == ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).ud + 4L) || 
                    (_MF_WSBLOCK[64979] == 16 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40404, 4) 
                    == ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).ud + 8L))
                {
                    // 037800        move M                to LC-MAP-POS       
                    ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).ue = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu;

                    // 039100        move LC-MAP-POS       to LC-MAP-SEQ         
                    _MF_WSBLOCK[64538] = (byte)((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu;

                    // _977 writes 37410 only while it is still zero, so among several matches the
                    // first nonzero index written is the one that stays.
                    _MF_PERFORM_802794_977(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Clears byte 37094 and lets _885 evaluate the completion code. It acts only on failure:
        /// when byte 37082 is not 48, it sets byte 37447 to 27 and copies the literal at 2881 into
        /// the reply at 35296. On success 35296 is not written here, so callers see whatever reply
        /// it already held.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_545(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // this pads fs reply with 0's
            _MF_WSBLOCK[37094] = 0;

            // 003200     if  FCD-COMPLETION-CODE     = "00"  and
            //                 FCD-MVS-RESPONSE-CODE-X = "0000"
            _MF_PERFORM_802794_885(ref _MF_LCDATA);

            // 003300        move RET-KEY          to FS-REPLY
            // 003400     else                                
            // 003500        move OTHER-ERROR      to FS-REPLY
            if (_MF_WSBLOCK[37082] != 48)
            {
                _MF_WSBLOCK[37447] = 27;
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2881, 2);
            }
        }

        /// <summary>
        /// Decodes a table from apn at apo. The table has a 14-byte header whose bytes 6–7 hold the
        /// group count, followed from offset 14 by one 16-byte descriptor per group, each pointing
        /// to a run of 10-byte entries. All multi-byte fields are assembled high byte first. For
        /// each entry, the fields at 40400–40409 are set and then _594 runs. After each group, _595
        /// runs and uu advances.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_590(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // Only header bytes 6–7, landing at 40470–40471, are used below.
            global::System.Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo, _MF_WSBLOCK, 40464, 14);
            // Example: header bytes 0x00 0x03 set the group count at 64900 to 3. _162 also
            // multiplies this field by 76.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((_MF_WSBLOCK[40470] << 8) + _MF_WSBLOCK[40471], _MF_WSBLOCK, 64900);
            // Descriptor cursor, relative to apo, which starts just past the header.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(14, _MF_WSBLOCK, 35484);
            ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu = 0;
            // uu runs from 0 to count − 1, so a count of 0 processes no groups.
            while (!(((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu >= global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64900, 4)))
            {
                // Each group starts from a cleared 76-byte record at 40200.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 40200, (byte)0, 76);
                global::System.Buffer.BlockCopy(_MF_WSBLOCK, 65068, _MF_WSBLOCK, 40208, 4);
                // The record address is the value at 65068 plus the map base at 65024 set by _162.
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40208, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65024, 4)), _MF_WSBLOCK, 40208);
                // The +1−1 converts the one-based cursor into an array index, and the 16-byte
                // descriptor lands at 40478.
                global::System.Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4) + 1 - 1, _MF_WSBLOCK, 40478, 16);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35484, 4) + 16), _MF_WSBLOCK, 35484);
                // Descriptor bytes 0–1 are the entry count, stored at 40244. Bytes 2–3 are the
                // first entry's offset from apo, stored at 35492. Byte 4 is copied to 40264.
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((_MF_WSBLOCK[40478] << 8) + _MF_WSBLOCK[40479], _MF_WSBLOCK, 40244);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((_MF_WSBLOCK[40480] << 8) + _MF_WSBLOCK[40481], _MF_WSBLOCK, 35492);
                _MF_WSBLOCK[40264] = _MF_WSBLOCK[40482];
                global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 35496);
                // Entries are counted from 1 up to and including the count, so a count of 0 skips
                // this loop.
                while (!(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35496, 4) > global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40244, 4)))
                {
                    // Each 10-byte entry is copied to 40494, and the cursor then moves 10 bytes
                    // on.
                    global::System.Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35492, 4) + 1 - 1, _MF_WSBLOCK, 40494, 10);
                    global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35492, 4) + 10), _MF_WSBLOCK, 35492);
                    // When the value at 64912 is 4 and bit 0x40 of the entry's first byte is set,
                    // the reply becomes the literal at 735 and the group's remaining entries are
                    // skipped. The break leaves only this inner loop, so _595 still runs and later
                    // groups are still processed.
                    if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4) == 4 && (_MF_WSBLOCK[40494] & 64) != 0)
                    {
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 735, 2);
                        break;
                    }
                    else
                    {
                        // Entry bytes 0–1 go directly to 40408–40409. Bytes 2–5 become the 32-bit
                        // value at 40404 and bytes 6–9 the one at 40400. Example: bytes 00 00 01
                        // 00 give 256.
                        _MF_WSBLOCK[40408] = _MF_WSBLOCK[40494];
                        _MF_WSBLOCK[40409] = _MF_WSBLOCK[40495];
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((((_MF_WSBLOCK[40496] << 8) + _MF_WSBLOCK[40497] << 8) + _MF_WSBLOCK[40498] << 8) + _MF_WSBLOCK[40499], _MF_WSBLOCK, 40404);
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((((_MF_WSBLOCK[40500] << 8) + _MF_WSBLOCK[40501] << 8) + _MF_WSBLOCK[40502] << 8) + _MF_WSBLOCK[40503], _MF_WSBLOCK, 40400);
                        // _594 is performed once per accepted entry, after all four fields have
                        // been set.
                        _MF_PERFORM_802794_594(ref _MF_LCDATA);
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35496, 4) + 1), _MF_WSBLOCK, 35496);
                        continue;
                    }
                }
                // _595 runs once per group, even when the inner loop stopped early or had no
                // entries.
                _MF_PERFORM_802794_595(ref _MF_LCDATA);
                ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu + 1;
            }
        }

        /// <summary>
        /// Handles the single-group case: uu starts at 0 and the count at 64900 is forced to 1
        /// before _664 decodes the compact layout.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_591(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).uu = 0;
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 64900);
            _MF_PERFORM_802794_664(ref _MF_LCDATA);
        }

        /// <summary>
        /// Decodes a compact layout from apn at apo into the same fields _590 fills. It has a
        /// 4-byte header with the entry count in bytes 2–3, followed by 6-byte entries made of
        /// three 2-byte values. Unlike _590, the 2-byte values are read through Comp5.Load32bitU
        /// with length 2, and 40408 is always zero. After the entries, header bytes 0–1 yield
        /// 35298–35299, 40262 and 40265, and then _597 runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_664(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK, 40200, (byte)0, 76);
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo + 2, 2), _MF_WSBLOCK, 40244);
            global::System.Buffer.BlockCopy(_MF_WSBLOCK, 35488, _MF_WSBLOCK, 40208, 4);
            // The record address is the value at 35488 plus the map base at 65024.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40208, 4) + global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 65024, 4)), _MF_WSBLOCK, 40208);
            // The entry cursor starts after the 4-byte header, and the index counts from 1 up to
            // the count.
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(4, _MF_WSBLOCK, 35492);
            global::QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_WSBLOCK, 35496);
            while (!(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35496, 4) > global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40244, 4)))
            {
                // Six bytes per entry are copied to 40504, and the cursor then advances by 6.
                global::System.Buffer.BlockCopy(_MF_LCDATA.apn, _MF_LCDATA.apo + (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35492, 4) + 1 - 1, _MF_WSBLOCK, 40504, 6);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35492, 4) + 6), _MF_WSBLOCK, 35492);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40504, 2), _MF_WSBLOCK, 40404);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40506, 2), _MF_WSBLOCK, 40400);
                // Entry bytes 0–1 go to 40404 and bytes 2–3 to 40400. Only the low byte of bytes
                // 4–5 reaches 40409, so a value of 0x0102 there stores 0x02.
                _MF_WSBLOCK[40409] = (byte)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 40508, 2);
                _MF_WSBLOCK[40408] = 0;
                // _594 receives the same four fields that _590 sets, so it is given both layouts
                // in one form.
                _MF_PERFORM_802794_594(ref _MF_LCDATA);
                global::QuabeVex.COBOL.Program.Comp5.Store32bit((int)(global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 35496, 4) + 1), _MF_WSBLOCK, 35496);
            }
            uint _MF_TMP_9657 = global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo, 2);
            {
                byte[] _MF_NUM_DEST = _MF_WSBLOCK;
                int _MF_NUM_DEST_OFFSET = 35298;
                uint _MF_NUM_SOURCE = _MF_TMP_9657;
                _MF_NUM_DEST[_MF_NUM_DEST_OFFSET + 1] = (byte)_MF_NUM_SOURCE;
                // The high byte is stored at 35298 and the low byte at 35299, whatever Comp5's
                // byte order is. 35298 lies just past the two-byte reply at 35296, so the reply is
                // not touched.
                _MF_NUM_DEST[_MF_NUM_DEST_OFFSET] = (byte)(_MF_NUM_SOURCE >> 8);
            }
            // Bit 0 of the low byte. Example: a header value of 0x0105 gives 0x01 at 35298, 0x05
            // at 35299 and 1 at 40262.
            _MF_WSBLOCK[40262] = (byte)(_MF_WSBLOCK[35299] & 1);
            _MF_WSBLOCK[40265] = (byte)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.apn, _MF_LCDATA.apo, 2);
            // The cast keeps only the low byte before halving, so 0x0105 gives 5 / 2 = 2 at 40265
            // by integer division.
            _MF_WSBLOCK[40265] = (byte)(_MF_WSBLOCK[40265] / 2);
            // _597 runs only after every entry and the header-derived fields are in place.
            _MF_PERFORM_802794_597(ref _MF_LCDATA);
        }

        /// <summary>
        /// Writes ue as a 16-bit value at 37410, but only when bit 0x40 of byte 37445 is set and
        /// 37410 still reads zero. The first nonzero index written is therefore kept, while an
        /// index of 0 leaves the field zero and open to a later write. The cast to short keeps the
        /// low 16 bits of ue.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_977(ref global::QuabeVex.COBOL.FileHandler.GARDELIO._MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            // 039300     if FCD-MAP-POS      = 0                
            if ((_MF_WSBLOCK[37445] & 64) != 0 && global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_WSBLOCK, 37410, 2) == 0)
            {
                // 039500        move LC-MAP-POS       to FCD-MAP-POS     
                global::QuabeVex.COBOL.Program.Comp5.Store16bit((short) ((global::QuabeVex.COBOL.FileHandler.GARDELIO)this).ue, _MF_WSBLOCK, 37410);
            }
        }
    }
}
