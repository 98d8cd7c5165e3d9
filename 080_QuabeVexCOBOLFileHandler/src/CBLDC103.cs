/*
 * Compresses or expands a byte buffer with a run-length scheme, chosen by a function code: 0
 * compresses, 1 expands, and any other value only sets the return code. The entry point hy copies
 * the caller's buffers, lengths and code into one per-call state struct and dispatches through
 * _MF_PERFORM_346_16. Every step passes that struct by ref, along with a 56-byte scratch block
 * that holds the current byte pair, the run counter, the token being built and the flag masks.
 * Writes past the output limit are skipped, but the output position still advances, so the caller
 * gets back the size it would need.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [Settings(16387, 7172, 0)]
    [Charset("ASCII")]
    [Callable]
    public class CBLDC103: IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get {
                return _MF_control;
            }
            set {
                _MF_control = value;
            }
        }
        /// <summary>
        /// Result handed back by hy: 0 on success, 1 when the function code is unknown or the
        /// output did not fit.
        /// </summary>
        internal int returnCode;
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
            public Byte[] inputBytes;
            public Int32 inputOffset;
            public Byte[] outputBytes;
            public Int32 outputOffset;
            public UInt32 inputLength;
            public UInt32 outputLength;
            public Byte functionCode;
            public UInt32 sourceLength;
            public UInt32 outputPosition;
            public UInt32 outputLimit;
            public UInt32 scanPosition;
            public UInt32 literalEnd;
            public UInt32 literalStart;
            public UInt32 copySource;
            public UInt32 copyLength;
            public Byte repeatFlag;
            public Byte shortFormFlag;
            public UInt32 literalCount;
            public UInt32 nextOutputPosition;
            public Byte workByte;
            public UInt32 readPosition;
            /// <summary>
            /// Scratch block: [0..1] next input pair, [8..9] the pair being matched, [12..15] run
            /// counter, [16] odd-extra-byte flag, [24..32] save area for [8..16], [40..42] token
            /// being built or read, [48] long-form mask, [49] run mask.
            /// </summary>
            public Byte[] _MF_LCBLOCK;
        }
        /// <summary>
        /// Expands a literal token: its low six bits, left in [40], give how many input bytes to
        /// copy straight to the output.
        /// </summary>
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.copySource = _MF_LCDATA.readPosition;
            _MF_LCDATA.copyLength = _MF_LCDATA._MF_LCBLOCK[40];
            _MF_PERFORM_346_9(ref _MF_LCDATA);
        }
        /// <summary>
        /// Writes copyLength pattern bytes from [41] at the output position, skipping the write if
        /// it would pass the limit.
        /// </summary>
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.nextOutputPosition = _MF_LCDATA.outputPosition;
            _MF_LCDATA.nextOutputPosition += _MF_LCDATA.copyLength;
            if ((_MF_LCDATA.nextOutputPosition <= _MF_LCDATA.outputLimit)) {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 41, _MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPosition + 1) - 1, (int)(_MF_LCDATA.copyLength));
            }
            _MF_LCDATA.outputPosition += _MF_LCDATA.copyLength;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static readonly byte[] _MF_LITBLOCK;
        /// <summary>
        /// Replays a run token. The short form repeats the single byte in [41] [40] times; the long
        /// form repeats the pair [41..42] [40] times. For example, 0x85 then 'A' gives five 'A's.
        /// </summary>
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.shortFormFlag == 1)) {
                _MF_LCDATA.copyLength = 1;
                for (UInt32 _MF_vary_count_28 = _MF_LCDATA._MF_LCBLOCK[40]; _MF_vary_count_28 > 0; _MF_vary_count_28--) {
                    _MF_PERFORM_346_14(ref _MF_LCDATA);
                }
            }
            else {
                _MF_LCDATA.copyLength = 2;
                for (UInt32 _MF_vary_count_29 = _MF_LCDATA._MF_LCBLOCK[40]; _MF_vary_count_29 > 0; _MF_vary_count_29--) {
                    _MF_PERFORM_346_14(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Reads one token header of up to three bytes into [40..42] and sets the counter to 1 for
        /// a run token or 0 for a literal. It moves readPosition past the header only: 1 byte for a
        /// literal, 2 for a short run, 3 for a long run.
        /// </summary>
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA) {
            // Clamped so that a short token at the very end of the input does not read past
            // sourceLength.
            Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(_MF_LCDATA.readPosition - 1), _MF_LCDATA._MF_LCBLOCK, 40, (int)Math.Min(3U, _MF_LCDATA.sourceLength - _MF_LCDATA.readPosition + 1));
            _MF_LCDATA.readPosition++;
            _MF_LCDATA.workByte = _MF_LCDATA._MF_LCBLOCK[40];
            _MF_LCDATA.workByte &= _MF_LCDATA._MF_LCBLOCK[49];
            returnCode = 0;
            if ((_MF_LCDATA.workByte > 0)) {
                // A counter of 1 only tells the caller loop that this token is a run; the repeat
                // count stays in [40].
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 12);
                _MF_LCDATA.workByte = _MF_LCDATA._MF_LCBLOCK[40];
                _MF_LCDATA.workByte &= _MF_LCDATA._MF_LCBLOCK[48];
                returnCode = 0;
                if ((_MF_LCDATA.workByte > 0)) {
                    _MF_LCDATA.shortFormFlag = 0;
                    _MF_LCDATA.readPosition += 2;
                }
                else {
                    _MF_LCDATA.shortFormFlag = 1;
                    _MF_LCDATA.readPosition++;
                }
            }
            else {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12, _MF_LITBLOCK, 0, 4);
            }
            // Keeps the six count bits, so a token holds a count of 0 to 63.
            _MF_LCDATA.workByte = 0x3F;
            _MF_LCDATA._MF_LCBLOCK[40] &= _MF_LCDATA.workByte;
            returnCode = 0;
        }
        /// <summary>
        /// Expand loop: it alternates header reads and replays until readPosition passes the input
        /// length, starting output at position 0.
        /// </summary>
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.outputPosition = 0;
            _MF_LCDATA.readPosition = 1;
            while ((_MF_LCDATA.readPosition <= _MF_LCDATA.sourceLength)) {
                _MF_PERFORM_346_11(ref _MF_LCDATA);
                if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) > 0)) {
                    _MF_PERFORM_346_12(ref _MF_LCDATA);
                }
                else {
                    _MF_PERFORM_346_13(ref _MF_LCDATA);
                    // Literal data follows its header directly, so the read position skips the
                    // count just copied.
                    _MF_LCDATA.readPosition += _MF_LCDATA._MF_LCBLOCK[40];
                }
            }
        }
        /// <summary>
        /// Copies copyLength input bytes from copySource to the output, guarded by the limit like
        /// the other writers.
        /// </summary>
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.nextOutputPosition = _MF_LCDATA.outputPosition;
            _MF_LCDATA.nextOutputPosition += _MF_LCDATA.copyLength;
            if ((_MF_LCDATA.nextOutputPosition <= _MF_LCDATA.outputLimit)) {
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(_MF_LCDATA.copySource - 1), _MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPosition + 1) - 1, (int)(_MF_LCDATA.copyLength));
            }
            _MF_LCDATA.outputPosition += _MF_LCDATA.copyLength;
        }
        /// <summary>
        /// Emits a literal block: a one-byte header holding only the count (at most 63, so no flag
        /// bit is set), then the bytes themselves.
        /// </summary>
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.copyLength = 1;
            _MF_PERFORM_346_8(ref _MF_LCDATA);
            _MF_LCDATA.copyLength = _MF_LCDATA._MF_LCBLOCK[40];
            _MF_PERFORM_346_9(ref _MF_LCDATA);
        }
        /// <summary>
        /// Flushes pending literals from literalStart up to, but not including, the position in
        /// literalCount. Callers pass literalEnd, or sourceLength+1 at end of input.
        /// </summary>
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.literalCount -= _MF_LCDATA.literalStart;
            // Exactly two equal literal bytes are sent as a two-byte short run instead of a
            // three-byte literal block.
            if ((_MF_LCDATA.literalCount == 2 && _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.literalStart - 1)] == _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.literalStart + 1) - 1])) {
                // The current pattern, counter and flag are saved to [24..32] and restored
                // afterwards, because _MF_PERFORM_346_6 uses those same slots.
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 8, _MF_LCDATA._MF_LCBLOCK, 24, 9);
                Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8, 0x0, 9);
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(_MF_LCDATA.literalStart - 1), _MF_LCDATA._MF_LCBLOCK, 8, 2);
                _MF_LCDATA.repeatFlag = 1;
                _MF_PERFORM_346_6(ref _MF_LCDATA);
                _MF_LCDATA.repeatFlag = 0;
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 24, _MF_LCDATA._MF_LCBLOCK, 8, 9);
            }
            else {
                while ((_MF_LCDATA.literalCount != 0)) {
                    _MF_LCDATA.copySource = _MF_LCDATA.literalStart;
                    // Long literal stretches are split into blocks of 63; for example, 100 bytes
                    // become a 63-byte block and a 37-byte block.
                    if ((_MF_LCDATA.literalCount > 63)) {
                        _MF_LCDATA._MF_LCBLOCK[40] = 63;
                        _MF_LCDATA.literalCount -= 63;
                        _MF_LCDATA.literalStart += 63;
                    }
                    else {
                        _MF_LCDATA._MF_LCBLOCK[40] = (Byte)_MF_LCDATA.literalCount;
                        _MF_LCDATA.literalCount = 0;
                    }
                    _MF_PERFORM_346_7(ref _MF_LCDATA);
                }
            }
            // Later literals start where the pattern begins.
            _MF_LCDATA.literalStart = _MF_LCDATA.literalEnd;
        }
        /// <summary>
        /// Decides how a pending run is encoded. repeatFlag is set when both pattern bytes are
        /// equal. [16] is set when the next byte also equals them and the run is short enough for
        /// the odd count to fit, since (30 pairs)*2+1=61 stays within 63.
        /// </summary>
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA._MF_LCBLOCK[16] = 0x0;
            if ((_MF_LCDATA._MF_LCBLOCK[8] == _MF_LCDATA._MF_LCBLOCK[9])) {
                _MF_LCDATA.repeatFlag = 1;
                // The counter is raised by one only for the comparison, because _MF_PERFORM_346_6
                // adds the first pair later; it is lowered again straight after.
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) + 1), _MF_LCDATA._MF_LCBLOCK, 12);
                if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) < 31 && _MF_LCDATA.scanPosition <= _MF_LCDATA.sourceLength && _MF_LCDATA._MF_LCBLOCK[0] == _MF_LCDATA._MF_LCBLOCK[8])) {
                    _MF_LCDATA._MF_LCBLOCK[16] = 0x1;
                }
                Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) - 1), _MF_LCDATA._MF_LCBLOCK, 12);
            }
            else {
                _MF_LCDATA.repeatFlag = 0;
            }
        }
        /// <summary>
        /// Writes copyLength bytes of the token built at [40] to the output.
        /// </summary>
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.nextOutputPosition = _MF_LCDATA.outputPosition;
            _MF_LCDATA.nextOutputPosition += _MF_LCDATA.copyLength;
            if ((_MF_LCDATA.nextOutputPosition <= _MF_LCDATA.outputLimit)) {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 40, _MF_LCDATA.outputBytes, _MF_LCDATA.outputOffset + (int)(_MF_LCDATA.outputPosition + 1) - 1, (int)(_MF_LCDATA.copyLength));
            }
            _MF_LCDATA.outputPosition += _MF_LCDATA.copyLength;
        }
        /// <summary>
        /// Builds one run token for [40] pairs. For a single repeated byte with fewer than 31
        /// pairs, it stores a byte count (pairs*2, plus 1 for an odd byte) with one data byte.
        /// Otherwise it sets the long-form bit and stores the pair.
        /// </summary>
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.shortFormFlag = 0;
            // Example: "AAAAA" reaches here with 2 pairs and [16]=1, so the count becomes 5 and
            // the token is 0x85 followed by 'A'.
            if ((_MF_LCDATA.repeatFlag == 1 && _MF_LCDATA._MF_LCBLOCK[40] < 31)) {
                _MF_LCDATA._MF_LCBLOCK[40] = (Byte)(_MF_LCDATA._MF_LCBLOCK[40] * 2);
                if ((_MF_LCDATA._MF_LCBLOCK[16] == 1)) {
                    _MF_LCDATA._MF_LCBLOCK[40] = (Byte)(_MF_LCDATA._MF_LCBLOCK[40] + 1);
                }
                _MF_LCDATA.shortFormFlag = 1;
            }
            // The run bit is always set here; the long-form bit is added below only when the data
            // is a pair.
            _MF_LCDATA._MF_LCBLOCK[40] |= _MF_LCDATA._MF_LCBLOCK[49];
            returnCode = 0;
            Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 8, _MF_LCDATA._MF_LCBLOCK, 41, 2);
            if ((_MF_LCDATA.shortFormFlag == 0)) {
                _MF_LCDATA._MF_LCBLOCK[40] |= _MF_LCDATA._MF_LCBLOCK[48];
                returnCode = 0;
                _MF_LCDATA.copyLength = 3;
            }
            else {
                _MF_LCDATA.copyLength = 2;
            }
            _MF_PERFORM_346_8(ref _MF_LCDATA);
        }
        /// <summary>
        /// Emits the run as tokens of at most 63 pairs each; the stored counter excludes the first
        /// pair, hence the +1.
        /// </summary>
        private void _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
            Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) + 1), _MF_LCDATA._MF_LCBLOCK, 12);
            while ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) > 0)) {
                if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) > 63)) {
                    _MF_LCDATA._MF_LCBLOCK[40] = 63;
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) - 63), _MF_LCDATA._MF_LCBLOCK, 12);
                }
                else {
                    _MF_LCDATA._MF_LCBLOCK[40] = (Byte)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4));
                    // Last chunk: the counter is reset to zero, which ends the loop.
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12, _MF_LITBLOCK, 0, 4);
                }
                _MF_PERFORM_346_10(ref _MF_LCDATA);
            }
        }
        /// <summary>
        /// Ends a run: it flushes literals before the pattern, encodes the run, consumes the odd
        /// extra byte if there is one, and starts a fresh pattern at the scan position.
        /// </summary>
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_LCDATA.literalEnd != _MF_LCDATA.literalStart)) {
                _MF_LCDATA.literalCount = _MF_LCDATA.literalEnd;
                _MF_PERFORM_346_5(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_4(ref _MF_LCDATA);
            if ((_MF_LCDATA._MF_LCBLOCK[16] == 1)) {
                _MF_LCDATA.scanPosition++;
            }
            _MF_PERFORM_346_6(ref _MF_LCDATA);
            _MF_PERFORM_346_2(ref _MF_LCDATA);
        }
        /// <summary>
        /// Starts a new candidate pattern at scanPosition and moves the scan two bytes past it,
        /// with no literals pending.
        /// </summary>
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.literalStart = _MF_LCDATA.scanPosition;
            _MF_LCDATA.literalEnd = _MF_LCDATA.scanPosition;
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12, _MF_LITBLOCK, 0, 4);
            _MF_LCDATA._MF_LCBLOCK[16] = 0x0;
            // The pair is loaded only when at least three bytes remain from scanPosition;
            // otherwise [8..9] keeps the old bytes, and the end-of-input flush treats them as
            // literals.
            if ((!(((long)_MF_LCDATA.sourceLength - 2) < _MF_LCDATA.scanPosition))) {
                Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(_MF_LCDATA.scanPosition - 1), _MF_LCDATA._MF_LCBLOCK, 8, 2);
            }
            _MF_LCDATA.scanPosition += 2;
        }
        /// <summary>
        /// Compress loop: it compares each following pair with the pattern in [8..9], counts
        /// repeats, and otherwise either emits a run or slides the pattern one byte forward,
        /// leaving the skipped byte as a literal.
        /// </summary>
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.outputPosition = 0;
            _MF_LCDATA.scanPosition = 1;
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            // A one-byte source skips the loop and the byte is flushed as a single literal: 0x01
            // followed by the byte.
            if ((_MF_LCDATA.sourceLength == 1)) {
                _MF_LCDATA.scanPosition = 2;
            }
            while ((_MF_LCDATA.scanPosition <= _MF_LCDATA.sourceLength)) {
                if ((_MF_LCDATA.scanPosition < _MF_LCDATA.sourceLength)) {
                    Buffer.BlockCopy(_MF_LCDATA.inputBytes, _MF_LCDATA.inputOffset + (int)(_MF_LCDATA.scanPosition - 1), _MF_LCDATA._MF_LCBLOCK, 0, 2);
                }
                else {
                    // Only one byte is left, so the second compare byte is set to [9]+1, which can
                    // never equal [9], even after wrapping from 0xFF to 0x00.
                    _MF_LCDATA._MF_LCBLOCK[0] = _MF_LCDATA.inputBytes[_MF_LCDATA.inputOffset + (int)(_MF_LCDATA.scanPosition - 1)];
                    _MF_LCDATA._MF_LCBLOCK[1] = _MF_LCDATA._MF_LCBLOCK[9];
                    _MF_LCDATA._MF_LCBLOCK[1]++;
                }
                // A match means another copy of the pattern pair; the scan jumps past it.
                if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 8, _MF_LCDATA._MF_LCBLOCK, 0, 2) == 0)) {
                    Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) + 1), _MF_LCDATA._MF_LCBLOCK, 12);
                    _MF_LCDATA.scanPosition += 2;
                }
                else if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) > 0)) {
                    _MF_PERFORM_346_3(ref _MF_LCDATA);
                }
                else {
                    _MF_PERFORM_346_4(ref _MF_LCDATA);
                    if ((_MF_LCDATA._MF_LCBLOCK[16] == 1)) {
                        _MF_PERFORM_346_3(ref _MF_LCDATA);
                    }
                    else {
                        // No run here, so the window shifts by one byte and the pattern's old
                        // first byte joins the pending literals.
                        _MF_LCDATA._MF_LCBLOCK[8] = _MF_LCDATA._MF_LCBLOCK[9];
                        _MF_LCDATA.scanPosition++;
                        _MF_LCDATA.literalEnd++;
                        _MF_LCDATA._MF_LCBLOCK[9] = _MF_LCDATA._MF_LCBLOCK[0];
                    }
                }
            }
            // At end of input a pending run is encoded; otherwise everything from literalStart to
            // the last byte goes out as literals.
            if ((Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 12, 4) > 0 || _MF_LCDATA._MF_LCBLOCK[16] == 1)) {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
            else {
                _MF_LCDATA.literalCount = _MF_LCDATA.sourceLength;
                _MF_LCDATA.literalCount++;
                if ((!(_MF_LCDATA.literalStart > _MF_LCDATA.sourceLength))) {
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                }
            }
        }
        /// <summary>
        /// Dispatches on the function code and turns an output overrun into return code 1.
        /// outputLength is replaced by the full size produced, even when it exceeds the limit.
        /// </summary>
        private Boolean _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA) {
            _MF_LCDATA.sourceLength = _MF_LCDATA.inputLength;
            _MF_LCDATA.outputLimit = _MF_LCDATA.outputLength;
            returnCode = 0;
            switch (_MF_LCDATA.functionCode) {
                case (byte)0 :
                    _MF_PERFORM_346_0(ref _MF_LCDATA);
                    break;
                case (byte)1 :
                    _MF_PERFORM_346_1(ref _MF_LCDATA);
                    break;
                default:
                    returnCode = 1;
                    break;
            }
            if ((_MF_LCDATA.outputPosition > _MF_LCDATA.outputLimit)) {
                returnCode = 1;
            }
            _MF_LCDATA.outputLength = _MF_LCDATA.outputPosition;
            return true;
        }
        /// <summary>
        /// Callable entry point. The output must have room for outputLength bytes; on return,
        /// outputLength holds the bytes produced or needed, and the result is 0 or 1.
        /// </summary>
        [Callable]
        public Int32 hy(Reference input, ref UInt32 inputLength, Reference output, ref UInt32 outputLength, ref Byte functionCode)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_RUT_CBLDC103_DC103 = default(RunUnitThread);
            try {
                _MF_RUT_CBLDC103_DC103 = Control.ProgramEnter(this);
                // Scratch block of 56 bytes; the highest offset used is 49.
                _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUT_CBLDC103_DC103, 56);
                // Must run before any step, because it loads the flag masks into [48..49].
                _MF_INITDAT_0000015A(ref _MF_LCDATA);
                _MF_LCDATA.inputBytes = input.Bytes;
                _MF_LCDATA.inputOffset = input.Index;
                _MF_LCDATA.outputBytes = output.Bytes;
                _MF_LCDATA.outputOffset = output.Index;
                _MF_LCDATA.inputLength = inputLength;
                _MF_LCDATA.outputLength = outputLength;
                _MF_LCDATA.functionCode = functionCode;
                _MF_PERFORM_346_16(ref _MF_LCDATA);
            }
            finally {
                Control.ProgramExit(_MF_RUT_CBLDC103_DC103);
            }
            // Copied back after the finally block, so the caller's ref values are updated only
            // when no exception escaped.
            inputLength = _MF_LCDATA.inputLength;
            outputLength = _MF_LCDATA.outputLength;
            functionCode = _MF_LCDATA.functionCode;
            return returnCode;
        }
        /// <summary>
        /// Builds the literal block: four zero bytes for counter resets, then 0x40 and 0x80 for the
        /// flag masks.
        /// </summary>
        static CBLDC103() {
            byte[] byteLit0 = {0x00,0x00,0x00,0x00};
            byte[] byteLit1 = {0x40,0x80};
            _MF_LITBLOCK = new byte[4+2];
            _MF_copyFromLitStringToArray(_MF_LITBLOCK,0, byteLit0, 0, 4);
            _MF_copyFromLitStringToArray(_MF_LITBLOCK,4, byteLit1, 0, 2);
        }
        
        /// <summary>
        /// Copies subLength bytes, capped at the literal's length; a subLength of zero or less
        /// copies the whole literal.
        /// </summary>
        private static void _MF_copyFromLitStringToArray(byte[] byteArray, Int32 tgtOffSet, byte[] byteLit, int strOffSet, int subLength) {
            if (subLength <= 0) {
                Buffer.BlockCopy(byteLit, strOffSet, byteArray, tgtOffSet, byteLit.Length);
            } else {
                if (subLength>byteLit.Length) {
                    subLength = byteLit.Length;
                }
                Buffer.BlockCopy(byteLit, strOffSet, byteArray, tgtOffSet, subLength);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 _MF_FIRST_TIME_1;
        /// <summary>
        /// The flag masks are recopied into the scratch block on every call; only the first-time
        /// marker is set just once.
        /// </summary>
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA) {
            if ((_MF_FIRST_TIME_1==0)) {
                _MF_FIRST_TIME_1 = 1;
                returnCode = 0;
            }
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 48, _MF_LITBLOCK, 4, 2);
        }
        /// <summary>
        /// Clears the first-time marker so that the next call runs the first-call branch again.
        /// </summary>
        public void _MF_CANCEL() {
            _MF_FIRST_TIME_1 = 0;
        }
        public CBLDC103() {
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
