/*
 * Builds argument lists in the shared working-storage array _MF_WSBLOCK and copies fields between
 * that array and the record buffer held in _MF_LCDATA.apf from offset apg. A list is a count at
 * 65184 plus three parallel tables: 8-byte pointers at 65824 and 4-byte values at 65708 and 65764,
 * with entry n stored at the base plus n times the stride. _MF_PERFORM_802794_1010 picks a list
 * builder from the code at 65192 and then calls _MF_PERFORM_802794_863 for every code.
 * _MF_PERFORM_802794_9 decides whether a list is built at all, by comparing a level derived from
 * two status bytes with the threshold at 34692. The _31, _32 and _33 routines store
 * working-storage values into the record as big-endian integers and single bytes, and record byte
 * 4 selects which set of record offsets the builders point at.
 */
#pragma warning disable 169,414

namespace QuabeVex.COBOL.FileHandler
{
    using QuabeVex.COBOL.Program;

    public partial class GARDELIO : IObjectControl
    {
        /// <summary>
        /// Code 1 builds an eleven-entry list, or takes the count from the literal block when there
        /// is no record buffer. Entry 0 points at record byte 4, and entries 6 and 7 always point
        /// at record bytes 6 and 7. The other eight pointers come from one of two offset sets,
        /// chosen by the value of record byte 4. The 65708 and 65764 tables get the same values for
        /// both layouts.
        /// </summary>
        private void _MF_PERFORM_802794_1013(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            // With no record buffer, the count at 65184 is copied straight from the first four
            // literal bytes and no table entry is written.
            if (_MF_LCDATA.apf == null)
            {
                Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65184, _MF_LITBLOCK, 0, 4);
            }
            else
            {
                // The count is fixed at 11, so entries 0 to 10 must all be filled: pointers up to
                // 65824 + 80, and values up to 65708 + 40 and 65764 + 40.
                Comp5.Store32bit(11, _MF_TEMP_BLOCK, 65184);
                Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 4, 0, this), _MF_TEMP_BLOCK, 65824);
                // Record byte 4 equal to 1 selects offsets that _MF_PERFORM_802794_31 and
                // _MF_PERFORM_802794_33 write (152, 100, 92, 96, 88, 28, 20). Any other value
                // selects the set that includes 45 and 57, which _MF_PERFORM_802794_32 writes.
                if (_MF_LCDATA.apf[_MF_LCDATA.apg + 4] == 1)
                {
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 152, 0, this), _MF_TEMP_BLOCK, 65824 + 8);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 100, 0, this), _MF_TEMP_BLOCK, 65824 + 16);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 92, 0, this), _MF_TEMP_BLOCK, 65824 + 24);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 96, 0, this), _MF_TEMP_BLOCK, 65824 + 32);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 88, 0, this), _MF_TEMP_BLOCK, 65824 + 40);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 6, 0, this), _MF_TEMP_BLOCK, 65824 + 48);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 7, 0, this), _MF_TEMP_BLOCK, 65824 + 56);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 22, 0, this), _MF_TEMP_BLOCK, 65824 + 64);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 28, 0, this), _MF_TEMP_BLOCK, 65824 + 72);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 20, 0, this), _MF_TEMP_BLOCK, 65824 + 80);
                }
                else
                {
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 31, 0, this), _MF_TEMP_BLOCK, 65824 + 8);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 106, 0, this), _MF_TEMP_BLOCK, 65824 + 16);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 57, 0, this), _MF_TEMP_BLOCK, 65824 + 24);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 45, 0, this), _MF_TEMP_BLOCK, 65824 + 32);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 55, 0, this), _MF_TEMP_BLOCK, 65824 + 40);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 6, 0, this), _MF_TEMP_BLOCK, 65824 + 48);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 7, 0, this), _MF_TEMP_BLOCK, 65824 + 56);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 25, 0, this), _MF_TEMP_BLOCK, 65824 + 64);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 27, 0, this), _MF_TEMP_BLOCK, 65824 + 72);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 40, 0, this), _MF_TEMP_BLOCK, 65824 + 80);
                }
                // Fills entries 0 to 10 of the 65708 table, one store per entry at a 4-byte
                // stride: 1, 4, 4, 2, 2, 2, then 1 for the last five.
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65708);
                Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708 + 4);
                Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708 + 8);
                Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65708 + 12);
                Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65708 + 16);
                Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65708 + 20);
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65708 + 24);
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65708 + 28);
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65708 + 32);
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65708 + 36);
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65708 + 40);
                // Entries 0 and 1 of the 65764 table are set directly here; the two loops below
                // fill entries 2 to 10.
                Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65764);
                Comp5.Store32bit(3, _MF_TEMP_BLOCK, 65764 + 4);
                // The loop counter lives at 65200, the same four bytes that _MF_PERFORM_802794_9
                // fills from 37392 and _MF_PERFORM_802794_1011 points at, so this builder
                // overwrites that value. Counter 3 writes 65764 + 8 (entry 2) and counter 6 writes
                // 65764 + 20 (entry 5), each with 4.
                Comp5.Store32bit(3, _MF_TEMP_BLOCK, 65200);
                while (Comp5.Load32bitU(_MF_TEMP_BLOCK, 65200, 4) <= 6u)
                {
                    Comp5.Store32bit(
                            4, _MF_TEMP_BLOCK, 65764 + ((int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65200, 4) - 1) * 4);
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65200, 4) + 1, _MF_TEMP_BLOCK, 65200);
                }
                // The first loop already leaves the counter at 7; this store sets it explicitly.
                // Counters 7 to 11 copy the first four literal bytes into 65764 + 24 through 65764
                // + 40, and the loop exits with the counter at 12.
                Comp5.Store32bit(7, _MF_TEMP_BLOCK, 65200);
                while (Comp5.Load32bitU(_MF_TEMP_BLOCK, 65200, 4) <= 11u)
                {
                    Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65764 + ((int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65200, 4) - 1) * 4, _MF_LITBLOCK, 0, 4);
                    Comp5.Store32bit(
                            (int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65200, 4) + 1, _MF_TEMP_BLOCK, 65200);
                }
            }
        }
        /// <summary>
        /// Code 8 only sets the count at 65184 from the first four literal bytes, the same result
        /// that codes 5, 6, 7 and unknown codes get in _MF_PERFORM_802794_1010.
        /// </summary>
        private void _MF_PERFORM_802794_1017(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65184, _MF_LITBLOCK, 0, 4);
        }
        /// <summary>
        /// Codes 10 and 14 both set entry 0 of the 65764 table to 1. Entry 0's pointer and its
        /// 65708 value are not written here, so they keep whatever an earlier builder stored.
        /// </summary>
        private void _MF_PERFORM_802794_1016(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65764);
            // Code 14 gives a two-entry list in which entry 1 points at working storage 65344 and
            // gets 1 in the 65764 table. Code 10 gives a one-entry list.
            if (Comp5.Load32bitU(_MF_TEMP_BLOCK, 65192, 4) == 14u)
            {
                Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65184);
                Comp5.Store64bit(
                            Reference.GetPointer64(_MF_TEMP_BLOCK, 65344, 0, this), _MF_TEMP_BLOCK, 65824 + 8);
                // BlockCopy moves the four bytes at 65188 unchanged into entry 1 of the 65708
                // table, with no numeric conversion.
                System.Buffer.BlockCopy(
                    _MF_TEMP_BLOCK, 65188, _MF_TEMP_BLOCK, 65708 + 4, 4);
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65764 + 4);
            }
            else
            {
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65184);
            }
        }
        /// <summary>
        /// Code 9 builds a one-entry list whose only entry points at the two status bytes at 65326,
        /// with 2 in the 65708 table and 3 in the 65764 table.
        /// </summary>
        private void _MF_PERFORM_802794_1015(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65184);
            Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65708);
            Comp5.Store32bit(3, _MF_TEMP_BLOCK, 65764);
            Comp5.Store64bit(
                            Reference.GetPointer64(_MF_TEMP_BLOCK, 65326, 0, this), _MF_TEMP_BLOCK, 65824);
        }
        /// <summary>
        /// Code 2 always makes the last entry point at the status bytes at 65326. With a record
        /// buffer, two record pointers come before it.
        /// </summary>
        private void _MF_PERFORM_802794_1014(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            // With no record buffer the count is 1, so the final steps below fill entry 0.
            if (_MF_LCDATA.apf == null)
            {
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65184);
            }
            else
            {
                // With a record buffer the count is 3: entries 0 and 1 point into the record, and
                // entry 2 is filled by the final steps.
                Comp5.Store32bit(3, _MF_TEMP_BLOCK, 65184);
                // This is the same layout test as in _MF_PERFORM_802794_1013. Byte 4 equal to 1
                // points at record offsets 152 and 100; any other value points at 31 and 106.
                if (_MF_LCDATA.apf[_MF_LCDATA.apg + 4] == 1)
                {
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 152, 0, this), _MF_TEMP_BLOCK, 65824);
                    Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 100, 0, this), _MF_TEMP_BLOCK, 65824 + 8);
                    Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708 + 4);
                }
                else
                {
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 31, 0, this), _MF_TEMP_BLOCK, 65824);
                    Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708);
                    Comp5.Store64bit(
                            Reference.GetPointer64(_MF_LCDATA.apf, _MF_LCDATA.apg + 106, 0, this), _MF_TEMP_BLOCK, 65824 + 8);
                    Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708 + 4);
                }
                Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65764);
                Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65764 + 4);
            }
            // These three stores use count minus one as the index. Count 1 writes 65824, 65708 and
            // 65764; count 3 writes 65824 + 16, 65708 + 8 and 65764 + 8. They read the count
            // written above, so it must be set first.
            Comp5.Store64bit(
                            Reference.GetPointer64(_MF_TEMP_BLOCK, 65326, 0, this), _MF_TEMP_BLOCK, 65824 + ((int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65184, 4) - 1) * 8);
            Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65708 + ((int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65184, 4) - 1) * 4);
            Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65764 + ((int)Comp5.Load32bitU(_MF_TEMP_BLOCK, 65184, 4) - 1) * 4, _MF_LITBLOCK, 0, 4);
        }
        /// <summary>
        /// Chooses a list builder from the code at 65192, then calls _MF_PERFORM_802794_863 for
        /// every code, including codes that write no table entries.
        /// </summary>
        private void _MF_PERFORM_802794_1010(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            // Codes 1, 2, 9, 10, 14 and 8 go to their builders. Codes 5, 6, 7 and any other code
            // only set the count from the first four literal bytes and leave the tables as they
            // were.
            switch (Comp5.Load32bitU(_MF_TEMP_BLOCK, 65192, 4))
            {
                case 1:
                    _MF_PERFORM_802794_1013(ref _MF_LCDATA);
                    break;
                case 2:
                    _MF_PERFORM_802794_1014(ref _MF_LCDATA);
                    break;
                case 9:
                    _MF_PERFORM_802794_1015(ref _MF_LCDATA);
                    break;
                case 10:
                case 14:
                    _MF_PERFORM_802794_1016(ref _MF_LCDATA);
                    break;
                case 5:
                case 6:
                case 7:
                    Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65184, _MF_LITBLOCK, 0, 4);
                    break;
                case 8:
                    _MF_PERFORM_802794_1017(ref _MF_LCDATA);
                    break;
                default:
                    Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65184, _MF_LITBLOCK, 0, 4);
                    break;
            }
            _MF_PERFORM_802794_863(ref _MF_LCDATA);
        }
        /// <summary>
        /// Forces code 9 before dispatching, so the status-only builder _MF_PERFORM_802794_1015
        /// runs whatever 65192 held before, and 65192 is left holding 9.
        /// </summary>
        private void _MF_PERFORM_802794_1012(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(9, _MF_TEMP_BLOCK, 65192);
            _MF_PERFORM_802794_1010(ref _MF_LCDATA);
        }
        /// <summary>
        /// Puts two literal bytes into the status field at 65326, then builds the status-only list
        /// through code 9.
        /// </summary>
        private void _MF_PERFORM_802794_24(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65326, _MF_LITBLOCK, 324, 2);
            _MF_PERFORM_802794_1012(ref _MF_LCDATA);
        }
        /// <summary>
        /// Builds a two-entry list directly, without the dispatcher. Entry 0 points at the status
        /// bytes at 65326 and entry 1 at the 4-byte value at 65200, and the 2 and 4 in the 65708
        /// table match those field sizes. It then calls _MF_PERFORM_802794_863 as the dispatcher
        /// would.
        /// </summary>
        private void _MF_PERFORM_802794_1011(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65184);
            Comp5.Store64bit(
                            Reference.GetPointer64(_MF_TEMP_BLOCK, 65326, 0, this), _MF_TEMP_BLOCK, 65824);
            Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65708);
            Alphanumeric.CopyBlock(_MF_TEMP_BLOCK, 65764, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(
                            Reference.GetPointer64(_MF_TEMP_BLOCK, 65200, 0, this), _MF_TEMP_BLOCK, 65824 + 8);
            Comp5.Store32bit(4, _MF_TEMP_BLOCK, 65708 + 4);
            Comp5.Store32bit(3, _MF_TEMP_BLOCK, 65764 + 4);
            _MF_PERFORM_802794_863(ref _MF_LCDATA);
        }
        /// <summary>
        /// Derives a level at 65196 from the status bytes at 65326 and 65327, and builds the
        /// status-plus-value list only when that level reaches the threshold at 34692.
        /// </summary>
        private void _MF_PERFORM_802794_23(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            // Only a first status byte that is a display digit indexes the tables; any other byte
            // gives level 1. The "+ 1 - 1" cancels, so digit d reads table byte 35024 + d (for
            // example, digit 3 reads 35027).
            if (Display.IsNumericU(_MF_TEMP_BLOCK, 65326, 1))
            {
                // A table entry of 255 means the level comes from the second table at 35040,
                // indexed by the second status byte. Otherwise the first table entry is the level.
                if (_MF_TEMP_BLOCK[35024 + (Display.Load32bitU(_MF_TEMP_BLOCK, 65326, 1) + 1 - 1)] == 255)
                {
                    Comp5.Store32bit(
                            _MF_TEMP_BLOCK[35040 + (Display.Load32bitU(_MF_TEMP_BLOCK, 65327, 1) + 1 - 1)], _MF_TEMP_BLOCK, 65196);
                }
                else
                {
                    Comp5.Store32bit(
                            _MF_TEMP_BLOCK[35024 + (Display.Load32bitU(_MF_TEMP_BLOCK, 65326, 1) + 1 - 1)], _MF_TEMP_BLOCK, 65196);
                }
            }
            else
            {
                Comp5.Store32bit(1, _MF_TEMP_BLOCK, 65196);
            }
            // The comparison is unsigned. Level 1 with threshold 1 builds the list; level 1 with
            // threshold 2 does not.
            if (Comp5.Load32bitU(_MF_TEMP_BLOCK, 65196, 4) >= Comp5.Load32bitU(_MF_TEMP_BLOCK, 34692, 4))
            {
                // Code 2 is stored although _MF_PERFORM_802794_1011 does not read it, so 65192
                // holds 2 after this call.
                Comp5.Store32bit(2, _MF_TEMP_BLOCK, 65192);
                _MF_PERFORM_802794_1011(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Clears rv and runs _MF_PERFORM_802794_21 and _MF_PERFORM_802794_22 when their flags are
        /// set. Depending on xe(), it then runs either the level check or the literal status list.
        /// </summary>
        private void _MF_PERFORM_802794_9(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            rv = 0;
            // _MF_PERFORM_802794_21 runs only when the byte at 37095 is nonzero and the byte at
            // 37042 is 0 or 1. _MF_PERFORM_802794_22 runs when the byte at 37044 is nonzero. Both
            // run before xe() is called.
            if (_MF_TEMP_BLOCK[37095] != 0 && _MF_TEMP_BLOCK[37042] < 2)
            {
                _MF_PERFORM_802794_21(ref _MF_LCDATA);
            }
            if (_MF_TEMP_BLOCK[37044] != 0)
            {
                _MF_PERFORM_802794_22(ref _MF_LCDATA);
            }
            if (xe())
            {
                // A threshold of uint.MaxValue at 34692 turns the level check off completely.
                if (uint.MaxValue != Comp5.Load32bitU(_MF_TEMP_BLOCK, 34692, 4))
                {
                    // The first two record bytes become the status bytes that
                    // _MF_PERFORM_802794_23 reads, so the record needs at least two bytes from
                    // apg.
                    System.Buffer.BlockCopy(
                        _MF_LCDATA.apf, _MF_LCDATA.apg, _MF_TEMP_BLOCK, 65326, 2);
                    // In C#, + binds tighter than <<, so this reads 37392 to 37395 as a big-endian
                    // 32-bit value; bytes 00 00 01 02 give 258.
                    Comp5.Store32bit((((_MF_TEMP_BLOCK[37392] << 8) + _MF_TEMP_BLOCK[37393] << 8) + _MF_TEMP_BLOCK[37394] << 8) + _MF_TEMP_BLOCK[37395], _MF_TEMP_BLOCK, 65200);
                    _MF_PERFORM_802794_23(ref _MF_LCDATA);
                }
            }
            else if (1u >= Comp5.Load32bitU(_MF_TEMP_BLOCK, 34692, 4))
            {
                // This runs when xe() is false and the threshold is 0 or 1; for any larger
                // threshold nothing is built.
                _MF_PERFORM_802794_24(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Copies working-storage values into the record: two 4-byte big-endian integers at record
        /// offsets 96 and 92, two bytes at 48, and single bytes at 8, 12, 9 and 29.
        /// </summary>
        private void _MF_PERFORM_802794_33(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            uint _MF_t_4_7413266494441577215;
            _MF_t_4_7413266494441577215 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37372, 4);
            byte[] _MF_s_1;
            int _MF_I_1;
            // Each loop starts at the field's last byte and writes the value's low byte. It stops
            // after writing the first byte; otherwise it divides the value by 256. A value of
            // 0x01020304 leaves bytes 01 02 03 04 at offsets 96 to 99.
            for (_MF_s_1 = _MF_LCDATA.apf, _MF_I_1 = _MF_LCDATA.apg + 96 + 3; ; _MF_I_1--)
            {
                _MF_s_1[_MF_I_1] = (byte)(_MF_t_4_7413266494441577215 & 0xFFL);
                if (_MF_I_1 == _MF_LCDATA.apg + 96)
                {
                    break;
                }
                _MF_t_4_7413266494441577215 /= 0x100;
            }
            uint _MF_t_4_2196966504291644607;
            _MF_t_4_2196966504291644607 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37368, 4);
            byte[] _MF_s_2;
            int _MF_I_2;
            for (_MF_s_2 = _MF_LCDATA.apf, _MF_I_2 = _MF_LCDATA.apg + 92 + 3; ; _MF_I_2--)
            {
                _MF_s_2[_MF_I_2] = (byte)(_MF_t_4_2196966504291644607 & 0xFFL);
                if (_MF_I_2 == _MF_LCDATA.apg + 92)
                {
                    break;
                }
                _MF_t_4_2196966504291644607 /= 0x100;
            }
            _MF_LCDATA.apf[_MF_LCDATA.apg + 8] = _MF_TEMP_BLOCK[37438];
            System.Buffer.BlockCopy(
                _MF_TEMP_BLOCK, 37400, _MF_LCDATA.apf, _MF_LCDATA.apg + 48, 2);
            _MF_LCDATA.apf[_MF_LCDATA.apg + 12] = _MF_TEMP_BLOCK[37443];
            _MF_LCDATA.apf[_MF_LCDATA.apg + 9] = _MF_TEMP_BLOCK[37441];
            _MF_LCDATA.apf[_MF_LCDATA.apg + 29] = _MF_TEMP_BLOCK[37433];
        }
        /// <summary>
        /// Copies working-storage fields into the record at the offsets used when record byte 4 is
        /// 1. Some copies depend on the byte at 37426 and the code at 37081, and two separate paths
        /// can call _MF_PERFORM_802794_33.
        /// </summary>
        private void _MF_PERFORM_802794_31(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            // The two bytes at 37422 go to record offsets 0 and 1, the same bytes that
            // _MF_PERFORM_802794_9 copies into the status field at 65326.
            System.Buffer.BlockCopy(
                _MF_TEMP_BLOCK, 37422, _MF_LCDATA.apf, _MF_LCDATA.apg, 2);
            uint _MF_t_4_5365681828215769195;
            _MF_t_4_5365681828215769195 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37388, 4);
            byte[] _MF_s_3;
            int _MF_I_3;
            for (_MF_s_3 = _MF_LCDATA.apf, _MF_I_3 = _MF_LCDATA.apg + 88 + 3; ; _MF_I_3--)
            {
                _MF_s_3[_MF_I_3] = (byte)(_MF_t_4_5365681828215769195 & 0xFFL);
                if (_MF_I_3 == _MF_LCDATA.apg + 88)
                {
                    break;
                }
                _MF_t_4_5365681828215769195 /= 0x100;
            }
            ulong _MF_t_8_3495192472298658795;
            _MF_t_8_3495192472298658795 = Comp5.Load64bitU(_MF_TEMP_BLOCK, 37304, 8);
            byte[] _MF_s_4;
            int _MF_I_4;
            // The 8-byte values use the same loop with eight steps, so 37304 lands big-endian in
            // record offsets 144 to 151, and 37296 in 128 to 135.
            for (_MF_s_4 = _MF_LCDATA.apf, _MF_I_4 = _MF_LCDATA.apg + 144 + 7; ; _MF_I_4--)
            {
                _MF_s_4[_MF_I_4] = (byte)(_MF_t_8_3495192472298658795 & 0xFFL);
                if (_MF_I_4 == _MF_LCDATA.apg + 144)
                {
                    break;
                }
                _MF_t_8_3495192472298658795 /= 0x100;
            }
            ulong _MF_t_8_7771467706768406697;
            _MF_t_8_7771467706768406697 = Comp5.Load64bitU(_MF_TEMP_BLOCK, 37296, 8);
            byte[] _MF_s_5;
            int _MF_I_5;
            for (_MF_s_5 = _MF_LCDATA.apf, _MF_I_5 = _MF_LCDATA.apg + 128 + 7; ; _MF_I_5--)
            {
                _MF_s_5[_MF_I_5] = (byte)(_MF_t_8_7771467706768406697 & 0xFFL);
                if (_MF_I_5 == _MF_LCDATA.apg + 128)
                {
                    break;
                }
                _MF_t_8_7771467706768406697 /= 0x100;
            }
            uint _MF_t_4_6045394228706759343;
            _MF_t_4_6045394228706759343 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37396, 4);
            byte[] _MF_s_6;
            int _MF_I_6;
            for (_MF_s_6 = _MF_LCDATA.apf, _MF_I_6 = _MF_LCDATA.apg + 100 + 3; ; _MF_I_6--)
            {
                _MF_s_6[_MF_I_6] = (byte)(_MF_t_4_6045394228706759343 & 0xFFL);
                if (_MF_I_6 == _MF_LCDATA.apg + 100)
                {
                    break;
                }
                _MF_t_4_6045394228706759343 /= 0x100;
            }
            // Offsets 60 and 15 are written only when the byte at 37426 is 2, and offset 66 needs
            // a further match; otherwise they keep their previous contents.
            if (_MF_TEMP_BLOCK[37426] == 2)
            {
                uint _MF_t_2_6314094249405037671;
                // Load32bitU with length 2 reads a 2-byte value, which the loop writes big-endian
                // to offsets 60 and 61.
                _MF_t_2_6314094249405037671 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37410, 2);
                byte[] _MF_s_7;
                int _MF_I_7;
                for (_MF_s_7 = _MF_LCDATA.apf, _MF_I_7 = _MF_LCDATA.apg + 60 + 1; ; _MF_I_7--)
                {
                    _MF_s_7[_MF_I_7] = (byte)(_MF_t_2_6314094249405037671 & 0xFFL);
                    if (_MF_I_7 == _MF_LCDATA.apg + 60)
                    {
                        break;
                    }
                    _MF_t_2_6314094249405037671 /= 0x100;
                }
                // The two bytes at apd, ape must equal literal bytes 2877 and 2878 for the value
                // at 37414 to reach offsets 66 and 67.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apd, _MF_LCDATA.ape, _MF_LITBLOCK, 2877, 2) == 0)
                {
                    uint _MF_t_2_7631531791709766713;
                    _MF_t_2_7631531791709766713 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37414, 2);
                    byte[] _MF_s_8;
                    int _MF_I_8;
                    for (_MF_s_8 = _MF_LCDATA.apf, _MF_I_8 = _MF_LCDATA.apg + 66 + 1; ; _MF_I_8--)
                    {
                        _MF_s_8[_MF_I_8] = (byte)(_MF_t_2_7631531791709766713 & 0xFFL);
                        if (_MF_I_8 == _MF_LCDATA.apg + 66)
                        {
                            break;
                        }
                        _MF_t_2_7631531791709766713 /= 0x100;
                    }
                }
                _MF_LCDATA.apf[_MF_LCDATA.apg + 15] = _MF_TEMP_BLOCK[37457];
            }
            // Codes 1 and 11 at 37081 both copy offsets 7, 26 and 152 (four raw bytes from 37392).
            // Only code 1 also copies 10, 20, 28 and 14 and runs _MF_PERFORM_802794_33.
            if (_MF_TEMP_BLOCK[37081] == 1 || _MF_TEMP_BLOCK[37081] == 11)
            {
                _MF_LCDATA.apf[_MF_LCDATA.apg + 7] = _MF_TEMP_BLOCK[37427];
                System.Buffer.BlockCopy(
                    _MF_TEMP_BLOCK, 37392, _MF_LCDATA.apf, _MF_LCDATA.apg + 152, 4);
                _MF_LCDATA.apf[_MF_LCDATA.apg + 26] = _MF_TEMP_BLOCK[37451];
                if (_MF_TEMP_BLOCK[37081] == 1)
                {
                    _MF_LCDATA.apf[_MF_LCDATA.apg + 10] = _MF_TEMP_BLOCK[65152];
                    _MF_LCDATA.apf[_MF_LCDATA.apg + 20] = _MF_TEMP_BLOCK[37440];
                    _MF_LCDATA.apf[_MF_LCDATA.apg + 28] = _MF_TEMP_BLOCK[37434];
                    _MF_LCDATA.apf[_MF_LCDATA.apg + 14] = _MF_TEMP_BLOCK[37453];
                    _MF_PERFORM_802794_33(ref _MF_LCDATA);
                }
            }
            // When the two bytes at 37078 equal literal bytes 600 and 601, offset 5 gets the byte
            // at 37426 and _MF_PERFORM_802794_33 runs, possibly a second time. That routine only
            // copies, and nothing it reads changes in between, so a repeat writes the same values.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_TEMP_BLOCK, 37078, _MF_LITBLOCK, 600, 2) == 0)
            {
                _MF_LCDATA.apf[_MF_LCDATA.apg + 5] = _MF_TEMP_BLOCK[37426];
                _MF_PERFORM_802794_33(ref _MF_LCDATA);
                // Offset 7 becomes 128 when the four bytes at offset 152 equal the first four
                // literal bytes. This runs after the copy from 37427 above, so the 128 is what
                // remains.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apf, _MF_LCDATA.apg + 152, _MF_LITBLOCK, 0, 4) == 0)
                {
                    _MF_LCDATA.apf[_MF_LCDATA.apg + 7] = 128;
                }
            }
            // Packs 37447 into the upper five bits of record offset 13 while keeping that byte's
            // low three bits. With 37447 = 5 and offset 13 = 0xFF, 5 * 8 = 40 and 0xFF & 7 = 7,
            // giving 47. The byte cast drops bits above bit 7, so only values 0 to 31 fit.
            _MF_TEMP_BLOCK[37447] = (byte)(_MF_TEMP_BLOCK[37447] * 8);
            _MF_LCDATA.apf[_MF_LCDATA.apg + 13] = (byte)(_MF_LCDATA.apf[_MF_LCDATA.apg + 13] & 0x7);
            _MF_LCDATA.apf[_MF_LCDATA.apg + 13] = (byte)((uint)_MF_LCDATA.apf[_MF_LCDATA.apg + 13] | (uint)_MF_TEMP_BLOCK[37447]);
            // Dividing by 8 restores 37447 only for values 0 to 31; for example, 33 becomes 8
            // after the multiply and 1 here.
            _MF_TEMP_BLOCK[37447] = (byte)(_MF_TEMP_BLOCK[37447] / 8);
        }
        /// <summary>
        /// Copies the same working-storage sources as _MF_PERFORM_802794_33, but into the other
        /// record layout. It writes 2-byte fields at offsets 45 and 57, two bytes at 103, and
        /// single bytes at 54, 105, 41 and 26.
        /// </summary>
        private void _MF_PERFORM_802794_32(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_TEMP_BLOCK = _MF_WSBLOCK;
            uint _MF_t_4_6301326274519535175;
            _MF_t_4_6301326274519535175 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37372, 4);
            byte[] _MF_s_9;
            int _MF_I_9;
            // Only two bytes are written from each 4-byte value, so just the low 16 bits survive;
            // 0x00012345 gives 23 45 at offsets 45 and 46.
            for (_MF_s_9 = _MF_LCDATA.apf, _MF_I_9 = _MF_LCDATA.apg + 45 + 1; ; _MF_I_9--)
            {
                _MF_s_9[_MF_I_9] = (byte)(_MF_t_4_6301326274519535175 & 0xFFL);
                if (_MF_I_9 == _MF_LCDATA.apg + 45)
                {
                    break;
                }
                _MF_t_4_6301326274519535175 /= 0x100;
            }
            uint _MF_t_4_2888157654019132295;
            _MF_t_4_2888157654019132295 = Comp5.Load32bitU(_MF_TEMP_BLOCK, 37368, 4);
            byte[] _MF_s_10;
            int _MF_I_10;
            for (_MF_s_10 = _MF_LCDATA.apf, _MF_I_10 = _MF_LCDATA.apg + 57 + 1; ; _MF_I_10--)
            {
                _MF_s_10[_MF_I_10] = (byte)(_MF_t_4_2888157654019132295 & 0xFFL);
                if (_MF_I_10 == _MF_LCDATA.apg + 57)
                {
                    break;
                }
                _MF_t_4_2888157654019132295 /= 0x100;
            }
            _MF_LCDATA.apf[_MF_LCDATA.apg + 54] = _MF_TEMP_BLOCK[37438];
            System.Buffer.BlockCopy(
                _MF_TEMP_BLOCK, 37400, _MF_LCDATA.apf, _MF_LCDATA.apg + 103, 2);
            _MF_LCDATA.apf[_MF_LCDATA.apg + 105] = _MF_TEMP_BLOCK[37443];
            _MF_LCDATA.apf[_MF_LCDATA.apg + 41] = _MF_TEMP_BLOCK[37441];
            _MF_LCDATA.apf[_MF_LCDATA.apg + 26] = _MF_TEMP_BLOCK[37433];
        }
    }
}
