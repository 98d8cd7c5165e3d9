/*
 * Builds a full path in the local block at offset 1488 from the name at local 968 and the base
 * path text at working storage 3152, then calls _MF_PERFORM_346_105 once at each separator it
 * finds and once for the whole path. _MF_PERFORM_346_68 picks a 93-byte block and runs that
 * resolution followed by steps 10 to 13. _MF_PERFORM_346_156 wraps it, saving the name, alb, a
 * 4096-byte block and aln beforehand and restoring them afterwards. _MF_PERFORM_346_67 and
 * _MF_PERFORM_346_146 cut a leading part off the name and shorten alb to match. The steps share
 * state through fixed offsets: local 44, 52 and 68 hold counters, working storage 3412 holds the
 * path length and 649 the separator byte.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Program;
#pragma warning disable 109,1591
namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Resolves the name at local 968 into a path at local 1488 and leaves its length in
        /// working storage 3412. A name whose first real byte (past an optional opening quote) is
        /// not the separator is joined onto the base path. The exception is a name with a colon as
        /// its second real byte while mf is not 128. Those names, and names starting with the
        /// separator, are copied instead, and a rooted name first gets the first two base bytes in
        /// front of it. Either way, the final loop reports each prefix to _MF_PERFORM_346_105.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage;
            workingStorage = _MF_WSBLOCK;
            // Set only when the join branch is entered; every other name goes through the fallback
            // block further down.
            bool resolved = false;
            // Local 52 becomes the 1-based index of the first real name byte: 2 when the name
            // opens with a double quote (byte 34), 1 otherwise. The later tests of the first byte,
            // the quoted-name branch of the join and the start of the reporting loop all read it.
            if (((_MF_LCDATA._MF_LCBLOCK[968]) == ((byte)(34))))
            {
                Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 52);
            }
            else
            {
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 52);
            }
            byte[] fileName;
            fileName = _MF_LCDATA._MF_LCBLOCK;
            int fileNameStart;
            fileNameStart = 968;
            int offset;
            // Zero-based index of the first real byte. Comparing it with the separator at working
            // storage 649 splits rooted names, which go to the fallback, from relative ones.
            offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) - 1);
            int position;
            if (((fileName[fileNameStart + offset]) != (workingStorage[649])))
            {
                byte[] nextName;
                nextName = _MF_LCDATA._MF_LCBLOCK;
                int nextNameStart;
                nextNameStart = 968;
                // Index of the byte after the first real one. The test below lets the name through
                // unless that byte is a colon (58) and mf is not 128. When mf is 128, every name
                // that does not start with the separator is joined.
                offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) + 1 - 1);
                if (((nextName[nextNameStart + offset]) != ((byte)(58))) && ((128) != (mf)) || ((128) == (mf)))
                {
                    // The name is copied to 1488 and local 44 is set to alb before
                    // _MF_PERFORM_346_104 runs. The 1488 area is then overwritten by the trimmed
                    // base from 3152, so only local 44 and the working storage carry results
                    // forward from that call.
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, 260);
                    Comp5.Store32bit((int)(_MF_LCDATA.alb), _MF_LCDATA._MF_LCBLOCK, 44);
                    _MF_PERFORM_346_104(ref _MF_LCDATA);
                    // Trim the base at 3152 from the right. The index starts at 260 and steps back
                    // over spaces and zero bytes, so 3412 ends as the 1-based index of the last
                    // other byte. A base of four visible bytes followed by padding leaves 3412 at
                    // 4.
                    Comp5.Store32bit(260, workingStorage, 3412);
                    while (true)
                    {
                        byte[] directory;
                        directory = workingStorage;
                        int directoryStart;
                        directoryStart = 3152;
                        offset = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) - 1);
                        if (((directory[directoryStart + offset]) != ((byte)(32)))
                            && ((directory[directoryStart + offset]) != ((byte)(0))))
                        {
                            break;
                        }
                        Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4) + -1)), workingStorage, 3412);
                    }
                    // The trimmed base becomes the start of the path, and 3412 is its length.
                    Buffer.BlockCopy(workingStorage, 3152, _MF_LCDATA._MF_LCBLOCK, 1488, 260);
                    // When local 44 is zero, nothing is joined and the path is the base as copied,
                    // with no quote stripping or step removal.
                    if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) != (0u)))
                    {
                        // The join is also skipped, leaving the base alone, in two cases. One is
                        // local 44 at 2 with a dot right after a leading quote. The other is local
                        // 44 at 1 with a dot as the first byte. Local 52 is always 1 or 2 here, so
                        // the zero test in the inner condition never holds.
                        if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) != (2u))
                            || ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) != (2u))
                            || ((_MF_LCDATA._MF_LCBLOCK[968 + 1]) != ((byte)(46))))
                        {
                            if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) == (0u))
                                || ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) != (1u))
                                || ((_MF_LCDATA._MF_LCBLOCK[968]) != ((byte)(46))))
                            {
                                // A base that begins with a double quote is moved left one byte
                                // over its first 3412 - 1 bytes, and the length drops by 2 to
                                // leave out both quotes. For a quoted base of 6 bytes the length
                                // becomes 4. The closing quote then sits at position 5, where the
                                // separator is written next.
                                if (((_MF_LCDATA._MF_LCBLOCK[1488]) == ((byte)(34))))
                                {
                                    byte[] quotedPath;
                                    quotedPath = _MF_LCDATA._MF_LCBLOCK;
                                    int quotedStart;
                                    quotedStart = 1488;
                                    offset = ((int)((Comp5.Load32bitU(workingStorage, 3412, 4)) - 1L));
                                    int unquotedStart;
                                    unquotedStart = (quotedStart + 1);
                                    byte[] strippedPath;
                                    strippedPath = _MF_LCDATA._MF_LCBLOCK;
                                    int strippedStart;
                                    strippedStart = 1488;
                                    position = ((int)((Comp5.Load32bitU(workingStorage, 3412, 4)) - 1L));
                                    Alphanumeric.MoveAlphaToAlpha(quotedPath, unquotedStart, strippedPath, strippedStart, offset, position);
                                    Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4) - 2)), workingStorage, 3412);
                                }
                                // nr counts the separator positions this scan records in nt. It
                                // restarts at zero for each resolution.
                                nr = 0;
                                // Append one separator after the base. 3412 grows by one, and the
                                // byte at that 1-based position becomes the separator from working
                                // storage 649. From here 3412 is also the zero-based offset where
                                // the name's bytes go.
                                Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4) + 1)), workingStorage, 3412);
                                byte[] separatorSource;
                                separatorSource = workingStorage;
                                int separatorStart;
                                separatorStart = 649;
                                byte[] joinedPath;
                                joinedPath = _MF_LCDATA._MF_LCBLOCK;
                                int joinedStart;
                                joinedStart = 1488;
                                offset = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) - 1);
                                Buffer.BlockCopy(separatorSource, separatorStart, joinedPath, joinedStart + offset, 1);
                                int extent;
                                // For a quoted name, local 44 loses one for the opening quote and
                                // the copy starts one byte later. The closing quote is still
                                // copied across; the scan below squeezes it out.
                                if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) == (2u)))
                                {
                                    Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)
                                    - 1)), _MF_LCDATA._MF_LCBLOCK, 44);
                                    if (((_MF_LCDATA._MF_LCBLOCK[968 + 1]) == ((byte)(46)))
                                        && ((_MF_LCDATA._MF_LCBLOCK[968 + 2]) == (workingStorage[649])))
                                    {
                                        Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - 2)), _MF_LCDATA._MF_LCBLOCK, 44);
                                        byte[] relativeName;
                                        relativeName = _MF_LCDATA._MF_LCBLOCK;
                                        int relativeStart;
                                        relativeStart = 968;
                                        // A dot and separator right after the quote are skipped as
                                        // well: copying starts three bytes into the name, and
                                        // local 44 has been reduced by three in total.
                                        offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)));
                                        int relativeFrom;
                                        relativeFrom = (relativeStart + 3);
                                        byte[] joinedTarget;
                                        joinedTarget = _MF_LCDATA._MF_LCBLOCK;
                                        int joinedTargetStart;
                                        joinedTargetStart = 1488;
                                        position = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) + 1 - 1);
                                        // The name may not start beyond the 260-byte area. A base
                                        // trimmed to the full 260 bytes makes 3412 reach 261 after
                                        // the separator, and this throws.
                                        if (((260 - position) < (0)))
                                        {
                                            throw new COBOLRefModOverflowException();
                                        }
                                        extent = (260 - position);
                                        // The receiving length is whatever is left of the 260
                                        // bytes after the base and the separator.
                                        Alphanumeric.MoveAlphaToAlpha(relativeName, relativeFrom, joinedTarget, (joinedTargetStart + position), offset, extent);
                                    }
                                    else
                                    {
                                        // A quoted name without the dot-separator pair is copied
                                        // from the byte after its quote.
                                        byte[] relativeName;
                                        relativeName = _MF_LCDATA._MF_LCBLOCK;
                                        int relativeStart;
                                        relativeStart = 968;
                                        offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)));
                                        int relativeFrom;
                                        relativeFrom = (relativeStart + 1);
                                        byte[] joinedTarget;
                                        joinedTarget = _MF_LCDATA._MF_LCBLOCK;
                                        int joinedTargetStart;
                                        joinedTargetStart = 1488;
                                        position = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) + 1 - 1);
                                        if (((260 - position) < (0)))
                                        {
                                            throw new COBOLRefModOverflowException();
                                        }
                                        extent = (260 - position);
                                        Alphanumeric.MoveAlphaToAlpha(relativeName, relativeFrom, joinedTarget, (joinedTargetStart + position), offset, extent);
                                    }
                                }
                                else
                                if (((_MF_LCDATA._MF_LCBLOCK[968]) == ((byte)(46)))
                                    && ((_MF_LCDATA._MF_LCBLOCK[968 + 1]) == (workingStorage[649])))
                                {
                                    // An unquoted name starting with a dot and the separator drops
                                    // both bytes. Writing / for the separator, the name ./da with
                                    // alb 4 copies da with local 44 at 2.
                                    Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - 2)), _MF_LCDATA._MF_LCBLOCK, 44);
                                    byte[] relativeName;
                                    relativeName = _MF_LCDATA._MF_LCBLOCK;
                                    int relativeStart;
                                    relativeStart = 968;
                                    offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)));
                                    int relativeFrom;
                                    relativeFrom = (relativeStart + 2);
                                    byte[] joinedTarget;
                                    joinedTarget = _MF_LCDATA._MF_LCBLOCK;
                                    int joinedTargetStart;
                                    joinedTargetStart = 1488;
                                    position = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) + 1 - 1);
                                    if (((260 - position) < (0)))
                                    {
                                        throw new COBOLRefModOverflowException();
                                    }
                                    extent = (260 - position);
                                    Alphanumeric.MoveAlphaToAlpha(relativeName, relativeFrom, joinedTarget, (joinedTargetStart + position), offset, extent);
                                }
                                else
                                {
                                    // Any other unquoted name is copied whole: local 44 bytes from
                                    // its first byte.
                                    byte[] relativeName;
                                    relativeName = _MF_LCDATA._MF_LCBLOCK;
                                    int relativeStart;
                                    relativeStart = 968;
                                    offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)));
                                    byte[] joinedTarget;
                                    joinedTarget = _MF_LCDATA._MF_LCBLOCK;
                                    int joinedTargetStart;
                                    joinedTargetStart = 1488;
                                    position = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) + 1 - 1);
                                    if (((260 - position) < (0)))
                                    {
                                        throw new COBOLRefModOverflowException();
                                    }
                                    extent = (260 - position);
                                    Alphanumeric.MoveAlphaToAlpha(relativeName, relativeStart, joinedTarget, (joinedTargetStart + position), offset, extent);
                                }
                                // 3412 becomes the full joined length: base, separator and the
                                // copied name bytes, including any quote still in the name.
                                Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4)
                                + Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4))
                                    ), workingStorage, 3412);
                                // Scan the joined path with local 68 as a 1-based cursor, up to
                                // 3412. Separators are recorded, a double quote is squeezed out,
                                // and a two-byte parent step removes the directory before it. 3412
                                // is not reduced as bytes are removed, so the scan also passes
                                // over the tail moved up behind them.
                                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 68);
                                while (true)
                                {
                                    if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4) > Comp5.Load32bitU(workingStorage,
                                    3412,
                                    4))))
                                    {
                                        break;
                                    }
                                    byte[] scanPath;
                                    scanPath = _MF_LCDATA._MF_LCBLOCK;
                                    int scanStart;
                                    scanStart = 1488;
                                    offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)) - 1);
                                    position = (scanStart + offset);
                                    byte[] scanned;
                                    scanned = scanPath;
                                    if (((scanned[position]) == (workingStorage[649])))
                                    {
                                        nr++;
                                        // nt keeps each separator's 1-based position, stored as a
                                        // byte.
                                        nt[(nr - 1)] = (byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4));
                                    }
                                    else
                                    {
                                        int moveLength, moveOffset, moveTargetLength;
                                        // The rest of the 260-byte area moves left by one over the
                                        // quote. The cursor then steps back, so the increment at
                                        // the end of the loop re-examines the byte that moved into
                                        // this slot.
                                        if (((scanned[position]) == ((byte)(34))))
                                        {
                                            byte[] shiftSource;
                                            shiftSource = _MF_LCDATA._MF_LCBLOCK;
                                            int shiftSourceStart;
                                            shiftSourceStart = 1488;
                                            extent = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)) + 1 - 1);
                                            if (((260 - extent) < (0)))
                                            {
                                                throw new COBOLRefModOverflowException();
                                            }
                                            moveLength = (260 - extent);
                                            int shiftFrom;
                                            shiftFrom = (shiftSourceStart + extent);
                                            byte[] shiftTarget;
                                            shiftTarget = _MF_LCDATA._MF_LCBLOCK;
                                            int shiftTargetStart;
                                            shiftTargetStart = 1488;
                                            moveOffset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)) - 1);
                                            if (((260 - moveOffset) < (0)))
                                            {
                                                throw new COBOLRefModOverflowException();
                                            }
                                            moveTargetLength = (260 - moveOffset);
                                            Alphanumeric.MoveAlphaToAlpha(shiftSource, shiftFrom, shiftTarget, (shiftTargetStart + moveOffset), moveLength, moveTargetLength);
                                            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)
                                            - 1)), _MF_LCDATA._MF_LCBLOCK, 68);
                                        }
                                        else
                                        if (((scanned[position]) == ((byte)(46))))
                                        {
                                            byte[] compared;
                                            compared = _MF_LCDATA._MF_LCBLOCK;
                                            int comparedStart;
                                            comparedStart = 1488;
                                            extent = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)) - 1);
                                            // The two bytes starting at this dot are compared with
                                            // the two-byte literal at offset 989.
                                            if (((Alphanumeric.CompareAlphaToAlpha(compared, (comparedStart + extent), _MF_LITBLOCK,
                                            989,
                                            2,
                                            2)) == (0)))
                                            {
                                                // A parent step with fewer than two separators on
                                                // record (none, or only the one after the root or
                                                // drive) has nothing to remove. The scan stops here
                                                // and leaves the rest of the path unchanged.
                                                if (((2) > (nr)))
                                                {
                                                    break;
                                                }
                                                byte[] shiftSource;
                                                shiftSource = _MF_LCDATA._MF_LCBLOCK;
                                                int shiftSourceStart;
                                                shiftSourceStart = 1488;
                                                // The source starts three bytes past the dot's
                                                // zero-based index, just after the step and the byte
                                                // following it. The target is the byte after the
                                                // separator at nt[nr - 2]. Writing / for the
                                                // separator: in C:/a/b/../c the separators sit at 3,
                                                // 5 and 7 and the step at 8. Bytes from position 11
                                                // move to position 6, giving C:/a/c.
                                                extent = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)) + 3 - 1);
                                                if (((260 - extent) < (0)))
                                                {
                                                    throw new COBOLRefModOverflowException();
                                                }
                                                moveLength = (260 - extent);
                                                int shiftFrom;
                                                shiftFrom = (shiftSourceStart + extent);
                                                byte[] shiftTarget;
                                                shiftTarget = _MF_LCDATA._MF_LCBLOCK;
                                                int shiftTargetStart;
                                                shiftTargetStart = 1488;
                                                // nt[nr - 2] is the separator before the last
                                                // recorded one. Everything after it, up to the byte
                                                // after the parent step, is dropped. The guard above
                                                // leaves at least two recorded separators.
                                                moveOffset = ((nt[(nr - 1 - 1)] + 1) - 1);
                                                if (((260 - moveOffset) < (0)))
                                                {
                                                    throw new COBOLRefModOverflowException();
                                                }
                                                moveTargetLength = (260 - moveOffset);
                                                Alphanumeric.MoveAlphaToAlpha(shiftSource, shiftFrom, shiftTarget, (shiftTargetStart + moveOffset), moveLength, moveTargetLength);
                                                // The cursor moves back to that earlier separator
                                                // and nr drops by one. After the increment, the scan
                                                // resumes at the first moved byte, and the next
                                                // separator found overwrites the entry of the
                                                // removed directory.
                                                Comp5.Store32bit((int)(nt[(nr - 1 - 1)]), _MF_LCDATA._MF_LCBLOCK, 68);
                                                nr--;
                                            }
                                        }
                                    }
                                    Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 68, 4)
                                    + 1))
                                        , _MF_LCDATA._MF_LCBLOCK, 68);
                                }
                                // Trim trailing spaces from 260 again. Only byte 32 is skipped
                                // here, whereas the base trim above also skipped zero bytes.
                                Comp5.Store32bit(260, workingStorage, 3412);
                                while (true)
                                {
                                    byte[] trimmed;
                                    trimmed = _MF_LCDATA._MF_LCBLOCK;
                                    int trimmedStart;
                                    trimmedStart = 1488;
                                    offset = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) - 1);
                                    if (((trimmed[trimmedStart + offset]) != ((byte)(32))))
                                    {
                                        break;
                                    }
                                    Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4) + -1)), workingStorage, 3412);
                                }
                                byte[] lastPath;
                                lastPath = _MF_LCDATA._MF_LCBLOCK;
                                int lastStart;
                                lastStart = 1488;
                                offset = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) - 1);
                                // A trailing separator is blanked and the length shortened by one.
                                // A joined path C:/a/ therefore ends as C:/a with 3412 at 4.
                                if (((lastPath[lastStart + offset]) == (workingStorage[649])))
                                {
                                    byte[] endPath;
                                    endPath = _MF_LCDATA._MF_LCBLOCK;
                                    int endStart;
                                    endStart = 1488;
                                    offset = ((int)(Comp5.Load32bitU(workingStorage, 3412, 4)) - 1);
                                    endPath[endStart + offset] = 32;
                                    Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4) - 1)),
                                    workingStorage, 3412);
                                }
                            }
                        }
                    }
                    // Reached whenever the join branch was entered, including when local 44 was
                    // zero or the join was skipped for a dot.
                    resolved = true;
                }
            }
            // Fallback for names whose first real byte is the separator, and for colon-second
            // names while mf is not 128.
            if (!resolved)
            {
                Comp5.Store32bit((int)(_MF_LCDATA.alb), _MF_LCDATA._MF_LCBLOCK, 44);
                // When mf is not 128, a name starting with the separator gets the first two bytes
                // of the base (after its opening quote, if any) in front of it; other names are
                // copied unchanged. When mf is 128, only rooted names reach this point, and they
                // are copied unchanged.
                if (((128) != (mf)))
                {
                    byte[] checkName;
                    checkName = _MF_LCDATA._MF_LCBLOCK;
                    int checkStart;
                    checkStart = 968;
                    offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) - 1);
                    if (((checkName[checkStart + offset]) == (workingStorage[649])))
                    {
                        if (((workingStorage[3152]) == ((byte)(34))))
                        {
                            Alphanumeric.MoveAlphaToAlpha(workingStorage, 3152 + 1, _MF_LCDATA._MF_LCBLOCK, 1488, 2, 260)
                                ;
                        }
                        else
                        {
                            Alphanumeric.MoveAlphaToAlpha(workingStorage, 3152, _MF_LCDATA._MF_LCBLOCK, 1488, 2, 260);
                        }
                        byte[] copySource;
                        copySource = _MF_LCDATA._MF_LCBLOCK;
                        int copyStart;
                        copyStart = 968;
                        offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) - 1);
                        int copyFrom;
                        copyFrom = (copyStart + offset);
                        byte[] copyTarget;
                        copyTarget = _MF_LCDATA._MF_LCBLOCK;
                        int copyTargetStart;
                        copyTargetStart = 1488;
                        position = ((int)(_MF_LCDATA.alb));
                        // alb bytes are copied from the name's first real byte to offset 1490, and
                        // local 44 grows by 2. Writing / for the separator, base C:/x and name /y
                        // with alb 2 give C:/y with local 44 at 4.
                        Buffer.BlockCopy(copySource, copyFrom, copyTarget, copyTargetStart + 2, position);
                        Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)
                        + 2)), _MF_LCDATA._MF_LCBLOCK, 44);
                    }
                    else
                    {
                        Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, 260);
                    }
                }
                else
                {
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, 260);
                }
                // _MF_PERFORM_346_104 runs on the copied name. 3412 is then taken from the four
                // bytes at local 44 as they stand after that call.
                _MF_PERFORM_346_104(ref _MF_LCDATA);
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 44, workingStorage, 3412, 4);
            }

            // The reporting pass starts local 44 at the first real byte (1 or 2) and walks up to
            // just before 3412.
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 52, _MF_LCDATA._MF_LCBLOCK, 44, 4);
            while (true)
            {
                if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) >= Comp5.Load32bitU(workingStorage, 3412, 4)))
                    )
                {
                    break;
                }
                byte[] spacedPath;
                spacedPath = _MF_LCDATA._MF_LCBLOCK;
                int spacedStart;
                spacedStart = 1488;
                offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1);
                // A space inside a path that does not begin with a double quote shifts the whole
                // path right by one, using 2008 as a scratch copy. The one-byte literal at offset
                // 988 goes in front, and the last of the 260 bytes is dropped. Local 44 and 3412
                // both grow, so they keep pointing at the same path bytes.
                if (((spacedPath[spacedStart + offset]) == ((byte)(32))) && ((_MF_LCDATA
                ._MF_LCBLOCK[1488]) != ((byte)(34))))
                {
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 1488, _MF_LCDATA._MF_LCBLOCK, 2008, 260);
                    Buffer.BlockCopy(_MF_LITBLOCK, 988, _MF_LCDATA._MF_LCBLOCK, 1488, 1);
                    Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 2008, _MF_LCDATA._MF_LCBLOCK, 1488 + 1, 259);
                    Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)
                    + 1)), _MF_LCDATA._MF_LCBLOCK, 44);
                    Comp5.Store32bit((int)((Comp5.Load32bitU(workingStorage, 3412, 4) + 1)), workingStorage, 3412);
                }
                byte[] separatorPath;
                separatorPath = _MF_LCDATA._MF_LCBLOCK;
                int separatorCheckStart;
                separatorCheckStart = 1488;
                offset = ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) - 1);
                if (((separatorPath[separatorCheckStart + offset]) == (workingStorage[649])))
                {
                    // At each separator, the 16-bit field at working storage 3472 gets the length
                    // of the prefix before it, and _MF_PERFORM_346_105 is called. A separator in
                    // first position keeps length 1. Writing / for the separator: C:/a/b with
                    // local 52 at 1 gives calls with 2, then 4, and the final call below with 6.
                    Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)), workingStorage, 3472);
                    if (((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)) != (1u)))
                    {
                        Comp5.Store16bit((short)((((int)(Comp5.Load32bitU(workingStorage, 3472, 2)) - 1))), workingStorage,
                        3472);
                    }
                    _MF_PERFORM_346_105(ref _MF_LCDATA);
                }
                Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)
                + 1)), _MF_LCDATA._MF_LCBLOCK, 44);
            }
            // After the loop, local 44 equals 3412 unless it started past it, so this last call
            // covers the whole path.
            Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4)), workingStorage, 3472);
            _MF_PERFORM_346_105(ref _MF_LCDATA);
        }
        /// <summary>
        /// Resets per-call state. Working storage 3482 records 1 when mf is 128 and 0 otherwise,
        /// and als and alt are cleared. _MF_PERFORM_346_68 runs this first, and _MF_PERFORM_346_156
        /// tests als for zero afterwards.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage;
            workingStorage = _MF_WSBLOCK;
            if (((128) == (mf)))
            {
                workingStorage[3482] = (byte)(1);
            }
            else
            {
                workingStorage[3482] = (byte)(0);
            }
            _MF_LCDATA.als = 0;
            _MF_LCDATA.alt = 0;
        }
        /// <summary>
        /// After _MF_PERFORM_346_8, fills the 93 bytes at working storage 680 from another 93-byte
        /// block. If the bit with value 32 in local byte 14221 is set, the block at 872 is used and
        /// nothing else runs. Otherwise the block at 968 is taken and then replaced according to
        /// ahx[ahy + 5]: 0 or 1 picks 1064, 2 picks 1256, 3 picks 1160, and any other value keeps
        /// 968. Steps 9 to 13 then run in that order, with path resolution first.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_68(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage;
            workingStorage = _MF_WSBLOCK;
            _MF_PERFORM_346_8(ref _MF_LCDATA);
            if ((((_MF_LCDATA
            ._MF_LCBLOCK[14221] & 32) != 0)))
            {
                Buffer.BlockCopy(workingStorage, 872, workingStorage, 680, 93);
            }
            else
            {
                Buffer.BlockCopy(workingStorage, 968, workingStorage, 680, 93);
                switch (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 5])
                {
                    case 0:
                    case 1:
                    {
                        Buffer.BlockCopy(workingStorage, 1064, workingStorage, 680, 93);
                    }
                    break;
                    case 2:
                    {
                        Buffer.BlockCopy(workingStorage, 1256, workingStorage, 680, 93);
                    }
                    break;
                    case 3:
                    {
                        Buffer.BlockCopy(workingStorage, 1160, workingStorage, 680, 93);
                    }
                    break;
                }
                _MF_PERFORM_346_9(ref _MF_LCDATA);
                _MF_PERFORM_346_10(ref _MF_LCDATA);
                _MF_PERFORM_346_11(ref _MF_LCDATA);
                _MF_PERFORM_346_12(ref _MF_LCDATA);
                _MF_PERFORM_346_13(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Runs _MF_PERFORM_346_68 on a working copy. The 260-byte name at 968 with alb, and the
        /// 4096 bytes at 3584 with aln, are saved to 708, ald, 7680 and alo first. They are
        /// restored at the end, whatever the steps in between change. When amq is 1,
        /// _MF_PERFORM_346_67 runs before the save, so the shortened name it leaves is what gets
        /// restored.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_156(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage;
            workingStorage = _MF_WSBLOCK;
            if ((((1) == ((int)(_MF_LCDATA.amq)))))
            {
                _MF_PERFORM_346_67(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 708, 260);
            _MF_LCDATA.ald = _MF_LCDATA.alb;
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 3584, _MF_LCDATA._MF_LCBLOCK, 7680, 4096);
            _MF_LCDATA.alo = _MF_LCDATA.aln;
            _MF_PERFORM_346_68(ref _MF_LCDATA);
            // als was cleared by _MF_PERFORM_346_8 inside _MF_PERFORM_346_68, so this block is
            // skipped only when something after that reset made it nonzero.
            if ((((0) == (_MF_LCDATA.als))))
            {
                _MF_PERFORM_346_138(ref _MF_LCDATA);
                // The name is copied to both 1488 and 1748 between _MF_PERFORM_346_138 and
                // _MF_PERFORM_346_136, replacing whatever 1488 held, including the path built by
                // _MF_PERFORM_346_9.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1488, 260)
                    ;
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LCDATA._MF_LCBLOCK, 1748, 260)
                    ;
                _MF_PERFORM_346_136(ref _MF_LCDATA);
                _MF_PERFORM_346_139(ref _MF_LCDATA);
            }
            // With amq at 1, the four bytes at working storage 15464 come from literal offset 0
            // when working storage 729 holds 17, and from offset 686 otherwise. Any other amq runs
            // _MF_PERFORM_346_155 instead.
            if ((((1) == ((int)(_MF_LCDATA.amq)))))
            {
                if (((workingStorage[729]) == (17)))
                {
                    Alphanumeric.CopyBlock(workingStorage, 15464, _MF_LITBLOCK, 0, 4);
                }
                else
                {
                    Alphanumeric.CopyBlock(workingStorage, 15464, _MF_LITBLOCK, 686, 4);
                }
            }
            else
            {
                _MF_PERFORM_346_155(ref _MF_LCDATA);
            }
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 708, _MF_LCDATA._MF_LCBLOCK, 968, 260);
            _MF_LCDATA.alb = _MF_LCDATA.ald;
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 7680, _MF_LCDATA._MF_LCBLOCK, 3584, 4096);
            _MF_LCDATA.aln = _MF_LCDATA.alo;
        }
        /// <summary>
        /// Splits a leading part off the name at 968. Local 52 is loaded from the four literal
        /// bytes at offset 0 and counts colons (byte 58) from 1-based position 10 onward, so colons
        /// in the first nine bytes are not counted. When the count reaches 2, the name up to and
        /// including that colon goes to local 3308, the rest moves to the front, alb shrinks by the
        /// same amount and the scan ends. Otherwise, the two bytes at 14048 are loaded from literal
        /// offset 580.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_67(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 52, _MF_LITBLOCK, 0, 4);
            _MF_LCDATA.ali = 10u;
            while (true)
            {
                // The scan stops before position alb, so a colon as the last byte is never
                // counted.
                if ((((_MF_LCDATA.ali >= _MF_LCDATA.alb))))
                {
                    break;
                }
                byte[] fileName;
                fileName = _MF_LCDATA._MF_LCBLOCK;
                int fileNameStart;
                fileNameStart = 968;
                int offset;
                offset = ((int)(_MF_LCDATA.ali) - 1);
                if (((fileName[fileNameStart + offset]) == ((byte)(58))))
                {
                    Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52,
                    4) + 1))
                        , _MF_LCDATA._MF_LCBLOCK, 52);
                    if ((((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) == (2u))))
                    {
                        byte[] prefixSource;
                        prefixSource = _MF_LCDATA._MF_LCBLOCK;
                        int prefixStart;
                        prefixStart = 968;
                        // Example: the count reaching 2 at position 12 of a 20-byte name sends
                        // bytes 1 to 12 to 3308 and moves bytes 13 to 20 to the front, leaving alb
                        // at 8.
                        offset = ((int)(_MF_LCDATA.ali));
                        Alphanumeric.MoveAlphaToAlpha(prefixSource, prefixStart, _MF_LCDATA._MF_LCBLOCK, 3308, offset, 260)
                            ;
                        byte[] restSource;
                        restSource = _MF_LCDATA._MF_LCBLOCK;
                        int restStart;
                        restStart = 968;
                        offset = ((int)(_MF_LCDATA.ali) + 1 - 1);
                        int restLength;
                        restLength = (int)((_MF_LCDATA.alb
                        - _MF_LCDATA.ali));
                        Alphanumeric.MoveAlphaToAlpha(restSource, restStart + offset, _MF_LCDATA._MF_LCBLOCK, 968, restLength,
                        260);
                        _MF_LCDATA.alb = _MF_LCDATA.alb - _MF_LCDATA.ali;
                        break;
                    }
                }
                _MF_LCDATA.ali = _MF_LCDATA.ali + 1u;
            }
            if ((((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 52, 4)) != (2u))))
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 580, 2);
            }
        }
        /// <summary>
        /// When the first five bytes of the name match the five-byte literal at offset 991, they
        /// are cut off. alb drops by 5, the remaining alb bytes move to the start of the name, and
        /// the two bytes at local 14176 are loaded from literal offset 721. The last five bytes of
        /// the old name stay in place after the new end. A name that does not match is left
        /// unchanged.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_146(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ((((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_LITBLOCK, 991, 5, 5))
                == (0))))
            {
                _MF_LCDATA.alb = _MF_LCDATA.alb - 5u;
                byte[] source;
                source = _MF_LCDATA._MF_LCBLOCK;
                int sourceStart;
                sourceStart = (968 + 5);
                byte[] target;
                target = _MF_LCDATA._MF_LCBLOCK;
                int targetStart;
                targetStart = 968;
                int length;
                length = ((int)(_MF_LCDATA.alb));
                Buffer.BlockCopy(source, sourceStart, target, targetStart, length);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14176, _MF_LITBLOCK, 721, 2);
            }
        }
    }
}
#pragma warning restore 109,1591
