/*
 * Walks a chain of linked nodes held in the acy/acz area and appends each record to the output
 * buffer adl/adm, at a running write position stored at 13888 of the working-storage block. When
 * that position passes 1,048,576, the first 1 MiB is passed on and the overflow is moved to the
 * front of the buffer. _MF_PERFORM_346_82 drives the pass: it prepares per-entry state and a
 * 44-byte descriptor with _MF_PERFORM_346_109 and finds the first node with _MF_PERFORM_346_81. It
 * then alternates _MF_PERFORM_346_68 (advance) and _MF_PERFORM_346_110 (append) until the two-byte
 * code at 13476 stops matching literal offset 6. _MF_PERFORM_346_112 and _MF_PERFORM_346_26
 * allocate a table of chunk pointers sized from the total at 13920. Every bool method returns true
 * to make its caller return true at once, so that signal travels straight up through
 * _MF_PERFORM_346_82.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Appends one record at the write position 13888. When byte 5432 is 2, it first writes the
        /// 4-byte prefix from 1024 and moves the position by 4; otherwise it writes the single byte
        /// from 1055 and moves the position by 1. The record bytes come from the address in the
        /// pointer at 640, and their length starts from 5384. Returns true only when
        /// _MF_PERFORM_346_105 does.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_110(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            if (_MF_WSBLOCK[5432] == 2)
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 1024, _MF_LCDATA.adl, _MF_LCDATA.adm + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + 1 - 1), 4);
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + 4, _MF_WSBLOCK, 13888);
            }
            else
            {
                _MF_LCDATA.adl[_MF_LCDATA.adm + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + 1 - 1)] = _MF_WSBLOCK[1055];
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + 1, _MF_WSBLOCK, 13888);
            };
            Buffer.BlockCopy(_MF_WSBLOCK, 5384, _MF_WSBLOCK, 1016, 4);
            Reference _MF_ptr;
            _MF_ptr = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 640, 8)), 0, this);
            _MF_LCDATA.adj = _MF_ptr.Bytes;
            _MF_LCDATA.adk = _MF_ptr.Index;
            // With byte 1053 set and 5432 equal to 1, the length comes from the record itself: the
            // 4-byte value at offset 5368, raised to at least the value at 13464, plus 5368, minus
            // 5372, plus 4. For example, a stored 100 with 5368 = 8, 5372 = 2 and a floor of 50
            // gives 100 + 8 - 2 + 4 = 110.
            if ((_MF_WSBLOCK[1053] != 0 && _MF_WSBLOCK[5432] == 1))
            {
                Buffer.BlockCopy(_MF_LCDATA.adj, _MF_LCDATA.adk + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4)) + 1 - 1), _MF_WSBLOCK, 1016, 4);
                if (Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4) < Comp5.Load32bitU(_MF_WSBLOCK, 13464, 4))
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 13464, _MF_WSBLOCK, 1016, 4);
                };
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)) + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4)), _MF_WSBLOCK, 1016);
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)) - ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5372, 4)), _MF_WSBLOCK, 1016);
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)) + 4, _MF_WSBLOCK, 1016);
            };
            // Byte 1055 is set by _MF_PERFORM_346_68 on its chain path. When it is set and 5432 is
            // not 2, the copy skips the first 5368 bytes of the record and shortens the length by
            // the same amount; otherwise the whole length is copied from the record start.
            if ((_MF_WSBLOCK[1055] != 0 && _MF_WSBLOCK[5432] != 2))
            {
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)) - ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4)), _MF_WSBLOCK, 1016);
                Buffer.BlockCopy(_MF_LCDATA.adj, (_MF_LCDATA.adk + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4)) + 1 - 1)), _MF_LCDATA.adl, (_MF_LCDATA.adm + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + 1 - 1)), ((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)));
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.adj, ((_MF_LCDATA.adk)), _MF_LCDATA.adl, (_MF_LCDATA.adm + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + 1 - 1)), ((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)));
            };
            // The position before this append is kept at 692 before 13888 advances by the copied
            // length.
            Buffer.BlockCopy(_MF_WSBLOCK, 13888, _MF_WSBLOCK, 692, 4);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 1016, 4)), _MF_WSBLOCK, 13888);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
            // The check runs only after the append, so adl holds up to 1 MiB plus one record
            // before it is shifted. The first 1 MiB goes to _MF_PERFORM_346_105 when no chunk
            // table pointer is held at 13896, and to _MF_PERFORM_346_106 otherwise.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4) > 1048576)
            {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 1008, _MF_LITBLOCK, 373, 4);
                if (Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8) == 0)
                {
                    if (_MF_PERFORM_346_105(ref _MF_LCDATA))
                        return true;
                }
                else
                {
                    this._MF_PERFORM_346_106(ref _MF_LCDATA);
                };
                // The position drops by 1 MiB and the overflow moves to the buffer start; for
                // example, a position of 1,048,600 becomes 24, and bytes 1,048,576 to 1,048,599
                // move to offsets 0 to 23.
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)) - 1048576, _MF_WSBLOCK, 13888);
                Buffer.BlockCopy(_MF_LCDATA.adl, ((_MF_LCDATA.adm + 1048576)), _MF_LCDATA.adl, (_MF_LCDATA.adm), ((int)Comp5.Load32bitU(_MF_WSBLOCK, 13888, 4)));
            };
            return false;
        }

        /// <summary>
        /// Settles on the current node (offset 13908 in acy/acz). It sets the code at 13476 from
        /// literal offset 6 and loads into 13904 the 4-byte link stored 8 bytes into the node. When
        /// 5432 is not 2 and that link is nonzero, it reads the first 4 bytes of the node the link
        /// names and keeps them in aae, the end marker _MF_PERFORM_346_68 compares against.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_156(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
            if (_MF_WSBLOCK[5432] == 2)
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4)) + 9 - 1), _MF_WSBLOCK, 13904, 4);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4)) + 9 - 1), _MF_WSBLOCK, 13904, 4);
                if (Comp5.Load32bitU(_MF_WSBLOCK, 13904, 4) != 0)
                {
                    Buffer.BlockCopy(_MF_LCDATA.acy, (_MF_LCDATA.acz + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13904, 4)) + 1 - 1)), _MF_WSBLOCK, 13904, 4);
                    aae = Comp5.Load32bitU(_MF_WSBLOCK, 13904, 4);
                };
            };
        }

        /// <summary>
        /// Moves the walk on once the current chain is used up, calling _MF_PERFORM_346_150 on each
        /// pass and then acting on the direction byte at 13912. A value of 255, left by
        /// _MF_PERFORM_346_154, is reset to 0, and the walk runs _MF_PERFORM_346_149 and then
        /// _MF_PERFORM_346_156. A value of 0 with a nonzero link 4 bytes into the node marks 1,
        /// runs _MF_PERFORM_346_149 and steps to that node. It then descends with
        /// _MF_PERFORM_346_154, resets to 0, runs _MF_PERFORM_346_149 again and settles via
        /// _MF_PERFORM_346_156. Any other case loops.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_155(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            while (true)
            {
                // aaf is set to 24 by _MF_PERFORM_346_81; whenever it still holds 24 here, the
                // walk ends with the code set from literal offset 70 instead of 6.
                if (aaf == 24)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 70, 2);
                    break;
                };
                this._MF_PERFORM_346_150(ref _MF_LCDATA);
                if ((_MF_WSBLOCK[13912] == 255))
                {
                    _MF_WSBLOCK[13912] = 0;
                    if (_MF_PERFORM_346_149(ref _MF_LCDATA))
                        return true;
                    this._MF_PERFORM_346_156(ref _MF_LCDATA);
                    break;
                };
                if ((_MF_WSBLOCK[13912] == 0))
                {
                    // The link is read into the scratch field 13932; a zero link leaves 13912 at
                    // 0, and the loop repeats after another _MF_PERFORM_346_150 call.
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4)) + 5 - 1), _MF_WSBLOCK, 13932, 4);
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 13932, 4) != 0)
                    {
                        _MF_WSBLOCK[13912] = 1;
                        if (_MF_PERFORM_346_149(ref _MF_LCDATA))
                            return true;
                        Buffer.BlockCopy(_MF_WSBLOCK, 13932, _MF_WSBLOCK, 13908, 4);
                        if (_MF_PERFORM_346_154(ref _MF_LCDATA))
                            return true;
                        _MF_WSBLOCK[13912] = 0;
                        if (_MF_PERFORM_346_149(ref _MF_LCDATA))
                            return true;
                        this._MF_PERFORM_346_156(ref _MF_LCDATA);
                        break;
                    };
                };
            };

            return false;
        }

        /// <summary>
        /// Picks the next record and leaves its offset in 13908. When 13904 is zero,
        /// _MF_PERFORM_346_155 moves to another node. When 5432 is 2, 13904 is a countdown that
        /// drops by one and keeps the current node. Otherwise 13904 is the offset of the next
        /// record in a chain; that record becomes current, its first 4 bytes become the next link,
        /// and 1055 is set. Clearing 1055 first means the first two cases copy whole records in
        /// _MF_PERFORM_346_110.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_68(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            _MF_WSBLOCK[1055] = 0;
            if (Comp5.Load32bitU(_MF_WSBLOCK, 13904, 4) == 0)
            {
                if (this._MF_PERFORM_346_155(ref _MF_LCDATA))
                    return true;
            }
            else if (_MF_WSBLOCK[5432] == 2)
            {
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13904, 4)) - 1, _MF_WSBLOCK, 13904);
            }
            else
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 13904, _MF_WSBLOCK, 13908, 4);
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4)) + 1 - 1), _MF_WSBLOCK, 13904, 4);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
                // Reaching the link equal to aae, set by _MF_PERFORM_346_156, ends the chain:
                // 13904 is reset from literal offset 0 instead of being followed.
                if (Comp5.Load32bitU(_MF_WSBLOCK, 13904, 4) == aae)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 13904, _MF_LITBLOCK, 0, 4);
                };
                _MF_WSBLOCK[1055] = 1;
                // The record offset is moved back by the value at 5412; _MF_PERFORM_346_82 then
                // adds 13 when it builds the source pointer.
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4)) - ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5412, 4)), _MF_WSBLOCK, 13908);
            };

            return false;
        }

        /// <summary>
        /// Descends from node 13908 along the link in each node's first 4 bytes until it reaches a
        /// zero link, calling _MF_PERFORM_346_149 before each step. 13912 = 255 tells
        /// _MF_PERFORM_346_155 that the last move was this descent. For example, 348 -&gt; 900
        /// -&gt; 0 leaves 13908 at 900 after one _MF_PERFORM_346_149 call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_154(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            _MF_WSBLOCK[13912] = 255;
            while (true)
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4)) + 1 - 1), _MF_WSBLOCK, 13932, 4);
                if (Comp5.Load32bitU(_MF_WSBLOCK, 13932, 4) == 0)
                {
                    break;
                };
                if (_MF_PERFORM_346_149(ref _MF_LCDATA))
                    return true;
                Buffer.BlockCopy(_MF_WSBLOCK, 13932, _MF_WSBLOCK, 13908, 4);
            };

            return false;
        }

        /// <summary>
        /// Finds the first node. The 4-byte field at offset 344 of acy/acz holds the root offset.
        /// When that field is zero, the walk starts at the fixed offset 348. Otherwise it starts at
        /// the root and descends its first-link chain, followed by one more _MF_PERFORM_346_149
        /// call. 13904 is then reset from literal offset 0 before _MF_PERFORM_346_68 first reads
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_81(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            aaf = 24;
            if (Comp5.Load32bitU(_MF_LCDATA.acy, _MF_LCDATA.acz + 344, 4) == 0)
            {
                Comp5.Store32bit(348, _MF_WSBLOCK, 13908);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + 344, _MF_WSBLOCK, 13908, 4);
                // Short-circuit: _MF_PERFORM_346_149 runs only if _MF_PERFORM_346_154 returned
                // false, and a true from either is passed up.
                if (this._MF_PERFORM_346_154(ref _MF_LCDATA) || _MF_PERFORM_346_149(ref _MF_LCDATA))
                    return true;
            };
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 13904, _MF_LITBLOCK, 0, 4);

            return false;
        }

        /// <summary>
        /// Builds the chunk table for the total at 13920 and then allocates and records each chunk.
        /// If an allocation fails or the budget at 13948 runs out, the table pointer is moved to
        /// 5324 and _MF_PERFORM_346_113 is called. Then 13896 is cleared and byte 631 is set to 1,
        /// which stops _MF_PERFORM_346_109 from building the table again.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_112(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            Buffer.BlockCopy(_MF_WSBLOCK, 13920, _MF_WSBLOCK, 13952, 4);
            // The table size is (total / 1 MB + 1) * 8 + 12. For example, 3,000,000 bytes gives 2
            // -> 3 -> 24 -> 36.
            Comp5.Store32bit(((int)(Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4) / 1048576)), _MF_WSBLOCK, 13952);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4)) + 1, _MF_WSBLOCK, 13952);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4)) * 8, _MF_WSBLOCK, 13952);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4)) + 4, _MF_WSBLOCK, 13952);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4)) + 8, _MF_WSBLOCK, 13952);
            // _MF_PERFORM_346_26 allocates 13952 bytes into the pointer at 640 and leaves literal
            // 6 in 13476 only when the allocation result matched.
            _MF_PERFORM_346_26(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) != 0)
            {
                Comp5.Store64bit(0, _MF_WSBLOCK, 13896);
            }
            else
            {
                Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 640, 8)), _MF_WSBLOCK, 13896);
                Reference _MF_ptr;
                _MF_ptr = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8)), 0, this);
                _MF_LCDATA.aep = _MF_ptr.Bytes;
                _MF_LCDATA.aeq = _MF_ptr.Index;
            };
            if (Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8) != 0)
            {
                // 692 counts the bytes that still need chunks, starting from the total; the header
                // words at +0, +8 and +4 are reset from literal offset 0.
                Buffer.BlockCopy(_MF_WSBLOCK, 13920, _MF_WSBLOCK, 692, 4);
                Alphanumeric.CopyBlock(_MF_LCDATA.aep, _MF_LCDATA.aeq, _MF_LITBLOCK, 0, 4);
                Alphanumeric.CopyBlock(_MF_LCDATA.aep, (_MF_LCDATA.aeq + 8), _MF_LITBLOCK, 0, 4);
                Alphanumeric.CopyBlock(_MF_LCDATA.aep, (_MF_LCDATA.aeq + 4), _MF_LITBLOCK, 0, 4);
                while (true)
                {
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) == 0)
                    {
                        break;
                    };
                    // A remainder below 1 MiB still gets one full-size chunk, and 692 is then
                    // reset from literal offset 0 for the next top-of-loop check; a larger
                    // remainder drops by 1 MiB.
                    if (1048576 > Comp5.Load32bitU(_MF_WSBLOCK, 692, 4))
                    {
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 692, _MF_LITBLOCK, 0, 4);
                    }
                    else
                    {
                        Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 692, 4)) - 1048576, _MF_WSBLOCK, 692);
                    };
                    // Each chunk is 1 MiB plus the extra at 5380 and is charged to the budget at
                    // 13948; with 5380 = 4096, each chunk takes 1,052,672 bytes. A chunk that does
                    // not fit sets literal 40 without allocating.
                    Comp5.Store32bit(1048576, _MF_WSBLOCK, 13952);
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4)) + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5380, 4)), _MF_WSBLOCK, 13952);
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 13948, 4))
                    {
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 40, 2);
                    }
                    else
                    {
                        _MF_PERFORM_346_26(ref _MF_LCDATA);
                    };
                    // On failure, the partly filled table is passed to _MF_PERFORM_346_113 through
                    // 5324 and dropped here.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) != 0)
                    {
                        Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8)), _MF_WSBLOCK, 5324);
                        _MF_PERFORM_346_113(ref _MF_LCDATA);
                        Comp5.Store64bit(0, _MF_WSBLOCK, 13896);
                        _MF_WSBLOCK[631] = 1;
                        break;
                    };
                    // Both counters at +0 and +4 rise by one, and the new chunk pointer from 640
                    // goes to +12 + (count - 1) * 8; the first chunk lands at +12, the third at
                    // +28.
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA.aep, _MF_LCDATA.aeq, 4)) + 1, _MF_LCDATA.aep, (_MF_LCDATA.aeq));
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA.aep, _MF_LCDATA.aeq + 4, 4)) + 1, _MF_LCDATA.aep, (_MF_LCDATA.aeq + 4));
                    Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 640, 8)), _MF_LCDATA.aep, (_MF_LCDATA.aeq + 12 + ((((int)Comp5.Load32bitU(_MF_LCDATA.aep, _MF_LCDATA.aeq, 4)) - 1) * 8)));
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 13948, 4)) - ((int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4)), _MF_WSBLOCK, 13948);
                };
                // After a full build, the count at +0 is reset from literal offset 0, while +4
                // keeps the number of chunks.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) == 0)
                {
                    Alphanumeric.CopyBlock(_MF_LCDATA.aep, _MF_LCDATA.aeq, _MF_LITBLOCK, 0, 4);
                };
            };
        }

        /// <summary>
        /// Prepares entry aac of the 276-byte table at 5492, which holds a 260-byte field, 8 bytes
        /// at +260, 4 bytes at +268 and a use counter at +272. It also fills the 44-byte descriptor
        /// at 5288 and stores it in slot (counter + zx) of the 44-byte array at 7700. Only entry 1
        /// builds or reuses a chunk table. Returns true only when _MF_PERFORM_346_100 or
        /// _MF_PERFORM_346_99 does.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_109(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            Comp5.Store64bit(0, _MF_WSBLOCK, 13896);
            Buffer.BlockCopy(_MF_WSBLOCK, 5752 + ((((int)aac) - 1) * 276), _MF_WSBLOCK, 13880, 8);
            if (aac == 1)
            {
                if (Comp5.Load32bitU(_MF_WSBLOCK, 5444, 4) == 1 && _MF_WSBLOCK[631] == 0)
                {
                    Alphanumeric.CopyBlock(_MF_WSBLOCK, 13880, _MF_LITBLOCK, 72, 8);
                    this._MF_PERFORM_346_112(ref _MF_LCDATA);
                }
                else if (Comp5.Load32bitU(_MF_WSBLOCK, 5444, 4) > 1 && _MF_WSBLOCK[630] == 1)
                {
                    // With more than one entry and byte 630 set, the table saved at 5324 earlier
                    // is reused; its count at +0 is reset from literal offset 0.
                    Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 5324, 8)), _MF_WSBLOCK, 13896);
                    if (Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8) != 0)
                    {
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 13880, _MF_LITBLOCK, 72, 8);
                        Reference _MF_ptr;
                        _MF_ptr = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8)), 0, this);
                        _MF_LCDATA.aep = _MF_ptr.Bytes;
                        _MF_LCDATA.aeq = _MF_ptr.Index;
                        Alphanumeric.CopyBlock(_MF_LCDATA.aep, _MF_LCDATA.aeq, _MF_LITBLOCK, 0, 4);
                    };
                };
            };
            // 5324 lies 36 bytes into the descriptor copied below, so the table pointer, or zero,
            // goes into each slot with it.
            Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13896, 8)), _MF_WSBLOCK, 5324);
            // An entry whose use counter is zero is set up first. The last entry (aac not below
            // the count at 5444) also runs _MF_PERFORM_346_100 and _MF_PERFORM_346_99, then takes
            // its 260-byte field from 264552 and +268 from 13468.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 5764 + ((((int)aac) - 1) * 276), 4) == 0)
            {
                if (aac >= Comp5.Load32bitU(_MF_WSBLOCK, 5444, 4))
                {
                    if (this._MF_PERFORM_346_100(ref _MF_LCDATA) || _MF_PERFORM_346_99(ref _MF_LCDATA))
                        return true;
                    Buffer.BlockCopy(_MF_WSBLOCK, 264552, _MF_WSBLOCK, 5492 + ((((int)aac) - 1) * 276), 260);
                    Buffer.BlockCopy(_MF_WSBLOCK, 13468, _MF_WSBLOCK, 5760 + ((((int)aac) - 1) * 276), 4);
                };
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 5752 + ((((int)aac) - 1) * 276), _MF_LITBLOCK, 72, 8);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13880, _MF_LITBLOCK, 72, 8);
            };
            Buffer.BlockCopy(_MF_WSBLOCK, 5760 + ((((int)aac) - 1) * 276), _MF_WSBLOCK, 13892, 4);
            // Resets the write position that _MF_PERFORM_346_110 uses before any record is
            // appended.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 13888, _MF_LITBLOCK, 0, 4);
            Buffer.BlockCopy(_MF_WSBLOCK, 13880, _MF_WSBLOCK, 5288, 8);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 5296, _MF_LITBLOCK, 0, 4);
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 5300, _MF_LITBLOCK, 0, 4);
            // The use counter rises by one and, plus zx, gives the slot number at 5448; a counter
            // of 2 becomes 3 and, with zx 0, selects 7700 + 2 * 44 = 7788.
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5764 + ((((int)aac) - 1) * 276), 4)) + 1, _MF_WSBLOCK, 5764 + ((((int)aac) - 1) * 276));
            Buffer.BlockCopy(_MF_WSBLOCK, 5764 + ((((int)aac) - 1) * 276), _MF_WSBLOCK, 5448, 4);
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5448, 4)) + ((int)zx), _MF_WSBLOCK, 5448);
            // Only the last entry also records the slot number at 5440.
            if (aac == Comp5.Load32bitU(_MF_WSBLOCK, 5444, 4))
            {
                Buffer.BlockCopy(_MF_WSBLOCK, 5448, _MF_WSBLOCK, 5440, 4);
            };
            Comp5.Store32bit(((int)zx), _MF_WSBLOCK, 5472);
            Buffer.BlockCopy(_MF_WSBLOCK, 13892, _MF_WSBLOCK, 5312, 4);
            Buffer.BlockCopy(_MF_WSBLOCK, 5288, _MF_WSBLOCK, 7700 + ((((int)Comp5.Load32bitU(_MF_WSBLOCK, 5448, 4)) - 1) * 44), 44);
            Reference _MF_ptr_1;
            _MF_ptr_1 = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 5352, 8)), 0, this);
            _MF_LCDATA.ada = _MF_ptr_1.Bytes;
            _MF_LCDATA.adb = _MF_ptr_1.Index;

            return false;
        }

        /// <summary>
        /// Runs one pass for entry 1. It points adl/adm at the buffer whose address is at 13416,
        /// then runs _MF_PERFORM_346_109, then _MF_PERFORM_346_81, and then loops over
        /// _MF_PERFORM_346_68 and _MF_PERFORM_346_110. If _MF_PERFORM_346_111 then returns false,
        /// the 8 bytes at 992 go to entry 1's field at 5752 and false is returned; every other path
        /// returns true.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_82(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            Reference _MF_ptr;
            _MF_ptr = Reference.GetReference(((long)Comp5.Load64bitU(_MF_WSBLOCK, 13416, 8)), 0, this);
            _MF_LCDATA.adl = _MF_ptr.Bytes;
            _MF_LCDATA.adm = _MF_ptr.Index;
            aac = 1;
            zx = 0;
            if (!_MF_PERFORM_346_109(ref _MF_LCDATA) && !_MF_PERFORM_346_81(ref _MF_LCDATA))
            {
                while (true)
                {
                    if (_MF_PERFORM_346_68(ref _MF_LCDATA))
                        return true;
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) != 0)
                        break;
                    // When 5432 is 2, the countdown left in 13904 becomes the prefix
                    // _MF_PERFORM_346_110 writes from 1024, and 13904 is reset from literal offset
                    // 0.
                    if (_MF_WSBLOCK[5432] == 2)
                    {
                        Buffer.BlockCopy(_MF_WSBLOCK, 13904, _MF_WSBLOCK, 1024, 4);
                        Alphanumeric.CopyBlock(_MF_WSBLOCK, 13904, _MF_LITBLOCK, 0, 4);
                    };
                    // The source pointer at 640 becomes the acy/acz address plus the record offset
                    // 13908 plus 13, which skips the node's leading 13 bytes.
                    Comp5.Store64bit(((long)(Reference.GetPointer64(_MF_LCDATA.acy, _MF_LCDATA.acz, 0, this))), _MF_WSBLOCK, 640);
                    Reference.ChangePointer64Address(_MF_WSBLOCK, 640, (((int)Comp5.Load32bitU(_MF_WSBLOCK, 13908, 4))), 0, this);
                    Reference.ChangePointer64Address(_MF_WSBLOCK, 640, (13), 0, this);
                    if (_MF_PERFORM_346_110(ref _MF_LCDATA))
                        return true;
                };
                if (!this._MF_PERFORM_346_111(ref _MF_LCDATA))
                {
                    Buffer.BlockCopy(_MF_WSBLOCK, 992, _MF_WSBLOCK, 5752, 8);
                    return false;
                };
            };

            return true;
        }

        /// <summary>
        /// Allocates the byte count at 13952 through CBL_ALLOC_MEM and stores the new address in
        /// the 8-byte pointer at 640. The 32-bit result is stored most significant byte first at
        /// 284920, so 0x00000102 becomes 00 00 01 02. A result matching literal offset 0 stores
        /// literal 6 in 13476; any other result clears 640 and stores literal 40.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;

            int _MF_x = QuabeVex.COBOL.Runtime.MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_WSBLOCK, 640, 8, unchecked((int)0x9F000000)), Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4), 0);
            unchecked
            {
                byte[] _MF_tmpArray;
                _MF_tmpArray = _MF_WSBLOCK;
                _MF_tmpArray[284923] = (byte)(_MF_x);
                _MF_tmpArray[284922] = (byte)(_MF_x = _MF_x >> 8);
                _MF_tmpArray[284921] = (byte)(_MF_x = _MF_x >> 8);
                _MF_tmpArray[284920] = (byte)(_MF_x >> 8);
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 284920, _MF_LITBLOCK, 0, 4) == 0)
            {
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2);
            }
            else
            {
                Comp5.Store64bit(0, _MF_WSBLOCK, 640);
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 40, 2);
            };
        }
    }
}
