/*
 * Packs a byte buffer into a run-length form or unpacks it again: mode 0 packs and mode 1 unpacks.
 * Each record starts with a code byte whose low six bits hold a count. With 0x80 clear, that many
 * literal bytes follow; with 0x80 set, the record is a run, and 0x40 says whether a two-byte pair
 * or a single byte follows and repeats count times. hb copies the caller's buffers and lengths
 * into a per-call struct that every step takes by reference, along with a 40-byte scratch block.
 * The packer walks the input pair by pair and the unpacker walks code bytes, and both append
 * through size-checked copy steps.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Program;


    [Info.Settings(16387, 7172, 0)]
    [Info.Callable]
    [Info.Charset("ASCII")]
    public class CBLDC003 : IObjectControl
    {
        /// <summary>
        /// Result of hb. Steps reset it to 0 along the way, and only an unknown mode or an output
        /// longer than the target capacity leaves it at 1.
        /// </summary>
        internal int returnCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1 = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly static byte[] _MF_LITBLOCK = new byte[38];
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return this._MF_control;
            }
            set
            {
                this._MF_control = value;
            }
        }
        #pragma warning disable 162
#pragma warning disable 109 //OVERRIDE does not override 'xx' error;
        /// <summary>
        /// Writes a literal record's data while unpacking: the count is the code byte already cut
        /// to six bits, and the bytes are read straight from the source at readPosition, which
        /// _MF_PERFORM_346_11 left just past the code byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_13(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.copyStart = _MF_LCDATA.readPosition;
            _MF_LCDATA.copyCount = _MF_LCDATA._MF_LCBLOCK[24];
            _MF_PERFORM_346_9(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Appends copyCount bytes of run data held at scratch offset 25, once per repetition. As
        /// in every append step, if the bytes would not fit, the copy is skipped but outputLength
        /// still grows, so the final length tells how much room was needed.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_14(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.newLength = _MF_LCDATA.outputLength;
            _MF_LCDATA.newLength += _MF_LCDATA.copyCount;
            if (_MF_LCDATA.newLength <= _MF_LCDATA.outputCapacity)
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,25, _MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+(_MF_LCDATA.outputLength + 1) - 1, _MF_LCDATA.copyCount);
            _MF_LCDATA.outputLength += _MF_LCDATA.copyCount;
        }
        /// <summary>
        /// Expands a run: the short form repeats one byte, the long form repeats the pair, each as
        /// many times as the six-bit count. For example 0x8B then 'A' gives eleven 'A's, and 0xC3
        /// then 'A','B' gives ABABAB. A count of 0 writes nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_12(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            uint count;
            if (_MF_LCDATA.shortForm == 1)
            {
                _MF_LCDATA.copyCount = 1;
                for (count = _MF_LCDATA._MF_LCBLOCK[24]; !(count == 0); count -= 1)
                    _MF_PERFORM_346_14(
                    ref _MF_LCDATA);
            }
            else
            {
                _MF_LCDATA.copyCount = 2;
                for (count = _MF_LCDATA._MF_LCBLOCK[24]; !(count == 0); count -= 1)
                    _MF_PERFORM_346_14(
                    ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Decodes one code byte at readPosition and moves readPosition past it and, for a run,
        /// past its one or two data bytes, so the caller only has to skip literal data.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_11(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // This reads three bytes at once: the code plus up to two data bytes that may follow
            // it. Near the end of the input, the read stops at inputLength.
            Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+(_MF_LCDATA.readPosition) - 1, _MF_LCDATA._MF_LCBLOCK, 24, Math.Min(3, _MF_LCDATA.inputLength - _MF_LCDATA.readPosition + 1));
            _MF_LCDATA.readPosition += 1;
            _MF_LCDATA.flagBits = _MF_LCDATA._MF_LCBLOCK[24];
            _MF_LCDATA.flagBits &= _MF_LCDATA._MF_LCBLOCK[33];
            returnCode = 0;
            if (_MF_LCDATA.flagBits > 0)
            {
                // A nonzero counter tells the caller this record is a run; 1 is only a marker, not
                // a length.
                Comp5.Store16bit((short)1, _MF_LCDATA._MF_LCBLOCK, 10);
                _MF_LCDATA.flagBits = _MF_LCDATA._MF_LCBLOCK[24];
                _MF_LCDATA.flagBits &= _MF_LCDATA._MF_LCBLOCK[32];
                returnCode = 0;
                // With 0x40 set, a pair follows and two bytes are skipped; otherwise a single
                // repeated byte follows.
                if (_MF_LCDATA.flagBits > 0)
                {
                    _MF_LCDATA.shortForm = 0;
                    _MF_LCDATA.readPosition += 2;
                }
                else
                {
                    _MF_LCDATA.shortForm = 1;
                    _MF_LCDATA.readPosition += 1;
                }
            }
            else
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 10, _MF_LITBLOCK, 0, 2);
            }
            // Keeping the low six bits turns the code into the plain count for both record kinds,
            // e.g. 0xC3 becomes 3.
            _MF_LCDATA.flagBits = 63;
            _MF_LCDATA._MF_LCBLOCK[24] &= _MF_LCDATA.flagBits;
            returnCode = 0;
        }
        /// <summary>
        /// Unpacking loop: each pass decodes one record and appends its bytes until readPosition
        /// passes inputLength, so an empty input gives an empty output.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_1(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.outputLength = 0;
            _MF_LCDATA.readPosition = 1;
            while (!(_MF_LCDATA.readPosition > _MF_LCDATA.inputLength))
            {
                _MF_PERFORM_346_11(
                ref _MF_LCDATA);
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2) > 0)
                    _MF_PERFORM_346_12(
                    ref _MF_LCDATA);
                else
                {
                    _MF_PERFORM_346_13(
                    ref _MF_LCDATA);
                    // Runs were already skipped by the decoder, but a literal's data is skipped
                    // only here, by its count.
                    _MF_LCDATA.readPosition += _MF_LCDATA._MF_LCBLOCK[24];
                }
            }
        }
        /// <summary>
        /// Appends copyCount source bytes from the one-based copyStart to the output after
        /// outputLength bytes; the minus ones turn one-based positions into array offsets.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_9(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.newLength = _MF_LCDATA.outputLength;
            _MF_LCDATA.newLength += _MF_LCDATA.copyCount;
            if (_MF_LCDATA.newLength <= _MF_LCDATA.outputCapacity)
                Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+(_MF_LCDATA.copyStart) - 1, _MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+(_MF_LCDATA.outputLength + 1) - 1, _MF_LCDATA.copyCount);
            _MF_LCDATA.outputLength += _MF_LCDATA.copyCount;
        }
        /// <summary>
        /// Writes one literal record: a code byte holding only the length (no flag bits, so at most
        /// 63), then that many source bytes from copyStart.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_7(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.copyCount = 1;
            _MF_PERFORM_346_8(
            ref _MF_LCDATA);
            _MF_LCDATA.copyCount = _MF_LCDATA._MF_LCBLOCK[24];
            _MF_PERFORM_346_9(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Flushes the pending literal from literalStart up to but not including the position the
        /// caller put in literalLength (literalEnd, or inputLength plus one at end of input); the
        /// subtraction turns it into a count.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_5(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.literalLength -= _MF_LCDATA.literalStart;
            // Two equal literal bytes are routed through the run writer instead, e.g. "ZZ" becomes
            // 0x82 'Z' rather than 0x02 'Z' 'Z'.
            if (_MF_LCDATA.literalLength == 2 && _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset + (_MF_LCDATA.literalStart) - 1] == _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset + ((_MF_LCDATA.literalStart + 1)) - 1])
            {
                // The current pair, counter and extra-byte flag at offsets 8 to 12 are saved at 16
                // to 20 and zeroed, so the run writer sees one pair with no repeats. They are
                // restored afterwards for the run that follows.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,8, _MF_LCDATA._MF_LCBLOCK,16, 5);
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8, (byte)0, 5);
                Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+(_MF_LCDATA.literalStart) - 1, _MF_LCDATA._MF_LCBLOCK, 8, 2);
                _MF_LCDATA.sameBytes = 1;
                _MF_PERFORM_346_6(
                ref _MF_LCDATA);
                _MF_LCDATA.sameBytes = 0;
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,16, _MF_LCDATA._MF_LCBLOCK,8, 5);
            }
            else
            {
                // Other literals are cut into records of at most 63 bytes, since the count has six
                // bits; 130 bytes give 63, 63 and 4.
                while (!(_MF_LCDATA.literalLength == 0))
                {
                    _MF_LCDATA.copyStart = _MF_LCDATA.literalStart;
                    if (_MF_LCDATA.literalLength > 63)
                    {
                        _MF_LCDATA._MF_LCBLOCK[24] = 63;
                        _MF_LCDATA.literalLength -= 63;
                        _MF_LCDATA.literalStart += 63;
                    }
                    else
                    {
                        _MF_LCDATA._MF_LCBLOCK[24] = (byte)_MF_LCDATA.literalLength;
                        _MF_LCDATA.literalLength = 0;
                    }
                    _MF_PERFORM_346_7(
                    ref _MF_LCDATA);
                }
            }
            // The next literal starts where the current pair begins.
            _MF_LCDATA.literalStart = _MF_LCDATA.literalEnd;
        }
        /// <summary>
        /// Decides how the current pair's run is stored. sameBytes is set when the pair's two bytes
        /// are equal. The flag at offset 12 is set only if the run, counting the first pair, has
        /// fewer than 31 pairs, an input byte is left, and the lookahead's first byte equals the
        /// repeated byte. That byte can then be folded into the run as an odd extra byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_4(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_LCBLOCK[12] = 0;
            if (_MF_LCDATA._MF_LCBLOCK[8] == _MF_LCDATA._MF_LCBLOCK[9])
            {
                _MF_LCDATA.sameBytes = 1;
                // The counter holds repeats beyond the first pair, so it is raised by one for the
                // test and lowered again, leaving the caller's count unchanged.
                Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2)) + 1), _MF_LCDATA._MF_LCBLOCK, 10);
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2) < 31 && _MF_LCDATA.position <= _MF_LCDATA.inputLength && _MF_LCDATA._MF_LCBLOCK[0] == _MF_LCDATA._MF_LCBLOCK[8])
                    _MF_LCDATA._MF_LCBLOCK[12] = 1;
                Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2)) - 1), _MF_LCDATA._MF_LCBLOCK, 10);
            }
            else
                _MF_LCDATA.sameBytes = 0;
        }
        /// <summary>
        /// Appends copyCount bytes of the record built at scratch offset 24 (the code byte, then
        /// any data bytes) to the output.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_8(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.newLength = _MF_LCDATA.outputLength;
            _MF_LCDATA.newLength += _MF_LCDATA.copyCount;
            if (_MF_LCDATA.newLength <= _MF_LCDATA.outputCapacity)
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,24, _MF_LCDATA.targetBytes,_MF_LCDATA.targetOffset+(_MF_LCDATA.outputLength + 1) - 1, _MF_LCDATA.copyCount);
            _MF_LCDATA.outputLength += _MF_LCDATA.copyCount;
        }
        /// <summary>
        /// Encodes one run chunk whose pair count is at offset 24. For equal bytes, the count is
        /// doubled into a byte count, plus one for a folded extra byte, and one data byte is
        /// written; otherwise 0x40 is added and both bytes follow. Five "AA" pairs plus one 'A'
        /// give 0x8B 'A', and three "AB" pairs give 0xC3 'A' 'B'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_10(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.shortForm = 0;
            // Below 31 pairs the doubled count is at most 30 times 2 plus 1, which is 61 and fits
            // six bits.
            if (_MF_LCDATA.sameBytes == 1 && _MF_LCDATA._MF_LCBLOCK[24] < 31)
            {
                _MF_LCDATA._MF_LCBLOCK[24] = (byte)(_MF_LCDATA._MF_LCBLOCK[24] * 2);
                if (_MF_LCDATA._MF_LCBLOCK[12] == 1)
                    _MF_LCDATA._MF_LCBLOCK[24] += 1;
                _MF_LCDATA.shortForm = 1;
            }
            _MF_LCDATA._MF_LCBLOCK[24] |= _MF_LCDATA._MF_LCBLOCK[33];
            returnCode = 0;
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK,8, _MF_LCDATA._MF_LCBLOCK,25, 2);
            if (_MF_LCDATA.shortForm == 0)
            {
                _MF_LCDATA._MF_LCBLOCK[24] |= _MF_LCDATA._MF_LCBLOCK[32];
                returnCode = 0;
                _MF_LCDATA.copyCount = 3;
            }
            else
                _MF_LCDATA.copyCount = 2;
            _MF_PERFORM_346_8(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Writes the current pair's run: the counter is raised by one to the total pair count,
        /// then spent in chunks of at most 63 pairs. For example 100 pairs give chunks of 63 and
        /// 37. The counter ends at zero.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_6(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2)) + 1), _MF_LCDATA._MF_LCBLOCK, 10);
            while (!(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2) == 0))
            {
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2) > 63)
                {
                    _MF_LCDATA._MF_LCBLOCK[24] = 63;
                    Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2)) - 63), _MF_LCDATA._MF_LCBLOCK, 10);
                }
                else
                {
                    _MF_LCDATA._MF_LCBLOCK[24] = (byte)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2);
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 10, _MF_LITBLOCK, 0, 2);
                }
                _MF_PERFORM_346_10(
                ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Closes a run that ended at the lookahead: any literal gathered before it is written
        /// first, keeping input order. The run is then classified and written, and scanning
        /// restarts with a new pair. A folded extra byte moves position one further so it is not
        /// read again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_3(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.literalEnd != _MF_LCDATA.literalStart)
            {
                _MF_LCDATA.literalLength = _MF_LCDATA.literalEnd;
                _MF_PERFORM_346_5(
                ref _MF_LCDATA);
            }
            _MF_PERFORM_346_4(
            ref _MF_LCDATA);
            if (_MF_LCDATA._MF_LCBLOCK[12] == 1)
                _MF_LCDATA.position += 1;
            _MF_PERFORM_346_6(
            ref _MF_LCDATA);
            _MF_PERFORM_346_2(
            ref _MF_LCDATA);
        }
        /// <summary>
        /// Starts a new current pair at position. It empties the pending literal, clears the
        /// counter and flag, and moves position two bytes on, just past the pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_2(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.literalStart = _MF_LCDATA.position;
            _MF_LCDATA.literalEnd = _MF_LCDATA.position;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 10, _MF_LITBLOCK, 0, 2);
            _MF_LCDATA._MF_LCBLOCK[12] = 0;
            // The pair is loaded only when at least one more byte follows it, and position
            // advances by two either way.
            if (_MF_LCDATA.position <= _MF_LCDATA.inputLength - 2)
                Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+(_MF_LCDATA.position) - 1, _MF_LCDATA._MF_LCBLOCK, 8, 2);
            _MF_LCDATA.position += 2;
        }
        /// <summary>
        /// Packing loop. position points just past the current pair at offsets 8 and 9, literalEnd
        /// at the pair's start, and the bytes from literalStart to literalEnd form the literal
        /// gathered so far. Each pass compares the pair with the next two input bytes: a match
        /// counts a repeat, and a mismatch either closes a run or slides the window by one byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_0(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.outputLength = 0;
            _MF_LCDATA.position = 1;
            _MF_PERFORM_346_2(
            ref _MF_LCDATA);
            // With one input byte the loop body never runs, and the byte leaves through the
            // literal tail below as 0x01 followed by that byte.
            if (_MF_LCDATA.inputLength == 1)
                _MF_LCDATA.position = 2;
            while (!(_MF_LCDATA.position > _MF_LCDATA.inputLength))
            {
                if (_MF_LCDATA.position < _MF_LCDATA.inputLength)
                {
                    Buffer.BlockCopy(_MF_LCDATA.sourceBytes,_MF_LCDATA.sourceOffset+(_MF_LCDATA.position) - 1, _MF_LCDATA._MF_LCBLOCK, 0, 2);
                }
                else
                {
                    // Only the last byte is left, so the lookahead's second byte is the current
                    // pair's second byte plus one, which can never match and extend the run.
                    _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.sourceBytes[_MF_LCDATA.sourceOffset + (_MF_LCDATA.position) - 1];
                    unchecked { _MF_LCDATA._MF_LCBLOCK[0+1] = _MF_LCDATA._MF_LCBLOCK[8+1]; };
                    _MF_LCDATA._MF_LCBLOCK[1] += 1;
                }
                // Runs are found pair-wise, so "ABABAB" counts two repeats of "AB".
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 8, _MF_LCDATA._MF_LCBLOCK, 0, 2) == 0)
                {
                    Comp5.Store16bit((short)((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2)) + 1), _MF_LCDATA._MF_LCBLOCK, 10);
                    _MF_LCDATA.position += 2;
                }
                else
                {
                    if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2) > 0)
                        _MF_PERFORM_346_3(
                        ref _MF_LCDATA);
                    else
                    {
                        _MF_PERFORM_346_4(
                        ref _MF_LCDATA);
                        // Even without a repeat, an equal pair followed by the same byte, e.g.
                        // "AAA", becomes a run: 0x83 'A'.
                        if (_MF_LCDATA._MF_LCBLOCK[12] == 1)
                            _MF_PERFORM_346_3(
                            ref _MF_LCDATA);
                        else
                        {
                            // No run: the pair's first byte joins the literal, and the current
                            // pair becomes its old second byte plus the lookahead's first byte.
                            _MF_LCDATA._MF_LCBLOCK[8] = _MF_LCDATA._MF_LCBLOCK[8+1];
                            _MF_LCDATA.position += 1;
                            _MF_LCDATA.literalEnd += 1;
                            _MF_LCDATA._MF_LCBLOCK[unchecked(8+1)] = _MF_LCDATA._MF_LCBLOCK[0];
                        }
                    }
                }
            }
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 10, 2) > 0 || _MF_LCDATA._MF_LCBLOCK[12] == 1)
                _MF_PERFORM_346_3(
                ref _MF_LCDATA);
            else
            {
                // inputLength plus one makes the count reach the last byte, current pair included;
                // nothing is written if literalStart is already past the input.
                _MF_LCDATA.literalLength = _MF_LCDATA.inputLength;
                _MF_LCDATA.literalLength += 1;
                if (_MF_LCDATA.literalStart <= _MF_LCDATA.inputLength)
                    _MF_PERFORM_346_5(
                    ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Runs the chosen mode with the caller's lengths as input size and capacity, then returns
        /// the produced length as targetLength even when it exceeds the capacity. An unknown mode
        /// writes nothing and leaves targetLength at 0. The method always returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_16(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA.inputLength = _MF_LCDATA.sourceLength;
            _MF_LCDATA.outputCapacity = _MF_LCDATA.targetLength;
            returnCode = 0;
            switch (_MF_LCDATA.mode)
            {
                case  (byte)0:
                    _MF_PERFORM_346_0(
                    ref _MF_LCDATA);
                    break;
                case  (byte)1:
                    _MF_PERFORM_346_1(
                    ref _MF_LCDATA);
                    break;
                default:
                    returnCode = 1;
                    break;
            }
            if (_MF_LCDATA.outputLength > _MF_LCDATA.outputCapacity)
                returnCode = 1;
            _MF_LCDATA.targetLength = _MF_LCDATA.outputLength;
            return true;
        }
        /// <summary>
        /// Reads sourceLength bytes from source and writes at most targetLength bytes to target;
        /// afterwards targetLength holds the output length, sourceLength and mode come back
        /// unchanged, and the result is returnCode.
        /// </summary>
        [Info.Callable]
        public int hb(Program.Reference source, ref ushort sourceLength, Program.Reference target, ref ushort targetLength, ref byte mode)
        {
            _MF_LCTYPE_1 storage = new _MF_LCTYPE_1();
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                // Forty bytes of scratch per call; the highest offset used is 33.
                storage._MF_LCBLOCK = Control.AllocateLocalStorage(thread,40);
                _MF_INITDAT_0000015A(
                ref storage);
                Program.Reference reference = source;
                storage.sourceBytes = reference.Bytes;
                storage.sourceOffset = reference.Index;
                reference = target;
                storage.targetBytes = reference.Bytes;
                storage.targetOffset = reference.Index;
                storage.sourceLength = sourceLength;
                storage.targetLength = targetLength;
                storage.mode = mode;
                if(_MF_PERFORM_346_16(
                ref storage))
                {
                }
            }
            finally
            {
                // Paired with ProgramEnter; it runs even when a step throws, and the exception
                // then passes on with the ref arguments not yet written back.
                Control.ProgramExit(thread);
            }
            sourceLength = storage.sourceLength;
            targetLength = storage.targetLength;
            mode = storage.mode;
            return returnCode;
        }
        /// <summary>
        /// Copies the two flag masks into scratch offsets 32 and 33 on every call, because the
        /// scratch block is new per call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0000015A(
        ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (this._MF_FIRST_TIME_1 == 0)
            {
                this._MF_FIRST_TIME_1 = 1;
                returnCode = 0;
            }
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 32, _MF_LITBLOCK, 2, 2);
        }
        /// <summary>
        /// Clears the first-call flag, so the next call to hb repeats the one-time reset of
        /// returnCode.
        /// </summary>
        public void _MF_CANCEL()
        {
            this._MF_FIRST_TIME_1 = 0;
        }
        static CBLDC003()
        {
            // A binary zero for the run counter, then the two flag masks: 0x40 the long form, 0x80 a run code.
            _MF_LITBLOCK[2] = 0x40;
            _MF_LITBLOCK[3] = 0x80;
        }
        public CBLDC003()
        {
            this._MF_FIRST_TIME_1 = 0;
        }
        #pragma warning restore 162
#pragma warning restore 109
        /// <summary>
        /// Per-call state shared by reference through every step. Positions are one-based into the
        /// caller's buffers, and lengths are 16-bit like the ones hb accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] sourceBytes;
            public int sourceOffset;
            public byte[] targetBytes;
            public int targetOffset;
            public ushort sourceLength;
            public ushort targetLength;
            public byte mode;
            public ushort inputLength;
            /// <summary>
            /// Bytes produced or needed; keeps growing after the output no longer fits.
            /// </summary>
            public ushort outputLength;
            public ushort outputCapacity;
            public ushort position;
            public ushort literalEnd;
            public ushort literalStart;
            public ushort copyStart;
            public ushort copyCount;
            public byte sameBytes;
            /// <summary>
            /// 1 for a run of one byte, 0 for a run of a pair.
            /// </summary>
            public byte shortForm;
            public ushort literalLength;
            public ushort newLength;
            public byte flagBits;
            public ushort readPosition;
            /// <summary>
            /// Scratch layout: 0-1 lookahead pair, 8-9 current pair, 10-11 run counter, 12
            /// extra-byte flag, 16-20 save area, 24-26 record being built, 32-33 flag masks.
            /// </summary>
            public byte[] _MF_LCBLOCK;
        }
    }
}
