/*
 * Runs a loop over the areas held in _MF_LCDATA. _MF_PERFORM_346_65 fetches entries through
 * _MF_PERFORM_346_22 and branches on the first byte of bbq and on flags in bbo. For qualifying
 * entries it fits the 4-byte big-endian length at bbs+88 between bounds stored in bbs, padding any
 * gap from bbw, then passes the entry to _MF_PERFORM_346_45. Entries whose first byte is 48 also
 * feed the running maximum, minimum and total lengths kept in bbm. _MF_PERFORM_346_66 throttles a
 * periodic step that publishes three addresses and azc, and _MF_PERFORM_346_100 creates a
 * temporary file whose nonzero status in baj is reported by _MF_PERFORM_346_62.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Resolves the 64-bit address stored at bbq+160 into the byte array and index kept in
        /// bbu/bbv, so later steps can address that storage directly. It then runs
        /// _MF_PERFORM_346_142 only when the 32-bit field at working storage 508 is zero, and runs
        /// _MF_PERFORM_346_143 in every case.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_74(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            Reference reference;
            reference = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 160, 8), 0, this);
            _MF_LCDATA.bbu = reference.Bytes;
            _MF_LCDATA.bbv = reference.Index;
            if (Comp5.Load32bitU(workingStorage, 508, 4) == 0u)
            {
                _MF_PERFORM_346_142(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_143(ref _MF_LCDATA);
        }
        /// <summary>
        /// Works around fetching entries with _MF_PERFORM_346_22. When working-storage byte 495 is
        /// zero, it first classifies the current entry: it stores a two-byte result at working
        /// storage 2898, may set bbo+3 to 1, saves the 8-byte value at bbq+128 and calls
        /// _MF_PERFORM_346_73. It then fetches until bbq no longer starts with literal 315 or 317.
        /// Again only when byte 495 is zero, it handles any entry not starting with literal 353 and
        /// adds one to the counter at bbo+17. With byte 495 nonzero, only the fetch loop runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_67(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            byte code;
            byte[] buffer;
            int pos, end;
            if (workingStorage[495] == 0)
            {
                // bav is consulted only for the values 1 and 3 at bbo+21, and _MF_PERFORM_346_20
                // runs when bav returns false.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == 1 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 21] == 3)
                {
                    if (!bav(_MF_LCDATA.bbo, _MF_LCDATA.bbp))
                    {
                        _MF_PERFORM_346_20(ref _MF_LCDATA);
                    }
                }
                // When bbs begins with the two bytes of literal 317, that case takes precedence
                // over the code byte at bbq+13.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbs, _MF_LCDATA.bbt, _MF_LITBLOCK, 317, 2) == 0)
                {
                    Alphanumeric.CopyBlock(workingStorage, 2898, _MF_LITBLOCK, 386, 2);
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                }
                else
                {
                    // The byte at bbq+13 is replaced by itself divided by 8, which drops its low
                    // three bits. For example, 101 becomes 12 and picks the first branch, while
                    // 170 becomes 21.
                    _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13] = (byte)(_MF_LCDATA.bbq[_MF_LCDATA.bbr + 13] / 8u);
                    code = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13];
                    // Codes 12 and 13 also set the flag byte bbo+3, while code 21 only stores its
                    // two-byte result.
                    if (code == 12)
                    {
                        Alphanumeric.CopyBlock(workingStorage, 2898, _MF_LITBLOCK, 388, 2);
                        _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                    }
                    else
                        if (code == 13)
                    {
                        Alphanumeric.CopyBlock(workingStorage, 2898, _MF_LITBLOCK, 390, 2);
                        _MF_LCDATA.bbo[_MF_LCDATA.bbp + 3] = 1;
                    }
                    else
                            if (code == 21)
                    {
                        Alphanumeric.CopyBlock(workingStorage, 2898, _MF_LITBLOCK, 392, 2);
                    }
                    else
                    {
                        // For any other code, the 8-byte big-endian value at bbq+128 is compared
                        // with the one at bck+184. A result is stored only when they differ; when
                        // they are equal, working storage 2898 keeps whatever it held.
                        byte[] recordSource = _MF_LCDATA.bbq;
                        pos = _MF_LCDATA.bbr + 128;
                        buffer = recordSource;
                        end = pos + 7;
                        // The loop seeds the value with the first byte and then shifts in seven
                        // more, so the bytes 00 00 00 00 00 00 01 02 give 258. A top byte of 128
                        // or more makes the long negative, which does not affect the equality test
                        // below.
                        long recordPosition = buffer[pos];
                        do
                        {
                            long shifted = recordPosition << 8;
                            byte[] bytes = buffer;
                            pos = 1 + pos;
                            recordPosition = shifted + bytes[pos];
                        }
                        while (pos != end);
                        byte[] headerSource = _MF_LCDATA.bck;
                        pos = _MF_LCDATA.bcl + 184;
                        buffer = headerSource;
                        end = pos + 7;
                        long headerPosition = buffer[pos];
                        do
                        {
                            long shifted = headerPosition << 8;
                            byte[] bytes = buffer;
                            pos = 1 + pos;
                            headerPosition = shifted + bytes[pos];
                        }
                        while (pos != end);
                        if (recordPosition != headerPosition)
                        {
                            Alphanumeric.CopyBlock(workingStorage, 2898, _MF_LITBLOCK, 394, 2);
                        }
                    }
                }
                // The code byte is cleared on every path through the classification, including the
                // bbs literal case where it was never shifted.
                _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13] = 0;
                byte[] currentSource = _MF_LCDATA.bbq;
                pos = _MF_LCDATA.bbr + 128;
                buffer = currentSource;
                end = pos + 7;
                long currentPosition = buffer[pos];
                do
                {
                    long shifted = currentPosition << 8;
                    byte[] bytes = buffer;
                    pos = 1 + pos;
                    currentPosition = shifted + bytes[pos];
                }
                while (pos != end);
                // The same 8-byte value is placed at working storage 4912 before
                // _MF_PERFORM_346_73 is called.
                Comp5.Store64bit(currentPosition, workingStorage, 4912);
                _MF_PERFORM_346_73(ref _MF_LCDATA);
            }
            // This is a do-while, so at least one entry is fetched even when bbq does not start
            // with literal 315 or 317 on arrival. It passes over any run of consecutive entries
            // with either prefix.
            do
            {
                _MF_PERFORM_346_22(ref _MF_LCDATA);
            }
            while (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 315, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 317, 2) == 0);
            if (workingStorage[495] == 0)
            {
                // Entries beginning with literal 353 skip this block but still increase the
                // counter below.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 353, 2) != 0)
                {
                    // _MF_PERFORM_346_74 runs before result 396 is stored at 2898 and before the
                    // 8-byte value at bbq+128 is saved at 4912.
                    _MF_PERFORM_346_74(ref _MF_LCDATA);
                    Alphanumeric.CopyBlock(workingStorage, 2898, _MF_LITBLOCK, 396, 2);
                    byte[] nextSource = _MF_LCDATA.bbq;
                    pos = _MF_LCDATA.bbr + 128;
                    buffer = nextSource;
                    end = pos + 7;
                    long nextPosition = buffer[pos];
                    do
                    {
                        long shifted = nextPosition << 8;
                        byte[] bytes = buffer;
                        pos = 1 + pos;
                        nextPosition = shifted + bytes[pos];
                    }
                    while (pos != end);
                    Comp5.Store64bit(nextPosition, workingStorage, 4912);
                    _MF_PERFORM_346_73(ref _MF_LCDATA);
                    _MF_PERFORM_346_75(ref _MF_LCDATA);
                    _MF_PERFORM_346_20(ref _MF_LCDATA);
                }
                // Reads the counter as two big-endian bytes, at bbo+17 and bbo+18.
                byte[] countSource = _MF_LCDATA.bbo;
                pos = _MF_LCDATA.bbp + 17;
                buffer = countSource;
                end = pos + 1;
                int count = buffer[pos];
                do
                {
                    int shifted = count << 8;
                    byte[] bytes = buffer;
                    pos = 1 + pos;
                    count = shifted + bytes[pos];
                }
                while (pos != end);
                // The counter is written back as two bytes, keeping only the low 16 bits. For
                // example, 0x01FF (511) becomes 0x0200 (512), while 65535 wraps to 0.
                int newCount = count + 1;
                byte[] countTarget = _MF_LCDATA.bbo;
                pos = _MF_LCDATA.bbp + 17;
                buffer = countTarget;
                end = pos + 2;
                int remaining = newCount;
                // The write loop walks end down from pos+2, storing the lowest byte at the highest
                // address first.
                do
                {
                    byte[] bytes = buffer;
                    end--;
                    int index = end;
                    int lowBits = remaining;
                    remaining >>= 8;
                    bytes[index] = (byte)lowBits;
                }
                while (end != pos);
            }
        }
        /// <summary>
        /// Keeps running length statistics in bbm from the 4-byte big-endian value at bbq+88. That
        /// value raises the maximum at bbm+0, lowers the minimum at bbm+4 and is added to the total
        /// at bbm+8. For example, with maximum 100, minimum 20 and total 500, a value of 120 leaves
        /// maximum 120, minimum 20 and total 620.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_69(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            byte[] recordSource = _MF_LCDATA.bbq;
            byte[] buffer;
            int pos = _MF_LCDATA.bbr + 88;
            buffer = recordSource;
            int end = pos + 3;
            int recordLength = buffer[pos];
            do
            {
                int shifted = recordLength << 8;
                byte[] bytes = buffer;
                pos = 1 + pos;
                recordLength = shifted + bytes[pos];
            }
            while (pos != end);
            byte[] maximumSource = _MF_LCDATA.bbm;
            pos = _MF_LCDATA.bbn;
            buffer = maximumSource;
            end = pos + 3;
            int maximumLength = buffer[pos];
            do
            {
                int shifted = maximumLength << 8;
                byte[] bytes = buffer;
                pos = 1 + pos;
                maximumLength = shifted + bytes[pos];
            }
            while (pos != end);
            // The comparison is done as uint, so a field with its top bit set counts as larger
            // rather than negative. A new maximum is stored by copying the four raw bytes, which
            // keeps the field big-endian.
            if ((uint)recordLength > (uint)maximumLength)
            {
                System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, _MF_LCDATA.bbm, _MF_LCDATA.bbn, 4);
            }
            byte[] secondRecordSource = _MF_LCDATA.bbq;
            pos = _MF_LCDATA.bbr + 88;
            buffer = secondRecordSource;
            end = pos + 3;
            int secondRecordLength = buffer[pos];
            do
            {
                int shifted = secondRecordLength << 8;
                byte[] bytes = buffer;
                pos = 1 + pos;
                secondRecordLength = shifted + bytes[pos];
            }
            while (pos != end);
            byte[] minimumSource = _MF_LCDATA.bbm;
            pos = _MF_LCDATA.bbn + 4;
            buffer = minimumSource;
            end = pos + 3;
            int minimumLength = buffer[pos];
            do
            {
                int shifted = minimumLength << 8;
                byte[] bytes = buffer;
                pos = 1 + pos;
                minimumLength = shifted + bytes[pos];
            }
            while (pos != end);
            // The test is strictly less-than, so a minimum of zero at bbm+4 stays zero for every
            // entry.
            if ((uint)secondRecordLength < (uint)minimumLength)
            {
                System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, _MF_LCDATA.bbm, _MF_LCDATA.bbn + 4, 4);
            }
            byte[] totalSource = _MF_LCDATA.bbm;
            pos = _MF_LCDATA.bbn + 8;
            buffer = totalSource;
            end = pos + 3;
            int total = buffer[pos];
            do
            {
                int shifted = total << 8;
                byte[] bytes = buffer;
                pos = 1 + pos;
                total = shifted + bytes[pos];
            }
            while (pos != end);
            byte[] thirdRecordSource = _MF_LCDATA.bbq;
            pos = _MF_LCDATA.bbr + 88;
            buffer = thirdRecordSource;
            end = pos + 3;
            int thirdRecordLength = buffer[pos];
            do
            {
                int shifted = thirdRecordLength << 8;
                byte[] bytes = buffer;
                pos = 1 + pos;
                thirdRecordLength = shifted + bytes[pos];
            }
            while (pos != end);
            // The sum is stored back as four big-endian bytes and wraps modulo 2^32 on overflow.
            int newTotal = total + thirdRecordLength;
            byte[] totalTarget = _MF_LCDATA.bbm;
            pos = _MF_LCDATA.bbn + 8;
            buffer = totalTarget;
            end = pos + 4;
            int remaining = newTotal;
            do
            {
                byte[] bytes = buffer;
                end--;
                int index = end;
                int lowBits = remaining;
                remaining >>= 8;
                bytes[index] = (byte)lowBits;
            }
            while (end != pos);
        }
        /// <summary>
        /// Throttles a periodic step with the counter ayw. A call that finds any value other than
        /// 500 increments it and returns false; only a call finding exactly 500 resets it to 0 and
        /// returns true. Starting from 0, calls 1 to 500 return false and call 501 does the work.
        /// That work stores the addresses of bbq, bbs and bbo as 64-bit values at working storage
        /// 3248, 3256 and 3264, and copies the low 32 bits of azc into bbo.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_66(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if (ayw == 500u)
            {
                ayw = 0u;
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bbq, _MF_LCDATA.bbr, 0, this), workingStorage, 3248);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bbs, _MF_LCDATA.bbt, 0, this), workingStorage, 3256);
                Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.bbo, _MF_LCDATA.bbp, 0, this), workingStorage, 3264);
                ulong readCount = azc;
                byte[] buffer = workingStorage;
                // Only the low 32 bits of azc survive the cast, and they are laid out big-endian
                // at working storage 4584 to 4587.
                int value = (int)readCount;
                buffer[4587] = (byte)value;
                buffer[4586] = (byte)(value = value >> 8);
                buffer[4585] = (byte)(value = value >> 8);
                buffer[4584] = (byte)(value >> 8);
                // The two halves are swapped on the way into bbo: the high 16 bits go to bbo+15
                // and the low 16 bits to bbo+13. For azc = 0x00012345, bbo+13..14 receive 23 45
                // and bbo+15..16 receive 00 01.
                System.Buffer.BlockCopy(workingStorage, 4584, _MF_LCDATA.bbo, _MF_LCDATA.bbp + 15, 2);
                System.Buffer.BlockCopy(workingStorage, 4586, _MF_LCDATA.bbo, _MF_LCDATA.bbp + 13, 2);
            }
            else
            {
                ayw++;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the main entry loop. Each pass may first take the periodic step, then loads working
        /// storage 2560 from 2604, fetches through _MF_PERFORM_346_22 and acts on the first byte of
        /// bbq and flags in bbo. It returns true as soon as _66, _68, _45 or _70 returns true. The
        /// loop ends by break only when _MF_PERFORM_346_68 returns false; the 8-byte value at
        /// bbs+128 is then saved at working storage 22280, and _MF_PERFORM_346_72 decides the
        /// result.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_65(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            while (true)
            {
                // Because && short-circuits, ayw is only counted while ayx is 1.
                if (1 == ayx && _MF_PERFORM_346_66(ref _MF_LCDATA))
                {
                    return true;
                }
                // The two-byte slot at working storage 2560 is loaded from 2604 before each fetch
                // and from 2608 before _MF_PERFORM_346_45, so the two calls run with different
                // values there.
                System.Buffer.BlockCopy(workingStorage, 2604, workingStorage, 2560, 2);
                _MF_PERFORM_346_22(ref _MF_LCDATA);
                // When bbo+42 is 1, entries starting with literal 315 or 317 go to
                // _MF_PERFORM_346_67. That method fetches further entries itself, so bbq may hold
                // a later entry by the next test.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] == 1)
                {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 315, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LITBLOCK, 317, 2) == 0)
                    {
                        _MF_PERFORM_346_67(ref _MF_LCDATA);
                    }
                }
                // Since && binds tighter than ||, the branch is taken when bbo+27 is 0 and the
                // first byte is anything but 48, or when bbo+27 is 1 and the first byte is 49.
                // With bbo+27 equal to 2, neither side can hold.
                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] != 48 && _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] == 0 || _MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] == 1 && _MF_LCDATA.bbq[_MF_LCDATA.bbr] == 49)
                {
                    // A true result is passed up to the caller, while false ends the loop.
                    if (_MF_PERFORM_346_68(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    break;
                }
                else
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 48)
                {
                    // Every entry whose first byte is 48 reaches this call, since neither side of
                    // the test above can hold for it.
                    _MF_PERFORM_346_69(ref _MF_LCDATA);
                }
                // When working-storage byte 2614 is nonzero, the length at bbq+88 is copied to
                // bbs+88 and then fitted to bounds in bbs. Which bounds apply depends on bbs+8.
                if (workingStorage[2614] != 0)
                {
                    System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 88, 4);
                    // When bbs+8 is zero, only the upper bound at bbs+96 matters. A shorter length
                    // is padded up to that bound, but bbs+88 itself keeps the shorter value.
                    if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 8] == 0)
                    {
                        byte[] endSource = _MF_LCDATA.bbs;
                        int pos = _MF_LCDATA.bbt + 96;
                        byte[] buffer = endSource;
                        int end = pos + 3;
                        int endOffset = buffer[pos];
                        do
                        {
                            int shifted = endOffset << 8;
                            byte[] bytes = buffer;
                            pos = 1 + pos;
                            endOffset = shifted + bytes[pos];
                        }
                        while (pos != end);
                        byte[] startSource = _MF_LCDATA.bbs;
                        pos = _MF_LCDATA.bbt + 88;
                        buffer = startSource;
                        end = pos + 3;
                        int startOffset = buffer[pos];
                        do
                        {
                            int shifted = startOffset << 8;
                            byte[] bytes = buffer;
                            pos = 1 + pos;
                            startOffset = shifted + bytes[pos];
                        }
                        while (pos != end);
                        // For example, a length of 80 and a bound of 100 give bai = 20, so 20
                        // bytes from bbw are copied into bck starting 80 bytes past bcl. An equal
                        // or longer length copies nothing.
                        if ((uint)endOffset > (uint)startOffset)
                        {
                            byte[] lengthEndSource = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 96;
                            buffer = lengthEndSource;
                            end = pos + 3;
                            int lengthEnd = buffer[pos];
                            do
                            {
                                int shifted = lengthEnd << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                lengthEnd = shifted + bytes[pos];
                            }
                            while (pos != end);
                            byte[] lengthStartSource = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 88;
                            buffer = lengthStartSource;
                            end = pos + 3;
                            int lengthStart = buffer[pos];
                            do
                            {
                                int shifted = lengthStart << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                lengthStart = shifted + bytes[pos];
                            }
                            while (pos != end);
                            bai = (uint)(lengthEnd - lengthStart);
                            byte[] dataBytes = _MF_LCDATA.bbw;
                            int dataIndex = _MF_LCDATA.bbx;
                            byte[] targetBytes = _MF_LCDATA.bck;
                            int targetIndex = _MF_LCDATA.bcl;
                            byte[] offsetSource = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 88;
                            buffer = offsetSource;
                            end = pos + 3;
                            int offset = buffer[pos];
                            do
                            {
                                int shifted = offset << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                offset = shifted + bytes[pos];
                            }
                            while (pos != end);
                            // The +1 and -1 cancel, leaving the target offset equal to the length
                            // at bbs+88.
                            pos = offset + 1 - 1;
                            end = (int)bai;
                            System.Buffer.BlockCopy(dataBytes, dataIndex, targetBytes, targetIndex + pos, end);
                        }
                    }
                    else
                    {
                        // Otherwise the length is clamped between the lower bound at bbs+92 and
                        // the upper bound at bbs+96. With bounds 50 and 200, a length of 30 is
                        // padded with 20 bytes from bbw at offset 30 and becomes 50, 250 becomes
                        // 200, and 120 stays 120.
                        byte[] recordSource = _MF_LCDATA.bbq;
                        int pos = _MF_LCDATA.bbr + 88;
                        byte[] buffer = recordSource;
                        int end = pos + 3;
                        int recordOffset = buffer[pos];
                        do
                        {
                            int shifted = recordOffset << 8;
                            byte[] bytes = buffer;
                            pos = 1 + pos;
                            recordOffset = shifted + bytes[pos];
                        }
                        while (pos != end);
                        byte[] limitSource = _MF_LCDATA.bbs;
                        pos = _MF_LCDATA.bbt + 92;
                        buffer = limitSource;
                        end = pos + 3;
                        int limitOffset = buffer[pos];
                        do
                        {
                            int shifted = limitOffset << 8;
                            byte[] bytes = buffer;
                            pos = 1 + pos;
                            limitOffset = shifted + bytes[pos];
                        }
                        while (pos != end);
                        if ((uint)recordOffset < (uint)limitOffset)
                        {
                            byte[] lengthEndSource = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 92;
                            buffer = lengthEndSource;
                            end = pos + 3;
                            int lengthEnd = buffer[pos];
                            do
                            {
                                int shifted = lengthEnd << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                lengthEnd = shifted + bytes[pos];
                            }
                            while (pos != end);
                            byte[] lengthStartSource = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 88;
                            buffer = lengthStartSource;
                            end = pos + 3;
                            int lengthStart = buffer[pos];
                            do
                            {
                                int shifted = lengthStart << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                lengthStart = shifted + bytes[pos];
                            }
                            while (pos != end);
                            // lengthStart was read from bbs+88, which already holds the value
                            // copied from bbq+88. So bai is the gap between that length and the
                            // lower bound.
                            bai = (uint)(lengthEnd - lengthStart);
                            byte[] dataBytes = _MF_LCDATA.bbw;
                            int dataIndex = _MF_LCDATA.bbx;
                            byte[] targetBytes = _MF_LCDATA.bck;
                            int targetIndex = _MF_LCDATA.bcl;
                            byte[] offsetSource = _MF_LCDATA.bbq;
                            pos = _MF_LCDATA.bbr + 88;
                            buffer = offsetSource;
                            end = pos + 3;
                            int offset = buffer[pos];
                            do
                            {
                                int shifted = offset << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                offset = shifted + bytes[pos];
                            }
                            while (pos != end);
                            pos = offset + 1 - 1;
                            end = (int)bai;
                            System.Buffer.BlockCopy(dataBytes, dataIndex, targetBytes, targetIndex + pos, end);
                            // After padding, the length at bbs+88 is raised to the lower bound.
                            System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 92, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 88, 4);
                        }
                        else
                        {
                            byte[] currentSource = _MF_LCDATA.bbq;
                            pos = _MF_LCDATA.bbr + 88;
                            buffer = currentSource;
                            end = pos + 3;
                            int currentOffset = buffer[pos];
                            do
                            {
                                int shifted = currentOffset << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                currentOffset = shifted + bytes[pos];
                            }
                            while (pos != end);
                            byte[] upperSource = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 96;
                            buffer = upperSource;
                            end = pos + 3;
                            int upperOffset = buffer[pos];
                            do
                            {
                                int shifted = upperOffset << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                upperOffset = shifted + bytes[pos];
                            }
                            while (pos != end);
                            // The test is strictly greater-than, so a length equal to the upper
                            // bound is kept. The copy in the else branch rewrites the value
                            // already placed at bbs+88 above.
                            if ((uint)currentOffset > (uint)upperOffset)
                            {
                                System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 96, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 88, 4);
                            }
                            else
                            {
                                System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 88, 4);
                            }
                        }
                    }
                    // When byte 9 differs between bbq and bbs and the record's byte 9 is 15 or 16,
                    // the offset at bbs+88 is reduced by 4 or 8. The pointer at bbs+160 is
                    // advanced by the same amount before _45: the RBA in front of an ESDS's
                    // records, for which rbldmain's 346_4 gave the new file a shorter record.
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] != _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] && CompX.Load32bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 96, 4) < CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 96, 4))
                    {
                        if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 15)
                        {
                            byte[] offsetSource = _MF_LCDATA.bbs;
                            int pos = _MF_LCDATA.bbt + 88;
                            byte[] buffer = offsetSource;
                            int end = pos + 3;
                            int offset = buffer[pos];
                            do
                            {
                                int shifted = offset << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                offset = shifted + bytes[pos];
                            }
                            while (pos != end);
                            // The result is stored as four big-endian bytes, so an offset below 4
                            // wraps; for example, 2 becomes 0xFFFFFFFE.
                            int newOffset = offset - 4;
                            byte[] offsetTarget = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 88;
                            buffer = offsetTarget;
                            end = pos + 4;
                            int remaining = newOffset;
                            do
                            {
                                byte[] bytes = buffer;
                                end--;
                                int index = end;
                                int lowBits = remaining;
                                remaining >>= 8;
                                bytes[index] = (byte)lowBits;
                            }
                            while (end != pos);
                            Reference.ChangePointer64Address(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, 4, 0, this);
                        }
                        // These are separate if tests, but byte 9 cannot be both 15 and 16, so at
                        // most one adjustment applies.
                        if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 16)
                        {
                            byte[] offsetSource = _MF_LCDATA.bbs;
                            int pos = _MF_LCDATA.bbt + 88;
                            byte[] buffer = offsetSource;
                            int end = pos + 3;
                            int offset = buffer[pos];
                            do
                            {
                                int shifted = offset << 8;
                                byte[] bytes = buffer;
                                pos = 1 + pos;
                                offset = shifted + bytes[pos];
                            }
                            while (pos != end);
                            int newOffset = offset - 8;
                            byte[] offsetTarget = _MF_LCDATA.bbs;
                            pos = _MF_LCDATA.bbt + 88;
                            buffer = offsetTarget;
                            end = pos + 4;
                            int remaining = newOffset;
                            do
                            {
                                byte[] bytes = buffer;
                                end--;
                                int index = end;
                                int lowBits = remaining;
                                remaining >>= 8;
                                bytes[index] = (byte)lowBits;
                            }
                            while (end != pos);
                            Reference.ChangePointer64Address(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, 8, 0, this);
                        }
                    }
                    System.Buffer.BlockCopy(workingStorage, 2608, workingStorage, 2560, 2);
                    // A true result returns at once, before the pointer at bbs+160 is moved back
                    // below.
                    if (_MF_PERFORM_346_45(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    // The same test is evaluated again after _MF_PERFORM_346_45 and moves the
                    // pointer at bbs+160 back by 4 or 8. The reduced offset at bbs+88 is not
                    // restored.
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] != _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] && CompX.Load32bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 96, 4) < CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 96, 4))
                    {
                        if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 15)
                        {
                            Reference.ChangePointer64Address(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, -4, 0, this);
                        }
                        if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 16)
                        {
                            Reference.ChangePointer64Address(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, -8, 0, this);
                        }
                    }
                }
                // When bbo+27 is nonzero, entries whose first byte is 48 also carry their 8-byte
                // value at bbq+128 into bbs+128. They then go to _MF_PERFORM_346_70, which can end
                // the method with true.
                if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 27] != 0 && _MF_LCDATA.bbq[_MF_LCDATA.bbr] == 48)
                {
                    System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 128, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, 8);
                    if (_MF_PERFORM_346_70(ref _MF_LCDATA))
                    {
                        return true;
                    }
                }
                // This runs after _MF_PERFORM_346_70 for the same entries, and for every entry
                // with first byte 48 when bbo+27 is 0.
                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 48)
                {
                    _MF_PERFORM_346_71(ref _MF_LCDATA);
                }
            }
            // Reached only through the break after _MF_PERFORM_346_68 returned false.
            System.Buffer.BlockCopy(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 128, workingStorage, 22280, 8);
            if (!_MF_PERFORM_346_72(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reports and clears a nonzero status in baj; when baj is zero, it returns false and
        /// touches nothing. Otherwise it reads the environment variable FHTEMP into 256 bytes at
        /// working storage 4048 and prints the status when the second byte of that value is 68. It
        /// then replaces the two bytes at bbq with literal 398, sets baj to 1, calls
        /// _MF_PERFORM_346_13 and returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_62(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            if (0 != baj)
            {
                EnvVar.SetName("FHTEMP", this);
                byte[] target = workingStorage;
                int targetOffset = 4048;
                int targetLength = 256;
                string envValue = EnvVar.GetEnvVar(this);
                // When reading the variable raises an exception condition, the area at 4048 is
                // left as it was, so the test below sees its earlier content.
                if (!EnvVar.IsOnException(this))
                {
                    Helper.MoveStringToAlpha(target, targetOffset, targetLength, envValue, this);
                }
                // Only the second byte of the stored value, at offset 4049, is tested.
                if (workingStorage[4048 + 1] == 68)
                {
                    // baj is laid out big-endian in four bytes, and only the first two, its high
                    // 16 bits, go to bbq and bbq+1. For baj = 0x39120000, these are 57 and 18.
                    byte[] statusBytes = new byte[4];
                    int status = baj;
                    byte[] buffer = statusBytes;
                    int value = status;
                    buffer[3] = (byte)value;
                    buffer[2] = (byte)(value = value >> 8);
                    buffer[1] = (byte)(value = value >> 8);
                    buffer[0] = (byte)(value >> 8);
                    System.Buffer.BlockCopy(statusBytes, 0, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 2);
                    // When the first byte is 57, the second byte is printed as a number, so 57 and
                    // 18 print the first byte, a slash and 18. Otherwise the second byte is
                    // written as a single byte, like the first.
                    if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 57)
                    {
                        ConsoleIO.Write("rc = ");
                        ConsoleIO.Write(_MF_LCDATA.bbq, _MF_LCDATA.bbr, 1, this);
                        ConsoleIO.Write("/");
                        ConsoleIO.WriteLine((int)_MF_LCDATA.bbq[_MF_LCDATA.bbr + 1], 3, 0);
                    }
                    else
                    {
                        ConsoleIO.Write("rc = ");
                        ConsoleIO.Write(_MF_LCDATA.bbq, _MF_LCDATA.bbr, 1, this);
                        ConsoleIO.Write("/");
                        ConsoleIO.WriteLine(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 1, 1, this);
                    }
                }
                // The status is overwritten after printing, so the printed value does not stay in
                // bbq.
                System.Buffer.BlockCopy(_MF_LITBLOCK, 398, _MF_LCDATA.bbq, _MF_LCDATA.bbr, 2);
                baj = 1;
                _MF_PERFORM_346_13(ref _MF_LCDATA);
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates a temporary file. It stores 33048 at working storage 480, calls
        /// _MF_PERFORM_346_16, saves the 64-bit value at working storage 472 into a table slot and
        /// resolves it into bdk/bdl. In that area, the first 256 bytes take a generated file name
        /// and bytes 264 to 267 the file handle, with literals placed at 256 and 268. The status in
        /// baj goes to _MF_PERFORM_346_62, so the method returns true exactly when a step left baj
        /// nonzero and that status was reported.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_100(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            Comp5.Store32bit(33048, workingStorage, 480);
            _MF_PERFORM_346_16(ref _MF_LCDATA);
            // The table slot is at 5888 plus 8 times the 32-bit index at working storage 404, with
            // the +1 and -1 cancelling. An index of 3 gives offset 5912.
            Comp5.Store64bit((long)Comp5.Load64bitU(workingStorage, 472, 8), workingStorage, 5888 + ((int)Comp5.Load32bitU(workingStorage, 404, 4) + 1 - 1) * 8);
            Reference reference;
            reference = Reference.GetReference((long)Comp5.Load64bitU(workingStorage, 472, 8), 0, this);
            _MF_LCDATA.bdk = reference.Bytes;
            _MF_LCDATA.bdl = reference.Index;
            // mF_tmpfilename fills the name. A nonzero return skips creation and the counters and
            // goes straight to the report.
            baj = FileNameAPI.mF_tmpfilename(new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl, 256, -1744830464));
            if (0 == baj)
            {
                // aze ends as 66, that is 2 with bit value 64 added, and azf is 0. Both are passed
                // by ref, as is azg.
                aze = 2;
                aze = (byte)(aze | 64u);
                azf = 0;
                baj = ByteStreamAPI.CBL_CREATE_FILE(new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl, 256, -1744830464), ref aze, ref azf, ref azg, new Reference(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 264, 4, 168345603));
                // These two copies and the counter updates run whenever naming succeeded, whatever
                // CBL_CREATE_FILE returned in baj.
                Alphanumeric.CopyBlock(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 268, _MF_LITBLOCK, 31, 4);
                Alphanumeric.CopyBlock(_MF_LCDATA.bdk, _MF_LCDATA.bdl + 256, _MF_LITBLOCK, 15, 8);
                // azt grows by one when the index at 404 has reached it; for example, index 3 with
                // azt 3 makes azt 4. azv counts every successfully named file.
                if (Comp5.Load32bitU(workingStorage, 404, 4) >= azt)
                {
                    azt++;
                }
                azv++;
            }
            // A false result from _MF_PERFORM_346_62 means baj was zero, meaning both naming and
            // creation returned zero.
            if (!_MF_PERFORM_346_62(ref _MF_LCDATA))
            {
                return false;
            }
            return true;
        }
    }
}
