/*
 * Drives record reading and the related end-of-operation work through one shared working-storage
 * block, which each method reaches under the local name _MF_LS and addresses by fixed offsets.
 * Methods pass results by writing status bytes, positions and flags into that block, not through
 * return values. The two-byte status at 35296 is tested after nearly every call, and only a first
 * byte of 48 lets the next step run. One group positions on a record and reads it, retrying while
 * a flag allows (67, 636, 639, 705, 683, 325, 896, 709). Another builds a listing of 12-byte
 * entries per slot, flushes it to work files and deletes them (384, 385, 386, 378, 259). The rest
 * (55, 333, 321, 313, 63, 256, 269, 65, 66) run around those reads.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Scans records in a nested loop. The outer loop ends only when byte 35714 is 1 or the
        /// first status byte at 35296 is not 48, and it checks both again after each inner pass.
        /// Each inner pass loads 35396 from 64952, calls 642, and then sorts the result by the type
        /// byte at 37082.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_636(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            // _MF_LS is the shared block itself, so every store below is seen by the callers and
            // by every other method.
            byte[] _MF_LS = _MF_WSBLOCK;
            _MF_PERFORM_802794_641(ref _MF_LCDATA);
            while (true)
            {
                if (((int)(_MF_LS[35714]) == 1))
                {
                    break;
                }
                if (((int)(_MF_LS[35296]) != 48))
                {
                    break;
                }
                do
                {
                    // Resets the 4-byte value at 35396 from 64952 before each 642 call, so a retry
                    // never starts from what the previous pass left there.
                    Buffer.BlockCopy(_MF_LS, 64952, _MF_LS, 35396, 4);
                    _MF_PERFORM_802794_642(ref _MF_LCDATA);
                    // When 37096 matches literal 2905, both 64448 and 64440 are set to the
                    // position at 64424, and 37096 and the status both take literal 1087.
                    if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 37096, _MF_LITBLOCK, 2905, 2) == 0))
                    {
                        Buffer.BlockCopy(_MF_LS, 64424, _MF_LS, 64448, 8);
                        Buffer.BlockCopy(_MF_LS, 64424, _MF_LS, 64440, 8);
                        Alphanumeric.CopyBlock(_MF_LS, 37096, _MF_LITBLOCK, 1087, 2);
                        Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 1087, 2);
                    }
                    else
                    {
                        _MF_PERFORM_802794_360(ref _MF_LCDATA);
                        // Type bytes from 1 to 208 that fall outside 64 to 96 go on to 368; 128
                        // runs 643 first. For example, 128 runs 643 and then 368, while 30 runs
                        // only 368.
                        if ((((int)(_MF_LS[37082]) <= 208) 
                                    && ((int)(_MF_LS[37082]) > 0)))
                        {
                            if ((((int)(_MF_LS[37082]) < 64) 
                                        || ((int)(_MF_LS[37082]) > 96)))
                            {
                                if (((int)(_MF_LS[37082]) == 128))
                                {
                                    _MF_PERFORM_802794_643(ref _MF_LCDATA);
                                }
                                _MF_PERFORM_802794_368(ref _MF_LCDATA);
                            }
                        }
                        else
                        {
                            // A type byte of 0 or above 208 sets the status to literal 2905 and
                            // sets 37447 to 11.
                            Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 2905, 2);
                            _MF_LS[37447] = 11;
                        }
                    }
                    // A type byte from 64 to 96 (for example 80) leaves the inner loop even when
                    // the status is still 48. The outer loop then re-tests 35714 and the status.
                    if ((((int)(_MF_LS[37082]) >= 64) 
                                && ((int)(_MF_LS[37082]) <= 96)))
                    {
                        break;
                    }
                }
                while (((int)(_MF_LS[35296]) == 48));
                // Only a status equal to literal 324 runs 644, and 368 follows only while 35714 is
                // still 0.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 324, 2) == 0))
                {
                    _MF_PERFORM_802794_644(ref _MF_LCDATA);
                    if (((int)(_MF_LS[35714]) == 0))
                    {
                        _MF_PERFORM_802794_368(ref _MF_LCDATA);
                    }
                }
            }
        }
        /// <summary>
        /// Finishes one read. If 35299 is 0, 338 does the work. Otherwise the record goes from
        /// art/aru to apj/apk, 340 runs, and the position at 35320 is saved into 37296, where 384
        /// and 385 pick it up.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_709(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if (((int)(_MF_LS[35299]) == 0))
            {
                _MF_PERFORM_802794_338(ref _MF_LCDATA);
            }
            else
            {
                // 359 read the whole slot into the file buffer (art); the record goes to the
                // caller's record area (apj).
                byte[] _MF_REFBLOCK = _MF_LCDATA.art;
                int _MF_REFOFF = _MF_LCDATA.aru;
                byte[] _MF_REFBLOCK_134401 = _MF_LCDATA.apj;
                int _MF_REFOFF_134401 = _MF_LCDATA.apk;
                int _MF_RX;
                // The copy length is the unsigned 32-bit count at 64792 (705 adds the same count
                // to the end position). Buffer.BlockCopy throws if that count reaches past either
                // array.
                _MF_RX = ((int)(Comp5.Load32bitU(_MF_LS, 64792, 4)));
                Buffer.BlockCopy(_MF_REFBLOCK, _MF_REFOFF, _MF_REFBLOCK_134401, _MF_REFOFF_134401, _MF_RX);
                _MF_PERFORM_802794_340(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LS, 35320, _MF_LS, 37296, 8);
            }
        }
        /// <summary>
        /// Makes one read attempt. It resets the status to literal 324, takes the target position
        /// from 64424 into 35320, and then either reads through 359 or marks a retry (35298 = 1,
        /// status 48). The flag at 35298 and the code staged in 35300 tell 325 and later callers
        /// what happened.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_896(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 324, 2);
            if (((int)(_MF_LS[64971]) != 0))
            {
                Buffer.BlockCopy(_MF_LS, 64956, _MF_LS, 37072, 4);
                _MF_PERFORM_802794_323(ref _MF_LCDATA);
            }
            if (((int)(_MF_LS[37095]) != 0))
            {
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_LS, 64424, _MF_LS, 35320, 8);
            if (((int)(_MF_LS[37036]) != 1))
            {
                // The read runs only if 64549 is at most 1 and one of these holds: 37035 is 0,
                // 37091 is 0, or 64554 is 7. In any other case the retry path is taken.
                if ((((int)(_MF_LS[64549]) <= 1) 
                            && (((int)(_MF_LS[37035]) == 0) 
                            || ((int)(_MF_LS[37091]) == 0) 
                            || ((int)(_MF_LS[64554]) == 7))))
                {
                    _MF_PERFORM_802794_359(ref _MF_LCDATA);
                }
                else
                {
                    // On the retry path, 35396 is loaded from 64480, and 35298 and the status are
                    // set so that 325 goes on to 709.
                    Buffer.BlockCopy(_MF_LS, 64480, _MF_LS, 35396, 4);
                    _MF_LS[35298] = 1;
                    _MF_LS[35296] = 48;
                }
                // The 37091 flag, which 683 sets from 37081, chooses between 894 and 895 and
                // stages 11 or 9 as the next code for 64549.
                if (((int)(_MF_LS[37091]) == 0))
                {
                    _MF_PERFORM_802794_894(ref _MF_LCDATA);
                    _MF_LS[35300] = 11;
                }
                else
                {
                    _MF_PERFORM_802794_895(ref _MF_LCDATA);
                    _MF_LS[35300] = 9;
                }
            }
            else
            {
                _MF_PERFORM_802794_359(ref _MF_LCDATA);
            }
            // Any status whose first byte is not 48, other than literal 2879, marks 64549 with 128
            // and leaves at once.
            if (((int)(_MF_LS[35296]) != 48) 
                        && Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 2879, 2) != 0)
            {
                _MF_LS[64549] = 128;
                return;
            }
            // A cleared retry flag leaves 64549 and the status as they are.
            if (((int)(_MF_LS[35298]) == 0))
            {
                return;
            }
            // For example, with 37036 = 0, 37091 = 1 and the retry flag still 1 after 895, 64549
            // becomes 9 and the status becomes literal 1087.
            _MF_LS[64549] = _MF_LS[35300];
            if (((int)(_MF_LS[37036]) == 1))
            {
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 1196, 2);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 1087, 2);
            }
        }
        /// <summary>
        /// Repeats 896 and 709 while 896 leaves the retry flag at 35298 equal to 1 and the status
        /// first byte at 48. It then turns the outcome into 64549 and, on success, copies the
        /// positions back for the next call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_325(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            do
            {
                _MF_PERFORM_802794_896(ref _MF_LCDATA);
                if (((int)(_MF_LS[35296]) != 48))
                {
                    break;
                }
                _MF_PERFORM_802794_709(ref _MF_LCDATA);
            }
            while ((int)(_MF_LS[35298]) == 1);
            _MF_LS[35298] = 1;
            if (((int)(_MF_LS[35296]) != 48))
            {
                _MF_LS[35298] = 0;
                // The two status bytes form a 16-bit value, first byte high; for example, bytes 1
                // and 2 give 258. The value 14660 runs 314, 12592 passes without a mark, and any
                // other value sets 64549 to 128.
                ushort _MF_COBVAR6 = ((ushort)(((_MF_LS[35296] << 8) 
                            + _MF_LS[35297])));
                if ((_MF_COBVAR6 == 14660))
                {
                    _MF_PERFORM_802794_314(ref _MF_LCDATA);
                } else
                {
                    if ((_MF_COBVAR6 != 12592))
                    {
                        _MF_LS[64549] = 128;
                    }
                }
            }
            // On success, 35408 is copied into both 64480 and 35396, 136 may adjust 35396, and the
            // result is kept in 37380. The position in 35320 also returns to 64424.
            if (((int)(_MF_LS[35298]) != 0))
            {
                Buffer.BlockCopy(_MF_LS, 35408, _MF_LS, 64480, 4);
                Buffer.BlockCopy(_MF_LS, 35408, _MF_LS, 35396, 4);
                if (((int)(_MF_LS[64981]) != 0))
                {
                    _MF_PERFORM_802794_136(ref _MF_LCDATA);
                }
                Buffer.BlockCopy(_MF_LS, 35396, _MF_LS, 37380, 4);
                Buffer.BlockCopy(_MF_LS, 35320, _MF_LS, 64424, 8);
                if (((int)(_MF_LS[37091]) == 0))
                {
                    _MF_LS[64549] = 5;
                }
                else
                {
                    _MF_LS[64549] = 4;
                }
            }
        }
        /// <summary>
        /// Reads one record through 307 and 325, then applies the checks that follow.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_683(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            // 37388 keeps the record length from 64792; 313 later uses it as its copy length.
            Buffer.BlockCopy(_MF_LS, 64792, _MF_LS, 37388, 4);
            _MF_PERFORM_802794_307(ref _MF_LCDATA);
            if (((int)(_MF_LS[35296]) == 48))
            {
                // 37091 becomes 1 only when 37081 is 9 or 19. 896 and 325 branch on it.
                _MF_LS[37091] = 0;
                if ((((int)(_MF_LS[37081]) == 9) 
                            || ((int)(_MF_LS[37081]) == 19)))
                {
                    _MF_LS[37091] = 1;
                }
                _MF_PERFORM_802794_325(ref _MF_LCDATA);
            }
            // 706 runs for status 48 and also for literal 2879.
            if ((((int)(_MF_LS[35296]) == 48) 
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 2879, 2) == 0))
            {
                _MF_PERFORM_802794_706(ref _MF_LCDATA);
            }
            // The limit check applies only when 65144 is not zero. For example, with 65144 = 1000
            // and 37304 = 1200, the status becomes literal 2883; with 65144 = 0 it never changes
            // here.
            if ((((int)(_MF_LS[35296]) == 48) 
                        && (Comp5.Load64bitU(_MF_LS, 65144, 8) != 0ul) 
                        && (Comp5.Load64bitU(_MF_LS, 37304, 8) 
                        > Comp5.Load64bitU(_MF_LS, 65144, 8))))
            {
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 2883, 2);
            }
            // 393 runs only while the status is still 48 after the limit check.
            if ((((int)(_MF_LS[35296]) == 48) && ((int)(_MF_LS[64542]) != 0)))
            {
                _MF_PERFORM_802794_393(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Reads through 683 and then sets the positions for the next read, whatever status 683
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_705(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            _MF_PERFORM_802794_683(ref _MF_LCDATA);
            // This replaces the 64424 and 64549 that 639 may have set; those values reached only
            // the steps inside 683.
            Buffer.BlockCopy(_MF_LS, 35688, _MF_LS, 64424, 8);
            _MF_LS[64549] = _MF_LS[35712];
            // 64440 receives the record's start and 64448 its end. For example, 35320 = 4096 and
            // 64792 = 200 give 64440 = 4096 and 64448 = 4296.
            Buffer.BlockCopy(_MF_LS, 35320, _MF_LS, 64440, 8);
            Buffer.BlockCopy(_MF_LS, 35320, _MF_LS, 64448, 8);
            Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LS, 64448, 
                        8) + Comp5.Load32bitU(_MF_LS, 64792, 4))), _MF_LS, 
                        64448);
        }
        /// <summary>
        /// Runs 704 before the read in 705.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_639(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            _MF_PERFORM_802794_704(ref _MF_LCDATA);
            // When 64551 is from 18 to 21, the read starts again from the record's start (64440)
            // rather than 64424, with 64549 set to 5.
            if ((((int)(_MF_LS[64551]) >= 18) 
                        && ((int)(_MF_LS[64551]) <= 21)))
            {
                Buffer.BlockCopy(_MF_LS, 64440, _MF_LS, 64424, 8);
                _MF_LS[64549] = 5;
            }
            _MF_PERFORM_802794_705(ref _MF_LCDATA);
        }
        /// <summary>
        /// Chooses between two read paths by the format byte at 64979. Values below 3 use 639;
        /// other values rebuild the position and status and scan with 636.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_67(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            // Clearing 37455 first means only 269 in this call chain can set it again. 65, 333 and
            // 55 test it.
            _MF_LS[37455] = 0;
            if (((int)(_MF_LS[64979]) < 3))
            {
                _MF_PERFORM_802794_639(ref _MF_LCDATA);
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 324, 
                                2);
                Alphanumeric.CopyBlock(_MF_LS, 37096, _MF_LITBLOCK, 324, 
                                2);
                // For 64551 from 18 to 21, the scan restarts at the end position 64448. Otherwise
                // it starts at 64424, with 35396 reloaded from 64480.
                if ((((int)(_MF_LS[64551]) >= 18) 
                            && ((int)(_MF_LS[64551]) <= 21)))
                {
                    Buffer.BlockCopy(_MF_LS, 64448, _MF_LS, 35320, 8);
                }
                else
                {
                    Buffer.BlockCopy(_MF_LS, 64424, _MF_LS, 35320, 8);
                    Buffer.BlockCopy(_MF_LS, 64480, _MF_LS, 35396, 4);
                    // 368 runs only for a nonzero 32-bit value at 64480.
                    if ((Comp5.Load32bitU(_MF_LS, 64480, 4) != 0))
                    {
                        _MF_PERFORM_802794_368(ref _MF_LCDATA);
                    }
                }
                // The status was set to literal 324 just above, so the first test in 636 depends
                // on what 641 leaves there.
                _MF_PERFORM_802794_636(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Runs 258 when 64971 is exactly 1, runs 39 when 37095 is set, then sets 37454 and calls
        /// 336. 55 comes here when 37455 and 37454 are both set.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_66(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if (((int)(_MF_LS[64971]) == 1))
            {
                Buffer.BlockCopy(_MF_LS, 64956, _MF_LS, 37072, 4);
                _MF_PERFORM_802794_258(ref _MF_LCDATA);
            }
            if (((int)(_MF_LS[37095]) != 0))
            {
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            _MF_LS[37454] = 1;
            _MF_PERFORM_802794_336(ref _MF_LCDATA);
        }
        /// <summary>
        /// Sets the position in 35320 either from the saved 37296 (when 37455 is set, with status
        /// literal 696) or from vr after 316. It then runs 345 when the first status byte is 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_65(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if (((int)(_MF_LS[37455]) != 0))
            {
                Buffer.BlockCopy(_MF_LS, 37296, _MF_LS, 35320, 8);
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 696, 2);
            }
            else
            {
                _MF_PERFORM_802794_316(ref _MF_LCDATA);
                Comp5.Store64bit(((long)(vr)), _MF_LS, 
                            35320);
            }
            // Here the test is for a first byte of 0, not 48.
            if (((int)(_MF_LS[35296]) == 0))
            {
                _MF_PERFORM_802794_345(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Only calls 257. 63 calls 257 directly when its own conditions hold.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_64(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            _MF_PERFORM_802794_257(ref _MF_LCDATA);
        }
        // Lists a node at 35432 in the check's listing whose slot is at 35480 (1: the nodes the
        // file holds, 3: those its index reaches; rbldsub compares them, 346_125) through 385,
        // which takes the position from 37296: the current record's is kept. A file of format 9
        // lists none: its check reads it by key, never over its blocks, so the nodes it holds
        // are never met and each node its index reaches would be reported as none of the file's.
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_384(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if (_MF_LS[64979] == 9)
            {
                return;
            }
            ulong record = Comp5.Load64bitU(_MF_LS, 37296, 8);
            Buffer.BlockCopy(_MF_LS, 35432, _MF_LS, 37296, 8);
            _MF_PERFORM_802794_385(ref _MF_LCDATA);
            Comp5.Store64bit((long)record, _MF_LS, 37296);
        }
        // Adds one 12-byte entry to the listing of the check (-F:C2) whose slot (0-3) is at
        // 35480: the record's position (37296) and a 4-byte value, zero for the records, the
        // index entries and the nodes (rbldsub compares the positions; 346_128). A full buffer
        // (1024 entries) goes out to the work file (386) and starts again empty.
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_385(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            // The slot at 35480 picks one 8-byte reference from the table at 37000. For example,
            // slot 3 reads 37024.
            Reference _MF_COBVAR6 = Reference.GetReference(((long)(Comp5.Load64bitU(_MF_LS, 
                        37000 + (int)Comp5.Load32bitU(_MF_LS, 35480, 4) * 8, 8))), 0, ((IObjectControl)(this)));
            _MF_LCDATA.aqt = _MF_COBVAR6.Bytes;
            _MF_LCDATA.aqu = _MF_COBVAR6.Index;
            // The 32-bit count at buffer offset 16 gives the bytes used, and entries start at
            // offset 20. For example, with used = 24 the position goes to offset 44, the value to
            // offset 52, and the count becomes 36.
            int used = (int)Comp5.Load32bitU(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 16), 4);
            Buffer.BlockCopy(_MF_LS, 37296, _MF_LCDATA.aqt, (_MF_LCDATA.aqu + 20 + used), 8);
            Alphanumeric.CopyBlock(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 28 + used), _MF_LITBLOCK, 0, 4);
            Comp5.Store32bit(used + 12, _MF_LCDATA.aqt, (_MF_LCDATA.aqu + 16));
            // 12288 is 1024 entries of 12 bytes. The test needs equality, so the count must stay a
            // multiple of 12 to hit it.
            if (used + 12 == 12288)
            {
                _MF_PERFORM_802794_386(ref _MF_LCDATA);
                // The count is overwritten with the same 4-byte literal that fills each entry's
                // value.
                Alphanumeric.CopyBlock(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 16), _MF_LITBLOCK, 0, 4);
            }
        }
        /// <summary>
        /// Writes out a listing buffer. The byte count goes to 35392, the file buffer link is
        /// pointed at the entries (offset 20), offset 8 goes to 35460 and offset 0 goes to 35312,
        /// and then 387 runs. The buffer's own count is not reset here; 385 does that after the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_386(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            Buffer.BlockCopy(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 16), _MF_LS, 35392, 4);
            ref _MF_LCTYPE_3 _MF_COBVAR6 = ref _MF_LCDATA;
            byte[] _MF_COBVAR7 = _MF_LCDATA.aqt;
            int _MF_COBVAR8 = (_MF_LCDATA.aqu + 20);
            _MF_COBVAR6._MF_LINK_FILEBUFFER = _MF_COBVAR7;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_COBVAR8;
            Buffer.BlockCopy(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 8), _MF_LS, 35460, 4);
            Buffer.BlockCopy(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 0), _MF_LS, 35312, 8);
            _MF_PERFORM_802794_387(ref _MF_LCDATA);
            // The 8-byte value at offset 0 grows by the bytes handed to 387. For example, 24576
            // plus 12288 gives 36864, so the next flush follows this one. It grows even when 387
            // fails.
            Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LCDATA.aqt, 
                        (_MF_LCDATA.aqu + 0), 8) + Comp5.Load32bitU(_MF_LS, 
                        35392, 4))), _MF_LCDATA.aqt, (_MF_LCDATA.aqu + 0));
            // Any status other than literal 324 is replaced by literal 2903.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 324, 
                        2) != 0))
            {
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 2903, 2);
            }
        }
        /// <summary>
        /// Closes out one slot's listing. It takes the buffer from the reference in 35432 (set by
        /// 259), writes what remains through 386, reloads 35460 from offset 8, and runs 388 and
        /// then 174.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_378(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            Reference _MF_COBVAR6 = Reference.GetReference(((long)(Comp5.Load64bitU(
                        _MF_LS, 35432, 8))), 0, ((IObjectControl)(this)));
            _MF_LCDATA.aqt = _MF_COBVAR6.Bytes;
            _MF_LCDATA.aqu = _MF_COBVAR6.Index;
            _MF_PERFORM_802794_386(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCDATA.aqt, (_MF_LCDATA.aqu + 8), _MF_LS, 35460, 4);
            _MF_PERFORM_802794_388(ref _MF_LCDATA);
            _MF_PERFORM_802794_174(ref _MF_LCDATA);
        }
        /// <summary>
        /// Goes over the listing slots by stepping 35480 until it reaches 4. Each slot whose
        /// reference at 37000 is nonzero gets its last entries written through 378, and then its
        /// work file is deleted.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_259(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_LS, 35480, _MF_LITBLOCK, 0, 4);
            while (true)
            {
                if ((Comp5.Load32bitU(_MF_LS, 35480, 4) == 4))
                {
                    break;
                }
                // The index works out to 37000 plus slot times 8; for example, slot 2 reads 37016.
                Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LS, (37000 
                                    + ((int)((Comp5.Load32bitU(_MF_LS, 35480, 
                                        4) + 1)) - 1) * 8), 8))), _MF_LS, 
                                    35432);
                if ((Comp5.Load64bitU(_MF_LS, 35432, 8) != 0ul))
                {
                    _MF_PERFORM_802794_378(ref _MF_LCDATA);
                    // The file name is the 256-byte field at 35832 plus slot times 256; for
                    // example, slot 2 reads 36344.
                    int i = ((int)(FileAPI.CBL_DELETE_FILE(new Reference(_MF_LS, (35832 + (((int)((Comp5.Load32bitU(_MF_LS, 35480, 4)) + 1)) - 1) * 256), 256, -1744830464))));
                    // The result of CBL_DELETE_FILE is stored at 15464 to 15467, high byte first.
                    // For example, 258 is stored as 0, 0, 1, 2. Each deleted slot overwrites the
                    // previous slot's code.
                    _MF_LS[15467] = ((byte)(((int)((uint)i))));
                    _MF_LS[15466] = ((byte)(((int)((uint)((int)((uint)i) >> 8)))));
                    _MF_LS[15465] = ((byte)(((int)((uint)((((int)((uint)i) >> 8)) >> 8)))));
                    _MF_LS[15464] = ((byte)(((int)((uint)((((((int)((uint)i) >> 8)) >> 8)) >> 8)))));
                }
                Comp5.Store32bit(((int)((Comp5.Load32bitU(_MF_LS, 35480, 4)) 
                                + 1)), _MF_LS, 35480);
            }
        }
        /// <summary>
        /// Resets both positions (37296 and 35320) to rt. When rv is 3 or 4, it also sets uu to
        /// uint.MaxValue, runs 177, sets 37455, adds 1 to the 64-bit counter at 64704 and runs 59.
        /// ry stays 1 for the whole call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_269(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            ry = 1;
            _MF_LS[64540] = 0;
            Comp5.Store64bit(((long)(rt)), _MF_LS, 
                        37296);
            Comp5.Store64bit(((long)(rt)), _MF_LS, 
                        35320);
            byte _MF_COBVAR6 = rv;
            if ((_MF_COBVAR6 == 3))
            {
                // uu = uint.MaxValue stops 333 from running its record image comparison (302, 304,
                // 321).
                uu = uint.MaxValue;
                _MF_PERFORM_802794_177(ref _MF_LCDATA);
                _MF_LS[37455] = 1;
                Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LS, 64704, 
                            8) + 1)), _MF_LS, 64704);
                _MF_PERFORM_802794_59(ref _MF_LCDATA);
            } else
            {
                // Any rv other than 3 or 4, including 7, changes only the two positions and 64540.
                if ((_MF_COBVAR6 != 7))
                {
                    if ((_MF_COBVAR6 == 4))
                    {
                        uu = uint.MaxValue;
                        _MF_PERFORM_802794_177(ref _MF_LCDATA);
                        _MF_LS[37455] = 1;
                        Comp5.Store64bit(((long)(Comp5.Load64bitU(_MF_LS, 
                                    64704, 8) + 1)), _MF_LS, 64704);
                        _MF_PERFORM_802794_59(ref _MF_LCDATA);
                    }
                }
            }
            ry = 0;
        }
        /// <summary>
        /// Calls 269 only when rw is nonzero, rw equals the 32-bit big-endian value at 37392 to
        /// 37395, and rv is nonzero. For example, bytes 0, 0, 1, 2 match rw = 258.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_256(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if ((rw != 0u) 
                        && ((int)(rw) == 
                        ((((((_MF_LS[37392] << 8) 
                        + _MF_LS[37393]) << 8) 
                        + _MF_LS[37394]) << 8) 
                        + _MF_LS[37395])) 
                        && ((int)(rv) != 0))
            {
                _MF_PERFORM_802794_269(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Runs 255 and, on status 48, the follow-up steps. After that, 140, 249, 25 and 128 run
        /// under their own status tests. Finally, when 37078 matches literal 71 and 64561 is set,
        /// the listing files are flushed and deleted through 259.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_63(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            _MF_PERFORM_802794_255(ref _MF_LCDATA);
            if (((int)(_MF_LS[35296]) == 48))
            {
                _MF_PERFORM_802794_256(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(_MF_LS, 37096, _MF_LITBLOCK, 324, 2);
                // 257 and 249 run only when 64824 differs from literal 0 and bit 2 of 37448 is
                // clear.
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 64824, _MF_LITBLOCK, 0, 
                                4) != 0) 
                                && ((_MF_LS[37448] & 2) == 0)))
                {
                    _MF_PERFORM_802794_257(ref _MF_LCDATA);
                    _MF_PERFORM_802794_249(ref _MF_LCDATA);
                }
                if ((((int)(_MF_LS[64971]) != 0) 
                            && ((int)(_MF_LS[64544]) != 0)))
                {
                    Comp5.Store32bit(2, _MF_LS, 37072);
                    _MF_PERFORM_802794_258(ref _MF_LCDATA);
                }
            }
            // From here on, the steps run whatever status 255 returned.
            _MF_PERFORM_802794_140(ref _MF_LCDATA);
            if (((int)(_MF_LS[37095]) != 0))
            {
                _MF_PERFORM_802794_39(ref _MF_LCDATA);
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 2901, 2) != 0)
            {
                _MF_PERFORM_802794_249(ref _MF_LCDATA);
            }
            // The same test is made again because 249 may have changed the status in between.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 2901, 2) != 0))
            {
                if ((((int)(_MF_LS[34363]) == 0) 
                            && ((int)(_MF_LS[37044]) == 0)))
                {
                    _MF_PERFORM_802794_25(ref _MF_LCDATA);
                }
                // The 32-bit counter at 64864 drops by one and rises again only if 128 leaves the
                // status at literal 717. For example, 5 becomes 4, or stays 5 on 717. A count of 0
                // becomes 4294967295.
                Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LS, 64864, 4)) 
                                - 1), _MF_LS, 64864);
                _MF_PERFORM_802794_128(ref _MF_LCDATA);
                Alphanumeric.CopyBlock(_MF_LS, 30008, _MF_LITBLOCK, 545, 4);
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 717, 
                                2) == 0))
                {
                    Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_LS, 64864, 
                                4)) + 1), _MF_LS, 64864);
                }
            }
            // 259 runs only here in the shown methods, so listing files are deleted only on this
            // path.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 37078, _MF_LITBLOCK, 71, 2) 
                        == 0) 
                        && ((int)(_MF_LS[64561]) != 0))
            {
                _MF_PERFORM_802794_259(ref _MF_LCDATA);
            }
            // re is reset whichever branches ran.
            re = 0u;
        }
        /// <summary>
        /// Copies the record image from aqd/aqe to aqh/aqi after 335 runs, but only when 333 set
        /// 37093 to 1. The length is the count that 683 saved at 37388.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_313(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if (((int)(_MF_LS[37093]) == 1))
            {
                _MF_PERFORM_802794_335(ref _MF_LCDATA);
                byte[] _MF_REFBLOCK = _MF_LCDATA.aqd;
                int _MF_REFOFF = _MF_LCDATA.aqe;
                byte[] _MF_REFBLOCK_134401 = _MF_LCDATA.aqh;
                int _MF_REFOFF_134401 = _MF_LCDATA.aqi;
                int _MF_RX;
                _MF_RX = ((int)(Comp5.Load32bitU(_MF_LS, 37388, 4)));
                Buffer.BlockCopy(_MF_REFBLOCK, _MF_REFOFF, _MF_REFBLOCK_134401, _MF_REFOFF_134401, _MF_RX);
            }
        }
        /// <summary>
        /// Compares the record image at 40520 with the saved copy at 44612. It then maps a first
        /// status byte of 0 to 2 into literal 332 (no difference) or literal 324, and saves 40520
        /// as the new copy.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_321(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            // 64553 keeps the first status byte as it was before this method changes it.
            _MF_LS[64553] = _MF_LS[35296];
            if (((int)(_MF_LS[35296]) <= 2))
            {
                if (((int)(_MF_LS[35296]) == 0))
                {
                    // When 40270 is 0 the images are compared directly over the 40212 length, and
                    // any difference sets the first status byte to 1. Otherwise 347 gets the
                    // length through ux.
                    if ((_MF_LS[40270] == 0))
                    {
                        if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 40520, _MF_LS, 44612, 
                                        ((int)(Comp5.Load32bitU(_MF_LS, 40212, 
                                            4)))) != 0))
                        {
                            _MF_LS[35296] = 1;
                        }
                    }
                    else
                    {
                        ux = Comp5.Load32bitU(_MF_LS, 
                                    40212, 4);
                        _MF_PERFORM_802794_347(ref _MF_LCDATA);
                    }
                }
                // Entering with a first byte of 1 or 2 gives literal 324. So does a difference set
                // just above. Above 2, the status is left unchanged.
                if (((int)(_MF_LS[35296]) == 0))
                {
                    Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 332, 2);
                } else
                {
                    Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 324, 2);
                }
            }
            // The copy always runs, so the next call compares against this record.
            Buffer.BlockCopy(_MF_LS, 40520, _MF_LS, 44612, ((int)(Comp5.Load32bitU(_MF_LS, 40212, 4))));
        }
        /// <summary>
        /// Reads records in a loop while the retry flag at 37087 is 1. Each pass either takes the
        /// saved position (when 37455 is set) or reads through 273 and 320, then may check the
        /// image through 302, 304 and 321. On status 48 or literal 2879, 313 ends the call by
        /// copying the image.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_333(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            // 37093 becomes 1 only when 64956 is 0 and 64971 is set; that enables the copy in 313.
            _MF_LS[37093] = 0;
            if (((Comp5.Load32bitU(_MF_LS, 64956, 4) == 0u) 
                        && ((int)(_MF_LS[64971]) != 0)))
            {
                _MF_PERFORM_802794_309(ref _MF_LCDATA);
                _MF_PERFORM_802794_295(ref _MF_LCDATA);
                _MF_LS[37093] = 1;
            }
            // vy keeps 64994 so that a pass which forces it to 1 (format 3 or above on the
            // saved-position path) does not carry it into later passes.
            vy = _MF_LS[64994];
            do
            {
                _MF_LS[37087] = 0;
                if (((((int)(_MF_LS[64971]) != 0) 
                            && Alphanumeric.CompareAlphaToAlpha(_MF_LS, 30036, _MF_LITBLOCK, 0, 4) 
                            == 0)))
                {
                    Buffer.BlockCopy(_MF_LS, 64956, _MF_LS, 37072, 4);
                    _MF_PERFORM_802794_258(ref _MF_LCDATA);
                }
                if (((int)(_MF_LS[37095]) != 0))
                {
                    _MF_PERFORM_802794_39(ref _MF_LCDATA);
                }
                if (((int)(_MF_LS[37455]) != 0))
                {
                    Buffer.BlockCopy(_MF_LS, 37296, _MF_LS, 35320, 8);
                    Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 324, 2);
                    if (((int)(_MF_LS[64979]) >= 3))
                    {
                        _MF_LS[64994] = 1;
                    }
                }
                else
                {
                    // 64549 is set to 6 and 35320 is taken from 64424 only when 273 leaves the
                    // status at 48.
                    if (((int)(_MF_LS[35296]) == 48))
                    {
                        _MF_PERFORM_802794_273(ref _MF_LCDATA);
                    }
                    if (((int)(_MF_LS[35296]) == 48))
                    {
                        _MF_LS[64549] = 6;
                        Buffer.BlockCopy(_MF_LS, 64424, _MF_LS, 35320, 8);
                    }
                }
                if (((int)(_MF_LS[35296]) == 48))
                {
                    _MF_PERFORM_802794_320(ref _MF_LCDATA);
                    // A type byte of 32 along with the saved-position flag sets the status to
                    // literal 1196.
                    if ((((int)(_MF_LS[37082]) == 32) 
                                && ((int)(_MF_LS[37455]) != 0)))
                    {
                        Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 1196, 2);
                    }
                    // 37087 is set only inside this branch. A status other than 48 leaves it 0 and
                    // ends the loop.
                    _MF_LS[37087] = _MF_LS[35298];
                    if (((int)(_MF_LS[37087]) != 1))
                    {
                        if ((((int)(_MF_LS[64542]) != 0) 
                                    && ((int)(_MF_LS[35296]) == 48)))
                        {
                            _MF_PERFORM_802794_311(ref _MF_LCDATA);
                        }
                        _MF_PERFORM_802794_334(ref _MF_LCDATA);
                        // Here 44612 is copied to 40520 with the 40216 length, and then 302 runs.
                        // Next, 304 runs when 302 leaves the first byte at 0, and 321 runs last,
                        // comparing and saving the images with the 40212 length.
                        if ((((int)(_MF_LS[35296]) == 48) 
                                    && (((int)(_MF_LS[40262]) != 0) 
                                    && (uu != 
                                    uint.MaxValue))))
                        {
                            Buffer.BlockCopy(_MF_LS, 44612, _MF_LS, 40520, 
                                        ((int)(Comp5.Load32bitU(_MF_LS, 
                                            40216, 4))));
                            _MF_PERFORM_802794_302(ref _MF_LCDATA);
                            if (((int)(_MF_LS[35296]) == 0))
                            {
                                _MF_PERFORM_802794_304(ref _MF_LCDATA);
                            }
                            _MF_PERFORM_802794_321(ref _MF_LCDATA);
                        }
                    }
                }
                if ((((((int)(_MF_LS[64971]) == 1) 
                            && Alphanumeric.CompareAlphaToAlpha(_MF_LS, 30036, _MF_LITBLOCK, 0, 4) 
                            == 0))))
                {
                    _MF_PERFORM_802794_278(ref _MF_LCDATA);
                }
                _MF_LS[64994] = vy;
            }
            while ((int)(_MF_LS[37087]) == 1);
            // Both branches call 313; the return only skips the second test.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LS, 35296, _MF_LITBLOCK, 2879, 2) == 0))
            {
                _MF_PERFORM_802794_313(ref _MF_LCDATA);
                return;
            }
            if (((int)(_MF_LS[35296]) == 48))
            {
                _MF_PERFORM_802794_313(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Opens a read. Literal 1196 is set when 65152 is 11; otherwise 270 runs. On status 48,
        /// 37080 is set, and either 66 ends the call (when 37455 and 37454 are both set) or 271 and
        /// then 333 run.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_802794_55(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_LS = _MF_WSBLOCK;
            if (((int)(_MF_LS[65152]) == 11))
            {
                Alphanumeric.CopyBlock(_MF_LS, 35296, _MF_LITBLOCK, 1196, 2);
            }
            else
            {
                _MF_PERFORM_802794_270(ref _MF_LCDATA);
            }
            if (((int)(_MF_LS[35296]) == 48))
            {
                _MF_LS[37080] = 1;
                // This path skips 271 and 333, so no record is read here.
                if ((((int)(_MF_LS[37455]) != 0) 
                            && ((int)(_MF_LS[37454]) != 0)))
                {
                    _MF_PERFORM_802794_66(ref _MF_LCDATA);
                    return;
                }
                _MF_PERFORM_802794_271(ref _MF_LCDATA);
                // 333 runs only if 271 leaves the status at 48.
                if ((((int)(_MF_LS[35296]) == 48)))
                {
                    _MF_PERFORM_802794_333(ref _MF_LCDATA);
                }
            }
        }
    }
}
