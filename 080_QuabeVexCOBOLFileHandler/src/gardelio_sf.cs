/*
 * Keeps a table of 24-byte records in a separately allocated memory block and releases a lock.
 * Each record holds a file id in bytes 0–3 and a directory number in bytes 4–7, and the table must
 * be sorted ascending by directory number. _67 binary-searches the table and leaves an index at
 * 17792; _62 and _12 use that index to insert a record and _14 uses it to remove one, with _85
 * turning it into byte offsets at 17696 and 17700 for both shifts, and _86 doubling the block when
 * it is full. _13 closes the lock database, may wait, then deletes or renames the lock file and
 * steps the source pointer at 17900. All methods share _MF_WSBLOCK at fixed offsets, and the
 * status word at 15464 counts as OK when it equals the first four bytes of _MF_LITBLOCK.
 */
using System;


namespace QuabeVex.COBOL.FileHandler {
public partial class GARDELIO: QuabeVex.COBOL.Program.IObjectControl {

/// <summary>
/// Removes the record at 1-based index 17792 by moving every later record down one 24-byte slot,
/// then decrements the count at 17784 and zeroes the slot that was last. When the index is not
/// below the count, no record moves, so only the last slot is cleared and dropped.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_14(ref _MF_LCTYPE_2 _MF_LCDATA) {
// This is only a second reference to _MF_WSBLOCK, so every store through it changes the shared
// block the other methods read.
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17784, 4))
{
    // PERFORM 0701-GET-BLOCK-INDEX-TO-SPLIT
    _MF_PERFORM_496014_85(ref _MF_LCDATA);
    // _85 left 17696 = (count − index) × 24 and 17700 = index × 24, so their sum is count × 24,
    // the offset just past the last record, which serves as the stop value. Example: count 5 and
    // index 2 give 72 + 48 = 120.
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4)), _MF_LOCAL_WORKING, 17696);
    while (true)
    {
        if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4))
        {
            break;
        }
        // Copies the record starting at byte 17700 into the slot before it, so record index+1
        // lands on record index first. With count 5 and index 2 the copies go 48→24, 72→48 and
        // 96→72 before 17700 reaches 120. Going front to back reads each record before it is
        // overwritten.
        System.Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4) + 1 - 1, _MF_LCDATA.any, _MF_LCDATA.anz + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4) - 24 + 1 - 1, 24);
        // COMPUTE WSLH-LOCIDX-UPPER = WSLH-LOCIDX-UPPER + WSLH-LOCREC-LEN-MAX
        QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4) + 24, _MF_LOCAL_WORKING, 17700);
    }
}
// SUBTRACT 1 FROM WSLH-LOCBLK-CNT
QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17784, 4) - 1, _MF_LOCAL_WORKING, 17784);
// SET WSLH-LOCIDX-LOW TO WSLH-LOCBLK-CNT
System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17784, _MF_LOCAL_WORKING, 17696, 4);
// After the decrement, count × 24 is the offset of the old last slot, which now duplicates its
// neighbour. With count 5→4 that offset is byte 96.
QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) * 24, _MF_LOCAL_WORKING, 17696);
// MOVE ALL X"00" TO WSLH-OVERLAY (WSLH-LOCIDX-LOW : WSLH-LOCREC-LEN-MAX)
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.any, _MF_LCDATA.anz + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) + 1 - 1, (byte)0, 24);
}
/// <summary>
/// Closes the lock database file whose handle is the 4 bytes at offset 80 of the lock area and puts
/// the close's return code in the status word.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_71(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// CALL "CBL_CLOSE_FILE" USING WSLH-LOCKFILE-ID GIVING WSLH-WORK
QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Runtime.ByteStreamAPI.CBL_CLOSE_FILE(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, 4, 168345603)), _MF_LOCAL_WORKING, 15464);
// The handle is overwritten with the literal at _MF_LITBLOCK offset 0 whether or not the close
// succeeded; the outcome survives only in the status word.
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod + 80, _MF_LITBLOCK, 0, 4);
}
/// <summary>
/// Builds a wait request for _21: a 2-byte literal at 16882, the lock id at 16884 and a timeout at
/// 17988.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_70(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 16882, _MF_LITBLOCK, 723, 2);
// MOVE WSLH-LOCK TO WSLH-LOCKVETO-ID
System.Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LOCAL_WORKING, 16884, 4);
// MOVE WSLH-LOCKWNDW TO WSLH-LOCKVETO-TIMEOUT
QuabeVex.COBOL.Program.Comp5.Store32bit((int)pr, _MF_LOCAL_WORKING, 17988);
// The timeout is pr plus the value at 16888. On the path through _13, 16888 was set from the
// literal at _MF_LITBLOCK offset 0 just before this call.
QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17988, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 16888, 4)), _MF_LOCAL_WORKING, 17988);
// When ww() is true the timeout grows by 14, for example from 30 to 44.
if (ww())
{
    // ADD 14 TO WSLH-LOCKVETO-TIMEOUT
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17988, 4) + 14, _MF_LOCAL_WORKING, 17988);
}
// PERFORM 0060-WAIT-AND-RETEST
_MF_PERFORM_496014_21(ref _MF_LCDATA);
}
/// <summary>
/// Releases the lock described by the area at aoc/aod, which holds the lock id at bytes 0–3, the
/// target type at +8, a 12-byte detail at +48, the target name at +96 and the new name at +356.
/// When the detail is all "*", nothing runs after the status is set OK. Otherwise the method either
/// flags an error or closes the lock database and, if that went well, deletes or renames the lock
/// file. Target type 3 then triggers collision handling, and the source pointer at 17900 is
/// stepped.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_13(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// IF WSLH-LOCK-RET-FILE-HANDLE = 0
if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 15480, 4) == 0)
{
    // PERFORM 0010-INIT-LOCK-FILE
    _MF_PERFORM_496014_1(ref _MF_LCDATA);
}
// SET WSLH-TEST-MODE TO TRUE
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4);
// IF WSLH-LOCK-NO-GENERICS NOT = ALL "*"
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, _MF_LITBLOCK, 651, 12, 1) != 0)
{
    // The error literal at 2578 is stored only when all three conditions hold: a lock id unlike
    // the offset-0 literal, a target type other than 2, and os equal to 0. In that case the
    // database is not closed and the delete or rename section is skipped, but the target-type-3
    // and source-pointer steps below still run.
    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod, _MF_LITBLOCK, 0, 4) != 0 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 2 && 0 == os)
    {
        // SET WSLH-LOCK-ERROR TO TRUE
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 2578, 4);
    }
    else
    {
        // Setting 16888 here fixes the addend that _70 puts into the timeout.
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 16888, _MF_LITBLOCK, 0, 4);
        // IF WSLH-LOCK-VERIFY-TIME-ESCAPE = FALSE
        if (0 == ov)
        {
            // PERFORM 0140-VERIFY-TIME-ESCAPE
            _MF_PERFORM_496014_70(ref _MF_LCDATA);
        }
        // PERFORM LFH0107-CLOSE-LFH-LOCK-DB
        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
        {
            // The lock DB is always closed. After an earlier failure the failing status is kept
            // rather than the close's return code.
            _MF_PERFORM_496014_71(ref _MF_LCDATA);
        }
        else
        {
            // The status is held in a fresh 4-byte buffer because _71 always overwrites 15464 with
            // its own return code.
            byte[] statusHold = new byte[4];
            System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 15464, statusHold, 0, 4);
            _MF_PERFORM_496014_71(ref _MF_LCDATA);
            System.Buffer.BlockCopy(statusHold, 0, _MF_LOCAL_WORKING, 15464, 4);
        }
        // IF WSLH-TEST-MODE
        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
        {
            // IF (WSLH-LOCK-TYPE NOT = SPACES AND WSLH-LOCK-TARGET-TYPE NOT = 2) OR
            if (_MF_LCDATA.ana != null && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.ana, _MF_LCDATA.anb, 4) != 0 && QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) != 2 || QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) == 3)
            {
                // MOVE WSLH-LOCK-NEW-NAME TO WSLH-LOCK-TARGET-NAME
                System.Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, _MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
                // MOVE 5 TO WSLH-LOCIDX-WHEREA
                QuabeVex.COBOL.Program.Comp5.Store32bit(5, _MF_LOCAL_WORKING, 17696);
                // PERFORM 0230-LOG-LOCK-ACTIVITY
                _MF_PERFORM_496014_49(ref _MF_LCDATA);
                // PERFORM LFH0114-FORMAT-LNAME-FROM-PATH
                _MF_PERFORM_496014_7(ref _MF_LCDATA);
                // IF WSLH-TEST-MODE
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
                {
                    // IF WSLH-LOCK-TARGET-NAME = WSLH-LOCK-TARGET-NAME OF WSLH-LOCK
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, _MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260) == 0)
                    {
                        // SET WSLH-LOCK-NAME-ADDED TO FALSE
                        oh = 0;
                        // CALL "CBL_DELETE_FILE" USING WSLH-LOCK-NAME GIVING WSLH-LOCK-RET-FILE-HANDLE
                        QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new QuabeVex.COBOL.Program.Reference(_MF_LOCAL_WORKING, 18264, 260, -1744830464)), _MF_LOCAL_WORKING, 15464);
                    }
                    else
                    {
                        // SET WSLH-LOCK-NAME-ADDED TO TRUE
                        oh = 1;
                        // MOVE WSLH-LOCK-TARGET-NAME TO WSLH-LOCK-NEW-NAME
                        System.Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 96, _MF_LOCAL_WORKING, 18792, 260);
                        // MOVE WSLH-LOCK-NAME TO WSLH-LOCK-NAME-HOLD
                        System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 18264, _MF_LOCAL_WORKING, 18528, 260);
                        // MOVE WSLH-LOCK-NEW-NAME TO WSLH-LOCK-TARGET-NAME OF WSLH-LOCK
                        System.Buffer.BlockCopy(_MF_LCDATA.aoc, _MF_LCDATA.aod + 356, _MF_LCDATA.aoc, _MF_LCDATA.aod + 96, 260);
                        // PERFORM LFH0114-FORMAT-LNAME-FROM-PATH
                        _MF_PERFORM_496014_7(ref _MF_LCDATA);
                        // CALL "CBL_RENAME_FILE" USING WSLH-LOCK-NAME WSLH-LOCK-NAME-HOLD GIVING WSLH-LOCK-RET-FILE-HANDLE
                        QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Runtime.FileAPI.CBL_RENAME_FILE(new QuabeVex.COBOL.Program.Reference(_MF_LOCAL_WORKING, 18264, 260, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LOCAL_WORKING, 18528, 260, -1744830464)), _MF_LOCAL_WORKING, 15464);
                    }
                    // IF NOT WSLH-LOCK-STATUS-OK
                    if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) != 0)
                    {
                        // MOVE ZERO TO WSLH-LOCK-RET-FILE-HANDLE
                        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4);
                    }
                }
                // Runs whenever the new-name branch was taken, whatever the delete or rename
                // returned. The 8 bytes at 17628 are copied to 17636 before _57 is performed.
                System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17628, _MF_LOCAL_WORKING, 17636, 8);
                _MF_PERFORM_496014_57(ref _MF_LCDATA);
            }
            else
            {
                // SET WSLH-DELETE-CALL TO TRUE
                QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LOCAL_WORKING, 17696);
                // PERFORM 0230-LOG-LOCK-ACTIVITY
                _MF_PERFORM_496014_49(ref _MF_LCDATA);
            }
        }
        // MOVE LOW-VALUE TO WSLH-LOCDETAIL
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.aoc, _MF_LCDATA.aod + 48, (byte)0, 12);
    }
    // IF WSLH-LOCK-TARGET-TYPE = 3
    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.aoc, _MF_LCDATA.aod + 8, 4) == 3)
    {
        // PERFORM 0350-AVOID-COLLIDING-LOCK-ID
        _MF_PERFORM_496014_28(ref _MF_LCDATA);
        // IF WSLH-TEST-MODE
        if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
        {
            // MOVE LOW-VALUES TO WSLH-LOCK-NAME
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LOCAL_WORKING, 20496, (byte)0, 260);
            // The status is still OK here, and the 260-byte name at 20496 has just been zeroed
            // before _44 runs.
            _MF_PERFORM_496014_44(ref _MF_LCDATA);
            // Combines the four status bytes into an integer, most significant byte first with the
            // first byte sign-extended. The result is stored as the input status at 17776 for _31
            // and _41.
            QuabeVex.COBOL.Program.Comp5.Store32bit(((((sbyte)_MF_LOCAL_WORKING[15464] << 8) + _MF_LOCAL_WORKING[15465] << 8) + _MF_LOCAL_WORKING[15466] << 8) + _MF_LOCAL_WORKING[15467], _MF_LOCAL_WORKING, 17776);
            _MF_PERFORM_496014_31(ref _MF_LCDATA);
            _MF_PERFORM_496014_41(ref _MF_LCDATA);
            // IF NOT WSLH-INPUT-OK
            if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 17776, _MF_LITBLOCK, 0, 4) != 0)
            {
                // Puts a failing input status back into the status word. The bytes at 17776 are
                // combined into a 32-bit int, most significant first, and reduced modulo
                // 1,000,000,000 to at most nine decimal digits; for example 1,234,567,890 becomes
                // 234,567,890.
                QuabeVex.COBOL.Program.Comp5.Store32bit((int)((((_MF_LOCAL_WORKING[17776] << 8) + _MF_LOCAL_WORKING[17777] << 8) + _MF_LOCAL_WORKING[17778] << 8) + _MF_LOCAL_WORKING[17779]) % 1000000000, _MF_LOCAL_WORKING, 15464);
            }
        }
    }
    // IF WSLH-SRCEPTR NOT = NULL
    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17900, 4) != 0)
    {
        // IF WSLH-SRCEPTR = 1
        if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17900, 4) == 1)
        {
            // PERFORM 0190-DELETE-SRCE-LOCK-RECORD
            _MF_PERFORM_496014_4(ref _MF_LCDATA);
        }
        else
        {
            // SUBTRACT 1 FROM WSLH-SRCEPTR
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17900, 4) - 1, _MF_LOCAL_WORKING, 17900);
        }
    }
}
}
/// <summary>
/// Binary search for the directory number at 21024 among the records, which must be sorted
/// ascending. 17808 is the low bound, 17812 the high bound (it starts at the count) and 17792 the
/// probe. On a match, 17696 takes the offset-0 literal and 17792 is the matching index. Otherwise
/// 17792 ends as the number of records below the target, which is the index after which a new
/// record belongs. The exception is an empty table, where the loop never runs and 17792 stays 1.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_67(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// SET WSLH-IDX-UPPER TO 1
QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LOCAL_WORKING, 17808);
// SET WSLH-IDX-LOWER TO 1
QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LOCAL_WORKING, 17792);
// SET WSLH-PLAIN-UPPER TO WSLH-LOCBLK-CNT
System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17784, _MF_LOCAL_WORKING, 17812, 4);
// MOVE 1 TO WSLH-PLAIN-WHERE
QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LOCAL_WORKING, 17696);
while (true)
{
    // The search ends without a match once the low bound passes the high bound.
    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17808, 4) > QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17812, 4))
    {
        break;
    }
    // COMPUTE WSLH-IDX-LOWER = (WSLH-IDX-UPPER + WSLH-PLAIN-UPPER) / 2
    System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17808, _MF_LOCAL_WORKING, 17792, 4);
    // The midpoint is (low + high) / 2 in unsigned arithmetic. Example: directory numbers 10, 20,
    // 30, 40 and target 25. Probe 2 (20 < 25) moves low to 3, then probe 3 (30 > 25) sets 17792
    // and high to 2. The loop ends with 17792 = 2 and 17696 = 2, so a new record goes into slot 3.
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17812, 4)), _MF_LOCAL_WORKING, 17792);
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) / 2u), _MF_LOCAL_WORKING, 17792);
    // MOVE WSLH-LOCK-DIR-NO (WSLH-IDX-LOWER) TO WSLH-SRCEPTR
    System.Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + 4 + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) - 1) * 24, _MF_LOCAL_WORKING, 17652, 4);
    // The probe's directory number, taken from bytes 4–7 of its 24-byte record into 17652, is
    // compared unsigned with the target.
    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17652, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 21024, 4))
    {
        // IF WSLH-SRCEPTR = WSLH-DIRNO
        QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 17696, _MF_LITBLOCK, 0, 4);
        break;
    }
    // When the probe is below the target, the search moves above it. Otherwise 17792 is
    // decremented and also becomes the new high bound, which is what leaves 17792 at the insertion
    // point when nothing matches.
    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17652, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 21024, 4))
    {
        // IF WSLH-SRCEPTR < WSLH-DIRNO
        // MOVE WSLH-IDX-LOWER TO WSLH-IDX-UPPER
        System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17792, _MF_LOCAL_WORKING, 17808, 4);
        // ADD 1 TO WSLH-IDX-UPPER
        QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17808, 4) + 1, _MF_LOCAL_WORKING, 17808);
        // SET WSLH-PLAIN-WHERE TO 1
        QuabeVex.COBOL.Program.Comp5.Store32bit(1, _MF_LOCAL_WORKING, 17696);
    }
    else
    {
        // SUBTRACT 1 FROM WSLH-IDX-LOWER
        QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) - 1, _MF_LOCAL_WORKING, 17792);
        // MOVE WSLH-IDX-LOWER TO WSLH-PLAIN-UPPER
        System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17792, _MF_LOCAL_WORKING, 17812, 4);
        // SET WSLH-PLAIN-WHERE TO 2
        QuabeVex.COBOL.Program.Comp5.Store32bit(2, _MF_LOCAL_WORKING, 17696);
    }
}
}
/// <summary>
/// Takes the target directory number from anc, then points any/anz at the block whose address is
/// stored at 18168. _67 reads both, so they must be set before it runs.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_10(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// MOVE WSLH-TGT-DIRNO TO WSLH-DIRNO
QuabeVex.COBOL.Program.Comp5.Store32bit((int)_MF_LCDATA.anc, _MF_LOCAL_WORKING, 21024);
// SET ADDRESS OF WSLH-TABLE TO WSLH-TABADDR
QuabeVex.COBOL.Program.Reference temp_ref_MF_REF_1 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18168, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
// The view is rebuilt from the stored address on each call, so it follows the block after _86 has
// moved it.
_MF_LCDATA.any = temp_ref_MF_REF_1.Bytes;
_MF_LCDATA.anz = temp_ref_MF_REF_1.Index;
// PERFORM 0660-FIND-PLAIN-LIMIT
_MF_PERFORM_496014_67(ref _MF_LCDATA);
}
/// <summary>
/// Converts the index at 17792 into the byte offsets used by both shift loops. 17700 = index × 24
/// is the start of the record after the index, and 17696 = (count − index) × 24 is the length from
/// there to the end. Example: count 5 and index 2 give 17700 = 48 and 17696 = 72.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_85(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// MOVE WSLH-LOCBLK-CNT TO WSLH-LOCIDX-UPPER
System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17784, _MF_LOCAL_WORKING, 17696, 4);
// COMPUTE WSLH-LOCIDX-UPPER = WSLH-LOCIDX-UPPER - WSLH-LOCIDX-LOW
QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) - QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4)), _MF_LOCAL_WORKING, 17696);
// COMPUTE WSLH-LOCIDX-UPPER = WSLH-LOCIDX-UPPER * WSLH-LOCREC-LEN-MAX
QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) * 24, _MF_LOCAL_WORKING, 17696);
// IF WSLH-LOCIDX-LOW NOT = 0
if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) != 0)
{
    // MOVE WSLH-LOCIDX-LOW TO WSLH-LOCIDX-MOVETO
    System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17792, _MF_LOCAL_WORKING, 17700, 4);
    // COMPUTE WSLH-LOCIDX-MOVETO = WSLH-LOCIDX-MOVETO * WSLH-LOCREC-LEN-MAX
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4) * 24, _MF_LOCAL_WORKING, 17700);
}
else
{
    // SET WSLH-LOCIDX-MOVETO TO ZERO
    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LOCAL_WORKING, 17700, _MF_LITBLOCK, 0, 4);
}
}
/// <summary>
/// Doubles the table block. The current address moves to 18128 and oe becomes twice the length oc
/// before _11 runs. If the status is then OK, the block at 18120 receives the old bytes, the old
/// block is freed and LOCPTR takes the new address; otherwise LOCPTR becomes zero.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_86(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// MOVE WSLH-LOCPTR TO WSLH-BLOCADDR
QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18168, 8), _MF_LOCAL_WORKING, 18128);
// MOVE WSLH-LOCK-BUFLEN TO WSLH-BUFLEN-INUSE
oe = oc;
// ADD WSLH-BUFLEN-INUSE TO WSLH-BUFLEN-INUSE
oe += oe;
// PERFORM 0680-INCREASE-BLOCK-SLOTS
_MF_PERFORM_496014_11(ref _MF_LCDATA);
// IF WSLH-LOCK-STATUS-OK
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
{
    // SET ADDRESS OF WSLH-TABLE TO WSLH-TABADDR
    QuabeVex.COBOL.Program.Reference temp_ref_MF_REF_2 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18120, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
    // aoq/aor view the new block and aos/aot the old one, both resolved from their stored 64-bit
    // addresses.
    _MF_LCDATA.aoq = temp_ref_MF_REF_2.Bytes;
    _MF_LCDATA.aor = temp_ref_MF_REF_2.Index;
    // SET ADDRESS OF WSLH-OLD-TABLE TO WSLH-BLOCADDR
    QuabeVex.COBOL.Program.Reference temp_ref_MF_REF_3 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18128, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
    _MF_LCDATA.aos = temp_ref_MF_REF_3.Bytes;
    _MF_LCDATA.aot = temp_ref_MF_REF_3.Index;
    // MOVE WSLH-OLD-TABLE (1 : WSLH-LOCK-BUFLEN) TO WSLH-TABLE (1 : WSLH-LOCK-BUFLEN)
    byte[] mflbc_R1_1_1 = _MF_LCDATA.aos;
    int mflbc_I1_1_1 = _MF_LCDATA.aot;
    byte[] mflbc_R2_1_1 = _MF_LCDATA.aoq;
    int mflbc_I2_1_1 = _MF_LCDATA.aor;
    int mflbc_L1_1_1 = (int)oc;
    // Copies the oc bytes of the old block to the start of the new one. Example: oc 240, which is
    // ten records, copies bytes 0–239.
    System.Buffer.BlockCopy((System.Array)mflbc_R1_1_1, mflbc_I1_1_1, (System.Array)mflbc_R2_1_1, mflbc_I2_1_1, mflbc_L1_1_1);
    // MOVE X"00" TO WSLH-TABLE (WSLH-LOCK-BUFLEN + 1 : WSLH-LOCK-BUFLEN)
    byte[] mflbc_L1_1_2 = _MF_LCDATA.aoq;
    int mflbc_O1_1_2 = _MF_LCDATA.aor;
    int mflbc_I1_1_2 = (int)oc + 1 - 1;
    int mflbc_C1_1_2 = (int)oc;
    // Zeroes the second half, bytes oc to 2·oc − 1 (240–479 in the example), so new slots start as
    // zero bytes. Capacity then becomes 480 / 24 = 20.
    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(mflbc_L1_1_2, mflbc_O1_1_2 + mflbc_I1_1_2, (byte)0, mflbc_C1_1_2);
    // MOVE WSLH-BUFLEN-INUSE TO WSLH-LOCK-BUFLEN
    oc = oe;
    // PERFORM 0920-RELEASE-BLOCK-MEM
    _MF_PERFORM_496014_15(ref _MF_LCDATA);
    // SET WSLH-LOCBLK-CAPACITY TO WSLH-LOCK-BUFLEN
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)oc, _MF_LOCAL_WORKING, 17788);
    // COMPUTE WSLH-LOCBLK-CAPACITY = WSLH-LOCBLK-CAPACITY / WSLH-LOCREC-LEN-MAX
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17788, 4) / 24), _MF_LOCAL_WORKING, 17788);
    // SET WSLH-LOCPTR TO WSLH-TABADDR
    QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18120, 8), _MF_LOCAL_WORKING, 18168);
}
else
{
    // ELSE SET WSLH-LOCPTR TO NULL
    QuabeVex.COBOL.Program.Comp5.Store64bit(0, _MF_LOCAL_WORKING, 18168);
}
}
/// <summary>
/// Opens a free slot for the index at 17792. It grows the block when the count equals the capacity,
/// rebinds any/anz to the address at 18168 and, if records follow the index, moves them up one
/// slot. Afterwards 17792 is the 1-based number of the free slot and the count at 17784 is one
/// higher; if growth fails, neither changes.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_62(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// IF WSLH-LOCBLK-CNT = WSLH-LOCBLK-CAPACITY
if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17784, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17788, 4))
{
    _MF_PERFORM_496014_86(ref _MF_LCDATA);
}
// IF WSLH-LOCK-STATUS-OK
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
{
    // SET ADDRESS OF WSLH-TABLE TO WSLH-LOCPTR
    QuabeVex.COBOL.Program.Reference temp_ref_MF_REF_4 = QuabeVex.COBOL.Program.Reference.GetReference((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18168, 8), 0, (QuabeVex.COBOL.Program.IObjectControl)this);
    // The view must be rebuilt here because _86 may have freed the block it pointed at.
    _MF_LCDATA.any = temp_ref_MF_REF_4.Bytes;
    _MF_LCDATA.anz = temp_ref_MF_REF_4.Index;
    // When the index is not below the count, nothing moves and the free slot is the one after the
    // last record.
    if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) < QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17784, 4))
    {
        // PERFORM 0701-GET-BLOCK-INDEX-TO-SPLIT
        _MF_PERFORM_496014_85(ref _MF_LCDATA);
        // 17696 starts at count × 24, one past the last record.
        QuabeVex.COBOL.Program.Comp5.Store32bit((int)(QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4)), _MF_LOCAL_WORKING, 17696);
        while (true)
        {
            // PERFORM 0700- COMPUTE-WSLH-LOCIDX-MOVEFROM UNTIL WSLH-LOCIDX-MOVEFROM = WSLH-LOCIDX-MOVETO
            if (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17700, 4))
            {
                break;
            }
            // MOVE WSLH-OVERLAY (WSLH-LOCIDX-MOVEFROM - WSLH-LOCREC-LEN-MAX + 1 : WSLH-LOCREC-LEN-MAX)
            QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) - 24, _MF_LOCAL_WORKING, 17696);
            // Each pass steps 17696 back one slot and copies that record one slot up. Working from
            // the back moves each record before it can be overwritten. Example: count 4 and index
            // 2 copy 72→96 and then 48→72, stopping at 48 so slot 3 is free.
            System.Buffer.BlockCopy(_MF_LCDATA.any, _MF_LCDATA.anz + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) + 1 - 1, _MF_LCDATA.any, _MF_LCDATA.anz + (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17696, 4) + 24 + 1 - 1, 24);
            // TO WSLH-OVERLAY (WSLH-LOCIDX-MOVEFROM + 1 : WSLH-LOCREC-LEN-MAX)
        }
    }
    else
    {
        // ELSE MOVE WSLH-LOCBLK-CNT TO WSLH-LOCIDX-MAX
        System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 17784, _MF_LOCAL_WORKING, 17792, 4);
    }
    // COMPUTE WSLH-LOCIDX-MAX    = WSLH-LOCIDX-MAX    + 1
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) + 1, _MF_LOCAL_WORKING, 17792);
    // COMPUTE WSLH-LOCBLK-CNT    = WSLH-LOCBLK-CNT    + 1
    QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17784, 4) + 1, _MF_LOCAL_WORKING, 17784);
}
}
/// <summary>
/// Fills the slot that _62 frees. Bytes 4–7 get the directory number from 21024 and bytes 0–3 get
/// the offset-0 literal; for slot 3 these are bytes 52–55 and 48–51. Bytes 8–23 are not written, so
/// they keep zeros from growth or a copy of the record that was moved up.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_12(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// PERFORM 0600-APPEND-BLOCK-SLOTS
_MF_PERFORM_496014_62(ref _MF_LCDATA);
// IF WSLH-LOCK-STATUS-OK
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LOCAL_WORKING, 15464, _MF_LITBLOCK, 0, 4) == 0)
{
    // MOVE WSLH-DIRNO TO WSLH-LOCK-DIR-NO (WSLH-LOCIDX-MAX)
    System.Buffer.BlockCopy(_MF_LOCAL_WORKING, 21024, _MF_LCDATA.any, _MF_LCDATA.anz + 4 + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) - 1) * 24, 4);
    // MOVE LOW-VALUES TO WSLH-LOCK-FILE-ID (WSLH-LOCIDX-MAX)
    QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.any, _MF_LCDATA.anz + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LOCAL_WORKING, 17792, 4) - 1) * 24, _MF_LITBLOCK, 0, 4);
}
}
/// <summary>
/// Frees the block whose address is at 18128 when that address is non-zero and puts the call's
/// return code in the status word. The stored address itself is left unchanged.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_496014_15(ref _MF_LCTYPE_2 _MF_LCDATA) {
byte[] _MF_LOCAL_WORKING = _MF_WSBLOCK;
// IF WSLH-BLOCADDR NOT = NULL
if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18128, 8) != 0)
{
    // CALL "CBL_FREE_MEM" USING BY VALUE WSLH-BLOCADDR
    QuabeVex.COBOL.Program.Comp5.Store32bit(QuabeVex.COBOL.Runtime.MemoryAPI.CBL_FREE_MEM((System.IntPtr)(long)QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LOCAL_WORKING, 18128, 8)), _MF_LOCAL_WORKING, 15464);
}
}
}
}
